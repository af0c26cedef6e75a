/*
 * Collects facts about the running program and its machine and stores each one in the shared
 * properties of cls_statics.p_eigenschaften. Those facts are the process name, the user and system
 * temp folders, the OS description, the product version texts, the startup folder, a window-style
 * title and several assembly metadata fields. Two driver methods walk the same fixed sequence of
 * helpers, and each step fills a property only while it is null or empty, so repeated calls keep
 * values already set. Any helper that returns an empty string is reported through
 * cls_stop.p_f_err, and whatever that returns becomes the shared stop flag that ends the run
 * early. The temp-folder helpers also check that the folder exists and set the stop flag
 * themselves.
 */
namespace ns_gartaria
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    internal class cls_info
    {
        /// <summary>
        /// Fills the shared properties in a fixed order, and unlike p_f_programm_infos_erstellen it
        /// adds a final step for p_firebird_version. It returns true only when control reaches the
        /// end of the loop body, and false when the stop flag was already set on entry or was set
        /// by any step. If every property is empty, the codes passed to p_f_err run from "1" for
        /// the program name to "11" for p_firebird_version.
        /// </summary>
        internal static bool p_f_programm_infos_erstellen_v2()
        {
            cls_startwerte.p_v_default();

            string lstr_info = default;
            bool lboo_ret = default;
            int lint_err = default;
            byte lbyt_try = default;
            byte lbyt_stop = default;
            byte lbyt_tru = default;

            lboo_ret = false;
            lbyt_tru = 1;
            lbyt_try = 1;
            lbyt_stop = 0;
            // A stop flag left over from earlier startup work sets the loop guard to 0, so the
            // loop never runs and nothing is filled. The method then returns false.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                lbyt_try = 0;
            }

            lbyt_tru = 1;
            // The guard starts at 1 and every path through the body ends in break, so the body
            // runs at most once. It works as a block that can be left early.
            while (lbyt_try == lbyt_tru)
            {
                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_name))
                {
                    lstr_info = string.Empty;
                    lstr_info = p_f_programm_name();
                    // The counter grows only when this property was empty, so each code counts
                    // only the steps that actually ran. With p_programm_name already set, a
                    // failing user temp folder is reported as "1" rather than "2".
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        // The program name, both temp folders and the program folder report with
                        // the arguments true, true, false. The descriptive fields further down use
                        // false, false, false.
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    // This tests the shared flag, not the local result, so a stop raised inside
                    // the helper itself also ends the run. The temp-folder helpers raise it that
                    // way.
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // This line is also reached when the result was empty but p_f_err returned
                    // false. The property then stays empty and is tried again on the next call.
                    cls_statics.p_eigenschaften.p_programm_name = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_name = lstr_info;
                }


                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_user_temp_ordner))
                {
                    lstr_info = string.Empty;
                    lstr_info = p_f_user_temp_ordner();
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_user_temp_ordner = string.Empty;
                    cls_statics.p_eigenschaften.p_user_temp_ordner = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_system_temp_ordner))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_system_temp_ordner();
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_system_temp_ordner = string.Empty;
                    cls_statics.p_eigenschaften.p_system_temp_ordner = lstr_info;
                }
               

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_os_version))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_os_version();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        // A failure here goes to p_f_err with all-false arguments. Whether the run
                        // stops depends only on the value p_f_err returns.
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // pr_f_os_version always returns its fixed labels, so this step gets a
                    // non-empty string and never takes the error path.
                    cls_statics.p_eigenschaften.p_os_version = string.Empty;
                    cls_statics.p_eigenschaften.p_os_version = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_version_nummer))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_version_nummer();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_version_nummer = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_version_nummer = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_version))
                {
                    lstr_info = string.Empty;
                    // p_f_programm_version always contains the " - " separator, so its result is
                    // never empty and the error branch above cannot fire for this field.
                    lstr_info = p_f_programm_version();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_version = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_version = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_datum))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_datum();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_datum = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_datum = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_ordner))
                {
                    lstr_info = string.Empty;
                    // The startup folder is treated like the temp folders and reported with true,
                    // true, false. A missing value is grouped with the paths, not with the
                    // descriptive fields.
                    lstr_info = pr_f_programm_ordner();
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_ordner = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_ordner = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    lstr_info = string.Empty;
                    // The title is built from this process and the p_lite_version flag, so it
                    // should be filled only after any code that sets that flag has run. Once the
                    // title is set, later calls keep it.
                    lstr_info = pr_f_programm_titel_v2();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_titel = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_titel = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_umgebung))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_umgebung();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_umgebung = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_umgebung = lstr_info;
                }


                // This step is present only in this method. It stores the Comments field of this
                // assembly's file version information.
                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_firebird_version))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_firebird_version();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_firebird_version = string.Empty;
                    cls_statics.p_eigenschaften.p_firebird_version = lstr_info;
                }
                // Reaching this line means no step broke out. The method returns true even if a
                // descriptive field was left empty because p_f_err returned false for it.
                lboo_ret = true;
                break;
            }
            lbyt_try = 0;
            return lboo_ret;
        }

        private static string pr_f_programm_titel_v2()
        {
            string lstr_info = default;
            lstr_info = string.Empty;
            lstr_info = $"{Process.GetCurrentProcess().ProcessName} - {Application.ProductVersion} - {System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalTrademarks}";
            if (cls_statics.p_eigenschaften.p_lite_version)
            {
                lstr_info += $" - {" Lite"}";
            }
            return lstr_info;
        }


        /// <summary>
        /// Reads the Comments field from the version information of the file this class was loaded
        /// from. A blank field makes the caller's IsNullOrEmpty check send it to p_f_err.
        /// </summary>
        private static string pr_f_firebird_version()
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).Comments;
        }

        /// <summary>
        /// Runs the same sequence as p_f_programm_infos_erstellen_v2 but without the
        /// p_firebird_version step. When every property starts empty, the error codes run from "1"
        /// to "10". Return value, early stop and retry on empty fields behave the same way.
        /// </summary>
        internal static bool p_f_programm_infos_erstellen()
        {
            cls_startwerte.p_v_default();

            string lstr_info = default;
            bool lboo_ret = default;
            int lint_err = default;
            byte lbyt_try = default;
            byte lbyt_stop = default;
            byte lbyt_tru = default;


            lboo_ret = false;
            lbyt_tru = 1;
            lbyt_try = 1;
            lbyt_stop = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                lbyt_try = 0;
            }

            lbyt_tru = 1;
            while (lbyt_try == lbyt_tru)
            {
                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_name))
                {
                    lstr_info = string.Empty;
                    lstr_info = p_f_programm_name();
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_name = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_name = lstr_info;
                }


                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_user_temp_ordner))
                {
                    lstr_info = string.Empty;
                    lstr_info = p_f_user_temp_ordner();
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_user_temp_ordner = string.Empty;
                    cls_statics.p_eigenschaften.p_user_temp_ordner = lstr_info;
                }


                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_system_temp_ordner))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_system_temp_ordner();
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_system_temp_ordner = string.Empty;
                    cls_statics.p_eigenschaften.p_system_temp_ordner = lstr_info;
                }


                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_os_version))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_os_version();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_os_version = string.Empty;
                    cls_statics.p_eigenschaften.p_os_version = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_version_nummer))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_version_nummer();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_version_nummer = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_version_nummer = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_version))
                {
                    lstr_info = string.Empty;
                    lstr_info = p_f_programm_version();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_version = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_version = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_datum))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_datum();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_datum = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_datum = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_ordner))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_ordner();
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_ordner = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_ordner = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_titel_v2();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_titel = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_titel = lstr_info;
                }

                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_umgebung))
                {
                    lstr_info = string.Empty;
                    lstr_info = pr_f_programm_umgebung();
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    lint_err = checked(lint_err + 1);
                    if (string.IsNullOrEmpty(lstr_info))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, lint_err.ToString());
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_programm_umgebung = string.Empty;
                    cls_statics.p_eigenschaften.p_programm_umgebung = lstr_info;
                }
                lboo_ret = true;
                break;
            }
            lbyt_try = 0;
            return lboo_ret;
        }

        /// <summary>
        /// Returns the current process name when it is non-empty. Otherwise it falls back to the
        /// module that holds the outermost method on the current thread's stack.
        /// </summary>
        internal static string p_f_programm_name()
        {
            cls_startwerte.p_v_minimal();

            string lstr_info = default;

            lstr_info = string.Empty;
            lstr_info = Process.GetCurrentProcess().ProcessName;
            if (!string.IsNullOrEmpty(lstr_info))
            {
                return lstr_info;
            }

            StackFrame lstf_info = default;
            MethodBase lmth_info = default;
            StackTrace lstt_info = default;

            lstt_info = null;
            lstt_info = new StackTrace();
            lstf_info = null;
            // FrameCount - 1 is the last frame, which is the bottom of the current call stack. The
            // module name of that frame's method is taken as the program name.
            lstf_info = lstt_info.GetFrame(checked(lstt_info.FrameCount - 1));
            lmth_info = null;
            lmth_info = lstf_info.GetMethod();
            lstr_info = string.Empty;
            lstr_info = lmth_info.Module.Name;
            // Replace removes every ".exe" and matches case, so "tool.exe" becomes "tool" while
            // "TOOL.EXE" stays unchanged.
            lstr_info = lstr_info.Replace(".exe", string.Empty);
            lstf_info = null;
            lmth_info = null;
            lstt_info = null;
            return lstr_info;
        }

        /// <summary>
        /// Finds the user's temp folder, or returns an empty string after a warning and a call to
        /// p_f_err. It can set the shared stop flag itself, which the drivers read right after
        /// calling it.
        /// </summary>
        internal static string p_f_user_temp_ordner()
        {
            cls_startwerte.p_v_minimal();

            string lstr_ordner = default;
            bool lboo_ordner = default;
            string lstr_ret = default;
            int lint_err = default;
            byte lbyt_try = default;
            byte lbyt_tru = default;

            lstr_ret = string.Empty;
            lbyt_try = 1;

            lbyt_tru = 1;
            while (lbyt_tru == lbyt_try)
            {
                lstr_ordner = string.Empty;
                lstr_ordner = Path.GetTempPath();
                if (lstr_ordner.EndsWith(@"\"))
                {
                    lstr_ordner = lstr_ordner.Substring(0, checked(lstr_ordner.Length - 1));
                }

                // The user TEMP variable is read only when the trimmed path is empty. That also
                // covers a path that was a lone backslash before trimming.
                if (string.IsNullOrEmpty(lstr_ordner))
                {
                    lstr_ordner = string.Empty;
                    lstr_ordner = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User);
                }

                if (string.IsNullOrEmpty(lstr_ordner))
                {
                    cls_meldungen.p_v_warn_meldung_anzeigen("Benutzer 'Temp' Verzeichnis nicht gefunden.", string.Empty);
                }
                lint_err = checked(lint_err + 1);
                // An empty folder is reported with code "1". If p_f_err returns false, the method
                // goes on to the existence check, Directory.Exists("") is false, and the user sees
                // a second warning with code "2".
                if (string.IsNullOrEmpty(lstr_ordner))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }


                lboo_ordner = false;
                // The folder must exist on disk, not just be named. Otherwise code "2" goes to
                // p_f_err and the method returns an empty string even when the stop flag stays
                // false.
                lboo_ordner = Directory.Exists(lstr_ordner);
                if (!lboo_ordner)
                {
                    cls_meldungen.p_v_warn_meldung_anzeigen("Benutzer 'Temp' Verzeichnis nicht gefunden.", string.Empty);
                }
                lint_err = checked(lint_err + 1);
                if (!lboo_ordner)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                lstr_ret = lstr_ordner;


                break;
            }
            lbyt_tru = 0;
            return lstr_ret;
        }

        internal static string p_f_programm_version()
        {
            cls_startwerte.p_v_default();
            return $"{Application.ProductVersion} - {System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalTrademarks}";
        }

        /// <summary>
        /// Finds the machine-wide temp folder. The error handling matches p_f_user_temp_ordner: a
        /// warning, code "1" when no path is found, and code "2" when the folder does not exist.
        /// </summary>
        private static string pr_f_system_temp_ordner()
        {
            cls_startwerte.p_v_default();

            string lstr_ordner = default;
            bool lboo_ordner = default;
            string lstr_ret = default;
            int lint_err = default;
            byte lbyt_try = default;
            byte lbyt_tru = default;

            lstr_ret = string.Empty;
            lbyt_try = 1;

            lbyt_tru = 1;
            while (lbyt_try == lbyt_tru)
            {
                lstr_ordner = string.Empty;
                // The machine-level TEMP variable is tried first. Path.GetTempPath is the
                // fallback, and that value is per user, so the two folder properties can end up
                // identical.
                lstr_ordner = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine);
                if (string.IsNullOrEmpty(lstr_ordner))
                {
                    lstr_ordner = Path.GetTempPath(); // Mono ausserhalb von Windows kennt keine Maschinen Variablen
                }
                // Unlike the user variant, no trailing separator is trimmed here. A path taken
                // from Path.GetTempPath therefore keeps its final backslash.
                if (string.IsNullOrEmpty(lstr_ordner))
                {
                    cls_meldungen.p_v_warn_meldung_anzeigen("System 'Temp' Verzeichnis nicht gefunden.", string.Empty);
                }
                lint_err = checked(lint_err + 1);
                if (string.IsNullOrEmpty(lstr_ordner))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                lboo_ordner = false;
                lboo_ordner = Directory.Exists(lstr_ordner);
                if (!lboo_ordner)
                {
                    cls_meldungen.p_v_warn_meldung_anzeigen("System 'Temp' Verzeichnis nicht gefunden.", string.Empty);
                }
                lint_err = checked(lint_err + 1);
                if (!lboo_ordner)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, lint_err.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                lstr_ret = lstr_ordner;


                break;
            }
            lbyt_tru = 0;
            return lstr_ret;
        }

        private static string pr_f_os_version()
        {
            cls_startwerte.p_v_default();
            // Produces text of the form "OS Version = <version string> - OS 64Bit Version = True",
            // with False on a 32-bit system. It always contains the labels, so it is never empty.
            return $"{"OS Version = "}{Environment.OSVersion.VersionString}{" - "}{"OS 64Bit Version = "}{Environment.Is64BitOperatingSystem}";
        }

        private static string pr_f_programm_version_nummer()
        {
            cls_startwerte.p_v_default();
            // Returns Application.ProductVersion on its own. p_f_programm_version returns the same
            // value followed by the trademark text.
            return Application.ProductVersion;
        }

        private static string pr_f_programm_datum()
        {
            cls_startwerte.p_v_default();
            // Returns the same LegalTrademarks field that p_f_programm_version and the title
            // append after the version, so all three show one shared text.
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalTrademarks;
        }

        private static string pr_f_programm_ordner()
        {
            cls_startwerte.p_v_default();
            // Application.StartupPath is the folder that holds the executable that started the
            // application.
            return Application.StartupPath;
        }

        /// <summary>
        /// Builds the same text as pr_f_programm_titel_v2 but never adds the lite suffix. Both
        /// drivers call the v2 form.
        /// </summary>
        private static string pr_f_programm_titel()
        {
            cls_startwerte.p_v_default();
            return $"{Process.GetCurrentProcess().ProcessName} - {Application.ProductVersion} - {System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalTrademarks}";
        }
        private static string pr_f_programm_umgebung()
        {
            cls_startwerte.p_v_default();
            // Returns the ProductName field of this assembly's version information, which is
            // stored in p_programm_umgebung.
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).ProductName;
        }
    }
}
