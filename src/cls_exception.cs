/*
 * Reports exceptions: each handler logs through cls_try.p_f_err, shows a box and hands back the
 * exception or a flag. p_f_exception_auswerten maps known Firebird client error texts to German
 * messages for the user. A second class, cls_tmp, holds two standalone database routines. One runs
 * the isql tool with statements fed through standard input, and the other finds one table's
 * primary key columns in two ways and times both. Each method first calls p_v_default, which
 * clears the shared p_stop flag.
 */
namespace ns_gartaria
{
    using System;
    using System.Data;

    internal class cls_exception
    {
        /// <summary>
        /// Logs first, then shows the message wrapped by cls_texte.p_f_text_aufbereiten with 50 as
        /// its second argument; returning the same exception lets a caller rethrow it in one
        /// statement.
        /// </summary>
        internal static Exception p_f_exception(Exception l_exception, bool l_datei_schreiben, string l_meldung)
        {
            cls_startwerte.p_v_default();
            cls_try.p_f_err(l_exception, false, l_datei_schreiben, false, l_meldung);
            string l_meldung_tmp;
            l_meldung_tmp = string.Empty;
            l_meldung_tmp = cls_texte.p_f_text_aufbereiten(l_exception.Message, 50);
            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung_tmp, true);
            return l_exception;
        }

