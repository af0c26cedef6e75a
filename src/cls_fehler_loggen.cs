/*
 * Appends one message unchanged to the shared error message list, after p_v_default has reset the
 * stop state.
 */
namespace ns_gartaria
{
    internal class cls_fehler_loggen
    {
        internal static void p_v_meldung_loggen(string l_meldung)
        {
            cls_startwerte.p_v_default();
            cls_statics.p_eigenschaften.p_liste_error_meldungen.p_v_add(l_meldung);
        }
    }
}
