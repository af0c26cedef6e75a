/*
 * Keeps a list of procedure entries that can be found by name. p_v_add appends entries, and
 * p_f_item scans from the front for the first whose p_name matches.
 */
namespace ns_gartaria {
using System.Collections.Generic;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

internal class cls_fb_procedures : List<cls_fb_procedure> {

    internal cls_fb_procedures() { }

    /// <summary>
    /// Returns null for a null or empty name, an empty list or no match. Matching is exact and
    /// case-sensitive, and each element visited must be non-null because its p_name is read.
    /// </summary>
    internal cls_fb_procedure p_f_item(string l_name) {

        cls_startwerte.p_v_default();

        cls_fb_procedure l_fb_procedure = null;
        cls_fb_procedure l_fb_procedure1 = null;

        int l_anz = 0;
        int l_index = 0;

        if (string.IsNullOrEmpty(l_name)) {
            return l_fb_procedure;
        }
        else if (this.Count == 0) {
            return l_fb_procedure;
        }
        else {

            l_anz = 0;
            l_anz = this.Count;

            l_index = 0;
            for (l_index = 0; l_index < l_anz; l_index++) {

                l_fb_procedure1 = null;
                l_fb_procedure1 = this[l_index];

                if (l_fb_procedure1.p_name == l_name) {

                    l_fb_procedure = null;
                    l_fb_procedure = l_fb_procedure1;
                    break;

                }

            }

            l_index = 0;

            if (cls_statics.p_eigenschaften.p_stop) {

            }

            l_fb_procedure1 = null;

            return l_fb_procedure;

        }

    }

    /// <summary>
    /// Appends without checking for null or repeated names, so only the earliest entry with a given
    /// name can be found.
    /// </summary>
    internal void p_v_add(cls_fb_procedure l_fb_procedure) {

        cls_startwerte.p_v_default();

        this.Add(l_fb_procedure);

    }

}

}
