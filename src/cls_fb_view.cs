/*
 * Represents one database view: besides the shared base table state, it keeps the view's SQL text
 * and fields for its clauses and options. Initialisation checks its arguments and runs the base
 * initialiser with the VIEW type name. It then reads the view's SQL through cls_code_fb_view,
 * stores it in p_sql_string and finally attaches a view tree node. A failure at any step sets the
 * shared p_stop flag and returns false.
 */
using ns_bits_controls;
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;


namespace ns_gartaria
{
    class cls_fb_view : cls_fb_tabelle_basis
    {
        internal TreeNode p_tn_fb_view { get; set; } = null;
        /// <summary>
        /// Set by p_f_initialisieren to the text returned from cls_code_fb_view; the clause fields
        /// below are not filled by this class.
        /// </summary>
        internal string p_sql_string { get; set; } = null;
        internal string p_name_der_abfrage_text { get; set; } = null;
        internal string p_spalten_titel_text { get; set; } = null;
        internal string p_select_text { get; set; } = null;
        internal string p_from_text { get; set; } = null;
        internal string p_where_text { get; set; } = null;
        internal string p_order_by_text { get; set; } = null;
        internal string p_group_by_text { get; set; } = null;
        internal string p_join_text { get; set; } = null;
        internal string p_with_check_option_text { get; set; } = null;
        internal string p_having { get; set; } = null;
        internal string p_plan { get; set; } = null;
        internal string p_for_update { get; set; } = null;
        internal string p_with_lock { get; set; } = null;
        internal string p_into { get; set; } = null;
        internal string p_union { get; set; } = null;
        internal string p_rows { get; set; } = null;
        internal string p_berechnete_spalte_text { get; set; } = null;
        //----------------------------------------------
        internal int p_anz_basis_tabellen { get; set; } = 0;
        /// <summary>
        /// These option flags default to false, and this class does not set them.
        /// </summary>
        internal bool p_spalten_titel { get; set; } = false;
        internal bool p_berechnete_spalte { get; set; } = false;
        internal bool p_where { get; set; } = false;
        internal bool p_group_by { get; set; } = false;
        internal bool p_order_by { get; set; } = false;
        internal bool p_inner_join { get; set; } = false;
        internal bool p_with_check_option { get; set; } = false;
        //---------------------------------------------------------------------
        internal cls_fb_view()
        {

        }



        /// <summary>
        /// Error step numbers in li_i: 1 is a null database, 2 an empty name, 3 a failed base
        /// initialisation, 4 empty SQL text and 5 a missing tree node.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, string l_name)
        {
            cls_startwerte.p_v_default();

            string lv_select_string = null;

            bool lf_ret = false;

            bool lf_ret_Basis = false;

            Int32 li_i = 0;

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
                goto p_lbl_err;
            }




            for (byte li_d = 1; li_d == 1; ++li_d)
            {
                lf_ret_Basis = false;

                // Runs before the SQL is read, so the object passed to the reader already carries
                // its database and name.
                lf_ret_Basis = p_f_initialisieren_basis(l_fb_datenbank, l_name, cls_fb_tabellen_typ.VIEW.p_name);

                ++li_i;
                if (!lf_ret_Basis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                lv_select_string = string.Empty;

                lv_select_string = cls_code_fb_view.p_f_view_sql_string_auslesen(this);

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                

                ++li_i;
                // An empty result is reported with all three flags false, unlike the other checks.
                // The method stops only if the returned value sets p_stop to true; otherwise
                // p_sql_string takes the null or empty result and initialisation goes on.
                if (string.IsNullOrEmpty(lv_select_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, this +  " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                p_sql_string = string.Empty;
                p_sql_string = lv_select_string;



                // Built only once; a repeated initialisation keeps the existing node.
                if (p_tn_fb_view == null)
                {
                    p_tn_fb_view = null;
                    p_tn_fb_view = cls_code_treenode.p_f_tn_generieren(this, pc_enum.tn_typ.view, null);
                }


                ++li_i;
                if (p_tn_fb_view == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + li_i);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                lf_ret = true;
            }

        // Reached by goto when the argument checks fail; lf_ret is true only when every step
        // succeeded.
        p_lbl_err:;


            return lf_ret;
        }










        //----------------------------------------------------------------
    }
}
