/*
 * Fills four shared file paths on cls_statics.p_eigenschaften: the error log, the log, the ini
 * file and the licence file. p_f_dateinamen_erstellen fills only paths that are still empty, using
 * the helper methods below. Log names come from p_f_log_dateiname; the ini and licence names come
 * from the private builders. A set p_stop flag keeps any further step from running.
 */
using System;
using System.IO;

namespace ns_gartaria
{
	internal class cls_dateinamen
	{
		/// <summary>
		/// Returns true only when all four steps finish without p_stop being set. If p_stop is
		/// already set on entry, l_ausfuehren becomes 0, the loop body never runs, and the method
		/// returns false.
		/// </summary>
		internal static bool p_f_dateinamen_erstellen()
		{
			cls_startwerte.p_v_default();

			string l_dateiname = null;
			bool lf_ausfuehrung = false;
			int l_zl_stop = 0;
			lf_ausfuehrung = false;

			byte l_ausfuehren = 0;
			byte lca_ausfuehren = 0;

			byte lca_schleife = 0;

			l_ausfuehren = 1;
			lca_schleife = 1;
			while (lca_schleife == l_ausfuehren)
			{
				lca_schleife = 0;
			}
			lca_schleife = 0;

			if (cls_statics.p_eigenschaften.p_stop)
			{
				l_ausfuehren = 0;
			}

			lca_ausfuehren = 1;
			// This loop runs its body at most once, so a break acts as an early exit that skips
			// the remaining steps and leaves lf_ausfuehrung false.
			while (lca_ausfuehren == l_ausfuehren)
			{
				if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_err_log_datei))
				{
					l_dateiname = string.Empty;
					l_dateiname = p_f_log_dateiname(true);
					// The counter goes up only for steps that actually build a name, so the number
					// sent to cls_stop.p_f_err shows which generated name came back empty. For
					// example, if both log paths are already set and the ini name is empty, the
					// value sent is 1.
					l_zl_stop = checked(l_zl_stop + 1);
					if (string.IsNullOrEmpty(l_dateiname))
					{
						// The stop flag takes the result of cls_stop.p_f_err and is checked on the
						// next line.
						cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zl_stop));
					}
					if (cls_statics.p_eigenschaften.p_stop)
					{
						break;
					}
					cls_statics.p_eigenschaften.p_err_log_datei = string.Empty;
					cls_statics.p_eigenschaften.p_err_log_datei = l_dateiname;
				}

				if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_log_datei))
				{
					l_dateiname = string.Empty;
					l_dateiname = p_f_log_dateiname(false);
					l_zl_stop = checked(l_zl_stop + 1);
					if (string.IsNullOrEmpty(l_dateiname))
					{
						cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zl_stop));
					}
					if (cls_statics.p_eigenschaften.p_stop)
					{
						break;
					}
					cls_statics.p_eigenschaften.p_log_datei = string.Empty;
					cls_statics.p_eigenschaften.p_log_datei = l_dateiname;
				}
				
                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_ini_datei))
                {
                    l_dateiname = string.Empty;
                    l_dateiname = pr_f_ini_dateiname();
                    l_zl_stop = checked(l_zl_stop + 1);
                    if (string.IsNullOrEmpty(l_dateiname))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zl_stop));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_ini_datei = string.Empty;
                    cls_statics.p_eigenschaften.p_ini_datei = l_dateiname;
                }

				if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_lizenz_datei))
				{
					l_dateiname = string.Empty;
					l_dateiname = pr_f_lizenz_dateiname();
					l_zl_stop = checked(l_zl_stop + (int)1);
					if (string.IsNullOrEmpty(l_dateiname))
					{
						cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(Convert.ToBoolean(1), Convert.ToBoolean(1), Convert.ToBoolean(0), string.Format("{0}", l_zl_stop));
					}
					if (cls_statics.p_eigenschaften.p_stop)
					{
						break;
					}
					cls_statics.p_eigenschaften.p_lizenz_datei = string.Empty;
					cls_statics.p_eigenschaften.p_lizenz_datei = l_dateiname;
				}

				// Reached only when no step broke out, so true here means every path is now
				// non-empty or was set before.
				lf_ausfuehrung = true;
				break;
			}
			return lf_ausfuehrung;
		}
		/// <summary>
		/// Returns the stored path when one exists. Otherwise it builds a name of the form &lt;temp
		/// folder&gt;\&lt;program name&gt;[_err]_log_&lt;yyyyMMdd_HHmmss&gt;.txt and does not store
		/// it; the caller does that.
		/// </summary>
		internal static string p_f_log_dateiname(bool l_error_log = false)
		{
			cls_startwerte.p_v_minimal();

			string l_datum_uhrzeit = null;
			string l_dateiname = null;
			string l_log_dateiname = null;
			l_log_dateiname = string.Empty;

			byte l_ausfuehren = 0;
			byte lf_ausfuehren = 0;

			l_ausfuehren = 1;
			lf_ausfuehren = 1;
			// A single-pass loop: the breaks return a stored name before any new name is built.
			while (lf_ausfuehren == l_ausfuehren)
			{
				if (!l_error_log)
				{
					if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_log_datei))
					{
						l_log_dateiname = cls_statics.p_eigenschaften.p_log_datei;
						break;
					}
				}
				if (l_error_log)
				{
					if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_err_log_datei))
					{
						l_log_dateiname = cls_statics.p_eigenschaften.p_err_log_datei;
						break;
					}
				}
                
				l_datum_uhrzeit = string.Empty;
				l_datum_uhrzeit = string.Format("{0:yyyyMMdd_HHmmss}", DateTime.Now);
				// This is a fallback for an empty formatted timestamp. It joins the culture's
				// short date and short time with "_" and strips dots and colons.
				if (string.IsNullOrEmpty(l_datum_uhrzeit))
				{
					l_datum_uhrzeit = string.Empty;
					l_datum_uhrzeit += DateTime.Now.ToShortDateString();
					l_datum_uhrzeit += "_";
					l_datum_uhrzeit += DateTime.Now.ToShortTimeString();
					l_datum_uhrzeit = l_datum_uhrzeit.Replace(".", string.Empty);
					l_datum_uhrzeit = l_datum_uhrzeit.Replace(":", string.Empty);
				}

				// The temp folder and program name are looked up once and cached on the shared
				// properties. Later calls and other code then reuse the same values.
				if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_user_temp_ordner))
				{
					cls_statics.p_eigenschaften.p_user_temp_ordner = cls_info.p_f_user_temp_ordner();
				}
				if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_name))
				{
					cls_statics.p_eigenschaften.p_programm_name = cls_info.p_f_programm_name();
				}

				l_dateiname = string.Empty;
				l_dateiname = Path.Combine(cls_statics.p_eigenschaften.p_user_temp_ordner, cls_statics.p_eigenschaften.p_programm_name);
				if (l_error_log)
				{
					l_dateiname = string.Concat(l_dateiname, "_", "err");
				}
				// The "_err" marker comes before "_log_", so error logs and normal logs from the
				// same second get different names.
				l_dateiname = string.Concat(l_dateiname, "_", "log", "_");
				l_dateiname += l_datum_uhrzeit;
				l_dateiname += ".txt";
				l_log_dateiname = l_dateiname;
				break;
			}
			lf_ausfuehren = 0;
			return l_log_dateiname;
		}
		private static string pr_f_ini_dateiname()
		{
			cls_startwerte.p_v_default();

			string l_dateiname = null;
			l_dateiname = string.Empty;
			// The ini file is named after the running process and placed in the application's
			// startup folder, joined with a literal backslash.
			l_dateiname = string.Concat(System.Diagnostics.Process.GetCurrentProcess().ProcessName, ".ini");
			l_dateiname = string.Concat(System.Windows.Forms.Application.StartupPath, @"\", l_dateiname);
			return l_dateiname;
		}
		private static string pr_f_lizenz_dateiname()
		{
			cls_startwerte.p_v_default();

			string l_dateiname = null;
			l_dateiname = string.Empty;
			// This follows the same scheme as the ini file, with the .liz extension.
			l_dateiname = string.Concat(System.Diagnostics.Process.GetCurrentProcess().ProcessName, ".liz");
			l_dateiname = string.Concat(System.Windows.Forms.Application.StartupPath, @"\", l_dateiname);
			return l_dateiname;
		}
	}
}
