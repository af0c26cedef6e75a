/*
 * Saves one record to a Firebird table: it compares the edited DataRow with its stored original,
 * builds an INSERT or UPDATE text for the changed columns, binds parameters on an FbCommand and
 * runs it inside a newly opened FbTransaction. The work happens in two loops that each run at most
 * once, so that any failed step can `break` straight to the rollback and dispose part at the end.
 * Which statement is built depends on the shared
 * `cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion` value (datensatz_anlegen or
 * datensatz_aendern), read again at each branch. Every failed check writes the result of
 * `cls_stop.p_f_err` into the shared `p_stop` flag, and each step tests that flag before going on.
 * Column metadata, primary keys and relations come from the `cls_fb_tabelle_basis` object and are
 * loaded there on demand before the first column is processed.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ns_log;
using ns_msgbox;

namespace ns_gartaria
{
    /// <summary>
    /// Static holder whose only member is private, so it can be reached only from inside this
    /// class.
    /// </summary>
    internal partial class cls_nicht_verwendet
    {
        /// <summary>
        /// Returns true only when the second loop reaches its last line, which requires that the
        /// statement was built and `cls_fb_db_schreiben.p_f_fb_command_schreiben_ausfuehren`
        /// reported success. Every other path, including an update with no changed columns, returns
        /// false. The caller must set `p_en_aktuelle_programm_funktion` before the call, because
        /// all branching depends on it. For datensatz_anlegen, `l_datensatz.p_dt_row_org` must
        /// already hold the comparison row. For datensatz_aendern, that row is fetched again from
        /// the database and written back into `l_datensatz`.
        /// </summary>
        private static bool niv_pr_f_fb_datensatz_anlegen_od_aendern_ausfuehren_parameter_version_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_datensatz l_datensatz)
        {
            cls_startwerte.p_v_default();

            cls_fb_primary_key l_fb_primary_key = null;
            cls_fb_primary_key_spalte l_fb_primary_key_spalte = null;
            FbParameter l_fb_parameter = null;
            FbTransaction l_transaction = null;
            FbCommand l_fb_command = null;
            FbDbType l_fb_db_type = default;
            DataRow[] l_rows = null;
            DataRow[] l_rows_relation = null;
            List<string> l_fb_spalte_liste = null;
            System.Text.StringBuilder l_sb_fb_command_text = null;
            DataTable l_datatable = null;
            DataRow l_datarow = null;
            DataRow l_datarow_org = null;
            DataColumn l_datacolumn = null;
            object o = null;
            string l_str_varchar = null;
            string l_str_ColumnName = null;
            string l_str_Select = null;
            string l_str_key = null;
            string l_str_spalte_name = null;
            string l_str_spalte_default_value = null;
            int l_int_numeric_precision = default;
            int l_int_numeric_scale = default;
            int l_int_items = default;
            int l_int_item_count = default;
            // Shared slot for the bool results of every helper call. Its last assigned value is
            // what the rollback part at the end tests, so moving or adding a helper call changes
            // when that rollback runs.
            bool l_bool_Return = false;
            // Set to false before each guarded block and to true as that block's last statement,
            // so it is true only when no exception was thrown in between.
            bool l_bool_try_Return = false;
            // The method's result. It starts false and becomes true in one place only, after the
            // command has run.
            bool l_bool_param_changed_Return = default;
            bool l_bool_AllowDBNull = default;
            bool l_bool_DBNull = default;
            int l_column = default;
            int l_i_fb_spalte_liste_count = default;
            int l_primary_key_counter = default;
            int l_fb_spalte_liste_counter = default;
            int l_counter = default;
            int l_count = default;
            // Incremented at the start of each try block, and its text is passed to
            // `cls_try.p_f_err`, so each caught exception carries a different number.
            int l_i_try_count = default;
            // Incremented before each check, so every `cls_stop.p_f_err` call receives a different
            // number as text. For example, a null `l_fb_tabelle_basis` reports "1" and a null
            // `p_fb_datenbank` reports "2". Adding or removing a check shifts every later number.
            int l_i_stop_zeile_quelltext = default;
            // Upper bound of the second loop. 1 lets its body run once and 0 skips it, because the
            // loop counter starts at 1.
            byte l_byte_for_exit02 = default;

            // Any `break` before the final assignment therefore leaves the result false.
            l_bool_param_changed_Return = false;

            #region Check

            // Runs exactly once: both bytes start at 1, the body runs, the counter becomes 2 and
            // the condition fails. It exists so that `break` can leave the checks early without
            // goto or nested ifs.
            for (byte l_byte_for_continue01 = 1, l_byte_for_exit01 = 1; l_byte_for_continue01 == l_byte_for_exit01; l_byte_for_continue01++)
            {
                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                // The checks go from the outer object inward: table, database, connection, column
                // schema, primary key list, record. Each `break` right after a failed check keeps
                // the next line from dereferencing the null object. Because the tests read the
                // shared `p_stop` flag rather than a local result, a flag that was already true
                // before the call also exits here.
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_fb_tabelle_basis.p_fb_tabelle_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_int_items = (0);
                // Number of values in the record's row. It is read without a null check on
                // `p_dt_row`, so that row must exist when `l_datensatz` is not null. A row whose
                // table has no columns yields 0 and stops at the next check.
                l_int_items = (l_datensatz.p_dt_row.ItemArray.Length);

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_int_items == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            // Turns the outcome of the check loop into the bound of the second loop. A stop leaves
            // 0, so the loop body is skipped and only rollback, dispose and `return false` run.
            l_byte_for_exit02 = 1;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_for_exit02 = 0;
            }

            #endregion Check

            // Single-pass loop for the real work; every `break` in it jumps to the rollback part
            // below.
            for (byte l_byte_for_continue02 = 1; l_byte_for_continue02 == l_byte_for_exit02; l_byte_for_continue02++)
            {
                #region Datatable prüfen

                l_datatable = null;
                // Remembered so it can be handed to `cls_dispose.p_f_dispose_datatable` at the
                // end.
                l_datatable = l_datensatz.p_dt_row.Table;

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Only datensatz_aendern needs the primary keys, since they supply the WHERE
                // clause built near the end. An insert skips this block, and `l_int_item_count`
                // then keeps its default of 0.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_int_item_count = (0);
                    l_int_item_count = (l_fb_tabelle_basis.p_fb_primary_keys.Count);

                    #region Key auslesen

                    // No keys are cached yet, so they are read through
                    // `cls_code_fb_primary_key.p_f_primary_key_auslesen_v3` and then counted
                    // again. A failed read stops the save.
                    if (l_int_item_count == 0)
                    {
                        l_bool_Return = (false);
                        l_bool_Return = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);

                        l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                        if (l_bool_Return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_int_item_count = (0);
                        l_int_item_count = (l_fb_tabelle_basis.p_fb_primary_keys.Count);
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    // Still no keys after loading. `p_f_err` is called with all flags false here,
                    // and whether the save goes on depends on what it returns. If `p_stop` stays
                    // false, the keyless WHERE branch further down (`l_int_item_count == 0`)
                    // builds the filter.
                    if (l_int_item_count == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    #endregion Key auslesen
                }

                #region Relations auslesen

                l_bool_Return = (false);
                // Relations are refreshed on every call, not just when empty. The default-value
                // lookup for null values in non-nullable columns selects from
                // `p_fb_tabelle_relations`.
                l_bool_Return = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_bool_Return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                #endregion Relations auslesen

                #region Spalten auslesen

                // Column metadata is loaded only when the schema table has no columns, or has
                // columns but no rows; otherwise the cached schema is reused. The later `Select`
                // needs the ColumnName, ProviderType and AllowDBNull columns, so a stale cache
                // affects every type and null decision.
                if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Columns.Count == 0)
                {
                    l_bool_Return = (false);
                    l_bool_Return = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_bool_Return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                else
                {
                    if (l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows.Count == 0)
                    {
                        l_bool_Return = (false);
                        l_bool_Return = cls_code_fb_spalte.p_f_fb_tabelle_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                        l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                        if (l_bool_Return == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                }

                #endregion Spalten auslesen

                #region org eintrag auslesen

                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    if (l_datensatz.p_dt_row_org != null)
                    {
                        cls_statics.p_v_noch_nicht_integriert();
                    }

                    l_datarow_org = null;
                    // The stored original is read again from the database, using the current row
                    // to locate it. The comparison below is therefore made against the database
                    // state at this moment. Whatever was already in `p_dt_row_org` is replaced.
                    l_datarow_org = cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle(l_fb_tabelle_basis, l_datensatz.p_dt_row);

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_datarow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Written back so the update comparison and the WHERE clause, which both read
                    // `l_datensatz.p_dt_row_org`, use the freshly read row. The caller also sees
                    // that row after the call returns.
                    l_datensatz.p_dt_row_org = null;
                    l_datensatz.p_dt_row_org = l_datarow_org;
                }

                #endregion org eintrag auslesen

                #endregion Datatable prüfen

                l_fb_spalte_liste = null;
                // A new list and builder on each call, so nothing from an earlier save leaks into
                // this statement.
                l_fb_spalte_liste = new List<string>();

                l_sb_fb_command_text = null;
                l_sb_fb_command_text = new System.Text.StringBuilder();

                #region insert

                // Insert path: both rows must exist and hold the same number of values before they
                // are compared column by column.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    // Catches rows taken from differently shaped tables. For example, 5 values
                    // against 6 stops here, before any name lookup in the loop.
                    if (l_datensatz.p_dt_row.ItemArray.Length != l_datensatz.p_dt_row_org.ItemArray.Length)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_int_items = (0);
                    l_int_items = (l_datensatz.p_dt_row.Table.Columns.Count);

                    for (l_column = 0; l_column < l_int_items; l_column = (l_column + 1))
                    {
                        l_datacolumn = null;
                        l_datacolumn = l_datensatz.p_dt_row.Table.Columns[l_column];

                        // Compares boxed values with `object.Equals`. Two `DBNull.Value` entries
                        // count as equal, while values of different CLR types never do, even with
                        // the same number. For example, an `int` 5 and a `long` 5 count as a
                        // change.
                        if (l_datensatz.p_dt_row[l_datacolumn.ColumnName].Equals(l_datensatz.p_dt_row_org[l_datacolumn.ColumnName]))
                        {
                            continue;
                        }

                        // Changed columns are collected in the order of the current table's
                        // columns, which sets the parameter order later on.
                        l_fb_spalte_liste.Add(l_datacolumn.ColumnName);
                    }

                    l_column = 0;

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    // An insert with no differing column stops here, before a transaction is
                    // opened.
                    if (l_fb_spalte_liste.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // The table name is written inside double quotes, so Firebird treats it as a
                    // quoted identifier with exact spelling and case.
                    l_sb_fb_command_text.Append(cls_texte.p_f_format("INSERT INTO \"{0}\"", l_fb_tabelle_basis.p_name));
                    l_sb_fb_command_text.Append(" ");

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                #endregion insert

                #region update

                // Update path: same row checks as for insert, but the comparison skips columns
                // that cannot be compared.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_datensatz.p_dt_row == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_datensatz.p_dt_row_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_int_items = (0);
                    l_int_items = (l_datensatz.p_dt_row.Table.Columns.Count);

                    for (l_column = 0; l_column < l_int_items; l_column = (l_column + 1))
                    {
                        l_datacolumn = null;
                        l_datacolumn = l_datensatz.p_dt_row.Table.Columns[l_column];

                        // `byte[]` columns never enter the SET list. Arrays use reference equality
                        // in `Equals`, so two separately loaded blobs would always count as
                        // different.
                        if (l_datacolumn.DataType == typeof(byte[]))
                        {
                            continue;
                        }

                        if (l_datensatz.p_dt_row.Table.Columns.Contains(l_datacolumn.ColumnName) == false)
                        {
                            continue;
                        }

                        // A column missing from the original row's table is skipped rather than
                        // read, since indexing a DataRow by an unknown column name throws.
                        if (l_datensatz.p_dt_row_org.Table.Columns.Contains(l_datacolumn.ColumnName) == false)
                        {
                            continue;
                        }

                        // Same boxed `Equals` rule as in the insert path: a value change, a type
                        // change of the boxed value, or a null/non-null switch all count as
                        // changed.
                        if (l_datensatz.p_dt_row[l_datacolumn.ColumnName].Equals(l_datensatz.p_dt_row_org[l_datacolumn.ColumnName]))
                        {
                            continue;
                        }

                        l_fb_spalte_liste.Add(l_datacolumn.ColumnName);
                    }

                    l_column = 0;

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // No column changed: a note is stored in `l_datensatz.p_kommentar` for the
                    // caller. With exactly one primary key it starts with that key's column name
                    // and original value; for example, key ID with value 42 gives "ID - 42", then
                    // a line break and the no-changes text. Tables with other key counts get only
                    // the no-changes text.
                    if (l_fb_spalte_liste.Count < 1)
                    {
                        l_str_varchar = "";
                        l_str_varchar = string.Empty;

                        if (l_fb_tabelle_basis.p_fb_primary_keys.Count == 1)
                        {
                            l_str_ColumnName = "";
                            l_str_ColumnName = string.Empty;
                            l_str_ColumnName = (l_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name);

                            l_str_spalte_default_value = "";
                            l_str_spalte_default_value = string.Empty;
                            l_str_spalte_default_value = Convert.ToString(l_datensatz.p_dt_row_org[l_str_ColumnName]);

                            l_str_varchar = (l_str_varchar + l_str_ColumnName + " - " + l_str_spalte_default_value);
                            l_str_varchar = (l_str_varchar + Environment.NewLine + "Alle Zellinhalte sind identisch - keine Änderungen");
                        }
                        else
                        {
                            l_str_varchar = (l_str_varchar + "Alle Zellinhalte sind identisch - keine Änderungen");
                        }

                        l_datensatz.p_kommentar = string.Empty;
                        l_datensatz.p_kommentar = l_str_varchar;
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    // The no-changes case is reported with all flags false. The unconditional
                    // `break` two steps later ends the loop either way, so no transaction is
                    // opened and the method returns false.
                    if (l_fb_spalte_liste.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    if (l_fb_spalte_liste.Count < 1)
                    {
                        break;
                    }

                    // Column assignments are appended to this head inside the column loop below.
                    l_sb_fb_command_text.Append(cls_texte.p_f_format("UPDATE \"{0}\" SET ", l_fb_tabelle_basis.p_name));

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                #endregion update

                #region Transaction erzeugen

                // The transaction starts only after the statement head is known to be valid. It is
                // added to the database object's `l_liste_fb_transactions` list. If
                // `BeginTransaction` throws, `l_transaction` stays null and the rollback part has
                // nothing to undo.
                try
                {
                    l_i_try_count = (l_i_try_count.ToPlusOne());

                    l_bool_try_Return = false;

                    l_transaction = null;
                    l_transaction = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();
                    l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_transactions.Add(l_transaction);

                    l_bool_try_Return = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, l_i_try_count.ToString());
                }

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_bool_try_Return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                #endregion Transaction erzeugen

                #region Command erzeugen

                l_fb_command = null;
                // The command is created without text or connection; both are set just before it
                // runs. It is also added to `l_liste_fb_commands` on the database object.
                l_fb_command = new FbCommand();
                l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_commands.Add(l_fb_command);

                #endregion Command erzeugen

                #region alle geänderten Spalten durchgehen um den Command aufzubauen

                l_i_fb_spalte_liste_count = (0);
                l_i_fb_spalte_liste_count = l_fb_spalte_liste.Count;

                // For each changed column, this loop finds its schema row, works out its FbDbType
                // and nullability, and then either writes a literal into the text or adds a
                // `@ColumnName` parameter. Branches that write a literal use `continue`, so they
                // never reach the parameter line at the end of the loop.
                for (l_fb_spalte_liste_counter = 0; l_fb_spalte_liste_counter < l_i_fb_spalte_liste_count; l_fb_spalte_liste_counter = (l_fb_spalte_liste_counter + 1))
                {
                    l_str_spalte_name = null;
                    l_str_spalte_name = l_fb_spalte_liste[l_fb_spalte_liste_counter];

                    l_str_ColumnName = "";
                    l_str_ColumnName = string.Empty;
                    l_str_ColumnName = l_str_spalte_name;

                    l_str_Select = "";
                    l_str_Select = string.Empty;
                    // DataTable filter expression that should match exactly this column's schema
                    // row.
                    l_str_Select = cls_texte.p_f_format("ColumnName = '{0}'", l_str_ColumnName);

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    try
                    {
                        l_i_try_count = l_i_try_count.ToPlusOne();

                        l_rows = null;
                        // If the filter cannot be parsed, `Select` throws. The exception is
                        // reported and `l_rows` stays null, so the null check below stops the
                        // save.
                        l_rows = l_fb_tabelle_basis.p_fb_tabelle_spalten.Select(l_str_Select);
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, l_i_try_count.ToString());
                    }

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_rows == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    // Exactly one schema row is required. No match and a duplicate column name
                    // both stop the save.
                    if (l_rows.Length != 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_datarow = null;
                    l_datarow = l_rows[0];

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    #region DatenTyp und Allow null

                    l_fb_db_type = default;
                    l_bool_Return = (false);
                    // The ProviderType cell is turned into text and parsed as an FbDbType.
                    // `Enum.TryParse` accepts a member name or a numeric string, so a numeric
                    // provider code works as well.
                    l_bool_Return = Enum.TryParse<FbDbType>(Convert.ToString(l_datarow["ProviderType"]), out l_fb_db_type);

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_bool_Return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    // The enum member with value 0 is rejected as a column type, even though
                    // `TryParse` succeeded.
                    if (l_fb_db_type == default)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_bool_AllowDBNull = false;
                    // Only consulted when the current value is DBNull.
                    l_bool_AllowDBNull = cls_konvertierung.p_f_object_als_bool_convert(l_datarow["AllowDBNull"]);

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    #endregion DatenTyp und Allow null

                    o = null;
                    // `o` starts as the current cell value. Later branches may replace it with a
                    // default or a reformatted string, and whatever it holds at the end is what
                    // the parameter receives.
                    o = l_datensatz.p_dt_row[l_str_ColumnName];

                    l_bool_DBNull = false;
                    l_bool_DBNull = o == DBNull.Value;

                    #region NULL Werte auf der Datenbank zulässig?

                    // A null in a nullable column of an update is written straight into the text
                    // and no parameter is added; a column NAME gives `"NAME" = NULL, `. For insert
                    // a parameter holding DBNull is added instead.
                    if (l_bool_DBNull == true)
                    {
                        if (l_bool_AllowDBNull == true)
                        {
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                            {
                                l_fb_command.Parameters.Add("@" + l_str_ColumnName, l_fb_db_type).Value = o;
                            }

                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(l_str_ColumnName);
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(" = NULL, ");
                            }

                            continue;
                        }
                    }

                    #endregion NULL Werte auf der Datenbank zulässig?

                    #region ColumnName ist leer

                    // A null in a non-nullable column: a default is looked up instead. The stored
                    // name is compared with its blanks trimmed, so only this column's name matches,
                    // and the first matching relation row is used.
                    if (l_bool_DBNull == true)
                    {
                        l_str_Select = "";
                        l_str_Select = string.Empty;
                        l_str_Select = cls_texte.p_f_format("TRIM([{0}]) = '{1}'", "RDB$FIELD_NAME", l_str_ColumnName);

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        try
                        {
                            l_i_try_count = l_i_try_count.ToPlusOne();

                            l_rows_relation = null;
                            // A filter that fails to parse is reported and leaves
                            // `l_rows_relation` null, which stops the save at the next check.
                            l_rows_relation = l_fb_tabelle_basis.p_fb_tabelle_relations.Select(l_str_Select);
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, l_i_try_count.ToString());
                        }

                        l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                        if (l_rows_relation == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_str_spalte_default_value = "";
                        l_str_spalte_default_value = string.Empty;

                        // An empty result is allowed. The default text then stays empty, and the
                        // type-based fallback below is used.
                        if (l_rows_relation.Length != 0)
                        {
                            try
                            {
                                l_i_try_count = l_i_try_count.ToPlusOne();

                                l_bool_try_Return = false;

                                l_str_spalte_default_value = "";
                                l_str_spalte_default_value = string.Empty;
                                // `Convert.ToString` turns a DBNull cell into an empty string,
                                // which also leads to the fallback.
                                l_str_spalte_default_value = Convert.ToString(l_rows_relation[0]["RDB$DEFAULT_SOURCE"]);

                                l_bool_try_Return = true;
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, l_i_try_count.ToString());
                            }

                            l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                            if (l_bool_try_Return == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }

                        // Fallback: the default for this FbDbType comes from `p_fb_spalten_typen`
                        // and is passed through
                        // `p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten`; that result
                        // becomes the value in `o`. The string is cleared afterwards, so the
                        // DEFAULT-clause parsing below does not run for a value found this way.
                        if (string.IsNullOrEmpty(l_str_spalte_default_value) == true)
                        {
                            try
                            {
                                l_i_try_count = (l_i_try_count.ToPlusOne());

                                l_bool_try_Return = (false);

                                o = null;
                                o = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(l_fb_db_type).p_DefaultValue;

                                l_str_spalte_default_value = "";
                                l_str_spalte_default_value = string.Empty;

                                l_str_spalte_default_value = Convert.ToString(o);

                                o = null;
                                o = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_str_spalte_default_value);

                                l_bool_try_Return = true;
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, l_i_try_count.ToString());
                            }

                            l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                            if (l_bool_try_Return == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            l_str_spalte_default_value = "";
                            l_str_spalte_default_value = string.Empty;
                        }

                        // A default source that starts with DEFAULT is reduced to its quoted
                        // content. For example, `DEFAULT 'abc'` loses "DEFAULT '" and becomes
                        // `abc'`, then its last quote is dropped to leave `abc`, which goes into
                        // `o`. A source that does not start with DEFAULT leaves `o` as DBNull.
                        if (string.IsNullOrEmpty(l_str_spalte_default_value) == false)
                        {
                            if (l_str_spalte_default_value.Substring(0, 7) == "DEFAULT")
                            {
                                l_str_varchar = "";
                                l_str_varchar = string.Empty;

                                l_str_varchar += "DEFAULT";
                                l_str_varchar += " '";

                                try
                                {
                                    l_i_try_count = l_i_try_count.ToPlusOne();

                                    l_bool_try_Return = false;

                                    l_str_spalte_default_value = l_str_spalte_default_value.ToString().Replace(l_str_varchar, string.Empty);

                                    if (cls_texte.p_f_letzte_zeichen(l_str_spalte_default_value, 1) == "'")
                                    {
                                        l_str_spalte_default_value = cls_texte.p_f_letzte_zeichen_loeschen(l_str_spalte_default_value, 1);
                                    }

                                    o = l_str_spalte_default_value;

                                    l_bool_try_Return = true;
                                }
                                catch (Exception ex)
                                {
                                    cls_try.p_f_err(ex, true, true, false, l_i_try_count.ToString());
                                }

                                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                                if (l_bool_try_Return == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                                }

                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                l_str_spalte_default_value = "";
                                l_str_spalte_default_value = string.Empty;
                            }
                        }
                    }

                    #endregion ColumnName ist leer

                    #region Wert bearbeiten

                    // One guarded block per column for formatting the value. A `continue` inside
                    // it leaves before `l_bool_try_Return` is set, which does not matter because
                    // the check after the block is skipped as well.
                    try
                    {
                        l_i_try_count = (l_i_try_count.ToPlusOne());

                        l_bool_try_Return = (false);

                        #region insert

                        // Insert of VarChar or Text: the value is bound as a parameter under the
                        // column's name.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                        {
                            if ((l_fb_db_type == FbDbType.VarChar) || (l_fb_db_type == FbDbType.Text))
                            {
                                #region Spezial Behandlung

                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sb_fb_command_text.Append("\"");
                                    l_sb_fb_command_text.Append(l_str_ColumnName);
                                    l_sb_fb_command_text.Append("\"");
                                    l_sb_fb_command_text.Append(" = ");
                                }

                                l_str_varchar = "";
                                l_str_varchar = string.Empty;
                                l_str_varchar = Convert.ToString(o);
                                l_fb_command.Parameters.Add("@" + l_str_ColumnName, l_fb_db_type).Value = o;

                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                #endregion Spezial Behandlung

                                continue;
                            }
                        }

                        #endregion insert

                        #region update

                        // Update of any type listed in `p_fb_datentypen_char_text`: `"COL" = ` is
                        // written, followed by the result of
                        // `cls_code_sql.p_f_varchar_char_blob_text`. No parameter is added for
                        // this column.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_fb_db_type))
                            {
                                #region Spezial Behandlung

                                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                                {
                                    l_sb_fb_command_text.Append("\"");
                                    l_sb_fb_command_text.Append(l_str_ColumnName);
                                    l_sb_fb_command_text.Append("\"");
                                    l_sb_fb_command_text.Append(" = ");
                                }

                                l_str_varchar = "";
                                l_str_varchar = string.Empty;
                                l_str_varchar = Convert.ToString(o);
                                l_sb_fb_command_text.Append(cls_code_sql.p_f_varchar_char_blob_text(l_fb_db_type, l_str_varchar));

                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                #endregion Spezial Behandlung

                                continue;
                            }
                        }

                        #endregion update

                        #region Datum, Zeit

                        // For update, a date or time value's text is turned into a fragment by
                        // `cls_code_sql.p_f_date_time_timestamp` with `nur_zellen_mit_wert` and
                        // prefixed with the column assignment. For insert the value is bound as a
                        // parameter.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fb_db_type))
                        {
                            #region Spezial Behandlung

                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(l_str_ColumnName);
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(" = ");
                            }

                            l_str_varchar = "";
                            l_str_varchar = string.Empty;
                            l_str_varchar = Convert.ToString(o);
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                            {
                                l_sb_fb_command_text.Append(cls_code_sql.p_f_date_time_timestamp(l_fb_db_type, l_str_varchar, pc_enum.sql_string_methode.nur_zellen_mit_wert));
                            }
                            else
                            {
                                l_fb_command.Parameters.Add("@" + l_str_ColumnName, l_fb_db_type).Value = o;
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            #endregion Spezial Behandlung

                            continue;
                        }

                        #endregion Datum, Zeit

                        #region versch.

                        // Float and double values become text with a dot decimal separator, so a
                        // culture-formatted "3,5" is bound as "3.5". The parameter then receives
                        // this string, not the original number.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_fb_db_type))
                        {
                            l_str_varchar = "";
                            l_str_varchar = string.Empty;
                            l_str_varchar = Convert.ToString(o);
                            l_str_varchar = l_str_varchar.Replace(",", ".");

                            o = null;
                            o = l_str_varchar;
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_fb_db_type))
                        {
                            l_str_varchar = "";
                            l_str_varchar = string.Empty;
                            l_str_varchar = Convert.ToString(o);
                            l_str_varchar = l_str_varchar.Replace(",", ".");

                            o = null;
                            o = l_str_varchar;

                            l_int_numeric_precision = 0;
                            l_int_numeric_precision = cls_code_sql.p_f_decimal_numeric_numeric_precision(l_fb_db_type, l_datarow);

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            l_int_numeric_scale = 0;
                            l_int_numeric_scale = cls_code_sql.p_f_decimal_numeric_numeric_scale(l_fb_db_type, l_datarow);

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_fb_db_type))
                        {
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\nnoch nicht vollständig integriert.", true, null);
                        }

                        #region update

                        // Update text for values that are bound as parameters. A plain column
                        // gives `"QTY" = @QTY, `. A numeric or decimal column with precision 10
                        // and scale 2 gives `"PRICE" = CAST(@PRICE AS ` plus the type name from
                        // `cls_fb_FbDbType`, then `(10,2)), `. An insert adds no text here; its
                        // column list is built from the parameters afterwards.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                        {
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_fb_db_type) == false)
                            {
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(l_str_ColumnName);
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(" = ");
                                l_sb_fb_command_text.Append("@" + l_str_ColumnName);

                                l_sb_fb_command_text.Append(", ");
                            }

                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_fb_db_type))
                            {
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(l_str_ColumnName);
                                l_sb_fb_command_text.Append("\"");
                                l_sb_fb_command_text.Append(" = CAST(");
                                l_sb_fb_command_text.Append("@" + l_str_ColumnName);
                                l_sb_fb_command_text.Append(" AS ");

                                if (l_fb_db_type == FbDbType.Decimal)
                                {
                                    l_sb_fb_command_text.Append(cls_fb_FbDbType.DECIMAL.p_name);
                                }

                                if (l_fb_db_type == FbDbType.Numeric)
                                {
                                    l_sb_fb_command_text.Append(cls_fb_FbDbType.NUMERIC.p_name);
                                }

                                l_sb_fb_command_text.Append("(");
                                l_sb_fb_command_text.Append(l_int_numeric_precision);
                                l_sb_fb_command_text.Append(",");
                                l_sb_fb_command_text.Append(l_int_numeric_scale);
                                l_sb_fb_command_text.Append(")");

                                l_sb_fb_command_text.Append("), ");
                            }
                        }

                        #endregion update

                        #endregion versch.

                        l_bool_try_Return = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, l_i_try_count.ToString());
                    }

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_bool_try_Return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    #endregion Wert bearbeiten

                    // Reached only by columns that did not `continue` above. The parameter name is
                    // "@" plus the column name, matching the placeholder written into the update
                    // text, and its value is whatever `o` now holds.
                    l_fb_command.Parameters.Add("@" + l_str_ColumnName, l_fb_db_type).Value = o;
                }

                l_fb_spalte_liste_counter = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                #endregion alle geänderten Spalten durchgehen um den Command aufzubauen

                #region sb_fb_command_text vervollständigen

                // Drops the trailing ", " of the last assignment. For example, `"A" = @A, "B" =
                // NULL, ` becomes `"A" = @A, "B" = NULL`.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_sb_fb_command_text.Remove(l_sb_fb_command_text.Length - 2, 2);
                }

                // Insert: the column and value lists come from the parameters in the order they
                // were added. Each name loses its leading "@" for the column list and keeps it for
                // the value list. For @A and @B this builds `A", "B", "` and "@A, @B, "; the first
                // loses its last four characters and is enclosed in quotes, the second loses its
                // last two.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
                {
                    l_sb_fb_command_text.Append(" (");

                    l_str_varchar = "";
                    l_str_varchar = string.Empty;

                    l_str_key = "";
                    l_str_key = string.Empty;

                    l_count = 0;
                    l_count = l_fb_command.Parameters.Count;

                    for (l_counter = 0; l_counter < l_count; l_counter = (l_counter + 1))
                    {
                        l_fb_parameter = null;
                        l_fb_parameter = l_fb_command.Parameters[l_counter];

                        l_str_varchar = (l_str_varchar + l_fb_parameter.ParameterName.Substring(1) + "\", \"");
                        l_str_key = (l_str_key + l_fb_parameter.ParameterName + ", ");
                    }

                    l_counter = 0;

                    if ((cls_statics.p_eigenschaften.p_stop == true) || (l_count < 1))
                    {
                        break;
                    }

                    l_sb_fb_command_text.Append("\"");
                    l_sb_fb_command_text.Append(l_str_varchar.Substring(0, l_str_varchar.Length - 4));
                    l_sb_fb_command_text.Append("\"");

                    l_sb_fb_command_text.Append(") VALUES (");
                    l_sb_fb_command_text.Append(l_str_key.Substring(0, l_str_key.Length - 2));

                    l_sb_fb_command_text.Append(");");
                }

                // Update: the WHERE clause is built from the original row, so the statement
                // targets the row as it is currently stored, not one with already edited key
                // values.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_aendern)
                {
                    l_datarow_org = null;
                    l_datarow_org = l_datensatz.p_dt_row_org;

                    l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                    if (l_datarow_org == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_sb_fb_command_text.Append(" WHERE ");

                    l_count = (0);
                    l_count = l_fb_tabelle_basis.p_fb_primary_keys.Count;

                    // Each column of each primary key adds `"COL" = 'value' AND `. Apostrophes in
                    // the value are doubled, so O'Brien is written as 'O''Brien'. Integer and
                    // other types are written the same way, as quoted literals.
                    for (l_primary_key_counter = 0; l_primary_key_counter < l_count; l_primary_key_counter = (l_primary_key_counter + 1))
                    {
                        l_fb_primary_key = null;
                        l_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[l_primary_key_counter];

                        l_counter = 0;
                        l_counter = l_fb_primary_key.p_fb_spalte_liste.Count;

                        for (l_fb_spalte_liste_counter = 0; l_fb_spalte_liste_counter < l_counter; l_fb_spalte_liste_counter = (l_fb_spalte_liste_counter + 1))
                        {
                            l_fb_primary_key_spalte = null;
                            l_fb_primary_key_spalte = l_fb_primary_key.p_fb_spalte_liste[l_fb_spalte_liste_counter];

                            l_fb_db_type = l_fb_primary_key_spalte.p_fb_spalte.p_FbDbType;

                            l_sb_fb_command_text.Append("\"");
                            l_sb_fb_command_text.Append(l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName);
                            l_sb_fb_command_text.Append("\"");
                            l_sb_fb_command_text.Append(" = ");

                            if (l_fb_db_type == FbDbType.BigInt
                                || l_fb_db_type == FbDbType.Integer
                                || l_fb_db_type == FbDbType.SmallInt
                                )
                            {
                                l_sb_fb_command_text.Append("'");
                                l_sb_fb_command_text.Append(Convert.ToString(l_datarow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                l_sb_fb_command_text.Append("'");
                            }

                            else
                            {
                                l_sb_fb_command_text.Append("'");
                                l_sb_fb_command_text.Append(Convert.ToString(l_datarow_org[l_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                                l_sb_fb_command_text.Append("'");
                            }

                            l_sb_fb_command_text.Append(" AND ");
                        }

                        l_fb_spalte_liste_counter = 0;

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }

                    l_primary_key_counter = 0;

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // A table without primary keys has its filter built by
                    // `cls_code.p_f_where_fuer_tabellen_ohne_primary_key` from the original row. A
                    // null result from it stops the save.
                    if (l_int_item_count == 0)
                    {
                        l_sb_fb_command_text = cls_code.p_f_where_fuer_tabellen_ohne_primary_key(l_fb_tabelle_basis, l_datensatz.p_dt_row_org, l_sb_fb_command_text);

                        l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                        if (l_sb_fb_command_text == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }

                    // Removes the last five characters, which is the trailing " AND ", and ends
                    // the statement. For example, `WHERE "ID" = '42' AND ` becomes `WHERE "ID" =
                    // '42';`.
                    l_sb_fb_command_text.Remove(l_sb_fb_command_text.Length - 5, 5);
                    l_sb_fb_command_text.Append(";");
                }

                #endregion sb_fb_command_text vervollständigen

                #region command

                // Text, connection and transaction are set only now, after every fragment and
                // parameter exists. The command must use the same connection the transaction was
                // opened on.
                l_fb_command.CommandText = l_sb_fb_command_text.ToString();
                l_fb_command.Connection = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection;
                l_fb_command.Transaction = l_transaction;

                l_bool_Return = (false);
                // Running the command is left to
                // `cls_fb_db_schreiben.p_f_fb_command_schreiben_ausfuehren`. Its result also
                // becomes the last value of `l_bool_Return`, which the rollback part tests.
                l_bool_Return = cls_fb_db_schreiben.p_f_fb_command_schreiben_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, l_fb_command);

                l_i_stop_zeile_quelltext = (l_i_stop_zeile_quelltext.ToPlusOne());

                if (l_bool_Return == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_i_stop_zeile_quelltext.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                #endregion command

                // Only reached when every step above succeeded.
                l_bool_param_changed_Return = true;
            }

            #region Rollback

            // Rolls back when `l_bool_Return` holds false, a transaction was opened and is still
            // open (its Connection is null once the writer committed or rolled it back), and that
            // transaction's isolation level is not ReadCommitted. `l_bool_Return` holds the result
            // of whichever helper call ran last before the loop ended.
            if (l_bool_Return == false)
            {
                if (l_transaction != null)
                {
                    if (l_transaction.IsolationLevel != IsolationLevel.ReadCommitted && l_transaction.Connection != null)
                    {
                        l_transaction.Rollback();

                        cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                    }
                }
            }

            if (l_transaction != null)
            {
                if (l_transaction.IsolationLevel != IsolationLevel.ReadCommitted && l_transaction.Connection != null)
                {
                    l_transaction.Rollback();

                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                }
            }

            #endregion Rollback

            #region Dispose

            // Each dispose helper receives the object and returns a value that replaces the local
            // reference. The helpers run whether the save succeeded or not.
            l_fb_command = cls_dispose.p_f_dispose_fb_command(l_fb_command);
            l_transaction = cls_dispose.p_f_dispose_fb_transaction(l_transaction);
            l_datatable = cls_dispose.p_f_dispose_datatable(l_datatable);

            #endregion Dispose

            #region Nothings

            l_transaction = null;
            l_fb_command = null;
            l_rows = null;
            l_rows_relation = null;
            l_fb_spalte_liste = null;
            l_sb_fb_command_text = null;
            l_datatable = null;
            l_datarow = null;
            l_datarow_org = null;
            o = null;

            #endregion Nothings

            // True only when the command ran successfully; every `break` path and the no-changes
            // path return false.
            return l_bool_param_changed_Return;
        }
    }
}
