/*
 * Provides two private text helpers: one parses a string into a 32-bit integer, the other takes a
 * backslash-separated path and returns the file name without its last extension. Both call
 * cls_startwerte.p_v_default first and then run their steps inside a one-pass for loop, which acts
 * as a block that break can leave early. After each step they check the shared flag
 * cls_statics.p_eigenschaften.p_stop, which cls_stop.p_f_err sets when a check fails. An early
 * exit returns the starting result, which is 0 or an empty string.
 */
using System;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class cls_nicht_verwendet
    {
        /// <summary>
        /// Parsed einen Text zu 32-bit integer
        /// </summary>
        private int niv_p_f_text_zu_int(string l_text_uebergabe)
        {
            cls_startwerte.p_v_default();

            int l_int = 0;
            bool l_umwandlung_erfolg = false;
            int r_umewandlung = 0;

            // l_block counts the checks reached, so each error report carries the number of the
            // step that failed: "1" for empty input and "2" for a failed parse.
            int l_block = 0;
            // The body runs once, because l_schleife starts at 1 and becomes 2 after the first
            // pass; the loop exists only so that break can skip the remaining steps.
            for (byte l_schleife = 1; l_schleife == 1; l_schleife = checked((byte)(l_schleife + 1)))
            {
                l_block = checked(l_block + 1);
                if (string.IsNullOrEmpty(l_text_uebergabe))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                // This reads the shared flag, not only the value just assigned, so a stop that was
                // already set before this point also ends the method here.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int = 0;
                l_umwandlung_erfolg = false;
                // Reports an error and returns 0 when the text is not a valid 32-bit
                // integer, such as "abc" or "3000000000".
                l_umwandlung_erfolg = int.TryParse(l_text_uebergabe, out l_int);
                l_block = checked(l_block + 1);
                if (!l_umwandlung_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                r_umewandlung = l_int;
            }

            // Empty or unparsable input returns 0, which the caller cannot tell apart from a
            // parsed "0".
            return r_umewandlung;
        }

        /// <summary>
        /// Strips the folder and the last extension, for example "C:\daten\bild.v1.png": the last
        /// backslash is at index 8, so the name starts at 9 as "bild.v1.png", the last dot is at 7,
        /// and Substring(0, 7) gives "bild.v1".
        /// </summary>
        private string niv_p_f_dateiname_aus_pfad_v2(string l_datei_pfad)
        {
            cls_startwerte.p_v_default();

            string l_dateiname_mit_endung = null;
            string l_dateiname_ohne_endung = null;
            int l_punkt_position = 0;
            int l_backslash_position = 0;
            bool l_try_catch_erfolg = false;
            string r_dateiname_ohne_endung = null;

            int l_try = 0;

            // An empty string is the result whenever a break leaves the block early.
            r_dateiname_ohne_endung = string.Empty;

            int l_block = 0;
            for (byte l_schleife = 1; l_schleife == 1; l_schleife = checked((byte)(l_schleife + 1)))
            {
                l_block = checked(l_block + 1);
                if (string.IsNullOrEmpty(l_datei_pfad))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                try
                {
                    l_try = checked(l_try + 1);
                    l_try_catch_erfolg = false;
                    l_backslash_position = 0;
                    // If LastIndexOf throws, cls_try.p_f_err logs the exception with the try
                    // counter, and the l_try_catch_erfolg check below turns that failure into a
                    // stop.
                    l_backslash_position = l_datei_pfad.LastIndexOf("\\");
                    l_try_catch_erfolg = true;
                }
                catch (Exception e)
                {
                    cls_try.p_f_err(e, true, true, false, "" + l_try.ToString());
                }

                l_block = checked(l_block + 1);
                if (!l_try_catch_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_block = checked(l_block + 1);
                // A path with no backslash, such as a bare "bild.png", stops here, so bare file
                // names give an empty result.
                if (l_backslash_position < 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Adding one moves past the backslash so that Substring starts at the name; a path
                // ending in a backslash gives an empty name, which then fails the dot check.
                l_backslash_position = checked(l_backslash_position + 1);
                l_dateiname_mit_endung = string.Empty;
                l_dateiname_mit_endung = l_datei_pfad.Substring(l_backslash_position);

                try
                {
                    l_try = checked(l_try + 1);
                    l_try_catch_erfolg = false;
                    l_punkt_position = 0;
                    l_punkt_position = l_dateiname_mit_endung.LastIndexOf(".");
                    l_try_catch_erfolg = true;
                }
                catch (Exception e)
                {
                    cls_try.p_f_err(e, true, true, false, "" + l_try.ToString());
                }

                l_block = checked(l_block + 1);
                if (!l_try_catch_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_block = checked(l_block + 1);
                // A name without any dot, such as "README", stops here instead of being returned
                // whole.
                if (l_punkt_position < 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_dateiname_ohne_endung = string.Empty;
                l_dateiname_ohne_endung = l_dateiname_mit_endung.Substring(0, l_punkt_position);

                l_block = checked(l_block + 1);
                // A name whose only dot comes first, such as ".config", leaves nothing before the
                // dot and is reported at this step.
                if (string.IsNullOrEmpty(l_dateiname_ohne_endung))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_block.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                r_dateiname_ohne_endung = l_dateiname_ohne_endung;
            }

            return r_dateiname_ohne_endung;
        }
    }
}
