/*
 * Reports a caught exception by building a text from its message, the caller's label l_meldung,
 * the calling method, up to two further callers and the exception's own stack trace. The text is
 * then logged and shown in a topmost warning box according to the try modes in
 * cls_statics.p_eigenschaften and the caller's flags. p_f_err returns a bool and p_f_err_02
 * returns the exception message; otherwise both follow the same three single-pass blocks. Both
 * call cls_startwerte.p_v_minimal first and p_v_alten_p_stop_zustand_wiederherstellen last on
 * every path, because the blocks exit by break or a cleared l_if_0, never by return. A set p_stop
 * skips building, logging and showing alike.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
namespace ns_gartaria
{ /* *********************************************************
      ***  Kapselt den Besonderheiten des Programmstops    ***   
      ********************************************************* */
  class cls_try
  {   internal static bool p_f_err(Exception l_exception,
    bool l_rueckgabewert_setzen,
    bool l_datei_schreiben,
    bool l_meldung_anzeigen,
    string l_meldung)
    {
      // The result is decided before any mode check: true when l_rueckgabewert_setzen is set,
      // otherwise false, whatever p_stop or the modes say.
      cls_startwerte.p_v_minimal();
      StackTrace l_Trace = null;
      string l_meldung_zusammen = null;
      string l_ebene_0_methode = null;
      int l_trace_zaehler = 0;
      bool l_rueckgabewert = false;
      int l_auf = 0;
      int l_bytecode = 0;
      byte l_if_0 = 0;
      byte l_if_1 = 0;
      byte l_if_2 = 0;
      byte l_if_3 = 0;
      l_rueckgabewert = false;
      l_if_0 = 1;
      l_if_1 = 1;
      // This first block runs once and only decides whether anything is reported. If both try
      // modes are keine, it clears l_if_0, which skips the build block and the display block
      // below.
      while (l_if_1 == l_if_0)
      {
        if (l_rueckgabewert_setzen)
        {
          l_rueckgabewert = true;
        }
        if (cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben == pc_enum.try_stop_modus.keine)
        {
          if (cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen == pc_enum.try_stop_modus.keine)
          {
            l_if_0 = 0;
            break;
          }
        }
        ++l_if_1;
      }
      l_if_1 = 0;
      //
      //. Programmstop true, keine Fehlermeldung
      if (cls_statics.p_eigenschaften.p_stop)
      {
        l_if_0 = 0;
      }
      // Unlike cls_stop, a set p_stop here suppresses building and logging as well, not just the
      // display.
      l_if_2 = 1;
      while (l_if_2 == l_if_0)
      {
        // A null or empty label becomes 000 so the header line keeps its three parts.
        if (String.IsNullOrEmpty(l_meldung))
        {
          l_meldung = "000";
        }
        l_Trace = null;
        l_Trace = new StackTrace();
        l_ebene_0_methode = string.Empty;
        l_ebene_0_methode = "unbekannt";
        // Frame 0 is this method and frame 1 its caller; a one-frame trace keeps the name
        // unbekannt.
        if (l_Trace.FrameCount > 1)
        {
          l_ebene_0_methode = l_Trace.GetFrame(1).GetMethod().Name;
        }
        l_meldung_zusammen = string.Empty;
        // A null exception is accepted: it yields a fixed first line and no stack-trace section.
        if (l_exception == null)
        {
          l_meldung_zusammen += "Keine exception uebergeben";
        }
        else
        {
          l_meldung_zusammen += l_exception.Message;
        }
        l_meldung_zusammen += System.Environment.NewLine;
        l_meldung_zusammen += "try" + " - " + l_ebene_0_methode + " - " + l_meldung;
        l_meldung_zusammen += System.Environment.NewLine;
        l_meldung_zusammen += l_ebene_0_methode;
        l_trace_zaehler = 0;
        l_trace_zaehler = l_Trace.FrameCount;
        // With 7 frames the cap of 4 lets the loop append frames 2 and 3; with 2 frames it appends
        // none.
        if (l_trace_zaehler > 4)
        {
          l_trace_zaehler = 4;
        }
        l_auf = 2;
        while (l_auf < l_trace_zaehler)
        {
          l_meldung_zusammen += System.Environment.NewLine;
          l_meldung_zusammen += l_Trace.GetFrame(l_auf).GetMethod().Name;
          ++l_auf;
        }
        l_bytecode = 0;
        if (l_exception != null)
        {
          // The exception's own trace comes after the caller names, so a logged report reads:
          // message, header, caller, outer callers, trace.
          if (!String.IsNullOrEmpty(l_exception.StackTrace))
          {
            l_meldung_zusammen += System.Environment.NewLine;
            l_meldung_zusammen += l_exception.StackTrace;
          }
        }
        //
        //  Meldung in Datei schreiben 
        if (cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben == pc_enum.try_stop_modus.alle)
        {
          l_bytecode = 1;
        }
        else
        {
          // In individuell mode the caller's l_datei_schreiben decides; keine or any other value
          // writes nothing.
          if (cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben == pc_enum.try_stop_modus.individuell)
          {
            l_bytecode = l_datei_schreiben ? 1 : 0;
          }
        }
        //
        if (l_bytecode == 1)
        {
          if (cls_statics.p_eigenschaften.p_ini_error_meldungen_einzeln)
          {
            cls_fehler_loggen.p_v_meldung_loggen(l_meldung_zusammen);
            // p_stop is checked again after the log call. If it is set, a box says the report
            // could not be written and shows only the caller's label, and the p_stop check below
            // then skips the normal display.
            if (cls_statics.p_eigenschaften.p_stop)
            {
              if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_name))
              {
                cls_statics.p_eigenschaften.p_programm_name = cls_info.p_f_programm_name();
              }
              l_meldung_zusammen = string.Empty;
              l_meldung_zusammen += "Diese Meldung konnte nicht geschrieben werden : ";
              l_meldung_zusammen += System.Environment.NewLine;
              l_meldung_zusammen += l_meldung;
              using (Form l_owner = new Form() { TopMost = true }) MessageBox.Show(l_owner, l_meldung_zusammen, cls_statics.p_eigenschaften.p_programm_name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }
          else
          {
            cls_fehler_loggen.p_v_meldung_loggen(l_meldung_zusammen);
          }
        }
        ++l_if_2;
      }   //.  while (l_if_2 == l_if_0)
      l_if_2 = 0;
      //
      //. Programmstop true, keine Fehlermeldung, dieser test ist unnoetig, wird aber zur besseren Nachvollziebarkeit wegen der Symmetrieli geprueft
      if (cls_statics.p_eigenschaften.p_stop)
      {
        l_if_0 = 0;
      }
      l_if_3 = 1;
      // Runs only when the build block ran, so l_meldung_zusammen holds the full report here and
      // is never null.
      while (l_if_3 == l_if_0)
      {
        l_bytecode = 0;
        //. Fehlermeldung anzeigen 
        if (cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen == pc_enum.try_stop_modus.alle)
        {
          l_bytecode = 1;
        }
        else    //.  sonst
        {
          //. Fehlermeldung anzeigen indiv. in der Progreammierung. gilt nur einen Call
          if (cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen == pc_enum.try_stop_modus.individuell)
          {
            // In individuell mode the caller's l_meldung_anzeigen decides; with keine nothing is
            // shown.
            l_bytecode = l_meldung_anzeigen ? 1 : 0;
          }
        }
        if (l_bytecode == 1)
        {
          if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_name))
          {
            cls_statics.p_eigenschaften.p_programm_name = cls_info.p_f_programm_name();
          }
          // The owner form keeps the box above other windows, and using disposes the form once the
          // box is closed.
          using (Form l_owner = new Form() { TopMost = true })
          {
            MessageBox.Show(l_owner, l_meldung_zusammen, cls_statics.p_eigenschaften.p_programm_name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }
        ++l_if_3;
      }   //.  while (l_if_3 == l_if_0)
      l_if_3 = 0;
      //
      cls_startwerte.p_v_alten_p_stop_zustand_wiederherstellen();
      l_Trace = null;
      // The value set in the first block is returned unchanged; the restore call does not touch
      // it.
      return l_rueckgabewert;
    }   //.  p_f_err
    /*   ***************************************************
         ***  Kapselt den Besonderheiten des Programmstops ***   
         ***  Rueckgabewert ist der bei EXception         ***
         ************************************************** */
    internal static string p_f_err_02(Exception l_exception,
    bool l_rueckgabewert_setzen,
    bool l_datei_schreiben,
    bool l_meldung_anzeigen,
    string l_meldung)
    {
      // Returns the exception's Message, or an empty string for a null exception. Logging and
      // display follow the same rules as p_f_err.
      cls_startwerte.p_v_minimal();
      StackTrace l_Trace = null;
      string l_meldung_zusammen = null;
      string l_ebene_0_methode = null;
      int l_trace_zaehler = 0;
      string l_rueckgabewert = null;
      int l_auf = 0;
      int l_bytecode = 0;
      byte l_if_0 = 0;
      byte l_if_1 = 0;
      byte l_if_2 = 0;
      byte l_if_3 = 0;
      // Starts empty. A non-null exception replaces it with its Message in the first block, before
      // any mode or p_stop check, so the message is returned even when nothing is reported.
      l_rueckgabewert = string.Empty;
      l_if_0 = 1;
      l_if_1 = 1;
      // Single pass. If both try modes are keine, l_if_0 is cleared, which skips both the build
      // block and the display block.
      while (l_if_1 == l_if_0)
      {
        if (l_rueckgabewert_setzen)
        {
          l_rueckgabewert = string.Empty;
        }
        if (l_exception != null)
        {
          l_rueckgabewert = l_exception.Message;
        }
        if (cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben == pc_enum.try_stop_modus.keine)
        {
          if (cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen == pc_enum.try_stop_modus.keine)
          {
            l_if_0 = 0;
            break;
          }
        }
        ++l_if_1;
      }
      l_if_1 = 0;
      //
      //. Programmstop true, keine Fehlermeldung
      if (cls_statics.p_eigenschaften.p_stop)
      {
        l_if_0 = 0;
      }
      l_if_2 = 1;
      // The build and log block is skipped when reporting is off or p_stop is set, but the return
      // value is already fixed by then.
      while (l_if_2 == l_if_0)
      {
        if (String.IsNullOrEmpty(l_meldung))
        {
          l_meldung = "000";
        }
        l_Trace = null;
        l_Trace = new StackTrace();
        l_ebene_0_methode = string.Empty;
        l_ebene_0_methode = "unbekannt";
        if (l_Trace.FrameCount > 1)
        {
          l_ebene_0_methode = l_Trace.GetFrame(1).GetMethod().Name;
        }
        l_meldung_zusammen = string.Empty;
        if (l_exception == null)
        {
          l_meldung_zusammen += "Keine exception uebergeben";
        }
        else
        {
          l_meldung_zusammen += l_exception.Message;
        // Assigns the same Message the first block already stored, so the result does not depend
        // on whether this block runs.
        l_rueckgabewert  = l_exception.Message; 

        }
        l_meldung_zusammen += System.Environment.NewLine;
        l_meldung_zusammen += "try" + " - " + l_ebene_0_methode + " - " + l_meldung;
        l_meldung_zusammen += System.Environment.NewLine;
        l_meldung_zusammen += l_ebene_0_methode;
        l_trace_zaehler = 0;
        l_trace_zaehler = l_Trace.FrameCount;
        // Same cap as p_f_err: 5 frames give frames 2 and 3 in the report, and 3 frames give only
        // frame 2.
        if (l_trace_zaehler > 4)
        {
          l_trace_zaehler = 4;
        }
        l_auf = 2;
        while (l_auf < l_trace_zaehler)
        {
          l_meldung_zusammen += System.Environment.NewLine;
          l_meldung_zusammen += l_Trace.GetFrame(l_auf).GetMethod().Name;
          ++l_auf;
        }
        l_bytecode = 0;
        if (l_exception != null)
        {
          // An empty exception trace adds no extra line, so the report ends at the last caller
          // name.
          if (!String.IsNullOrEmpty(l_exception.StackTrace))
          {
            l_meldung_zusammen += System.Environment.NewLine;
            l_meldung_zusammen += l_exception.StackTrace;
          }
        }
        //
        //  Meldung in Datei schreiben 
        if (cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben == pc_enum.try_stop_modus.alle)
        {
          l_bytecode = 1;
        }
        else
        {
          if (cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben == pc_enum.try_stop_modus.individuell)
          {
            l_bytecode = l_datei_schreiben ? 1 : 0;
          }
        }
        //
        if (l_bytecode == 1)
        {
          if (cls_statics.p_eigenschaften.p_ini_error_meldungen_einzeln)
          {
            cls_fehler_loggen.p_v_meldung_loggen(l_meldung_zusammen);
            // A set p_stop after logging shows the could-not-be-written box with the caller's
            // label only; the later p_stop check then skips the normal display.
            if (cls_statics.p_eigenschaften.p_stop)
            {
              if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_name))
              {
                cls_statics.p_eigenschaften.p_programm_name = cls_info.p_f_programm_name();
              }
              l_meldung_zusammen = string.Empty;
              l_meldung_zusammen += "Diese Meldung konnte nicht geschrieben werden : ";
              l_meldung_zusammen += System.Environment.NewLine;
              l_meldung_zusammen += l_meldung;
              MessageBox.Show(new Form() { TopMost = true }, l_meldung_zusammen, cls_statics.p_eigenschaften.p_programm_name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }
          else
          {
            cls_fehler_loggen.p_v_meldung_loggen(l_meldung_zusammen);
          }
        }
        ++l_if_2;
      }   //.  while (l_if_2 == l_if_0)
      l_if_2 = 0;
      //
      //. Programmstop true, keine Fehlermeldung, dieser test ist unnoetig, wird aber zur besseren Nachvollziebarkeit wegen der Symmetrieli geprueft
      if (cls_statics.p_eigenschaften.p_stop)
      {
        l_if_0 = 0;
      }
      l_if_3 = 1;
      // Shows the report only if the build block ran and p_stop is still clear, using the show
      // mode and l_meldung_anzeigen.
      while (l_if_3 == l_if_0)
      {
        l_bytecode = 0;
        //. Fehlermeldung anzeigen 
        if (cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen == pc_enum.try_stop_modus.alle)
        {
          l_bytecode = 1;
        }
        else    //.  sonst
        {
          //. Fehlermeldung anzeigen indiv. in der Progreammierung. gilt nur einen Call
          if (cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen == pc_enum.try_stop_modus.individuell)
          {
            l_bytecode = l_meldung_anzeigen ? 1 : 0;
          }
        }
        if (l_bytecode == 1)
        {
          if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_name))
          {
            cls_statics.p_eigenschaften.p_programm_name = cls_info.p_f_programm_name();
          }
          // A new topmost form is the owner, so the box appears above other windows.
          MessageBox.Show(new Form() { TopMost = true }, l_meldung_zusammen, cls_statics.p_eigenschaften.p_programm_name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        ++l_if_3;
      }   //.  while (l_if_3 == l_if_0)
      l_if_3 = 0;
      //
      cls_startwerte.p_v_alten_p_stop_zustand_wiederherstellen();
      l_Trace = null;
      // The result is either the exception's Message or an empty string, independent of the show
      // and write modes.
      return l_rueckgabewert;
    }   //.  p_f_err_02
  }     //.  class cls_try
}   //.  namespace ns_gartaria
