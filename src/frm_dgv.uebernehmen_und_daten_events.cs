/*
 * Validates, saves and rebinds the grid form's table data, and attaches and detaches the grid's
 * mouse, key and edit handlers. The save path is p_f_uebernehmen. It checks the primary key,
 * counts the changed rows and picks the base table, or hands a view over several tables to a
 * separate routine. It then writes the changes, accepts them in the DataTable, reloads, and
 * re-attaches the cell-change handlers. The edit handlers detach those cell-change handlers
 * themselves once a real change is committed, after switching the buttons to save/cancel. Most
 * methods share a static stop flag: a failed check stores the error routine's result in it, and
 * later steps test it and leave, with a single-pass for loop serving as a breakable block. The
 * attach methods first call their detach counterpart, so repeated calls do not stack duplicate
 * subscriptions for the handlers that counterpart removes.
 */
using FirebirdSql.Data.FirebirdClient;
using ns_bits_controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ns_gartaria
{
    public partial class frm_dgv : Form
    {
        /// <summary>
        /// Checks that every new row has a value in each column the base table marks as not
        /// nullable. Column metadata comes from p_fb_tabelle_basis.p_dt_fb_spalten, one DataRow per
        /// column with AllowDBNull and ColumnName fields. Returns true only when every row passes,
        /// and an empty list passes at once. On the first missing value it shows a warning naming
        /// the column, raises the stop flag and returns false without checking further rows.
        /// </summary>
        internal bool p_f_daten_vollstaendigkeit_pruefen(List<cls_datensatz> l_liste_neue_dt_rows)
        {
            cls_startwerte.p_v_default();

            cls_datensatz       l_dr_as_datensatz = null;
            DataRow             l_datarow = null;
            string              l_fb_spalten_typ_name = null;
            string              l_fb_spalten_name = null;
            string              l_meldung = null;

            bool l_return      = false;
            bool l_allow_null  = false;

            int l_menge_neue_rows  = 0;
            int l_menge_basis_rows = 0;

            int l_ind   = 0;
            int l_goto  = 0;

            byte l_erg   = 0;
            byte l_erg_a = 0;
            byte l_erg_b = 0;

            l_return = false;
            l_erg    = 1;
            l_erg_a  = 1;
            // The loop condition l_erg_a == l_erg holds only on the first pass: it enters with
            // both at 1, and the increment makes l_erg_a 2, which ends it. It therefore acts as a
            // block that break can leave early.
            for (; l_erg_a == l_erg; l_erg_a++)
            {
                // l_goto numbers each check in order, so the text passed to the error routine (the
                // form followed by ' - 1', ' - 2' and so on) tells which check fired.
                l_goto = checked(l_goto + 1);
                if (l_liste_neue_dt_rows == null)
                {
                    // The error routine's result is stored in the shared static stop flag. The
                    // line after tests that flag, not the null check itself.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                        true,
                        false,
                        this + " - " + l_goto);
                }
                // The flag is tested whatever set it, so a flag that is already set when this line
                // runs also ends the block.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_goto = checked(l_goto + 1);
                if (p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                        true,
                        false,
                        this + " - " + l_goto);
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            l_erg_a = 0;
            // Setting l_erg to 0 makes the second loop's condition 1 == 0 false. The main work is
            // then skipped entirely and the method returns false.
            if (cls_statics.p_eigenschaften.p_stop) { l_erg = 0; }

            //----------------------------------------------

            l_erg_b = 1;
            for (; l_erg_b == l_erg; l_erg_b++)
            {
                //----- Pflichtspalten müssen befüllt sein -----
                l_menge_neue_rows = 0;
                // For each new row, every metadata row is visited. With 3 new rows and 5 columns
                // that is up to 15 checks, stopping at the first failure.
                l_menge_neue_rows = l_liste_neue_dt_rows.Count;
                for (l_ind = 0; l_ind < l_menge_neue_rows; l_ind++)
                {
                    l_dr_as_datensatz = null;
                    l_dr_as_datensatz = l_liste_neue_dt_rows[l_ind];

                    l_menge_basis_rows = 0;
                    l_menge_basis_rows = p_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                    for (int j = 0; j < l_menge_basis_rows; j++)
                    {
                        l_datarow = null;
                        l_datarow = p_fb_tabelle_basis.p_dt_fb_spalten.Rows[j];

                        l_allow_null = false;
                        // Only columns whose AllowDBNull converts to false are checked; nullable
                        // columns are skipped without looking at the cell.
                        l_allow_null = cls_konvertierung.p_f_object_als_bool_convert(l_datarow["AllowDBNull"]);
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                        if (l_allow_null == false)
                        {
                            l_fb_spalten_name = string.Empty;
                            l_fb_spalten_name = Convert.ToString(l_datarow["ColumnName"]);
                            l_fb_spalten_typ_name = string.Empty;
                            // l_fb_spalten_typ_name here receives the cell's value as text, looked
                            // up in the new row by the metadata column name. DBNull, null and an
                            // empty text value all become an empty string and count as missing,
                            // while a value of only spaces passes. The row's table must contain
                            // every metadata column name, or the DataRow indexer throws.
                            l_fb_spalten_typ_name = Convert.ToString(l_dr_as_datensatz.p_dt_row[l_fb_spalten_name]);
                            if (string.IsNullOrEmpty(l_fb_spalten_typ_name) == true)
                            {
                                l_meldung = string.Empty;
                                l_meldung = cls_texte.p_f_format("Die Spalte '{0}' muss befüllt sein.", l_fb_spalten_name);
                                if (cls_statics.p_eigenschaften.p_stop) { break; }

                                // The user sees which column is empty before the error routine
                                // runs below for the same condition.
                                cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, true, null);
                            }

                            l_goto = checked(l_goto + 1);
                            if (string.IsNullOrEmpty(l_fb_spalten_typ_name) == true)
                            {
                                // The same emptiness test is repeated to raise the stop flag. The
                                // flag then unwinds the column loop, the row loop and the block in
                                // turn, leaving l_return false.
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                    true,
                                    false,
                                    this + " - " + l_goto);
                            }
                            if (cls_statics.p_eigenschaften.p_stop) { break; }
                        }
                    }//++++++++++ end for --> for(int j = 0; j < l_menge_basis_rows; j++)
                    l_menge_basis_rows = 0;
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }//++++++++++ end for --> for (int ind = 0; ind < l_menge_neue_rows; ++ind)
                l_ind = 0;
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                //----- Pflichtspalten müssen befüllt sein -----

                l_return = true;
                // Reached only when every row and required column passed, so this is the one place
                // l_return becomes true. The break leaves the single-pass loop.
                break;
            }
            l_erg_b = 0;

            return l_return;
        }

        /// <summary>
        /// Shows the jump-to-first and jump-to-last buttons only when the grid has more rows than
        /// fit fully in view. In primary_key mode, or while the form load is running, it returns at
        /// once and leaves the buttons as they were.
        /// </summary>
        internal void p_v_navigations_buttons_anzeigen()
        {
            cls_startwerte.p_v_default();

            if (p_dgv_modus == pc_enum.dgv_modus.primary_key) { return; }

            if (this.p_frm_load_wird_ausgefuehrt == true) { return; }

            // DisplayedRowCount(false) counts only fully visible rows, so a partly shown last row
            // counts as hidden. Example: 50 rows with 20 fully shown makes both buttons visible,
            // while 12 rows with 12 shown hides them.
            if (this.dgv_daten.Rows.Count > this.dgv_daten.DisplayedRowCount(false))
            {
                btn_anfang.Visible = true;
                btn_ende.Visible = true;
            }
            else
            {
                btn_anfang.Visible = false;
                btn_ende.Visible = false;
            }
        }

        /// <summary>
        /// Makes the last visible column fill the leftover grid width, with the given minimum
        /// width. This is done in the data grid and, while filtering is on, in the filter grid
        /// under the same column name. If the filter grid lacks that name, the access fails inside
        /// the try and goes to the error report instead of propagating.
        /// </summary>
        internal void p_v_spaltenbreite_letzte_sichtbare_spalte_einstellen(int l_spaltenbreite_min_letzte_spalte = 0)
        {
            cls_startwerte.p_v_default();

            string l_spaltenname = null;
            int l_goto = 0;
            int l_try = 0;

            // 0 is the default and means 100 pixels; any other value is used as given.
            // DataGridViewColumn.MinimumWidth rejects values under 2, so such a value throws in
            // the setter below and lands in the catch.
            if (l_spaltenbreite_min_letzte_spalte == 0) { l_spaltenbreite_min_letzte_spalte = 100; }

            l_spaltenname = string.Empty;
            l_spaltenname = pr_f_letzte_sichtbare_spalte(this.dgv_daten);
            l_goto = checked(l_goto + 1);
            // With no visible column there is nothing to resize, so the stop flag is raised and
            // the method returns before touching either grid.
            if (string.IsNullOrEmpty(l_spaltenname))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                    true,
                    false,
                    this + " - " + l_goto);
            }
            if (cls_statics.p_eigenschaften.p_stop) { return; }

            try
            {
                l_try = checked(l_try + 1);
                // Each property is assigned only when it differs from the wanted value, so a
                // repeated call with the same width changes nothing.
                if (this.dgv_daten.Columns[l_spaltenname].MinimumWidth != l_spaltenbreite_min_letzte_spalte)
                {
                    this.dgv_daten.Columns[l_spaltenname].MinimumWidth = l_spaltenbreite_min_letzte_spalte;
                }
                if (this.dgv_daten.Columns[l_spaltenname].AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                {
                    this.dgv_daten.Columns[l_spaltenname].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
            catch (Exception ex)
            {
                // l_try tells the error report which try block failed: 1 for the data grid, 2 for
                // the filter grid.
                cls_try.p_f_err(ex,
                    true,
                    true,
                    false,
                    string.Concat(l_try));
            }

            if (p_filterung_aktiv == true)
            {
                try
                {
                    l_try = checked(l_try + 1);

                    if (this.dgv_filter.Columns[l_spaltenname].MinimumWidth != l_spaltenbreite_min_letzte_spalte)
                    {
                        this.dgv_filter.Columns[l_spaltenname].MinimumWidth = l_spaltenbreite_min_letzte_spalte;
                    }
                    if (this.dgv_filter.Columns[l_spaltenname].AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                    {
                        this.dgv_filter.Columns[l_spaltenname].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex,
                        true,
                        true,
                        false,
                        string.Concat(l_try));
                }
            }
        }

        /// <summary>
        /// Saves the grid's pending edits to the database and returns true on success. The order
        /// is: primary key check, changed-row count, base table choice, row-state classification,
        /// write, AcceptChanges, reload, then re-attaching the cell-change handlers. AcceptChanges
        /// comes only after a successful write, so a failed write leaves the DataTable's changes
        /// pending. When the argument is true the connection is closed afterwards whatever the
        /// outcome, and the analysis table is passed to the dispose helper in every case.
        /// </summary>
        internal bool p_f_uebernehmen(bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis l_fb_tabelle = null;
            cls_datatable l_dt_analyse = null;

            string l_meldung = null;

            int l_menge = 0;
            int l_goto = 0;

            bool l_return = false;
            bool l_bool = false;

            byte l_erg = 0;
            byte l_erg_a = 0;
            byte l_erg_b = 0;

            //-----------------------------------------------------------------------------------------

            l_return = false;

            l_erg = 1;
            l_erg_a = 1;
            // This single-pass block is empty, so only a stop flag already set before this point
            // can skip the work below.
            for (; l_erg_a == l_erg; l_erg_a++)
            {
            }//++++++++++ end for --> for (; l_erg_a == l_erg; l_erg_a++)
            l_erg_a = 0;

            //-----------------------------------------------------------------------------------------

            if (cls_statics.p_eigenschaften.p_stop) { l_erg = 0; }

            //-----------------------------------------------------------------------------------------

            l_erg_b = 1;
            for (; l_erg_b == l_erg; l_erg_b++)
            {
                // In primary_key mode the key check is skipped. In every other mode, a false
                // answer from the key routine raises the stop flag and ends the save.
                if (p_dgv_modus == pc_enum.dgv_modus.primary_key) { }
                else
                {
                    l_bool = false;
                    l_bool = cls_code_fb_primary_key.p_f_primary_key_meldung_v3(p_fb_tabelle_basis, true);
                    l_goto = checked(l_goto + 1);
                    if (l_bool == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                            true,
                            false,
                            this + " - " + l_goto);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                l_dt_analyse = null;
                // Builds a table of the rows that differ from their last accepted state. A null
                // result or zero rows skips the table choice and row-state analysis, but the
                // common write below still runs.
                l_dt_analyse = pr_f_analyse_anzahl_geaenderte_zeilen_datatable(this.p_dt_daten);
                if (l_dt_analyse != null)
                {
                    l_menge = 0;
                    l_menge = l_dt_analyse.Rows.Count;
                    if (l_menge > 0)
                    {
                        // The new-row and changed-row lists are emptied so this run starts from
                        // nothing.
                        this.p_liste_neue_dt_rows.Clear();
                        this.p_liste_geaenderte_dt_rows.Clear();

                        l_fb_tabelle = null;
                        if (this.p_fb_view != null)
                        {
                            // A view over exactly one base table is written through that table,
                            // found by the view's name. A view over any other number of tables
                            // goes through a separate routine, and this branch then ends on its
                            // own without reaching the common write below.
                            if (this.p_fb_view.p_anz_basis_tabellen == 1)
                            {
                                l_fb_tabelle = cls_code_fb.p_f_basis_tabelle_einer_view(this.p_fb_datenbank,
                                                                                        this.p_fb_view.p_name);
                                l_goto = checked(l_goto + 1);
                                if (l_fb_tabelle == null)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                        true,
                                        false,
                                        this + " - " + l_goto);
                                }
                                if (cls_statics.p_eigenschaften.p_stop) { break; }
                            }
                            else
                            {
                                l_bool = false;
                                l_bool = cls_code_fb_neu.p_f_view_daten_aenderungen_uebernehmen(this, false);
                                if (l_bool == false)
                                {
                                    l_meldung = string.Empty;
                                    l_meldung = l_meldung + "Die Bedingungen konnten nicht eindeutig erkannt werden." + Environment.NewLine;
                                    l_meldung = l_meldung + "Zur Zeit ist eine Änderung von Daten in einer 'View'" + Environment.NewLine;
                                    l_meldung = l_meldung + "mit den verwendeten Bedingungen nicht möglich.";

                                    // On failure the user is told, the OK button is hidden, the
                                    // close button is relabelled, and all edits in the DataTable
                                    // are discarded before the stop flag is raised.
                                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, true, null);

                                    this.btn_ok.Visible = false;
                                    this.btn_beenden.Text = "Beenden";

                                    this.p_dt_daten.RejectChanges();
                                }
                                l_goto = checked(l_goto + 1);
                                if (l_bool == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                        true,
                                        false,
                                        this + " - " + l_goto);
                                }
                                if (cls_statics.p_eigenschaften.p_stop) { break; }

                                // After the routine reports success, the edits are accepted in the
                                // DataTable, the table is reloaded and the change handlers are
                                // re-attached. The method returns true from inside this branch.
                                this.btn_ok.Visible = false;
                                this.btn_beenden.Text = "Beenden";

                                this.p_dt_daten.AcceptChanges();

                                l_bool = false;
                                l_bool = pr_v_tabelle_aktualisieren(false);
                                l_goto = checked(l_goto + 1);
                                if (l_bool == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                        true,
                                        false,
                                        this + " - " + l_goto);
                                }
                                if (cls_statics.p_eigenschaften.p_stop) { break; }

                                pr_v_dgv_daten_zell_wert_aenderung_events_aktivieren();

                                l_return = true;
                                break;
                            }
                        }
                        else
                        {
                            // For a plain table, the form's own base table is used.
                            l_fb_tabelle = this.p_fb_tabelle_basis;
                        }
                        // Classifies the changed rows against the chosen table. Its outcome is
                        // read only from the stop flag on the next line.
                        pr_v_dt_row_state_analyse_v2(l_fb_tabelle, l_dt_analyse);
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }
                }

                l_bool = false;
                // Writes the pending changes. A false result raises the stop flag and skips
                // AcceptChanges, so the edits stay pending in the DataTable.
                l_bool = pr_v_uebernehmen(false);
                l_goto = checked(l_goto + 1);
                if (l_bool == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                        true,
                        false,
                        this + " - " + l_goto);
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // AcceptChanges resets every row to Unchanged, so the next count of changed rows
                // starts at zero.
                this.p_dt_daten.AcceptChanges();

                l_bool = false;
                // Reloads the table so the grid shows what was stored; a failure raises the stop
                // flag and the method returns false even though the write succeeded.
                l_bool = pr_v_tabelle_aktualisieren(false);
                l_goto = checked(l_goto + 1);
                if (l_bool == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                        true,
                        false,
                        this + " - " + l_goto);
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // The edit handlers detach the value-change events once a change is seen.
                // Re-attaching them here lets the next edit switch the buttons again.
                pr_v_dgv_daten_zell_wert_aenderung_events_aktivieren();

                l_return = true;
            }//++++++++++ end for --> for (; l_erg_b == l_erg; l_erg_b++)
            l_erg_b = 0;

            //-----------------------------------------------------------------------------------------

            if (l_datenbank_verbindung_schliessen == true)
            {
                l_bool = false;
                // The connection is closed whenever requested, also after a failed save, and the
                // close result is not checked.
                l_bool = cls_code_fb_verbindung.p_f_fb_connection_close(this.p_fb_datenbank);
            }

            //-----------------------------------------------------------------------------------------

            l_dt_analyse = cls_dispose.p_f_dispose_cls_datatable(l_dt_analyse);
            l_dt_analyse = null;

            //-----------------------------------------------------------------------------------------

            return l_return;
        }

        ///<summary>
        ///Aktualisiert die Datagridview
        ///</summary>
        internal bool p_f_frm_dgv_aktualisieren_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis,
                                                                    pc_enum.dgv_modus l_dgv_modus)
        {
            // Rebinding happens only in daten and spalten modes; any other mode returns true
            // without touching the binding source. A null table raises the stop flag and returns
            // false, and so does an exception during the rebind.
            cls_startwerte.p_v_default();

            bool                        l_return = false;
            bool                        l_bool = false;
            int                         l_try = 0;
            int                         l_goto = 0;

            byte                        l_erg   = 0;
            byte                        l_erg_a = 0;
            byte                        l_erg_b = 0;

            //-----------------------------------------------------------------------------------------

            l_return = false;

            l_erg = 1;
            l_erg_a = 1;
            for (; l_erg_a == l_erg; l_erg_a++)
            {
                l_goto = checked(l_goto + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                        true,
                        false,
                        string.Concat(l_goto));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }//++++++++++ end for --> for (; l_erg_a == l_erg; l_erg_a++)
            l_erg_a = 0;

            //-----------------------------------------------------------------------------------------

            if (cls_statics.p_eigenschaften.p_stop) { l_erg = 0; }

            //-----------------------------------------------------------------------------------------

            l_erg_b = 1;
            for (; l_erg_b == l_erg; l_erg_b++)
            {
                if (l_dgv_modus != pc_enum.dgv_modus.daten && l_dgv_modus != pc_enum.dgv_modus.spalten)
                {
                    l_return = true;
                    break;
                }

                try
                {
                    l_try = checked(l_try + 1);
                    
                    l_bool = false;

                    // daten binds the row data and spalten binds the column metadata table. Both
                    // share the same binding source, so switching mode replaces what the grid
                    // shows.
                    if (l_dgv_modus == pc_enum.dgv_modus.daten)
                    {
                        this.p_binding_source_daten.DataSource = l_fb_tabelle_basis.p_dt_fb_daten;
                    }
                    else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
                    {
                        this.p_binding_source_daten.DataSource = l_fb_tabelle_basis.p_dt_fb_spalten;
                    }
                    // Runs after the rebind, so the shown count reflects the new source.
                    p_v_anzahl_datensaetze_anzeigen();

                    p_meldung = string.Empty;
                    p_meldung = "Tabelle wurde aktualisiert.";

                    l_bool = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex,
                        true,
                        true,
                        false,
                        l_try + "");
                }
                // A caught exception leaves l_bool false, which raises the stop flag here and
                // returns false.
                l_goto = checked(l_goto + 1);
                if (l_bool == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                        true,
                        false,
                        string.Concat(l_goto));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_return = true;
            }//++++++++++ end for --> for (; l_erg_b == l_erg; l_erg_b++)
            l_erg_b = 0;

            //-----------------------------------------------------------------------------------------

            return l_return;
        }

        /// <summary>
        /// Puts the elapsed time in front of the current status message, so each call adds one more
        /// prefix.
        /// </summary>
        internal void p_v_meldung(double l_diff)
        {
            cls_startwerte.p_v_default();

            // The format '#,#' rounds to whole units and groups thousands by the current culture:
            // 12345.6 gives 'Dauer: 12,346 ms' in a comma-grouping culture. A value that rounds to
            // 0 formats as an empty string, giving 'Dauer:  ms'.
            this.p_meldung = string.Format("Dauer: {0:#,#} ms", l_diff) + " - " + this.p_meldung;
        }

        /// <summary>
        /// Binds the given table to the data binding source. The method returns nothing, so a
        /// failed assignment shows up to callers only as the raised stop flag, which they must
        /// test.
        /// </summary>
        internal void p_v_tabelle_uebergeben_an_p_binding_source_daten(cls_datatable l_datatable)
        {
            cls_startwerte.p_v_default();

            bool l_ok = false;
            int l_try = 0;
            int l_goto = 0;

            //---------------------------------------------

            try
            {
                l_try = checked(l_try + 1);

                l_ok = false;
                this.p_binding_source_daten.DataSource = l_datatable;
                l_ok = true;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex,
                    true,
                    true,
                    false,
                    string.Concat(l_try));
            }
            l_goto = checked(l_goto + 1);
            // l_ok stays false only when the assignment threw. That error is reported first, and
            // this check then raises the stop flag.
            if (l_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                    true,
                    false,
                    string.Concat(l_goto));
            }
        }

        /// <summary>
        /// Attaches the data grid's handlers after first detaching them through the deactivate
        /// method, so a repeated call does not subscribe those handlers twice. Removing a handler
        /// with a new delegate works because delegates to the same method on the same object
        /// compare equal.
        /// </summary>
        private void pr_v_dgv_daten_events_aktivieren()
        {
            cls_startwerte.p_v_default();

            pr_v_dgv_daten_events_deaktivieren();

            this.dgv_daten.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.pr_v_dgv_daten_data_error);
            pr_v_dgv_daten_zell_wert_aenderung_events_aktivieren();
            this.dgv_daten.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_cell_mouse_up);
            this.dgv_daten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pr_v_dgv_daten_key_down);

            this.dgv_daten.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_column_header_mouse_click);
            this.dgv_daten.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_row_header_mouse_click);

            this.dgv_daten.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_cell_mouse_down);

            // Cell formatting is hooked only when the data contains a byte-array column.
            if (this.p_daten_enthalten_spalte_typ_byte_array == true)
            {
                this.dgv_daten.CellFormatting += new DataGridViewCellFormattingEventHandler(p_v_dgv_daten_cell_formatting_daten_mode);
            }

            // These two daten-mode handlers are detached here and not attached, so after this call
            // neither of them runs for the data grid.
            this.dgv_daten.CellBeginEdit -= p_v_dgv_daten_cell_beginn_edit_daten_mode;
            this.dgv_daten.EditingControlShowing -= p_v_dgv_daten_editing_control_showing_daten_mode;
        }

        private void pr_v_dgv_daten_events_deaktivieren()
        {
            cls_startwerte.p_v_default();

            pr_v_dgv_daten_zell_wert_aenderung_events_deaktivieren();
            this.dgv_daten.CellMouseUp -= new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_cell_mouse_up);
            this.dgv_daten.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.pr_v_dgv_daten_key_down);
            this.dgv_daten.ColumnHeaderMouseClick -= new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_column_header_mouse_click);

            this.dgv_daten.RowHeaderMouseClick -= new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_row_header_mouse_click);

            this.dgv_daten.CellMouseDown -= new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pr_v_dgv_daten_cell_mouse_down);

            // Removing a handler that is not subscribed does nothing, so the formatting handler
            // can be removed whether or not it was added.
            this.dgv_daten.CellFormatting -= new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.p_v_dgv_daten_cell_formatting_daten_mode);
        }

        /// <summary>
        /// Subscribes CellValueChanged, CellEndEdit and CurrentCellDirtyStateChanged exactly once
        /// each. The dirty-state handler is removed and added explicitly, because the deactivate
        /// method removes it only during form load.
        /// </summary>
        private void pr_v_dgv_daten_zell_wert_aenderung_events_aktivieren()
        {
            cls_startwerte.p_v_default();

            pr_v_dgv_daten_zell_wert_aenderung_events_deaktivieren();

            this.dgv_daten.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.pr_v_dgv_daten_cell_value_changed);
            this.dgv_daten.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.pr_v_dgv_daten_cell_end_edit);

            this.dgv_daten.CurrentCellDirtyStateChanged -= new EventHandler(this.pr_v_dgv_daten_current_cell_dirty_state_changed);
            this.dgv_daten.CurrentCellDirtyStateChanged += new EventHandler(this.pr_v_dgv_daten_current_cell_dirty_state_changed);
        }

        private void pr_v_dgv_daten_zell_wert_aenderung_events_deaktivieren()
        {
            cls_startwerte.p_v_default();

            this.dgv_daten.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.pr_v_dgv_daten_cell_value_changed);
            this.dgv_daten.CellEndEdit -= new System.Windows.Forms.DataGridViewCellEventHandler(this.pr_v_dgv_daten_cell_end_edit);

            // Outside form load, the dirty-state handler stays attached. The edit handlers' own
            // detach call therefore leaves it running.
            if (this.p_frm_load_wird_ausgefuehrt == true)
            {
                this.dgv_daten.CurrentCellDirtyStateChanged -= new EventHandler(this.pr_v_dgv_daten_current_cell_dirty_state_changed);
            }
        }

        /// <summary>
        /// Uses the same detach-then-attach pattern for column reordering, so at most one
        /// subscription exists.
        /// </summary>
        private void pr_v_dgv_daten_events_spalten_reihenfolge_aktivieren()
        {
            cls_startwerte.p_v_default();

            pr_v_dgv_daten_events_spalten_reihenfolge_deaktivieren();

            this.dgv_daten.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(pr_v_dgv_daten_column_display_index_changed);
        }

        private void pr_v_dgv_daten_events_spalten_reihenfolge_deaktivieren()
        {
            cls_startwerte.p_v_default();

            this.dgv_daten.ColumnDisplayIndexChanged -= new DataGridViewColumnEventHandler(pr_v_dgv_daten_column_display_index_changed);
        }

        private void pr_v_dgv_daten_data_error(object sender, DataGridViewDataErrorEventArgs e)
        {
            cls_startwerte.p_v_default();
            // Setting ThrowException to false keeps the grid from throwing the data error's
            // exception. Nothing else is done with the error here, so no message appears.
            e.ThrowException = false;
        }

        /// <summary>
        /// Runs on each committed cell value change while it is attached.
        /// </summary>
        private void pr_v_dgv_daten_cell_value_changed(object sender, DataGridViewCellEventArgs e)
        {
            cls_startwerte.p_v_default();

            int l_anz = 0;

            // For a view in daten mode, the handler only calls pr_v_aenderung_nicht_uebernehmen,
            // skipping even that while pr_aenderung_nicht_uebernehmen is true. It never reaches
            // the button switch below.
            if (p_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW.p_name)
            {
                if (this.p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    if (pr_aenderung_nicht_uebernehmen == true) { return; }
                    pr_v_aenderung_nicht_uebernehmen();
                    return;
                }
            }

            // A visible OK button ends the handler before any change counting.
            if (btn_ok.Visible == true) { return; }

            // EndEdit pushes the pending edit into the DataTable, so the changed-row count
            // includes it. A count of 0 means nothing really changed and the buttons stay as they
            // are.
            p_binding_source_daten.EndEdit();
            l_anz = 0;
            l_anz = pr_f_analyse_anzahl_geaenderte_zeilen_int(this.p_dt_daten);
            if (l_anz == 0) { return; }

            // Once a real change exists, the buttons switch to save/cancel and the value-change
            // and end-edit handlers are detached. Further edits then do not repeat this work until
            // p_f_uebernehmen re-attaches them.
            p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;

            pr_v_dgv_daten_zell_wert_aenderung_events_deaktivieren();
        }

        /// <summary>
        /// Follows the same path as the value-change handler, but at the end of a cell edit and
        /// without the view check. It returns while pr_aenderung_nicht_uebernehmen is true.
        /// </summary>
        private void pr_v_dgv_daten_cell_end_edit(object sender, DataGridViewCellEventArgs e)
        {
            cls_startwerte.p_v_default();

            int l_anz = 0;

            if (pr_aenderung_nicht_uebernehmen == true) { return; }

            if (btn_ok.Visible == true) { return; }

            p_binding_source_daten.EndEdit();
            l_anz = 0;
            l_anz = pr_f_analyse_anzahl_geaenderte_zeilen_int(this.p_dt_daten);
            if (l_anz == 0) { return; }

            p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;

            pr_v_dgv_daten_zell_wert_aenderung_events_deaktivieren();
        }

        /// <summary>
        /// A left double click on a data cell of a byte-array column opens the blob editor; other
        /// multi-clicks end the handler. A single right click picks a context menu according to
        /// where it landed and shows it at the mouse position.
        /// </summary>
        private void pr_v_dgv_daten_cell_mouse_up(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;
            Type l_type = null;
            string l_spaltenname = null;
            bool l_bool = false;

            //'//------------------------------

            if (e.Clicks > 1)
            {
                if (e.Button != MouseButtons.Left) { return; }

                // Negative indexes mean a header cell, which has no data column behind it.
                if (e.ColumnIndex < 0 || e.RowIndex < 0) { return; }

                l_spaltenname = string.Empty;
                l_spaltenname = this.dgv_daten.Columns[e.ColumnIndex].Name;

                l_type = null;
                // The grid column's Name is used as the DataTable column name, so the two must
                // match.
                l_type = this.p_dt_daten.Columns[l_spaltenname].DataType;
                if (l_type != typeof(Byte[])) { return; }

                cls_statics.p_eigenschaften.p_dummy = "feld ist blob binary subtype 0";

                l_bool = false;
                l_bool = cls_menues.p_f_blob_editor_oeffnen(this);

                return;
            }

            /////////////////////////////////////////////////////////

            if(e.Button  != MouseButtons.Right) { return; }

            //'//------------------------------

            if (e.Clicks > 1) { return; }

            // While a cell is being edited, the menu opens only for Boolean columns. If the type
            // lookup fails, l_type stays null and the handler returns.
            if (this.dgv_daten.IsCurrentCellInEditMode == true)
            {
                if (e.ColumnIndex < 0) { return; }

                l_spaltenname = string.Empty;
                l_type = null;
                try
                {
                    l_spaltenname = this.dgv_daten.Columns[e.ColumnIndex].Name;
                    l_type = this.p_dt_daten.Columns[l_spaltenname].DataType;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex,
                        true,
                        true,
                        false,
                        1 + "");
                }
                if (l_type != typeof(Boolean)) { return; }
            }

            //'//------------------------------

            l_cms = null;

            // Both indexes at -1 is the top-left corner cell. Row or column header cells, where
            // one index is negative, get no menu from this handler; their own click handlers show
            // one.
            if (e.ColumnIndex < 0 && e.RowIndex < 0)
            {
                //'//------------------------------

                l_cms = cls_menue_kontext.p_f_cms_generieren(this,
                                                                pc_enum.cms_typ.dgv_ursprung);
            }
            else if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                //'//------------------------------

                if (this.p_erste_taste_key_value == (Int32)Keys.ShiftKey)
                {
                    //'//------------------------------

                    l_cms = cls_menue_kontext.p_f_cms_generieren(this,
                                                                    pc_enum.cms_typ.dgv_daten_funktionen);
                }
                else
                {
                    //'//------------------------------

                    if (this.p_daten_enthalten_spalte_typ_byte_array == false)
                    {
                        // When the data has no byte-array column, every data cell gets the full
                        // menu.
                        l_cms = cls_menue_kontext.p_f_cms_generieren(this,
                                                                        pc_enum.cms_typ.dgv_daten_alle);
                    }
                    else
                    {
                        l_spaltenname = string.Empty;
                        l_spaltenname = this.dgv_daten.Columns[e.ColumnIndex].Name;
                        l_type = null;
                        l_type = this.p_dt_daten.Columns[l_spaltenname].DataType;
                        // When the data has byte-array columns, only a byte-array cell gets the
                        // binary menu and the others get the full menu.
                        if (l_type == typeof(Byte[]))
                        {
                            cls_statics.p_eigenschaften.p_dummy = "feld ist blob binary subtype 0";

                            //'//------------------------------

                            l_cms = cls_menue_kontext.p_f_cms_generieren(this,
                                                                            pc_enum.cms_typ.dgv_binary_zelle);
                        }
                        else
                        {
                            //'//------------------------------

                            l_cms = cls_menue_kontext.p_f_cms_generieren(this,
                                                                            pc_enum.cms_typ.dgv_daten_alle);
                        }
                    }
                }

                // The recorded first key is reset to 0 after any data-cell menu, so a Shift press
                // selects the functions menu for one click only.
                this.p_erste_taste_key_value = 0;
            }

            // The menu is shown only when one was built; a click on a row or column header cell
            // leaves l_cms null.
            if (l_cms != null) { l_cms.Show(Cursor.Position); }
        }

        /// <summary>
        /// A single right click on a column header shows the column-header menu at the mouse
        /// position; other buttons and multi-clicks are ignored.
        /// </summary>
        private void pr_v_dgv_daten_column_header_mouse_click(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            if (e.Button != MouseButtons.Right) { return; }

            if (e.Clicks > 1) { return; }

            //'//------------------------------

            l_cms = null;
            l_cms = cls_menue_kontext.p_f_cms_generieren(this,
                                                            pc_enum.cms_typ.dgv_column_header);
            l_cms.Show(Cursor.Position);
        }

        /// <summary>
        /// A single right click on a row header shows the row-header menu at the mouse position;
        /// other buttons and multi-clicks are ignored.
        /// </summary>
        private void pr_v_dgv_daten_row_header_mouse_click(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            if (e.Button != MouseButtons.Right) { return; }

            if (e.Clicks > 1) { return; }

            //'//------------------------------

            l_cms = null;
            l_cms = cls_menue_kontext.p_f_cms_generieren(this,
                                                            pc_enum.cms_typ.dgv_row_header);
            l_cms.Show(Cursor.Position);
        }

        /// <summary>
        /// Mouse down on the top-left corner cell clears the multiselect flag. Any other cell,
        /// headers included, sets it to true.
        /// </summary>
        private void pr_v_dgv_daten_cell_mouse_down(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            if (e.ColumnIndex < 0 && e.RowIndex < 0)
            {
                this.pr_dgv_daten_multiselect = false;
            }
            else
            {
                if (this.pr_dgv_daten_multiselect == false)
                {
                    this.pr_dgv_daten_multiselect = true;
                }
            }
        }
    }
}
