/*
 * Shows a dialog that asks how many records to create for the table object passed to the
 * constructor, and how to create them. The constructor wires all handlers, adds the window to the
 * global window list and presets DialogResult to Cancel. Load then fills in the texts, picks the
 * font, selects quick creation, and disables the editing option when the table's data view is
 * missing or hidden. Each radio-button change is copied straight into the shared
 * cls_statics.p_eigenschaften flags, which is where the chosen mode is kept. OK and Cancel only
 * set DialogResult and close; closing removes the window from the global list.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Timers;
using System.Drawing;

namespace ns_gartaria
{
    internal partial class frm_datensatz_anlegen : Form           
    {     
        /// <summary>
        /// The setter writes only once the designer label exists and skips equal values; before the
        /// controls exist, the value is dropped.
        /// </summary>
        internal String p_meldung                  
        {
            get { return pr_meldung; }
            set
            {   if (lbl_meldung == null) { }
                else
                {   if (pr_meldung == value) { return; }
                    pr_meldung         = value;
                    lbl_meldung.Text   = value;
                }
            }
        }
        private String pr_meldung = null;

        /// <summary>
        /// Follows the same pattern as p_meldung; the text-changed handler writes the filtered
        /// input back through this property.
        /// </summary>
        internal String p_eingabe
        {
            get { return pr_eingabe; }
            set 
            {   if (tb_eingabe == null) { }
                else 
                {   if (pr_eingabe == value && tb_eingabe.Text == value) { return; }
                    pr_eingabe       = value;
                    // Writing Text puts the caret to 0: it keeps its distance from the end instead.
                    int l_rest       = tb_eingabe.Text.Length - tb_eingabe.SelectionStart;
                    tb_eingabe.Text  = value; 
                    tb_eingabe.Select(Math.Max(0, tb_eingabe.Text.Length - l_rest), 0);
                }   
            }
        }
        private String pr_eingabe = null;

        internal String p_titeltext  { get; set; }   = null;
        /// <summary>
        /// Load uses this to choose the font: false gives p_font_consolas_9 and true gives
        /// p_font_ms_sans_serif_9. The constructor sets it to true, so a caller wanting Consolas
        /// must set it to false after construction and before Load.
        /// </summary>
        internal bool   p_true_type_font { get; set;} = false;

        /// <summary>
        /// This is the table object the records are meant for; Load reads its data view and its
        /// database's window list.
        /// </summary>
        private cls_fb_tabelle_basis pr_fb_tabelle_basis { get; set; } = null;

        private System.ComponentModel.IContainer components = null;

        internal frm_datensatz_anlegen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            // On null, the form returns before InitializeComponent and the handler wiring, so no
            // controls exist and nothing is registered; the null checks in the property setters
            // cover this case.
            if (l_fb_tabelle_basis == null) { return; }

            DoubleBuffered = true;
            InitializeComponent();
            // The window is added here and removed in pr_v_schliessen_aktionen on closing, so it
            // stays in the global list until it closes.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load                                   += pr_v_frm_load;
            this.Shown                                  += pr_v_frm_shown;
            this.FormClosing                            += pr_v_frm_closing;
            this.FormClosed                             += pr_v_frm_closed;

            btn_ok.Click                                += pr_v_btn_ok_click;
            btn_abbrechen.Click                         += pr_v_btn_beenden_click;

            cb_datensatz_schnellanlage.CheckedChanged   += pr_v_cb_schnellanlage_checked_changed;
            cb_anlage_zur_bearbeitung.CheckedChanged    += pr_v_cb_anlage_zur_bearbeitung_checked_changed;

            tb_eingabe.KeyUp                            += pr_v_tb_eingabe_key_up;
            tb_eingabe.TextChanged                      += pr_v_tb_eingabe_text_changed;

            pr_fb_tabelle_basis = null;
            pr_fb_tabelle_basis = l_fb_tabelle_basis;

            p_true_type_font    = true;

            // This is preset so that closing the dialog in any way other than OK reports Cancel.
            DialogResult        = DialogResult.Cancel;
            Icon                = Properties.Resources.fBb_06_256x256_ico;
        }
        internal void p_v_initialisieren()
        {
            cls_startwerte.p_v_default();
        }
        #region Events
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            Text                                        = "GartaRia - Datensätze anlegen";
            if (String.IsNullOrEmpty(p_titeltext) == false) 
            {
                Text = p_titeltext;
            }

            btn_ok.Text                                 = "Ok";
            btn_abbrechen.Text                          = "Abbrechen";

            cb_datensatz_schnellanlage.Text             = "Schnellanlage";
            lbl_datensatz_schnellanlage.Text            = "Schreibt direkt in die Datenbank.\r\nGeht nur, wenn der Primary Key\r\nmit Auto Icrement definiert ist";
            cb_anlage_zur_bearbeitung.Text              = "Anlage zur\r\nBearbeitung";
            lbl_anlage_zur_bearbeitung.Text             = "Legt die Datensätze nur in der Tabelle an.\r\nDiese müssen nach dem Bearbeiten mit 'Übernehmen'\r\nin die Datenbank geschrieben werden.";

            lbl_meldung.ForeColor                       = cls_statics.p_color_blau;
            if (p_true_type_font == false)
            {
                lbl_meldung.Font                        = cls_statics.p_font_consolas_9;
                tb_eingabe.Font                         = cls_statics.p_font_consolas_9;
            }
            else
            {
                lbl_meldung.Font                        = cls_statics.p_font_ms_sans_serif_9;
                tb_eingabe.Font                         = cls_statics.p_font_ms_sans_serif_9;
            }

            
            // Both options are RadioButtons in the same panel, so checking one unchecks the other
            // and fires both CheckedChanged handlers. The flags are also set directly in case
            // Checked already had that value and no event fires.
            cb_datensatz_schnellanlage.Checked          = true;
            cls_statics.p_eigenschaften.p_datensatz_schnellanlage = true;

            cb_anlage_zur_bearbeitung.Checked           = false;
            cls_statics.p_eigenschaften.p_anlage_zur_bearbeitung  = false;

            // Editing in the table needs a visible data view; when p_frm_dgv_daten is null or
            // hidden, the option is greyed out and quick creation stays selected.
            if (pr_fb_tabelle_basis != null)
            {
                if (pr_fb_tabelle_basis.p_frm_dgv_daten == null) 
                {
                    pr_v_anlage_zur_bearbeitung_enabled_false();
                }
                else
                {
                    if (pr_fb_tabelle_basis.p_frm_dgv_daten.Visible == false)
                    {
                        pr_v_anlage_zur_bearbeitung_enabled_false();
                    }
                }
            }
            TopMost                                     = true;
            WindowState                                 = FormWindowState.Normal;
            Refresh();

            if (pr_fb_tabelle_basis.p_fb_datenbank !=  null) 
            {
                pr_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Add(this);
            }

            // Selecting the whole current text before focusing lets the first keystroke replace
            // it.
            tb_eingabe.SelectionLength = 0;
            tb_eingabe.SelectionStart  = 0;
            tb_eingabe.SelectionLength = tb_eingabe.Text.Length;
            tb_eingabe.Focus();
        }       
        private void pr_v_frm_shown(object sender,EventArgs e)
        {
        }
        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();
            pr_v_schliessen_aktionen();
        }
        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
        }
        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            pr_ok_click();
        }
        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            // l_z counts the steps reached inside the try block and is passed to cls_try as
            // text, so a report shows how far the code got.
            int l_z = 0;
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            try
            {
                ++l_z;
                Close();
            }
            catch (Exception l_ex)
            {
                cls_try.p_f_err(l_ex, true, true,false, l_z.ToString());
            }
        }
        private void pr_v_tb_eingabe_key_up(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();
            // Return only moves focus to OK; a second Return then presses the focused button, so
            // Enter in the box never closes the dialog by itself.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) 
            {
                btn_ok.Focus();
            }
        }
        private void pr_v_tb_eingabe_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            String l_text = null;

            l_text = String.Empty;
            l_text = tb_eingabe.Text.ToString();
            // An empty box is left alone, so p_eingabe keeps its last value.
            if (String.IsNullOrEmpty(l_text)) { return; }
            // The handler is unhooked while p_eingabe writes the filtered text back into
            // tb_eingabe, because that write raises TextChanged again and would re-enter this
            // handler. It is hooked again right after, so the next keystroke is filtered as usual.
            tb_eingabe.TextChanged -= pr_v_tb_eingabe_text_changed;                   
            p_eingabe = cls_texte.p_f_text_nur_zahlen(l_text, false);
            tb_eingabe.TextChanged += pr_v_tb_eingabe_text_changed;
            return;
        }
        private void pr_v_cb_schnellanlage_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            // The flags in cls_statics.p_eigenschaften hold the dialog's choice and follow every
            // change of the radio buttons, not just the final one.
            cls_statics.p_eigenschaften.p_datensatz_schnellanlage = cb_datensatz_schnellanlage.Checked;
        }
        private void pr_v_cb_anlage_zur_bearbeitung_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            cls_statics.p_eigenschaften.p_anlage_zur_bearbeitung = cb_anlage_zur_bearbeitung.Checked;
        }
        /// <summary>
        /// This runs from FormClosing and undoes the Adds made in the constructor and in Load.
        /// </summary>
        private void pr_v_schliessen_aktionen()
        {
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
            if (pr_fb_tabelle_basis != null && pr_fb_tabelle_basis.p_fb_datenbank != null)
            {
                pr_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Remove(this);
            }
        }
        #endregion Events

        #region Funktionen
        private void pr_ok_click()
        {
            cls_startwerte.p_v_default();
            int l_z = 0;
            // DialogResult is set before Close so the caller sees OK; Close then raises
            // FormClosing, which removes the window from the global list.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            try
            {
                ++l_z;
                Close();
            }
            catch (Exception l_ex)
            {
                cls_try.p_f_err(l_ex, true, true, false, l_z.ToString());
            }
        }
        /// <summary>
        /// Disables both the radio button and its description label, so the whole option looks
        /// unavailable.
        /// </summary>
        private void pr_v_anlage_zur_bearbeitung_enabled_false()
        {
            cls_startwerte.p_v_default();
            cb_anlage_zur_bearbeitung.Enabled = false;
            lbl_anlage_zur_bearbeitung.Enabled = false;
        }
        #endregion Funktionen

        #region Dispose
        /// <summary>
        /// Disposes the component container when present, then lets Form release its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose
    }
}
