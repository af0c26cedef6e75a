using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.ServiceProcess;

using FirebirdSql.Data.FirebirdClient;


namespace ns_gartaria
{
    /// <summary>
    /// Only static methods and no fields; the state these methods work on lives in the table and
    /// database objects passed in and in the shared cls_statics.p_eigenschaften.
    /// </summary>
    internal class cls_code_fb_tabelle
    {
        /// <summary>
        /// Builds the complete primary key description of one table by running three steps on one
        /// list: read the key constraints and their columns, attach the trigger for each key
        /// column, then attach that trigger's generator. Each step depends on what the step before
        /// wrote into the same list objects. The list is returned only if all three steps succeed;
        /// a null table, a failing step or a stop flag already set when the checks run gives null,
        /// never a half-filled list.
        /// </summary>
        internal static cls_liste_fb_primary_keys p_f_fb_tabellen_informationen_auslesen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            cls_liste_fb_primary_keys l_fb_primary_keys = null;
            bool l_zwischenwert;
            l_zwischenwert = false;

            cls_liste_fb_primary_keys l_ergebnis_liste_fb_primary_keys;
            l_ergebnis_liste_fb_primary_keys = null;

            int l_fehler_nr;
            l_fehler_nr = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler;
            l_zaehler = 0;

            l_ergebnis_liste_fb_primary_keys = null;

            // With counter and limit both at 1 the while body runs once: the counter is raised at
            // the top, so the condition is false on the next test, and each break acts as an early
            // jump to the code after the loop.
            l_anzahl_max = 1;

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                // Raised before each check so every failure point reports its own number; in this
                // method 1 stands for a missing table, and 2, 3 and 4 for the three lookup steps
                // in the work loop.
                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_tabelle_basis == null)
                {
                    // The value returned by p_f_err is stored in the shared stop flag; the test
                    // after it reads that flag, not the local condition, to decide whether to
                    // leave the loop.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler = 0;

            // A limit of 0 makes the next loop condition (1 == 0) false, so the work loop is
            // skipped entirely when a guard failed or the flag was set for any other reason.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                l_fb_primary_keys = null;
                // Step one must run first: the trigger step searches dependencies by each key's
                // p_fb_spalte_name, which is filled here.
                l_fb_primary_keys = p_f_fb_primary_keys_auslesen(l_fb_tabelle_basis);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_zwischenwert = false;
                // Step two writes p_fb_trigger into the key objects of this same list and reports
                // failure as false instead of null.
                l_zwischenwert = p_f_fb_trigger_zu_fb_primary_keys_auslesen(l_fb_tabelle_basis, l_fb_primary_keys);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_zwischenwert = false;
                // Step three reads p_fb_trigger set by step two; keys still without a trigger are
                // skipped there, so running it earlier would find nothing.
                l_zwischenwert = p_f_fb_generatoren_zu_fb_trigger_zu_fb_primary_keys_auslesen(l_fb_tabelle_basis, l_fb_primary_keys);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Reached only when no break above fired, so the result stays null on every
                // failure path.
                l_ergebnis_liste_fb_primary_keys = l_fb_primary_keys;
            }

            l_zaehler = 0;
            l_fb_primary_keys = null;

