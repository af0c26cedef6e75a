/*
 * Helpers for a Firebird table viewer built on WinForms grids and ADO.NET DataTables. They clear
 * the selected grid cells, turn one selected cell into a filter expression in the filter grid, add
 * an empty data row, read a column default from the system relation data, format values as
 * comma-terminated SQL literal fragments, choose a text Encoding and unwrap objects carried in
 * sender or Tag properties. Most methods share one control pattern: a single-pass for loop over
 * byte counters whose break acts as an early exit, with a first pass that checks inputs and a
 * second pass that does the work only when no stop is pending. The shared flag
 * cls_statics.p_eigenschaften.p_stop carries that state; it is set from the return value of
 * cls_stop.p_f_err, while caught exceptions go to cls_try.p_f_err. The counters Lv_intStop and
 * Lv_intTryCatch are raised before each check or try block, so the number passed as text tells
 * which one reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using bm_.compo_;

using ns_bits_controls;

using ns_clipboard;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    internal partial class cls_nicht_verwendet
    {
        #region niv_p_f_fb_daten_loeschen
        /// <summary>
        /// Clears the value of every selected cell of l_dgv_daten and returns true when the whole
        /// pass finished without an escaping exception or a stop. A cell in a row bound to a
        /// DataRowView is set to DBNull and its row is re-marked as modified. A cell that still
        /// holds a value afterwards gets DBNull for decimal columns and null for others. With no
        /// cells selected the snapshot is empty, nothing changes and the result is true; a null
        /// grid raises a stop and gives false.
        /// </summary>
        internal static bool niv_p_f_fb_daten_loeschen(uc_dgv l_dgv_daten)
        {
            cls_startwerte.p_v_default();
            DataGridViewCell Lv_Zelle = null;
            DataRowView Lv_drv = null;
            Type Lv_Type = null;
            DataGridViewCell Lv_dgvz = null;

            // Snapshot of the selection: entry i holds the column index in [i,0] and the row index
            // in [i,1], one entry per selected cell.
            int[,] Lv_Koordinaten = null;
            int Lv_Count = 0;
            int Lv_Count1 = 0;
            bool Lv_blnRueckgabe = false;
            bool Lv_blnValue = false;
            bool Lv_blnFehler = false;

            int Lv_intI = 0;
            int Lv_intJ = 0;

            int Lv_intTryCatch = 0;
            int Lv_intStop = 0;

            byte Init = 0;
            byte Sel1 = 0;
            byte Sel2 = 0;
            // Init, Sel1/Sel2 and Cnt1/Cnt2 drive two single-pass loops. A loop runs while its
            // counter equals its selector, so it executes at most once, and break jumps straight
            // past it.
            byte Cnt1 = 1;
            byte Cnt2 = 1;

            Lv_blnRueckgabe = false;

            #region Eingabeparameter

            #region Init
            Init = 1;
            Sel1 = Init;

            // Input-check pass: with Sel1 == Init == 1 the body runs once; after the increment
            // Cnt1 is 2 and the loop ends, unless a break left earlier.
            for (Cnt1 = Sel1; Cnt1 == Init; Cnt1 += 1)
            {
                Lv_intStop += 1;
                if (l_dgv_daten == null)
                {
                    // p_stop takes the return value of cls_stop.p_f_err, and the break below only
                    // happens when that value is true; the text of Lv_intStop identifies this
                    // check as number 1.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            Cnt1 = Convert.ToByte(0);
            if (cls_statics.p_eigenschaften.p_stop)
            {
                // Setting Sel1 to 0 makes the condition Cnt2 == Sel1 false at once, so the work
                // loop below is skipped and the method returns false.
                Sel1 = Convert.ToByte(0);
            }
            #endregion Init
            #endregion Eingabeparameter

            Sel2 = Convert.ToByte(1);
            // Work pass: runs once when the input checks left Sel1 at 1 and zero times otherwise.
            // Every break inside leaves Lv_blnRueckgabe false.
            for (Cnt2 = Sel2; Cnt2 == Sel1; Cnt2 += 1)
            {
                #region Zeilenkoordinaten sichern weil nach Änderung der Zelle, die Zeileninformation verloren geht.

                #region Array anlegen und Array-Werte zurücksetzen
                Lv_Count = 0;
                Lv_Count = l_dgv_daten.SelectedCells.Count;
                Lv_Koordinaten = null;
                // An empty selection gives a 0 by 2 array, and both loops below then do nothing.
                Lv_Koordinaten = new int[Lv_Count, 2];
                Lv_Count = 0;
                #endregion Array anlegen und Array-Werte zurücksetzen

                #region Koordinaten-Array befüllen
                Lv_Count = 0;
                Lv_Count1 = 0;
                Lv_Count1 = l_dgv_daten.SelectedCells.Count;
                for (Lv_intI = 0; Lv_intI < Lv_Count1; Lv_intI++)
                {
                    Lv_dgvz = null;
                    // Index i of SelectedCells maps to entry i of the snapshot, so the clearing
                    // order follows the SelectedCells collection rather than the grid layout.
                    Lv_dgvz = l_dgv_daten.SelectedCells[Lv_intI];
                    Lv_Koordinaten.SetValue(Lv_dgvz.ColumnIndex, Lv_Count, 0);
                    Lv_Koordinaten.SetValue(Lv_dgvz.RowIndex, Lv_Count, 1);
                    // Lv_Count counts the copied cells, so after this loop it equals the selection
                    // size and bounds the clearing loop below.
                    Lv_Count++;
                }
                Lv_intI = 0;
                #endregion Koordinaten-Array befüllen

                // Nothing in the copy step sets p_stop itself; this check ends the pass before any
                // cell is changed when a stop is already raised.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                #endregion Zeilenkoordinaten sichern weil nach Änderung der Zelle, die Zeileninformation verloren geht.

                #region Bereich
                // One try around all cells: the first exception not caught by an inner try ends
                // the loop and leaves the remaining cells untouched. The method then raises a stop
                // and returns false.
                try
                {
                    Lv_intTryCatch += 1;
                    Lv_blnFehler = false;
                    #region One-Time
                    for (Lv_intJ = 0; Lv_intJ < Lv_Count; Lv_intJ++)
                    {
                        // Entries with a negative row index are passed over and never reach the
                        // indexer below.
                        if (Lv_Koordinaten[Lv_intJ, 1] < 0)
                        {
                            continue;
                        }

                        Lv_Zelle = null;
                        // The grid indexer takes the column index first and the row index second,
                        // matching the [,0] and [,1] slots of the snapshot.
                        Lv_Zelle = l_dgv_daten[Lv_Koordinaten[Lv_intJ, 0], Lv_Koordinaten[Lv_intJ, 1]];

                        #region DataRow
                        // Only rows bound to a DataRowView get the row-state handling; unbound
                        // rows go straight to the generic clearing step further down.
                        if (Lv_Zelle.OwningRow.DataBoundItem is DataRowView)
                        {
                            Lv_drv = null;
                            Lv_drv = Lv_Zelle.OwningRow.DataBoundItem as DataRowView;

                            // Cells already holding DBNull or null are not written again, but
                            // their row still goes through AcceptChanges and SetModified below.
                            if (Lv_Zelle.Value != DBNull.Value && Lv_Zelle.Value != null)
                            {
                                Lv_Type = null;
                                Lv_Type = Lv_Zelle.ValueType;

                                #region Datum
                                try
                                {
                                    Lv_intTryCatch += 1;
                                    Lv_blnValue = false;
                                    // A failed assignment is reported through cls_try and leaves
                                    // the value in place, so the generic step below tries again
                                    // for this cell.
                                    Lv_Zelle.Value = DBNull.Value;
                                    Lv_blnValue = true;
                                }
                                catch (Exception ex)
                                {
                                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                                }
                                #endregion Datum

                            }

                            #region Bearbeiter zurücksetzen
                            // DataRow.SetModified only works on a row whose state is Unchanged.
                            // AcceptChanges therefore first commits the current values, which also
                            // makes them the row's original version, and SetModified then flags
                            // the row as Modified again. This happens for every bound cell, even
                            // when its value was already empty.
                            Lv_drv.Row.AcceptChanges();
                            Lv_drv.Row.SetModified();
                            #endregion Bearbeiter zurücksetzen
                        }

                        #endregion DataRow

                        // Generic step for any row, bound or not. It only acts when the cell still
                        // holds a value, which for bound rows means the DBNull assignment above
                        // did not take effect.
                        if (Lv_Zelle.Value != DBNull.Value && Lv_Zelle.Value != null)
                        {
                            Lv_Type = Lv_Zelle.ValueType;
                            // decimal cells receive DBNull.Value and cells of every other value
                            // type receive null.
                            if (Lv_Type == typeof(decimal))
                            {
                                #region decimal
                                try
                                {
                                    Lv_intTryCatch += 1;
                                    Lv_blnValue = false;
                                    Lv_Zelle.Value = DBNull.Value;
                                    Lv_blnValue = true;
                                }
                                catch (Exception ex)
                                {
                                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                                }
                                #endregion decimal
                            }
                            else
                            {
                                #region other
                                try
                                {
                                    Lv_intTryCatch += 1;
                                    Lv_blnValue = false;
                                    Lv_Zelle.Value = null;
                                    Lv_blnValue = true;
                                }
                                catch (Exception ex)
                                {
                                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                                }
                                #endregion other
                            }
                            // A failed assignment here only leaves a marker string in p_dummy; the
                            // loop continues with the next cell, and the method can still return
                            // true.
                            if (!Lv_blnValue)
                            {
                                cls_statics.p_eigenschaften.p_dummy = "dummy";
                            }
                        }
                    }
                    Lv_intJ = 0;
                    #endregion One-Time

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // Lv_blnFehler = true marks success: it is only reached when the cell loop ran
                    // without an escaping exception and no stop is pending.
                    Lv_blnFehler = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                }
                Lv_intStop += 1;
                if (!Lv_blnFehler)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion Bereich

                // Reached only when the pass completed; every break above skips it.
                Lv_blnRueckgabe = true;
            }
            Cnt2 = Convert.ToByte(0);
            Lv_Zelle = null;
            Lv_drv = null;
            Lv_Type = null;

            Lv_Koordinaten = null;
            Lv_dgvz = null;

            return Lv_blnRueckgabe;
        }
        #endregion niv_p_f_fb_daten_loeschen

        #region niv_p_f_filtern_nach
        /// <summary>
        /// Builds a filter expression from the single selected cell of the table's data grid and
        /// writes it into row 0 of the filter grid under the same column name. The expression
        /// depends on l_programm_funktion and on the Firebird type that
        /// cls_code_fb.p_f_spalten_daten_typ_provider reports for the column. Returns true only
        /// when a filter was written. A grid not in data mode, a selection of other than one cell,
        /// an unsupported column type or an unhandled function ends quietly with false, while
        /// missing inputs, type code 0 or a failure while building raise a stop.
        /// </summary>
        internal static bool niv_p_f_filtern_nach(cls_fb_tabelle_basis l_fb_tabelle_basis, pc_enum.programm_funktion l_programm_funktion)
        {
            cls_startwerte.p_v_default();
            string Lv_wert_string = null;
            string Lv_filter = null;
            string Lv_operator = null;
            string Lv_anfuehrer = null;
            string Lv_filter_joker = null;

            int Lv_spalten_daten_typ_provider = 0;

            int Lv_column_Index = 0;
            string Lv_column_Name = null;

            int Lv_Count = 0;
            bool Lv_blnRueckgabe = false;
            bool Lv_blnFehler = false;
            bool Lv_blnFilter = false;

            int Lv_intTryCatch = 0;
            int Lv_intStop = 0;
            byte Init = 0;
            byte Sel1 = 0;
            byte Sel2 = 0;
            byte Cnt1 = 1;
            byte Cnt2 = 1;

            Lv_blnRueckgabe = false;

            #region Eingabeparameter

            #region Init
            Init = 1;
            Sel1 = Init;

            for (Cnt1 = Sel1; Cnt1 == Init; Cnt1 += 1)
            {
                Lv_intStop += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                Lv_intStop += 1;
                // Runs after the null test on l_fb_tabelle_basis; when that test set p_stop, the
                // break above keeps this line from dereferencing a null argument.
                if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            Cnt1 = Convert.ToByte(0);
            if (cls_statics.p_eigenschaften.p_stop)
            {
                Sel1 = Convert.ToByte(0);
            }

            #endregion Init
            #endregion Eingabeparameter

            Sel2 = Convert.ToByte(1);
            for (Cnt2 = Sel2; Cnt2 == Sel1; Cnt2 += 1)
            {
                // Any mode other than daten ends the pass without a stop, and the result is false.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_modus != pc_enum.dgv_modus.daten)
                {
                    break;
                }

                Lv_Count = 0;
                Lv_Count = l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells.Count;

                // An empty selection and a multi-cell selection both end here without a stop, so
                // the filter always comes from exactly one cell.
                if (Lv_Count != 1)
                {
                    break;
                }

                Lv_wert_string = string.Empty;
                // Convert.ToString turns both null and DBNull into an empty string, so an empty
                // cell yields an empty value text; for example, an equality filter on a VarChar
                // column becomes LIKE ''.
                Lv_wert_string = Convert.ToString(l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells[0].Value);

                Lv_column_Index = 0;
                Lv_column_Index = l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells[0].ColumnIndex;

                Lv_column_Name = string.Empty;
                Lv_column_Name = l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells[0].OwningColumn.Name;

                Lv_spalten_daten_typ_provider = 0;
                // The returned type code is compared below with Convert.ToInt32 of FbDbType
                // members; a stop raised inside the call ends the pass at the next check.
                Lv_spalten_daten_typ_provider = cls_code_fb.p_f_spalten_daten_typ_provider(l_fb_tabelle_basis, Lv_column_Name);

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                Lv_intStop += 1;
                // A code of 0 raises a stop, so only non-zero codes reach the type branches.
                if (Lv_spalten_daten_typ_provider == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // All four parts start empty, so the numeric branch leaves quote and wildcard
                // empty and the formats below insert nothing for them.
                Lv_filter = string.Empty;
                Lv_operator = string.Empty;
                Lv_anfuehrer = string.Empty;
                Lv_filter_joker = string.Empty;

                // Char and VarChar use LIKE with quotes and a % wildcard. Date, TimeStamp and Time
                // use = with quotes. The numeric types use = without quotes. Any other type
                // leaves the operator empty and no filter is built.
                if (Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Char) || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.VarChar))
                {
                    #region FbDbType.Char
                    Lv_operator = "LIKE";
                    Lv_anfuehrer = "'";
                    Lv_filter_joker = "%";
                    #endregion FbDbType.Char
                }
                else if (Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Date) || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.TimeStamp))
                {
                    #region FbDbType.Date
                    Lv_operator = "=";
                    Lv_anfuehrer = "'";
                    #endregion FbDbType.Date
                }
                else if (Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Time))
                {
                    #region FbDbType.Time
                    Lv_operator = "=";
                    Lv_anfuehrer = "'";
                    #endregion FbDbType.Time
                }
                else if (
                    Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.SmallInt)
                    || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Integer)
                    || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Float)
                    || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.BigInt)
                    || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Numeric)
                    || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Decimal)
                    || Lv_spalten_daten_typ_provider == Convert.ToInt32(FbDbType.Double)
                    )
                {
                    #region FbDbType.Numeric
                    Lv_operator = "=";
                    #endregion FbDbType.Numeric
                }

                // Skipped for column types that matched no branch, which leaves Lv_filter empty.
                // The check further down then ends the pass with false, so even IS NULL is not
                // offered for such columns.
                if (!string.IsNullOrEmpty(Lv_operator))
                {
                    #region Filter - Eingabe
                    try
                    {
                        Lv_intTryCatch += 1;
                        Lv_blnFilter = false;
                        // IS NULL and IS NOT NULL ignore the cell value, the operator and the
                        // quotes; they only require the column type to be one of the supported
                        // ones.
                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_null)
                        {
                            Lv_filter = string.Concat("IS NULL");
                        }
                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_nicht_null)
                        {
                            Lv_filter = string.Concat("IS NOT NULL");
                        }
                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                        {
                            // Single quotes are doubled so that a value such as O'Brien becomes
                            // O''Brien inside the quoted literal. Numeric columns are not
                            // quoted, so the raw text goes in as it is.
                            Lv_filter = cls_texte.p_f_format("{0} {1}{2}{1}", Lv_operator, Lv_anfuehrer, Lv_wert_string.Replace("'", "''"));
                        }
                        // A wildcard search puts % on both sides of the value inside the quotes,
                        // so abc in a VarChar column gives LIKE '%abc%'. For Date, Time and
                        // numeric columns the wildcard is empty, so this gives the same text as
                        // the equality case, e.g. = 42 for an Integer cell holding 42.
                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_enthaelt_joker)
                        {
                            Lv_filter = cls_texte.p_f_format("{0} {1}{2}{3}{2}{1}", Lv_operator, Lv_anfuehrer, Lv_filter_joker, Lv_wert_string.Replace("'", "''"));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        Lv_blnFilter = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                    }
                    Lv_intStop += 1;
                    // Lv_blnFilter stays false only when an exception escaped the building step,
                    // and that turns into a stop.
                    if (!Lv_blnFilter)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion Filter - Eingabe
                }

                // An empty filter here means either an unsupported type or a function value
                // outside the four handled ones; both end without a stop.
                if (string.IsNullOrEmpty(Lv_filter))
                {
                    break;
                }

                #region Filter - anzeigen
                // When the filter grid is not visible, p_cb_filtern is set to checked before the
                // filter value is written into p_dgv_filter.
                if (!l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_filter.Visible)
                {
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_cb_filtern.Checked = true;
                }
                #endregion Filter - anzeigen

                #region Message
                // A current message starting with Hinweis: or rot is cleared before the new filter
                // is set, and any other message stays. The null check guards both StartsWith
                // calls, and a message emptied by the first test simply fails the second.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung != null)
                {
                    if (l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung.StartsWith("Hinweis: "))
                    {
                        l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung = string.Empty;
                    }

                    if (l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung.StartsWith("rot"))
                    {
                        l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung = string.Empty;
                    }
                }
                #endregion Message

                // The filter grid is addressed by column name and row 0, so it needs a column with
                // the same name as the data grid column. The cell receives the bare expression,
                // such as LIKE '%abc%', without the column name.
                l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_filter[Lv_column_Name, 0].Value = Lv_filter;
                // Stores the filtered column's name in p_aktuelle_spalte_name alongside the
                // written filter.
                l_fb_tabelle_basis.p_frm_dgv_daten.p_aktuelle_spalte_name = Lv_column_Name;


                #region Filter
                // Lv_blnFehler is set to true once the filter has been written, so this block
                // only raises the stop handler when a stop is already pending.
                Lv_blnFehler = true;

                Lv_intStop += 1;
                if (!Lv_blnFehler)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion Filter

                // True is returned only after both the filter cell and the column name have been
                // set.
                Lv_blnRueckgabe = true;
            }
            Cnt2 = Convert.ToByte(0);

            return Lv_blnRueckgabe;
        }
        #endregion niv_p_f_filtern_nach

        #region niv_p_f_datatable_daten_datensatz_anlegen_ausfuehren - Neuen Datensatz anlegen
        /// <summary>
        /// Returns the Name of the visible column with the highest index in Columns by scanning
        /// from the end, or an empty string when the grid has no columns or none is visible. The
        /// order is the collection index, not the on-screen DisplayIndex, so with reordered columns
        /// the result can differ from the rightmost column shown.
        /// </summary>
        private string niv_p_f_spalte_letzte_visible_true_v2(uc_dgv l_cls_dgv)
        {
            string Lv_rueckgabe = null;

            int Lv_intI = 0;
            int Lv_intMAX = 0;

            Lv_rueckgabe = string.Empty;

            Lv_intMAX = 0;
            Lv_intMAX = l_cls_dgv.Columns.Count;
            Lv_intMAX -= 1;
            // Lv_intMAX is Count - 1, so with no columns it is -1 and the loop body never runs.
            for (Lv_intI = Lv_intMAX; Lv_intI >= 0; Lv_intI -= 1)
            {
                if (!l_cls_dgv.Columns[Lv_intI].Visible)
                {
                    continue;
                }
                Lv_rueckgabe = l_cls_dgv.Columns[Lv_intI].Name;
                break;
            }
            Lv_intI = 0;

            return Lv_rueckgabe;
        }
        /// <summary>
        /// Appends one new row to p_fb_tabelle_daten and returns true on success. A missing table
        /// object or data table raises a stop and gives false, as does any exception thrown by the
        /// add.
        /// </summary>
        private bool niv_p_f_datatable_daten_datensatz_anlegen_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            bool Lv_blnFehler = false;
            bool Lv_blnRueckgabe = false;

            int Lv_intTryCatch = 0;
            int Lv_intStop = 0;

            byte Sel1 = 0;
            byte Sel2 = 0;
            byte Init = 0;
            byte Cnt1 = 1;
            byte Cnt2 = 1;

            Lv_blnRueckgabe = false;

            #region Eingabeparameter

            #region Init
            Init = 1;
            Sel1 = Init;

            for (Cnt1 = Sel1; Cnt1 == Init; Cnt1 += 1)
            {
                Lv_intStop += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                Lv_intStop += 1;
                if (l_fb_tabelle_basis.p_fb_tabelle_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            Cnt1 = Convert.ToByte(0);
            if (cls_statics.p_eigenschaften.p_stop)
            {
                Sel1 = Convert.ToByte(0);
            }
            #endregion Init
            #endregion Eingabeparameter

            Sel2 = Convert.ToByte(1);
            for (Cnt2 = Sel2; Cnt2 == Sel1; Cnt2 += 1)
            {
                #region One-Time
                #region Bereich - Neuen Datensatz anlegen
                try
                {
                    Lv_intTryCatch += 1;
                    Lv_blnFehler = false;
                    // Rows.Add with no arguments passes an empty value array, so the new row keeps
                    // the values it was created with from the column defaults and joins the table
                    // in the Added state.
                    l_fb_tabelle_basis.p_fb_tabelle_daten.Rows.Add();
                    Lv_blnFehler = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                }
                Lv_intStop += 1;
                if (!Lv_blnFehler)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion Bereich - Neuen Datensatz anlegen
                #endregion One-Time
                Lv_blnRueckgabe = true;
            }
            Cnt2 = Convert.ToByte(0);

            return Lv_blnRueckgabe;
        }
        #endregion niv_p_f_datatable_daten_datensatz_anlegen_ausfuehren - Neuen Datensatz anlegen

        #region niv_p_f_ord_datensatz_zu_geaendertem_datensatz
        /// <summary>
        /// Reads the name of the table's first primary key column and the DataRow held by
        /// l_datensatz into locals, and returns true in every case. An empty key list or a null
        /// argument throws inside the try, is reported through cls_try and still ends with true.
        /// </summary>
        private bool niv_p_f_ord_datensatz_zu_geaendertem_datensatz(cls_fb_tabelle_basis l_fb_tabelle_basis, DataTable l_tabelle, DataTable l_tabelle_bck, cls_datensatz l_datensatz)
        {
            cls_fb_primary_key Lv_fb_primary_key = null;
            string Lv_primary_spalte = null;
            DataRow Lv_drTAB_rowOrg = null;

            int Lv_intTryCatch = 0;

            try
            {
                Lv_intTryCatch += 1;
                Lv_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[0];
                Lv_primary_spalte = Lv_fb_primary_key.p_fb_spalte_name;

                Lv_drTAB_rowOrg = l_datensatz.p_dt_row;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
            }

            return true;
        }
        #endregion niv_p_f_ord_datensatz_zu_geaendertem_datensatz

        #region niv_pr_f_liste_fbdbtype_numerisch_erstellen
        /// <summary>
        /// Builds a new list of the seven numeric Firebird types. These are the same seven types
        /// for which niv_p_f_filtern_nach uses = without quotes. A fresh list is created on each
        /// call, so a caller can change it without affecting other calls.
        /// </summary>
        private List<FbDbType> niv_pr_f_liste_fbdbtype_numerisch_erstellen()
        {
            List<FbDbType> Lv_rueckgabe = null;

            Lv_rueckgabe = null;
            Lv_rueckgabe = new List<FbDbType>();
            Lv_rueckgabe.Add(FbDbType.BigInt);
            Lv_rueckgabe.Add(FbDbType.Decimal);
            Lv_rueckgabe.Add(FbDbType.Double);
            Lv_rueckgabe.Add(FbDbType.Float);
            Lv_rueckgabe.Add(FbDbType.Integer);
            Lv_rueckgabe.Add(FbDbType.Numeric);
            Lv_rueckgabe.Add(FbDbType.SmallInt);

            return Lv_rueckgabe;
        }
        #endregion niv_pr_f_liste_fbdbtype_numerisch_erstellen

        #region niv_p_f_default_wert
        /// <summary>
        /// Looks up a column default and returns it as text, or an empty string when none is found
        /// or a stop was raised. The default is first read from RDB$DEFAULT_SOURCE in
        /// p_fb_tabelle_relations. Only when that gives an empty string does the method use the
        /// column's p_DefaultValue, prepared by
        /// cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten. A result starting with
        /// DEFAULT is then reduced to the bare value.
        /// </summary>
        private string niv_p_f_default_wert(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            DataRow[] Lv_drr = null;

            StringBuilder Lv_sb = null;
            object Lv_Default_object = null;
            string Lv_Default_Wert = null;
            string Lv_abfrage = null;
            string Lv_resultstr = null;

            bool Lv_blnFehler = false;
            string Lv_rueckgabe = null;
            int Lv_intI = 0;
            int Lv_intTryCatch = 0;
            int Lv_intStop = 0;

            byte Init = 0;
            byte Sel1 = 0;
            byte Sel2 = 0;
            byte Cnt1 = 1;
            byte Cnt2 = 1;

            Lv_rueckgabe = string.Empty;

            #region Eingabeparameter

            #region Init
            Init = 1;
            Sel1 = Init;

            for (Cnt1 = Sel1; Cnt1 == Init; Cnt1 += 1)
            {
                Lv_intStop += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            Cnt1 = Convert.ToByte(0);
            if (cls_statics.p_eigenschaften.p_stop)
            {
                Sel1 = Convert.ToByte(0);
            }
            #endregion Init
            #endregion Eingabeparameter

            Sel2 = Convert.ToByte(1);
            for (Cnt2 = Sel2; Cnt2 == Sel1; Cnt2 += 1)
            {
                #region Default WERT ermitteln

                #region SQL-Filterstring erstellen
                Lv_sb = null;
                Lv_sb = new StringBuilder();

                Lv_sb.Append("RDB$FIELD_NAME");
                Lv_sb.Append(" LIKE '");

                // Lv_intI is 0 here and does not change later in the method, so the first entry of
                // p_fb_spalten supplies both the name for the pattern and the fallback default
                // below.
                Lv_sb.Append(l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_fb_spalten[Lv_intI].p_ColumnName);

                // The trailing % makes this a prefix match. For a column ID, the pattern
                // RDB$FIELD_NAME LIKE 'ID%' also matches IDX or ID_2 and any characters stored
                // after the name, and only the first returned row is used.
                Lv_sb.Append("%'");
                Lv_abfrage = string.Empty;

                Lv_abfrage = Lv_sb.ToString();
                #endregion SQL-Filterstring erstellen

                #region Abfrage

                #region l_fb_tabelle_basis.p_fb_tabelle_relations
                try
                {
                    Lv_intTryCatch += 1;
                    Lv_drr = null;
                    // DataTable.Select evaluates the filter in memory over the relation rows; an
                    // error in the expression is caught and leaves Lv_drr null.
                    Lv_drr = l_fb_tabelle_basis.p_fb_tabelle_relations.Select(Lv_abfrage);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                }
                Lv_intStop += 1;
                // Select returns an array even when nothing matches, so null here only comes from
                // a failed Select, and that raises a stop.
                if (Lv_drr == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion l_fb_tabelle_basis.p_fb_tabelle_relations
                #endregion Abfrage

                #region Default Wert ermitteln

                #region Default Wert finden
                Lv_resultstr = string.Empty;
                // No match in the relation data is not an error: Lv_resultstr stays empty and the
                // fallback below takes over.
                if (Lv_drr.Length != 0)
                {
                    #region try-catch
                    try
                    {
                        Lv_intTryCatch += 1;
                        Lv_blnFehler = false;

                        Lv_resultstr = string.Empty;

                        // Convert.ToString turns a DBNull default source into an empty string,
                        // which also sends the method to the fallback below.
                        Lv_resultstr = Convert.ToString(Lv_drr[0]["RDB$DEFAULT_SOURCE"]);

                        Lv_blnFehler = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                    }
                    Lv_intStop += 1;
                    if (!Lv_blnFehler)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion try-catch
                }
                #endregion Default Wert finden

                #region Kein Default gefunden
                // Fallback: the prepared p_DefaultValue is used when it is not null; otherwise
                // Lv_resultstr stays empty and so does the result.
                if (string.IsNullOrEmpty(Lv_resultstr))
                {
                    #region try-catch
                    try
                    {
                        Lv_intTryCatch += 1;
                        Lv_blnFehler = false;
                        Lv_Default_object = null;
                        Lv_Default_object = l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_fb_spalten[Lv_intI].p_DefaultValue;

                        Lv_Default_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(Lv_Default_object);

                        if (Lv_Default_object != null)
                        {
                            Lv_resultstr = string.Empty;
                            Lv_resultstr = Convert.ToString(Lv_Default_object);
                        }

                        Lv_blnFehler = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                    }
                    Lv_intStop += 1;
                    if (!Lv_blnFehler)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion try-catch
                }
                #endregion Kein Default gefunden

                if (!string.IsNullOrEmpty(Lv_resultstr))
                {
                    // The test is ordinal and case-sensitive. Worked case: DEFAULT 'abc' loses its
                    // DEFAULT ' part, giving abc', and the trailing quote is then removed, giving
                    // abc. DEFAULT 0 contains no DEFAULT ' and ends with 0, so it is returned
                    // unchanged as DEFAULT 0.
                    if (Lv_resultstr.StartsWith("DEFAULT", StringComparison.Ordinal))
                    {
                        Lv_Default_Wert = string.Empty;
                        Lv_Default_Wert += "DEFAULT";
                        Lv_Default_Wert += " '";

                        #region try-catch
                        try
                        {
                            Lv_intTryCatch += 1;
                            Lv_blnFehler = false;
                            // Replace removes every occurrence of DEFAULT ', not just the leading
                            // one.
                            Lv_resultstr = Lv_resultstr.Replace(Lv_Default_Wert, string.Empty);
                            // If nothing is left after the replace, Length - 1 is -1 and Substring
                            // throws. The catch reports it, and the method ends with an empty
                            // result whether or not cls_stop sets the stop.
                            if (Lv_resultstr.Substring(Lv_resultstr.Length - 1, 1) == "'")
                            {
                                Lv_resultstr = cls_texte.p_f_letzte_zeichen_loeschen(Lv_resultstr, 1);
                            }
                            Lv_blnFehler = true;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                        }
                        Lv_intStop += 1;
                        if (!Lv_blnFehler)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion try-catch
                    }
                }
                #endregion Default Wert ermitteln

                #endregion Default WERT ermitteln

                // Only reached when no break occurred; every stop path returns the initial empty
                // string.
                Lv_rueckgabe = Lv_resultstr;
            }
            Cnt2 = Convert.ToByte(0);
            Lv_drr = null;
            Lv_sb = null;

            return Lv_rueckgabe;
        }
        #endregion niv_p_f_default_wert

        #region p_f_encoding
        /// <summary>
        /// Maps the enum to an Encoding: utf8, ascii and unicode give UTF8, ASCII and Unicode
        /// (UTF-16 little-endian). standard, ansi and any other value give Encoding.Default, whose
        /// code page depends on the runtime and the system settings. Encoding.ASCII replaces
        /// characters above 127 with ? when encoding.
        /// </summary>
        private Encoding niv_p_f_encoding(pc_enum.en_encoding l_encoding)
        {
            Encoding Lv_rueckgabe = null;

            if (l_encoding == pc_enum.en_encoding.standard)
            {
                Lv_rueckgabe = Encoding.Default;
            }
            else if (l_encoding == pc_enum.en_encoding.ansi)
            {
                Lv_rueckgabe = Encoding.Default;
            }
            else if (l_encoding == pc_enum.en_encoding.utf8)
            {
                Lv_rueckgabe = Encoding.UTF8;
            }
            else if (l_encoding == pc_enum.en_encoding.ascii)
            {
                Lv_rueckgabe = Encoding.ASCII;
            }
            else if (l_encoding == pc_enum.en_encoding.unicode)
            {
                Lv_rueckgabe = Encoding.Unicode;
            }
            else
            {
                Lv_rueckgabe = Encoding.Default;
            }
            return Lv_rueckgabe;
        }
        #endregion p_f_encoding

        #region niv_f_bool
        /// <summary>
        /// Formats l_wert_string as an unquoted list item followed by a comma and a space: 1 gives
        /// "1, ", and null or empty input gives "'', ", an empty quoted literal. Concatenating
        /// several results yields a comma-separated list that ends in a comma and a space. When a
        /// stop is pending, the result is an empty string.
        /// </summary>
        private string niv_f_bool(FbDbType l_FbDbType, string l_wert_string)
        {
            cls_startwerte.p_v_default();
            object Lv_obj = null;
            string Lv_wert_string_f = null;
            string Lv_rueckgabe = null;

            byte Init = 0;
            byte Sel1 = 0;
            byte Cnt1 = 1;

            Lv_rueckgabe = string.Empty;

            Init = 1;
            Sel1 = Init;


            Cnt1 = 0;
            // Unlike the two-pass methods, this one checks the stop flag before its single loop.
            // When the flag is set, Sel1 becomes 0, the loop does not run and the result is empty.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                Sel1 = Convert.ToByte(0);
            }

            for (Cnt1 = Sel1; Cnt1 == Init; Cnt1 += 1)
            {
                if (string.IsNullOrEmpty(l_wert_string))
                {
                    Lv_wert_string_f = string.Empty;
                    Lv_wert_string_f = "'', ";
                    Lv_rueckgabe = Lv_wert_string_f;
                    break;
                }

                Lv_obj = null;
                // Storing the string in Lv_obj and converting it back gives the same text, so the
                // value passes through unchanged.
                Lv_obj = l_wert_string;
                if (Lv_obj != null)
                {
                    l_wert_string = string.Empty;
                    l_wert_string = Convert.ToString(Lv_obj);
                }

                Lv_wert_string_f = string.Empty;
                Lv_wert_string_f += l_wert_string;
                Lv_wert_string_f += ", ";
                Lv_rueckgabe = Lv_wert_string_f;
            }
            Cnt1 = Convert.ToByte(0);

            Lv_obj = null;

            return Lv_rueckgabe;
        }
        #endregion niv_f_bool

        #region niv_pr_f_char_varchar
        /// <summary>
        /// Formats a text value as a single-quoted SQL literal followed by a comma and a space, so
        /// abc gives "'abc', ". Null or empty input gives "'', " for any type, and a type not
        /// listed in p_fb_datentypen_char_text gives an empty string. Otherwise the value first
        /// passes through p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten and is then escaped
        /// and quoted.
        /// </summary>
        private static string niv_pr_f_char_varchar(FbDbType l_FbDbType, string l_wert_string)
        {
            cls_startwerte.p_v_default();
            object Lv_obj = null;
            string Lv_wert_string_f = null;
            string Lv_rueckgabe = null;

            byte Init = 0;
            byte Sel1 = 0;
            byte Cnt1 = 1;

            Lv_rueckgabe = string.Empty;

            Init = 1;
            Sel1 = Init;


            Cnt1 = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                Sel1 = Convert.ToByte(0);
            }

            for (Cnt1 = Sel1; Cnt1 == Init; Cnt1 += 1)
            {
                // The empty check comes before the type check, so empty input gives "'', " even
                // for types that would be rejected below.
                if (string.IsNullOrEmpty(l_wert_string))
                {
                    Lv_wert_string_f = string.Empty;
                    Lv_wert_string_f = "'', ";
                    Lv_rueckgabe = Lv_wert_string_f;
                    break;
                }

                // Only types in the shared p_fb_datentypen_char_text collection are quoted. Any
                // other type ends the pass with an empty string, which a caller can tell apart
                // from the "'', " returned for empty input.
                if (!cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
                {
                    break;
                }

                Lv_obj = null;
                Lv_obj = l_wert_string;

                // When the preparation returns null, the original input is kept. Otherwise its
                // text replaces the input before escaping, so any apostrophes it produces are
                // doubled too.
                Lv_obj = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(Lv_obj);

                if (Lv_obj != null)
                {
                    l_wert_string = string.Empty;
                    l_wert_string = Convert.ToString(Lv_obj);
                }
                

                // Straight apostrophes, the literal's delimiter, are doubled, so that it's gives
                // 'it''s', .
                l_wert_string = l_wert_string.Replace("'", "''");

                Lv_wert_string_f = string.Empty;
                Lv_wert_string_f += "'";
                Lv_wert_string_f += l_wert_string;
                Lv_wert_string_f += "', ";
                Lv_rueckgabe = Lv_wert_string_f;
            }
            Cnt1 = Convert.ToByte(0);

            Lv_obj = null;

            return Lv_rueckgabe;
        }
        #endregion niv_pr_f_char_varchar

        #region alt_pr_f_dt_row_nach_spalte_und_wert

        /// <summary>
        /// Finds the single row of l_tabelle whose column l_spalte_name equals l_gesuchtert_wert
        /// and returns it, or null. A null table, an empty column name or an empty search value
        /// raises a stop. No match, more than one match and a failing Select all give null without
        /// a stop.
        /// </summary>
        private DataRow alt_pr_f_dt_row_nach_spalte_und_wert(DataTable l_tabelle, string l_spalte_name, string l_gesuchtert_wert)
        {
            cls_startwerte.p_v_default();
            DataRow[] Lv_drr = null;

            string Lv_query = null;

            int Lv_intCount = 0;

            DataRow Lv_rueckgabe = null;

            int Lv_intTryCatch = 0;
            int Lv_intStop = 0;

            byte Init = 0;
            byte Sel1 = 0;
            byte Sel2 = 0;
            byte Cnt1 = 1;
            byte Cnt2 = 1;

            Lv_rueckgabe = null;

            #region Eingabeparameter

            #region Init
            Init = 1;
            Sel1 = Init;

            for (Cnt1 = Sel1; Cnt1 == Init; Cnt1 += 1)
            {
                Lv_intStop += 1;
                if (l_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                Lv_intStop += 1;
                if (string.IsNullOrEmpty(l_spalte_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                Lv_intStop += 1;
                // An empty search value is rejected as an input error, so this method cannot look
                // up rows whose column holds an empty string.
                if (string.IsNullOrEmpty(l_gesuchtert_wert))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", Lv_intStop));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            
            }

            Cnt1 = Convert.ToByte(0);
            if (cls_statics.p_eigenschaften.p_stop)
            {
                Sel1 = Convert.ToByte(0);
            }
            #endregion Init
            #endregion Eingabeparameter

            #region DataRow suchen
            Sel2 = Convert.ToByte(1);
            for (Cnt2 = Sel2; Cnt2 == Sel1; Cnt2 += 1)
            {
                #region Query erstellen
                Lv_query = string.Empty;
                // Quotes in the value are doubled, so l'eau becomes 'l''eau'. The column name goes
                // in as it stands, so it must be a name DataTable.Select accepts without brackets;
                // otherwise Select throws and the result is null.
                Lv_query = cls_texte.p_f_format("{0} = '{1}'"
                    , l_spalte_name
                    , l_gesuchtert_wert.Replace("'", "''")
                    );
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion Query erstellen

                #region DataRow suchen
                try
                {
                    Lv_intTryCatch += 1;
                    Lv_drr = null;
                    Lv_drr = l_tabelle.Select(Lv_query);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", Lv_intTryCatch));
                }
                // Lv_drr is only null when Select threw; the exception has already been reported,
                // and the pass ends without a stop.
                if (Lv_drr == null)
                {
                    break;
                }

                Lv_intCount = 0;
                Lv_intCount = Lv_drr.Length;

                // Several matching rows are treated like no match: null is returned instead of one
                // of the rows.
                if (Lv_intCount != 1)
                {
                    break;
                }

                Lv_rueckgabe = Lv_drr[0];
                #endregion DataRow suchen
            }
            Cnt2 = Convert.ToByte(0);
            #endregion DataRow suchen

            Lv_drr = null;

            return Lv_rueckgabe;


        }
        #endregion alt_pr_f_dt_row_nach_spalte_und_wert

        #region p_f_object_als_fb_datenbanken
        /// <summary>
        /// Returns l_objekt as cls_fb_datenbanken, or null for null or any other type; the is check
        /// also accepts derived types.
        /// </summary>
        private cls_fb_datenbanken alt_pr_f_object_als_fb_datenbanken(object l_objekt)
        {
            cls_fb_datenbanken Lv_rueckgabe = null;


            if (l_objekt == null)
            {
                return Lv_rueckgabe;
            }
            #region TypeCheck
            if (l_objekt is cls_fb_datenbanken)
            {
                Lv_rueckgabe = l_objekt as cls_fb_datenbanken;
            }
            #endregion TypeCheck


            return Lv_rueckgabe;
        }
        #endregion p_f_object_als_fb_datenbanken

        #region p_f_object_als_treenode
        /// <summary>
        /// Returns l_objekt as TreeNode, or null for null or any other type; the is check also
        /// accepts derived node types.
        /// </summary>
        private TreeNode alt_p_f_object_als_treenode(object l_objekt)
        {
            TreeNode Lv_rueckgabe = null;


            if (l_objekt == null)
            {
                return Lv_rueckgabe;
            }

            #region TypeCheck
            if (l_objekt is TreeNode)
            {
                Lv_rueckgabe = l_objekt as TreeNode;
            }
            #endregion TypeCheck

            return Lv_rueckgabe;
        }
        #endregion p_f_object_als_treenode

        #region p_f_object_als_data_row_view
        /// <summary>
        /// Returns l_objekt as DataRowView, or null for null or any other type.
        /// </summary>
        private DataRowView alt_p_f_object_als_data_row_view(object l_objekt)
        {
            DataRowView Lv_rueckgabe = null;


            if (l_objekt == null)
            {
                return Lv_rueckgabe;
            }
            #region TypeCheck
            if (l_objekt is DataRowView)
            {
                Lv_rueckgabe = l_objekt as DataRowView;
            }
            #endregion TypeCheck


            return Lv_rueckgabe;
        }
        #endregion p_f_object_als_data_row_view

        #region p_f_sender_cms_tag_als_fb_datenbank
        /// <summary>
        /// Returns the cls_fb_datenbank stored in the Tag of a ContextMenuStrip sender, or null.
        /// Both checks compare exact runtime types with GetType, so a sender derived from
        /// ContextMenuStrip or a Tag derived from cls_fb_datenbank is rejected, unlike the is
        /// checks in the neighbouring helpers.
        /// </summary>
        private cls_fb_datenbank alt_p_f_sender_cms_tag_als_fb_datenbank(object l_sender)
        {
            cls_fb_datenbank Lv_rueckgabe = null;

            ContextMenuStrip Lv_cms = null;

            cls_fb_datenbank Lv_return = null;

            Lv_return = null;
            if (l_sender == null)
            {
                return Lv_return;
            }
            #region TypeCheck - ContextMenuStrip
            if (l_sender.GetType() != typeof(ContextMenuStrip))
            {
                return Lv_return;
            }
            #endregion TypeCheck - ContextMenuStrip

            Lv_cms = null;
            Lv_cms = (ContextMenuStrip)l_sender;

            if (Lv_cms.Tag == null)
            {
                return Lv_return;
            }

            #region TypeCheck - Allow object
            if (Lv_cms.Tag.GetType() != typeof(cls_fb_datenbank))
            {
                return Lv_return;
            }
            #endregion TypeCheck - Allow object

            Lv_rueckgabe = null;
            Lv_rueckgabe = (cls_fb_datenbank)Lv_cms.Tag;

            #region Weitergabe an Aufrufer
            Lv_return = Lv_rueckgabe;
            #endregion Weitergabe an Aufrufer
            Lv_rueckgabe = null;
            Lv_cms = null;

            return Lv_return;
        }
        #endregion p_f_sender_cms_tag_als_fb_datenbank

        #region p_f_sender_tsmi_tag_als_cls_fb_tabelle_basis
        /// <summary>
        /// Returns the Tag of a ToolStripMenuItem sender as cls_fb_tabelle_basis, or null. The gate
        /// admits four Tag types, but the final as cast only yields a value for an object that is
        /// cls_fb_tabelle_basis or derives from it; any other admitted type comes back as null.
        /// </summary>
        private cls_fb_tabelle_basis alt_p_f_sender_tsmi_tag_als_fb_tabelle_basis(object l_sender)
        {
            cls_fb_tabelle_basis Lv_rueckgabe = null;

            ToolStripMenuItem Lv_tsmi = null;

            cls_fb_tabelle_basis Lv_return = null;

            Lv_return = null;
            if (l_sender == null)
            {
                return Lv_return;
            }
            #region TypeCheck - ToolStripMenuItem
            if (!(l_sender is ToolStripMenuItem))
            {
                return Lv_return;
            }
            #endregion TypeCheck - ToolStripMenuItem

            Lv_tsmi = null;
            Lv_tsmi = l_sender as ToolStripMenuItem;

            if (Lv_tsmi.Tag == null)
            {
                return Lv_return;
            }

            #region TypeCheck - Allow object
            if (!(Lv_tsmi.Tag is cls_fb_system_tabelle) && 
                !(Lv_tsmi.Tag is cls_fb_tabelle_basis) &&
                !(Lv_tsmi.Tag is cls_fb_user_tabelle) &&
                !(Lv_tsmi.Tag is cls_fb_view)
                )
            {
                return Lv_return;
            }
            #endregion TypeCheck - Allow object

            Lv_rueckgabe = null;
            Lv_rueckgabe = Lv_tsmi.Tag as cls_fb_tabelle_basis;

            #region Weitergabe an Aufrufer
            Lv_return = Lv_rueckgabe;
            #endregion Weitergabe an Aufrufer

            Lv_rueckgabe = null;
            Lv_tsmi = null;

            return Lv_return;
        }
        #endregion p_f_sender_tsmi_tag_als_cls_fb_tabelle_basis

        #region p_f_sender_tsmi_tag_als_dgv
        /// <summary>
        /// Returns the DataGridView held in the Tag of a ToolStripMenuItem sender, or null. Both
        /// checks use exact GetType comparison, so a Tag whose runtime type is a class derived from
        /// DataGridView yields null.
        /// </summary>
        private DataGridView alt_p_f_sender_tsmi_tag_als_dgv(object l_sender)
        {
            DataGridView Lv_rueckgabe = null;

            ToolStripMenuItem Lv_tsmi = null;

            DataGridView Lv_return = null;

            Lv_return = null;
            if (l_sender == null)
            {
                return Lv_return;
            }
            #region TypeCheck - ToolStripMenuItem
            if (l_sender.GetType() != typeof(ToolStripMenuItem))
            {
                return Lv_return;
            }
            #endregion TypeCheck - ToolStripMenuItem

            Lv_tsmi = null;
            Lv_tsmi = (ToolStripMenuItem)l_sender;

            if (Lv_tsmi.Tag == null)
            {
                return Lv_return;
            }

            #region TypeCheck - Allow object
            if (Lv_tsmi.Tag.GetType() != typeof(DataGridView))
            {
                return Lv_return;
            }
            #endregion TypeCheck - Allow object

            Lv_rueckgabe = null;
            Lv_rueckgabe = (DataGridView)Lv_tsmi.Tag;

            #region Weitergabe an Aufrufer
            Lv_return = Lv_rueckgabe;
            #endregion Weitergabe an Aufrufer

            Lv_rueckgabe = null;
            Lv_tsmi = null;

            return Lv_return;
        }
        #endregion p_f_sender_tsmi_tag_als_dgv


        #region p_f_sender_tsmi_tag_als_dgv_frm_dgv
        /// <summary>
        /// Resolves the form that hosts the grid tied to a menu item sender.
        /// alt_pr_f_sender_tsmi_tag_als_cls_dgv supplies the uc_dgv, and its TopLevelControl must
        /// be exactly of type frm_dgv.
        /// </summary>
        private frm_dgv alt_pr_f_sender_tsmi_tag_als_dgv_frm_dgv(object l_sender)
        {
            frm_dgv Lv_rueckgabe = null;

            uc_dgv Lv_cls_dgv = null;

            frm_dgv Lv_return = null;

            Lv_return = null;

            Lv_cls_dgv = null;
            Lv_cls_dgv = alt_pr_f_sender_tsmi_tag_als_cls_dgv(l_sender);

            if (Lv_cls_dgv == null)
            {
                return Lv_return;
            }

            // A control not placed on a form has no top-level control, and the method then returns
            // null.
            if (Lv_cls_dgv.TopLevelControl == null)
            {
                return Lv_return;
            }

            #region TypeCheck - Allow object
            if (Lv_cls_dgv.TopLevelControl.GetType() != typeof(frm_dgv))
            {
                return Lv_return;
            }
            #endregion TypeCheck - Allow object

            Lv_rueckgabe = null;
            Lv_rueckgabe = (frm_dgv)Lv_cls_dgv.TopLevelControl;

            #region Weitergabe an Aufrufer
            Lv_return = Lv_rueckgabe;
            #endregion Weitergabe an Aufrufer

            Lv_rueckgabe = null;
            Lv_cls_dgv = null;

            return Lv_return;
        }
        #endregion p_f_sender_tsmi_tag_als_dgv_frm_dgv

        #region p_f_sender_tsmi_tag_als_dgv_frm_dgv_fb_tabelle_basis
        /// <summary>
        /// Extends the form lookup by one step and returns the cls_fb_tabelle_basis held by that
        /// frm_dgv, or null when the form cannot be resolved or carries no table.
        /// </summary>
        private cls_fb_tabelle_basis alt_pr_f_sender_tsmi_tag_als_dgv_frm_dgv_fb_tabelle_basis(object l_sender)
        {
            cls_fb_tabelle_basis Lv_rueckgabe = null;

            frm_dgv Lv_frm_dgv = null;

            cls_fb_tabelle_basis Lv_return = null;

            Lv_return = null;

            Lv_frm_dgv = null;
            Lv_frm_dgv = alt_pr_f_sender_tsmi_tag_als_dgv_frm_dgv(l_sender);

            if (Lv_frm_dgv == null)
            {
                return Lv_return;
            }

            if (Lv_frm_dgv.p_fb_tabelle_basis == null)
            {
                return Lv_return;
            }

            Lv_rueckgabe = null;
            Lv_rueckgabe = Lv_frm_dgv.p_fb_tabelle_basis;

            #region Weitergabe an Aufrufer
            Lv_return = Lv_rueckgabe;
            #endregion Weitergabe an Aufrufer

            Lv_rueckgabe = null;
            Lv_frm_dgv = null;

            return Lv_return;
        }
        #endregion p_f_sender_tsmi_tag_als_dgv_frm_dgv_fb_tabelle_basis

    }
}
