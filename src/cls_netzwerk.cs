/*
 * Decides whether a database host given by name can be used, and records on the passed database
 * object whether it is the local machine or a network machine. The public method runs three
 * single-pass blocks in order. The first checks the name. The second resolves this machine and the
 * host through DNS and compares their addresses byte by byte. The third runs only for a local host
 * and uses the private helper to look for a running Firebird process. A block is skipped, or left
 * early, once the shared flag cls_statics.p_eigenschaften.p_stop is set. Failures are reported
 * through cls_stop, cls_try and warning boxes.
 */
using System;
using System.Diagnostics;
using System.Net;

namespace ns_gartaria
{
    class cls_netzwerk
    {
        internal static bool p_f_rechner_ist_erreichbar(cls_fb_datenbank l_fb_datenbank, string l_rechner_name_bzw_host_name, bool l_meldungen_anzeigen = true)
        {
            cls_startwerte.p_v_default();

            Exception l_exc = null;

            IPAddress[] l_ip_adressen_host = null;
            IPAddress[] l_ip_adressen_entry = null;
            IPHostEntry l_ip_host_entry = null;
            IPHostEntry l_ip_host_entry_var = null;
            byte[] l_bytes_ip_host = null;
            byte[] l_bytes_ip_entry = null;
            string l_rechner_name = null;
            string l_hostname = null;
            string l_meldung = null;

            int l_n_gleich = 0;
            int l_n_gleich_var = 0;
            int l_n_bytes_addition = 0;

            bool l_ist_erreichbar = false;
            bool l_nachricht = false;
            bool l_ist_gestartet = false;

            int l_try = 0;
            int l_try_stop = 0;

            int l_n_i_start = 0;
            int l_n_i_ende = 0;
            int l_n_i = 0;

            l_ist_erreichbar = false;

            l_n_i_start = pc_bit.NR_1;
            l_n_i_ende = pc_bit.NR_1;
            // Start and end are both 1, so the body runs at most once and break works as an early
            // exit. Setting the end to 0 beforehand skips the block entirely. The two blocks below
            // use the same pattern.
            for (l_n_i = l_n_i_start; l_n_i == l_n_i_ende; l_n_i++)
            {
                l_try_stop = l_try_stop + 1;

                // A null or empty name sets the stop flag, which makes both following blocks skip.
                if (string.IsNullOrEmpty(l_rechner_name_bzw_host_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            l_n_i = pc_bit.NR_0;

            // With stop set, the end value 0 no longer equals the start value 1, so the resolving
            // block does not run.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_n_i_ende = pc_bit.NR_0;
            }

            l_n_i_start = pc_bit.NR_1;
            for (l_n_i = l_n_i_start; l_n_i == l_n_i_ende; l_n_i++)
            {
                l_rechner_name = string.Empty;
                l_rechner_name = Environment.MachineName;

                l_ip_host_entry = null;
                // These two lookups of the local machine sit outside the try block, so an
                // exception from them is not caught in this method.
                l_ip_host_entry = Dns.GetHostEntry(l_rechner_name);

                l_ip_adressen_host = null;
                l_ip_adressen_host = Dns.GetHostAddresses(l_ip_host_entry.HostName);

                l_hostname = string.Empty;
                l_hostname = l_rechner_name_bzw_host_name;

                // The == comparison is ordinal and case-sensitive. An exact match with the machine
                // name marks the host as local without looking it up. The result stays false until
                // the third block finds a Firebird process.
                if (l_hostname == l_rechner_name)
                {
                    l_fb_datenbank.p_en_rechner_typ = pc_enum.rechner_typ.lokal;
                    break;
                }

                try
                {
                    l_try = l_try + 1;

                    l_exc = null;

                    l_ist_gestartet = false;

                    l_ip_host_entry_var = null;
                    // A failed lookup of the given host goes to the catch below and leaves
                    // l_ist_gestartet false.
                    l_ip_host_entry_var = Dns.GetHostEntry(l_hostname);                    

                    l_ip_adressen_entry = null;
                    // The canonical name is used for the address query only when it equals the
                    // given name, so both branches then query the same text. The AddressList of
                    // the host entry is not used.
                    if (l_hostname == l_ip_host_entry_var.HostName)
                    {
                        l_ip_adressen_entry = Dns.GetHostAddresses(l_ip_host_entry_var.HostName);
                    }
                    else
                    {
                        l_ip_adressen_entry = Dns.GetHostAddresses(l_hostname);
                    }

                    // l_n_gleich counts matching bytes of the current address pair. After the
                    // loops it is non-zero only if some local address equals some host address in
                    // every byte.
                    l_n_gleich = pc_bit.NR_0;

                    foreach (var l_ip in l_ip_adressen_host)
                    {
                        l_bytes_ip_host = null;
                        l_bytes_ip_host = l_ip.GetAddressBytes();

                        // Sum of the bytes of this local address, used only for the filter below.
                        l_n_bytes_addition = pc_bit.NR_0;
                        foreach (var l_byte in l_bytes_ip_host)
                        {
                            l_n_bytes_addition = l_n_bytes_addition + l_byte;
                        }

                        if (l_n_bytes_addition < 2)
                        {
                            continue;
                        }

                        l_n_gleich_var = pc_bit.NR_0;
                        l_n_gleich_var = l_bytes_ip_host.Length;

                        foreach (var l_ip_entry in l_ip_adressen_entry)
                        {
                            l_bytes_ip_entry = null;
                            l_bytes_ip_entry = l_ip_entry.GetAddressBytes();

                            // Addresses of different length are never compared, so IPv4 (4 bytes)
                            // is never checked against IPv6 (16 bytes).
                            if (l_bytes_ip_entry.Length != l_n_gleich_var)
                            {
                                continue;
                            }

                            for (int l_i1 = pc_bit.NR_0; l_i1 < l_bytes_ip_entry.Length; l_i1++)
                            {
                                if (l_bytes_ip_host[l_i1] != l_bytes_ip_entry[l_i1])
                                {
                                    l_n_gleich = pc_bit.NR_0;
                                    break;
                                }

                                l_n_gleich = l_n_gleich + pc_bit.NR_1;
                            }

                            // A full match stops the search over host addresses and keeps the
                            // count for the outer check.
                            if (l_n_gleich == l_bytes_ip_entry.Length)
                            {
                                break;
                            }

                            l_n_gleich = pc_bit.NR_0;
                        }

                        // Leaves the outer loop with the count equal to the address length, which
                        // classifies the host as local further down.
                        if (l_n_gleich == l_bytes_ip_host.Length)
                        {
                            break;
                        }

                        l_n_gleich = pc_bit.NR_0;
                    }

                    // Reached only when every lookup of the given host succeeded.
                    l_ist_gestartet = true;
                }
                catch (Exception ex)
                {
                    l_exc = ex;
                }

                if (l_exc != null)
                {
                    // The exception is logged, with the try counter as context.
                    cls_try.p_f_err(l_exc, true, true, false, $"{l_try}");

                    l_meldung = string.Empty;
                    l_meldung = cls_texte.p_f_text_aufbereiten(l_exc.Message, 50);
                }

                // The fixed warning text is shown for any failed lookup of the given host.
                if (!l_ist_gestartet)
                {
                    l_meldung = string.Empty;                    
                    l_meldung = $"{l_meldung}Der angegebene Host/DataSource konnte nicht gefunden werden.{Environment.NewLine}";
                    l_meldung = $"{l_meldung}Stellen Sie sicher{Environment.NewLine}";
                    l_meldung = $"{l_meldung}- dass der Host/DataSource Name korrekt ist{Environment.NewLine}";
                    l_meldung = $"{l_meldung}- der angegebene Host/DataSource gestartet ist.";
                                                            
                   cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, true, null);
                }

                l_try_stop = l_try_stop + 1;

                if (!l_ist_gestartet)
                {
                    // A failed lookup sets stop, which ends this block and skips the Firebird
                    // check.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // No address in common means the host is another machine. It counts as reachable
                // without further checks.
                if (l_n_gleich == pc_bit.NR_0)
                {
                    l_fb_datenbank.p_en_rechner_typ = pc_enum.rechner_typ.netzwerk;
                    l_ist_erreichbar = true;
                    break;
                }

                // A shared address means the name points at this machine, so it is handled like a
                // local host.
                l_fb_datenbank.p_en_rechner_typ = pc_enum.rechner_typ.lokal;
            }

            l_n_i = pc_bit.NR_0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_n_i_ende = pc_bit.NR_0;
            }

            l_n_i_start = pc_bit.NR_1;
            for (l_n_i = l_n_i_start; l_n_i == l_n_i_ende; l_n_i++)
            {
                // A network host was already decided in the block above. Only a local host needs a
                // running Firebird process.
                if (l_fb_datenbank.p_en_rechner_typ != pc_enum.rechner_typ.lokal)
                {
                    break;
                }

                l_nachricht = false;

                l_nachricht = pr_f_lokaler_server_dienst_ist_gestartet();

                l_try_stop = l_try_stop + 1;

                // Without a running process the stop flag is set and the result stays false.
                if (!l_nachricht)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_ist_erreichbar = true;
            }

            l_n_i = pc_bit.NR_0;

            l_exc = null;
            l_ip_adressen_host = null;
            l_ip_adressen_entry = null;
            l_ip_host_entry = null;
            l_ip_host_entry_var = null;
            l_bytes_ip_host = null;
            l_bytes_ip_entry = null;

            return l_ist_erreichbar;
        }

        /// <summary>
        /// Looks through the running processes for a name that, lowercased, is exactly firebird.
        /// Returns true only when at least one is found and the stop flag is not set. When none is
        /// found it shows a warning and sets stop.
        /// </summary>
        private static bool pr_f_lokaler_server_dienst_ist_gestartet()
        {
            cls_startwerte.p_v_default();

            var l_prozesse = default(Process[]);
            var l_proz = default(Process);
            var l_ptr_prozess_handle = default(IntPtr);
            var l_ptr_prozess = default(IntPtr);

            string l_prozess_name = null;
            string l_meldung = null;

            int l_anz = pc_bit.NR_0;

            int l_n_n1_anz_durch = pc_bit.NR_0;
            
            int l_n_i1_start = pc_bit.NR_0;
            int l_n_i1 = pc_bit.NR_0;

            int l_n_i_start = pc_bit.NR_0;
            int l_n_i_ende = pc_bit.NR_0;
            int l_n_i = pc_bit.NR_0;

            bool l_ist_gestartet = false;

            int l_try = 0;

            l_ist_gestartet = false;

            l_n_i_start = pc_bit.NR_1;
            l_n_i_ende = pc_bit.NR_1;
            // This loop uses <= instead of ==, but with start and end both 1 the body still runs
            // at most once.
            for (l_n_i = l_n_i_start; l_n_i <= l_n_i_ende; l_n_i++)
            {
                l_prozesse = null;
                l_prozesse = Process.GetProcesses();

                l_anz = pc_bit.NR_0;

                l_n_n1_anz_durch = pc_bit.NR_0;
                l_n_n1_anz_durch = l_prozesse.Length;

                l_n_i1_start = pc_bit.NR_0;
                for (l_n_i1 = l_n_i1_start; l_n_i1 < l_n_n1_anz_durch; l_n_i1++)
                {
                    l_proz = null;
                    l_proz = l_prozesse[l_n_i1];

                    l_prozess_name = string.Empty;
                    l_prozess_name = l_proz.ProcessName;
                    // Lowercasing makes the match case-insensitive, so Firebird and FIREBIRD
                    // count. Any other name, even one that contains firebird, is skipped.
                    l_prozess_name = l_prozess_name.ToLower();

                    if (l_prozess_name != "firebird")
                    {
                        continue;
                    }

                    l_anz = l_anz + pc_bit.NR_1;

                    // Counting stops at the second match, because only zero versus non-zero
                    // matters afterwards.
                    if (l_anz > pc_bit.NR_1)
                    {
                        break;
                    }
                }

                l_n_i1 = pc_bit.NR_0;

                if (l_anz == pc_bit.NR_0)
                {
                    l_meldung = string.Empty;
                    l_meldung = $"{l_meldung}Es konnte kein gestarteter Firebird Server Dienst{Environment.NewLine}auf dem lokalen Rechner festgestellt werden.";
                    
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, true, null);
                }

                l_try = l_try + 1;

                // No process found sets stop, so the result stays false.
                if (l_anz == pc_bit.NR_0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Reached only when a process was found and stop is not set.
                l_ist_gestartet = true;
            }

            l_n_i = pc_bit.NR_0;

            l_prozesse = null;
            l_proz = null;

            return l_ist_gestartet;
        }
    }
}
