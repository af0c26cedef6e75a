/*
 * Shows the record-creation dialog on its own thread. In the awaitable path it then turns the
 * entered count into new rows for the table given to the constructor. Both workers reuse the form
 * in pr_frm_datensatz_anlegen, or build a new one when it is null or disposed, show it modally,
 * and then close and dispose it. p_v_thread_start starts a background STA thread and returns at
 * once. p_v_thread_start_async runs its worker on a Task, awaits it, and then reads
 * pr_dialog_result and the form's p_eingabe, which the worker must set first.
 */
using System;

using System.Windows.Forms;

using System.Threading;

using System.Threading.Tasks;



namespace ns_gartaria

{

    class cls_async_thread_frm_datensatz_anlegen

    {

        /// <summary>
        /// Kept across calls; workers replace it when it is null or IsDisposed, which is the normal
        /// state after a run because each worker closes and disposes it at the end.
        /// </summary>
        frm_datensatz_anlegen pr_frm_datensatz_anlegen { get; set; } = null;

        cls_fb_tabelle_basis pr_fb_tabelle_basis { get; set; } = null;

        /// <summary>
        /// Hand-off from pr_v_task_start_action_async to p_v_thread_start_async: it is written on
        /// the worker after the dialog closes and read only after the awaited Task completes, so
        /// the await orders the write before the read.
        /// </summary>
        DialogResult pr_dialog_result { get; set; } = DialogResult.None;



        Thread pr_thread { get; set; } = null;



        internal cls_async_thread_frm_datensatz_anlegen(cls_fb_tabelle_basis l_fb_tabelle_basis)

        {

            cls_startwerte.p_v_default();



            pr_fb_tabelle_basis = null;

            pr_fb_tabelle_basis = l_fb_tabelle_basis;

        }







        /// <summary>
        /// The thread is STA because WinForms dialogs need a single-threaded apartment, and
        /// IsBackground lets the process exit while the dialog is open. Nothing waits for the
        /// thread, so the caller gets no result. If creating or starting the thread fails, the
        /// return value of cls_try.p_f_err becomes the global p_stop.
        /// </summary>
        internal void p_v_thread_start()

        {

            cls_startwerte.p_v_default();



            int zhl_try = 0; // zählvariable try anweisung



            pr_thread = null;



            try

            {

                zhl_try = zhl_try + 1;



                pr_thread = new Thread(pr_v_task_start_action);

                pr_thread.SetApartmentState(ApartmentState.STA);

                pr_thread.IsBackground = true;

                pr_thread.Start();

            }

            catch (Exception ex)

            {

                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{1}");

            }

        }







        /// <summary>
        /// The while loop runs at most once, because pl_schritt_01 goes from 1 to 2, and each break
        /// skips straight to disposing the task. l_zhl_stop is raised before each check. The text
        /// passed to cls_stop.p_f_err is therefore "1" for a failed worker, "2" for an unparsable
        /// count and "3" for a failed creation.
        /// </summary>
        internal async Task p_v_thread_start_async()

        {

            cls_startwerte.p_v_default();



            Task pl_task = null;



            int zhl_try = 0; // zählvariable try anweisung

            int pl_anz_datensaetze = 0; // rückgabe

            bool pl_ausfuehrung = false; // rückgabe

            bool pl_ausfuehrung_try = false; // rückgabe

            bool pl_pruefung = false; // rückgabe



            string l_text = null;



            int l_zhl_stop = 0; // zählvariable stop prozedur

            byte pl_ausfuehren = 0;

            byte pl_schritt_01 = 0;



            pl_ausfuehren = 1;

            pl_schritt_01 = 1;



            while (pl_schritt_01 == pl_ausfuehren)

            {

                try

                {

                    zhl_try = zhl_try + 1;

                    pl_ausfuehrung_try = false;



                    pl_task = null;

                    pl_task = Task.Run(new Action(pr_v_task_start_action_async));



                    await pl_task;



                    // Reached only when the awaited task finished without an exception; otherwise
                    // the flag stays false and check 1 reports it.
                    pl_ausfuehrung_try = true;

                }

                catch (Exception ex)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{1}");

                }



                l_zhl_stop = l_zhl_stop + 1;

                if (pl_ausfuehrung_try == false)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_zhl_stop}");

                }



