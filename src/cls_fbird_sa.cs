/*
 * Starts the Windows Forms program: it enables visual styles, switches off GDI+ text rendering
 * where that is still allowed, then passes the command-line arguments to cls_ablauf.p_f_app_start.
 * An exception escaping that call is caught and its message is shown in a German error box, so the
 * process does not end with an unhandled exception.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Management;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_fbird_sa
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            string s = null;
            bool b_gestartet = false;

            Application.EnableVisualStyles();
            try
            {
                // This throws InvalidOperationException once a window has been created, so any
                // failure is swallowed and startup goes on.
                Application.SetCompatibleTextRenderingDefault(false);
            }
            catch { }
            
            try
            {
                b_gestartet = false;

                b_gestartet = cls_ablauf.p_f_app_start(args);

            }
            catch (Exception ex)
            {
                s = string.Empty;
                s = s + "Beim Start des Programms ist ein Fehler aufgetreten:" + System.Environment.NewLine + System.Environment.NewLine;
                s = s + ex.Message + System.Environment.NewLine + System.Environment.NewLine;

                MessageBox.Show(s, "Fehler:", MessageBoxButtons.OK,
                                               MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            System.Runtime.InteropServices.Marshal.GetLastWin32Error();

        }

    }

}
