/*
 * Reads data from a Firebird database through the FirebirdClient library into DataTable-based
 * results: whole row sets, the schema of a reader, a single scalar value, or the bytes of one
 * field. Each reader method runs two single-pass blocks. The first checks the arguments. The
 * second reopens a closed connection, rewrites the SQL for dialect 1, records and shows it,
 * executes it and converts the result. A failed check stores the result of cls_stop.p_f_err in the
 * shared flag cls_statics.p_eigenschaften.p_stop; when that flag is set the block is left and the
 * reader's result variable stays null. The readers feed the column-name corrections, which query
 * RDB$RELATION_FIELDS through p_f_fb_wert_auslesen and p_f_fb_db_daten_auslesen and put names into
 * that SQL through p_f_sql_text_maskieren.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
    namespace ns_gartaria
{
    /// <summary>
    /// Diese Klasse enthält die Datenbankanweisungen zum Auslesen.
    /// </summary>
    // *********************************************************
    internal class cls_fb_db_lesen
    {
        /// <summary>
        /// Runs a query through an FbDataAdapter built on the connection alone, with no
        /// transaction, and fills a DataSet. It returns the first table as a cls_datatable. Column
        /// names are corrected from the catalog when the ODS version is above 12 and a base table
        /// is passed. The result is null when any check or step sets the stop flag.
        /// </summary>
        internal static cls_datatable p_f_fb_db_daten_auslesen(
            cls_fb_datenbank l_fb_datenbank,
                 string l_sql_string,
            cls_fb_tabelle_basis? l_fb_tabelle_basis = null)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 12;

            // Runs before any check below reads cls_statics.p_eigenschaften.p_stop, so the checks
            // see the flag as this call leaves it.
            cls_startwerte.p_v_default();

            FbDataAdapter? l_fb_data_adapter = null;
            DataSet?       l_dataset         = null;
            // Holds the result returned at the end. It is assigned only after the last check in
            // the work block passes, so every early break leaves it null.
            cls_datatable? l_temp_datatable  = null;

            cls_datatable? l_datatable = null;
            // Receives an exception from Fill so it can be evaluated after the catch, outside the
            // try block.
            Exception? l_exception_save = null;

            int l_anzahl_tabellen = 0;

            // Becomes true only when Fill returns without throwing. The report and the stop
            // decision after the catch both test it.
            bool l_ok_adapter_anlegen = false;

            bool l_ok = false;

            // l_step numbers each check and is passed as text to cls_stop.p_f_err, so a report
            // names the check that failed. With a valid database and connection but an empty SQL
            // string, the counter is 3 and "3" is reported. l_try numbers the try blocks in the
            // same way: "1" for creating the adapter, "2" for Fill.
            int l_step      = 0;
            int l_try       = 0;

            // Single-pass block. l_for_next and l_for_next_break both start at 1, so the body runs
            // once; the increment to 2 ends the loop. Each break inside is an early exit from the
            // argument checks.
            byte l_for_next       = 1;
            byte l_for_next_break = l_for_next;

            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {

                l_step = l_step + 1;

                // The value returned by cls_stop.p_f_err becomes the shared stop flag. The test
                // that follows reads that flag, not the null condition, to decide whether to leave
                // the block.
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                // This flag test follows every check in the class. A flag already set before the
                // call is also caught here, after the first check.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                // IsNullOrEmpty rejects null and the empty string. A string of blanks passes and
                // is sent to the database as it is.
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_break = 0;

            // Carries the outcome of the checks into the work block. When the stop flag is set,
            // l_for_next drops to 0. The loop below runs while its own counter, starting at 1,
            // equals l_for_next, so it then runs zero times and the method returns null.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_5 = 1;

            // Second single-pass block, holding the actual work. Each break leaves it with
            // l_temp_datatable still null and goes straight to the cleanup.
            for (; l_for_next_5 == l_for_next; l_for_next_5++)
            {

                // A connection object that exists but is not Open is reopened through
                // cls_code_fb_verbindung before any command uses it. A failed reopen stops the
                // method. An Open connection skips this step and does not advance l_step.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_ok = false;

                    l_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_step = l_step + 1;

                    if (l_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // For dialect 1 connections the SQL text goes through
                // cls_texte.p_f_sql_string_dialect_1 first. The history list, the display and the
                // adapter below therefore all receive the rewritten string, not the one the caller
                // passed.
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1)
                {
                    l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string);
                }

                // The per-database SQL history grows by one entry per call only while the ini
                // setting p_ini_sql_historie_schreiben is on.
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true)
                {
                    l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string);
                }

                // Receives the final SQL text, after the dialect rewrite, together with the
                // database object it belongs to.
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);

                try
                {
                    // Adapter creation has its own try block. A failure is reported with l_try "1"
                    // and leaves the adapter null, and the null check after the catch turns that
                    // into a stop.
                    l_try                 = l_try + 1;
                    l_fb_data_adapter = null;
                    l_fb_data_adapter =
                        new FbDataAdapter(l_sql_string, l_fb_datenbank.p_fb_connection);
                }
                catch (Exception l_exception)   //---
                {
                    cls_try.p_f_err(l_exception,
                                    true,
                                    true,
                                    false,
                                    $"{l_try}");
                }

                l_step = l_step + 1;

                // The adapter is null here only when its constructor threw. That exception has
                // already been reported, and this check adds the stop.
                if (l_fb_data_adapter == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // A new DataSet for the run. l_exception_save is cleared so that only an exception
                // thrown by this Fill is evaluated below.
                l_dataset = null;
                l_dataset = new DataSet();
                l_exception_save = null;

                try
                {
                    l_try       = l_try + 1;
                    l_ok_adapter_anlegen = false;
                    // Fill runs the SELECT and adds one DataTable per result set to the DataSet.
                    // Because the adapter was built from SQL text and a connection, the command it
                    // runs has no transaction.
                    l_fb_data_adapter.Fill(l_dataset);
                    l_ok_adapter_anlegen = true;
                }
                catch (Exception l_exception) //---
                {
                    // The exception is only kept here. Evaluation and reporting follow outside the
                    // catch, so they run in a fixed order.
                    l_exception_save = l_exception;
                }

                if (l_exception_save != null)
                {
                    // The saved exception is passed with the database object to
                    // cls_exception.p_f_exception_auswerten. Its return value replaces the saved
                    // exception and is what cls_try.p_f_err reports, with l_try "2", in the next
                    // step.
                    l_exception_save = cls_exception.p_f_exception_auswerten(l_fb_datenbank,
                                                                             l_exception_save,
                                                                             true);
                }

                if (l_ok_adapter_anlegen == false)
                {
                    cls_try.p_f_err(l_exception_save,
                                    true,
                                    true,
                                    false,
                                    $"{l_try}");
                }

                l_step = l_step + 1;

                // After the report, a failed Fill also sets the stop flag, so an error reaches the
                // user through both cls_try and cls_stop.
                if (l_ok_adapter_anlegen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl_tabellen = 0;
                // A Fill that succeeded but produced no table is treated as an error. With two or
                // more tables, only Tables[0] is used; the others go away with the DataSet in the
                // cleanup.
                l_anzahl_tabellen = l_dataset.Tables.Count;

                l_step = l_step + 1;

                if (l_anzahl_tabellen == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable = null;
                // Converts the first DataTable into the project's cls_datatable type. The name
                // correction below works on this converted table, not on the DataSet.
                l_datatable = cls_konvertierung.p_f_datatable_zu_cls_datatable(
                    l_dataset.Tables[0]);

                // Spaltennamen an proper encoding angepasst 12.05.2019
                if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
                {
                    // The correction needs both conditions: the pattern test above passes for a
                    // version above 12 (13 passes, 12 does not), and a base table was passed. Null
                    // is given as the transaction, so the catalog lookups inside run without one.
                    if (l_fb_tabelle_basis != null)
                    {
                        // The SQL text is passed along. p_f_spaltennamen_korrektur returns the
                        // table unchanged when that text is given but does not contain " * ", so
                        // only star queries are corrected.
                        l_datatable = p_f_spaltennamen_korrektur(
                            l_fb_datenbank,
                            null,
                            l_fb_tabelle_basis,
                            l_datatable, l_sql_string);
                    }
                }

                l_step = l_step + 1;

                // The correction returns null when it finds that a catalog name it would use
                // already exists as a column. This check turns that null into a stop, so the
                // caller receives null.
                if (l_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Reached only when every check in the work block passed. This is the single place
                // where the return value is set.
                l_temp_datatable = l_datatable;
            }

            l_for_next_5     = 0;
            // Cleanup runs whether the work block finished or broke early. Each local is handed to
            // a cls_dispose helper, including locals that are still null because an early break
            // came first.
            l_dataset        = cls_dispose.p_f_dispose_dataset(l_dataset);
            l_fb_data_adapter = cls_dispose.p_f_dispose_fb_data_adapter(l_fb_data_adapter);
            l_datatable      = cls_dispose.p_f_dispose_cls_datatable(l_datatable);
            l_fb_data_adapter = null;
            l_dataset        = null;
            l_datatable      = null;
            l_exception_save = null;

            return l_temp_datatable;
        }
        // *********************************************************
        internal static cls_datatable p_f_fb_db_daten_auslesen(
            cls_fb_datenbank    l_fb_datenbank,
            FbTransaction?        l_fb_transaction,
                 string          l_sql_string    ,
            cls_fb_tabelle_basis? l_fb_tabelle_basis = null)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 12;

            // Same flow as the overload without a transaction, but the adapter wraps an FbCommand
            // that is bound to the given transaction. The catalog lookups of the name correction
            // run inside that same transaction. A null transaction is checked with false as the
            // first argument to cls_stop.p_f_err; when the stop flag stays clear, the command is
            // built without a transaction.
            cls_startwerte.p_v_default();

            // The command is created inside a using block below. This local still refers to it
            // afterwards and is handed to cls_dispose in the cleanup.
            FbCommand?     l_fb_command      = null;
            FbDataAdapter? l_fb_data_adapter = null;
            DataSet?       l_dataset         = null;
            cls_datatable? l_temp_datatable1 = null;

            cls_datatable?       l_datatable        = null;
            Exception? l_exception_save = null;

            // l_meldungen numbers the try block for reports, the role l_try plays in the other
            // overload. It stays at 1 here because there is only one try block.
            int  l_meldungen = 0;
            int  l_step      = 0;
            bool l_ok_adapter_aufrufen  = false;
            bool l_ok                   = false;

            int    l_anzahl         = 0;

            byte l_for_next       = 1;
            byte l_for_next_break = l_for_next;

            // Argument checks in a single pass. Step numbers are 1 for the database, 2 for its
            // connection, 3 for the transaction and 4 for the SQL text, so an empty query with a
            // valid transaction is reported as "4".
            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {

                l_step = l_step + 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_step = l_step + 1;

                // Unlike the other checks, this one passes false as the first argument to
                // cls_stop.p_f_err. The null case is still handled further down, where the command
                // is built without a transaction.
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_break = 0;

            // The outcome of the checks decides through l_for_next whether the work block below
            // runs once or not at all.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_4 = 1;

            for (; l_for_next_4 == l_for_next; l_for_next_4++)
            {
                // A connection that is not Open is reopened before the SQL is prepared. A failed
                // reopen is reported as the next step number and stops the method.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_ok = false;

                    l_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_step = l_step + 1;

                    if (l_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // Dialect 1 connections get the rewritten SQL. The history entry, the display and
                // the command all use this rewritten text.
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1)
                {
                    l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string);
                }

                // The history records the SQL only while the ini setting is on. The entry is
                // written before the query runs, so failing queries are recorded too.
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true)
                {
                    l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string);
                }

                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);

                // The DataSet is created outside the using blocks so it keeps the filled rows
                // after the command and adapter are disposed.
                l_dataset        = null;
                l_dataset        = new DataSet();
                l_exception_save = null;

                try
                {
                    // One try covers command creation, adapter creation and Fill. A failure in any
                    // of them is reported with l_meldungen "1".
                    l_meldungen           = l_meldungen + 1;
                    l_ok_adapter_aufrufen = false;
                    l_fb_command          = null;

                    // Both branches build the same command and adapter. The only difference is
                    // whether the transaction is handed to the FbCommand constructor.
                    if (l_fb_transaction == null)
                    {
                        using (l_fb_command = new FbCommand(l_sql_string,
                                                            l_fb_datenbank.p_fb_connection))
                        {
                            // The command is added to the database object's l_liste_fb_commands
                            // before the adapter is created, so the list gets the command even
                            // when Fill throws.
                            l_fb_datenbank.l_liste_fb_commands.Add(l_fb_command);
                            l_fb_data_adapter = null;

                            // The using blocks dispose the adapter and then the command as soon as
                            // Fill returns or throws. Only the DataSet carries data out of them.
                            using (l_fb_data_adapter = new FbDataAdapter(l_fb_command))
                            {
                                l_fb_data_adapter.Fill(l_dataset);
                            }
                        }
                    }
                    else
                    {
                        // The transaction passed in is attached here, so Fill reads inside it and
                        // sees that transaction's own uncommitted changes.
                        using (l_fb_command = new FbCommand(l_sql_string,
                                                            l_fb_datenbank.p_fb_connection,
                                                            l_fb_transaction))
                        {
                            l_fb_datenbank.l_liste_fb_commands.Add(l_fb_command);
                            l_fb_data_adapter = null;

                            using (l_fb_data_adapter = new FbDataAdapter(l_fb_command))
                            {
                                l_fb_data_adapter.Fill(l_dataset);
                            }
                        }
                    }

                    // Reached only when Fill did not throw in whichever branch ran.
                    l_ok_adapter_aufrufen = true;
                }
                catch (Exception l_exception) //---
                {
                    // The exception is kept for evaluation after the catch, as in the other
                    // overload.
                    l_exception_save = l_exception;
                }

                if (l_exception_save != null)
                {
                    // The database object and the exception go to
                    // cls_exception.p_f_exception_auswerten. Its return value is what
                    // cls_try.p_f_err reports next.
                    l_exception_save = cls_exception.p_f_exception_auswerten(l_fb_datenbank,
                                                                             l_exception_save,
                                                                             true);
                }

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_try.p_f_err(l_exception_save,
                                    true,
                                    true,
                                    false,
                                    $"{l_meldungen}");
                }

                l_step = l_step + 1;

                // After the report, a failed Fill sets the stop flag and ends the work block.
                if (l_ok_adapter_aufrufen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl = 0;
                // Zero tables after a successful Fill stops the method. Otherwise only the first
                // table is converted.
                l_anzahl = l_dataset.Tables.Count;

                l_step = l_step + 1;

                if (l_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable = null;
                // Conversion into cls_datatable comes before the correction, which works on the
                // converted object.
                l_datatable =
                    cls_konvertierung.p_f_datatable_zu_cls_datatable(l_dataset.Tables[0]);

                // Spaltennamen an proper encoding angepasst 12.05.2019
                if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
                {
                    // The caller's transaction is passed on, so the catalog reads done for the
                    // correction run in the same transaction as the query.
                    if (l_fb_tabelle_basis != null)
                    {
                        l_datatable = p_f_spaltennamen_korrektur(
                            l_fb_datenbank,
                            l_fb_transaction,
                            l_fb_tabelle_basis,
                            l_datatable, l_sql_string);
                    }
                }

                l_step = l_step + 1;

                // A null here comes from the correction, which returns null after a duplicate-name
                // stop.
                if (l_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Set only after all checks passed; this is the value returned below.
                l_temp_datatable1 = l_datatable;
            }

            l_for_next_4            = 0;
            // Cleanup of the DataSet, the adapter, the command and the table, whether the work
            // block ran to its end or broke early.
            l_dataset               = cls_dispose.p_f_dispose_dataset(l_dataset);
            l_fb_data_adapter       = cls_dispose.p_f_dispose_fb_data_adapter(l_fb_data_adapter);
            l_fb_command            = cls_dispose.p_f_dispose_fb_command(l_fb_command);
            l_datatable             = cls_dispose.p_f_dispose_cls_datatable(l_datatable);
            l_fb_data_adapter       = null;
            l_dataset               = null;
            l_datatable             = null;
            l_exception_save        = null;

            return l_temp_datatable1;
        }
        // *********************************************************
        internal static cls_datatable p_f_fb_data_adapter_nach_data_table(
            cls_fb_datenbank       l_fb_datenbank  ,
                cls_fb_tabelle_basis l_fb_tabelle_basis,
                string             l_sql_string)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 12;

            // Fills a cls_datatable directly through an FbDataAdapter built on the connection
            // alone. When that Fill throws, it retries first with p_f_fb_db_daten_auslesen and
            // then with p_f_fb_data_reader_daten_nach_data_table. Fill errors whose message
            // contains "no permission" or "unavailable" stop at once; other errors fall through to
            // the retries. The base table drives the column-name correction of the first attempt
            // only; both retries are called without it.
            cls_startwerte.p_v_default();

            FbDataAdapter? l_fb_data_adapter = null;
            cls_datatable? l_datatable         = null;
            cls_datatable? l_temp_datatable    = null;

            System.Exception? l_exception_save = null;

            // Despite its name, this receives the column count of the result table further down.
            int l_anzahl_tabellen = 0;

            bool l_ok_adapter_anlegen = false;


            bool l_ok = false;

            cls_datatable? l_datatable_result = null;
            int l_step = 0;
            int l_try = 0;

            l_datatable_result = null;

            byte l_for_next = 1;
            byte l_for_next_break = l_for_next;

            // Argument checks in a single pass: database, connection and SQL text, numbered 1 to 3
            // in reports.
            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {

                l_step = l_step + 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_break = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_5 = 1;

            // Work block. It runs once when the checks left the stop flag clear, and not at all
            // otherwise.
            for (; l_for_next_5 == l_for_next; l_for_next_5++)
            {

                // A connection that is not Open is reopened first. A failed reopen stops the
                // method before the SQL is shown or run.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_ok = false;

                    l_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_step = l_step + 1;

                    if (l_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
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

                // Adapter creation has its own try block, so a constructor error is reported with
                // l_try "1". The null check that follows then stops.
                try
                {
                    l_try = l_try + 1;
                    l_fb_data_adapter = null;
                    l_fb_data_adapter =
                        new FbDataAdapter(l_sql_string, l_fb_datenbank.p_fb_connection);
                }
                catch (Exception l_exception) //---
                {
                    cls_try.p_f_err(l_exception,
                                    true,
                                    true,
                                    false,
                                    $"{l_try}");
                }

                l_step = l_step + 1;

                // A null adapter means its constructor threw. The method stops here instead of
                // reaching Fill.
                if (l_fb_data_adapter == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // A new, empty cls_datatable for this run. It is created before Fill, so it exists
                // even when Fill throws, and the fallbacks below replace it.
                l_datatable = null;
                l_datatable = new cls_datatable();
                l_exception_save = null;

                try
                {
                    l_try = l_try + 1;
                    l_ok_adapter_anlegen = false;
                    // Fill is given the cls_datatable itself, so the adapter creates its columns
                    // and rows directly in that object rather than in a DataSet.
                    l_fb_data_adapter.Fill(l_datatable);
                    l_ok_adapter_anlegen = true;
                }
                catch (Exception l_exception) //---
                {
                    // The exception is logged through cls_exception.p_f_exception at once and also
                    // kept, so its message can be tested below.
                    l_exception_save = l_exception;
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                // A failed Fill also logs the SQL text through cls_fehler_loggen, so the log holds
                // both the error and the statement.
                if (l_ok_adapter_anlegen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                if (l_exception_save != null)
                {
                    l_step = l_step + 1;

                    // The message text decides what happens next. A message containing "no
                    // permission" stops the method; the match is case-sensitive, as
                    // String.Contains compares ordinally.
                    if (l_exception_save.Message.Contains("no permission") == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_step = l_step + 1;

                    // A message containing "unavailable" stops as well. Any other failure
                    // continues to the name correction and then to the fallback reads.
                    if (l_exception_save.Message.Contains("unavailable") == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // Spaltennamen an proper encoding angepasst 12.05.2019
                if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
                {
                    // The correction also runs after a failed Fill, on whatever columns the
                    // adapter created. It runs without a transaction.
                    if (l_fb_tabelle_basis != null)
                    {
                        l_datatable = p_f_spaltennamen_korrektur(
                            l_fb_datenbank,
                            null,
                            l_fb_tabelle_basis,
                            l_datatable, l_sql_string);
                    }
                }

                l_step = l_step + 1;

                // A null table here comes from the correction's duplicate-name stop. It ends the
                // method before any fallback is tried.
                if (l_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable_result =
                    cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.GetChanges());

                if (l_ok_adapter_anlegen == false)
                {
                    // alternative Funktion, da es bei einem Spaltennamen mit Umlauten Probleme gibt
                    try
                    {
                        // A failed Fill is retried with other read paths. The flag is reset before
                        // each attempt and set true only when the call returns without throwing.
                        l_try                      = l_try + 1;
                        l_ok_adapter_anlegen       = false;
                        l_datatable                = null;
                        l_datatable                = new cls_datatable();
                        // p_f_fb_db_daten_auslesen reports its own adapter and Fill errors and
                        // returns null rather than throwing. After such a failure the flag here
                        // still becomes true, the reader fallback below is skipped, and the null
                        // check after the flag test stops the method.
                        l_datatable                = p_f_fb_db_daten_auslesen(
                            l_fb_datenbank,
                            l_sql_string,
                            null);
                        l_ok_adapter_anlegen       = true;
                    }
                    catch (Exception l_exception) //---
                    {
                        cls_try.p_f_err(l_exception,
                                        true,
                                        true,
                                        false,
                                        $"{l_try}");
                    }

                    // Second fallback, reached only when the first fallback call itself threw.
                    if (l_ok_adapter_anlegen == false)
                    {
                        // mit Read
                        try
                        {
                            l_try                      = l_try + 1;
                            l_ok_adapter_anlegen       = false;
                            l_datatable                = null;
                            l_datatable                = new cls_datatable();
                            // The reader path is used without a transaction and without a base
                            // table, so this attempt gets no column-name correction.
                            l_datatable                =
                                p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank,
                                                                         null,
                                                                         l_sql_string,
                                                                         null);
                            l_ok_adapter_anlegen       = true;
                        }
                        catch (Exception l_exception) //---
                        {
                            cls_try.p_f_err(l_exception,
                                            true,
                                            true,
                                            false,
                                            $"{l_try}");
                        }
                    }
                }

                l_step = l_step + 1;

                // A flag still false after both fallbacks means every attempt threw, and the
                // method stops.
                if (l_ok_adapter_anlegen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                // Catches a null table from a fallback that returned without throwing.
                if (l_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl_tabellen = 0;
                // A result with no columns stops the method. A query that returns columns but no
                // rows passes and yields an empty table.
                l_anzahl_tabellen = l_datatable.Columns.Count;

                l_step = l_step + 1;

                if (l_anzahl_tabellen == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable_result =
                    cls_konvertierung.p_f_datatable_zu_cls_datatable(
                        l_datatable.GetChanges());

                // Whichever attempt succeeded last left its table in l_datatable, and that object
                // becomes the return value.
                l_temp_datatable = l_datatable;
            }

            l_for_next_5     = 0;

            // The adapter is disposed in every case. When Fill failed it is the adapter from the
            // first attempt, since the fallbacks build their own.
            l_fb_data_adapter = cls_dispose.p_f_dispose_fb_data_adapter(l_fb_data_adapter);
            l_datatable       = cls_dispose.p_f_dispose_cls_datatable(l_datatable);

            l_fb_data_adapter = null;
            l_datatable       = null;
            l_exception_save  = null;

            return l_temp_datatable;
        }
        // *********************************************************
        internal static cls_datatable p_f_fb_data_reader_schema_nach_data_table(
            cls_fb_datenbank l_fb_datenbank,
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            string l_sql_string)
        //---------------------------------------------------
        {
            // Opens a data reader for the SQL and returns the reader's schema table, with one row
            // per result column. The table names, column names and key flags in it are first
            // aligned with the catalog by p_f_schema_auslesen_incl_korrektur. No data rows are
            // read, and the reader is closed in the cleanup.
            cls_startwerte.p_v_default();

            FbCommand? l_fb_command = null;
            FbDataReader? l_fb_data_reader = null;
            cls_datatable? l_datatable = null;
            cls_datatable? l_temp_datatable1 = null;

            Exception? l_exception_save = null;

            int l_meldungen = 0;
            int l_step = 0;

            // Despite the name, this tracks whether ExecuteReader returned without throwing.
            bool l_ok_adapter_aufrufen = false;


            bool l_ok = false;

            byte l_for_next = 1;
            byte l_for_next_break = l_for_next;

            // Argument checks in a single pass. The base table is not checked here;
            // p_f_schema_auslesen_incl_korrektur checks it later with its own step numbers.
            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {

                l_step = l_step + 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

            }

            l_for_next_break = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_4 = 1;

            for (; l_for_next_4 == l_for_next; l_for_next_4++)
            {
                // A connection that is not Open is reopened before the command is built.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_ok = false;

                    l_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_step = l_step + 1;

                    if (l_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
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

                // The command is registered in l_liste_fb_commands and bound to the connection,
                // with no transaction set.
                l_fb_command = null;
                l_fb_command = new FbCommand();
                l_fb_datenbank.l_liste_fb_commands.Add(l_fb_command);
                l_fb_command.CommandText = l_sql_string;
                l_fb_command.Connection = l_fb_datenbank.p_fb_connection;

                l_exception_save = null;

                try
                {
                    l_meldungen = l_meldungen + 1;
                    l_ok_adapter_aufrufen = false;
                    l_fb_data_reader = null;
                    // ExecuteReader runs the query. Only the reader's schema is used below; no
                    // Read call is made in this method.
                    l_fb_data_reader = l_fb_command.ExecuteReader();
                    l_ok_adapter_aufrufen = true;
                }
                catch (Exception l_exception) //---
                {
                    l_exception_save = l_exception;
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                // A failed ExecuteReader writes the SQL text to the error log in addition to the
                // exception logged in the catch.
                if (l_ok_adapter_aufrufen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                if (l_exception_save != null)
                {
                    l_step = l_step + 1;

                    // Only a "no permission" message stops here. Other failures leave the reader
                    // null, and the next check turns that into a stop.
                    if (l_exception_save.Message.Contains("no permission") == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                l_step = l_step + 1;

                // The reader is null when ExecuteReader threw, whatever its message.
                if (l_fb_data_reader == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable = null;
                // The reader's schema table is built and corrected against the catalog of the
                // given base table. A null result stops the method.
                l_datatable = p_f_schema_auslesen_incl_korrektur(l_fb_datenbank,
                                                                 l_fb_tabelle_basis,
                                                                 l_fb_data_reader);

                l_step = l_step + 1;

                if (l_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int l_anzahl;
                l_anzahl = 0;
                // A schema table with no columns of its own stops the method. A query with no
                // result columns still yields a schema table with its descriptive columns and zero
                // rows.
                l_anzahl = l_datatable.Columns.Count;
                l_step = l_step + 1;

                if (l_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_datatable? l_datatable1;
                l_datatable1 = null;
                l_datatable1 =
                    cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.GetChanges());

                // AcceptChanges marks every row of the schema table as unchanged before it is
                // returned, so the caller starts from an empty change set.
                l_datatable.AcceptChanges();
                l_temp_datatable1 = l_datatable;
            }

            l_for_next_4 = 0;

            // The reader is closed if it is still open, which covers a break after ExecuteReader
            // succeeded. Its command is disposed right after.
            if (l_fb_data_reader != null)
            {
                if (l_fb_data_reader.IsClosed == false)
                {
                    l_fb_data_reader.Close();
                }
            }

            // Each disposal helper returns a value that is stored back into its local before the
            // locals are cleared.
            l_fb_data_reader = cls_dispose.p_f_dispose_fb_datareader(l_fb_data_reader);
            l_fb_command     = cls_dispose.p_f_dispose_fb_command(l_fb_command);
            l_datatable      = cls_dispose.p_f_dispose_cls_datatable(l_datatable);

            l_fb_command     = null;
            l_fb_data_reader = null;
            l_datatable      = null;
            l_exception_save = null;

            return l_temp_datatable1;
        }
        // *********************************************************
        internal static cls_datatable p_f_fb_data_reader_daten_nach_data_table(
            cls_fb_datenbank      l_fb_datenbank,
            FbTransaction?          l_fb_transaction,
                string              l_sql_string    ,
                cls_fb_tabelle_basis? l_fb_tabelle_basis // 26.08.2019
            = null)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 12;

            // Reads a query row by row through an FbDataReader into a new cls_datatable. The
            // columns come from the catalog when the ODS version is above 12, a base table is
            // given and the SQL contains " * "; otherwise they come from the reader's field names
            // and types. The given transaction is used when there is one.
            cls_startwerte.p_v_default();

            FbCommand?     l_fb_command      = null;
            FbDataReader?  l_fb_data_reader  = null;
            cls_datatable? l_datatable         = null;
            cls_datatable? l_datatable1        = null;
            cls_datatable? l_temp_datatable1  = null;

            // These locals serve the catalog path and the row loop: a catalog row, one result
            // row's values, a field type and a single scalar value.
            System.Data.DataRow?        l_datarow    = null;
            List<object>? l_list_object = null;
            Type?                     l_type       = null;
            object?                   l_value      = null;

            string? l_string1       = null;
            string? l_string2       = null;
            string? l_string3       = null;
            string? l_string4       = null;

            // l_count_reader takes the result of ExecuteNonQuery. l_akt_segment_size receives the
            // RDB$FIELD_POSITION value of each catalog row in the column loop below.
            int l_count_reader     = 0;
            int l_anzahl_werte     = 0;
            int l_field_count      = 0;
            int l_akt_feld         = 0;
            int l_akt_segment_size = 0;

            bool l_ok_adapter_aufrufen = false;
            bool l_ok                   = false;
            cls_datatable? l_tabelle = null;

            // Set to 30 below and used as a length threshold for catalog names.
            int l_fb_ods_system_spalte = 0;
            int l_step                = 0;
            int l_meldungen           = 0;

            byte l_for_next       = 1;
            byte l_for_next_break = l_for_next;

            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {

                l_step = l_step + 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_step = l_step + 1;

                // Passes false as the first argument to cls_stop.p_f_err, as in the other
                // transaction checks. When the flag stays clear, the command is built without a
                // transaction.
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_break = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            // Work block. Unlike the other readers, the connection null check sits here, after the
            // argument checks. With a valid database, transaction and SQL, a null connection is
            // reported as step "4".
            byte l_for_next_3 = 1;

            for (; l_for_next_3 == l_for_next; l_for_next_3++)
            {
                // The step counter keeps counting from the argument checks, so numbers stay unique
                // across both blocks.
                l_step = l_step + 1;

                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_ok = false;

                    l_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_step = l_step + 1;

                    if (l_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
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

                // A new command is registered in l_liste_fb_commands before anything else is set
                // on it.
                l_fb_command = null;
                l_fb_command = new FbCommand();
                l_fb_datenbank.l_liste_fb_commands.Add(l_fb_command);

                // Aufrufen

                try
                {
                    // Setting the text, connection and transaction has its own try block. A
                    // failure there is reported with l_meldungen "1" and stops the method before
                    // anything runs.
                    l_meldungen                    = l_meldungen + 1;
                    l_ok_adapter_aufrufen          = false;
                    l_fb_command.CommandText       = l_sql_string;
                    l_fb_command.Connection        = l_fb_datenbank.p_fb_connection;

                    if (l_fb_transaction != null)
                    {
                        // With no transaction passed, the command's Transaction property is left
                        // as it is.
                        l_fb_command.Transaction = l_fb_transaction;
                    }

                    l_ok_adapter_aufrufen          = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_try.p_f_err(l_exception,
                                    true,
                                    true,
                                    false,
                                    $"{l_meldungen}");
                }

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                l_step = l_step + 1;

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_meldungen                    = l_meldungen + 1;
                    l_ok_adapter_aufrufen          = false;
                    l_count_reader                 = 0;
                    // The statement runs once through ExecuteNonQuery before the reader is opened.
                    // If this throws, the method stops before any row is read; ExecuteReader below
                    // then runs the statement again.
                    l_count_reader                 = l_fb_command.ExecuteNonQuery();
                    l_ok_adapter_aufrufen          = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                l_step = l_step + 1;

                // A failed ExecuteNonQuery stops the method with the next step number.
                if (l_ok_adapter_aufrufen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_meldungen                   = l_meldungen + 1;
                    l_ok_adapter_aufrufen         = false;
                    l_fb_data_reader              = null;
                    // A failed ExecuteReader is logged but not passed to cls_stop.p_f_err here.
                    // The null reader check that follows is what stops the method.
                    l_fb_data_reader              = l_fb_command.ExecuteReader();
                    l_ok_adapter_aufrufen         = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                l_step = l_step + 1;

                // The reader is null only when ExecuteReader threw. That exception was already
                // logged, and this check stops the method.
                if (l_fb_data_reader == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable = null;
                // A new cls_datatable without columns. The block below decides whether the names
                // come from the catalog or from the reader.
                l_datatable = new cls_datatable();

                try
                {
                    l_meldungen                   = l_meldungen + 1;
                    l_ok_adapter_aufrufen         = false;
                    l_field_count                 = 0;
                    // FieldCount is read before any column is built. The row loop copies exactly
                    // this many values per row, whatever number of columns the table ends up with.
                    l_field_count                 = l_fb_data_reader.FieldCount;

                    // Spaltennamen an proper encoding angepasst 12.05.2019
                    if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
                    {
                        // The catalog path also needs the SQL to contain " * " with blanks on both
                        // sides. "SELECT * FROM" matches; "t.*" or a star without blanks around it
                        // does not.
                        if (l_fb_tabelle_basis != null)
                        {
                            // workaround for spalten * bei rdb$
                            if (l_sql_string.Contains(value: " * "))
                            {
                                // Catalog names longer than this many characters are fetched again
                                // by their position below; shorter ones are used as listed.
                                l_fb_ods_system_spalte     = 0;
                                l_fb_ods_system_spalte     = 30;
                                l_string2 = string.Empty;
                                l_string2 = l_fb_tabelle_basis.p_name;
                                l_string1 = string.Empty;
                                // Lists the base table's fields in RDB$FIELD_POSITION order. Row i
                                // is then paired with reader field i, so the catalog order has to
                                // match the order of the result columns.
                                l_string1 = $"SELECT \"RDB$FIELD_POSITION\", " +
                                            $"\"RDB$FIELD_NAME\" " +
                                            $"FROM \"RDB$RELATION_FIELDS\" WHERE " +
                                            $"\"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_string2)}' " +
                                            $"ORDER BY \"RDB$FIELD_POSITION\";";

                                l_tabelle = null;
                                // Read through the DataSet-based overload on the same transaction,
                                // with no base table, so this catalog read is not corrected
                                // itself.
                                l_tabelle =
                                    p_f_fb_db_daten_auslesen(l_fb_datenbank,
                                                             l_fb_transaction,
                                                             l_string1,
                                                             null);

                                l_step = l_step + 1;

                                if (l_tabelle == null)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                          true,
                                                                                          false,
                                                                                          $"{l_step}");
                                }

                                if (cls_statics.p_eigenschaften.p_stop == true)
                                {
                                    // This break sits outside the column loop. It leaves the whole
                                    // work block, so the method returns null.
                                    break;
                                }

                                // Spalten korrigieren
                                for (l_akt_feld = 0;
                                     l_akt_feld < l_tabelle.Rows.Count; l_akt_feld++)
                                {
                                    // One column per catalog row. The name comes from column 1,
                                    // RDB$FIELD_NAME; the type comes from the reader field at the
                                    // same index.
                                    l_datarow = null;
                                    l_datarow = l_tabelle.Rows[l_akt_feld];

                                    l_string3 = string.Empty;
                                    // Trim removes the blank padding that catalog CHAR values
                                    // carry.
                                    l_string3 = Convert.ToString(l_datarow[1]);
                                    l_string3 = l_string3.Trim();

                                    l_type = null;
                                    // A catalog row beyond the reader's field count makes
                                    // GetFieldType throw. The catch around this block reports it
                                    // and the method stops.
                                    l_type = l_fb_data_reader.GetFieldType(l_akt_feld);

                                    l_akt_segment_size = 0;
                                    // Column 0 of the catalog row is its RDB$FIELD_POSITION. It is
                                    // used only in the refetch query below.
                                    l_akt_segment_size = Convert.ToInt32(l_datarow[0]);

                                    //-------
                                    if (l_string3.Length > l_fb_ods_system_spalte)
                                    {
                                        // Reached for names over 30 characters. The name is
                                        // fetched again with a single-value query by table and
                                        // position, and the refetched name replaces the listed one
                                        // only when it is longer still.
                                        l_string2 = string.Empty;
                                        l_string2 = l_fb_tabelle_basis.p_name;
                                        l_string1 = string.Empty;
                                        l_string1 = $"SELECT \"RDB$FIELD_NAME\" " +
                                                    $"FROM \"RDB$RELATION_FIELDS\" WHERE " +
                                                    $"\"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_string2)}' " +
                                                    $"AND \"RDB$FIELD_POSITION\" = " +
                                                    $"{l_akt_segment_size};";

                                        l_value = null;

                                        // Runs on the caller's transaction, so the refetch sees
                                        // the same catalog state as the list read above.
                                        l_value =
                                            p_f_fb_wert_auslesen(l_fb_datenbank,
                                                                 l_fb_transaction,
                                                                 l_string1);

                                        // p_f_fb_wert_auslesen returns null when its query finds
                                        // no row, and then also stores a cls_stop.p_f_err result
                                        // in the stop flag. The name stays as listed, and the flag
                                        // test at the end of this branch reads that flag.
                                        if (l_value == null)
                                        {
                                            cls_meldungen.p_v_todo();
                                        }

                                        if (l_value != null)
                                        {
                                            l_string4 = Convert.ToString(l_value).Trim();

                                            if (l_string4.Length > l_string3.Length)
                                            {
                                                l_string3 = string.Empty;
                                                l_string3 = l_string4;
                                            }
                                        }

                                        // A name already present stops the build. The message box
                                        // is shown first and the stop flag is set after it. The
                                        // break leaves only the column loop; the stop test after
                                        // the fallback block then leaves the work block.
                                        if (l_datatable.Columns.Contains(l_string3) == true)
                                        {
                                            l_string1 = string.Empty;
                                            l_string1 = l_string1 +
                                                        $"Dieser Spaltenname existiert bereits in " +
                                                        $"der Tabelle:" +
                                                        Environment.NewLine;
                                            l_string1 = l_string1 + $"- {l_string3}" + Environment.NewLine;
                                            l_string1 = l_string1 +
                                                        $"Die Funktion wird abgebrochen.";
                                            cls_msgbox.p_f_frm_msgbox_error_ok(l_string1, true);
                                        }

                                        l_step = l_step + 1;

                                        if (l_datatable.Columns.Contains(l_string3) == true)
                                        {
                                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                  true,
                                                                                                  false,
                                                                                                  $"{l_step}");
                                        }

                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            break;
                                        }
                                    }

                                    // Names of 30 characters or fewer reach this line without the
                                    // duplicate test above. Adding a name that already exists
                                    // makes Columns.Add throw DuplicateNameException, which the
                                    // catch reports.
                                    l_datatable.Columns.Add(l_string3, l_type);
                                }

                                l_akt_feld = 0;
                            }
                        }
                    }

                    // keine Felder gefunden
                    if (l_datatable.Columns.Count == 0)
                    {
                        // Fallback when the catalog path did not run or added no column: one
                        // column per reader field, named by GetName and typed by GetFieldType.
                        for (l_akt_feld = 0; l_akt_feld < l_field_count;
                             l_akt_feld = l_akt_feld + 1)
                        {
                            l_string3 = string.Empty;
                            l_string3 = l_fb_data_reader.GetName(l_akt_feld);
                            l_type = null;
                            l_type = l_fb_data_reader.GetFieldType(l_akt_feld);

                            // Same duplicate handling as the catalog path. For SELECT A, A FROM T
                            // the reader names both fields A, so the second one shows the message
                            // and sets the stop flag.
                            if (l_datatable.Columns.Contains(l_string3) == true)
                            {
                                l_string1 = string.Empty;
                                l_string1 = l_string1 +
                                            $"Dieser Spaltenname existiert bereits in der " +
                                            $"Tabelle:" + Environment.NewLine;
                                l_string1 = l_string1 + $"- {l_string3}" + Environment.NewLine;
                                l_string1 = l_string1 +
                                            $"Die Funktion wird abgebrochen.";
                                cls_msgbox.p_f_frm_msgbox_error_ok(l_string1, true);
                            }

                            l_step = l_step + 1;

                            if (l_datatable.Columns.Contains(l_string3) == true)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                      true,
                                                                                      false,
                                                                                      $"{l_step}");
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }

                            l_datatable.Columns.Add(l_string3, l_type);
                        }

                        l_akt_feld = 0;
                    }

                    // Picks up a stop set in either column loop. Break here leaves the work block
                    // and skips the row loop.
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_ok_adapter_aufrufen = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_try.p_f_err(l_exception,
                                    true,
                                    true,
                                    false,
                                    $"{l_meldungen}");
                }

                // The column-building try block failed, or returned early through a break, when
                // its flag is still false here. Either way the method stops.
                l_step = l_step + 1;

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_meldungen                    = l_meldungen + 1;
                    l_ok_adapter_aufrufen          = false;
                    // Each row's values are collected by field index and added as an object array,
                    // so values go to columns by position: value i lands in column i.
                    while (l_fb_data_reader.Read() == true)
                    {
                        l_list_object                  = null;
                        l_list_object                  = new List<object>();

                        for (l_akt_feld = 0; l_akt_feld < l_field_count;
                             l_akt_feld = l_akt_feld + 1)
                        {
                            // GetValue returns DBNull.Value for a database NULL, and that value is
                            // stored in the row as it is.
                            l_list_object.Add(l_fb_data_reader.GetValue(l_akt_feld));
                        }

                        l_akt_feld = 0;

                        // The stop flag is read once per row. When it is set, the row is not
                        // added, the loop ends, and the test after the loop leaves the work block.
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        // Rows.Add throws when the array holds more values than the table has
                        // columns, for example five reader fields against four catalog columns.
                        // The catch reports it and the method stops.
                        l_datatable.Rows.Add(l_list_object.ToArray());
                    }

                    // This break leaves the work block from inside the try block, so the flag
                    // below keeps the value false it was given at the start of the try.
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_ok_adapter_aufrufen = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_try.p_f_err(l_exception,
                                    true,
                                    true,
                                    false,
                                    $"{l_meldungen}");
                }

                l_step = l_step + 1;

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl_werte = 0;
                // A table with no columns stops the method. Zero rows is accepted and returned as
                // an empty table.
                l_anzahl_werte = l_datatable.Columns.Count;

                l_step = l_step + 1;

                if (l_anzahl_werte == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable1 = null;
                l_datatable1 =
                    cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.GetChanges());

                // Rows added by the loop are in the Added state until AcceptChanges marks them
                // unchanged, so the caller receives a table with no pending changes.
                l_datatable.AcceptChanges();
                l_temp_datatable1 = l_datatable;
            }

            l_for_next_3 = 0;

            // The reader is closed if still open before it and its command are disposed. This also
            // happens after a break from the row loop.
            if (l_fb_data_reader != null)
            {
                if (l_fb_data_reader.IsClosed == false)
                {
                    l_fb_data_reader.Close();
                }
            }

            l_fb_data_reader  = cls_dispose.p_f_dispose_fb_datareader(l_fb_data_reader);
            l_fb_command      = cls_dispose.p_f_dispose_fb_command(l_fb_command);
            l_datatable       = cls_dispose.p_f_dispose_cls_datatable(l_datatable);
            l_datatable1      = cls_dispose.p_f_dispose_cls_datatable(l_datatable1);

            l_fb_command     = null;
            l_fb_data_reader = null;
            l_datatable      = null;
            l_datatable1     = null;

            l_datarow   = null;
            l_list_object = null;
            l_type      = null;
            l_value     = null;

            return l_temp_datatable1;
        }
        // *********************************************************
        internal static byte[]? p_f_fb_data_reader_nach_byte_array(
            cls_fb_datenbank       l_fb_datenbank       ,
           cls_fb_tabelle_basis l_fb_tabelle_basis  ,
            string             l_sql_string     ,
            int                l_index_auszulesendes_feld)
        //---------------------------------------------------
        {
            // Reads one field, chosen by zero-based index, as bytes from the rows of a query,
            // inside a transaction this method starts and commits itself. Each row overwrites the
            // array, so the last row read wins. A NULL in the field ends the reading and keeps
            // what earlier rows left. A failure that sets the stop flag returns null.
            cls_startwerte.p_v_default();

            FbCommand?     l_fb_command      = null;
            FbTransaction? l_fb_transaction  = null;
            FbDataReader?  l_fb_data_reader  = null;
            cls_datatable? l_datatable        = null;
            byte[]?        l_byte_array       = null;
            string?        l_string1          = null;

            // A long, because GetBytes reports field lengths and copied byte counts as long.
            long l_akt_segment_size = 0;
            int l_anzahl            = 0;
            int l_field_count       = 0;
            int l_meldungen         = 0;

            bool l_is_row = false;
            bool l_dbnull = false;

            bool l_ok_adapter_aufrufen = false;
            bool l_ok                      = false;
            byte[]? l_byte_array1 = null;
            int l_step           = 0;

            l_byte_array1        = null;

            byte l_for_next       = 1;
            byte l_for_next_break = l_for_next;

            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {
                l_step = l_step + 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_break = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_3 = 1;

            for (; l_for_next_3 == l_for_next; l_for_next_3++)
            {
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_ok = false;

                    l_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_step = l_step + 1;

                    if (l_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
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

                try
                {
                    l_meldungen                   = l_meldungen + 1;
                    l_ok_adapter_aufrufen         = false;
                    l_fb_transaction              = null;
                    // The transaction is begun here on the connection and added to the database
                    // object's l_liste_fb_transactions. The command below is bound to it.
                    l_fb_transaction              = l_fb_datenbank.p_fb_connection.BeginTransaction();
                    l_fb_datenbank.l_liste_fb_transactions.Add(l_fb_transaction);
                    l_ok_adapter_aufrufen         = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                l_step = l_step + 1;

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_fb_command            = null;
                l_fb_command            = new FbCommand();
                l_fb_datenbank.l_liste_fb_commands.Add(l_fb_command);
                l_fb_command.CommandText = l_sql_string;
                l_fb_command.Connection = l_fb_datenbank.p_fb_connection;

                // The transaction is attached when BeginTransaction succeeded. Otherwise the
                // method has already stopped before reaching this point.
                if (l_fb_transaction != null)
                {
                    l_fb_command.Transaction = l_fb_transaction;
                }

                try
                {
                    l_meldungen                   = l_meldungen + 1;
                    l_ok_adapter_aufrufen         = false;
                    l_anzahl                      = 0;
                    // The statement runs once through ExecuteNonQuery inside the transaction
                    // before the reader runs it again.
                    l_anzahl                      = l_fb_command.ExecuteNonQuery();
                    l_ok_adapter_aufrufen         = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                l_step = l_step + 1;

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_meldungen                   = l_meldungen + 1;
                    l_ok_adapter_aufrufen         = false;
                    l_fb_data_reader              = null;
                    // The reader runs in the same transaction, which the commit below ends.
                    l_fb_data_reader              = l_fb_command.ExecuteReader();
                    l_ok_adapter_aufrufen         = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                if (l_ok_adapter_aufrufen == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                l_step = l_step + 1;

                if (l_fb_data_reader == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_byte_array = null;
                // Starts as an empty array. That is what the method returns when the query yields
                // no rows or the field is NULL in the first row, provided the commit succeeds.
                l_byte_array = new byte[0];

                // Each row overwrites the array, so only the last row read before the loop ends is
                // kept.
                while (l_fb_data_reader.Read() == true)
                {
                    l_is_row = false;
                    l_is_row = l_fb_data_reader.HasRows;
                    l_field_count = 0;
                    l_field_count = l_fb_data_reader.FieldCount;
                    l_dbnull = false;
                    // IsDBNull is tested first, so a NULL field is never passed to GetBytes. The
                    // break leaves only the while loop, and the commit below still runs.
                    l_dbnull = l_fb_data_reader.IsDBNull(l_index_auszulesendes_feld);

                    if (l_dbnull == true)
                    {
                        break;
                    }

                    try
                    {
                        l_meldungen                   = l_meldungen + 1;
                        l_ok_adapter_aufrufen         = false;
                        l_akt_segment_size            = 0;

                        // With a null buffer, GetBytes copies nothing and returns the field's
                        // total length in bytes. That length sizes the array.
                        l_akt_segment_size =
                            l_fb_data_reader.GetBytes(l_index_auszulesendes_feld,
                            // feldindex beginnt bei null
                            0,
                            null,
                            0,
                            0);


                        l_ok_adapter_aufrufen         = true;

                    }
                    catch (Exception l_exception) //---
                    {
                        cls_try.p_f_err(l_exception,
                                        true,
                                        true,
                                        false,
                                        $"{l_meldungen}");
                    }

                    l_step = l_step + 1;

                    if (l_ok_adapter_aufrufen == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // A new array is allocated only when the length differs from the current one.
                    // For rows of 10, 10 and 25 bytes, 10 bytes are allocated once and reused,
                    // then 25 are allocated; the result holds the third row.
                    if (l_akt_segment_size != l_byte_array.Length)
                    {
                        l_byte_array = new byte[l_akt_segment_size];
                    }

                    try
                    {
                        l_meldungen                     = l_meldungen + 1;
                        l_ok_adapter_aufrufen           = false;

                        // A field of length zero is not read, and the array is then empty.
                        if (l_akt_segment_size != 0)
                        {
                            // Reads the whole field from offset 0 into the array. The return
                            // value, the number of bytes copied, overwrites l_akt_segment_size.
                            l_akt_segment_size =
                                l_fb_data_reader.GetBytes(l_index_auszulesendes_feld,
                                                          // Spaltenindex beginnt bei null
                                                          0,
                                                          l_byte_array,
                                                          0,
                                                          l_byte_array.Length);
                        }


                        l_ok_adapter_aufrufen           = true;
                    }
                    catch (Exception l_exception) //---
                    {
                        cls_try.p_f_err(l_exception,
                                        true,
                                        true,
                                        false,
                                        $"{l_meldungen}");
                    }

                    l_step = l_step + 1;

                    if (l_ok_adapter_aufrufen == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // A stop inside the row loop leaves the work block here, before the commit, and
                // the method returns null.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Commit
                if (l_ok_adapter_aufrufen == true)
                {
                    // The commit runs when the last step before it succeeded. That includes a
                    // result with no rows and a loop ended by a NULL field.
                    try
                    {
                        l_meldungen                     = l_meldungen + 1;
                        l_ok_adapter_aufrufen           = false;
                        l_fb_transaction.Commit();
                        l_ok_adapter_aufrufen           = true;
                    }
                    catch (Exception l_exception) //---
                    {
                        cls_try.p_f_err(l_exception,
                                        true,
                                        true,
                                        false,
                                        $"{l_meldungen}" + " - " + l_exception.Message);
                    }

                    l_step = l_step + 1;

                    if (l_ok_adapter_aufrufen == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }
                }

                // Reached with the flag false after a failed commit. The user is warned with the
                // text from pc_txt, and then the transaction is rolled back.
                if (l_ok_adapter_aufrufen == false)
                {
                    l_string1 = string.Empty;
                    l_string1 = l_string1 +
                                pc_txt.fehler_beim_festschreiben_sql_string;
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_string1, true);

                    try
                    {
                        l_meldungen                     = l_meldungen + 1;
                        l_ok_adapter_aufrufen           = false;
                        // A failed rollback is reported with its own l_meldungen number and also
                        // sets the stop flag.
                        l_fb_transaction.Rollback();
                        l_ok_adapter_aufrufen           = true;
                    }
                    catch (Exception l_exception) //---
                    {
                        cls_try.p_f_err(l_exception,
                                        true,
                                        true,
                                        false,
                                        $"{l_meldungen}");
                    }

                    l_step = l_step + 1;

                    if (l_ok_adapter_aufrufen == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Reached when no step set the stop flag. The array is copied into the return
                // variable here, and l_byte_array is cleared in the cleanup.
                l_byte_array1 = l_byte_array;
            }

            l_for_next_3 = 0;

            if (l_fb_data_reader != null)
            {
                if (l_fb_data_reader.IsClosed == false)
                {
                    l_fb_data_reader.Close();
                }
            }

            // Decided by the transaction's isolation level alone: any level other than
            // ReadCommitted leads to Rollback and a warning box. The outcome of the commit above
            // is not tested here.
            if (l_fb_transaction != null)
            {
                if (l_fb_transaction.IsolationLevel != System.Data.IsolationLevel.ReadCommitted)
                {
                    l_fb_transaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(
                        "FBTransaction wurde rückgängig gemacht (Rollback).", true);
                }
            }

            // Reader, command and transaction are passed to the disposal helpers after the reader
            // has been closed above.
            l_fb_data_reader = cls_dispose.p_f_dispose_fb_datareader(l_fb_data_reader);
            l_fb_command     = cls_dispose.p_f_dispose_fb_command(l_fb_command);
            l_fb_transaction = cls_dispose.p_f_dispose_fb_transaction(l_fb_transaction);
            l_datatable      = cls_dispose.p_f_dispose_cls_datatable(l_datatable);

            l_fb_command     = null;
            l_fb_data_reader = null;
            l_fb_transaction = null;
            l_datatable      = null;
            l_byte_array     = null;

            return l_byte_array1;
        }
        // *********************************************************
        internal static object? p_f_fb_wert_auslesen(
            cls_fb_datenbank      l_fb_datenbank,
            FbTransaction? l_fb_transaction,
                string              l_sql_string)
        //---------------------------------------------------
        {
            // Runs a query through ExecuteScalar and returns the first column of the first row. It
            // returns null when the result is empty or a step fails. The given transaction is used
            // when one is passed.
            cls_startwerte.p_v_default();

            FbCommand? l_fb_command       = null;

            object? l_object1      = null;

            // True after the command is set up, and again after ExecuteScalar returns without
            // throwing.
            bool l_ok_commit_execute = false;
            bool l_ok       = false;

            object? l_object_result = null;

            int l_meldungen = 0;
            int l_step      = 0;

            l_object_result = null;

            byte l_for_next       = 1;
            byte l_for_next_break = l_for_next;

            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {
                l_step = l_step + 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_step = l_step + 1;

                // Passes false as the first argument, as in the other transaction checks. The
                // command then runs without a transaction when the flag stays clear.
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_step = l_step + 1;

                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_break = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_3 = 1;

            for (; l_for_next_3 == l_for_next; l_for_next_3++)
            {
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_ok = false;

                    l_ok = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    l_step = l_step + 1;

                    if (l_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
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

                // A new command for each call, registered in l_liste_fb_commands and disposed at
                // the end of this method.
                l_fb_command = null;
                l_fb_command = new FbCommand();
                l_fb_datenbank.l_liste_fb_commands.Add(l_fb_command);

                try
                {
                    l_meldungen                    = l_meldungen + 1;
                    l_ok_commit_execute            = false;
                    l_fb_command.CommandText       = l_sql_string;
                    l_fb_command.Connection        = l_fb_datenbank.p_fb_connection;

                    // Only a non-null transaction is attached. Callers in this class pass null or
                    // their own caller's transaction.
                    if (l_fb_transaction != null)
                    {
                        l_fb_command.Transaction = l_fb_transaction;
                    }

                    l_ok_commit_execute            = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_try.p_f_err(l_exception,
                                    true,
                                    true,
                                    false,
                                    $"{l_meldungen}");
                }

                l_step = l_step + 1;

                if (l_ok_commit_execute == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_meldungen                    = l_meldungen + 1;
                    l_ok_commit_execute            = false;
                    l_object1                      = null;
                    // ExecuteScalar returns null for an empty result and DBNull.Value for a NULL
                    // in the first column. DBNull is not null, so it passes the check below and is
                    // returned to the caller.
                    l_object1                      = l_fb_command.ExecuteScalar();
                    l_ok_commit_execute            = true;
                }
                catch (Exception l_exception) //---
                {
                    cls_exception.p_f_exception(l_exception,
                                                true,
                                                $"{l_step}");
                }

                if (l_ok_commit_execute == false)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_sql_string);
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_step = l_step + 1;

                // An empty result is passed to cls_stop.p_f_err with all three flags false, and
                // its return value still becomes the shared stop flag. Some callers read that flag
                // right after calling this method.
                if (l_object1 == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                          false,
                                                                          false,
                                                                          $"{l_step}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Set only when the scalar was non-null and no stop occurred.
                l_object_result = l_object1;
            }

            l_for_next_3 = 0;

            l_fb_command = cls_dispose.p_f_dispose_fb_command(l_fb_command);

            l_fb_command = null;
            l_object1    = null;

            return l_object_result;
        }  //#----------------------------------------------
        // *********************************************************
        internal static object? p_f_fb_rdb_blob_segment_size_zu_tabelle_und_spalte_name(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            object  l_fb_rdb_spalten_nummer)
        //---------------------------------------------------
        {
            // Looks up RDB$SEGMENT_LENGTH in RDB$FIELDS for the entry whose RDB$FIELD_NAME equals
            // the argument. The argument therefore takes a domain name, such as the
            // RDB$FIELD_SOURCE value returned by
            // p_f_fb_rdb_spalten_nummer_zu_tabelle_und_spalte_name. The result is null when
            // nothing is found.
            cls_startwerte.p_v_default();
            object?  l_object1 = null;
            string? l_string1 = null;
            object? l_object_result = null;

            l_object_result = null;
            l_string1 = string.Empty;

            // The argument is converted to text and its quotes are doubled before it is placed in
            // the SQL literal, so any object can be passed.
            l_string1 = $"SELECT \"RDB$SEGMENT_LENGTH\" " +
                        $"FROM \"RDB$FIELDS\" WHERE " +
                        $"\"RDB$FIELD_NAME\" = " +
                        $"'{p_f_sql_text_maskieren(l_fb_rdb_spalten_nummer)}';";

            l_object1 = null;
            // No transaction is passed. The scalar query runs against the database object of the
            // given table.
            l_object1 =
                p_f_fb_wert_auslesen(l_fb_tabelle_basis.p_fb_datenbank,
                                     null,
                                     l_string1);

            // A null result is passed back unchanged. A DBNull from a NULL segment length is
            // returned as the value.
            if (l_object1 == null)
            {
                return l_object_result;
            }

            l_object_result = l_object1;

            return l_object_result;
        }  //#----------------------------------------------
        // *********************************************************
        internal static object? p_f_fb_rdb_spalten_nummer_zu_tabelle_und_spalte_name(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            string                l_spalte_name)
        //---------------------------------------------------
        {
            // Returns the trimmed RDB$FIELD_SOURCE of one column of the given table, found by
            // table name and column name in RDB$RELATION_FIELDS. The result is null when the
            // lookup finds no row, more than one row, or an empty value.
            cls_startwerte.p_v_default();

            cls_datatable? l_tabelle = null;

            string? l_string1       = null;
            string? l_string2       = null;
            object? l_object_result = null;

            int l_return_i     = 0;
            int l_stacktrace_i = 0;

            l_object_result = null;

            l_string1 = string.Empty;

            // Both names are put into the SQL with their quotes doubled.
            l_string1 = $"SELECT \"RDB$FIELD_SOURCE\" FROM " +
                        $"\"RDB$RELATION_FIELDS\" WHERE " +
                        $"\"RDB$RELATION_NAME\" = " +
                        $"'{p_f_sql_text_maskieren(l_fb_tabelle_basis.p_name)}' AND " +
                        $"\"RDB$FIELD_NAME\" = " +
                        $"'{p_f_sql_text_maskieren(l_spalte_name)}';";

            l_tabelle = null;
            // Uses the data-reader overload without a transaction and without a base table, so no
            // column correction is applied.
            l_tabelle =
                p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank,
                                                         null,
                                                         l_string1,
                                                         null);

            l_stacktrace_i = l_stacktrace_i + 1;

            // A null table means the reader method stopped. The stop flag then causes the early
            // return below.
            if (l_tabelle == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                      true,
                                                                      false,
                                                                      $"{l_stacktrace_i}");
            }

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return l_object_result;
            }

            l_return_i = 0;
            l_return_i = l_tabelle.Rows.Count;

            // Exactly one row is required. Zero rows, as for a column name that does not exist,
            // return null without setting the stop flag.
            if (l_return_i != 1)
            {
                return l_object_result;
            }

            l_string2 = string.Empty;
            // Row 0, column 0 holds RDB$FIELD_SOURCE. Trim removes its blank padding, and a value
            // that is empty after trimming returns null.
            l_string2 = Convert.ToString(l_tabelle.Rows[0][0]);
            l_string2 = l_string2.Trim();

            if (string.IsNullOrEmpty(l_string2))
            {
                return l_object_result;
            }

            l_object_result = l_string2;
            l_tabelle       = cls_dispose.p_f_dispose_cls_datatable(l_tabelle);

            l_tabelle = null;

            return l_object_result;
        }  //#----------------------------------------------
        // *********************************************************
        internal static object p_f_fb_rdb_character_set_id_zu_rdb_spalte_nummer(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            object  l_fb_rdb_spalten_nummer)
        //----------------------------------------------
        {
            // Returns the RDB$CHARACTER_SET_ID of the RDB$FIELDS entry with the given field name,
            // as the scalar object p_f_fb_wert_auslesen delivers, or null when nothing is found.
            cls_startwerte.p_v_default();
            object? l_result   = null;
            object? l_wert = null;

            string? l_sql_string         = null;

            l_wert = null;
            l_sql_string  = string.Empty;
            // The argument is put into the SQL as a quoted literal, with its quotes doubled.
            l_sql_string  = $"SELECT \"RDB$CHARACTER_SET_ID\" " +
                            $"FROM \"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" " +
                            $"= '{p_f_sql_text_maskieren(l_fb_rdb_spalten_nummer)}';";

            l_result = null;
            l_result =
                p_f_fb_wert_auslesen(l_fb_tabelle_basis.p_fb_datenbank,
                                     null,
                                     l_sql_string);

            // Null from the scalar query is passed back as null. A DBNull for a field without a
            // character set is returned as the value.
            if (l_result == null)
            {
                return l_wert;
            }

            l_wert = l_result;

            l_result   = null;

            return l_wert;
        }  //#----------------------------------------------
        // *********************************************************
        internal static string? p_f_fb_rdb_character_set_string_zu_rdb_spalte_nummer(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            object l_fb_rdb_spalten_nummer)
        //----------------------------------------------
        {
            // Resolves a field's character set name in two scalar queries. The first reads
            // RDB$CHARACTER_SET_ID from RDB$FIELDS by field name; the second reads
            // RDB$CHARACTER_SET_NAME from RDB$CHARACTER_SETS for that id. The result is the
            // trimmed name, or null when either step finds nothing.
            cls_startwerte.p_v_default();
            object? l_result      = null;
            object? l_result_zwei = null;

            string? l_sql_string = null;
            string? l_result_string = null;

            l_result_string = null;
            l_sql_string  = string.Empty;
            // First query: the character set id of the field.
            l_sql_string  = $"SELECT " +
                            $"\"RDB$CHARACTER_SET_ID\" FROM " +
                            $"\"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" = '{p_f_sql_text_maskieren(l_fb_rdb_spalten_nummer)}';";

            l_result = null;
            l_result =
                p_f_fb_wert_auslesen(
                    l_fb_tabelle_basis.p_fb_datenbank,
                    null,
                    l_sql_string);

            // Without an id the second query is not sent.
            if (l_result == null)
            {
                return l_result_string;
            }

            l_sql_string  = string.Empty;
            // The id from the first query is converted to text, has its quotes doubled, and is
            // written as a quoted literal. The comparison with the numeric RDB$CHARACTER_SET_ID
            // column is left to the database.
            l_sql_string  = $"SELECT " +
                            $"\"RDB$CHARACTER_SET_NAME\" FROM " +
                            $"\"RDB$CHARACTER_SETS\" WHERE " +
                            $"\"RDB$CHARACTER_SET_ID\" = '{p_f_sql_text_maskieren(l_result)}';";

            l_result_zwei = null;
            l_result_zwei =
                p_f_fb_wert_auslesen(
                    l_fb_tabelle_basis.p_fb_datenbank,
                    null,
                    l_sql_string);

            // No matching character set row returns null.
            if (l_result_zwei == null)
            {
                return l_result_string;
            }

            // Trim removes the blank padding of the catalog name before it is returned.
            l_result_string = Convert.ToString(l_result_zwei).Trim();
            l_result        = null;

            l_result_zwei   = null;

            return l_result_string;
        }  //#----------------------------------------------
        // *********************************************************
        internal static DataTable p_f_spaltennamen_korrektur(
            cls_fb_datenbank      l_fb_datenbank      ,
            cls_fb_tabelle_basis? l_fb_tabelle_basis  ,
                DataTable           l_tabelle)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 12;

            // Renames the columns of a plain DataTable in place to catalog names of the given
            // table, matching column i to RDB$FIELD_POSITION i. It returns the same table, or the
            // argument unchanged when the database, base table or table is null or the ODS version
            // is not above 12.
            cls_startwerte.p_v_default();

            object? l_wert            = null;
            string? l_sql_string      = null;
            string? l_base_table_name = null;
            string? l_ausgegebener_string    = null;

            // Counts the columns visited and serves as the catalog position queried for each one,
            // starting at 0.
            int l_akt_segment_size = 0;

            // Each null argument returns the table as passed, without a report or a change to the
            // stop flag.
            if (l_fb_datenbank == null)
            {
                return l_tabelle;
            }

            if (l_fb_tabelle_basis == null)
            {
                return l_tabelle;
            }

            if (l_tabelle == null)
            {
                return l_tabelle;
            }

            // Spaltennamen an proper encoding angepasst 12.05.2019
            if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
            {
                // The base table was already checked for null above, so only the ODS version
                // decides whether any renaming happens.
                if (l_fb_tabelle_basis != null)
                {
                    l_base_table_name = string.Empty;
                    l_base_table_name = l_fb_tabelle_basis.p_name;

                    // One scalar query per column, so a table with 20 columns sends 20 queries.
                    foreach (DataColumn l_datacolumn in l_tabelle.Columns)
                    {
                        l_sql_string = string.Empty;
                        // Looks up the field name at the current position of the base table,
                        // without a transaction.
                        l_sql_string =
                            $"SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' AND \"RDB$FIELD_POSITION\" = {l_akt_segment_size};";

                        l_wert = null;
                        l_wert =
                            p_f_fb_wert_auslesen(l_fb_datenbank,
                                                 null,
                                                 l_sql_string);
                        if (l_wert == null)
                        {
                            cls_meldungen.p_v_todo();
                        }

                        if (l_wert != null)
                        {
                            l_ausgegebener_string      = string.Empty;
                            l_ausgegebener_string      =
                                Convert.ToString(l_wert).Trim();

                            // Rename rule: the catalog name must be longer than the current name
                            // and start with the current name minus its last two characters. For
                            // column ORDER_DAT (9 characters) and catalog name ORDER_DATE_TIME
                            // (15), the prefix ORDER_D matches and the column is renamed.
                            if (l_ausgegebener_string.Length >
                                l_datacolumn.ColumnName.Length)
                            {
                                // Math.Max keeps the substring length at zero or more. A column
                                // name of two characters or fewer therefore gives an empty prefix,
                                // and any longer catalog name at that position is taken.
                                if (l_ausgegebener_string.StartsWith(
                                        l_datacolumn.ColumnName
                                            .Substring(0,
                                                       Math.Max(0, l_datacolumn.ColumnName
                                                           .Length - 2))))
                                {
                                    // Setting ColumnName to a name another column already has
                                    // makes the DataTable throw DuplicateNameException.
                                    l_datacolumn.ColumnName = l_ausgegebener_string;
                                }
                            }
                        }

                        // The position advances for every column, renamed or not, so the column
                        // order has to follow the field positions of the base table.
                        l_akt_segment_size = l_akt_segment_size + 1;
                    }
                }
            }

            l_wert = null;

            return l_tabelle;
        }  //#----------------------------------------------
        // *********************************************************
        internal static cls_datatable? p_f_spaltennamen_korrektur(
            cls_fb_datenbank      l_fb_datenbank     ,
            FbTransaction?          l_fb_transaction,
            cls_fb_tabelle_basis? l_fb_tabelle_basis,
            cls_datatable?      l_tabelle           ,
            string?               l_sql_string_uebergabe)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 12;

            // Corrects the column names of a cls_datatable from the catalog in two passes. The
            // first pass walks the columns by position and only checks whether a fitting catalog
            // name is already used by another column; if so, it shows a message, sets the stop
            // flag and returns null. The second pass reads all field positions, requires one per
            // column, and renames columns whose catalog name is longer than 30 characters under
            // the same prefix rule.
            cls_startwerte.p_v_default();

            cls_datatable? l_tabelle1   = null;
            DataColumn?  l_datacolumn = null;
            DataRow?     l_datarow    = null;

            object? l_object               = null;

            string? l_sql_string           = null;
            string? l_base_table_name      = null;
            string? l_ausgegebener_string  = null;
            string? l_ausgegebener_string2 = null;
            string? l_spaltenname          = null;

            int l_akt_segment_size = 0;
            int l_akt_segment_nr   = 0;
            int l_min_laenge       = 0;
            int l_index            = 0;
            int l_stacktrace_i     = 0;

            byte l_for_next       = 1;
            byte l_for_next_break = l_for_next;

            // Guard block. It returns the table unchanged for a null database, base table or
            // table, and for SQL text that is given but lacks " * ". A null or empty SQL text goes
            // on to the correction.
            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {
                if (l_fb_datenbank == null)
                {
                    return l_tabelle;
                }

                if (l_fb_tabelle_basis == null)
                {
                    return l_tabelle;
                }

                if (l_tabelle == null)
                {
                    return l_tabelle;
                }

                // Callers pass the query they ran, so only star queries reach the catalog lookups.
                // Explicit column lists are left as the reader named them.
                if (String.IsNullOrEmpty(l_sql_string_uebergabe) == false)
                {
                    if (l_sql_string_uebergabe.Contains(" * ") == false)
                    {
                        return l_tabelle;
                    }
                }
            }

            l_for_next_break = 0;

            // If the stop flag is already set when the checks end, the work block is skipped and
            // the table comes back unchanged.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_3 = 1;

            for (; l_for_next_3 == l_for_next; l_for_next_3++)
            {
                // Spaltennamen an proper encoding angepasst 12.05.2019
                if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
                {
                    l_base_table_name = string.Empty;
                    l_base_table_name = l_fb_tabelle_basis.p_name;

                    // First pass: positions 0, 1, 2 and so on are paired with the columns in
                    // order, with one scalar query each. No column is renamed in this pass.
                    foreach (DataColumn l_alter_spaltenname in l_tabelle.Columns)
                    {
                        l_sql_string = string.Empty;
                        // Same query as in the DataTable overload, but run on the caller's
                        // transaction.
                        l_sql_string =
                            $"SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' AND \"RDB$FIELD_POSITION\" = {l_akt_segment_size};";

                        l_object = null;

                        l_object =
                            p_f_fb_wert_auslesen(l_fb_datenbank,
                                                 l_fb_transaction,
                                                 l_sql_string);

                        // A position with no catalog row is passed over. The lookup itself may
                        // still have set the stop flag, and that is read only inside the branch
                        // below.
                        if (l_object != null)
                        {
                            l_ausgegebener_string = string.Empty;
                            l_ausgegebener_string = Convert.ToString(l_object).Trim();

                            // Same prefix rule as the DataTable overload: the catalog name must be
                            // longer, and must start with the current name minus two characters.
                            if (l_ausgegebener_string.Length > l_alter_spaltenname.ColumnName.Length)
                            {
                                if (l_ausgegebener_string.StartsWith(
                                        l_alter_spaltenname.ColumnName
                                            .Substring(0,
                                                       Math.Max(0, l_alter_spaltenname.ColumnName
                                                           .Length - 2))))
                                {
                                    // The message box is shown before the stop flag is set.
                                    // Returning null signals the duplicate to callers such as
                                    // p_f_fb_db_daten_auslesen, whose own null check then stops
                                    // too.
                                    if (
                                        l_tabelle.Columns.Contains(
                                            l_ausgegebener_string) ==
                                        true)
                                    {
                                        l_ausgegebener_string2 = string.Empty;
                                        l_ausgegebener_string2 =
                                            l_ausgegebener_string2 +
                                            "Dieser Spaltenname existiert bereits in der Tabelle:" +
                                            Environment.NewLine;
                                        l_ausgegebener_string2 =
                                            l_ausgegebener_string2 + "- " +
                                            l_ausgegebener_string +
                                            Environment.NewLine;
                                        l_ausgegebener_string2 =
                                            l_ausgegebener_string2 +
                                            "Die Funktion wird abgebrochen.";
                                        cls_msgbox.p_f_frm_msgbox_error_ok(
                                            l_ausgegebener_string2,
                                            true);
                                    }

                                    l_stacktrace_i = l_stacktrace_i + 1;

                                    if (
                                        l_tabelle.Columns.Contains(
                                            l_ausgegebener_string) ==
                                        true)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(
                                            true,
                                            true,
                                            false,
                                            $"{l_stacktrace_i}");
                                    }

                                    // Returns null directly from inside the loop, so the catalog
                                    // table of the second pass is not created.
                                    if (cls_statics.p_eigenschaften.p_stop == true)
                                    {
                                        return null;
                                    }
                                }
                            }
                        }

                        l_akt_segment_size = l_akt_segment_size + 1;
                    }
                }

                if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
                {
                    l_base_table_name = string.Empty;
                    l_base_table_name = l_fb_tabelle_basis.p_name;
                    l_sql_string      = string.Empty;
                    // Second pass: the base table's fields in position order, read on the same
                    // transaction.
                    l_sql_string      =
                        $"SELECT \"RDB$FIELD_POSITION\", \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' ORDER BY \"RDB$FIELD_POSITION\";";

                    l_tabelle1 = null;
                    l_tabelle1 =
                        p_f_fb_db_daten_auslesen(l_fb_datenbank,
                                                 l_fb_transaction,
                                                 l_sql_string,
                                                 null);

                    l_stacktrace_i = l_stacktrace_i + 1;

                    if (l_tabelle1 == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(
                            true,
                            true,
                            false,
                            $"{l_stacktrace_i}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        // Leaving the work block here sends the method to its cleanup, which
                        // returns the table with no second-pass renames.
                        break;
                    }

                    // A count mismatch, such as a SELECT * over a join that returns more columns
                    // than the base table has fields, returns the table without second-pass
                    // renames and without setting the stop flag.
                    if (l_tabelle1.Rows.Count != l_tabelle.Columns.Count)
                    {
                        return l_tabelle;
                    }

                    l_min_laenge = 0;
                    l_min_laenge = 30;

                    // Catalog row i is paired with column i, as the equal counts checked above
                    // allow.
                    for (l_index = 0; l_index < l_tabelle1.Rows.Count; l_index++)
                    {
                        l_datarow = null;
                        l_datarow = l_tabelle1.Rows[l_index];

                        l_spaltenname = string.Empty;
                        l_spaltenname = Convert.ToString(l_datarow[1]);
                        l_spaltenname = l_spaltenname.Trim();

                        // Names of 30 characters or fewer keep the column as it is, without
                        // another query.
                        if (l_spaltenname.Length > l_min_laenge)
                        {
                            l_akt_segment_nr = 0;
                            l_akt_segment_nr = Convert.ToInt32(l_datarow[0]);

                            l_datacolumn = null;
                            // The column at the same index as the catalog row is the one that may
                            // be renamed.
                            l_datacolumn = l_tabelle.Columns[l_index];

                            l_sql_string = string.Empty;
                            l_sql_string =
                                $"SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' AND \"RDB$FIELD_POSITION\" = {l_akt_segment_nr};";

                            l_object = null;
                            l_object =
                                p_f_fb_wert_auslesen(l_fb_datenbank,
                                                     l_fb_transaction,
                                                     l_sql_string);

                            if (l_object == null)
                            {
                                cls_meldungen.p_v_todo();
                            }

                            if (l_object != null)
                            {
                                l_ausgegebener_string = string.Empty;
                                l_ausgegebener_string = Convert.ToString(l_object).Trim();

                                if (l_ausgegebener_string.Length > l_datacolumn.ColumnName.Length)
                                {
                                    if (l_ausgegebener_string.StartsWith(
                                            l_datacolumn.ColumnName
                                                .Substring(0,
                                                           Math.Max(0, l_datacolumn.ColumnName
                                                               .Length - 2))))
                                    {
                                        // A fitting name already present as a column stops with a
                                        // message and returns null. Otherwise the column takes the
                                        // catalog name.
                                        if (l_tabelle.Columns.Contains(l_ausgegebener_string) == true)
                                        {
                                            l_ausgegebener_string2 = string.Empty;
                                            l_ausgegebener_string2 =
                                                l_ausgegebener_string2 +
                                                "Dieser Spaltenname existiert bereits in der Tabelle:" +
                                                Environment.NewLine;
                                            l_ausgegebener_string2 =
                                                l_ausgegebener_string2 + "- " +
                                                l_ausgegebener_string +
                                                Environment.NewLine;
                                            l_ausgegebener_string2 =
                                                l_ausgegebener_string2 +
                                                "Die Funktion wird abgebrochen.";
                                            cls_msgbox.p_f_frm_msgbox_error_ok(
                                                l_ausgegebener_string2,
                                                true);
                                        }

                                        l_stacktrace_i = l_stacktrace_i + 1;

                                        if (l_tabelle.Columns.Contains(l_ausgegebener_string) == true)
                                        {
                                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(
                                                true,
                                                true,
                                                false,
                                                $"{l_stacktrace_i}");
                                        }

                                        if (cls_statics.p_eigenschaften.p_stop == true)
                                        {
                                            return null;
                                        }

                                        // Renames in place. The table object passed in is the one
                                        // returned.
                                        l_datacolumn.ColumnName = l_ausgegebener_string;
                                    }
                                }
                            }
                        }
                    }

                    l_index = 0;
                }
            }

            l_for_next_3       = 0;

            l_tabelle1         = cls_dispose.p_f_dispose_cls_datatable(l_tabelle1);
            l_tabelle1         = null;
            l_datacolumn       = null;
            l_datarow          = null;
            l_object           = null;

            return l_tabelle;
        }  //#----------------------------------------------
        // *********************************************************
        internal static cls_datatable? p_f_spaltennamen_korrektur_v2(
            cls_fb_datenbank      l_fb_datenbank     ,
            FbTransaction?          l_fb_transaction,
            cls_fb_tabelle_basis? l_fb_tabelle_basis,
            cls_datatable?      l_tabelle           ,
            string?               l_sql_string_uebergabe)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 12;

            // Variant that treats the rows of the given table as column descriptions carrying a
            // ColumnName field, as a schema table does. For each catalog field whose name is
            // longer than 30 characters, the row at the same index gets the refetched name in
            // ColumnName when the prefix rule holds. The guards, the " * " test and the ODS check
            // are those of p_f_spaltennamen_korrektur.
            cls_startwerte.p_v_default();

            cls_datatable? l_datatable_ausgelesen = null;
            DataRow? l_datarow_bisher         = null;
            DataRow? l_datarow_result = null;

            object? l_value = null;

            string? l_sql_string = null;
            string? l_base_table_name = null;
            string? l_string_result = null;
            string? l_string2 = null;
            string? l_string3 = null;
            string? l_name_alter = null;

            int l_min_laenge = 0;

            int l_position = 0;

            int l_step = 0;
            int l_index = 0;

            byte l_for_next = 1;
            byte l_for_next_break = l_for_next;

            // Guard block: each null argument, or SQL text without " * ", returns the table
            // unchanged.
            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {
                if (l_fb_datenbank == null)
                {
                    return l_tabelle;
                }

                if (l_fb_tabelle_basis == null)
                {
                    return l_tabelle;
                }

                if (l_tabelle == null)
                {
                    return l_tabelle;
                }

                if (String.IsNullOrEmpty(l_sql_string_uebergabe) == false)
                {
                    if (l_sql_string_uebergabe.Contains(" * ") == false)
                    {
                        return l_tabelle;
                    }
                }
            }

            l_for_next_break = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_3 = 1;

            for (; l_for_next_3 == l_for_next; l_for_next_3++)
            {
                // Spaltennamen an proper encoding angepasst 12.05.2019
                if (l_fb_datenbank.p_fb_ods_version is > MIN_FB_ODS_VERSION)
                {
                    l_base_table_name = string.Empty;
                    l_base_table_name = l_fb_tabelle_basis.p_name;
                    l_sql_string = string.Empty;

                    l_sql_string =
                        $"SELECT \"RDB$FIELD_POSITION\", \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' ORDER BY \"RDB$FIELD_POSITION\";";

                    l_datatable_ausgelesen = null;

                    // The base table's catalog fields in position order, read on the caller's
                    // transaction.
                    l_datatable_ausgelesen =
                        p_f_fb_db_daten_auslesen(
                            l_fb_datenbank,
                            l_fb_transaction,
                            l_sql_string,
                            null);

                    l_step = l_step + 1;

                    // A null catalog read stops, and the work block is left with the table
                    // unchanged.
                    if (l_datatable_ausgelesen == null)
                    {

                        cls_statics.p_eigenschaften.p_stop =
                            cls_stop.p_f_err(true,
                                             true,
                                             false,
                                             $"{l_step}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_min_laenge = 0;
                    l_min_laenge = 30;

                    l_index = 0;

                    // nach Position in Zeilen sortiert
                    for (l_index = 0;
                         l_index < l_datatable_ausgelesen.Rows.Count; l_index++)
                    {
                        l_datarow_bisher = null;
                        l_datarow_bisher = l_datatable_ausgelesen.Rows[l_index];

                        l_string3 = string.Empty;
                        l_string3 = Convert.ToString(l_datarow_bisher[1]);
                        l_string3 = l_string3.Trim();

                        // Names of 30 characters or fewer are skipped without a query.
                        if (l_string3.Length <= l_min_laenge)
                        {
                            continue;
                        }

                        l_position = 0;
                        // The catalog's own position value is used in the refetch, not the loop
                        // index.
                        l_position = Convert.ToInt32(l_datarow_bisher[0]);

                        l_datarow_result = null;
                        // Row i of the given table is paired with catalog row i. Rows[i] throws
                        // when the given table has fewer rows than the base table has long-named
                        // fields up to that index.
                        l_datarow_result = l_tabelle.Rows[l_index];

                        l_sql_string = string.Empty;

                        l_sql_string =
                            $"SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE " +
                            $"\"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' " +
                            $"AND \"RDB$FIELD_POSITION\" = {l_position};";

                        l_value = null;

                        l_value =
                            p_f_fb_wert_auslesen(l_fb_datenbank,
                                                 l_fb_transaction,
                                                 l_sql_string);

                        if (l_value == null)
                        {
                            cls_meldungen.p_v_todo();
                        }

                        if (l_value != null)
                        {
                            l_string2 = string.Empty;
                            l_string2 = Convert.ToString(l_value).Trim();
                            l_name_alter = string.Empty;
                            // Reads the current name from the row's ColumnName field. A table
                            // without that column makes the indexer throw.
                            l_name_alter = Convert.ToString(l_datarow_result["ColumnName"]);

                            if (l_string2.Length > l_name_alter.Length)
                            {
                                if (l_string2.StartsWith(
                                        l_name_alter
                                            .Substring(0,
                                                       Math.Max(0, l_name_alter.Length - 2))))
                                {
                                    // The duplicate test looks at the table's own column names,
                                    // not at the ColumnName values stored in its rows.
                                    if (
                                        l_tabelle.Columns.Contains(l_string2) ==
                                        true)
                                    {
                                        l_string_result = string.Empty;
                                        l_string_result =
                                            l_string_result +
                                            $"Dieser Spaltenname existiert bereits in der " +
                                            $"Tabelle:" +
                                            Environment.NewLine;
                                        l_string_result =
                                            l_string_result + $"- {l_string2}" +
                                            Environment.NewLine;
                                        l_string_result =
                                            l_string_result +
                                            $"Die Funktion wird abgebrochen.";
                                        cls_msgbox.p_f_frm_msgbox_error_ok(
                                            l_string_result,
                                            true);
                                    }

                                    l_step = l_step + 1;

                                    if (
                                        l_tabelle.Columns.Contains(l_string2) ==
                                        true)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(
                                            true,
                                            true,
                                            false,
                                            $"{l_step}");
                                    }

                                    if (cls_statics.p_eigenschaften.p_stop ==
                                        true)
                                    {
                                        return null;
                                    }

                                    // Writes the new name into the row's ColumnName field. The
                                    // columns of the table itself are not renamed.
                                    l_datarow_result["ColumnName"] = l_string2;
                                }
                            }
                        }
                    }

                    l_index = 0;
                }
            }

            l_for_next_3   = 0;

            l_datatable_ausgelesen = cls_dispose.p_f_dispose_cls_datatable(l_datatable_ausgelesen);
            l_datatable_ausgelesen = null;
            l_datarow_bisher       = null;
            l_datarow_result       = null;
            l_value                = null;

            return l_tabelle;
        }  //#----------------------------------------------
        // *********************************************************
        internal static DataTable? p_f_schema_tabelle_korrigieren(
            cls_fb_datenbank      l_fb_datenbank      ,
            cls_fb_tabelle_basis? l_fb_tabelle_basis  ,
            DataTable           l_tabelle)
        //---------------------------------------------------
        {
            // Firebird ODS-Version
            const int MIN_FB_ODS_VERSION = 13;

            // Aligns a reader's schema table with the catalog of the given table. Each schema row
            // is paired by index with the base table's fields in position order. For tables and
            // views, the row's BaseTableName and column names are replaced by longer catalog names
            // under the prefix rule, and IsKey is set from a primary key analysis. The ODS
            // threshold here is 13, above that of the other corrections; below it the table comes
            // back unchanged.
            cls_startwerte.p_v_default();

            cls_liste_fb_primary_keys? l_liste_fb_primary_keys = null;

            cls_fb_spalte?       l_fb_spalte              = null;
            cls_datatable?     l_tabelle_fb             = null;
            DataRow?           l_datarow_original       = null;
            object?            l_value                  = null;

            string? l_base_table_name               = null;
            string? l_ausgegebener_string           = null;
            string? l_string4                    = null;
            string? l_position_string               = null;
            string? l_sql_string                    = null;
            string? l_name                          = null;
            string? l_name_alt                      = null;

            int l_primary_keys_anzahl = 0;
            int l_akt_zeile           = 0;
            int l_stacktrace_i        = 0;

            bool l_fehler                     = false;
            bool l_is_primary_key             = false;

            DataTable? l_temp_tabelle = null;

            l_temp_tabelle = null;

            byte l_for_next = 1;
            byte l_for_next_break = l_for_next;

            // Guard block: a null database, base table or table returns the argument unchanged.
            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {
                if (l_fb_datenbank == null)
                {
                    return l_tabelle;
                }

                if (l_fb_tabelle_basis == null)
                {
                    return l_tabelle;
                }

                if (l_tabelle == null)
                {
                    return l_tabelle;
                }
            }

            l_for_next_break = 0;

            // A stop flag already set here skips both the work block and the final block, so the
            // method returns null.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_3 = 1;

            for (; l_for_next_3 == l_for_next; l_for_next_3++)
            {
                // Below ODS 13 this break leaves only the work block. The final block still runs
                // and returns the table unchanged.
                if (l_fb_datenbank.p_fb_ods_version < MIN_FB_ODS_VERSION)
                {
                    break;
                }

                l_tabelle_fb                = null;
                l_base_table_name           = string.Empty;
                l_base_table_name           = l_fb_tabelle_basis.p_name;
                l_sql_string                = string.Empty;
                l_sql_string                =
                    $"SELECT \"RDB$FIELD_POSITION\", \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' ORDER BY \"RDB$FIELD_POSITION\";";

                l_tabelle_fb                = null;

                // Read without a transaction, through the DataSet-based overload.
                l_tabelle_fb                =
                    p_f_fb_db_daten_auslesen(l_fb_datenbank,
                                             null,
                                             l_sql_string,
                                             null);

                l_stacktrace_i              = l_stacktrace_i + 1;

                if (l_tabelle_fb == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // One schema row per result column must line up with one catalog field per
                // position. A count mismatch, such as a query that selects only some columns of
                // the table, shows an error box and sets the stop flag, and the method then
                // returns null.
                if (l_tabelle_fb.Rows.Count != l_tabelle.Rows.Count)
                {
                    l_ausgegebener_string = string.Empty;
                    l_ausgegebener_string =
                        l_ausgegebener_string +
                        "Beim Auslesen der Spaltennamen ist ein Fehler aufgetreten." +
                        Environment.NewLine;
                    l_ausgegebener_string =
                        l_ausgegebener_string +
                        "Die Funktion wird abgebrochen.";
                    cls_msgbox.p_f_frm_msgbox_error_ok(l_ausgegebener_string,
                                                     true,
                                                     null);
                }

                l_stacktrace_i = l_stacktrace_i + 1;

                if (l_tabelle_fb.Rows.Count != l_tabelle.Rows.Count)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_base_table_name = string.Empty;
                l_base_table_name = l_fb_tabelle_basis.p_name;
                l_fehler      = false;
                l_akt_zeile   = 0;

                // Schema row i is paired with catalog row i through l_akt_zeile. The required
                // schema columns are tested on each row, and a missing one sets l_fehler and ends
                // the loop.
                foreach (DataRow l_datarow in l_tabelle.Rows)
                {
                    // A schema table without BaseTableName fails on the first row, before any row
                    // is changed.
                    if (l_tabelle.Columns.Contains("BaseTableName") == false)
                    {
                        l_fehler = true;
                        break;
                    }

                    l_datarow_original = null;
                    l_datarow_original = l_tabelle_fb.Rows[l_akt_zeile];
                    l_akt_zeile        = l_akt_zeile + 1;

                    l_name_alt = null;
                    l_name_alt = Convert.ToString(l_datarow["BaseTableName"]);

                    // Table-name rule: the base table name must be longer than the stored one and
                    // start with the stored one minus its last two characters. For stored
                    // ORDER_HISTORY_AR (16) and base name ORDER_HISTORY_ARCHIVE (21), the prefix
                    // ORDER_HISTORY_ matches and the stored name is replaced.
                    if (l_base_table_name.Length > l_name_alt.Length)
                    {
                        if (l_base_table_name.StartsWith(
                                l_name_alt.Substring(0, l_name_alt.Length - 2)))
                        {
                            // TABLE and VIEW receive the same replacement. Any other table type
                            // keeps its stored name.
                            if (l_fb_tabelle_basis.p_fb_tabellen_typ ==
                                cls_fb_tabellen_typ.TABLE.p_name)
                            {
                                l_datarow["BaseTableName"] = l_base_table_name;
                            }
                            else if (l_fb_tabelle_basis.p_fb_tabellen_typ ==
                                     cls_fb_tabellen_typ.VIEW.p_name)
                            {
                                // 22.06.2020
                                l_datarow["BaseTableName"] = l_base_table_name;
                            }
                        }
                    }

                    // BaseColumnName and ColumnOrdinal are required on every row; either one
                    // missing ends the loop with l_fehler set.
                    if (l_tabelle.Columns.Contains("BaseColumnName") == false)
                    {
                        l_fehler = true;
                        break;
                    }

                    l_name = string.Empty;
                    l_name = Convert.ToString(l_datarow["BaseColumnName"]);

                    if (l_tabelle.Columns.Contains("ColumnOrdinal") == false)
                    {
                        l_fehler = true;
                        break;
                    }

                    l_position_string = string.Empty;
                    l_position_string =
                        Convert.ToString(l_datarow["ColumnOrdinal"]);

                    // The value just read from ColumnOrdinal is overwritten at once by the paired
                    // catalog row's RDB$FIELD_POSITION, so the lookup position comes from the
                    // catalog.
                    l_position_string = string.Empty;
                    l_position_string =
                        Convert.ToString(l_datarow_original["RDB$FIELD_POSITION"]);

                    l_sql_string = string.Empty;

                    // The position text is inserted without quotes, as a number, while the table
                    // name is quoted with its quotes doubled.
                    l_sql_string =
                        $"SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE " +
                        $"\"RDB$RELATION_NAME\" = '{p_f_sql_text_maskieren(l_base_table_name)}' AND " +
                        $"\"RDB$FIELD_POSITION\" = {l_position_string};";

                    l_value = null;

                    l_value =
                        p_f_fb_wert_auslesen(l_fb_datenbank,
                                             null,
                                             l_sql_string);

                    // Without a catalog hit, the schema's BaseColumnName stays the name used for
                    // the key checks below.
                    if (l_value == null)
                    {
                        cls_meldungen.p_v_todo();
                        l_string4 = l_name;
                    }

                    if (l_value != null)
                    {
                        l_string4   = string.Empty;
                        l_string4   = Convert.ToString(l_value).Trim();

                        // With a hit, the trimmed catalog name is used for the key checks even
                        // when the prefix rule rejects the rename. When the rule passes,
                        // BaseColumnName and ColumnName both take the catalog name, for tables and
                        // views.
                        if (l_string4.Length > l_name.Length)
                        {
                            if (l_string4.StartsWith(
                                    l_name.Substring(0, Math.Max(0, l_name.Length - 2))))
                            {
                                if (l_fb_tabelle_basis.p_fb_tabellen_typ ==
                                    cls_fb_tabellen_typ.TABLE.p_name)
                                {
                                    l_datarow["BaseColumnName"] = l_string4;
                                    l_datarow["ColumnName"]     = l_string4;
                                }
                                else if (l_fb_tabelle_basis.p_fb_tabellen_typ ==
                                         cls_fb_tabellen_typ.VIEW.p_name)
                                {
                                    l_datarow["BaseColumnName"] = l_string4;
                                    l_datarow["ColumnName"]     = l_string4;
                                }
                            }
                        }
                    }

                    // IsKey is required as well. A missing IsKey column ends the loop after this
                    // row's names were already corrected.
                    if (l_tabelle.Columns.Contains("IsKey") == false)
                    {
                        l_fehler = true;
                        break;
                    }

                    l_is_primary_key = false;

                    // The version is read again, this time from the table's own database object.
                    // Below 13 the schema's IsKey value is kept; otherwise the column is looked up
                    // by name in p_liste_fb_spalten and analysed by cls_code_fb_primary_key.
                    if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version <
                        MIN_FB_ODS_VERSION)
                    {
                        l_is_primary_key = Convert.ToBoolean(l_datarow["IsKey"]);
                    }
                    else
                    {
                        l_fb_spalte = null;
                        l_fb_spalte =
                            l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(
                                l_string4);

                        l_is_primary_key =
                            cls_code_fb_primary_key.p_f_fb_spalte_ist_key_analyse(
                                l_fb_tabelle_basis,
                                null,
                                l_fb_spalte,
                                l_string4);

                        // Only a positive analysis is written, so a schema row already marked
                        // IsKey keeps true.
                        if (l_is_primary_key == true)
                        {
                            l_datarow["IsKey"] = l_is_primary_key;
                        }
                    }

                    // A column already found to be a key skips the primary key list.
                    if (l_is_primary_key == true)
                    {
                        continue;
                    }

                    l_liste_fb_primary_keys = null;

                    // For every row that is not yet a key, the primary key list of the table is
                    // read again.
                    l_liste_fb_primary_keys =
                        cls_code_fb_tabelle.p_f_fb_primary_keys_auslesen(
                            l_fb_tabelle_basis);

                    l_stacktrace_i = l_stacktrace_i + 1;

                    // A null list sets the stop flag and ends the loop. The stop test after the
                    // error-message block then leaves the work block.
                    if (l_liste_fb_primary_keys == null)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                            cls_stop.p_f_err(true,
                                             true,
                                             false,
                                             $"{l_stacktrace_i}");
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_primary_keys_anzahl = 0;
                    l_primary_keys_anzahl = l_liste_fb_primary_keys.Count;

                    foreach (cls_fb_primary_key l_fb_primary_key in
                             l_liste_fb_primary_keys)
                    {
                        // The first primary key whose column name equals the catalog or schema
                        // name sets IsKey and ends the search.
                        if (l_fb_primary_key.p_fb_spalte_name == l_string4)
                        {
                            l_datarow["IsKey"] = true;
                            break;
                        }
                    }
                }

                // A missing schema column is reported once, after the loop, with an error box, and
                // then the stop flag is set.
                if (l_fehler == true)
                {
                    l_ausgegebener_string = string.Empty;
                    l_ausgegebener_string =
                        l_ausgegebener_string +
                        "Bei der Korrektur der Namen ist ein Fehler aufgetreten." +
                        Environment.NewLine;
                    l_ausgegebener_string =
                        l_ausgegebener_string +
                        "Die Funktion wird abgebrochen.";
                    cls_msgbox.p_f_frm_msgbox_error_ok(l_ausgegebener_string,
                                                     true,
                                                     null);
                }

                l_stacktrace_i = l_stacktrace_i + 1;

                if (l_fehler == true)
                {
                    cls_statics.p_eigenschaften.p_stop =
                        cls_stop.p_f_err(true,
                                         true,
                                         false,
                                         $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_3 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_2 = 1;

            // Final block. It returns the corrected table, which is the same object as the
            // argument, unless the stop flag was set; then null is returned.
            for (; l_for_next_2 == l_for_next; l_for_next_2++)
            {
                l_temp_tabelle = l_tabelle;
            }

            l_for_next_2 = 0;

            l_liste_fb_primary_keys = null;
            l_fb_spalte             = null;
            l_datarow_original      = null;
            l_value                 = null;
            l_name                  = null;
            l_name_alt              = null;

            return l_temp_tabelle;
        }  //#----------------------------------------------
        // *********************************************************
        internal static cls_datatable? p_f_schema_auslesen_incl_korrektur(
            cls_fb_datenbank       l_fb_datenbank      ,
            cls_fb_tabelle_basis l_fb_tabelle_basis  ,
                   FbDataReader     l_fb_datareader)
        //---------------------------------------------------
        {
            // Builds a corrected schema table from an open reader. It calls GetSchemaTable, passes
            // the result to p_f_schema_tabelle_korrigieren for the given base table, and converts
            // it into a cls_datatable. A null argument or a null result at any step sets the stop
            // flag, and the method returns null.
            cls_startwerte.p_v_default();

            cls_datatable? l_datatable_fb = null;

            DataTable? l_datatable_schema      = null;

            int l_stacktrace_i = 0;

            cls_datatable? l_datatable_schema_return = null;

            l_datatable_schema_return = null;

            byte l_for_next       = 1;
            byte l_for_next_break = l_for_next;

            for (; l_for_next == l_for_next_break; l_for_next_break++)
            {
                // Step numbers 1 to 3 identify a null database, base table or reader in reports.
                l_stacktrace_i = l_stacktrace_i + 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_stacktrace_i = l_stacktrace_i + 1;

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_stacktrace_i = l_stacktrace_i + 1;

                if (l_fb_datareader == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            l_for_next_break = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_for_next = 0;
            }

            byte l_for_next_4 = 1;

            for (; l_for_next_4 == l_for_next; l_for_next_4++)
            {
                l_datatable_schema = null;
                // GetSchemaTable describes the reader's result columns, one row per column,
                // without reading any data rows.
                l_datatable_schema = l_fb_datareader.GetSchemaTable();

                // Corrects the schema in place. A null return, caused by a stop inside the
                // correction, stops this method as well.
                l_datatable_schema = p_f_schema_tabelle_korrigieren(
                    l_fb_datenbank,
                    l_fb_tabelle_basis,
                    l_datatable_schema);

                l_stacktrace_i = l_stacktrace_i + 1;

                if (l_datatable_schema == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_datatable_fb = null;
                // Converts the corrected schema DataTable into the project's cls_datatable type.
                // That converted object becomes the return value.
                l_datatable_fb =
                    cls_konvertierung.p_f_datatable_zu_cls_datatable(
                        l_datatable_schema);

                l_stacktrace_i = l_stacktrace_i + 1;

                if (l_datatable_fb == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          $"{l_stacktrace_i}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Set only when both the correction and the conversion gave a non-null table.
                l_datatable_schema_return = l_datatable_fb;
            }

            l_for_next_4 = 0;

            l_datatable_fb     = cls_dispose.p_f_dispose_cls_datatable(l_datatable_fb);
            l_datatable_schema = cls_dispose.p_f_dispose_datatable(l_datatable_schema);

            l_datatable_fb     = null;
            l_datatable_schema = null;

            return l_datatable_schema_return;
        }
        // *********************************************************
        private static string p_f_sql_text_maskieren(object? l_wert)
        //---------------------------------------------------
        {
            // Doubles each single quote so the value can sit inside a quoted SQL string literal:
            // A'B becomes A''B. Convert.ToString turns null into an empty string and other
            // objects, such as numbers, into their text.
            return Convert.ToString(l_wert).Replace("'", "''");
        }
    }  //#----------------------------------------------

} // end_ns
