/*
 * Context-menu, window, SQL-log and database-maintenance actions, all built on one shape: argument
 * checks feed the shared stop flag cls_statics.p_eigenschaften.p_stop, and the work runs in a for
 * loop that executes once, so break jumps to the common end. Database actions record their program
 * function with cls_code.p_v_funktion_setzen, call a matching method on cls_fb_datenbank, and
 * afterwards reset to none with sub-function datenbank_schliessen, whether or not the work
 * succeeded. A false result becomes a stop through cls_stop.p_f_err. The context-menu variants
 * enable show-data, create-records or show-columns entries by object type and grid mode.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.IO;
using System.Windows.Forms;

namespace ns_gartaria
{
   #region cls_menue_code
   internal partial class cls_menue_code
   {
      #region cms_funktionen

      #region p_f_km_basis_funktionen_aktivieren
      /// <summary>
      /// ###
      /// </summary>
      /// <param name="l_cms"></param>
      /// <param name="l_dgv_modus"></param>
      /// <returns></returns>
      internal static bool p_f_km_basis_funktionen_aktivieren_v2(ContextMenuStrip l_cms, pc_enum.dgv_modus l_dgv_modus)
      {
         // Enables entries of l_cms for the table or view object held in l_cms.Tag, unless a grid
         // window for that object and mode is already open or still undisposed; returns true
         // whenever the argument check passes, regardless of whether any entry was enabled.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         frm_dgv l_frm_dgv = null;
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;
         byte l_switch = 0;
         //#######################

         l_b = false;

         // With l_schleife at 1 the check loop runs once; a break inside it skips any remaining
         // checks.
         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            cls_statics.p_eigenschaften.p_dummy = "hier nicht";

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // l_max_fehler numbers the checks, so a null menu reports "1" to cls_stop.p_f_err,
            // whose result becomes the stop flag.
            if (l_cms == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

         }
         l_goto = 0;
         // A limit of 0 makes the work loop's test 1 == 0 fail at once, so nothing is enabled and
         // false is returned.
         if (cls_statics.p_eigenschaften.p_stop == true) { l_schleife = 0; }

         l_switch = 1;
         // In the work loop each break acts as an early return; l_b is already true by then.
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            l_b = true;

            //#######################
            //### form ermittlen
            if (l_dgv_modus == pc_enum.dgv_modus.daten)
            {
               // Exact runtime-type comparison: a subclass of these three types selects no form
               // here, while the `is` tests further down do match subclasses. GetType is called on
               // l_cms.Tag, so the Tag must be set.
               if (l_cms.Tag.GetType() == (typeof(cls_fb_system_tabelle)))
               {
                  l_frm_dgv = ((cls_fb_system_tabelle)l_cms.Tag).p_frm_dgv_daten;
               }
               else if (l_cms.Tag.GetType() == (typeof(cls_fb_user_tabelle)))
               {
                  l_frm_dgv = ((cls_fb_user_tabelle)l_cms.Tag).p_frm_dgv_daten;
               }
               else if (l_cms.Tag.GetType() == (typeof(cls_fb_view)))
               {
                  l_frm_dgv = ((cls_fb_view)l_cms.Tag).p_frm_dgv_daten;
               }
            }
            else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
            {
               if (l_cms.Tag.GetType() == (typeof(cls_fb_system_tabelle)))
               {
                  l_frm_dgv = ((cls_fb_system_tabelle)l_cms.Tag).p_frm_dgv_spalten;
               }
               else if (l_cms.Tag.GetType() == (typeof(cls_fb_user_tabelle)))
               {
                  l_frm_dgv = ((cls_fb_user_tabelle)l_cms.Tag).p_frm_dgv_spalten;
               }
               else if (l_cms.Tag.GetType() == (typeof(cls_fb_view)))
               {
                  l_frm_dgv = ((cls_fb_view)l_cms.Tag).p_frm_dgv_spalten;
               }
            }
            //#######################

            //#######################
            //### sonst muss nichts weiter aktiviert werden
            if (l_frm_dgv == null)
            {
               // No grid window is known: enable the entry for the Tag's type and leave the loop.
               // For a user table both show-data and create-records are enabled, each only if its
               // key exists, and the break is unconditional; for the other types the break happens
               // only when the key is found, otherwise control falls through to the checks and the
               // enabling section below.
               if (l_dgv_modus == pc_enum.dgv_modus.daten)
               {
                  if (l_cms.Tag is cls_fb_system_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                     {
                        l_cms.Items["Daten anzeigen ..."].Enabled = true;
                        // Without this key, control continues downward and the enabling section
                        // tests the same key again.
                        break;
                     }
                  }
                  else if (l_cms.Tag is cls_fb_user_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                     {
                        l_cms.Items["Daten anzeigen ..."].Enabled = true;
                     }

                     if (l_cms.Items.ContainsKey("Datensätze anlegen ..."))
                     {
                        l_cms.Items["Datensätze anlegen ..."].Enabled = true;
                     }
                     // A user table ends the loop here even when neither key exists in the menu.
                     break;
                  }
                  else if (l_cms.Tag is cls_fb_view)
                  {
                     if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                     {
                        l_cms.Items["Daten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
               }
               else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
               {
                  if (l_cms.Tag is cls_fb_system_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                     {
                        l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
                  else if (l_cms.Tag is cls_fb_user_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                     {
                        l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
                  else if (l_cms.Tag is cls_fb_view)
                  {
                     if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                     {
                        l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
               }
            }
            // A window that is currently shown ends the loop without touching the menu entries.
            if (l_frm_dgv != null)
            {
               if (l_frm_dgv.Visible == true)
               {
                  break;
               }
            }
            // A hidden but undisposed window also ends the loop; the enabling section is reached
            // only with a null form whose branch above did not break, or with a disposed form.
            if (l_frm_dgv != null)
            {
               if (l_frm_dgv.IsDisposed == false)
               {
                  break;
               }
            }
            //#######################

            //#######################
            //### positionen aktivieren
            if (l_dgv_modus == pc_enum.dgv_modus.daten)
            {
               // Same enabling rules as the null-form branch, applied when the form is disposed or
               // the earlier branch found no matching key.
               if (l_cms.Tag is cls_fb_system_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                  {
                     l_cms.Items["Daten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
               else if (l_cms.Tag is cls_fb_user_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                  {
                     l_cms.Items["Daten anzeigen ..."].Enabled = true;
                  }

                  if (l_cms.Items.ContainsKey("Datensätze anlegen ..."))
                  {
                     l_cms.Items["Datensätze anlegen ..."].Enabled = true;
                  }
                  break;
               }
               else if (l_cms.Tag is cls_fb_view)
               {
                  if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                  {
                     l_cms.Items["Daten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
            }
            else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
            {
               if (l_cms.Tag is cls_fb_system_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                  {
                     l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
               else if (l_cms.Tag is cls_fb_user_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                  {
                     l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
               else if (l_cms.Tag is cls_fb_view)
               {
                  if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                  {
                     l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
            }
            //#######################

         }
         l_switch = 0;
         l_frm_dgv = null;

         // True as soon as the work loop has started, even if no entry was enabled.
         return l_b;
      }
      #endregion

      #region p_f_km_basis_funktionen_aktivieren_v3
      /// <summary>
      /// ###
      /// </summary>
      /// <param name="l_tag_objekt"></param>
      /// <param name="l_cms"></param>
      /// <param name="l_dgv_modus"></param>
      /// <returns></returns>
      internal static bool p_f_km_basis_funktionen_aktivieren_v3(
                          object l_tag_objekt,
                          ContextMenuStrip l_cms, pc_enum.dgv_modus l_dgv_modus)
      {
         // Same enabling as the v2 variant, but the grid window is looked up from the separate
         // l_tag_objekt argument with `is` tests, so subclasses of the three types also select
         // their form.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         frm_dgv l_frm_dgv = null;
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;
         byte l_switch = 0;
         //#######################

         l_b = false;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A null l_tag_objekt reports "1"; the null-menu check below reports "2" and is
            // skipped once the stop flag is set.
            if (l_tag_objekt == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_cms == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################
         }
         l_goto = 0;
         if (cls_statics.p_eigenschaften.p_stop == true) { l_schleife = 0; }

         l_switch = 1;
         // Runs once unless a check set the stop flag.
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            l_b = true;

            //#######################
            //### form ermittlen
            if (l_dgv_modus == pc_enum.dgv_modus.daten)
            {
               if (l_tag_objekt is cls_fb_system_tabelle)
               {
                  l_frm_dgv = ((cls_fb_system_tabelle)l_tag_objekt).p_frm_dgv_daten;
               }
               else if (l_tag_objekt is cls_fb_user_tabelle)
               {
                  l_frm_dgv = ((cls_fb_user_tabelle)l_tag_objekt).p_frm_dgv_daten;
               }
               else if (l_tag_objekt is cls_fb_view)
               {
                  l_frm_dgv = ((cls_fb_view)l_tag_objekt).p_frm_dgv_daten;
               }
            }
            else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
            {
               if (l_tag_objekt is cls_fb_system_tabelle)
               {
                  l_frm_dgv = ((cls_fb_system_tabelle)l_tag_objekt).p_frm_dgv_spalten;
               }
               else if (l_tag_objekt is cls_fb_user_tabelle)
               {
                  l_frm_dgv = ((cls_fb_user_tabelle)l_tag_objekt).p_frm_dgv_spalten;
               }
               else if (l_tag_objekt is cls_fb_view)
               {
                  l_frm_dgv = ((cls_fb_view)l_tag_objekt).p_frm_dgv_spalten;
               }
            }
            //#######################

            //#######################
            //### sonst muss nichts weiter aktiviert werden
            if (l_frm_dgv == null)
            {
               if (l_dgv_modus == pc_enum.dgv_modus.daten)
               {
                  // The entry branches test l_cms.Tag, except the user-table case in data mode,
                  // which tests l_tag_objekt; so the menu's own Tag decides which entries are
                  // enabled, while the window lookup above used l_tag_objekt.
                  if (l_cms.Tag is cls_fb_system_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                     {
                        l_cms.Items["Daten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
                  else if (l_tag_objekt is cls_fb_user_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                     {
                        l_cms.Items["Daten anzeigen ..."].Enabled = true;
                     }

                     if (l_cms.Items.ContainsKey("Datensätze anlegen ..."))
                     {
                        l_cms.Items["Datensätze anlegen ..."].Enabled = true;
                     }
                     // Unconditional, as in v2: a user-table object ends the loop even when
                     // neither key exists.
                     break;
                  }
                  else if (l_cms.Tag is cls_fb_view)
                  {
                     if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                     {
                        l_cms.Items["Daten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
               }
               else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
               {
                  if (l_cms.Tag is cls_fb_system_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                     {
                        l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
                  else if (l_cms.Tag is cls_fb_user_tabelle)
                  {
                     if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                     {
                        l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
                  else if (l_cms.Tag is cls_fb_view)
                  {
                     if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                     {
                        l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                        break;
                     }
                  }
               }
            }
            // A visible window, or a hidden one that is not disposed, ends the loop without
            // enabling anything, as in v2.
            if (l_frm_dgv != null)
            {
               if (l_frm_dgv.Visible == true)
               {
                  break;
               }
            }
            if (l_frm_dgv != null)
            {
               if (l_frm_dgv.IsDisposed == false)
               {
                  break;
               }
            }
            //#######################

            //#######################
            //### positionen aktivieren
            if (l_dgv_modus == pc_enum.dgv_modus.daten)
            {
               if (l_cms.Tag is cls_fb_system_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                  {
                     l_cms.Items["Daten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
               else if (l_cms.Tag is cls_fb_user_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                  {
                     l_cms.Items["Daten anzeigen ..."].Enabled = true;
                  }

                  if (l_cms.Items.ContainsKey("Datensätze anlegen ..."))
                  {
                     l_cms.Items["Datensätze anlegen ..."].Enabled = true;
                  }
                  break;
               }
               else if (l_cms.Tag is cls_fb_view)
               {
                  if (l_cms.Items.ContainsKey("Daten anzeigen ..."))
                  {
                     l_cms.Items["Daten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
            }
            else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
            {
               if (l_cms.Tag is cls_fb_system_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                  {
                     l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
               else if (l_cms.Tag is cls_fb_user_tabelle)
               {
                  if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                  {
                     l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
               else if (l_cms.Tag is cls_fb_view)
               {
                  if (l_cms.Items.ContainsKey("Spalten anzeigen ..."))
                  {
                     l_cms.Items["Spalten anzeigen ..."].Enabled = true;
                     break;
                  }
               }
            }
            //#######################

         }
         l_switch = 0;
         l_frm_dgv = null;

         // True whenever both arguments passed the checks.
         return l_b;
      }
      #endregion

      #region p_f_km_basis_funktionen_aktivieren_v4
      /// <summary>
      /// ###
      /// </summary>
      /// <param name="l_fb_tabelle_basis"></param>
      /// <param name="l_cms"></param>
      /// <param name="l_dgv_modus"></param>
      /// <returns></returns>
      internal static bool p_f_km_basis_funktionen_aktivieren_v4(
                          cls_fb_tabelle_basis l_fb_tabelle_basis,
                          ContextMenuStrip l_cms, pc_enum.dgv_modus l_dgv_modus)
      {
         // Enables entries without looking for an existing grid window: show-data in data mode,
         // plus create-records for a user table, or show-columns in column mode. The items are
         // read by key without ContainsKey, so l_cms must contain the keys for the chosen mode.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;
         byte l_switch = 0;
         //#######################

         l_b = false;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A null table object reports "1", a null menu "2".
            if (l_fb_tabelle_basis == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_cms == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################
         }
         l_goto = 0;
         if (cls_statics.p_eigenschaften.p_stop == true) { l_schleife = 0; }

         l_switch = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### positionen aktivieren
            if (l_dgv_modus == pc_enum.dgv_modus.daten)
            {
               l_cms.Items["Daten anzeigen ..."].Enabled = true;

               // `is` also accepts subclasses of cls_fb_user_tabelle; any other object gets only
               // the show-data entry.
               if (l_fb_tabelle_basis is cls_fb_user_tabelle)
               {
                  l_cms.Items["Datensätze anlegen ..."].Enabled = true;
               }
            }
            else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
            {
               l_cms.Items["Spalten anzeigen ..."].Enabled = true;
            }
            // Set for every mode, including one that is neither daten nor spalten, in which case
            // nothing is enabled but true is still returned.
            l_b = true;
            //#######################

         }
         l_switch = 0;
         return l_b;
      }
      #endregion

      #endregion

      #region info|schnellansicht|direktfenster

      #region p_v_info_anzeigen
      /// <summary>
      /// ###
      /// </summary>
      /// <param name="l_fb_datenbank"></param>
      /// <param name="l_info_modus"></param>
      internal static void p_v_info_anzeigen(
                           cls_fb_datenbank l_fb_datenbank,
                           pc_enum.info_modus l_info_modus)
      {
         // Hands the database and mode straight to cls_msgbox.p_f_info_anzeigen with null as its
         // third argument; no argument check and no program-function bookkeeping happen here.
         cls_startwerte.p_v_default();

         cls_msgbox.p_f_info_anzeigen(l_fb_datenbank, l_info_modus, null);
      }
      #endregion

      #region p_v_direktfenster
      /// <summary>
      /// ###
      /// </summary>
      /// <param name="l_fb_datenbank"></param>
      internal static void p_v_direktfenster(cls_fb_datenbank l_fb_datenbank)
      {
         // Opens the direct-input window owned by the database object, creating it when missing or
         // disposed, initialising it and showing it only if it is hidden.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;
         byte l_switch = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A null database reports "1"; the resulting stop zeroes the limit so the work loop
            // never runs.
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################
         }

         l_goto = 0;

         if (cls_statics.p_eigenschaften.p_stop == true) { l_schleife = 0; }

         l_switch = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            // Recorded before initialisation, because the initialiser below receives the shared
            // current program function read from cls_statics.p_eigenschaften.
            cls_code.p_v_funktion_setzen(
                                    pc_enum.programm_funktion.direkteingabe, 
                                    pc_enum.sub_funktion.none, 
                                    l_fb_datenbank);

            if (l_fb_datenbank.p_frm_direktfenster != null)
            {
               // A closed form is disposed and cannot be shown again, so a fresh frm_direkteingabe
               // takes its place.
               if (l_fb_datenbank.p_frm_direktfenster.IsDisposed == true)
               {
                  l_fb_datenbank.p_frm_direktfenster = null;
                  l_fb_datenbank.p_frm_direktfenster = new frm_direkteingabe();
               }
            }
            
            // Covers the first call, when no window has been created yet.
            if (l_fb_datenbank.p_frm_direktfenster == null)
            {
               l_fb_datenbank.p_frm_direktfenster = null;
               l_fb_datenbank.p_frm_direktfenster = new frm_direkteingabe();
            }

            l_b = false;
            // A false result reports "2" (the null check was "1") and the break below keeps the
            // window from being shown.
            l_b = l_fb_datenbank.p_f_direktfenster_initialisieren(
                            cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion);
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_b == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            if (l_fb_datenbank.p_frm_direktfenster != null)
            {
               // Only a hidden window gets its title and is shown, so repeated menu calls leave an
               // open one as it is. Example: Database "C:\db\lager.fdb" gives the title "GartaRia
               // - Direkteingabe - C:\db\lager.fdb".
               if (l_fb_datenbank.p_frm_direktfenster.Visible == false)
               {
                  l_fb_datenbank.p_frm_direktfenster.p_frm_titel =
                                          "GartaRia - Direkteingabe" + " - " +
                                          l_fb_datenbank.p_fb_connection_string_builder.Database;

                  // Show is non-modal and returns at once, so the program function is reset below
                  // right after the window appears, not when it closes.
                  l_fb_datenbank.p_frm_direktfenster.Show();
               }
            }
         }

         l_goto = 0;

         // Runs on every path, including a null database or a failed initialisation, passing
         // l_fb_datenbank as it is, possibly null.
         cls_code.p_v_funktion_setzen(
                                 pc_enum.programm_funktion.none, 
                                 pc_enum.sub_funktion.datenbank_schliessen, 
                                 l_fb_datenbank);
      }
      #endregion

      #region p_v_schnellansicht
      /// <summary>
      /// ###
      /// </summary>
      /// <param name="l_fb_datenbank"></param>
      internal static void p_v_schnellansicht(cls_fb_datenbank l_fb_datenbank)
      {
         // Shows the database's quick-view window, rebuilding it through
         // p_f_schnellansicht_initialisieren when absent or disposed; here the null check and the
         // work share one loop pass.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // On a null database the break right after this check leaves before any member of it
            // is read.
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            if (l_fb_datenbank.p_frm_schnellansicht == null)
            {
               // A missing window is initialised before its IsDisposed state is read below.
               l_fb_datenbank.p_f_schnellansicht_initialisieren();
            }

            // A window closed earlier is disposed and cannot be shown again, so it is initialised
            // anew.
            if (l_fb_datenbank.p_frm_schnellansicht.IsDisposed == true)
            {
               l_fb_datenbank.p_f_schnellansicht_initialisieren();
            }

            if (l_fb_datenbank.p_frm_schnellansicht != null)
            {
               if (l_fb_datenbank.p_frm_schnellansicht.Visible == false)
               {
                  // The program function is recorded only when the window is about to be shown,
                  // not when it is already visible.
                  cls_code.p_v_funktion_setzen(
                                 pc_enum.programm_funktion.schnellansicht, 
                                 pc_enum.sub_funktion.none,
                                 l_fb_datenbank);

                  l_fb_datenbank.p_frm_schnellansicht.p_frm_titel =
                                    "GartaRia - Schnellansicht" + " - " +
                                    l_fb_datenbank.p_fb_connection_string_builder.Database;

                  // Non-modal, so the reset after the loop follows immediately.
                  l_fb_datenbank.p_frm_schnellansicht.Show();
               }
            }
         }
         l_goto = 0;

         // Runs after every path, including a null-database stop.
         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.datenbank_schliessen,
                     l_fb_datenbank);

      }
      #endregion

      #endregion

      #region log

      #region p_v_fb_sql_log_schreiben
      /// <summary>
      /// ###
      /// </summary>
      /// <param name="l_fb_datenbank"></param>
      internal static void p_v_fb_sql_log_schreiben(cls_fb_datenbank l_fb_datenbank)
      {
         // Writes the collected SQL statements of l_fb_datenbank to the log through
         // cls_sql_loggen, but only when the SQL-history setting is on and the list is non-empty.
         // Neither l_fb_datenbank nor its list is checked, so both must be non-null.
         cls_startwerte.p_v_default();

         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.sql_log_schreiben,
                     pc_enum.sub_funktion.none,
                     null);

         if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true)
         {
            if (l_fb_datenbank.p_liste_sql_strings.Count > 0)
            {
               // Marks a write in progress; both exit paths below clear it again, so it does not
               // stay set after this method.
               cls_statics.p_eigenschaften.p_datei_wird_geschrieben = true;

               cls_sql_loggen.p_v_sql_log_schreiben(
                                 l_fb_datenbank,
                   l_fb_datenbank.p_liste_sql_strings);

               // On a stop the list is kept, so its statements stay pending for a later write.
               if (cls_statics.p_eigenschaften.p_stop == true)
               {
                  cls_statics.p_eigenschaften.p_datei_wird_geschrieben = false;
                  cls_code.p_v_funktion_setzen(
                              pc_enum.programm_funktion.none,
                              pc_enum.sub_funktion.none,
                              null);
                  return;
               }

               // A fresh empty list means statements already written are not written again by the
               // next call.
               l_fb_datenbank.p_liste_sql_strings = null;
               l_fb_datenbank.p_liste_sql_strings = new cls_text_liste();

               System.Threading.Thread.Sleep(200);

               // The confirmation appears only after a write that raised no stop.
               cls_msgbox.p_f_frm_msgbox_information_ok(
                                 "Die Datei wurde erfolgreich geschrieben.", true, null, false);

               cls_statics.p_eigenschaften.p_datei_wird_geschrieben = false;
            }
         }

         // Reached when the setting is off, the list is empty or the write succeeded; in each case
         // the program function returns to none.
         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.none,
                     null);
      }
      #endregion

      #region p_v_fb_sql_log_oeffnen
      /// <summary>
      /// ###
      /// </summary>
      internal static void p_v_fb_sql_log_oeffnen(cls_fb_datenbank l_fb_datenbank)
      {
         // Opens the SQL log of l_fb_datenbank after flushing pending statements, so the opened
         // log includes them.
         cls_startwerte.p_v_default();

         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.sql_log_oeffnen,
                     pc_enum.sub_funktion.none, 
                     null);

         // Pending statements go through p_v_fb_sql_log_schreiben; when the history setting is off
         // that call writes nothing and the list stays as it is.
         if (l_fb_datenbank.p_liste_sql_strings.Count > 0)
         {
            p_v_fb_sql_log_schreiben(l_fb_datenbank);

            // No reset of its own is needed on this return, because p_v_fb_sql_log_schreiben sets
            // the program function back to none on each of its paths.
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }
         }

         // Runs whether or not anything was pending.
         cls_sql_loggen.p_v_sql_log_oeffnen(l_fb_datenbank);

         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.none,
                     null);
      }
      #endregion

      #endregion

      #region datenbank


      #region p_v_fb_db_reparieren
      /// <summary>
      /// ###
      /// </summary>
      internal static void p_v_fb_db_reparieren(cls_fb_datenbank l_fb_datenbank)
      {
         // Runs the repair of l_fb_datenbank through p_f_fb_db_reparieren in one loop pass: a null
         // database reports "1", a false result "2", and either one sets the stop flag from
         // cls_stop.p_f_err.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.datenbank_reparieren,
                     pc_enum.sub_funktion.none,
                     l_fb_datenbank);

            l_b = false;
            l_b = l_fb_datenbank.p_f_fb_db_reparieren();

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_b == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

         }
         l_goto = 0;

         // Resets the program function with sub-function datenbank_schliessen whether the repair
         // ran, failed or was skipped.
         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.datenbank_schliessen,
                     l_fb_datenbank);
      }
      #endregion

      #region p_v_fb_db_bereinigen
      /// <summary>
      /// ###
      /// </summary>
      internal static void p_v_fb_db_bereinigen(cls_fb_datenbank l_fb_datenbank)
      {
         // Same flow as the repair action, with program function datenbank_bereinigen and
         // p_f_fb_db_bereinigen as the work step.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.datenbank_bereinigen,
                     pc_enum.sub_funktion.none,
                     l_fb_datenbank);

            l_b = false;
            l_b = l_fb_datenbank.p_f_fb_db_bereinigen();

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A failed clean-up reports "2".
            if (l_b == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

         }
         l_goto = 0;

         // Reset runs in every case, as after the repair.
         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.datenbank_schliessen,
                     l_fb_datenbank);
      }
      #endregion

      #region p_v_fb_db_konvertieren
      /// <summary>
      /// ###
      /// </summary>
      internal static void p_v_fb_db_konvertieren(cls_fb_datenbank l_fb_datenbank)
      {
         // Same flow as the repair action, with program function datenbank_konvertieren and
         // p_f_fb_db_konvertieren as the work step.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.datenbank_konvertieren,
                     pc_enum.sub_funktion.none,
                     l_fb_datenbank);

            l_b = false;
            l_b = l_fb_datenbank.p_f_fb_db_konvertieren();

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A failed conversion reports "2".
            if (l_b == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

         }
         l_goto = 0;

         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.datenbank_schliessen,
                     l_fb_datenbank);
      }
      #endregion

      #region p_v_fb_db_ods_version_ermitteln
      /// <summary>
      /// ###
      /// </summary>
      internal static void p_v_fb_db_ods_version_ermitteln(cls_fb_datenbank l_fb_datenbank)
      {
         // Determines the on-disk structure version of l_fb_datenbank through
         // p_f_fb_db_ods_version_ermitteln, but only for a database given by a path that can be
         // found on this machine; other cases get a warning and no stop.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         string l_str = null;
         bool l_b = false;
         bool l_exists = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

            cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.datenbank_ods_version_ermitteln,
                     pc_enum.sub_funktion.none,
                     l_fb_datenbank);

            // Starts empty; any text added below marks the database as not analysable.
            l_str = string.Empty;

            // An alias names no file path, so there is nothing to look at locally.
            if (l_fb_datenbank.p_ist_datenbank_alias == true)
            {
               l_str = l_str + "Eine Datenbank, die mit einem 'Alias' angegeben ist," + Environment.NewLine;
               l_str += "kann nicht analysiert werden.";
            }
            else
            {
               // With FbServerType.Default the connection goes through a Firebird server and
               // Database is a path there; File.Exists tells whether that path also exists here.
               // Embedded connections skip the test. Example: "C:\data\a.fdb" present on this
               // machine passes; otherwise the warning is built.
               if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Default)
               {
                  l_exists = false;
                  l_exists = File.Exists(l_fb_datenbank.p_fb_connection_string_builder.Database);

                  if (l_exists == false)
                  {
                     l_str = l_str + "Eine Datenbank, die nicht auf dem lokalen Rechner liegt" + Environment.NewLine;
                     l_str += "kann nicht analysiert werden.";
                  }
               }
            }

            // A non-empty message means no analysis: warn and leave the loop without setting the
            // stop flag, so the method ends normally with the usual reset.
            if (string.IsNullOrEmpty(l_str) == false)
            {
               cls_msgbox.p_f_frm_msgbox_warnung_ok(l_str, true, null);

               break;
            }

            l_b = false;
            l_b = l_fb_datenbank.p_f_fb_db_ods_version_ermitteln();

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A failed version lookup reports "2".
            if (l_b == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################

         }
         l_goto = 0;

         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.datenbank_schliessen,
                     l_fb_datenbank);
      }
      #endregion

      #region p_v_fb_db_intern_bereinigen
      /// <summary>
      /// ###
      /// </summary>
      internal static void p_v_fb_db_intern_bereinigen(cls_fb_datenbank l_fb_datenbank)
      {
         // Calls p_f_fb_db_intern_bereinigen under program function datenbank_bereinigen, the same
         // function the plain clean-up action records; here the null check and the work sit in two
         // separate loops.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;
         byte l_switch = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################
         }

         l_goto = 0;

         // A stop from the null check zeroes the limit so the work loop does not run.
         if (cls_statics.p_eigenschaften.p_stop == true) { l_schleife = 0; }

         l_switch = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.datenbank_bereinigen,
                     pc_enum.sub_funktion.none,
                     l_fb_datenbank);

            l_b = false;
            l_b = l_fb_datenbank.p_f_fb_db_intern_bereinigen();

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A failed internal clean-up reports "2".
            if (l_b == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################
         }

         l_goto = 0;

         // Reset runs in every case.
         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.datenbank_schliessen,
                     l_fb_datenbank);
      }
      #endregion

      #region p_v_fb_db_verbindung_info
      /// <summary>
      /// ###
      /// </summary>
      internal static void p_v_fb_db_verbindung_info(cls_fb_datenbank l_fb_datenbank)
      {
         // Shows connection information through p_f_fb_db_verbindung_info with the same two-loop
         // flow, recording datenbank_info while it runs.
         cls_startwerte.p_v_default();

         //#######################
         //### deklarationsteil
         bool l_b = false;
         int l_max_fehler = 0;
         byte l_schleife = 0;
         byte l_goto = 0;
         byte l_switch = 0;

         l_schleife = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            if (l_fb_datenbank == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################
         }

         l_goto = 0;

         // A stop from the null check zeroes the limit so the work loop does not run.
         if (cls_statics.p_eigenschaften.p_stop == true) { l_schleife = 0; }

         l_switch = 1;
         for (l_goto = 1; l_goto == l_schleife; l_goto++)
         {
            cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.datenbank_info,
                     pc_enum.sub_funktion.none,
                     l_fb_datenbank);

            l_b = false;
            l_b = l_fb_datenbank.p_f_fb_db_verbindung_info();

            //#######################
            //### fehlerprüfung
            l_max_fehler = l_max_fehler + 1;
            // A false result reports "2".
            if (l_b == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                           string.Format("{0}", l_max_fehler));
            }

            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            //#######################
         }

         l_goto = 0;

         // Reset runs in every case.
         cls_code.p_v_funktion_setzen(
                     pc_enum.programm_funktion.none,
                     pc_enum.sub_funktion.datenbank_schliessen,
                     l_fb_datenbank);
      }
      #endregion

      #endregion
   }
   #endregion
}
