/*
 * Runs SQL text and prepared commands against the Firebird connection held by a cls_fb_datenbank
 * object, and reports each failed step through cls_stop.p_f_err into the shared stop flag
 * cls_statics.p_eigenschaften.p_stop. Most methods share one shape: a run-once loop checks the
 * inputs, then a second run-once loop, skipped when the stop flag is set, reopens the connection
 * if needed, applies dialect-1 conversion, records the SQL in the history and display, and
 * executes it. Several entry points build a command and a transaction and hand them to
 * p_f_fb_execute_non_query, which executes and then commits, or rolls back in test mode. Other
 * entry points execute inside a transaction supplied by the caller and leave committing to the
 * caller, which can use p_f_transaction_commit and p_f_transaction_rollback.
 */
namespace ns_gartaria
{
    using System;
    using System.Data;
    using System.Data.Sql;
    using System.Windows.Forms;

    using FirebirdSql.Data.FirebirdClient;
    using FirebirdSql.Data.Services;

    /// <summary>
    /// Declares no fields; the methods coordinate through cls_statics.p_eigenschaften and through
    /// the passed database object's connection, SQL history and command and transaction lists.
    /// </summary>
    class cls_fb_db_schreiben
    {
        /// <summary>
        /// SQL-String in eine Firebird-Datenbank schreiben. Die SQL-Befehle in dem SQL-String werden jeweils in einer eigenen Transaktion ausgeführt. 
        /// </summary>
        /// <param name="l_fb_datenbank"></param>
        /// <param name="l_sql_string"></param>
        /// <param name="l_testmodus"></param>
        /// <param name="l_einzel_modus"></param>
        /// <returns></returns>
        internal static bool p_f_sql_string_ausfuehren(cls_fb_datenbank l_fb_datenbank, string l_sql_string, bool l_testmodus = false, bool l_einzel_modus = false)
        {
            // Returns true only when the whole main pass finishes. With l_einzel_modus the text is
            // split and each piece runs in its own transaction through p_f_fb_execute_non_query,
            // which commits each piece, or rolls it back with l_testmodus, so earlier pieces stay
            // written when a later one fails. Without l_einzel_modus the whole text is sent as one
            // command. cls_startwerte.p_v_default is called first here, as in every method of this
            // class.
            cls_startwerte.p_v_default();

            FbCommand x_fb_command = null;
            FbTransaction x_fb_transaction = null;

            string[] x_liste_strings = null;
            string x_sql_string = null;
            string x_sql_string_trimmed = null;
            string x_test = null;
            int x_liste_strings_c = 0;

            // x_hauptschleife is the return value and becomes true only on the last line of the
            // main loop, so any break leaves it false.
            bool x_gelungen = false;
            bool x_hauptschleife = false;

            // x_gelungen_2 records whether the command and transaction block reached its end
            // without an exception.
            bool x_gelungen_2 = false;

            int x_i = 0;
            int x_i_c = 0;

            // Counts try blocks entered; the count is passed to cls_try.p_f_err as a label for the
            // failing attempt.
            int x_sql_try_c = 0;

            // Running step number, raised before each check and passed as text to
            // cls_stop.p_f_err. In the validation loop it is 1 for the null database, 2 for the
            // null connection and 3 for the empty SQL string, so a report of "3" names the empty
            // string check.
            int x_i_m = 0;


            // Run-once control: with x_do_einmal = 1, a loop that starts at 1 runs while its
            // counter equals 1, and the step 1 + 1 = 2 ends it, so the body runs exactly once and
            // break can leave it early. With x_do_einmal = 0 the test 1 == 0 fails, so the body is
            // skipped entirely.
            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_gelungen = false;
            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            // Validation pass: each failed check stores the result of cls_stop.p_f_err in the
            // shared stop flag and breaks. The null database check comes first because the checks
            // after it read members of l_fb_datenbank.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;



                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;



                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;



                // Both null and "" are rejected here; a string of only whitespace passes this
                // check.
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            // Clearing x_do_einmal when the stop flag is set makes the main loop condition 1 == 0
            // fail, so a validation failure skips all database work and the method returns false.
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}


            // Main pass, run at most once; every break below jumps to the cleanup after the loop
            // with x_hauptschleife still false.
            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {
                x_hauptschleife = false;
                // Any connection state other than Open is handed to cls_code_fb_verbindung for a
                // reopen before any command is built; a failed reopen is reported as a step and
                // ends the pass.
                if (!(l_fb_datenbank.p_fb_connection.State == System.Data.ConnectionState.Open))
                {
                    x_gelungen = false;

                    x_gelungen = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }


                // For a connection that uses SQL dialect 1, the text is rewritten by
                // cls_texte.p_f_sql_string_dialect_1 before it is recorded, displayed, split or
                // executed, so history and display show the converted form.
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1)
                {
                    l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string);
                }