            return l_ergebnis_liste_fb_primary_keys;
        }


        /// <summary>
        /// Reads the primary key constraint of a table from RDB$RELATION_CONSTRAINTS and, for each
        /// constraint row, the columns of its index from RDB$INDEX_SEGMENTS. Each row becomes one
        /// cls_fb_primary_key carrying the constraint name, the fixed type name and, for a
        /// single-column key, the column name. Returns the list, which is empty but not null when
        /// the table has no primary key, or null when the table is null or a query returns null.
        /// </summary>
        internal static cls_liste_fb_primary_keys p_f_fb_primary_keys_auslesen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            cls_fb_datenbank l_fb_datenbank;
            l_fb_datenbank = null;

            cls_liste_fb_primary_keys l_liste_fb_primary_keys;
            l_liste_fb_primary_keys = null;

            cls_fb_primary_key l_fb_primary_key;
            l_fb_primary_key = null;

            cls_datatable l_dt_rdb_relation_constraints;
            l_dt_rdb_relation_constraints = null;

            cls_datatable l_dt_index_segments;
            l_dt_index_segments = null;

            string l_relation_name;
            l_relation_name = null;

            string l_abfrage;
            l_abfrage = null;

            string l_table_name;
            l_table_name = null;

            int l_zeilen_anzahl;
            l_zeilen_anzahl = 0;

            cls_liste_fb_primary_keys l_ergebnis_liste_fb_primary_keys;
            l_ergebnis_liste_fb_primary_keys = null;

            int l_fehler_nr;
            l_fehler_nr = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler;
            l_zaehler = 0;

            l_ergebnis_liste_fb_primary_keys = null;

            l_anzahl_max = 1;

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                l_fb_datenbank = null;
                // The guard only checks the table object; a non-null p_fb_datenbank on it is a
                // precondition for the queries below.
                l_fb_datenbank = l_fb_tabelle_basis.p_fb_datenbank;

                l_table_name = string.Empty;
                l_table_name = l_fb_tabelle_basis.p_name;

                l_abfrage = string.Empty;
                // The table name is escaped as a string literal, so a name A'B appears as 'A''B'
                // in the query text; the constraint type filter keeps only primary keys.
                l_abfrage = string.Format("SELECT RDB$CONSTRAINT_NAME, RDB$INDEX_NAME FROM RDB$RELATION_CONSTRAINTS WHERE RDB$RELATION_NAME = '{0}' AND RDB$CONSTRAINT_TYPE = 'PRIMARY KEY';", p_f_sql_text_maskieren(l_table_name));

                l_dt_rdb_relation_constraints = null;
                l_dt_rdb_relation_constraints = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_abfrage);

                l_fehler_nr = (l_fehler_nr + 1);

                // The read helper signals a failed query with null, which ends the method with a
                // null result.
                if (l_dt_rdb_relation_constraints == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_zeilen_anzahl = 0;
                l_zeilen_anzahl = l_dt_rdb_relation_constraints.Rows.Count;

                l_liste_fb_primary_keys = null;
                // A new list is made on every call, so the caller never shares it with an earlier
                // result.
                l_liste_fb_primary_keys = new cls_liste_fb_primary_keys();

                foreach (DataRow l_datarow in l_dt_rdb_relation_constraints.Rows)
                {
                    l_fb_primary_key = null;
                    l_fb_primary_key = new cls_fb_primary_key();

                    // Name columns of the system tables are fixed-width CHAR and come back padded
                    // with blanks, hence Trim before the name is stored or used in later queries.
                    l_fb_primary_key.p_fb_rdb_constraint_name = Convert.ToString(l_datarow["RDB$CONSTRAINT_NAME"]).Trim();
                    // The type comes from the program's own constant rather than from the row,
                    // since the query already restricted rows to primary keys.
                    l_fb_primary_key.p_fb_rdb_constraint_type = cls_fb_constraint_parameter.PRIMARY_KEY.p_name;

                    l_relation_name = string.Empty;
                    l_relation_name = l_fb_primary_key.p_fb_rdb_constraint_name;

                    l_abfrage = string.Empty;
                    // The key's columns are listed under its index, whose name differs from the constraint's when the key was declared without a name.
                    l_abfrage = string.Format("SELECT RDB$FIELD_NAME FROM RDB$INDEX_SEGMENTS WHERE RDB$INDEX_NAME = '{0}';", p_f_sql_text_maskieren(Convert.ToString(l_datarow["RDB$INDEX_NAME"]).Trim()));

                    l_dt_index_segments = null;
                    // One segments query per constraint; each result replaces the previous one in
                    // the same local.
                    l_dt_index_segments = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_abfrage);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_dt_index_segments == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        // This break leaves only the foreach over constraints; the flag test after
                        // the foreach then leaves the work loop, so no list is returned.
                        break;
                    }

                    l_zeilen_anzahl = 0;
                    l_zeilen_anzahl = l_dt_index_segments.Rows.Count;

                    // Only a key with exactly one index segment gets p_fb_spalte_name set; with
                    // zero or several segments the field keeps the value the new object had, yet
                    // the key is still added to the list below.
                    if (l_zeilen_anzahl == 0)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    else if (l_zeilen_anzahl == 1)
                    {
                        l_fb_primary_key.p_fb_spalte_name = Convert.ToString(l_dt_index_segments.Rows[0]["RDB$FIELD_NAME"]).Trim();
                    }
                    else if (l_zeilen_anzahl > 1)
                    {
                        cls_meldungen.p_v_todo();
                    }

                    l_liste_fb_primary_keys.Add(l_fb_primary_key);
                }

                // Repeats the flag test outside the foreach, because a break inside it cannot
                // reach the enclosing while.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Assigned only after every constraint row was processed without a stop.
                l_ergebnis_liste_fb_primary_keys = l_liste_fb_primary_keys;
            }

            l_zaehler = 0;

            // The DataTable wrappers are handed to the dispose helper and the locals take its
            // return value.
            l_dt_rdb_relation_constraints = cls_dispose.p_f_dispose_cls_datatable(l_dt_rdb_relation_constraints);
            l_dt_index_segments = cls_dispose.p_f_dispose_cls_datatable(l_dt_index_segments);

            l_fb_datenbank = null;
            l_liste_fb_primary_keys = null;
            l_fb_primary_key = null;
            l_dt_rdb_relation_constraints = null;
            l_dt_index_segments = null;

            return l_ergebnis_liste_fb_primary_keys;
        }




        /// <summary>
        /// Attaches to each key in the given list the trigger that depends on the key's column.
        /// Candidates come from RDB$DEPENDENCIES for the table and column; each is confirmed by a
        /// RDB$TRIGGERS row with the same table and trigger name, whose source text is stored.
        /// Returns true when all queries succeeded, including for an empty list; false for a null
        /// table or list, a query that returned null, or a stop flag set during the run.
        /// </summary>
        internal static bool p_f_fb_trigger_zu_fb_primary_keys_auslesen(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_liste_fb_primary_keys l_liste_fb_primary_keys)
        {
            cls_startwerte.p_v_default();

            cls_fb_datenbank l_fb_datenbank;
            l_fb_datenbank = null;

            cls_liste_fb_triggers l_liste_fb_triggers;
            l_liste_fb_triggers = null;

            cls_fb_trigger l_fb_trigger;
            l_fb_trigger = null;

            cls_datatable l_dt_rdb_dependencies;
            l_dt_rdb_dependencies = null;

            cls_datatable l_dt_rdb_triggers;
            l_dt_rdb_triggers = null;

            string l_table_name;
            l_table_name = null;

            string l_relation_name;
            l_relation_name = null;

            string l_abfrage;
            l_abfrage = null;

            int l_zeilen_anzahl;
            l_zeilen_anzahl = 0;

            bool l_ergebnis;
            l_ergebnis = false;

            int l_fehler_nr;
            l_fehler_nr = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler;
            l_zaehler = 0;

            l_ergebnis = false;

            l_anzahl_max = 1;

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Second guard with its own number: 1 reports a null table, 2 a null key list.
                l_fehler_nr = (l_fehler_nr + 1);

                if (l_liste_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                l_fb_datenbank = null;
                // As in the key reader, p_fb_datenbank on the table must not be null.
                l_fb_datenbank = l_fb_tabelle_basis.p_fb_datenbank;

                l_table_name = string.Empty;
                l_table_name = l_fb_tabelle_basis.p_name;

                l_liste_fb_triggers = null;
                // Collects every confirmed trigger of this call alongside the per-key assignment
                // below.
                l_liste_fb_triggers = new cls_liste_fb_triggers();

                foreach (cls_fb_primary_key l_obj_fb_primary_key in l_liste_fb_primary_keys)
                {
                    l_abfrage = string.Empty;
                    // Dependents of the table's key column; for a key without a column name the
                    // escape helper returns null and string.Format renders it as empty text, so
                    // the filter compares against an empty literal.
                    l_abfrage = string.Format("SELECT RDB$DEPENDENT_NAME FROM RDB$DEPENDENCIES WHERE RDB$DEPENDED_ON_NAME = '{0}' AND RDB$FIELD_NAME = '{1}';", p_f_sql_text_maskieren(l_table_name), p_f_sql_text_maskieren(l_obj_fb_primary_key.p_fb_spalte_name));

                    l_dt_rdb_dependencies = null;
                    l_dt_rdb_dependencies = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_abfrage);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_dt_rdb_dependencies == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_zeilen_anzahl = 0;
                    l_zeilen_anzahl = l_dt_rdb_dependencies.Rows.Count;

                    // Every dependent name is tried as a trigger; RDB$DEPENDENCIES also records
                    // other kinds of objects, which the trigger lookup below leaves out.
                    foreach (DataRow l_datarow in l_dt_rdb_dependencies.Rows)
                    {
                        l_fb_trigger = null;
                        l_fb_trigger = new cls_fb_trigger();

                        l_fb_trigger.p_name = Convert.ToString(l_datarow["RDB$DEPENDENT_NAME"]).Trim();

                        l_relation_name = string.Empty;
                        l_relation_name = l_fb_trigger.p_name;

                        l_abfrage = string.Empty;
                        // Filtering on both table and trigger name keeps only triggers defined on
                        // this table; a dependent of another kind or on another table finds no
                        // row.
                        l_abfrage = string.Format("SELECT RDB$TRIGGER_SOURCE FROM RDB$TRIGGERS WHERE RDB$RELATION_NAME = '{0}' AND RDB$TRIGGER_NAME = '{1}';", p_f_sql_text_maskieren(l_table_name), p_f_sql_text_maskieren(l_fb_trigger.p_name));

                        l_dt_rdb_triggers = null;
                        l_dt_rdb_triggers = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_abfrage);

                        l_fehler_nr = (l_fehler_nr + 1);

                        if (l_dt_rdb_triggers == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_zeilen_anzahl = 0;
                        l_zeilen_anzahl = l_dt_rdb_triggers.Rows.Count;

                        // No row means the dependent is not a trigger of this table; continue
                        // skips it, so it is neither attached to the key nor collected.
                        if (l_zeilen_anzahl == 0)
                        {
                            continue;
                        }
                        else if (l_zeilen_anzahl == 1)
                        {
                            // The trimmed source is what the generator step later searches for the
                            // GEN_ID call text.
                            l_fb_trigger.p_source = Convert.ToString(l_dt_rdb_triggers.Rows[0]["RDB$TRIGGER_SOURCE"]).Trim();
                        }
                        else if (l_zeilen_anzahl > 1)
                        {
                            cls_meldungen.p_v_todo();
                        }

                        // Assigned for each confirmed trigger, so when several triggers depend on
                        // the same column the one read last stays on the key.
                        l_obj_fb_primary_key.p_fb_trigger = l_fb_trigger;
                        l_liste_fb_triggers.Add(l_fb_trigger);
                    }

                    // Leaves the foreach over keys when the inner loop stopped; the next test
                    // leaves the work loop.
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // True only after every key was handled; a list with no keys also ends here.
                l_ergebnis = true;
            }

            l_zaehler = 0;

            l_dt_rdb_dependencies = cls_dispose.p_f_dispose_cls_datatable(l_dt_rdb_dependencies);
            l_dt_rdb_triggers = cls_dispose.p_f_dispose_cls_datatable(l_dt_rdb_triggers);

            l_fb_datenbank = null;
            l_liste_fb_primary_keys = null;
            l_liste_fb_triggers = null;
            l_fb_trigger = null;
            l_dt_rdb_dependencies = null;
            l_dt_rdb_triggers = null;

            return l_ergebnis;
        }


        /// <summary>
        /// Attaches a generator, with its start value and step, to every key that already has a
        /// trigger. The generator is the single object of dependency type 14 that the trigger
        /// depends on. How the values are read depends on the database's ODS version: up to 11.2
        /// the current value is read with GEN_ID and the step is derived from the trigger source;
        /// above it the start value and increment come from RDB$GENERATORS and the current value
        /// raises the start value if it is higher. Returns true when all queries and connection
        /// steps succeeded.
        /// </summary>
        internal static bool p_f_fb_generatoren_zu_fb_trigger_zu_fb_primary_keys_auslesen(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_liste_fb_primary_keys l_liste_fb_primary_keys)
        {
            cls_startwerte.p_v_default();

            cls_fb_datenbank l_fb_datenbank;
            l_fb_datenbank = null;

            cls_liste_fb_generatoren l_liste_fb_generatoren;
            l_liste_fb_generatoren = null;

            cls_fb_generator l_fb_generator;
            l_fb_generator = null;

            cls_datatable l_dt_rdb_dependencies;
            l_dt_rdb_dependencies = null;

            cls_datatable l_dt_rdb_generators;
            l_dt_rdb_generators = null;

            List<string> l_liste_strings;
            l_liste_strings = null;

            string l_table_name;
            l_table_name = null;

            string l_abfrage;
            l_abfrage = null;

            string l_generator_name;
            l_generator_name = null;

            string l_string;
            l_string = null;

            string l_string1;
            l_string1 = null;

            long l_generator_wert;
            l_generator_wert = 0;

            int l_zeilen_anzahl;
            l_zeilen_anzahl = 0;

            int l_stelle;
            l_stelle = 0;

            int l_int1;
            l_int1 = 0;

            int l_zahl_letztes;
            l_zahl_letztes = 0;

            bool l_ergebnis;
            l_ergebnis = false;

            bool l_zahl_ok;
            l_zahl_ok = false;

            bool l_try_ok;
            l_try_ok = false;

            int l_fehler_nr;
            l_fehler_nr = 0;

            int l_fehlerstufe;
            l_fehlerstufe = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler;
            l_zaehler = 0;

            byte l_anzahl = 1;

            l_ergebnis = false;

            l_anzahl_max = 1;

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Second guard numbered after the first; a null key list stops the method before
                // any query.
                l_fehler_nr = (l_fehler_nr + 1);

                if (l_liste_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler = 1;

            while (l_zaehler == l_anzahl_max)
            {
                l_zaehler = (byte)(l_zaehler + 1);

                l_fb_datenbank = null;
                // As in the sibling methods, the table's p_fb_datenbank must be set; it is also
                // dereferenced for its ODS version and connection.
                l_fb_datenbank = l_fb_tabelle_basis.p_fb_datenbank;

                l_table_name = string.Empty;
                l_table_name = l_fb_tabelle_basis.p_name;

                l_liste_fb_generatoren = null;
                // Collects the generators found in this call next to the per-key assignment below.
                l_liste_fb_generatoren = new cls_liste_fb_generatoren();

                foreach (cls_fb_primary_key l_obj_fb_primary_key in l_liste_fb_primary_keys)
                {
                    // Keys without a trigger from the previous step have nothing to search and
                    // keep their p_fb_generator as it was.
                    if (l_obj_fb_primary_key.p_fb_trigger == null)
                    {
                        continue;
                    }

                    l_string = string.Empty;
                    // Lists what the trigger depends on, filtered to dependency type 14; the one
                    // name found is treated as the generator. The query text lives in l_string,
                    // which is reused further down for the search pattern.
                    l_string = string.Format("SELECT RDB$DEPENDED_ON_NAME FROM RDB$DEPENDENCIES WHERE RDB$DEPENDENT_NAME = '{0}' AND RDB$DEPENDED_ON_TYPE = 14;", p_f_sql_text_maskieren(l_obj_fb_primary_key.p_fb_trigger.p_name));

                    l_dt_rdb_dependencies = null;
                    l_dt_rdb_dependencies = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_string);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_dt_rdb_dependencies == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_zeilen_anzahl = 0;
                    l_zeilen_anzahl = l_dt_rdb_dependencies.Rows.Count;

                    // Exactly one row is needed: with zero or several rows no generator is
                    // created, and the key and trigger get none.
                    if (l_zeilen_anzahl == 0)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    else if (l_zeilen_anzahl == 1)
                    {
                        l_fb_generator = null;
                        l_fb_generator = new cls_fb_generator();

                        l_fb_generator.p_name = null;

                        l_fb_generator.p_name = Convert.ToString(l_dt_rdb_dependencies.Rows[0]["RDB$DEPENDED_ON_NAME"]).Trim();

                        l_generator_name = string.Empty;
                        l_generator_name = l_fb_generator.p_name;

                        // Chooses the lookup by on-disk structure version: up to 11.2 the code
                        // reads only the current value and derives the step from trigger text;
                        // above it reads start value and increment from RDB$GENERATORS.
                        if (l_fb_datenbank.p_fb_ods_version <= 11.2m)
                        {
                            l_abfrage = string.Empty;
                            // GEN_ID with step 0 returns the generator's current value without
                            // advancing it; the name is written as a double-quoted identifier, so
                            // quotes inside it are doubled.
                            l_abfrage = string.Format("SELECT GEN_ID (\"{0}\", 0) FROM RDB$DATABASE;", p_f_sql_bezeichner_maskieren(l_fb_generator.p_name));

                            l_dt_rdb_generators = null;
                            l_dt_rdb_generators = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_abfrage);

                            l_fehler_nr = (l_fehler_nr + 1);

                            if (l_dt_rdb_generators == null)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                // Leaves the foreach over keys; the flag test after that loop then
                                // ends the work loop with false.
                                break;
                            }

                            l_zeilen_anzahl = 0;
                            l_zeilen_anzahl = l_dt_rdb_generators.Rows.Count;

                            if (l_zeilen_anzahl == 0)
                            {
                                cls_meldungen.p_v_todo();
                            }
                            else if (l_zeilen_anzahl == 1)
                            {
                                // On this path p_initial_value receives the generator's current
                                // value, not a declared start value.
                                l_fb_generator.p_initial_value = Convert.ToInt64(l_dt_rdb_generators.Rows[0]["GEN_ID"]);
                            }
                            else if (l_zeilen_anzahl > 1)
                            {
                                cls_meldungen.p_v_todo();
                            }

                            // The step is derived only when the trigger has source text; otherwise
                            // p_increment is left as the new object had it.
                            if (string.IsNullOrEmpty(l_obj_fb_primary_key.p_fb_trigger.p_source) == false)
                            {
                                l_string = string.Empty;
                                // The pattern is the call exactly as written with a quoted,
                                // unescaped name and no blank before the comma, for example
                                // GEN_ID("G_ID", ; source that writes the call another way does
                                // not match and p_increment is not set here.
                                l_string = string.Format("GEN_ID(\"{0}\",", l_fb_generator.p_name);

                                if (l_obj_fb_primary_key.p_fb_trigger.p_source.Contains(l_string) == true)
                                {
                                    l_liste_strings = null;
                                    l_liste_strings = new List<string>();

                                    l_string1 = string.Empty;
                                    l_string1 = l_obj_fb_primary_key.p_fb_trigger.p_source;

                                    // Splits the source at each occurrence of the pattern: each
                                    // text part before an occurrence goes into the list, and after
                                    // the loop the remainder is added, so n occurrences give n+1
                                    // parts.
                                    while (l_string1.Contains(l_string) == true)
                                    {
                                        l_stelle = 0;
                                        l_stelle = l_string1.IndexOf(l_string);

                                        if (l_stelle < 0)
                                        {
                                            break;
                                        }

                                        l_liste_strings.Add(l_string1.Substring(0, l_stelle));
                                        // The rest after the pattern is kept for the next round,
                                        // so text starting with the step value is what the
                                        // remainder holds after the last occurrence.
                                        l_string1 = l_string1.Substring((l_stelle + l_string.Length));
                                    }

                                    l_liste_strings.Add(l_string1);

                                    l_zahl_letztes = 0;

                                    // Each part is trimmed of blanks and commas and then read up
                                    // to its first ')'; a part that follows a call starts with the
                                    // step, so ' 5); END' yields 5. The first part, the text
                                    // before any call, is scanned as well.
                                    foreach (string l_string2 in l_liste_strings)
                                    {
                                        l_string = string.Empty;
                                        l_string = l_string2.Trim();
                                        l_string = l_string.Trim(new char[] { ',' });
                                        l_string = l_string.Trim();

                                        l_stelle = 0;
                                        l_stelle = l_string.IndexOf(')');

                                        // A part without ')' ends the whole scan, not just this
                                        // part; for source NEW.ID = GEN_ID("G", 5); the first part
                                        // 'NEW.ID =' has no ')', the step stays 0 and becomes 1
                                        // below.
                                        if (l_stelle < 0)
                                        {
                                            break;
                                        }

                                        l_string1 = string.Empty;
                                        l_string1 = l_string.Substring(0, l_stelle);

                                        l_int1 = 0;
                                        l_zahl_ok = false;
                                        l_zahl_ok = int.TryParse(l_string1, out l_int1);

                                        // Text before ')' that is not an integer, such as 'AS
                                        // BEGIN IF (NEW.ID IS NULL' from the part before the call,
                                        // is skipped and the scan goes on.
                                        if (l_zahl_ok == false)
                                        {
                                            continue;
                                        }

                                        // With several calls the largest step wins, e.g. steps 1
                                        // and 10 give 10; zero or negative steps never exceed the
                                        // starting value 0.
                                        if (l_int1 > l_zahl_letztes)
                                        {
                                            l_zahl_letztes = l_int1;
                                        }
                                    }

                                    // Without any positive step parsed, the increment defaults to
                                    // 1.
                                    if (l_zahl_letztes == 0)
                                    {
                                        l_zahl_letztes = 1;
                                    }

                                    l_fb_generator.p_increment = l_zahl_letztes;
                                }
                            }
                        }
                        else
                        {
                            l_abfrage = string.Empty;
                            // Above ODS 11.2 the catalog row gives the declared start value and
                            // the increment directly, so no trigger text is parsed on this path.
                            l_abfrage = string.Format("SELECT RDB$INITIAL_VALUE, RDB$GENERATOR_INCREMENT FROM RDB$GENERATORS WHERE RDB$GENERATOR_NAME = '{0}';", p_f_sql_text_maskieren(l_fb_generator.p_name));

                            l_dt_rdb_generators = null;
                            l_dt_rdb_generators = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_abfrage);

                            l_fehler_nr = (l_fehler_nr + 1);

                            if (l_dt_rdb_generators == null)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            l_zeilen_anzahl = 0;
                            l_zeilen_anzahl = l_dt_rdb_generators.Rows.Count;

                            if (l_zeilen_anzahl == 0)
                            {
                                cls_meldungen.p_v_todo();
                            }
                            else if (l_zeilen_anzahl == 1)
                            {
                                // The start value read here may be raised below to the generator's
                                // current value.
                                l_fb_generator.p_initial_value = Convert.ToInt64(l_dt_rdb_generators.Rows[0]["RDB$INITIAL_VALUE"]);
                                l_fb_generator.p_increment = Convert.ToInt32(l_dt_rdb_generators.Rows[0]["RDB$GENERATOR_INCREMENT"]);
                            }
                            else if (l_zeilen_anzahl > 1)
                            {
                                cls_meldungen.p_v_todo();
                            }

                            l_anzahl = 1;

                            if (l_anzahl == 1)
                            {
                                l_abfrage = string.Empty;
                                l_abfrage = string.Format("SELECT NEXT VALUE FOR \"{0}\" FROM RDB$DATABASE;", p_f_sql_bezeichner_maskieren(l_fb_generator.p_name));

                                l_abfrage = string.Empty;
                                // The query run below reads the current value with GEN_ID and step
                                // 0, which leaves the generator unchanged.
                                l_abfrage = string.Format("SELECT GEN_ID(\"{0}\", 0) FROM RDB$DATABASE;", p_f_sql_bezeichner_maskieren(l_fb_generator.p_name));

                                l_generator_wert = 0;

                                // l_fehlerstufe numbers the try blocks for cls_try.p_f_err, apart
                                // from l_fehler_nr, which numbers the stop checks.
                                l_fehlerstufe = (l_fehlerstufe + 1);

                                l_try_ok = false;

                                try
                                {
                                    l_try_ok = false;

                                    // The command needs an open connection; it is opened here only
                                    // when closed, but closed again further down in both the
                                    // success and the failure path, whatever its state on entry.
                                    if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                                    {
                                        l_fb_datenbank.p_fb_connection.Open();
                                    }

                                    l_try_ok = true;
                                }
                                catch (Exception exception1)
                                {
                                    // The exception is only reported; l_try_ok stays false and the
                                    // check below turns that into the stop flag.
                                    cls_try.p_f_err(exception1, true, true, false, string.Format("{0}", l_fehlerstufe));
                                }

                                l_fehler_nr = (l_fehler_nr + 1);

                                if (l_try_ok == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                                }

                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                try
                                {
                                    l_fehlerstufe = (l_fehlerstufe + 1);

                                    l_try_ok = false;

                                    using (FbCommand l_cmd_1 = new FbCommand(l_abfrage, l_fb_datenbank.p_fb_connection))
                                    {
                                        // ExecuteScalar returns the first column of the first row;
                                        // a DBNull there makes Convert.ToInt64 throw, which the
                                        // catch reports like a failed query.
                                        l_generator_wert = Convert.ToInt64(l_cmd_1.ExecuteScalar());
                                    }

                                    l_try_ok = true;
                                }
                                catch (Exception exception1)
                                {
                                    cls_try.p_f_err(exception1, true, true, false, string.Format("{0}", l_fehlerstufe));
                                }

                                l_fehler_nr = (l_fehler_nr + 1);

                                if (l_try_ok == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                                }

                                // After a failed read the connection is still closed before
                                // leaving; an error while closing is reported but does not change
                                // the outcome.
                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    try
                                    {
                                        l_fb_datenbank.p_fb_connection.Close();
                                    }
                                    catch (Exception exception1)
                                    {
                                        cls_try.p_f_err(exception1, true, true, false, string.Format("{0}", l_fehlerstufe));
                                    }

                                    break;
                                }

                                try
                                {
                                    l_fehlerstufe = (l_fehlerstufe + 1);

                                    l_try_ok = false;

                                    // Closing happens before the flag test, so the connection is
                                    // closed again on the success path too.
                                    l_fb_datenbank.p_fb_connection.Close();

                                    l_try_ok = true;
                                }
                                catch (Exception exception1)
                                {
                                    cls_try.p_f_err(exception1, true, true, false, string.Format("{0}", l_fehlerstufe));
                                }

                                l_fehler_nr = (l_fehler_nr + 1);

                                if (l_try_ok == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                                }

                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    break;
                                }

                                // p_initial_value becomes the larger of the declared start and the
                                // current value; e.g. start 0 and current 1500 give 1500.
                                if (l_generator_wert > l_fb_generator.p_initial_value)
                                {
                                    l_fb_generator.p_initial_value = l_generator_wert;
                                }
                            }
                        }

                        // The same generator object is linked from the key and from its trigger,
                        // on both version paths.
                        l_obj_fb_primary_key.p_fb_generator = l_fb_generator;
                        l_obj_fb_primary_key.p_fb_trigger.p_fb_generator = l_fb_generator;
                        l_liste_fb_generatoren.Add(l_fb_generator);
                    }
                    else if (l_zeilen_anzahl > 1)
                    {
                        cls_meldungen.p_v_todo();
                    }
                }

                // Leaves the work loop after a break inside the foreach, so the result stays
                // false.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_ergebnis = true;
            }

            l_zaehler = 0;

            l_dt_rdb_dependencies = cls_dispose.p_f_dispose_cls_datatable(l_dt_rdb_dependencies);
            l_dt_rdb_generators = cls_dispose.p_f_dispose_cls_datatable(l_dt_rdb_generators);

            l_fb_datenbank = null;
            l_liste_fb_primary_keys = null;
            l_liste_fb_generatoren = null;
            l_fb_generator = null;
            l_liste_strings = null;
            l_dt_rdb_dependencies = null;
            l_dt_rdb_generators = null;

            return l_ergebnis;        
        }


        /// <summary>
        /// Lists the relations of one type from the connection's schema and creates a table object
        /// for each matching row. Ordinary tables and views then get their relation rows refreshed
        /// through cls_code_fb.p_f_tabelle_relations_aktualisieren; system tables are created only.
        /// Returns true when every row was handled, including when no row matched; false for a null
        /// database or connection, a failed reopen, a null table object or a failed refresh.
        /// </summary>
        internal static bool p_f_fb_tabellen_auslesen(cls_fb_datenbank l_fb_datenbank, cls_fb_tabellen_typ l_fb_tabellen_typ)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis l_fb_tabelle;
            l_fb_tabelle = null;

            cls_datatable l_dt_fb_schema_tabellen;
            l_dt_fb_schema_tabellen = null;

            DataRow l_datarow;
            l_datarow = null;

            string l_tabellen_name;
            l_tabellen_name = null;

            string l_table_type;
            l_table_type = null;

            int l_zeilen_anzahl;
            l_zeilen_anzahl = 0;

            bool l_ergebnis;
            l_ergebnis = false;

            bool l_zwischenwert;
            l_zwischenwert = false;

            int l_zaehler;
            l_zaehler = 0;

            int l_fehler_nr;
            l_fehler_nr = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler_2;
            l_zaehler_2 = 0;

            l_ergebnis = false;

            l_anzahl_max = 1;

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_fehler_nr = (l_fehler_nr + 1);

                // Reached only after the null test above has passed, so reading p_fb_connection
                // here cannot hit a null database.
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                // Any state other than Open, such as Closed or Broken, leads to a reopen through
                // cls_code_fb_verbindung before the schema is read.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_zwischenwert = false;
                    l_zwischenwert = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_zwischenwert == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                l_dt_fb_schema_tabellen = null;
                // The schema collection named by cls_fb_db_objekte.Tables holds relations of every
                // type; the loop below keeps only the requested one. The result is converted into
                // the program's cls_datatable wrapper.
                l_dt_fb_schema_tabellen = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_fb_datenbank.p_fb_connection.GetSchema(cls_fb_db_objekte.Tables.p_name));

                l_zeilen_anzahl = 0;
                l_zeilen_anzahl = l_dt_fb_schema_tabellen.Rows.Count;

                for (l_zaehler = 0; l_zaehler < l_zeilen_anzahl; l_zaehler = (l_zaehler + 1))
                {
                    l_datarow = null;
                    l_datarow = l_dt_fb_schema_tabellen.Rows[l_zaehler];

                    l_table_type = string.Empty;
                    // Exact string comparison with the type's p_name, without trimming, so the
                    // schema value has to match the constant character for character.
                    l_table_type = Convert.ToString(l_datarow[cls_fb_tabellen_parameter.TABLE_TYPE.p_name]);

                    if (l_fb_tabellen_typ.p_name != l_table_type)
                    {
                        continue;
                    }

                    l_tabellen_name = string.Empty;
                    l_tabellen_name = Convert.ToString(l_datarow[cls_fb_tabellen_parameter.TABLE_NAME.p_name]);

                    l_fb_tabelle = null;
                    // Each matching row gets a table object from cls_code_fb_tabelle_anlegen; a
                    // null result stops the scan and the method returns false.
                    l_fb_tabelle = cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen(l_fb_datenbank, l_tabellen_name, l_fb_tabellen_typ);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_fb_tabelle == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // System tables are created but get no relation refresh.
                    if (l_fb_tabellen_typ == cls_fb_tabellen_typ.SYSTEM_TABLE)
                    {
                        continue;
                    }

                    // Tables and views take the same refresh call; a type value matching neither
                    // falls through with only the object created.
                    if (l_fb_tabellen_typ == cls_fb_tabellen_typ.TABLE)
                    {
                        l_zwischenwert = false;
                        l_zwischenwert = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle);

                        l_fehler_nr = (l_fehler_nr + 1);

                        if (l_zwischenwert == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                    else if (l_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW)
                    {
                        l_zwischenwert = false;
                        l_zwischenwert = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle);

                        l_fehler_nr = (l_fehler_nr + 1);

                        if (l_zwischenwert == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                }

                // The flag test after the for loop is needed because the breaks inside it leave
                // only the for, not the enclosing while.
                l_zaehler = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // True only after all rows were processed; zero matching rows also yield true.
                l_ergebnis = true;
            }

            l_zaehler_2 = 0;

            l_dt_fb_schema_tabellen = cls_dispose.p_f_dispose_cls_datatable(l_dt_fb_schema_tabellen);

            l_fb_tabelle = null;
            l_dt_fb_schema_tabellen = null;
            l_datarow = null;

            return l_ergebnis;
        }


        /// <summary>
        /// Loads or reloads the rows of a table object according to its type name. System tables
        /// and ordinary tables are read on first use and reread on later calls, with their old rows
        /// cleared first when l_neu_einlesen_erzwingen is set. For a view, every relation it is
        /// built on that is known as a user table or view is loaded first, then the view itself;
        /// the force flag is not used on this path. Returns true unless the table is null or a load
        /// fails.
        /// </summary>
        internal static bool p_f_fb_tabelle_daten_aktualisieren_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_neu_einlesen_erzwingen = false)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis l_fb_tabelle;
            l_fb_tabelle = null;

            cls_datatable l_dt_fb_daten;
            l_dt_fb_daten = null;

            System.Data.DataRow l_datarow;
            l_datarow = null;

            List<string> l_liste_view_relations;
            l_liste_view_relations = null;

            string l_abfrage;
            l_abfrage = null;

            string l_view_name;
            l_view_name = null;

            int l_zeilen_anzahl;
            l_zeilen_anzahl = 0;

            bool l_ergebnis;
            l_ergebnis = false;

            bool l_zwischenwert;
            l_zwischenwert = false;

            int l_zaehler;
            l_zaehler = 0;

            int l_fehler_nr;
            l_fehler_nr = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler_2;
            l_zaehler_2 = 0;

            l_ergebnis = false;

            System.DateTime lw_datetime_vorher;
            lw_datetime_vorher = default(DateTime);

            System.DateTime lw_datetime_nachher;
            lw_datetime_nachher = default(DateTime);

            double lw_double_milli;
            lw_double_milli = 0;

            lw_datetime_vorher = DateTime.Now;

            l_anzahl_max = 1;

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                // Each of the three following loops handles one type and breaks straight out for
                // any other, so exactly one of them works on a table of a known type; for an
                // unknown type none does and the result is still true.
                if (l_fb_tabelle_basis.p_fb_tabellen_typ != cls_fb_tabellen_typ.SYSTEM_TABLE.p_name)
                {
                    break;
                }

                // First load: nothing to clear, the data is read once and the loop is left, so
                // l_neu_einlesen_erzwingen has no effect here.
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    l_zwischenwert = false;
                    l_zwischenwert = p_f_fb_tabelle_daten_aktualisieren_ausfuehren_v2(l_fb_tabelle_basis);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_zwischenwert == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // This break after a successful first load skips the second read further down.
                    break;
                }

                if (l_neu_einlesen_erzwingen == true)
                {
                    // Clear empties the existing DataTable object in place before the reload
                    // replaces it, so any other holder of that same object sees it emptied.
                    l_fb_tabelle_basis.p_dt_fb_daten.Clear();
                }

                l_zwischenwert = false;
                // An already loaded table is reread on every call, forced or not; the flag decides
                // only whether the old rows are cleared first.
                l_zwischenwert = p_f_fb_tabelle_daten_aktualisieren_ausfuehren_v2(l_fb_tabelle_basis);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                // Same flow as for system tables above, for ordinary user tables.
                if (l_fb_tabelle_basis.p_fb_tabellen_typ != cls_fb_tabellen_typ.TABLE.p_name)
                {
                    break;
                }

                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    l_zwischenwert = false;
                    l_zwischenwert = p_f_fb_tabelle_daten_aktualisieren_ausfuehren_v2(l_fb_tabelle_basis);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_zwischenwert == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    break;
                }

                if (l_neu_einlesen_erzwingen == true)
                {
                    l_fb_tabelle_basis.p_dt_fb_daten.Clear();
                }

                l_zwischenwert = false;
                l_zwischenwert = p_f_fb_tabelle_daten_aktualisieren_ausfuehren_v2(l_fb_tabelle_basis);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                // Views need their base relations loaded, so this path reads the dependency list
                // before loading the view itself.
                if (l_fb_tabelle_basis.p_fb_tabellen_typ != cls_fb_tabellen_typ.VIEW.p_name)
                {
                    break;
                }

                l_abfrage = string.Empty;
                // Lists the relations this view depends on, with dependent type 1 and the view's
                // name as dependent; the name goes in as an escaped string literal.
                l_abfrage = cls_texte.p_f_format(new object[] { "SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '{0}' AND \"RDB$DEPENDENT_TYPE\" = 1;", p_f_sql_text_maskieren(l_fb_tabelle_basis.p_name) });

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dt_fb_daten = null;
                l_dt_fb_daten = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, l_abfrage);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_liste_view_relations = null;
                l_liste_view_relations = new List<string>();

                l_zeilen_anzahl = 0;
                l_zeilen_anzahl = l_dt_fb_daten.Rows.Count;

                for (l_zaehler = 0; l_zaehler < l_zeilen_anzahl; l_zaehler = (l_zaehler + 1))
                {
                    l_datarow = null;
                    l_datarow = l_dt_fb_daten.Rows[l_zaehler];

                    l_view_name = string.Empty;
                    // Catalog names are padded with blanks, so the name is trimmed before it is
                    // used for dedupe and lookup.
                    l_view_name = Convert.ToString(l_datarow[0]);

                    l_view_name = l_view_name.Trim();

                    // The same relation can appear in several dependency rows; the list makes each
                    // one load only once per call.
                    if (l_liste_view_relations.Contains(l_view_name) == true)
                    {
                        continue;
                    }

                    l_fb_tabelle = null;
                    // User tables are searched first, then views; a name found in neither
                    // collection is skipped and not loaded.
                    l_fb_tabelle = l_fb_tabelle_basis.p_fb_datenbank.p_fb_user_tabellen.p_f_item(l_view_name);

                    if (l_fb_tabelle == null)
                    {
                        l_fb_tabelle = l_fb_tabelle_basis.p_fb_datenbank.p_fb_views.p_f_item(l_view_name);

                        if (l_fb_tabelle == null)
                        {
                            continue;
                        }
                    }

                    // Added only after it was found, so a name found in neither collection is
                    // looked up again on later rows.
                    l_liste_view_relations.Add(l_view_name);

                    l_zwischenwert = false;
                    // Dependencies are loaded by calling the executing method directly, without
                    // the type dispatch of this method, so a view used inside this view gets its
                    // own rows but its base relations are not read.
                    l_zwischenwert = p_f_fb_tabelle_daten_aktualisieren_ausfuehren_v2(l_fb_tabelle);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_zwischenwert == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                l_zaehler = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_zwischenwert = false;
                // The view's own rows are read last, after all relations it depends on.
                l_zwischenwert = p_f_fb_tabelle_daten_aktualisieren_ausfuehren_v2(l_fb_tabelle_basis);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                // Reached only when no block set the stop flag; this is the single place the
                // result becomes true.
                l_ergebnis = true;
            }

            l_zaehler_2 = 0;

            l_dt_fb_daten = cls_dispose.p_f_dispose_cls_datatable(l_dt_fb_daten);

            lw_datetime_nachher = DateTime.Now;

            lw_double_milli = (lw_datetime_nachher - lw_datetime_vorher).TotalMilliseconds;

            l_fb_tabelle = null;
            l_dt_fb_daten = null;
            l_datarow = null;
            l_liste_view_relations = null;

            return l_ergebnis;
        }


        /// <summary>
        /// Reads all rows of one table or view with SELECT * into a new DataTable and stores it in
        /// the table object's p_dt_fb_daten, together with the time of reading. Column names of the
        /// result are matched by position against the RDB$FIELD_NAME values in p_dt_fb_relations; a
        /// result name that is a prefix of the catalog name is replaced by the full catalog name.
        /// Returns true when the data was stored; false for a null table or database, a failed read
        /// or a result without columns.
        /// </summary>
        internal static bool p_f_fb_tabelle_daten_aktualisieren_ausfuehren_v2(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            cls_datatable l_dt_fb_daten;
            l_dt_fb_daten = null;

            cls_datatable l_dt_showtables;
            l_dt_showtables = null;

            string l_name;
            l_name = null;

            string l_name_feld;
            l_name_feld = null;

            int l_anzahl;
            l_anzahl = 0;

            int l_anzahl_dt_fb_relations;
            l_anzahl_dt_fb_relations = 0;

            int l_anzahl_dt_daten;
            l_anzahl_dt_daten = 0;

            bool l_los;
            l_los = false;

            int l_zaehler;
            l_zaehler = 0;

            int l_fehler_nr;
            l_fehler_nr = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler_2;
            l_zaehler_2 = 0;
            
            l_los = false;

            l_anzahl_max = 1;

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_fehler_nr = (l_fehler_nr + 1);

                // Second guard: 1 reports a null table, 2 a table without a database.
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                System.DateTime lw_datetime_vorher;
                lw_datetime_vorher = default(DateTime);

                System.DateTime lw_datetime_nachher;
                lw_datetime_nachher = default(DateTime);

                double lw_double_milli;
                lw_double_milli = 0;

                lw_datetime_vorher = DateTime.Now;

                l_name = string.Empty;
                // The name is escaped as a double-quoted identifier, so it must match the stored
                // name exactly, including case; a name A"B becomes SELECT * FROM "A""B";.
                l_name = cls_texte.p_f_format(new object[] { "SELECT * FROM \"{0}\";", p_f_sql_bezeichner_maskieren(l_fb_tabelle_basis.p_name) });

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dt_fb_daten = null;
                // Filled through a data adapter with the table object passed along; a null result
                // stops the method.
                l_dt_fb_daten = cls_fb_db_lesen.p_f_fb_data_adapter_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, l_fb_tabelle_basis, l_name);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                lw_datetime_nachher = DateTime.Now;

                lw_double_milli = (lw_datetime_nachher - lw_datetime_vorher).TotalMilliseconds;

                l_anzahl = 0;
                l_anzahl = l_dt_fb_daten.Columns.Count;

                l_fehler_nr = (l_fehler_nr + 1);

                // A result without any column is treated as a failure even if the query itself
                // ran.
                if (l_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dt_showtables = null;
                l_dt_showtables = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_dt_fb_daten.GetChanges());

                l_anzahl = 0;
                l_anzahl = l_dt_fb_daten.Columns.Count;

                l_anzahl_dt_fb_relations = 0;
                // p_dt_fb_relations must already be loaded on the table; its rows are matched to
                // the result's columns by position, row i against column i.
                l_anzahl_dt_fb_relations = l_fb_tabelle_basis.p_dt_fb_relations.Rows.Count;

                // Names are checked only when the counts agree; otherwise the result keeps its
                // column names as they came.
                if (l_anzahl == l_anzahl_dt_fb_relations)
                {
                    l_anzahl_dt_daten = 0;
                    l_anzahl_dt_daten = l_anzahl_dt_fb_relations;

                    for (l_zaehler = 0; l_zaehler != l_anzahl_dt_daten; l_zaehler = (l_zaehler + 1))
                    {
                        l_name_feld = string.Empty;
                        l_name_feld = Convert.ToString(l_fb_tabelle_basis.p_dt_fb_relations.Rows[l_zaehler]["RDB$FIELD_NAME"]);

                        l_name_feld = l_name_feld.Trim();

                        l_name = string.Empty;
                        l_name = Convert.ToString(l_dt_fb_daten.Columns[l_zaehler].ColumnName);
                        l_name = l_name.Trim();

                        // Equal names, after trimming both sides, need no change.
                        if (l_name_feld == l_name)
                        {
                            continue;
                        }

                        cls_statics.p_eigenschaften.p_dummy = "spaltenname dt_daten und fb_relations nicht identisch";

                        // When the catalog name starts with the result's column name, the column
                        // takes the full catalog name and the change is logged; e.g. column ABC
                        // against field ABCDEF becomes ABCDEF. A difference that is not such a
                        // prefix keeps the result's name.
                        if (l_name_feld.StartsWith(l_name) == true)
                        {
                            l_dt_fb_daten.Columns[l_zaehler].ColumnName = l_name_feld;

                            cls_fehler_loggen.p_v_meldung_loggen(
                                string.Format(
                                    "Der Spaltenname '{1}' der Datentabelle '{0}' wurde ausgetauscht gegen der Spaltennamen '{2}'",
                                    l_fb_tabelle_basis.p_name,
                                    l_name,
                                    l_name_feld
                                    )
                                );
                        }
                    }

                    l_zaehler = 0;
                }

                // The table object now holds the new DataTable; the timestamp records when the
                // rows were read.
                l_fb_tabelle_basis.p_dt_fb_daten = l_dt_fb_daten;
                l_fb_tabelle_basis.p_dt_daten_letzte_aktualisierung = DateTime.Now;
                l_los = true;
            }

            l_zaehler_2 = 0;

            l_dt_fb_daten = cls_dispose.p_f_dispose_cls_datatable(l_dt_fb_daten);

            l_fb_tabelle_basis = null;
            l_dt_fb_daten = null;

            return l_los;
        }


        /// <summary>
        /// Shows a table's rows in a frm_dgv window next to the given form. An already visible
        /// window for the table ends the call at once with true. Otherwise a progress bar runs
        /// while the rows are loaded, the window is set up in data mode, shown and stored on the
        /// table, number formats are applied, primary keys are read if none are known, and the grid
        /// is sorted ascending by the first key column. The progress bar is stopped and released
        /// after the work loop on every path.
        /// </summary>
        internal static bool p_f_fb_tabelle_daten_anzeigen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, Form l_form)
        {
            cls_startwerte.p_v_default();

            frm_dgv l_frm_dgv;
            l_frm_dgv = null;

            DataColumn l_dc_column;
            l_dc_column = null;

            string l_abfrage;
            l_abfrage = null;

            int l_anzahl;
            l_anzahl = 0;

            bool l_zwischenwert;
            l_zwischenwert = false;

            bool l_ergebnis;
            l_ergebnis = false;

            bool l_spalte_typ_byte_array;
            l_spalte_typ_byte_array = false;

            int l_zaehler;
            l_zaehler = 0;

            int l_fehler_nr;
            l_fehler_nr = 0;

            int l_fehlerstufe;
            l_fehlerstufe = 0;

            byte l_anzahl_max;
            l_anzahl_max = 0;

            byte l_zaehler_2;
            l_zaehler_2 = 0;

            l_ergebnis = false;

            System.DateTime lw_datetime_vorher;
            lw_datetime_vorher = default(DateTime);

            System.DateTime lw_datetime_nachher;
            lw_datetime_nachher = default(DateTime);

            double lw_double_milli;
            lw_double_milli = 0;

            lw_datetime_vorher = DateTime.Now;

            l_anzahl_max = 1;

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_zaehler_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_anzahl_max = 0;
            }

            l_zaehler_2 = 1;

            while (l_zaehler_2 == l_anzahl_max)
            {
                l_zaehler_2 = (byte)(l_zaehler_2 + 1);

                // An open, visible data window for this table ends the call with success; no
                // reload happens and no second window opens.
                if (l_fb_tabelle_basis.p_frm_dgv_daten != null)
                {
                    if (l_fb_tabelle_basis.p_frm_dgv_daten.Visible == true)
                    {
                        l_ergebnis = true;
                        break;
                    }
                }

                // This shared flag is reset on each new display, before the key lookup further
                // down.
                cls_statics.p_eigenschaften.p_primary_key_meldung_wurde_bereits_angezeigt = false;

                cls_statics.p_eigenschaften.p_progress_bar = null;
                // The progress bar is kept in shared state, so the cleanup after the work loop can
                // find and stop it on any exit path.
                cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar();

                l_zwischenwert = false;
                // The bar is tied to the given form and shows a loading text; a failed setup stops
                // the display before anything is loaded.
                l_zwischenwert = cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren(l_form, "Daten werden geladen ...");

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Started before the load, which runs synchronously in this method and can take a
                // while for large tables.
                cls_statics.p_eigenschaften.p_progress_bar.p_v_progress_bar_thread_start();

                l_zwischenwert = false;
                // Not forced: a table that was loaded before is reread without first clearing its
                // old rows.
                l_zwischenwert = p_f_fb_tabelle_daten_aktualisieren_v2(l_fb_tabelle_basis, false);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl = 0;
                l_anzahl = l_fb_tabelle_basis.p_dt_fb_daten.Columns.Count;

                // Looks for any byte-array column and stops at the first one; the flag is passed
                // on to the form.
                for (l_zaehler = 0; l_zaehler < l_anzahl; l_zaehler = (l_zaehler + 1))
                {
                    l_dc_column = null;
                    l_dc_column = l_fb_tabelle_basis.p_dt_fb_daten.Columns[l_zaehler];

                    if (l_dc_column.DataType != typeof(byte[]))
                    {
                        continue;
                    }

                    l_spalte_typ_byte_array = true;
                    break;
                }

                l_zaehler = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_frm_dgv = null;

                l_frm_dgv = new frm_dgv();

                l_zwischenwert = false;
                // The form is initialised in data mode before its properties are set and before it
                // is shown.
                l_zwischenwert = l_frm_dgv.p_f_initialisieren(l_fb_tabelle_basis, pc_enum.dgv_modus.daten);

                l_fehler_nr = (l_fehler_nr + 1);

                if (l_zwischenwert == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                lw_datetime_nachher = DateTime.Now;

                lw_double_milli = (lw_datetime_nachher - lw_datetime_vorher).TotalMilliseconds;

                l_frm_dgv.p_dgv_daten.Name = "l_frm_dgv_daten";
                l_frm_dgv.p_button_modus = pc_enum.button_modus.beenden;
                l_frm_dgv.p_daten_enthalten_spalte_typ_byte_array = l_spalte_typ_byte_array;
                l_frm_dgv.p_dt_daten = l_fb_tabelle_basis.p_dt_fb_daten;
                // Window title built from the database entry of the connection string, the table
                // name and the fixed word Daten.
                l_frm_dgv.p_frm_titel = string.Format("{0} - {1} - {2}", l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection_string_builder.Database, l_fb_tabelle_basis.p_name, "Daten");

                l_frm_dgv.Show();

                l_frm_dgv.Refresh();

                // Stored on the table so that a later call finds this window through the
                // visibility check above.
                l_fb_tabelle_basis.p_frm_dgv_daten = l_frm_dgv;

                cls_code.p_f_frm_dgv_zahlen_format(l_fb_tabelle_basis, l_frm_dgv);

                l_anzahl = 0;
                // With no keys known yet they are read now through cls_code_fb_primary_key and
                // counted again; if the list stays empty the grid is left unsorted.
                l_anzahl = l_fb_tabelle_basis.p_fb_primary_keys.Count;

                if (l_anzahl == 0)
                {
                    l_zwischenwert = false;
                    l_zwischenwert = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);

                    l_fehler_nr = (l_fehler_nr + 1);

                    if (l_zwischenwert == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler_nr));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_anzahl = 0;
                    l_anzahl = l_fb_tabelle_basis.p_fb_primary_keys.Count;
                }

                if (l_anzahl > 0)
                {
                    l_abfrage = string.Empty;
                    // l_abfrage here holds the first key's column name, used to pick the grid
                    // column to sort by.
                    l_abfrage = l_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name;

                    try
                    {
                        l_fehlerstufe = (l_fehlerstufe + 1);

                        // A failing sort, for example when no grid column has that name so the
                        // column argument is null, is reported but sets no stop flag, so the
                        // method still returns true.
                        l_frm_dgv.p_dgv_daten.Sort
                            (
                            l_frm_dgv.p_dgv_daten.Columns[l_abfrage],
                                    ListSortDirection.Ascending
                            );
                    }
                    catch (System.Exception exception1)
                    {
                        cls_try.p_f_err(exception1, true, true, false, string.Format("{0}", l_fehlerstufe));
                    }
                }

                // True after the window is shown; a failed sort does not prevent this.
                l_ergebnis = true;
            }

            l_zaehler_2 = 0;

            // Runs after the work loop on every path: stops the progress thread, hands the bar to
            // the dispose helper and clears the shared reference.
            if (cls_statics.p_eigenschaften.p_progress_bar != null)
            {
                cls_statics.p_eigenschaften.p_progress_bar.p_v_progress_bar_thread_stop();
                cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar);
                cls_statics.p_eigenschaften.p_progress_bar = null;
            }

            lw_datetime_nachher = DateTime.Now;

            lw_double_milli = (lw_datetime_nachher - lw_datetime_vorher).TotalMilliseconds;

            l_frm_dgv = null;
            l_dc_column = null;

            return l_ergebnis;
        }


        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling each apostrophe, e.g. A'B
        /// becomes A''B; null is returned unchanged and appears as empty text when passed to
        /// string.Format.
        /// </summary>
        internal static string p_f_sql_text_maskieren(string l_text)
        {
            if (l_text == null)
            {
                return l_text;
            }

            return l_text.Replace("'", "''");
        }


        /// <summary>
        /// Escapes a name for a double-quoted SQL identifier by doubling each double quote, e.g.
        /// a"b becomes a""b; the caller adds the enclosing quotes, and null passes through
        /// unchanged.
        /// </summary>
        internal static string p_f_sql_bezeichner_maskieren(string l_text)
        {
            if (l_text == null)
            {
                return l_text;
            }

            return l_text.Replace("\"", "\"\"");
        }
    }
}
