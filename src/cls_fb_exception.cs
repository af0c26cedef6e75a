/*
 * Holds a named Firebird exception of a database together with its message text.
 * p_f_initialisieren checks that a database and a non-empty name are given, raising the shared
 * stop flag otherwise, and only then stores both; p_meldung is set separately by the caller.
 */
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    #region Firebird Exceptions (cls_fb_exception)

    #region class cls_fb_exception

    class cls_fb_exception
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
        internal string p_meldung
        {
            get; set;
        } = null;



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

            // Breakable one-pass block; the error text is the type name plus the check number,
            // e.g. "ns_gartaria.cls_fb_exception - 1" for a missing database.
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


            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }


            // Skipped when the stop flag is raised, so a failed call leaves the earlier values in
            // place and returns false.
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
    #endregion
}
