/*
 * Text helpers for a Windows Forms program: substring and trimming routines, conversion of
 * captions and user input into database object names with a length limit, number-text conversions,
 * timestamps, first-line extraction and word wrapping. Most methods start with
 * cls_startwerte.p_v_default(), and many use while loops that run once, so a break acts as an
 * early exit. A failed check stores the result of cls_stop.p_f_err or cls_try.p_f_err in the
 * shared flag cls_statics.p_eigenschaften.p_stop, and several methods skip their main stage while
 * that flag is set. Name input flows from p_f_fb_namen(object, int) through
 * p_f_pruefung_fb_name_io_textbox_text, which finds the length limit, to
 * p_f_pruefung_fb_name_auf_konventionen.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// All members are static and the class holds no fields. State shared between calls lives in
    /// cls_statics.p_eigenschaften, above all p_stop, which the checks set and later stages read.
    /// </summary>
    class cls_texte
    {
        /// <summary>
        /// Returns the current local time as a sortable stamp: year, month and day, an underscore,
        /// then hour (24-hour clock), minute and second. If an exception occurs, the error
        /// handler's result becomes p_stop and the method returns an empty string.
        /// </summary>
        internal static string p_f_datum_zeit()
        {
            cls_startwerte.p_v_default();

            string l_return = string.Empty;

            int l_fehler = 0;

            try
            {
                // The counter goes to the error handler as text, recording how far the method got
                // before it failed.
                l_fehler = l_fehler + 1;
                l_return = string.Format("{0:yyyyMMdd_HHmmss}", DateTime.Now);
            }
            catch (Exception ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format("{0}", l_fehler));
            }

            return l_return;
        }

        /// <summary>
        /// Cuts a piece out of the text starting at l_start. A positive l_anzahl takes up to that
        /// many characters, clipped at the end of the text. A negative l_anzahl takes the rest of
        /// the text and drops that many characters from its end. Zero gives an empty string. The
        /// method never returns null: every failed or unmatched case ends as string.Empty.
        /// </summary>
        internal static string p_f_substring_li(string l_text_uebergabe, int l_start, int l_anzahl = 0)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            int l_textlaenge = 0;
            int l_start_absolut = 0;
            int l_anzahl_absolut = 0;
            int l_anfang = 0;
            string l_dummy = null;

            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;

            l_dummy = string.Empty;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            // This loop runs once. Each break jumps to the shared tail, which turns a null or
            // empty l_return into an empty string.
            while (l_schleife_2 == l_schleife_1)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                // Null or empty text is reported to the stop handler. The second test then leaves
                // the loop with l_return still null.
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    break;
                }

                l_textlaenge = 0;
                l_textlaenge = l_text_uebergabe.Length;

                l_start_absolut = 0;
                l_start_absolut = Math.Abs(l_start);

                l_anzahl_absolut = 0;
                l_anzahl_absolut = Math.Abs(l_anzahl);

                // A start beyond the length leaves l_return null, which ends as "". A start equal
                // to the length passes this test and gives "" through Substring(start, 0).
                if (l_textlaenge < l_start_absolut)
                {
                    break;
                }

                l_return = string.Empty;

                // Example: "abcdef" with start 2 and count 3 satisfies 2 + 3 <= 6 and gives "cde".
                // With start 4 and count 5 the sum exceeds 6, so the next branch takes the 2
                // remaining characters, "ef".
                if (l_anzahl > 0)
                {
                    // A negative start passes the length guard through Math.Abs but fails the
                    // l_start >= 0 tests here and below, so it ends with an empty result.
                    if (l_start >= 0 && l_start + l_anzahl <= l_textlaenge)
                    {
                        l_return = string.Empty;
                        l_return = l_text_uebergabe.Substring(l_start, l_anzahl);
                        break;
                    }
                    if (l_start >= 0 && l_start + l_anzahl > l_textlaenge)
                    {
                        l_return = string.Empty;
                        l_return = l_text_uebergabe.Substring(l_start, l_textlaenge - l_start);
                        break;
                    }
                }

                if (l_anzahl < 0)
                {
                    // Example: "abcdef" with start 1 and count -1. The tail "bcdef" has length 5,
                    // and Math.Max(0, 5 - 1) keeps 4 characters, "bcde". Math.Max keeps a count
                    // larger than the tail from going below zero, giving "" instead.
                    if (l_start >= 0 && l_anzahl < 0)
                    {
                        l_return = string.Empty;
                        l_return = l_text_uebergabe.Substring(l_start);
                        l_anfang = 0;
                        l_anfang = l_return.Length;
                        l_return = l_return.Substring(0, Math.Max(0, l_anfang + l_anzahl));
                        break;
                    }
                }

                // A count of zero reaches this point with l_return already set to empty.
                break;
            }

            l_schleife_2 = 0;

            // l_dummy starts as string.Empty, so a null l_return never reaches the caller.
            if (!string.IsNullOrEmpty(l_return))
            {
                l_dummy = l_return;
            }

            return l_dummy;
        }

        /// <summary>
        /// Returns the last l_anzahl characters; for example "abcdef" with 2 gives "ef". Empty text
        /// or a count of zero is reported to the stop handler. A count greater than the length
        /// returns "" rather than the whole text.
        /// </summary>
        public static string p_f_letzte_zeichen(string l_text_uebergabe, int l_anzahl)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            int l_textlaenge = 0;
            string l_rueckgabe = null;
            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;

            l_rueckgabe = string.Empty;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                // A count of zero is reported separately from empty text and also ends with an
                // empty result.
                if (l_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (l_anzahl == 0)
                {
                    break;
                }

                l_textlaenge = 0;
                l_textlaenge = l_text_uebergabe.Length;

                // A count equal to the length passes and returns the whole text.
                if (l_textlaenge < l_anzahl)
                {
                    break;
                }

                l_return = string.Empty;
                // The start index, length minus count, is the first of the last l_anzahl
                // characters: 6 - 2 = 4 for "abcdef".
                l_return = l_text_uebergabe.Substring(l_textlaenge - l_anzahl, l_anzahl);
                l_rueckgabe = l_return;
                break;
            }

            l_schleife_2 = 0;

            return l_rueckgabe;
        }

        /// <summary>
        /// Returns the first l_anzahl characters; for example "abcdef" with 2 gives "ab". It uses
        /// the same guards as p_f_letzte_zeichen: empty text or zero count goes to the stop
        /// handler, and a count larger than the text gives "".
        /// </summary>
        internal static string p_f_erste_zeichen(string l_text_uebergabe, int l_anzahl)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            int l_textlaenge = 0;
            string l_rueckgabe = null;
            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;

            l_rueckgabe = string.Empty;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                if (l_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (l_anzahl == 0)
                {
                    break;
                }

                l_textlaenge = 0;
                l_textlaenge = l_text_uebergabe.Length;

                if (l_textlaenge < l_anzahl)
                {
                    break;
                }

                l_return = string.Empty;
                l_return = l_text_uebergabe.Substring(0, l_anzahl);
                l_rueckgabe = l_return;
                break;
            }

            l_schleife_2 = 0;

            return l_rueckgabe;
        }

        /// <summary>
        /// Removes l_anzahl characters from the end: "abcdef" with 2 gives "abcd", and a count
        /// equal to the length gives "". Empty text, a zero count or a count longer than the text
        /// ends with "".
        /// </summary>
        internal static string p_f_letzte_zeichen_loeschen(string l_text_uebergabe, int l_anzahl)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            int l_textlaenge = 0;
            string l_rueckgabe = null;
            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;

            l_rueckgabe = string.Empty;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                if (l_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (l_anzahl == 0)
                {
                    break;
                }

                l_textlaenge = 0;
                l_textlaenge = l_text_uebergabe.Length;

                if (l_textlaenge < l_anzahl)
                {
                    break;
                }

                l_return = string.Empty;
                // The kept length is the text length minus the count, 6 - 2 = 4 characters in the
                // example.
                l_return = l_text_uebergabe.Substring(0, l_textlaenge - l_anzahl);
                l_rueckgabe = l_return;
                break;
            }

            l_schleife_2 = 0;

            return l_rueckgabe;
        }

        /// <summary>
        /// Removes l_anzahl characters from the start: "abcdef" with 2 gives "cdef". The guards and
        /// the empty results match the other cut helpers.
        /// </summary>
        internal static string p_f_erste_zeichen_loeschen(string l_text_uebergabe, int l_anzahl)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            int l_textlaenge = 0;
            string l_rueckgabe = null;
            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;

            l_rueckgabe = string.Empty;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_fehler = l_fehler + 1;
                if (l_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_fehler));
                }
                if (l_anzahl == 0)
                {
                    break;
                }

                l_textlaenge = 0;
                l_textlaenge = l_text_uebergabe.Length;

                if (l_textlaenge < l_anzahl)
                {
                    break;
                }

                l_return = string.Empty;
                l_return = l_text_uebergabe.Substring(l_anzahl);
                l_rueckgabe = l_return;
                break;
            }

            l_schleife_2 = 0;

            return l_rueckgabe;
        }

        /// <summary>
        /// Turns a caption into a lowercase, identifier-like name. It trims the text, turns spaces
        /// into underscores, removes + - . ( and ), and spells out German umlauts and ß. Example:
        /// "Größe (m)" becomes "größe_(m)" after the space step, "größe_m" once the brackets are
        /// gone, and "groesse_m" after ö and ß. Other punctuation passes through unchanged.
        /// </summary>
        internal static string p_f_text_to_name(string l_text_uebergabe)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            l_return = string.Empty;
            l_return = l_text_uebergabe;
            // Lowercasing comes first, so uppercase umlauts are already lowercase when the
            // lowercase replacements below run.
            l_return = l_return.ToLower();
            // Trimming happens before the space replacement, so only inner spaces become
            // underscores.
            l_return = l_return.Trim();
            l_return = l_return.Replace(" ", "_");
            l_return = l_return.Replace("+", string.Empty);
            l_return = l_return.Replace("-", string.Empty);
            l_return = l_return.Replace(".", string.Empty);
            l_return = l_return.Replace("(", string.Empty);
            l_return = l_return.Replace(")", string.Empty);
            l_return = l_return.Replace("ä", "ae");
            l_return = l_return.Replace("ö", "oe");
            l_return = l_return.Replace("ü", "ue");
            l_return = l_return.Replace("ß", "ss");

            return l_return;
        }

        /// <summary>
        /// Returns the current local date as year, month and day without separators.
        /// </summary>
        internal static string p_f_datum()
        {
            cls_startwerte.p_v_default();

            return string.Format("{0:yyyyMMdd}", DateTime.Now);
        }

        /// <summary>
        /// Treats the first argument as a composite format string and the rest as its arguments;
        /// for example ("max. {0}", 31) gives "max. 31". If formatting fails or produces empty
        /// text, the user sees a warning box, p_stop is set and the method returns "".
        /// </summary>
        internal static string p_f_format(params object[] l_textteile)
        {
            cls_startwerte.p_v_default();

            object[] l_object = null;
            string l_msg = null;
            string l_string = null;
            string l_format_string = null;
            int l_anzahl = 0;

            string l_test_string = null;

            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;
            byte l_schleife_3 = 0;

            l_test_string = string.Empty;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                l_fehler = l_fehler + 1;
                // A null array sets p_stop. A p_stop already set by earlier code also ends the
                // method here, so the formatting stage is skipped and "" is returned.
                if (l_textteile == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                break;
            }

            l_schleife_2 = 0;

            // Setting l_schleife_1 to zero makes the next loop condition (1 == 0) false, so the
            // second stage is skipped whenever p_stop is set. The methods below gate their stages
            // the same way.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_schleife_1 = 0;
            }

            l_schleife_3 = 1;
            while (l_schleife_3 == l_schleife_1)
            {
                l_anzahl = 0;
                // The length minus one is the number of arguments after the format string. For an
                // empty array, reading element 0 throws inside the try below, and the catch
                // handles it.
                l_anzahl = l_textteile.Length;
                l_anzahl = l_anzahl - 1;

                l_format_string = string.Empty;
                l_object = null;
                l_string = string.Empty;

                try
                {
                    l_fehler = l_fehler + 1;
                    l_format_string = Convert.ToString(l_textteile[0]);
                    l_object = new object[l_anzahl];
                    Array.Copy(l_textteile, 1, l_object, 0, l_anzahl);
                    // string.Format throws a FormatException when a placeholder index has no
                    // matching argument, for example "{0} {1}" with one argument. The catch
                    // reports it and leaves l_string empty.
                    l_string = string.Format(l_format_string, l_object);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_fehler));
                }

                // Any empty l_string counts as a failure here, including a format string that
                // correctly formats to empty text.
                if (string.IsNullOrEmpty(l_string))
                {
                    l_msg = string.Empty;
                    l_msg = l_msg + "Dem Format String wurde nicht die entsprechende Anzahl Parameter übergeben.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_msg, true, null);
                }

                l_fehler = l_fehler + 1;
                if (string.IsNullOrEmpty(l_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_test_string = l_string;
                break;
            }

            l_schleife_3 = 0;
            l_object = null;

            return l_test_string;
        }

        /// <summary>
        /// Prepares a column default for display. If the trimmed value starts with "default " in
        /// any letter case, the keyword is cut off and one pair of enclosing single quotes is
        /// removed: "DEFAULT 'abc'" becomes the string "abc", and "default 0" becomes "0". Any
        /// other value, null included, comes back as the original object, untrimmed and of its
        /// original type.
        /// </summary>
        internal static object p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(object l_default_wert)
        {
            string l_default_wert_string = null;
            bool l_trennen = false;
            object l_return = null;

            if (l_default_wert == null)
            {
                return l_default_wert;
            }

            l_default_wert_string = string.Empty;
            l_default_wert_string = Convert.ToString(l_default_wert);
            l_default_wert_string = l_default_wert_string.Trim();

            if (l_default_wert_string.ToLower().StartsWith("default "))
            {
                l_trennen = true;
                // 8 is the length of "default " including its trailing space.
                l_default_wert_string = l_default_wert_string.Substring(8);

                if (l_default_wert_string.StartsWith("'") && l_default_wert_string.EndsWith("'"))
                {
                    l_default_wert_string = l_default_wert_string.Substring(1, l_default_wert_string.Length - 2);
                }
            }

            if (!l_trennen)
            {
                l_return = l_default_wert;
            }
            if (l_trennen)
            {
                l_return = l_default_wert_string;
            }

            return l_return;
        }

        /// <summary>
        /// Makes sure a name fits l_fb_namen_max_zeichen. A short enough name is returned as it is.
        /// A longer one opens a frm_anfrage dialog filled with the truncated name and reopens it
        /// until the user enters short enough text or cancels. An empty name or a maximum of zero
        /// sets p_stop and returns "".
        /// </summary>
        internal static string p_f_fb_namenspruefung_laenge(string l_name, int l_fb_namen_max_zeichen)
        {
            cls_startwerte.p_v_default();

            frm_anfrage l_frm = null;
            string l_eingabe = null;
            string l_eingabe_neu = null;
            string l_msg = null;
            int l_name_length = 0;
            int l_length = 0;
            bool l_ergebnis = false;
            string l_return = null;

            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;
            byte l_schleife_3 = 0;

            l_return = string.Empty;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                l_fehler = l_fehler + 1;
                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_fehler = l_fehler + 1;
                if (l_fb_namen_max_zeichen == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                break;
            }

            l_schleife_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_schleife_1 = 0;
            }

            l_schleife_3 = 1;
            while (l_schleife_3 == l_schleife_1)
            {
                l_name_length = 0;
                l_name_length = l_name.Length;

                // Example: with a 40-character name and maximum 31, this return is skipped and the
                // first 31 characters are filled in. l_length still holds 40, so the dialog is
                // shown at least once before the loop can end.
                if (l_name_length <= l_fb_namen_max_zeichen)
                {
                    l_return = l_name;
                    break;
                }

                l_eingabe = null;
                l_eingabe = l_name.Substring(0, l_fb_namen_max_zeichen);

                l_length = 0;
                l_length = l_name.Length;

                l_frm = null;
                l_frm = new frm_anfrage();

                l_ergebnis = false;
                // If the dialog fails to initialize, p_stop is set and the result stays empty.
                l_ergebnis = l_frm.p_f_initialisieren(null, l_fb_namen_max_zeichen);

                l_fehler = l_fehler + 1;
                if (!l_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The dialog settings are applied again on each pass, and the last entry goes back
                // into the input field.
                while (l_length > l_fb_namen_max_zeichen)
                {
                    l_msg = string.Empty;
                    l_msg = p_f_format(new object[] { "Der Name darf max. {0} Zeichen lang sein.", l_fb_namen_max_zeichen });

                    l_frm.p_aktives_element = pc_enum.button_modus.eingabe;
                    l_frm.p_controlbox_anzeigen = false;
                    l_frm.p_eingabe = l_eingabe;
                    l_frm.p_eingabe_anzeigen = true;
                    l_frm.p_eingabe_selektieren = false;
                    l_frm.p_enter_ist_ok = false;
                    l_frm.p_frm_weisser_hintergrund = false;
                    l_frm.p_icon_anzeigen = false;
                    l_frm.p_info_button_anzeigen = false;
                    l_frm.p_lbl_meldung_weisser_hintergrund = true;
                    l_frm.p_meldung = l_msg;
                    l_frm.p_position_berechnen = false;
                    l_frm.p_std_buttons = pc_enum.button_modus.ok_abbrechen;
                    l_frm.p_symbol_anzeigen = false;
                    l_frm.p_symbol_bitmap = null;
                    l_frm.p_symbol_icon = null;
                    l_frm.p_frm_titel = "GartaRia" + " - ";
                    l_frm.p_true_type_font = true;
                    l_frm.p_autosize = true;
                    l_frm.StartPosition = FormStartPosition.CenterParent;

                    // p_abbruch is cleared before each showing, so after the method it reflects
                    // only the last dialog.
                    cls_statics.p_eigenschaften.p_abbruch = false;
                    l_frm.ShowDialog();
                    // Any result other than OK ends the loop with p_abbruch true. The code after
                    // the loop still returns l_eingabe, the truncated or last entered text, so a
                    // caller can tell a cancel from a confirmed entry only through p_abbruch.
                    if (l_frm.DialogResult != DialogResult.OK)
                    {
                        cls_statics.p_eigenschaften.p_abbruch = true;
                        l_schleife_1 = 0;
                        break;
                    }

                    l_eingabe_neu = string.Empty;
                    l_eingabe_neu = l_frm.p_eingabe;

                    l_length = 0;
                    // The new entry's length drives the loop: an entry at or below the maximum
                    // ends it.
                    l_length = l_eingabe_neu.Length;

                    l_eingabe = l_eingabe_neu;
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_return = l_eingabe;
                break;
            }

            l_schleife_3 = 0;

            // Every path that created the dialog disposes it here.
            if (l_frm != null)
            {
                l_frm.Dispose();
            }
            l_frm = null;

            return l_return;
        }

        /// <summary>
        /// Checks a name control's text against the naming rules. It works out the allowed name
        /// length for the database the control belongs to, then passes the text to
        /// p_f_pruefung_fb_name_auf_konventionen. It returns false for a null sender, an
        /// unsupported control type, an unknown maximum length or a failed check. A uc_tb_passwort
        /// sender returns true as long as p_stop is not set.
        /// </summary>
        internal static bool p_f_pruefung_fb_name_io_textbox_text(object l_sender, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();

            cls_fb_datenbank l_fb_datenbank = null;
            ns_bits_controls.uc_tb_name l_uc_tb_name = null;
            ns_bits_controls.uc_tb_passwort l_uc_tb_passwort = null;
            Control l_control = null;
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu = null;
            frm_datenbank_anmeldung l_frm_datenbank_anmelden = null;
            frm_tabelle_anlegen l_frm_tabelle_anlegen = null;
            TextBox l_TextBox = null;
            MaskedTextBox l_MaskedTextBox = null;
            Type l_Type_Control = null;

            string l_text = null;
            decimal? l_fb_ods_version = null;
            object l_tag_object = null;

            int l_fb_namen_max_laenge = 0;
            bool l_pruefung = false;
            bool l_return = false;

            int l_fehler = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;
            byte l_schleife_3 = 0;
            byte l_schleife_4 = 0;
            byte l_schleife_5 = 0;

            l_return = false;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                l_fehler = l_fehler + 1;
                if (l_sender == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                break;
            }

            l_schleife_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_schleife_1 = 0;
            }

            l_schleife_3 = 1;
            while (l_schleife_3 == l_schleife_1)
            {
                l_Type_Control = null;
                l_Type_Control = l_sender.GetType();

                // The comparison is by exact type, so a control derived from one of these four
                // types returns false.
                if (l_Type_Control != typeof(ns_bits_controls.uc_tb_name) &&
                    l_Type_Control != typeof(ns_bits_controls.uc_tb_passwort) &&
                    l_Type_Control != typeof(TextBox) &&
                    l_Type_Control != typeof(MaskedTextBox))
                {
                    return l_return;
                }

                l_control = null;
                l_control = l_sender as Control;

                l_uc_tb_name = null;
                l_uc_tb_passwort = null;
                l_MaskedTextBox = null;
                l_TextBox = null;
                l_tag_object = null;
                l_text = string.Empty;

                if (l_Type_Control == typeof(ns_bits_controls.uc_tb_name))
                {
                    l_uc_tb_name = l_sender as ns_bits_controls.uc_tb_name;
                    l_text = l_uc_tb_name.Text;
                    l_tag_object = l_uc_tb_name.Tag;
                }
                else if (l_Type_Control == typeof(ns_bits_controls.uc_tb_passwort))
                {
                    l_uc_tb_passwort = l_sender as ns_bits_controls.uc_tb_passwort;
                    l_text = l_uc_tb_passwort.Text;
                    l_tag_object = l_uc_tb_passwort.Tag;
                }
                else if (l_Type_Control == typeof(TextBox))
                {
                    l_TextBox = l_sender as TextBox;
                    l_text = l_TextBox.Text;
                    l_tag_object = l_TextBox.Tag;
                }
                else if (l_Type_Control == typeof(MaskedTextBox))
                {
                    l_MaskedTextBox = l_sender as MaskedTextBox;
                    l_text = l_MaskedTextBox.Text;
                    l_tag_object = l_MaskedTextBox.Tag;
                }

                // An empty password skips the lookup below; the last stage still returns true for
                // a password box.
                if (l_uc_tb_passwort != null)
                {
                    if (string.IsNullOrEmpty(l_text))
                    {
                        break;
                    }
                }

                l_frm_datenbank_anlegen_neu = null;
                l_frm_datenbank_anmelden = null;
                l_frm_tabelle_anlegen = null;
                l_fb_datenbank = null;

                l_fb_ods_version = null;
                l_fb_namen_max_laenge = 0;

                // Only uc_tb_name and a plain TextBox look up a database. For a MaskedTextBox the
                // maximum stays 0, so the method returns false.
                if (l_uc_tb_name != null || l_TextBox != null)
                {
                    // A cls_fb_datenbank object in the Tag takes precedence over one found on the
                    // hosting form. Again only the exact type counts.
                    if (l_tag_object != null && l_tag_object.GetType() == typeof(cls_fb_datenbank))
                    {
                        l_fb_datenbank = l_tag_object as cls_fb_datenbank;
                    }

                    if (l_fb_datenbank == null)
                    {
                        // pr_f_frm_auslesen returns null unless the control's form is exactly the
                        // requested type, so at most one of the three form variables ends up
                        // non-null.
                        l_frm_datenbank_anlegen_neu = pr_f_frm_auslesen<frm_datenbank_anlegen_neu>(l_control);

                        if (l_frm_datenbank_anlegen_neu == null)
                        {
                            l_frm_datenbank_anmelden = pr_f_frm_auslesen<frm_datenbank_anmeldung>(l_control);
                        }

                        if (l_frm_datenbank_anlegen_neu == null)
                        {
                            l_frm_tabelle_anlegen = pr_f_frm_auslesen<frm_tabelle_anlegen>(l_control);
                        }

                        if (l_frm_datenbank_anlegen_neu != null)
                        {
                            l_fb_datenbank = l_frm_datenbank_anlegen_neu.p_fb_datenbank;
                        }
                        else if (l_frm_datenbank_anmelden != null)
                        {
                            l_fb_datenbank = l_frm_datenbank_anmelden.p_fb_datenbank;
                        }
                        else if (l_frm_tabelle_anlegen != null)
                        {
                            l_fb_datenbank = l_frm_tabelle_anlegen.p_fb_datenbank;
                        }
                    }

                    if (l_fb_datenbank != null)
                    {
                        l_fb_ods_version = l_fb_datenbank.p_fb_ods_version;
                        // This maximum is only a fallback. It is overwritten below whenever an ODS
                        // version is known.
                        l_fb_namen_max_laenge = l_fb_datenbank.p_fb_namen_max_laenge;
                    }

                    if (l_frm_datenbank_anmelden != null)
                    {
                        // On a frm_datenbank_anmeldung during
                        // pc_enum.programm_funktion.anwender_anlegen or anwender_loeschen, the
                        // version text chosen in the form's version list replaces the database's
                        // version.
                        if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.anwender_anlegen)
                        {
                            l_fb_ods_version = cls_code_fb_ods_version.p_f_string_zu_ods_version_decimal(l_frm_datenbank_anmelden.p_uc_cob_liste_version.p_textbox.Text);
                        }
                        else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.anwender_loeschen)
                        {
                            l_fb_ods_version = cls_code_fb_ods_version.p_f_string_zu_ods_version_decimal(l_frm_datenbank_anmelden.p_uc_cob_liste_version.p_textbox.Text);
                        }
                    }

                    // Last source for the version: frm_datenbank_anlegen_neu. The lookup repeats
                    // only if that form was not found earlier.
                    if (l_fb_ods_version == null)
                    {
                        if (l_frm_datenbank_anlegen_neu == null)
                        {
                            l_frm_datenbank_anlegen_neu = pr_f_frm_auslesen<frm_datenbank_anlegen_neu>(l_control);
                        }

                        if (l_frm_datenbank_anlegen_neu != null)
                        {
                            l_fb_ods_version = l_frm_datenbank_anlegen_neu.p_fb_ods_version;
                        }
                    }
                }

                break;
            }

            l_schleife_3 = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_schleife_1 = 0;
            }

            l_schleife_4 = 1;
            while (l_schleife_4 == l_schleife_1)
            {
                // A known version always sets the maximum, replacing p_fb_namen_max_laenge taken
                // from the database object.
                if (l_fb_ods_version != null)
                {
                    l_fb_namen_max_laenge = cls_code_fb_ods_version.p_f_max_anz_zeichen_aus_fb_ods_version(l_fb_ods_version);
                }

                // If there is still no maximum, the version is read from the database through
                // p_f_ods_version_auslesen and the limit is derived from it.
                if (l_fb_namen_max_laenge == 0)
                {
                    if (l_fb_datenbank != null)
                    {
                        l_fb_ods_version = null;
                        l_fb_ods_version = cls_code_fb_ods_version.p_f_ods_version_auslesen(l_fb_datenbank, null);
                        l_fb_namen_max_laenge = cls_code_fb_ods_version.p_f_max_anz_zeichen_aus_fb_ods_version(l_fb_ods_version);
                    }
                }

                break;
            }

            l_schleife_4 = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_schleife_1 = 0;
            }

            l_schleife_5 = 1;
            while (l_schleife_5 == l_schleife_1)
            {
                // Password boxes are accepted here without any rule check.
                if (l_uc_tb_passwort != null)
                {
                    l_return = true;
                    break;
                }

                // An unknown maximum counts as a failed check, with no message.
                if (l_fb_namen_max_laenge == 0)
                {
                    break;
                }

                l_pruefung = false;

                if (l_uc_tb_name != null)
                {
                    l_pruefung = p_f_pruefung_fb_name_auf_konventionen(pc_enum.anmeldung_check.name, l_text, l_fb_namen_max_laenge, l_meldung_anzeigen);
                }
                else if (l_uc_tb_passwort != null)
                {
                    l_pruefung = p_f_pruefung_fb_name_auf_konventionen(pc_enum.anmeldung_check.passwort, l_text, l_fb_namen_max_laenge, l_meldung_anzeigen);
                }

                // A plain TextBox is checked with the name rules, like uc_tb_name.
                if (l_TextBox != null)
                {
                    l_pruefung = p_f_pruefung_fb_name_auf_konventionen(pc_enum.anmeldung_check.name, l_text, l_fb_namen_max_laenge, l_meldung_anzeigen);
                }

                if (!l_pruefung)
                {
                    break;
                }

                l_return = l_pruefung;
                break;
            }

            l_schleife_5 = 0;

            return l_return;
        }

        /// <summary>
        /// Checks a text against the naming rules. Empty text passes. The passwort kind returns
        /// false without a message. The name kind must start with an ASCII letter and be at most
        /// l_fb_namen_max_zeichen characters long. Any other kind passes. A message is shown only
        /// when l_meldung_anzeigen is true. If p_stop is already set, no rule runs and the method
        /// returns false.
        /// </summary>
        internal static bool p_f_pruefung_fb_name_auf_konventionen(pc_enum.anmeldung_check l_anmeldung_check, string l_text, int l_fb_namen_max_zeichen, bool l_meldung_anzeigen)
        {
            cls_startwerte.p_v_default();

            string l_first = null;
            string l_msg = null;
            int l_str_length = 0;
            bool l_match = false;
            bool l_return = false;

            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;
            byte l_schleife_3 = 0;

            l_return = false;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                break;
            }

            l_schleife_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_schleife_1 = 0;
            }

            l_schleife_3 = 1;
            while (l_schleife_3 == l_schleife_1)
            {
                l_msg = string.Empty;

                // Empty text passes before any rule is applied, so an empty field never produces a
                // warning.
                if (string.IsNullOrEmpty(l_text))
                {
                    l_return = true;
                    break;
                }

                // Leaving here keeps l_return false and l_msg empty, so a non-empty password is
                // rejected silently.
                if (l_anmeldung_check == pc_enum.anmeldung_check.passwort)
                {
                    break;
                }

                if (l_anmeldung_check == pc_enum.anmeldung_check.name)
                {
                    l_str_length = 0;
                    l_str_length = l_text.Length;

                    l_first = string.Empty;
                    l_first = l_text.Substring(0, 1);

                    l_match = false;
                    // The pattern is matched against the first character only. Umlauts, digits,
                    // "_" and "$" fail it: "1abc" fails, "abc" passes.
                    l_match = Regex.IsMatch(l_first, @"^[A-Za-z]*$");

                    if (!l_match)
                    {
                        l_msg = "Der Name muss mit einem Buchstaben beginnen.";
                        break;
                    }

                    // Example: with maximum 31, a 32-character name fails and a 31-character name
                    // passes.
                    if (l_str_length > l_fb_namen_max_zeichen)
                    {
                        l_msg = p_f_format(new object[] { "Der Name darf max. {0} Zeichen lang sein.", l_fb_namen_max_zeichen });
                        break;
                    }
                }

                l_return = true;
                break;
            }

            l_schleife_3 = 0;

            // l_msg is set only by a failed rule, so a passing text never shows a box.
            if (!string.IsNullOrEmpty(l_msg))
            {
                if (l_meldung_anzeigen)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_msg, true, null);
                }
            }

            return l_return;
        }

        /// <summary>
        /// Keeps only ASCII digits (codes 48 to 57, '0' to '9') and, if allowed, the point (code
        /// 46). Example: "12.5a,3" gives "12.53" with the point allowed and "1253" without it.
        /// Every point is kept, so "1.2.3" stays as it is.
        /// </summary>
        internal static string p_f_text_nur_zahlen(string l_text, bool l_dezimalpunkt_erlaubt)
        {
            cls_startwerte.p_v_default();

            TextReader l_TextReader = null;
            System.Text.StringBuilder l_StringBuilder = null;
            int l_ch = 0;
            string l_return = null;

            l_StringBuilder = null;
            l_StringBuilder = new System.Text.StringBuilder();

            using (TextReader rdr = new System.IO.StringReader(l_text))
            {
                l_TextReader = rdr;
                // Peek returns -1 at the end of the text, which ends the loop.
                while (l_TextReader.Peek() > -1)
                {
                    l_ch = 0;
                    l_ch = l_TextReader.Read();

                    if (l_dezimalpunkt_erlaubt)
                    {
                        if (l_ch == 46)
                        {
                            l_StringBuilder.Append((char)l_ch);
                            continue;
                        }
                    }

                    if (l_ch >= 48 && l_ch <= 57)
                    {
                        l_StringBuilder.Append((char)l_ch);
                    }
                }
            }

            l_return = l_StringBuilder.ToString();

            l_TextReader = null;
            l_StringBuilder = null;

            return l_return;
        }

        /// <summary>
        /// Cleans a text into a name. It removes leading digits, drops every character other than
        /// ASCII letters, digits, "$" and "_", and cuts the result to the maximum. Example: "12
        /// Kunden-Nr!" with maximum 31 becomes "KundenNr". Null, empty or all-digit text such as
        /// "123" gives "".
        /// </summary>
        internal static string p_f_fb_namen(string l_text, int l_fb_namen_max_laenge)
        {
            cls_startwerte.p_v_default();

            TextReader l_TextReader = null;
            System.Text.StringBuilder l_StringBuilder = null;
            string l_result_string = null;
            string l_first_letter = null;
            char l_Char = ' ';
            int l_length = 0;
            int l_ch = 0;
            bool l_match = false;
            string l_return = null;

            if (string.IsNullOrEmpty(l_text))
            {
                return string.Empty;
            }

            l_first_letter = string.Empty;
            l_first_letter = l_text.Substring(0, 1);

            l_match = false;
            l_match = Regex.IsMatch(l_first_letter, @"^[0-9]*$");
            if (l_match)
            {
                // Only leading digits are stripped, and this happens before the character filter
                // runs.
                l_text = l_text.TrimStart("0123456789".ToCharArray());
            }

            if (string.IsNullOrEmpty(l_text))
            {
                return string.Empty;
            }

            l_StringBuilder = null;
            l_StringBuilder = new System.Text.StringBuilder();

            using (TextReader rdr = new System.IO.StringReader(l_text))
            {
                l_TextReader = rdr;

                while (l_TextReader.Peek() > -1)
                {
                    l_ch = 0;
                    l_ch = l_TextReader.Read();

                    l_Char = '\0';
                    l_Char = (char)l_ch;

                    l_first_letter = string.Empty;
                    l_first_letter = new string(l_Char, 1);

                    l_match = false;
                    // The pattern has no anchors but is applied to a one-character string, so it
                    // tests exactly that character.
                    l_match = Regex.IsMatch(l_first_letter, @"[A-Za-z0-9$_]");

                    if (!l_match)
                    {
                        continue;
                    }

                    l_StringBuilder.Append((char)l_ch);
                }
            }

            l_result_string = null;
            l_result_string = l_StringBuilder.ToString();

            l_length = 0;
            l_length = l_result_string.Length;
            // Truncation comes after filtering, so the limit applies to the cleaned text.
            if (l_length > l_fb_namen_max_laenge)
            {
                l_result_string = l_result_string.Substring(0, l_fb_namen_max_laenge);
            }

            l_return = l_result_string;

            l_TextReader = null;
            l_StringBuilder = null;

            return l_return;
        }

        /// <summary>
        /// Helper for input events. It cleans the text of a sender that is exactly a TextBox,
        /// writes the text back and returns it. Other senders or empty text return "" and leave the
        /// control unchanged.
        /// </summary>
        internal static string p_f_fb_namen(object sender, int l_fb_namen_max_laenge)
        {
            cls_startwerte.p_v_default();

            TextBox l_TextBox = null;
            string l_eingabe = null;
            string l_eingabe_neu = null;
            bool l_pruefung = false;
            int l_cursor_index = 0;
            string l_return = null;

            l_return = string.Empty;

            if (sender.GetType() != typeof(TextBox))
            {
                return l_return;
            }

            l_TextBox = null;
            l_TextBox = sender as TextBox;

            l_eingabe = string.Empty;
            l_eingabe = l_TextBox.Text;

            if (string.IsNullOrEmpty(l_eingabe))
            {
                return l_return;
            }

            l_pruefung = false;
            // This check shows its own warning (argument true), but its result does not stop the
            // cleaning below; the text is rewritten either way.
            l_pruefung = p_f_pruefung_fb_name_io_textbox_text(sender, true);

            l_cursor_index = 0;
            // The caret index is saved before Text is replaced and then restored as it was. It is
            // not moved back for characters removed in front of it.
            l_cursor_index = l_TextBox.SelectionStart;

            l_eingabe_neu = null;
            l_eingabe_neu = p_f_fb_namen(l_eingabe, l_fb_namen_max_laenge);

            l_TextBox.Text = l_eingabe_neu;
            l_TextBox.SelectionStart = l_cursor_index;

            l_return = l_eingabe_neu;

            return l_return;
        }

        /// <summary>
        /// Replaces every doubled double quote with a single one in every cell, writes each cell
        /// back as a string, and returns a cls_datatable built from a copy. The table passed in is
        /// changed in place as well. A null table, a table without rows, or an exception while
        /// writing sets p_stop and returns null.
        /// </summary>
        internal static cls_datatable p_f_tabelle_daten_korrigieren(cls_datatable l_tabelle_uebergabe)
        {
            cls_startwerte.p_v_default();

            DataRow l_Datarow = null;
            object l_object = null;
            string l_str = null;
            int l_anzahl_Rows = 0;
            int l_anzahl_items = 0;
            bool l_ergebnis = false;
            cls_datatable l_cls_datatable_tab = null;

            int l_schleife1 = 0;
            int l_schleife2 = 0;
            int l_fehler = 0;
            int l_dummy = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;

            l_cls_datatable_tab = null;
            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                l_fehler = l_fehler + 1;
                if (l_tabelle_uebergabe == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                try
                {
                    l_dummy = l_dummy + 1;
                    l_ergebnis = false;
                    l_anzahl_Rows = 0;
                    l_anzahl_Rows = l_tabelle_uebergabe.Rows.Count;
                    l_anzahl_items = 0;
                    // The column count comes from the first row's ItemArray. A table without rows
                    // throws here, the catch reports it, and l_ergebnis stays false.
                    l_anzahl_items = l_tabelle_uebergabe.Rows[0].ItemArray.Length;
                    l_ergebnis = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_dummy));
                }

                l_fehler = l_fehler + 1;
                if (!l_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                try
                {
                    l_dummy = l_dummy + 1;
                    l_ergebnis = false;
                    for (l_schleife1 = 0; l_schleife1 < l_anzahl_Rows; l_schleife1 = l_schleife1 + 1)
                    {
                        l_Datarow = null;
                        l_Datarow = l_tabelle_uebergabe.Rows[l_schleife1];

                        for (l_schleife2 = 0; l_schleife2 < l_anzahl_items; l_schleife2 = l_schleife2 + 1)
                        {
                            l_object = null;
                            l_object = l_Datarow[l_schleife2];

                            l_str = string.Empty;
                            // DBNull and null become "" through Convert.ToString. Example: a cell
                            // holding He said ""hi"" becomes He said "hi".
                            l_str = Convert.ToString(l_object);
                            l_str = l_str.Replace("\"\"", "\"");

                            // Writing a string into a column of another type depends on the
                            // DataTable converting it. A value it can't convert throws, and the
                            // catch below turns that into p_stop.
                            l_tabelle_uebergabe.Rows[l_schleife1][l_schleife2] = l_str;
                        }
                        l_schleife2 = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    l_schleife1 = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    l_ergebnis = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_dummy));
                }

                l_fehler = l_fehler + 1;
                if (!l_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_fehler));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Because a copy is converted, the returned object and the argument don't share
                // rows.
                l_cls_datatable_tab = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_tabelle_uebergabe.Copy());
                break;
            }

            l_schleife_2 = 0;
            l_Datarow = null;
            l_object = null;

            return l_cls_datatable_tab;
        }

        /// <summary>
        /// Keeps the first line of a text. It removes one CRLF at the start and one at the end,
        /// then cuts everything from the next CRLF on. Example: "\r\nfirst\r\nsecond\r\n" becomes
        /// "first". Only one leading CRLF is removed, so "\r\n\r\nx" ends as "". A lone "\n" is not
        /// treated as a line break.
        /// </summary>
        internal static string p_f_text_bereinigen(string l_text)
        {
            cls_startwerte.p_v_default();

            string l_text_neu = null;
            int l_index = 0;
            string l_return = null;

            l_text_neu = string.Empty;
            l_text_neu = l_text;

            if (l_text_neu.StartsWith("\r\n"))
            {
                l_text_neu = l_text_neu.Substring(2);
            }

            if (l_text_neu.EndsWith("\r\n"))
            {
                l_text_neu = l_text_neu.Substring(0, l_text_neu.Length - 2);
            }

            if (l_text_neu.Contains("\r\n"))
            {
                l_index = 0;
                l_index = l_text_neu.IndexOf("\r\n");
                l_text_neu = l_text_neu.Substring(0, l_index);
            }

            l_return = l_text_neu;

            return l_return;
        }

        /// <summary>
        /// Parses the text as a decimal in the current culture. If parsing fails, it logs the text,
        /// sets the log-file flag and continues with 0, returning "0". The result is formatted
        /// again in the current culture. With l_punkt_tauschen, commas become points: under a comma
        /// decimal separator, "1,5" parses to 1.5, prints as "1,5" and is returned as "1.5".
        /// </summary>
        internal static string p_f_datatyp_decimal(string l_wert_string, bool l_punkt_tauschen)
        {
            cls_startwerte.p_v_default();

            decimal l_dec_value = 0;
            bool l_ergebnis = false;

            l_ergebnis = decimal.TryParse(l_wert_string, out l_dec_value);

            if (!l_ergebnis)
            {
                cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = true;
                cls_fehler_loggen.p_v_meldung_loggen("Fehler bei der Konvertierung." + " - " + l_wert_string);
            }

            l_wert_string = Convert.ToString(l_dec_value);

            if (l_punkt_tauschen)
            {
                l_wert_string = l_wert_string.Replace(",", ".");
            }

            return l_wert_string;
        }

        /// <summary>
        /// Works like the decimal version, but the comma-to-point swap always runs. A float holds
        /// about seven significant digits, so longer input comes back rounded.
        /// </summary>
        internal static string p_f_datatyp_float(string l_wert_string)
        {
            cls_startwerte.p_v_default();

            float l_float_value = 0;
            bool l_ergebnis = false;

            l_ergebnis = float.TryParse(l_wert_string, out l_float_value);

            if (!l_ergebnis)
            {
                cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = true;
                cls_fehler_loggen.p_v_meldung_loggen("Fehler bei der Konvertierung." + " - " + l_wert_string);
            }

            l_wert_string = Convert.ToString(l_float_value);
            l_wert_string = l_wert_string.Replace(",", ".");

            return l_wert_string;
        }

        /// <summary>
        /// Works like the float version with double precision. A parse failure is logged and gives
        /// "0".
        /// </summary>
        internal static string p_f_datatyp_double(string l_wert_string)
        {
            cls_startwerte.p_v_default();

            double l_double_value = 0;
            bool l_ergebnis = false;

            l_ergebnis = double.TryParse(l_wert_string, out l_double_value);

            if (!l_ergebnis)
            {
                cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = true;
                cls_fehler_loggen.p_v_meldung_loggen("Fehler bei der Konvertierung." + " - " + l_wert_string);
            }

            l_wert_string = Convert.ToString(l_double_value);
            l_wert_string = l_wert_string.Replace(",", ".");

            return l_wert_string;
        }

        /// <summary>
        /// Removes every '.' and ',' so that grouped integers such as "1.234.567" become "1234567".
        /// A decimal part is not dropped but joined on: "12,5" becomes "125".
        /// </summary>
        internal static string p_f_text_korrigieren_short_int_long(string l_zahl)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            l_return = string.Empty;

            l_return = l_zahl;
            l_return = l_return.Replace(".", string.Empty);
            l_return = l_return.Replace(",", string.Empty);

            return l_return;
        }

        /// <summary>
        /// Removes every double quote, including any inside string literals; for example SELECT
        /// "Name" FROM "T" becomes SELECT Name FROM T.
        /// </summary>
        internal static string p_f_sql_string_dialect_1(string l_sql_string)
        {
            cls_startwerte.p_v_default();

            return l_sql_string.Replace("\"", string.Empty);
        }

        internal static string p_f_fb_datenbank_alias_namen_korrigieren(string l_fb_datenbank_alias)
        {
            cls_startwerte.p_v_default();

            if (l_fb_datenbank_alias.StartsWith("@"))
            {
                l_fb_datenbank_alias = l_fb_datenbank_alias.Substring(1);
            }
            return l_fb_datenbank_alias;
        }

        /// <summary>
        /// Wraps text at spaces. Words are joined back with single spaces, and when the current
        /// line reaches l_max_laenge characters or more, a line break goes in front of the word
        /// that made it so. Null or empty text returns null. Only ' ' separates words: existing
        /// CRLFs stay inside words and count toward the line length, and a word longer than the
        /// limit stays whole on its own line.
        /// </summary>
        internal static string p_f_text_aufbereiten(string l_text, int l_max_laenge)
        {
            cls_startwerte.p_v_default();


            string[] l_result_array = null;
            string[] l_split_char = null;
            string l_result = null;
            string l_line = null;
            string l_line_new = null;
            string l_split = null;

            int l_temp_laenge = 0;
            int l_laenge_anfang = 0;
            int l_anzahl = 0;
            string l_return = null;

            int l_schleife1 = 0;
            byte l_schleife_1 = 0;
            byte l_schleife_2 = 0;

            l_schleife_1 = 1;
            l_schleife_2 = 1;
            while (l_schleife_2 == l_schleife_1)
            {
                if (string.IsNullOrEmpty(l_text))
                {
                    break;
                }

                l_result_array = null;
                l_result_array = l_text.Split(' ');

                l_split_char = null;
                l_split_char = new string[] { "\r\n" };

                l_result = string.Empty;
                l_line = string.Empty;
                l_laenge_anfang = 0;

                l_anzahl = 0;
                l_anzahl = l_result_array.Length;

                for (l_schleife1 = 0; l_schleife1 < l_anzahl; l_schleife1 = l_schleife1 + 1)
                {
                    // Leading spaces produce empty words that leave the result empty, so the first
                    // non-empty word still starts it.
                    if (string.IsNullOrEmpty(l_result))
                    {
                        l_result = l_result_array[l_schleife1];
                        l_line = l_result_array[l_schleife1];
                        continue;
                    }

                    l_split = string.Empty;
                    // l_split holds the result before the current word, so the break can be placed
                    // in front of that word.
                    l_split = l_result;

                    l_result = l_result + " " + l_result_array[l_schleife1];
                    l_line = l_line + " " + l_result_array[l_schleife1];

                    // The test is strict, so a line of exactly l_max_laenge characters also causes
                    // a break.
                    if (l_line.Length < l_max_laenge)
                    {
                        continue;
                    }

                    l_result = l_split + Environment.NewLine + l_result_array[l_schleife1];

                    l_temp_laenge = 0;
                    l_temp_laenge = l_line.Length - l_result_array[l_schleife1].Length - 1;

                    if (l_temp_laenge > l_laenge_anfang)
                    {
                        l_laenge_anfang = l_temp_laenge;
                        l_line_new = string.Empty;
                        l_line_new = l_line.Substring(0, l_temp_laenge);
                    }

                    l_line = string.Empty;
                    l_line = l_result_array[l_schleife1];
                }

                l_schleife1 = 0;

                l_return = l_result;
                break;
            }

            l_schleife_2 = 0;

            l_result_array = null;
            l_split_char = null;

            return l_return;
        }

        /// <summary>
        /// Returns the control's form as T when the form is exactly of type T; otherwise it returns
        /// default(T), which is null for form types. If FindForm throws, for example on a null
        /// control, the error goes to the handler and the result is also default(T).
        /// </summary>
        static private T pr_f_frm_auslesen<T>(Control l_control)
        {
            cls_startwerte.p_v_default();

            System.Windows.Forms.Form l_frm = null;
            T l_form;

            int l_fehler = 0;
            l_form = default(T);

            l_frm = null;
            try
            {
                l_fehler = l_fehler + 1;
                l_frm = l_control.FindForm();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_fehler));
            }

            if (l_frm == null)
            {
                return default(T);
            }

            if (l_frm.GetType() != typeof(T))
            {
                return default(T);
            }

            // The cast goes through object because T has no constraint that links it to Form.
            l_form = (T)(object)l_frm;

            l_frm = null;

            return l_form;
        }

        /// <summary>
        /// Removes one trailing backslash: "C:\dir\" becomes "C:\dir", and a root "C:\" becomes
        /// "C:". Doubled trailing backslashes lose only the last one.
        /// </summary>
        internal static string p_f_letztes_backslash_loeschen(string l_pfad)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            if (l_pfad.EndsWith("\\"))
            {
                l_return = l_pfad.Substring(0, l_pfad.Length - 1);
            }
            else
            {
                l_return = l_pfad;
            }

            return l_return;
        }

        /// <summary>
        /// Produces the same stamp format as p_f_datum_zeit, but without the try block around the
        /// formatting.
        /// </summary>
        internal static string p_f_datum_string()
        {
            cls_startwerte.p_v_default();

            return string.Format("{0:yyyyMMdd_HHmmss}", DateTime.Now);
        }

        /// <summary>
        /// Trims the text, then removes one quote mark, single or double, at the start and,
        /// separately, one at the end. The two need not match: 'abc" becomes abc. A lone quote
        /// character becomes "".
        /// </summary>
        internal static string p_f_anfuehrungszeichen_anfang_u_ende_loeschen(string l_text)
        {
            cls_startwerte.p_v_default();

            string l_return = null;

            l_return = string.Empty;

            l_return = l_text;
            // Trimming runs first, so quotes behind surrounding whitespace are still found;
            // whitespace inside the quotes stays.
            l_return = l_return.Trim();

            if (l_return.StartsWith("'") || l_return.StartsWith("\""))
            {
                l_return = l_return.Substring(1);
            }

            if (l_return.EndsWith("'") || l_return.EndsWith("\""))
            {
                l_return = l_return.Substring(0, l_return.Length - 1);
            }

            return l_return;
        }
    }
}
