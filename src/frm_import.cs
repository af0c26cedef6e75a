/*
 * Runs a dialog that either loads a delimited text file into an editable text box with a grid
 * preview for creating a table, or writes the edited text out to a file, depending on
 * p_programm_funktion. The caller sets p_programm_funktion and must call p_f_initialisieren before
 * the form loads. That call supplies the import object, the database object, the options window
 * and the grid's binding source, which Load and every later step use. Choosing or typing an
 * existing path triggers pr_v_erstes_einlesen. Text edits flow through pr_v_tb_text_textchanged
 * into the import object and, with auto refresh on, into p_v_auswertung_aktualisieren, which
 * splits the text into lines and rebuilds the grid through p_dgv_daten_aus_text_liste_befuellen.
 * Errors are not thrown: they set the shared flag cls_statics.p_eigenschaften.p_stop, which each
 * method checks after every step, while pr_aktualisiereung_laeuft and p_einlesen keep refreshes
 * from running inside one another.
 */
namespace ns_gartaria
{
    using ns_bits_controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class frm_import : Form
    {
        /// <summary>
        /// Controls created and laid out in InitializeComponent; the handlers below use them
        /// directly, and some are exposed through the p_ accessors.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tlp_buttons;
        private Button btn_ok;
        private Button btn_aktualisieren;
        private CheckBox cb_auto_aktualisieren;
        private Label lbl_auto_aktualisieren;
        private TableLayoutPanel tlp_oberer_bereich;
        /// <summary>
        /// Horizontal split: Panel1 holds the file row and the two text boxes, Panel2 the preview
        /// grid; the resize handlers pin Panel1 while the window is dragged.
        /// </summary>
        private SplitContainer spc_text_dgv;
        private TableLayoutPanel tlp_optionen;
        private Label label3;
        private Button btn_datei_waehlen;
        private TextBox tb_meldung;
        private Button btn_spaltenbreite_optimieren;
        /// <summary>
        /// Four rows: 0 holds the file label, path box and browse button, 1 the wrap checkbox, 2
        /// the rich text box and 3 the plain text box. Only one of rows 2 and 3 gets 100 percent
        /// height at a time and the other gets 0, matching whichever text box is visible.
        /// </summary>
        private TableLayoutPanel tlp_tb_rtb;
        private TextBox tb_datei;
        private GridControl dgv_daten;
        private Button btn_beenden;
        private Button btn_tastenkombinationen;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox cb_zeilenumbruch;
        /// <summary>
        /// Default editor for the text; tb_import_text replaces it only when p_import_text receives
        /// more than 50,000,000 characters.
        /// </summary>
        private RichTextBox rtb_import_text;
        private TextBox tb_import_text;

        /// <summary>
        /// Default Konstruktor
        /// </summary>
        internal frm_import()
        {
            cls_startwerte.p_v_default();

            // Paints the form through an off-screen buffer, which reduces flicker while the grid
            // and text are redrawn.
            this.DoubleBuffered = true;

            this.InitializeComponent();

            // Registers the form in the application-wide window list; pr_v_frm_schliessen_aktionen
            // removes it again when the form closes.
            var v_liste = ns_gartaria.cls_statics.p_eigenschaften.p_liste_aller_fenster;
            v_liste.Add(this);

            // Load sets the title and captions and turns auto refresh on, Shown reports the active
            // function, and Closing undoes the registrations made here and in Load.
            this.Load += this.pr_v_frm_load;
            this.Shown += this.pr_v_frm_shown;
            this.FormClosing += this.pr_v_frm_closing;
            this.FormClosed += this.pr_v_frm_closed;
            this.Activated += this.pr_v_frm_activated;

            // The resize handlers pin the split container's upper panel while the window is
            // dragged and release it afterwards.
            this.ResizeBegin += this.pr_v_frm_resize_begin;
            this.ResizeEnd += this.pr_v_frm_resize_end;

            this.btn_beenden.Click += this.pr_v_btn_beenden_click;
            this.btn_ok.Click += this.pr_v_btn_importieren_click;

            this.btn_tastenkombinationen.Click += this.pr_v_btn_tastenkombinationen_click;

            this.btn_datei_waehlen.Click += this.pr_v_btn_datei_waehlen_click;
            this.btn_aktualisieren.Click += this.pr_v_btn_aktualisieren_click;
            this.btn_spaltenbreite_optimieren.Click += this.pr_v_btn_spaltenbreite_optimieren_click;
            this.cb_zeilenumbruch.CheckedChanged += this.pr_v_cb_zeilenumbruch_checked_changed;
            this.cb_auto_aktualisieren.CheckedChanged += this.pr_v_cb_auto_aktualisieren_checked_changed;

            // Both text boxes share one handler, which tells them apart by the sender's exact
            // type.
            this.rtb_import_text.TextChanged += this.pr_v_tb_text_textchanged;
            this.tb_import_text.TextChanged += this.pr_v_tb_text_textchanged;

            // An empty DataError handler keeps the grid from showing its default error dialog for
            // cells it cannot format or parse.
            this.dgv_daten.DataError += this.pr_v_cls_dgv_daten_data_error;

            // Typing or assigning a path that exists on disk triggers the first read of that file
            // in import mode.
            this.tb_datei.TextChanged += this.pr_v_tb_datei_text_changed;

            // Starts as Cancel, so a ShowDialog caller gets Cancel however the dialog closes;
            // nothing in this form sets another result.
            this.DialogResult = DialogResult.Cancel;

            this.Icon = ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
        }

        /// <summary>
        /// Read-only accessors for controls, for use by code that is handed this form, as the menu,
        /// context-menu and table-building calls below are.
        /// </summary>
        internal Button p_btn_aktualisieren
        {
            get { return this.btn_aktualisieren; }
        }

        internal Button p_btn_datei_waehlen
        {
            get { return this.btn_datei_waehlen; }
        }

        internal Button p_btn_ok
        {
            get { return this.btn_ok; }
        }

        internal Button p_btn_beenden
        {
            get { return this.btn_beenden; }
        }

        internal RichTextBox p_rtb_import_text
        {
            get { return this.rtb_import_text; }
        }

        internal TextBox p_tb_import_text
        {
            get { return this.tb_import_text; }
        }

        internal TextBox p_tb_meldung
        {
            get { return this.tb_meldung; }
        }

        internal TextBox p_tb_datei
        {
            get { return this.tb_datei; }
        }

        internal GridControl p_dgv_daten
        {
            get { return this.dgv_daten; }
        }

        /// <summary>
        /// Hält den Text für das Formular.<br />
        /// </summary>
        internal string p_frm_titel { get; set; } = null;

        /// <summary>
        /// Hält ein Datenbank Objekt!<br />
        /// </summary>
        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;

        /// <summary>
        /// Created anew in p_f_initialisieren and bound to dgv_daten; each rebuild of the preview
        /// swaps only its DataSource, so the grid keeps its binding.
        /// </summary>
        internal BindingSource p_binding_source { get; set; } = null;

        /// <summary>
        /// Starts as none; Load, the OK and browse buttons and the context menu branch on
        /// tabelle_aus_csv_datei versus tabelle_export_nach_csv_datei.
        /// </summary>
        private pc_enum.programm_funktion pr_programm_funktion = pc_enum.programm_funktion.none;

        private string pr_datei = null;

        /// <summary>
        /// Last text given to p_meldung; the timing messages read it back and append to it.
        /// </summary>
        private string pr_meldung = null;

        /// <summary>
        /// Last value passed to p_import_text, kept even when it is null or empty and the boxes are
        /// left untouched.
        /// </summary>
        private string pr_import_text = null;

        /// <summary>
        /// The import object handed to p_f_initialisieren; the browse and path handlers store the
        /// chosen file on it, while most other methods reach an import object through
        /// p_fb_datenbank.p_csv_import.
        /// </summary>
        private cls_csv_import pr_csv_import { get; set; } = null;

        /// <summary>
        /// Options window created in p_f_initialisieren, shown from Load in import mode and closed
        /// together with this form.
        /// </summary>
        private frm_import_optionen pr_frm_import_optionen { get; set; } = null;

        /// <summary>
        /// Key-combination info window from the last button click; it is closed on form close if
        /// still visible.
        /// </summary>
        private frm_info pr_frm_info_tastenkombinationen { get; set; } = null;

        /// <summary>
        /// True while p_v_auswertung_aktualisieren runs. It blocks a second refresh, makes the
        /// text-changed handler ignore edits and limits p_meldung to a repaint.
        /// </summary>
        private Boolean pr_aktualisiereung_laeuft { get; set; } = false;

        /// <summary>
        /// Value of p_ini_sql_historie_schreiben saved in Load and written back on close, so
        /// changes made while the dialog is open do not outlast it.
        /// </summary>
        private Boolean pr_sql_log_schreiben_bck { get; set; } = false;

        /// <summary>
        /// Hält die Funktion für die das Formular aufgemacht wurde.<br />
        /// </summary>
        internal pc_enum.programm_funktion p_programm_funktion
        {
            get => this.pr_programm_funktion;

            // Forwards the function to the options window once that window exists, so both forms
            // branch the same way; before p_f_initialisieren the value is only stored here.
            set
            {
                this.pr_programm_funktion = value;

                if (this.pr_frm_import_optionen != null)
                {
                    this.pr_frm_import_optionen.p_programm_funktion = value;
                }
            }
        }

        /// <summary>
        /// Hält die Datei mit aus/ zu tauschenden Daten.<br />
        /// </summary>
        internal string p_datei
        {
            get => this.pr_datei;

            set => this.pr_datei = value;
        }

        internal string p_meldung
        {
            get => this.pr_meldung;

            // Stores the message and updates tb_meldung only when the text differs. During a
            // refresh the box is only repainted, so the message shows at once without resizing;
            // otherwise the box is sized to fit the text.
            set
            {
                Size v_size = new Size();

                this.pr_meldung = value;

                if (this.pr_meldung != this.tb_meldung.Text)
                {
                    this.tb_meldung.Text = value;

                    // Refresh paints synchronously, so the message appears even while the refresh
                    // is still busy on the UI thread.
                    if (this.pr_aktualisiereung_laeuft)
                    {
                        this.tb_meldung.Refresh();
                    }
                    else
                    {
                        v_size = new Size();

                        // With more than two lines, the box takes the measured text size plus 10
                        // pixels of height. For example, a measured 300 by 45 becomes 300 by 55.
                        // MinimumSize is raised as well, so the layout cannot shrink the box below
                        // the text.
                        if (this.tb_meldung.Lines.Length > 2)
                        {
                            v_size = new Size();
                            v_size = TextRenderer.MeasureText(this.tb_meldung.Text, this.tb_meldung.Font);

                            this.tb_meldung.MinimumSize = new Size(v_size.Width, v_size.Height + 10);
                            this.tb_meldung.Size = new Size(v_size.Width, v_size.Height + 10);
                        }
                        else
                        {
                            // With two lines or fewer, the height falls back to the designer's 40
                            // pixels and the current width is kept.
                            this.tb_meldung.MinimumSize = new Size(4, 40);
                            this.tb_meldung.Size = new Size(this.tb_meldung.Size.Width, 40);
                        }

                        this.tb_meldung.Refresh();
                    }
                }
            }
        }

        internal string p_import_text
        {
            get => this.pr_import_text;

            // Shows the given text in one of the two boxes. Text up to 50,000,000 characters goes
            // into the rich text box; longer text goes into the plain TextBox with word wrap off
            // and the wrap checkbox disabled. Null or empty input, or text equal to what the
            // visible box already holds, changes nothing on screen.
            set
            {
                Int32 v_text_pos = 0;
                int v_anz_zeichen = 0;
                Boolean v_werte_gesetzt = default;
                Boolean v_inhalt_ok = true;

                this.pr_import_text = value;

                v_inhalt_ok = true;

                v_werte_gesetzt = false;

                // Writes only when the text differs from the visible box, because each write
                // raises TextChanged and moves the caret.
                if (this.rtb_import_text.Visible)
                {
                    v_werte_gesetzt = this.pr_import_text != this.rtb_import_text.Text;
                }
                else if (this.tb_import_text.Visible)
                {
                    v_werte_gesetzt = this.pr_import_text != this.tb_import_text.Text;
                }

                if (v_werte_gesetzt)
                {
                    v_text_pos = 0;
                    // The caret position is put back after the write so the user keeps their
                    // place; it is read from the rich text box in both branches.
                    v_text_pos = this.rtb_import_text.SelectionStart;

                    v_inhalt_ok = true;

                    if (!(string.IsNullOrEmpty(value)))
                    {
                        v_anz_zeichen = 0;
                        v_anz_zeichen = value.Length;

                        // For example, a 60,000,000-character text fails this test and takes the
                        // plain TextBox branch below.
                        if (v_anz_zeichen > 50000000)
                        {
                            v_inhalt_ok = false;
                        }

                        if (v_inhalt_ok)
                        {
                            this.cb_zeilenumbruch.Enabled = true;

                            this.rtb_import_text.Show();
                            this.tb_import_text.Hide();

                            // Row 3 (plain box) collapses to 0 percent and row 2 (rich box) takes
                            // the full height, so the hidden box leaves no gap.
                            this.tlp_tb_rtb.RowStyles[3].SizeType = SizeType.Percent;
                            this.tlp_tb_rtb.RowStyles[3].Height = 0;
                            this.tlp_tb_rtb.RowStyles[2].SizeType = SizeType.Percent;
                            this.tlp_tb_rtb.RowStyles[2].Height = 100;

                            this.tlp_tb_rtb.Refresh();

                            this.rtb_import_text.Text = value;
                            this.rtb_import_text.SelectionStart = v_text_pos;

                            this.rtb_import_text.Refresh();
                        }
                        else
                        {
                            // Word wrap is forced off and the checkbox is locked, so the wrap
                            // option cannot be applied to the plain box for such large text.
                            this.cb_zeilenumbruch.Enabled = false;

                            this.tb_import_text.WordWrap = false;

                            this.rtb_import_text.Hide();
                            this.tb_import_text.Show();

                            // Mirror of the row swap above: the rich box row goes to 0 percent and
                            // the plain box row to 100 percent.
                            this.tlp_tb_rtb.RowStyles[2].SizeType = SizeType.Percent;
                            this.tlp_tb_rtb.RowStyles[2].Height = 0;
                            this.tlp_tb_rtb.RowStyles[3].SizeType = SizeType.Percent;
                            this.tlp_tb_rtb.RowStyles[3].Height = 100;

                            this.tlp_tb_rtb.Refresh();

                            this.tb_import_text.Text = value;
                            this.tb_import_text.SelectionStart = v_text_pos;

                            this.tb_import_text.Refresh();
                        }
                    }
                }
            }
        }

        internal Boolean p_progress_bar_geoeffnet { get; set; } = false;
        internal Boolean p_progress_bar_stop { get; set; } = false;

        /// <summary>
        /// Mirrors cb_auto_aktualisieren; the text-changed handler rebuilds the preview only when
        /// this is true.
        /// </summary>
        internal Boolean p_auto_aktualisieren { get; set; } = false;
        internal Boolean p_set_activate { get; set; } = false;

        /// <summary>
        /// True while pr_v_erstes_einlesen loads a file; p_v_auswertung_aktualisieren stops early
        /// while it is set, so the load does not trigger a second parse.
        /// </summary>
        internal Boolean p_einlesen { get; set; } = false;

        /// <summary>
        /// Kontrolliert die Einstellungen vor Aufruf dieses Formulars, erstellt die hier benötigten Objekte !<br />
        /// </summary>
        /// <returns>false im Fehlerfall.</returns>
        internal Boolean p_f_initialisieren(cls_csv_import l_csv_import)
        {
            cls_startwerte.p_v_default();

            DataGridViewCellStyle v_style = null;

            Boolean v_erg = default;

            Boolean v_ok = false;

            Int32 v_var = 0;

            Int32 v_vers = 0;

            byte v_while = 0;

            byte v_do = 0;

            v_ok = false;

            v_while = 1;

            // Single-pass block: the loop body runs once, and break serves as an early exit on the
            // first failed check; the same pattern recurs throughout the form. v_var counts the
            // checks so the error text names which one failed: 1 for a missing import object, 2
            // for a missing database, 3 for a failed options setup.
            while (v_while == 1)
            {
                v_var = v_var + 1;

                if (l_csv_import == null)
                {
                    // The error helper's result becomes the shared p_stop flag, which the
                    // following checks and the callers test.
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_var = v_var + 1;

                if (l_csv_import.p_fb_datenbank == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_while = 0;
            }

            // The setup block runs only if validation left p_stop unset.
            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            else
            {
                v_do = 1;
            }

            while (v_do == 1)
            {
                this.pr_csv_import = null;
                this.pr_csv_import = l_csv_import;

                this.p_fb_datenbank = null;
                this.p_fb_datenbank = this.pr_csv_import.p_fb_datenbank;

                // A fresh options window is created on each call and initialised with the database
                // and this form, so it can reach back to the import dialog.
                this.pr_frm_import_optionen = null;
                this.pr_frm_import_optionen = new frm_import_optionen();

                v_erg = false;
                v_erg = this.pr_frm_import_optionen.p_f_initialisieren(this.p_fb_datenbank, this);

                v_var = v_var + 1;

                if (!(v_erg))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                this.pr_frm_import_optionen.p_frm_titel = "GartaRia - Import Optionen";

                // The import object keeps its own reference to the options window.
                this.pr_csv_import.p_frm_import_optionen = null;
                this.pr_csv_import.p_frm_import_optionen = this.pr_frm_import_optionen;

                try
                {
                    v_vers = v_vers + 1;

                    // Setting Owner keeps the options window above this form and minimises it
                    // along with the form; an exception here is logged and setup continues.
                    this.pr_frm_import_optionen.Owner = this;
                }
                catch (Exception v_ex)
                {
                    cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_vers));
                }

                // A new binding source on each call; the grid is bound to it below, and later
                // rebuilds only swap its DataSource.
                this.p_binding_source = null;
                this.p_binding_source = new BindingSource();
                this.p_binding_source.DataSourceChanged += this.pr_v_binding_source_data_source_changed;

                v_style = null;
                v_style = new DataGridViewCellStyle();

                // Row cells wrap their text, overriding the designer's no-wrap default cell style.
                v_style.WrapMode = DataGridViewTriState.True;

                this.dgv_daten.RowsDefaultCellStyle = v_style;
                // The user cannot add or delete rows in the preview grid or reorder its columns.
                this.dgv_daten.RowHeadersWidth = 20;
                this.dgv_daten.AllowUserToAddRows = false;
                this.dgv_daten.AllowUserToDeleteRows = false;
                this.dgv_daten.AllowUserToOrderColumns = false;
                this.dgv_daten.RowHeadersVisible = false;
                this.dgv_daten.DataSource = this.p_binding_source;

                // Both boxes start editable, multi-line and without wrap; the rich box is the one
                // shown.
                this.rtb_import_text.Multiline = true;
                this.rtb_import_text.WordWrap = false;
                this.rtb_import_text.Enabled = true;
                this.rtb_import_text.ReadOnly = false;

                this.tb_import_text.Multiline = true;
                this.tb_import_text.WordWrap = false;
                this.tb_import_text.Enabled = true;
                this.tb_import_text.ReadOnly = false;

                this.tb_import_text.Hide();
                this.tb_import_text.Visible = false;

                // Row 2 (rich box) gets the full height and row 3 (plain box) none, replacing the
                // designer's 50/50 split.
                this.tlp_tb_rtb.RowStyles[2].SizeType = SizeType.Percent;
                this.tlp_tb_rtb.RowStyles[2].Height = 100;

                this.tlp_tb_rtb.RowStyles[3].SizeType = SizeType.Percent;
                this.tlp_tb_rtb.RowStyles[3].Height = 0;

                // Reached only when every step succeeded; any break leaves v_ok false.
                v_ok = true;

                v_do = 0;
            }
            v_do = 0;

            v_style = null;

            return v_ok;
        }

        private void pr_v_frm_load(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Title precedence: p_frm_titel if set, else the program title, else the designer
            // text.
            if (!(String.IsNullOrEmpty(this.p_frm_titel)))
            {
                this.Text = this.p_frm_titel;
            }
            else
            {
                if (!(String.IsNullOrEmpty(ns_gartaria.cls_statics.p_eigenschaften.p_programm_titel)))
                {
                    this.Text = ns_gartaria.cls_statics.p_eigenschaften.p_programm_titel;
                }
            }

            this.tb_meldung.Font = cls_statics.p_font_ms_sans_serif_9;
            this.tb_meldung.ForeColor = ns_gartaria.cls_statics.p_color_blau;

            // The column-width button starts hidden; the preview rebuild shows it when the import
            // object flags a row that is too wide.
            this.p_v_btn_spaltenbreite_optimieren_verbergen();

            // Saves the SQL history setting so pr_v_frm_schliessen_aktionen can restore it.
            this.pr_sql_log_schreiben_bck = ns_gartaria.cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben;

            // Import mode shows the options window created in p_f_initialisieren, so that call
            // must have run before the form loads; export mode only relabels the OK button.
            if (this.p_programm_funktion == pc_enum.programm_funktion.tabelle_aus_csv_datei)
            {
                this.pr_frm_import_optionen.Show();

                this.btn_ok.Text = "Importieren";
            }
            else if (this.p_programm_funktion == pc_enum.programm_funktion.tabelle_export_nach_csv_datei)
            {
                this.btn_ok.Text = "Exportieren";
            }

            // The context menu handler is attached here rather than in the constructor; it reacts
            // only to right clicks on data cells.
            this.dgv_daten.CellMouseClick += this.pr_v_cls_dgv_daten_cell_mouse_click;

            // The form is registered in the database's window list as well;
            // pr_v_frm_schliessen_aktionen removes it.
            if (this.p_fb_datenbank != null)
            {
                this.p_fb_datenbank.p_liste_fenster.Add(this);
            }

            // The designer leaves the checkbox unchecked, so this change raises CheckedChanged,
            // which sets p_auto_aktualisieren and hides the manual refresh button.
            this.cb_auto_aktualisieren.Checked = true;
        }

        private void pr_v_frm_shown(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Reports the dialog's function to the shared function state once the form is visible;
            // closing reports none with datenbank_schliessen.
            cls_code.p_v_funktion_setzen(this.p_programm_funktion, pc_enum.sub_funktion.none, this.p_fb_datenbank);
        }

        private void pr_v_frm_closing(System.Object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            this.pr_v_frm_schliessen_aktionen();
        }

        private void pr_v_frm_closed(System.Object sender, FormClosedEventArgs e)
        {
        }

        private void pr_v_frm_activated(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            if (!(this.p_set_activate))
            {
                this.p_set_activate = true;

                this.p_set_activate = false;
            }

            // Re-enables OK, which is disabled when an import starts, once the import object no
            // longer reports p_tabelle_anlegen_ausfuehren and its table-creation window is absent
            // or hidden.
            if (this.pr_csv_import != null)
            {
                if (!(this.pr_csv_import.p_tabelle_anlegen_ausfuehren))
                {
                    if (this.pr_csv_import.p_frm_tabelle_anlegen == null)
                    {
                        this.btn_ok.Enabled = true;
                    }
                    else
                    {
                        if (!this.pr_csv_import.p_frm_tabelle_anlegen.Visible)
                        {
                            this.btn_ok.Enabled = true;
                        }
                    }
                }
            }
        }

        private void pr_v_frm_resize_begin(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // During a drag Panel1 keeps its height and the splitter cannot move, so only the grid
            // panel grows or shrinks.
            this.spc_text_dgv.IsSplitterFixed = true;
            this.spc_text_dgv.FixedPanel = FixedPanel.Panel1;
        }

        private void pr_v_frm_resize_end(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // After the drag the splitter can move again, and both panels share later size
            // changes.
            this.spc_text_dgv.IsSplitterFixed = false;
            this.spc_text_dgv.FixedPanel = FixedPanel.None;
        }

        private void pr_v_btn_beenden_click(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            int v_vers = 0;

            // Sets Cancel explicitly before Close; the Closing handler then runs
            // pr_v_frm_schliessen_aktionen.
            this.DialogResult = DialogResult.Cancel;

            try
            {
                v_vers = v_vers + 1;

                this.Close();
            }
            catch (Exception v_ex)
            {
                cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_vers));
            }
        }

        private void pr_v_btn_tastenkombinationen_click(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Focus moves to the close button before the info window opens; the returned window is
            // kept so that closing this form can close it too.
            this.btn_beenden.Focus();

            this.pr_frm_info_tastenkombinationen = cls_msgbox.p_f_info_anzeigen(null, pc_enum.info_modus.tastenkombinationen, null);
        }

        /// <summary>
        /// Handles the OK button for both functions in three single-pass blocks. The checks and the
        /// first import step run only in import mode; the export block runs only in export mode.
        /// Each block is skipped once p_stop is set.
        /// </summary>
        private void pr_v_btn_importieren_click(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            String v_txt = null;

            Boolean v_erg = default;

            byte v_while = 0;

            int v_var = 0;

            int v_vers = 0;

            byte v_while1 = 0;

            byte v_do = 0;

            v_while = 1;

            while (v_while == 1)
            {
                // Validation applies to import mode only; in export mode this block exits at once
                // and p_stop stays as it was.
                if (this.p_programm_funktion != pc_enum.programm_funktion.tabelle_aus_csv_datei)
                {
                    break;
                }

                v_var = v_var + 1;

                if (this.p_fb_datenbank == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_var = v_var + 1;

                // An import needs the grid that was built from the text and non-empty text in the
                // import object.
                if (this.p_fb_datenbank.p_csv_import.p_frm_import_dgv_tabelle == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_var = v_var + 1;

                if (string.IsNullOrEmpty(this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_while = 0;
            }
            v_while = 0;

            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                v_while1 = 0;
            }
            else
            {
                v_while1 = 1;
            }

            while (v_while1 == 1)
            {
                if (this.p_programm_funktion != pc_enum.programm_funktion.tabelle_aus_csv_datei)
                {
                    break;
                }

                // OK is disabled while the import runs; pr_v_frm_activated enables it again once
                // table creation is no longer running.
                this.btn_ok.Enabled = false;

                v_erg = false;
                // Hands the import to the import object's first step; a false result sets p_stop.
                v_erg = this.p_fb_datenbank.p_csv_import.p_f_csv_import_importieren_schritt_01();

                v_var = v_var + 1;

                if (!(v_erg))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (v_erg)
                {
                    v_while1 = 0;
                    break;
                }

                v_while1 = 0;
            }
            v_while1 = 0;

            v_do = 0;

            // The export block runs unless an earlier step set p_stop.
            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
            }
            else
            {
                v_do = 1;
            }

            while (v_do == 1)
            {
                if (this.p_programm_funktion != pc_enum.programm_funktion.tabelle_export_nach_csv_datei)
                {
                    break;
                }

                // A missing target file first shows a warning, then sets p_stop, which ends the
                // export.
                if (string.IsNullOrEmpty(this.tb_datei.Text))
                {
                    v_txt = string.Empty;
                    v_txt += "Es ist noch keine Datei angegeben,\r\nin die exportiert werden soll.";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(v_txt, true, null);
                }

                v_var = v_var + 1;

                if (string.IsNullOrEmpty(this.tb_datei.Text))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The export writes whichever text box is visible, which is the same one
                // p_import_text filled.
                if (this.rtb_import_text.Visible)
                {
                    if (string.IsNullOrEmpty(this.rtb_import_text.Text))
                    {
                        v_txt = string.Empty;
                        v_txt += "Das Feld mit den zu expotierenden Daten ist leer.";

                        cls_msgbox.p_f_frm_msgbox_warnung_ok(v_txt, true, null);
                    }

                    v_var = v_var + 1;

                    if (string.IsNullOrEmpty(this.rtb_import_text.Text))
                    {
                        ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                    }
                }
                else if (this.tb_import_text.Visible)
                {
                    if (string.IsNullOrEmpty(this.tb_import_text.Text))
                    {
                        v_txt = string.Empty;
                        v_txt += "Das Feld mit den zu expotierenden Daten ist leer.";

                        cls_msgbox.p_f_frm_msgbox_warnung_ok(v_txt, true, null);
                    }

                    v_var = v_var + 1;

                    if (string.IsNullOrEmpty(this.tb_import_text.Text))
                    {
                        ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                    }
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // A new shared progress bar is created for this export and tied to this form. It
                // is stopped and disposed below on success, and again after the block for paths
                // that break out early.
                ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar = null;
                ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar();

                v_erg = false;
                v_erg = ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren(this, null);

                v_var = v_var + 1;

                if (!(v_erg))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                try
                {
                    v_vers = v_vers + 1;

                    ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar.p_start();
                }
                catch (Exception v_ex)
                {
                    cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_vers));
                }

                // Ausfuehrung

                v_erg = false;

                if (this.rtb_import_text.Visible)
                {
                    // Writes the text to the path in tb_datei using the application's default
                    // encoding.
                    v_erg = cls_datei.p_f_datei_schreiben(this.tb_datei.Text, ns_gartaria.cls_statics.p_encoding_default, this.rtb_import_text.Text);
                }
                else if (this.tb_import_text.Visible)
                {
                    v_erg = cls_datei.p_f_datei_schreiben(this.tb_datei.Text, ns_gartaria.cls_statics.p_encoding_default, this.tb_import_text.Text);
                }

                v_var = v_var + 1;

                if (!(v_erg))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                // After a failed write the message box shows the error text, and the progress bar
                // is cleaned up after the block.
                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    this.tb_meldung.Text = "Beim Exportieren ist ein Fehler aufgetreten.";
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar != null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar.p_stop();
                    ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar);

                    ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar = null;
                }

                v_txt = string.Empty;
                v_txt += "Der Export wurde erfolgreich ausgeführt.";

                cls_msgbox.p_f_frm_msgbox_information_ok(v_txt, true, null, false);

                this.tb_meldung.Text = "Der Export wurde erfolgreich ausgeführt.";
                this.btn_beenden.Text = "Beenden";

                // OK stays enabled only if the write reported failure; after a successful export
                // it is disabled and the cancel button reads Beenden.
                if (!v_erg)
                {
                    this.btn_ok.Enabled = true;
                }

                if (v_erg)
                {
                    this.btn_ok.Enabled = false;
                }

                v_do = 0;
            }
            v_do = 0;

            // Catches a progress bar left running when the export block broke out early; after a
            // successful export it is already null.
            if (ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar != null)
            {
                ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar.p_stop();
                ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar);

                ns_gartaria.cls_statics.p_eigenschaften.p_progress_bar = null;
            }

            // Runs for both functions after all blocks and reports when the import object holds no
            // text.
            if (string.IsNullOrEmpty(this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text))
            {
                v_txt = string.Empty;
                v_txt += "Es wurde noch keine Datei für dem Import angegeben.";

                cls_msgbox.p_f_frm_msgbox_information_ok(v_txt, true, null, false);
            }
        }

        private void pr_v_btn_datei_waehlen_click(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            String v_datei = null;

            int v_var = 0;

            byte v_while = 0;

            v_while = 1;

            while (v_while == 1)
            {
                // Import mode opens a dialog for an existing file; export mode asks for a file to
                // create.
                if (this.p_programm_funktion == pc_enum.programm_funktion.tabelle_aus_csv_datei)
                {
                    v_datei = string.Empty;
                    v_datei = cls_allgemeine.p_f_datei_waehlen(pc_enum.dateitypen.csv_alle, "Tabelle aus csv Datei ...", false);
                }

                if (this.p_programm_funktion == pc_enum.programm_funktion.tabelle_export_nach_csv_datei)
                {
                    v_datei = string.Empty;
                    v_datei = cls_datei.p_f_datei_anlegen(pc_enum.dateitypen.csv_alle, false);
                }

                v_var = v_var + 1;

                // An empty result sets p_stop and leaves the path fields unchanged.
                if (string.IsNullOrEmpty(v_datei))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                this.p_datei = string.Empty;
                this.p_datei = v_datei;

                this.pr_csv_import.p_datei = string.Empty;
                this.pr_csv_import.p_datei = v_datei;

                // Setting tb_datei raises its TextChanged handler, which in import mode reads the
                // file if it exists; a new export target that does not exist yet is ignored there.
                this.tb_datei.Text = v_datei;

                v_while = 0;
            }
            v_while = 0;
        }

        private void pr_v_btn_aktualisieren_click(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Ignored while a refresh runs; p_v_auswertung_aktualisieren guards itself the same
            // way.
            if (this.pr_aktualisiereung_laeuft)
            {
                return;
            }

            this.p_v_auswertung_aktualisieren();
        }

        private void pr_v_btn_spaltenbreite_optimieren_click(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Hands the whole form to the shared column-size routine, the same call a refresh
            // makes automatically when a row is too wide.
            cls_menue_code.p_f_feldgroessen_optimieren(this);
        }

        private void pr_v_cb_zeilenumbruch_checked_changed(System.Object sender, System.EventArgs e)
        {
            // The setting applies only to the visible box; the other box keeps its own setting
            // until it is shown.
            if (this.rtb_import_text.Visible)
            {
                this.rtb_import_text.WordWrap = this.cb_zeilenumbruch.Checked;
            }
            else if (this.tb_import_text.Visible)
            {
                this.tb_import_text.WordWrap = this.cb_zeilenumbruch.Checked;
            }
        }

        private void pr_v_cb_auto_aktualisieren_checked_changed(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            this.p_auto_aktualisieren = this.cb_auto_aktualisieren.Checked;

            // The manual refresh button is offered only while auto refresh is off.
            if (this.p_auto_aktualisieren == false)
            {
                this.btn_aktualisieren.Enabled = true;
                this.btn_aktualisieren.Visible = true;
            }
            else
            {
                this.btn_aktualisieren.Enabled = false;
                this.btn_aktualisieren.Visible = false;
            }
        }

        /// <summary>
        /// Copies the edited text into the import object and, with auto refresh on, rebuilds the
        /// preview. It then restores the focus, caret and selection that the refresh may have
        /// disturbed. Edits made during a refresh are ignored.
        /// </summary>
        private void pr_v_tb_text_textchanged(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            String v_inhalt = null;
            Int32 v_text_pos = 0;
            Int32 v_selektion = 0;
            Boolean v_has_focus = default;

            if (this.pr_aktualisiereung_laeuft)
            {
                return;
            }

            // Exact type test; RichTextBox does not derive from TextBox, so each box takes its own
            // branch.
            if (sender.GetType() == typeof(TextBox))
            {
                v_text_pos = 0;
                v_text_pos = this.tb_import_text.SelectionStart;

                v_selektion = 0;
                v_selektion = this.tb_import_text.SelectionLength;

                v_has_focus = this.tb_import_text.Focused;

                // Rebuilds only when the text actually changed, so a TextChanged raised by
                // rewriting the same text does not rebuild the grid.
                if (this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text != this.tb_import_text.Text)
                {
                    this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text = this.tb_import_text.Text;

                    if (this.p_auto_aktualisieren)
                    {
                        this.p_v_auswertung_aktualisieren();
                    }
                }

                // The shared text is then aligned with p_import_text, with a further refresh if
                // the two differ.
                if (this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text != this.p_import_text)
                {
                    this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text = this.p_import_text;

                    if (this.p_auto_aktualisieren)
                    {
                        this.p_v_auswertung_aktualisieren();
                    }
                }

                // If the box had focus, focus, caret and selection are put back, because a refresh
                // can move focus to message boxes or the grid.
                if (v_has_focus)
                {
                    this.Activate();

                    this.Focus();

                    this.tb_import_text.Focus();

                    this.tb_import_text.SelectionStart = v_text_pos;
                    this.tb_import_text.SelectionLength = v_selektion;
                }
            }
            else if (sender.GetType() == typeof(RichTextBox))
            {
                v_text_pos = 0;
                v_text_pos = this.rtb_import_text.SelectionStart;

                v_selektion = 0;
                v_selektion = this.rtb_import_text.SelectionLength;

                v_has_focus = this.rtb_import_text.Focused;

                v_inhalt = string.Empty;
                // The rich box reports line breaks as a bare \n (Mono's keeps \r\n, so that is
                // first brought to \n). Converting them to \r\n lets the split in
                // p_v_auswertung_aktualisieren find the lines:
                // "a;b\nc;d" becomes "a;b\r\nc;d", which splits into two lines.
                v_inhalt = this.rtb_import_text.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");

                if (this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text != v_inhalt)
                {
                    this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text = v_inhalt;

                    if (this.p_auto_aktualisieren)
                    {
                        this.p_v_auswertung_aktualisieren();
                    }
                }

                if (this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text != this.p_import_text)
                {
                    this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text = this.p_import_text;

                    if (this.p_auto_aktualisieren)
                    {
                        this.p_v_auswertung_aktualisieren();
                    }
                }

                if (v_has_focus)
                {
                    this.Activate();

                    this.Focus();

                    this.rtb_import_text.Focus();

                    this.rtb_import_text.SelectionStart = v_text_pos;
                    this.rtb_import_text.SelectionLength = v_selektion;
                }
            }
        }

        private void pr_v_cls_dgv_daten_cell_mouse_click(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip v_cms = null;

            int v_col_idx = 0;

            int v_row_idx = 0;

            // Only right clicks open a menu.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            v_col_idx = 0;
            v_col_idx = e.ColumnIndex;

            v_row_idx = 0;
            v_row_idx = e.RowIndex;

            // Header clicks report index -1 and are ignored, so the menu appears only over data
            // cells.
            if (v_col_idx < 0)
            {
                return;
            }

            if (v_row_idx < 0)
            {
                return;
            }

            v_cms = null;

            // The menu kind follows the dialog's function; for any other function no menu is
            // built.
            switch (this.p_programm_funktion)
            {
                case pc_enum.programm_funktion.tabelle_aus_csv_datei:
                    {
                        v_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.csv_import);

                        break;
                    }

                case pc_enum.programm_funktion.tabelle_export_nach_csv_datei:
                    {
                        v_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.csv_export);

                        break;
                    }
            }

            if (v_cms != null)
            {
                // The menu opens at the screen position of the mouse pointer.
                v_cms.Show(Cursor.Position);
            }

            v_cms = null;
        }

        /// <summary>
        /// Mono's grid builds its columns only when its own DataSource is set, not when the binding
        /// source gets new data: the binding source is handed to the grid again.
        /// </summary>
        private void pr_v_binding_source_data_source_changed(System.Object sender, System.EventArgs e)
        {
            this.dgv_daten.DataSource = null;
            this.dgv_daten.DataSource = this.p_binding_source;
        }

        private void pr_v_cls_dgv_daten_data_error(System.Object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void pr_v_tb_datei_text_changed(System.Object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            string v_datei = null;

            Boolean v_erg = default;

            v_datei = string.Empty;
            v_datei = ((TextBox)sender).Text;

            // Partial or missing paths typed into the box are ignored until the text names an
            // existing file.
            if (string.IsNullOrEmpty(v_datei))
            {
                return;
            }

            v_erg = false;
            // Existence is checked first, so the read in pr_v_erstes_einlesen starts from a path
            // that existed at that moment.
            v_erg = cls_dateisystem.p_f_datei_existiert(v_datei);

            if (!(v_erg))
            {
                return;
            }

            // The path is stored on both the form and the import object before reading, because
            // pr_v_erstes_einlesen reads p_datei.
            this.p_datei = string.Empty;
            this.p_datei = v_datei;

            this.pr_csv_import.p_datei = string.Empty;
            this.pr_csv_import.p_datei = v_datei;

            // Only import mode reads the file; export mode just records the path.
            if (this.p_programm_funktion == pc_enum.programm_funktion.tabelle_aus_csv_datei)
            {
                this.pr_v_erstes_einlesen();
                // Mono raises Activated only when a window manager reports the active window (none under Xvfb), so OK is enabled again here as the activation does
                this.pr_v_frm_activated(this, EventArgs.Empty);
            }

            // Any failure during reading, including one already left in p_stop, shows a generic
            // analysis error.
            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                this.p_meldung = "Fehler bei der Analyse.";
            }
        }

        /// <summary>
        /// Undoes what the constructor, p_f_initialisieren and Load set up. It closes the owned
        /// options and info windows, detaches the import object from the database, restores the
        /// saved SQL history setting, removes the form from both window lists and resets the shared
        /// function state.
        /// </summary>
        private void pr_v_frm_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();

            int v_vers = 0;

            try
            {
                v_vers = v_vers + 1;

                // An exception while closing the options window is logged and cleanup continues.
                this.pr_frm_import_optionen.Close();
            }
            catch (Exception v_ex)
            {
                cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_vers));
            }

            // The import object is dropped from the database here, so code that reaches it through
            // p_fb_datenbank.p_csv_import must not run after close.
            this.p_fb_datenbank.p_csv_import = null;

            ns_gartaria.cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben = this.pr_sql_log_schreiben_bck;

            if (this.pr_frm_info_tastenkombinationen != null)
            {
                if (this.pr_frm_info_tastenkombinationen.Visible)
                {
                    try
                    {
                        v_vers = v_vers + 1;

                        this.pr_frm_info_tastenkombinationen.Close();
                    }
                    catch (Exception v_ex)
                    {
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_vers));
                    }
                }
            }

            if (this.p_fb_datenbank != null)
            {
                this.p_fb_datenbank.p_liste_fenster.Remove(this);
            }

            var v_liste = ns_gartaria.cls_statics.p_eigenschaften.p_liste_aller_fenster;
            v_liste.Remove(this);

            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, this.p_fb_datenbank);
        }

        /// <summary>
        /// Loads the chosen file in import mode. It clears the import object's text, reads the file
        /// line by line with the object's code page and builds the grid from those lines. It then
        /// appends the elapsed time to the message and, if rows are too wide, warns and optimises
        /// the column sizes.
        /// </summary>
        private void pr_v_erstes_einlesen()
        {
            cls_startwerte.p_v_default();

            List<string> v_liste = null;

            DateTime v_start = default;
            DateTime v_ende = default;
            string v_txt = null;
            double v_dur = 0;

            Int32 v_var = 0;

            byte v_while1 = 0;

            byte v_do = 0;

            byte v_while2 = 0;

            v_while1 = 1;

            v_while2 = 1;

            while (v_while2 == 1)
            {
                v_var = v_var + 1;

                if (this.p_fb_datenbank == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_while2 = 0;
            }
            v_while2 = 0;

            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                v_while1 = 0;
            }
            else
            {
                v_while1 = 1;
            }

            while (v_while1 == 1)
            {
                // Set before anything that can raise TextChanged, so p_v_auswertung_aktualisieren,
                // which would reparse the box text, stops early during the load.
                this.p_einlesen = true;

                v_start = System.DateTime.Now;

                this.p_v_btn_spaltenbreite_optimieren_verbergen();

                // einlesen

                this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text = string.Empty;

                v_liste = null;

                // Reads p_datei into a list of lines using the import object's code page; a null
                // result counts as a failed read.
                v_liste = cls_datei.p_f_datei_in_string_liste_einlesen(this.p_datei, this.p_fb_datenbank.p_csv_import.p_codepage);

                v_var = v_var + 1;

                if (v_liste == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The grid is built from the file's lines, not from the text box.
                this.p_dgv_daten_aus_text_liste_befuellen(v_liste);

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_while1 = 0;
            }
            v_while1 = 0;

            this.p_einlesen = false;

            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            else
            {
                v_do = 1;
            }

            while (v_do == 1)
            {
                v_ende = System.DateTime.Now;
                // Elapsed milliseconds for the read and grid build. With format #,# a value of
                // 1234.5 prints as 1,235 under a culture that groups with commas, and 0 prints as
                // an empty string.
                v_dur = (v_ende - v_start).TotalMilliseconds;

                // The timing is appended to whatever p_meldung already says, and only when the
                // visible box holds text.
                if (this.rtb_import_text.Visible)
                {
                    if (!string.IsNullOrEmpty(this.rtb_import_text.Text))
                    {
                        if (!ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                        {
                            this.p_meldung = cls_texte.p_f_format(this.p_meldung + "Analysiert in [ms] : {0}", string.Format("{0:#,#}", v_dur));
                        }

                        if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                        {
                            this.p_meldung = "Fehler bei der Analyse.";

                            break;
                        }
                    }
                }
                else if (this.tb_import_text.Visible)
                {
                    if (!string.IsNullOrEmpty(this.tb_import_text.Text))
                    {
                        if (!ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                        {
                            this.p_meldung = cls_texte.p_f_format(this.p_meldung + "Analysiert in [ms] : {0}", string.Format("{0:#,#}", v_dur));
                        }

                        if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                        {
                            this.p_meldung = "Fehler bei der Analyse.";

                            break;
                        }
                    }
                }

                this.p_einlesen = false;

                // The import object flags rows whose column sizes add up to more than 32767
                // characters. The flag is cleared and the optimiser runs; if the flag is set
                // again, a second warning says the limit is still exceeded.
                if (this.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich)
                {
                    v_txt = string.Empty;
                    v_txt += "Die Summe der 'ColumnSize' (Summe aller Zeichen einer zu importierenden Zeile)\r\n" + "übersteigt die zulässige max. Grösse von 32767 Zeichen!";
                    v_txt += System.Environment.NewLine + "Die Spaltenbreiten werden automatisch optimiert.";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(v_txt, true, null);

                    this.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich = false;

                    cls_menue_code.p_f_feldgroessen_optimieren(this);

                    if (this.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich)
                    {
                        cls_msgbox.p_f_frm_msgbox_warnung_ok("Die Summe der 'ColumnSize' (Summe aller Zeichen einer zu importierenden Zeile)\r\n" + "übersteigt die zulässige max. Grösse von 32767 Zeichen!", true, null);
                    }
                }

                v_do = 0;
            }
            v_do = 0;

            v_liste = null;
        }

        /// <summary>
        /// Reparses the import object's current text: it splits the text into lines, rebuilds the
        /// grid, appends the elapsed time to the message and handles rows that are too wide as the
        /// first read does. pr_aktualisiereung_laeuft guards against re-entry, and p_einlesen keeps
        /// it from running during a file load.
        /// </summary>
        internal void p_v_auswertung_aktualisieren()
        {
            cls_startwerte.p_v_default();

            DateTime v_start = default;
            DateTime v_ende = default;
            List<string> v_liste = null;
            String[] v_zeilen = null;
            String v_zeile = null;
            String v_txt = null;
            double v_dur = 0;
            Int32 v_loop_cnt = 0;
            Int32 v_zeilen_anzahl = 0;

            Int32 v_var = 0;

            byte v_while1 = 0;

            byte v_while2 = 0;

            v_while1 = 1;

            v_while2 = 1;

            while (v_while2 == 1)
            {
                v_var = v_var + 1;

                if (this.p_fb_datenbank == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_var = v_var + 1;

                // Empty text counts as an error, so clearing the box sets p_stop rather than
                // emptying the grid.
                if (string.IsNullOrEmpty(this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text))
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_while2 = 0;
            }
            v_while2 = 0;

            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                v_while1 = 0;
            }
            else
            {
                v_while1 = 1;
            }

            while (v_while1 == 1)
            {
                // A nested call returns here without touching the layout or the flag, leaving both
                // to the call already running.
                if (this.pr_aktualisiereung_laeuft)
                {
                    return;
                }

                // The flag is set before the p_einlesen check, so even the early exit below goes
                // through the shared cleanup that clears it.
                this.pr_aktualisiereung_laeuft = true;

                if (this.p_einlesen)
                {
                    break;
                }

                v_start = System.DateTime.Now;

                // Layout is suspended while the grid's data source is swapped and resumed after
                // the block.
                this.dgv_daten.SuspendLayout();

                // With the flag set, p_meldung only repaints, so this text is visible during the
                // parse.
                this.p_meldung = "Importierte Daten werden analysiert ...";

                this.p_v_btn_spaltenbreite_optimieren_verbergen();

                // einlesen

                v_zeilen = null;
                // Splits on \r\n (Environment.NewLine on Windows; the text holds \r\n on every
                // host). For example, "a;b\r\nc;d\r\n" yields "a;b", "c;d" and a trailing
                // empty string, which is passed on with the rest.
                v_zeilen = System.Text.RegularExpressions.Regex.Split(this.p_fb_datenbank.p_csv_import.p_frm_import_tb_text, "\r\n");

                v_liste = null;
                v_liste = new List<string>();

                v_zeilen_anzahl = 0;
                v_zeilen_anzahl = v_zeilen.Length;

                // Copies the array into a list, the shape p_dgv_daten_aus_text_liste_befuellen
                // expects.
                for (v_loop_cnt = 0; v_loop_cnt < v_zeilen_anzahl; v_loop_cnt = v_loop_cnt + 1)
                {
                    v_zeile = null;
                    v_zeile = v_zeilen[v_loop_cnt];

                    v_liste.Add(v_zeile);
                }
                v_loop_cnt = 0;

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                this.p_dgv_daten_aus_text_liste_befuellen(v_liste);

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_while1 = 0;
            }
            v_while1 = 0;

            v_ende = System.DateTime.Now;
            v_dur = (v_ende - v_start).TotalMilliseconds;

            // Same timing note as after the first read, shown only when the visible box has text
            // and no error occurred; not while a file load runs, as the refresh then stopped before
            // taking its start time.
            if (this.p_einlesen)
            {
            }
            else if (this.rtb_import_text.Visible)
            {
                if (!string.IsNullOrEmpty(this.rtb_import_text.Text))
                {
                    if (!ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                    {
                        this.p_meldung = cls_texte.p_f_format(this.p_meldung + "Analysiert in [ms] : {0}", string.Format("{0:#,#}", v_dur));
                    }
                }
            }
            else if (this.tb_import_text.Visible)
            {
                if (!string.IsNullOrEmpty(this.tb_import_text.Text))
                {
                    if (!ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                    {
                        this.p_meldung = cls_texte.p_f_format(this.p_meldung + "Analysiert in [ms] : {0}", string.Format("{0:#,#}", v_dur));
                    }
                }
            }

            // Checked after every refresh, because editing the text can push rows past the limit
            // again.
            if (this.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich)
            {
                v_txt = string.Empty;
                v_txt += "Die Summe der 'ColumnSize' (Summe aller Zeichen einer zu importierenden Zeile)\r\n" + "übersteigt die zulässige max. Grösse von 32767 Zeichen!";
                v_txt += System.Environment.NewLine + "Die Spaltenbreiten werden automatisch optimiert.";

                cls_msgbox.p_f_frm_msgbox_warnung_ok(v_txt, true, null);

                this.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich = false;

                cls_menue_code.p_f_feldgroessen_optimieren(this);

                if (this.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Die Summe der 'ColumnSize' (Summe aller Zeichen einer zu importierenden Zeile)\r\n" + "übersteigt die zulässige max. Grösse von 32767 Zeichen!", true, null);
                }
            }

            // The error message replaces the running text only while this call holds the flag.
            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                if (this.pr_aktualisiereung_laeuft)
                {
                    this.p_meldung = "Fehler bei der Analyse.";
                }
            }

            /// am ende aller Verarbeitung

            this.dgv_daten.ResumeLayout(false);
            // ResumeLayout(false) followed by PerformLayout applies the deferred layout in one
            // pass.
            this.dgv_daten.PerformLayout();

            // Cleared on every path that reaches the end, including the breaks above.
            this.pr_aktualisiereung_laeuft = false;

            v_liste = null;

            v_zeilen = null;
        }

        /// <summary>
        /// Turns a list of text lines into the preview. The import object builds a table from the
        /// lines, which becomes the binding source's data; the grid columns are then put in the
        /// table's order, and each column name is checked against the reserved-word list.
        /// </summary>
        internal void p_dgv_daten_aus_text_liste_befuellen(List<string> l_text_liste)
        {
            cls_startwerte.p_v_default();

            cls_datatable v_dt = null;
            DataGridViewColumn v_dc1 = null;
            DataGridViewColumn v_dc2 = null;
            string v_txt = null;
            string v_reserviertes_wort = null;
            string v_spalten_name = null;

            int v_var = 0;

            int v_anz_spalten = 0;

            int v_loop_cnt1 = 0;

            int v_loop_cnt2 = 0;

            int v_anz_reservierte = 0;

            byte v_while1 = 0;

            byte v_while2 = 0;

            v_while1 = 1;

            v_while2 = 1;

            while (v_while2 == 1)
            {
                v_var = v_var + 1;

                // A null list sets p_stop and nothing is bound.
                if (l_text_liste == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_while2 = 0;
            }
            v_while2 = 0;

            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {
                v_while1 = 0;
            }
            else
            {
                v_while1 = 1;
            }

            while (v_while1 == 1)
            {
                this.p_fb_datenbank.p_csv_import.p_liste_eingelesene_zeilen = null;
                // The import object keeps the lines and builds the table from them; it receives
                // this form as well.
                this.p_fb_datenbank.p_csv_import.p_liste_eingelesene_zeilen = l_text_liste;

                v_dt = null;
                v_dt = this.p_fb_datenbank.p_csv_import.p_f_tabelle_aus_string_liste_erstellen(this);

                v_var = v_var + 1;

                if (v_dt == null)
                {
                    ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                }

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Swapping the binding source's data updates the bound grid.
                this.p_binding_source.DataSource = v_dt;

                v_anz_spalten = 0;
                v_anz_spalten = this.dgv_daten.Columns.Count;

                // Each grid column whose name exists in the table takes the table column's ordinal
                // as its display position, so the preview shows columns in table order. Columns
                // the table lacks keep their position.
                for (v_loop_cnt1 = 0; v_loop_cnt1 < v_anz_spalten; v_loop_cnt1 = v_loop_cnt1 + 1)
                {
                    v_dc1 = null;
                    v_dc1 = this.dgv_daten.Columns[v_loop_cnt1];

                    if (v_dt.Columns.Contains(v_dc1.Name) == false)
                    {
                        continue;
                    }

                    v_dc1.DisplayIndex = v_dt.Columns[v_dc1.Name].Ordinal;
                }
                v_loop_cnt1 = 0;

                if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Shows the highlighted column-width button when the table is too wide.
                if (this.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich)
                {
                    this.p_v_btn_spaltenbreite_optimieren_anzeigen();
                }

                if (this.dgv_daten != null)
                {
                    v_anz_spalten = 0;
                    v_anz_spalten = this.dgv_daten.Columns.Count;

                    for (v_loop_cnt1 = 0; v_loop_cnt1 < v_anz_spalten; v_loop_cnt1 = v_loop_cnt1 + 1)
                    {
                        v_dc2 = null;
                        v_dc2 = this.dgv_daten.Columns[v_loop_cnt1];

                        v_spalten_name = string.Empty;
                        v_spalten_name = v_dc2.Name;

                        v_anz_reservierte = 0;
                        v_anz_reservierte = ns_gartaria.cls_statics.p_eigenschaften.p_liste_reservierte_woerter.Count;

                        // Case-sensitive exact comparison with every reserved word. A match warns
                        // once for that column and stops comparing it, so three reserved column
                        // names give three warnings.
                        for (v_loop_cnt2 = 0; v_loop_cnt2 < v_anz_reservierte; v_loop_cnt2 = v_loop_cnt2 + 1)
                        {
                            v_reserviertes_wort = null;
                            v_reserviertes_wort = ns_gartaria.cls_statics.p_eigenschaften.p_liste_reservierte_woerter[v_loop_cnt2];

                            if (v_reserviertes_wort == v_spalten_name)
                            {
                                v_txt = string.Empty;
                                v_txt += "Dieser Name ist ein reserviertes Firebird Wort.";
                                v_txt += System.Environment.NewLine + "Der Spaltenname kann direkt in der Textliste geändert werden:";
                                v_txt += System.Environment.NewLine + v_spalten_name;

                                cls_msgbox.p_f_frm_msgbox_warnung_ok(v_txt, true, null);

                                break;
                            }
                        }
                        v_loop_cnt2 = 0;

                        if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    v_loop_cnt1 = 0;

                    if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                v_while1 = 0;
            }
            v_while1 = 0;

            /// am ende aller Verarbeitung

            v_dt = cls_dispose.p_f_dispose_cls_datatable(v_dt);
            v_dt = null;
        }

        /// <summary>
        /// Makes the column-width button visible and orange to draw attention to the width problem.
        /// </summary>
        internal void p_v_btn_spaltenbreite_optimieren_anzeigen()
        {
            cls_startwerte.p_v_default();

            this.btn_spaltenbreite_optimieren.Visible = true;
            this.btn_spaltenbreite_optimieren.BackColor = Color.Orange;
        }

        /// <summary>
        /// Hides the button and resets its colour; called before each read or refresh.
        /// </summary>
        internal void p_v_btn_spaltenbreite_optimieren_verbergen()
        {
            cls_startwerte.p_v_default();

            this.btn_spaltenbreite_optimieren.Visible = false;
            this.btn_spaltenbreite_optimieren.BackColor = DefaultBackColor;
        }

        /// <summary>
        /// Final step after an import: sets the close button caption and the OK state and returns
        /// true. Because v_abbruch is set to true at the start of the pass, OK ends disabled and
        /// the caption reads Beenden. It returns false only when p_abbruch is false and p_stop is
        /// already set, which ends the pass before these changes.
        /// </summary>
        internal Boolean p_f_nach_dem_import()
        {
            cls_startwerte.p_v_default();

            Boolean v_erg = false;

            Boolean v_abbruch = false;

            Int32 v_var = 0;

            byte v_while1 = 0;

            v_erg = false;

            v_while1 = 1;

            while (v_while1 == 1)
            {
                v_abbruch = true;

                if ((cls_statics.p_eigenschaften.p_abbruch == false))
                {
                    if ((v_abbruch == false))
                    {
                        this.btn_ok.Enabled = true;
                    }

                    v_var = v_var + 1;

                    if ((v_abbruch == false))
                    {
                        ns_gartaria.cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Concat(this, " - ", v_var));
                    }

                    if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else
                {
                    if ((v_abbruch == false))
                    {
                        this.btn_ok.Enabled = true;
                    }

                    if ((v_abbruch == false))
                    {
                        break;
                    }
                }

                this.btn_beenden.Text = "Beenden";

                if (v_abbruch == false)
                {
                    this.btn_ok.Enabled = true;
                }

                if (v_abbruch)
                {
                    this.btn_ok.Enabled = false;
                }

                v_erg = true;

                v_while1 = 0;
            }

            return v_erg;
        }
    }
}
