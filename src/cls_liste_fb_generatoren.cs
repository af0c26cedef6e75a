/*
 * A List of generators with a tree node, a lookup by name, and add and remove wrappers that each
 * call cls_startwerte.p_v_default first.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_liste_fb_generatoren : List<cls_fb_generator>
    {
        //
        //##    Properties  ##  #####################################################################
        //
        internal TreeNode p_tn_fb_generatoren { get; set; }  = null;
        //
        //##  Konstruktoren  ##  #####################################################################
        internal cls_liste_fb_generatoren()
        {
        }
        //
        //##  Methoden    ##  #####################################################################
        //
        //##  p_f_item  ####
        internal cls_fb_generator p_f_item(string l_name)
        {
            cls_startwerte.p_v_default();
            cls_fb_generator l_fb_generator = null;
            cls_fb_generator l_fb_generator2 = null;
            int l_anzahl = 0;
            int l_ii = 0;
            //
            //--  Vorbelegungen --  pflicht  ---------------
            if (string.IsNullOrEmpty(l_name) == true)
            {
                return l_fb_generator;
            }

            if (Count == 0)
            {
                return l_fb_generator;
            }


            l_anzahl = 0;
            l_anzahl = Count;


            //
            //--  Rest  ----------------------------------------- *
            l_ii = 0;
            // Linear scan that returns the first generator whose p_name equals l_name exactly,
            // case included, so later duplicates are never reached. For example, with names "A",
            // "B", "B", a search for "B" returns the item at index 1, and a search for "b" returns
            // null.
            for (; l_ii < l_anzahl; l_ii = l_ii + 1)
            {
                l_fb_generator2 = null;
                l_fb_generator2 = this[l_ii];

                //
                if (l_fb_generator2.p_name == l_name)
                {
                    //
                    l_fb_generator = null;
                    l_fb_generator = l_fb_generator2;
                    break;
                }
            }
            l_ii = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
            }
            //
            //#### Ergebnis-Rückgabe ### ####
            l_fb_generator2 = null;
            return l_fb_generator;
        }
        //
        //##  p_v_add  ####
        internal void p_v_add(cls_fb_generator l_fb_generator)
        {
            cls_startwerte.p_v_default();
            // Appends without checking for an existing generator of the same name.
            this.Add(l_fb_generator);
        }
        //
        //##  p_v_remove  ####
        internal void p_v_remove(cls_fb_generator l_fb_generator)
        {
            cls_startwerte.p_v_default();
            int l_ii = 0;
            //
            //--  try -------------------------------------------------------------- * 
            try
            {
                l_ii = l_ii + 1;
                // cls_fb_generator does not override Equals, so Remove drops the first entry that
                // is this same object and keeps any other instance with the same name. An object
                // not in the list leaves it unchanged.
                this.Remove(l_fb_generator);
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
