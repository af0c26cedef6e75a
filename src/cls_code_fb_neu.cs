/*
 * Reads Firebird column metadata into a table's column DataTable and column list, loads
 * parameterised query results, and writes grid edits on a Firebird view back to the view's base
 * tables. For views it queries the RDB$ system tables for the source SQL, the base relations, the
 * table column behind each view column and each base's key column, and parses WHERE or JOIN text
 * into table.column pairs. Methods coordinate through the global flag
 * cls_statics.p_eigenschaften.p_stop: a failed check sets it, and later framed steps are skipped.
 * Saving resolves columns again per edited row, confirms that the key selects one row, then sends
 * one UPDATE per changed cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    /// <summary>
    /// All members are static. Every method except the three SQL quoting helpers at the end follows
    /// one frame. A one-pass check loop tests the arguments. A one-pass work loop runs only if
    /// p_stop is still false after the checks. Cleanup code then runs whether or not the work
    /// finished.
    /// </summary>
    internal class cls_code_fb_neu
    {
        /// <summary>
        /// Makes sure the table's column DataTable is filled, reloading it when it is null or has
        /// no columns or no rows, and then rebuilds p_liste_fb_spalten from it. Returns true only
        /// when the rebuilt list holds at least one column. Any failed step sets p_stop and leaves
        /// the result false.
        /// </summary>
        internal static bool p_f_fb_spalten_aktualisieren(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();
            int anzahl_spalten = 0;
            int anzahl_columns = 0;
            int anzahl_rows = 0;
            bool ergebnis = false;
            bool verbindung_geschlossen = false;
            bool neu_einlesen = false;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte schritt_1 = 0;
            byte schritt_2 = 0;
            ergebnis = false;
            freigabe = 1;
            pruefung = 1;
            // Runs at most once: pruefung and freigabe both start at 1, the increment makes
            // pruefung 2 and ends the loop, and break leaves it earlier. The checked byte add
            // cannot overflow, because the loop never gets past 2.
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                // fehler_nummer grows before each check, so every check reports its own number to
                // cls_stop.p_f_err; here 1 stands for a null table argument.
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            // Setting freigabe to 0 makes the next loop's start value 1 unequal to it, so the work
            // below is skipped entirely after a failed check.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            schritt_1 = 1;
            // Step 1 also runs at most once. Its break at the !neu_einlesen test is the normal
            // exit when the cached column table can be reused, and it falls through to step 2.
            for (; schritt_1 == freigabe; schritt_1 = checked((byte)(schritt_1 + 1u)))
            {
                // A reload is needed in three cases: the column table is null, it has no columns,
                // or it has columns but no rows.
                neu_einlesen = false;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    neu_einlesen = true;
                }
                else
                {
                    anzahl_columns = 0;
                    anzahl_columns = l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count;
                    if (anzahl_columns == 0)
                    {
                        neu_einlesen = true;
                    }
                    else
                    {
                        anzahl_rows = 0;
                        anzahl_rows = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                        if (anzahl_rows == 0)
                        {
                            neu_einlesen = true;
                        }
                    }
                }
                if (!neu_einlesen)
                {
                    break;
                }
                l_fb_tabelle_basis.p_dt_fb_spalten = null;
                // The close flag is false so the connection stays open for step 2; closing is
                // decided once at the end of this method.
                l_fb_tabelle_basis.p_dt_fb_spalten = p_f_fb_tabelle_spalten_aktualisieren_ausfuehren(l_fb_tabelle_basis, false);
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            schritt_1 = 0;
            // A failed reload stops here, so step 2 never builds a list from a missing column
            // table.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            schritt_2 = 1;
            for (; schritt_2 == freigabe; schritt_2 = checked((byte)(schritt_2 + 1u)))
            {
                // The table's current list is passed as the list to reuse; the called method
                // clears and refills it and returns it, and the result is stored back on the
                // table.
                l_fb_tabelle_basis.p_liste_fb_spalten = p_f_liste_fb_spalten_aus_tabelle_fb_spalten(l_fb_tabelle_basis, l_fb_tabelle_basis.p_liste_fb_spalten);
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_tabelle_basis.p_liste_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                anzahl_spalten = 0;
                anzahl_spalten = l_fb_tabelle_basis.p_liste_fb_spalten.Count;
                fehler_nummer = checked(fehler_nummer + 1);
                // An empty list counts as failure, so a table whose column DataTable yields no
                // column objects returns false even without an exception.
                if (anzahl_spalten == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // Reached only when both steps passed without a stop.
                ergebnis = true;
            }
            schritt_2 = 0;
            // The close runs after both steps whether they succeeded or not, because the reload
            // calls above always keep the connection open.
            if (l_datenbank_verbindung_schliessen == true)
            {
                verbindung_geschlossen = false;
                verbindung_geschlossen = cls_code_fb_verbindung.p_f_fb_connection_close(l_fb_tabelle_basis.p_fb_datenbank);
            }
            return ergebnis;
        }

        /// <summary>
        /// Returns a DataTable that describes the table's columns. In direct-input output mode it
        /// is derived from the columns of the data already held in p_dt_fb_daten. Otherwise it
        /// comes from the reader schema of a one-row query against the table. Returns null and sets
        /// p_stop on failure.
        /// </summary>
        internal static cls_datatable p_f_fb_tabelle_spalten_aktualisieren_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();
            cls_datatable dt_spalten = null;
            string sql_string = null;
            bool verbindung_geschlossen = false;
            cls_datatable ergebnis = null;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = null;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                // In direct-input output mode the in-memory result set is described instead of the
                // database table, so this branch makes no database call.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.direkteingabe_ausfuehren_datenausgabe)
                {
                    dt_spalten = null;
                    dt_spalten = new cls_datatable();
                    // Six columns with German names describe each data column. For example, a
                    // column at ordinal 2 named NAME with AllowDBNull true, no default and no
                    // length limit gives the row 2, NAME, System.String, True, NULL, -1. The bool
                    // goes into a string column as its text form, and a DBNull default is written
                    // as the word NULL.
                    dt_spalten.Columns.Add("POSITION", typeof(int));
                    dt_spalten.Columns.Add("SPALTENNAME", typeof(string));
                    dt_spalten.Columns.Add("DATENTYP", typeof(string));
                    dt_spalten.Columns.Add("ERLAUGT_DBNULL", typeof(string));
                    dt_spalten.Columns.Add("STANDARDWERT", typeof(string));
                    dt_spalten.Columns.Add("MAX_LAENGE", typeof(int));
                    foreach (DataColumn spalte in l_fb_tabelle_basis.p_dt_fb_daten.Columns)
                    {
                        dt_spalten.Rows.Add(new object[]
                        {
                            spalte.Ordinal,
                            spalte.ColumnName,
                            spalte.DataType.FullName,
                            spalte.AllowDBNull,
                            ((spalte.DefaultValue == DBNull.Value) ? "NULL" : Convert.ToString(spalte.DefaultValue)),
                            spalte.MaxLength
                        });
                    }
                }
                else
                {
                    sql_string = string.Empty;
                    // FIRST 1 keeps the query to at most one row, because only the result's schema
                    // is needed. The name is put in double quotes, so it is matched as an exact,
                    // case-sensitive identifier; for a table named KUNDE the text is SELECT FIRST
                    // 1 * FROM "KUNDE";
                    sql_string = string.Format("SELECT FIRST 1 * FROM \"{0}\";", (object)l_fb_tabelle_basis.p_name);
                    dt_spalten = null;
                    // The false flag leaves the connection open; the close is decided once below
                    // from this method's own flag.
                    dt_spalten = p_f_fb_tabellen_spalten_schema_auslesen(l_fb_tabelle_basis.p_fb_datenbank, l_fb_tabelle_basis, sql_string, false);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (dt_spalten == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                ergebnis = dt_spalten;
            }
            durchlauf = 0;
            // Closes the connection only on request, after both branches, so the schema read above
            // could use it.
            if (l_datenbank_verbindung_schliessen == true)
            {
                verbindung_geschlossen = false;
                verbindung_geschlossen = cls_code_fb_verbindung.p_f_fb_connection_close(l_fb_tabelle_basis.p_fb_datenbank);
            }
            dt_spalten = cls_dispose.p_f_dispose_cls_datatable(dt_spalten);
            dt_spalten = null;
            return ergebnis;
        }

        /// <summary>
        /// Executes l_sql_string on the database's connection and returns the reader schema as
        /// built and corrected by cls_fb_db_lesen.p_f_schema_auslesen_incl_korrektur for the given
        /// table. A closed connection is reopened first. Returns null and sets p_stop when an
        /// argument is missing, the connection cannot be reopened or no schema was read.
        /// </summary>
        internal static cls_datatable p_f_fb_tabellen_spalten_schema_auslesen(cls_fb_datenbank l_fb_datenbank, cls_fb_tabelle_basis l_fb_tabelle_basis, string l_sql_string, bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();
            FbCommand fb_command = null;
            FbDataReader fb_datareader = null;
            cls_datatable dt_schema = null;
            DataTable dt_temp = null;
            Exception exception = null;
            bool verbindung_ok = false;
            bool try_ok = false;
            cls_datatable ergebnis = null;
            int try_nummer = 0;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = null;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                // Any state other than Open leads to a reopen attempt through
                // cls_code_fb_verbindung; if that fails, the method stops before any SQL is
                // prepared.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    verbindung_ok = false;
                    verbindung_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (!verbindung_ok)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                // Dialect 1 databases get the SQL text adjusted by
                // cls_texte.p_f_sql_string_dialect_1. This happens before the text is logged and
                // shown, so history and display show the text actually sent.
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1)
                {
                    l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string);
                }
                // The SQL history is written only when the ini setting
                // p_ini_sql_historie_schreiben is true.
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true)
                {
                    l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string);
                }
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);
                exception = null;
                fb_command = null;
                fb_datareader = null;
                // The command is added to l_liste_fb_commands before use. The using block disposes
                // it when the block ends, while that list still refers to the same object.
                using (fb_command = new FbCommand())
                {
                    l_fb_datenbank.l_liste_fb_commands.Add(fb_command);
                    fb_command.CommandText = l_sql_string;
                    fb_command.Connection = l_fb_datenbank.p_fb_connection;
                    try
                    {
                        try_nummer = checked(try_nummer + 1);
                        try_ok = false;
                        // The reader is consumed inside this using block, so the schema is read
                        // while the reader is open.
                        using (fb_datareader = fb_command.ExecuteReader())
                        {
                            dt_schema = null;
                            dt_schema = cls_fb_db_lesen.p_f_schema_auslesen_incl_korrektur(l_fb_datenbank, l_fb_tabelle_basis, fb_datareader);
                        }
                        try_ok = true;
                    }
                    catch (Exception ex)
                    {
                        // The exception goes through cls_exception.p_f_exception_progressbar_stop
                        // with the current fehler_nummer. try_ok stays false, so the SQL text is
                        // logged just below.
                        exception = cls_exception.p_f_exception_progressbar_stop(ex, true, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (try_ok == false)
                    {
                        cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                    }
                    // Only a message containing "no permission" sets p_stop right here, with its
                    // own number. Any other failure leaves dt_schema null, and the next check
                    // stops with the following number.
                    if (exception != null)
                    {
                        fehler_nummer = checked(fehler_nummer + 1);
                        if (exception.Message.Contains("no permission") == true)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (dt_schema == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                ergebnis = dt_schema;
            }
            durchlauf = 0;
            // fb_datareader still refers to the reader from the using block; the IsClosed test
            // makes sure Close is called only on a reader that is still open.
            if (fb_datareader != null)
            {
                if (fb_datareader.IsClosed == false)
                {
                    fb_datareader.Close();
                }
            }
            // The connection is closed only on request; the reopen above does not close it on its
            // own.
            if (l_datenbank_verbindung_schliessen == true)
            {
                verbindung_ok = false;
                verbindung_ok = cls_code_fb_verbindung.p_f_fb_connection_close(l_fb_datenbank);
            }
            fb_datareader = cls_dispose.p_f_dispose_fb_datareader(fb_datareader);
            fb_command = cls_dispose.p_f_dispose_fb_command(fb_command);
            dt_schema = cls_dispose.p_f_dispose_cls_datatable(dt_schema);
            dt_temp = cls_dispose.p_f_dispose_datatable(dt_temp);
            fb_datareader = null;
            fb_command = null;
            dt_schema = null;
            dt_temp = null;
            exception = null;
            return ergebnis;
        }

        /// <summary>
        /// Turns each row of the table's column DataTable into a cls_fb_spalte via
        /// cls_code_fb_spalten_anlegen.p_f_fb_spalte_aus_datarow_v2. The column objects are
        /// appended to the table's p_liste_fb_spalten, and that list is returned. A column table
        /// with no rows is reloaded once before the conversion.
        /// </summary>
        internal static cls_liste_fb_spalten p_f_liste_fb_spalten_aus_tabelle_fb_spalten(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_liste_fb_spalten l_fb_spalten)
        {
            cls_startwerte.p_v_default();
            cls_fb_spalte fb_spalte = null;
            DataRow datarow = null;
            int anzahl_zeilen = 0;
            cls_liste_fb_spalten ergebnis = null;
            int anzahl = 0;
            int index = 0;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = null;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                anzahl_zeilen = 0;
                anzahl_zeilen = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                // Zero rows trigger one reload through
                // p_f_fb_tabelle_spalten_aktualisieren_ausfuehren with the connection kept open.
                // If the reloaded table is still empty, the check below stops.
                if (anzahl_zeilen == 0)
                {
                    l_fb_tabelle_basis.p_dt_fb_spalten = null;
                    l_fb_tabelle_basis.p_dt_fb_spalten = p_f_fb_tabelle_spalten_aktualisieren_ausfuehren(l_fb_tabelle_basis, false);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    anzahl_zeilen = 0;
                    anzahl_zeilen = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (anzahl_zeilen == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // When the list passed in is the table's own list, as in
                // p_f_fb_spalten_aktualisieren, Clear empties it so a refresh does not duplicate
                // columns. The rows are then appended to p_liste_fb_spalten.
                if (l_fb_spalten == null)
                {
                    l_fb_spalten = null;
                    l_fb_spalten = new cls_liste_fb_spalten();
                }
                else
                {
                    l_fb_spalten.Clear();
                }
                double zeit_start = 0.0;
                double zeit_ende = 0.0;
                double zeit_dauer = 0.0;
                zeit_start = DateTime.Now.Ticks;
                anzahl = 0;
                anzahl = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                index = 0;
                // Rows are converted in DataTable order, so list positions follow the rows. One
                // failed conversion ends the loop; the columns added so far stay in the list while
                // the method returns null.
                for (; index < anzahl; index = checked(index + 1))
                {
                    datarow = null;
                    datarow = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[index];
                    fb_spalte = null;
                    fb_spalte = cls_code_fb_spalten_anlegen.p_f_fb_spalte_aus_datarow_v2(l_fb_tabelle_basis, datarow);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (fb_spalte == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_fb_tabelle_basis.p_liste_fb_spalten.Add(fb_spalte);
                }
                index = 0;
                // Passes a stop from the inner for loop upward, because that loop's break only
                // leaves the for loop.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                zeit_ende = DateTime.Now.Ticks;
                zeit_dauer = zeit_ende - zeit_start;
                // The refresh time is set only after every row converted, so a failed pass keeps
                // the previous timestamp.
                l_fb_tabelle_basis.p_fb_spalten_letzte_aktualisierung = DateTime.Now;
                ergebnis = l_fb_tabelle_basis.p_liste_fb_spalten;
            }
            durchlauf = 0;
            fb_spalte = null;
            datarow = null;
            return ergebnis;
        }

        /// <summary>
        /// Runs a parameterised SELECT and returns its rows as a cls_datatable whose rows count as
        /// unchanged. Each dictionary entry becomes a command parameter with a string value.
        /// Returns null and sets p_stop when an argument is missing, the connection cannot be
        /// reopened, no reader was produced or the result has no columns.
        /// </summary>
        internal static cls_datatable p_f_fb_daten_auslesen_per_parameter_abfrage(cls_fb_datenbank l_fb_datenbank, cls_fb_tabelle_basis l_fb_tabelle_basis, string l_sql_string, Dictionary<string, string> l_dic_parameter, bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();
            FbCommand fb_command = null;
            FbDataReader fb_datareader = null;
            cls_datatable dt_daten = null;
            cls_datatable dt_aenderungen = null;
            Exception exception = null;
            int anzahl_spalten = 0;
            bool verbindung_ok = false;
            bool try_ok = false;
            cls_datatable ergebnis = null;
            int try_nummer = 0;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = null;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_dic_parameter == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    verbindung_ok = false;
                    verbindung_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (!verbindung_ok)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1)
                {
                    l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string);
                }
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true)
                {
                    l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string);
                }
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);
                fb_command = null;
                // This command is not in a using block; it and its reader stay open through Load
                // and are released by the cls_dispose calls after the work loop.
                fb_command = new FbCommand();
                l_fb_datenbank.l_liste_fb_commands.Add(fb_command);
                fb_command.CommandText = l_sql_string;
                fb_command.Connection = l_fb_datenbank.p_fb_connection;
                // Keys are used as parameter names exactly as given, so they must match the
                // placeholders in the SQL text; for example, a key @ID serves WHERE ID = @ID.
                // Values are passed as strings, not as typed values.
                foreach (KeyValuePair<string, string> parameter in l_dic_parameter)
                {
                    fb_command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }
                exception = null;
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    fb_datareader = null;
                    fb_datareader = fb_command.ExecuteReader();
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    exception = cls_exception.p_f_exception(ex, true, string.Format("{0}", (object)fehler_nummer));
                }
                if (try_ok == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }
                // As in the schema method, only a "no permission" message stops here. Other
                // failures leave fb_datareader null, which the next check then stops on.
                if (exception != null)
                {
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (exception.Message.Contains("no permission") == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (fb_datareader == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                dt_daten = null;
                dt_daten = new cls_datatable();
                // Load reads the reader's column layout and all of its rows into the new table.
                dt_daten.Load(fb_datareader);
                fehler_nummer = checked(fehler_nummer + 1);
                if (dt_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                anzahl_spalten = 0;
                anzahl_spalten = dt_daten.Columns.Count;
                fehler_nummer = checked(fehler_nummer + 1);
                // A result without columns counts as failure; a result with columns but no rows is
                // accepted.
                if (anzahl_spalten == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                dt_aenderungen = null;
                // AcceptChanges marks every loaded row unchanged, so later row states and
                // GetChanges reflect only edits made after loading.
                dt_aenderungen = cls_konvertierung.p_f_datatable_zu_cls_datatable(dt_daten.GetChanges());
                dt_daten.AcceptChanges();
                ergebnis = dt_daten;
            }
            durchlauf = 0;
            // The reader was not opened in a using block, so it is closed here if the work loop
            // left it open.
            if (fb_datareader != null)
            {
                if (fb_datareader.IsClosed == false)
                {
                    fb_datareader.Close();
                }
            }
            fb_datareader = cls_dispose.p_f_dispose_fb_datareader(fb_datareader);
            fb_command = cls_dispose.p_f_dispose_fb_command(fb_command);
            dt_daten = cls_dispose.p_f_dispose_cls_datatable(dt_daten);
            fb_command = null;
            fb_datareader = null;
            dt_daten = null;
            exception = null;
            return ergebnis;
        }

        /// <summary>
        /// Loads the view's source SQL, parses its conditions, resolves its columns with their base
        /// relations and key columns, and hands the column list to the form. Returns whether every
        /// base relation of the view has a primary key column. Failed steps set p_stop and return
        /// false; a base without a key returns false without a stop.
        /// </summary>
        internal static bool p_f_alle_benoetigten_fb_spalten_werden_angezeigt(cls_fb_view_objekte l_view, frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            List<cls_fb_view_spalte> liste_spalten = null;
            bool ergebnis = false;
            bool alle_angezeigt = false;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = false;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_view == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                l_view.p_sql_string = string.Empty;
                // The source SQL must be read before the conditions can be parsed from it; both
                // results are kept on the view object.
                l_view.p_sql_string = pr_f_fb_view_sql_string_auslesen(l_view);
                fehler_nummer = checked(fehler_nummer + 1);
                if (string.IsNullOrEmpty(l_view.p_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                l_view.p_liste_erkannte_bedingungen = null;
                l_view.p_liste_erkannte_bedingungen = pr_f_bedingungen_analysieren(l_view.p_sql_string);
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_view.p_liste_erkannte_bedingungen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                liste_spalten = null;
                // Passing null for the changed row resolves only the structure, so no new values
                // are read into the columns. Inside that method a null row is reported to
                // cls_stop.p_f_err with false as its first argument, so whether this call halts
                // depends on what that call returns.
                liste_spalten = pr_f_fb_view_spalten_auslesen_v3(l_view, l_frm_dgv, null);
                fehler_nummer = checked(fehler_nummer + 1);
                if (liste_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                if (l_frm_dgv != null)
                {
                    // The form keeps the freshly built list, so later lookups on the form use the
                    // resolved base names and key flags.
                    l_frm_dgv.p_liste_fb_view_spalten = liste_spalten;
                }
                alle_angezeigt = false;
                // This check reads the key flags that pr_f_fb_view_spalten_auslesen_v3 just set on
                // the view's base list, so it must run after it.
                alle_angezeigt = pr_f_alle_benoetigten_spalten_werden_angezeigt_v2(l_view);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                ergebnis = alle_angezeigt;
            }
            durchlauf = 0;
            liste_spalten = null;
            return ergebnis;
        }

        /// <summary>
        /// Writes the edits in the form's p_dt_daten back to the base tables of its Firebird view,
        /// one UPDATE per changed cell keyed by the base table's primary key. It first collects the
        /// modified rows and their changed cells by comparing each row with the row at the same
        /// index in p_dt_daten_bck. It then resolves each changed column to its base table, column
        /// and key. Returns true when the pass finished without p_stop.
        /// </summary>
        internal static bool p_f_view_daten_aenderungen_uebernehmen(frm_dgv l_frm_dgv, bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();
            List<cls_datatable> liste_aenderungen = null;
            List<cls_fb_view_spalte> liste_spalten = null;
            cls_fb_view_objekte view = null;
            cls_datatable dt_daten = null;
            cls_datatable dt_aenderungen = null;
            cls_datatable dt_temp = null;
            cls_datatable dt_pruefung = null;
            cls_datatable dt_view = null;
            cls_geaenderter_datensatz datensatz = null;
            cls_geaenderte_zellen zelle = null;
            DataRow zeile = null;
            DataViewRowState row_state_filter = DataViewRowState.None;
            object wert_original = null;
            object wert_geaendert = null;
            string meldung = null;
            string sql_string = null;
            string schluessel_spalte = null;
            string schluessel_wert = null;
            int anzahl_datensaetze = 0;
            bool ergebnis = false;
            bool ausgefuehrt = false;
            bool try_ok = false;
            bool kennzeichen = false;
            int zeilen_index = 0;
            int anzahl_zeilen = 0;
            int spalten_index = 0;
            int anzahl_spalten = 0;
            int try_nummer = 0;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = false;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                view = null;
                // A form without a view gets a new view object whose source SQL and conditions are
                // read here; the form's own view is used as it stands.
                if (l_frm_dgv.p_view != null)
                {
                    view = l_frm_dgv.p_view;
                }
                else
                {
                    view = new cls_fb_view_objekte();
                    view.p_sql_string = string.Empty;
                    view.p_sql_string = pr_f_fb_view_sql_string_auslesen(view);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (string.IsNullOrEmpty(view.p_sql_string))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    view.p_liste_erkannte_bedingungen = null;
                    view.p_liste_erkannte_bedingungen = pr_f_bedingungen_analysieren(view.p_sql_string);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (view.p_liste_erkannte_bedingungen == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                liste_aenderungen = null;
                liste_aenderungen = new List<cls_datatable>();
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    dt_daten = null;
                    dt_daten = l_frm_dgv.p_dt_daten;
                    dt_aenderungen = null;
                    // GetChanges covers added, deleted and modified rows, while the filter below
                    // shows only modified ones. A different count means other kinds of change
                    // exist, and that case is only flagged through cls_meldungen.p_v_todo.
                    dt_aenderungen = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_frm_dgv.p_dt_daten.GetChanges());
                    row_state_filter = DataViewRowState.None;
                    // The current filter is saved first so it can be restored both after the scan
                    // and in the catch block.
                    row_state_filter = l_frm_dgv.p_dt_daten.DefaultView.RowStateFilter;
                    // ModifiedOriginal limits DefaultView to modified rows. row_view.Row below is
                    // still the DataRow itself, and its ItemArray returns current values, so the
                    // original values come from the backup table.
                    l_frm_dgv.p_dt_daten.DefaultView.RowStateFilter = DataViewRowState.ModifiedOriginal;
                    if (dt_aenderungen.Rows.Count != l_frm_dgv.p_dt_daten.DefaultView.Count)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    dt_view = null;
                    dt_view = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_frm_dgv.p_dt_daten.DefaultView.ToTable());
                    view.p_liste_dr_mit_row_state_modified = null;
                    view.p_liste_dr_mit_row_state_modified = new List<cls_geaenderter_datensatz>();
                    foreach (DataRowView row_view in l_frm_dgv.p_dt_daten.DefaultView)
                    {
                        datensatz = null;
                        datensatz = new cls_geaenderter_datensatz();
                        datensatz.p_row_geaendert = row_view.Row;
                        datensatz.p_index_in_der_view = dt_view.Rows.IndexOf(row_view.Row);
                        datensatz.p_index_in_der_tabelle = l_frm_dgv.p_dt_daten.Rows.IndexOf(row_view.Row);
                        // Original values come from p_dt_daten_bck at the same row index, so the
                        // backup must keep the row order and count of p_dt_daten. A row not found
                        // in p_dt_daten, with index -1, gets no original row from the backup.
                        if (!(datensatz.p_index_in_der_tabelle < 0))
                        {
                            datensatz.p_row_original = l_frm_dgv.p_dt_daten_bck.Rows[datensatz.p_index_in_der_tabelle];
                        }
                        if (datensatz.p_row_original != null)
                        {
                            // Values are compared by position only when both rows have the same
                            // number of values. Equals on boxed values treats DBNull against
                            // DBNull as equal, but a value of another type, such as Int32 5
                            // against Int64 5, as different. For example, NAME changed from Meier
                            // to Maier gives one changed cell holding both values and the name
                            // NAME.
                            if (datensatz.p_row_geaendert.ItemArray.Length == datensatz.p_row_original.ItemArray.Length)
                            {
                                anzahl_spalten = 0;
                                anzahl_spalten = datensatz.p_row_geaendert.ItemArray.Length;
                                spalten_index = 0;
                                for (; spalten_index < anzahl_spalten; spalten_index = checked(spalten_index + 1))
                                {
                                    wert_original = null;
                                    wert_original = datensatz.p_row_original.ItemArray[spalten_index];
                                    wert_geaendert = null;
                                    wert_geaendert = datensatz.p_row_geaendert.ItemArray[spalten_index];
                                    if (!(wert_original.Equals(wert_geaendert)))
                                    {
                                        zelle = null;
                                        zelle = new cls_geaenderte_zellen();
                                        zelle.p_wert_original = wert_original;
                                        zelle.p_wert_geaenderter = wert_geaendert;
                                        zelle.p_spaltenname = datensatz.p_row_original.Table.Columns[spalten_index].ColumnName;
                                        datensatz.p_liste_geaenderte_zellen.Add(zelle);
                                    }
                                }
                                spalten_index = 0;
                            }
                        }
                        view.p_liste_dr_mit_row_state_modified.Add(datensatz);
                    }
                    // Restores the grid's filter after the scan, so the user's view of the rows is
                    // the same as before the save started.
                    l_frm_dgv.p_dt_daten.DefaultView.RowStateFilter = row_state_filter;
                    liste_aenderungen.Add(dt_aenderungen);
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    // row_state_filter stays None until the saved value is read, so an exception
                    // before that point leaves the filter untouched.
                    if (row_state_filter != DataViewRowState.None)
                    {
                        l_frm_dgv.p_dt_daten.DefaultView.RowStateFilter = row_state_filter;
                    }
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)try_nummer));
                }
                fehler_nummer = checked(fehler_nummer + 1);
                // A failed scan stops the whole save before any UPDATE is sent.
                if (try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    anzahl_datensaetze = 0;
                    anzahl_datensaetze = dt_aenderungen.Rows.Count;
                    anzahl_zeilen = 0;
                    anzahl_zeilen = view.p_liste_dr_mit_row_state_modified.Count;
                    zeilen_index = 0;
                    for (; zeilen_index < anzahl_zeilen; zeilen_index = checked(zeilen_index + 1))
                    {
                        datensatz = null;
                        datensatz = view.p_liste_dr_mit_row_state_modified[zeilen_index];
                        zeile = null;
                        zeile = datensatz.p_row_geaendert;
                        liste_spalten = null;
                        // Reading the view columns again with the edited row fills each column's
                        // new value from that row and recomputes base relations and key columns.
                        // With many edited rows, this repeats the system-table queries once per
                        // row.
                        liste_spalten = pr_f_fb_view_spalten_auslesen_v3(view, l_frm_dgv, zeile);
                        fehler_nummer = checked(fehler_nummer + 1);
                        if (liste_spalten == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        try_ok = false;
                        // Maps each changed grid column to its base table by view column name; a
                        // changed column with no matching view column keeps whatever
                        // p_tabellenname it already had.
                        foreach (cls_geaenderte_zellen geaenderte_zelle in datensatz.p_liste_geaenderte_zellen)
                        {
                            foreach (cls_fb_view_spalte spalte in liste_spalten)
                            {
                                if (geaenderte_zelle.p_spaltenname == spalte.p_fb_view_spaltenname)
                                {
                                    geaenderte_zelle.p_tabellenname = spalte.p_fb_tabelle_tabellenname;
                                    break;
                                }
                            }
                        }
                        try_ok = false;
                        kennzeichen = kennzeichen = false;
                        // The key check looks at the form's p_view. If the form has no view, that
                        // helper skips its test and returns true, even when a local view object
                        // was created above.
                        kennzeichen = p_f_zu_der_geaenderten_zelle_gibt_es_einen_primary_key(l_frm_dgv);
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        // A missing key shows a warning, undoes every pending edit in p_dt_daten
                        // through RejectChanges, and then stops the save for all remaining rows.
                        if (kennzeichen == false)
                        {
                            meldung = string.Empty;
                            meldung = pc_txt.benoetigte_spalten_werden_nicht_angezeigt;
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(meldung, true, null);
                        }
                        if (kennzeichen == false)
                        {
                            l_frm_dgv.p_dt_daten.RejectChanges();
                        }
                        fehler_nummer = checked(fehler_nummer + 1);
                        if (kennzeichen == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        try_ok = false;
                        foreach (cls_geaenderte_zellen geaenderte_zelle in datensatz.p_liste_geaenderte_zellen)
                        {
                            string tabellenname = geaenderte_zelle.p_tabellenname;
                            string spaltenname = geaenderte_zelle.p_spaltenname;
                            string neuer_wert = pr_f_sql_wert(geaenderte_zelle.p_wert_geaenderter);
                            cls_fb_view_spalte view_spalte = null;
                            cls_fb_view_basis_fb_tabelle_bzw_fb_view basis = null;
                            // The view column supplies the real base column name when one was
                            // resolved; otherwise the grid column name is used as it is. The base
                            // relation is the one whose column list contains this exact column
                            // object.
                            foreach (cls_fb_view_spalte spalte in view.p_liste_fb_view_spalten)
                            {
                                if (spalte.p_fb_view_spaltenname == geaenderte_zelle.p_spaltenname)
                                {
                                    view_spalte = null;
                                    view_spalte = spalte;
                                    break;
                                }
                            }
                            if (view_spalte != null)
                            {
                                if (!string.IsNullOrEmpty(view_spalte.p_fb_tabelle_spaltenname))
                                {
                                    spaltenname = view_spalte.p_fb_tabelle_spaltenname;
                                }
                                basis = null;
                                foreach (cls_fb_view_basis_fb_tabelle_bzw_fb_view basis_in_view in view.p_liste_basis_fb_tabellen_bzw_fb_views)
                                {
                                    if (basis_in_view.p_liste_spalten.Contains(view_spalte))
                                    {
                                        basis = null;
                                        basis = basis_in_view;
                                        break;
                                    }
                                }
                            }
                            // kennzeichen marks missing information: no base, no key column on it,
                            // or an empty key value. The key value is read from the edited row
                            // only if the grid has the key column; then schluessel_spalte switches
                            // from the view name to the base table's key column name. For example,
                            // view column KUNDEN_ID mapped to ID with value 42 gives ID and 42.
                            kennzeichen = false;
                            if (basis == null)
                            {
                                kennzeichen = true;
                            }
                            else
                            {
                                if (basis.p_fb_primary_key_spalte == null)
                                {
                                    kennzeichen = true;
                                }
                                else
                                {
                                    schluessel_spalte = string.Empty;
                                    schluessel_spalte = basis.p_fb_primary_key_spalte.p_fb_view_spaltenname;
                                    schluessel_wert = string.Empty;
                                    if (l_frm_dgv.p_dt_daten.Columns.Contains(schluessel_spalte))
                                    {
                                        schluessel_wert = Convert.ToString(zeile[schluessel_spalte]);
                                        schluessel_spalte = string.Empty;
                                        schluessel_spalte = basis.p_fb_primary_key_spalte.p_fb_tabelle_spaltenname;
                                    }
                                    if (string.IsNullOrEmpty(schluessel_wert))
                                    {
                                        kennzeichen = true;
                                    }
                                }
                            }
                            // On missing information, the key cell of the edited row is reset to
                            // the value from the backup row when a key column is known, and this
                            // cell is skipped by the continue below.
                            if (kennzeichen)
                            {
                                meldung = string.Empty;
                                meldung = meldung + "Es konnten nicht alle Informationen gefunden werden" + Environment.NewLine;
                                meldung = meldung + "um die Änderungen ausführen zu können.";
                                cls_msgbox.p_f_frm_msgbox_warnung_ok(meldung, true, null);
                                if (basis != null && basis.p_fb_primary_key_spalte != null)
                                {
                                    zeile[basis.p_fb_primary_key_spalte.p_fb_view_spaltenname] = datensatz.p_row_original[basis.p_fb_primary_key_spalte.p_fb_view_spaltenname];
                                }
                            }
                            if (kennzeichen)
                            {
                                continue;
                            }
                            sql_string = string.Empty;
                            // The existence query uses the same key predicate as the UPDATE, with
                            // names escaped by pr_f_sql_name and the value by pr_f_sql_text. The
                            // key is always sent as a quoted literal, for example SELECT "ID" FROM
                            // "KUNDE" WHERE "ID" = '42';
                            sql_string = "SELECT \"" + pr_f_sql_name(schluessel_spalte) + "\"" + " FROM \"" + pr_f_sql_name(tabellenname) + "\"" + " WHERE \"" + pr_f_sql_name(schluessel_spalte) + "\"" + " = '" + pr_f_sql_text(schluessel_wert) + "';";
                            dt_pruefung = null;
                            dt_pruefung = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(view.p_fb_datenbank, null, sql_string, null);
                            fehler_nummer = checked(fehler_nummer + 1);
                            if (dt_pruefung == null)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                            }
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            anzahl_datensaetze = 0;
                            anzahl_datensaetze = dt_pruefung.Rows.Count;
                            // Exactly one row must match. Zero rows or several rows mean the
                            // change cannot be tied to one record, so the key cell is reset and
                            // the cell is skipped. basis and its key column are non-null here,
                            // because kennzeichen was false.
                            if (anzahl_datensaetze != 1)
                            {
                                meldung = string.Empty;
                                meldung = meldung + "Keinen oder zu viele Datensätze gefunden." + Environment.NewLine;
                                meldung = meldung + "Die Änderungen können nicht eindeutig zugewiesen werden.";
                                cls_msgbox.p_f_frm_msgbox_warnung_ok(meldung, true, null);
                                zeile[basis.p_fb_primary_key_spalte.p_fb_view_spaltenname] = datensatz.p_row_original[basis.p_fb_primary_key_spalte.p_fb_view_spaltenname];
                            }
                            if (anzahl_datensaetze != 1)
                            {
                                continue;
                            }
                            sql_string = string.Empty;
                            // neuer_wert from pr_f_sql_wert is already quoted or NULL, so it is
                            // inserted without extra quotes. For example, NAME changed to O'Brien
                            // for ID 42 in KUNDE gives UPDATE "KUNDE" SET "NAME" = 'O''Brien'
                            // WHERE "ID" = '42';
                            sql_string = "UPDATE \"" + pr_f_sql_name(tabellenname) + "\"" + " SET \"" + pr_f_sql_name(spaltenname) + "\"" + " = " + neuer_wert + " WHERE \"" + pr_f_sql_name(schluessel_spalte) + "\"" + " = '" + pr_f_sql_text(schluessel_wert) + "';";
                            ausgefuehrt = false;
                            // Each cell is its own statement, sent through
                            // cls_fb_db_schreiben.p_f_sql_string_ausfuehren; a failed statement
                            // stops the save at that cell.
                            ausgefuehrt = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(view.p_fb_datenbank, sql_string, false, false);
                            fehler_nummer = checked(fehler_nummer + 1);
                            if (ausgefuehrt == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                            }
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                        // Passes a stop from the cell loop on to the row loop, because the inner
                        // break only leaves the foreach.
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        try_ok = false;
                    }
                    zeilen_index = 0;
                    // Leaves the work loop directly from inside the try, so a stopped pass skips
                    // the try_ok test below and keeps ergebnis false.
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)try_nummer));
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                ergebnis = true;
            }
            durchlauf = 0;
            // The close uses the view's database and runs only on request, after every UPDATE of
            // this pass was sent.
            if (l_datenbank_verbindung_schliessen == true)
            {
                ausgefuehrt = false;
                ausgefuehrt = cls_code_fb_verbindung.p_f_fb_connection_close(view.p_fb_datenbank);
            }
            dt_daten = cls_dispose.p_f_dispose_cls_datatable(dt_daten);
            dt_aenderungen = cls_dispose.p_f_dispose_cls_datatable(dt_aenderungen);
            dt_temp = cls_dispose.p_f_dispose_cls_datatable(dt_temp);
            dt_pruefung = cls_dispose.p_f_dispose_cls_datatable(dt_pruefung);
            liste_aenderungen = null;
            liste_spalten = null;
            dt_daten = null;
            dt_aenderungen = null;
            dt_temp = null;
            dt_pruefung = null;
            dt_view = null;
            datensatz = null;
            zelle = null;
            zeile = null;
            wert_original = null;
            wert_geaendert = null;
            return ergebnis;
        }

        /// <summary>
        /// Returns false when a column being checked belongs to a base relation of the form's view
        /// that has no primary key column. Otherwise it returns true, including when the form has
        /// no view, no modified-row list or no view columns. A missing key does not set p_stop, so
        /// the caller decides what false means.
        /// </summary>
        internal static bool p_f_zu_der_geaenderten_zelle_gibt_es_einen_primary_key(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            cls_fb_view_spalte view_spalte = null;
            cls_fb_view_basis_fb_tabelle_bzw_fb_view basis = null;
            DataGridViewCell zelle = null;
            DataGridViewColumn spalte = null;
            string spaltenname = null;
            bool ergebnis = false;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = false;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                zelle = null;
                // CurrentCell is null when the grid has no current cell; then the columns of all
                // recorded changed cells are checked instead.
                zelle = l_frm_dgv.p_dgv_daten.CurrentCell;
                if (l_frm_dgv.p_view != null && l_frm_dgv.p_view.p_liste_dr_mit_row_state_modified != null)
                {
                    if (l_frm_dgv.p_view.p_liste_fb_view_spalten.Count != 0)
                    {
                        // Die gerade geänderte Zelle; ohne aktuelle Zelle (beim Speichern) die geänderten Zellen.
                        List<string> liste_spaltennamen = new List<string>();
                        if (zelle != null)
                        {
                            // OwningColumn.Name is the grid column's Name, and it must equal the
                            // view column name for the lookup below to match.
                            liste_spaltennamen.Add(zelle.OwningColumn.Name);
                        }
                        else
                        {
                            foreach (cls_geaenderter_datensatz datensatz in l_frm_dgv.p_view.p_liste_dr_mit_row_state_modified)
                            {
                                foreach (cls_geaenderte_zellen geaenderte_zelle in datensatz.p_liste_geaenderte_zellen)
                                {
                                    liste_spaltennamen.Add(geaenderte_zelle.p_spaltenname);
                                }
                            }
                        }
                        bool ohne_primary_key = false;
                        foreach (string spaltenname_geaendert in liste_spaltennamen)
                        {
                            spaltenname = string.Empty;
                            spaltenname = spaltenname_geaendert;
                            view_spalte = null;
                            foreach (cls_fb_view_spalte spalte_in_view in l_frm_dgv.p_view.p_liste_fb_view_spalten)
                            {
                                if (spalte_in_view.p_fb_view_spaltenname == spaltenname)
                                {
                                    view_spalte = null;
                                    view_spalte = spalte_in_view;
                                    break;
                                }
                            }
                            // A name that is not a view column, or a column whose base is not
                            // found, does not make the result false.
                            if (view_spalte != null)
                            {
                                basis = null;
                                foreach (cls_fb_view_basis_fb_tabelle_bzw_fb_view basis_in_view in l_frm_dgv.p_view.p_liste_basis_fb_tabellen_bzw_fb_views)
                                {
                                    if (basis_in_view.p_liste_spalten.Contains(view_spalte))
                                    {
                                        basis = null;
                                        basis = basis_in_view;
                                        break;
                                    }
                                }
                                if (basis != null)
                                {
                                    if (!basis.p_primary_key_spalte_vorhanden)
                                    {
                                        ohne_primary_key = true;
                                    }
                                }
                            }
                        }
                        // break leaves the work loop before ergebnis is set, so false is returned.
                        // For example, a changed column ORT whose base has
                        // p_primary_key_spalte_vorhanden false gives false.
                        if (ohne_primary_key)
                        {
                            break;
                        }
                    }
                }
                ergebnis = true;
            }
            durchlauf = 0;
            view_spalte = null;
            basis = null;
            zelle = null;
            spalte = null;
            return ergebnis;
        }

        /// <summary>
        /// Appends to l_liste_erkannte_bedingungen one condition for each comparison in a WHERE or
        /// JOIN text whose two sides are both written as table.column, and returns the same list.
        /// All comparison and logical operators are treated alike, so the result records which
        /// columns are compared, not how they are compared.
        /// </summary>
        private static List<cls_fb_view_bedingung> pr_f_bedingungen_analysieren(List<cls_fb_view_bedingung> l_liste_erkannte_bedingungen, string l_sql_bedingung)
        {
            cls_startwerte.p_v_default();
            cls_fb_view_bedingung bedingung = null;
            List<string> liste_teile = null;
            string[] teile = null;
            string[] teile_links = null;
            string[] teile_rechts = null;
            string teil = null;
            string links = null;
            string links_tabelle = null;
            string links_spalte = null;
            string teil_text = null;
            string rechts = null;
            string rechts_tabelle = null;
            string rechts_spalte = null;
            int position = 0;
            int position_leerzeichen = 0;
            bool try_ok = false;
            List<cls_fb_view_bedingung> ergebnis = null;
            int try_nummer = 0;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = null;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_liste_erkannte_bedingungen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (string.IsNullOrEmpty(l_sql_bedingung))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    // Line breaks are removed without inserting spaces. The prefix test is
                    // case-insensitive, while the cut keeps the rest of the text in its original
                    // case.
                    l_sql_bedingung = l_sql_bedingung.Replace("\r\n", string.Empty);
                    l_sql_bedingung = l_sql_bedingung.Replace("\r", string.Empty);
                    l_sql_bedingung = l_sql_bedingung.Replace("\n", string.Empty);
                    if (l_sql_bedingung.ToLower().StartsWith("where "))
                    {
                        l_sql_bedingung = l_sql_bedingung.Substring("where ".Length);
                    }
                    else if (l_sql_bedingung.ToLower().StartsWith("join "))
                    {
                        l_sql_bedingung = l_sql_bedingung.Substring("join ".Length);
                    }
                    // Every clause that can follow the condition is renamed to GROUP BY, so one
                    // IndexOf cuts the text at the first of them. Only the all-lower and all-upper
                    // spellings with spaces on both sides are recognised.
                    l_sql_bedingung = l_sql_bedingung.Replace(" group by ", " GROUP BY ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" order by ", " GROUP BY ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" ORDER BY ", " GROUP BY ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" having ", " GROUP BY ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" HAVING ", " GROUP BY ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" with check option ", " GROUP BY ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" WITH CHECK OPTION ", " GROUP BY ");
                    position = 0;
                    position = l_sql_bedingung.IndexOf("GROUP BY");
                    if (!(position < 0))
                    {
                        l_sql_bedingung = l_sql_bedingung.Substring(0, position).Trim();
                    }
                    // Logical words become AND so the text can be split on one separator; NOT
                    // after AND gives AND AND, which is then collapsed. For example, a = b AND NOT
                    // c = d becomes a = b AND c = d.
                    l_sql_bedingung = l_sql_bedingung.Replace(" and ", " AND ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" or ", " AND ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" OR ", " AND ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" not ", " AND ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" NOT ", " AND ");
                    l_sql_bedingung = l_sql_bedingung.Replace(" AND AND ", " AND ");
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)try_nummer));
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                liste_teile = null;
                liste_teile = new List<string>();
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    // Splits on each " AND " from the left. The text after the last separator
                    // becomes the final part, so a text without AND yields one part.
                    while (l_sql_bedingung.Contains(" AND ") == true)
                    {
                        position = 0;
                        position = l_sql_bedingung.IndexOf(" AND ");
                        if (!(position < 0))
                        {
                            teil_text = string.Empty;
                            teil_text = l_sql_bedingung.Substring(0, position);
                            liste_teile.Add(teil_text);
                            l_sql_bedingung = l_sql_bedingung.Substring(checked(position + " AND ".Length));
                        }
                    }
                    liste_teile.Add(l_sql_bedingung);
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)try_nummer));
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    foreach (string bedingung_text in liste_teile)
                    {
                        teil = string.Empty;
                        teil = bedingung_text;
                        // Every comparison operator written with spaces on both sides becomes " =
                        // ", so each part splits into two sides. A part without such an operator,
                        // or with more than one, gives no condition.
                        teil = teil.Replace(" <> ", " = ");
                        teil = teil.Replace(" != ", " = ");
                        teil = teil.Replace(" ~= ", " = ");
                        teil = teil.Replace(" ^= ", " = ");
                        teil = teil.Replace(" < ", " = ");
                        teil = teil.Replace(" > ", " = ");
                        teil = teil.Replace(" >= ", " = ");
                        teil = teil.Replace(" <= ", " = ");
                        teil = teil.Replace(" !> ", " = ");
                        teil = teil.Replace(" ~> ", " = ");
                        teil = teil.Replace(" ^> ", " = ");
                        teil = teil.Replace(" !< ", " = ");
                        teil = teil.Replace(" ~< ", " = ");
                        teil = teil.Replace(" ^< ", " = ");
                        teile = null;
                        teile = System.Text.RegularExpressions.Regex.Split(teil, " = ");
                        if (teile.Length == 2)
                        {
                            links = string.Empty;
                            links = teile[0].Trim();
                            // Of a side containing spaces, only the last word is kept, which drops
                            // keywords written before the column, such as ON; for example, B ON
                            // A.ID becomes A.ID.
                            if (links.Contains(" ") == true)
                            {
                                position_leerzeichen = 0;
                                position_leerzeichen = links.LastIndexOf(" ");
                                if (!(position_leerzeichen < 0))
                                {
                                    links = links.Substring(position_leerzeichen).Trim();
                                }
                                else
                                {
                                    cls_meldungen.p_v_todo();
                                }
                            }
                            // A side with exactly one dot is split into the name before the dot
                            // and the column after it; other dot counts are only flagged through
                            // cls_meldungen.p_v_todo.
                            if (links.Contains("."))
                            {
                                teile_links = null;
                                teile_links = links.Split('.');
                                if (teile_links.Length == 2)
                                {
                                    links_tabelle = string.Empty;
                                    links_tabelle = teile_links[0];
                                    links_spalte = string.Empty;
                                    links_spalte = teile_links[1];
                                }
                                else
                                {
                                    cls_meldungen.p_v_todo();
                                }
                            }
                            rechts = string.Empty;
                            rechts = teile[1].Trim();
                            if (rechts.Contains(" ") == true)
                            {
                                position_leerzeichen = 0;
                                position_leerzeichen = rechts.LastIndexOf(" ");
                                if (!(position_leerzeichen < 0))
                                {
                                    rechts = rechts.Substring(position_leerzeichen).Trim();
                                }
                                else
                                {
                                    cls_meldungen.p_v_todo();
                                }
                            }
                            if (rechts.Contains("."))
                            {
                                teile_rechts = null;
                                teile_rechts = rechts.Split('.');
                                if (teile_rechts.Length == 2)
                                {
                                    rechts_tabelle = string.Empty;
                                    rechts_tabelle = teile_rechts[0];
                                    rechts_spalte = string.Empty;
                                    rechts_spalte = teile_rechts[1];
                                }
                                else
                                {
                                    cls_meldungen.p_v_todo();
                                }
                            }
                            // A condition is recorded only when all four names are present.
                            // Surrounding double quotes are trimmed, so "A"."ID" and A.ID give the
                            // same names. The table part is whatever name or alias was written
                            // before the dot.
                            if (string.IsNullOrEmpty(links_tabelle) == false)
                            {
                                if (string.IsNullOrEmpty(links_spalte) == false)
                                {
                                    if (string.IsNullOrEmpty(rechts_tabelle) == false)
                                    {
                                        if (string.IsNullOrEmpty(rechts_spalte) == false)
                                        {
                                            bedingung = null;
                                            bedingung = new cls_fb_view_bedingung();
                                            bedingung.p_teil_1_fb_tabellenname = links_tabelle.Trim('"');
                                            bedingung.p_teil_1_fb_spaltenname = links_spalte.Trim('"');
                                            bedingung.p_teil_2_fb_tabellenname = rechts_tabelle.Trim('"');
                                            bedingung.p_teil_2_fb_spaltenname = rechts_spalte.Trim('"');
                                            l_liste_erkannte_bedingungen.Add(bedingung);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            cls_meldungen.p_v_todo();
                        }
                    }
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)try_nummer));
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                ergebnis = l_liste_erkannte_bedingungen;
            }
            durchlauf = 0;
            bedingung = null;
            liste_teile = null;
            teile = null;
            teile_links = null;
            teile_rechts = null;
            return ergebnis;
        }

        /// <summary>
        /// Runs l_sql_string and returns the value of column l_gesuchte_spalte in the first row as
        /// text, with line breaks turned into spaces and the ends trimmed. Returns an empty string
        /// when there is no row or the value is empty; that case ends the work loop without setting
        /// p_stop.
        /// </summary>
        private static string pr_f_daten_auslesen(cls_fb_datenbank l_fb_datenbank, string l_sql_string, string l_gesuchte_spalte, bool l_datenbank_verbindung_schliessen)
        {
            cls_startwerte.p_v_default();
            string wert = null;
            bool verbindung_ok = false;
            bool try_ok = false;
            string ergebnis = null;
            int try_nummer = 0;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = string.Empty;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    verbindung_ok = false;
                    verbindung_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);
                    fehler_nummer = checked(fehler_nummer + 1);
                    if (!verbindung_ok)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    using (FbCommand fb_command = new FbCommand(l_sql_string, l_fb_datenbank.p_fb_connection))
                    {
                        using (FbDataReader fb_datareader = fb_command.ExecuteReader())
                        {
                            // Only the first row is read; any further rows of the result are
                            // ignored.
                            if (fb_datareader.HasRows == true)
                            {
                                fb_datareader.Read();
                                wert = string.Empty;
                                wert = Convert.ToString(fb_datareader[l_gesuchte_spalte]);
                                // Replacing CR LF before the single characters turns each pair
                                // into one space, not two.
                                wert = wert.Replace("\r\n", " ");
                                wert = wert.Replace("\r", " ");
                                wert = wert.Replace("\n", " ");
                                wert = wert.Trim();
                            }
                        }
                    }
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)try_nummer));
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // An empty value ends the loop before ergebnis is set, so the caller gets the
                // empty string set at the start.
                if (string.IsNullOrEmpty(wert))
                {
                    break;
                }
                ergebnis = wert;
            }
            durchlauf = 0;
            if (l_datenbank_verbindung_schliessen == true)
            {
                verbindung_ok = false;
                verbindung_ok = cls_code_fb_verbindung.p_f_fb_connection_close(l_fb_datenbank);
            }
            return ergebnis;
        }

        /// <summary>
        /// Reads the view's SELECT source from RDB$RELATIONS.RDB$VIEW_SOURCE by the view name. An
        /// empty result, including a name that has no stored source, sets p_stop and returns an
        /// empty string.
        /// </summary>
        private static string pr_f_fb_view_sql_string_auslesen(cls_fb_view_objekte l_view)
        {
            cls_startwerte.p_v_default();
            string sql_string = null;
            string view_source = null;
            string ergebnis = null;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = string.Empty;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_view == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                sql_string = string.Empty;
                // The view name is inserted as a quoted literal through pr_f_sql_text, which
                // doubles any single quote in it.
                sql_string = "SELECT \"RDB$VIEW_SOURCE\" FROM \"RDB$RELATIONS\" WHERE \"RDB$RELATION_NAME\" = '" + pr_f_sql_text(l_view.p_name) + "';";
                view_source = string.Empty;
                view_source = pr_f_daten_auslesen(l_view.p_fb_datenbank, sql_string, "RDB$VIEW_SOURCE", false);
                fehler_nummer = checked(fehler_nummer + 1);
                if (string.IsNullOrEmpty(view_source))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                ergebnis = view_source;
            }
            durchlauf = 0;
            return ergebnis;
        }

        /// <summary>
        /// Builds the view's column list from RDB$RELATION_FIELDS and links each column to the
        /// table column that shares its RDB$FIELD_SOURCE. Columns are grouped by base relation on
        /// l_view.p_liste_basis_fb_tabellen_bzw_fb_views, and for each base the first column found
        /// to be a primary key is marked. With a changed row, each column also gets that row's
        /// value as text. Stores the list on the view and returns it.
        /// </summary>
        private static List<cls_fb_view_spalte> pr_f_fb_view_spalten_auslesen_v3(cls_fb_view_objekte l_view, frm_dgv l_frm_dgv, DataRow l_geanderte_zeile)
        {
            cls_startwerte.p_v_default();
            List<cls_fb_view_spalte> liste_spalten = null;
            cls_fb_tabelle_basis fb_tabelle = null;
            cls_fb_view_basis_fb_tabelle_bzw_fb_view basis = null;
            cls_fb_view_spalte view_spalte = null;
            cls_datatable dt_verwendung = null;
            cls_datatable dt_relation_fields = null;
            string field_source = null;
            string sql_string = null;
            string relation_name = null;
            string tabellenname = null;
            string view_spaltenname = null;
            string feld_position = null;
            string feldname = null;
            string base_field = null;
            string depended_on_name = null;
            string column_name = null;
            string name = null;
            int anzahl = 0;
            bool try_ok = false;
            bool ist_key = false;
            List<cls_fb_view_spalte> ergebnis = null;
            int try_nummer = 0;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = null;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_view == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_geanderte_zeile == null)
                {
                    // A null row is reported with false as the first argument, unlike the other
                    // checks; whether the method continues depends on the value cls_stop.p_f_err
                    // returns.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                sql_string = string.Empty;
                sql_string = "SELECT \"RDB$RELATION_NAME\", \"RDB$CONTEXT_NAME\" FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$VIEW_NAME\" = '" + pr_f_sql_text(l_view.p_name) + "';";
                l_view.p_dt_view_basis_tabellen_bzw_views = null;
                // The base relations with their context names are stored on the view as
                // p_dt_view_basis_tabellen_bzw_views; this method does not read that table again.
                l_view.p_dt_view_basis_tabellen_bzw_views = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_view.p_fb_datenbank, null, sql_string, null);
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_view.p_dt_view_basis_tabellen_bzw_views == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                sql_string = string.Empty;
                // Dependencies of the view come from RDB$DEPENDENCIES filtered on
                // RDB$DEPENDENT_TYPE = 1. Rows with an empty RDB$FIELD_NAME are taken below as
                // dependencies on a whole relation.
                sql_string = "SELECT \"RDB$DEPENDED_ON_NAME\", \"RDB$FIELD_NAME\", \"RDB$DEPENDED_ON_TYPE\" " + " FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '" + pr_f_sql_text(l_view.p_name) + "'" + " AND \"RDB$DEPENDENT_TYPE\" = 1;";
                l_view.p_dt_view_basis_tabellen_bzw_views_und_deren_spalten = null;
                l_view.p_dt_view_basis_tabellen_bzw_views_und_deren_spalten = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_view.p_fb_datenbank, null, sql_string, null);
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_view.p_dt_view_basis_tabellen_bzw_views_und_deren_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                try
                {
                    try_nummer = checked(try_nummer + 1);
                    try_ok = false;
                    // The base list is filled from dependencies only while it is still empty, so
                    // entries already on the view are kept and not duplicated by this step.
                    if (l_view.p_liste_basis_fb_tabellen_bzw_fb_views.Count == 0)
                    {
                        foreach (DataRow abhaengigkeit in l_view.p_dt_view_basis_tabellen_bzw_views_und_deren_spalten.Rows)
                        {
                            view_spaltenname = string.Empty;
                            view_spaltenname = Convert.ToString(abhaengigkeit["RDB$FIELD_NAME"]);
                            view_spaltenname = view_spaltenname.Trim();
                            // Each row without a field name becomes a base whose
                            // p_name_in_der_view is the trimmed name of the relation it depends
                            // on.
                            if (string.IsNullOrEmpty(view_spaltenname))
                            {
                                depended_on_name = string.Empty;
                                depended_on_name = Convert.ToString(abhaengigkeit["RDB$DEPENDED_ON_NAME"]);
                                depended_on_name = depended_on_name.Trim();
                                basis = null;
                                basis = new cls_fb_view_basis_fb_tabelle_bzw_fb_view();
                                basis.p_name_in_der_view = depended_on_name;
                                l_view.p_liste_basis_fb_tabellen_bzw_fb_views.Add(basis);
                            }
                        }
                    }
                    try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)try_nummer));
                }
                fehler_nummer = checked(fehler_nummer + 1);
                if (try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                sql_string = string.Empty;
                sql_string += "SELECT \"RDB$FIELD_NAME\", \"RDB$RELATION_NAME\", \"RDB$FIELD_SOURCE\", \"RDB$BASE_FIELD\", \"RDB$FIELD_POSITION\" ";
                sql_string += "FROM \"RDB$RELATION_FIELDS\" ";
                sql_string = sql_string + "WHERE \"RDB$RELATION_NAME\" = '" + pr_f_sql_text(l_view.p_name) + "';";
                dt_relation_fields = null;
                dt_relation_fields = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_view.p_fb_datenbank, null, sql_string, null);
                liste_spalten = null;
                liste_spalten = new List<cls_fb_view_spalte>();
                // For each view column, the field source, name and position are taken from the
                // view's own row and trimmed, because these system columns come back padded with
                // spaces.
                foreach (DataRow relation_field in dt_relation_fields.Rows)
                {
                    view_spalte = null;
                    view_spalte = new cls_fb_view_spalte();
                    view_spalte.p_row_fb_view = l_geanderte_zeile;
                    view_spalte.p_fb_view_name = l_view.p_name;
                    field_source = string.Empty;
                    field_source = Convert.ToString(relation_field["RDB$FIELD_SOURCE"]);
                    field_source = field_source.Trim();
                    relation_name = string.Empty;
                    relation_name = Convert.ToString(relation_field["RDB$RELATION_NAME"]);
                    relation_name = relation_name.Trim();
                    feld_position = string.Empty;
                    feld_position = Convert.ToString(relation_field["RDB$FIELD_POSITION"]);
                    feld_position = feld_position.Trim();
                    view_spaltenname = string.Empty;
                    view_spaltenname = Convert.ToString(relation_field["RDB$FIELD_NAME"]);
                    view_spaltenname = view_spaltenname.Trim();
                    view_spalte.p_fb_field_source = field_source;
                    view_spalte.p_fb_view_spaltenname = view_spaltenname;
                    view_spalte.p_fb_view_ordinal_nummer = feld_position;
                    // With a changed row, the grid value is stored as text; the row's table must
                    // have a column with the view column's name.
                    if (l_geanderte_zeile != null)
                    {
                        view_spalte.p_neuer_wert = Convert.ToString(l_geanderte_zeile[view_spaltenname]);
                    }
                    sql_string = string.Empty;
                    sql_string += "SELECT \"RDB$FIELD_NAME\", \"RDB$RELATION_NAME\", \"RDB$FIELD_SOURCE\", \"RDB$BASE_FIELD\" ";
                    sql_string += "FROM \"RDB$RELATION_FIELDS\" ";
                    // The view column is linked through its RDB$FIELD_SOURCE, keeping only rows
                    // with no RDB$BASE_FIELD. If several rows match, the last one read sets the
                    // table and column; if none match, both stay unset.
                    sql_string = sql_string + "WHERE \"RDB$FIELD_SOURCE\" = '" + pr_f_sql_text(field_source) + "' AND \"RDB$BASE_FIELD\" IS NULL;";
                    dt_verwendung = null;
                    dt_verwendung = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_view.p_fb_datenbank, null, sql_string, null);
                    anzahl = 0;
                    anzahl = dt_verwendung.Rows.Count;
                    if (anzahl != 1)
                    {
                    }
                    foreach (DataRow verwendung in dt_verwendung.Rows)
                    {
                        base_field = string.Empty;
                        base_field = Convert.ToString(verwendung["RDB$BASE_FIELD"]);
                        base_field = base_field.Trim();
                        feldname = string.Empty;
                        feldname = Convert.ToString(verwendung["RDB$FIELD_NAME"]);
                        feldname = feldname.Trim();
                        tabellenname = string.Empty;
                        tabellenname = Convert.ToString(verwendung["RDB$RELATION_NAME"]);
                        tabellenname = tabellenname.Trim();
                        view_spalte.p_fb_tabelle_tabellenname = tabellenname;
                        view_spalte.p_fb_tabelle_spaltenname = feldname;
                    }
                    sql_string = string.Empty;
                    sql_string += "SELECT \"RDB$FIELD_NAME\", \"RDB$RELATION_NAME\", \"RDB$FIELD_SOURCE\", \"RDB$BASE_FIELD\" ";
                    sql_string += "FROM \"RDB$RELATION_FIELDS\" ";
                    sql_string = sql_string + "WHERE \"RDB$FIELD_SOURCE\" = '" + pr_f_sql_text(field_source) + "' AND \"RDB$RELATION_NAME\" = '" + pr_f_sql_text(l_view.p_name) + "' AND \"RDB$FIELD_NAME\" = '" + pr_f_sql_text(view_spaltenname) + "';";
                    dt_verwendung = null;
                    dt_verwendung = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_view.p_fb_datenbank, null, sql_string, null);
                    anzahl = 0;
                    anzahl = dt_verwendung.Rows.Count;
                    if (anzahl != 1)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    foreach (DataRow verwendung in dt_verwendung.Rows)
                    {
                        base_field = string.Empty;
                        base_field = Convert.ToString(verwendung["RDB$BASE_FIELD"]);
                        base_field = base_field.Trim();
                        feldname = string.Empty;
                        feldname = Convert.ToString(verwendung["RDB$FIELD_NAME"]);
                        feldname = feldname.Trim();
                        tabellenname = string.Empty;
                        tabellenname = Convert.ToString(verwendung["RDB$RELATION_NAME"]);
                        tabellenname = tabellenname.Trim();
                    }
                    liste_spalten.Add(view_spalte);
                }
                // The new list replaces the view's column list before the grouping below, so later
                // lookups by column object find these instances.
                l_view.p_liste_fb_view_spalten = liste_spalten;
                // Columns are grouped by base table name, with p_fb_view_tabellenname as the
                // fallback. An existing base is looked up by that name through
                // p_f_view_basis_tabelle_bzw_view_nach_name_in_der_view; otherwise a new base with
                // p_ursprungsname is added. A column with neither name is looked up under an empty
                // name.
                foreach (cls_fb_view_spalte spalte in liste_spalten)
                {
                    name = string.Empty;
                    if (!string.IsNullOrEmpty(spalte.p_fb_tabelle_tabellenname))
                    {
                        name = spalte.p_fb_tabelle_tabellenname;
                    }
                    else if (!string.IsNullOrEmpty(spalte.p_fb_view_tabellenname))
                    {
                        name = spalte.p_fb_view_tabellenname;
                    }
                    basis = null;
                    basis = l_view.p_f_view_basis_tabelle_bzw_view_nach_name_in_der_view(name, name);
                    if (basis != null)
                    {
                        basis.p_liste_spalten.Add(spalte);
                    }
                    else
                    {
                        basis = null;
                        basis = new cls_fb_view_basis_fb_tabelle_bzw_fb_view();
                        basis.p_ursprungsname = name;
                        basis.p_liste_spalten.Add(spalte);
                        l_view.p_liste_basis_fb_tabellen_bzw_fb_views.Add(basis);
                    }
                }
                sql_string = string.Empty;
                foreach (cls_fb_view_basis_fb_tabelle_bzw_fb_view basis_in_view in l_view.p_liste_basis_fb_tabellen_bzw_fb_views)
                {
                    // Each base's flag is reset before the search, so it reflects only what this
                    // call finds.
                    basis_in_view.p_primary_key_spalte_vorhanden = false;
                    foreach (cls_fb_view_spalte spalte in basis_in_view.p_liste_spalten)
                    {
                        name = string.Empty;
                        if (!string.IsNullOrEmpty(spalte.p_fb_tabelle_tabellenname))
                        {
                            name = spalte.p_fb_tabelle_tabellenname;
                        }
                        else if (!string.IsNullOrEmpty(spalte.p_fb_view_tabellenname))
                        {
                            name = spalte.p_fb_view_tabellenname;
                        }
                        fb_tabelle = null;
                        // Only a name found in p_fb_user_tabellen can lead to a key for this
                        // column; a name not found there leaves the base's flag unchanged by this
                        // column.
                        fb_tabelle = l_view.p_fb_datenbank.p_fb_user_tabellen.p_f_item(name);
                        if (fb_tabelle != null)
                        {
                            basis_in_view.p_fb_tabelle_basis = fb_tabelle;
                            // A user table whose column table is null or empty is reloaded first,
                            // because the key test reads the schema rows of that table.
                            if (fb_tabelle.p_dt_fb_spalten == null || (fb_tabelle.p_dt_fb_spalten != null && fb_tabelle.p_dt_fb_spalten.Rows.Count == 0))
                            {
                                fb_tabelle.p_dt_fb_spalten = null;
                                fb_tabelle.p_dt_fb_spalten = p_f_fb_tabelle_spalten_aktualisieren_ausfuehren(fb_tabelle, false);
                                fehler_nummer = checked(fehler_nummer + 1);
                                if (fb_tabelle.p_dt_fb_spalten == null)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                                }
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                            }
                            foreach (DataRow spalten_zeile in fb_tabelle.p_dt_fb_spalten.Rows)
                            {
                                column_name = string.Empty;
                                column_name = Convert.ToString(spalten_zeile["ColumnName"]);
                                name = string.Empty;
                                if (!string.IsNullOrEmpty(spalte.p_fb_tabelle_spaltenname))
                                {
                                    name = spalte.p_fb_tabelle_spaltenname;
                                }
                                else if (!string.IsNullOrEmpty(spalte.p_fb_view_spaltenname))
                                {
                                    name = spalte.p_fb_view_spaltenname;
                                }
                                // The base column name, or the view column name when none was
                                // resolved, is compared with the schema row's ColumnName.
                                if (column_name == name)
                                {
                                    ist_key = false;
                                    // ODS versions below 13 take the IsKey value from the reader
                                    // schema row; otherwise cls_code_fb_primary_key analyses the
                                    // column. A null ODS version makes the lifted comparison
                                    // false, so it also takes the analysis branch.
                                    decimal? ods_version = fb_tabelle.p_fb_datenbank.p_fb_ods_version;
                                    if (ods_version < 13)
                                    {
                                        ist_key = Convert.ToBoolean(spalten_zeile["IsKey"]);
                                    }
                                    else
                                    {
                                        ist_key = cls_code_fb_primary_key.p_f_fb_spalte_ist_key_analyse(fb_tabelle, null, null, spalte.p_fb_tabelle_spaltenname);
                                    }
                                    if (ist_key)
                                    {
                                        spalte.p_ist_primary_key = true;
                                        break;
                                    }
                                }
                            }
                            // The first key column ends the search in this base, so
                            // p_fb_primary_key_spalte names one column even when several columns
                            // of the base are keys.
                            if (spalte.p_ist_primary_key == true)
                            {
                                basis_in_view.p_primary_key_spalte_vorhanden = true;
                                basis_in_view.p_fb_primary_key_spalte = spalte;
                                break;
                            }
                        }
                    }
                }
                ergebnis = liste_spalten;
            }
            durchlauf = 0;
            dt_verwendung = cls_dispose.p_f_dispose_cls_datatable(dt_verwendung);
            dt_relation_fields = cls_dispose.p_f_dispose_cls_datatable(dt_relation_fields);
            view_spalte = cls_dispose.p_f_dispose_fb_view_spalte(view_spalte);
            liste_spalten = null;
            fb_tabelle = null;
            basis = null;
            view_spalte = null;
            dt_verwendung = null;
            dt_relation_fields = null;
            return ergebnis;
        }

        /// <summary>
        /// Finds the first "where" in the view SQL, or the first "join" if there is no where, by a
        /// plain substring search on the lower-cased text. The text from there on goes to the
        /// parser. Returns an empty list when neither word occurs. For example, SELECT A.ID FROM A
        /// JOIN B ON A.ID = B.A_ID gives JOIN B ON A.ID = B.A_ID and one condition A.ID = B.A_ID.
        /// </summary>
        private static List<cls_fb_view_bedingung> pr_f_bedingungen_analysieren(string l_fb_view_sql_string)
        {
            cls_startwerte.p_v_default();
            List<cls_fb_view_bedingung> liste_bedingungen = null;
            string sql_klein = null;
            string bedingung = null;
            int position = 0;
            List<cls_fb_view_bedingung> ergebnis = null;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = null;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (string.IsNullOrEmpty(l_fb_view_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                liste_bedingungen = null;
                liste_bedingungen = new List<cls_fb_view_bedingung>();
                if (string.IsNullOrEmpty(l_fb_view_sql_string))
                {
                    break;
                }
                sql_klein = string.Empty;
                sql_klein = l_fb_view_sql_string.ToLower();
                bedingung = string.Empty;
                // WHERE is preferred, so when both occur, any JOIN ... ON text before the WHERE is
                // not parsed.
                if (sql_klein.Contains("where") == true)
                {
                    position = 0;
                    position = sql_klein.IndexOf("where");
                    if (!(position < 0))
                    {
                        // A position found in the lower-cased copy applies to the original,
                        // because string.ToLower maps character by character and keeps the length.
                        bedingung = l_fb_view_sql_string.Substring(position);
                    }
                }
                else if (sql_klein.Contains("join") == true)
                {
                    position = 0;
                    position = sql_klein.IndexOf("join");
                    if (!(position < 0))
                    {
                        bedingung = l_fb_view_sql_string.Substring(position);
                    }
                }
                if (string.IsNullOrEmpty(bedingung) == false)
                {
                    liste_bedingungen = pr_f_bedingungen_analysieren(liste_bedingungen, bedingung);
                }
                ergebnis = liste_bedingungen;
            }
            durchlauf = 0;
            liste_bedingungen = null;
            return ergebnis;
        }

        /// <summary>
        /// Returns true only when every base relation of the view has its primary key flag set. A
        /// view with no base relations counts as true, because 0 is not less than 0. For example,
        /// three bases with two flagged give 2 &lt; 3 and false.
        /// </summary>
        private static bool pr_f_alle_benoetigten_spalten_werden_angezeigt_v2(cls_fb_view_objekte l_view)
        {
            cls_startwerte.p_v_default();
            int anzahl_mit_primary_key = 0;
            bool ergebnis = false;
            int fehler_nummer = 0;
            byte freigabe = 0;
            byte pruefung = 0;
            byte durchlauf = 0;
            ergebnis = false;
            freigabe = 1;
            pruefung = 1;
            for (; pruefung == freigabe; pruefung = checked((byte)(pruefung + 1u)))
            {
                fehler_nummer = checked(fehler_nummer + 1);
                if (l_view == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", (object)fehler_nummer));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            pruefung = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                freigabe = 0;
            }
            durchlauf = 1;
            for (; durchlauf == freigabe; durchlauf = checked((byte)(durchlauf + 1u)))
            {
                anzahl_mit_primary_key = 0;
                foreach (cls_fb_view_basis_fb_tabelle_bzw_fb_view basis in l_view.p_liste_basis_fb_tabellen_bzw_fb_views)
                {
                    if (!(basis.p_primary_key_spalte_vorhanden == true)) continue;
                    anzahl_mit_primary_key = checked(anzahl_mit_primary_key + 1);
                }
                if (anzahl_mit_primary_key < l_view.p_liste_basis_fb_tabellen_bzw_fb_views.Count)
                {
                    break;
                }
                ergebnis = true;
            }
            durchlauf = 0;
            return ergebnis;
        }

        /// <summary>
        /// Doubles single quotes for use inside a SQL text literal, and null becomes empty; for
        /// example, O'Brien becomes O''Brien. Callers add the surrounding quotes.
        /// </summary>
        private static string pr_f_sql_text(string l_wert)
        {
            if (l_wert == null)
            {
                return string.Empty;
            }
            return l_wert.Replace("'", "''");
        }

        /// <summary>
        /// Doubles double quotes for use inside a quoted SQL identifier, and null becomes empty;
        /// for example, the name A"B becomes A""B, written as "A""B".
        /// </summary>
        private static string pr_f_sql_name(string l_name)
        {
            if (l_name == null)
            {
                return string.Empty;
            }
            return l_name.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Renders a cell value as a SQL literal for the UPDATE. Null and DBNull become an unquoted
        /// NULL. A DateTime becomes quoted text in invariant format, and any other value becomes
        /// quoted invariant text with its quotes doubled.
        /// </summary>
        private static string pr_f_sql_wert(object l_wert)
        {
            if (l_wert == null || l_wert == DBNull.Value)
            {
                return "NULL";
            }
            // A time of exactly midnight is written as a date only; any other time adds hours,
            // minutes, seconds and milliseconds, so 14:30 gives 14:30:00.000 after the date.
            if (l_wert is DateTime)
            {
                // Spalten vom Typ DATE nehmen keine Uhrzeit an.
                return "'" + ((DateTime)l_wert).ToString(((DateTime)l_wert).TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            // Invariant culture keeps a decimal point, so 1234.5 gives '1234.5' even under a
            // German culture, and a bool gives 'True' or 'False'.
            return "'" + pr_f_sql_text(Convert.ToString(l_wert, CultureInfo.InvariantCulture)) + "'";
        }
    }
}
