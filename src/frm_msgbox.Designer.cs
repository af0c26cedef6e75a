namespace ns_gartaria
{
    partial class frm_msgbox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code zur Unterstützung des Designers

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbo_symbol = new System.Windows.Forms.PictureBox();
            this.lbl_anzeigetext = new System.Windows.Forms.Label();
            this.tb_anzeigetext = new System.Windows.Forms.TextBox();
            this.rtb_anzeigetext = new System.Windows.Forms.RichTextBox();
            this.pgb_fortschritt = new System.Windows.Forms.ProgressBar();
            this.tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_nein = new System.Windows.Forms.Button();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbo_symbol)).BeginInit();
            this.tlp_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.pbo_symbol, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_anzeigetext, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_anzeigetext, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.rtb_anzeigetext, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pgb_fortschritt, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tlp_buttons, 1, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 120);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pbo_symbol
            // 
            this.pbo_symbol.InitialImage = null;
            this.pbo_symbol.Location = new System.Drawing.Point(13, 13);
            this.pbo_symbol.MinimumSize = new System.Drawing.Size(32, 32);
            this.pbo_symbol.Name = "pbo_symbol";
            this.tableLayoutPanel1.SetRowSpan(this.pbo_symbol, 3);
            this.pbo_symbol.Size = new System.Drawing.Size(32, 32);
            this.pbo_symbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbo_symbol.TabIndex = 0;
            this.pbo_symbol.TabStop = false;
            // 
            // lbl_anzeigetext
            // 
            this.lbl_anzeigetext.AutoSize = true;
            this.lbl_anzeigetext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anzeigetext.Location = new System.Drawing.Point(56, 15);
            this.lbl_anzeigetext.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_anzeigetext.MinimumSize = new System.Drawing.Size(230, 0);
            this.lbl_anzeigetext.Name = "lbl_anzeigetext";
            this.lbl_anzeigetext.Size = new System.Drawing.Size(238, 15);
            this.lbl_anzeigetext.TabIndex = 1;
            this.lbl_anzeigetext.Text = "lbl_anzeigetext";
            // 
            // tb_anzeigetext
            // 
            this.tb_anzeigetext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_anzeigetext.Location = new System.Drawing.Point(56, 40);
            this.tb_anzeigetext.Margin = new System.Windows.Forms.Padding(5);
            this.tb_anzeigetext.Multiline = true;
            this.tb_anzeigetext.Name = "tb_anzeigetext";
            this.tb_anzeigetext.ReadOnly = true;
            this.tb_anzeigetext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_anzeigetext.Size = new System.Drawing.Size(238, 40);
            this.tb_anzeigetext.TabIndex = 2;
            this.tb_anzeigetext.TabStop = false;
            // 
            // rtb_anzeigetext
            // 
            this.rtb_anzeigetext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_anzeigetext.Location = new System.Drawing.Point(56, 90);
            this.rtb_anzeigetext.Margin = new System.Windows.Forms.Padding(5);
            this.rtb_anzeigetext.Name = "rtb_anzeigetext";
            this.rtb_anzeigetext.ReadOnly = true;
            this.rtb_anzeigetext.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtb_anzeigetext.Size = new System.Drawing.Size(238, 40);
            this.rtb_anzeigetext.TabIndex = 3;
            this.rtb_anzeigetext.TabStop = false;
            this.rtb_anzeigetext.Text = "";
            // 
            // pgb_fortschritt
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pgb_fortschritt, 2);
            this.pgb_fortschritt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgb_fortschritt.Location = new System.Drawing.Point(13, 140);
            this.pgb_fortschritt.Name = "pgb_fortschritt";
            this.pgb_fortschritt.Size = new System.Drawing.Size(283, 15);
            this.pgb_fortschritt.TabIndex = 4;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tlp_buttons, 2);
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_ok, 1, 0);
            this.tlp_buttons.Controls.Add(this.btn_nein, 2, 0);
            this.tlp_buttons.Controls.Add(this.btn_beenden, 3, 0);
            this.tlp_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_buttons.Location = new System.Drawing.Point(10, 80);
            this.tlp_buttons.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(289, 30);
            this.tlp_buttons.TabIndex = 5;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(34, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 24);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_nein
            // 
            this.btn_nein.AutoSize = true;
            this.btn_nein.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_nein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_nein.Location = new System.Drawing.Point(120, 3);
            this.btn_nein.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_nein.Name = "btn_nein";
            this.btn_nein.Size = new System.Drawing.Size(80, 24);
            this.btn_nein.TabIndex = 2;
            this.btn_nein.Text = "Nein";
            this.btn_nein.UseVisualStyleBackColor = true;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(206, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(80, 24);
            this.btn_beenden.TabIndex = 3;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // frm_msgbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(309, 120);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(325, 100);
            this.Name = "frm_msgbox";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frm_msgbox";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbo_symbol)).EndInit();
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pbo_symbol;
        private System.Windows.Forms.Label lbl_anzeigetext;
        private System.Windows.Forms.TextBox tb_anzeigetext;
        private System.Windows.Forms.RichTextBox rtb_anzeigetext;
        private System.Windows.Forms.ProgressBar pgb_fortschritt;
        private System.Windows.Forms.TableLayoutPanel tlp_buttons;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_nein;
        private System.Windows.Forms.Button btn_beenden;
    }
}
