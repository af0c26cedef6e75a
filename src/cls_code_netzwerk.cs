/*
 * Checks whether a given host name refers to the local computer, and turns a local path into its
 * universal network (UNC) name. p_f_rechner_pruefung resolves both the local machine name and the
 * given host through DNS and compares their IPv4 addresses byte by byte. It reports failures
 * through message boxes and the shared p_stop flag in cls_statics. p_f_path_to_unc calls the
 * Windows function WNetGetUniversalName, first into a struct-sized buffer to learn the size it
 * needs, then into unmanaged memory of that size. Both methods call cls_startwerte.p_v_default
 * first.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace ns_gartaria
{
    class cls_code_netzwerk
    {
        // ######################################
        // P/Invoke declaration for the WNetGetUniversalName function.

        protected const int NO_ERROR = 0;
        /// <summary>
        /// The first call in p_f_path_to_unc gets this code when its buffer is too small, and the
        /// API then writes the size it needs into lpBufferSize.
        /// </summary>
        protected const int ERROR_MORE_DATA = 234;
        protected const int ERROR_NOT_CONNECTED = 2250;
        /// <summary>
        /// Info level 1 asks WNetGetUniversalName for a UNIVERSAL_NAME_INFO, the layout the struct
        /// below maps.
        /// </summary>
        protected const int UNIVERSAL_NAME_INFO_LEVEL = 1;



        /// <summary>
        /// Managed view of the start of the buffer that WNetGetUniversalName fills. Its one field
        /// is marshaled as a string pointer, so Marshal.SizeOf gives the pointer size (4 bytes in a
        /// 32-bit process, 8 in a 64-bit one), while the string itself lies behind it in the same
        /// buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct UNIVERSAL_NAME_INFO
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpUniversalName;
        }


        /// <summary>
        /// get_universalname_info_4
        /// </summary>
        [DllImport("mpr.dll", SetLastError = false)]
        private static extern Int32 WNetGetUniversalName(
            string lpLocalPath, Int32 dwInfoLevel, ref UNIVERSAL_NAME_INFO lpBuffer, ref Int32 lpBufferSize
            );

        /// <summary>
        /// get_universalname_info_3 (funktioniert auch, ist aber nicht von WIN32 unterstützt)
        /// </summary>
        [DllImport("mpr", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        protected static extern int WNetGetUniversalName(
            string lpLocalPath, int dwInfoLevel, IntPtr lpBuffer, ref int lpBufferSize
            );

        // #############################

        /// <summary>
        /// prüfen, ob da Rechnername und die Instanz (falls möglich) stimmen
        /// </summary>
        /// <param name="l_fb_dataSource"></param>
        /// <returns></returns>
        internal static bool p_f_rechner_pruefung(string l_fb_dataSource)
        {
            cls_startwerte.p_v_default();

            IPAddress[] arrLocalHostIPAddresses = null;
            IPAddress[] arrTargetIPAddresses = null;
            IPHostEntry ipLocalHostEntry = null;
            IPHostEntry ipTargetHostEntry = null;

            Byte[] byLocalAddress = null;
            Byte[] byTargetAddress = null;

            string l_msg = null;

            string localCompName = null;
            string targetCompName = null;

            int iResult = 0;

            int iPunkt = 0;
            bool b_schleife_1_abbruch_alles_ok = false;

            bool b_lauf_alles_ok = false;

            int i_host_name = 0;

            byte b_11 = 1;
            byte b_12 = 0;

            b_11 = 1;
            b_12 = 1;
            // b_11 and b_12 both start at 1 and the step makes b_12 2, so this loop runs exactly
            // once and break acts as an early exit; the second loop uses the same pattern with
            // b_13.
            for (; b_12 == b_11; b_12 = (byte)(b_12 + 1))
            {
                iPunkt++;
                // A null or empty data source sets the shared stop flag; iPunkt numbers the check
                // so cls_stop.p_f_err can report which one failed.
                if (string.IsNullOrEmpty(l_fb_dataSource))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, iPunkt.ToString());
                }
                // p_stop is shared state: if it was already true on entry, the method also stops
                // here and returns false.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_12 = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                // Setting b_11 to 0 keeps the second single-pass loop from running, so the method
                // returns false.
                b_11 = 0;
            }

            byte b_13 = 1;

            for (; b_13 == b_11; b_13 = (byte)(b_13 + 1))
            {
                localCompName = string.Empty;
                localCompName = System.Environment.MachineName;

                ipLocalHostEntry = null;
                // The local lookups sit outside the try, so a DNS failure for the local machine
                // name propagates to the caller instead of producing the host-not-found message.
                ipLocalHostEntry = System.Net.Dns.GetHostEntry(localCompName);
                arrLocalHostIPAddresses = null;
                arrLocalHostIPAddresses = System.Net.Dns.GetHostAddresses(ipLocalHostEntry.HostName);



                targetCompName = string.Empty;
                targetCompName = l_fb_dataSource;


                try
                {
                    i_host_name++;
                    b_lauf_alles_ok = false;
                    ipTargetHostEntry = null;
                    ipTargetHostEntry = System.Net.Dns.GetHostEntry(targetCompName);
                    arrTargetIPAddresses = null;
                    // The target is resolved in two steps: first to its host entry, then to the
                    // addresses of the host name that entry reports.
                    arrTargetIPAddresses = System.Net.Dns.GetHostAddresses(ipTargetHostEntry.HostName);

                    iResult = 0;

                    foreach (IPAddress ip_local_host_entry in arrLocalHostIPAddresses)
                    {
                        byLocalAddress = null;
                        byLocalAddress = ip_local_host_entry.GetAddressBytes();
                        if (byLocalAddress.Length == 16)
                        {
                            // ist eine ipv6 Adresse
                            continue;
                        }

                        foreach (IPAddress ip_target_host_entry in arrTargetIPAddresses)
                        {
                            byTargetAddress = null;
                            byTargetAddress = ip_target_host_entry.GetAddressBytes();
                            if (byTargetAddress.Length == 16)
                            {
                                // ist eine ipv6 Adresse
                                continue;
                            }
                            // Both arrays are 4 bytes long here because 16-byte addresses were
                            // skipped, so indexing the local array with the target length stays in
                            // range.
                            for (int i_local_bytes = 0; i_local_bytes < byTargetAddress.Length; i_local_bytes++)
                            {
                                if (byLocalAddress[i_local_bytes] != byTargetAddress[i_local_bytes])
                                {
                                    iResult = 0;
                                    break;
                                }
                                else
                                {
                                    iResult++;
                                }
                            }
                            if (iResult == byTargetAddress.Length)
                            {
                                // alles ok
                                break;
                            }
                            else
                            {
                                iResult = 0;
                            }
                        }

                        // iResult is still 4 only if the inner loop broke on a match; this break
                        // ends the outer loop and keeps that value.
                        if (iResult == byLocalAddress.Length)
                        {
                            // alles ok
                            break;
                        }
                        else
                        {
                            iResult = 0;
                        }
                    }
                    // Reached only when both lookups succeeded, whether or not any address
                    // matched.
                    b_lauf_alles_ok = true;
                }
                catch (System.Exception ex)
                {
                    // The exception is reported but not rethrown; b_lauf_alles_ok stays false,
                    // which leads to the warning and the stop flag below.
                    cls_try.p_f_err(ex, true, true, false, i_host_name.ToString());
                }
                if (!b_lauf_alles_ok)
                {
                    l_msg = string.Empty;
                    l_msg += "Der angegebene Host/DataSource" + Environment.NewLine;
                    l_msg += "konnte nicht gefunden werden.";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(
                        l_msg,
                        true
                        );
                }
                iPunkt = iPunkt + 1;

                if (b_lauf_alles_ok == false)
                {

                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, iPunkt.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // With no matching IPv4 address, the user is warned that the host is another
                // computer and the method returns false without setting p_stop.
                if (iResult == 0)
                {
                    l_msg = string.Empty;
                    l_msg = l_msg + "Der angegebene Host/DataSource ist nicht der lokale Rechner." + Environment.NewLine;
                    l_msg = l_msg + "Mit diesem Programm können keine Datenbanken auf anderen Rechnern erstellt werden." + Environment.NewLine;
                    l_msg = l_msg + "Stellen Sie sicher, dass die angegebene Datenbank (als Datei oder Alias) existiert.";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_msg, true);
                    break;
                }
                else
                {
                    // The only way to a true result: the host resolved and shares an IPv4 address
                    // with this machine.
                    b_schleife_1_abbruch_alles_ok = true;
                }

            }
            b_13 = 0;


            arrLocalHostIPAddresses = null;
            arrTargetIPAddresses = null;
            ipLocalHostEntry = null;
            ipTargetHostEntry = null;

            byLocalAddress = null;
            byTargetAddress = null;
            return b_schleife_1_abbruch_alles_ok;
        }

        /// <summary>
        /// es gibt bei den dbc-Anwendungen (bisher nur quadezo und gartaria) 
        /// die Abfrage auf einen anderen Rechner
        /// <param name="l_pfad"></param>
        /// </summary>
        /// <returns></returns>
        internal static string p_f_path_to_unc(string l_pfad)
        {
            cls_startwerte.p_v_default();

            UNIVERSAL_NAME_INFO info = new UNIVERSAL_NAME_INFO();

            Int32 result = NO_ERROR;

            // Get the required buffer size
            Int32 bufferSize = Marshal.SizeOf(info);

            // The first call passes only the struct-sized buffer. On ERROR_MORE_DATA, bufferSize
            // now holds the required size for the second call; on NO_ERROR, info already holds the
            // result.
            result = WNetGetUniversalName(
                l_pfad, 
                UNIVERSAL_NAME_INFO_LEVEL, 
                ref info, 
                ref bufferSize
                );

            if (ERROR_MORE_DATA == result)
            {
                // This unmanaged memory holds the struct plus the string it points to; the finally
                // frees it even if the call or the copy throws.
                IntPtr intPtrInfo = Marshal.AllocHGlobal(bufferSize);

                try
                {
                    // Get the remote name since the share is network based
                    result = WNetGetUniversalName(l_pfad, UNIVERSAL_NAME_INFO_LEVEL, intPtrInfo, ref bufferSize);

                    if (NO_ERROR == result)
                    {
                        // PtrToStructure copies the string into a managed string, so freeing the
                        // buffer afterwards does not affect the returned value.
                        info = (UNIVERSAL_NAME_INFO)Marshal.PtrToStructure(
                            intPtrInfo,
                            typeof(UNIVERSAL_NAME_INFO)
                            );
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(intPtrInfo);
                }
            }

            // Any result other than NO_ERROR returns an empty string; ERROR_NOT_CONNECTED also
            // writes a line to the console.
            switch (result)
            {
                case NO_ERROR:
                    return info.lpUniversalName;
                case ERROR_NOT_CONNECTED:
                    string text = "Share not connected";
                    System.Console.WriteLine(text);
                    return string.Empty;
            }
            return string.Empty;
        }
    }
}
