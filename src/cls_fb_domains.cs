/*
 * Describes Firebird domains of a database and keeps them in a list that can be searched by name.
 * A cls_fb_domain is bound to its database and name through p_f_initialisieren, which checks both
 * and only then sets them; type, size and scale are plain values that default to null and 0.
 * cls_fb_domains adds entries without checks and returns the first entry whose name matches
 * exactly.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    #region Firebird Domains (cls_fb_domain, cls_fb_domains)


    #region class cls_fb_domain

    class cls_fb_domain
    {
        // *************************** 
        internal cls_fb_datenbank p_fb_datenbank
        {
            get; set;
        } = null;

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

        // *************************** 
        internal int p_size
        {
            get; set;
        } = 0;

        // *************************** 
        internal int p_scale
        {
            get; set;
        } = 0;



        // *************************** 
        internal bool p_f_initialisieren
        (
            cls_fb_datenbank l_fb_datenbank,
            string l_name
        )
        {
            cls_startwerte.p_v_default();

            bool lv_ergebnis = false;

            int lv_i = 0;

            byte lv_x = 0;
            byte lv_y = 1;
            byte lv_y_count = 1;

            lv_ergebnis = false;

            // Runs at most once as a breakable block: a null database or an empty name raises the
            // shared stop flag, with text built from the type name and the check number, e.g.
            // "ns_gartaria.cls_fb_domain - 2" for an empty name.
            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                lv_i = checked(lv_i + 1);

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        this + " - " + lv_i
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_i = checked(lv_i + 1);

                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        this + " - " + lv_i
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            lv_x = 0;


            // A raised stop flag skips the assignment, leaving the properties unchanged and the
            // result false.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }



            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));


                p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;

                p_name = string.Empty;
                p_name = l_name;

                lv_ergebnis = true;
            }

            lv_x = 0;



            // (Function Result)
            return lv_ergebnis;
        }

    }
    #endregion


    #region class cls_fb_domains

    class cls_fb_domains : List<cls_fb_domain>
    {

        // *************************** 
        internal cls_fb_domain p_f_item
        (
            string l_name
        )
        {
            cls_startwerte.p_v_default();

            cls_fb_domain lv_result = null;

            cls_fb_domain lv_fb_domain = null;


            int lv_count = 0;
            int lv_count_i = 0;

            // (Function Result)
            lv_result = null;

            // A null or empty name, or an empty list, returns null at once.
            if (string.IsNullOrEmpty(l_name))
            {
                return lv_result;
            }

            if (this.Count == 0)
            {
                return lv_result;
            }


            lv_count = 0;
            lv_count = this.Count;


            lv_count_i = 0;
            while (lv_count_i < lv_count)
            {
                lv_count_i = checked(lv_count_i + 1);


                lv_fb_domain = null;
                lv_fb_domain = base[lv_count_i - 1];

                // Ordinal, case-sensitive comparison; the first match wins, so with duplicate
                // names the earliest added entry is returned, and no match returns null.
                if (lv_fb_domain.p_name == l_name)
                {
                    lv_result = null;
                    lv_result = lv_fb_domain;

                    break;
                }

            }

            lv_count_i = 0;


            lv_fb_domain = null;


            return lv_result;
        }


        // *************************** 
        internal void p_v_add
        (
            cls_fb_domain l_fb_domain
        )
        {
            cls_startwerte.p_v_default();

            // Appends without checking for null or for an entry with the same name.
            this.Add(l_fb_domain);
        }
    }
    #endregion

    #endregion
}
