/*
 * Flags for the schema changes one column needs: primary key, autoincrement with its trigger and
 * generator, null permission and default value. Each request flag is paired with an _erledigt
 * flag, and all of them start false on a new instance. cls_datensatz.p_v_uebertragen writes only
 * the request flags, and it decides them from the wanted (_neu) values.
 */
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FirebirdSql.Data.FirebirdClient;
using System.Security.AccessControl;

namespace ns_gartaria
{
    internal class cls_auszufuehrende_aktionen
    {
        /// <summary>
        /// p_v_uebertragen sets this when p_fb_is_key_neu is true, together with
        /// p_fb_allow_dbnull_verbieten, so a key column is also marked as not nullable.
        /// </summary>
        internal bool p_fb_primary_key_neu_erstellen { get; set; }   = false;
        internal bool p_fb_primary_key_neu_erstellen_erledigt { get; set; }   = false;
        internal bool p_fb_primary_key_loeschen { get; set; }    = false;
        internal bool p_fb_primary_key_loeschen_erledigt { get; set; }    = false;
        /// <summary>
        /// p_v_uebertragen sets the three autoincrement request flags (this one, trigger and
        /// generator) as a group: either all three create flags or all three delete flags.
        /// </summary>
        internal bool p_fb_autoinc_erstellen { get; set; }   = false;
        internal bool p_fb_autoinc_erstellen_erledigt { get; set; }   = false;
        internal bool p_fb_autoinc_loeschen { get; set; }    = false;
        internal bool p_fb_autoinc_loeschen_erledigt { get; set; }    = false;
        internal bool p_fb_autoinc_trigger_erstellen { get; set; }   = false;
        internal bool p_fb_autoinc_trigger_erstellen_erledigt { get; set; }   = false;
        internal bool p_fb_autoinc_trigger_loeschen { get; set; }    = false;
        internal bool p_fb_autoinc_trigger_loeschen_erledigt { get; set; }    = false;
        internal bool p_fb_autoinc_generator_erstellen { get; set; }   = false;
        internal bool p_fb_autoinc_generator_erstellen_erledigt { get; set; }   = false;
        internal bool p_fb_autoinc_generator_loeschen { get; set; }    = false;
        internal bool p_fb_autoinc_generator_loeschen_erledigt { get; set; }    = false;
        internal bool p_fb_allow_dbnull_erlauben { get; set; }   = false;
        internal bool p_fb_allow_dbnull_erlauben_erledigt { get; set; }   = false;
        internal bool p_fb_allow_dbnull_verbieten { get; set; }   = false;
        internal bool p_fb_allow_dbnull_verbieten_erledigt { get; set; }   = false;
        internal bool p_fb_default_wert_setzen { get; set; }   = false;
        internal bool p_fb_default_wert_setzen_erledigt { get; set; }   = false;
    }
}