                // The SQL history is written only while the shared setting
                // p_ini_sql_historie_schreiben is on.
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben)
                {
                    l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string);
                }

                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);

                // Without l_einzel_modus the whole text becomes a one-element array and is sent as
                // one command, inner semicolons included.
                if (!l_einzel_modus)
                {
                    x_liste_strings = null;
                    x_liste_strings = new string[] { l_sql_string };
                }


                // Split example where Environment.NewLine is "\r\n": "INSERT A;\r\nINSERT B" gives
                // ["INSERT A", "INSERT B"], and the completion step below turns these into "INSERT
                // A;" and "INSERT B;". A ';' followed by spaces before the line break does not
                // split the text.
                if (l_einzel_modus)
                {
                    x_test = string.Empty;
                    x_test = ";" + Environment.NewLine;
                    x_liste_strings = null;
                    x_liste_strings = System.Text.RegularExpressions.Regex.Split(l_sql_string, x_test, System.Text.RegularExpressions.RegexOptions.Multiline);

                    x_liste_strings_c = 0;
                    x_liste_strings_c = x_liste_strings.Length;

                    for (x_i = 0; x_i < x_liste_strings_c; x_i++)
                    {
                        x_sql_string = string.Empty;
                        x_sql_string = x_liste_strings[x_i];

                        x_sql_string_trimmed = string.Empty;
                        x_sql_string_trimmed = x_sql_string.Trim();

                        // Blank pieces, such as the "" that follows a final ';' and line break in
                        // "A;\r\n", stay in the array unchanged and are skipped later by the
                        // IsNullOrWhiteSpace test.
                        if (string.IsNullOrEmpty(x_sql_string_trimmed))
                        {
                            continue;
                        }

                        // Only pieces without a trailing ';' are replaced by their trimmed text
                        // plus ';'; pieces that already end in ';' keep their untrimmed original
                        // text.
                        if (!x_sql_string_trimmed.EndsWith(";"))
                        {
                            x_liste_strings[x_i] = x_sql_string_trimmed + ";";
                        }
                    }
                    x_i = 0;


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }



                x_liste_strings_c = 0;
                x_liste_strings_c = x_liste_strings.Length;

                x_fb_command = null;
                try
                {
                    x_sql_try_c = x_sql_try_c + 1;
                    x_gelungen_2 = false;

                    // One command is created per call and disposed by this using block; it is also
                    // added to the database object's command list, and it uses the shared
                    // connection of l_fb_datenbank.
                    using (x_fb_command = new FbCommand())
                    {
                        l_fb_datenbank.l_liste_fb_commands.Add(x_fb_command);

                        x_fb_command.Connection = l_fb_datenbank.p_fb_connection;



                        x_test = null;
                        x_i_c = 0;
                        x_i_c = x_liste_strings.Length;
                        // Each non-blank piece runs in its own transaction begun on the shared
                        // connection; the inner using block disposes that transaction when the
                        // piece is done or when the loop breaks.
                        for (x_i = 0; x_i < x_i_c; x_i++)
                        {
                            x_sql_string = null;
                            x_sql_string = x_liste_strings[x_i];

                            if (string.IsNullOrWhiteSpace(x_sql_string))
                            {
                                continue;
                            }


                            x_fb_transaction = null;
                            using (x_fb_transaction = l_fb_datenbank.p_fb_connection.BeginTransaction())
                            {
                                // Every transaction begun here is added to the database object's
                                // transaction list before it is used.
                                l_fb_datenbank.l_liste_fb_transactions.Add(x_fb_transaction);

                                if (x_fb_transaction != null)
                                {
                                    // The same command object is reused for every piece; only its
                                    // Transaction and CommandText change on each pass.
                                    x_fb_command.Transaction = x_fb_transaction;
                                }


                                x_fb_command.CommandText = x_sql_string;

                                x_gelungen = false;
                                // p_f_fb_execute_non_query runs the dialect conversion, history
                                // entry and display again for this piece, then executes it and
                                // commits its transaction, or rolls it back under l_testmodus. A
                                // false result is reported as a step and stops the loop.
                                x_gelungen = p_f_fb_execute_non_query(l_fb_datenbank, ref x_fb_command, l_testmodus);

                                x_i_m = x_i_m + 1;
                                if (!x_gelungen)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                                }

                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }

                                // After each piece, a transaction whose isolation level is
                                // anything other than ReadCommitted is rolled back and a warning
                                // box is shown; under ReadCommitted nothing more happens here.
                                if (x_fb_transaction != null)
                                {
                                    if (x_fb_transaction.IsolationLevel != IsolationLevel.ReadCommitted)
                                    {
                                        x_fb_transaction.Rollback();
                                        cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true);
                                    }
                                }
                            }
                        }
                        x_i = 0;


                        // A stop inside the statement loop leaves only that inner loop, so the
                        // flag is checked again to leave the using block and the main pass.
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }


                    // Reached only when no exception escaped the using block; the break just above
                    // also skips it, but in that case the stop flag is already set.
                    x_gelungen_2 = true;
                }

                catch (Exception exc)
                {
                    // Exceptions from creating the command or beginning a transaction land here;
                    // p_f_fb_execute_non_query catches its own. The failure is then reported once
                    // more as a step through x_gelungen_2 below.
                    cls_try.p_f_err(exc, true, true, false, string.Format("{0}", x_sql_try_c));
                }

                x_i_m = x_i_m + 1;
                if (!x_gelungen_2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                // x_gelungen holds the result of the last executed piece. When every piece was
                // blank it keeps its earlier value: false from initialisation, or true if the
                // connection had to be reopened and the reopen succeeded.
                x_i_m = x_i_m + 1;
                if (!x_gelungen)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_hauptschleife = true;
            }
            y_do_einmal = 0;

            // x_fb_transaction still refers to the last transaction begun in the loop, and the
            // same isolation-level rule is applied to it once more.
            if (x_fb_transaction != null)
            {
                if (x_fb_transaction.IsolationLevel != IsolationLevel.ReadCommitted)
                {
                    x_fb_transaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true);
                }
            }


            // The dispose helpers receive whatever the variables last held, which is null when no
            // command or transaction was created, and their return value is assigned back.
            x_fb_command = cls_dispose.p_f_dispose_fb_command(x_fb_command);
            x_fb_transaction = cls_dispose.p_f_dispose_fb_transaction(x_fb_transaction);


            x_fb_command = null;
            x_fb_transaction = null;


            x_liste_strings = null;


            return x_hauptschleife;
        }





        /// <summary>
        /// SQL-String mit einer übegebenen FBTransaction in eine Firebird-Datenbank schreiben.
        /// </summary>
        /// <param name="l_fb_datenbank"></param>
        /// <param name="l_fb_transaction"></param>
        /// <param name="l_sql_string"></param>
        /// <returns></returns>
        internal static bool p_f_sql_string_ausfuehren(cls_fb_datenbank l_fb_datenbank, FbTransaction l_fb_transaction, string l_sql_string)
        {
            // Executes l_sql_string as one command inside the caller's transaction
            // l_fb_transaction and neither commits nor rolls it back, so the transaction stays
            // open for the caller; p_f_transaction_commit and p_f_transaction_rollback can end it.
            // Returns true only when ExecuteNonQuery finished without an exception.
            cls_startwerte.p_v_default();

            FbCommand x_fb_command = null;

            // x_y receives the affected-row count from ExecuteNonQuery; the method returns only a
            // bool, not this count.
            int x_y = 0;
            bool x_hauptschleife = false;
            bool x_gelungen = false;
            bool x_gelungen_2 = false;

            int x_sql_try_c = 0;

            int x_i_m = 0;

            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_hauptschleife = false;

            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            // Same validation order as the other entry points, with one extra check for the
            // transaction between the connection check and the SQL string check.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;


                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;


                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                x_i_m = x_i_m + 1;


                // A missing transaction is reported with false as the first argument to
                // cls_stop.p_f_err, unlike every other check here. Whether the method stops
                // depends on the value p_f_err returns into the stop flag.
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                x_i_m = x_i_m + 1;


                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}

            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {
                // As in the other entry points, the connection is reopened before the text is
                // converted and executed.
                if (l_fb_datenbank.p_fb_connection.State != System.Data.ConnectionState.Open)
                {
                    x_gelungen = false;

                    x_gelungen = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }


                // Dialect conversion, history and display happen once here; this overload executes
                // the command itself and does not go through p_f_fb_execute_non_query.
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1) { l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string); }

                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) { l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string); }

                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);


                x_fb_command = null;
                try
                {
                    x_sql_try_c = x_sql_try_c + 1;
                    x_gelungen_2 = false;

                    // The using block disposes only the command; the caller's transaction is
                    // attached to it, and this method does not dispose the transaction.
                    using (x_fb_command = new FbCommand())
                    {
                        l_fb_datenbank.l_liste_fb_commands.Add(x_fb_command);

                        x_fb_command.Connection = l_fb_datenbank.p_fb_connection;
                        
                        if (l_fb_transaction != null) { x_fb_command.Transaction = l_fb_transaction; }

                        x_fb_command.CommandText = l_sql_string;

                        x_y = 0;
                        x_y = x_fb_command.ExecuteNonQuery();
                    }


                    x_gelungen_2 = true;
                }

                catch (Exception exc)
                {
                    // An execution error is reported with the try counter, and x_gelungen_2 stays
                    // false, which the step check below turns into a stop report.
                    cls_try.p_f_err(exc, true, true, false, string.Format("{0}", x_sql_try_c));
                }

                x_i_m = x_i_m + 1;
                if (!x_gelungen_2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                x_hauptschleife = true;
            }
            y_do_einmal = 0;

            // The using block has already disposed the command; the helper receives that same
            // reference.
            x_fb_command = cls_dispose.p_f_dispose_fb_command(x_fb_command);

            x_fb_command = null;


            return x_hauptschleife;
        }






        internal static bool p_f_sql_string_ausfuehren_v2(cls_fb_datenbank l_fb_datenbank, string l_sql_string, bool l_testmodus = false, bool l_einzel_modus = false)
        {
            // Runs every piece of l_sql_string on one command in a single transaction and commits
            // once at the end. A failing piece is logged, reported and rolls the whole transaction
            // back; l_testmodus rolls back even when every piece succeeded. Returns true when the
            // stop flag is still clear after both the execution phase and the commit phase; the
            // third run-once loop decides this.
            cls_startwerte.p_v_default();

            FbCommand x_fb_command = null;
            FbTransaction x_fb_transaction = null;

            object x_sender;

            string[] x_liste_strings = null;
            string x_sql_string = null;
            string x_sql_string_trimmed = null;
            string x_test = null;
            string x_fehlermeldung_kommando = null;
            int x_liste_strings_c = 0;

            bool x_gelungen = false;
            bool x_rueckgabe = false;

            // x_gelungen_sql_kommando follows the outcome of the most recent non-blank piece and
            // controls the commit. x_transaktion_beendet records that the transaction has already
            // been rolled back or committed, so the commit phase does not end it a second time.
            bool x_gelungen_sql_kommando = false;
            bool x_transaktion_beendet = false;
            bool x_gelungen_2 = false;

            int x_rowsAffected = 0;
            int x_i = 0;
            int x_i_c = 0;

            int x_sql_try_c = 0;

            int x_i_m = 0;


            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_rueckgabe = false;
            x_sender = x_gelungen_2;

            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;



                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;



                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }






                x_i_m = x_i_m + 1;



                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}


            // Execution phase, run at most once. Any break leaves it with x_transaktion_beendet
            // showing whether a rollback already happened.
            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {
                if (l_fb_datenbank.p_fb_connection.State != System.Data.ConnectionState.Open)
                {
                    x_gelungen_2 = false;

                    x_gelungen_2 = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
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

                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben)
                {
                    l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string);
                }

                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);



                if (!l_einzel_modus)
                {
                    x_liste_strings = null;
                    x_liste_strings = new string[] { l_sql_string };
                }

                // Splitting and completing the pieces with ';' work the same way as in
                // p_f_sql_string_ausfuehren.
                if (l_einzel_modus)
                {
                    x_test = string.Empty;
                    x_test = ";" + Environment.NewLine;
                    x_liste_strings = null;
                    x_liste_strings = System.Text.RegularExpressions.Regex.Split(l_sql_string, x_test, System.Text.RegularExpressions.RegexOptions.Multiline);

                    x_liste_strings_c = 0;
                    x_liste_strings_c = x_liste_strings.Length;

                    for (x_i = 0; x_i < x_liste_strings_c; x_i++)
                    {
                        x_sql_string = string.Empty;
                        x_sql_string = x_liste_strings[x_i];

                        x_sql_string_trimmed = string.Empty;
                        x_sql_string_trimmed = x_sql_string.Trim();

                        if (string.IsNullOrEmpty(x_sql_string_trimmed))
                        {
                            continue;
                        }

                        if (!x_sql_string_trimmed.EndsWith(";"))
                        {
                            x_liste_strings[x_i] = x_sql_string_trimmed + ";";
                        }
                    }
                    x_i = 0;


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }




                x_liste_strings_c = 0;
                x_liste_strings_c = x_liste_strings.Length;


                x_fb_command = null;
                // Here the command is not in a using block. It lives until the dispose helper
                // after the commit phase, because that phase still reads x_fb_command.Transaction.
                x_fb_command = new FbCommand();

                l_fb_datenbank.l_liste_fb_commands.Add(x_fb_command);

                x_fb_command.Connection = l_fb_datenbank.p_fb_connection;



                x_fb_transaction = null;
                // One transaction for all pieces, begun before the loop. This call is not inside a
                // try block, so an exception from it propagates to the caller.
                x_fb_transaction = l_fb_datenbank.p_fb_connection.BeginTransaction();

                l_fb_datenbank.l_liste_fb_transactions.Add(x_fb_transaction);

                if (x_fb_transaction != null)
                {
                    x_fb_command.Transaction = x_fb_transaction;
                }



                x_gelungen_sql_kommando = false;
                x_transaktion_beendet = false;
                x_gelungen_2 = false;


                x_test = null;
                x_i_c = 0;
                x_i_c = x_liste_strings.Length;
                for (x_i = 0; x_i < x_i_c; x_i++)
                {
                    x_sql_string = null;
                    x_sql_string = x_liste_strings[x_i];

                    if (string.IsNullOrWhiteSpace(x_sql_string))
                    {
                        continue;
                    }




                    x_fb_command.CommandText = x_sql_string;


                    x_test = x_sql_string;

                    try
                    {
                        x_sql_try_c = x_sql_try_c + 1;
                        x_gelungen_2 = false;
                        x_rowsAffected = 0;
                        // Each piece runs directly on the shared transaction, so, unlike in
                        // p_f_sql_string_ausfuehren, nothing is committed piece by piece.
                        x_rowsAffected = x_fb_command.ExecuteNonQuery();


                        x_gelungen_2 = true;
                    }
                    catch (Exception Ex)
                    {
                        // This handler passes the step number x_i_m as its label, not the try
                        // counter.
                        cls_exception.p_f_exception(Ex, true, string.Format("{0}", x_i_m));
                    }

                    // The SQL text of a failed piece is written through cls_fehler_loggen before
                    // anything else.
                    if (!x_gelungen_2)
                    {
                        cls_fehler_loggen.p_v_meldung_loggen(x_sql_string);
                    }

                    if (x_gelungen_2)
                    {
                        x_gelungen_sql_kommando = true;
                    }

                    // A successful piece skips the failure handling below and the loop moves on to
                    // the next piece.
                    if (x_gelungen_2)
                    {
                        continue;
                    }


                    // Failure path: the piece is reported as a step, then the shared transaction
                    // is rolled back at once. If the rollback works, x_transaktion_beendet keeps
                    // the commit phase from touching the transaction again. Whether later pieces
                    // still run depends on the stop flag returned by cls_stop.p_f_err.
                    if (!x_gelungen_2)
                    {
                        x_gelungen_sql_kommando = false;
                    }

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (!x_gelungen_2)
                    {

                        try
                        {
                            x_sql_try_c = x_sql_try_c + 1;
                            x_gelungen_2 = false;
                            x_fb_command.Transaction.Rollback();
                            x_gelungen_2 = true;
                        }

                        catch (Exception Ex)
                        {
                        cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_try_c));
                        }



                        x_i_m = x_i_m + 1;
                        if (!x_gelungen_2)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                        }

                        if (x_gelungen_2)
                        {
                            x_transaktion_beendet = true;
                        }
                    }

                    // Example: pieces A, B and C, where B fails and p_f_err sets the stop flag.
                    // A's effect is rolled back with B's, C never runs, the commit phase is
                    // skipped and the method returns false.
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                x_i = 0;

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            // A stop during validation or execution clears x_do_einmal here, which skips the
            // commit phase and the result loop, so the method returns false.
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}



            // Commit phase, run at most once, with checks in this order: a transaction already
            // rolled back needs nothing more, test mode rolls back, a failed most recent piece
            // commits nothing, and otherwise the transaction is committed.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                if (x_transaktion_beendet)
                {
                    break;
                }


                // Test mode rolls back even when every piece succeeded, so the statements run
                // without being written.
                if (l_testmodus)
                {

                    try
                    {
                        x_sql_try_c = x_sql_try_c + 1;
                        x_gelungen_2 = false;
                        x_fb_command.Transaction.Rollback();
                        x_gelungen_2 = true;
                    }

                    catch (Exception Ex)
                    {
                    cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_try_c));
                    }



                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (x_gelungen_2)
                    {
                        x_transaktion_beendet = true;
                    }


                    break;
                }


                // No commit when the most recent non-blank piece failed, or when no piece ran at
                // all, because the flag starts out false.
                if (!x_gelungen_sql_kommando)
                {
                    break;
                }


                try
                {
                    x_sql_try_c = x_sql_try_c + 1;
                    x_gelungen_2 = false;

                    // A command without a transaction has nothing to commit, and this still counts
                    // as success.
                    if (x_fb_command.Transaction != null)
                    {
                        x_fb_command.Transaction.Commit();
                    }

                    x_gelungen_2 = true;
                }

                catch (Exception Ex)
                {
                    cls_exception.p_f_exception(Ex, true, string.Format("{0}", x_i_m));
                }



                x_i_m = x_i_m + 1;
                if (!x_gelungen_2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (x_gelungen_2)
                {
                    x_transaktion_beendet = true;
                }


                // A successful commit ends the phase.
                if (x_gelungen_2)
                {
                    break;
                }


                if (!x_gelungen_2)
                {
                    x_transaktion_beendet = false;
                }




                // A failed commit shows the fehler_beim_festschreiben_sql_string text, tries a
                // rollback and then sets the stop flag to true whatever cls_stop.p_f_err returned,
                // so the method returns false.
                if (!x_gelungen_2)
                {
                    x_fehlermeldung_kommando = string.Empty;
                    x_fehlermeldung_kommando += pc_txt.fehler_beim_festschreiben_sql_string;
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(x_fehlermeldung_kommando, true);


                    try
                    {
                        x_sql_try_c = x_sql_try_c + 1;
                        x_gelungen_2 = false;
                        x_fb_command.Transaction.Rollback();
                        x_gelungen_2 = true;
                    }

                    catch (Exception Ex)
                    {
                    cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_try_c));
                    }



                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    cls_statics.p_eigenschaften.p_stop = true;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}



            // Result loop: it runs, and sets x_gelungen to true, only when no phase before it
            // raised a stop.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_gelungen = true;
            }
            x_do_einmal_1 = 0;


            // A transaction whose isolation level is not ReadCommitted is rolled back here. Any
            // error from that rollback goes to cls_try.p_f_err, and the warning box is shown
            // whether or not the rollback threw.
            if (x_fb_transaction != null)
            {
                if (x_fb_transaction.IsolationLevel != IsolationLevel.ReadCommitted)
                {
                    try
                    {
                        x_sql_try_c = x_sql_try_c + 1;
                        x_fb_transaction.Rollback();
                    }

                    catch (Exception Ex)
                    {
                    cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_try_c));
                    }



                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true);
                }
            }


            // Neither the command nor the transaction was in a using block, so these helpers are
            // the only place where they are disposed.
            x_fb_command = cls_dispose.p_f_dispose_fb_command(x_fb_command);
            x_fb_transaction = cls_dispose.p_f_dispose_fb_transaction(x_fb_transaction);


            x_fb_command = null;
            x_fb_transaction = null;

            x_liste_strings = null;


            return x_gelungen;
        }










        internal static bool p_f_sql_string_ausfuehren_single_transaction_uebergabe(cls_fb_datenbank l_fb_datenbank, ref FbTransaction l_fb_transaction, string l_sql_string)
        {
            // Executes l_sql_string once inside the caller's transaction and leaves commit or
            // rollback to the caller. The transaction is taken by ref, but this method never
            // assigns it. Returns true only when ExecuteNonQuery finished without an exception.
            cls_startwerte.p_v_default();

            FbCommand x_fb_command = null;




            bool x_gelungen = false;
            bool x_hauptschleife = false;
            bool x_gelungen_2 = false;


            int x_i_1 = 0;
            int x_i_m = 0;



            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_gelungen = false;

            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            // Validation order: database object, its connection, then the SQL string; there is no
            // check for the transaction.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;



                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;


                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                x_i_m = x_i_m + 1;


                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}


            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {

                if (!(l_fb_datenbank.p_fb_connection.State == System.Data.ConnectionState.Open))
                {
                    x_gelungen_2 = false;

                    x_gelungen_2 = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }


                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1) { l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string); }
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) { l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string); }
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);


                x_fb_command = null;
                x_fb_command = new FbCommand();
                // The caller's transaction is added to the database object's transaction list on
                // every call, even when it is null.
                l_fb_datenbank.l_liste_fb_transactions.Add(l_fb_transaction);
                l_fb_datenbank.l_liste_fb_commands.Add(x_fb_command);

                x_fb_command.CommandText = l_sql_string;

                x_fb_command.Connection = l_fb_datenbank.p_fb_connection;

                // A null l_fb_transaction is not rejected; the command is then left without an
                // assigned transaction.
                if (l_fb_transaction != null)
                {
                    x_fb_command.Transaction = l_fb_transaction;
                }

                try
                {
                    // x_i_1 is the try counter handed to cls_try.p_f_err.
                    x_i_1 = x_i_1 + 1;
                    x_gelungen_2 = false;
                    x_fb_command.ExecuteNonQuery();
                    x_gelungen_2 = true;
                }

                catch (Exception Ex)
                {
                    cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_i_1));
                }

                x_i_m = x_i_m + 1;
                if (!x_gelungen_2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                x_hauptschleife = true;
            }
            y_do_einmal = 0;

            // The command was not in a using block, so this helper is the only place where it is
            // disposed.
            x_fb_command = cls_dispose.p_f_dispose_fb_command(x_fb_command);


            x_fb_command = null;


            return x_hauptschleife;
        }










        internal static bool p_f_fb_sql_string_ausfuehren_parameter_version(cls_fb_datenbank l_fb_datenbank, cls_fb_command_parameters l_fb_command_parameters, string l_sql_string)
        {
            // Executes l_sql_string with typed parameters taken from l_fb_command_parameters, in a
            // new transaction that p_f_fb_execute_non_query commits on success and rolls back on
            // failure. Parameters are added in list order. Returns true only when the delegated
            // execute succeeds.
            cls_startwerte.p_v_default();

            FbCommand x_fb_command = null;
            FbTransaction x_fb_transaction = null;

            cls_fb_command_parameter x_fb_command_parameter = null;


            bool x_gelungen = false;
            bool x_rueckgabe = false;
            bool x_gelungen_2 = false;

            int x_i = 0;
            int x_i_c = 0;


            int x_sql_versuch_c = 0;

            int x_i_m = 0;



            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_gelungen = false;

            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            // Four checks, numbered 1 to 4 through x_i_m: database object, connection, parameter
            // list and SQL string.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;



                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;



                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                x_i_m = x_i_m + 1;


                // A null parameter list is rejected; an empty list passes, and the SQL then runs
                // without parameters.
                if (l_fb_command_parameters == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                x_i_m = x_i_m + 1;


                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}


            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {
                if (l_fb_datenbank.p_fb_connection.State != System.Data.ConnectionState.Open)
                {
                    x_gelungen = false;

                    x_gelungen = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }


                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1) { l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string); }
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) { l_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string); }
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_sql_string);


                try
                {
                    x_sql_versuch_c = x_sql_versuch_c + 1;
                    x_gelungen_2 = false;
                    x_fb_transaction = null;
                    // The transaction is begun inside a try block, so a failure here becomes a
                    // reported step instead of an exception that leaves the method.
                    x_fb_transaction = l_fb_datenbank.p_fb_connection.BeginTransaction();
                    l_fb_datenbank.l_liste_fb_transactions.Add(x_fb_transaction);
                    x_gelungen_2 = true;
                }

                catch (Exception Ex)
                {
                    cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_versuch_c));
                }

                // The reopen step raises x_i_m only when the connection was not open, so later
                // step numbers shift by one: a failing BeginTransaction reports 5 on an open
                // connection and 6 after a reopen.
                x_i_m = x_i_m + 1;
                if (!x_gelungen_2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }




                x_fb_command = null;
                x_fb_command = new FbCommand();
                l_fb_datenbank.l_liste_fb_commands.Add(x_fb_command);




                x_i = 0;
                x_i_c = 0;
                x_i_c = l_fb_command_parameters.Count;
                for (x_i = 0; x_i < x_i_c; x_i++)
                {

                    x_fb_command_parameter = null;
                    x_fb_command_parameter = l_fb_command_parameters[x_i];



                    // A p_size of 0 means no size is passed to Parameters.Add; any other value,
                    // negative ones included, is passed as the size. Example: p_size 40 gives
                    // Add(name, type, 40), and p_size 0 gives Add(name, type); both set Value from
                    // p_wert.
                    if (x_fb_command_parameter.p_size == 0)
                    {
                        x_fb_command.Parameters.Add(x_fb_command_parameter.p_ParameterName, x_fb_command_parameter.p_FbDbType).Value = x_fb_command_parameter.p_wert;
                    }

                    if (x_fb_command_parameter.p_size != 0)
                    {
                        x_fb_command.Parameters.Add(x_fb_command_parameter.p_ParameterName, x_fb_command_parameter.p_FbDbType, x_fb_command_parameter.p_size).Value = x_fb_command_parameter.p_wert;
                    }
                }
                x_i = 0;



                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }





                x_fb_command.CommandText = l_sql_string;


                x_fb_command.Connection = l_fb_datenbank.p_fb_connection;

                if (x_fb_transaction != null)
                {
                    x_fb_command.Transaction = x_fb_transaction;
                }


                x_gelungen_2 = false;
                // Execution, commit and the rollback on failure are handed to
                // p_f_fb_execute_non_query. Test mode is always off here, so a successful
                // statement is committed.
                x_gelungen_2 = p_f_fb_execute_non_query(l_fb_datenbank, ref x_fb_command, false);

                x_i_m = x_i_m + 1;
                if (!x_gelungen_2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                x_rueckgabe = true;
            }
            y_do_einmal = 0;


            // Same isolation-level rule as in the other entry points, applied to the transaction
            // begun above.
            if (x_fb_transaction != null)
            {
                if (x_fb_transaction.IsolationLevel != IsolationLevel.ReadCommitted)
                {
                    x_fb_transaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true);
                }
            }


            x_fb_command = cls_dispose.p_f_dispose_fb_command(x_fb_command);
            x_fb_transaction = cls_dispose.p_f_dispose_fb_transaction(x_fb_transaction);


            x_fb_transaction = null;
            x_fb_command = null;


            return x_rueckgabe;
        }





        internal static bool p_f_fb_command_schreiben_ausfuehren(cls_fb_datenbank l_fb_datenbank, FbCommand l_fb_command)
        {
            // Runs a command that the caller has prepared through p_f_fb_execute_non_query with
            // test mode off. The command's Connection, Transaction and parameters are used as the
            // caller set them; only the database object's connection is checked and reopened.
            // Returns true only when the delegated call succeeds.
            cls_startwerte.p_v_default();

            bool x_gelungen = false;
            bool x_gelungen_2 = false;

            int x_i_m = 0;


            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_gelungen = false;

            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;



                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;



                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                x_i_m = x_i_m + 1;


                if (l_fb_command == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}


            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {
                if (l_fb_datenbank.p_fb_connection.State != System.Data.ConnectionState.Open)
                {
                    x_gelungen_2 = false;

                    x_gelungen_2 = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }


                // The callee performs the same conversion, history and display steps on
                // CommandText again, so they run twice for this command.
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1) { l_fb_command.CommandText = cls_texte.p_f_sql_string_dialect_1(l_fb_command.CommandText); }
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) { l_fb_datenbank.p_liste_sql_strings.p_v_add(l_fb_command.CommandText); }
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_fb_command.CommandText);


                x_gelungen_2 = false;
                // Passed by ref, but p_f_fb_execute_non_query never replaces the command object,
                // so the caller's reference stays the same.
                x_gelungen_2 = p_f_fb_execute_non_query(l_fb_datenbank, ref l_fb_command, false);

                x_i_m = x_i_m + 1;
                if (!x_gelungen_2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                x_gelungen = true;
            }
            y_do_einmal = 0;


            return x_gelungen;
        }











        /// <summary>
        /// SQL-String in eine Firebird-Datenbank schreiben.
        /// </summary>
        /// <param name="l_fb_datenbank"></param>
        /// <param name="l_fb_command"></param>
        /// <param name="l_testmodus"></param>
        /// <returns></returns>
        internal static bool p_f_fb_execute_non_query(cls_fb_datenbank l_fb_datenbank, ref FbCommand l_fb_command, bool l_testmodus = false)
        {
            // Central execute step: runs l_fb_command as it stands, then commits its transaction
            // or, with l_testmodus, rolls it back. Returns true for a run without test mode that
            // executed, committed and left the stop flag clear, or for a test run in which both
            // the execution and the rollback succeeded.
            cls_startwerte.p_v_default();

            string x_fehlermeldung_kommando = null;

            bool x_gelungen = false;
            // x_gelungen_sql_kommando is reused for the execution, then the commit, then any
            // rollback, so it always holds the outcome of the latest of these steps.
            bool x_gelungen_sql_kommando = false;
            bool x_gelungen_1 = false;
            // In test mode, x_gelungen_testmodus keeps the execution result while
            // x_gelungen_sql_kommando is reused for the rollback.
            bool x_gelungen_testmodus = false;

            int x_sql_versuch_c = 0;

            int x_i_m = 0;





            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_gelungen = false;

            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            // Checks the database object, its connection and the command, numbered 1 to 3.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;



                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;



                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                x_i_m = x_i_m + 1;


                if (l_fb_command == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}


            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {
                if (l_fb_datenbank.p_fb_connection.State != System.Data.ConnectionState.Open)
                {
                    x_gelungen_1 = false;

                    x_gelungen_1 = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }


                // Conversion applies to whatever CommandText holds now, which the caller may
                // already have converted.
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1) { l_fb_command.CommandText = cls_texte.p_f_sql_string_dialect_1(l_fb_command.CommandText); }
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) { l_fb_datenbank.p_liste_sql_strings.p_v_add(l_fb_command.CommandText); }
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_fb_command.CommandText);


                try
                {
                    x_sql_versuch_c = x_sql_versuch_c + 1;
                    x_gelungen_sql_kommando = false;
                    l_fb_command.ExecuteNonQuery();
                    x_gelungen_sql_kommando = true;
                }

                catch (Exception Ex)
                {
                    // An execution error is shown through cls_exception with the step number as
                    // its label. No stop is raised here; the failure is handled after the
                    // test-mode branch.
                    cls_exception.p_f_exception(Ex, true, string.Format("{0}", x_i_m));
                }

                if (!x_gelungen_sql_kommando)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_fb_command.CommandText);
                }


                // Test mode always rolls back, whether execution succeeded or not, and leaves the
                // loop directly, so the commit and the failure block below are skipped. Example:
                // execution fails and the rollback succeeds, so x_gelungen_testmodus is false and
                // the result is false, with no warning box from the failure block.
                if (l_testmodus)
                {
                    x_gelungen_testmodus = false;
                    x_gelungen_testmodus = x_gelungen_sql_kommando;

                    try
                    {
                        x_sql_versuch_c = x_sql_versuch_c + 1;
                        x_gelungen_sql_kommando = false;
                        l_fb_command.Transaction.Rollback();
                        x_gelungen_sql_kommando = true;
                    }

                    catch (Exception Ex)
                    {
                        cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_versuch_c));
                    }

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_sql_kommando)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (x_gelungen_testmodus && x_gelungen_sql_kommando)
                    {
                        x_gelungen = true;
                    }


                    break;
                }
                else
                {
                    // Outside test mode a failed execution skips the commit and falls through to
                    // the failure block below.
                    if (x_gelungen_sql_kommando)
                    {
                        try
                        {
                            x_sql_versuch_c = x_sql_versuch_c + 1;
                            x_gelungen_sql_kommando = false;
                            // A command without a transaction has nothing to commit and counts as
                            // committed.
                            if (l_fb_command.Transaction != null)
                            {
                                l_fb_command.Transaction.Commit();
                            }

                            x_gelungen_sql_kommando = true;
                        }

                        catch (Exception Ex)
                        {
                            cls_exception.p_f_exception(Ex, true, string.Format("{0}", x_i_m));
                        }

                        x_i_m = x_i_m + 1;
                        if (!x_gelungen_sql_kommando)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                        }
                    }
                }



                // Failure block for a failed execution or commit: shows the
                // fehler_beim_festschreiben_sql_string warning, tries to roll back the command's
                // transaction and sets the stop flag to true, so this path always returns false
                // and leaves the stop flag set for the caller.
                if (!x_gelungen_sql_kommando)
                {
                    x_fehlermeldung_kommando = string.Empty;
                    x_fehlermeldung_kommando += pc_txt.fehler_beim_festschreiben_sql_string;
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(x_fehlermeldung_kommando, true);


                    try
                    {
                        x_sql_versuch_c = x_sql_versuch_c + 1;
                        x_gelungen_sql_kommando = false;
                        l_fb_command.Transaction.Rollback();
                        x_gelungen_sql_kommando = true;
                    }

                    catch (Exception Ex)
                    {
                        cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_versuch_c));
                    }

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_sql_kommando)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    cls_statics.p_eigenschaften.p_stop = true;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }



                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                x_gelungen = true;
            }
            y_do_einmal = 0;


            return x_gelungen;
        }










        internal static FbCommand p_f_fb_execute_non_query_fb_command(cls_fb_datenbank l_fb_datenbank, FbCommand l_fb_command, bool l_testmodus = false)
        {
            // Same execute sequence as p_f_fb_execute_non_query, committing or rolling back in
            // test mode, but it returns the passed command object on success and null on any
            // failure or stop.
            cls_startwerte.p_v_default();

            string x_fehlermeldung = null;

            FbCommand x_fb_command_rueck = null;

            bool x_gelungen = false;
            bool x_gelungen_2 = false;
            // In test mode, x_gelungen_5 keeps the execution result while x_gelungen_2 is reused
            // for the rollback.
            bool x_gelungen_5 = false;

            int x_sql_try_count = 0;

            int x_i_m = 0;



            byte y_do_einmal = 0;
            byte x_do_einmal = 0;
            byte x_do_einmal_1 = 0;

            x_fb_command_rueck = null;

            x_do_einmal = 1;
            x_do_einmal_1 = 1;


            // Validation order and step numbers match p_f_fb_execute_non_query.
            for (x_do_einmal_1 = 1; x_do_einmal_1 == x_do_einmal; x_do_einmal_1 = (byte)(x_do_einmal_1 + x_do_einmal))
            {
                x_i_m = x_i_m + 1;



                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                x_i_m = x_i_m + 1;



                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                x_i_m = x_i_m + 1;


                if (l_fb_command == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            x_do_einmal_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) {x_do_einmal = 0;}


            for (y_do_einmal = 1; y_do_einmal == x_do_einmal; y_do_einmal = (byte)(y_do_einmal + x_do_einmal))
            {
                if (l_fb_datenbank.p_fb_connection.State != System.Data.ConnectionState.Open)
                {
                    x_gelungen = false;

                    x_gelungen = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_datenbank);

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }


                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect == 1) { l_fb_command.CommandText = cls_texte.p_f_sql_string_dialect_1(l_fb_command.CommandText); }
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) { l_fb_datenbank.p_liste_sql_strings.p_v_add(l_fb_command.CommandText); }
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank, l_fb_command.CommandText);


                try
                {
                    x_sql_try_count = x_sql_try_count + 1;
                    x_gelungen_2 = false;
                    l_fb_command.ExecuteNonQuery();
                    x_gelungen_2 = true;
                }

                catch (Exception Ex)
                {
                    cls_exception.p_f_exception(Ex, true, string.Format("{0}", x_i_m));
                }

                if (!x_gelungen_2)
                {
                    cls_fehler_loggen.p_v_meldung_loggen(l_fb_command.CommandText);
                }


                if (l_testmodus)
                {
                    x_gelungen_5 = false;
                    x_gelungen_5 = x_gelungen_2;

                    try
                    {
                        x_sql_try_count = x_sql_try_count + 1;
                        x_gelungen_2 = false;
                        l_fb_command.Transaction.Rollback();
                        x_gelungen_2 = true;
                    }

                    catch (Exception Ex)
                    {
                        cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_try_count));
                    }

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    // In test mode the command is returned only when both the execution and the
                    // rollback worked.
                    if (x_gelungen_5 && x_gelungen_2)
                    {
                        x_fb_command_rueck = l_fb_command;
                    }


                    break;
                }
                else
                {
                    // Commit path: a failed execution skips it, and a command without a
                    // transaction counts as committed.
                    if (x_gelungen_2)
                    {
                        try
                        {
                            x_sql_try_count = x_sql_try_count + 1;
                            x_gelungen_2 = false;
                            if (l_fb_command.Transaction != null)
                            {
                                l_fb_command.Transaction.Commit();
                            }

                            x_gelungen_2 = true;
                        }

                        catch (Exception Ex)
                        {
                            cls_exception.p_f_exception(Ex, true, string.Format("{0}", x_i_m));
                        }

                        x_i_m = x_i_m + 1;
                        if (!x_gelungen_2)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                        }
                    }
                }



                // This failure block ends with the stop flag set to true, so x_fb_command_rueck
                // stays null.
                if (!x_gelungen_2)
                {
                    x_fehlermeldung = string.Empty;
                    x_fehlermeldung += pc_txt.fehler_beim_festschreiben_sql_string;
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(x_fehlermeldung, true);


                    try
                    {
                        x_sql_try_count = x_sql_try_count + 1;
                        x_gelungen_2 = false;
                        l_fb_command.Transaction.Rollback();
                        x_gelungen_2 = true;
                    }

                    catch (Exception Ex)
                    {
                        cls_try.p_f_err(Ex, true, true, false, string.Format("{0}", x_sql_try_count));
                    }

                    x_i_m = x_i_m + 1;
                    if (!x_gelungen_2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", x_i_m));
                    }

                    cls_statics.p_eigenschaften.p_stop = true;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }



                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                // On the normal path the returned object is the same instance that was passed in.
                x_fb_command_rueck = l_fb_command;
            }
            y_do_einmal = 0;


            return x_fb_command_rueck;
        }











        #region FB-Transactions
        /// <summary>
        /// Schreibt eine Firebird-Transaktion fest (Commit).
        /// </summary>
        /// <param name="l_fb_transaction"></param>
        /// <returns></returns>
        internal static bool p_f_transaction_commit(FbTransaction l_fb_transaction)
        {
            // Commits the given transaction and returns whether that worked. A null transaction
            // counts as nothing to commit and returns true without a message.
            cls_startwerte.p_v_default();

            string x_fehlermeldung_festschreiben = null;

            bool x_gelungen = false;
            bool? y_gelungen_commit = null;

            int x_sql_try_count = 0;




            if (l_fb_transaction == null)
            {
                return true;
            }



            try
            {
                x_sql_try_count = x_sql_try_count + 1;
                y_gelungen_commit = false;
                l_fb_transaction.Commit();
                y_gelungen_commit = true;
                x_gelungen = true;
            }

            catch (Exception Ex)
            {
                cls_exception.p_f_exception(Ex, true, string.Format("{0}", 1));
            }


            // y_gelungen_commit is set to false before Commit, so an exception leaves it false.
            // That case shows the German warning box after cls_exception has reported the error,
            // and returns false.
            if (y_gelungen_commit == null || y_gelungen_commit == false)
            {
                x_fehlermeldung_festschreiben = string.Empty;
                x_fehlermeldung_festschreiben += "Beim Festschreiben (Commit) ist ein Fehler aufgetreten.";
                cls_msgbox.p_f_frm_msgbox_warnung_ok(x_fehlermeldung_festschreiben, true);


                return false;
            }


            return x_gelungen;
        }







        /// <summary>
        /// Macht eine Firebird-Transaktion rückgängig (Rollback).
        /// </summary>
        /// <param name="l_fb_transaction"></param>
        /// <returns></returns>
        internal static bool p_f_transaction_rollback(FbTransaction l_fb_transaction)
        {
            // Counterpart to p_f_transaction_commit for Rollback: null returns true, and an
            // exception is reported through cls_exception and a warning box, with false as the
            // result.
            cls_startwerte.p_v_default();

            string x_fehlermeldung_rollback = null;

            bool x_gelungen = false;

            bool? y_gelungen_rollback = null;

            int x_sql_try_count = 0;




            if (l_fb_transaction == null)
            {
                return true;
            }



            try
            {
                x_sql_try_count = x_sql_try_count + 1;
                y_gelungen_rollback = false;
                l_fb_transaction.Rollback();
                y_gelungen_rollback = true;
                x_gelungen = true;
            }

            catch (Exception Ex)
            {
                cls_exception.p_f_exception(Ex, true, string.Format("{0}", 1));
            }


            // The flag is false only when Rollback threw, because it is set to true right after
            // the call.
            if (y_gelungen_rollback == null || y_gelungen_rollback == false)
            {
                x_fehlermeldung_rollback = string.Empty;
                x_fehlermeldung_rollback += "Beim Rollback ist ein Fehler aufgetreten.";
                cls_msgbox.p_f_frm_msgbox_warnung_ok(x_fehlermeldung_rollback, true);


                return false;
            }


            return x_gelungen;
        }
        #endregion FB-Transactions
    }
}
