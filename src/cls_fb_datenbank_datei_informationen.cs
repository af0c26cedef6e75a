/*
 * Holds facts about one Firebird database file: its path, ODS version, page size, character set
 * and client library with its folder, plus flags that start false, one per read step; the class
 * has no logic of its own.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Diagnostics;
using System.Management;

namespace ns_gartaria
{
    internal class cls_fb_datenbank_datei_informationen
    {
        internal string p_fb_datei { get; set; } = null;
        /// <summary>
        /// Forwards to a private nullable backing field, so null means no version has been stored.
        /// </summary>
        internal System.Nullable<decimal> p_fb_ods_version { get => fb_ods_version; set => fb_ods_version = value; }
        internal int p_fb_page_size { get; set; } = 0;
        internal string p_fb_charset { get; set; } = null;
        internal string p_fb_client_library { get; set; } = null;
        internal string p_fb_client_library_ordner { get; set; } = null;
        /// <summary>
        /// Kept apart from the values, since a default of 0 or null cannot by itself show whether a
        /// read took place.
        /// </summary>
        internal bool p_fb_ods_ausgelesen { get; set; } = false;
        internal bool p_fb_client_library_ausgelesen = false;
        internal bool p_fb_charset_ausgelesen { get; set; } = false;
        internal bool p_fb_page_size_ausgelesen { get; set; } = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<decimal> fb_ods_version = null;
    }
}
