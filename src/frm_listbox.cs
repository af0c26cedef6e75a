/*
 * Shows a borderless list of values directly under a given text box and writes the chosen value
 * back into that text box. The constructor only stores the text box, the data source and the row
 * cap, and adds the form to the shared window list. The list itself is built in the Load handler.
 * There it is bound to the data, and the list and the form are sized and placed under the text
 * box. Double-click or Return copies the selected item and closes the form, and Escape or Page Up
 * close it with no change. Every way of closing goes through p_v_schliessen, which also removes
 * the form from the shared list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    public partial class frm_listbox : Form
    {
        /// <summary>
        /// Stays null until the Load handler creates it, so handlers that use it only run after
        /// Load.
        /// </summary>
        private ListBox pr_listbox { get; set; } = null;
        /// <summary>
        /// The text box supplies width, font and screen position, and it also receives the chosen
        /// value.
        /// </summary>
        private TextBox pr_textbox { get; set; } = null;
        private object pr_dataSource { get; set; } = null;
        /// <summary>
        /// Upper bound on visible rows. The height uses the item count, reduced to this value when
        /// the list has more items.
        /// </summary>
        private int pr_max_sichtbare_items { get; set; } = 0;
        /// <summary>
        /// Listbox öffnen
        /// </summary>
        /// <param name="l_textbox">Texfeld für Datenübernahme</param>
        /// <param name="l_dataSource">Datenquelle</param>
        /// <param name="l_max_sichtbare_items">maximale Anzahl sichtbarer Einträge</param>
        public frm_listbox(TextBox l_textbox, object l_dataSource
            , int l_max_sichtbare_items)
        {
            cls_startwerte.p_v_default();
            DoubleBuffered = true;
            InitializeComponent();
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Padding = new Padding(0);
            this.SizeGripStyle = SizeGripStyle.Hide;
            //
            this.Load += pr_v_frm_load;
            //
            pr_textbox = null;
            pr_textbox = l_textbox;
            pr_dataSource = null;
            pr_dataSource = l_dataSource;
            pr_max_sichtbare_items = 0;
            pr_max_sichtbare_items = l_max_sichtbare_items;
        }
        /// <summary>
        /// Initialisieren beim laden
        /// </summary>
        /// <param name="sender">unbenutzt</param>
        /// <param name="e">unbenutzt</param>
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            Size l_textsize = default;
            Point l_location_tb_screen = default;
            int l_height = 0;
            int l_width = 0;
            //
            int l_anzahl_items = 0;
            //
            //-----
            pr_listbox = null;
            // A new ListBox is created on every Load and docked to fill the whole form.
            pr_listbox = new ListBox();
            //
            Controls.Add(pr_listbox);
            pr_listbox.MouseDoubleClick += pr_v_pr_listbox_mouse_double_click;
            pr_listbox.KeyUp += pr_v_pr_listbox_key_up;
            // Without this, the ListBox would round its height to whole rows and drift from the
            // computed height.
            pr_listbox.IntegralHeight = false;
            pr_listbox.Location = new Point(0, 0);
            pr_listbox.Dock = DockStyle.Fill;
            pr_listbox.BorderStyle = BorderStyle.FixedSingle;
            pr_listbox.Font = pr_textbox.Font;
            // The data source is bound after the font is set, and Items.Count is read only after
            // binding.
            pr_listbox.DataSource = pr_dataSource;
            //
            l_anzahl_items = 0;
            l_anzahl_items = pr_listbox.Items.Count;
            if (l_anzahl_items > pr_max_sichtbare_items)
            {
                l_anzahl_items = pr_max_sichtbare_items;
            }
            //
            l_width = 0;
            l_width = pr_textbox.Width;
            //
            l_height = 0;
            // Example: 20 items with a cap of 8 and an ItemHeight of 13 give 104 px. Default
            // margins of 3 and 3 raise this to 110 px. Checked arithmetic throws on overflow
            // instead of wrapping.
            l_height = checked(l_anzahl_items * pr_listbox.ItemHeight);
            l_height = checked(l_height + pr_listbox.Margin.Top + pr_listbox.Margin.Bottom);
            //
            l_textsize = new Size();
            l_textsize = TextRenderer.MeasureText(pr_listbox.Text, pr_listbox.Font);
            //
            pr_listbox.MinimumSize = new Size(l_width, l_height);
            pr_listbox.MaximumSize = new Size(l_width, l_height);
            pr_listbox.Size = new Size(l_width, l_height);
            //
            this.MinimumSize = new Size(l_width, l_height);
            this.MaximumSize = new Size(l_width, l_height);
            this.Size = new Size(l_width, l_height);
            //
            //-----
            l_location_tb_screen = new Point();
            // Converts the text box's top-left corner to screen coordinates. Example: a corner at
            // (100,200) with a height of 20 puts the form at (98,218), overlapping the text box by
            // 2 px on both axes.
            l_location_tb_screen = pr_textbox.PointToScreen(Point.Empty);
            this.Location = checked(new Point(l_location_tb_screen.X - 2
                , l_location_tb_screen.Y + pr_textbox.Height - 2));
            //-----
            pr_listbox.Focus();
        }
        /// <summary>
        /// Doppelclick auf pr_listbox
        /// </summary>
        /// <param name="sender">unbenutzt</param>
        /// <param name="e">unbenutzt</param>
        private void pr_v_pr_listbox_mouse_double_click(object sender, MouseEventArgs e)
        {
            cls_startwerte.p_v_default();
            pr_v_datenuebernahme_und_schliessen();
        }
        /// <summary>
        /// Keypress auf pr_listbox
        /// </summary>
        /// <param name="sender">unbenutzt</param>
        /// <param name="e">gedrückte Taste</param>
        private void pr_v_pr_listbox_key_up(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();
            // The keys are handled on key release, and Prior is the Page Up key.
            if (e.KeyCode == Keys.Return)
            {
                pr_v_datenuebernahme_und_schliessen();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                p_v_schliessen();
            }
            else if (e.KeyCode == Keys.Prior)
            {
                p_v_schliessen();
            }
        }
        /// <summary>
        /// Datenübernahme und Schließen
        /// </summary>
        private void pr_v_datenuebernahme_und_schliessen()
        {
            cls_startwerte.p_v_default();
            // With no selected item, Convert.ToString returns an empty string, which clears the
            // text box.
            pr_textbox.Text = Convert.ToString(pr_listbox.SelectedItem);
            // Places the caret at the start with nothing selected.
            pr_textbox.Select(0, 0);
            //
            p_v_schliessen();
        }
        /// <summary>
        /// frm_listbox schließen
        /// </summary>
        internal void p_v_schliessen()
        {
            cls_startwerte.p_v_default();
            int l_error = 0;
            try
            {
                // The counter value is passed to the error handler as extra information.
                l_error = checked(l_error + 1);
                this.Close();
            }
            catch (Exception err)
            {
                cls_try.p_f_err(err, true, true, false
                                , $"{l_error}"
                                );
            }
            // Undoes the Add made in the constructor.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }
        #region dispose
        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion dispose
    }
}
