/*
 * Fills the new-database dialog with default Firebird settings and copies the dialog's values into
 * a database object. p_v_default_vorgaben picks the server type, ODS version and engine version by
 * the lite flag and passes them to p_v_server_typ_einstellen. That method records the server type
 * and calls p_v_ods_version_client_library_einstellen to derive engine version, page size and
 * client library path, then fills the server text boxes. p_f_auf_fb_datenbank_uebertragen reads
 * the text boxes into the FbConnectionStringBuilder of a cls_fb_datenbank and mirrors them into
 * its cls_ini_fb_datenbank_definition. Every method calls cls_startwerte.p_v_default first;
 * failures go through the shared p_stop flag or message boxes.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    class frm_datenbank_anlegen_neu_code
    {
        /// <summary>
        /// routine für das erstmalige erstellen und für den Reset
        /// </summary>
        /// <param name="l_frm_datenbank_anlegen_neu"></param>
        internal static void p_v_default_vorgaben(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu
            )
        {
            cls_startwerte.p_v_default();

            // Standard : FB_40, ODS 13.0, ...
            if (cls_statics.p_eigenschaften.p_lite_version == false)
            {
                // The full version uses Embedded with ODS 13.0 and FB_40; the lite version uses
                // ODS 11.2 and FB_25. Because an ODS value is passed, the helper maps it to the
                // engine version itself and never looks at the fb_version argument.
                p_v_server_typ_einstellen(
                    l_frm_datenbank_anlegen_neu,
                    FbServerType.Embedded,
                    (decimal)13.0,
                    fb_enum.fb_version.FB_40
                    );
            }
            else
            {
                p_v_server_typ_einstellen(
                    l_frm_datenbank_anlegen_neu,
                    FbServerType.Embedded,
                    (decimal)11.2,
                    fb_enum.fb_version.FB_25
                    );
            }

            l_frm_datenbank_anlegen_neu.p_tb_fb_datei.Text = string.Empty;
            l_frm_datenbank_anlegen_neu.p_tb_fb_user_id.Text = string.Empty;
            l_frm_datenbank_anlegen_neu.p_tb_fb_passwort.Text = string.Empty;

            // Role, dialect and charset are fixed defaults; the charset text is the enum member
            // name in upper case, giving ISO8859_1.
            l_frm_datenbank_anlegen_neu.p_tb_fb_rolle.Text = "ADMIN";
            l_frm_datenbank_anlegen_neu.p_tb_fb_dialect.Text = 3.ToString();
            l_frm_datenbank_anlegen_neu.p_tb_fb_charset.Text = System.Enum.GetName(typeof(FbCharset), FbCharset.Iso8859_1).ToUpper();

            // Repeats the ODS and page size the helper already set for the same branch (13.0 with
            // 16384, 11.2 with 8192). These lines run last and overwrite those values, so both
            // places must stay in step.
            if (cls_statics.p_eigenschaften.p_lite_version == false)
            {
                l_frm_datenbank_anlegen_neu.p_fb_ods_version = 13.0M;
                l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
            }
            else
            {
                l_frm_datenbank_anlegen_neu.p_fb_ods_version = 11.2M;
                l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
            }
            // Packet size and pool settings are the same for both versions: pooling on, 0 to 100
            // connections and a lifetime of 15.
            l_frm_datenbank_anlegen_neu.p_tb_fb_packet_size.Text = 8192.ToString();

            l_frm_datenbank_anlegen_neu.p_tb_fb_min_pool_size.Text = 0.ToString();
            l_frm_datenbank_anlegen_neu.p_tb_fb_max_pool_size.Text = 100.ToString();
            l_frm_datenbank_anlegen_neu.p_cb_fb_pooling.Checked = true;
            l_frm_datenbank_anlegen_neu.p_tb_fb_lifetime.Text = 15.ToString();

            return;
        }

        /// <summary>
        /// routine für das erstmalige erstellen und für den Reset
        /// </summary>
        /// <param name="l_frm_datenbank_anlegen_neu"></param>
        /// <param name="l_fb_server_typ"></param>
        /// <param name="l_fb_ods_version"></param>
        /// <param name="l_fb_version"></param>
        internal static void p_v_server_typ_einstellen(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu,
            FbServerType? l_fb_server_typ,
            decimal? l_fb_ods_version,
            fb_enum.fb_version? l_fb_version
            )
        {
            cls_startwerte.p_v_default();

            l_frm_datenbank_anlegen_neu.p_fb_server_typ = null;

            l_frm_datenbank_anlegen_neu.p_fb_server_typ = l_fb_server_typ;
            // The ODS helper must run before the text boxes are filled, because the Embedded
            // branch copies p_fb_db_client_library, which the helper recomputes. If it ran later,
            // the box would show the previous or an empty path.
            p_v_ods_version_client_library_einstellen(
                l_frm_datenbank_anlegen_neu,
                l_fb_server_typ,
                l_fb_ods_version,
                l_fb_version
                );

            // Embedded sets the data source to localhost and shows the client library path;
            // Default clears both. Both set the port text to 3050, and a null server type leaves
            // the text boxes unchanged.
            if (l_fb_server_typ == FbServerType.Embedded)
            {
                l_frm_datenbank_anlegen_neu.p_tb_fb_server_typ.Text =
                    System.Enum.GetName(typeof(FbServerType), FbServerType.Embedded);
                l_frm_datenbank_anlegen_neu.p_tb_fb_client_library.Text =
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library;
                l_frm_datenbank_anlegen_neu.p_tb_fb_data_source.Text = "localhost";
                l_frm_datenbank_anlegen_neu.p_tb_fb_port.Text = 3050.ToString();
            }
            else if (l_fb_server_typ == FbServerType.Default)
            {

                l_frm_datenbank_anlegen_neu.p_tb_fb_server_typ.Text =
                    System.Enum.GetName(typeof(FbServerType), FbServerType.Default);
                l_frm_datenbank_anlegen_neu.p_tb_fb_client_library.Text = string.Empty;
                l_frm_datenbank_anlegen_neu.p_tb_fb_data_source.Text = string.Empty;
                l_frm_datenbank_anlegen_neu.p_tb_fb_port.Text = 3050.ToString();
            }
            return;
        }

        /// <summary>
        /// routine für das erstmalige erstellen und für den Reset
        /// </summary>
        /// <param name="l_frm_datenbank_anlegen_neu"></param>
        /// <param name="l_fb_server_typ"></param>
        /// <param name="l_fb_ods_version"></param>
        /// <param name="l_fb_version"></param>
        internal static void p_v_ods_version_client_library_einstellen(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu,
            FbServerType? l_fb_server_typ,
            decimal? l_fb_ods_version,
            fb_enum.fb_version? l_fb_version
            )
        {
            cls_startwerte.p_v_default();

            string fehlermeldung = null;
            bool result = false;

            // zu Beginn alles löschen 
            l_frm_datenbank_anlegen_neu.p_fb_db_version = null;
            // Version and library are cleared first, so an ODS or version that matches none of the
            // branches below leaves both empty.
            l_frm_datenbank_anlegen_neu.p_fb_db_client_library = string.Empty;

            // An ODS value takes precedence, and l_fb_version is looked at only when it is null.
            // Each known ODS fixes engine version and page size: 11.2 gives FB_25 and 8192, 12.0
            // gives FB_30 and 8192, 13.0 gives FB_40 and 16384, and 13.1 gives FB_50 and 16384.
            if (l_fb_ods_version != null)
            {
                if (l_fb_ods_version == 11.2M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 11.2M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_25;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    // The library path joins the program folder and the dictionary entry for the
                    // version with a backslash; for example, folder C:\app and entry lib.dll give
                    // C:\app\lib.dll.
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_25];
                }
                else if (l_fb_ods_version == 12.0M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 12.0M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_30;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_30];
                }
                else if (l_fb_ods_version == 13.0M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 13.0M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_40;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_40];
                }
                else if (l_fb_ods_version == 13.1M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 13.1M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_50;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = (16384).ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_50];
                }
            }
            else if (l_fb_version != null)
            {
                // This branch sets the same engine version, page size and library as the ODS
                // branch, but leaves p_fb_ods_version untouched.
                if (l_fb_version == fb_enum.fb_version.FB_25)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_25;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_25];
                }
                else if (l_fb_version == fb_enum.fb_version.FB_30)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_30;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_30];
                }
                else if (l_fb_version == fb_enum.fb_version.FB_40)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_40;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_40];
                }
                else if (l_fb_version == fb_enum.fb_version.FB_50)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_50;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_50];
                }
            }
            else
            {
                // With neither value given, only a warning is shown, and version and library stay
                // cleared.
                cls_msgbox.p_f_frm_msgbox_warnung_ok(
                "Die ODS Version konnte nicht ermittelt werden.",
                true
                );
            }
            // The Default server type never keeps a client library path, so the existence check
            // below is skipped for it.
            if (l_fb_server_typ == FbServerType.Default)
            {
                l_frm_datenbank_anlegen_neu.p_fb_db_client_library = string.Empty;
            }
            // ist die Datei vorhanden?
            if (string.IsNullOrEmpty(l_frm_datenbank_anlegen_neu.p_fb_db_client_library) == false)
            {
                // A missing library file is reported through cls_meldungen but does not stop the
                // method; the path is still kept and shown.
                result = false;
                result = cls_dateisystem.p_f_datei_existiert(l_frm_datenbank_anlegen_neu.p_fb_db_client_library);
                if (result == false)
                {
                    fehlermeldung = string.Empty;
                    fehlermeldung += "Diese Datei existiert nicht : " + Environment.NewLine;
                    fehlermeldung += l_frm_datenbank_anlegen_neu.p_fb_db_client_library;

                    cls_meldungen.p_f_dateisystem_meldung(
                        fehlermeldung,
                        null
                        );
                }
            }


            // ODS Version
            try
            {
                // The ODS text box is filled from the form's dictionary keyed by engine version;
                // if the lookup throws, the exception is swallowed and the box keeps its previous
                // text.
                l_frm_datenbank_anlegen_neu.p_tb_fb_ods_version.Text =
                    l_frm_datenbank_anlegen_neu.p_dic_fb_ods_versionen[l_frm_datenbank_anlegen_neu.p_fb_db_version];
            }
            catch
            {

            }
            // Only Embedded shows the library path here; for any other server type the box is left
            // as it is.
            if (l_fb_server_typ == FbServerType.Embedded)
            {
                l_frm_datenbank_anlegen_neu.p_tb_fb_client_library.Text = l_frm_datenbank_anlegen_neu.p_fb_db_client_library;
            }
            return;
        }

        /// <summary>
        /// Copies the values of the dialog into the database object: the connection string builder
        /// (file or alias, server type, host, port, user, password, role, dialect, charset, packet
        /// size, pooling, lifetime, client library), page size, ODS version and the ini definition
        /// that is written back at the end. "@name" is an alias, as in the ini file. For the
        /// server type Default the host goes into DataSource and the file stays a plain path.
        /// </summary>
        internal static bool p_f_auf_fb_datenbank_uebertragen(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu,
            cls_fb_datenbank l_fb_datenbank
            )
        {
            cls_startwerte.p_v_default();

            FbConnectionStringBuilder l_csb = null;
            cls_ini_fb_datenbank_definition l_ini = null;
            FbServerType l_fb_server_typ = FbServerType.Embedded;
            string l_datei = null;
            string l_datenbank = null;
            string l_host = null;
            int l_zahl = 0;
            bool l_return = false;
            int l_stop = 0;
            int l_try = 0;

            // l_i is 1 only once, so this loop runs a single pass and each break skips the rest
            // and returns the current l_return. l_stop and l_try number the checkpoints passed to
            // the error reporters.
            for (byte l_i = 1; l_i == 1; l_i++)
            {
                l_stop++;
                // A missing form, database object or builder sets the shared stop flag. If p_stop
                // was already true on entry, the check below also ends the method with false.
                if (l_frm_datenbank_anlegen_neu == null || l_fb_datenbank == null || l_fb_datenbank.p_fb_connection_string_builder == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_stop}");
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The file text is trimmed and must not be empty; it may be a path or an alias
                // name.
                l_datei = l_frm_datenbank_anlegen_neu.p_tb_fb_datei.Text.Trim();

                l_stop++;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_stop}");
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_csb = l_fb_datenbank.p_fb_connection_string_builder;

                // If the form has no server type, the Embedded value from the declaration is used.
                if (l_frm_datenbank_anlegen_neu.p_fb_server_typ != null)
                {
                    l_fb_server_typ = (FbServerType)l_frm_datenbank_anlegen_neu.p_fb_server_typ;
                }

                l_host = l_frm_datenbank_anlegen_neu.p_tb_fb_data_source.Text.Trim();
                // An empty data source becomes localhost, and this host goes into DataSource for
                // both server types.
                if (string.IsNullOrEmpty(l_host))
                {
                    l_host = "localhost";
                }

                // p_ist_datei is checked only for non-aliases, so an alias is never also marked as
                // a file.
                l_fb_datenbank.p_ist_datenbank_alias = cls_code_fb_datenbank.p_f_ist_datenbank_alias(l_datei);
                l_fb_datenbank.p_ist_datei = false;
                if (!l_fb_datenbank.p_ist_datenbank_alias)
                {
                    l_fb_datenbank.p_ist_datei = cls_dateisystem.p_f_ist_dateipfad(l_datei);
                }

                l_datenbank = l_datei;
                l_fb_datenbank.p_fb_alias = string.Empty;
                // For an alias, the corrected name becomes the database for the builder and the
                // ini definition and is also kept in p_fb_alias; otherwise p_fb_alias stays empty.
                if (l_fb_datenbank.p_ist_datenbank_alias)
                {
                    l_datenbank = cls_texte.p_f_fb_datenbank_alias_namen_korrigieren(l_datei);
                    l_fb_datenbank.p_fb_alias = l_datenbank;
                }

                try
                {
                    l_try++;

                    l_csb.ServerType = l_fb_server_typ;
                    l_csb.Database = l_datenbank;
                    l_csb.DataSource = l_host;

                    // Numeric fields are assigned only when TryParse succeeds, so port text such
                    // as 30x0 leaves the builder's previous Port in place. The same holds for
                    // dialect, packet size, pool sizes and lifetime.
                    if (int.TryParse(l_frm_datenbank_anlegen_neu.p_tb_fb_port.Text, out l_zahl)) { l_csb.Port = l_zahl; }

                    l_csb.UserID = l_frm_datenbank_anlegen_neu.p_tb_fb_user_id.Text;
                    l_csb.Password = l_frm_datenbank_anlegen_neu.p_tb_fb_passwort.Text;
                    l_csb.Role = l_frm_datenbank_anlegen_neu.p_tb_fb_rolle.Text;
                    l_csb.Charset = l_frm_datenbank_anlegen_neu.p_tb_fb_charset.Text;

                    if (int.TryParse(l_frm_datenbank_anlegen_neu.p_tb_fb_dialect.Text, out l_zahl)) { l_csb.Dialect = l_zahl; }
                    if (int.TryParse(l_frm_datenbank_anlegen_neu.p_tb_fb_packet_size.Text, out l_zahl)) { l_csb.PacketSize = l_zahl; }

                    l_csb.Pooling = l_frm_datenbank_anlegen_neu.p_cb_fb_pooling.Checked;

                    if (int.TryParse(l_frm_datenbank_anlegen_neu.p_tb_fb_min_pool_size.Text, out l_zahl)) { l_csb.MinPoolSize = l_zahl; }
                    if (int.TryParse(l_frm_datenbank_anlegen_neu.p_tb_fb_max_pool_size.Text, out l_zahl)) { l_csb.MaxPoolSize = l_zahl; }
                    if (int.TryParse(l_frm_datenbank_anlegen_neu.p_tb_fb_lifetime.Text, out l_zahl)) { l_csb.ConnectionLifeTime = l_zahl; }

                    // Only Embedded keeps a client library; any other server type clears it.
                    if (l_fb_server_typ == FbServerType.Embedded)
                    {
                        l_csb.ClientLibrary = l_frm_datenbank_anlegen_neu.p_tb_fb_client_library.Text.Trim();
                    }
                    else
                    {
                        l_csb.ClientLibrary = string.Empty;
                    }

                    l_fb_datenbank.p_fb_client_library_ordner = string.Empty;
                    if (!string.IsNullOrEmpty(l_csb.ClientLibrary))
                    {
                        // FileInfo yields the folder of the library path, and a relative path
                        // resolves against the current directory. An exception here is caught
                        // below and ends the method with false.
                        l_fb_datenbank.p_fb_client_library_ordner = new System.IO.FileInfo(l_csb.ClientLibrary).Directory.FullName;
                    }

                    l_return = true;
                }
                catch (Exception ex)
                {
                    // Any exception from the builder setters turns into a false result and,
                    // through p_stop, ends the method.
                    l_return = false;
                    cls_try.p_f_err(ex, true, true, false, $"{l_try}");
                }

                l_stop++;
                if (!l_return)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{l_stop}");
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                if (l_fb_server_typ == FbServerType.Default)
                {
                    l_fb_datenbank.p_fb_connection_typ = "D";
                }
                else
                {
                    l_fb_datenbank.p_fb_connection_typ = "E";
                }

                l_fb_datenbank.p_fb_host = l_host;
                l_fb_datenbank.p_fb_user_id_bck = l_csb.UserID;
                l_fb_datenbank.p_fb_password_bck = l_csb.Password;

                // Page size is not part of the builder; it is 0 unless the text parses.
                l_fb_datenbank.p_fb_page_size = 0;
                if (int.TryParse(l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text, out l_zahl)) { l_fb_datenbank.p_fb_page_size = l_zahl; }

                l_fb_datenbank.p_fb_ods_version = l_frm_datenbank_anlegen_neu.p_fb_ods_version;
                // The maximum name length is derived from the ODS version taken from the form,
                // which may be null.
                l_fb_datenbank.p_fb_namen_max_laenge = cls_code_fb_ods_version.p_f_max_anz_zeichen_aus_fb_ods_version(l_fb_datenbank.p_fb_ods_version);

                // the definition as it would be read from the ini file
                l_ini = l_fb_datenbank.p_ini_datenbank_definition;
                // An existing ini definition is updated in place; a new one is created and
                // attached only when none exists.
                if (l_ini == null)
                {
                    l_ini = new cls_ini_fb_datenbank_definition();
                    l_fb_datenbank.p_ini_datenbank_definition = l_ini;
                }

                // Values are read back from the builder, so fields whose text did not parse carry
                // the builder's earlier values. p_db_datei_komplett gets the trimmed input as
                // typed, while p_fb_database gets the corrected alias or the same path.
                l_ini.p_fb_server_typ = l_fb_server_typ;
                l_ini.p_fb_connection_typ = l_fb_datenbank.p_fb_connection_typ;
                l_ini.p_fb_host = l_host;
                l_ini.p_db_datei_komplett = l_datei;
                l_ini.p_fb_database = l_datenbank;
                l_ini.p_fb_alias = l_fb_datenbank.p_fb_alias;
                l_ini.p_fb_user_id = l_csb.UserID;
                l_ini.p_fb_password = l_csb.Password;
                l_ini.p_fb_role = l_csb.Role;
                l_ini.p_fb_charset = l_csb.Charset;
                l_ini.p_fb_dialect = l_csb.Dialect;
                l_ini.p_fb_port = l_csb.Port;
                l_ini.p_fb_packet_size = l_csb.PacketSize;
                l_ini.p_fb_min_pool_size = l_csb.MinPoolSize;
                l_ini.p_fb_max_pool_size = l_csb.MaxPoolSize;
                l_ini.p_fb_lifetime = l_csb.ConnectionLifeTime;
                l_ini.p_fb_pooling = l_csb.Pooling;
                l_ini.p_fb_page_size = l_fb_datenbank.p_fb_page_size;
                l_ini.p_fb_ods_version = l_fb_datenbank.p_fb_ods_version;

                // Reached only when every step succeeded.
                l_return = true;
            }

            return l_return;
        }
    }
}
