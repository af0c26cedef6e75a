/*
 * Shows a notice without buttons in the top-left screen corner saying the program runs in debug
 * mode, and replaces any such notice already open.
 */
using System.Drawing ;
using System.Windows.Forms ;
using ns_bits_controls ;
using FirebirdSql.Data.FirebirdClient ;

namespace ns_gartaria
 {
  internal class cls_threads
   {
    internal static void p_v_thread_action()
     {
      if( cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode != null )
       {
        if( cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Visible == true )
         {
          Form lo_frm_alt = cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode ;
          // Invoke runs Close on the thread that created the earlier notice when this method is
          // called from another thread.
          if( lo_frm_alt.InvokeRequired == true )
           {
            lo_frm_alt.Invoke( new MethodInvoker( lo_frm_alt.Close ) ) ;
           }
          else
           {
            lo_frm_alt.Close() ;
           }
         }
       }

      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode = null ;
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode = new frm_msgbox_simple() ;

      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_meldung = " Das Programm arbeitet im DEBUG Mode. " ;
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_frm_titel = " DEBUG Mode " ;
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_buttons_anzeigen = false ;
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.StartPosition = FormStartPosition.Manual ;
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Location = new Point( 0, 0 ) ;

      // ShowDialog blocks the calling thread until the notice is closed.
      cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.ShowDialog() ;
     }
   }
 }
