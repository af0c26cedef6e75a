/*
 * Lets the user choose one entry from a list; the BLOB editor uses it to pick the clipboard format
 * to paste. The caller passes the owner window, sets p_frm_titel, fills p_clb_auswahl.Items and
 * calls ShowDialog. Only one entry can be ticked at a time; Ok (enabled once an entry is ticked,
 * or a double-click on an entry) closes with OK and leaves the entry's text in p_auswahl,
 * Abbrechen closes with Cancel.
 */
using System;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class frm_auswahl : Form
    {
        internal string p_frm_titel { get; set; } = null;
        internal CheckedListBox p_clb_auswahl
        {
            get { return this.clb_auswahl; }
        }
        /// <summary>
        /// The text of the ticked entry; null until Ok is pressed.
        /// </summary>
        internal string p_auswahl { get; private set; } = null;

        internal frm_auswahl(Form l_frm_owner)
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Owner = l_frm_owner;

            this.Load += new System.EventHandler(this.pr_v_frm_load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            this.btn_ok.Click += new System.EventHandler(this.pr_v_btn_ok_click);
            this.btn_abbrechen.Click += new System.EventHandler(this.pr_v_btn_abbrechen_click);
            this.clb_auswahl.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.pr_v_clb_auswahl_item_check);
            this.clb_auswahl.DoubleClick += new System.EventHandler(this.pr_v_clb_auswahl_double_click);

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

                this.btn_ok.Enabled = this.clb_auswahl.CheckedItems.Count == 1;
                this.AcceptButton = this.btn_ok;
                this.CancelButton = this.btn_abbrechen;
                this.ActiveControl = this.clb_auswahl;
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

        /// <summary>
        /// Ticking an entry clears the tick of every other one, so at most one is ticked.
        /// </summary>
        private void pr_v_clb_auswahl_item_check(object sender, ItemCheckEventArgs e)
        {
            var _i = 0;

            try
            {
                _i = checked(_i + 1);

                if (e.NewValue == CheckState.Checked)
                {
                    this.clb_auswahl.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.pr_v_clb_auswahl_item_check);
                    int[] _angehakt = new int[this.clb_auswahl.CheckedIndices.Count];
                    this.clb_auswahl.CheckedIndices.CopyTo(_angehakt, 0);
                    foreach (int _index in _angehakt)
                    {
                        if (_index != e.Index) { this.clb_auswahl.SetItemChecked(_index, false); }
                    }
                    this.clb_auswahl.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.pr_v_clb_auswahl_item_check);
                }

                // The new state is applied after this event, so it is read from e.
                this.btn_ok.Enabled = e.NewValue == CheckState.Checked;
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }

        private void pr_v_clb_auswahl_double_click(object sender, EventArgs e)
        {
            if (this.clb_auswahl.SelectedIndex < 0) { return; }

            this.clb_auswahl.SetItemChecked(this.clb_auswahl.SelectedIndex, true);
            this.pr_v_btn_ok_click(sender, e);
        }

        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            var _i = 0;

            if (this.clb_auswahl.CheckedItems.Count != 1) { return; }

            this.p_auswahl = this.clb_auswahl.GetItemText(this.clb_auswahl.CheckedItems[0]);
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

        private void pr_v_btn_abbrechen_click(object sender, EventArgs e)
        {
            var _i = 0;

            this.DialogResult = DialogResult.Cancel;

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
