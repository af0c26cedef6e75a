/*
 * Shows a debug notice on a background thread. Each call starts a new thread that first closes any
 * visible earlier notice, then creates a frm_msgbox_simple with fixed text, no buttons and a
 * top-left screen position. The thread stores the form in the shared properties and shows it
 * modally on that same thread. The using block disposes the form when the dialog ends.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ns_gartaria
{
  class cls_thread_debug_meldung
  {
    //Parameter/Eigenschaften
    private Thread pr_thread = null;
    //
    //Konstruktoren
    internal cls_thread_debug_meldung()
    {
    }
    internal void p_v_debug_mode_meldung_v2()
    {
      cls_startwerte.p_v_default();
      int i_fehler_nr = 0;
      //
      pr_thread = null;
      pr_thread = new Thread(new ThreadStart(p_v_thread_action));
      // A background thread does not keep the process running, so an open notice does not hold up
      // program exit.
      pr_thread.IsBackground = true;
      //
      try
      {
        i_fehler_nr++;
        pr_thread.Start();
      }
      catch (Exception ex)
      {
        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_fehler_nr));
      }
      //
    }
    internal void p_v_thread_action()
    {
      cls_startwerte.p_v_default();
      int i_fehler_nr = 0;
      //
      if (cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode != null)
      {
        if (cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Visible == true)
        {
          try
          {
            i_fehler_nr++;
            // The earlier notice was created on another thread, so Close is marshalled to its
            // owning thread with Invoke, which blocks until Close has run. An exception here is
            // logged, and the new notice is still created.
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Invoke(new MethodInvoker(cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Close));
          }
          catch (Exception ex)
          {
            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_fehler_nr));
          }
        }
      }
      //
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode = null;
      //
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode = new frm_msgbox_simple();
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_meldung = " Das Programm arbeitet im DEBUG Mode. ";
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_frm_titel = " DEBUG Mode ";
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_buttons_anzeigen = false;
      //
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.StartPosition = FormStartPosition.Manual;
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Location = new Point(0, 0);
      using (Form frm_dialog = cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode)
      {
        frm_dialog.ShowDialog();
      }
    }
  }
}
