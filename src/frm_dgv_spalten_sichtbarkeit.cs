/*
 * Lists the columns of a data grid in a checked list box and writes the user's choice back to the
 * grid, to the table's per-column visibility flags and, while filtering is active, to the filter
 * grid. The constructor registers the form in the global window list, and the caller must then run
 * p_f_initialisieren, which takes the database, table and grid from the frm_dgv and registers
 * the dialog with the table and the database. Load fills the list and attaches the button
 * handlers, the OK handler applies the choice, and closing undoes every registration. Every step
 * is skipped once the shared p_stop flag is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ns_bits_controls;

namespace ns_gartaria {
    public partial class frm_dgv_spalten_sichtbarkeit : Form {
        /// <summary>
        /// Window title; when null or empty, Load falls back to the program title from the shared
        /// properties, and if that is empty too the designer text stays.
        /// </summary>
        internal String p_frm_titel { get; set; } = null;
        /// <summary>
        /// These four references are null until p_f_initialisieren succeeds; Load and the OK
        /// handler use them without null checks.
        /// </summary>
        cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
        cls_fb_tabelle_basis pr_fb_tabelle_basis { get; set; } = null;
        frm_dgv pr_frm_dgv { get; set; } = null;
        uc_dgv pr_dgv_daten { get; set; } = null;

        /// <summary>
        /// Registration in the global window list happens here, before any initialisation, and is
        /// reversed in pr_v_frm_schliessen_aktionen when the form closes.
        /// </summary>
        public frm_dgv_spalten_sichtbarkeit() {
            cls_startwerte.p_v_default();

            DoubleBuffered = true;

            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += pr_v_frm_load;
            this.Shown += pr_v_frm_shown;
            this.FormClosing += pr_v_frm_closing;
            this.FormClosed += pr_v_frm_closed;
        }

        #region Vorbereitungsmethoden
        /// <summary>
        /// Returns true only when l_frm_dgv and its database, table and data grid are all non-null.
        /// Each failed check reports through cls_stop.p_f_err with the text "this - _z", where _z
        /// numbers the check (null form 1, database 2, table 3, grid 4), and stores the result in
        /// p_stop.
        /// </summary>
        internal bool p_f_initialisieren(frm_dgv l_frm_dgv) {
            cls_startwerte.p_v_default();

            Boolean _f = false;
            Int32 _z = 0;

            _z = 0;
            _f = false;
            // The single-pass loop works as a block that break can leave early; the same pattern
            // runs through the whole class.
            for (Byte _x1 = 1; _x1 == 1; _x1++) {
                _z++;
                if (l_frm_dgv == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + _z); break; }


                break;
            }
            for (Byte _x2 = 1; _x2 == 1; _x2++) {
                // A stop flag that is already set, from the check above or from earlier work,
                // skips all setup, so the method returns false.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_frm_dgv = default;
                pr_frm_dgv = l_frm_dgv;
                pr_fb_datenbank = default;
                pr_fb_datenbank = pr_frm_dgv.p_fb_datenbank;
                _z++;
                if (pr_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + _z); break; }

                pr_fb_tabelle_basis = default;
                pr_fb_tabelle_basis = pr_frm_dgv.p_fb_tabelle_basis;
                _z++;
                if (pr_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + _z); break; }

                // The table now points to this dialog; the reference is cleared again when the
                // form closes.
                pr_fb_tabelle_basis.p_frm_dgv_spalten_sichtbarkeit = null;
                pr_fb_tabelle_basis.p_frm_dgv_spalten_sichtbarkeit = this;

                pr_dgv_daten = default;
                pr_dgv_daten = pr_frm_dgv.p_dgv_daten;
                _z++;
                if (pr_dgv_daten == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + _z); break; }



                // Cancel is the default result, so closing through the window frame reports
                // Cancel; only the OK handler sets OK.
                DialogResult = DialogResult.Cancel;
                Icon = Properties.Resources.fBb_06_256x256_ico;

                _f = true;

                break;
            }
            _z = 0;

            // This runs even when a later check failed, as long as the database was found; closing
            // removes the entry again.
            if (pr_fb_datenbank != null) { pr_fb_datenbank.p_liste_fenster.Add(this); }

            return _f;
        }
        #endregion

        #region Ereignismethoden Form-Objekt
        /// <summary>
        /// Adds one list entry per table column, in the order of the table's column list, and
        /// checks it when the grid column is visible. An empty column list is refreshed first; if
        /// the refresh returns false, p_stop is set and neither the list filling nor the handler
        /// wiring takes place.
        /// </summary>
        void pr_v_frm_load(Object sender, EventArgs e) {
            cls_startwerte.p_v_default();

            DataGridViewColumn _dgv_spalte = default;
            String _dgv_spalte_name = default;
            Int32 _spalten_anzahl = default;
            Boolean _f = false;
            Int32 _i = 0;
            Int32 _zaehler = 0;

            for (Byte _x1 = 1; _x1 == 1; _x1++) {

                for (Byte _x2 = 1; _x2 == 1; _x2++) {
                }

                for (Byte _x3 = 1; _x3 == 1; _x3++) {
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    if (!String.IsNullOrEmpty(p_frm_titel)) { this.Text = p_frm_titel; } else { if (!String.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel)) { this.Text = cls_statics.p_eigenschaften.p_programm_titel; } }


                    if (pr_fb_tabelle_basis.p_liste_fb_spalten.Count == 0) {
                        _f = false;
                        _f = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(pr_fb_tabelle_basis, true, true);
                        _zaehler++;
                        if (!_f) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, _zaehler + ""); break; }
                    }

                    _spalten_anzahl = 0;
                    _spalten_anzahl = pr_fb_tabelle_basis.p_liste_fb_spalten.Count;
                    for (_i = 0; _i < _spalten_anzahl; _i++) {
                        _dgv_spalte_name = String.Empty;
                        _dgv_spalte_name = pr_fb_tabelle_basis.p_liste_fb_spalten[_i].p_ColumnName;
                        _dgv_spalte = null;
                        _dgv_spalte = pr_dgv_daten.Columns[_dgv_spalte_name];

                        // The table's stored flag is copied from the grid, so the table and the
                        // list start out in agreement.
                        pr_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(_dgv_spalte_name).p_dgv_daten_sichtbarkeit = _dgv_spalte.Visible;

                        clb_spalten.Items.Add(_dgv_spalte.Name, _dgv_spalte.Visible);

                    }
                    _i = 0;

                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    clb_spalten.CheckOnClick = true;

                    lbl_meldung.Text = _spalten_anzahl + " Spalten";
                    // The handlers are attached only after the list is complete, so every
                    // validation sees all entries.
                    btn_beenden.Click += pr_v_btn_beenden_click;
                    btn_ok.Click += pr_v_btn_ok_click;
                    btn_alle.Click += pr_v_btn_alle_click;
                    btn_keine.Click += pr_v_btn_keine_click;
                    clb_spalten.SelectedValueChanged += pr_v_clb_spalten_selected_value_changed;
                    clb_spalten.ItemCheck += pr_v_clb_spalten_item_check;
                }

                // The database connection is closed at the end of loading whether or not the
                // filling stopped, because this block does not test p_stop; a failed close sets
                // the stop flag.
                for (Byte _x4 = 1; _x4 == 1; _x4++) {
                    _f = false;
                    _f = cls_code_fb_verbindung.p_f_fb_connection_close(pr_fb_datenbank);
                    _zaehler++;
                    if (!_f) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, _zaehler + ""); break; }
                }
                if (cls_statics.p_eigenschaften.p_stop) { }
                break;
            }

            _dgv_spalte = null;
        }

        void pr_v_frm_shown(Object sender, EventArgs e) {
        }

        void pr_v_frm_closing(Object sender, FormClosingEventArgs e) {

            cls_startwerte.p_v_default();

            pr_v_frm_schliessen_aktionen();

        }

        void pr_v_frm_closed(Object sender, FormClosedEventArgs e) {

        }

        /// <summary>
        /// Cancel closes the form without touching the grid or the table flags.
        /// </summary>
        void pr_v_btn_beenden_click(Object sender, EventArgs e) {

            cls_startwerte.p_v_default();

            DialogResult = DialogResult.Cancel;
            pr_v_frm_close();

        }

        /// <summary>
        /// Applies the checked states to the grid, the table flags and the ordered list of visible
        /// columns, then lets the last visible column fill the remaining width and closes with OK.
        /// </summary>
        void pr_v_btn_ok_click(Object sender, EventArgs e) {
            cls_startwerte.p_v_default();

            DataGridViewColumn _dgv_spalte = default;
            CheckState _item_checkstate = CheckState.Unchecked;
            String _dgv_spalten_name = null;
            String _spalten_name_letzte_visible_true = null;
            Int32 _spalten_anzahl = 0;
            Int32 _spalten_zaehler = 0;
            Boolean _f = false;
            Int32 _i = 0;

            for (Byte _x1 = 1; _x1 == 1; _x1++) {

                for (Byte _x2 = 1; _x2 == 1; _x2++) {
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                for (Byte _x3 = 1; _x3 == 1; _x3++) {

                    _f = false;
                    _f = pr_f_check_min_spalten_sichbar();
                    if (!_f) { break; }

                    // Layout stays suspended while many Visible and AutoSizeMode changes are made,
                    // so the grid does not lay itself out again after each one; it is resumed
                    // after the outer block on every path.
                    pr_frm_dgv.p_v_dgv_daten_suspend_layout();

                    pr_frm_dgv.p_dgv_daten_liste_sichtbare_spalten_sortiert = null;
                    // The list is rebuilt on every run and keyed by DisplayIndex, so visible names
                    // come out in on-screen order: checked columns with DisplayIndex 4, 0 and 2
                    // read back as 0, 2, 4.
                    pr_frm_dgv.p_dgv_daten_liste_sichtbare_spalten_sortiert = new SortedDictionary<Int32, String>();

                    _spalten_zaehler = 0;
                    _spalten_anzahl = 0;
                    _spalten_anzahl = clb_spalten.Items.Count;

                    for (_i = 0; _i < _spalten_anzahl; _i++) {
                        _dgv_spalten_name = String.Empty; _dgv_spalten_name = Convert.ToString(clb_spalten.Items[_i]);
                        // Names missing from the grid are skipped; they are neither counted nor
                        // stored.
                        if (!pr_frm_dgv.p_dgv_daten.Columns.Contains(_dgv_spalten_name)) { continue; }
                        _dgv_spalte = null; _dgv_spalte = pr_frm_dgv.p_dgv_daten.Columns[_dgv_spalten_name];
                        // Every column's fill mode is reset so that only the last visible column,
                        // set below, fills the width.
                        _dgv_spalte.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                        if (pr_frm_dgv.p_filterung_aktiv) { pr_frm_dgv.p_dgv_filter.Columns[_dgv_spalten_name].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet; }
                        _item_checkstate = CheckState.Unchecked; _item_checkstate = clb_spalten.GetItemCheckState(_i);

                        if (_item_checkstate == CheckState.Checked) {
                            if (!_dgv_spalte.Visible) { _dgv_spalte.Visible = true; }
                            pr_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(_dgv_spalten_name).p_dgv_daten_sichtbarkeit = true;
                            pr_frm_dgv.p_dgv_daten_liste_sichtbare_spalten_sortiert.Add(_dgv_spalte.DisplayIndex, _dgv_spalten_name);
                        } else {
                            if (_dgv_spalte.Visible) {
                                _dgv_spalte.Visible = false;
                            }
                            // Counts the hidden columns; the count decides p_spalten_ausgeblendet
                            // below.
                            _spalten_zaehler++;
                            pr_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(_dgv_spalten_name).p_dgv_daten_sichtbarkeit = false;
                        }

                    }//for (_i = 0; _i < _spalten_anzahl; _i++) 
                    _i = 0;

                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    // With 6 entries of which 2 are unchecked, the count is 2 and the flag becomes
                    // true; with all entries checked it stays false.
                    if (_spalten_zaehler == 0) {
                        pr_dgv_daten.p_spalten_ausgeblendet = false;
                    } else {
                        pr_dgv_daten.p_spalten_ausgeblendet = true;
                    }


                    // The filter grid takes its visibility and order from the data grid, so it is
                    // updated only after the data grid is settled, and only while filtering is
                    // active.
                    if (pr_frm_dgv.p_filterung_aktiv) {
                        pr_frm_dgv.p_v_spalten_sichtbarkeit_uebertragen();
                        pr_frm_dgv.p_v_spalten_reihenfolge_uebertragen();
                    }



                    pr_frm_dgv.p_spalte_letzte_visible_true_name = String.Empty;
                    // The name is computed after the visibility changes; MinimumWidth 100 plus
                    // Fill lets that column take the leftover width without shrinking below 100
                    // pixels.
                    pr_frm_dgv.p_spalte_letzte_visible_true_name = cls_code.p_f_spalte_letzte_visible_true(pr_frm_dgv.p_dgv_daten);
                    _spalten_name_letzte_visible_true = String.Empty;
                    _spalten_name_letzte_visible_true = pr_frm_dgv.p_spalte_letzte_visible_true_name;
                    pr_frm_dgv.p_dgv_daten.Columns[_spalten_name_letzte_visible_true].MinimumWidth = 100;
                    pr_frm_dgv.p_dgv_daten.Columns[_spalten_name_letzte_visible_true].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    if (pr_frm_dgv.p_filterung_aktiv) {
                        pr_frm_dgv.p_dgv_filter.Columns[_spalten_name_letzte_visible_true].MinimumWidth = 100;
                        pr_frm_dgv.p_dgv_filter.Columns[_spalten_name_letzte_visible_true].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }

                }//for (Byte _x3 = 1; _x3 == 1; _x3++) 

                break;

            }//for (Byte _x1 = 1; _x1 == 1; _x1++) 

            if (!_f) { return; }

            pr_frm_dgv.p_v_dgv_daten_resume_layout(false);

            DialogResult = DialogResult.OK;
            pr_v_frm_close();

            _dgv_spalte = null;
        }

        /// <summary>
        /// Checks every entry, then runs the validation again, which re-enables OK whenever the
        /// list has at least one entry.
        /// </summary>
        void pr_v_btn_alle_click(Object sender, EventArgs e) {
            cls_startwerte.p_v_default();
            Int32 _anzahl = 0;

            for (Byte _x1 = 1; _x1 == 1; _x1++) {
                _anzahl = 0;
                _anzahl = clb_spalten.Items.Count;
                for (int _i = 0; _i < _anzahl; _i++) {
                    clb_spalten.SetItemChecked(_i, true);
                }
                _anzahl = 0;
                break;
            }
            if (cls_statics.p_eigenschaften.p_stop) { }

            pr_f_check_min_spalten_sichbar();
        }

        /// <summary>
        /// Unchecks every entry; the validation that follows then finds zero checked items, shows
        /// the message and disables OK.
        /// </summary>
        void pr_v_btn_keine_click(Object sender, EventArgs e) {
            cls_startwerte.p_v_default();
            Int32 _anzahl = 0;

            for (Byte _x1 = 1; _x1 == 1; _x1++) {
                _anzahl = 0;
                _anzahl = clb_spalten.Items.Count;
                for (int _i = 0; _i < _anzahl; _i++) {
                    clb_spalten.SetItemChecked(_i, false);
                }
                _anzahl = 0;
                break;
            }
            if (cls_statics.p_eigenschaften.p_stop) { }

            pr_f_check_min_spalten_sichbar();
        }

        /// <summary>
        /// Validates the selection each time the selected entry changes.
        /// </summary>
        void pr_v_clb_spalten_selected_value_changed(Object sender, EventArgs e) {
            cls_startwerte.p_v_default();

            pr_f_check_min_spalten_sichbar();
        }

        /// <summary>
        /// Validates again once the entry has its new check state (ItemCheck comes before it), also when a
        /// click on the selected entry leaves the selection as it is.
        /// </summary>
        void pr_v_clb_spalten_item_check(Object sender, ItemCheckEventArgs e) {
            cls_startwerte.p_v_default();

            BeginInvoke(new Action(() => { if (!IsDisposed) { pr_f_check_min_spalten_sichbar(); } }));
        }
        #endregion

        #region Steuerungsmethoden Form
        /// <summary>
        /// Close raises FormClosing, which runs the cleanup; any exception goes to cls_try
        /// with _z as its location tag.
        /// </summary>
        void pr_v_frm_close() {
            cls_startwerte.p_v_default();
            Int32 _z = 0;

            try {
                _z++; this.Close();
            } catch (Exception _ex) {
                cls_try.p_f_err(_ex, true, true, false, _z + "");
            }
        }

        /// <summary>
        /// Reverses the registrations made by the constructor and p_f_initialisieren; the null
        /// checks cover an initialisation that stopped before those references were set.
        /// </summary>
        void pr_v_frm_schliessen_aktionen() {
            cls_startwerte.p_v_default();

            if (pr_fb_tabelle_basis != null) {
                pr_fb_tabelle_basis.p_frm_dgv_spalten_sichtbarkeit = null;
            }

            if (pr_fb_datenbank != null) {
                pr_fb_datenbank.p_liste_fenster.Remove(this);
            }
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }
        #endregion

        #region Unterroutinen
        /// <summary>
        /// Returns true when at least one entry is checked, clearing the message and enabling OK.
        /// With none checked it shows the message and disables OK. While p_stop is set it returns
        /// false and leaves the label and the button as they are.
        /// </summary>
        Boolean pr_f_check_min_spalten_sichbar() {
            cls_startwerte.p_v_default();
            Int32 _min_anz = default;
            Boolean _f = false;

            _f = false;
            for (Byte _x1 = 1; _x1 == 1; _x1++) {
                for (Byte _x2 = 1; _x2 == 1; _x2++) {
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                for (Byte _x3 = 1; _x3 == 1; _x3++) {
                    _min_anz = 0;
                    _min_anz = clb_spalten.CheckedItems.Count;

                    if (_min_anz == 0) {
                        lbl_meldung.Text = "Min. eine Spalte muss sichtbar sein.";
                        btn_ok.Enabled = false;
                        break;
                    }

                    lbl_meldung.Text = String.Empty;
                    btn_ok.Enabled = true;
                    _f = true;
                    break;
                }

                break;
            }

            return _f;
        }
        #endregion

    }//public partial class frm_dgv_spalten_sichtbarkeit : Form
}//namespace ns_gartaria
