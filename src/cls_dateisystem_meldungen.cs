/*
 * Turns file and folder failures into a warning text, writes that text to the shared error list
 * every time, and shows it in a message box only when the caller asks for it. Each public
 * fixed-text method supplies a German lead text and hands it with the path to pr_f_meldung_ok, or
 * to pr_f_meldung_ok_cancel when the user must choose between going on and aborting. Without a box
 * these methods return DialogResult.None, so a silent report cannot be mistaken for an answer. The
 * p_f_meldung_* helpers log to the normal or error list and return a fixed bool or the joined
 * text.
 */
namespace ns_gartaria
{
    using System.Windows.Forms;

    internal class cls_dateisystem_meldungen
    {
        /// <summary>
        /// Like every method here, it first calls p_v_default, which backs up and clears the shared
        /// p_stop flag. Logging happens inside pr_f_meldung_ok before the flag is checked, so the
        /// error list gets the entry even when l_meldung_anzeigen is false.
        /// </summary>
        internal static DialogResult p_f_meld_bzw_log_fehler_datei_existiert_nicht(string l_datei, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Diese Datei existiert nicht : ", l_datei);
            if (l_meldung_anzeigen) {
                // The result of the OK-only warning box is handed back unchanged.
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_datei_existiert_bereits(string l_datei, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Diese Datei existiert bereits : ", l_datei);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_datei_nicht_kopiert(string l_datei, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Diese Datei konnte nicht kopiert werden : ", l_datei);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_datei_nicht_geloescht(string l_datei, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Diese Datei konnte nicht gelöscht werden : ", l_datei);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_datei_nicht_umbenannt(string l_datei, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Diese Datei konnte nicht umbenannt werden : ", l_datei);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        /// <summary>
        /// Uses the OK/Cancel text and box, so the returned value is whatever that box reports, and
        /// the appended line tells the user that OK continues and Cancel aborts the program.
        /// </summary>
        internal static DialogResult p_f_meld_bzw_log_fehler_dateien_nicht_alle_geloescht(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok_cancel("Es konnten nicht alle Dateien gelöscht werden : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_dateien_nicht_alle_kopiert(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok_cancel("Es konnten nicht alle Dateien kopiert werden : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_ordner_existiert_nicht(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Dieses Verzeichnis existiert nicht : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_ordner_existiert_bereits(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Dieses Verzeichnis existiert bereits : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_ordner_nicht_angelegt(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok("Dieses Verzeichnis konnte nicht angelegt werden : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, false);
            }
            return DialogResult.None;
        }
        /// <summary>
        /// Folder copy and delete failures, like the "not all" cases, use the OK/Cancel form, while
        /// existence and creation failures offer only OK.
        /// </summary>
        internal static DialogResult p_f_meld_bzw_log_fehler_ordner_nicht_kopiert(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok_cancel("Dieses Verzeichnis konnte nicht kopiert werden : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_ordner_nicht_geloescht(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok_cancel("Dieses Verzeichnis konnte nicht gelöscht werden : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(l_meldung, false);
            }
            return DialogResult.None;
        }
        internal static DialogResult p_f_meld_bzw_log_fehler_ordner_nicht_alle_kopiert(string l_ordner, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_meldung;
            l_meldung = string.Empty;
            l_meldung = pr_f_meldung_ok_cancel("Es konnten nicht alle Verzeichnisse kopiert werden : ", l_ordner);
            if (l_meldung_anzeigen) {
                return cls_msgbox.p_f_frm_msgbox_warnung_ok_cancel(l_meldung, false);
            }
            return DialogResult.None;
        }
        /// <summary>
        /// Unlike the fixed-text methods, this takes the lead text from the caller and returns the
        /// built text rather than the box result, which it discards.
        /// </summary>
        internal static string p_f_meldung_ok(string l_meldung, string l_objekt, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();
            string l_ausgabe;
            l_ausgabe = string.Empty;
            l_ausgabe = pr_f_meldung_ok(l_meldung, l_objekt);
            if (l_meldung_anzeigen) {
                cls_msgbox.p_f_frm_msgbox_warnung_ok(l_ausgabe, false);
            }
            return l_ausgabe;
        }
        /// <summary>
        /// Joins the two strings without a separator, logs them to the normal message list and
        /// always returns true, so a caller can return its result directly.
        /// </summary>
        internal static bool p_f_meldung_b(string l_meldung, string l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_loggen.p_v_meldung_loggen(string.Format("{0}{1}", l_meldung, l_objekt));
            return true;
        }
        /// <summary>
        /// Same as p_f_meldung_b, but hands back the logged text instead of a flag.
        /// </summary>
        internal static string p_f_meldung_s(string l_meldung, string l_objekt)
        {
            cls_startwerte.p_v_default();
            string l_ausgabe;
            l_ausgabe = string.Empty;
            l_ausgabe = l_meldung + l_objekt;
            cls_loggen.p_v_meldung_loggen(l_ausgabe);
            return l_ausgabe;
        }
        /// <summary>
        /// Counterpart of p_f_meldung_b for the error list; it always returns false, so a failing
        /// method can end by returning this call.
        /// </summary>
        internal static bool p_f_meldung_fehler_b(string l_meldung, string l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fehler_loggen.p_v_meldung_loggen(l_meldung + l_objekt);
            return false;
        }
        /// <summary>
        /// Logs to the error list like p_f_meldung_fehler_b and returns the joined text.
        /// </summary>
        internal static string p_f_meldung_fehler_s(string l_meldung, string l_objekt)
        {
            cls_startwerte.p_v_default();
            string l_ausgabe;
            l_ausgabe = string.Empty;
            l_ausgabe = l_meldung + l_objekt;
            cls_fehler_loggen.p_v_meldung_loggen(l_ausgabe);
            return l_ausgabe;
        }
        /// <summary>
        /// The displayed text puts the object on its own line, but the logged text joins both parts
        /// directly: ("Diese Datei existiert nicht : ", "a.txt") logs "Diese Datei existiert nicht
        /// : a.txt" and returns the same with a line break before "a.txt".
        /// </summary>
        static string pr_f_meldung_ok(string l_meldung, string l_objekt)
        {
            cls_startwerte.p_v_default();
            string l_ausgabe;
            l_ausgabe = string.Empty;
            l_ausgabe = l_ausgabe + l_meldung;
            l_ausgabe = l_ausgabe + System.Environment.NewLine;
            l_ausgabe = l_ausgabe + l_objekt;
            cls_fehler_loggen.p_v_meldung_loggen(l_meldung + l_objekt);
            return l_ausgabe;
        }
        /// <summary>
        /// Builds on pr_f_meldung_ok, so the error list gets the entry exactly once, and adds a
        /// third line explaining the OK and Cancel buttons; this extra line is shown but not
        /// logged.
        /// </summary>
        static string pr_f_meldung_ok_cancel(string l_meldung, string l_objekt)
        {
            cls_startwerte.p_v_default();
            string l_ausgabe;
            l_ausgabe = string.Empty;
            l_ausgabe = l_ausgabe + pr_f_meldung_ok(l_meldung, l_objekt);
            l_ausgabe = l_ausgabe + System.Environment.NewLine;
            l_ausgabe = l_ausgabe + "OK = Fortfahren, Abbrechen = Programm abbrechen";
            return l_ausgabe;
        }
    }
}
