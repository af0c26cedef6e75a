/*
 * Creates, deletes and reorders the records and columns of a Firebird table held in a
 * cls_fb_tabelle_basis. Some methods work directly in the database through SQL, and others work in
 * the grid form's local DataTable, keeping lists of the changed rows for later saving. Every
 * method follows one pattern: single-pass for loops first validate the inputs and then run each
 * step, and a failure sets the shared static flag cls_statics.p_eigenschaften.p_stop, which each
 * later step tests before it runs. p_f_fb_datensaetze_anlegen_v2 counts key values up from SELECT
 * MAX and passes each prepared row to pr_f_fb_datensatz_anlegen_ausfuehren_parameter_version,
 * which inserts only the columns that differ from a blank row.
 * p_f_datensaetze_aendern_spalten_modus compares the grid's column order with a schema read by
 * pr_f_fb_spalten_nach_datatable and issues ALTER ... POSITION statements.
 */
using FirebirdSql.Data.FirebirdClient;
using ns_bits_controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace ns_gartaria
{ 
    /// <summary>
    /// Declares no fields and holds only static methods. The state shared between calls lives in
    /// cls_statics.p_eigenschaften, which includes the p_stop flag, and in the cls_fb_tabelle_basis
    /// objects passed in. The methods read and change those objects' data table, column metadata,
    /// key list and grid form.
    /// </summary>
    class cls_code_datensatz
    {

        /// <summary>
        /// Starts the creation of new records for a table and returns a number to the caller. The
        /// result is 0 when a check fails. It is -1 once the asynchronous record-creation helper
        /// has been started, because the selector below is set to 2 and so takes that path.
        /// </summary>
        internal static int p_f_anfrage_anzahl_datensaetze_anlegen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            #region ol

            cls_startwerte.p_v_default();


            int l_anzahl_datensaetze = default(int);

            frm_datensatz_anlegen l_frm_datensatz_anlegen = null;
            cls_async_thread_frm_datensatz_anlegen l_cls_async_thread = null;
            string l_string = null;
            int l_int = default(int);
            int l_position = default(int);
            bool l_bool = default(bool);

            #endregion ol

            // The result starts at 0, and the caller receives that value whenever a check below
            // stops the method.
            l_anzahl_datensaetze = 0;

            // This byte loop runs exactly once: it starts at 1, the body runs, the increment makes
            // it 2 and the condition then ends it. Its purpose is to let break leave the block
            // early, like a jump to its end. Every method in this class uses the same idiom for
            // its check and step blocks.
            for (byte l_b_schleife = 1; l_b_schleife == 1; l_b_schleife = Convert.ToByte(l_b_schleife + 1))
            {


                // l_position is raised before each check and passed as text to cls_stop.p_f_err,
                // so the number in the report shows which check failed. Here 1 means a null table
                // object and 2 means a null database.
                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    // The value returned by p_f_err becomes the shared stop flag. The following
                    // line breaks out only when that value is true, and each later block of this
                    // method tests the same flag before it runs.
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            // The steps run only when no check raised the shared flag. Because the flag is static,
            // a stop raised by an earlier call is also seen here.
            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (byte l_b_schleife = 1; l_b_schleife == 1; l_b_schleife = Convert.ToByte(l_b_schleife + 1))
                {


                    // The selector is set to 2, so the block guarded by l_b_programm == 2 runs.
                    // That block hands the work to cls_async_thread_frm_datensatz_anlegen rather
                    // than showing the modal dialog on the calling thread.
                    byte l_b_programm = 0;
                    l_b_programm = 2;
                    if (l_b_programm == 1)
                    {
                        l_frm_datensatz_anlegen = null;
                        l_frm_datensatz_anlegen = new frm_datensatz_anlegen(l_fb_tabelle_basis);


                        l_frm_datensatz_anlegen.p_v_initialisieren();


                        l_frm_datensatz_anlegen.p_eingabe = "1";
                        l_frm_datensatz_anlegen.p_meldung = "Datensätze anlegen : ";
                        l_frm_datensatz_anlegen.p_titeltext = Convert.ToString(cls_statics.p_eigenschaften.p_programm_version);
                        l_frm_datensatz_anlegen.p_true_type_font = true;


                        l_frm_datensatz_anlegen.Hide();
                        l_frm_datensatz_anlegen.Visible = false;
                        l_frm_datensatz_anlegen.StartPosition = FormStartPosition.CenterParent;
                        l_frm_datensatz_anlegen.WindowState = FormWindowState.Minimized;


                        cls_statics.p_eigenschaften.p_abbruch = false;
                        l_frm_datensatz_anlegen.ShowDialog();


                        if (!(l_frm_datensatz_anlegen.DialogResult == DialogResult.OK))
                        {
                            l_anzahl_datensaetze = 0;
                            break;
                        }


                        l_string = string.Empty;
                        l_string = Convert.ToString(l_frm_datensatz_anlegen.p_eingabe);


                        l_int = 0;
                        l_bool = false;
                        l_bool = Convert.ToBoolean(Int32.TryParse(s: l_string, out l_int));

                        l_position = l_position + 1;
                        if (l_bool == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        l_anzahl_datensaetze = Convert.ToInt32(l_int);
                    }


                    if (l_b_programm == 2)
                    {
                        l_cls_async_thread = null;
                        // The helper is built from the same table object that passed the checks
                        // above, so it works on the table data that the caller also holds.
                        l_cls_async_thread = new cls_async_thread_frm_datensatz_anlegen(l_fb_tabelle_basis);


						// The value returned by p_v_thread_start_async is discarded with _, so
						// this method does not wait for it. The method returns while that work may
						// still be running.
						_ = l_cls_async_thread.p_v_thread_start_async();


						// -1 marks the hand-off to the asynchronous helper. 0 stays the result of
						// a failed check, so a caller can tell the two cases apart.
						l_anzahl_datensaetze = -1;
                    }

                }
            }


            #region close

            l_frm_datensatz_anlegen = null;

            #endregion close


            return l_anzahl_datensaetze;
        }


        /// <summary>
        /// Follows the same flow as the overload above, but first handles unsaved edits in the grid
        /// form. If the table's data has pending changes, the user is asked whether to apply them
        /// before records are created. The table's database connection is closed before the method
        /// returns.
        /// </summary>
        internal static int p_f_anfrage_anzahl_datensaetze_anlegen(frm_dgv l_frm_dgv
                                                                 , cls_fb_tabelle_basis l_fb_tabelle_basis)
        {

            #region ol

            cls_startwerte.p_v_default();


            int l_anzahl_datensaetze = default(int);

            frm_datensatz_anlegen l_frm_datensatz_anlegen = null;
            cls_async_thread_frm_datensatz_anlegen l_cls_async_thread = null;
            cls_datatable l_cls_dt_fb_daten_org = null;
            System.Windows.Forms.DialogResult l_msgbox_result = System.Windows.Forms.DialogResult.None;
            string l_string = null;
            int l_int = default(int);
            int l_position = default(int);
            bool l_bool_messages = default(bool);
            bool l_bool = default(bool);

            #endregion ol

            l_anzahl_datensaetze = 0;

            for (byte l_b_schleife = 1; l_b_schleife == 1; l_b_schleife = Convert.ToByte(l_b_schleife + 1))
            {


                // Three checks run in order: grid form, table object and database. The error
                // report numbers them 1 to 3.
                l_position = l_position + 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (byte l_b_schleife = 1; l_b_schleife == 1; l_b_schleife = Convert.ToByte(l_b_schleife + 1))
                {


                    l_cls_dt_fb_daten_org = null;
                    // DataTable.GetChanges returns a copy that holds only the added, modified or
                    // deleted rows, or null when there are none. The copy is converted here only
                    // so its rows can be counted, and it is disposed in the close region.
                    l_cls_dt_fb_daten_org = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_fb_tabelle_basis.p_dt_fb_daten.GetChanges());

                    l_int = 0;


                    // The null test covers the case where no change table came back. The count
                    // then stays 0 and no question is asked.
                    if (l_cls_dt_fb_daten_org != null)
                    {
                        l_int = Convert.ToInt32(l_cls_dt_fb_daten_org.Rows.Count);
                    }


                    if (l_int > 0)
                    {

                        l_string = string.Empty;
                        l_string = Convert.ToString(pc_txt.tabelle_aenderungen_uebernehmen);


                        l_msgbox_result = System.Windows.Forms.DialogResult.None;
                        // A three-way question (yes, no, cancel) is shown, built from the text
                        // resource entry pc_txt.tabelle_aenderungen_uebernehmen.
                        l_msgbox_result =
                                        cls_msgbox.p_f_msgbox_mb_question_yes_no_cancel(l_string
                                                                                        , true
                                                                                        , null);


                        // Cancel raises the stop flag and ends the block. The result stays 0, no
                        // records are created and the unsaved edits remain as they are.
                        if (l_msgbox_result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;


                        // When the answer equals DialogResult.OK, the grid form's
                        // p_f_uebernehmen(false) applies the pending edits first, and a failure
                        // there stops the method. Any other answer that is not Cancel goes on to
                        // record creation without applying the edits.
                        if (l_msgbox_result == System.Windows.Forms.DialogResult.OK)
                        {
                            l_bool = false;
                            l_bool = Convert.ToBoolean(l_frm_dgv.p_f_uebernehmen(false));

                            l_position = l_position + 1;
                            if (l_bool == false)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;
                        }
                    }


                    // As in the first overload, the selector value 2 takes the asynchronous path
                    // below, and the method returns -1 once that path has started.
                    byte l_b_programm = 0;
                    l_b_programm = 2;
                    if (l_b_programm == 1)
                    {
                        l_frm_datensatz_anlegen = null;
                        l_frm_datensatz_anlegen = new frm_datensatz_anlegen(l_fb_tabelle_basis);


                        l_frm_datensatz_anlegen.p_v_initialisieren();


                        l_frm_datensatz_anlegen.p_eingabe = "1";
                        l_frm_datensatz_anlegen.p_meldung = "Datensätze anlegen : ";
                        l_frm_datensatz_anlegen.p_titeltext = Convert.ToString(cls_statics.p_eigenschaften.p_programm_version);
                        l_frm_datensatz_anlegen.p_true_type_font = true;


                        l_frm_datensatz_anlegen.Hide();
                        l_frm_datensatz_anlegen.Visible = false;
                        l_frm_datensatz_anlegen.StartPosition = FormStartPosition.CenterParent;
                        l_frm_datensatz_anlegen.WindowState = FormWindowState.Minimized;


                        cls_statics.p_eigenschaften.p_abbruch = false;
                        l_frm_datensatz_anlegen.ShowDialog();


                        if (!(l_frm_datensatz_anlegen.DialogResult == DialogResult.OK))
                        {
                            l_anzahl_datensaetze = 0;
                            break;
                        }


                        l_string = string.Empty;
                        l_string = Convert.ToString(l_frm_datensatz_anlegen.p_eingabe);


                        l_int = 0;
                        l_bool = false;
                        l_bool = Convert.ToBoolean(Int32.TryParse(s: l_string, out l_int));

                        l_position = l_position + 1;
                        if (l_bool == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        l_anzahl_datensaetze = Convert.ToInt32(l_int);
                    }


                    if (l_b_programm == 2)
                    {

                        l_cls_async_thread = null;
                        l_cls_async_thread = new cls_async_thread_frm_datensatz_anlegen(l_fb_tabelle_basis);


						// The helper is started without waiting for it, and its returned value is
						// discarded.
						_ = l_cls_async_thread.p_v_thread_start_async();


						l_anzahl_datensaetze = -1;
                    }

                }
            }


            #region close

            l_bool_messages = false;


            // The close region runs on every path that reaches it, including after a cancel or a
            // failed step, so the table database's connection is closed through
            // p_f_fb_connection_close each time.
            l_bool_messages = Convert.ToBoolean(cls_code_fb_verbindung.p_f_fb_connection_close(l_fb_tabelle_basis.p_fb_datenbank));

            // Disposes the copy that GetChanges produced. The helper's return value is cast back
            // and then cleared.
            l_cls_dt_fb_daten_org = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_dt_fb_daten_org);
            l_frm_datensatz_anlegen = null;
            l_cls_async_thread = null;

            l_cls_dt_fb_daten_org = null;

            #endregion close


            return l_anzahl_datensaetze;
        }


        /// <summary>
        /// Inserts l_anz_datensaetze new records directly into the database and returns true when
        /// every step ran. Key columns that are not auto-increment get values counted up from their
        /// current maximum, and each record is inserted through the parameterised insert helper.
        /// Tables whose counted key columns are all auto-increment instead get l_anz_datensaetze
        /// plain INSERT ... DEFAULT VALUES statements.
        /// </summary>
        internal static bool p_f_fb_datensaetze_anlegen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                  , int l_anz_datensaetze)
        {

            #region ol

            cls_startwerte.p_v_default();


            bool l_b_funktion = default(bool);

            cls_datensatz l_cls_datensatz = null;
            cls_fb_primary_key l_cls_fb_primary_key = null;
            cls_fb_primary_key_spalte l_cls_fb_primary_key_spalte = null;
            cls_datatable l_cls_dt_fb_primarykeys_org = null;
            DataRow l_DataRow = null;
            object l_object = null;

            string l_string = null;
            long l_long_wert = default(long);
            int l_anz_primary_keys_gesamt = default(int);
            int l_anz_primary_keys_identity_true = default(int);
            int l_anz_primary_keys_identity_false = default(int);
            int l_position = default(int);


            int l_int_anz_primary_keys = default(int);
            int l_int_anz_primary_key_spalten_identity_false = default(int);
            int l_int_anz_primary_key_spalten = default(int);
            bool l_bool = default(bool);
            int l_int_for = default(int);

            int l_int_anz_primary_key_spalten_identity_false_for = 0;

            int l_int_for1 = 0;

            int l_int_for2 = 0;

            int l_int_for3 = 0;
			int l_int_for4 = 0;


			byte l_byte_schleife = 0;
            byte l_byte_programm = 0;
            byte l_byte_programm2 = 0;
            byte l_byte_programm3 = 0;
            byte l_byte_programm4 = 0;
            byte l_byte_programm5 = 0;

            #endregion ol

            l_b_funktion = false;


            l_byte_schleife = 1;
            for (l_byte_programm = 1; l_byte_programm == 1; l_byte_programm = Convert.ToByte(l_byte_programm + 1))
            {
                // Four checks run in order: table object, database, data table and column metadata
                // table. The error report numbers them 1 to 4.
                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_byte_schleife = 0;


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                for (l_byte_programm = 1; l_byte_programm == 1; l_byte_programm = Convert.ToByte(l_byte_programm + 1))
                {

                    l_bool = false;
                    // Reads the table's primary keys into l_fb_tabelle_basis.p_fb_primary_keys.
                    // Every count and loop that follows reads that list, so this call must come
                    // first.
                    l_bool = Convert.ToBoolean(cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis
                                                                                                            , true));

                    l_position = l_position + 1;
                    if (l_bool == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    l_int_anz_primary_keys = 0;
                    // This counts key constraints, not key columns. Each key in the list can span
                    // several columns in its p_fb_spalte_liste.
                    l_int_anz_primary_keys = Convert.ToInt32(l_fb_tabelle_basis.p_fb_primary_keys.Count);

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    l_position = l_position + 1;
                    // A table without a primary key is reported with all three flags false. The
                    // break on the next line depends only on the flag value that p_f_err returned,
                    // and the separate check below leaves the block in either case.
                    if (l_int_anz_primary_keys == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(false
                                                                 , false
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    // Leaving here keeps both auto-increment counters at 0. If the stop flag
                    // stayed clear, the next block also exits at once because the key list is
                    // empty. The DEFAULT VALUES block then runs, because no non-identity column
                    // was counted.
                    if (l_int_anz_primary_keys == 0)
                    {
                        break;
                    }


                    // Counts every key column across all keys, split by p_is_autoincrement. For
                    // example, a key on an auto-increment ID column plus a key on an NR column
                    // that is not auto-increment gives identity_true 1 and identity_false 1. This
                    // split decides which of the later blocks run.
                    l_anz_primary_keys_identity_true = 0;
                    l_anz_primary_keys_identity_false = 0;
                    l_anz_primary_keys_gesamt = 0;
                    l_anz_primary_keys_gesamt = Convert.ToInt32(l_fb_tabelle_basis.p_fb_primary_keys.Count);
                    l_int_for = 0;
                    for (l_int_for = l_int_for;
                             l_int_for < l_anz_primary_keys_gesamt;
                             l_int_for = l_int_for + 1)
                    {

                        l_cls_fb_primary_key = null;
                        l_cls_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[Convert.ToInt32(l_int_for)];


                        l_int_anz_primary_key_spalten_identity_false = 0;
                        l_int_anz_primary_key_spalten_identity_false = Convert.ToInt32(l_cls_fb_primary_key.p_fb_spalte_liste.Count);


                        l_int_anz_primary_key_spalten_identity_false_for = 0;
                        for (l_int_anz_primary_key_spalten_identity_false_for = l_int_anz_primary_key_spalten_identity_false_for;
                                 l_int_anz_primary_key_spalten_identity_false_for < l_int_anz_primary_key_spalten_identity_false;
                                 l_int_anz_primary_key_spalten_identity_false_for = l_int_anz_primary_key_spalten_identity_false_for + 1)
                        {

                            l_cls_fb_primary_key_spalte = null;
                            l_cls_fb_primary_key_spalte = l_cls_fb_primary_key.p_fb_spalte_liste[Convert.ToInt32(l_int_anz_primary_key_spalten_identity_false_for)];


                            if (l_cls_fb_primary_key_spalte.p_is_autoincrement == false)
                            {
                                l_anz_primary_keys_identity_false = l_anz_primary_keys_identity_false + 1;
                            }
                            else if (l_cls_fb_primary_key_spalte.p_is_autoincrement == true)
                            {
                                l_anz_primary_keys_identity_true = l_anz_primary_keys_identity_true + 1;
                            }
                        }
                        l_int_anz_primary_key_spalten_identity_false_for = 0;


                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                    l_int_for = 0;


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                l_byte_schleife = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                for (l_byte_programm2 = 1; l_byte_programm2 == 1; l_byte_programm2 = Convert.ToByte(l_byte_programm2 + 1))
                {


                    // This block is skipped when every counted key column is auto-increment,
                    // because the DEFAULT VALUES block then handles the inserts. With mixed keys
                    // the block still runs, and every key column gets a value from here, including
                    // the auto-increment ones.
                    if ((l_anz_primary_keys_identity_true > 0
                        && l_anz_primary_keys_identity_false == 0))
                    {
                        break;
                    }
                    if (l_fb_tabelle_basis.p_fb_primary_keys.Count == 0)
                    {
                        break;
                    }


                    l_int_anz_primary_keys = 0;
                    l_int_anz_primary_keys = Convert.ToInt32(l_fb_tabelle_basis.p_fb_primary_keys.Count);

                    l_int_for1 = 0;
                    for (l_int_for1 = l_int_for1;
                             l_int_for1 < l_int_anz_primary_keys;
                             l_int_for1 = l_int_for1 + 1)
                    {

                        l_cls_fb_primary_key = null;
                        l_cls_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[Convert.ToInt32(l_int_for1)];


                        l_int_anz_primary_key_spalten = 0;
                        l_int_anz_primary_key_spalten = Convert.ToInt32(l_cls_fb_primary_key.p_fb_spalte_liste.Count);

                        l_int_for2 = 0;
                        for (l_int_for2 = l_int_for2;
                                 l_int_for2 < l_int_anz_primary_key_spalten;
                                 l_int_for2 = l_int_for2 + 1)
                        {

                            l_cls_fb_primary_key_spalte = null;
                            l_cls_fb_primary_key_spalte = l_cls_fb_primary_key.p_fb_spalte_liste[Convert.ToInt32(l_int_for2)];


                            l_string = string.Empty;
                            // Builds a query such as SELECT MAX("ID") FROM "T"; for each key
                            // column, with {0} as the table name and {1} as the column name. Both
                            // names are in double quotes, so Firebird takes them exactly as
                            // written, including their case.
                            l_string = cls_texte.p_f_format(new object[] { "SELECT MAX(\"{1}\") FROM \"{0}\";"
                                                                         , l_fb_tabelle_basis.p_name
                                                                         , l_cls_fb_primary_key_spalte.p_fb_spalte.p_ColumnName });


                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }


                            l_object = null;
                            l_object = cls_fb_db_lesen.p_f_fb_wert_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                          , null
                                                                          , l_string);


                            l_position = l_position + 1;
                            // A null result from the read helper is treated as a failed read and
                            // stops the method.
                            if (l_object == null)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;


                            l_long_wert = 0;
                            l_bool = false;
                            // Parses the maximum through its text form. If the text is not a whole
                            // number, for example when MAX found no rows on an empty table, the
                            // fallback below runs.
                            l_bool = Convert.ToBoolean(Int64.TryParse(s: Convert.ToString(l_object), out l_long_wert));

                            if (l_bool == false)
                            {

                                // When the local data table has no columns or no rows, it is first
                                // reloaded from the database, so that the row count tested next
                                // reflects the table's current content.
                                if (l_fb_tabelle_basis.p_dt_fb_daten.Columns.Count == 0
                                    ||
                                    l_fb_tabelle_basis.p_dt_fb_daten.Rows.Count == 0)
                                {


                                    l_bool = false;
                                    l_bool = Convert.ToBoolean(cls_code_fb_tabelle.p_f_fb_tabelle_daten_aktualisieren_v2(l_fb_tabelle_basis
                                                                                                                             , true));

                                    l_position = l_position + 1;
                                    if (l_bool == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true
                                                                                 , true
                                                                                 , false
                                                                                 , String.Format("{0}"
                                                                                                                                , l_position));
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop) break;
                                }


                                l_position = l_position + 1;
                                // The fallback is allowed only when the reloaded table is empty.
                                // An unparsable maximum on a table that has rows stops the method.
                                if ((l_fb_tabelle_basis.p_dt_fb_daten.Rows.Count == 0) == false)
                                {
                                    cls_statics.p_eigenschaften.p_stop =
                                                            cls_stop.p_f_err(true
                                                                             , true
                                                                             , false
                                                                             , String.Format("{0}"
                                                                                                                    , l_position));
                                }
                                if (cls_statics.p_eigenschaften.p_stop) break;


                                // For an empty table the maximum is taken as 0, so the first
                                // generated key becomes 1.
                                if (l_fb_tabelle_basis.p_dt_fb_daten.Rows.Count == 0)
                                {
                                    l_object = Convert.ToString(0);
                                }


                                l_long_wert = 0;
                                l_bool = false;
                                // Parsing "0" succeeds, so l_bool becomes true and the check below
                                // passes.
                                l_bool = Convert.ToBoolean(Int64.TryParse(s: Convert.ToString(l_object), out l_long_wert));
                            }

                            l_position = l_position + 1;
                            if (l_bool == false)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;


                            // The maximum is stored on the key column object, and it serves as
                            // that column's running counter in the record loop below.
                            l_cls_fb_primary_key_spalte.p_hoechster_wert = Convert.ToInt64(l_long_wert);
                        }
                        l_int_for2 = 0;


                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    l_int_for1 = 0;


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }


                    l_int_for3 = 0;
                    // Each pass builds and inserts one record, and the loop stops at the first
                    // failed insert.
                    for (l_int_for3 = l_int_for3;
                             l_int_for3 < l_anz_datensaetze;
                             l_int_for3 = l_int_for3 + 1)
                    {

                        l_cls_datensatz = null;
                        // p_dt_row_org receives a fresh NewRow that holds only the table's column
                        // defaults. The insert helper later compares p_dt_row with this row and
                        // inserts only the columns whose values differ, which here are the key
                        // columns filled below.
                        l_cls_datensatz = new cls_datensatz(null);


                        l_DataRow = null;
                        l_DataRow = l_fb_tabelle_basis.p_dt_fb_daten.NewRow();


                        l_cls_datensatz.p_dt_row_org = l_DataRow;


                        l_DataRow = null;
                        // A second NewRow receives the key values. Rows from NewRow are detached,
                        // so neither row is added to p_dt_fb_daten.
                        l_DataRow = l_fb_tabelle_basis.p_dt_fb_daten.NewRow();


                        l_int_anz_primary_keys = 0;
                        l_int_anz_primary_keys = Convert.ToInt32(l_fb_tabelle_basis.p_fb_primary_keys.Count);

                        l_int_for4 = 0;
                        for (l_int_for4 = l_int_for4;
                                 l_int_for4 < l_int_anz_primary_keys;
                                 l_int_for4 = l_int_for4 + 1)
                        {

                            l_cls_fb_primary_key = null;
                            l_cls_fb_primary_key = l_fb_tabelle_basis.p_fb_primary_keys[Convert.ToInt32(l_int_for4)];


                            l_int_anz_primary_key_spalten = 0;
                            l_int_anz_primary_key_spalten = Convert.ToInt32(l_cls_fb_primary_key.p_fb_spalte_liste.Count);


                            l_int_for = 0;
                            for (l_int_for = l_int_for;
                                     l_int_for < l_int_anz_primary_key_spalten;
                                     l_int_for = l_int_for + 1)
                            {

                                l_cls_fb_primary_key_spalte = null;
                                l_cls_fb_primary_key_spalte = l_cls_fb_primary_key.p_fb_spalte_liste[Convert.ToInt32(l_int_for)];


                                // Each key column advances its own counter. For example, with a
                                // maximum of 41 and three records the rows get 42, 43 and 44,
                                // because p_hoechster_wert is written back after every increment.
                                l_long_wert = l_cls_fb_primary_key_spalte.p_hoechster_wert + 1;

                                l_cls_fb_primary_key_spalte.p_hoechster_wert = Convert.ToInt64(l_long_wert);

                                l_DataRow[l_cls_fb_primary_key_spalte.p_fb_spalte.p_ColumnName] = Convert.ToInt64(l_long_wert);
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_cls_datensatz.p_dt_row = null;
                        l_cls_datensatz.p_dt_row = l_DataRow;


                        l_bool = false;
                        // Inserts this record through a parameterised INSERT built from the
                        // columns that differ from p_dt_row_org. A false result stops both this
                        // loop and the method.
                        l_bool = Convert.ToBoolean(pr_f_fb_datensatz_anlegen_ausfuehren_parameter_version(l_fb_tabelle_basis
                                                                                                             , l_cls_datensatz));

                        l_position = l_position + 1;
                        if (l_bool == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                    l_int_for3 = 0;


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                l_byte_schleife = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                for (l_byte_programm3 = 1; l_byte_programm3 == 1; l_byte_programm3 = Convert.ToByte(l_byte_programm3 + 1))
                {


                    // Plain inserts are used only when no key column needs a value from this code,
                    // meaning the identity_false counter is 0.
                    if (l_anz_primary_keys_identity_false > 0)
                    {
                        break;
                    }


                    l_string = string.Empty;
                    // INSERT INTO "T" DEFAULT VALUES; fills every column with its default, so the
                    // database supplies the key values. The same statement text is built once and
                    // executed l_anz_datensaetze times.
                    l_string = cls_texte.p_f_format(new object[] { "INSERT INTO \"{0}\" DEFAULT VALUES;"
                                                                 , l_fb_tabelle_basis.p_name });


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }


                    l_int_for4 = 0;
                    for (l_int_for4 = l_int_for4;
                             l_int_for4 < l_anz_datensaetze;
                             l_int_for4 = l_int_for4 + 1)
                    {

                        l_bool = false;
                        // Each execution is a separate call to the write helper, and the loop
                        // stops at the first failed call.
                        l_bool = Convert.ToBoolean(cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank
                                                                                                , l_string
                                                                                                , false
                                                                                                , false));


                        l_position = l_position + 1;
                        if (l_bool == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                    l_int_for4 = 0;


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }
                l_byte_schleife = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {


                l_byte_schleife = 1;
                for (l_byte_programm4 = 1; l_byte_programm4 == 1; l_byte_programm4 = Convert.ToByte(l_byte_programm4 + 1))
                {


                    // Reached only when no key column was counted in either group. p_v_todo is
                    // then called, and this block inserts nothing.
                    if (l_anz_primary_keys_identity_true > 0
                        || l_anz_primary_keys_identity_false > 0)
                    {
                        break;
                    }

                    cls_meldungen.p_v_todo();
                }
                l_byte_schleife = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                for (l_byte_programm5 = 1; l_byte_programm5 == 1; l_byte_programm5 = Convert.ToByte(l_byte_programm5 + 1))
                {
                    // The result becomes true only when none of the earlier steps raised the stop
                    // flag.
                    l_b_funktion = true;
                }
                l_byte_schleife = 0;
            }


            #region close

            l_byte_schleife = 0;
            l_cls_dt_fb_primarykeys_org = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_dt_fb_primarykeys_org);
            l_cls_datensatz = null;
            l_cls_fb_primary_key = null;
            l_cls_fb_primary_key_spalte = null;
            l_cls_dt_fb_primarykeys_org = null;

            l_DataRow = null;
            l_object = null;

            #endregion close


            return l_b_funktion;
        }


        /// <summary>
        /// Inserts l_anz_datensaetze rows with INSERT ... DEFAULT VALUES, using one FbCommand
        /// inside one transaction. Either the whole batch is committed, or the transaction is
        /// rolled back. Returns true only after a successful commit.
        /// </summary>
        internal static bool p_f_fb_datensaetze_anlegen_schnell(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                               , int l_anz_datensaetze)
        {
            #region ol

            cls_startwerte.p_v_default();


            bool l_rt = default(bool);

            FbCommand l_cls_fbc_dt_fbtables = null;
            FbTransaction l_cls_fb_transaction = null;


            string l_string_query = null;
            string l_string = null;

            int l_int_row_affected = default(int);
            bool l_bool = default(bool);
            bool l_bool_query_executed = default(bool);
            int l_for_1 = default(int);
            int l_int_versuch = 0;
            int l_position = 0;
            byte l_b_schleife = 0;
            byte l_b_programm = 0;
            byte l_b_schleife1 = 0;
            byte l_b_programm1 = 0;
            byte l_b_schleife2 = 0;
            byte l_b_programm2 = 0;
            byte l_byte_programm3 = 0;
            byte l_byte_programm4 = 0;


            #endregion ol


            l_rt = false;
            l_b_schleife = 1;
            for (l_b_programm = 1; l_b_programm == 1; l_b_programm = Convert.ToByte(l_b_programm + 1))
            {

                // Two checks run: table object and database. The error report numbers them 1 and
                // 2.
                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                           cls_stop.p_f_err(true
                                                            , true
                                                            , false
                                                            , String.Format("{0}"
                                                                                                           , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                           cls_stop.p_f_err(true
                                                            , true
                                                            , false
                                                            , String.Format("{0}"
                                                                                                           , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_b_schleife = 0;


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_b_schleife = 1;
                for (l_b_programm = 1; l_b_programm == 1; l_b_programm = Convert.ToByte(l_b_programm + 1))
                {


                    // A connection that is not Open is reopened through the connection helper,
                    // because BeginTransaction below needs an open connection. A failed reopen
                    // stops the method before any command is created.
                    if (!(l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.State == ConnectionState.Open))
                    {
                        l_bool = false;
                        l_bool = Convert.ToBoolean(cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_tabelle_basis.p_fb_datenbank));

                        l_position = l_position + 1;
                        if (l_bool == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                   cls_stop.p_f_err(true
                                                                    , true
                                                                    , false
                                                                    , String.Format("{0}"
                                                                                                                   , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }


                    #region preparing

                    l_cls_fbc_dt_fbtables = null;
                    l_cls_fbc_dt_fbtables = new FbCommand();
                    // The command and, below, the transaction are added to the database object's
                    // lists l_liste_fb_commands and l_liste_fb_transactions, so that object also
                    // holds references to them. Both are disposed through cls_dispose at the end
                    // of this method.
                    l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_commands.Add(item: l_cls_fbc_dt_fbtables);

                    l_cls_fbc_dt_fbtables.Connection = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection;

                    l_cls_fb_transaction = null;
                    l_cls_fb_transaction = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();
                    l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_transactions.Add(l_cls_fb_transaction);
                    // The command gets the transaction only when BeginTransaction returned one.
                    if (l_cls_fb_transaction != null)
                    {
                        l_cls_fbc_dt_fbtables.Transaction = l_cls_fb_transaction;
                    }


                    l_string_query = string.Empty;
                    // The statement text is the same for every row, so it is set once and the
                    // command is executed repeatedly.
                    l_string_query = string.Format("INSERT INTO \"{0}\" DEFAULT VALUES;", Convert.ToString(l_fb_tabelle_basis.p_name));

                    l_cls_fbc_dt_fbtables.CommandText = Convert.ToString(l_string_query);


                    #endregion preparing


                    #region query

                    l_bool_query_executed = false;

                    #region try

                    try
                    {
                        // l_int_versuch counts attempts and is passed to cls_try.p_f_err as text,
                        // marking the place the exception came from.
                        l_int_versuch = l_int_versuch + 1;


                        l_bool_query_executed = false;
                        l_int_row_affected = 0;
                        l_for_1 = 0;
                        // Every ExecuteNonQuery runs inside the same transaction. With
                        // l_anz_datensaetze set to 0 the loop does nothing, and the empty
                        // transaction is still committed below.
                        for (l_for_1 = Convert.ToInt32(l_for_1);
                                 l_for_1 < l_anz_datensaetze;
                                 l_for_1 = l_for_1 + 1)
                        {
                            l_int_row_affected = 0;
                            l_int_row_affected = l_cls_fbc_dt_fbtables.ExecuteNonQuery();
                        }
                        l_for_1 = 0;


                        // The loop itself does not test the stop flag, so every execution runs
                        // before this check.
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }


                        // This is set only after every execution finished without an exception. A
                        // thrown exception skips it and leaves the flag false, which leads to the
                        // warning and rollback below.
                        l_bool_query_executed = true;
                    }

                    #endregion try

                    #region catch

                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex
                                        , true
                                        , true
                                        , false
                                        , Convert.ToString(l_int_versuch));
                    }

                    #endregion catch

                    #endregion query

                }
                l_b_schleife = 0;
            }


            #region commit, rollback

            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_b_schleife1 = 1;
                for (l_b_programm1 = 1; l_b_programm1 == 1; l_b_programm1 = Convert.ToByte(l_b_programm1 + 1))
                {


                    // A failed insert shows a warning built from
                    // pc_txt.fehler_beim_ausfuehren_sql_string, and the block then ends without
                    // committing.
                    if (l_bool_query_executed == false)
                    {
                        l_string = string.Empty;
                        l_string += pc_txt.fehler_beim_ausfuehren_sql_string;
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(l_string
                                                             , true
                                                             , null);
                    }


                    if (l_bool_query_executed == false)
                    {
                        break;
                    }


                    l_bool_query_executed = false;
                    // The commit result overwrites the success flag, so the rollback block below
                    // handles a failed commit the same way as a failed insert.
                    l_bool_query_executed = Convert.ToBoolean(cls_fb_db_schreiben.p_f_transaction_commit(l_cls_fb_transaction));

                }
                l_b_schleife1 = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_b_schleife2 = 1;
                for (l_b_programm2 = 1; l_b_programm2 == 1; l_b_programm2 = Convert.ToByte(l_b_programm2 + 1))
                {


                    if (l_bool_query_executed == false)
                    {
                        break;
                    }


                    // The result becomes true only when the commit reported success.
                    l_rt = true;


                }
                l_b_schleife2 = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (l_byte_programm3 = 1; l_byte_programm3 == 1; l_byte_programm3 = Convert.ToByte(l_byte_programm3 + 1))
                {


                    // Rolls back when either the inserts or the commit failed. The rollback's
                    // result is then written into the same flag.
                    if (!(l_bool_query_executed == true))
                    {
                        l_bool_query_executed = false;
                        l_bool_query_executed =
                                        Convert.ToBoolean(cls_fb_db_schreiben.p_f_transaction_rollback(l_cls_fb_transaction));
                    }

                }
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (l_byte_programm4 = 1; l_byte_programm4 == 1; l_byte_programm4 = Convert.ToByte(l_byte_programm4 + 1))
                {
                    // Clears the result once more when the flag is still false after the rollback
                    // step. A true result always required a successful commit, so a committed run
                    // is not changed here.
                    if (l_bool_query_executed == true)
                    {
                        break;
                    }
                    l_rt = false;
                }
            }

            #endregion commit, rollback


            // The transaction and the command are disposed through cls_dispose after the commit or
            // rollback decision has been made.
            l_cls_fb_transaction = (FbTransaction)cls_dispose.p_f_dispose_fb_transaction(l_cls_fb_transaction);
            l_cls_fbc_dt_fbtables = (FbCommand)cls_dispose.p_f_dispose_fb_command(l_cls_fbc_dt_fbtables);


            #region close

            l_cls_fbc_dt_fbtables = null;

            l_cls_fb_transaction = null;

            #endregion close


            return l_rt;
        }


        /// <summary>
        /// Adds l_anz_datensaetze empty rows to the grid's local DataTable, not to the database. It
        /// also puts a copy of each row, marked Added, into the grid form's p_liste_neue_dt_rows,
        /// so the rows can be written later. Key values are filled in only when the table has
        /// exactly one primary key.
        /// </summary>
        internal static bool p_f_fb_datensaetze_anlegen_zur_bearbeitung(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                                       , int l_anz_datensaetze)
        {

            #region ol

            cls_startwerte.p_v_default();


            bool l_b_funktion = default(bool);

            cls_datensatz l_cls_datensatz = null;
            cls_datatable l_cls_datatable = null;
            DataRow l_DataRow = null;
            DataRow l_DataRow1 = null;
            object l_object = null;

            string l_s_tabelle = null;
            string l_string_query = null;
            string l_string_key_spalte = null;
            long l_long_wert = default(long);
            int l_anz_primary_keys_gesamt = default(int);
            bool l_bool = default(bool);


            int l_int = default(int);
            int l_position = default(int);
            bool l_bool_messages = default(bool);
            int l_int_anz_datensaetze_neu = default(int);
            int l_int_index = default(int);

            #endregion ol


            l_b_funktion = false;


            for (byte l_b_schleife = 1; l_b_schleife == 1; l_b_schleife = Convert.ToByte(l_b_schleife + 1))
            {

                // Five checks run in order: table object, database, data table, grid form and the
                // form's DataGridView. The error report numbers them 1 to 5.
                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            if (cls_statics.p_eigenschaften.p_stop == false)
            {

                for (byte l_b_schleife1 = 1; l_b_schleife1 == 1; l_b_schleife1 = Convert.ToByte(l_b_schleife1 + 1))
                {


                    // Zero rows counts as success with nothing to do, so the grid and the data
                    // table stay untouched.
                    if (l_anz_datensaetze == 0)
                    {
                        l_b_funktion = true;
                        break;
                    }


                    l_string_key_spalte = string.Empty;
                    l_long_wert = 0;


                    l_anz_primary_keys_gesamt = 0;
                    l_anz_primary_keys_gesamt = Convert.ToInt32(l_fb_tabelle_basis.p_fb_primary_keys.Count);
                    // With more than one key constraint, l_string_key_spalte stays empty and the
                    // new rows get no key value. Only a single key's p_fb_spalte_name is used.
                    if (l_anz_primary_keys_gesamt == 1)
                    {
                        l_string_key_spalte = Convert.ToString(l_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name);
                    }


                    if (!(string.IsNullOrEmpty(Convert.ToString(l_string_key_spalte))))
                    {


                        l_s_tabelle = string.Empty;
                        l_s_tabelle = Convert.ToString(l_fb_tabelle_basis.p_name);


                        l_string_query = string.Empty;
                        // Reads the current maximum of the key column from the database, for
                        // example SELECT MAX("ID") FROM "T";.
                        l_string_query = string.Format("SELECT MAX(\"{1}\") FROM \"{0}\";"
                                                          , Convert.ToString(l_s_tabelle)
                                                          , Convert.ToString(l_string_key_spalte));


                        l_object = null;
                        l_object = cls_fb_db_lesen.p_f_fb_wert_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                      , null
                                                                      , l_string_query);

                        l_bool = false;

                        // Int64.TryParse sets l_long_wert to 0 when it fails, so the fallback
                        // below starts from a base of 0.
                        if (l_object != null)
                        {
                            l_bool = Convert.ToBoolean(Int64.TryParse(s: Convert.ToString(l_object), out l_long_wert));
                        }

                        if (l_bool == false)
                        {
                            // An unparsable or missing maximum is accepted only when the local
                            // table holds no rows, which gives the keys 1, 2, 3 and so on.
                            // Otherwise l_bool stays false and the rows are added without key
                            // values.
                            if (l_fb_tabelle_basis.p_dt_fb_daten.Rows.Count <= 0)
                            {
                                l_bool = true;
                            }
                        }
                    }


                    l_cls_datatable = null;


                    // The grid is bound to an empty clone of the data table, with
                    // p_dgv_nicht_aktualisieren set, while rows are appended to the real table.
                    // The real table is bound again after the loop.
                    l_cls_datatable = (cls_datatable)cls_konvertierung.p_f_datatable_zu_cls_datatable(l_fb_tabelle_basis.p_dt_fb_daten.Clone());

                    l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_nicht_aktualisieren = true;
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_binding_source_daten.DataSource = l_cls_datatable;


                    l_int_anz_datensaetze_neu = 0;
                    l_int_anz_datensaetze_neu = Convert.ToInt32(l_anz_datensaetze);


                    try
                    {
                        l_int = l_int + 1;
                        l_bool_messages = false;

                        l_int_index = 0;
                        for (l_int_index = l_int_index;
                                 l_int_index < l_int_anz_datensaetze_neu;
                                 l_int_index = l_int_index + 1)
                        {


                            l_DataRow = null;
                            l_DataRow = l_fb_tabelle_basis.p_dt_fb_daten.NewRow();

                            // The key of the n-th new row is the maximum plus the index plus 1.
                            // For example, a maximum of 10 and three rows gives 11, 12 and 13. The
                            // & operator evaluates both sides, and neither side has side effects.
                            if (l_bool == true
                                &
                                (string.IsNullOrEmpty(Convert.ToString(l_string_key_spalte)) == false))
                            {
                                l_DataRow[l_string_key_spalte] = Convert.ToInt64(l_long_wert + l_int_index + 1);
                            }

                            // The row is added to p_dt_fb_daten itself, where its RowState becomes
                            // Added, so it is part of the grid's data once the table is bound
                            // again.
                            l_fb_tabelle_basis.p_dt_fb_daten.Rows.Add(l_DataRow);


                            #region in liste

                            l_cls_datensatz = null;
                            l_cls_datensatz = new cls_datensatz(null);


                            l_DataRow1 = null;
                            // The listed copy is a separate detached row that receives the values,
                            // so later grid edits to the table row do not change it.
                            l_DataRow1 = l_fb_tabelle_basis.p_dt_fb_daten.NewRow();


                            l_DataRow1.ItemArray = l_DataRow.ItemArray.Clone() as object[];


                            l_cls_datensatz.p_dt_row = null;
                            l_cls_datensatz.p_dt_row = l_DataRow1;


                            // p_dt_row_state marks the entry as Added, because the RowState of a
                            // detached row is Detached and cannot carry that information.
                            l_cls_datensatz.p_dt_row_state = DataRowState.Added;


                            l_fb_tabelle_basis.p_frm_dgv_daten.p_liste_neue_dt_rows.Add(l_cls_datensatz);


                            #endregion in liste

                        }
                        l_int_index = 0;


                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }


                        l_bool_messages = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex
                                        , true
                                        , true
                                        , false
                                        , Convert.ToString(l_int));
                    }

                    l_position = l_position + 1;
                    // An exception while adding rows leaves l_bool_messages false and stops the
                    // method, and the rebinding below is then skipped.
                    if (l_bool_messages == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    l_bool_messages = false;
                    try
                    {
                        l_int = l_int + 1;
                        l_bool_messages = false;

                        // Binding the real data table again makes the grid show all rows,
                        // including the new ones.
                        l_fb_tabelle_basis.p_frm_dgv_daten.p_binding_source_daten.DataSource = l_fb_tabelle_basis.p_dt_fb_daten;


                        l_bool_messages = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex
                                        , true
                                        , true
                                        , false
                                        , Convert.ToString(l_int));
                    }

                    l_position = l_position + 1;
                    if (l_bool_messages == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    // Grid refreshing is allowed again, and then
                    // p_v_dgv_daten_rows_added_daten_mode updates the form for the added rows.
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_nicht_aktualisieren = false;


                    l_fb_tabelle_basis.p_frm_dgv_daten.p_v_dgv_daten_rows_added_daten_mode();


                    l_b_funktion = true;
                    break;
                }
            }


            #region close

            // Runs on every exit path and sets the sub-function datenbank_schliessen for the
            // table's database.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none
                                         , pc_enum.sub_funktion.datenbank_schliessen
                                         , l_fb_tabelle_basis.p_fb_datenbank);


            l_cls_datatable = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable);
            l_cls_datensatz = null;
            l_cls_datatable = null;
            l_DataRow = null;
            l_DataRow1 = null;
            l_object = null;

            #endregion close


            return Convert.ToBoolean(l_b_funktion);
        }


        /// <summary>
        /// Removes the rows selected in the grid from the local data table, and puts a copy of
        /// each, marked Deleted, into the grid form's p_liste_geloeschte_dt_rows. Nothing is
        /// deleted in the database here. Returns true when at least one row was selected and every
        /// removal succeeded, and false when nothing was selected.
        /// </summary>
        internal static bool p_f_fb_datensaetze_loeschen_v2(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            #region ol

            cls_startwerte.p_v_default();


            bool l_b_funktion = default(bool);

            frm_dgv l_frm_dgv = null;
            cls_datensatz l_cls_datensatz = null;
            cls_datatable l_cls_dt_fb_daten_org = null;
            cls_datatable l_cls_datatable_neu = null;
            DataRow l_DataRow = null;
            DataRow l_DataRow1 = null;
            DataRow l_DataRow2 = null;
            DataGridViewSelectedRowCollection l_DataGridViewSelectedRowCollection = null;
            DataGridViewRow l_DataGridViewRow = null;
            SortedDictionary<int, int> l_sortedDictionary_int = null;
            List<int> l_list_geloeschte_index = null;

            int l_int_index = default(int);

            bool l_bool_break = false;


            int l_int = default(int);
            int l_int_row_selected_anzahl = default(int);
            int l_int_versuch = default(int);
            int l_position = default(int);
            double l_double_millisekunden = default(double);


            byte l_byte_schleife = 0;
            byte l_byte_programm = 0;
            byte l_byte_programm2 = 0;


            #endregion ol


            l_b_funktion = false;


            l_byte_schleife = 1;
            l_byte_programm = 1;
            for (l_byte_programm2 = 1; l_byte_programm2 == 1; l_byte_programm2 = Convert.ToByte(l_byte_programm2 + 1))
            {


                // Three checks run in order: table object, grid form and data table. The error
                // report numbers them 1 to 3.
                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_byte_schleife = 0;


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                l_byte_programm = 1;
                for (l_byte_programm2 = 1; l_byte_programm2 == 1; l_byte_programm2 = Convert.ToByte(l_byte_programm2 + 1))
                {


                    l_frm_dgv = null;
                    // The cast to frm_dgv gives access to the grid, its binding source and the
                    // deletion list.
                    l_frm_dgv = (frm_dgv)l_fb_tabelle_basis.p_frm_dgv_daten;


                    DateTime dateTime1;
                    dateTime1 = new DateTime();
                    // dateTime1 and dateTime2 measure the elapsed milliseconds of the removal into
                    // l_double_millisekunden. The value is not returned.
                    dateTime1 = DateTime.Now;


                    l_DataGridViewSelectedRowCollection = null;
                    l_DataGridViewSelectedRowCollection = l_frm_dgv.p_dgv_daten.SelectedRows;

                    l_int_row_selected_anzahl = 0;
                    l_int_row_selected_anzahl = Convert.ToInt32(l_DataGridViewSelectedRowCollection.Count);

                    // With no selection the result stays false and no change is made. The grid
                    // refresh after the loop still runs.
                    if (l_int_row_selected_anzahl == 0)
                    {
                    }
                    else
                    {


                        l_cls_dt_fb_daten_org = null;
                        l_cls_dt_fb_daten_org = l_fb_tabelle_basis.p_dt_fb_daten;


                        l_cls_datatable_neu = null;
                        // An empty clone of the data table is kept so the grid can be bound to it
                        // while rows are removed.
                        l_cls_datatable_neu = (cls_datatable)cls_konvertierung.p_f_datatable_zu_cls_datatable(l_cls_dt_fb_daten_org.Clone());


                        l_sortedDictionary_int = null;
                        l_sortedDictionary_int = new SortedDictionary<int, int>();


                        try
                        {
                            l_int_versuch = l_int_versuch + 1;
                            l_bool_break = false;

                            l_int_index = 0;
                            for (l_int_index = l_int_index;
                                     l_int_index < l_int_row_selected_anzahl;
                                     l_int_index = l_int_index + 1)
                            {


                                l_DataGridViewRow = null;
                                l_DataGridViewRow = l_DataGridViewSelectedRowCollection[Convert.ToInt32(l_int_index)];


                                l_DataRow1 = null;
                                // Each selected grid row is bound to a DataRowView, whose Row is
                                // the DataRow in p_dt_fb_daten. That row's index in the table is
                                // stored as both key and value.
                                l_DataRow1 = ((DataRowView)l_DataGridViewRow.DataBoundItem).Row;


                                l_int = 0;
                                l_int = Convert.ToInt32(l_cls_dt_fb_daten_org.Rows.IndexOf(row: l_DataRow1));

                                // SortedDictionary keeps the indexes in ascending order, whatever
                                // order the rows were selected in. Add throws on a duplicate
                                // index, and the catch turns that into a stopped method.
                                l_sortedDictionary_int.Add(key: Convert.ToInt32(l_int)
                                                            , value: Convert.ToInt32(l_int));

                            }
                            l_int_index = 0;


                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }


                            l_bool_break = true;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex
                                            , true
                                            , true
                                            , false
                                            , Convert.ToString(l_int_versuch));
                        }

                        l_position = l_position + 1;
                        if (l_bool_break == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;


                        l_frm_dgv.p_dgv_nicht_aktualisieren = true;
                        // The grid stays bound to the empty clone while rows are removed from the
                        // real table.
                        l_frm_dgv.p_binding_source_daten.DataSource = l_cls_datatable_neu;


                        l_list_geloeschte_index = null;
                        l_list_geloeschte_index = new List<int>();


                        l_bool_break = false;
                        try
                        {
                            l_int_versuch = l_int_versuch + 1;
                            l_bool_break = false;

                            // Copies the sorted indexes into a list, so they can be read by
                            // position.
                            foreach (KeyValuePair<int, int> item in l_sortedDictionary_int)
                            {
                                l_list_geloeschte_index.Add(Convert.ToInt32(item.Key));
                            }


                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }


                            // The list is walked from the highest index down, so a removal never
                            // shifts a row that is still waiting to be removed. For example, the
                            // selected indexes 2, 5 and 7 are removed in the order 7, 5, 2.
                            // Removing 2 first would move the rows at 5 and 7 to 4 and 6.
                            l_int_row_selected_anzahl = l_int_row_selected_anzahl - 1;

                            for (l_int_index = l_int_row_selected_anzahl; l_int_index >= 0; l_int_index = l_int_index - 1)
                            {
                                l_DataRow = null;
                                // Before the removal, the row's values are copied into a new
                                // detached row stored as Deleted. This copy keeps the values,
                                // including the key, after the table row is gone.
                                l_DataRow = l_cls_dt_fb_daten_org.Rows[Convert.ToInt32(l_list_geloeschte_index[Convert.ToInt32(l_int_index)])];


                                l_cls_datensatz = null;
                                l_cls_datensatz = new cls_datensatz(null);


                                l_DataRow2 = null;
                                l_DataRow2 = l_cls_dt_fb_daten_org.NewRow();

                                l_DataRow2.ItemArray = l_DataRow.ItemArray.Clone() as object[];

                                l_cls_datensatz.p_dt_row = null;
                                l_cls_datensatz.p_dt_row = l_DataRow2;

                                l_cls_datensatz.p_dt_row_state = DataRowState.Deleted;


                                l_frm_dgv.p_liste_geloeschte_dt_rows.Add(item: l_cls_datensatz);


                                // RemoveAt takes the row out of the table completely, unlike
                                // DataRow.Delete, so the table keeps no deleted row and the list
                                // entry is the only record of it.
                                l_cls_dt_fb_daten_org.Rows.RemoveAt(Convert.ToInt32(l_list_geloeschte_index[Convert.ToInt32(l_int_index)]));
                            }
                            l_int_index = 0;


                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }


                            // Binding the real table again shows the remaining rows.
                            l_frm_dgv.p_binding_source_daten.DataSource = l_cls_dt_fb_daten_org;


                            l_bool_break = true;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex
                                            , true
                                            , true
                                            , false
                                            , Convert.ToString(l_int_versuch));
                        }

                        l_position = l_position + 1;
                        if (l_bool_break == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;


                        DateTime dateTime2;
                        dateTime2 = new DateTime();
                        dateTime2 = DateTime.Now;


                        l_double_millisekunden = (dateTime2 - dateTime1).TotalMilliseconds;


                        l_b_funktion = true;
                    }
                }
            }
            l_byte_schleife = 0;


            // Runs whether or not rows were removed, as long as the grid form was reached.
            // Refreshing is enabled again, and the form updates its rows and its navigation
            // buttons.
            if (l_frm_dgv != null)
            {
                l_frm_dgv.p_dgv_nicht_aktualisieren = false;
                l_frm_dgv.p_v_dgv_daten_rows_removed_daten_mode();
                l_frm_dgv.p_v_navigations_buttons_anzeigen();
            }


            #region close

            l_byte_schleife = 0;
            l_cls_datensatz = null;
            l_cls_dt_fb_daten_org = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_dt_fb_daten_org);
            l_cls_datatable_neu = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_neu);
            l_frm_dgv = null;
            l_cls_datensatz = null;
            l_cls_dt_fb_daten_org = null;
            l_cls_datatable_neu = null;
            l_DataRow = null;
            l_DataRow1 = null;
            l_DataRow2 = null;
            l_DataGridViewSelectedRowCollection = null;
            l_DataGridViewRow = null;
            l_sortedDictionary_int = null;
            l_list_geloeschte_index = null;

            #endregion close


            return l_b_funktion;
        }


        /// <summary>
        /// Applies the column order shown in the grid's column mode to the database. The grid's
        /// data source lists one row per column, with ColumnName and ColumnOrdinal. Each column
        /// whose ordinal differs from the database's is moved with ALTER TABLE ... ALTER ...
        /// POSITION. Returns true when every column was compared and every statement succeeded.
        /// </summary>
        internal static bool p_f_datensaetze_aendern_spalten_modus(frm_dgv l_frm_dgv)
        {

            cls_startwerte.p_v_default();


            cls_datatable l_cls_datatable_frm_daten = null;
            cls_datatable l_cls_datatable_fb_spalten = null;
            DataView l_DataView = null;
            DataRowView l_DataRowView = null;
            DataRow l_DataRow = null;
            string l_s_columnname_frm = null;
            string l_s_columnname_fb = null;
            string l_s_query = null;

            int l_frm_columnordinal = default(int);
            int l_fb_columnordinal = default(int);
            int l_position = default(int);
            bool l_bool_funktion = default(bool);
            bool l_bool = default(bool);


            int l_for_1 = default(int);
            int l_for_2 = default(int);
            int l_for_sum = default(int);
            byte l_byte_for1 = 0;
            byte l_byte_for2 = 0;
            byte l_byte_for3 = 0;
            byte l_byte_programm = 0;
            byte l_byte_programm_schleife = 0;

            l_bool_funktion = false;


            l_byte_for1 = 1;

            // These loops run while their counter equals l_byte_for1, which starts at 1. Setting
            // l_byte_for1 to 0 after a failed check makes the next loop's condition false from the
            // start, so the main step is skipped.
            for (l_byte_programm = 1
                 ; l_byte_programm == Convert.ToByte(l_byte_for1)
                 ; l_byte_programm = Convert.ToByte(l_byte_programm + 1))
            {

                // Three checks run in order: grid form, its table object and its binding source.
                // The error report numbers them 1 to 3.
                l_position = l_position + 1;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_frm_dgv.p_binding_source_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_for1 = 0;
            }

            for (l_byte_programm = 1; l_byte_programm == Convert.ToByte(l_byte_for1); l_byte_programm = Convert.ToByte(l_byte_programm + 1))
            {

                // Only a cls_datatable data source is handled. Any other source leaves the method
                // with false and no error report.
                if (l_frm_dgv.p_binding_source_daten.DataSource is cls_datatable == false)
                {
                    break;
                }


                l_cls_datatable_frm_daten = null;
                l_cls_datatable_frm_daten = (cls_datatable)cls_konvertierung.p_f_object_als_datatable(l_frm_dgv.p_binding_source_daten.DataSource);

                l_position = l_position + 1;
                if (l_cls_datatable_frm_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                l_cls_datatable_fb_spalten = null;
                // Reads the database's current column list through a schema query. This snapshot
                // is taken once, before any ALTER statement runs, and every comparison below uses
                // it.
                l_cls_datatable_fb_spalten = (cls_datatable)pr_f_fb_spalten_nach_datatable(l_frm_dgv.p_fb_tabelle_basis);

                l_position = l_position + 1;
                if (l_cls_datatable_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                l_DataView = null;
                l_DataView = l_cls_datatable_frm_daten.DefaultView;
                // Sorting the view by ColumnOrdinal makes the loop visit the columns in the order
                // the grid lists them.
                l_DataView.Sort = "ColumnOrdinal";

                l_position = l_position + 1;
                // The grid list and the database list must have the same number of columns. A
                // column added or dropped in between stops the method before any change is made.
                if (l_DataView.Count != l_cls_datatable_fb_spalten.Rows.Count)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                l_fb_columnordinal = 0;
                l_for_1 = 0;
                l_for_sum = 0;
                l_for_sum = Convert.ToInt32(l_DataView.Count);

                l_byte_for2 = 1;
                for (l_byte_programm_schleife = 1; l_byte_programm_schleife == Convert.ToByte(l_byte_for2); l_byte_programm_schleife = Convert.ToByte(l_byte_programm_schleife + 1))
                {


                    for (l_for_1 = 0
                             ; l_for_1 < Convert.ToInt32(l_for_sum)
                             ; l_for_1 = l_for_1 + 1)
                    {

                        l_DataRowView = null;
                        l_DataRowView = l_DataView[Convert.ToInt32(l_for_1)];


                        l_s_columnname_frm = string.Empty;
                        l_s_columnname_frm = Convert.ToString(l_DataRowView["ColumnName"]);


                        l_frm_columnordinal = 0;
                        l_frm_columnordinal = cls_konvertierung.p_f_object_als_int32_convert(l_DataRowView["ColumnOrdinal"]);

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }


                        l_byte_for3 = 1;
                        for (byte l_byte_programm1 = 1; l_byte_programm1 == Convert.ToByte(l_byte_for3); l_byte_programm1 = Convert.ToByte(l_byte_programm1 + 1))
                        {


                            // Searches the database list for the column with the same name,
                            // comparing names as exact strings.
                            for (l_for_2 = 0
                                     ; l_for_2 < Convert.ToInt32(l_cls_datatable_fb_spalten.Rows.Count)
                                     ; l_for_2 = l_for_2 + 1)
                            {

                                l_DataRow = null;
                                l_DataRow = l_cls_datatable_fb_spalten.Rows[Convert.ToInt32(l_for_2)];


                                l_s_columnname_fb = string.Empty;
                                l_s_columnname_fb = Convert.ToString(l_DataRow["ColumnName"]);


                                if (Convert.ToString(l_s_columnname_fb) == Convert.ToString(l_s_columnname_frm))
                                {


                                    l_fb_columnordinal = 0;
                                    l_fb_columnordinal = cls_konvertierung.p_f_object_als_int32_convert(l_DataRow["ColumnOrdinal"]);

                                    if (cls_statics.p_eigenschaften.p_stop)
                                    {
                                        break;
                                    }


                                    // Equal ordinals need no statement, so the search for this
                                    // column ends here.
                                    if (l_fb_columnordinal == l_frm_columnordinal)
                                    {
                                        break;
                                    }


                                    // Ordinals here are 0-based, while Firebird's POSITION is
                                    // 1-based. For example, a column at ordinal 0 in the grid but
                                    // ordinal 2 in the database gets ALTER TABLE "T" ALTER "NAME"
                                    // POSITION 1;.
                                    l_frm_columnordinal = l_frm_columnordinal + 1;


                                    l_s_query = string.Empty;
                                    l_s_query
                                            = cls_texte.p_f_format(new object[] { "ALTER TABLE \"{0}\" ALTER \"{1}\" POSITION {2};"
                                                                                , l_frm_dgv.p_fb_tabelle_basis.p_name
                                                                                , l_s_columnname_frm
                                                                                , l_frm_columnordinal });

                                    if (cls_statics.p_eigenschaften.p_stop)
                                    {
                                        break;
                                    }


                                    l_bool = false;
                                    // Each ALTER runs on its own through the write helper. A
                                    // failure stops the loop, and statements that already ran are
                                    // not reverted by this method.
                                    l_bool
                                        = Convert.ToBoolean(cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank
                                                                                                            , l_s_query
                                                                                                            , false
                                                                                                            , false));


                                    l_position = l_position + 1;
                                    if (l_bool == false)
                                    {
                                        cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true
                                                                                 , true
                                                                                 , false
                                                                                 , String.Format("{0}"
                                                                                                                                , l_position));
                                    }
                                    if (cls_statics.p_eigenschaften.p_stop) break;

                                    // Once the matching column has been handled, the search
                                    // through the database list ends.
                                    break;
                                }
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                        l_byte_for3 = 0;


                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // Set only when the outer loop finished without raising the stop flag.
                    l_bool_funktion = true;
                }

                l_byte_for2 = 0;
            }

            l_byte_for1 = 0;


            #region close

            // Runs on every path and sets the sub-function datenbank_schliessen for the table's
            // database.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none
                                         , pc_enum.sub_funktion.datenbank_schliessen
                                         , l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);


            l_cls_datatable_frm_daten = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_frm_daten);
            l_cls_datatable_fb_spalten = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_fb_spalten);

            l_cls_datatable_frm_daten = null;
            l_cls_datatable_fb_spalten = null;
            l_DataView = null;
            l_DataRowView = null;
            l_DataRow = null;
            l_s_columnname_frm = null;
            l_s_columnname_fb = null;
            l_s_query = null;

            #endregion close

            return Convert.ToBoolean(l_bool_funktion);
        }


        /// <summary>
        /// Fetches the current database state of one record. It builds a SELECT with a WHERE clause
        /// over all key columns, takes the values from l_datensatz, and returns the only matching
        /// row. Returns null when a check fails, when the query fails, or when the query does not
        /// return exactly one row.
        /// </summary>
        internal static DataRow p_f_einen_datensatz_aus_fb_tabelle(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                          , DataRow l_datensatz)
        {
            #region ol

            cls_startwerte.p_v_default();


            DataRow l_DataRow_rt = null;
            cls_liste_fb_primary_keys l_cls_liste_fb_primary_keys = null;
            cls_fb_primary_key l_cls_fb_primary_key = null;
            cls_fb_primary_key_spalte l_cls_fb_primary_key_spalte = null;
            cls_datatable l_cls_datatable = null;
            StringBuilder l_stringBuilder = null;
            string l_string = null;
            int l_int_count = default(int);
            int l_position = default(int);
            bool l_bool_break = default(bool);

            int l_int_anz_primary_keys = default(int);
            int l_int_anz_primary_key_spalten = default(int);
            int l_int_for = default(int);
            int l_int_for1 = default(int);

            byte l_byte_schleife = 0;
            byte l_byte_schleife1 = 0;
            byte l_byte_programm = 0;
            byte l_byte_programm2 = 0;


            #endregion ol


            l_DataRow_rt = null;


            l_byte_schleife = 1;
            l_byte_schleife1 = 1;
            for (l_byte_programm = 1; l_byte_programm == 1; l_byte_programm = Convert.ToByte(l_byte_programm + 1))
            {
                // Two checks run: table object and the given row. The error report numbers them 1
                // and 2.
                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_byte_schleife1 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_schleife = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                l_byte_schleife1 = 1;
                for (l_byte_programm2 = 1; l_byte_programm2 == 1; l_byte_programm2 = Convert.ToByte(l_byte_programm2 + 1))
                {


                    l_cls_liste_fb_primary_keys = null;
                    // Uses the table's loaded key list, or reads the keys with
                    // p_f_primary_key_auslesen_v4 when that list is empty. The list read here is
                    // used only in this method and is not stored on the table by this code.
                    if (l_fb_tabelle_basis.p_fb_primary_keys.Count == 0)
                    {
                        l_cls_liste_fb_primary_keys = cls_code_fb_primary_key.p_f_primary_key_auslesen_v4(l_fb_tabelle_basis
                                                                                                              , true);
                    }
                    else
                    {
                        l_cls_liste_fb_primary_keys = l_fb_tabelle_basis.p_fb_primary_keys;
                    }

                    // No key means no row can be addressed. The error is reported with all flags
                    // false, and the block ends only if p_f_err set the flag.
                    if (Convert.ToInt32(l_cls_liste_fb_primary_keys.Count) == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(false
                                                                 , false
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    l_stringBuilder = null;
                    l_stringBuilder = new StringBuilder();


                    // Builds a query such as SELECT * FROM "T" WHERE "ID" = '5' AND "NR" = '2';.
                    l_stringBuilder.Append("SELECT * FROM ");
                    l_stringBuilder.Append("\"");
                    l_stringBuilder.Append(value: l_fb_tabelle_basis.p_name);
                    l_stringBuilder.Append("\"");
                    l_stringBuilder.Append(" WHERE ");


                    l_int_anz_primary_keys = 0;
                    l_int_anz_primary_keys = Convert.ToInt32(l_cls_liste_fb_primary_keys.Count);

                    l_bool_break = false;

                    l_int_for = 0;

                    for (l_int_for = l_int_for; l_int_for < l_int_anz_primary_keys; l_int_for = l_int_for + 1)
                    {

                        l_cls_fb_primary_key = null;
                        l_cls_fb_primary_key = l_cls_liste_fb_primary_keys[Convert.ToInt32(l_int_for)];


                        l_int_anz_primary_key_spalten = 0;
                        l_int_anz_primary_key_spalten = Convert.ToInt32(l_cls_fb_primary_key.p_fb_spalte_liste.Count);
                        l_int_for1 = 0;
                        for (l_int_for1 = l_int_for1;
                                 l_int_for1 < l_int_anz_primary_key_spalten;
                                 l_int_for1 = l_int_for1 + 1)
                        {


                            l_cls_fb_primary_key_spalte = null;
                            l_cls_fb_primary_key_spalte = l_cls_fb_primary_key.p_fb_spalte_liste[Convert.ToInt32(l_int_for1)];


                            l_stringBuilder.Append("\"");
                            l_stringBuilder.Append(value: l_cls_fb_primary_key_spalte.p_fb_spalte.p_ColumnName);
                            l_stringBuilder.Append("\"");
                            l_stringBuilder.Append(value: " = ");
                            l_stringBuilder.Append(value: "'");
                            // The value is written as a quoted text literal with every single
                            // quote doubled, so a value such as a'b becomes 'a''b' and stays one
                            // literal.
                            l_stringBuilder.Append(value: Convert.ToString(l_datensatz[l_cls_fb_primary_key_spalte.p_fb_spalte.p_ColumnName]).Replace("'", "''"));
                            l_stringBuilder.Append(value: "'");

                            // Each condition is followed by " AND ", and the trailing one is cut
                            // off below.
                            l_stringBuilder.Append(value: " AND ");
                        }
                        l_int_for1 = 0;

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }


                        if (l_bool_break)
                        {
                            break;
                        }
                    }
                    l_int_for = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }


                    // Removes the last " AND ", which is exactly five characters, and then ends
                    // the statement with a semicolon.
                    l_stringBuilder.Remove(startIndex: l_stringBuilder.Length - 5
                                            , length: 5);
                    l_stringBuilder.Append(value: ";");


                    l_string = string.Empty;
                    l_string = Convert.ToString(l_stringBuilder.ToString());


                    l_cls_datatable = null;


                    l_cls_datatable =
                         (cls_datatable)cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank
                                                                                               , null
                                                                                               , l_string
                                                                                               , l_fb_tabelle_basis);

                    l_position = l_position + 1;
                    if (l_cls_datatable == null)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    l_int_count = 0;
                    l_int_count = Convert.ToInt32(l_cls_datatable.Rows.Count);

                    l_position = l_position + 1;
                    // Any count other than exactly one row stops the method and returns null. Zero
                    // rows means no record matched, and more than one means the key values matched
                    // several records.
                    if (l_int_count != 1)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    // The returned row is the first row of the result table.
                    l_DataRow_rt
                            = l_cls_datatable.Rows[0];
                }
            }
            l_byte_schleife1 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_schleife = 0;
            }


            l_cls_datatable = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable);


            #region close

            l_cls_datatable = null;
            l_stringBuilder = null;

            #endregion close


            return l_DataRow_rt;
        }


        /// <summary>
        /// Returns a table describing the table's columns, read through a schema query on SELECT *
        /// FROM "T";. Returns null when a check fails or the read returns nothing.
        /// p_f_datensaetze_aendern_spalten_modus reads the ColumnName and ColumnOrdinal fields of
        /// its rows.
        /// </summary>
        private static cls_datatable pr_f_fb_spalten_nach_datatable(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {

            cls_startwerte.p_v_default();


            cls_datatable l_cls_datatable_rt = null;
            cls_datatable l_cls_datatable = null;
            string l_string_query = null;
            int l_fb_spalten = default(int);

            byte l_byte_schleife = 0;
            byte l_byte_programm = 0;
            byte l_byte_programm1 = 0;


            l_cls_datatable_rt = null;

            l_byte_schleife = 1;
            for (l_byte_programm = 1; l_byte_programm == 1; l_byte_programm = Convert.ToByte(l_byte_programm + 1))
            {
                // l_fb_spalten plays the role that l_position has elsewhere: it numbers the checks
                // for the error report.
                l_fb_spalten = l_fb_spalten + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_fb_spalten));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_byte_schleife = 0;

            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                for (l_byte_programm1 = 1; l_byte_programm1 == 1; l_byte_programm1 = Convert.ToByte(l_byte_programm1 + 1))
                {


                    l_string_query = string.Empty;
                    l_string_query = cls_texte.p_f_format(new object[] { "SELECT * FROM \"{0}\";"
                                                                       , l_fb_tabelle_basis.p_name });


                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }


                    l_cls_datatable = null;
                    l_cls_datatable = new cls_datatable();


                    // The new cls_datatable created on the line above is replaced by the schema
                    // helper's result here.
                    l_cls_datatable = (cls_datatable)cls_fb_db_lesen.p_f_fb_data_reader_schema_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank
                                                                                                               , l_fb_tabelle_basis
                                                                                                               , l_string_query);
                    l_fb_spalten = l_fb_spalten + 1;
                    if (l_cls_datatable == null)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_fb_spalten));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    l_cls_datatable_rt = l_cls_datatable;
                }
                l_byte_schleife = 0;
            }


            #region close

            l_cls_datatable = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable);

            l_cls_datatable = null;


            #endregion close


            return l_cls_datatable_rt;
        }

        /// <summary>
        /// Inserts one record with a parameterised INSERT. Only the columns whose value in p_dt_row
        /// differs from p_dt_row_org are included. Each parameter's type comes from that column's
        /// ProviderType entry in p_dt_fb_spalten. Returns true when the statement ran.
        /// </summary>
        private static bool pr_f_fb_datensatz_anlegen_ausfuehren_parameter_version(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                                                  , cls_datensatz l_datensatz)
        {
            cls_startwerte.p_v_default();


            cls_fb_command_parameters l_fb_command_parameters = null;
            cls_fb_command_parameter l_fb_command_parameter = null;
            cls_fb_command_parameter l_fb_command_parameter1 = null;
            FbDbType l_FbDbType = default(FbDbType);
            DataRow[] l_DataRows = null;
            List<string> l_list_gefillte_spaltenname = null;
            StringBuilder l_stringbuilder = null;
            cls_datatable l_datatable_dt_row = null;
            DataRow l_DataRow = null;
            DataColumn l_DataColumn = null;
            object l_object = null;
            string l_string_spaltenname_gefuellt = null;
            string l_s_spaltenname = null;
            string l_string = null;
            string l_string_query = null;
            int l_int = default(int);
            int l_int_anz_spalten_liste = default(int);
            int l_for_1 = default(int);
            int l_for = default(int);
            int l_for_sum = default(int);
            int l_int_for = default(int);
            int l_position = default(int);


            bool l_bool_funktion = default(bool);
            bool l_bool = default(bool);


            byte l_byte_schleife = 0;
            byte l_byte_programm = 0;
            byte l_byte_programm2 = 0;


            l_bool_funktion = false;


            l_byte_schleife = 1;
            for (l_byte_programm = 1; l_byte_programm == 1; l_byte_programm = Convert.ToByte(l_byte_programm + 1))
            {

                // Six checks run in order: table object, database, column metadata, data table,
                // key list and the record. The error report numbers them 1 to 6.
                l_position = l_position + 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_dt_fb_daten == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_position = l_position + 1;
                if (l_datensatz == null)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_int_anz_spalten_liste = 0;
                // l_datensatz.p_dt_row must be set, and a row without columns stops the method.
                l_int_anz_spalten_liste = Convert.ToInt32(l_datensatz.p_dt_row.ItemArray.Length);

                l_position = l_position + 1;
                if (l_int_anz_spalten_liste == 0)
                {
                    cls_statics.p_eigenschaften.p_stop =
                                            cls_stop.p_f_err(true
                                                             , true
                                                             , false
                                                             , String.Format("{0}"
                                                                                                            , l_position));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_schleife = 0;
            }


            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                l_byte_schleife = 1;
                for (l_byte_programm2 = 1; l_byte_programm2 == 1; l_byte_programm2 = Convert.ToByte(l_byte_programm2 + 1))
                {


                    l_int = 0;
                    // The key list is read from the database only when it is empty. A table that
                    // still has no key afterwards is reported with all flags false.
                    l_int = Convert.ToInt32(l_fb_tabelle_basis.p_fb_primary_keys.Count);
                    if (l_int == 0)
                    {
                        l_bool = false;
                        l_bool = Convert.ToBoolean(cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis
                                                                                                           , true));

                        l_position = l_position + 1;
                        if (l_bool == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        l_int = 0;
                        l_int = Convert.ToInt32(l_fb_tabelle_basis.p_fb_primary_keys.Count);
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    l_position = l_position + 1;
                    if (l_int == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(false
                                                                 , false
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    l_bool = false;
                    // Refreshes the table's relation data before the statement is built, and a
                    // failure stops the method.
                    l_bool = Convert.ToBoolean(cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis));

                    l_position = l_position + 1;
                    if (l_bool == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    // Column metadata is reloaded when p_dt_fb_spalten has no columns or no rows,
                    // because the type lookup below needs one row per column.
                    if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count == 0)
                    {
                        l_bool = false;
                        l_bool = Convert.ToBoolean(cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis
                                                                                                                   , false
                                                                                                                   , false));

                        l_position = l_position + 1;
                        if (l_bool == false)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                    cls_stop.p_f_err(true
                                                                     , true
                                                                     , false
                                                                     , String.Format("{0}"
                                                                                                                    , l_position));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                    else
                    {
                        if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                        {
                            l_bool = false;
                            l_bool = Convert.ToBoolean(cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis
                                                                                                                       , false
                                                                                                                       , false));

                            l_position = l_position + 1;
                            if (l_bool == false)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;
                        }
                    }


                    l_list_gefillte_spaltenname = null;
                    l_list_gefillte_spaltenname = new List<string>();


                    l_stringbuilder = null;
                    l_stringbuilder = new StringBuilder();


                    // The comparison runs only when both rows exist and hold the same number of
                    // values. Otherwise the list stays empty, and the check below stops the
                    // method.
                    if (!(l_datensatz.p_dt_row == null || l_datensatz.p_dt_row_org == null))
                    {
                        if (l_datensatz.p_dt_row.ItemArray.Length == l_datensatz.p_dt_row_org.ItemArray.Length)
                        {
                            l_for_sum = 0;
                            l_for_sum = Convert.ToInt32(l_datensatz.p_dt_row.Table.Columns.Count);
                            l_for_1 = 0;
                            for (l_for_1 = l_for_1
                                     ; l_for_1 < Convert.ToInt32(l_for_sum)
                                     ; l_for_1 = l_for_1 + 1)
                            {

                                l_DataColumn = null;
                                l_DataColumn = l_datensatz.p_dt_row.Table.Columns[Convert.ToInt32(l_for_1)];


                                // Object.Equals compares the boxed values, so two DBNull values
                                // count as equal, and a value changed from its default counts as
                                // filled. For example, with every default DBNull and ID set to 42,
                                // only ID enters the list.
                                if (l_datensatz.p_dt_row[l_DataColumn.ColumnName].Equals(l_datensatz.p_dt_row_org[l_DataColumn.ColumnName]))
                                {
                                }
                                else
                                {

                                    l_list_gefillte_spaltenname.Add(item: Convert.ToString(l_DataColumn.ColumnName));
                                }
                            }
                            l_for_1 = 0;


                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                    }

                    l_position = l_position + 1;
                    // A record with no changed column would produce an INSERT without columns, so
                    // it stops the method.
                    if (l_list_gefillte_spaltenname.Count < 1)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    l_stringbuilder.Append(value: cls_texte.p_f_format(new object[] { "INSERT INTO \"{0}\""
                                                                                    , l_fb_tabelle_basis.p_name }));

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }


                    #region werte

                    l_fb_command_parameters = null;
                    l_fb_command_parameters = new cls_fb_command_parameters();


                    l_datatable_dt_row = null;
                    // The columns are walked in the order of p_dt_row's table, so the INSERT lists
                    // them in table order rather than in the order they were found changed.
                    l_datatable_dt_row = (cls_datatable)cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datensatz.p_dt_row.Table);


                    l_for = 0;
                    l_for_sum = 0;
                    l_for_sum = Convert.ToInt32(l_datatable_dt_row.Columns.Count);
                    for (l_for = 0;
                             l_for < Convert.ToInt32(l_for_sum);
                             l_for = l_for + 1)
                    {

                        l_DataColumn = null;
                        l_DataColumn = l_datatable_dt_row.Columns[Convert.ToInt32(l_for)];


                        l_string = string.Empty;
                        l_string = Convert.ToString(l_DataColumn.ColumnName);


                        if (l_list_gefillte_spaltenname.Contains(item: Convert.ToString(l_string)) == false)
                        {
                        }
                        else
                        {


                            l_string_spaltenname_gefuellt = string.Empty;
                            // This is a filter expression for DataTable.Select. A column name
                            // containing a single quote makes the expression invalid: Select then
                            // throws, the catch reports the error and the null check below stops
                            // the method.
                            l_string_spaltenname_gefuellt
                                = Convert.ToString(cls_texte.p_f_format(new object[] { "ColumnName = '{0}'"
                                                                                     , l_string }));

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }


                            l_DataRows = null;
                            try
                            {
                                l_int_for = l_int_for + 1;
                                l_DataRows
                                    = l_fb_tabelle_basis.p_dt_fb_spalten.Select(l_string_spaltenname_gefuellt);
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex
                                                , true
                                                , true
                                                , false
                                                , Convert.ToString(l_int_for));
                            }

                            l_position = l_position + 1;
                            if (l_DataRows == null)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;


                            l_position = l_position + 1;
                            // Exactly one metadata row must match the column name.
                            if (l_DataRows.Length != 1)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;


                            l_DataRow = null;


                            l_DataRow = l_DataRows[0];


                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }


                            l_FbDbType = default(FbDbType);
                            l_bool = false;
                            // The ProviderType text is parsed into the FbDbType enum by member
                            // name or by number. A value that matches neither stops the method.
                            l_bool
                                = Convert.ToBoolean(Enum.TryParse(value: Convert.ToString(l_DataRow["ProviderType"])
                                                                  , out l_FbDbType));


                            l_position = l_position + 1;
                            if (l_bool == false)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;


                            l_position = l_position + 1;
                            // Array columns are not accepted by this insert and stop the method.
                            if (l_FbDbType == FbDbType.Array)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_stop.p_f_err(true
                                                                         , true
                                                                         , false
                                                                         , String.Format("{0}"
                                                                                                                        , l_position));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;


                            l_object = null;
                            l_object = l_datensatz.p_dt_row[Convert.ToString(l_string)];


                            l_fb_command_parameter = null;
                            l_fb_command_parameter = new cls_fb_command_parameter();


                            // The parameter name is the column name with an @ in front, for
                            // example @ID, and the column list below strips the @ again with
                            // Substring(1).
                            l_fb_command_parameter.p_ParameterName = Convert.ToString("@" + Convert.ToString(l_string));
                            l_fb_command_parameter.p_FbDbType = l_FbDbType;
                            l_fb_command_parameter.p_wert = l_object;


                            l_fb_command_parameters.Add(item: l_fb_command_parameter);
                        }
                    }
                    l_for = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    #endregion werte


                    l_stringbuilder.Append(value: " (");


                    l_s_spaltenname = string.Empty;
                    l_string = string.Empty;


                    l_for = 0;
                    l_int_anz_spalten_liste = Convert.ToInt32(l_fb_command_parameters.Count);

                    for (l_for = l_for; l_for < l_int_anz_spalten_liste; l_for = l_for + 1)
                    {

                        l_fb_command_parameter1 = null;
                        l_fb_command_parameter1 = l_fb_command_parameters[Convert.ToInt32(l_for)];


                        // Builds both lists with a ", " after each entry. For example, the
                        // parameters @ID and @NAME give "ID", "NAME", and @ID, @NAME, with a
                        // trailing ", " on each. The last two characters are cut off when
                        // appending, which gives INSERT INTO "T" ("ID", "NAME") VALUES (@ID,
                        // @NAME);.
                        l_s_spaltenname = l_s_spaltenname + "\"" + l_fb_command_parameter1.p_ParameterName.Substring(1) + "\", ";

                        l_string = l_string + l_fb_command_parameter1.p_ParameterName + ", ";
                    }
                    l_for = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }


                    l_stringbuilder.Append(value: l_s_spaltenname.Substring(0, length: l_s_spaltenname.Length - 2));
                    l_stringbuilder.Append(value: ") VALUES (");
                    l_stringbuilder.Append(l_string.Substring(0, length: l_string.Length - 2));
                    l_stringbuilder.Append(value: ");");


                    l_string_query = string.Empty;
                    l_string_query = Convert.ToString(l_stringbuilder.ToString());


                    l_bool = false;
                    // Runs the statement with the collected parameters. A false result stops the
                    // method, and the result stays false.
                    l_bool
                        = Convert.ToBoolean(cls_fb_db_schreiben.p_f_fb_sql_string_ausfuehren_parameter_version(l_fb_tabelle_basis.p_fb_datenbank
                                                                                                                   , l_fb_command_parameters
                                                                                                                   , l_string_query));


                    l_position = l_position + 1;
                    if (l_bool == false)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                cls_stop.p_f_err(true
                                                                 , true
                                                                 , false
                                                                 , String.Format("{0}"
                                                                                                                , l_position));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    // The result becomes true only after the statement reported success.
                    l_bool_funktion = true;
                }
            }

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_schleife = 0;
            }


            #region close

            l_datatable_dt_row = (cls_datatable)cls_dispose.p_f_dispose_cls_datatable(l_datatable_dt_row);

            l_fb_command_parameters = null;
            l_fb_command_parameter = null;
            l_fb_command_parameter1 = null;
            l_DataRows = null;
            l_list_gefillte_spaltenname = null;
            l_stringbuilder = null;
            l_datatable_dt_row = null;
            l_DataRow = null;
            l_DataColumn = null;
            l_object = null;
            #endregion close


            return Convert.ToBoolean(l_bool_funktion);
        }
    }
}
