/*
 * Carries one column definition row through an edit. The constructor takes a detached copy of a
 * DataRow, and the _akt and _neu properties hold the column's current and wanted Firebird state.
 * p_v_uebertragen bundles those values into new cls_aktuell and cls_neu objects and derives the
 * cls_auszufuehrende_aktionen request flags. The flags depend only on the _neu values; the current
 * values are stored but not compared.
 */
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FirebirdSql.Data.FirebirdClient;
using System.Security.AccessControl;

namespace ns_gartaria
{
    internal class cls_datensatz
    {
        internal cls_aktuell p_aktuell { get; set; }   = null;
        internal cls_neu p_neu { get; set; }   = null;
        internal cls_auszufuehrende_aktionen p_auszufuehrende_aktionen { get; set; }   = null;
        //
        internal DataRow p_dt_row { get; set; }   = null;
        internal DataRow p_dt_row_org { get; set; }   = null;
        /// <summary>
        /// Starts as Unchanged and is replaced by the source row's RowState in the constructor,
        /// because the copied row is new and detached and cannot report the source state itself.
        /// </summary>
        internal DataRowState p_dt_row_state { get; set; }   = DataRowState.Unchanged;
        //
        internal string p_fb_spalte_name { get; set; }   = null;
        internal cls_datatable p_dt_fb_primary_key_spalte_name_akt { get; set; }   = null;
        internal cls_datatable p_dt_fb_primary_key_name_akt { get; set; }   = null;
        internal object p_fb_default_wert_akt_obj { get; set; }   = null;
        internal object p_fb_allowdbnull_akt_obj { get; set; }   = null;
        internal object p_fb_primary_key_name_akt_obj { get; set; }   = null;
        internal object p_fb_primary_key_spalte_name_akt_obj { get; set; }   = null;
        internal string p_fb_primary_key_name_akt { get; set; }   = null;
        internal string p_fb_trigger_name_akt { get; set; }   = null;
        internal string p_fb_generator_name_akt { get; set; }   = null;

        internal bool p_fb_allow_dbnull_akt { get; set; }   = false;
        internal object p_fb_default_wert_neu_obj { get; set; }   = null;
        internal bool p_fb_is_key_neu { get; set; }   = false;
        internal bool p_fb_is_autoincrement_neu { get; set; }   = false;
        internal bool p_fb_allow_dbnull_neu { get; set; } = false;
        internal bool p_fb_generator_bereits_vorhanden { get; set; }   = false;
        internal bool p_fb_primary_key_neu_erstellen { get; set; }   = false;
        internal bool p_fb_primary_key_loeschen { get; set; }   = false;
        internal string p_kommentar { get; set; }   = null;
        //
        //##  Konstruktoren  ###################################################################################################
        internal cls_datensatz(DataRow l_dt_row)
        {
            cls_startwerte.p_v_default();
            //
            //##  DataRow  ##
            if (l_dt_row != null)
            {
                p_dt_row = null;
                // NewRow gives a row with the source table's columns but does not add it to the
                // table, so edits to p_dt_row leave the source row and table untouched. With a
                // null argument the row stays null and the state Unchanged.
                p_dt_row = l_dt_row.Table.NewRow();
                //
                p_dt_row.ItemArray = l_dt_row.ItemArray.Clone() as object[];
                p_dt_row_state = DataRowState.Unchanged;
                p_dt_row_state = l_dt_row.RowState;
            }
        }
        //
        //##  p_v_uebertragen  #################################################################################################
        internal void p_v_uebertragen()
        {
            cls_startwerte.p_v_default();
            //
            p_aktuell = null;
            // Each call replaces all three result objects, so nothing from a previous call
            // survives.
            p_aktuell = new cls_aktuell();
            //
            //####
            p_neu = null;
            p_neu = new cls_neu();
            //
            //####
            p_auszufuehrende_aktionen = null;
            p_auszufuehrende_aktionen = new cls_auszufuehrende_aktionen();
            //
            p_aktuell.p_akt_dt_fb_primary_key_spalte_name = p_dt_fb_primary_key_spalte_name_akt;
            p_aktuell.p_akt_dt_fb_primary_key_name = p_dt_fb_primary_key_name_akt;
            p_aktuell.p_akt_fb_default_wert_obj = p_fb_default_wert_akt_obj;
            p_aktuell.p_akt_fb_allowdbnull_obj = p_fb_allowdbnull_akt_obj;
            p_aktuell.p_akt_fb_primary_key_name_obj = p_fb_primary_key_name_akt_obj;
            p_aktuell.p_akt_fb_primary_key_spalte_name_obj = p_fb_primary_key_spalte_name_akt_obj;
            p_aktuell.p_akt_fb_primary_key_name = p_fb_primary_key_name_akt;
            p_aktuell.p_akt_fb_trigger_name = p_fb_trigger_name_akt;
            p_aktuell.p_akt_fb_generator_name = p_fb_generator_name_akt;
            p_aktuell.p_akt_fb_allowdbnull = p_fb_allow_dbnull_akt;
            //
            p_neu.p_neu_fb_default_wert_obj = p_fb_default_wert_neu_obj;
            p_neu.p_neu_fb_is_key = p_fb_is_key_neu;
            p_neu.p_neu_fb_is_autoincrement = p_fb_is_autoincrement_neu;
            p_neu.p_neu_fb_allowdbnull = p_fb_allow_dbnull_neu;

            //
            //##  änderungen ausführen  ##
            if(p_fb_allow_dbnull_neu == false)
            {
                p_auszufuehrende_aktionen.p_fb_allow_dbnull_verbieten = true;
            }

            if(p_fb_allow_dbnull_neu == true)
            {
                p_auszufuehrende_aktionen.p_fb_allow_dbnull_erlauben = true;
            }

            // With p_fb_is_key_neu false, a key delete is requested even when the column has no
            // key now, because the _akt values are not consulted.
            if(p_fb_is_key_neu == false)
            {
                p_auszufuehrende_aktionen.p_fb_primary_key_loeschen = true;
            }

            // A key column also requests verbieten, whatever p_fb_allow_dbnull_neu asked for in
            // the steps above.
            if(p_fb_is_key_neu == true)
            {
                 p_auszufuehrende_aktionen.p_fb_primary_key_neu_erstellen = true;
                 p_auszufuehrende_aktionen.p_fb_allow_dbnull_verbieten = true;
            }

            // Autoincrement, trigger and generator are requested as one unit. For example,
            // p_fb_is_autoincrement_neu true sets the three _erstellen flags and leaves the three
            // _loeschen flags false.
            if (p_fb_is_autoincrement_neu == false)
            {
                p_auszufuehrende_aktionen.p_fb_autoinc_loeschen = true;
                p_auszufuehrende_aktionen.p_fb_autoinc_trigger_loeschen = true;
                p_auszufuehrende_aktionen.p_fb_autoinc_generator_loeschen = true;
            }

            if (p_fb_is_autoincrement_neu == true)
            {
                p_auszufuehrende_aktionen.p_fb_autoinc_erstellen = true;
                p_auszufuehrende_aktionen.p_fb_autoinc_trigger_erstellen = true;
                p_auszufuehrende_aktionen.p_fb_autoinc_generator_erstellen = true;
            }
        }
    }
}
