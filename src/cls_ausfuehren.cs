/*
 * Builds an error text from the given message, this unit's name and the two nearest calling
 * methods on the stack. It then passes the text to cls_stop.p_f_err and stores that result in the
 * shared p_stop flag.
 */
namespace ns_gartaria
{
    using System.Diagnostics;

    internal class cls_ausfuehren
    {
        /// Err-Handler und Fehlermeldung
        internal static byte p_f_err(bool l_stop_setzen, string l_meldung)
        {
            StackTrace l_stacktrace;
            string l_log_meldung;

            l_stacktrace = default;
            l_log_meldung = default;

            l_stacktrace = new StackTrace();
            l_log_meldung = string.Empty;
            l_log_meldung = l_log_meldung + l_meldung;
            l_log_meldung = l_log_meldung + " - " + "ausfuehren";
            // Frame 0 is this method, so frame 1 is its caller and frame 2 the caller's caller;
            // message "x" called from A, itself called from B, gives "x - ausfuehren - A - B".
            if (l_stacktrace.FrameCount > 1) { l_log_meldung = l_log_meldung + " - " + l_stacktrace.GetFrame(1).GetMethod().Name; }
            if (l_stacktrace.FrameCount > 2) { l_log_meldung = l_log_meldung + " - " + l_stacktrace.GetFrame(2).GetMethod().Name; }
            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(l_stop_setzen, true, false, l_log_meldung ?? "");
            l_stacktrace = null;
            return 0;
        }
    }
}
