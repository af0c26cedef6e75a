/*
 * Shows a small borderless, topmost window with a cycling progress bar and an optional caption,
 * kept centred on a parent form. The caller constructs it, calls p_f_initialisieren, then shows
 * it. Load starts a 200 ms timer whose ticks advance the bar, re-centre the window and poll a
 * local and a global stop flag. Shown and FormClosed set p_progress_bar_geoeffnet on the shared
 * cls_progress_bar so its holder can tell whether the window is open. Esc or either flag closes
 * the form through p_v_frm_close, which also takes it off the global window list it joined in the
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable InvertIf

namespace ns_gartaria;

#region starterTOOLSP
internal class frm_progress_bar : Form
{
    private TableLayoutPanel tableLayoutPanel1;
    private ProgressBar progressBar1;
    private Label lbl_titel_text;
    internal ProgressBar p_progressBar1
    {
        get
        {
            return progressBar1;
        }
    }
    private cls_progress_bar pr_progress_bar { get; set; } = null;
    private Form pr_frm_parent { get; set; } = null;
    private Timer pr_timer { get; set; } = null;
    private string pr_frm_titel_zeile { get; set; } = null;
    private int pr_prozent { get; set; } = 0;
    private System.ComponentModel.IContainer components = null;
    internal frm_progress_bar()
    {
        DoubleBuffered = true;
        InitializeComponent();

        // Globale Liste aller offenen Fenster.
        cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

        Load += this.pr_v_frm_load;
        Shown += this.pr_v_frm_shown;
        FormClosing += this.pr_v_frm_closing;
        FormClosed += this.pr_v_frm_closed;
        KeyDown += this.pr_v_frm_key_down;

        // Any close that sets no other result leaves Cancel as the dialog result.
        DialogResult = DialogResult.Cancel;
        Icon = ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
    }
    /// <summary>
    /// Only stores the three references and always returns true. It must run before the form is
    /// shown, because Shown, Tick and FormClosed dereference pr_progress_bar.
    /// </summary>
    internal bool p_f_initialisieren(cls_progress_bar l_progress_bar, Form l_frm_parent, string l_frm_titel_zeile)
    {
        var llb_retval = default(bool);
        llb_retval = false;
        pr_frm_parent = null;
        pr_frm_parent = l_frm_parent;
        pr_progress_bar = null;
        pr_progress_bar = l_progress_bar;
        pr_frm_titel_zeile = null;
        pr_frm_titel_zeile = l_frm_titel_zeile;
        llb_retval = true;
        return llb_retval;
    }

    private void pr_v_frm_load(object sender, EventArgs e)
    {
        Text = null;
        FormBorderStyle = FormBorderStyle.None;

        this.BackColor = Color.MediumTurquoise;

        if (!string.IsNullOrEmpty(pr_frm_titel_zeile))
        {
            lbl_titel_text.Text = pr_frm_titel_zeile;
            lbl_titel_text.Visible = true;
        }
        else
        {
            lbl_titel_text.Visible = false;
        }

        // A new timer is created on every Load. pr_v_frm_closing is the only place that stops and
        // disposes it.
        pr_timer = null;
        pr_timer = new Timer();
        pr_timer.Interval = 200;
        pr_timer.Tick += this.pr_v_timer_Tick;
        pr_timer.Start();
        TopMost = true;
        this.pr_v_position_berechnen();
    }
    private void pr_v_frm_shown(object sender, EventArgs e)
    {
        pr_progress_bar.p_progress_bar_geoeffnet = true;
        this.pr_v_position_berechnen();
    }
    private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
    {
        int n_ebene = 0;
        // The timer is stopped and released before the form goes away, so no Tick can touch the
        // closing form. Clearing the reference keeps a second closing pass from disposing it
        // twice.
        if (pr_timer != null)
        {
            pr_timer.Stop();
            try
            {
                n_ebene = unchecked(n_ebene + 1);
                pr_timer.Dispose();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", n_ebene));
            }

            pr_timer = null;
        }
    }

    private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
    {
        pr_progress_bar.p_progress_bar_geoeffnet = false;
    }

    private void pr_v_frm_key_down(object sender, KeyEventArgs e)
    {
        var li_Code = default(Keys);
        var li_KeyData = default(Keys);
        var li_Modifiers = default(Keys);
        int li_KeyValue = 0;
        li_Code = Keys.None;
        li_KeyData = Keys.None;
        li_Modifiers = Keys.None;
        li_KeyValue = 0;
        li_Code = e.KeyCode;
        li_KeyData = e.KeyData;
        li_Modifiers = e.Modifiers;
        li_KeyValue = e.KeyValue;
        if (li_KeyValue == (int)Keys.Escape) // Esc-Taste
        {
            this.p_v_frm_close();
        }
    }
    private void pr_v_timer_Tick(object sender, EventArgs e)
    {
        // The bar steps by 2 from 0: 98, 100, then 102, which is over 101 and wraps to 0. Value
        // therefore never leaves the bar's default 0..100 range.
        pr_prozent = unchecked(pr_prozent + 2);
        if (pr_prozent > 101)
        {
            pr_prozent = 0;
        }

        progressBar1.Value = pr_prozent;
        progressBar1.Refresh();
        this.pr_v_position_berechnen();
        // The controller's own flag stops this window. The global flag in cls_statics stops every
        // progress window at its next tick.
        if (pr_progress_bar.p_progress_bar_stop)
        {
            this.p_v_frm_close();
        }

        if (cls_statics.p_eigenschaften.p_progress_bar_stop)
        {
            this.p_v_frm_close();
        }
    }

    private void pr_v_position_berechnen()
    {
        if (pr_frm_parent is object)
        {
            // With the parent at (100,100), 400x300 in size, and this form 200x20, X = 100 + 200 -
            // 100 = 200 and Y = 100 + 150 - 10 = 240.
            Location = new System.Drawing.Point(pr_frm_parent.Location.X + pr_frm_parent.Width / 2 - this.Width / 2, pr_frm_parent.Location.Y + pr_frm_parent.Height / 2 - this.Height / 2);
        }

        this.BringToFront();
        this.Refresh();
    }
    private void pr_v_frm_in_den_vordergrund()
    {
        try
        {
            IntPtr rH = NativeMethods.FindWindow(null, Text);
            NativeMethods.p_struct_frm_rechteck r = default;
            NativeMethods.GetWindowRect(rH, out r);
            NativeMethods.SetForegroundWindow(rH);
        }
        catch
        {
        }
    }
    /// <summary>
    /// The window is removed from the global list even when Close throws, after the error is
    /// reported.
    /// </summary>
    internal void p_v_frm_close()
    {
        int n_ebene = 0;
        try
        {
            n_ebene = unchecked(n_ebene + 1);
            // ShowDialog ends with a dialog result; Close is ignored by Mono while another modal window (the main window) is the active one
            if (Modal) DialogResult = DialogResult.Cancel; else Close();
        }
        catch (Exception ex)
        {
            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", n_ebene));
        }

        cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    /// <summary>
    /// A 3x4 table frames the content with 1-pixel absolute edge rows and columns. The caption sits
    /// in row 1 and the bar in row 2 of the stretching middle column. AutoSize with GrowAndShrink
    /// lets the caption widen the form, while MinimumSize keeps it at least 200x20.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel1 = new TableLayoutPanel();
        progressBar1 = new ProgressBar();
        lbl_titel_text = new Label();
        tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();

        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.BackColor = Color.Transparent;
        tableLayoutPanel1.ColumnCount = 3;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 1f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 1f));
        tableLayoutPanel1.Controls.Add(progressBar1, 1, 2);
        tableLayoutPanel1.Controls.Add(lbl_titel_text, 1, 1);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Margin = new Padding(1);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1f));
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1f));
        tableLayoutPanel1.Size = new Size(200, 20);
        tableLayoutPanel1.TabIndex = 1;

        progressBar1.Dock = DockStyle.Fill;
        progressBar1.Location = new System.Drawing.Point(2, 17);
        progressBar1.Margin = new Padding(1);
        progressBar1.Name = "progressBar1";
        progressBar1.Size = new Size(196, 16);
        progressBar1.TabIndex = 0;

        lbl_titel_text.AutoSize = true;
        lbl_titel_text.Dock = DockStyle.Fill;
        lbl_titel_text.Location = new System.Drawing.Point(2, 2);
        lbl_titel_text.Margin = new Padding(1);
        lbl_titel_text.Name = "lbl_titel_text";
        lbl_titel_text.Size = new Size(196, 13);
        lbl_titel_text.TabIndex = 1;

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        ClientSize = new Size(200, 20);
        ControlBox = false;
        this.Controls.Add(tableLayoutPanel1);
        FormBorderStyle = FormBorderStyle.None;
        this.Margin = new Padding(2, 3, 2, 3);
        MaximizeBox = false;
        MinimizeBox = false;
        this.MinimumSize = new Size(200, 20);
        this.Name = "frm_progress_bar";
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
#endregion
