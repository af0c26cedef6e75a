/*
 * The table layout variant of frm_msgbox_simple (cls_meldungen.p_v_info). p_frm_msgbox_simple_tlp_element
 * chooses the control that shows p_meldung: a label (lb, also for none), a read-only text box (tb)
 * or a read-only rich text box (rtb). The caller sets title, text, font and colour and calls
 * ShowDialog; Ok closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class frm_msgbox_simple_tlp : Form
    {
        internal string p_meldung { get; set; } = null;
        internal string p_frm_titel { get; set; } = null;
        internal pc_enum.frm_msgbox_simple_tlp_element p_frm_msgbox_simple_tlp_element { get; set; } = pc_enum.frm_msgbox_simple_tlp_element.none;
        /// <summary>
        /// Font and colour of the text; null and Color.Empty keep MS Sans Serif and the default
        /// text colour.
        /// </summary>
        internal Font p_schrift_art { get; set; } = null;
        internal Color p_schrift_farbe { get; set; } = Color.Empty;

        internal frm_msgbox_simple_tlp()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new System.EventHandler(this.pr_v_frm_load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            this.btn_ok.Click += new System.EventHandler(this.pr_v_btn_ok_click);

            // Set here and not in Load, so an icon the caller sets before showing stays.
            this.DialogResult = DialogResult.Cancel;
            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            var _i = 0;
            Font _schrift = null;
            Control _anzeige = null;
            string _text = null;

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
                // Text boxes need CR LF line ends.
                _text = (this.p_meldung ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);

                this.lbl_meldung.Visible = false;
                this.tb_meldung.Visible = false;
                this.rtb_meldung.Visible = false;

                if (this.p_frm_msgbox_simple_tlp_element == pc_enum.frm_msgbox_simple_tlp_element.tb)
                {
                    _anzeige = this.tb_meldung;
                }
                else if (this.p_frm_msgbox_simple_tlp_element == pc_enum.frm_msgbox_simple_tlp_element.rtb)
                {
                    _anzeige = this.rtb_meldung;
                }
                else
                {
                    _anzeige = this.lbl_meldung;
                    this.lbl_meldung.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width * 7 / 10, 0);
                }

                _i = checked(_i + 1);

                _anzeige.Font = _schrift;
                if (!this.p_schrift_farbe.IsEmpty)
                {
                    _anzeige.ForeColor = this.p_schrift_farbe;
                }
                _anzeige.Text = _text;
                if (_anzeige != this.lbl_meldung)
                {
                    _anzeige.Size = frm_msgbox.p_f_text_groesse(_text, _schrift);
                }
                _anzeige.Visible = true;

                this.AcceptButton = this.btn_ok;
                this.CancelButton = this.btn_ok;
                this.ActiveControl = this.btn_ok;
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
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
    }
}
