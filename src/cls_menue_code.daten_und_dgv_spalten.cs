/*
 * Handles the menu commands of a data grid form and its Firebird table wrapper: deleting records
 * after a confirmation, pasting clipboard data directly or through an options form, copying grid
 * content with or without column headers, deleting grid data, toggling and resetting column
 * reordering, opening the column visibility form, and setting or freezing automatic column widths
 * and row heights. Nearly every method runs two single-pass loops. The first checks the arguments
 * and reports each failure through cls_stop.p_f_err, whose result becomes the shared stop flag
 * cls_statics.p_eigenschaften.p_stop. A set flag skips the second loop, which does the work and
 * leaves early with break. The database-related commands register their program function through
 * cls_code.p_v_funktion_setzen before the work and reset it to none with the database-close
 * subfunction afterwards, and they hand the actual database and clipboard access to other classes.
 */
using System;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    internal partial class cls_menue_code
    {
        /// <summary>
        /// Löscht nach einer Rückfrage die im DGV_Daten der übergebenen Tabelle markierten Datensätze.
        /// Der eigentliche Zugriff auf die Datenbank erfolgt in der Unterfunktion.
        /// </summary>
        /// <param name="l_fb_tabelle_basis"></param>
        /// <returns></returns>
        internal static bool p_f_fb_datensaetze_loeschen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Called first in every method here, before any argument is checked.
            cls_startwerte.p_v_default();

            System.Windows.Forms.DialogResult l_msgbox_dialog_result = System.Windows.Forms.DialogResult.None;
            string l_meldung = null;
            bool l_erg = false;
            bool l_funktion = false;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            // The loop runs exactly once because l_a starts equal to l_x (1 == 1). It serves only
            // as a block that break can leave, and here it holds the argument check.
            for (; l_a == l_x; l_a++)
            {
                // l_err_line counts the checks reached so far and is passed to the error handler
                // as text, so each failure reports its own position. Here a missing table object
                // reports 1.
                l_err_line++;
                if (l_fb_tabelle_basis == null)
                {
                    // The handler's return value becomes the shared stop flag, which the next test
                    // and the code after this loop read.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            // A set stop flag turns l_x into 0, so the second loop's condition l_j == l_x (1 == 0)
            // is false from the start and the confirmation and delete are skipped entirely.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            // This second single-pass loop holds the work. Any break leaves it with l_erg at
            // whatever value it had at that point.
            for (; l_j == l_x; l_j++)
            {
                //Frage ob man lösche will wird gestellt.
                l_meldung = string.Empty;
                // The question text is built from a template with a plural noun in {0}. Both
                // optional trailing placeholders are filled with empty strings.
                l_meldung =
                    cls_texte.p_f_format(new object[] {"Sind Sie sicher, dass Sie diese {0} löschen wollen? {1}{2}",
                    "Datensätze" ,
                    /*"{1}"*/string.Empty , /*(optional)*/
                    /*"{2}"*/string.Empty}); /*(optional in Verwendung mit {1})*/

                // The stop flag is read again before the dialog, so a stop already raised ends the
                // loop without asking the user.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_msgbox_dialog_result = System.Windows.Forms.DialogResult.None;
                // The second argument shows the Cancel button, and the null argument sets no focus
                // button.
                l_msgbox_dialog_result = cls_msgbox.p_f_frm_msgbox_question_ok_cancel(
                    l_meldung, //Meldung wird dem Plural angepasst...
                    true, //Cancel Button wird dargestellt
                    null); //Fokus-Button
                /*<Beschreibung>
                 * Mögliche Antworten:
                 * System.Windows.Forms.DialogResult.OK
                 * System.Windows.Forms.DialogResult.Cancel
                 *</Beschreibung>
                */

                if (l_msgbox_dialog_result != System.Windows.Forms.DialogResult.OK)
                {
                    //Abbruchkriterium, falls "Abbrechen" oder "Schließen" durch den User gedrückt wird.
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    // Declining is treated as a handled outcome. The shared abort flag is set, l_x
                    // is cleared and l_erg becomes true, so the caller sees success even though no
                    // record was touched.
                    l_x = 0;
                    l_erg = true;
                    break;
                }

                //Setzt die Metadaten Information zur Programmfunktion...
                cls_code.p_v_funktion_setzen(
                    pc_enum.programm_funktion.datensatz_loeschen,
                    pc_enum.sub_funktion.none,
                    l_fb_tabelle_basis.p_fb_datenbank);

                //Die Unterfunktion wird aufgerufen, hier wird in die DB zugegriffen. 
                l_funktion = false; //Grundannahme, Fehlgeschlagen...
                #region Versionen-Status code
                // l_version is fixed to 2, so only the case 2 routine runs. Case 1 and default are
                // reached only by changing this value, and default leaves l_funktion false, which
                // then goes through the error path.
                int l_version = 2;
                switch (l_version)
                {
                    #region 1 Verschiedene Unterabläufe sind möglich ....
                    case 1:
                        {
                            l_funktion = cls_code_verwendet.p_f_fb_datensaetze_loeschen(
                                l_fb_tabelle_basis);
                            break;
                        }
                    #endregion 1 Verschiedene Unterabläufe sind möglich ....

                    #region 2 Verschiedene Unterabläufe sind möglich ....
                    case 2:
                        {
                            // The delete routine receives the whole table wrapper and returns true
                            // on success. All database access for the deletion happens inside this
                            // call.
                            l_funktion = cls_code_datensatz.p_f_fb_datensaetze_loeschen_v2(
                                l_fb_tabelle_basis);
                            break;
                        }
                    #endregion 2 Verschiedene Unterabläufe sind möglich ....
                    default:
                        {
                            l_funktion = false;
                            break;
                        }
                }
                #endregion Versionen-Status code

                // A failed delete reports position 2, since the first loop used only 1.
                l_err_line++;
                if (l_funktion == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                // Set only after the delete routine returned true and no stop was raised.
                l_erg = true;
            }
            // After either loop ends, including after a cancel or a stop, the program function is
            // reset to none with the database-close subfunction. The null-conditional access keeps
            // that reset working when the table argument itself was null.
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.

            //Setzt die Metadaten Information zur Programmfunktion...
            cls_code.p_v_funktion_setzen(
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.datenbank_schliessen,
                l_fb_tabelle_basis?.p_fb_datenbank);

            // True after a successful delete or after the user cancelled. False when the argument
            // was missing or the delete failed.
            return l_erg;
        }

        /// <summary>
        /// Pastes data into the grid in one of two ways chosen by l_mit_optionen. False reads the
        /// clipboard as HTML and inserts it directly. True opens the options form for inserting
        /// into existing or new rows. Returns true only when the chosen path finished without a
        /// stop.
        /// </summary>
        internal static bool p_f_fb_daten_einfuegen(cls_fb_tabelle_basis l_fb_tabelle_basis, bool l_mit_optionen)
        {
            cls_startwerte.p_v_default();

            // The options path never fills this variable, and an early break can leave it
            // unfilled, so the dispose call at the end must accept null.
            cls_datatable l_datatable_clipboard = null; //Kann null bleiben!

            bool l_erg = false;
            bool l_funktion = false;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            for (; l_a == l_x; l_a++)
            {
                // Three chained checks: the table wrapper, its grid form and that form's data
                // grid. Each later check dereferences the object proven non-null by the one
                // before, so a failure reports 1, 2 or 3.
                l_err_line++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_err_line++;
                if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_err_line++;
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            for (; l_j == l_x; l_j++)
            {
                // The registered program function tells the two paste variants apart. Both use the
                // table's database object.
                if (l_mit_optionen == false)
                {
                    //Setzt die Metadaten Information zur Programmfunktion...
                    cls_code.p_v_funktion_setzen(
                        pc_enum.programm_funktion.daten_einfuegen,
                        pc_enum.sub_funktion.none,
                        l_fb_tabelle_basis.p_fb_datenbank);

                }
                else
                {
                    //Setzt die Metadaten Information zur Programmfunktion...
                    cls_code.p_v_funktion_setzen(
                        pc_enum.programm_funktion.daten_einfuegen_mit_optionen,
                        pc_enum.sub_funktion.none,
                        l_fb_tabelle_basis.p_fb_datenbank);
                }

                // A hidden grid form ends the loop without an error report. The method then
                // returns false and sets no message.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.Visible == false)
                {
                    break;
                }

                if (l_mit_optionen == false)
                {
                    ///Daten aus der Zwischenablage auslesen...
                    l_datatable_clipboard = null;
                    // Reads the clipboard content in its HTML form into a cls_datatable. That
                    // object is released at the end of the method.
                    l_datatable_clipboard = cls_zwischenablage.p_f_clipboard_methode_html();
                    // A stop raised while reading the clipboard ends the loop before anything is
                    // inserted.
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    ///Daten in DataGridViewEinfuegen...
                    l_funktion = false;
                    // Inserts the clipboard table into the table wrapper's grid. The third
                    // argument is passed as false on this path.
                    l_funktion = cls_code_fb.p_f_fb_daten_in_dgv_einfuegen(
                        l_fb_tabelle_basis,
                        l_datatable_clipboard,
                        false);
                    // This check reports position 4, one past the three checks of the first loop.
                    // The options branch below uses the same position 4 because only one of the
                    // two branches runs.
                    l_err_line++;
                    if (l_funktion == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    //Ergebnis Anzeige
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung =
                    "Daten wurden aus der Zwischenablage eingefügt.";
                }
                else
                {
                    ///Nun muss das Frm mit den Optionen zum Einfügen der bestehenden oder neu erstellten Zeile(n) gestartet werden...
                    l_funktion = false;
                    // Opens the options form for the table. Unlike the direct path, this branch
                    // sets no result message on the grid form.
                    l_funktion = cls_code_fb.p_f_fb_daten_einfuegen_mit_optionen_frm_oeffnen(
                        l_fb_tabelle_basis);
                    l_err_line++;
                    if (l_funktion == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // Reached only when the chosen branch returned true and no stop was raised.
                l_erg = true;
            }//for l_j...
            // The program function is reset whether or not the paste succeeded.
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.
            //Setzt die Metadaten Information zur Programmfunktion...
            cls_code.p_v_funktion_setzen(
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.datenbank_schliessen,
                l_fb_tabelle_basis?.p_fb_datenbank);

            // The dispose helper's return value is stored back into the variable, and the variable
            // is then explicitly cleared.
            l_datatable_clipboard = cls_dispose.p_f_dispose_cls_datatable(l_datatable_clipboard);
            l_datatable_clipboard = null;

            return l_erg;
        }

        /// <summary>
        /// Copies the grid content to the clipboard as plain text without column headers, after the
        /// same three-step null checks as the paste command. A status message is set on the grid
        /// form when the copy succeeds.
        /// </summary>
        internal static bool p_f_fb_daten_kopieren(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            bool l_erg = false;
            bool l_funktion = false;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            // Checks the table wrapper, the grid form and the data grid in that order, reporting
            // positions 1 to 3.
            for (; l_a == l_x; l_a++)
            {
                l_err_line++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_err_line++;
                if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_err_line++;
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            for (; l_j == l_x; l_j++)
            {

                // A hidden grid form ends the loop silently, and the method returns false.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.Visible == false)
                {
                    break;
                }
                //Setzt die Metadaten Information zur Programmfunktion...
                cls_code.p_v_funktion_setzen(
                    pc_enum.programm_funktion.daten_kopieren,
                    pc_enum.sub_funktion.none,
                    l_fb_tabelle_basis.p_fb_datenbank);

                //(optional) bestimmt: ob eine Kopfzeile beim kopieren mit übergeben wird
                ((System.Windows.Forms.DataGridView)l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten).ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                // The copy mode is set on the grid just before the copy call, with headers
                // excluded. The setting stays on the grid after this method returns, so later
                // copies from the same grid, for example Ctrl+C, keep it until another method
                // changes it.
                l_funktion = false;
                ///Daten kopieren, PlainText
                l_funktion = cls_code.p_f_fb_daten_kopieren(
                        l_fb_tabelle_basis.p_frm_dgv_daten);
                // A failed copy reports position 4.
                l_err_line++;
                if (l_funktion == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung =
                "Daten wurden in die Zwischenablage kopiert.";

                // Set only after the copy succeeded and the status message was written.
                l_erg = true;
            }
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.
            //Setzt die Metadaten Information zur Programmfunktion...
            cls_code.p_v_funktion_setzen(
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.datenbank_schliessen,
                l_fb_tabelle_basis?.p_fb_datenbank);

            return l_erg;
        }

        /// <summary>
        /// Does the same as the plain copy command, except that the grid's copy mode is set to
        /// always include the header row and no status message is written afterwards.
        /// </summary>
        internal static bool p_f_fb_daten_kopieren_mit_ueberschrift(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();

            bool l_erg = false;
            bool l_funktion = false;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            // Checks the table wrapper, the grid form and the data grid in that order, reporting
            // positions 1 to 3.
            for (; l_a == l_x; l_a++)
            {
                l_err_line++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_err_line++;
                if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_err_line++;
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            for (; l_j == l_x; l_j++)
            {

                // A hidden grid form ends the loop silently, and the method returns false.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.Visible == false)
                {
                    break;
                }
                //Setzt die Metadaten Information zur Programmfunktion...
                cls_code.p_v_funktion_setzen(
                    pc_enum.programm_funktion.daten_kopieren_mit_ueberschrift,
                    pc_enum.sub_funktion.none,
                    l_fb_tabelle_basis.p_fb_datenbank);

                //(optional) bestimmt: ob eine Kopfzeile beim kopieren mit übergeben wird
                ((System.Windows.Forms.DataGridView)l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten).ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                // The copy mode set just above, EnableAlwaysIncludeHeaderText, puts the column
                // header names in the first copied line even when no header cell is selected. It
                // also remains on the grid after this call.
                l_funktion = false;
                ///Daten kopieren, PlainText
                l_funktion = cls_code.p_f_fb_daten_kopieren(
                    l_fb_tabelle_basis.p_frm_dgv_daten);
                // A failed copy reports position 4.
                l_err_line++;
                if (l_funktion == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Unlike the plain copy, success here leaves no message on the grid form.
                l_erg = true;
            }
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.
            //Setzt die Metadaten Information zur Programmfunktion...
            cls_code.p_v_funktion_setzen(
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.datenbank_schliessen,
                l_fb_tabelle_basis?.p_fb_datenbank);

            return l_erg;
        }

        /// <summary>
        /// Deletes data in the grid of the given form through the version 2 routine. After that, it
        /// switches the form's buttons to the mode named uebernehmen_abbrechen. Works on the form
        /// directly rather than on the table wrapper.
        /// </summary>
        internal static bool p_f_fb_daten_loeschen(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();

            bool l_erg = false;
            bool l_funktion = false;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            for (; l_a == l_x; l_a++)
            {
                l_err_line++;
                // The form is the only argument checked, so a missing form reports position 1.
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            for (; l_j == l_x; l_j++)
            {

                // All of the work sits inside this test. For a hidden form the single pass ends
                // without any action or error report, and the method returns false.
                if (l_frm_dgv.Visible == true)
                {
                    //Setzt die Metadaten Information zur Programmfunktion...
                    cls_code.p_v_funktion_setzen(
                        pc_enum.programm_funktion.daten_loeschen,
                        pc_enum.sub_funktion.none,
                        l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);

                    l_funktion = false;
                    //Versionen-Status code
                    int l_version = 2;
                    // Fixed to version 2, so only the case 2 routine runs. Both routines receive
                    // the form's data grid rather than the table wrapper.
                    switch (l_version)
                    {
                        ///Abruf erfolgt über button_datensaetze_loeschen
                        case 1:
                            {
                                l_funktion = cls_code_verwendet.p_f_fb_daten_loeschen(
                                    //Data Grid View...
                                    l_frm_dgv.p_dgv_daten);
                                break;
                            }
                        ///Abruf erfolgt über button_datensaetze_loeschen_V2
                        case 2:
                            {
                                l_funktion = cls_code_daten_loeschen.p_f_fb_daten_loeschen_v2(
                                    //Data Grid View...
                                    l_frm_dgv.p_dgv_daten);
                                break;
                            }
                        default:
                            {
                                l_funktion = false;
                                break;
                            }
                    }
                    // A failed delete reports position 2.
                    l_err_line++;
                    if (l_funktion == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    // Reached only after a successful delete, so the form shows the button set
                    // that goes with pending changes only in that case.
                    l_frm_dgv.p_button_modus =
                        pc_enum.button_modus.uebernehmen_abbrechen;

                    l_erg = true;
                }
            }//for l_j...
            // The reset uses two null-conditional steps, so it runs even when the form or its
            // table wrapper is null.
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.

            //Setzt die Metadaten Information zur Programmfunktion...
            cls_code.p_v_funktion_setzen(
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.datenbank_schliessen,
                l_frm_dgv?.p_fb_tabelle_basis?.p_fb_datenbank);

            // False when the form was missing, hidden or the delete failed.
            return l_erg;
        }

        /// <summary>
        /// Toggles column reordering on the form. It reads the current state and stores the
        /// opposite. No program function is registered for this command.
        /// </summary>
        internal static bool p_f_dgv_spalten_verschieben(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();

            bool l_erg = false;
            bool l_funktion = false;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            for (; l_a == l_x; l_a++)
            {
                l_err_line++;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            for (; l_j == l_x; l_j++)
            {
                l_funktion = false;
                // The current state comes from the state query. For example, a false result
                // (moving off) stores true, and a true result stores false.
                l_funktion = p_f_dgv_spalten_verschiebung_zustand(
                    l_frm_dgv);
                if (l_funktion == false)
                {
                    l_frm_dgv.p_daten_mode_spalten_verschieben_aktiviert = true;
                }
                else
                {
                    l_frm_dgv.p_daten_mode_spalten_verschieben_aktiviert = false;
                }
                // The toggle itself cannot fail here, so success depends only on the form argument
                // having passed the check.
                l_erg = true;
            }
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.

            return l_erg;
        }

        /// <summary>
        /// Setzt die Spaltenreihenfolge im DGV_Daten (und bei aktiver Filterung im DGV_Filter) auf die ursprüngliche Reihenfolge zurück...
        /// </summary>
        /// <param name="l_dgv"></param>
        /// <returns></returns>
        internal static bool p_f_dgv_spalten_verschiebung_zuruecksetzen(
            System.Windows.Forms.DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            System.Windows.Forms.Form l_form = null;
            frm_dgv l_frm_dgv = null;
            string l_spaltenname = null;
            bool l_erg = false;
            int l_spaltenanzahl = 0;
            int l_z = 0;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            // Only the grid argument is checked here. Its owning form is looked up inside the work
            // loop.
            for (; l_a == l_x; l_a++)
            {
                l_err_line++;
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            for (; l_j == l_x; l_j++)
            {
                l_form = null;
                // FindForm walks up the grid's parents to the form that contains it. A grid that
                // is not placed on any form yields null, which reports position 2.
                l_form = l_dgv.FindForm();
                l_err_line++;
                if (l_form == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                //Kommt das vom eigenen Form?
                if (l_form.GetType() != typeof(frm_dgv))
                {
                    // A grid on any other form type ends the loop without an error, and the method
                    // returns false. The exact type comparison also rejects subclasses of frm_dgv.
                    break;
                }

                l_frm_dgv = null;
                // A null result from the conversion reports position 3.
                l_frm_dgv = cls_konvertierung.p_f_object_als_frm_dgv(
                    l_form);
                l_err_line++;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Column moving is switched off before the order is restored, so the form does not
                // stay in the moving mode after a reset.
                l_frm_dgv.p_daten_mode_spalten_verschieben_aktiviert = false;

                l_spaltenanzahl = 0;
                // The column count and, below, the column names are always taken from the data
                // grid, even when the filter grid is processed.
                l_spaltenanzahl = (((System.Windows.Forms.DataGridView)l_frm_dgv.p_dgv_daten).Columns.Count);
                // Setting each column's DisplayIndex to its Index restores the order of the
                // Columns collection. For example, a column at Index 2 that was dragged to display
                // position 0 returns to position 2.
                for (l_z = 0; l_z < l_spaltenanzahl; l_z++)
                {
                    l_spaltenname = string.Empty;
                    // The name is read by position and then used to look up the same column by
                    // name. This is the step that lets the filter loop below address its own grid
                    // with these names.
                    l_spaltenname = ((System.Windows.Forms.DataGridView)l_frm_dgv.p_dgv_daten).Columns[l_z].Name;
                    ((System.Windows.Forms.DataGridView)l_frm_dgv.p_dgv_daten).Columns[l_spaltenname].DisplayIndex = ((System.Windows.Forms.DataGridView)l_frm_dgv.p_dgv_daten).Columns[l_spaltenname].Index;
                }//for l_z...
                l_z = 0;
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                // The filter grid is processed only while filtering is active. It is addressed
                // with the data grid's column count and names, so it must hold a column with each
                // of those names.
                if (l_frm_dgv.p_filterung_aktiv == true)
                {
                    for (l_z = 0; l_z < l_spaltenanzahl; l_z++)
                    {
                        l_spaltenname = string.Empty;
                        l_spaltenname = ((System.Windows.Forms.DataGridView)l_frm_dgv.p_dgv_daten).Columns[l_z].Name;
                        ((System.Windows.Forms.DataGridView)l_frm_dgv.p_dgv_filter).Columns[l_spaltenname].DisplayIndex = ((System.Windows.Forms.DataGridView)l_frm_dgv.p_dgv_filter).Columns[l_spaltenname].Index;
                    }//for l_z...
                    l_z = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // Both change flags are cleared even when the filter grid was not reordered,
                // because filtering was inactive.
                l_frm_dgv.p_dgv_daten.p_spalten_reihenfolge_geaendert = false;
                l_frm_dgv.p_dgv_filter.p_spalten_reihenfolge_geaendert = false;
                l_erg = true;
            } //for
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.

            // The local references are cleared. The form and grid themselves stay open.
            l_form = null;
            l_frm_dgv = null;

            return l_erg;
        }

        /// <summary>
        /// Spaltensichtbarkeitseinstellungen durch den User auslösen...
        /// </summary>
        /// <param name="l_dgv"></param>
        /// <returns></returns>
        internal static bool p_f_dgv_spalten_sichtbarkeit(System.Windows.Forms.DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            frm_dgv l_frm_dgv = null;
            frm_dgv_spalten_sichtbarkeit l_frm_dgv_spalten_sichtbarkeit = null;
            System.Windows.Forms.Form l_form = null;
            bool l_erg = false;
            bool l_funktion = false;
            int l_err_line = 0;
            byte l_x = 0;
            byte l_a = 0;
            byte l_j = 0;
            l_erg = false;
            l_x = 1; //Abbruchbedingung - Max. Wert für "l_a" in der ersten Schleife...
            l_a = 1; //Schleifenzähler - Eine For/for, Do/do, While/while Schleife erwartet
            // Only the grid argument is checked here. Its owning form is resolved inside the work
            // loop.
            for (; l_a == l_x; l_a++)
            {
                l_err_line++;
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_a = 0; //Schleifenzähler der 1. Schleife zurücksetzen, da diese erfüllt wurde.

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }
            l_j = 1; //Schleifenzähler für die zweite Schleife
            for (; l_j == l_x; l_j++)
            {
                l_form = null;
                // A grid without an owning form reports position 2.
                l_form = l_dgv.FindForm();
                l_err_line++;
                if (l_form == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                //Kommt das vom eigenen Form?
                if (l_form.GetType() != typeof(frm_dgv))
                {
                    // A grid on a form other than frm_dgv ends the loop without an error, and
                    // nothing is opened.
                    break;
                }

                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_object_als_frm_dgv(
                    l_form);
                // A failed conversion reports position 3.
                l_err_line++;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                //Setzt die Metadaten Information zur Programmfunktion...
                cls_code.p_v_funktion_setzen(
                    pc_enum.programm_funktion.spalte_sichtbarkeit,
                    pc_enum.sub_funktion.none,
                    null);

                l_frm_dgv_spalten_sichtbarkeit = null;
                // A new visibility form is created on every call, so repeated menu clicks open
                // separate windows.
                l_frm_dgv_spalten_sichtbarkeit = new frm_dgv_spalten_sichtbarkeit();
                // This check reports position 4.
                l_err_line++;
                if (l_frm_dgv_spalten_sichtbarkeit == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_funktion = false;
                // The visibility form is initialised with the owning grid form before it is shown.
                // A failed initialisation reports position 5 and leaves the new form unshown.
                l_funktion = l_frm_dgv_spalten_sichtbarkeit.p_f_initialisieren(l_frm_dgv);
                l_err_line++;
                if (l_funktion == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                l_frm_dgv_spalten_sichtbarkeit.p_frm_titel = "GartaRia - Spalten Sichtbarkeit";

                // Show opens the form without blocking, so this method returns right away. l_erg
                // then means the form was opened, not that any visibility was changed.
                l_frm_dgv_spalten_sichtbarkeit.Show();

                l_erg = true;
            } //for
            // Unlike the database commands, the reset here uses sub_funktion.none and no database
            // object, matching the registration above that passed null.
            l_j = 0; //Schleifenzähler der zweiten Schleife zurücksetzen, da diese erfüllt wurde.

            //Setzt die Metadaten Information zur Programmfunktion...
            cls_code.p_v_funktion_setzen(
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.none,
                null);

            // Only local references are cleared. The visibility form keeps running after return.
            l_form = null;
            l_frm_dgv = null;

            return l_erg;
        }//###

        /// <summary>
        /// Stellt die automatische Spaltenbreite der DataGridView ein (Menü Spaltenbreite).
        /// </summary>
        /// <param name="l_dgv"></param>
        /// <param name="l_modus"></param>
        /// <returns></returns>
        internal static bool p_f_dgv_spaltenbreite(System.Windows.Forms.DataGridView l_dgv, System.Windows.Forms.DataGridViewAutoSizeColumnMode l_modus)
        {
            cls_startwerte.p_v_default();

            bool l_erg = false;
            int l_err_line = 0;
            byte l_a = 0;
            // The single-pass loop is written inline here. Its only check is the grid argument.
            for (l_a = 1; l_a == 1; l_a++)
            {
                // A null grid reports position 1, and any exception in the try block below reports
                // position 2.
                l_err_line++;
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_err_line++;
                    //DataGridViewAutoSizeColumnMode und DataGridViewAutoSizeColumnsMode haben dieselben Werte.
                    l_dgv.AutoSizeColumnsMode = (System.Windows.Forms.DataGridViewAutoSizeColumnsMode)l_modus;
                    l_erg = true;
                }
                catch (Exception ex)
                {
                    // The exception is reported and l_erg stays false. The loop then ends normally
                    // because its counter passes 1.
                    cls_try.p_f_err(ex, true, true, false, "" + l_err_line);
                }
            }
            l_a = 0;

            return l_erg;
        }//###

        /// <summary>
        /// Stellt die automatische Zeilenhöhe der DataGridView ein (Menü Zeilenhöhe).
        /// </summary>
        /// <param name="l_dgv"></param>
        /// <param name="l_modus"></param>
        /// <returns></returns>
        internal static bool p_f_dgv_zeilenhoehe(System.Windows.Forms.DataGridView l_dgv, System.Windows.Forms.DataGridViewAutoSizeRowsMode l_modus)
        {
            cls_startwerte.p_v_default();

            bool l_erg = false;
            int l_err_line = 0;
            byte l_a = 0;
            // Same single-pass structure as the column width method: the grid check reports
            // position 1 and a failing assignment reports position 2.
            for (l_a = 1; l_a == 1; l_a++)
            {
                l_err_line++;
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_err_line++;
                    // The rows mode enumeration is passed straight through, so no conversion is
                    // involved.
                    l_dgv.AutoSizeRowsMode = l_modus;
                    l_erg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, "" + l_err_line);
                }
            }
            l_a = 0;

            return l_erg;
        }//###

        /// <summary>
        /// Hebt die automatische Spaltenbreite auf; die aktuellen Spaltenbreiten bleiben erhalten.
        /// </summary>
        /// <param name="l_dgv"></param>
        /// <returns></returns>
        internal static bool p_v_dgv_spaltenbreite_auto_aufheben(System.Windows.Forms.DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            int[] l_breiten = null;
            bool l_erg = false;
            int l_err_line = 0;
            int l_z = 0;
            byte l_a = 0;
            // Single-pass loop around one try block. For a grid with no columns, both inner loops
            // do nothing and the method still returns true.
            for (l_a = 1; l_a == 1; l_a++)
            {
                l_err_line++;
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_err_line++;
                    //Aktuelle Breiten merken, da die DataGridView beim Wechsel auf None die alten Breiten wiederherstellt.
                    l_breiten = new int[l_dgv.Columns.Count];
                    for (l_z = 0; l_z < l_breiten.Length; l_z++)
                    {
                        l_breiten[l_z] = l_dgv.Columns[l_z].Width;
                    }

                    // Switching the grid-wide mode off happens between saving and restoring, which
                    // is why the widths must be captured before this line.
                    l_dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;

                    for (l_z = 0; l_z < l_breiten.Length; l_z++)
                    {
                        // Columns that still size themselves through their own AutoSizeMode are
                        // skipped. Only columns whose inherited mode is now None get their saved
                        // width back.
                        if (l_dgv.Columns[l_z].InheritedAutoSizeMode != System.Windows.Forms.DataGridViewAutoSizeColumnMode.None) continue;
                        // Example: a column measured at 120 pixels that falls back to 100 after
                        // the switch is set to 120 again. A column still at 120 is not written.
                        if (l_dgv.Columns[l_z].Width != l_breiten[l_z]) l_dgv.Columns[l_z].Width = l_breiten[l_z];
                    }
                    l_erg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, "" + l_err_line);
                }
            }
            l_a = 0;

            l_breiten = null;

            return l_erg;
        }//###

        /// <summary>
        /// Hebt die automatische Zeilenhöhe auf; die aktuellen Zeilenhöhen bleiben erhalten.
        /// </summary>
        /// <param name="l_dgv"></param>
        /// <returns></returns>
        internal static bool p_v_dgv_zeilenhoehe_auto_aufheben(System.Windows.Forms.DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            int[] l_hoehen = null;
            bool l_erg = false;
            int l_err_line = 0;
            int l_z = 0;
            byte l_a = 0;
            // Single-pass loop around one try block. For a grid with no rows, both inner loops do
            // nothing and the method still returns true.
            for (l_a = 1; l_a == 1; l_a++)
            {
                l_err_line++;
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + l_err_line);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_err_line++;
                    //Aktuelle Höhen merken, da die DataGridView beim Wechsel auf None die alten Höhen wiederherstellt.
                    l_hoehen = new int[l_dgv.Rows.Count];
                    for (l_z = 0; l_z < l_hoehen.Length; l_z++)
                    {
                        l_hoehen[l_z] = l_dgv.Rows[l_z].Height;
                    }

                    // The heights must be saved before this switch, because turning the mode off
                    // changes the row heights.
                    l_dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;

                    for (l_z = 0; l_z < l_hoehen.Length; l_z++)
                    {
                        // Example: a row measured at 40 pixels that returns to 22 after the switch
                        // is set to 40 again. Rows whose height did not change are left untouched.
                        // Unlike columns, rows have no per-row autosize mode to skip.
                        if (l_dgv.Rows[l_z].Height != l_hoehen[l_z]) l_dgv.Rows[l_z].Height = l_hoehen[l_z];
                    }
                    l_erg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, "" + l_err_line);
                }
            }
            l_a = 0;

            l_hoehen = null;

            // True when the heights were restored without an exception. False for a missing grid
            // or a caught error.
            return l_erg;
        }//###
    }
}
