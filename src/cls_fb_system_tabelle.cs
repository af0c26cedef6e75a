/*
 * Represents one Firebird system table and prepares it for display in a tree. Initialisation
 * checks its arguments, hands the database, name and system-table type name to the shared base
 * initialiser, then creates a tree node for the object once. Each check records a failure in the
 * shared p_stop flag and leaves the method early, so a false result means some step did not
 * complete.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Windows.Forms;


using ns_gartaria;

namespace ns_gartaria
{
    /// <summary>
    /// Adds only a tree node to the base table data; everything else comes from
    /// cls_fb_tabelle_basis.
    /// </summary>
    class cls_fb_system_tabelle : cls_fb_tabelle_basis
    {
        internal TreeNode p_tn_fb_system_tabelle { get; set; } = null;

        internal cls_fb_system_tabelle()
        {

        }


        /// <summary>
        /// Returns true only when both arguments are valid, base initialisation succeeds and a tree
        /// node exists. li_i counts the checks so the error text names the failing step; for
        /// example, an empty name gives this followed by " - 2".
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, string l_name)
        {
            cls_startwerte.p_v_default();

            bool lf_ret = false;

            bool lf_ret_Basis = false;

            Int32 li_i = 0;

            // Runs exactly once: li_d starts at 1 and fails the li_d == 1 test after the
            // increment, so break works as an early exit.
            for (byte li_d = 1; li_d == 1; ++li_d)
            {
                ++li_i;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                ++li_i;
                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                // Skips base initialisation and node creation entirely, leaving lf_ret false.
                goto p_lbl_err;
            }




            for (byte li_d = 1; li_d == 1; ++li_d)
            {
                lf_ret_Basis = false;

                lf_ret_Basis = p_f_initialisieren_basis(l_fb_datenbank, l_name, cls_fb_tabellen_typ.SYSTEM_TABLE.p_name);

                ++li_i;
                if (!lf_ret_Basis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
  
                // The node is built only if none exists yet, so a repeated call keeps the existing
                // node.
                if (p_tn_fb_system_tabelle == null)
                {
                    p_tn_fb_system_tabelle = null;
                    p_tn_fb_system_tabelle = cls_code_treenode.p_f_tn_generieren(this, pc_enum.tn_typ.system_tabelle, null);
                }


                ++li_i;
                if (p_tn_fb_system_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                lf_ret = true;
            }

        p_lbl_err:;


            return lf_ret;
        }
        //--------------------------------------------------------------------
    }
}
