/*
 * Describes one Firebird generator by name, with its database, table, column, increment and start
 * value. p_f_initialisieren validates and stores only the database and the name. It uses two
 * single-pass byte loops: the first runs the checks once, and the second does the assignments only
 * if the shared p_stop flag stayed false.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_fb_generator
    {
        //
        //##    Properties  ##  #####################################################################
        //
        internal cls_fb_datenbank p_fb_datenbank { get; set; }  = null;
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; }  = null;
        internal string p_name { get; set; }  = null;
        internal string p_fb_tabellen_name { get; set; }  = null;
        internal string p_fb_spalte_name { get; set; }  = null;
        internal int p_increment { get; set; }  = 0;
        internal Int64 p_initial_value { get; set; }  = 0;
        //
        //##  Konstruktoren  ##  #####################################################################
        internal cls_fb_generator()
        {
        }
        //
        //##  Methoden    ##  #####################################################################
        //
        //##  p_f_initialisieren  ####
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, string l_name)
        {
            cls_startwerte.p_v_default();
            bool f_return = false;
            int l_ii = 0;
            byte l_x = 0;
            byte l_y = 0;
            byte l_z = 0;
            //
            //--  Vorbelegungen --  pflicht  --------------- *
            f_return = false;
            // l_x gates the assignment loop. Each loop runs exactly once when its counter starts
            // at 1 and l_x is 1, because after the increment the counter is 2 and the condition
            // fails. Setting l_x to 0 skips the second loop entirely.
            l_x = 1;
            //
            l_y = 1;
            for (; l_y == l_x; l_y = (byte)(l_y + 1))
            {
                l_ii = l_ii + 1;
                // A missing database or an empty name is reported through cls_stop.p_f_err, tagged
                // with l_ii (1 for the database, 2 for the name). Its result becomes p_stop, which
                // the next check reads to decide whether to leave the loop.
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          this + " - " + l_ii.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                l_ii = l_ii + 1;
                if (string.IsNullOrEmpty(l_name) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          this + " - " + l_ii.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_y = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }

            //
            //--  Zuweisungen  ----------------------------- *
            l_z = 1;
            // Runs only while l_x is still 1. Increment, initial value and table links are left
            // unchanged, so f_return true means only that the database and name were stored.
            for (; l_z == l_x; l_z = (byte)(l_z + 1))
            {
                p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;
                //
                p_name = string.Empty;
                p_name = l_name;
                //
                //##  Rest  ## *
                f_return = true;
            }
            l_z = 0;
            //
            //#######################################################
            return f_return;
        }
    }
}
