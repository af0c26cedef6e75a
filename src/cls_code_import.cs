/*
 * Two entry points for the CSV import preview, both working on the import object attached to a
 * database object. One reruns column size optimisation for the preview table and shows the
 * optimise button again only when the optimiser flags another pass. The other creates, initialises
 * and shows the window for setting up import columns, and records it on the import object. Both
 * use a one-pass validation loop followed by a one-pass work loop that is skipped when the shared
 * stop flag is set, and they return false on any failure.
 */
namespace ns_gartaria
{
    /// <summary>
    /// Import Funktionsgruppe.
    /// </summary>
    internal class cls_code_import
    {
        #region Spaltengröße optimieren

        /// <summary>
        /// Vorgesehene Spaltengrößen bei der Anzeige der CSV-Importvorschau-Tabelle optimieren, soweit die Anzeigespaltengrößen
        /// von den jeweiligen Feldgrößen in der Tabelle abweichen. 
        /// </summary>
        /// <param name="l_frm_import">
        /// Vollbildfenster mit der Datei-Importvorschau-Tabelle.
        /// </param>
        /// <returns>
        /// true: Alles ok => Es ist keine Fehlermeldung aufgetaucht, Benutzerabbruch wird als "false" zurückgegeben..
        /// false: Eine Fehlermeldung ist aufgetaucht oder es ist ein Benutzerabbruch.
        /// </returns>
        internal static bool p_f_csv_import_feldgroessen_optimieren(frm_import l_frm_import)
        {
            cls_startwerte.p_v_default();

            bool v_loc_rueckgabe = false;
            bool v_loc_ok = false;

            int v_loc_err_count = 0;

            byte v_loc_do_count = 0;
            byte v_loc_do_start = 0;

            v_loc_rueckgabe = false;

            v_loc_do_count = 1;
            v_loc_do_start = 1;
            // Each check raises a numbered error and breaks on the shared stop flag: 1 for a
            // missing form, 2 for a missing database, 3 for a missing import object.
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_err_count++;
                if (l_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_frm_import.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_frm_import.p_fb_datenbank.p_csv_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_loc_do_start = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                // This skips the work loop, so the method returns false.
                v_loc_do_count = 0;
            }

            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                // The button is hidden and the flag is cleared before optimising, so a true flag
                // after the call can only come from this run.
                l_frm_import.p_v_btn_spaltenbreite_optimieren_verbergen();

                l_frm_import.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich = false;

                v_loc_ok = false;
                // If the optimiser reports failure, error 4 is raised and the button stays hidden.
                v_loc_ok = l_frm_import.p_fb_datenbank.p_csv_import.p_f_csv_import_spalten_groessen_optimieren();

                v_loc_err_count++;
                if (v_loc_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Only a flag set during the call brings the button back.
                if (l_frm_import.p_fb_datenbank.p_csv_import.p_spaltenbreite_optimieren_erforderlich == true)
                {
                    l_frm_import.p_v_btn_spaltenbreite_optimieren_anzeigen();
                }

                // This is true even when the button stays hidden; it only means no error came up.
                v_loc_rueckgabe = true;
            }

            v_loc_do_start = 0;

            return v_loc_rueckgabe;
        }

        #endregion

        #region Spalten einstellen

        /// <summary>
        /// Fenster zum Einstellen der Spalten für den CSV-Import anlegen und anzeigen.
        /// </summary>
        /// <param name="l_fb_datenbank">
        /// Firebird-Datenbank
        /// </param>
        /// <returns>
        /// true: Alles ok => Es ist keine Fehlermeldung aufgetaucht, Benutzerabbruch wird als "false" zurückgegeben..
        /// false: Eine Fehlermeldung ist aufgetaucht oder es ist ein Benutzerabbruch.
        /// </returns>
        internal static bool p_f_csv_import_spalten_einstellen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            frm_import_spalten_einstellen v_loc_frm_spalten_einstellen = null;

            bool v_loc_rueckgabe = false;
            bool v_loc_ok = false;

            int v_loc_err_count = 0;

            byte v_loc_do_count = 0;
            byte v_loc_do_start = 0;

            v_loc_rueckgabe = false;

            v_loc_do_count = 1;
            v_loc_do_start = 1;
            // Errors 1 and 2 stand for a missing database and a missing import object.
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_err_count++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_fb_datenbank.p_csv_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            v_loc_do_start = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                v_loc_do_count = 0;
            }

            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_frm_spalten_einstellen = null;
                // A new window is created on every call; no earlier window is reused.
                v_loc_frm_spalten_einstellen = new frm_import_spalten_einstellen();

                v_loc_ok = false;
                // If initialisation with the import object fails, error 3 is raised and the window
                // is neither stored nor shown.
                v_loc_ok = v_loc_frm_spalten_einstellen.p_f_initialisieren(l_fb_datenbank.p_csv_import);

                v_loc_err_count++;
                if (v_loc_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_frm_spalten_einstellen.p_frm_titel = "GartaRia - Spalten einstellen";

                // The reference is stored on the import object, replacing any earlier one, so
                // other code can reach the open window through it.
                l_fb_datenbank.p_csv_import.p_frm_import_spalten_einstellen = v_loc_frm_spalten_einstellen;

                // Show is non-modal, so the method returns while the window stays open. True means
                // the window was shown, not that columns were set.
                v_loc_frm_spalten_einstellen.Show();

                v_loc_rueckgabe = true;
            }

            v_loc_do_start = 0;

            return v_loc_rueckgabe;
        }


        #endregion
    }
}
