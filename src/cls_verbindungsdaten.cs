/*
 * Copies the settings of a Firebird database object's connection string builder into flat string
 * and bool fields, in one of two formats chosen by p_version. For ini_schreiben the text is
 * prepared for storage: aliases get an "@" prefix, the ODS version uses a dot, and line breaks in
 * the info text are escaped. For verbindung_aendern, values are taken as they are or mapped
 * through the ODS version dictionary. The constructor also changes the object passed in: it can
 * reload the builder, strips a "host:" prefix from Database and may recompute the file and alias
 * flags.
 */
using System.Collections.Generic;

using System.Data.Common;

using System;



using FirebirdSql.Data.FirebirdClient; // dbconnection - FbConnection, FbTransaction Klassen



namespace ns_gartaria

{

    internal class cls_verbindungsdaten

    {



        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;



        internal string p_typ { get; set; } = null;

        internal string p_host { get; set; } = null;

        internal string p_db_datei_komplett { get; set; } = null;

        internal string p_fb_charset { get; set; } = null;

        internal string p_fb_ods_version { get; set; } = null;

        internal string p_fb_dialect { get; set; } = null;

        internal string p_fb_fetch_size { get; set; } = null;

        internal string p_fb_lifetime { get; set; } = null;

        internal string p_fb_max_pool_size { get; set; } = null;

        internal string p_fb_min_pool_size { get; set; } = null;

        internal string p_fb_packet_size { get; set; } = null;

        internal string p_fb_page_size { get; set; } = null;



        internal bool p_fb_pooling { get; set; } = false;



        internal string p_fb_port { get; set; } = null;

        internal string p_fb_user_id { get; set; } = null;

        internal string p_fb_password { get; set; } = null;

        internal string p_fb_role { get; set; } = null;



        internal string p_fb_info { get; set; } = null;



        internal string p_fb_client_library { get; set; } = null;

        internal string p_fb_server_typ { get; set; } = null;



        internal bool p_ist_datei { get; set; } = false;

        internal bool p_ist_datenbank_alias { get; set; } = false;





        /// <summary>
        /// Selects which of the two output formats the constructor produces.
        /// </summary>
        internal enum p_version { ini_schreiben = 0, verbindung_aendern = 1 }



        /// <summary>
        /// Every field is first reset to empty or false. Fields that a branch below skips, such as
        /// p_typ, p_db_datei_komplett or p_fb_info, therefore stay empty rather than null.
        /// l_dic_fb_ods_versionen is used only in verbindung_aendern mode.
        /// </summary>
        internal cls_verbindungsdaten(cls_fb_datenbank l_fb_datenbank, Dictionary<fb_enum.fb_version?, string> l_dic_fb_ods_versionen, p_version l_version)

