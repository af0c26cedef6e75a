/*
 * Shows the search-and-replace dialog for a direct-entry form without blocking the caller.
 * p_v_thread_start_async disables the menu item, runs pr_v_task_start_action_async as a
 * thread-pool task, awaits it and re-enables the item. The worker creates the dialog only when
 * none is held in p_frm_suchen_und_ersetzen, adds it to the owner's p_liste_fenster, shows it
 * modally and stores its result in pr_dialog_result for the awaiting method to read. Errors on
 * either side go through cls_try.p_f_err and can set the shared stop flag. Afterwards the dialog
 * is closed, disposed and its field cleared, so a later call can open a new one.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace ns_gartaria
{
  internal class cls_async_frm_suchen_und_ersetzen
  {
    /// <summary>
    /// Non-null while a dialog exists; the worker checks it to avoid opening a second dialog.
    /// </summary>
    internal frm_suchen_und_ersetzen p_frm_suchen_und_ersetzen { get; set; } = null;
    private frm_direkteingabe pr_frm_direkteingabe { get; set; } = null;
    /// <summary>
    /// Written by the worker task and read by the awaiting method after the await, which carries
    /// the dialog result across threads.
    /// </summary>
    private DialogResult  pr_dialog_result { get; set; } = DialogResult.None;

    internal async Task  p_v_thread_start_async(frm_direkteingabe l_frm_direkteingabe, ToolStripMenuItem l_tsmi)
    {
      cls_startwerte.p_v_default();
      Task l_task = null;
      bool l_ausfuehrung_try = false;
      int  l_zhl_try = 0;
      int  l_zhl_stop = 0;
      byte l_ausfuehren = 0;
      byte l_schritt_01 = 0;

      l_ausfuehren = 1;
      l_schritt_01 = 1;
      // Runs at most once: after an OK result l_schritt_01 becomes 2 and the condition fails, and
      // any other result or a stop breaks out earlier.
      while (l_schritt_01 == l_ausfuehren)
      {
        pr_frm_direkteingabe          = null;
        pr_frm_direkteingabe          = l_frm_direkteingabe;
        // Disabled while the task runs so the menu item cannot start another one; it is re-enabled
        // after the try whatever the outcome.
        l_tsmi.Enabled                = false;
        try
        {
          l_zhl_try++;
          l_ausfuehrung_try = false;
          l_task = null;
          l_task = Task.Run(pr_v_task_start_action_async);
          await l_task;
          l_ausfuehrung_try = true;
        }
        catch (Exception l_ex)
        {
          cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", 1));
        }
        l_tsmi.Enabled                = true;
        l_zhl_stop++;
        // Only an await that threw leaves this false, and the pass count is then passed to
        // cls_stop.p_f_err.
        if (l_ausfuehrung_try          == false)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_stop));
        }
        if (cls_statics.p_eigenschaften.p_stop) 
        {
          break;
        }
        if (pr_dialog_result         != DialogResult.OK)
        {
          break;
        }
        l_schritt_01++;
      }
      l_schritt_01 = 0;
      l_task = cls_dispose.p_f_dispose_task(l_task);
    }
    private void pr_v_task_start_action_async()
    {
      cls_startwerte.p_v_default();
      DialogResult l_dialog_result = DialogResult.None;
      int l_zhl_finally = 0;
      byte l_ausfuehren = 0;
      byte l_schritt = 0;

      l_ausfuehren = 1;
      l_schritt = 1;
      while (l_schritt == l_ausfuehren)
      {
        if (p_frm_suchen_und_ersetzen == null)
        {
          p_frm_suchen_und_ersetzen = null;
          p_frm_suchen_und_ersetzen    = new frm_suchen_und_ersetzen(l_frm_direkteingabe: pr_frm_direkteingabe);
        }
        else
        {
          // A dialog is already held, so this call skips the cleanup below and leaves
          // pr_dialog_result as it was.
          return;
        }
        pr_frm_direkteingabe.p_liste_fenster.Add(p_frm_suchen_und_ersetzen);
        try
        {
          p_frm_suchen_und_ersetzen.ShowDialog();
        }
        catch(Exception l_ex)
        {
          cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", 1));
        }
        l_dialog_result              = DialogResult.None;
        l_dialog_result              = p_frm_suchen_und_ersetzen.DialogResult;
        pr_dialog_result             = l_dialog_result;
        if (l_dialog_result          != DialogResult.OK)
        {
          break;
        }
        l_schritt++;
      }
      l_schritt                       = 0;
      // Close and Dispose run only if the dialog is not already disposed.
      if (p_frm_suchen_und_ersetzen.IsDisposed == false)
      { 
        try
        {
          l_zhl_finally++;
          p_frm_suchen_und_ersetzen.Close();
          p_frm_suchen_und_ersetzen.Dispose();
        }
        catch (Exception l_ex)
        {
          cls_statics.p_eigenschaften.p_stop                = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", l_zhl_finally));
        }
      }
      p_frm_suchen_und_ersetzen = null;
    }
  }
}
