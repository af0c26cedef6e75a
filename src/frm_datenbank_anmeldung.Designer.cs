namespace ns_gartaria
{
partial class frm_datenbank_anmeldung
{
    private System.ComponentModel.IContainer components = null;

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
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.btn_ok = new System.Windows.Forms.Button();
        this.btn_beenden = new System.Windows.Forms.Button();
        this.btn_tastenkombinationen = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
        this.label1 = new System.Windows.Forms.Label();
        this.lbl_passwort = new System.Windows.Forms.Label();
        this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
        this.lbl_passwort_anzeigen = new System.Windows.Forms.Label();
        this.lbl_anwender_daten_speichern = new System.Windows.Forms.Label();
        this.cb_passwort_anzeigen = new System.Windows.Forms.CheckBox();
        this.cb_anwender_daten_speichern = new System.Windows.Forms.CheckBox();
        this.lbl_rolle = new System.Windows.Forms.Label();
        this.tb_name = new ns_bits_controls.uc_tb_name();
        this.tb_passwort = new ns_bits_controls.uc_tb_passwort();
        this.lbl_version = new System.Windows.Forms.Label();
        this.uc_cob_liste_version = new ns_bits_controls.uc_cob_liste();
        this.uc_cob_liste_rolle = new ns_bits_controls.uc_cob_liste();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.tableLayoutPanel3.SuspendLayout();
        this.tableLayoutPanel4.SuspendLayout();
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
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(388, 231);
        this.tableLayoutPanel1.TabIndex = 10;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.AutoSize = true;
        this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel2.ColumnCount = 4;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.Controls.Add(this.btn_ok, 2, 0);
        this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 3, 0);
        this.tableLayoutPanel2.Controls.Add(this.btn_tastenkombinationen, 0, 0);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(13, 188);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel2.Size = new System.Drawing.Size(362, 30);
        this.tableLayoutPanel2.TabIndex = 11;
        // 
        // btn_ok
        // 
        this.btn_ok.AutoSize = true;
        this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btn_ok.Location = new System.Drawing.Point(193, 3);
        this.btn_ok.MinimumSize = new System.Drawing.Size(80, 0);
        this.btn_ok.Name = "btn_ok";
        this.btn_ok.Size = new System.Drawing.Size(80, 24);
        this.btn_ok.TabIndex = 6;
        this.btn_ok.Text = "Ok";
        this.btn_ok.UseVisualStyleBackColor = true;
        // 
        // btn_beenden
        // 
        this.btn_beenden.AutoSize = true;
        this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btn_beenden.Location = new System.Drawing.Point(279, 3);
        this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 0);
        this.btn_beenden.Name = "btn_beenden";
        this.btn_beenden.Size = new System.Drawing.Size(80, 24);
        this.btn_beenden.TabIndex = 7;
        this.btn_beenden.Text = "Abbrechen";
        this.btn_beenden.UseVisualStyleBackColor = true;
        // 
        // btn_tastenkombinationen
        // 
        this.btn_tastenkombinationen.AutoSize = true;
        this.btn_tastenkombinationen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btn_tastenkombinationen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btn_tastenkombinationen.FlatAppearance.BorderSize = 0;
        this.btn_tastenkombinationen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btn_tastenkombinationen.Image = global::ns_gartaria.Properties.Resources.tastenkombinationen_06_transparent_png;
        this.btn_tastenkombinationen.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btn_tastenkombinationen.Location = new System.Drawing.Point(0, 0);
        this.btn_tastenkombinationen.Margin = new System.Windows.Forms.Padding(0);
        this.btn_tastenkombinationen.Name = "btn_tastenkombinationen";
        this.btn_tastenkombinationen.Size = new System.Drawing.Size(30, 30);
        this.btn_tastenkombinationen.TabIndex = 8;
        this.btn_tastenkombinationen.UseVisualStyleBackColor = true;
        // 
        // groupBox1
        // 
        this.groupBox1.AutoSize = true;
        this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.groupBox1.Controls.Add(this.tableLayoutPanel3);
        this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBox1.Location = new System.Drawing.Point(13, 8);
        this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(362, 174);
        this.groupBox1.TabIndex = 12;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Datenbank Anwender Daten";
        // 
        // tableLayoutPanel3
        // 
        this.tableLayoutPanel3.AutoSize = true;
        this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel3.ColumnCount = 2;
        this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel3.Controls.Add(this.label1, 0, 1);
        this.tableLayoutPanel3.Controls.Add(this.lbl_passwort, 0, 2);
        this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 4);
        this.tableLayoutPanel3.Controls.Add(this.lbl_rolle, 0, 3);
        this.tableLayoutPanel3.Controls.Add(this.tb_name, 1, 1);
        this.tableLayoutPanel3.Controls.Add(this.tb_passwort, 1, 2);
        this.tableLayoutPanel3.Controls.Add(this.lbl_version, 0, 0);
        this.tableLayoutPanel3.Controls.Add(this.uc_cob_liste_version, 1, 0);
        this.tableLayoutPanel3.Controls.Add(this.uc_cob_liste_rolle, 1, 3);
        this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
        this.tableLayoutPanel3.Name = "tableLayoutPanel3";
        this.tableLayoutPanel3.RowCount = 6;
        this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel3.Size = new System.Drawing.Size(356, 155);
        this.tableLayoutPanel3.TabIndex = 13;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label1.Location = new System.Drawing.Point(3, 30);
        this.label1.Margin = new System.Windows.Forms.Padding(3);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(53, 20);
        this.label1.TabIndex = 14;
        this.label1.Text = "Name:";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lbl_passwort
        // 
        this.lbl_passwort.AutoSize = true;
        this.lbl_passwort.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbl_passwort.Location = new System.Drawing.Point(3, 56);
        this.lbl_passwort.Margin = new System.Windows.Forms.Padding(3);
        this.lbl_passwort.Name = "lbl_passwort";
        this.lbl_passwort.Size = new System.Drawing.Size(53, 20);
        this.lbl_passwort.TabIndex = 15;
        this.lbl_passwort.Text = "Passwort:";
        this.lbl_passwort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tableLayoutPanel4
        // 
        this.tableLayoutPanel4.AutoSize = true;
        this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel4.ColumnCount = 5;
        this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 2);
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel4.Controls.Add(this.lbl_passwort_anzeigen, 1, 0);
        this.tableLayoutPanel4.Controls.Add(this.lbl_anwender_daten_speichern, 4, 0);
        this.tableLayoutPanel4.Controls.Add(this.cb_passwort_anzeigen, 0, 0);
        this.tableLayoutPanel4.Controls.Add(this.cb_anwender_daten_speichern, 3, 0);
        this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 109);
        this.tableLayoutPanel4.Name = "tableLayoutPanel4";
        this.tableLayoutPanel4.RowCount = 1;
        this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel4.Size = new System.Drawing.Size(350, 20);
        this.tableLayoutPanel4.TabIndex = 16;
        // 
        // lbl_passwort_anzeigen
        // 
        this.lbl_passwort_anzeigen.AutoSize = true;
        this.lbl_passwort_anzeigen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbl_passwort_anzeigen.Location = new System.Drawing.Point(19, 3);
        this.lbl_passwort_anzeigen.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
        this.lbl_passwort_anzeigen.Name = "lbl_passwort_anzeigen";
        this.lbl_passwort_anzeigen.Size = new System.Drawing.Size(96, 14);
        this.lbl_passwort_anzeigen.TabIndex = 17;
        this.lbl_passwort_anzeigen.Text = "Passwort anzeigen";
        // 
        // lbl_anwender_daten_speichern
        // 
        this.lbl_anwender_daten_speichern.AutoSize = true;
        this.lbl_anwender_daten_speichern.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbl_anwender_daten_speichern.Location = new System.Drawing.Point(142, 3);
        this.lbl_anwender_daten_speichern.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
        this.lbl_anwender_daten_speichern.Name = "lbl_anwender_daten_speichern";
        this.lbl_anwender_daten_speichern.Size = new System.Drawing.Size(205, 14);
        this.lbl_anwender_daten_speichern.TabIndex = 18;
        this.lbl_anwender_daten_speichern.Text = "Anwender Daten speichern";
        this.lbl_anwender_daten_speichern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cb_passwort_anzeigen
        // 
        this.cb_passwort_anzeigen.AutoSize = true;
        this.cb_passwort_anzeigen.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.cb_passwort_anzeigen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cb_passwort_anzeigen.Location = new System.Drawing.Point(3, 3);
        this.cb_passwort_anzeigen.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.cb_passwort_anzeigen.Name = "cb_passwort_anzeigen";
        this.cb_passwort_anzeigen.Size = new System.Drawing.Size(15, 14);
        this.cb_passwort_anzeigen.TabIndex = 4;
        this.cb_passwort_anzeigen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.cb_passwort_anzeigen.UseVisualStyleBackColor = true;
        // 
        // cb_anwender_daten_speichern
        // 
        this.cb_anwender_daten_speichern.AutoSize = true;
        this.cb_anwender_daten_speichern.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.cb_anwender_daten_speichern.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cb_anwender_daten_speichern.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.cb_anwender_daten_speichern.Location = new System.Drawing.Point(126, 3);
        this.cb_anwender_daten_speichern.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.cb_anwender_daten_speichern.Name = "cb_anwender_daten_speichern";
        this.cb_anwender_daten_speichern.Size = new System.Drawing.Size(15, 14);
        this.cb_anwender_daten_speichern.TabIndex = 5;
        this.cb_anwender_daten_speichern.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.cb_anwender_daten_speichern.UseVisualStyleBackColor = true;
        // 
        // lbl_rolle
        // 
        this.lbl_rolle.AutoSize = true;
        this.lbl_rolle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbl_rolle.Location = new System.Drawing.Point(3, 82);
        this.lbl_rolle.Margin = new System.Windows.Forms.Padding(3);
        this.lbl_rolle.Name = "lbl_rolle";
        this.lbl_rolle.Size = new System.Drawing.Size(53, 21);
        this.lbl_rolle.TabIndex = 19;
        this.lbl_rolle.Text = "Rolle:";
        this.lbl_rolle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tb_name
        // 
        this.tb_name.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tb_name.Location = new System.Drawing.Point(62, 30);
        this.tb_name.Name = "tb_name";
        this.tb_name.Size = new System.Drawing.Size(291, 20);
        this.tb_name.TabIndex = 38;
        // 
        // tb_passwort
        // 
        this.tb_passwort.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tb_passwort.Location = new System.Drawing.Point(62, 56);
        this.tb_passwort.Name = "tb_passwort";
        this.tb_passwort.Size = new System.Drawing.Size(291, 20);
        this.tb_passwort.TabIndex = 39;
        // 
        // lbl_version
        // 
        this.lbl_version.AutoSize = true;
        this.lbl_version.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbl_version.Location = new System.Drawing.Point(3, 3);
        this.lbl_version.Margin = new System.Windows.Forms.Padding(3);
        this.lbl_version.Name = "lbl_version";
        this.lbl_version.Size = new System.Drawing.Size(53, 21);
        this.lbl_version.TabIndex = 40;
        this.lbl_version.Text = "Version:";
        this.lbl_version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // uc_cob_liste_version
        // 
        this.uc_cob_liste_version.AutoSize = true;
        this.uc_cob_liste_version.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uc_cob_liste_version.BackColor = System.Drawing.Color.White;
        this.uc_cob_liste_version.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.uc_cob_liste_version.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uc_cob_liste_version.Location = new System.Drawing.Point(62, 3);
        this.uc_cob_liste_version.Name = "uc_cob_liste_version";
        this.uc_cob_liste_version.p_button_enabled = true;
        this.uc_cob_liste_version.p_data_source = null;
        this.uc_cob_liste_version.p_enum_type = null;
        this.uc_cob_liste_version.p_form = null;
        this.uc_cob_liste_version.p_max_anz_angezeigte_items = 0;
        this.uc_cob_liste_version.p_schrift_farbe_liste = System.Drawing.SystemColors.WindowText;
        this.uc_cob_liste_version.p_schrift_farbe_textbox = System.Drawing.SystemColors.WindowText;
        this.uc_cob_liste_version.p_schrift_liste = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uc_cob_liste_version.p_schrift_textbox = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uc_cob_liste_version.p_textbox_enabled = true;
        this.uc_cob_liste_version.p_textbox_readonly = false;
        this.uc_cob_liste_version.Padding = new System.Windows.Forms.Padding(1);
        this.uc_cob_liste_version.Size = new System.Drawing.Size(291, 21);
        this.uc_cob_liste_version.TabIndex = 41;
        // 
        // uc_cob_liste_rolle
        // 
        this.uc_cob_liste_rolle.AutoSize = true;
        this.uc_cob_liste_rolle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uc_cob_liste_rolle.BackColor = System.Drawing.Color.White;
        this.uc_cob_liste_rolle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.uc_cob_liste_rolle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uc_cob_liste_rolle.Location = new System.Drawing.Point(62, 82);
        this.uc_cob_liste_rolle.Name = "uc_cob_liste_rolle";
        this.uc_cob_liste_rolle.p_button_enabled = true;
        this.uc_cob_liste_rolle.p_data_source = null;
        this.uc_cob_liste_rolle.p_enum_type = null;
        this.uc_cob_liste_rolle.p_form = null;
        this.uc_cob_liste_rolle.p_max_anz_angezeigte_items = 0;
        this.uc_cob_liste_rolle.p_schrift_farbe_liste = System.Drawing.SystemColors.WindowText;
        this.uc_cob_liste_rolle.p_schrift_farbe_textbox = System.Drawing.SystemColors.WindowText;
        this.uc_cob_liste_rolle.p_schrift_liste = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uc_cob_liste_rolle.p_schrift_textbox = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uc_cob_liste_rolle.p_textbox_enabled = true;
        this.uc_cob_liste_rolle.p_textbox_readonly = false;
        this.uc_cob_liste_rolle.Padding = new System.Windows.Forms.Padding(1);
        this.uc_cob_liste_rolle.Size = new System.Drawing.Size(291, 21);
        this.uc_cob_liste_rolle.TabIndex = 42;
        // 
        // frm_datenbank_anmeldung
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(388, 231);
        this.Controls.Add(this.tableLayoutPanel1);
        this.MinimumSize = new System.Drawing.Size(350, 225);
        this.Name = "frm_datenbank_anmeldung";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.Text = "frm_fb_db_anmeldung";
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.tableLayoutPanel3.ResumeLayout(false);
        this.tableLayoutPanel3.PerformLayout();
        this.tableLayoutPanel4.ResumeLayout(false);
        this.tableLayoutPanel4.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Button btn_ok;
    private System.Windows.Forms.Button btn_beenden;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lbl_passwort;
    private System.Windows.Forms.CheckBox cb_anwender_daten_speichern;
    private System.Windows.Forms.Label lbl_anwender_daten_speichern;
    private System.Windows.Forms.Label lbl_passwort_anzeigen;
    private System.Windows.Forms.CheckBox cb_passwort_anzeigen;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.Label lbl_rolle;
    private ns_bits_controls.uc_tb_name tb_name;
    private ns_bits_controls.uc_tb_passwort tb_passwort;
    private System.Windows.Forms.Button btn_tastenkombinationen;
    private System.Windows.Forms.Label lbl_version;
    private ns_bits_controls.uc_cob_liste uc_cob_liste_version;
    private ns_bits_controls.uc_cob_liste uc_cob_liste_rolle;
}
}
