/*
 * Turns one edited row into a Firebird SQL statement text, with the statement kind chosen by the
 * shared mode value cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion. Control runs
 * through two blocks that each execute at most once and use break as an early exit. The first
 * checks the arguments; the second reloads table metadata, compares the edited row with its
 * original, and writes one fragment per changed column into a StringBuilder. Every failed check
 * stores the outcome of cls_stop.p_f_err in the shared flag p_stop, which every later step reads,
 * so a stop anywhere skips all remaining work. The caller then gets an empty string, while
 * l_datensatz may have had p_dt_row_org and p_kommentar overwritten.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{
    partial class cls_nicht_verwendet
    {
        /// <summary>
        /// baut aus einem Datensatz für die geänderten Spalten
        /// einer Datenbank-Tabelle einen SQL-Insert bzw. SQL-Update aus
        /// </summary>
        /// <param name="l_fb_tabelle_basis"></param>
        /// <param name="l_datensatz"></param>
        /// <returns></returns>
        internal static string niv_p_f_sql_string_erstellen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis,
                                                               cls_datensatz l_datensatz)
        {
            // Runs before any argument is checked, so the checks below see whatever shared state
            // it leaves behind.
            cls_startwerte.p_v_default();

            // Both primary-key variables are only assigned in the WHERE loop, where every column
            // of every key entry becomes one condition.
            cls_fb_primary_key cfpk_fb_primary_key = null;
            cls_fb_primary_key_spalte cfpks_fb_primary_key_spalte = null;

            /// Enum Datentyp
            FbDbType e_FbDbType = default(FbDbType);
            // Holds the result of filtering the column-schema table by one column name; exactly
            // one match is required per column.
            DataRow[] dr_a_informationsschema_spalte = null;
            // Holds the relation rows whose trimmed RDB$FIELD_NAME equals the current column name;
            // only the first one is read, for its default source.
            DataRow[] dr_a_row = null;
            // Names of the columns whose values differ between the edited row and the original, in
            // the order of the edited row's table; only these columns get a fragment.
            List<string> s_a_spalten_name_sql_string = null;
            // Collects the statement text; it is created anew inside the work block and turned
            // into the result only at the very end.
            StringBuilder sb_sb = null;
            DataTable dt_row_table = null;

            DataRow dr_informationsschema_spalte = null;
            // In edit mode this first holds the freshly read stored row and later serves as the
            // value source for the WHERE clause.
            DataRow dr_org = null;
            DataColumn dc_column = null;
            // Value written for the current column: the edited cell, or a default value when the
            // cell is DBNull and the column does not allow NULL.
            object o_oa = null;
            string s_tabelle_spalte_aktuell = null;
            string s_spalten_name = null;
            // Reused for two DataTable filter expressions: the ColumnName match on the schema
            // table and the field name match on the relations table.
            string s_where = null;
            string s_fpk_spalte_name_where_1 = null;
            string s_value_where_1 = null;
            // Reused for two purposes: the no-change message for p_kommentar and, for a moment,
            // the "DEFAULT '" prefix that is stripped from a default source.
            string s_DefaultValue = null;
            string s_DefaultValue_org = null;
            string s_text = null;

            int i_t_spalte = 0;
            int i_columns_count = 0;
            // Raised before each check and passed as text to cls_stop.p_f_err, so every check
            // reports a distinct number.
            int i_zaehler = 0;
            // Raised at the start of each try block and passed to cls_try.p_f_err, so a caught
            // exception tells which block threw it.
            int i_try = 0;
            // Number of primary-key entries; zero in edit mode leads either to a stop at the check
            // below or to the all-values WHERE clause near the end.
            int i_fpk = 0;
            
            int i_zf = 0;
            int i_zt = 0;
            int i_ze = 0;
            
            int i_numeric_precision = 0;
            int i_numeric_scale = 0;

            bool b_ergebnis = false;
            bool b_vergleich_value = false;
            bool b_vergleich_value_all = false;
            bool b_ist_leer = false;
            /// Ergebnis übergeben um es zurück zusenden.
            string s_ergebnis = null;
            // bt_i1 gates both run-once blocks; each loop runs only while its own counter equals
            // bt_i1, so setting bt_i1 to 0 skips the second block entirely.
            byte bt_i1 = 0;
            byte bt_i2 = 1;
            byte bt_i3 = 0;

            // Left empty on every early exit, so an empty return means the statement was not
            // built, including when nothing changed.
            s_ergebnis = string.Empty;
            
            bt_i1 = 1;
            // Runs exactly once: bt_i1 = 1 and bt_i2 = 1 enter the body, the increment makes bt_i2
            // 2, and 2 != 1 ends the loop; a break skips the remaining checks.
            for (; bt_i2 == bt_i1; bt_i2 = checked((byte)(bt_i2 + 1)))
            {
                i_zaehler = checked(i_zaehler + 1);
                if (l_fb_tabelle_basis == null)
                {
                    // The value returned by cls_stop.p_f_err is what decides whether the method
                    // stops; the next line only reads p_stop.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                // p_stop is shared state, so a value already true when this line is reached also
                // ends the block, not just a failure of the check above.
                if (cls_statics.p_eigenschaften.p_stop) break;
                i_zaehler = checked(i_zaehler + 1);
                // The checks run in dependency order: each one dereferences only objects already
                // confirmed non-null above it.
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                i_zaehler = checked(i_zaehler + 1);
                if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                i_zaehler = checked(i_zaehler + 1);
                if (l_fb_tabelle_basis.p_fb_tabelle_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                i_zaehler = checked(i_zaehler + 1);
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                i_zaehler = checked(i_zaehler + 1);
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                i_columns_count = 0;
                // The item count of the edited row decides the check below; a row with no columns
                // would give no statement.
                i_columns_count = l_datensatz.p_dt_row.ItemArray.Length;
                i_zaehler = checked(i_zaehler + 1);
                if (i_columns_count == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            // The loop counter is reset once the first block is done; it is not read again.
            bt_i2 = 0;
            // A stop in the first block sets bt_i1 to 0, so the second block's entry condition
            // bt_i3 == bt_i1 (1 == 0) fails and the empty result is returned.
            if (cls_statics.p_eigenschaften.p_stop) bt_i1 = 0;

            bt_i3 = 1;
            // Same run-once pattern as the first block: bt_i3 starts at 1, the body runs once, and
            // any break jumps to the cleanup after it.
            for (; bt_i3 == bt_i1; bt_i3 = checked((byte)(bt_i3 + 1)))
            {
                dt_row_table = null;
                // The row's owning table is kept here and passed to
                // cls_dispose.p_f_dispose_datatable after the block.
                dt_row_table = l_datensatz.p_dt_row.Table;
                i_zaehler = checked(i_zaehler + 1);
                if (dt_row_table == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                
                // Only edit mode needs primary keys here, because the UPDATE's WHERE clause is
                // built from them.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    i_fpk = 0;

                    i_fpk = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (i_fpk == 0)
                    {
                        b_ergebnis = false;
                        // When no keys are loaded yet, they are read with
                        // p_f_primary_key_auslesen_v3, and the count is read again afterwards.
                        b_ergebnis = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                        i_zaehler = checked(i_zaehler + 1);
                        if (b_ergebnis == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        i_fpk = 0;
                        i_fpk = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }

                    // p_dummy gets a fixed text directly before a check whose p_f_err call passes
                    // false for its first two arguments, unlike the checks around it.
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    i_zaehler = checked(i_zaehler + 1);
                    if (i_fpk == 0)
                    {
                        // Whether a table without a primary key goes on to the all-values WHERE
                        // clause further down depends on what this call returns into p_stop.
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }

                b_ergebnis = false;
                // The relations table refreshed here is queried later for RDB$FIELD_NAME and
                // RDB$DEFAULT_SOURCE, so this has to run before the column loop.
                b_ergebnis = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);
                i_zaehler = checked(i_zaehler + 1);
                if (b_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                /// informationsschemaspalte( check bzw. erstellen ggf. aktualisieren)
                if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Columns.Count == 0)
                {
                    b_ergebnis = false;
                    // The column-schema table is reloaded when it has no columns; its rows are
                    // read later for ProviderType, AllowDBNull, precision and scale.
                    b_ergebnis = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                    i_zaehler = checked(i_zaehler + 1);
                    if (b_ergebnis == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                else
                {
                    // A schema table that has columns but no rows is reloaded the same way, so the
                    // ColumnName filter below has rows to match.
                    if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows.Count == 0)
                    {
                        b_ergebnis = false;
                        b_ergebnis = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                        i_zaehler = checked(i_zaehler + 1);
                        if (b_ergebnis == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    if (l_datensatz.p_dt_row_org != null)
                    {
                        // An original row that is already present only triggers this call; it is
                        // replaced by a freshly read one right below anyway.
                        cls_statics.p_v_noch_nicht_integriert();
                    }
                    
                    dr_org = null;
                    // The stored row is read again from the database, with the edited row as
                    // input, so the comparison and WHERE clause use the values currently in the
                    // table.
                    dr_org = cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle(l_fb_tabelle_basis, l_datensatz.p_dt_row);
                    i_zaehler = checked(i_zaehler + 1);
                    if (dr_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    l_datensatz.p_dt_row_org = null;
                    // The freshly read row overwrites the caller's p_dt_row_org, so the caller
                    // sees this change even when the method later stops.
                    l_datensatz.p_dt_row_org = dr_org;
                }

                s_a_spalten_name_sql_string = null;
                // A new list and builder are created for each run of the block, so nothing from
                // earlier runs carries over.
                s_a_spalten_name_sql_string = new List<string>();
                sb_sb = null;
                sb_sb = new StringBuilder();
                
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    i_zaehler = checked(i_zaehler + 1);
                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    i_zaehler = checked(i_zaehler + 1);
                    // Insert mode also compares against an original row, so the original must be
                    // present and have the same number of items as the edited row.
                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    
                    i_zaehler = checked(i_zaehler + 1);
                    if (l_datensatz.p_dt_row.ItemArray.Length != l_datensatz.p_dt_row_org.ItemArray.Length)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    /// sollen nur die neuen Datensätze neu angelegt werden?
                    /// dann muss man untersuchen, welche Datensätze sich in
                    /// .p_dt_row von den .p_dt_row_org unterscheiden
                    i_columns_count = 0;
                    // Comparison uses object.Equals on the boxed values: two DBNull values count
                    // as equal, while an Int32 1 and an Int64 1 count as different, and byte[]
                    // cells compare by reference.
                    i_columns_count = l_datensatz.p_dt_row.Table.Columns.Count;
                    i_t_spalte = 0;
                    while (i_t_spalte < i_columns_count)
                    {
                        dc_column = null;
                        dc_column = l_datensatz.p_dt_row.Table.Columns[i_t_spalte];
                        // Values are looked up by column name in both rows, so the original row
                        // must have every column of the edited row's table.
                        if (l_datensatz.p_dt_row[dc_column.ColumnName].Equals(l_datensatz.p_dt_row_org[dc_column.ColumnName]))
                        {
                            /// passt, alles bleibt gleich
                        }
                        else s_a_spalten_name_sql_string.Add(dc_column.ColumnName);
                        
                        i_t_spalte = checked(i_t_spalte + 1);
                    }
                    i_t_spalte = 0;
                    
                    i_zaehler = checked(i_zaehler + 1);
                    // With no differing column there is nothing to insert, and the block stops.
                    if (s_a_spalten_name_sql_string.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    /// INSERT INTO table (column-list) VALUES (value-list);
                    sb_sb.Append(cls_texte.p_f_format("INSERT INTO \"{0}\"", l_fb_tabelle_basis.p_name));
                    // The table name is placed in double quotes, which makes it a case-sensitive
                    // delimited identifier in Firebird SQL.
                    sb_sb.Append(" ");
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    i_zaehler = checked(i_zaehler + 1);
                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    i_zaehler = checked(i_zaehler + 1);
                    // Edit mode compares against the original row read from the database above, so
                    // it has to exist at this point.
                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    i_columns_count = 0;
                    // The loop walks the columns of the edited row's table; columns that exist
                    // only in the original row are never considered.
                    i_columns_count = l_datensatz.p_dt_row.Table.Columns.Count;

                    /// UPDATE table SET column = {value | NULL} [,column = { value | NULL }]...
                    /// [WHERE search-condition];
                    /// sollen nur die geänderten Datensätze aktualisiert werden?
                    /// dann muss man untersuchen, welche Datensätze sich in
                    /// .p_dt_row von den .p_dt_row_org unterscheiden

                    for (i_t_spalte = 0; i_t_spalte < i_columns_count; i_t_spalte = checked(i_t_spalte + 1))
                    {
                        dc_column = null;
                        dc_column = l_datensatz.p_dt_row.Table.Columns[i_t_spalte];
                        // byte[] columns (BLOB data) never reach the SET list, whatever their
                        // content.
                        if (dc_column.DataType == typeof(System.Byte[]))
                        {
                            /// Byte-Arrays werden übersprungen
                        }
                        else
                        {
                            if (l_datensatz.p_dt_row.Table.Columns.Contains(dc_column.ColumnName) == false) continue;
                            // A column missing from the original row's table is skipped instead of
                            // being treated as changed.
                            if (l_datensatz.p_dt_row_org.Table.Columns.Contains(dc_column.ColumnName) == false) continue;

                            // For example, NAME "Meier" in both rows is skipped, while "Meier"
                            // changed to "Maier" puts NAME in the list.
                            if (l_datensatz.p_dt_row[dc_column.ColumnName].Equals(l_datensatz.p_dt_row_org[dc_column.ColumnName]))
                            {
                                /// passt, alles bleibt gleich
                                continue;
                            }

                            s_a_spalten_name_sql_string.Add(dc_column.ColumnName);
                        }
                    }
                    i_t_spalte = 0;
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    // When every compared cell is equal, a message is stored in p_kommentar so the
                    // caller can show why no statement came back.
                    if (s_a_spalten_name_sql_string.Count < 1)
                    {
                        s_DefaultValue = string.Empty;

                        // With exactly one key entry, the message starts with its column name and
                        // original value, e.g. "ID - 42", followed on a new line by the no-change
                        // text.
                        if (l_fb_tabelle_basis.p_fb_primary_keys.Count == 1)
                        {
                            s_fpk_spalte_name_where_1 = string.Empty;
                            s_fpk_spalte_name_where_1 = l_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name;

                            s_value_where_1 = string.Empty;
                            // The key value is taken from the original row, which is the value the
                            // database currently holds.
                            s_value_where_1 = Convert.ToString(l_datensatz.p_dt_row_org[s_fpk_spalte_name_where_1]);

                            s_DefaultValue += s_fpk_spalte_name_where_1 + " - " + s_value_where_1;
                            s_DefaultValue += Environment.NewLine + "Alle Zellinhalte sind identisch - keine Änderungen";
                        }
                        else
                        {
                            s_DefaultValue += "Alle Zellinhalte sind identisch - keine Änderungen";
                        }

                        l_datensatz.p_kommentar = string.Empty;
                        l_datensatz.p_kommentar = s_DefaultValue;
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    i_zaehler = checked(i_zaehler + 1);
                    // An unchanged record is reported through this check with false flags; the
                    // unconditional break that follows ends the block either way.
                    if (s_a_spalten_name_sql_string.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    /// wenn nur ein Datensatz als Parameter übergeben wurde, der komplett identisch war,
                    /// dann gibt es für die s_a_spalten_name_sql_string somit für den Aktualisierungsteil keine
                    /// Werte -> .Length = 0.
                    /// dann bricht sich aus der Funktion aus.
                    if (s_a_spalten_name_sql_string.Count < 1) break;

                    // The SET list follows directly after "SET "; each column fragment appends its
                    // own trailing ", " separator.
                    sb_sb.Append(cls_texte.p_f_format("UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name));
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }

                try
                {
                    i_try = checked(i_try + 1);
                    b_vergleich_value = false;
                    
                    b_vergleich_value = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
                }
                i_zaehler = checked(i_zaehler + 1);
                if (b_vergleich_value == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                i_columns_count = 0;
                // From here on the loop covers only the changed column names, not every column of
                // the table.
                i_columns_count = s_a_spalten_name_sql_string.Count;
                for (i_t_spalte = 0; i_t_spalte < i_columns_count; i_t_spalte = checked(i_t_spalte + 1))
                {
                    s_spalten_name = null;
                    s_spalten_name = s_a_spalten_name_sql_string[i_t_spalte];

                    s_tabelle_spalte_aktuell = string.Empty;
                    s_tabelle_spalte_aktuell = s_spalten_name;
                            
                    s_where = string.Empty;
                    // A DataTable filter expression on the ColumnName column; for NAME the
                    // expression is ColumnName = 'NAME'.
                    s_where = cls_texte.p_f_format("ColumnName = '{0}'", s_tabelle_spalte_aktuell);
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    try
                    {
                        i_try = checked(i_try + 1);
                        dr_a_informationsschema_spalte = null;
                        // If Select throws, the exception is passed to cls_try.p_f_err and the
                        // array stays null, which the next check then reports.
                        dr_a_informationsschema_spalte = l_fb_tabelle_basis.p_fb_tabelle_spalten.Select(s_where);
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
                    }
                    i_zaehler = checked(i_zaehler + 1);
                    if (dr_a_informationsschema_spalte == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    i_zaehler = checked(i_zaehler + 1);
                    // No match or several matches for one name both stop the method, so every
                    // changed column needs exactly one schema row.
                    if (dr_a_informationsschema_spalte.Length != 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    
                    dr_informationsschema_spalte = null;
                    dr_informationsschema_spalte = dr_a_informationsschema_spalte[0];
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    e_FbDbType = 0;
                    b_vergleich_value = false;
                    
                    // Enum.TryParse accepts the member name of FbDbType as well as a numeric
                    // string, so either form in ProviderType is read.
                    b_vergleich_value = Enum.TryParse<FbDbType>(Convert.ToString(dr_informationsschema_spalte["ProviderType"]), out e_FbDbType);
                    
                    i_zaehler = checked(i_zaehler + 1);
                    if (b_vergleich_value == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    
                    i_zaehler = checked(i_zaehler + 1);
                    // The zero value of FbDbType is also rejected, not only text that cannot be
                    // parsed.
                    if (e_FbDbType == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    b_vergleich_value_all = false;
                    // AllowDBNull decides below whether an empty cell may be written as NULL or
                    // has to be replaced by a default.
                    b_vergleich_value_all = cls_konvertierung.p_f_object_als_bool_convert(dr_informationsschema_spalte["AllowDBNull"]);
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    o_oa = null;
                    o_oa = l_datensatz.p_dt_row[s_tabelle_spalte_aktuell];
                    b_ist_leer = false;
                    // Only DBNull counts as empty; an empty string is a normal value and goes
                    // through the type handling below.
                    b_ist_leer = o_oa is DBNull;

                    // A nullable column with an empty cell becomes NULL in the list, and continue
                    // skips all type-specific handling for it.
                    if (b_ist_leer == true)
                    {
                        if (b_vergleich_value_all == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                            {
                                sb_sb.Append("NULL, ");
                            }
                            
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                // In edit mode the assignment is written out in full, e.g. "NAME"
                                // = NULL, followed by the usual ", " separator.
                                sb_sb.Append("\"");
                                sb_sb.Append(s_tabelle_spalte_aktuell);
                                sb_sb.Append("\"");
                                sb_sb.Append(" = NULL, ");
                            }
                            continue;
                        }
                    }

                    // Only empty cells of NOT NULL columns get here; for them a default value
                    // replaces the empty cell in o_oa.
                    if (b_ist_leer == true)
                    {
                        s_where = string.Empty;
                        // TRIM removes the blank padding of RDB$FIELD_NAME, so only the column
                        // with exactly this name matches.
                        s_where = cls_texte.p_f_format("TRIM({0}) = '{1}'", "RDB$FIELD_NAME", s_tabelle_spalte_aktuell);
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        try
                        {
                            i_try = checked(i_try + 1);
                            dr_a_row = null;
                            // The filter runs on the relations table refreshed near the start of
                            // the block; a throwing Select leaves dr_a_row null for the check
                            // below.
                            dr_a_row = l_fb_tabelle_basis.p_fb_tabelle_relations.Select(s_where);
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
                        }
                        i_zaehler = checked(i_zaehler + 1);
                        if (dr_a_row == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        s_DefaultValue_org = string.Empty;
                        
                        // Only the first matching relation row is read; with no match the default
                        // source stays empty and the type default below is used.
                        if (dr_a_row.Length != 0)
                        {
                            try
                            {
                                i_try = checked(i_try + 1);
                                b_vergleich_value = false;
                                s_DefaultValue_org = string.Empty;
                                // RDB$DEFAULT_SOURCE holds the column's default clause as text, or
                                // nothing when the column has no default.
                                s_DefaultValue_org = Convert.ToString(dr_a_row[0]["RDB$DEFAULT_SOURCE"]);
                                b_vergleich_value = true;
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
                            }
                            i_zaehler = checked(i_zaehler + 1);
                            if (b_vergleich_value == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;
                        }

                        if (string.IsNullOrEmpty(s_DefaultValue_org))
                        {
                            try
                            {
                                i_try = checked(i_try + 1);
                                b_vergleich_value = false;
                                o_oa = null;
                                // Without a column default, the default of the column's data type
                                // is looked up and prepared for display, and the result becomes
                                // the written value in o_oa.
                                o_oa = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(e_FbDbType).p_DefaultValue;
                                s_DefaultValue_org = string.Empty;
                                s_DefaultValue_org = Convert.ToString(o_oa);
                                o_oa = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(s_DefaultValue_org);
                                b_vergleich_value = true;
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
                            }
                            i_zaehler = checked(i_zaehler + 1);
                            if (b_vergleich_value == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;
                            // Emptying the text here keeps the DEFAULT parsing below from running,
                            // so o_oa keeps the prepared type default.
                            s_DefaultValue_org = string.Empty;
                        }

                        if (!string.IsNullOrEmpty(s_DefaultValue_org))
                        {
                            /// der Default-Wert aus RDB$DEFAULT_SOURCE beginnt mit DEFAULT
                            if (s_DefaultValue_org.Substring(0, 7) == "DEFAULT")
                            {
                                // For example, DEFAULT 'abc' loses the prefix DEFAULT ' and then
                                // its final quote, which leaves abc as the written value.
                                s_DefaultValue = string.Empty;
                                s_DefaultValue += "DEFAULT";
                                s_DefaultValue += " '";

                                try
                                {
                                    i_try = checked(i_try + 1);
                                    b_vergleich_value = false;
                                    // Replace removes every occurrence of the prefix, not just the
                                    // one at the start.
                                    s_DefaultValue_org = s_DefaultValue_org.ToString().Replace(s_DefaultValue, string.Empty);
                                    if (cls_texte.p_f_letzte_zeichen(s_DefaultValue_org, 1) == "'")
                                    {
                                        s_DefaultValue_org = cls_texte.p_f_letzte_zeichen_loeschen(s_DefaultValue_org, 1);
                                    }
                                    // The stripped default replaces the empty cell as the value
                                    // written for this column.
                                    o_oa = s_DefaultValue_org;
                                    b_vergleich_value = true;
                                }
                                catch (Exception ex)
                                {
                                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
                                }
                                i_zaehler = checked(i_zaehler + 1);
                                if (b_vergleich_value == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                                }
                                if (cls_statics.p_eigenschaften.p_stop) break;
                                // The scratch prefix is cleared so it does not carry over to the
                                // next column.
                                s_DefaultValue = string.Empty;
                            }
                        }
                    }

                    // In this try block, continue and break jump straight out of the loop step, so
                    // the success check after the catch runs only for columns that get a parameter
                    // fragment.
                    try
                    {
                        i_try = checked(i_try + 1);
                        b_vergleich_value = false;

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            // In insert mode, character and text columns get their value fragment
                            // from niv_pr_f_char_varchar, and nothing else is appended for them.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(e_FbDbType) == true)
                            {
                                s_DefaultValue_org = string.Empty;
                                s_DefaultValue_org = Convert.ToString(o_oa);
                                
                                sb_sb.Append(niv_pr_f_char_varchar(e_FbDbType, s_DefaultValue_org));
                                if (cls_statics.p_eigenschaften.p_stop) break;
                                continue;
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            // In edit mode, character and text columns get the quoted column name
                            // plus the literal built by p_f_varchar_char_blob_text from the value
                            // text.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(e_FbDbType) == true)
                            {
                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    sb_sb.Append("\"");
                                    sb_sb.Append(s_tabelle_spalte_aktuell);
                                    sb_sb.Append("\"");
                                    sb_sb.Append(" = ");
                                }
                                
                                s_DefaultValue_org = string.Empty;
                                s_DefaultValue_org = Convert.ToString(o_oa);
                                
                                // The value text comes from o_oa, so a replaced default is written
                                // the same way as an edited value.
                                sb_sb.Append(cls_code_sql.p_f_varchar_char_blob_text(e_FbDbType, s_DefaultValue_org));
                                if (cls_statics.p_eigenschaften.p_stop) break;
                                continue;
                            }
                        }

                        // Date, time and timestamp columns are handled the same way in both modes,
                        // but only edit mode writes the column name first.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(e_FbDbType) == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                sb_sb.Append("\"");
                                sb_sb.Append(s_tabelle_spalte_aktuell);
                                sb_sb.Append("\"");
                                sb_sb.Append(" = ");
                            }
                            
                            s_DefaultValue_org = string.Empty;
                            s_DefaultValue_org = Convert.ToString(o_oa);
                            
                            // The builder is asked for the date literal with the mode
                            // nur_zellen_mit_wert and the value text from o_oa.
                            sb_sb.Append(cls_code_sql.p_f_date_time_timestamp(e_FbDbType, s_DefaultValue_org, pc_enum.sql_string_methode.nur_zellen_mit_wert));
                            if (cls_statics.p_eigenschaften.p_stop) break;
                            continue;
                        }

                        if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(e_FbDbType) == true)
                        {
                            s_DefaultValue_org = string.Empty;
                            s_DefaultValue_org = Convert.ToString(o_oa);
                            // Convert.ToString follows the current culture, so a German culture
                            // gives 3,5; the comma is turned into a period, giving 3.5 for SQL.
                            s_DefaultValue_org = s_DefaultValue_org.Replace(",", ".");
                            // This converted text is stored back in o_oa but is not appended; the
                            // edit-mode fragment below writes only a parameter placeholder.
                            o_oa = s_DefaultValue_org;
                        }
                        else
                        {
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(e_FbDbType) == true)
                            {
                                s_DefaultValue_org = string.Empty;
                                s_DefaultValue_org = Convert.ToString(o_oa);
                                s_DefaultValue_org = s_DefaultValue_org.Replace(",", ".");
                                o_oa = s_DefaultValue_org;

                                i_numeric_precision = 0;
                                // Precision and scale are taken from the column's schema row; they
                                // end up in the CAST of the edit-mode fragment.
                                i_numeric_precision = cls_code_sql.p_f_decimal_numeric_numeric_precision(e_FbDbType, dr_informationsschema_spalte);
                                if (cls_statics.p_eigenschaften.p_stop) break;

                                i_numeric_scale = 0;
                                i_numeric_scale = cls_code_sql.p_f_decimal_numeric_numeric_scale(e_FbDbType, dr_informationsschema_spalte);
                                if (cls_statics.p_eigenschaften.p_stop) break;
                            }
                            else
                            {
                                if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(e_FbDbType) == true)
                                {
                                    // Boolean columns only cause a warning box and then continue
                                    // to the generic parameter fragment.
                                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist" + Environment.NewLine + "noch nicht vollständig integriert.", true, null);
                                }
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            // Every type not handled above, including floating point and boolean,
                            // is written as a named parameter that carries the column's own name.
                            if (!(cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(e_FbDbType) == true))
                            {
                                /// Spalte = @Spalte
                                sb_sb.Append("\"");
                                sb_sb.Append(s_tabelle_spalte_aktuell);
                                sb_sb.Append("\"");
                                sb_sb.Append(" = ");

                                sb_sb.Append("@" + s_tabelle_spalte_aktuell);
                                sb_sb.Append(", ");
                            }

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(e_FbDbType) == true)
                            {
                                /// Spalte = CAST(@Spalte AS DECIMAL(precision, scale)) bzw. NUMERIC(precision, scale)
                                sb_sb.Append("\"");
                                sb_sb.Append(s_tabelle_spalte_aktuell);
                                sb_sb.Append("\"");
                                sb_sb.Append(" = ");
                                // Numeric and decimal columns are cast to their declared size,
                                // e.g. PREIS with precision 18 and scale 2 gives "PREIS" =
                                // CAST(@PREIS AS DECIMAL(18,2)), with the type word taken from
                                // p_name of cls_fb_FbDbType.
                                sb_sb.Append("CAST(");
                                sb_sb.Append("@" + s_tabelle_spalte_aktuell);
                                sb_sb.Append(" AS ");

                                if (e_FbDbType == FbDbType.Decimal)
                                {
                                    sb_sb.Append(cls_fb_FbDbType.DECIMAL.p_name);
                                }
                                if (e_FbDbType == FbDbType.Numeric)
                                {
                                    sb_sb.Append(cls_fb_FbDbType.NUMERIC.p_name);
                                }
                                sb_sb.Append("(");
                                sb_sb.Append(i_numeric_precision);
                                sb_sb.Append(",");
                                sb_sb.Append(i_numeric_scale);
                                sb_sb.Append(")");
                                sb_sb.Append(")");
                                sb_sb.Append(", ");
                            }
                        }

                        b_vergleich_value = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
                    }
                    i_zaehler = checked(i_zaehler + 1);
                    // A caught exception leaves b_vergleich_value false, and this check then stops
                    // the whole method instead of skipping just the one column.
                    if (b_vergleich_value == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                i_t_spalte = 0;
                // A break inside the column loop only leaves that loop; this check carries the
                // stop out of the work block.
                if (cls_statics.p_eigenschaften.p_stop) break;

                /// beim 'datensatz_aendern'-Modus wird das letzte Komma abgeschnitten,
                /// danach folgt der WHERE-Teil
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    // This removes the two characters of the last ", " separator, e.g. "A" = @A,
                    // "B" = @B, becomes "A" = @A, "B" = @B, and it expects the last fragment to
                    // end with that separator.
                    sb_sb.Remove(sb_sb.Length - 2, 2);
                }
                
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    /// 'INSERT INTO tabelle ([alle Spalten also komma separiert]) values ([alle Zellenwerte komma separiert]);'

                    sb_sb.Append(" (");

                    s_ergebnis = string.Empty;
                    // The changed column names are joined as A", "B and the parameters as @A, @B;
                    // each list ends with ", ", which the Substring calls below cut off.
                    s_ergebnis = string.Join("\", \"", s_a_spalten_name_sql_string) + ", ";
                    s_text = string.Empty;
                    s_text = "@" + string.Join(", @", s_a_spalten_name_sql_string) + ", ";
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    sb_sb.Append("\"");
                    sb_sb.Append(s_ergebnis.Substring(0, s_ergebnis.Length - 2));
                    sb_sb.Append("\"");
                    sb_sb.Append(") VALUES (");
                    sb_sb.Append(s_text.Substring(0, s_text.Length - 2));
                    sb_sb.Append(");");
                }

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    dr_org = null;
                    // The WHERE values come from the original row, so a changed key column still
                    // finds the stored record.
                    dr_org = l_datensatz.p_dt_row_org;

                    i_zaehler = checked(i_zaehler + 1);
                    if (dr_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    
                    // Each key column adds a condition followed by " AND "; the final five
                    // characters are cut off after all keys are processed.
                    sb_sb.Append(" WHERE ");

                    /// der Primary Key wird als WHERE-Bedingung genommen
                    
                    i_fpk = 0;
                    
                    i_fpk = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    i_zf = 0;
                    while (i_zf < i_fpk)
                    {
                        cfpk_fb_primary_key = null;
                        cfpk_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[i_zf];
                        
                        /// es kann ja mehrere Serien mit einzelnen Spalten geben, die den PK
                        /// ergeben. Darum wird wie immer über die FPKSpalten geloopt.
                        i_ze = 0;
                        // A key entry may span several columns, and each one becomes its own
                        // equality condition.
                        i_ze = cfpk_fb_primary_key.p_fb_spalte_liste.Count;
                        i_zt = 0;
                        while (i_zt < i_ze)
                        {
                            cfpks_fb_primary_key_spalte = null;
                            cfpks_fb_primary_key_spalte = cfpk_fb_primary_key.p_fb_spalte_liste[i_zt];

                            // e_FbDbType now holds the key column's type and no longer the type of
                            // the last SET column.
                            e_FbDbType = cfpks_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;
                            
                            sb_sb.Append("\"");
                            sb_sb.Append(cfpks_fb_primary_key_spalte.p_fb_spalte.p_ColumnName);
                            sb_sb.Append("\"");
                            sb_sb.Append(" = ");

                            if (e_FbDbType == FbDbType.BigInt || e_FbDbType == FbDbType.Integer || e_FbDbType == FbDbType.SmallInt)
                            {
                                sb_sb.Append("'");
                                // Single quotes in the value are doubled, so O'Brien is written as
                                // 'O''Brien'; key values of integer type are quoted as well.
                                sb_sb.Append(Convert.ToString(dr_org[cfpks_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                sb_sb.Append("'");
                            }
                            else
                            {
                                sb_sb.Append("'");
                                sb_sb.Append(Convert.ToString(dr_org[cfpks_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                sb_sb.Append("'");
                            }

                            sb_sb.Append(" AND ");
                            
                            i_zt = checked(i_zt + 1);
                        }
                        i_zt = 0;

                        if (cls_statics.p_eigenschaften.p_stop) break;
                        i_zf = checked(i_zf + 1);
                    }
                    i_zf = 0;

                    if (cls_statics.p_eigenschaften.p_stop) break;
                    
                    /// die Datenbankanbindungssysteme in denen es keine PK-Primary-Key gibt
                    /// müssen trotzdem angebunden werden.
                    /// alle Werte des vorliegenden Datensatzes herbeiziehen und
                    /// in der WHERE-Entgegennahme mit einbeziehen.
                    if (i_fpk == 0)
                    {
                        // Without a primary key, the builder is passed to
                        // p_f_where_fuer_tabellen_ohne_primary_key together with the original row,
                        // and the builder it returns is used from then on.
                        sb_sb = cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis,
                                                                                              l_datensatz.p_dt_row_org,
                                                                                              sb_sb);
                        i_zaehler = checked(i_zaehler + 1);
                        if (sb_sb == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_zaehler));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }

                    /// eingegebenen AND-Schlüssel vom StringBuilder-Ende 5 Stellen entfernen
                    /// Das Semikolon wird bei diesen abschließenden Satz angehängt.
                    sb_sb.Remove(sb_sb.Length - 5, 5);
                    // For example, UPDATE "KUNDE" SET "NAME" = @NAME WHERE "ID" = '42' AND loses
                    // its trailing " AND " and gets the semicolon, giving UPDATE "KUNDE" SET
                    // "NAME" = @NAME WHERE "ID" = '42';
                    sb_sb.Append(";");
                }

                // The statement text becomes the result only here, after every step of the block
                // has finished without a break.
                s_ergebnis = sb_sb.ToString();
            }
            bt_i3 = 0;

            // The table reference taken from the edited row is passed to
            // cls_dispose.p_f_dispose_datatable whether or not the block stopped, and the returned
            // value is stored back.
            dt_row_table = cls_dispose.p_f_dispose_datatable(dt_row_table);

            // Clearing the local references does not affect the returned string or the caller's
            // row objects.
            dr_a_informationsschema_spalte = null;
            dr_a_row = null;
            s_a_spalten_name_sql_string = null;
            sb_sb = null;
            dt_row_table = null;
            dr_informationsschema_spalte = null;
            dr_org = null;
            o_oa = null;

            // The caller gets either the complete statement or an empty string; p_stop and
            // p_kommentar tell the two apart.
            return s_ergebnis;
        }
    }
}
