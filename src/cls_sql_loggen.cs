/*
 * Keeps a plain-text SQL log for each database object in the user's temp folder. The file name is
 * built once from the program name, the database file name and a time string, then stored on the
 * database object; later writes append to that same file. The private helper names the file when
 * needed and calls the file-creation routine before each write. Two write overloads append either
 * one message or a list of lines, and another method shows the file or reports that it does not
 * exist. All methods except the display method follow the one-pass loop pattern with numbered
 * errors and the shared stop flag.
 */
namespace ns_gartaria
{
    #region Klasse

    /// <summary>
    /// SQL-Loggen
    /// </summary>
    internal class cls_sql_loggen
    {
        #region Datei

        /// <summary>
        /// SQL-Log Dateiname abfragen.
        /// </summary>
        /// <param name="l_fb_datenbank">
        /// Firebird-Datenbank
        /// </param>
        /// <returns>
        /// SQL-Log Dateiname.
        /// </returns>
        internal static string p_f_sql_log_dateiname(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            string v_loc_programm_name = string.Empty;
            string v_loc_fb_datenbank_bezeichnung = string.Empty;
            string v_loc_verzeichnis = string.Empty;
            string v_loc_zeit = string.Empty;
            string v_loc_dateiname = string.Empty;

            int v_loc_err_count = 0;

            byte v_loc_do_count = 0;
            byte v_loc_do_start = 0;

            v_loc_dateiname = string.Empty;

            v_loc_do_count = 1;
            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_err_count++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
            }

            v_loc_do_start = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                // With the work loop skipped, the method returns the empty name set above.
                v_loc_do_count = 0;
            }

            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                // Programmname, Dateibezeichnung, Verzeichnis, Zeit ermitteln

                v_loc_programm_name = string.Empty;
                // The program name comes from the shared property first, and from cls_info only
                // when that is empty. The temp folder below uses the same fallback.
                v_loc_programm_name = cls_statics.p_eigenschaften.p_programm_name;
                if (string.IsNullOrEmpty(v_loc_programm_name))
                {
                    v_loc_programm_name = string.Empty;
                    v_loc_programm_name = cls_info.p_f_programm_name();
                }

                if (string.IsNullOrEmpty(v_loc_programm_name))
                {
                    // Any empty part ends the loop silently with an empty name and no error
                    // raised. The callers in this class check for the empty result.
                    break;
                }

                // a database of the server list has no file info until a job reads it from its connection
                l_fb_datenbank.p_db_datei_info = cls_dateisystem.p_f_datei_info(cls_code_fb_datenbank.p_f_fb_db_datei_auslesen(l_fb_datenbank));

                v_loc_fb_datenbank_bezeichnung = string.Empty;
                v_loc_fb_datenbank_bezeichnung = l_fb_datenbank.p_db_datei_info.Name;

                // This cuts the extension off the file name. For "kunden.fdb", the length 10 minus
                // 4 for ".fdb" keeps "kunden". A name without an extension has an empty Extension
                // and stays whole.
                v_loc_fb_datenbank_bezeichnung = v_loc_fb_datenbank_bezeichnung.Substring(0, v_loc_fb_datenbank_bezeichnung.Length - l_fb_datenbank.p_db_datei_info.Extension.Length);

                if (string.IsNullOrEmpty(v_loc_fb_datenbank_bezeichnung))
                {
                    break;
                }

                v_loc_verzeichnis = string.Empty;
                v_loc_verzeichnis = cls_statics.p_eigenschaften.p_user_temp_ordner;

                if (string.IsNullOrEmpty(v_loc_verzeichnis))
                {
                    v_loc_verzeichnis = string.Empty;
                    v_loc_verzeichnis = cls_info.p_f_user_temp_ordner();
                }

                if (string.IsNullOrEmpty(v_loc_verzeichnis))
                {
                    break;
                }

                v_loc_zeit = string.Empty;
                // The time string is taken only when the name is built. Because callers store the
                // name, it marks when the name was built, not the time of each entry.
                v_loc_zeit = cls_texte.p_f_datum_zeit();

                if (string.IsNullOrEmpty(v_loc_zeit))
                {
                    break;
                }

