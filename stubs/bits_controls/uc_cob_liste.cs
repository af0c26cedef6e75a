// Stand-in for the maker's control library (ns_bits_controls), written from the program's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ns_bits_controls
{
    /// <summary>
    /// Combo box made of a text box and a list button. The button (or F4 / Alt+Down in the box)
    /// drops a list below the control with the entries of p_data_source, or the names of
    /// p_enum_type when there is no data source; clicking an entry or pressing Enter on it writes it
    /// into p_textbox. The text box also takes free input. The list lies on p_form (or, when that is
    /// null, on the form that holds the control) and shows at most p_max_anz_angezeigte_items rows
    /// at once (0: all).
    /// </summary>
    public class uc_cob_liste : UserControl
    {
        private readonly TextBox pr_textbox;
        private readonly pr_cls_listen_button pr_button;
        private readonly pr_cls_liste pr_liste;
        private bool pr_liste_durch_button_geschlossen = false;
        private bool pr_liste_offen_bei_mouse_down = false;

        public uc_cob_liste()
        {
            this.pr_textbox = new TextBox();
            this.pr_textbox.BorderStyle = BorderStyle.None;
            this.pr_textbox.Dock = DockStyle.Fill;
            this.pr_textbox.KeyDown += this.pr_v_textbox_key_down;

            this.pr_button = new pr_cls_listen_button();
            this.pr_button.Dock = DockStyle.Right;
            this.pr_button.Width = SystemInformation.VerticalScrollBarWidth;
            this.pr_button.TabStop = false;
            this.pr_button.MouseDown += this.pr_v_button_mouse_down;
            this.pr_button.Click += this.pr_v_button_click;

            // Fill first, then Right: docking runs from the last control added.
            this.Controls.Add(this.pr_textbox);
            this.Controls.Add(this.pr_button);

            this.pr_liste = new pr_cls_liste();
            this.pr_liste.Visible = false;
            this.pr_liste.IntegralHeight = false;
            this.pr_liste.TabStop = false;
            this.pr_liste.MouseClick += this.pr_v_liste_mouse_click;
            this.pr_liste.KeyDown += this.pr_v_liste_key_down;
            this.pr_liste.LostFocus += this.pr_v_liste_lost_focus;
        }

        /// <summary> The text box; its Text is the chosen or typed value. </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextBox p_textbox
        {
            get { return this.pr_textbox; }
        }

        /// <summary>
        /// Entries of the list, any enumerable (e.g. List&lt;string&gt;); each entry shows as its
        /// text. Read anew each time the list drops, so later changes to the list show.
        /// </summary>
        [DefaultValue(null)]
        public object p_data_source { get; set; } = null;

        /// <summary> Enum whose names fill the list when p_data_source is null. </summary>
        [DefaultValue(null)]
        public Type p_enum_type { get; set; } = null;

        /// <summary> Form on which the list drops; null: the form that holds the control. </summary>
        [DefaultValue(null)]
        public Form p_form { get; set; } = null;

        /// <summary> Most rows the dropped list shows at once; 0 or less: all entries. </summary>
        [DefaultValue(0)]
        public int p_max_anz_angezeigte_items { get; set; } = 0;

        public Font p_schrift_textbox
        {
            get { return this.pr_textbox.Font; }
            set { this.pr_textbox.Font = value; }
        }

        public Color p_schrift_farbe_textbox
        {
            get { return this.pr_textbox.ForeColor; }
            set { this.pr_textbox.ForeColor = value; }
        }

        public Font p_schrift_liste
        {
            get { return this.pr_liste.Font; }
            set { this.pr_liste.Font = value; }
        }

        public Color p_schrift_farbe_liste
        {
            get { return this.pr_liste.ForeColor; }
            set { this.pr_liste.ForeColor = value; }
        }

        [DefaultValue(false)]
        public bool p_textbox_readonly
        {
            get { return this.pr_textbox.ReadOnly; }
            set { this.pr_textbox.ReadOnly = value; }
        }

        [DefaultValue(true)]
        public bool p_textbox_enabled
        {
            get { return this.pr_textbox.Enabled; }
            set { this.pr_textbox.Enabled = value; }
        }

        /// <summary> Whether the list button can be pressed; false: the list cannot drop. </summary>
        [DefaultValue(true)]
        public bool p_button_enabled
        {
            get { return this.pr_button.Enabled; }
            set { this.pr_button.Enabled = value; }
        }

        /// <summary> One line of text plus the button, within padding and border. </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int l_rahmen = 0;
            int l_hoehe = 0;

            if (this.BorderStyle == BorderStyle.FixedSingle) l_rahmen = 2;
            else if (this.BorderStyle == BorderStyle.Fixed3D) l_rahmen = 4;

            l_hoehe = Math.Max(this.pr_textbox.PreferredHeight, this.pr_textbox.Font.Height + 4);

            return new Size(this.pr_textbox.PreferredSize.Width + this.pr_button.Width + this.Padding.Horizontal + l_rahmen,
                            l_hoehe + this.Padding.Vertical + l_rahmen);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible == false) this.pr_v_liste_schliessen();
            base.OnVisibleChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // The list lies on a form, not in this control, so it is removed and freed here.
                if (this.pr_liste.Parent != null) this.pr_liste.Parent.Controls.Remove(this.pr_liste);
                this.pr_liste.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Notes whether the list was open when the button was pressed. Pressing the button takes
        /// the focus from the list, which closes it before this runs; that case counts as open too,
        /// so the click closes the list instead of opening it again.
        /// </summary>
        private void pr_v_button_mouse_down(object sender, MouseEventArgs e)
        {
            this.pr_liste_offen_bei_mouse_down = this.pr_liste.Visible || this.pr_liste_durch_button_geschlossen;
            this.pr_liste_durch_button_geschlossen = false;
        }

        private void pr_v_button_click(object sender, EventArgs e)
        {
            if (this.pr_liste_offen_bei_mouse_down == true) this.pr_v_liste_schliessen();
            else this.pr_v_liste_oeffnen();
            this.pr_liste_offen_bei_mouse_down = false;
        }

        private void pr_v_textbox_key_down(object sender, KeyEventArgs e)
        {
            if (this.pr_button.Enabled == false) return;
            if (e.KeyCode == Keys.F4 || (e.KeyCode == Keys.Down && e.Alt == true))
            {
                e.Handled = true;
                this.pr_v_liste_oeffnen();
            }
        }

        private void pr_v_liste_mouse_click(object sender, MouseEventArgs e)
        {
            int l_index = this.pr_liste.IndexFromPoint(e.Location);
            if (l_index < 0) return;
            this.pr_v_eintrag_uebernehmen(l_index);
        }

        private void pr_v_liste_key_down(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                if (this.pr_liste.SelectedIndex >= 0) this.pr_v_eintrag_uebernehmen(this.pr_liste.SelectedIndex);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                this.pr_v_liste_schliessen();
                this.pr_textbox.Focus();
            }
        }

        private void pr_v_liste_lost_focus(object sender, EventArgs e)
        {
            if (this.pr_liste.Visible == false) return;
            this.pr_liste_durch_button_geschlossen = (Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left
                && this.pr_button.RectangleToScreen(this.pr_button.ClientRectangle).Contains(Control.MousePosition);
            this.pr_v_liste_schliessen();
        }

        private void pr_v_eintrag_uebernehmen(int l_index)
        {
            this.pr_textbox.Text = Convert.ToString(this.pr_liste.Items[l_index]);
            this.pr_v_liste_schliessen();
            this.pr_textbox.Focus();
            this.pr_textbox.SelectAll();
        }

        private void pr_v_liste_fuellen()
        {
            this.pr_liste.BeginUpdate();
            this.pr_liste.Items.Clear();

            if (this.p_data_source is string)
            {
                this.pr_liste.Items.Add(this.p_data_source);
            }
            else if (this.p_data_source is IEnumerable)
            {
                foreach (object l_eintrag in (IEnumerable)this.p_data_source)
                {
                    if (l_eintrag != null) this.pr_liste.Items.Add(Convert.ToString(l_eintrag));
                }
            }
            else if (this.p_data_source == null && this.p_enum_type != null && this.p_enum_type.IsEnum == true)
            {
                foreach (string l_name in Enum.GetNames(this.p_enum_type)) this.pr_liste.Items.Add(l_name);
            }

            this.pr_liste.EndUpdate();
        }

        private void pr_v_liste_oeffnen()
        {
            Form l_form = null;
            Point l_position;
            int l_anz_zeilen = 0;
            int l_hoehe = 0;
            int l_platz_unten = 0;
            int l_platz_oben = 0;

            l_form = this.p_form ?? this.FindForm();
            if (l_form == null || this.Parent == null) return;

            this.pr_v_liste_fuellen();
            if (this.pr_liste.Items.Count == 0) return;

            if (this.pr_liste.Parent != l_form)
            {
                if (this.pr_liste.Parent != null) this.pr_liste.Parent.Controls.Remove(this.pr_liste);
                l_form.Controls.Add(this.pr_liste);
            }

            // Lower left corner of this control, in the form's client coordinates.
            l_position = l_form.PointToClient(this.Parent.PointToScreen(new Point(this.Left, this.Bottom)));

            l_anz_zeilen = this.pr_liste.Items.Count;
            if (this.p_max_anz_angezeigte_items > 0 && l_anz_zeilen > this.p_max_anz_angezeigte_items) l_anz_zeilen = this.p_max_anz_angezeigte_items;
            l_hoehe = l_anz_zeilen * this.pr_liste.ItemHeight + (this.pr_liste.Height - this.pr_liste.ClientSize.Height);

            // Drops below the control; above it only when there is more room there.
            l_platz_unten = l_form.ClientSize.Height - l_position.Y;
            l_platz_oben = l_position.Y - this.Height;
            if (l_hoehe > l_platz_unten && l_platz_oben > l_platz_unten)
            {
                l_hoehe = Math.Min(l_hoehe, l_platz_oben);
                l_position.Y = l_platz_oben - l_hoehe;
            }
            else
            {
                l_hoehe = Math.Min(l_hoehe, l_platz_unten);
            }

            this.pr_liste.SetBounds(l_position.X, l_position.Y, this.Width, l_hoehe);
            this.pr_liste.SelectedIndex = this.pr_liste.FindStringExact(this.pr_textbox.Text);
            this.pr_liste.Visible = true;
            this.pr_liste.BringToFront();
            this.pr_liste.Focus();
        }

        private void pr_v_liste_schliessen()
        {
            if (this.pr_liste.Visible == true) this.pr_liste.Visible = false;
        }

        /// <summary> List button drawn as a combo box arrow. </summary>
        private class pr_cls_listen_button : Button
        {
            private bool pr_gedrueckt = false;

            protected override void OnMouseDown(MouseEventArgs mevent)
            {
                this.pr_gedrueckt = true;
                this.Invalidate();
                base.OnMouseDown(mevent);
            }

            protected override void OnMouseUp(MouseEventArgs mevent)
            {
                this.pr_gedrueckt = false;
                this.Invalidate();
                base.OnMouseUp(mevent);
            }

            protected override void OnPaint(PaintEventArgs pevent)
            {
                ButtonState l_zustand = ButtonState.Normal;

                if (this.Enabled == false) l_zustand = ButtonState.Inactive;
                else if (this.pr_gedrueckt == true) l_zustand = ButtonState.Pushed;

                ControlPaint.DrawComboButton(pevent.Graphics, this.ClientRectangle, l_zustand);
            }
        }

        /// <summary> List that receives Enter and Escape itself instead of the form. </summary>
        private class pr_cls_liste : ListBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                if (keyData == Keys.Enter || keyData == Keys.Escape) return true;
                return base.IsInputKey(keyData);
            }
        }
    }
}
