/*
 * Menu-command handlers for column, trigger, generator, blob-editor, log, message and option
 * actions, each written as a static method returning bool. Most handlers share one shape. First
 * they call cls_startwerte.p_v_default. Next comes a single-pass parameter check, which reports
 * problems through cls_stop.p_f_err and stores the result in the shared flag
 * cls_statics.p_eigenschaften.p_stop. Then a single-pass work block registers the current function
 * with cls_code.p_v_funktion_setzen, hands the job to a worker class, and breaks out whenever
 * p_stop is true. The database handlers and the blob handlers end by calling p_v_funktion_setzen
 * again with programm_funktion.none and sub_funktion.datenbank_schliessen. Apart from
 * p_f_dgv_spalten_verschiebung_zustand, which returns a form flag, a handler returns true only
 * when its work block runs to its end or the user declines a delete confirmation.
 */
using System;
using System.Text;


using System.Windows.Forms;


namespace ns_gartaria
{
    internal partial class cls_menue_code
    {
        /// <summary>
        /// Changes one column through cls_code_fb_spalte.p_f_fb_spalte_aendern. v_return becomes
        /// true only after that worker has returned and p_stop is false at the check right after
        /// it. Otherwise the method returns false, and the failure stays in the shared p_stop flag
        /// and in whatever cls_stop.p_f_err reported.
        /// </summary>
        internal static bool p_f_fb_spalte_aendern(cls_fb_spalte l_fb_spalte)
        {
            // Called first, before the parameter check reads p_stop, as in every handler in this
            // class.
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            // v_err numbers the checkpoints in order, and its value is passed as text to
            // cls_stop.p_f_err so the report names the step that failed. Here a null column
            // reports "1" and a failed change reports "2".
            int v_err = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            // The parameter-check do-while runs exactly once. v_while_err starts at 1, equal to
            // v_do, and the body raises it to 2, so the test 2 == 1 ends the loop. break is used
            // only to skip the remaining checks once p_stop is set.
            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                // This reads the shared p_stop, so any stop flag that is true at this point ends
                // the checks, not only one set by the null test just above.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            // With v_do at 0 the work loop below never starts, because it needs v_do_break (1) to
            // equal v_do. The method then goes straight to its closing call with v_return still
            // false.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            // The work while loop also runs at most once: v_do_break rises from 1 to 2 at the end
            // of the body. Every break on p_stop leaves it before v_return is set.
            v_do_break = 1;
            while(v_do_break == v_do)
            {
                // Registers spalte_aendern as the current program function for the database
                // reached through the column's table, before the worker runs.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_aendern, pc_enum.sub_funktion.none, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);

                v_try = false;
                v_try = cls_code_fb_spalte.p_f_fb_spalte_aendern(l_fb_spalte);
                v_err = v_err + 1;
                if(v_try == false)
                {
                    // p_stop takes the return value of cls_stop.p_f_err. Only a true value makes
                    // the next check leave the loop before v_return is set.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            // Reached on every path out of the loop, including breaks, so the function state is
            // reset to none with datenbank_schliessen for the same database.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);
            return v_return;
        }
        /// <summary>
        /// Renames a column of the given table through
        /// cls_code_fb_spalte_name.p_f_fb_spalte_umbenennen, passing both objects on. It returns
        /// true under the same conditions as the column change above.
        /// </summary>
        internal static bool p_f_fb_spalte_umbenennen(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_fb_spalte l_fb_spalte)
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                // Error numbers in order: a null table reports "1", a null column "2", and a
                // failed rename "3".
                v_err = v_err + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_err = v_err + 1;
                // The column is tested only after the table test passed, because the first failure
                // that sets p_stop breaks out of the check loop.
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                // The database used here comes from the column's own p_fb_tabelle_basis, not from
                // the l_fb_tabelle_basis parameter.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_umbenennen, pc_enum.sub_funktion.none, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);

                v_try = false;
                v_try = cls_code_fb_spalte_name.p_f_fb_spalte_umbenennen(l_fb_tabelle_basis, l_fb_spalte);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true; 
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            // Resets the function state for the same column-derived database that was registered
            // before the rename.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);
            return v_return;
        }
        /// <summary>
        /// Moves a column to a new position within its table through
        /// cls_code_fb_spalten_reihenfolge.p_f_fb_spalte_reihenfolge_aendern. Its checks and error
        /// numbers match renaming: null table "1", null column "2", failed reorder "3".
        /// </summary>
        internal static bool p_f_fb_spalte_reihenfolge_aendern(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_fb_spalte l_fb_spalte)
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_err = v_err + 1;
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                // Registers spalte_reihenfolge_aendern, again against the database reached through
                // the column rather than through the table parameter.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_reihenfolge_aendern, pc_enum.sub_funktion.none, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);

                v_try = false;
                v_try = cls_code_fb_spalten_reihenfolge.p_f_fb_spalte_reihenfolge_aendern(l_fb_tabelle_basis, l_fb_spalte);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            // Closing call for the same database, run whether or not the reorder succeeded.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank);
            return v_return;
        }
        /// <summary>
        /// Deletes a trigger after an OK/Cancel question. It returns true after a successful delete
        /// and also when the user cancels; only the cancel path sets p_abbruch, which tells the two
        /// apart.
        /// </summary>
        internal static bool p_f_fb_trigger_loeschen(cls_fb_trigger l_fb_trigger)
        {
            cls_startwerte.p_v_default();

            DialogResult v_dr = DialogResult.None;
            string v_meldung = default;
            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                // Error numbers: a null trigger reports "1", and a failed delete reports "2".
                v_err = v_err + 1;
                if (l_fb_trigger == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                v_meldung = string.Empty;
                // Fills the question with the word Trigger, a CRLF line break and the trigger's
                // name, so the name stands on its own line below the question.
                v_meldung = cls_texte.p_f_format("Sind Sie sicher, dass Sie diesen {0} löschen wollen? {1}{2}",
                    "Trigger", "\r\n", l_fb_trigger.p_name);
                // p_stop is tested again after formatting, so the dialog is never shown while the
                // stop flag is true.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_dr=DialogResult.None;
                v_dr = cls_msgbox.p_f_frm_msgbox_question_ok_cancel(v_meldung);
                // Any answer other than OK counts as a cancel. p_abbruch is set, v_return is true,
                // v_do_break is zeroed and the delete is never attempted.
                if(v_dr!= DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    v_do_break = 0;
                    v_return = true;
                    break;
                }

                // The function is registered only after confirmation, so a cancelled delete never
                // announces trigger_loeschen.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.trigger_loeschen, pc_enum.sub_funktion.none, l_fb_trigger.p_fb_datenbank);

                v_try = false;
                v_try = cls_code_fb_trigger.p_f_fb_trigger_loeschen(l_fb_trigger);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            // Runs on the cancel path too, because that break only leaves the loop and does not
            // return.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_trigger.p_fb_datenbank);
            return v_return;
        }
        /// <summary>
        /// Shows information about a generator through cls_code_fb_generator.p_f_fb_generator_info.
        /// Both the registration and the closing call use the generator's own p_fb_datenbank. Error
        /// numbers: null generator "1", failed info call "2".
        /// </summary>
        internal static bool p_f_fb_generator_info(cls_fb_generator l_fb_generator)
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                // Registers generator_info before the worker runs, so the program state names this
                // action while it is in progress.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.generator_info, pc_enum.sub_funktion.none, l_fb_generator.p_fb_datenbank);

                v_try = false;
                v_try = cls_code_fb_generator.p_f_fb_generator_info(l_fb_generator);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_generator.p_fb_datenbank);
            return v_return;
        }
        /// <summary>
        /// Sets a generator through cls_code_fb_generator.p_f_fb_generator_setzen. The checks,
        /// error numbers and return rules are the same as for the info handler above.
        /// </summary>
        internal static bool p_f_fb_generator_setzen(cls_fb_generator l_fb_generator)
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                // Registers generator_setzen against the generator's database; the matching reset
                // to none follows after the loop.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.generator_setzen, pc_enum.sub_funktion.none, l_fb_generator.p_fb_datenbank);

