/*
 * Converts an existing Firebird database into a new database file on a background thread by
 * running a gbak backup of the source and a gbak restore into the new file. p_v_task_start starts
 * the thread, and pr_v_task_start_action does the whole job: it shows the new-database dialog,
 * copies the source connection settings to a new cls_fb_datenbank, checks paths and tools, backs
 * up the source file, runs both gbak processes, then checks the resulting files. Each step reports
 * failure through the shared cls_statics.p_eigenschaften.p_stop flag and leaves a single-pass loop
 * with break. The cleanup after the loop runs on every path. Dialog cancellation is recorded
 * separately in p_abbruch.
 */
namespace ns_gartaria
{
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

    internal class cls_thread_fb_datenbank_konvertieren
    {
        #region Properties

        /// <summary>
        /// Source database being converted, supplied by the constructor. Its file info and
        /// connection settings are read throughout the worker method, and its
        /// p_fb_client_library_ordner may be filled in there.
        /// </summary>
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
        /// <summary>
        /// Handle of the worker thread created in p_v_task_start. It is reset to null before each
        /// start attempt.
        /// </summary>
        private Thread pr_thread { get; set; } = null;

        #endregion Properties

        #region Konstruktoren

        /// <summary>
        /// Only stores the source database. No work starts until p_v_task_start is called.
        /// </summary>
        internal cls_thread_fb_datenbank_konvertieren(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            this.pr_fb_datenbank = l_fb_datenbank;
        }

        #endregion Konstruktoren

        #region task-Funktionen

        #region task_start()

        /// <summary>
        /// Returns as soon as the thread is started, so the conversion runs while the caller
        /// continues. Errors while creating or starting the thread are logged, and the result of
        /// the error handler becomes the shared stop flag.
        /// </summary>
        internal void p_v_task_start()
        {
            cls_startwerte.p_v_default();
            int FehlerNr = 0;
            this.pr_thread = null;

            try
            {
                FehlerNr = checked(FehlerNr + 1); this.pr_thread = new Thread(new ThreadStart(pr_v_task_start_action));
                // The worker shows a modal WinForms dialog with ShowDialog, and WinForms UI needs
                // a single-threaded apartment thread.
                this.pr_thread.SetApartmentState(ApartmentState.STA);
                // As a background thread it does not keep the process alive when the application
                // exits.
                this.pr_thread.IsBackground = true;
                this.pr_thread.Start();
            }
            catch (Exception Exception) { cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(Exception, false, true, false, string.Format("{0}", FehlerNr)); }
        }

