/*
 * Holds everything the program keeps for one registered Firebird database: the connection and its
 * string builder, the file-or-alias flags, the collections of schema objects read from the system
 * tables, the windows, tree nodes and menus that show them, and saved window geometry.
 * p_f_initialisieren must run first, because it creates the connection, builder, object
 * collections and lists that the other methods use, and it sets the connection defaults. Most
 * methods run their steps inside a single-pass for loop and leave it with break at the first
 * failure. They report failures through cls_stop.p_f_err into the shared stop flag
 * cls_statics.p_eigenschaften.p_stop, which also keeps later gated methods from running. The
 * *_aktualisieren methods read one kind of object into a new collection and publish it only if the
 * row loop ends without the stop flag being set. Backup, cleanup, repair and conversion refuse
 * alias databases and drive external command-line tools.
 */
using FirebirdSql.Data.FirebirdClient ;
using System ;
using System.Collections.Generic ;
using System.IO ;
using System.Windows.Forms ;

namespace ns_gartaria
{
    /// <summary>
    /// Datenbanken der gelisteten Alias auslesen
    /// </summary>
    [Serializable]
    internal class cls_fb_datenbank
    {
        /// <summary>
        /// Backing store of p_fb_connection_string_builder. p_f_initialisieren replaces it with a
        /// new builder, and p_f_connection_string_aktualisieren copies its values into the
        /// connection as a connection string.
        /// </summary>
        private FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder
        pr_fb_connection_string_builder = null;

        /// <summary>
        /// Backing store of p_fb_connection. p_f_initialisieren creates it without a connection
        /// string, and the string is assigned only later by p_f_connection_string_aktualisieren.
        /// </summary>
        private FirebirdSql.Data.FirebirdClient.FbConnection
        pr_fb_connection = null;

        /// <summary>
        /// File of the database. p_f_initialisieren sets it to the chosen file, or to its UNC form
        /// when the file sits on a mapped network drive. Backup, cleanup, repair and conversion
        /// reset it from the path that cls_code_fb_datenbank.p_f_fb_db_datei_auslesen returns.
        /// p_f_fb_db_ods_version_ermitteln refuses to run while it is null.
        /// </summary>
        internal System.IO.FileInfo p_db_datei_info
        {
            get;
            set;
        } = null;

        /// <summary>
        /// The getter reads Database from the stored builder before returning it, so a builder must
        /// have been stored first, either by p_f_initialisieren or by the setter.
        /// </summary>
        internal FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder p_fb_connection_string_builder
        {
            get
            {
                if ( string.IsNullOrEmpty ( pr_fb_connection_string_builder.Database ) )
                {
                    string ls_message_03_01 = string.Empty ;
                }
                return pr_fb_connection_string_builder;
            }
            set
            {
                pr_fb_connection_string_builder = value;
                if ( pr_fb_connection_string_builder != null )
                {
                    if ( string.IsNullOrEmpty ( pr_fb_connection_string_builder.Database ) )
                    {
                        string ls_message_03_02 = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Plain accessor over pr_fb_connection. The setter only replaces the reference; it neither
        /// closes nor disposes the previous connection.
        /// </summary>
        internal FirebirdSql.Data.FirebirdClient.FbConnection p_fb_connection
        {
            get
            {
                return ( pr_fb_connection ) ;
            }
            set
            {
                pr_fb_connection = value;
            }
        }

        /// <summary>
        /// Info reader bound to p_fb_connection. p_f_initialisieren creates one for the new
        /// connection. p_f_fb_db_verbindung_info builds a fresh one while the connection is open
        /// and sets this back to null when it is done.
        /// </summary>
        internal FirebirdSql.Data.FirebirdClient.FbDatabaseInfo p_fb_db_info
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Page size kept for this database. p_f_initialisieren sets it to 16384 in this property
        /// only; it is not written into the builder.
        /// </summary>
        internal int p_fb_page_size
        {
            get;
            set;
        } = 0;

        internal int p_fb_namen_max_laenge
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Stored on-disk structure version; null means no version is known.
        /// p_f_fb_db_ods_version_ermitteln fills it and derives the client library from it.
        /// p_f_ods_version_einstellen compares it with 11.2 in lite mode and clears it when it
        /// differs.
        /// </summary>
        internal System.Nullable<decimal> p_fb_ods_version
        {
            get
            {
                return ( pr_fb_ods_version ) ;
            }
            set
            {
                pr_fb_ods_version = value;
            }
        }

        /// <summary>
        /// This and the following object collections (user tables, views, domains, exceptions,
        /// functions, generators, procedures, roles, triggers) start null and are created empty by
        /// p_f_initialisieren. Each *_aktualisieren method swaps its collection for a newly built
        /// one.
        /// </summary>
        internal cls_fb_system_tabellen p_fb_system_tabellen
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Searched first, before views and system tables, when p_f_fb_trigger_aktualisieren
        /// resolves the relation name of a trigger.
        /// </summary>
        internal cls_fb_user_tabellen p_fb_user_tabellen
        {
            get;
            set;
        } = null;

        internal cls_fb_views p_fb_views
        {
            get;
            set;
        } = null;

        internal cls_fb_domains p_fb_domains
        {
            get;
            set;
        } = null;

        internal cls_fb_exceptions p_fb_exceptions
        {
            get;
            set;
        } = null;

        internal cls_fb_functions p_fb_functions
        {
            get;
            set;
        } = null;

        internal cls_liste_fb_generatoren p_fb_generatoren
        {
            get;
            set;
        } = null;

        internal cls_fb_procedures p_fb_procedures
        {
            get;
            set;
        } = null;

        internal cls_fb_roles p_fb_roles
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Replaced by p_f_fb_trigger_aktualisieren. p_f_fb_db_trennen_komplett empties it through
        /// pr_f_datenbank_objekte_schliessen.
        /// </summary>
        internal cls_liste_fb_triggers p_fb_triggers
        {
            get;
            set;
        } = null;

        internal cls_text_liste p_liste_sql_strings
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Windows belonging to this database. Dispose(true) closes each entry that is non-null and
        /// visible.
        /// </summary>
        internal cls_liste_fenster p_liste_fenster
        {
            get;
            set;
        } = null;

        internal cls_csv_import p_csv_import
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Main window of this database. Each open in p_f_db_oeffnen_und_anzeigen_teil_02 or
        /// pr_f_db_oeffnen_und_anzeigen replaces it with a new instance. Dispose closes it while
        /// visible and then drops the reference.
        /// </summary>
        internal frm_datenbank p_frm_datenbank
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Created on first use by p_f_direktfenster_initialisieren and reused on later calls.
        /// Dispose closes it while visible and drops the reference.
        /// </summary>
        internal frm_direkteingabe p_frm_direktfenster
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Replaced by a new window on every call to p_f_schnellansicht_initialisieren.
        /// </summary>
        internal frm_schnellansicht p_frm_schnellansicht
        {
            get;
            set;
        } = null;

        internal cls_ini_fb_datenbank_definition p_ini_datenbank_definition
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Tree nodes for the database and its object groups. p_f_fb_datenbank_aktualisieren clears
        /// the window's tree and drops the system table, user table and view nodes before it
        /// rebuilds them.
        /// </summary>
        internal System.Windows.Forms.TreeNode p_tn_fb_datenbank
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_system_tabellen
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_user_tabellen
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_views
        {
            get;
            set;
        } = null;
            
        internal TreeNode p_tn_fb_domains
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_exceptions
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_funktions
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_generatoren
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_procedures
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_roles
        {
            get;
            set;
        } = null;

        internal TreeNode p_tn_fb_triggers
        {
            get;
            set;
        } = null;

        internal System.Windows.Forms.ContextMenuStrip p_km_fb_datenbank
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Menu strip built by cls_menue_leisten when the database window opens. It is installed as
        /// the window's MainMenuStrip in place of the previous one.
        /// </summary>
        internal System.Windows.Forms.MenuStrip p_ml_fb_datenbank
        {
            get;
            set;
        } = null;

        /// <summary>
        /// p_f_connection_string_aktualisieren uses this as the Database value when the builder
        /// holds only the dummy.FDB placeholder.
        /// </summary>
        internal string p_fb_alias
        {
            get;
            set;
        } = null;

        internal string p_fb_connection_typ
        {
            get;
            set;
        } = null;

        internal string p_fb_host
        {
            get;
            set;
        } = null;

        internal string p_info
        {
            get;
            set;
        } = null;

        internal string p_sql_log_datei
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Folder of the client library chosen by p_f_fb_db_ods_version_ermitteln.
        /// pr_f_fb_gbak_datei_info looks for gbak.exe directly in this folder, so a backup needs it
        /// to be set first.
        /// </summary>
        internal string p_fb_client_library_ordner
        {
            get;
            set;
        } = null;

        internal string p_fb_server_version
        {
            get;
            set;
        } = null;

        internal string p_fb_user_id_bck
        {
            get;
            set;
        } = null;

        internal string p_fb_password_bck
        {
            get;
            set;
        } = null;

        internal string p_fb_client_engine
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Relation names of triggers whose table was not found in any table collection during
        /// p_f_fb_trigger_aktualisieren. Only p_f_initialisieren replaces this list, so names from
        /// repeated trigger refreshes pile up in it.
        /// </summary>
        internal System.Collections.Generic.List<string> p_liste_unbenutzte_trigger
        {
            get;
            set;
        } = null;

        internal nint p_fbclient_module
        {
            get;
            set;
        } = IntPtr.Zero;

        internal nint p_fbclient_engine_module
        {
            get;
            set;
        } = IntPtr.Zero;

        internal nint p_fbclient_ib_util_module
        {
            get;
            set;
        } = IntPtr.Zero;

        private System.Nullable<decimal>
        pr_fb_ods_version = null;
        
        /// <summary>
        /// Backing field of p_db_ist_geoeffnet. It is kept separate so that the setter can also
        /// clear p_db_ist_aufgeraeumt.
        /// </summary>
        private bool
        pr_db_ist_geoeffnet = false;

        /// <summary>
        /// Position and size pairs for the database window, direct input window, quick view and
        /// column view. p_f_initialisieren replaces each with a new two-element array whose values
        /// start at zero.
        /// </summary>
        internal int[] p_frm_datenbank_position
        {
            get;
            set;
        } = null;

        internal int[] p_frm_datenbank_groesse
        {
            get;
            set;
        } = null;

        internal int[] p_frm_direkteingabe_position
        {
            get;
            set;
        } = null;

        internal int[] p_frm_direkteingabe_groesse
        {
            get;
            set;
        } = null;

        internal int[] p_frm_schnellansicht_position
        {
            get;
            set;
        } = null;

        internal int[] p_frm_schnellansicht_groesse
        {
            get;
            set;
        } = null;

        internal int[] p_frm_schnellansicht_schieber_pos
        {
            get;
            set;
        } = null;

        internal int[] p_frm_spalte_position
        {
            get;
            set;
        } = null;

        internal int[] p_frm_spalte_groesse
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Set true by the constructor. In this class the only other write is the
        /// p_db_ist_geoeffnet setter, which sets it false when the database is marked open.
        /// </summary>
        internal bool p_db_ist_aufgeraeumt
        {
            get;
            set;
        } = false;
        
        internal bool p_fb_db_war_geoeffnet
        {
            get;
            set;
        } = false;

        /// <summary>
        /// p_f_initialisieren sets this and p_fb_anwender_ist_berechtigt to true for every database
        /// it prepares.
        /// </summary>
        internal bool p_fb_anwender_daten_speichern
        {
            get;
            set;
        } = false;

        internal bool p_fb_anwender_ist_berechtigt
        {
            get;
            set;
        } = false;

        internal bool p_fbclient_entladen
        {
            get;
            set;
        } = false;

        /// <summary>
        /// Whether the database is addressed by a file path. p_f_initialisieren computes this and
        /// p_ist_datenbank_alias only while both are still false, so values set before the call are
        /// kept.
        /// </summary>
        internal bool p_ist_datei
        {
            get;
            set;
        } = false;

        /// <summary>
        /// When true, backup, cleanup, repair and conversion end with a warning, because each of
        /// them needs the full file path.
        /// </summary>
        internal bool p_ist_datenbank_alias
        {
            get;
            set;
        } = false;

        /// <summary>
        /// Setting true also marks the database as not cleaned up. Setting false leaves
        /// p_db_ist_aufgeraeumt unchanged.
        /// </summary>
        internal bool p_db_ist_geoeffnet
        {
            get
            {
                return ( pr_db_ist_geoeffnet ) ;
            }
            set
            {
                pr_db_ist_geoeffnet = value;
                if ( value == true )
                {
                    p_db_ist_aufgeraeumt = false;
                }
            }
        }

        internal pc_enum.rechner_typ p_en_rechner_typ
        {
            get;
            set;
        } = pc_enum.rechner_typ.none;

        /// <summary>
        /// Only marks the object as cleaned up. Connection, builder and collections stay null until
        /// p_f_initialisieren runs.
        /// </summary>
        internal cls_fb_datenbank ( )
        {
            p_db_ist_aufgeraeumt = true;
        }

        /// <summary>
        /// Commands and transactions registered against this database. p_f_fb_db_intern_bereinigen
        /// cancels and disposes the commands, disposes the transactions and empties both lists.
        /// p_f_initialisieren replaces both with empty lists.
        /// </summary>
        internal System.Collections.Generic.List<FbCommand> l_liste_fb_commands
        {
            get;
            set;
        } = null;

        internal System.Collections.Generic.List<FbTransaction> l_liste_fb_transactions
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Prepares the object for a database given by file info. It builds a new connection,
        /// builder, info reader and empty object collections, decides whether the path is a file or
        /// an alias, handles network locations and applies the connection defaults. Every rejected
        /// case shows a warning and reports through cls_stop.p_f_err. The method returns true only
        /// if the main block runs to its last statement.
        /// </summary>
        internal bool p_f_initialisieren ( System.IO.FileInfo l_db_file_info )
        {
            cls_startwerte.p_v_default ( );
            string ls_message_01_01 = null;
            System.Net.IPAddress [  ] l_arr_ip_addresses = null;
            System.Net.IPHostEntry l_ip_host_entry = null;
            System.IO.DriveInfo l_drive_info = null;
            System.IO.DriveType l_drive_type = System.IO.DriveType.Unknown;
            byte [  ] l_arr_byte_ip_adress = null;
            string ls_log_server = null;
            string ls_path_buffer_01_03_unc = null;
            int li_pos_1 = 0;
            bool lb_back_01_01 = false;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            // Single-pass loop: i1 starts at 1 and is compared with a variable that holds 1, so
            // the body runs once and break works as an early exit. The same pattern, with
            // differently named variables, structures the methods below.
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                // li_stelle numbers the checks in order and becomes part of the error text. Here
                // this converts through the default ToString to the type name, so a failure of
                // this first check reports "ns_gartaria.cls_fb_datenbank - 1".
                li_stelle = checked ( li_stelle + 1 );
                if ( l_db_file_info == null )
                {
                    // A null file info is reported. The value returned by cls_stop.p_f_err is
                    // stored in the shared stop flag, which the next line reads.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( false, false, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            // A stop flag that is set, either by the check above or by earlier work, zeroes
            // lby_then_01_01. The main loop compares i2 with it, so it does not run at all and the
            // method returns false.
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                // Every run starts from new, empty command and transaction lists. Old entries are
                // not disposed here; p_f_fb_db_intern_bereinigen is the method that disposes
                // registered commands and transactions.
                l_liste_fb_commands = null;
                l_liste_fb_commands = new System.Collections.Generic.List<FbCommand> ( );

                l_liste_fb_transactions = null;
                l_liste_fb_transactions = new System.Collections.Generic.List<FbTransaction> ( );

                p_fb_connection = null;
                // The new connection has no connection string yet.
                // p_f_connection_string_aktualisieren later copies the builder's string into it.
                p_fb_connection = new FirebirdSql.Data.FirebirdClient.FbConnection ( );

                int li_var_01 = p_fb_connection.ConnectionTimeout;
                li_var_01 = p_fb_connection.PacketSize;
                
                p_fb_connection_string_builder = null;
                // Fresh builder with library defaults. The file path and the fixed settings
                // further down are written into it.
                p_fb_connection_string_builder = new FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder ( );

                string ls_var_01 = p_fb_connection_string_builder.Charset;
                ls_var_01 = p_fb_connection_string_builder.ClientLibrary;
                int li_var_02 = p_fb_connection_string_builder.ConnectionLifeTime;
                li_var_01 = p_fb_connection_string_builder.ConnectionTimeout;
                li_var_01 = p_fb_connection_string_builder.Dialect;
                li_var_01 = p_fb_connection_string_builder.FetchSize;
                bool lb_var_01 = p_fb_connection_string_builder.Pooling;
                li_var_01 = p_fb_connection_string_builder.MinPoolSize;
                li_var_01 = p_fb_connection_string_builder.MaxPoolSize;
                li_var_01 = p_fb_connection_string_builder.PacketSize;
                li_var_01 = p_fb_connection_string_builder.Port;
                FirebirdSql.Data.FirebirdClient.FbServerType en_var_01 = p_fb_connection_string_builder.ServerType;
                ls_var_01 = p_fb_connection_string_builder.Database;
                ls_var_01 = p_fb_connection_string_builder.DataSource;
                ls_var_01 = p_fb_connection_string_builder.UserID;
                ls_var_01 = p_fb_connection_string_builder.Password;

                ls_var_01 = p_fb_alias;
                ls_var_01 = p_fb_connection_typ;
                ls_var_01 = p_fb_host;
                System.Nullable<decimal> nd_var_01 = p_fb_ods_version;
                li_var_01 = p_fb_namen_max_laenge;
                li_var_01 = p_fb_page_size;

                p_fb_db_info = null;
                // The info reader is bound to the new connection here, before any connection
                // string exists. p_f_fb_db_verbindung_info creates its own reader whenever it
                // needs data.
                p_fb_db_info = new FirebirdSql.Data.FirebirdClient.FbDatabaseInfo ( p_fb_connection );
                
                p_fb_system_tabellen = null;
                // All object collections start empty. The *_aktualisieren methods and the database
                // reader fill them later.
                p_fb_system_tabellen = new cls_fb_system_tabellen ( );

                p_fb_user_tabellen = null;
                p_fb_user_tabellen = new cls_fb_user_tabellen ( );

                p_fb_views = null;
                p_fb_views = new cls_fb_views ( );

                p_fb_domains = null;
                p_fb_domains = new cls_fb_domains ( );

                p_fb_exceptions = null;
                p_fb_exceptions = new cls_fb_exceptions ( );

                p_fb_functions = null;
                p_fb_functions = new cls_fb_functions ( );

                p_fb_generatoren = null;
                p_fb_generatoren = new cls_liste_fb_generatoren ( );

                p_fb_procedures = null;
                p_fb_procedures = new cls_fb_procedures ( );

                p_fb_roles = null;
                p_fb_roles = new cls_fb_roles ( );

                p_fb_triggers = null;
                p_fb_triggers = new cls_liste_fb_triggers ( );

                p_liste_sql_strings = null;
                p_liste_sql_strings = new cls_text_liste ( );

                p_liste_fenster = null;
                p_liste_fenster = new cls_liste_fenster ( );

                p_liste_unbenutzte_trigger = null;
                // The only place in this class where the list of unresolved trigger relations is
                // reset.
                p_liste_unbenutzte_trigger = new System.Collections.Generic.List<string> ( );

                // The file/alias classification runs only when neither flag is set yet, so a
                // caller that already marked the entry keeps its choice. With both flags false and
                // a file info given, both helper tests run on the full path.
                if ( p_ist_datei == false && p_ist_datenbank_alias == false )
                {
                    p_ist_datei = false;
                    p_ist_datenbank_alias = false;
                    if ( l_db_file_info != null )
                    {
                        p_ist_datei = cls_dateisystem.p_f_ist_dateipfad ( l_db_file_info.FullName );
                        p_ist_datenbank_alias = cls_code_fb_datenbank.p_f_ist_datenbank_alias ( l_db_file_info.FullName );
                    }
                }

                p_ini_datenbank_definition = null;
                p_ini_datenbank_definition = new cls_ini_fb_datenbank_definition ( );

                // The path handling below applies only to file databases. An alias skips straight
                // to the connection defaults and leaves Database as the builder has it.
                if ( p_ist_datei == true && l_db_file_info != null )
                {
                    p_db_datei_info = null;
                    p_db_datei_info = l_db_file_info;

                    p_fb_connection_string_builder.Database = "";
                    // FileInfo.FullName is an absolute path, so the builder gets a rooted path
                    // even when the caller passed a relative one.
                    p_fb_connection_string_builder.Database = l_db_file_info.FullName;

                    l_drive_info = null;
                    l_drive_type = System.IO.DriveType.Unknown;
                    // A path starting with two backslashes is a UNC share and counts as network
                    // without asking the system. Any other path asks DriveInfo for the type of its
                    // root, for example C:\ for C:\data\x.fdb.
                    if ( p_fb_connection_string_builder.Database.StartsWith ( "\\\\" ) == true )
                    {
                        l_drive_type = System.IO.DriveType.Network;
                    }
                    else
                    {
                        l_drive_info = new System.IO.DriveInfo ( Convert.ToString ( p_db_datei_info.Directory.Root ) );
                        l_drive_type = l_drive_info.DriveType;
                    }
                    ls_path_buffer_01_03_unc = "";
                    ls_path_buffer_01_03_unc = p_db_datei_info.FullName;
                    // On a network drive, a mapped drive letter is translated into its UNC form
                    // through cls_code_netzwerk. An empty result means the mapping could not be
                    // resolved; the user is warned and the failure is reported.
                    if ( l_drive_type == System.IO.DriveType.Network )
                    {
                        if ( p_fb_connection_string_builder.Database.StartsWith ( "\\\\" ) == false )
                        {
                            ls_path_buffer_01_03_unc = cls_code_netzwerk.p_f_path_to_unc ( p_db_datei_info.FullName );
                            if ( string.IsNullOrEmpty ( ls_path_buffer_01_03_unc ) == true )
                            {
                                ls_message_01_01 = string.Empty;
                                ls_message_01_01 += "Beim Initialisieren dieser Datenbank ist ein Fehler aufgetreten:" + Environment.NewLine;
                                ls_message_01_01 += p_fb_connection_string_builder.Database;
                                cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_01_01, true, null );
                            }

                            // If the report sets the stop flag, the break leaves the whole main
                            // loop, so the defaults below are skipped and the method returns
                            // false.
                            li_stelle = checked ( li_stelle + 1 );
                            if ( string.IsNullOrEmpty ( ls_path_buffer_01_03_unc ) == true )
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                            }
                            if ( cls_statics.p_eigenschaften.p_stop == true )
                            {
                                break;
                            }

                        }
                        // From here on the file is addressed by its UNC path: the local file info,
                        // p_db_datei_info and the builder's Database are all switched to it.
                        if ( ls_path_buffer_01_03_unc.StartsWith ( "\\\\" ) == true )
                        {
                            l_db_file_info = null;
                            l_db_file_info = new System.IO.FileInfo ( ls_path_buffer_01_03_unc );

                            p_db_datei_info = null;
                            p_db_datei_info = l_db_file_info;

                            p_fb_connection_string_builder.Database = "";
                            p_fb_connection_string_builder.Database = l_db_file_info.FullName;

                            ls_log_server = string.Empty;
                            // The host name is the text between the two leading backslashes and
                            // the next backslash. For \\srv\share\db.fdb, Substring(2) gives
                            // srv\share\db.fdb, IndexOf finds the backslash at 3, and Substring(0,
                            // 3) yields srv.
                            ls_log_server = ls_path_buffer_01_03_unc.Substring ( 2 );
                            li_pos_1 = 0;
                            li_pos_1 = ls_log_server.IndexOf ( "\\" );
                            ls_log_server = ls_log_server.Substring ( 0, li_pos_1 );

                            l_ip_host_entry = null;
                            l_arr_ip_addresses = null;
                            // DNS lookup of that host. A lookup that throws is logged and treated
                            // as an empty address list, which then fails the one-address check
                            // below.
                            try
                            {
                                l_ip_host_entry = System.Net.Dns.GetHostEntry ( ls_log_server );
                                l_arr_ip_addresses = System.Net.Dns.GetHostAddresses ( ls_log_server );
                            }
                            catch ( System.Exception ex_08 )
                            {
                                cls_try.p_f_err ( ex_08, true, true, false, this + " - " + li_stelle );
                                l_arr_ip_addresses = new System.Net.IPAddress [ 0 ];
                            }
                            // Exactly one address is required. Zero addresses, or several (for
                            // example one IPv4 and one IPv6 entry), produce the warning and the
                            // failure report.
                            if ( l_arr_ip_addresses.Length != 1 )
                            {
                                ls_message_01_01 = string.Empty;
                                ls_message_01_01 += "Beim Initialisieren dieser Datenbank ist ein Fehler aufgetreten:" + Environment.NewLine;
                                ls_message_01_01 += p_fb_connection_string_builder.Database;
                                cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_01_01, true, null );
                            }

                            li_stelle = checked ( li_stelle + 1 );
                            if ( l_arr_ip_addresses.Length != 1 )
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                            }
                            if ( cls_statics.p_eigenschaften.p_stop == true )
                            {
                                break;
                            }

                            l_arr_byte_ip_adress = null;
                            // The loop leaves the bytes of the last address in the array; under
                            // the one-address rule above, that is the only address.
                            foreach ( System.Net.IPAddress l_item_find in l_arr_ip_addresses )
                            {
                                l_arr_byte_ip_adress = l_item_find.GetAddressBytes ( );
                            }

                            // This test has the same condition as the enclosing block, on a string
                            // that has not changed since, so every path that gets here shows the
                            // refusal text. A database file on a share cannot be registered this
                            // way, and the user is pointed to the create-database function.
                            if ( ls_path_buffer_01_03_unc.StartsWith ( "\\\\" ) == true )
                            {
                                ls_message_01_01 = string.Empty;
                                ls_message_01_01 = ls_message_01_01 + "Die gewählte Datei ist keine lokale Datei." + Environment.NewLine;
                                ls_message_01_01 = ls_message_01_01 + "Diese Datenbank Datei kann auf diese Weise nicht registriert werden." + Environment.NewLine;
                                ls_message_01_01 = ls_message_01_01 + "Verwenden Sie bitte die Funktion \"" + "Datenbank erstellen ..." + "\"" + Environment.NewLine;
                                ls_message_01_01 = ls_message_01_01 + "Die Registrierung wird angebrochen.";
                                cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_01_01, true, null );
                            }

                            li_stelle = checked ( li_stelle + 1 );
                            if ( ls_path_buffer_01_03_unc.StartsWith ( "\\\\" ) == true )
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                            }
                            if ( cls_statics.p_eigenschaften.p_stop == true )
                            {
                                break;
                            }

                        }// ls_path_buffer_01_03_unc.StartsWith ( "\\\\" )
                    }
                }

