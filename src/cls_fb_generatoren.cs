/*
 * Keeps a list of cls_fb_generator objects, with an optional tree node, and offers lookup by name,
 * add and remove. Lookup and add work directly on the list; remove passes any exception to
 * cls_try.p_f_err instead of letting it leave the method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    internal class cls_fb_generatoren : List<cls_fb_generator>
    {
        #region Properties

        internal System.Windows.Forms.TreeNode p_tn_fb_generatoren { get; set; } = null;
        #endregion Properties

        #region Methods
        #region Konstruktoren
        internal cls_fb_generatoren()
        {
        }
        #endregion Konstruktoren

        /// <summary>
        /// Scans the list in order and returns the first generator whose p_name equals l_name by
        /// exact, case-sensitive string comparison. It returns null for a null or empty name, an
        /// empty list, or no match.
        /// </summary>
        internal cls_fb_generator p_f_item(string l_name)
        {
            cls_fb_generator e_f_item = null;
            cls_fb_generator v_generator = null;
            int v_count = 0;
            int i = 0;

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
            i = 0;
            for (; i < v_count; i = checked(i + 1))
            {
                v_generator = null;
                v_generator = this[i];
                if (v_generator.p_name == l_name)
                {
                    e_f_item = null;
                    e_f_item = v_generator;
                    break;
                }
            }
            i = 0;
            v_generator = null;
            return e_f_item;
        }

        internal void p_v_add(cls_fb_generator l_generator)
        {
            // Nothing checks for null or duplicates here, so p_f_item will only ever find the
            // first of two equal names.
            this.Add(l_generator);
        }

        internal void p_v_remove(cls_fb_generator l_generator)
        {
            int v_stelle = 0;

            try
            {
                // v_stelle becomes 1 before Remove, so an error report names that step. A
                // generator not in the list is not an error, because List.Remove then just returns
                // false.
                v_stelle = checked(v_stelle + 1);
                this.Remove(l_generator);
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", v_stelle));
            }
        }

        #endregion Methods
    }
}