                v_try = false;
                v_try = cls_code_fb_generator.p_f_fb_generator_setzen(l_fb_generator);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true ;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_generator.p_fb_datenbank);
            return v_return;
        }
        /// <summary>
        /// Deletes a generator after confirmation. It mirrors the trigger delete: cancel returns
        /// true with p_abbruch set, and an actual delete runs only after OK.
        /// </summary>
        internal static bool p_f_fb_generator_loeschen(cls_fb_generator l_fb_generator)
        {
            cls_startwerte.p_v_default();

            DialogResult v_dr = DialogResult.None;
            string v_meldung = default;
            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while(v_do_break == v_do)
            {
                v_meldung = string.Empty;
                // The same question text as for triggers, with Generator as the object word and
                // the generator's name on the next line.
                v_meldung = cls_texte.p_f_format("Sind Sie sicher, dass Sie diesen {0} löschen wollen? {1}{2}",
                    "Generator", "\r\n", l_fb_generator.p_name);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_dr = DialogResult.None;
                v_dr = cls_msgbox.p_f_frm_msgbox_question_ok_cancel(v_meldung);
                // Cancel and every other non-OK answer skip the delete and leave through the
                // normal closing call.
                if (v_dr != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    v_do_break = 0;
                    v_return = true;
                    break;
                }

                // Registration happens only after the user has confirmed. Error numbers: null
                // generator "1", failed delete "2".
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.generator_loeschen, pc_enum.sub_funktion.none, l_fb_generator.p_fb_datenbank);

                v_try = false;
                v_try = cls_code_fb_generator.p_f_fb_generator_loeschen(l_fb_generator);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_generator.p_fb_datenbank);
            return v_return;
        }
        /// <summary>
        /// Opens the blob editor for the given DataGridView through
        /// cls_blob_editor.p_f_blob_editor_oeffnen. A null grid reports "1" and a failed open
        /// reports "2".
        /// </summary>
        internal static bool p_f_blob_editor(DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                // No database object is involved, so null is passed as the database both here and
                // in the closing call.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.blob_editor, pc_enum.sub_funktion.none, null);

                v_try = false;
                // v_return depends only on this call's result and on p_stop; the editor's own
                // outcome is not inspected further.
                v_try = cls_blob_editor.p_f_blob_editor_oeffnen(l_dgv);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);
            return v_return;
        }
        /// <summary>
        /// Pastes clipboard content in RTF format into a RichTextBox. The box is taken from the Tag
        /// of the menu item that raised the event. Error numbers: null sender "1", no RichTextBox
        /// from the sender "2", failed paste "3".
        /// </summary>
        internal static bool p_f_blob_editor_aus_zwischenablage_einfuegen_rtf_format(object l_sender)
        {
            cls_startwerte.p_v_default();

            RichTextBox v_res_rtb = null;
            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_sender == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                // The RTF and image paste handlers both register
                // blob_editor_aus_zwischenablage_einfuegen; only the target control type differs.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.blob_editor_aus_zwischenablage_einfuegen, pc_enum.sub_funktion.none, null);

                v_res_rtb = null;
                // A null result means the sender's Tag did not yield a RichTextBox, and that
                // counts as a failure before any paste is tried.
                v_res_rtb = cls_konvertierung.p_f_sender_tsmi_tag_als_ritchtextbox(l_sender);
                v_err = v_err + 1;
                if (v_res_rtb == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_try = false;
                // The paste itself runs in cls_blob_editor, which receives the resolved
                // RichTextBox rather than the sender.
                v_try = cls_blob_editor.p_f_blob_editor_aus_zwischenablage_einfuegen_rtf_format(v_res_rtb);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);
            v_res_rtb = null;
            return v_return;
        }
        /// <summary>
        /// The image counterpart of the RTF paste. The sender's menu-item Tag must yield a
        /// PictureBox, and cls_blob_editor then pastes the clipboard image into it. Error numbers:
        /// null sender "1", no PictureBox "2", failed paste "3".
        /// </summary>
        internal static bool p_f_blob_editor_aus_zwischenablage_einfuegen_pb_image_format(object l_sender)
        {
            cls_startwerte.p_v_default();

            PictureBox v_res_pb = null;
            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_sender == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.blob_editor_aus_zwischenablage_einfuegen, pc_enum.sub_funktion.none, null);

                v_res_pb = null;
                // A null result stops the handler here, so the image paste is attempted only with
                // a resolved PictureBox.
                v_res_pb = cls_konvertierung.p_f_sender_tsmi_tag_als_picturebox(l_sender);
                v_err = v_err + 1;
                if (v_res_pb == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_try = false;
                v_try = cls_blob_editor.p_f_blob_editor_aus_zwischenablage_einfuegen_pb_image_format(v_res_pb);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);
            v_res_pb = null;
            return v_return;
        }
        /// <summary>
        /// Copies the Tag object of the sending ToolStripMenuItem to the clipboard through
        /// cls_blob_editor. Error numbers: null sender "1", sender not a menu item "2", failed copy
        /// "3".
        /// </summary>
        internal static bool p_f_blob_editor_in_zwischenablage_kopieren(object l_sender)
        {
            cls_startwerte.p_v_default();

            ToolStripMenuItem v_res_tsmi = null;
            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_sender == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.blob_editor_in_zwischenablage_kopieren, pc_enum.sub_funktion.none, null);

                v_res_tsmi = null;
                // The sender itself must convert to a ToolStripMenuItem; here its Tag is not
                // unpacked into a control.
                v_res_tsmi = cls_konvertierung.p_f_sender_als_tsmi(l_sender);
                v_err = v_err + 1;
                if (v_res_tsmi == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // A menu item without a Tag leaves the loop without reporting anything or setting
                // p_stop, so in that case the method returns false and the program state holds no
                // error.
                if (v_res_tsmi.Tag == null)
                {
                    break;
                }

                v_try = false;
                // The Tag is passed as object, so the blob editor decides how to turn it into
                // clipboard content.
                v_try = cls_blob_editor.p_f_blob_editor_in_zwischenablage_kopieren(v_res_tsmi.Tag);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, null);
            v_res_tsmi = null;
            return v_return;
        }
        /// <summary>
        /// Reports whether column-moving mode is active on the given grid form. It returns false
        /// for a null form and never calls p_v_funktion_setzen.
        /// </summary>
        internal static bool p_f_dgv_spalten_verschiebung_zustand(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            int v_err = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                v_try = false;
                // Here v_try holds the form property p_daten_mode_spalten_verschieben_aktiviert,
                // not a success flag, and it becomes the return value as it is.
                v_try = l_frm_dgv.p_daten_mode_spalten_verschieben_aktiviert;
                v_return = v_try;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            return v_return;
        }
        /// <summary>
        /// Finds the frm_dgv behind the sender's context-menu item and resets its
        /// p_erste_taste_key_value to 0. It uses a plain early return instead of the loop
        /// scaffolding and returns true only after the reset.
        /// </summary>
        internal static bool p_f_frm_dgv_km_geschlossen_setzen(object l_sender)
        {
                cls_startwerte.p_v_default();

                frm_dgv v_res_frm_dgv = null;
                bool v_return = default(bool);
                int v_err = 0;

                #region Parameter Prüfung
                v_return = false;

                v_res_frm_dgv = null;
                // The form is obtained from the sender through
                // cls_konvertierung.p_f_cms_tsmi_frm_dgv. A null result reports "1".
                v_res_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(l_sender);
                v_err = v_err + 1;
                if (v_res_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                // Returns false at once whenever p_stop is true, including a flag that was already
                // set before the conversion.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return v_return;
                }
                #endregion

                v_res_frm_dgv.p_erste_taste_key_value = 0;
                v_return = true;
                return v_return;            
        }
        /// <summary>
        /// Shows the grid form's message list in a non-modal frm_msgbox_simple with the newest
        /// entry first. A null form reports "1" and returns false.
        /// </summary>
        internal static bool p_f_meldungen_anzeigen(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();

            frm_msgbox_simple v_frm_msgbox_simple = null;
            StringBuilder v_sb_meldungen = null;
            bool v_return = default(bool);
            int v_err = 0;
            int v_max_stelle_meldungen = 0;
            int v_x = 0;
            byte v_one = 0;
            byte v_do = 0;
            byte v_do_break = 0;
            byte v_while_err = 0;

            #region Parameter Prüfung
            v_return = false;

            // v_one bounds the check loop and is later copied into v_do. The work loop still runs
            // at most once, and not at all if p_stop was set.
            v_one = 1;
            v_while_err = 1;
            do
            {
                v_err = v_err + 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_one);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_one = 0;
            }
            #endregion

            v_do_break = 1;
            v_do = v_one;
            while (v_do == v_do_break)
            {
                v_sb_meldungen = null;
                v_sb_meldungen = new StringBuilder();

                v_max_stelle_meldungen = 0;
                // The highest index is Count - 1. With three messages the loop appends indices 2,
                // 1 and 0, so the entry added last appears on top, and each entry ends with a line
                // break. An empty list gives -1, the loop does not run, and the box shows an empty
                // text.
                v_max_stelle_meldungen = l_frm_dgv.p_liste_meldungen.Count;
                v_max_stelle_meldungen = v_max_stelle_meldungen - 1;

                for (v_x = v_max_stelle_meldungen; v_x >= 0; v_x -= 1)
                {
                    v_sb_meldungen.AppendLine(l_frm_dgv.p_liste_meldungen[v_x]);
                }
                v_x = 0;
                // Tested after the text is built, so the box is not created while p_stop is true.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_frm_msgbox_simple = null;
                v_frm_msgbox_simple = new frm_msgbox_simple();

                // p_meldung is first emptied and filled with the built text only after the
                // buttons, font, colour and title are set.
                v_frm_msgbox_simple.p_meldung = string.Empty;
                v_frm_msgbox_simple.p_buttons_anzeigen = true;
                v_frm_msgbox_simple.p_button_info_anzeigen = false;
                v_frm_msgbox_simple.p_schrift_art = cls_statics.p_font_arial_9;
                v_frm_msgbox_simple.p_schrift_farbe = cls_statics.p_color_blau;
                v_frm_msgbox_simple.p_frm_titel = "GartaRia - Meldungen";
                v_frm_msgbox_simple.p_meldung = v_sb_meldungen.ToString();
                // Show does not wait for the window to close, so the method returns true as soon
                // as the box is displayed and keeps no reference to it.
                v_frm_msgbox_simple.Show();
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            v_frm_msgbox_simple = null;
            v_sb_meldungen = null;
            return v_return;
        }
        /// <summary>
        /// Writes the collected program messages into the log file, then opens that file for
        /// viewing. It takes no parameters and returns true only if both steps succeed.
        /// </summary>
        internal static bool p_f_log_oeffnen()
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            bool v_if = default(bool);
            int v_err = 0;
            int v_try_err = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            // With no parameters the check loop has an empty body, and only a p_stop that is
            // already true keeps the work loop from running.
            v_do = 1;
            v_while_err = 1;
            do
            {
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.log_datei_oeffnen, pc_enum.sub_funktion.none, null);

                v_try = false;
                // The log must be written before it is shown.
                // cls_datei.p_f_meldungen_in_log_datei_schreiben gets the log file path and the
                // message list from p_eigenschaften, and a failure reports "1".
                v_try = cls_datei.p_f_meldungen_in_log_datei_schreiben(cls_statics.p_eigenschaften.p_log_datei, cls_statics.p_eigenschaften.p_liste_meldungen);
                v_err = v_err + 1;
                if(v_try==false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // v_if stays false unless p_v_datei_anzeigen returns without throwing. An
                // exception is reported through cls_try.p_f_err with v_try_err "1", and the v_if
                // test after the block then reports through cls_stop.p_f_err with v_err "2".
                try
                {
                    v_try_err = v_try_err + 1;            
                    v_if = false;
                    cls_datei.p_v_datei_anzeigen(cls_statics.p_eigenschaften.p_log_datei);
                    v_if = true;

                }
                catch (System.Exception v_try_ex)
                {
                    cls_try.p_f_err(v_try_ex, true, true, false, string.Format("{0}", v_try_err));
                }
                v_err = v_err + 1;
                if (v_if == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            // Unlike the database handlers, this one makes no closing p_v_funktion_setzen call, so
            // the function stays registered as log_datei_oeffnen.
            v_do_break = 0;
            return v_return;
        }
        /// <summary>
        /// The error-log counterpart of p_f_log_oeffnen. It writes p_liste_error_meldungen into
        /// p_err_log_datei and then shows that file, with the same two error numbers and the same
        /// exception handling.
        /// </summary>
        internal static bool p_f_err_log_oeffnen()
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            bool v_try = default(bool);
            bool v_if = default(bool);
            int v_err = 0;
            int v_try_err = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.err_log_datei_oeffnen, pc_enum.sub_funktion.none, null);

                v_try = false;
                // Only the file path and the message list differ from the general log handler; the
                // write must succeed before the file is opened.
                v_try = cls_datei.p_f_meldungen_in_log_datei_schreiben(cls_statics.p_eigenschaften.p_err_log_datei, cls_statics.p_eigenschaften.p_liste_error_meldungen);
                v_err = v_err + 1;
                if (v_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                try
                {
                    v_try_err = v_try_err + 1;
                    v_if = false;
                    // An exception from showing the error log is caught here, so the caller
                    // receives false instead of the exception.
                    cls_datei.p_v_datei_anzeigen(cls_statics.p_eigenschaften.p_err_log_datei);
                    v_if = true;

                }
                catch (System.Exception v_try_ex)
                {
                    cls_try.p_f_err(v_try_ex, true, true, false, string.Format("{0}", v_try_err));
                }
                v_err = v_err + 1;
                if (v_if == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            return v_return;
        }
        /// <summary>
        /// Empties p_dt_darstellung and marks the saved window data as cleared through
        /// p_gespeicherte_fenstergroessen_bereinigt. It returns true unless p_stop is true when the
        /// check is reached.
        /// </summary>
        internal static bool p_f_gespeicherte_fensterdaten_bereinigen()
        {
            cls_startwerte.p_v_default();

            bool v_return = default(bool);
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_do = 1;
            v_while_err = 1;
            do
            {
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_do);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_do = 0;
            }
            #endregion

            v_do_break = 1;
            while (v_do_break == v_do)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.gespeicherte_fensterdaten_bereinigen, pc_enum.sub_funktion.none, null);
                
                // Clear runs before the flag is set, so the flag is true only after the stored
                // entries are gone.
                cls_statics.p_eigenschaften.p_dt_darstellung.Clear();
                cls_statics.p_eigenschaften.p_gespeicherte_fenstergroessen_bereinigt = true;
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            return v_return;
        }
        /// <summary>
        /// Opens the options through a new cls_thread_frm_optionen started in
        /// frm_optionen_modus.pfade. It returns true once p_v_thread_start returns; nothing from
        /// the options form is read back here.
        /// </summary>
        internal static bool p_f_optionen()
        {
            cls_startwerte.p_v_default();

            cls_thread_frm_optionen v_thread_frm_optionen = null;
            bool v_return = default(bool);
            byte v_one = 0;
            byte v_do = 0;
            byte v_while_err = 0;
            byte v_do_break = 0;

            #region Parameter Prüfung
            v_return = false;

            v_one = 1;
            v_while_err = 1;
            do
            {
                v_while_err = (byte)(v_while_err + 1);
            }
            while (v_while_err == v_one);
            v_while_err = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                v_one = 0;
            }
            #endregion

            v_do_break = 1;
            v_do = v_one;
            while (v_do == v_do_break)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.optionen, pc_enum.sub_funktion.none, null);

                v_thread_frm_optionen = null;
                v_thread_frm_optionen = new cls_thread_frm_optionen();
                // No reference to the options object is kept after the method returns, and no
                // closing p_v_funktion_setzen call follows, so the function stays registered as
                // optionen.
                v_thread_frm_optionen.p_v_thread_start(pc_enum.frm_optionen_modus.pfade);
                v_return = true;
                v_do_break = (byte)(v_do_break + 1);
            }
            v_do_break = 0;
            return v_return;
        }
    }
}
