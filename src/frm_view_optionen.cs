/*
 * Keeps a draft CREATE VIEW statement in step with the user's choices and writes it to the SQL
 * direct-entry window after every change. p_f_initialisieren must run before the form is shown: it
 * stores the database and the target window and creates the cls_fb_view that every handler writes
 * into. Load fills a tick grid with all user tables and views. Picking a table loads its columns
 * into a second tick grid, and each table keeps its own column ticks. Every checkbox and text box
 * stores its flag or clause text in pr_fb_view and then calls pr_v_text_zusammenm_setzen. That
 * method rebuilds the whole statement from the grid ticks and those stored values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ns_gartaria
{
    /// <summary>
    /// Dialog form. It lists itself in the global window list from its constructor and in the
    /// database's window list from p_f_initialisieren, and it leaves both lists again when it
    /// closes.
    /// </summary>
    public class frm_view_optionen : Form
    {
        #region Variablen
        /// <summary>
        /// Receives the finished statement through p_sql_string on every rebuild, so the statement
        /// builder needs it to be set.
        /// </summary>
        internal frm_direkteingabe p_frm_direktfenster { get; set; } = null;
        /// <summary>
        /// Used as the window caption when not empty; otherwise Load falls back to the program
        /// title.
        /// </summary>
        internal string p_frm_titel { get; set; } = null;
        /// <summary>
        /// Source of the user tables, the views, their column metadata and the name length limit;
        /// Load reads it without a null check.
        /// </summary>
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
        /// <summary>
        /// Shared state between the option handlers and the builder: the on/off flags, the clause
        /// texts, the view name and the last statement built.
        /// </summary>
        private cls_fb_view pr_fb_view { get; set; } = null;
        /// <summary>
        /// Backs dgv_tabellen. Column "Wert" is the tick and column "Name" is the table or view
        /// name; its rows are in the same order as pr_liste_tabellen.
        /// </summary>
        private cls_datatable pr_dt_tabellen { get; set; } = null;
        /// <summary>
        /// Only an empty placeholder with the same two columns, bound until the first table is
        /// picked; after that the column grid binds to the chosen table's own p_dt_spalten.
        /// </summary>
        private cls_datatable pr_dt_spalten { get; set; } = null;
        private BindingSource pr_binding_source_dgv_tabellen { get; set; } = null;
        private BindingSource pr_binding_source_dgv_spalten { get; set; } = null;
        /// <summary>
        /// One cls_tabelle per table and view, matched to grid rows by name. Each entry keeps its
        /// p_dt_spalten rows, so column ticks survive switching between tables.
        /// </summary>
        private List<cls_tabelle> pr_liste_tabellen { get; set; } = null;
        /// <summary>
        /// Name of the table row whose tick was last touched, recorded by pr_v_zellwert_setzen and
        /// compared in the value-changed handling.
        /// </summary>
        private string pr_aktuelle_tabelle { get; set; } = null;
        /// <summary>
        /// Switches the builder to its multi-table sample texts while more than one table is ticked.
        /// </summary>
        private bool pr_mehrere { get; set; } = false;
        /// <summary>
        /// Tick state of the table checkbox as it was being edited, recorded together with
        /// pr_aktuelle_tabelle.
        /// </summary>
        private bool pr_aktuelle_tabelle_wert { get; set; } = false;
        #endregion
        #region Konstruktor
        /// <summary>
        /// Builds the controls and wires the fixed events. The grid events are wired later in Load,
        /// once the grids have data sources. The dialog result starts as Cancel, so closing by any
        /// route reports Cancel.
        /// </summary>
        public frm_view_optionen()
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Form
            DoubleBuffered = true;
            {
                // The controls must exist before the event hookups and the icon assignment below.
                InitializeComponent();
                // ### statische Variable befüllen.
                cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);
                // ### Events zuweisen.
                Load += new EventHandler(pr_v_frm_load);
                Shown += new EventHandler(pr_v_frm_shown);
                FormClosing += new FormClosingEventHandler(pr_v_frm_closing);
                FormClosed += new FormClosedEventHandler(pr_v_frm_closed);
                // Closing only sets Cancel and closes; the statement has already been handed over
                // by each rebuild.
                btn_beenden.Click += new EventHandler(pr_v_btn_beenden_click);
                btn_info.Click += new EventHandler(pr_v_btn_info_click);
                // Each clause text box feeds its own field in pr_fb_view; the matching checkbox
                // decides whether that text is used.
                tb_abfrage_name.TextChanged += new EventHandler(pr_v_tb_abfrage_name_text_changed);
                tb_spalten_titel.TextChanged += new EventHandler(pr_v_tb_spalten_titel_text_changed);
                tb_where.TextChanged += new EventHandler(pr_v_tb_where_text_changed);
                tb_join.TextChanged += new EventHandler(pr_v_tb_join_text_changed);
                tb_group_by.TextChanged += new EventHandler(pr_v_tb_group_by_text_changed);
                tb_order_by.TextChanged += new EventHandler(pr_v_tb_order_by_text_changed);
                cb_spalten_titel.CheckedChanged += new EventHandler(pr_v_cb_spalten_titel_checked_changed);
                cb_where.CheckedChanged += new EventHandler(pr_v_cb_where_checked_changed);
                cb_join.CheckedChanged += new EventHandler(pr_v_cb_inner_join_checked_changed);
                cb_group_by.CheckedChanged += new EventHandler(pr_v_cb_group_by_checked_changed);
                cb_order_by.CheckedChanged += new EventHandler(pr_v_cb_order_by_checked_changed);
                cb_berechnete_spalte.CheckedChanged += new EventHandler(pr_v_cb_berechnete_spalte_checked_changed);
                cb_with_check_option.CheckedChanged += new EventHandler(pr_v_cb_with_check_option_checked_changed);
                // ###
                this.DialogResult = DialogResult.Cancel;
                // ###
                this.Icon = ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
            }
        }
        #endregion
        #region Methoden

        /// <summary>
        /// Checks both arguments and then stores them. Returns true only when both are non-null and
        /// the global stop flag was not already set. Each failed check reports its step number
        /// through cls_stop.p_f_err: 1 for the database and 2 for the direct-entry window. That
        /// result becomes the global stop flag.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, frm_direkteingabe l_frm_direktfenster)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            Type t_type = null;
            PropertyInfo t_info = null;
            object t_object = null;
            bool t_return = false;
            int t_step = 0;
            // ### 
            t_return = false;

            // ### Prüfungen von Objekten
            byte t_start = 1;
            byte t_ende = 1;
            // Runs once, because start and end are both 1. It acts as a block that a break can
            // leave at the first failed check.
            for (byte t_for = t_start; t_for == t_ende; t_for++)
            {
                {
                    t_step = t_step + 1;
                    if (l_fb_datenbank == null)
                    {
                        // The error text is the form's own string followed by the step number, so
                        // the report shows which argument was missing.
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + t_step);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    // ### 
                    t_step = t_step + 1;
                    if (l_frm_direktfenster == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + t_step);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
            }
            t_ende = 0;
            // When a check set the stop flag, t_start becomes 0. The second loop then runs from 1
            // while t_for == 0, so its body is skipped and t_return stays false. Without a stop,
            // both values are 1 and the body runs once.
            if
            (
                cls_statics.p_eigenschaften.p_stop
            )
            {
                t_start = 0;
            }

            // ### Objekte mit Werten fühen
            byte t_start2 = 1;
            byte t_ende2 = t_start;
            // The assignment block, entered only when no stop was raised.
            for (byte t_for = t_start2; t_for == t_ende2; t_for++)
            {
                // Objekte
                pr_fb_datenbank = null;
                pr_fb_datenbank = l_fb_datenbank;
                // direktfenster
                p_frm_direktfenster = null;
                p_frm_direktfenster = l_frm_direktfenster;
                //
                pr_fb_view = null;
                // A new cls_fb_view is created on every call, so calling this again drops all
                // options chosen before.
                pr_fb_view = new cls_fb_view();
                //
                t_type = null;
                // DoubleBuffered is not public on the grid type, so it is reached through
                // reflection with NonPublic binding and set to true for both grids. The values
                // read before and after the set are not used further.
                t_type = dgv_spalten.GetType();
                t_info = null;
                t_info = t_type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
                t_object = null;
                t_object = t_info.GetValue(dgv_spalten);
                t_info.SetValue(dgv_spalten, true, null);
                t_object = null;
                t_object = t_info.GetValue(dgv_spalten);
                t_type = null;
                t_type = dgv_tabellen.GetType();
                t_info = null;
                t_info = t_type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
                t_object = null;
                t_object = t_info.GetValue(dgv_tabellen);
                t_info.SetValue(dgv_tabellen, true, null);
                t_object = null;
                t_object = t_info.GetValue(dgv_tabellen);
                // ### 
                t_return = true;
            }
            t_ende2 = 0;
            // The form is registered even when only the direct-entry window was missing; the
            // closing actions remove it again.
            if (pr_fb_datenbank != null)
            {
                // ### Fenster in der Datenbank merken.
                pr_fb_datenbank.p_liste_fenster.Add(this);
            }
            // ### 
            return t_return;
        }
        #endregion
        #region Funktionen
        #endregion
        #region Prozeduren
        #region Windows-Fenster Prozeduren

        #region Load
        /// <summary>
        /// Sets the caption and fills the table grid: user tables first, then views, all unticked.
        /// Then it binds both grids, wires their events and resets every option. Writing "A_" into
        /// the name box fires its TextChanged handler, and that builds the first statement. So
        /// pr_fb_view and p_frm_direktfenster must already be set by p_f_initialisieren.
        /// </summary>
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            cls_tabelle t_tabelle = null;
            cls_fb_user_tabelle t_fb_user_tabelle = null;
            cls_fb_view t_view = null;
            string t_s = null;
            // ### Hilfsvariablen
            int t_i_2 = 0;
            int t_i_3 = 0;
            int t_i_4 = 0;
            int t_i_5 = 0;
            // ###
            if (!string.IsNullOrEmpty(p_frm_titel))
            {
                this.Text = p_frm_titel;
            }
            else
            {
                if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }
            }
            // ###
            tb_abfrage_name.Tag = pr_fb_datenbank;
            // ### 
            pr_dt_tabellen = null;
            // Both tables use the same layout: a bool "Wert" column at index 0 for the tick and a
            // string "Name" column at index 1. The grid code reaches these columns by index and by
            // name.
            pr_dt_tabellen = new cls_datatable();
            pr_dt_tabellen.Columns.Add("Wert", typeof(bool));
            pr_dt_tabellen.Columns.Add("Name", typeof(string));
            // ### 
            pr_dt_spalten = null;
            pr_dt_spalten = new cls_datatable();
            pr_dt_spalten.Columns.Add("Wert", typeof(bool));
            pr_dt_spalten.Columns.Add("Name", typeof(string));
            // ### 
            pr_liste_tabellen = null;
            // Filled in the same loop as the grid rows, so row i of pr_dt_tabellen and entry i of
            // pr_liste_tabellen name the same object.
            pr_liste_tabellen = new List<cls_tabelle>();
            // ### 
            t_i_5 = 0;
            t_i_5 = pr_fb_datenbank.p_fb_user_tabellen.Count;
            t_i_2 = 0;
            // t_i_2 is the real counter; t_i only copies it for the index.
            for (int t_i = 0; t_i_2 < t_i_5; t_i_2++)
            {
                t_i = t_i_2;
                // ### 
                t_fb_user_tabelle = null;
                t_fb_user_tabelle = pr_fb_datenbank.p_fb_user_tabellen[t_i];
                // ### 
                t_tabelle = null;
                t_tabelle = new cls_tabelle();
                t_tabelle.p_name = t_fb_user_tabelle.p_name;
                // ### 
                pr_liste_tabellen.Add(t_tabelle);
                // ###
                pr_dt_tabellen.Rows.Add(false, t_fb_user_tabelle.p_name);
            }
            t_i_2 = 0;
            // A stop raised elsewhere ends Load before the grids are bound.
            if (cls_statics.p_eigenschaften.p_stop) return;
            // ###
            t_i_4 = 0;
            t_i_4 = pr_fb_datenbank.p_fb_views.Count;
            t_i_3 = 0;
            // Views are appended after the user tables. To the grid and to the builder they are
            // only names, just like tables.
            for (int t_i = 0; t_i_3 < t_i_4; t_i_3++)
            {
                t_i = t_i_3;
                // ### 
                t_view = null;
                t_view = pr_fb_datenbank.p_fb_views[t_i];
                // ### 
                t_tabelle = null;
                t_tabelle = new cls_tabelle();
                t_tabelle.p_name = t_view.p_name;
                // ### 
                pr_liste_tabellen.Add(t_tabelle);
                // ###
                pr_dt_tabellen.Rows.Add(false, t_view.p_name);
            }
            t_i_3 = 0;
            if (cls_statics.p_eigenschaften.p_stop) return;

            // ### 
            pr_binding_source_dgv_tabellen = null;
            // The BindingSource stays as a field, so the column grid's source can later be swapped
            // without rebinding the grid itself.
            pr_binding_source_dgv_tabellen = new BindingSource();
            pr_binding_source_dgv_tabellen.DataSource = pr_dt_tabellen;
            dgv_tabellen.DataSource = pr_binding_source_dgv_tabellen;
            dgv_tabellen.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgv_tabellen.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv_tabellen.AllowUserToResizeColumns = false;
            dgv_tabellen.AllowUserToAddRows = false;
            dgv_tabellen.AllowUserToDeleteRows = false;
            dgv_tabellen.AllowUserToOrderColumns = false;
            dgv_tabellen.AllowUserToResizeRows = false;
            dgv_tabellen.RowHeadersVisible = false;
            // Leaves no row selected at start, so no table counts as picked until the user clicks
            // one.
            dgv_tabellen.ClearSelection();

            // ### 
            pr_binding_source_dgv_spalten = null;
            pr_binding_source_dgv_spalten = new BindingSource();
            pr_binding_source_dgv_spalten.DataSource = pr_dt_spalten;
            dgv_spalten.DataSource = pr_binding_source_dgv_spalten;
            dgv_spalten.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgv_spalten.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv_spalten.AllowUserToResizeColumns = false;
            dgv_spalten.AllowUserToAddRows = false;
            dgv_spalten.AllowUserToDeleteRows = false;
            dgv_spalten.AllowUserToOrderColumns = false;
            dgv_spalten.AllowUserToResizeRows = false;
            dgv_spalten.RowHeadersVisible = false;
            dgv_spalten.ClearSelection();

            // Events für DataGridView
            pr_v_dgv_tabellen_events_setzen();
            // The events are wired after binding and column setup, so those steps do not fire the
            // handlers.
            pr_v_dgv_spalten_events_setzen();

            // ### 
            cb_berechnete_spalte.Checked = false;
            cb_with_check_option.Checked = false;
            tb_abfrage_name.ForeColor = cls_statics.p_color_blau;
            cb_spalten_titel.Checked = false;
            tb_spalten_titel.ForeColor = cls_statics.p_color_blau;
            tb_spalten_titel.Text = string.Empty;
            tb_spalten_titel.Enabled = false;            
            cb_where.Checked = false;
            tb_where.ForeColor = cls_statics.p_color_blau;
            tb_where.Text = string.Empty;
            tb_where.Enabled = false;
            cb_join.Checked = false;
            tb_join.ForeColor = cls_statics.p_color_blau;
            tb_join.Text = string.Empty;
            tb_join.Enabled = false;
            cb_group_by.Checked = false;
            tb_group_by.ForeColor = cls_statics.p_color_blau;
            tb_group_by.Text = string.Empty;
            tb_group_by.Enabled = false;
            cb_order_by.Checked = false;
            tb_order_by.ForeColor = cls_statics.p_color_blau;
            tb_order_by.Text = string.Empty;
            tb_order_by.Enabled = false;

            // ### 
            tb_abfrage_name.Text = "A_";
            // ### 
            t_s = string.Empty;
            // Help text shown in the message box, in the user's language.
            t_s = t_s + "Die Optionen sind eher als Muster gedacht um die Schreibweise zu verdeutlichen." + Environment.NewLine;
            t_s = t_s + Environment.NewLine;
            t_s = t_s + "Änderungen an den Tabellen und Spalten mit Tab/Return/Enter bestätigen.";
            tb_meldung.ForeColor = cls_statics.p_color_blau;
            tb_meldung.Text = t_s;

            // ### 
            t_tabelle = null;
            t_fb_user_tabelle = null;
            t_view = null;
        }
        #endregion

        #region Shown
        private void pr_v_frm_shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region Closing
        /// <summary>
        /// Takes the form out of the window lists while it is still open.
        /// </summary>
        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ###
            pr_v_frm_schliessen_aktionen();
        }
        #endregion

        #region Closed
        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region Beenden-Button Click
        /// <summary>
        /// The result is set to Cancel again before closing, and any exception from Close is passed
        /// to cls_try with step 1.
        /// </summary>
        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen
            int t_step = 0;
            // ###
            this.DialogResult = DialogResult.Cancel;
            // ###
            try
            {
                t_step = t_step + 1;
                this.Close();
            }
            catch (Exception f_ex)
            {
                cls_try.p_f_err(f_ex, true, true, false, t_step + "");
            }
        }
        #endregion

        #region Info-Button Click
        /// <summary>
        /// Focus moves to the close button first, so no grid cell or text box is left in edit mode
        /// while the info dialog is open.
        /// </summary>
        private void pr_v_btn_info_click(object sender, EventArgs e)
        {

            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            this.btn_beenden.Focus();
            // ### Infotext anzeigen
            cls_msgbox.p_f_info_anzeigen(pr_fb_datenbank, pc_enum.info_modus.view_erstellen, null);
        }
        #endregion

        #region Anzahl Hauptdaten anzeigen Checked
        private void pr_v_rb_anzahl_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion

        #region 
        /// <summary>
        /// The flag is stored before the text box may be filled. The TextChanged handler fired by
        /// filling the box then already builds with WHERE switched on.
        /// </summary>
        private void pr_v_cb_where_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_fb_view.p_where = cb_where.Checked;
            tb_where.Enabled = cb_where.Checked;
            // Sample text is only put in when the box is empty, so text the user typed survives
            // toggling off and on. The sample starts with a space because the builder appends
            // clause texts directly after the table list.
            if (string.IsNullOrEmpty(tb_where.Text))
            {
                tb_where.Text = " WHERE \"tabelle_a\".\"x\" = \"tabelle_b\".\"y\"";
            }
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// Keeps p_berechnete_spalte_text in step with the checkbox. The builder, however, appends
        /// its own sample SUM text, and which one it uses depends on the number of ticked tables.
        /// </summary>
        private void pr_v_cb_berechnete_spalte_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_fb_view.p_berechnete_spalte = cb_berechnete_spalte.Checked;
            if (!pr_fb_view.p_berechnete_spalte)
            {
                pr_fb_view.p_berechnete_spalte_text = string.Empty;
            }
            if (pr_fb_view.p_berechnete_spalte)
            {
                pr_fb_view.p_berechnete_spalte_text = ", SUM(\"tabelle_a\".\"spalte_a\") AS \"spalte_c\"";
            }
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// Turning this on forces GROUP BY off and WHERE on. Unticking cb_group_by runs its handler
        /// and sets p_group_by to false. Ticking cb_where runs the WHERE handler and fills in the
        /// sample condition if the box is empty. Each of these changes triggers its own rebuild
        /// before the one at the end of this method.
        /// </summary>
        private void pr_v_cb_with_check_option_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_fb_view.p_with_check_option = cb_with_check_option.Checked;
            if (!pr_fb_view.p_with_check_option)
            {
                pr_fb_view.p_with_check_option_text = string.Empty;
            }
            if (pr_fb_view.p_with_check_option)
            {
                pr_fb_view.p_with_check_option_text = " WITH CHECK OPTION";
                pr_fb_view.p_group_by_text = string.Empty;
            }
            // ### 
            if (pr_fb_view.p_with_check_option)
            {
                // Setting Checked only raises the handlers when the state actually changes, so an
                // already unticked GROUP BY box is left alone.
                cb_group_by.Checked = false;
                cb_where.Checked = true;
            }
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion

        #region 
        /// <summary>
        /// Same pattern as WHERE: the flag first, then the sample text if the box is empty, then a
        /// rebuild. Its leading space keeps it apart from the text before it.
        /// </summary>
        private void pr_v_cb_group_by_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_fb_view.p_group_by = cb_group_by.Checked;
            tb_group_by.Enabled = cb_group_by.Checked;
            if (string.IsNullOrEmpty(tb_group_by.Text))
            {
                tb_group_by.Text = " GROUP BY \"tabelle_a\".\"ID\", \"tabelle_b\".\"spalte_a\"";
            }
            else
            {
                pr_fb_view.p_group_by_text = tb_group_by.Text;
            }
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// The checkbox is cb_join, but the flag is named p_inner_join. The sample joins
        /// "tabelle_a" on a column equality. The builder only takes this text when more than one
        /// table is ticked.
        /// </summary>
        private void pr_v_cb_inner_join_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_fb_view.p_inner_join = cb_join.Checked;
            tb_join.Enabled = cb_join.Checked;
            if (string.IsNullOrEmpty(tb_join.Text))
            {
                tb_join.Text = " JOIN \"tabelle_a\" ON \"tabelle_b\".\"spalte_b\" = \"tabelle_a\".\"spalte_a\"";
            }
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// ORDER BY sample with a leading space, put in only when the box is empty.
        /// </summary>
        private void pr_v_cb_order_by_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_fb_view.p_order_by = cb_order_by.Checked;
            tb_order_by.Enabled = cb_order_by.Checked;
            if (string.IsNullOrEmpty(tb_order_by.Text))
            {
                tb_order_by.Text = " ORDER BY \"tabelle_a\".\"spalte_a\"";
            }
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// Only enables the box and switches the flag; there is no sample text. The titles are
        /// inserted as typed inside the parentheses after the view name.
        /// </summary>
        private void pr_v_cb_spalten_titel_checked_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_fb_view.p_spalten_titel = cb_spalten_titel.Checked;
            tb_spalten_titel.Enabled = cb_spalten_titel.Checked;
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion

        #region 
        /// <summary>
        /// An empty name is ignored, so pr_fb_view keeps the previous name. Otherwise the text is
        /// normalised and written back into the same box.
        /// </summary>
        private void pr_v_tb_abfrage_name_text_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            string t_s = null;
            // ### 
            t_s = string.Empty;
            t_s = tb_abfrage_name.Text;
            if (string.IsNullOrEmpty(t_s))
            {
                return;
            }
            // The handler is detached while the normalised text is written back; otherwise that
            // write would call this handler again and start a loop.
            tb_abfrage_name.TextChanged -= new EventHandler(pr_v_tb_abfrage_name_text_changed);
            t_s = string.Empty;
            // Receives the text box itself, whose Tag holds the database from Load, together with
            // the database's limit for object name length. Its result becomes both the box text
            // and the view name.
            t_s = cls_texte.p_f_fb_namen(sender, pr_fb_datenbank.p_fb_namen_max_laenge);
            tb_abfrage_name.Text = t_s;
            pr_fb_view.p_name_der_abfrage_text = t_s;
            tb_abfrage_name.TextChanged += new EventHandler(pr_v_tb_abfrage_name_text_changed);
            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// An emptied box returns before storing anything, so the title text last typed stays in
        /// pr_fb_view and is still used while the checkbox is ticked.
        /// </summary>
        private void pr_v_tb_spalten_titel_text_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            string t_s = null;
            // ### 
            t_s = string.Empty;
            t_s = tb_spalten_titel.Text;
            if (string.IsNullOrEmpty(t_s))
            {
                return;
            }
            // Stored as typed and placed between the parentheses after the view name, for example
            // "A_X" ("ID", "NAME").
            pr_fb_view.p_spalten_titel_text = t_s;
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// Same rule as the title box: empty text is not stored, so clearing the box keeps the
        /// previous WHERE text.
        /// </summary>
        private void pr_v_tb_where_text_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            string t_s = null;
            // ### 
            t_s = string.Empty;
            t_s = tb_where.Text;
            if (string.IsNullOrEmpty(t_s))
            {
                return;
            }
            pr_fb_view.p_where_text = t_s;
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// Stores the JOIN text unless the box is empty; the builder adds it only when more than
        /// one table is ticked.
        /// </summary>
        private void pr_v_tb_join_text_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            string t_s = null;
            // ### 
            t_s = string.Empty;
            t_s = tb_join.Text;
            if (string.IsNullOrEmpty(t_s))
            {
                return;
            }
            pr_fb_view.p_join_text = t_s;
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// Stores the GROUP BY text unless the box is empty; WITH CHECK OPTION removes it from the
        /// statement.
        /// </summary>
        private void pr_v_tb_group_by_text_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            string t_s = null;
            // ### 
            t_s = string.Empty;
            t_s = tb_group_by.Text;
            if (string.IsNullOrEmpty(t_s))
            {
                return;
            }
            pr_fb_view.p_group_by_text = t_s;
            pr_v_text_zusammenm_setzen();
        }
        #endregion
        #region 
        /// <summary>
        /// Stores the ORDER BY text unless the box is empty.
        /// </summary>
        private void pr_v_tb_order_by_text_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen.
            string t_s = null;
            // ### 
            t_s = string.Empty;
            t_s = tb_order_by.Text;
            if (string.IsNullOrEmpty(t_s))
            {
                return;
            }
            pr_fb_view.p_order_by_text = t_s;
            pr_v_text_zusammenm_setzen();
        }
        #endregion



        // ####################



        #region Tabellen CurrentCellChanged
        private void pr_v_clb_tabellen_current_cell_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_v_clb_tabellen_current_cell_changed_ausfuehren();
        }
        #endregion

        #region Tabellen BeginEdit
        /// <summary>
        /// Only the table grid wires this event. It commits the tick cell before editing starts and
        /// records which table is affected.
        /// </summary>
        private void pr_v_clb_tabellen_beginn_edit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            pr_v_zellwert_setzen(sender);
        }
        #endregion

        #region Tabellen Beginn Value Changed
        /// <summary>
        /// Shared by both grids for CellValueChanged and RowValidated; the sender tells the handler
        /// which grid fired.
        /// </summary>
        private void pr_v_clb_tabellen_cell_value_changed(object sender, DataGridViewCellEventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ####################
            pr_v_clb_tabellen_cell_value_changed_ausfuehren(sender);
        }
        #endregion

        #region Tabellen CurrentCellDirtyStateChanged
        /// <summary>
        /// Fires as soon as a tick is clicked, before the cell loses focus, so the statement
        /// follows each click without the user having to confirm the edit.
        /// </summary>
        private void pr_v_clb_tabellen_current_cell_dirty_state_changed(object sender, EventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // For the table grid the order matters. pr_v_zellwert_setzen first records the table
            // name and the tick being edited. Then the table's columns are loaded into the column
            // grid. Last, the value-change logic compares against that recorded name.
            if(sender == dgv_tabellen)
            {
                // ### 
                pr_v_zellwert_setzen(sender);
                pr_v_clb_tabellen_current_cell_changed_ausfuehren();
                pr_v_clb_tabellen_cell_value_changed_ausfuehren(sender);
            }
            // A column tick is only committed here. The rebuild comes from the CellValueChanged
            // that the commit raises.
            if(sender == dgv_spalten)
            {
                // ### 
                pr_v_zellwert_setzen(sender);
            }
        }
        #endregion
        #region CellContentClick
        /// <summary>
        /// A click on a checkbox cell commits the tick at once, for either grid.
        /// </summary>
        private void pr_v_clb_tabellen_cell_content_click(object sender, DataGridViewCellEventArgs e)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### 
            pr_v_zellwert_setzen(sender);
        }
        #endregion



        // ####################
        #endregion
        #region Methoden
        #region Schliessen Aktionen ausführen.
        private void pr_v_frm_schliessen_aktionen()
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ###
            if (pr_fb_datenbank != null)
            {
                // The database's window list is only touched when a database was set; the global
                // list always gets the removal.
                pr_fb_datenbank.p_liste_fenster.Remove(this);
            }
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }
        #endregion
        #region Texte zusammen setzen
        /// <summary>
        /// Rebuilds the statement from scratch. It lists the ticked tables in grid order and, for
        /// each one, its ticked columns. Then it picks the clause texts from pr_fb_view and joins
        /// them in the order FROM, JOIN, WHERE, GROUP BY, ORDER BY, WITH CHECK OPTION. The result
        /// is written to the direct-entry window and to pr_fb_view. Example: table T1 with "*" and
        /// ID ticked and the name A_X gives CREATE VIEW "A_X" AS SELECT "T1".*, "T1"."ID" FROM
        /// "T1";
        /// </summary>
        private void pr_v_text_zusammenm_setzen()
        {


            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ###
            DataRow t_dr_tabelle = null;
            cls_tabelle t_tabelle = null;
            DataRow t_dr_spalte = null;
            StringBuilder t_sb_tabellen = null;
            StringBuilder t_sb_spalten = null;
            StringBuilder t_sb_spalten_als_string = null;
            StringBuilder t_sb_ergebnis = null;
            string t_s_where = null;
            string t_s_group_by = null;
            string t_s_join = null;
            string t_s_with_check_option = null;
            string t_s_order_by = null;
            string t_s_berechnete_spalte = null;
            string t_s_spalten_titel = null;
            string t_s = null;
            string t_s_spalte = null;
            // ### Hilfsvariablen
            int t_i_tabelle_anzahl = 0;
            bool t_b_ausgewaehlt = false;
            bool t_b_spalte_ausgewaehlt = false;
            int t_i_2 = 0;
            int t_i_3 = 0;
            int t_i_4 = 0;
            int t_i_5 = 0;
            int t_i_6 = 0;
            int t_i_7 = 0;
            int t_i_8 = 0;
            // A global stop set earlier makes t_start 0, and the single-pass loop below then
            // builds nothing.
            byte t_start = 1;
            if
            (
            cls_statics.p_eigenschaften.p_stop
            )
            {
                t_start = 0;
            }




            // ### 
            byte t_start2 = 1;
            byte t_ende2 = t_start;
            // Runs once when no stop is set; it works as a block that the p_stop returns inside
            // can leave early.
            for
            (
                byte t_for = t_start2;
                t_for == t_ende2;
                t_for++
            )
            {
                t_sb_tabellen = null;
                t_sb_tabellen = new StringBuilder();
                t_sb_spalten = null;
                t_sb_spalten = new StringBuilder();
                t_sb_spalten_als_string = null;
                t_sb_spalten_als_string = new StringBuilder();
                t_i_tabelle_anzahl = 0;
                // ### Tabellen einlesen
                t_i_7 = 0;
                // Goes through every grid row, ticked or not. Only the tick decides whether a
                // table joins the FROM list.
                t_i_7 = pr_dt_tabellen.Rows.Count;
                t_i_5 = 0;
                for
                (
                    int t_i = 0;
                    t_i < t_i_7;
                    t_i++
                )
                {
                    t_dr_tabelle = null;
                    t_dr_tabelle = pr_dt_tabellen.Rows[t_i];
                    t_s = string.Empty;
                    t_s = Convert.ToString(t_dr_tabelle["Name"]);
                    t_b_ausgewaehlt = false;
                    // The tick value goes through cls_konvertierung. A stop raised by that
                    // conversion ends the build at once, without writing any statement.
                    t_b_ausgewaehlt = cls_konvertierung.p_f_object_als_bool_convert(t_dr_tabelle["Wert"]);
                    if (cls_statics.p_eigenschaften.p_stop) return;
                    // ###
                    if (t_b_ausgewaehlt)
                    {
                        // ###
                        if (t_sb_tabellen.Length > 0)
                        {
                            t_sb_tabellen.Append(", ");
                        }
                        // Table names are always put in double quotes, so mixed-case names and
                        // names with special characters stay exact. Two tables give "T1", "T2".
                        t_sb_tabellen.Append("\"");
                        t_sb_tabellen.Append(t_s);
                        t_sb_tabellen.Append("\"");
                        t_i_tabelle_anzahl++;

                        // ### Spalten einlesen
                        t_i_8 = 0;
                        // Looks up the cls_tabelle of the same name to read the column ticks. A
                        // table whose column list was never opened has no column rows, so it adds
                        // nothing to the select list.
                        t_i_8 = pr_liste_tabellen.Count;
                        t_i_2 = 0;
                        for
                        (
                            int t_i_ = 0;
                            t_i_2 < t_i_8;
                            t_i_2++
                        )
                        {
                            t_i_ = t_i_2;
                            t_tabelle = null;
                            t_tabelle = pr_liste_tabellen[t_i_];
                            // There is no break after a match, so every entry with this name adds
                            // its ticked columns.
                            if (t_tabelle.p_name == t_s)
                            {
                                t_i_6 = 0;
                                t_i_6 = t_tabelle.p_dt_spalten.Rows.Count;
                                t_i_3 = 0;
                                for
                                (
                                    int t_i_2_ = 0;
                                    t_i_3 < t_i_6;
                                    t_i_3++
                                )
                                {
                                    t_i_2_ = t_i_3;
                                    t_dr_spalte = null;
                                    t_dr_spalte = t_tabelle.p_dt_spalten.Rows[t_i_2_];
                                    t_b_spalte_ausgewaehlt = false;
                                    // Each ticked column is written as "Table"."Column", joined by
                                    // ", " across all tables in the order of the table grid.
                                    t_b_spalte_ausgewaehlt = cls_konvertierung.p_f_object_als_bool_convert(t_dr_spalte["Wert"]);
                                    if (cls_statics.p_eigenschaften.p_stop) return;
                                    if (t_b_spalte_ausgewaehlt)
                                    {
                                        // ###
                                        if (t_sb_spalten.Length > 0)
                                        {
                                            t_sb_spalten.Append(", ");
                                        }
                                        t_s_spalte = null;
                                        t_s_spalte = Convert.ToString(t_dr_spalte["Name"]);
                                        t_sb_spalten.Append("\"");
                                        t_sb_spalten.Append(t_tabelle.p_name);
                                        t_sb_spalten.Append("\"");
                                        t_sb_spalten.Append(".");

                                        // The "*" row is not quoted, so it gives "T1".*; quoting
                                        // it would name a column called *.
                                        if (t_s_spalte == "*")
                                        {
                                            t_sb_spalten.Append(t_s_spalte);
                                        }
                                        else
                                        {
                                            t_sb_spalten.Append("\"");
                                            t_sb_spalten.Append(t_s_spalte);
                                            t_sb_spalten.Append("\"");
                                        }
                                        // ###
                                        if (t_sb_spalten_als_string.Length > 1)
                                        {
                                            t_sb_spalten_als_string.Append(", ");
                                        }
                                        t_sb_spalten_als_string.Append("\"");
                                        t_sb_spalten_als_string.Append(t_s_spalte);
                                        t_sb_spalten_als_string.Append("\"");
                                    }
                                }
                                t_i_3 = 0;
                                if (cls_statics.p_eigenschaften.p_stop) return;
                            }
                        }
                        t_i_2 = 0;
                        if (cls_statics.p_eigenschaften.p_stop) return;
                    }
                }
                t_i_5 = 0;
                if (cls_statics.p_eigenschaften.p_stop) return;
                // More than one ticked table turns on the multi-table texts below.
                if(t_i_tabelle_anzahl > 1)
                {
                    pr_mehrere = true;
                }
                else
                {
                    pr_mehrere = false;
                }
                // ### Teile bei einer Tabelle
                if (pr_fb_view.p_spalten_titel)
                {
                    // These single-table assignments run every time. The multi-table block may
                    // overwrite them afterwards.
                    t_s_spalten_titel = pr_fb_view.p_spalten_titel_text;
                }
                if (pr_fb_view.p_berechnete_spalte)
                {
                    // Fixed sample with unquoted names; the text stored by the checkbox handler is
                    // not used here.
                    t_s_berechnete_spalte = ", SUM(spalte_a) AS spalte_b";
                }
                if (pr_fb_view.p_where)
                {
                    t_s_where = pr_fb_view.p_where_text;
                }
                if (pr_fb_view.p_group_by)
                {
                    t_s_group_by = pr_fb_view.p_group_by_text;
                    t_s_with_check_option = string.Empty;
                }
                if (pr_fb_view.p_order_by)
                {
                    t_s_order_by = pr_fb_view.p_order_by_text;
                }
                // Checked after GROUP BY, so WITH CHECK OPTION wins: the GROUP BY text is emptied
                // and the WHERE text is used even if the WHERE flag is off. The appends below
                // still check each flag on its own.
                if (pr_fb_view.p_with_check_option)
                {
                    t_s_with_check_option = " WITH CHECK OPTION";
                    t_s_group_by = string.Empty;
                    t_s_where = pr_fb_view.p_where_text;
                }
                // ### Teile bei mehreren Tabellen
                if(pr_mehrere == true)
                {
                    // Same choices as above, plus JOIN. t_s_join is only given a value in this
                    // block, so with a single table it stays null, and StringBuilder.Append adds
                    // nothing for a null string.
                    if (pr_fb_view.p_spalten_titel)
                    {
                        t_s_spalten_titel = pr_fb_view.p_spalten_titel_text;
                    }
                    if (pr_fb_view.p_berechnete_spalte)
                    {
                        // The multi-table sample qualifies the summed column with the table name.
                        t_s_berechnete_spalte = ", SUM(tabelle_a.spalte_a) AS spalte_c";
                    }
                    if (pr_fb_view.p_where)
                    {
                        t_s_where = pr_fb_view.p_where_text;
                    }
                    if (pr_fb_view.p_inner_join)
                    {
                        t_s_join = pr_fb_view.p_join_text;
                    }
                    if (pr_fb_view.p_group_by)
                    {
                        t_s_group_by = pr_fb_view.p_group_by_text;
                        t_s_with_check_option = string.Empty;
                    }
                    if (pr_fb_view.p_order_by)
                    {
                        t_s_order_by = pr_fb_view.p_order_by_text;
                    }
                    // The same rule again: WITH CHECK OPTION overrides GROUP BY and forces in the
                    // WHERE text.
                    if (pr_fb_view.p_with_check_option)
                    {
                        t_s_with_check_option = " WITH CHECK OPTION";
                        t_s_group_by = string.Empty;
                        t_s_where = pr_fb_view.p_where_text;
                    }
                }
                // ### 
                t_sb_ergebnis = null;
                t_sb_ergebnis = new StringBuilder();
                // The view name is quoted as it is stored, so name normalisation happens only in
                // the name box handler.
                t_sb_ergebnis.Append("CREATE VIEW ");

                t_sb_ergebnis.Append("\"");
                t_sb_ergebnis.Append(pr_fb_view.p_name_der_abfrage_text);
                t_sb_ergebnis.Append("\"");
                // The titles are only added in parentheses when their flag is set. With the flag
                // on and no text typed, t_s_spalten_titel is null and the result is an empty "()".
                if (pr_fb_view.p_spalten_titel)
                {
                    t_sb_ergebnis.Append(" (");
                    t_sb_ergebnis.Append(t_s_spalten_titel);
                    t_sb_ergebnis.Append(")");
                }
                // ### 
                t_sb_ergebnis.Append(" AS SELECT ");
				// The ticked columns go straight after SELECT. When no column is ticked, nothing
				// comes between SELECT and FROM.
				t_sb_ergebnis.Append(t_sb_spalten);
                if (pr_fb_view.p_berechnete_spalte)
                {
                    t_sb_ergebnis.Append(t_s_berechnete_spalte);
                }
                // ### 
                t_sb_ergebnis.Append(" FROM ");
                // Each clause below is appended exactly as stored, with no separator added. So a
                // clause text has to start with its own space, as all sample texts do.
                t_sb_ergebnis.Append(t_sb_tabellen);
                // JOIN comes before WHERE here, because each clause is simply appended in this
                // order.
                if (pr_fb_view.p_inner_join)
                {
                    t_sb_ergebnis.Append(t_s_join);
                }
                if (pr_fb_view.p_where)
                {
                    t_sb_ergebnis.Append(t_s_where);
                }
                if (pr_fb_view.p_group_by)
                {
                    t_sb_ergebnis.Append(t_s_group_by);
                }
                if (pr_fb_view.p_order_by)
                {
                    t_sb_ergebnis.Append(t_s_order_by);
                }
                if (pr_fb_view.p_with_check_option)
                {
                    t_sb_ergebnis.Append(t_s_with_check_option);
                }
                // The statement always ends with a semicolon.
                t_sb_ergebnis.Append(";");

                // ### 
                p_frm_direktfenster.p_sql_string = t_sb_ergebnis.ToString();
                // The same text is kept in the view object, so the latest statement is there for
                // other code to read.
                pr_fb_view.p_sql_string = t_sb_ergebnis.ToString();

                // ### 
                try
                {
                    t_i_4 = t_i_4 + 1;
                    // Redraws both grids so the committed ticks show. A failure is reported with
                    // step 1 and does not undo the statement already handed over.
                    dgv_tabellen.Refresh();
                    dgv_spalten.Refresh();
                }
                catch (Exception f_ex)
                {
                    cls_try.p_f_err(f_ex, true, true, false, t_i_4 + "");
                }

            }
            t_ende2 = 0;
            t_dr_tabelle = null;
            t_tabelle = null;
            t_dr_spalte = null;
            t_sb_tabellen = null;
            t_sb_spalten = null;
            t_sb_spalten_als_string = null;
            t_sb_ergebnis = null;
            // ### 
        }
        #endregion
        #region Wahl verändert
        /// <summary>
        /// Applies two tick rules and then rebuilds. Ticking a column also ticks its table.
        /// Unticking a table clears all its column ticks. The sender tells which grid changed.
        /// </summary>
        private void pr_v_clb_tabellen_cell_value_changed_ausfuehren(object sender)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen
            cls_tabelle t_tabelle = null;
            DataRow t_dr_spalte = null;
            string t_s = null;
            bool t_b_wert = false;
            bool t_b_aktuelle_wert = false;
            // ### Hilfsvariablen
            int t_i_tabelle_anzahl = 0;
            int t_i_2 = 0;
            int t_i_3 = 0;
            int t_i_4 = 0;
            int t_i_5 = 0;
            int t_i_x = 0;
            int t_i_7 = 0;

            // ###
            if (sender == dgv_spalten)
            {
                // Only the checkbox column matters; an event from the name column ends the method
                // without a rebuild.
                if (dgv_spalten.CurrentCell.ColumnIndex != 0)
                {
                    return;
                }
                t_b_wert = false;
                t_b_wert = cls_konvertierung.p_f_object_als_bool_convert(dgv_spalten[0, dgv_spalten.CurrentCell.RowIndex].Value);
                if (cls_statics.p_eigenschaften.p_stop) return;
                t_b_wert = false;
                // The first read from Value is overwritten. Only EditedFormattedValue counts,
                // because it holds the tick the user has just clicked, even while the cell is
                // still being edited.
                t_b_wert = cls_konvertierung.p_f_object_als_bool_convert(dgv_spalten[0, dgv_spalten.CurrentCell.RowIndex].EditedFormattedValue);
                if (cls_statics.p_eigenschaften.p_stop) return;
                // A column can only be chosen from the table shown in the column grid, which is
                // the current table row. So that row is ticked too, and the builder will include
                // the column.
                if (t_b_wert)
                {
                    t_b_aktuelle_wert = false;
                    t_b_aktuelle_wert = cls_konvertierung.p_f_object_als_bool_convert(dgv_tabellen.CurrentRow.Cells["Wert"].Value);
                    if (cls_statics.p_eigenschaften.p_stop) return;
                    if (!t_b_aktuelle_wert)
                    {
                        // Written to the data table through the current row's index. This works
                        // because the grid rows follow the data table's order and the grid is not
                        // sorted.
                        pr_dt_tabellen.Rows[dgv_tabellen.CurrentRow.Index]["Wert"] = true;
                    }
                }
            }

            // ### 
            t_s = string.Empty;
            t_s = Convert.ToString(dgv_tabellen.CurrentRow.Cells["Name"].Value);
            // Clearing only happens for the table whose tick was just recorded by
            // pr_v_zellwert_setzen, so a RowValidated on another row leaves other tables alone.
            if (t_s == pr_aktuelle_tabelle)
            {
                t_b_wert = false;
                t_b_wert = cls_konvertierung.p_f_object_als_bool_convert(dgv_tabellen.CurrentRow.Cells["Wert"].Value);
                if (cls_statics.p_eigenschaften.p_stop) return;
                t_b_wert = false;
                t_b_wert = cls_konvertierung.p_f_object_als_bool_convert(dgv_tabellen.CurrentRow.Cells["Wert"].EditedFormattedValue);
                if (cls_statics.p_eigenschaften.p_stop) return;
                // The two branches together hold whenever the edited tick is false, whatever
                // pr_aktuelle_tabelle_wert is. So any unticked table loses all its column ticks.
                if ((t_b_wert == false && pr_aktuelle_tabelle_wert == true) || (t_b_wert == false && pr_aktuelle_tabelle_wert == false))
                {
                    t_i_7 = 0;
                    t_i_7 = pr_liste_tabellen.Count;
                    t_i_3 = 0;
                    for(int t_i = 0; t_i_3 < t_i_7; t_i_3++) 
                    {
                        t_i = t_i_3;
                        t_tabelle = null;
                        t_tabelle = pr_liste_tabellen[t_i];
                        if (t_tabelle.p_name == t_s)
                        {
                            t_i_5 = 0;
                            t_i_5 = t_tabelle.p_dt_spalten.Rows.Count;
                            t_i_x = 0;
                            for (t_i_2 = 0; t_i_x < t_i_5; t_i_x++)
                            {
                                t_i_2 = t_i_x;
                                t_dr_spalte = null;
                                t_dr_spalte = t_tabelle.p_dt_spalten.Rows[t_i_2];
                                try
                                {
                                    t_i_4 = t_i_4 + 1;
                                    // Each write is guarded on its own. A failure is reported with
                                    // a running counter and the loop goes on with the next column.
                                    t_dr_spalte["Wert"] = false;
                                }
                                catch (Exception f_ex)
                                {
                                    cls_try.p_f_err(f_ex, true, true, false, t_i_4 + "");
                                }
                            }
                            t_i_x = 0;
                            if (cls_statics.p_eigenschaften.p_stop) break;
                        }
                    }
                    t_i_3 = 0;
                }
            }

            // ### 
            pr_v_text_zusammenm_setzen();
        }
        #endregion

        #region CellValueChanged
        /// <summary>
        /// Shows the columns of the current table row. On first use it fills that table's
        /// p_dt_spalten from the database metadata: a leading "*" row and then one row per column,
        /// all unticked. Later calls reuse the filled rows, so earlier ticks are kept. Any failed
        /// step sets the global stop flag and binds nothing.
        /// </summary>
        private void pr_v_clb_tabellen_current_cell_changed_ausfuehren()
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ### Variablen
            cls_fb_tabelle_basis t_fb_tabelle_basis = null;
            cls_tabelle t_tabelle = null;
            cls_tabelle t_tabelle_x = null;
            DataRow t_dr_spalte = null;
            string t_s = null;
            bool t_b = false;
            // ### Hilfsvariablen
            int t_i_spalten_anzahl = 0;
            int t_i_2 = 0;
            int t_i_3 = 0;
            int t_i_4 = 0;
            int t_i_5 = 0;
            int t_i_x = 0;
            int t_i_step = 0;
            byte t_start = 1;
            if
            (
            cls_statics.p_eigenschaften.p_stop
            )
            {
                t_start = 0;
            }




            // ###
            byte t_start2 = 1;
            byte t_ende2 = t_start;
            for
            (
                byte t_for = t_start2;
                t_for == t_ende2;
                t_for++
            )
            {
                t_s = string.Empty;
                // The current row's name is the link between the grid row and the cls_tabelle
                // entry; the first entry with that name is used.
                t_s = Convert.ToString(dgv_tabellen.CurrentRow.Cells["Name"].Value);
                t_i_x = 0;
                t_i_x = pr_liste_tabellen.Count;
                t_i_2 = 0;
                for
                (
                    int t_i = 0;
                    t_i_2 < t_i_x;
                    t_i_2++
                )
                {
                    t_i = t_i_2;
                    t_tabelle_x = null;
                    t_tabelle_x = pr_liste_tabellen[t_i];
                    // The break keeps the first match.
                    if (t_tabelle_x.p_name == t_s)
                    {
                        t_tabelle = null;
                        t_tabelle = t_tabelle_x;
                        break;
                    }
                }
                t_i_2 = 0;
                if (cls_statics.p_eigenschaften.p_stop) break;

                t_i_step = t_i_step + 1;
                // Step 1: a grid name without a list entry stops the method.
                if (t_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, t_i_step + "");
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                // ### Tabelle/View suchen und holen
                t_fb_tabelle_basis = null;
                // Looks the name up among the user tables first and among the views second, so a
                // table and a view sharing a name would resolve to the table.
                t_fb_tabelle_basis = pr_fb_datenbank.p_fb_user_tabellen.p_f_item(t_tabelle.p_name);
                if (t_fb_tabelle_basis == null)
                {
                    t_fb_tabelle_basis = null;
                    t_fb_tabelle_basis = pr_fb_datenbank.p_fb_views.p_f_item(t_tabelle.p_name);
                }
                // ####################
                if (t_tabelle.p_dt_spalten.Rows.Count == 0)
                {

                    // Prüfen ob die FB-Tabellendaten leer sind.
                    if(t_fb_tabelle_basis.p_dt_fb_spalten != null)
                    {
                        // Column metadata that exists but is empty is refreshed through
                        // cls_code_fb_spalte. A false result stops the method with step 2.
                        if(t_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                        {
                            // ### 
                            t_b = false;
                            // The flags true and false are passed to the refresh as they stand;
                            // the method only relies on its bool result.
                            t_b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(t_fb_tabelle_basis, true, false);
                            t_i_step = t_i_step + 1;
                            if (!t_b)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, t_i_step + "");
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;
                        }

                        // ###
                        t_i_step = t_i_step + 1;
                        if (t_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, t_i_step + "");
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                        // ### 
                        t_tabelle.p_dt_spalten.Clear();
                        // "*" is always the first row. The builder writes it unquoted as Table.*,
                        // so the whole table can be taken with one tick.
                        t_tabelle.p_dt_spalten.Rows.Add(false, "*");
                        t_i_x = 0;
                        t_i_x = t_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                        t_i_3 = 0;
                        for(int t_i = 0;  t_i_3 < t_i_x; t_i_3++)
                        {
                            t_i = t_i_3;
                            t_dr_spalte = null;
                            t_dr_spalte = t_fb_tabelle_basis.p_dt_fb_spalten.Rows[t_i];
                            // Only the metadata's "ColumnName" value is copied; each new row
                            // starts unticked.
                            t_tabelle.p_dt_spalten.Rows.Add(false, t_dr_spalte["ColumnName"]);
                        }
                        t_i_3 = 0;   
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                }

                // ###
                t_i_step = t_i_step + 1;
                // A table that still has no column rows, for example because its metadata table
                // was null, stops the method here and the column grid keeps its old contents.
                if (t_tabelle.p_dt_spalten.Rows.Count == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, t_i_step + "");
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                // ### 

                pr_v_dgv_spalten_events_loeschen();
                // The grid events are detached while the source is swapped, so rebinding does not
                // fire the value-changed logic with a half-switched grid.
                pr_binding_source_dgv_spalten.DataSource = t_tabelle.p_dt_spalten;
                pr_v_dgv_spalten_events_setzen();
                // The column sizing is set again after the swap, so the tick column stays narrow
                // and the name column keeps filling the rest.
                dgv_spalten.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                dgv_spalten.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            t_ende2 = 0;

            // ### 
            t_fb_tabelle_basis = null;
            t_tabelle = null;
        }
        #endregion

        #region 
        /// <summary>
        /// Commits the tick the user is clicking into the cell's Value at once, instead of waiting
        /// for the cell to lose focus. For the table grid it also records the table name and the
        /// tick state, which the value-changed logic compares against later. Cells outside column 0
        /// are ignored.
        /// </summary>
        private void pr_v_zellwert_setzen(object sender)
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();

            // ### 
            if(sender == dgv_tabellen)
            {
                if (dgv_tabellen.CurrentCell.ColumnIndex != 0)
                {
                    return;
                }
                // Updating and repainting the current cell first makes the grid show the state
                // being edited before it is written back.
                dgv_tabellen.UpdateCellValue(dgv_tabellen.CurrentCell.ColumnIndex, dgv_tabellen.CurrentCell.RowIndex);
                dgv_tabellen.Refresh();

                pr_aktuelle_tabelle_wert = false;
                // Recorded before the write below, so the field holds the tick as the user just
                // set it.
                pr_aktuelle_tabelle_wert = cls_konvertierung.p_f_object_als_bool_convert(dgv_tabellen.CurrentCell.EditedFormattedValue);
                if (cls_statics.p_eigenschaften.p_stop) return;
                pr_aktuelle_tabelle = string.Empty;
                // Reads the name by index 1, the "Name" column of the table data table.
                pr_aktuelle_tabelle = Convert.ToString(dgv_tabellen.CurrentRow.Cells[1].Value);
                // Writing the edited value back as Value is what raises CellValueChanged, which
                // runs the tick rules and the rebuild.
                dgv_tabellen.CurrentCell.Value = cls_konvertierung.p_f_object_als_bool_convert(dgv_tabellen.CurrentCell.EditedFormattedValue);
                if (cls_statics.p_eigenschaften.p_stop) return;
            }
            // ### 
            if (sender == dgv_spalten)
            {
                if (dgv_spalten.CurrentCell.ColumnIndex != 0)
                {
                    return;
                }
                dgv_spalten.UpdateCellValue(dgv_spalten.CurrentCell.ColumnIndex, dgv_spalten.CurrentCell.RowIndex);
                dgv_spalten.Refresh();
                // The column grid only commits the tick; its CellValueChanged then runs the table
                // auto-tick and the rebuild.
                dgv_spalten.CurrentCell.Value = cls_konvertierung.p_f_object_als_bool_convert(dgv_spalten.CurrentCell.EditedFormattedValue);
                if (cls_statics.p_eigenschaften.p_stop) return;
            }
        }
        #endregion

        // ----------------------------------------
        #region Form-Events zuweisen/löschen
        #region Events setzen
        private void pr_v_dgv_tabellen_events_setzen()
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ###
            dgv_tabellen.CurrentCellChanged += new EventHandler(pr_v_clb_tabellen_current_cell_changed);
            // CellBeginEdit is only wired on the table grid, so only table ticks are committed
            // when editing starts.
            dgv_tabellen.CellBeginEdit += new DataGridViewCellCancelEventHandler(pr_v_clb_tabellen_beginn_edit);
            dgv_tabellen.CellValueChanged += new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            // RowValidated runs the same handler as CellValueChanged, so leaving a row also
            // re-applies the tick rules and rebuilds.
            dgv_tabellen.RowValidated += new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            dgv_tabellen.CurrentCellDirtyStateChanged += new EventHandler(pr_v_clb_tabellen_current_cell_dirty_state_changed);
            dgv_tabellen.CellContentClick += new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_content_click);
        }
        #endregion
        #region Events lösche
        /// <summary>
        /// Undoes exactly what pr_v_dgv_tabellen_events_setzen wires. Delegates made fresh from the
        /// same method still detach, because removal compares target and method.
        /// </summary>
        private void pr_v_dgv_tabellen_events_loeschen()
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();

            // ###
            dgv_tabellen.CurrentCellChanged -= new EventHandler(pr_v_clb_tabellen_current_cell_changed);
            dgv_tabellen.CellBeginEdit -= new DataGridViewCellCancelEventHandler(pr_v_clb_tabellen_beginn_edit);
            dgv_tabellen.CellValueChanged -= new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            dgv_tabellen.RowValidated -= new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            dgv_tabellen.CurrentCellDirtyStateChanged -= new EventHandler(pr_v_clb_tabellen_current_cell_dirty_state_changed);
            dgv_tabellen.CellContentClick -= new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_content_click);
        }
        #endregion

        #region Events setzen
        /// <summary>
        /// The column grid has no CurrentCellChanged or CellBeginEdit handler; its ticks are
        /// committed through the dirty-state and content-click events.
        /// </summary>
        private void pr_v_dgv_spalten_events_setzen()
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();
            // ###
            dgv_spalten.CellValueChanged += new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            // Wired to the shared handler, which checks the sender to apply the column rule.
            dgv_spalten.RowValidated += new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            dgv_spalten.CurrentCellDirtyStateChanged += new EventHandler(pr_v_clb_tabellen_current_cell_dirty_state_changed);
            dgv_spalten.CellContentClick += new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_content_click);
        }
        #endregion
        #region Events lösche
        /// <summary>
        /// Called around the DataSource swap in pr_v_clb_tabellen_current_cell_changed_ausfuehren,
        /// so the rebinding raises no handler.
        /// </summary>
        private void pr_v_dgv_spalten_events_loeschen()
        {
            // ### Startwerte ermitteln.
            cls_startwerte.p_v_default();

            // ###
            dgv_spalten.CellValueChanged -= new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            dgv_spalten.RowValidated -= new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_value_changed);
            dgv_spalten.CurrentCellDirtyStateChanged -= new EventHandler(pr_v_clb_tabellen_current_cell_dirty_state_changed);
            dgv_spalten.CellContentClick -= new DataGridViewCellEventHandler(pr_v_clb_tabellen_cell_content_click);
        }
        #endregion
        #endregion
        // ----------------------------------------
        #endregion
        #region Toolstrip Prozeduren
        #region Toolstrip-Dropdown-Menüs
        #endregion
        #endregion
        #region Button-Prozeduren

        #endregion
        #region Control-Prozeduren

        #endregion
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Frees only the container of designer components; the grids and text boxes are
            // children of the form and are disposed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog in an outer table of five columns and eleven rows, with fixed
        /// 10-pixel edges. Rows 1 to 6 hold the name and the five clause lines, each with a
        /// checkbox, a label and a text box, except the name line, which has no checkbox. Row 7
        /// takes the remaining height, with the options and message box on the left and the split
        /// table and column grids on the right. Row 9 holds the info and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle t_style_tabellen = new DataGridViewCellStyle();
            DataGridViewCellStyle t_style_spalten = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cb_spalten_titel = new CheckBox();
            this.cb_order_by = new CheckBox();
            this.cb_group_by = new CheckBox();
            this.cb_where = new CheckBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btn_beenden = new Button();
            this.btn_info = new Button();
            this.cb_join = new CheckBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.grb_optionen = new GroupBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.cb_berechnete_spalte = new CheckBox();
            this.cb_with_check_option = new CheckBox();
            this.tb_meldung = new TextBox();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.dgv_tabellen = new ns_bits_controls.GridControl();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.dgv_spalten = new ns_bits_controls.GridControl();
            this.tb_abfrage_name = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tb_spalten_titel = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lbl_group_by = new Label();
            this.lbl_order_by = new Label();
            this.tb_where = new TextBox();
            this.tb_join = new TextBox();
            this.tb_group_by = new TextBox();
            this.tb_order_by = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grb_optionen.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((ISupportInitialize)this.dgv_tabellen).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((ISupportInitialize)this.dgv_spalten).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.cb_spalten_titel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_order_by, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cb_group_by, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cb_where, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.cb_join, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.tb_abfrage_name, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_spalten_titel, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_group_by, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_order_by, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.tb_where, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_join, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_group_by, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_order_by, 3, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(584, 411);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cb_spalten_titel
            // 
            this.cb_spalten_titel.AutoSize = true;
            this.cb_spalten_titel.Dock = DockStyle.Fill;
            this.cb_spalten_titel.Location = new Point(16, 39);
            this.cb_spalten_titel.Margin = new Padding(6, 3, 3, 3);
            this.cb_spalten_titel.Name = "cb_spalten_titel";
            this.cb_spalten_titel.Size = new Size(15, 20);
            this.cb_spalten_titel.TabIndex = 0;
            this.cb_spalten_titel.UseVisualStyleBackColor = true;
            // 
            // cb_order_by
            // 
            this.cb_order_by.AutoSize = true;
            this.cb_order_by.Dock = DockStyle.Fill;
            this.cb_order_by.Location = new Point(16, 143);
            this.cb_order_by.Margin = new Padding(6, 3, 3, 3);
            this.cb_order_by.Name = "cb_order_by";
            this.cb_order_by.Size = new Size(15, 20);
            this.cb_order_by.TabIndex = 4;
            this.cb_order_by.UseVisualStyleBackColor = true;
            // 
            // cb_group_by
            // 
            this.cb_group_by.AutoSize = true;
            this.cb_group_by.Dock = DockStyle.Fill;
            this.cb_group_by.Location = new Point(16, 117);
            this.cb_group_by.Margin = new Padding(6, 3, 3, 3);
            this.cb_group_by.Name = "cb_group_by";
            this.cb_group_by.Size = new Size(15, 20);
            this.cb_group_by.TabIndex = 3;
            this.cb_group_by.UseVisualStyleBackColor = true;
            // 
            // cb_where
            // 
            this.cb_where.AutoSize = true;
            this.cb_where.Dock = DockStyle.Fill;
            this.cb_where.Location = new Point(16, 65);
            this.cb_where.Margin = new Padding(6, 3, 3, 3);
            this.cb_where.Name = "cb_where";
            this.cb_where.Size = new Size(15, 20);
            this.cb_where.TabIndex = 2;
            this.cb_where.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 3);
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_info, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(13, 368);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(558, 30);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = DockStyle.Fill;
            this.btn_beenden.Location = new Point(472, 1);
            this.btn_beenden.Margin = new Padding(1);
            this.btn_beenden.MinimumSize = new Size(85, 0);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new Size(85, 28);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Schliessen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // btn_info
            // 
            this.btn_info.AutoSize = true;
            this.btn_info.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_info.Dock = DockStyle.Fill;
            this.btn_info.FlatAppearance.BorderSize = 0;
            this.btn_info.FlatStyle = FlatStyle.Flat;
            this.btn_info.Image = ns_gartaria.Properties.Resources.fragezeichen_05_transparent;
            this.btn_info.Location = new Point(0, 0);
            this.btn_info.Margin = new Padding(0);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new Size(30, 30);
            this.btn_info.TabIndex = 1;
            this.btn_info.UseVisualStyleBackColor = true;
            // 
            // cb_join
            // 
            this.cb_join.AutoSize = true;
            this.cb_join.Dock = DockStyle.Fill;
            this.cb_join.Location = new Point(16, 91);
            this.cb_join.Margin = new Padding(6, 3, 3, 3);
            this.cb_join.Name = "cb_join";
            this.cb_join.Size = new Size(15, 20);
            this.cb_join.TabIndex = 5;
            this.cb_join.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.grb_optionen, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_meldung, 0, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(10, 169);
            this.tableLayoutPanel3.Margin = new Padding(0, 3, 3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new Size(156, 192);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // grb_optionen
            // 
            this.grb_optionen.AutoSize = true;
            this.grb_optionen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grb_optionen.Controls.Add(this.tableLayoutPanel5);
            this.grb_optionen.Dock = DockStyle.Fill;
            this.grb_optionen.Location = new Point(0, 3);
            this.grb_optionen.Margin = new Padding(0, 3, 3, 3);
            this.grb_optionen.Name = "grb_optionen";
            this.grb_optionen.Size = new Size(153, 65);
            this.grb_optionen.TabIndex = 1;
            this.grb_optionen.TabStop = false;
            this.grb_optionen.Text = "Optionen";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.cb_berechnete_spalte, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cb_with_check_option, 0, 1);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 16);
            this.tableLayoutPanel5.Margin = new Padding(0, 3, 3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.Size = new Size(147, 46);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // cb_berechnete_spalte
            // 
            this.cb_berechnete_spalte.AutoSize = true;
            this.cb_berechnete_spalte.Dock = DockStyle.Fill;
            this.cb_berechnete_spalte.Location = new Point(3, 3);
            this.cb_berechnete_spalte.Name = "cb_berechnete_spalte";
            this.cb_berechnete_spalte.Size = new Size(141, 17);
            this.cb_berechnete_spalte.TabIndex = 1;
            this.cb_berechnete_spalte.Text = "Berechnete Spalte";
            this.cb_berechnete_spalte.UseVisualStyleBackColor = true;
            // 
            // cb_with_check_option
            // 
            this.cb_with_check_option.AutoSize = true;
            this.cb_with_check_option.Dock = DockStyle.Fill;
            this.cb_with_check_option.Location = new Point(3, 26);
            this.cb_with_check_option.Name = "cb_with_check_option";
            this.cb_with_check_option.Size = new Size(141, 17);
            this.cb_with_check_option.TabIndex = 6;
            this.cb_with_check_option.Text = "WITH CHECK OPTION";
            this.cb_with_check_option.UseVisualStyleBackColor = true;
            // 
            // tb_meldung
            // 
            this.tb_meldung.BorderStyle = BorderStyle.FixedSingle;
            this.tb_meldung.Dock = DockStyle.Fill;
            this.tb_meldung.Location = new Point(3, 74);
            this.tb_meldung.Multiline = true;
            this.tb_meldung.Name = "tb_meldung";
            this.tb_meldung.Size = new Size(150, 115);
            this.tb_meldung.TabIndex = 2;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(170, 167);
            this.tableLayoutPanel6.Margin = new Padding(1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new Size(403, 196);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(1, 1);
            this.splitContainer1.Margin = new Padding(1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel7);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel8);
            this.splitContainer1.Size = new Size(401, 194);
            this.splitContainer1.SplitterDistance = 185;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.dgv_tabellen, 0, 0);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new Point(0, 0);
            this.tableLayoutPanel7.Margin = new Padding(1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new Size(185, 194);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // dgv_tabellen
            // 
            this.dgv_tabellen.BackgroundColor = Color.White;
            this.dgv_tabellen.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            t_style_tabellen.Alignment = DataGridViewContentAlignment.MiddleLeft;
            t_style_tabellen.BackColor = SystemColors.Window;
            t_style_tabellen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            t_style_tabellen.ForeColor = SystemColors.ControlText;
            t_style_tabellen.SelectionBackColor = SystemColors.Highlight;
            t_style_tabellen.SelectionForeColor = SystemColors.HighlightText;
            t_style_tabellen.WrapMode = DataGridViewTriState.False;
            this.dgv_tabellen.DefaultCellStyle = t_style_tabellen;
            this.dgv_tabellen.Dock = DockStyle.Fill;
            this.dgv_tabellen.Location = new Point(2, 2);
            this.dgv_tabellen.Margin = new Padding(2);
            this.dgv_tabellen.Name = "dgv_tabellen";
            this.dgv_tabellen.p_dgv_daten_einfrieren = false;
            this.dgv_tabellen.p_schrift_farbe = SystemColors.ControlText;
            this.dgv_tabellen.p_spalten_ausgeblendet = false;
            this.dgv_tabellen.p_spalten_reihenfolge_geaendert = false;
            this.dgv_tabellen.p_strift = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgv_tabellen.Size = new Size(181, 190);
            this.dgv_tabellen.TabIndex = 0;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Controls.Add(this.dgv_spalten, 0, 0);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new Point(0, 0);
            this.tableLayoutPanel8.Margin = new Padding(1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 194F));
            this.tableLayoutPanel8.Size = new Size(212, 194);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // dgv_spalten
            // 
            this.dgv_spalten.BackgroundColor = Color.White;
            this.dgv_spalten.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            t_style_spalten.Alignment = DataGridViewContentAlignment.MiddleLeft;
            t_style_spalten.BackColor = SystemColors.Window;
            t_style_spalten.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            t_style_spalten.ForeColor = SystemColors.ControlText;
            t_style_spalten.SelectionBackColor = SystemColors.Highlight;
            t_style_spalten.SelectionForeColor = SystemColors.HighlightText;
            t_style_spalten.WrapMode = DataGridViewTriState.False;
            this.dgv_spalten.DefaultCellStyle = t_style_spalten;
            this.dgv_spalten.Dock = DockStyle.Fill;
            this.dgv_spalten.Location = new Point(2, 2);
            this.dgv_spalten.Margin = new Padding(2);
            this.dgv_spalten.Name = "dgv_spalten";
            this.dgv_spalten.p_dgv_daten_einfrieren = false;
            this.dgv_spalten.p_schrift_farbe = SystemColors.ControlText;
            this.dgv_spalten.p_spalten_ausgeblendet = false;
            this.dgv_spalten.p_spalten_reihenfolge_geaendert = false;
            this.dgv_spalten.p_strift = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgv_spalten.Size = new Size(208, 190);
            this.dgv_spalten.TabIndex = 0;
            // 
            // tb_abfrage_name
            // 
            this.tb_abfrage_name.Dock = DockStyle.Fill;
            this.tb_abfrage_name.Location = new Point(172, 13);
            this.tb_abfrage_name.Name = "tb_abfrage_name";
            this.tb_abfrage_name.Size = new Size(399, 20);
            this.tb_abfrage_name.TabIndex = 4;
            this.tb_abfrage_name.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(37, 13);
            this.label1.Margin = new Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(129, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Name der Abfrage";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(37, 39);
            this.label2.Margin = new Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(129, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Spalten Titel";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tb_spalten_titel
            // 
            this.tb_spalten_titel.Dock = DockStyle.Fill;
            this.tb_spalten_titel.Location = new Point(172, 39);
            this.tb_spalten_titel.Name = "tb_spalten_titel";
            this.tb_spalten_titel.Size = new Size(399, 20);
            this.tb_spalten_titel.TabIndex = 6;
            this.tb_spalten_titel.WordWrap = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(37, 65);
            this.label3.Margin = new Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(129, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "WHERE";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(37, 91);
            this.label4.Margin = new Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(129, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "JOIN";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_group_by
            // 
            this.lbl_group_by.AutoSize = true;
            this.lbl_group_by.Dock = DockStyle.Fill;
            this.lbl_group_by.Location = new Point(37, 117);
            this.lbl_group_by.Margin = new Padding(3);
            this.lbl_group_by.Name = "lbl_group_by";
            this.lbl_group_by.Size = new Size(129, 20);
            this.lbl_group_by.TabIndex = 9;
            this.lbl_group_by.Text = "GROUP BY";
            this.lbl_group_by.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_order_by
            // 
            this.lbl_order_by.AutoSize = true;
            this.lbl_order_by.Dock = DockStyle.Fill;
            this.lbl_order_by.Location = new Point(37, 143);
            this.lbl_order_by.Margin = new Padding(3);
            this.lbl_order_by.Name = "lbl_order_by";
            this.lbl_order_by.Size = new Size(129, 20);
            this.lbl_order_by.TabIndex = 10;
            this.lbl_order_by.Text = "ORDER BY";
            this.lbl_order_by.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tb_where
            // 
            this.tb_where.Dock = DockStyle.Fill;
            this.tb_where.Location = new Point(172, 65);
            this.tb_where.Name = "tb_where";
            this.tb_where.Size = new Size(399, 20);
            this.tb_where.TabIndex = 11;
            this.tb_where.WordWrap = false;
            // 
            // tb_join
            // 
            this.tb_join.Dock = DockStyle.Fill;
            this.tb_join.Location = new Point(172, 91);
            this.tb_join.Name = "tb_join";
            this.tb_join.Size = new Size(399, 20);
            this.tb_join.TabIndex = 12;
            this.tb_join.WordWrap = false;
            // 
            // tb_group_by
            // 
            this.tb_group_by.Dock = DockStyle.Fill;
            this.tb_group_by.Location = new Point(172, 117);
            this.tb_group_by.Name = "tb_group_by";
            this.tb_group_by.Size = new Size(399, 20);
            this.tb_group_by.TabIndex = 13;
            this.tb_group_by.WordWrap = false;
            // 
            // tb_order_by
            // 
            this.tb_order_by.Dock = DockStyle.Fill;
            this.tb_order_by.Location = new Point(172, 143);
            this.tb_order_by.Name = "tb_order_by";
            this.tb_order_by.Size = new Size(399, 20);
            this.tb_order_by.TabIndex = 14;
            this.tb_order_by.WordWrap = false;
            // 
            // frm_view_optionen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 411);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new Size(600, 450);
            this.Name = "frm_view_optionen";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "frm_view_optionen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grb_optionen.ResumeLayout(false);
            this.grb_optionen.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((ISupportInitialize)this.dgv_tabellen).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            ((ISupportInitialize)this.dgv_spalten).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Designer fields for the controls built in InitializeComponent; the handlers above reach
        /// the controls through these fields.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btn_beenden;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox grb_optionen;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox cb_spalten_titel;
        private CheckBox cb_berechnete_spalte;
        private CheckBox cb_where;
        private CheckBox cb_group_by;
        private CheckBox cb_order_by;
        private CheckBox cb_join;
        private CheckBox cb_with_check_option;
        private TableLayoutPanel tableLayoutPanel6;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// The table grid, an ns_bits_controls.GridControl; the code above uses it through the
        /// DataGridView members.
        /// </summary>
        private ns_bits_controls.GridControl dgv_tabellen;
        private TableLayoutPanel tableLayoutPanel8;
        /// <summary>
        /// The column grid; its data source is swapped to the p_dt_spalten of the current table.
        /// </summary>
        private ns_bits_controls.GridControl dgv_spalten;
        private Label label1;
        private TextBox tb_abfrage_name;
        private TextBox tb_meldung;
        private Button btn_info;
        private Label label2;
        private TextBox tb_spalten_titel;
        private Label label3;
        private Label label4;
        private Label lbl_group_by;
        private Label lbl_order_by;
        private TextBox tb_where;
        private TextBox tb_join;
        private TextBox tb_group_by;
        private TextBox tb_order_by;
    }
}