                v_loc_dateiname = string.Empty;
                // Example: folder "C:\Temp", program "App", database "kunden" and time T give
                // "C:\Temp\App_kunden_sql_log_T.txt". The backslash is added here, so a folder
                // that already ends in a backslash yields two in a row.
                v_loc_dateiname += v_loc_verzeichnis;
                v_loc_dateiname += "\\";
                v_loc_dateiname += v_loc_programm_name;
                v_loc_dateiname += "_";
                v_loc_dateiname += v_loc_fb_datenbank_bezeichnung;
                v_loc_dateiname += "_";
                v_loc_dateiname += "sql_log";
                v_loc_dateiname += "_";
                v_loc_dateiname += v_loc_zeit;
                v_loc_dateiname += ".txt";
            }

            v_loc_do_start = 0;

            return v_loc_dateiname;
        }

        /// <summary>
        /// SQL-Log Datei ggf. benennen und anlegen.
        /// </summary>
        /// <param name="l_fb_datenbank">
        /// Firebird-Datenbank
        /// </param>
        /// <returns>
        /// true: SQL-Log Datei ist vorhanden.
        /// false: Ein Fehler ist aufgetreten.
        /// </returns>
        private static bool pr_f_sql_log_datei(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool v_loc_rueckgabe = false;
            bool v_loc_ok = false;

            int v_loc_err_count = 0;

            byte v_loc_do_count = 0;
            byte v_loc_do_start = 0;

            v_loc_rueckgabe = false;

            v_loc_do_count = 1;
            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_err_count++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_loc_do_start = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                v_loc_do_count = 0;
            }

            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                // The name is built only while the database object has none, so every call after
                // the first reuses the stored file name and its time string.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_sql_log_datei))
                {
                    l_fb_datenbank.p_sql_log_datei = string.Empty;
                    l_fb_datenbank.p_sql_log_datei = p_f_sql_log_dateiname(l_fb_datenbank);

                    v_loc_err_count++;
                    // An empty name is the builder's only failure signal, so it is turned into
                    // numbered error 2 here.
                    if (string.IsNullOrEmpty(l_fb_datenbank.p_sql_log_datei))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                v_loc_ok = false;
                // The creation routine is called on every write, even when the file name already
                // existed. A false result is error 3 and makes the writers stop before they open
                // the file.
                v_loc_ok = cls_datei.p_f_datei_anlegen(l_fb_datenbank.p_sql_log_datei, cls_statics.p_encoding_default);

                v_loc_err_count++;
                if (v_loc_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_rueckgabe = true;
            }

            v_loc_do_start = 0;

            return v_loc_rueckgabe;
        }

        #endregion

        #region Schreiben

        /// <summary>
        /// SQL-Log Nachricht schreiben.
        /// </summary>
        /// <param name="l_fb_datenbank">
        /// Firebird-Datenbank
        /// </param>
        /// <param name="l_message">
        /// SQL-Merk Nachricht
        /// </param>
        internal static void p_v_sql_log_schreiben(cls_fb_datenbank l_fb_datenbank, string l_message)
        {
            cls_startwerte.p_v_default();

            System.IO.StreamWriter v_loc_stream_writer = null;

            bool v_loc_sql_log_datei = false;
            bool v_loc_geschrieben = false;

            int v_loc_try_count = 0;
            int v_loc_err_count = 0;

            byte v_loc_do_count = 0;
            byte v_loc_do_start = 0;

            v_loc_do_count = 1;
            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_err_count++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                // An empty or null message is treated as an error, not as a no-op.
                if (string.IsNullOrEmpty(l_message))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_loc_do_start = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                v_loc_do_count = 0;
            }

            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_sql_log_datei = false;
                // This makes sure the file is named and created before the append below. If it
                // fails, error 3 is raised.
                v_loc_sql_log_datei = pr_f_sql_log_datei(l_fb_datenbank);

                v_loc_err_count++;
                if (v_loc_sql_log_datei == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_stream_writer = null;
                try
                {
                    v_loc_try_count++;

                    v_loc_geschrieben = false;
                    // The file is opened in append mode with the shared default encoding and
                    // closed by the using block after the single line, so each message opens and
                    // closes the file once.
                    using (v_loc_stream_writer = new System.IO.StreamWriter(l_fb_datenbank.p_sql_log_datei, true, cls_statics.p_encoding_default))
                    {
                        v_loc_stream_writer.WriteLine(l_message);
                    }
                    // This is set only after the writer has been disposed, so an exception while
                    // closing also counts as not written.
                    v_loc_geschrieben = true;
                }
                catch (System.Exception l_ex)
                {
                    // The handler's result becomes the stop flag. Because v_loc_geschrieben stays
                    // false, the check below also raises error 4, next to this report for try
                    // block "1".
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, "" + v_loc_try_count);
                }

                v_loc_err_count++;
                if (v_loc_geschrieben == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_loc_do_start = 0;

            // This only clears the local; the writer was already disposed by the using block.
            v_loc_stream_writer = null;
        }

        /// <summary>
        /// SQL-Log Nachrichten schreiben.
        /// </summary>
        /// <param name="l_fb_datenbank">
        /// Firebird-Datenbank
        /// </param>
        /// <param name="l_liste">
        /// Liste der SQL-Merk Nachrichten
        /// </param>
        internal static void p_v_sql_log_schreiben(cls_fb_datenbank l_fb_datenbank, System.Collections.Generic.List<string> l_liste)
        {
            cls_startwerte.p_v_default();

            System.IO.StreamWriter v_loc_stream_writer = null;

            bool v_loc_geschrieben = false;
            bool v_loc_sql_log_datei = false;

            int v_loc_try_count = 0;
            int v_loc_err_count = 0;

            byte v_loc_do_count = 0;
            byte v_loc_do_start = 0;

            v_loc_do_count = 1;
            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_err_count++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                // Only null is rejected. An empty list passes, still leads to the file being
                // created, and writes nothing.
                if (l_liste == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_loc_do_start = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                v_loc_do_count = 0;
            }

            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_sql_log_datei = false;
                v_loc_sql_log_datei = pr_f_sql_log_datei(l_fb_datenbank);

                v_loc_err_count++;
                if (v_loc_sql_log_datei == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_stream_writer = null;
                try
                {
                    v_loc_try_count++;

                    v_loc_geschrieben = false;
                    // All lines go through one writer in list order, so the file is opened once
                    // for the whole list.
                    using (v_loc_stream_writer = new System.IO.StreamWriter(l_fb_datenbank.p_sql_log_datei, true, cls_statics.p_encoding_default))
                    {
                        foreach (string v_loc_zeile in l_liste)
                        {
                            v_loc_stream_writer.WriteLine(v_loc_zeile);
                        }

                        // The stop flag is tested once after all lines are written, not per line.
                        // When it is set, the break leaves the outer loop from inside the using
                        // block: the writer is still disposed, but the success flag and its check
                        // are skipped.
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                    v_loc_geschrieben = true;
                }
                catch (System.Exception l_ex)
                {
                    // Handling matches the single-message overload: the handler's result goes into
                    // the stop flag, and the check below then raises error 4.
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, "" + v_loc_try_count);
                }

                v_loc_err_count++;
                if (v_loc_geschrieben == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_loc_do_start = 0;

            v_loc_stream_writer = null;
        }
        #endregion

        #region Öffnen

        /// <summary>
        /// SQL-Log Datei öffnen.
        /// </summary>
        /// <param name="l_fb_datenbank">
        /// Firebird-Datenbank
        /// </param>
        internal static void p_v_sql_log_oeffnen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool v_loc_sql_log_datei = false;
            bool v_loc_process_start = false;

            int v_loc_err_count = 0;
            int v_loc_try_count = 0;

            // A null database returns without any error message, unlike the other methods here.
            if (l_fb_datenbank == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(l_fb_datenbank.p_sql_log_datei))
            {
                // The name is built and stored, but no file is created here. Later writes reuse
                // this name and create the file then.
                l_fb_datenbank.p_sql_log_datei = p_f_sql_log_dateiname(l_fb_datenbank);
            }

            v_loc_err_count++;
            // Error 1 means no name could be built.
            if (string.IsNullOrEmpty(l_fb_datenbank.p_sql_log_datei))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }

            v_loc_sql_log_datei = false;
            // Only an existing file is shown. Otherwise the missing-file message is given and no
            // numbered error is raised.
            v_loc_sql_log_datei = cls_dateisystem.p_f_datei_existiert(l_fb_datenbank.p_sql_log_datei);

            if (v_loc_sql_log_datei == true)
            {
                // Wie gestartet wird, ist unbekannt, daher nicht mit "if" den Rückgabewert überprüfen.
                try
                {
                    v_loc_try_count++;

                    v_loc_process_start = false;
                    cls_datei.p_v_datei_anzeigen(l_fb_datenbank.p_sql_log_datei);
                    // Reaching this line is the only success signal, since the display routine
                    // returns nothing.
                    v_loc_process_start = true;
                }
                catch (System.Exception l_ex)
                {
                    cls_try.p_f_err(l_ex, true, true, false, "" + v_loc_try_count);
                }

                v_loc_err_count++;
                // A caught exception leaves the flag false, so error 2 is raised in addition to
                // the handler's report.
                if (v_loc_process_start == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
            }
            else
            {
                cls_dateisystem_meldungen.p_f_meld_bzw_log_fehler_datei_existiert_nicht(l_fb_datenbank.p_sql_log_datei, true);
            }
        }
        #endregion
    }
    #endregion
}
