/*
 * The modeless info and help window (filter options, functions, SQL and view examples, data
 * types, BLOB editor, connection info, keyboard shortcuts). cls_msgbox.p_f_info_anzeigen creates
 * it, calls p_f_initialisieren, sets the p_ properties and calls Show; the callers keep the
 * reference and close the window themselves. The text sits in a read-only text box; with
 * p_frm_autosize the window takes the size of the text (at most 70 percent of the screen, the box
 * scrolls beyond that), otherwise it opens at a fixed size and can be resized. The one button
 * closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class frm_info : Form
    {
        internal pc_enum.button_modus p_button_modus { get; set; } = pc_enum.button_modus.schliessen;
        internal bool p_frm_autosize { get; set; } = true;
        internal bool p_grossbuchstaben { get; set; } = false;
        /// <summary>
        /// Maximum length of the text box; 0 means no limit.
        /// </summary>
        internal int p_max_eingabelaenge { get; set; } = 0;
        internal string p_meldung { get; set; } = null;
        internal string p_frm_titel { get; set; } = null;
        /// <summary>
        /// As in frm_anfrage: true type means MS Sans Serif, otherwise Consolas.
        /// </summary>
        internal bool p_truetype { get; set; } = false;
        internal bool p_controlbox_anzeigen { get; set; } = false;
        /// <summary>
        /// Set by p_f_initialisieren when the window belongs to a database; the caller adds it to
        /// that database's window list, and closing takes it off again.
        /// </summary>
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;

        internal frm_info()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new System.EventHandler(this.pr_v_frm_load);
            this.Shown += new System.EventHandler(this.pr_v_frm_shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            this.btn_schliessen.Click += new System.EventHandler(this.pr_v_btn_schliessen_click);
        }

        /// <summary>
        /// l_ohne_fb_datenbank is true for a window that belongs to no database (no database given,
        /// or the program info); otherwise the window is tied to l_fb_datenbank.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, bool l_ohne_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            this.pr_fb_datenbank = null;
            if (!l_ohne_fb_datenbank)
            {
                this.pr_fb_datenbank = l_fb_datenbank;
            }

            this.DialogResult = DialogResult.Cancel;
            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;

            return true;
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

                _schrift = this.p_truetype ? cls_statics.p_font_ms_sans_serif_9 : cls_statics.p_font_consolas_9;
                this.tb_meldung.Font = _schrift;
                this.tb_meldung.CharacterCasing = this.p_grossbuchstaben ? CharacterCasing.Upper : CharacterCasing.Normal;
                this.tb_meldung.MaxLength = this.p_max_eingabelaenge > 0 ? this.p_max_eingabelaenge : 0;
                // A multi-line text box needs CR LF line ends.
                this.tb_meldung.Text = (this.p_meldung ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);

                _i = checked(_i + 1);

                if (this.p_frm_autosize)
                {
                    this.tb_meldung.Size = frm_msgbox.p_f_text_groesse(this.tb_meldung.Text, _schrift);
                }
                else
                {
                    this.AutoSize = false;
                    this.tb_meldung.Dock = DockStyle.Fill;
                    this.SizeGripStyle = SizeGripStyle.Show;
                    this.ClientSize = new Size(600, 400);
                }

                this.ControlBox = this.p_controlbox_anzeigen;
                this.pr_v_button_anzeigen();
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
            if (this.pr_fb_datenbank != null)
            {
                this.pr_fb_datenbank.p_liste_fenster.Remove(this);
            }
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        private void pr_v_btn_schliessen_click(object sender, EventArgs e)
        {
            var _i = 0;

            this.DialogResult = this.p_button_modus == pc_enum.button_modus.ok ? DialogResult.OK : DialogResult.Cancel;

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

        /// <summary>
        /// The button text follows p_button_modus; a mode without a closing button hides it.
        /// </summary>
        private void pr_v_button_anzeigen()
        {
            string _text = null;

            switch (this.p_button_modus)
            {
                case pc_enum.button_modus.ok: _text = "Ok"; break;
                case pc_enum.button_modus.beenden: _text = "Beenden"; break;
                case pc_enum.button_modus.abbrechen: _text = "Abbrechen"; break;
                case pc_enum.button_modus.schliessen: _text = "Schließen"; break;
            }

            this.btn_schliessen.Visible = _text != null;
            this.btn_schliessen.Text = _text ?? string.Empty;
            if (_text != null)
            {
                this.CancelButton = this.btn_schliessen;
                this.ActiveControl = this.btn_schliessen;
            }
        }
    }
}