                // Connection defaults for every database that reaches this point, file or alias:
                // WIN1252 character set, SQL dialect 3, a pool of 0 to 100 connections, packet
                // size 8192 and port 3050, the standard Firebird server port.
                p_fb_connection_string_builder.Charset = "WIN1252";
                p_fb_connection_string_builder.Dialect = 3;
                p_fb_connection_string_builder.FetchSize = 32762;
                p_fb_connection_string_builder.MinPoolSize = 0;
                p_fb_connection_string_builder.MaxPoolSize = 100;
                p_fb_connection_string_builder.PacketSize = 8192;
                p_fb_connection_string_builder.Pooling = true;
                p_fb_connection_string_builder.Port = 3050;

                // The server type is set to Embedded. p_f_connection_string_aktualisieren fills in
                // localhost and the port only for the Default type, so those fallbacks apply only
                // if the type is changed to Default later.
                p_fb_connection_string_builder.ServerType = FirebirdSql.Data.FirebirdClient.FbServerType.Embedded;
                p_fb_page_size = 16384;

                p_fb_anwender_daten_speichern = true;
                p_fb_anwender_ist_berechtigt = true;

                try
                {
                }
                catch
                {
                }

                // The geometry pairs for the three windows and the column view are reset to new
                // two-element arrays with both values at zero.
                p_frm_datenbank_position = null;
                p_frm_datenbank_position = new int[ 2 ];
                p_frm_datenbank_groesse = null;
                p_frm_datenbank_groesse = new int[ 2 ];

                p_frm_direkteingabe_position = null;
                p_frm_direkteingabe_position = new int[ 2 ];
                p_frm_direkteingabe_groesse = null;
                p_frm_direkteingabe_groesse = new int[ 2 ];

                p_frm_schnellansicht_position = null;
                p_frm_schnellansicht_position = new int[ 2 ];
                p_frm_schnellansicht_groesse = null;
                p_frm_schnellansicht_groesse = new int[ 2 ];
                p_frm_schnellansicht_schieber_pos = null;
                p_frm_schnellansicht_schieber_pos = new int[ 2 ];

                p_frm_spalte_position = null;
                p_frm_spalte_position = new int[ 2 ];
                p_frm_spalte_groesse = null;
                p_frm_spalte_groesse = new int[ 2 ];

                // Reached only when no break fired, so true means every step of the main block
                // ran.
                lb_back_01_01 = true;

            }
            lby_then_02_01 = 0;
            // The lookup results are dropped whether the block finished or left early.
            l_arr_ip_addresses = null;
            l_ip_host_entry = null;
            l_drive_info = null;
            l_arr_byte_ip_adress = null;

