/*
 * Turns one record of a Firebird table into SQL: one helper builds and runs a DELETE keyed by the
 * primary-key columns, and the other builds and returns an INSERT or UPDATE text for an edited
 * record. Both share cls_statics.p_eigenschaften: p_stop is the flag every check sets and tests,
 * and p_en_aktuelle_programm_funktion picks insert or update. Each method runs a one-pass loop of
 * guards, then a one-pass work loop entered only while p_stop is false, using break as its early
 * exit. Tables without a key get WHERE conditions from
 * cls_code.p_f_where_fuer_tabellen_ohne_primary_key, whose trailing " AND " both cut off.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    partial class cls_nicht_verwendet
    {
        /// <summary>
        /// Deletes the database row that matches l_row's primary-key values and returns true only
        /// when the statement ran successfully; every failed check leaves the result false. l_hilf
        /// grows before each check, so the number passed to cls_stop.p_f_err tells which check
        /// failed: 1 for a missing table object, 2 for a missing key list, 3 for a null row.
        /// </summary>
        private static bool niv_p_f_fb_datensaetze_loeschen_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis, DataRow l_row)
        {
            cls_startwerte.p_v_default();

            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            string l_fest_string = null;
            int l_i_ds_anzahl = 0;
            int l_i_ds_zaehler = 0;
            int l_i_primary_key_anzahl = 0;
            int l_i_primary_key_spalte_anzahl = 0;
            int l_i_primary_key_zaehler = 0;
            int l_i_primary_key_spalte_zaehler = 0;
            int l_i_primary_key_liste_anzahl = 0;
            bool l_bool_rueckgabe = false;
            bool l_bool_sql_string_ausfuehren = false;

            int l_hilf = 0;
            // l_do_once makes each for loop below run exactly once: it starts at 1, the increment
            // turns it into 2 and ends the loop, and break leaves early.
            byte l_do_once = 0;

            l_bool_rueckgabe = false;

            l_do_once = 1;
            for (; l_do_once == 1; l_do_once += 1)
            {
                l_hilf += 1;
                if (l_fb_tabelle_basis == null)
                {
                    // Sets the shared stop flag from the return value of cls_stop.p_f_err; the
                    // following test of p_stop, not this if, decides whether to leave the loop.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_hilf += 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_hilf += 1;
                if (l_row == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_do_once = 0;

            // The work loop runs only when no guard set p_stop; otherwise l_do_once stays 0, the
            // loop body is skipped and the method returns false.
            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_do_once = 1;
            }

            for (; l_do_once == 1; l_do_once += 1)
            {
                l_i_ds_anzahl = 0;
                l_i_ds_anzahl = l_row.ItemArray.Length;
                l_hilf += 1;

                if (l_i_ds_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_primary_key_anzahl = 0;
                l_i_primary_key_anzahl = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                // More than one primary-key entry is passed to
                // cls_statics.p_v_noch_nicht_integriert, and the following tests of p_stop decide
                // whether the method goes on with all entries.
                if (l_i_primary_key_anzahl > 1)
                {
                    cls_statics.p_v_noch_nicht_integriert();
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                l_hilf += 1;
                if (l_i_primary_key_anzahl == 0)
                {
                    // Called with three false flags for a table without primary keys; whether the
                    // branch for such tables further down is ever reached depends on what this
                    // call returns into p_stop.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }                    

                l_fest_string = string.Empty;
                // The table name is put in double quotes, so Firebird treats it as a quoted
                // identifier and matches its case and special characters exactly.
                l_fest_string += cls_texte.p_f_format("DELETE FROM \"{0}\" WHERE ", l_fb_tabelle_basis.p_name);
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_primary_key_liste_anzahl = 0;
                l_i_primary_key_liste_anzahl = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                l_i_primary_key_zaehler = 0;
                // Walks every primary-key entry and every column in it, writing one "column" =
                // 'value' condition per key column, with the value read from l_row by column name.
                for (l_i_primary_key_zaehler = 0; l_i_primary_key_zaehler < l_i_primary_key_liste_anzahl; l_i_primary_key_zaehler = checked(l_i_primary_key_zaehler + 1))
                {
                    l_fb_primary_key = null;
                    l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_i_primary_key_zaehler];

                    l_i_ds_zaehler = 0;
                    l_i_primary_key_spalte_anzahl = 0;
                    l_i_primary_key_spalte_anzahl = l_fb_primary_key.p_fb_spalte_liste.Count;
                    l_i_primary_key_spalte_zaehler = 0;
                    for (l_i_primary_key_spalte_zaehler = 0; l_i_primary_key_spalte_zaehler < l_i_primary_key_spalte_anzahl; l_i_primary_key_spalte_zaehler = checked(l_i_primary_key_spalte_zaehler + 1))
                    {
                        l_fb_primary_key_spalte = null;
                        l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_i_primary_key_spalte_zaehler];

                        // Counts the columns written for this key so that AND goes between them
                        // but not after the last: three key columns give two ANDs.
                        l_i_ds_zaehler = checked(l_i_ds_zaehler + 1);
                        l_fest_string += "\"";
                        l_fest_string += l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName;
                        l_fest_string += "\"";
                        l_fest_string += " ";
                        l_fest_string += "=";
                        l_fest_string += " ";
                        l_fest_string += "'";
                        // Every key value is written as a quoted string literal whatever the
                        // column type, with embedded quotes doubled: 42 becomes '42' and it's
                        // becomes 'it''s', and Firebird converts the literal to the column type.
                        l_fest_string += System.Convert.ToString(l_row[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''");
                        l_fest_string += "'";

                        if (l_i_ds_zaehler < l_fb_primary_key.p_fb_spalte_liste.Count)
                        {
                            l_fest_string += " ";
                            l_fest_string += "AND";
                            l_fest_string += " ";
                        }
                    }
                    l_i_primary_key_spalte_zaehler = 0;

                    // A stop set while the conditions are built leaves the key loop here and then
                    // the work loop below.
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                l_i_primary_key_zaehler = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Only tables with no primary-key entries use the fallback helper, which adds its
                // conditions to the DELETE text built so far.
                if (l_i_primary_key_anzahl == 0)
                {
                    l_fest_string = cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis, l_row, l_fest_string);
                    l_hilf += 1;
                    // An empty result from the fallback is treated as a failure and reported with
                    // the current l_hilf.
                    if (String.IsNullOrEmpty(l_fest_string) == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Cuts the five characters of the " AND " that the fallback leaves after its
                    // last condition.
                    l_fest_string = l_fest_string.Substring(0, l_fest_string.Length - 5);
                }

                // The closing semicolon is added for both the keyed WHERE clause and the fallback
                // one.
                l_fest_string += ";";
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_bool_sql_string_ausfuehren = false;
                // The two false flags go to cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                // unchanged; its bool result is the only sign this method gets that the DELETE
                // ran.
                l_bool_sql_string_ausfuehren = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, l_fest_string, false, false);
                l_hilf += 1;
                if (l_bool_sql_string_ausfuehren == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Reached only when every step passed, so true means the statement was executed.
                l_bool_rueckgabe = true;
            }
            l_do_once = 0;

            return l_bool_rueckgabe;
        }

        /// <summary>
        /// Builds, without running it, the SQL for the edited record l_datensatz: INSERT INTO "T"
        /// VALUES (...) in datensatz_anlegen mode, or UPDATE "T" SET ... WHERE ... in
        /// datensatz_aendern mode. Null cells in NOT NULL columns are replaced by the column's
        /// stored default or its type's default. The result is empty whenever a check fails,
        /// because l_ergebnis is assigned only after the whole statement is built.
        /// </summary>
        internal static string niv_p_f_sql_string_erstellen_v3(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_datensatz l_datensatz)
        {
            cls_startwerte.p_v_default();

            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            // Start value only; each column pass overwrites it from the metadata row, and the key
            // loop overwrites it from p_FbDbType.
            FbDbType l_fbdbtype = FbDbType.Array;
            DataRow[] l_rows = null;
            DataRow[] l_rows_1 = null;
            DataTable l_dt_tabelle = null;
            DataRow l_datarow = null;
            DataRow l_dr_aktueller_datensatz = null;
            DataColumn l_datacolumn = null;
            DataRow l_dr_tabelle_spalten_ds = null;
            object l_aktuelle_ds_zelle_wert = null;
            string l_db_column_name = null;
            string l_db_spalte_name = null;
            string l_fest_string_parent_spalte_name = null;
            string l_aktuelle_spalte_zelle_wert = null;
            string l_select_in_datatable = null;
            int l_i_ds_anzahl = 0;
            int l_precision = 0;
            int l_scale = 0;
            int l_i_anzahl = 0;
            int l_i = 0;
            int l_j = 0;
            bool l_bool_ok = false;
            bool l_bool_DBNull = false;
            bool l_bool_aktuelle_ds_zelle_wert_is_dbnull = false;
            string l_rueckgabe = null;
            string l_ergebnis = null;
            int l_dummy_i = 0;
            int l_i_tabelle_spalten_ds_anzahl = 0;
            int l_i_primary_key_anzahl = 0;
            int l_i_primary_key_spalte_anzahl = 0;

            l_ergebnis = string.Empty;

            int l_hilf = 0;
            byte l_do_once = 0;

            l_do_once = 1;
            for (; l_do_once == 1; l_do_once += 1)
            {
                // The guards check the table object, its database, its column metadata, its data,
                // its primary-key list, the record, and that the record's row has fields; l_hilf
                // numbers them 1 to 7 for cls_stop.p_f_err.
                l_hilf += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_hilf += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_hilf += 1;
                if (l_fb_tabelle_basis.p_fb_tabelle_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_hilf += 1;
                if (l_fb_tabelle_basis.p_fb_tabelle_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_hilf += 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_hilf += 1;
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_ds_anzahl = 0;
                l_i_ds_anzahl = l_datensatz.p_dt_row.ItemArray.Length;
                l_hilf += 1;
                if (l_i_ds_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_do_once = 0;

            // As in the delete helper, the work loop is entered only when every guard left p_stop
            // false.
            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_do_once = 1;
            }

            for (; l_do_once == 1; l_do_once += 1)
            {
                l_dt_tabelle = null;
                // The column loop below walks this table's columns, which are the columns of the
                // edited row, not of the metadata table.
                l_dt_tabelle = l_datensatz.p_dt_row.Table;

                l_hilf += 1;
                if (l_dt_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // The update's WHERE clause needs the key columns, so an empty primary-key list is
                // filled from the database with p_f_primary_key_auslesen_v3 and then counted
                // again.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_i_primary_key_anzahl = 0;
                    l_i_primary_key_anzahl = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (l_i_primary_key_anzahl == 0)
                    {
                        l_bool_ok = false;
                        l_bool_ok = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                        l_hilf += 1;
                        if (l_bool_ok == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_i_primary_key_anzahl = 0;
                        l_i_primary_key_anzahl = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    l_hilf += 1;
                    // Again three false flags: whether an update of a table without a key goes on
                    // to the fallback WHERE depends on what this call returns.
                    if (l_i_primary_key_anzahl == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                l_bool_ok = false;
                // Relation rows are refreshed on every call because both the default lookup for
                // NOT NULL columns and the no-key fallback select from p_fb_tabelle_relations.
                l_bool_ok = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);
                l_hilf += 1;
                if (l_bool_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Column metadata is reloaded when p_fb_tabelle_spalten has no columns or no rows;
                // the lookups below need its ColumnName, ProviderType, AllowDBNull, precision and
                // scale.
                if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Columns.Count == 0)
                {
                    l_bool_ok = false;
                    l_bool_ok = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                    l_hilf += 1;
                    if (l_bool_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows.Count == 0)
                {
                    l_bool_ok = false;
                    l_bool_ok = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                    l_hilf += 1;
                    if (l_bool_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // The statement head depends on the mode: INSERT lists values in table column
                // order without names, while UPDATE writes "name" = value pairs.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    l_rueckgabe = string.Empty;
                    l_rueckgabe += cls_texte.p_f_format("INSERT INTO \"{0}\" VALUES (", l_fb_tabelle_basis.p_name);
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_rueckgabe = string.Empty;
                    l_rueckgabe += cls_texte.p_f_format("UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name);
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                l_i_anzahl = 0;
                l_i_anzahl = l_dt_tabelle.Columns.Count;
                l_i = 0;
                // For each column of the edited row, the loop finds the column's metadata row and
                // picks its value: NULL, the stored default, the type default or the cell itself.
                // It then adds that value with quoting suited to the type, followed by ", ".
                for (l_i = 0; l_i < l_i_anzahl; l_i = checked(l_i + 1))
                {
                    l_datacolumn = null;
                    l_datacolumn = l_dt_tabelle.Columns[l_i];
                    l_db_column_name = string.Empty;
                    l_db_column_name = l_datacolumn.ColumnName;

                    l_datarow = null;
                    l_i_tabelle_spalten_ds_anzahl = 0;
                    l_i_tabelle_spalten_ds_anzahl = l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows.Count;
                    l_j = 0;
                    // Scans the metadata rows for an exact ColumnName match; once found, Select
                    // must confirm that exactly one metadata row carries that name before it is
                    // taken.
                    for (l_j = 0; l_j < l_i_tabelle_spalten_ds_anzahl; l_j = checked(l_j + 1))
                    {
                        l_dr_tabelle_spalten_ds = null;
                        l_dr_tabelle_spalten_ds = l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows[l_j];
                        l_db_spalte_name = string.Empty;
                        l_db_spalte_name = System.Convert.ToString(l_dr_tabelle_spalten_ds["ColumnName"]);

                        if (l_db_spalte_name != l_db_column_name)
                        {
                            continue;
                        }

                        l_select_in_datatable = string.Empty;
                        l_select_in_datatable = cls_texte.p_f_format("ColumnName = '{0}'", l_db_column_name);
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        try
                        {
                            // l_dummy_i counts the try blocks entered so far and is passed as the
                            // tag to cls_try.p_f_err, so a report shows which attempt threw.
                            l_dummy_i = checked(l_dummy_i + 1);
                            l_rows = null;
                            l_rows = l_fb_tabelle_basis.p_fb_tabelle_spalten.Select(l_select_in_datatable);
                        }
                        catch (Exception l_exception)
                        {
                            cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", l_dummy_i));
                        }
                        l_hilf += 1;
                        if (l_rows == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        l_hilf += 1;
                        // Zero rows or several rows with this name stop the build, reported with
                        // the current l_hilf.
                        if (l_rows.Length != 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                        l_datarow = null;
                        l_datarow = l_rows[0];
                        // Leaves the scan after the first match; l_datarow then holds the metadata
                        // row used for type, nullability, precision and scale.
                        break;
                    }
                    l_j = 0;

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_hilf += 1;
                    if (l_datarow == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_fbdbtype = FbDbType.Guid;
                    l_bool_ok = false;
                    // ProviderType is parsed as an FbDbType by name or number; a column that
                    // resolves to FbDbType.Guid is treated as an error by the next check.
                    l_bool_ok = System.Enum.TryParse(System.Convert.ToString(l_datarow["ProviderType"]), out l_fbdbtype);
                    l_hilf += 1;
                    if (l_bool_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    l_hilf += 1;
                    if (l_fbdbtype == FbDbType.Guid)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_bool_DBNull = false;
                    // AllowDBNull decides what a null cell turns into: NULL if the column allows
                    // it, otherwise a default value found below.
                    l_bool_DBNull = cls_konvertierung.p_f_object_als_bool_convert(l_datarow["AllowDBNull"]);
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_aktuelle_ds_zelle_wert = null;
                    // The cell is read by name from the edited row; DBNull marks an empty cell.
                    l_aktuelle_ds_zelle_wert = l_datensatz.p_dt_row[l_db_column_name];
                    l_bool_aktuelle_ds_zelle_wert_is_dbnull = false;
                    l_bool_aktuelle_ds_zelle_wert_is_dbnull = (l_aktuelle_ds_zelle_wert is DBNull);

                    // A null cell in a nullable column is written as NULL, for example as NULL, in
                    // an INSERT or as "NOTE" = NULL, in an UPDATE, and that column is done.
                    if (l_bool_aktuelle_ds_zelle_wert_is_dbnull == true)
                    {
                        if (l_bool_DBNull == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                            {
                                l_rueckgabe += "NULL, ";
                            }
                            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_rueckgabe += "\"" + l_db_column_name + "\"" + " = " + "NULL, ";
                            }
                            continue;
                        }
                    }

                    // A null cell in a NOT NULL column needs a replacement value. The code first
                    // tries RDB$DEFAULT_SOURCE from the relation row whose trimmed RDB$FIELD_NAME
                    // equals the column name, then the default for the column's type.
                    if (l_bool_aktuelle_ds_zelle_wert_is_dbnull == true)
                    {
                        l_select_in_datatable = string.Empty;
                        l_select_in_datatable = cls_texte.p_f_format("TRIM({0}) = '{1}'", "RDB$FIELD_NAME", l_db_column_name);
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        try
                        {
                            l_dummy_i = checked(l_dummy_i + 1);
                            l_rows_1 = null;
                            l_rows_1 = l_fb_tabelle_basis.p_fb_tabelle_relations.Select(l_select_in_datatable);
                        }
                        catch (Exception l_exception)
                        {
                            cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", l_dummy_i));
                        }
                        l_hilf += 1;
                        if (l_rows_1 == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_aktuelle_spalte_zelle_wert = string.Empty;
                        // With no matching relation row the default source stays empty, and the
                        // type default below is used.
                        if (l_rows_1.Length != 0)
                        {
                            try
                            {
                                l_dummy_i = checked(l_dummy_i + 1);
                                l_bool_ok = false;
                                // RDB$DEFAULT_SOURCE holds the text of the column's DEFAULT
                                // clause, for example DEFAULT 'abc'; a DBNull value converts to an
                                // empty string.
                                l_aktuelle_spalte_zelle_wert = System.Convert.ToString(l_rows_1[0]["RDB$DEFAULT_SOURCE"]);
                                l_bool_ok = true;
                            }
                            catch (Exception l_exception)
                            {
                                cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", l_dummy_i));
                            }
                            l_hilf += 1;
                            // An error while reading the default source stops the build instead of
                            // falling back to the type default.
                            if (l_bool_ok == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }

                        if (String.IsNullOrEmpty(l_aktuelle_spalte_zelle_wert) == true)
                        {
                            try
                            {
                                l_dummy_i = checked(l_dummy_i + 1);
                                l_bool_ok = false;
                                l_aktuelle_ds_zelle_wert = null;
                                // The type default is p_DefaultValue of this FbDbType's entry in
                                // p_fb_spalten_typen, passed through
                                // p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten; the result
                                // replaces the cell value directly.
                                l_aktuelle_ds_zelle_wert = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(l_fbdbtype).p_DefaultValue;
                                l_aktuelle_spalte_zelle_wert = string.Empty;
                                l_aktuelle_spalte_zelle_wert = System.Convert.ToString(l_aktuelle_ds_zelle_wert);
                                l_aktuelle_ds_zelle_wert = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_aktuelle_spalte_zelle_wert);
                                l_bool_ok = true;
                            }
                            catch (Exception l_exception)
                            {
                                cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", l_dummy_i));
                            }
                            l_hilf += 1;
                            if (l_bool_ok == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                            // Emptied so the DEFAULT stripping below is skipped for a type
                            // default.
                            l_aktuelle_spalte_zelle_wert = string.Empty;
                        }

                        if (String.IsNullOrEmpty(l_aktuelle_spalte_zelle_wert) == false)
                        {
                            // Only a source of at least seven characters can start with DEFAULT,
                            // which keeps Substring(0, 7) in range.
                            if (l_aktuelle_spalte_zelle_wert.Length > 6)
                            {
                                if (l_aktuelle_spalte_zelle_wert.Substring(0, 7) == "DEFAULT")
                                {
                                    // The variable is reused to hold the prefix DEFAULT ' that is
                                    // removed from the source text.
                                    l_fest_string_parent_spalte_name = string.Empty;
                                    l_fest_string_parent_spalte_name += "DEFAULT";
                                    l_fest_string_parent_spalte_name += " '";
                                    try
                                    {
                                        l_dummy_i = checked(l_dummy_i + 1);
                                        l_bool_ok = false;
                                        // Strips the DEFAULT ' prefix and one trailing quote,
                                        // leaving the bare value: DEFAULT 'abc' becomes abc' and
                                        // then abc.
                                        l_aktuelle_spalte_zelle_wert = l_aktuelle_spalte_zelle_wert.ToString().Replace(l_fest_string_parent_spalte_name, string.Empty);
                                        if (l_aktuelle_spalte_zelle_wert.StartsWith("DEFAULT", StringComparison.Ordinal) == true)
                                        {
                                            l_aktuelle_spalte_zelle_wert = l_aktuelle_spalte_zelle_wert.Substring(7).Trim();
                                        }
                                        if (cls_texte.p_f_letzte_zeichen(l_aktuelle_spalte_zelle_wert, 1) == "'")
                                        {
                                            l_aktuelle_spalte_zelle_wert = cls_texte.p_f_letzte_zeichen_loeschen(l_aktuelle_spalte_zelle_wert, 1);
                                        }

                                        // The stripped text replaces the DBNull cell value and is
                                        // written by the type branches below.
                                        l_aktuelle_ds_zelle_wert = l_aktuelle_spalte_zelle_wert;
                                        l_bool_ok = true;
                                    }
                                    catch (Exception l_exception)
                                    {
                                        cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", l_dummy_i));
                                    }
                                    l_hilf += 1;
                                    if (l_bool_ok == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                    l_aktuelle_spalte_zelle_wert = string.Empty;
                                }
                            }
                        }
                    }

                    // From here the value (the cell, a stored default or a type default) is
                    // written by type. The string and date/time branches add their own text and
                    // continue, so only the CAST path reaches the l_bool_ok check after this try.
                    try
                    {
                        l_dummy_i = checked(l_dummy_i + 1);
                        l_bool_ok = false;

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            // In insert mode only Char, VarChar and Text go through
                            // niv_pr_f_char_varchar; other character types fall
                            // through to the checks below.
                            if (l_fbdbtype == FbDbType.VarChar || l_fbdbtype == FbDbType.Char || l_fbdbtype == FbDbType.Text)
                            {
                                l_aktuelle_spalte_zelle_wert = string.Empty;
                                l_aktuelle_spalte_zelle_wert = System.Convert.ToString(l_aktuelle_ds_zelle_wert);
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_rueckgabe += "\"" + l_db_column_name + "\"" + " = ";
                                }
                                l_rueckgabe += niv_pr_f_char_varchar(l_fbdbtype, l_aktuelle_spalte_zelle_wert);
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                                continue;
                            }
                        }
                        else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            // In update mode the types in p_fb_datentypen_char_text are written by
                            // cls_code_sql.p_f_varchar_char_blob_text after the "name" = prefix.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_fbdbtype) == true)
                            {
                                l_aktuelle_spalte_zelle_wert = string.Empty;
                                l_aktuelle_spalte_zelle_wert = System.Convert.ToString(l_aktuelle_ds_zelle_wert);
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_rueckgabe += "\"" + l_db_column_name + "\"" + " = ";
                                }
                                l_rueckgabe += cls_code_sql.p_f_varchar_char_blob_text(l_fbdbtype, l_aktuelle_spalte_zelle_wert);
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                                continue;
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fbdbtype) == true)
                        {
                            l_aktuelle_spalte_zelle_wert = string.Empty;
                            l_aktuelle_spalte_zelle_wert = System.Convert.ToString(l_aktuelle_ds_zelle_wert);
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_rueckgabe += "\"" + l_db_column_name + "\"" + " = ";
                            }
                            // Date, time and timestamp values are formatted by
                            // cls_code_sql.p_f_date_time_timestamp with the nur_zellen_mit_wert
                            // method, and the column is done.
                            l_rueckgabe += cls_code_sql.p_f_date_time_timestamp(l_fbdbtype, l_aktuelle_spalte_zelle_wert, pc_enum.sql_string_methode.nur_zellen_mit_wert);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                            continue;
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_fbdbtype) == true)
                        {
                            l_aktuelle_spalte_zelle_wert = string.Empty;
                            l_aktuelle_spalte_zelle_wert = System.Convert.ToString(l_aktuelle_ds_zelle_wert);
                            // Replaces decimal commas with dots, so a value shown as 3,5 reaches
                            // SQL as 3.5.
                            l_aktuelle_spalte_zelle_wert = l_aktuelle_spalte_zelle_wert.Replace(",", ".");
                            l_aktuelle_ds_zelle_wert = l_aktuelle_spalte_zelle_wert;
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_fbdbtype) == true)
                        {
                            l_aktuelle_spalte_zelle_wert = string.Empty;
                            l_aktuelle_spalte_zelle_wert = System.Convert.ToString(l_aktuelle_ds_zelle_wert);
                            l_aktuelle_spalte_zelle_wert = l_aktuelle_spalte_zelle_wert.Replace(",", ".");
                            l_aktuelle_ds_zelle_wert = l_aktuelle_spalte_zelle_wert;
                            // Precision and scale come from the metadata row and are added to the
                            // type name in the CAST below.
                            l_precision = cls_code_sql.p_f_decimal_numeric_numeric_precision(l_fbdbtype, l_datarow);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            l_scale = cls_code_sql.p_f_decimal_numeric_numeric_scale(l_fbdbtype, l_datarow);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_fbdbtype) == true)
                        {
                            // Boolean columns only show a warning and still go on to the generic
                            // CAST.
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist" + "\r\n" + "noch nicht vollständig integriert.", true, null);
                        }

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            l_rueckgabe += "\"" + l_db_column_name + "\"" + " = ";
                        }

                        // The generic form is the value as a quoted literal cast to the FbDbType
                        // member's name. For example, 42 with FbDbType.Integer, outside
                        // p_fb_datentypen_num_dec, gives CAST('42' AS Integer). A value of 12,5 in
                        // a Decimal column with precision 9 and scale 2 gives CAST('12.5' AS
                        // Decimal(9,2)). Each is followed by ", ".
                        l_rueckgabe += "CAST" + "(" + "'" + System.Convert.ToString(l_aktuelle_ds_zelle_wert).Replace("'", "''") + "'" + " " + "AS" + " " + System.Convert.ToString(l_fbdbtype);
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_fbdbtype) == true)
                        {
                            l_rueckgabe += string.Format("({0},{1})", l_precision, l_scale);
                        }
                        l_rueckgabe += ")" + ", ";

                        l_bool_ok = true;
                    }
                    catch (Exception l_exception)
                    {
                        // An exception in any branch is reported with the try counter as tag;
                        // l_bool_ok stays false and the next check stops the build.
                        cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", l_dummy_i));
                    }
                    l_hilf += 1;
                    if (l_bool_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                l_i = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Removes the ", " left after the last column, so VALUES (1, 'a', NULL,  becomes
                // VALUES (1, 'a', NULL before the closing parenthesis.
                l_rueckgabe = cls_texte.p_f_letzte_zeichen_loeschen(l_rueckgabe, 2);
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    l_rueckgabe += ")";
                    l_rueckgabe += ";";
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_dr_aktueller_datensatz = null;
                    // The key values for the WHERE clause are read from p_dt_row_org rather than
                    // the edited p_dt_row; a missing p_dt_row_org stops the build.
                    l_dr_aktueller_datensatz = l_datensatz.p_dt_row_org;
                    l_hilf += 1;
                    if (l_dr_aktueller_datensatz == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Added directly after the SET list, giving for example UPDATE "T" SET "A" =
                    // 'x' WHERE.
                    l_rueckgabe += " WHERE ";

                    l_i_primary_key_anzahl = 0;
                    l_i_primary_key_anzahl = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    l_i = 0;
                    for (l_i = 0; l_i < l_i_primary_key_anzahl; l_i = checked(l_i + 1))
                    {
                        l_fb_primary_key = null;
                        l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_i];


                        l_i_primary_key_spalte_anzahl = 0;
                        l_i_primary_key_spalte_anzahl = l_fb_primary_key.p_fb_spalte_liste.Count;
                        l_j = 0;
                        for (l_j = 0; l_j < l_i_primary_key_spalte_anzahl; l_j = checked(l_j + 1))
                        {
                            l_fb_primary_key_spalte = null;
                            l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_j];

                            // The key column's type comes from its cls_fb_spalte object, not from
                            // the metadata row used in the column loop.
                            l_fbdbtype = l_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;

                            l_rueckgabe += "\"" + l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName + "\"" + " = ";

                            // Keys whose type is in p_fb_datentypen_char or
                            // p_fb_datentypen_date_time_timestamp, or is Text, are quoted. A key
                            // of any other type is written bare, so 7 gives "ID" = 7 AND and a
                            // quoted key gives "CODE" = 'A1' AND.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fbdbtype) == true)
                            {
                                l_rueckgabe += "'";
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fbdbtype) == true)
                            {
                                l_rueckgabe += "'";
                            }
                            else if (l_fbdbtype == FbDbType.Text)
                            {
                                l_rueckgabe += "'";
                            }

                            // The value is read by key column name from p_dt_row_org, with single
                            // quotes doubled.
                            l_rueckgabe += System.Convert.ToString(l_dr_aktueller_datensatz[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''");

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fbdbtype) == true)
                            {
                                l_rueckgabe += "'";
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fbdbtype) == true)
                            {
                                l_rueckgabe += "'";
                            }
                            else if (l_fbdbtype == FbDbType.Text)
                            {
                                l_rueckgabe += "'";
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_fbdbtype) == true)
                            {
                                // A Boolean key shows a warning and its value stays bare.
                                cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist" + "\r\n" + "noch nicht vollständig integriert.", true, null);
                            }

                            // Every key condition ends with " AND "; the five-character cut after
                            // the loops removes the last one.
                            l_rueckgabe += " AND ";
                        }
                        l_j = 0;

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                    l_i = 0;

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // With no key entries, the fallback adds its conditions after WHERE, and its
                    // trailing " AND " is removed by the same cut below.
                    if (l_i_primary_key_anzahl == 0)
                    {
                        l_rueckgabe = cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis, l_datensatz.p_dt_row_org, l_rueckgabe);
                        l_hilf += 1;
                        if (String.IsNullOrEmpty(l_rueckgabe) == true)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_hilf));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }

                    // Removes the trailing " AND " from whichever path built the WHERE clause:
                    // "ID" = 7 AND  becomes "ID" = 7 before the semicolon.
                    l_rueckgabe = l_rueckgabe.Substring(0, l_rueckgabe.Length - 5);

                    l_rueckgabe += ";";
                }

                // Only a fully built statement reaches l_ergebnis; any break above leaves the
                // empty string set at the start.
                l_ergebnis = l_rueckgabe;
            }
            l_do_once = 0;

            l_dt_tabelle = cls_dispose.p_f_dispose_datatable(l_dt_tabelle);
            l_rows = null;
            l_rows_1 = null;
            l_dt_tabelle = null;
            l_datarow = null;
            l_dr_aktueller_datensatz = null;
            l_aktuelle_ds_zelle_wert = null;

            return l_ergebnis;
        }
    }
}
