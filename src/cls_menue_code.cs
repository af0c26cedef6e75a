/*
 * Menu entry points for Firebird database and table actions. Each method first calls
 * cls_startwerte.p_v_default(). Most then record the running action through
 * cls_code.p_v_funktion_setzen and hand the real work to a worker class or to the cls_fb_datenbank
 * object, returning a bool for success. Control runs through a for loop whose condition holds only
 * once, so break works as an early exit from a single block. Failures go to cls_stop.p_f_err with
 * the running checkpoint number l_z, and its result is stored in the shared flag
 * cls_statics.p_eigenschaften.p_stop, which each later check reads. Most methods end by setting
 * the function to none with the sub-function datenbank_schliessen.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class cls_menue_code
    {
        #region  datenbankfunktionen in menü
        /// <summary>
        /// Asks cls_code_fb_verbindung whether any database in p_fb_datenbanken still has an open
        /// connection. If one does, it shows a warning and returns false; otherwise it returns
        /// true. It never records a program function.
        /// </summary>
        internal static bool p_f_fb_datenbanken_beenden()
        {
            cls_startwerte.p_v_default();

            string l_meldung_text = null;
            bool l_anzeigen = false;

            bool gf_fb_db_connection_open = false;


            // l_anzeigen stays false on the early return, so only reaching the last lines yields
            // true.
            l_anzeigen = false;

            //wenn eine datenbank verbindung offen ist, dann kommt eine meldung
            gf_fb_db_connection_open = cls_code_fb_verbindung.p_f_datenbank_verbindungen_noch_geoeffnet(cls_statics.p_eigenschaften.p_fb_datenbanken);

            // The three tests on the same flag run in order: build the text, show the warning,
            // return false. With no open connection all three are skipped.
            if (gf_fb_db_connection_open)
            {
                l_meldung_text = string.Empty;
                l_meldung_text += pc_txt.alle_offenen_db_schliessen;
            }

            if (gf_fb_db_connection_open)
            {
                cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung_text, true);
            }

            if (gf_fb_db_connection_open)
            {
                return l_anzeigen;
            }

            l_anzeigen = true;
            return l_anzeigen;
        }

        /// <summary>
        /// Runs the create-database routine of cls_code_fb_datenbank. Returns true only when that
        /// routine reports success and the stop flag is not set afterwards. break skips the
        /// l_gesendet assignment, while the function reset after the loop runs on every path.
        /// </summary>
        internal static bool p_f_fb_db_anlegen()
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            // With l_do_ende at 1, the condition s == l_do_ende holds only for s = 1. After s++
            // makes s 2 the loop ends, so the body runs at most once.
            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                // The action is recorded before the worker call and reset after the loop on every
                // path, including after break.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_anlegen, pc_enum.sub_funktion.none, null);

                f_ergebnis = false;

                //gui anlegen
                f_ergebnis = cls_code_fb_datenbank.p_f_fb_db_anlegen();
              
                // l_z counts checkpoints. Here it becomes 1, so a failed create reaches
                // cls_stop.p_f_err as the text "1".
                l_z++;
                if (f_ergebnis == false)
                {
                    // The value p_f_err returns is what ends up in p_stop. The next check decides
                    // on that flag, not on f_ergebnis directly.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                // Because this reads the shared flag, a stop flag set during the worker call also
                // ends the block, even when f_ergebnis is true.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_gesendet = true;
            }
            s = 0;
            // Runs after the loop, so it also runs when break left the block early.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);

            return l_gesendet;
        }

        /// <summary>
        /// Same single-pass flow as p_f_fb_db_anlegen, with the registration routine of
        /// cls_code_fb_datenbank as the only step. A failure there is checkpoint 1.
        /// </summary>
        internal static bool p_f_fb_db_registrieren()
        {
            cls_startwerte.p_v_default();

            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_registrieren, pc_enum.sub_funktion.none, null);

                f_ergebnis = false;

                //einfache registrierung
                f_ergebnis = cls_code_fb_datenbank.p_f_fb_db_registrieren();                
               
                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_gesendet = true;
            }
            s = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);

            return l_gesendet;
        }

        /// <summary>
        /// Same single-pass flow, with cls_code_fb_datenbank.p_f_fb_db_verbindung_definieren as the
        /// only step and checkpoint 1 for its failure.
        /// </summary>
        internal static bool p_f_fb_db_verbindung_definieren()
        {
            cls_startwerte.p_v_default();

            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_verbindung_definieren, pc_enum.sub_funktion.none, null);

                f_ergebnis = false;

                //gui ändern ,registrieren
                f_ergebnis = cls_code_fb_datenbank.p_f_fb_db_verbindung_definieren();                

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_gesendet = true;
            }
            s = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);

            return l_gesendet;
        }

        /// <summary>
        /// The database object goes to the worker as passed in. The action is recorded with null as
        /// its database argument, and the reset after the loop also passes null.
        /// </summary>
        internal static bool p_f_fb_db_verbindung_aendern(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_verbindung_aendern, pc_enum.sub_funktion.none, null);

                f_ergebnis = false;

                //gui ändern
                f_ergebnis = cls_code_fb_datenbank.p_f_fb_db_verbindung_aendern(l_fb_datenbank);                

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_gesendet = true;
            }
            s = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);

            return l_gesendet;
        }

        /// <summary>
        /// Two-phase pattern: a first one-pass loop only checks the argument. If that leaves p_stop
        /// set, l_do_ende becomes 0, the second loop's condition 1 == 0 is false, and the update is
        /// never attempted. On success an information box confirms the update before true is
        /// returned.
        /// </summary>
        internal static bool p_f_fb_db_aktualisieren(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                // Checkpoint 1 is the null check. A failed update in the second loop is checkpoint
                // 2.
                l_z++;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            s = 0;
            // Setting l_do_ende to 0 when the flag is set keeps the second loop, which calls
            // methods on l_fb_datenbank, from running.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_aktualisieren, pc_enum.sub_funktion.none, null);

                f_ergebnis = false;

                // The update itself is a method of the database object.
                f_ergebnis = l_fb_datenbank.p_f_fb_datenbank_aktualisieren();

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // The confirmation appears only after the stop check has passed, so a failed
                // update shows no success text.
                cls_msgbox.p_f_frm_msgbox_information_ok("Die Datenbank wurde aktualisiert.", true);

                l_gesendet = true;
            }
            s = 0;
            // Here the reset passes the database object along instead of null.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }

        /// <summary>
        /// Opens the first connection to the given database, then loads the table information of
        /// the first entry in p_fb_user_tabellen, if there is one. No reset follows the loop, so
        /// datenbank_verbinden_und_anzeigen stays recorded as the program function after this
        /// method returns.
        /// </summary>
        internal static bool p_f_fb_db_connection_open_first(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            s = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }
            // Runs only if the null check left p_stop unset. Checkpoint 2 is a failed
            // p_f_fb_db_connection_open_first call.
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_verbinden_und_anzeigen, pc_enum.sub_funktion.none, null);

                f_ergebnis = false;

                //verbindung zur datenbank erstmalig öffnen
                f_ergebnis = l_fb_datenbank.p_f_fb_db_connection_open_first();
                
                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // The Count test keeps index 0 from being read on a database with no user tables.
                // The result of reading the table information is not used for the return value.
                if (l_fb_datenbank.p_fb_user_tabellen.Count > 0)
                {
                    cls_code_fb_tabelle.p_f_fb_tabellen_informationen_auslesen(l_fb_datenbank.p_fb_user_tabellen[0]);
                }               

                l_gesendet = true;
            }
            s = 0;

            return l_gesendet;
        }

        /// <summary>
        /// Checks the database, then runs its p_f_fb_db_anmelden_als step in the same two-phase
        /// pattern. Checkpoint 1 is a null database, checkpoint 2 a failed p_f_fb_db_anmelden_als
        /// call.
        /// </summary>
        internal static bool p_f_fb_db_anmelden_als(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            s = 0;
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_anmelden_als, pc_enum.sub_funktion.none, null);

                f_ergebnis = false;

                // The step is a method of the database object. The action recorded just before
                // carries null, while the reset afterwards carries the database.
                f_ergebnis = l_fb_datenbank.p_f_fb_db_anmelden_als();                

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
               

                l_gesendet = true;
            }
            s = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }

        /// <summary>
        /// Checking and the work share one loop. When the null test sets the stop flag, the
        /// following check breaks before l_fb_datenbank is used. Checkpoints are 1 for a null
        /// database and 2 for a failed p_f_fb_db_trennen_komplett.
        /// </summary>
        internal static bool p_f_fb_db_trennen_komplett(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Unlike the database methods above, the action is recorded together with the
                // database object.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_trennen_komplett, pc_enum.sub_funktion.none, l_fb_datenbank);

                f_ergebnis = false;

                f_ergebnis = l_fb_datenbank.p_f_fb_db_trennen_komplett();

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }               

                l_gesendet = true;
            }
            s = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }

        /// <summary>
        /// Same one-loop shape as p_f_fb_db_trennen_komplett, calling
        /// p_f_fb_db_registrierung_entfernen on the database. Checkpoint 1 is a null database,
        /// checkpoint 2 a failed removal.
        /// </summary>
        internal static bool p_f_fb_db_registrierung_entfernen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_registrierung_entfernen, pc_enum.sub_funktion.none, l_fb_datenbank);

                f_ergebnis = false;

                f_ergebnis = l_fb_datenbank.p_f_fb_db_registrierung_entfernen();

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_gesendet = true;
            }
            s = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }

        /// <summary>
        /// Both loops use the counter i. The check loop runs while i equals s, which is fixed at 1.
        /// The work loop runs while i equals l_do_ende, which drops to 0 when the check set the
        /// stop flag. A failed p_f_fb_db_backup_erstellen_neu call first shows a warning that no
        /// backup was made, and is then recorded as checkpoint 2.
        /// </summary>
        internal static bool p_f_fb_db_backup_erstellen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();


            string l_msg = null;

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            byte i = 0;


            l_gesendet = false;
            l_do_ende = 1;

            // With s at 1, the condition i == s lets the check loop run once, the same way
            // l_do_ende does in the other methods.
            s = 1;
            for (i = 1; i == s; i++)
            {
                l_z++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }

            for (i = 1; i == l_do_ende; i++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datenbank_backup_erstellen, pc_enum.sub_funktion.none, l_fb_datenbank);

                //backup erstellen
                f_ergebnis = false;
                f_ergebnis = l_fb_datenbank.p_f_fb_db_backup_erstellen_neu();

                // The warning comes before p_f_err, so the user sees that the backup was skipped
                // before the stop handling runs.
                if (f_ergebnis == false)
                {
                    l_msg = string.Empty;
                    l_msg = "Es wurde kein Backup erstellt.";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_msg, true);
                }
                
                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_gesendet = true;                
            }
            i = 0;

            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }

        #endregion

        #region schnell ansicht tabelle
        /// <summary>
        /// Checks both arguments inside the work loop. A null database is checkpoint 1, a null or
        /// empty table name checkpoint 2, and a failed cls_code_schnellansicht call checkpoint 3.
        /// For example, a valid database with table name "" brings l_z to 2, and p_f_err receives
        /// "2".
        /// </summary>
        internal static bool p_f_schnellansicht(cls_fb_datenbank l_fb_datenbank, string l_tabelle_name)
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;
            l_z = 0;

            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                // The counter steps before every check, so each failure point in one pass gets its
                // own number.
                l_z++;
                if (String.IsNullOrEmpty(l_tabelle_name) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.schnellansicht, pc_enum.sub_funktion.none, l_fb_datenbank);

                //ansicht
                f_ergebnis = false;
                // Named arguments pass the database and table name through to the view routine
                // unchanged.
                f_ergebnis = cls_code_schnellansicht.p_f_schnellansicht(l_fb_datenbank: l_fb_datenbank, l_tabelle_name: l_tabelle_name);                

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }               

                l_gesendet = true;
            }
            s = 0;

            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }
        #endregion

        #region tabellen
        /// <summary>
        /// Creates a table through cls_code_fb_tabelle_anlegen, passing null where a table would go
        /// and tabelle_anlegen as the function. The result is only judged when p_abbruch is false;
        /// p_f_fb_tabelle_loeschen sets that flag when the user declines its question.
        /// </summary>
        internal static bool p_f_fb_tabelle_anlegen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;
            l_do_ende = 1;

            s = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            s = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }

            // Runs only when the check loop left the stop flag unset, because l_do_ende is then
            // still 1.
            for (s = 1; s == l_do_ende; s++)
            {
                //tabelle
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.tabelle_anlegen, pc_enum.sub_funktion.none, l_fb_datenbank);

                //tabelle anlegen
                f_ergebnis = false;
                f_ergebnis = cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen(l_fb_datenbank, null, pc_enum.programm_funktion.tabelle_anlegen);

                // Trace: f_ergebnis false with p_abbruch true skips this block, reaches l_gesendet
                // = true and returns true. With p_abbruch false, the same failure becomes
                // checkpoint 2, sets the stop flag through p_f_err and returns false.
                if (cls_statics.p_eigenschaften.p_abbruch == false)
                {
                    l_z++;
                    if (f_ergebnis == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }               

                l_gesendet = true;
            }
            s = 0;

            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }        
       
        /// <summary>
        /// Builds a new table from a CSV file through the cls_csv_import object held on the
        /// database. The importer is created and initialized only on first use, then kept in
        /// p_csv_import, so later calls reuse it and its settings. An empty separator is replaced
        /// by pc_txt.csv_trennzeichzen_default before the import runs.
        /// </summary>
        internal static bool p_f_fb_tabelle_aus_csv_datei(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            byte i = 0;


            l_gesendet = false;
            l_do_ende = 1;

            s = 1;
            for (i = 1; i == s; i++)
            {
                l_z++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }


            for (i = 1; i == l_do_ende; i++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.tabelle_aus_csv_datei, pc_enum.sub_funktion.none, l_fb_datenbank);

                // Checkpoint numbers shift with this branch. With a fresh importer, a failed
                // import is checkpoint 4 (check 1, initialization 2, importer test 3). With an
                // importer kept from before, the import is checkpoint 3.
                if (l_fb_datenbank.p_csv_import == null)
                {
                    l_fb_datenbank.p_csv_import = new cls_csv_import();


                    f_ergebnis = false;
                    // The new object is stored before initialization. If initialization fails, the
                    // object stays in p_csv_import, and the next call skips this branch.
                    f_ergebnis = l_fb_datenbank.p_csv_import.p_f_initialisieren(l_fb_datenbank);

                    l_z++;
                    if (f_ergebnis == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // Checks the importer again after the creation branch, so the separator and import
                // calls below have an object to work on.
                l_z++;
                if (l_fb_datenbank.p_csv_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // IsNullOrEmpty covers both an unset and an empty separator. A separator set by an
                // earlier call is kept.
                if (String.IsNullOrEmpty(l_fb_datenbank.p_csv_import.p_trennzeichen) == true)
                {
                    l_fb_datenbank.p_csv_import.p_trennzeichen = pc_txt.csv_trennzeichzen_default;
                }
               

                //tabelle aus csv datei anlegen
                f_ergebnis = false;
                // The import gets the running function so the importer knows it is creating a new
                // table from a file.
                f_ergebnis = l_fb_datenbank.p_csv_import.p_f_csv_import_neue_tabelle(pc_enum.programm_funktion.tabelle_aus_csv_datei);

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
               

                l_gesendet = true;
            }
            i = 0;

            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);

            return l_gesendet;
        }

        /// <summary>
        /// Exports one table's data to CSV through cls_code_export, passing the calling form along.
        /// The database for the recorded action is taken from the table object.
        /// </summary>
        internal static bool p_f_fb_tabelle_export_nach_csv_datei(cls_fb_tabelle_basis l_fb_tabelle_basis, Form l_form)
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            byte i = 0;


            l_gesendet = false;
            l_do_ende = 1;

            s = 1;
            for (i = 1; i == s; i++)
            {
                l_z++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }


            // Runs only when the check loop left the stop flag unset. A failed export is
            // checkpoint 2.
            for (i = 1; i == l_do_ende; i++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.tabelle_export_nach_csv_datei, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                //tabellendaten exportieren nach csv
                f_ergebnis = false;
                f_ergebnis = cls_code_export.p_f_tabelle_export(l_fb_tabelle_basis: l_fb_tabelle_basis, l_form: l_form);

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }               

                l_gesendet = true;
            }
            i = 0;

            // The null-conditional is needed because this reset runs even when the check found
            // l_fb_tabelle_basis null. The call inside the loop only runs when the stop flag was
            // not set.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);

            return l_gesendet;
        }
        /// <summary>
        /// Deletes a table or view after an OK/Cancel question that names the table. Declining sets
        /// p_abbruch, ends the block and still returns true. A false return therefore comes only
        /// from the stop flag, for example a null table or a failed
        /// cls_code_fb.p_f_fb_tabelle_view_loeschen call.
        /// </summary>
        internal static bool p_f_fb_tabelle_loeschen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            //nachfragen
            DialogResult l_dr = DialogResult.None;
            string l_meldung_text = null;


            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            byte i = 0;

            l_gesendet = false;

            l_do_ende = 1;
            s = 1;
            for (i = 1; i == s; i++)
            {
                l_z++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }

            for (i = 1; i == l_do_ende; i++)
            {
                //meldung frage ok abbrechen
                l_meldung_text = String.Empty;
                // The format call fills {0} with the word Tabelle, {1} with a line break and {2}
                // with the table name, so the name stands on its own line below the question.
                l_meldung_text = cls_texte.p_f_format("Sind Sie sicher, dass Sie diese {0} löschen wollen? {1}{2}", "Tabelle", "\r\n", l_fb_tabelle_basis.p_name);
                
                // The shared flag is read again after the text is built, so a stop set by then
                // ends the block before the question is shown.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dr = DialogResult.None;
                l_dr = cls_msgbox.p_f_frm_msgbox_question_ok_cancel(l_meldung_text, true);

                // Any result other than OK, including closing the box, counts as declining. The
                // action is then never recorded as tabelle_loeschen.
                if (l_dr != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    l_do_ende = 0;
                    l_gesendet = true;

                    break;
                }


                //tabelle löschen
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.tabelle_loeschen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                //tabelle löschen
                f_ergebnis = false;
                // The delete step runs only after OK. Its failure is checkpoint 2.
                f_ergebnis = cls_code_fb.p_f_fb_tabelle_view_loeschen(l_fb_tabelle_basis, pc_enum.programm_funktion.tabelle_loeschen);                

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
               
                l_gesendet = true;
            }
            i = 0;

            // Null-conditional for the same reason as in the export method: this line runs even
            // after the table check failed.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);


            return l_gesendet;
        }
        
        #region  daten
        /// <summary>
        /// Shows the table's rows through cls_code_fb_tabelle with the given form, using the
        /// check-then-work pattern. Checkpoint 1 is a null table, checkpoint 2 a failed display.
        /// </summary>
        internal static bool p_f_fb_tabelle_daten_anzeigen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, Form l_form)
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;

            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;


            #region pruefen
            l_do_ende = 1;
            s = 1;

            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }               
            }
            s = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }

            #endregion

            #region code
            // l_do_ende is 0 after a failed check, so the condition 1 == 0 keeps this loop, which
            // reads l_fb_tabelle_basis.p_fb_datenbank, from running.
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.tabelle_daten_anzeigen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                f_ergebnis = false;
                // The form is passed on to the display routine together with the table.
                f_ergebnis = cls_code_fb_tabelle.p_f_fb_tabelle_daten_anzeigen_v2(l_fb_tabelle_basis: l_fb_tabelle_basis, l_form: l_form);
                
                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
               

                l_gesendet = true;
            }
            s = 0;

            #endregion

            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);


            return l_gesendet;
        }
        #endregion

        #region  fachbegriffe
        /// <summary>
        /// Same two-phase pattern for showing the table's columns through cls_code_fb_spalte, with
        /// no form passed. Checkpoint 1 is a null table, checkpoint 2 a failed column display.
        /// </summary>
        internal static bool p_f_fb_tabelle_spalten_anzeigen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            //rückgabewert
            bool l_gesendet = false;

            bool f_ergebnis = false;



            int l_z = 0;

            //schleife
            byte l_do_ende = 0;
            byte s = 0;

            l_gesendet = false;


            #region pruefen
            l_do_ende = 1;
            for (s = 1; s == l_do_ende; s++)
            {
                l_z++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            s = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_do_ende = 0;
            }

            #endregion

            // Runs once when the check passed. p_fb_datenbank is read from the table for the
            // recorded action.
            for (s = 1; s == l_do_ende; s++)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.tabelle_spalten_anzeigen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                f_ergebnis = false;
                f_ergebnis = cls_code_fb_spalte.p_f_tabelle_fb_spalten_anzeigen_v2(l_fb_tabelle_basis: l_fb_tabelle_basis);                

                l_z++;
                if (f_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_z}");
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }               

                l_gesendet = true;
            }
            s = 0;

            // The null-conditional lets this reset run even when the check loop found no table.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);


            return l_gesendet;
        }

        #endregion

        #endregion
    }
}
