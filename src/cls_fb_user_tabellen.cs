/*
 * Stores user table objects in a list and looks one up by exact name with p_f_item, scanning from
 * the start.
 */
using System;
using System.Collections.Generic;

namespace ns_gartaria
{
    class cls_fb_user_tabellen : List<cls_fb_user_tabelle>
    {
        
        internal cls_fb_user_tabellen()
        {
            
        }


        /// <summary>
        /// Returns the first entry whose p_name equals l_name under ordinal, case-sensitive string
        /// ==. It returns null when the name is null or empty, the list is empty, or nothing
        /// matches. The lookup is linear, with one comparison per entry.
        /// </summary>
        internal cls_fb_user_tabelle p_f_item(string l_name)
        {
            cls_startwerte.p_v_default();

            cls_fb_user_tabelle lv_fb_user_tabelle_ret = null;

            cls_fb_user_tabelle lv_fb_user_tabelle = null;

            Int32 li_count = 0;
            Int32 li_d = 0;

            
            if (string.IsNullOrEmpty(l_name))
            {
                goto p_lbl_err;
            }

            if (Count == 0)
            {
                goto p_lbl_err;
            }

            li_count = 0;
            li_count = Count;



            li_d = 0;
            for (li_d = 0; li_d < li_count; ++li_d)
            {
                lv_fb_user_tabelle = null;
                lv_fb_user_tabelle = this[li_d];

                if (lv_fb_user_tabelle.p_name == l_name)
                {
                    lv_fb_user_tabelle_ret = null;
                    lv_fb_user_tabelle_ret = lv_fb_user_tabelle;
                    break;
                }
            }
            li_d = 0;

        p_lbl_err:;

            lv_fb_user_tabelle = null;

            return lv_fb_user_tabelle_ret;
        }
    }
}
