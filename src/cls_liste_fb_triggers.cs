/*
 * A List of triggers bound to one database and table, with a tree node, a name lookup, and add and
 * remove wrappers. p_f_initialisieren only validates and stores the database and table; it loads
 * no triggers into the list.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_liste_fb_triggers : List<cls_fb_trigger>
    {
        //
        //##    Properties  ##  #####################################################################
        //
        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = null;
        internal TreeNode p_tn_fb_triggers { get; set; } = null;
        //
        //##  Konstruktoren  ##  #####################################################################
        internal cls_liste_fb_triggers()
        {
        }
        //
        //##  Methoden    ##  #####################################################################
        //
        //##  p_f_initialisieren  ####
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, cls_fb_tabelle_basis l_fb_tabelle_basis)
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
            l_x = 1;
            //
            l_y = 1;
            // Same single-pass pattern: the loop body runs once, and a break skips the remaining
            // check when p_stop is true.
            for (; l_y == l_x; l_y = (byte)(l_y + 1))
            {
                //
                //chefs besonderheit --  null pruefung 
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                //
                l_ii = l_ii + 1;
                // Both missing arguments are reported with all p_f_err flags false, tagged 1 and
                // 2, and only a true p_stop result blocks the assignments.
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                          false,
                                                                          false,
                                                                          this + " - " + l_ii.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                //
                //chefs besonderheit --  null pruefung 
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                //
                l_ii = l_ii + 1;
                if (l_fb_tabelle_basis == null)
                {
                    //
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                          false,
                                                                          false,
                                                                          this + " - " + l_ii.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_y = 0;

            // Here l_x becomes 0, so the assignment loop below does not run and f_return stays
            // false.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }

            //
            //--  Zuweisungen  ----------------------------- *
            l_z = 1;
            // Stores the links on the list itself only; triggers already in the list keep their
            // own database and table values.
            for (; l_z == l_x; l_z = (byte)(l_z + 1))
            {
                p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;
                //
                p_fb_tabelle_basis = null;
                p_fb_tabelle_basis = l_fb_tabelle_basis;
                //
                //##  Rest  ## *
                f_return = true;
            }
            l_z = 0;
            //
            //#######################################################
            return f_return;
        }
        //
        //##  p_f_item  ####
        internal cls_fb_trigger p_f_item(string l_name)
        {
            cls_startwerte.p_v_default();
            cls_fb_trigger l_fb_trigger = null;
            cls_fb_trigger l_fb_trigger2 = null;
            int l_anzahl = 0;
            int l_ii = 0;
            //
            //--  Vorbelegungen --  pflicht  ---------------
            if (string.IsNullOrEmpty(l_name) == true)
            {
                return l_fb_trigger;
            }

            if (Count == 0)
            {
                return l_fb_trigger;
            }


            l_anzahl = 0;
            l_anzahl = Count;


            //
            //--  Rest  ----------------------------------------- *
            l_ii = 0;
            // Returns the first trigger whose p_name equals l_name exactly, including case and any
            // trailing blanks. For example, with triggers "T1" and "T2", a search for "T2" returns
            // index 1 and a search for "t2" returns null.
            for (; l_ii < l_anzahl; l_ii = l_ii + 1)
            {
                l_fb_trigger2 = null;
                l_fb_trigger2 = this[l_ii];

                //
                if (l_fb_trigger2.p_name == l_name)
                {
                    //
                    l_fb_trigger = null;
                    l_fb_trigger = l_fb_trigger2;
                    break;
                }
            }
            l_ii = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
            }
            //
            //#### Ergebnis-Rückgabe ### ####
            l_fb_trigger2 = null;
            return l_fb_trigger;
        }
        //
        //##  p_v_add  ####
        internal void p_v_add(cls_fb_trigger l_fb_trigger)
        {
            cls_startwerte.p_v_default();
            // Appends the trigger as given, with no duplicate check, and does not copy the list's
            // database or table onto it.
            this.Add(l_fb_trigger);
        }
        //
        //##  p_v_remove  ####
        internal void p_v_remove(cls_fb_trigger l_fb_trigger)
        {
            cls_startwerte.p_v_default();
            int l_ii = 0;
            //
            //--  try -------------------------------------------------------------- * 
            try
            {
                l_ii = l_ii + 1;
                // cls_fb_trigger does not override Equals, so this removes only the first
                // occurrence of that exact object; an object not in the list leaves it unchanged.
                this.Remove(l_fb_trigger);
            }
            catch (Exception exc)
            {
                //
                cls_try.p_f_err(exc,
                                true,
                                true,
                                false,
                                string.Format("{0}", l_ii.ToString()));
            }
        }
    }
}
