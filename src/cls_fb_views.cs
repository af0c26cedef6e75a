/*
 * Holds a database's views as a list and finds one by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_fb_views : List<cls_fb_view>
    {
        internal cls_fb_views()
        {
            // does nothing
        } // cls_fb_views

        /// <summary>
        /// Returns the first view whose p_name equals l_name exactly, using case-sensitive ordinal
        /// comparison. A null or empty name, an empty list or no match gives null.
        /// </summary>
        internal cls_fb_view p_f_item(string l_name)
        {
            cls_startwerte.p_v_default();

            cls_fb_view l_item = null;

            cls_fb_view l_fb_view = null;

            int l_anz = 0;

            if (String.IsNullOrEmpty(l_name))
            {
                return l_item;
            } // if

            if (this.Count == 0) { return l_item; }

            l_anz = 0; l_anz = this.Count;
            for (int l_lauf = 0; l_lauf < l_anz; l_lauf = checked(l_lauf + 1))
            {
                l_fb_view = null;
                l_fb_view = base[l_lauf];

                // The first match wins, so when names repeat, later entries are never returned.
                if (l_fb_view.p_name == l_name)
                {
                    l_item = null;
                    l_item = l_fb_view;
                    break;
                } // if
            } // for

            l_fb_view = null;

            return l_item;
        } // p_f_item
    } // cls_fb_views
} // ns_gartaria
