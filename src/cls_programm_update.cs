/*
 * Checks online whether a newer program version exists and tells the user the result. A first
 * single-pass block tests the connection in stages: a helper check, the native connected-state
 * call, a ping to the update host, a plain download and finally a web request whose body is read
 * as the published version. A failed stage shows an information box; except for the native check,
 * which returns at once, it then stores cls_stop.p_f_err's result in the shared p_stop flag and
 * leaves the block. A second block, skipped when p_stop is set, compares both versions part by
 * part and reports the outcome.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;

namespace ns_gartaria {
    internal class cls_programm_update {
        internal static void p_v_update_check() {
            // mit Standardwerte vorbelegen
            cls_startwerte.p_v_default();
            System.Net.NetworkInformation.Ping l_ping = null;
            PingOptions l_ping_options = null;
            PingReply l_ping_reply = null;
            System.Net.NetworkInformation.IPStatus l_ip_status = System.Net.NetworkInformation.IPStatus.Success;
            System.Net.IPAddress l_ip_adresse = null;

            System.Net.WebClient l_web_client = null;
            System.Net.WebRequest l_web_request = null;
            System.Net.HttpWebResponse l_web_response = null;
            Stream l_stream = null;
            StreamReader l_stream_reader = null;
            NativeMethods.InternetConnectionState l_flags = 0;
            byte[] l_buffer = null;
            // Versionsummern vom Client in dieser bzw im Server in dieser Datei (prüfung auf NEU Version)
            string[] l_versions_nummern_client = null;
            string[] l_versions_nummern_text = null;

            // Ping timeout in milliseconds; 1000 means the ping waits at most one second for a
            // reply.
            UInt32 l_ping_timeout = 0;
            Int32[] l_versions_nummern_int_clint = null;
            Int32[] l_versions_nummern_int_text = null;
            // Both version strings must have this many dot-separated numeric parts for the
            // comparison to succeed; see the parsing loop.
            UInt16 l_anzahl_versionsteile = 4;


            string l_text = null;
            string l_adresse = null;
            string l_text_download = null;
            string l_text_version = null;
            String l_meldung = null;

            Int32 l_zaehler = 0;
            Int32 l_try_zaehler = 0;
            Boolean l_ret_conv = false;
            Boolean l_ret_bool = false;
            Boolean l_inet_verbindung_vorhanden = false;
            Boolean l_isconnected = false;

            Byte l_switch = 0;
            Byte l_durchlauf = 0;

            // l_switch is 1 unless p_stop was already set; the loop below runs while l_durchlauf
            // equals l_switch, so it runs once (1 == 1, then 2 != 1 ends it) or not at all, and
            // each break leaves the block early.
            l_switch = 1;

            // prüfung, ob q-Taste gedrückt wurde ! 
            if (cls_statics.p_eigenschaften.p_stop)
                l_switch = 0;

            for (l_durchlauf = 1; l_durchlauf == l_switch; l_durchlauf++) {

                l_inet_verbindung_vorhanden = false;
                l_inet_verbindung_vorhanden = cls_internet.p_f_internet_verbindung_vorhanden();

                // wenn nicht verbunden, dann 
                if (!l_inet_verbindung_vorhanden) {
                    l_text = string.Empty;
                    l_text += "Es konnte keine Verbindung zum Internet hergestellt werden.";

                    cls_msgbox.p_f_std_msgbox_information_ok(l_text, true, null);
                }

                // l_zaehler counts the stages and is passed as text to cls_stop.p_f_err, so the
                // report tells which stage failed: 1 helper check, 2 ping, 3 download, 4 version
                // request.
                l_zaehler++;
                if (!l_inet_verbindung_vorhanden)
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format(@"{0}", l_zaehler));

                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                // damit er weiss, was er macht ...
                System.Net.ServicePointManager.Expect100Continue = true;
                // These ServicePointManager settings are process-wide, so every later HTTP
                // connection in the program also uses TLS 1.2 only and the 100-continue handshake.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // prüfung mit Interops vom Windowsbetriebssystem 
                l_flags = 0;
                l_isconnected = false;

                // When this returns false the method leaves through return right after the
                // message, without touching p_stop or reaching the comparison block.
                l_isconnected = NativeMethods.InternetGetConnectedState(ref l_flags, 0);

                if (!l_isconnected) {
                    l_text = string.Empty;
                    l_text += "Es konnte keine Verbindung zum Internet hergestellt werden.";

                    cls_msgbox.p_f_std_msgbox_information_ok(l_text, true, null);
                }

                if (!l_isconnected)
                    return;


                l_text = string.Empty; ;
                l_text += System.Convert.ToString(l_isconnected);
                l_text += System.Environment.NewLine;
                l_text += System.Convert.ToString(l_flags);


                l_ping = new Ping();
                l_ping_options = new PingOptions();

                l_adresse = string.Empty;
                l_adresse = new Uri(cls_statics.p_eigenschaften.p_ini_update_adresse).Host;
                l_buffer = new byte[32];
                l_ping_timeout = 1000;

                l_inet_verbindung_vorhanden = false;
                // l_try_zaehler numbers the try blocks (1 ping, 2 download, 3 version request) and
                // is handed to cls_try.p_f_err as the location text.
                try {
                    l_try_zaehler++;
                    l_ping_reply = null;
                    l_ping_reply = l_ping.Send(l_adresse, (Int32)l_ping_timeout, l_buffer, l_ping_options);

                    l_ip_status = System.Net.NetworkInformation.IPStatus.Success;
                    l_ip_status = l_ping_reply.Status;

                    l_ret_bool = false;
                    l_ret_bool = l_ip_status == System.Net.NetworkInformation.IPStatus.Success;

                    l_inet_verbindung_vorhanden = l_ping_reply.Status == System.Net.NetworkInformation.IPStatus.Success;
                } catch (Exception ex) {
                    cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_try_zaehler));
                }
                l_ping.Dispose();

                // The stage counts as failed only when no reply object exists, that is when Send
                // threw; a reply with a status other than Success, such as TimedOut, lets the
                // check go on.
                if (l_ping_reply == null) {
                    l_text = string.Empty;
                    l_text += "Es konnte keine Verbindung zum Internet hergestellt werden.";

                    cls_msgbox.p_f_std_msgbox_information_ok(l_text, true, null);
                }



                l_zaehler++;
                if (l_ping_reply == null)
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format(@"{0}", l_zaehler));

                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                l_ip_adresse = null;
                l_ip_adresse = l_ping_reply.Address;

                l_web_client = null;
                l_web_client = new System.Net.WebClient();

                l_ret_bool = false;

                // This download only decides whether the stage succeeds; the version text used
                // later comes from the web request below.
                try {
                    l_try_zaehler++;
                    l_ret_bool = false;
                    l_text_download = string.Empty;
                    l_text_download = l_web_client.DownloadString(cls_statics.p_eigenschaften.p_ini_update_adresse);
                    l_ret_bool = true;
                } catch (Exception ex) {
                    cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_try_zaehler));
                }

                if (!l_ret_bool) {
                    l_text = string.Empty;
                    l_text += "Es konnte keine Verbindung zum Internet hergestellt werden.";

                    cls_msgbox.p_f_std_msgbox_information_ok(l_text, true, null);
                }



                l_zaehler++;
                if (!l_ret_bool)
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format(@"{0}", l_zaehler));

                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                try {
                    l_try_zaehler++;
                    l_ret_bool = false;

                    l_web_request = null;
                    l_web_request = System.Net.WebRequest.Create(cls_statics.p_eigenschaften.p_ini_update_adresse);

                    // dies erwartet bei Firmennetz einen Proxy und richtiges passwort, welch die windowssicherheit gerade am laufen hat
                    l_web_request.Credentials = System.Net.CredentialCache.DefaultCredentials;

                    l_web_response = null;
                    // The as cast yields null for a response that is not HTTP, and
                    // GetResponseStream then throws inside this try, which is reported and treated
                    // as a failed stage.
                    l_web_response = l_web_request.GetResponse() as System.Net.HttpWebResponse;
                    l_stream = null;
                    l_stream = l_web_response.GetResponseStream();
                    l_text_version = string.Empty;
                    using (l_stream_reader = new System.IO.StreamReader(l_stream)) {
                        l_text_version = l_stream_reader.ReadToEnd();
                    }

                    l_ret_bool = true;

                } catch (Exception ex) {
                    cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_try_zaehler));
                }

                if (!l_ret_bool) {
                    l_text = string.Empty;
                    l_text += "Es konnte keine Verbindung zum Internet hergestellt werden.";

                    cls_msgbox.p_f_std_msgbox_information_ok(l_text, true, null);
                }


                l_zaehler++;
                if (!l_ret_bool)
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format(@"{0}", l_zaehler));

                if (cls_statics.p_eigenschaften.p_stop)
                    break;
            }

            // Every break in the first block follows a p_stop check that found the flag set, so
            // this test skips the comparison in that case and l_text_version is only split after a
            // successful fetch.
            l_durchlauf = 0;

            // prüfung, ob q-Taste gedrückt wurde ! 
            if (cls_statics.p_eigenschaften.p_stop)
                l_switch = 0;

            for (l_durchlauf = 1; l_durchlauf == l_switch; l_durchlauf++) {
                // The downloaded text is split into l_versions_nummern_client and the local
                // version into l_versions_nummern_text; the loop below puts the parsed server
                // parts into l_versions_nummern_int_text and the local parts into
                // l_versions_nummern_int_clint.
                l_versions_nummern_client = l_text_version.Split('.');
                l_versions_nummern_text = cls_statics.p_eigenschaften.p_programm_version_nummer.Split('.');

                l_anzahl_versionsteile = 4;
                l_versions_nummern_int_clint = new Int32[l_anzahl_versionsteile];
                l_versions_nummern_int_text = new Int32[l_anzahl_versionsteile];
               
                l_ret_conv = false;

                // l_ret_conv is reset to false at the start of every pass, so a version with fewer
                // than four parts ends the loop with false and leads to the error box: "1.2.3"
                // stops at i = 3. Int32.TryParse accepts surrounding white space, so a line break
                // after the last part still parses.
                for(Int32 i =0; i < l_anzahl_versionsteile; i++)
                {
                    l_ret_conv = false;
                    if (i >= l_versions_nummern_client.Length || i >= l_versions_nummern_text.Length)
                        break;
                    l_versions_nummern_int_text[i] = 0;
                    l_ret_conv = false;
                    l_ret_conv = Int32.TryParse(l_versions_nummern_client[i], out l_versions_nummern_int_text[i]);
                    if (!l_ret_conv)
                        break;
                    

                    l_versions_nummern_int_clint[i] = 0;
                    l_ret_conv = false;
                    l_ret_conv = Int32.TryParse(l_versions_nummern_text[i], out l_versions_nummern_int_clint[i]);
                    if (!l_ret_conv)
                        break;
                }

                // prüfung, ob q-Taste gedrückt wurde ! 
                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                if (!l_ret_conv) {
                    l_meldung = string.Empty;
                    l_meldung += "Beim Versionsvergleich ist ein Fehler aufgetreten.";

                    cls_msgbox.p_f_std_msgbox_error_ok(l_meldung, true, null);
                }

                if (!l_ret_conv)
                    break;

                l_anzahl_versionsteile = 4;
                l_ret_bool = false;

                for (Int32 i = 0; i < l_anzahl_versionsteile; i++)
                {
                    if (l_versions_nummern_int_text[0] > l_versions_nummern_int_clint[0])
                    {
                        l_ret_bool = true;
                        break;
                    }
                    else if ((l_versions_nummern_int_text[0] == l_versions_nummern_int_clint[0]) && ((l_versions_nummern_int_text[1] > l_versions_nummern_int_clint[1])))
                    {
                        l_ret_bool = true;
                        break;
                    }
                    else if ((l_versions_nummern_int_text[0] == l_versions_nummern_int_clint[0]) && (l_versions_nummern_int_text[1] == l_versions_nummern_int_clint[1]) && (l_versions_nummern_int_text[2] > l_versions_nummern_int_clint[2]))
                    {
                        l_ret_bool = true;
                        break;
                    }
                    else if ((l_versions_nummern_int_text[0] == l_versions_nummern_int_clint[0]) && (l_versions_nummern_int_text[1] == l_versions_nummern_int_clint[1]) && (l_versions_nummern_int_text[2] == l_versions_nummern_int_clint[2]) && (l_versions_nummern_int_text[3] > l_versions_nummern_int_clint[3]))
                    {
                        l_ret_bool = true;
                        break;
                    }
                }

                // prüfung, ob q-Taste gedrückt wurde ! 
                if (cls_statics.p_eigenschaften.p_stop)
                    break;

                if (!l_ret_conv) {
                    l_meldung = string.Empty;
                    l_meldung += "Beim Versionsvergleich ist ein Fehler aufgetreten.";

                    cls_msgbox.p_f_std_msgbox_error_ok(l_meldung, true, null);
                }

                if (!l_ret_conv)
                    break;




                // False means the server version is equal to or older than the running one.
                if (!l_ret_bool) {
                    l_meldung = string.Empty;
                    l_meldung += "Das Programm ist auf dem neusten Stand.";
                    l_meldung += System.Environment.NewLine;
                    l_meldung += "Diese Version : " + cls_statics.p_eigenschaften.p_programm_version_nummer;

                    cls_msgbox.p_f_std_msgbox_information_ok(l_meldung, true, null);
                }

                // Both versions are shown as text, so the server version appears exactly as
                // downloaded, including any trailing line break.
                if (l_ret_bool) {
                    l_meldung = string.Empty;
                    l_meldung += "Es steht eine neue Version zur Verfügung : ";
                    l_meldung += System.Environment.NewLine;
                    l_meldung += System.Environment.NewLine;

                    l_meldung += "Diese Version : " + cls_statics.p_eigenschaften.p_programm_version_nummer;
                    l_meldung += System.Environment.NewLine;
                    l_meldung += "Neue Version : " + l_text_version;
                    l_meldung += System.Environment.NewLine;
                    l_meldung += System.Environment.NewLine;

                    l_meldung += "https://www.vendor-site.example";
                    l_meldung += System.Environment.NewLine;

                    // da die neue Meldungsbox nur ne ganz bestimmte Breite hat, muss hier zurück auf die andere abgewichen werden
                    cls_msgbox.p_f_frm_msgbox_rtb_ok_mb(l_meldung, false, true, null);
                }
            }

            l_durchlauf = 0;

            l_ping = null;
            l_ping_options = null;
            l_ping_reply = null;
            l_ip_adresse = null;
            l_web_client = null;
            l_web_request = null;
            l_web_response = null;
            l_stream = null;
            l_stream_reader = null;
            l_buffer = null;
            l_versions_nummern_client = null;
            l_versions_nummern_text = null;
        }
    }
}
