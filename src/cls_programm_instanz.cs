using System;
using System.Collections.Generic;
using System.Diagnostics;
using ns_gartaria;

namespace ns_gartaria
{
	internal class cls_programm_instanz
	{
		internal static int p_f_laufende_programm_instanz_pruefen()
		{
			cls_startwerte.p_v_default();
			List<Process> l_programm_prozesse = null;
			Process[] l_prozesse = null;
			Process proc = null;
			System.IntPtr l_handle_fenster = IntPtr.Zero;
			System.IntPtr l_fenster_handle = System.IntPtr.Zero;
			string l_name_prozess = null;
			string l_name_laufender_prozess = null;
			int l_anzahl_gefunden = 0;
			int l_anzahl_instanzen = 0;
			int l_zhl_blaettern = 0;
			int l_anzahl_prozesse = 0;
			l_anzahl_instanzen = 0;
			byte l_ausfuehren = 0;
			byte l_schleife = 0;
			byte l_schritt_01 = 0;
			l_ausfuehren = 1;
			l_schleife = 1;
			while (l_schleife == l_ausfuehren)
			{
				l_schleife = 0;
			}
			l_schleife = 0;
			if (cls_statics.p_eigenschaften.p_stop)
			{
				l_ausfuehren = 0;
			}
			l_schritt_01 = 1;
			while (l_schritt_01 == l_ausfuehren)
			{
				// ermittelt laufenden Prozesse
				l_name_prozess = string.Empty;
				l_name_prozess = cls_statics.p_eigenschaften.p_programm_name.ToLower();
				l_programm_prozesse = new List<Process>();
				l_prozesse = Process.GetProcesses();
				l_anzahl_prozesse = 0;
				l_anzahl_prozesse = l_prozesse.Length;

				for (l_zhl_blaettern = 0; l_zhl_blaettern < l_anzahl_prozesse; l_zhl_blaettern = checked(l_zhl_blaettern + 1))
				{
					proc = null;
					proc = l_prozesse[l_zhl_blaettern];
					l_name_laufender_prozess = string.Empty;
					l_name_laufender_prozess = proc.ProcessName;
					l_name_laufender_prozess = l_name_laufender_prozess.ToLower();
					if (!l_name_laufender_prozess.Contains(l_name_prozess))
					{
						continue;
					}
					l_programm_prozesse.Add(proc);
					l_anzahl_gefunden = 0;
					l_anzahl_gefunden = l_programm_prozesse.Count;
				}
				l_zhl_blaettern = 0;
				l_anzahl_gefunden = 0;
				l_anzahl_gefunden = l_programm_prozesse.Count;
				l_anzahl_instanzen = l_anzahl_gefunden;
				break;
			}
			l_schritt_01 = 0;
			l_programm_prozesse = null;
			l_prozesse = null;
			proc = null;
			return l_anzahl_instanzen;
		}
		internal static string GetWindowText(nint hWnd)
		{
			int l_titel_length = NativeMethods.GetWindowTextLength(hWnd);
			if (l_titel_length > 0)
			{
				// Allocate correct string length first
				System.Text.StringBuilder l_strTitel = new System.Text.StringBuilder(checked(l_titel_length + 1));
				NativeMethods.GetWindowText(hWnd, l_strTitel, l_strTitel.Capacity);
				return l_strTitel.ToString();
			}
			return string.Empty;
		}
		/// <summary>
		/// Find all windows that match the given filter
		/// </summary>
		/// <param name="filter">
		/// A delegate that returns true for windows
		/// that should be returned and false for windows
		/// that should not be returned
		/// </param>
		public static IEnumerable<IntPtr> FindWindows(NativeMethods.EnumWindowsProc filter)
		{
			IntPtr found = IntPtr.Zero;
			List<IntPtr> l_windows = new List<nint>();

			NativeMethods.EnumWindows(delegate (System.IntPtr wnd, System.IntPtr param) {
				if (filter(wnd, param)) {
					// only add the windows that pass the filter
					l_windows.Add(wnd);
				}

				// but return true here so that we iterate all windows
				return true;
			}, System.IntPtr.Zero);

			return l_windows;
		}
		/// <summary>
		/// Find all windows that contain the given title text
		/// </summary>
		/// <param name="l_title_text">The text that the window title must contain.</param>
		public static IEnumerable<IntPtr> FindWindowsWithText(string l_title_text)
		{
			string l_fenster_titel = null;
			string l_dummy = null;
			return FindWindows(delegate (System.IntPtr wnd, System.IntPtr param) {
				l_fenster_titel = string.Empty;
				l_fenster_titel = GetWindowText(wnd);
				if (!string.IsNullOrEmpty(l_fenster_titel))
				{
					if (l_fenster_titel.Contains(l_title_text))
					{
						l_dummy = string.Empty;
					}
				}
				return GetWindowText(wnd).Contains(l_title_text);
			});
		}
	}
}
