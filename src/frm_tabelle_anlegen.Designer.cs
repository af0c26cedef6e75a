namespace ns_gartaria
{
    partial class frm_tabelle_anlegen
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
            this.lbl_fb_tabelle_name = new System.Windows.Forms.Label();
            this.tb_fb_tabelle_name = new System.Windows.Forms.TextBox();
            this.lbl_spalte_erstellen = new System.Windows.Forms.Label();
            this.cb_spalte_erstellen = new System.Windows.Forms.CheckBox();
            this.lbl_fb_spalte_name = new System.Windows.Forms.Label();
            this.tb_fb_spalte_name = new System.Windows.Forms.TextBox();
            this.lbl_fb_daten_typ = new System.Windows.Forms.Label();
            this.tb_fb_daten_typ = new System.Windows.Forms.TextBox();
            this.btn_fb_daten_typ = new System.Windows.Forms.Button();
            this.lbl_fb_primary_key = new System.Windows.Forms.Label();
            this.cb_fb_primary_key = new System.Windows.Forms.CheckBox();
            this.lbl_fb_auto_inkrement = new System.Windows.Forms.Label();
            this.cb_fb_auto_inkrement = new System.Windows.Forms.CheckBox();
            this.lbl_fb_allow_dbnull = new System.Windows.Forms.Label();
            this.cb_fb_allow_dbnull = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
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
            this.tlp_main.Controls.Add(this.lbl_fb_tabelle_name, 0, 0);
            this.tlp_main.Controls.Add(this.tb_fb_tabelle_name, 1, 0);
            this.tlp_main.Controls.Add(this.lbl_spalte_erstellen, 0, 1);
            this.tlp_main.Controls.Add(this.cb_spalte_erstellen, 1, 1);
            this.tlp_main.Controls.Add(this.lbl_fb_spalte_name, 0, 2);
            this.tlp_main.Controls.Add(this.tb_fb_spalte_name, 1, 2);
            this.tlp_main.Controls.Add(this.lbl_fb_daten_typ, 0, 3);
            this.tlp_main.Controls.Add(this.tb_fb_daten_typ, 1, 3);
            this.tlp_main.Controls.Add(this.btn_fb_daten_typ, 2, 3);
            this.tlp_main.Controls.Add(this.lbl_fb_primary_key, 0, 4);
            this.tlp_main.Controls.Add(this.cb_fb_primary_key, 1, 4);
            this.tlp_main.Controls.Add(this.lbl_fb_auto_inkrement, 0, 5);
            this.tlp_main.Controls.Add(this.cb_fb_auto_inkrement, 1, 5);
            this.tlp_main.Controls.Add(this.lbl_fb_allow_dbnull, 0, 6);
            this.tlp_main.Controls.Add(this.cb_fb_allow_dbnull, 1, 6);
            this.tlp_main.Controls.Add(this.tlp_buttons, 0, 7);
            this.tlp_main.SetColumnSpan(this.tlp_buttons, 3);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.Padding = new System.Windows.Forms.Padding(6);
            this.tlp_main.RowCount = 9;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Size = new System.Drawing.Size(420, 238);
            this.tlp_main.TabIndex = 0;
            // 
            // lbl_fb_tabelle_name
            // 
            this.lbl_fb_tabelle_name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_tabelle_name.AutoSize = true;
            this.lbl_fb_tabelle_name.Location = new System.Drawing.Point(9, 13);
            this.lbl_fb_tabelle_name.Name = "lbl_fb_tabelle_name";
            this.lbl_fb_tabelle_name.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_tabelle_name.TabIndex = 1;
            this.lbl_fb_tabelle_name.Text = "Tabellenname:";
            // 
            // tb_fb_tabelle_name
            // 
            this.tb_fb_tabelle_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_tabelle_name.Location = new System.Drawing.Point(140, 9);
            this.tb_fb_tabelle_name.Name = "tb_fb_tabelle_name";
            this.tb_fb_tabelle_name.Size = new System.Drawing.Size(230, 20);
            this.tb_fb_tabelle_name.TabIndex = 2;
            // 
            // lbl_spalte_erstellen
            // 
            this.lbl_spalte_erstellen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_spalte_erstellen.AutoSize = true;
            this.lbl_spalte_erstellen.Location = new System.Drawing.Point(9, 40);
            this.lbl_spalte_erstellen.Name = "lbl_spalte_erstellen";
            this.lbl_spalte_erstellen.Size = new System.Drawing.Size(110, 13);
            this.lbl_spalte_erstellen.TabIndex = 3;
            this.lbl_spalte_erstellen.Text = "Erste Spalte anlegen:";
            // 
            // cb_spalte_erstellen
            // 
            this.cb_spalte_erstellen.AutoSize = true;
            this.cb_spalte_erstellen.Location = new System.Drawing.Point(140, 38);
            this.cb_spalte_erstellen.Name = "cb_spalte_erstellen";
            this.cb_spalte_erstellen.Size = new System.Drawing.Size(15, 14);
            this.cb_spalte_erstellen.TabIndex = 4;
            this.cb_spalte_erstellen.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_spalte_name
            // 
            this.lbl_fb_spalte_name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_spalte_name.AutoSize = true;
            this.lbl_fb_spalte_name.Location = new System.Drawing.Point(9, 67);
            this.lbl_fb_spalte_name.Name = "lbl_fb_spalte_name";
            this.lbl_fb_spalte_name.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_spalte_name.TabIndex = 5;
            this.lbl_fb_spalte_name.Text = "Spaltenname:";
            // 
            // tb_fb_spalte_name
            // 
            this.tb_fb_spalte_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_spalte_name.Location = new System.Drawing.Point(140, 63);
            this.tb_fb_spalte_name.Name = "tb_fb_spalte_name";
            this.tb_fb_spalte_name.Size = new System.Drawing.Size(230, 20);
            this.tb_fb_spalte_name.TabIndex = 6;
            // 
            // lbl_fb_daten_typ
            // 
            this.lbl_fb_daten_typ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_daten_typ.AutoSize = true;
            this.lbl_fb_daten_typ.Location = new System.Drawing.Point(9, 94);
            this.lbl_fb_daten_typ.Name = "lbl_fb_daten_typ";
            this.lbl_fb_daten_typ.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_daten_typ.TabIndex = 7;
            this.lbl_fb_daten_typ.Text = "Datentyp:";
            // 
            // tb_fb_daten_typ
            // 
            this.tb_fb_daten_typ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_daten_typ.Location = new System.Drawing.Point(140, 90);
            this.tb_fb_daten_typ.Name = "tb_fb_daten_typ";
            this.tb_fb_daten_typ.ReadOnly = true;
            this.tb_fb_daten_typ.Size = new System.Drawing.Size(230, 20);
            this.tb_fb_daten_typ.TabIndex = 8;
            // 
            // btn_fb_daten_typ
            // 
            this.btn_fb_daten_typ.Location = new System.Drawing.Point(376, 89);
            this.btn_fb_daten_typ.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_daten_typ.Name = "btn_fb_daten_typ";
            this.btn_fb_daten_typ.Size = new System.Drawing.Size(26, 22);
            this.btn_fb_daten_typ.TabIndex = 9;
            this.btn_fb_daten_typ.Text = "▼";
            this.btn_fb_daten_typ.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_primary_key
            // 
            this.lbl_fb_primary_key.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_primary_key.AutoSize = true;
            this.lbl_fb_primary_key.Location = new System.Drawing.Point(9, 121);
            this.lbl_fb_primary_key.Name = "lbl_fb_primary_key";
            this.lbl_fb_primary_key.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_primary_key.TabIndex = 10;
            this.lbl_fb_primary_key.Text = "Primary Key:";
            // 
            // cb_fb_primary_key
            // 
            this.cb_fb_primary_key.AutoSize = true;
            this.cb_fb_primary_key.Location = new System.Drawing.Point(140, 119);
            this.cb_fb_primary_key.Name = "cb_fb_primary_key";
            this.cb_fb_primary_key.Size = new System.Drawing.Size(15, 14);
            this.cb_fb_primary_key.TabIndex = 11;
            this.cb_fb_primary_key.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_auto_inkrement
            // 
            this.lbl_fb_auto_inkrement.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_auto_inkrement.AutoSize = true;
            this.lbl_fb_auto_inkrement.Location = new System.Drawing.Point(9, 148);
            this.lbl_fb_auto_inkrement.Name = "lbl_fb_auto_inkrement";
            this.lbl_fb_auto_inkrement.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_auto_inkrement.TabIndex = 12;
            this.lbl_fb_auto_inkrement.Text = "Auto Inkrement:";
            // 
            // cb_fb_auto_inkrement
            // 
            this.cb_fb_auto_inkrement.AutoSize = true;
            this.cb_fb_auto_inkrement.Location = new System.Drawing.Point(140, 146);
            this.cb_fb_auto_inkrement.Name = "cb_fb_auto_inkrement";
            this.cb_fb_auto_inkrement.Size = new System.Drawing.Size(15, 14);
            this.cb_fb_auto_inkrement.TabIndex = 13;
            this.cb_fb_auto_inkrement.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_allow_dbnull
            // 
            this.lbl_fb_allow_dbnull.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_allow_dbnull.AutoSize = true;
            this.lbl_fb_allow_dbnull.Location = new System.Drawing.Point(9, 175);
            this.lbl_fb_allow_dbnull.Name = "lbl_fb_allow_dbnull";
            this.lbl_fb_allow_dbnull.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_allow_dbnull.TabIndex = 14;
            this.lbl_fb_allow_dbnull.Text = "NULL erlaubt:";
            // 
            // cb_fb_allow_dbnull
            // 
            this.cb_fb_allow_dbnull.AutoSize = true;
            this.cb_fb_allow_dbnull.Location = new System.Drawing.Point(140, 173);
            this.cb_fb_allow_dbnull.Name = "cb_fb_allow_dbnull";
            this.cb_fb_allow_dbnull.Size = new System.Drawing.Size(15, 14);
            this.cb_fb_allow_dbnull.TabIndex = 15;
            this.cb_fb_allow_dbnull.UseVisualStyleBackColor = true;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 3;
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_ok, 1, 0);
            this.tlp_buttons.Controls.Add(this.btn_beenden, 2, 0);
            this.tlp_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_buttons.Location = new System.Drawing.Point(9, 195);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(402, 31);
            this.tlp_buttons.TabIndex = 16;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(210, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 25);
            this.btn_ok.TabIndex = 17;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.Location = new System.Drawing.Point(306, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(90, 25);
            this.btn_beenden.TabIndex = 18;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // frm_tabelle_anlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 238);
            this.Controls.Add(this.tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(436, 277);
            this.Name = "frm_tabelle_anlegen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GartaRia - Neue Tabelle";
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.TableLayoutPanel tlp_buttons;
        private System.Windows.Forms.Label lbl_fb_tabelle_name;
        private System.Windows.Forms.TextBox tb_fb_tabelle_name;
        private System.Windows.Forms.Label lbl_spalte_erstellen;
        private System.Windows.Forms.CheckBox cb_spalte_erstellen;
        private System.Windows.Forms.Label lbl_fb_spalte_name;
        private System.Windows.Forms.TextBox tb_fb_spalte_name;
        private System.Windows.Forms.Label lbl_fb_daten_typ;
        private System.Windows.Forms.TextBox tb_fb_daten_typ;
        private System.Windows.Forms.Button btn_fb_daten_typ;
        private System.Windows.Forms.Label lbl_fb_primary_key;
        private System.Windows.Forms.CheckBox cb_fb_primary_key;
        private System.Windows.Forms.Label lbl_fb_auto_inkrement;
        private System.Windows.Forms.CheckBox cb_fb_auto_inkrement;
        private System.Windows.Forms.Label lbl_fb_allow_dbnull;
        private System.Windows.Forms.CheckBox cb_fb_allow_dbnull;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_beenden;
    }
}
