/*
 * Holds one view condition as settable values: the condition text, the comparison sign, the link
 * word, and the table and column names for both sides of the comparison. It has no behaviour of
 * its own.
 */
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using static ns_gartaria.cls_fb_view;
namespace ns_gartaria
{
    class cls_fb_view_bedingung
    {
        internal string p_fb_bedingung_string { get; set; } = null;
        internal string p_fb_vergleich_zeichen { get; set; } = null;
        internal string p_fb_verknuepfung { get; set; } = null;
        internal string p_teil_1_fb_tabellenname { get; set; } = null;
        internal string p_teil_1_fb_spaltenname { get; set; } = null;
        internal string p_teil_2_fb_tabellenname { get; set; } = null;
        internal string p_teil_2_fb_spaltenname { get; set; } = null;
        /// <summary>
        /// Starts false, while every string property starts null until a caller sets it.
        /// </summary>
        internal bool p_alle_spalten_werden_angezeigt { get; set; } = false;

        internal cls_fb_view_bedingung()
        {
        }
    }
}
