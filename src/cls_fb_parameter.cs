/*
 * Plain holder pairing a parameter name with its type text; both stay null until the caller sets
 * them.
 */
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    #region Firebird Parameter

    #region class cls_fb_parameter

    class cls_fb_parameter
    {
        // ***************************
        internal string p_name
        {
            get; set;
        } = null;


        // ***************************
        internal string p_typ
        {
            get; set;
        } = null;
    }
    #endregion

    #endregion
}
