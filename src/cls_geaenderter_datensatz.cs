/*
 * Describes one edited record: the table and view it belongs to, the original and changed rows,
 * its positions in the table and the view, and its list of changed cells. The constructor always
 * starts with an empty list, and disposal releases only the table and view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using static ns_gartaria.cls_fb_view;
namespace ns_gartaria
{
    class cls_geaenderter_datensatz : IDisposable
    {
        internal List<cls_geaenderte_zellen> p_liste_geaenderte_zellen { get; set; } = null;
        internal cls_datatable p_tabelle { get; set; } = null;
        internal DataView p_view { get; set; } = null;
        internal DataRow p_row_original { get; set; } = null;
        internal DataRow p_row_geaendert { get; set; } = null;
        /// <summary>
        /// Both indexes default to 0, which is also a valid first position, so an index that was
        /// never set cannot be told apart from row 0.
        /// </summary>
        internal int p_index_in_der_tabelle { get; set; } = 0;
        internal int p_index_in_der_view { get; set; } = 0;

        internal cls_geaenderter_datensatz()
        {
            cls_startwerte.p_v_default();
            p_liste_geaenderte_zellen = null;
            p_liste_geaenderte_zellen = new List<cls_geaenderte_zellen>();
        }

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
                p_tabelle = cls_dispose.p_f_dispose_cls_datatable(p_tabelle);
                p_view = cls_dispose.p_f_dispose_dataview(p_view);
            }

            p_tabelle = null;
            p_view = null;
        }
    }
}
