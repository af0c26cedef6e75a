/*
 * A plain text window: the help text of the -h switch, warnings of cls_meldungen, the message
 * list of a grid window and the DEBUG mode notice. The caller sets p_meldung, p_frm_titel, the
 * font and colour and whether the button row shows, then calls ShowDialog or Show. The text sits
 * in a read-only text box sized to it. Ok closes with OK; the info button shows the program info.
 * p_v_frm_close closes the window from the thread that owns it (the caller uses Invoke).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class frm_msgbox_simple : Form
    {
        internal string p_meldung { get; set; } = null;
        internal string p_frm_titel { get; set; } = null;
        internal bool p_buttons_anzeigen { get; set; } = false;
        internal bool p_button_info_anzeigen { get; set; } = false;
        /// <summary>
        /// Font and colour of the text; null and Color.Empty keep MS Sans Serif and the default
        /// text colour.
        /// </summary>
        internal Font p_schrift_art { get; set; } = null;
        internal Color p_schrift_farbe { get; set; } = Color.Empty;

        internal frm_msgbox_simple()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new System.EventHandler(this.pr_v_frm_load);
            this.Shown += new System.EventHandler(this.pr_v_frm_shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            this.btn_ok.Click += new System.EventHandler(this.pr_v_btn_ok_click);
            this.btn_info.Click += new System.EventHandler(this.pr_v_btn_info_click);

            // Set here and not in Load, so an icon the caller sets before showing stays.
            this.DialogResult = DialogResult.Cancel;
            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            var _i = 0;
            Font _schrift = null;

            try
            {
                _i = checked(_i + 1);

                if (!string.IsNullOrEmpty(this.p_frm_titel))
                {
                    this.Text = this.p_frm_titel;
                }
                else if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }

                _schrift = this.p_schrift_art ?? cls_statics.p_font_ms_sans_serif_9;
                this.tb_meldung.Font = _schrift;
                if (!this.p_schrift_farbe.IsEmpty)
                {
                    this.tb_meldung.ForeColor = this.p_schrift_farbe;
                }
                // A multi-line text box needs CR LF line ends.
                this.tb_meldung.Text = (this.p_meldung ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                this.tb_meldung.Size = frm_msgbox.p_f_text_groesse(this.tb_meldung.Text, _schrift);

                _i = checked(_i + 1);

                this.tlp_buttons.Visible = this.p_buttons_anzeigen;
                this.btn_info.Visible = this.p_button_info_anzeigen;
                if (this.p_buttons_anzeigen)
                {
                    this.AcceptButton = this.btn_ok;
                    this.CancelButton = this.btn_ok;
                    this.ActiveControl = this.btn_ok;
                }
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }

        private void pr_v_frm_shown(object sender, EventArgs e)
        {
            // No text is selected when the window opens.
            this.tb_meldung.SelectionStart = 0;
            this.tb_meldung.SelectionLength = 0;
        }

        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            var _i = 0;

            this.DialogResult = DialogResult.OK;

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

        private void pr_v_btn_info_click(object sender, EventArgs e)
        {
            var _i = 0;

            try
            {
                _i = checked(_i + 1);
                cls_msgbox.p_v_frm_msgbox_programm_info(true);
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }

        /// <summary>
        /// The window is removed from the global list even when Close throws, after the error is
        /// reported.
        /// </summary>
        internal void p_v_frm_close()
        {
            var _i = 0;

            try
            {
                _i = checked(_i + 1);
                this.Close();
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }
    }
}
