/*
 * Holds a link to a cls_fb_tabelle_basis object and three strings, with no behavior; every
 * property stays null until a caller sets it.
 */
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;
using System.Data.SqlClient;





namespace ns_gartaria
{
    class cls_fb_autoinc_trigger
    {

        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = null;

        internal string p_name { get; set; } = null;
        internal string p_source { get; set; } = null;
        internal string p_fb_generator_name { get; set; } = null;
    }
}