            return ( lb_back_01_01 ) ;
        }

        /// <summary>
        /// Public entry point: runs the full cleanup through Dispose(true), then tells the garbage
        /// collector not to run a finalizer for this object.
        /// </summary>
        public void Dispose ( )
        {
            cls_startwerte.p_v_default ( );
            Dispose ( true );
            GC.SuppressFinalize ( this );
        }

        /// <summary>
        /// Closes the windows that belong to this database, then drops the references to its three
        /// own windows. Windows are closed only when l_disposing is true, but the references are
        /// cleared in every case.
        /// </summary>
        protected virtual void Dispose ( bool l_disposing )
        {
            cls_startwerte.p_v_default ( );

            Form l_frm_datenbank_01 = null;
            int li_count_0001 = 0;
            int li_count_tab_fenster = 0;
            int li_close_01 = 0;

            if ( l_disposing == true )
            {
                // Every entry in p_liste_fenster that is non-null and visible is closed; null and
                // hidden entries are skipped. A Close that throws is logged, and the loop
                // continues with the next window.
                li_count_0001 = p_liste_fenster.Count;

                if ( li_count_0001 > 0 )
                {
                    li_count_tab_fenster = 0;
                    for ( int li_index_tab_fenster = 0; li_index_tab_fenster < li_count_0001; li_index_tab_fenster++ )
                    {
                        l_frm_datenbank_01 = null;
                        l_frm_datenbank_01 = p_liste_fenster [ li_index_tab_fenster ];
                        if ( l_frm_datenbank_01 == null )
                        {
                            continue;
                        }
                        if ( l_frm_datenbank_01.Visible == false )
                        {
                            continue;
                        }
                        try
                        {
                            // li_close_01 counts close attempts across all four steps, and its
                            // value is the only context passed to the error log. For example, a
                            // failure on the third attempt logs "3".
                            li_close_01 = checked ( li_close_01 + 1 );
                            l_frm_datenbank_01.Close ( );
                        }
                        catch ( System.Exception ex_09 )
                        {
                            cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_close_01 ) );
                        }
                    }
                    li_count_tab_fenster = 0;
                }

                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                }

                // The database window, the direct input window and the quick view are each closed
                // only while visible. A hidden or null window is left as it is.
                if ( p_frm_datenbank != null )
                {
                    if ( p_frm_datenbank.Visible == true )
                    {
                        try
                        {
                            li_close_01 = checked ( li_close_01 + 1 );
                            p_frm_datenbank.Close ( );
                        }
                        catch ( System.Exception ex_09 )
                        {
                            cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_close_01 ) );
                        }
                    }
                }

                if ( p_frm_direktfenster != null )
                {
                    if ( p_frm_direktfenster.Visible == true )
                    {
                        try
                        {
                            li_close_01 = checked ( li_close_01 + 1 );
                            p_frm_direktfenster.Close ( );
                        }
                        catch ( System.Exception ex_09 )
                        {
                            cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_close_01 ) );
                        }
                    }
                }

                if ( p_frm_schnellansicht != null )
                {
                    if ( p_frm_schnellansicht.Visible == true )
                    {
                        try
                        {
                            li_close_01 = checked ( li_close_01 + 1 );
                            p_frm_schnellansicht.Close ( );
                        }
                        catch ( System.Exception ex_09 )
                        {
                            cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_close_01 ) );
                        }
                    }
                }

            }

            // The references are cleared even when l_disposing is false, so no window of this
            // database is reachable from here afterwards.
            l_frm_datenbank_01 = null;
            p_frm_datenbank = null;
            p_frm_direktfenster = null;
            p_frm_schnellansicht = null;

        }// protected virtual void Dispose ( bool l_disposing )

        /// <summary>
        /// Completes missing builder values and copies the builder's connection string into
        /// p_fb_connection. A null connection or builder is not treated as an error: the method
        /// then returns true without changing anything.
        /// </summary>
        internal bool p_f_connection_string_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 1;

            lb_back_01_01 = false;

            byte lby_then_01_02 = 1;
            // Empty first pass: only a stop flag that is already set on entry can keep the main
            // block from running.
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                if ( p_fb_connection == null )
                {
                    lb_back_01_01 = true;
                    break;
                }

                if ( p_fb_connection_string_builder == null )
                {
                    lb_back_01_01 = true;
                    break;
                }

                // For the Default server type, an empty data source becomes localhost.
                if ( p_fb_connection_string_builder.ServerType == FirebirdSql.Data.FirebirdClient.FbServerType.Default )
                {
                    if ( string.IsNullOrEmpty ( p_fb_connection_string_builder.DataSource ) == true )
                    {
                        p_fb_connection_string_builder.DataSource = "localhost";
                    }
                }
                // An empty Database becomes the placeholder dummy.FDB, and the placeholder is then
                // replaced by p_fb_alias when an alias is set. For example, Database "" with alias
                // "lager" ends as "lager"; with no alias it stays "dummy.FDB".
                if ( string.IsNullOrEmpty ( p_fb_connection_string_builder.Database ) == true )
                {
                    p_fb_connection_string_builder.Database = "dummy.FDB";
                }
                if ( p_fb_connection_string_builder.Database == "dummy.FDB" )
                {
                    if ( string.IsNullOrEmpty ( p_fb_alias ) == false )
                    {
                        p_fb_connection_string_builder.Database = p_fb_alias;
                    }
                }
                // Port 0 is replaced by 3050 only for the Default server type; other types keep
                // their port.
                if ( p_fb_connection_string_builder.ServerType == FirebirdSql.Data.FirebirdClient.FbServerType.Default )
                {
                    if ( p_fb_connection_string_builder.Port == 0 )
                    {
                        p_fb_connection_string_builder.Port = 3050;
                    }
                }
                
                try
                {
                    li_error_01_01 = checked ( li_error_01_01 + 1 );
                    lb_test_01 = false;
                    // The connection string is rebuilt from all current builder values. If the
                    // assignment throws, the exception is logged, lb_test_01 stays false and the
                    // failure is reported below.
                    p_fb_connection.ConnectionString = p_fb_connection_string_builder.ConnectionString;
                    lb_test_01 = true;
                }
                catch ( System.Exception ex_08 )
                {
                    cls_try.p_f_err ( ex_08, true, true, false, this + " - " + li_error_01_01 );
                }
                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Opens the database through pr_f_db_oeffnen_und_anzeigen_teil_01 on this object and
        /// reports a failed call under number 1. Unlike the gated methods it runs even when the
        /// stop flag is set on entry, but it then returns false, because the check after the call
        /// still sees the flag.
        /// </summary>
        internal bool p_f_fb_db_connection_open_first ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                lb_test_01 = false;
                lb_test_01 = pr_f_db_oeffnen_und_anzeigen_teil_01 ( this );

                li_error_01_01 = checked ( li_error_01_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_error_01_01 );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_01_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Same steps as p_f_fb_db_connection_open_first: it also calls
        /// pr_f_db_oeffnen_und_anzeigen_teil_01 with this object and returns the outcome the same
        /// way.
        /// </summary>
        internal bool p_f_fb_db_anmelden_als ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                lb_test_01 = false;
                lb_test_01 = pr_f_db_oeffnen_und_anzeigen_teil_01 ( this );

                li_error_01_01 = checked ( li_error_01_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_error_01_01 );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_01_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Disconnects completely and forgets part of the schema that was read. It closes the
        /// connection through cls_code_fb_verbindung, clears the table, view, trigger and generator
        /// collections, then updates the tree node colours. A failure in one step skips the steps
        /// after it.
        /// </summary>
        internal bool p_f_fb_db_trennen_komplett ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                lb_test_01 = false;
                lb_test_01 = cls_code_fb_verbindung.p_f_fb_connection_komplett_schliessen_v2 ( this, true );

                li_error_01_01 = checked ( li_error_01_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_error_01_01 );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_test_01 = false;
                // The collections are emptied only after the connection was closed. Domains,
                // exceptions, functions, procedures and roles keep their entries.
                lb_test_01 = pr_f_datenbank_objekte_schliessen ( );

                li_error_01_01 = checked ( li_error_01_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_error_01_01 );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The node colours are adjusted only after both steps above succeeded.
                cls_code_treenode.p_v_tn_backgroundcolor_einstellen ( this );

                lb_back_01_01 = true;
            }
            lby_then_01_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Removes the registration of this database by delegating to cls_code_fb_datenbank, and
        /// turns a false result into a reported failure.
        /// </summary>
        internal bool p_f_fb_db_registrierung_entfernen ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                lb_test_01 = false;
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_registrierung_entfernen ( this );

                li_error_01_01 = checked ( li_error_01_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_error_01_01 );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_01_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Creates a gbak backup of this database in a new time-stamped subfolder of the configured
        /// backup folder. Three single-pass blocks run in order: the folder setting must be
        /// present; the database must resolve to a file that is not an alias, and the backup folder
        /// must exist; then the subfolder is created and pr_f_fb_db_backup writes the file. On
        /// success the user is shown the backup file path.
        /// </summary>
        internal bool p_f_fb_db_backup_erstellen_neu ( )
        {
            cls_startwerte.p_v_default ( );
            string ls_db_backup_datei_name_01 = null;
            string ls_file_name_current_01 = null;
            string ls_database_backup_folder_01 = null;
            string ls_message_error_01 = null;
            bool lb_back_01_01 = false;
            bool lb_test_02 = false;
            bool lb_test_dir_01 = false;
            int li_stelle = 0;
            byte lby_then_01_01 = 1;

            lb_back_01_01 = false;

            byte lby_then_03_01 = 1;
            for ( byte i3 = 1; i3 == lby_then_03_01; i3++ )
            {
                li_stelle = checked ( li_stelle + 1 );
                // An empty backup folder setting stops everything before the database is touched.
                // In this method the error texts carry only the check number, not the type name.
                if ( string.IsNullOrEmpty ( cls_statics.p_eigenschaften.p_ini_backup_ordner ) == true )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            lby_then_03_01 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_03_02 = 1;
            for ( byte i4 = 1; i4 == lby_then_01_01; i4++ )
            {
                ls_file_name_current_01 = string.Empty;
                // The database file path comes from cls_code_fb_datenbank. p_db_datei_info is
                // replaced with the file info for that path, so the property changes even if later
                // checks fail.
                ls_file_name_current_01 = cls_code_fb_datenbank.p_f_fb_db_datei_auslesen ( this );

                li_stelle = checked ( li_stelle + 1 );
                if ( string.IsNullOrEmpty ( ls_file_name_current_01 ) )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                p_db_datei_info = null;
                p_db_datei_info = cls_dateisystem.p_f_datei_info ( ls_file_name_current_01 );

                li_stelle = checked ( li_stelle + 1 );
                if ( p_db_datei_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The alias flag is read right after p_v_fb_db_datei_analyse has run on the same
                // path. An alias gets a warning and is reported as a failure, because the backup
                // needs the full file path.
                cls_code_fb_datenbank.p_v_fb_db_datei_analyse ( this, ls_file_name_current_01 );
                if ( p_ist_datenbank_alias )
                {
                    ls_message_error_01 = string.Empty;
                    ls_message_error_01 = ls_message_error_01 + "Die Funktionen 'Backup' kann nur ausgeführt werden," + Environment.NewLine;
                    ls_message_error_01 = ls_message_error_01 + "wenn der vollständige Pfad zur Datenbank Datei bekannt ist." + Environment.NewLine;
                    ls_message_error_01 = ls_message_error_01 + "Die aktuelle Datenbank ist über ein 'Alias' angegeben.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_error_01, true, null );
                }

                li_stelle = checked ( li_stelle + 1 );
                if ( p_ist_datenbank_alias )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                ls_message_error_01 = string.Empty;
                // The message is built in advance and handed to p_f_ordner_existenz_pruefung
                // together with the configured folder.
                ls_message_error_01 = ls_message_error_01 + "Es wurde kein Verzeichnis für das \"Datenbank Backup\" angegeben" + Environment.NewLine;
                ls_message_error_01 = ls_message_error_01 + "oder das Verzeichnis existiert nicht." + Environment.NewLine;
                ls_message_error_01 = ls_message_error_01 + "Die Funktion wird abgebrochen.";

                lb_test_dir_01 = false;
                lb_test_dir_01 = cls_dateisystem.p_f_ordner_existenz_pruefung ( cls_statics.p_eigenschaften.p_ini_backup_ordner, ls_message_error_01 );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_dir_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

            }
            // A stop set anywhere in the second block zeroes lby_then_01_01, so the backup block
            // is skipped.
            lby_then_03_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_04_01 = 1;
            for ( byte i5 = 1; i5 == lby_then_01_01; i5++ )
            {
                ls_database_backup_folder_01 = string.Empty;
                ls_database_backup_folder_01 += cls_statics.p_eigenschaften.p_ini_backup_ordner;
                // The subfolder is the backup folder, a backslash and the text returned by
                // cls_texte.p_f_datum_zeit, so each backup gets its own folder. With folder D:\bak
                // the result is D:\bak\ followed by that text.
                ls_database_backup_folder_01 = ls_database_backup_folder_01 + "\\" + cls_texte.p_f_datum_zeit ( );
                ls_message_error_01 = string.Empty;
                ls_message_error_01 = ls_message_error_01 + "Beim Anlegen dieses Ordners ist ein Fehler aufgetreten:" + Environment.NewLine;
                ls_message_error_01 = ls_message_error_01 + ls_database_backup_folder_01;

                lb_test_02 = false;
                // If the folder cannot be created, the user is informed and the failure reported;
                // no backup is attempted.
                lb_test_02 = cls_dateisystem.p_f_ordner_anlegen ( ls_database_backup_folder_01, ls_message_error_01 );
                if ( lb_test_02 == false )
                {
                    cls_msgbox.p_f_frm_msgbox_information_ok ( ls_message_error_01, true, null, false );
                }

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_02 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                ls_db_backup_datei_name_01 = string.Empty;
                // pr_f_fb_db_backup returns the full path of the written .FBK file, or an empty
                // string on any failure.
                ls_db_backup_datei_name_01 = pr_f_fb_db_backup ( p_db_datei_info.FullName, ls_database_backup_folder_01 );

                if ( string.IsNullOrEmpty ( ls_db_backup_datei_name_01 ) )
                {
                    // On failure, a progress bar that is still registered is stopped and disposed
                    // before the warning appears.
                    if ( cls_statics.p_eigenschaften.p_progress_bar != null )
                    {
                        cls_statics.p_eigenschaften.p_progress_bar.p_stop ( );
                        cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar ( cls_statics.p_eigenschaften.p_progress_bar );
                        cls_statics.p_eigenschaften.p_progress_bar = null;
                    }

                    ls_message_error_01 = string.Empty;
                    ls_message_error_01 += "Beim Erstellen des Datenbank Backup ist ein Fehler aufgetreten.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_error_01, true, null );
                }

                li_stelle = checked ( li_stelle + 1 );
                if ( string.IsNullOrEmpty ( ls_db_backup_datei_name_01 ) )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                ls_message_error_01 = string.Empty;
                // The success message includes the full backup path returned above.
                ls_message_error_01 = ls_message_error_01 + "Das Datenbank Backup wurde erfolgreich erstellt:" + Environment.NewLine;
                ls_message_error_01 += ls_db_backup_datei_name_01;
                cls_msgbox.p_f_frm_msgbox_information_ok ( ls_message_error_01, true, null, false );

                lb_back_01_01 = true;
            }
            lby_then_04_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Cleans the database with a gbak backup-and-restore cycle run by cls_code_fb_datenbank,
        /// and shows a progress bar while it runs. The database must resolve to a file path. An
        /// alias produces only a warning and ends with false, without calling the error handler.
        /// </summary>
        internal bool p_f_fb_db_bereinigen ( )
        {
            cls_startwerte.p_v_default ( );
            string ls_message_01_01 = null;
            string ls_file_name_backup_01 = null;
            string l_gbak_command_all_backup_options_01 = null;
            string l_gbak_command_all_restore_options_01 = null;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_progress_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;
            byte lby_then_02_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                ls_file_name_backup_01 = string.Empty;
                // The file path is resolved the same way as in the backup: path from
                // cls_code_fb_datenbank, file info into p_db_datei_info, then the analysis that
                // decides the alias flag.
                ls_file_name_backup_01 = cls_code_fb_datenbank.p_f_fb_db_datei_auslesen ( this );
                
                li_stelle = checked ( li_stelle + 1 );
                if ( string.IsNullOrEmpty ( ls_file_name_backup_01 ) )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                p_db_datei_info = null;
                p_db_datei_info = cls_dateisystem.p_f_datei_info ( ls_file_name_backup_01 );

                li_stelle = checked ( li_stelle + 1 );
                if ( p_db_datei_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                cls_code_fb_datenbank.p_v_fb_db_datei_analyse ( this, ls_file_name_backup_01 );
                if ( p_ist_datenbank_alias )
                {
                    ls_message_01_01 = string.Empty;
                    ls_message_01_01 = ls_message_01_01 + "Die Funktion 'Bereinigen' kann nur ausgeführt werden," + Environment.NewLine;
                    ls_message_01_01 = ls_message_01_01 + "wenn der vollständige Pfad zur Datenbank Datei bekannt ist." + Environment.NewLine;
                    ls_message_01_01 = ls_message_01_01 + "Die aktuelle Datenbank ist über ein 'Alias' angegeben.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_01_01, true, null );
                }
                if ( p_ist_datenbank_alias )
                {
                    // This break sets no stop flag, so the alias case does not block later
                    // methods.
                    break;
                }

                cls_statics.p_eigenschaften.p_progress_bar = null;
                // The progress bar is global state in cls_statics. It is replaced here,
                // initialised against the databases window and then started; a start that throws
                // is only logged.
                cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar ( );

                lb_test_01 = false;
                lb_test_01 = cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren ( cls_statics.p_eigenschaften.p_frm_datenbanken, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                try
                {
                    li_progress_01 = checked ( li_progress_01 + 1 );
                    cls_statics.p_eigenschaften.p_progress_bar.p_start ( );
                }
                catch ( System.Exception ex_09 )
                {
                    cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_progress_01 ) );
                }

                l_gbak_command_all_backup_options_01 = string.Empty;
                // Option strings handed to the gbak helper. Backup uses -b, verbose output -v,
                // transportable format -t and version output -z. Restore creates a new database
                // with -c, plus -v and -z.
                l_gbak_command_all_backup_options_01 = " -b -v -t -z";
                l_gbak_command_all_restore_options_01 = string.Empty;
                l_gbak_command_all_restore_options_01 = " -c -v -z";

                lb_test_01 = false;
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_bereinigen_gbak_v2 ( this, l_gbak_command_all_backup_options_01, l_gbak_command_all_restore_options_01 );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The progress bar is stopped and disposed before the success message is shown.
                if ( cls_statics.p_eigenschaften.p_progress_bar != null )
                {
                    cls_statics.p_eigenschaften.p_progress_bar.p_stop ( );
                    cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar ( cls_statics.p_eigenschaften.p_progress_bar );
                    cls_statics.p_eigenschaften.p_progress_bar = null;
                }

                ls_message_01_01 = string.Empty;
                ls_message_01_01 += "Die Datenbank wurde erfolgreich bereinigt.";
                cls_msgbox.p_f_frm_msgbox_information_ok ( ls_message_01_01, true, null, false );

                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;
            // The cleanup after the block also covers the early exits that happen after the bar
            // was created.
            if ( cls_statics.p_eigenschaften.p_progress_bar != null )
            {
                cls_statics.p_eigenschaften.p_progress_bar.p_stop ( );
                cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar ( cls_statics.p_eigenschaften.p_progress_bar );
                cls_statics.p_eigenschaften.p_progress_bar = null;
            }

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Repairs the database file with gfix through cls_code_fb_datenbank. It follows the same
        /// sequence as p_f_fb_db_bereinigen: resolve the file, refuse aliases with a warning, show
        /// a progress bar, run the tool, remove the bar and confirm.
        /// </summary>
        internal bool p_f_fb_db_reparieren ( )
        {
            cls_startwerte.p_v_default ( );
            string ls_message_01_01 = null;
            string ls_backup_datei_01 = null;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_progress_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;
            byte lby_then_02_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                ls_backup_datei_01 = string.Empty;
                ls_backup_datei_01 = cls_code_fb_datenbank.p_f_fb_db_datei_auslesen ( this );

                li_stelle = checked ( li_stelle + 1 );
                if ( string.IsNullOrEmpty ( ls_backup_datei_01 ) )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                p_db_datei_info = null;
                p_db_datei_info = cls_dateisystem.p_f_datei_info ( ls_backup_datei_01 );

                li_stelle = checked ( li_stelle + 1 );
                if ( p_db_datei_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                cls_code_fb_datenbank.p_v_fb_db_datei_analyse ( this, ls_backup_datei_01 );
                if ( p_ist_datenbank_alias )
                {
                    ls_message_01_01 = string.Empty;
                    ls_message_01_01 = ls_message_01_01 + "Die Funktion 'Reparieren' kann nur ausgeführt werden," + Environment.NewLine;
                    ls_message_01_01 = ls_message_01_01 + "wenn der vollständige Pfad zur Datenbank Datei bekannt ist." + Environment.NewLine;
                    ls_message_01_01 = ls_message_01_01 + "Die aktuelle Datenbank ist über ein 'Alias' angegeben.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_01_01, true, null );
                }
                if ( p_ist_datenbank_alias )
                {
                    // As in the cleanup, refusing an alias leaves the stop flag untouched and
                    // simply returns false.
                    break;
                }

                cls_statics.p_eigenschaften.p_progress_bar = null;
                cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar ( );

                lb_test_01 = false;
                lb_test_01 = cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren ( cls_statics.p_eigenschaften.p_frm_datenbanken, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                try
                {
                    li_progress_01 = checked ( li_progress_01 + 1 );
                    cls_statics.p_eigenschaften.p_progress_bar.p_start ( );
                }
                catch ( System.Exception ex_09 )
                {
                    cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_progress_01 ) );
                }

                lb_test_01 = false;
                // The repair helper receives only this object, with p_db_datei_info refreshed
                // above from the resolved path.
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_reparieren_gfix_v2 ( this );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                if ( cls_statics.p_eigenschaften.p_progress_bar != null )
                {
                    cls_statics.p_eigenschaften.p_progress_bar.p_stop ( );
                    cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar ( cls_statics.p_eigenschaften.p_progress_bar );
                    cls_statics.p_eigenschaften.p_progress_bar = null;
                }

                ls_message_01_01 = string.Empty;
                ls_message_01_01 += "Die Datenbank wurde erfolgreich repariert.";
                cls_msgbox.p_f_frm_msgbox_information_ok ( ls_message_01_01, true, null, false );

                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;
            // This removes the progress bar on the exits that happen after it was created.
            if ( cls_statics.p_eigenschaften.p_progress_bar != null )
            {
                cls_statics.p_eigenschaften.p_progress_bar.p_stop ( );
                cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar ( cls_statics.p_eigenschaften.p_progress_bar );
                cls_statics.p_eigenschaften.p_progress_bar = null;
            }

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Converts the database with a gbak backup-and-restore pair through cls_code_fb_datenbank.
        /// File resolution and alias refusal are the same as in the other maintenance methods, but
        /// there is no progress bar and no success message here.
        /// </summary>
        internal bool p_f_fb_db_konvertieren ( )
        {
            cls_startwerte.p_v_default ( );
            string ls_file_name_temp_backup_01 = null;
            string l_gbak_command_all_backup_options_01 = null;
            string l_gbak_command_all_restore_options_01 = null;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                ls_file_name_temp_backup_01 = string.Empty;
                ls_file_name_temp_backup_01 = cls_code_fb_datenbank.p_f_fb_db_datei_auslesen ( this );

                li_stelle = checked ( li_stelle + 1 );
                if ( string.IsNullOrEmpty ( ls_file_name_temp_backup_01 ) )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                p_db_datei_info = null;
                p_db_datei_info = cls_dateisystem.p_f_datei_info ( ls_file_name_temp_backup_01 );

                li_stelle = checked ( li_stelle + 1 );
                if ( p_db_datei_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                cls_code_fb_datenbank.p_v_fb_db_datei_analyse ( this, ls_file_name_temp_backup_01 );
                if ( p_ist_datenbank_alias )
                {
                    string ls_message_01_01 = string.Empty;
                    ls_message_01_01 = ls_message_01_01 + "Die Funktion 'Konvertieren' kann nur ausgeführt werden," + Environment.NewLine;
                    ls_message_01_01 = ls_message_01_01 + "wenn der vollständige Pfad zur Datenbank Datei bekannt ist." + Environment.NewLine;
                    ls_message_01_01 = ls_message_01_01 + "Die aktuelle Datenbank ist über ein 'Alias' angegeben.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok ( ls_message_01_01, true, null );
                }
                if ( p_ist_datenbank_alias )
                {
                    break;
                }

                l_gbak_command_all_backup_options_01 = null;
                // The backup adds -g, which tells gbak not to collect garbage during the backup,
                // and leaves out -v. The restore uses -c and -z only.
                l_gbak_command_all_backup_options_01 = " -b -g -t -z";
                l_gbak_command_all_restore_options_01 = null;
                l_gbak_command_all_restore_options_01 = " -c -z";

                lb_test_01 = false;
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_konvertieren_gbak_v2 ( this, l_gbak_command_all_backup_options_01, l_gbak_command_all_restore_options_01 );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;

            }
            lby_then_01_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Determines the on-disk structure version of the database file, and from it the client
        /// library to use. It requires p_db_datei_info and sets p_fb_ods_version, the builder's
        /// ClientLibrary and p_fb_client_library_ordner in that order, stopping at the first empty
        /// result. Success is confirmed with a message.
        /// </summary>
        internal bool p_f_fb_db_ods_version_ermitteln ( )
        {
            cls_startwerte.p_v_default ( );
            string ls_message_01_01 = null;
            bool lb_back_01_01 = false;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;
            byte lby_then_02_01 = 1;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                li_stelle = checked ( li_stelle + 1 );
                if ( p_db_datei_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            lby_then_01_01 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_02_01 = 0;
            }

            byte lby_then_03_01 = 1;
            for ( byte i3 = 1; i3 == lby_then_02_01; i3++ )
            {
                // The old version is cleared first, so a failed read leaves null rather than a
                // stale value.
                p_fb_ods_version = null;

                p_fb_ods_version = cls_code_fb_ods_version.p_f_ods_version_auslesen ( this, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( p_fb_ods_version == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                p_fb_connection_string_builder.ClientLibrary = string.Empty;
                // ClientLibrary receives the library path matched to the version; an empty match
                // is a failure.
                p_fb_connection_string_builder.ClientLibrary = cls_code_fb_ods_version.p_f_client_library_zu_ods_version ( p_fb_ods_version );

                li_stelle = checked ( li_stelle + 1 );
                if ( string.IsNullOrEmpty ( p_fb_connection_string_builder.ClientLibrary ) )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                p_fb_client_library_ordner = string.Empty;
                // FileInfo.DirectoryName gives the folder part: C:\fb30\fbclient.dll yields
                // C:\fb30. That folder is where pr_f_fb_gbak_datei_info later looks for gbak.exe.
                p_fb_client_library_ordner = new FileInfo ( p_fb_connection_string_builder.ClientLibrary ).DirectoryName;

                li_stelle = checked ( li_stelle + 1 );
                if ( string.IsNullOrEmpty ( p_fb_client_library_ordner ) )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                ls_message_01_01 = string.Empty;
                ls_message_01_01 = ls_message_01_01 + "Die ODS Version und die zugehörige Treiber Bibliothek (*.dll)" + Environment.NewLine;
                ls_message_01_01 += "wurden erfolgreich ermittelt und registriert.";
                cls_msgbox.p_f_frm_msgbox_information_ok ( ls_message_01_01, true, null, false );
                lb_back_01_01 = true;
            }
            lby_then_03_01 = 0;

            return lb_back_01_01;
        }

        /// <summary>
        /// Prepares the direct input window. It creates the window once and reuses it on later
        /// calls, initialises it for the given program function, and titles it with a fixed prefix
        /// plus the builder's Database. Returns false if initialisation fails.
        /// </summary>
        internal bool p_f_direktfenster_initialisieren ( pc_enum.programm_funktion l_programm_funktion )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;
            byte lby_then_02_01 = 1;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
            }
            lby_then_01_01 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_02_01 = 0;
            }

            byte lby_then_03_01 = 1;
            for ( byte i3 = 1; i3 == lby_then_02_01; i3++ )
            {
                // An existing window is kept, so repeated calls re-initialise the same instance.
                if ( p_frm_direktfenster == null )
                {
                    p_frm_direktfenster = null;
                    p_frm_direktfenster = new frm_direkteingabe ( );
                }

                lb_test_01 = false;
                lb_test_01 = p_frm_direktfenster.p_f_initialisieren ( this, l_programm_funktion );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The title uses the Database value, which may be a file path, a UNC path or an
                // alias.
                p_frm_direktfenster.p_frm_titel = "GartaRia - Direkteingabe" + " - " + p_fb_connection_string_builder.Database;

                lb_back_01_01 = true;
            }
            lby_then_03_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Creates a new quick-view window on every call and initialises it with this database. The
        /// reference is replaced without closing the previous window.
        /// </summary>
        internal bool p_f_schnellansicht_initialisieren ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                p_frm_schnellansicht = null;
                p_frm_schnellansicht = new frm_schnellansicht ( );

                lb_test_01 = false;
                lb_test_01 = p_frm_schnellansicht.p_f_initialisieren ( this );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_01_01 = 0;

            return ( lb_back_01_01 );
        }

        /// <summary>
        /// Empties the system table, user table, view, trigger and generator collections. They must
        /// already exist, as p_f_initialisieren creates them. Returns true once all five are
        /// cleared.
        /// </summary>
        private bool pr_f_datenbank_objekte_schliessen ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
                p_fb_system_tabellen.Clear ( );
                p_fb_user_tabellen.Clear ( );
                p_fb_views.Clear ( );
                p_fb_triggers.Clear ( );
                p_fb_generatoren.Clear ( );

                lb_back_01_01 = true;
            }
            lby_then_01_02 = 0;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rereads the database structure and rebuilds its tree view. The window's tree is cleared,
        /// and the system table, user table and view nodes and collections are replaced by empty
        /// ones. Then cls_code_fb_datenbank reads the database again and builds the tree.
        /// </summary>
        internal bool p_f_fb_datenbank_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;
            byte lby_then_02_01 = 1;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
            }
            lby_then_01_01 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_02_01 = 0;
            }

            byte lby_then_03_01 = 1;
            for ( byte i3 = 1; i3 == lby_then_02_01; i3++ )
            {
                if ( p_frm_datenbank != null )
                {
                    p_frm_datenbank.p_trv_db_objekte.Nodes.Clear ( );
                }

                p_tn_fb_system_tabellen = null;
                p_tn_fb_user_tabellen = null;
                p_tn_fb_views = null;

                // The old collections are cleared before being replaced by new instances, so other
                // code still holding the old objects sees them empty.
                p_fb_system_tabellen.Clear ( );
                p_fb_user_tabellen.Clear ( );
                p_fb_views.Clear ( );

                p_fb_system_tabellen = null;
                p_fb_user_tabellen = null;
                p_fb_views = null;

                p_fb_system_tabellen = new cls_fb_system_tabellen ( );
                p_fb_user_tabellen = new cls_fb_user_tabellen ( );
                p_fb_views = new cls_fb_views ( );

                lb_test_01 = false;
                // The database is read first and the tree is built afterwards; each failing step
                // is reported with its own check number.
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_auslesen ( this, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_test_01 = false;
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_treeview_aufbauen ( this );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_03_01 = 0;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rebuilds p_fb_domains from the RDB$FIELDS rows whose name does not start with RDB$. Each
        /// row becomes an initialised domain with name, type text, length and scale. The new
        /// collection replaces the old one only if the row loop ends without a stop; otherwise the
        /// previous collection stays.
        /// </summary>
        internal bool p_f_fb_domains_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            cls_fb_domains l_fb_domains_01 = null;
            cls_fb_domain l_fb_domain_01 = null;
            cls_datatable l_dt_fb_data_table_01 = null;
            System.Data.DataRow l_fb_data_row_01 = null;
            string ls_type_01 = null;
            string ls_item_01 = null;
            int li_anz_columns_01 = 0;
            int li_item_int_01 = 0;
            int li_item_size_01 = 0;
            int li_item_scale_01 = 0;
            int li_anz_rows_01 = 0;
            int li_index_row_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            bool lb_test_02 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_dt_fb_data_table_01 = null;
                // pr_f_fb_db_objekte returns null on failure, and this is reported before the
                // table is used.
                l_dt_fb_data_table_01 = pr_f_fb_db_objekte ( this, cls_fb_db_objekte.Domains );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_anz_columns_01 = 0;
                // A table without columns also counts as a failed read. An empty table that has
                // columns is fine and yields an empty collection.
                li_anz_columns_01 = l_dt_fb_data_table_01.Columns.Count;

                li_stelle = checked ( li_stelle + 1 );
                if ( li_anz_columns_01 == 0 )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_domains_01 = null;
                l_fb_domains_01 = new cls_fb_domains ( );

                li_anz_rows_01 = 0;
                li_anz_rows_01 = l_dt_fb_data_table_01.Rows.Count;
                for ( li_index_row_01 = 0; li_index_row_01 < li_anz_rows_01; li_index_row_01++ )
                {
                    l_fb_data_row_01 = null;
                    l_fb_data_row_01 = l_dt_fb_data_table_01.Rows [ li_index_row_01 ];

                    ls_item_01 = string.Empty;
                    // System table names are fixed-width CHAR values padded with spaces, so they
                    // are trimmed before use.
                    ls_item_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$FIELD_NAME" ] );
                    ls_item_01 = ls_item_01.Trim ( );

                    li_item_int_01 = 0;
                    // Type code, length and scale are converted by cls_konvertierung before the
                    // domain object exists, so each row is read completely before its object is
                    // built.
                    li_item_int_01 = cls_konvertierung.p_f_object_als_int32_convert ( l_fb_data_row_01 [ "RDB$FIELD_TYPE" ] );

                    li_item_size_01 = 0;
                    li_item_size_01 = cls_konvertierung.p_f_object_als_int32_convert ( l_fb_data_row_01 [ "RDB$FIELD_LENGTH" ] );

                    li_item_scale_01 = 0;
                    li_item_scale_01 = cls_konvertierung.p_f_object_als_int32_convert ( l_fb_data_row_01 [ "RDB$FIELD_SCALE" ] );

                    l_fb_domain_01 = new cls_fb_domain ( );
                    lb_test_01 = false;
                    // The domain is initialised with this database and its trimmed name; a failure
                    // stops the row loop.
                    lb_test_01 = l_fb_domain_01.p_f_initialisieren ( this, ls_item_01 );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_01 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    try
                    {
                        li_error_01_01 = checked ( li_error_01_01 + 1 );
                        lb_test_02 = false;
                        ls_type_01 = string.Empty;
                        // The numeric type code becomes text through Enum.Format with "G", which
                        // yields the member name for a defined code. Any exception is logged and
                        // counts as failure.
                        ls_type_01 = System.Enum.Format ( typeof ( fb_enum.fb_FbDbType_type_code ), li_item_int_01, "G" );
                        lb_test_02 = true;
                    }
                    catch ( System.Exception ex_08 )
                    {
                        cls_try.p_f_err ( ex_08, true, true, false, string.Format ( "{0}", li_error_01_01 ) );
                    }
                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_02 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    l_fb_domain_01.p_typ = ls_type_01;
                    l_fb_domain_01.p_size = li_item_size_01;
                    l_fb_domain_01.p_scale = li_item_scale_01;

                    l_fb_domains_01.Add ( l_fb_domain_01 );
                }
                li_index_row_01 = 0;
                // The breaks above leave only the row loop. This check carries the stop out of the
                // outer block, so a partly built collection is never published.
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Published only after the loop finished without a stop.
                p_fb_domains = l_fb_domains_01;
                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;

            // The row table is handed to cls_dispose on every exit path, including the early ones.
            l_dt_fb_data_table_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_01 );
            l_fb_domains_01 = null;
            l_fb_domain_01 = null;
            l_dt_fb_data_table_01 = null;
            l_fb_data_row_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rebuilds p_fb_exceptions from RDB$EXCEPTIONS, using the same read, check and publish
        /// steps as p_f_fb_domains_aktualisieren. Each exception keeps its trimmed name and its
        /// message text.
        /// </summary>
        internal bool p_f_fb_exceptions_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            cls_fb_exceptions l_fb_exceptions_01 = null;
            cls_fb_exception l_fb_exception_01 = null;
            cls_datatable l_dt_fb_data_table_01 = null;
            System.Data.DataRow l_fb_data_row_01 = null;
            string ls_item_name_01 = null;
            string ls_item_message_01 = null;
            int li_anz_columns_01 = 0;
            int li_anz_rows_01 = 0;
            int li_index_row_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_dt_fb_data_table_01 = null;
                l_dt_fb_data_table_01 = pr_f_fb_db_objekte ( this, cls_fb_db_objekte.Exceptions );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_anz_columns_01 = 0;
                li_anz_columns_01 = l_dt_fb_data_table_01.Columns.Count;

                li_stelle = checked ( li_stelle + 1 );
                if ( li_anz_columns_01 == 0 )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_exceptions_01 = null;
                l_fb_exceptions_01 = new cls_fb_exceptions ( );

                li_anz_rows_01 = 0;
                li_anz_rows_01 = l_dt_fb_data_table_01.Rows.Count;
                for ( li_index_row_01 = 0; li_index_row_01 < li_anz_rows_01; li_index_row_01++ )
                {
                    l_fb_data_row_01 = null;
                    l_fb_data_row_01 = l_dt_fb_data_table_01.Rows [ li_index_row_01 ];

                    ls_item_name_01 = string.Empty;
                    ls_item_name_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$EXCEPTION_NAME" ] );
                    ls_item_name_01 = ls_item_name_01.Trim ( );

                    ls_item_message_01 = string.Empty;
                    // Convert.ToString turns a DBNull message into an empty string, so Trim can
                    // run on any row.
                    ls_item_message_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$MESSAGE" ] );
                    ls_item_message_01 = ls_item_message_01.Trim ( );

                    l_fb_exception_01 = null;
                    l_fb_exception_01 = new cls_fb_exception ( );

                    lb_test_01 = false;
                    lb_test_01 = l_fb_exception_01.p_f_initialisieren ( this, ls_item_name_01 );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_01 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    // The message is set after initialisation and is the only value stored besides
                    // the name.
                    l_fb_exception_01.p_meldung = ls_item_message_01;

                    l_fb_exceptions_01.Add ( l_fb_exception_01 );
                }
                li_index_row_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The new collection replaces the old one only after every row was processed
                // without a stop.
                p_fb_exceptions = l_fb_exceptions_01;
                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;

            l_dt_fb_data_table_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_01 );
            l_fb_exceptions_01 = null;
            l_fb_exception_01 = null;
            l_dt_fb_data_table_01 = null;
            l_fb_data_row_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rebuilds p_fb_functions from RDB$FUNCTIONS. Each function keeps its trimmed name, module
        /// name and entry point, and the new collection replaces the old one only when no row
        /// triggered a stop.
        /// </summary>
        internal bool p_f_fb_functions_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            cls_fb_functions l_fb_functions_01 = null;
            cls_fb_function l_fb_function_01 = null;
            cls_datatable l_dt_fb_data_table_01 = null;
            System.Data.DataRow l_fb_data_row_01 = null;
            string ls_item_name_01 = null;
            string ls_item_modul_name_01 = null;
            string ls_item_entry_point_01 = null;
            int li_anz_columns_01 = 0;
            int li_anz_rows_01 = 0;
            int li_index_row_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_dt_fb_data_table_01 = null;
                l_dt_fb_data_table_01 = pr_f_fb_db_objekte ( this, cls_fb_db_objekte.Functions );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_anz_columns_01 = 0;
                li_anz_columns_01 = l_dt_fb_data_table_01.Columns.Count;

                li_stelle = checked ( li_stelle + 1 );
                if ( li_anz_columns_01 == 0 )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_functions_01 = null;
                l_fb_functions_01 = new cls_fb_functions ( );

                li_anz_rows_01 = 0;
                li_anz_rows_01 = l_dt_fb_data_table_01.Rows.Count;
                for ( li_index_row_01 = 0; li_index_row_01 < li_anz_rows_01; li_index_row_01++ )
                {
                    l_fb_data_row_01 = null;
                    l_fb_data_row_01 = l_dt_fb_data_table_01.Rows [ li_index_row_01 ];

                    ls_item_name_01 = string.Empty;
                    ls_item_name_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$FUNCTION_NAME" ] );
                    ls_item_name_01 = ls_item_name_01.Trim ( );

                    ls_item_modul_name_01 = string.Empty;
                    // Module name and entry point become empty strings when their columns are
                    // null, because Convert.ToString maps DBNull to an empty string.
                    ls_item_modul_name_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$MODULE_NAME" ] );
                    ls_item_modul_name_01 = ls_item_modul_name_01.Trim ( );

                    ls_item_entry_point_01 = string.Empty;
                    ls_item_entry_point_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$ENTRYPOINT" ] );
                    ls_item_entry_point_01 = ls_item_entry_point_01.Trim ( );

                    l_fb_function_01 = null;
                    l_fb_function_01 = new cls_fb_function ( );

                    lb_test_01 = false;
                    lb_test_01 = l_fb_function_01.p_f_initialisieren ( this, ls_item_name_01 );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_01 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    l_fb_function_01.p_modul_name = ls_item_modul_name_01;
                    l_fb_function_01.p_entry_point = ls_item_entry_point_01;

                    l_fb_functions_01.Add ( l_fb_function_01 );

                }
                li_index_row_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Until this point the previous function collection stays in use.
                p_fb_functions = l_fb_functions_01;
                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;

            l_dt_fb_data_table_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_01 );
            l_fb_functions_01 = null;
            l_fb_function_01 = null;
            l_dt_fb_data_table_01 = null;
            l_fb_data_row_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rebuilds p_fb_generatoren from RDB$GENERATORS, keeping only each generator's trimmed
        /// name. The same publish-on-success rule applies as in the other refresh methods.
        /// </summary>
        internal bool p_f_fb_generatoren_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            cls_liste_fb_generatoren l_fb_generatoren_01 = null;
            cls_fb_generator l_fb_generator_01 = null;
            cls_datatable l_dt_fb_data_table_01 = null;
            System.Data.DataRow l_fb_data_row_01 = null;
            string ls_item_name_01 = null;
            int li_anz_columns_01 = 0;
            int li_anz_rows_01 = 0;
            int li_index_row_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_dt_fb_data_table_01 = null;
                l_dt_fb_data_table_01 = pr_f_fb_db_objekte ( this, cls_fb_db_objekte.Generators );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_anz_columns_01 = 0;
                li_anz_columns_01 = l_dt_fb_data_table_01.Columns.Count;

                li_stelle = checked ( li_stelle + 1 );
                if ( li_anz_columns_01 == 0 )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_generatoren_01 = null;
                l_fb_generatoren_01 = new cls_liste_fb_generatoren ( );

                li_anz_rows_01 = 0;
                li_anz_rows_01 = l_dt_fb_data_table_01.Rows.Count;
                for ( li_index_row_01 = 0; li_index_row_01 < li_anz_rows_01; li_index_row_01++ )
                {
                    l_fb_data_row_01 = null;
                    l_fb_data_row_01 = l_dt_fb_data_table_01.Rows [ li_index_row_01 ];

                    ls_item_name_01 = string.Empty;
                    ls_item_name_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$GENERATOR_NAME" ] );
                    ls_item_name_01 = ls_item_name_01.Trim ( );

                    l_fb_generator_01 = null;
                    l_fb_generator_01 = new cls_fb_generator ( );
                    lb_test_01 = false;
                    // The generator is initialised with this database and its name; no other
                    // column of the row is stored.
                    lb_test_01 = l_fb_generator_01.p_f_initialisieren ( this, ls_item_name_01 );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_01 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    l_fb_generatoren_01.Add ( l_fb_generator_01 );
                }
                li_index_row_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Published only after the loop finished without a stop.
                p_fb_generatoren = l_fb_generatoren_01;
                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;

            l_dt_fb_data_table_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_01 );
            l_fb_generatoren_01 = null;
            l_fb_generator_01 = null;
            l_dt_fb_data_table_01 = null;
            l_fb_data_row_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rebuilds p_fb_procedures from RDB$PROCEDURES. For each procedure it runs one query on
        /// RDB$PROCEDURE_PARAMETERS and, for each parameter, one query on RDB$FIELDS to get the
        /// type code, so a procedure with n parameters costs n + 1 queries. Parameters are split
        /// into input and output lists by their type column. The new collection is published only
        /// when every level finished without a stop.
        /// </summary>
        internal bool p_f_fb_procedures_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            cls_fb_procedures l_fb_procedures_01 = null;
            cls_fb_procedure l_fb_procedure_01 = null;
            cls_fb_parameter l_fb_parameter_01 = null;
            cls_datatable l_dt_fb_data_table_procedures_01 = null;
            cls_datatable l_dt_fb_data_table_parameter_01 = null;
            cls_datatable l_dt_fb_data_table_type_01 = null;
            System.Data.DataRow l_fb_data_row_procedure_01 = null;
            System.Data.DataRow l_fb_data_row_parameter_01 = null;
            System.Collections.Generic.List<cls_fb_parameter> l_liste_fb_input_parameters_01 = null;
            System.Collections.Generic.List<cls_fb_parameter> l_liste_fb_output_parameters_01 = null;
            
            object o_type_01 = null;

            string ls_procedure_name_01 = null;
            string ls_procedure_source_01 = null;
            string ls_procedure_owner_01 = null;
            string l_procedure_cmd_01 = null;
            string ls_parameter_name_01 = null;
            string ls_parameter_source_01 = null;
            string ls_parameter_type_01 = null;
            
            short li_procedure_id_01 = 0;
            short li_input_01 = 0;
            short li_output_01 = 0;
            short li_parameter_type_01 = 0;

            int li_count_procedures_01 = 0;
            int li_count_parameter_01 = 0;
            int li_count_type_01 = 0;
            int li_index_row_procedures_01 = 0;
            int li_index_row_parameter_01 = 0;
            int li_type_01 = 0;

            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            bool lb_test_02 = false;

            int li_enum_error_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 1;

            lb_back_01_01 = false;

            byte lby_then_04_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_04_01; i1++ )
            {
            }
            lby_then_04_01 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_05_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_dt_fb_data_table_procedures_01 = null;
                l_dt_fb_data_table_procedures_01 = pr_f_fb_db_objekte ( this, cls_fb_db_objekte.Procedures );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_procedures_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_count_procedures_01 = 0;
                // This holds the column count of the procedure table; zero columns is the failure
                // case.
                li_count_procedures_01 = l_dt_fb_data_table_procedures_01.Columns.Count;

                li_stelle = checked ( li_stelle + 1 );
                if ( li_count_procedures_01 == 0 )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_procedures_01 = null;
                l_fb_procedures_01 = new cls_fb_procedures ( );

                int li_rows_procedures_01 = 0;
                li_rows_procedures_01 = l_dt_fb_data_table_procedures_01.Rows.Count;
                for ( li_index_row_procedures_01 = 0; li_index_row_procedures_01 < li_rows_procedures_01; li_index_row_procedures_01++ )
                {
                    l_fb_data_row_procedure_01 = null;
                    l_fb_data_row_procedure_01 = l_dt_fb_data_table_procedures_01.Rows [ li_index_row_procedures_01 ];
                    
                    ls_procedure_name_01 = string.Empty;
                    ls_procedure_name_01 = Convert.ToString ( l_fb_data_row_procedure_01 [ "RDB$PROCEDURE_NAME" ] );
                    ls_procedure_name_01 = ls_procedure_name_01.Trim ( );

                    ls_procedure_source_01 = string.Empty;
                    ls_procedure_source_01 = Convert.ToString ( l_fb_data_row_procedure_01 [ "RDB$PROCEDURE_SOURCE" ] );
                    ls_procedure_source_01 = ls_procedure_source_01.Trim ( );
                    
                    ls_procedure_owner_01 = string.Empty;
                    ls_procedure_owner_01 = Convert.ToString ( l_fb_data_row_procedure_01 [ "RDB$OWNER_NAME" ] );
                    ls_procedure_owner_01 = ls_procedure_owner_01.Trim ( );
                    
                    // Convert.ToInt16 ( NULL ) funktioniert nicht, deshalb dieser Umweg
                    o_type_01 = null;
                    o_type_01 = l_fb_data_row_procedure_01 [ "RDB$PROCEDURE_ID" ];
                    if ( o_type_01 is System.Int16 )
                    {
                        li_procedure_id_01 = 0;
                        li_procedure_id_01 = cls_konvertierung.p_f_object_als_int16_convert ( o_type_01 );
                        // If the stop flag is set after the conversion, the break leaves the
                        // procedure loop.
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }
                    }

                    o_type_01 = null;
                    // Input and output counts use the same Int16 test as the procedure id.
                    o_type_01 = l_fb_data_row_procedure_01 [ "RDB$PROCEDURE_INPUTS" ];
                    if ( o_type_01 is System.Int16 )
                    {
                        li_input_01 = 0;
                        li_input_01 = cls_konvertierung.p_f_object_als_int16_convert ( o_type_01 );
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }
                    }

                    o_type_01 = null;
                    o_type_01 = l_fb_data_row_procedure_01 [ "RDB$PROCEDURE_OUTPUTS" ];
                    if ( o_type_01 is System.Int16 )
                    {
                        li_output_01 = 0;
                        li_output_01 = cls_konvertierung.p_f_object_als_int16_convert ( o_type_01 );
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }
                    }
                    
                    l_procedure_cmd_01 = string.Empty;
                    // The procedure name goes into the query as a quoted literal with every single
                    // quote doubled, so ORDER'S becomes 'ORDER''S' and the literal stays intact.
                    l_procedure_cmd_01 = cls_texte.p_f_format ( "SELECT * FROM \"RDB$PROCEDURE_PARAMETERS\" WHERE \"RDB$PROCEDURE_NAME\" = '{0}';", ls_procedure_name_01.Replace ( "'", "''" ) );

                    l_dt_fb_data_table_parameter_01 = null;
                    // Parameter rows are read through a data adapter, while the object lists use
                    // the data reader path in pr_f_fb_db_objekte.
                    l_dt_fb_data_table_parameter_01 = cls_fb_db_lesen.p_f_fb_data_adapter_nach_data_table ( this, null, l_procedure_cmd_01 );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( l_dt_fb_data_table_parameter_01 == null )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    li_count_parameter_01 = 0;
                    li_count_parameter_01 = l_dt_fb_data_table_parameter_01.Columns.Count;

                    li_stelle = checked ( li_stelle + 1 );
                    if ( li_count_parameter_01 == 0 )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    l_liste_fb_input_parameters_01 = null;
                    l_liste_fb_input_parameters_01 = new System.Collections.Generic.List<cls_fb_parameter> ( );

                    l_liste_fb_output_parameters_01 = null;
                    l_liste_fb_output_parameters_01 = new System.Collections.Generic.List<cls_fb_parameter> ( );

                    int li_rows_parameter_01 = 0;
                    li_rows_parameter_01 = l_dt_fb_data_table_parameter_01.Rows.Count;
                    for ( li_index_row_parameter_01 = 0; li_index_row_parameter_01 < li_rows_parameter_01; li_index_row_parameter_01++ )
                    {
                        l_fb_data_row_parameter_01 = null;
                        l_fb_data_row_parameter_01 = l_dt_fb_data_table_parameter_01.Rows [ li_index_row_parameter_01 ];
                        
                        ls_parameter_name_01 = string.Empty;
                        ls_parameter_name_01 = Convert.ToString ( l_fb_data_row_parameter_01 [ "RDB$PARAMETER_NAME" ] );
                        ls_parameter_name_01 = ls_parameter_name_01.Trim ( );

                        li_parameter_type_01 = 0;
                        // RDB$PARAMETER_TYPE decides the list below: 0 goes to the inputs, 1 to
                        // the outputs, and any other value to neither.
                        li_parameter_type_01 = cls_konvertierung.p_f_object_als_int16_convert ( l_fb_data_row_parameter_01 [ "RDB$PARAMETER_TYPE" ] );
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }

                        ls_parameter_source_01 = string.Empty;
                        ls_parameter_source_01 = Convert.ToString ( l_fb_data_row_parameter_01 [ "RDB$FIELD_SOURCE" ] );
                        ls_parameter_source_01 = ls_parameter_source_01.Trim ( );
                        
                        l_procedure_cmd_01 = string.Empty;
                        // RDB$FIELD_SOURCE names the parameter's entry in RDB$FIELDS, whose
                        // RDB$FIELD_TYPE is the type code. Quotes are doubled as for the procedure
                        // name.
                        l_procedure_cmd_01 = cls_texte.p_f_format ( "SELECT \"RDB$FIELD_TYPE\" FROM \"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" = '{0}';", ls_parameter_source_01.Replace ( "'", "''" ) );

                        l_dt_fb_data_table_type_01 = null;
                        l_dt_fb_data_table_type_01 = cls_fb_db_lesen.p_f_fb_data_adapter_nach_data_table ( this, null, l_procedure_cmd_01 );

                        li_stelle = checked ( li_stelle + 1 );
                        if ( l_dt_fb_data_table_type_01 == null )
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                        }
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }

                        li_count_type_01 = 0;
                        li_count_type_01 = l_dt_fb_data_table_type_01.Columns.Count;

                        li_stelle = checked ( li_stelle + 1 );
                        // Exactly one column and exactly one row are required; a missing or
                        // duplicated RDB$FIELDS row is a failure.
                        if ( li_count_type_01 != 1 )
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                        }
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }

                        li_count_type_01 = 0;
                        li_count_type_01 = l_dt_fb_data_table_type_01.Rows.Count;

                        li_stelle = checked ( li_stelle + 1 );
                        if ( li_count_type_01 != 1 )
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                        }
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }

                        li_type_01 = 0;
                        // Rows[0][0] is that single type code.
                        li_type_01 = cls_konvertierung.p_f_object_als_int32_convert ( l_dt_fb_data_table_type_01.Rows [ 0 ] [ 0 ] );
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }

                        try
                        {
                            li_enum_error_01 = checked ( li_enum_error_01 + 1 );
                            lb_test_02 = false;
                            ls_parameter_type_01 = string.Empty;
                            // The code becomes text through Enum.Format with "G", as for domains;
                            // an exception is logged and stops.
                            ls_parameter_type_01 = System.Enum.Format ( typeof ( fb_enum.fb_FbDbType_type_code ), li_type_01, "G" );
                            lb_test_02 = true;
                        }
                        catch ( System.Exception ex_08 )
                        {
                            cls_try.p_f_err ( ex_08, true, true, false, string.Format ( "{0}", li_enum_error_01 ) );
                        }
                        li_stelle = checked ( li_stelle + 1 );
                        if ( lb_test_02 == false )
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                        }
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }

                        l_fb_parameter_01 = null;
                        l_fb_parameter_01 = new cls_fb_parameter ( );

                        l_fb_parameter_01.p_name = ls_parameter_name_01;
                        l_fb_parameter_01.p_typ = ls_parameter_type_01;

                        if ( li_parameter_type_01 == 0 )
                        {
                            l_liste_fb_input_parameters_01.Add ( l_fb_parameter_01 );
                        }
                        if ( li_parameter_type_01 == 1 )
                        {
                            l_liste_fb_output_parameters_01.Add ( l_fb_parameter_01 );
                        }
                    }
                    // Break chain: a stop inside the parameter loop is carried out by this check
                    // and then by the one after the procedure loop, so no partly built procedure
                    // list is published.
                    li_index_row_parameter_01 = 0;
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    l_fb_procedure_01 = null;
                    l_fb_procedure_01 = new cls_fb_procedure ( );

                    lb_test_01 = false;
                    // The procedure object is created only after its parameters were read. It is
                    // then filled with source, owner, id, both counts and both parameter lists.
                    lb_test_01 = l_fb_procedure_01.p_f_initialisieren ( this, ls_procedure_name_01 );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_01 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    l_fb_procedure_01.p_procedure_source = ls_procedure_source_01;
                    l_fb_procedure_01.p_owner_name = ls_procedure_owner_01;
                    l_fb_procedure_01.p_id = li_procedure_id_01;

                    l_fb_procedure_01.p_input = li_input_01;
                    l_fb_procedure_01.p_output = li_output_01;

                    l_fb_procedure_01.p_input_parameter = l_liste_fb_input_parameters_01;
                    l_fb_procedure_01.p_output_parameter = l_liste_fb_output_parameters_01;
                    
                    l_fb_procedures_01.Add ( l_fb_procedure_01 );
                }
                li_index_row_procedures_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The new collection replaces the old one only after all procedures were built.
                p_fb_procedures = l_fb_procedures_01;
                lb_back_01_01 = true;
            }
            lby_then_05_01 = 0;

            // The three tables held at the end are handed to cls_dispose on every exit path.
            l_dt_fb_data_table_procedures_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_procedures_01 );
            l_dt_fb_data_table_parameter_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_parameter_01 );
            l_dt_fb_data_table_type_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_type_01 );

            l_fb_procedures_01 = null;
            l_fb_procedure_01 = null;
            l_fb_parameter_01 = null;
            l_dt_fb_data_table_procedures_01 = null;
            l_dt_fb_data_table_parameter_01 = null;
            l_dt_fb_data_table_type_01 = null;
            l_fb_data_row_procedure_01 = null;
            l_fb_data_row_parameter_01 = null;
            l_liste_fb_input_parameters_01 = null;
            l_liste_fb_output_parameters_01 = null;
            o_type_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rebuilds p_fb_roles from RDB$ROLES with trimmed role and owner names, replacing the
        /// collection only when the row loop ended without a stop.
        /// </summary>
        internal bool p_f_fb_roles_aktualisieren ( )
        {
            cls_startwerte.p_v_default ( );
            cls_fb_roles l_fb_roles_01 = null;
            cls_fb_role l_fb_role_01 = null;
            cls_datatable l_dt_fb_data_table_01 = null;
            System.Data.DataRow l_fb_data_row_01 = null;
            string ls_item_role_name_01 = null;
            string ls_item_owner_name_01 = null;
            int li_anz_columns_01 = 0;
            int li_anz_rows_01 = 0;
            int li_index_row_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_dt_fb_data_table_01 = null;
                l_dt_fb_data_table_01 = pr_f_fb_db_objekte ( this, cls_fb_db_objekte.Roles );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_anz_columns_01 = 0;
                li_anz_columns_01 = l_dt_fb_data_table_01.Columns.Count;

                li_stelle = checked ( li_stelle + 1 );
                if ( li_anz_columns_01 == 0 )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_roles_01 = null;
                l_fb_roles_01 = new cls_fb_roles ( );
                
                li_anz_rows_01 = 0;
                li_anz_rows_01 = l_dt_fb_data_table_01.Rows.Count;
                for ( li_index_row_01 = 0; li_index_row_01 < li_anz_rows_01; li_index_row_01++ )
                {
                    l_fb_data_row_01 = null;
                    l_fb_data_row_01 = l_dt_fb_data_table_01.Rows [ li_index_row_01 ];

                    ls_item_role_name_01 = string.Empty;
                    ls_item_role_name_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$ROLE_NAME" ] );
                    ls_item_role_name_01 = ls_item_role_name_01.Trim ( );

                    ls_item_owner_name_01 = string.Empty;
                    ls_item_owner_name_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$OWNER_NAME" ] );
                    ls_item_owner_name_01 = ls_item_owner_name_01.Trim ( );

                    l_fb_role_01 = null;
                    l_fb_role_01 = new cls_fb_role ( );

                    lb_test_01 = false;
                    // The role is initialised with its name, and the owner is added afterwards.
                    lb_test_01 = l_fb_role_01.p_f_initialisieren ( this, ls_item_role_name_01 );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_01 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    l_fb_role_01.p_owner_name = ls_item_owner_name_01;

                    l_fb_roles_01.Add ( l_fb_role_01 );
                }
                li_index_row_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Published only after every row was processed without a stop.
                p_fb_roles = l_fb_roles_01;
                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;

            l_dt_fb_data_table_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_01 );
            l_fb_roles_01 = null;
            l_fb_role_01 = null;
            l_dt_fb_data_table_01 = null;
            l_fb_data_row_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Rebuilds p_fb_triggers from RDB$TRIGGERS and links each trigger to its table or view
        /// through the relation name; the given transaction is passed to cls_code_fb_trigger for
        /// each trigger object. The table, view and system table collections must already be
        /// filled, because lookups run only against them. Rows without a relation name, or whose
        /// trigger cannot be built, are skipped when the error handler leaves the stop flag clear.
        /// </summary>
        internal bool p_f_fb_trigger_aktualisieren ( FirebirdSql.Data.FirebirdClient.FbTransaction l_transaction )
        {
            cls_startwerte.p_v_default ( );
            cls_fb_tabelle_basis l_fb_table_01 = null;
            cls_liste_fb_triggers l_fb_trigger_liste_01 = null;
            cls_fb_trigger l_fb_trigger_01 = null;
            cls_datatable l_dt_fb_data_table_01 = null;
            System.Data.DataRow l_fb_data_row_01 = null;
            string ls_table_relation_name_01 = null;
            int li_anz_columns_01 = 0;
            int li_count_table_all_01 = 0;
            int li_index_table_all_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_error_01_01 = 0;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;
            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_dt_fb_data_table_01 = null;
                l_dt_fb_data_table_01 = pr_f_fb_db_objekte ( this, cls_fb_db_objekte.Triggers );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_anz_columns_01 = 0;
                li_anz_columns_01 = l_dt_fb_data_table_01.Columns.Count;

                li_stelle = checked ( li_stelle + 1 );
                if ( li_anz_columns_01 == 0 )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_trigger_liste_01 = null;
                l_fb_trigger_liste_01 = new cls_liste_fb_triggers ( );
                lb_test_01 = false;
                // The new list is initialised with this database before any row is added; a
                // failure here ends the method with false.
                lb_test_01 = l_fb_trigger_liste_01.p_f_initialisieren ( this, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, this + " - " + li_stelle );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_count_table_all_01 = 0;
                li_count_table_all_01 = l_dt_fb_data_table_01.Rows.Count;

                for ( li_index_table_all_01 = 0; li_index_table_all_01 < li_count_table_all_01; li_index_table_all_01++ )
                {
                    l_fb_data_row_01 = null;
                    l_fb_data_row_01 = l_dt_fb_data_table_01.Rows [ li_index_table_all_01 ];

                    ls_table_relation_name_01 = string.Empty;
                    ls_table_relation_name_01 = Convert.ToString ( l_fb_data_row_01 [ "RDB$RELATION_NAME" ] );
                    ls_table_relation_name_01 = ls_table_relation_name_01.Trim ( );

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    li_stelle = checked ( li_stelle + 1 );
                    if ( string.IsNullOrEmpty ( ls_table_relation_name_01 ) == true )
                    {
                        // An empty relation name is reported with all error flags false. If the
                        // stop flag stays clear, the continue below skips the row.
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( false, false, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    if ( string.IsNullOrEmpty ( ls_table_relation_name_01 ) == true )
                    {
                        continue;
                    }

                    l_fb_table_01 = null;
                    // Lookup order is user tables, then views, then system tables; the first
                    // collection that returns a match wins.
                    l_fb_table_01 = p_fb_user_tabellen.p_f_item ( ls_table_relation_name_01 );
                    if ( l_fb_table_01 == null )
                    {
                        l_fb_table_01 = p_fb_views.p_f_item ( ls_table_relation_name_01 );
                    }
                    if ( l_fb_table_01 == null )
                    {
                        l_fb_table_01 = p_fb_system_tabellen.p_f_item ( ls_table_relation_name_01 );
                    }

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    li_stelle = checked ( li_stelle + 1 );
                    if ( l_fb_table_01 == null )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( false, false, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    // When the report above does not stop, an unresolved relation name is recorded
                    // in p_liste_unbenutzte_trigger, and the trigger is still built with a null
                    // table.
                    if ( l_fb_table_01 == null )
                    {
                        cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                        p_liste_unbenutzte_trigger.Add ( ls_table_relation_name_01 );
                    }

                    l_fb_trigger_01 = null;
                    // Exceptions while building the trigger are logged and leave it null. It is
                    // then reported and skipped like any other null result.
                    try
                    {
                        li_error_01_01 = checked ( li_error_01_01 + 1 );
                        l_fb_trigger_01 = null;
                        if ( l_fb_table_01 != null )
                        {
                            l_fb_trigger_01 = cls_code_fb_trigger.p_f_fb_trigger_objekt_erstellen ( this, l_fb_table_01, l_transaction, l_fb_data_row_01 );
                        }
                        else
                        {
                            l_fb_trigger_01 = cls_code_fb_trigger.p_f_fb_trigger_objekt_erstellen ( this, null, l_transaction, l_fb_data_row_01 );
                        }
                    }
                    catch ( System.Exception ex_09 )
                    {
                        cls_try.p_f_err ( ex_09, true, true, false, this + " - " + li_error_01_01 );
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    li_stelle = checked ( li_stelle + 1 );
                    if ( l_fb_trigger_01 == null )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( false, false, false, this + " - " + li_stelle );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }
                    if ( l_fb_trigger_01 == null )
                    {
                        continue;
                    }
                    l_fb_trigger_liste_01.Add ( l_fb_trigger_01 );
                }
                li_index_table_all_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The new trigger list replaces the old one only after the row loop ended without
                // a stop.
                p_fb_triggers = l_fb_trigger_liste_01;
                lb_back_01_01 = true;
            }
            lby_then_02_01 = 0;

            l_dt_fb_data_table_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_01 );
            l_fb_table_01 = null;
            l_fb_trigger_liste_01 = null;
            l_fb_trigger_01 = null;
            l_dt_fb_data_table_01 = null;
            l_fb_data_row_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Cancels and disposes every command registered in l_liste_fb_commands, then disposes
        /// every registered transaction, empties both lists and informs the user. Each Cancel and
        /// each Dispose is wrapped on its own, so one failing object is logged and the rest are
        /// still processed.
        /// </summary>
        internal bool p_f_fb_db_intern_bereinigen ( )
        {
            cls_startwerte.p_v_default ( );
            FirebirdSql.Data.FirebirdClient.FbCommand l_fb_command_01 = null;
            FirebirdSql.Data.FirebirdClient.FbTransaction l_fb_transaction_01 = null;
            System.Data.IsolationLevel l_fb_isolation_01 = System.Data.IsolationLevel.Unspecified;
            
            string ls_message_01_01 = null;
            int li_anz_01 = 0;
            bool lb_back_01_01 = false;
            int li_index_command_01 = 0;
            int li_index_transaction_01 = 0;
            int li_fb_error_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
                li_anz_01 = 0;
                // Both lists must exist; p_f_initialisieren creates them.
                li_anz_01 = l_liste_fb_commands.Count;
                for ( li_index_command_01 = 0; li_index_command_01 < li_anz_01; li_index_command_01++ )
                {
                    l_fb_command_01 = null;
                    l_fb_command_01 = l_liste_fb_commands [ li_index_command_01 ];

                    if ( l_fb_command_01.Transaction != null )
                    {
                        l_fb_isolation_01 = System.Data.IsolationLevel.Unspecified;
                        l_fb_isolation_01 = l_fb_command_01.Transaction.IsolationLevel;
                        if ( l_fb_isolation_01 != System.Data.IsolationLevel.ReadCommitted )
                        {
                            cls_statics.p_eigenschaften.p_dummy = "IsolationLevel nicht ReadCommitted";
                        }
                    }

                    // Cancel is attempted only for commands that still have a connection; Dispose
                    // is attempted for every command.
                    if ( l_fb_command_01.Connection != null )
                    {
                        try
                        {
                            li_fb_error_01 = checked ( li_fb_error_01 + 1 );
                            l_fb_command_01.Cancel ( );
                        }
                        catch ( System.Exception ex_09 )
                        {
                            cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_fb_error_01 ) );
                        }
                    }

                    try
                    {
                        // li_fb_error_01 counts every Cancel and Dispose attempt across both
                        // loops, and its value is the only context passed to the error log.
                        li_fb_error_01 = checked ( li_fb_error_01 + 1 );
                        l_fb_command_01.Dispose ( );
                    }
                    catch ( System.Exception ex_10 )
                    {
                        cls_try.p_f_err ( ex_10, true, true, false, string.Format ( "{0}", li_fb_error_01 ) );
                    }
                }
                li_index_command_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_anz_01 = 0;
                // Transactions are handled after all commands, so every command has been cancelled
                // before any transaction is disposed.
                li_anz_01 = l_liste_fb_transactions.Count;
                for ( li_index_transaction_01 = 0; li_index_transaction_01 < li_anz_01; li_index_transaction_01++ )
                {
                    l_fb_transaction_01 = null;
                    l_fb_transaction_01 = l_liste_fb_transactions [ li_index_transaction_01 ];

                    l_fb_isolation_01 = System.Data.IsolationLevel.Unspecified;
                    l_fb_isolation_01 = l_fb_transaction_01.IsolationLevel;
                    if ( l_fb_isolation_01 != System.Data.IsolationLevel.ReadCommitted )
                    {
                        cls_statics.p_eigenschaften.p_dummy = "IsolationLevel nicht ReadCommitted";
                    }

                    try
                    {
                        li_fb_error_01 = checked ( li_fb_error_01 + 1 );
                        l_fb_transaction_01.Dispose ( );
                    }
                    catch ( System.Exception ex_10 )
                    {
                        cls_try.p_f_err ( ex_10, true, true, false, string.Format ( "{0}", li_fb_error_01 ) );
                    }
                }
                li_index_transaction_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Both lists are cleared only after both loops; a stop flag set during them skips
                // the clearing and the message.
                l_liste_fb_commands.Clear ( );

                l_liste_fb_transactions.Clear ( );

                ls_message_01_01 = null;
                ls_message_01_01 = "Die Datenbank wurde intern bereinigt.";
                cls_msgbox.p_f_frm_msgbox_information_ok ( ls_message_01_01, true, null, false );

                lb_back_01_01 = true;
            }
            lby_then_01_02 = 0;

            l_fb_command_01 = null;
            l_fb_transaction_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Collects server and database facts through FbDatabaseInfo, closes the connection, and
        /// shows those values with the builder settings as label-value rows in a table window. The
        /// connection is reopened first if it is not open. The window is shown modeless with Show.
        /// </summary>
        internal bool p_f_fb_db_verbindung_info ( )
        {
            cls_startwerte.p_v_default ( );
            frm_msgbox_dgv l_frm_info_01 = null;
            cls_datatable l_dt_data_01 = null;
            string ls_message_01_01 = null;
            string ls_sweep_interval_01 = null;
            string ls_info_01 = null;
            string ls_info_02 = null;
            string ls_info_03 = null;
            string ls_number_buffers_01 = null;
            string ls_number_size_01 = null;
            string ls_page_size_01 = null;
            string ls_server_class_01 = null;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_connection_01 = 0;
            int li_stelle = 0;
            byte lby_then_01_01 = 0;

            lb_back_01_01 = false;

            lby_then_01_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_01; i1++ )
            {
                // A connection that is not in the Open state is reopened through
                // cls_code_fb_verbindung, since the info calls below query the server.
                if ( p_fb_connection.State != System.Data.ConnectionState.Open )
                {
                    lb_test_01 = false;
                    lb_test_01 = cls_code_fb_verbindung.p_f_fb_connection_reopen ( this );

                    li_stelle = checked ( li_stelle + 1 );
                    if ( lb_test_01 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }
                }
                p_fb_db_info = null;
                // A new info reader bound to the connection that is now open.
                p_fb_db_info = new FirebirdSql.Data.FirebirdClient.FbDatabaseInfo ( p_fb_connection );

                ls_sweep_interval_01 = string.Empty;
                ls_sweep_interval_01 = Convert.ToString ( p_fb_db_info.GetSweepInterval ( ) );

                ls_server_class_01 = string.Empty;
                ls_server_class_01 = p_fb_db_info.GetServerClass ( );

                ls_page_size_01 = string.Empty;
                ls_page_size_01 = Convert.ToString ( p_fb_db_info.GetPageSize ( ) );

                ls_info_02 = string.Empty;
                // ODS major and minor versions are read separately and later joined with a dot, so
                // 12 and 0 show as "12.0".
                ls_info_02 = Convert.ToString ( p_fb_db_info.GetOdsVersion ( ) );

                ls_info_03 = string.Empty;
                ls_info_03 = Convert.ToString ( p_fb_db_info.GetOdsMinorVersion ( ) );

                ls_info_01 = string.Empty;
                ls_info_01 = p_fb_db_info.GetServerVersion ( );

                ls_number_buffers_01 = string.Empty;
                ls_number_buffers_01 = Convert.ToString ( p_fb_db_info.GetNumBuffers ( ) );

                ls_number_size_01 = string.Empty;
                ls_number_size_01 = Convert.ToString ( p_fb_db_info.GetDatabaseSizeInPages ( ) );

                lb_test_01 = false;
                // The connection is closed right after reading. A failing close is reported with
                // all flags false and ends the method only if that sets the stop flag.
                lb_test_01 = cls_code_fb_verbindung.p_f_fb_connection_close ( this );

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( false, false, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                if ( p_fb_connection_string_builder == null )
                {
                    ls_message_01_01 = string.Empty;
                    ls_message_01_01 = pc_txt.datenbank_connection_info;
                }

                l_dt_data_01 = null;
                l_dt_data_01 = new cls_datatable ( );
                // Two columns: one for the label and one for the value. Empty rows and upper-case
                // headings separate the groups.
                l_dt_data_01.Columns.Add ( );
                l_dt_data_01.Columns.Add ( );

                // All rows are added inside one try, so an exception drops the remaining rows, but
                // the window still opens with whatever was already added.
                try
                {
                    l_dt_data_01.Rows.Add ( "Benutzer : ", p_fb_connection_string_builder.UserID );
                    
                    l_dt_data_01.Rows.Add ( string.Empty, string.Empty );

                    l_dt_data_01.Rows.Add ( "DATENBANK", string.Empty );

                    l_dt_data_01.Rows.Add ( "Database : ", p_fb_connection_string_builder.Database );
                    l_dt_data_01.Rows.Add ( "Charset : ", p_fb_connection_string_builder.Charset );
                    l_dt_data_01.Rows.Add ( "Dialect : ", p_fb_connection_string_builder.Dialect );
                    l_dt_data_01.Rows.Add ( "ODS Version : ", ls_info_02 + "." + ls_info_03 );
                    l_dt_data_01.Rows.Add ( "Page Buffers : ", ls_number_buffers_01 );
                    l_dt_data_01.Rows.Add ( "Pages : ", ls_number_size_01 );
                    l_dt_data_01.Rows.Add ( "Page Size : ", ls_page_size_01 );
                    l_dt_data_01.Rows.Add ( "Sweep Interval : ", ls_sweep_interval_01 );

                    l_dt_data_01.Rows.Add ( string.Empty, string.Empty );

                    l_dt_data_01.Rows.Add ( "VERBINDUNG", "" );
                    l_dt_data_01.Rows.Add ( "Data Source : ", p_fb_connection_string_builder.DataSource );
                    l_dt_data_01.Rows.Add ( "Packet Size : ", p_fb_connection_string_builder.PacketSize );
                    l_dt_data_01.Rows.Add ( "Pooling : ", p_fb_connection_string_builder.Pooling );
                    l_dt_data_01.Rows.Add ( "Port Number : ", p_fb_connection_string_builder.Port );
                    l_dt_data_01.Rows.Add ( "Server Typ : ", p_fb_connection_string_builder.ServerType );
                    l_dt_data_01.Rows.Add ( "Server Version : ", ls_info_01 );
                    l_dt_data_01.Rows.Add ( "Server Klasse : ", ls_server_class_01 );

                    // Only the library file name is shown, so C:\fb\fbclient.dll appears as
                    // fbclient.dll; an unset library shows an empty value.
                    if ( string.IsNullOrEmpty ( p_fb_connection_string_builder.ClientLibrary ) == false )
                    {
                        l_dt_data_01.Rows.Add ( "Client Library : ", new FileInfo ( p_fb_connection_string_builder.ClientLibrary ).Name );
                    }
                    else
                    {
                        l_dt_data_01.Rows.Add ( "Client Library : ", string.Empty );
                    }

                    // The state is read after the close above, so it shows the state at that
                    // moment.
                    l_dt_data_01.Rows.Add ( "Status : ", p_fb_connection.State );
                }
                catch ( System.Exception ex_09 )
                {
                    cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_connection_01 ) );
                }
                l_frm_info_01 = null;
                l_frm_info_01 = new frm_msgbox_dgv ( );
                l_frm_info_01.p_frm_titel = cls_statics.p_eigenschaften.p_programm_titel;
                l_frm_info_01.p_dt_anzeige = l_dt_data_01;
                // Show returns at once; the method does not wait for the window to close.
                l_frm_info_01.Show ( );

                lb_back_01_01 = true;
            }
            lby_then_01_01 = 0;
            l_dt_data_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_data_01 );
            // The info reader is released when done.
            p_fb_db_info = null;
            l_dt_data_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Applies a given ODS version to this database through cls_code_fb_ods_version and returns
        /// that helper's message text. A null version returns null. In lite mode, when the stored
        /// version is not 11.2, it returns an empty string and clears p_fb_ods_version.
        /// </summary>
        internal string p_f_ods_version_einstellen ( System.Nullable<decimal> l_ods_version )
        {
            cls_startwerte.p_v_default ( );
            string ls_message_01_01 = null;
            byte lby_then_01_01 = 1;

            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_02 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                // For a null version the break comes before any assignment, so the result stays
                // null.
                if ( l_ods_version == null )
                {
                    break;
                }

                ls_message_01_01 = string.Empty;
                if ( cls_statics.p_eigenschaften.p_lite_version == true )
                {
                    // The lite check tests the stored p_fb_ods_version, not the l_ods_version
                    // argument. A stored null also differs from 11.2m and is treated the same way.
                    // Example: a stored 12.0 in lite mode gives an empty result and a null stored
                    // version.
                    if ( p_fb_ods_version != 11.2m )
                    {
                        p_fb_ods_version = null;
                        break;
                    }
                }

                ls_message_01_01 = string.Empty;
                ls_message_01_01 = cls_code_fb_ods_version.p_v_fb_datenbank_nach_ods_version_einstellen ( this, l_ods_version );
            }
            lby_then_02_02 = 0;

            return ls_message_01_01;
        }

        /// <summary>
        /// Opens the database window for the given database. It builds and initialises a new
        /// window, installs a generated menu strip with its entries enabled, reads the database,
        /// builds the tree, shows the window, closes the connection and writes the elapsed time
        /// into the window. Whether it succeeds or not, it finally sets the program function to
        /// none with sub-function datenbank_schliessen for that database.
        /// </summary>
        internal bool p_f_db_oeffnen_und_anzeigen_teil_02 ( cls_fb_datenbank l_fb_datenbank )
        {
            cls_startwerte.p_v_default ( );
            System.Windows.Forms.ToolStripMenuItem l_tsmi_ms_parameter_01 = null;
            System.Windows.Forms.ToolStripItem l_tsmi_dd_item_01 = null;
            System.Diagnostics.Stopwatch l_stop_watch_01 = null;
            double ld_timer_micro_seconds_01 = 0d;
            int li_items_ms_parameter_01 = 0;
            int li_item_parameter_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;

            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
                li_stelle = checked ( li_stelle + 1 );
                if ( l_fb_datenbank == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_02 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                l_stop_watch_01 = null;
                // The stopwatch spans everything from window creation to closing the connection.
                l_stop_watch_01 = new System.Diagnostics.Stopwatch ( );
                l_stop_watch_01.Start ( );

                l_fb_datenbank.p_frm_datenbank = null;
                l_fb_datenbank.p_frm_datenbank = new frm_datenbank ( );

                lb_test_01 = false;
                lb_test_01 = l_fb_datenbank.p_frm_datenbank.p_f_initialisieren ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The window title is the builder's Database value.
                l_fb_datenbank.p_frm_datenbank.p_frm_titel = l_fb_datenbank.p_fb_connection_string_builder.Database;

                l_fb_datenbank.p_ml_fb_datenbank = null;
                // The menu strip is generated for the database kind of menu; a null result is a
                // failure.
                l_fb_datenbank.p_ml_fb_datenbank = cls_menue_leisten.p_f_ml_generieren ( l_fb_datenbank, pc_enum.cms_typ.datenbank );
                
                li_stelle = checked ( li_stelle + 1 );
                if ( l_fb_datenbank.p_ml_fb_datenbank == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_items_ms_parameter_01 = 0;
                li_items_ms_parameter_01 = l_fb_datenbank.p_ml_fb_datenbank.Items.Count;

                for ( li_item_parameter_01 = 0; li_item_parameter_01 < li_items_ms_parameter_01; li_item_parameter_01++ )
                {
                    l_tsmi_ms_parameter_01 = null;
                    // Every top-level entry is enabled, and in the entry named Fenster every
                    // drop-down item is enabled too.
                    l_tsmi_ms_parameter_01 = l_fb_datenbank.p_ml_fb_datenbank.Items [ li_item_parameter_01 ] as System.Windows.Forms.ToolStripMenuItem;

                    l_tsmi_ms_parameter_01.Enabled = true;

                    if ( l_tsmi_ms_parameter_01.Name == "Fenster" )
                    {
                        int li_dropdown_items_01 = 0;
                        li_dropdown_items_01 = l_tsmi_ms_parameter_01.DropDownItems.Count;
                        int li_index_drop_down_items_01 = 0;

                        for ( li_index_drop_down_items_01 = 0; li_index_drop_down_items_01 < li_dropdown_items_01; li_index_drop_down_items_01++ )
                        {
                            l_tsmi_dd_item_01 = null;
                            l_tsmi_dd_item_01 = l_tsmi_ms_parameter_01.DropDownItems [ li_index_drop_down_items_01 ];

                            l_tsmi_dd_item_01.Enabled = true;
                        }
                        li_index_drop_down_items_01 = 0;
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }
                    }
                }
                li_item_parameter_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The new strip is added to the controls, the strip currently registered as
                // MainMenuStrip is removed, and only then does the new one become MainMenuStrip.
                // Swapping the last two steps would remove the new strip instead of the old one.
                l_fb_datenbank.p_frm_datenbank.Controls.Add ( l_fb_datenbank.p_ml_fb_datenbank );
                l_fb_datenbank.p_frm_datenbank.Controls.Remove ( l_fb_datenbank.p_frm_datenbank.MainMenuStrip );
                l_fb_datenbank.p_frm_datenbank.MainMenuStrip = l_fb_datenbank.p_ml_fb_datenbank;

                lb_test_01 = false;
                // Database contents are read after the window exists and before the tree is built;
                // each failing step is reported with its own check number.
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_auslesen ( l_fb_datenbank, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_test_01 = false;
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_treeview_aufbauen ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The window is shown before the connection is closed, and it stays open after the
                // close.
                l_fb_datenbank.p_frm_datenbank.Show ( );

                lb_test_01 = false;
                lb_test_01 = cls_code_fb_verbindung.p_f_fb_connection_close ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_stop_watch_01.Stop ( );
                ld_timer_micro_seconds_01 = 0d;
                // Whole elapsed milliseconds: 1532 gives the message "Eingelesen in [ms] : 1532".
                ld_timer_micro_seconds_01 = l_stop_watch_01.ElapsedMilliseconds;

                if ( l_fb_datenbank != null && l_fb_datenbank.p_frm_datenbank != null )
                {
                    l_fb_datenbank.p_frm_datenbank.p_meldung = "Eingelesen in [ms] : " + Convert.ToString ( Math.Round ( ld_timer_micro_seconds_01, 1 ) );
                }

                // The tree colours are adjusted for this object, not for the argument, even when
                // another database was passed in.
                cls_code_treenode.p_v_tn_backgroundcolor_einstellen ( this );

                lb_back_01_01 = true;
            }
            lby_then_02_02 = 0;

            // Runs on every exit from the block, success or failure.
            cls_code.p_v_funktion_setzen (
                pc_enum.programm_funktion.none,
                pc_enum.sub_funktion.datenbank_schliessen,
                l_fb_datenbank );

            l_tsmi_ms_parameter_01 = null;
            l_tsmi_dd_item_01 = null;
            l_stop_watch_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// Same sequence as p_f_db_oeffnen_und_anzeigen_teil_02, but it first requires a connection
        /// object and opens the connection itself through p_f_fb_connection_open_first. It has no
        /// timing, no colour update and no final program function call.
        /// </summary>
        private bool pr_f_db_oeffnen_und_anzeigen ( cls_fb_datenbank l_fb_datenbank )
        {
            cls_startwerte.p_v_default ( );
            System.Windows.Forms.ToolStripMenuItem l_tsmi_ms_parameter_01 = null;
            System.Windows.Forms.ToolStripItem l_tsmi_dd_item_01 = null;
            int li_items_ms_parameter_01 = 0;
            int li_item_parameter_01 = 0;
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;

            lb_back_01_01 = false;

            byte lby_then_01_01 = 1;

            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
                li_stelle = checked ( li_stelle + 1 );
                if ( l_fb_datenbank == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_stelle = checked ( li_stelle + 1 );
                // A null connection object is rejected before any connection attempt.
                if ( l_fb_datenbank.p_fb_connection == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_02 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                lb_test_01 = false;
                // The connection is opened before the window is created, so a connection failure
                // leaves the previous window reference untouched.
                lb_test_01 = cls_code_fb_verbindung.p_f_fb_connection_open_first ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_datenbank.p_frm_datenbank = null;
                l_fb_datenbank.p_frm_datenbank = new frm_datenbank ( );

                lb_test_01 = false;
                lb_test_01 = l_fb_datenbank.p_frm_datenbank.p_f_initialisieren ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_datenbank.p_frm_datenbank.p_frm_titel = l_fb_datenbank.p_fb_connection_string_builder.Database;

                l_fb_datenbank.p_ml_fb_datenbank = null;
                l_fb_datenbank.p_ml_fb_datenbank = cls_menue_leisten.p_f_ml_generieren ( l_fb_datenbank, pc_enum.cms_typ.datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_fb_datenbank.p_ml_fb_datenbank == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_items_ms_parameter_01 = 0;
                li_items_ms_parameter_01 = l_fb_datenbank.p_ml_fb_datenbank.Items.Count;

                for ( li_item_parameter_01 = 0; li_item_parameter_01 < li_items_ms_parameter_01; li_item_parameter_01++ )
                {
                    l_tsmi_ms_parameter_01 = null;
                    l_tsmi_ms_parameter_01 = l_fb_datenbank.p_ml_fb_datenbank.Items [ li_item_parameter_01 ] as System.Windows.Forms.ToolStripMenuItem;

                    l_tsmi_ms_parameter_01.Enabled = true;

                    if ( l_tsmi_ms_parameter_01.Name == "Fenster" )
                    {
                        int li_dropdown_items_01 = 0;
                        li_dropdown_items_01 = l_tsmi_ms_parameter_01.DropDownItems.Count;
                        int li_index_drop_down_items_01 = 0;

                        for ( li_index_drop_down_items_01 = 0; li_index_drop_down_items_01 < li_dropdown_items_01; li_index_drop_down_items_01++ )
                        {
                            l_tsmi_dd_item_01 = null;
                            l_tsmi_dd_item_01 = l_tsmi_ms_parameter_01.DropDownItems [ li_index_drop_down_items_01 ];

                            l_tsmi_dd_item_01.Enabled = true;
                        }
                        li_index_drop_down_items_01 = 0;
                        if ( cls_statics.p_eigenschaften.p_stop == true )
                        {
                            break;
                        }
                    }
                }
                li_item_parameter_01 = 0;
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Same menu swap order as in p_f_db_oeffnen_und_anzeigen_teil_02.
                l_fb_datenbank.p_frm_datenbank.Controls.Add ( l_fb_datenbank.p_ml_fb_datenbank );
                l_fb_datenbank.p_frm_datenbank.Controls.Remove ( l_fb_datenbank.p_frm_datenbank.MainMenuStrip );
                l_fb_datenbank.p_frm_datenbank.MainMenuStrip = l_fb_datenbank.p_ml_fb_datenbank;

                lb_test_01 = false;
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_auslesen ( l_fb_datenbank, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_test_01 = false;
                lb_test_01 = cls_code_fb_datenbank.p_f_fb_datenbank_treeview_aufbauen ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_fb_datenbank.p_frm_datenbank.Show ( );

                lb_test_01 = false;
                // The connection is closed again once the window is shown.
                lb_test_01 = cls_code_fb_verbindung.p_f_fb_connection_close ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_02_02 = 0;

            l_tsmi_ms_parameter_01 = null;
            l_tsmi_dd_item_01 = null;

            return lb_back_01_01;
        }

        /// <summary>
        /// First part of opening: checks the argument, then calls
        /// cls_code_fb_verbindung.p_f_fb_connection_open_first_teil_01 for it, returning true only
        /// if that call succeeded. p_f_fb_db_connection_open_first and p_f_fb_db_anmelden_als both
        /// call it with this object.
        /// </summary>
        private bool pr_f_db_oeffnen_und_anzeigen_teil_01 ( cls_fb_datenbank l_fb_datenbank )
        {
            cls_startwerte.p_v_default ( );
            bool lb_back_01_01 = false;
            bool lb_test_01 = false;
            int li_stelle = 0;
            byte lby_then_01_01 = 1;

            lb_back_01_01 = false;

            byte lby_then_01_02 = 1;
            for ( byte i1 = 1; i1 == lby_then_01_02; i1++ )
            {
                li_stelle = checked ( li_stelle + 1 );
                if ( l_fb_datenbank == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            lby_then_01_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
            }

            byte lby_then_02_02 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                lb_test_01 = false;
                lb_test_01 = cls_code_fb_verbindung.p_f_fb_connection_open_first_teil_01 ( l_fb_datenbank );

                li_stelle = checked ( li_stelle + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_back_01_01 = true;
            }
            lby_then_02_02 = 0;

            return lb_back_01_01;
        }


        /// <summary>
        /// Reads all rows of one system table, chosen by the object kind, into a cls_datatable
        /// through cls_fb_db_lesen. Returns null when an argument is missing, the kind has no
        /// query, the read fails, or the stop flag is already set on entry.
        /// </summary>
        private cls_datatable pr_f_fb_db_objekte ( cls_fb_datenbank l_fb_datenbank, cls_fb_db_objekte l_fb_db_objekte )
        {
            cls_startwerte.p_v_default ( );
            cls_datatable l_dt_fb_data_table_01 = null;
            string ls_select_01 = null;
            cls_datatable l_dt_back_01 = null;
            int li_stelle = 0;
            l_dt_back_01 = null;

            byte lby_then_01_01 = 1;

            byte lby_then_05_01 = 1;
            for ( byte i1 = 1; i1 == lby_then_05_01; i1++ )
            {
                li_stelle = checked ( li_stelle + 1 );
                if ( l_fb_datenbank == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_stelle = checked ( li_stelle + 1 );
                if ( l_fb_db_objekte == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            lby_then_05_01 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_01_01 = 0;
                // Returns directly instead of entering the main block.
                return l_dt_back_01;
            }

            byte lby_then_06_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_01_01; i2++ )
            {
                ls_select_01 = null;

                // Maps each kind to its query. Domains leave out entries whose name begins with
                // RDB$, which are the system's own domains; the other kinds read the whole table.
                if ( l_fb_db_objekte == cls_fb_db_objekte.Domains )
                {
                    ls_select_01 = "SELECT * FROM \"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" NOT LIKE 'RDB$%';";
                }
                else if ( l_fb_db_objekte == cls_fb_db_objekte.Exceptions )
                {
                    ls_select_01 = "SELECT * FROM \"RDB$EXCEPTIONS\";";
                }
                else if ( l_fb_db_objekte == cls_fb_db_objekte.Functions )
                {
                    ls_select_01 = "SELECT * FROM \"RDB$FUNCTIONS\";";
                }
                else if ( l_fb_db_objekte == cls_fb_db_objekte.Generators )
                {
                    ls_select_01 = "SELECT * FROM \"RDB$GENERATORS\";";
                }
                else if ( l_fb_db_objekte == cls_fb_db_objekte.Procedures )
                {
                    ls_select_01 = "SELECT * FROM \"RDB$PROCEDURES\";";
                }
                else if ( l_fb_db_objekte == cls_fb_db_objekte.Roles )
                {
                    ls_select_01 = "SELECT * FROM \"RDB$ROLES\";";
                }
                else if ( l_fb_db_objekte == cls_fb_db_objekte.Triggers )
                {
                    ls_select_01 = "SELECT * FROM \"RDB$TRIGGERS\";";
                }

                li_stelle = checked ( li_stelle + 1 );
                // A kind not listed above leaves the query null and is reported as a failure.
                if ( string.IsNullOrEmpty ( ls_select_01 ) == true )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_dt_fb_data_table_01 = null;
                // Rows are read with a data reader into a table; the two null arguments are passed
                // to cls_fb_db_lesen unchanged.
                l_dt_fb_data_table_01 = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table ( l_fb_datenbank, null, ls_select_01, null );

                li_stelle = checked ( li_stelle + 1 );
                if ( l_dt_fb_data_table_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_stelle ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_dt_back_01 = l_dt_fb_data_table_01;

                l_dt_fb_data_table_01 = cls_dispose.p_f_dispose_cls_datatable ( l_dt_fb_data_table_01 );
                l_dt_fb_data_table_01 = null;

                return l_dt_back_01;
            }
            lby_then_06_01 = 0;

            return l_dt_back_01;
        }// private cls_datatable pr_f_fb_db_objekte ( cls_fb_datenbank l_fb_datenbank, cls_fb_db_objekte l_fb_db_objekte )


        /// <summary>
        /// Runs gbak as a separate process to back up one database file into a folder, and returns
        /// the full path of the .FBK file, or an empty string on any failure. Steps in order: check
        /// arguments, show a progress bar, resolve and check the folder and the file, build the
        /// target name, delete an older backup with the same name, locate gbak next to the client
        /// library, run it, and check the exit code and the target file.
        /// </summary>
        private string pr_f_fb_db_backup ( string l_datenbank_datei, string l_backup_ordner )
        {
            cls_startwerte.p_v_default ( );

            DirectoryInfo l_backup_ordner_info = null;
            FileInfo l_db_datei_info = null;
            FileInfo l_fbk_datei_info = null;
            FileInfo l_gbak_exe_info = null;
            System.Diagnostics.Process l_process_gbak_01 = null;
            string l_process_argument_01 = null;
            string l_process_std_out_01 = null;
            string ls_fb_backup_fbk_file_name_01 = null;
            string ls_message_log_01 = null;
            string ls_message_01 = null;
            string ls_message_02 = null;
            int li_exitCode_01 = 0;
            bool lb_test_01 = false;
            bool lb_test_02 = false;

            int li_stelle = 0;
            int li_backup_01 = 0;
            
            // An empty string is the failure result; it is replaced by the backup path only at the
            // very end.
            ls_message_log_01 = string.Empty;
            byte lby_then_03_01 = 1;
            byte lby_then_03_02 = 1;
            for ( byte i3 = 1; i3 == lby_then_03_02; i3++ )
            {
                li_backup_01 = checked ( li_backup_01 + 1 );
                // Both arguments must be non-empty before anything else happens.
                if ( string.IsNullOrEmpty ( l_datenbank_datei ) == true )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( string.IsNullOrEmpty ( l_backup_ordner ) == true )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }
            }
            lby_then_03_02 = 0;
            if ( cls_statics.p_eigenschaften.p_stop == true )
            {
                lby_then_03_01 = 0;
            }

            byte lby_then_04_01 = 1;
            for ( byte i4 = 1; i4 == lby_then_03_01; i4++ )
            {
                cls_statics.p_eigenschaften.p_progress_bar = null;
                cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar ( );

                lb_test_01 = false;
                // The progress bar is initialised against the databases window and started; a
                // start that throws is only logged.
                lb_test_01 = cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren ( cls_statics.p_eigenschaften.p_frm_datenbanken, null );

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                try
                {
                    li_stelle = checked ( li_stelle + 1 );
                    cls_statics.p_eigenschaften.p_progress_bar.p_start ( );
                }
                catch ( System.Exception ex_09 )
                {
                    cls_try.p_f_err ( ex_09, true, true, false, string.Format ( "{0}", li_stelle ) );
                }

                l_backup_ordner_info = null;
                l_backup_ordner_info = cls_dateisystem.p_f_ordner_info ( l_backup_ordner );

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( l_backup_ordner_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                ls_message_01 = string.Empty;
                ls_message_01 = ls_message_01 + "Das Verzeichnis wurde nicht gefunden;" + Environment.NewLine;
                ls_message_01 += l_backup_ordner_info.FullName;

                lb_test_01 = false;
                // Folder existence is checked with a prepared not-found message that names the
                // folder.
                lb_test_01 = cls_dateisystem.p_f_ordner_existenz_pruefung ( l_backup_ordner_info.FullName, ls_message_01 );

                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                l_db_datei_info = null;
                l_db_datei_info = cls_dateisystem.p_f_datei_info ( l_datenbank_datei );

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( l_db_datei_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                ls_message_01 = string.Empty;
                ls_message_01 = ls_message_01 + "Die Datei wurde nicht gefunden;" + Environment.NewLine;
                ls_message_01 += l_db_datei_info.FullName;

                lb_test_01 = false;
                // File existence is checked the same way, with a message that names the database
                // file.
                lb_test_01 = cls_dateisystem.p_f_datei_existenz_pruefung ( l_db_datei_info.FullName, ls_message_01 );

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // The backup name is the folder path with one trailing backslash, then the
                // database file name without its last four characters, then .FBK. Example: folder
                // D:\bak\x and file daten.fdb give D:\bak\x\daten.FBK.
                ls_fb_backup_fbk_file_name_01 = string.Empty;
                ls_fb_backup_fbk_file_name_01 += l_backup_ordner_info.FullName;
                if ( !ls_fb_backup_fbk_file_name_01.EndsWith ( "\\" ) )
                {
                    ls_fb_backup_fbk_file_name_01 += "\\";
                }
                ls_fb_backup_fbk_file_name_01 += l_db_datei_info.Name.Substring ( 0, l_db_datei_info.Name.Length - 4 );
                ls_fb_backup_fbk_file_name_01 += ".FBK";

                l_fbk_datei_info = null;
                l_fbk_datei_info = cls_dateisystem.p_f_datei_info ( ls_fb_backup_fbk_file_name_01 );

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( l_fbk_datei_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                lb_test_01 = false;
                lb_test_01 = l_fbk_datei_info.Exists;
                // An existing backup with the same name is deleted and the file info refreshed. If
                // the file still exists afterwards, this is logged and the method ends without a
                // backup.
                if ( lb_test_01 == true )
                {
                    try
                    {
                        li_stelle = checked ( li_stelle + 1 );
                        lb_test_02 = false;
                        l_fbk_datei_info.Delete ( );
                        l_fbk_datei_info.Refresh ( );
                        lb_test_02 = true;
                    }
                    catch ( System.Exception ex_08 )
                    {
                        // Here the value returned by cls_try.p_f_err is stored as the stop flag,
                        // unlike the other catch blocks, which only log.
                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err ( ex_08, false, true, false, string.Format ( "{0}", li_stelle ) );
                    }

                    li_backup_01 = checked ( li_backup_01 + 1 );
                    if ( lb_test_02 == false )
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                    }
                    if ( cls_statics.p_eigenschaften.p_stop == true )
                    {
                        break;
                    }

                    lb_test_01 = false;
                    lb_test_01 = l_fbk_datei_info.Exists;
                    if ( lb_test_01 == true )
                    {
                        cls_dateisystem_meldungen.p_f_meld_bzw_log_fehler_datei_nicht_geloescht ( l_fbk_datei_info.FullName, true );
                    }
                    
                    if ( lb_test_01 == true )
                    {
                        // This exit sets no stop flag; the empty return value is the only sign of
                        // failure.
                        break;
                    }
                }

                l_gbak_exe_info = null;
                // gbak.exe is expected in p_fb_client_library_ordner; without it no backup is
                // attempted.
                l_gbak_exe_info = pr_f_fb_gbak_datei_info ( );

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( l_gbak_exe_info == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                cls_loggen.p_v_meldung_loggen ( "Datenbank Backup erstellen ..." );
                l_process_argument_01 = string.Empty;
                // Arguments: -B backup, -T transportable format, -V verbose output, -Z version,
                // then the quoted source and target paths; the quotes keep paths with spaces
                // intact.
                l_process_argument_01 += " -B -T -V -Z ";
                l_process_argument_01 = l_process_argument_01 + " " + "\"" + l_db_datei_info.FullName + "\"";
                l_process_argument_01 = l_process_argument_01 + " " + "\"" + l_fbk_datei_info.FullName + "\"";

                l_process_gbak_01 = null;
                l_process_gbak_01 = new System.Diagnostics.Process ( );
                l_process_gbak_01.StartInfo.FileName = l_gbak_exe_info.FullName;
                l_process_gbak_01.StartInfo.Arguments = l_process_argument_01;
                // Standard output is redirected, which requires UseShellExecute to be false; no
                // console window is created.
                l_process_gbak_01.StartInfo.RedirectStandardOutput = true;
                l_process_gbak_01.StartInfo.CreateNoWindow = true;
                l_process_gbak_01.StartInfo.UseShellExecute = false;
                // User name and password reach gbak through the ISC_USER and ISC_PASSWORD
                // environment variables of the child process, not through its command line.
                l_process_gbak_01.StartInfo.EnvironmentVariables [ "ISC_USER" ] = p_fb_connection_string_builder.UserID;
                l_process_gbak_01.StartInfo.EnvironmentVariables [ "ISC_PASSWORD" ] = p_fb_connection_string_builder.Password;

                try
                {
                    li_stelle = checked ( li_stelle + 1 );
                    lb_test_01 = false;

                    l_process_gbak_01.Start ( );
                    l_process_std_out_01 = string.Empty;
                    // Output is read to the end before WaitForExit, so a full output pipe cannot
                    // block gbak while this thread waits.
                    l_process_std_out_01 = l_process_gbak_01.StandardOutput.ReadToEnd ( );
                    l_process_gbak_01.WaitForExit ( );

                    // The exit code starts at -1, so a run that throws before it is read cannot
                    // pass as success.
                    li_exitCode_01 = -1;
                    li_exitCode_01 = l_process_gbak_01.ExitCode;

                    lb_test_01 = true;
                }
                catch ( System.Exception ex_08 )
                {
                    cls_try.p_f_err ( ex_08, true, true, false, string.Format ( "{0}", li_stelle ) );
                }

                li_backup_01 = checked ( li_backup_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_backup_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Success needs both: the .FBK file exists after Refresh, and gbak exited with 0.
                // Otherwise the progress bar is removed, a warning is shown and the method ends
                // with an empty result.
                l_fbk_datei_info.Refresh ( );
                lb_test_01 = false;
                lb_test_01 = l_fbk_datei_info.Exists && li_exitCode_01 == 0;
                if ( lb_test_01 == false )
                {
                    if ( cls_statics.p_eigenschaften.p_progress_bar != null )
                    {
                        cls_statics.p_eigenschaften.p_progress_bar.p_stop ( );
                        cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar ( cls_statics.p_eigenschaften.p_progress_bar );
                        cls_statics.p_eigenschaften.p_progress_bar = null;
                    }

                    ls_message_02 = string.Empty;
                    ls_message_02 += "Beim Erstellen des Datenbank Backup ist ein Fehler aufgetreten.";
                    cls_msgbox.p_f_std_msgbox_warnung_ok ( ls_message_02, true, null );
                }
                if ( lb_test_01 == false )
                {
                    break;
                }

                cls_loggen.p_v_meldung_loggen ( "Datenbank Backup erstellt" );
                // The full path of the written backup becomes the return value.
                ls_message_log_01 = l_fbk_datei_info.FullName;
            }
            lby_then_04_01 = 0;
            // The progress bar is removed on every exit path.
            if ( cls_statics.p_eigenschaften.p_progress_bar != null )
            {
                cls_statics.p_eigenschaften.p_progress_bar.p_stop ( );
                cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar ( cls_statics.p_eigenschaften.p_progress_bar );
                cls_statics.p_eigenschaften.p_progress_bar = null;
            }

            // The process object is handed to cls_dispose whether or not it was started.
            l_process_gbak_01 = cls_dispose.p_f_dispose_process ( l_process_gbak_01 );

            l_backup_ordner_info = null;
            l_db_datei_info = null;
            l_fbk_datei_info = null;
            l_gbak_exe_info = null;
            l_process_gbak_01 = null;

            return ls_message_log_01;
        }// private string pr_f_fb_db_backup ( string l_datenbank_datei, string l_backup_ordner )


        /// <summary>
        /// Builds the expected gbak.exe path from p_fb_client_library_ordner and returns its file
        /// info if the file exists, otherwise null. Example: folder C:\fb30 gives C:\fb30\gbak.exe;
        /// a null folder gives \gbak.exe, because concatenating null yields an empty string.
        /// </summary>
        private System.IO.FileInfo pr_f_fb_gbak_datei_info ( )
        {
            cls_startwerte.p_v_default ( );
            System.IO.FileInfo l_gbak_datei_info_01 = null;
            string ls_gbak_datei_01 = null;
            string ls_message_01 = null;
            bool lb_test_01 = false;
            int li_back_01 = 0;
            FileInfo l_back_01  = null;
            
            byte lby_then_01_01 = 1;
            byte lby_then_02_01 = 1;
            for ( byte i2 = 1; i2 == lby_then_02_01; i2++ )
            {
                l_back_01 = null;

                ls_gbak_datei_01 = string.Empty;
                ls_gbak_datei_01 = ls_gbak_datei_01 + p_fb_client_library_ordner + "\\" + "gbak.exe";

                l_gbak_datei_info_01 = null;
                l_gbak_datei_info_01 = cls_dateisystem.p_f_datei_info ( ls_gbak_datei_01 );

                li_back_01 = checked ( li_back_01 + 1 );
                if ( l_gbak_datei_info_01 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_back_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                ls_message_01 = string.Empty;
                ls_message_01 = ls_message_01 + "Diese Datei existiert nicht : " + Environment.NewLine;
                ls_message_01 += l_gbak_datei_info_01.FullName;

                lb_test_01 = false;
                // A missing file is reported with a message that names the full path, and the
                // result stays null.
                lb_test_01 = cls_dateisystem.p_f_datei_existenz_pruefung ( l_gbak_datei_info_01.FullName, ls_message_01 );

                li_back_01 = checked ( li_back_01 + 1 );
                if ( lb_test_01 == false )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err ( true, true, false, string.Format ( "{0}", li_back_01 ) );
                }
                if ( cls_statics.p_eigenschaften.p_stop == true )
                {
                    break;
                }

                // Set only after both checks passed.
                l_back_01 = l_gbak_datei_info_01;

            }
            lby_then_02_01 = 0;

            l_gbak_datei_info_01 = null;

            return l_back_01;
        }// private System.IO.FileInfo pr_f_fb_gbak_datei_info ( )
    }
}
