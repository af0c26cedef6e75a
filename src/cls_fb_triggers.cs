/*
 * Keeps the triggers of one table as a list, bound by p_f_initialisieren to a database object and
 * a table object, with an optional tree node. Initialisation checks both arguments and only stores
 * them when the shared stop flag cls_statics.p_eigenschaften.p_stop is not set after the checks.
 * Lookup by name, add and remove work on the list itself, and remove passes any exception to
 * cls_try.p_f_err.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    internal class cls_fb_triggers : List<cls_fb_trigger>
    {
        #region Properties
        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = null;

        internal System.Windows.Forms.TreeNode p_tn_fb_triggers { get; set; } = null;
        #endregion Properties

        #region Methods
        #region constructors
        internal cls_fb_triggers()
        {
        }
        #endregion constructors

        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            bool e_f_initialisieren = false;
            int v_stelle = 0;
            byte b_schleife = 0;
            byte b_exit = 0;
            byte b = 0;

            e_f_initialisieren = false;
            b_schleife = 1;
            // b_exit starts at 1, equal to b_schleife, so the body runs exactly once; after one
            // pass b_exit is 2 and the loop ends. Each failed check can use break to skip the rest
            // of the block.
            for (b_exit = 1; b_exit == b_schleife; b_exit = (byte)(b_exit + 1))
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                // v_stelle numbers the checks: 1 for the database argument and 2 for the table
                // argument, and that number goes into the error text.
                v_stelle++;
                if (l_fb_datenbank == null)
                {
                    // A null argument stores the result of cls_stop.p_f_err in the shared stop
                    // flag, and the next line reads that flag to leave the block.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, this + " - " + v_stelle);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                v_stelle++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, this + " - " + v_stelle);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            b_exit = 0;
            // With the flag set, b_schleife becomes 0, so the next loop (b starts at 1) never
            // runs. Both properties then stay as they were and the method returns false.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                b_schleife = 0;
            }

            // This block runs once, only when no check stopped. Both references are stored and the
            // method returns true.
            for (b = 1; b == b_schleife; b = (byte)(b + 1))
            {
                this.p_fb_datenbank = null;
                this.p_fb_datenbank = l_fb_datenbank;
                this.p_fb_tabelle_basis = null;
                this.p_fb_tabelle_basis = l_fb_tabelle_basis;
                e_f_initialisieren = true;
            }
            b = 0;

            return e_f_initialisieren;
        }

        /// <summary>
        /// Works like the generator lookup: it returns the first trigger whose p_name exactly
        /// equals l_name, or null for an empty name, an empty list or no match.
        /// </summary>
        internal cls_fb_trigger p_f_item(string l_name)
        {
            cls_fb_trigger e_f_item = null;
            cls_fb_trigger v_fb_trigger = null;
            int v_count = 0;
            int s = 0;

            if (string.IsNullOrEmpty(l_name))
            {
                return e_f_item;
            }
            if (this.Count == 0)
            {
                return e_f_item;
            }

            v_count = 0;
            v_count = this.Count;
            s = 0;
            for (; s < v_count; s = checked(s + 1))
            {
                v_fb_trigger = null;
                v_fb_trigger = this[s];
                if (v_fb_trigger.p_name == l_name)
                {
                    e_f_item = null;
                    e_f_item = v_fb_trigger;
                    break;
                }
            }
            s = 0;
            v_fb_trigger = null;
            return e_f_item;
        }

        internal void p_v_add(cls_fb_trigger l_fb_trigger)
        {
            this.Add(l_fb_trigger);
        }

        internal void p_v_remove(cls_fb_trigger l_fb_trigger)
        {
            int s = 0;

            try
            {
                // s marks the step reported on error. A trigger that is not in the list is left
                // alone without an exception.
                s = checked(s + 1);
                this.Remove(l_fb_trigger);
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", s));
            }
        }

        #endregion Methods
    }
}