        /// <summary>
        /// Runs on the worker thread. The whole conversion sits inside a loop that runs once, so
        /// any failed check can jump straight to the shared cleanup after the loop with break.
        /// </summary>
        private void pr_v_task_start_action()
        {
            cls_startwerte.p_v_default();
            frm_datenbank_anlegen_neu frm_datenbank_anlegen_neu = null;
            System.Windows.Forms.DialogResult DialogResult = System.Windows.Forms.DialogResult.None;
            cls_fb_datenbank fb_datenbank_neu = null;
            System.Diagnostics.Process process = null;
            System.IO.FileInfo file_info = null;
            System.IO.StreamWriter stream_writer = null;
            object o = null;
            string str_gbak_exe = null;
            string fb_db_datei = null;
            string str_fb_datenbank_dateiname = null;
            string str_fb_datenbank_neu_dateiname = null;
            string log_restore_cmd = null;
            string str_text = null;
            string str_gbak_exe_neu = null;
            string backup = null;
            string restore = null;
            string backup_cmd = null;
            string restore_cmd = null;
            string ausgabe_backup = null;
            string ausgabe_restore = null;
            string log_backup_cmd = null;
            string fbk_datei = null;
            string db_backup_datei = null;
            string datum_zeit = null;
            int exit_code = 0;
            bool b = false;
            bool b_check = false;
            bool aktion_ok = false;
            bool b_existiert = false;
            int FehlerNr = 0;
            int ZeilenNr = 0;
            byte x = 0;
            byte x_max = 0;

            b = false;
            o = b;

            // With x starting at 1, x_max of 1 lets the loop body run exactly once. After the
            // increment x is 2, and the condition x == x_max fails.
            x_max = 1;

            for (x = 1; x == x_max; x = checked((byte)(x + 1)))
            {
                // Creates the dialog if there is none yet. Otherwise the earlier instance is
                // disposed and replaced by a new one, so each pass works with a fresh form.
                if (frm_datenbank_anlegen_neu == null)
                {
                    frm_datenbank_anlegen_neu = new frm_datenbank_anlegen_neu();
                }
                else
                {
                    try { FehlerNr = checked(FehlerNr + 1);
                        frm_datenbank_anlegen_neu.Dispose(); }
                    catch (Exception Exception) { cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(Exception, false, true, false, string.Format("{0}", FehlerNr)); }
                    frm_datenbank_anlegen_neu = null;
                    frm_datenbank_anlegen_neu = new frm_datenbank_anlegen_neu();
                }

                // gbak option strings for the backup and restore runs. Each starts with a space so
                // it can be joined directly into the argument line built later.
                backup = null;
                backup = " -b -g -t -z";

                restore = null;
                restore = " -c -z";

                // Conversion requires the source database to be cleaned up (p_db_ist_aufgeraeumt).
                // The warning is shown first, then the following check raises the stop.
                if (!pr_fb_datenbank.p_db_ist_aufgeraeumt)
                {
                    str_text = string.Empty;
                    str_text += "Die Datenbank ist noch geöffnet.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(str_text); // MsgBox
                }

                // Recurring pattern: ZeilenNr is incremented before each check so the error
                // handler gets a number that identifies which check failed. The break tests the
                // shared p_stop flag rather than the local result, so a stop set by any called
                // routine also ends the pass.
                ZeilenNr = checked(ZeilenNr + 1); if (!pr_fb_datenbank.p_db_ist_aufgeraeumt)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }

                b_check = false;
                // Sets up the client library for the source database; a false result stops the
                // conversion.
                b_check = cls_code_fb_datenbank.p_f_client_library_definieren(pr_fb_datenbank);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_check)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }

                // Fallback when no client library folder is known: if the ODS version is set, a
                // library path is looked up for that version and its directory is used. This
                // folder later locates the gbak.exe used for the backup.
                if (string.IsNullOrEmpty(pr_fb_datenbank.p_fb_client_library_ordner))
                {
                    if (pr_fb_datenbank.p_fb_ods_version != null)
                    {
                        str_text = string.Empty;
                        str_text = cls_code_fb_ods_version.p_f_client_library_zu_ods_version(pr_fb_datenbank.p_fb_ods_version);
                        if (!string.IsNullOrEmpty(str_text)) { pr_fb_datenbank.p_fb_client_library_ordner = new FileInfo(str_text).DirectoryName; }
                    }
                }

                // For ODS version 11.2 only p_v_todo is called; processing continues.
                if (pr_fb_datenbank.p_fb_ods_version == 11.2M) { cls_meldungen.p_v_todo(); }

