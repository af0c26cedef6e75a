/*
 * Opens the shared options form, kept in cls_statics.p_eigenschaften.p_frm_optionen, modally on a
 * background STA thread in the requested mode and records how it was closed. p_v_thread_start
 * stores the mode and returns without waiting. The worker reuses or recreates the form, shows it
 * only if it is not already visible, writes p_dialog_result, and then closes and disposes the
 * form.
 */
using System.Windows.Forms;

using System.Threading;

using System;



namespace ns_gartaria

{

    class cls_thread_frm_optionen

    {

        /// <summary>
        /// Written by the worker thread after the dialog closes. Until then it keeps its previous
        /// value (None on a new instance), and it is left untouched when the form was already
        /// visible.
        /// </summary>
        internal DialogResult p_dialog_result = DialogResult.None;



        pc_enum.frm_optionen_modus pr_frm_optionen_modus { get; set; } = pc_enum.frm_optionen_modus.none;



        Thread pr_thread { get; set; } = null;





        internal cls_thread_frm_optionen()

        {



        }







        internal void p_v_thread_start(pc_enum.frm_optionen_modus l_frm_optionen_modus)

        {

            cls_startwerte.p_v_default();



            pr_frm_optionen_modus = l_frm_optionen_modus;



            pr_thread = null;



            try

            {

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







        void pr_v_task_start_action()

        {

            cls_startwerte.p_v_default();



            int zhl_try = 0; // zählvariable try anweisung



            // A null or disposed form is replaced by a new one, and a live one is reused, so the
            // global field always holds a usable form before the visibility check.
            if (cls_statics.p_eigenschaften.p_frm_optionen == null)

            {

                cls_statics.p_eigenschaften.p_frm_optionen = null;

                cls_statics.p_eigenschaften.p_frm_optionen = new frm_optionen();

            }

            else

            {

                if (cls_statics.p_eigenschaften.p_frm_optionen.IsDisposed)

                {

                    cls_statics.p_eigenschaften.p_frm_optionen = null;

                    cls_statics.p_eigenschaften.p_frm_optionen = new frm_optionen();

                }

            }



            // A form that is already visible is neither shown again nor disposed, and no result is
            // recorded.
            if (cls_statics.p_eigenschaften.p_frm_optionen.Visible)

            {

            }

            else

            {

                cls_statics.p_eigenschaften.p_frm_optionen.p_frm_extras_optionen_modus = pr_frm_optionen_modus;



                try

                {

                    cls_statics.p_eigenschaften.p_frm_optionen.ShowDialog();

                }

                catch (Exception ex)

                {

                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{1}");

                }



                p_dialog_result = DialogResult.None;

                p_dialog_result = cls_statics.p_eigenschaften.p_frm_optionen.DialogResult;



                // Disposing after the dialog makes the next start build a fresh form through the
                // IsDisposed check.
                if (cls_statics.p_eigenschaften.p_frm_optionen.IsDisposed == false)

                {

                    try

                    {

                        zhl_try = zhl_try + 1;

                        cls_statics.p_eigenschaften.p_frm_optionen.Close();

                        cls_statics.p_eigenschaften.p_frm_optionen.Dispose();

                    }

                    catch (Exception ex)

                    {

                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{zhl_try}");

                    }

                }

            }

        }

    }

}
