/*
 * Turns one edited data row into a Firebird INSERT or UPDATE statement and runs it, and moves the
 * rows selected in a grid into a pending-delete list. Every method puts its work in a for loop
 * that runs at most once, so a break acts as an early exit. Each failed check passes a running
 * counter to cls_stop.p_f_err and stores the result in the shared flag
 * cls_statics.p_eigenschaften.p_stop, which the next line tests. The statement builder chooses
 * INSERT or UPDATE from the global p_en_aktuelle_programm_funktion, so the caller must set that
 * mode first. It walks the row's columns in order and matches each one to the table's column
 * metadata to get its type and nullability, then appends one SQL fragment per column.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class cls_nicht_verwendet
    {
        

        /// <summary>
        /// Returns true only when the statement was built and
        /// cls_fb_db_schreiben.p_f_sql_string_ausfuehren reported success; every other path leaves
        /// l_ok false. The statement type comes from the global program mode and not from a
        /// parameter: datensatz_anlegen gives INSERT and datensatz_aendern gives UPDATE.
        /// l_einzel_modus is passed through unchanged to the execute call.
        /// </summary>
        private static bool niv_pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_datensatz l_datensatz,
            bool l_einzel_modus = false)
        {
            // Called at the start of every method shown here, before any check reads the shared
            // stop flag.
            cls_startwerte.p_v_default();
            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            // Holds the Firebird type of the current column. Guid is also used as a "not yet
            // parsed" marker, which the type check further down relies on.
            FbDbType l_typ = default(FbDbType);
            DataRow[] l_dra = null;
            DataRow[] l_relations = null;
            DataTable l_dt = null;
            DataRow l_row = null;
            DataRow l_row_org = null;
            DataColumn l_dc = null;
            DataRow l_dr = null;
            object l_wert = null;
            string l_name = null;
            string l_ds_name = null;
            string l_sql = null;
            string l_abfrage = null;
            string l_default = null;
            int l_n = 0;
            int l_prec = 0;
            int l_scal = 0;
            bool l_bo = false;
            bool l_ok = false;
            bool l_value_db_null_erlaubt = false;
            bool l_dbnull = false;
            bool l_try_ok = false;
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            int n = 0;
            int m = 0;
            int mm = 0;
            int nn = 0;
            int oo = 0;
            int q = 0;
            int pp = 0;
            // a gates the second loop. It stays 1 only if every precondition in the first loop
            // passed, so the statement is built only after all of them hold.
            byte a = 0;
            byte tt = 0;
            byte zz = 0;

            // The method reports success only by reaching the last step of the second loop.
            l_ok = false;

            // wiederholen/schleife - anfang
            a = 1;
            tt = a;

            // Runs exactly once. tt starts equal to a (1) and becomes 2 after the body, which ends
            // the loop. Any break inside skips the rest of the checks.
            for (; tt == a; tt = checked((byte)(tt + 1)))
            {

                // mm counts the checks in order, and its current value is the text passed to
                // p_f_err. A null table therefore reports "1", a null p_fb_datenbank "2", and so
                // on, which tells you which check failed.
                mm = checked(mm + 1);
                if (l_fb_tabelle_basis == null)
                {
                    // The arguments true, true, false are the ones used for hard failures in this
                    // method. Whether the method stops depends on the bool that p_f_err returns,
                    // which becomes p_stop.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                // Exits the precondition loop before the next check dereferences the value just
                // tested.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                mm = checked(mm + 1);
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                mm = checked(mm + 1);
                if (l_fb_tabelle_basis.p_fb_tabelle_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                mm = checked(mm + 1);
                if (l_fb_tabelle_basis.p_fb_tabelle_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                mm = checked(mm + 1);
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                mm = checked(mm + 1);
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_n = 0;
                // A row with no values stops the method, because the loops below walk its columns
                // one by one.
                l_n = l_datensatz.p_dt_row.ItemArray.Length;

                mm = checked(mm + 1);
                if (l_n == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            // wiederholen/schleife - ende
            tt = 0;

            // If the precondition loop set the stop flag, a becomes 0. The second loop starts with
            // zz = 1, so it then does not run at all, and l_ok stays false.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                a = 0;
            }

            // wiederholen/schleife - anfang
            zz = 1;

            // The main single-pass loop. Every break below leaves it and goes straight to cleanup,
            // with l_ok still false.
            for (; zz == a; zz = checked((byte)(zz + 1)))
            {

                l_dt = null;
                // The DataTable the edited row belongs to. Its columns set both the order and the
                // names of the SQL fragments.
                l_dt = l_datensatz.p_dt_row.Table;

                mm = checked(mm + 1);
                if (l_dt == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // An UPDATE needs primary keys for its WHERE clause. If none are loaded, the code
                // reads them once with p_f_primary_key_auslesen_v3 and then counts them again. n
                // keeps that count for the no-key branch after the WHERE loop.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                    pc_enum.programm_funktion.datensatz_aendern)
                {
                    n = 0;
                    n = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (n == 0)
                    {
                        l_bo = false;
                        l_bo = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);

                        mm = checked(mm + 1);
                        if (l_bo == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                string.Format("{0}", mm));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        n = 0;
                        n = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    mm = checked(mm + 1);
                    // A table that still has no primary key calls p_f_err with false, false, false
                    // instead of the hard-failure flags. The method goes on to the keyless WHERE
                    // path only if that call leaves p_stop unset.
                    if (n == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false,
                            string.Format("{0}", mm));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                l_bo = false;
                // Refreshes p_fb_tabelle_relations. The default-value lookup further down selects
                // from that table when a non-nullable column is empty.
                l_bo = cls_code_fb.p_f_tabelle_relations_aktualisieren(
                    l_fb_tabelle_basis);

                mm = checked(mm + 1);
                if (l_bo == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The column metadata is reloaded when it has no columns or no rows. The matching
                // loop below needs one metadata row per data column.
                if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Columns.Count == 0)
                {
                    l_bo = false;
                    l_bo = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(
                        l_fb_tabelle_basis, false, false);

                    mm = checked(mm + 1);
                    if (l_bo == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                            string.Format("{0}", mm));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                else
                {
                    if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows.Count == 0)
                    {
                        l_bo = false;
                        l_bo = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(
                            l_fb_tabelle_basis, false, false);

                        mm = checked(mm + 1);
                        if (l_bo == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                string.Format("{0}", mm));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                    pc_enum.programm_funktion.datensatz_anlegen)
                {
                    l_sql = string.Empty;
                    // A positional INSERT with no column list. The row's columns, which are
                    // appended in DataTable order, must match the database table's column count
                    // and order.
                    l_sql += cls_texte.p_f_format(new object[] { "INSERT INTO \"{0}\" VALUES (", l_fb_tabelle_basis.p_name });

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                    pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_sql = string.Empty;
                    // The table name is put in double quotes, so it is used exactly as stored,
                    // including case. Each column then adds a "NAME" = value, fragment.
                    l_sql += cls_texte.p_f_format(new object[] { "UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name });

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                nn = 0;
                nn = l_dt.Columns.Count;

                // One SQL fragment per DataTable column. Each path ends by appending ", " or by
                // taking the NULL shortcut, and the last separator is trimmed after the loop.
                for (j = 0; j < nn; j = checked((int)(j + 1)))
                {
                    l_dc = null;
                    l_dc = l_dt.Columns[j];
                    l_ds_name = string.Empty;
                    l_ds_name = l_dc.ColumnName;

                    oo = 0;
                    oo = l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows.Count;

                    // Scans the metadata rows for the one whose ColumnName equals the data column
                    // name, with an exact, case-sensitive string comparison. l_row is set only
                    // when a name matches.
                    for (k = 0; k < oo; k = checked((int)(k + 1)))
                    {
                        l_dr = null;
                        l_dr = l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows[k];
                        l_name = string.Empty;
                        l_name = Convert.ToString(l_dr["ColumnName"]);

                        if (l_name != l_ds_name)
                        {
                            continue;
                        }

                        l_abfrage = string.Empty;
                        // A DataTable filter expression that selects the metadata row by name, for
                        // example ColumnName = 'PRICE'.
                        l_abfrage = cls_texte.p_f_format(new object[]
                            { "ColumnName = '{0}'", l_ds_name });

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        try
                        {
                            q = checked(q + 1);
                            l_dra = null;
                            // DataTable.Select throws on a malformed filter. That is caught here,
                            // and l_dra stays null, which the next check turns into a stop.
                            l_dra =
                                l_fb_tabelle_basis.p_fb_tabelle_spalten.Select(l_abfrage);
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", q));
                        }

                        mm = checked(mm + 1);
                        if (l_dra == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                string.Format("{0}", mm));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        mm = checked(mm + 1);
                        // Exactly one metadata row must match. Zero or duplicate matches stop the
                        // method, so l_dra[0] below is always a valid index.
                        if (l_dra.Length != 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                string.Format("{0}", mm));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_row = null;
                        l_row = l_dra[0];
                        // Leaves the metadata scan after the first match, because the Select above
                        // already gives the only row.
                        break;
                    }

                    k = 0;
                    // Covers breaks from inside the metadata scan, which end only that inner loop.
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // Resets the type to the Guid marker before parsing, so no value from the
                    // previous column carries over.
                    l_typ = FbDbType.Guid;
                    l_bo = false;

                    // ProviderType is turned into text and parsed as an FbDbType enum name or
                    // number. Text that parses to no enum value stops the method.
                    l_bo = Enum.TryParse(Convert.ToString(l_row["ProviderType"]), out l_typ);

                    mm = checked(mm + 1);
                    if (l_bo == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                          string.Format("{0}", mm));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    mm = checked(mm + 1);
                    // A column whose parsed type is Guid is treated like a failed parse and stops
                    // the method, because Guid is the marker value set above.
                    if (l_typ == FbDbType.Guid)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                            string.Format("{0}", mm));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_value_db_null_erlaubt = false;
                    // Nullability from the metadata row. It decides whether an empty cell becomes
                    // SQL NULL or gets a default.
                    l_value_db_null_erlaubt =
                        cls_konvertierung.p_f_object_als_bool_convert(l_row["AllowDBNull"]);

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_wert = null;
                    // Reads the edited value by column name. The DataTable column name is the same
                    // string that matched the metadata row.
                    l_wert = l_datensatz.p_dt_row[l_ds_name];

                    l_dbnull = false;
                    l_dbnull = l_wert is DBNull;

                    // An empty cell in a nullable column takes a shortcut: it writes NULL and
                    // skips the type handling below.
                    if (l_dbnull == true)
                    {
                        if (l_value_db_null_erlaubt == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                                pc_enum.programm_funktion.datensatz_anlegen) // ok
                            {
                                // Positional INSERT value, for example NULL, .
                                l_sql += "NULL, ";
                            }

                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                                pc_enum.programm_funktion.datensatz_aendern) // ok
                            {
                                // UPDATE assignment, for example "NOTE" = NULL, .
                                l_sql += "\"";
                                l_sql += l_ds_name;
                                l_sql += "\"";
                                l_sql += " = NULL, ";
                            }

                            // Goes to the next column, so the CAST code and the l_try_ok check are
                            // not reached for this column.
                            continue;
                        }
                    }

                    //                    stelle "Default-Wert in Tabellenspalte fehlt"

                    if (l_dbnull == true)
                    {
                        l_abfrage = string.Empty;
                        // An exact filter on the trimmed RDB$FIELD_NAME, for example
                        // TRIM(RDB$FIELD_NAME) = 'PRICE'. It still matches when the stored name has
                        // trailing blanks, and only the first matching row is read below.
                        l_abfrage = cls_texte.p_f_format(new object[] { "TRIM({0}) = '{1}'", "RDB$FIELD_NAME", l_ds_name });

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        try
                        {
                            q = checked(q + 1);
                            l_relations = null;
                            // A Select failure is caught and leaves l_relations null, which stops
                            // the method. An empty result is allowed, and the code then falls back
                            // to the type default.
                            l_relations = l_fb_tabelle_basis.p_fb_tabelle_relations.Select(l_abfrage);
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", q));
                        }

                        mm = checked(mm + 1);
                        if (l_relations == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                string.Format("{0}", mm));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_default = string.Empty;

                        // When a relation row exists, its RDB$DEFAULT_SOURCE text becomes the
                        // candidate default. A DBNull there converts to an empty string, which
                        // also sends the code to the type default.
                        if (l_relations.Length != 0)
                        {
                            try
                            {
                                q = checked(q + 1);
                                l_try_ok = false;
                                l_default = string.Empty;
                                l_default =
                                    Convert.ToString(l_relations[0]["RDB$DEFAULT_SOURCE"]);

                                l_try_ok = true;
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", q));
                            }

                            mm = checked(mm + 1);
                            if (l_try_ok == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                    string.Format("{0}", mm));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                        }

                        // With no column default, the value comes from the default of the column's
                        // Firebird type in p_fb_spalten_typen. That value is turned into a string
                        // and prepared for display, and the result becomes the value written for
                        // this column.
                        if (string.IsNullOrEmpty(l_default) == true)
                        {
                            try
                            {
                                q = checked(q + 1);
                                l_try_ok = false;
                                l_wert = null;
                                l_wert = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(l_typ)
                                    .p_DefaultValue;

                                l_default = string.Empty;
                                l_default = Convert.ToString(l_wert);
                                l_wert = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(
                                    l_default);

                                l_try_ok = true;
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", q));
                            }

                            mm = checked(mm + 1);
                            if (l_try_ok == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                    string.Format("{0}", mm));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            // l_default is cleared, so the DEFAULT-clause stripping below does not
                            // run on the type default, and l_wert keeps the prepared type default.
                            l_default = string.Empty;
                        }

                        // hier nicht
                        if (string.IsNullOrEmpty(l_default) == false)
                        {
                            // hier nicht
                            if (l_default.Length > 6)
                            {
                                // hier nicht
                                if (l_default.Substring(0, 7) == "DEFAULT")
                                {
                                    // Reached only when the default source has at least 7
                                    // characters and starts with DEFAULT, so Substring(0, 7) is
                                    // always in range. l_name is reused here as the prefix to
                                    // remove.
                                    l_name = string.Empty;
                                    l_name += "DEFAULT";
                                    l_name += " '";

                                    try
                                    {
                                        q = checked(q + 1);
                                        l_try_ok = false;

                                        if (l_default.StartsWith(l_name) == false)
                                        {
                                            l_default = l_default.Substring(7).Trim();
                                        }

                                        // Removes every occurrence of the DEFAULT-plus-quote
                                        // prefix. For DEFAULT 'abc' this leaves abc followed by a
                                        // quote.
                                        l_default = l_default.ToString().Replace(l_name, string.Empty);

                                        // hier nicht
                                        if (cls_texte.p_f_letzte_zeichen(l_default, 1) == "'")
                                        {
                                            // Drops the closing quote. In the example, abc'
                                            // becomes abc, which is then used as the column value.
                                            l_default = cls_texte.p_f_letzte_zeichen_loeschen(l_default, 1);
                                        }

                                        l_wert = l_default;

                                        l_try_ok = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", q));
                                    }

                                    mm = checked(mm + 1);
                                    if (l_try_ok == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                            string.Format("{0}", mm));
                                    }

                                    if (cls_statics.p_eigenschaften.p_stop)
                                    {
                                        break;
                                    }

                                    // Cleared after use, matching the other default branch.
                                    l_default = string.Empty;
                                }
                            }
                        }
                    }

                    // Chooses the SQL literal form by type. Branches that handle their own column
                    // end with continue. That skips the l_try_ok check after the try, which only
                    // covers the CAST path and exceptions.
                    try
                    {
                        q = checked(q + 1);
                        l_try_ok = false;
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                            pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            // For an INSERT, Char, VarChar and Text values are built by
                            // niv_pr_f_char_varchar. The result is appended directly after the
                            // previous fragment, with no column name.
                            if (l_typ == FbDbType.VarChar || l_typ == FbDbType.Char || l_typ == FbDbType.Text) // ok
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                                    pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sql += "\"";
                                    l_sql += l_ds_name;
                                    l_sql += "\"";
                                    l_sql += " = ";
                                }

                                l_name = string.Empty;
                                l_name = Convert.ToString(l_wert);

                                l_sql += niv_pr_f_char_varchar(l_typ, l_name);

                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }

                                // This continue inside the try moves to the next column. The catch
                                // and the l_try_ok check are not involved.
                                continue;
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                            pc_enum.programm_funktion.datensatz_aendern)
                        {
                            // For an UPDATE, every type in p_fb_datentypen_char_text gets a quoted
                            // column name followed by the literal that
                            // cls_code_sql.p_f_varchar_char_blob_text returns.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_typ) == true) // ok
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                                    pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sql += "\"";
                                    l_sql += l_ds_name;
                                    l_sql += "\"";
                                    l_sql += " = ";
                                }

                                l_name = string.Empty;
                                l_name = Convert.ToString(l_wert);

                                l_sql += cls_code_sql.p_f_varchar_char_blob_text(l_typ, l_name); // ok

                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }

                                continue;
                            }
                        }

                        // Date, time and timestamp types are handled in both modes. The literal
                        // comes from p_f_date_time_timestamp with the nur_zellen_mit_wert method.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_typ) == true)
                            // ok
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                                pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sql += "\"";
                                l_sql += l_ds_name;
                                l_sql += "\"";
                                l_sql += " = ";
                            }

                            l_name = string.Empty;
                            l_name = Convert.ToString(l_wert);

                            // The value is passed as its string form. Its format depends on what
                            // the DataRow holds for this column.
                            l_sql += cls_code_sql.p_f_date_time_timestamp(l_typ, l_name,
                                pc_enum.sql_string_methode.nur_zellen_mit_wert); // ok

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            continue;
                        }

                        // Floating-point text is normalized to a dot decimal separator, so a value
                        // shown as 3,5 becomes 3.5 before it goes into CAST('3.5' AS Float).
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_typ) == true) // ok
                        {
                            l_name = string.Empty;
                            l_name = Convert.ToString(l_wert);
                            l_name = l_name.Replace(",", ".");
                            l_wert = l_name;
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_typ) == true) // ok
                        {
                            // NUMERIC and DECIMAL values get the same comma-to-dot change, and
                            // their precision and scale are read from the column's metadata row
                            // for the type suffix below.
                            l_name = string.Empty;
                            l_name = Convert.ToString(l_wert);
                            l_name = l_name.Replace(",", ".");
                            l_wert = l_name;

                            l_prec = 0;
                            l_prec = cls_code_sql.p_f_decimal_numeric_numeric_precision(l_typ, l_row);

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            l_scal = 0;
                            l_scal = cls_code_sql.p_f_decimal_numeric_numeric_scale(l_typ, l_row);

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_typ) == true) // ok
                        {
                            // Boolean columns only show a warning message box and then go on to
                            // the generic CAST path below.
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(
                                "Der Datentyp 'Boolean' ist\r\nnoch nicht vollständig integriert.",
                                true);
                        }

                        // In UPDATE mode the quoted column name and " = " come before the CAST. In
                        // INSERT mode only the value is written, in position.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                            pc_enum.programm_funktion.datensatz_aendern) // ok
                        {
                            l_sql += "\"";
                            l_sql += l_ds_name;
                            l_sql += "\"";
                            l_sql += " = ";
                        }

                        // All remaining types go in as a string literal cast to the target type,
                        // so the database converts the text.
                        l_sql += "CAST('"; // ok
                        // Single quotes are doubled inside the literal, for example O'Neil becomes
                        // 'O''Neil'.
                        l_sql += Convert.ToString(l_wert).Replace("'", "''");
                        l_sql += "' AS ";
                        // Appends the FbDbType enum name, for example Integer or Float, as the SQL
                        // target type; Double is written as DOUBLE PRECISION.
                        l_sql += l_typ == FbDbType.Double ? "DOUBLE PRECISION" : l_typ.ToString();

                        // hier nicht
                        if (l_typ == FbDbType.Decimal)
                        {
                            // DECIMAL needs its size in the cast. With precision 18 and scale 2,
                            // the value 12.50 becomes CAST('12.50' AS Decimal(18,2)).
                            l_sql += "(";
                            l_sql += l_prec;
                            l_sql += ",";
                            l_sql += l_scal;
                            l_sql += ")";
                        }

                        // hier nicht
                        if (l_typ == FbDbType.Numeric)
                        {
                            // Same suffix for NUMERIC, using the precision and scale read above.
                            l_sql += "(";
                            l_sql += l_prec;
                            l_sql += ",";
                            l_sql += l_scal;
                            l_sql += ")";
                        }

                        // Closes the cast and adds the separator that is trimmed after the last
                        // column.
                        l_sql += "), ";
                        l_try_ok = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", q));
                    }

                    // Runs for the CAST path, or after an exception, when l_try_ok was not set.
                    // Both stop the method.
                    mm = checked(mm + 1);
                    if (l_try_ok == false)
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                            string.Format("{0}", mm));

                    // break - for
                    if (cls_statics.p_eigenschaften.p_stop)
                        break;
                }

                j = 0;

                // break - spalten
                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                // Drops the last two characters, which are the ", " the final column fragment ends
                // with. INSERT INTO "T" VALUES (1, 'a', then becomes INSERT INTO "T" VALUES (1,
                // 'a'.
                l_sql = cls_texte.p_f_letzte_zeichen_loeschen(l_sql, 2);

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                    pc_enum.programm_funktion.datensatz_anlegen) // ok
                {
                    // Finishes the INSERT, for example INSERT INTO "T" VALUES (1, 'a');.
                    l_sql += ");";
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion ==
                    pc_enum.programm_funktion.datensatz_aendern) // ok
                {
                    l_row_org = null;
                    // The WHERE clause uses the values from before the edit. An UPDATE that
                    // changes a key column still finds the stored row by its old key.
                    l_row_org = l_datensatz.p_dt_row_org;

                    mm = checked(mm + 1);
                    if (l_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                            string.Format("{0}", mm));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // Each key column below adds "COL" = value AND, and the last five characters
                    // are trimmed afterwards.
                    l_sql += " WHERE ";

                    m = 0;
                    m = l_fb_tabelle_basis.p_fb_primary_keys.Count;

                    // Walks every primary key and each of its columns, so composite keys add one
                    // condition per column.
                    for (i = 0; i < m; i = checked((int)(i + 1)))
                    {
                        l_fb_primary_key = null;
                        l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[i];

                        pp = 0;
                        pp = l_fb_primary_key.p_fb_spalte_liste.Count;

                        for (l = 0; l < pp; l = checked((int)(l + 1)))
                        {
                            l_fb_primary_key_spalte = null;
                            l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l];

                            // Reuses l_typ for the key column's type, which decides whether the
                            // value gets quotes.
                            l_typ = l_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;

                            l_sql += "\"";
                            l_sql += l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName;
                            l_sql += "\"";
                            l_sql += " = ";

                            // Char, date/time/timestamp and Text key values are enclosed in single
                            // quotes, and other types are written bare. Each group adds one
                            // opening quote here and one closing quote after the value.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_typ) == true) // ok
                            {
                                l_sql += "'";
                            }

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_typ) ==
                                true) // ok
                            {
                                l_sql += "'";
                            }

                            if (l_typ == FbDbType.Text) // ok
                            {
                                l_sql += "'";
                            }

                            // Reads the original value by key column name and doubles any single
                            // quotes. An integer key 7 gives "ID" = 7.
                            l_sql += Convert.ToString(l_row_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName], cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_typ) ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture).Replace("'", "''"); // ok

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_typ) == true) // ok
                            {
                                l_sql += "'";
                            }

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_typ) ==
                                true) // ok
                            {
                                l_sql += "'";
                            }

                            if (l_typ == FbDbType.Text) // ok
                            {
                                l_sql += "'";
                            }

                            // Boolean key columns only show a warning, and their value is still
                            // written.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_typ) == true) // ok
                            {
                                cls_msgbox.p_f_frm_msgbox_warnung_ok(
                                    "Der Datentyp 'Boolean' ist\r\nnoch nicht vollständig integriert.",
                                    true);
                            }

                            // Every condition gets the separator, including the last one.
                            l_sql += " AND ";
                        }

                        l = 0;

                        if (cls_statics.p_eigenschaften.p_stop)
                            break;
                    }

                    i = 0;

                    // hier nicht
                    if (cls_statics.p_eigenschaften.p_stop)
                        break;

                    // n is the primary key count found before the statement was built. With no
                    // keys, cls_code.p_f_where_fuer_tabellen_ohne_primary_key builds the
                    // conditions from the original row, and an empty result stops the method.
                    if (n == 0)
                    {
                        l_sql = cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis,
                            l_datensatz.p_dt_row_org,
                            l_sql);

                        mm = checked(mm + 1);
                        if (string.IsNullOrEmpty(l_sql) == true)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                                string.Format("{0}", mm));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    // Cuts the last five characters, the length of " AND ". For example, UPDATE
                    // "T" SET "NAME" = 'x' WHERE "ID" = 7 AND becomes a finished statement once
                    // the semicolon is added.
                    l_sql = l_sql.Substring(0, l_sql.Length - 5);
                    l_sql += ";";
                }

                l_bo = false;
                // Runs the finished statement against the table's database. Its success is the
                // only thing that can set l_ok.
                l_bo = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(
                    l_fb_tabelle_basis.p_fb_datenbank, l_sql, false, l_einzel_modus);

                mm = checked(mm + 1);
                if (l_bo == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                // Reached only after a successful execution.
                l_ok = true;
            }

            zz = 0;
            // l_dt is the DataTable the edited row belongs to, or null if the second loop did not
            // run. It goes to the dispose helper here, and the helper's return value replaces the
            // reference.
            l_dt = cls_dispose.p_f_dispose_datatable(l_dt);

            l_dra = null;
            l_relations = null;
            l_dt = null;
            l_row = null;
            l_row_org = null;
            l_wert = null;
            return l_ok;
        }

        /// <summary>
        /// Moves the rows selected in the table's data grid into that grid window's
        /// p_liste_geloeschte_dt_rows and removes them from the bound DataTable. No SQL is run
        /// here. Returns true only when at least one row was selected and every step succeeded.
        /// </summary>
        internal static bool niv_p_f_fb_datensaetze_loeschen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            frm_dgv l_frm_dgv_suche = null;
            cls_datensatz l_datensatz = null;
            Form l_form = null;
            DataTable l_dt_source = null;
            DataRow l_dr_neu = null;
            DataRow l_row_aktiv = null;
            DataGridViewSelectedRowCollection l_skc = null;
            DataGridViewRow l_skr = null;
            bool l_ok = false;
            bool l_try_ok = false;
            int i = 0;
            int k = 0;

            int l = 0;
            int m = 0;
            int mm = 0;
            int nn = 0;
            byte a = 0;
            byte tt = 0;

            l_ok = false;
            a = 1;
            tt = a;

            for (; tt == a; tt = checked((byte)(tt + 1)))
            {
                mm = checked(mm + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                nn = 0;
                // Windows registered for the table's database. The scan looks for a frm_dgv window
                // and stops at the first one whose table is this one.
                nn = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Count;

                for (k = 0; k < nn; k = checked((int)(k + 1)))
                {
                    l_form = null;
                    l_form = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster[k];

                    // Only frm_dgv windows are converted and compared. Other forms in the list are
                    // skipped.
                    if ((l_form is frm_dgv) == false)
                    {
                        continue;
                    }

                    l_frm_dgv_suche = null;
                    l_frm_dgv_suche = cls_konvertierung.p_f_object_als_frm_dgv(l_form);

                    if (l_frm_dgv_suche == null)
                    {
                        continue;
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    if (l_frm_dgv_suche.p_fb_tabelle_basis == l_fb_tabelle_basis)
                    {
                        break;
                    }
                }

                k = 0;
                mm = checked(mm + 1);
                // At this point the variable is null only if the list held no frm_dgv window at
                // all. That case stops the method.
                if (l_frm_dgv_suche == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                l_frm_dgv_suche = null;
                // The grid that is actually used is the table's own p_frm_dgv_daten, which
                // replaces the window found by the scan.
                l_frm_dgv_suche = l_fb_tabelle_basis.p_frm_dgv_daten;

                mm = checked(mm + 1);
                if (l_frm_dgv_suche == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Format("{0}", mm));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                l_skc = null;
                // The selected rows are read while the grid is still bound.
                l_skc = l_frm_dgv_suche.p_dgv_daten.SelectedRows;

                m = 0;
                m = l_skc.Count;

                // With no selection nothing changes, and the method returns false.
                if (m == 0)
                {
                }
                else
                {
                    // Set before the grid is unbound and rows are removed, and cleared again
                    // before the two refresh calls at the end.
                    l_frm_dgv_suche.p_dgv_nicht_aktualisieren = true;

                    l_dt_source = null;
                    // The grid is expected to be bound through a BindingSource whose DataSource is
                    // a DataTable. That DataTable is the one rows are removed from.
                    l_dt_source =
                        (l_frm_dgv_suche.p_dgv_daten.DataSource as BindingSource).DataSource as DataTable;

                    DataRow[] l_rows_aktiv =
                        l_skc.Cast<DataGridViewRow>().Select(r => (r.DataBoundItem as DataRowView)?.Row).ToArray();

                    // Unbinds the grid and the binding source before removing rows, so the
                    // removals are not pushed to the grid one row at a time.
                    l_frm_dgv_suche.p_dgv_daten.DataSource = null;
                    l_frm_dgv_suche.p_binding_source_daten.DataSource = null;

                    // Records the start time in ticks. Only the elapsed seconds are computed from
                    // it afterwards.
                    double value_ticks_Start = 0;
                    double value_ticks_Stop = 0;
                    double value_ticks_Result = 0;
                    value_ticks_Start = DateTime.Now.Ticks;

                    try
                    {
                        l = checked(l + 1);
                        l_try_ok = false;

                        for (i = 0; i < m; i = checked((int)(i + 1)))
                        {
                            l_skr = null;
                            l_skr = l_skc[i];

                            l_row_aktiv = null;
                            // Each selected grid row is bound to a DataRowView, and its Row is the
                            // DataTable row to remove.
                            l_row_aktiv = l_rows_aktiv[i];

                            l_datensatz = null;
                            l_datensatz = new cls_datensatz(null);

                            l_dr_neu = null;
                            // NewRow gives a detached row with the same schema. It is not added to
                            // the table, so it keeps its values after the original is removed.
                            l_dr_neu = l_dt_source.NewRow();
                            // The value array is cloned, so the copy has its own array of the
                            // row's values.
                            l_dr_neu.ItemArray = (object[])(l_row_aktiv.ItemArray.Clone());

                            l_datensatz.p_dt_row = l_dr_neu;

                            // Marks the copy as a delete in the cls_datensatz wrapper. The
                            // detached DataRow has its own state.
                            l_datensatz.p_dt_row_state = DataRowState.Deleted;

                            // The pending list on the grid window keeps one copy for each removed
                            // row, in selection order.
                            l_frm_dgv_suche.p_liste_geloeschte_dt_rows.Add(l_datensatz);

                            // Rows.Remove takes the row out of the table at once, without keeping
                            // a deleted row there, so the pending list is the only remaining
                            // record of it.
                            l_dt_source.Rows.Remove(l_row_aktiv);
                        }

                        // A stop raised inside the loop breaks out of the single-pass loop from
                        // here, and l_try_ok stays false.
                        i = 0;

                        // break - for
                        if (cls_statics.p_eigenschaften.p_stop)
                            break;

                        l_try_ok = true;
                    }
                    catch (Exception ex)
                    {
                        // The error id is the try counter l, which is 1 here.
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l));
                    }

                    mm = checked(mm + 1);
                    if (l_try_ok == false)
                    {
                        l_frm_dgv_suche.p_dgv_nicht_aktualisieren = false;
                        l_frm_dgv_suche.p_binding_source_daten.DataSource = l_dt_source;
                        l_frm_dgv_suche.p_dgv_daten.DataSource = l_frm_dgv_suche.p_binding_source_daten;
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                            string.Format("{0}", mm));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                        break;

                    value_ticks_Stop = DateTime.Now.Ticks;
                    // A tick is 100 nanoseconds, so dividing by 10,000,000 gives seconds;
                    // 25,000,000 ticks give 2.5.
                    value_ticks_Result = (value_ticks_Stop - value_ticks_Start) / 10000000;

                    l_frm_dgv_suche.p_dgv_nicht_aktualisieren = false;

                    // Called after the flag is cleared and all rows are removed, then the
                    // navigation buttons are shown again.
                    l_frm_dgv_suche.p_v_dgv_daten_rows_removed_daten_mode();
                    l_frm_dgv_suche.p_v_navigations_buttons_anzeigen();
                    l_ok = true;
                }
            }

            tt = 0;
            l_frm_dgv_suche = null;
            l_datensatz = null;
            l_form = null;
            l_dt_source = null;
            l_dr_neu = null;
            l_row_aktiv = null;
            l_skc = null;
            l_skr = null;
            return l_ok;
        }


        /// <summary>
        /// Closes the connection through cls_fb_db_verbindung, passing null. Returns true only when
        /// that call reports success.
        /// </summary>
        private bool niv_p_f_fb_db_connection_close()
        {
            cls_startwerte.p_v_default();
            bool l_ok = false;
            bool l_bo = false;
            int l_n = 0;
            byte a = 0;
            byte tt = 0;


            l_ok = false;

            // wiederholen/schleife - anfang
            a = 1;
            tt = a;

            for (; tt == a; tt = checked((byte)(tt + 1)))
            {

                l_bo = false;
                l_bo = cls_fb_db_verbindung.p_f_fb_db_connection_close(null);

                l_n = checked(l_n + 1);
                if (l_bo == false)
                {
                    // The error text is the instance's ToString result followed by the check
                    // counter, for example " - 1".
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Concat(this, " - ", l_n));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Reached only when the close succeeded and no stop was raised.
                l_ok = true;
            }

            // wiederholen/schleife - ende
            tt = 0;

            return l_ok;
        }




        /// <summary>
        /// Looks up a table by name among all tables through
        /// cls_code_fb.p_f_fb_tabelle_aus_allen_tabellen, passing null as the first argument.
        /// Returns the found table, or null when the name is empty or nothing matches.
        /// </summary>
        private cls_fb_tabelle_basis niv_p_f_tabelle_item(string l_tabelle_name)
        {
            cls_startwerte.p_v_default();
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            int l_n = 0;
            byte a = 0;
            byte tt = 0;

            l_fb_tabelle_basis = null;
            a = 1;
            tt = a;

            // wiederholen/schleife - anfang
            for (; tt == a; tt = checked((byte)(tt + 1)))
            {

                l_n = checked(l_n + 1);
                // An empty or null name reports error 1, and the lookup is not run when that sets
                // the stop flag.
                if (string.IsNullOrEmpty(l_tabelle_name) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        string.Concat(this, " - ", l_n));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_code_fb.p_f_fb_tabelle_aus_allen_tabellen(null, l_tabelle_name);
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_n = checked(l_n + 1);
                if (l_fb_tabelle_basis == null)
                {
                    // A name that is not found calls p_f_err with false, false, false instead of
                    // the hard-failure flags used for the empty name. Either way the method
                    // returns null.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false,
                        string.Concat(this, " - ", l_n));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            // wiederholen/schleife - ende
            tt = 0;

            // Holds the lookup result, or null when the lookup did not run or found nothing.
            return l_fb_tabelle_basis;
        }
    }
}
