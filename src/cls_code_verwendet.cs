/*
 * Turns edits made in a data grid into Firebird INSERT, UPDATE and DELETE statements and runs
 * them; it also clears grid cells, stages row deletions and writes quick filter expressions. The
 * entry point p_f_datensaetze_aendern_daten_modus maps a view to its single base table, then walks
 * the form's new and changed row lists and hands each row to an insert, parameterised update or
 * delete helper. The SQL builders choose INSERT or UPDATE by reading the shared
 * p_en_aktuelle_programm_funktion, so that setting must be in place before a builder runs.
 * Problems are reported through cls_stop.p_f_err into the shared p_stop flag, and work ends by
 * break once that flag is set.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Text;
using ns_bits_controls;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    class cls_code_verwendet
    {
        #region *** SQL-INSERT-STRING FUER DEN NEUEN ODER GEAENDERTEN DATENSATZ VERWENDBIBAR MACHEN ***
        /// <summary>
        /// Returns the text of one INSERT or UPDATE for l_datensatz. It returns an empty string
        /// when a check stops it or when an update finds no differing column. INSERT or UPDATE is
        /// chosen by cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion, not by a
        /// parameter. Value placeholders are written as @ plus the column name and no parameters
        /// are created here, so whoever runs the text must bind them. Char, text and date values
        /// and NULLs are written into the text as literals instead.
        /// </summary>
        internal static string p_f_sql_string_erstellen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_datensatz l_datensatz)
        {
            cls_startwerte.p_v_default();
            #region *** DEKLARATIONEN/INITIALISIERUNGEN ***
            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            FbDbType l_FbDbType = FbDbType.Array;
            DataRow[] l_dr_array = null;
            DataRow[] l_dr_array_relations = null;
            List<string> l_liste_dataRow_fields_name_geaenderte = null;
            StringBuilder l_sb_sqlstring = null;
            cls_datatable l_cls_datatable_daten = null;
            DataRow l_fb_spalte_dr = null;
            DataRow l_dataRow_org = null;
            DataColumn l_dataColumn = null;
            DataColumn l_column = null;
            object l_object = null;
            string l_return = null;
            string l_sql = null;
            string l_columnName_string = null;
            string l_where_string = null;
            string l_select_string = null;
            string l_wert_string = null;
            int l_int_count_cls_datarow_items_gesamt = 0;
            int l_int_count_fb_primary_keys = 0;
            int l_int_primary_key_spalte_liste_count = 0;
            int l_int_row_cell_sum = 0;
            bool l_bool_return = false;
            bool l_bool_liste_count = false;
            bool l_bool_try = false;
            bool l_bool_parsed = false;
            bool l_bool_allow_null = false;
            bool l_bool_cell_value_is_db_null = false;
            string l_message = null;
            int l_int_message_count = 0;
            int l_int_i = 0;
            int l_int_j = 0;
            int l_int_n = 0;
            int l_int_m = 0;
            int l_int_x = 0;
            int l_int_y = 0;
            int l_int_z = 0;
            int l_int_schleife_durchlaeufe = 0;
            int l_int_exceptions = 0;
            byte b1 = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;

            #region *** INNERE FUNKTIONEN UEBERGABEN ***
            #endregion
            #endregion

            #region *** INITIALISIERUNGEN ***
            // l_return starts as an empty string, so every early exit through the stop flag
            // returns an empty string rather than null.
            l_return = string.Empty;
            // b1 is the limit of the main loop below. It stays 1 unless one of the input checks
            // sets p_stop, and then becomes 0 so that the main block is skipped entirely.
            b1 = 1;
            #endregion

            #region *** EXCEPTIONS SAMMELN ***
            b_schleife = 1;
            // The input checks sit in a for loop that makes exactly one pass, because b_schleife
            // is 1 and b_ausgang starts at 0. The loop exists so that break can skip the remaining
            // checks as soon as one of them has set p_stop.
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                // l_int_schleife_durchlaeufe is raised before each check and handed to p_f_err as
                // text, so each report carries the number of the check that fired. A null table
                // reports 1, a missing database 2, a missing connection 3, and so on.
                l_int_schleife_durchlaeufe += 1;

                #region *** Exception Sammlung ***
                if (l_fb_tabelle_basis == null)
                {
                    // The return value of p_f_err is stored in p_stop, and the break below reads
                    // only that flag. Whether work stops is therefore decided by what p_f_err
                    // returns, not by the null test on its own.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                // The connection is one of the preconditions checked here, alongside the table
                // metadata and the key list. A missing connection stops the method before any text
                // is built.
                if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                // p_dt_fb_spalten must exist because each changed column is later looked up in it
                // by ColumnName. That lookup supplies the provider type, the null rule and, for
                // decimal types, the precision and scale.
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                // p_fb_primary_keys must be a list, though it may be empty. An empty list is
                // filled from the database later when an update needs a WHERE clause, while a null
                // list stops here.
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_count_cls_datarow_items_gesamt = 0;
                // The row's ItemArray is read right after the null test on l_datensatz. A row with
                // zero items is treated as an error, since there would be no column to write.
                l_int_count_cls_datarow_items_gesamt = l_datensatz.p_dt_row.ItemArray.Length;
                l_int_schleife_durchlaeufe += 1;
                if (l_int_count_cls_datarow_items_gesamt == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion
            }
            b_ausgang = 0;

            // A stop raised by any check sets b1 to 0. The main loop's condition b_schleife == b1
            // then fails on entry, and control goes straight to the cleanup with l_return still
            // empty.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** EIGENTLICHE FUNKTION ***
            // Runs at most once. b_schleife starts at 1 and matches b1 only when b1 is 1; after
            // the first pass it is 2. Every break inside therefore jumps to the cleanup, and the
            // method returns whatever l_return holds, which stays empty unless the end of the
            // block is reached.
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                l_cls_datatable_daten = null;
                // A cls_datatable copy is made from the row's own table. It is released through
                // cls_dispose in the cleanup block, so it must stay assigned until then.
                l_cls_datatable_daten = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datensatz.p_dt_row.Table);

                #region *** FB_TABELLE: PRIMARY_KEY_SPALTE AUSLESEN ***
                // Only updates need the primary key here, because its columns form the WHERE
                // clause. Inserts skip this block.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_int_count_fb_primary_keys = 0;
                    l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_bool_return = false;
                        // When the key list is empty it is read from the database once with
                        // p_f_primary_key_auslesen_v3 and counted again. A table whose keys were
                        // never loaded still gets a key-based WHERE clause this way.
                        l_bool_return = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        l_int_count_fb_primary_keys = 0;
                        l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    l_int_schleife_durchlaeufe += 1;
                    // A table that still has no key is reported with all three flags false, unlike
                    // the other checks. Work stops only if p_f_err sets p_stop; otherwise the
                    // update goes on and later falls back to
                    // p_f_where_fuer_tabellen_ohne_primary_key for its WHERE clause.
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                #endregion

                #region *** FB_TABELLE: RELATIONS AUSLESEN ***
                l_bool_return = false;
                // The relations table is refreshed on every call, inserts included. Default values
                // for non-null columns are read from its RDB$DEFAULT_SOURCE field further down,
                // and a failed refresh stops the method.
                l_bool_return = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);
                l_int_schleife_durchlaeufe += 1;
                if (l_bool_return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** FB_TABELLE: FB_SPALTEN AKTUALISIEREN ***
                // Column metadata is reloaded only when p_dt_fb_spalten has no columns, or has
                // columns but no rows. A filled metadata table is reused as it is.
                if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count == 0)
                {
                    l_bool_return = false;
                    l_bool_return =
                        cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else
                {
                    if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                    {
                        l_bool_return = false;
                        l_bool_return =
                            cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                }
                #endregion

                #region *** EINEN DATENSATZ AUS DER FIREBIRD_TABELLE AUSLESEN ***
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    if (l_datensatz.p_dt_row_org != null)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    l_dataRow_org = null;
                    // For an update, the stored record matching the edited p_dt_row is read with
                    // p_f_einen_datensatz_aus_fb_tabelle. The result replaces p_dt_row_org. The
                    // change detection and the WHERE values below both use this fresh copy, not
                    // values kept by the grid.
                    l_dataRow_org = cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle(l_fb_tabelle_basis, l_datensatz.p_dt_row);

                    l_int_schleife_durchlaeufe += 1;
                    // A null result stops the update, since neither the comparison nor the WHERE
                    // clause would have original values to work with.
                    if (l_dataRow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_datensatz.p_dt_row_org = null;
                    l_datensatz.p_dt_row_org = l_dataRow_org;
                }
                #endregion

                #region *** INITIALISIERUNGEN/ERMITTLUNGEN ***
                l_liste_dataRow_fields_name_geaenderte = null;
                // A fresh list and builder are made on each call. The list collects the names of
                // columns whose values differ, and it alone drives the per-column loop that
                // appends the value parts.
                l_liste_dataRow_fields_name_geaenderte =
                    new List<string>();

                l_sb_sqlstring = null;
                l_sb_sqlstring = new StringBuilder();
                #endregion

                #region *** STRING SQL-INSERT ERSTELLEN ***
                // For an insert, p_dt_row_org must already be set by the caller and must hold as
                // many items as p_dt_row. Only columns whose values differ from it enter the
                // statement.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    #region *** SICHERHEITSPRUEFUNG ... ***
                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row.ItemArray.Length != l_datensatz.p_dt_row_org.ItemArray.Length)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region ***... UND AENDERUNGEN ERMITTELN ***
                    l_int_x = 0;
                    l_int_x = l_datensatz.p_dt_row.Table.Columns.Count;
                    for (l_int_i = 0; l_int_i < l_int_x; l_int_i++)
                    {
                        l_dataColumn = null;
                        l_dataColumn = l_datensatz.p_dt_row.Table.Columns[l_int_i];

                        // Equals on the boxed cell values compares both value and type. DBNull
                        // against DBNull counts as equal, and an Int32 5 against an Int32 5 as
                        // equal, but an Int32 5 against an Int64 5 as different.
                        if (l_datensatz.p_dt_row[l_dataColumn.ColumnName].
                            Equals(l_datensatz.p_dt_row_org[l_dataColumn.ColumnName]) == true)
                        {
                            continue;
                        }
                        l_liste_dataRow_fields_name_geaenderte.Add(l_dataColumn.ColumnName);
                    }
                    l_int_i = 0;
                    l_int_schleife_durchlaeufe += 1;
                    // An insert in which no column differs from p_dt_row_org is reported with full
                    // flags and stops; no text is returned.
                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** STRING '... INSERT' }AN ***
                    // Only the head, INSERT INTO followed by the quoted table name and a space, is
                    // written here. The column list and the VALUES part are added after the column
                    // loop.
                    l_sb_sqlstring.Append(cls_texte.p_f_format("INSERT INTO \"{0}\"", l_fb_tabelle_basis.p_name));
                    l_sb_sqlstring.Append(" ");
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion
                }
                #endregion

                #region *** STRING SQL-UPDATE ERSTELLEN ***
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    #region *** SICHERHEITSPRUEFUNG ... ***
                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region ***... UND AENDERUNGEN ERMITTELN ***
                    l_int_z = 0;
                    l_int_z = l_datensatz.p_dt_row.Table.Columns.Count;
                    for (l_int_m = 0; l_int_m < l_int_z; l_int_m++)
                    {
                        l_dataColumn = null;
                        l_dataColumn = l_datensatz.p_dt_row.Table.Columns[l_int_m];
                        // Columns of type byte array are left out of the comparison, so a change
                        // to such a column never enters the statement built here.
                        if (l_dataColumn.DataType == typeof(Byte[]))
                        {
                            // => ZELLE C ... WIRD SPAETER BEHANDELT
                            continue;
                        }

                        if (l_datensatz.p_dt_row.Table.Columns.Contains(l_dataColumn.ColumnName) != true)
                        {
                            continue;
                        }

                        // A column that the table of p_dt_row_org does not contain is skipped,
                        // because its original value could not be read for the comparison.
                        if (l_datensatz.p_dt_row_org.Table.Columns.Contains(l_dataColumn.ColumnName) != true)
                        {
                            continue;
                        }

                        if (l_datensatz.p_dt_row.Table.Columns[l_dataColumn.ColumnName] ==
                            l_datensatz.p_dt_row_org.Table.Columns[l_dataColumn.ColumnName])
                        {
                        }

                        // Same Equals test as for inserts: a cell edited and then set back to its
                        // old value counts as unchanged and is not written.
                        if (l_datensatz.p_dt_row[l_dataColumn.ColumnName].
                            Equals(l_datensatz.p_dt_row_org[l_dataColumn.ColumnName]) == true)
                        {
                            continue;
                        }

                        l_liste_dataRow_fields_name_geaenderte.Add(l_dataColumn.ColumnName);
                    }
                    l_int_m = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // With nothing changed, a message is left in p_kommentar for the caller. With
                    // exactly one primary key it names the key column and its original value; for
                    // key ID with value 42 this is "ID - 42", a line break, then the sentence that
                    // all cell contents are identical. Otherwise only that sentence is stored.
                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        l_select_string = string.Empty;
                        if (l_fb_tabelle_basis.p_fb_primary_keys.Count == 1)
                        {
                            l_columnName_string = string.Empty;
                            l_columnName_string = l_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name;
                            l_where_string = string.Empty;
                            l_where_string = Convert.ToString(l_datensatz.p_dt_row_org[l_columnName_string]);
                            l_select_string = l_select_string + l_columnName_string + " - " + l_where_string;
                            l_select_string = l_select_string + Environment.NewLine + "Alle Zellinhalte sind identisch - keine Änderungen";
                        }
                        else
                        {
                            l_select_string += "Alle Zellinhalte sind identisch - keine Änderungen";
                        }
                        l_datensatz.p_kommentar = string.Empty;
                        l_datensatz.p_kommentar = l_select_string;
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    l_int_schleife_durchlaeufe += 1;
                    // The no-change case is reported with all flags false. Even if p_f_err leaves
                    // p_stop unset, the plain break a few lines down still leaves the main loop,
                    // so the method returns an empty string with the comment set.
                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        break;
                    }
                    #endregion

                    #region *** STRING '... UPDATE' }AN ***
                    // The head is UPDATE, the quoted table name and SET. Each changed column then
                    // appends its assignment ending in a comma and a space, and the last two
                    // characters are cut off after the loop.
                    l_sb_sqlstring.Append(cls_texte.p_f_format("UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name));
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion
                }
                #endregion

                try
                {
                    l_int_exceptions += 1;
                    l_bool_try = false;
                    l_bool_try = true;
                }
                catch (Exception exception)
                {
                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_bool_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                #region *** STRING SQL-INSERT ODER SQL-UPDATE UEBER ALLE GEAENDERTEN CELLEN DEN REST AUSBAUEN ***
                l_int_z = 0;
                l_int_z = l_liste_dataRow_fields_name_geaenderte.Count;
                // One pass per changed column name. Each pass finds the column's metadata row,
                // settles NULL and default handling, and appends the column's part of the
                // statement.
                for (l_int_j = 0; l_int_j < l_int_z; l_int_j++)
                {
                    #region *** STRING SELECT FORMULIEREN ***
                    l_columnName_string = string.Empty;
                    l_columnName_string = l_liste_dataRow_fields_name_geaenderte[l_int_j];
                    l_select_string = string.Empty;
                    // The filter selects the metadata row whose ColumnName equals the column. If
                    // Select throws, for example on a name that breaks the filter syntax, the
                    // catch reports it and l_dr_array stays null, which the next check turns into
                    // a stop.
                    l_select_string =
                        cls_texte.p_f_format("ColumnName = '{0}'", l_columnName_string);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** NACH DAZUGEHOERIGEM DATATABLE SPALTEN_DATENSATZ SUCHEN ***
                    try
                    {
                        l_int_exceptions += 1;
                        l_dr_array = null;
                        l_dr_array = l_fb_tabelle_basis.p_dt_fb_spalten.Select(l_select_string);
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                    }


                    l_int_schleife_durchlaeufe += 1;
                    if (l_dr_array == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    // Exactly one metadata row must match. None or several stop the statement,
                    // since the type, the null rule and the precision are all read from that
                    // single row.
                    if (l_dr_array.Length != 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_fb_spalte_dr = null;
                    l_fb_spalte_dr = l_dr_array[0];
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** DATENBANKTYP FINDEN ***
                    l_FbDbType = FbDbType.Array;
                    l_bool_return = false;
                    // ProviderType is read as text and parsed into FbDbType; a numeric text such
                    // as "12" parses to the member with that value. The variable is preset to
                    // Array, and a result of Array stops the method below, so array columns are
                    // refused.
                    l_bool_return =
                        Enum.TryParse<FbDbType>(Convert.ToString(l_fb_spalte_dr["ProviderType"]), out l_FbDbType);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_FbDbType == FbDbType.Array)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN, OB ES SICH UM EINE SPALTE HANDELT, DIE NULL-WENT AKZEPTIERT ***
                    l_bool_allow_null = false;
                    // AllowDBNull from the column metadata decides whether an empty cell may be
                    // written as NULL or must be replaced by a default value.
                    l_bool_allow_null =
                        cls_konvertierung.p_f_object_als_bool_convert(l_fb_spalte_dr["AllowDBNull"]);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN OB ES SICH UM DATABASENULL HANDELT BZW.EINEN WERT, DER KUENSTLICH ALS DATABASENULL DEKLARIERT WURDE ***
                    l_object = null;
                    l_object = l_datensatz.p_dt_row[l_columnName_string];
                    l_bool_cell_value_is_db_null = false;
                    // Only a real DBNull cell counts as empty. An empty string is a value and goes
                    // through the type branches further down like any other text.
                    l_bool_cell_value_is_db_null = (l_object is DBNull);
                    if (l_bool_cell_value_is_db_null == true)
                    {
                        // A DBNull cell in a nullable column writes NULL directly: "NULL, " for an
                        // insert, or the quoted column name with " = NULL, " for an update. The
                        // continue then skips the default lookup and the type branches for this
                        // column.
                        if (l_bool_allow_null == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                            {
                                l_sb_sqlstring.Append("NULL, ");
                            }

                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = NULL, ");
                            }
                            continue;
                        }
                    }

                    // Reached only for a DBNull cell in a column that does not accept NULL. A
                    // replacement value is looked up: first the column's declared default, then
                    // the default of its type.
                    if (l_bool_cell_value_is_db_null)
                    {
                        #region *** STRING SELECT FORMULIEREN ***
                        l_select_string = string.Empty;
                        l_select_string =
                            cls_texte.p_f_format("TRIM({0}) = '{1}'", "RDB$FIELD_NAME", l_columnName_string);
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** NACH DEM DATATABLE TABELLEN_RELATION_DATENSATZ SUCHEN ***
                        try
                        {
                            l_int_exceptions += 1;
                            l_dr_array_relations = null;
                            l_dr_array_relations = l_fb_tabelle_basis.p_dt_fb_relations.Select(l_select_string);
                        }
                        catch (Exception exception)
                        {
                            cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                        }


                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array_relations == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** VORBELEGTEN DEFAULT_WERT AUS DATATABLE TABELLEN_RELATION_DATENSATZ HERAUSSUCHEN (ES SOLLTE NUR EINE ZELLE IN DER BETREFFENDEN ZEILE VORHANDEN SEIN !!!) ***
                        l_wert_string = string.Empty;
                        // Only the first matching relation row is read. An empty result leaves
                        // l_wert_string empty, and the type default below is used instead.
                        if (l_dr_array_relations.Length != 0)
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_wert_string = string.Empty;
                                l_wert_string = Convert.ToString(l_dr_array_relations[0]["RDB$DEFAULT_SOURCE"]);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }

                        #endregion

                        #region *** AUSNAHME ***
                        // Without a declared default, the type's default from p_fb_spalten_typen
                        // is used. It is turned into text and passed through
                        // p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten into l_object, which
                        // holds the value written later.
                        if (string.IsNullOrEmpty(l_wert_string))
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_object = null;
                                l_object = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(l_FbDbType).p_DefaultValue;
                                l_wert_string = string.Empty;
                                l_wert_string = Convert.ToString(l_object);
                                l_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_wert_string);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            // l_wert_string is cleared afterwards, so the DEFAULT-stripping block
                            // below leaves the type default in l_object untouched.
                            l_wert_string = string.Empty;
                        }
                        #endregion

                        #region *** EVENTUELLE PRE-CHARACTER AUS DEN ZELLENZEICHENKETTEN ENTFERNEN ... ***
                        if (string.IsNullOrEmpty(l_wert_string) == false)
                        {
                            // A declared default arrives as its source text. If it starts with
                            // DEFAULT, every "DEFAULT '" is removed and one trailing quote is cut,
                            // so "DEFAULT 'offen'" becomes "offen". "DEFAULT 0" stays unchanged,
                            // because the removed text includes the quote. If the text does not
                            // start with DEFAULT, l_object keeps the DBNull cell value.
                            if (l_wert_string.Substring(0, 7) == "DEFAULT")
                            {
                                l_where_string = string.Empty;
                                l_where_string += "DEFAULT";
                                l_where_string += " '";

                                try
                                {
                                    l_int_exceptions += 1;
                                    l_bool_try = false;

                                    l_wert_string =
                                     l_wert_string.Replace(l_where_string, string.Empty);

                                    if (cls_texte.p_f_letzte_zeichen(l_wert_string, 1) == "'")
                                    {
                                        l_wert_string =
                                         cls_texte.p_f_letzte_zeichen_loeschen(l_wert_string, 1);
                                    }
                                    l_object =
                                        l_wert_string;

                                    l_bool_try = true;
                                }
                                catch (Exception exception)
                                {
                                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                                }

                                l_int_schleife_durchlaeufe += 1;
                                if (l_bool_try == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                                }

                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                l_wert_string = string.Empty;
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // Each type branch that writes its own text ends with continue. That leaves
                    // the try without setting l_bool_try and skips the success check after the
                    // catch, which is why those branches test p_stop themselves.
                    try
                    {
                        #region *** STRING SQL-INSERT BZW.SQL-UPDATE ERSTELLEN ***
                        l_int_exceptions += 1;
                        l_bool_try = false;

                        #region *** CHAR-VARCHAR ... ***
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            // For an insert, char and text columns are written as a quoted literal
                            // followed by a comma and a space, as returned by pr_f_char_varchar.
                            // The literal is appended directly to what the builder already holds.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(l_columnName_string);
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(" = ");
                                }
                                l_wert_string = string.Empty;
                                l_wert_string = Convert.ToString(l_object);
                                l_sb_sqlstring.Append(pr_f_char_varchar(l_FbDbType, l_wert_string));
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            // For an update, char and text columns are written as the quoted
                            // column name and " = ", followed by the literal returned by
                            // cls_code_sql.p_f_varchar_char_blob_text. No placeholder is used for
                            // them.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(l_columnName_string);
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(" = ");
                                }
                                l_wert_string = string.Empty;
                                l_wert_string = Convert.ToString(l_object);
                                l_sb_sqlstring.Append(cls_code_sql.p_f_varchar_char_blob_text(l_FbDbType, l_wert_string));
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }
                        #endregion

                        #region *** DATE-TIME-TIMESTAMP ... ***
                        // Date, time and timestamp columns are also written as literals, from
                        // cls_code_sql.p_f_date_time_timestamp with nur_zellen_mit_wert. For
                        // updates the column name and " = " come first.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = ");
                            }
                            l_wert_string = string.Empty;
                            l_wert_string = Convert.ToString(l_object);
                            l_sb_sqlstring.Append(cls_code_sql.p_f_date_time_timestamp(l_FbDbType,
                                l_wert_string, pc_enum.sql_string_methode.nur_zellen_mit_wert));
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            continue;
                        }
                        #endregion

                        #region *** Float-Double ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_FbDbType))
                        {
                            l_wert_string = string.Empty;
                            l_wert_string = Convert.ToString(l_object);
                            // Float and double values are turned into text and any comma becomes a
                            // point. Under a culture with a decimal comma, 3.5 converts to "3,5"
                            // and ends up as "3.5". l_object now holds that string.
                            l_wert_string = l_wert_string.Replace(",", ".");
                            l_object = l_wert_string;
                        }
                        else
                        #endregion

                        #region *** Decimal-Numeric ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
                        {
                            l_wert_string = string.Empty;
                            l_wert_string = Convert.ToString(l_object);
                            // Decimal and numeric values get the same comma-to-point rewrite.
                            // Their precision and scale are then read from the metadata row into
                            // l_int_n and l_int_y for the CAST written below.
                            l_wert_string = l_wert_string.Replace(",", ".");
                            l_object = l_wert_string;

                            l_int_n = 0;
                            l_int_n =
                                cls_code_sql.p_f_decimal_numeric_numeric_precision(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            l_int_y = 0;
                            l_int_y =
                                cls_code_sql.p_f_decimal_numeric_numeric_scale(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                        else
                        #endregion

                        #region *** Boolean ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_FbDbType))
                        {
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\n" +
                                                                 "noch nicht vollständig integriert.", true);
                        }
                        #endregion

                        #region *** INSERT ... ODER UPDATE ***
                        // For an update, the remaining types become the quoted column name, " = @"
                        // plus the name, and a comma, so the value must be bound to a parameter of
                        // that name. For an insert nothing is appended here; the names and
                        // placeholders are added after the loop.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType) == false)
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = ");
                                l_sb_sqlstring.Append("@" + l_columnName_string);
                                l_sb_sqlstring.Append(", ");
                            }
                            // Decimal and numeric columns wrap the placeholder in a CAST with the
                            // column's own precision and scale. A column PREIS with precision 9
                            // and scale 2 gives "PREIS" = CAST(@PREIS AS, then the DECIMAL or
                            // NUMERIC name, then (9,2)), and a comma.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = CAST(");
                                l_sb_sqlstring.Append("@" + l_columnName_string);
                                l_sb_sqlstring.Append(" AS ");
                                if (l_FbDbType == FbDbType.Decimal)
                                {
                                    l_sb_sqlstring.Append(cls_fb_FbDbType.DECIMAL.p_name);
                                }
                                if (l_FbDbType == FbDbType.Numeric)
                                {
                                    l_sb_sqlstring.Append(cls_fb_FbDbType.NUMERIC.p_name);
                                }
                                l_sb_sqlstring.Append("(");
                                l_sb_sqlstring.Append(l_int_n);
                                l_sb_sqlstring.Append(",");
                                l_sb_sqlstring.Append(l_int_y);
                                l_sb_sqlstring.Append(")");
                                l_sb_sqlstring.Append("), ");
                            }
                        }
                        #endregion

                        l_bool_try = true;
                        #endregion
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    // Reached only by branches that did not continue. A caught exception leaves
                    // l_bool_try false and stops the statement.
                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_try == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                l_int_j = 0;
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** ZUSATZSTRING ANHAENGEN ***
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    // Every update part ends in a comma and a space, so the last two characters
                    // are removed. SET "A" = @A, followed by a space becomes SET "A" = @A.
                    l_sb_sqlstring.Remove(l_sb_sqlstring.Length - 2, 2);
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    // For an insert the changed names are joined into a column list and a
                    // placeholder list, each separated by a comma and a space with the last two
                    // characters cut. For changed columns A and B this appends ("A, B") VALUES
                    // (@A, @B); after a space, with one pair of double quotes around the whole
                    // name list.
                    l_sb_sqlstring.Append(" (");
                    l_select_string = string.Empty;
                    l_where_string = string.Empty;
                    l_int_x = 0;
                    l_int_x = l_liste_dataRow_fields_name_geaenderte.Count;
                    for (l_int_i = 0; l_int_i < l_int_x; l_int_i++)
                    {
                        l_select_string += l_liste_dataRow_fields_name_geaenderte[l_int_i] + ", ";
                        l_where_string += "@" + l_liste_dataRow_fields_name_geaenderte[l_int_i] + ", ";
                    }
                    l_int_i = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_sb_sqlstring.Append("\"");
                    l_sb_sqlstring.Append(l_select_string.Substring(0, l_select_string.Length - 2));
                    l_sb_sqlstring.Append("\"");
                    l_sb_sqlstring.Append(") VALUES (");
                    l_sb_sqlstring.Append(l_where_string.Substring(0, l_where_string.Length - 2));
                    l_sb_sqlstring.Append(");");
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_dataRow_org = null;
                    // The WHERE values come from p_dt_row_org, the copy read from the database. A
                    // key column that was edited in the grid therefore still finds the stored
                    // record by its old value.
                    l_dataRow_org = l_datensatz.p_dt_row_org;

                    l_int_schleife_durchlaeufe += 1;
                    if (l_dataRow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_sb_sqlstring.Append(" WHERE ");
                    l_int_x = 0;
                    l_int_x = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    // Each column of each primary key adds the quoted column name, " = ", the
                    // value in single quotes with inner quotes doubled, and " AND ". Both type
                    // branches write the same form, so key ID with value 42 gives "ID" = '42' AND.
                    for (l_int_j = 0; l_int_j < l_int_x; l_int_j++)
                    {
                        l_fb_primary_key = null;
                        l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_int_j];
                        l_int_z = 0;
                        l_int_z = l_fb_primary_key.p_fb_spalte_liste.Count;
                        for (l_int_i = 0; l_int_i < l_int_z; l_int_i++)
                        {
                            l_fb_primary_key_spalte = null;
                            l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_int_i];
                            l_FbDbType = l_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;
                            l_sb_sqlstring.Append("\"");
                            l_sb_sqlstring.Append(l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName);
                            l_sb_sqlstring.Append("\"");
                            l_sb_sqlstring.Append(" = ");
                            if ((l_FbDbType == FbDbType.BigInt)
                                ||
                                (l_FbDbType == FbDbType.Integer)
                                ||
                                (l_FbDbType == FbDbType.SmallInt))
                            {
                                l_sb_sqlstring.Append("'");
                                l_sb_sqlstring.Append(Convert.ToString(l_dataRow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                l_sb_sqlstring.Append("'");
                            }
                            else
                            {
                                l_sb_sqlstring.Append("'");
                                l_sb_sqlstring.Append(Convert.ToString(l_dataRow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                l_sb_sqlstring.Append("'");
                            }
                            l_sb_sqlstring.Append(" AND ");
                        }
                        l_int_i = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    l_int_j = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** STRING WHERE FUER TABELLEN OHNE PRIMARY_KEY ZUSAMMENBAUEN ***
                    // With no primary key, p_f_where_fuer_tabellen_ohne_primary_key appends
                    // conditions built from the original row to the same builder and returns it. A
                    // null result stops the method.
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_sb_sqlstring =
                            cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis,
                                                                              l_datensatz.p_dt_row_org,
                                                                              l_sb_sqlstring);

                        l_int_schleife_durchlaeufe += 1;
                        if (l_sb_sqlstring == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    #endregion

                    // Both WHERE paths end in " AND ", whose five characters are removed before
                    // the semicolon is added. A finished update reads, for example, UPDATE "T" SET
                    // "NAME" = @NAME WHERE "ID" = '42';
                    l_sb_sqlstring.Remove(l_sb_sqlstring.Length - 5, 5);
                    l_sb_sqlstring.Append(";");
                }
                // The text is taken only when the whole block ran. Every break above leaves
                // l_return empty.
                l_return = l_sb_sqlstring.ToString();
                #endregion
            }
            b_schleife = 0;

            // cls_dispose returns the value to keep, and it is assigned back. The other references
            // are cleared before the result is returned.
            l_cls_datatable_daten = cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_daten);
            l_dr_array = null;
            l_dr_array_relations = null;
            l_liste_dataRow_fields_name_geaenderte = null;
            l_sb_sqlstring = null;
            l_cls_datatable_daten = null;
            l_fb_spalte_dr = null;
            l_dataRow_org = null;
            l_dataColumn = null;
            l_column = null;
            l_object = null;
            #endregion

            return l_return;
        }
        #endregion

        #region *** SQL-INSERT-STRING FUER DEN NEUEN ODER GEAENDERTEN DATENSATZ VERWENDBIBAR MACHEN ***
        /// <summary>
        /// Builds one INSERT or UPDATE as a single text with every value inlined, for all columns
        /// of the row's table rather than only changed ones. The kind again follows
        /// p_en_aktuelle_programm_funktion. Nothing is read back from the database and no values
        /// are compared, so p_dt_row_org must already hold the original row for an update. The
        /// result is empty when any check stops.
        /// </summary>
        internal static string p_f_sql_string_erstellen_v3(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_datensatz l_datensatz)
        {
            cls_startwerte.p_v_default();
            #region *** DEKLARATIONEN/INITIALISIERUNGEN ***
            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            FbDbType l_FbDbType = FbDbType.Array;
            DataRow[] l_dr_array = null;
            DataRow[] l_dr_array_relations = null;
            cls_datatable l_cls_datatable_daten = null;
            DataRow l_fb_spalte_dr = null;
            DataRow l_dataRow_org = null;
            DataColumn l_dataColumn = null;
            object l_object = null;
            string l_return = null;
            string l_sql = null;
            string l_columnName_string = null;
            string l_where_string = null;
            string l_select_string = null;
            string l_wert_string = null;
            int l_int_count_cls_datarow_items_gesamt = 0;
            int l_int_count_fb_primary_keys = 0;
            int l_int_primary_key_spalte_liste_count = 0;
            int l_int_row_cell_sum = 0;
            bool l_bool_return = false;
            bool l_bool_liste_count = false;
            bool l_bool_try = false;
            bool l_bool_parsed = false;
            bool l_bool_allow_null = false;
            bool l_bool_cell_value_is_db_null = false;
            string l_message = null;
            int l_int_message_count = 0;
            int l_int_i = 0;
            int l_int_j = 0;
            int l_int_n = 0;
            int l_int_m = 0;
            int l_int_x = 0;
            int l_int_y = 0;
            int l_int_z = 0;
            int l_int_schleife_durchlaeufe = 0;
            int l_int_exceptions = 0;
            byte b1 = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;

            #region *** INNERE FUNKTIONEN UEBERGABEN ***
            #endregion
            #endregion

            #region *** INITIALISIERUNGEN ***
            // Stays empty on every path that stops; only a completed run replaces it with the
            // statement text.
            l_return = string.Empty;
            b1 = 1;
            #endregion

            #region *** EXCEPTIONS SAMMELN ***
            b_schleife = 1;
            // Input checks in a single-pass loop. This builder requires p_dt_fb_daten but not an
            // open connection, since it only produces text and runs nothing.
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                l_int_schleife_durchlaeufe += 1;

                #region *** Exception Sammlung ***
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                // A null record stops here, before its row is read for the item count on the next
                // lines.
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_count_cls_datarow_items_gesamt = 0;
                l_int_count_cls_datarow_items_gesamt = l_datensatz.p_dt_row.ItemArray.Length;
                l_int_schleife_durchlaeufe += 1;
                if (l_int_count_cls_datarow_items_gesamt == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion
            }
            b_ausgang = 0;

            // Any failed check sets b1 to 0, which makes the main loop below run zero times.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** EIGENTLICHE FUNKTION ***
            // Single pass: b_schleife is 2 after the first round and no longer equals b1, so every
            // break inside leads to the cleanup.
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                l_cls_datatable_daten = null;
                // The columns of this converted copy decide both which columns are written and in
                // which order.
                l_cls_datatable_daten = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datensatz.p_dt_row.Table);

                #region *** FB_TABELLE: PRIMARY_KEY_SPALTE AUSLESEN ***
                // Updates make sure the key list is loaded, reading it from the database once if
                // it is empty. A table still without keys is reported with all flags false and
                // goes on to the keyless WHERE builder unless p_f_err sets p_stop.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_int_count_fb_primary_keys = 0;
                    l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_bool_return = false;
                        l_bool_return = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        l_int_count_fb_primary_keys = 0;
                        l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    l_int_schleife_durchlaeufe += 1;
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                #endregion

                #region *** FB_TABELLE: RELATIONS AUSLESEN ***
                l_bool_return = false;
                // Relations are refreshed so that declared defaults can be found for non-null
                // columns with empty cells.
                l_bool_return = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);
                l_int_schleife_durchlaeufe += 1;
                if (l_bool_return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** FB_TABELLE: FB_SPALTEN AKTUALISIEREN ***
                // The two metadata tests here are independent. A metadata table without columns is
                // reloaded, and if it then still has no rows it is reloaded a second time.
                if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count == 0)
                {
                    l_bool_return = false;
                    l_bool_return =
                        cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                {
                    l_bool_return = false;
                    l_bool_return =
                        cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                #endregion

                // The insert head names no columns, so the values must come in the database
                // table's own column order. They are written in the column order of the converted
                // copy.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    l_sql = string.Empty;
                    l_sql += cls_texte.p_f_format("INSERT INTO \"{0}\" VALUES (", l_fb_tabelle_basis.p_name);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_sql = string.Empty;
                    // The update head is UPDATE, the quoted table name and SET; each column then
                    // adds an assignment ending in a comma and a space.
                    l_sql += cls_texte.p_f_format("UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                l_int_n = 0;
                l_int_n = l_cls_datatable_daten.Columns.Count;
                // One pass per column of the row's table. Each pass finds the column's metadata
                // row, then appends exactly one value or assignment that ends in a comma and a
                // space.
                for (l_int_i = 0; l_int_i < l_int_n; l_int_i++)
                {
                    l_columnName_string = string.Empty;
                    l_columnName_string = l_cls_datatable_daten.Columns[l_int_i].ColumnName;

                    l_int_m = 0;
                    l_int_m = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                    // The metadata rows are scanned for a ColumnName equal to the column. On the
                    // first match the same row is fetched again through Select, exactly one result
                    // is required, and break ends the scan.
                    for (l_int_j = 0; l_int_j < l_int_m; l_int_j++)
                    {
                        l_dataRow_org = null;
                        l_dataRow_org = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[l_int_j];
                        l_where_string = string.Empty;
                        l_where_string = Convert.ToString(l_dataRow_org["ColumnName"]);
                        if (l_where_string != l_columnName_string)
                        {
                            continue;
                        }

                        #region *** DATAROW FINDEN  ***
                        l_select_string = string.Empty;
                        l_select_string = cls_texte.p_f_format("ColumnName = '{0}'",
                                                               l_columnName_string);

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        try
                        {
                            l_int_exceptions += 1;
                            l_dr_array = null;
                            l_dr_array = l_fb_tabelle_basis.p_dt_fb_spalten.Select(l_select_string);
                        }
                        catch (Exception exception)
                        {
                            cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                        }


                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array.Length != 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_fb_spalte_dr = null;
                        l_fb_spalte_dr = l_dr_array[0];
                        break;
                        #endregion
                    }
                    l_int_j = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** DATENBANKTYP FINDEN ***
                    // Here Guid is both the preset and the value that stops, so Guid columns are
                    // refused by this builder while Array columns are not.
                    l_FbDbType = FbDbType.Guid;
                    l_bool_return = false;
                    l_bool_return =
                        Enum.TryParse<FbDbType>(Convert.ToString(l_fb_spalte_dr["ProviderType"]), out l_FbDbType);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_FbDbType == FbDbType.Guid)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN, OB ES SICH UM EINE SPALTE HANDELT, DIE NULL-WENT AKZEPTIERT ***
                    l_bool_allow_null = false;
                    l_bool_allow_null =
                        cls_konvertierung.p_f_object_als_bool_convert(l_fb_spalte_dr["AllowDBNull"]);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN OB ES SICH UM DATABASENULL HANDELT BZW.EINEN WERT, DER KUENSTLICH ALS DATABASENULL DEKLARIERT WURDE ***
                    l_object = null;
                    l_object = l_datensatz.p_dt_row[l_columnName_string];
                    l_bool_cell_value_is_db_null = false;
                    l_bool_cell_value_is_db_null = (l_object is DBNull);

                    if ((string.IsNullOrEmpty(Convert.ToString(l_object)))
                        &&
                        (l_bool_allow_null)
                        )
                    {
                        //NIX
                    }

                    // A DBNull cell in a nullable column becomes "NULL, " at its position in
                    // VALUES for an insert, or the quoted column name with " = NULL, " for an
                    // update. The continue skips defaults and type branches.
                    if (l_bool_cell_value_is_db_null == true)
                    {
                        if (l_bool_allow_null == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                            {
                                l_sql += "NULL, ";
                            }

                            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sql += "\"" + l_columnName_string + "\" = NULL, ";
                            }

                            continue;
                        }
                    }

                    // A DBNull cell in a column that does not accept NULL gets a replacement
                    // value, first the declared default of the column and then the default of its
                    // type.
                    if (l_bool_cell_value_is_db_null)
                    {
                        #region *** DEFAULT_WERT AUS DEBANKEN HERAUSSUCHEN ***
                        #region *** STRING SELECT FORMULIEREN ***
                        l_select_string = string.Empty;
                        // The trimmed RDB$FIELD_NAME is compared because system-table names are
                        // space-padded CHAR values.
                        l_select_string =
                            cls_texte.p_f_format("TRIM({0}) = '{1}'", "RDB$FIELD_NAME", l_columnName_string);
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** NACH DEM DATATABLE TABELLEN_RELATION_DATENSATZ SUCHEN ***
                        try
                        {
                            l_int_exceptions += 1;
                            l_dr_array_relations = null;
                            l_dr_array_relations = l_fb_tabelle_basis.p_dt_fb_relations.Select(l_select_string);
                        }
                        catch (Exception exception)
                        {
                            cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                        }


                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array_relations == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** VORBELEGTEN DEFAULT_WERT AUS DATATABLE TABELLEN_RELATION_DATENSATZ HERAUSSUCHEN (ES SOLLTE NUR EINE ZELLE IN DER BETREFFENDEN ZEILE VORHANDEN SEIN !!!) ***
                        l_wert_string = string.Empty;
                        // Only the first relation row is used; with none, l_wert_string stays
                        // empty and the type default follows.
                        if (l_dr_array_relations.Length != 0)
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_wert_string = Convert.ToString(l_dr_array_relations[0]["RDB$DEFAULT_SOURCE"]);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }

                        #endregion

                        #region *** AUSNAHME ***
                        // The type default goes into l_object through
                        // p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten, and l_wert_string is
                        // cleared so the stripping below does not apply to it.
                        if (string.IsNullOrEmpty(l_wert_string))
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_object = null;
                                l_object = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(l_FbDbType).p_DefaultValue;
                                l_wert_string = string.Empty;
                                l_wert_string = Convert.ToString(l_object);
                                l_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_wert_string);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            l_wert_string = string.Empty;
                        }
                        #endregion

                        #region *** EVENTUELLE PRE-CHARACTER AUS DEN ZELLENZEICHENKETTEN ENTFERNEN ... ***
                        if (string.IsNullOrEmpty(l_wert_string) == false)
                        {
                            // The length test makes sure Substring(0, 7) has seven characters to
                            // read. Shorter default texts skip the stripping and leave l_object as
                            // the DBNull cell value.
                            if (l_wert_string.Length > 6)
                            {
                                // "DEFAULT 'offen'" becomes "offen" through the replace and the
                                // cut of the trailing quote. A default without quotes keeps its
                                // DEFAULT prefix in this builder.
                                if (l_wert_string.Substring(0, 7) == "DEFAULT")
                                {
                                    l_where_string = string.Empty;
                                    l_where_string += "DEFAULT";
                                    l_where_string += " '";

                                    try
                                    {
                                        l_int_exceptions += 1;
                                        l_bool_try = false;

                                        l_wert_string =
                                         l_wert_string.Replace(l_where_string, string.Empty);

                                        if (cls_texte.p_f_letzte_zeichen(l_wert_string, 1) == "'")
                                        {
                                            l_wert_string =
                                             cls_texte.p_f_letzte_zeichen_loeschen(l_wert_string, 1);
                                        }
                                        l_object =
                                            l_wert_string;

                                        l_bool_try = true;
                                    }
                                    catch (Exception exception)
                                    {
                                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                                    }

                                    l_int_schleife_durchlaeufe += 1;
                                    if (l_bool_try == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                                    }

                                    if (cls_statics.p_eigenschaften.p_stop)
                                    {
                                        break;
                                    }
                                    l_wert_string = string.Empty;
                                }
                            }
                        }
                        #endregion
                        #endregion
                    }
                    #endregion

                    #region *** STRING SQL-INSERT BZW. ODER SQL-UPDATE ERSTELLEN ***
                    // Branches that write their own text end with continue. That skips the success
                    // check after the catch, which is why they test p_stop themselves.
                    try
                    {
                        l_int_exceptions += 1;
                        l_bool_try = false;

                        #region *** VARCHAR-TEXT ... ***
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            // An insert inlines only VarChar and Text values through
                            // pr_f_char_varchar. Char columns of an insert fall through to the
                            // generic CAST text below.
                            if ((l_FbDbType == FbDbType.VarChar)
                                ||
                                (l_FbDbType == FbDbType.Text))
                            {
                                l_wert_string = string.Empty;
                                l_wert_string = Convert.ToString(l_object);
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sql += "\"" + l_columnName_string + "\" = ";
                                }
                                l_sql += pr_f_char_varchar(l_FbDbType, l_wert_string);
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            // For an update, every type in the char and text list is written as
                            // the quoted column name and " = ", followed by the literal from
                            // cls_code_sql.p_f_varchar_char_blob_text.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
                            {
                                l_wert_string = string.Empty;
                                l_wert_string = Convert.ToString(l_object);
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sql += "\"" + l_columnName_string + "\" = ";
                                }
                                l_sql += cls_code_sql.p_f_varchar_char_blob_text(l_FbDbType, l_wert_string);
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }
                        #endregion

                        #region *** DATE-TIME-TIMESTAMP ... ***
                        // Date, time and timestamp values are written as the literal from
                        // cls_code_sql.p_f_date_time_timestamp, preceded by the column assignment
                        // for updates.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                        {
                            l_wert_string = string.Empty;
                            l_wert_string = Convert.ToString(l_object);
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sql += "\"" + l_columnName_string + "\" = ";
                            }
                            l_sql += cls_code_sql.p_f_date_time_timestamp(l_FbDbType,
                                l_wert_string, pc_enum.sql_string_methode.nur_zellen_mit_wert);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            continue;
                        }
                        #endregion

                        #region *** Float-Double ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_FbDbType))
                        {
                            l_wert_string = string.Empty;
                            l_wert_string = Convert.ToString(l_object);
                            // The comma-to-point rewrite makes a float typed under a decimal-comma
                            // culture, such as "3,5", readable as "3.5" inside the CAST literal
                            // below.
                            l_wert_string = l_wert_string.Replace(",", ".");
                            l_object = l_wert_string;
                        }
                        else
                        #endregion

                        #region *** Decimal-Numeric ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
                        {
                            l_wert_string = string.Empty;
                            l_wert_string = Convert.ToString(l_object);
                            l_wert_string = l_wert_string.Replace(",", ".");
                            l_object = l_wert_string;

                            // Precision goes into l_int_x and scale into l_int_y. The CAST below
                            // appends them only for decimal and numeric types.
                            l_int_x = 0;
                            l_int_x =
                                cls_code_sql.p_f_decimal_numeric_numeric_precision(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            l_int_y = 0;
                            l_int_y =
                                cls_code_sql.p_f_decimal_numeric_numeric_scale(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                        else
                        #endregion

                        #region *** Boolean ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_FbDbType))
                        {
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\n" +
                                                                 "noch nicht vollständig integriert.", true);
                        }
                        #endregion

                        // Every remaining type is written as a cast from a quoted literal, with
                        // single quotes doubled and the FbDbType name appended as text. An Integer
                        // 42 gives CAST('42' AS Integer), and a Decimal 12,5 under a comma culture
                        // with precision 9 and scale 2 gives CAST('12.5' AS Decimal(9,2)), each
                        // followed by a comma and a space.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            l_sql += "\"" + l_columnName_string + "\" = ";
                        }
                        l_sql += "CAST('";
                        l_sql += Convert.ToString(l_object).Replace("'", "''");
                        l_sql += "' AS ";
                        l_sql += l_FbDbType;
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
                        {
                            l_sql += string.Format("({0},{1})", l_int_x, l_int_y);
                        }
                        l_sql += "), ";

                        l_bool_try = true;
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_try == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion
                }
                l_int_i = 0;

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                #region *** ZUSATZSTRING ANHAENGEN ***
                // Cuts the comma and space left by the last written value.
                l_sql = cls_texte.p_f_letzte_zeichen_loeschen(l_sql, 2);

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    // An insert closes with a parenthesis and a semicolon. An integer 7 followed
                    // by a nullable empty column gives INSERT INTO "T" VALUES (CAST('7' AS
                    // Integer), NULL);
                    l_sql += ");";
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_dataRow_org = null;
                    // For an update the WHERE values come from p_dt_row_org as the caller supplied
                    // it; this builder does not read it from the database.
                    l_dataRow_org = l_datensatz.p_dt_row_org;

                    l_int_schleife_durchlaeufe += 1;
                    if (l_dataRow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_sql += " WHERE ";
                    l_int_x = 0;
                    l_int_x = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    for (l_int_j = 0; l_int_j < l_int_x; l_int_j++)
                    {
                        l_fb_primary_key = null;
                        l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_int_j];
                        l_int_z = 0;
                        l_int_z = l_fb_primary_key.p_fb_spalte_liste.Count;
                        for (l_int_i = 0; l_int_i < l_int_z; l_int_i++)
                        {
                            l_fb_primary_key_spalte = null;
                            l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_int_i];
                            l_FbDbType = l_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;
                            l_sql += "\"" + l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName + "\" = ";

                            // Key values are quoted only for char, date and time, and Text types.
                            // Other types are written bare with quotes doubled, so an integer key
                            // ID with value 42 gives "ID" = 42 AND.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            else if (l_FbDbType == FbDbType.Text)
                            {
                                l_sql += "'";
                            }

                            l_sql += Convert.ToString(l_dataRow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''");

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            else if (l_FbDbType == FbDbType.Text)
                            {
                                l_sql += "'";
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_FbDbType))
                            {
                                cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\n" +
                                                                     "noch nicht vollständig integriert.", true);
                            }
                            l_sql += " AND ";
                        }
                        l_int_i = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    l_int_j = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** STRING WHERE FUER TABELLEN OHNE PRIMARY_KEY ZUSAMMENBAUEN ***
                    // Without a key, p_f_where_fuer_tabellen_ohne_primary_key extends the text
                    // from the original row. An empty result stops the builder.
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_sql =
                            cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis,
                                                                              l_datensatz.p_dt_row_org,
                                                                              l_sql);

                        l_int_schleife_durchlaeufe += 1;
                        if (string.IsNullOrEmpty(l_sql))
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    #endregion

                    // The last five characters, a trailing " AND ", are cut and a semicolon closes
                    // the statement.
                    l_sql = l_sql.Substring(0, l_sql.Length - 5);
                    l_sql += ";";
                }
                l_return = l_sql;
                #endregion
            }
            b_schleife = 0;

            // The table copy is released through cls_dispose and the other references are cleared
            // before the text is returned.
            l_cls_datatable_daten = cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_daten);
            l_dr_array = null;
            l_dr_array_relations = null;
            l_cls_datatable_daten = null;
            l_fb_spalte_dr = null;
            l_dataRow_org = null;
            l_dataColumn = null;
            l_object = null;
            #endregion

            return l_return;
        }
        #endregion

        #region *** FB_DATANSAETZE AENDERN UND NEUANLAGEN DATEN_MODUS ***
        /// <summary>
        /// Funktion schreibt die per Änderung oder Zeilenanfügung veränderten DataGridViewRows in die Datatabelle
        /// </summary>
        /// <param name="l_frm_dgv"></param>
        /// <returns></returns>
        internal static bool p_f_datensaetze_aendern_daten_modus(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            #region *** Deklarationen der Variablen ***
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            cls_fb_view l_fb_view_kopie = null;
            cls_fb_primary_key l_cls_fb_primary_key = null;
            cls_fb_primary_key_spalte l_cls_fb_primary_key_spalte = null;
            cls_datensatz l_cls_datensatz = null;
            cls_datensatz l_cls_datensatz_neu = null;
            cls_datensatz l_cls_datensatz_alt = null;
            cls_datensatz l_cls_datensatz_vorher = null;
            cls_datensatz l_cls_datensatz_einfuegen = null;
            cls_datatable l_cls_datatable_rueckgabe = null;
            List<cls_datensatz> l_cls_datarow_array_doppelt = null;
            DialogResult l_DialogResult = DialogResult.None;
            DataRowState l_DataRowState = default(DataRowState);
            DataColumn l_DataColumn = null;
            List<string> l_error_list = null;
            string l_message = null;
            string l_return = null;
            string l_select_string = null;
            int l_int_exceptions = 0;
            int l_int_i = 0;
            int l_int_j = 0;
            int l_int_x = 0;
            int l_int_y = 0;
            int l_int_z = 0;
            int l_int_stelle = 0;
            int l_int_schleife_durchlaeufe = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;
            byte b1 = 0;
            bool l_bool_return = false;
            bool l_bool_datensaetzte_aendern_daten_modus = false;

            #region *** innere Funktionen übergeben ***
            #endregion
            #endregion

            #region *** Initialisierungen/Ermittlungen ***
            // The result stays false unless the main block runs to its end, or the user declines
            // to continue without a primary key.
            l_bool_datensaetzte_aendern_daten_modus = false;
            b1 = 1;
            #endregion

            #region *** Exception Sammlung ***
            b_schleife = 1;
            // Single-pass check loop: the form, its table and the table's key list must all exist
            // before any row is touched.
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                l_int_schleife_durchlaeufe += 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_schleife = 0;

            // A failed check sets b1 to 0 and the main block is skipped; only the final reset of
            // the program function still runs.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** eigentliche Funktion ***
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                #region *** FB_TABELLE_BASIS HOLEN ***
                l_fb_tabelle_basis = null;
                // Starts with the form's own table. For a view it is replaced by the view's base
                // table, and every statement below targets this variable.
                l_fb_tabelle_basis = l_frm_dgv.p_fb_tabelle_basis;
                #endregion

                #region *** FALLS DIE UEBERGEBEN KOPIE DER URSPRUNGSTABELLE EINE FB_VIEW IST, DANN URSPRUNGSTABELLE HERAUSFINDEN ***
                l_fb_view_kopie = null;
                // A non-null result means the form shows a view. For a plain table it is null and
                // the whole view block is skipped.
                l_fb_view_kopie = cls_code_fb.p_f_fb_tabelle_basis_als_fb_view(l_frm_dgv.p_fb_tabelle_basis);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                #region *** EINE FB_VIEW... ***
                if (l_fb_view_kopie != null)
                {
                    // A view with no known base table shows a warning and stops. A view with
                    // several base tables stops as well, but without a message.
                    if (l_fb_view_kopie.p_anz_basis_tabellen == 0)
                    {
                        l_message = string.Empty;
                        l_message = "Die Basis Tabelle der Abfrage konnten nicht ermittelt werden.";
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(l_message);
                    }
                    l_int_schleife_durchlaeufe += 1;
                    if (l_fb_view_kopie.p_anz_basis_tabellen == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    if (l_fb_view_kopie.p_anz_basis_tabellen > 1)
                    {
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_fb_view_kopie.p_anz_basis_tabellen > 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** URSPRUNGSTABELLE HERAUSFINDEN ***
                    if (l_fb_view_kopie.p_anz_basis_tabellen == 1)
                    {
                        l_select_string = string.Empty;
                        // The base table is read from RDB$VIEW_RELATIONS. With the placeholders
                        // filled this reads SELECT "RDB$RELATION_NAME" FROM "RDB$VIEW_RELATIONS"
                        // WHERE "RDB$VIEW_NAME" = followed by the view name in single quotes.
                        l_select_string =
                            cls_texte.p_f_format("SELECT \"{0}\" FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$VIEW_NAME\" = '{1}';", "RDB$RELATION_NAME", l_frm_dgv.p_fb_tabelle_basis.p_name);

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_cls_datatable_rueckgabe = null;
                        l_cls_datatable_rueckgabe =
                            cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank,
                                                                     l_select_string,
                                                                     l_frm_dgv.p_fb_tabelle_basis);
                        l_int_schleife_durchlaeufe += 1;
                        if (l_cls_datatable_rueckgabe == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        // A result with no columns or no rows stops. Otherwise only the first cell
                        // of the first row is used, so a single base-table name is expected.
                        l_int_x = 0;
                        l_int_x = l_cls_datatable_rueckgabe.Columns.Count;
                        l_int_schleife_durchlaeufe += 1;
                        if (l_int_x == 0)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        l_int_i = 0;
                        l_int_i = l_cls_datatable_rueckgabe.Rows.Count;
                        l_int_schleife_durchlaeufe += 1;
                        if (l_int_i == 0)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_return = string.Empty;
                        l_return = Convert.ToString(l_cls_datatable_rueckgabe.Rows[0][0]);
                        // Trim removes the space padding of the fixed-width system-table name, so
                        // the lookup in p_fb_user_tabellen gets the bare table name.
                        l_return = l_return.Trim();
                        l_fb_tabelle_basis = null;
                        l_fb_tabelle_basis = l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_user_tabellen.p_f_item(l_return);

                        l_int_schleife_durchlaeufe += 1;
                        // A name that is not among the database's user tables stops the run.
                        if (l_fb_tabelle_basis == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        // l_int_exceptions is used here as the key count of the base table, not as
                        // an exception counter. An empty key list is read from the database once
                        // and counted again.
                        l_int_exceptions = 0;
                        l_int_exceptions = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                        if (l_int_exceptions == 0)
                        {
                            l_bool_return = false;
                            l_bool_return = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_return == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            l_int_exceptions = 0;
                            l_int_exceptions = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                        }

                        l_bool_return = false;
                        l_int_z = 0;
                        l_int_z = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                        // Searches for a key column of the base table among the columns of the
                        // view's data table. The search ends at the first one found, so one shared
                        // key column is enough to continue; only when none is present is the
                        // warning shown and the run stopped.
                        for (l_int_j = 0; l_int_j < l_int_z; l_int_j++)
                        {
                            l_cls_fb_primary_key = null;
                            l_cls_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_int_j];
                            l_int_y = 0;
                            l_int_y = l_cls_fb_primary_key.p_fb_spalte_liste.Count;
                            for (l_int_i = 0; l_int_i < l_int_y; l_int_i++)
                            {
                                l_cls_fb_primary_key_spalte = null;
                                l_cls_fb_primary_key_spalte = l_cls_fb_primary_key.p_fb_spalte_liste[l_int_i];
                                l_int_x = 0;
                                l_int_x = l_frm_dgv.p_fb_tabelle_basis.p_dt_fb_daten.Columns.Count;
                                for (l_int_stelle = 0; l_int_stelle < l_int_x; l_int_stelle++)
                                {
                                    l_DataColumn = null;
                                    l_DataColumn = l_frm_dgv.p_fb_tabelle_basis.p_dt_fb_daten.Columns[l_int_stelle];
                                    if (l_DataColumn.ColumnName == l_cls_fb_primary_key_spalte.p_fb_spalte.p_ColumnName)
                                    {
                                        l_bool_return = true;
                                        break;
                                    }
                                }
                                l_int_stelle = 0;
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                if (l_bool_return)
                                {
                                    break;
                                }
                            }
                            l_int_i = 0;
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            if (l_bool_return)
                            {
                                break;
                            }
                        }
                        l_int_j = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        if (l_bool_return == false)
                        {
                            l_message = string.Empty;
                            l_message = "Die Abfrage enthält nicht alle PrimaryKey Spalten der Basis Tabelle.";
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_message);
                        }

                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    #endregion
                }
                #endregion
                #endregion

                #region *** FB_TABELLEN_PRIMARY_KEYS ***
                // From here on l_fb_tabelle_basis is the base table for views. With no keys, the
                // column metadata is reloaded with both flags true, and then the keys are read
                // again and recounted.
                l_int_exceptions = 0;
                l_int_exceptions = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                if (l_int_exceptions == 0)
                {
                    l_bool_return = false;
                    l_bool_return =
                         cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, true);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_bool_return = false;
                    l_bool_return = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_int_exceptions = 0;
                    l_int_exceptions = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                }

                // Still without a key: the changed-row list is searched for a row that is Detached
                // or Modified, the states that lead to a delete or an update below. Only then is
                // the user asked; inserts alone run without asking.
                if (l_int_exceptions == 0)
                {
                    l_bool_return = false;
                    l_int_x = 0;
                    l_int_x = l_frm_dgv.p_liste_geaenderte_dt_rows.Count;
                    for (l_int_z = 0; l_int_z < l_int_x; l_int_z++)
                    {
                        l_cls_datensatz_einfuegen = null;
                        l_cls_datensatz_einfuegen = l_frm_dgv.p_liste_geaenderte_dt_rows[l_int_z];
                        l_DataRowState = default(DataRowState);
                        l_DataRowState = l_cls_datensatz_einfuegen.p_dt_row.RowState;
                        if ((l_DataRowState == DataRowState.Detached)
                            ||
                            (l_DataRowState == DataRowState.Modified)
                            )
                        {
                            l_bool_return = true;
                            break;
                        }
                    }
                    l_int_z = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    if (l_bool_return)
                    {
                        l_message = string.Empty;
                        l_message += "Die Tabelle verfügt über keinen PRIMARY_KEY.";
                        l_message += Environment.NewLine;
                        l_message += "Dies kann beim Löschen oder Ändern von Datensätzen\r\nzu unerwarteten Ergebnissen führen.";
                        l_message += Environment.NewLine;
                        l_message += "Soll die Funktion trotzdem ausgefuehrt werden?";
                        l_DialogResult = DialogResult.None;
                        l_DialogResult = cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(l_message);
                        // Declining sets p_abbruch, sets b1 to 0 and marks the result true, so the
                        // caller sees a finished run rather than an error. The break leaves the
                        // block before any row is written.
                        if (l_DialogResult != DialogResult.OK)
                        {
                            cls_statics.p_eigenschaften.p_abbruch = true;
                            b1 = 0;
                            l_bool_datensaetzte_aendern_daten_modus = true;
                            break;
                        }
                    }
                }
                #endregion

                #region *** HOLEN GEÄNDERTEN DATEN AUS DGV DATEN ***
                l_bool_return = false;
                // The new rows are checked for completeness first. The changed rows are checked as
                // well unless the grid is in spalten mode; a failed check stops before anything is
                // written.
                l_bool_return = l_frm_dgv.p_f_daten_vollstaendigkeit_pruefen(l_frm_dgv.p_liste_neue_dt_rows);
                l_int_schleife_durchlaeufe += 1;
                if (l_bool_return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (l_frm_dgv.p_dgv_modus != pc_enum.dgv_modus.spalten)
                {
                    l_bool_return = false;
                    l_bool_return = l_frm_dgv.p_f_daten_vollstaendigkeit_pruefen(l_frm_dgv.p_liste_geaenderte_dt_rows);
                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                #endregion

                #region *** NEU ANGELEGTE ZEILEN ***
                l_cls_datarow_array_doppelt = null;
                // Holds each row that was written or counted as handled. It prevents the same row
                // from being written twice and feeds the count of unhandled rows in the closing
                // message.
                l_cls_datarow_array_doppelt =
                    new List<cls_datensatz>();

                l_int_x = 0;
                l_int_x = l_frm_dgv.p_liste_neue_dt_rows.Count;

                for (l_int_i = 0; l_int_i < l_int_x; l_int_i++)
                {
                    l_cls_datensatz = null;
                    l_cls_datensatz = l_frm_dgv.p_liste_neue_dt_rows[l_int_i];
                    l_return = string.Empty;
                    l_return = l_cls_datensatz.ToString();
                    l_DataRowState = default(DataRowState);
                    l_DataRowState = l_cls_datensatz.p_dt_row.RowState;

                    // Unchanged new rows are ignored. Added and Detached ones are inserted, unless
                    // the same cls_datensatz object, compared by reference, was already handled.
                    // Rows in other states are passed over without action.
                    if (l_DataRowState == DataRowState.Unchanged)
                    {
                        // NIX tun
                    }
                    else if ((l_DataRowState == DataRowState.Added)
                             ||
                             (l_DataRowState == DataRowState.Detached))
                    {
                        l_bool_return = false;
                        l_int_z = 0;
                        l_int_z = l_cls_datarow_array_doppelt.Count;

                        for (l_int_j = 0; l_int_j < l_int_z; l_int_j++)
                        {
                            l_cls_datensatz_vorher = null;
                            l_cls_datensatz_vorher = l_cls_datarow_array_doppelt[l_int_j];
                            if (l_cls_datensatz_vorher == l_cls_datensatz)
                            {
                                l_bool_return = true;
                                break;
                            }
                        }
                        l_int_j = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        if (l_bool_return)
                        {
                            continue;
                        }
                        // The insert builder branches on p_en_aktuelle_programm_funktion, which
                        // must read datensatz_anlegen when it runs; p_v_funktion_setzen is called
                        // with that value and the table's database just before.
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_anlegen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                        l_bool_return = false;
                        // The literal-text builder writes all columns of the row in table order. A
                        // failure stops the whole run, so rows after it in the list are not
                        // written.
                        l_bool_return = pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren(l_fb_tabelle_basis, l_cls_datensatz);
                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        l_cls_datarow_array_doppelt.Add(l_cls_datensatz);
                    }
                }
                l_int_i = 0;
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** VORHANDENE... ***
                l_error_list = null;
                l_error_list = new List<string>();
                l_int_x = 0;
                l_int_x = l_frm_dgv.p_liste_geaenderte_dt_rows.Count;
                // Every changed row whose state is not Unchanged is handled in this loop.
                for (l_int_i = 0; l_int_i < l_int_x; l_int_i++)
                {
                    l_cls_datensatz_neu = null;
                    l_cls_datensatz_neu = l_frm_dgv.p_liste_geaenderte_dt_rows[l_int_i];
                    l_return = string.Empty;
                    l_return = l_cls_datensatz_neu.ToString();
                    l_DataRowState = default(DataRowState);
                    l_DataRowState = l_cls_datensatz_neu.p_dt_row.RowState;

                    if (l_DataRowState == DataRowState.Unchanged)
                    {
                        // NIX tun
                    }
                    else
                    {
                        l_bool_return = false;
                        l_int_z = 0;
                        l_int_z = l_cls_datarow_array_doppelt.Count;

                        for (l_int_j = 0; l_int_j < l_int_z; l_int_j++)
                        {
                            l_cls_datensatz_alt = null;
                            l_cls_datensatz_alt = l_cls_datarow_array_doppelt[l_int_j];
                            // A row whose DataRow, compared by reference, is already in the
                            // handled list, such as a new row inserted above, is added once more
                            // and skipped. That keeps it from being written twice and keeps the
                            // final count balanced.
                            if (l_cls_datensatz_alt.p_dt_row == l_cls_datensatz_neu.p_dt_row)
                            {
                                l_cls_datarow_array_doppelt.Add(l_cls_datensatz_neu);
                                l_bool_return = true;
                                break;
                            }
                        }
                        l_int_j = 0;
                        if (l_bool_return)
                        {
                            continue;
                        }

                        #region *** ANLEGEN... ***
                        // Added rows in the changed list are inserted the same way as new rows and
                        // then marked handled.
                        if (l_DataRowState == DataRowState.Added)
                        {
                            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_anlegen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                            l_bool_return = false;
                            l_bool_return = pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren(l_fb_tabelle_basis, l_cls_datensatz_neu);

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_return == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            l_cls_datarow_array_doppelt.Add(l_cls_datensatz_neu);
                        }
                        #endregion

                        #region *** LOESCHEN ... ***
                        else if (l_DataRowState == DataRowState.Detached)
                        {
                            // A Detached row is treated as deleted. The DELETE takes its key
                            // values from the row's current values.
                            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_loeschen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                            l_bool_return = false;
                            l_bool_return = pr_f_fb_datensaetze_loeschen_ausfuehren(l_fb_tabelle_basis, l_cls_datensatz_neu.p_dt_row);

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_return == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            l_cls_datarow_array_doppelt.Add(l_cls_datensatz_neu);
                        }
                        #endregion

                        #region *** AENDERN... ***
                        else if (l_DataRowState == DataRowState.Modified)
                        {
                            // Modified rows go through the parameter-based builder, which reads
                            // the stored record fresh and writes only the columns that differ from
                            // it.
                            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_aendern, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                            l_bool_return = false;
                            l_bool_return = pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren_parameter_version_v2(l_fb_tabelle_basis, l_cls_datensatz_neu);

                            // A comment left by the builder, such as the no-change text, is
                            // collected for the closing message whether the update succeeded or
                            // not.
                            if (string.IsNullOrEmpty(l_cls_datensatz_neu.p_kommentar) == false)
                            {
                                l_error_list.Add(l_cls_datensatz_neu.p_kommentar);
                            }

                            cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                            l_int_schleife_durchlaeufe += 1;
                            // A failed update is reported with all flags false. Unless that sets
                            // p_stop, the row is skipped without being marked handled, so it
                            // counts toward the number of unhandled rows below.
                            if (l_bool_return == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            if (l_bool_return == false)
                            {
                                continue;
                            }
                            l_cls_datarow_array_doppelt.Add(l_cls_datensatz_neu);
                        }
                        #endregion
                        // The program function is reset to none after each changed row that
                        // reached a write branch.
                        cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.none, null);
                    }
                }
                l_int_i = 0;
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** MeldungsString anzeigen ***
                l_int_schleife_durchlaeufe = 0;
                // Unhandled rows are counted as both list sizes minus the handled list, and
                // Unchanged rows and failed updates are never added to it. With 2 new rows
                // inserted and 3 changed rows of which one update found no change, the count is 2
                // + 3 − 4 = 1.
                l_int_schleife_durchlaeufe = (l_frm_dgv.p_liste_neue_dt_rows.Count + l_frm_dgv.p_liste_geaenderte_dt_rows.Count) - l_cls_datarow_array_doppelt.Count;
                if (l_int_schleife_durchlaeufe > 0)
                {
                    l_message = string.Empty;

                    // For one unhandled row the message is the generic sentence when no comment
                    // was collected, or that single comment when exactly one was.
                    if (l_int_schleife_durchlaeufe == 1)
                    {
                        if (l_error_list.Count == 0)
                        {
                            l_message = "Bei der Verarbeitung konten die Änderungen an einem Datensatz nicht übernommen werden.";
                        }
                        else if (l_error_list.Count == 1)
                        {
                            l_message = l_error_list[0];
                        }

                    }
                    else if (l_int_schleife_durchlaeufe > 1)
                    {
                        // For several rows, the count goes into the sentence when no comments
                        // exist. Otherwise a heading is followed by one line for each collected
                        // comment.
                        if (l_error_list.Count == 0)
                        {
                            l_message =
                                cls_texte.p_f_format("Bei der Verarbeitung konten die Änderungen an {0} Datensätzen nicht übernommen werden.", l_int_schleife_durchlaeufe);
                        }
                        else if (l_error_list.Count > 0)
                        {
                            l_message =
                               string.Format("Bei der Übernahme sind folgende Fehler aufgetreten:");

                            foreach (string l_komm in l_error_list)
                            {
                                l_message = l_message + Environment.NewLine + l_komm;
                            }
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                    }

                    // The message is shown in a modal warning box before the run reports success.
                    cls_msgbox.p_f_frm_msgbox_modal_warnung_ok(l_message, false, true, null);
                }

                #endregion
                // Reached only after both row lists were worked through without a stop.
                l_bool_datensaetzte_aendern_daten_modus = true;
            }
            b_schleife = 0;
            #endregion

            // Runs on every path. The null-conditional operator covers runs that stopped before
            // l_fb_tabelle_basis was set, and the program function becomes none with sub-function
            // datenbank_schliessen.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            // The result of the view lookup, if any, is released through cls_dispose before the
            // method returns.
            l_cls_datatable_rueckgabe = cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_rueckgabe);
            l_fb_tabelle_basis = null;
            l_fb_view_kopie = null;
            l_cls_datatable_rueckgabe = null;

            l_cls_datarow_array_doppelt = null;
            l_error_list = null;

            return l_bool_datensaetzte_aendern_daten_modus;
        }
        #endregion

        #region *** getesteter Funktion GELOESCHTE ZEILEN LIVE LOESCHEN ***
        /// <summary>
        /// Funktion entfernt die markierten Zeilen aus der Datentabelle und merkt sie als gelöschte Datensätze vor
        /// </summary>
        /// <param name="l_fb_tabelle_basis"></param>
        /// <returns></returns>
        internal static bool p_f_fb_datensaetze_loeschen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            #region *** DEKLARATIONEN/INITIALISIERUNGEN ***
            frm_dgv l_frm_dgv = null;
            Form l_form = null;
            cls_datensatz l_cls_datensatz = null;
            cls_datatable l_datatable = null;
            DataRow l_dataRow_parent = null;
            DataRow l_dataRow_neu = null;
            DataGridViewSelectedRowCollection l_dataGridViewSelectedRowCollection = null;
            DataGridViewRow l_dataGridViewRow = null;
            int l_int_parent_index = 0;
            int l_int_selected_rows_count = 0;
            int l_int_i = 0, l_int_j = 0, l_int_k = 0, l_int_m = 0;
            int l_int_exceptions = 0;
            double l_time_start = 0;
            double l_time_stop = 0;
            double l_time_differenz = 0;
            bool l_bool_try = false;
            bool l_return = false;

            #region *** innere Funktionen uebergeben ***
            #endregion
            #endregion

            #region *** initialisieren/ermitteln ***
            l_return = false;
            #endregion

            // A loop with exactly one pass, counted by l_int_i, gives break a way out. Here
            // l_int_exceptions numbers the reports passed to p_f_err.
            for (l_int_i = 0; l_int_i < 1; l_int_i++)
            {
                l_int_exceptions += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                #region *** EINEN FERTIG AUSGEFUELTEN FRM_DGV FINDEN ***
                l_int_parent_index = 0;
                l_int_j = 0;
                l_int_j = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Count;
                // Searches the database's window list for a frm_dgv bound to this table and stops
                // at it. The check after the loop only tests that some frm_dgv was converted; the
                // form actually used is taken from p_frm_dgv_daten next.
                for (l_int_parent_index = 0; l_int_parent_index < l_int_j; l_int_parent_index++)
                {
                    l_form = null;
                    l_form = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster[l_int_parent_index];
                    if (l_form is frm_dgv == false)
                    {
                        continue;
                    }

                    l_frm_dgv = null;
                    l_frm_dgv = cls_konvertierung.p_f_object_als_frm_dgv( l_form);
                    if (l_frm_dgv == null)
                    {
                        continue;
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    if (l_frm_dgv.p_fb_tabelle_basis == l_fb_tabelle_basis)
                    {
                        break;
                    }
                }
                l_int_parent_index = 0;

                l_int_exceptions += 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                l_frm_dgv = null;
                // The form for the deletion is the one stored on the table; a table without such a
                // form stops here.
                l_frm_dgv = l_fb_tabelle_basis.p_frm_dgv_daten;
                l_int_exceptions += 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_dataGridViewSelectedRowCollection = null;
                l_dataGridViewSelectedRowCollection = l_frm_dgv.p_dgv_daten.SelectedRows;
                l_int_selected_rows_count = 0;
                l_int_selected_rows_count = l_dataGridViewSelectedRowCollection.Count;
                // With no selected rows the method returns false without a report.
                if (l_int_selected_rows_count == 0)
                {
                    break;
                }

                // p_dgv_nicht_aktualisieren is raised while rows are removed and lowered again
                // only at the end of a successful run.
                l_frm_dgv.p_dgv_nicht_aktualisieren = true;
                l_datatable = null;
                // The data table is reached through the grid's BindingSource and is taken as a
                // cls_datatable for the removal below.
                l_datatable = (l_frm_dgv.p_dgv_daten.DataSource as BindingSource).DataSource as cls_datatable;
                DataRow[] l_dataRow_array_auswahl = new DataRow[l_int_selected_rows_count];
                // The DataRow behind each selected grid row is taken while the grid is still
                // bound, so the rows are captured before the grid is unbound on the next lines.
                for (l_int_m = 0; l_int_m < l_int_selected_rows_count; l_int_m++)
                {
                    l_dataRow_array_auswahl[l_int_m] = (l_dataGridViewSelectedRowCollection[l_int_m].DataBoundItem as DataRowView).Row;
                }
                l_int_m = 0;
                // Both the grid and its BindingSource are unbound before any row is removed from
                // the table.
                l_frm_dgv.p_dgv_daten.DataSource = null;
                l_frm_dgv.p_binding_source_daten.DataSource = null;

                l_time_start = 0;
                l_time_stop = 0;
                l_time_differenz = 0;

                l_time_start = DateTime.Now.Ticks;
                try
                {
                    l_int_exceptions += 1;
                    l_bool_try = false;
                    for (l_int_k = 0; l_int_k < l_int_selected_rows_count; l_int_k++)
                    {
                        l_dataGridViewRow = null;
                        l_dataGridViewRow = l_dataGridViewSelectedRowCollection[l_int_k];
                        l_dataRow_parent = null;
                        l_dataRow_parent = l_dataRow_array_auswahl[l_int_k];

                        l_cls_datensatz = null;
                        // Each selected row gets a new row of the same table that holds a copy of
                        // its value array, is marked Deleted and is queued in
                        // p_liste_geloeschte_dt_rows. Rows.Remove then takes the original out of
                        // the table entirely, so the queued copy is what still carries the key
                        // values.
                        l_cls_datensatz = new cls_datensatz(null);
                        l_dataRow_neu = null;
                        l_dataRow_neu = l_datatable.NewRow();
                        l_dataRow_neu.ItemArray = l_dataRow_parent.ItemArray.Clone() as object[];
                        l_cls_datensatz.p_dt_row = l_dataRow_neu;
                        l_cls_datensatz.p_dt_row_state = DataRowState.Deleted;
                        l_frm_dgv.p_liste_geloeschte_dt_rows.Add(l_cls_datensatz);
                        l_datatable.Rows.Remove(l_dataRow_parent);
                    }
                    l_int_k = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_bool_try = true;
                }
                catch (Exception exception)
                {
                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                }

                // An exception during the removal leaves l_bool_try false and is reported as a
                // stop.
                l_int_exceptions += 1;
                if (l_bool_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                l_time_stop = DateTime.Now.Ticks;

                l_time_differenz = (l_time_stop - l_time_start) / 10000000;

                // The update flag is lowered and the form's handlers for removed rows and for the
                // navigation buttons are called.
                l_frm_dgv.p_dgv_nicht_aktualisieren = false;
                l_frm_dgv.p_v_dgv_daten_rows_removed_daten_mode();
                l_frm_dgv.p_v_navigations_buttons_anzeigen();

                // True means the selected rows were removed and queued for deletion.
                l_return = true;
            }
            l_int_i = 0;

            #region *** Dispose-Bereich ***
            l_frm_dgv = null;
            l_form = null;
            l_cls_datensatz = null;
            l_datatable = null;
            l_dataRow_parent = null;
            l_dataRow_neu = null;
            l_dataGridViewSelectedRowCollection = null;
            l_dataGridViewRow = null;
            #endregion

            return l_return;
        }
        #endregion

        #region *** DABATENBANK DATEN LOESCHEN ***
        /// <summary>
        /// Funktion leert die Inhalte der markierten Zellen
        /// </summary>
        /// <param name="l_dgv_daten"></param>
        /// <returns></returns>
        internal static bool p_f_fb_daten_loeschen(uc_dgv l_dgv_daten)
        {
            cls_startwerte.p_v_default();
            #region *** Deklarationen/Initialisierungen/Ermittlungen ***
            DataGridViewCell l_dataGridViewCell = null;
            DataRowView l_DataRowView = null;
            Type l_Type = null;
            DataGridViewCell l_cell = null;
            int[,] l_int_array_cell_koord = null;
            int l_int_spalte = 0;
            int l_int_z = 0;
            int l_int_i = 0;
            int l_int_j = 0;
            bool l_bool_loeschen_ausgefuehrt = false;
            bool l_bool_try_loeschen_ausgefuehrt = false;
            bool l_bool_try = false;
            int l_int_exceptions = 0;
            byte b1 = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;

            #region *** innere Funktionen uebergeben ***
            #endregion
            #endregion

            #region *** Initialisierungen/Ermittlungen ***
            l_bool_loeschen_ausgefuehrt = false;
            if (l_bool_try_loeschen_ausgefuehrt)
            {
                cls_statics.p_eigenschaften.p_dummy = "dummy";
            }
            b1 = 1;
            #endregion

            #region *** Exception Sammlung ***
            b_schleife = 1;
            // The only precondition is the grid itself.
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                l_int_exceptions += 1;
                if (l_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_schleife = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** Eigentliche Funktion ***
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                l_int_z = 0;
                l_int_z = l_dgv_daten.SelectedCells.Count;
                l_int_array_cell_koord = null;
                // Column and row index of each selected cell are copied into a two-column array,
                // the column in slot 0 and the row in slot 1. The loop below works on this fixed
                // list while it changes cell values.
                l_int_array_cell_koord = new int[l_int_z, 2];
                l_int_z = 0;

                l_int_spalte = 0;
                l_int_spalte = l_dgv_daten.SelectedCells.Count;
                for (l_int_i = 0; l_int_i < l_int_spalte; l_int_i++)
                {
                    l_cell = null;
                    l_cell = l_dgv_daten.SelectedCells[l_int_i];
                    l_int_array_cell_koord.SetValue(l_cell.ColumnIndex, l_int_z, 0);
                    l_int_array_cell_koord.SetValue(l_cell.RowIndex, l_int_z, 1);
                    l_int_z++;
                }
                l_int_i = 0;
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                #region *** eigentlicher Anfang ***
                try
                {
                    l_int_exceptions += 1;
                    l_bool_try = false;
                    for (l_int_j = 0; l_int_j < l_int_z; l_int_j++)
                    {
                        // ZELLEN_INHALT HOLEN...
                        if (l_int_array_cell_koord[l_int_j, 1] < 0)
                        {
                            // ... NUR WAS ZUR AKTUELLEN ZEILE GEHOERT
                            continue;
                        }

                        l_dataGridViewCell = null;
                        // The cell is fetched again from the grid by its stored column and row
                        // index.
                        l_dataGridViewCell = l_dgv_daten[l_int_array_cell_koord[l_int_j, 0], l_int_array_cell_koord[l_int_j, 1]];
                        if (l_dataGridViewCell.OwningRow.DataBoundItem is DataRowView)
                        {
                            l_DataRowView = null;
                            l_DataRowView = l_dataGridViewCell.OwningRow.DataBoundItem as DataRowView;

                            #region *** INHALT IN ZELLEN MIT DBNULL "AUSKNIPSEN
                            // A cell of a bound row that holds a value is set to DBNull. An
                            // exception is reported but does not end the loop.
                            if (l_dataGridViewCell.Value != System.DBNull.Value && l_dataGridViewCell.Value != null)
                            {
                                l_Type = null;
                                l_Type = l_dataGridViewCell.ValueType;
                                try
                                {
                                    l_int_exceptions += 1;
                                    l_bool_try_loeschen_ausgefuehrt = false;
                                    l_dataGridViewCell.Value = System.DBNull.Value;
                                    l_bool_try_loeschen_ausgefuehrt = true;
                                }
                                catch (Exception exception)
                                {
                                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                                }
                            }
                            #endregion

                            // A row that is not newly added is made Unchanged by AcceptChanges,
                            // which also makes its current values its original ones, and is then
                            // marked Modified; SetModified needs an Unchanged row. A new row keeps
                            // its Added state.
                            if (l_DataRowView.Row.RowState != DataRowState.Added)
                            {
                                l_DataRowView.Row.AcceptChanges();
                                l_DataRowView.Row.SetModified();
                            }
                        }

                        #region *** INHALT IN ZELLEN MIT DBNULL "AUSKNIPSEN, SICHERHEITSHALBER NOCHMAL FUER SPALTEN MIT 'NUMERISCHEM' INHALT
                        // A cell that still holds a value at this point is cleared again: decimal
                        // cells get DBNull, cells of any other value type get null.
                        if (l_dataGridViewCell.Value != System.DBNull.Value && l_dataGridViewCell.Value != null)
                        {
                            l_Type = l_dataGridViewCell.ValueType;
                            if (l_Type == typeof(decimal))
                            {
                                try
                                {
                                    l_int_exceptions += 1;
                                    l_bool_try_loeschen_ausgefuehrt = false;
                                    l_dataGridViewCell.Value = System.DBNull.Value;
                                    l_bool_try_loeschen_ausgefuehrt = true;
                                }
                                catch (Exception exception)
                                {
                                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                                }
                            }
                            else
                            {
                                try
                                {
                                    l_int_exceptions += 1;
                                    l_bool_try_loeschen_ausgefuehrt = false;
                                    l_dataGridViewCell.Value = null;
                                    l_bool_try_loeschen_ausgefuehrt = true;
                                }
                                catch (Exception exception)
                                {
                                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                                }
                            }
                            if (l_bool_try_loeschen_ausgefuehrt == false)
                            {
                                cls_statics.p_eigenschaften.p_dummy = "dummy";
                            }
                        }
                        #endregion
                    }
                    l_int_j = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_bool_try = true;
                }
                catch (Exception exception)
                {
                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                }
                #endregion

                l_int_exceptions += 1;
                if (l_bool_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // True once all selected cells were worked through without an exception escaping
                // the outer try.
                l_bool_loeschen_ausgefuehrt = true;
            }
            b_schleife = 0;
            #endregion

            #region *** Dispose-Bereich ***
            l_dataGridViewCell = null;
            l_DataRowView = null;
            l_Type = null;
            l_cell = null;
            l_int_array_cell_koord = null;
            #endregion

            return l_bool_loeschen_ausgefuehrt;
        }
        #endregion

        #region *** FILTERN NACH ... ***

        /// <summary>
        /// Funktion trägt für die einzeln markierte Zelle einen Filterausdruck in die Filterzeile des Datengrids ein.
        /// </summary>
        internal static bool p_f_filtern_nach(cls_fb_tabelle_basis l_fb_tabelle_basis,
            pc_enum.programm_funktion l_programm_funktion)
        {
            cls_startwerte.p_v_default();
            #region *** ... Deklarationen/Ermittlungen ***
            string l_string_select = null;
            string l_string_filter_wert = null;
            string l_string_wie = null;
            string l_string_apostroph = null;
            string l_string_joker = null;
            string l_columnName_string = null;
            int l_int_exceptions = 0;
            int l_int_column_index = 0;
            int l_int_data_type = 0;
            bool l_return = false;
            bool l_bool_filtern_erfolgt = false;
            bool l_bool_try = false;
            int l_int_x = 0;

            #region *** innere Funktionen uebergeben ***
            #endregion
            #endregion

            #region *** Initialisierungen/Ermittlungen ***
            l_return = false;
            #endregion

            #region *** Exception Sammlung ***
            byte b_schleife = 1;
            byte b_ausgang = 0;
            // Single-pass checks: the table and its data form must exist.
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                l_int_exceptions += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_exceptions += 1;
                if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_ausgang = 0; //Zur Sicherheit auf Anfang

            byte b1 = 1;  //Hauptschleife .
            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                #region *** FILTERVARIABLEN ERMITTELN UND AUFBEREITEN ***
                #region *** ANZAHL DER GESELEKTIERTEN CELLEN == 1 ? ***
                // Only the grid's data mode is filtered. In any other mode, or with more or fewer
                // than one selected cell, the method returns false without a report.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_modus != pc_enum.dgv_modus.daten)
                {
                    break;
                }
                l_int_x = 0;
                l_int_x =
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells.Count;

                if (l_int_x != 1)
                {
                    break;
                }
                #endregion

                #region *** FILTERVARIABLEN ERMITTELN UND AUFBEREITEN ***
                l_string_filter_wert = string.Empty;
                // The cell value as text becomes the compared value; a null value gives an empty
                // string.
                l_string_filter_wert =
                    Convert.ToString(l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells[0].Value);

                l_int_column_index = 0;
                l_int_column_index =
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells[0].ColumnIndex;

                l_columnName_string = string.Empty;
                // The grid column's Name is used for the type lookup, for the filter row cell and
                // as p_aktuelle_spalte_name.
                l_columnName_string =
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells[0].OwningColumn.Name;

                l_int_data_type = 0;
                l_int_data_type =
                    cls_code_fb.p_f_spalten_daten_typ_provider(l_fb_tabelle_basis,
                                                               l_columnName_string);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_exceptions += 1;
                // The provider type comes back as an int. 0 is taken as not found and stops.
                if (l_int_data_type == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_string_select = string.Empty;

                l_string_wie = string.Empty;
                l_string_apostroph = string.Empty;
                l_string_joker = string.Empty;
                #endregion

                #region *** likeFILTERSTRING ERMITTELN ***
                // Char and VarChar filter with LIKE inside single quotes and use % as wildcard.
                // Date and TimeStamp compare with = inside quotes, while Time and the numeric
                // types compare with = and no quotes. Any other type leaves the operator empty, so
                // no filter is built.
                if ((l_int_data_type == (int)FbDbType.Char)
                    ||
                    (l_int_data_type == (int)FbDbType.VarChar))
                {
                    l_string_wie = "LIKE";
                    l_string_apostroph = "'";
                    l_string_joker = "%";
                }
                else if ((l_int_data_type == (int)FbDbType.Date)
                         ||
                         (l_int_data_type == (int)FbDbType.TimeStamp))
                {
                    l_string_wie = "=";
                    l_string_apostroph = "'";
                }
                else if (l_int_data_type == (int)FbDbType.Time)
                {
                    l_string_wie = "=";
                }
                else if ((l_int_data_type == (int)FbDbType.BigInt)
                         ||
                         (l_int_data_type == (int)FbDbType.Decimal)
                         ||
                         (l_int_data_type == (int)FbDbType.Double)
                         ||
                         (l_int_data_type == (int)FbDbType.Float)
                         ||
                         (l_int_data_type == (int)FbDbType.Integer)
                         ||
                         (l_int_data_type == (int)FbDbType.Numeric)
                         ||
                         (l_int_data_type == (int)FbDbType.SmallInt)
                    )
                {
                    l_string_wie = "=";
                }
                #endregion

                #region *** likeFILTERSTRING ESSEMBLIEREN ***
                if (string.IsNullOrEmpty(l_string_wie) == false)
                {
                    try
                    {
                        l_int_exceptions += 1;
                        l_bool_try = false;

                        // IS NULL and IS NOT NULL ignore the cell value, but are still only built
                        // for a column of one of the types listed above.
                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_null)
                        {
                            l_string_select = string.Concat("IS NULL");
                        }

                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_nicht_null)
                        {
                            l_string_select = string.Concat("IS NOT NULL");
                        }

                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                        {
                            // The text is operator, space, then the quoted value with single
                            // quotes doubled. Value O'Neil in a VarChar column gives LIKE
                            // 'O''Neil', and the integer 42 gives = 42.
                            l_string_select =
                                cls_texte.p_f_format("{0} {1}{2}{1}", l_string_wie, l_string_apostroph, l_string_filter_wert.Replace("'", "''"));
                        }

                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_enthaelt_joker)
                        {
                            // The wildcard goes on both sides: value Mai in a VarChar column gives
                            // LIKE '%Mai%'. Numeric columns have neither wildcard nor quotes, so
                            // their result equals the ist_gleich text.
                            l_string_select =
                                cls_texte.p_f_format("{0} {1}{2}{3}{2}{1}", l_string_wie, l_string_apostroph, l_string_joker, l_string_filter_wert.Replace("'", "''"));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_bool_try = true;
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    l_int_exceptions += 1;
                    if (l_bool_try == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                // An unknown type or an unhandled function leaves the text empty, and the method
                // returns false.
                if (string.IsNullOrEmpty(l_string_select))
                {
                    break;
                }
                #endregion
                #endregion

                #region *** FILTERFUNKTIONEN ***
                // When the filter grid is hidden, p_cb_filtern is checked.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_filter.Visible == false)
                {
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_cb_filtern.Checked = true;
                }

                // A notice in p_meldung that starts with "Hinweis: " or "rot" is cleared before
                // the filter is written.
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

                // The expression goes into row 0 of the filter grid under the column's name, and
                // that column becomes p_aktuelle_spalte_name.
                l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_filter[l_columnName_string, 0].Value = l_string_select;

                l_fb_tabelle_basis.p_frm_dgv_daten.p_aktuelle_spalte_name = l_columnName_string;
                #endregion

                #region *** BOOLE-VARIABLE void-end-Ausgang ***
                l_bool_filtern_erfolgt = true;
                l_int_exceptions += 1;
                if (l_bool_filtern_erfolgt == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                l_return = true;
            }
            b_schleife = 0;

            #region *** Dispose-Bereich ***
            #endregion
            return l_return;
        }
        #endregion

        #region *** FB GEÄNDERTE UND GELÖSCHTE DATENSÄTZE/SPALTEN EINZELN IN DIE DATENBANK SCHREIEN ***
        /// <summary>
        /// Funktion löscht einen Datensatz in der Firebird-Datenbank
        /// </summary>
        /// <param name="l_row"></param>
        /// <returns></returns>
        private static bool pr_f_fb_datensaetze_loeschen_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis, DataRow l_row)
        {
            cls_startwerte.p_v_default();
            #region *** Deklarationen/Initialisierungen ***
            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            String l_sql = null;
            int l_int_column_array_length = 0;
            int l_int_primary_key_count = 0;
            int l_index_primary_key_spalte = 0;
            int l_int_i = 0, l_int_j = 0, l_int_k = 0, l_int_m = 0;
            bool l_return = false;
            bool l_bool_sql_ausgefuehrt = false;
            int l_int_exceptions = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;
            byte b1 = 0;

            #region *** innere Funktionen uebergeben ***
            #endregion
            #endregion

            #region *** Initialisierungen/Ermittlungen ***
            l_return = false;
            b1 = 1;
            #endregion

            #region *** Exception Sammlung ***
            b_schleife = 1;
            // Single-pass checks: table, key list and row must exist.
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                l_int_exceptions += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_exceptions += 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_exceptions += 1;
                if (l_row == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_ausgang = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** eigentliche Anfang ***
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                l_int_column_array_length = 0;
                // A row without items stops.
                l_int_column_array_length = l_row.ItemArray.Length;

                l_int_exceptions += 1;
                if (l_int_column_array_length == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_primary_key_count = 0;
                // Keys present build the condition from their columns; no keys leave it to
                // p_f_where_fuer_tabellen_ohne_primary_key below. The keyless case is first
                // reported with all flags false and goes on only if p_f_err leaves p_stop unset.
                l_int_primary_key_count = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                if (l_int_primary_key_count > 1)
                {
                    cls_meldungen.p_v_todo();
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                l_int_exceptions += 1;
                if (l_int_primary_key_count == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( false, false, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                #region *** NEUE WERTE IN DIE EINZELNEN SPALTEN SCHREIBEN ***
                l_sql = string.Empty;
                // The head is DELETE FROM, the quoted table name and WHERE.
                l_sql += cls_texte.p_f_format("DELETE FROM \"{0}\" WHERE ", l_fb_tabelle_basis.p_name);

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_j = 0;
                l_int_j = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                for (l_int_i = 0; l_int_i < l_int_j; l_int_i++)
                {
                    l_fb_primary_key = null;
                    l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_int_i];

                    l_int_k = 0;
                    l_int_m = 0;
                    l_int_m = l_fb_primary_key.p_fb_spalte_liste.Count;
                    // Within one key, each column adds the quoted name, " = " and the value in
                    // single quotes, with " AND " between columns but not after the last, tracked
                    // by l_int_k. A key of A = 1 and B = x gives "A" = '1' AND "B" = 'x'. Every
                    // value is quoted as text, with single quotes doubled.
                    for (l_index_primary_key_spalte = 0; l_index_primary_key_spalte < l_int_m; l_index_primary_key_spalte++)
                    {
                        l_fb_primary_key_spalte = null;
                        l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_index_primary_key_spalte];
                        l_int_k++;
                        l_sql += "\"";
                        l_sql += l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName;
                        l_sql += "\"";
                        l_sql += " ";
                        l_sql += "=";
                        l_sql += " ";
                        l_sql += "'";
                        l_sql += Convert.ToString(l_row[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''");
                        l_sql += "'";

                        if (l_int_k < l_fb_primary_key.p_fb_spalte_liste.Count)
                        {
                            l_sql += " ";
                            l_sql += "AND";
                            l_sql += " ";
                        }
                    }
                    l_index_primary_key_spalte = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                l_int_i = 0;
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (l_int_primary_key_count == 0)
                {
                    // Without a key the helper appends conditions built from the row, and the last
                    // five characters, a trailing " AND ", are cut.
                    l_sql = cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis, l_row, l_sql);

                    l_int_exceptions += 1;
                    if (string.IsNullOrEmpty(l_sql))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_sql = l_sql.Substring(0, l_sql.Length - 5);
                }

                // A semicolon closes the statement on both paths.
                l_sql += ";";

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                l_bool_sql_ausgefuehrt = false;
                // The finished text is run by cls_fb_db_schreiben.p_f_sql_string_ausfuehren
                // against the table's database. A false result stops, and the method returns
                // false.
                l_bool_sql_ausgefuehrt =
                    cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, l_sql);

                l_int_exceptions += 1;
                if (l_bool_sql_ausgefuehrt == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_exceptions));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_return = true;
            }
            b_schleife = 0;
            #endregion

            #region *** Dispose-Bereich ***
            l_fb_primary_key = null;
            l_fb_primary_key_spalte = null;
            #endregion

            return l_return;
        }
        #endregion

        #region *** FB GEÄNDERTE UND NEUE DATENSÄTZE ANLEGE FUNKTIONEN ***
        /// <summary>
        /// Inserts or updates one row through an FbCommand. Most changed values are bound as
        /// parameters named @ plus the column name, while char, text and date values and NULLs go
        /// into the text. It runs in a transaction begun on the table's connection and returns true
        /// only when p_f_fb_command_schreiben_ausfuehren succeeds. An update with no changed column
        /// returns false and leaves a note in p_kommentar.
        /// </summary>
        private static bool pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren_parameter_version_v2(cls_fb_tabelle_basis l_fb_tabelle_basis,
            cls_datensatz l_datensatz)
        {
            cls_startwerte.p_v_default();
            #region *** DEKLARATIONEN/INITIALISIERUNGEN ***
            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            FbParameter l_FbParameter = null;
            FbTransaction l_FbTransaction = null;
            FbCommand l_FbCommand = null;
            FbDbType l_FbDbType = FbDbType.Array;
            DataRow[] l_dr_array = null;
            DataRow[] l_dr_array_relations = null;
            List<string> l_liste_dataRow_fields_name_geaenderte = null;
            StringBuilder l_sb_sqlstring = null;
            cls_datatable l_cls_datatable_daten = null;
            DataRow l_fb_spalte_dr = null;
            DataRow l_dataRow_org = null;
            DataColumn l_dataColumn = null;
            DataColumn l_column = null;
            object l_object = null;
            string l_return = null;
            string l_sql = null;
            string l_columnName_string = null;
            string l_where_string = null;
            string l_select_string = null;
            string l_columnName_string_parameter = null;
            string l_variablen_string_parameter = null;
            int l_int_count_cls_datarow_items_gesamt = 0;
            int l_int_count_fb_primary_keys = 0;
            int l_int_primary_key_spalte_liste_count = 0;
            int l_int_row_cell_sum = 0;
            bool l_bool_return = false;
            bool l_bool_liste_count = false;
            bool l_bool_try = false;
            bool l_bool_parsed = false;
            bool l_bool_allow_null = false;
            bool l_bool_cell_value_is_db_null = false;
            bool l_bool_aktualisieren_ausgefuehrt = false;
            string l_message = null;
            int l_int_message_count = 0;
            int l_int_i = 0;
            int l_int_j = 0;
            int l_int_n = 0;
            int l_int_m = 0;
            int l_int_x = 0;
            int l_int_y = 0;
            int l_int_z = 0;
            int l_int_schleife_durchlaeufe = 0;
            int l_int_exceptions = 0;
            byte b1 = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;

            #region *** INNERE FUNKTIONEN UEBERGABEN ***
            #endregion
            #endregion

            #region *** INITIALISIERUNGEN ***
            // False until the command has run; every stop returns false.
            l_bool_aktualisieren_ausgefuehrt = false;
            b1 = 1;
            #endregion

            #region *** EXCEPTION SAMMLUNG ***
            b_schleife = 1;
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                // The connection is needed here because the transaction and the command are bound
                // to it below.
                if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_count_cls_datarow_items_gesamt = 0;
                l_int_count_cls_datarow_items_gesamt = l_datensatz.p_dt_row.ItemArray.Length;
                l_int_schleife_durchlaeufe += 1;
                if (l_int_count_cls_datarow_items_gesamt == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_ausgang = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** EIGENTLICHE FUNKTION ***
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                l_cls_datatable_daten = null;
                l_cls_datatable_daten = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datensatz.p_dt_row.Table);

                #region *** FB_TABELLE: PRIMARY_KEY_SPALTE AUSLESEN ***
                // Updates load the key list from the database once if it is empty. A table still
                // without keys is reported with all flags false.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_int_count_fb_primary_keys = 0;
                    l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_bool_return = false;
                        l_bool_return = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        l_int_count_fb_primary_keys = 0;
                        l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    l_int_schleife_durchlaeufe += 1;
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                #endregion

                #region *** FB_TABELLE: RELATIONS AUSLESEN ***
                l_bool_return = false;
                // The relations table is refreshed so that defaults can be found for non-null
                // columns with empty cells.
                l_bool_return = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);
                l_int_schleife_durchlaeufe += 1;
                if (l_bool_return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** FB_TABELLE: FB_SPALTEN AKTUALISIEREN ***
                // Column metadata is reloaded when it has no columns, or has columns but no rows.
                if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count == 0)
                {
                    l_bool_return = false;
                    l_bool_return =
                        cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else
                {
                    if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                    {
                        l_bool_return = false;
                        l_bool_return =
                            cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                }
                #endregion

                #region *** EINEN DATENSATZ AUS DER FIREBIRD_TABELLE AUSLESEN ***
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    if (l_datensatz.p_dt_row_org != null)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    l_dataRow_org = null;
                    // For an update, the stored record is read fresh into p_dt_row_org, replacing
                    // any earlier copy. The comparison and the WHERE values both use it.
                    l_dataRow_org = cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle(l_fb_tabelle_basis, l_datensatz.p_dt_row);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_dataRow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_datensatz.p_dt_row_org = null;
                    l_datensatz.p_dt_row_org = l_dataRow_org;
                }
                #endregion

                #region *** INITIALISIERUNGEN/ERMITTLUNGEN ***
                l_liste_dataRow_fields_name_geaenderte = null;
                l_liste_dataRow_fields_name_geaenderte =
                    new List<string>();

                l_sb_sqlstring = null;
                l_sb_sqlstring = new StringBuilder();
                #endregion

                #region *** STRING SQL-INSERT UND PARAMETER ERSTELLEN ***
                // An insert needs a p_dt_row_org from the caller with the same item count and at
                // least one differing column. Only differing columns become parameters and enter
                // the INSERT.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    #region *** SICHERHEITSPRUEFUNG ... ***
                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row.ItemArray.Length != l_datensatz.p_dt_row_org.ItemArray.Length)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region ***... UND AENDERUNGEN ERMITTELN ***
                    l_int_x = 0;
                    l_int_x = l_datensatz.p_dt_row.Table.Columns.Count;
                    for (l_int_i = 0; l_int_i < l_int_x; l_int_i++)
                    {
                        l_dataColumn = null;
                        l_dataColumn = l_datensatz.p_dt_row.Table.Columns[l_int_i];

                        // Equals compares boxed values with their types; a cell set back to its
                        // old value counts as unchanged.
                        if (l_datensatz.p_dt_row[l_dataColumn.ColumnName].
                            Equals(l_datensatz.p_dt_row_org[l_dataColumn.ColumnName]) == true)
                        {
                            continue;
                        }
                        l_liste_dataRow_fields_name_geaenderte.Add(l_dataColumn.ColumnName);
                    }
                    l_int_i = 0;
                    l_int_schleife_durchlaeufe += 1;
                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** STRING '... INSERT' }AN ***
                    l_sb_sqlstring.Append(cls_texte.p_f_format("INSERT INTO \"{0}\"", l_fb_tabelle_basis.p_name));
                    l_sb_sqlstring.Append(" ");
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion
                }
                #endregion

                #region *** STRING UPDATE UND PARAMETER ERSTELLEN ***
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    #region *** SICHERHEITSPRUEFUNG ... ***
                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region ***... UND AENDERUNGEN ERMITTELN ***
                    l_int_z = 0;
                    l_int_z = l_datensatz.p_dt_row.Table.Columns.Count;
                    for (l_int_m = 0; l_int_m < l_int_z; l_int_m++)
                    {
                        l_dataColumn = null;
                        l_dataColumn = l_datensatz.p_dt_row.Table.Columns[l_int_m];
                        // Byte-array columns are left out, so no blob value is written by this
                        // method.
                        if (l_dataColumn.DataType == typeof(Byte[]))
                        {
                            // => ZELLE C ... WIRD SPAETER BEHANDELT
                            continue;
                        }

                        if (l_datensatz.p_dt_row.Table.Columns.Contains(l_dataColumn.ColumnName) != true)
                        {
                            continue;
                        }

                        // A column missing from the table of p_dt_row_org is skipped, since it has
                        // no original value to compare with.
                        if (l_datensatz.p_dt_row_org.Table.Columns.Contains(l_dataColumn.ColumnName) != true)
                        {
                            continue;
                        }

                        if (l_datensatz.p_dt_row.Table.Columns[l_dataColumn.ColumnName] ==
                            l_datensatz.p_dt_row_org.Table.Columns[l_dataColumn.ColumnName])
                        {
                        }

                        if (l_datensatz.p_dt_row[l_dataColumn.ColumnName].
                            Equals(l_datensatz.p_dt_row_org[l_dataColumn.ColumnName]) == true)
                        {
                            continue;
                        }

                        l_liste_dataRow_fields_name_geaenderte.Add(l_dataColumn.ColumnName);
                    }
                    l_int_m = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // With nothing changed, p_kommentar gets the key column and its original value
                    // when there is exactly one key, such as "ID - 42", then the no-change
                    // sentence; with any other key count only the sentence.
                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        l_select_string = string.Empty;
                        if (l_fb_tabelle_basis.p_fb_primary_keys.Count == 1)
                        {
                            l_columnName_string = string.Empty;
                            l_columnName_string = l_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name;
                            l_where_string = string.Empty;
                            l_where_string = Convert.ToString(l_datensatz.p_dt_row_org[l_columnName_string]);
                            l_select_string = l_select_string + l_columnName_string + " - " + l_where_string;
                            l_select_string = l_select_string + Environment.NewLine + "Alle Zellinhalte sind identisch - keine Änderungen";
                        }
                        else
                        {
                            l_select_string += "Alle Zellinhalte sind identisch - keine Änderungen";
                        }
                        l_datensatz.p_kommentar = string.Empty;
                        l_datensatz.p_kommentar = l_select_string;
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    l_int_schleife_durchlaeufe += 1;
                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // With no change the method leaves here and returns false, which the caller
                    // counts as an unhandled row and reports with the comment.
                    if (l_liste_dataRow_fields_name_geaenderte.Count < 1)
                    {
                        break;
                    }
                    #endregion

                    #region *** STRING '... UP DATE' + SQL-GRUNDGERUEST ***
                    l_sb_sqlstring.Append(cls_texte.p_f_format("UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name));

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion
                }
                #endregion

                #region *** TRANSAKTIONSSTRING EINLEITEN ***
                try
                {
                    l_int_exceptions += 1;
                    l_bool_try = false;
                    l_FbTransaction = null;
                    // The transaction begins on the table's connection and is recorded in the
                    // database's l_liste_fb_transactions. A failure to begin stops before any
                    // parameter is built.
                    l_FbTransaction = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();
                    l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_transactions.Add(l_FbTransaction);
                    l_bool_try = true;
                }
                catch (Exception exception)
                {
                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_bool_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** COMMAND ***
                l_FbCommand = null;
                // The command is recorded in l_liste_fb_commands; its parameters are added column
                // by column in the loop below.
                l_FbCommand = new FbCommand();
                l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_commands.Add(l_FbCommand);
                #endregion

                #region *** STRING SQL-INSERT ODER SQL-UPDATE UEBER ALLE CELLEN DEN REST AUSBAUEN ***
                // One pass per changed column; a pass that reaches its end adds one parameter to
                // the command.
                int count_oncolumn = l_liste_dataRow_fields_name_geaenderte.Count;
                for (l_int_i = 0; l_int_i < count_oncolumn; l_int_i++)
                {
                    #region *** STRING SELECT FORMULIEREN ***
                    l_columnName_string = string.Empty;
                    l_columnName_string = l_liste_dataRow_fields_name_geaenderte[l_int_i];
                    l_select_string = string.Empty;
                    l_select_string =
                        cls_texte.p_f_format("ColumnName = '{0}'", l_columnName_string);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** NACH DAZUGEHOERIGEM DATATABLE SPALTEN_DATENSATZ SUCHEN ***
                    try
                    {
                        l_int_exceptions += 1;
                        l_dr_array = null;
                        // A Select that throws leaves l_dr_array null, and the next check turns
                        // that into a stop.
                        l_dr_array = l_fb_tabelle_basis.p_dt_fb_spalten.Select(l_select_string);
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_dr_array == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    // Exactly one metadata row must match, since the type, null rule and precision
                    // are read from it.
                    if (l_dr_array.Length != 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_fb_spalte_dr = null;
                    l_fb_spalte_dr = l_dr_array[0];
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** DATENBANKTYP FINDEN ***
                    l_FbDbType = FbDbType.Array;
                    l_bool_return = false;
                    // ProviderType is parsed into FbDbType with Array as preset; a result of Array
                    // stops, so array columns are refused.
                    l_bool_return =
                        Enum.TryParse<FbDbType>(Convert.ToString(l_fb_spalte_dr["ProviderType"]), out l_FbDbType);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_FbDbType == FbDbType.Array)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN, OB ES SICH UM EINE SPALTE HANDELT, DIE NULL-WENT AKZEPTIERT ***
                    l_bool_allow_null = false;
                    // AllowDBNull decides between writing NULL and looking up a default for an
                    // empty cell.
                    l_bool_allow_null =
                        cls_konvertierung.p_f_object_als_bool_convert(l_fb_spalte_dr["AllowDBNull"]);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN OB ES SICH UM DATABASENULL HANDELT BZW.EINEN WERT, DER KUENSTLICH ALS DATABASENULL DEKLARIERT WURDE ***
                    l_object = null;
                    l_object = l_datensatz.p_dt_row[l_columnName_string];
                    l_bool_cell_value_is_db_null = false;
                    l_bool_cell_value_is_db_null = (l_object is DBNull);
                    // A DBNull cell in a nullable column is written as NULL in the text and
                    // continues, so it gets no parameter.
                    if (l_bool_cell_value_is_db_null == true)
                    {
                        if (l_bool_allow_null == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                            {
                                l_sb_sqlstring.Append("NULL, ");
                            }

                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = NULL, ");
                            }
                            continue;
                        }
                    }

                    if (l_bool_cell_value_is_db_null)
                    {
                        #region *** STRING SELECT FORMULIEREN ***
                        l_select_string = string.Empty;
                        // Defaults for non-null columns are found by the trimmed RDB$FIELD_NAME,
                        // because system-table names are space-padded.
                        l_select_string =
                            cls_texte.p_f_format("TRIM({0}) = '{1}'", "RDB$FIELD_NAME", l_columnName_string);
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** NACH DEM DATATABLE TABELLEN_RELATION_DATENSATZ SUCHEN ***
                        try
                        {
                            l_int_exceptions += 1;
                            l_dr_array_relations = null;
                            l_dr_array_relations = l_fb_tabelle_basis.p_dt_fb_relations.Select(l_select_string);
                        }
                        catch (Exception exception)
                        {
                            cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                        }

                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array_relations == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** VORBELEGTEN DEFAULT_WERT AUS DATATABLE TABELLEN_RELATION_DATENSATZ HERAUSSUCHEN (ES SOLLTE NUR EINE ZELLE IN DER BETREFFENDEN ZEILE VORHANDEN SEIN !!!) ***
                        // Here l_return is a working string for the default text, not the method
                        // result.
                        l_return = string.Empty;
                        if (l_dr_array_relations.Length != 0)
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_dr_array_relations[0]["RDB$DEFAULT_SOURCE"]);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }

                        #endregion

                        #region *** AUSNAHME ***
                        // Without a declared default, the type's default is prepared into
                        // l_object, and l_return is cleared so the stripping below skips it.
                        if (string.IsNullOrEmpty(l_return))
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_object = null;
                                l_object = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(l_FbDbType).p_DefaultValue;
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_object);
                                l_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_return);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            l_return = string.Empty;
                        }
                        #endregion

                        #region *** EVENTUELLE PRE-CHARACTER AUS DEN ZELLENZEICHENKETTEN ENTFERNEN ... ***
                        if (string.IsNullOrEmpty(l_return) == false)
                        {
                            // "DEFAULT 'offen'" becomes "offen" through the replace and the cut of
                            // the trailing quote, and that text becomes the parameter value.
                            if (l_return.Substring(0, 7) == "DEFAULT")
                            {
                                l_where_string = string.Empty;
                                l_where_string += "DEFAULT";
                                l_where_string += " '";

                                try
                                {
                                    l_int_exceptions += 1;
                                    l_bool_try = false;

                                    l_return =
                                     l_return.ToString().Replace(l_where_string, string.Empty);

                                    if (cls_texte.p_f_letzte_zeichen(l_return, 1) == "'")
                                    {
                                        l_return =
                                         cls_texte.p_f_letzte_zeichen_loeschen(l_return, 1);
                                    }
                                    l_object =
                                        l_return;

                                    l_bool_try = true;
                                }
                                catch (Exception exception)
                                {
                                    cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                                }

                                l_int_schleife_durchlaeufe += 1;
                                if (l_bool_try == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                                }

                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                l_return = string.Empty;
                            }
                        }
                        #endregion
                    }
                    #endregion

                    try
                    {
                        #region *** STRING SQL-INSERT BZW.SQL-UPDATE ERSTELLEN ***
                        l_int_exceptions += 1;
                        l_bool_try = false;

                        #region *** VARCHAR-TEXT ... ***
                        // For an insert, VarChar and Text values are appended as literals from
                        // pr_f_char_varchar and continue, so they get no parameter.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            if ((l_FbDbType == FbDbType.VarChar)
                                ||
                                (l_FbDbType == FbDbType.Text))
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(l_columnName_string);
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(" = ");
                                }
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_object);
                                l_sb_sqlstring.Append(pr_f_char_varchar(l_FbDbType, l_return));
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }

                        // For an update, char and text values are written as the column assignment
                        // with the literal from p_f_varchar_char_blob_text, and continue without a
                        // parameter.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(l_columnName_string);
                                    l_sb_sqlstring.Append("\"");
                                    l_sb_sqlstring.Append(" = ");
                                }
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_object);
                                l_sb_sqlstring.Append(cls_code_sql.p_f_varchar_char_blob_text(l_FbDbType, l_return));
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }
                        #endregion

                        #region *** DATE-TIME-TIMESTAMP ... ***
                        // Date and time values are also inlined as literals and get no parameter.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = ");
                            }
                            l_return = string.Empty;
                            l_return = Convert.ToString(l_object);
                            l_sb_sqlstring.Append(cls_code_sql.p_f_date_time_timestamp(l_FbDbType,
                                l_return, pc_enum.sql_string_methode.nur_zellen_mit_wert));
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            continue;
                        }
                        #endregion

                        #region *** Float-Double ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_FbDbType))
                        {
                            // The parameter value becomes a string with a point, such as "3.5"
                            // from "3,5", bound with the column's FbDbType.
                            l_return = string.Empty;
                            l_return = Convert.ToString(l_object);
                            l_return = l_return.Replace(",", ".");
                            l_object = l_return;
                        }
                        else
                        #endregion

                        #region *** Decimal-Numeric ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
                        {
                            l_return = string.Empty;
                            l_return = Convert.ToString(l_object);
                            l_return = l_return.Replace(",", ".");
                            // Decimal values become strings with a point, and precision and scale
                            // are read for the CAST around the placeholder.
                            l_object = l_return;

                            l_int_n = 0;
                            l_int_n =
                                cls_code_sql.p_f_decimal_numeric_numeric_precision(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            l_int_y = 0;
                            l_int_y =
                                cls_code_sql.p_f_decimal_numeric_numeric_scale(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                        else
                        #endregion

                        #region *** Boolean ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_FbDbType))
                        {
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\n" +
                                                                 "noch nicht vollständig integriert.", true);
                        }
                        #endregion

                        #region *** INSERT ... ODER UPDATE ***
                        // The update text names @ plus the column; the matching parameter is added
                        // right after this try block.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType) == false)
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = ");
                                l_sb_sqlstring.Append("@" + l_columnName_string);
                                l_sb_sqlstring.Append(", ");
                            }
                            // Decimal and numeric placeholders are cast to the column's own
                            // precision and scale, for example CAST(@PREIS AS followed by the
                            // NUMERIC name and (9,2)).
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
                            {
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(l_columnName_string);
                                l_sb_sqlstring.Append("\"");
                                l_sb_sqlstring.Append(" = CAST(");
                                l_sb_sqlstring.Append("@" + l_columnName_string);
                                l_sb_sqlstring.Append(" AS ");
                                if (l_FbDbType == FbDbType.Decimal)
                                {
                                    l_sb_sqlstring.Append(cls_fb_FbDbType.DECIMAL.p_name);
                                }
                                if (l_FbDbType == FbDbType.Numeric)
                                {
                                    l_sb_sqlstring.Append(cls_fb_FbDbType.NUMERIC.p_name);
                                }
                                l_sb_sqlstring.Append("(");
                                l_sb_sqlstring.Append(l_int_n);
                                l_sb_sqlstring.Append(",");
                                l_sb_sqlstring.Append(l_int_y);
                                l_sb_sqlstring.Append(")");
                                l_sb_sqlstring.Append("), ");
                            }
                        }
                        #endregion

                        l_bool_try = true;
                        #endregion
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_try == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** PARAMETER UEBER ALLE CELLEN DEN REST AUSBAUEN ***
                    l_FbParameter = null;
                    // Columns that reach this point get a parameter named @ plus the column, with
                    // the parsed FbDbType and l_object as value: the cell value, a normalised
                    // number string or a default. Branches that continued above get none.
                    l_FbParameter = new FbParameter("@" + l_columnName_string, l_FbDbType);
                    l_FbParameter.Value = l_object;
                    l_FbCommand.Parameters.Add(l_FbParameter);
                    #endregion
                }
                l_int_i = 0;

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** ZUSATZSTRING ANHAENGEN ***
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    // The trailing comma and space of the last assignment are cut.
                    l_sb_sqlstring.Remove(l_sb_sqlstring.Length - 2, 2);
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    // The INSERT column list is built from the command's parameters, the leading @
                    // removed with Substring(1), so only columns that got a parameter are listed.
                    // Parameters @A and @B give ("A, B") VALUES (@A, @B); after a space.
                    l_sb_sqlstring.Append(" (");
                    l_select_string = string.Empty;
                    l_where_string = string.Empty;
                    l_int_x = 0;
                    l_int_x = l_FbCommand.Parameters.Count;
                    for (l_int_i = 0; l_int_i < l_int_x; l_int_i++)
                    {
                        l_FbParameter = null;
                        l_FbParameter =
                            (FbParameter)l_FbCommand.Parameters[l_int_i];
                        l_select_string += l_FbParameter.ParameterName.Substring(1) + ", ";
                        l_where_string += l_FbParameter.ParameterName + ", ";
                    }
                    l_int_i = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_sb_sqlstring.Append("\"");
                    l_sb_sqlstring.Append(l_select_string.Substring(0, l_select_string.Length - 2));
                    l_sb_sqlstring.Append("\"");
                    l_sb_sqlstring.Append(") VALUES (");
                    l_sb_sqlstring.Append(l_where_string.Substring(0, l_where_string.Length - 2));
                    l_sb_sqlstring.Append(");");
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_dataRow_org = null;
                    l_dataRow_org = l_datensatz.p_dt_row_org;

                    l_int_schleife_durchlaeufe += 1;
                    if (l_dataRow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // The WHERE values come from the fresh p_dt_row_org. Each key column adds the
                    // quoted name and the value in single quotes with inner quotes doubled,
                    // followed by " AND ".
                    l_sb_sqlstring.Append(" WHERE ");
                    l_int_x = 0;
                    l_int_x = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    for (l_int_j = 0; l_int_j < l_int_x; l_int_j++)
                    {
                        l_fb_primary_key = null;
                        l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_int_j];
                        l_int_z = 0;
                        l_int_z = l_fb_primary_key.p_fb_spalte_liste.Count;
                        for (l_int_i = 0; l_int_i < l_int_z; l_int_i++)
                        {
                            l_fb_primary_key_spalte = null;
                            l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_int_i];
                            l_FbDbType = l_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;

                            l_sb_sqlstring.Append("\"");
                            l_sb_sqlstring.Append(l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName);
                            l_sb_sqlstring.Append("\"");
                            l_sb_sqlstring.Append(" = ");

                            if ((l_FbDbType == FbDbType.BigInt)
                                ||
                                (l_FbDbType == FbDbType.Integer)
                                ||
                                (l_FbDbType == FbDbType.SmallInt))
                            {
                                l_sb_sqlstring.Append("'");
                                l_sb_sqlstring.Append(Convert.ToString(l_dataRow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                l_sb_sqlstring.Append("'");
                            }
                            else
                            {
                                l_sb_sqlstring.Append("'");
                                l_sb_sqlstring.Append(Convert.ToString(l_dataRow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                l_sb_sqlstring.Append("'");
                            }
                            l_sb_sqlstring.Append(" AND ");
                        }
                        l_int_i = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    l_int_j = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** STRING WHERE FUER TABELLEN OHNE PRIMARY_KEY ZUSAMMENBAUEN ***
                    // Without a key the helper extends the builder from the original row; a null
                    // builder stops.
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_sb_sqlstring =
                            cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis,
                                                                              l_datensatz.p_dt_row_org,
                                                                              l_sb_sqlstring);

                        l_int_schleife_durchlaeufe += 1;
                        if (l_sb_sqlstring == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    #endregion

                    // The last five characters, " AND ", are cut and a semicolon closes the
                    // update.
                    l_sb_sqlstring.Remove(l_sb_sqlstring.Length - 5, 5);
                    l_sb_sqlstring.Append(";");
                }
                // The text, the connection and the transaction are set on the command before it
                // runs.
                l_FbCommand.CommandText = l_sb_sqlstring.ToString();
                l_FbCommand.Connection = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection;
                if (l_FbTransaction != null)
                {
                    l_FbCommand.Transaction = l_FbTransaction;
                }
                #endregion

                l_bool_return = false;
                // The command is run by cls_fb_db_schreiben.p_f_fb_command_schreiben_ausfuehren; a
                // false result stops and the method returns false.
                l_bool_return =
                    cls_fb_db_schreiben.p_f_fb_command_schreiben_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, l_FbCommand);

                l_int_schleife_durchlaeufe += 1;
                if (l_bool_return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                l_bool_aktualisieren_ausgefuehrt = true;
            }
            b_schleife = 0;
            #endregion

            if (l_bool_return == false)
            {
                if (l_FbTransaction != null)
                {
                    if (l_FbTransaction.IsolationLevel != IsolationLevel.ReadCommitted)
                    {
                        l_FbTransaction.Rollback();
                        cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).");
                    }
                }
            }

            if (l_FbTransaction != null)
            {
                if (l_FbTransaction.IsolationLevel != IsolationLevel.ReadCommitted)
                {
                    l_FbTransaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).");
                }
            }

            #region *** DISPOSE-BEREICH ***
            // cls_dispose releases the command, the transaction and the table copy; each call
            // returns the value that is assigned back.
            l_FbCommand = cls_dispose.p_f_dispose_fb_command(l_FbCommand);
            l_FbTransaction = cls_dispose.p_f_dispose_fb_transaction(l_FbTransaction);
            l_cls_datatable_daten = cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_daten);

            l_FbTransaction = null;
            l_FbCommand = null;
            l_dr_array = null;
            l_dr_array_relations = null;
            l_liste_dataRow_fields_name_geaenderte = null;
            l_sb_sqlstring = null;
            l_cls_datatable_daten = null;
            l_fb_spalte_dr = null;
            l_dataRow_org = null;
            l_dataColumn = null;
            l_column = null;
            l_object = null;
            #endregion
            return l_bool_aktualisieren_ausgefuehrt;
        }
        #endregion

        #region *** FB GEÄNDERTE UND NEUE DATENSÄTZE ANLEGE FUNKTION V1 UND DEREN ANHAENGSEL UND DEREN WECHSELVERSIONEN V1 BIS V2
        /// <summary>
        /// Inserts or updates one row by building the whole statement as text, like
        /// p_f_sql_string_erstellen_v3, and running it with p_f_sql_string_ausfuehren, passing
        /// l_einzel_modus through. Every column of the row's table is written, for updates too, and
        /// p_dt_row_org must hold the original row for the WHERE clause. Returns true only when the
        /// statement ran.
        /// </summary>
        private static bool pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis,
            cls_datensatz l_datensatz, bool l_einzel_modus = false)
        {
            cls_startwerte.p_v_default();
            #region *** DEKLARATIONEN/INITIALISIERUNGEN ***
            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            FbDbType l_FbDbType = FbDbType.Array;
            DataRow[] l_dr_array = null;
            DataRow[] l_dr_array_relations = null;
            cls_datatable l_cls_datatable_daten = null;
            DataRow l_fb_spalte_dr = null;
            DataRow l_dataRow_org = null;
            DataColumn l_dataColumn = null;
            object l_object = null;
            string l_return = null;
            string l_sql = null;
            string l_columnName_string = null;
            string l_where_string = null;
            string l_select_string = null;
            int l_int_count_cls_datarow_items_gesamt = 0;
            int l_int_count_fb_primary_keys = 0;
            int l_int_primary_key_spalte_liste_count = 0;
            int l_int_row_cell_sum = 0;
            bool l_bool_anlegen_ausgefuehrt = false;
            bool l_bool_return = false;
            bool l_bool_liste_count = false;
            bool l_bool_try = false;
            bool l_bool_parsed = false;
            bool l_bool_allow_null = false;
            bool l_bool_cell_value_is_db_null = false;
            string l_message = null;
            int l_int_message_count = 0;
            int l_int_i = 0;
            int l_int_j = 0;
            int l_int_n = 0;
            int l_int_m = 0;
            int l_int_x = 0;
            int l_int_y = 0;
            int l_int_z = 0;
            int l_int_schleife_durchlaeufe = 0;
            int l_int_exceptions = 0;
            byte b1 = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;

            #region *** INNERE FUNKTIONEN UEBERGABEN ***
            #endregion
            #endregion

            #region *** INITIALISIERUNGEN ***
            // False until the statement has run; every stop returns false.
            l_bool_anlegen_ausgefuehrt = false;
            b1 = 1;
            #endregion

            #region *** EXCEPTION SAMMLUNG ***
            b_schleife = 1;
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                // The table's data table must exist, along with the column metadata and the key
                // list.
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_schleife_durchlaeufe += 1;
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int_count_cls_datarow_items_gesamt = 0;
                l_int_count_cls_datarow_items_gesamt = l_datensatz.p_dt_row.ItemArray.Length;
                l_int_schleife_durchlaeufe += 1;
                if (l_int_count_cls_datarow_items_gesamt == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_schleife = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** EIGENTLICHE FUNKTION ***
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                l_cls_datatable_daten = null;
                l_cls_datatable_daten = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datensatz.p_dt_row.Table);

                #region *** FB_TABELLE: PRIMARY_KEY_SPALTE AUSLESEN ***
                // Updates load the key list once if it is empty; a table still without keys is
                // reported with all flags false.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_int_count_fb_primary_keys = 0;
                    l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_bool_return = false;
                        l_bool_return = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        l_int_count_fb_primary_keys = 0;
                        l_int_count_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    l_int_schleife_durchlaeufe += 1;
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                #endregion

                #region *** FB_TABELLE: RELATIONS AUSLESEN ***
                l_bool_return = false;
                // Relations are refreshed so declared defaults can be read for non-null columns
                // with empty cells.
                l_bool_return = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);
                l_int_schleife_durchlaeufe += 1;
                if (l_bool_return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                #endregion

                #region *** FB_TABELLE: FB_SPALTEN AKTUALISIEREN ***
                // Column metadata is reloaded when it has no columns, or has columns but no rows.
                if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count == 0)
                {
                    l_bool_return = false;
                    l_bool_return =
                        cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else
                {
                    if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                    {
                        l_bool_return = false;
                        l_bool_return =
                            cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                        l_int_schleife_durchlaeufe += 1;
                        if (l_bool_return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                }
                #endregion

                // The insert names no columns, so the values must follow the database table's
                // column order; they follow the order of the row's own table.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    l_sql = string.Empty;
                    l_sql += cls_texte.p_f_format("INSERT INTO \"{0}\" VALUES (", l_fb_tabelle_basis.p_name);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_sql = string.Empty;
                    l_sql += cls_texte.p_f_format("UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                l_int_n = 0;
                l_int_n = l_cls_datatable_daten.Columns.Count;
                // One pass per column of the row's table, each appending one value or assignment
                // that ends in a comma and a space.
                for (l_int_i = 0; l_int_i < l_int_n; l_int_i++)
                {
                    l_columnName_string = string.Empty;
                    l_columnName_string = l_cls_datatable_daten.Columns[l_int_i].ColumnName;

                    l_int_m = 0;
                    l_int_m = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                    for (l_int_j = 0; l_int_j < l_int_m; l_int_j++)
                    {
                        l_dataRow_org = null;
                        l_dataRow_org = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[l_int_j];
                        l_return = string.Empty;
                        l_return = Convert.ToString(l_dataRow_org["ColumnName"]);
                        if (l_return != l_columnName_string)
                        {
                            continue;
                        }

                        #region *** DATAROW FINDEN  ***
                        l_select_string = string.Empty;
                        l_select_string = cls_texte.p_f_format("ColumnName = '{0}'",
                                                               l_columnName_string);

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        try
                        {
                            l_int_exceptions += 1;
                            l_dr_array = null;
                            l_dr_array = l_fb_tabelle_basis.p_dt_fb_spalten.Select(l_select_string);
                        }
                        catch (Exception exception)
                        {
                            cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                        }

                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array.Length != 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_fb_spalte_dr = null;
                        l_fb_spalte_dr = l_dr_array[0];
                        break;
                        #endregion
                    }
                    l_int_j = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** DATENBANKTYP FINDEN ***
                    // Guid is the preset and the value that stops, so Guid columns are refused
                    // here.
                    l_FbDbType = FbDbType.Guid;
                    l_bool_return = false;
                    l_bool_return =
                        Enum.TryParse<FbDbType>(Convert.ToString(l_fb_spalte_dr["ProviderType"]), out l_FbDbType);

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_FbDbType == FbDbType.Guid)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN, OB ES SICH UM EINE SPALTE HANDELT, DIE NULL-WENT AKZEPTIERT ***
                    l_bool_allow_null = false;
                    l_bool_allow_null =
                        cls_konvertierung.p_f_object_als_bool_convert(l_fb_spalte_dr["AllowDBNull"]);
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion

                    #region *** HERAUSFINDEN OB ES SICH UM DATABASENULL HANDELT BZW.EINEN WERT, DER KUENSTLICH ALS DATABASENULL DEKLARIERT WURDE ***
                    l_object = null;
                    l_object = l_datensatz.p_dt_row[l_columnName_string];
                    l_bool_cell_value_is_db_null = false;
                    // Only DBNull counts as an empty cell; an empty string is written as a value.
                    l_bool_cell_value_is_db_null = l_object is DBNull;

                    if ((string.IsNullOrEmpty(Convert.ToString(l_object)))
                        &&
                        (l_bool_allow_null)
                        )
                    {
                        //NIX
                    }

                    // A DBNull cell in a nullable column becomes NULL in the text and continues
                    // with the next column.
                    if (l_bool_cell_value_is_db_null == true)
                    {
                        if (l_bool_allow_null == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                            {
                                l_sql += "NULL, ";
                            }

                            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sql += "\"" + l_columnName_string + "\" = NULL, ";
                            }

                            continue;
                        }
                    }

                    if (l_bool_cell_value_is_db_null)
                    {
                        #region *** DEFAULT_WERT AUS DEBANKEN HERAUSSUCHEN ***
                        #region *** STRING SELECT FORMULIEREN ***
                        l_select_string = string.Empty;
                        // Defaults are looked up by the trimmed RDB$FIELD_NAME in the relations
                        // table.
                        l_select_string =
                            cls_texte.p_f_format("TRIM({0}) = '{1}'", "RDB$FIELD_NAME", l_columnName_string);
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** NACH DEM DATATABLE TABELLEN_RELATION_DATENSATZ SUCHEN ***
                        try
                        {
                            l_int_exceptions += 1;
                            l_dr_array_relations = null;
                            l_dr_array_relations = l_fb_tabelle_basis.p_dt_fb_relations.Select(l_select_string);
                        }
                        catch (Exception exception)
                        {
                            cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                        }

                        l_int_schleife_durchlaeufe += 1;
                        if (l_dr_array_relations == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        #endregion

                        #region *** VORBELEGTEN DEFAULT_WERT AUS DATATABLE TABELLEN_RELATION_DATENSATZ HERAUSSUCHEN (ES SOLLTE NUR EINE ZELLE IN DER BETREFFENDEN ZEILE VORHANDEN SEIN !!!) ***
                        l_return = string.Empty;
                        if (l_dr_array_relations.Length != 0)
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_dr_array_relations[0]["RDB$DEFAULT_SOURCE"]);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }

                        #endregion

                        #region *** AUSNAHME ***
                        // Without a declared default, the type's default is prepared into
                        // l_object, and l_return is cleared so no stripping happens.
                        if (string.IsNullOrEmpty(l_return))
                        {
                            try
                            {
                                l_int_exceptions += 1;
                                l_bool_try = false;
                                l_object = null;
                                l_object = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(l_FbDbType).p_DefaultValue;
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_object);
                                l_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_return);
                                l_bool_try = true;
                            }
                            catch (Exception exception)
                            {
                                cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                            }

                            l_int_schleife_durchlaeufe += 1;
                            if (l_bool_try == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            l_return = string.Empty;
                        }
                        #endregion

                        #region *** EVENTUELLE PRE-CHARACTER AUS DEN ZELLENZEICHENKETTEN ENTFERNEN ... ***
                        if (string.IsNullOrEmpty(l_return) == false)
                        {
                            // The length test gives Substring(0, 7) seven characters to read;
                            // shorter texts skip the stripping.
                            if (l_return.Length > 6)
                            {
                                if (l_return.Substring(0, 7) == "DEFAULT")
                                {
                                    l_where_string = string.Empty;
                                    l_where_string += "DEFAULT";
                                    l_where_string += " '";

                                    try
                                    {
                                        l_int_exceptions += 1;
                                        l_bool_try = false;

                                        l_return =
                                         l_return.ToString().Replace(l_where_string, string.Empty);
                                        // After "DEFAULT '" is removed, a text still starting with
                                        // DEFAULT had no quoted value; the seven letters are cut
                                        // and the rest trimmed. "DEFAULT 0" becomes "0", while
                                        // "DEFAULT 'offen'" becomes "offen" through the replace
                                        // and the trailing-quote cut.
                                        if (l_return.StartsWith("DEFAULT"))
                                        {
                                            l_return = l_return.Substring(7).Trim();
                                        }

                                        if (cls_texte.p_f_letzte_zeichen(l_return, 1) == "'")
                                        {
                                            l_return =
                                             cls_texte.p_f_letzte_zeichen_loeschen(l_return, 1);
                                        }
                                        l_object =
                                            l_return;

                                        l_bool_try = true;
                                    }
                                    catch (Exception exception)
                                    {
                                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                                    }

                                    l_int_schleife_durchlaeufe += 1;
                                    if (l_bool_try == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                                    }

                                    if (cls_statics.p_eigenschaften.p_stop)
                                    {
                                        break;
                                    }
                                    l_return = string.Empty;
                                }
                            }
                        }
                        #endregion
                        #endregion
                    }
                    #endregion

                    #region *** STRING SQL-INSERT BZW. ODER SQL-UPDATE ERSTELLEN ***
                    try
                    {
                        l_int_exceptions += 1;
                        l_bool_try = false;

                        #region *** VARCHAR-TEXT ... ***
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            // An insert inlines only VarChar and Text values through
                            // pr_f_char_varchar; other types fall through to the CAST text.
                            if ((l_FbDbType == FbDbType.VarChar)
                                ||
                                (l_FbDbType == FbDbType.Text))
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sql += "\"" + l_columnName_string + "\" = ";
                                }
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_object);
                                l_sql += pr_f_char_varchar(l_FbDbType, l_return);
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }

                        // For an update, char and text columns are written as the quoted name, " =
                        // ", and the literal from p_f_varchar_char_blob_text.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sql += "\"" + l_columnName_string + "\" = ";
                                }
                                l_return = string.Empty;
                                l_return = Convert.ToString(l_object);
                                l_sql += cls_code_sql.p_f_varchar_char_blob_text(l_FbDbType, l_return);
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                continue;
                            }
                        }
                        #endregion

                        #region *** DATE-TIME-TIMESTAMP ... ***
                        // Date and time values are inlined from p_f_date_time_timestamp, with the
                        // column assignment first for updates.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sql += "\"" + l_columnName_string + "\" = ";
                            }
                            l_return = string.Empty;
                            l_return = Convert.ToString(l_object);
                            l_sql += cls_code_sql.p_f_date_time_timestamp(l_FbDbType,
                                l_return, pc_enum.sql_string_methode.nur_zellen_mit_wert);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            continue;
                        }
                        #endregion

                        #region *** Float-Double ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_FbDbType))
                        {
                            // A float under a decimal-comma culture, such as "3,5", becomes "3.5"
                            // for the CAST literal.
                            l_return = string.Empty;
                            l_return = Convert.ToString(l_object);
                            l_return = l_return.Replace(",", ".");
                            l_object = l_return;
                        }
                        else
                        #endregion

                        #region *** Decimal-Numeric ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
                        {
                            l_return = string.Empty;
                            l_return = Convert.ToString(l_object);
                            l_return = l_return.Replace(",", ".");
                            l_object = l_return;

                            // Precision goes into l_int_x and scale into l_int_y for the CAST
                            // below.
                            l_int_x = 0;
                            l_int_x =
                                cls_code_sql.p_f_decimal_numeric_numeric_precision(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            l_int_y = 0;
                            l_int_y =
                                cls_code_sql.p_f_decimal_numeric_numeric_scale(l_FbDbType,
                                l_fb_spalte_dr);
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                        else
                        #endregion

                        #region *** Boolean ***
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_FbDbType))
                        {
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\n" +
                                                                 "noch nicht vollständig integriert.", true);
                        }
                        #endregion

                        // The generic cast appends precision and scale only for the exact types
                        // Decimal and Numeric. A Numeric value 12,5 with precision 9 and scale 2
                        // gives CAST('12.5' AS Numeric(9,2)), while an Integer 42 gives CAST('42'
                        // AS Integer), each followed by a comma and a space.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            l_sql += "\"" + l_columnName_string + "\" = ";
                        }
                        l_sql += "CAST('";
                        l_sql += Convert.ToString(l_object).Replace("'", "''");
                        l_sql += "' AS ";
                        l_sql += l_FbDbType;
                        if (l_FbDbType == FbDbType.Decimal)
                        {
                            l_sql += "(";
                            l_sql += l_int_x;
                            l_sql += ",";
                            l_sql += l_int_y;
                            l_sql += ")";
                        }
                        if (l_FbDbType == FbDbType.Numeric)
                        {
                            l_sql += "(";
                            l_sql += l_int_x;
                            l_sql += ",";
                            l_sql += l_int_y;
                            l_sql += ")";
                        }
                        l_sql += "), ";

                        l_bool_try = true;
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, string.Format("{0}", l_int_exceptions));
                    }

                    l_int_schleife_durchlaeufe += 1;
                    if (l_bool_try == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    #endregion
                }
                l_int_i = 0;

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                #region *** ZUSATZSTRING ANHAENGEN ***
                // Cuts the comma and space left by the last value.
                l_sql = cls_texte.p_f_letzte_zeichen_loeschen(l_sql, 2);

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    // An insert closes with a parenthesis and a semicolon.
                    l_sql += ");";
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_dataRow_org = null;
                    // The WHERE values come from p_dt_row_org as the caller supplied it.
                    l_dataRow_org = l_datensatz.p_dt_row_org;

                    l_int_schleife_durchlaeufe += 1;
                    if (l_dataRow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_sql += " WHERE ";
                    l_int_x = 0;
                    l_int_x = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    for (l_int_j = 0; l_int_j < l_int_x; l_int_j++)
                    {
                        l_fb_primary_key = null;
                        l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_int_j];
                        l_int_z = 0;
                        l_int_z = l_fb_primary_key.p_fb_spalte_liste.Count;
                        for (l_int_i = 0; l_int_i < l_int_z; l_int_i++)
                        {
                            l_fb_primary_key_spalte = null;
                            l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_int_i];
                            l_FbDbType = l_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;
                            l_sql += "\"" + l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName + "\" = ";

                            // Opening and closing quotes are added for char, date and time, and
                            // Text key types; numeric keys are written bare, so ID 42 gives "ID" =
                            // 42 AND.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            if (l_FbDbType == FbDbType.Text)
                            {
                                l_sql += "'";
                            }

                            l_sql += Convert.ToString(l_dataRow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''");

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
                            {
                                l_sql += "'";
                            }
                            if (l_FbDbType == FbDbType.Text)
                            {
                                l_sql += "'";
                            }
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_FbDbType))
                            {
                                cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\n" +
                                                                     "noch nicht vollständig integriert.", true);
                            }
                            l_sql += " AND ";
                        }
                        l_int_i = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    l_int_j = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #region *** STRING WHERE FUER TABELLEN OHNE PRIMARY_KEY ZUSAMMENBAUEN ***
                    // Without a key the helper extends the text from the original row; an empty
                    // result stops.
                    if (l_int_count_fb_primary_keys == 0)
                    {
                        l_sql =
                            cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis,
                                                                              l_datensatz.p_dt_row_org,
                                                                              l_sql);

                        l_int_schleife_durchlaeufe += 1;
                        if (string.IsNullOrEmpty(l_sql))
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    #endregion

                    // The trailing " AND " is cut and a semicolon closes the update.
                    l_sql = l_sql.Substring(0, l_sql.Length - 5);
                    l_sql += ";";
                }
                #endregion

                l_bool_return = false;
                // l_einzel_modus, false unless a caller passes true, is handed to
                // p_f_sql_string_ausfuehren together with a fixed false.
                l_bool_return =
                    cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, l_sql, false, l_einzel_modus);

                l_int_schleife_durchlaeufe += 1;
                if (l_bool_return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schleife_durchlaeufe));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // True only after the statement ran without a stop.
                l_bool_anlegen_ausgefuehrt = true;
            }
            b_schleife = 0;
            #endregion

            #region *** DISPOSE-BEREICH ***
            l_cls_datatable_daten = cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_daten);
            l_dr_array = null;
            l_dr_array_relations = null;
            l_cls_datatable_daten = null;
            l_fb_spalte_dr = null;
            l_dataRow_org = null;
            l_dataColumn = null;
            l_object = null;
            #endregion
            return l_bool_anlegen_ausgefuehrt;
        }
        /// <summary>
        /// Funktion bereitet einen Zeichenkettenwert als SQL-Literal mit nachfolgendem Komma auf
        /// </summary>
        /// <param name="l_FbDbType"></param>
        /// <param name="l_wert_string"></param>
        /// <returns></returns>
        private static string pr_f_char_varchar(FbDbType l_FbDbType, string l_wert_string)
        {
            cls_startwerte.p_v_default();
            byte b1 = 0;
            byte b_schleife = 0;
            byte b_ausgang = 0;
            object l_object = null;
            string l_select_string = null;

            #region *** INNERE FUNKTIONEN UEBERGABEN ***
            #endregion

            string l_return = string.Empty;
            b1 = 1;
            #region *** Exception Sammlung ***
            b_schleife = 1;
            // The check loop has no body, so only an already set p_stop keeps the value from being
            // formatted and returns an empty string.
            for (b_ausgang = 0; b_ausgang < b_schleife; b_ausgang++)
            {
            }
            b_ausgang = 0; //Zur Sicherheit auf Anfang

            if (cls_statics.p_eigenschaften.p_stop)
            {
                b1 = 0;
            }
            #endregion

            #region *** eigentlicher Anfang ***
            // One pass as elsewhere: the continue at the end raises b_schleife to 2, which no
            // longer equals b1 and ends the loop.
            for (b_schleife = 1; b_schleife == b1; b_schleife++)
            {
                // An empty or null value becomes the empty literal, two single quotes followed by
                // a comma and a space, whatever the type.
                if (string.IsNullOrEmpty(l_wert_string))
                {
                    l_select_string = string.Empty;
                    l_select_string = "'', ";
                    l_return = l_select_string;
                    break;
                }

                // Char and text values pass through
                // p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten, and the original is kept if
                // it returns null. Single quotes are then doubled and the result wrapped: a value
                // that comes back as O'Neil yields 'O''Neil' followed by a comma and a space.
                if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
                {
                    l_object = null;
                    l_object = l_wert_string;
                    l_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_object);
                    if (l_object != null)
                    {
                        l_wert_string = string.Empty;
                        l_wert_string = Convert.ToString(l_object);
                    }

                    l_wert_string = l_wert_string.Replace("'", "''");

                    l_select_string = string.Empty;
                    l_select_string += "'";
                    l_select_string += l_wert_string;
                    l_select_string += "', ";
                    l_return = l_select_string;
                    continue;
                }
            }
            b_schleife = 0;
            #endregion

            #region *** DISPOSE-BEREICH ***
            l_object = null;
            #endregion
            
            // For a type outside the char and text list l_return stays empty, so the caller
            // appends nothing for that value.
            return l_return;
        }
        #endregion
    }
}
