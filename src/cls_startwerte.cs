/*
 * Resets the shared stop state at the start of a method and can put it back. p_v_minimal and
 * p_v_default both copy p_stop to p_stop_bck, clear p_stop and clear the flag recording that a
 * stop message was shown. p_v_default also logs the calling method when both p_ini_debug_mode and
 * p_startwerte_log_schreiben are on.
 */
namespace ns_gartaria
{
    internal class cls_startwerte
    {
        internal static void p_v_minimal()
        {
            cls_statics.p_eigenschaften.p_stop_bck = cls_statics.p_eigenschaften.p_stop;
            cls_statics.p_eigenschaften.p_stop = false;
            cls_statics.p_eigenschaften.p_stop_meldung_bereits_angezeigt = false;
        }

        internal static void p_v_default()
        {
            // Every call overwrites p_stop_bck, so the backup holds the state from before the
            // latest reset, nested calls included.
            cls_statics.p_eigenschaften.p_stop_bck = cls_statics.p_eigenschaften.p_stop;
            cls_statics.p_eigenschaften.p_stop = false;
            cls_statics.p_eigenschaften.p_stop_meldung_bereits_angezeigt = false;
            if (!cls_statics.p_eigenschaften.p_ini_debug_mode) { return; }
            if (!cls_statics.p_eigenschaften.p_startwerte_log_schreiben) { return; }
            {
                System.Diagnostics.StackTrace l_stack_trace;
                l_stack_trace = null;
                l_stack_trace = new System.Diagnostics.StackTrace();
                if (l_stack_trace.FrameCount > 1) {
                    System.Diagnostics.StackFrame l_stack_frame;
                    System.Reflection.MethodBase l_stack_methode;
                    string l_meldung;
                    int l_anfang;
                    bool l_b;
                    l_meldung = default;
                    l_stack_frame = default;
                    l_stack_methode = default;
                    for (l_anfang = 1, l_b = true; l_b != false; l_anfang++, l_b = l_anfang <= 1 - 1) {
                        l_stack_frame = null;
                        // Frame 1 is the method that called p_v_default; a call from
                        // cls_optionen.p_f_option_bool logs "cls_optionen - p_f_option_bool".
                        l_stack_frame = l_stack_trace.GetFrame(1);
                        l_stack_methode = null;
                        l_stack_methode = l_stack_frame.GetMethod();
                        l_meldung = string.Empty;
                        l_meldung = l_meldung + l_stack_methode.ReflectedType.Name;
                        l_meldung = l_meldung + " - ";
                        l_meldung = l_meldung + l_stack_methode.Name;
                        cls_loggen.p_v_meldung_loggen(l_meldung);
                    }l_b = false;
                    l_stack_frame = null;
                    l_stack_methode = null;
                }
                l_stack_trace = null;
            }
        }

        /// <summary>
        /// Alten p_stop-Zustand wiederherstellen.
        /// </summary>
        internal static void p_v_alten_p_stop_zustand_wiederherstellen()
        {
            /// Wenn diese Statics sich unterscheiden wird der Aktuelle überschrieben
            if (cls_statics.p_eigenschaften.p_stop_bck != cls_statics.p_eigenschaften.p_stop) {
                // Puts back the p_stop value saved by the latest p_v_minimal or p_v_default call.
                cls_statics.p_eigenschaften.p_stop = cls_statics.p_eigenschaften.p_stop_bck;
            }
        }
    }
}
