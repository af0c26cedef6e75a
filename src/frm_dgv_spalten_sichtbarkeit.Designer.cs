namespace ns_gartaria {
    partial class frm_dgv_spalten_sichtbarkeit {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.clb_spalten = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_meldung = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_alle = new System.Windows.Forms.Button();
            this.btn_keine = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.clb_spalten, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_meldung, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(204, 262);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // clb_spalten
            // 
            this.clb_spalten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_spalten.FormattingEnabled = true;
            this.clb_spalten.Location = new System.Drawing.Point(13, 39);
            this.clb_spalten.Name = "clb_spalten";
            this.clb_spalten.Size = new System.Drawing.Size(178, 160);
            this.clb_spalten.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_ok, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(11, 222);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(182, 29);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(101, 3);
            this.btn_beenden.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(80, 23);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(15, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "Übernehmen";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // lbl_meldung
            // 
            this.lbl_meldung.AutoSize = true;
            this.lbl_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung.ForeColor = System.Drawing.Color.Blue;
            this.lbl_meldung.Location = new System.Drawing.Point(13, 205);
            this.lbl_meldung.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_meldung.Name = "lbl_meldung";
            this.lbl_meldung.Size = new System.Drawing.Size(178, 13);
            this.lbl_meldung.TabIndex = 2;
            this.lbl_meldung.Text = "Meldung";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btn_alle, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_keine, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(11, 6);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(182, 29);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // btn_alle
            // 
            this.btn_alle.AutoSize = true;
            this.btn_alle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_alle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_alle.Location = new System.Drawing.Point(1, 3);
            this.btn_alle.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.btn_alle.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_alle.Name = "btn_alle";
            this.btn_alle.Size = new System.Drawing.Size(80, 23);
            this.btn_alle.TabIndex = 3;
            this.btn_alle.Text = "Alle";
            this.btn_alle.UseVisualStyleBackColor = true;
            // 
            // btn_keine
            // 
            this.btn_keine.AutoSize = true;
            this.btn_keine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_keine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_keine.Location = new System.Drawing.Point(87, 3);
            this.btn_keine.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_keine.Name = "btn_keine";
            this.btn_keine.Size = new System.Drawing.Size(80, 23);
            this.btn_keine.TabIndex = 2;
            this.btn_keine.Text = "Keine";
            this.btn_keine.UseVisualStyleBackColor = true;
            // 
            // frm_dgv_spalten_sichtbarkeit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 262);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(220, 300);
            this.Name = "frm_dgv_spalten_sichtbarkeit";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "frm_dgv_spalten_sichtbarkeit";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckedListBox clb_spalten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_beenden;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_keine;
        private System.Windows.Forms.Button btn_alle;
        private System.Windows.Forms.Label lbl_meldung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
