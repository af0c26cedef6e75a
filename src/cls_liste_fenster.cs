/*
 * Holds a list of Windows Forms windows and finds one of them by its Name property.
 */
using System;
using System.Collections.Generic;

namespace ns_gartaria
{
    class cls_liste_fenster : List<System.Windows.Forms.Form>
    {
        internal cls_liste_fenster()
        {
        }

        /// <summary>
        /// gibt das Fenster mit dem als parameter übergebenen Namen zurück
        /// </summary>
        /// <param name="l_fenster_name"></param>
        internal System.Windows.Forms.Form p_f_fenster_nach_name(string l_fenster_name)
        {
            cls_startwerte.p_v_default();

            System.Windows.Forms.Form l_f_fenster= null;
            Int32 l_zaehler = 0;
            Int32 l_anzahl = 0;
            System.Windows.Forms.Form l_returnwert = null;

            l_zaehler = 0;

            l_zaehler = 0;

            l_anzahl = this.Count;

            // The count is read once before the loop. Names are compared with ordinal,
            // case-sensitive equality, and the loop stops at the first match, so with duplicate
            // names the earliest-added window is returned. If nothing matches or the list is
            // empty, the result is null.
            for (int z_zaehler = 0; z_zaehler < l_anzahl; ++z_zaehler)
            {
                l_f_fenster= null;
                l_f_fenster= this[z_zaehler];

                if (l_f_fenster.Name == l_fenster_name)
                {
                    l_returnwert = null;
                    l_returnwert = l_f_fenster;
                    break;
                }
            }

            l_zaehler = 0;

            l_f_fenster= null;
            return l_returnwert;
        }
    }
}
