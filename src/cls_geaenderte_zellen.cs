using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using static bits_controls.cls_ausgabe;
using static bits_controls.cls_fehler;
using static bits_controls.cls_monitor;
using static bits_controls.cls_tastatur;
using static bits_controls.cls_verarbeitung;
using static ns_gartaria.cls_metadaten;
using static ns_gartaria.cls_fb_metadaten;
using static ns_gartaria.cls_sql_metadaten;
using static ns_gartaria.cls_fb_view;
using static ns_gartaria.cls_ausgabe_intern;
using static ns_gartaria.cls_fehler_intern;
using static ns_gartaria.cls_jobs;
using static ns_gartaria.cls_diverses;
using static ns_gartaria.modglobal;

namespace ns_gartaria
{
    class cls_geaenderte_zellen
    {
        internal cls_fb_tabelle_basis p_fb_tabelle { get; set; } = null;
        internal object p_wert_original { get; set; } = null;
        internal object p_wert_geaenderter { get; set; } = null;
        internal string p_tabellenname { get; set; } = null;
        internal string p_spaltenname { get; set; } = null;

        internal cls_geaenderte_zellen()
        {
        }
    }
}
