/*
 * Holds the wanted settings for a column (default value, key, autoincrement and nullability),
 * copied in by cls_datensatz.p_v_uebertragen from its _neu properties.
 */
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FirebirdSql.Data.FirebirdClient;
using System.Security.AccessControl;

namespace ns_gartaria
{   
    internal class cls_neu
    {
        internal object p_neu_fb_default_wert_obj { get; set; }  = null;
        internal bool p_neu_fb_is_key { get; set; }  = false;
        internal bool p_neu_fb_is_autoincrement { get; set; }  = false;
        internal bool p_neu_fb_allowdbnull { get; set; }  = false;
    }
}
