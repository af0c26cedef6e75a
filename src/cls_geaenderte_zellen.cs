/*
 * Records one changed cell: the table object, the table and column names, and the value before and
 * after the change, kept as untyped objects so any column type fits.
 */
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using static ns_gartaria.cls_fb_view;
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
