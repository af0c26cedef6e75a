/*
 * Carries the state for one view object: the list of cls_fb_view_basis_fb_tabelle_bzw_fb_view
 * entries, the lists p_liste_erkannte_bedingungen, p_liste_dr_mit_row_state_modified and
 * p_liste_fb_view_spalten, a cls_fb_datenbank, three cls_datatable properties, a name and an SQL
 * string. The constructor creates the four lists empty and callers fill them. The two lookup
 * functions then search the entry list, one by p_name_in_der_view or p_ursprungsname and the other
 * through each entry's own column list. Dispose hands the entries, the changed-record objects and
 * the three data tables to cls_dispose, then clears the table references.
 */
using System;
using System.Collections.Generic;

namespace ns_gartaria
{

    internal class cls_fb_view_objekte : IDisposable
    {

        #region Eigenschaften

        #region öffentliche

        /// <summary>
        /// Order matters: both lookups walk this list from the front and return the first hit, so
        /// an earlier entry shadows a later one with the same name.
        /// </summary>
        internal List<cls_fb_view_basis_fb_tabelle_bzw_fb_view> p_liste_basis_fb_tabellen_bzw_fb_views { get; set; } = default;
        internal List<cls_fb_view_bedingung> p_liste_erkannte_bedingungen { get; set; } = default;
        internal List<cls_geaenderter_datensatz> p_liste_dr_mit_row_state_modified { get; set; } = default;
        internal List<cls_fb_view_spalte> p_liste_fb_view_spalten { get; set; } = default;
        internal cls_fb_datenbank p_fb_datenbank { get; set; } = default;
        internal cls_datatable p_dt_nur_die_aenderungen { get; set; } = default;
        internal cls_datatable p_dt_view_basis_tabellen_bzw_views { get; set; } = default;
        internal cls_datatable p_dt_view_basis_tabellen_bzw_views_und_deren_spalten { get; set; } = default;
        internal string p_name { get; set; } = default;
        internal string p_sql_string { get; set; } = default;
        #endregion

        #endregion

        #region Konstruktoren - Destruktoren

        /// <summary>
        /// Only the lists are created here. The database object, the three data tables and the two
        /// strings stay null until a caller sets them.
        /// </summary>
        internal cls_fb_view_objekte()
        {
            cls_startwerte.p_v_default();

            p_liste_basis_fb_tabellen_bzw_fb_views = null;
            p_liste_basis_fb_tabellen_bzw_fb_views = new List<cls_fb_view_basis_fb_tabelle_bzw_fb_view>();
            p_liste_erkannte_bedingungen = null;
            p_liste_erkannte_bedingungen = new List<cls_fb_view_bedingung>();
            p_liste_dr_mit_row_state_modified = null;
            p_liste_dr_mit_row_state_modified = new List<cls_geaenderter_datensatz>();
            p_liste_fb_view_spalten = null;
            p_liste_fb_view_spalten = new List<cls_fb_view_spalte>();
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

            cls_fb_view_basis_fb_tabelle_bzw_fb_view l_basis_fb_tabelle_bzw_fb_view_objekt = default;
            cls_geaenderter_datensatz l_objekt_geaenderter_datensatz = default;

            int l_p = default;
            int l_anz = default;

            if (l_disposing)
            {
                l_anz = 0;

                // Each entry goes to cls_dispose, but the list is not emptied afterwards, so it
                // still references the handed-over entries.
                l_anz = p_liste_basis_fb_tabellen_bzw_fb_views.Count;

                for (l_p = 0; l_p < l_anz; l_p = checked(l_p + 1))
                {
                    l_basis_fb_tabelle_bzw_fb_view_objekt = null;

                    l_basis_fb_tabelle_bzw_fb_view_objekt = p_liste_basis_fb_tabellen_bzw_fb_views[l_p];

                    l_basis_fb_tabelle_bzw_fb_view_objekt = cls_dispose.p_f_dispose_fb_view_basis_fb_tabelle_bzw_fb_view(l_basis_fb_tabelle_bzw_fb_view_objekt);

                    l_basis_fb_tabelle_bzw_fb_view_objekt = null;
                }

                l_p = 0;
                l_anz = 0;

                l_anz = p_liste_dr_mit_row_state_modified.Count;

                for (l_p = 0; l_p < l_anz; l_p = checked(l_p + 1))
                {
                    l_objekt_geaenderter_datensatz = null;

                    l_objekt_geaenderter_datensatz = p_liste_dr_mit_row_state_modified[l_p];

                    l_objekt_geaenderter_datensatz = cls_dispose.p_f_dispose_geaenderter_datensatz(
                        l_objekt_geaenderter_datensatz);

                    l_objekt_geaenderter_datensatz = null;
                }

                l_p = 0;

                // The return value of cls_dispose is written back into each property, and the null
                // assignments below then clear all three references in both branches.
                p_dt_nur_die_aenderungen = cls_dispose.p_f_dispose_cls_datatable(p_dt_nur_die_aenderungen);
                p_dt_view_basis_tabellen_bzw_views = cls_dispose.p_f_dispose_cls_datatable(p_dt_view_basis_tabellen_bzw_views);
                p_dt_view_basis_tabellen_bzw_views_und_deren_spalten = cls_dispose.p_f_dispose_cls_datatable(p_dt_view_basis_tabellen_bzw_views_und_deren_spalten);
            }

            p_dt_nur_die_aenderungen = null;
            p_dt_view_basis_tabellen_bzw_views = null;
            p_dt_view_basis_tabellen_bzw_views_und_deren_spalten = null;
        }

