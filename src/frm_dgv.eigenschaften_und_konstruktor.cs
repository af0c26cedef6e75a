/*
 * Sets up the state and wiring of a form that shows a database table or view in a data grid, with
 * a second grid for filter input. Properties here turn a button mode into captions and visibility
 * for the OK and Beenden buttons, show and log status messages, and bind an assigned data table
 * through a BindingSource while keeping a copy of it. The constructor builds the controls,
 * registers the form in the global window list, hooks every form, button, checkbox and label
 * event, and sets Cancel as the dialog result. p_f_initialisieren must run before the form is
 * used: it checks its arguments, resets the change and message lists, and in data mode reloads the
 * table's columns and looks up the view's base tables. It then prepares the filter cell styles and
 * double buffering, and on every path it registers the form with its database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ns_bits_controls;

namespace ns_gartaria
{
	public partial class frm_dgv : Form
	{
		#region Eigenschaften

		/// <summary>
		/// Each mode sets the captions and visibility of btn_ok and btn_beenden. The abbrechen mode
		/// changes only btn_beenden, so btn_ok keeps the visibility an earlier mode gave it. A
		/// value matched by no branch changes no button and is still stored.
		/// </summary>
		internal pc_enum.button_modus p_button_modus
		{
			get
			{
				return pr_button_modus;
			}
			set
			{
				if (value == pc_enum.button_modus.none)
				{
					btn_ok.Visible = false;
					btn_beenden.Visible = false;
				}
				else if (value == pc_enum.button_modus.ok)
				{
					btn_ok.Text = "OK";
					btn_ok.Visible = true;
					btn_beenden.Visible = false;
				}
				else if (value == pc_enum.button_modus.beenden)
				{
					btn_ok.Visible = false;
					btn_beenden.Text = "Beenden";
					btn_beenden.Visible = true;
				}
				else if (value == pc_enum.button_modus.ok_beenden)
				{
					btn_ok.Text = "OK";
					btn_ok.Visible = true;
					btn_beenden.Text = "Beenden";
					btn_beenden.Visible = true;
				}
				else if (value == pc_enum.button_modus.abbrechen)
				{
					btn_beenden.Text = "Abbrechen";
					btn_beenden.Visible = true;
				}
				else if (value == pc_enum.button_modus.uebernehmen_abbrechen)
				{
					// p_fb_view is null unless p_f_initialisieren ran in data mode and found view
					// relations for the table. Exceptions from setting the captions in this branch
					// are ignored.
					if (p_fb_view == null)
					{
						try
						{
							btn_ok.Text = "Übernehmen";
							btn_ok.Visible = true;
							btn_beenden.Text = "Abbrechen";
							btn_beenden.Visible = true;
						}
						catch
						{
						}
					}
					else
					{
						// p_anz_basis_tabellen is the number of view relation rows recorded in
						// p_f_initialisieren.
						if (p_fb_view.p_anz_basis_tabellen < 2)
						{
							btn_ok.Text = "Übernehmen";
							btn_ok.Visible = true;
							btn_beenden.Text = "Abbrechen";
							btn_beenden.Visible = true;
						}
						else
						{
							btn_ok.Text = "Übernehmen";
							btn_ok.Visible = true;
							btn_beenden.Text = "Abbrechen";
							btn_beenden.Visible = true;
						}
					}
				}
				else if (value == pc_enum.button_modus.tabelle_aktualisieren_beenden)
				{
					btn_ok.Text = "Tabelle aktualisieren";
					btn_ok.Visible = true;
					btn_beenden.Text = "Beenden";
					btn_beenden.Visible = true;
				}

				// The mode is stored only after the buttons are updated, so the getter returns the
				// mode the buttons already show.
				pr_button_modus = value;
			}
		}

		/// <summary>
		/// Assigning a table applies the case-sensitivity setting to it and stores a converted
		/// DataTable.Copy, with structure and rows, in p_dt_daten_bck. It then points the binding
		/// source at the new table. Assigning null clears the backup and unbinds the source.
		/// </summary>
		internal cls_datatable p_dt_daten
		{
			get
			{
				return pr_dt_daten;
			}
			set
			{
				pr_dt_daten = value;
				if (value != null) pr_dt_daten.CaseSensitive = pr_gross_kleinschreibung_beachten;

				// The backup is cleared first, so a null assignment leaves no stale copy from an
				// earlier table.
				p_dt_daten_bck = null;
				if (value != null) p_dt_daten_bck = cls_konvertierung.p_f_datatable_zu_cls_datatable(value.Copy());

				// The BindingSource is created once and reused; later assignments only swap its
				// DataSource.
				if (p_binding_source_daten == null) p_binding_source_daten = new BindingSource();
				p_binding_source_daten.DataSource = value;
			}
		}

		internal uc_dgv p_dgv_filter
		{
			get
			{
				return dgv_filter;
			}
		}

		internal uc_dgv p_dgv_daten
		{
			get
			{
				return dgv_daten;
			}
		}

		internal Button p_btn_ok
		{
			get
			{
				return btn_ok;
			}
		}

		internal CheckBox p_cb_filtern
		{
			get
			{
				return cb_filtern;
			}
		}

		internal Color p_background_color_backup { get; set; }

		internal DateTime p_startzeit { get; set; }

		/// <summary>
		/// Non-empty messages are added to p_liste_meldungen, which p_f_initialisieren creates.
		/// Setting a non-empty message before that call would hit a null list.
		/// </summary>
		internal string p_meldung
		{
			get
			{
				return pr_meldung;
			}
			set
			{
				pr_meldung = value;

				if (lbl_meldung != null)
				{
					try
					{
						lbl_meldung.Text = value;
					}
					catch
					{
					}
				}

				// An empty message restores only the default font; the last fore color stays.
				if (string.IsNullOrEmpty(value))
				{
					if (pr_lbl_meldung_font_default != null) lbl_meldung.Font = pr_lbl_meldung_font_default;
				}
				else
				{
					// Every non-empty message is logged in order, duplicates included.
					p_liste_meldungen.Add(value);

					lbl_meldung.ForeColor = cls_statics.p_color_blau;
					if (pr_lbl_meldung_font_default != null) lbl_meldung.Font = pr_lbl_meldung_font_default;

					// A "Hinweis: " message keeps its prefix on screen but is shown in red bold.
					if (value.StartsWith("Hinweis: "))
					{
						lbl_meldung.ForeColor = cls_statics.p_color_rot;
						lbl_meldung.Font = cls_statics.p_font_arial_9_fett;
					}

					if (value.StartsWith("rot"))
					{
						lbl_meldung.Text = lbl_meldung.Text.Substring(3);
						lbl_meldung.ForeColor = cls_statics.p_color_rot;
						lbl_meldung.Font = cls_statics.p_font_arial_9_fett;
					}
				}
			}
		}

		/// <summary>
		/// The grid's user column reordering and the column-order event handlers are switched
		/// together, so handlers are attached exactly when reordering is allowed.
		/// </summary>
		internal bool p_daten_mode_spalten_verschieben_aktiviert
		{
			get
			{
				return pr_daten_mode_spalten_verschieben_aktiviert;
			}
			set
			{
				pr_daten_mode_spalten_verschieben_aktiviert = value;

				if (value == false)
				{
					dgv_daten.AllowUserToOrderColumns = false;
					pr_v_dgv_daten_events_spalten_reihenfolge_deaktivieren();
				}
				else
				{
					dgv_daten.AllowUserToOrderColumns = true;
					pr_v_dgv_daten_events_spalten_reihenfolge_aktivieren();
				}
			}
		}

		/// <summary>
		/// Minimum form size when the filter grid is not shown; it is 200 pixels narrower than the
		/// size with filter.
		/// </summary>
		private Size pr_minimum_size_ohne_filter
		{
			get
			{
				return new Size(450, 400);
			}
		}

		private Size pr_minimum_size_mit_filter
		{
			get
			{
				return new Size(650, 400);
			}
		}

		/// <summary>
		/// Passes straight through to dgv_daten.MultiSelect, with no state of its own.
		/// </summary>
		private bool pr_dgv_daten_multiselect
		{
			get
			{
				return dgv_daten.MultiSelect;
			}
			set
			{
				dgv_daten.MultiSelect = value;
			}
		}

		/// <summary>
		/// Starts as none without running the setter, so the buttons keep their designer state
		/// until a mode is assigned.
		/// </summary>
		private pc_enum.button_modus pr_button_modus = pc_enum.button_modus.none;

		internal pc_enum.dgv_modus p_dgv_modus { get; set; } = pc_enum.dgv_modus.none;
		internal List<cls_fb_view_spalte> p_liste_fb_view_spalten { get; set; } = null;
		/// <summary>
		/// These change lists stay null until p_f_initialisieren creates them.
		/// </summary>
		internal List<cls_datensatz> p_liste_neue_dt_rows { get; set; } = null;
		internal List<cls_datensatz> p_liste_geloeschte_dt_rows { get; set; } = null;
		internal List<cls_datensatz> p_liste_geaenderte_dt_rows { get; set; } = null;
		internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;
		internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = null;

		private cls_datatable pr_dt_daten = null;

		/// <summary>
		/// Filled by the p_dt_daten setter with a copy of the data as it was when the table was
		/// assigned.
		/// </summary>
		internal cls_datatable p_dt_daten_bck { get; set; } = null;
		internal cls_fb_view_objekte p_view { get; set; } = null;
		/// <summary>
		/// Set only in data mode, and only when the table name has view relations; otherwise null.
		/// </summary>
		internal cls_fb_view p_fb_view { get; set; } = null;
		internal BindingSource p_binding_source_daten { get; set; } = null;
		internal SortedDictionary<int, string> p_dgv_daten_liste_sichtbare_spalten_sortiert { get; set; } = null;
		internal DataGridViewCell p_dgv_spalte_verschieben_start_zelle { get; set; } = null;
		internal List<string> p_liste_meldungen { get; set; } = null;
		internal string p_frm_titel { get; set; } = null;

		private string pr_meldung = null;

		internal string p_aktuelle_spalte_name { get; set; } = null;
		internal string p_spalte_letzte_visible_true_name { get; set; } = null;
		internal int p_erste_taste_key_value { get; set; } = 0;
		internal int p_zelle_wert_ziel { get; set; } = 0;
		internal int p_zelle_wert_start { get; set; } = 0;
		internal int p_spalte_index_to_recolor { get; set; } = 0;
		internal int p_zeile_index_to_recolor { get; set; } = 0;

		private bool pr_daten_mode_spalten_verschieben_aktiviert = false;

		/// <summary>
		/// Set true at the end of the constructor.
		/// </summary>
		internal bool p_neu_nummerierung_abgeschlossen { get; set; } = false;
		internal bool p_filterung_aktiv { get; set; } = false;
		internal bool p_frm_load_wird_ausgefuehrt { get; set; } = false;
		internal bool p_frm_close_wird_ausgefuehrt { get; set; } = false;
		internal bool p_daten_enthalten_spalte_typ_byte_array { get; set; } = false;
		internal bool p_maustaste_gedrueckt { get; set; } = false;
		internal bool p_dgv_nicht_aktualisieren { get; set; } = false;

		private pc_enum.dgv_mouse_click_bereich pr_dgv_mouse_click_bereich { get; set; } = pc_enum.dgv_mouse_click_bereich.none;
		private cls_datatable pr_dt_filter { get; set; } = null;
		private uc_dgv pr_dgv_filter { get; set; } = null;
		private DataGridViewTextBoxEditingControl pr_dgv_tb_editing_control { get; set; } = null;
		private DataGridViewCellStyle pr_style_default { get; set; } = null;
		private DataGridViewCellStyle pr_style_filter_aktiv { get; set; } = null;
		private Control pr_dgv_filter_edit_control { get; set; } = null;
		private MouseButtons pr_dgv_daten_mode_mouse_buttons { get; set; } = MouseButtons.None;
		private Font pr_lbl_meldung_font_default { get; set; } = null;
		private ToolTip pr_tooltip { get; set; } = null;
		private string pr_text { get; set; } = null;
		private string pr_primary_key_spalte_name { get; set; } = null;
		private string pr_primary_key_value { get; set; } = null;
		private string pr_dt_spalte_letzte_name { get; set; } = null;
		private int pr_spalte_index { get; set; } = 0;
		private int pr_dgv_daten_mode_anz_clicks { get; set; } = 0;
		private int pr_dgv_daten_mode_col_index { get; set; } = 0;
		private int pr_dgv_daten_mode_row_index { get; set; } = 0;
		private bool pr_dgv_virtual_mode { get; set; } = false;
		private bool pr_gross_kleinschreibung_beachten { get; set; } = false;
		private bool pr_aenderung_nicht_uebernehmen { get; set; } = false;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Default start values are applied before the controls are built. The form is added to the
		/// global window list before any event handler is attached.
		/// </summary>
		public frm_dgv()
		{
			cls_startwerte.p_v_default();

			this.DoubleBuffered = true;

			InitializeComponent();

			cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

			//Ereignisse
			this.Load += new System.EventHandler(pr_v_frm_load);
			this.Shown += new System.EventHandler(pr_v_frm_shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(pr_v_frm_closing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(pr_v_frm_closed);
			this.SizeChanged += new System.EventHandler(pr_v_frm_size_changed);
			
			btn_ok.Click += new System.EventHandler(pr_v_btn_ok_click);
			btn_beenden.Click += new System.EventHandler(pr_v_btn_beenden_click);
			btn_info.Click += new System.EventHandler(pr_v_btn_info_click);
			btn_anfang.Click += new System.EventHandler(pr_v_btn_anfang_click);
			btn_ende.Click += new System.EventHandler(pr_v_btn_ende_click);

			cb_filtern.CheckedChanged += new System.EventHandler(pr_v_cb_filtern_checked_changed);
			cb_gross_kleinschreibung.CheckedChanged += new System.EventHandler(pr_v_cb_gross_kleinschreibung_checked_changed);

			lbl_meldung.MouseClick += new MouseEventHandler(pr_v_lbl_meldung_click);

			// Cancel is the default result, so closing the dialog by any path that does not set
			// another result reports Cancel.
			this.DialogResult = DialogResult.Cancel;
			this.Icon = Properties.Resources.fBb_06_256x256_ico;
			p_neu_nummerierung_abgeschlossen = true;
		}

		#endregion

		#region Eigene Kommandos

		/// <summary>
		/// Returns true only if every check and lookup succeeds. Errors go through the global stop
		/// flag, and the counter pl_proz_anzahl identifies which step failed.
		/// </summary>
		internal bool p_f_initialisieren(cls_fb_tabelle_basis l_fb_tabelle_basis, pc_enum.dgv_modus l_dgv_modus)
		{
			//Startwerte setzen.
			cls_startwerte.p_v_default();

			//Variablen
			bool pl_return = false;
			cls_datatable pl_fb_view_relations = null;
			Type pl_type;
			PropertyInfo pl_system_reflection_propertyinfo = null;
			object pl_object = null;
			bool pl_bool = false;

			int pl_proz_anzahl = 0;
			byte pl_durchlauf = 1;

			// The loop runs exactly once, so break acts as a jump past the remaining checks.
			for (byte i = 1; i == 1; i++)
			{
				//************** Fehlerüberprüfung_Anfang ****************

				pl_proz_anzahl++;

				// The error text is the form plus the step counter: a null table reports 1, and a
				// none mode reports 2 once the table check has passed.
				if (l_fb_tabelle_basis == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + pl_proz_anzahl);
				if (cls_statics.p_eigenschaften.p_stop == true) break;

				pl_proz_anzahl++;

				if (l_dgv_modus == pc_enum.dgv_modus.none) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + pl_proz_anzahl);
				if (cls_statics.p_eigenschaften.p_stop == true) break;
			}

			// When the stop flag is set, pl_durchlauf becomes 0, the next loop's condition 1 == 0
			// is false, the setup is skipped and false is returned.
			if (cls_statics.p_eigenschaften.p_stop == true) pl_durchlauf = 0;

			//************** Fehlerüberprüfung_Ende ****************

			for (byte i = 1; i == pl_durchlauf; i++)
			{
				// The label is cleared directly rather than through p_meldung, so nothing is
				// logged.
				lbl_meldung.Text = string.Empty;

				// Fresh lists are created on every call, so change tracking and the message log
				// start empty.
				p_liste_neue_dt_rows = null;
				p_liste_neue_dt_rows = new List<cls_datensatz>();
				p_liste_geloeschte_dt_rows = null;
				p_liste_geloeschte_dt_rows = new List<cls_datensatz>();
				p_liste_geaenderte_dt_rows = null;
				p_liste_geaenderte_dt_rows = new List<cls_datensatz>();
				p_liste_meldungen = null;
				p_liste_meldungen = new List<string>();
				p_fb_tabelle_basis = null;
				p_fb_tabelle_basis = l_fb_tabelle_basis;
				p_fb_datenbank = null;
				p_fb_datenbank = l_fb_tabelle_basis.p_fb_datenbank;
				p_dgv_modus = l_dgv_modus;

				if (l_dgv_modus == pc_enum.dgv_modus.daten)
				{
					byte pl_spalten_aktualisieren=1;
					pl_spalten_aktualisieren=1;
					// In the direct-input output function the column refresh is skipped, and only
					// the view lookup below runs.
					if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.direkteingabe_ausfuehren_datenausgabe) pl_spalten_aktualisieren=0;
					if (pl_spalten_aktualisieren==1)
					{

					//Zur Sicherheit die Tabelle aus der Datenbank prüfen bzw. einlesen.
					pl_bool = false;
					// If the refresh fails, the stop flag is set and break leaves the setup loop
					// with pl_return still false.
					pl_bool = cls_code_fb_neu.p_f_fb_spalten_aktualisieren(p_fb_tabelle_basis, true);
					pl_proz_anzahl++;
					if (pl_bool == false) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", pl_proz_anzahl));
					if (cls_statics.p_eigenschaften.p_stop == true) break;

					}
				}

				//Prüfen ob ein View mit den spezifizierten Tabellen vorhanden ist.
				if (l_dgv_modus == pc_enum.dgv_modus.daten)
				{
					pl_fb_view_relations = null;
					// A null result is an error. Zero rows means the table is not a view, and
					// p_fb_view stays null.
					pl_fb_view_relations = cls_code_fb.p_f_fb_view_relations(p_fb_datenbank, l_fb_tabelle_basis.p_name);
					pl_proz_anzahl++;
					if (pl_fb_view_relations == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", pl_proz_anzahl));
					if (cls_statics.p_eigenschaften.p_stop == true) break;

					p_fb_view = null;
					if (pl_fb_view_relations.Rows.Count != 0)
					{
						p_fb_view = l_fb_tabelle_basis.p_fb_datenbank.p_fb_views.p_f_item(l_fb_tabelle_basis.p_name);
						pl_proz_anzahl++;
						if (p_fb_view == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", pl_proz_anzahl));
						if (cls_statics.p_eigenschaften.p_stop == true) break;

						// The relation row count is stored as the view's base-table count, which
						// the button mode setter reads.
						p_fb_view.p_anz_basis_tabellen = pl_fb_view_relations.Rows.Count;

						p_view = null;
						p_view = new cls_fb_view_objekte();
						p_view.p_name = l_fb_tabelle_basis.p_name;
						p_view.p_fb_datenbank = p_fb_datenbank;

						//Alle benötigten Tabellenspalten auf sichtbar setzen.
						pl_bool = false;
						// Only the global stop flag decides whether to abort here; the returned
						// value is not checked.
						pl_bool = cls_code_fb_neu.p_f_alle_benoetigten_fb_spalten_werden_angezeigt(p_view, this);
						if (cls_statics.p_eigenschaften.p_stop == true) break;
					}
				}

				// Layout is suspended for the style and buffering setup. The resumes after the
				// loop run on every path.
				this.SuspendLayout();
				dgv_daten.SuspendLayout();

				pr_style_default = null;
				// The filter style starts from dgv_filter's default style. The active-filter style
				// is a clone that differs only in back color.
				pr_style_default = dgv_filter.DefaultCellStyle.Clone();
				pr_style_default.BackColor = cls_statics.p_color_dgv_background_filter_leer;
				pr_style_default.Font = cls_statics.p_font_ms_ref_sans_serif_9;
				pr_style_default.ForeColor = cls_statics.p_text_farbe_blau;
				pr_style_default.Alignment = DataGridViewContentAlignment.TopLeft;
				pr_style_default.WrapMode = DataGridViewTriState.True;

				pr_style_filter_aktiv = null;
				pr_style_filter_aktiv = pr_style_default.Clone();
				pr_style_filter_aktiv.BackColor = cls_statics.p_color_dgv_background_filter_aktiv;

				//DataGridView DoubleBuffered aktivieren (30.5.2017)
				pl_type = dgv_daten.GetType();
				// DoubleBuffered is a non-public instance property, so it is set through
				// reflection. The GetValue calls around SetValue only read the value back.
				pl_system_reflection_propertyinfo = pl_type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
				pl_object = pl_system_reflection_propertyinfo.GetValue(dgv_daten);
				pl_system_reflection_propertyinfo.SetValue(dgv_daten, true, null);
				pl_object = pl_system_reflection_propertyinfo.GetValue(dgv_daten);

				pl_type = dgv_filter.GetType();
				pl_system_reflection_propertyinfo = pl_type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
				pl_object = pl_system_reflection_propertyinfo.GetValue(dgv_filter);
				pl_system_reflection_propertyinfo.SetValue(dgv_filter, true, null);
				pl_object = pl_system_reflection_propertyinfo.GetValue(dgv_filter);

				// Reached only when no step broke out of the loop.
				pl_return = true;
			}

			// The form is added to the database's window list whenever a database was assigned,
			// including after a failed step.
			if (p_fb_datenbank != null) p_fb_datenbank.p_liste_fenster.Add(this);

			dgv_daten.ResumeLayout();
			this.ResumeLayout(false);

			// Disposes the relations table through the helper; it is still null if data mode never
			// fetched it.
			pl_fb_view_relations = cls_dispose.p_f_dispose_cls_datatable(pl_fb_view_relations);
			pl_fb_view_relations = null;

			return pl_return;
		}

		#endregion
	}
}
