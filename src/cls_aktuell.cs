/*
 * Plain holder for a column's current Firebird state: primary key tables and objects, default
 * value, null permission, and trigger and generator names. cls_datensatz.p_v_uebertragen creates a
 * fresh instance on each call and fills every member from its matching _akt property.
 */
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FirebirdSql.Data.FirebirdClient;
using System.Security.AccessControl;

namespace ns_gartaria
{   
    internal class cls_aktuell
    {
        internal cls_datatable p_akt_dt_fb_primary_key_spalte_name { get; set; }  = null;
        internal cls_datatable p_akt_dt_fb_primary_key_name { get; set; }  = null;
        internal object p_akt_fb_default_wert_obj { get; set; }  = null;
        internal object p_akt_fb_allowdbnull_obj { get; set; }  = null;
        internal object p_akt_fb_primary_key_name_obj { get; set; }  = null;
        internal object p_akt_fb_primary_key_spalte_name_obj { get; set; }  = null;
        internal string p_akt_fb_primary_key_name { get; set; }  = null;
        internal string p_akt_fb_trigger_name { get; set; }  = null;
        internal string p_akt_fb_generator_name { get; set; }  = null;
        internal bool p_akt_fb_allowdbnull = false;
    }           
}
