/*
 * Shared helpers for the forms: the drop-down lists under a text box (uc_listbox_intern inside the
 * form, frm_listbox as a window of its own), the marking of a checked text box, the digits-only
 * filter, bringing a form to the front, and finding and closing an open window of this program by
 * its title. Windows are looked up in Application.OpenForms, so no user32 call is needed (the
 * program also runs under Mono on Linux).
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_frm_code
    {
        /// <summary>
        /// Rows shown at most by a drop-down list; more entries are reached by scrolling.
        /// </summary>
        private const int pr_max_sichtbare_items = 8;

        /// <summary>
        /// Copies the values typed into the connection dialog into the database object. The work
        /// is done beside the dialog's other code in frm_datenbank_anlegen_neu_code.
        /// </summary>
        internal static bool p_v_frm_datenbank_anlegen_neu_uebertragen_auf_fb_datenbank(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu,
            cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            return frm_datenbank_anlegen_neu_code.p_f_auf_fb_datenbank_uebertragen(l_frm_datenbank_anlegen_neu, l_fb_datenbank);
        }

        /// <summary>
        /// Marks a text box after its content was checked: blue when the check passed, red when it
        /// failed. The database is kept in the Tag when the box has none yet, because cls_texte
        /// looks for it there on the next check.
        /// </summary>
        internal static void p_v_pruefung_textbox(cls_fb_datenbank l_fb_datenbank, TextBox l_textbox, bool l_pruefung_ok)
        {
            cls_startwerte.p_v_default();

            if (l_textbox == null)
            {
                return;
            }

            if (l_textbox.Tag == null && l_fb_datenbank != null)
            {
                l_textbox.Tag = l_fb_datenbank;
            }

            if (l_pruefung_ok)
            {
                l_textbox.ForeColor = cls_statics.p_color_blau;
            }
            else
            {
                l_textbox.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Keeps only the digits of the text box; the caret stays behind the same characters. With
        /// l_meldung_anzeigen a message says that other characters were removed.
        /// </summary>
        internal static void p_v_tb_text_changed_int(TextBox l_textbox, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();

            StringBuilder l_sb = null;
            string l_text = null;
            int l_pos = 0;
            int l_entfernt_vor_pos = 0;
            int l_i = 0;

            if (l_textbox == null)
            {
                return;
            }

            l_text = l_textbox.Text;
            if (string.IsNullOrEmpty(l_text))
            {
                return;
            }

            l_pos = l_textbox.SelectionStart;

            l_sb = new StringBuilder();
            for (l_i = 0; l_i < l_text.Length; l_i++)
            {
                if (l_text[l_i] >= '0' && l_text[l_i] <= '9')
                {
                    l_sb.Append(l_text[l_i]);
                }
                else if (l_i < l_pos)
                {
                    l_entfernt_vor_pos++;
                }
            }

            if (l_sb.Length == l_text.Length)
            {
                return;
            }

            l_textbox.Text = l_sb.ToString();
            l_textbox.SelectionStart = Math.Max(0, Math.Min(l_textbox.Text.Length, l_pos - l_entfernt_vor_pos));

            if (l_meldung_anzeigen)
            {
                cls_msgbox.p_f_frm_msgbox_warnung_ok("In diesem Feld sind nur Ziffern erlaubt.", false, null);
            }
        }

        /// <summary>
        /// Opens the list of l_data_source inside the form of the text box, directly under the box.
        /// The list writes the chosen entry into the box and then removes itself.
        /// </summary>
        internal static uc_listbox_intern p_f_cob_btn_click_v2(TextBox l_textbox, object l_data_source)
        {
            cls_startwerte.p_v_default();

            uc_listbox_intern l_uc_listbox = null;
            Form l_form = null;
            int l_try = 0;

            if (l_textbox == null || l_data_source == null)
            {
                return null;
            }

            l_form = l_textbox.FindForm();
            if (l_form == null)
            {
                return null;
            }

            try
            {
                l_try++;
                l_uc_listbox = new uc_listbox_intern(l_form, l_textbox, l_data_source, pr_max_sichtbare_items);
                l_form.Controls.Add(l_uc_listbox);
                l_uc_listbox.BringToFront();
                l_uc_listbox.Show();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }

            return l_uc_listbox;
        }

        /// <summary>
        /// Opens the list of l_data_source as a borderless window under the text box, owned by the
        /// form of the box.
        /// </summary>
        internal static frm_listbox p_f_cob_btn_click_v3(TextBox l_textbox, object l_data_source)
        {
            cls_startwerte.p_v_default();

            frm_listbox l_frm_listbox = null;
            int l_try = 0;

            if (l_textbox == null || l_data_source == null)
            {
                return null;
            }

            try
            {
                l_try++;
                l_frm_listbox = new frm_listbox(l_textbox, l_data_source, pr_max_sichtbare_items);
                l_frm_listbox.StartPosition = FormStartPosition.Manual;
                l_frm_listbox.Show(l_textbox.FindForm());
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }

            return l_frm_listbox;
        }

        /// <summary>
        /// Closes the list that l_sender belongs to: the sender itself or one of its parents is a
        /// uc_listbox_intern or a frm_listbox.
        /// </summary>
        internal static void p_v_listbox_schliessen(object l_sender)
        {
            cls_startwerte.p_v_default();

            Control l_control = null;

            l_control = l_sender as Control;
            while (l_control != null)
            {
                if (l_control is uc_listbox_intern)
                {
                    ((uc_listbox_intern)l_control).p_v_schliessen();
                    return;
                }

                if (l_control is frm_listbox)
                {
                    ((frm_listbox)l_control).p_v_schliessen();
                    return;
                }

                l_control = l_control.Parent;
            }
        }

        /// <summary>
        /// Restores a minimised form and brings it in front of the other windows. TopMost is set
        /// only for the moment of activation.
        /// </summary>
        internal static void p_v_frm_in_den_vordergrund(Form l_form)
        {
            cls_startwerte.p_v_default();

            bool l_top_most = false;
            int l_try = 0;

            if (l_form == null || l_form.IsDisposed)
            {
                return;
            }

            try
            {
                l_try++;
                if (l_form.WindowState == FormWindowState.Minimized)
                {
                    l_form.WindowState = FormWindowState.Normal;
                }

                l_top_most = l_form.TopMost;
                l_form.TopMost = true;
                l_form.BringToFront();
                l_form.Activate();
                l_form.TopMost = l_top_most;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        /// <summary>
        /// Returns the handle of the first open form of this program whose title is l_titel, or
        /// IntPtr.Zero when there is none.
        /// </summary>
        internal static IntPtr p_v_fenster_suchen(string l_titel)
        {
            cls_startwerte.p_v_default();

            Form[] l_forms = null;
            IntPtr l_handle = IntPtr.Zero;
            int l_try = 0;

            if (string.IsNullOrEmpty(l_titel))
            {
                return l_handle;
            }

            try
            {
                l_try++;
                l_forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(l_forms, 0);

                foreach (Form l_form in l_forms)
                {
                    if (l_form == null || l_form.IsDisposed || !l_form.IsHandleCreated)
                    {
                        continue;
                    }

                    if (l_form.Text == l_titel)
                    {
                        l_handle = l_form.Handle;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }

            return l_handle;
        }

        /// <summary>
        /// Closes the form of this program with the given handle. The close is posted to the
        /// thread that owns the form, so the caller does not wait for it.
        /// </summary>
        internal static void p_v_fenster_schliessen(IntPtr l_handle)
        {
            cls_startwerte.p_v_default();

            Form l_form = null;
            int l_try = 0;

            if (l_handle == IntPtr.Zero)
            {
                return;
            }

            try
            {
                l_try++;
                l_form = Control.FromHandle(l_handle) as Form;
                if (l_form == null || l_form.IsDisposed)
                {
                    return;
                }

                l_form.BeginInvoke((MethodInvoker)(() => l_form.Close()));
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }
    }
}
