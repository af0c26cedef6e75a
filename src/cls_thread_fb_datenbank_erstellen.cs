/*
 * Runs the dialog for creating a new Firebird database on a thread of its own and, on success,
 * registers the result with the application. p_v_task_start starts pr_v_task_start_action on a
 * background STA thread. That method shows frm_datenbank_anlegen_neu in create mode and copies the
 * entries into a new cls_fb_datenbank. Unless an alias was entered, it creates the database with
 * FbConnection.CreateDatabase and checks a file-based result on disk. Last it adds the object to
 * the shared list and the tree. Cancelling sets the shared flag p_abbruch, and each failure sets
 * p_stop; either one skips all later steps except closing the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    class cls_thread_fb_datenbank_erstellen
    {
        /// <summary>
        /// Holds the thread last started by p_v_task_start. Each start replaces it, and it is never
        /// joined.
        /// </summary>
        private Thread pr_thread { get; set; } = null;

        internal cls_thread_fb_datenbank_erstellen()
        {

        }

        /// <summary>
        /// Returns as soon as the thread is started. The caller learns the outcome only through the
        /// shared flags and lists.
        /// </summary>
        internal void p_v_task_start()
        {
            cls_startwerte.p_v_default();

            int l_try = 0;

            pr_thread = null;

            try
            {
                l_try = l_try + 1;
                pr_thread = new Thread(new ThreadStart(pr_v_task_start_action));
                // Windows Forms dialogs need a single-threaded apartment, and the state must be
                // set before Start. As a background thread it does not keep the process alive
                // after the foreground threads end.
                pr_thread.SetApartmentState(ApartmentState.STA);
                pr_thread.IsBackground = true;
                pr_thread.Start();
            }
            catch (Exception ex)
            {
                // A failure to create or start the thread is reported and sets stop.
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{l_try}");
            }
        }

        /// <summary>
        /// Has two single-pass blocks: the first collects input and creates the database, the
        /// second registers it. Cancel or stop sets the end value of the second block to 0, so
        /// registration is skipped.
        /// </summary>
        private void pr_v_task_start_action()
        {
            cls_startwerte.p_v_default();

            frm_datenbank_anlegen_neu l_frm = null;
            cls_fb_datenbank l_fb = null;

            DialogResult l_dlg_res = DialogResult.None;

            Exception l_exc = null;

            object l_obj = null;
            string l_fb_conn_str = null;

            bool l_fertig = false;
            bool l_ok = false;
            bool l_aktion_ok = false;
            bool l_ok_erg = false;
            bool l_ist_nachricht = false;

            bool l_ist_datei = false;

            bool l_fb_db_existiert = false;

            int l_try = 0;
            int l_try_stop = 0;

            int l_n_i_start = 0;
            int l_n_i_ende = 0;
            int l_n_i = 0;

            l_fertig = false;

            l_obj = l_fertig;

            l_n_i_start = pc_bit.NR_1;
            l_n_i_ende = pc_bit.NR_1;
            for (l_n_i = l_n_i_start; l_n_i == l_n_i_ende; l_n_i++)
            {
                // On the single pass l_frm is still null, so a fresh form is created.
                if (l_frm == null)
                {
                    l_frm = new frm_datenbank_anlegen_neu();
                }
                else
                {
                    try
                    {
                        l_try = l_try + 1;

                        l_frm.Dispose();
                    }
                    catch (Exception exc)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(exc, false, true, false, $"{l_try}");
                    }

                    l_frm = null;
                    l_frm = new frm_datenbank_anlegen_neu();
                }

                l_ok = false;
                // Null plus the erstellen mode prepares the form for a new database rather than an
                // existing one.
                l_ok = l_frm.p_f_initialisieren(null, pc_enum.datenbank_anlegen.erstellen);

                l_try_stop = l_try_stop + 1;

                if (!l_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Cleared before showing, so a cancel flag left by an earlier dialog does not
                // count.
                cls_statics.p_eigenschaften.p_abbruch = false;
                l_frm.p_frm_titel = "GartaRia - Neue Datenbank";

                try
                {
                    l_try = l_try + 1;

                    l_dlg_res = DialogResult.None;
                    // Blocks this thread until the modal dialog closes.
                    l_dlg_res = l_frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, $"{l_try}");
                }

                // Any result other than OK counts as cancel, including the None left when
                // ShowDialog throws. p_abbruch is set and registration is skipped.
                if (l_dlg_res != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    l_n_i_ende = pc_bit.NR_0;
                    break;
                }

                l_fb = null;
                l_fb = new cls_fb_datenbank();

                l_ok = false;
                l_ok = l_fb.p_f_initialisieren(null);

                l_try_stop = l_try_stop + 1;

                if (!l_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_ok = false;
                // Copies the dialog's entries onto the new database object. Failure sets stop.
                l_ok = cls_frm_code.p_v_frm_datenbank_anlegen_neu_uebertragen_auf_fb_datenbank(l_frm, l_fb);

                l_try_stop = l_try_stop + 1;

                if (!l_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // With an alias entered, no database is created. The object goes straight to
                // registration with l_fertig set.
                if (! string.IsNullOrEmpty(l_fb.p_fb_alias))
                {
                    l_fertig = true;
                    break;
                }

                l_ist_nachricht = false;

                // The Database entry is classified only when neither flag came from the dialog.
                // The results are stored on the object for the checks below.
                if (! l_fb.p_ist_datei && ! l_fb.p_ist_datenbank_alias)
                {
                    if (!string.IsNullOrEmpty(l_fb.p_fb_connection_string_builder.Database))
                    {
                        l_ist_datei = false;
                        l_ist_datei = cls_dateisystem.p_f_ist_dateipfad(l_fb.p_fb_connection_string_builder.Database);

                        l_ok_erg = false;
                        l_ok_erg = cls_code_fb_datenbank.p_f_ist_datenbank_alias(l_fb.p_fb_connection_string_builder.Database);

                        l_fb.p_ist_datei = l_ist_datei;
                        l_fb.p_ist_datenbank_alias = l_ok_erg;

                        if (l_fb.p_ist_datei && ! l_fb.p_ist_datenbank_alias)
                        {
                            l_fb_db_existiert = false;
                            l_fb_db_existiert = cls_dateisystem.p_f_datei_existiert(l_fb.p_fb_connection_string_builder.Database);

                            // An existing file needs confirmation. Any answer other than
                            // DialogResult.OK sets stop, and nothing is created.
                            if (l_fb_db_existiert)
                            {
                                l_dlg_res = DialogResult.None;
                                l_dlg_res = cls_msgbox.p_f_frm_msgbox_question_yes_no_cancel($"Die Datenbank Datei existiert bereits.{Environment.NewLine}Soll die Datei überschrieben werden?", true, "Anfrage:");

                                if (l_dlg_res != DialogResult.OK)
                                {
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                                }

                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }

                                // After confirmation the overwrite argument of CreateDatabase
                                // becomes true. In every other case it stays false.
                                l_ist_nachricht = true;
                            }
                        }
                        else if (!l_fb.p_ist_datei && l_fb.p_ist_datenbank_alias)
                        {
                            cls_meldungen.p_v_todo();
                        }
                    }
                }                

                l_fb_conn_str = string.Empty;
                l_fb_conn_str = cls_code_sql.p_f_conn_string_db_anlegen(l_fb);

                // An empty connection string stops the process before any database call.
                l_try_stop = l_try_stop + 1;

                if (string.IsNullOrEmpty(l_fb_conn_str))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_exc = null;

                try
                {
                    l_try = l_try + 1;

                    l_aktion_ok = false;

                    // A page size of 0 means none was chosen, so 16384 is used. The third
                    // argument, false, turns forced writes off.
                    if (l_fb.p_fb_page_size == pc_bit.NR16_0)
                    {
                        FbConnection.CreateDatabase(l_fb_conn_str, 16384, false, l_ist_nachricht);
                    }
                    else
                    {
                        FbConnection.CreateDatabase(l_fb_conn_str, l_fb.p_fb_page_size, false, l_ist_nachricht);
                    }                

                    l_aktion_ok = true;
                }
                catch (Exception ex)
                {
                    l_exc = ex;
                    // The exception is logged and then given, together with the database object,
                    // to cls_exception for evaluation. l_aktion_ok stays false, so stop follows.
                    cls_try.p_f_err(ex, true, true, false, $"{l_try}");
                }

                if (l_exc != null)
                {
                    l_exc = cls_exception.p_f_exception_auswerten(l_fb, l_exc, true);
                }

                l_try_stop = l_try_stop + 1;

                if (! l_aktion_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // For anything other than a local file path, a successful call is taken as proof.
                // Only a file path is checked on disk.
                l_fb_db_existiert = true;

                if (l_fb.p_ist_datei && ! l_fb.p_ist_datenbank_alias)
                {
                    l_fb_db_existiert = cls_dateisystem.p_f_datei_existiert(l_fb.p_fb_connection_string_builder.Database);
                }

                // A missing file after a successful call is reported and then sets stop.
                if (!l_fb_db_existiert)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok($"Beim Anlegen der Datenbank ist ein Fehler aufgetreten.", true, null);
                }

                l_try_stop = l_try_stop + 1;

                if (!l_fb_db_existiert)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (!string.IsNullOrEmpty(l_fb.p_fb_connection_string_builder.Database) && l_fb.p_ist_datei && ! l_fb.p_ist_datenbank_alias)
                {
                    l_fb_db_existiert = false;
                    l_fb_db_existiert = cls_dateisystem.p_f_datei_existiert(l_fb.p_fb_connection_string_builder.Database);

                    if (!l_fb_db_existiert)
                    {
                        cls_msgbox.p_f_frm_msgbox_warnung_ok($"Beim Anlegen der Datenbank ist ein Fehler aufgetreten.", true, null);
                    }
                }
            }

            l_n_i = pc_bit.NR_0;

            // Stop from any step skips registration. A cancel has already set the end value to 0.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_n_i_ende = pc_bit.NR_0;
            }

            l_n_i_start = pc_bit.NR_1;
            for (l_n_i = l_n_i_start; l_n_i == l_n_i_ende; l_n_i++)
            {
                try
                {
                    l_try = l_try + 1;
                    l_aktion_ok = false;

                    // The object is added to the shared list first and to the tree second. If the
                    // tree step fails, the object stays in the list and stop is set.
                    cls_statics.p_eigenschaften.p_fb_datenbanken.Add(l_fb);

                    l_aktion_ok = true;
                }
                catch (Exception exc)
                {
                    cls_try.p_f_err(exc, true, true, false, $"{l_try}");
                }

                l_try_stop = l_try_stop + 1;

                if (!l_aktion_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_ok = false;
                l_ok = cls_code_treenode.p_f_tn_fb_datenbank_hinzufuegen(l_fb, cls_statics.p_eigenschaften.p_tn_fb_datenbanken);

                l_try_stop = l_try_stop + 1;

                if (!l_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_try_stop}");
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_fertig = true;
            }

            l_n_i = pc_bit.NR_0;

            // The form is closed and disposed after finishing, cancelling or stopping alike,
            // unless it is already disposed.
            if (l_frm != null)
            {
                if (! l_frm.IsDisposed)
                {
                    try
                    {
                        l_try = l_try + 1;

                        l_frm.Close();
                        l_frm.Dispose();
                    }
                    catch (Exception exc)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(exc, false, true, false, $"{l_try}");
                    }
                }
            }

            l_frm = null;
            l_exc = null;
        }
    }
}
