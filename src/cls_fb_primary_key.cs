/*
 * Holds one Firebird primary key constraint: its constraint, relation, index and column names, the
 * key's column list, highest value, autoincrement flag, and the trigger and generator linked to
 * it. p_f_copy builds a second instance by copying every public property value through reflection.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.Reflection;

using System.Security.AccessControl;

namespace ns_gartaria
{
    internal class cls_fb_primary_key
    {

        public List<cls_fb_primary_key_spalte> p_fb_spalte_liste { get; set; }   = null;

        public cls_fb_trigger p_fb_trigger { get; set; }   = null;

        public cls_fb_generator p_fb_generator { get; set; }   = null;

        public string p_fb_rdb_constraint_name { get; set; }  = null;

        public string p_fb_rdb_constraint_type { get; set; }  = null;

        public string p_fb_relation_name { get; set; }  = null;

        public string p_fb_index_name { get; set; }  = null;

        public string p_fb_spalte_name { get; set; }  = null;

        public string p_fb_interner_name { get; set; }  = null;

        public Int64 p_hoechster_wert { get; set; }  = 0;

        public bool p_is_autoincrement { get; set; }  = false;


        internal cls_fb_primary_key()
        {
            cls_startwerte.p_v_default();
            //
            p_fb_spalte_liste = null;
            // A new key starts with an empty column list rather than null.
            p_fb_spalte_liste = new List<cls_fb_primary_key_spalte>();
        }

        internal cls_fb_primary_key p_f_copy()
        {
            cls_startwerte.p_v_default();
            //
            PropertyInfo[] l_properties1;
            PropertyInfo[] l_properties2;
            PropertyInfo l_property;
            Type l_type2;
            Type l_type1;
            cls_fb_primary_key l_fb_primary_key = null;
            int l_ii = 0;
            int l_uu = 0;
            int l_yy = 0;
            int l_uu1 = 0;
            //
            //--  try -------------------------------------------------------------- * 

            l_fb_primary_key = null;
            l_fb_primary_key = new cls_fb_primary_key();
            //
            l_type1 = null;
            // Both property arrays come from the same type, so index l_yy names the same property
            // in each array. The loop reads values from this instance and writes them to the new
            // one.
            l_type1 = this.GetType();
            l_properties1 = null;
            l_properties1 = l_type1.GetProperties();

            //
            l_type2 = null;
            l_type2 = l_fb_primary_key.GetType();
            l_properties2 = null;
            l_properties2 = l_type2.GetProperties();
            //
            l_yy = -1;
            //
            try
            {
                //
                l_uu1 = l_uu1 + 1;
                l_uu = 0;
                l_uu = l_properties1.Length;
                l_ii = 0;
                // GetProperties returns public properties, which covers every property declared
                // here. Each value is assigned as is, so the copy shares the original's column
                // list, trigger and generator objects. For example, adding a column to the copy's
                // p_fb_spalte_liste also adds it to the original's list.
                for (; l_ii < l_uu; l_ii = l_ii + 1)
                {
                    l_property = null;
                    l_property = l_properties1[l_ii];
                    //
                    l_yy = l_yy + 1;
                    l_properties1[l_yy].SetValue(l_fb_primary_key, l_properties2[l_yy].GetValue(this));
                }
                l_ii = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                }
            }           
            catch (Exception exc)
            {
                // Any reflection error is reported with l_uu1, which is 1 here, and the method
                // then returns null instead of a partly filled copy.
                cls_try.p_f_err(exc,
                                 true,
                                 true,
                                 false,
                                 string.Format("{0}", l_uu1.ToString()));
                //
                l_fb_primary_key = null;
            }
            //
            //####
            l_properties1 = null;
            l_properties2 = null;
            l_type1 = null;
            l_type2 = null;
            return l_fb_primary_key;
        }
    }


}
