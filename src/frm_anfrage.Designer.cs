namespace ns_gartaria
{
    partial class frm_anfrage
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
            this.tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_ja_ok = new System.Windows.Forms.Button();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.btn_nein = new System.Windows.Forms.Button();
            this.btn_info = new System.Windows.Forms.Button();
            this.lbl_meldung = new System.Windows.Forms.Label();
            this.tb_eingabe = new System.Windows.Forms.TextBox();
            this.pbo_symbol = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlp_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbo_symbol)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.tlp_buttons, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_meldung, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_eingabe, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pbo_symbol, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 110);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 5;
            this.tableLayoutPanel1.SetColumnSpan(this.tlp_buttons, 2);
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_ja_ok, 2, 0);
            this.tlp_buttons.Controls.Add(this.btn_beenden, 4, 0);
            this.tlp_buttons.Controls.Add(this.btn_nein, 3, 0);
            this.tlp_buttons.Controls.Add(this.btn_info, 0, 0);
            this.tlp_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_buttons.Location = new System.Drawing.Point(10, 70);
            this.tlp_buttons.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(289, 30);
            this.tlp_buttons.TabIndex = 2;
            // 
            // btn_ja_ok
            // 
            this.btn_ja_ok.AutoSize = true;
            this.btn_ja_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ja_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ja_ok.Location = new System.Drawing.Point(34, 3);
            this.btn_ja_ok.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_ja_ok.Name = "btn_ja_ok";
            this.btn_ja_ok.Size = new System.Drawing.Size(80, 24);
            this.btn_ja_ok.TabIndex = 1;
            this.btn_ja_ok.Text = "Ja";
            this.btn_ja_ok.UseVisualStyleBackColor = true;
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
            this.btn_beenden.TabIndex = 2;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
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
            this.btn_nein.TabIndex = 3;
            this.btn_nein.Text = "Nein";
            this.btn_nein.UseVisualStyleBackColor = true;
            // 
            // btn_info
            // 
            this.btn_info.AutoSize = true;
            this.btn_info.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_info.FlatAppearance.BorderSize = 0;
            this.btn_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_info.Image = global::ns_gartaria.Properties.Resources.i_symbol_05_transparent;
            this.btn_info.Location = new System.Drawing.Point(0, 0);
            this.btn_info.Margin = new System.Windows.Forms.Padding(0);
            this.btn_info.MinimumSize = new System.Drawing.Size(23, 0);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new System.Drawing.Size(30, 30);
            this.btn_info.TabIndex = 4;
            this.btn_info.UseVisualStyleBackColor = true;
            // 
            // lbl_meldung
            // 
            this.lbl_meldung.AutoSize = true;
            this.lbl_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_meldung.Location = new System.Drawing.Point(46, 15);
            this.lbl_meldung.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_meldung.Name = "lbl_meldung";
            this.lbl_meldung.Size = new System.Drawing.Size(248, 15);
            this.lbl_meldung.TabIndex = 3;
            this.lbl_meldung.Text = "Meldung";
            // 
            // tb_eingabe
            // 
            this.tb_eingabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_eingabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_eingabe.Location = new System.Drawing.Point(46, 40);
            this.tb_eingabe.Margin = new System.Windows.Forms.Padding(5);
            this.tb_eingabe.Name = "tb_eingabe";
            this.tb_eingabe.Size = new System.Drawing.Size(248, 21);
            this.tb_eingabe.TabIndex = 4;
            this.tb_eingabe.Text = "tb_eingabe";
            this.tb_eingabe.WordWrap = false;
            // 
            // pbo_symbol
            // 
            this.pbo_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbo_symbol.InitialImage = null;
            this.pbo_symbol.Location = new System.Drawing.Point(13, 13);
            this.pbo_symbol.MinimumSize = new System.Drawing.Size(25, 25);
            this.pbo_symbol.Name = "pbo_symbol";
            this.tableLayoutPanel1.SetRowSpan(this.pbo_symbol, 2);
            this.pbo_symbol.Size = new System.Drawing.Size(25, 50);
            this.pbo_symbol.TabIndex = 5;
            this.pbo_symbol.TabStop = false;
            // 
            // frm_anfrage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(309, 110);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(325, 100);
            this.Name = "frm_anfrage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frm_anfrage";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbo_symbol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlp_buttons;
        private System.Windows.Forms.Button btn_ja_ok;
        private System.Windows.Forms.Button btn_beenden;
        private System.Windows.Forms.Button btn_nein;
        private System.Windows.Forms.Button btn_info;
        private System.Windows.Forms.Label lbl_meldung;
        private System.Windows.Forms.TextBox tb_eingabe;
        private System.Windows.Forms.PictureBox pbo_symbol;
    }
}
