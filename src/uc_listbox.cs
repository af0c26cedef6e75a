/*
 * Shows a list under a text box on a form and writes the chosen entry into that text box. The
 * constructor only stores the form, text box and data source. The Load handler builds a ListBox
 * bound to the source, matches its width to the text box, and sets its height from the entry
 * count, capped by the space left below the text box. It then places the control right under the
 * text box. A left click, a double click or Return copies the selected entry and closes the
 * control, while Escape or PageUp only close it. Closing hides and then disposes the control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ns_gartaria
{
    public class uc_listbox : UserControl
    {
        #region private

        private ListBox pr_listbox { get; set; } = null;
        private Form pr_form { get; set; } = null;
        private System.Windows.Forms.TextBox pr_textbox { get; set; } = null;
        private object pr_dataSource { get; set; } = null;

        #endregion

        #region public

        /// <summary>
        /// l_textbox must be nested inside l_form, because Load walks its parents up to that form
        /// to place the list. Load also reads the text box's Font and Width.
        /// </summary>
        public uc_listbox(Form l_form, System.Windows.Forms.TextBox l_textbox, object l_dataSource)
        {
            InitializeComponent();

            // The list is created in Load rather than here, so sizing and placement read the form
            // and text box as they are when the control loads.
            this.Load += new System.EventHandler(pr_v_frm_load);

            pr_form = null;
            pr_form = l_form;

            pr_textbox = null;
            pr_textbox = l_textbox;

            pr_dataSource = null;
            pr_dataSource = l_dataSource;

            //Prevent flickering 
            this.DoubleBuffered = true;

            // With GrowAndShrink the control follows the size that Load gives its list.
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AutoSize = true;

            this.Padding = new Padding (0);
            this.Margin = new Padding (0);
        }

        #endregion

        #region private

        #region Form-Load

        private void pr_v_frm_load(object sender, System.EventArgs e)
        {
            Size l_size = new Size();
            Point l_position = new Point();
            int i_anzahl = 0;
            int i_w = 0;
            int i_h = 0;
            int i_max = 0;

            #region Listbox

            pr_listbox = null;
            pr_listbox = new ListBox();

            this.Controls.Add(pr_listbox);

            pr_listbox.MouseDoubleClick += new MouseEventHandler(pr_v_pr_listbox_mouse_double_click);
            pr_listbox.KeyUp += new KeyEventHandler(pr_v_pr_listbox_key_up);
            // A single left click goes to the same handler as a double click, so one click already
            // takes the entry and closes the control.
            pr_listbox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pr_v_pr_listbox_mouse_double_click);

            // With IntegralHeight off the list keeps the exact computed height instead of rounding
            // to whole rows.
            pr_listbox.IntegralHeight = false;
            pr_listbox.Location = new Point(0, 0);

            pr_listbox.Dock = DockStyle.Fill;

            pr_listbox.BorderStyle = BorderStyle.FixedSingle;
            pr_listbox.Font = pr_textbox.Font;

            // The source is bound before Items is counted, so the count reflects its entries.
            pr_listbox.DataSource = pr_dataSource;

            //Listbox Hoehe bestimmen
            i_anzahl = 0;
            i_anzahl = pr_listbox.Items.Count;

            i_w = 0;
            i_w = pr_textbox.Width;

            i_h = 0;
            // The height covers every entry up to the space left below the text field; for example,
            // 12 entries with an ItemHeight of 13 give 156 pixels before margins, and an empty source
            // gives a height of only the margins.
            i_h = (i_anzahl * pr_listbox.ItemHeight);

            //es müssen die Abstaende noch addiert werden 
            i_h = (i_h + pr_listbox.Margin.Top + pr_listbox.Margin.Bottom);

            // Limited to the form so lower entries are reached with the list's scroll bar.
            i_max = 0;
            // With a client height of 400 and a text box at Y 100 that is 20 high, 280 pixels
            // remain. A negative result is clamped to zero below.
            i_max = pr_form.ClientSize.Height - (pr_v_aktuelle_position(pr_form, pr_textbox).Y + pr_textbox.Height);
            if (i_h > i_max)
            {
                i_h = Math.Max(i_max, 0);
            }

            l_size = new Size();
            l_size = TextRenderer.MeasureText(pr_listbox.Text, pr_listbox.Font);

            // Equal minimum, maximum and current sizes fix both the list and the control to
            // exactly this width and height.
            pr_listbox.MinimumSize = new Size(width: i_w, height: i_h);
            pr_listbox.MaximumSize = new Size(width: i_w, height: i_h);
            pr_listbox.Size = new Size(width: i_w, height: i_h);

            this.MinimumSize = new Size(
            width: i_w,
            height: i_h);

            this.MaximumSize = new Size(
                width: i_w,
                height: i_h);

            this.Size = new Size(
                width: i_w,
                height: i_h);

            //Listbox Position
            l_position = new Point();
            l_position = pr_v_aktuelle_position(pr_form, pr_textbox);

            // The control's top-left corner is aligned with the text box's left edge and sits at
            // its bottom edge.
            this.Location = new Point(x: l_position.X,
                                          y: (l_position.Y + pr_textbox.Height));

            #endregion

            //Focus innerhalb Listbox
            pr_listbox.Focus();
        }


        #endregion
        #region Ereignisse


        /// <summary>
        /// Any button other than left is ignored. This handler serves both MouseClick and
        /// MouseDoubleClick.
        /// </summary>
        private void pr_v_pr_listbox_mouse_double_click(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            pr_v_datenuebernahme_und_schliessen();
        }

        /// <summary>
        /// Acts on key release, so the key press itself has already reached the list. Other keys
        /// fall through unchanged.
        /// </summary>
        private void pr_v_pr_listbox_key_up(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pr_v_datenuebernahme_und_schliessen();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                p_v_schliessen();
            }
            else if (e.KeyCode == Keys.PageUp)
            {
                p_v_schliessen();
            }
        }
        #endregion

        #region private

        #region aktuelle_Position

        /// <summary>
        /// Adds up Top and Left of the control and of each parent until it reaches l_form, giving
        /// an offset within the form's client area. For example, a text box at (10, 5) inside a
        /// panel at (20, 30) yields (30, 35).
        /// </summary>
        private Point pr_v_aktuelle_position(Form l_form, object sender)
        {
            Control l_control = null;
            Int32 i_top = 0;
            Int32 i_left = 0;

            l_control = null;
            l_control = (sender as Control);

            while (l_control != l_form)
            {
                i_top = (i_top + l_control.Top);
                i_left = (i_left + l_control.Left);
                l_control = l_control.Parent;
            }

            l_control = null;

            return new Point(x: i_left, y: i_top);
        }

        #endregion
        #region Schaltflaechen

        private void pr_v_datenuebernahme_und_schliessen()
        {
            // Convert.ToString turns a missing selection into an empty string, so the text box is
            // cleared in that case.
            pr_textbox.Text = Convert.ToString(pr_listbox.SelectedItem);
            // Puts the caret at the start with nothing selected.
            pr_textbox.Select(start: 0, length: 0);
            p_v_schliessen();
        }

        /// <summary>
        /// Hiding comes first, so the list leaves the screen even when Dispose throws, because any
        /// such exception is swallowed.
        /// </summary>
        internal void p_v_schliessen()
        {
            this.Hide();

            try
            {
                this.Dispose();
            }
            catch
            {
            }
        }

        #endregion

        #endregion

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uc_listbox";
            this.Size = new System.Drawing.Size(152, 54);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
