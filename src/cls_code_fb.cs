using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    /// <summary>
    /// Declares no fields, so all state its static methods touch lives on the objects they receive
    /// and on cls_statics.p_eigenschaften, whose p_stop flag and p_fb_datenbanken list outlive any
    /// single call.
    /// </summary>
    internal class cls_code_fb
    {
        //*****************************************************************************************************
        internal static bool p_f_fb_db_aus_ini_anlegen_v2(List<cls_ini_fb_datenbank_definition> l_liste_fb_verbindungen)
        {
            // Turns each configured connection entry into a cls_fb_datenbank and appends it to
            // cls_statics.p_eigenschaften.p_fb_datenbanken. The list is checked first; then each
            // entry is classified as file path or alias, checked on disk when embedded,
            // initialised, given its ODS version and client library, and has its connection string
            // builder filled from the entry. Entries without a path, entries the user answers with
            // OK at the prompt and entries whose ODS version cannot be read are left out without
            // failing the call, while a stop ends the whole run with false.
            cls_startwerte.p_v_default();

            cls_fb_datenbank cls_fb_datenbank = null;

            cls_ini_fb_datenbank_definition cls_ini_fb_datenbank_definition = null;
            FileInfo fileinfo = null;
            DialogResult en_dlg_result = DialogResult.None;
            string st_msg = null;
            string st_fb_db_datei = null;
            string st_connection_typ = null;
            string st_host = null;

            decimal? nu_ods_version = null;
            decimal? nu_ods_version1 = null;

            int i_anz = 0;
            int i_anz_db_in_ini = 0;
            int i_ix = 0;

            bool bl_ret = false;
            bool bl_ret1 = false;
            bool bl_ret2 = false;
            bool bl_ret3 = false;
            bool bl_ret4 = false;

            int i_id_datenbank = 0;
            int i_id_try = 0;

            bl_ret = false;

            // by_for_1 and by_for_2 both start at 1, so the condition of the first loop holds for
            // exactly one pass; after that pass by_for_2 becomes 2 and the loop ends. A break
            // inside therefore jumps straight past the loop, which gives the validation steps an
            // early exit without a return.
            byte by_for_1 = 1;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            //Datenbank_initialisieren

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                // The counter is raised before each check and handed to cls_stop.p_f_err as text,
                // so every failure point reports its own number: a null list reports 1 and an
                // empty list 2, and later checks in the entry loop keep counting upward from
                // there.
                i_id_datenbank += 1;
                if (l_liste_fb_verbindungen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id_datenbank));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_anz = 0;
                i_anz = l_liste_fb_verbindungen.Count;

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                i_id_datenbank += 1;
                if (i_anz == 0)
                {
                    // An empty list goes to cls_stop.p_f_err with all three flags false, unlike
                    // the other checks in this method, and the stop flag takes whatever that call
                    // returns, so this case does not by itself decide whether the method goes on.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", i_id_datenbank));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;

            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                // Setting by_for_1 to 0 makes the work loop below, which starts by_for_3 at 1 and
                // needs by_for_3 == by_for_1, skip entirely; without a stop it runs exactly once.
                // The same switch is used in the other methods of this class.
                by_for_1 = 0;
            }

            by_for_3 = 1;

            // The single pass of this loop wraps the per-entry loop so that a break from a stop
            // condition lands at the common cleanup; bl_ret is only set to true at the end of a
            // pass that finished without one.
            for (; by_for_3 == by_for_1; by_for_3++)
            {
                i_anz_db_in_ini = 0;
                i_anz_db_in_ini = l_liste_fb_verbindungen.Count;

                // The count is read once before the loop; the list itself is not added to or
                // removed from in this method, only the definition objects it holds are changed.
                for (i_ix = 0; i_ix < i_anz_db_in_ini; i_ix++)
                {
                    cls_ini_fb_datenbank_definition = null;
                    cls_ini_fb_datenbank_definition = l_liste_fb_verbindungen[i_ix];

                    st_connection_typ = string.Empty;
                    st_connection_typ = cls_ini_fb_datenbank_definition.p_fb_connection_typ;

                    // A missing or empty connection type is treated as "E". With the branches
                    // below, only an explicit "D" gives a server connection
                    // (FbServerType.Default); "E" and every other value, for example "X", fall
                    // back to embedded.
                    if (string.IsNullOrEmpty(st_connection_typ))
                    {
                        st_connection_typ = "E";
                    }

                    if (st_connection_typ == "D")
                    {
                        cls_ini_fb_datenbank_definition.p_fb_server_typ = FbServerType.Default;
                    }
                    else if (st_connection_typ == "E")
                    {
                        cls_ini_fb_datenbank_definition.p_fb_server_typ = FbServerType.Embedded;
                    }
                    else
                    {
                        cls_ini_fb_datenbank_definition.p_fb_server_typ = FbServerType.Embedded;
                    }

                    st_host = null;
                    st_host = cls_ini_fb_datenbank_definition.p_fb_host;

                    // A host is always set for the builder later: an empty host becomes
                    // "localhost", which for a server entry is also the prefix written in front of
                    // the database path.
                    if (string.IsNullOrEmpty(st_host))
                    {
                        st_host = "localhost";
                    }

                    st_fb_db_datei = string.Empty;
                    st_fb_db_datei = cls_ini_fb_datenbank_definition.p_db_datei_komplett;

                    // An entry without a database path is skipped without an error: it is not
                    // registered, not counted as a failure, and leaves the method's result
                    // unchanged.
                    if (string.IsNullOrEmpty(st_fb_db_datei))
                    {
                        continue;
                    }
                    bl_ret3 = false;
                    // Two separate tests classify the entry: bl_ret3 for a file path and bl_ret4
                    // for a database alias. Path only gets an existence check and a FileInfo when
                    // embedded, alias only gets its name corrected, neither leads to a prompt, and
                    // both true skips those steps and is later treated as a file when the
                    // connection string is built.
                    bl_ret3 = cls_dateisystem.p_f_ist_dateipfad(st_fb_db_datei);

                    bl_ret4 = false;
                    bl_ret4 = cls_code_fb_datenbank.p_f_ist_datenbank_alias(st_fb_db_datei);

                    if (bl_ret3 == false && bl_ret4 == true)
                    {
                        // The corrected alias name is written back into the definition's
                        // p_fb_database and p_fb_alias, so the definition object in the caller's
                        // list is changed, not only the local copy of the name.
                        st_fb_db_datei = cls_texte.p_f_fb_datenbank_alias_namen_korrigieren(st_fb_db_datei);
                        cls_ini_fb_datenbank_definition.p_fb_database = st_fb_db_datei;
                        cls_ini_fb_datenbank_definition.p_fb_alias = st_fb_db_datei;
                    }

                    if (bl_ret3 == false && bl_ret4 == false)
                    {
                        st_msg = string.Empty;
                        st_msg += "Beim Initialisieren dieser Datenbank ist ein Fehler aufgetreten:" + Environment.NewLine;
                        st_msg += st_fb_db_datei + Environment.NewLine;
                        st_msg += "Soll die Datenbank aus der Liste" + Environment.NewLine;
                        st_msg += "der bekannten Datenbanken entfernt werden?" + Environment.NewLine;
                        st_msg += "(Wird beim Beenden des Programms ausgeführt)";

                        en_dlg_result = DialogResult.None;
                        // The prompt offers yes, no and cancel. Cancel raises the counter, stores
                        // the cls_stop.p_f_err result in the stop flag and so ends the whole run
                        // with false, while OK skips only this entry, which is then not
                        // registered.
                        en_dlg_result = cls_msgbox.p_f_frm_msgbox_question_yes_no_cancel(st_msg,true );

                        if (en_dlg_result == DialogResult.Cancel)
                        {
                            i_id_datenbank += 1;
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id_datenbank));
                        }
                        else if (en_dlg_result == DialogResult.OK)
                        {
                            continue;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    if (bl_ret3 == true && bl_ret4 == false)
                    {
                        if (cls_ini_fb_datenbank_definition.p_fb_server_typ == FbServerType.Embedded)
                        {
                            bl_ret2 = false;
                            // Only embedded entries given as a plain file path are checked on the
                            // local file system; server entries and aliases reach initialisation
                            // without this check. A missing file leads to the same prompt and the
                            // same Cancel and OK handling as above.
                            bl_ret2 = cls_dateisystem.p_f_datei_ordner_existiert(st_fb_db_datei, pc_enum.dateisystem_modus.datei,true);
                            if (bl_ret2 == false)
                            {
                                en_dlg_result = DialogResult.None;
                                en_dlg_result = cls_msgbox.p_f_frm_msgbox_question_yes_no_cancel("Soll die Datenbank aus der Liste" + Environment.NewLine +
                                 "der bekannten Datenbanken entfernt werden?" + Environment.NewLine +
                                 "(Wird beim Beenden des Programms ausgeführt)",true );

                                if (en_dlg_result == DialogResult.Cancel)
                                {
                                    i_id_datenbank += 1;
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id_datenbank));
                                }
                                else if (en_dlg_result == DialogResult.OK)
                                {
                                    continue;
                                }
                            }
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // fileinfo is cleared for every entry, so server entries and aliases pass null
                    // to p_f_initialisieren instead of the previous entry's file.
                    fileinfo = null;

                    if (bl_ret3 == true && bl_ret4 == false)
                    {
                        if (cls_ini_fb_datenbank_definition.p_fb_server_typ == FbServerType.Embedded)
                        {
                            try
                            {
                                i_id_try += 1;
                                // The FileInfo constructor throws for malformed paths; the catch
                                // reports the exception under its own try counter, fileinfo stays
                                // null, and the check after it turns that into a stop for the
                                // whole run.
                                fileinfo = new FileInfo(st_fb_db_datei);
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_try));
                            }

                            i_id_datenbank += 1;
                            if (fileinfo == null)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id_datenbank));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }
                    }

                    cls_fb_datenbank = null;
                    // Each entry gets a fresh cls_fb_datenbank. The file and alias flags are set
                    // both before p_f_initialisieren and again after it, so they hold this entry's
                    // classification whatever the call does with them.
                    cls_fb_datenbank = new cls_fb_datenbank();

                    cls_fb_datenbank.p_ist_datei = bl_ret3;
                    cls_fb_datenbank.p_ist_datenbank_alias = bl_ret4;

                    bl_ret1 = false;
                    // fileinfo is non-null only for embedded path-only entries; all other entries
                    // are initialised with null. A false result stops the whole run, and no
                    // further entries are processed.
                    bl_ret1 = cls_fb_datenbank.p_f_initialisieren(fileinfo);

                    i_id_datenbank += 1;
                    if (bl_ret1 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id_datenbank));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    cls_fb_datenbank.p_ini_datenbank_definition = cls_ini_fb_datenbank_definition;
                    cls_fb_datenbank.p_ist_datei = bl_ret3;
                    cls_fb_datenbank.p_ist_datenbank_alias = bl_ret4;
                    cls_fb_datenbank.p_fb_connection_typ = st_connection_typ;
                    // Charset and port are copied from the entry first; for server entries the
                    // port is overwritten further down, where a port of 0 is replaced.
                    cls_fb_datenbank.p_fb_connection_string_builder.Charset = cls_ini_fb_datenbank_definition.p_fb_charset;
                    cls_fb_datenbank.p_fb_connection_string_builder.Port = cls_ini_fb_datenbank_definition.p_fb_port;
                    cls_fb_datenbank.p_fb_ods_version = null;
                    cls_fb_datenbank.p_fb_ods_version = cls_ini_fb_datenbank_definition.p_fb_ods_version;

                    // When the entry has no ODS version, it is read from the database through
                    // cls_code_fb_ods_version.p_f_ods_version_auslesen. This happens before server
                    // type, host and database are set on the builder in this method, so the call
                    // works with what p_f_initialisieren and the lines above have set.
                    if (cls_fb_datenbank.p_fb_ods_version == null)
                    {
                        nu_ods_version = null;
                        nu_ods_version = cls_code_fb_ods_version.p_f_ods_version_auslesen(cls_fb_datenbank, null);

                        if (nu_ods_version == null)
                        {
                            st_msg = string.Empty;
                            st_msg += cls_fb_datenbank.p_fb_connection_string_builder.Database;
                            st_msg += Environment.NewLine;
                            st_msg += "Die ODS Version konnte nicht ermittelt werden.";

                            cls_msgbox.p_f_frm_msgbox_warnung_ok(st_msg,true );
                        }

                        // An unreadable ODS version skips the entry after the warning: it is not
                        // registered, and the run goes on with the next entry without setting the
                        // stop flag.
                        if (nu_ods_version == null)
                        {
                            continue;
                        }

                        nu_ods_version1 = nu_ods_version;
                        cls_fb_datenbank.p_fb_ods_version = nu_ods_version;
                    }

                    if (cls_fb_datenbank.p_fb_ods_version != null)
                    {
                        cls_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = string.Empty;
                        // The client library path comes from p_f_ods_version_einstellen for the
                        // entry's ODS version, and its folder is kept separately in
                        // p_fb_client_library_ordner; an empty library path leaves the folder
                        // empty.
                        cls_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = cls_fb_datenbank.p_f_ods_version_einstellen(cls_fb_datenbank.p_fb_ods_version);

                        cls_fb_datenbank.p_fb_client_library_ordner = string.Empty;

                        if (!string.IsNullOrEmpty(cls_fb_datenbank.p_fb_connection_string_builder.ClientLibrary))
                        {
                            // The folder is the directory of the library path, for example
                            // "C:\fb\fbclient.dll" gives "C:\fb"; a relative name is resolved
                            // against the process's current directory by FileInfo.
                            cls_fb_datenbank.p_fb_client_library_ordner = new FileInfo(cls_fb_datenbank.p_fb_connection_string_builder.ClientLibrary).Directory.FullName;
                        }
                    }

                    cls_fb_datenbank.p_fb_host = string.Empty;
                    cls_fb_datenbank.p_fb_host = st_host;

                    // The server type decides how DataSource, Database and ClientLibrary are
                    // filled. Only Default and Embedded can occur here, because the
                    // connection-type mapping above sets one of the two for every entry.
                    if (cls_ini_fb_datenbank_definition.p_fb_server_typ == FbServerType.Default)
                    {
                        cls_fb_datenbank.p_fb_connection_string_builder.ServerType = FbServerType.Default;
                        // A port of 0 in the entry means the Firebird default 3050; any other
                        // value, such as 3051, is used as is.
                        cls_fb_datenbank.p_fb_connection_string_builder.Port = cls_ini_fb_datenbank_definition.p_fb_port != 0 ? cls_ini_fb_datenbank_definition.p_fb_port : 3050;
                        // For a server connection the client library chosen from the ODS version
                        // is cleared on the builder, while p_fb_client_library_ordner keeps the
                        // folder derived from it.
                        cls_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = string.Empty;
                        cls_fb_datenbank.p_fb_connection_string_builder.DataSource = st_host;

                        if (cls_fb_datenbank.p_ist_datei == true)
                        {
                            cls_fb_datenbank.p_fb_connection_string_builder.Database = st_fb_db_datei;
                            // For a server connection the database is written as host, colon,
                            // path; host "localhost" and path "C:\data\a.fdb" give
                            // "localhost:C:\data\a.fdb".
                            cls_fb_datenbank.p_fb_connection_string_builder.Database = st_host + ":" + st_fb_db_datei;
                        }
                        else if (cls_fb_datenbank.p_ist_datenbank_alias == true)
                        {
                            cls_fb_datenbank.p_fb_connection_string_builder.Database = cls_texte.p_f_fb_datenbank_alias_namen_korrigieren(st_fb_db_datei);
                            // An alias is corrected by
                            // cls_texte.p_f_fb_datenbank_alias_namen_korrigieren and prefixed with
                            // the host in the same way, for example "localhost:" followed by the
                            // corrected alias.
                            cls_fb_datenbank.p_fb_connection_string_builder.Database = st_host + ":" + cls_texte.p_f_fb_datenbank_alias_namen_korrigieren(st_fb_db_datei);
                        }
                    }
                    else if (cls_ini_fb_datenbank_definition.p_fb_server_typ == FbServerType.Embedded)
                    {
                        // Embedded entries also get the host as DataSource, but the database is
                        // the plain path or the corrected alias with no host prefix.
                        cls_fb_datenbank.p_fb_connection_string_builder.ServerType = FbServerType.Embedded;

                        cls_fb_datenbank.p_fb_connection_string_builder.DataSource = st_host;

                        if (cls_fb_datenbank.p_ist_datei == true)
                        {
                            cls_fb_datenbank.p_fb_connection_string_builder.Database = st_fb_db_datei;
                        }
                        else if (cls_fb_datenbank.p_ist_datenbank_alias == true)
                        {
                            cls_fb_datenbank.p_fb_connection_string_builder.Database = cls_texte.p_f_fb_datenbank_alias_namen_korrigieren(st_fb_db_datei);
                        }
                    }

                    // Dialect, fetch size, lifetime, pool sizes, packet size and pooling are
                    // copied from the entry unchanged; no range checks are made here, and the page
                    // size goes to the database object, not to the builder.
                    cls_fb_datenbank.p_fb_connection_string_builder.Dialect = cls_ini_fb_datenbank_definition.p_fb_dialect;
                    cls_fb_datenbank.p_fb_connection_string_builder.FetchSize = cls_ini_fb_datenbank_definition.p_fb_fetch_size;
                    cls_fb_datenbank.p_fb_connection_string_builder.ConnectionLifeTime = cls_ini_fb_datenbank_definition.p_fb_lifetime;
                    cls_fb_datenbank.p_fb_connection_string_builder.MaxPoolSize = cls_ini_fb_datenbank_definition.p_fb_max_pool_size;
                    cls_fb_datenbank.p_fb_connection_string_builder.MinPoolSize = cls_ini_fb_datenbank_definition.p_fb_min_pool_size;
                    cls_fb_datenbank.p_fb_connection_string_builder.PacketSize = cls_ini_fb_datenbank_definition.p_fb_packet_size;
                    cls_fb_datenbank.p_fb_page_size = cls_ini_fb_datenbank_definition.p_fb_page_size;
                    cls_fb_datenbank.p_fb_connection_string_builder.Pooling = cls_ini_fb_datenbank_definition.p_fb_pooling;

                    // User and password are stored twice, on the builder and in the _bck
                    // properties of the database object, so the entry's values stay available on
                    // the object apart from the builder.
                    cls_fb_datenbank.p_fb_user_id_bck = cls_ini_fb_datenbank_definition.p_fb_user_id;
                    cls_fb_datenbank.p_fb_connection_string_builder.UserID = cls_ini_fb_datenbank_definition.p_fb_user_id;

                    cls_fb_datenbank.p_fb_password_bck = cls_ini_fb_datenbank_definition.p_fb_password;
                    cls_fb_datenbank.p_fb_connection_string_builder.Password = cls_ini_fb_datenbank_definition.p_fb_password;

                    cls_fb_datenbank.p_fb_connection_string_builder.Role = cls_ini_fb_datenbank_definition.p_fb_role;

                    cls_fb_datenbank.p_info = cls_ini_fb_datenbank_definition.p_info;

                    // Stored window positions, sizes and the splitter are looked up with the
                    // builder's final Database text as key, so a server entry, whose key carries
                    // the "host:" prefix, and an embedded entry for the same file are looked up
                    // under different keys.
                    cls_fb_datenbank.p_frm_datenbank_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Datenbank", "Position");
                    cls_fb_datenbank.p_frm_datenbank_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Datenbank", "Groesse");

                    cls_fb_datenbank.p_frm_direkteingabe_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Direkteingabe", "Position");
                    cls_fb_datenbank.p_frm_direkteingabe_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Direkteingabe", "Groesse");

                    cls_fb_datenbank.p_frm_schnellansicht_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Schnellansicht", "Position");
                    cls_fb_datenbank.p_frm_schnellansicht_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Schnellansicht", "Groesse");
                    // Only the splitter value gets a fallback: when nothing is stored, a new
                    // two-element array holding zeros is used; the other display values are taken
                    // as returned.
                    cls_fb_datenbank.p_frm_schnellansicht_schieber_pos = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Schnellansicht", "Splitter") ?? new int[2];

                    cls_fb_datenbank.p_frm_spalte_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Spalte", "Position");
                    cls_fb_datenbank.p_frm_spalte_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(cls_fb_datenbank.p_fb_connection_string_builder.Database, "Spalte", "Groesse");

                    ////Datenbank_anlegen

                    cls_statics.p_eigenschaften.p_fb_datenbanken.Add(cls_fb_datenbank);
                }

                // Reached after every entry has been handled, or after a break. Entries appended
                // to cls_statics.p_eigenschaften.p_fb_datenbanken before a stop stay in the global
                // list, and the Add just above makes no duplicate check.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // true means the entry loop ran to its end without a stop; skipped entries do not
                // make the result false.
                bl_ret = true;
            }

            by_for_3 = 0;

            cls_fb_datenbank = null;
            cls_ini_fb_datenbank_definition = null;
            fileinfo = null;

            return bl_ret;
        }
        //*****************************************************************************************************
        internal static cls_fb_tabelle_basis p_f_fb_tabelle_aus_allen_tabellen(cls_fb_datenbank l_fb_datenbank, string l_tabelle_name)
        {
            // Finds a table-like object by name in the database's caches. Null inputs and an
            // unknown name set the stop flag through cls_stop.p_f_err and return null; the
            // database is not queried.
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis cls_fb_tabelle_basis = null;
            cls_fb_tabelle_basis l_ret = null;

            int i_id = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;

            l_ret = null;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (string.IsNullOrEmpty(l_tabelle_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_fb_tabelle_basis = null;
                // The caches are searched in a fixed order, user tables, then system tables, then
                // views, and the first hit wins; for a view's name the first two lookups return
                // null and the third returns the view.
                cls_fb_tabelle_basis = l_fb_datenbank.p_fb_user_tabellen.p_f_item(l_tabelle_name);
                
                if (cls_fb_tabelle_basis == null)
                {
                    cls_fb_tabelle_basis = null;
                    cls_fb_tabelle_basis = l_fb_datenbank.p_fb_system_tabellen.p_f_item(l_tabelle_name);
                }

                if (cls_fb_tabelle_basis == null)
                {
                    cls_fb_tabelle_basis = null;
                    cls_fb_tabelle_basis = l_fb_datenbank.p_fb_views.p_f_item(l_tabelle_name);
                }

                i_id += 1;
                // A name found in none of the three caches is treated as an error, not as an
                // ordinary miss, so callers need not test for null as long as they honour the stop
                // flag.
                if (cls_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_ret = cls_fb_tabelle_basis;
            }

            by_for_2 = 0;

            cls_fb_tabelle_basis = null;

            return l_ret;
        }
        //*****************************************************************************************************
        internal static bool p_f_fb_tabelle_view_loeschen(cls_fb_tabelle_basis l_fb_tabelle_basis, pc_enum.programm_funktion l_en_programm_funktion)
        {
            // Drops a table or a view and brings the database's caches and tree nodes in line with
            // it. The object must have a database and a name. For a table, its triggers are listed
            // first, then the table is dropped, remaining triggers and the generators named by the
            // cached triggers are dropped, and their tree nodes, the table node and the cache
            // entry are removed; a view only needs its DROP, node and cache entry.
            cls_startwerte.p_v_default();

            List<cls_fb_trigger> li_fb_triggers = null;
            cls_fb_datenbank cls_fb_datenbank = null;
            cls_fb_trigger cls_fb_trigger = null;
            cls_fb_user_tabelle cls_fb_user_tabelle = null;
            cls_fb_view cls_fb_view = null;
            cls_datatable cls_dt_relations = null;
            cls_datatable cls_dt_triggers = null;
            cls_datatable cls_dt_generatoren = null;
            System.Text.StringBuilder st_msg = null;
            cls_fb_trigger cls_fb_trigger2 = null;
            DataRow dr_triggers = null;
            DataRow dr_generators = null;
            List<string> li_trigger_name = null;
            List<string> li_uebergang = null;
            string st_trigger_name = null;
            string st_generator_name = null;
            string st_sql_string = null;
            string st_tabellen_name = null;

            int i_anz_relations = 0;
            int i_anz = 0;
            int i_anz1 = 0;
            int i_anz2 = 0;
            int i_anz3 = 0;
            int i_anz4 = 0;
            int i_ix = 0;
            int i_ix1 = 0;
            int i_ix2 = 0;
            int i_id = 0;
            int i_id_1 = 0;
            int i_anz_row = 0;
            int i_anz_rows = 0;
            int i_anz_generators = 0;

            bool bl_ret = false;
            bool bl_ret2 = false;
            bool bl_ret3 = false;

            bl_ret = false;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;


            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                // Validation checks the object, its database and its name in that order; each
                // failure has its own counter value, 1 to 3, passed to cls_stop.p_f_err.
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_fb_datenbank = null;
                cls_fb_datenbank = l_fb_tabelle_basis.p_fb_datenbank;

                i_id += 1;
                if (cls_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                st_tabellen_name = string.Empty;
                st_tabellen_name = l_fb_tabelle_basis.p_name;

                i_id += 1;
                if (string.IsNullOrEmpty(st_tabellen_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for(; by_for_3 == by_for_1; by_for_3++)
            {
                ////Prüfen_ob_abhängigkeiten_bestehen

                st_sql_string = string.Empty;
                // Counts rows in RDB$DEPENDENCIES that name this object as the one depended on
                // with a dependent type of 1. The name is embedded as a string literal, with
                // single quotes doubled by pr_f_sql_text.
                st_sql_string = cls_texte.p_f_format("SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}' AND \"RDB$DEPENDENT_TYPE\" = 1;", pr_f_sql_text(l_fb_tabelle_basis.p_name));

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_dt_relations = null;
                cls_dt_relations = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, st_sql_string);

                i_id += 1;
                if (cls_dt_relations == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_anz_relations = 0;
                i_anz_relations = cls_dt_relations.Rows.Count;

                // When such a dependency exists, the user is warned and the loop is left with
                // false, without touching the stop flag and before anything is dropped.
                if (i_anz_relations > 0)
                {
                    st_msg = null;
                    st_msg = new System.Text.StringBuilder();

                    st_msg.Append("Es bestehen noch Abhängigkeiten.");
                    st_msg.Append(Environment.NewLine);
                    st_msg.Append(string.Format("{0} {1} kann nicht gelöscht werden.", "Die", "Tabelle"));

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(st_msg.ToString());

                    break;
                }

                li_fb_triggers = null;
                li_fb_triggers = new List<cls_fb_trigger>();

                li_trigger_name = null;
                li_trigger_name = new List<string>();

                li_uebergang = null;
                li_uebergang = new List<string>();

                // Trigger and generator information is gathered only for tables and only before
                // the DROP; for a view the trigger lists and the generator list stay empty.
                if (l_en_programm_funktion == pc_enum.programm_funktion.tabelle_loeschen)
                {
                    st_sql_string = string.Empty;
                    st_sql_string = cls_texte.p_f_format("SELECT * FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(l_fb_tabelle_basis.p_name));

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    cls_dt_triggers = null;
                    cls_dt_triggers = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, st_sql_string);

                    i_id += 1;
                    if (cls_dt_triggers == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_anz_relations = 0;
                    i_anz_relations = cls_dt_triggers.Rows.Count;

                    i_anz = 0;
                    i_anz = cls_dt_triggers.Rows.Count;

                    for (i_ix = 0; i_ix < i_anz; i_ix++)
                    {
                        dr_triggers = null;
                        dr_triggers = cls_dt_triggers.Rows[i_ix];

                        st_trigger_name = string.Empty;
                        // Names read from the system tables are trimmed before use, because they
                        // come back padded to the column width and would not match the cached
                        // names otherwise.
                        st_trigger_name = Convert.ToString(dr_triggers["RDB$TRIGGER_NAME"]);
                        st_trigger_name = st_trigger_name.Trim();

                        li_trigger_name.Add(st_trigger_name);

                        cls_fb_trigger = null;
                        // Only triggers found in the database's trigger cache go into
                        // li_fb_triggers; their cached objects supply the generator names and the
                        // node keys used after the drop.
                        cls_fb_trigger = l_fb_tabelle_basis.p_fb_datenbank.p_fb_triggers.p_f_item(st_trigger_name);


                        if (cls_fb_trigger != null)
                        {
                            li_fb_triggers.Add(cls_fb_trigger);
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_anz1 = 0;
                    i_anz1 = li_fb_triggers.Count;

                    for (i_ix = 0; i_ix < i_anz1; i_ix++)
                    {
                        cls_fb_trigger2 = null;
                        cls_fb_trigger2 = li_fb_triggers[i_ix];

                        // The generator name of every cached trigger is collected; when two
                        // triggers name the same generator it appears twice, and the second lookup
                        // in RDB$GENERATORS then finds no row, so no DROP is sent twice.
                        li_uebergang.Add(cls_fb_trigger2.p_fb_generator_name);
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                st_sql_string = string.Empty;
                if (l_en_programm_funktion == pc_enum.programm_funktion.tabelle_loeschen)
                {
                    // The name is written as a quoted identifier, so it is matched exactly as
                    // stored; embedded double quotes are doubled by pr_f_sql_name, for example a"b
                    // becomes "a""b".
                    st_sql_string = cls_texte.p_f_format("DROP TABLE \"{0}\";", pr_f_sql_name(st_tabellen_name));
                }

                if (l_en_programm_funktion == pc_enum.programm_funktion.abfrage_loeschen)
                {
                    st_sql_string = cls_texte.p_f_format("DROP VIEW \"{0}\";", pr_f_sql_name(st_tabellen_name));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                bl_ret2 = false;
                // This is the first statement that changes the database. From here on a stop
                // leaves the object dropped while later cache and tree steps are not carried out,
                // and nothing undoes the DROP.
                bl_ret2 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(cls_fb_datenbank, st_sql_string);

                i_id += 1;
                if (bl_ret2 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (l_en_programm_funktion == pc_enum.programm_funktion.tabelle_loeschen)
                {
                    ////Tabelle_gelöscht
                    st_sql_string = string.Empty;
                    // The triggers are read again after the DROP, so only triggers still listed
                    // for this name are dropped; when none remain, the loop below does nothing.
                    st_sql_string = cls_texte.p_f_format("SELECT * FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text(l_fb_tabelle_basis.p_name));

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    cls_dt_triggers = null;
                    cls_dt_triggers = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, st_sql_string);

                    i_id += 1;
                    if (cls_dt_triggers == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_anz_relations = 0;
                    i_anz_relations = cls_dt_triggers.Rows.Count;

                    i_anz2 = 0;
                    i_anz2 = cls_dt_triggers.Rows.Count;

                    for (i_ix = 0; i_ix < i_anz2; i_ix++)
                    {
                        dr_triggers = null;
                        dr_triggers = cls_dt_triggers.Rows[i_ix];

                        st_trigger_name = string.Empty;
                        st_trigger_name = Convert.ToString(dr_triggers["RDB$TRIGGER_NAME"]);
                        st_trigger_name = st_trigger_name.Trim();

                        st_sql_string = string.Empty;
                        st_sql_string = cls_texte.p_f_format("DROP TRIGGER \"{0}\";", pr_f_sql_name(st_trigger_name));

                        bl_ret2 = false;
                        // Each remaining trigger is dropped on its own; the first failure sets the
                        // stop flag and ends both this loop and the outer pass, leaving the later
                        // triggers in place.
                        bl_ret2 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, st_sql_string);

                        i_id += 1;
                        if (bl_ret2 == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    ////Treenodes_löschen
                    ////TN_generatoren_löschen

                    i_anz3 = 0;
                    // Walks the trigger rows read after the drop to take matching entries out of
                    // the tree; a name not found as a key under the generator node is skipped
                    // without error.
                    i_anz3 = cls_dt_triggers.Rows.Count;

                    for (i_ix = 0; i_ix < i_anz3; i_ix++)
                    {
                        dr_triggers = null;
                        dr_triggers = cls_dt_triggers.Rows[i_ix];

                        st_trigger_name = string.Empty;
                        st_trigger_name = Convert.ToString(dr_triggers["RDB$TRIGGER_NAME"]);
                        st_trigger_name = st_trigger_name.Trim();

                        if (cls_fb_datenbank.p_tn_fb_generatoren.Nodes.ContainsKey(st_trigger_name) == false)
                        {
                            continue;
                        }

                        try
                        {
                            i_id_1 += 1;
                            bl_ret3 = false;
                            cls_fb_datenbank.p_tn_fb_triggers.Nodes.RemoveByKey(st_trigger_name);
                            bl_ret3 = true;

                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                        }

                        cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                        i_id += 1;
                        if (bl_ret3 == false)
                        {
                            // Tree removal failures are passed to cls_stop.p_f_err with all flags
                            // false, while failed SQL statements use true, true, false; in both
                            // cases the stop flag takes the value returned.
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", i_id));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    ////TN_triggers_löschen

                    i_anz4 = 0;
                    // Removes the tree nodes of the cached triggers collected before the DROP,
                    // keyed by each trigger's p_name; a trigger whose node is not present is
                    // skipped.
                    i_anz4 = li_fb_triggers.Count;

                    for (i_ix1 = 0; i_ix1 < i_anz4; i_ix1++)
                    {
                        cls_fb_trigger = null;
                        cls_fb_trigger = li_fb_triggers[i_ix1];

                        if (cls_fb_datenbank.p_tn_fb_triggers.Nodes.ContainsKey(cls_fb_trigger.p_name) == false)
                        {
                            continue;
                        }

                        try
                        {
                            i_id_1 += 1;
                            bl_ret3 = false;
                            cls_fb_datenbank.p_tn_fb_triggers.Nodes.RemoveByKey(cls_fb_trigger.p_name);
                            bl_ret3 = true;

                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                        }

                        cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                        i_id += 1;
                        if (bl_ret3 == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", i_id));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_anz_generators = 0;
                    // For each collected generator name, RDB$GENERATORS is queried and every row
                    // found is dropped; a name with no row, such as one already dropped earlier in
                    // this loop, leads to no statement.
                    i_anz_generators = li_uebergang.Count;

                    for (i_ix1 = 0; i_ix1 < i_anz_generators; i_ix1++)
                    {
                        st_generator_name = null;
                        st_generator_name = li_uebergang[i_ix1];


                        st_sql_string = string.Empty;
                        st_sql_string = cls_texte.p_f_format("SELECT * FROM \"RDB$GENERATORS\" WHERE \"RDB$GENERATOR_NAME\" = '{0}';", pr_f_sql_text(st_generator_name));

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }


                        cls_dt_generatoren = null;
                        cls_dt_generatoren = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, st_sql_string);

                        i_id += 1;
                        if (cls_dt_generatoren == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        i_anz_relations = 0;
                        i_anz_relations = cls_dt_generatoren.Rows.Count;

                        i_anz_rows = 0;
                        i_anz_rows = cls_dt_generatoren.Rows.Count;

                        // The generator name used in DROP GENERATOR comes from the row, trimmed,
                        // not from the collected list, so the statement uses the name exactly as
                        // the system table stores it.
                        for (i_ix2 = 0; i_ix2 < i_anz_rows; i_ix2++)
                        {
                            dr_generators = null;
                            dr_generators = cls_dt_generatoren.Rows[i_ix2];

                            st_generator_name = string.Empty;
                            st_generator_name = Convert.ToString(dr_generators["RDB$GENERATOR_NAME"]);
                            st_generator_name = st_generator_name.Trim();

                            st_sql_string = string.Empty;
                            st_sql_string = cls_texte.p_f_format("DROP GENERATOR \"{0}\";", pr_f_sql_name(st_generator_name));

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }

                            bl_ret2 = false;
                            bl_ret2 = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(cls_fb_datenbank, st_sql_string);

                            i_id += 1;
                            if (bl_ret2 == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                            }

                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                        }

                        i_ix2 = 0;

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    ////TN_generatoren_löschen

                    i_anz_row = 0;
                    i_anz_row = li_uebergang.Count;

                    // Removes the generator nodes by the collected names, skipping names the
                    // generator node does not contain; a removal that throws is reported under the
                    // try counter and then turned into a stop.
                    for (i_ix = 0; i_ix < i_anz_row; i_ix++)
                    {
                        st_generator_name = null;
                        st_generator_name = li_uebergang[i_ix];


                        if (cls_fb_datenbank.p_tn_fb_generatoren.Nodes.ContainsKey(st_generator_name) == false)
                        {
                            continue;
                        }

                        try
                        {
                            i_id_1 += 1;
                            bl_ret3 = false;
                            cls_fb_datenbank.p_tn_fb_generatoren.Nodes.RemoveByKey(st_generator_name);
                            bl_ret3 = true;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                        }

                        cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                        i_id += 1;
                        if (bl_ret3 == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", i_id));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // The texts of the trigger and generator group nodes are refreshed only after
                    // all their child nodes are gone, then the database form's tree view is
                    // repainted.
                    cls_code_treenode.p_v_tn_text_aktualisieren(cls_fb_datenbank.p_tn_fb_triggers);

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    cls_code_treenode.p_v_tn_text_aktualisieren(cls_fb_datenbank.p_tn_fb_generatoren);

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    cls_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Refresh();
                }

                if (l_en_programm_funktion == pc_enum.programm_funktion.tabelle_loeschen)
                {
                    cls_fb_user_tabelle = null;
                    // The cached object is looked up by name before its node is removed, because
                    // the node to remove is taken from that object; a missing cache entry stops
                    // the method here with the database already changed.
                    cls_fb_user_tabelle = cls_fb_datenbank.p_fb_user_tabellen.p_f_item(st_tabellen_name);

                    i_id += 1;
                    if (cls_fb_user_tabelle == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                if (l_en_programm_funktion == pc_enum.programm_funktion.abfrage_loeschen)
                {
                    cls_fb_view = null;
                    cls_fb_view = cls_fb_datenbank.p_fb_views.p_f_item(st_tabellen_name);

                    i_id += 1;
                    if (cls_fb_view == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                // Removes the object's own node from the user-table or view group node; both
                // branches run under one try so any exception is reported once and turned into a
                // stop below.
                try
                {
                    i_id_1 += 1;
                    bl_ret3 = false;
                    if (l_en_programm_funktion == pc_enum.programm_funktion.tabelle_loeschen)
                    {
                        cls_fb_datenbank.p_tn_fb_user_tabellen.Nodes.Remove(cls_fb_user_tabelle.p_tn_fb_user_tabelle);
                    }
                    if (l_en_programm_funktion == pc_enum.programm_funktion.abfrage_loeschen)
                    {
                        cls_fb_datenbank.p_tn_fb_views.Nodes.Remove(cls_fb_view.p_tn_fb_view);
                    }
                    bl_ret3 = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (bl_ret3 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The group node's text is refreshed after its child was removed, so it reflects
                // the shortened list.
                if (l_en_programm_funktion == pc_enum.programm_funktion.tabelle_loeschen)
                {
                    cls_code_treenode.p_v_tn_text_aktualisieren(cls_fb_datenbank.p_tn_fb_user_tabellen);
                }
                if (l_en_programm_funktion == pc_enum.programm_funktion.abfrage_loeschen)
                {
                    cls_code_treenode.p_v_tn_text_aktualisieren(cls_fb_datenbank.p_tn_fb_views);
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The cache entry goes last, after the tree node, so every earlier step could
                // still reach the object through the collection.
                try
                {
                    i_id_1 += 1;
                    bl_ret3 = false;
                    if (l_en_programm_funktion == pc_enum.programm_funktion.tabelle_loeschen)
                    {
                        cls_fb_datenbank.p_fb_user_tabellen.Remove(cls_fb_user_tabelle);
                    }
                    if (l_en_programm_funktion == pc_enum.programm_funktion.abfrage_loeschen)
                    {
                        cls_fb_datenbank.p_fb_views.Remove(cls_fb_view);
                    }
                    bl_ret3 = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (bl_ret3 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }


                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // true only when the DROP and every cache and tree step succeeded; a warning about
                // dependencies or any stop leaves it false.
                bl_ret = true;
            }

            // The data tables are passed to cls_dispose.p_f_dispose_cls_datatable and their
            // references replaced by its result; the trigger table used after the drop is the
            // second result read into cls_dt_triggers.
            by_for_3 = 0;
            ////dispose-Anweisungen

            cls_dt_relations = cls_dispose.p_f_dispose_cls_datatable(cls_dt_relations);
            cls_dt_triggers = cls_dispose.p_f_dispose_cls_datatable(cls_dt_triggers);
            cls_dt_generatoren = cls_dispose.p_f_dispose_cls_datatable(cls_dt_generatoren);

            li_fb_triggers = null;
            cls_fb_datenbank = null;
            cls_fb_trigger = null;
            cls_fb_user_tabelle = null;
            cls_fb_view = null;
            cls_dt_relations = null;
            cls_dt_triggers = null;
            cls_dt_generatoren = null;
            st_msg = null;
            cls_fb_trigger2 = null;
            dr_triggers = null;
            dr_generators = null;
            li_trigger_name = null;
            li_uebergang = null;

            return bl_ret;
        }

        //*****************************************************************************************************
        internal static bool p_f_fb_tabelle_view_anlegen(cls_fb_datenbank l_fb_datenbank, pc_enum.programm_funktion l_programm_funktion)
        {
            // Opens or reuses the database's direct-input form for the given program function.
            // Only a null database fails; the form is initialised on every call, even when it is
            // already visible.
            cls_startwerte.p_v_default();

            bool bl_ret = false;
            bool bl_ret1 = false;

            int i_id = 0;

            bl_ret = false;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;


            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            // Wenn bereits ein Tabellendefinitionsformular offen ist, dann wird dieser neu initialisiert,
            //ansonsten wird ein neues Tabllendefinitionsformular geöffnet
            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                // A disposed form cannot be shown again in Windows Forms, so a disposed instance
                // is replaced by a new one; an open one is kept and initialised anew.
                if (l_fb_datenbank.p_frm_direktfenster != null)
                {
                    if (l_fb_datenbank.p_frm_direktfenster.IsDisposed)
                    {
                        l_fb_datenbank.p_frm_direktfenster = null;
                        l_fb_datenbank.p_frm_direktfenster = new frm_direkteingabe();
                    }
                }

                if (l_fb_datenbank.p_frm_direktfenster == null)
                {
                    l_fb_datenbank.p_frm_direktfenster = null;
                    l_fb_datenbank.p_frm_direktfenster = new frm_direkteingabe();

                }

                bl_ret1 = false;
                // p_f_direktfenster_initialisieren receives the requested program function; a
                // false result sets the stop flag and the form is not shown.
                bl_ret1 = l_fb_datenbank.p_f_direktfenster_initialisieren(l_programm_funktion);

                i_id += 1;
                if (bl_ret1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Show is called only for a hidden form; Refresh then repaints it in either case.
                if (l_fb_datenbank.p_frm_direktfenster.Visible == false)
                {
                    l_fb_datenbank.p_frm_direktfenster.Show();
                }

                l_fb_datenbank.p_frm_direktfenster.Refresh();

                bl_ret = true;
            }

            by_for_3 = 0;
            return bl_ret;
        }
        //*****************************************************************************************************
        internal static bool p_f_fb_tabelle_spalten_anzeige_aktualisieren(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Makes the child nodes of a table's or view's tree node match the rows of its
            // p_dt_fb_spalten table by the ColumnName field. Missing columns get a node through
            // pr_f_fb_spalte_anlegen_add_to_tree, nodes of vanished columns are removed, two fixed
            // helper nodes are kept, and finally the tree and the column grid are refreshed.
            cls_startwerte.p_v_default();

            cls_fb_user_tabelle cls_fb_user_tabelle = null;
            cls_fb_view cls_fb_view = null;
            List<TreeNode> li_treenodes = null;
            TreeNode tn_tn = null;
            TreeNode tn_tn1 = null;
            DataRow dr_spalten = null;
            DataRow dr_spalten_zeile = null;
            TreeNode tn_node = null;
            string st_dg_spalte = null;
            string st_tn_spalte = null;

            int i_anz_dg_spalten = 0;
            int i_anz_tv = 0;
            int i_ix = 0;
            int i_ix1 = 0;
            int i_ix2 = 0;
            int i_ix3 = 0;
            int i_id = 0;

            bool bl_ret = false;
            bool bl_ret1 = false;
            bool bl_ret2 = false;

            int i_anzahl = 0;
            int i_asc = 0;

            bl_ret = false;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;


            //Prüfen_ob_für_das_objekt_Spalten_vorhanden_sind

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                // A missing column table and a table with zero rows are both treated as errors, so
                // an object with no columns never reaches the tree update.
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_asc = 0;
                i_asc = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

                i_id += 1;
                if (i_asc == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                // An object that is neither a cls_fb_user_tabelle nor a cls_fb_view is accepted as
                // success without touching any node.
                if (l_fb_tabelle_basis is cls_fb_user_tabelle == false && l_fb_tabelle_basis is cls_fb_view == false)
                {
                    bl_ret = true;
                    break;
                }

                if (l_fb_tabelle_basis is cls_fb_user_tabelle == true)
                {
                    cls_fb_user_tabelle = null;
                    cls_fb_user_tabelle = cls_konvertierung.p_f_object_als_fb_user_tabelle(l_fb_tabelle_basis);

                    i_id += 1;
                    if (cls_fb_user_tabelle == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_id += 1;
                    if (cls_fb_user_tabelle.p_tn_fb_user_tabelle == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    tn_tn = null;
                    tn_tn = cls_fb_user_tabelle.p_tn_fb_user_tabelle;
                }
                else if (l_fb_tabelle_basis is cls_fb_view == true)
                {
                    cls_fb_view = null;
                    cls_fb_view = cls_konvertierung.p_f_object_als_fb_view(l_fb_tabelle_basis);

                    i_id += 1;
                    if (cls_fb_view == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_id += 1;
                    if (cls_fb_view.p_tn_fb_view == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    tn_tn = null;
                    tn_tn = cls_fb_view.p_tn_fb_view;
                }

                // First pass: each column from p_dt_fb_spalten gets a child node unless one with
                // that key already exists. For columns A and B and nodes A and C, only B is added
                // here.
                i_anz_dg_spalten = 0;
                i_anz_dg_spalten = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

                for (i_ix = 0; i_ix < i_anz_dg_spalten; i_ix++)
                {
                    dr_spalten = null;
                    dr_spalten = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[i_ix];
                    
                    st_dg_spalte = string.Empty;
                    st_dg_spalte = Convert.ToString(dr_spalten["ColumnName"]);

                    // Tree node keys are the nodes' Name values, and they are compared with the
                    // ColumnName field, so a node counts as present when its Name equals the
                    // column name.
                    if (tn_tn.Nodes.ContainsKey(st_dg_spalte) == true)
                    {
                        continue;
                    }

                    bl_ret1 = false;
                    bl_ret1 = pr_f_fb_spalte_anlegen_add_to_tree(l_fb_tabelle_basis, tn_tn, st_dg_spalte);

                    i_id += 1;
                    if (bl_ret1 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Nodes to delete are only collected here and removed in a later loop; removing
                // them inside this loop would shift the indexes of tn_tn.Nodes while i_anz_tv
                // still holds the old count.
                li_treenodes = null;
                li_treenodes = new List<TreeNode>();

                ////Nicht_mehr_vorhandene_Spalten_löschen

                i_anz_tv = 0;
                i_anz_tv = tn_tn.Nodes.Count;

                for (i_ix1 = 0; i_ix1 < i_anz_tv; i_ix1++)
                {
                    tn_node = null;
                    tn_node = tn_tn.Nodes[i_ix1];

                    st_tn_spalte = string.Empty;
                    st_tn_spalte = tn_node.Name;

                    // The nodes named "Spalte hinzufügen ..." and "Abhängigkeiten" belong to the
                    // tree, not to the columns, so they are never treated as vanished columns.
                    if (st_tn_spalte == "Spalte hinzufügen ...")
                    {
                        continue;
                    }
                    if (st_tn_spalte == "Abhängigkeiten")
                    {
                        continue;
                    }

                    bl_ret2 = false;

                    i_anz_dg_spalten = 0;
                    i_anz_dg_spalten = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

                    // A node is kept when any row of p_dt_fb_spalten has the same ColumnName; with
                    // columns A and B, node C finds no match and is collected for removal.
                    for (i_ix2 = 0; i_ix2 < i_anz_dg_spalten; i_ix2++)
                    {
                        dr_spalten_zeile = null;
                        dr_spalten_zeile = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[i_ix2];

                        st_dg_spalte = string.Empty;
                        st_dg_spalte = Convert.ToString(dr_spalten_zeile["ColumnName"]);

                        if (st_dg_spalte == st_tn_spalte)
                        {
                            bl_ret2 = true;
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    if (bl_ret2 == true)
                    {
                        continue;
                    }

                    tn_tn1 = null;
                    tn_tn1 = tn_tn.Nodes[st_tn_spalte];

                    i_id += 1;
                    if (tn_tn1 == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    li_treenodes.Add(tn_tn1);
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_anzahl = li_treenodes.Count;

                for (i_ix3 = 0; i_ix3 < i_anzahl; i_ix3++)
                {
                    tn_node = null;
                    tn_node = li_treenodes[i_ix3];

                    bl_ret1 = false;
                    // Each collected node is removed through
                    // cls_code_fb_spalte_loeschen.p_f_fb_spalte_remove_from_tree; the first
                    // failure stops the method and leaves the rest in the tree.
                    bl_ret1 = cls_code_fb_spalte_loeschen.p_f_fb_spalte_remove_from_tree(tn_node);

                    i_id += 1;
                    if (bl_ret1 == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The repaint goes through the node's TreeView, so the node must already be part
                // of a tree view at this point.
                tn_tn.TreeView.Refresh();

                cls_code.p_v_frm_spalten_dgv_aktualisieren(l_fb_tabelle_basis);

                bl_ret = true;
            }

            by_for_3 = 0;

            cls_fb_user_tabelle = null;
            cls_fb_view  = null;
            li_treenodes = null;
            tn_tn = null;
            tn_tn1 = null;
            dr_spalten = null;
            dr_spalten_zeile = null;
            tn_node = null;

            return bl_ret;
        }

        //*****************************************************************************************************
        internal static bool p_f_fb_daten_einfuegen_mit_optionen_frm_oeffnen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Opens the paste-with-options form for a table with the current clipboard content.
            // The form is shown without waiting, so true means it was opened, not that anything
            // was pasted.
            cls_startwerte.p_v_default();

            DataObject cls_data_object = null;

            bool bl_ret = false;
            bool bl_ret1 = false;

            int i_id = 0;
            int i_id_1 = 0;

            bl_ret = false;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;


            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                try
                {
                    i_id_1 += 1;
                    cls_data_object = null;
                    // The clipboard content is cast to DataObject; an exception while reading or
                    // casting is reported under the try counter, and the null check after it turns
                    // it into a stop.
                    cls_data_object = (DataObject)Clipboard.GetDataObject();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (cls_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_fb_tabelle_basis.p_frm_einfuegen = null;
                // Every call creates a new form and stores it on the table object; the previous
                // reference is replaced without being closed here.
                l_fb_tabelle_basis.p_frm_einfuegen = new frm_einfuegen();

                bl_ret1 = false;
                bl_ret1 = l_fb_tabelle_basis.p_frm_einfuegen.p_f_initialisieren(l_fb_tabelle_basis, cls_data_object);

                i_id += 1;
                if (bl_ret1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The shared p_abbruch flag is reset before the form is shown, so the new form
                // starts with it cleared.
                cls_statics.p_eigenschaften.p_abbruch = false;
                l_fb_tabelle_basis.p_frm_einfuegen.Show();

                bl_ret = true;
            }

            by_for_3 = 0;

            return bl_ret;
        }

        //*****************************************************************************************************
        internal static bool p_f_fb_daten_in_dgv_einfuegen(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_datatable l_dt_clipboard, bool l_mit_optionen)
        {
            // Writes a clipboard table into the data grid of a table's grid form, starting at the
            // current cell and going right across visible columns and down across bound rows. Only
            // values whose text differs are written, converted to the target column's type, and
            // every write switches the form's buttons to apply/cancel when OK is hidden. Input
            // checks return at once; later failures end in a stop.
            cls_startwerte.p_v_default();


            frm_dgv frm_dgv = null;
            ns_bits_controls.uc_dgv cls_dgv = null;
            List<DataRow> li_data_rows = null;
            DataGridViewColumn dg_column = null;
            DataGridViewColumn dg_column2 = null;

            DataRowView dr_row = null;
            DataRow dr_row2 = null;
            Type cls_type = null;
            TimeSpan ts_span;
            List<string> li_spalten_namen = null;

            string st_msg = null;
            string st_spalte_name = null;
            string st_value_cb = null;
            string st_value_ca = null;

            int i_ix_tb = 0;
            int i_ix_tc = 0;
            int i_ix_ts = 0;
            int i_ix_ti = 0;
            int i_ix_tb1 = 0;
            int i_ix_tc1 = 0;
            int i_ix_tc2 = 0;
            int i_ix_tc3 = 0;
            int i_ix_tc5 = 0;
            int i_id = 0;
            int i_id_1 = 0;

            bool bl_ret = false;
            bool bl_ret1 = false;
            bool bl_ret2 = false;
            bool bl_ret3 = false;

            int i_row = 0;

            bl_ret = false;

            byte by_for_1 = 0;
            byte by_for_2 = 1;

            // The input checks return directly instead of using the two-loop pattern; each still
            // raises i_id first, so a null table reports 1 and a null clipboard table 4.
            i_id += 1;
            if (l_fb_tabelle_basis == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return bl_ret;
            }

            i_id += 1;
            if (l_fb_tabelle_basis.p_fb_datenbank == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return bl_ret;
            }

            i_id += 1;
            if (l_fb_tabelle_basis.p_frm_dgv_daten == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return bl_ret;
            }

            i_id += 1;
            if (l_dt_clipboard == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return bl_ret;
            }

            // Only by_for_1 is set here; by_for_2 is already 1, so the loop below runs once and is
            // left by break on a stop.
            by_for_1 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {

                frm_dgv = l_fb_tabelle_basis.p_frm_dgv_daten;

                cls_dgv = frm_dgv.p_dgv_daten;

                i_ix_tb = 0;
                i_ix_tc = 0;

                i_ix_ts = 0;
                i_ix_ti = 0;

                i_ix_tb1 = 0;
                i_ix_tc1 = 0;

                i_ix_tc2 = 0;
                i_ix_tc3 = 0;
                i_ix_tc5 = 0;

                // The current cell gives the start row and column, while column and row counts
                // limit the paste; with no current cell the access throws, and the catch turns
                // that into a stop.
                try
                {
                    i_id_1 += 1;
                    bl_ret1 = false;

                    ////Aktuelle_Position_des_DGVs_auslesen

                    i_ix_tb = cls_dgv.CurrentCell.RowIndex;
                    i_ix_tc = cls_dgv.CurrentCell.ColumnIndex;

                    i_ix_ts = cls_dgv.ColumnCount;
                    i_ix_ti = cls_dgv.RowCount;

                    bl_ret1 = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (bl_ret1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                li_data_rows = null;
                li_data_rows = new List<DataRow>();

                li_spalten_namen = null;
                li_spalten_namen = new List<string>();

                try
                {
                    i_id_1 += 1;
                    bl_ret1 = false;

                    i_ix_tb1 = l_dt_clipboard.Rows.Count;

                    for (i_ix_tc1 = 0; i_ix_tc1 < i_ix_tb1;i_ix_tc1++)
                    {
                        // Target rows run from the current row downward, one per clipboard row,
                        // ending at the grid's last row; with 10 grid rows, start row 8 and 5
                        // clipboard rows, only rows 8 and 9 are collected.
                        if (i_ix_tb + i_ix_tc1 >= i_ix_ti)
                        {
                            break;
                        }

                        dr_row = null;
                        // Rows are taken through their bound DataRowView; the first grid row
                        // without one ends the collection, so later clipboard rows find no target
                        // and are skipped.
                        dr_row = cls_dgv.Rows[i_ix_tb + i_ix_tc1].DataBoundItem as DataRowView;

                        if (dr_row == null)
                        {
                            break;
                        }

                        dr_row2 = null;
                        dr_row2 = dr_row.Row;

                        li_data_rows.Add(dr_row2);
                    }

                    i_ix_tc1 = 0;

                    //TC_erste_Spalte_einlesen
                    dg_column = null;
                    // The target columns start at the current cell's column, and one name is
                    // collected for each clipboard column.
                    dg_column = cls_dgv.CurrentCell.OwningColumn;

                    st_msg = string.Empty;
                    st_msg = dg_column.Name;

                    li_spalten_namen.Add(st_msg);

                    i_ix_tb1 = l_dt_clipboard.Columns.Count;

                    //TC_alle_weiteren_Spalten_einlesen
                    for (i_ix_tc2 = 1; i_ix_tc2 < i_ix_tb1; i_ix_tc2++)
                    {
                        // Each further column is the next visible one after the previous column.
                        // When the clipboard has more columns than visible columns remain,
                        // dg_column2 stays null, reading its Name throws, and the catch turns the
                        // paste into a stop before any value is written.
                        dg_column2 = null;
                        dg_column2 = cls_dgv.Columns.GetNextColumn(dg_column, DataGridViewElementStates.Visible, DataGridViewElementStates.None);
                        // Mono's GetNextColumn always gives null: the next visible column in display order
                        if (dg_column2 == null) { foreach (DataGridViewColumn l_col in cls_dgv.Columns) { if (l_col.Visible && l_col.DisplayIndex > dg_column.DisplayIndex && (dg_column2 == null || l_col.DisplayIndex < dg_column2.DisplayIndex)) { dg_column2 = l_col; } } }

                        st_msg = string.Empty;
                        st_msg = dg_column2.Name;

                        li_spalten_namen.Add(st_msg);

                        dg_column = null;
                        dg_column = dg_column2;
                    }

                    i_ix_tc2 = 0;

                    bl_ret1 = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (bl_ret1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                try
                {
                    i_id_1 += 1;
                    bl_ret1 = false;

                    // Values are written in a second pass, after all target rows and column names
                    // are known, so the checks above can fail without leaving a half-written
                    // paste.
                    i_ix_tb1 = l_dt_clipboard.Rows.Count;
                    i_ix_tc1 = l_dt_clipboard.Columns.Count;

                    for (i_ix_tc2 = 0; i_ix_tc2 < i_ix_tb1; i_ix_tc2++)
                    {
                        ////Zeilen_des_DGV_xyz

                        i_row = 0;
                        i_row = i_ix_tb + i_ix_tc2;

                        // Rows beyond the grid or beyond the collected DataRows are skipped with
                        // continue, so the remaining clipboard rows are passed over too.
                        if (i_row >= i_ix_ti || i_ix_tc2 >= li_data_rows.Count)
                        {
                            continue;
                        }

                        for (i_ix_tc5 = 0; i_ix_tc5 < i_ix_tc1; i_ix_tc5++)
                        {
                            ////Spalten_der_Tabelle_xyz

                            i_ix_tc3 = 0;
                            // The existing value is read by position, the current column index
                            // plus the offset within the clipboard row, while the new value is
                            // written by the collected column name.
                            i_ix_tc3 = i_ix_tc + i_ix_tc5;

                            ////Daten_Text_korrigieren

                            st_spalte_name = string.Empty;
                            st_spalte_name = li_spalten_namen[i_ix_tc5];

                            bl_ret3 = false;
                            bl_ret3 = l_dt_clipboard.Rows[i_ix_tc2][i_ix_tc5] is DBNull;

                            st_value_ca = string.Empty;
                            st_value_ca = Convert.ToString(l_dt_clipboard.Rows[i_ix_tc2][i_ix_tc5]);

                            bl_ret2 = false;
                            bl_ret2 = li_data_rows[i_ix_tc2][i_ix_tc3] is DBNull;

                            st_value_cb = string.Empty;
                            st_value_cb = Convert.ToString(li_data_rows[i_ix_tc2][i_ix_tc3]);

                            cls_type = null;
                            // The target type comes from p_dt_fb_daten by column name; a grid
                            // column with no column of that name in p_dt_fb_daten throws here and
                            // ends the paste through the catch.
                            cls_type = l_fb_tabelle_basis.p_dt_fb_daten.Columns[st_spalte_name].DataType;

                            if (l_mit_optionen == false)
                            {
                                // Without options the pasted text first goes through
                                // cls_code.p_f_einfuege_text_korrigieren; with options it is used
                                // as the clipboard table holds it.
                                st_value_ca = cls_code.p_f_einfuege_text_korrigieren(st_value_ca);
                            }

                            // Old and new values are compared as text, so a cell holding 5 and a
                            // pasted "5" leave the row untouched and do not change the button
                            // mode.
                            if (st_value_cb == st_value_ca)
                            {
                                continue;
                            }
                            else if (cls_type != typeof(TimeSpan))
                            {
                                if (string.IsNullOrEmpty(st_value_ca) == true)
                                {
                                    // An empty pasted value writes DBNull for every column type,
                                    // so clearing a cell on the clipboard clears it in the row.
                                    li_data_rows[i_ix_tc2][st_spalte_name] = DBNull.Value;

                                    if (l_fb_tabelle_basis.p_frm_dgv_daten.p_btn_ok.Visible == false)
                                    {
                                        l_fb_tabelle_basis.p_frm_dgv_daten.p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
                                    }
                                }
                                else
                                {

                                    // Booleans, short, int, long, decimal, float and double are
                                    // first brought into a form their converters accept by the
                                    // matching cls_texte or cls_konvertierung helper; other types
                                    // such as strings and dates go to Convert.ChangeType as they
                                    // are.
                                    if (cls_type == typeof(bool))
                                    {
                                        st_value_ca = cls_konvertierung.p_f_konvertiert_einen_wert_nach_boolean(st_value_ca);
                                    }
                                    else if (cls_type == typeof(short))
                                    {
                                        st_value_ca = cls_texte.p_f_text_korrigieren_short_int_long(st_value_ca);
                                    }
                                    else if (cls_type == typeof(int))
                                    {
                                        st_value_ca = cls_texte.p_f_text_korrigieren_short_int_long(st_value_ca);
                                    }
                                    else if (cls_type == typeof(long))
                                    {
                                        st_value_ca = cls_texte.p_f_text_korrigieren_short_int_long(st_value_ca);
                                    }
                                    else if (cls_type == typeof(decimal))
                                    {
                                        st_value_ca = cls_texte.p_f_datatyp_decimal(st_value_ca, true);
                                    }
                                    else if (cls_type == typeof(float))
                                    {
                                        st_value_ca = cls_texte.p_f_datatyp_float(st_value_ca);
                                    }
                                    else if (cls_type == typeof(double))
                                    {
                                        st_value_ca = cls_texte.p_f_datatyp_double(st_value_ca);
                                    }

                                    // Convert.ChangeType parses text with the current culture;
                                    // text that still does not fit the column type throws, the
                                    // catch below reports it, and values written before that point
                                    // stay in their rows.
                                    li_data_rows[i_ix_tc2][st_spalte_name] = Convert.ChangeType(st_value_ca, cls_type);

                                    if (l_fb_tabelle_basis.p_frm_dgv_daten.p_btn_ok.Visible == false)
                                    {
                                        l_fb_tabelle_basis.p_frm_dgv_daten.p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
                                    }
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(st_value_ca) == true)
                                {
                                    li_data_rows[i_ix_tc2][st_spalte_name] = DBNull.Value;
                                }
                                else
                                {
                                    // TimeSpan columns are parsed with TimeSpan.Parse instead of
                                    // Convert.ChangeType: "01:30:00" gives one hour and thirty
                                    // minutes, and a bare "90" gives ninety days.
                                    ts_span = TimeSpan.Parse(st_value_ca);
                                    li_data_rows[i_ix_tc2][st_spalte_name] = ts_span;
                                }

                                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_btn_ok.Visible == false)
                                {
                                    l_fb_tabelle_basis.p_frm_dgv_daten.p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
                                }
                            }
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    bl_ret1 = true;

                }
                catch (Exception ex)
                {
                    // This catch reports through cls_exception.p_f_exception_mit_meldung instead
                    // of cls_try.p_f_err; bl_ret1 stays false, so the check below sets the stop
                    // flag.
                    cls_exception.p_f_exception_mit_meldung(ex, true, true, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (bl_ret1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                bl_ret = true;
            }

            by_for_1 = 0;

            frm_dgv = null;
            cls_dgv = null;
            li_data_rows = null;
            dg_column = null;
            dg_column2 = null;
            dr_row = null;
            dr_row2 = null;
            cls_type = null;
            li_spalten_namen = null;

            return bl_ret;
        }

        //*****************************************************************************************************
        internal static cls_datatable p_f_fb_default_werte(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Reads the columns of a table that carry a default and the source text of each
            // default. Returns the data table, or null with the stop flag set when the object is
            // null or the query fails; the field names are not trimmed here.
            cls_startwerte.p_v_default();

            cls_datatable cls_dt_ret = null;

            cls_datatable cls_dt = null;
            string st_fbql_string = null;


            int i_id = 0;


            cls_dt_ret = null;

            //defaultwerte

            i_id += 1;
            if (l_fb_tabelle_basis == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return cls_dt_ret;
            }

            st_fbql_string = string.Empty;
            // Only rows whose RDB$DEFAULT_SOURCE is not null are read, so a table without defaults
            // yields an empty table, which is returned as a normal result.
            st_fbql_string = cls_texte.p_f_format("SELECT \"RDB$FIELD_NAME\", \"RDB$DEFAULT_SOURCE\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$DEFAULT_SOURCE\" IS NOT NULL;", pr_f_sql_text(l_fb_tabelle_basis.p_name));

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return cls_dt_ret;
            }

                cls_dt = null;
                cls_dt = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, st_fbql_string);

                i_id += 1;
                if (cls_dt == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return cls_dt_ret;
                }

                cls_dt_ret = cls_dt;
                cls_dt = null;

            cls_dt = null;

            return cls_dt_ret;
        }

        //*****************************************************************************************************
        internal static int p_f_spalten_daten_typ_provider(cls_fb_tabelle_basis l_fb_tabelle_basis, string l_spalten_name)
        {
            // Returns the ProviderType of a column, found by name in the table's p_dt_fb_spalten.
            // 0 comes back when the inputs fail the checks, when the lookup throws, or when the
            // name matches no row or more than one row.
            cls_startwerte.p_v_default();

            DataRow[] dr_selected_rows = null;

            string st_datasource = null;

            int i_anzahl = 0;
            int i_ret = 0;
            int i_id = 0;
            int i_id_1 = 0;

            i_ret = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (string.IsNullOrEmpty(l_spalten_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0; 

            //CP1

            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                st_datasource = string.Empty;
                // Builds a DataTable filter such as ColumnName = 'x'; doubling single quotes is
                // also how DataTable expressions escape them, so a name like it's becomes 'it''s'.
                st_datasource = cls_texte.p_f_format("{0} = '{1}'", "ColumnName", pr_f_sql_text(l_spalten_name));

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                dr_selected_rows = null;

                try
                {
                    i_id_1 += 1;
                    // DataTable.Select throws for a filter it cannot parse and for a null
                    // p_dt_fb_spalten; either case leaves dr_selected_rows null and sets the stop
                    // flag below.
                    dr_selected_rows = l_fb_tabelle_basis.p_dt_fb_spalten.Select(st_datasource);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (dr_selected_rows == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (dr_selected_rows != null )
                {
                    i_anzahl = 0;
                    i_anzahl = dr_selected_rows.Length;

                    // Only a unique match is used; with two rows of the same ColumnName the result
                    // stays 0.
                    if (i_anzahl == 1)
                    {
                        i_ret = Convert.ToInt32(dr_selected_rows[0]["ProviderType"]);
                    }
                }
            }

            by_for_3 = 0;
            dr_selected_rows = null;

            return i_ret;
        }

        //*****************************************************************************************************
        internal static bool p_f_tabelle_relations_aktualisieren(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Reloads the column rows of RDB$RELATION_FIELDS for a table, ordered by field
            // position, and stores them as the table's p_dt_fb_relations. Returns true when the
            // reload succeeded.
            cls_startwerte.p_v_default();

            cls_datatable cls_dt_relations = null;
            cls_datatable cls_dt_aenderungen = null;
            string st_sql_string = null;

            bool bl_ret = false;

            int i_id = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            bl_ret = false;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                st_sql_string = string.Empty;
                // Ordering by RDB$FIELD_POSITION makes the rows follow the column order of the
                // table.
                st_sql_string = cls_texte.p_f_format("SELECT * FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' ORDER BY \"RDB$FIELD_POSITION\";", pr_f_sql_text(l_fb_tabelle_basis.p_name));

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_dt_relations = null;
                cls_dt_relations = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, st_sql_string);

                i_id += 1;
                if (cls_dt_relations == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_fb_tabelle_basis.p_dt_fb_relations = null;
                l_fb_tabelle_basis.p_dt_fb_relations = cls_dt_relations;
                // The local reference is cleared after the table is handed to the table object, so
                // the dispose call at the end receives null and the table now held by the object
                // is not disposed.
                cls_dt_relations = null;

                cls_dt_aenderungen = null;
                cls_dt_aenderungen = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_fb_tabelle_basis.p_dt_fb_relations.GetChanges());

                bl_ret = true;
            }

            by_for_3 = 0;

            cls_dt_relations = cls_dispose.p_f_dispose_cls_datatable(cls_dt_relations);
            cls_dt_relations = null;

            return bl_ret;
        }

        //*****************************************************************************************************
        internal static string p_f_spaltenname_aus_den_relations_v1(cls_datatable l_fb_dt_relations, int l_spalten_reihenfolge_nummer)
        {
            // Returns the trimmed name of the column at a zero-based position in the order of
            // RDB$FIELD_POSITION, or an empty string when no column has that position. Positions
            // are renumbered 0, 1, 2 … in sorted order first, so gaps in the stored positions do
            // not matter.
            cls_startwerte.p_v_default();

            cls_datatable cls_dt_sortiert = null;
            DataRow dr_relation = null;
            string st_spalten_name = null;
            string l_ret = null;

            int i_position = 0;
            int i_ix = 0;
            int i_ix1 = 0;
            int i_anz = 0;
            int i_anz1 = 0;
            int i_id = 0;

            l_ret = string.Empty;

            i_id += 1;
            if (l_fb_dt_relations == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return l_ret;
            }

            // The sort is set on the caller's table's DefaultView and stays there after the call.
            l_fb_dt_relations.DefaultView.Sort = "RDB$FIELD_POSITION";

            cls_dt_sortiert = null;
            cls_dt_sortiert = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_fb_dt_relations.DefaultView.ToTable());

            i_anz = 0;
            i_anz = cls_dt_sortiert.Rows.Count;

            for (i_ix = 0; i_ix < i_anz; i_ix++)
            {
                // The renumbering is done on the sorted copy only; stored positions 0, 2 and 5
                // become 0, 1 and 2, so asking for 2 returns the column stored at position 5.
                cls_dt_sortiert.Rows[i_ix]["RDB$FIELD_POSITION"] = i_ix;
            }

            st_spalten_name = string.Empty;

            i_anz1 = 0;
            i_anz1 = cls_dt_sortiert.Rows.Count;

            for (i_ix1 = 0; i_ix1 < i_anz1; i_ix1++)
            {
                dr_relation = null;
                dr_relation = cls_dt_sortiert.Rows[i_ix1];

                i_position = 0;
                i_position = Convert.ToInt32(dr_relation["RDB$FIELD_POSITION"]);

                if (i_position != l_spalten_reihenfolge_nummer)
                {
                    continue;
                }

                st_spalten_name = Convert.ToString(dr_relation["RDB$FIELD_NAME"]);
                st_spalten_name = st_spalten_name.Trim();
                break;
            }

            l_ret = st_spalten_name;

            cls_dt_sortiert = cls_dispose.p_f_dispose_cls_datatable(cls_dt_sortiert);
            cls_dt_sortiert = null;
            dr_relation = null;

            return l_ret;
        }

        //*****************************************************************************************************
        internal static string p_f_spaltenname_aus_den_relations_v2(cls_datatable l_fb_dt_relations, int l_spalten_reihenfolge_nummer)
        {
            // Gives the same result as p_f_spaltenname_aus_den_relations_v1 without copying the
            // table: names are read through the sorted DefaultView into a dictionary keyed by
            // their sorted index, and the entry with the requested index is returned trimmed, or
            // an empty string when there is none.
            cls_startwerte.p_v_default();

            Dictionary<int, string> di_spalten = null;
            string st_spalten_name = null;
            string l_ret = null;

            int i_ix = 0;
            int i_anz = 0;
            int i_id = 0;

            l_ret = string.Empty;

            i_id += 1;
            if (l_fb_dt_relations == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return l_ret;
            }

            l_fb_dt_relations.DefaultView.Sort = "RDB$FIELD_POSITION";

            di_spalten = null;
            di_spalten = new Dictionary<int, string>();

            i_anz = 0;
            i_anz = l_fb_dt_relations.Rows.Count;

            for (i_ix = 0; i_ix < i_anz; i_ix++)
            {
                // The key is the row's index in the sorted view, so for stored positions 0, 2 and
                // 5 the keys are 0, 1 and 2, and index 2 names the column stored at 5.
                di_spalten.Add(i_ix, Convert.ToString(l_fb_dt_relations.DefaultView[i_ix]["RDB$FIELD_NAME"]));
            }

            st_spalten_name = string.Empty;

            foreach (KeyValuePair<int, string> entry in di_spalten)
            {
                if (entry.Key != l_spalten_reihenfolge_nummer)
                {
                    continue;
                }

                st_spalten_name = entry.Value;
                st_spalten_name = st_spalten_name.Trim();
                break;
            }

            l_ret = st_spalten_name;

            di_spalten = null;

            return l_ret;
        }

        //*****************************************************************************************************
        internal static cls_datatable p_f_fb_view_relations(cls_fb_datenbank l_fb_datenbank, string l_view_name)
        {
            // Reads the RDB$VIEW_RELATIONS rows of a view, one row per relation the view reads
            // from. Returns null with the stop flag set for invalid inputs or a failed query; the
            // returned table belongs to the caller, and the callers in this class dispose it.
            cls_startwerte.p_v_default();

            string st_sql_string = null;
            cls_datatable cls_dt_ret = null;

            int i_id = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            cls_dt_ret = null;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (string.IsNullOrEmpty(l_view_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                st_sql_string = string.Empty;
                st_sql_string = cls_texte.p_f_format("SELECT * FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$VIEW_NAME\" = '{0}';", pr_f_sql_text(l_view_name));

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_dt_ret = null;
                // The null argument is cast to cls_fb_tabelle_basis so the compiler can choose the
                // overload of p_f_fb_db_daten_auslesen that takes a table object.
                cls_dt_ret = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, st_sql_string, (cls_fb_tabelle_basis)null);

                i_id += 1;
                if (cls_dt_ret == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_3 = 0;

            return cls_dt_ret;
        }

        //*****************************************************************************************************
        internal static cls_fb_tabelle_basis p_f_basis_tabelle_einer_view(cls_fb_datenbank l_fb_datenbank, string l_view_name)
        {
            // Returns the user table a view is built on, when the view reads from exactly one
            // relation. A view over two tables returns null without setting the stop flag, while a
            // single relation that is not in the user-table cache sets it.
            cls_startwerte.p_v_default();

            cls_datatable cls_dt_view_relations = null;
            string st_sql_string = null;
            string st_tabellen_name = null;
            cls_fb_tabelle_basis l_ret = null;

            int i_anz = 0;
            int i_id = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            l_ret = null;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (string.IsNullOrEmpty(l_view_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                st_sql_string = string.Empty;
                st_sql_string = string.Format("SELECT * FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$VIEW_NAME\" = '{0}';", pr_f_sql_text(l_view_name));

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_dt_view_relations = null;
                cls_dt_view_relations = cls_fb_db_lesen.p_f_fb_data_adapter_nach_data_table(l_fb_datenbank, null, st_sql_string);

                i_id += 1;
                if (cls_dt_view_relations == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_anz = 0;
                i_anz = cls_dt_view_relations.Rows.Count;

                // Any count other than one, including zero, leaves the loop with a null result and
                // no error.
                if (i_anz != 1)
                {
                    break;
                }

                st_tabellen_name = string.Empty;
                st_tabellen_name = Convert.ToString(cls_dt_view_relations.Rows[0]["RDB$RELATION_NAME"]);
                st_tabellen_name = st_tabellen_name.Trim();

                l_ret = null;
                // Only the user-table cache is searched, so a view whose single relation is
                // another view or a system table is reported as an error.
                l_ret = l_fb_datenbank.p_fb_user_tabellen.p_f_item(st_tabellen_name);

                i_id += 1;
                if (l_ret == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_3 = 0;

            cls_dt_view_relations = cls_dispose.p_f_dispose_cls_datatable(cls_dt_view_relations);
            cls_dt_view_relations = null;

            return l_ret;
        }

        //*****************************************************************************************************
        internal static bool p_f_fb_tabelle_basis_ist_fb_view(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Decides whether an object is a view by asking RDB$VIEW_RELATIONS for rows under its
            // name; a name that is not a view has no rows there.
            cls_startwerte.p_v_default();

            cls_datatable cls_dt_view_relations = null;

            int i_anz = 0;

            bool bl_ret = false;

            int i_id = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            bl_ret = false;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                cls_dt_view_relations = null;
                cls_dt_view_relations = p_f_fb_view_relations(l_fb_tabelle_basis.p_fb_datenbank, l_fb_tabelle_basis.p_name);

                i_id += 1;
                if (cls_dt_view_relations == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_anz = 0;
                i_anz = cls_dt_view_relations.Rows.Count;

                // Any row at all makes the object count as a view; the relations are not inspected
                // further.
                if (i_anz != 0)
                {
                    bl_ret = true;
                }
            }

            by_for_3 = 0;

            cls_dt_view_relations = cls_dispose.p_f_dispose_cls_datatable(cls_dt_view_relations);
            cls_dt_view_relations = null;

            return bl_ret;
        }

        //*****************************************************************************************************
        internal static int p_f_fb_view_anzahl_der_basis_tabellen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Returns how many RDB$VIEW_RELATIONS rows name the object as view, which is 0 for a
            // table and also 0 when the inputs or the query fail.
            cls_startwerte.p_v_default();

            cls_datatable cls_dt_view_relations = null;

            int i_ret = 0;
            int i_id = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            i_ret = 0;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                cls_dt_view_relations = null;
                cls_dt_view_relations = p_f_fb_view_relations(l_fb_tabelle_basis.p_fb_datenbank, l_fb_tabelle_basis.p_name);

                i_id += 1;
                if (cls_dt_view_relations == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_ret = 0;
                // The count is the number of relation rows, so a view that reads the same table
                // twice under two contexts may give two rows for one table.
                i_ret = cls_dt_view_relations.Rows.Count;
            }

            by_for_3 = 0;

            cls_dt_view_relations = cls_dispose.p_f_dispose_cls_datatable(cls_dt_view_relations);
            cls_dt_view_relations = null;

            return i_ret;
        }

        //*****************************************************************************************************
        internal static cls_fb_view p_f_fb_tabelle_basis_als_fb_view(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Finds the cached view of the same name and stores on it the number of its base
            // relations. Returns the cached cls_fb_view, or null with the stop flag set when the
            // name is not in the view cache or a query fails.
            cls_startwerte.p_v_default();

            cls_fb_view cls_fb_view = null;
            cls_datatable cls_dt_view_relations = null;
            cls_fb_view l_ret = null;

            int i_anz_basis_tabellen = 0;
            int i_id = 0;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            byte by_for_3 = 0;

            l_ret = null;

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            by_for_2 = 0;
            //CP1
            if (cls_statics.p_eigenschaften.p_stop)
            {
                by_for_1 = 0;
            }

            by_for_3 = 1;

            for (; by_for_3 == by_for_1; by_for_3++)
            {
                cls_fb_view = null;
                // The view is looked up in the database's view cache by name, so the object passed
                // in may be any table-like object with that name.
                cls_fb_view = l_fb_tabelle_basis.p_fb_datenbank.p_fb_views.p_f_item(l_fb_tabelle_basis.p_name);

                i_id += 1;
                if (cls_fb_view == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_dt_view_relations = null;
                cls_dt_view_relations = p_f_fb_view_relations(l_fb_tabelle_basis.p_fb_datenbank, l_fb_tabelle_basis.p_name);

                i_id += 1;
                if (cls_dt_view_relations == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_anz_basis_tabellen = 0;
                // The count runs its own RDB$VIEW_RELATIONS query through
                // p_f_fb_view_anzahl_der_basis_tabellen and is stored in p_anz_basis_tabellen of
                // the cached view, not of the object passed in.
                i_anz_basis_tabellen = p_f_fb_view_anzahl_der_basis_tabellen(cls_fb_view);

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_fb_view.p_anz_basis_tabellen = i_anz_basis_tabellen;

                l_ret = cls_fb_view;
            }

            by_for_3 = 0;

            cls_fb_view = null;
            cls_dt_view_relations = null;

            return l_ret;
        }

        //*****************************************************************************************************
        private static bool pr_f_fb_spalte_anlegen_add_to_tree(cls_fb_tabelle_basis l_fb_tabelle_basis, TreeNode l_treenode, string l_spalte_name)
        {
            // Creates a cls_fb_spalte for one column, initialises it for the table and name, and
            // adds its node under the given tree node. Returns true only when the node was added;
            // it does not check for an existing node with the same key, which
            // p_f_fb_tabelle_spalten_anzeige_aktualisieren does before calling it.
            cls_startwerte.p_v_default();

            cls_fb_spalte cls_fb_spalte = null;

            bool l_ret = false;
            bool bl_ret = false;
            bool bl_ret1 = false;

            int i_id = 0;
            int i_id_1 = 0;

            l_ret = false;

            byte by_for_1 = 0;
            byte by_for_2 = 1;
            

            by_for_1 = 1;
            by_for_2 = 1;

            for (; by_for_2 == by_for_1; by_for_2++)
            {
                i_id += 1;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (l_treenode == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_id += 1;
                if (string.IsNullOrEmpty(l_spalte_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_fb_spalte = null;
                cls_fb_spalte = new cls_fb_spalte();

                bl_ret1 = false;
                // p_f_initialisieren receives the table and the column name, and its
                // p_tn_fb_spalte is the node added below; a false result stops before the tree is
                // touched.
                bl_ret1 = cls_fb_spalte.p_f_initialisieren(l_fb_tabelle_basis, l_spalte_name);

                i_id += 1;
                if (bl_ret1 == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                try
                {
                    i_id_1 += 1;
                    bl_ret = false;
                    // Adding a node throws when it already belongs to another tree; the catch
                    // reports it and the check below turns it into a stop.
                    l_treenode.Nodes.Add(cls_fb_spalte.p_tn_fb_spalte);

                    bl_ret = true;

                }
                catch(Exception ex)
                {
                   cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_id_1));
                }

                i_id += 1;
                if (bl_ret == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_id));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_ret = true;
            }

            by_for_2 = 0;
            cls_fb_spalte = null;

            return l_ret;
        }

        //*****************************************************************************************************
        private static string pr_f_sql_text(string l_text)
        {
            // Null is passed through unchanged, so callers that format the result into SQL get
            // whatever their formatter makes of null.
            if (l_text == null)
            {
                return null;
            }

            // Doubling single quotes is the SQL way to write a quote inside a string literal: it's
            // becomes it''s, which the caller places between single quotes.
            return l_text.Replace("'", "''");
        }

        //*****************************************************************************************************
        private static string pr_f_sql_name(string l_name)
        {
            // Null is passed through unchanged, in the same way as pr_f_sql_text.
            if (l_name == null)
            {
                return null;
            }

            // Doubling double quotes keeps a name intact inside a quoted identifier: a"b becomes
            // a""b, which the caller places between double quotes.
            return l_name.Replace("\"", "\"\"");
        }
    }
}
