/*
 * Handles menu commands: running a typed SQL statement, copying a table name to the clipboard,
 * creating, changing and deleting columns, and creating records. Every method is static, calls
 * cls_startwerte.p_v_default first and uses a for loop that runs once as a block. Each failed
 * check sets the shared flag cls_statics.p_eigenschaften.p_stop through cls_stop.p_f_err and
 * breaks out. Most methods do their null checks in a first loop, and their work runs in a second
 * loop only when that flag is clear. Each method records its program function with
 * cls_code.p_v_funktion_setzen before the work and sets none with datenbank_schliessen at the end.
 * Most work is delegated to other cls_code classes, and the returned bool is set true only on
 * success paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
//
using System.Diagnostics;
using static System.Windows.Forms.AxHost;
using System.Data.Common;

namespace ns_gartaria
{
    // ------------
    // ausgelagerte Codeteile
    // ------------





    // ----------------
    // Menü
    // ----------------
    internal partial class cls_menue_code
    {

        // ----------------
        // Menü
        // Direkteingabe
        // ----------------
        internal static bool p_f_direkteingabe_ausfuehren(cls_fb_datenbank l_fb_datenbank, string l_sql_string, pc_enum.fb_transaction_mode l_fb_transaction_mode)
        {

            // Runs a statement typed by the user against l_fb_datenbank in the way chosen by
            // l_fb_transaction_mode, or, for datenausgabe, shows its rows in a new frm_dgv window.
            // It returns true only when every step of the second loop passed; any failed check
            // goes through cls_stop.p_f_err and the method returns false.
            cls_startwerte.p_v_default();


            frm_dgv a_frm_dgv = null;
            cls_fb_tabelle_basis a_fb_tabelle_daten = null;
            cls_datatable a_dtDaten = null;
            string a_message = null;
            bool a_eof = false;
            bool b_result = false;
            // a_stop_anzahl numbers each check in order and is passed as text to cls_stop.p_f_err,
            // so the reported number tells which check failed; checked makes an overflow throw
            // instead of wrapping around.
            int a_stop_anzahl = 0;
            byte a_ausfuehren = 0, a_schritt_01 = 0;

            a_eof = false;
            // The loop body runs once: both counters start at 1, and after the increment
            // a_schritt_01 is 2 and no longer equals a_ausfuehren. It serves as a block that break
            // can leave at the first failed check.
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {






                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                a_stop_anzahl = checked(a_stop_anzahl + 1);
                // The mode none is refused here; any mode that matches none of the branches
                // further down would leave b_result false and be stopped by the common check after
                // them.
                if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.none)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

            }
            // Setting a_ausfuehren to 0 when the stop flag is set makes the next loop run zero
            // times, because its counter starts at 1; otherwise it runs exactly once, like the
            // first loop.
            a_schritt_01 = 0;
            //---------- abbrechen, weil ein kritischer Fehler
            //           ist im Initialisierungsblock aufgetreten
            if (cls_statics.p_eigenschaften.p_stop) a_ausfuehren = 0;
            //---------- ok
            for (a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {



                // The program function is set to direkteingabe_ausfuehren before any work; the
                // testen, festschreiben and datenausgabe branches overwrite it with a more
                // specific value, and the end of the method sets it back to none.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.direkteingabe_ausfuehren, pc_enum.sub_funktion.none, l_fb_datenbank);









                //---------- Abfragen, ob alles ok ist
                if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.datenausgabe)
                {
                    // The prefix test ignores case through ToUpper but needs the keyword at the
                    // very start, so a leading space or comment before CREATE VIEW makes it miss.
                    // CREATE VIEW and ALTER VIEW both show the information box, but only CREATE
                    // VIEW stops the run; ALTER VIEW goes on to the reader below.
                    if ((l_sql_string.ToUpper().StartsWith("CREATE VIEW")
                        || l_sql_string.ToUpper().StartsWith("ALTER VIEW")))
                    {
                        a_message = string.Empty;
                        a_message += "Eine direkte Datenausgabe"
                        + "\r\n"
                        + "ist bei diesem SQL Befehl nicht möglich.";
                        cls_msgbox.p_f_frm_msgbox_information_ok(a_message, true, null, false);
                    }
                    if (l_sql_string.ToUpper().StartsWith("CREATE VIEW"))
                    {
                        // a_stop_anzahl is not increased for this check, so it reports 3, the same
                        // number as the transaction mode check before it.
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                //





                //---------- SQL Befehl ausführen
                b_result = false;
                // The six execution modes call p_f_sql_string_ausfuehren_v2 with two flags: the
                // first is true only for einzeln_testen and als_eins_testen, the second only for
                // the three einzeln modes. For example, als_eins_festschreiben passes false,
                // false, the same pair as als_eins_automatisch. The two differ only in the program
                // function set beforehand.
                if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_automatisch)
                {
                    b_result = cls_fb_db_schreiben.p_f_sql_string_ausfuehren_v2(l_fb_datenbank, l_sql_string, false, true);
                }
                else if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_testen)
                {
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.direkteingabe_ausfuehren_testen, pc_enum.sub_funktion.none, l_fb_datenbank);
                    b_result = cls_fb_db_schreiben.p_f_sql_string_ausfuehren_v2(l_fb_datenbank, l_sql_string, true, true);
                }
                else if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_festschreiben)
                {
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.direkteingabe_ausfuehren_testen_festschreiben, pc_enum.sub_funktion.none, l_fb_datenbank);
                    b_result = cls_fb_db_schreiben.p_f_sql_string_ausfuehren_v2(l_fb_datenbank, l_sql_string, false, true);
                }
                else if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_automatisch)
                {
                    b_result = cls_fb_db_schreiben.p_f_sql_string_ausfuehren_v2(l_fb_datenbank, l_sql_string, false, false);
                }
                else if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_testen)
                {
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.direkteingabe_ausfuehren_testen, pc_enum.sub_funktion.none, l_fb_datenbank);
                    b_result = cls_fb_db_schreiben.p_f_sql_string_ausfuehren_v2(l_fb_datenbank, l_sql_string, true, false);
                }
                else if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_festschreiben)
                {
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.direkteingabe_ausfuehren_testen_festschreiben, pc_enum.sub_funktion.none, l_fb_datenbank);
                    b_result = cls_fb_db_schreiben.p_f_sql_string_ausfuehren_v2(l_fb_datenbank, l_sql_string, false, false);
                }
                else if (l_fb_transaction_mode == pc_enum.fb_transaction_mode.datenausgabe)
                {
                    // datenausgabe does not go through the writer: it reads the statement's result
                    // into a cls_datatable, wraps it in a fresh cls_fb_tabelle_basis named Daten
                    // and opens that in a grid form.
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.direkteingabe_ausfuehren_datenausgabe, pc_enum.sub_funktion.none, l_fb_datenbank);
                    a_dtDaten = null;
                    a_dtDaten = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, null, l_sql_string, null);
                    //
                    a_stop_anzahl = checked(a_stop_anzahl + 1);
                    // A null table from the reader counts as a failure and stops the run before
                    // TableName is set.
                    if (a_dtDaten == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    //
                    a_dtDaten.TableName = "Daten";
                    //
                    a_fb_tabelle_daten = null;
                    a_fb_tabelle_daten = new cls_fb_tabelle_basis();
                    b_result = false;
                    // The table object is initialised with the name Daten and the TABLE type; its
                    // rows come from the assignment of a_dtDaten below, not from a table of that
                    // name.
                    b_result = a_fb_tabelle_daten.p_f_initialisieren_basis(l_fb_datenbank, "Daten", cls_fb_tabellen_typ.TABLE.p_name);
                    //
                    a_stop_anzahl = checked(a_stop_anzahl + 1);
                    if (!b_result)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    //
                    a_fb_tabelle_daten.p_dt_fb_daten = a_dtDaten;
                    // a result has no saved window size (0 x 0 from p_f_initialisieren_basis): it keeps its own, since
                    // Mono took the 0 as it is (a client height below 0, refused by X11) where Windows made it its smallest
                    a_fb_tabelle_daten.p_frm_dgv_daten_groesse = null;
                    //
                    a_frm_dgv = null;
                    a_frm_dgv = new frm_dgv();
                    b_result = false;
                    // In this branch b_result ends up holding the result of the form
                    // initialisation, and that is what the common check after the branch chain
                    // tests.
                    b_result = a_frm_dgv.p_f_initialisieren(a_fb_tabelle_daten, pc_enum.dgv_modus.daten);
                    //
                    a_stop_anzahl = checked(a_stop_anzahl + 1);
                    if (!b_result)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    //





                    //++++++++++ von Hand
                    a_frm_dgv.p_dgv_daten.Name = "l_frm_dgv_daten";
                    // After initialisation the form is set up by hand: it gets the beenden button
                    // mode and receives the table object's p_dt_fb_daten as its data.
                    a_frm_dgv.p_button_modus = pc_enum.button_modus.beenden;
                    a_frm_dgv.p_dt_daten = a_fb_tabelle_daten.p_dt_fb_daten;
                    // Title example: with a connection whose Database is shop.fdb the title reads
                    // "shop.fdb - Daten - Daten", since the table name is also Daten.
                    a_frm_dgv.p_frm_titel
                        = a_fb_tabelle_daten.p_fb_datenbank.p_fb_connection_string_builder.Database
                        + " - " + a_fb_tabelle_daten.p_name
                        + " - " + "Daten";
                    // Show opens the form without blocking, so this method goes on and returns
                    // while the window stays open.
                    a_frm_dgv.Show();
                    //++++++++++ von Hand
                    //


                    //
                }
                //
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                // This check covers every branch: the writer result for the six execution modes,
                // the form initialisation for datenausgabe, and false for any mode matched by no
                // branch.
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //
                //---------- wenn es geht, dann gleich festschreiben oder zurücknehmen
                if ((l_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_automatisch)
                   || (l_fb_transaction_mode == pc_enum.fb_transaction_mode.einzeln_festschreiben)
                   || (l_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_automatisch)
                   || (l_fb_transaction_mode == pc_enum.fb_transaction_mode.als_eins_festschreiben))
                {
                    b_result = false;
                    b_result = cls_code_sql.p_f_sql_string_auswerten(l_fb_datenbank, l_sql_string);
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    //
                    a_stop_anzahl = checked(a_stop_anzahl + 1);
                    if (!b_result)
                    {
                        // A failure here calls p_f_err with false for its first two flags, unlike
                        // the other checks in this method.
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    //
                }
                // a_eof is set only here, so the method returns true just when every step above
                // passed.
                a_eof = true;

            }
            a_schritt_01 = 0;



            // After both loops the program function is set back to none with the sub-function
            // datenbank_schliessen.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);




            
            // This runs in every mode, so for the execution modes a_dtDaten is still null when it
            // is passed. The return value replaces the local before both locals are cleared.
            a_dtDaten = cls_dispose.p_f_dispose_cls_datatable(a_dtDaten);
            a_fb_tabelle_daten = null;
            a_dtDaten = null;
            return a_eof;
        }



        // ----------------
        // Menü
        // Tabelle / Views
        // ----------------
        // ---
        internal static bool p_f_tabelle_name_kopieren(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {

            // Copies the name of the given table or view to the clipboard and returns true when
            // that worked. Checks and work share one single-pass loop here, so there is no
            // separate validation loop and no stop test between the two stages.
            cls_startwerte.p_v_default();






            string a_name = null;
            bool a_eof = false;
            bool b_result = false;
            byte a_ausfuehren = 0, a_schritt_01 = 0;
            int a_try_anzahl = 0, a_stop_anzahl = 0;

            a_eof = false;
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {



                a_stop_anzahl = a_stop_anzahl + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.tabelle_name_kopieren, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);





                //---------- den Namen für die Zwischenablage holen
                a_name = string.Empty;
                // The empty check below matters because Clipboard.SetText throws for null or empty
                // text; here such a name stops the method with check number 2 instead.
                a_name = l_fb_tabelle_basis.p_name;
                a_stop_anzahl = a_stop_anzahl + 1;
                if (string.IsNullOrEmpty(a_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //






                //---------- den Namen in die Zwischenablage kopieren
                try
                {
                    // a_try_anzahl numbers the try blocks the way a_stop_anzahl numbers checks;
                    // with a single block it is always 1 when reported.
                    a_try_anzahl = checked(a_try_anzahl + 1);
                    //
                    b_result = false;
                    // Clipboard.SetText can also throw, for example when the clipboard cannot be
                    // opened or the calling thread is not STA. The catch reports the exception
                    // through cls_try.p_f_err, b_result stays false, and the check below stops the
                    // method as well.
                    Clipboard.SetText(a_name);
                    b_result = true;
                    //
                }
                catch (Exception l_ex)
                {
                    cls_try.p_f_err(l_ex, true, true, false, string.Format("{0}", a_try_anzahl));
                }
                a_stop_anzahl = a_stop_anzahl + 1;
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //
                a_eof = true;

            }
            a_ausfuehren = 0;



            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis.p_fb_datenbank);
            return a_eof;
        }


        // ----------------
        // Menü
        // Spalten
        // ----------------
        internal static bool p_f_fb_spalte_anlegen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {

            // Menu entry for creating a column: one null check, then the work is left to
            // cls_code_fb_spalten_anlegen.p_f_fb_spalte_anlegen, whose result decides the return
            // value.
            cls_startwerte.p_v_default();



            bool a_eof = false;
            bool b_result = false;
            int a_stop_anzahl = 0;
            byte a_ausfuehren = 0, a_schritt_01 = 0;

            a_eof = false;
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {



                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_anlegen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);



                //
                b_result = false;
                b_result = cls_code_fb_spalten_anlegen.p_f_fb_spalte_anlegen(l_fb_tabelle_basis);
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //
                a_eof = true;




            }
            a_ausfuehren = 0;




            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis.p_fb_datenbank);
            return a_eof;
        }


        // ---
        internal static bool p_f_fb_spalte_anlegen_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_fb_spalte_basis l_fb_spalte_basis)
        {

            // Creates a column already described by l_fb_spalte_basis in three steps: the SQL, a
            // refresh of the table's column data and a refresh of the column display. Each step
            // runs only when the one before it succeeded; after the two null checks, a_stop_anzahl
            // numbers them 3, 4 and 5.
            cls_startwerte.p_v_default();


            bool a_eof = false;
            bool b_result = false;
            int a_stop_anzahl = 0;
            byte a_ausfuehren = 0, a_schritt_01 = 0, a_schritt_02 = 0;

            a_eof = false;
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {



                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_fb_spalte_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

            }
            a_schritt_01 = 0;
            //---------- abbrechen, weil ein kritischer Fehler
            //           ist im Initialisierungsblock aufgetreten
            if (cls_statics.p_eigenschaften.p_stop) a_ausfuehren = 0;
            //---------- ok
            for (a_schritt_02 = 1; a_schritt_02 == a_ausfuehren; a_schritt_02++)
            {



                // Unlike p_f_fb_spalte_anlegen, the program function is set only in the second
                // loop, after both null checks have passed.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_anlegen_ausfuehren, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);

                //
                b_result = false;
                b_result = cls_code_fb_spalten_anlegen.p_f_fb_spalte_anlegen_ausfuehren_sql(l_fb_tabelle_basis, l_fb_spalte_basis);
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                //
                b_result = false;
                // This refresh runs only after a successful SQL step and always before
                // p_f_fb_tabelle_spalten_anzeige_aktualisieren; the flags true and false are
                // passed as they are.
                b_result = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, false);
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //
                b_result = false;
                b_result = cls_code_fb.p_f_fb_tabelle_spalten_anzeige_aktualisieren(l_fb_tabelle_basis);
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //
                a_eof = true;

            }
            a_schritt_02 = 0;



            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis.p_fb_datenbank);
            return a_eof;
        }



        // ---
        internal static bool p_f_fb_spalte_aendern_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_fb_spalte l_fb_spalte, cls_fb_spalte l_fb_spalte_bck)
        {

            // Applies a changed column definition. For the table named csv_import it adjusts the
            // in-memory column list and the import grid. Other tables, and csv_import in the cases
            // traced below, go to cls_code_fb_spalte.p_f_fb_spalte_aendern_ausfuehren_v2 with the
            // backup and the new column.
            cls_startwerte.p_v_default();
            
            cls_fb_spalte a_fb_spalte = null;
            System.Type a_type_bck = null;
            int a_spalten_anzahl = 0;
            bool a_eof = false;
            bool b_result = false;
            int a_index = 0, a_stop_anzahl = 0;
            byte a_ausfuehren = 0, a_schritt_01 = 0, a_schritt_02 = 0;

            a_eof = false;
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {



                a_stop_anzahl = a_stop_anzahl + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                a_stop_anzahl = a_stop_anzahl + 1;
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                a_stop_anzahl = a_stop_anzahl + 1;
                // A missing backup column is reported with false for the first two flags of
                // p_f_err, unlike the two checks before it.
                if (l_fb_spalte_bck == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //
            }
            a_schritt_01 = 0;
            //---------- abbrechen, weil ein kritischer Fehler
            //           ist im Initialisierungsblock aufgetreten
            if (cls_statics.p_eigenschaften.p_stop) a_ausfuehren = 0;
            //---------- ok
            for (a_schritt_02 = 1; a_schritt_02 == a_ausfuehren; a_schritt_02++)
            {



                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_aendern_ausfuehren, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);



                //--- JENE Daten anpassen
                if (l_fb_tabelle_basis.p_name == "csv_import")
                {
                    //
                    a_fb_spalte = null;
                    // The converted column is used below for the Contains test; a null result
                    // stops the method with check number 4.
                    a_fb_spalte = cls_konvertierung.p_f_object_als_fb_spalte(l_fb_spalte);
                    a_stop_anzahl = a_stop_anzahl + 1;
                    if (a_fb_spalte == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    //




                    //+++++
                    if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import != null)
                    {
                        if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen != null)
                        {
                            //
                            a_type_bck = null;
                            // The data type is saved before p_f_datatyp_pruefung checks
                            // l_fb_spalte against the import grid table, so a failed check can put
                            // the old type back and redraw the grid before the method stops.
                            a_type_bck = l_fb_spalte.p_DataType;
                            b_result = false;
                            b_result = cls_konvertierung.p_f_datatyp_pruefung
                                (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_dgv_tabelle, l_fb_spalte);
                            if (!b_result)
                            {
                                l_fb_spalte.p_DataType = a_type_bck;
                                l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen.p_v_dgv_aktualisieren();
                            }
                            a_stop_anzahl = a_stop_anzahl + 1;
                            if (!b_result)
                            {
                                cls_statics.p_eigenschaften.p_stop
                                    = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;
                            //
                        }
                    }
                    //+++++






                    //+++++
                    if (l_fb_tabelle_basis.p_liste_fb_spalten.Contains(a_fb_spalte))
                    {
                        //
                        if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import != null)
                        {
                            // When the list already holds the converted column (List.Contains, by
                            // Equals), only the grid is redrawn and the method leaves with true
                            // unless the stop flag is set. Without an import form it falls through
                            // to the final block and then to the database step.
                            if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen != null)
                            {
                                //
                                l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen.p_v_dgv_aktualisieren();
                                //
                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                                //
                                a_eof = true;
                                break;
                                //
                            }
                        }
                        //+++++






                        //+++++
                    }
                    else
                    {
                        //
                        if (l_fb_spalte_bck != null)
                        {
                            //
                            a_spalten_anzahl = 0;
                            // Example: with columns A, B, C and l_fb_spalte named B, B is removed
                            // and l_fb_spalte is inserted at index 1, giving A, new B, C. Only the
                            // first match is replaced; without a match the list stays as it was.
                            a_spalten_anzahl = l_fb_tabelle_basis.p_liste_fb_spalten.Count;
                            //
                            for (a_index = 0; (a_index < a_spalten_anzahl); a_index++)
                            {
                                //
                                a_fb_spalte = null;
                                a_fb_spalte = l_fb_tabelle_basis.p_liste_fb_spalten[a_index];
                                if (a_fb_spalte.p_ColumnName != l_fb_spalte.p_ColumnName)
                                {
                                }
                                else
                                {
                                    //
                                    l_fb_tabelle_basis.p_liste_fb_spalten.Remove(a_fb_spalte);
                                    // The break after Insert leaves only this inner index loop;
                                    // the redraw and the exit below still follow.
                                    l_fb_tabelle_basis.p_liste_fb_spalten.Insert(a_index, l_fb_spalte);
                                    //
                                    break;
                                    //
                                }
                            }
                            //
                            a_index = 0;
                            // After the replacement this path always leaves the outer loop, so the
                            // database step is not reached from here; a_eof is true unless the
                            // stop flag is set at this point.
                            l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen.p_v_dgv_aktualisieren();
                            //
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            //
                            a_eof = true;
                            break;
                            //
                        }
                        //+++++






                        //+++++
                    }
                    //
                    //+++++
                    if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import != null)
                    {
                        // Reached for csv_import when the column was not in the list and there is
                        // no backup, or when it was in the list but no import form exists; with an
                        // import form present it redraws and returns true.
                        if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen != null)
                        {
                            //
                            l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen.p_v_dgv_aktualisieren();
                            //
                            //
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            //
                            a_eof = true;
                            break;
                            //
                        }
                    }
                    //+++++
                }



                //--- DIE Daten anpassen
                a_eof = false;
                // The backup is passed before the new definition. For csv_import this step is
                // reached only when no import form is present and the column either was in the
                // list or had no backup; a false result stops the method.
                a_eof
                    = cls_code_fb_spalte.p_f_fb_spalte_aendern_ausfuehren_v2(l_fb_tabelle_basis, l_fb_spalte_bck, l_fb_spalte);
                a_stop_anzahl = a_stop_anzahl + 1;
                if (!a_eof)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //
                a_eof = true;

            }
            a_schritt_02 = 0;



            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis.p_fb_datenbank);
            a_fb_spalte = null;
            return a_eof;
        }
        // ---
        internal static bool p_f_fb_spalte_loeschen(cls_fb_spalte l_fb_spalte)
        {

            // Deletes a column. The database is reached through the column's own
            // p_fb_tabelle_basis, so no table parameter is needed; the deletion itself is done by
            // cls_code_fb_spalte_loeschen.p_f_fb_spalte_loeschen.
            cls_startwerte.p_v_default();


            bool a_eof = false;
            bool b_result = false;
            int a_stop_anzahl = 0;
            byte a_ausfuehren = 0, a_schritt_01 = 0;

            a_eof = false;
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {



                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_loeschen, pc_enum.sub_funktion.none, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);

                //
                b_result = false;
                b_result = cls_code_fb_spalte_loeschen.p_f_fb_spalte_loeschen(l_fb_spalte);
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //
                a_eof = true;




            }
            a_ausfuehren = 0;




            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);
            return a_eof;
        }






        // ----------------
        // Menü
        // Datensatz
        // ----------------
        /// <summary>
        /// anlegen eines Datensatzes (der erste Datensatz anlegen lassen, danach automatisch die eingegebenen Daten anhängen)
        /// </summary>
        /// <param name="l_frm_dgv"></param>
        /// <param name="l_fb_tabelle_basis"></param>
        /// <returns></returns>
        internal static bool p_f_fb_datensaetze_anlegen(frm_dgv l_frm_dgv, cls_fb_tabelle_basis l_fb_tabelle_basis)
        {

            // Asks how many records to create and then writes them. A null l_frm_dgv is reported
            // with false for the first two flags of p_f_err, and the count query below has an
            // overload without a form for that case.
            cls_startwerte.p_v_default();




            int a_anz_anlegen = 0;
            bool a_eof = false;
            bool b_result = false;
            int a_stop_anzahl = 0;
            byte a_ausfuehren = 0, a_schritt_01 = 0, a_schritt_02 = 0;

            a_eof = false;
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {


                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

            }
            a_schritt_01 = 0;
            //---------- abbrechen, weil ein kritischer Fehler
            //           ist im Initialisierungsblock aufgetreten
            if (cls_statics.p_eigenschaften.p_stop) a_ausfuehren = 0;
            //---------- ok
            for (a_schritt_02 = 1; a_schritt_02 == a_ausfuehren; a_schritt_02++)
            {



                // The program function is set only after both checks have passed, so a stop in the
                // first loop never records datensatz_anlegen.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_anlegen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);






                //---------- falls nicht im Menü "Anzahl anlegen"
                a_anz_anlegen = 0;
                // The answer decides the path: -1 ends with a_eof true and nothing written, 0 ends
                // with a_eof false, and any other value is passed on as the count. A stop flag set
                // during the query also ends the method with false.
                if (l_frm_dgv == null)
                {
                    a_anz_anlegen = cls_code_datensatz.p_f_anfrage_anzahl_datensaetze_anlegen(l_fb_tabelle_basis);
                }
                else
                {
                    a_anz_anlegen = cls_code_datensatz.p_f_anfrage_anzahl_datensaetze_anlegen(l_frm_dgv, l_fb_tabelle_basis);
                }
                //
                if (cls_statics.p_eigenschaften.p_stop) break;
                //
                if (a_anz_anlegen == -1)
                {
                    a_eof = true;
                    break;
                };
                if (a_anz_anlegen == 0) break;
                //
                //---------- Stopwatch
                Stopwatch l_stopwatch = null;
                // The stopwatch covers only the write call; the table refresh after it is not part
                // of the duration shown.
                double l_stopwatch_elapsed_ms = 0;
                l_stopwatch = null;
                l_stopwatch = new Stopwatch();
                l_stopwatch.Start();






                //---------- Datensatz mit Daten in die Datenbank schreiben
                b_result = false;
                // Three writers are chosen from two shared settings: p_anlage_zur_bearbeitung
                // comes first and selects p_f_fb_datensaetze_anlegen_zur_bearbeitung; otherwise
                // p_datensatz_schnellanlage chooses between the schnell writer and the v2 writer.
                if (!cls_statics.p_eigenschaften.p_anlage_zur_bearbeitung)
                {
                    if (!cls_statics.p_eigenschaften.p_datensatz_schnellanlage)
                    {
                        b_result = cls_code_datensatz.p_f_fb_datensaetze_anlegen_v2(l_fb_tabelle_basis, a_anz_anlegen);
                    }
                    else
                    {
                        b_result = cls_code_datensatz.p_f_fb_datensaetze_anlegen_schnell(l_fb_tabelle_basis, a_anz_anlegen);
                    }
                }
                else
                {
                    b_result = cls_code_datensatz.p_f_fb_datensaetze_anlegen_zur_bearbeitung(l_fb_tabelle_basis, a_anz_anlegen);
                }
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //



                //---------- Stopwatch
                l_stopwatch.Stop();
                // ElapsedMilliseconds is a long of whole milliseconds, stored in a double for the
                // format below.
                l_stopwatch_elapsed_ms = l_stopwatch.ElapsedMilliseconds;



                // With p_anlage_zur_bearbeitung the table is not refreshed and the grid keeps its
                // current DataTable. Otherwise p_f_fb_tabelle_aktualisieren reloads the table, and
                // its p_dt_fb_daten goes to the data form if one is open.
                if (!cls_statics.p_eigenschaften.p_anlage_zur_bearbeitung)
                {

                    //---------- Tabelle aktualisieren
                    b_result = false;
                    b_result = cls_code.p_f_fb_tabelle_aktualisieren(l_fb_tabelle_basis);
                    //
                    a_stop_anzahl = checked(a_stop_anzahl + 1);
                    if (!b_result)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;






                    //---------- komplette Datatable an das DG übergeben
                    if (l_fb_tabelle_basis.p_frm_dgv_daten != null)
                    {
                        l_fb_tabelle_basis.p_frm_dgv_daten.p_dt_daten = l_fb_tabelle_basis.p_dt_fb_daten;
                    }

                }
                //
                if (l_fb_tabelle_basis.p_frm_dgv_daten != null)
                {
                    // The format #,# uses the current culture's group separator: 1234 ms gives
                    // "Dauer: 1,234 ms" or "Dauer: 1.234 ms". A duration of 0 ms gives "Dauer:
                    // ms", because #,# prints nothing for zero. The text goes in front of the
                    // existing p_meldung, which stays after it.
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung
                        = string.Format("Dauer: {0:#,#} ms", l_stopwatch_elapsed_ms)
                        + " - "
                        + l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung;
                }
                a_eof = true;

            }
            a_schritt_02 = 0;



            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis.p_fb_datenbank);
            return a_eof;
        }
        // ---
        // anlegen eines Datensatzes (weitere Datensätze ständig anlegen lassen)
        internal static bool p_f_fb_datensaetze_anlegen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, int l_anz)
        {

            // Creates l_anz records without asking, using the same writer choice, timing and
            // refresh as p_f_fb_datensaetze_anlegen. l_anz is passed on as given, so 0 or a
            // negative value also reaches the writer.
            cls_startwerte.p_v_default();




            bool a_eof = false;
            bool b_result = false;
            int a_stop_anzahl = 0;
            byte a_ausfuehren = 0, a_schritt_01 = 0, a_schritt_02 = 0;

            a_eof = false;
            for (a_ausfuehren = 1, a_schritt_01 = 1; a_schritt_01 == a_ausfuehren; a_schritt_01++)
            {


                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                //

            }
            a_schritt_01 = 0;
            //---------- abbrechen, weil ein kritischer Fehler
            //           ist im Initialisierungsblock aufgetreten
            if (cls_statics.p_eigenschaften.p_stop) a_ausfuehren = 0;
            //---------- ok
            for (a_schritt_02 = 1; a_schritt_02 == a_ausfuehren; a_schritt_02++)
            {



                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.datensatz_anlegen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);



                //---------- Stopwatch
                Stopwatch l_stopwatch = null;
                double l_stopwatch_elapsed_ms = 0;
                l_stopwatch = null;
                l_stopwatch = new Stopwatch();
                l_stopwatch.Start();





                //---------- Datensatz mit Daten in die Datenbank schreiben
                b_result = false;
                // The same priority applies as above: zur_bearbeitung first, then schnell or v2
                // depending on p_datensatz_schnellanlage.
                if (!cls_statics.p_eigenschaften.p_anlage_zur_bearbeitung)
                {
                    if (!cls_statics.p_eigenschaften.p_datensatz_schnellanlage)
                    {
                        b_result = cls_code_datensatz.p_f_fb_datensaetze_anlegen_v2(l_fb_tabelle_basis, l_anz);
                    }
                    else
                    {
                        b_result = cls_code_datensatz.p_f_fb_datensaetze_anlegen_schnell(l_fb_tabelle_basis, l_anz);
                    }
                }
                else
                {
                    b_result = cls_code_datensatz.p_f_fb_datensaetze_anlegen_zur_bearbeitung(l_fb_tabelle_basis, l_anz);
                }
                //
                a_stop_anzahl = checked(a_stop_anzahl + 1);
                if (!b_result)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                //




                //---------- Stopwatch
                l_stopwatch.Stop();
                l_stopwatch_elapsed_ms = l_stopwatch.ElapsedMilliseconds;






                //---------- Tabelle aktualisieren
                if (!cls_statics.p_eigenschaften.p_anlage_zur_bearbeitung)
                {

                    b_result = false;
                    b_result = cls_code.p_f_fb_tabelle_aktualisieren(l_fb_tabelle_basis);
                    //
                    a_stop_anzahl = checked(a_stop_anzahl + 1);
                    if (!b_result)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", a_stop_anzahl));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;



                    //+++++
                    //---------- akuelle Datatable an das DG übergeben
                    if (l_fb_tabelle_basis.p_frm_dgv_daten != null)
                    {
                        l_fb_tabelle_basis.p_frm_dgv_daten.p_dt_daten = l_fb_tabelle_basis.p_dt_fb_daten;
                    }
                    //+++++
                }

                // Navigation buttons are shown only when l_anz is above 0 and a data form is open;
                // this happens in both creation modes, unlike the refresh above.
                if (l_anz > 0)
                {
                    if (l_fb_tabelle_basis.p_frm_dgv_daten != null)
                    {
                        l_fb_tabelle_basis.p_frm_dgv_daten.p_v_navigations_buttons_anzeigen();
                    }
                }
                if (l_fb_tabelle_basis.p_frm_dgv_daten != null)
                {
                    // This adds the same duration prefix as p_f_fb_datensaetze_anlegen, so
                    // repeated calls stack one prefix per call in front of the message.
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung
                        = string.Format("Dauer: {0:#,#} ms", l_stopwatch_elapsed_ms)
                        + " - "
                        + l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung;
                }
                a_eof = true;

            }
            a_schritt_02 = 0;



            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis.p_fb_datenbank);
            return a_eof;
        }







    }
}
