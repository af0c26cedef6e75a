using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace ns_gartaria
{
    /// <summary>
    /// Die Fensterfunktionen, die Prüfung der Internetverbindung und der Papierkorb, ohne user32, wininet und
    /// shell32 (die es unter Mono auf Linux nicht gibt). Die Fenster sind die offenen Fenster dieses Programms
    /// (Application.OpenForms), ein Handle ist Form.Handle.
    /// </summary>
    internal static class NativeMethods
    {
        internal delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// Flags wie bei InternetGetConnectedState (wininet)
        /// </summary>
        [Flags]
        internal enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 0x01,
            INTERNET_CONNECTION_LAN = 0x02,
            INTERNET_CONNECTION_PROXY = 0x04,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }

        /// <summary>
        /// Fensterrechteck (wie RECT)
        /// </summary>
        internal struct p_struct_frm_rechteck
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// true, wenn eine Netzwerkschnittstelle (ausser Loopback und Tunnel) in Betrieb ist;
        /// l_flags: MODEM für PPP, sonst LAN
        /// </summary>
        internal static bool InternetGetConnectedState(ref InternetConnectionState l_flags, int l_reserviert)
        {
            bool l_verbunden = false;
            l_flags = 0;
            foreach (NetworkInterface l_ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (l_ni.OperationalStatus != OperationalStatus.Up) { continue; }
                if (l_ni.NetworkInterfaceType == NetworkInterfaceType.Loopback || l_ni.NetworkInterfaceType == NetworkInterfaceType.Tunnel) { continue; }
                l_flags |= l_ni.NetworkInterfaceType == NetworkInterfaceType.Ppp ? InternetConnectionState.INTERNET_CONNECTION_MODEM : InternetConnectionState.INTERNET_CONNECTION_LAN;
                l_verbunden = true;
            }
            return l_verbunden;
        }

        /// <summary>
        /// Datei oder (leeren) Ordner in den Papierkorb verschieben
        /// </summary>
        internal static bool move_to_recycle_bin(string l_pfad)
        {
            if (Directory.Exists(l_pfad))
            {
                FileSystem.DeleteDirectory(l_pfad, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            }
            else
            {
                FileSystem.DeleteFile(l_pfad, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            }
            return true;
        }

        // ######################################
        // Fenster = offene Fenster dieses Programms

        private static List<Form> pr_f_fenster_liste()
        {
            List<Form> l_liste = new List<Form>();
            foreach (Form l_frm in Application.OpenForms)
            {
                l_liste.Add(l_frm);
            }
            return l_liste;
        }

        private static Form pr_f_fenster(IntPtr hWnd)
        {
            foreach (Form l_frm in pr_f_fenster_liste())
            {
                if (l_frm.IsHandleCreated && l_frm.Handle == hWnd) { return l_frm; }
            }
            return null;
        }

        internal static bool EnumWindows(EnumWindowsProc l_proc, IntPtr lParam)
        {
            foreach (Form l_frm in pr_f_fenster_liste())
            {
                if (!l_frm.IsHandleCreated) { continue; }
                if (!l_proc(l_frm.Handle, lParam)) { return false; }
            }
            return true;
        }

        internal static int GetWindowTextLength(IntPtr hWnd)
        {
            Form l_frm = pr_f_fenster(hWnd);
            return l_frm is null ? 0 : l_frm.Text.Length;
        }

        /// <summary>
        /// schreibt höchstens l_max_anzahl - 1 Zeichen des Titels in l_text; gibt deren Anzahl zurück
        /// </summary>
        internal static int GetWindowText(IntPtr hWnd, StringBuilder l_text, int l_max_anzahl)
        {
            Form l_frm = pr_f_fenster(hWnd);
            l_text.Clear();
            if (l_frm is null || l_max_anzahl <= 0) { return 0; }
            string l_titel = l_frm.Text;
            if (l_titel.Length > l_max_anzahl - 1) { l_titel = l_titel.Substring(0, l_max_anzahl - 1); }
            l_text.Append(l_titel);
            return l_titel.Length;
        }

        /// <summary>
        /// erstes Fenster mit dem Titel l_fenster_name (null: jeder Titel) und dem Klassennamen (Typname des
        /// Fensters) l_klassen_name (null: jede Klasse); sonst IntPtr.Zero
        /// </summary>
        internal static IntPtr FindWindow(string l_klassen_name, string l_fenster_name)
        {
            foreach (Form l_frm in pr_f_fenster_liste())
            {
                if (!l_frm.IsHandleCreated) { continue; }
                if (l_klassen_name != null && l_frm.GetType().Name != l_klassen_name) { continue; }
                if (l_fenster_name != null && l_frm.Text != l_fenster_name) { continue; }
                return l_frm.Handle;
            }
            return IntPtr.Zero;
        }

        internal static bool GetWindowRect(IntPtr hWnd, out p_struct_frm_rechteck l_rechteck)
        {
            l_rechteck = default;
            Form l_frm = pr_f_fenster(hWnd);
            if (l_frm is null) { return false; }
            Rectangle l_bounds = l_frm.Bounds;
            l_rechteck.Left = l_bounds.Left;
            l_rechteck.Top = l_bounds.Top;
            l_rechteck.Right = l_bounds.Right;
            l_rechteck.Bottom = l_bounds.Bottom;
            return true;
        }

        internal static bool SetForegroundWindow(IntPtr hWnd)
        {
            Form l_frm = pr_f_fenster(hWnd);
            if (l_frm is null) { return false; }
            if (l_frm.InvokeRequired)
            {
                l_frm.BeginInvoke(new MethodInvoker(l_frm.Activate));
            }
            else
            {
                l_frm.Activate();
            }
            return true;
        }
    }
}
