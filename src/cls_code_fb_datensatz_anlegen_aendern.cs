/*
 * Writes the deletions, insertions and changes that a grid form has collected for one Firebird
 * table or view back to the database as literal SQL text. The public method checks the form,
 * reopens the connection if needed and loads column metadata. It then settles on a single primary
 * key column; for a view that key comes from the view's base table, or from the Firebird system
 * tables when that object lists none. Next it hands the deleted, new and changed row lists, in
 * that order, to pr_f_datensatz_verarbeiten, which builds one statement per row with
 * pr_f_sql_string_erstellen and runs one list's statements inside one transaction. The table
 * object and the key name sit in static properties during that call, so the private helpers only
 * work when reached through the public method. Failures are signalled through the shared stop flag
 * cls_statics.p_eigenschaften.p_stop, which the steps check before going on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    /// <summary>
    /// Static helper class with no instances; because the table and key name live in static
    /// properties, a second save started before the first one returns would overwrite them.
    /// </summary>
    internal class cls_code_fb_datensatz_anlegen_aendern
    {

        /// <summary>
        /// Table or view being saved. The public method sets it before any helper runs and sets it
        /// to null when it returns; pr_f_datensatz_verarbeiten, pr_f_sql_string_erstellen and
        /// pr_f_primary_key_spalten_name read it instead of taking it as a parameter.
        /// </summary>
        private static cls_fb_tabelle_basis pr_fb_tabelle_basis { get; set; }

        /// <summary>
        /// Rows handled by the current pr_f_datensatz_verarbeiten call, each at the same index as
        /// its statement in pr_liste_sql_strings; rebuilt for each list and set to null at the end
        /// of the public method.
        /// </summary>
        private static List<cls_datensatz> pr_liste_verarbeitete_dt_rows { get; set; }

        /// <summary>
        /// Generated statements for one list, in list order; an entry can be empty (unchanged row,
        /// no changed column, stop flag set) and is then skipped when executing.
        /// </summary>
        private static List<string> pr_liste_sql_strings { get; set; }

        /// <summary>
        /// Name of the single key column that every generated DELETE and UPDATE uses in its WHERE
        /// clause; set by the public method from the table's own key list or from the view's base
        /// table.
        /// </summary>
        private static string pr_primary_key_name { get; set; }

        /// <summary>
        /// Saves all pending grid changes for the form's table and returns true only when the
        /// checks pass and every non-empty list (deleted, then new, then changed rows) was executed
        /// and committed. Each list gets its own transaction, so when a later list fails, the
        /// earlier committed ones stay in the database. On every path that gets past the form
        /// checks, p_v_funktion_setzen is then called with sub function datenbank_schliessen, and
        /// the static state is cleared.
        /// </summary>
        internal static bool p_f_datensatz_anlegen_bzw_aendern(frm_dgv l_frm_dgv)
        {

            cls_startwerte.p_v_default();

            //--------

            cls_fb_tabelle_basis lo_fb_tabelle_basis = null;
            cls_datatable lo_dt_daten = null;
            int li_primary_key_count = 0;
            bool lb_return = false;
            bool lb_return_prf = false;
            int li_try = 0;

            //--------

            lb_return = false;

            do
            {

                // li_try goes up by one before each check, and its value is passed to
                // cls_stop.p_f_err, so the reported number tells which check failed: 1 for a
                // missing form, 2 for a missing table object, 3 for a missing key list.
                li_try = checked(li_try + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                // Breaking out of this do-while(false) block skips the remaining checks; the work
                // block below tests the same flag first and does nothing, so lb_return stays
                // false.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_try = checked(li_try + 1);
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_try = checked(li_try + 1);
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

            } while (false);

            // Main work block; every break leaves lb_return false and falls through to the status
            // call and cleanup after the loop.
            do
            {

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // A connection that is not Open is reopened once through p_f_fb_connection_reopen;
                // a false result sets the stop flag and ends the save.
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    lb_return_prf = false;
                    lb_return_prf = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    li_try = checked(li_try + 1);
                    if (lb_return_prf == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                //--------

                pr_fb_tabelle_basis = null;
                // Stored statically so the SQL builder and the catalog lookup can reach the table
                // without extra parameters.
                pr_fb_tabelle_basis = l_frm_dgv.p_fb_tabelle_basis;

                // Column metadata (ProviderType and IsReadOnly per column) is loaded only when
                // still empty; the SQL builder indexes these rows by column ordinal, so they must
                // be present before any statement is built.
                if (pr_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                {
                    lb_return_prf = false;
                    lb_return_prf = cls_code_fb_spalte.p_f_tabelle_fb_spalten_auslesen(pr_fb_tabelle_basis);
                    li_try = checked(li_try + 1);
                    if (lb_return_prf == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                //--------

                if (pr_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.TABLE.p_name)
                {
                    // A plain table needs exactly one key column; with none, or with a composite
                    // key such as ORDER_ID plus POS, the user is warned and the save ends with
                    // false.
                    li_primary_key_count = 0;
                    li_primary_key_count = pr_fb_tabelle_basis.p_fb_primary_keys.Count;
                    if (li_primary_key_count != 1)
                    {
                        pr_v_meldung_primary_key();
                        break;
                    }
                    pr_primary_key_name = string.Empty;
                    pr_primary_key_name = pr_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name;
                }

                //--------

                if (pr_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW.p_name)
                {
                    lo_fb_tabelle_basis = null;
                    // Only the key column comes from the base table; the statements are still
                    // written against the view's own name in pr_fb_tabelle_basis.p_name. A null
                    // result ends the save with false without a message from this method.
                    lo_fb_tabelle_basis = cls_code_fb.p_f_basis_tabelle_einer_view(pr_fb_tabelle_basis.p_fb_datenbank, pr_fb_tabelle_basis.p_name);
                    if (lo_fb_tabelle_basis == null)
                    {
                        break;
                    }

                    li_primary_key_count = 0;
                    li_primary_key_count = lo_fb_tabelle_basis.p_fb_primary_keys.Count;

                    // When the base table object lists no key, the key column is looked up in the
                    // Firebird system tables; an empty answer from there is caught by the check
                    // below.
                    if (li_primary_key_count == 0)
                    {
                        pr_primary_key_name = string.Empty;
                        pr_primary_key_name = pr_f_primary_key_spalten_name(lo_fb_tabelle_basis);
                    }
                    else if (li_primary_key_count == 1)
                    {
                        pr_primary_key_name = string.Empty;
                        pr_primary_key_name = lo_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name;
                    }
                    else if (li_primary_key_count != 1)
                    {
                        pr_v_meldung_primary_key();
                        break;
                    }
                }

                //--------

                if (string.IsNullOrEmpty(pr_primary_key_name))
                {
                    // Stops before any statement is built, because DELETE and UPDATE both need the
                    // key in their WHERE clause.
                    pr_v_meldung_primary_key();
                    break;
                }

                //--------

                // DELETE
                if (l_frm_dgv.p_liste_geloeschte_dt_rows.Count > 0)
                {
                    // Records the current program function for the database before this list is
                    // processed; the INSERT and UPDATE blocks below do the same with their own
                    // function.
                    cls_code.p_v_funktion_setzen(
                    pc_enum.programm_funktion.datensatz_loeschen,
                    pc_enum.sub_funktion.none, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    lb_return_prf = false;
                    // Deleted rows go first. A false result is turned into the stop flag through
                    // cls_stop.p_f_err and ends the save, so the new and changed rows are not
                    // written.
                    lb_return_prf = pr_f_datensatz_verarbeiten(l_frm_dgv, l_frm_dgv.p_liste_geloeschte_dt_rows);
                    li_try = checked(li_try + 1);
                    if (lb_return_prf == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                //--------

                // INSERT
                if (l_frm_dgv.p_liste_neue_dt_rows.Count > 0)
                {
                    cls_code.p_v_funktion_setzen(
                    pc_enum.programm_funktion.datensatz_anlegen,
                    pc_enum.sub_funktion.none, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    lb_return_prf = false;
                    // New rows follow the deletions and become INSERT statements without a column
                    // list, filled in the column order of the data table.
                    lb_return_prf = pr_f_datensatz_verarbeiten(l_frm_dgv, l_frm_dgv.p_liste_neue_dt_rows);
                    li_try = checked(li_try + 1);
                    if (lb_return_prf == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                //--------

                if (string.IsNullOrEmpty(pr_primary_key_name))
                {
                    pr_v_meldung_primary_key();
                    break;
                }

                //--------

                // UPDATE
                if (l_frm_dgv.p_liste_geaenderte_dt_rows.Count > 0)
                {
                    cls_code.p_v_funktion_setzen(
                    pc_enum.programm_funktion.datensatz_aendern,
                    pc_enum.sub_funktion.none, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    lb_return_prf = false;
                    // Changed rows come last; only columns whose value differs from the original
                    // are written into each UPDATE.
                    lb_return_prf = pr_f_datensatz_verarbeiten(l_frm_dgv, l_frm_dgv.p_liste_geaenderte_dt_rows);
                    li_try = checked(li_try + 1);
                    if (lb_return_prf == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                // Reached only when no list failed; an empty list counts as success.
                lb_return = true;

            } while (false);

            // Status setzen
            cls_code.p_v_funktion_setzen(
            pc_enum.programm_funktion.none,
            pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);

            //--------

            lo_dt_daten = cls_dispose.p_f_dispose_cls_datatable(lo_dt_daten);

            // Clears the table reference and both work lists so nothing is held after the save;
            // pr_primary_key_name is not reset here.
            pr_fb_tabelle_basis = null;
            pr_liste_verarbeitete_dt_rows = null;
            pr_liste_sql_strings = null;
            lo_dt_daten = null;

            //--------

            return lb_return;

        }

        /// <summary>
        /// Turns every row of l_liste into one SQL statement and runs them all in a single Firebird
        /// transaction on the table's connection. It commits only if every statement ran without an
        /// exception; otherwise it logs and warns, rolls back, and returns false. The phases are
        /// separate do-while(false) blocks gated by lb_weiter, which is cleared whenever the shared
        /// stop flag is set, so a failed phase skips all later ones. Every call in this file leaves
        /// l_datenbank_verbindung_schliessen at its default false.
        /// </summary>
        private static bool pr_f_datensatz_verarbeiten(frm_dgv l_frm_dgv, List<cls_datensatz> l_liste, bool l_datenbank_verbindung_schliessen = false)
        {

            cls_startwerte.p_v_default();

            //--------

            cls_datensatz lo_datensatz = null;
            FbCommand lo_FbCommand = null;
            FbTransaction lo_FbTransaction = null;
            cls_datatable lo_dt_daten = null;
            string ls_sql_string = null;
            string ls_sql_string_saved = null;
            int li_command_execute = 0;
            bool lb_return = false;
            bool lb_return_prf = false;
            bool lb_transaction_commited = false;
            bool lb_weiter = false;
            int li_liste_count = 0;
            int li_index = 0;
            int li_datensaetze_zaehler = 0;
            int li_exception = 0;
            int li_try = 0;

            //--------

            lb_return = false;
            // lb_weiter starts true and is only ever cleared, either by the stop flag between
            // phases or after a successful commit.
            lb_weiter = true;

            do
            {

                li_try = checked(li_try + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_try = checked(li_try + 1);
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_try = checked(li_try + 1);
                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_try = checked(li_try + 1);
                if (l_liste == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // A list with no rows needs no transaction and counts as success; this early
                // return also skips the cleanup, which has nothing to release yet.
                if (l_liste.Count == 0)
                {
                    lb_return = true;
                    return lb_return;
                }

            } while (false);

            // Each phase boundary re-reads the shared stop flag and clears lb_weiter, so no later
            // phase runs after a failure.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                lb_weiter = false;
            }

            do
            {

                if (lb_weiter == false)
                {
                    break;
                }

                if (l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    lb_return_prf = false;
                    lb_return_prf = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    li_try = checked(li_try + 1);
                    if (lb_return_prf == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

            } while (false);

            if (cls_statics.p_eigenschaften.p_stop)
            {
                lb_weiter = false;
            }

            do
            {

                if (lb_weiter == false)
                {
                    break;
                }

                lb_return_prf = false;
                // The UPDATE builder maps each column ordinal to a column name through
                // p_dt_fb_relations, so the relation metadata is refreshed before building.
                lb_return_prf = cls_code_fb.p_f_tabelle_relations_aktualisieren(pr_fb_tabelle_basis);
                li_try = checked(li_try + 1);
                if (lb_return_prf == false)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                //--------

                pr_liste_verarbeitete_dt_rows = null;
                pr_liste_verarbeitete_dt_rows = new List<cls_datensatz>();

                pr_liste_sql_strings = null;
                pr_liste_sql_strings = new List<string>();

                //--------

                lo_dt_daten = null;
                // New and unchanged rows are looked up in the table's full data set p_dt_fb_daten
                // by the builder.
                lo_dt_daten = pr_fb_tabelle_basis.p_dt_fb_daten;
                li_liste_count = 0;
                li_liste_count = l_liste.Count;
                li_index = 0;
                // All statements are built before the transaction starts, so building never leaves
                // a half-run transaction; an Unchanged row or a null entry still takes its slot
                // with an empty string.
                for (; li_index < li_liste_count; li_index = checked(li_index + 1))
                {
                    lo_datensatz = null;
                    lo_datensatz = l_liste[li_index];

                    ls_sql_string = string.Empty;
                    ls_sql_string = pr_f_sql_string_erstellen(lo_dt_daten, lo_datensatz);

                    pr_liste_sql_strings.Add(ls_sql_string);
                    pr_liste_verarbeitete_dt_rows.Add(lo_datensatz);
                }
                // The loop does not check the stop flag itself; once the builder has set it, each
                // later call returns an empty string at its first check, and the break happens
                // here after the loop.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

            } while (false);

            if (cls_statics.p_eigenschaften.p_stop)
            {
                lb_weiter = false;
            }

            do
            {

                if (lb_weiter == false)
                {
                    break;
                }

                // Ausführung der SQL-Statements in einer Transaktion
                // Dafür wird eine Datenbankverbindung benötigt
                lo_FbCommand = null;
                // One command object runs all statements by changing CommandText; it and the
                // transaction are also added to the database object's lists and are disposed at
                // the end of this method.
                lo_FbCommand = new FbCommand();

                pr_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_commands.Add(lo_FbCommand);

                lo_FbCommand.Connection = pr_fb_tabelle_basis.p_fb_datenbank.p_fb_connection;

                lo_FbTransaction = null;
                // BeginTransaction needs an open connection, which the earlier block reopened if
                // necessary.
                lo_FbTransaction = pr_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();

                pr_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_transactions.Add(lo_FbTransaction);

                if (lo_FbTransaction != null)
                {
                    lo_FbCommand.Transaction = lo_FbTransaction;
                }

                // Ausführung der SQL-Statements in einer Transaktion
                try
                {
                    li_exception = checked(li_exception + 1);

                    lb_transaction_commited = false;
                    li_datensaetze_zaehler = 0;
                    li_datensaetze_zaehler = pr_liste_sql_strings.Count;
                    li_index = 0;
                    for (; li_index < li_datensaetze_zaehler; li_index = checked(li_index + 1))
                    {
                        ls_sql_string = string.Empty;
                        ls_sql_string = pr_liste_sql_strings[li_index];

                        // Empty entries come from rows that produced no statement and are passed
                        // over without counting as an error.
                        if (string.IsNullOrEmpty(ls_sql_string))
                        {
                            continue;
                        }

                        if (pr_fb_tabelle_basis.p_fb_datenbank.p_fb_connection_string_builder.Dialect == 1)
                        {
                            // SQL-String für Dialekt 1 anpassen
                            ls_sql_string = cls_texte.p_f_sql_string_dialect_1(ls_sql_string);
                        }
                        // When the SQL history setting is on, the statement is added to the
                        // database's history list after any dialect-1 change, so the history shows
                        // the text that is actually executed.
                        if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben)
                        {
                            pr_fb_tabelle_basis.p_fb_datenbank.p_liste_sql_strings.p_v_add(ls_sql_string);
                        }

                        cls_code_sql.p_v_sql_string_anzeigen(pr_fb_tabelle_basis.p_fb_datenbank, ls_sql_string);

                        // SQL-Statement ausführen
                        lo_FbCommand.CommandText = ls_sql_string;
                        li_command_execute = 0;
                        // The returned row count is not used; only an exception marks the
                        // statement as failed.
                        li_command_execute = lo_FbCommand.ExecuteNonQuery();
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // At this point the flag only means every statement ran; the commit itself
                    // happens in a later block, which overwrites the flag with the commit result.
                    lb_transaction_commited = true;
                }
                catch (Exception e)
                {
                    // An exception, for example a constraint violation, leaves the flag false, and
                    // the later blocks treat that as failure; ls_sql_string still holds the
                    // statement that was running.
                    cls_exception.p_f_exception(e, true, li_try.ToString());
                }

            } while (false);

            if (cls_statics.p_eigenschaften.p_stop)
            {
                lb_weiter = false;
            }

            do
            {

                if (lb_weiter == false)
                {
                    break;
                }

                // Logs a general error text and the last statement taken from the list, which
                // after an exception is the failing one, then shows the same text as a warning.
                if (lb_transaction_commited == false)
                {
                    ls_sql_string_saved = string.Empty;
                    ls_sql_string_saved += pc_txt.fehler_beim_ausfuehren_sql_string;
                    cls_fehler_loggen.p_v_meldung_loggen(ls_sql_string_saved);
                    cls_fehler_loggen.p_v_meldung_loggen(ls_sql_string);
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(ls_sql_string_saved, true, null);
                }
                if (lb_transaction_commited == false)
                {
                    break;
                }

                lb_transaction_commited = false;
                // The commit result replaces the flag, so a failed commit leads into the rollback
                // block below.
                lb_transaction_commited = cls_fb_db_schreiben.p_f_transaction_commit(lo_FbTransaction);

            } while (false);

            if (cls_statics.p_eigenschaften.p_stop)
            {
                lb_weiter = false;
            }

            do
            {

                if (lb_weiter == false)
                {
                    break;
                }

                if (lb_transaction_commited == false)
                {
                    break;
                }

                // Success path: clearing lb_weiter skips the rollback and failure blocks that
                // follow.
                lb_return = true;
                lb_weiter = false;

            } while (false);

            if (cls_statics.p_eigenschaften.p_stop)
            {
                lb_weiter = false;
            }

            do
            {

                if (lb_weiter == false)
                {
                    break;
                }

                if (lb_transaction_commited == true)
                {
                    break;
                }

                lb_transaction_commited = false;
                // Reached after a failed statement or a failed commit; the rollback result goes
                // into the same flag and only decides whether the next block runs.
                lb_transaction_commited = cls_fb_db_schreiben.p_f_transaction_rollback(lo_FbTransaction);

            } while (false);

            if (cls_statics.p_eigenschaften.p_stop)
            {
                lb_weiter = false;
            }

            do
            {

                if (lb_weiter == false)
                {
                    break;
                }

                if (lb_transaction_commited == true)
                {
                    break;
                }

                // Either outcome of the rollback leaves lb_return false; a true result only breaks
                // out one block earlier.
                lb_return = false;

            } while (false);

            // With the default false, the status change is left to the caller, which makes it once
            // after all lists.
            if (l_datenbank_verbindung_schliessen == true)
            {
                cls_code.p_v_funktion_setzen(
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
            }

            //--------

            lo_FbTransaction = cls_dispose.p_f_dispose_fb_transaction(lo_FbTransaction);
            // Disposal runs on every path that reaches here; on the empty-list early return, the
            // command and transaction were never created.
            lo_FbCommand = cls_dispose.p_f_dispose_fb_command(lo_FbCommand);

            //--------

            lo_FbCommand = null;
            lo_FbTransaction = null;

            //--------

            return lb_return;
        }

        /// <summary>
        /// Builds one INSERT, UPDATE or DELETE statement as literal SQL text for a single row,
        /// based on the state stored with it, with the table name in double quotes. It returns an
        /// empty string for null input, an Unchanged row, an UPDATE without changed columns, or
        /// when the stop flag is set. Values are written as literals through
        /// pr_f_sql_string_nach_fb_datentyp, and DELETE and UPDATE are keyed by the single column
        /// in pr_primary_key_name.
        /// </summary>
        private static string pr_f_sql_string_erstellen(cls_datatable l_dt_daten, cls_datensatz l_datensatz)
        {

            cls_startwerte.p_v_default();

            //--------

            FbDbType le_fb_db_type = 0;
            DataRow lo_dr_daten = null;
            DataRow lo_dr = null;
            DataRowState le_DataRowState = 0;
            object lo_value = null;
            object lo_value_org = null;
            object lo_value_new = null;
            string ls_sql_string = null;
            string ls_column_name = null;
            string ls_column_name_setting = null;
            string ls_value = null;
            int li_dt_daten_ordinal = 0;
            int li_property = 0;
            bool lb_IsReadOnly = false;
            string ls_sql_string_return = null;
            int li_geparted_count = 0;
            int li_geparted_index = 0;
            int li_exception = 0;
            int li_try = 0;

            //--------

            ls_sql_string_return = string.Empty;
            if (l_dt_daten == null)
            {
                return ls_sql_string_return;
            }
            if (l_datensatz == null)
            {
                return ls_sql_string_return;
            }

            //--------

            do
            {

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_try = checked(li_try + 1);
                // A missing DataRow stops the whole save through the shared flag, not just this
                // one statement.
                if (l_datensatz.p_dt_row == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                lo_dr = null;
                lo_dr = l_datensatz.p_dt_row;
                le_DataRowState = 0;
                // The state is taken from p_dt_row_state stored in the cls_datensatz, not read
                // from the DataRow.
                le_DataRowState = l_datensatz.p_dt_row_state;

                //--------

                ls_sql_string = string.Empty;
                if (le_DataRowState == DataRowState.Added)
                {
                    ls_sql_string += cls_texte.p_f_format(new object[] { "INSERT INTO \"{0}\" VALUES (", pr_fb_tabelle_basis.p_name });
                }
                else if (le_DataRowState == DataRowState.Detached)
                {
                    if (l_datensatz.p_dt_row_state == DataRowState.Deleted)
                    {
                        ls_sql_string += cls_texte.p_f_format(new object[] { "DELETE FROM \"{0}\" WHERE ", pr_fb_tabelle_basis.p_name });
                        le_DataRowState = DataRowState.Deleted;
                    }
                    else
                    {
                        // A Detached row, one not attached to any table, is written as an INSERT,
                        // the same as an Added row.
                        ls_sql_string += cls_texte.p_f_format(new object[] { "INSERT INTO \"{0}\" VALUES (", pr_fb_tabelle_basis.p_name });
                    }
                }
                else if (le_DataRowState == DataRowState.Modified)
                {
                    ls_sql_string += cls_texte.p_f_format(new object[] { "UPDATE \"{0}\" SET ", pr_fb_tabelle_basis.p_name });
                }
                else if (le_DataRowState == DataRowState.Deleted)
                {
                    ls_sql_string += cls_texte.p_f_format(new object[] { "DELETE FROM \"{0}\" WHERE ", pr_fb_tabelle_basis.p_name });
                }
                else if (le_DataRowState == DataRowState.Unchanged)
                {
                    // Unchanged rows produce no statement; the empty result is skipped at
                    // execution time.
                    break;
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_dt_daten_ordinal = 0;
                // IndexOf returns -1 when the row is not in the data table, for example a detached
                // row.
                li_dt_daten_ordinal = l_dt_daten.Rows.IndexOf(lo_dr);

                //--------

                lo_dr_daten = null;
                if (le_DataRowState == DataRowState.Modified)
                {

                    // An UPDATE compares against the values before editing: the saved copy
                    // p_dt_row_org when there is one, otherwise the row returned by
                    // cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle for the edited row.
                    // Without either, the save stops.
                    if (l_datensatz.p_dt_row_org != null)
                    {
                        lo_dr_daten = l_datensatz.p_dt_row_org;
                    }
                    else
                    {
                        lo_dr_daten = cls_code_datensatz.p_f_einen_datensatz_aus_fb_tabelle(pr_fb_tabelle_basis, lo_dr);
                    }

                    li_try = checked(li_try + 1);
                    if (lo_dr_daten == null)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                }
                else if (le_DataRowState == DataRowState.Deleted)
                {

                    // A deleted row only supplies its key value for the WHERE clause.
                    lo_dr_daten = lo_dr;

                }
                else
                {
                    // Added or Detached rows use the row found in the data table, or the row
                    // object itself when IndexOf gave -1.
                    if (li_dt_daten_ordinal < 0)
                    {
                        lo_dr_daten = lo_dr;
                    }
                    else
                    {
                        lo_dr_daten = l_dt_daten.Rows[li_dt_daten_ordinal];
                    }
                }

                //--------

                if (le_DataRowState == DataRowState.Modified)
                {

                    // UPDATE
                    li_geparted_count = 0;
                    // Walks the columns of the original-value row. A column is written only if it
                    // still exists in the edited row, its value changed, its type is not Binary
                    // and its metadata does not mark it read-only.
                    li_geparted_count = lo_dr_daten.ItemArray.Length;
                    li_geparted_index = 0;
                    for (; li_geparted_index < li_geparted_count; li_geparted_index = checked(li_geparted_index + 1))
                    {
                        ls_column_name = null;
                        li_dt_daten_ordinal = 0;
                        li_dt_daten_ordinal = lo_dr_daten.Table.Columns[li_geparted_index].Ordinal;
                        ls_column_name = lo_dr_daten.Table.Columns[li_geparted_index].ColumnName; // selektierte Werte in der Datenbank
                        if (lo_dr.Table.Columns.Contains(ls_column_name) == false)
                        {
                            // hier wurde eine Spalte gelöscht
                            continue;
                        }

                        lo_value = null;
                        lo_value = lo_dr_daten[ls_column_name];

                        lo_value_org = null;
                        lo_value_org = lo_dr_daten[ls_column_name];

                        lo_value_new = null;
                        // Compared below with Equals, which compares the boxed values rather than
                        // object references, and DBNull.Value equals itself. So a column that is
                        // NULL on both sides, or 5 in both rows, is skipped, while 5 against 6
                        // goes on.
                        lo_value_new = lo_dr[ls_column_name];
                        // .Equals() muss hier benutzt werden
                        if (lo_value_org.Equals(lo_value_new))
                        {
                            continue;
                        }

                        lo_value = null;
                        lo_value = lo_value_new;

                        li_property = 0;
                        // li_property is the column's ordinal in the edited row's table and is
                        // used as the row index into p_dt_fb_spalten and the relations, so the
                        // metadata rows must be in the same order as the data columns.
                        li_property = lo_dr.Table.Columns[ls_column_name].Ordinal;
                        try
                        {
                            li_exception = checked(li_exception + 1);
                            le_fb_db_type = 0;
                            // If reading ProviderType fails, the error goes to cls_try and
                            // le_fb_db_type keeps the value 0 set just before.
                            le_fb_db_type = (FbDbType)pr_fb_tabelle_basis.p_dt_fb_spalten.Rows[li_property]["ProviderType"];
                        }
                        catch (Exception e)
                        {
                            cls_try.p_f_err(e, true, true, false, li_exception.ToString());
                        }
                        if (le_fb_db_type == FbDbType.Binary)
                        {
                            continue;
                        }
                        try
                        {
                            li_exception = checked(li_exception + 1);
                            lb_IsReadOnly = false;
                            // A failed read leaves lb_IsReadOnly false, so the column is still
                            // written.
                            lb_IsReadOnly = (bool)pr_fb_tabelle_basis.p_dt_fb_spalten.Rows[li_property]["IsReadOnly"];
                        }
                        catch (Exception e)
                        {
                            cls_try.p_f_err(e, true, true, false, li_exception.ToString());
                        }
                        if (lb_IsReadOnly == true)
                        {
                            continue;
                        }

                        ls_column_name_setting = string.Empty;
                        ls_column_name_setting = lo_dr_daten.Table.Columns[li_geparted_index].ColumnName;

                        ls_column_name = string.Empty;
                        ls_column_name = cls_code_fb.p_f_spaltenname_aus_den_relations_v1(pr_fb_tabelle_basis.p_dt_fb_relations, li_property);

                        ls_column_name = string.Empty;
                        // The SQL column name comes from the relations metadata by ordinal and
                        // replaces the data table's column name whenever the two differ; an empty
                        // name is logged and the column is dropped.
                        ls_column_name = cls_code_fb.p_f_spaltenname_aus_den_relations_v2(pr_fb_tabelle_basis.p_dt_fb_relations, li_property);
                        if (string.IsNullOrEmpty(ls_column_name))
                        {
                            cls_loggen.p_v_meldung_loggen("spaltenname nicht gefunden");
                        }

                        if (ls_column_name != ls_column_name_setting)
                        {
                            ls_column_name_setting = ls_column_name;
                        }

                        if (string.IsNullOrEmpty(ls_column_name_setting))
                        {
                            cls_loggen.p_v_meldung_loggen("spaltenname nicht gefunden");
                            continue;
                        }

                        // Appends, for example, "NAME" = 'B', with a trailing comma and space that
                        // are cut off after the loop.
                        ls_sql_string += "\"" + ls_column_name_setting;
                        ls_sql_string += "\" = ";
                        if (lo_value == null)
                        {
                            ls_sql_string += "NULL, ";
                        }
                        else if (lo_value is DBNull)
                        {
                            ls_sql_string += "NULL, ";
                        }
                        else if (lo_value != null)
                        {
                            ls_value = null;
                            ls_value = Convert.ToString(lo_value);
                            // The literal is formatted by column type; the helper returns the
                            // extended statement text.
                            ls_sql_string = pr_f_sql_string_nach_fb_datentyp(le_fb_db_type, ls_sql_string, ls_value);
                        }
                    }
                }
                else if (le_DataRowState != DataRowState.Deleted)
                {
                    // DataRowState.Added || DataRowState.Detached || DataRowState.Unchanged
                    li_geparted_count = 0;
                    // INSERT without a column list writes every column of the row in order, so the
                    // row's columns must match the target table's column count and order.
                    li_geparted_count = lo_dr_daten.ItemArray.Length;
                    li_geparted_index = 0;
                    for (; li_geparted_index < li_geparted_count; li_geparted_index = checked(li_geparted_index + 1))
                    {
                        li_dt_daten_ordinal = 0;
                        li_dt_daten_ordinal = lo_dr_daten.Table.Columns[li_geparted_index].Ordinal;

                        lo_value = null;
                        // A DataTable column at index i has ordinal i, so values are read left to
                        // right.
                        lo_value = lo_dr_daten.ItemArray[li_dt_daten_ordinal];
                        if (lo_value == null)
                        {
                            ls_sql_string += "NULL, ";
                            continue;
                        }
                        else if (lo_value is DBNull)
                        {
                            ls_sql_string += "NULL, ";
                            continue;
                        }
                        else if (lo_value != null)
                        {

                            try
                            {
                                li_exception = checked(li_exception + 1);
                                le_fb_db_type = 0;
                                // Here the ordinal indexes p_dt_fb_spalten directly, the same
                                // ordering rule as for UPDATE.
                                le_fb_db_type = (FbDbType)pr_fb_tabelle_basis.p_dt_fb_spalten.Rows[li_dt_daten_ordinal]["ProviderType"];
                            }
                            catch (Exception e)
                            {
                                cls_try.p_f_err(e, true, true, false, li_exception.ToString());
                            }
                            if (le_fb_db_type == FbDbType.Binary)
                            {
                                // Binary values are not written as literals; the INSERT gets NULL
                                // in their place, so the value count still matches the column
                                // count.
                                ls_sql_string += "NULL, ";
                                continue;
                            }

                            ls_value = null;
                            ls_value = Convert.ToString(lo_value);
                            ls_sql_string = pr_f_sql_string_nach_fb_datentyp(le_fb_db_type, ls_sql_string, ls_value);
                        }
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (le_DataRowState == DataRowState.Deleted)
                {
                    // DELETE
                    ls_sql_string += "\"" + pr_primary_key_name + "\"";
                    ls_sql_string += " = ";
                    // DELETE example: key ID with value 5 gives DELETE FROM "T" WHERE "ID" = 5;
                    // and a text key A'B gives "ID" = 'A''B';.
                    ls_sql_string += pr_f_primary_key_wert(lo_dr_daten[pr_primary_key_name]);
                    ls_sql_string += ";";
                }
                else if (le_DataRowState == DataRowState.Modified)
                {
                    // When no column changed, the text still ends with SET and an empty string is
                    // returned. Otherwise UPDATE "T" SET "NAME" = 'B', loses its last two
                    // characters and becomes UPDATE "T" SET "NAME" = 'B' WHERE "ID" = 5;.
                    if (ls_sql_string.Trim().EndsWith("SET"))
                    {
                        ls_sql_string = string.Empty;
                    }
                    else
                    {
                        ls_sql_string = ls_sql_string.Substring(0, checked(ls_sql_string.Length - 2));
                        ls_sql_string += " WHERE ";
                        ls_sql_string += "\"" + pr_primary_key_name + "\"";
                        ls_sql_string += " = ";
                        ls_sql_string += pr_f_primary_key_wert(lo_dr_daten[pr_primary_key_name]);
                        ls_sql_string += ";";
                    }
                }
                else
                {
                    // Removes the final comma and space and closes the list, so INSERT INTO "T"
                    // VALUES (1, 'A', NULL, becomes INSERT INTO "T" VALUES (1, 'A', NULL);.
                    ls_sql_string = ls_sql_string.Substring(0, checked(ls_sql_string.Length - 2));
                    ls_sql_string += ");";
                }

                ls_sql_string_return = ls_sql_string;

            } while (false);

            lo_dr_daten = null;
            lo_dr = null;
            lo_value = null;

            return ls_sql_string_return;

        }

        /// <summary>
        /// Runs one query on the given database through an FbDataAdapter and returns the rows as a
        /// new cls_datatable built from a copy of the filled table. It returns null when the
        /// database or the query is missing, the connection cannot be reopened or the adapter
        /// cannot be created. An exception during Fill is reported, and whatever was filled,
        /// possibly nothing, is still converted. The adapter and the filled table are disposed
        /// before returning.
        /// </summary>
        private static cls_datatable pr_f_fb_daten_mit_data_adapter_auslesen(cls_fb_datenbank l_fb_datenbank, string l_sql_string)
        {

            cls_startwerte.p_v_default();

            //--------

            FbDataAdapter lo_FbDataAdapter = null;
            cls_datatable lo_dt_fb = null;
            bool lb_return = false;
            cls_datatable ls_return = null;
            int li_exception = 0;
            int li_try = 0;

            //--------

            ls_return = null;

            do
            {

                li_try = checked(li_try + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_try = checked(li_try + 1);
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

            } while (false);

            do
            {

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Reopens a closed connection once; a false result stops with the next li_try
                // number.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    lb_return = false;
                    lb_return = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);
                    li_try = checked(li_try + 1);
                    if (lb_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true, true, false, li_try.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                try
                {
                    li_exception = checked(li_exception + 1);
                    lo_FbDataAdapter = null;
                    lo_FbDataAdapter = new FbDataAdapter(l_sql_string, l_fb_datenbank.p_fb_connection);
                }
                catch (Exception e)
                {
                    cls_exception.p_f_exception(e, true, li_try.ToString());
                }

                //--------

                if (lo_FbDataAdapter == null)
                {
                    // A null adapter means its constructor threw; the exception was already
                    // reported, and null is returned.
                    break;
                }

                lo_dt_fb = null;
                lo_dt_fb = new cls_datatable();

                try
                {
                    li_exception = checked(li_exception + 1);
                    lo_FbDataAdapter.Fill(lo_dt_fb);
                }
                catch (Exception e)
                {
                    cls_exception.p_f_exception(e, true, li_try.ToString());
                }

                //--------

                if (lo_dt_fb == null)
                {
                    break;
                }

                ls_return = null;
                // The copy is what gets converted, so disposing lo_dt_fb below does not touch the
                // returned table.
                ls_return = cls_konvertierung.p_f_datatable_zu_cls_datatable(lo_dt_fb.Copy());

            } while (false);

            //--------

            lo_FbDataAdapter = cls_dispose.p_f_dispose_fb_data_adapter(lo_FbDataAdapter);
            lo_dt_fb = cls_dispose.p_f_dispose_cls_datatable(lo_dt_fb);

            //--------

            lo_FbDataAdapter = null;
            lo_dt_fb = null;

            //--------

            return ls_return;

        }

        /// <summary>
        /// Finds a table's primary key column in the Firebird system tables. It reads the PRIMARY
        /// KEY constraint of the relation from RDB$RELATION_CONSTRAINTS, then the field of the
        /// RDB$INDEX_SEGMENTS row whose index name equals that constraint name. It returns the
        /// trimmed field name, or an empty string when a query returns null or either step finds
        /// not exactly one row, the latter after showing the single-key warning. Both queries run
        /// on pr_fb_tabelle_basis's database, so the static table must already be set.
        /// </summary>
        private static string pr_f_primary_key_spalten_name(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {

            cls_startwerte.p_v_default();

            //--------

            cls_datatable lo_dt = null;
            string ls_1 = null;
            string ls_sql_string_tab_constraints = null;
            string ls_sql_string_constraint_name = null;
            int li_dt_count = 0;
            string ls_return = null;
            int li_try = 0;

            //--------

            ls_return = string.Empty;

            do
            {

                li_try = checked(li_try + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                    cls_stop.p_f_err(true, true, false, li_try.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

            } while (false);

            do
            {

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                ls_sql_string_tab_constraints = string.Empty;
                // Single quotes in the name are doubled so it stays one string literal, for
                // example A'B becomes 'A''B'; a null name becomes an empty string.
                ls_sql_string_tab_constraints = cls_texte.p_f_format(new object[] { "SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';", (l_fb_tabelle_basis.p_name ?? string.Empty).Replace("'", "''") });
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                lo_dt = null;
                lo_dt = pr_f_fb_daten_mit_data_adapter_auslesen(pr_fb_tabelle_basis.p_fb_datenbank, ls_sql_string_tab_constraints);
                // A null result means the query could not be run; the empty return value then ends
                // the key search in the caller.
                if (lo_dt == null)
                {
                    break;
                }

                li_dt_count = 0;
                li_dt_count = lo_dt.Rows.Count;
                // No row means no PRIMARY KEY constraint is recorded for that relation name, and
                // the warning is shown.
                if (li_dt_count != 1)
                {
                    pr_v_meldung_primary_key();
                    break;
                }

                //--------

                ls_1 = string.Empty;
                ls_1 = Convert.ToString(lo_dt.Rows[0]["RDB$CONSTRAINT_NAME"]);
                // Firebird system table names are fixed-width CHAR values padded with spaces, so
                // the value is trimmed before it is used in the next query.
                ls_1 = ls_1.Trim();
                ls_sql_string_constraint_name = string.Empty;
                ls_sql_string_constraint_name = cls_texte.p_f_format(new object[] { "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';", ls_1.Replace("'", "''") });
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                lo_dt = null;
                lo_dt = pr_f_fb_daten_mit_data_adapter_auslesen(pr_fb_tabelle_basis.p_fb_datenbank, ls_sql_string_constraint_name);
                if (lo_dt == null)
                {
                    break;
                }

                li_dt_count = 0;
                li_dt_count = lo_dt.Rows.Count;
                // Two or more segments mean a key over several columns, which this code does not
                // handle, so the warning is shown and the result stays empty.
                if (li_dt_count != 1)
                {
                    pr_v_meldung_primary_key();
                    break;
                }

                ls_1 = string.Empty;
                ls_1 = Convert.ToString(lo_dt.Rows[0]["RDB$FIELD_NAME"]);
                ls_1 = ls_1.Trim();
                ls_return = ls_1;

            } while (false);

            //--------

            lo_dt = cls_dispose.p_f_dispose_cls_datatable(lo_dt);

            //--------

            lo_dt = null;

            //--------

            return ls_return;

        }

        /// <summary>
        /// Shows a warning that only a single unique primary key is supported and that the function
        /// stops; every caller breaks out right after it.
        /// </summary>
        private static void pr_v_meldung_primary_key()
        {

            string ls_text = null;

            ls_text = string.Empty;
            ls_text += "Die Funktion arbeitet zur Zeit nur mit einem einzelnen eindeutigen Primary Key.";
            ls_text += Environment.NewLine;
            ls_text += "Die Funktion wird abgebrochen.";
            cls_msgbox.p_f_frm_msgbox_warnung_ok(ls_text, true, null);

        }

        /// <summary>
        /// Appends one value as an SQL literal plus a comma and space, chosen by which type group
        /// from cls_statics contains the column type, and returns the extended string; a type in
        /// none of the groups leaves the string unchanged.
        /// </summary>
        private static string pr_f_sql_string_nach_fb_datentyp(FbDbType l_FbDbType, string l_sql_string, string l_wert)
        {

            if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType))
            {
                l_wert = l_wert.Replace("'", "''");
                // Text values are quoted with apostrophes doubled, so It's becomes 'It''s'.
                l_sql_string += "'" + l_wert + "'" + ", ";
            }
            else if (cls_statics.p_eigenschaften.p_fb_datentypen_integer.Contains(l_FbDbType))
            {
                l_sql_string += l_wert + ", ";
            }
            else if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType))
            {
                l_wert = cls_code_sql.p_f_date_time_timestamp(l_FbDbType, l_wert);
                l_sql_string += "'" + l_wert + "', ";
            }
            else if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType))
            {
                // Convert.ToString uses the current culture, which may write a decimal comma;
                // replacing it turns 12,5 into the SQL form 12.5, and the float branch below does
                // the same.
                l_wert = l_wert.Replace(",", ".");
                l_sql_string += l_wert + ", ";
            }
            else if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(l_FbDbType))
            {
                l_wert = l_wert.Replace(",", ".");
                l_sql_string += l_wert + ", ";
            }
            else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_FbDbType))
            {
                // The value text is already True or False from Convert.ToString, and upper-casing
                // gives the SQL literals TRUE and FALSE.
                l_sql_string += Convert.ToString(l_wert).ToUpper() + ", ";
            }

            return l_sql_string;

        }

        /// <summary>
        /// Formats a key value for a WHERE clause: strings are quoted with doubled apostrophes, and
        /// anything else goes through Convert.ToString, so an integer 42 becomes 42.
        /// </summary>
        private static string pr_f_primary_key_wert(object l_wert)
        {

            if (l_wert is string)
            {
                return "'" + ((string)l_wert).Replace("'", "''") + "'";
            }

            return Convert.ToString(l_wert);

        }

    }
}
