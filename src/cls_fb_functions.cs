/*
 * Keeps a list of function entries that can be found by name. p_v_add appends entries, and
 * p_f_item returns the first one whose p_name matches.
 */
namespace ns_gartaria {
using System.Collections.Generic;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

internal class cls_fb_functions : List<cls_fb_function> {

    internal cls_fb_functions() { }

    /// <summary>
    /// Null comes back for a null or empty name, an empty list or no match. The comparison is exact
    /// and case-sensitive, and every element visited must be non-null.
    /// </summary>
    internal cls_fb_function p_f_item(string l_name) {

        cls_startwerte.p_v_default();

        cls_fb_function l_fb_function = null;
        cls_fb_function l_fb_function1 = null;

        int l_anz = 0;
        int l_index = 0;

        if (string.IsNullOrEmpty(l_name)) {
            return l_fb_function;
        }
        else if (this.Count == 0) {
            return l_fb_function;
        }
        else {

            l_anz = 0;
            l_anz = this.Count;

            l_index = 0;
            for (l_index = 0; l_index < l_anz; l_index++) {

                l_fb_function1 = null;
                l_fb_function1 = this[l_index];

                if (l_fb_function1.p_name == l_name) {

                    l_fb_function = null;
                    l_fb_function = l_fb_function1;
                    break;

                }

            }

            l_index = 0;

            if (cls_statics.p_eigenschaften.p_stop) {

            }

            l_fb_function1 = null;

            return l_fb_function;

        }

    }

    /// <summary>
    /// No duplicate check is made, so a repeated name is only ever found at its first position.
    /// </summary>
    internal void p_v_add(cls_fb_function l_fb_function) {

        cls_startwerte.p_v_default();

        this.Add(l_fb_function);

    }

}

}
