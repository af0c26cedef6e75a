/*
 * Holds the display text and the task-finished and show-form flags for a task message box;
 * construction turns showing on.
 */
namespace ns_gartaria
{
    internal class cls_frm_msgbox_task_stop
    {
        internal string p_anzeigetext {get; set;} = null;
        internal bool p_task_ist_fertig {get; set;} = false;
        internal bool p_frm_anzeigen {get; set;} = false;

        internal cls_frm_msgbox_task_stop()
        {
            cls_startwerte.p_v_default();
            p_frm_anzeigen = true;
        }
    }
}
