/*
 * Opens two forms at once, each modally on its own STA background thread, and keeps Main running
 * until both are closed. s_i_offene_fenster counts the open windows: each starter raises it before
 * starting its thread, and each thread lowers it when ShowDialog returns, while Main polls it
 * every 500 ms. The *_async and *_run methods show the same forms through Task.Run.
 */
using System.Threading;

using System.Threading.Tasks;

using System.Windows.Threading;

using System;






namespace ns_gartaria

{
    class cls_muster_fenster_parallel_oeffnen

    {

        /// <summary>
        /// Shared across threads, so it is changed only with Interlocked and read with
        /// Volatile.Read.
        /// </summary>
        private static int s_i_offene_fenster = 0;

        static void Main(string[] args)

        {

            pr_v_fenster_01();

            pr_v_fenster_02();



            while (Volatile.Read(ref s_i_offene_fenster) > 0)

            {

                Thread.Sleep(500);

            }

        }





        private static void pr_v_fenster_01()

        {

            Thread pl_thread = new Thread(pr_v_fenster_01_todo);
            // Incremented before Start so Main cannot see zero while this window's thread is still
            // starting up.
            Interlocked.Increment(ref s_i_offene_fenster);



            pl_thread.SetApartmentState(ApartmentState.STA);

            pl_thread.IsBackground = true;

            pl_thread.Start();



        }



        private static void pr_v_fenster_02()

        {

            Thread pl_thread = new Thread(pr_v_fenster_02_todo);
            Interlocked.Increment(ref s_i_offene_fenster);



            pl_thread.SetApartmentState(ApartmentState.STA);

            pl_thread.IsBackground = true;

            pl_thread.Start();



            String s = String.Empty;

        }



        private static void pr_v_fenster_01_todo()

        {

            // Installs a dispatcher context on this thread. After the dialog closes and the
            // counter drops, Dispatcher.Run keeps the thread in a message loop; as a background
            // thread it ends with the process once Main returns.
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));



            frm_direkteingabe l_frm = new frm_direkteingabe();

            l_frm.ShowDialog();
            Interlocked.Decrement(ref s_i_offene_fenster);

            Dispatcher.Run();

        }



        private static void pr_v_fenster_02_todo()

        {

            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));



            frm_schnellansicht l_frm = new frm_schnellansicht();

            l_frm.ShowDialog();
            Interlocked.Decrement(ref s_i_offene_fenster);

            Dispatcher.Run();

        }



        private static async Task pr_v_fenster_01_async()

        {

            await Task.Run(new Action(pr_v_fenster_01_run));



            string pl_dummy = string.Empty;

        }



        private static async Task pr_v_fenster_02_async()

        {

            await Task.Run(new Action(pr_v_fenster_02_run));



            string pl_dummy = string.Empty;

        }





        private static void pr_v_fenster_01_run()

        {

            frm_direkteingabe l_frm = new frm_direkteingabe();

            l_frm.ShowDialog();

        }



        private static void pr_v_fenster_02_run()

        {

            frm_schnellansicht l_frm = new frm_schnellansicht();

            l_frm.ShowDialog();

        }



    }

}
