/*
 * Menu actions for the command prompt and for creating and deleting users, each run through the
 * same single-pass loop pattern guarded by the shared stop flag p_eigenschaften.p_stop. Each
 * action first records its program function through cls_code.p_v_funktion_setzen. It then either
 * starts an elevated cmd.exe directly or hands the database object to an asynchronous form
 * starter. The returned bool says only whether the action got started; if the stop flag is set
 * after the defaults call, the loop body is skipped and false is returned.
 */
using FirebirdSql.Data.FirebirdClient;
using System;

using System.Diagnostics;
using System.Management;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ns_gartaria.cls_statics;
namespace ns_gartaria
{
    partial class cls_menue_code
    {
        /// <summary>
        /// aufruf eingabefenster cmd
        /// </summary>
        internal static bool p_f_eingabeaufforderung()
        {
            //sinnlos ist: als thread kann eine absturzgefahr wegen fremden .exe nicht verhindert werden, deshalb hier unveraendert

            cls_startwerte.p_v_default();
            ProcessStartInfo l_psi = null;
            bool l_fertig = false;
            bool l_ok = false;
            int l_fehlerzaehler_ok = 0;
            int l_ausfuehrungenzaehler = 0;
            byte l_limit_wiederholung = 0;
            byte i = 0;  //counter
            byte j = 0;  //counter
            l_fertig = false;
            l_limit_wiederholung = 1;
            for (i = 1; i == l_limit_wiederholung; i++)
            {
                //wenn in einer der schleifen eine exception auftritt, werden die restlichen durchlaeufe "rumgeschickt"
            }
            i = 0;  //counter reset
            if (p_eigenschaften.p_stop == true)
            { l_limit_wiederholung = 0; }
            // Runs the body exactly once when the limit is 1 (j = 1 equals 1, then j = 2 fails the
            // test) and not at all when the stop flag set the limit to 0, so break acts as a jump
            // to the shared cleanup below.
            for (j = 1; j == l_limit_wiederholung; j++)
            {
                cls_code.p_v_funktion_setzen(
                  pc_enum.programm_funktion.eingabeaufforderung_oeffnen
                , pc_enum.sub_funktion.none
                , null);
                l_psi = null;
                l_psi = new ProcessStartInfo("cmd.exe");
                // The runas verb asks Windows for elevation; it only takes effect together with
                // UseShellExecute set to true, as on the next line.
                l_psi.Verb = "runas";
                l_psi.UseShellExecute = true;
                try
                {
                    l_ausfuehrungenzaehler = l_ausfuehrungenzaehler + 1;
                    l_ok = false;
                    // If the elevation prompt is declined or the start fails otherwise,
                    // Process.Start throws, l_ok stays false and the catch logs the exception
                    // together with the attempt count as text.
                    Process.Start(l_psi);
                    l_ok = true;
                }
                catch (Exception l_fehler)
                {
                    cls_try.p_f_err(
                      l_fehler
                    , true
                    , true
                    , false
                    , string.Format("{0}", l_ausfuehrungenzaehler));
                }
                // Counted on every pass, success or not, so the text handed to cls_stop.p_f_err
                // below is "1" on the single pass.
                l_fehlerzaehler_ok = l_fehlerzaehler_ok + 1;
                // The return value of cls_stop.p_f_err becomes the shared stop flag, which the
                // next test and later actions read.
                if (l_ok == false)
                { p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehlerzaehler_ok)); }
                if (p_eigenschaften.p_stop == true)
                { break; }
                // Reached only when no stop was raised on this pass; a break above leaves l_fertig
                // false.
                l_fertig = true;
            }
            j = 0;  //counter reset
            l_psi = null;
            return l_fertig;
        }
        /// <summary>
        /// anwender anlegen
        /// </summary>
        internal static bool p_f_anwender_anlegen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            cls_async_thread_frm_anwender_anlegen l_async_anwender_anlegen = null;
            bool l_fertig = false;
            byte l_limit_wiederholung = 0;
            byte i = 0; //counter
            byte j = 0; //counter
            l_fertig = false;
            l_limit_wiederholung = 1;
            for (i = 1; i == l_limit_wiederholung; i++)
            {
                //wenn in einer der schleifen eine exception auftritt, werden die restlichen durchlaeufe "rumgeschickt"
            }
            i = 0;  //counter reset
            if (p_eigenschaften.p_stop == true)
            { l_limit_wiederholung = 0; }
            for (j = 1; j == l_limit_wiederholung; j++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.anwender_anlegen, pc_enum.sub_funktion.none, null);
                l_async_anwender_anlegen = null;
                l_async_anwender_anlegen = new cls_async_thread_frm_anwender_anlegen();
                // The task is neither awaited nor kept beyond this line, so true below means only
                // that the form start was issued; completion and any failure of the task are not
                // observed here.
                Task l_task=l_async_anwender_anlegen.p_v_thread_start_async(l_fb_datenbank);
                l_fertig = true;
            }
            j = 0;  //counter
            l_async_anwender_anlegen = null;
            return l_fertig;
        }
        /// <summary>
        /// anwender loeschen
        /// </summary>
        internal static bool p_f_anwender_loeschen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            cls_async_thread_frm_anwender_loeschen l_async_anwender_loeschen = null;
            bool l_fertig = false;
            byte l_limit_wiederholung = 0;
            byte i = 0; //counter
            byte j = 0; //counter

            l_fertig = false;
            l_limit_wiederholung = 1;
            for (i = 1; i == l_limit_wiederholung; i++)
            {
                //wenn in einer der schleifen eine exception auftritt, werden die restlichen durchlaeufe "rumgeschickt"
            }
            i = 0;  //counter reset
            if (p_eigenschaften.p_stop == true)
            { l_limit_wiederholung = 0; }
            for (j = 1; j == l_limit_wiederholung; j++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.anwender_loeschen, pc_enum.sub_funktion.none, null);
                l_async_anwender_loeschen = null;
                l_async_anwender_loeschen = new cls_async_thread_frm_anwender_loeschen();
                // As with user creation, the deletion task is started and not awaited, so the
                // result reports only the start.
                Task l_task = l_async_anwender_loeschen.p_v_thread_start_async(l_fb_datenbank);
                l_fertig = true;
            }
            j = 0;  //counter
            l_async_anwender_loeschen = null;
            return l_fertig;
        }
    }
}