                fb_db_datei = string.Empty;
                // Path of the source database file; an empty result stops. Its FileInfo is kept in
                // file_info, and the log files below are placed in its directory.
                fb_db_datei = cls_code_fb_datenbank.p_f_fb_db_datei_auslesen(pr_fb_datenbank);
                ZeilenNr = checked(ZeilenNr + 1); if (string.IsNullOrEmpty(fb_db_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }

                file_info = null;
                file_info = cls_dateisystem.p_f_datei_info(l_datei: fb_db_datei);
                ZeilenNr = checked(ZeilenNr + 1); if (file_info == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }

                // Stores the freshly read file info on the source object before its settings are
                // copied to the new database.
                pr_fb_datenbank.p_db_datei_info = file_info;

                fb_datenbank_neu = null;
                fb_datenbank_neu = new cls_fb_datenbank();
                ZeilenNr = checked(ZeilenNr + 1); if (fb_datenbank_neu == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_check = false;
                // Initialises the new database object with a null argument before any settings are
                // copied onto it.
                b_check = fb_datenbank_neu.p_f_initialisieren(null);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_check)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // Copies page size, ODS version, connection string settings, connection type and
                // host from the source, so the dialog opens pre-filled with the source
                // configuration.
                fb_datenbank_neu.p_fb_page_size = pr_fb_datenbank.p_fb_page_size;
                fb_datenbank_neu.p_fb_ods_version = pr_fb_datenbank.p_fb_ods_version;
                fb_datenbank_neu.p_fb_connection_string_builder.ClientLibrary = pr_fb_datenbank.p_fb_connection_string_builder.ClientLibrary;
                fb_datenbank_neu.p_fb_connection_string_builder.Charset = pr_fb_datenbank.p_fb_connection_string_builder.Charset;
                fb_datenbank_neu.p_fb_connection_string_builder.ClientLibrary = pr_fb_datenbank.p_fb_connection_string_builder.ClientLibrary;
                fb_datenbank_neu.p_fb_connection_string_builder.ConnectionLifeTime = pr_fb_datenbank.p_fb_connection_string_builder.ConnectionLifeTime;
                fb_datenbank_neu.p_fb_connection_string_builder.Database = pr_fb_datenbank.p_fb_connection_string_builder.Database;
                fb_datenbank_neu.p_fb_connection_string_builder.DataSource = pr_fb_datenbank.p_fb_connection_string_builder.DataSource;
                fb_datenbank_neu.p_fb_connection_string_builder.Dialect = pr_fb_datenbank.p_fb_connection_string_builder.Dialect;
                fb_datenbank_neu.p_fb_connection_string_builder.FetchSize = pr_fb_datenbank.p_fb_connection_string_builder.FetchSize;
                fb_datenbank_neu.p_fb_connection_string_builder.MinPoolSize = pr_fb_datenbank.p_fb_connection_string_builder.MinPoolSize;
                fb_datenbank_neu.p_fb_connection_string_builder.MaxPoolSize = pr_fb_datenbank.p_fb_connection_string_builder.MaxPoolSize;
                fb_datenbank_neu.p_fb_connection_string_builder.PacketSize = pr_fb_datenbank.p_fb_connection_string_builder.PacketSize;
                fb_datenbank_neu.p_fb_connection_string_builder.Password = pr_fb_datenbank.p_fb_connection_string_builder.Password;
                fb_datenbank_neu.p_fb_connection_string_builder.Pooling = pr_fb_datenbank.p_fb_connection_string_builder.Pooling;
                fb_datenbank_neu.p_fb_connection_string_builder.Port = pr_fb_datenbank.p_fb_connection_string_builder.Port;
                fb_datenbank_neu.p_fb_connection_string_builder.Role = pr_fb_datenbank.p_fb_connection_string_builder.Role;
                fb_datenbank_neu.p_fb_connection_string_builder.ServerType = pr_fb_datenbank.p_fb_connection_string_builder.ServerType;
                fb_datenbank_neu.p_fb_connection_string_builder.UserID = pr_fb_datenbank.p_fb_connection_string_builder.UserID;
                fb_datenbank_neu.p_ist_datei = pr_fb_datenbank.p_ist_datei;
                fb_datenbank_neu.p_fb_connection_typ = pr_fb_datenbank.p_fb_connection_typ;
                fb_datenbank_neu.p_fb_host = pr_fb_datenbank.p_fb_host;
                fb_datenbank_neu.p_fb_ods_version = pr_fb_datenbank.p_fb_ods_version;

                // The database path is cleared after copying, so the user must supply a new target
                // path in the dialog instead of keeping the source file name.
                fb_datenbank_neu.p_fb_connection_string_builder.Database = string.Empty;
                b_check = false;
                // Prepares the dialog in konvertieren mode with the new database object; failure
                // stops before the dialog is shown.
                b_check = frm_datenbank_anlegen_neu.p_f_initialisieren(fb_datenbank_neu, pc_enum.datenbank_anlegen.konvertieren);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_check)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // The cancel flag is reset before the dialog, so a leftover value cannot be
                // mistaken for a cancel in this run.
                cls_statics.p_eigenschaften.p_abbruch = false;
                frm_datenbank_anlegen_neu.p_frm_titel = "GartaRia - Neue Datenbank";
                try
                {
                    FehlerNr = checked(FehlerNr + 1);
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    // Modal call on this STA worker thread. An exception here is logged into
                    // p_stop, while DialogResult stays None and is then treated as a cancel.
                    DialogResult = frm_datenbank_anlegen_neu.ShowDialog();
                }
                catch (Exception Exception) { cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(Exception, false, true, false, string.Format("{0}", FehlerNr)); }
                // Anything other than OK counts as cancellation: p_abbruch is set and the loop is
                // left without raising p_stop, so no error is reported.
                if (DialogResult != System.Windows.Forms.DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    x_max = 0;
                    break;
                }
                b_check = false;
                // Transfers the values entered in the dialog into fb_datenbank_neu; after this its
                // Database holds the chosen target path.
                b_check = cls_frm_code.p_v_frm_datenbank_anlegen_neu_uebertragen_auf_fb_datenbank(frm_datenbank_anlegen_neu, fb_datenbank_neu);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_check)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // The warning and the stop are separate checks on the same condition: the user
                // sees the message, then the stop is recorded with its own checkpoint number.
                if (string.IsNullOrEmpty(fb_datenbank_neu.p_fb_connection_string_builder.Database))
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung: "Es wurde kein Name für die neue, konvertierte Datenbank angegeben."); // MsgBox
                }
                ZeilenNr = checked(ZeilenNr + 1); if (string.IsNullOrEmpty(fb_datenbank_neu.p_fb_connection_string_builder.Database))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b = false;
                // An existing file at the target path stops the conversion, so the restore never
                // writes over an existing database.
                b = cls_dateisystem.p_f_datei_existiert_bereits(fb_datenbank_neu.p_fb_connection_string_builder.Database, true);
                ZeilenNr = checked(ZeilenNr + 1); if (b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                if (string.IsNullOrEmpty(fb_datenbank_neu.p_fb_connection_string_builder.ClientLibrary))
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung: "Es wurde keine 'Client Library' angegeben."); // MsgBox
                }
                ZeilenNr = checked(ZeilenNr + 1); if (string.IsNullOrEmpty(fb_datenbank_neu.p_fb_connection_string_builder.ClientLibrary))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                str_text = string.Empty;
                str_text += "Es angegebene 'Client Library' konnte nicht gefunden werden.";
                b = false;
                // p_f_datei_existenz_pruefung receives the message text to show if the client
                // library file is missing; a false result stops.
                b = cls_dateisystem.p_f_datei_existenz_pruefung(fb_datenbank_neu.p_fb_connection_string_builder.ClientLibrary, str_text); // MSGBOX
                ZeilenNr = checked(ZeilenNr + 1); if (!b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_statics.p_eigenschaften.p_progress_bar = null;
                // A new progress bar is created on the databases form. Initialisation failure
                // stops, but a failure in p_start below is only logged and does not set p_stop.
                cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar();
                b_check = false;
                b_check = cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren(cls_statics.p_eigenschaften.p_frm_datenbanken, null);
                ZeilenNr = checked(ZeilenNr + 1);
                if (!b_check)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                try
                {
                    FehlerNr = checked(FehlerNr + 1);
                    cls_statics.p_eigenschaften.p_progress_bar.p_start();
                }
                catch (Exception Exception) { cls_try.p_f_err(Exception, true, true, false, string.Format("{0}", FehlerNr)); }
                datum_zeit = string.Empty;
                // Timestamp text shared by all four log file names, so the backup and restore logs
                // of one run belong together.
                datum_zeit = cls_texte.p_f_datum_zeit();

                fb_db_datei = string.Empty;
                // The source path and file info are read again after the dialog. The file name
                // part taken from the full path is used in the backup log names.
                fb_db_datei = cls_code_fb_datenbank.p_f_fb_db_datei_auslesen(pr_fb_datenbank);
                ZeilenNr = checked(ZeilenNr + 1);
                if (string.IsNullOrEmpty(fb_db_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                pr_fb_datenbank.p_db_datei_info = null;
                pr_fb_datenbank.p_db_datei_info = cls_dateisystem.p_f_datei_info(l_datei: fb_db_datei);
                ZeilenNr = checked(ZeilenNr + 1);
                if (pr_fb_datenbank.p_db_datei_info == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                str_fb_datenbank_dateiname = string.Empty;
                str_fb_datenbank_dateiname = cls_allgemeine.p_f_dateiname_aus_pfad_v3(pr_fb_datenbank.p_db_datei_info.FullName);
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                fb_db_datei = string.Empty;
                // Reads the new database's target path entered in the dialog. Its FileInfo is the
                // restore target, and its file name part is used in the restore log names.
                fb_db_datei = cls_code_fb_datenbank.p_f_fb_db_datei_auslesen(fb_datenbank_neu);
                ZeilenNr = checked(ZeilenNr + 1);
                if (string.IsNullOrEmpty(fb_db_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                fb_datenbank_neu.p_db_datei_info = null;
                fb_datenbank_neu.p_db_datei_info = cls_dateisystem.p_f_datei_info(l_datei: fb_db_datei);
                ZeilenNr = checked(ZeilenNr + 1);
                if (fb_datenbank_neu.p_db_datei_info == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                str_fb_datenbank_neu_dateiname = string.Empty;
                str_fb_datenbank_neu_dateiname = cls_allgemeine.p_f_dateiname_aus_pfad_v3(fb_datenbank_neu.p_db_datei_info.FullName);
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                str_text = string.Empty;
                // The backup uses gbak.exe from the source database's client library folder, while
                // the restore uses gbak.exe from the new database's folder. The source file is
                // therefore read by the source version's tool and written by the target version's
                // tool.
                str_text += pr_fb_datenbank.p_fb_client_library_ordner;
                str_text += @"\"; // Backslash
                str_text += "gbak.exe";
                str_gbak_exe = string.Empty;
                str_gbak_exe = str_text;
                str_text = string.Empty;
                str_text = str_text + "Diese Datei konnte nicht gefunden werden:" + Environment.NewLine;
                str_text += str_gbak_exe;
                b = false;
                // The text built just before is the message shown when the file is missing. A
                // false result stops.
                b = cls_dateisystem.p_f_datei_existenz_pruefung(str_gbak_exe, str_text); // MSGBOX
                ZeilenNr = checked(ZeilenNr + 1); if (!b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                str_text = string.Empty;
                str_text += fb_datenbank_neu.p_fb_client_library_ordner;
                str_text += @"\"; // Backslash
                str_text += "gbak.exe";
                str_gbak_exe_neu = string.Empty;
                str_gbak_exe_neu = str_text;
                str_text = string.Empty;
                str_text = str_text + "Diese Datei konnte nicht gefunden werden:" + Environment.NewLine;
                str_text += str_gbak_exe_neu;
                b = false;
                b = cls_dateisystem.p_f_datei_existenz_pruefung(str_gbak_exe_neu, str_text); // MSGBOX
                ZeilenNr = checked(ZeilenNr + 1); if (!b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                str_text = string.Empty;
                // The backup file path is derived from the source file's full path via
                // p_f_substring_li plus the ".FBK" suffix. If that path already exists, the
                // conversion stops.
                str_text += cls_texte.p_f_substring_li(pr_fb_datenbank.p_db_datei_info.FullName, 0, -4);
                str_text += ".FBK"; // Dateiname Backup
                fbk_datei = string.Empty;
                fbk_datei = str_text;
                b = false;
                b = cls_dateisystem.p_f_datei_existiert_bereits(fbk_datei, true);
                ZeilenNr = checked(ZeilenNr + 1); if (b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // The backup log path is <directory of source file>\<source
                // name>_backup_<timestamp>.txt. For example, source name N and timestamp T in
                // folder D give D\N_backup_T.txt.
                str_text = string.Empty; // Logdatei gbak - Backup
                str_text += file_info.DirectoryName;
                str_text += @"\"; // Backslash
                str_text += str_fb_datenbank_dateiname;
                str_text += "_" + "backup" + "_";
                str_text += datum_zeit;
                str_text += ".txt";
                ausgabe_backup = string.Empty;
                ausgabe_backup = str_text;
                b = false;
                b = cls_dateisystem.p_f_datei_existiert_bereits(ausgabe_backup, true);
                ZeilenNr = checked(ZeilenNr + 1); if (b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // The restore log uses the new database's name but is also placed in the source
                // file's directory, not in the target's directory.
                str_text = string.Empty; // Logdatei gbak - Restore
                str_text += file_info.DirectoryName;
                str_text += @"\"; // Backslash
                str_text += str_fb_datenbank_neu_dateiname;
                str_text += "_" + "restore" + "_";
                str_text += datum_zeit;
                str_text += ".txt";
                ausgabe_restore = string.Empty;
                ausgabe_restore = str_text;
                b = false;
                b = cls_dateisystem.p_f_datei_existiert_bereits(ausgabe_restore, true);
                ZeilenNr = checked(ZeilenNr + 1); if (b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // Output captured from gbak's standard output goes to these _cmd_ files, which are
                // written only in debug and admin mode.
                str_text = string.Empty; // Logdatei cmd - Backup
                str_text += file_info.DirectoryName;
                str_text += @"\"; // Backslash
                str_text += str_fb_datenbank_dateiname;
                str_text += "_" + "backup" + "_" + "cmd" + "_";
                str_text += datum_zeit;
                str_text += ".txt";
                log_backup_cmd = string.Empty;
                log_backup_cmd = str_text;
                b = false;
                b = cls_dateisystem.p_f_datei_existiert_bereits(log_backup_cmd, true);
                ZeilenNr = checked(ZeilenNr + 1); if (b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                str_text = string.Empty; // Logdatei cmd - Restore
                str_text += file_info.DirectoryName;
                str_text += @"\"; // Backslash
                str_text += str_fb_datenbank_neu_dateiname;
                str_text += "_" + "restore" + "_" + "cmd" + "_";
                str_text += datum_zeit;
                str_text += ".txt";
                log_restore_cmd = string.Empty;
                log_restore_cmd = str_text;
                b = false;
                b = cls_dateisystem.p_f_datei_existiert_bereits(log_restore_cmd, true);
                ZeilenNr = checked(ZeilenNr + 1); if (b)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_existiert = false;
                // A second check of both gbak paths via p_f_datei_ordner_existiert in file mode,
                // just before the processes are started.
                b_existiert = cls_dateisystem.p_f_datei_ordner_existiert(str_gbak_exe, pc_enum.dateisystem_modus.datei, true);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_existiert)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_existiert = false;
                b_existiert = cls_dateisystem.p_f_datei_ordner_existiert(str_gbak_exe_neu, pc_enum.dateisystem_modus.datei, true);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_existiert)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                db_backup_datei = null;
                // Makes a safety copy of the source database file before gbak runs. An empty
                // returned path means no copy was made, and the conversion stops.
                db_backup_datei = cls_datei.p_f_datei_backup_anlegen_v3(
                    l_datei: pr_fb_datenbank.p_db_datei_info.FullName
                    , l_ordner_loeschung_archive: true
                    , l_ist_info: true);
                ZeilenNr = checked(ZeilenNr + 1); if (string.IsNullOrEmpty(db_backup_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_check = false;
                // Deletes any backup file at the .FBK path before the backup run; a failed delete
                // stops the conversion.
                b_check = cls_dateisystem.p_f_datei_ordner_operation(pc_enum.datei_ordner_operation.datei_loeschen, fbk_datei, null, false);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_check)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                //  Backup der Datenbank
                str_text = string.Empty;
                // The argument line is the backup options, the quoted source path, the quoted .FBK
                // path and -y followed by the quoted backup log path. Quoting keeps paths with
                // spaces intact.
                str_text += backup;
                str_text += " ";
                str_text += "\"" + pr_fb_datenbank.p_db_datei_info.FullName + "\"";
                str_text += " ";
                str_text += "\"" + fbk_datei + "\"";
                str_text += " -y ";
                str_text += "\"" + ausgabe_backup + "\"";
                process = null;
                process = new System.Diagnostics.Process();
                process.StartInfo.FileName = str_gbak_exe;
                process.StartInfo.Arguments = str_text;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                // Credentials are passed to gbak through the ISC_USER and ISC_PASSWORD environment
                // variables of the child process, not on the command line. The source database's
                // user and password are used for the backup.
                process.StartInfo.EnvironmentVariables["ISC_USER"] = pr_fb_datenbank.p_fb_connection_string_builder.UserID;
                process.StartInfo.EnvironmentVariables["ISC_PASSWORD"] = pr_fb_datenbank.p_fb_connection_string_builder.Password;
                try
                {
                    FehlerNr = checked(FehlerNr + 1);
                    aktion_ok = false;
                    // aktion_ok only becomes true if Start does not throw, so a failed launch
                    // turns into a stop at the next check.
                    process.Start();
                    aktion_ok = true;
                }
                catch (Exception Exception) { cls_try.p_f_err(Exception, true, true, false, string.Format("{0}", FehlerNr)); }
                ZeilenNr = checked(ZeilenNr + 1); if (!aktion_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                backup_cmd = string.Empty;
                // Standard output is read to the end before WaitForExit. With redirected output,
                // waiting first could block if gbak filled the pipe buffer.
                backup_cmd = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // exit_code is preset to -1 before ExitCode is read.
                exit_code = -1;
                exit_code = process.ExitCode;
                stream_writer = null;
                if (cls_statics.p_eigenschaften.p_ini_debug_mode)
                {
                    if (cls_statics.p_eigenschaften.p_ini_admin_mode)
                    {
                        // The log file is overwritten (append false) and contains the encoding
                        // name, a blank line, then gbak's captured output.
                        using (stream_writer = new System.IO.StreamWriter(log_backup_cmd, false, cls_statics.p_encoding_utf8))
                        {
                            stream_writer.WriteLine(Enum.GetName(typeof(pc_enum.en_encoding), pc_enum.en_encoding.utf8));
                            stream_writer.WriteLine(" ");
                            stream_writer.WriteLine(backup_cmd);
                        }
                    }
                }
                try
                {
                    FehlerNr = checked(FehlerNr + 1);
                    aktion_ok = false;
                    // A dispose failure is logged and, through aktion_ok, turned into a stop.
                    process.Dispose();
                    aktion_ok = true;
                }
                catch (ObjectDisposedException Exception) { cls_try.p_f_err(Exception, true, true, false, string.Format("{0}", FehlerNr)); }
                catch (Exception Exception) { cls_try.p_f_err(Exception, true, true, false, string.Format("{0}", FehlerNr)); }
                ZeilenNr = checked(ZeilenNr + 1); if (!aktion_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b = false;
                // After the backup, a missing .FBK file or a non-zero exit code ends the pass with
                // break but without setting p_stop. In that case no success message is shown and
                // no stop error is raised here.
                b = cls_dateisystem.p_f_datei_ordner_existiert(fbk_datei, pc_enum.dateisystem_modus.datei, true);
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                if (!b) { break; }
                if (exit_code != 0) { break; }
                //  Erstellen der Datenbank
                str_text = string.Empty;
                // The restore argument line is the restore options, -P with the new database's
                // page size, the quoted .FBK path, the quoted target path and -y followed by the
                // quoted restore log path.
                str_text += restore;
                str_text += " -P " + fb_datenbank_neu.p_fb_page_size;
                str_text += " ";
                str_text += "\"" + fbk_datei + "\"";
                str_text += " ";
                str_text += "\"" + fb_datenbank_neu.p_db_datei_info.FullName + "\"";
                str_text += " -y ";
                str_text += "\"" + ausgabe_restore + "\"";
                process = null;
                process = new System.Diagnostics.Process();
                process.StartInfo.FileName = str_gbak_exe_neu;
                process.StartInfo.Arguments = str_text;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                // The restore runs with the new database's credentials, which came from the source
                // and may have been changed in the dialog.
                process.StartInfo.EnvironmentVariables["ISC_USER"] = fb_datenbank_neu.p_fb_connection_string_builder.UserID;
                process.StartInfo.EnvironmentVariables["ISC_PASSWORD"] = fb_datenbank_neu.p_fb_connection_string_builder.Password;
                try
                {
                    FehlerNr = checked(FehlerNr + 1);
                    aktion_ok = false;
                    process.Start();
                    aktion_ok = true;
                }
                catch (Exception Exception) { cls_try.p_f_err(Exception, true, true, false, string.Format("{0}", FehlerNr)); }
                ZeilenNr = checked(ZeilenNr + 1); if (!aktion_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                restore_cmd = string.Empty;
                // Same read-then-wait order as for the backup, to avoid blocking on a full output
                // pipe.
                restore_cmd = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exit_code = -1;
                exit_code = process.ExitCode;
                stream_writer = null;
                if (cls_statics.p_eigenschaften.p_ini_debug_mode)
                {
                    if (cls_statics.p_eigenschaften.p_ini_admin_mode)
                    {
                        using (stream_writer = new System.IO.StreamWriter(log_restore_cmd, false, cls_statics.p_encoding_utf8))
                        {
                            stream_writer.WriteLine(Enum.GetName(typeof(pc_enum.en_encoding), pc_enum.en_encoding.utf8));
                            stream_writer.WriteLine(" ");
                            stream_writer.WriteLine(restore_cmd);
                        }
                    }
                }
                try
                {
                    FehlerNr = checked(FehlerNr + 1);
                    aktion_ok = false;
                    process.Dispose();
                    aktion_ok = true;
                }
                catch (ObjectDisposedException Exception) { cls_try.p_f_err(Exception, true, true, false, string.Format("{0}", FehlerNr)); }
                catch (Exception Exception) { cls_try.p_f_err(Exception, true, true, false, string.Format("{0}", FehlerNr)); }
                ZeilenNr = checked(ZeilenNr + 1); if (!aktion_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // Unlike the backup, a non-zero exit code from the restore raises a stop.
                ZeilenNr = checked(ZeilenNr + 1); if (exit_code != 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // After the restore, the .FBK file, the new database file and the original source
                // file must all still exist; any missing file stops before the success message.
                b_existiert = false;
                b_existiert = cls_dateisystem.p_f_datei_ordner_existiert(fbk_datei, pc_enum.dateisystem_modus.datei, true);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_existiert)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_existiert = false;
                b_existiert = cls_dateisystem.p_f_datei_ordner_existiert(fb_datenbank_neu.p_db_datei_info.FullName, pc_enum.dateisystem_modus.datei, true);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_existiert)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_existiert = false;
                b_existiert = cls_dateisystem.p_f_datei_ordner_existiert(pr_fb_datenbank.p_db_datei_info.FullName, pc_enum.dateisystem_modus.datei, true);
                ZeilenNr = checked(ZeilenNr + 1); if (!b_existiert)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", ZeilenNr));
                } if (cls_statics.p_eigenschaften.p_stop) { break; }
                // The progress bar is stopped and disposed before the success message box, so it
                // does not stay active while the message is open.
                if (cls_statics.p_eigenschaften.p_progress_bar != null)
                {
                    cls_statics.p_eigenschaften.p_progress_bar.p_stop();
                    cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar);
                    cls_statics.p_eigenschaften.p_progress_bar = null;
                }
                //  MsgBox
                str_text = string.Empty;
                str_text += "Die Datenbank wurde erfolgreich konvertiert.";
                cls_msgbox.p_f_frm_msgbox_information_ok(l_meldung: str_text); // MsgBox
                b = true;
            }

            // Cleanup runs after every exit from the loop, whether through success, cancellation
            // or a stop. Each resource is checked first because a break can leave it unset or
            // already handled.
            x = 0;
            // Covers the break paths where the progress bar was started but not disposed inside
            // the loop.
            if (cls_statics.p_eigenschaften.p_progress_bar != null)
            {
                cls_statics.p_eigenschaften.p_progress_bar.p_stop();
                cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar);
                cls_statics.p_eigenschaften.p_progress_bar = null;
            }
            if (frm_datenbank_anlegen_neu != null)
            {
                // The dialog is closed and disposed only if it still exists and is not already
                // disposed; errors here are logged into p_stop.
                if (!frm_datenbank_anlegen_neu.IsDisposed)
                {
                    try
                    {
                        FehlerNr = checked(FehlerNr + 1);
                        frm_datenbank_anlegen_neu.Close();
                        frm_datenbank_anlegen_neu.Dispose();
                    }
                    catch (Exception Exception) { cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(Exception, false, true, false, string.Format("{0}", FehlerNr)); }
                }
            }
            // The new database object is disposed through cls_dispose. The process reference is
            // passed to cls_dispose as well, whether or not a process was started.
            if (fb_datenbank_neu != null) { fb_datenbank_neu = cls_dispose.p_f_dispose_fb_datenbank(fb_datenbank_neu); }
            process = cls_dispose.p_f_dispose_process(process);

            fb_datenbank_neu = null;
            frm_datenbank_anlegen_neu = null;
            process = null;
            file_info = null;
            stream_writer = null;
        }

        #endregion task_start()

        #endregion task-Funktionen
    }
}
