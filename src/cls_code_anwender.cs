/*
 * Adds or removes a database user by running the gsec executable found beside the client library
 * chosen for a given ODS version string. Both public methods follow the same path: validate the
 * arguments, map the version to a library path, run gsec -display and scan its listing for the
 * name, run -add or -delete, then run -display again to confirm the change. Each failed step
 * reports through cls_stop.p_f_err with a running number and stores the result in the shared
 * p_stop flag, which ends the work. p_f_argument quotes the name and password for the command
 * line.
 */
namespace ns_gartaria
{
    #region using
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.IO;
    using System.Text.RegularExpressions;
    #endregion
    internal class cls_code_anwender
    {
        #region internal_Methode
        /// <summary>
        /// Returns true only when the name was absent from the first listing, gsec started each
        /// time, and the final listing contains the name. Every other path returns false after an
        /// information box or an error report.
        /// </summary>
        internal static Boolean p_f_anwender_anlegen(cls_fb_datenbank l_fb_datenbank, String l_fb_version, String l_name, String l_passwort)
        {
            // Startwerte zuweisen:
            cls_startwerte.p_v_default();

            Process v_process_exe = null;
            FileInfo v_fb_client_library = null;
            String[] v_liste_gsec = null;
            String v_gsec = null;
            String v_gsec_exe = null;
            String v_gsec_ausgabe = null;
            String v_fb_client_library_os = null;
            Decimal? v_fb_db_element_stufe = null;
            Boolean v_aktion_ausfuehren = false;
            // v_process records whether the most recent Start call returned without throwing.
            Boolean v_process = false;
            Boolean v_anwender_vorhanden = false;
            int v_exit_code = 0;
            int v_z_try = 0;
            int v_z_err = 0;

            // Variablen zurücksetzen:
            v_aktion_ausfuehren = false;

            // Single-pass loop: a break skips the remaining argument checks as soon as p_stop is
            // set.
            for (Byte v_i = 1; v_i == 1; v_i++)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                // v_z_err numbers the checks in order, so a report shows which one failed. Numbers
                // 1 to 4 cover the arguments and 5 to 8 locating gsec. Numbers 9, 11 and 12 cover
                // the three process starts. Number 10 means the user already exists, and 13 means
                // the user is missing after the add.
                v_z_err++;
                if (l_fb_datenbank == null)
                {
                    // A null database object stops at once with number 1. The -database option
                    // built below depends on this object.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", v_z_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_z_err++;
                // Version, name and password must each be non-null and non-empty. They stop with
                // numbers 2, 3 and 4.
                if (String.IsNullOrEmpty(l_fb_version))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_z_err++;
                if (String.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_z_err++;
                if (String.IsNullOrEmpty(l_passwort))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            // If p_stop is true at this point, whether set by the checks above or earlier, no
            // process runs and false is returned.
            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (Byte v_i = 1; v_i == 1; v_i++)
                {
                    // Variablen rücksetzen:
                    v_fb_db_element_stufe = null;

                    // A version string that cannot be converted yields null and stops with number
                    // 5.
                    v_fb_db_element_stufe = cls_code_fb_ods_version.p_f_string_zu_ods_version_decimal(l_fb_version);

                    v_z_err++;
                    if (v_fb_db_element_stufe == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_fb_client_library_os = String.Empty;
                    // The library path picked for this version decides which gsec runs, because
                    // gsec.exe is looked up in that file's directory.
                    v_fb_client_library_os = cls_code_fb_ods_version.p_f_client_library_zu_ods_version(v_fb_db_element_stufe);

                    v_z_err++;
                    if (String.IsNullOrEmpty(v_fb_client_library_os))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_fb_client_library = null;
                    v_fb_client_library = new FileInfo(v_fb_client_library_os);

                    v_z_err++;
                    if (v_fb_client_library == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec = String.Empty;
                    // Builds the executable path from the library's directory plus a backslash and
                    // gsec.exe. For example, a library in C:\fb\bin gives C:\fb\bin\gsec.exe.
                    v_gsec = v_gsec + v_fb_client_library.DirectoryName + @"\";
                    v_gsec = v_gsec + "gsec";
                    v_gsec = v_gsec + ".exe";

                    v_z_err++;
                    // If gsec.exe does not exist at that path, the method stops with number 8
                    // before any process is created.
                    if (File.Exists(v_gsec) == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_exe = v_gsec;
                    v_gsec = String.Empty;
                    // Arguments for the listing run: a fixed administrator login, -display, and
                    // the database file path in quotes.
                    v_gsec = v_gsec + @" -user " + @"""" + "SYSDBA" + @"""";
                    v_gsec = v_gsec + @" -password " + @"""" + "masterkey" + @"""";
                    v_gsec = v_gsec + @" -display";
                    // The first block already stopped on a null database object, so in this method
                    // the -database option is always added.
                    if (l_fb_datenbank != null)
                    {
                        v_gsec = v_gsec + @" -database " + @"""" + l_fb_datenbank.p_db_datei_info.FullName + @"""";
                    }

                    // Variablen rücksetzen:
                    v_process_exe = null;

                    // process initialisieren:
                    v_process_exe = new Process();
                    v_process_exe.StartInfo.FileName = v_gsec_exe;
                    v_process_exe.StartInfo.Arguments = v_gsec;
                    // Redirecting output requires UseShellExecute false, and CreateNoWindow keeps
                    // a console window from appearing.
                    v_process_exe.StartInfo.RedirectStandardInput = true;
                    v_process_exe.StartInfo.RedirectStandardOutput = true;
                    v_process_exe.StartInfo.CreateNoWindow = true;
                    v_process_exe.StartInfo.UseShellExecute = false;

                    try
                    {
                        v_z_try++;

                        v_process = false;
                        // If Start throws, for example because the executable cannot be launched,
                        // v_process stays false.
                        v_process_exe.Start();
                        v_process = true;
                    }
                    catch (Exception v_ex)
                    {
                        // The exception is only reported here, with v_z_try 1. The stop itself,
                        // number 9, comes from the v_process check below.
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                    }

                    v_z_err++;
                    if (v_process == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_ausgabe = String.Empty;
                    // Output is read to the end before WaitForExit. Otherwise the child could
                    // block on a full output pipe while this thread waits for it to exit.
                    v_gsec_ausgabe = v_process_exe.StandardOutput.ReadToEnd();
                    v_process_exe.WaitForExit();
                    v_exit_code = -1;
                    v_exit_code = v_process_exe.ExitCode;

                    v_liste_gsec = null;
                    // Splits the listing into lines on either CRLF or a bare LF.
                    v_liste_gsec = Regex.Split(v_gsec_ausgabe, "\r?\n");

                    v_anwender_vorhanden = false;
                    foreach (String v_inh in v_liste_gsec)
                    {
                        v_gsec = String.Empty;
                        v_gsec = v_inh.Trim();

                        // Compares only the first whitespace-separated token of each trimmed line
                        // with the name, ignoring case. For example, the line '  USER1   0   0'
                        // yields USER1 and matches the name user1. A blank line yields an empty
                        // token, which never matches because the name was checked to be non-empty.
                        if (String.Equals(Regex.Split(v_gsec, @"\s+")[0], l_name, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            v_anwender_vorhanden = true;
                            break;
                        }
                    }

                    // An existing user gets an information box rather than an error box. The stop
                    // with number 10 still ends the method, which returns false.
                    if (v_anwender_vorhanden == true)
                    {
                        // Statusmeldung:         
                        v_gsec = String.Empty;
                        v_gsec = v_gsec + "Dieser Anwender ist bereits vorhanden: " + Environment.NewLine;
                        v_gsec = v_gsec + l_name;
                        cls_msgbox.p_f_frm_msgbox_information_ok(v_gsec, true, null, false);
                    }

                    v_z_err++;
                    if (v_anwender_vorhanden == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec = String.Empty;
                    v_gsec = v_gsec + v_fb_client_library.DirectoryName + @"\";
                    v_gsec = v_gsec + "gsec";
                    v_gsec = v_gsec + ".exe";
                    v_gsec_exe = v_gsec;
                    v_gsec = String.Empty;
                    v_gsec = v_gsec + @" -user " + @"""" + "SYSDBA" + @"""";
                    v_gsec = v_gsec + @" -password " + @"""" + "masterkey" + @"""";
                    // Name and password pass through p_f_argument so that quotes or backslashes in
                    // them reach gsec as part of one argument each.
                    v_gsec = v_gsec + @" -add " + p_f_argument(l_name);
                    v_gsec = v_gsec + @" -pw " + p_f_argument(l_passwort);
                    if (l_fb_datenbank != null)
                    {
                        v_gsec = v_gsec + @" -database " + @"""" + l_fb_datenbank.p_db_datei_info.FullName + @"""";
                    }

                    // Variablen rücksetzen:
                    v_process_exe.Dispose();
                    v_process_exe = null;

                    // process initialisieren:
                    v_process_exe = new Process();
                    v_process_exe.StartInfo.FileName = v_gsec_exe;
                    v_process_exe.StartInfo.Arguments = v_gsec;
                    v_process_exe.StartInfo.RedirectStandardInput = true;
                    v_process_exe.StartInfo.RedirectStandardOutput = true;
                    v_process_exe.StartInfo.CreateNoWindow = true;
                    v_process_exe.StartInfo.UseShellExecute = false;

                    try
                    {
                        v_z_try++;

                        v_process = false;
                        // Second start, counted as v_z_try 2. A failure stops with number 11.
                        v_process_exe.Start();
                        v_process = true;
                    }
                    catch (Exception v_ex)
                    {
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                    }

                    v_z_err++;
                    if (v_process == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_ausgabe = String.Empty;
                    v_gsec_ausgabe = v_process_exe.StandardOutput.ReadToEnd();
                    v_process_exe.WaitForExit();
                    v_exit_code = -1;
                    v_exit_code = v_process_exe.ExitCode;
                    v_process_exe.Dispose();

                    v_liste_gsec = null;
                    v_liste_gsec = Regex.Split(v_gsec_ausgabe, "\r\n");

                    v_gsec = String.Empty;
                    v_gsec = v_gsec + v_fb_client_library.DirectoryName + @"\";
                    v_gsec = v_gsec + "gsec";
                    v_gsec = v_gsec + ".exe";
                    v_gsec_exe = v_gsec;
                    v_gsec = String.Empty;
                    v_gsec = v_gsec + @" -user " + @"""" + "SYSDBA" + @"""";
                    v_gsec = v_gsec + @" -password " + @"""" + "masterkey" + @"""";
                    // A second listing confirms the add. Whether the name now appears is the only
                    // test of success.
                    v_gsec = v_gsec + @" -display";
                    if (l_fb_datenbank != null)
                    {
                        v_gsec = v_gsec + @" -database " + @"""" + l_fb_datenbank.p_db_datei_info.FullName + @"""";
                    }

                    // Variablen rücksetzen:
                    v_process_exe = null;

                    // process initialisieren:
                    v_process_exe = new Process();
                    v_process_exe.StartInfo.FileName = v_gsec_exe;
                    v_process_exe.StartInfo.Arguments = v_gsec;
                    v_process_exe.StartInfo.RedirectStandardInput = true;
                    v_process_exe.StartInfo.RedirectStandardOutput = true;
                    v_process_exe.StartInfo.CreateNoWindow = true;
                    v_process_exe.StartInfo.UseShellExecute = false;

                    try
                    {
                        v_z_try++;

                        v_process = false;
                        // Third start, counted as v_z_try 3. A failure stops with number 12.
                        v_process_exe.Start();
                        v_process = true;
                    }
                    catch (Exception v_ex)
                    {
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                    }

                    v_z_err++;
                    if (v_process == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_ausgabe = String.Empty;
                    v_gsec_ausgabe = v_process_exe.StandardOutput.ReadToEnd();
                    v_process_exe.WaitForExit();
                    v_exit_code = -1;
                    v_exit_code = v_process_exe.ExitCode;

                    v_liste_gsec = null;
                    v_liste_gsec = Regex.Split(v_gsec_ausgabe, "\r?\n");

                    v_anwender_vorhanden = false;
                    foreach (String v_inh in v_liste_gsec)
                    {
                        v_gsec = String.Empty;
                        v_gsec = v_inh.Trim();

                        if (String.Equals(Regex.Split(v_gsec, @"\s+")[0], l_name, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            v_anwender_vorhanden = true;
                            break;
                        }
                    }

                    // If the name is still absent after the add, gsec did not create the user. The
                    // method shows an error box and stops with number 13.
                    if (v_anwender_vorhanden == false)
                    {

                        // Statusmeldung:         
                        v_gsec = String.Empty;
                        v_gsec = v_gsec + "Beim Anlegen des Anwenders: " + Environment.NewLine;
                        v_gsec = v_gsec + l_name + Environment.NewLine;
                        v_gsec = v_gsec + "ist ein Fehler aufgetreten.";
                        cls_msgbox.p_f_frm_msgbox_error_ok(v_gsec, true, null);
                    }

                    v_z_err++;
                    if (v_anwender_vorhanden == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Statusmeldung:
                    v_gsec = String.Empty;
                    v_gsec = v_gsec + "Der Anwender: " + Environment.NewLine;
                    v_gsec = v_gsec + l_name + Environment.NewLine;
                    v_gsec = v_gsec + "wurde erfolgreich angelegt.";
                    // The success box appears only after the confirming listing, and only then is
                    // the result set to true.
                    cls_msgbox.p_f_frm_msgbox_information_ok(v_gsec, true, null, false);

                    v_aktion_ausfuehren = true;
                }
            }

            // Variablen rücksetzen:
            if (v_process_exe != null)
            {
                // Disposes the last process created, whichever break was taken. Earlier process
                // objects were disposed when the variable was reused.
                v_process_exe.Dispose();
            }
            v_process_exe = null;
            v_fb_client_library = null;
            v_liste_gsec = null;

            // Rückgabewert setzen:
            return v_aktion_ausfuehren;
        }

        /// <summary>
        /// Mirrors p_f_anwender_anlegen for removal and returns true only when the name is listed
        /// before the delete and missing afterwards. Unlike creation, this method accepts a null
        /// database object.
        /// </summary>
        internal static Boolean p_f_anwender_loeschen(cls_fb_datenbank l_fb_datenbank, String l_fb_version, String l_name)
        {
            // Startwerte zuweisen:
            cls_startwerte.p_v_default();

            Process v_process_exe = null;
            FileInfo v_fb_client_library = null;
            String[] v_liste_gsec = null;
            String v_gsec = null;
            String v_gsec_exe = null;
            String v_gsec_ausgabe = null;
            String v_fb_client_library_os = null;
            Decimal? v_fb_db_element_stufe = null;
            Boolean v_aktion_ausfuehren = false;
            Boolean v_process = false;
            Boolean v_anwender_vorhanden = false;
            int v_exit_code = 0;
            int v_z_try = 0;
            int v_z_err = 0;

            // Variablen zurücksetzen:
            v_aktion_ausfuehren = false;

            for (Byte v_i = 1; v_i == 1; v_i++)
            {
                // Numbers here are 1 for the version and 2 for the name. Numbers 3 to 6 cover
                // locating gsec, and 7, 9 and 10 cover the three process starts. Number 8 means
                // the user is not listed, and 11 means the user is still listed after the delete.
                v_z_err++;
                if (String.IsNullOrEmpty(l_fb_version))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_z_err++;
                if (String.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (Byte v_i = 1; v_i == 1; v_i++)
                {
                    // Variablen rücksetzen:
                    v_fb_db_element_stufe = null;

                    // Same version-to-library mapping as in creation. A null result stops with
                    // number 3 and an empty library path with number 4.
                    v_fb_db_element_stufe = cls_code_fb_ods_version.p_f_string_zu_ods_version_decimal(l_fb_version);

                    v_z_err++;
                    if (v_fb_db_element_stufe == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_fb_client_library_os = String.Empty;
                    v_fb_client_library_os = cls_code_fb_ods_version.p_f_client_library_zu_ods_version(v_fb_db_element_stufe);

                    v_z_err++;
                    if (String.IsNullOrEmpty(v_fb_client_library_os))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_fb_client_library = null;
                    v_fb_client_library = new FileInfo(v_fb_client_library_os);

                    v_z_err++;
                    if (v_fb_client_library == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec = String.Empty;
                    v_gsec = v_gsec + v_fb_client_library.DirectoryName + @"\";
                    v_gsec = v_gsec + "gsec";
                    v_gsec = v_gsec + ".exe";

                    v_z_err++;
                    // gsec.exe must exist beside the chosen client library; otherwise the method
                    // stops with number 6.
                    if (File.Exists(v_gsec) == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_exe = v_gsec;
                    v_gsec = String.Empty;
                    v_gsec = v_gsec + @" -user " + @"""" + "SYSDBA" + @"""";
                    v_gsec = v_gsec + @" -password " + @"""" + "masterkey" + @"""";
                    v_gsec = v_gsec + @" -display";
                    // With a null database object the -database option is left out, so gsec runs
                    // without a database path.
                    if (l_fb_datenbank != null)
                    {
                        v_gsec = v_gsec + @" -database " + @"""" + l_fb_datenbank.p_db_datei_info.FullName + @"""";
                    }

                    // Variablen rücksetzen:
                    v_process_exe = null;

                    // process initialisieren:
                    v_process_exe = new Process();
                    v_process_exe.StartInfo.FileName = v_gsec_exe;
                    v_process_exe.StartInfo.Arguments = v_gsec;
                    v_process_exe.StartInfo.RedirectStandardInput = true;
                    v_process_exe.StartInfo.RedirectStandardOutput = true;
                    v_process_exe.StartInfo.CreateNoWindow = true;
                    v_process_exe.StartInfo.UseShellExecute = false;

                    try
                    {
                        v_z_try++;

                        v_process = false;
                        v_process_exe.Start();
                        v_process = true;
                    }
                    catch (Exception v_ex)
                    {
                        // The start exception is only reported here; the stop, number 7, follows
                        // from the v_process check.
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                    }

                    v_z_err++;
                    if (v_process == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_ausgabe = String.Empty;
                    v_gsec_ausgabe = v_process_exe.StandardOutput.ReadToEnd();
                    v_process_exe.WaitForExit();
                    v_exit_code = -1;
                    v_exit_code = v_process_exe.ExitCode;

                    v_liste_gsec = null;
                    v_liste_gsec = Regex.Split(v_gsec_ausgabe, "\r?\n");

                    v_anwender_vorhanden = false;
                    foreach (String v_inh in v_liste_gsec)
                    {
                        v_gsec = String.Empty;
                        v_gsec = v_inh.Trim();

                        if (String.Equals(Regex.Split(v_gsec, @"\s+")[0], l_name, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            v_anwender_vorhanden = true;
                            break;
                        }
                    }

                    // A name that is not listed ends the method with an information box and stop
                    // number 8, before any delete runs.
                    if (v_anwender_vorhanden == false)
                    {
                        // Statusmeldung:         
                        v_gsec = String.Empty;
                        v_gsec = v_gsec + "Dieser Anwender ist nicht vorhanden: " + Environment.NewLine;
                        v_gsec = v_gsec + l_name;
                        cls_msgbox.p_f_frm_msgbox_information_ok(v_gsec, true, null, false);
                    }

                    v_z_err++;
                    if (v_anwender_vorhanden == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec = String.Empty;
                    v_gsec = v_gsec + v_fb_client_library.DirectoryName + @"\";
                    v_gsec = v_gsec + "gsec";
                    v_gsec = v_gsec + ".exe";
                    v_gsec_exe = v_gsec;
                    v_gsec = String.Empty;
                    v_gsec = v_gsec + @" -user " + @"""" + "SYSDBA" + @"""";
                    v_gsec = v_gsec + @" -password " + @"""" + "masterkey" + @"""";
                    // The name is quoted by p_f_argument. A delete needs no password argument.
                    v_gsec = v_gsec + @" -delete " + p_f_argument(l_name);
                    if (l_fb_datenbank != null)
                    {
                        v_gsec = v_gsec + @" -database " + @"""" + l_fb_datenbank.p_db_datei_info.FullName + @"""";
                    }

                    // Variablen rücksetzen:
                    v_process_exe.Dispose();
                    v_process_exe = null;

                    // process initialisieren:
                    v_process_exe = new Process();
                    v_process_exe.StartInfo.FileName = v_gsec_exe;
                    v_process_exe.StartInfo.Arguments = v_gsec;
                    v_process_exe.StartInfo.RedirectStandardInput = true;
                    v_process_exe.StartInfo.RedirectStandardOutput = true;
                    v_process_exe.StartInfo.CreateNoWindow = true;
                    v_process_exe.StartInfo.UseShellExecute = false;

                    try
                    {
                        v_z_try++;

                        v_process = false;
                        v_process_exe.Start();
                        v_process = true;
                    }
                    catch (Exception v_ex)
                    {
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                    }

                    v_z_err++;
                    if (v_process == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_ausgabe = String.Empty;
                    v_gsec_ausgabe = v_process_exe.StandardOutput.ReadToEnd();
                    v_process_exe.WaitForExit();
                    v_exit_code = -1;
                    v_exit_code = v_process_exe.ExitCode;

                    v_liste_gsec = null;
                    v_liste_gsec = Regex.Split(v_gsec_ausgabe, "\r\n");

                    v_gsec = String.Empty;
                    v_gsec = v_gsec + v_fb_client_library.DirectoryName + @"\";
                    v_gsec = v_gsec + "gsec";
                    v_gsec = v_gsec + ".exe";
                    v_gsec_exe = v_gsec;
                    v_gsec = String.Empty;
                    v_gsec = v_gsec + @" -user " + @"""" + "SYSDBA" + @"""";
                    v_gsec = v_gsec + @" -password " + @"""" + "masterkey" + @"""";
                    v_gsec = v_gsec + @" -display";
                    if (l_fb_datenbank != null)
                    {
                        v_gsec = v_gsec + @" -database " + @"""" + l_fb_datenbank.p_db_datei_info.FullName + @"""";
                    }

                    // Variablen rücksetzen:
                    v_process_exe.Dispose();
                    v_process_exe = null;

                    // process initialisieren:
                    v_process_exe = new Process();
                    v_process_exe.StartInfo.Arguments = v_gsec;
                    v_process_exe.StartInfo.FileName = v_gsec_exe;
                    v_process_exe.StartInfo.RedirectStandardInput = true;
                    v_process_exe.StartInfo.RedirectStandardOutput = true;
                    v_process_exe.StartInfo.CreateNoWindow = true;
                    v_process_exe.StartInfo.UseShellExecute = false;

                    try
                    {
                        v_z_try++;

                        v_process = false;
                        // The final listing start is v_z_try 3. A failure stops with number 10.
                        v_process_exe.Start();
                        v_process = true;
                    }
                    catch (Exception v_ex)
                    {
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                    }

                    v_z_err++;
                    if (v_process == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    v_gsec_ausgabe = String.Empty;
                    v_gsec_ausgabe = v_process_exe.StandardOutput.ReadToEnd();
                    v_process_exe.WaitForExit();
                    v_exit_code = -1;
                    v_exit_code = v_process_exe.ExitCode;

                    v_liste_gsec = null;
                    v_liste_gsec = Regex.Split(v_gsec_ausgabe, "\r?\n");

                    v_anwender_vorhanden = false;
                    foreach (String v_inh in v_liste_gsec)
                    {
                        v_gsec = String.Empty;
                        v_gsec = v_inh.Trim();

                        if (String.Equals(Regex.Split(v_gsec, @"\s+")[0], l_name, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            v_anwender_vorhanden = true;
                            break;
                        }
                    }

                    // If the name is still listed after the delete, the delete failed. The method
                    // shows an error box and stops with number 11.
                    if (v_anwender_vorhanden == true)
                    {

                        // Statusmeldung:         
                        v_gsec = String.Empty;
                        v_gsec = v_gsec + "Beim Löschen des Anwenders: " + Environment.NewLine;
                        v_gsec = v_gsec + l_name + Environment.NewLine;
                        v_gsec = v_gsec + "ist ein Fehler aufgetreten.";
                        cls_msgbox.p_f_frm_msgbox_error_ok(v_gsec, true, null);
                    }

                    v_z_err++;
                    if (v_anwender_vorhanden == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Statusmeldung:
                    v_gsec = String.Empty;
                    v_gsec = v_gsec + "Der Anwender: " + Environment.NewLine;
                    v_gsec = v_gsec + l_name + Environment.NewLine;
                    v_gsec = v_gsec + "wurde erfolgreich gelöscht.";
                    cls_msgbox.p_f_frm_msgbox_information_ok(v_gsec, true, null, false);

                    // Set to true only after the confirming listing no longer shows the name.
                    v_aktion_ausfuehren = true;
                }
            }

            // Variablen rücksetzen:
            if (v_process_exe != null)
            {
                v_process_exe.Dispose();
            }
            v_process_exe = null;
            v_fb_client_library = null;
            v_liste_gsec = null;

            // Rückgabewert setzen:
            return v_aktion_ausfuehren;
        }
        #endregion internal_Methode
        #region private_Methode
        /// <summary>
        /// Wraps a value in double quotes following the Windows command-line escaping rules.
        /// Backslashes stay literal unless they come before a quote or the closing quote, where
        /// they are doubled. Null is treated as empty and produces just the two quotes.
        /// </summary>
        private static String p_f_argument(String l_wert)
        {
            String v_ergebnis = null;
            int v_backslash = 0;

            if (l_wert == null)
            {
                l_wert = String.Empty;
            }

            v_ergebnis = @"""";
            foreach (Char v_zeichen in l_wert)
            {
                // Backslashes are counted rather than emitted until the next character shows
                // whether they need doubling.
                if (v_zeichen == '\\')
                {
                    v_backslash++;
                    continue;
                }

                if (v_zeichen == '"')
                {
                    // Before an embedded quote, n pending backslashes become 2n+1: each original
                    // survives and the last one escapes the quote. For example, the input a\"b
                    // becomes "a\\\"b".
                    v_ergebnis = v_ergebnis + new String('\\', v_backslash * 2 + 1) + @"""";
                }
                else
                {
                    // Before any other character, the pending backslashes are emitted unchanged,
                    // so a\b stays a\b inside the quotes.
                    v_ergebnis = v_ergebnis + new String('\\', v_backslash) + v_zeichen;
                }
                v_backslash = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote. For
            // example, C:\dir\ becomes "C:\dir\\".
            v_ergebnis = v_ergebnis + new String('\\', v_backslash * 2) + @"""";

            // Rückgabewert setzen:
            return v_ergebnis;
        }
        #endregion private_Methode
    }
}
