/*
 * Carries the data for one view column: the parent table or view, the base table object, DataRows
 * from the view side and the table side, names and ordinal strings for each side, a pending new
 * value and a primary-key flag. Disposal releases only the usage table, and the other references
 * are left untouched.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using static ns_gartaria.cls_fb_view;
namespace ns_gartaria
{
    class cls_fb_view_spalte : IDisposable
    {
        internal cls_fb_view_basis_fb_tabelle_bzw_fb_view p_parent_tabelle_bzw_view { get; set; } = null;
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = null;
        internal cls_datatable p_dt_verwendung { get; set; } = null;
        internal DataRow p_row_fb_view { get; set; } = null;
        internal DataRow p_row_fb_tabelle { get; set; } = null;
        internal string p_fb_view_name { get; set; } = null;
        internal string p_fb_field_source { get; set; } = null;
        internal string p_fb_view_tabellenname { get; set; } = null;
        internal string p_fb_view_spaltenname { get; set; } = null;
        internal string p_fb_view_ordinal_nummer { get; set; } = null;
        internal string p_fb_tabelle_tabellenname { get; set; } = null;
        internal string p_fb_tabelle_spaltenname { get; set; } = null;
        internal string p_fb_tabelle_ordinal_nummer { get; set; } = null;
        internal string p_neuer_wert { get; set; } = null;
        internal bool p_ist_primary_key { get; set; } = false;

        internal cls_fb_view_spalte()
        {
        }

        /// <summary>
        /// Runs the shared dispose path with l_disposing true, then suppresses finalization; the
        /// class declares no finalizer, so the false path is reachable only from a subclass.
        /// </summary>
        public void Dispose()
        {
            cls_startwerte.p_v_default();
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool l_disposing)
        {
            cls_startwerte.p_v_default();

            if (l_disposing)
            {
                // The helper's return value replaces the field, and the field is then set to null
                // unconditionally below.
                p_dt_verwendung = cls_dispose.p_f_dispose_cls_datatable(p_dt_verwendung);
            }

            // Cleared on both paths, so a second Dispose call hands null to the helper.
            p_dt_verwendung = null;
        }
    }
}
