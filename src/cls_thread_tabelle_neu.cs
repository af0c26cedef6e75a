/*
 * Opens the window for creating a new table on a separate background thread and blocks the caller
 * until that window closes. p_v_thread_start stores the database and the requested function in
 * static properties, which the thread method reads, so they are set before the thread starts. It
 * then polls every 100 ms until the thread ends. The thread method builds and initializes the
 * form, registers it in the database's window list and shows it modally.
 */
using System;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal class cls_thread_tabelle_neu
    {
        #region - properties -

        /// <summary>
        /// Shared between the starting method and the thread method; being static, a later start
        /// overwrites the values of an earlier one.
        /// </summary>
        private static frm_tabelle_anlegen pr_frm_tabelle_anlegen { get; set; }
        private static pc_enum.programm_funktion pr_programm_funktion { get; set; }
        private static cls_fb_datenbank pr_fb_datenbank { get; set; }
        private static System.Threading.Thread pr_thread { get; set; }

        #endregion
        #region - standard -

        internal cls_thread_tabelle_neu()
        {

        }

        #endregion
        #region - thread -

        internal static void p_v_thread_start(cls_fb_datenbank l_fb_datenbank, pc_enum.programm_funktion l_programm_funktion)
        {
            cls_startwerte.p_v_default();

            int l_int_schritt = 0;

            // werte setzen für --> pr_v_thread
            pr_programm_funktion = pc_enum.programm_funktion.none;
            pr_programm_funktion = l_programm_funktion;

            pr_fb_datenbank = null;
            pr_fb_datenbank = l_fb_datenbank;

            pr_thread = null;

            try
            {
                l_int_schritt = checked(l_int_schritt + 1);

                pr_thread = new System.Threading.Thread(pr_v_thread);
                // Set before Start, because the apartment state cannot be changed once the thread
                // runs, and Windows Forms dialogs expect an STA thread.
                pr_thread.SetApartmentState(System.Threading.ApartmentState.STA);
                // As a background thread it does not keep the process alive when the application
                // exits.
                pr_thread.IsBackground = true;
                pr_thread.Start();
            }
            catch (Exception l_loc_exception)
            {
                cls_try.p_f_err(l_loc_exception, true, true, false, string.Format("{0}", l_int_schritt));
            }

            // Blocks the caller by polling every 100 ms until the window thread has finished, that
            // is, until the dialog is closed.
            while (pr_thread.IsAlive == true)
            {
                try
                {
                    l_int_schritt = checked(l_int_schritt + 1);

                    System.Threading.Thread.Sleep(100);
                }
                catch (Exception l_loc_exception)
                {
                    cls_try.p_f_err(l_loc_exception, true, true, false, string.Format("{0}", l_int_schritt));
                }
            }

            return;
        }

        private static void pr_v_thread()
        {
            //----------------------------------------------------------------------
            //------------------------ variablen deklarieren -----------------------
            //----------------------------------------------------------------------
            cls_startwerte.p_v_default();

            bool l_bool = false;

            int l_int_schritt = 0;

            byte l_byte_ausbreche = 0;
            byte l_byte = 0;
            byte l_byte_schritt = 0;

            //----------------------------------------------------------------------
            //----------------------------- ablauf ---------------------------------
            //----------------------------------------------------------------------
            l_byte_ausbreche = 1;

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
            }
            l_byte = 0;

            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            // One-pass breakable block, counted with l_byte_schritt instead of l_byte.
            for (l_byte_schritt = 1; l_byte_schritt == l_byte_ausbreche; l_byte_schritt = checked((byte)(l_byte_schritt + 1)))
            {
                pr_frm_tabelle_anlegen = null;
                pr_frm_tabelle_anlegen = new frm_tabelle_anlegen();

                l_bool = false;
                l_bool = pr_frm_tabelle_anlegen.p_f_initialisieren(pr_fb_datenbank, pr_programm_funktion);

                l_int_schritt = checked(l_int_schritt + 1);

                // If initialization fails, the stop flag is set and the dialog is never shown.
                if (l_bool == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schritt)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_frm_tabelle_anlegen.p_frm_titel = "GartaRia - Neue Tabelle";

                // The form is added to the database's window list before it is shown.
                pr_fb_datenbank.p_liste_fenster.Add(pr_frm_tabelle_anlegen);

                // ShowDialog runs the form's message loop on this thread and returns when the form
                // closes, which ends the thread and the caller's wait.
                pr_frm_tabelle_anlegen.ShowDialog();
            }
            l_byte = 0;
        }
        #endregion
    } // class cls_thread_tabelle_neu
} // namespace ns_gartaria
