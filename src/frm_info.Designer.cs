namespace ns_gartaria
{
    partial class frm_info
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
            this.tb_meldung = new System.Windows.Forms.TextBox();
            this.btn_schliessen = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tb_meldung, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_schliessen, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 101);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tb_meldung
            // 
            this.tb_meldung.Location = new System.Drawing.Point(13, 13);
            this.tb_meldung.Multiline = true;
            this.tb_meldung.Name = "tb_meldung";
            this.tb_meldung.ReadOnly = true;
            this.tb_meldung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_meldung.Size = new System.Drawing.Size(258, 40);
            this.tb_meldung.TabIndex = 0;
            this.tb_meldung.TabStop = false;
            // 
            // btn_schliessen
            // 
            this.btn_schliessen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_schliessen.AutoSize = true;
            this.btn_schliessen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_schliessen.Location = new System.Drawing.Point(191, 62);
            this.btn_schliessen.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_schliessen.Name = "btn_schliessen";
            this.btn_schliessen.Size = new System.Drawing.Size(80, 24);
            this.btn_schliessen.TabIndex = 1;
            this.btn_schliessen.Text = "Schließen";
            this.btn_schliessen.UseVisualStyleBackColor = true;
            // 
            // frm_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 80);
            this.Name = "frm_info";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frm_info";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox tb_meldung;
        private System.Windows.Forms.Button btn_schliessen;
    }
}
