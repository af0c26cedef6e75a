/*
 * Find and replace for the SQL box of frm_direkteingabe. cls_async_frm_suchen_und_ersetzen shows
 * it with ShowDialog on a thread of its own, so every call into the direct-entry window goes
 * through its Invoke: Weitersuchen, Ersetzen and Alle ersetzen hand the two texts to
 * p_v_naechstes_suchen, p_v_naechstes_ersetzen and p_v_alle_ersetzen. The buttons are enabled
 * only while the search text is not empty and occurs in the SQL text; frm_direkteingabe calls
 * p_v_eingaben_pruefen_u_btn_aktivieren on every change of its SQL text.
 */
using System;
using System.Windows.Forms;

namespace ns_gartaria
{
    public partial class frm_suchen_und_ersetzen : Form
    {
        private frm_direkteingabe pr_frm_direkteingabe { get; set; } = null;

        /// <summary>
        /// The SQL text as last seen: taken from p_sql_string when the direct-entry window reports
        /// a change, and read from its box after each action of this form.
        /// </summary>
        private string pr_sql_text { get; set; } = string.Empty;

        public frm_suchen_und_ersetzen(frm_direkteingabe l_frm_direkteingabe)
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            this.pr_frm_direkteingabe = l_frm_direkteingabe;

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
            this.DialogResult = DialogResult.Cancel;

            this.Load += new EventHandler(this.pr_v_frm_load);
            this.FormClosed += new FormClosedEventHandler(this.pr_v_frm_closed);
            this.btn_naechstes_suchen.Click += new EventHandler(this.pr_v_btn_naechstes_suchen_click);
            this.btn_naechstes_ersetzen.Click += new EventHandler(this.pr_v_btn_naechstes_ersetzen_click);
            this.btn_alle_ersetzen.Click += new EventHandler(this.pr_v_btn_alle_ersetzen_click);
            this.btn_beenden.Click += new EventHandler(this.pr_v_btn_beenden_click);
            this.tb_suchen_nach.TextChanged += new EventHandler(this.pr_v_tb_text_changed);
            this.tb_ersetzen_durch.TextChanged += new EventHandler(this.pr_v_tb_text_changed);
        }

        /// <summary>
        /// Called by frm_direkteingabe (through Invoke) after its SQL text changed; it has already
        /// stored the new text in p_sql_string.
        /// </summary>
        internal void p_v_eingaben_pruefen_u_btn_aktivieren()
        {
            cls_startwerte.p_v_default();

            if (this.pr_frm_direkteingabe != null)
            {
                this.pr_sql_text = this.pr_frm_direkteingabe.p_sql_string;
            }

            this.pr_v_buttons_aktivieren();
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
            {
                this.Text = cls_statics.p_eigenschaften.p_programm_titel + " - Suchen und Ersetzen";
            }

            this.pr_v_im_direktfenster_ausfuehren(null);
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        private void pr_v_tb_text_changed(object sender, EventArgs e)
        {
            this.pr_v_buttons_aktivieren();
        }

        private void pr_v_buttons_aktivieren()
        {
            bool l_gefunden = false;

            l_gefunden = !string.IsNullOrEmpty(this.tb_suchen_nach.Text) &&
                         !string.IsNullOrEmpty(this.pr_sql_text) &&
                         this.pr_sql_text.Contains(this.tb_suchen_nach.Text);

            this.btn_naechstes_suchen.Enabled = l_gefunden;
            this.btn_naechstes_ersetzen.Enabled = l_gefunden;
            this.btn_alle_ersetzen.Enabled = l_gefunden;
        }

        /// <summary>
        /// Runs l_aktion on the thread of the direct-entry window and reads its SQL text there
        /// afterwards; then the buttons are set again.
        /// </summary>
        private void pr_v_im_direktfenster_ausfuehren(Action l_aktion)
        {
            int l_try = 0;

            if (this.pr_frm_direkteingabe == null || this.pr_frm_direkteingabe.IsDisposed)
            {
                return;
            }

            try
            {
                l_try++;
                this.pr_frm_direkteingabe.Invoke((MethodInvoker)(() =>
                {
                    if (l_aktion != null)
                    {
                        l_aktion();
                    }
                    this.pr_sql_text = this.pr_frm_direkteingabe.p_tb_sql_code.Text;
                }));
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }

            this.pr_v_buttons_aktivieren();
        }

        private void pr_v_btn_naechstes_suchen_click(object sender, EventArgs e)
        {
            string l_suchen_nach = this.tb_suchen_nach.Text;

            this.pr_v_im_direktfenster_ausfuehren(() => this.pr_frm_direkteingabe.p_v_naechstes_suchen(l_suchen_nach));
        }

        private void pr_v_btn_naechstes_ersetzen_click(object sender, EventArgs e)
        {
            string l_suchen_nach = this.tb_suchen_nach.Text;
            string l_ersetzen_durch = this.tb_ersetzen_durch.Text;

            this.pr_v_im_direktfenster_ausfuehren(() => this.pr_frm_direkteingabe.p_v_naechstes_ersetzen(l_suchen_nach, l_ersetzen_durch));
        }

        private void pr_v_btn_alle_ersetzen_click(object sender, EventArgs e)
        {
            string l_suchen_nach = this.tb_suchen_nach.Text;
            string l_ersetzen_durch = this.tb_ersetzen_durch.Text;

            this.pr_v_im_direktfenster_ausfuehren(() => this.pr_frm_direkteingabe.p_v_alle_ersetzen(l_suchen_nach, l_ersetzen_durch));
        }

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            int l_try = 0;

            this.DialogResult = DialogResult.Cancel;

            try
            {
                l_try++;
                this.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }
    }
}
