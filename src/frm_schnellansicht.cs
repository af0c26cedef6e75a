/*
 * Shows a table's column list and its data in two bound grids inside a splitter, and keeps the
 * window's placement per database. The constructor registers the form in the global window list.
 * p_f_initialisieren must run before the form loads, because Load reads the database object it
 * stores to restore position, size and splitter, and then adds the form to that database's window
 * list. Load also creates the two binding sources, so callers fill the grids by assigning a
 * DataSource to them after loading, which rebinds and sizes the matching grid. Closing saves the
 * window values and removes the form from both lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Windows;
using System.Reflection;

namespace ns_gartaria
{    
    public partial class frm_schnellansicht : Form
    {
        /// <summary>
        /// Give internal access to the two grids and the splitter, typed as their base classes.
        /// </summary>
        internal DataGridView p_dgv_spalten { get { return dgv_spalten; } }
        internal DataGridView p_dgv_daten { get { return dgv_daten; } }
        /// <summary>
        /// The constructor sets both modes to None. With None, the data-source handlers use
        /// pr_v_spaltenbreite_einstellen for columns and leave row heights alone; any other value
        /// is applied through cls_menue_code.
        /// </summary>
        internal System.Windows.Forms.DataGridViewAutoSizeColumnMode p_dgv_auto_size_column_mode;
        internal System.Windows.Forms.DataGridViewAutoSizeRowsMode p_dgv_auto_size_rows_mode;
        internal SplitContainer p_spc_dgv { get { return spc_dgv; } }

        private string pr_frm_titel = null;
        /// <summary>
        /// Setting it changes the caption at once, and Load prefers it over the program title when
        /// it is non-empty.
        /// </summary>
        internal string p_frm_titel
        {
            get { return pr_frm_titel; }
            set
            {
                pr_frm_titel = value;

                // Title
                this.Text = value;

            } // set
        } // p_frm_titel

        /// <summary>
        /// Starts as null, so the string.Empty that Load assigns counts as a change and clears the
        /// designer text "Meldung" from the label.
        /// </summary>
        private string pr_meldung = null;
        internal string p_meldung
        {
            get { return pr_meldung; }
            set
            {
                // Before InitializeComponent has created the label, the value is dropped and not
                // even stored.
                if (lbl_meldung == null)
                {
                    // do nothing
                }
                else
                {
                    // Leaves the label alone when the text is unchanged.
                    if (pr_meldung == value) { return; }

                    pr_meldung = value;

                    // Label Meldung setzen
                    lbl_meldung.Text = value;
                }
            } // set
        } // p_meldung

        /// <summary>
        /// Both stay null until Load creates them, so data can only be assigned to them after the
        /// form has loaded.
        /// </summary>
        internal BindingSource p_binding_source_spalten { get; set; } = null;
        internal BindingSource p_binding_source_daten { get; set; } = null;

        /// <summary>
        /// Each flag is true only between the matching suspend and resume calls further down.
        /// </summary>
        internal bool p_dgv_spalten_einfrieren { get; set; } = false;
        internal bool p_dgv_daten_einfrieren { get; set; } = false;

        /// <summary>
        /// Set by p_f_initialisieren. Load reads its saved placement, and closing passes it to the
        /// value saving; it stays null if initialisation did not run or stopped early.
        /// </summary>
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;

        /// <summary>
        /// Scratch state of the last mouse-up on either grid, cleared at the start of every
        /// mouse-up.
        /// </summary>
        private MouseButtons pr_dgv_daten_mode_mouse_buttons { get; set; } = MouseButtons.None;
        private string pr_text { get; set; } = null;
        private int pr_dgv_daten_mode_anz_clicks { get; set; } = 0;
        private int pr_dgv_daten_mode_col_index { get; set; } = 0;
        private int pr_dgv_daten_mode_row_index { get; set; } = 0;

        public frm_schnellansicht()
        {
            cls_startwerte.p_v_default();

            // Double Buffering gegen Flackern
            this.DoubleBuffered = true;

            // Init
            InitializeComponent();

            // Aktuelles Fenster zur Liste der aktiven Fenster hinzufügen
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            // Events
            this.Load += pr_v_frm_load;
            this.Shown += pr_v_frm_shown;
            // Saving and unregistering happen in Closing rather than Closed, so they run while the
            // form and its controls still exist.
            this.FormClosing += pr_v_frm_closing;
            this.FormClosed += pr_v_frm_closed;

            // Control Events
            this.btn_beenden.Click += pr_v_btn_beenden_click;
            // One handler suppresses cell data errors for both grids.
            dgv_spalten.DataError += new DataGridViewDataErrorEventHandler(pr_v_dgv_data_error);
            dgv_daten.DataError += new DataGridViewDataErrorEventHandler(pr_v_dgv_data_error);

            dgv_daten.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(pr_v_cls_dgv_daten_cell_formatting);

            // Spaltenbreite und Zeilenhöhenbreite
            p_dgv_auto_size_column_mode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            p_dgv_auto_size_rows_mode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;

            // Darstellung DataGridVies
            dgv_daten.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_up);
            // The data grid's mouse-up handler also serves the column grid; it tells the two grids
            // apart by sender.
            dgv_spalten.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_up);

            // Icon, DialogkResult setzen
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Icon = Properties.Resources.fBb_06_256x256_ico;

        } // frm_schnellansicht

        /// <summary>
        /// Stores the database object and turns on double buffering for both grids. Returns true
        /// only if the global stop flag is clear after the null check.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            Type l_dgv_type = null;

            System.Reflection.PropertyInfo l_dgv_pi = null;
            object l_dgv_prop = null;

            bool l_ret = false;
            
            int l_errnr = 0;

            byte l_f_0 = 0;
            byte l_f_1 = 1;

            l_ret = false;
            l_f_0 = 1;
            // Each for loop below runs its body at most once. The counter starts at l_f_1 (1) and
            // continues only while it equals l_f_0, so break leaves the block early and l_f_0 = 0
            // skips it entirely.
            for (byte l_f_lauf = l_f_1; l_f_lauf == l_f_0; l_f_lauf = checked((byte)(l_f_lauf + 1)))
            {
                l_errnr = checked(l_errnr + 1);

                if (l_fb_datenbank == null)
                {
                    // A missing database reports error 1 through cls_stop, and the result becomes
                    // the global stop flag tested next.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_errnr);
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            } // for

            // The global flag is tested, not a local result, so a stop already set elsewhere also
            // skips the setup and leaves l_ret false.
            if (cls_statics.p_eigenschaften.p_stop == true) { l_f_0 = 0; }
            for (byte l_f_lauf = l_f_1; l_f_lauf == l_f_0; l_f_lauf = checked((byte)(l_f_lauf + 1)))
            {
                this.pr_fb_datenbank = null;
                this.pr_fb_datenbank = l_fb_datenbank;

                l_dgv_type = null;
                l_dgv_type = dgv_daten.GetType();

                l_dgv_pi = null;
                // DoubleBuffered is a protected property of Control, so it is reached through
                // reflection on the grid's runtime type. This matches the form's own double
                // buffering set in the constructor.
                l_dgv_pi = l_dgv_type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                l_dgv_prop = null;
                l_dgv_prop = l_dgv_pi.GetValue(dgv_daten);

                l_dgv_pi.SetValue(dgv_daten, true, null);

                l_dgv_prop = null;
                l_dgv_prop = l_dgv_pi.GetValue(dgv_daten);

                // auch die erste Datagridview
                l_dgv_type = null;
                // The column grid gets the same treatment.
                l_dgv_type = dgv_spalten.GetType();

                l_dgv_pi = null;
                l_dgv_pi = l_dgv_type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                l_dgv_prop = null;
                l_dgv_prop = l_dgv_pi.GetValue(dgv_spalten);

                l_dgv_pi.SetValue(dgv_spalten, true, null);

                l_dgv_prop = null;
                l_dgv_prop = l_dgv_pi.GetValue(dgv_spalten);

                l_ret = true;
            } // for

            return l_ret;
        } // p_f_initialisieren

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Title
            if (!String.IsNullOrEmpty(this.p_frm_titel))
            {
                this.Text = this.p_frm_titel;
            }
            else
            {
                // Without a title of its own the form uses the program title; if both are empty,
                // the designer caption stays.
                if (!String.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }
            }


            lbl_meldung.ForeColor = cls_statics.p_color_blau;
            this.p_meldung = string.Empty;

            this.dgv_spalten.AllowUserToAddRows = false;
            this.dgv_spalten.AllowUserToDeleteRows = false;
            this.dgv_spalten.AllowUserToResizeColumns = true;
            this.dgv_spalten.AllowUserToResizeRows = true;
            this.dgv_spalten.RowHeadersWidth = 20;
            // This width fit uses displayed cells only and ignores the header text.
            this.dgv_spalten.AutoResizeColumns(System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);

            this.dgv_daten.AllowUserToAddRows = false;
            this.dgv_daten.AllowUserToDeleteRows = false;
            this.dgv_daten.AllowUserToResizeColumns = true;
            this.dgv_daten.AllowUserToResizeRows = true;
            this.dgv_daten.RowHeadersWidth = 20;
            this.dgv_daten.AutoResizeColumns(System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);

            p_binding_source_spalten = null;
            // New binding sources are made on every Load, and the grids are bound to them while
            // they are still empty.
            p_binding_source_spalten = new BindingSource();
            
            p_binding_source_daten = null;
            p_binding_source_daten = new BindingSource();
            
            // Binding/Übergabe
            this.dgv_spalten.DataSource = this.p_binding_source_spalten;
            this.dgv_daten.DataSource = this.p_binding_source_daten;

            // From here on, each DataSource assigned to these binding sources rebinds and resizes
            // the matching grid.
            this.p_binding_source_spalten.DataSourceChanged += new System.EventHandler(pr_v_dgv_spalten_data_source_changed);
            this.p_binding_source_daten.DataSourceChanged += new System.EventHandler(pr_v_dgv_daten_data_source_changed);

            // Fenster-Position und -Größe setzen
            if (this.pr_fb_datenbank != null)
            {
                if (this.pr_fb_datenbank.p_frm_schnellansicht_position != null)
                {
                    // Index 0 is the left edge and index 1 the top edge. Both are read, so arrays
                    // with fewer than two entries are ignored.
                    if (this.pr_fb_datenbank.p_frm_schnellansicht_position.Length > 1)
                    {
                        this.Left = this.pr_fb_datenbank.p_frm_schnellansicht_position[0];
                        this.Top = this.pr_fb_datenbank.p_frm_schnellansicht_position[1];
                    } // if
                } // if

                if (this.pr_fb_datenbank.p_frm_schnellansicht_groesse != null)
                {
                    // Mind the order: index 0 is the height and index 1 the width, so {600, 800}
                    // gives a form 800 wide and 600 high. Values below the designer minimum of 300
                    // are raised to it.
                    if (this.pr_fb_datenbank.p_frm_schnellansicht_groesse.Length > 1)
                    {
                        this.Height = this.pr_fb_datenbank.p_frm_schnellansicht_groesse[0];
                        this.Width = this.pr_fb_datenbank.p_frm_schnellansicht_groesse[1];
                    } // if
                } // if

                // A saved splitter distance of 0, or one equal to Panel1MinSize, is skipped, and
                // the designer distance of 132 stays.
                if ((this.pr_fb_datenbank.p_frm_schnellansicht_schieber_pos[0] != 0) && (this.pr_fb_datenbank.p_frm_schnellansicht_schieber_pos[0] != this.spc_dgv.Panel1MinSize))
                {
                    this.spc_dgv.SplitterDistance = this.pr_fb_datenbank.p_frm_schnellansicht_schieber_pos[0];
                } // if

                // Registers the form with its database; pr_v_frm_schliessen_aktionen removes it
                // again.
                this.pr_fb_datenbank.p_liste_fenster.Add(this);

            } // if


        } // pr_v_frm_load

        private void pr_v_frm_shown(object sender, EventArgs e)
        {
        } // pr_v_frm_shown

        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            // Fenster-Position, -Größe, Zustand speichern
            pr_v_frm_schliessen_aktionen();

        } // pr_v_frm_closing

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
        } // pr_v_frm_closed

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int l_fehlernr = 0;

            l_fehlernr = 0;
            // Cancel is set again right before closing, so DialogResult reads Cancel afterwards.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            try
            {
                l_fehlernr = checked(l_fehlernr + 1);
                this.Close();
            }
            catch (Exception ex)
            {
                // Close raises the closing events synchronously, so exceptions from the saving
                // there are also reported here, with error number 1.
                cls_try.p_f_err(ex, true, true, false, l_fehlernr + "");
            } // try

        } // pr_v_btn_beenden_click

        private void pr_v_dgv_data_error(object sender, DataGridViewDataErrorEventArgs e)
        {
            cls_startwerte.p_v_default();

            // Marks the error as handled, so the grid neither rethrows the exception nor shows its
            // default error dialog.
            e.ThrowException = false;
        } // pr_v_dgv_data_error

        private void pr_v_dgv_spalten_data_source_changed(object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Fehler: datagridview displays the inner exception "DataGridViewComboBoxEditingControl must have a DataSource
            // to load items." when a new row is created

            // Zusatzeinstellung notwendig
            if (p_binding_source_spalten.DataSource == null)
            {
                // Clearing the binding source skips the rebind and resizing below.
                return;
            }

            // ResetBindings(true) signals a schema change. Rebinding the grid through null then
            // makes it rebuild its columns for the new data.
            p_binding_source_spalten.ResetBindings(true);

            this.dgv_spalten.DataSource = null;
            this.dgv_spalten.DataSource = p_binding_source_spalten;

            // DataGridView-Spaltenbreite einstellen
            if (this.p_dgv_auto_size_column_mode == System.Windows.Forms.DataGridViewAutoSizeColumnMode.None)
            {
                // Spaltenbreite einstellen
                pr_v_spaltenbreite_einstellen(this.dgv_spalten);
            }
            else
            {
                cls_menue_code.p_f_dgv_spaltenbreite(this.dgv_spalten, p_dgv_auto_size_column_mode);
            } // if

            // DataGridView-Zeilenbreite einstellen
            if (this.p_dgv_auto_size_rows_mode == System.Windows.Forms.DataGridViewAutoSizeRowsMode.None)
            {
                // does nothing
            }
            else
            {
                cls_menue_code.p_f_dgv_zeilenhoehe(this.dgv_spalten, p_dgv_auto_size_rows_mode);
            } // if

            // Unlike the data handler, this one ends by fitting the columns of both grids to their
            // displayed cells, on top of whatever widths were set above.
            this.dgv_daten.AutoResizeColumns(System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);
            this.dgv_spalten.AutoResizeColumns(System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);

        } // pr_v_dgv_spalten_data_source_changed

        private void pr_v_dgv_daten_data_source_changed(object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            // Fehler: datagridview displays the inner exception "DataGridViewComboBoxEditingControl must have a DataSource
            // to load items." when a new row is created

            // Zusatzeinstellung notwendig
            if (p_binding_source_daten.DataSource == null)
            {
                return;
            }

            // Same sequence as for the column grid, but without the final refit of both grids.
            p_binding_source_daten.ResetBindings(true);

            this.dgv_daten.DataSource = null;
            this.dgv_daten.DataSource = p_binding_source_daten;

            // DataGridView-Spaltenbreite einstellen
            if (this.p_dgv_auto_size_column_mode == System.Windows.Forms.DataGridViewAutoSizeColumnMode.None)
            {
                // Spaltenbreite einstellen
                pr_v_spaltenbreite_einstellen(this.dgv_daten);
            }
            else
            {
                cls_menue_code.p_f_dgv_spaltenbreite(this.dgv_daten, p_dgv_auto_size_column_mode);
            } // if

            // DataGridView-Zeilenbreite einstellen
            if (this.p_dgv_auto_size_rows_mode == System.Windows.Forms.DataGridViewAutoSizeRowsMode.None)
            {
                // does nothing
            }
            else
            {
                cls_menue_code.p_f_dgv_zeilenhoehe(this.dgv_daten, p_dgv_auto_size_rows_mode);
            } // if        

        } // pr_v_dgv_daten_data_source_changed

        private void pr_v_cls_dgv_daten_cell_formatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            cls_startwerte.p_v_default();

            Type l_type = null;

            l_type = null;
            // The decision is made per column type, so every cell of a binary column is drawn this
            // way, whatever its content.
            l_type = dgv_daten.Columns[e.ColumnIndex].ValueType;

            // Binary values are never rendered. The cell shows the transparent image; cells
            // holding data get a light green background, while DBNull cells keep the normal
            // colour.
            if (l_type == typeof(byte[]))
            {
                if (e.Value == DBNull.Value)
                {
                    e.Value = Properties.Resources.transparent;
                    // FormattingApplied tells the grid that the value needs no further formatting.
                    e.FormattingApplied = true;
                }
                else if (e.Value != DBNull.Value)
                {
                    e.Value = Properties.Resources.transparent;
                    e.CellStyle.BackColor = Color.LightGreen;
                    e.FormattingApplied = true;
                }
                else
                {
                    // Do nothing
                } // if
            }
        } // pr_v_cls_dgv_daten_cell_formatting


        private void pr_v_dgv_daten_cell_mouse_up(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;
            DataGridView l_dgv = null;

            int l_fehlernr = 0;

            // All scratch fields are cleared first, so after an early return they hold only the
            // values read so far.
            pr_dgv_daten_mode_mouse_buttons = MouseButtons.None;
            pr_dgv_daten_mode_anz_clicks = 0;
            pr_dgv_daten_mode_col_index = 0;
            pr_dgv_daten_mode_row_index = 0;
            pr_dgv_daten_mode_anz_clicks = e.Clicks;

            // A double click or more (e.Clicks above 1) ends here, so only a single click can open
            // a menu.
            if (pr_dgv_daten_mode_anz_clicks > 1) { return; }

            pr_dgv_daten_mode_mouse_buttons = e.Button;

            if (pr_dgv_daten_mode_mouse_buttons != MouseButtons.Right) { return; }

            l_dgv = null;
            // Because the handler serves both grids, the grid is taken from sender.
            l_dgv = cls_konvertierung.p_f_object_als_datagridview(sender);

            l_fehlernr = checked(l_fehlernr + 1);

            if (l_dgv == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
            }

            // Also returns when the global stop flag was already set elsewhere.
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            pr_dgv_daten_mode_col_index = e.ColumnIndex;
            pr_dgv_daten_mode_row_index = e.RowIndex;

            // Header cells carry index -1. When both are -1 it is the top-left corner, which shows
            // nothing; column -1 is a row header and row -1 a column header, so column 2, row -1
            // opens the column-header menu.
            if ((pr_dgv_daten_mode_col_index < 0) && (pr_dgv_daten_mode_row_index < 0)) { return; }

            if (pr_dgv_daten_mode_col_index < 0)
            {
                l_cms = null;
                l_cms = cls_menue_kontext.p_f_cms_generieren(sender, pc_enum.cms_typ.dgv_row_header); pr_v_cms_anzeigen(l_cms);
            }
            else if (pr_dgv_daten_mode_row_index < 0)
            {
                l_cms = null;
                l_cms = cls_menue_kontext.p_f_cms_generieren(sender, pc_enum.cms_typ.dgv_column_header); pr_v_cms_anzeigen(l_cms);
            }
            else
            {
                // Right clicks on data cells open no menu.
                l_cms = null;
                l_dgv = null;
            } // if

        } // pr_v_dgv_daten_cell_mouse_up

        private void pr_v_frm_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();

            // Saving runs before the unregistering below. pr_fb_datenbank is passed as it is, even
            // when it is null.
            cls_code.p_v_fenster_werte_speichern(this.pr_fb_datenbank, this);

            if (this.pr_fb_datenbank != null)
            {
                this.pr_fb_datenbank.p_liste_fenster.Remove(this);
            }

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);

        } // pr_v_frm_schliessen_aktionen


        /// <summary>
        /// Fixes each column at the width its header needs, with a 50-pixel minimum, and makes the
        /// last column fill the remaining width.
        /// </summary>
        private void pr_v_spaltenbreite_einstellen(DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            DataGridViewColumn l_dgv_col = null;

            int l_anz = 0;
            int l_width = 0, l_ende, l_start, l_i = 0;

            if (l_dgv == null) { return; }

            l_anz = 0; l_anz = l_dgv.Columns.Count;
            if (l_anz == 0) { return; }

            l_ende = 0; l_start = 1; l_ende = l_dgv.Columns.Count;
            // The loop counts from 1 to Count and indexes with l_lauf - 1, so three columns visit
            // indices 0, 1 and 2.
            for (int l_lauf = l_start; l_lauf <= l_ende; l_lauf = checked(l_lauf + 1))
            {
                l_i = l_lauf - 1;

                // DataGridView-Column festlegen
                l_dgv_col = null;
                l_dgv_col = l_dgv.Columns[l_i];

                // Zwischenspeichern
                l_dgv_col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
                // In ColumnHeader mode the grid sizes the column to its header text; that width is
                // captured here before the mode is switched off.
                l_width = 0;
                l_width = l_dgv_col.Width;

                // Spaltenbreite kann kleiner gemacht werden
                l_dgv_col.MinimumWidth = 50;

                // dann wieder die ermittelte Spaltenbreite einstellen
                l_dgv_col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                // With AutoSizeMode None, the measured width stays fixed, and the user can still
                // resize the column. A header narrower than the minimum gives the minimum (Mono
                // throws where .NET raises the width to MinimumWidth).
                l_dgv_col.Width = Math.Max(l_width, l_dgv_col.MinimumWidth);
            } // for

            // Gesamten Bereich ausfüllen
            l_anz = 0; l_anz = l_dgv.Columns.Count; l_anz = checked(l_anz - 1);
            // The zero-column check above keeps this index at 0 or more. The last column (index 2
            // of three) starts at 100 and then stretches to fill what the others leave.
            l_dgv.Columns[l_anz].Width = 100;
            l_dgv.Columns[l_anz].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            l_dgv_col = null;

        } // pr_v_spaltenbreite_einstellen

        internal void p_v_dgv_spalten_suspend_layout()
        {
            cls_startwerte.p_v_default();

            // Pair each suspend with its resume; the flag is true only between the two calls.
            this.dgv_spalten.SuspendLayout();
            this.p_dgv_spalten_einfrieren = true;
        } // p_v_dgv_spalten_suspend_layout

        internal void p_v_dgv_spalten_resume_layout(bool l_wert = false)
        {
            cls_startwerte.p_v_default();

            this.p_dgv_spalten_einfrieren = false;
            // l_wert is passed to ResumeLayout. True also performs any pending layout at once,
            // while the default false only lifts the suspension.
            this.dgv_spalten.ResumeLayout(l_wert);
        } // p_v_dgv_spalten_resume_layout

        internal void p_v_dgv_daten_suspend_layout()
        {
            cls_startwerte.p_v_default();

            this.dgv_daten.SuspendLayout();
            this.p_dgv_daten_einfrieren = true;
        } // p_v_dgv_daten_suspend_layout

        internal void p_v_dgv_daten_resume_layout(bool l_wert = false)
        {
            cls_startwerte.p_v_default();

            this.p_dgv_daten_einfrieren = false;
            this.dgv_daten.ResumeLayout(l_wert);
        } // p_v_dgv_daten_resume_layout

        private void pr_v_cms_anzeigen(ContextMenuStrip l_cms)
        {
            cls_startwerte.p_v_default();

            if (l_cms != null)
            {
                // The menu opens at the pointer's screen position; a null menu shows nothing.
                l_cms.Show(Cursor.Position);
            } // if
        } // pr_v_cms_anzeigen
    } // frm_schnellansicht
} // ns_gartaria
