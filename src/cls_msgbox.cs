/*
 * Shows the program's dialogs and returns the button the user chose as a DialogResult. The dialogs
 * are either a WinForms MessageBox or one of the project forms frm_msgbox, frm_anfrage, frm_info
 * and frm_msgbox_dgv. Most public entry points share one pattern. They return DialogResult.None
 * for a null or empty message. Otherwise they call pr_f_log_schreiben_und_titel_generieren, which
 * can append the message to the shared message list and works out a caption. Then they configure a
 * dialog, show it modally or modelessly, and write the value of cls_statics.p_eigenschaften.p_stop
 * read at entry back before returning. frm_msgbox dialogs always come from pr_f_frm_msgbox, which
 * resets every setting before the caller applies its own. The yes/no warning shows its MessageBox
 * on a background thread and passes arguments and result through static properties.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

namespace ns_gartaria
{
    /// <summary>
    /// Has only static members, so there is no per-instance state. The static properties below are
    /// shared by every call on the thread-based path, and each new call overwrites the previous
    /// call's values.
    /// </summary>
    internal class cls_msgbox
    {
        #region Konstanten und so

        /// <summary>
        /// Aliases for the WinForms MessageBox enums. p_f_msgbox_warnung_yes_no passes them to
        /// pr_v_msg_thread_start.
        /// </summary>
        internal const MessageBoxButtons p_msg_btn_ok = MessageBoxButtons.OK;
        internal const MessageBoxButtons p_msg_btn_yes_no = MessageBoxButtons.YesNo;
        internal const MessageBoxButtons p_msg_btn_ok_cancel = MessageBoxButtons.OKCancel;
        internal const MessageBoxButtons p_msg_btn_yes_no_cancel = MessageBoxButtons.YesNoCancel;
        internal const MessageBoxIcon p_msg_ico_info = MessageBoxIcon.Asterisk;
        internal const MessageBoxIcon p_msg_ico_warn = MessageBoxIcon.Exclamation;
        /// <summary>
        /// p_msg_ico_stop and p_msg_ico_err both map to MessageBoxIcon.Hand, so they produce the
        /// same icon.
        /// </summary>
        internal const MessageBoxIcon p_msg_ico_stop = MessageBoxIcon.Hand;
        internal const MessageBoxIcon p_msg_ico_err = MessageBoxIcon.Hand;
        internal const MessageBoxIcon p_msg_ico_question = MessageBoxIcon.Question;
        internal const MessageBoxDefaultButton p_msg_def_button_1 = MessageBoxDefaultButton.Button1;

        /// <summary>
        /// Set to a new worker thread on each pr_v_msg_thread_start call. The caller polls IsAlive
        /// on it to know when the dialog has closed.
        /// </summary>
        private static Thread pr_thread
        { set; get; }
        private static frm_msgbox pr_frm_msgbox
        { set; get; }
        /// <summary>
        /// pr_meldung through pr_msg_def_button_1 carry the MessageBox arguments from
        /// pr_v_msg_thread_start to pr_v_msg_thread, because a ThreadStart delegate takes no
        /// parameters.
        /// </summary>
        private static string pr_meldung
        { set; get; }
        private static string pr_text
        { set; get; }
        private static MessageBoxButtons pr_msg_btn_yes_no
        { set; get; }
        private static MessageBoxIcon pr_msg_ico_warn
        { set; get; }
        private static MessageBoxDefaultButton pr_msg_def_button_1
        { set; get; }
        /// <summary>
        /// Written by the worker thread and read by p_f_msgbox_warnung_yes_no only after the worker
        /// has ended. If the worker skips the dialog, this keeps the None that the caller set
        /// before starting it.
        /// </summary>
        private static DialogResult pr_msg_ergebnis
        { set; get; }

        #endregion

        #region MessageBox

        /// <summary>
        /// Shows a Yes/No warning MessageBox on a worker thread and blocks until that thread ends.
        /// Returns Yes or No, or None if the message is empty or the worker never showed the box.
        /// The caption is the fixed warning text whatever l_titel holds, because the generated
        /// title is replaced.
        /// </summary>
        internal static DialogResult p_f_msgbox_warnung_yes_no(string l_meldung, bool l_log_datei_schreiben = false, string l_titel = null)
        {
            // Saved here and written back just before the final return, so the value of p_stop
            // seen by the caller is the one from before the dialog.
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            // A null or empty message returns before anything is logged or any shared flag is
            // touched.
            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            // Called for its logging side effect when l_log_datei_schreiben is true. The title it
            // returns is discarded by the next assignment.
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Warnung";

            // Clears the shared abort flag before the dialog appears.
            cls_statics.p_eigenschaften.p_abbruch = false;
            // Resets the shared result, so an answer left over from an earlier call cannot come
            // back if this call's worker never shows the box.
            pr_msg_ergebnis = DialogResult.None;
            pr_v_msg_thread_start(l_meldung, l_text, ns_gartaria.cls_msgbox.p_msg_btn_yes_no,
            ns_gartaria.cls_msgbox.p_msg_ico_warn, ns_gartaria.cls_msgbox.p_msg_def_button_1);
            // Safe to read here because pr_v_msg_thread_start returns only after the worker thread
            // is no longer alive, so any write to pr_msg_ergebnis is finished.
            lr_msgdlg_button = pr_msg_ergebnis;

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Shows a modal OK/Cancel MessageBox with the Stop icon and returns OK or Cancel, or None
        /// for an empty message.
        /// </summary>
        internal static DialogResult p_f_msgbox_stop_ok_cancel(string l_meldung, bool l_log_datei_schreiben = false, string l_titel = null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            // The caption combines the fixed error prefix, " - " and the title from the helper.
            // With l_titel "Import", for example, the caption ends in " - Import". With no l_titel
            // it ends in the program title or the module file name.
            l_text = "GartaRia - Fehler" + " - " + l_text;

            cls_statics.p_eigenschaften.p_abbruch = false;
            // A temporary top-most owner form puts the box above other windows. The using block
            // disposes the owner once MessageBox.Show returns.
            using (Form l_owner = new Form() { TopMost = true })
            {
                lr_msgdlg_button = MessageBox.Show(l_owner, l_meldung, l_text, MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Shows a modal information dialog built from frm_anfrage with only an OK button and no
        /// input field. Returns the form's DialogResult, or None if the message is empty or the
        /// form fails to initialise.
        /// </summary>
        internal static DialogResult p_f_msgbox_mb_info_ok(string l_meldung, bool l_log_datei_schreiben = false, string l_titel = null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_anfrage lfrm_anfrage = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;
            bool l_b_ok = false;
            int l_i = 0;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            // Uses l_titel directly rather than the helper's result. A null l_titel concatenates
            // as an empty string, so the caption then ends in " - ".
            l_text = "GartaRia - Information" + " - " + l_titel;


            lfrm_anfrage = null;
            lfrm_anfrage = new frm_anfrage();

            l_b_ok = false;
            // If p_f_initialisieren(null, 0) reports failure, the method returns None and the form
            // is never shown.
            l_b_ok = lfrm_anfrage.p_f_initialisieren(null, 0);
            ++l_i;

            ++l_i;
            if (!l_b_ok)
            { return DialogResult.None; }

            // The OK button is both the only button (p_std_buttons) and the active element.
            // p_enter_ist_ok is true, and the input field is hidden and empty.
            lfrm_anfrage.p_aktives_element = pc_enum.button_modus.ok;
            lfrm_anfrage.p_controlbox_anzeigen = false;
            lfrm_anfrage.p_eingabe = String.Empty;
            lfrm_anfrage.p_eingabe_anzeigen = false;
            lfrm_anfrage.p_eingabe_selektieren = false;
            lfrm_anfrage.p_enter_ist_ok = true;
            lfrm_anfrage.p_frm_weisser_hintergrund = false;
            lfrm_anfrage.p_icon_anzeigen = false;
            lfrm_anfrage.p_info_button_anzeigen = false;
            lfrm_anfrage.p_lbl_meldung_weisser_hintergrund = true;
            lfrm_anfrage.p_meldung = l_meldung;
            lfrm_anfrage.p_position_berechnen = false;
            lfrm_anfrage.p_std_buttons = pc_enum.button_modus.ok;
            lfrm_anfrage.p_symbol_anzeigen = false;
            lfrm_anfrage.p_symbol_bitmap = null;
            lfrm_anfrage.p_symbol_icon = System.Drawing.SystemIcons.Information;
            lfrm_anfrage.p_frm_titel = l_text;
            lfrm_anfrage.p_true_type_font = false;
            lfrm_anfrage.p_autosize = true;
            // CenterParent centres the dialog on the window that owns it while it is shown
            // modally.
            lfrm_anfrage.StartPosition = FormStartPosition.CenterParent;
            cls_statics.p_eigenschaften.p_abbruch = false;
            // Blocks until the form closes, and the returned value becomes the method's result.
            lr_msgdlg_button = lfrm_anfrage.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly after the result has been read.
            lfrm_anfrage.Dispose();
            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Shows a modal frm_msgbox with Yes/No/Cancel buttons and the question icon under the
        /// fixed query caption. l_log_datei_schreiben has no default here, so callers must pass it.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_question_yes_no_cancel(string l_meldung, bool l_log_datei_schreiben, string l_titel = null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;


            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Anfrage";

            lfrm_msgbox = null;
            // Gets a form with every setting reset to neutral. The lines after it override only
            // what this dialog needs.
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ja_nein_abbrechen;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Question;
            lfrm_msgbox.p_icon = SystemIcons.Question;
            // Turns on top-most and icon display. It runs after the symbol and icon are assigned
            // so the icon set just above is the one shown.
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            // Question dialogs put the text in the label field (p_lbl_anzeigetext). The warning,
            // error and information dialogs use the text box field.
            lfrm_msgbox.p_lbl_anzeigetext = l_meldung;

            lr_msgdlg_button = lfrm_msgbox.ShowDialog();
            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Same frm_anfrage setup as p_f_msgbox_mb_info_ok, but with OK and Cancel buttons and the
        /// question icon. Returns None for an empty message or a failed initialisation.
        /// </summary>
        internal static DialogResult p_f_msgbox_mb_question_ok_cancel(string l_meldung, bool l_log_datei_schreiben = false, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_anfrage lfrm_anfrage = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;
            bool l_b_ok = false;
            int l_i = 0;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            // A null l_titel again leaves the caption ending in " - ", because the helper's result
            // is not used.
            l_text = "GartaRia - Anfrage" + " - " + l_titel;


            lfrm_anfrage = null;
            lfrm_anfrage = new frm_anfrage();

            l_b_ok = false;
            l_b_ok = lfrm_anfrage.p_f_initialisieren(null, 0);
            ++l_i;
            if (!l_b_ok)
            { return DialogResult.None; }

            lfrm_anfrage.p_aktives_element = pc_enum.button_modus.ok;
            lfrm_anfrage.p_controlbox_anzeigen = false;
            lfrm_anfrage.p_eingabe = String.Empty;
            lfrm_anfrage.p_eingabe_anzeigen = false;
            lfrm_anfrage.p_eingabe_selektieren = false;
            lfrm_anfrage.p_enter_ist_ok = true;
            lfrm_anfrage.p_frm_weisser_hintergrund = false;
            lfrm_anfrage.p_icon_anzeigen = false;
            lfrm_anfrage.p_info_button_anzeigen = false;
            lfrm_anfrage.p_lbl_meldung_weisser_hintergrund = true;
            lfrm_anfrage.p_meldung = l_meldung;
            lfrm_anfrage.p_position_berechnen = false;
            lfrm_anfrage.p_std_buttons = pc_enum.button_modus.ok_abbrechen;
            lfrm_anfrage.p_symbol_anzeigen = false;
            lfrm_anfrage.p_symbol_bitmap = null;
            lfrm_anfrage.p_symbol_icon = SystemIcons.Question;
            lfrm_anfrage.p_frm_titel = l_text;
            lfrm_anfrage.p_true_type_font = false;
            lfrm_anfrage.p_autosize = true;
            lfrm_anfrage.StartPosition = FormStartPosition.CenterParent;
            cls_statics.p_eigenschaften.p_abbruch = false;
            lr_msgdlg_button = lfrm_anfrage.ShowDialog();
            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// frm_anfrage dialog with Yes, No and Cancel. Apart from the buttons, the caption and the
        /// active element, it is configured like the OK/Cancel variant above.
        /// </summary>
        internal static DialogResult p_f_msgbox_mb_question_yes_no_cancel(string l_meldung, bool l_log_datei_schreiben=false, string l_titel = null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_anfrage lfrm_anfrage = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;
            bool l_b_ok = false;
            int l_i = 0;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Anfrage" + " - " + l_titel;


            lfrm_anfrage = null;
            lfrm_anfrage = new frm_anfrage();

            l_b_ok = false;
            l_b_ok = lfrm_anfrage.p_f_initialisieren(null, 0);
            ++l_i;
            if (!l_b_ok)
            { return DialogResult.None; }

            // Unlike the two sibling frm_anfrage methods, the active element here is the cancel
            // button rather than OK.
            lfrm_anfrage.p_aktives_element = pc_enum.button_modus.abbrechen;
            lfrm_anfrage.p_controlbox_anzeigen = false;
            lfrm_anfrage.p_eingabe = String.Empty;
            lfrm_anfrage.p_eingabe_anzeigen = false;
            lfrm_anfrage.p_eingabe_selektieren = false;
            lfrm_anfrage.p_enter_ist_ok = true;
            lfrm_anfrage.p_frm_weisser_hintergrund = false;
            lfrm_anfrage.p_icon_anzeigen = false;
            lfrm_anfrage.p_info_button_anzeigen = false;
            lfrm_anfrage.p_lbl_meldung_weisser_hintergrund = true;
            lfrm_anfrage.p_meldung = l_meldung;
            lfrm_anfrage.p_position_berechnen = false;
            lfrm_anfrage.p_std_buttons = pc_enum.button_modus.ja_nein_abbrechen;
            lfrm_anfrage.p_symbol_anzeigen = false;
            lfrm_anfrage.p_symbol_bitmap = null;
            lfrm_anfrage.p_symbol_icon = SystemIcons.Question;
            lfrm_anfrage.p_frm_titel = l_text;
            lfrm_anfrage.p_true_type_font = false;
            lfrm_anfrage.p_autosize = true;
            lfrm_anfrage.StartPosition = FormStartPosition.CenterParent;
            cls_statics.p_eigenschaften.p_abbruch = false;
            lr_msgdlg_button = lfrm_anfrage.ShowDialog();
            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Yes/No question in a frm_msgbox, modal by default. The caption is the helper's result
        /// without a prefix: l_titel if given, otherwise the program title, otherwise the module
        /// file name. In modeless mode the method returns None straight away.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_question_ja_nein(string l_meldung, bool l_log_datei_schreiben = false, string l_titel = null, bool l_modal = true)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;
            int l_i = 0;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ja_nein;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Question;
            lfrm_msgbox.p_icon = SystemIcons.Question;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_lbl_anzeigetext = l_meldung;

            // Stays None when the form is shown modelessly or when showing it throws.
            lr_msgdlg_button = DialogResult.None;
            try
            {
                // l_i is passed to the error handler as text so that a failure can be traced to
                // this step.
                ++l_i;
                if (l_modal)
                { lr_msgdlg_button = lfrm_msgbox.ShowDialog(); }
                else
                { lfrm_msgbox.Show(); }
            }
            catch (Exception l_ex)
            { cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_ex, false, true, false, string.Format("{0}", l_i)); }
            // Unlike the sibling methods, this one does not write the saved l_stop back. After an
            // exception, p_stop keeps the value returned by cls_try.p_f_err.
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Shows text in the rich-text field of a frm_msgbox with only an OK button. The message is
        /// not checked for null or empty. pr_v_frm_msgbox_default_alle is not called, so the
        /// factory defaults remain: not top-most and no icon.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_rtb_ok_mb(string l_rtb_meldung, bool l_modal, bool l_log_datei_schreiben = false, string l_titel = null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;


            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_rtb_meldung, l_titel);

            // Uses l_titel directly, so a null title leaves the caption as the prefix followed by
            // " - ".
            l_text = "GartaRia - Meldung" + " - " + l_titel;

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = ns_gartaria.pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = ns_gartaria.pc_enum.button_default_modus.ok;
            // Passes the program name as the name of the window to position against.
            lfrm_msgbox.p_fenster_name_zum_positionieren = cls_statics.p_eigenschaften.p_programm_name;
            lfrm_msgbox.p_anzeigetext_truetype = true;
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_rtb_anzeigetext = l_rtb_meldung;

            lr_msgdlg_button = DialogResult.None;
            // In modeless mode the form is shown and OK is returned at once, without waiting for
            // the user.
            if (l_modal)
            { lr_msgdlg_button = lfrm_msgbox.ShowDialog(); }
            else
            {
                lfrm_msgbox.Show();
                lr_msgdlg_button = DialogResult.OK;
            }
            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Warning dialog with an OK button, modal unless l_modal is false. A modeless call returns
        /// OK immediately, and a modal call returns the form's result.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_modal_warnung_ok(string l_meldung, bool l_modal = true, bool l_log_datei_schreiben = false, string l_titel = null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            // Built from l_titel rather than the helper's result. With l_titel "Export", for
            // example, the caption ends in " - Export".
            l_text = "GartaRia - Warnung" + " - " + l_titel;

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = ns_gartaria.pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = ns_gartaria.pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Warning;
            lfrm_msgbox.p_icon = SystemIcons.Warning;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;

            if (!l_modal)
            {
                lfrm_msgbox.Show();
                lr_msgdlg_button = DialogResult.OK;
            }
            else
            { lr_msgdlg_button = lfrm_msgbox.ShowDialog(); }
            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        #endregion

        #region Programm Information anzeigen

        /// <summary>
        /// Loads start values first, then shows the program information table from
        /// pc_txt.sollelin_its_info_dt in a grid dialog. Here l_show true means modeless and false
        /// means modal, which is the reverse of the l_modal flags elsewhere.
        /// </summary>
        internal static void p_v_frm_msgbox_programm_info(bool l_show)
        {
            cls_startwerte.p_v_default();
            ns_gartaria.frm_msgbox_dgv lfrm_msgbox = null;

            lfrm_msgbox = null;
            lfrm_msgbox = new frm_msgbox_dgv();
            lfrm_msgbox.p_frm_titel = "GartaRia - Information";
            lfrm_msgbox.p_dt_anzeige = pc_txt.sollelin_its_info_dt;

            if (!l_show)
            { lfrm_msgbox.ShowDialog(); }
            else
            { lfrm_msgbox.Show(); }
        }

        /// <summary>
        /// Opens a modeless help window whose title and text depend on l_info_modus. Returns the
        /// frm_info that was shown, or null when nothing was shown. Programm mode shows the program
        /// information table instead and also returns null. For the other modes the window is added
        /// to the database's window list when a database is given.
        /// </summary>
        internal static ns_gartaria.frm_info p_f_info_anzeigen(ns_gartaria.cls_fb_datenbank l_fb_datenbank,
        ns_gartaria.pc_enum.info_modus l_info_modus, string l_meldung=null)
        {
            cls_startwerte.p_v_default();
            ns_gartaria.frm_info lfrm_info = null;
            bool l_b_info_anzeigen = false;
            ns_gartaria.frm_info lfrm_info_2 = null;
            int l_i = 0;
            byte l_if_true= 0;
            byte l_sprung_punkt_2 = 0;
            byte l_sprung_punkt_3 = 0;

            lfrm_info_2 = null;
            // l_if_true is the value both loops compare against. Setting it to 0 later stops the
            // second loop from running at all.
            l_if_true = 1;          //do-loop erzwingen
            l_sprung_punkt_2 = 1;   //do-loop
            // Runs exactly once: the counter starts at 1, matches l_if_true, and becomes 2 after
            // one pass. break leaves the block early, so the loop works like a block that can be
            // left early.
            for (l_sprung_punkt_3 = 1; l_sprung_punkt_3 == l_if_true; ++l_sprung_punkt_3)
            {
                //keine Informationen anzeigen
                if (l_info_modus == pc_enum.info_modus.programm)
                { break; }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                ++l_i;

                // For every mode except programm, a missing database is reported through
                // cls_stop.p_f_err. The method still goes on to the p_stop check.
                if (l_fb_datenbank == null)
                { cls_stop.p_f_err(false, false, false, string.Format("{0}", l_i)); }
            }
            l_sprung_punkt_3 = 0;

            // If p_stop is true after the first block, the second loop's condition (1 == 0) is
            // false from the start, no window is created and the method returns null.
            if (cls_statics.p_eigenschaften.p_stop == true)
            { l_if_true = 0; }  //do-loop verlassen

            // Also runs at most once. Each break in it leads straight to the return of
            // lfrm_info_2, which is still null unless the window has been shown.
            for (; l_sprung_punkt_2 == l_if_true; ++l_sprung_punkt_2)
            {
                lfrm_info = null;
                lfrm_info = new ns_gartaria.frm_info();

                l_b_info_anzeigen = false;
                if (l_fb_datenbank != null)
                {
                    if (l_info_modus == pc_enum.info_modus.programm)
                    {
                        // The second argument is true in programm mode and when no database is
                        // given, and false for every other mode that has a database.
                        l_b_info_anzeigen = lfrm_info.p_f_initialisieren(l_fb_datenbank, true);
                    }
                    else
                    { l_b_info_anzeigen = lfrm_info.p_f_initialisieren(l_fb_datenbank, false); }
                }
                else
                { l_b_info_anzeigen = lfrm_info.p_f_initialisieren(null, true); }
                ++l_i;

                // A failed initialisation leaves the loop before anything is shown, so the caller
                // receives null.
                if (l_b_info_anzeigen == false)
                { break; }

                // Only help windows for a real database are added to its p_liste_fenster.
                if (!(l_info_modus == pc_enum.info_modus.programm))
                {
                    if (l_fb_datenbank != null)
                    { l_fb_datenbank.p_liste_fenster.Add(lfrm_info); }
                }

                lfrm_info.p_button_modus = pc_enum.button_modus.schliessen;
                lfrm_info.p_frm_autosize = true;
                lfrm_info.p_grossbuchstaben = false;
                lfrm_info.p_max_eingabelaenge = 0; //keine Begrenzung
                lfrm_info.p_meldung = String.Empty;
                lfrm_info.p_frm_titel = String.Empty;
                lfrm_info.p_truetype = false;
                lfrm_info.p_controlbox_anzeigen= false;   //Win-Fenster-Kontori-Buttons ausschalten
                // Each mode picks its title and text. A mode that matches none of the branches
                // keeps the empty title and message set just above.
                if (l_info_modus == pc_enum.info_modus.filtern)
                {
                    lfrm_info.p_frm_titel = "GartaRia - Filtermöglichkeiten";
                    lfrm_info.p_meldung = pc_txt.filtern_info;
                }
                else if (l_info_modus == pc_enum.info_modus.spalten)
                {
                    lfrm_info.p_frm_titel = "GartaRia - Informationen zu den Funktionen";
                    lfrm_info.p_meldung = pc_txt.spalten_info;
                }
                else if (l_info_modus == pc_enum.info_modus.direkteingabe)
                {
                    lfrm_info.p_frm_titel = "GartaRia - Beispiele";
                    lfrm_info.p_meldung = pc_txt.sql_info;
                }
                else if (l_info_modus == pc_enum.info_modus.db_verbindung)
                {
                    lfrm_info.p_frm_titel = "GartaRia - Informationen zur Verbindung";
                    // Only the connection mode uses the caller's l_meldung, which defaults to
                    // null.
                    lfrm_info.p_meldung = l_meldung;
                }
                else if (l_info_modus == pc_enum.info_modus.daten_typen)
                {
                    lfrm_info.p_frm_titel = "GartaRia - Datentypen Informationen";
                    lfrm_info.p_meldung = pc_txt.datentypen_info;
                }
                else if (l_info_modus == pc_enum.info_modus.blob_editor)
                {
                    lfrm_info.p_frm_titel = "GartaRia - BLOB Informationen";
                    lfrm_info.p_meldung = pc_txt.blob_editor_info;
                }
                else if (l_info_modus == pc_enum.info_modus.view_erstellen)
                {
                    lfrm_info.p_frm_titel = "GartaRia - Beispiele";
                    lfrm_info.p_meldung = pc_txt.create_view_info;
                }
                else if (l_info_modus == pc_enum.info_modus.tastenkombinationen)
                {
                    lfrm_info.p_frm_titel = "GartaRia - Tastenkombinationen";
                    lfrm_info.p_meldung = pc_txt.tastenkombinationen;
                }

                // Programm mode opens the program information modelessly and leaves the loop. The
                // frm_info created above is never shown, and the method returns null.
                if (l_info_modus == pc_enum.info_modus.programm)
                {
                    p_v_frm_msgbox_programm_info(true);
                    break;
                }
                lfrm_info.StartPosition = FormStartPosition.WindowsDefaultLocation;

                // Shown modelessly, so the method returns at once with the open window in
                // lfrm_info_2.
                lfrm_info.Show();
                lfrm_info_2 = null;
                lfrm_info_2 = lfrm_info;
            }
            l_if_true = 0;

            lfrm_info = null;

            return lfrm_info_2;
        }

        #endregion

        #region MESSAGEBOX


        #region MESSAGEBOX Thread
        /// <summary>
        /// Copies the arguments into the static properties and runs pr_v_msg_thread on a new
        /// background thread. It then polls every 100 ms until that thread is no longer alive, so
        /// the caller resumes only after the MessageBox has closed or been skipped.
        /// </summary>
        private static void pr_v_msg_thread_start(
        string l_meldung, string l_text, MessageBoxButtons p_msg_btn_yes_no, MessageBoxIcon p_msg_ico_warn,
        MessageBoxDefaultButton p_msg_def_button_1)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            int l_i = 0;

            pr_meldung = l_meldung;
            pr_text = l_text;
            pr_msg_btn_yes_no = p_msg_btn_yes_no;
            pr_msg_ico_warn = p_msg_ico_warn;
            pr_msg_def_button_1 = p_msg_def_button_1;

            pr_thread = null;
            pr_thread = new Thread(new ThreadStart(pr_v_msg_thread));
            // A background thread does not keep the process running after the foreground threads
            // have ended.
            pr_thread.IsBackground = true;
            try
            {
                ++l_i;
                // If Start throws, the error is reported through cls_try.p_f_err. IsAlive is then
                // false, the wait loop ends at once, and pr_msg_ergebnis keeps its previous value.
                pr_thread.Start();
            }
            catch (Exception ex)
            { cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_i)); }

            // The calling thread sleeps in 100 ms steps instead of joining, checking IsAlive after
            // each step.
            while (pr_thread.IsAlive)
            { Thread.Sleep(100); }
        }

        /// <summary>
        /// Worker body. It shows one MessageBox from the static properties and stores the answer in
        /// pr_msg_ergebnis, unless p_stop is true, in which case nothing is shown.
        /// </summary>
        private static void pr_v_msg_thread()
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            byte l_if_true = 0, l_sprung_punkt_1 = 0, l_sprung_punkt_2 = 0;

            l_if_true = 1;          //do-loop erzwingen
            l_sprung_punkt_1 = 1;   //do-loop
            // Empty loop that runs once, after which l_sprung_punkt_2 is reset to 0.
            for (l_sprung_punkt_2 = 1; l_sprung_punkt_2 == l_if_true; ++l_sprung_punkt_2) { }
            l_sprung_punkt_2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            { l_if_true = 0; }  //do-loop verlassen

            // Runs once when l_if_true is still 1, and not at all when the p_stop check above set
            // it to 0.
            for (; l_sprung_punkt_1 == l_if_true; ++l_sprung_punkt_1)
            {
                // The owner is a new top-most form, so the box appears above other windows.
                pr_msg_ergebnis = MessageBox.Show(new Form() { TopMost = true }, pr_meldung,
                pr_text, pr_msg_btn_yes_no, pr_msg_ico_warn, pr_msg_def_button_1);
            }
            l_sprung_punkt_1 = 0;
        }
        #endregion

        /// <summary>
        /// Settings shared by most frm_msgbox dialogs: top-most and icon display on. The rich-text
        /// dialogs do not call it.
        /// </summary>
        private static void pr_v_frm_msgbox_default_alle(ns_gartaria.frm_msgbox l_frm_msgbox)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;

            l_frm_msgbox.p_top_most = true;
            l_frm_msgbox.p_icon_anzeigen = true;

            cls_statics.p_eigenschaften.p_stop = l_stop;
        }

        #endregion

        #region Log in Datei schreiben

        /// <summary>
        /// Appends the message to the shared list p_liste_meldungen and follows each entry with an
        /// empty string. l_meldung must not be null, since Contains is called on it.
        /// </summary>
        private static void pr_v_meldung_loggen_msgbox_version(string l_meldung)
        {
            string[] l_strArr_Zeilen = null;
            if (l_meldung.Contains(Environment.NewLine))
            {
                // Splits on Environment.NewLine and skips empty pieces. On Windows, "A\r\n\r\nB"
                // splits into "A", "" and "B" and adds "A", "", "B", "": the empty middle piece is
                // skipped.
                l_strArr_Zeilen = System.Text.RegularExpressions.Regex.Split(l_meldung, System.Environment.NewLine);
                foreach (String l_zeile in l_strArr_Zeilen)
                {
                    if (String.IsNullOrEmpty(l_zeile))
                    { continue; }
                    cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(l_zeile);
                    cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(string.Empty);
                }
                l_strArr_Zeilen = null;
            }
            else
            {
                cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(l_meldung);
                cls_statics.p_eigenschaften.p_liste_meldungen.p_v_add(string.Empty);
            }
        }
        #endregion

        #region Version 2003

        /// <summary>
        /// Modal MessageBox with an OK button and the information icon, under the fixed information
        /// caption. Returns OK, or None for an empty message.
        /// </summary>
        internal static DialogResult p_f_std_msgbox_information_ok(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Information";

            // A new top-most form is passed as owner so the box stays in front.
            lr_msgdlg_button = MessageBox.Show(new Form() { TopMost = true }, l_meldung, l_text, MessageBoxButtons.OK,
               MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Like p_f_std_msgbox_information_ok, but with the warning icon and the fixed warning
        /// caption.
        /// </summary>
        internal static DialogResult p_f_std_msgbox_warnung_ok(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Warnung";

            lr_msgdlg_button = MessageBox.Show(new Form() { TopMost = true }, l_meldung, l_text, MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// OK-only MessageBox with the Stop icon under the fixed error caption.
        /// </summary>
        internal static DialogResult p_f_std_msgbox_stop_ok(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Fehler";

            lr_msgdlg_button = MessageBox.Show(new Form() { TopMost = true }, l_meldung, l_text, MessageBoxButtons.OK,
                MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// OK/Cancel MessageBox with the Stop icon under the fixed error caption. Returns OK or
        /// Cancel, or None for an empty message.
        /// </summary>
        internal static DialogResult p_f_std_msgbox_stop_ok_cancel(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Fehler";

            lr_msgdlg_button = MessageBox.Show(new Form() { TopMost = true }, l_meldung, l_text,
            MessageBoxButtons.OKCancel, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// OK/Cancel MessageBox with the warning icon under the fixed warning caption.
        /// </summary>
        internal static DialogResult p_f_std_msgbox_warnung_ok_cancel(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Warnung";

            lr_msgdlg_button = MessageBox.Show(new Form() { TopMost = true }, l_meldung, l_text, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// OK MessageBox with the Stop icon. Here the fixed error caption comes first and is then
        /// replaced, so the caption shown is the helper's title: l_titel, else the program title,
        /// else the module file name.
        /// </summary>
        internal static DialogResult p_f_std_msgbox_error_ok(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = "GartaRia - Fehler";

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            lr_msgdlg_button = MessageBox.Show(new Form() { TopMost = true }, l_meldung, l_text, MessageBoxButtons.OK,
                MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// OK/Cancel MessageBox with the question icon under the fixed query caption.
        /// </summary>
        internal static DialogResult p_f_std_msgbox_question_ok_cancel(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Anfrage";

            lr_msgdlg_button = MessageBox.Show(new Form() { TopMost = true }, l_meldung, l_text,
            MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Information frm_msgbox with an OK button. When l_show is true it is shown modelessly and
        /// None is returned at once. Otherwise it is modal and returns the form's result.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_information_ok(string l_meldung, bool l_log_datei_schreiben = false,
        string l_titel=null, bool l_show = false)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Information";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Information;
            lfrm_msgbox.p_icon = SystemIcons.Information;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;

            if (!l_show)
            { lr_msgdlg_button = lfrm_msgbox.ShowDialog(); }
            else
            {
                lfrm_msgbox.Show();
                lr_msgdlg_button = DialogResult.None;
            }

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Modal warning frm_msgbox with only an OK button, showing the text in the text box field.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_warnung_ok(string l_meldung, bool l_log_datei_schreiben = false, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Warnung";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Warning;
            lfrm_msgbox.p_icon = SystemIcons.Warning;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;
            lr_msgdlg_button = lfrm_msgbox.ShowDialog();

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Modal frm_msgbox with the error icon and an OK button under the fixed error caption.
        /// l_log_datei_schreiben must be passed.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_stop_ok(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Fehler";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Error;
            lfrm_msgbox.p_icon = SystemIcons.Error;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;
            lr_msgdlg_button = lfrm_msgbox.ShowDialog();

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Modal frm_msgbox with the error icon and OK/Cancel buttons. Returns the form's result,
        /// or None for an empty message.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_stop_ok_cancel(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Fehler";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok_abbrechen;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Error;
            lfrm_msgbox.p_icon = SystemIcons.Error;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;
            lr_msgdlg_button = lfrm_msgbox.ShowDialog();

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Modal warning frm_msgbox with OK/Cancel buttons.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_warnung_ok_cancel(string l_meldung, bool l_log_datei_schreiben = false, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Warnung";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok_abbrechen;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Warning;
            lfrm_msgbox.p_icon = SystemIcons.Warning;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;
            lr_msgdlg_button = lfrm_msgbox.ShowDialog();

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Modal error frm_msgbox with OK only. It is set up like p_f_frm_msgbox_stop_ok, but
        /// l_log_datei_schreiben defaults to false.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_error_ok(string l_meldung, bool l_log_datei_schreiben = false, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Fehler";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Error;
            lfrm_msgbox.p_icon = SystemIcons.Error;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;
            lr_msgdlg_button = lfrm_msgbox.ShowDialog();

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Modal frm_msgbox with OK/Cancel and the question icon. The text goes into the label
        /// field, as in the other question dialogs.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_question_ok_cancel(string l_meldung, bool l_log_datei_schreiben = false, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return DialogResult.None; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Anfrage";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok_abbrechen;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Question;
            lfrm_msgbox.p_icon = SystemIcons.Question;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_lbl_anzeigetext = l_meldung;
            lr_msgdlg_button = lfrm_msgbox.ShowDialog();

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Shows a modeless information frm_msgbox centred on the screen and returns without
        /// waiting. It has no result to return.
        /// </summary>
        internal static void p_v_frm_msgbox_information_ok_show(string l_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            string l_text = null;

            if (string.IsNullOrEmpty(l_meldung))
            { return; }

            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_meldung, l_titel);

            l_text = "GartaRia - Information";

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_symbol = SystemIcons.Information;
            lfrm_msgbox.p_icon = SystemIcons.Information;
            pr_v_frm_msgbox_default_alle(lfrm_msgbox);
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_tb_anzeigetext = l_meldung;
            // Sets the window state and start position before Show, because both apply when the
            // form is first displayed.
            lfrm_msgbox.WindowState = FormWindowState.Normal;
            lfrm_msgbox.StartPosition = FormStartPosition.CenterScreen;
            lfrm_msgbox.Show();

            cls_statics.p_eigenschaften.p_stop = l_stop;
        }

        /// <summary>
        /// Modal rich-text dialog with only an OK button. The message is not checked for null or
        /// empty. The caption is the fixed prefix, " - " and the helper's title, so a missing
        /// l_titel falls back to the program title or the module file name.
        /// </summary>
        internal static DialogResult p_f_frm_msgbox_rtb_ok(string l_rtb_meldung, bool l_log_datei_schreiben, string l_titel=null)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;
            DialogResult lr_msgdlg_button = DialogResult.None;
            string l_text = null;


            l_text = string.Empty;
            l_text = pr_f_log_schreiben_und_titel_generieren(l_log_datei_schreiben, l_rtb_meldung, l_titel);

            l_text = "GartaRia - Meldung" + " - " + l_text;

            lfrm_msgbox = null;
            lfrm_msgbox = pr_f_frm_msgbox();
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.ok;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.ok;
            lfrm_msgbox.p_fenster_name_zum_positionieren = cls_statics.p_eigenschaften.p_programm_name;
            lfrm_msgbox.p_anzeigetext_truetype = true;
            lfrm_msgbox.p_frm_titel = l_text;
            lfrm_msgbox.p_rtb_anzeigetext = l_rtb_meldung;

            lr_msgdlg_button = DialogResult.None;
            lr_msgdlg_button = lfrm_msgbox.ShowDialog();
            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lr_msgdlg_button;
        }

        /// <summary>
        /// Creates a frm_msgbox and sets every configurable property to a neutral value: no
        /// buttons, no default button, no icon or symbol, no texts, not top-most, and TrueType text
        /// and full title-bar visibility on. Each caller starts from this state and overrides only
        /// what it needs.
        /// </summary>
        private static frm_msgbox pr_f_frm_msgbox()
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            frm_msgbox lfrm_msgbox = null;

            lfrm_msgbox = null;
            lfrm_msgbox = new frm_msgbox();

            lfrm_msgbox.p_anzeigetext_truetype = true;
            lfrm_msgbox.p_bitmap = null;
            lfrm_msgbox.p_button_default_modus = pc_enum.button_default_modus.none;
            lfrm_msgbox.p_button_modus = pc_enum.std_buttons.none;
            lfrm_msgbox.p_controlbox_anzeigen = false;
            lfrm_msgbox.p_dialog_result = DialogResult.None;
            lfrm_msgbox.p_fenster_name_zum_positionieren = null;
            lfrm_msgbox.p_frm_position_modus = pc_enum.frm_position.none;
            lfrm_msgbox.p_frm_weisser_hintergrund = false;
            lfrm_msgbox.p_icon = null;
            lfrm_msgbox.p_icon_anzeigen = false;
            lfrm_msgbox.p_lbl_anzeigetext = null;
            lfrm_msgbox.p_lbl_meldung_weisser_hintergrund = false;
            lfrm_msgbox.p_progress_bar_anzeigen = false;
            lfrm_msgbox.p_progress_bar_starten = false;
            lfrm_msgbox.p_rtb_anzeigetext = null;
            lfrm_msgbox.p_specials = null;
            lfrm_msgbox.p_symbol = null;
            lfrm_msgbox.p_symbol_anzeigen = false;
            lfrm_msgbox.p_tb_anzeigetext = null;
            lfrm_msgbox.p_text_btn_beenden = null;
            lfrm_msgbox.p_text_btn_ok = null;
            lfrm_msgbox.p_frm_titel = null;
            lfrm_msgbox.p_titelzeile_text_vollstaendig_sichtbar = true;
            lfrm_msgbox.p_top_most = false;

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return lfrm_msgbox;
        }

        #region Dialogtexte vorbereiten
        /// <summary>
        /// If requested, writes the message to the message list, then returns a title. It returns
        /// l_titel when that is non-empty, otherwise p_programm_titel when that is non-empty,
        /// otherwise the file name of the executing assembly's manifest module. An empty l_titel
        /// counts as missing.
        /// </summary>
        private static string pr_f_log_schreiben_und_titel_generieren(bool l_log_datei_schreiben, string l_meldung, string l_titel)
        {
            bool l_stop = cls_statics.p_eigenschaften.p_stop;
            string l_text = null;

            if (l_log_datei_schreiben)
            { pr_v_meldung_loggen_msgbox_version(l_meldung); }

            l_text = string.Empty;
            if (string.IsNullOrEmpty(l_titel))
            {
                // With both l_titel and p_programm_titel empty, the result is the manifest
                // module's file name, for example the name of the executable file.
                if (String.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                { l_text = Assembly.GetExecutingAssembly().ManifestModule.Name; }
                else
                { l_text = cls_statics.p_eigenschaften.p_programm_titel; }
            }
            else
            { l_text = l_titel; }

            cls_statics.p_eigenschaften.p_stop = l_stop;
            return l_text;
        }
        #endregion

        #endregion Version 2003 ENDE
    }
}
