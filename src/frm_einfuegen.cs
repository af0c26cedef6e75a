/*
 * Previews clipboard table data for one database table and inserts it on confirmation. The caller
 * first calls p_f_initialisieren with the target table object and the clipboard DataObject, then
 * shows the form. Load builds an empty table and binding source and checks the HTML radio button,
 * whose handler runs the first parse. After that, every method or option change goes through
 * pr_v_zwischenablage_aktualisieren, which parses again, trims rows and columns, swaps in a fresh
 * p_dt_clipboard and rebinds the grid. Most steps check the shared flag
 * cls_statics.p_eigenschaften.p_stop and give up once it is set; the OK button passes
 * p_dt_clipboard to the insert routine.
 */
using ns_bits_controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{
    public partial class frm_einfuegen : Form
    {
        /// <summary>
        /// The table currently shown in the grid and the one the OK button inserts; each refresh
        /// disposes it and replaces it with a new copy.
        /// </summary>
        internal cls_datatable p_dt_clipboard { get; set; } = null;
        /// <summary>
        /// The clipboard data handed over in p_f_initialisieren; it stays null until that call
        /// succeeds.
        /// </summary>
        internal DataObject p_data_object { get; set; } = null;
        /// <summary>
        /// Overrides the window title in Load when set; otherwise the program title is used.
        /// </summary>
        internal string p_frm_titel { get; set; } = null;
        /// <summary>
        /// Raw text that pr_v_rtb_befuellen shows; it is not set here, and while it is empty the
        /// text box keeps its old content.
        /// </summary>
        internal string p_text { get; set; } = null;
        /// <summary>
        /// Receives the same escaped text that pr_v_rtb_befuellen writes into the text box.
        /// </summary>
        internal string p_rtb_text { get; set; } = null;
        /// <summary>
        /// The p_ option flags mirror their checkboxes and are written only by the checkbox
        /// handlers. Disabling a checkbox does not reset its flag. The parse functions receive the
        /// whole form as an argument.
        /// </summary>
        internal bool p_erste_zeile_entfernen { get; set; } = false;
        internal bool p_erste_spalte_entfernen { get; set; } = false;
        internal bool p_zeilenumbrueche_konvertieren { get; set; } = false;
        internal bool p_anfuehrungszeichen_konvertieren { get; set; } = false;
        internal bool p_letzte_zeile_entfernen { get; set; } = false;
        internal bool p_korrektur_zeilenumbruch_rn { get; set; } = false;
        /// <summary>
        /// The parse method in use; it starts as none so that checking the HTML button in Load
        /// always counts as a change.
        /// </summary>
        private pc_enum.einfuegen_modus pr_en_einfuegen_modus { get; set; } = pc_enum.einfuegen_modus.none;
        private cls_fb_tabelle_basis pr_fb_tabelle_basis { get; set; } = null;
        private BindingSource pr_binding_source_daten { get; set; } = null;
        private string pr_text { get; set; } = null;
        /// <summary>
        /// Numbers of radio buttons and checkboxes, counted in Load from the layout panel inside
        /// each group box, with 4 and 7 in the designer layout. pr_hoehe_berechnen uses them.
        /// </summary>
        private int pr_anzahl_grb_methoden_rb { get; set; } = 0;
        private int pr_anzahl_grb_optionen_cb { get; set; } = 0;
        private int pr_min_hoehe_eingeklappt { get; set; } = 0;
        private int pr_splitter_min_distanze_aufgeklappt { get; set; } = 0;
        private int pr_min_breite { get; set; } = 0;
        private bool pr_text_wird_angezeigt { get; set; } = false;

        /// <summary>
        /// Registers the form in the global window list; pr_v_frm_schliessen_aktionen removes it
        /// again when the form closes.
        /// </summary>
        public frm_einfuegen()
        {
            cls_startwerte.p_v_default();
            //-----------------
            DoubleBuffered = true;
            InitializeComponent();
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);
            Load += pr_v_frm_load;
            Shown += pr_v_frm_shown;
            FormClosing += pr_v_frm_closing;
            FormClosed += pr_v_frm_closed;
            ResizeBegin += pr_v_frm_resize_begin;
            ResizeEnd += pr_v_frm_resize_end;
            btn_ok.Click += pr_v_btn_ok_click;
            btn_beenden.Click += pr_v_btn_beenden_click;
            rb_methode_html.CheckedChanged += pr_v_rb_methode_html_checked_changed;
            rb_methode_1.CheckedChanged += pr_v_rb_methode_1_checked_changed;
            rb_methode_2.CheckedChanged += pr_v_rb_methode_2_checked_changed;
            rb_methode_3.CheckedChanged += pr_v_rb_methode_3_checked_changed;
            cb_erste_zeile_entfernen.CheckStateChanged += pr_v_cb_erste_zeile_entfernen_checked_changed;
            cb_erste_spalte_entfernen.CheckStateChanged += pr_v_cb_erste_spalte_entfernen_checked_changed;
            cb_anfuehrungszeichen_konvertieren.CheckStateChanged += pr_v_cb_anfuehrungszeichen_konvertieren_checked_changed;
            cb_zeilenumbrueche_konvertieren.CheckStateChanged += pr_v_cb_zeilenumbrueche_konvertieren_checked_changed;
            cb_letzte_zeile_entfernen.CheckStateChanged += pr_v_cb_letzte_zeile_entfernen_checked_changed;
            cb_korrektur_zeilenumbruch_rn.CheckStateChanged += pr_v_cb_korrektur_rn_checked_changed;
            cb_text_anzeigen.CheckStateChanged += pr_v_cb_text_anzeigen_checked_changed;
        }

        /// <summary>
        /// Write-only shortcut for the status label under the grid.
        /// </summary>
        internal string p_meldung { set { lbl_meldung.Text = value; } }

        //-----------------------------------------------------

        internal bool p_f_initialisieren(cls_fb_tabelle_basis l_fb_tabelle_basis, DataObject l_data_object)
        {
            // Returns true only when both arguments are non-null and p_stop is not already set.
            // The first loop runs once, and a null argument sets p_stop and ends it early. The
            // second loop is entered only while x_while_1 is still 1, so nothing is stored on
            // failure. Because p_stop is global, a flag left set elsewhere also makes this return
            // false even with valid arguments.
            cls_startwerte.p_v_default();
            //-----------------
            bool x_b_return = false;
            int x_z = 0;
            byte x_while_1 = 0;
            byte x_while_1_counter = 0;
            byte x_while_2 = 0;
            //--------------------
            x_b_return = false;
            x_while_1 = 1;
            x_while_1_counter = 1;
            while (x_while_1_counter == x_while_1)
            {
                x_z = checked(x_z + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + x_z);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                x_z = checked(x_z + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + x_z);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                x_while_1_counter = checked((byte)(x_while_1_counter + 1));
            }
            x_while_1_counter = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                x_while_1 = 0;
            }
            x_while_2 = 1;
            while (x_while_2 == x_while_1)
            {
                pr_fb_tabelle_basis = null;
                pr_fb_tabelle_basis = l_fb_tabelle_basis;
                p_data_object = null;
                p_data_object = l_data_object;
                // Cancel is the default result, so closing the window any way other than through
                // OK reports a cancel.
                DialogResult = DialogResult.Cancel;
                Icon = Properties.Resources.fBb_06_256x256_ico;
                x_b_return = true;
                x_while_2 = checked((byte)(x_while_2 + 1));
            }
            x_while_2 = 0;
            return x_b_return;
        }

        //-----------------------------------------------------

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            byte x_while = 0;
            byte x_while_counter = 0;
            x_while = 1;
            x_while_counter = 1;
            while (x_while_counter == x_while)
            {
                // Title precedence: the caller's p_frm_titel, then the program title; if both are
                // empty the designer title stays.
                if (string.IsNullOrEmpty(p_frm_titel) == false)
                {
                    Text = p_frm_titel;
                }
                else
                {
                    if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel) == false)
                    {
                        Text = cls_statics.p_eigenschaften.p_programm_titel;
                    }
                }
                pr_anzahl_grb_methoden_rb = 0;
                // Controls[0] is the TableLayoutPanel inside each group box, so the counts are the
                // buttons and boxes it holds and not the group box's own children.
                pr_anzahl_grb_methoden_rb = grb_methoden.Controls[0].Controls.Count;
                pr_anzahl_grb_optionen_cb = 0;
                pr_anzahl_grb_optionen_cb = grb_optionen.Controls[0].Controls.Count;
                //------------------------------
                // Mono sizes the group boxes far too tall around a docked table (the options fall out of sight)
                if (Type.GetType("Mono.Runtime") != null) { tableLayoutPanel4.Dock = DockStyle.None; tableLayoutPanel5.Dock = DockStyle.None; }
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.AllowUserToOrderColumns = false;
                dgv.RowHeadersVisible = false;
                dgv.ColumnHeadersVisible = false;
                dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgv.BackgroundColor = Color.White;
                //--------------------
                lbl_meldung.ForeColor = cls_statics.p_color_blau;
                //--------------------
                rtb_text.Font = cls_statics.p_font_consolas_9;
                //--------------------
                pr_v_spc_einstellen_nur_tabelle();
                //-----------------------------
                pr_splitter_min_distanze_aufgeklappt = 0;
                // The splitter height has to be measured before pr_v_spc_einstellen_nur_tabelle
                // has shrunk the form and before MinimumSize is fixed at the shrunk size.
                pr_splitter_min_distanze_aufgeklappt = pr_hoehe_berechnen();
                //---------------------------
                pr_min_breite = 0;
                pr_min_breite = MinimumSize.Width;
                //----------------------------------
                pr_min_hoehe_eingeklappt = 0;
                pr_min_hoehe_eingeklappt = Size.Height;
                //-----------------------------
                MinimumSize = Size;
                //---------------------------
                p_dt_clipboard = null;
                // The table and binding source have to exist before the next line checks the HTML
                // button. That raises CheckedChanged, and the handler's refresh uses
                // pr_binding_source_daten right away.
                p_dt_clipboard = new cls_datatable();
                //-----------------
                pr_binding_source_daten = null;
                pr_binding_source_daten = new BindingSource();
                //--------------------
                rb_methode_html.Checked = true;
                // If the first parse failed, this returns before the grid is bound and before the
                // form is added to the database's window list.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return;
                }
                //-----------------------------
                pr_binding_source_daten.DataSource = p_dt_clipboard;
                dgv.DataSource = pr_binding_source_daten;
                x_while_counter = checked((byte)(x_while_counter + 1));
            }
            x_while_counter = 0;
            // Adds the form to the database's own window list; closing removes it again.
            if (pr_fb_tabelle_basis != null)
            {
                pr_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Add(this);
            }
        }

        private void pr_v_frm_shown(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            dgv.Refresh();
        }

        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            pr_v_frm_schliessen_aktionen();
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
        }

        private void pr_v_frm_resize_begin(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            splitContainer1.FixedPanel = FixedPanel.Panel1;
        }

        private void pr_v_frm_resize_end(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            splitContainer1.FixedPanel = FixedPanel.None;
        }

        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            bool x_b = false;
            int x_z = 0;
            int x_z_except = 0;
            x_b = false;
            // Hands the previewed table to the insert routine for the target table. If it reports
            // false, p_stop is set and the form stays open.
            x_b = cls_code_fb.p_f_fb_daten_in_dgv_einfuegen(pr_fb_tabelle_basis, p_dt_clipboard, true);
            x_z = checked(x_z + 1);
            if (x_b == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_z));
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }
            // The confirmation goes to the table's grid window and not to this form's label,
            // because this form closes right after.
            pr_fb_tabelle_basis.p_frm_dgv_daten.p_meldung = "Daten wurden aus der Zwischenablage eingefügt.";
            DialogResult = DialogResult.OK;
            try
            {
                x_z_except = checked(x_z_except + 1);
                // Close raises FormClosing, which removes the form from both window lists.
                Close();
            }
            catch (Exception x_ex)
            {
                cls_try.p_f_err(x_ex, true, true, false, string.Format("{0}", x_z_except));
            }
        }

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            int x_z_except = 0;
            DialogResult = DialogResult.Cancel;
            try
            {
                x_z_except = checked(x_z_except + 1);
                Close();
            }
            catch (Exception x_ex)
            {
                cls_try.p_f_err(x_ex, true, true, false, string.Format("{0}", x_z_except));
            }
        }

        private void pr_v_rb_methode_html_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            if (rb_methode_html.Checked == true)
            {
                if (pr_en_einfuegen_modus != pc_enum.einfuegen_modus.html)
                {
                    pr_en_einfuegen_modus = pc_enum.einfuegen_modus.html;
                    // Turns every option off and then enables only the header-row option and the
                    // line-break correction for HTML. If the correction box was checked, clearing
                    // it inside pr_v_optionen_deaktivieren raises its handler, which already
                    // refreshes with the new mode.
                    pr_v_optionen_deaktivieren();
                    cb_erste_zeile_entfernen.Enabled = true;
                    // The handler is unhooked so that checking the correction box does not start a
                    // refresh of its own. The flag is copied by hand, and the single refresh at
                    // the end picks it up.
                    cb_korrektur_zeilenumbruch_rn.CheckStateChanged -= pr_v_cb_korrektur_rn_checked_changed;
                    cb_korrektur_zeilenumbruch_rn.Enabled = true;
                    cb_korrektur_zeilenumbruch_rn.Checked = true;
                    p_korrektur_zeilenumbruch_rn = cb_korrektur_zeilenumbruch_rn.Checked;
                    cb_korrektur_zeilenumbruch_rn.CheckStateChanged += pr_v_cb_korrektur_rn_checked_changed;
                    pr_v_zwischenablage_aktualisieren();
                }
            }
        }

        private void pr_v_rb_methode_1_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            if (rb_methode_1.Checked == true)
            {
                if (pr_en_einfuegen_modus != pc_enum.einfuegen_modus.methode_1)
                {
                    pr_en_einfuegen_modus = pc_enum.einfuegen_modus.methode_1;
                    // Method 1 enables the row options and the line-break conversion but forces
                    // the correction option off, since that option is used only with HTML.
                    pr_v_optionen_aktivieren();
                    pr_v_zwischenablage_aktualisieren();
                }
            }
        }

        private void pr_v_rb_methode_2_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            if (rb_methode_2.Checked == true)
            {
                if (pr_en_einfuegen_modus != pc_enum.einfuegen_modus.methode_2)
                {
                    pr_en_einfuegen_modus = pc_enum.einfuegen_modus.methode_2;
                    // Methods 2 and 3 get the same options: header row, quote conversion and
                    // last-row removal.
                    pr_v_optionen_deaktivieren();
                    cb_erste_zeile_entfernen.Enabled = true;
                    cb_anfuehrungszeichen_konvertieren.Enabled = true;
                    cb_letzte_zeile_entfernen.Enabled = true;
                    pr_v_zwischenablage_aktualisieren();
                }
            }
        }

        private void pr_v_rb_methode_3_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            if (rb_methode_3.Checked == true)
            {
                if (pr_en_einfuegen_modus != pc_enum.einfuegen_modus.methode_3)
                {
                    pr_en_einfuegen_modus = pc_enum.einfuegen_modus.methode_3;
                    pr_v_optionen_deaktivieren();
                    cb_erste_zeile_entfernen.Enabled = true;
                    cb_anfuehrungszeichen_konvertieren.Enabled = true;
                    cb_letzte_zeile_entfernen.Enabled = true;
                    pr_v_zwischenablage_aktualisieren();
                }
            }
        }

        private void pr_v_cb_text_anzeigen_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            pr_text_wird_angezeigt = cb_text_anzeigen.Checked;
            if (cb_text_anzeigen.Checked == false)
            {
                pr_v_rtb_leeren();
            }
            else
            {
                pr_v_rtb_befuellen();
            }
        }

        private void pr_v_cb_erste_zeile_entfernen_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            p_erste_zeile_entfernen = cb_erste_zeile_entfernen.Checked;
            pr_v_zwischenablage_aktualisieren();
        }

        private void pr_v_cb_erste_spalte_entfernen_checked_changed(object sender, EventArgs e)
        {
            // This handler, unlike its neighbours, does not call cls_startwerte.p_v_default. Its
            // checkbox is never enabled or disabled by the method handlers, so first-column
            // removal is offered in every mode.
            p_erste_spalte_entfernen = cb_erste_spalte_entfernen.Checked;
            pr_v_zwischenablage_aktualisieren();
        }

        private void pr_v_cb_anfuehrungszeichen_konvertieren_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            p_anfuehrungszeichen_konvertieren = cb_anfuehrungszeichen_konvertieren.Checked;
            pr_v_zwischenablage_aktualisieren();
        }

        private void pr_v_cb_zeilenumbrueche_konvertieren_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            p_zeilenumbrueche_konvertieren = cb_zeilenumbrueche_konvertieren.Checked;
            pr_v_zwischenablage_aktualisieren();
        }

        private void pr_v_cb_letzte_zeile_entfernen_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            p_letzte_zeile_entfernen = cb_letzte_zeile_entfernen.Checked;
            pr_v_zwischenablage_aktualisieren();
        }

        private void pr_v_cb_korrektur_rn_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            //-----------------
            p_korrektur_zeilenumbruch_rn = cb_korrektur_zeilenumbruch_rn.Checked;
            pr_v_zwischenablage_aktualisieren();
        }

        private void pr_v_frm_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();
            //-----------------
            if (pr_fb_tabelle_basis != null)
            {
                // Undoes both registrations from the constructor and Load; Load registers with the
                // database only when a table object was set.
                pr_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Remove(this);
            }
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        private void pr_v_zwischenablage_aktualisieren()
        {
            cls_startwerte.p_v_default();
            //-----------------
            cls_datatable x_dt = null;
            int x_anzahl = 0;
            int x_z = 0;
            int x_z_except = 0;
            byte x_while = 0;
            byte x_while_counter = 0;
            x_while = 1;
            x_while_counter = 1;
            while (x_while_counter == x_while)
            {
                // Unbinds the grid before parsing, so the grid never points at the table that is
                // disposed and replaced further down.
                p_meldung = string.Empty;
                dgv.SuspendLayout();
                pr_binding_source_daten.SuspendBinding();
                dgv.DataSource = null;
                pr_binding_source_daten.DataSource = null;
                //-----------------
                x_dt = null;
                // Picks the parse function for the current mode; each one receives this form. Mode
                // none leaves x_dt null and ends in the error path.
                if (pr_en_einfuegen_modus == pc_enum.einfuegen_modus.html)
                {
                    x_dt = cls_zwischenablage.p_f_clipboard_methode_html(this);
                }
                else if (pr_en_einfuegen_modus == pc_enum.einfuegen_modus.methode_1)
                {
                    x_dt = cls_zwischenablage.p_f_clipboard_methode_1_v2(this);
                }
                else if (pr_en_einfuegen_modus == pc_enum.einfuegen_modus.methode_2)
                {
                    x_dt = cls_zwischenablage.p_f_clipboard_methode_2(this);
                }
                else if (pr_en_einfuegen_modus == pc_enum.einfuegen_modus.methode_3)
                {
                    x_dt = cls_zwischenablage.p_f_clipboard_methode_3(this);
                }
                if (x_dt == null)
                {
                    // A failed parse hides the grid and repaints it. p_stop is set, the loop ends,
                    // and the error message and Close below run.
                    dgv.Visible = false;
                    Refresh();
                }
                x_z = checked(x_z + 1);
                if (x_dt == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + x_z);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                // Last-row removal applies only to methods 2 and 3, even if the flag is still set
                // from an earlier mode. With zero rows nothing is deleted.
                if (p_letzte_zeile_entfernen == true)
                {
                    if (pr_en_einfuegen_modus == pc_enum.einfuegen_modus.methode_2 || pr_en_einfuegen_modus == pc_enum.einfuegen_modus.methode_3)
                    {
                        x_anzahl = 0;
                        x_anzahl = x_dt.Rows.Count;
                        if (x_anzahl > 0)
                        {
                            x_anzahl = checked(x_anzahl - 1);
                            x_dt.Rows[x_anzahl].Delete();
                        }
                    }
                }
                // The quote correction returns a new table; a null result counts as a conversion
                // error, like a failed parse.
                if (p_anfuehrungszeichen_konvertieren == true)
                {
                    if (pr_en_einfuegen_modus == pc_enum.einfuegen_modus.methode_2 || pr_en_einfuegen_modus == pc_enum.einfuegen_modus.methode_3)
                    {
                        x_dt = cls_texte.p_f_tabelle_daten_korrigieren(x_dt);
                        x_z = checked(x_z + 1);
                        if (x_dt == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + x_z);
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                }
                // Trims run in a fixed order: last row, quote correction, first row, first column.
                // Header-row and first-column removal apply in every mode, and an empty table is
                // left as it is.
                if (p_erste_zeile_entfernen == true)
                {
                    x_anzahl = 0;
                    x_anzahl = x_dt.Rows.Count;
                    if (x_anzahl > 0)
                    {
                        x_dt.Rows[0].Delete();
                    }
                }
                if (p_erste_spalte_entfernen == true)
                {
                    x_anzahl = 0;
                    x_anzahl = x_dt.Columns.Count;
                    if (x_anzahl > 0)
                    {
                        x_dt.Columns.RemoveAt(0);
                    }
                }
                //-----------------
                p_dt_clipboard = cls_dispose.p_f_dispose_cls_datatable(p_dt_clipboard);
                p_dt_clipboard = cls_konvertierung.p_f_datatable_zu_cls_datatable(x_dt.Copy());
                //--------------------
                pr_binding_source_daten.DataSource = p_dt_clipboard;
                dgv.DataSource = pr_binding_source_daten;
                pr_binding_source_daten.ResumeBinding();
                dgv.ResumeLayout(true);
                pr_binding_source_daten.ResetBindings(true);
                pr_v_dgv_aktualisieren();
                //-------------------
                if (pr_text_wird_angezeigt == true)
                {
                    // Keeps the raw text view in step when it is open.
                    pr_v_rtb_befuellen();
                }
                x_while_counter = checked((byte)(x_while_counter + 1));
            }
            x_while_counter = 0;
            //-------------------
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                p_meldung = "Bei der Konvertierung ist ein Fehler aufgetreten." + "\r\n" + "Prüfen Sie die eingestellten Optionen.";
                try
                {
                    x_z_except = checked(x_z_except + 1);
                    Close();
                }
                catch (Exception x_ex)
                {
                    cls_try.p_f_err(x_ex, true, true, false, string.Format("{0}", x_z_except));
                }
            }
            // The parsed table is released on every path; the grid already holds its own copy.
            x_dt = cls_dispose.p_f_dispose_cls_datatable(x_dt);
            x_dt = null;
        }

        private void pr_v_dgv_aktualisieren()
        {
            cls_startwerte.p_v_default();
            //-----------------
            string x_spalte_spalte = null;
            string x_spalte_zeile = null;
            string x_spalte_zelle = null;
            int x_spalten_anzahl = 0;
            int x_zeilen_anzahl = 0;
            x_spalten_anzahl = 0;
            x_spalten_anzahl = dgv.Columns.Count;
            x_zeilen_anzahl = 0;
            // AllowUserToAddRows is false, so this count holds only data rows and no blank new-row
            // line.
            x_zeilen_anzahl = dgv.Rows.Count;
            x_spalte_spalte = string.Empty;
            x_spalte_zeile = string.Empty;
            x_spalte_zelle = string.Empty;
            x_spalte_spalte = "Spalte";
            x_spalte_zeile = "Zeile";
            x_spalte_zelle = "Zelle";
            // Plural forms are used only above 1, so 0 is written in the singular. Examples: 3
            // columns and 1 row give "3 Spalten * 1 Zeile = 3 Zellen"; 1 and 1 give "1 Spalte * 1
            // Zeile = 1 Zelle"; an empty table gives "0 Spalte * 0 Zeile = 0 Zelle".
            if (x_spalten_anzahl > 1)
            {
                x_spalte_spalte = "Spalten";
                x_spalte_zelle = "Zellen";
            }
            if (x_zeilen_anzahl > 1)
            {
                x_spalte_zeile = "Zeilen";
                x_spalte_zelle = "Zellen";
            }
            p_meldung = x_spalten_anzahl + " " + x_spalte_spalte + " * " + x_zeilen_anzahl + " " + x_spalte_zeile + " = " + checked(x_spalten_anzahl * x_zeilen_anzahl) + " " + x_spalte_zelle;
            // Sizes columns and rows to their content, which works with the wrap mode set in Load,
            // and clears the default selection.
            dgv.AutoResizeColumns();
            dgv.AutoResizeRows();
            dgv.ClearSelection();
        }

        private void pr_v_spc_einstellen_nur_tabelle()
        {
            cls_startwerte.p_v_default();
            //-----------------
            ResizeBegin -= pr_v_frm_resize_begin;
            ResizeEnd -= pr_v_frm_resize_end;
            dgv.SuspendLayout();
            // Both stored values are still 0 on the first call from Load, so the minimum size is
            // left alone then.
            if (pr_min_breite != 0 && pr_min_hoehe_eingeklappt != 0)
            {
                MinimumSize = new Size(pr_min_breite, pr_min_hoehe_eingeklappt);
            }
            // Shrinks the form by the text box height plus 10. With the designer's 49-pixel text
            // box, that is 59 pixels.
            Size = new Size(Size.Width, checked(Size.Height - (rtb_text.Height + 10)));
            dgv.ResumeLayout(false);
            Refresh();
            ResizeBegin += pr_v_frm_resize_begin;
            ResizeEnd += pr_v_frm_resize_end;
        }

        private void pr_v_optionen_aktivieren()
        {
            cls_startwerte.p_v_default();
            //-----------------
            cb_erste_zeile_entfernen.Enabled = true;
            cb_anfuehrungszeichen_konvertieren.Enabled = true;
            cb_zeilenumbrueche_konvertieren.Enabled = true;
            cb_letzte_zeile_entfernen.Enabled = true;
            // The handler is unhooked so that unchecking the correction box does not start a
            // refresh; the caller refreshes once afterwards.
            cb_korrektur_zeilenumbruch_rn.CheckStateChanged -= pr_v_cb_korrektur_rn_checked_changed;
            cb_korrektur_zeilenumbruch_rn.Enabled = false;
            cb_korrektur_zeilenumbruch_rn.Checked = false;
            cb_korrektur_zeilenumbruch_rn.CheckStateChanged += pr_v_cb_korrektur_rn_checked_changed;
        }

        private void pr_v_optionen_deaktivieren()
        {
            cls_startwerte.p_v_default();
            //-----------------
            cb_erste_zeile_entfernen.Enabled = false;
            cb_anfuehrungszeichen_konvertieren.Enabled = false;
            cb_zeilenumbrueche_konvertieren.Enabled = false;
            cb_letzte_zeile_entfernen.Enabled = false;
            cb_korrektur_zeilenumbruch_rn.Enabled = false;
            // The correction handler stays attached here, so clearing a checked box runs a
            // refresh. The other option flags keep their values even though their boxes are
            // disabled.
            cb_korrektur_zeilenumbruch_rn.Checked = false;
        }

        private int pr_hoehe_berechnen()
        {
            cls_startwerte.p_v_default();
            //-----------------

            //------------------------
            //--- Offset * Anzahl insgesamt
            //--- Höhe RadioButton + Anstand nach unten * Anzahl RadioButtons
            //--- Höhe CheckBox + Anstand nach unten * Anzahl CheskBoxen
            return checked((rb_methode_html.Height + 6) * pr_anzahl_grb_methoden_rb + (cb_erste_zeile_entfernen.Height + 6) * pr_anzahl_grb_optionen_cb + 56);
        }

        private void pr_v_rtb_befuellen()
        {
            cls_startwerte.p_v_default();
            //-----------------
            Encoding x_encoder = null;
            byte[] x_buffer = null;
            string x_text = null;
            //--------------------
            if (string.IsNullOrEmpty(p_text) == false)
            {
                x_encoder = null;
                x_encoder = cls_statics.p_encoding_850;
                //----------------
                x_buffer = null;
                x_buffer = new byte[p_text.Length];
                // The text is encoded with the code page 850 encoding from cls_statics and decoded
                // again, so the box shows what survives that round trip.
                x_buffer = x_encoder.GetBytes(p_text);
                //----------------
                x_text = string.Empty;
                x_text = x_encoder.GetString(x_buffer);
                // Control characters and quotes become visible escape text. For example, a
                // clipboard row "a<TAB>b<CR><LF>" shows as a\tb\r\n, so separators and line ends
                // can be checked by eye.
                x_text = x_text.Replace("\r\n", "\\r\\n");
                x_text = x_text.Replace("\r", "\\r");
                x_text = x_text.Replace("\n", "\\n");
                x_text = x_text.Replace("\t", "\\t");
                x_text = x_text.Replace("\"", "\\\"");
                p_rtb_text = x_text;
                rtb_text.Text = x_text;
            }
            x_encoder = null;
            x_buffer = null;
        }

        private void pr_v_rtb_leeren()
        {
            cls_startwerte.p_v_default();
            //-----------------
            rtb_text.Text = string.Empty;
        }
    }
}
