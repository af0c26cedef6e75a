/*
 * Lets the user edit the connection of an already registered database on a thread of its own. The
 * constructor stores the database object, and p_v_task_start runs pr_v_task_start_action on a
 * background STA thread. That method shows frm_datenbank_anlegen_neu in change mode with the
 * object passed in. It writes the confirmed entries back onto that same object and refreshes its
 * tree node text on the main window's thread. No new object is created or registered, so the list
 * entry and the node still refer to the edited object.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ns_gartaria
{
    class cls_thread_fb_db_verbindung_aendern
    {
        private Thread pr_thread { get; set; } = null;

        /// <summary>
        /// The object being edited in place. It is set only in the constructor.
        /// </summary>
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;

        internal cls_thread_fb_db_verbindung_aendern(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            pr_fb_datenbank = l_fb_datenbank;
        }

        /// <summary>
        /// Returns once the thread is started. Windows Forms dialogs need the STA state, and it
        /// must be set before Start.
        /// </summary>
        internal void p_v_task_start()
        {
            cls_startwerte.p_v_default();

            int l_try = 0;

            pr_thread = null;

            try
            {
                l_try = l_try + 1;
                pr_thread = new Thread(new ThreadStart(pr_v_task_start_action));
                pr_thread.SetApartmentState(ApartmentState.STA);
                pr_thread.IsBackground = true;
                pr_thread.Start();
            }
            catch (Exception ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{l_try}");
            }
        }

        private void pr_v_task_start_action()
        {
            cls_startwerte.p_v_default();

            frm_datenbank_anlegen_neu l_frm = null;

            DialogResult l_dlg_res = DialogResult.None;
            
            object l_obj = null;

            bool l_fertig = false;
            bool l_ok = false;

            int l_try = 0;
            int l_try_stop = 0;

            int l_n_i_start = 0;
            int l_n_i_ende = 0;
            int l_n_i = 0;

            l_fertig = false;

            l_obj = l_fertig;

            l_n_i_start = pc_bit.NR_1;
            l_n_i_ende = pc_bit.NR_1;
            for (l_n_i = l_n_i_start; l_n_i == l_n_i_ende; l_n_i++)
            {
                if (l_frm == null)
                {
                    l_frm = new frm_datenbank_anlegen_neu();
                }
                else
                {
                    try
                    {
                        l_try = l_try + 1;

                        l_frm.Dispose();
                    }
                    catch (Exception exc)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(exc, false, true, false, $"{l_try}");
                    }

                    l_frm = null;
                    l_frm = new frm_datenbank_anlegen_neu();
                }

                l_ok = false;

                // Passing the existing object lets the form start from its current settings.
                l_ok = l_frm.p_f_initialisieren(pr_fb_datenbank, pc_enum.datenbank_anlegen.aendern);

                l_try_stop = l_try_stop + 1;

                if (!l_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_abbruch = false;

                // Resetting p_abbruch just before this means only this dialog's result decides
                // cancel.
                l_frm.p_frm_titel = "GartaRia - Datenbank Verbindung ändern";

                try
                {
                    l_try = l_try + 1;
                    
                    l_dlg_res = DialogResult.None;
                    l_dlg_res = l_frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{l_try}");
                }

                // Any result other than OK, including the None left when ShowDialog throws, sets
                // p_abbruch. Nothing from the dialog is written back.
                if (l_dlg_res != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    l_n_i_ende = pc_bit.NR_0;
                    break;
                }

                l_ok = false;

                // Overwrites the object's settings with the dialog entries. On failure stop is
                // set, and the tree node is left as it was.
                l_ok = cls_frm_code.p_v_frm_datenbank_anlegen_neu_uebertragen_auf_fb_datenbank(l_frm, pr_fb_datenbank);

                l_try_stop = l_try_stop + 1;

                if (!l_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // the node's text follows the changed connection, so that "Registrierung entfernen" finds it;
                // set on the main window's thread (this dialog runs on a thread of its own)
                cls_statics.p_eigenschaften.p_frm_datenbanken.Invoke(new MethodInvoker(() => pr_fb_datenbank.p_tn_fb_datenbank.Text = cls_code_treenode.p_f_tn_generieren(pr_fb_datenbank, pc_enum.tn_typ.datenbank).Text));

                l_fertig = true;
            }

            l_n_i = pc_bit.NR_0;

            // The form is closed and disposed in each outcome, unless it is already disposed.
            if (l_frm != null)
            {
                if (! l_frm.IsDisposed)
                {
                    try
                    {
                        l_try = l_try + 1;

                        l_frm.Close();
                        l_frm.Dispose();
                    }
                    catch (Exception exc)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(exc, false, true, false, $"{l_try}");
                    }
                }
            }
        }
    }
}
