/*
 * Shows program messages to the user, mostly as modal frm_msgbox_simple dialogs or through
 * cls_msgbox, and stores plain message text in the shared cls_statics.p_eigenschaften object. Most
 * dialogs created here are shown with ShowDialog and disposed afterwards, while the debug-mode
 * notice lives in a shared property as a modeless window that the next call replaces.
 */
using System;
using System.Management;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria {
    internal class cls_meldungen {
        internal static void p_v_todo() {
            // The second argument to the message box helper is false here, while the license and
            // file-system messages pass true.
            cls_msgbox.p_f_frm_msgbox_warnung_ok("Diese Situation ist noch nicht vollständig integriert.", false, null);
        }

        internal static void p_v_erreicht() {

            String l_meldung = string.Empty;
        }

        internal static void p_v_lizenz_ungueltig() {
            String l_meldung = null;

            l_meldung = string.Empty;
            l_meldung += "Die Lizenz ist ungültig!";

            cls_msgbox.p_f_frm_msgbox_error_ok(l_meldung, true, null);
        }

        /// <summary>
        /// Only stores the text: no dialog appears, each call overwrites the previous value, and
        /// null or empty text is stored as given.
        /// </summary>
        internal static void p_v_meldung(String l_meldung) {
            // dies dient zum anzeigen von Meldungen
            // als Übergabe werden die  Meldungen ins Feld programm_meldung geschrieben

            cls_statics.p_eigenschaften.p_dateisystem_meldung = l_meldung;
        }

        /// <summary>
        /// Nothing is shown when the message is null or empty, even if l_zusatz has text; otherwise
        /// the addition goes on its own line, so ("Fehler", "Datei") shows two lines.
        /// </summary>
        internal static void p_v_warn_meldung_anzeigen(String l_meldung, String l_zusatz) {
            // dient zum Anzeigen von Meldungen

            frm_msgbox_simple l_frm_msgbox_simple = null;

            if (string.IsNullOrEmpty(l_meldung))
                return;

            if (!string.IsNullOrEmpty(l_zusatz)) {
                l_meldung += System.Environment.NewLine;
                l_meldung += l_zusatz;
            }

            l_frm_msgbox_simple = null;
            l_frm_msgbox_simple = new frm_msgbox_simple();

            // HINWEIS : nur bei frm_msgbox_simple diese variable
            l_frm_msgbox_simple.p_buttons_anzeigen = true;

            l_frm_msgbox_simple.p_frm_titel = "GartaRia - Warnung";
            l_frm_msgbox_simple.p_meldung = l_meldung;
            l_frm_msgbox_simple.Icon = System.Drawing.SystemIcons.Warning;


            // ShowDialog blocks until the box closes; a form shown modally is not disposed when it
            // closes, so Dispose is called explicitly.
            l_frm_msgbox_simple.ShowDialog();
            l_frm_msgbox_simple.Dispose();
        }

        /// <summary>
        /// Same as the two-argument overload, but a null or empty title falls back to the default
        /// warning title and the size grip is hidden.
        /// </summary>
        internal static void p_v_warn_meldung_anzeigen(String l_meldung, String l_zusatz, String l_titelzeile) {
            // dient zum Anzeigen von Meldungen

            frm_msgbox_simple l_frm_msgbox_simple = null;

            if (string.IsNullOrEmpty(l_meldung))
                return;

            if (!string.IsNullOrEmpty(l_zusatz)) {
                l_meldung += System.Environment.NewLine;
                l_meldung += l_zusatz;
            }

            if (string.IsNullOrEmpty(l_titelzeile)) {
                l_titelzeile = "GartaRia - Warnung";
            }

            l_frm_msgbox_simple = null;
            l_frm_msgbox_simple = new frm_msgbox_simple();

            // HINWEIS : nur bei frm_msgbox_simple diese variable
            l_frm_msgbox_simple.p_buttons_anzeigen = true;

            l_frm_msgbox_simple.p_frm_titel = l_titelzeile;
            l_frm_msgbox_simple.p_meldung = l_meldung;
            l_frm_msgbox_simple.Icon = System.Drawing.SystemIcons.Warning;
            l_frm_msgbox_simple.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;


            l_frm_msgbox_simple.ShowDialog();
            l_frm_msgbox_simple.Dispose();
        }

        /// <summary>
        /// Replaces the shared debug-mode window: a visible one is closed first, then a new box
        /// without buttons is shown at the top-left corner of the screen.
        /// </summary>
        internal static void p_v_debug_mode_meldung() {

            Int32 l_zaehler = 0;

            // A previous window that exists but is hidden is not closed, only dropped when the
            // shared reference is replaced below.
            if (cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode != null) {
                if (cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Visible) {
                    try {
                        l_zaehler++;
                        cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Close();
                    }
                    catch (Exception ex) {
                        cls_try.p_f_err(ex, true, true, false, string.Format(@"{0}", l_zaehler));
                    }
                }
            }

            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode = null;
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode = new frm_msgbox_simple();
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_meldung = " Das Programm arbeitet im DEBUG Mode. ";
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_frm_titel = " DEBUG Mode ";
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_buttons_anzeigen = false;
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Location = new System.Drawing.Point(0, 0);
            // Show, not ShowDialog, so the program keeps running with the notice on screen;
            // Refresh paints it at once instead of waiting for the next pass of the message loop.
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Show();
            cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Refresh();
        }

        /// <summary>
        /// Builds the text as message, blank line, object, line break: ("Nicht gefunden", "a.txt")
        /// gives "Nicht gefunden", an empty line and "a.txt"; with no object only the message
        /// remains, and a null message adds nothing.
        /// </summary>
        internal static System.Windows.Forms.DialogResult p_f_dateisystem_meldung(String l_meldung, String l_objekt) {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            System.Windows.Forms.DialogResult l_ret = System.Windows.Forms.DialogResult.None;

            String l_text = null;
            l_text = string.Empty;
            l_text += l_meldung;

            if (!string.IsNullOrEmpty(l_objekt)) {
                l_text += System.Environment.NewLine;
                l_text += System.Environment.NewLine;
                l_text += l_objekt;
                l_text += System.Environment.NewLine;
            }

            l_ret = System.Windows.Forms.DialogResult.None;

            // The dialog result from cls_msgbox is returned unchanged to the caller.
            l_ret = cls_msgbox.p_f_frm_msgbox_warnung_ok(l_text, true, null);

            return l_ret;
        }

        #region Programmhilfe_Info
        /// <summary>
        /// Shows the help text from pc_txt.optionen_hilfe in a centered box without buttons, in the
        /// Consolas font and blue text.
        /// </summary>
        internal static void p_v_hilfe() {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            frm_msgbox_simple l_frm_msgbox = null;

            String l_meldung = null;

            l_meldung = string.Empty;
            l_meldung = pc_txt.optionen_hilfe;

            l_frm_msgbox = null;
            l_frm_msgbox = new frm_msgbox_simple();

            // HINWEIS : nur bei frm_msgbox_simple diese variable
            l_frm_msgbox.p_meldung = l_meldung;

            l_frm_msgbox.p_frm_titel = "GartaRia - Information";
            l_frm_msgbox.p_buttons_anzeigen = false;
            l_frm_msgbox.p_schrift_art = cls_statics.p_font_consolas_9;
            l_frm_msgbox.p_schrift_farbe = cls_statics.p_text_farbe_blau;
            l_frm_msgbox.Icon = System.Drawing.SystemIcons.Information;
            l_frm_msgbox.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;


            l_frm_msgbox.ShowDialog();
            l_frm_msgbox.Dispose();
        }

        /// <summary>
        /// Uses the table-layout variant with a rich-text element for the info text; after the
        /// modal dialog closes only the local reference is cleared.
        /// </summary>
        internal static void p_v_info() {
            // mit Standard vorbelegen
            cls_startwerte.p_v_default();

            frm_msgbox_simple_tlp l_frm_msgbox_simple_tlp = null;

            l_frm_msgbox_simple_tlp = null;
            l_frm_msgbox_simple_tlp = new frm_msgbox_simple_tlp();
            l_frm_msgbox_simple_tlp.p_frm_titel = "GartaRia - Information";
            l_frm_msgbox_simple_tlp.p_meldung = pc_txt.sollelin_its_info;
            l_frm_msgbox_simple_tlp.p_frm_msgbox_simple_tlp_element = pc_enum.frm_msgbox_simple_tlp_element.rtb;
            l_frm_msgbox_simple_tlp.p_schrift_art = cls_statics.p_font_ms_sans_serif_9_75;
            l_frm_msgbox_simple_tlp.p_schrift_farbe = cls_statics.p_text_farbe_blau;
            l_frm_msgbox_simple_tlp.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            l_frm_msgbox_simple_tlp.Icon = System.Drawing.SystemIcons.Information;
            l_frm_msgbox_simple_tlp.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // hier wird der aufrufende Prozess angehalten und auf die Antwort gewartet
            l_frm_msgbox_simple_tlp.ShowDialog();

            l_frm_msgbox_simple_tlp = null;
        }
        #endregion

    }
}
