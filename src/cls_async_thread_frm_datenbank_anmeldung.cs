/*
 * Shows the database login dialog on a thread-pool task and, if the user confirms it, opens the
 * database connection unless it is already open. The public method stores the database object in a
 * private property before starting the task, because the task method takes no arguments and reads
 * it from there. The task writes the dialog result into another property, which the caller reads
 * only after awaiting the task. Failure and cancellation are reported through the shared p_stop
 * and p_abbruch flags, not through return values.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_async_thread_frm_datenbank_anmeldung
    {
        internal async Task p_v_thread_start_async(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            Task l_task = null;

            bool l_ausfuehrung = false;
            bool l_ausfuehrung_try = false;

            int l_zhl_try = 0;
            int l_zhl_stop = 0;

            byte l_ausfuehren = 0;

            byte l_schritt_01 = 0;

            l_ausfuehren = 0X01;

            l_schritt_01 = 0X01;
            // The loop body runs at most once: l_schritt_01 starts at 1, equal to l_ausfuehren,
            // and becomes 2 after the pass. Each break skips the remaining steps.
            for (; l_schritt_01 == l_ausfuehren; l_schritt_01 += 1)
            {
                pr_fb_datenbank = null;

                // This must be set before Task.Run, because the task reads the database object
                // from this property.
                pr_fb_datenbank = l_fb_datenbank;

                try
                {
                    l_zhl_try += 1;

                    l_ausfuehrung_try = false;
                    l_task = null;

                    // The dialog runs on a thread-pool thread. The await rethrows any exception
                    // from it into the catch below.
                    l_task = Task.Run(pr_v_task_start_action_async);

                    await l_task;

                    l_ausfuehrung_try = true;
                }
                catch (Exception l_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", 0X01));
                }

                // This counter labels the checkpoint passed to p_f_err: 1 after the dialog task
                // and 2 after the connection attempt.
                l_zhl_stop += 1;

                if (l_ausfuehrung_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // This is valid only after the await, because the task sets it. Anything other
                // than OK counts as a user cancel.
                if (pr_dialog_result != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;

                    l_ausfuehren = 0X00;

                    break;
                }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geöffnet");
                }

                // An already open connection ends the step without error, after the log entry
                // above.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    break;
                }

                l_ausfuehrung = false;

                // A false return sets p_stop with checkpoint label 2.
                l_ausfuehrung = cls_code_fb_verbindung.p_f_fb_connection_open_first_teil_02(l_fb_datenbank);

                l_zhl_stop += 1;

                if (l_ausfuehrung == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_schritt_01 = 0X00;

            l_task = cls_dispose.p_f_dispose_task(l_task);
        }

        /// <summary>
        /// Runs on the thread-pool thread. It leaves the outcome in pr_dialog_result, which is None
        /// if initialisation fails.
        /// </summary>
        private void pr_v_task_start_action_async()
        {
            cls_startwerte.p_v_default();

            bool l_ausfuehrung = false;

            int l_zhl_dispose = 0;

            byte l_ausfuehren = 0;

            byte l_schritt_01 = 0;

            l_ausfuehren = 0X01;

            l_schritt_01 = 0X01;
            for (; l_schritt_01 == l_ausfuehren; l_schritt_01 += 1)
            {
                pr_frm_datenbank_anmeldung = null;

                // The using variable and the property refer to the same form, so the form is still
                // reachable after the block.
                using (frm_datenbank_anmeldung l_frm = pr_frm_datenbank_anmeldung = new frm_datenbank_anmeldung())
                {
                    l_ausfuehrung = false;

                    l_ausfuehrung = pr_frm_datenbank_anmeldung.p_f_initialisieren(pr_fb_datenbank, pc_enum.frm_datenbank_anmeldung_modus.anmelden_als);

                    if (l_ausfuehrung == false)
                    {
                        pr_dialog_result = DialogResult.None;

                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", 0X01));

                        break;
                    }

                    pr_frm_datenbank_anmeldung.p_frm_titel = "GartaRia - Anmeldung";

                    // The cancel flag is cleared before the dialog opens. A later non-OK result
                    // sets it again.
                    cls_statics.p_eigenschaften.p_abbruch = false;

                    pr_dialog_result = DialogResult.None;

                    pr_dialog_result = pr_frm_datenbank_anmeldung.ShowDialog();
                }
                // This is checked after the using block has disposed the form, so only the stored
                // result is used.
                if (pr_dialog_result != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;

                    l_ausfuehren = 0X00;

                    break;
                }
            }
            l_schritt_01 = 0X00;

            // After a normal pass, the using block has already disposed the form, so this close
            // and dispose run only if it has not.
            if (pr_frm_datenbank_anmeldung.IsDisposed == false)
            {
                try
                {
                    l_zhl_dispose += 1;

                    pr_frm_datenbank_anmeldung.Close();

                    pr_frm_datenbank_anmeldung.Dispose();
                }
                catch (Exception l_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", l_zhl_dispose));
                }
            }
            // Clearing the reference keeps no form in the property between calls.
            pr_frm_datenbank_anmeldung = null;
        }

        private frm_datenbank_anmeldung pr_frm_datenbank_anmeldung { get; set; } = null;

        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;

        private DialogResult pr_dialog_result { get; set; } = DialogResult.None;
    }
}
