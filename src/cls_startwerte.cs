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
            cls_statics.p_eigenschaften.p_stop_bck = cls_statics.p_eigenschaften.p_stop;
            cls_statics.p_eigenschaften.p_stop = false;
            cls_statics.p_eigenschaften.p_stop_meldung_bereits_angezeigt = false;
            if (!cls_statics.p_eigenschaften.p_ini_debug_mode) { return; }
            if (!cls_statics.p_eigenschaften.p_startwerte_log_schreiben) { return; }
            {
                System.Diagnostics.StackTrace l_stac;
                l_stac = null;
                l_stac = new System.Diagnostics.StackTrace();
                if (l_stac.FrameCount > 1) {
                    System.Diagnostics.StackFrame l_stac_frame;
                    System.Reflection.MethodBase l_stac_metho;
                    string l_meldu;
                    int l_anfan;
                    bool l_b;
                    l_meldu = default;
                    l_stac_frame = default;
                    l_stac_metho = default;
                    for (l_anfan = 1, l_b = true; l_b != false; l_anfan++, l_b = l_anfan <= 1 - 1) {
                        l_stac_frame = null;
                        l_stac_frame = l_stac.GetFrame(1);
                        l_stac_metho = null;
                        l_stac_metho = l_stac_frame.GetMethod();
                        l_meldu = string.Empty;
                        l_meldu = l_meldu + l_stac_metho.ReflectedType.Name;
                        l_meldu = l_meldu + " - ";
                        l_meldu = l_meldu + l_stac_metho.Name;
                        cls_loggen.p_v_meldung_loggen(l_meldu);
                    }l_b = false;
                    l_stac_frame = null;
                    l_stac_metho = null;
                }
                l_stac = null;
            }
        }

        /// <summary>
        /// Alten p_stop-Zustand wiederherstellen.
        /// </summary>
        internal static void p_v_alten_p_stop_zustand_wiederherstellen()
        {
            /// Wenn diese Statics sich unterscheiden wird der Aktuelle überschrieben
            if (cls_statics.p_eigenschaften.p_stop_bck != cls_statics.p_eigenschaften.p_stop) {
                cls_statics.p_eigenschaften.p_stop = cls_statics.p_eigenschaften.p_stop_bck;
            }
        }
    }
}