        #endregion

        #endregion

        #region nicht über die Klasse aufrufbare Methoden

        #region Funktionen

        /// <summary>
        /// Walks the entries in list order. For each entry it compares p_name_in_der_view first and
        /// then, only if l_ursprungsname is non-empty, p_ursprungsname. The first entry matching
        /// either test is returned, or null if none does. Example: with entries a (name V1, source
        /// S) and b (name V2, source T), the arguments (V2, S) return a, because a matches by
        /// source before b is reached. The comparisons use string ==, which is ordinal and
        /// case-sensitive.
        /// </summary>
        internal cls_fb_view_basis_fb_tabelle_bzw_fb_view p_f_view_basis_tabelle_bzw_view_nach_name_in_der_view(
            string l_name_in_der_view,
            string l_ursprungsname = null)
        {
            cls_startwerte.p_v_default();

            cls_fb_view_basis_fb_tabelle_bzw_fb_view l_basis_fb_tabelle_bzw_fb_view_objekt = default;

            l_basis_fb_tabelle_bzw_fb_view_objekt = null;

            foreach (cls_fb_view_basis_fb_tabelle_bzw_fb_view l_fb_view_basis_fb_tabelle_bzw_fb_view in p_liste_basis_fb_tabellen_bzw_fb_views)
            {
                if (l_fb_view_basis_fb_tabelle_bzw_fb_view.p_name_in_der_view == l_name_in_der_view)
                {
                    l_basis_fb_tabelle_bzw_fb_view_objekt = l_fb_view_basis_fb_tabelle_bzw_fb_view;

                    break;
                }

                // A null or empty source name skips this test, so the call then matches on the
                // name in the view alone.
                if (!string.IsNullOrEmpty(value: l_ursprungsname))
                {
                    if (l_fb_view_basis_fb_tabelle_bzw_fb_view.p_ursprungsname == l_ursprungsname)
                    {
                        l_basis_fb_tabelle_bzw_fb_view_objekt = l_fb_view_basis_fb_tabelle_bzw_fb_view;

                        break;
                    }
                }
            }

            return l_basis_fb_tabelle_bzw_fb_view_objekt;
        }
        /// <summary>
        /// Searches the columns of every entry, in list order, for one whose p_fb_view_spaltenname
        /// equals the argument (ordinal, case-sensitive), and returns the first such column or
        /// null. It reads each entry's p_liste_spalten, not this class's p_liste_fb_view_spalten.
        /// </summary>
        internal cls_fb_view_spalte p_f_view_spalte_nach_name_in_der_view(string l_name_in_der_view)
        {
            cls_startwerte.p_v_default();

            cls_fb_view_spalte l_fb_view_spalte = default;

            l_fb_view_spalte = null;

            foreach (cls_fb_view_basis_fb_tabelle_bzw_fb_view l_objekt_fb_view_basis_fb_tabelle_bzw_fb_view in p_liste_basis_fb_tabellen_bzw_fb_views)
            {
                foreach (cls_fb_view_spalte l_fb_view_spalte_objekt in l_objekt_fb_view_basis_fb_tabelle_bzw_fb_view.p_liste_spalten)
                {
                    if (l_fb_view_spalte_objekt.p_fb_view_spaltenname == l_name_in_der_view)
                    {
                        l_fb_view_spalte = l_fb_view_spalte_objekt;

                        break;
                    }
                }

                // The inner break leaves only the column loop. This check stops the outer loop
                // once a column is found, which keeps the first match as the result.
                if (l_fb_view_spalte != null)
                {
                    break;
                }
            }

            return l_fb_view_spalte;
        }
        #endregion

        #endregion
    }
}
