/*
 * Shows a given message box modally on a separate STA background thread while the calling thread
 * waits for that thread to end, and skips the dialog when the global p_stop flag is already set.
 */
using System.Windows.Forms;

using System.Data.Common;

using System.Threading;

using System;



namespace ns_gartaria

{

    class cls_thread_frm_msg

    {

        frm_msgbox pr_frm_msgbox { get; set; } = null;

        Thread pr_thread { get; set; } = null;



        internal cls_thread_frm_msg()

        {



        }







        /// <summary>
        /// Blocks the caller by polling IsAlive every 100 ms, so it returns only after the dialog
        /// thread has finished.
        /// </summary>
        internal void p_v_frm_msg_thread_start(frm_msgbox l_frm_msgbox)

        {

            cls_startwerte.p_v_default();



            int zhl_try = 0; // zählvariable try anweisung



            pr_frm_msgbox = l_frm_msgbox;

            pr_thread = null;



            try

            {

                zhl_try = zhl_try + 1;



                pr_thread = new Thread(pr_v_frm_msg_thread);

                pr_thread.SetApartmentState(ApartmentState.STA);

                pr_thread.IsBackground = true;

                pr_thread.Start();

            }

            catch (Exception ex)

            {

                cls_try.p_f_err(ex, true, true, false, $"{zhl_try}");

            }



            while (pr_thread.IsAlive)

            {

                Thread.Sleep(100);

            }

        }



        void pr_v_frm_msg_thread()

        {

            cls_startwerte.p_v_default();



            byte mod_01 = 0;

            byte mod_02 = 0;

            byte mod_03 = 0;



            mod_01 = 1;

            mod_02 = 1;

            while (mod_02 == mod_01) // mit break 1x

            {

                mod_02 = (byte)(mod_02 + 1);

            }



            mod_02 = 0;



            // When p_stop is true, mod_01 becomes 0 and mod_03 (1) no longer matches it, so the
            // dialog loop is skipped; otherwise the box is shown once.
            if (cls_statics.p_eigenschaften.p_stop == true)

            {

                mod_01 = 0;

            }



            mod_03 = 1;

            while (mod_03 == mod_01)

            {

                pr_frm_msgbox.ShowDialog();



                mod_03 = (byte)(mod_03 + 1);

            }



            mod_02 = 0;

        }

    }

}
