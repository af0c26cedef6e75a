/*
 * Writes the edits collected by a grid form back to a Firebird table, in one method that first
 * validates and then saves. A single-pass validation loop checks that the form, its table object
 * and its key list exist. A second single-pass loop does the work and leaves early through break
 * whenever the shared stop flag in cls_statics.p_eigenschaften is set. For a view it finds the one
 * base table and requires the grid to hold one of its key columns; if no key is known it asks the
 * user before rows are deleted or modified. New rows are inserted first, then each changed record
 * is inserted, deleted or updated, and records missing from a done list are reported as failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using bits_controls;

namespace ns_gartaria
{
    internal partial class cls_nicht_verwendet
    {
        /// <summary>
        /// speichet alle Änderungen an einem Datensatz
        /// </summary>
        internal static bool niv_p_f_datensaetze_aendern_daten_modus(frm_dgv l_frm_dgv)
        {
            // Startwerte setzen
            cls_startwerte.p_v_default();
            //
            bool l_erg = false;
            // Holds the boolean result of each helper call in turn; it is reset to false before
            // every call so that a call that does not return cannot leave a stale true behind.
            bool l_erg_funktion = false;
            //
            cls_fb_tabelle_basis l_fb_tabelle = null;
            // Set only when the form's table object can be converted to a view; null means the
            // table is used directly as the save target.
            cls_fb_view l_fb_view = null;
            // Current key and key column during the key coverage scan, which walks keys, then key
            // columns, then the grid's data columns.
            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_spalte = null;
            //
            cls_datensatz l_daten_satz = null;
            // Record inspected while looking for rows that would need a primary key, that is rows
            // in the Detached or Modified state.
            cls_datensatz l_daten_satz_zu_pruefen = null;
            // Entry of the done list compared against the record now being processed, to avoid
            // writing the same data twice.
            cls_datensatz l_daten_satz_parent = null;
            //
            DataTable l_dt_abfrage = null;
            //
            List<cls_datensatz> l_liste_dsaetze_fertig = null;
            //
            DialogResult l_dlg_erg = DialogResult.None;
            // Row state of the current record; it decides between insert, delete, update or skip.
            DataRowState l_drs = DataRowState.Unchanged;
            // Data column of the grid's table compared by name with a key column of the base
            // table.
            DataColumn l_dc = null;
            //
            List<string> l_liste_fehler_meldungen = null;
            //
            string l_sql_anweisung = null;
            // Reused for the warning texts and finally for the error report shown at the end.
            string l_text = null;
            // Text of the current record, and later the question text of the no-key confirmation
            // dialog.
            string l_meldung = null;
            //
            int l_anz_sp_abfrage = 0;
            // Row count of the system table query; zero means no base table was found for the
            // view.
            int l_anz_zeilen_abfrage = 0;
            // Number of records not found in the done list once processing ends, computed from the
            // list counts.
            int l_anz_fehler = 0;
            // Running number that is incremented before every check, so each call to
            // cls_stop.p_f_err receives a distinct number for the check that failed.
            int l_fehler_nr = 0;
            // Loop indexes shared by all nested loops; they are set back to zero after each loop.
            int i = 0;
            int z = 0;
            int j = 0;
            int c = 0;
            int k = 0;
            // Column count of the grid's data table in the key coverage scan, and later the length
            // of whichever record list is being walked.
            int a = 0;
            // 
            bool l_loeschen = false;
            // Has two uses: first it means that a key column of the base table appears in the
            // grid's columns, later that some changed row needs a key to be deleted or modified.
            bool l_prim_key_vorhanden = false;
            //
            byte l_durchlauf = 1;
            //
            l_erg = false;
            // Runs exactly once while l_durchlauf is 1, so break works as an early exit from the
            // validation steps. Each step sets the stop flag from cls_stop.p_f_err, and the step
            // after it reads the flag.
            for (byte b = 1; b == l_durchlauf; b++)
            {
                // The first check has number 1, the second 2, the third 3, so the number passed to
                // the error call shows which reference was null.
                l_fehler_nr++;
                // prüfen ob ein Verweis auf eine Laufzeit Datentabelle gesetzt wurde
                if (l_frm_dgv == null)
                {
                    // --------------
                    // wenn kritischer Fehler
                    // --------------
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                }
                // wenn schon ein kritischer Fehlerstatus vorliegt...
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    // ... hier beenden
                    break;
                }
                //
                l_fehler_nr++;
                // prüfen ob ein Verweis zu der Datenbank Tabelle in der Laufzeit Datentabelle gesetzt wurde
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    // --------------
                    // wenn kritischer Fehler
                    // --------------
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                }
                // wenn schon ein kritischer Fehlerstatus vorliegt...
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    // ... hier beenden
                    break;
                }
                //
                l_fehler_nr++;
                // prüfen ob dann PrimaryKEy vorhanden ist
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    // --------------
                    // wenn kritischer Fehler
                    // --------------
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                }
                // wenn schon ein kritischer Fehlerstatus vorliegt...
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    // ... hier beenden
                    break;
                }
            }
            // Any stop left over from validation sets the pass count to zero, so the work loop
            // below runs no times and the method returns false.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                // The work loop's condition b == l_durchlauf is false from the start when this is
                // zero.
                l_durchlauf = 0;
            }
            //
            for (byte b = 1; b == l_durchlauf; b++)
            {
                l_fb_tabelle = null;
                // The form's own table is the default save target; the view branch below replaces
                // it with the view's base table.
                l_fb_tabelle = l_frm_dgv.p_fb_tabelle_basis;
                // ------------------------------------------
                // Tabelle ist vom Typ "FB_VIEW"
                // das muss umgewandelt werden
                // ------------------------------------------
                l_fb_view = null;
                // A non-null result means the form shows a view, which cannot be written directly,
                // so the changes must go to its base table.
                l_fb_view = cls_code_fb.p_f_fb_tabelle_basis_als_fb_view(l_frm_dgv.p_fb_tabelle_basis);
                // wenn schon ein kritischer Fehlerstatus vorliegt...
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    // ... hier beenden
                    break;
                }
                //
                if (l_fb_view != null)
                {
                    // die Abfrage muss genau eine Basistabelle haben
                    if (l_fb_view.p_anz_basis_tabellen == 0)
                    {
                        l_text = string.Empty;
                        l_text = "Die Basis Tabelle der Abfrage konnten nicht ermittelt werden.";
                        // Shown before the stop is raised, so the user sees a readable reason and
                        // not only the error number.
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(l_text, true, null);
                    }
                    // A view with no base table and a view with several base tables get separate
                    // error numbers; only a view with exactly one base table is saved.
                    l_fehler_nr++;
                    if (l_fb_view.p_anz_basis_tabellen == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    //
                    l_fehler_nr++;
                    if (l_fb_view.p_anz_basis_tabellen > 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    //
                    if (l_fb_view.p_anz_basis_tabellen == 1)
                    {
                        l_sql_anweisung = string.Empty;
                        // Firebird's RDB$VIEW_RELATIONS system table lists the base relations of
                        // each view, and RDB$RELATION_NAME holds their names. The view's name is
                        // inserted between single quotes as a literal.
                        l_sql_anweisung = cls_texte.p_f_format(new object[] { "SELECT \"{0}\" FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$VIEW_NAME\" = '{1}';", "RDB$RELATION_NAME", l_frm_dgv.p_fb_tabelle_basis.p_name });
                        // wenn schon ein kritischer Fehlerstatus vorliegt...
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            // ... hier beenden
                            break;
                        }
                        //
                        l_dt_abfrage = null;
                        // Reads the result into a DataTable from the view's own database; a null
                        // result stops the method with its own error number.
                        l_dt_abfrage = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_sql_anweisung);
                        l_fehler_nr++;
                        if (l_dt_abfrage == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        // Anzahl Spalten bestimmen
                        l_anz_sp_abfrage = 0;
                        l_anz_sp_abfrage = l_dt_abfrage.Columns.Count;
                        l_fehler_nr++;
                        // A result with no columns or no rows gives no base table name, and each
                        // case stops with its own error number.
                        if (l_anz_sp_abfrage == 0)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        // Anzahl Zeilen bestimmen
                        l_anz_zeilen_abfrage = 0;
                        l_anz_zeilen_abfrage = l_dt_abfrage.Rows.Count;
                        l_fehler_nr++;
                        if (l_anz_zeilen_abfrage == 0)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        //
                        l_text = string.Empty;
                        // Name der Basis Tabelle
                        l_text = System.Convert.ToString(l_dt_abfrage.Rows[0][0]);
                        // Firebird stores system table names as blank-padded CHAR values, so
                        // trailing spaces are trimmed before the name is looked up among the user
                        // tables.
                        l_text = l_text.Trim();
                        //
                        l_fb_tabelle = null;
                        // Looks up the base table object by name in the database's user table
                        // collection; null means the name is unknown there and stops the method.
                        l_fb_tabelle = l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_user_tabellen.p_f_item(l_text);
                        l_fehler_nr++;
                        if (l_fb_tabelle == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        //
                        // bestimmen Anzahl PrimaryKeys der Tabelle
                        l_anz_sp_abfrage = 0;
                        // The base table's key list may not have been read yet; an empty list
                        // triggers one reload before the coverage check.
                        l_anz_sp_abfrage = l_fb_tabelle.p_fb_primary_keys.Count;
                        //
                        if (l_anz_sp_abfrage == 0)
                        {
                            l_erg_funktion = false;
                            // Reads the primary key definition of the base table; a false result
                            // is critical and stops the method.
                            l_erg_funktion = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle, true);
                            l_fehler_nr++;
                            if (l_erg_funktion == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                            //
                            l_anz_sp_abfrage = 0;
                            l_anz_sp_abfrage = l_fb_tabelle.p_fb_primary_keys.Count;
                        }
                        //
                        // prüfen ob die Basistabelle über einen PrimaryKey verfügt
                        // der ist notwendig damit die Funktion arbeiten kann
                        l_prim_key_vorhanden = false;
                        //
                        j = 0;
                        // Nested scan: for each key and each of its columns, search the grid's
                        // data columns for the same name. The flag is cleared for each key column
                        // and set when its name matches; the first key column without a match
                        // breaks every loop. Example: key columns ID and POS against grid columns
                        // ID and NAME leave the flag false at POS.
                        j = l_fb_tabelle.p_fb_primary_keys.Count;
                        for (i = 0; i < j; i++)
                        {
                            //
                            l_fb_primary_key = null;
                            l_fb_primary_key = l_fb_tabelle.p_fb_primary_keys[i];
                            //
                            c = 0;
                            c = l_fb_primary_key.p_fb_spalte_liste.Count;
                            for (z = 0; z < c; z++)
                            {
                                //
                                l_fb_primary_spalte = null;
                                l_fb_primary_spalte = l_fb_primary_key.p_fb_spalte_liste[z];
                                //
                                l_prim_key_vorhanden = false;
                                a = 0;
                                // The names come from the data table of the form's own table, the
                                // view, while the key columns come from the base table found
                                // above.
                                a = l_frm_dgv.p_fb_tabelle_basis.p_fb_tabelle_daten.Columns.Count;
                                for (k = 0; k < a; k++)
                                {
                                    //
                                    l_dc = null;
                                    l_dc = l_frm_dgv.p_fb_tabelle_basis.p_fb_tabelle_daten.Columns[k];
                                    //
                                    if (l_dc.ColumnName == l_fb_primary_spalte.p_fb_spalte.p_ColumnName)
                                    {
                                        // Exact, case-sensitive string comparison of the column
                                        // names; no trimming is done here.
                                        l_prim_key_vorhanden = true;
                                        break;
                                    }
                                }
                                //
                                k = 0;
                                // wenn schon ein kritischer Fehlerstatus vorliegt...
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    // ... hier beenden
                                    break;
                                }
                                // wenn PrimaryKey Spalte fehlt...
                                if (l_prim_key_vorhanden == false)
                                {
                                    // ... Schleife beenden
                                    break;
                                }
                            }
                            //
                            z = 0;
                            // wenn schon ein kritischer Fehlerstatus vorliegt...
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                // ... hier beenden
                                break;
                            }
                            // wenn PrimaryKey Spalte fehlt...
                            if (l_prim_key_vorhanden == false)
                            {
                                // ... Schleife beenden
                                break;
                            }
                        }
                        //
                        i = 0;
                        // A stop raised anywhere inside the nested loops also ends the work loop
                        // here.
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        // wenn nicht alle PrimaryKey Spalten vorhanden...
                        if (l_prim_key_vorhanden == false)
                        {
                            // ... Meldung
                            l_text = string.Empty;
                            l_text = "Die Abfrage enthält nicht alle PrimaryKey Spalten der Basis Tabelle.";
                            // The warning comes before the critical stop, so when a key column of
                            // the base table is missing from the grid the user is told why nothing
                            // is saved.
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_text, true, null);
                        }
                        //
                        l_fehler_nr++;
                        if (l_prim_key_vorhanden == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                }
                //
                // bestimmen Anzahl PrimaryKeys der Tabelle
                l_anz_sp_abfrage = 0;
                // For a view this is the base table, otherwise the form's table; a key list still
                // empty at this point gets a full reload.
                l_anz_sp_abfrage = l_fb_tabelle.p_fb_primary_keys.Count;
                //
                if (l_anz_sp_abfrage == 0)
                {
                    // --------
                    // Spaltenangaben konnten noch nicht ausgelesen werden aber müssen
                    // --------
                    // neu einlesen
                    l_erg_funktion = false;
                    // Columns are refreshed before the keys are read, so the key columns can refer
                    // to the current column objects.
                    l_erg_funktion = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(l_fb_tabelle, true, true);
                    l_fehler_nr++;
                    if (l_erg_funktion == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    //
                    l_erg_funktion = false;
                    // A failed column refresh or key read is critical; only after both succeed is
                    // the key count taken again.
                    l_erg_funktion = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle, true);
                    l_fehler_nr++;
                    if (l_erg_funktion == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    //
                    l_anz_sp_abfrage = 0;
                    // Still zero after the reload means the table really has no primary key, which
                    // is handled by asking the user below.
                    l_anz_sp_abfrage = l_fb_tabelle.p_fb_primary_keys.Count;
                }
                //
                if (l_anz_sp_abfrage == 0)
                {
                    // ---------
                    // auch nach dem Einlesen der Spalten und PrimaryKeys
                    // ist kein PrimaryKey bekannt
                    // ---------
                    l_prim_key_vorhanden = false;
                    a = 0;
                    // Inserting needs no key, so only Detached and Modified rows in the changed
                    // list count; the first such row ends the scan.
                    a = l_frm_dgv.p_liste_geaenderte_dt_rows.Count;
                    for (i = 0; i < a; i++)
                    {
                        //
                        l_daten_satz_zu_pruefen = null;
                        l_daten_satz_zu_pruefen = l_frm_dgv.p_liste_geaenderte_dt_rows[i];
                        l_drs = DataRowState.Unchanged;
                        l_drs = l_daten_satz_zu_pruefen.p_dt_row.RowState;
                        //
                        // wenn ein Datensatz gelöscht oder geändert werden soll...
                        if (l_drs == DataRowState.Detached || l_drs == DataRowState.Modified)
                        {
                            // The flag now means that a row is found that must be found again in
                            // the database without a key.
                            l_prim_key_vorhanden = true;
                            break;
                        }
                    }
                    //
                    i = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    //
                    if (l_prim_key_vorhanden == true)
                    {
                        // warnung anzeigen aber mit okAbbruch
                        // bestätigt der Anwender wird weiter verarbeitet
                        l_meldung = string.Empty;
                        l_meldung += "Die Tabelle verfügt über keinen PRIMARY_KEY.";
                        l_meldung += System.Environment.NewLine;
                        l_meldung += "Dies kann beim Löschen oder Ändern von Datensätzen\r\nzu unerwarteten Ergebnissen führen.";
                        l_meldung += System.Environment.NewLine;
                        l_meldung += "Soll die Funktion trotzdem ausgefuehrt werden?";
                        //
                        l_dlg_erg = DialogResult.None;
                        // The question has OK and Cancel buttons, and anything other than OK
                        // cancels the save.
                        l_dlg_erg = cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(l_meldung, true, null);
                        // ------------------------------------------------
                        // ... anderer Dialogrückgabewert Ok
                        // ... hier beenden
                        // ------------------------------------------------
                        if (l_dlg_erg != DialogResult.OK)
                        {
                            // ... Startwerte Abfrage Daten Eingabe
                            cls_statics.p_eigenschaften.p_abbruch = true;
                            // On cancel the abort flag is set, the work loop ends and the method
                            // returns true with nothing written. A zero pass count keeps a second
                            // pass from starting.
                            l_durchlauf = 0;
                            l_erg = true;
                            break;
                        }
                    }
                }
                //
                l_erg_funktion = false;
                // New rows are always checked for completeness before anything is written; a false
                // result is a critical stop.
                l_erg_funktion = l_frm_dgv.p_f_daten_vollstaendigkeit_pruefen(l_frm_dgv.p_liste_neue_dt_rows);
                l_fehler_nr++;
                if (l_erg_funktion == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                //
                if (l_frm_dgv.p_dgv_modus != pc_enum.dgv_modus.spalten)
                {
                    l_erg_funktion = false;
                    l_erg_funktion = l_frm_dgv.p_f_daten_vollstaendigkeit_pruefen(l_frm_dgv.p_liste_geaenderte_dt_rows);
                    l_fehler_nr++;
                    if (l_erg_funktion == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                //
                // --------------------------------------------
                // bereits bearbeitete Datensätze
                // --------------------------------------------
                l_liste_dsaetze_fertig = null;
                // Collects every record handled successfully. It keeps one data row from being
                // written twice and later gives the failure count.
                l_liste_dsaetze_fertig = new List<cls_datensatz>();
                //
                // neue Datensätze anlegen
                a = 0;
                // New rows are inserted before the changed list is processed, so a row that is in
                // both lists is only written once.
                a = l_frm_dgv.p_liste_neue_dt_rows.Count;
                for (i = 0; i < a; i++)
                {
                    //
                    l_daten_satz = null;
                    l_daten_satz = l_frm_dgv.p_liste_neue_dt_rows[i];
                    l_meldung = string.Empty;
                    l_meldung = l_daten_satz.ToString();
                    //
                    l_drs = DataRowState.Unchanged;
                    // Unchanged rows are skipped; Added and Detached rows are inserted. Rows in
                    // any other state are neither written nor put in the done list, so they count
                    // as failures.
                    l_drs = l_daten_satz.p_dt_row.RowState;
                    //
                    if (l_drs == DataRowState.Unchanged)
                    {
                        continue;
                    }
                    else if (l_drs == DataRowState.Added || l_drs == DataRowState.Detached)
                    {
                        // ...Satz schon mal bearbeitet...
                        l_loeschen = false;
                        j = 0;
                        j = l_liste_dsaetze_fertig.Count;
                        for (z = 0; z < j; z++)
                        {
                            //
                            l_daten_satz_parent = null;
                            l_daten_satz_parent = l_liste_dsaetze_fertig[z];
                            //
                            if (l_daten_satz_parent == l_daten_satz)
                            {
                                l_loeschen = true;
                                break;
                            }
                        }
                        //
                        z = 0;
                        // wenn schon ein kritischer Fehlerstatus vorliegt...
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            // ... hier beenden
                            break;
                        }
                        // ... Datensatz schon bearbeitet
                        if (l_loeschen == true)
                        {
                            continue;
                        }

                        // Records the current function and database before the insert; the record
                        // is added to the done list only after the insert succeeds.
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_anlegen, pc_enum.sub_funktion.none, l_fb_tabelle.p_fb_datenbank);
                        //
                        l_erg_funktion = false;
                        // keine Warnung anzeigen, weil das hier im Loop nur irgendwann rauskommt
                        l_erg_funktion = niv_pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren(l_fb_tabelle, l_daten_satz, false);
                        l_fehler_nr++;
                        // A failed insert of a new row is critical and ends all further
                        // processing, including the changed rows.
                        if (l_erg_funktion == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        //
                        l_liste_dsaetze_fertig.Add(l_daten_satz);
                    }
                }
                //
                i = 0;
                // wenn schon ein kritischer Fehlerstatus vorliegt...
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    // ... hier beenden
                    break;
                }
                //
                l_liste_fehler_meldungen = null;
                // Collects the comments left on records by the update call, for the final report.
                l_liste_fehler_meldungen = new List<string>();
                //
                // geänderte Datensätze bearbeiten
                a = 0;
                a = l_frm_dgv.p_liste_geaenderte_dt_rows.Count;
                for (i = 0; i < a; i++)
                {
                    //
                    l_daten_satz = null;
                    l_daten_satz = l_frm_dgv.p_liste_geaenderte_dt_rows[i];
                    l_meldung = string.Empty;
                    l_meldung = l_daten_satz.ToString();
                    l_drs = DataRowState.Unchanged;
                    // Unchanged rows are skipped and count as failures because they never reach
                    // the done list.
                    l_drs = l_daten_satz.p_dt_row.RowState;

                    //
                    if (l_drs == DataRowState.Unchanged)
                    {
                        continue;
                    }

                    //  --------------------
                    l_loeschen = false;
                    j = 0;
                    j = l_liste_dsaetze_fertig.Count;
                    for (z = 0; z < j; z++)
                    {
                        //
                        l_daten_satz_parent = null;
                        l_daten_satz_parent = l_liste_dsaetze_fertig[z];
                        // Datenzeile schon bearbeitet
                        if (l_daten_satz_parent.p_dt_row == l_daten_satz.p_dt_row)
                        {
                            // Adding the record here lets it count as done; without this, the same
                            // row would be counted as a failure in the final total.
                            l_liste_dsaetze_fertig.Add(l_daten_satz);
                            l_loeschen = true;
                            break;
                        }
                    }
                    //
                    z = 0;
                    // wenn schon ein fertiger Datensatz vorliegt...
                    if (l_loeschen == true)
                    {
                        //  ... einen Satz weiter gehen
                        continue;
                    }
                    //
                    // -------------
                    if (l_drs == DataRowState.Added)
                    {
                        // -------------------------
                        // neuen Satz anlegen
                        // -------------------------
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_anlegen, pc_enum.sub_funktion.none, l_fb_tabelle.p_fb_datenbank);
                        // ------------------
                        l_erg_funktion = false;
                        // keine Warnung anzeigen, weil das hier im Loop nur irgendwann rauskommt
                        l_erg_funktion = niv_pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren(l_fb_tabelle, l_daten_satz, false);
                        // ------------------
                        l_fehler_nr++;
                        // A failed insert here is critical, as in the new rows loop.
                        if (l_erg_funktion == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        // wenn schon ein kritischer Fehlerstatus vorliegt...
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            // ... hier beenden
                            break;
                        }
                        //
                        l_liste_dsaetze_fertig.Add(l_daten_satz);
                    }
                    else if (l_drs == DataRowState.Detached)
                    {
                        // -------------------------
                        // bestehenden Satz löschen
                        // -------------------------
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_loeschen, pc_enum.sub_funktion.none, l_fb_tabelle.p_fb_datenbank);
                        // ------------------
                        l_erg_funktion = false;
                        // The delete helper receives the DataRow itself, not the record object; a
                        // false result is a critical stop.
                        l_erg_funktion = niv_p_f_fb_datensaetze_loeschen_ausfuehren(l_fb_tabelle, l_daten_satz.p_dt_row);
                        // ------------------
                        l_fehler_nr++;
                        if (l_erg_funktion == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_fehler_nr.ToString());
                        }
                        // wenn schon ein kritischer Fehlerstatus vorliegt...
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            // ... hier beenden
                            break;
                        }
                        //
                        l_liste_dsaetze_fertig.Add(l_daten_satz);
                    }
                    else if (l_drs == DataRowState.Modified)
                    {
                        // -------------------------
                        // bestehenden Satz gänder
                        // -------------------------
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_aendern, pc_enum.sub_funktion.none, l_fb_tabelle.p_fb_datenbank);
                        // ------------------
                        l_erg_funktion = false;
                        // The record's comment is collected whether or not the update succeeds, so
                        // successful updates can also add lines to the final report.
                        l_erg_funktion = niv_pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren_parameter_version_v2(l_fb_tabelle, l_daten_satz);
                        if (!string.IsNullOrEmpty(l_daten_satz.p_kommentar))
                        {
                            l_liste_fehler_meldungen.Add(l_daten_satz.p_kommentar);
                        }
                        cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                        // ------------------
                        l_fehler_nr++;
                        if (l_erg_funktion == false)
                        {
                            // A failed update calls p_f_err with different first two arguments
                            // than the other checks, and the loop stops only if that call sets the
                            // stop flag.
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, l_fehler_nr.ToString());
                        }
                        // wenn schon ein kritischer Fehlerstatus vorliegt...
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            // ... hier beenden
                            break;
                        }
                        // nicht geänderte Sätze werden als Fehler gezählt
                        if (l_erg_funktion == false)
                        {
                            // A failed update that did not stop the method skips this record,
                            // which is then counted as a failure. This path also skips the
                            // function info reset at the end of the loop body.
                            continue;
                        }
                        //
                        l_liste_dsaetze_fertig.Add(l_daten_satz);
                    }
                    // --------------------
                    // die aktuelle Funktionsinformation zurücksetzen
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.none, null);
                }
                //
                i = 0;
                // wenn schon ein kritischer Fehlerstatus vorliegt...
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    // ... hier beenden
                    break;
                }
                //
                l_anz_fehler = 0;
                // Records in both lists minus the done entries. Example: 3 new and 4 changed rows
                // with 6 done entries give 1 failure. A record counted at both the new and changed
                // position needs two done entries, which the insert and the match on its data row
                // provide.
                l_anz_fehler = (l_frm_dgv.p_liste_neue_dt_rows.Count + l_frm_dgv.p_liste_geaenderte_dt_rows.Count - l_liste_dsaetze_fertig.Count);
                // wenn Fehler....
                if (l_anz_fehler > 0)
                {
                    // ...  Fehlermeldung anzeigen
                    l_text = string.Empty;
                    //
                    if (l_anz_fehler == 1)
                    {
                        //
                        if (l_liste_fehler_meldungen.Count == 0)
                        {
                            l_text = "Bei der Verarbeitung konten die Änderungen an einem Datensatz nicht übernommen werden.";
                        }
                        else if (l_liste_fehler_meldungen.Count > 0)
                        {
                            l_text = string.Join(System.Environment.NewLine, l_liste_fehler_meldungen);
                        }
                    }
                    else if (l_anz_fehler > 1)
                    {
                        //
                        if (l_liste_fehler_meldungen.Count == 0)
                        {
                            // Several failures with no comments report the count. Example: 3
                            // failures give the text with 3 filled into the placeholder.
                            l_text = cls_texte.p_f_format(new object[] { "Bei der Verarbeitung konten die Änderungen an {0} Datensätzen nicht übernommen werden.", l_anz_fehler });
                        }
                        else if (l_liste_fehler_meldungen.Count > 0)
                        {
                            // With comments, one comment per line is listed under the heading,
                            // however many failures were counted.
                            l_text = "Bei der Übernahme sind folgende Fehler aufgetreten:";
                            //
                            foreach (string s in l_liste_fehler_meldungen)
                            {
                                l_text += System.Environment.NewLine + s;
                            }
                            // wenn schon ein kritischer Fehlerstatus vorliegt...
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                // ... hier beenden
                                break;
                            }
                        }
                    }
                    //
                    cls_msgbox.p_f_frm_msgbox_modal_warnung_ok(l_text, false, true, null);
                }
                // -------------------
                // Durchlauf erfolgreich
                l_erg = true;
            }
            // ------------------
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle != null ? l_fb_tabelle.p_fb_datenbank : null);
            //
            l_dt_abfrage = cls_dispose.p_f_dispose_datatable(l_dt_abfrage);
            //
            l_fb_tabelle = null;
            l_fb_view = null;
            l_dt_abfrage = null;
            l_liste_dsaetze_fertig = null;
            l_liste_fehler_meldungen = null;
            //
            return l_erg;
        }
    
    
    }
}
