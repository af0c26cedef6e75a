/*
 * Handles the save, reload and close logic of a window that shows a table in the grid dgv_daten,
 * with a second grid, dgv_filter, kept in line with it. The table's DefaultView is switched
 * through DataRowState filters to sort rows into lists of changed, new and deleted records. Saving
 * and reloading branch on p_dgv_modus (daten, spalten, primary_key) and end by setting
 * p_button_modus and p_meldung. Most methods run their steps inside a single-pass for loop in
 * which break is an early exit. Failed checks go through cls_stop.p_f_err, and its result is
 * stored in the global flag cls_statics.p_eigenschaften.p_stop, which the later checks read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using ns_bits_controls;

namespace ns_gartaria
{
    public partial class frm_dgv : Form
    {
        /// <summary>
        /// Controls created by the designer. In this code dgv_daten holds the records, dgv_filter
        /// is matched to it in width and scroll position by pr_v_horizontal_scroll_einstellen, and
        /// cb_filtern decides whether filtering is switched off when the form closes.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_beenden;
        private System.Windows.Forms.Label lbl_infos;
        private System.Windows.Forms.Button btn_info;
        private System.Windows.Forms.TableLayoutPanel tlp_dgvs;
        private System.Windows.Forms.Label lbl_meldung;
        private ns_bits_controls.uc_dgv dgv_filter;
        private ns_bits_controls.uc_dgv dgv_daten;
        private System.Windows.Forms.MenuStrip mst_menue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_ende;
        private System.Windows.Forms.Button btn_anfang;
        private System.Windows.Forms.SplitContainer spc_filter_daten;
        private System.Windows.Forms.CheckBox cb_filtern;
        private System.Windows.Forms.CheckBox cb_gross_kleinschreibung;


        /// <summary>
        /// Returns the Name of the visible column with the highest DisplayIndex, which is the
        /// column shown furthest right, whatever its position in the Columns collection. Example: A
        /// (DisplayIndex 0), B (DisplayIndex 2, hidden) and C (DisplayIndex 1) give "C". The result
        /// is an empty string when no column is visible, when l_dgv is null, or when the global
        /// stop flag is already set.
        /// </summary>
        string pr_f_letzte_sichtbare_spalte(DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();
            var l_max = default(DataGridViewColumn);
            var l_name = default(string);

            var l_display_index = -1;

            var l_spalte_name = string.Empty;

            var l_while_zaehler = 0;
            var l_anzahl_durchlaeufe = 0;

            l_name = string.Empty;

            // The pattern is a loop that runs at most once: the body runs while the counter equals
            // 1, then the counter becomes 2 and the loop ends. Setting l_exit_ebene_1 to 0 first
            // means the body never runs.
            byte l_exit_ebene_1 = 1;
            var l_pruefung_wdh = 1;
            for (; l_pruefung_wdh == l_exit_ebene_1; l_pruefung_wdh++)
            {
                l_while_zaehler = l_while_zaehler + 1;
                if (l_dgv == null)
                {
                    // A null grid is reported, and the result of the report becomes the global
                    // stop flag. The counter in the text shows which check fired.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_pruefung_wdh = 0;

            // When the stop flag is set, the second loop starts with the condition 1 == 0, which
            // is false. The columns are then never read and l_name stays empty.
            if (cls_statics.p_eigenschaften.p_stop) l_exit_ebene_1 = 0;

            var l_while_wdh = 1;
            for (; l_while_wdh == l_exit_ebene_1; l_while_wdh++)
            {
                l_spalte_name = string.Empty;

                l_display_index = -1;

                l_anzahl_durchlaeufe = 0;
                l_anzahl_durchlaeufe = l_dgv.Columns.Count;

                // Durchlauf Anfang

                for (var i = 0; i < l_anzahl_durchlaeufe; i++)
                {
                    l_max = null;

                    l_max = l_dgv.Columns[i];

                    if (!l_max.Visible) continue;

                    // Because the test is strictly greater, the first column found wins when two
                    // share a DisplayIndex. The start value -1 lets a column with DisplayIndex 0
                    // qualify.
                    if (l_max.DisplayIndex > l_display_index)
                    {
                        l_display_index = l_max.DisplayIndex;
                        l_spalte_name = l_max.Name;
                    }
                }
                l_max = null;

                // The found name is copied to the result only when no stop was raised in the
                // meantime. Otherwise the empty start value is returned.
                if (cls_statics.p_eigenschaften.p_stop) break;
                l_name = l_spalte_name;

                // DurchlaufEnde
            }
            l_exit_ebene_1 = 0;

            return l_name;
        }

        /// <summary>
        /// Clean-up run when the window closes. The steps run in this order: dispose the view
        /// objects, run pr_v_aktuelle_zelle, switch off active filtering, record the row position
        /// of the stored primary key, save the window values, and finally remove the form from the
        /// database's window list and from the global list.
        /// </summary>
        void pr_v_frm_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();

            if (p_view != null)
            {
                // The field takes the dispose helper's return value instead of simply being
                // cleared.
                p_view = cls_dispose.p_f_dispose_fb_view_objekte(p_view);
            }

            pr_v_aktuelle_zelle();

            if (cb_filtern.Checked)
            {
                //filterung deaktivieren
                pr_v_filter_deaktivieren();
            }

            var l_row_index = 0;

            var l_GetFirstDisplayedScrollingColumnIndex = 0;

            var l_while_zaehler = 0;

            try
            {

                l_while_zaehler = l_while_zaehler + 1;

                if (!string.IsNullOrEmpty(pr_primary_key_spalte_name))
                {
                    // BindingSource.Find looks in the named primary-key property for
                    // pr_primary_key_value and gives the list index of the match. A result of 0 is
                    // not stored, so the earlier first-visible-row value stays.
                    l_row_index = p_binding_source_daten.Find(pr_primary_key_spalte_name, pr_primary_key_value);

                    if (l_row_index != 0)
                    {
                        p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile = l_row_index;
                    }

                    if (l_GetFirstDisplayedScrollingColumnIndex != 0)
                    {
                        p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_spalte = l_GetFirstDisplayedScrollingColumnIndex;
                    }
                }
            }
            catch (Exception f_err)
            {
                // Exceptions from the lookup are logged with the counter and not rethrown. The
                // window values are therefore still saved and the form is still removed from both
                // lists.
                cls_try.p_f_err(f_err, true, true, false, string.Format("{0}", l_while_zaehler));
            }

            // Runs before the list removals, so the form is still registered while its values are
            // saved.
            cls_code.p_v_fenster_werte_speichern(p_fb_datenbank, this);

            if (p_fb_datenbank != null) p_fb_datenbank.p_liste_fenster.Remove(this);

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);

        }

        /// <summary>
        /// Matches the filter grid to the data grid. The filter column with the same name as the
        /// rightmost visible data column gets a minimum width from that data column, and the
        /// horizontal scroll offset is copied over. The method ends without changing anything when
        /// the grid is missing, has no columns, has filtering switched off, or has no visible
        /// column.
        /// </summary>
        void pr_v_horizontal_scroll_einstellen()
        {
            cls_startwerte.p_v_default();

            var l_spalte = default(DataGridViewColumn);
            var l_spalte_name = default(string);

            var l_ges_width = 0;

            var l_while_zaehler = 0;
            var l_try_zaehler = 0;

            byte l_exit_ebene_2 = 1;
            var l_while_wdh = 1;
            for (; l_while_wdh == l_exit_ebene_2; l_while_wdh++)
            {
                // Both checks exit the single-pass loop at once, so an empty grid leaves
                // dgv_filter untouched.
                if (dgv_daten == null) break;
                if (dgv_daten.ColumnCount == 0) break;


                l_ges_width = 0;


                #region horizontal scroll

                var l_col_count = 0;

                l_col_count = dgv_daten.Columns.Count;

                // Durchlauf Anfang
                for (var i = 0; i < l_col_count; i++)
                {
                    l_spalte = null;

                    l_spalte = dgv_daten.Columns[i];

                    if (!l_spalte.Visible) continue;

                    l_ges_width = l_ges_width + l_spalte.Width;
                    //DurchlaufEnde

                }

                if (cls_statics.p_eigenschaften.p_stop) break;


                #endregion


                #region Allgemeine Einstellungen

                // When filtering is not active, the method stops here, so neither the widths nor
                // the scroll offset of dgv_filter change.
                if (!p_filterung_aktiv) break;

                l_spalte_name = string.Empty;

                l_spalte_name = pr_f_letzte_sichtbare_spalte(dgv_daten);

                l_while_zaehler = l_while_zaehler + 1;
                // An empty name, from no visible column or from a stop inside the helper, is
                // reported and ends the method.
                if (string.IsNullOrEmpty(l_spalte_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                // The two cases depend on whether the uc_dgv's p_vscoll is visible. Without it,
                // the filter column's minimum is just the data column's width.
                if (!dgv_daten.p_vscoll.Visible)
                {
                    try
                    {
                        l_try_zaehler = l_try_zaehler + 1;


                        // If the name lookup fails or the width is rejected, this throws. The
                        // exception is logged with l_try_zaehler and the method carries on to the
                        // scroll offset.
                        dgv_filter.Columns[l_spalte_name].MinimumWidth = dgv_daten.Columns[l_spalte_name].Width;

                    }
                    catch (Exception f_err)
                    {
                        cls_try.p_f_err(f_err, true, true, false, string.Format("{0}", l_try_zaehler));
                    }
                }
                if (dgv_daten.p_vscoll.Visible)
                {
                    try
                    {
                        l_try_zaehler = l_try_zaehler + 1;


                        // With the vertical scroll bar shown, its width is added, so the filter
                        // column also covers the strip above the scroll bar. Example: a 120 px
                        // data column and a 17 px scroll bar give a minimum of 137 px. Fill mode
                        // then lets that column grow into remaining space beyond the minimum.
                        dgv_filter.Columns[l_spalte_name].MinimumWidth = dgv_daten.Columns[l_spalte_name].Width + dgv_daten.p_vscoll.Width;
                        if (dgv_filter.Columns[l_spalte_name].AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                            dgv_filter.Columns[l_spalte_name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    }
                    catch (Exception f_err)
                    {
                        cls_try.p_f_err(f_err, true, true, false, string.Format("{0}", l_try_zaehler));
                    }
                }

                #endregion
                // Giving both grids the same HorizontalScrollingOffset keeps their columns at the
                // same horizontal position. This line is reached only when filtering is active and
                // a column name was found, even if setting the width threw.
                dgv_filter.HorizontalScrollingOffset = dgv_daten.HorizontalScrollingOffset;

            }
            l_exit_ebene_2 = 0;


        }

        /// <summary>
        /// Sorts the table's rows by DataRowState into p_liste_geaenderte_dt_rows,
        /// p_liste_neue_dt_rows and p_liste_geloeschte_dt_rows, wrapping each DataRow in a new
        /// cls_datensatz. The table's DefaultView does the selecting: RowStateFilter is switched
        /// per state and then set back to CurrentRows. The rows themselves stay in the table.
        /// </summary>
        void pr_v_dt_row_state_analyse(cls_datatable l_tabelle)
        {
            cls_startwerte.p_v_default();

            var l_datensatz = default(cls_datensatz);

            var l_datarowview = default(DataRowView);

            var l_filter = string.Empty;

            l_filter = string.Empty;

            // The current RowFilter is saved and cleared because a DataView applies RowFilter and
            // RowStateFilter together. Left in place, it would hide changed rows that do not match
            // it. It is put back at the end only if it was non-empty.
            l_filter = l_tabelle.DefaultView.RowFilter;

            l_tabelle.DefaultView.RowFilter = string.Empty;


            var l_gesamt_anzahl_datensaetze = l_tabelle.Rows.Count;

            #region Modified

            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.ModifiedCurrent;



            var l_anzahl_durchlaeufe = 0;

            l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;

            // A list is cleared only when its state's view has rows. With zero rows the list keeps
            // what it already held, for example entries added by
            // pr_v_datarowview_in_liste_geaenderte.
            if (l_anzahl_durchlaeufe > 0)
            {
                p_liste_geaenderte_dt_rows.Clear();

                for (var i = 0; i < l_anzahl_durchlaeufe; i++)
                {
                    l_datarowview = null;
                    l_datarowview = l_tabelle.DefaultView[i];

                    l_datensatz = null;
                    l_datensatz = new cls_datensatz(l_datarowview.Row);

                    p_liste_geaenderte_dt_rows.Add(l_datensatz);
                }
            }

            #endregion

            #region if Modified empty
            // This second pass, with ModifiedOriginal, runs only when the changed list is still
            // empty. Entries kept from before therefore also skip it.
            if (p_liste_geaenderte_dt_rows.Count == 0)
            {
                l_tabelle.DefaultView.RowStateFilter = DataViewRowState.ModifiedOriginal;


                l_anzahl_durchlaeufe = 0;

                l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;

                if (l_anzahl_durchlaeufe > 0)
                {
                    p_liste_geaenderte_dt_rows.Clear();

                    for (var i = 0; i < l_anzahl_durchlaeufe; i++)
                    {
                        l_datarowview = null;
                        l_datarowview = l_tabelle.DefaultView[i];

                        l_datensatz = null;
                        l_datensatz = new cls_datensatz(l_datarowview.Row);

                        p_liste_geaenderte_dt_rows.Add(l_datensatz);
                    }
                }

            }
            #endregion

            #region Added

            // New rows go to their own list, and deleted rows follow. For deleted rows only the
            // DataRow object is passed on, since a deleted DataRow has no current values to read.
            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.Added;


            l_anzahl_durchlaeufe = 0;

            l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;

            if (l_anzahl_durchlaeufe > 0)
            {
                p_liste_neue_dt_rows.Clear();

                for (var i = 0; i < l_anzahl_durchlaeufe; i++)
                {
                    l_datarowview = null;
                    l_datarowview = l_tabelle.DefaultView[i];

                    l_datensatz = null;
                    l_datensatz = new cls_datensatz(l_datarowview.Row);

                    p_liste_neue_dt_rows.Add(l_datensatz);
                }
            }

            #endregion

            #region Deleted

            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.Deleted;


            l_anzahl_durchlaeufe = 0;

            l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;

            if (l_anzahl_durchlaeufe > 0)
            {
                p_liste_geloeschte_dt_rows.Clear();

                for (var i = 0; i < l_anzahl_durchlaeufe; i++)
                {
                    l_datarowview = null;
                    l_datarowview = l_tabelle.DefaultView[i];

                    l_datensatz = null;
                    l_datensatz = new cls_datensatz(l_datarowview.Row);

                    p_liste_geloeschte_dt_rows.Add(l_datensatz);
                }

            }

            #endregion


            // CurrentRows is the DataView default and shows unchanged, new and modified rows
            // again. DoEvents lets queued window messages run after the view change, before the
            // user's RowFilter is restored.
            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
            System.Windows.Forms.Application.DoEvents();

            if (!string.IsNullOrEmpty(l_filter))
            {
                l_tabelle.DefaultView.RowFilter = l_filter;
            }


            l_datensatz = null;

        }

        /// <summary>
        /// Consuming variant of the row-state analysis. Each row is added to the list for its state
        /// and then removed from l_tabelle. In daten mode each changed record also gets its stored
        /// original from cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle as p_dt_row_org. The
        /// lists are not cleared first, so new entries are appended. The table is disposed at the
        /// end, so the caller must not use it afterwards.
        /// </summary>
        void pr_v_dt_row_state_analyse_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_datatable l_tabelle)
        {
            cls_startwerte.p_v_default();

            var l_datensatz = default(cls_datensatz);
            var l_datensatz_org = default(DataRow);
            var l_datarowview = default(DataRowView);

            var l_count = 0;
            var l_anzahl_durchlaeufe = 0;


            #region Modified

            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.ModifiedCurrent;

            l_anzahl_durchlaeufe = 0;

            l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;



            if (l_anzahl_durchlaeufe > 0)
            {
                // The update step i--, l_anzahl_durchlaeufe--, i++ leaves i at 0 and lowers the
                // count by one. Each pass removes its row, so the view shrinks and the next row
                // moves to index 0. Example with three modified rows: every pass reads index 0,
                // with counts 3, 2 and 1, and the loop stops at 0.
                for (var i = 0; i < l_anzahl_durchlaeufe; i--, l_anzahl_durchlaeufe--, i++)
                {
                    l_datarowview = null;
                    l_datarowview = l_tabelle.DefaultView[i];

                    l_datensatz = null;
                    l_datensatz = new cls_datensatz(l_datarowview.Row);

                    if (p_dgv_modus == pc_enum.dgv_modus.daten)
                    {
                        l_datensatz_org = null;
                        l_datensatz_org = cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle(l_fb_tabelle_basis, l_datensatz.p_dt_row);

                        l_count = l_count + 1;
                        // A missing original is reported and the loop breaks. The remaining rows
                        // of this state stay in the table, while the later state sections still
                        // run.
                        if (l_datensatz_org == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_count));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        l_datensatz.p_dt_row_org = l_datensatz_org;
                    }

                    p_liste_geaenderte_dt_rows.Add(l_datensatz);

                    // Removing the row is what drives the loop and moves the next row to index 0.
                    // It also keeps the row from turning up again under a later state filter.
                    l_tabelle.Rows.Remove(l_datarowview.Row);

                }
                if (cls_statics.p_eigenschaften.p_stop) { }
            }


            #endregion


            #region Modified

            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.ModifiedOriginal;


            l_anzahl_durchlaeufe = 0;

            l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;

            if (l_anzahl_durchlaeufe > 0)
            {
                for (var i = 0; i < l_anzahl_durchlaeufe; i--, l_anzahl_durchlaeufe--, i++)
                {
                    l_datarowview = null;
                    l_datarowview = l_tabelle.DefaultView[i];

                    l_datensatz = null;
                    l_datensatz = new cls_datensatz(l_datarowview.Row);

                    if (p_dgv_modus == pc_enum.dgv_modus.daten)
                    {
                        l_datensatz_org = null;
                        l_datensatz_org = cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle(p_fb_tabelle_basis, l_datensatz.p_dt_row);

                        l_count = l_count + 1;
                        if (l_datensatz_org == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_count));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        l_datensatz.p_dt_row_org = l_datensatz_org;
                    }

                    p_liste_geaenderte_dt_rows.Add(l_datensatz);

                    l_tabelle.Rows.Remove(l_datarowview.Row);
                }
                if (cls_statics.p_eigenschaften.p_stop) { }
            }

            #endregion


            #region Added

            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.Added;


            l_anzahl_durchlaeufe = 0;

            l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;

            if (l_anzahl_durchlaeufe > 0)
            {
                // Added and deleted rows are handled the same way but get no original record
                // attached, in any mode.
                for (var i = 0; i < l_anzahl_durchlaeufe; i--, l_anzahl_durchlaeufe--, i++)
                {
                    l_datarowview = null;
                    l_datarowview = l_tabelle.DefaultView[i];

                    l_datensatz = null;
                    l_datensatz = new cls_datensatz(l_datarowview.Row);

                    p_liste_neue_dt_rows.Add(l_datensatz);

                    l_tabelle.Rows.Remove(l_datarowview.Row);
                }
                if (cls_statics.p_eigenschaften.p_stop) { }
            }


            #endregion


            #region Deleted

            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.Deleted;


            l_anzahl_durchlaeufe = 0;

            l_anzahl_durchlaeufe = l_tabelle.DefaultView.Count;

            if (l_anzahl_durchlaeufe > 0)
            {
                for (var i = 0; i < l_anzahl_durchlaeufe; i--, l_anzahl_durchlaeufe--, i++)
                {
                    l_datarowview = null;
                    l_datarowview = l_tabelle.DefaultView[i];

                    l_datensatz = null;
                    l_datensatz = new cls_datensatz(l_datarowview.Row);

                    p_liste_geloeschte_dt_rows.Add(l_datensatz);

                    l_tabelle.Rows.Remove(l_datarowview.Row);
                }
                if (cls_statics.p_eigenschaften.p_stop) { }
            }


            #endregion


            // With RowStateFilter None the view shows no rows. The table is then handed to the
            // dispose helper and the local references are cleared.
            l_tabelle.DefaultView.RowStateFilter = DataViewRowState.None;
            l_tabelle = cls_dispose.p_f_dispose_cls_datatable(l_tabelle);
            l_tabelle = null;
            l_datensatz = null;

        }



        /// <summary>
        /// Saves the grid's edits according to p_dgv_modus. It returns true only when that mode's
        /// save routine reports success and no stop was raised. Any other mode leaves l_bool false
        /// and is reported as an error. Whatever the outcome, the mode's table view is then set
        /// back to CurrentRows, the grid refreshed, and the connection closed if requested.
        /// </summary>
        bool pr_v_uebernehmen(bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();

            var l_dt_dgv_datasource = default(cls_datatable);

            var l_succeed = false;
            var l_bool = false;

            var l_while_zaehler = 0;

            l_succeed = false;

            byte l_exit_ebene_2 = 1;
            var l_while_wdh = 1;
            for (; l_while_wdh == l_exit_ebene_2; l_while_wdh++)
            {
                l_bool = false;

                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    l_bool = pr_f_datensaetze_aendern_daten_modus();
                }
                else if (p_dgv_modus == pc_enum.dgv_modus.spalten)
                {
                    l_bool = pr_f_datensaetze_aendern_spalten_modus();
                }
                else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
                {

                    l_while_zaehler = l_while_zaehler + 1;
                    if (p_binding_source_daten == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    l_dt_dgv_datasource = null;
                    // In primary_key mode the table comes from the binding source's DataSource
                    // through p_f_object_als_datatable, and a null result stops the save.
                    // pr_v_dt_row_state_analyse fills the change lists before
                    // pr_f_primary_key_aendern runs.
                    l_dt_dgv_datasource = cls_konvertierung.p_f_object_als_datatable(p_binding_source_daten.DataSource);

                    l_while_zaehler = l_while_zaehler + 1;
                    if (l_dt_dgv_datasource == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    pr_v_dt_row_state_analyse(l_dt_dgv_datasource);
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    l_bool = pr_f_primary_key_aendern();

                }

                l_while_zaehler = l_while_zaehler + 1;
                if (!l_bool)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                l_succeed = true;

            }
            l_while_wdh = 0;

            // Each mode's view is set back to CurrentRows even after a failure, so the grid shows
            // the normal set of rows whatever filter the save step left behind. The filter is
            // assigned only when it differs.
            if (p_dgv_modus == pc_enum.dgv_modus.daten)
            {
                if (p_fb_tabelle_basis.p_dt_fb_daten.DefaultView.RowStateFilter !=
                    DataViewRowState.CurrentRows)
                {
                    p_fb_tabelle_basis.p_dt_fb_daten.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                }
            }
            else if (p_dgv_modus == pc_enum.dgv_modus.spalten)
            {
                if (p_fb_tabelle_basis.p_dt_fb_spalten.DefaultView.RowStateFilter !=
                    DataViewRowState.CurrentRows)
                {
                    p_fb_tabelle_basis.p_dt_fb_spalten.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                }
            }
            else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
            {
                if (l_dt_dgv_datasource != null && l_dt_dgv_datasource.DefaultView.RowStateFilter !=
                    DataViewRowState.CurrentRows)
                {
                    l_dt_dgv_datasource.DefaultView.RowStateFilter = DataViewRowState.CurrentRows;
                }
            }

            p_v_dgv_daten_refresh();

            // The connection is closed after the refresh, whatever l_succeed is. The close result
            // does not change the return value.
            if (l_datenbank_verbindung_schliessen)
            {
                l_bool = false;
                l_bool = cls_code_fb_verbindung.p_f_fb_connection_close(p_fb_datenbank);
            }




            l_dt_dgv_datasource = cls_dispose.p_f_dispose_cls_datatable(l_dt_dgv_datasource);
            l_dt_dgv_datasource = null;

            return l_succeed;
        }


        /// <summary>
        /// Reloads the table after a save, per mode, and on success sets p_button_modus to beenden.
        /// Daten mode makes one refresh call. Spalten mode refreshes the column data and then the
        /// column-order tree. Primary_key mode refreshes the column data with the first flag true
        /// and then the form data. Only daten and primary_key set p_meldung. A null
        /// p_fb_tabelle_basis stops first, and an unknown mode runs no branch yet returns true.
        /// </summary>
        bool pr_v_tabelle_aktualisieren(bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();


            var l_succeed = false;
            var l_bool = false;

            var l_while_zaehler = 0;

            l_succeed = false;

            byte l_exit_ebene_2 = 1;
            var l_while_wdh = 1;
            for (; l_while_wdh == l_exit_ebene_2; l_while_wdh++)
            {

                l_while_zaehler = l_while_zaehler + 1;
                // Checked before the mode branches because each of them passes p_fb_tabelle_basis
                // on.
                if (p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {

                    l_bool = false;
                    l_bool = cls_code.p_f_frm_dgv_aktualisieren_ausfuehren(p_fb_tabelle_basis,
                        pc_enum.dgv_modus.daten);

                    l_while_zaehler = l_while_zaehler + 1;
                    // Each step must succeed before the next one runs. In spalten mode the
                    // column-order tree is refreshed only after the column data was reloaded.
                    if (!l_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    p_button_modus = pc_enum.button_modus.beenden;
                    p_meldung = "Tabelle wurde aktualisiert.";

                }
                else if (p_dgv_modus == pc_enum.dgv_modus.spalten)
                {
                    l_bool = false;
                    l_bool = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(p_fb_tabelle_basis, false, false);

                    l_while_zaehler = l_while_zaehler + 1;
                    if (!l_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    l_bool = false;
                    l_bool = cls_code_fb_spalten_reihenfolge.p_f_treeview_fb_usertabelle_spaltenreihenfolge_aktualisieren(p_fb_tabelle_basis);

                    l_while_zaehler = l_while_zaehler + 1;
                    if (!l_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    p_button_modus = pc_enum.button_modus.beenden;

                }
                else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
                {

                    l_bool = false;
                    l_bool = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(p_fb_tabelle_basis, true, false);

                    l_while_zaehler = l_while_zaehler + 1;
                    if (!l_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    l_bool = false;
                    l_bool = cls_code.p_f_frm_dgv_aktualisieren(p_fb_tabelle_basis);

                    l_while_zaehler = l_while_zaehler + 1;
                    if (!l_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    p_button_modus = pc_enum.button_modus.beenden;
                    p_meldung = "Tabelle wurde aktualisiert.";

                }

                l_succeed = true;

            }
            l_while_wdh = 0;

            if (l_datenbank_verbindung_schliessen)
            {
                l_bool = false;
                l_bool = cls_code_fb_verbindung.p_f_fb_connection_close(p_fb_datenbank);
            }


            return l_succeed;
        }

        /// <summary>
        /// Writes the grid's records to the database through
        /// cls_code_fb_datensatz_anlegen_aendern.p_f_datensatz_anlegen_bzw_aendern, passing this
        /// form. The form's fields carry everything that routine needs. Returns true only when that
        /// call reports success.
        /// </summary>
        bool pr_f_datensaetze_aendern_daten_modus()
        {
            cls_startwerte.p_v_default();

            var l_succeed = false;
            var l_bool = false;

            var l_while_zaehler = 0;

            l_succeed = false;

            byte l_exit_ebene_2 = 1;
            var l_while_wdh = 1;
            for (; l_while_wdh == l_exit_ebene_2; l_while_wdh++)
            {

                l_while_zaehler = l_while_zaehler + 1;
                if (p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                //Stopuhr
                var l_startzeit_gesamt = default(DateTime);
                var l_endzeit_gesamt = default(DateTime);
                var l_gesamt_laufzeit_ms = default(double);

                l_startzeit_gesamt = DateTime.Now;

                l_bool = false;

                var l_int_version_des_speicherns = 0;

                l_int_version_des_speicherns = 2;

                if (l_int_version_des_speicherns == 1)
                {
                    l_bool = cls_code_verwendet.p_f_datensaetze_aendern_daten_modus(this);
                }
                else if (l_int_version_des_speicherns == 2)
                {
                    l_bool = cls_code_fb_datensatz_anlegen_aendern.p_f_datensatz_anlegen_bzw_aendern(this);
                }

                l_while_zaehler = l_while_zaehler + 1;
                if (!l_bool)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                l_endzeit_gesamt = DateTime.Now;
                l_gesamt_laufzeit_ms = (l_endzeit_gesamt - l_startzeit_gesamt).TotalMilliseconds;



                // After a successful write, the buttons switch to the mode that offers refresh and
                // exit. pr_v_tabelle_aktualisieren later sets them to beenden.
                p_button_modus = pc_enum.button_modus.tabelle_aktualisieren_beenden;
                p_meldung = "Daten erfolgreich in die Datenbank geschrieben.";
                l_succeed = true;

            }
            l_while_wdh = 0;

            return l_succeed;
        }


        /// <summary>
        /// Saves edits in column mode along one of two paths. A pending change to the column
        /// numbering (p_zelle_wert_start or p_zelle_wert_ziel not 0) is written through
        /// cls_code_datensatz and the numbering state is reset. Otherwise the column names are
        /// renamed, but only when the binding source holds a cls_datatable. Any other source ends
        /// with false, which pr_v_uebernehmen reports.
        /// </summary>
        bool pr_f_datensaetze_aendern_spalten_modus()
        {
            cls_startwerte.p_v_default();

            var l_succeed = false;
            var l_bool = false;

            var l_while_zaehler = 0;

            l_succeed = false;

            byte l_exit_ebene_2 = 1;

            // A stop raised earlier makes the loop skip entirely, so the method returns false
            // without writing anything.
            if (cls_statics.p_eigenschaften.p_stop) l_exit_ebene_2 = 0;

            var l_while_wdh = 1;
            for (; l_while_wdh == l_exit_ebene_2; l_while_wdh++)
            {

                //wenn im column layout die Spalte Nr. Verschiebung geändert wurde
                if (p_zelle_wert_start != 0 ||
                    p_zelle_wert_ziel != 0)
                {

                    l_bool = false;
                    l_bool = cls_code_datensatz.p_f_datensaetze_aendern_spalten_modus(this);

                    l_while_zaehler = l_while_zaehler + 1;
                    if (!l_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    // Resetting both cell values to 0 after a successful renumbering means the
                    // next save takes the rename path instead of running the numbering again.
                    pr_v_spalten_nummerierung_variable_zuruecksetzen();

                    l_succeed = true;
                    break;
                }

                if (!(p_binding_source_daten.DataSource is cls_datatable)) break;

                l_bool = false;
                l_bool = cls_code_fb_spalte_name.p_f_fb_spalten_umbenennen(this);

                l_while_zaehler = l_while_zaehler + 1;
                if (!l_bool)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_succeed = true;


            }
            l_while_wdh = 0;

            if (l_succeed)
            {

                p_button_modus = pc_enum.button_modus.tabelle_aktualisieren_beenden;
                p_meldung = "Daten erfolgreich in die Datenbank geschrieben.";

            }

            return l_succeed;
        }


        /// <summary>
        /// Runs the primary key change for this form. On success it sets the button mode and
        /// message and then closes the form. If Close throws, the exception is logged and the
        /// result stays true.
        /// </summary>
        bool pr_f_primary_key_aendern()
        {
            cls_startwerte.p_v_default();

            var l_succeed = false;
            var l_bool = false;

            var l_while_zaehler = 0;
            var l_try_zaehler = 0;

            l_succeed = false;

            byte l_exit_ebene_2 = 1;
            var l_while_wdh = 1;
            for (; l_while_wdh == l_exit_ebene_2; l_while_wdh++)
            {

                l_while_zaehler = l_while_zaehler + 1;
                if (p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_bool = false;

                if (true && false)
                {
                    l_bool = cls_code_fb_primary_key.p_f_primary_key_aendern_ausfuehren_v3(this);
                }
                else if (true && true)
                {
                    l_bool = cls_code_fb_primary_key.p_f_primary_key_aendern_ausfuehren_v4(this);
                }

                l_while_zaehler = l_while_zaehler + 1;
                if (!l_bool)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_while_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                p_button_modus = pc_enum.button_modus.tabelle_aktualisieren_beenden;
                p_meldung = "Daten erfolgreich in die Datenbank geschrieben.";
                try
                {
                    l_try_zaehler = l_try_zaehler + 1;

                    // Close raises the form's closing events, so this is the last step. The caller
                    // pr_v_uebernehmen still refreshes the grid after this method returns.
                    Close();
                }
                catch (Exception f_err)
                {
                    cls_try.p_f_err(f_err, true, true, false, string.Format("{0}", l_try_zaehler));
                }
                l_succeed = true;

            }
            l_while_wdh = 0;

            return l_succeed;
        }

        /// <summary>
        /// Clears the state of a column renumbering. Both cell values go to 0, so
        /// pr_f_datensaetze_aendern_spalten_modus sees nothing pending. The recolor indices go to
        /// 0, the renumbering counts as finished, the mouse flag is cleared, and the grid selection
        /// is removed.
        /// </summary>
        void pr_v_spalten_nummerierung_variable_zuruecksetzen()
        {
            cls_startwerte.p_v_default();



            p_zelle_wert_start = 0;
            p_zelle_wert_ziel = 0;
            p_spalte_index_to_recolor = 0;
            p_zeile_index_to_recolor = 0;
            p_neu_nummerierung_abgeschlossen = true;
            p_maustaste_gedrueckt = false;
            dgv_daten.ClearSelection();
        }

        /// <summary>
        /// Adds the DataRow behind an edited grid row to p_liste_geaenderte_dt_rows unless it is
        /// already there. The check uses Equals on DataRow, which DataRow does not override, so a
        /// match means the same row object. The search is linear through the list.
        /// </summary>
        void pr_v_datarowview_in_liste_geaenderte(DataRowView l_datarowview)
        {
            var l_datensatz = default(cls_datensatz);

            var l_datensatz_cache = default(cls_datensatz);

            var l_anzahl = 0;

            var l_vertreten = false;

            //bei ModifiedCurrent muss der Datensatz in die Liste der geänderten Datensätze aufgenommen werden.
            //deshalb die Anfrage ob der in der DataGridView per Edit geänderte Datensatz schon in der Liste vertreten ist.

            l_anzahl = p_liste_geaenderte_dt_rows.Count;

            l_vertreten = false;

            for (var l_i = 0; l_i < l_anzahl; l_i++)
            {
                l_datensatz_cache = null;
                l_datensatz_cache = p_liste_geaenderte_dt_rows[l_i];


                if (l_datensatz_cache.p_dt_row.Equals(l_datarowview.Row))

                {
                    l_vertreten = true;
                    break;
                }
            }


            if (!l_vertreten)
            {
                l_datensatz = null;
                // The entry is built with null and then given the row and the state Modified, so
                // the state is set here and does not depend on the row's own RowState.
                l_datensatz = new cls_datensatz(null);

                l_datensatz.p_dt_row = l_datarowview.Row;
                l_datensatz.p_dt_row_state = DataRowState.Modified;

                p_liste_geaenderte_dt_rows.Add(l_datensatz);
            }


            l_datensatz = null;
            l_datensatz_cache = null;

        }
    }



}
