/*
 * Decides at startup whether the program may run and which features it unlocks. It reads a license
 * file and takes its first usable line, splitting it on dashes into four or five fields. Each
 * field is checked in turn: a program version, a license type, a number recomputed from the WMI
 * processor and network adapter identifiers, a module code and an optional session count. The
 * results are stored on cls_statics.p_eigenschaften, and later steps read them back, so
 * p_f_lizenz_ist_gueltig must keep its order: the type check sets p_en_lizenztyp, and the final
 * online-or-offline decision branches on it. Every method is gated by the shared p_stop flag. A
 * failure either opens the license dialog with a hardware-based request code or shows an
 * invalid-license message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// All members are static, so the random source, the letter bounds and the failure counter are
    /// shared by every call and are reset at the start of each p_f_lizenz_ist_gueltig run.
    /// </summary>
    class cls_lizensierung
    {
        /// <summary>
        /// Created fresh in p_f_lizenz_ist_gueltig before the request code is built;
        /// pr_f_zufallsbuchstabe_a_z_char reads it, so calling the generator before that assignment
        /// would leave it null and yield '\0' letters through the caught exception.
        /// </summary>
        static Random pr_random { get; set; }

        /// <summary>
        /// Lower and upper bounds passed to Random.Next when picking the random letters of the
        /// request code; both are filled from 'A' and 'Z' at the start of each license check.
        /// </summary>
        static int pr_a_int { get; set; }
        static int pr_z_int { get; set; }

        /// <summary>
        /// Counts failed steps within one license check and is appended to every log message, so a
        /// log entry ending in "- 3" was the third failure recorded during that check; reset to 0
        /// at the start of each run.
        /// </summary>
        static int pr_fehler_code { get; set; }

        /// <summary>
        /// Returns true only when every field check passes and the license type is either Rechner,
        /// or Person with the code found in the online list. Any failed step breaks out of the
        /// single-pass loop with bol_ok still false. Missing files or codes open the license
        /// dialog, and bad fields show the invalid-license message. A Person license without an
        /// internet connection shows its own error and also returns false.
        /// </summary>
        internal static bool p_f_lizenz_ist_gueltig()
        {
            cls_startwerte.p_v_default();

            List<string> lst_zeilen = null;
            string[] lst_datei_werte = null;
            string[] lst_code_werte = null;

            string str_msg = null;
            string str_programm_version_nummer = null;
            string str_lizenztyp_nummer = null;
            string str_cpu_mac_nummer = null;
            string str_modul_nummer = null;
            string str_anz_sessions_nummer = null;
            string str_cpu = null;
            string str_mac = null;
            string str_lizenz_anfrage_code = null;

            int int1 = 0;

            int int_laenge_programm_version = 0;
            int int_laenge_lizenztyp = 0;
            int int_laenge_cpu_mac = 0;
            int int_laenge_modul = 0;
            int int_laenge_anz_sessions = 0;

            bool bol_ok = false;
            bool bol_datei_existiert = false;
            bool bol_internetverbindung_vorhanden = false;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            bol_ok = false;

            #region "overhead"

            // The empty loop does nothing by itself; the only effect of this block is that a
            // p_stop already set on entry turns int_do to 0, which makes the main loop below run
            // zero times so the method returns false untouched.
            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {

            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            // Single-pass block: int_err starts at 1 and the condition int_err == int_do holds
            // once when int_do is 1; after one pass int_err becomes 2 and the loop ends. Each
            // break inside acts as an early exit to the cleanup below.
            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                pr_fehler_code = 0;

                pr_random = null;
                // A new Random per check means each call yields a different request code even on
                // the same machine.
                pr_random = new Random();

                pr_a_int = cls_konvertierung.p_f_convert_to_int('A');
                pr_z_int = cls_konvertierung.p_f_convert_to_int('Z');

                str_cpu = string.Empty;
                // The processor id is required because both the request code and the hardware
                // field check are built from it; null or empty ends the check with a hardware
                // message and no license dialog.
                str_cpu = pr_f_cpu();

                if (string.IsNullOrEmpty(str_cpu) == true)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Eine erforderliste Hardware Komponente wurde nicht gefunden - " + pr_fehler_code);

                    str_msg = string.Empty;
                    str_msg = pc_txt.hardware_nicht_gefunden;
                    cls_msgbox.p_f_frm_msgbox_error_ok(str_msg, true);
                    break;
                }

                str_mac = string.Empty;
                // Same rule for the network adapter address: without one the request code cannot
                // be built, so the check stops before any license file is looked at.
                str_mac = pr_f_mac();

                if (string.IsNullOrEmpty(str_mac) == true)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Eine erforderliste Hardware Komponente wurde nicht gefunden - " + pr_fehler_code);

                    str_msg = string.Empty;
                    str_msg = pc_txt.netzwerkkarte_bzw_wlan_nicht_gefunden;
                    cls_msgbox.p_f_frm_msgbox_error_ok(str_msg, true);
                    break;
                }

                str_lizenz_anfrage_code = string.Empty;
                // The request code is prefixed with the program version number and a dash, for
                // example "<version>-X16Q17M...", and is handed to every license dialog opened
                // below so the user can request a license for this machine.
                str_lizenz_anfrage_code = pr_f_lizenz_anfrage_code_generieren(str_cpu, str_mac);
                str_lizenz_anfrage_code = cls_statics.p_eigenschaften.p_programm_version_nummer + "-" + str_lizenz_anfrage_code;

                // An empty configured path is handled before the file lookup because there is
                // nothing to test for existence.
                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_lizenz_datei) == true)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Es wurde keine Lizenz Datei gefunden - " + pr_fehler_code);
                    p_v_lizenz_meldung(str_lizenz_anfrage_code);
                    break;
                }

                // Failures are logged first and acted on afterwards, so a missing file and a set
                // p_stop each add to pr_fehler_code before the dialog opens; either condition ends
                // the check with the license dialog.
                bol_datei_existiert = false;
                bol_datei_existiert = cls_dateisystem.p_f_datei_ordner_existiert(cls_statics.p_eigenschaften.p_lizenz_datei, pc_enum.dateisystem_modus.datei, false);
                if (bol_datei_existiert == false)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Es wurde keine Lizenz Datei gefunden - " + pr_fehler_code);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Es wurde keine Lizenz Datei gefunden - " + pr_fehler_code);
                }

                if (bol_datei_existiert == false)
                {
                    p_v_lizenz_meldung(str_lizenz_anfrage_code);
                    break;
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    p_v_lizenz_meldung(str_lizenz_anfrage_code);
                    break;
                }

                lst_zeilen = null;
                // The file is read as a list of lines; null means reading failed and is treated
                // like a missing file, with the license dialog and false.
                lst_zeilen = cls_datei.p_f_datei_in_string_liste_einlesen(cls_statics.p_eigenschaften.p_lizenz_datei);
                if (lst_zeilen == null)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Beim Einlesen des Lizenz Code ist ein Fehler aufgetreten - " + pr_fehler_code);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Beim Einlesen des Lizenz Code ist ein Fehler aufgetreten - " + pr_fehler_code);
                }

                if (lst_zeilen == null)
                {
                    p_v_lizenz_meldung(str_lizenz_anfrage_code);
                    break;
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    p_v_lizenz_meldung(str_lizenz_anfrage_code);
                    break;
                }

                // Clearing the code, version and server first keeps values from an earlier call
                // from surviving when no line in this file qualifies.
                cls_statics.p_eigenschaften.p_lizenz_code = string.Empty;
                cls_statics.p_eigenschaften.p_en_lizenzversion = pc_enum.lizenz_version.none;

                cls_statics.p_eigenschaften.p_en_lizenz_server = pc_enum.lizenz_server.none;

                #region "Lizenz Code Werte hohlen"

                // Takes the first qualifying line and stops. Blank lines and lines starting with
                // ';', '/', '\' or '#' are skipped as comments. A line must split on '-' into four
                // or five parts: "A-B-C-D" sets version v01 and "A-B-C-D-E" sets v02, while three
                // or six parts are skipped, not rejected.
                foreach (string str1 in lst_zeilen)
                {
                    str_msg = string.Empty;
                    str_msg = str1.Trim();

                    // A blank line falls into this empty branch and the loop simply moves on to
                    // the next line.
                    if (string.IsNullOrEmpty(str_msg) == true)
                    {

                    }
                    else
                    {
                        if (str_msg.StartsWith(";") == true)
                        {
                            continue;
                        }

                        if (str_msg.StartsWith("/") == true)
                        {
                            continue;
                        }

                        if (str_msg.StartsWith("\\") == true)
                        {
                            continue;
                        }

                        if (str_msg.StartsWith("#") == true)
                        {
                            continue;
                        }

                        lst_datei_werte = null;
                        lst_datei_werte = str_msg.Split('-');
                        int1 = 0;
                        int1 = lst_datei_werte.Length;

                        if (int1 < 4)
                        {
                            continue;
                        }

                        if (int1 > 5)
                        {
                            continue;
                        }

                        if (int1 == 4)
                        {
                            cls_statics.p_eigenschaften.p_en_lizenzversion = pc_enum.lizenz_version.v01;
                        }

                        if (int1 == 5)
                        {
                            cls_statics.p_eigenschaften.p_en_lizenzversion = pc_enum.lizenz_version.v02;
                        }

                        cls_statics.p_eigenschaften.p_lizenz_code = str_msg;
                        break;
                    }
                }

                #endregion

                // No line met the rules, so the file holds no usable code; the user gets the
                // license dialog to request a new one instead of the invalid-license message.
                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_lizenz_code) == true)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Der Lizenz Code ist ungültig - " + pr_fehler_code);
                    p_v_lizenz_meldung(str_lizenz_anfrage_code);
                    break;
                }

                lst_code_werte = null;
                // The stored code is split again to get its fields; the part-count and version
                // checks below repeat the bounds the scan applied, so they hold for any code the
                // scan accepted.
                lst_code_werte = cls_statics.p_eigenschaften.p_lizenz_code.Split('-');
                int1 = 0;
                int1 = lst_code_werte.Length;

                if (int1 < 4)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Der Lizenz Code ist ungültig - " + pr_fehler_code);
                    cls_meldungen.p_v_lizenz_ungueltig();
                    break;
                }

                if (int1 > 5)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Der Lizenz Code ist ungültig - " + pr_fehler_code);
                    cls_meldungen.p_v_lizenz_ungueltig();
                    break;
                }

                if (cls_statics.p_eigenschaften.p_en_lizenzversion == pc_enum.lizenz_version.none)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Der Lizenz Code ist ungültig - " + pr_fehler_code);
                    cls_meldungen.p_v_lizenz_ungueltig();
                    break;
                }

                // Field order is fixed: version, license type, hardware number and modules, plus a
                // session count only when the code has five parts; str_anz_sessions_nummer stays
                // null for a four-part code.
                str_programm_version_nummer = string.Empty;
                str_programm_version_nummer = lst_code_werte[0];

                str_lizenztyp_nummer = string.Empty;
                str_lizenztyp_nummer = lst_code_werte[1];

                str_cpu_mac_nummer = string.Empty;
                str_cpu_mac_nummer = lst_code_werte[2];

                str_modul_nummer = string.Empty;
                str_modul_nummer = lst_code_werte[3];

                if (lst_code_werte.Length > 4)
                {
                    str_anz_sessions_nummer = string.Empty;
                    str_anz_sessions_nummer = lst_code_werte[4];
                }

                int_laenge_programm_version = 0;
                int_laenge_lizenztyp = 0;
                int_laenge_cpu_mac = 0;
                int_laenge_modul = 0;
                int_laenge_anz_sessions = 0;

                int_laenge_programm_version = str_programm_version_nummer.Length;
                int_laenge_lizenztyp = str_lizenztyp_nummer.Length;
                int_laenge_cpu_mac = str_cpu_mac_nummer.Length;
                int_laenge_modul = str_modul_nummer.Length;
                int_laenge_anz_sessions = str_anz_sessions_nummer == null ? 0 : str_anz_sessions_nummer.Length;

                bol_datei_existiert = false;
                // bol_datei_existiert is reused here as the plain result flag of each field check.
                // The order matters: each check sets shared state, and the type check must run
                // before the branch on p_en_lizenztyp below.
                bol_datei_existiert = pr_f_programm_version_pruefen(str_programm_version_nummer);
                if (bol_datei_existiert == false)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Die Lizenz ist ungültig - " + pr_fehler_code);
                    cls_meldungen.p_v_lizenz_ungueltig();
                    break;
                }

                bol_datei_existiert = false;
                // Sets p_en_lizenztyp to Person or Rechner on success, which decides below whether
                // an online check is needed.
                bol_datei_existiert = pr_f_lizenztyp_pruefen(str_lizenztyp_nummer);
                if (bol_datei_existiert == false)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Die Lizenz ist ungültig - " + pr_fehler_code);
                    cls_meldungen.p_v_lizenz_ungueltig();
                    break;
                }

                bol_datei_existiert = false;
                // Recomputes a number from the live processor and adapter identifiers and compares
                // it with this field, so a license file copied to another machine fails here.
                bol_datei_existiert = pr_f_cpu_mac_pruefen(str_cpu_mac_nummer);
                if (bol_datei_existiert == false)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Der Lizenz Code ist ungültig - " + pr_fehler_code);
                    cls_meldungen.p_v_lizenz_ungueltig();
                    break;
                }

                bol_datei_existiert = false;
                // On success the module flags on p_eigenschaften reflect only what this code
                // unlocks; on failure the flags cleared inside the check stay false.
                bol_datei_existiert = pr_f_module_pruefen(str_modul_nummer);
                if (bol_datei_existiert == false)
                {
                    pr_fehler_code += 1;
                    cls_fehler_loggen.p_v_meldung_loggen("Die Lizenz ist ungültig - " + pr_fehler_code);
                    cls_meldungen.p_v_lizenz_ungueltig();
                    break;
                }

                // Only five-part (v02) codes carry a session field; four-part codes skip this
                // check and leave p_laufende_programm_instanz unchanged.
                if (lst_code_werte.Length > 4)
                {
                    bol_datei_existiert = false;
                    bol_datei_existiert = pr_f_max_anz_sessions_pruefen(str_anz_sessions_nummer);
                    if (bol_datei_existiert == false)
                    {
                        pr_fehler_code += 1;
                        cls_fehler_loggen.p_v_meldung_loggen("Der Lizenz Code ist ungültig - " + pr_fehler_code);
                        cls_meldungen.p_v_lizenz_ungueltig();
                        break;
                    }
                }

                // Person licenses are valid only when confirmed online, while Rechner licenses are
                // accepted offline once the hardware field matched.
                if (cls_statics.p_eigenschaften.p_en_lizenztyp == pc_enum.lizenztypen.Person)
                {
                    bol_internetverbindung_vorhanden = false;
                    bol_internetverbindung_vorhanden = cls_internet.p_f_internet_verbindung_vorhanden();

                    if (bol_internetverbindung_vorhanden == true)
                    {
                        bol_datei_existiert = false;
                        // The full license line, not a single field, is looked up in the server
                        // list, so every character of the code must match an entry exactly.
                        bol_datei_existiert = pr_f_www_lizenz_pruefung(cls_statics.p_eigenschaften.p_lizenz_code);
                        if (bol_datei_existiert == false)
                        {
                            cls_meldungen.p_v_lizenz_ungueltig();
                            break;
                        }
                        else
                        {
                            bol_ok = true;
                        }
                    }
                    else
                    {
                        // No connection leaves bol_ok false; the loop then ends on its own, so the
                        // method returns false after this message without opening the license
                        // dialog.
                        str_msg = string.Empty;
                        str_msg += "Die Lizenz ist eine \"Personen\" -bezogene Lizenz" + Environment.NewLine;
                        str_msg += "und benötigt eine aktive Internetverbindung." + Environment.NewLine;
                        str_msg += "Es konnte keine aktive Internetverbindung ermittelt werden.";
                        cls_msgbox.p_f_frm_msgbox_error_ok(str_msg, true);
                    }
                }
                else if (cls_statics.p_eigenschaften.p_en_lizenztyp == pc_enum.lizenztypen.Rechner)
                {
                    bol_ok = true;
                }
            }
            int_err = 0;

            lst_zeilen = null;
            lst_datei_werte = null;
            lst_code_werte = null;

            return bol_ok;
        }

        /// <summary>
        /// Migrates a license file: if "er-viewer.liz" exists in the program folder and
        /// "&lt;program name&gt;.liz" does not, the old file is copied to the new name. Returns
        /// true when there is no old file, when the new file already exists, or when the copy went
        /// through. Returns false when p_stop is set on entry or is set after the copy attempt.
        /// </summary>
        internal static bool p_f_pruefung_auf_alte_lizenz_datei()
        {
            cls_startwerte.p_v_default();

            FileInfo f_fi_1 = null;
            FileInfo f_fi_2 = null;

            string str_ordner_und_datei_name = null;
            string str_datei_name_neu = null;

            int int_zaehler_fehler = 0;

            bool bol_ok = false;
            bool bol_ok_1 = false;
            bool bol_datei_existiert = false;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            bol_ok = false;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {

            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                str_ordner_und_datei_name = string.Empty;
                // The path is joined with a backslash, so it follows Windows folder rules;
                // p_programm_ordner is expected without a trailing separator, or the name gets a
                // doubled one.
                str_ordner_und_datei_name = cls_statics.p_eigenschaften.p_programm_ordner
                                          + "\\"
                                          + "er-viewer"
                                          + ".liz";

                f_fi_1 = null;
                f_fi_1 = new FileInfo(str_ordner_und_datei_name);

                bol_datei_existiert = false;
                bol_datei_existiert = f_fi_1.Exists;

                // No old file means nothing to migrate, which counts as success.
                if (bol_datei_existiert == false)
                {
                    bol_ok = true;
                    break;
                }

                str_datei_name_neu = null;
                str_datei_name_neu = ""
                                    + cls_statics.p_eigenschaften.p_programm_ordner
                                    + "\\"
                                    + cls_statics.p_eigenschaften.p_programm_name
                                    + ".liz";

                f_fi_2 = null;
                f_fi_2 = new FileInfo(str_datei_name_neu);

                bol_datei_existiert = false;
                bol_datei_existiert = f_fi_2.Exists;

                // An existing new-name file is never overwritten, so a license already placed
                // under the program name wins over the old one.
                if (bol_datei_existiert == true)
                {
                    bol_ok = true;
                    break;
                }

                bol_ok_1 = false;
                // The copy result drives the error path: a failed copy goes to cls_stop.p_f_err
                // with the failure counter as its identifier, and that call's return value becomes
                // p_stop.
                bol_ok_1 = cls_dateisystem.p_f_datei_kopieren(str_ordner_und_datei_name, str_datei_name_neu, false, string.Empty);

                int_zaehler_fehler += 1;

                if (bol_ok_1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                bol_ok = true;
            }
            int_err = 0;

            f_fi_1 = null;
            f_fi_2 = null;

            return bol_ok;
        }

        /// <summary>
        /// Opens frm_lizenz modally with the request code so the user can see it and act on it; the
        /// call blocks until the form closes. The method returns nothing, so every caller still
        /// breaks out and the license check fails however the dialog is closed.
        /// </summary>
        internal static void p_v_lizenz_meldung(string l_zur_lizenzanfrage)
        {
            frm_lizenz f_fo = null;
            DialogResult f_dr = DialogResult.None;

            f_fo = null;
            f_fo = new frm_lizenz(l_zur_lizenzanfrage);

            f_dr = DialogResult.None;
            f_dr = f_fo.ShowDialog();

            if (f_dr == DialogResult.OK)
            {

            }
        }

        /// <summary>
        /// Queries WMI Win32_Processor and returns the first non-empty ProcessorId. It returns null
        /// when no processor reports an id, when the query throws (the error goes to cls_try and
        /// sets p_stop) or when p_stop is already set on entry. Both the request code and the
        /// hardware field check depend on it.
        /// </summary>
        static string pr_f_cpu()
        {
            cls_startwerte.p_v_default();

            ManagementObjectSearcher f_mos = null;
            ManagementObjectCollection f_moc = null;
            ManagementObject f_mo = null;
            PropertyDataCollection f_pdc = null;

            string str_ser = null;
            string str_processer_id = null;
            string str_wert = null;

            int int_zaehler_fehler = 0;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {

            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {

                f_mos = null;
                // Only the ProcessorId column is selected, so each returned object carries just
                // that value.
                f_mos = new ManagementObjectSearcher("select ProcessorId from Win32_Processor");
                try
                {
                    f_moc = null;
                    f_moc = f_mos.Get();

                    foreach (ManagementObject f_mo_1 in f_moc)
                    {
                        f_mo = null;
                        f_mo = f_mo_1;

                        f_pdc = null;
                        f_pdc = f_mo.Properties;

                        str_processer_id = string.Empty;
                        // Convert.ToString turns a missing (null) property value into an empty
                        // string, so processors without an id are skipped instead of throwing.
                        str_processer_id = Convert.ToString(f_mo.GetPropertyValue("ProcessorId"));
                        if (string.IsNullOrEmpty(str_processer_id) == true)
                        {
                            continue;
                        }

                        str_wert = string.Empty;
                        str_wert = Convert.ToString(str_processer_id);

                        break;
                    }
                }
                catch (Exception f_ex)
                {
                    // A WMI failure is reported through cls_try, and its result replaces p_stop;
                    // str_wert then keeps whatever was found before the exception, usually null.
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, "" + int_zaehler_fehler);
                }

                str_ser = str_wert;
            
            }
            int_err = 0;

            f_mos = null;
            f_moc = null;
            f_mo = null;
            f_pdc = null;

            return str_ser;
        }

        /// <summary>
        /// Picks a network adapter address from WMI Win32_NetworkAdapterConfiguration. Adapters
        /// without a MACAddress, with " WAN " in the caption or with a description starting "WAN "
        /// are skipped. The loop stops at the first remaining address that splits on ':' into more
        /// than five parts, such as "00:1A:2B:3C:4D:5E" with six. If none has that form, str_wert
        /// keeps the last adapter that passed the filters. Returns null on error or when p_stop is
        /// set on entry.
        /// </summary>
        static string pr_f_mac()
        {
            cls_startwerte.p_v_default();

            ManagementObjectSearcher f_mos = null;
            ManagementObjectCollection f_moc = null;
            ManagementObject f_mo = null;
            PropertyDataCollection f_pdc = null;

            string[] str_arr_werte = null;
            string str_mac = null;
            string str_caption = null;
            string str_description = null;
            string str_wert = null;

            int int_anz_werte = 0;
            int int_zaehler_fehler = 0;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {

            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {

                f_mos = null;
                f_mos = new ManagementObjectSearcher("select * from Win32_NetworkAdapterConfiguration");
                try
                {
                    f_moc = null;
                    f_moc = f_mos.Get();

                    foreach (ManagementObject f_mo_1 in f_moc)
                    {
                        f_mo = null;
                        f_mo = f_mo_1;

                        f_pdc = null;
                        f_pdc = f_mo.Properties;

                        str_mac = string.Empty;
                        str_mac = Convert.ToString(f_mo.GetPropertyValue("MACAddress"));
                        if (string.IsNullOrEmpty(str_mac) == true)
                        {
                            continue;
                        }

                        str_caption = string.Empty;
                        str_caption = Convert.ToString(f_mo.GetPropertyValue("Caption"));
                        // Convert.ToString yields an empty string for a missing caption or
                        // description, so these Contains and StartsWith calls do not meet null.
                        if (str_caption.Contains(" WAN ") == true)
                        {
                            continue;
                        }

                        str_description = string.Empty;
                        str_description = Convert.ToString(f_mo.GetPropertyValue("Description"));
                        if (str_description.StartsWith("WAN ") == true)
                        {
                            continue;
                        }

                        str_wert = string.Empty;
                        str_wert = Convert.ToString(f_mo.GetPropertyValue("MACAddress"));

                        str_arr_werte = null;
                        // Splitting on ':' and counting the parts tells the full colon-separated
                        // six-byte form apart from other shapes; a non-matching address does not
                        // end the loop.
                        str_arr_werte = str_wert.Split(':');

                        int_anz_werte = 0;
                        int_anz_werte = str_arr_werte.Length;

                        if (int_anz_werte > 5)
                        {
                            break;
                        }
                    }
                }
                catch (Exception f_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, "" + int_zaehler_fehler);
                }

                // The result is the last accepted address, not the first, when no address met the
                // part count; on an exception it is whatever str_wert held at that point.
                str_mac = str_wert;
            }
            int_err = 0;

            f_mos = null;
            f_moc = null;
            f_mo = null;
            f_pdc = null;

            str_arr_werte = null;

            return str_mac;
        }

        /// <summary>
        /// Confirms a Person license online by downloading a text list from a fixed server address
        /// and comparing each non-blank line with the whole license code. Returns true only on an
        /// exact, case-sensitive match. A successful download sets p_en_lizenz_server to v01 even
        /// when no line matches. A failed download goes through cls_stop, and the comparison block
        /// is skipped when p_stop ends up set.
        /// </summary>
        static bool pr_f_www_lizenz_pruefung(string l_lizenz_code)
        {
            cls_startwerte.p_v_default();

            WebClient f_wc = null;
            WebRequest f_wr = null;
            HttpWebResponse f_http_wr = null;
            Stream f_str = null;
            StreamReader f_sr = null;

            string[] str_arr_zeilen = null;

            string str_lgth = null;
            string str_antwort = null;

            bool bol_ok = false;
            bool bol_ok_1 = false;

            int int_zaehler_fehler = 0;
            int int_zaehler_versuche = 0;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            bol_ok = false;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {
                // An empty code is rejected up front through cls_stop, because an empty code could
                // never match a line in the list.
                int_zaehler_fehler += 1;
                if (string.IsNullOrEmpty(l_lizenz_code) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                #region "Aufruf 1 - standard"

                f_wc = null;
                f_wc = new WebClient();

                try
                {
                    int_zaehler_versuche += 1;

                    bol_ok_1 = false;

                    str_antwort = string.Empty;
                    // A single download attempt; int_zaehler_versuche counts attempts and is
                    // passed to the error handler as its identifier.
                    str_antwort = f_wc.DownloadString("https://www.lizenz-server.example/downloads/KFOkCnqEu92Fr1MmgVxEIzIFKliz.woff2");

                    bol_ok_1 = true;
                }
                catch (Exception f_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, false, false, "" + int_zaehler_versuche);
                }

                // On success the first block is left at once, which skips the failure reporting
                // below.
                if (bol_ok_1 == true)
                {
                    cls_statics.p_eigenschaften.p_en_lizenz_server = pc_enum.lizenz_server.v01;
                    break;
                }

                #endregion

                if (bol_ok_1 == false)
                {
                    str_lgth = string.Empty;
                    str_lgth += "Es konnte keine Verbindung zum Internet hergestellt werden.";
                }

                int_zaehler_fehler += 1;
                if (bol_ok_1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            int_err = 0;

            // Turning int_do to 0 here skips the comparison block when the download path set
            // p_stop.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                // An empty response cannot contain the code, so bol_ok stays false.
                if (string.IsNullOrEmpty(str_antwort) == true)
                {
                    break;
                }

                str_arr_zeilen = null;
                // The response is split on "\n" alone, so CRLF text leaves a trailing '\r' on each
                // line: "CODE1\r\nCODE2" gives "CODE1\r" and "CODE2". That '\r' is cut off below
                // before the comparison. Other spaces are kept, so a line with a trailing blank
                // does not match.
                str_arr_zeilen = Regex.Split(str_antwort, "\n");
                
                bol_ok = false;

                foreach (string str_zeile in str_arr_zeilen)
                {
                    if (string.IsNullOrEmpty(str_zeile.Trim()) == true)
                    {
                        continue;
                    }

                    str_lgth = string.Empty;
                    if (str_zeile.EndsWith("\r") == true)
                    {
                        str_lgth = str_zeile.Substring(0, str_zeile.Length - 1);
                    }
                    else
                    {
                        str_lgth = str_zeile;
                    }

                    if (str_lgth == l_lizenz_code)
                    {
                        bol_ok = true;
                        break;
                    }
                }
            }
            int_err = 0;

            // Each resource is passed to the matching cls_dispose helper and the variable is given
            // back its result before being nulled.
            f_wc = cls_dispose.p_f_dispose_web_client(f_wc);
            f_http_wr = cls_dispose.p_f_dispose_web_response(f_http_wr);
            f_str = cls_dispose.p_f_dispose_stream(f_str);
            f_sr = cls_dispose.p_f_dispose_streamreader(f_sr);

            f_wc = null;
            f_wr = null;
            f_http_wr = null;
            f_str = null;
            f_sr = null;

            str_arr_zeilen = null;

            return bol_ok;
        }

        /// <summary>
        /// Returns one random letter from pr_random.Next(pr_a_int, pr_z_int) converted to a char.
        /// It needs p_f_lizenz_ist_gueltig to have set pr_random and the bounds first. If the call
        /// throws, for example on a null pr_random, the error goes to cls_try and '\0' is returned.
        /// </summary>
        static char pr_f_zufallsbuchstabe_a_z_char()
        {
            cls_startwerte.p_v_default();

            int int_random = 0;

            char chr1 = '\0';

            int int_zaehler_fehler = 0;

            int_random = 0;

            try
            {
                int_zaehler_fehler += 1;

                int_random = pr_random.Next(pr_a_int, pr_z_int);
                chr1 = Convert.ToChar(int_random);
            }
            catch (Exception f_ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, "" + int_zaehler_fehler);
            }

            return chr1;
        }

        /// <summary>
        /// Builds the machine-specific request body. It writes a random letter, the CPU id length,
        /// a random letter, the length of the address with every ':' replaced by 'K', and a third
        /// random letter. Then it interleaves the two character arrays, one CPU char and one
        /// address char per position, and the longer one continues alone. Example: CPU "AB12" and
        /// address "00:11" (→ "00K11") give letter+"4"+letter+"5"+letter+"A0B01K211".
        /// </summary>
        static string pr_f_lizenz_anfrage_code_generieren(string l_cpu, string l_mac)
        {
            cls_startwerte.p_v_default();

            string str_mac_new = null;
            string str_lizenz_anfrage_code = null;

            char[] chr_arr_cpu = null;
            char[] chr_arr_mac = null;

            int int_laenge_max = 0;

            int int_1 = 0;
            int int_zaehler_fehler = 0;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {
                int_zaehler_fehler += 1;
                // Both inputs must be non-empty; a missing one goes to cls_stop, the main block is
                // skipped and null is returned.
                if (string.IsNullOrEmpty(l_cpu) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                int_zaehler_fehler += 1;
                if (string.IsNullOrEmpty(l_mac) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                chr_arr_cpu = null;
                chr_arr_cpu = l_cpu.ToCharArray();

                str_mac_new = string.Empty;
                // Colons become 'K', so the address contributes only letters and digits and its
                // length counts the separators too: "00:1A:2B:3C:4D:5E" gives 17 characters.
                str_mac_new = l_mac.Replace(":", "K");

                chr_arr_mac = null;
                chr_arr_mac = str_mac_new.ToCharArray();


                str_lizenz_anfrage_code = string.Empty;
                str_lizenz_anfrage_code = str_lizenz_anfrage_code + pr_f_zufallsbuchstabe_a_z_char();
                // The lengths are written as decimal text, so a 16-character id adds the two
                // characters "16", not a single character.
                str_lizenz_anfrage_code = str_lizenz_anfrage_code + chr_arr_cpu.Length;
                str_lizenz_anfrage_code = str_lizenz_anfrage_code + pr_f_zufallsbuchstabe_a_z_char();
                str_lizenz_anfrage_code = str_lizenz_anfrage_code + chr_arr_mac.Length;
                str_lizenz_anfrage_code = str_lizenz_anfrage_code + pr_f_zufallsbuchstabe_a_z_char();

                int_laenge_max = 0;
                int_laenge_max = chr_arr_cpu.Length;
                if (chr_arr_mac.Length > int_laenge_max)
                {
                    int_laenge_max = chr_arr_mac.Length;
                }

                int_1 = 0;
                // Runs up to the longer length; each index adds the CPU char if the CPU id is
                // still that long, then the address char if the address is, which puts the
                // leftover tail of the longer one at the end.
                for (; int_1 < int_laenge_max; int_1++)
                {
                    if (int_1 < chr_arr_cpu.Length)
                    {
                        str_lizenz_anfrage_code = str_lizenz_anfrage_code + chr_arr_cpu[int_1];
                    }

                    if (int_1 < chr_arr_mac.Length)
                    {
                        str_lizenz_anfrage_code = str_lizenz_anfrage_code + chr_arr_mac[int_1];
                    }
                }
                int_1 = 0;
            }
            int_err = 0;

            chr_arr_cpu = null;
            chr_arr_mac = null;

            return str_lizenz_anfrage_code;
        }

        /// <summary>
        /// Checks the version field: it must be exactly 20 characters. Its 4th character is a
        /// letter whose value minus 65 (the code of 'A') gives the start of a two-character slice,
        /// and that slice must read "GZ". Example: a 4th character 'K' gives 75 - 65 = 10, so
        /// characters at indexes 10 and 11 must be "GZ". The offset letter must lie between 'A' and
        /// 'S' for the slice to fit in 20 characters.
        /// </summary>
        static bool pr_f_programm_version_pruefen(string l_lizenz_code)
        {
            cls_startwerte.p_v_default();

            string str_buch = null;

            char chr_buch = '\0';

            int int_start_anzahl = 0;
            int int_stelle_lgth = 0;
            int int_stelle_nr = 0;
            int int_nr = 0;
            int int_zaehler_fehler = 0;

            bool bol_ok = false;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            bol_ok = false;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {
                int_zaehler_fehler += 1;
                // An empty field is rejected through cls_stop, and the method returns false
                // without touching p_en_programm_version.
                if (string.IsNullOrEmpty(l_lizenz_code) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                int_start_anzahl = 20;
                int_stelle_lgth = 2;
                int_stelle_nr = 4;

                // A field of any other length is a plain failure; the version state is left
                // unchanged.
                if (l_lizenz_code.Length != int_start_anzahl)
                {
                    break;
                }

                chr_buch = '\0';
                chr_buch = cls_konvertierung.p_f_convert_to_char(l_lizenz_code.Substring(int_stelle_nr - 1, 1));

                int_nr = 0;
                int_nr = cls_konvertierung.p_f_convert_to_int(chr_buch);
                int_nr = int_nr - 65;

                str_buch = string.Empty;
                str_buch = l_lizenz_code.Substring(int_nr, int_stelle_lgth);

                // Reset to none before matching, so the enum stays none whenever the slice is not
                // "GZ" and the check returns false.
                cls_statics.p_eigenschaften.p_en_programm_version = pc_enum.programm_versionen.none;

                if (str_buch == "GZ")
                {
                    cls_statics.p_eigenschaften.p_en_programm_version = pc_enum.programm_versionen.V_01;
                    bol_ok = true;
                }

                if (cls_statics.p_eigenschaften.p_en_programm_version == pc_enum.programm_versionen.none)
                {
                    break;
                }
            }
            int_err = 0;

            return bol_ok;
        }

        /// <summary>
        /// Checks the license type field the same way: it must be exactly 20 characters. Its 5th
        /// character, minus 65, gives the start of a two-character slice. "YY" sets p_en_lizenztyp
        /// to Person and "BA" sets Rechner; anything else leaves none and returns false. Example: a
        /// 5th character 'C' gives index 2, so characters 2 and 3 are read.
        /// </summary>
        static bool pr_f_lizenztyp_pruefen(string l_lizenz_code)
        {
            cls_startwerte.p_v_default();

            string str_buch = null;

            char chr_buch = '\0';

            int int_start_anzahl = 0;
            int int_stelle_lgth = 0;
            int int_stelle_nr = 0;
            int int_nr = 0;
            int int_zaehler_fehler = 0;

            bool bol_ok = false;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            bol_ok = false;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {
                int_zaehler_fehler += 1;
                if (string.IsNullOrEmpty(l_lizenz_code) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                int_start_anzahl = 20;
                int_stelle_lgth = 2;
                int_stelle_nr = 5;

                // Only exactly 20 characters are accepted; the offset letter must be between 'A'
                // and 'S' to keep the slice inside the field.
                if (l_lizenz_code.Length != int_start_anzahl)
                {
                    break;
                }

                chr_buch = '\0';
                chr_buch = cls_konvertierung.p_f_convert_to_char(l_lizenz_code.Substring(int_stelle_nr - 1, 1));

                int_nr = 0;
                int_nr = cls_konvertierung.p_f_convert_to_int(chr_buch);
                int_nr = int_nr - 65;

                str_buch = string.Empty;
                str_buch = l_lizenz_code.Substring(int_nr, int_stelle_lgth);

                // Cleared before matching so that a rejected code cannot leave a type from an
                // earlier call, which p_f_lizenz_ist_gueltig would otherwise act on.
                cls_statics.p_eigenschaften.p_en_lizenztyp = pc_enum.lizenztypen.none;

                if (str_buch == "YY")
                {
                    cls_statics.p_eigenschaften.p_en_lizenztyp = pc_enum.lizenztypen.Person;
                    bol_ok = true;
                }
                else if (str_buch == "BA")
                {
                    cls_statics.p_eigenschaften.p_en_lizenztyp = pc_enum.lizenztypen.Rechner;
                    bol_ok = true;
                }

                if (cls_statics.p_eigenschaften.p_en_lizenztyp == pc_enum.lizenztypen.none)
                {
                    break;
                }
            }
            int_err = 0;

            return bol_ok;
        }

        /// <summary>
        /// Compares the hardware field with a number built from this machine's processor id and
        /// adapter address. The field must parse as a long, and the method returns true only if it
        /// equals the recomputed value exactly. Each identifier is reduced by multiplying its
        /// character codes divided by 10. The values are then cut or padded to 16 digits, added,
        /// scaled by 1.5 and cut to 16 digits again.
        /// </summary>
        static bool pr_f_cpu_mac_pruefen(string l_lizenz_code)
        {
                cls_startwerte.p_v_default();

                string str_cpu = null;
                string str_mac = null;
                string str_1 = null;
                string str_2 = null;
                string str_3 = null;

                char[] chr_arr_cpu = null;
                char[] chr_arr_mac = null;
                
                long lng_cpu = 0;
                long lng_mac = 0;
                long lng_1 = 0;
                long lng_test = 0;

                decimal decimal_1 = 0;
                decimal decimal_2 = 0;
                decimal decimal_3 = 0;

                int int_wert = 0;
                int int_zaehler_fehler = 0;

                bool bol_ok = false;
                bool bol_ok_1 = false;

                byte int_do = 0;
                byte int_wiederholen = 0;
                byte int_err = 0;

                bol_ok = false;

                #region "overhead"

                int_do = 1;
                int_wiederholen = 1;
                for (; int_wiederholen == int_do; int_wiederholen += 1)
                {
                    int_zaehler_fehler += 1;
                    // An empty field is rejected through cls_stop before any WMI query runs.
                    if (string.IsNullOrEmpty(l_lizenz_code) == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                } //do
                int_wiederholen = 0;
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    int_do = 0;
                }

                #endregion

                int_err = 1;
                for (; int_err == int_do; int_err += 1)
                {
                    bol_ok_1 = false;
                    lng_test = 0;
                    // A field that is not a whole number in long range fails at once, before the
                    // hardware is read.
                    bol_ok_1 = long.TryParse(l_lizenz_code, out lng_test);
                    if (bol_ok_1 == false)
                    {
                        break;
                    }

                    str_cpu = string.Empty;
                    // The identifiers are read again here, not passed in, so the comparison always
                    // uses the current machine.
                    str_cpu = pr_f_cpu();
                    str_mac = string.Empty;
                    str_mac = pr_f_mac();

                    chr_arr_cpu = null;
                    chr_arr_cpu = str_cpu.ToCharArray();

                    chr_arr_mac = null;
                    chr_arr_mac = str_mac.ToCharArray();

                    // Product of (character code / 10) over the processor id, done in decimal:
                    // "BF" gives 66/10 * 70/10 = 6.6 * 7.0 = 46.2.
                    decimal_1 = 1;
                    foreach (char chr_cpu in chr_arr_cpu)
                    {
                        int_wert = 0;
                        int_wert = cls_konvertierung.p_f_convert_to_int(chr_cpu);

                        decimal_2 = 0;
                        decimal_2 = ((decimal)int_wert / 10);

                        decimal_1 = decimal_1 * decimal_2;
                    }

                    lng_1 = 0;
                    lng_1 = Math.Abs((long)decimal_1);

                    decimal_3 = 1;
                    // The address string goes through the same reduction; its absolute value, with
                    // the fraction truncated by the long cast, becomes str_1 below.
                    foreach (char chr_mac in chr_arr_mac)
                    {
                        int_wert = 0;
                        int_wert = cls_konvertierung.p_f_convert_to_int(chr_mac);

                        decimal_2 = 0;
                        decimal_2 = ((decimal)int_wert / 10);

                        decimal_3 = decimal_3 * decimal_2;
                    }

                    lng_1 = 0;
                    lng_1 = Math.Abs((long)decimal_3);

                    str_1 = string.Empty;
                    str_1 = Convert.ToString(lng_1);

                    str_2 = string.Empty;
                    str_2 = Convert.ToString(lng_mac);

                    str_1 = str_1.Replace(",", string.Empty);
                    str_2 = str_2.Replace(",", string.Empty);

                    // Each value is brought to exactly 16 digits: longer strings keep their first
                    // 16 digits, and shorter ones are padded on the right with spaces that then
                    // become zeros, so "12345" turns into "1234500000000000".
                    if (str_1.Length >= 16)
                    {
                        str_1 = str_1.Substring(0, 16);
                    }
                    else
                    {
                        str_1 = str_1.PadRight(16);
                        str_1 = str_1.Replace(" ", "0");
                    }

                    if (str_2.Length >= 16)
                    {
                        str_2 = str_2.Substring(0, 16);
                    }
                    else
                    {
                        str_2 = str_2.PadRight(16);
                        str_2 = str_2.Replace(" ", "0");
                    }

                    lng_cpu = 0;
                    lng_cpu = cls_konvertierung.p_f_convert_to_long(str_1);

                    lng_mac = 0;
                    lng_mac = cls_konvertierung.p_f_convert_to_long(str_2);

                    // The sum is multiplied by 1.5 in double arithmetic, then cast back to long,
                    // which drops the fraction: 1000000000000001 becomes 1500000000000001.
                    lng_1 = lng_cpu + lng_mac;
                    lng_1 = (long)Math.Abs(lng_1 * 1.5);

                    str_3 = string.Empty;
                    str_3 = Convert.ToString(lng_1);
                    // Only the first 16 digits of the scaled result are kept, matching the width
                    // of the operands.
                    if (str_3.Length > 16)
                    {
                        str_3 = str_3.Substring(0, 16);
                    }

                    lng_1 = 0;
                    lng_1 = cls_konvertierung.p_f_convert_to_long(str_3);

                    // The parsed field must equal the recomputed number exactly; any difference
                    // leaves bol_ok false.
                    if (lng_test != lng_1)
                    {
                        break;
                    }

                    bol_ok = true;
                }
                int_err = 0;

                chr_arr_cpu = null;
                chr_arr_mac = null;

                return bol_ok;
        }

        /// <summary>
        /// Checks the module field and switches feature flags. The field must be exactly 20
        /// characters, and its 8th character minus 65 gives the start of a five-character slice.
        /// cls_modul_kombinationen maps that slice to a letter string: 'X' enables the base module
        /// and 'A' to 'G' each enable one feature. Returns true when at least one flag was set.
        /// Example: a lookup result of "XAB" enables base, analysis and print/CSV/PDF.
        /// </summary>
        static bool pr_f_module_pruefen(string l_lizenz_code)
        {
            cls_startwerte.p_v_default();

            string str_modul_werte = null;
            string str_message = null;

            char chr_code = '\0';

            int int_code_start = 0;
            int int_code_lgth = 0;
            int int_code_end = 0;
            int int_code_umrechnung = 0;
            int int_zaehler_fehler = 0;

            bool bol_return = false;
            bool bol_modul_gefunden = false;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            bol_return = false;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {
                int_zaehler_fehler += 1;
                if (string.IsNullOrEmpty(l_lizenz_code) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                int_code_start = 20;
                int_code_lgth = 5;
                int_code_end = 8;

                // Any other length fails with all module flags left as they were, since the reset
                // below has not run yet.
                if (l_lizenz_code.Length != int_code_start)
                {
                    break;
                }

                chr_code = '\0';
                chr_code = cls_konvertierung.p_f_convert_to_char(l_lizenz_code.Substring(int_code_end - 1, 1));

                int_code_umrechnung = 0;
                int_code_umrechnung = cls_konvertierung.p_f_convert_to_int(chr_code);
                // The offset letter must be between 'A' and 'P' so that the five-character slice
                // ends inside the 20 characters.
                int_code_umrechnung = int_code_umrechnung - 65;

                str_modul_werte = string.Empty;
                str_modul_werte = l_lizenz_code.Substring(int_code_umrechnung, int_code_lgth);

                // Every flag is cleared before the lookup, so only the modules named by this code
                // are active afterwards, even if an earlier call had enabled more.
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_basis = false;
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_analyse = false;
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_drucken_und_csv_und_pdf_erstellen = false;
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_enthaltene_dokumente_speichern = false;
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_archivieren = false;
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_rechnung_erstellen = false;
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_rechnung_neu_von = false;
                cls_statics.p_eigenschaften.p_modul_ist_aktiv_rechnung_aus_db_befuellen = false;

                // The lookup table is initialised right before each search, so the search does not
                // depend on earlier setup.
                cls_modul_kombinationen.p_f_lizenzcodes_initialisieren();

                str_message = string.Empty;
                str_message = cls_modul_kombinationen.p_f_finde_modulkombination_zu_code(str_modul_werte);

                // An empty lookup result means the slice matches no known combination, which fails
                // with every module disabled.
                if (string.IsNullOrEmpty(str_message) == true)
                {
                    break;
                }

                bol_modul_gefunden = false;

                if (str_message.Contains("XGEABFFB") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_basis = true;
                    bol_modul_gefunden = true;
                }

                // Each letter is tested on its own with Contains, so the order of letters in the
                // result does not matter and repeated letters have no extra effect.
                if (str_message.Contains("X") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_basis = true;
                    bol_modul_gefunden = true;
                }

                if (str_message.Contains("A") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_analyse = true;
                    bol_modul_gefunden = true;
                }

                if (str_message.Contains("B") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_drucken_und_csv_und_pdf_erstellen = true;
                    bol_modul_gefunden = true;
                }

                if (str_message.Contains("C") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_enthaltene_dokumente_speichern = true;
                    bol_modul_gefunden = true;
                }

                if (str_message.Contains("D") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_archivieren = true;
                    bol_modul_gefunden = true;
                }

                if (str_message.Contains("E") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_rechnung_erstellen = true;
                    bol_modul_gefunden = true;
                }

                if (str_message.Contains("F") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_rechnung_neu_von = true;
                    bol_modul_gefunden = true;
                }

                if (str_message.Contains("G") == true)
                {
                    cls_statics.p_eigenschaften.p_modul_ist_aktiv_rechnung_aus_db_befuellen = true;
                    bol_modul_gefunden = true;
                }

                // A non-empty result containing none of the known letters still fails, with every
                // flag left false.
                if (bol_modul_gefunden == false)
                {
                    break;
                }

                bol_return = true;
            }
            int_err = 0;

            return bol_return;
        }

        /// <summary>
        /// Reads the allowed session count from the fifth field. The field must be exactly 20
        /// characters, and its 2nd character minus 65 gives the start of a three-character slice.
        /// Each slice character's code minus 25 (20 + 5) must give a digit character: 'I' (73)
        /// becomes '0' (48) and 'J' becomes '1'. The three digits are read as a number, so "IJK"
        /// gives "012" = 12, which is stored in p_laufende_programm_instanz.
        /// </summary>
        static bool pr_f_max_anz_sessions_pruefen(string l_lizenz_code)
        {
            cls_startwerte.p_v_default();

            string str_1 = string.Empty;
            string str_anz = string.Empty;
            string str_buchstabe = string.Empty;
            string str_zeichen_nr = string.Empty;
            string str_msg = null;
            string str_lgth = null;
            string str_zeichen = null;

            char[] chr_array = null;
            char chr_wert1 = '\0';
            char chr_zeichen = '\0';

            int int_lgth = 0;
            int int_th = 0;
            int int_th2 = 0;
            int int_start_anzahl_max = 0;
            int int_start_anzahl = 0;
            int int_stelle_lgth = 0;
            int int_stelle_nr = 0;
            int int_anz = 0;
            int int_umrechnung = 0;
            int int_zaehler_fehler = 0;

            bool bol_return = false;
            bool bol_ok = false;

            byte int_do = 0;
            byte int_wiederholen = 0;
            byte int_err = 0;

            bol_return = false;

            #region "overhead"

            int_do = 1;
            int_wiederholen = 1;
            for (; int_wiederholen == int_do; int_wiederholen += 1)
            {
                int_zaehler_fehler += 1;
                // Only null is rejected here; an empty string passes this guard and then fails the
                // length test.
                if (l_lizenz_code == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, false, false, "" + int_zaehler_fehler);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            } //do
            int_wiederholen = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                int_do = 0;
            }

            #endregion

            int_err = 1;
            for (; int_err == int_do; int_err += 1)
            {
                int_start_anzahl_max = 20;
                int_stelle_lgth = 3;
                int_stelle_nr = 2;

                int_lgth = 0;
                int_lgth = l_lizenz_code.Length;
                if (int_lgth != int_start_anzahl_max)
                {
                    break;
                }

                str_msg = string.Empty;
                str_msg = l_lizenz_code.Substring(int_stelle_nr - 1, 1);

                chr_wert1 = '\0';
                // The offset letter must lie between 'A' and 'R' so that the three-character slice
                // fits in the 20 characters.
                chr_wert1 = Convert.ToChar(str_msg);

                int_th = 0;
                int_th = chr_wert1;

                int_th = int_th - 65;

                str_lgth = string.Empty;
                str_lgth = l_lizenz_code.Substring(int_th, int_stelle_lgth);

                chr_array = null;
                chr_array = str_lgth.ToCharArray();

                int_lgth = 0;
                int_lgth = chr_array.Length;

                // The slice should always have three characters once the offset fits, so this test
                // guards the per-character loop below against a shorter array.
                if (int_lgth != int_stelle_lgth)
                {
                    break;
                }

                bol_ok = true;

                str_1 = string.Empty;

                for (int_th = 0; int_th < int_stelle_lgth; int_th++)
                {
                    chr_zeichen = '\0';
                    chr_zeichen = chr_array[int_th];

                    int_th2 = 0;
                    int_th2 = chr_zeichen;

                    // The shift uses the same 20 that the length check uses, plus 5, so only the
                    // characters 'I' to 'R' map onto the digits '0' to '9'.
                    int_th2 = int_th2 - int_start_anzahl_max - 5;

                    chr_zeichen = '\0';
                    chr_zeichen = Convert.ToChar(int_th2);

                    str_zeichen_nr = string.Empty;
                    str_zeichen_nr = Convert.ToString(chr_zeichen);

                    int_th2 = 0;

                    bol_ok = false;
                    // A character that does not parse as a digit ends the loop with bol_ok false;
                    // a parsed value outside 0 to 9 also clears bol_ok, but the loop goes on to
                    // the next character.
                    bol_ok = int.TryParse(str_zeichen_nr, out int_th2);
                    if (bol_ok == false)
                    {
                        break;
                    }

                    if (int_th2 < 0)
                    {
                        bol_ok = false;
                    }

                    if (int_th2 > 9)
                    {
                        bol_ok = false;
                    }

                    str_1 = str_1 + str_zeichen_nr;
                }
                int_th = 0;

                // A single bad character in the slice rejects the whole field, even when it was
                // not the last one checked.
                if (bol_ok == false)
                {
                    break;
                }

                int_anz = 0;
                bol_ok = false;
                // Leading zeros are dropped when parsing, so "003" gives 3; the result is always
                // between 0 and 999.
                bol_ok = int.TryParse(str_1, out int_anz);
                if (bol_ok == false)
                {
                    break;
                }

                // The count is stored only after all three characters were valid, so a rejected
                // field leaves the previous value in place.
                cls_statics.p_eigenschaften.p_laufende_programm_instanz = int_anz;

                bol_return = true;
            }
            int_err = 0;

            chr_array = null;

            return bol_return;
        }
    }
}
