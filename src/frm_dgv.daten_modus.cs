/*
 * Runs the interaction logic of frm_dgv's two grids: dgv_daten, which shows the table rows, and
 * dgv_filter, which sits in the upper panel of spc_filter_daten (collapsed at start). Key presses,
 * cell formatting and buttons in data mode are routed to helpers for delete, copy, paste, cut,
 * apply and reload, and editing is refused when the base table is a VIEW. Filter-mode and
 * primary-key-mode handlers are attached in groups and keep the column widths and horizontal
 * scroll offsets of both grids in step. A failing step sets the shared flag
 * cls_statics.p_eigenschaften.p_stop, which later steps test before going on.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// Handles the data grid view form logic
    /// </summary>
    /// <remarks>
    /// Manages data display, filtering, editing, and database operations
    /// </remarks>
    public partial class frm_dgv : Form
    {
        #region Events Daten Modus

        /// <summary>
        /// Handles dgv_daten key presses in data mode: Del deletes, Ctrl+C copies, Ctrl+V pastes
        /// and Ctrl+X cuts, and every other key only updates p_erste_taste_key_value. When one of
        /// these helpers returns false, cls_stop.p_f_err is called and its result becomes p_stop,
        /// which ends the handler.
        /// </summary>
        private void pr_v_dgv_daten_key_down(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();

            bool booResult = false;
            int intCount = 0;

            // For a VIEW shown in data mode no key is processed. pr_v_aenderung_nicht_uebernehmen
            // runs unless pr_aenderung_nicht_uebernehmen is already set, and the method returns in
            // both cases.
            if (p_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW.p_name)
            {
                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    if (pr_aenderung_nicht_uebernehmen)
                    {
                        return;
                    }

                    pr_v_aenderung_nicht_uebernehmen();

                    return;
                }
            }

            // This is stored for every key that passes the VIEW check, before any modifiers are
            // examined, so it also holds keys that trigger no action.
            p_erste_taste_key_value = e.KeyValue;

            //Für Feldinhalte

            //Modifier == None
            if (e.Modifiers == Keys.None)
            {
                //Del
                if (e.KeyValue == (int)Keys.Delete) //Del
                {
                    booResult = false;

                    booResult = pr_v_loeschen();

                    // intCount is incremented once per call, so the text handed to
                    // cls_stop.p_f_err is the form's string form followed by " - 1" in every
                    // branch.
                    intCount++;

                    if (booResult == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCount);
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        return;
                    }
                    
                }

                //Nichts tun
            }

            //Modifier == Strg
            else if (e.Modifiers == Keys.Control)
            {
                //Strg + C - Kopieren
                if (e.KeyValue == (int)Keys.C)
                {
                    booResult = false;

                    booResult = pr_v_kopieren();

                    intCount++;

                    if (booResult == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCount);
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        return;
                    }
                }

                //Strg + V - Einfügen
                else if (e.KeyValue == (int)Keys.V)
                {
                    booResult = false;

                    // Paste goes through cls_menue_code with the base table rather than a helper
                    // of this form, and the second argument is passed as false.
                    booResult = cls_menue_code.p_f_fb_daten_einfuegen(p_fb_tabelle_basis, false);

                    intCount++;

                    if (booResult == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCount);
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        return;
                    }
                }

                //Strg + X - Ausschneiden
                else if (e.KeyValue == (int)Keys.X)
                {
                    booResult = false;

                    booResult = pr_v_ausschneiden();

                    intCount++;

                    if (booResult == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCount);
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reacts when the current cell's edit state changes. For a VIEW in data mode it refuses
        /// the edit the same way the key handler does. Otherwise, if the edited text differs from
        /// the committed value, the buttons switch to apply/cancel and the cell-value-change
        /// handlers are detached.
        /// </summary>
        private void pr_v_dgv_daten_current_cell_dirty_state_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            string strColumnName;
            bool booResult;

            if (p_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW.p_name)
            {
                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    if (pr_aenderung_nicht_uebernehmen)
                    {
                        return;
                    }

                    pr_v_aenderung_nicht_uebernehmen();

                    return;
                }
            }

            //Wenn Aktuellen Wert noch nicht übernommen wurde
            if (!object.Equals(dgv_daten.CurrentCell.FormattedValue, dgv_daten.CurrentCell.EditedFormattedValue))
            {
                //Button Übernehmen, Abbrechen anzeigen
                p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;

                // Until those handlers are attached again, cell-value changes in dgv_daten reach
                // none of them.
                pr_v_dgv_daten_zell_wert_aenderung_events_deaktivieren();
            }

            else
            {
                //y-Spalte ermitteln
                strColumnName = string.Empty;

                // When the edit is already committed, the name of the current cell's column is
                // checked against the base table's primary-key list, and a column that is not a
                // key ends the handler here.
                strColumnName = dgv_daten.CurrentCell.OwningColumn.Name;

                //Wenn Spalte ein primary Key ist
                booResult = false;

                booResult = p_fb_tabelle_basis.p_fb_primary_keys.p_liste_enthaelt_spaltennamen(strColumnName);

                if (booResult == false)
                {
                    return;
                }

                //Wenn Werte Änderungen importiert werden sollen
                if (pr_aenderung_nicht_uebernehmen)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Vertical scroll events return at once, so only horizontal movement reaches
        /// pr_v_scrollen.
        /// </summary>
        private void pr_v_dgv_daten_scroll(object sender, ScrollEventArgs e)
        {
            cls_startwerte.p_v_default();

            //Wenn Scrollrichtung nicht horizontal ist
            if (e.ScrollOrientation != ScrollOrientation.HorizontalScroll) return;

            pr_v_scrollen();
            return;
        }

        /// <summary>
        /// Copies a width change of a dgv_daten column to the dgv_filter column of the same name,
        /// then aligns the filter grid's horizontal offset to dgv_daten. Setting the filter width
        /// raises dgv_filter.ColumnWidthChanged; that handler finds the widths equal and writes
        /// nothing back, so the two handlers do not loop. Example: widening column NAME from 80 to
        /// 120 sets the filter's NAME column to 120, and the echoed event sees 120 == 120 and
        /// stops.
        /// </summary>
        private void pr_v_dgv_daten_column_width_changed(object sender, DataGridViewColumnEventArgs e)
        {
            cls_startwerte.p_v_default();

            int intCountTry = 0;

            if (!dgv_filter.Columns[e.Column.Name].Width.Equals(e.Column.Width))
            {
                try
                {
                    intCountTry++;

                    // A failing assignment is reported through cls_try.p_f_err with intCountTry
                    // (1), and the offset alignment below still runs.
                    dgv_filter.Columns[e.Column.Name].Width = e.Column.Width;
                }

                catch (Exception ex)
                {
                    //FEHLER
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intCountTry));
                }
            }

            //Horizontal Scroll einstellen
            if (!dgv_filter.HorizontalScrollingOffset.Equals(dgv_daten.HorizontalScrollingOffset))
            {
                dgv_filter.HorizontalScrollingOffset = dgv_daten.HorizontalScrollingOffset;
            }
        }

        /// <summary>
        /// The flag is set first, so it is already true by the time
        /// p_v_spalten_reihenfolge_uebertragen runs.
        /// </summary>
        private void pr_v_dgv_daten_column_display_index_changed(object sender, DataGridViewColumnEventArgs e)
        {
            cls_startwerte.p_v_default();

            //Spaltenreihenfolge...
            dgv_daten.p_spalten_reihenfolge_geaendert = true;

            //...übertragen
            p_v_spalten_reihenfolge_uebertragen();
            return;
        }

        /// <summary>
        /// Runs when the binding source's current item changes and reads the pending changes of the
        /// bound cls_datatable. If there are any and btn_ok is hidden, it switches the buttons to
        /// apply/cancel and unsubscribes itself, so this happens at most once until the handler is
        /// attached again. The first single-pass loop allows an early exit with break, and the
        /// second one always runs and disposes the change table.
        /// </summary>
        private void alt_pr_v_dgv_daten_binding_source_daten_current_item_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_datatable dtbChanges = null;

            int intCountTry = 0;

            //for Try-Catch Durchläufe
            //siehe Ende...
            for (byte y = 1; y == 1; y++)
            {
                //GetChanges ermitteln
                try
                {
                    intCountTry++;

                    dtbChanges = null;

                    // DataTable.GetChanges returns null when nothing is pending. If dtbChanges
                    // ends up null, for example after an exception caught below, the loop ends at
                    // the next check.
                    dtbChanges = cls_konvertierung
                        .p_f_datatable_zu_cls_datatable((p_binding_source_daten.DataSource as cls_datatable).GetChanges());
                }

                catch (Exception ex)
                {
                    //FEHLER
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intCountTry));
                }

                if (dtbChanges == null) break;

                //Wenn Datensatz geändert worden ist
                if (dtbChanges.Rows.Count > 0)
                {
                    //Wenn Übernahme-Button sichtbar ist
                    if (btn_ok.Visible) break;

                    //Button Übernehmen, Abbrechen anzeigen
                    p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;

                    //Event wieder deaktivieren
                    p_binding_source_daten.CurrentItemChanged -= alt_pr_v_dgv_daten_binding_source_daten_current_item_changed;
                }
            }

            // This single-pass cleanup block runs whether or not the first loop broke off early.
            for (byte y = 0; y == 0; y++)
            {
                //GetChanges freigeben
                dtbChanges = cls_dispose.p_f_dispose_cls_datatable(dtbChanges);
                dtbChanges = null;
            }
        }

        /// <summary>
        /// Formats dgv_daten cells according to the column's value type. Non-binary columns leave
        /// null and DBNull untouched and give empty strings the p_color_not_dbnull background, so
        /// an empty value looks different from a missing one. byte[] columns show a transparent
        /// image over a background that tells whether the BLOB is filled, and their header gets a
        /// "_(Byte[])" suffix.
        /// </summary>
        internal void p_v_dgv_daten_cell_formatting_daten_mode(object sender, DataGridViewCellFormattingEventArgs e)
        {
            cls_startwerte.p_v_default();

            Type tptDGV_cell;
            string strValue;
            string strHeaderText;

            tptDGV_cell = null;
            strValue = null;
            strHeaderText = null;

            // The column's ValueType, not the cell's value, selects the branch, so every cell of a
            // byte[] column takes the BLOB branch.
            tptDGV_cell = dgv_daten.Columns[e.ColumnIndex].ValueType;

            //VARCHAR
            if (tptDGV_cell != typeof(byte[]))
            {
                //Value null
                if (e.Value == null || e.Value == DBNull.Value) return;

                //strValue
                strValue = string.Empty;

                strValue = e.Value.ToString();

                //Value leer
                if (strValue.Equals(string.Empty))
                {
                    e.CellStyle.BackColor = cls_statics.p_color_not_dbnull;
                }
            }

            //BLOB (Binary)
            else
            {
                //HeaderText
                strHeaderText = string.Empty;

                strHeaderText = dgv_daten.Columns[e.ColumnIndex].HeaderText;

                //Zelle leeren
                e.CellStyle.BackColor = cls_statics.p_color_blob_binary_leer;

                //Wenn BLOB befüllt ist
                if (!(e.Value == DBNull.Value))
                {
                    // Any value other than DBNull.Value counts as filled and replaces the empty
                    // colour set just above.
                    e.CellStyle.BackColor = cls_statics.p_color_blob_binary_befuellt;
                }

                //Transparentes Bild
                e.Value = Properties.Resources.transparent;
                // FormattingApplied = true tells the grid that e.Value is already the value to
                // display, so the grid does no further conversion of the image.
                e.FormattingApplied = true;

                // Formatting runs for every painted cell, so the EndsWith check stops the suffix
                // from being appended again and again. A header FOTO becomes FOTO_(Byte[]) at the
                // first BLOB cell and then stays unchanged.
                if (!strHeaderText.EndsWith("(Byte[])"))
                {
                    dgv_daten.Columns[e.ColumnIndex].HeaderText = strHeaderText + "_" + "(Byte[])";
                }
            }
        }

        /// <summary>
        /// The data-mode handler for the start of a cell edit only calls
        /// cls_startwerte.p_v_default.
        /// </summary>
        internal void p_v_dgv_daten_cell_beginn_edit_daten_mode(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
        }

        /// <summary>
        /// The data-mode handler for editing-control display likewise only calls
        /// cls_startwerte.p_v_default.
        /// </summary>
        internal void p_v_dgv_daten_editing_control_showing_daten_mode(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Runs the action named by btn_ok's caption. "Übernehmen" applies pending changes through
        /// p_f_uebernehmen, "Tabelle aktualisieren" reloads through pr_v_tabelle_aktualisieren and
        /// hides the button, and any other caption runs neither. The cleanup block after the
        /// single-pass loop always closes the connection through cls_code_fb_verbindung and empties
        /// the new, deleted and changed row lists, even when a step broke off.
        /// </summary>
        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_datatable dtbChanges = null;

            DialogResult dlgResult = DialogResult.None;

            string strMeldung;

            int[,] intarFirstDisplayedCell = null;

            bool booResult = false;

            int intCountMsg = 0;

            for (byte y = 1; y == 1; y++)
            {
                //Wenn button_modus = "Übernehmen"
                if (btn_ok.Text.Equals("Übernehmen"))
                {
                    //Zuerst Sicherung der ersten sichtbaren Zelle
                    if (!(dgv_daten.FirstDisplayedCell is null))
                    {
                        // The first visible cell is stored in a 1x2 array, with [0,0] the column
                        // index and [0,1] the row index. Here it only decides whether the warning
                        // below is shown.
                        intarFirstDisplayedCell = null;

                        intarFirstDisplayedCell = new int[1, 2];

                        intarFirstDisplayedCell.SetValue(dgv_daten.FirstDisplayedCell.ColumnIndex, 0, 0);
                        intarFirstDisplayedCell.SetValue(dgv_daten.FirstDisplayedCell.RowIndex, 0, 1);
                    }

                    //Wenn intarFirstDisplayedCell null ist
                    //und Filterung nicht aktiv ist
                    if (intarFirstDisplayedCell is null && cb_filtern.Checked.Equals(false))
                    {
                        //Warnung anzeigen
                        strMeldung = string.Empty;

                        // When no cell is visible and filtering is off, an OK/Cancel warning
                        // appears. Any answer other than OK goes to cls_stop.p_f_err, and if that
                        // leaves p_stop set, both apply and reload are skipped while cleanup still
                        // runs.
                        strMeldung = pc_txt.uebernahme_kann_zu_unerwuenschtem_ergebnis_fuehren;
                        dlgResult = DialogResult.None;

                        dlgResult = cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(strMeldung, true);

                        intCountMsg++;

                        if (dlgResult != DialogResult.OK)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                }

                // p_meldung is cleared before either action runs, and also when the caption
                // matches neither branch.
                p_meldung = string.Empty;

                //Wenn button_modus = "Übernehmen"
                if (btn_ok.Text.Equals("Übernehmen"))
                {
                    booResult = false;
                    booResult = p_f_uebernehmen(false);
                    // intCountMsg numbers the checks in this method. If the warning was shown it
                    // was 1 there and is 2 here; otherwise it is 1 here. This is how the two error
                    // reports are told apart.
                    intCountMsg++;
                    if (booResult == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                //Button-Modus = Neuladen
                else if (btn_ok.Text.Equals("Tabelle aktualisieren"))
                {
                    booResult = false;
                    booResult = pr_v_tabelle_aktualisieren(false);
                    intCountMsg++;
                    if (booResult == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // The button is hidden only when the reload did not leave p_stop set.
                    btn_ok.Visible = false;
                }                    
            }

            for (byte y = 0; y == 0; y++)
            {
                booResult = false;
                booResult = cls_code_fb_verbindung.p_f_fb_connection_close(p_fb_datenbank);

                // The three row lists are emptied even after a failed apply or reload, so the next
                // click starts with empty lists.
                p_liste_neue_dt_rows.Clear();
                p_liste_geloeschte_dt_rows.Clear();
                p_liste_geaenderte_dt_rows.Clear();

                //Variablen zurücksetzen
                dtbChanges = cls_dispose.p_f_dispose_cls_datatable(dtbChanges);
                dtbChanges = null;
                intarFirstDisplayedCell = null;
            }
        }

        /// <summary>
        /// The flag is set before Close, so it is already true while the form's closing events run.
        /// A modal caller receives DialogResult.Cancel.
        /// </summary>
        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int intCountTry = 0;

            p_frm_close_wird_ausgefuehrt = true;

            DialogResult = DialogResult.Cancel;

            try
            {
                intCountTry++;

                // An exception raised during Close, for instance by a closing handler, is reported
                // through cls_try.p_f_err instead of propagating.
                Close();
            }
            catch (Exception ex)
            {
                //FEHLER
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intCountTry));
            }
        }

        /// <summary>
        /// Toggles filtering. Turning it off first records the current cell, then removes the
        /// filter and shows the navigation buttons; turning it on calls pr_v_filter_aktivieren.
        /// Afterwards the minimum form size and the case-sensitivity checkbox follow
        /// p_filterung_aktiv, not cb_filtern.Checked.
        /// </summary>
        private void pr_v_cb_filtern_checked_changed(object sender, EventArgs e)
        {
            //Wenn cb_filtern nicht checked ist
            if (cb_filtern.Checked.Equals(false))
            {
                //Damit ursprüngliche Size beibehalten wird
                //gehört vor pr_v_filter_deaktivieren()
                pr_v_aktuelle_zelle();

                //Filter deaktivieren
                pr_v_filter_deaktivieren();

                //Navigationsbuttons anzeigen
                p_v_navigations_buttons_anzeigen();
            }

            //Wenn DGV-Filter aktiv werden soll
            else
            {
                //Filter aktivieren
                pr_v_filter_aktivieren();
            }

            if (p_filterung_aktiv)
            {
                MinimumSize = pr_minimum_size_mit_filter;

                cb_gross_kleinschreibung.Show();
            }

            else
            {
                MinimumSize = pr_minimum_size_ohne_filter;

                cb_gross_kleinschreibung.Hide();
            }
        }

        /// <summary>
        /// Copies the checkbox into pr_gross_kleinschreibung_beachten and sets
        /// DataTable.CaseSensitive on p_dt_daten, which controls string comparison in that table's
        /// Select and filter expressions. The row count is then refreshed, because the same filter
        /// text can now match a different number of rows; for example, "meier" matches "Meier" only
        /// when case is ignored.
        /// </summary>
        private void pr_v_cb_gross_kleinschreibung_checked_changed(object sender, EventArgs e)
        {
            pr_gross_kleinschreibung_beachten = cb_gross_kleinschreibung.Checked;

            //Wenn Groß- Kleinschreibung nicht beachtet werden soll
            if (pr_gross_kleinschreibung_beachten.Equals(false))
            {
                p_dt_daten.CaseSensitive = false;

            }

            //Wenn Groß- Kleinschreibung zu beachten ist
            else
            {
                p_dt_daten.CaseSensitive = true;
            }

            p_v_anzahl_datensaetze_anzeigen();
        }

        /// <summary>
        /// Focus moves to btn_beenden before the info dialog opens. The info shown depends on
        /// p_dgv_modus: daten shows filtern, spalten shows spalten and primary_key shows
        /// primary_key, and any other mode shows nothing.
        /// </summary>
        private void pr_v_btn_info_click(object sender, EventArgs e)
        {
            btn_beenden.Focus();

            //Message für Filtern
            if (p_dgv_modus == pc_enum.dgv_modus.daten)
            {
                cls_menue_code.p_v_info_anzeigen(p_fb_datenbank, pc_enum.info_modus.filtern);
            }

            //Message für Spaltennamen
            else if (p_dgv_modus == pc_enum.dgv_modus.spalten)
            {
                cls_menue_code.p_v_info_anzeigen(p_fb_datenbank, pc_enum.info_modus.spalten);
            }

            //Message für  PrimaryKey
            else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
            {
                cls_menue_code.p_v_info_anzeigen(p_fb_datenbank, pc_enum.info_modus.primary_key);
            }

            return;
        }

        /// <summary>
        /// Scrolls dgv_daten to its first row when it has rows, and calls p_v_dgv_daten_refresh in
        /// either case.
        /// </summary>
        private void pr_v_btn_anfang_click(object sender, EventArgs e)
        {

            //Wenn in Rows > 0
            if (dgv_daten.Rows.Count > 0)
            {
                //An den Anfang der Zeilen gehen
                dgv_daten.FirstDisplayedScrollingRowIndex = 0;
            }

            p_v_dgv_daten_refresh();

            return;
        }

        /// <summary>
        /// The target index keeps the view filled with the last rows. With 100 rows and 20 fully
        /// visible, FirstDisplayedScrollingRowIndex becomes 80 and rows 80 to 99 are shown; when
        /// every row fits fully, the index is 0. p_v_dgv_daten_refresh runs even for an empty grid.
        /// </summary>
        private void pr_v_btn_ende_click(object sender, EventArgs e)
        {

            //Wenn in Rows > 0
            if (dgv_daten.Rows.Count > 0)
            {
                //An das Ende der Zeilen gehen
                dgv_daten.FirstDisplayedScrollingRowIndex = dgv_daten.Rows.Count - dgv_daten.DisplayedRowCount(false);
            }

            p_v_dgv_daten_refresh();

            return;
        }

        /// <summary>
        /// Opens the dgv_lbl_meldung context menu at the mouse position on a single right click on
        /// lbl_meldung. Other buttons and multiple clicks return before the menu is built.
        /// </summary>
        private void pr_v_lbl_meldung_click(object sender, MouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip cms = null;

            if (!e.Button.Equals(MouseButtons.Right)) return;

            if (e.Clicks > 1) return;

            cms = null;
            cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.dgv_lbl_meldung);

            cms.Show(Cursor.Position);
        }

        #endregion

        #region Funktionen Filter

        //Datensätze eines Filters

        //Event zuweisung - filter Modus
        private void pr_v_dgv_filter_events_aktivieren()
        {
            // Attaches the filter-mode handlers: error suppression, editing and leave on
            // dgv_filter, horizontal scroll on dgv_daten, splitter moves, width mirroring on both
            // grids and form resize. Removing a handler that is not attached does nothing in C#,
            // so removing all of them first means repeated calls leave each handler attached once.
            cls_startwerte.p_v_default();

            //damit sich die Events nicht addieren
            //je mehr Tabellen angesehen werden, umso langsamer werden die Events...
            pr_v_dgv_filter_events_deaktivieren();

            dgv_filter.DataError += pr_v_dgv_filter_data_error;

            dgv_filter.EditingControlShowing += p_v_dgv_filter_editing_control_showing;

            dgv_filter.Leave += pr_v_dgv_filter_leave;

            //Event zur Daten_dgv für die Scrollbewegungen
            dgv_daten.Scroll += pr_v_dgv_daten_scroll;

            //Event für Splitter-Control
            spc_filter_daten.SplitterMoved += pr_v_spc_filter_daten_splitter_moved;

            //Event ColumnWidthChanged der beiden DataGridViews - filter Modus;
            pr_v_dgv_filter_events_column_with_aktivieren();
            //Ende Event ColumnWidthChanged der beiden DataGridViews

            //Event zuweisung für frm-resize
            Resize += pr_v_frm_resize;

        }

        //Event entfernung - filter Modus
        private void pr_v_dgv_filter_events_deaktivieren()
        {
            // Removes exactly the handlers that pr_v_dgv_filter_events_aktivieren adds, so leaving
            // filter mode also stops the dgv_daten scroll syncing and the form Resize handler.
            cls_startwerte.p_v_default();

            //Event entfernen
            dgv_filter.DataError -= pr_v_dgv_filter_data_error;
            dgv_filter.EditingControlShowing -= p_v_dgv_filter_editing_control_showing;
            dgv_filter.Leave -= pr_v_dgv_filter_leave;

            //Event zur Daten_dgv für die Scrollbewegungen entfernen
            dgv_daten.Scroll -= pr_v_dgv_daten_scroll;

            //Event für Splitter-Control entfernne
            spc_filter_daten.SplitterMoved -= pr_v_spc_filter_daten_splitter_moved;

            //Event ColumnWidthChanged der beiden DataGridViews - filter Modus;
            pr_v_dgv_filter_events_column_with_deaktivieren();
            //Ende Event ColumnWidthChanged der beiden DataGridViews

            //Event entfernen für frm-resize
            Resize -= pr_v_frm_resize;
        }

        //Event zuweisung ColumnWidthChanged der beiden DataGridViews - filter Modus
        private void pr_v_dgv_filter_events_column_with_aktivieren()
        {
            // Uses the same remove-then-add pattern for the two width handlers. Each grid gets
            // one, so a width change in either grid is mirrored to the other.
            cls_startwerte.p_v_default();

            //Sicherheitshalber
            pr_v_dgv_filter_events_column_with_deaktivieren();

            //Event zuweisung
            dgv_daten.ColumnWidthChanged += pr_v_dgv_daten_column_width_changed;

            dgv_filter.ColumnWidthChanged += pr_v_dgv_filter_column_width_changed;
            //Ende Events
        }

        //Event entfernung ColumnWidthChanged der beiden DataGridViews - filter Modus
        private void pr_v_dgv_filter_events_column_with_deaktivieren()
        {
            cls_startwerte.p_v_default();

            //Events entfernen
            dgv_daten.ColumnWidthChanged -= pr_v_dgv_daten_column_width_changed;

            dgv_filter.ColumnWidthChanged -= pr_v_dgv_filter_column_width_changed;
            //Ende Events
        }

        /// <summary>
        /// Setting ThrowException to false stops DataGridView from throwing the exception of a
        /// failed value conversion or commit in dgv_filter, and this handler reports nothing
        /// further.
        /// </summary>
        private void pr_v_dgv_filter_data_error(object sender, DataGridViewDataErrorEventArgs e)
        {
            cls_startwerte.p_v_default();

            //Um die DataError-Fehlermeldung zu unterdrücken
            e.ThrowException = false;
        }

        /// <summary>
        /// Stores dgv_filter's current editing control in pr_dgv_filter_edit_control and attaches
        /// the key-up handler to it. The grid can hand out the same editing control again for later
        /// cells, so the handler is removed before it is added. Otherwise each edit would add
        /// another subscription, and a single key release would run the filter several times.
        /// </summary>
        internal void p_v_dgv_filter_editing_control_showing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            cls_startwerte.p_v_default();

            //Datagridview filter - EditingControlShowing

            pr_dgv_filter_edit_control = null;
            pr_dgv_filter_edit_control = dgv_filter.EditingControl;

            //Jedes mal das Event entfernen und so ein vielfaches Event-Einfügen vermeiden
            dgv_filter.EditingControl.KeyUp -= pr_v_dgv_filter_edit_control_key_up;
            dgv_filter.EditingControl.KeyUp += pr_v_dgv_filter_edit_control_key_up;
        }

        /// <summary>
        /// Every key release in a filter cell runs the whole filter sequence again. The data filter
        /// comes first, so the filter grid layout, the navigation buttons and the displayed row
        /// count that follow all reflect the new filter; finally the selection in dgv_daten is
        /// cleared.
        /// </summary>
        private void pr_v_dgv_filter_edit_control_key_up(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();

            //Datenfilter laden
            p_v_filtern();

            //dgv_filter einstellen
            p_v_dgv_filter_einstellen();

            //Navigations-Button anzeigen
            p_v_navigations_buttons_anzeigen();

            //Anzahl angezeigter Datensätze aktualisieren
            p_v_anzahl_datensaetze_anzeigen();

            // Selektion aufheben
            dgv_daten.ClearSelection();

            return;
        }

        private void pr_v_dgv_filter_leave(object sender, EventArgs e)
        {
            // Leaving dgv_filter clears its selection, so no filter cell stays highlighted.
            cls_startwerte.p_v_default();

            dgv_filter.ClearSelection();
        }

        /// <summary>
        /// Mirrors the dgv_daten width handler in the other direction, and its Equals check stops
        /// the echo event coming back from dgv_daten. The offset line still copies from dgv_daten
        /// to dgv_filter, so dgv_daten's offset leads in both handlers.
        /// </summary>
        private void pr_v_dgv_filter_column_width_changed(object sender, DataGridViewColumnEventArgs e)
        {
            cls_startwerte.p_v_default();

            int intCountTry = 0;

            if (!dgv_daten.Columns[e.Column.Name].Width.Equals(e.Column.Width))
            {
                try
                {
                    intCountTry++;

                    dgv_daten.Columns[e.Column.Name].Width = e.Column.Width;
                }

                catch (Exception ex)
                {
                    //FEHLER
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", intCountTry));
                }
            }

            //Horizontal Scroll einstellen
            if (!dgv_filter.HorizontalScrollingOffset.Equals(dgv_daten.HorizontalScrollingOffset))
            {
                dgv_filter.HorizontalScrollingOffset = dgv_daten.HorizontalScrollingOffset;
            }
        }

        //Zeilenhöhe der dgv_daten einstellen
        private void pr_v_spc_filter_daten_splitter_moved(object sender, SplitterEventArgs e)
        {
            // The splitter position becomes the height of dgv_filter's first row, so the filter
            // row fills the upper panel; a splitter moved to y=40 makes Rows[0] 40 pixels high.
            // This requires dgv_filter to hold at least one row. The horizontal offset is then
            // copied from dgv_daten, as in the width handlers.
            cls_startwerte.p_v_default();

            //Wenn Zeilenhöhe der dgv_filter nicht identisch mit y ist,
            //dann einstellen
            if (!dgv_filter.Rows[0].Height.Equals(e.SplitY))
            {
                dgv_filter.Rows[0].Height = e.SplitY;
            }

            //Horizontal Scroll einstellen
            if (!dgv_filter.HorizontalScrollingOffset.Equals(dgv_daten.HorizontalScrollingOffset))
            {
                dgv_filter.HorizontalScrollingOffset = dgv_daten.HorizontalScrollingOffset;
            }
        }

        #endregion

        #region Funktionen PrimaryKey

        //Event Liste für Primary_Key-Modus
        internal void p_v_events_setzen_primary_key_mode()
        {
            // Attaches the primary-key-mode handlers to dgv_daten. No handler is removed
            // beforehand, so every call adds one more subscription of each.
            cls_startwerte.p_v_default();

            dgv_daten.DataError += pr_v_dgv_daten_dgv_filter_data_error_primary_key_mode;
            dgv_daten.ColumnWidthChanged += pr_v_dgv_daten_column_width_changed_primary_key_mode;
            dgv_daten.CellMouseClick += pr_v_dgv_daten_cell_mouse_click_primary_key_mode;
            dgv_daten.Scroll += pr_v_dgv_daten_scroll_primary_key_mode;
            dgv_daten.KeyDown += pr_v_dgv_daten_key_down_primary_key_mode;
            dgv_daten.KeyUp += pr_v_dgv_daten_key_up_edit_primary_key_mode;
            dgv_daten.CellValueChanged += pr_v_dgv_daten_cell_value_changed_primary_key_mode;
            dgv_daten.CurrentCellDirtyStateChanged += pr_v_dgv_daten_current_cell_dirty_state_changed_primary_key_mode;
            dgv_daten.EditingControlShowing += pr_v_dgv_daten_editing_control_showing_primary_key_mode;
            dgv_daten.CellMouseUp += pr_v_dgv_daten_cell_mouse_up_primary_key_mode;
        }

        /// <summary>
        /// Applies the same DataError suppression as in filter mode, here for dgv_daten.
        /// </summary>
        private void pr_v_dgv_daten_dgv_filter_data_error_primary_key_mode(object sender, DataGridViewDataErrorEventArgs e)
        {
            cls_startwerte.p_v_default();

            //Um die DataError-Fehlermeldung zu unterdrücken
            e.ThrowException = false;
        }

        /// <summary>
        /// On any width change in primary-key mode, copies the width of every dgv_daten column, not
        /// only the changed one, to the dgv_filter column of the same name, then re-aligns
        /// horizontal scrolling. Nothing is copied while the grids have different column counts,
        /// such as 5 against 4.
        /// </summary>
        private void pr_v_dgv_daten_column_width_changed_primary_key_mode(object sender, DataGridViewColumnEventArgs e)
        {
            cls_startwerte.p_v_default();

            DataGridViewColumn col = null;
            int intAnzColumns;
            int y = 0;

            for (byte x = 1; x == 1; x++)
            {
                //Wenn Anz-Spalten der dgv_row_header ungleich dgv_daten
                if (!dgv_daten.ColumnCount.Equals(dgv_filter.ColumnCount))
                {
                    break;
                }

                intAnzColumns = 0;

                intAnzColumns = dgv_daten.Columns.Count;

                for (y = 0; y < intAnzColumns; y++)
                {
                    col = null;
                    col = dgv_daten.Columns[y];

                    // The lookup is by name, so the grids may order their columns differently as
                    // long as every dgv_daten column name also exists in dgv_filter.
                    dgv_filter.Columns[col.Name].Width = col.Width;
                }

                y = 0;

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                //Ganz wichtig :-))
                pr_v_horizontal_scroll_einstellen();

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            col = null;
        }

        /// <summary>
        /// Checks state before reacting to a click in primary-key mode. A missing base table or a
        /// missing column-properties table goes to cls_stop.p_f_err, and a set p_stop, including
        /// one left set by earlier code, skips the second loop. That loop ignores header clicks and
        /// cells not in edit mode, then checks that p_dt_fb_spalten has rows, that a row exists at
        /// the clicked row index and that the table has an AllowDBNull column.
        /// </summary>
        private void pr_v_dgv_daten_cell_mouse_click_primary_key_mode(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_datatable dtb_fb_spalten_properties = null;
            DataRow drw_fb_spalten_properties = null;

            int intAnzRowsFbProperties;
            int intCountTry = 0;
            int intCountMsg = 0;

            // With 1 the try-confirm loop below runs once. With 0 it runs zero times, because its
            // condition y == bytTryConfirm is false from the start.
            byte bytTryConfirm = 1;

            for (byte x = 1; x == 1; x++)
            {
                //Wenn von der Datenbank nichts mit
                //pr_v_fb_prim_key_feldtyp_ermitteln(int) ermittelt wurde
                intCountMsg++;
                if (p_fb_tabelle_basis is null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                //TEST - Spaltenproperties
                intCountMsg++;
                if (p_fb_tabelle_basis.p_dt_fb_spalten is null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            //Wenn Tryconfirm
            if (cls_statics.p_eigenschaften.p_stop)
            {
                //Try-Catch abbrechen
                bytTryConfirm = 0;
            }

            //Try-confirm
            for (byte y = 1; y == bytTryConfirm; y++)
            {
                if (e.ColumnIndex < 0) break;
                if (e.RowIndex < 0) break;

                //Ganz früh rausgehen, um kein unnötiges try zu fahren...
                //Wenn die Spalte nicht im EditMode ist
                if (!dgv_daten[e.ColumnIndex, e.RowIndex].IsInEditMode) break;

                //AnzRows des dt_fb_spalten = 0 Prüfung!
                intAnzRowsFbProperties = 0;

                intAnzRowsFbProperties = p_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

                intCountMsg++;

                if (intAnzRowsFbProperties == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                //Spaltenproperties bei drw_vorhanden + try-catch
                try
                {
                    intCountTry++;

                    drw_fb_spalten_properties = null;
                    // The grid row e.RowIndex is used as the index into p_dt_fb_spalten, so the
                    // grid rows must follow that table's row order. An index past its last row
                    // throws; the catch reports it, and the row stays null.
                    drw_fb_spalten_properties = p_fb_tabelle_basis.p_dt_fb_spalten.Rows[e.RowIndex];
                }

                catch (Exception ex)
                {
                    //FEHLER
                    cls_try.p_f_err(ex, true, true, false, this + " - " + intCountTry);
                }

                //Wenn drw null ist
                intCountMsg++;

                if (drw_fb_spalten_properties is null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                //drw[AllowDBNull] vorhanden
                intCountMsg++;
                if (!p_fb_tabelle_basis.p_dt_fb_spalten.Columns.Contains("AllowDBNull"))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + intCountMsg);
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            //Ende Try-confirm


            //Variablen zurücksetzen-Ende

            dtb_fb_spalten_properties = cls_dispose.p_f_dispose_cls_datatable(dtb_fb_spalten_properties);
            dtb_fb_spalten_properties = null;
            drw_fb_spalten_properties = null;
        }

        /// <summary>
        /// Any scroll in primary-key mode, vertical as well as horizontal, runs
        /// pr_v_horizontal_scroll_einstellen again.
        /// </summary>
        private void pr_v_dgv_daten_scroll_primary_key_mode(object sender, ScrollEventArgs e)
        {
            cls_startwerte.p_v_default();

            pr_v_horizontal_scroll_einstellen();
        }

        /// <summary>
        /// Escape in primary-key mode resets the column-numbering state and clears the selection.
        /// When p_dgv_modus is spalten, it also restores the ColumnOrdinal cell background of every
        /// row to p_background_color_backup. Every other key returns at once.
        /// </summary>
        private void pr_v_dgv_daten_key_down_primary_key_mode(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();

            int x = 0;

            //"Escape"
            if (!e.KeyCode.Equals(Keys.Escape)) return;

            //PrimaryKeyList-Event zurücksetzen
            pr_v_spalten_nummerierung_variable_zuruecksetzen();

            //Selektion aufheben
            dgv_daten.ClearSelection();

            //Hintergrundfarbe zurücksetzen
            x = 0;

            for (x = 0; x < dgv_daten.Rows.Count; x++)
            {
                //Farben anpassen
                if (p_dgv_modus == pc_enum.dgv_modus.spalten)
                {
                    // The mode check sits inside the loop, so in any mode other than spalten the
                    // loop visits every row without changing anything. The ColumnOrdinal column
                    // must exist whenever the mode is spalten.
                    dgv_daten["ColumnOrdinal", x].Style.BackColor = p_background_color_backup;
                }
            }

            x = 0;

            if (cls_statics.p_eigenschaften.p_stop) return;

        }

        /// <summary>
        /// Records the last mouse-up on dgv_daten in the pr_dgv_daten_mode_* fields and
        /// pr_dgv_mouse_click_bereich, resetting them first so nothing from an earlier click
        /// remains. Only a single right click is classified: a negative column index means a row
        /// header and a negative row index a column header, each with its own context menu. A click
        /// on a cell, with both indices 0 or more, keeps the area at none and opens nothing.
        /// </summary>
        private void pr_v_dgv_daten_cell_mouse_up_primary_key_mode(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip cms = null;

            pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.none;
            pr_dgv_daten_mode_mouse_buttons = MouseButtons.None;

            pr_dgv_daten_mode_anz_clicks = 0;
            pr_dgv_daten_mode_col_index = 0;
            pr_dgv_daten_mode_row_index = 0;

            // A double click returns right after this line, with pr_dgv_daten_mode_anz_clicks
            // holding 2 and the other fields still reset.
            pr_dgv_daten_mode_anz_clicks = e.Clicks;

            //Wenn mehr als Einfachklick
            if (pr_dgv_daten_mode_anz_clicks > 1) return;

            pr_dgv_daten_mode_mouse_buttons = e.Button;

            //Wenn nicht Rechter Mouse-Button
            if (!pr_dgv_daten_mode_mouse_buttons.Equals(MouseButtons.Right)) return;

            pr_dgv_daten_mode_col_index = e.ColumnIndex;
            pr_dgv_daten_mode_row_index = e.RowIndex;

            //Ursprung
            if (pr_dgv_daten_mode_col_index < 0 && pr_dgv_daten_mode_row_index < 0)
            {
                // DataGridView reports -1 for both indices when the top-left header cell is
                // clicked. This records the origin but shows no menu.
                pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.ursprung;
            }

            //RowHeader
            else if (pr_dgv_daten_mode_col_index < 0)
            {
                pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.zeilenkopf;

                //CMS-RowHeader

                cms = null;
                cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.dgv_row_header);
                pr_v_cms_anzeigen(cms);
            }

            //ColumnHeader
            else if (pr_dgv_daten_mode_row_index < 0)
            {
                pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.spaltenkopf;

                //CMS-ColumnsHeader
                cms = null;
                cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.dgv_column_header);
                pr_v_cms_anzeigen(cms);
            }

            //Variablen löschen
            cms = null;

            return;
        }

        #endregion
    }
}
