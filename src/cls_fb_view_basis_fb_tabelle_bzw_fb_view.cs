/*
 * Holds a list of cls_fb_view_spalte columns, a cls_fb_tabelle_basis, a separate primary-key
 * column, a flag for whether that column exists, and two name strings: p_name_in_der_view and
 * p_ursprungsname. Dispose passes every column in the list to cls_dispose, then the primary-key
 * column, and finally drops the primary-key reference.
 */
using System;
using System.Collections.Generic;

namespace ns_gartaria
{

    internal class cls_fb_view_basis_fb_tabelle_bzw_fb_view : IDisposable
    {

        #region Eigenschaften

        #region öffentliche

        internal List<cls_fb_view_spalte> p_liste_spalten { get; set; } = default;
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = default;
        internal cls_fb_view_spalte p_fb_primary_key_spalte { get; set; } = default;
        internal string p_name_in_der_view { get; set; } = default;
        internal string p_ursprungsname { get; set; } = default;
        internal bool p_primary_key_spalte_vorhanden { get; set; } = default;
        #endregion

        #endregion

        #region Konstruktoren - Destruktoren

        internal cls_fb_view_basis_fb_tabelle_bzw_fb_view()
        {
            cls_startwerte.p_v_default();

            // The list is created empty here, so Dispose and callers that walk p_liste_spalten can
            // read Count or iterate without a null check.
            p_liste_spalten = null;
            p_liste_spalten = new List<cls_fb_view_spalte>();
        }

        #region IDisposable Support

        public void Dispose()
        {
            cls_startwerte.p_v_default();

            Dispose(l_disposing: true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool l_disposing)
        {
            cls_startwerte.p_v_default();

            cls_fb_view_spalte l_fb_view_spalte = default;

            int l_p = default;
            int l_anz = default;

            if (l_disposing)
            {
                l_anz = 0;
                // Count is read once before the loop. The entries are handed to cls_dispose but
                // are not removed, so the list still references them afterwards.
                l_anz = p_liste_spalten.Count;

                for (l_p = 0; l_p < l_anz; l_p = checked(l_p + 1))
                {
                    l_fb_view_spalte = null;

                    l_fb_view_spalte = p_liste_spalten[l_p];

                    l_fb_view_spalte = cls_dispose.p_f_dispose_fb_view_spalte(l_fb_view_spalte);

                    l_fb_view_spalte = null;
                }

                l_p = 0;

                cls_dispose.p_f_dispose_fb_view_spalte(p_fb_primary_key_spalte);
            }

            // This runs whether or not l_disposing is true, so either Dispose path ends with the
            // primary-key reference cleared.
            p_fb_primary_key_spalte = null;
        }
        #endregion

        #endregion
    }
}