        /// <summary>
        /// Unlike p_f_exception, this shows the raw Message without p_f_text_aufbereiten, and
        /// rueckgabewert_setzen is both passed to cls_try and returned unchanged.
        /// </summary>
        internal static bool p_f_exception_mit_meldung(Exception l_exception, bool rueckgabewert_setzen, bool l_datei_schreiben, string l_meldung)
        {
            cls_startwerte.p_v_default();
            cls_try.p_f_err(l_exception, rueckgabewert_setzen, l_datei_schreiben, false, l_meldung);
            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_exception.Message, true);
            return rueckgabewert_setzen;
        }

        internal static Exception p_f_exception_progressbar_stop(Exception l_exception, bool l_datei_schreiben, string l_meldung)
        {
            cls_startwerte.p_v_default();
            /// Progressbar Fehler setzen um die Anzeige zu beenden
            cls_statics.p_eigenschaften.p_progress_bar_stop = true;
            // The flag is set before p_f_exception shows its warning box, so the progress display
            // is told to stop before the user sees the message.
            p_f_exception(l_exception, l_datei_schreiben, l_meldung);
            return l_exception;
        }

        /// <summary>
        /// Eine Exception auswerten
        /// </summary>
        internal static Exception p_f_exception_auswerten(cls_fb_datenbank l_fb_datenbank, Exception l_exception, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            Exception l_exception_ret;
            l_meldung = default;
            l_exception_ret = default;
            int l_anfang = default;

            // Returns null for a null exception and when the plugin error is recognised; otherwise
            // it returns the given exception, and no box is shown when no text was set.
            l_exception_ret = null;
            for (l_anfang = 1; l_anfang <= 1; l_anfang++) {
                if (l_exception == null) {
                    return l_exception_ret;
                }

                l_meldung = string.Empty;
                // Only the first matching test applies, so order matters: the text with "to host"
                // is tested before the shorter "Unable to complete network request", and those
                // host messages, like "CREATE USER" ones, set no text and therefore show no box.
                if (l_exception.Message.Contains("Error loading plugin")) {
                    l_meldung = pc_txt.fehler_error_loading_engine_13;
                    // Clearing the exception makes the method return null for this case, while the
                    // prepared text is still shown.
                    l_exception = null;
                } else if (l_exception.Message.Contains("fb_dsql_set_timeout")) {
                    l_meldung = pc_txt.fehler_fb_fb_dsql_set_timeout;
                } else if (l_exception.Message.Contains("no permission")) {
                    l_meldung = l_exception.Message;
                } else if (l_exception.Message.Contains("Unable to complete network request to host")) {
                    /// TCP/IP Verbindung im Netzwerk nicht möglich.
                } else if (l_exception.Message.Contains("CREATE USER")) {
                    /// TCP/IP Verbindung mit Netzwerk, jedoch kann kein Benutzer und/oder Password zugewiesen werden.
                } else if (l_exception.Message.Contains("Error while trying to open file")) {

                    // With a database object, the text names its connection-string Database entry
                    // and adds the original message; without one, only a generic sentence is
                    // shown.
                    if (l_fb_datenbank == null) {
                        l_meldung = "Die Datenbank kann nicht gefunden oder geöffnet werden.";
                    } else {
                        l_meldung = l_meldung + "Die folgende Datenbank kann nicht gefunden oder geöffnet werden:" + System.Environment.NewLine;
                        l_meldung = l_meldung + l_fb_datenbank.p_fb_connection_string_builder.Database + System.Environment.NewLine;
                        l_meldung = l_meldung + System.Environment.NewLine;
                        l_meldung = l_meldung + l_exception.Message;

                    }
                } else if (l_exception.Message.Contains("unsupported on-disk structure")) {

                    if (l_fb_datenbank == null) {
                        l_meldung = l_exception.Message;
                    } else {
                        // The text names the database and its p_fb_ods_version value and states
                        // the assumed mismatch with the running Firebird server.
                        l_meldung = l_meldung + "Die folgende Datenbank kann nicht geöffnet werden:" + System.Environment.NewLine;
                        l_meldung = l_meldung + l_fb_datenbank.p_fb_connection_string_builder.Database + System.Environment.NewLine;
                        l_meldung = l_meldung + "Vermutlich entspricht die Datenbank Version (ODS " + l_fb_datenbank.p_fb_ods_version + ")" + System.Environment.NewLine;
                        l_meldung = l_meldung + "nicht der Version des laufenden Firebird Server Dienstes.";
                    }
                } else if (l_exception.Message.Contains("password are not defined")) {
                    l_meldung = l_exception.Message;
                } else if (l_exception.Message.Contains("Unable to complete network request")) {
                    l_meldung = l_exception.Message;
                } else if (string.IsNullOrEmpty(l_meldung)) {
                    l_meldung = l_exception.Message;
                }
                l_exception_ret = l_exception;
            }
            l_anfang = 0;
            // The box is shown after the single-pass loop, so every case that set text, including
            // the plugin case, is displayed when l_meldung_anzeigen is true.
            if (l_meldung_anzeigen) {
                if (!string.IsNullOrEmpty(l_meldung)) {
                    cls_msgbox.p_f_frm_msgbox_information_ok(l_meldung, true, null, false);
                }
            }
            return l_exception_ret;
        }
    }

    public class cls_tmp
    {
        public void p_v_datenbank_ueber_isql_erstellen()
        {
            cls_startwerte.p_v_default();
            System.Diagnostics.Process l_proc;
            string l_output;
            int l_output_exit_code;
            int l_err;

            l_proc = null;
            l_output = default;
            l_output_exit_code = default;
            l_err = default;

            l_proc = null;
            // Standard input and output are redirected, which needs UseShellExecute false, so
            // statements can be written to the tool and its console output read back without a
            // window.
            l_proc = new System.Diagnostics.Process();
            l_proc.StartInfo.FileName = @"F:\a_a\fbird_v6\fbird_sa\ausgabe\fb40x64\isql.exe";
            l_proc.StartInfo.Arguments = " -o \"F:\\isql_ou.txt\"";
            l_proc.StartInfo.RedirectStandardInput = true;
            l_proc.StartInfo.RedirectStandardOutput = true;
            l_proc.StartInfo.CreateNoWindow = true;
            l_proc.StartInfo.UseShellExecute = false;

            try {
                l_err = l_err + 1;
                l_proc.Start();
            } catch (Exception l_e) {
                cls_try.p_f_err(l_e, true, true, false, l_err+"");
                l_proc.Dispose();
                return;
            }
            l_output = string.Empty;
            
            try {
                l_err = l_err + 1;
                // The QUIT statement ends the tool's session, so that ReadToEnd below can reach
                // the end of its output.
                l_proc.StandardInput.WriteLine("CREATE DATABASE 'F:\\a_a\\datenbank\\v3\\FB_PAGE_TEST05.FDB' USER 'SYSDBA' PASSWORD 'YOUR_PASSWORD' PAGE_SIZE 16384;");
                l_proc.StandardInput.WriteLine("QUIT;");
            } catch (Exception l_e) {
                cls_try.p_f_err(l_e, true, true, false, l_err+"");
            }            
            // Output is read to the end before WaitForExit; waiting first could block if the tool
            // fills the output pipe while nothing reads it.
            l_output = l_proc.StandardOutput.ReadToEnd();
            l_proc.WaitForExit();
            l_output_exit_code = -1;
            // The exit code is read before Dispose releases the process.
            l_output_exit_code = l_proc.ExitCode;
            l_proc.Dispose();
        }

        internal static void p_v_primary_key_test()
        {
            cls_startwerte.p_v_default();
            DateTime l_da1;
            DateTime l_da2;

            l_da1 = default(DateTime);
            l_da2 = default(DateTime);
            System.Diagnostics.Stopwatch l_stop = new System.Diagnostics.Stopwatch();

            /// Variante 1
            l_da1 = DateTime.Now;
            l_stop.Start();
            // Both variants use the first entry of p_fb_datenbanken, so at least one database must
            // be configured.
            cls_fb_datenbank l_fb_datenbank = cls_statics.p_eigenschaften.p_fb_datenbanken[0];
            FirebirdSql.Data.FirebirdClient.FbCommand l_command = null;
            FirebirdSql.Data.FirebirdClient.FbDataReader l_reader = null;
            l_fb_datenbank.p_fb_connection.Open();
            try {
            // Variant 1 reads one row only to get the reader's schema table, whose IsKey column
            // marks key columns; their ColumnName values are collected in l_primary_key.
            string l_select = string.Format("SELECT FIRST 1 * FROM \"{0}\";", "RECHNUNGEN");
            l_command = new FirebirdSql.Data.FirebirdClient.FbCommand();
            l_command.CommandText = l_select;
            l_command.Connection = l_fb_datenbank.p_fb_connection;
            l_reader = l_command.ExecuteReader();
            cls_datatable l_prueftabelle = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_reader.GetSchemaTable());
            System.Collections.Generic.List<string> l_primary_key = new System.Collections.Generic.List<string>();
            foreach (DataRow l_rowmp in l_prueftabelle.Rows) {
                object l_ob = l_rowmp["IsKey"];
                // IsKey may hold DBNull instead of a bool, so the type test comes before the cast.
                if (l_ob is bool && (bool)l_ob) {
                    l_primary_key.Add(Convert.ToString(l_rowmp["ColumnName"]));
                }
            }
            } finally {
                // The reader and command are disposed and the connection closed even when the
                // query throws.
                if (l_reader != null) {
                    l_reader.Dispose();
                }
                if (l_command != null) {
                    l_command.Dispose();
                }
                l_fb_datenbank.p_fb_connection.Close();
            }
            l_da2 = DateTime.Now;
            l_stop.Stop();
            // Each variant is timed twice, as a DateTime tick difference and as Stopwatch ticks;
            // the two use the same tick unit only when Stopwatch.Frequency is ten million.
            long l_time_span_1_datetime = l_da2.Ticks - l_da1.Ticks;
            long l_time_span_1_stopwatch = l_stop.ElapsedTicks;

            /// Variante 2
            l_da1 = DateTime.Now;
            l_stop = new System.Diagnostics.Stopwatch();
            l_stop.Start();
            cls_fb_datenbank l_fb_datenbank_v2 = cls_statics.p_eigenschaften.p_fb_datenbanken[0];
            l_fb_datenbank_v2.p_fb_connection.Open();

            // Variant 2 asks the system tables: first for the name of the table's PRIMARY KEY
            // index, then for that index's fields in RDB$INDEX_SEGMENTS.
            string select1 = string.Format("SELECT \"RDB$INDEX_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';", "RECHNUNGEN");
            FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter1 = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(select1, l_fb_datenbank_v2.p_fb_connection);
            cls_datatable l_prueftabelle1 = new cls_datatable();
            adapter1.Fill(l_prueftabelle1);

            string select2 = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = @index_name;";
            // l_fb_datenbank and l_fb_datenbank_v2 both take element 0, so this adapter runs on
            // the connection already opened above.
            FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter2 = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(select2, l_fb_datenbank.p_fb_connection);
            // Rows[0] requires the table to have a primary key; Trim removes the trailing blanks
            // of the CHAR system column value before it is passed as the parameter.
            adapter2.SelectCommand.Parameters.AddWithValue("@index_name", Convert.ToString(l_prueftabelle1.Rows[0][0]).Trim());
            cls_datatable l_prueftabelle2 = new cls_datatable();
            adapter2.Fill(l_prueftabelle2);
            System.Collections.Generic.List<string> l_primary_key_v2 = new System.Collections.Generic.List<string>();
            foreach (DataRow l_row2 in l_prueftabelle2.Rows) {
                l_primary_key_v2.Add(Convert.ToString(l_row2[0]));
            }
            l_fb_datenbank.p_fb_connection.Close();
            l_da2 = DateTime.Now;
            l_stop.Stop();
            long l_time_span_2_datetime = l_da2.Ticks - l_da1.Ticks;
            long l_time_span_2_stopwatch = l_stop.ElapsedTicks;
        }
    }
}
