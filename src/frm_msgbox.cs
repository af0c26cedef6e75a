/*
 * The standard message box of the program. cls_msgbox creates it (pr_f_frm_msgbox sets every p_
 * property to its default), sets the buttons, symbol, icon, title and one of the three text
 * variants, and shows it with ShowDialog or Show. During Load the form shows the text in a label
 * (p_lbl_anzeigetext), a read-only text box (p_tb_anzeigetext) or a read-only rich text box
 * (p_rtb_anzeigetext), whichever was set, and applies buttons, symbol, icon, position and the
 * progress bar. As in frm_anfrage, the Ok/Ja button returns OK, Nein returns No, and
 * Beenden/Abbrechen returns Cancel; the result is also kept in p_dialog_result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class frm_msgbox : Form
    {
        internal bool p_anzeigetext_truetype { get; set; } = true;
        internal Image p_bitmap { get; set; } = null;
        internal pc_enum.button_default_modus p_button_default_modus { get; set; } = pc_enum.button_default_modus.none;
        internal pc_enum.std_buttons p_button_modus { get; set; } = pc_enum.std_buttons.none;
        internal bool p_controlbox_anzeigen { get; set; } = false;
        internal DialogResult p_dialog_result { get; set; } = DialogResult.None;
        /// <summary>
        /// Name or title of an open window; with p_frm_position_modus mittig the box is centred on
        /// it, with drunter it is placed below it. With none, or if no such window is open, the
        /// start position stays as it is.
        /// </summary>
        internal string p_fenster_name_zum_positionieren { get; set; } = null;
        internal pc_enum.frm_position p_frm_position_modus { get; set; } = pc_enum.frm_position.none;
        internal bool p_frm_weisser_hintergrund { get; set; } = false;
        internal Icon p_icon { get; set; } = null;
        internal bool p_icon_anzeigen { get; set; } = false;
        internal string p_lbl_anzeigetext { get; set; } = null;
        internal bool p_lbl_meldung_weisser_hintergrund { get; set; } = false;
        internal bool p_progress_bar_anzeigen { get; set; } = false;
        internal bool p_progress_bar_starten { get; set; } = false;
        internal string p_rtb_anzeigetext { get; set; } = null;
        internal object p_specials { get; set; } = null;
        internal Icon p_symbol { get; set; } = null;
        internal bool p_symbol_anzeigen { get; set; } = false;
        internal string p_tb_anzeigetext { get; set; } = null;
        internal string p_text_btn_beenden { get; set; } = null;
        internal string p_text_btn_ok { get; set; } = null;
        internal string p_frm_titel { get; set; } = null;
        internal bool p_titelzeile_text_vollstaendig_sichtbar { get; set; } = true;
        internal bool p_top_most { get; set; } = false;

        internal frm_msgbox()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new System.EventHandler(this.pr_v_frm_load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            this.btn_ok.Click += new System.EventHandler(this.pr_v_btn_ok_click);
            this.btn_nein.Click += new System.EventHandler(this.pr_v_btn_nein_click);
            this.btn_beenden.Click += new System.EventHandler(this.pr_v_btn_beenden_click);

            // Closing through the title bar or Esc without a cancel button leaves Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
        }

        /// <summary>
        /// Size for a read-only text box that shows l_text in l_font: wrapped at 70 percent of the
        /// screen width, at most 70 percent of the screen height (the box scrolls beyond that).
        /// Also used by frm_msgbox_simple, frm_msgbox_simple_tlp and frm_info.
        /// </summary>
        internal static Size p_f_text_groesse(string l_text, Font l_font)
        {
            Rectangle _bildschirm = Screen.PrimaryScreen.WorkingArea;
            int _max_breite = _bildschirm.Width * 7 / 10;
            int _max_hoehe = _bildschirm.Height * 7 / 10;
            Size _groesse = TextRenderer.MeasureText(string.IsNullOrEmpty(l_text) ? " " : l_text, l_font,
                new Size(_max_breite, 0), TextFormatFlags.WordBreak | TextFormatFlags.ExpandTabs | TextFormatFlags.TextBoxControl);

            // Room for the vertical scroll bar and the inner margins of the box.
            _groesse.Width = Math.Min(Math.Max(_groesse.Width + SystemInformation.VerticalScrollBarWidth + 12, 250), _max_breite);
            _groesse.Height = Math.Min(_groesse.Height + 10, _max_hoehe);
            return _groesse;
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            var _i = 0;

            try
            {
                _i = checked(_i + 1);
                this.pr_v_frm_load();
                _i = checked(_i + 1);
                this.pr_v_frm_positionieren();
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }

        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            this.p_dialog_result = this.DialogResult;
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            this.pr_v_schliessen(DialogResult.OK);
        }

        private void pr_v_btn_nein_click(object sender, EventArgs e)
        {
            this.pr_v_schliessen(DialogResult.No);
        }

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            this.pr_v_schliessen(DialogResult.Cancel);
        }

        /// <summary>
        /// The result is set before Close so that a caller using ShowDialog reads it.
        /// </summary>
        private void pr_v_schliessen(DialogResult l_dialog_result)
        {
            var _i = 0;

            this.p_dialog_result = l_dialog_result;
            this.DialogResult = l_dialog_result;

            try
            {
                _i = checked(_i + 1);
                this.Close();
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }

        private void pr_v_frm_load()
        {
            Font _schrift = null;
            Control _anzeige = null;

            if (!string.IsNullOrEmpty(this.p_frm_titel))
            {
                this.Text = this.p_frm_titel;
            }
            else if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
            {
                this.Text = cls_statics.p_eigenschaften.p_programm_titel;
            }

            // As in frm_anfrage: true type means MS Sans Serif, otherwise Consolas.
            _schrift = this.p_anzeigetext_truetype ? cls_statics.p_font_ms_sans_serif_9 : cls_statics.p_font_consolas_9;

            this.lbl_anzeigetext.Visible = false;
            this.tb_anzeigetext.Visible = false;
            this.rtb_anzeigetext.Visible = false;

            if (this.p_rtb_anzeigetext != null)
            {
                this.rtb_anzeigetext.Font = _schrift;
                if (this.p_rtb_anzeigetext.StartsWith(@"{\rtf")) { this.rtb_anzeigetext.Rtf = this.p_rtb_anzeigetext; }
                else { this.rtb_anzeigetext.Text = this.p_rtb_anzeigetext; }
                this.rtb_anzeigetext.Size = p_f_text_groesse(this.rtb_anzeigetext.Text, _schrift);
                this.rtb_anzeigetext.Visible = true;
                _anzeige = this.rtb_anzeigetext;
            }
            else if (this.p_tb_anzeigetext != null)
            {
                this.tb_anzeigetext.Font = _schrift;
                // A multi-line text box needs CR LF line ends.
                this.tb_anzeigetext.Text = this.p_tb_anzeigetext.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                this.tb_anzeigetext.Size = p_f_text_groesse(this.tb_anzeigetext.Text, _schrift);
                this.tb_anzeigetext.Visible = true;
                _anzeige = this.tb_anzeigetext;
            }
            else
            {
                this.lbl_anzeigetext.Font = _schrift;
                this.lbl_anzeigetext.Text = this.p_lbl_anzeigetext ?? string.Empty;
                // The label takes the size of its text, wrapped at 70 percent of the screen width.
                this.lbl_anzeigetext.AutoSize = false;
                this.lbl_anzeigetext.Size = TextRenderer.MeasureText(this.lbl_anzeigetext.Text, _schrift,
                    new Size(Screen.PrimaryScreen.WorkingArea.Width * 7 / 10, 0), TextFormatFlags.WordBreak | TextFormatFlags.ExpandTabs);
                this.lbl_anzeigetext.Visible = true;
                _anzeige = this.lbl_anzeigetext;
            }

            this.pr_v_buttons_anzeigen();

            if (this.p_symbol_anzeigen && (this.p_bitmap != null || this.p_symbol != null))
            {
                this.pbo_symbol.Image = this.p_bitmap ?? this.p_symbol.ToBitmap();
                this.pbo_symbol.Visible = true;
            }
            else
            {
                this.pbo_symbol.Visible = false;
            }

            // The form icon becomes p_icon only when p_icon_anzeigen is set and an icon is present.
            if (this.p_icon_anzeigen && this.p_icon != null)
            {
                this.Icon = this.p_icon;
            }

            this.ControlBox = this.p_controlbox_anzeigen;
            this.TopMost = this.p_top_most;

            if (this.p_frm_weisser_hintergrund)
            {
                this.BackColor = Color.White;
                this.tlp_buttons.BackColor = SystemColors.Control;
            }
            if (this.p_lbl_meldung_weisser_hintergrund)
            {
                _anzeige.BackColor = Color.White;
            }

            this.pgb_fortschritt.Visible = this.p_progress_bar_anzeigen;
            if (this.p_progress_bar_anzeigen && this.p_progress_bar_starten)
            {
                this.pgb_fortschritt.Style = ProgressBarStyle.Marquee;
                this.pgb_fortschritt.MarqueeAnimationSpeed = 30;
            }

            if (this.p_titelzeile_text_vollstaendig_sichtbar)
            {
                // Title text plus room for the icon and the caption buttons.
                int _breite = TextRenderer.MeasureText(this.Text, SystemFonts.CaptionFont).Width + 120;
                if (_breite > this.MinimumSize.Width)
                {
                    this.MinimumSize = new Size(Math.Min(_breite, Screen.PrimaryScreen.WorkingArea.Width), this.MinimumSize.Height);
                }
            }
        }

        /// <summary>
        /// Shows the buttons that p_button_modus names. btn_ok carries Ok, Ja or Erstellen,
        /// btn_nein Nein or Laden, btn_beenden Beenden or Abbrechen; p_text_btn_ok and
        /// p_text_btn_beenden replace the texts when set.
        /// </summary>
        private void pr_v_buttons_anzeigen()
        {
            string _text_ok = null;
            string _text_nein = null;
            string _text_beenden = null;

            switch (this.p_button_modus)
            {
                case pc_enum.std_buttons.ok: _text_ok = "Ok"; break;
                case pc_enum.std_buttons.ja: _text_ok = "Ja"; break;
                case pc_enum.std_buttons.nein: _text_nein = "Nein"; break;
                case pc_enum.std_buttons.abbrechen: _text_beenden = "Abbrechen"; break;
                case pc_enum.std_buttons.beenden: _text_beenden = "Beenden"; break;
                case pc_enum.std_buttons.ja_nein: _text_ok = "Ja"; _text_nein = "Nein"; break;
                case pc_enum.std_buttons.ok_beenden: _text_ok = "Ok"; _text_beenden = "Beenden"; break;
                case pc_enum.std_buttons.ok_abbrechen: _text_ok = "Ok"; _text_beenden = "Abbrechen"; break;
                case pc_enum.std_buttons.ja_nein_abbrechen: _text_ok = "Ja"; _text_nein = "Nein"; _text_beenden = "Abbrechen"; break;
                case pc_enum.std_buttons.erstellen_laden_abbrechen: _text_ok = "Erstellen"; _text_nein = "Laden"; _text_beenden = "Abbrechen"; break;
            }

            if (_text_ok != null && !string.IsNullOrEmpty(this.p_text_btn_ok)) { _text_ok = this.p_text_btn_ok; }
            if (_text_beenden != null && !string.IsNullOrEmpty(this.p_text_btn_beenden)) { _text_beenden = this.p_text_btn_beenden; }

            this.btn_ok.Visible = _text_ok != null;
            this.btn_ok.Text = _text_ok ?? string.Empty;
            this.btn_nein.Visible = _text_nein != null;
            this.btn_nein.Text = _text_nein ?? string.Empty;
            this.btn_beenden.Visible = _text_beenden != null;
            this.btn_beenden.Text = _text_beenden ?? string.Empty;

            // Esc presses Beenden/Abbrechen, or Ok when that is the only button.
            if (this.btn_beenden.Visible) { this.CancelButton = this.btn_beenden; }
            else if (this.btn_ok.Visible && !this.btn_nein.Visible) { this.CancelButton = this.btn_ok; }

            if (this.p_button_default_modus == pc_enum.button_default_modus.ok && this.btn_ok.Visible)
            {
                this.AcceptButton = this.btn_ok;
                this.ActiveControl = this.btn_ok;
            }
            else if ((this.p_button_default_modus == pc_enum.button_default_modus.beenden
                || this.p_button_default_modus == pc_enum.button_default_modus.abbrechen) && this.btn_beenden.Visible)
            {
                this.AcceptButton = this.btn_beenden;
                this.ActiveControl = this.btn_beenden;
            }
        }

        private void pr_v_frm_positionieren()
        {
            Form _fenster = null;
            Rectangle _bereich = Rectangle.Empty;

            if (this.p_frm_position_modus == pc_enum.frm_position.none) { return; }
            if (string.IsNullOrEmpty(this.p_fenster_name_zum_positionieren)) { return; }

            foreach (Form _frm in Application.OpenForms)
            {
                if (_frm == this || _frm.IsDisposed || !_frm.Visible) { continue; }
                if (_frm.Name == this.p_fenster_name_zum_positionieren || _frm.Text == this.p_fenster_name_zum_positionieren)
                {
                    _fenster = _frm;
                    break;
                }
            }
            if (_fenster == null) { return; }

            this.PerformLayout();
            _bereich = _fenster.Bounds;
            this.StartPosition = FormStartPosition.Manual;

            if (this.p_frm_position_modus == pc_enum.frm_position.mittig)
            {
                this.Location = new Point(_bereich.Left + (_bereich.Width - this.Width) / 2, _bereich.Top + (_bereich.Height - this.Height) / 2);
            }
            else if (this.p_frm_position_modus == pc_enum.frm_position.drunter)
            {
                this.Location = new Point(_bereich.Left, _bereich.Bottom);
            }
        }
    }
}
