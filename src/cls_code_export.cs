/*
 * Turns one loaded Firebird table into delimited text and passes both the table and that text to
 * the CSV import object's preview window, so an export reuses the import preview. The method first
 * validates its input in a one-pass loop. It then does the work in a second one-pass loop, which
 * is skipped when the shared stop flag is set. Any failed step raises a numbered error, sets that
 * flag and breaks out. A progress bar held in shared static state runs across the work and is torn
 * down after the second loop, however that loop was left.
 */
namespace ns_gartaria
{
    /// <summary>
    /// Export Funktionsgruppe
    /// </summary>
    internal class cls_code_export
    {
        #region Tabelle Export 

        /// <summary>
        /// Eine volle Firebird-Tabelle nach CSV-Datei exportieren. 
        /// </summary>
        /// <param name="l_fb_tabelle_basis">
        /// Firebird-Tabelle.
        /// </param>
        /// <param name="l_form">
        /// Aufrufendes Fenster (im Vollbild).
        /// </param>
        /// <returns>
        /// true: Export korrekt abgelaufen - oder kein Benutzer-Abbruch.
        /// false: Ein Fehler ist aufgetreten.
        /// </returns>
        internal static bool p_f_tabelle_export(cls_fb_tabelle_basis l_fb_tabelle_basis, System.Windows.Forms.Form l_form)
        {
            cls_startwerte.p_v_default();

            string v_loc_text = string.Empty;
            string v_loc_trennzeichen = string.Empty;

            bool v_loc_rueckgabe = false;
            bool v_loc_ok = false;

            int v_loc_try_count = 0;
            // These counters number the checks and the try blocks. The number passed to the error
            // routines tells which one failed, for example "3" when the column table is missing.
            int v_loc_err_count = 0;

            byte v_loc_do_count = 0;
            byte v_loc_do_start = 0;

            v_loc_rueckgabe = false;

            v_loc_do_count = 1;
            v_loc_do_start = 1;
            // With do_start and do_count both at 1, the loop runs exactly once: after the body
            // do_start becomes 2, which no longer equals 1. A break therefore acts as a jump to
            // the code after the loop.
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                v_loc_err_count++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                // The break depends on the shared p_stop flag as it stands at this point, not only
                // on the error raised just above.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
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
                // Setting do_count to 0 makes the second loop's condition 1 == 0 false, so after a
                // failed check the work is skipped and false is returned.
                v_loc_do_count = 0;
            }

            v_loc_do_start = 1;
            for (; v_loc_do_start == v_loc_do_count; v_loc_do_start++)
            {
                // Fortschrittsanzeige starten

                cls_statics.p_eigenschaften.p_progress_bar = null;
                // The bar is kept in shared static state rather than in a local, so the cleanup
                // after the loop can reach it on every exit path.
                cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar();

                v_loc_ok = false;
                // The bar is initialised against the calling form. A false result aborts before
                // the bar is started.
                v_loc_ok = cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren(l_form, null);

                v_loc_err_count++;
                if (v_loc_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    v_loc_try_count++;

                    cls_statics.p_eigenschaften.p_progress_bar.p_start();
                }
                catch (System.Exception l_ex)
                {
                    // A failure to start the bar is reported, but the handler's result is not
                    // assigned to p_stop, so the export goes on.
                    cls_try.p_f_err(l_ex, true, true, false, "" + v_loc_try_count);
                }

                // Spalten und Daten ggf. nachladen

                if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count < 1)
                {
                    v_loc_ok = false;
                    // Columns are refreshed only when the column table is empty; a filled column
                    // table is used as it is.
                    v_loc_ok = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, false);

                    v_loc_err_count++;
                    if (v_loc_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                if (l_fb_tabelle_basis.p_dt_fb_daten.Rows.Count < 1)
                {
                    v_loc_ok = false;
                    // Likewise, data are refreshed only when the data table has no rows, so rows
                    // that are already loaded are exported without calling the refresh.
                    v_loc_ok = cls_code_fb_tabelle.p_f_fb_tabelle_daten_aktualisieren_v2(l_fb_tabelle_basis, true);

                    v_loc_err_count++;
                    if (v_loc_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // CSV-Import-Objekt ggf. anlegen

                if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import == null)
                {
                    // The import object is created lazily and kept on the database object, so
                    // later calls for the same database reuse it and its settings.
                    l_fb_tabelle_basis.p_fb_datenbank.p_csv_import = new cls_csv_import();

                    v_loc_ok = false;
                    v_loc_ok = l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_f_initialisieren(l_fb_tabelle_basis.p_fb_datenbank);

                    v_loc_err_count++;
                    if (v_loc_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                v_loc_err_count++;
                // The object is checked again because this point is also reached when it already
                // existed and was not initialised here.
                if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Trennzeichen und Text ermitteln

                if (string.IsNullOrEmpty(l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_trennzeichen))
                {
                    // An empty delimiter falls back to a semicolon. The fallback is written back
                    // into the import object, so it holds for later uses too.
                    l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_trennzeichen = ";";
                }

                v_loc_trennzeichen = string.Empty;
                v_loc_trennzeichen = l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_trennzeichen;

                v_loc_text = string.Empty;
                // The whole data table becomes one string using that delimiter. An empty result is
                // treated as an error.
                v_loc_text = cls_allgemeine.p_f_tabelle_in_string(l_fb_tabelle_basis.p_dt_fb_daten, v_loc_trennzeichen);

                v_loc_err_count++;
                if (string.IsNullOrEmpty(v_loc_text))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Vorschaufenster anlegen und füllen

                v_loc_ok = false;
                // The function value marks the new preview as serving an export to a CSV file. The
                // checks below require that p_frm_import exists after this call.
                v_loc_ok = l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_f_csv_import_neue_tabelle(pc_enum.programm_funktion.tabelle_export_nach_csv_datei);

                v_loc_err_count++;
                if (v_loc_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_loc_err_count++;
                if (l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + v_loc_err_count);
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // The preview grid is bound to the same data table that was converted, and the
                // text field receives the converted string, so both views show the same data.
                l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import.p_binding_source.DataSource = l_fb_tabelle_basis.p_dt_fb_daten;
                l_fb_tabelle_basis.p_fb_datenbank.p_csv_import.p_frm_import_tb_text = v_loc_text;

                // This is the only place the result becomes true, and it is reached only when
                // every step above succeeded.
                v_loc_rueckgabe = true;
            }

            v_loc_do_start = 0;

            // Fortschrittsanzeige beenden

            if (cls_statics.p_eigenschaften.p_progress_bar != null)
            {
                // Cleanup runs after both loops on every path, including early breaks. It acts on
                // whatever bar the shared property holds at that moment.
                cls_statics.p_eigenschaften.p_progress_bar.p_stop();
                // The dispose helper's result is assigned back and then overwritten with null, so
                // the shared property is always empty afterwards.
                cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar);
                cls_statics.p_eigenschaften.p_progress_bar = null;
            }

            return v_loc_rueckgabe;
        }

        #endregion
    }
}
