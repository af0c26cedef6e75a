/*
 * Runs the input dialog for creating a database user on a thread-pool task and then creates the
 * user from what was entered. p_v_thread_start_async stores the database in the private
 * properties, starts p_v_task_start_action_async through Task.Run and awaits it. That method shows
 * the form modally and writes the dialog result, version, name and password back into the same
 * properties. After the await, and only when p_stop is false and the result is OK, the caller
 * passes these values to cls_code_anwender.p_f_anwender_anlegen. Failures in either stage reach
 * the shared cls_statics.p_eigenschaften.p_stop flag.
 */
namespace ns_gartaria
{
    #region using
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    #endregion
    internal class cls_async_thread_frm_anwender_anlegen
    {
        #region internal_Methode
        /// <summary>
        /// Returns once the dialog and any user creation are finished. Callers learn of a failure
        /// only through cls_statics.p_eigenschaften.p_stop, since the task carries no result value.
        /// </summary>
        internal async Task p_v_thread_start_async(cls_fb_datenbank l_fb_datenbank)
        {
            // Startwerte zuweisen:
            cls_startwerte.p_v_default();

            Task v_task = null;
            Boolean v_ausfuehrung = false;
            Boolean v_ausfuehrung_try = false;
            int v_zhl_try = 0;
            // v_zhl_stop numbers the checks so each failure report carries its position: 1 for a
            // failed dialog task, 2 for a failed user creation.
            int v_zhl_stop = 0;

            // Runs exactly once. The loop only exists so that each break can skip the remaining
            // steps.
            for (byte v_i = 1; v_i == 1; v_i++)
            {
                p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;

                // Clears the input values so nothing left from an earlier call on this instance
                // can reach the creation step.
                p_fb_version = String.Empty;
                p_name = String.Empty;
                p_passwort = String.Empty;

                try
                {
                    v_zhl_try++;

                    v_ausfuehrung_try = false;
                    v_task = null;
                    v_task = Task.Run(() => p_v_task_start_action_async());

                    // Awaiting guarantees that the task has finished writing p_dialog_result and
                    // the input properties before they are read below. An exception thrown inside
                    // the task is rethrown here and caught.
                    await v_task;

                    v_ausfuehrung_try = true;
                }
                catch (Exception v_ex)
                {
                    // A task exception is reported with number 1, and the call's result is stored
                    // in p_stop.
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(v_ex, false, true, false, string.Format("{0}", 1));
                }

                v_zhl_stop++;
                if (v_ausfuehrung_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_zhl_stop));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Cancel, or a failed form initialisation that leaves the result at None, ends the
                // method here without creating a user.
                if (p_dialog_result != DialogResult.OK)
                {
                    break;
                }

                v_ausfuehrung = false;
                v_ausfuehrung = cls_code_anwender.p_f_anwender_anlegen(p_fb_datenbank, p_fb_version, p_name, p_passwort);

                v_zhl_stop++;
                if (v_ausfuehrung == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_zhl_stop));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_task = cls_dispose.p_f_dispose_task(v_task);
        }
        #endregion internal_Methode
        #region private_Methode
        /// <summary>
        /// Runs on the thread-pool thread started by Task.Run. Despite its name it is synchronous
        /// and blocks in ShowDialog until the form closes.
        /// </summary>
        private void p_v_task_start_action_async()
        {
            // Startwerte zuweisen:
            cls_startwerte.p_v_default();

            frm_datenbank_anmeldung v_frm = null;
            Boolean v_ausfuehrung = false;
            int v_zhl_stop = 0;

            for (byte v_i = 1; v_i == 1; v_i++)
            {
                p_frm_datenbank_anmeldung = null;
                p_frm_datenbank_anmeldung = new frm_datenbank_anmeldung();

                using (v_frm = p_frm_datenbank_anmeldung)
                {
                    v_ausfuehrung = false;
                    // Initialisation in the user-creation mode must succeed. Otherwise the result
                    // is set to None so that the caller skips the creation.
                    v_ausfuehrung = v_frm.p_f_initialisieren(p_fb_datenbank, pc_enum.frm_datenbank_anmeldung_modus.anwender_anlegen);

                    v_zhl_stop++;
                    if (v_ausfuehrung == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_zhl_stop));
                        p_dialog_result = DialogResult.None;
                        break;
                    }

                    v_frm.p_frm_titel = "GartaRia - Anwender";

                    // p_abbruch is cleared before the form is shown and set to true below only
                    // when the dialog ends with anything other than OK.
                    cls_statics.p_eigenschaften.p_abbruch = false;
                    p_dialog_result = DialogResult.None;
                    p_dialog_result = v_frm.ShowDialog();
                }

                if (p_dialog_result != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    break;
                }

                // The three inputs are copied only on OK. They are the values the caller passes on
                // after the await.
                p_fb_version = v_frm.p_uc_cob_liste_version.p_textbox.Text;
                p_name = v_frm.p_tb_name.Text;
                p_passwort = v_frm.p_tb_passwort.Text;
            }

            v_zhl_stop = 0;
            // Closes and disposes the form if it is still alive. An exception here is reported
            // with number 1 and sets p_stop.
            if (p_frm_datenbank_anmeldung.IsDisposed == false)
            {
                try
                {
                    v_zhl_stop++;

                    p_frm_datenbank_anmeldung.Close();
                    p_frm_datenbank_anmeldung.Dispose();
                }
                catch (Exception v_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(v_ex, false, true, false, string.Format("{0}", v_zhl_stop));
                }
            }

            p_frm_datenbank_anmeldung = null;
        }
        #endregion private_Methode

        #region private_Eigenschaft
        private frm_datenbank_anmeldung p_frm_datenbank_anmeldung { get; set; } = null;

        private cls_fb_datenbank p_fb_datenbank { get; set; } = null;
        private DialogResult p_dialog_result { get; set; } = DialogResult.None;
        private String p_fb_version { get; set; } = null;
        private String p_name { get; set; } = null;
        private String p_passwort { get; set; } = null;
        #endregion private_Eigenschaft
    }
}
