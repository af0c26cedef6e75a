/*
 * Wraps the disposal of Firebird, ADO.NET data, Windows Forms, process and network objects in one
 * static helper per type. Each helper takes the object, returns at once when it is null, calls
 * Dispose inside a try block and passes any exception to cls_try.p_f_err instead of letting it
 * escape. All helpers except the task one then return null, so the caller writes x =
 * p_f_dispose_x(x) and clears its own reference in one statement. Helpers outside the Update
 * region first call cls_startwerte.p_v_default; those inside skip it and keep the error handler's
 * result in the shared p_stop flag.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria {
    internal class cls_dispose {
        #region FB - Datenbank

        /// <summary>
        /// Only a transaction whose Connection is still set is rolled back, after a warning box
        /// tells the user so; one with a null Connection is just disposed. Rollback runs outside
        /// the try block, so an exception from it reaches the caller and Dispose is then skipped.
        /// </summary>
        internal static FbTransaction p_f_dispose_fb_transaction(FbTransaction l_fb_transaction) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            // Raised to 1 right before Dispose; its text goes to the error handler as a location
            // marker, so a failure in this helper is always reported as "1".
            Int32 l_zaehler = 0;
            // This check runs after p_v_default, so the reset happens even for a null argument; a
            // null argument comes back as null and no message is shown.
            if (l_fb_transaction == null)
                return l_fb_transaction;

            if (l_fb_transaction.Connection != null)
            {
                cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                l_fb_transaction.Rollback();
            }

            try
            {
                l_zaehler++;
                l_fb_transaction.Dispose();
            }
            catch (Exception ex)
            {
               // The exception is handled here, so the method still goes on to return null and the
               // caller's reference is cleared even when Dispose failed.
               cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            // The parameter is a copy of the caller's reference, so this only clears the local;
            // the returned value is what clears the caller's variable.
            l_fb_transaction = null;
            return l_fb_transaction;
        }

        /// <summary>
        /// Same steps as the transaction helper but without a rollback stage; the builder is
        /// disposed in whatever state it is in.
        /// </summary>
        internal static FbCommandBuilder p_f_dispose_fb_command_builder(FbCommandBuilder l_fb_command_builder) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_fb_command_builder == null)
                return l_fb_command_builder;

            try {
                l_zaehler++;
                l_fb_command_builder.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_fb_command_builder = null;
            return l_fb_command_builder;
        }

        /// <summary>
        /// Disposing a command does not dispose the connection or transaction assigned to it; those
        /// are released through their own helpers in this region.
        /// </summary>
        internal static FbCommand p_f_dispose_fb_command(FbCommand l_fb_command) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_fb_command == null)
                return l_fb_command;

            try {
                l_zaehler++;
                l_fb_command.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_fb_command = null;
            return l_fb_command;
        }

        /// <summary>
        /// Disposing an FbConnection also closes it if it is still open, as with other ADO.NET
        /// connections, so no separate Close call is made before Dispose.
        /// </summary>
        internal static FbConnection p_f_dispose_fb_connection(FbConnection l_fb_connection) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_fb_connection == null)
                return l_fb_connection;

            try {
                l_zaehler++;
                l_fb_connection.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_fb_connection = null;
            return l_fb_connection;
        }


        /// <summary>
        /// A reader that is still open is closed first, after a warning box tells the user; Close
        /// is outside the try block, so an exception from it propagates to the caller and Dispose
        /// is skipped.
        /// </summary>
        internal static FbDataReader p_f_dispose_fb_datareader(FbDataReader l_fb_datareader) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_fb_datareader == null)
                return l_fb_datareader;

            if (!l_fb_datareader.IsClosed) {
                cls_msgbox.p_f_frm_msgbox_warnung_ok("FBDataReader wurde geschlossen.", true, null);

                l_fb_datareader.Close();
            }

            try {
                l_zaehler++;
                l_fb_datareader.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_fb_datareader = null;
            return l_fb_datareader;
        }

        /// <summary>
        /// Handles the adapter alone; a DataSet or DataTable it filled can be released separately
        /// through p_f_dispose_dataset or p_f_dispose_datatable.
        /// </summary>
        internal static FbDataAdapter p_f_dispose_fb_data_adapter(FbDataAdapter l_fb_data_adapter) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_fb_data_adapter == null)
                return l_fb_data_adapter;

            try {
                l_zaehler++;
                l_fb_data_adapter.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_fb_data_adapter = null;
            return l_fb_data_adapter;
        }

        /// <summary>
        /// DataSet, DataTable and DataView all get their Dispose from the component base class they
        /// inherit; the helpers around them add only the null check, the error report and the null
        /// return.
        /// </summary>
        internal static DataSet p_f_dispose_dataset(DataSet l_dataset) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_dataset == null)
                return l_dataset;

            try {
                l_zaehler++;
                l_dataset.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_dataset = null;
            return l_dataset;
        }

        /// <summary>
        /// The BindingSource is passed to Dispose as it stands, whether or not controls are still
        /// bound to it.
        /// </summary>
        internal static BindingSource p_f_dispose_binding_source(BindingSource l_binding_source) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_binding_source == null)
                return l_binding_source;

            try {
                l_zaehler++;
                l_binding_source.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_binding_source = null;
            return l_binding_source;
        }

        /// <summary>
        /// Takes the program's own cls_datatable type; the method name, not overload resolution,
        /// decides between this helper and the DataTable one below.
        /// </summary>
        internal static cls_datatable p_f_dispose_cls_datatable(cls_datatable l_tabelle) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_tabelle == null)
                return l_tabelle;

            try {
                l_zaehler++;
                l_tabelle.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_tabelle = null;
            return l_tabelle;
        }

        internal static DataTable p_f_dispose_datatable(DataTable l_tabelle) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_tabelle == null)
                return l_tabelle;

            try {
                l_zaehler++;
                l_tabelle.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_tabelle = null;
            return l_tabelle;
        }

        /// <summary>
        /// Disposing the view leaves the table it reads from untouched; that table goes through
        /// p_f_dispose_datatable.
        /// </summary>
        internal static DataView p_f_dispose_dataview(DataView l_dataview) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_dataview == null)
                return l_dataview;

            try {
                l_zaehler++;
                l_dataview.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_dataview = null;
            return l_dataview;
        }
        #endregion
        #region andere

        /// <summary>
        /// Disposing a Windows Forms control also removes it from its parent's Controls collection.
        /// </summary>
        internal static WebBrowser p_f_dispose_webrowser(WebBrowser l_webrowser) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_webrowser == null)
                return l_webrowser;

            try {
                l_zaehler++;
                l_webrowser.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_webrowser = null;
            return l_webrowser;
        }

        /// <summary>
        /// Process.Dispose frees the handle held by the Process object; the started program itself
        /// keeps running.
        /// </summary>
        internal static Process p_f_dispose_process(Process l_process) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_process == null)
                return l_process;

            try {
                l_zaehler++;
                l_process.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_process = null;
            return l_process;
        }

        #endregion
        #region PFORMS2
        /// <summary>
        /// The helpers from here to the Update region repeat the same pattern for the program's own
        /// types, so what each disposal releases is decided by that type's own Dispose method.
        /// </summary>
        internal static uc_listbox_intern p_f_dispose_uc_listbox(uc_listbox_intern l_uc_listbox) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_uc_listbox == null)
                return l_uc_listbox;

            try {
                l_zaehler++;
                l_uc_listbox.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_uc_listbox = null;
            return l_uc_listbox;
        }

        internal static frm_listbox p_f_dispose_frm_listbox(frm_listbox l_frm_listbox) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_frm_listbox == null)
                return l_frm_listbox;

            try {
                l_zaehler++;
                l_frm_listbox.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_frm_listbox = null;
            return l_frm_listbox;
        }

        internal static cls_progress_bar p_f_dispose_progress_bar(cls_progress_bar l_progress_bar) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_progress_bar == null)
                return l_progress_bar;

            try {
                l_zaehler++;
                l_progress_bar.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_progress_bar = null;
            return l_progress_bar;
        }
        #endregion
        #region PBITS
        /// <summary>
        /// A null cls_fb_datenbank returns without any call; a failing Dispose is reported with
        /// location "1" like the Firebird helpers above.
        /// </summary>
        internal static cls_fb_datenbank p_f_dispose_fb_datenbank(cls_fb_datenbank l_fb_datenbank) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_fb_datenbank == null)
                return l_fb_datenbank;

            try {
                l_zaehler++;
                l_fb_datenbank.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_fb_datenbank = null;
            return l_fb_datenbank;
        }

        internal static cls_fb_view_spalte p_f_dispose_fb_view_spalte(cls_fb_view_spalte l_fb_view_spalte) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_fb_view_spalte == null)
                return l_fb_view_spalte;

            try {
                l_zaehler++;
                l_fb_view_spalte.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_fb_view_spalte = null;
            return l_fb_view_spalte;
        }

        internal static cls_geaenderter_datensatz p_f_dispose_geaenderter_datensatz(cls_geaenderter_datensatz l_geaenderter_datensatz) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_geaenderter_datensatz == null)
                return l_geaenderter_datensatz;

            try {
                l_zaehler++;
                l_geaenderter_datensatz.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_geaenderter_datensatz = null;
            return l_geaenderter_datensatz;
        }

        internal static cls_fb_view_basis_fb_tabelle_bzw_fb_view p_f_dispose_fb_view_basis_fb_tabelle_bzw_fb_view(cls_fb_view_basis_fb_tabelle_bzw_fb_view l_view_basis_tabelle_bzw_view) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_view_basis_tabelle_bzw_view == null)
                return l_view_basis_tabelle_bzw_view;

            try {
                l_zaehler++;
                l_view_basis_tabelle_bzw_view.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_view_basis_tabelle_bzw_view = null;
            return l_view_basis_tabelle_bzw_view;
        }

        internal static cls_fb_view_objekte p_f_dispose_fb_view_objekte(cls_fb_view_objekte l_view) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            Int32 l_zaehler = 0;
            if (l_view == null)
                return l_view;

            try {
                l_zaehler++;
                l_view.Dispose();
            } catch (Exception ex) {
                cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_view = null;
            return l_view;
        }

        #endregion
        #region Update

        /// <summary>
        /// The Update helpers do not call p_v_default and pass false as the first argument to
        /// cls_try.p_f_err; its result becomes cls_statics.p_eigenschaften.p_stop, the flag the
        /// update check tests before each stage. In this helper and the next the counter is never
        /// raised, so errors carry "0".
        /// </summary>
        internal static System.Net.WebClient p_f_dispose_web_client(System.Net.WebClient l_webclient) {
            Int32 l_zaehler = 0;

            if (l_webclient == null)
                return l_webclient;

            try {
                l_webclient.Dispose();
            } catch (Exception ex) {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_webclient = null;
            return l_webclient;
        }

        /// <summary>
        /// Disposing the response closes it together with the response stream it hands out.
        /// </summary>
        internal static System.Net.HttpWebResponse p_f_dispose_web_response(System.Net.HttpWebResponse l_web_response) {
            Int32 l_zaehler = 0;

            if (l_web_response == null)
                return l_web_response;

            try {
                l_web_response.Dispose();
            } catch (Exception ex) {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_web_response = null;
            return l_web_response;
        }

        /// <summary>
        /// A StreamReader's Dispose also closes the stream it wraps by default, so disposing the
        /// reader and then that stream with p_f_dispose_stream still works, as Stream.Dispose may
        /// be called more than once.
        /// </summary>
        internal static System.IO.StreamReader p_f_dispose_streamreader(System.IO.StreamReader l_stream_reader) {
            Int32 l_zaehler = 0;

            if (l_stream_reader == null)
                return l_stream_reader;

            try {
                l_zaehler++;
                l_stream_reader.Dispose();
            } catch (Exception ex) {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_stream_reader = null;
            return l_stream_reader;
        }

        internal static System.IO.Stream p_f_dispose_stream(System.IO.Stream l_stream) {
            Int32 l_zaehler = 0;

            if (l_stream == null)
                return l_stream;

            try {
                l_zaehler++;
                l_stream.Dispose();
            } catch (Exception ex) {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format(@"{0}", l_zaehler));
            }

            l_stream = null;
            return l_stream;
        }

        /// <summary>
        /// Task.Dispose throws InvalidOperationException while the task has not completed, faulted
        /// or been canceled; that exception is caught, reported and its result stored in p_stop.
        /// The task reference is returned as it came in, not null.
        /// </summary>
        internal static System.Threading.Tasks.Task p_f_dispose_task(System.Threading.Tasks.Task l_task) {
            Int32 l_zaehler = 0;

            if (l_task == null)
                return l_task;

            try {
                l_zaehler++;
                l_task.Dispose();
            } catch (Exception ex) {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format(@"{0}", l_zaehler));
            }

            return l_task;
        }
        #endregion
    }
}
