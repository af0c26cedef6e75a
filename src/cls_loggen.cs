/*
 * Writes a message to the shared message list, one entry for each non-empty line, each followed by
 * an empty entry as a spacer.
 */
namespace ns_gartaria
{
    internal class cls_loggen
    {
        /// <summary>
        /// Unlike most methods, this does not call p_v_default, which itself calls this method for
        /// its debug log; "A" + NewLine + NewLine + "B" becomes "A", "", "B", "" once the blank
        /// line is dropped.
        /// </summary>
        internal static void p_v_meldung_loggen(string l_meldung)
        {
            /// Falls die l_meldung Parameter mehrere Zeilen hat durchführen, ansonsten in else 
            if (l_meldung.Contains(System.Environment.NewLine)) {
                string[] l_strings;
                l_strings = null;
                l_strings = System.Text.RegularExpressions.Regex.Split(l_meldung, System.Environment.NewLine);
                foreach (string l_string in l_strings) {
                    
                    if (string.IsNullOrEmpty(l_string)) { continue; }
                    
                    cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(l_string);
                    cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(string.Empty);
                }
                l_strings = null;
            } else {
                cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(l_meldung);
                cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(string.Empty);
            }
        }
    }
}
