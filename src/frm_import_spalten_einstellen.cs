/*
 * Lists, for a CSV import, one grid row per column to be created, showing its index, name, size
 * and type, and shows the sum of all sizes. A caller constructs the form, calls p_f_initialisieren
 * with the import to take its database, and then shows the form. Load builds the grid columns and
 * calls p_v_dgv_aktualisieren, which reads the column list from that database's CSV import, totals
 * the sizes and starts size optimisation when the import object says the total requires it.
 * Clicking a row's button opens a column editor on the live column object plus a copy of it. The
 * form adds itself to a global window list and to the database's window list, and leaves both
 * while closing.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
namespace ns_gartaria
{
    internal class frm_import_spalten_einstellen : Form
    {
        internal frm_import_spalten_einstellen()
        {
            // Every method in this class starts with this call.
            cls_startwerte.p_v_default();

            DoubleBuffered = true;

            InitializeComponent();

            // Paired with the removal in pr_v_frm_schliessen_aktionen, which runs on FormClosing,
            // so the form stays in the global list only while it is open.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            Load += pr_v_frm_load;
            Shown += pr_v_frm_shown;
            FormClosing += pr_v_frm_closing;
            FormClosed += pr_v_frm_closed;

            btn_beenden.Click += pr_v_btn_beenden_click;
            btn_uebernehmen.Click += pr_v_btn_uebernehmen_click;

            dgv_spalten.CellClick += pr_v_dgv_spalten_cell_click;

            // Cancel is the default result, so closing through the title bar reports Cancel; only
            // the Übernehmen button sets OK.
            DialogResult = DialogResult.Cancel;

            Icon = Properties.Resources.fBb_06_256x256_ico;
        }

        //Variablenstart

        //Globale Variablen
        internal string p_frm_titel { get; set; } = null;

        /// <summary>
        /// Set by p_f_initialisieren and read by Load and p_v_dgv_aktualisieren, so initialisation
        /// must happen before the form is shown or the grid stays empty and an error is raised.
        /// </summary>
        cls_fb_datenbank pr_fb_datenbank { get; set; } = null;

        /// <summary>
        /// Scroll position saved when an editor is opened and restored after each grid rebuild;
        /// before any click it is cell 0,0.
        /// </summary>
        int pr_dgv_erste_zelle_spalte { get; set; } = 0;
        int pr_dgv_erste_zelle_zeile { get; set; } = 0;

        //Variablenende

        internal bool p_f_initialisieren(cls_csv_import l_csv_import)
        {
            cls_startwerte.p_v_default();

            Type otype = null;
            PropertyInfo oproperty = null;
            object ovalue = null;

            bool f_return = false;

            int i_err = 0;

            //Übergabewerte prüfen
            for (byte b1 = 1; b1 == 1; b1++)
            {
                i_err++;
                if (l_csv_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                i_err++;
                if (l_csv_import.p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;
            }

            //DataGridViews doppelt gepuffert.
            for (byte b1 = 1; b1 == 1 && cls_statics.p_eigenschaften.p_stop == false; b1++)
            {
                pr_fb_datenbank = null;
                pr_fb_datenbank = l_csv_import.p_fb_datenbank;

                otype = null;
                otype = dgv_spalten.GetType();

                oproperty = null;
                // DoubleBuffered is protected on DataGridView, so it can only be switched on
                // through reflection with NonPublic and Instance flags.
                oproperty = otype.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);

                ovalue = null;
                ovalue = oproperty.GetValue(dgv_spalten);
                oproperty.SetValue(dgv_spalten, true, null);

                ovalue = null;
                ovalue = oproperty.GetValue(dgv_spalten);

                tb_meldung.ForeColor = cls_statics.p_text_farbe_blau;
                tb_meldung.Font = cls_statics.p_font_ms_sans_serif_9;

                f_return = true;
            }

            return f_return;
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            DataGridViewTextBoxColumn odgvtxtspalte = null;
            DataGridViewButtonColumn odgvschalter = null;

            for (byte b1 = 1; b1 == 1; b1++)
            {
                /* Setzt den Titel */
                if (string.IsNullOrEmpty(p_frm_titel) == false)
                {
                    this.Text = p_frm_titel;
                }
                else
                {
                    if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel) == false) this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }

                // Rows mirror the import's column list and are rebuilt from it, so users may not
                // add or delete them here.
                dgv_spalten.RowHeadersVisible = false;
                dgv_spalten.AllowUserToAddRows = false;
                dgv_spalten.AllowUserToDeleteRows = false;

                //Spalte einrichten

                //ID-Spalte einfügen.
                odgvtxtspalte = null;
                odgvtxtspalte = new DataGridViewTextBoxColumn();
                odgvtxtspalte.HeaderText = "ID";
                // The column name is derived from the header text, so each header must map to a
                // distinct name.
                odgvtxtspalte.Name = cls_texte.p_f_text_to_name(odgvtxtspalte.HeaderText);
                odgvtxtspalte.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv_spalten.Columns.Add(odgvtxtspalte);

                //Name-Spalte einfügen.
                odgvtxtspalte = null;
                odgvtxtspalte = new DataGridViewTextBoxColumn();
                odgvtxtspalte.HeaderText = "Name";
                odgvtxtspalte.Name = cls_texte.p_f_text_to_name(odgvtxtspalte.HeaderText);
                odgvtxtspalte.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv_spalten.Columns.Add(odgvtxtspalte);

                //Size-Spalte einfügen.
                odgvtxtspalte = null;
                odgvtxtspalte = new DataGridViewTextBoxColumn();
                odgvtxtspalte.HeaderText = "Size";
                odgvtxtspalte.Name = cls_texte.p_f_text_to_name(odgvtxtspalte.HeaderText);
                odgvtxtspalte.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv_spalten.Columns.Add(odgvtxtspalte);

                //Schalter
                odgvschalter = null;
                odgvschalter = new DataGridViewButtonColumn();
                odgvschalter.HeaderText = "Bearbeiten";
                odgvschalter.Name = cls_texte.p_f_text_to_name(odgvschalter.HeaderText);
                // The button column takes whatever width the three auto-sized text columns leave.
                odgvschalter.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgv_spalten.Columns.Add(odgvschalter);

                p_v_dgv_aktualisieren();
            }

            // Registered only after the grid is built; removed again in
            // pr_v_frm_schliessen_aktionen.
            if (pr_fb_datenbank != null) pr_fb_datenbank.p_liste_fenster.Add(this);

            odgvtxtspalte = null;
            odgvschalter = null;
        }

        private void pr_v_frm_shown(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            Activate();
            Focus();
        }

        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            pr_v_frm_schliessen_aktionen();
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {

        }

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int i_fehler_pos = 0;

            DialogResult = DialogResult.Cancel;

            try
            {
                //Punkt FB_01
                i_fehler_pos++;
                // Close raises FormClosing, which removes the form from both window lists;
                // DialogResult is already Cancel.
                this.Close();
            }
            catch (Exception f_ex)
            {
                cls_try.p_f_err(f_ex, true, true, false, string.Format("{0}", i_fehler_pos));
            }
        }

        private void pr_v_btn_uebernehmen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int i_fehler_pos = 0;

            DialogResult = DialogResult.OK;

            try
            {
                //Punkt FB_01
                i_fehler_pos++;
                // DialogResult is set to OK before Close, so the caller sees OK once the form has
                // closed.
                this.Close();
            }
            catch (Exception f_ex)
            {
                cls_try.p_f_err(f_ex, true, true, false, string.Format("{0}", i_fehler_pos));
            }
        }

        private void pr_v_dgv_spalten_cell_click(object sender, DataGridViewCellEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_spalte ofrm_spalte = null;
            cls_fb_spalte ocls_fb_spalte = null;
            DataGridViewColumn ocolumn = null;

            bool f_status = false;

            int i_err = 0;
            int i_fehler_pos = 0;

            //Prüft die Übergabewerte.
            for (byte b1 = 1; b1 == 1; b1++)
            {
                // Break here is a silent exit, with no error raised.
                if ((sender is DataGridView) == false) break;

                try
                {
                    i_fehler_pos++;
                    ocolumn = null;
                    // An index outside the column collection throws; the exception is logged and
                    // the null check below then stops the handler.
                    ocolumn = dgv_spalten.Columns[e.ColumnIndex];
                }
                catch (Exception f_ex)
                {
                    cls_try.p_f_err(f_ex, true, true, false, this + " - " + i_fehler_pos);
                }

                i_err++;
                if (ocolumn == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                //Nur reagieren wenn es ein DataGridViewButtonColumn schalter ist.
                if ((ocolumn is DataGridViewButtonColumn) == false) break;

                // A header click has RowIndex -1 and is ignored.
                if (e.RowIndex < 0) break;

                ocls_fb_spalte = null;
                // The row's Tag holds the column object placed there by p_v_dgv_aktualisieren.
                ocls_fb_spalte = cls_konvertierung.p_f_object_als_fb_spalte(dgv_spalten.Rows[e.RowIndex].Tag);

                i_err++;
                if (ocls_fb_spalte == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                //Prüft die aktuelle Funktion prüfen
                try
                {
                    i_fehler_pos++;

                    f_status = false;
                    // The function is set against the column's own table database when it has a
                    // table, else against this form's database; if neither exists no call is made
                    // but f_status still becomes true.
                    if (ocls_fb_spalte.p_fb_tabelle_basis != null)
                    {
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_aendern, pc_enum.sub_funktion.none, ocls_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);
                    }
                    else if (pr_fb_datenbank != null)
                    {
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_aendern, pc_enum.sub_funktion.none, pr_fb_datenbank);
                    }

                    f_status = true;
                }
                catch (Exception f_ex)
                {
                    cls_try.p_f_err(f_ex, true, true, false, this + " - " + i_fehler_pos);
                }

                i_err++;
                if (f_status == false) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                pr_dgv_erste_zelle_spalte = 0;
                // Stored so that p_v_dgv_aktualisieren can scroll back to the same place after it
                // clears and refills the rows.
                pr_dgv_erste_zelle_spalte = dgv_spalten.FirstDisplayedCell.ColumnIndex;

                pr_dgv_erste_zelle_zeile = 0;
                pr_dgv_erste_zelle_zeile = dgv_spalten.FirstDisplayedCell.RowIndex;

                ofrm_spalte = null;
                ofrm_spalte = new frm_spalte();

                f_status = false;
                f_status = ofrm_spalte.p_f_initialisieren(ocls_fb_spalte.p_fb_tabelle_basis, pc_enum.programm_funktion.spalte_aendern);

                i_err++;
                if (f_status == false) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                ofrm_spalte.p_frm_titel = "GartaRia - Spalte";
                ofrm_spalte.p_csv_import_spalten_einstellen_aktiv = true;

                /* Kopiert die Feldestruktur, */
                ofrm_spalte.p_fb_spalte_bck = cls_fb_spalte_kopieren.p_f_fb_spalte_kopieren(ocls_fb_spalte);

                i_err++;
                // If the copy fails, a warning box follows and the editor is never shown.
                if (ofrm_spalte.p_fb_spalte_bck == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Beim Kopieren der Spalte ist ein Fehler aufgetreten.", true, null);
                }

                if (cls_statics.p_eigenschaften.p_stop == true) break;

                /* und gibt diese mit dem Formular zurück. */
                ofrm_spalte.p_fb_spalte = ocls_fb_spalte;

                // Shown modelessly, so this handler returns at once and the editor works on
                // ocls_fb_spalte itself, the object held in the import's list.
                ofrm_spalte.Show();
            }

            ofrm_spalte = null;
            ocls_fb_spalte = null;
            ocolumn = null;
        }

        private void pr_v_frm_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();

            // Undoes the registration made in Load, then the one from the constructor.
            if (pr_fb_datenbank != null) pr_fb_datenbank.p_liste_fenster.Remove(this);

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        /// <summary>
        /// Rebuilds all rows from the import's column list each time it is called, so earlier rows
        /// and their Tags are dropped first.
        /// </summary>
        internal void p_v_dgv_aktualisieren()
        {
            cls_startwerte.p_v_default();

            DataGridViewRow my_dgv_row = null;

            cls_fb_spalte ocls_fb_spalte = null;

            int i_zeil_index = 0;
            int i_spalte_count = 0;

            int i_err = 0;

            int i_size_summe = 0;

            bool f_return = false;

            //Prüft die Übergabewerte.
            for (byte b1 = 1; b1 == 1; b1++)
            {
                //Punkt FSD_01
                i_err++;
                if (pr_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                i_err++;
                if (pr_fb_datenbank.p_csv_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                if (cls_statics.p_eigenschaften.p_stop == true) break;
            }

            for (byte b1 = 1; b1 == 1 && cls_statics.p_eigenschaften.p_stop == false; b1++)
            {
                //DataGridview leeren:
                dgv_spalten.Rows.Clear();

                //Zähler Startwerte:
                i_zeil_index = 0;
                i_spalte_count = 0;
                i_spalte_count = pr_fb_datenbank.p_csv_import.p_fb_spalten.Count;

                for (int i2 = 0; i2 < i_spalte_count; i2++)
                {
                    ocls_fb_spalte = null;
                    ocls_fb_spalte = pr_fb_datenbank.p_csv_import.p_fb_spalten[i2];

                    //Zeile der 'DataGridViewCre' hinzufügen
                    i_zeil_index = 0;
                    // Rows.Add returns the new zero-based index, which becomes the ID shown. For
                    // three columns of sizes 10, 20 and 30 the IDs are 0, 1 and 2 and the sum is
                    // 60.
                    i_zeil_index = dgv_spalten.Rows.Add();

                    my_dgv_row = null;
                    my_dgv_row = new DataGridViewRow();

                    my_dgv_row = dgv_spalten.Rows[i_zeil_index];

                    //Daten in die Zeilen eintragen:
                    my_dgv_row.Cells[0].Value = i_zeil_index;
                    my_dgv_row.Cells[1].Value = ocls_fb_spalte.p_ColumnName;
                    my_dgv_row.Cells[2].Value = ocls_fb_spalte.p_ColumnSize;
                    // The type is written into the button column, so it appears as the button's
                    // text.
                    my_dgv_row.Cells[3].Value = ocls_fb_spalte.p_FbDbType;

                    //Um die Size_summe zu ermitteln
                    i_size_summe += ocls_fb_spalte.p_ColumnSize;

                    //Die eigentliche Spalte wird im Tag hinterlegt
                    my_dgv_row.Tag = ocls_fb_spalte;
                }

                if (cls_statics.p_eigenschaften.p_stop == true) break;

                // The format groups thousands with the current culture's separator, for example
                // 12345 as 12.345 under a German culture; a sum of 0 shows no digits.
                tb_meldung.Text = string.Format(" 'Size' Summe: {0:#,###}", i_size_summe);

                //Jetzt prüfen ob eine Optimierung der Spalte notwendig ist.
                pr_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich = false;
                // Whether the total is too large is decided by the import object from the sum, and
                // the flag is stored on the import.
                pr_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich =
                    pr_fb_datenbank.p_csv_import.p_f_csv_import_pruefung_summe_column_size(i_size_summe);

                if (pr_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich == true)
                {
                    f_return = false;
                    // Optimisation runs on the import's main form, and a false result raises an
                    // error and skips the scroll restore below.
                    f_return = cls_code_import.p_f_csv_import_feldgroessen_optimieren(pr_fb_datenbank.p_csv_import.p_frm_import);

                    i_err++;
                    if (f_return == false) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", this + " - " + i_err));
                    if (cls_statics.p_eigenschaften.p_stop == true) break;
                }

                // Restores the first visible cell to the position saved by the last editor click,
                // or to cell 0,0 before any click; an empty grid has no cell to restore.
                if (dgv_spalten.Rows.Count > 0) dgv_spalten.FirstDisplayedCell = dgv_spalten[pr_dgv_erste_zelle_spalte, pr_dgv_erste_zelle_zeile];
            }

            my_dgv_row = null;
            ocls_fb_spalte = null;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing is true, then lets the
            // base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form-Designer generierter Code

        private TableLayoutPanel tlp_main;
        private TableLayoutPanel tlp_buttons;
        private Button btn_beenden;
        private Button btn_uebernehmen;
        private System.Windows.Forms.DataGridView dgv_spalten;
        private TextBox tb_meldung;

        /// <summary>
        /// Lays out a main table with fixed 10 pixel margins around the grid, which takes the
        /// stretching row. Below it is a button row in which the message box fills the left and the
        /// two buttons sit on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_main = new TableLayoutPanel();
            this.tlp_buttons = new TableLayoutPanel();
            this.btn_beenden = new Button();
            this.btn_uebernehmen = new Button();
            this.dgv_spalten = new DataGridView();
            this.tb_meldung = new TextBox();
            this.tlp_main.SuspendLayout();
            this.tlp_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_spalten)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.AutoSize = true;
            this.tlp_main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp_main.BackColor = Color.Transparent;
            this.tlp_main.ColumnCount = 3;
            this.tlp_main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlp_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_main.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlp_main.Controls.Add(this.tlp_buttons, 1, 2);
            this.tlp_main.Controls.Add(this.dgv_spalten, 1, 1);
            this.tlp_main.Dock = DockStyle.Fill;
            this.tlp_main.Location = new Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.RowCount = 4;
            this.tlp_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlp_main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_main.RowStyles.Add(new RowStyle());
            this.tlp_main.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlp_main.Size = new Size(364, 262);
            this.tlp_main.TabIndex = 1;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 3;
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_beenden, 2, 0);
            this.tlp_buttons.Controls.Add(this.btn_uebernehmen, 1, 0);
            this.tlp_buttons.Controls.Add(this.tb_meldung, 0, 0);
            this.tlp_buttons.Dock = DockStyle.Fill;
            this.tlp_buttons.Location = new Point(13, 220);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new RowStyle());
            this.tlp_buttons.Size = new Size(338, 29);
            this.tlp_buttons.TabIndex = 0;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = DockStyle.Fill;
            this.btn_beenden.Location = new Point(255, 3);
            this.btn_beenden.MinimumSize = new Size(80, 23);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new Size(80, 23);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // btn_uebernehmen
            // 
            this.btn_uebernehmen.AutoSize = true;
            this.btn_uebernehmen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_uebernehmen.Dock = DockStyle.Fill;
            this.btn_uebernehmen.Location = new Point(169, 3);
            this.btn_uebernehmen.MinimumSize = new Size(80, 23);
            this.btn_uebernehmen.Name = "btn_uebernehmen";
            this.btn_uebernehmen.Size = new Size(80, 23);
            this.btn_uebernehmen.TabIndex = 1;
            this.btn_uebernehmen.Text = "Übernehmen";
            this.btn_uebernehmen.UseVisualStyleBackColor = true;
            // 
            // dgv_spalten
            // 
            this.dgv_spalten.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_spalten.Dock = DockStyle.Fill;
            this.dgv_spalten.Location = new Point(13, 13);
            this.dgv_spalten.Name = "dgv_spalten";
            this.dgv_spalten.Size = new Size(338, 201);
            this.dgv_spalten.TabIndex = 1;
            // 
            // tb_meldung
            // 
            this.tb_meldung.BorderStyle = BorderStyle.None;
            this.tb_meldung.Dock = DockStyle.Fill;
            this.tb_meldung.Location = new Point(3, 3);
            this.tb_meldung.Multiline = true;
            this.tb_meldung.Name = "tb_meldung";
            this.tb_meldung.Size = new Size(160, 23);
            this.tb_meldung.TabIndex = 2;
            this.tb_meldung.WordWrap = false;
            // 
            // frm_import_spalten_einstellen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 262);
            this.Controls.Add(this.tlp_main);
            this.MinimumSize = new Size(380, 300);
            this.Name = "frm_import_spalten_einstellen";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "frm_import_spalten_einstellen";
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_spalten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
