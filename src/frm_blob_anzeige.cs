/*
 * A resizable window that shows one binary field in five tabs: rich text, ASCII text, hex, HTML in
 * a web browser, and an image. It never loads data itself; the caller fills the child controls
 * through the internal properties such as RichText, AsciiText and p_tb_hex. The constructor adds
 * the form to the global window list. p_f_initialisieren stores the database object, and Load then
 * adds the form to that database's window list. FormClosing removes it from both lists. Call
 * p_f_initialisieren before the form is shown, or the database registration in Load is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ns_gartaria.Properties;
#pragma warning disable RCS1090, U2U1526, U2U1528
namespace ns_gartaria
{
    //---
    internal class frm_blob_anzeige : Form
    {
        //---

        //---
        #region "controls"

        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Holds the close button in its second, auto-sized column, while the first column takes
        /// 100 percent of the width, so the button sits at the right edge.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private Button btn_beenden;
        private TabControl tabControl1;
        private TabPage tp_ritch_text;
        private TabPage tp_image;
        /// <summary>
        /// The caller fills this box through RichText, and its TextChanged event is wired to
        /// pr_v_tb_ritch_text_changed.
        /// </summary>
        private RichTextBox rtb;
        private PictureBox pb_image;
        private TabPage tp_ascii;
        private TabPage tp_hex;
        private TextBox tb_ascii;
        private TabPage tp_html;
        private TextBox tb_hex;
        /// <summary>
        /// The HTML tab's browser, reached from outside through p_tb_web_browser.
        /// </summary>
        private WebBrowser tb_web_browser;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null unless other code
        /// sets it, and Dispose then skips it.
        /// </summary>
        private IContainer components = null;

        #endregion "controls"

        //---
        #region "globale variable"

        #region "mit controls verbundene variable"

        //---
        internal RichTextBox RichText { get { return rtb; } }
        //---
        internal PictureBox p_pb_image { get { return pb_image; } }
        //---
        internal TextBox  AsciiText { get { return tb_ascii; } }
        //---
        internal TabPage HtmlTabPage { get { return tp_html; } }
        //---
        internal TextBox p_tb_hex { get { return tb_hex; } }
        //---
        internal WebBrowser p_tb_web_browser { get { return tb_web_browser; } }
        //---
        internal string p_frm_titel { get; set; } = null;
        #endregion "mit controls verbundene variable"

        //---
        #region "standard variable"

        //---
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
        #endregion "standard variable"

        #endregion "globale variable"

        //---

        //---
        #region "konstruktor - destruktor"

        //---
        internal frm_blob_anzeige()
        {
            cls_startwerte.p_v_default();

            // Doppelpuffering einschalten.
            this.DoubleBuffered = true;

            // Must run before the event wiring below, because btn_beenden and rtb are null until
            // the designer code creates them.
            InitializeComponent();

            // This registration is undone in pr_v_schliessen_aktionen, which runs on
            // FormClosing and on Dispose.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);
            //---
            Load += pr_v_frm_load;
            //---
            Shown += pr_v_frm_shown;
            //---
            FormClosing += pr_v_frm_closing;
            //---
            FormClosed += pr_v_frm_closed;
            //---
            btn_beenden.Click += pr_v_btn_beenden_click;
            //---
            rtb.TextChanged += pr_v_tb_ritch_text_changed;
            //---

            //---
            this.DialogResult = DialogResult.Cancel;
            //---

            //---
            Icon = Resources.fBb_06_256x256_ico;
        }

        //---
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                pr_v_schliessen_aktionen();
            }
            base.Dispose(disposing);
        }

        //---
        #endregion "konstruktor - destruktor"

        //---

        //---
        #region "eigene funktionen"

        //---
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank)
        {
            // Each for loop here runs at most once, because the counter starts at 1 and continues
            // only while it equals i_y, which is 1 or 0. A break leaves such a block early. If
            // l_fb_datenbank is null, the first block sets the global stop flag from
            // cls_stop.p_f_err, and i_i passes the step number 1 into the message. If the flag is
            // true after that block, i_y becomes 0. The second loop then starts with 1 != 0 and
            // never runs, so f stays false. The flag is global, so a true value left from earlier
            // also skips the assignment, even for a non-null argument.
            cls_startwerte.p_v_default();

            //---
            bool f = default;

            //---
            int i_i = 0;

            //---
            byte i_pb = 0;

            //---
            byte i_y = 0;

            //---
            byte i_e = 0;

            //---
            f = false;

            //---
            #region "1. prüfen"

            //---
            i_y = 1;

            //---
            for (i_e = 1; i_e == i_y; i_e += 1)
            {
                //---
                i_i += 1;

                //---
                if (l_fb_datenbank == null)
                {
                    //---
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + i_i);
                }

                //---
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    //---
                    break;
                }

                //---
            }

            //---
            i_e = 0;

            //---
            #endregion "1. prüfen"

            //---
            #region "2. variable festlegen"

            //---
            if (cls_statics.p_eigenschaften.p_stop)
            {
                //---
                i_y = 0;
            }

            //---
            for (i_pb = 1; i_pb == i_y; i_pb += 1)
            {
                //---
                pr_fb_datenbank = null;
                // Load and pr_v_schliessen_aktionen use this reference to add the form to, and
                // remove it from, the database's p_liste_fenster.
                pr_fb_datenbank = l_fb_datenbank;
                // The method returns true only when this line is reached, meaning the database
                // object was stored.
                f = true;

                //---
            }

            //---
            i_pb = 0;
            #endregion "2. variable festlegen"

            //---
            return f;
        }

        //---
        #endregion "eigene funktionen"

        //---

        //---
        #region "standard ereignisse"

        //---
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            // Title precedence: p_frm_titel if it is non-empty, else the program title if it is
            // non-empty, else the designer text set in InitializeComponent.
            cls_startwerte.p_v_default();

            //---
            #region "ggf. titel festlegen"

            //---
            // ist ein fenstertitel vorgegeben worden?
            if (!string.IsNullOrEmpty(this.p_frm_titel))
            {
                //---
                this.Text = this.p_frm_titel;
            }
            else
            {
                //---
                // ist ein programmtitel vorgegeben worden?
                if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    //---
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }
            }

            #endregion "ggf. titel festlegen"

            //---
            #region "fb-datenbank ab ref fenster hinzufügen"

            //---
            if (pr_fb_datenbank != null)
            {
                //---
                pr_fb_datenbank.p_liste_fenster.Add(this);
            }

            #endregion "fb-datenbank ab ref fenster hinzufügen"

        }

        //---
        private void pr_v_frm_shown(object sender, EventArgs e)
        {

        }

        //---
        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            // FormClosing fires for every way of closing, such as the button or the title-bar
            // close box, so the list cleanup runs on each path.
            cls_startwerte.p_v_default();

            //---
            pr_v_schliessen_aktionen();
        }
        //---
        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {

        }

        //---
        #endregion "standard ereignisse"

        //---

        //---
        #region "ereignisse der controls"

        //---
        /// <summary>
        /// wird aufgerufen beim betätigen der taste btn_beenden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            // Sets DialogResult to Cancel before closing. If Close throws, the counter value 1
            // goes to cls_try to mark the step reached.
            cls_startwerte.p_v_default();

            //---
            int i_i = 0;

            //---
            this.DialogResult = DialogResult.Cancel;

            //---
            try
            {
                //---
                i_i += 1;

                //---
                Close();

                //---
            }
            //---
            catch (System.Exception i_err)
            {
                //---
                cls_try.p_f_err(i_err, true, true, false, $"{i_i}");
            }
        }

        //---
        private void pr_v_tb_ritch_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            //---
            string l_ritch_text = rtb.Rtf;
        }

        //---
        #endregion "ereignisse der controls"

        //---

        //---
        #region "weitere aktions-sub's"
        //---

        //---
        private void pr_v_schliessen_aktionen()
        {
            // The null check matches the one in Load. When no database was stored, only the global
            // list entry from the constructor is removed.
            cls_startwerte.p_v_default();

            //---
            #region "fb-datenbank ab ref fenster entfernen"

            //---
            if (pr_fb_datenbank != null)
            {
                //---
                pr_fb_datenbank.p_liste_fenster.Remove(this);
            }

            #endregion "fb-datenbank ab ref fenster entfernen"

            //---
            #region "fenster aus liste gelöschte fenster entfernen"

            //---
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
            #endregion "fenster aus liste gelöschte fenster entfernen"

        }

        #endregion "weitere aktions-sub's"

        //---
        #region "designer"

        //---
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btn_beenden = new Button();
            this.tabControl1 = new TabControl();
            this.tp_ritch_text = new TabPage();
            this.rtb = new RichTextBox();
            this.tp_ascii = new TabPage();
            this.tb_ascii = new TextBox();
            this.tp_hex = new TabPage();
            this.tb_hex = new TextBox();
            this.tp_html = new TabPage();
            this.tb_web_browser = new WebBrowser();
            this.tp_image = new TabPage();
            this.pb_image = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tp_ritch_text.SuspendLayout();
            this.tp_ascii.SuspendLayout();
            this.tp_hex.SuspendLayout();
            this.tp_html.SuspendLayout();
            this.tp_image.SuspendLayout();
            ((ISupportInitialize)(this.pb_image)).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(284, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(13, 220);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(258, 29);
            this.tableLayoutPanel2.TabIndex = 0;
            //
            // btn_beenden
            //
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = DockStyle.Fill;
            this.btn_beenden.Location = new Point(175, 3);
            this.btn_beenden.MinimumSize = new Size(80, 0);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new Size(80, 23);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Schliessen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tp_ritch_text);
            this.tabControl1.Controls.Add(this.tp_ascii);
            this.tabControl1.Controls.Add(this.tp_hex);
            this.tabControl1.Controls.Add(this.tp_html);
            this.tabControl1.Controls.Add(this.tp_image);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(13, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(258, 196);
            this.tabControl1.TabIndex = 1;
            //
            // tp_ritch_text
            //
            this.tp_ritch_text.Controls.Add(this.rtb);
            this.tp_ritch_text.Location = new Point(4, 22);
            this.tp_ritch_text.Name = "tp_ritch_text";
            this.tp_ritch_text.Padding = new Padding(3);
            this.tp_ritch_text.Size = new Size(250, 170);
            this.tp_ritch_text.TabIndex = 0;
            this.tp_ritch_text.Text = "Ritch Text";
            this.tp_ritch_text.UseVisualStyleBackColor = true;
            //
            // rtb
            //
            this.rtb.Dock = DockStyle.Fill;
            this.rtb.Location = new Point(3, 3);
            this.rtb.Name = "tb_ritch";
            this.rtb.Size = new Size(244, 164);
            this.rtb.TabIndex = 0;
            this.rtb.Text = "";
            this.rtb.WordWrap = false;
            //
            // tp_ascii
            //
            this.tp_ascii.Controls.Add(this.tb_ascii);
            this.tp_ascii.Location = new Point(4, 22);
            this.tp_ascii.Name = "tp_ascii";
            this.tp_ascii.Size = new Size(250, 170);
            this.tp_ascii.TabIndex = 2;
            this.tp_ascii.Text = "ASCII";
            this.tp_ascii.UseVisualStyleBackColor = true;
            //
            // tb_ascii
            //
            this.tb_ascii.Dock = DockStyle.Fill;
            this.tb_ascii.Location = new Point(0, 0);
            this.tb_ascii.Multiline = true;
            this.tb_ascii.Name = "tb_ascii";
            this.tb_ascii.Size = new Size(250, 170);
            this.tb_ascii.TabIndex = 0;
            this.tb_ascii.WordWrap = false;
            //
            // tp_hex
            //
            this.tp_hex.Controls.Add(this.tb_hex);
            this.tp_hex.Location = new Point(4, 22);
            this.tp_hex.Name = "tp_hex";
            this.tp_hex.Size = new Size(250, 170);
            this.tp_hex.TabIndex = 3;
            this.tp_hex.Text = "HEX";
            this.tp_hex.UseVisualStyleBackColor = true;
            //
            // tb_hex
            //
            this.tb_hex.Dock = DockStyle.Fill;
            this.tb_hex.Location = new Point(0, 0);
            this.tb_hex.Multiline = true;
            this.tb_hex.Name = "tb_hex";
            this.tb_hex.Size = new Size(250, 170);
            this.tb_hex.TabIndex = 0;
            this.tb_hex.WordWrap = false;
            //
            // tp_html
            //
            this.tp_html.Controls.Add(this.tb_web_browser);
            this.tp_html.Location = new Point(4, 22);
            this.tp_html.Name = "tp_html";
            this.tp_html.Size = new Size(250, 170);
            this.tp_html.TabIndex = 4;
            this.tp_html.Text = "HTML";
            this.tp_html.UseVisualStyleBackColor = true;
            //
            // tb_web_browser
            //
            this.tb_web_browser.Dock = DockStyle.Fill;
            this.tb_web_browser.Location = new Point(0, 0);
            this.tb_web_browser.MinimumSize = new Size(20, 20);
            this.tb_web_browser.Name = "tb_web_browser";
            this.tb_web_browser.Size = new Size(250, 170);
            this.tb_web_browser.TabIndex = 0;
            //
            // tp_image
            //
            this.tp_image.Controls.Add(this.pb_image);
            this.tp_image.Location = new Point(4, 22);
            this.tp_image.Name = "tp_image";
            this.tp_image.Padding = new Padding(3);
            this.tp_image.Size = new Size(250, 170);
            this.tp_image.TabIndex = 1;
            this.tp_image.Text = "Image";
            this.tp_image.UseVisualStyleBackColor = true;
            //
            // pb_image
            //
            this.pb_image.Dock = DockStyle.Fill;
            this.pb_image.Location = new Point(3, 3);
            this.pb_image.Name = "pb_image";
            this.pb_image.Size = new Size(244, 164);
            this.pb_image.TabIndex = 0;
            this.pb_image.TabStop = false;
            //
            // frm_blob_anzeige
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 262);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new Size(300, 300);
            this.Name = "frm_blob_anzeige";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "frm_blob_anzeige";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tp_ritch_text.ResumeLayout(false);
            this.tp_ascii.ResumeLayout(false);
            this.tp_ascii.PerformLayout();
            this.tp_hex.ResumeLayout(false);
            this.tp_hex.PerformLayout();
            this.tp_html.ResumeLayout(false);
            this.tp_image.ResumeLayout(false);
            ((ISupportInitialize)(this.pb_image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion "designer"

        //---
    } // class frm_blob_anzeige
} // namespace ns_gartaria
