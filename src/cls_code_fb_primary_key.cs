/*
 * Reads, reports and changes the PRIMARY KEY, NOT NULL, DEFAULT and auto-increment setup of
 * Firebird tables. It does this by querying the RDB$ system tables and running DDL through shared
 * helper classes. Reading goes through pr_f_primary_key_auslesen, which caches cls_fb_primary_key
 * objects in the table's p_fb_primary_keys list and is wrapped by the v3 and v4 entry points.
 * p_f_primary_key_aendern builds and opens an editable grid of the table's integer columns. The
 * ausfuehren_v3 and ausfuehren_v4 methods later apply that grid's edited rows inside an
 * FbTransaction, commit, and read the keys again. Every method shares the global
 * cls_statics.p_eigenschaften.p_stop flag: a failed check stores the result of cls_stop.p_f_err
 * there, and each later step tests the flag and leaves its current block.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static ns_gartaria.cls_meldungen;

namespace ns_gartaria
{
    /// <summary>
    /// Holds only static methods. The private pr_f_ methods are single steps used by the internal
    /// entry points further down. All of them report failures by writing
    /// cls_statics.p_eigenschaften.p_stop instead of returning error details, so any caller must
    /// test that flag as well as the return value.
    /// </summary>
    class cls_code_fb_primary_key
    {
        /// <summary>
        /// Turns a value into text for a single-quoted SQL literal by doubling every apostrophe, so
        /// a table name TAB'1 becomes TAB''1 inside '...'. Every call in this class puts the result
        /// between single quotes in a catalog query. None of the double-quoted identifiers in the
        /// DDL statements goes through it.
        /// </summary>
        private static string pr_f_sql_text(object l_wert)
        {
            string text_01 = null;
            text_01 = Convert.ToString(l_wert);
            // A conversion that yields null gives an empty literal here, so the Replace call below
            // is never reached with a null string.
            if (text_01 == null)
            {
                return string.Empty;
            }
            return text_01.Replace("'", "''");
        }
        /// <summary>
        /// Collects the ColumnName of every grid row whose IsKey cell converts to true, in row
        /// order. For rows (ID, true), (NAME, false), (NR, true) the result is [ID, NR]. The
        /// executors use this list as the column list of the new PRIMARY KEY, so its order becomes
        /// the key's column order. It returns null instead of a partial list when p_stop is set
        /// during the scan, and the caller treats that null as an error.
        /// </summary>
        private static List<string> pr_f_liste_mit_den_namen_der_primary_key_spalten(cls_datatable l_dt_frm_dgv_daten)
        {
            cls_startwerte.p_v_default();

            DataRow dr_01 = null;
            string spalte_name_01 = string.Empty;
            bool is_key_01 = false;
            List<string> primary_key_liste_01 = null;
            int int_11 = 0;
            int int_12 = 0;

            primary_key_liste_01 = null;
            primary_key_liste_01 = new List<string>();
            int_12 = 0;
            // The count is taken once before the loop; rows added to the table while scanning are
            // not visited.
            int_12 = l_dt_frm_dgv_daten.Rows.Count;
            for (int_11 = 0; int_11 < int_12; int_11++)
            {
                dr_01 = null;
                dr_01 = l_dt_frm_dgv_daten.Rows[int_11];
                is_key_01 = false;
                // The stop flag is tested right after the conversion, so a row is not added when
                // p_stop is set at that point.
                is_key_01 = cls_konvertierung.p_f_object_als_bool_convert(dr_01["IsKey"]);
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                if (is_key_01 == true)
                {
                    spalte_name_01 = string.Empty;
                    spalte_name_01 = Convert.ToString(dr_01["ColumnName"]);
                    primary_key_liste_01.Add(spalte_name_01);
                }
            }
            int_11 = 0;
            // A stop anywhere in the scan discards the collected names so the caller cannot build
            // a key from an incomplete list.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                primary_key_liste_01 = null;
            }
            dr_01 = null;
            return primary_key_liste_01;
        }
        /// <summary>
        /// Keeps only the records from the grid's change list whose saved row state is Detached or
        /// Modified. Records in any other state, such as Added, Deleted or Unchanged, are skipped.
        /// The result is a new list that holds the same cls_datensatz objects, so field changes
        /// made through it are visible through l_frm_dgv.p_liste_geaenderte_dt_rows too. It returns
        /// null when p_stop is set.
        /// </summary>
        private static List<cls_datensatz> pr_f_liste_mit_den_geaenderten_datensaetezen_erstellen(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();

            cls_datensatz datensatz_01 = null;
            DataRowState data_row_state_01 = (DataRowState)0;
            List<cls_datensatz> liste_geaenderte_datensaetze = null;
            int int_11 = 0;
            int int_12 = 0;

            liste_geaenderte_datensaetze = null;
            liste_geaenderte_datensaetze = new List<cls_datensatz>();
            int_12 = 0;
            int_12 = l_frm_dgv.p_liste_geaenderte_dt_rows.Count;
            for (int_11 = 0; int_11 < int_12; int_11++)
            {
                datensatz_01 = null;
                datensatz_01 = l_frm_dgv.p_liste_geaenderte_dt_rows[int_11];
                data_row_state_01 = (DataRowState)0;
                data_row_state_01 = datensatz_01.p_dt_row_state;
                // The switch works as a filter: the two listed states fall through to break and
                // reach the Add below, and every other state continues with the next record.
                switch (data_row_state_01)
                {
                    case DataRowState.Detached:
                    case DataRowState.Modified:
                        break;
                    default:
                        continue;
                }

                liste_geaenderte_datensaetze.Add(datensatz_01);
            }
            int_11 = 0;
            // p_stop is not changed inside this loop, so a null result here means the flag was
            // already set when the method started.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                liste_geaenderte_datensaetze = null;
            }
            datensatz_01 = null;
            return liste_geaenderte_datensaetze;
        }
        /// <summary>
        /// For each record, reads the column's current state from the catalog inside
        /// l_fb_transaction and copies the wanted state from the record's grid row, so the caller
        /// can compare the _akt and _neu fields without further queries. Per column it reads
        /// RDB$DEFAULT_SOURCE, RDB$NULL_FLAG, the table's PRIMARY KEY constraint with its index
        /// segments, and the auto-increment trigger and generator. It then reads IsKey,
        /// IsAutoIncrement, AllowDBNull and DefaultValue from the row. The list it was given is
        /// returned even when p_stop broke the loop, so callers must test p_stop as well as null.
        /// </summary>
        private static List<cls_datensatz> pr_f_liste_geaenderten_datensaetze_mit_werten_befuellen(frm_dgv l_frm_dgv, FbTransaction l_fb_transaction, List<cls_datensatz> l_liste_datensaetze)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis fb_tabelle_basis = null;
            cls_datensatz datensatz_01 = null;
            cls_fb_autoinc_trigger fb_autoinc_trigger_01 = null;
            cls_datatable dt_default_01 = null;
            cls_datatable dt_null_flag_01 = null;
            cls_datatable dt_indices_01 = null;
            cls_datatable dt_index_segmente_01 = null;
            object o_default_wert_01 = null;
            object o_null_flag_01 = null;
            object o_index_name_01 = null;
            object o_pk_spalte_name_01 = null;
            object o_is_key_01 = null;
            object o_allow_dbnull_01 = null;
            object o_is_autoincrement_01 = null;
            object o_default_wert_neu_01 = null;
            string str_null_flag_01 = null;
            string statement_01 = null;
            string spalte_name_01 = null;
            string tabelle_name_01 = null;
            string index_name_01 = null;
            int int_01 = 0;
            bool b_01 = false;
            bool allow_dbnull_akt_01 = false;
            bool is_autoincrement_neu_01 = false;
            bool is_key_neu_01 = false;
            bool allow_dbnull_neu_01 = false;
            List<cls_datensatz> liste_datensaetze_01 = null;
            int int_11 = 0;
            int int_12 = 0;
            // Incremented before each result check and passed to cls_stop.p_f_err as text, so the
            // number in an error report tells which check in this method failed.
            int int_printed_01 = 0;

            fb_tabelle_basis = null;
            fb_tabelle_basis = l_frm_dgv.p_fb_tabelle_basis;
            tabelle_name_01 = null;
            // The table name is read once; every catalog query below is keyed by it together with
            // the column name of the current record.
            tabelle_name_01 = fb_tabelle_basis.p_name;
            int_12 = 0;
            int_12 = l_liste_datensaetze.Count;
            for (int_11 = 0; int_11 < int_12; int_11++)
            {
                datensatz_01 = null;
                datensatz_01 = l_liste_datensaetze[int_11];
                spalte_name_01 = string.Empty;
                // The column name comes from the grid row's ColumnName cell. It is stored on the
                // record so later steps and log messages can use it without touching the row
                // again.
                spalte_name_01 = Convert.ToString(datensatz_01.p_dt_row["ColumnName"]);
                datensatz_01.p_fb_spalte_name = spalte_name_01;

                statement_01 = string.Empty;
                // Exactly one RDB$RELATION_FIELDS row is expected for a table and column pair.
                // Both names sit inside quoted literals, so both go through pr_f_sql_text.
                statement_01 = cls_texte.p_f_format("SELECT \"RDB$DEFAULT_SOURCE\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';", pr_f_sql_text(tabelle_name_01), pr_f_sql_text(spalte_name_01));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_default_01 = null;
                dt_default_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_01, l_frm_dgv.p_fb_tabelle_basis);
                int_01 = 0;
                int_01 = dt_default_01.Rows.Count;
                // A row count other than one first calls p_v_todo and then stores the p_f_err
                // result in p_stop. The break below fires only if that result is true, because
                // Rows[0] is read right after it.
                if (int_01 != 1)
                {
                    cls_meldungen.p_v_todo();
                }
                int_printed_01 += 1;
                if (int_01 != 1)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                o_default_wert_01 = null;
                // The value is DBNull when the column has no default. It is kept unparsed so the
                // executor can decide whether a DROP DEFAULT is needed.
                o_default_wert_01 = dt_default_01.Rows[0][0];
                datensatz_01.p_fb_default_wert_akt_obj = o_default_wert_01;

                statement_01 = string.Empty;
                // The null flag is read by a second query against the same RDB$RELATION_FIELDS
                // row, with the same one-row rule.
                statement_01 = cls_texte.p_f_format("SELECT \"RDB$NULL_FLAG\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';", pr_f_sql_text(tabelle_name_01), pr_f_sql_text(spalte_name_01));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_null_flag_01 = null;
                dt_null_flag_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_01, l_frm_dgv.p_fb_tabelle_basis);
                int_01 = 0;
                int_01 = dt_null_flag_01.Rows.Count;
                if (int_01 != 1)
                {
                    cls_meldungen.p_v_todo();
                }
                int_printed_01 += 1;
                if (int_01 != 1)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                o_null_flag_01 = null;
                o_null_flag_01 = dt_null_flag_01.Rows[0][0];
                allow_dbnull_akt_01 = false;
                // Nullability comes from RDB$NULL_FLAG. DBNull means nullable and the integer 1
                // means NOT NULL. Any other integer, such as 0, also counts as nullable. A value
                // that does not parse as Int32 goes through the p_v_todo and p_f_err path, and the
                // break follows only when p_stop is set.
                if (o_null_flag_01 == DBNull.Value)
                {
                    allow_dbnull_akt_01 = true;
                }
                if (o_null_flag_01 != DBNull.Value)
                {
                    str_null_flag_01 = string.Empty;
                    str_null_flag_01 = Convert.ToString(o_null_flag_01);
                    int_01 = 0;
                    b_01 = false;
                    // Parsing goes through the string form so that any numeric type the driver
                    // returns for the flag gives the same result.
                    b_01 = Int32.TryParse(str_null_flag_01, out int_01);
                    if (b_01 == false)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    int_printed_01 += 1;
                    if (b_01 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    if (b_01 == true)
                    {
                        allow_dbnull_akt_01 = false;
                        if (int_01 != 1)
                        {
                            allow_dbnull_akt_01 = true;
                        }
                    }
                }
                // Both the boxed and the bool form are stored on the record. The executor tests
                // the bool field p_fb_allow_dbnull_akt.
                datensatz_01.p_fb_allowdbnull_akt_obj = allow_dbnull_akt_01;
                datensatz_01.p_fb_allow_dbnull_akt = cls_konvertierung.p_f_object_als_bool_convert(allow_dbnull_akt_01);

                statement_01 = string.Empty;
                // Reads both the index name and the constraint name of the table's PRIMARY KEY.
                // More than one row only calls p_v_todo here. The code after it handles exactly
                // zero or one row.
                statement_01 = cls_texte.p_f_format("SELECT \"RDB$INDEX_NAME\", \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(tabelle_name_01));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_indices_01 = null;
                dt_indices_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_01, l_frm_dgv.p_fb_tabelle_basis);
                int_01 = 0;
                int_01 = dt_indices_01.Rows.Count;
                if (int_01 > 1)
                {
                    cls_meldungen.p_v_todo();
                }
                // With no PRIMARY KEY, an empty table with a single RDB$FIELD_NAME column is
                // stored. That makes the executor's segment count for this record 0, so it can
                // compare counts without a null check.
                if (int_01 == 0)
                {
                    datensatz_01.p_dt_fb_primary_key_spalte_name_akt = null;
                    datensatz_01.p_dt_fb_primary_key_spalte_name_akt = new cls_datatable();
                    datensatz_01.p_dt_fb_primary_key_spalte_name_akt.Columns.Add("RDB$FIELD_NAME");
                }
                // With one key, its index segments give the columns of the current key. At least
                // one segment row is required, and an empty result goes through the error path.
                if (int_01 == 1)
                {
                    o_index_name_01 = null;
                    o_index_name_01 = dt_indices_01.Rows[0][0];
                    index_name_01 = string.Empty;
                    index_name_01 = Convert.ToString(o_index_name_01);
                    index_name_01 = index_name_01.Trim();

                    statement_01 = string.Empty;
                    statement_01 = cls_texte.p_f_format("SELECT \"RDB$FIELD_NAME\" FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';", pr_f_sql_text(o_index_name_01));
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    dt_index_segmente_01 = null;
                    dt_index_segmente_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_01, l_frm_dgv.p_fb_tabelle_basis);
                    int_01 = 0;
                    int_01 = dt_index_segmente_01.Rows.Count;
                    if (int_01 < 1)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    int_printed_01 += 1;
                    if (int_01 < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    o_pk_spalte_name_01 = null;
                    // The first segment's field name, trimmed, becomes the single-column form of
                    // the current key. The whole segment table is stored so that multi-column keys
                    // can be compared row by row.
                    o_pk_spalte_name_01 = Convert.ToString(dt_index_segmente_01.Rows[0][0]).Trim();
                    datensatz_01.p_dt_fb_primary_key_spalte_name_akt = dt_index_segmente_01;
                    // The constraint name from the second selected column is the name the executor
                    // needs for a later DROP CONSTRAINT. Trim removes the blank padding of the
                    // CHAR catalog column.
                    datensatz_01.p_fb_primary_key_name_akt = Convert.ToString(dt_indices_01.Rows[0][1]).Trim();
                    datensatz_01.p_fb_primary_key_spalte_name_akt_obj = o_pk_spalte_name_01;
                }
                // The key query result is stored on every record, including the zero-row case.
                datensatz_01.p_dt_fb_primary_key_name_akt = dt_indices_01;

                fb_autoinc_trigger_01 = null;
                // The auto-increment trigger is looked up per column inside the same transaction.
                // When none is found, the record's trigger and generator name fields are not
                // assigned here.
                fb_autoinc_trigger_01 = cls_code_fb_trigger.p_f_autoinc_trigger_einer_spalte(fb_tabelle_basis, l_fb_transaction, spalte_name_01);
                if (fb_autoinc_trigger_01 != null)
                {
                    datensatz_01.p_fb_trigger_name_akt = fb_autoinc_trigger_01.p_name;
                    datensatz_01.p_fb_generator_name_akt = fb_autoinc_trigger_01.p_fb_generator_name;
                }

                o_is_key_01 = null;
                // The wanted flags come from the cells the user edited in the grid. Each goes
                // through p_f_object_als_bool_convert, and p_stop is tested after each conversion.
                o_is_key_01 = datensatz_01.p_dt_row["IsKey"];
                is_key_neu_01 = false;
                is_key_neu_01 = cls_konvertierung.p_f_object_als_bool_convert(o_is_key_01);
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                o_is_autoincrement_01 = null;
                o_is_autoincrement_01 = datensatz_01.p_dt_row["IsAutoIncrement"];
                is_autoincrement_neu_01 = false;
                is_autoincrement_neu_01 = cls_konvertierung.p_f_object_als_bool_convert(o_is_autoincrement_01);
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                o_allow_dbnull_01 = null;
                o_allow_dbnull_01 = datensatz_01.p_dt_row["AllowDBNull"];
                allow_dbnull_neu_01 = false;
                allow_dbnull_neu_01 = cls_konvertierung.p_f_object_als_bool_convert(o_allow_dbnull_01);
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // DefaultValue is kept as an object. DBNull here means no new default is wanted,
                // which the executor uses to decide whether to ask the user for one.
                o_default_wert_neu_01 = null;
                o_default_wert_neu_01 = datensatz_01.p_dt_row["DefaultValue"];

                datensatz_01.p_fb_is_key_neu = is_key_neu_01;
                datensatz_01.p_fb_is_autoincrement_neu = is_autoincrement_neu_01;
                datensatz_01.p_fb_allow_dbnull_neu = allow_dbnull_neu_01;
                datensatz_01.p_fb_default_wert_neu_obj = o_default_wert_neu_01;
                // p_v_uebertragen runs once all _akt and _neu fields of the record have been set.
                datensatz_01.p_v_uebertragen();
            }
            int_11 = 0;

            // The returned reference is the list that was passed in, and its records are the ones
            // that were filled in place.
            liste_datensaetze_01 = l_liste_datensaetze;

            dt_default_01 = cls_dispose.p_f_dispose_cls_datatable(dt_default_01);
            dt_null_flag_01 = cls_dispose.p_f_dispose_cls_datatable(dt_null_flag_01);
            dt_indices_01 = cls_dispose.p_f_dispose_cls_datatable(dt_indices_01);
            dt_index_segmente_01 = cls_dispose.p_f_dispose_cls_datatable(dt_index_segmente_01);
            fb_tabelle_basis = null;
            datensatz_01 = null;
            fb_autoinc_trigger_01 = null;
            dt_default_01 = null;
            dt_null_flag_01 = null;
            dt_indices_01 = null;
            dt_index_segmente_01 = null;
            o_default_wert_01 = null;
            o_null_flag_01 = null;
            o_index_name_01 = null;
            o_pk_spalte_name_01 = null;
            o_is_key_01 = null;
            o_allow_dbnull_01 = null;
            o_is_autoincrement_01 = null;
            o_default_wert_neu_01 = null;
            return liste_datensaetze_01;
        }
        /// <summary>
        /// Fills l_fb_tabelle_basis.p_fb_primary_keys from RDB$RELATION_CONSTRAINTS and
        /// RDB$INDEX_SEGMENTS and returns the table whose list was filled, or null on failure. It
        /// works in three gated blocks: parameter checks, a cache and table-type step, and the
        /// catalog read. A non-empty list is returned as cached unless l_neu_einlesen_erzwingen
        /// clears it first. For a VIEW, the base table returned by p_f_basis_tabelle_einer_view
        /// takes the place of the parameter. A table without any PRIMARY KEY row still counts as
        /// success.
        /// </summary>
        private static cls_fb_tabelle_basis pr_f_primary_key_auslesen(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_neu_einlesen_erzwingen)
        {
            cls_startwerte.p_v_default();

            cls_fb_spalte fb_spalte_xx = null;
            cls_fb_primary_key_spalte fb_primary_key_spalte_01 = null;
            cls_fb_primary_key fb_primary_key_aktuell = null;
            cls_liste_fb_triggers tr_fb_triggers_01 = null;
            cls_liste_fb_generatoren fb_seqs_01 = null;
            cls_fb_primary_key_spalte fb_primary_key_spalte_02 = null;
            cls_fb_trigger tr_fb_trigger_01 = null;
            cls_fb_generator fb_seq_01 = null;
            cls_fb_tabelle_basis fb_tabelle_basis_view_01 = null;
            cls_datatable dt_03 = null;
            DataRow dr_01 = null;
            DataRow dr_04 = null;
            string s_01 = null;
            string statement_01 = null;
            string rdb_constraint_name_01 = null;
            string rdb_constraint_type_01 = null;
            string rdb_relation_name_01 = null;
            string rdb_index_name_01 = null;
            string rdb_field_name_08 = null;
            string s_02 = null;
            int int_04 = 0;
            int int_05 = 0;
            int int_01 = 0;
            bool b_04 = false;
            bool is_trigger_column_01 = false;
            bool exit_for_01 = false;
            cls_fb_tabelle_basis fb_tabelle_basis_ergebnis = null;
            int int_21 = 0;
            int int_22 = 0;
            int int_23 = 0;
            int int_24 = 0;
            int int_25 = 0;
            int int_26 = 0;
            int int_27 = 0;
            int int_28 = 0;
            // int_03 numbers the checks for error reports, in the same way int_printed_01 does in
            // other methods.
            int int_03 = 0;

            byte byte_01 = 0;
            byte byte_02 = 0;
            byte byte_04 = 0;
            byte byte_05 = 0;

            fb_tabelle_basis_ergebnis = null;

            // byte_01 acts as a gate. The for loop runs its body exactly once while byte_01 is 1,
            // because byte_02 starts at 1 and becomes 2 after the pass. It runs zero times when
            // byte_01 is 0. The body is therefore a block that can be left early with break, and
            // setting byte_01 to 0 skips every later block gated the same way.
            byte_01 = 1;
            for (byte_02 = 1; byte_02 == byte_01; byte_02++)
            {
                int_03 += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_03 += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_03 += 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            // A stop during the checks closes the gate, so neither the cache step nor the catalog
            // read runs and the method returns null.
            byte_02 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_04 = 1; byte_04 == byte_01; byte_04++)
            {
                // Forcing a reread empties the cached list before the count below, so the early
                // return for cached keys cannot happen in that case.
                if (l_neu_einlesen_erzwingen == true)
                {
                    l_fb_tabelle_basis.p_fb_primary_keys.Clear();
                }

                int_01 = 0;
                int_01 = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                // More than one cached key only calls p_v_todo; the non-empty test below still
                // applies to it.
                if (int_01 > 1)
                {
                    cls_meldungen.p_v_todo();
                }
                // Any non-empty cached list counts as already read. The table becomes the result,
                // and byte_01 = 0 skips the catalog read.
                if (int_01 > 0)
                {
                    fb_tabelle_basis_ergebnis = l_fb_tabelle_basis;
                    byte_01 = 0;
                    break;
                }

                // The type string is compared with the p_name of the cls_fb_tabellen_typ entries,
                // and a TABLE passes on unchanged. A SYSTEM_TABLE reaches continue, which ends
                // this single pass in the same way as reaching its end. The gate stays open, so
                // the catalog read below still runs for it.
                if (l_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.TABLE.p_name)
                {
                    // Tabelle
                }
                else if (l_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW.p_name)
                {
                    // View
                    fb_tabelle_basis_view_01 = null;
                    // When a base table is found for the view, it replaces the parameter for the
                    // rest of the method. The catalog read, the key list that gets filled and the
                    // returned table then all belong to the base table. When none is found, the
                    // view itself is queried.
                    fb_tabelle_basis_view_01 = cls_code_fb.p_f_basis_tabelle_einer_view(l_fb_tabelle_basis.p_fb_datenbank, l_fb_tabelle_basis.p_name);
                    if (fb_tabelle_basis_view_01 != null)
                    {
                        l_fb_tabelle_basis = fb_tabelle_basis_view_01;

                        // The forced clear is repeated for the base table because the clear above
                        // only emptied the view's own list.
                        if (l_neu_einlesen_erzwingen == true)
                        {
                            l_fb_tabelle_basis.p_fb_primary_keys.Clear();
                        }
                    }
                }
                else if (l_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.SYSTEM_TABLE.p_name)
                {
                    // Systemtabelle
                    continue;
                }
                else
                {
                    // Any other type value shows a warning box. The pass then ends, and the gate
                    // stays open unless p_stop is set.
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Tabellentyp nicht erkannt.\r\nPrimaryKey konnte nicht ausgelesen werden.", true, null);
                    if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
            }
            byte_04 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_05 = 1; byte_05 == byte_01; byte_05++)
            {
                statement_01 = string.Empty;
                // The concatenation only splits the literal. p_f_format fills {0} with the escaped
                // table name, and all columns of the matching constraint rows are selected.
                statement_01 = cls_texte.p_f_format("SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE " + "\"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND " + "\"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(l_fb_tabelle_basis.p_name));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_03 = null;
                // This read passes no transaction and a null table context, unlike the
                // transaction-bound reads in the executors.
                dt_03 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank, statement_01, (cls_fb_tabelle_basis)null);
                int_03 += 1;
                if (dt_03 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_04 = 0;
                // A result without columns means the query produced no usable result and is
                // treated as an error. A result with columns but no rows is the no-key case
                // handled just below.
                int_04 = dt_03.Columns.Count;
                int_03 += 1;
                if (int_04 == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_05 = 0;
                int_05 = dt_03.Rows.Count;
                // No PRIMARY KEY: break leaves the pass with the result still null. The check
                // after the loop turns this case into success by inspecting dt_03.
                if (int_05 == 0)
                {
                    break;
                }

                tr_fb_triggers_01 = null;
                // The table's trigger list and the generator list derived from it are read once,
                // before the constraint rows, and reused for every key column below. A null list
                // from either call is an error.
                tr_fb_triggers_01 = cls_code_fb_trigger.p_f_fb_trigger_auslesen_fb_tabelle_autoincrement(l_fb_tabelle_basis);
                int_03 += 1;
                if (tr_fb_triggers_01 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                fb_seqs_01 = null;
                fb_seqs_01 = cls_code_fb_generator.p_f_fb_generatoren_auslesen(l_fb_tabelle_basis, tr_fb_triggers_01);
                int_03 += 1;
                if (fb_seqs_01 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_28 = 0;
                int_28 = dt_03.Rows.Count;
                // One cls_fb_primary_key is built per constraint row. Every RDB$ text value is
                // trimmed because Firebird returns these CHAR names padded with trailing blanks.
                for (int_25 = 0; int_25 < int_28; int_25++)
                {
                    dr_01 = null;
                    dr_01 = dt_03.Rows[int_25];

                    s_01 = string.Empty;
                    s_01 = Convert.ToString(dr_01["RDB$CONSTRAINT_NAME"]);
                    s_01 = s_01.Trim();
                    rdb_constraint_name_01 = string.Empty;
                    rdb_constraint_name_01 = s_01;

                    s_01 = string.Empty;
                    s_01 = Convert.ToString(dr_01["RDB$CONSTRAINT_TYPE"]);
                    s_01 = s_01.Trim();
                    rdb_constraint_type_01 = string.Empty;
                    rdb_constraint_type_01 = s_01;

                    s_01 = string.Empty;
                    s_01 = Convert.ToString(dr_01["RDB$RELATION_NAME"]);
                    s_01 = s_01.Trim();
                    rdb_relation_name_01 = string.Empty;
                    rdb_relation_name_01 = s_01;

                    s_01 = string.Empty;
                    s_01 = Convert.ToString(dr_01["RDB$INDEX_NAME"]);
                    s_01 = s_01.Trim();
                    rdb_index_name_01 = string.Empty;
                    rdb_index_name_01 = s_01;

                    // The key object is filled from the trimmed constraint, type, relation and
                    // index names before its columns are read.
                    fb_primary_key_aktuell = null;
                    fb_primary_key_aktuell = new cls_fb_primary_key();
                    fb_primary_key_aktuell.p_fb_rdb_constraint_name = rdb_constraint_name_01;
                    fb_primary_key_aktuell.p_fb_rdb_constraint_type = rdb_constraint_type_01;
                    fb_primary_key_aktuell.p_fb_relation_name = rdb_relation_name_01;
                    fb_primary_key_aktuell.p_fb_index_name = rdb_index_name_01;

                    statement_01 = string.Empty;
                    // The segment query text comes from cls_code_sql.p_f_pk_index_suchen. An empty
                    // result is an error because the code requires at least one key column.
                    statement_01 = cls_code_sql.p_f_pk_index_suchen(rdb_index_name_01);

                    dt_03 = null;
                    dt_03 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank, statement_01, l_fb_tabelle_basis);
                    int_03 += 1;
                    if (dt_03 == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    int_04 = 0;
                    int_04 = dt_03.Columns.Count;
                    int_03 += 1;
                    if (int_04 == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    int_05 = 0;
                    int_05 = dt_03.Rows.Count;
                    int_03 += 1;
                    if (int_05 == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    int_27 = 0;
                    int_27 = dt_03.Rows.Count;
                    // Each segment row names one key column. p_fb_spalte_name is overwritten on
                    // every row, so for a multi-column key it ends up holding the last segment's
                    // column. p_fb_spalte_liste gets one cls_fb_primary_key_spalte per segment, in
                    // segment order.
                    for (int_24 = 0; int_24 < int_27; int_24++)
                    {
                        dr_04 = null;
                        dr_04 = dt_03.Rows[int_24];

                        s_01 = string.Empty;
                        s_01 = Convert.ToString(dr_04["RDB$FIELD_NAME"]);
                        s_01 = s_01.Trim();
                        rdb_field_name_08 = string.Empty;
                        rdb_field_name_08 = s_01;
                        fb_primary_key_aktuell.p_fb_spalte_name = rdb_field_name_08;

                        fb_primary_key_spalte_01 = null;
                        fb_primary_key_spalte_01 = new cls_fb_primary_key_spalte();

                        fb_spalte_xx = null;
                        // The column object is resolved from the table's column list by name. A
                        // name that cannot be resolved is an error and ends the read.
                        fb_spalte_xx = cls_code_fb_spalten_anlegen.p_f_fb_spalte_aus_name(l_fb_tabelle_basis, rdb_field_name_08);
                        int_03 += 1;
                        if (fb_spalte_xx == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        fb_primary_key_spalte_01.p_fb_spalte = fb_spalte_xx;
                        fb_primary_key_aktuell.p_fb_spalte_liste.Add(fb_primary_key_spalte_01);
                    }
                    int_24 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    int_26 = 0;
                    int_26 = fb_primary_key_aktuell.p_fb_spalte_liste.Count;
                    // A key column counts as auto-increment only when all three conditions hold. A
                    // trigger names the same column. A generator has the trigger's generator name
                    // after trimming. The lowercased trigger source contains "new.<column> " with
                    // a trailing blank. For column ID with a source containing NEW.ID =
                    // GEN_ID(...), the search text "new.id " matches, while NEW.ID=GEN_ID(...)
                    // without the blank does not.
                    for (int_23 = 0; int_23 < int_26; int_23++)
                    {
                        fb_primary_key_spalte_02 = null;
                        fb_primary_key_spalte_02 = fb_primary_key_aktuell.p_fb_spalte_liste[int_23];

                        s_01 = string.Empty;
                        s_01 = fb_primary_key_spalte_02.p_fb_spalte.p_ColumnName;
                        // The flag is reset to false before the search, so a column only ends up
                        // marked as auto-increment when a match is found.
                        fb_primary_key_spalte_02.p_is_autoincrement = false;

                        exit_for_01 = false;
                        int_22 = 0;
                        int_22 = tr_fb_triggers_01.Count;
                        for (int_21 = 0; int_21 < int_22; int_21++)
                        {
                            tr_fb_trigger_01 = null;
                            tr_fb_trigger_01 = tr_fb_triggers_01[int_21];
                            // Column names are compared exactly, including case.
                            if (tr_fb_trigger_01.p_ColumnName == s_01)
                            {
                                int int_31 = 0;
                                int int_32 = 0;
                                int_32 = fb_seqs_01.Count;
                                for (int_31 = 0; int_31 < int_32; int_31++)
                                {
                                    fb_seq_01 = null;
                                    fb_seq_01 = fb_seqs_01[int_31];
                                    // The generator name in the list is trimmed before comparing,
                                    // while the trigger's generator name is compared as stored.
                                    if (tr_fb_trigger_01.p_fb_generator_name == fb_seq_01.p_name.Trim())
                                    {
                                        s_02 = string.Empty;
                                        s_02 += tr_fb_trigger_01.p_source.ToLower();
                                        string s_03 = string.Empty;
                                        s_03 += "new.";
                                        s_03 += tr_fb_trigger_01.p_ColumnName;
                                        s_03 += " ";
                                        s_03 = s_03.ToLower();
                                        is_trigger_column_01 = false;
                                        // On a match, the trigger, generator and constraint name
                                        // are attached to the key column, and exit_for_01 also
                                        // ends the trigger loop. Without that flag, the search
                                        // would go on with the next trigger and could attach a
                                        // second one.
                                        is_trigger_column_01 = s_02.Contains(s_03);
                                        if (is_trigger_column_01 == true)
                                        {
                                            exit_for_01 = true;
                                            fb_primary_key_spalte_02.p_is_autoincrement = true;
                                            fb_primary_key_spalte_02.p_fb_trigger = tr_fb_trigger_01;
                                            fb_primary_key_spalte_02.p_fb_generator = fb_seq_01;
                                            fb_primary_key_spalte_02.p_primary_key_name = fb_primary_key_aktuell.p_fb_rdb_constraint_name;
                                            break;
                                        }
                                    }
                                }
                                int_31 = 0;
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                                if (exit_for_01 == true)
                                {
                                    break;
                                }
                            }
                        }
                        int_21 = 0;
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                    int_23 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // The key is added to the table's list only after all of its columns have been
                    // processed, so a stop inside leaves it out entirely.
                    l_fb_tabelle_basis.p_fb_primary_keys.Add(fb_primary_key_aktuell);
                }
                int_25 = 0;
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // This line is reached only when every constraint row was processed without a
                // stop.
                fb_tabelle_basis_ergebnis = l_fb_tabelle_basis;
            }
            byte_05 = 0;

            // The no-key case is recognised here from the state dt_03 was left in: no stop, a
            // result with columns, and zero rows. Any other null result, such as a stop or a
            // missing base object, stays null, and the wrappers report it as an error.
            if (fb_tabelle_basis_ergebnis == null)
            {
                // Eine Tabelle ohne PRIMARY KEY ist ebenfalls ein gültiges Ergebnis.
                b_04 = false;
                b_04 = cls_statics.p_eigenschaften.p_stop == false;
                if (b_04 == true)
                {
                    b_04 = false;
                    b_04 = dt_03 != null;
                }
                if (b_04 == true)
                {
                    b_04 = false;
                    b_04 = dt_03.Columns.Count > 0;
                }
                if (b_04 == true)
                {
                    b_04 = false;
                    b_04 = dt_03.Rows.Count == 0;
                }
                if (b_04 == true)
                {
                    fb_tabelle_basis_ergebnis = l_fb_tabelle_basis;
                }
            }

            b_04 = false;
            // p_f_primary_key_meldung_v3 runs on every call, including failed ones, and may show
            // the missing-key warning. A false result is reported with p_f_err(false, ...) and
            // does not change the returned table.
            b_04 = p_f_primary_key_meldung_v3(l_fb_tabelle_basis, false);
            int_03 += 1;
            if (b_04 == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, int_03.ToString());
            }

            dt_03 = cls_dispose.p_f_dispose_cls_datatable(dt_03);
            fb_spalte_xx = null;
            fb_primary_key_spalte_01 = null;
            fb_primary_key_aktuell = null;
            tr_fb_triggers_01 = null;
            fb_seqs_01 = null;
            fb_primary_key_spalte_02 = null;
            tr_fb_trigger_01 = null;
            fb_seq_01 = null;
            fb_tabelle_basis_view_01 = null;
            dt_03 = null;
            dr_01 = null;
            dr_04 = null;
            return fb_tabelle_basis_ergebnis;
        }
        /// <summary>
        /// Answers whether spalte_name is marked as a key in the editor grid. The binding source's
        /// DataSource is used only if its runtime type is exactly cls_datatable, and it must have
        /// IsKey and ColumnName columns. The rows whose IsKey is true are then scanned for an exact
        /// name match. For key rows ID and NR, NR gives true and NAME gives false. Any other data
        /// source type, or no key rows, gives false.
        /// </summary>
        private static bool pr_f_primary_key_neu_erstellen_analysieren(frm_dgv l_frm_dgv, string spalte_name)
        {
            cls_startwerte.p_v_default();

            cls_datatable primary_keys_status_03 = null;
            DataRow[] rows_03 = null;
            string spalten_information_03 = null;
            bool b_03 = false;
            int int_printed_01 = 0;

            b_03 = false;

            // GetType() == typeof matches only that exact type, not a class derived from it.
            if (l_frm_dgv.p_binding_source_daten.DataSource.GetType() == typeof(cls_datatable))
            {
                primary_keys_status_03 = null;
                primary_keys_status_03 = (cls_datatable)l_frm_dgv.p_binding_source_daten.DataSource;
                int_printed_01 += 1;
                // A missing column is reported with p_f_err(false, ...), and the method returns
                // false only when that call sets p_stop.
                if (primary_keys_status_03.Columns.Contains("IsKey") == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return b_03;
                }

                int_printed_01 += 1;
                if (primary_keys_status_03.Columns.Contains("ColumnName") == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return b_03;
                }

                rows_03 = null;
                // Select with a bare boolean column name as the filter returns the rows where that
                // column is true.
                rows_03 = primary_keys_status_03.Select("IsKey");
                if (rows_03.Length == 0)
                {
                    b_03 = false;
                }
                else
                {
                    b_03 = false;
                    foreach (DataRow dr_43 in rows_03)
                    {
                        spalten_information_03 = null;
                        spalten_information_03 = Convert.ToString(dr_43["ColumnName"]);
                        // Plain string equality, so ID and id are different columns here.
                        if (spalten_information_03 == spalte_name)
                        {
                            b_03 = true;
                            break;
                        }
                    }
                }
            }
            primary_keys_status_03 = cls_dispose.p_f_dispose_cls_datatable(primary_keys_status_03);
            primary_keys_status_03 = null;
            rows_03 = null;
            return b_03;
        }
        /// <summary>
        /// Drops the named constraint from the table inside l_fb_transaction. It returns true only
        /// when the statement ran, and a failed statement stores the p_f_err result in p_stop. The
        /// names are put between double quotes as given, so they must match the stored names
        /// exactly, including case.
        /// </summary>
        private static bool pr_f_constraint_loeschen(cls_fb_tabelle_basis l_fb_tabelle_basis, FbTransaction l_fb_transaction, string l_fb_primary_key_name_akt)
        {
            cls_startwerte.p_v_default();

            string statement_01 = null;
            bool b_01 = false;
            bool b_02 = false;
            int int_11 = 0;

            byte byte_01 = 0;
            byte byte_99 = 0;

            b_01 = false;

            byte_99 = 1;
            for (byte_01 = 1; byte_01 == byte_99; byte_01++)
            {
                statement_01 = string.Empty;
                // Quoted identifiers in Firebird are case-sensitive, so the name must be written
                // exactly as it is stored.
                statement_01 = cls_texte.p_f_format("ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";", l_fb_tabelle_basis.p_name, l_fb_primary_key_name_akt);
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                b_02 = false;
                b_02 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_01);

                int_11 += 1;
                if (b_02 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_11.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                // Reached only after the statement succeeded and no stop was raised.
                b_01 = true;
            }
            byte_01 = 0;
            return b_01;
        }
        /// <summary>
        /// Asks the user for an integer default for the record's column and stores it in
        /// p_fb_default_wert_neu_obj. It returns true when a number was entered, and false on
        /// cancel or when the dialog setup fails. Any dialog passed in is closed first and a new
        /// frm_anfrage is created. The new dialog is held only in the parameter, so the caller's
        /// own variable is not updated by this method.
        /// </summary>
        private static bool pr_f_default_wert_abfragen(frm_dgv l_frm_dgv, frm_anfrage l_frm_anfrage, cls_datensatz l_item_dgv_zeile_geaendert)
        {
            cls_startwerte.p_v_default();

            string str_01 = null;
            int int_01 = 0;

            byte byte_01 = 0;
            byte byte_02 = 0;
            bool b_01 = false;
            bool b_02 = false;
            bool b_03 = false;

            int int_11 = 0;
            int int_12 = 0;

            b_01 = false;
            byte_01 = 1;
            for (byte_02 = 1; byte_02 == byte_01; byte_02++)
            {
                // A previous dialog is closed before a new one is built. An exception from Close
                // is reported through cls_try.p_f_err and does not stop the method.
                if (l_frm_anfrage != null)
                {
                    try
                    {
                        int_11 = int_11 + 1;
                        l_frm_anfrage.Close();
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                    }
                }

                l_frm_anfrage = null;
                l_frm_anfrage = new frm_anfrage();
                b_03 = false;
                // Initialisation needs the database and its maximum name length. A failure stops
                // the method before any dialog is shown.
                b_03 = l_frm_anfrage.p_f_initialisieren(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge);
                int_12 += 1;
                if (b_03 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_12.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Sets up a modal input box with OK and cancel buttons. It is prefilled with 0,
                // the text is preselected, it is centred on its parent, and the message names the
                // column.
                l_frm_anfrage.p_aktives_element = pc_enum.button_modus.eingabe;
                l_frm_anfrage.p_controlbox_anzeigen = false;
                l_frm_anfrage.p_eingabe = "0";
                l_frm_anfrage.p_eingabe_anzeigen = true;
                l_frm_anfrage.p_eingabe_selektieren = true;
                l_frm_anfrage.p_enter_ist_ok = false;
                l_frm_anfrage.p_frm_weisser_hintergrund = false;
                l_frm_anfrage.p_icon_anzeigen = false;
                l_frm_anfrage.p_info_button_anzeigen = false;
                l_frm_anfrage.p_lbl_meldung_weisser_hintergrund = true;
                l_frm_anfrage.p_meldung = "DEFAULT Wert für diese Spalte eingeben: " + l_item_dgv_zeile_geaendert.p_fb_spalte_name;
                l_frm_anfrage.p_position_berechnen = false;
                l_frm_anfrage.p_std_buttons = pc_enum.button_modus.ok_abbrechen;
                l_frm_anfrage.p_symbol_anzeigen = false;
                l_frm_anfrage.p_symbol_bitmap = null;
                l_frm_anfrage.p_symbol_icon = null;
                l_frm_anfrage.p_frm_titel = "GartaRia" + " - ";
                l_frm_anfrage.p_true_type_font = true;
                l_frm_anfrage.p_autosize = true;
                l_frm_anfrage.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                b_02 = false;
                // Repeats the dialog until the input parses as Int32. An input of 12 stores 12 and
                // leaves the loop, while 12a or an empty input shows the dialog again. The default
                // is reset to DBNull before every showing, so leaving by cancel keeps DBNull.
                while (b_02 == false)
                {
                    l_item_dgv_zeile_geaendert.p_fb_default_wert_neu_obj = DBNull.Value;

                    cls_statics.p_eigenschaften.p_abbruch = false;
                    l_frm_anfrage.ShowDialog();
                    // Any result other than OK counts as a cancel. p_abbruch is set, which makes
                    // the checks below leave the block with false, and byte_01 = 0 also ends the
                    // outer pass.
                    if (l_frm_anfrage.DialogResult != System.Windows.Forms.DialogResult.OK)
                    {
                        cls_statics.p_eigenschaften.p_abbruch = true;
                        byte_01 = 0;
                        break;
                    }

                    str_01 = string.Empty;
                    str_01 = l_frm_anfrage.p_eingabe;
                    int_01 = 0;
                    b_02 = false;
                    // Int32.TryParse accepts an optional sign and surrounding blanks, so " -5 " is
                    // stored as -5. A value beyond the Int32 range, such as 3000000000, does not
                    // parse.
                    b_02 = Int32.TryParse(str_01, out int_01);
                    if (b_02 == true)
                    {
                        l_item_dgv_zeile_geaendert.p_fb_default_wert_neu_obj = int_01;
                        break;
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                if (cls_statics.p_eigenschaften.p_abbruch == true)
                {
                    break;
                }
                // Reached only when a number was stored and neither flag is set.
                b_01 = true;
            }
            byte_02 = 0;
            return b_01;
        }
        /// <summary>
        /// A bool wrapper around pr_f_primary_key_auslesen. It returns true when that method
        /// returned a table, and false for a null table argument or a null result, each reported
        /// through p_f_err. The keys end up in the table's p_fb_primary_keys list, or in the base
        /// table's list for a view.
        /// </summary>
        internal static bool p_f_primary_key_auslesen_v3(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_neu_einlesen_erzwingen)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis fb_tabelle_basis_01 = null;
            bool b_03 = false;
            int int_03 = 0;

            b_03 = false;

            int_03 += 1;
            if (l_fb_tabelle_basis == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return b_03;
            }

            fb_tabelle_basis_01 = null;
            fb_tabelle_basis_01 = pr_f_primary_key_auslesen(l_fb_tabelle_basis, l_neu_einlesen_erzwingen);
            int_03 += 1;
            if (fb_tabelle_basis_01 == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return b_03;
            }

            b_03 = true;
            return b_03;
        }
        /// <summary>
        /// Like the v3 wrapper, but returns the primary-key list of the table that
        /// pr_f_primary_key_auslesen returned. For a view this is the base table's list, not the
        /// view's. It returns null on failure, and an empty list means the table has no PRIMARY
        /// KEY.
        /// </summary>
        internal static cls_liste_fb_primary_keys p_f_primary_key_auslesen_v4(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_neu_einlesen_erzwingen)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis fb_tabelle_basis_01 = null;
            cls_liste_fb_primary_keys fb_primary_key_information_01 = null;
            int int_03 = 0;

            fb_primary_key_information_01 = null;

            int_03 += 1;
            if (l_fb_tabelle_basis == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return fb_primary_key_information_01;
            }

            fb_tabelle_basis_01 = null;
            fb_tabelle_basis_01 = pr_f_primary_key_auslesen(l_fb_tabelle_basis, l_neu_einlesen_erzwingen);
            int_03 += 1;
            if (fb_tabelle_basis_01 == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_03.ToString());
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return fb_primary_key_information_01;
            }

            fb_primary_key_information_01 = null;
            // The table's own list object is returned, not a copy, so adding to it or clearing it
            // changes the table's cached keys.
            fb_primary_key_information_01 = fb_tabelle_basis_01.p_fb_primary_keys;
            fb_tabelle_basis_01 = null;
            return fb_primary_key_information_01;
        }
        /// <summary>
        /// Prepares and opens the primary-key editor for a table. It refreshes the column metadata,
        /// forces a fresh key read, loads the table's default values and nullable columns into
        /// properties of the table, and then builds one grid row per integer column. The grid is
        /// opened with Show, not ShowDialog, so the method returns true as soon as the window is
        /// open. Applying the edits is left to the ausfuehren methods.
        /// </summary>
        internal static bool p_f_primary_key_aendern(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            FbDbType fb_db_type_01 = default;
            frm_dgv l_frm_dgv_primary_key = null;
            cls_liste_fb_primary_keys fb_primary_key_information_01 = null;
            cls_fb_autoinc_trigger fb_autoinc_trigger_02 = null;
            cls_datatable dt_01 = null;
            DataRow[] dr_01 = null;
            DataRow dr_11 = null;
            DataRow dr_12 = null;
            object o_default_wert_01 = null;
            string spalte_name_01 = null;
            string select_filter_01 = null;
            string feld_name_01 = null;
            string default_source_01 = null;
            long generator_wert_01 = 0;
            int int_03 = 0;
            bool b_01 = false;
            bool b_11 = false;
            bool b_02 = false;
            bool is_autoincrement_01 = false;
            bool allow_dbnull_01 = false;
            bool ist_ganzzahl_01 = false;
            int int_21 = 0;
            int int_22 = 0;
            int int_23 = 0;
            int int_24 = 0;
            int int_25 = 0;
            int int_26 = 0;
            int int_11 = 0;
            int int_printed_01 = 0;

            byte byte_01 = 0;
            byte byte_02 = 0;
            byte byte_21 = 0;

            b_01 = false;

            byte_01 = 1;
            for (byte_02 = 1; byte_02 == byte_01; byte_02++)
            {
                int_printed_01 += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_02 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_21 = 1; byte_21 == byte_01; byte_21++)
            {
                // Resetting this flag lets the key notices of this run appear again, even if one
                // was shown for an earlier table.
                cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt = false;
                b_11 = false;
                // The column list is refreshed here and again after the grid table is built, with
                // a different third argument. The row loop uses p_liste_fb_spalten as it stands
                // after the second refresh.
                b_11 = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, false);

                int_printed_01 += 1;
                if (b_11 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_03 = 0;
                // A table without column rows has nothing to edit, and the method stops here.
                int_03 = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                int_printed_01 += 1;
                if (int_03 == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                b_11 = false;
                // A forced reread, so the generator values taken from the keys below reflect the
                // catalog and not an earlier cache.
                b_11 = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                int_printed_01 += 1;
                if (b_11 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_01 = null;
                // The default values and the nullable columns are stored on the table object. The
                // row loop below looks them up there by trimmed RDB$FIELD_NAME.
                dt_01 = cls_code_fb.p_f_fb_default_werte(l_fb_tabelle_basis);
                int_printed_01 += 1;
                if (dt_01 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_fb_tabelle_basis.p_fb_tabelle_default_werte = dt_01;

                dt_01 = null;
                dt_01 = cls_code_fb_spalte.p_f_allow_dbnull_spalten_einer_tabelle(l_fb_tabelle_basis);
                int_printed_01 += 1;
                if (dt_01 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_fb_tabelle_basis.p_fb_tabelle_allow_dbnull_spalten = dt_01;

                fb_primary_key_information_01 = null;
                // This key list is the source of the generator start value in the Generator Wert
                // column.
                fb_primary_key_information_01 = cls_code_fb_tabelle.p_f_fb_tabellen_informationen_auslesen(l_fb_tabelle_basis);
                int_printed_01 += 1;
                if (fb_primary_key_information_01 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Datentabelle anlegen

                dt_01 = null;
                // Column layout of the editor grid. The executors read these exact names
                // (ColumnName, IsKey, IsAutoIncrement, AllowDBNull, DefaultValue and Generator
                // Wert), so renaming one here breaks them.
                dt_01 = new cls_datatable();
                dt_01.Columns.Add("ColumnName");
                dt_01.Columns.Add("IsKey", typeof(bool));
                dt_01.Columns.Add("IsAutoIncrement", typeof(bool));
                dt_01.Columns.Add("AllowDBNull", typeof(bool));
                dt_01.Columns.Add("DefaultValue", typeof(object));
                dt_01.Columns.Add("Generator Wert", typeof(long));

                b_11 = false;
                b_11 = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, true);
                int_printed_01 += 1;
                if (b_11 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    int_11 = int_11 + 1;
                    b_02 = false;

                    int_26 = 0;
                    int_26 = l_fb_tabelle_basis.p_liste_fb_spalten.Count;
                    for (int_21 = 0; int_21 < int_26; int_21++)
                    {
                        fb_db_type_01 = default;
                        fb_db_type_01 = l_fb_tabelle_basis.p_liste_fb_spalten[int_21].p_FbDbType;
                        // Only SmallInt, Integer and BigInt columns get a row. A VARCHAR or DATE
                        // column is skipped, so it cannot be made a key or auto-increment through
                        // this editor.
                        switch (fb_db_type_01)
                        {
                            case FbDbType.SmallInt:
                            case FbDbType.Integer:
                            case FbDbType.BigInt:
                                ist_ganzzahl_01 = true;
                                break;
                            default:
                                ist_ganzzahl_01 = false;
                                break;
                        }

                        if (ist_ganzzahl_01 == false)
                        {
                            continue;
                        }

                        spalte_name_01 = string.Empty;
                        spalte_name_01 = l_fb_tabelle_basis.p_liste_fb_spalten[int_21].p_ColumnName;

                        // A column counts as nullable when its trimmed name appears in
                        // p_fb_tabelle_allow_dbnull_spalten. All other integer columns get false.
                        allow_dbnull_01 = false;
                        int_25 = 0;
                        int_25 = l_fb_tabelle_basis.p_fb_tabelle_allow_dbnull_spalten.Rows.Count;
                        for (int_22 = 0; int_22 < int_25; int_22++)
                        {
                            dr_11 = null;
                            dr_11 = l_fb_tabelle_basis.p_fb_tabelle_allow_dbnull_spalten.Rows[int_22];
                            feld_name_01 = string.Empty;
                            feld_name_01 = Convert.ToString(dr_11["RDB$FIELD_NAME"]);
                            feld_name_01 = feld_name_01.Trim();
                            if (feld_name_01 == spalte_name_01)
                            {
                                allow_dbnull_01 = true;
                                break;
                            }
                        }
                        int_22 = 0;
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        is_autoincrement_01 = false;
                        fb_autoinc_trigger_02 = null;
                        // IsAutoIncrement is true whenever an auto-increment trigger is found for
                        // the column. No transaction is passed for this lookup.
                        fb_autoinc_trigger_02 = cls_code_fb_trigger.p_f_autoinc_trigger_einer_spalte(l_fb_tabelle_basis, null, spalte_name_01);
                        if (fb_autoinc_trigger_02 != null)
                        {
                            is_autoincrement_01 = true;
                        }

                        // o_default_wert_01 is set to DBNull at the start of every scanned row and
                        // kept once the matching row is found, where the loop stops. It stays null
                        // only when the default table has no rows at all.
                        default_source_01 = string.Empty;
                        o_default_wert_01 = null;
                        int_24 = 0;
                        int_24 = l_fb_tabelle_basis.p_fb_tabelle_default_werte.Rows.Count;
                        for (int_23 = 0; int_23 < int_24; int_23++)
                        {
                            dr_12 = null;
                            dr_12 = l_fb_tabelle_basis.p_fb_tabelle_default_werte.Rows[int_23];
                            feld_name_01 = string.Empty;
                            feld_name_01 = Convert.ToString(dr_12["RDB$FIELD_NAME"]);
                            feld_name_01 = feld_name_01.Trim();
                            o_default_wert_01 = DBNull.Value;
                            if (feld_name_01 == spalte_name_01)
                            {
                                // The source text is trimmed and its first eight characters are
                                // removed, so DEFAULT 0 becomes 0 and DEFAULT 'X' becomes 'X'. The
                                // value stays text, ready to be placed into a later SET DEFAULT
                                // statement as written. A source shorter than eight characters
                                // throws, and the surrounding catch turns that into a stop.
                                default_source_01 = Convert.ToString(dr_12["RDB$DEFAULT_SOURCE"]);
                                default_source_01 = default_source_01.Trim();
                                // "DEFAULT " abschneiden
                                default_source_01 = default_source_01.Substring(8);
                                o_default_wert_01 = default_source_01;
                                break;
                            }
                        }
                        int_23 = 0;
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        generator_wert_01 = 0;
                        // Every key whose p_fb_spalte_name equals the column is checked, and the
                        // last one that has a generator sets the value. Without a match, Generator
                        // Wert stays 0. The executors restart a newly created sequence from this
                        // value.
                        foreach (cls_fb_primary_key fb_primary_key_x in fb_primary_key_information_01)
                        {
                            if (fb_primary_key_x.p_fb_spalte_name != spalte_name_01)
                            {
                                continue;
                            }
                            if (fb_primary_key_x.p_fb_generator != null)
                            {
                                generator_wert_01 = fb_primary_key_x.p_fb_generator.p_initial_value;
                            }
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        // The values follow the column order above. p_IsKey comes from the
                        // refreshed column object, and the other values come from the lookups of
                        // this iteration.
                        dt_01.Rows.Add(spalte_name_01, l_fb_tabelle_basis.p_liste_fb_spalten[int_21].p_IsKey, is_autoincrement_01, allow_dbnull_01, o_default_wert_01, generator_wert_01);
                    }
                    int_21 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    b_02 = true;
                }
                catch (Exception ex)
                {
                    // An exception anywhere in the row loop is reported with int_11 and leaves
                    // b_02 false, which the check below turns into a stop.
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }

                int_printed_01 += 1;
                if (b_02 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                select_filter_01 = string.Empty;
                select_filter_01 = "IsKey";
                try
                {
                    int_11 = int_11 + 1;
                    dr_01 = null;
                    // Rows marked IsKey in the new grid table are counted. The count decides the
                    // notice below.
                    dr_01 = dt_01.Select(select_filter_01);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }

                int_printed_01 += 1;
                if (dr_01 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_03 = 0;
                int_03 = dr_01.Length;
                // Zero key rows or more than one key row show a notice, at most once per run
                // because of the flag reset above.
                p_v_primary_key_meldung_v1(int_03, false);

                l_frm_dgv_primary_key = null;
                l_frm_dgv_primary_key = new frm_dgv();
                b_11 = false;
                // The editor window is created in primary_key mode for this table. A failed
                // initialisation stops before the window is shown.
                b_11 = l_frm_dgv_primary_key.p_f_initialisieren(l_fb_tabelle_basis, pc_enum.dgv_modus.primary_key);
                int_printed_01 += 1;
                if (b_11 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                ((Control)l_frm_dgv_primary_key.p_dgv_daten).Name = "l_frm_dgv_primary_key";
                l_frm_dgv_primary_key.p_button_modus = pc_enum.button_modus.abbrechen;
                l_frm_dgv_primary_key.p_dt_daten = dt_01;
                // The window title combines the database name from the connection string, the
                // table name and PRIMARY KEYs. The editor offers only a cancel button.
                l_frm_dgv_primary_key.p_frm_titel = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection_string_builder.Database + " - " + l_fb_tabelle_basis.p_name + " - " + "PRIMARY KEYs";
                l_frm_dgv_primary_key.p_meldung = "Die Spalten wurden gefiltert nach SMALLINT, INT, BIGINT und NOT NULL.";
                l_frm_dgv_primary_key.Show();
                b_01 = true;
            }
            byte_21 = 0;

            dt_01 = cls_dispose.p_f_dispose_cls_datatable(dt_01);
            fb_autoinc_trigger_02 = null;
            dr_01 = null;
            dt_01 = null;
            o_default_wert_01 = null;
            return b_01;
        }
        /// <summary>
        /// Applies the edits from a primary-key editor window to the database in one FbTransaction,
        /// then reads the keys again. For every changed row in Detached or Modified state, it reads
        /// the column's current default, null flag, key and trigger from the catalog and compares
        /// them with the row's wanted values. It then issues DROP or ADD CONSTRAINT, DEFAULT, NOT
        /// NULL, TRIGGER and GENERATOR statements as needed. After the row loop it may add a new
        /// PRIMARY KEY made of all rows marked IsKey, and then it commits. It returns true only
        /// when the commit and the following key read succeed.
        /// </summary>
        internal static bool p_f_primary_key_aendern_ausfuehren_v3(frm_dgv l_frm_dgv)
        {
            // Threshold used when a new sequence is restarted. Below ODS 13, RESTART WITH takes
            // the grid's value as it is. From ODS 13 on, it takes the value plus one.
            int ods_version_grenze = 13;
            cls_startwerte.p_v_default();

            FbTransaction l_fb_transaction = null;
            frm_anfrage s_frm_anfrage = null;
            cls_datensatz datensatz_03 = null;
            cls_fb_tabelle_basis fb_tabelle_basis = null;
            cls_fb_autoinc_trigger fb_autoinc_trigger_01 = null;
            cls_fb_generator l_fb_generator_02 = null;
            cls_datatable dt_16 = null;
            cls_datatable dt_keys_03 = null;
            cls_datatable dt_default_01 = null;
            cls_datatable dt_null_flag_01 = null;
            cls_datatable dt_index_segmente_01 = null;
            cls_datatable dt_32 = null;
            cls_datatable dt_31 = null;
            cls_datatable dt_indices_01 = null;
            DataRowState old_data_row_state = (DataRowState)0;
            DataRow dr_keys_03 = null;
            DataRow dr_11 = null;
            DataRow dr_31 = null;
            object o_07 = null;
            object o_default_wert_akt_01 = null;
            object o_null_flag_01 = null;
            object o_index_name_01 = null;
            object o_is_key_01 = null;
            object o_allow_dbnull_01 = null;
            object o_is_autoincrement_01 = null;
            object o_default_wert_neu_01 = null;
            StringBuilder sb_27 = null;
            List<string> primary_key_liste_03 = null;
            List<string> fremdschluessel_liste_03 = null;
            string str_01 = null;
            string statement_13 = null;
            string str_02 = null;
            string primary_key_name_neu_02 = null;
            string str_03 = null;
            string constrain_name_02 = null;
            string primary_key_name_akt_01 = null;
            string str_05 = null;
            string autoinc_trigger_name_01 = null;
            string autoinc_generator_name_01 = null;
            string str_28 = null;
            long long_01 = 0;
            int int_31 = 0;
            int int_27 = 0;
            int int_13 = 0;
            int int_14 = 0;
            int int_21 = 0;
            int int_01 = 0;
            bool b_01 = false;
            bool b_12 = false;
            bool b_11 = false;
            bool b_04 = true;
            bool b_13 = false;
            bool b_19 = false;
            bool b_20 = false;
            bool b_allow_dbnull_akt = false;
            bool b_is_autoincrement_neu = false;
            bool b_14 = false;
            bool b_allow_dbnull_neu = false;
            bool b_15 = false;
            int int_26 = 0;
            int int_17 = 0;
            int int_25 = 0;
            int int_24 = 0;
            int int_23 = 0;
            int int_32 = 0;
            int int_22 = 0;
            int int_28 = 0;
            int int_29 = 0;
            int int_30 = 0;
            int int_33 = 0;
            int int_34 = 0;
            int int_35 = 0;
            int int_11 = 0;
            int int_printed_01 = 0;

            byte byte_21 = 0;
            byte byte_22 = 0;
            byte byte_23 = 0;
            byte byte_24 = 0;

            b_01 = false;

            byte_21 = 1;
            for (byte_22 = 1; byte_22 == byte_21; byte_22++)
            {
                int_printed_01 += 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_frm_dgv.p_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_22 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_21 = 0;
            }

            for (byte_23 = 1; byte_23 == byte_21; byte_23++)
            {
                // A closed connection is reopened before a transaction is begun on it, and a
                // failed reopen is reported through p_f_err.
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    b_12 = false;
                    b_12 = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    int_printed_01 += 1;
                    if (b_12 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                }

                l_fb_transaction = null;
                // Every catalog read and DDL statement of this method runs in this one
                // transaction, so the final commit makes all of them permanent together and a
                // rollback discards them together.
                l_fb_transaction = l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();

                fb_tabelle_basis = null;
                fb_tabelle_basis = l_frm_dgv.p_fb_tabelle_basis;
                str_03 = null;
                str_03 = fb_tabelle_basis.p_name;

                dt_keys_03 = null;
                // The grid's data source is the full editor table, not only the changed rows, so
                // it gives the complete set of columns that should form the key.
                dt_keys_03 = cls_konvertierung.p_f_object_als_datatable(l_frm_dgv.p_binding_source_daten.DataSource);
                int_printed_01 += 1;
                if (dt_keys_03 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                primary_key_liste_03 = null;
                primary_key_liste_03 = new List<string>();

                // Collects the names of all rows with IsKey true, in grid order. With rows ID
                // (key), NAME and NR (key), the new key column list is ID, NR.
                int_33 = 0;
                int_33 = dt_keys_03.Rows.Count;
                for (int_32 = 0; int_32 < int_33; int_32++)
                {
                    dr_keys_03 = null;
                    dr_keys_03 = dt_keys_03.Rows[int_32];
                    b_14 = false;
                    b_14 = cls_konvertierung.p_f_object_als_bool_convert(dr_keys_03["IsKey"]);
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    if (b_14 == true)
                    {
                        str_05 = string.Empty;
                        str_05 = Convert.ToString(dr_keys_03["ColumnName"]);
                        primary_key_liste_03.Add(str_05);
                    }
                }
                int_32 = 0;
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_index_segmente_01 = null;
                // Starts as an empty one-column table, so the segment count below is 0 when the
                // table has no PRIMARY KEY. It is replaced by the query result when a key exists.
                dt_index_segmente_01 = new cls_datatable();
                dt_index_segmente_01.Columns.Add("RDB$FIELD_NAME");

                fremdschluessel_liste_03 = null;
                // Holds the names of the PRIMARY KEY constraints dropped in this run. A name in it
                // is not dropped a second time, and its first entry is used as the name of the new
                // key.
                fremdschluessel_liste_03 = new List<string>();

                // b_20 means the current key constraint must be dropped, and b_19 means a new key
                // must be added after the loop. Both are set before the loop only, so a value
                // decided for one row carries over to the next until a branch sets it again.
                b_20 = false;
                b_19 = false;
                try
                {
                    int_11 += 1;
                    b_04 = false;

                    int_34 = 0;
                    int_34 = l_frm_dgv.p_liste_geaenderte_dt_rows.Count;
                    for (int_31 = 0; int_31 < int_34; int_31++)
                    {
                        datensatz_03 = null;
                        datensatz_03 = l_frm_dgv.p_liste_geaenderte_dt_rows[int_31];
                        old_data_row_state = (DataRowState)0;
                        old_data_row_state = datensatz_03.p_dt_row_state;
                        // The same row-state filter as in
                        // pr_f_liste_mit_den_geaenderten_datensaetezen_erstellen. Only Detached
                        // and Modified rows are processed.
                        switch (old_data_row_state)
                        {
                            case DataRowState.Detached:
                            case DataRowState.Modified:
                                break;
                            default:
                                continue;
                        }

                        str_05 = string.Empty;
                        str_05 = Convert.ToString(datensatz_03.p_dt_row["ColumnName"]);

                        statement_13 = string.Empty;
                        // The same catalog reads as in
                        // pr_f_liste_geaenderten_datensaetze_mit_werten_befuellen, done inline:
                        // default source, null flag, and the table's key index with its segments,
                        // all inside the transaction.
                        statement_13 = cls_texte.p_f_format("SELECT \"RDB$DEFAULT_SOURCE\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';", pr_f_sql_text(str_03), pr_f_sql_text(str_05));
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        dt_default_01 = null;
                        dt_default_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                        int_01 = 0;
                        int_01 = dt_default_01.Rows.Count;
                        if (int_01 != 1)
                        {
                            cls_meldungen.p_v_todo();
                        }
                        int_printed_01 += 1;
                        if (int_01 != 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        o_default_wert_akt_01 = null;
                        // DBNull here means the column has no default, and then the DROP DEFAULT
                        // step below is skipped.
                        o_default_wert_akt_01 = dt_default_01.Rows[0][0];

                        statement_13 = string.Empty;
                        statement_13 = cls_texte.p_f_format("SELECT \"RDB$NULL_FLAG\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';", pr_f_sql_text(str_03), pr_f_sql_text(str_05));
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        dt_null_flag_01 = null;
                        dt_null_flag_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                        int_01 = 0;
                        int_01 = dt_null_flag_01.Rows.Count;
                        if (int_01 != 1)
                        {
                            cls_meldungen.p_v_todo();
                        }
                        int_printed_01 += 1;
                        if (int_01 != 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        o_null_flag_01 = null;
                        o_null_flag_01 = dt_null_flag_01.Rows[0][0];
                        b_allow_dbnull_akt = false;
                        // The same rule as in the fill step: DBNull or any parsed value other than
                        // 1 means nullable, and 1 means NOT NULL.
                        if (o_null_flag_01 == DBNull.Value)
                        {
                            b_allow_dbnull_akt = true;
                        }
                        if (o_null_flag_01 != DBNull.Value)
                        {
                            str_01 = string.Empty;
                            str_01 = Convert.ToString(o_null_flag_01);
                            int_01 = 0;
                            b_13 = false;
                            b_13 = Int32.TryParse(str_01, out int_01);
                            if (b_13 == false)
                            {
                                cls_meldungen.p_v_todo();
                            }
                            int_printed_01 += 1;
                            if (b_13 == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                            if (b_13 == true)
                            {
                                b_allow_dbnull_akt = false;
                                if (int_01 != 1)
                                {
                                    b_allow_dbnull_akt = true;
                                }
                            }
                        }

                        statement_13 = string.Empty;
                        // Only RDB$INDEX_NAME is read here, so primary_key_name_akt_01 holds the
                        // index name. The lookup before the DROP maps it to the constraint name
                        // when the two differ.
                        statement_13 = cls_texte.p_f_format("SELECT \"RDB$INDEX_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(str_03));
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        dt_indices_01 = null;
                        dt_indices_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                        int_01 = 0;
                        int_01 = dt_indices_01.Rows.Count;
                        // More than one key row for a table is both reported through p_v_todo and
                        // treated as an error.
                        if (int_01 > 1)
                        {
                            cls_meldungen.p_v_todo();
                        }
                        int_printed_01 += 1;
                        if (int_01 > 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        // With a key present, its segments replace the segment table, and an empty
                        // segment list is an error.
                        if (int_01 == 1)
                        {
                            o_index_name_01 = null;
                            o_index_name_01 = dt_indices_01.Rows[0][0];
                            primary_key_name_akt_01 = string.Empty;
                            primary_key_name_akt_01 = Convert.ToString(o_index_name_01);
                            primary_key_name_akt_01 = primary_key_name_akt_01.Trim();

                            statement_13 = string.Empty;
                            statement_13 = cls_texte.p_f_format("SELECT \"RDB$FIELD_NAME\" FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';", pr_f_sql_text(o_index_name_01));
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            dt_index_segmente_01 = null;
                            dt_index_segmente_01 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                            int_01 = 0;
                            int_01 = dt_index_segmente_01.Rows.Count;
                            if (int_01 < 1)
                            {
                                cls_meldungen.p_v_todo();
                            }
                            int_printed_01 += 1;
                            if (int_01 < 1)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }

                        fb_autoinc_trigger_01 = null;
                        // Names of the column's current auto-increment trigger and generator, or
                        // empty strings when it has none. Empty names skip the DROP statements
                        // below and lead to new objects being created when auto-increment is
                        // wanted.
                        fb_autoinc_trigger_01 = cls_code_fb_trigger.p_f_autoinc_trigger_einer_spalte(fb_tabelle_basis, l_fb_transaction, str_05);
                        autoinc_trigger_name_01 = string.Empty;
                        autoinc_generator_name_01 = string.Empty;
                        if (fb_autoinc_trigger_01 != null)
                        {
                            autoinc_trigger_name_01 = fb_autoinc_trigger_01.p_name;
                            autoinc_generator_name_01 = fb_autoinc_trigger_01.p_fb_generator_name;
                        }

                        o_is_key_01 = null;
                        // The wanted values come from the edited grid row: IsKey into b_14,
                        // IsAutoIncrement, AllowDBNull and DefaultValue.
                        o_is_key_01 = datensatz_03.p_dt_row["IsKey"];
                        b_14 = false;
                        b_14 = cls_konvertierung.p_f_object_als_bool_convert(o_is_key_01);
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        o_is_autoincrement_01 = null;
                        o_is_autoincrement_01 = datensatz_03.p_dt_row["IsAutoIncrement"];
                        b_is_autoincrement_neu = false;
                        b_is_autoincrement_neu = cls_konvertierung.p_f_object_als_bool_convert(o_is_autoincrement_01);
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        o_allow_dbnull_01 = null;
                        o_allow_dbnull_01 = datensatz_03.p_dt_row["AllowDBNull"];
                        b_allow_dbnull_neu = false;
                        b_allow_dbnull_neu = cls_konvertierung.p_f_object_als_bool_convert(o_allow_dbnull_01);
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        o_default_wert_neu_01 = null;
                        // DBNull means no default was entered in the grid, and that decides below
                        // whether the user is asked for one.
                        o_default_wert_neu_01 = datensatz_03.p_dt_row["DefaultValue"];

                        // Decides from the current key's segment count and the size of the wanted
                        // key list whether the key changes. With different counts, for example a
                        // current key (ID) and a wanted key (ID, NR), b_20 becomes the row's own
                        // IsKey value. b_19 asks the grid whether this column is a key.
                        int_13 = 0;
                        int_13 = dt_index_segmente_01.Rows.Count;
                        int_14 = 0;
                        int_14 = primary_key_liste_03.Count;
                        if (int_13 != int_14)
                        {
                            b_20 = true;
                            if (b_14 == false)
                            {
                                b_20 = false;
                            }
                            else
                            {
                                b_20 = true;
                            }
                            b_19 = true;
                            b_19 = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, str_05);
                        }

                        // With equal counts, each current segment column is checked in order. If
                        // this row is not wanted as a key, b_20 is taken from
                        // p_f_fb_spalte_ist_key_analyse for the first segment column and the loop
                        // ends. Otherwise, a segment column missing from the wanted list, for
                        // example current (ID) and wanted (NR), marks the key for dropping and for
                        // adding again.
                        if (int_13 == int_14)
                        {
                            int_25 = 0;
                            int_25 = dt_index_segmente_01.Rows.Count;
                            for (int_24 = 0; int_24 < int_25; int_24++)
                            {
                                dr_11 = null;
                                dr_11 = dt_index_segmente_01.Rows[int_24];
                                str_02 = Convert.ToString(dr_11[0]);
                                str_02 = str_02.Trim();

                                b_13 = false;
                                // The row's IsKey cell is read again on every segment; it has the
                                // same value as b_14.
                                b_13 = cls_konvertierung.p_f_object_als_bool_convert(datensatz_03.p_dt_row["IsKey"]);
                                if (b_13 == false)
                                {
                                    b_15 = false;
                                    b_15 = p_f_fb_spalte_ist_key_analyse(fb_tabelle_basis, l_fb_transaction, null, str_02);
                                    if (b_15 == false)
                                    {
                                        b_20 = false;
                                    }
                                    else
                                    {
                                        b_20 = true;
                                    }
                                    break;
                                }

                                if (primary_key_liste_03.Contains(str_02) == false)
                                {
                                    b_20 = true;
                                    b_19 = true;
                                    b_19 = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, str_05);
                                    break;
                                }
                            }
                            int_24 = 0;
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            // When no decision to add the key again was made in the loop, b_19
                            // falls back to whether this column is a key in the grid.
                            if (b_19 == false)
                            {
                                b_19 = false;
                                b_19 = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, str_05);
                            }
                        }

                        // The current key is dropped only when b_20 is set, a current name is
                        // known, and that name has not been dropped earlier in this run. Several
                        // changed rows therefore cause a single DROP.
                        if (b_20 == true)
                        {
                            if (string.IsNullOrEmpty(primary_key_name_akt_01) == false)
                            {
                                if (fremdschluessel_liste_03.Contains(primary_key_name_akt_01) == false)
                                {
                                    statement_13 = string.Empty;
                                    // The stored name is first looked up as a constraint name. If
                                    // no constraint has that name, it is treated as an index name
                                    // and mapped to the constraint that uses that index, and
                                    // exactly one such constraint must exist.
                                    statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_NAME\" = '{0}';", pr_f_sql_text(primary_key_name_akt_01));
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    dt_16 = null;
                                    dt_16 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                                    int_printed_01 += 1;
                                    if (dt_16 == null)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    int_01 = 0;
                                    int_01 = dt_16.Rows.Count;
                                    if (int_01 == 0)
                                    {
                                        statement_13 = string.Empty;
                                        statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';", pr_f_sql_text(primary_key_name_akt_01));
                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            break;
                                        }

                                        dt_16 = null;
                                        dt_16 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                                        int_printed_01 += 1;
                                        if (dt_16 == null)
                                        {
                                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                        }
                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            break;
                                        }

                                        int_01 = 0;
                                        int_01 = dt_16.Rows.Count;
                                        if (int_01 != 1)
                                        {
                                            cls_meldungen.p_v_todo();
                                        }
                                        int_printed_01 += 1;
                                        if (int_01 != 1)
                                        {
                                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                        }
                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            break;
                                        }

                                        o_07 = null;
                                        o_07 = dt_16.Rows[0][0];
                                        primary_key_name_akt_01 = string.Empty;
                                        primary_key_name_akt_01 = Convert.ToString(o_07);
                                        primary_key_name_akt_01 = primary_key_name_akt_01.Trim();
                                    }

                                    statement_13 = string.Empty;
                                    // Table and constraint names are put between double quotes as
                                    // given, so they must match the stored names exactly,
                                    // including case.
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";", str_03, primary_key_name_akt_01);
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    b_12 = false;
                                    b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    // Each schema change is written to the log through cls_loggen
                                    // after its statement succeeds.
                                    cls_loggen.p_v_meldung_loggen("primary key constraint geloescht" + " - " + primary_key_name_akt_01);

                                    // The dropped name is recorded so later rows skip the DROP and
                                    // the final ADD CONSTRAINT can reuse it. b_19 is then
                                    // recomputed from the grid for this column.
                                    fremdschluessel_liste_03.Add(primary_key_name_akt_01);

                                    b_19 = true;
                                    b_19 = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, str_05);
                                }
                            }
                        }

                        // An existing default is dropped first and a wanted one is set afterwards.
                        // Changing DEFAULT 0 to DEFAULT 1 therefore becomes DROP DEFAULT followed
                        // by SET DEFAULT 1, and an unchanged default also gets both statements.
                        if (o_default_wert_akt_01 != DBNull.Value)
                        {
                            statement_13 = string.Empty;
                            statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP DEFAULT;", str_03, str_05);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            b_12 = false;
                            b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                            int_printed_01 += 1;
                            if (b_12 == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            cls_loggen.p_v_meldung_loggen("default geloescht" + " - " + str_05);
                        }

                        if (o_default_wert_neu_01 != DBNull.Value)
                        {
                            statement_13 = string.Empty;
                            // The new default is placed into the statement text as it is. A grid
                            // value of 5 gives SET DEFAULT 5, while a text value must already
                            // carry its own quotes.
                            statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET DEFAULT {2};", str_03, str_05, o_default_wert_neu_01);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            b_12 = false;
                            b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                            int_printed_01 += 1;
                            if (b_12 == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            cls_loggen.p_v_meldung_loggen("default gesetzt" + " - " + str_05 + " - " + o_default_wert_neu_01);
                        }

                        // Making a column NOT NULL: if it is neither auto-increment nor given a
                        // default, the user is first asked for an integer default. Existing NULL
                        // values are then filled with it before the NOT NULL step runs.
                        if (b_allow_dbnull_neu == false)
                        {
                            if (b_is_autoincrement_neu == false && o_default_wert_neu_01 == DBNull.Value)
                            {
                                // A dialog left over from an earlier row is closed, and a new one
                                // is built for each prompt.
                                if (s_frm_anfrage != null)
                                {
                                    try
                                    {
                                        int_11 += 1;
                                        s_frm_anfrage.Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                                    }
                                }

                                s_frm_anfrage = null;
                                s_frm_anfrage = new frm_anfrage();
                                b_12 = false;
                                b_12 = s_frm_anfrage.p_f_initialisieren(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                s_frm_anfrage.p_aktives_element = pc_enum.button_modus.eingabe;
                                s_frm_anfrage.p_controlbox_anzeigen = false;
                                s_frm_anfrage.p_eingabe = "0";
                                s_frm_anfrage.p_eingabe_anzeigen = true;
                                s_frm_anfrage.p_eingabe_selektieren = true;
                                s_frm_anfrage.p_enter_ist_ok = false;
                                s_frm_anfrage.p_frm_weisser_hintergrund = false;
                                s_frm_anfrage.p_icon_anzeigen = false;
                                s_frm_anfrage.p_info_button_anzeigen = false;
                                s_frm_anfrage.p_lbl_meldung_weisser_hintergrund = true;
                                s_frm_anfrage.p_meldung = "DEFAULT Wert für diese Spalte eingeben: " + str_05;
                                s_frm_anfrage.p_position_berechnen = false;
                                s_frm_anfrage.p_std_buttons = pc_enum.button_modus.ok_abbrechen;
                                s_frm_anfrage.p_symbol_anzeigen = false;
                                s_frm_anfrage.p_symbol_bitmap = null;
                                s_frm_anfrage.p_symbol_icon = null;
                                s_frm_anfrage.p_frm_titel = "GartaRia" + " - ";
                                s_frm_anfrage.p_true_type_font = true;
                                s_frm_anfrage.p_autosize = true;
                                s_frm_anfrage.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                                b_13 = false;
                                while (b_13 == false)
                                {
                                    o_default_wert_neu_01 = DBNull.Value;

                                    cls_statics.p_eigenschaften.p_abbruch = false;
                                    s_frm_anfrage.ShowDialog();
                                    // Cancelling sets both p_abbruch and p_stop and closes the
                                    // gate, so the run ends here without reaching the commit.
                                    if (s_frm_anfrage.DialogResult != System.Windows.Forms.DialogResult.OK)
                                    {
                                        cls_statics.p_eigenschaften.p_abbruch = true;
                                        cls_statics.p_eigenschaften.p_stop = true;
                                        byte_21 = 0;
                                        break;
                                    }

                                    str_01 = string.Empty;
                                    str_01 = s_frm_anfrage.p_eingabe;
                                    int_17 = 0;
                                    b_13 = false;
                                    b_13 = Int32.TryParse(str_01, out int_17);
                                    if (b_13 == true)
                                    {
                                        o_default_wert_neu_01 = int_17;
                                        break;
                                    }
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }

                            // Applies only to a column that is not wanted as a key and not
                            // auto-increment. The default is set, again if the block above already
                            // set it, and the UPDATE writes it into every row where the column is
                            // NULL. With default 0, rows holding NULL become 0, so the NOT NULL
                            // step below finds no NULLs.
                            if (b_14 == false && b_is_autoincrement_neu == false && o_default_wert_neu_01 != DBNull.Value)
                            {
                                statement_13 = string.Empty;
                                statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET DEFAULT {2};", str_03, str_05, o_default_wert_neu_01);
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("default gesetzt" + " - " + str_05 + " - " + o_default_wert_neu_01);

                                statement_13 = string.Empty;
                                // The {1} placeholder appears twice, so the column name fills both
                                // the SET target and the IS NULL test.
                                statement_13 = cls_texte.p_f_format("UPDATE \"{0}\" SET \"{1}\" = {2} WHERE \"{1}\" IS NULL;", str_03, str_05, o_default_wert_neu_01);
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                // The table's cached data rows no longer match after the UPDATE,
                                // and DataTable.Reset empties that table.
                                fb_tabelle_basis.p_dt_fb_daten.Reset();

                                cls_loggen.p_v_meldung_loggen("default aufgefuellt" + " - " + str_05 + " - " + o_default_wert_neu_01);
                            }

                            // Only a column that is currently nullable gets the NOT NULL step; a
                            // column that is already NOT NULL is left as it is. The version test
                            // compares the decimal ODS number, so 11.1 and 11.2 take the first
                            // branch and 12.0 or later takes ALTER COLUMN ... SET NOT NULL.
                            if (b_allow_dbnull_akt == true)
                            {
                                // Bis ODS 11.2 wird das NULL-Flag direkt gesetzt.
                                if (fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version <= 11.2m)
                                {
                                    statement_13 = string.Empty;
                                    // The placeholders appear in the order {1}, {0} in the text,
                                    // but they still take the column and table names from the
                                    // matching arguments.
                                    statement_13 = cls_texte.p_f_format("UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = 1 WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(str_03), pr_f_sql_text(str_05));
                                }
                                else
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET NOT NULL;", str_03, str_05);
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("null_flag auf 1 gesetzt" + " - " + str_05);
                            }
                        }

                        // Making a column nullable clears the null flag only when the column is
                        // currently NOT NULL: up to ODS 11.2 by setting RDB$NULL_FLAG to NULL,
                        // later through DROP NOT NULL. After that, named NOT NULL constraints of
                        // the column are looked up and dropped in either case.
                        if (b_allow_dbnull_neu == true)
                        {
                            if (b_allow_dbnull_akt == false)
                            {
                                if (fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version <= 11.2m)
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = NULL WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(str_03), pr_f_sql_text(str_05));
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP NOT NULL;", str_03, str_05);
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("null_flag auf null gesetzt" + " - " + str_05);
                            }

                            statement_13 = string.Empty;
                            // Lists the table's NOT NULL constraints. For each one,
                            // RDB$CHECK_CONSTRAINTS is asked whether it belongs to this column,
                            // because Firebird stores the column name of a NOT NULL constraint in
                            // RDB$TRIGGER_NAME. Every matching row leads to one DROP CONSTRAINT.
                            statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'NOT NULL' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(str_03));
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            dt_31 = null;
                            dt_31 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, fb_tabelle_basis);
                            int_26 = 0;
                            int_26 = dt_31.Rows.Count;
                            for (int_23 = 0; int_23 < int_26; int_23++)
                            {
                                dr_31 = null;
                                dr_31 = dt_31.Rows[int_23];
                                constrain_name_02 = string.Empty;
                                constrain_name_02 = Convert.ToString(dr_31["RDB$CONSTRAINT_NAME"]);
                                constrain_name_02 = constrain_name_02.Trim();

                                statement_13 = string.Empty;
                                // The constraint name and the column name both sit inside literals
                                // and go through pr_f_sql_text.
                                statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$CHECK_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_NAME\" = '{0}' AND \"RDB$TRIGGER_NAME\" = '{1}'", pr_f_sql_text(constrain_name_02), pr_f_sql_text(str_05));
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                dt_32 = null;
                                dt_32 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, fb_tabelle_basis);
                                int_27 = 0;
                                int_27 = dt_32.Rows.Count;
                                for (int_22 = 0; int_22 < int_27; int_22++)
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";", str_03, constrain_name_02);
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    b_12 = false;
                                    b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    cls_loggen.p_v_meldung_loggen("constraint geloescht" + " - " + constrain_name_02);
                                }
                                int_22 = 0;
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }
                            int_23 = 0;
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }

                        // Turning auto-increment off drops the existing trigger and then the
                        // generator. Each is removed by a DDL statement followed by
                        // cls_code.p_f_fb_objekt_loeschen with the same name, and the trigger goes
                        // first because it refers to the generator.
                        if (b_is_autoincrement_neu == false)
                        {
                            if (string.IsNullOrEmpty(autoinc_trigger_name_01) == false)
                            {
                                statement_13 = string.Empty;
                                statement_13 = cls_texte.p_f_format("DROP TRIGGER \"{0}\";", autoinc_trigger_name_01);
                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                // Called after the DROP TRIGGER statement has run, with the same
                                // trigger name.
                                b_12 = cls_code.p_f_fb_objekt_loeschen(l_frm_dgv.p_fb_datenbank, fb_tabelle_basis, cls_fb_db_objekte.Trigger, autoinc_trigger_name_01);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("trigger geloescht" + " - " + autoinc_trigger_name_01);
                            }

                            if (string.IsNullOrEmpty(autoinc_generator_name_01) == false)
                            {
                                statement_13 = string.Empty;
                                statement_13 = cls_texte.p_f_format("DROP GENERATOR \"{0}\";", autoinc_generator_name_01);
                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_code.p_f_fb_objekt_loeschen(fb_tabelle_basis.p_fb_datenbank, l_fb_generator_02, cls_fb_db_objekte.Generator, autoinc_generator_name_01);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("generator geloescht" + " - " + autoinc_trigger_name_01);
                            }
                        }

                        // Turning auto-increment on creates whatever is missing: a generator when
                        // the column has none, then a trigger when it has none.
                        if (b_is_autoincrement_neu == true)
                        {
                            if (string.IsNullOrEmpty(autoinc_generator_name_01) == true)
                            {
                                primary_key_name_neu_02 = string.Empty;
                                // The generator name comes from p_f_fb_namen_erstellen, built from
                                // the pattern with the table and column names. An empty result is
                                // an error.
                                primary_key_name_neu_02 = cls_code_fb_trigger.p_f_fb_namen_erstellen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, "GAI{0}{1}0000", str_03, str_05, cls_fb_db_objekte.Generator);
                                int_printed_01 += 1;
                                if (string.IsNullOrEmpty(primary_key_name_neu_02) == true)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                int_21 = 0;
                                // An empty cached generator list is loaded first so that the
                                // existence check below compares against real data.
                                int_21 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                if (int_21 == 0)
                                {
                                    b_12 = false;
                                    b_12 = cls_code_fb_generator.p_f_fb_generatoren_einlesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, true);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                    int_21 = 0;
                                    int_21 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                }

                                b_11 = false;
                                int_28 = 0;
                                int_28 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                // The name is compared exactly against the cached list. A name
                                // that is found skips creation and the existing generator is
                                // reused.
                                for (int_29 = 0; int_29 < int_28; int_29++)
                                {
                                    l_fb_generator_02 = null;
                                    l_fb_generator_02 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren[int_29];
                                    if (l_fb_generator_02.p_name == primary_key_name_neu_02)
                                    {
                                        b_11 = true;
                                        break;
                                    }
                                }
                                int_29 = 0;
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                // A new generator is created by DDL and registered through
                                // p_f_fb_objekt_erstellen. The list is then read again so that it
                                // contains the new generator.
                                if (b_11 == false)
                                {
                                    b_12 = false;
                                    b_12 = cls_code_fb_generator.p_f_fb_generator_anlegen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, primary_key_name_neu_02);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    b_12 = false;
                                    b_12 = cls_code.p_f_fb_objekt_erstellen(fb_tabelle_basis, l_fb_transaction, cls_fb_db_objekte.Generator, primary_key_name_neu_02);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    cls_loggen.p_v_meldung_loggen("generator angelegt" + " - " + primary_key_name_neu_02);

                                    b_12 = false;
                                    b_12 = cls_code_fb_generator.p_f_fb_generatoren_einlesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, true);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                    int_21 = 0;
                                    int_21 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                }

                                int_printed_01 += 1;
                                // An empty generator list after these steps is an error.
                                if (int_21 == 0)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }

                            // The trigger is created for the column using the generator name from
                            // this row. The name it returns is registered through
                            // p_f_fb_objekt_erstellen, and autoinc_trigger_name_01 is then
                            // cleared.
                            if (string.IsNullOrEmpty(autoinc_trigger_name_01) == true)
                            {
                                autoinc_trigger_name_01 = string.Empty;
                                autoinc_trigger_name_01 = cls_code_fb_trigger.p_f_fb_trigger_autoinc_erstellen(fb_tabelle_basis, l_fb_transaction, str_05, primary_key_name_neu_02);
                                int_printed_01 += 1;
                                if (string.IsNullOrEmpty(autoinc_trigger_name_01) == true)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_code.p_f_fb_objekt_erstellen(fb_tabelle_basis, l_fb_transaction, cls_fb_db_objekte.Trigger, autoinc_trigger_name_01);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("trigger angelegt" + " - " + autoinc_trigger_name_01);

                                autoinc_trigger_name_01 = string.Empty;

                                long_01 = 0L;
                                // The restart runs only when a trigger was created in this step,
                                // and the value comes from the row's Generator Wert cell. With a
                                // value of 100, an ODS 12 database gets RESTART WITH 100 and ODS
                                // 13 or later gets RESTART WITH 101.
                                long_01 = Convert.ToInt64(datensatz_03.p_dt_row["Generator Wert"]);
                                statement_13 = string.Empty;
                                if (fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version < ods_version_grenze)
                                {
                                    statement_13 = string.Format("ALTER SEQUENCE \"{0}\" RESTART WITH {1};", primary_key_name_neu_02, long_01);
                                }
                                else
                                {
                                    // checked makes a value of long.MaxValue throw an
                                    // OverflowException instead of wrapping around, and the catch
                                    // below turns that into a stop.
                                    statement_13 = string.Format("ALTER SEQUENCE \"{0}\" RESTART WITH {1};", primary_key_name_neu_02, checked(long_01 + 1));
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    int_31 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    b_04 = true;
                }
                catch (Exception ex)
                {
                    // Any exception in the row loop lands here and leaves b_04 false. The check
                    // below turns that into a stop, so the transaction is not committed.
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }

                int_printed_01 += 1;
                if (b_04 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_30 = 0;
                int_30 = primary_key_liste_03.Count;
                // A new PRIMARY KEY is added when the wanted key list is not empty and the last
                // b_19 decision of the row loop asked for it.
                if (int_30 > 0 && b_19 == true)
                {
                    int_01 = 0;
                    int_01 = fremdschluessel_liste_03.Count;
                    // If nothing was dropped, the current name is reused, or a name is built when
                    // there is none. Otherwise the first dropped name is used for the new
                    // constraint.
                    if (int_01 == 0)
                    {
                        if (string.IsNullOrEmpty(primary_key_name_akt_01) == false)
                        {
                            fremdschluessel_liste_03.Add(primary_key_name_akt_01);
                        }
                        if (string.IsNullOrEmpty(primary_key_name_akt_01) == true)
                        {
                            primary_key_name_akt_01 = string.Empty;
                            // The built name is "PK" + table + column, wrapped in double quotes
                            // and passed through p_f_fb_namenspruefung_laenge with the database's
                            // name length limit. For table ORDERS and column ID it starts as
                            // "PKORDERSID".
                            primary_key_name_akt_01 = cls_texte.p_f_format("\"PK{0}{1}\"", str_03, str_05);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            primary_key_name_akt_01 = cls_texte.p_f_fb_namenspruefung_laenge(primary_key_name_akt_01, fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            fremdschluessel_liste_03.Add(primary_key_name_akt_01);
                        }
                    }

                    // Builds the column list as "A", "B", with a trailing separator that is
                    // removed below. For the key list [ID, NR] the text becomes "ID", "NR".
                    sb_27 = null;
                    sb_27 = new StringBuilder();
                    int_35 = 0;
                    int_35 = primary_key_liste_03.Count;
                    for (int_32 = 0; int_32 < int_35; int_32++)
                    {
                        str_28 = null;
                        str_28 = primary_key_liste_03[int_32];
                        sb_27.Append("\"");
                        sb_27.Append(str_28);
                        sb_27.Append("\"");
                        sb_27.Append(", ");
                    }
                    int_32 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    // Removes the final ", ". With an empty list this would fail, but the Count >
                    // 0 condition above excludes that case.
                    sb_27.Remove(sb_27.Length - 2, 2);

                    str_01 = string.Empty;
                    str_01 = sb_27.ToString();

                    statement_13 = string.Empty;
                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ADD CONSTRAINT \"{1}\" PRIMARY KEY (\"{2}\");", str_03, fremdschluessel_liste_03[0], str_01);
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // The format wraps the column list and the name in quotes of its own, which
                    // doubles the quotes around them. This Replace collapses the doubled quotes,
                    // turning (""ID", "NR"") into ("ID", "NR") and ""PKORDERSID"" into
                    // "PKORDERSID".
                    statement_13 = statement_13.Replace("\"\"", "\"");

                    b_12 = false;
                    b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                    int_printed_01 += 1;
                    if (b_12 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    cls_loggen.p_v_meldung_loggen("primary key constraint angelegt" + " - " + fremdschluessel_liste_03[0]);
                }

                try
                {
                    int_11 += 1;
                    b_04 = false;
                    // The commit makes every change of this run permanent. An exception is
                    // reported, and the transaction is then rolled back with a warning box.
                    l_fb_transaction.Commit();
                    b_04 = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }

                if (b_04 == false)
                {
                    l_fb_transaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                }

                int_printed_01 += 1;
                if (b_04 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_23 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_21 = 0;
            }

            for (byte_24 = 1; byte_24 == byte_21; byte_24++)
            {
                b_12 = false;
                // After a successful commit, the keys are read again with a forced refresh so that
                // the table's p_fb_primary_keys matches the new state. Only then does the method
                // return true.
                b_12 = p_f_primary_key_auslesen_v3(fb_tabelle_basis, true);
                int_printed_01 += 1;
                if (b_12 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                b_01 = true;
            }
            byte_24 = 0;

            // The transaction object that remains is rolled back, with a warning, unless its
            // IsolationLevel reports ReadCommitted.
            if (l_fb_transaction != null)
            {
                if (l_fb_transaction.IsolationLevel != IsolationLevel.ReadCommitted)
                {
                    l_fb_transaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                }
            }
            // Closes a prompt dialog left open by the row loop. An exception from Close is only
            // reported.
            if (s_frm_anfrage != null)
            {
                try
                {
                    int_11 += 1;
                    s_frm_anfrage.Close();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }
            }

            // The transaction and the query tables are passed to cls_dispose, which returns the
            // value that each variable takes.
            l_fb_transaction = cls_dispose.p_f_dispose_fb_transaction(l_fb_transaction);
            dt_16 = cls_dispose.p_f_dispose_cls_datatable(dt_16);
            dt_keys_03 = cls_dispose.p_f_dispose_cls_datatable(dt_keys_03);
            dt_default_01 = cls_dispose.p_f_dispose_cls_datatable(dt_default_01);
            dt_null_flag_01 = cls_dispose.p_f_dispose_cls_datatable(dt_null_flag_01);
            dt_indices_01 = cls_dispose.p_f_dispose_cls_datatable(dt_indices_01);
            dt_index_segmente_01 = cls_dispose.p_f_dispose_cls_datatable(dt_index_segmente_01);
            dt_32 = cls_dispose.p_f_dispose_cls_datatable(dt_32);
            dt_31 = cls_dispose.p_f_dispose_cls_datatable(dt_31);
            l_fb_transaction = null;
            fb_tabelle_basis = null;
            fb_autoinc_trigger_01 = null;
            dt_16 = null;
            dt_keys_03 = null;
            dt_default_01 = null;
            dt_null_flag_01 = null;
            dt_indices_01 = null;
            dt_index_segmente_01 = null;
            dt_32 = null;
            dt_31 = null;
            o_07 = null;
            o_default_wert_akt_01 = null;
            o_null_flag_01 = null;
            o_index_name_01 = null;
            o_is_key_01 = null;
            o_allow_dbnull_01 = null;
            o_is_autoincrement_01 = null;
            o_default_wert_neu_01 = null;
            sb_27 = null;
            primary_key_liste_03 = null;
            fremdschluessel_liste_03 = null;
            return b_01;
        }
        /// <summary>
        /// Does the same job as p_f_primary_key_aendern_ausfuehren_v3, split into the pr_f_
        /// helpers. It builds the wanted key list, filters the changed rows, and fills each
        /// cls_datensatz with its current and wanted state, then works on the record fields. The
        /// decision flags live on each record as p_fb_primary_key_loeschen and
        /// p_fb_primary_key_neu_erstellen. The default prompt goes through
        /// pr_f_default_wert_abfragen. After NULLs are filled with a default, the transaction may
        /// be committed and a new one begun before NOT NULL is set.
        /// </summary>
        internal static bool p_f_primary_key_aendern_ausfuehren_v4(frm_dgv l_frm_dgv)
        {
            int ods_version_grenze = 13;
            cls_startwerte.p_v_default();

            FbTransaction l_fb_transaction = null;
            frm_anfrage s_frm_anfrage = null;
            List<cls_datensatz> liste_geaenderte_datensaetze = null;
            cls_datensatz datensatz_03 = null;
            cls_fb_tabelle_basis fb_tabelle_basis = null;
            cls_fb_generator l_fb_generator_02 = null;
            cls_datatable dt_16 = null;
            cls_datatable dt_keys_03 = null;
            cls_datatable dt_33 = null;
            cls_datatable dt_31 = null;
            DataRow dr_11 = null;
            DataRow dr_31 = null;
            StringBuilder sb_27 = null;
            object o_07 = null;
            List<string> primary_key_liste_03 = null;
            List<string> fremdschluessel_liste_03 = null;
            string str_01 = null;
            string statement_13 = null;
            string primary_key_name_neu_02 = null;
            string str_03 = null;
            string constrain_name_02 = null;
            string str_02 = null;
            string str_28 = null;
            long long_01 = 0L;
            int int_01 = 0;
            int int_30 = 0;
            int int_13 = 0;
            int int_14 = 0;
            int int_21 = 0;
            bool b_01 = false;
            bool b_13 = false;
            bool b_12 = false;
            bool b_04 = true;
            bool b_15 = false;
            int int_32 = 0;
            int int_29 = 0;
            int int_22 = 0;
            int int_23 = 0;
            int int_24 = 0;
            int int_31 = 0;
            int int_35 = 0;
            int int_28 = 0;
            int int_27 = 0;
            int int_26 = 0;
            int int_25 = 0;
            int int_34 = 0;
            int int_11 = 0;
            int int_printed_01 = 0;

            byte byte_21 = 0;
            byte byte_22 = 0;
            byte byte_23 = 0;
            byte byte_24 = 0;

            b_01 = false;

            byte_21 = 1;
            for (byte_22 = 1; byte_22 == byte_21; byte_22++)
            {
                int_printed_01 += 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_frm_dgv.p_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_22 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_21 = 0;
            }

            for (byte_23 = 1; byte_23 == byte_21; byte_23++)
            {
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    b_12 = false;
                    b_12 = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    int_printed_01 += 1;
                    if (b_12 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                }

                l_fb_transaction = null;
                l_fb_transaction = l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();

                fb_tabelle_basis = null;
                fb_tabelle_basis = l_frm_dgv.p_fb_tabelle_basis;
                str_03 = null;
                str_03 = fb_tabelle_basis.p_name;

                dt_keys_03 = null;
                dt_keys_03 = cls_konvertierung.p_f_object_als_datatable(l_frm_dgv.p_binding_source_daten.DataSource);
                int_printed_01 += 1;
                if (dt_keys_03 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                fremdschluessel_liste_03 = null;
                fremdschluessel_liste_03 = new List<string>();

                primary_key_liste_03 = null;
                // The wanted key columns, in grid order. A null list means p_stop was set during
                // the scan and is treated as an error.
                primary_key_liste_03 = pr_f_liste_mit_den_namen_der_primary_key_spalten(dt_keys_03);
                int_printed_01 += 1;
                if (primary_key_liste_03 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                liste_geaenderte_datensaetze = null;
                // Only Detached and Modified records go on to the catalog reads and the schema
                // changes.
                liste_geaenderte_datensaetze = pr_f_liste_mit_den_geaenderten_datensaetezen_erstellen(l_frm_dgv);
                int_printed_01 += 1;
                if (liste_geaenderte_datensaetze == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // All catalog reads for every record happen here, before any schema change. The
                // decisions below therefore compare against the state at the start of the run, not
                // against changes made for earlier records.
                liste_geaenderte_datensaetze = pr_f_liste_geaenderten_datensaetze_mit_werten_befuellen(l_frm_dgv, l_fb_transaction, liste_geaenderte_datensaetze);
                int_printed_01 += 1;
                if (liste_geaenderte_datensaetze == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    int_11 += 1;
                    b_04 = false;

                    int_34 = 0;
                    int_34 = liste_geaenderte_datensaetze.Count;
                    for (int_31 = 0; int_31 < int_34; int_31++)
                    {
                        datensatz_03 = null;
                        datensatz_03 = liste_geaenderte_datensaetze[int_31];

                        // Both decision flags start false for each record, so one record's
                        // decision does not carry over to the next.
                        datensatz_03.p_fb_primary_key_loeschen = false;
                        datensatz_03.p_fb_primary_key_neu_erstellen = false;

                        // The current key's columns come from the segment table that the fill step
                        // stored on the record. That table is empty when the table has no key.
                        int_13 = 0;
                        int_13 = datensatz_03.p_dt_fb_primary_key_spalte_name_akt.Rows.Count;
                        int_14 = 0;
                        int_14 = primary_key_liste_03.Count;

                        // With different counts, the key is marked for dropping only when this
                        // record is wanted as a key. Whether it is added again is decided from the
                        // grid for this column.
                        if (int_13 != int_14)
                        {
                            datensatz_03.p_fb_primary_key_loeschen = true;
                            if (datensatz_03.p_fb_is_key_neu == false)
                            {
                                datensatz_03.p_fb_primary_key_loeschen = true;
                            }
                            else
                            {
                                datensatz_03.p_fb_primary_key_loeschen = false;
                            }
                            datensatz_03.p_fb_primary_key_neu_erstellen = true;
                            datensatz_03.p_fb_primary_key_neu_erstellen = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, datensatz_03.p_fb_spalte_name);
                        }

                        // With equal counts, the same segment-by-segment comparison as in v3
                        // decides both flags. It first asks p_f_fb_spalte_ist_key_analyse when the
                        // record is not wanted as a key, then looks for a segment column missing
                        // from the wanted list.
                        if (int_13 == int_14)
                        {
                            int_25 = 0;
                            int_25 = datensatz_03.p_dt_fb_primary_key_spalte_name_akt.Rows.Count;
                            for (int_24 = 0; int_24 < int_25; int_24++)
                            {
                                dr_11 = null;
                                dr_11 = datensatz_03.p_dt_fb_primary_key_spalte_name_akt.Rows[int_24];
                                str_02 = string.Empty;
                                str_02 = Convert.ToString(dr_11[0]);
                                str_02 = str_02.Trim();

                                b_13 = false;
                                b_13 = cls_konvertierung.p_f_object_als_bool_convert(datensatz_03.p_dt_row["IsKey"]);
                                // For a record not wanted as a key, only the first segment column
                                // is checked before the loop ends.
                                if (b_13 == false)
                                {
                                    b_15 = false;
                                    b_15 = p_f_fb_spalte_ist_key_analyse(fb_tabelle_basis, l_fb_transaction, null, str_02);
                                    if (b_15 == false)
                                    {
                                        datensatz_03.p_fb_primary_key_loeschen = false;
                                    }
                                    else
                                    {
                                        datensatz_03.p_fb_primary_key_loeschen = true;
                                    }
                                    break;
                                }

                                if (primary_key_liste_03.Contains(str_02) == false)
                                {
                                    datensatz_03.p_fb_primary_key_loeschen = true;
                                    datensatz_03.p_fb_primary_key_neu_erstellen = true;
                                    datensatz_03.p_fb_primary_key_neu_erstellen = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, datensatz_03.p_fb_spalte_name);
                                    break;
                                }
                            }
                            int_24 = 0;
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            // Re-created only once the key was dropped in this run; an unchanged key still exists
                            // (adding it again failed, e.g. when only autoincrement was switched on).
                            if (datensatz_03.p_fb_primary_key_neu_erstellen == false && fremdschluessel_liste_03.Count > 0)
                            {
                                datensatz_03.p_fb_primary_key_neu_erstellen = false;
                                datensatz_03.p_fb_primary_key_neu_erstellen = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, datensatz_03.p_fb_spalte_name);
                            }
                        }

                        // The key is dropped only when this record asks for it, a current
                        // constraint name is known, and that name has not been dropped earlier in
                        // this run.
                        if (datensatz_03.p_fb_primary_key_loeschen == true)
                        {
                            if (string.IsNullOrEmpty(datensatz_03.p_fb_primary_key_name_akt) == false)
                            {
                                if (fremdschluessel_liste_03.Contains(datensatz_03.p_fb_primary_key_name_akt) == false)
                                {
                                    // The stored name is looked up as a constraint name first and,
                                    // when that fails, mapped from an index name, in the same way
                                    // as in v3.
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_NAME\" = '{0}';", pr_f_sql_text(datensatz_03.p_fb_primary_key_name_akt));
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    dt_16 = null;
                                    dt_16 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                                    int_printed_01 += 1;
                                    if (dt_16 == null)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    int_01 = 0;
                                    int_01 = dt_16.Rows.Count;
                                    if (int_01 == 0)
                                    {
                                        statement_13 = string.Empty;
                                        statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';", pr_f_sql_text(datensatz_03.p_fb_primary_key_name_akt));
                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            break;
                                        }

                                        dt_16 = null;
                                        dt_16 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, l_frm_dgv.p_fb_tabelle_basis);
                                        int_printed_01 += 1;
                                        if (dt_16 == null)
                                        {
                                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                        }
                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            break;
                                        }

                                        int_01 = 0;
                                        int_01 = dt_16.Rows.Count;
                                        if (int_01 != 1)
                                        {
                                            cls_meldungen.p_v_todo();
                                        }
                                        int_printed_01 += 1;
                                        if (int_01 != 1)
                                        {
                                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                        }
                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            break;
                                        }

                                        o_07 = null;
                                        o_07 = dt_16.Rows[0][0];
                                        datensatz_03.p_fb_primary_key_name_akt = string.Empty;
                                        datensatz_03.p_fb_primary_key_name_akt = Convert.ToString(o_07);
                                        datensatz_03.p_fb_primary_key_name_akt = datensatz_03.p_fb_primary_key_name_akt.Trim();
                                    }

                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";", str_03, datensatz_03.p_fb_primary_key_name_akt);
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    b_12 = false;
                                    b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    cls_loggen.p_v_meldung_loggen("primary key constraint geloescht" + " - " + datensatz_03.p_fb_primary_key_name_akt);

                                    // The recorded name is what the final ADD CONSTRAINT reuses.
                                    // The record's add-again flag is then recomputed from the
                                    // grid.
                                    fremdschluessel_liste_03.Add(datensatz_03.p_fb_primary_key_name_akt);

                                    datensatz_03.p_fb_primary_key_neu_erstellen = true;
                                    datensatz_03.p_fb_primary_key_neu_erstellen = pr_f_primary_key_neu_erstellen_analysieren(l_frm_dgv, datensatz_03.p_fb_spalte_name);
                                }
                            }
                        }

                        // A current default is dropped and a wanted default is set, in that order,
                        // in the same way as in v3.
                        if (datensatz_03.p_fb_default_wert_akt_obj != DBNull.Value)
                        {
                            statement_13 = string.Empty;
                            statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP DEFAULT;", str_03, datensatz_03.p_fb_spalte_name);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            b_12 = false;
                            b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                            int_printed_01 += 1;
                            if (b_12 == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            cls_loggen.p_v_meldung_loggen("default geloescht" + " - " + datensatz_03.p_fb_spalte_name);
                        }

                        // The new default object is placed into the statement text as it is, so a
                        // text value must already carry its own quotes.
                        if (datensatz_03.p_fb_default_wert_neu_obj != DBNull.Value)
                        {
                            statement_13 = string.Empty;
                            statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET DEFAULT {2};", str_03, datensatz_03.p_fb_spalte_name, datensatz_03.p_fb_default_wert_neu_obj);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            b_12 = false;
                            b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                            int_printed_01 += 1;
                            if (b_12 == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            cls_loggen.p_v_meldung_loggen("default gesetzt" + " - " + datensatz_03.p_fb_spalte_name + " - " + datensatz_03.p_fb_default_wert_neu_obj);
                        }

                        // Making a column NOT NULL: a record that is neither auto-increment nor
                        // given a default gets its default from a prompt before NULLs are filled.
                        if (datensatz_03.p_fb_allow_dbnull_neu == false)
                        {
                            // pr_f_default_wert_abfragen stores the entered number on the record.
                            // A cancel returns false, which is reported through p_f_err before any
                            // further step.
                            if (datensatz_03.p_fb_is_autoincrement_neu == false && datensatz_03.p_fb_default_wert_neu_obj == DBNull.Value)
                            {
                                b_12 = false;
                                b_12 = pr_f_default_wert_abfragen(l_frm_dgv, s_frm_anfrage, datensatz_03);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }

                            // Unlike v3, this branch does not test the record's IsKey value, so
                            // key columns also get their NULL values filled with the default.
                            if (datensatz_03.p_fb_is_autoincrement_neu == false && datensatz_03.p_fb_default_wert_neu_obj != DBNull.Value)
                            {
                                statement_13 = string.Empty;
                                statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET DEFAULT {2};", str_03, datensatz_03.p_fb_spalte_name, datensatz_03.p_fb_default_wert_neu_obj);
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("default gesetzt" + " - " + datensatz_03.p_fb_spalte_name + " - " + datensatz_03.p_fb_default_wert_neu_obj);

                                statement_13 = string.Empty;
                                // With default 0, every row where the column is NULL becomes 0
                                // before the NOT NULL step.
                                statement_13 = cls_texte.p_f_format("UPDATE \"{0}\" SET \"{1}\" = {2} WHERE \"{1}\" IS NULL;", str_03, datensatz_03.p_fb_spalte_name, datensatz_03.p_fb_default_wert_neu_obj);
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                fb_tabelle_basis.p_dt_fb_daten.Reset();

                                cls_loggen.p_v_meldung_loggen("default aufgefuellt" + " - " + datensatz_03.p_fb_spalte_name + " - " + datensatz_03.p_fb_default_wert_neu_obj);

                                // SET NOT NULL (from ODS 12) is checked at commit and still finds the NULLs filled in by
                                // the same transaction: the filled rows are committed first.
                                if (fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version != 11.2m)
                                {
                                    // l_fb_transaction is replaced by the new transaction, so
                                    // every later statement and the final commit or rollback use
                                    // it. Everything before this point is already permanent, and a
                                    // later rollback no longer undoes it.
                                    l_fb_transaction.Commit();
                                    l_fb_transaction = fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();
                                }
                            }

                            // Only a column that is currently nullable gets the NOT NULL step,
                            // with the same ODS 11.2 split as in v3.
                            if (datensatz_03.p_fb_allow_dbnull_akt == true)
                            {
                                // Bis ODS 11.2 wird das NULL-Flag direkt gesetzt.
                                if (fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version <= 11.2m)
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = 1 WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(str_03), pr_f_sql_text(datensatz_03.p_fb_spalte_name));
                                }
                                else
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET NOT NULL;", str_03, datensatz_03.p_fb_spalte_name);
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("null_flag auf 1 gesetzt" + " - " + datensatz_03.p_fb_spalte_name);
                            }
                        }

                        // Making a column nullable clears the null flag only when the column is
                        // currently NOT NULL. The column's named NOT NULL constraints are then
                        // looked up in RDB$CHECK_CONSTRAINTS by RDB$TRIGGER_NAME and dropped.
                        if (datensatz_03.p_fb_allow_dbnull_neu == true)
                        {
                            if (datensatz_03.p_fb_allow_dbnull_akt == false)
                            {
                                if (fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version <= 11.2m)
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = NULL WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(str_03), pr_f_sql_text(datensatz_03.p_fb_spalte_name));
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP NOT NULL;", str_03, datensatz_03.p_fb_spalte_name);
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("null_flag auf null gesetzt" + " - " + datensatz_03.p_fb_spalte_name);
                            }

                            statement_13 = string.Empty;
                            statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'NOT NULL' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(str_03));
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            dt_31 = null;
                            dt_31 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, fb_tabelle_basis);
                            int_26 = 0;
                            int_26 = dt_31.Rows.Count;
                            for (int_23 = 0; int_23 < int_26; int_23++)
                            {
                                dr_31 = null;
                                dr_31 = dt_31.Rows[int_23];
                                constrain_name_02 = string.Empty;
                                constrain_name_02 = Convert.ToString(dr_31["RDB$CONSTRAINT_NAME"]);
                                constrain_name_02 = constrain_name_02.Trim();

                                statement_13 = string.Empty;
                                statement_13 = cls_texte.p_f_format("SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$CHECK_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_NAME\" = '{0}' AND \"RDB$TRIGGER_NAME\" = '{1}'", pr_f_sql_text(constrain_name_02), pr_f_sql_text(datensatz_03.p_fb_spalte_name));
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                dt_33 = null;
                                dt_33 = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13, fb_tabelle_basis);
                                int_27 = 0;
                                int_27 = dt_33.Rows.Count;
                                for (int_22 = 0; int_22 < int_27; int_22++)
                                {
                                    statement_13 = string.Empty;
                                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";", str_03, constrain_name_02);
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    b_12 = false;
                                    b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    cls_loggen.p_v_meldung_loggen("constraint geloescht" + " - " + constrain_name_02);
                                }
                                int_22 = 0;
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }
                            int_23 = 0;
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }

                        // Turning auto-increment off drops the current trigger first and then its
                        // generator, and each drop is followed by cls_code.p_f_fb_objekt_loeschen.
                        if (datensatz_03.p_fb_is_autoincrement_neu == false)
                        {
                            if (string.IsNullOrEmpty(datensatz_03.p_fb_trigger_name_akt) == false)
                            {
                                statement_13 = string.Empty;
                                statement_13 = cls_texte.p_f_format("DROP TRIGGER \"{0}\";", datensatz_03.p_fb_trigger_name_akt);
                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_code.p_f_fb_objekt_loeschen(l_frm_dgv.p_fb_datenbank, fb_tabelle_basis, cls_fb_db_objekte.Trigger, datensatz_03.p_fb_trigger_name_akt);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("trigger geloescht" + " - " + datensatz_03.p_fb_trigger_name_akt);
                            }

                            if (string.IsNullOrEmpty(datensatz_03.p_fb_generator_name_akt) == false)
                            {
                                statement_13 = string.Empty;
                                statement_13 = cls_texte.p_f_format("DROP GENERATOR \"{0}\";", datensatz_03.p_fb_generator_name_akt);
                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_code.p_f_fb_objekt_loeschen(fb_tabelle_basis.p_fb_datenbank, l_fb_generator_02, cls_fb_db_objekte.Generator, datensatz_03.p_fb_generator_name_akt);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("generator geloescht" + " - " + datensatz_03.p_fb_trigger_name_akt);
                            }
                        }

                        // Turning auto-increment on creates a generator if the record has none,
                        // and a trigger if the record has none.
                        if (datensatz_03.p_fb_is_autoincrement_neu == true)
                        {
                            if (string.IsNullOrEmpty(datensatz_03.p_fb_generator_name_akt) == true)
                            {
                                primary_key_name_neu_02 = string.Empty;
                                primary_key_name_neu_02 = cls_code_fb_trigger.p_f_fb_namen_erstellen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, "GAI{0}{1}0000", str_03, datensatz_03.p_fb_spalte_name, cls_fb_db_objekte.Generator);
                                int_printed_01 += 1;
                                if (string.IsNullOrEmpty(primary_key_name_neu_02) == true)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                int_21 = 0;
                                int_21 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                if (int_21 == 0)
                                {
                                    b_12 = false;
                                    b_12 = cls_code_fb_generator.p_f_fb_generatoren_einlesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, true);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                    int_21 = 0;
                                    int_21 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                }

                                // Stored on the record so it shows whether the generator named for
                                // this column already existed before the run.
                                datensatz_03.p_fb_generator_bereits_vorhanden = false;
                                int_28 = 0;
                                int_28 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                for (int_29 = 0; int_29 < int_28; int_29++)
                                {
                                    l_fb_generator_02 = null;
                                    l_fb_generator_02 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren[int_29];
                                    if (l_fb_generator_02.p_name == primary_key_name_neu_02)
                                    {
                                        datensatz_03.p_fb_generator_bereits_vorhanden = true;
                                        break;
                                    }
                                }
                                int_29 = 0;
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                if (datensatz_03.p_fb_generator_bereits_vorhanden == false)
                                {
                                    b_12 = false;
                                    b_12 = cls_code_fb_generator.p_f_fb_generator_anlegen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, primary_key_name_neu_02);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    b_12 = false;
                                    b_12 = cls_code.p_f_fb_objekt_erstellen(fb_tabelle_basis, l_fb_transaction, cls_fb_db_objekte.Generator, primary_key_name_neu_02);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }

                                    cls_loggen.p_v_meldung_loggen("generator angelegt" + " - " + primary_key_name_neu_02);

                                    b_12 = false;
                                    b_12 = cls_code_fb_generator.p_f_fb_generatoren_einlesen(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, true);
                                    int_printed_01 += 1;
                                    if (b_12 == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        break;
                                    }
                                    int_21 = 0;
                                    int_21 = fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.Count;
                                }

                                int_printed_01 += 1;
                                if (int_21 == 0)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }

                            // The new trigger uses the generator name made in this step, is
                            // registered, and the record's trigger name is cleared afterwards.
                            if (string.IsNullOrEmpty(datensatz_03.p_fb_trigger_name_akt) == true)
                            {
                                datensatz_03.p_fb_trigger_name_akt = string.Empty;
                                datensatz_03.p_fb_trigger_name_akt = cls_code_fb_trigger.p_f_fb_trigger_autoinc_erstellen(fb_tabelle_basis, l_fb_transaction, datensatz_03.p_fb_spalte_name, primary_key_name_neu_02);
                                int_printed_01 += 1;
                                if (string.IsNullOrEmpty(datensatz_03.p_fb_trigger_name_akt) == true)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                b_12 = false;
                                b_12 = cls_code.p_f_fb_objekt_erstellen(fb_tabelle_basis, l_fb_transaction, cls_fb_db_objekte.Trigger, datensatz_03.p_fb_trigger_name_akt);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                cls_loggen.p_v_meldung_loggen("trigger angelegt" + " - " + datensatz_03.p_fb_trigger_name_akt);

                                datensatz_03.p_fb_trigger_name_akt = string.Empty;

                                long_01 = 0L;
                                // The restart value comes from the row's Generator Wert cell.
                                // Below ODS 13 the value is used as it is, and from ODS 13 on the
                                // value plus one is used, so 100 gives 101.
                                long_01 = Convert.ToInt64(datensatz_03.p_dt_row["Generator Wert"]);
                                statement_13 = string.Empty;
                                if (fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version < ods_version_grenze)
                                {
                                    statement_13 = string.Format("ALTER SEQUENCE \"{0}\" RESTART WITH {1};", primary_key_name_neu_02, long_01);
                                }
                                else
                                {
                                    statement_13 = string.Format("ALTER SEQUENCE \"{0}\" RESTART WITH {1};", primary_key_name_neu_02, checked(long_01 + 1));
                                }

                                b_12 = false;
                                b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                                int_printed_01 += 1;
                                if (b_12 == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                                }
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    int_31 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    b_04 = true;
                }
                catch (Exception ex)
                {
                    // Any exception in the record loop, including an overflow in the checked
                    // addition, leaves b_04 false and becomes a stop.
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }

                int_printed_01 += 1;
                if (b_04 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_30 = 0;
                int_30 = primary_key_liste_03.Count;
                // Needs a non-empty wanted key list and a last record; datensatz_03 is null only
                // when no record was processed. Then either a request to add the key again from
                // the last record, or any key drop earlier in this run, leads to ADD CONSTRAINT.
                if (int_30 > 0 && datensatz_03 != null && (datensatz_03.p_fb_primary_key_neu_erstellen == true || fremdschluessel_liste_03.Count > 0))
                {
                    int_01 = 0;
                    int_01 = fremdschluessel_liste_03.Count;
                    // Without a dropped name, the last record's current key name is reused. If it
                    // has none, a name is built from "PK", the table and the column, and passed
                    // through the name length check.
                    if (int_01 == 0)
                    {
                        if (string.IsNullOrEmpty(datensatz_03.p_fb_primary_key_name_akt) == false)
                        {
                            fremdschluessel_liste_03.Add(datensatz_03.p_fb_primary_key_name_akt);
                        }
                        if (string.IsNullOrEmpty(datensatz_03.p_fb_primary_key_name_akt) == true)
                        {
                            datensatz_03.p_fb_primary_key_name_akt = string.Empty;
                            datensatz_03.p_fb_primary_key_name_akt = cls_texte.p_f_format("\"PK{0}{1}\"", str_03, datensatz_03.p_fb_spalte_name);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            datensatz_03.p_fb_primary_key_name_akt = cls_texte.p_f_fb_namenspruefung_laenge(datensatz_03.p_fb_primary_key_name_akt, fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge);
                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            fremdschluessel_liste_03.Add(datensatz_03.p_fb_primary_key_name_akt);
                        }
                    }

                    sb_27 = null;
                    sb_27 = new StringBuilder();
                    int_35 = 0;
                    int_35 = primary_key_liste_03.Count;
                    for (int_32 = 0; int_32 < int_35; int_32++)
                    {
                        str_28 = null;
                        str_28 = primary_key_liste_03[int_32];
                        sb_27.Append("\"");
                        sb_27.Append(str_28);
                        sb_27.Append("\"");
                        sb_27.Append(", ");
                    }
                    int_32 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    // Removes the trailing ", " from the column list, after which the doubled
                    // quotes are collapsed in the same way as in v3.
                    sb_27.Remove(sb_27.Length - 2, 2);

                    str_01 = string.Empty;
                    str_01 = sb_27.ToString();

                    statement_13 = string.Empty;
                    statement_13 = cls_texte.p_f_format("ALTER TABLE \"{0}\" ADD CONSTRAINT \"{1}\" PRIMARY KEY (\"{2}\");", str_03, fremdschluessel_liste_03[0], str_01);
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    statement_13 = statement_13.Replace("\"\"", "\"");

                    b_12 = false;
                    b_12 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_13);
                    int_printed_01 += 1;
                    if (b_12 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    cls_loggen.p_v_meldung_loggen("primary key constraint angelegt" + " - " + fremdschluessel_liste_03[0]);
                }

                try
                {
                    int_11 += 1;
                    b_04 = false;
                    // This commit covers everything since the intermediate commit, or the whole
                    // run when no intermediate commit took place.
                    l_fb_transaction.Commit();
                    b_04 = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }

                if (b_04 == false)
                {
                    l_fb_transaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                }

                int_printed_01 += 1;
                if (b_04 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_23 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_21 = 0;
            }

            for (byte_24 = 1; byte_24 == byte_21; byte_24++)
            {
                b_12 = false;
                // A forced key read after the commit keeps the table's cached key list in step
                // with the database.
                b_12 = p_f_primary_key_auslesen_v3(fb_tabelle_basis, true);
                int_printed_01 += 1;
                if (b_12 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                b_01 = true;
            }
            byte_24 = 0;

            // The transaction object that remains is rolled back with a warning unless its
            // IsolationLevel reports ReadCommitted.
            if (l_fb_transaction != null)
            {
                if (l_fb_transaction.IsolationLevel != IsolationLevel.ReadCommitted)
                {
                    l_fb_transaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                }
            }
            if (s_frm_anfrage != null)
            {
                try
                {
                    int_11 += 1;
                    s_frm_anfrage.Close();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                }
            }

            l_fb_transaction = cls_dispose.p_f_dispose_fb_transaction(l_fb_transaction);
            dt_16 = cls_dispose.p_f_dispose_cls_datatable(dt_16);
            dt_keys_03 = cls_dispose.p_f_dispose_cls_datatable(dt_keys_03);
            dt_33 = cls_dispose.p_f_dispose_cls_datatable(dt_33);
            dt_31 = cls_dispose.p_f_dispose_cls_datatable(dt_31);
            l_fb_transaction = null;
            fb_tabelle_basis = null;
            dt_16 = null;
            dt_keys_03 = null;
            dt_33 = null;
            dt_31 = null;
            o_07 = null;
            sb_27 = null;
            primary_key_liste_03 = null;
            fremdschluessel_liste_03 = null;
            return b_01;
        }
        /// <summary>
        /// Shows an information box for a key count of 0 or more than 1, as counted by the caller.
        /// When l_lange_meldung is true, a second line asks the user to fill in the values. A count
        /// of exactly 1, or a negative count, shows nothing.
        /// </summary>
        internal static void p_v_primary_key_meldung_v1(int l_anz, bool l_lange_meldung)
        {
            cls_startwerte.p_v_default();

            string str_01 = null;

            if (l_anz == 0)
            {
                str_01 = string.Empty;
                str_01 += "Die Tabelle verfügt über keinen PRIMARY_KEY.";
            }

            if (l_anz > 1)
            {
                str_01 = string.Empty;
                str_01 += "Die Tabelle verfügt über mehrere PRIMARY_KEY.";
            }

            // The extra line is added only when one of the two texts above was chosen, so a count
            // of 1 stays silent even with the long form.
            if (l_lange_meldung == true)
            {
                if (string.IsNullOrEmpty(str_01) == false)
                {
                    str_01 += Environment.NewLine;
                    str_01 += "Bitte die entsprechenden Werte selbst eintragen.";
                }
            }

            // The box appears only while p_primary_key_meldung_wurde_bereits_angezeigt is false,
            // and showing it sets that flag. Repeated calls in the same run therefore show it
            // once.
            if (string.IsNullOrEmpty(str_01) == false)
            {
                if (cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt == false)
                {
                    cls_msgbox.p_f_frm_msgbox_information_ok(str_01, true, null, false);
                    cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt = true;
                }
            }
        }
        /// <summary>
        /// Builds and shows a notice about a missing key or several keys. With the ini setting
        /// p_ini_primary_key_meldung_bei_allen_tabellen on, it covers every non-system table and
        /// includes counts. With the setting off, it covers only user tables and uses the short
        /// texts. The key count comes from the table's key objects or, when there are none, from
        /// the IsKey rows of the column table.
        /// </summary>
        internal static void p_v_primary_key_meldung_v2(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            cls_fb_primary_key fb_primary_key_x = null;
            DataRow[] data_rows_01 = null;
            string str_01 = null;
            string select_filter_01 = null;
            int int_03 = 0;
            int int_anz_primary_keys = 0;
            int int_02 = 0;
            bool b_01 = false;
            int int_11 = 0;
            int int_12 = 0;
            int int_13 = 0;
            int int_printed_01 = 0;

            byte byte_01 = 0;
            byte byte_02 = 0;
            byte byte_03 = 0;
            byte byte_04 = 0;
            byte byte_05 = 0;

            byte_01 = 1;
            for (byte_02 = 1; byte_02 == byte_01; byte_02++)
            {
                int_printed_01 += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_02 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_03 = 1; byte_03 == byte_01; byte_03++)
            {
                // System tables get no notice: byte_01 = 0 skips every later block and str_01
                // stays null.
                if (l_fb_tabelle_basis is cls_fb_system_tabelle)
                {
                    byte_01 = 0;
                    break;
                }

                // A column table without columns has never been loaded, so it is refreshed before
                // IsKey can be read from it.
                int_03 = 0;
                int_03 = l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count;
                if (int_03 == 0)
                {
                    b_01 = false;
                    b_01 = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, true);
                    int_printed_01 += 1;
                    if (b_01 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                int_anz_primary_keys = 0;
                int_anz_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                // More than one key object only calls p_v_todo; the count is still used for the
                // notice text below.
                if (int_anz_primary_keys > 1)
                {
                    cls_meldungen.p_v_todo();
                }
                if (int_anz_primary_keys == 0)
                {
                    select_filter_01 = string.Empty;
                    select_filter_01 = "IsKey";
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    try
                    {
                        int_11 += 1;
                        data_rows_01 = null;
                        // Without loaded key objects, the number of rows whose IsKey is true is
                        // used as the key count instead.
                        data_rows_01 = l_fb_tabelle_basis.p_dt_fb_spalten.Select(select_filter_01);
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, int_11.ToString());
                    }

                    int_printed_01 += 1;
                    if (data_rows_01 == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    int_anz_primary_keys = 0;
                    int_anz_primary_keys = data_rows_01.Length;
                }
            }
            byte_03 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_04 = 1; byte_04 == byte_01; byte_04++)
            {
                // Runs only when the ini setting asks for notices on all tables; the next block
                // covers the other case.
                if (cls_statics.p_eigenschaften.p_ini_primary_key_meldung_bei_allen_tabellen == false)
                {
                    break;
                }

                int_02 = 0;
                int_13 = 0;
                int_13 = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                // int_02 becomes the largest column count over all key objects. One key with three
                // columns gives int_02 = 3.
                for (int_12 = 0; int_12 < int_13; int_12++)
                {
                    fb_primary_key_x = null;
                    fb_primary_key_x = l_fb_tabelle_basis.p_fb_primary_keys[int_12];
                    if (fb_primary_key_x.p_fb_spalte_liste.Count > int_02)
                    {
                        int_02 = fb_primary_key_x.p_fb_spalte_liste.Count;
                    }
                }
                int_12 = 0;
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                if (int_anz_primary_keys == 0)
                {
                    str_01 = string.Empty;
                    str_01 += "Die Tabelle verfügt über keinen PRIMARY_KEY.";
                }

                // Several keys or a key with more than one column both lead to the longer text.
                // One key with three columns gives two lines: the several-keys sentence, then "1
                // PRIMARY KEY(s) mit max 3 Spalte(n)."
                if (int_anz_primary_keys > 1 || int_02 > 1)
                {
                    str_01 = string.Empty;
                    str_01 += "Die Tabelle verfügt über mehrere PRIMARY_KEY.";
                    str_01 += Environment.NewLine;
                    str_01 += Convert.ToString(int_anz_primary_keys);
                    str_01 += " ";
                    str_01 += "PRIMARY KEY";
                    str_01 += "(s)";
                    if (int_02 > 0)
                    {
                        str_01 += " mit max ";
                        str_01 += Convert.ToString(int_02);
                        str_01 += " ";
                        str_01 += "Spalte(n)";
                        str_01 += ".";
                    }
                }
            }
            byte_04 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_05 = 1; byte_05 == byte_01; byte_05++)
            {
                // Runs only with the ini setting off, and then only for a cls_fb_user_tabelle.
                if (cls_statics.p_eigenschaften.p_ini_primary_key_meldung_bei_allen_tabellen == true)
                {
                    break;
                }
                if (l_fb_tabelle_basis is cls_fb_user_tabelle == false)
                {
                    break;
                }

                if (int_anz_primary_keys == 0)
                {
                    str_01 = string.Empty;
                    str_01 += "Die Tabelle verfügt über keinen PRIMARY_KEY.";
                }

                if (int_anz_primary_keys > 1)
                {
                    str_01 = string.Empty;
                    str_01 += "Die Tabelle verfügt über mehrere PRIMARY_KEY.";
                }
            }
            byte_05 = 0;

            // Shown at most once until p_primary_key_meldung_wurde_bereits_angezeigt is cleared
            // again, as p_f_primary_key_aendern does.
            if (string.IsNullOrEmpty(str_01) == false)
            {
                if (cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt == false)
                {
                    cls_msgbox.p_f_frm_msgbox_information_ok(str_01, true, null, false);
                    cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt = true;
                }
            }
            data_rows_01 = null;
        }
        /// <summary>
        /// Returns true when the table has exactly one key object. More than one key object calls
        /// p_v_todo and returns false. With none, the keys are loaded once through
        /// p_f_fb_tabellen_informationen_auslesen, and a list that is still empty shows the
        /// missing-key warning for tables of type TABLE and returns false. l_meldung_teil_02 adds
        /// the sentence saying the function cannot run without a key.
        /// </summary>
        internal static bool p_f_primary_key_meldung_v3(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_meldung_teil_02)
        {
            cls_startwerte.p_v_default();

            cls_liste_fb_primary_keys fb_primary_keys_01 = null;
            string str_02 = null;
            int int_03 = 0;
            bool b_02 = false;
            int int_printed_01 = 0;

            byte byte_01 = 0;
            byte byte_02 = 0;
            byte byte_03 = 0;

            b_02 = false;

            byte_01 = 1;
            for (byte_02 = 1; byte_02 == byte_01; byte_02++)
            {
                int_printed_01 += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_02 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_03 = 1; byte_03 == byte_01; byte_03++)
            {
                int_03 = 0;
                int_03 = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                // More than one key returns false without a message box.
                if (int_03 > 1)
                {
                    cls_meldungen.p_v_todo();
                    break;
                }

                // An empty list is filled from p_f_fb_tabellen_informationen_auslesen and replaces
                // the table's list, so a later call finds the keys without another read. A null
                // result is reported with p_f_err(false, ...) and the list stays as it was.
                if (int_03 == 0)
                {
                    fb_primary_keys_01 = null;
                    fb_primary_keys_01 = cls_code_fb_tabelle.p_f_fb_tabellen_informationen_auslesen(l_fb_tabelle_basis);
                    int_printed_01 += 1;
                    if (fb_primary_keys_01 == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, int_printed_01.ToString());
                    }

                    if (fb_primary_keys_01 != null)
                    {
                        l_fb_tabelle_basis.p_fb_primary_keys = fb_primary_keys_01;
                        int_03 = 0;
                        int_03 = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                    }
                }

                // Still no key after loading: the warning text is built, and the method returns
                // false whether or not a box is shown.
                if (int_03 == 0)
                {
                    str_02 = string.Empty;
                    str_02 += "Die Tabelle verfügt über keinen PRIMARY_KEY.";
                    if (l_meldung_teil_02 == true)
                    {
                        str_02 += Environment.NewLine;
                        str_02 += "Ohne einen PRIMARY KEY kann diese Funktion nicht ausgeführt werden.";
                    }

                    // Views and system tables return false silently, and the box appears once per
                    // run because of the shared flag.
                    if (l_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.TABLE.p_name)
                    {
                        if (cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt == false)
                        {
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(str_02, true, null);
                            cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt = true;
                        }
                    }
                    break;
                }

                b_02 = true;
            }
            byte_03 = 0;
            fb_primary_keys_01 = null;
            return b_02;
        }
        /// <summary>
        /// Answers whether a column belongs to the table's PRIMARY KEY. It reads the key index
        /// names from RDB$RELATION_CONSTRAINTS and asks RDB$INDEX_SEGMENTS for a field name per
        /// index, which is compared with the column name. When l_fb_spalte is given, its
        /// p_ColumnName replaces l_fb_spalte_name. It returns false when no index gives a match or
        /// when a check stops the method.
        /// </summary>
        internal static bool p_f_fb_spalte_ist_key_analyse(cls_fb_tabelle_basis l_fb_tabelle_basis, FbTransaction l_fb_transaction, cls_fb_spalte l_fb_spalte, string l_fb_spalte_name)
        {
            cls_startwerte.p_v_default();

            cls_datatable primary_keys_name_01 = null;
            object o_01 = null;
            string statement_01 = null;
            string s_02 = null;
            string s_01 = null;
            bool b_02 = false;
            bool b_03 = false;
            int int_printed_01 = 0;

            byte byte_01 = 0;
            byte byte_02 = 0;
            byte byte_03 = 0;

            // PrimaryKey der Tabelle und Spalte holen.

            b_02 = false;

            byte_01 = 1;
            for (byte_02 = 1; byte_02 == byte_01; byte_02++)
            {
                int_printed_01 += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                // A null transaction, a null column object or an empty name is reported with
                // p_f_err(false, ...). Whether that ends the method depends on the value that call
                // stores in p_stop. The executors call this with a null column object and a column
                // name.
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_printed_01 += 1;
                if (string.IsNullOrEmpty(l_fb_spalte_name) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            byte_02 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                byte_01 = 0;
            }

            for (byte_03 = 1; byte_03 == byte_01; byte_03++)
            {
                b_03 = false;
                statement_01 = string.Empty;
                // The query is built with string.Format, with the escaped table name inside the
                // literal.
                statement_01 = string.Format("SELECT \"RDB$INDEX_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(l_fb_tabelle_basis.p_name));

                primary_keys_name_01 = null;
                primary_keys_name_01 = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_01, null);
                int_printed_01 += 1;
                if (primary_keys_name_01 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, int_printed_01.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // An empty result gives no iterations, so the answer stays false.
                foreach (DataRow dr_02 in primary_keys_name_01.Rows)
                {
                    s_02 = string.Empty;
                    s_02 = Convert.ToString(dr_02[0]);
                    s_02 = s_02.Trim();

                    statement_01 = string.Empty;
                    statement_01 = string.Format("SELECT \"RDB$FIELD_NAME\" FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}'", pr_f_sql_text(s_02));

                    o_01 = null;
                    // Only the single value that p_f_fb_wert_auslesen returns for the segment
                    // query is compared with the column name; a null value skips the index.
                    o_01 = cls_fb_db_lesen.p_f_fb_wert_auslesen(l_fb_tabelle_basis.p_fb_datenbank, l_fb_transaction, statement_01);
                    if (o_01 != null)
                    {
                        s_01 = string.Empty;
                        s_01 = Convert.ToString(o_01);
                        s_01 = s_01.Trim();

                        // A given column object overrides the name argument, so the name argument
                        // only matters when no column object is passed.
                        if (l_fb_spalte != null)
                        {
                            if (l_fb_spalte_name != l_fb_spalte.p_ColumnName)
                            {
                                l_fb_spalte_name = l_fb_spalte.p_ColumnName;
                            }
                        }

                        if (string.IsNullOrEmpty(l_fb_spalte_name) == false)
                        {
                            // s_01 is trimmed and the column name is compared as given, case
                            // included. The first match ends the scan.
                            if (s_01 == l_fb_spalte_name)
                            {
                                b_03 = true;
                                break;
                            }
                        }
                    }
                }
                // Reached only when the query succeeded, so b_02 stays false when a check stopped
                // the method.
                b_02 = b_03;
            }
            byte_03 = 0;

            primary_keys_name_01 = cls_dispose.p_f_dispose_cls_datatable(primary_keys_name_01);
            primary_keys_name_01 = null;
            o_01 = null;
            return b_02;
        }
    }
}