        {

            cls_startwerte.p_v_default();



            string l_host_praefix = null;



            p_fb_datenbank = null;



            p_typ = string.Empty; // enum : server_typ_embedded_szenario

            p_host = string.Empty;

            p_db_datei_komplett = string.Empty;

            p_fb_charset = string.Empty;

            p_fb_ods_version = string.Empty;

            p_fb_dialect = string.Empty;

            p_fb_fetch_size = string.Empty;

            p_fb_lifetime = string.Empty;

            p_fb_max_pool_size = string.Empty;

            p_fb_min_pool_size = string.Empty;

            p_fb_packet_size = string.Empty;

            p_fb_page_size = string.Empty;

            p_fb_pooling = false;

            p_fb_port = string.Empty;

            p_fb_user_id = string.Empty;

            p_fb_password = string.Empty;

            p_fb_role = string.Empty;

            p_fb_info = string.Empty;

            p_fb_client_library = string.Empty;

            p_fb_server_typ = string.Empty;

            p_ist_datei = false;

            p_ist_datenbank_alias = false;



            // In ini_schreiben mode, a builder missing Database or DataSource is refilled from the
            // connection's ConnectionString; in verbindung_aendern mode it is used as it is.
            if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database) || string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.DataSource))

            {

                if (l_version == p_version.ini_schreiben)

                {

                    l_fb_datenbank.p_fb_connection_string_builder.ConnectionString = l_fb_datenbank.p_fb_connection.ConnectionString;

                }

            }



            // Only Default and Embedded map to a one-letter code, D or E; any other value leaves
            // p_typ empty.
            if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Default)

            {

                p_typ = "D";

            }

            else if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Embedded)

            {

                p_typ = "E";

            }



            p_host = l_fb_datenbank.p_fb_connection_string_builder.DataSource;

            l_host_praefix = string.Empty;

            l_host_praefix = p_host + ":";

            // Example: DataSource "srv" and Database "srv:/data/a.fdb" give the prefix "srv:", so
            // Database becomes "/data/a.fdb" on the passed builder itself. A Database without that
            // prefix is left alone.
            if (l_fb_datenbank.p_fb_connection_string_builder.Database.StartsWith(l_host_praefix))

            {

                l_fb_datenbank.p_fb_connection_string_builder.Database = l_fb_datenbank.p_fb_connection_string_builder.Database.Substring(l_host_praefix.Length);

            }



            // The two flags give four cases. A plain file takes Database as is. An alias gets "@"
            // in front in ini_schreiben mode and nothing otherwise. When both flags are false or
            // both are true, the flags are recomputed from Database and its text is kept; an empty
            // Database goes to cls_meldungen.p_v_todo instead.
            if (l_fb_datenbank.p_ist_datei && l_fb_datenbank.p_ist_datenbank_alias == false)

            {

                p_db_datei_komplett = l_fb_datenbank.p_fb_connection_string_builder.Database;

            }

            else if (l_fb_datenbank.p_ist_datei == false && l_fb_datenbank.p_ist_datenbank_alias)

            {

                if (l_version == p_version.ini_schreiben)

                {

                    p_db_datei_komplett = "@" + l_fb_datenbank.p_fb_connection_string_builder.Database;

                }

                else if (l_version == p_version.verbindung_aendern)

                {

                    p_db_datei_komplett = "" + l_fb_datenbank.p_fb_connection_string_builder.Database + "";

                }

            }

            else if (l_fb_datenbank.p_ist_datei == false && l_fb_datenbank.p_ist_datenbank_alias == false) // "D" oder "E" embedded?

            {

                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database) == false)

                {

                    // Writes the recomputed flags back onto the passed object, so code using it
                    // afterwards sees the new values.
                    l_fb_datenbank.p_ist_datei = cls_dateisystem.p_f_ist_dateipfad(l_fb_datenbank.p_fb_connection_string_builder.Database);

                    l_fb_datenbank.p_ist_datenbank_alias = cls_code_fb_datenbank.p_f_ist_datenbank_alias(l_fb_datenbank.p_fb_connection_string_builder.Database);

                    p_db_datei_komplett = "" + l_fb_datenbank.p_fb_connection_string_builder.Database + "";

                }

                else

                {

                    cls_meldungen.p_v_todo();

                }

            }

            else if (l_fb_datenbank.p_ist_datei && l_fb_datenbank.p_ist_datenbank_alias)

            {

                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database) == false)

                {

                    l_fb_datenbank.p_ist_datei = cls_dateisystem.p_f_ist_dateipfad(l_fb_datenbank.p_fb_connection_string_builder.Database);

                    l_fb_datenbank.p_ist_datenbank_alias = cls_code_fb_datenbank.p_f_ist_datenbank_alias(l_fb_datenbank.p_fb_connection_string_builder.Database);

                    p_db_datei_komplett = "" + l_fb_datenbank.p_fb_connection_string_builder.Database + "";

                }

                else

                {

                    cls_meldungen.p_v_todo();

                }

            }



            p_fb_charset = l_fb_datenbank.p_fb_connection_string_builder.Charset;

            // In ini_schreiben mode the ODS version is turned into text with any comma swapped for
            // a dot, so a culture that writes "12,0" still stores "12.0". In verbindung_aendern
            // mode the value is looked up through the ODS version dictionary instead.
            if (l_version == p_version.ini_schreiben)

            {

                p_fb_ods_version = Convert.ToString(l_fb_datenbank.p_fb_ods_version).Replace(",", ".");

            }

            else if (l_version == p_version.verbindung_aendern)

            {

                p_fb_ods_version = cls_code_fb_ods_version.p_f_decimal_zu_ods_version_string(l_dic_fb_ods_versionen, l_fb_datenbank.p_fb_ods_version);

            }



            // Numeric builder settings are stored as text with Convert.ToString; the page size
            // comes from the database object, not from the builder.
            p_fb_dialect = Convert.ToString(l_fb_datenbank.p_fb_connection_string_builder.Dialect);

            p_fb_fetch_size = Convert.ToString(l_fb_datenbank.p_fb_connection_string_builder.FetchSize);

            p_fb_lifetime = Convert.ToString(l_fb_datenbank.p_fb_connection_string_builder.ConnectionLifeTime);

            p_fb_max_pool_size = Convert.ToString(l_fb_datenbank.p_fb_connection_string_builder.MaxPoolSize);

            p_fb_min_pool_size = Convert.ToString(l_fb_datenbank.p_fb_connection_string_builder.MinPoolSize);

            p_fb_packet_size = Convert.ToString(l_fb_datenbank.p_fb_connection_string_builder.PacketSize);

            // p_fb_page_size

            p_fb_page_size = Convert.ToString(l_fb_datenbank.p_fb_page_size);

            p_fb_pooling = l_fb_datenbank.p_fb_connection_string_builder.Pooling;



            p_fb_port = Convert.ToString(l_fb_datenbank.p_fb_connection_string_builder.Port);



            p_fb_user_id = l_fb_datenbank.p_fb_connection_string_builder.UserID;

            p_fb_password = l_fb_datenbank.p_fb_connection_string_builder.Password;

            p_fb_role = l_fb_datenbank.p_fb_connection_string_builder.Role;



            // In ini_schreiben mode, CR and LF become the two-character texts \r and \n so the
            // stored info has no real line breaks, and an empty info leaves the field empty. In
            // verbindung_aendern mode the text is copied unchanged.
            if (l_version == p_version.ini_schreiben)

            {

                if (string.IsNullOrEmpty(l_fb_datenbank.p_info) == false)

                {

                    p_fb_info = l_fb_datenbank.p_info;



                    p_fb_info = p_fb_info.Replace("\r", "\\r");

                    p_fb_info = p_fb_info.Replace("\n", "\\n");

                }

            }

            else if (l_version == p_version.verbindung_aendern)

            {

                p_fb_info = l_fb_datenbank.p_info;

            }



            p_fb_client_library = l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary;

            // Unlike the one-letter p_typ, this keeps the full member name, for example
            // "Embedded".
            p_fb_server_typ = Enum.GetName(typeof(FbServerType), l_fb_datenbank.p_fb_connection_string_builder.ServerType); // gibt automatisch das enum englisch aus



            // An empty DataSource is reported through cls_meldungen.p_v_todo.
            if (string.IsNullOrEmpty(p_host))

            {

                cls_meldungen.p_v_todo();

            }



            if (string.IsNullOrEmpty(p_db_datei_komplett))

            { }



            if (string.IsNullOrEmpty(p_fb_user_id))

            { }



            if (string.IsNullOrEmpty(p_fb_password))

            { }



            if (string.IsNullOrEmpty(p_fb_role))

            { }

        }

    }

}
