/*
 * Shows a popup list that builds its ListBox only when the control's Load event fires, fills it
 * from the given data source and sizes itself to the text box's width and to at most a capped
 * number of rows. It then places itself directly below the text box, using the text box's offset
 * within the form. A left click or Enter writes the selected item into the text box; Escape or
 * Page Up closes without writing. Either way, closing hides the control, detaches it and disposes
 * it, so each opening needs a new instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    public class uc_listbox_intern : UserControl
    {
        /// <summary>
        /// Stays null until Load runs, so members that touch it fail before the control has loaded.
        /// </summary>
        private ListBox pr_listbox { get; set; } = null;
        private Form pr_form { get; set; } = null;
        private TextBox pr_textbox { get; set; } = null;
        private object pr_dataSource { get; set; } = null;
        /// <summary>
        /// Upper limit on rows used for the height; with zero the height is only the list's top and
        /// bottom margins.
        /// </summary>
        private int pr_max_sichtbare_items { get; set; } = 0;
        private IContainer components = null;

        public uc_listbox_intern(
            Form l_form,
            TextBox l_textbox,
            object l_dataSource,
            int l_max_sichtbare_items
        )
        {
            cls_startwerte.p_v_default();
            DoubleBuffered = true; 
            InitializeComponent();
            this.Load += this.pr_v_frm_load;
            pr_form = null;
            pr_form = l_form;
            pr_textbox = null;
            pr_textbox = l_textbox;
            pr_dataSource = null;
            pr_dataSource = l_dataSource;
            pr_max_sichtbare_items = 0;
            pr_max_sichtbare_items = l_max_sichtbare_items;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoSize = true;
            Padding = new Padding(0);
            Margin = new Padding(0);
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            Size groesse_text;
            Point location = new Point();
            List<string> dataSource_String = null;
            int anzahl_sichtbare_items = 0;
            int breite = 0;
            int hoehe = 0;
            pr_listbox = null;
            pr_listbox = new ListBox();
            Controls.Add(pr_listbox);
            pr_listbox.MouseDoubleClick += this.pr_v_pr_listbox_mouse_double_click;
            pr_listbox.KeyUp += this.pr_v_pr_listbox_key_up;
            // A single left click is routed to the same handler, so one click already takes the
            // value and closes the list.
            pr_listbox.MouseClick += this.pr_v_pr_listbox_mouse_double_click;
            // Without this the ListBox would snap its height to whole rows instead of keeping the
            // computed height.
            pr_listbox.IntegralHeight = false;
            pr_listbox.Location = new Point(0, 0);
            pr_listbox.Dock = DockStyle.Fill;
            pr_listbox.BorderStyle = BorderStyle.FixedSingle;
            pr_listbox.Font = pr_textbox.Font;
            // Types are matched exactly, so a subclass or any other type leaves DataSource unset
            // and the list empty; a null source throws here.
            if (pr_dataSource.GetType() == typeof(List<string>))
            {
                pr_listbox.DataSource = pr_dataSource;
            }
            else if (pr_dataSource.GetType() == typeof(List<int>))
            {
                pr_listbox.DataSource = pr_dataSource;
            }
            else if (pr_dataSource.GetType() == typeof(List<FirebirdSql.Data.FirebirdClient.FbServerType>))
            {
                pr_listbox.DataSource = pr_dataSource;
            }
            else if (pr_dataSource.GetType() == typeof(string[]))
            {
                pr_listbox.DataSource = pr_dataSource;
            }
            else if(pr_dataSource.GetType() == typeof(Dictionary<fb_enum.fb_version?, string>))
            {
                // Only the dictionary values are listed, in enumeration order, so the text box
                // later receives the string value and never the key.
                dataSource_String = null;
                dataSource_String = new List<string>();
                foreach (KeyValuePair<fb_enum.fb_version?, string> item in (Dictionary<fb_enum.fb_version?, string>)pr_dataSource)
                {
                    dataSource_String.Add(item.Value);
                }
                pr_listbox.DataSource = dataSource_String;
            }
            anzahl_sichtbare_items = 0;
            anzahl_sichtbare_items = pr_listbox.Items.Count;
            // Example: 12 items with a cap of 8 gives 8 rows; with ItemHeight 13 and margins of 3
            // each, the height is 8*13+3+3 = 110. Items beyond the cap are reached by scrolling.
            if (anzahl_sichtbare_items > pr_max_sichtbare_items)
            {
                anzahl_sichtbare_items = pr_max_sichtbare_items;
            }
            breite = 0;
            breite = pr_textbox.Width;
            hoehe = 0;
            hoehe = (anzahl_sichtbare_items * pr_listbox.ItemHeight) + pr_listbox.Margin.Top
                    + pr_listbox.Margin.Bottom;
            groesse_text = new Size();
            groesse_text = TextRenderer.MeasureText(pr_listbox.Text, pr_listbox.Font);
            // Minimum and maximum are both pinned to the same size so docking and AutoSize cannot
            // resize the list or the control.
            pr_listbox.MinimumSize = new Size(breite, hoehe);
            pr_listbox.MaximumSize = new Size(breite, hoehe);
            pr_listbox.Size = new Size(breite, hoehe);
            MinimumSize = new Size(breite, hoehe);
            MaximumSize = new Size(breite, hoehe);
            Size = new Size(breite, hoehe);
            location = new Point();
            location = pr_v_aktuelle_position(pr_form, pr_textbox);
            // Location is relative to this control's parent, so the popup lines up only when it
            // sits directly on pr_form; adding the text box height puts its top edge at the text
            // box's bottom edge.
            Location = new Point(location.X, location.Y + pr_textbox.Height);
            pr_listbox.Focus();
        }

        private void pr_v_pr_listbox_mouse_double_click(object sender, MouseEventArgs e)
        {
            cls_startwerte.p_v_default();
            // Right and middle clicks are ignored and leave the list open.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            pr_v_datenuebernahme_und_schliessen();
        }

        private void pr_v_pr_listbox_key_up(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();
            // Handled on KeyUp, so the key's down event has already reached the list; Keys.Prior
            // is Page Up.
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
        /// Adds up Left and Top of each control, walking up the parent chain until l_form is
        /// reached; the form's own location is not added. Example: a text box at (10,5) inside a
        /// panel at (20,40) on the form gives (30,45). If sender is not inside l_form, the walk
        /// hits null and throws.
        /// </summary>
        private Point pr_v_aktuelle_position(Form l_form, object sender)
        {
            cls_startwerte.p_v_default();
            Control los = null;
            int y = 0;
            int x = 0;
            los = null;
            los = sender as Control;
            while (los != l_form)
            {
                y += los.Top;
                x += los.Left;
                los = los.Parent;
            }
            los = null;
            return new Point(x, y);
        }

        private void pr_v_datenuebernahme_und_schliessen()
        {
            cls_startwerte.p_v_default();
            // Convert.ToString turns a null selection into an empty string, so with nothing
            // selected the text box is cleared.
            pr_textbox.Text = System.Convert.ToString(pr_listbox.SelectedItem);
            // Moves the caret to the start and leaves no text highlighted.
            pr_textbox.Select(0, 0);
            p_v_schliessen();
        }

        /// <summary>
        /// Closes the popup for good: it is hidden, removed from the form's controls when it is a
        /// direct child, then disposed, and any exception from Dispose is swallowed.
        /// </summary>
        internal void p_v_schliessen()
        {
            cls_startwerte.p_v_default();
            this.Hide();
            if (this.ParentForm != null)
            {
                if (this.ParentForm.Controls.Contains(this))
                {
                    this.ParentForm.Controls.Remove(this);
                }
            }
            try
            {
                Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Needs Load to have run; before that pr_listbox is null and this throws.
        /// </summary>
        internal void p_v_clear_selection()
        {
            cls_startwerte.p_v_default();
            pr_listbox.SelectedItem = null;
            pr_listbox.ClearSelected();
            pr_listbox.SelectedIndex = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 152x54 size set here is only a starting value; Load replaces it with the computed
        /// size.
        /// </summary>
        private void InitializeComponent()
      {
          this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uc_listbox";
            this.Size = new System.Drawing.Size(152, 54);
          this.ResumeLayout(false);
      }
    }
}
