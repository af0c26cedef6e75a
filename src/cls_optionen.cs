/*
 * Parses command-line arguments against a list of allowed option names and keeps the recognised
 * ones for later queries. p_f_initialisieren must run first. It splits each argument at '/', drops
 * empty pieces and fills pr_liste_args; at the first unknown option it shows a warning box and
 * sets the shared stop flag. p_f_optionen_auswerten then looks for a help request, and
 * p_f_option_bool answers whether a given option was passed. Both read pr_liste_args, which stays
 * null until p_f_initialisieren reaches its main part.
 */
namespace ns_gartaria
{
    using System;
    using System.Collections.Generic;

    internal class cls_optionen
    {
        const char pr_trennzeichen = '/';
        List<string> pr_liste_args {get;set;} = null;

        internal cls_optionen()
        {
        }

        internal bool p_f_initialisieren(List<string> l_liste_programm_optionen, string[] l_args)
        {
            cls_startwerte.p_v_default();
            string[] l_temp1 = null;
            string[] l_temp2 = null;
            string l_option;
            string l_unbekannte_option;
            string l_meldung;
            int l_anzahl_sp;
            bool l_boolean;
            int l_anfang;
            bool l_b;
            int l_err;

            l_option = default;
            l_unbekannte_option = default;
            l_meldung = default;
            l_temp1 = default;
            l_temp2 = default;
            l_anzahl_sp = default;
            l_boolean = default;
            l_anfang = default;
            l_err = default;

            /// Initialisierung Variablen
            l_boolean = false;
            // This for-form runs its body exactly once, because after the first pass its condition
            // is 2 <= 0, so break acts as an early exit; here a null option list or argument array
            // sets the stop flag.
            for (l_anfang = 1, l_b = true; l_b != false; l_anfang++, l_b = l_anfang <= 1 - 1) {
                l_err = l_err + 1;
                if (l_liste_programm_optionen == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_err+""); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                l_err = l_err + 1;
                if (l_args == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_err+""); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }l_b = false;

            /// Hauptteil, abbrechen wenn ein Fehler vorliegt
            for (l_anfang = 1, l_b = !cls_statics.p_eigenschaften.p_stop; l_b != false; l_anfang++, l_b = l_anfang <= 1 - 1) {
                pr_liste_args = null;
                pr_liste_args = new List<string>();
                foreach (string l_arg in l_args) {
                    /// 1. Teil der Argumente mit / splitten
                    l_temp1 = null;
                    // One argument may carry several options: "/a/b" splits into "", "a" and "b";
                    // the empty piece is skipped after Trim, and "a" and "b" are checked in turn.
                    l_temp1 = l_arg.Split(pr_trennzeichen);
                    l_anzahl_sp = 0;
                    l_anzahl_sp = l_temp1.Length;
                    foreach (string l_arg_temp1 in l_temp1) {
                        /// 2. Teil der Argumente mit / splitten
                        l_temp2 = null;
                        l_temp2 = l_arg_temp1.Split(pr_trennzeichen);
                        l_anzahl_sp = 0;
                        l_anzahl_sp = l_temp2.Length;
                        if (l_anzahl_sp > 1) {
                            l_unbekannte_option = string.Empty;
                            l_unbekannte_option = l_arg_temp1;
                            break;
                        }
                        l_option = string.Empty;
                        l_option = l_temp2[0];
                        l_option = l_option.Trim();
                        if (string.IsNullOrEmpty(l_option)) { continue; }
                        // The lookup is exact and case-sensitive, so "H" is unknown when only "h"
                        // is allowed; the first unknown piece ends this argument.
                        if (!l_liste_programm_optionen.Contains(l_option)) {
                            l_unbekannte_option = string.Empty;
                            l_unbekannte_option = l_option;
                            break;
                        }
                        pr_liste_args.Add(l_option);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) {
                        break;
                    }
                    if (!string.IsNullOrEmpty(l_unbekannte_option)) {
                        l_meldung = string.Empty;
                        l_meldung = l_meldung + "Unbekannte Option : ";
                        l_meldung = l_meldung + l_unbekannte_option;
                        // After the warning, p_stop is set and the outer loop is left, so later
                        // arguments are not read and pr_liste_args keeps only the options accepted
                        // before.
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung, true);
                    }
                    l_err = l_err + 1;
                    if (!string.IsNullOrEmpty(l_unbekannte_option)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_err+""); }
                    if (cls_statics.p_eigenschaften.p_stop) {
                        break;
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                    break;
                }
                l_boolean = true;
            }l_b = false;
            /// Variablen löschen
            l_anfang = 0;
            l_b = false;
            l_temp1 = null;
            l_temp2 = null;
            return l_boolean;
        }

        internal bool p_f_optionen_auswerten()
        {
            cls_startwerte.p_v_default();
            int l_anzahl_opts;
            string l_pruefung;
            bool l_boolean;
            int l_anfang;
            bool l_b;

            l_pruefung = default;
            l_anzahl_opts = default;
            l_boolean = default;
            l_anfang = default;

            /// Initialisierung Optionen
            l_boolean = false;
            for (l_anfang = 1, l_b = true; l_b != false; l_anfang++, l_b = l_anfang <= 1 - 1) {
            }l_b = false;

            // Only a help request is handled here. "?" or "h" in either case, after quotes at both
            // ends are removed, prints the help, sets p_beenden and returns false.
            for (l_anfang = 1, l_b = !cls_statics.p_eigenschaften.p_stop; l_b != false; l_anfang++, l_b = l_anfang <= 1 - 1) {
                l_anzahl_opts = 0;
                l_anzahl_opts = pr_liste_args.Count;
                /// Schleife mit allen Optionen
                foreach (string l_option in pr_liste_args) {
                    l_pruefung = string.Empty;
                    l_pruefung = cls_texte.p_f_anfuehrungszeichen_anfang_u_ende_loeschen(l_option);
                    ///  Online Hilfe
                    if (l_pruefung == "?") {
                        /// Online Hilfe ausgeben
                        cls_meldungen.p_v_hilfe();
                        cls_statics.p_eigenschaften.p_beenden = true;
                        break;
                    }
                    if (l_pruefung.ToLower() == "h") {
                        /// Online Hilfe ausgeben
                        cls_meldungen.p_v_hilfe();
                        cls_statics.p_eigenschaften.p_beenden = true;
                        break;
                    }
                }
                if (cls_statics.p_eigenschaften.p_beenden) {
                    break;
                }
                if (cls_statics.p_eigenschaften.p_stop) {
                    break;
                }
                l_boolean = true;
            }l_b = false;
            return l_boolean;
        }

        internal bool p_f_option_bool(string l_gesuchte_option)
        {
            cls_startwerte.p_v_default();
            if (string.IsNullOrEmpty(l_gesuchte_option)) {
                return false;
            }
            // Exact, case-sensitive match against the accepted options as stored after Trim; a
            // null or empty name gives false.
            if (pr_liste_args.Contains(l_gesuchte_option)) {
                return true;
            }
            return false;
        }
    }
}