                // Reads the global flag, so any true value, including one returned by the catch
                // above, ends the run here.
                if (cls_statics.p_eigenschaften.p_stop == true)

                {

                    break;

                }



                // Any result other than OK ends the run quietly, with no stop report.
                if (pr_dialog_result != DialogResult.OK)

                {

                    break;

                }



                l_text = string.Empty;

                l_text = pr_frm_datensatz_anlegen.p_eingabe;



                pl_anz_datensaetze = 0;



                pl_pruefung = false;

                // Example: "25" gives 25, while "abc" gives false and 0 and triggers check 2.
                // Signed text such as "-3" parses and is passed on unchanged.
                pl_pruefung = int.TryParse(l_text, out pl_anz_datensaetze);



                l_zhl_stop = l_zhl_stop + 1;

                if (pl_pruefung == false)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_zhl_stop}");

                }



                if (cls_statics.p_eigenschaften.p_stop == true)

                {

                    break;

                }



                pl_ausfuehrung = false;

                pl_ausfuehrung = cls_menue_code.p_f_fb_datensaetze_anlegen_v2(pr_fb_tabelle_basis, pl_anz_datensaetze);



                l_zhl_stop = l_zhl_stop + 1;

                if (pl_ausfuehrung == false)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_zhl_stop}");

                }



                if (cls_statics.p_eigenschaften.p_stop == true)

                {

                    break;

                }



                pl_schritt_01 = (byte)(pl_schritt_01 + 1);

            }



            pl_schritt_01 = 0;



            // dispose

            pl_task = cls_dispose.p_f_dispose_task(pl_task);

        }







        /// <summary>
        /// Worker for p_v_thread_start. The DialogResult only decides whether to break and is not
        /// stored in pr_dialog_result. A single pass happens either way: a non-OK result breaks,
        /// and an OK result raises mod_02 to 2.
        /// </summary>
        void pr_v_task_start_action()

        {

            cls_startwerte.p_v_default();



            int zhl_try = 0; // zählvariable try anweisung



            DialogResult l_dialog_result_01 = DialogResult.None;



            byte mod_01 = 0;

            byte mod_02 = 0;



            mod_01 = 1;

            mod_02 = 1; //1; schleife einmalig



            while (mod_02 == mod_01)

            {

                if (pr_frm_datensatz_anlegen == null)

                {

                    pr_frm_datensatz_anlegen = null;

                    pr_frm_datensatz_anlegen = new frm_datensatz_anlegen(pr_fb_tabelle_basis);

                }

                else

                {

                    if (pr_frm_datensatz_anlegen.IsDisposed)

                    {

                        pr_frm_datensatz_anlegen = null;

                        pr_frm_datensatz_anlegen = new frm_datensatz_anlegen(pr_fb_tabelle_basis);

                    }

                }



                // Presets the input to "1", the prompt and the title before each show, and clears
                // the global p_abbruch so a value from an earlier run does not carry over.
                pr_frm_datensatz_anlegen.p_v_initialisieren();

                pr_frm_datensatz_anlegen.p_eingabe = "1";

                pr_frm_datensatz_anlegen.p_meldung = "Datensätze anlegen : ";

                pr_frm_datensatz_anlegen.p_titeltext = cls_statics.p_eigenschaften.p_programm_version;

                pr_frm_datensatz_anlegen.p_true_type_font = true;

                pr_frm_datensatz_anlegen.Hide();

                pr_frm_datensatz_anlegen.Visible = false;

                pr_frm_datensatz_anlegen.StartPosition = FormStartPosition.CenterParent;

                pr_frm_datensatz_anlegen.WindowState = FormWindowState.Minimized;

                cls_statics.p_eigenschaften.p_abbruch = false;



                try

                {

                    // Blocks this thread until the dialog closes; an exception is logged and
                    // turned into p_stop instead of ending the thread.
                    pr_frm_datensatz_anlegen.ShowDialog();

                }

                catch (Exception ex)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{1}");

                }



                l_dialog_result_01 = DialogResult.None;

                l_dialog_result_01 = pr_frm_datensatz_anlegen.DialogResult;

                if (l_dialog_result_01 != DialogResult.OK)

                {

                    break;

                }



                mod_02 = (byte)(mod_02 + 1);

            }



            mod_02 = 0;

            // Disposing here is what makes the next call build a new form through the IsDisposed
            // check.
            if (pr_frm_datensatz_anlegen.IsDisposed == false)

            {

                try

                {

                    zhl_try = zhl_try + 1;

                    pr_frm_datensatz_anlegen.Close();

                    pr_frm_datensatz_anlegen.Dispose();

                }

                catch (Exception ex)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{zhl_try}");

                }

            }

        }



        /// <summary>
        /// Worker for p_v_thread_start_async, run through Task.Run. It does the same setup as
        /// pr_v_task_start_action, but instead of breaking on a non-OK result it stores the result
        /// in pr_dialog_result for the awaiting caller.
        /// </summary>
        void pr_v_task_start_action_async() // asynchron works öffnet fenster

        {

            cls_startwerte.p_v_default();



            int zhl_try = 0; // zählvariable try anweisung



            byte mod_01 = 0;

            byte mod_02 = 0;



            mod_01 = 1;

            mod_02 = 1; //1; schleife einmalig

            while (mod_02 == mod_01)

            {

                if (pr_frm_datensatz_anlegen == null)

                {

                    pr_frm_datensatz_anlegen = null;

                    pr_frm_datensatz_anlegen = new frm_datensatz_anlegen(pr_fb_tabelle_basis);

                }

                else

                {

                    if (pr_frm_datensatz_anlegen.IsDisposed)

                    {

                        pr_frm_datensatz_anlegen = null;

                        pr_frm_datensatz_anlegen = new frm_datensatz_anlegen(pr_fb_tabelle_basis);

                    }

                }



                pr_frm_datensatz_anlegen.p_v_initialisieren();

                pr_frm_datensatz_anlegen.p_eingabe = "1";

                pr_frm_datensatz_anlegen.p_meldung = "Datensätze anlegen : ";

                pr_frm_datensatz_anlegen.p_titeltext = cls_statics.p_eigenschaften.p_programm_version;

                pr_frm_datensatz_anlegen.p_true_type_font = true;

                pr_frm_datensatz_anlegen.Hide();

                pr_frm_datensatz_anlegen.Visible = false;

                pr_frm_datensatz_anlegen.StartPosition = FormStartPosition.CenterParent;

                pr_frm_datensatz_anlegen.WindowState = FormWindowState.Minimized;

                cls_statics.p_eigenschaften.p_abbruch = false;



                try

                {

                    // Catching here keeps the Task from faulting. The caller's check 1 then
                    // passes, and the caller depends on the p_stop value returned by p_f_err.
                    pr_frm_datensatz_anlegen.ShowDialog();

                }

                catch (Exception ex)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{1}");

                }



                pr_dialog_result = DialogResult.None;

                pr_dialog_result = pr_frm_datensatz_anlegen.DialogResult;



                mod_02 = (byte)(mod_02 + 1);

            }



            mod_02 = 0;

            if (pr_frm_datensatz_anlegen.IsDisposed == false)

            {

                try

                {

                    zhl_try = zhl_try + 1;



                    pr_frm_datensatz_anlegen.Close();

                    pr_frm_datensatz_anlegen.Dispose();

                }

                catch (Exception ex)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{zhl_try}");

                }

            }

        }

    }

}
