namespace ns_gartaria
{
    public partial class frm_schnellansicht
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.lbl_meldung = new System.Windows.Forms.Label();
            this.spc_dgv = new System.Windows.Forms.SplitContainer();
            this.dgv_spalten = new ns_bits_controls.GridControl();
            this.dgv_daten = new ns_bits_controls.GridControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_dgv)).BeginInit();
            this.spc_dgv.Panel1.SuspendLayout();
            this.spc_dgv.Panel2.SuspendLayout();
            this.spc_dgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_spalten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_daten)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.spc_dgv, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 262);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_meldung, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(13, 220);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(258, 29);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(187, 3);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(68, 23);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Schliessen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // lbl_meldung
            // 
            this.lbl_meldung.AutoSize = true;
            this.lbl_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung.Location = new System.Drawing.Point(3, 3);
            this.lbl_meldung.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_meldung.Name = "lbl_meldung";
            this.lbl_meldung.Size = new System.Drawing.Size(173, 23);
            this.lbl_meldung.TabIndex = 1;
            this.lbl_meldung.Text = "Meldung";
            this.lbl_meldung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spc_dgv
            // 
            this.spc_dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_dgv.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc_dgv.Location = new System.Drawing.Point(13, 13);
            this.spc_dgv.Name = "spc_dgv";
            // 
            // spc_dgv.Panel1
            // 
            this.spc_dgv.Panel1.Controls.Add(this.dgv_spalten);
            // 
            // spc_dgv.Panel2
            // 
            this.spc_dgv.Panel2.Controls.Add(this.dgv_daten);
            this.spc_dgv.Size = new System.Drawing.Size(258, 201);
            this.spc_dgv.SplitterDistance = 132;
            this.spc_dgv.TabIndex = 1;
            // 
            // dgv_spalten
            // 
            this.dgv_spalten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_spalten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_spalten.Location = new System.Drawing.Point(0, 0);
            this.dgv_spalten.Name = "dgv_spalten";
            this.dgv_spalten.Size = new System.Drawing.Size(132, 201);
            this.dgv_spalten.TabIndex = 0;
            // 
            // dgv_daten
            // 
            this.dgv_daten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_daten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_daten.Location = new System.Drawing.Point(0, 0);
            this.dgv_daten.Name = "dgv_daten";
            this.dgv_daten.Size = new System.Drawing.Size(122, 201);
            this.dgv_daten.TabIndex = 0;
            // 
            // frm_schnellansicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frm_schnellansicht";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "frm_schnellansicht";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.spc_dgv.Panel1.ResumeLayout(false);
            this.spc_dgv.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_dgv)).EndInit();
            this.spc_dgv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_spalten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_daten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_beenden;
        private ns_bits_controls.GridControl dgv_spalten;
        private ns_bits_controls.GridControl dgv_daten;
        private System.Windows.Forms.Label lbl_meldung;
        private System.Windows.Forms.SplitContainer spc_dgv;
    }
}
