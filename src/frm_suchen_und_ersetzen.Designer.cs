namespace ns_gartaria
{
    partial class frm_suchen_und_ersetzen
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_suchen_nach = new System.Windows.Forms.Label();
            this.tb_suchen_nach = new System.Windows.Forms.TextBox();
            this.lbl_ersetzen_durch = new System.Windows.Forms.Label();
            this.tb_ersetzen_durch = new System.Windows.Forms.TextBox();
            this.btn_naechstes_suchen = new System.Windows.Forms.Button();
            this.btn_naechstes_ersetzen = new System.Windows.Forms.Button();
            this.btn_alle_ersetzen = new System.Windows.Forms.Button();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.tlp_main.SuspendLayout();
            this.tlp_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.ColumnCount = 3;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_main.Controls.Add(this.lbl_suchen_nach, 0, 0);
            this.tlp_main.Controls.Add(this.tb_suchen_nach, 1, 0);
            this.tlp_main.Controls.Add(this.lbl_ersetzen_durch, 0, 1);
            this.tlp_main.Controls.Add(this.tb_ersetzen_durch, 1, 1);
            this.tlp_main.Controls.Add(this.tlp_buttons, 0, 2);
            this.tlp_main.SetColumnSpan(this.tlp_buttons, 3);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.Padding = new System.Windows.Forms.Padding(6);
            this.tlp_main.RowCount = 4;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Size = new System.Drawing.Size(440, 108);
            this.tlp_main.TabIndex = 0;
            // 
            // lbl_suchen_nach
            // 
            this.lbl_suchen_nach.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_suchen_nach.AutoSize = true;
            this.lbl_suchen_nach.Location = new System.Drawing.Point(9, 13);
            this.lbl_suchen_nach.Name = "lbl_suchen_nach";
            this.lbl_suchen_nach.Size = new System.Drawing.Size(110, 13);
            this.lbl_suchen_nach.TabIndex = 1;
            this.lbl_suchen_nach.Text = "Suchen nach:";
            // 
            // tb_suchen_nach
            // 
            this.tb_suchen_nach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_suchen_nach.Location = new System.Drawing.Point(140, 9);
            this.tb_suchen_nach.Name = "tb_suchen_nach";
            this.tb_suchen_nach.Size = new System.Drawing.Size(250, 20);
            this.tb_suchen_nach.TabIndex = 2;
            // 
            // lbl_ersetzen_durch
            // 
            this.lbl_ersetzen_durch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_ersetzen_durch.AutoSize = true;
            this.lbl_ersetzen_durch.Location = new System.Drawing.Point(9, 40);
            this.lbl_ersetzen_durch.Name = "lbl_ersetzen_durch";
            this.lbl_ersetzen_durch.Size = new System.Drawing.Size(110, 13);
            this.lbl_ersetzen_durch.TabIndex = 3;
            this.lbl_ersetzen_durch.Text = "Ersetzen durch:";
            // 
            // tb_ersetzen_durch
            // 
            this.tb_ersetzen_durch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_ersetzen_durch.Location = new System.Drawing.Point(140, 36);
            this.tb_ersetzen_durch.Name = "tb_ersetzen_durch";
            this.tb_ersetzen_durch.Size = new System.Drawing.Size(250, 20);
            this.tb_ersetzen_durch.TabIndex = 4;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 5;
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_naechstes_suchen, 1, 0);
            this.tlp_buttons.Controls.Add(this.btn_naechstes_ersetzen, 2, 0);
            this.tlp_buttons.Controls.Add(this.btn_alle_ersetzen, 3, 0);
            this.tlp_buttons.Controls.Add(this.btn_beenden, 4, 0);
            this.tlp_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_buttons.Location = new System.Drawing.Point(9, 60);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(422, 31);
            this.tlp_buttons.TabIndex = 5;
            // 
            // btn_naechstes_suchen
            // 
            this.btn_naechstes_suchen.AutoSize = true;
            this.btn_naechstes_suchen.Location = new System.Drawing.Point(38, 3);
            this.btn_naechstes_suchen.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_naechstes_suchen.Name = "btn_naechstes_suchen";
            this.btn_naechstes_suchen.Size = new System.Drawing.Size(90, 25);
            this.btn_naechstes_suchen.TabIndex = 6;
            this.btn_naechstes_suchen.Text = "Weitersuchen";
            this.btn_naechstes_suchen.UseVisualStyleBackColor = true;
            // 
            // btn_naechstes_ersetzen
            // 
            this.btn_naechstes_ersetzen.AutoSize = true;
            this.btn_naechstes_ersetzen.Location = new System.Drawing.Point(134, 3);
            this.btn_naechstes_ersetzen.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_naechstes_ersetzen.Name = "btn_naechstes_ersetzen";
            this.btn_naechstes_ersetzen.Size = new System.Drawing.Size(90, 25);
            this.btn_naechstes_ersetzen.TabIndex = 7;
            this.btn_naechstes_ersetzen.Text = "Ersetzen";
            this.btn_naechstes_ersetzen.UseVisualStyleBackColor = true;
            // 
            // btn_alle_ersetzen
            // 
            this.btn_alle_ersetzen.AutoSize = true;
            this.btn_alle_ersetzen.Location = new System.Drawing.Point(230, 3);
            this.btn_alle_ersetzen.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_alle_ersetzen.Name = "btn_alle_ersetzen";
            this.btn_alle_ersetzen.Size = new System.Drawing.Size(90, 25);
            this.btn_alle_ersetzen.TabIndex = 8;
            this.btn_alle_ersetzen.Text = "Alle ersetzen";
            this.btn_alle_ersetzen.UseVisualStyleBackColor = true;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.Location = new System.Drawing.Point(326, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(90, 25);
            this.btn_beenden.TabIndex = 9;
            this.btn_beenden.Text = "Schließen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // frm_suchen_und_ersetzen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 108);
            this.Controls.Add(this.tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(456, 147);
            this.Name = "frm_suchen_und_ersetzen";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Text = "GartaRia - Suchen und Ersetzen";
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.TableLayoutPanel tlp_buttons;
        private System.Windows.Forms.Label lbl_suchen_nach;
        private System.Windows.Forms.TextBox tb_suchen_nach;
        private System.Windows.Forms.Label lbl_ersetzen_durch;
        private System.Windows.Forms.TextBox tb_ersetzen_durch;
        private System.Windows.Forms.Button btn_naechstes_suchen;
        private System.Windows.Forms.Button btn_naechstes_ersetzen;
        private System.Windows.Forms.Button btn_alle_ersetzen;
        private System.Windows.Forms.Button btn_beenden;
    }
}
