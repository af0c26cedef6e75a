using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ns_gartaria.Properties;

namespace ns_gartaria
{
    public partial class frm_lizenz : Form
    {
        #region private Steuerelemente
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox grb_meldung;
        private GroupBox grb_rechner_code;
        private TableLayoutPanel tlp_buttons;
        private Button btn_abbrechen;
        private Button btn_ok;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBox tb_rechner_code;
        private TableLayoutPanel tableLayoutPanel4;
        private RichTextBox rtb_meldung;
        private GroupBox grb_lizenz_code;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox tb_lizenz_code;
        #endregion private Steuerelemente

        private string pr_zur_lizenzanfrage { get; set; }

        private IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.grb_meldung = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.rtb_meldung = new RichTextBox();
            this.grb_rechner_code = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tb_rechner_code = new TextBox();
            this.grb_lizenz_code = new GroupBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tb_lizenz_code = new TextBox();
            this.tlp_buttons = new TableLayoutPanel();
            this.btn_abbrechen = new Button();
            this.btn_ok = new Button();

            this.tableLayoutPanel1.SuspendLayout();
            this.grb_meldung.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grb_rechner_code.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grb_lizenz_code.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tlp_buttons.SuspendLayout();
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

            this.tableLayoutPanel1.Controls.Add(this.grb_meldung, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.grb_rechner_code, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.grb_lizenz_code, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tlp_buttons, 1, 5);

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(314, 231);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grb_meldung
            // 
            this.grb_meldung.AutoSize = true;
            this.grb_meldung.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grb_meldung.Controls.Add(this.tableLayoutPanel4);
            this.grb_meldung.Dock = DockStyle.Fill;
            this.grb_meldung.Location = new Point(11, 11);
            this.grb_meldung.Margin = new Padding(1);
            this.grb_meldung.Name = "grb_meldung";
            this.grb_meldung.Size = new Size(292, 47);
            this.grb_meldung.TabIndex = 4;
            this.grb_meldung.TabStop = false;
            this.grb_meldung.Text = "Meldung";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.BackColor = Color.White;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.rtb_meldung, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new Padding(1);
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new Size(286, 28);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // rtb_meldung
            // 
            this.rtb_meldung.BackColor = Color.White;
            this.rtb_meldung.BorderStyle = BorderStyle.None;
            this.rtb_meldung.Dock = DockStyle.Fill;
            this.rtb_meldung.Location = new Point(4, 4);
            this.rtb_meldung.Name = "rtb_meldung";
            this.rtb_meldung.Size = new Size(278, 20);
            this.rtb_meldung.TabIndex = 0;
            this.rtb_meldung.Text = "";
            // 
            // grb_rechner_code
            // 
            this.grb_rechner_code.AutoSize = true;
            this.grb_rechner_code.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grb_rechner_code.Controls.Add(this.tableLayoutPanel3);
            this.grb_rechner_code.Dock = DockStyle.Fill;
            this.grb_rechner_code.Location = new Point(11, 62);
            this.grb_rechner_code.Margin = new Padding(1, 3, 1, 1);
            this.grb_rechner_code.Name = "grb_rechner_code";
            this.grb_rechner_code.Size = new Size(292, 43);
            this.grb_rechner_code.TabIndex = 3;
            this.grb_rechner_code.TabStop = false;
            this.grb_rechner_code.Text = "Rechner Code";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.BackColor = Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tb_rechner_code, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new Padding(1, 3, 1, 1);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new Size(286, 24);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tb_rechner_code
            // 
            this.tb_rechner_code.BackColor = Color.White;
            this.tb_rechner_code.BorderStyle = BorderStyle.None;
            this.tb_rechner_code.Dock = DockStyle.Fill;
            this.tb_rechner_code.Location = new Point(2, 4);
            this.tb_rechner_code.Margin = new Padding(1);
            this.tb_rechner_code.MinimumSize = new Size(0, 18);
            this.tb_rechner_code.Multiline = true;
            this.tb_rechner_code.Name = "tb_rechner_code";
            this.tb_rechner_code.Size = new Size(282, 18);
            this.tb_rechner_code.TabIndex = 2;
            this.tb_rechner_code.WordWrap = false;
            // 
            // grb_lizenz_code
            // 
            this.grb_lizenz_code.AutoSize = true;
            this.grb_lizenz_code.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grb_lizenz_code.Controls.Add(this.tableLayoutPanel5);
            this.grb_lizenz_code.Dock = DockStyle.Fill;
            this.grb_lizenz_code.Location = new Point(11, 109);
            this.grb_lizenz_code.Margin = new Padding(1, 3, 1, 1);
            this.grb_lizenz_code.Name = "grb_lizenz_code";
            this.grb_lizenz_code.Size = new Size(292, 43);
            this.grb_lizenz_code.TabIndex = 5;
            this.grb_lizenz_code.TabStop = false;
            this.grb_lizenz_code.Text = "Lizenz Code";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.BackColor = Color.Transparent;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.tb_lizenz_code, 0, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Padding = new Padding(1, 3, 1, 1);
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.Size = new Size(286, 24);
            this.tableLayoutPanel5.TabIndex = 6;
            // 
            // tb_lizenz_code
            // 
            this.tb_lizenz_code.BackColor = Color.White;
            this.tb_lizenz_code.BorderStyle = BorderStyle.None;
            this.tb_lizenz_code.Dock = DockStyle.Fill;
            this.tb_lizenz_code.Location = new Point(2, 4);
            this.tb_lizenz_code.Margin = new Padding(1);
            this.tb_lizenz_code.MinimumSize = new Size(0, 18);
            this.tb_lizenz_code.Multiline = true;
            this.tb_lizenz_code.Name = "tb_lizenz_code";
            this.tb_lizenz_code.Size = new Size(282, 18);
            this.tb_lizenz_code.TabIndex = 0;
            this.tb_lizenz_code.WordWrap = false;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 3;
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_abbrechen, 2, 0);
            this.tlp_buttons.Controls.Add(this.btn_ok, 1, 0);
            this.tlp_buttons.Dock = DockStyle.Fill;
            this.tlp_buttons.Location = new Point(13, 189);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new RowStyle());
            this.tlp_buttons.Size = new Size(288, 29);
            this.tlp_buttons.TabIndex = 0;
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.AutoSize = true;
            this.btn_abbrechen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_abbrechen.Dock = DockStyle.Fill;
            this.btn_abbrechen.Location = new Point(200, 3);
            this.btn_abbrechen.MinimumSize = new Size(85, 0);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new Size(85, 23);
            this.btn_abbrechen.TabIndex = 0;
            this.btn_abbrechen.Text = "Abbrechnen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = DockStyle.Fill;
            this.btn_ok.Location = new Point(109, 3);
            this.btn_ok.MinimumSize = new Size(85, 0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(85, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = true;

            // 
            // frm_lizenz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(314, 231);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new Size(330, 270);
            this.Name = "frm_lizenz";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "frm_lizenz";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grb_meldung.ResumeLayout(false);
            this.grb_meldung.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.grb_rechner_code.ResumeLayout(false);
            this.grb_rechner_code.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grb_lizenz_code.ResumeLayout(false);
            this.grb_lizenz_code.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
