/*
 * A List of primary keys with a check for whether any of them names a given column.
 */
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;

using System.Security.AccessControl;

namespace ns_gartaria
{
    internal class cls_liste_fb_primary_keys : List<cls_fb_primary_key>
    {
        //
        //##  Konstruktoren  ##  ################################################################
        internal cls_liste_fb_primary_keys()
        {
        }
        //
        //##  Verwaltung  ##  ################################################################
        //
        //####
        internal bool p_liste_enthaelt_spaltennamen(string l_spaltenname)
        {
            cls_startwerte.p_v_default();
            bool f_erg = false;
            //
            f_erg = false;
            //
            foreach (var item in this)
            {
                // Exact, case-sensitive comparison. An empty list gives false, and a null argument
                // matches a key whose p_fb_spalte_name is null.
                if (item.p_fb_spalte_name == l_spaltenname)
                {
                    f_erg = true;
                    break;
                }
            }
            //
            return f_erg;
        }
    }
}
