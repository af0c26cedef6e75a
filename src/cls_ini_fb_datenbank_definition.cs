/*
 * Holds one Firebird database definition in the shape it has in the ini file: server and
 * connection type, file, alias, credentials, role, charset, and the numeric connection, pool and
 * page settings. p_f_auf_fb_datenbank_uebertragen fills it from the connection string builder.
 * Unset fields stay null, 0 or false, and the 0 in p_fb_server_typ is FbServerType.Default.
 */
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    class cls_ini_fb_datenbank_definition
    {
        internal FbServerType p_fb_server_typ { get; set; } = 0;
        internal string p_fb_database { get; set; } = null;
        internal string p_db_datei_komplett { get; set; } = null;
        internal string p_fb_alias { get; set; } = null;
        internal string p_fb_user_id { get; set; } = null;
        internal string p_fb_password { get; set; } = null;
        internal string p_fb_role { get; set; } = null;
        internal string p_fb_charset { get; set; } = null;



        // wird im Code generiert, wenn vorhanden
        internal string p_fb_connection_typ { get; set; } = null;
        internal string p_fb_host { get; set; } = null;
        internal string p_ini_connection_string { get; set; } = null;

        internal string p_info { get; set; } = null;

        internal int p_fb_dialect { get; set; } = 0;
        internal int p_fb_port { get; set; } = 0;
        internal int p_fb_packet_size { get; set; } = 0;
        internal int p_fb_min_pool_size { get; set; } = 0;
        internal int p_fb_max_pool_size { get; set; } = 0;
        internal int p_fb_lifetime { get; set; } = 0;
        internal int p_fb_page_size { get; set; } = 0;
        internal int p_fb_fetch_size { get; set; } = 0;
        /// <summary>
        /// ODS version as a nullable decimal such as 13.0, so null means it is not known; the
        /// property below only forwards to this field.
        /// </summary>
        private decimal? pr_fb_ods_version = default;
        internal decimal? p_fb_ods_version { get => pr_fb_ods_version; set => pr_fb_ods_version = value; }

        internal bool p_fb_pooling { get; set; } = false;
    
    }
}
