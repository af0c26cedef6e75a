/*
 * Shows a table (cls_datatable) in a read-only grid: the program info (cls_msgbox.
 * p_v_frm_msgbox_programm_info, two columns of caption and value) and the connection info of a
 * database (cls_fb_datenbank.p_f_fb_db_verbindung_info). The caller sets p_frm_titel and
 * p_dt_anzeige and calls Show or ShowDialog; Load binds the table, and once the grid is bound it
 * takes the size of its rows and columns (at most 80 percent of the screen). Ok closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class frm_msgbox_dgv : Form
    {
        internal string p_frm_titel { get; set; } = null;
        internal cls_datatable p_dt_anzeige { get; set; } = null;

        internal frm_msgbox_dgv()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new System.EventHandler(this.pr_v_frm_load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            this.btn_ok.Click += new System.EventHandler(this.pr_v_btn_ok_click);
            this.dgv_anzeige.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.pr_v_dgv_anzeige_data_binding_complete);

            this.DialogResult = DialogResult.Cancel;
            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            var _i = 0;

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

                _i = checked(_i + 1);

                this.dgv_anzeige.DefaultCellStyle.ForeColor = cls_statics.p_color_blau;
                this.dgv_anzeige.DataSource = this.p_dt_anzeige;

                this.AcceptButton = this.btn_ok;
                this.CancelButton = this.btn_ok;
                this.ActiveControl = this.btn_ok;
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }

        /// <summary>
        /// Fits the columns to their content and the grid to its columns and rows, so the window
        /// opens without scroll bars unless the table is larger than 80 percent of the screen.
        /// </summary>
        private void pr_v_dgv_anzeige_data_binding_complete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            var _i = 0;
            int _breite = 0;
            int _hoehe = 0;
            Rectangle _bildschirm = Rectangle.Empty;

            try
            {
                _i = checked(_i + 1);

                this.dgv_anzeige.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                this.dgv_anzeige.ClearSelection();

                foreach (DataGridViewColumn _spalte in this.dgv_anzeige.Columns)
                {
                    if (_spalte.Visible) { _breite += _spalte.Width; }
                }
                foreach (DataGridViewRow _zeile in this.dgv_anzeige.Rows)
                {
                    _hoehe += _zeile.Height;
                }

                _bildschirm = Screen.PrimaryScreen.WorkingArea;
                _breite = Math.Min(_breite + SystemInformation.VerticalScrollBarWidth + 4, _bildschirm.Width * 8 / 10);
                _hoehe = Math.Min(_hoehe + 4, _bildschirm.Height * 8 / 10);

                this.dgv_anzeige.Size = new Size(Math.Max(_breite, 200), Math.Max(_hoehe, 40));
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
