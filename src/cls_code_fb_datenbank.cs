/*
 * Registers, inspects and maintains Firebird database files for the program's shared registry.
 * Registration picks an embedded .fdb file and probes it with isql to learn the ODS version,
 * client library, charset and page size. It then stores the entry in p_fb_datenbanken and under
 * the p_tn_fb_datenbanken tree node; reading and tree building fill a loaded database's object
 * lists and the object tree of its form. Rewriting a file with gbak and checking it with gfix run
 * those tools inside a hidden cmd.exe, taken from the client library folder. Creating, connecting,
 * changing and converting start separate task classes and afterwards look only at the stop flag.
 * All methods share cls_statics.p_eigenschaften.p_stop: once it is set, each later step breaks out
 * of a one-pass loop and the method ends early.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Compression;
using FirebirdSql.Data.FirebirdClient;




namespace ns_gartaria
{
    /// <summary>
    /// Holds only static methods and no fields, so all state it touches lives in
    /// cls_statics.p_eigenschaften and in the cls_fb_datenbank entries passed in.
    /// </summary>
    class cls_code_fb_datenbank
    {
        /// <summary>
        /// Starts the creation of a new database through p_f_fb_db_erzeugen_v2 and turns a false
        /// result into an error report tagged "1". Returns true exactly when neither stop test
        /// breaks the loop.
        /// </summary>
        internal static bool p_f_fb_db_anlegen ()
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            bool pr_f_ergebnis = false;

            bool pr_e_bool = false;

            /////////////////////////////////////

            int pr_i_counter = 0;

            // The loop counter and its bounds are bytes because the bounds are only ever 0 or 1;
            // with bounds 1 and 1 the counter reaches 2 at most.
            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            // The loop runs exactly once: the counter starts at 1, the body runs, the counter
            // becomes 2 and 2 <= 1 ends it. It exists so that break can skip all remaining steps;
            // because pr_f_ergebnis is set as the body's last statement, any break leaves it
            // false.
            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////
                // Neue Datenbank soll angelegt werden ...

                pr_e_bool = false;
                pr_e_bool = p_f_fb_db_erzeugen_v2();

                // pr_i_counter rises before every check and is passed as text to cls_stop.p_f_err,
                // so the number in an error report names the failing check; here the single check
                // reports "1". The return value of p_f_err becomes the shared stop flag, and the
                // next line ends the loop when it is set.
                pr_i_counter = checked(pr_i_counter + 1);
                if(!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }

            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Lets the user pick a local .fdb file and registers it as an embedded database. The steps
        /// run in a set order: pick the file, refuse a path already registered, build a FileInfo,
        /// initialise a new cls_fb_datenbank, probe the file, copy the probed values and connection
        /// settings, show what was read, then add the entry to p_fb_datenbanken and its node under
        /// p_tn_fb_datenbanken. Returns true only when every step passed; because the list add
        /// comes before the tree add, a failing tree add leaves the entry in the list.
        /// </summary>
        internal static bool p_f_fb_db_registrieren ()
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            cls_fb_datenbank pr_e_fb_datenbank ;
            // Each already registered entry in turn during the duplicate scan; pr_e_fb_datenbank
            // is the new entry being built.
            cls_fb_datenbank pr_e_fb_datenbank_2;

            cls_fb_datenbank_datei_informationen pr_e_fb_datenbank_datei_informationen ;

            /////////////////////////////////////

            System.IO.FileInfo pr_e_file_info = null;

            // pr_e_filename holds the picked path; pr_e_filename_neu is reused for the text of
            // every dialog shown below.
            string pr_e_filename = null;
            string pr_e_filename_neu = null;

            /////////////////////////////////////

            bool pr_e_bool = false;

            int pr_i_index_1 = 0;
            int pr_i_length_1 = 0;

            int pr_i_counter = 0;
            // Separate counter for the try blocks, passed to cls_try.p_f_err, so exception reports
            // are numbered apart from the check numbers in pr_i_counter: the FileInfo try reports
            // "1", the list add "2".
            int pr_i_counter_try = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            // The file dialog comes before any stop test; if the flag is set when the loop starts,
            // the user still picks a file and the first test after it ends the method.
            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                //////////////////
                // Datei waehlen

                pr_e_filename = string.Empty;
                // The result is the chosen path; null or empty reports check 1, and once the stop
                // flag is set the method ends with false before any list or file is touched.
                pr_e_filename = cls_allgemeine.p_f_datei_waehlen(pc_enum.dateitypen.fdb, "Lokale Datenbank Datei registrieren (Embedded) ...", false);

                pr_i_counter = checked(pr_i_counter + 1);
                if(string.IsNullOrEmpty(pr_e_filename)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////
                // Ist Datenbank bereits bekannt ...

                pr_i_index_1 = 0;
                // The count is read once; the scan only reads the list, so the count cannot change
                // while scanning.
                pr_i_length_1 = cls_statics.p_eigenschaften.p_fb_datenbanken.Count;

                for (pr_i_index_1 = 0; pr_i_index_1 < pr_i_length_1; pr_i_index_1 = checked(pr_i_index_1 + 1))
                {
                    pr_e_fb_datenbank_2 = null;
                    pr_e_fb_datenbank_2 = cls_statics.p_eigenschaften.p_fb_datenbanken[pr_i_index_1];

                    // Paths are compared as exact strings, so "C:\DB\a.fdb" and "c:\db\a.fdb"
                    // count as different files; only a stored Database text identical to the
                    // picked path is taken as already registered and announced to the user.
                    if (pr_e_fb_datenbank_2.p_fb_connection_string_builder.Database == pr_e_filename)
                    {
                        pr_e_filename_neu = string.Empty;
                        pr_e_filename_neu = pr_e_filename_neu + "Diese Datenbank ist bereits registriert.";
                        cls_msgbox.p_f_frm_msgbox_information_ok(pr_e_filename_neu, true, null, false);
                    }

                    pr_i_counter = checked(pr_i_counter + 1);
                    // The same comparison is repeated to send the error report after the dialog.
                    // The counter rises once per scanned entry, so a duplicate's tag depends on
                    // its position: after the file check as "1", a match at index 2 is reported as
                    // "4".
                    if (pr_e_fb_datenbank_2.p_fb_connection_string_builder.Database == pr_e_filename) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }
                pr_i_index_1 = 0;

                //////////////////////

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////
                // FileInfo erstellen ...

                pr_e_file_info = null;
                // new FileInfo throws for a malformed path; the exception is reported with the try
                // tag, pr_e_file_info stays null, and the next check turns that into an error
                // report.
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_file_info = new System.IO.FileInfo(pr_e_filename); } catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1); if (pr_e_file_info == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////
                // db erstellen ...

                pr_e_fb_datenbank = null;
                // A fresh entry is created and initialised from the FileInfo before probing; the
                // values assigned further down are applied on top of whatever p_f_initialisieren
                // leaves in place.
                pr_e_fb_datenbank = new cls_fb_datenbank();

                pr_e_bool = false;
                pr_e_bool = pr_e_fb_datenbank.p_f_initialisieren(pr_e_file_info);

                pr_i_counter = checked(pr_i_counter + 1);
                if(!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////
                // Datenbank Info auslesen ...

                pr_e_fb_datenbank_datei_informationen = null;
                // Probing uses the absolute FullName and runs isql on the file. It returns null
                // only when the stop flag is set by the end of its input check; otherwise it
                // returns an object whose *_ausgelesen flags tell which values were found, even
                // when it stopped halfway.
                pr_e_fb_datenbank_datei_informationen = p_f_fb_datenbank_datei_informationen_auslesen(pr_e_file_info.FullName);

                pr_i_counter = checked(pr_i_counter + 1);
                if (pr_e_fb_datenbank_datei_informationen == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////
                // Eigenschaften auslesen ...

                // Jetzt weiterverarbeiten ...
                pr_e_fb_datenbank.p_fb_connection_string_builder.Database = pr_e_file_info.FullName;

                /////////////////////////////////////////
                // Bei Bedarf Nachricht ausgeben ...

                if (!(pr_e_fb_datenbank_datei_informationen.p_fb_ods_version.HasValue) )
                {
                    pr_e_filename_neu = string.Empty;

                    pr_e_filename_neu = pr_e_filename_neu + pr_e_fb_datenbank.p_fb_connection_string_builder.Database;
                    pr_e_filename_neu = pr_e_filename_neu + Environment.NewLine;
                    pr_e_filename_neu = pr_e_filename_neu + "Die ODS Version konnte nicht ermittelt werden.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(pr_e_filename_neu, true, null);
                }

                // Without an ODS version the method leaves right after the warning without setting
                // the stop flag, so it returns false and no error report comes from this step.
                if (!(pr_e_fb_datenbank_datei_informationen.p_fb_ods_version.HasValue)) { break; }

                /////////////////////////////////////////
                // Definieren ...

                pr_e_fb_datenbank.p_fb_ods_version = pr_e_fb_datenbank_datei_informationen.p_fb_ods_version;
                // The client library path and its folder come from the probe's ODS lookup. Charset
                // and page size are copied even when they were not read, and then carry whatever
                // the probe object holds by default.
                pr_e_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = pr_e_fb_datenbank_datei_informationen.p_fb_client_library;
                pr_e_fb_datenbank.p_fb_client_library_ordner = pr_e_fb_datenbank_datei_informationen.p_fb_client_library_ordner;
                pr_e_fb_datenbank.p_fb_connection_string_builder.Charset = pr_e_fb_datenbank_datei_informationen.p_fb_charset;
                pr_e_fb_datenbank.p_fb_page_size = pr_e_fb_datenbank_datei_informationen.p_fb_page_size;

                ///////////////////////////////
                // Attribute der Datenbank ...

                pr_e_fb_datenbank.p_fb_connection_typ = "E";

                // The entry is set to embedded access: server type Embedded, data source and host
                // "localhost", port 3050, a connection lifetime of 15 and a pool of 0 to 100
                // connections; the type letter "E" above is stored alongside.
                pr_e_fb_datenbank.p_fb_connection_string_builder.ServerType = FbServerType.Embedded;
                pr_e_fb_datenbank.p_fb_connection_string_builder.DataSource = "localhost";
                pr_e_fb_datenbank.p_fb_host = "localhost";

                pr_e_fb_datenbank.p_fb_connection_string_builder.Port = 3050;
                pr_e_fb_datenbank.p_fb_connection_string_builder.ConnectionLifeTime = 15;

                pr_e_fb_datenbank.p_fb_connection_string_builder.MinPoolSize = 0;
                pr_e_fb_datenbank.p_fb_connection_string_builder.MaxPoolSize = 100;

                /////////////////////////////////////////
                // Bei Bedarf Nachricht ausgeben ...

                pr_e_filename_neu = string.Empty;

                // Only values actually read are listed, each with a line break before its label;
                // with ODS version 12 and page size 8192 read, the text becomes NewLine "ODS
                // Version: 12" NewLine "PageSize: 8192".
                if (pr_e_fb_datenbank_datei_informationen.p_fb_ods_ausgelesen) { pr_e_filename_neu = pr_e_filename_neu + Environment.NewLine + "ODS Version: " + pr_e_fb_datenbank.p_fb_ods_version; }
                if (pr_e_fb_datenbank_datei_informationen.p_fb_charset_ausgelesen) { pr_e_filename_neu = pr_e_filename_neu + Environment.NewLine + "CharSet: " + pr_e_fb_datenbank.p_fb_connection_string_builder.Charset; }
                if (pr_e_fb_datenbank_datei_informationen.p_fb_page_size_ausgelesen) { pr_e_filename_neu = pr_e_filename_neu + Environment.NewLine + "PageSize: " + pr_e_fb_datenbank.p_fb_page_size; }

                if (!(string.IsNullOrEmpty(pr_e_filename_neu)))
                {
                    // Header and file line are placed in front afterwards, so the dialog reads
                    // header, "Datei: path", then the details; when nothing was read the dialog is
                    // skipped.
                    pr_e_filename_neu = Environment.NewLine + "Datei: " + pr_e_filename + pr_e_filename_neu;
                    /////////////////////
                    pr_e_filename_neu = "Diese Datenbank Informationen wurden ausgelesen:" + pr_e_filename_neu;

                    cls_msgbox.p_f_frm_msgbox_information_ok(pr_e_filename_neu, false, null, false);
                }

                /////////////////////////////////////////
                // Datenbank in Liste vermerken ...

                pr_e_bool = false;
                // The Add runs inside try; pr_e_bool turns true only when Add returned normally,
                // and an exception is reported with try tag "2".
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; cls_statics.p_eigenschaften.p_fb_datenbanken.Add(pr_e_fb_datenbank); pr_e_bool = true; } catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1); if(!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ////////////////////////////////////////////////

                pr_e_bool = false;
                // The tree node is added only after the list entry exists; if this step fails the
                // entry stays in p_fb_datenbanken.
                pr_e_bool = cls_code_treenode.p_f_tn_fb_datenbank_hinzufuegen(pr_e_fb_datenbank, cls_statics.p_eigenschaften.p_tn_fb_datenbanken);

                pr_i_counter = checked(pr_i_counter + 1);
                if(!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }

            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            ///////////////////////
            pr_e_fb_datenbank = null;
            pr_e_fb_datenbank_2 = null;

            pr_e_fb_datenbank_datei_informationen = null;

            pr_e_file_info = null;
            ///////////////////////

            return pr_f_ergebnis;
        }

        /////////////////////////////////////////////////////////


        internal static bool p_f_fb_db_verbindung_definieren ()
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            bool pr_e_bool = false;

            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////

                pr_e_bool = false;
                // Runs the private starter for the connection-definition task; a false result
                // reports check "1". The method returns true only when the stop flag is clear
                // before and after.
                pr_e_bool = pr_f_fdb_db_verbindung_definieren();

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Starts the connection-change task for the given entry through the private starter,
        /// passing a constant dialog title. A false result reports check "1"; the method returns
        /// true only when neither stop test breaks its one-pass loop.
        /// </summary>
        internal static bool p_f_fb_db_verbindung_aendern(cls_fb_datenbank l_fb_datenbank)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            bool pr_e_bool = false;

            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////

                pr_e_bool = false;
                pr_e_bool = pr_f_fb_db_verbindung_aendern(l_fb_datenbank, "GartaRia - Datenbank Verbindung ändern");

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /////////////////////////////////////////////////////////

        internal static cls_fb_datenbank_datei_informationen p_f_fb_datenbank_datei_informationen_auslesen(string l_fb_datenbank_datei)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////
            
            string[] pr_e_array1 = null;
            //////////////////////

            string pr_e_filename = null;
            // Holds the whole text isql prints for -x; it is split into lines and searched for the
            // character set and page size.
            string pr_e_readall = null;
            string pr_e_tmp = null;

            // Path of the client library matched to the ODS version and the folder it lies in;
            // isql.exe is expected in that folder.
            string pr_e_client_library = null;
            string pr_e_ordner_client_library = null;

            // Nullable because the ODS reader reports failure as a missing value.
            decimal? pr_e_ods_version = default(decimal?);

            bool pr_e_bool = false;

            int pr_i_index = 0;
            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            cls_fb_datenbank_datei_informationen pr_e_fb_datenbank_datei_informationen = null;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_e_fb_datenbank_datei_informationen = default(cls_fb_datenbank_datei_informationen);

            // The first one-pass loop only checks the input. If the stop flag is set by its end,
            // schritt_max becomes 0, so the second loop, from 1 to 0, never runs and the method
            // returns null.
            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(l_fb_datenbank_datei)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }
            /////////////////////////////////////////

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_e_fb_datenbank_datei_informationen = null;
                // The result object exists before any probing, so every break below returns it
                // partly filled; callers must look at the *_ausgelesen flags, not at null, to know
                // which values are valid.
                pr_e_fb_datenbank_datei_informationen = new cls_fb_datenbank_datei_informationen();

                ////////////////////////////////////

                pr_e_fb_datenbank_datei_informationen.p_fb_datei = l_fb_datenbank_datei;

                ////////////////////////////////////

                pr_e_ods_version = null;
                // The ODS version is read from the file path alone, with null for the entry
                // argument; p_f_client_library_definieren calls the same reader with the entry and
                // a null path.
                pr_e_ods_version = cls_code_fb_ods_version.p_f_ods_version_auslesen(null, l_fb_datenbank_datei);

                if(!(pr_e_ods_version.HasValue))
                {
                    pr_e_filename = string.Empty;

                    pr_e_filename = pr_e_filename + l_fb_datenbank_datei;
                    pr_e_filename = pr_e_filename + Environment.NewLine;
                    pr_e_filename = pr_e_filename + "Die ODS Version konnte nicht ermittelt werden.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(pr_e_filename, true, null);
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                pr_i_counter = checked(pr_i_counter + 1);
                // A missing version reports with all three flags false, and the next line ends
                // probing whatever p_f_err returned, leaving only p_fb_datei set on the result.
                if (!(pr_e_ods_version.HasValue)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (false, false, false, string.Format("{0}", pr_i_counter)); }
                if (!(pr_e_ods_version.HasValue)) { break; }

                ////////////////////////////////////
                pr_e_fb_datenbank_datei_informationen.p_fb_ods_ausgelesen = true ;
                pr_e_fb_datenbank_datei_informationen.p_fb_ods_version = pr_e_ods_version;

                ////////////////////////////////////

                // Client Library und Client Library Ordner beim anlegen einer Datenbank zwingend erforderlich ...

                // Ueber ODS die Client Library auf dem System herausfinden ...
                pr_e_client_library  = string.Empty;
                pr_e_ordner_client_library  = string.Empty;

                // The ODS version chooses the matching client library on this system; when a path
                // comes back it is stored and flagged as read, and its folder is taken as the
                // place of isql.exe.
                pr_e_client_library = cls_code_fb_ods_version.p_f_client_library_zu_ods_version(pr_e_ods_version);
                if (!(string.IsNullOrEmpty(pr_e_client_library)) )
                {
                    pr_e_fb_datenbank_datei_informationen.p_fb_client_library_ausgelesen = true;
                    pr_e_fb_datenbank_datei_informationen.p_fb_client_library = pr_e_client_library;
                }

                if (!(string.IsNullOrEmpty(pr_e_client_library)) )
                {
                    // Directory of the library file: a library at C:\fb\lib.dll gives C:\fb.
                    pr_e_ordner_client_library = new System.IO.FileInfo(pr_e_client_library).Directory.FullName;
                    pr_e_fb_datenbank_datei_informationen.p_fb_client_library_ordner = pr_e_ordner_client_library;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty (pr_e_client_library)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (false, false, false, string.Format("{0}", pr_i_counter)); }
                // Without a library path probing ends here, so charset and page size stay unread.
                if (string.IsNullOrEmpty(pr_e_client_library)) { break; }

                ////////////////////////////////////

                // Falls Client Library fuer Backup-Programm fehlt ...
                pr_e_filename = string.Empty;
                pr_e_filename = pr_e_filename + pr_e_ordner_client_library;
                // isql.exe must lie in the library folder; without it probing ends before any
                // program runs, again leaving charset and page size unread.
                pr_e_filename = pr_e_filename + "\\" + "isql.exe";

                pr_e_bool = false;
                pr_e_bool = cls_dateisystem.p_f_datei_existenz_pruefung(pr_e_filename, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (false, false, false, string.Format("{0}", pr_i_counter)); }
                if (!(pr_e_bool)) { break; }

                ////////////////////////////////////

                pr_e_filename = string.Empty;

                // Builds the isql arguments: constant user and password switches, then -x with the
                // quoted database path, which makes isql print the database's metadata as a DDL
                // script.
                pr_e_filename = pr_e_filename + " -user " + "\"" + "SYSDBA" + "\"";
                pr_e_filename = pr_e_filename + " -password " + "\"" + "masterkey" + "\"";
                pr_e_filename = pr_e_filename + " -x " + "\"" + l_fb_datenbank_datei + "\"";

                ////////////////////////////////////

                pr_e_readall = string.Empty;
                // p_f_konsole_kommando_rueckgabe runs isql with these arguments and returns its
                // output text; an empty result ends probing with charset and page size unread.
                pr_e_readall = cls_allgemeine.p_f_konsole_kommando_rueckgabe(pr_e_ordner_client_library + "\\" + "isql.exe", pr_e_filename);

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty (pr_e_readall)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (false, false, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                if (string.IsNullOrEmpty(pr_e_readall)) { break; }
                pr_e_array1 = null;
                // The output is split at CRLF, and each resulting line is searched for the two
                // keywords below.
                pr_e_array1 = Regex.Split(pr_e_readall, "\r\n");

                ////////////////////////////////////

                // Charset
                pr_e_tmp = string.Empty;

                // Only the first line that contains the phrase is used; the loop breaks on that
                // line even when no value could be cut from it.
                foreach (string pr_e_var_tmp in pr_e_array1)
                {
                    if (pr_e_var_tmp.Contains("DEFAULT CHARACTER SET"))
                    {
                        /////
                        pr_i_index = 0;
                        pr_i_index = pr_e_var_tmp.IndexOf("DEFAULT CHARACTER SET");
                        // A match at position 0 is not parsed, so a value is taken only when the
                        // phrase follows other text on its line.
                        if (pr_i_index > 0)
                        {
                            pr_e_tmp = string.Empty;
                            // Skips the phrase plus one more character, the separating space in
                            // this example: for "... DEFAULT CHARACTER SET UTF8;" the remainder is
                            // "UTF8;".
                            pr_e_tmp = pr_e_var_tmp.Substring(checked(pr_i_index + "DEFAULT CHARACTER SET".Length + 1));

                            pr_i_index = 0;
                            pr_i_index = pr_e_tmp.IndexOf(";");
                            // The name ends at the first semicolon, so "UTF8;" becomes "UTF8";
                            // only without one (or with one at index 0) does the first space end
                            // it, and with neither the whole remainder is kept.
                            if (pr_i_index > 0)
                            {
                                pr_e_tmp = pr_e_tmp.Substring(0, pr_i_index);
                            }
                            else
                            {
                                pr_i_index = 0;
                                pr_i_index = pr_e_tmp.IndexOf(" ");
                                if (pr_i_index > 0)
                                {
                                    pr_e_tmp = pr_e_tmp.Substring(0, pr_i_index);
                                }
                            }
                        }
                        /////

                        break;
                    }
                }

                ////////////////////
                if (!(string.IsNullOrEmpty(pr_e_tmp)))
                {
                    // The charset counts as read only for a non-empty result.
                    pr_e_fb_datenbank_datei_informationen.p_fb_charset_ausgelesen = true;
                    pr_e_fb_datenbank_datei_informationen.p_fb_charset = pr_e_tmp;
                }


                ////////////////////////////////////

                // PageSize
                pr_i_index = 0;
                // Reset to null, so a page size is stored only when a PAGE_SIZE line is found and
                // parsed below.
                pr_e_tmp = null;

                foreach (string pr_e_var_tmp in pr_e_array1)
                {
                    if (pr_e_var_tmp.Contains("PAGE_SIZE"))
                    {
                        /////
                        pr_i_index = 0;
                        pr_i_index = pr_e_var_tmp.IndexOf("PAGE_SIZE");
                        if (pr_i_index > 0)
                        {
                            pr_e_tmp = string.Empty;
                            // Same cut as for the charset: in "... PAGE_SIZE 8192 DEFAULT
                            // CHARACTER SET UTF8;" the remainder after the keyword and one
                            // character is "8192 DEFAULT ...", and the first space trims it to
                            // "8192". Without a space the whole remainder is kept.
                            pr_e_tmp = pr_e_var_tmp.Substring(checked(pr_i_index + "PAGE_SIZE".Length + 1));

                            pr_i_index = 0;
                            pr_i_index = pr_e_tmp.IndexOf(" ");
                            if (pr_i_index > 0)
                            {
                                pr_e_tmp = pr_e_tmp.Substring(0, pr_i_index);
                            }
                        }
                        /////

                        break;
                    }
                }

                ////////////////////
                if (!(string.IsNullOrEmpty(pr_e_tmp)))
                {
                    pr_e_fb_datenbank_datei_informationen.p_fb_page_size_ausgelesen = true;
                    // Convert.ToInt32 turns "8192" into 8192; the text must be a plain integer,
                    // since Convert.ToInt32 throws FormatException for anything else.
                    pr_e_fb_datenbank_datei_informationen.p_fb_page_size = System.Convert.ToInt32(pr_e_tmp);
                }

                ////////////////////////////////////////////////
            }

            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0;

            /////////////////////////////////////

            pr_e_array1 = null;

            /////////////////////////////////////

            return pr_e_fb_datenbank_datei_informationen;
        }

        /////////////////////////////////////////////////////////

        private static bool pr_f_fdb_db_verbindung_definieren()
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            cls_thread_fb_db_verbindung_definieren pr_e_db_fb_connection_erstellen  = null ;

            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_e_db_fb_connection_erstellen = null;
                // Creates the connection-definition task and starts it; afterwards only the stop
                // flag is checked, so the method returns true whenever that flag is still clear.
                pr_e_db_fb_connection_erstellen = new cls_thread_fb_db_verbindung_definieren();
                pr_e_db_fb_connection_erstellen.p_v_task_start();
                if(cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Clears p_abbruch, then creates the connection-change task for the given entry and starts
        /// it, so the task begins with that flag false; as with the definition starter, only the
        /// stop flag decides the result.
        /// </summary>
        private static bool pr_f_fb_db_verbindung_aendern(cls_fb_datenbank l_fb_datenbank, string l_frm_titel)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            cls_thread_fb_db_verbindung_aendern pr_e_db_fb_connection_erstellen = null;

            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                cls_statics.p_eigenschaften.p_abbruch = false;

                pr_e_db_fb_connection_erstellen = null;
                pr_e_db_fb_connection_erstellen = new cls_thread_fb_db_verbindung_aendern(l_fb_datenbank);
                pr_e_db_fb_connection_erstellen.p_v_task_start();
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /////////////////////////////////////////////////////////

        internal static bool p_f_fb_datenbank_bereinigen_gbak_v2(cls_fb_datenbank l_fb_datenbank, string l_backup_parameter, string l_restore_parameter)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            Process pr_e_process = null ;
            System.IO.FileInfo pr_e_file_info = null;

            StreamWriter pr_e_streamwriter = null;

            /////////////////////////////////////

            string pr_e_command         = null;
            // Four log files share one naming scheme, directory + "\" + file-name part + suffix +
            // timestamp + ".txt". The _backup_ and _restore_ files receive gbak's own messages
            // through -y, and the _cmd_ files receive the captured cmd.exe output in debug plus
            // admin mode.
            string pr_v_log_backup_cmd  = null;
            string pr_v_log_restore_cmd = null;
            string pr_v_backup_datei    = null;
            string pr_v_log_restore     = null;
            string pr_v_log_backup      = null;
            string pr_v_datenbank       = null;
            string pr_v_datum_zeit      = null;
            string pr_v_dateiname       = null;
            string pr_v_filename        = null;
            string pr_v_gbak_exe        = null;
            string pr_v_ausgabe         = null;

            /////////////////////////////////////

            int pr_i_exit_code = -1;
            int pr_i_counter = 0;
            int pr_i_counter_try = 0;

            /////////////////////////////////////

            bool pr_e_bool = false;
            // pr_e_boolean is true only with both debug and admin mode on; pr_e_boolean_1 holds
            // the result of the ODS step; pr_e_datei_existiert is reused for every existence
            // check.
            bool pr_e_boolean = false;
            bool pr_e_boolean_1 = false;
            bool pr_e_datei_existiert = false;
            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            // Validates the argument before any file work; a failure reports check 1, 2 or 3 and
            // makes schritt_max 0, so the work loop never runs.
            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_fb_connection_string_builder == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }
            /////////////////////////////////////////

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                /////////////////////////////////////////
                // Datenbank wird gerade verwendet ...

                if (!(l_fb_datenbank.p_db_ist_aufgeraeumt) )
                {
                    pr_v_log_backup_cmd = string.Empty;
                    pr_v_log_backup_cmd = pr_v_log_backup_cmd + "Die Datenbank ist noch geöffnet.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(pr_v_log_backup_cmd, true, null);
                }

                pr_i_counter = checked(pr_i_counter + 1);
                // An entry not marked as cleaned up is refused: the user is warned and the method
                // ends before any file is touched, since backup, delete and restore below all act
                // on the live file.
                if (!(l_fb_datenbank.p_db_ist_aufgeraeumt) ) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Client Library ermitteln ...

                pr_e_boolean_1 = false;
                // Ensures the entry's ODS version is known, reading it when missing; the tools
                // folder below is derived from it.
                pr_e_boolean_1 = p_f_client_library_definieren(l_fb_datenbank);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_boolean_1)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

// The tools folder is filled only when empty: the library path for the ODS version gives it, e.g.
// C:\fb\lib.dll gives C:\fb. If the lookup returns nothing, the folder stays empty and the gbak
// check below fails.
if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_client_library_ordner))
    {
        if (l_fb_datenbank.p_fb_ods_version != null)
        {
            pr_v_filename = string.Empty;
            pr_v_filename = cls_code_fb_ods_version.p_f_client_library_zu_ods_version(l_fb_datenbank.p_fb_ods_version);

            if (!(string.IsNullOrEmpty(pr_v_filename))) { l_fb_datenbank.p_fb_client_library_ordner = new System.IO.FileInfo(pr_v_filename).DirectoryName; }
        }
    }

                /////////////////////////////////
                // Datenbankdatei ermitteln ...

                pr_v_datenbank = string.Empty;
                // p_f_fb_db_datei_auslesen strips a leading data source prefix from the Database
                // setting; the FileInfo built from the result is stored on the entry and used for
                // every path below.
                pr_v_datenbank = p_f_fb_db_datei_auslesen(l_fb_datenbank);

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(pr_v_datenbank)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_e_file_info = null;
                pr_e_file_info = cls_dateisystem.p_f_datei_info(pr_v_datenbank);

                pr_i_counter = checked(pr_i_counter + 1);
                if (pr_e_file_info == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_db_datei_info = pr_e_file_info;

                /////////////////////////////////
                // Datum-Zeit ...

                pr_v_datum_zeit = string.Empty;
                // One timestamp serves the whole run, so all four log files of a run carry the
                // same suffix.
                pr_v_datum_zeit = cls_texte.p_f_datum_zeit();

                /////////////////////////////////
                // Dateiname ...

                pr_v_dateiname = string.Empty;
                // The file-name part of the log names comes from p_f_dateiname_aus_pfad_v3 applied
                // to the full database path.
                pr_v_dateiname = cls_allgemeine.p_f_dateiname_aus_pfad_v3(l_fb_datenbank.p_db_datei_info.FullName);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Programm ...

                pr_v_filename = string.Empty;
                pr_v_filename = pr_v_filename + l_fb_datenbank.p_fb_client_library_ordner;
                // gbak.exe is expected in the client library folder and must exist before anything
                // is changed.
                pr_v_filename = pr_v_filename + "\\" + "gbak.exe";

                pr_v_gbak_exe = string.Empty;
                pr_v_gbak_exe = pr_v_filename;

                pr_e_datei_existiert = false;
                pr_e_datei_existiert = cls_dateisystem.p_f_datei_existenz_pruefung(pr_v_gbak_exe, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_datei_existiert)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Temp-Dateien ...   gbak backup

                pr_v_filename = string.Empty;
                // The backup file name is p_f_substring_li applied to the full path with 0 and -4,
                // followed by ".FBK".
                pr_v_filename = pr_v_filename + cls_texte.p_f_substring_li(l_fb_datenbank.p_db_datei_info.FullName, 0, -4);
                pr_v_filename = pr_v_filename + ".FBK";

                pr_v_backup_datei = string.Empty;
                pr_v_backup_datei = pr_v_filename;

                /////////////////////////////////
                // log

                pr_v_filename = string.Empty;
                // With directory C:\db, file-name part N and timestamp T this gives
                // C:\db\N_backup_T.txt; the three names below differ only in the suffix:
                // _restore_, _backup_cmd_ and _restore_cmd_.
                pr_v_filename = pr_v_filename + pr_e_file_info.DirectoryName;
                pr_v_filename = pr_v_filename + "\\";
                pr_v_filename = pr_v_filename + pr_v_dateiname;
                pr_v_filename = pr_v_filename + "_" + "backup" + "_";
                pr_v_filename = pr_v_filename + pr_v_datum_zeit;
                pr_v_filename = pr_v_filename + ".txt";

                pr_v_log_backup = string.Empty;
                pr_v_log_backup = pr_v_filename;

                /////////////////////////////////
                // Temp-Dateien ...   gbak restore

                pr_v_filename = string.Empty;
                pr_v_filename = pr_v_filename + pr_e_file_info.DirectoryName;
                pr_v_filename = pr_v_filename + "\\";
                pr_v_filename = pr_v_filename + pr_v_dateiname;
                pr_v_filename = pr_v_filename + "_" + "restore" + "_";
                pr_v_filename = pr_v_filename + pr_v_datum_zeit;
                pr_v_filename = pr_v_filename + ".txt";

                pr_v_log_restore = string.Empty;
                pr_v_log_restore = pr_v_filename;

                /////////////////////////////////
                // log

                pr_v_filename = string.Empty;
                pr_v_filename = pr_v_filename + pr_e_file_info.DirectoryName;
                pr_v_filename = pr_v_filename + "\\";
                pr_v_filename = pr_v_filename + pr_v_dateiname;
                pr_v_filename = pr_v_filename + "_" + "backup" + "_" + "cmd" + "_";
                pr_v_filename = pr_v_filename + pr_v_datum_zeit;
                pr_v_filename = pr_v_filename + ".txt";

                pr_v_log_backup_cmd = string.Empty;
                pr_v_log_backup_cmd = pr_v_filename;

                /////////////////////////////////
                // log

                pr_v_filename = string.Empty;
                pr_v_filename = pr_v_filename + pr_e_file_info.DirectoryName;
                pr_v_filename = pr_v_filename + "\\";
                pr_v_filename = pr_v_filename + pr_v_dateiname;
                pr_v_filename = pr_v_filename + "_" + "restore" + "_" + "cmd" + "_";
                pr_v_filename = pr_v_filename + pr_v_datum_zeit;
                pr_v_filename = pr_v_filename + ".txt";

                pr_v_log_restore_cmd = string.Empty;
                pr_v_log_restore_cmd = pr_v_filename;

                /////////////////////////////////

                pr_e_bool = false;
                // A copy of the database file is made through cls_datei before anything is
                // deleted; if it fails the method ends and the file stays untouched.
                pr_e_bool = cls_datei.p_f_datei_backup_anlegen_v2(l_fb_datenbank.p_db_datei_info.FullName, true, true);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ////////////////////////////////////////////////
                // Backup ...

                pr_e_bool = false;
                // An old .FBK is deleted first, so the existence check after the backup can only
                // pass for a file this run wrote.
                pr_e_bool = cls_dateisystem.p_f_datei_ordner_operation(pc_enum.datei_ordner_operation.datei_loeschen, pr_v_backup_datei, null, false);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Cmd.Exe-Datei starten ...

                pr_e_process = null;
                // cmd.exe is started hidden with redirected input and output, and gbak is typed
                // into its input rather than started directly.
                pr_e_process = new Process();
                pr_e_process.StartInfo.FileName = "cmd.exe";
                pr_e_process.StartInfo.RedirectStandardInput = true;
                pr_e_process.StartInfo.RedirectStandardOutput = true;
                pr_e_process.StartInfo.CreateNoWindow = true;
                pr_e_process.StartInfo.UseShellExecute = false;
                // ISC_USER and ISC_PASSWORD are set in cmd's environment and inherited by gbak,
                // which reads them as login values; they come from the entry's connection string
                // builder.
                pr_e_process.StartInfo.EnvironmentVariables["ISC_USER"] = l_fb_datenbank.p_fb_connection_string_builder.UserID;
                pr_e_process.StartInfo.EnvironmentVariables["ISC_PASSWORD"] = l_fb_datenbank.p_fb_connection_string_builder.Password;

                pr_e_bool = false;
                // A failing Start is reported with the try tag and then as a check, so the method
                // ends before any command is sent.
                try {  pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.Start(); pr_e_bool = true; }
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if(!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_e_command = string.Empty;
                // Parameters are appended right after the closing quote, so they must begin with a
                // space. With " -b" the line reads "C:\fb\gbak.exe" -b "C:\db\x.fdb" "C:\db\x.FBK"
                // -y "log": source first, backup second, and -y sends gbak's messages to the log
                // file.
                pr_e_command = pr_e_command + "\"" + pr_v_gbak_exe + "\"";
                pr_e_command = pr_e_command + l_backup_parameter + "";
                pr_e_command = pr_e_command + " ";
                pr_e_command = pr_e_command + "\"" + l_fb_datenbank.p_db_datei_info.FullName + "\"";
                pr_e_command = pr_e_command + " ";
                pr_e_command = pr_e_command + "\"" + pr_v_backup_datei + "\"";
                pr_e_command = pr_e_command + " -y ";
                pr_e_command = pr_e_command + "\"" + pr_v_log_backup + "\"";

                /////////////////////////////////

                pr_e_bool = false;
                // exit makes cmd end once gbak has returned; without it cmd would keep waiting for
                // input and ReadToEnd below would not return.
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.StandardInput.WriteLine(pr_e_command); pr_e_process.StandardInput.WriteLine("exit"); pr_e_bool = true; } 
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_v_ausgabe = string.Empty;
                // Output is read to the end before WaitForExit; waiting first can block when cmd
                // fills the redirected output buffer.
                pr_v_ausgabe = pr_e_process.StandardOutput.ReadToEnd();
                pr_e_process.WaitForExit();

                pr_i_exit_code = -1;
                // The exit code belongs to cmd; it is checked only after the .FBK test, before the
                // database is deleted.
                pr_i_exit_code = pr_e_process.ExitCode;

                /////////////////////////////////

                // Log der auszufuehrenden Datei ...
                pr_e_streamwriter = null;

                pr_e_boolean = false;
                if (cls_statics.p_eigenschaften.p_ini_debug_mode) { if (cls_statics.p_eigenschaften.p_ini_admin_mode) { pr_e_boolean = true; }}

                if (pr_e_boolean)
                {
                    // Writes the encoding name, a blank line and the captured cmd output; append
                    // is false, so an existing file with the same name is overwritten.
                    using (pr_e_streamwriter = new System.IO.StreamWriter(pr_v_log_backup_cmd, false, cls_statics.p_encoding_utf8))
                    {
                        pr_e_streamwriter.WriteLine(Enum.GetName(typeof(pc_enum.en_encoding), pc_enum.en_encoding.utf8));
                        pr_e_streamwriter.WriteLine(" ");

                        pr_e_streamwriter.WriteLine(pr_v_ausgabe);
                    }
                }
                /////////////////////////////////

                pr_e_bool = false;
                // The backup Process is disposed here because the variable is reused for the
                // restore; a failing Dispose stops the method.
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.Dispose(); pr_e_bool = true; } catch (ObjectDisposedException pr_e_dispose_exception) { cls_try.p_f_err(pr_e_dispose_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); } catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_e_datei_existiert = false;
                // The backup counts as done only when the .FBK exists and the exit code is 0;
                // otherwise the method ends with false without setting the stop flag and without
                // deleting the database.
                pr_e_datei_existiert = cls_dateisystem.p_f_datei_ordner_existiert(pr_v_backup_datei, pc_enum.dateisystem_modus.datei, true);

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                if (!(pr_e_datei_existiert) ) { break; }
                if (pr_i_exit_code != 0) { break; }

                /////////////////////////////////
                // Datenbank entfernen ...

                pr_e_bool = false;
                // Only now is the database file deleted, because the restore writes it anew from
                // the .FBK; at this point both the cls_datei copy and the .FBK exist.
                pr_e_bool = cls_dateisystem.p_f_datei_ordner_operation(pc_enum.datei_ordner_operation.datei_loeschen, l_fb_datenbank.p_db_datei_info.FullName, null, false);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Cmd.Exe-Datei starten ...

                pr_e_process = null;
                // A second cmd.exe is set up exactly like the first, with the same environment
                // values, for the restore.
                pr_e_process = new Process();
                pr_e_process.StartInfo.FileName = "cmd.exe";
                pr_e_process.StartInfo.RedirectStandardInput = true;
                pr_e_process.StartInfo.RedirectStandardOutput = true;
                pr_e_process.StartInfo.CreateNoWindow = true;
                pr_e_process.StartInfo.UseShellExecute = false;
                pr_e_process.StartInfo.EnvironmentVariables["ISC_USER"] = l_fb_datenbank.p_fb_connection_string_builder.UserID;
                pr_e_process.StartInfo.EnvironmentVariables["ISC_PASSWORD"] = l_fb_datenbank.p_fb_connection_string_builder.Password;

                pr_e_bool = false;
                try {  pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.Start(); pr_e_bool = true; }
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if(!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_e_command = string.Empty;
                // Source and target swap compared with the backup: the .FBK comes first and the
                // database path second; l_restore_parameter also needs a leading space.
                pr_e_command = pr_e_command + "\"" + pr_v_gbak_exe + "\"";
                pr_e_command = pr_e_command + l_restore_parameter + "";
                pr_e_command = pr_e_command + " ";
                pr_e_command = pr_e_command + "\"" + pr_v_backup_datei + "\"";
                pr_e_command = pr_e_command + " ";
                pr_e_command = pr_e_command + "\"" + l_fb_datenbank.p_db_datei_info.FullName + "\"";
                pr_e_command = pr_e_command + " -y ";
                pr_e_command = pr_e_command + "\"" + pr_v_log_restore + "\"";

                /////////////////////////////////

                pr_e_bool = false;
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.StandardInput.WriteLine(pr_e_command); pr_e_process.StandardInput.WriteLine("exit"); pr_e_bool = true; }
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_v_ausgabe = string.Empty;
                pr_v_ausgabe = pr_e_process.StandardOutput.ReadToEnd();
                pr_e_process.WaitForExit();

                pr_i_exit_code = -1;
                pr_i_exit_code = pr_e_process.ExitCode;

                /////////////////////////////////

                // Log der auszufuehrenden Datei ...
                pr_e_streamwriter = null;

                // The debug plus admin decision made for the backup log is reused, so both cmd
                // logs are written or neither.
                if (pr_e_boolean)
                {
                    using (pr_e_streamwriter = new System.IO.StreamWriter(pr_v_log_restore_cmd, false, cls_statics.p_encoding_utf8))
                    {
                        pr_e_streamwriter.WriteLine(Enum.GetName(typeof(pc_enum.en_encoding), pc_enum.en_encoding.utf8));
                        pr_e_streamwriter.WriteLine(" ");

                        pr_e_streamwriter.WriteLine(pr_v_ausgabe);
                    }
                }
                /////////////////////////////////

                pr_e_bool = false;
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.Dispose(); pr_e_bool = true; } catch (ObjectDisposedException pr_e_dispose_exception) { cls_try.p_f_err(pr_e_dispose_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); } catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Datei existiert ?

                pr_e_datei_existiert = false;
                // After the restore both files must exist, the .FBK and the database file gbak
                // wrote; only then does the method report success.
                pr_e_datei_existiert = cls_dateisystem.p_f_datei_ordner_existiert(pr_v_backup_datei, pc_enum.dateisystem_modus.datei, true);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_datei_existiert)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // Datenbank wird von GBAK erstellt ...
                pr_e_datei_existiert = false;
                pr_e_datei_existiert = cls_dateisystem.p_f_datei_ordner_existiert(l_fb_datenbank.p_db_datei_info.FullName, pc_enum.dateisystem_modus.datei, true);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_datei_existiert)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            pr_e_process = cls_dispose.p_f_dispose_process(pr_e_process);

            /////////////////////////////////////

            pr_e_process = null ;
            pr_e_file_info = null;

            pr_e_streamwriter = null;

            /////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Checks the entry, then creates the conversion task for it and starts it; the result is
        /// true when the stop flag stays clear. Afterwards the shared progress bar is stopped,
        /// disposed and cleared in every case, even when the checks failed.
        /// </summary>
        internal static bool p_f_fb_datenbank_konvertieren_gbak_v2(cls_fb_datenbank l_fb_datenbank, string l_backup_parameter, string l_restore_parameter)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            cls_thread_fb_datenbank_konvertieren pr_e_db_fb_connection_erstellen = null;

            /////////////////////////////////////

            int pr_i_counter = 0;

            /////////////////////////////////////

            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_fb_connection_string_builder == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            // The work loop runs only when the checks left the stop flag clear; its single step
            // hands the whole conversion to cls_thread_fb_datenbank_konvertieren.
            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                /////////////////////////////////////////
                // Kompletten Vorgang als Thread ausfuehren ...

                pr_e_db_fb_connection_erstellen = null;
                pr_e_db_fb_connection_erstellen = new cls_thread_fb_datenbank_konvertieren(l_fb_datenbank);
                pr_e_db_fb_connection_erstellen.p_v_task_start();
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            // Fortschrittsanzeige freigeben ...
            if (cls_statics.p_eigenschaften.p_progress_bar != null) { cls_statics.p_eigenschaften.p_progress_bar.p_stop(); cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar); cls_statics.p_eigenschaften.p_progress_bar = null; }

            /////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Checks a database file with gfix. The entry must be cleaned up; the ODS version and
        /// tools folder are made available, and the file is copied through cls_datei. gfix then
        /// runs inside a hidden cmd.exe with its output redirected into a log file. The result is
        /// true once gfix was typed in, cmd ended and its Process was disposed.
        /// </summary>
        internal static bool p_f_fb_datenbank_reparieren_gfix_v2(cls_fb_datenbank l_fb_datenbank)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            Process pr_e_process = null ;
            System.IO.FileInfo pr_e_file_info = null;

            StreamWriter pr_e_streamwriter = null;

            /////////////////////////////////////

            string pr_e_command = null;
            // pr_v_log_reparatur first carries a warning text and later the path of the file that
            // receives gfix's output; pr_v_log_reparatur_cmd is the path of the cmd log.
            string pr_v_log_reparatur = null;
            string pr_v_datenbank = null;
            string pr_v_datum_zeit = null;
            string pr_v_dateiname = null;
            string pr_v_filename = null;
            string pr_v_gfix_exe = null;
            string pr_v_log_reparatur_cmd = null;
            string pr_v_ausgabe = null;

            /////////////////////////////////////

            int pr_i_exit_code = -1;
            int pr_i_counter = 0;
            int pr_i_counter_try = 0;

            /////////////////////////////////////

            bool pr_e_bool = false;
            bool pr_e_boolean = false;
            bool pr_e_boolean_1 = false;
            bool pr_e_datei_existiert = false;
            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_fb_connection_string_builder == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                /////////////////////////////////
                // Datenbank wird gerade verwendet ...

                if (!(l_fb_datenbank.p_db_ist_aufgeraeumt) )
                {
                    pr_v_log_reparatur = string.Empty;
                    pr_v_log_reparatur = pr_v_log_reparatur + "Die Datenbank ist noch geöffnet.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(pr_v_log_reparatur, true, null);
                }

                pr_i_counter = checked(pr_i_counter + 1);
                // Same rule as for gbak: an entry not marked as cleaned up is refused before the
                // file is touched.
                if (!(l_fb_datenbank.p_db_ist_aufgeraeumt) ) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Client Library ermitteln ...

                pr_e_boolean_1 = false;
                pr_e_boolean_1 = p_f_client_library_definieren(l_fb_datenbank);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_boolean_1)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

// Fills an empty tools folder from the library path for the ODS version, as in the gbak method.
if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_client_library_ordner))
    {
        if (l_fb_datenbank.p_fb_ods_version != null)
        {
            pr_v_filename = string.Empty;
            pr_v_filename = cls_code_fb_ods_version.p_f_client_library_zu_ods_version(l_fb_datenbank.p_fb_ods_version);

            if (!(string.IsNullOrEmpty(pr_v_filename))) { l_fb_datenbank.p_fb_client_library_ordner = new System.IO.FileInfo(pr_v_filename).DirectoryName; }
        }
    }

                /////////////////////////////////
                // Datenbankdatei ermitteln ...

                pr_v_datenbank = string.Empty;
                pr_v_datenbank = p_f_fb_db_datei_auslesen(l_fb_datenbank);

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(pr_v_datenbank)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_e_file_info = null;
                pr_e_file_info = cls_dateisystem.p_f_datei_info(pr_v_datenbank);

                pr_i_counter = checked(pr_i_counter + 1);
                if (pr_e_file_info == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_db_datei_info = pr_e_file_info;

                /////////////////////////////////
                // Datum-Zeit ...

                pr_v_datum_zeit = string.Empty;
                pr_v_datum_zeit = cls_texte.p_f_datum_zeit();

                /////////////////////////////////
                // Dateiname ...

                pr_v_dateiname = string.Empty;
                pr_v_dateiname = cls_allgemeine.p_f_dateiname_aus_pfad_v3(l_fb_datenbank.p_db_datei_info.FullName);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Programm ...

                pr_v_filename = string.Empty;
                pr_v_filename = pr_v_filename + l_fb_datenbank.p_fb_client_library_ordner;
                pr_v_filename = pr_v_filename + "\\" + "gfix.exe";

                pr_v_gfix_exe = string.Empty;
                pr_v_gfix_exe = pr_v_filename;

                /////////////////////////////////

                pr_e_datei_existiert = false;
                // gfix.exe must lie in the client library folder; otherwise the method stops
                // before the copy is made.
                pr_e_datei_existiert = cls_dateisystem.p_f_datei_ordner_existiert(pr_v_gfix_exe, pc_enum.dateisystem_modus.datei, true);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_datei_existiert)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Temp-Dateien ...

                pr_v_filename = string.Empty;
                // With directory C:\db, file-name part N and timestamp T, the gfix output goes to
                // C:\db\N_reparatur_T.txt and the cmd log to C:\db\N_reparatur_cmd_T.txt.
                pr_v_filename = pr_v_filename + pr_e_file_info.DirectoryName;
                pr_v_filename = pr_v_filename + "\\";
                pr_v_filename = pr_v_filename + pr_v_dateiname;
                pr_v_filename = pr_v_filename + "_" + "reparatur" + "_";
                pr_v_filename = pr_v_filename + pr_v_datum_zeit;
                pr_v_filename = pr_v_filename + ".txt";

                pr_v_log_reparatur = string.Empty;
                pr_v_log_reparatur = pr_v_filename;

                /////////////////////////////////
                // log

                pr_v_filename = string.Empty;
                pr_v_filename = pr_v_filename + pr_e_file_info.DirectoryName;
                pr_v_filename = pr_v_filename + "\\";
                pr_v_filename = pr_v_filename + pr_v_dateiname;
                pr_v_filename = pr_v_filename + "_" + "reparatur" + "_" + "cmd" + "_";
                pr_v_filename = pr_v_filename + pr_v_datum_zeit;
                pr_v_filename = pr_v_filename + ".txt";

                pr_v_log_reparatur_cmd = string.Empty;
                pr_v_log_reparatur_cmd = pr_v_filename;

                /////////////////////////////////
                // Datenbank-Backup ...

                pr_e_bool = false;
                // The database file is copied before gfix runs; a failing copy ends the method
                // before cmd is started.
                pr_e_bool = cls_datei.p_f_datei_backup_anlegen_v2(l_fb_datenbank.p_db_datei_info.FullName, true, true);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Cmd.Exe-Datei starten ...
                pr_e_process = null;
                // Unlike the gbak runs, no ISC_USER or ISC_PASSWORD is set; gfix gets user and
                // password as switches in the command line instead.
                pr_e_process = new Process();
                pr_e_process.StartInfo.FileName = "cmd.exe";
                pr_e_process.StartInfo.RedirectStandardInput = true;
                pr_e_process.StartInfo.RedirectStandardOutput = true;
                pr_e_process.StartInfo.CreateNoWindow = true;
                pr_e_process.StartInfo.UseShellExecute = false;

                pr_e_bool = false;
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.Start(); pr_e_bool = true; }
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if(!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_e_command = string.Empty;
                // -v with -full asks gfix for a full validation and -z prints its version; then
                // come constant user and password switches and the quoted file. " > " is a cmd
                // redirect, so gfix's standard output lands in the reparatur log.
                pr_e_command = pr_e_command + "\"" + pr_v_gfix_exe + "\" ";
                pr_e_command = pr_e_command + "-v" + " ";
                pr_e_command = pr_e_command + "-full" + " ";
                pr_e_command = pr_e_command + "-z" + " ";
                pr_e_command = pr_e_command + "-" + "user" + " " + "\"" + "SYSDBA" + "\"";
                pr_e_command = pr_e_command + " -" + "password" + " " + "\"" + "masterkey" + "\"";
                pr_e_command = pr_e_command + " ";
                pr_e_command = pr_e_command + "\"" + l_fb_datenbank.p_db_datei_info.FullName + "\"";
                pr_e_command = pr_e_command + " > ";
                pr_e_command = pr_e_command + "\"" + pr_v_log_reparatur + "\"";

                /////////////////////////////////

                pr_e_bool = false;
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.StandardInput.WriteLine(pr_e_command); pr_e_process.StandardInput.WriteLine("exit"); pr_e_bool = true; }
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_v_ausgabe = string.Empty;
                // The captured text holds only what cmd itself writes, since gfix's standard
                // output went to the file.
                pr_v_ausgabe = pr_e_process.StandardOutput.ReadToEnd();
                pr_e_process.WaitForExit();

                pr_i_exit_code = -1;
                pr_i_exit_code = pr_e_process.ExitCode;

                /////////////////////////////////

                // Log der auszufuehrenden Datei ...
                pr_e_streamwriter = null;

                pr_e_boolean = false;
                // Same debug plus admin gate as in the gbak method.
                if (cls_statics.p_eigenschaften.p_ini_debug_mode) { if (cls_statics.p_eigenschaften.p_ini_admin_mode) { pr_e_boolean = true; }}

                if (pr_e_boolean)
                {
                    using (pr_e_streamwriter = new System.IO.StreamWriter(pr_v_log_reparatur_cmd, false, cls_statics.p_encoding_utf8))
                    {
                        pr_e_streamwriter.WriteLine(Enum.GetName(typeof(pc_enum.en_encoding), pc_enum.en_encoding.utf8));
                        pr_e_streamwriter.WriteLine(" ");

                        pr_e_streamwriter.WriteLine(pr_v_ausgabe);
                    }
                }
                /////////////////////////////////

                pr_e_bool = false;
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.Dispose(); pr_e_bool = true; } catch (ObjectDisposedException pr_e_dispose_exception) { cls_try.p_f_err(pr_e_dispose_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); } catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////////////////////////

            pr_e_command = null;
            pr_v_log_reparatur = null;
            pr_v_datenbank = null;
            pr_v_datum_zeit = null;
            pr_v_dateiname = null;
            pr_v_filename = null;
            pr_v_gfix_exe = null;
            pr_v_log_reparatur_cmd = null;

            /////////////////////////////////////

            pr_e_process = cls_dispose.p_f_dispose_process(pr_e_process);

            /////////////////////////////////////

            pr_e_process = null ;
            pr_e_file_info = null;

            pr_e_streamwriter = null;

            /////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Refreshes all object lists of a loaded database in a set order: system tables, tables,
        /// views, domains, exceptions, functions, generators, procedures, roles and triggers. The
        /// first failing reader ends the method, leaving the earlier lists refreshed and the later
        /// ones as they were; unused triggers found while reading are listed in a dialog.
        /// </summary>
        internal static bool p_f_fb_datenbank_auslesen(cls_fb_datenbank l_fb_datenbank, FbTransaction l_transaction)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            string pr_v_infos_dritter = null;

            int pr_i_information = 0;
            int pr_i_information_index = 0;

            bool pr_f_ergebnis = false;

            bool pr_e_bool = false;

            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }
            /////////////////////////////////////////

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                ////////////////////////////////
                // System-Tabellen einlesen ...

                pr_e_bool = false;
                // p_f_fb_tabellen_auslesen is called three times, with SYSTEM_TABLE, TABLE and
                // VIEW, each call reading one kind of object.
                pr_e_bool = cls_code_fb_tabelle.p_f_fb_tabellen_auslesen(l_fb_datenbank, cls_fb_tabellen_typ.SYSTEM_TABLE);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // User-Tabellen einlesen ...

                pr_e_bool = false;
                pr_e_bool = cls_code_fb_tabelle.p_f_fb_tabellen_auslesen(l_fb_datenbank, cls_fb_tabellen_typ.TABLE);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Views einlesen ...

                pr_e_bool = false;
                pr_e_bool = cls_code_fb_tabelle.p_f_fb_tabellen_auslesen(l_fb_datenbank, cls_fb_tabellen_typ.VIEW);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Domains einlesen ...

                pr_e_bool = false;
                // Domains, exceptions, functions, generators, procedures and roles are refreshed
                // by the entry's own *_aktualisieren methods; each false result reports the next
                // check number and stops the method.
                pr_e_bool = l_fb_datenbank.p_f_fb_domains_aktualisieren();

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Exceptions einlesen ...

                pr_e_bool = false;
                pr_e_bool = l_fb_datenbank.p_f_fb_exceptions_aktualisieren();

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Funktionen einlesen ...

                pr_e_bool = false;
                pr_e_bool = l_fb_datenbank.p_f_fb_functions_aktualisieren();

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Generatoren einlesen ...

                pr_e_bool = false;
                pr_e_bool = l_fb_datenbank.p_f_fb_generatoren_aktualisieren();

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Prozeduren einlesen ...

                pr_e_bool = false;
                pr_e_bool = l_fb_datenbank.p_f_fb_procedures_aktualisieren();

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Rollen einlesen ...

                pr_e_bool = false;
                pr_e_bool = l_fb_datenbank.p_f_fb_roles_aktualisieren();

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ///////////////////
                // Trigger einlesen ...

                l_fb_datenbank.p_liste_unbenutzte_trigger.Clear ();

                pr_e_bool = false;
                // The unused-trigger list was emptied just before, so after this call it holds
                // only names found in this refresh; the transaction passed in is used here and
                // nowhere else.
                pr_e_bool = l_fb_datenbank.p_f_fb_trigger_aktualisieren(l_transaction);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_information = 0;
                pr_i_information = l_fb_datenbank.p_liste_unbenutzte_trigger.Count;
                if (pr_i_information > 0)
                {
                    pr_v_infos_dritter = string.Empty;
                    pr_v_infos_dritter = pr_v_infos_dritter + "Es wurden folgende nicht verwendete Trigger gefunden : ";
                    pr_v_infos_dritter = pr_v_infos_dritter + Environment.NewLine;

                    for (pr_i_information_index = 0; pr_i_information_index < pr_i_information; pr_i_information_index = checked(pr_i_information_index + 1))
                    {
                        // Each entry becomes a "- name" line under the header: with entries A and
                        // B the text is the header, NewLine, "- A", NewLine, "- B", NewLine.
                        pr_v_infos_dritter = pr_v_infos_dritter + "- " + l_fb_datenbank.p_liste_unbenutzte_trigger[pr_i_information_index];
                        pr_v_infos_dritter = pr_v_infos_dritter + Environment.NewLine;
                    }
                    pr_i_information_index = 0;

                    // A stop flag set meanwhile skips the dialog and leaves the result false.
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                    cls_msgbox.p_v_frm_msgbox_information_ok_show(pr_v_infos_dritter, true, null);
                }

                pr_f_ergebnis = true;
            }
            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt = 0; }

            /////////////////////////////////

            pr_v_infos_dritter = null;

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Builds one category node per object kind and adds it to the form's object tree in this
        /// order: user tables, views, domains, exceptions, functions, generators, procedures,
        /// roles, triggers, system tables. Each category is generated from its list, gets one child
        /// per object, has its text refreshed and only then joins the form tree, so a stop midway
        /// leaves the earlier categories shown. The object lists must be filled beforehand.
        /// </summary>
        internal static bool p_f_fb_datenbank_treeview_aufbauen (cls_fb_datenbank l_fb_datenbank)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            cls_liste_fb_triggers pr_e_fb_triggers = null;

            System.Windows.Forms.TreeNode pr_e_treenode = null;

            cls_fb_user_tabelle pr_e_fb_user_tabelle = null;
            cls_fb_trigger pr_e_fb_trigger = null;

            cls_fb_view pr_e_fb_view = null;

            cls_fb_domain pr_e_fb_domain = null;

            cls_fb_exception pr_e_fb_exception = null;

            cls_fb_function pr_e_fb_function = null;

            cls_fb_procedure pr_e_fb_procedure = null;    

            cls_fb_generator pr_e_fb_generator = null;

            cls_fb_role pr_e_fb_role = null;

            cls_fb_trigger pr_e_fb_trigger_2 = null;

            cls_fb_system_tabelle pr_e_fb_system_tabelle = null;

            /////////////////////////////////////

            bool pr_f_ergebnis = false;

            bool pr_e_bool = false;

            /////////////////////////////////////

            int pr_i_index = 0;
            int pr_i_length = 0;
            int pr_i_index_1 = 0;
            int pr_i_length_1 = 0;
            int pr_i_counter = 0;
            int pr_i_counter_try = 0;

            /////////////////////////////////////

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }

            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            /////////////////////////////////

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                /////////////////////////////////////
                // User-Tabellen ...

                l_fb_datenbank.p_tn_fb_user_tabellen = null;
                // The category node is generated from the whole user-table list and kept on the
                // entry.
                l_fb_datenbank.p_tn_fb_user_tabellen = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_user_tabellen, pc_enum.tn_typ.user_tabellen, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_user_tabellen == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_user_tabellen.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_user_tabelle = null;

                    pr_e_fb_user_tabelle = l_fb_datenbank.p_fb_user_tabellen[pr_i_index];

                    /////////////////
                    // Trigger ...

                    pr_e_fb_triggers = null;
                    // Each table's triggers are fetched through cls_code_fb_trigger with the whole
                    // database; a null list stops the method.
                    pr_e_fb_triggers = cls_code_fb_trigger.p_f_fb_trigger_auslesen_alle_einer_fb_tabelle(l_fb_datenbank, pr_e_fb_user_tabelle);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_fb_triggers == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    if (pr_e_fb_triggers.Count > 0) { cls_statics.p_eigenschaften.p_dummy = "wenn es fuer eine user tabelle trigger gibt wird fuer diese tabelle eine uebergeordnete treenode angelegt"; }

                    pr_e_treenode = null;
                    // A dependencies node built from this trigger list is inserted at index 0 of
                    // the table's own node, ahead of its existing children; this happens for a
                    // table without triggers too.
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_triggers, pc_enum.tn_typ.abhaengigkeiten, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    pr_e_fb_user_tabelle.p_tn_fb_user_tabelle.Nodes.Insert(0, pr_e_treenode);

                    pr_i_length_1 = 0;
                    pr_i_length_1 = pr_e_fb_triggers.Count;

                    for (pr_i_index_1 = 0; pr_i_index_1 < pr_i_length_1; pr_i_index_1 = checked (pr_i_index_1 + 1))
                    {
                        pr_e_fb_trigger = null;
                        pr_e_fb_trigger = pr_e_fb_triggers[pr_i_index_1];

                        // Each trigger records the table it belongs to.
                        pr_e_fb_trigger.p_fb_tabelle_basis = pr_e_fb_user_tabelle ;

                        /////////////////
                        // Trigger zuordnen ...

                        pr_e_treenode = null;
                        pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_trigger, pc_enum.tn_typ.trigger, null);

                        pr_i_counter = checked(pr_i_counter + 1);
                        if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }

                        // The dependencies node is found by the key "Abhängigkeiten".
                        // TreeNodeCollection's string indexer returns null when no child has that
                        // Name, so the node generated for tn_typ.abhaengigkeiten must carry
                        // exactly that Name or Add throws.
                        pr_e_fb_user_tabelle.p_tn_fb_user_tabelle.Nodes["Abhängigkeiten"].Nodes.Add(pr_e_treenode);
                    }
                    pr_i_index_1 = 0;

                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                    // The text is refreshed after all trigger children are in; then the table's
                    // stored node joins the category.
                    cls_code_treenode.p_v_tn_text_aktualisieren(pr_e_fb_user_tabelle.p_tn_fb_user_tabelle.Nodes["Abhängigkeiten"]);
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    // The table's stored node is reused, not generated; a TreeNode can have only
                    // one parent, so it must not already sit in another tree.
                    l_fb_datenbank.p_tn_fb_user_tabellen.Nodes.Add(pr_e_fb_user_tabelle.p_tn_fb_user_tabelle);
                }
                pr_i_index = 0;
                pr_i_length = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_user_tabellen);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // The category joins the form's object tree only after its children and text are
                // complete.
                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_user_tabellen);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Views ...

                l_fb_datenbank.p_tn_fb_views = null;
                l_fb_datenbank.p_tn_fb_views = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_views, pc_enum.tn_typ.views, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_views == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_views.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_view = null;
                    pr_e_fb_view = l_fb_datenbank.p_fb_views[pr_i_index];

                    // Views reuse each view's stored node instead of generating one.
                    l_fb_datenbank.p_tn_fb_views.Nodes.Add(pr_e_fb_view.p_tn_fb_view);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_views);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_views);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Domains ...

                l_fb_datenbank.p_tn_fb_domains = null;
                l_fb_datenbank.p_tn_fb_domains = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_domains, pc_enum.tn_typ.domains, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_domains == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_domains.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_domain = null;
                    pr_e_fb_domain = l_fb_datenbank.p_fb_domains[pr_i_index];

                    pr_e_treenode = null;
                    // Domains, exceptions, functions, generators, procedures, roles and triggers
                    // each get a freshly generated node per object, and a null node stops the
                    // method.
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_domain, pc_enum.tn_typ.domain, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_fb_datenbank.p_tn_fb_domains.Nodes.Add(pr_e_treenode);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_domains);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_domains);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Exceptions ...

                l_fb_datenbank.p_tn_fb_exceptions = null;
                l_fb_datenbank.p_tn_fb_exceptions = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_exceptions, pc_enum.tn_typ.exceptions, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_exceptions == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_exceptions.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_exception = null;
                    pr_e_fb_exception = l_fb_datenbank.p_fb_exceptions[pr_i_index];

                    pr_e_treenode = null;
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_exception, pc_enum.tn_typ.exception, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_fb_datenbank.p_tn_fb_exceptions.Nodes.Add(pr_e_treenode);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_exceptions);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_exceptions);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Functions ...

                l_fb_datenbank.p_tn_fb_funktions = null;
                l_fb_datenbank.p_tn_fb_funktions = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_functions, pc_enum.tn_typ.functions, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_funktions == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_functions.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_function = null;
                    pr_e_fb_function = l_fb_datenbank.p_fb_functions[pr_i_index];

                    pr_e_treenode = null;
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_function, pc_enum.tn_typ.function, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_fb_datenbank.p_tn_fb_funktions.Nodes.Add(pr_e_treenode);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_funktions);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_funktions);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Generatoren ...

                l_fb_datenbank.p_tn_fb_generatoren = null;
                l_fb_datenbank.p_tn_fb_generatoren = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_generatoren, pc_enum.tn_typ.generatoren, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_generatoren == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // The generator list receives a reference to its category node.
                l_fb_datenbank.p_fb_generatoren.p_tn_fb_generatoren = l_fb_datenbank.p_tn_fb_generatoren;

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_generatoren.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_generator = null;
                    pr_e_fb_generator = l_fb_datenbank.p_fb_generatoren[pr_i_index];

                    pr_e_treenode = null;
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_generator, pc_enum.tn_typ.generator, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_fb_datenbank.p_tn_fb_generatoren.Nodes.Add(pr_e_treenode);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_generatoren);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_generatoren);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Procedures ...

                l_fb_datenbank.p_tn_fb_procedures = null;
                l_fb_datenbank.p_tn_fb_procedures = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_procedures, pc_enum.tn_typ.procedures, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_procedures == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_procedures.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_procedure = null;
                    pr_e_fb_procedure = l_fb_datenbank.p_fb_procedures[pr_i_index];

                    pr_e_treenode = null;
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_procedure, pc_enum.tn_typ.procedure, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_fb_datenbank.p_tn_fb_procedures.Nodes.Add(pr_e_treenode);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_procedures);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_procedures);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Rollen ...

                l_fb_datenbank.p_tn_fb_roles = null;
                l_fb_datenbank.p_tn_fb_roles = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_roles, pc_enum.tn_typ.roles, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_roles == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_roles.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_role = null;
                    pr_e_fb_role = l_fb_datenbank.p_fb_roles[pr_i_index];

                    pr_e_treenode = null;
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_role, pc_enum.tn_typ.role, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_fb_datenbank.p_tn_fb_roles.Nodes.Add(pr_e_treenode);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_roles);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_roles);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // Triggers ...

                l_fb_datenbank.p_tn_fb_triggers = null;
                l_fb_datenbank.p_tn_fb_triggers = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_triggers, pc_enum.tn_typ.triggers, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_triggers == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_fb_triggers.p_tn_fb_triggers = null;
                // The trigger list receives a reference to its category node, as the generator
                // list does.
                l_fb_datenbank.p_fb_triggers.p_tn_fb_triggers = l_fb_datenbank.p_tn_fb_triggers;

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_triggers.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_trigger_2 = null;
                    pr_e_fb_trigger_2 = l_fb_datenbank.p_fb_triggers[pr_i_index];

                    pr_e_treenode = null;
                    pr_e_treenode = cls_code_treenode.p_f_tn_generieren(pr_e_fb_trigger_2, pc_enum.tn_typ.trigger, null);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (pr_e_treenode == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_fb_datenbank.p_tn_fb_triggers.Nodes.Add(pr_e_treenode);
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_triggers);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_triggers);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////
                // System-Tabellen ...

                l_fb_datenbank.p_tn_fb_system_tabellen = null;
                l_fb_datenbank.p_tn_fb_system_tabellen = cls_code_treenode.p_f_tn_generieren(l_fb_datenbank.p_fb_system_tabellen, pc_enum.tn_typ.system_tabellen, null);

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_tn_fb_system_tabellen == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_length = 0;
                pr_i_length = l_fb_datenbank.p_fb_system_tabellen.Count;

                for (pr_i_index = 0; pr_i_index < pr_i_length; pr_i_index = checked (pr_i_index + 1))
                {
                    pr_e_fb_system_tabelle = null;
                    pr_e_fb_system_tabelle = l_fb_datenbank.p_fb_system_tabellen[pr_i_index];

                    pr_e_bool = false;
                    // System-table nodes are reused like views but added inside try, so a failing
                    // Add is reported with a try tag and stops the method.
                    try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; l_fb_datenbank.p_tn_fb_system_tabellen.Nodes.Add(pr_e_fb_system_tabelle.p_tn_fb_system_tabelle); pr_e_bool = true; } catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }
                pr_i_index = 0;

                if (cls_statics.p_eigenschaften.p_stop) { break; }
                cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_system_tabellen);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Nodes.Add(l_fb_datenbank.p_tn_fb_system_tabellen);

                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }

            /////////////////////////////////////////////////////

            pr_i_schritt_min = 0; if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt = 0; }

            //////////////////////

            pr_e_fb_triggers = null;

            pr_e_treenode = null;

            pr_e_fb_user_tabelle = null;
            pr_e_fb_trigger = null;

            pr_e_fb_view = null;

            pr_e_fb_domain = null;

            pr_e_fb_exception = null;

            pr_e_fb_function = null;

            pr_e_fb_procedure = null;

            pr_e_fb_generator = null;

            pr_e_fb_role = null;

            pr_e_fb_trigger_2 = null;

            pr_e_fb_system_tabelle = null;

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /////////////////////////////////////////////////////////

        internal static bool p_f_fb_db_erzeugen_v2()
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            cls_thread_fb_datenbank_erstellen pr_e_db_fb_datenbank_erstellen = null;

            bool pr_f_ergebnis = false;

            /////////////////////////////////////

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            // Anfang: 
            //     Struktur um 'Schleife' zu erstellen, um eine Stelle zu ueberspringen, wenn bei Abarbeitung der Schleife ein Fehler auftritt

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ESCAPE -> Es soll der Vorgang vollstaendig abgebrochen werden.
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////
                // Kompletten Vorgang als Thread ausfuehren ...

                pr_e_db_fb_datenbank_erstellen = null;
                // Creates the database-creation task and starts it; the result is true when the
                // stop flag is still clear afterwards.
                pr_e_db_fb_datenbank_erstellen = new cls_thread_fb_datenbank_erstellen();
                pr_e_db_fb_datenbank_erstellen.p_v_task_start();
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////////////

                pr_f_ergebnis = true;
            }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Unregisters a database. It cleans up the connection when the entry is neither cleaned up
        /// nor open, and refuses while the entry is open or still not cleaned up. It then removes
        /// the entry from p_fb_datenbanken and its node from p_tn_fb_datenbanken. Returns true only
        /// when all steps passed.
        /// </summary>
        internal static bool p_f_fb_datenbank_registrierung_entfernen(cls_fb_datenbank l_fb_datenbank)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            string pr_v_meldung = null;

            bool pr_f_ergebnis = false;

            bool pr_e_bool = false;
            bool pr_e_entfernt = false;

            int pr_i_counter = 0;
            int pr_i_counter_try = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank.p_fb_connection_string_builder == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Verbindung aufraeumen ...

                if (!(l_fb_datenbank.p_db_ist_aufgeraeumt) && !(l_fb_datenbank.p_db_ist_geoeffnet))
                {
                    pr_e_bool = false;
                    // Cleanup is tried only for an entry that is neither cleaned up nor open, with
                    // true passed through to the helper.
                    pr_e_bool = cls_code_fb_verbindung.p_f_fb_connection_aufraeumen(l_fb_datenbank, true);

                    pr_i_counter = checked(pr_i_counter + 1);
                    if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                /////////////////////////////////
                // Datenbank wird gerade verwendet ...

                if (!(l_fb_datenbank.p_db_ist_aufgeraeumt) || l_fb_datenbank.p_db_ist_geoeffnet)
                {
                    pr_v_meldung = string.Empty;
                    pr_v_meldung = pr_v_meldung + "Die Datenbank ist noch geöffnet.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(pr_v_meldung, true, null);
                }

                pr_i_counter = checked(pr_i_counter + 1);
                // The state is tested again after any cleanup: an open entry, or one still not
                // cleaned up, is refused with a warning. For example, an entry that is not open
                // and not cleaned up gets a cleanup attempt and passes only if the cleaned-up flag
                // is now set; an open entry is refused without a cleanup attempt.
                if (!(l_fb_datenbank.p_db_ist_aufgeraeumt) || l_fb_datenbank.p_db_ist_geoeffnet) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////
                // Datenbank aus Liste entfernen ...

                pr_e_entfernt = false;
                // The list entry goes first, then the tree node; if removing the node fails, the
                // entry is already gone from the list.
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_entfernt = false; cls_statics.p_eigenschaften.p_fb_datenbanken.Remove(l_fb_datenbank); pr_e_entfernt = true; } catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_entfernt)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_e_bool = false;
                pr_e_bool = cls_code_treenode.p_f_tn_fb_datenbank_entfernen(l_fb_datenbank, cls_statics.p_eigenschaften.p_tn_fb_datenbanken);

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Makes sure the entry knows its ODS version: returns true at once when it is set,
        /// otherwise reads it from the entry and stores it. It sets only the version; the gbak and
        /// gfix methods derive the tools folder from it themselves.
        /// </summary>
        internal static bool p_f_client_library_definieren(cls_fb_datenbank l_fb_datenbank)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            string pr_v_meldung = null;

            decimal? pr_e_ods_version = default(decimal?);

            bool pr_f_ergebnis = false;

            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // ODS Version bereits bekannt ...
                if (l_fb_datenbank.p_fb_ods_version.HasValue) { pr_f_ergebnis = true; break; }

                pr_e_ods_version = null;
                // The reader gets the entry and a null path, the reverse of the call in
                // p_f_fb_datenbank_datei_informationen_auslesen.
                pr_e_ods_version = cls_code_fb_ods_version.p_f_ods_version_auslesen(l_fb_datenbank, null);

                if (!(pr_e_ods_version.HasValue))
                {
                    // In the lite version a missing ODS version ends the method with false,
                    // without a warning and without setting the stop flag.
                    if (cls_statics.p_eigenschaften.p_lite_version) { break; }

                    pr_v_meldung = string.Empty;
                    pr_v_meldung = "Die ODS Version konnte nicht ermittelt werden.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(pr_v_meldung, true, null);
                }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_ods_version.HasValue)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fb_datenbank.p_fb_ods_version = pr_e_ods_version;

                pr_f_ergebnis = true;
            }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        internal static bool p_f_ist_datenbank_alias(string l_datei)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            bool pr_f_ergebnis = false;

            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_i_counter = checked(pr_i_counter + 1);
                if (l_datei == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                if (l_datei.StartsWith("@")) { pr_f_ergebnis = true; }
            }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        /// <summary>
        /// Turns the entry's Database setting into a plain file path. When it begins with
        /// DataSource, the connection object's Database is preferred; if that is empty, the prefix
        /// and one more character are cut, so DataSource "localhost" and Database
        /// "localhost:C:\db\a.fdb" give "C:\db\a.fdb". Any other text is returned unchanged; if the
        /// stop flag ends the check, the result is the empty string.
        /// </summary>
        internal static string p_f_fb_db_datei_auslesen(cls_fb_datenbank l_fb_datenbank)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            string pr_v_datenbank = null;
            string pr_f_ergebnis = null;

            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            pr_f_ergebnis = string.Empty;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_v_datenbank = string.Empty;
                if (l_fb_datenbank.p_fb_connection_string_builder.Database.StartsWith(l_fb_datenbank.p_fb_connection_string_builder.DataSource))
                {
                    if (!(string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection.Database) )) { pr_v_datenbank = l_fb_datenbank.p_fb_connection.Database; }
                    else { pr_v_datenbank = l_fb_datenbank.p_fb_connection_string_builder.Database.Substring(checked(l_fb_datenbank.p_fb_connection_string_builder.DataSource.Length + 1)); }
                }
                else { pr_v_datenbank = l_fb_datenbank.p_fb_connection_string_builder.Database; }

                pr_f_ergebnis = pr_v_datenbank;
            }

            /////////////////////////////////////////////////////

            return pr_f_ergebnis;
        }

        internal static void p_v_fb_db_datei_analyse(cls_fb_datenbank l_fb_datenbank, string l_datei)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            int pr_i_counter = 0;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(l_datei)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                if (!(l_fb_datenbank.p_ist_datei) && !(l_fb_datenbank.p_ist_datenbank_alias))
                {
                    l_fb_datenbank.p_ist_datei = cls_dateisystem.p_f_ist_dateipfad(l_datei);
                    l_fb_datenbank.p_ist_datenbank_alias = p_f_ist_datenbank_alias(l_datei);
                }
                else if (l_fb_datenbank.p_ist_datei && l_fb_datenbank.p_ist_datenbank_alias)
                {
                    l_fb_datenbank.p_ist_datei = cls_dateisystem.p_f_ist_dateipfad(l_datei);
                    l_fb_datenbank.p_ist_datenbank_alias = p_f_ist_datenbank_alias(l_datei);
                }
            }
        }

        /// <summary>
        /// Creates a database file by starting isql.exe from the client library folder directly,
        /// typing a CREATE DATABASE statement into it, and checking afterwards that the file
        /// exists. It needs a non-empty tools folder; path, user and password come from the entry's
        /// connection string builder, and the page size from p_fb_page_size.
        /// </summary>
        private static bool pr_v_fb_datenbank_anlegen_ueber_isql(cls_fb_datenbank l_fb_datenbank)
        {
            //////////////////////
            cls_startwerte.p_v_default();
            //////////////////////

            Process pr_e_process = null;

            /////////////////////////////////////

            string pr_v_filename = null;
            string pr_e_command = null;
            string pr_v_ausgabe = null;

            /////////////////////////////////////

            int pr_i_exit_code = -1;
            int pr_i_counter = 0;
            int pr_i_counter_try = 0;

            bool pr_f_ergebnis = false;
            bool pr_e_bool = false;
            bool pr_e_datei_existiert = false;

            byte pr_i_schritt = 0;
            byte pr_i_schritt_min = 0;
            byte pr_i_schritt_max = 0;

            /////////////////////////////////////

            pr_f_ergebnis = false;

            pr_i_schritt_min = 1; pr_i_schritt_max = 1; for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                pr_i_counter = checked(pr_i_counter + 1);
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_i_counter = checked(pr_i_counter + 1);
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_client_library_ordner)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { pr_i_schritt_max = 0; }

            for (pr_i_schritt = pr_i_schritt_min; pr_i_schritt <= pr_i_schritt_max; pr_i_schritt++)
            {
                // An ODS version of exactly 11.2 calls cls_meldungen.p_v_todo, and the creation
                // then continues with the same steps.
                if (l_fb_datenbank.p_fb_ods_version == 11.2m)
                {
                    cls_meldungen.p_v_todo();
                }

                /////////////////////////////////
                // Programm ...

                pr_v_filename = null;
                // Adding a string to null yields the string in C#, so starting from null still
                // gives folder + "\isql.exe".
                pr_v_filename = pr_v_filename + l_fb_datenbank.p_fb_client_library_ordner;
                pr_v_filename = pr_v_filename + "\\" + "isql.exe";

                pr_e_process = null;
                pr_e_process = new Process();
                pr_e_process.StartInfo.FileName = pr_v_filename;
                pr_e_process.StartInfo.RedirectStandardInput = true;
                pr_e_process.StartInfo.RedirectStandardOutput = true;
                pr_e_process.StartInfo.CreateNoWindow = true;
                pr_e_process.StartInfo.UseShellExecute = false;

                pr_e_bool = false;
                // A failing Start is reported with try tag "1" and then as a check, ending the
                // method before the statement is sent.
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.Start(); pr_e_bool = true; }
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_e_command = string.Empty;
                pr_e_command = pr_e_command + "CREATE DATABASE ";
                // Each quoted value doubles its single quotes, as SQL requires inside a literal:
                // C:\db\o'b.fdb becomes 'C:\db\o''b.fdb', and null becomes ''. The page size
                // follows as a bare number, giving for example PAGE_SIZE 8192;.
                pr_e_command = pr_e_command + "'" + (l_fb_datenbank.p_fb_connection_string_builder.Database ?? string.Empty).Replace("'", "''") + "'";
                pr_e_command = pr_e_command + " USER ";
                pr_e_command = pr_e_command + "'" + (l_fb_datenbank.p_fb_connection_string_builder.UserID ?? string.Empty).Replace("'", "''") + "'";
                pr_e_command = pr_e_command + " PASSWORD ";
                pr_e_command = pr_e_command + "'" + (l_fb_datenbank.p_fb_connection_string_builder.Password ?? string.Empty).Replace("'", "''") + "'";
                pr_e_command = pr_e_command + " PAGE_SIZE ";
                pr_e_command = pr_e_command + l_fb_datenbank.p_fb_page_size;
                pr_e_command = pr_e_command + ";";

                /////////////////////////////////

                pr_e_bool = false;
                // QUIT; ends isql after the statement, so its output stream closes and ReadToEnd
                // can return.
                try { pr_i_counter_try = checked(pr_i_counter_try + 1); pr_e_bool = false; pr_e_process.StandardInput.WriteLine(pr_e_command); pr_e_process.StandardInput.WriteLine("QUIT;"); pr_e_bool = true; }
                catch (Exception pr_e_allg_exception) { cls_try.p_f_err(pr_e_allg_exception, true, true, false, string.Format("{0}", pr_i_counter_try)); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_bool)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                /////////////////////////////////

                pr_v_ausgabe = string.Empty;
                pr_v_ausgabe = pr_e_process.StandardOutput.ReadToEnd();
                pr_e_process.StandardInput.WriteLine("QUIT;");
                pr_e_process.WaitForExit();

                pr_i_exit_code = -1;
                pr_i_exit_code = pr_e_process.ExitCode;

                /////////////////////////////////
                // Datei existiert ?

                pr_e_datei_existiert = false;
                // Success rests on the file existing afterwards, not on the exit code; a missing
                // file is shown as a warning and reported.
                pr_e_datei_existiert = cls_dateisystem.p_f_datei_ordner_existiert(l_fb_datenbank.p_fb_connection_string_builder.Database, pc_enum.dateisystem_modus.datei, false);

                if (!(pr_e_datei_existiert)) { cls_msgbox.p_f_frm_msgbox_warnung_ok("Beim Anlegen der Datenbank ist ein Fehler aufgetreten.", true, null); }

                pr_i_counter = checked(pr_i_counter + 1);
                if (!(pr_e_datei_existiert)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err (true, true, false, string.Format("{0}", pr_i_counter)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                pr_f_ergebnis = true;
            }

            /////////////////////////////////////////////////////

            pr_e_process = cls_dispose.p_f_dispose_process(pr_e_process);

            pr_e_process = null;

            /////////////////////////////////////

            return pr_f_ergebnis;
        }
    }
}
