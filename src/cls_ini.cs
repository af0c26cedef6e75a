/*
 * Loads the program's UTF-8 ini file at startup and writes it back from the live objects at
 * shutdown. Reading walks the lines once and switches on the current [SECTION] header: parameter
 * lines update the global p_dic_ini_parameter and selected p_ini_* properties, database lines fill
 * a list of definitions, and display lines become rows of a five-column table. Writing collects
 * all lines in memory and passes the text to cls_datei in one call, so a failure while building
 * leaves the old file untouched. Before reading, p_dic_ini_parameter must hold the known keys with
 * typed defaults, because only those keys are accepted and their types decide parsing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    // Typ von cls_eigenschaften.p_ini_file (es werden keine Member verwendet)
    internal class cls_ini_thrid_party
    {
    }

    /// <summary>
    /// Liest und schreibt die ini Datei des Programms (UTF-8):
    /// <code>
    /// [PARAMETER]
    /// BackupOrdner=C:\temp                      (die Parameter aus cls_listen.p_f_dic_ini_parameter_erstellen_eigene)
    ///
    /// [DATENBANKEN]
    /// Datenbank=1                               (beginnt die nächste Datenbank)
    /// TYP=E                                     (D = Server, E = Embedded)
    /// HOST=localhost
    /// DATEI=C:\daten\kunden.fdb                 (Datei oder Alias, ohne "host:")
    /// NAME=SYSDBA                               (Anwender)
    /// PASSWORT=...
    /// ROLLE= CHARSET= DIALECT= ODS= PORT= PACKET_SIZE= PAGE_SIZE= POOLING= MIN_POOL_SIZE= MAX_POOL_SIZE= LIFETIME= FETCH_SIZE= INFO=
    ///
    /// [DARSTELLUNG]
    /// DATENBANK|TABELLE|PARAMETER=WERT1;WERT2   (je eine Zeile von p_dt_darstellung)
    /// </code>
    /// </summary>
    internal class cls_ini
    {
        /// <summary>
        /// Separates DATENBANK, TABELLE and PARAMETER in a display key. Reading uses only the first
        /// and the last separator, so in "A|B|C|D=1" the table is "B|C" and the parameter is "D".
        /// </summary>
        private const char pr_trenner_darstellung = '|';
        /// <summary>
        /// Separates the two values of a display line; when the second value is missing it reads
        /// back as an empty string.
        /// </summary>
        private const char pr_trenner_werte = ';';

        /// <summary>Schreibt eine ini Datei mit den Parametern aus p_dic_ini_parameter, ohne Datenbanken und Darstellung.</summary>
        internal static bool p_f_default_ini_schreiben_eigene(string l_ini_datei)
        {
            cls_startwerte.p_v_default();

            bool l_return = false;
            // Counts the checks reached so far; its value goes into the stop message and shows
            // which check failed.
            int l_err = 0;

            // A loop that runs once, so break skips the remaining steps and jumps straight to the
            // return.
            do
            {
                l_err++;
                if (cls_statics.p_eigenschaften.p_dic_ini_parameter == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                // The global p_stop is tested rather than the check itself, so a stop still set by
                // earlier code also ends this method with false.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // Null databases and a null display table still produce the [DATENBANKEN] and
                // [DARSTELLUNG] headers, only with no lines under them.
                l_return = pr_f_ini_datei_schreiben(l_ini_datei, cls_statics.p_eigenschaften.p_dic_ini_parameter, null, null);
            } while (false);

            return l_return;
        }

        /// <summary>
        /// Schreibt beim Beenden die aktuellen Parameter, die registrierten Datenbanken und die
        /// gespeicherten Fensterwerte (p_dt_darstellung) in die ini Datei.
        /// </summary>
        internal static bool p_f_ini_schreiben(cls_fb_datenbanken l_fb_datenbanken, string l_ini_datei)
        {
            cls_startwerte.p_v_default();

            Dictionary<string, object> l_dic_ini_parameter = null;
            bool l_return = false;
            bool l_ok = false;
            int l_err = 0;

            do
            {
                l_err++;
                // Missing arguments report error number 1; a failed backup below reports number 2.
                if (l_fb_datenbanken == null || string.IsNullOrEmpty(l_ini_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // Parameter mit den aktuellen Werten
                l_dic_ini_parameter = cls_listen.p_f_dic_ini_parameter_erstellen_eigene();
                // The fresh dictionary replaces the global one, so later readers of
                // p_dic_ini_parameter see exactly the values that are written.
                cls_statics.p_eigenschaften.p_dic_ini_parameter = l_dic_ini_parameter;

                // nach "Gespeicherte Fenstergrößen löschen": Backup der alten ini, die Fensterwerte werden nicht mehr geschrieben
                if ((cls_statics.p_eigenschaften.p_ini_ini_backup_anlegen || cls_statics.p_eigenschaften.p_gespeicherte_fenstergroessen_bereinigt)
                    && cls_dateisystem.p_f_datei_existiert(l_ini_datei))
                {
                    // If the backup cannot be made, the method stops before writing, and the old
                    // file is then not overwritten.
                    l_ok = cls_datei.p_f_datei_backup_anlegen_v2(l_ini_datei, false, true);
                    l_err++;
                    if (!l_ok)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                // The [DARSTELLUNG] header is written either way; only its rows depend on the
                // cleanup flag.
                l_return = pr_f_ini_datei_schreiben(l_ini_datei, l_dic_ini_parameter, l_fb_datenbanken,
                                                    cls_statics.p_eigenschaften.p_gespeicherte_fenstergroessen_bereinigt ? null : cls_statics.p_eigenschaften.p_dt_darstellung);
            } while (false);

            return l_return;
        }

        /// <summary>Liest die Zeilen der ini Datei; null bei einem Fehler.</summary>
        internal static List<string> p_f_ini_einlesen_in_liste(string l_ini_datei)
        {
            // Uses the same UTF-8 encoding as pr_f_ini_datei_schreiben, so the file is read with
            // the encoding it was written in.
            return cls_datei.p_f_datei_in_string_liste_einlesen(l_ini_datei, cls_statics.p_encoding_utf8);
        }

        /// <summary>
        /// Wertet die ini Datei aus: [PARAMETER] in p_dic_ini_parameter und die p_ini_* Eigenschaften,
        /// [DATENBANKEN] als Definitionen in l_liste, [DARSTELLUNG] als Zeilen in l_dt_darstellung.
        /// </summary>
        internal static bool p_f_ini_auswerten_eigene_v2(string l_ini_datei, List<cls_ini_fb_datenbank_definition> l_liste,
                                                         cls_datatable l_dt_darstellung)
        {
            cls_startwerte.p_v_default();

            List<string> l_zeilen = null;
            // The definition that the following DATENBANKEN lines fill. It stays current across
            // lines until a "Datenbank" key opens a new one.
            cls_ini_fb_datenbank_definition l_definition = null;
            // Starts empty, so key=value lines before the first section header match no section
            // and are skipped.
            string l_abschnitt = string.Empty;
            string l_zeile = null;
            string l_schluessel = null;
            string l_wert = null;
            string[] l_werte = null;
            int l_pos = 0;
            int l_pos_1 = 0;
            int l_pos_2 = 0;
            bool l_return = false;
            int l_err = 0;
            int l_try = 0;

            do
            {
                l_err++;
                // All three targets are filled in place: the caller creates them, and
                // p_dic_ini_parameter must already be loaded with defaults.
                if (l_liste == null || l_dt_darstellung == null || cls_statics.p_eigenschaften.p_dic_ini_parameter == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_zeilen = p_f_ini_einlesen_in_liste(l_ini_datei);
                l_err++;
                // An unreadable file reports error number 2 and returns false before anything is
                // parsed.
                if (l_zeilen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                try
                {
                    l_try++;
                    foreach (string l_item in l_zeilen)
                    {
                        // Trimming lets indented lines and spaced headers count. Blank lines and
                        // lines that start with ';' or '#' are treated as comments.
                        l_zeile = l_item.Trim();

                        if (l_zeile.Length == 0 || l_zeile.StartsWith(";") || l_zeile.StartsWith("#")) { continue; }

                        if (l_zeile.StartsWith("[") && l_zeile.EndsWith("]"))
                        {
                            // The header is upper-cased together with its brackets, so headers
                            // match regardless of case. Lines under an unknown header match no
                            // branch below and are ignored.
                            l_abschnitt = l_zeile.ToUpperInvariant();
                            continue;
                        }

                        if (l_abschnitt == pc_txt.ini_darstellung_up)
                        {
                            // DATENBANK|TABELLE|PARAMETER=WERT1;WERT2 (die Werte sind Zahlen, daher das letzte '=')
                            l_pos = l_zeile.LastIndexOf('=');
                            // A line with no '=', or with '=' as its first character, has no key
                            // and is skipped.
                            if (l_pos < 1) { continue; }

                            l_schluessel = l_zeile.Substring(0, l_pos);
                            l_pos_1 = l_schluessel.IndexOf(pr_trenner_darstellung);
                            l_pos_2 = l_schluessel.LastIndexOf(pr_trenner_darstellung);
                            // With fewer than two '|' the first and last index are equal or
                            // missing, which leaves no table part, so the line is skipped.
                            // Example: "C:\db.fdb|KUNDEN|Breite=800;600" gives the row
                            // "C:\db.fdb", "KUNDEN", "Breite", "800", "600".
                            if (l_pos_1 < 0 || l_pos_1 == l_pos_2) { continue; }

                            // Split always yields at least one element, so l_werte[0] exists even
                            // for "X|Y|Z=", where the first value is empty. Anything after a
                            // second ';' is dropped.
                            l_werte = l_zeile.Substring(l_pos + 1).Split(pr_trenner_werte);

                            // Values are added by position while writing reads them by column
                            // name, so the caller's table must list its columns in this order:
                            // database, table, parameter, value 1, value 2.
                            l_dt_darstellung.Rows.Add(new object[] {
                                l_schluessel.Substring(0, l_pos_1).Trim(),
                                l_schluessel.Substring(l_pos_1 + 1, l_pos_2 - l_pos_1 - 1).Trim(),
                                l_schluessel.Substring(l_pos_2 + 1).Trim(),
                                l_werte[0].Trim(),
                                l_werte.Length > 1 ? l_werte[1].Trim() : string.Empty });
                            continue;
                        }

                        // The other sections split at the first '=', so a value may itself contain
                        // '='.
                        l_pos = l_zeile.IndexOf('=');
                        if (l_pos < 1) { continue; }

                        l_schluessel = l_zeile.Substring(0, l_pos).Trim();
                        l_wert = l_zeile.Substring(l_pos + 1).Trim();

                        if (l_abschnitt == pc_txt.ini_parameter_up)
                        {
                            // Keys that p_dic_ini_parameter does not already hold are dropped
                            // without a message.
                            pr_v_parameter_uebernehmen(l_schluessel, l_wert);
                        }
                        else if (l_abschnitt == pc_txt.ini_datenbanken_up)
                        {
                            // "Datenbank=<Nr>" beginnt die nächste Datenbank
                            if (l_definition == null || string.Equals(l_schluessel, pc_txt.ini_datenbank, StringComparison.OrdinalIgnoreCase))
                            {
                                // A key line that comes before any "Datenbank" line still opens a
                                // definition, so its values are kept. The "Datenbank" line itself
                                // is also passed to pr_v_definition_wert_setzen below.
                                l_definition = new cls_ini_fb_datenbank_definition();
                                l_liste.Add(l_definition);
                            }

                            pr_v_definition_wert_setzen(l_definition, l_schluessel, l_wert);
                        }
                    }

                    // Set only after the whole file has been walked. An exception midway returns
                    // false, while the definitions and rows added so far stay in the caller's
                    // lists.
                    l_return = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                }
            } while (false);

            return l_return;
        }

        private static void pr_v_parameter_uebernehmen(string l_schluessel, string l_wert)
        {
            // Values are written back into the global dictionary, so after reading it holds the
            // file's values in place of the defaults.
            Dictionary<string, object> l_dic = cls_statics.p_eigenschaften.p_dic_ini_parameter;
            string l_key = null;
            object l_objekt = null;

            // nur die Parameter, die das Programm kennt (in der Lite Version ohne Stop/Try Meldungen)
            foreach (string l_item in l_dic.Keys)
            {
                // The lookup ignores case, but l_key keeps the dictionary's own spelling, so the
                // stored key and the switch below use a single form.
                if (string.Equals(l_item, l_schluessel, StringComparison.OrdinalIgnoreCase))
                {
                    l_key = l_item;
                    break;
                }
            }
            if (l_key == null) { return; }

            l_objekt = l_dic[l_key];

            // The type of the current default decides how the text is parsed: bool through
            // bool.TryParse, int with the invariant culture, and anything else is kept as text. A
            // value that fails to parse, such as "ja" for a bool key, leaves the default in place.
            if (l_objekt is bool)
            {
                if (bool.TryParse(l_wert, out bool l_bool)) { l_dic[l_key] = l_bool; }
            }
            else if (l_objekt is int)
            {
                if (int.TryParse(l_wert, NumberStyles.Integer, CultureInfo.InvariantCulture, out int l_int)) { l_dic[l_key] = l_int; }
            }
            else
            {
                l_dic[l_key] = l_wert;
            }

            // Copies selected entries into typed p_ini_* properties. The four Meldung keys store
            // their int as a pc_enum.try_stop_modus value.
            switch (l_key)
            {
                case "StopMeldungAnzeigen":
                    cls_statics.p_eigenschaften.p_ini_stop_meldung_anzeigen = (pc_enum.try_stop_modus)(int)l_dic[l_key];
                    break;
                case "StopMeldungSchreiben":
                    cls_statics.p_eigenschaften.p_ini_stop_meldung_schreiben = (pc_enum.try_stop_modus)(int)l_dic[l_key];
                    break;
                case "TryMeldungAnzeigen":
                    cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen = (pc_enum.try_stop_modus)(int)l_dic[l_key];
                    break;
                case "TryMeldungSchreiben":
                    cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben = (pc_enum.try_stop_modus)(int)l_dic[l_key];
                    break;
                case pc_txt.ini_sql_histrorie_schreiben:
                    cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben = (bool)l_dic[l_key];
                    break;
                case pc_txt.ini_ini_backup_anlegen:
                    cls_statics.p_eigenschaften.p_ini_ini_backup_anlegen = (bool)l_dic[l_key];
                    break;
                case pc_txt.ini_primary_key_meldung_bei_allen_tabellen:
                    cls_statics.p_eigenschaften.p_ini_primary_key_meldung_bei_allen_tabellen = (bool)l_dic[l_key];
                    break;
                case pc_txt.ini_backup_ordner:
                    cls_statics.p_eigenschaften.p_ini_backup_ordner = Convert.ToString(l_dic[l_key]);
                    break;
                case "UpdateAdresse":
                    cls_statics.p_eigenschaften.p_ini_update_adresse = Convert.ToString(l_dic[l_key]);
                    break;
            }
        }

        private static void pr_v_definition_wert_setzen(cls_ini_fb_datenbank_definition l_definition, string l_schluessel, string l_wert)
        {
            // Keys are upper-cased, so the file may use any case; keys that match no case are
            // ignored.
            switch (l_schluessel.ToUpperInvariant())
            {
                case pc_txt.col_ini_typ_up:
                    l_definition.p_fb_connection_typ = l_wert;
                    // Only an exact, case-sensitive match with the server code selects
                    // FbServerType.Default; any other text, including an empty one, gives
                    // Embedded.
                    l_definition.p_fb_server_typ = l_wert == pc_txt.ini_db_typ_d ? FbServerType.Default : FbServerType.Embedded;
                    break;
                case pc_txt.col_ini_host_up:
                    l_definition.p_fb_host = l_wert;
                    break;
                case pc_txt.col_ini_datei_up:
                    // The file or alias fills both fields. The writer removes a "host:" prefix, so
                    // the value read here is normally the bare path or alias.
                    l_definition.p_db_datei_komplett = l_wert;
                    l_definition.p_fb_database = l_wert;
                    break;
                case pc_txt.col_ini_name_up:
                    l_definition.p_fb_user_id = l_wert;
                    break;
                case pc_txt.col_ini_passwort_up:
                    l_definition.p_fb_password = l_wert;
                    break;
                case pc_txt.col_ini_rolle_up:
                    l_definition.p_fb_role = l_wert;
                    break;
                case pc_txt.col_ini_charset_up:
                    l_definition.p_fb_charset = l_wert;
                    break;
                case pc_txt.col_ini_dialect:
                    l_definition.p_fb_dialect = pr_f_int(l_wert);
                    break;
                case pc_txt.col_ini_ods_up:
                    l_definition.p_fb_ods_version = null;
                    // A comma is turned into a dot before parsing with the invariant culture, so
                    // "12,5" and "12.5" both give 12.5. An empty or unreadable value leaves null.
                    if (decimal.TryParse(l_wert.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal l_ods))
                    {
                        l_definition.p_fb_ods_version = l_ods;
                    }
                    break;
                case pc_txt.col_ini_port:
                    l_definition.p_fb_port = pr_f_int(l_wert);
                    break;
                case pc_txt.col_ini_packet_size:
                    l_definition.p_fb_packet_size = pr_f_int(l_wert);
                    break;
                case pc_txt.col_ini_page_size:
                    l_definition.p_fb_page_size = pr_f_int(l_wert);
                    break;
                case pc_txt.col_ini_pooling:
                    // A missing or unreadable value turns pooling off, because TryParse leaves
                    // false.
                    bool.TryParse(l_wert, out bool l_pooling);
                    l_definition.p_fb_pooling = l_pooling;
                    break;
                case pc_txt.col_ini_min_pool_size:
                    l_definition.p_fb_min_pool_size = pr_f_int(l_wert);
                    break;
                case pc_txt.col_ini_max_pool_size:
                    l_definition.p_fb_max_pool_size = pr_f_int(l_wert);
                    break;
                case pc_txt.col_ini_lifetime:
                    l_definition.p_fb_lifetime = pr_f_int(l_wert);
                    break;
                case pc_txt.col_ini_fetch_size:
                    l_definition.p_fb_fetch_size = pr_f_int(l_wert);
                    break;
                case pc_txt.col_info_up:
                    l_definition.p_info = l_wert;
                    break;
            }
        }

        /// <summary>
        /// Returns 0 for empty or invalid text, so a bad PORT or DIALECT reads as 0 instead of
        /// raising an error.
        /// </summary>
        private static int pr_f_int(string l_wert)
        {
            int.TryParse(l_wert, NumberStyles.Integer, CultureInfo.InvariantCulture, out int l_int);
            return l_int;
        }

        private static string pr_f_text(object l_objekt)
        {
            // The invariant culture writes decimals with '.', which matches the parsing above.
            // Null becomes an empty string, so a missing ODS is written as "ODS=" and reads back
            // as null.
            return Convert.ToString(l_objekt, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the parameters first, then the databases, then the display rows. A null database
        /// list or display table leaves its section with only the header.
        /// </summary>
        private static bool pr_f_ini_datei_schreiben(string l_ini_datei, Dictionary<string, object> l_dic_ini_parameter,
                                                     cls_fb_datenbanken l_fb_datenbanken, DataTable l_dt_darstellung)
        {
            // All lines are collected here first, so an exception while building returns false
            // without touching the file.
            List<string> l_zeilen = new List<string>();
            FbConnectionStringBuilder l_builder = null;
            string l_host = null;
            string l_datei = null;
            int l_nr = 0;
            int l_try = 0;

            try
            {
                l_try++;
                l_zeilen.Add(pc_txt.ini_parameter_up);
                foreach (KeyValuePair<string, object> l_parameter in l_dic_ini_parameter)
                {
                    l_zeilen.Add(l_parameter.Key + "=" + pr_f_text(l_parameter.Value));
                }

                l_zeilen.Add(string.Empty);
                l_zeilen.Add(pc_txt.ini_datenbanken_up);
                if (l_fb_datenbanken != null)
                {
                    foreach (cls_fb_datenbank l_fb_datenbank in l_fb_datenbanken)
                    {
                        // Databases are numbered from 1 in list order; on reading, the number only
                        // marks where each block begins.
                        l_nr++;
                        l_builder = l_fb_datenbank.p_fb_connection_string_builder;

                        l_host = l_fb_datenbank.p_fb_host;
                        // When the database has no host of its own, the data source of the
                        // connection string is used.
                        if (string.IsNullOrEmpty(l_host)) { l_host = l_builder.DataSource; }

                        // bei einem Server steht "host:" vor der Datei bzw. dem Alias
                        l_datei = l_builder.Database;
                        // For a server, the host prefix is cut off, so host "srv" with Database
                        // "srv:/daten/kunden.fdb" writes "/daten/kunden.fdb". Embedded databases
                        // and paths without the prefix are written unchanged.
                        if (l_builder.ServerType == FbServerType.Default && !string.IsNullOrEmpty(l_host) && !string.IsNullOrEmpty(l_datei)
                            && l_datei.StartsWith(l_host + ":", StringComparison.OrdinalIgnoreCase))
                        {
                            l_datei = l_datei.Substring(l_host.Length + 1);
                        }

                        l_zeilen.Add(pc_txt.ini_datenbank + "=" + pr_f_text(l_nr));
                        l_zeilen.Add(pc_txt.col_ini_typ_up + "=" + (l_builder.ServerType == FbServerType.Default ? pc_txt.ini_db_typ_d : pc_txt.ini_db_typ_e));
                        l_zeilen.Add(pc_txt.col_ini_host_up + "=" + l_host);
                        l_zeilen.Add(pc_txt.col_ini_datei_up + "=" + l_datei);
                        // nur für diese Sitzung angemeldet: die vorherigen Anmeldedaten bleiben gespeichert
                        l_zeilen.Add(pc_txt.col_ini_name_up + "=" + (l_fb_datenbank.p_fb_anwender_daten_speichern ? l_builder.UserID : l_fb_datenbank.p_fb_user_id_bck));
                        l_zeilen.Add(pc_txt.col_ini_passwort_up + "=" + (l_fb_datenbank.p_fb_anwender_daten_speichern ? l_builder.Password : l_fb_datenbank.p_fb_password_bck));
                        l_zeilen.Add(pc_txt.col_ini_rolle_up + "=" + l_builder.Role);
                        l_zeilen.Add(pc_txt.col_ini_charset_up + "=" + l_builder.Charset);
                        l_zeilen.Add(pc_txt.col_ini_dialect + "=" + pr_f_text(l_builder.Dialect));
                        // ODS falls back to the value read from the ini definition; when both are
                        // null, an empty value is written.
                        l_zeilen.Add(pc_txt.col_ini_ods_up + "=" + pr_f_text(l_fb_datenbank.p_fb_ods_version ?? l_fb_datenbank.p_ini_datenbank_definition?.p_fb_ods_version));
                        l_zeilen.Add(pc_txt.col_ini_port + "=" + pr_f_text(l_builder.Port));
                        l_zeilen.Add(pc_txt.col_ini_packet_size + "=" + pr_f_text(l_builder.PacketSize));
                        // Page size is taken from the database object, not from the connection
                        // string.
                        l_zeilen.Add(pc_txt.col_ini_page_size + "=" + pr_f_text(l_fb_datenbank.p_fb_page_size));
                        l_zeilen.Add(pc_txt.col_ini_pooling + "=" + pr_f_text(l_builder.Pooling));
                        l_zeilen.Add(pc_txt.col_ini_min_pool_size + "=" + pr_f_text(l_builder.MinPoolSize));
                        l_zeilen.Add(pc_txt.col_ini_max_pool_size + "=" + pr_f_text(l_builder.MaxPoolSize));
                        l_zeilen.Add(pc_txt.col_ini_lifetime + "=" + pr_f_text(l_builder.ConnectionLifeTime));
                        l_zeilen.Add(pc_txt.col_ini_fetch_size + "=" + pr_f_text(l_builder.FetchSize));
                        l_zeilen.Add(pc_txt.col_info_up + "=" + l_fb_datenbank.p_info);
                    }
                }

                l_zeilen.Add(string.Empty);
                l_zeilen.Add(pc_txt.ini_darstellung_up);
                if (l_dt_darstellung != null)
                {
                    foreach (DataRow l_row in l_dt_darstellung.Rows)
                    {
                        // A row whose second value is null is written as "W1;" and reads back with
                        // an empty second value.
                        l_zeilen.Add(pr_f_text(l_row[pc_txt.col_datenbank_up]) + pr_trenner_darstellung +
                                     pr_f_text(l_row[pc_txt.col_tabelle_up]) + pr_trenner_darstellung +
                                     pr_f_text(l_row[pc_txt.col_parameter_up]) + "=" +
                                     pr_f_text(l_row[pc_txt.col_wert1_up]) + pr_trenner_werte +
                                     pr_f_text(l_row[pc_txt.col_wert2_up]));
                    }
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                // Nothing is written on failure, so the previous file stays as it was.
                return false;
            }

            // The joined text ends with a newline after the last line. The result is the one
            // cls_datei reports for the write.
            return cls_datei.p_f_datei_schreiben(l_ini_datei, cls_statics.p_encoding_utf8,
                                                 string.Join(Environment.NewLine, l_zeilen) + Environment.NewLine);
        }
    }
}
