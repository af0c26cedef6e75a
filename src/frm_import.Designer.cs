namespace ns_gartaria
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class frm_import
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tlp_buttons = new TableLayoutPanel();
            this.btn_beenden = new Button();
            this.btn_ok = new Button();
            this.btn_aktualisieren = new Button();
            this.cb_auto_aktualisieren = new CheckBox();
            this.lbl_auto_aktualisieren = new Label();
            this.btn_spaltenbreite_optimieren = new Button();
            this.btn_tastenkombinationen = new Button();
            this.tlp_oberer_bereich = new TableLayoutPanel();
            this.spc_text_dgv = new SplitContainer();
            this.tlp_tb_rtb = new TableLayoutPanel();
            this.btn_datei_waehlen = new Button();
            this.tb_datei = new TextBox();
            this.label3 = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.cb_zeilenumbruch = new CheckBox();
            this.rtb_import_text = new RichTextBox();
            this.tb_import_text = new TextBox();
            this.dgv_daten = new ns_bits_controls.GridControl();
            this.tlp_optionen = new TableLayoutPanel();
            this.tb_meldung = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlp_buttons.SuspendLayout();
            this.tlp_oberer_bereich.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_text_dgv)).BeginInit();
            this.spc_text_dgv.Panel1.SuspendLayout();
            this.spc_text_dgv.Panel2.SuspendLayout();
            this.spc_text_dgv.SuspendLayout();
            this.tlp_tb_rtb.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_daten)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tlp_buttons, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tlp_oberer_bereich, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_meldung, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 441);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 8;
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_beenden, 7, 0);
            this.tlp_buttons.Controls.Add(this.btn_ok, 6, 0);
            this.tlp_buttons.Controls.Add(this.btn_aktualisieren, 4, 0);
            this.tlp_buttons.Controls.Add(this.cb_auto_aktualisieren, 3, 0);
            this.tlp_buttons.Controls.Add(this.lbl_auto_aktualisieren, 2, 0);
            this.tlp_buttons.Controls.Add(this.btn_spaltenbreite_optimieren, 5, 0);
            this.tlp_buttons.Controls.Add(this.btn_tastenkombinationen, 0, 0);
            this.tlp_buttons.Dock = DockStyle.Fill;
            this.tlp_buttons.Location = new System.Drawing.Point(10, 400);
            this.tlp_buttons.Margin = new Padding(0, 1, 0, 1);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(664, 30);
            this.tlp_buttons.TabIndex = 0;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(581, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(80, 24);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(495, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 24);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "Importieren";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_aktualisieren
            // 
            this.btn_aktualisieren.AutoSize = true;
            this.btn_aktualisieren.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_aktualisieren.Dock = DockStyle.Fill;
            this.btn_aktualisieren.Location = new System.Drawing.Point(263, 3);
            this.btn_aktualisieren.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_aktualisieren.Name = "btn_aktualisieren";
            this.btn_aktualisieren.Size = new System.Drawing.Size(80, 24);
            this.btn_aktualisieren.TabIndex = 2;
            this.btn_aktualisieren.Text = "Aktualisieren";
            this.btn_aktualisieren.UseVisualStyleBackColor = true;
            // 
            // cb_auto_aktualisieren
            // 
            this.cb_auto_aktualisieren.AutoSize = true;
            this.cb_auto_aktualisieren.Dock = DockStyle.Fill;
            this.cb_auto_aktualisieren.Location = new System.Drawing.Point(242, 3);
            this.cb_auto_aktualisieren.Name = "cb_auto_aktualisieren";
            this.cb_auto_aktualisieren.Size = new System.Drawing.Size(15, 24);
            this.cb_auto_aktualisieren.TabIndex = 3;
            this.cb_auto_aktualisieren.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_auto_aktualisieren.UseVisualStyleBackColor = true;
            // 
            // lbl_auto_aktualisieren
            // 
            this.lbl_auto_aktualisieren.AutoSize = true;
            this.lbl_auto_aktualisieren.Dock = DockStyle.Fill;
            this.lbl_auto_aktualisieren.Location = new System.Drawing.Point(134, 3);
            this.lbl_auto_aktualisieren.Margin = new Padding(3);
            this.lbl_auto_aktualisieren.Name = "lbl_auto_aktualisieren";
            this.lbl_auto_aktualisieren.Size = new System.Drawing.Size(102, 24);
            this.lbl_auto_aktualisieren.TabIndex = 4;
            this.lbl_auto_aktualisieren.Text = "Autom. aktualisieren";
            this.lbl_auto_aktualisieren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_spaltenbreite_optimieren
            // 
            this.btn_spaltenbreite_optimieren.AutoSize = true;
            this.btn_spaltenbreite_optimieren.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_spaltenbreite_optimieren.Dock = DockStyle.Fill;
            this.btn_spaltenbreite_optimieren.Location = new System.Drawing.Point(349, 3);
            this.btn_spaltenbreite_optimieren.MinimumSize = new System.Drawing.Size(140, 23);
            this.btn_spaltenbreite_optimieren.Name = "btn_spaltenbreite_optimieren";
            this.btn_spaltenbreite_optimieren.Size = new System.Drawing.Size(140, 24);
            this.btn_spaltenbreite_optimieren.TabIndex = 5;
            this.btn_spaltenbreite_optimieren.Text = "Spaltenbreite optimieren";
            this.btn_spaltenbreite_optimieren.UseVisualStyleBackColor = false;
            // 
            // btn_tastenkombinationen
            // 
            this.btn_tastenkombinationen.AutoSize = true;
            this.btn_tastenkombinationen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_tastenkombinationen.Dock = DockStyle.Fill;
            this.btn_tastenkombinationen.FlatAppearance.BorderSize = 0;
            this.btn_tastenkombinationen.FlatStyle = FlatStyle.Flat;
            this.btn_tastenkombinationen.Image = global::ns_gartaria.Properties.Resources.tastenkombinationen_06_transparent_png;
            this.btn_tastenkombinationen.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_tastenkombinationen.Location = new System.Drawing.Point(0, 0);
            this.btn_tastenkombinationen.Margin = new Padding(0);
            this.btn_tastenkombinationen.Name = "btn_tastenkombinationen";
            this.btn_tastenkombinationen.Size = new System.Drawing.Size(30, 30);
            this.btn_tastenkombinationen.TabIndex = 6;
            this.btn_tastenkombinationen.UseVisualStyleBackColor = true;
            // 
            // tlp_oberer_bereich
            // 
            this.tlp_oberer_bereich.AutoSize = true;
            this.tlp_oberer_bereich.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp_oberer_bereich.ColumnCount = 1;
            this.tlp_oberer_bereich.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_oberer_bereich.Controls.Add(this.spc_text_dgv, 0, 1);
            this.tlp_oberer_bereich.Controls.Add(this.tlp_optionen, 0, 0);
            this.tlp_oberer_bereich.Dock = DockStyle.Fill;
            this.tlp_oberer_bereich.Location = new System.Drawing.Point(10, 13);
            this.tlp_oberer_bereich.Margin = new Padding(0, 3, 0, 3);
            this.tlp_oberer_bereich.Name = "tlp_oberer_bereich";
            this.tlp_oberer_bereich.RowCount = 2;
            this.tlp_oberer_bereich.RowStyles.Add(new RowStyle());
            this.tlp_oberer_bereich.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_oberer_bereich.Size = new System.Drawing.Size(664, 337);
            this.tlp_oberer_bereich.TabIndex = 1;
            // 
            // spc_text_dgv
            // 
            this.spc_text_dgv.Dock = DockStyle.Fill;
            this.spc_text_dgv.Location = new System.Drawing.Point(3, 6);
            this.spc_text_dgv.Name = "spc_text_dgv";
            this.spc_text_dgv.Orientation = Orientation.Horizontal;
            // 
            // spc_text_dgv.Panel1
            // 
            this.spc_text_dgv.Panel1.Controls.Add(this.tlp_tb_rtb);
            this.spc_text_dgv.Panel1MinSize = 175;
            // 
            // spc_text_dgv.Panel2
            // 
            this.spc_text_dgv.Panel2.Controls.Add(this.dgv_daten);
            this.spc_text_dgv.Size = new System.Drawing.Size(658, 328);
            this.spc_text_dgv.SplitterDistance = 175;
            this.spc_text_dgv.TabIndex = 10;
            // 
            // tlp_tb_rtb
            // 
            this.tlp_tb_rtb.AutoSize = true;
            this.tlp_tb_rtb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp_tb_rtb.ColumnCount = 3;
            this.tlp_tb_rtb.ColumnStyles.Add(new ColumnStyle());
            this.tlp_tb_rtb.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_tb_rtb.ColumnStyles.Add(new ColumnStyle());
            this.tlp_tb_rtb.Controls.Add(this.btn_datei_waehlen, 2, 0);
            this.tlp_tb_rtb.Controls.Add(this.tb_datei, 1, 0);
            this.tlp_tb_rtb.Controls.Add(this.label3, 0, 0);
            this.tlp_tb_rtb.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tlp_tb_rtb.Controls.Add(this.rtb_import_text, 0, 2);
            this.tlp_tb_rtb.Controls.Add(this.tb_import_text, 0, 3);
            this.tlp_tb_rtb.Dock = DockStyle.Fill;
            this.tlp_tb_rtb.Location = new System.Drawing.Point(0, 0);
            this.tlp_tb_rtb.Margin = new Padding(0);
            this.tlp_tb_rtb.Name = "tlp_tb_rtb";
            this.tlp_tb_rtb.RowCount = 4;
            this.tlp_tb_rtb.RowStyles.Add(new RowStyle());
            this.tlp_tb_rtb.RowStyles.Add(new RowStyle());
            this.tlp_tb_rtb.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlp_tb_rtb.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlp_tb_rtb.Size = new System.Drawing.Size(658, 175);
            this.tlp_tb_rtb.TabIndex = 0;
            // 
            // btn_datei_waehlen
            // 
            this.btn_datei_waehlen.AutoSize = true;
            this.btn_datei_waehlen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btn_datei_waehlen.BackgroundImage = global::ns_gartaria.Properties.Resources.dialog_oeffnen_06;
            this.btn_datei_waehlen.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_datei_waehlen.Dock = DockStyle.Fill;
            this.btn_datei_waehlen.Location = new System.Drawing.Point(630, 1);
            this.btn_datei_waehlen.Margin = new Padding(3, 1, 3, 1);
            this.btn_datei_waehlen.MinimumSize = new System.Drawing.Size(25, 21);
            this.btn_datei_waehlen.Name = "btn_datei_waehlen";
            this.btn_datei_waehlen.Size = new System.Drawing.Size(25, 21);
            this.btn_datei_waehlen.TabIndex = 6;
            this.btn_datei_waehlen.UseVisualStyleBackColor = true;
            // 
            // tb_datei
            // 
            this.tb_datei.Dock = DockStyle.Fill;
            this.tb_datei.Location = new System.Drawing.Point(47, 1);
            this.tb_datei.Margin = new Padding(3, 1, 3, 1);
            this.tb_datei.Name = "tb_datei";
            this.tb_datei.Size = new System.Drawing.Size(577, 20);
            this.tb_datei.TabIndex = 11;
            this.tb_datei.WordWrap = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 1);
            this.label3.Margin = new Padding(3, 1, 3, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "Datei :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tlp_tb_rtb.SetColumnSpan(this.tableLayoutPanel3, 3);
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cb_zeilenumbruch, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(652, 19);
            this.tableLayoutPanel3.TabIndex = 12;
            // 
            // cb_zeilenumbruch
            // 
            this.cb_zeilenumbruch.AutoSize = true;
            this.cb_zeilenumbruch.Dock = DockStyle.Fill;
            this.cb_zeilenumbruch.Location = new System.Drawing.Point(3, 1);
            this.cb_zeilenumbruch.Margin = new Padding(3, 1, 1, 1);
            this.cb_zeilenumbruch.Name = "cb_zeilenumbruch";
            this.cb_zeilenumbruch.Size = new System.Drawing.Size(96, 17);
            this.cb_zeilenumbruch.TabIndex = 0;
            this.cb_zeilenumbruch.Text = "Zeilenumbruch";
            this.cb_zeilenumbruch.UseVisualStyleBackColor = true;
            // 
            // rtb_import_text
            // 
            this.rtb_import_text.BorderStyle = BorderStyle.FixedSingle;
            this.tlp_tb_rtb.SetColumnSpan(this.rtb_import_text, 3);
            this.rtb_import_text.Dock = DockStyle.Fill;
            this.rtb_import_text.Font = new Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_import_text.Location = new System.Drawing.Point(3, 51);
            this.rtb_import_text.Name = "rtb_import_text";
            this.rtb_import_text.Size = new System.Drawing.Size(652, 57);
            this.rtb_import_text.TabIndex = 13;
            this.rtb_import_text.Text = "";
            this.rtb_import_text.WordWrap = false;
            // 
            // tb_import_text
            // 
            this.tb_import_text.BorderStyle = BorderStyle.FixedSingle;
            this.tlp_tb_rtb.SetColumnSpan(this.tb_import_text, 3);
            this.tb_import_text.Dock = DockStyle.Fill;
            this.tb_import_text.Font = new Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_import_text.Location = new System.Drawing.Point(3, 114);
            this.tb_import_text.Multiline = true;
            this.tb_import_text.Name = "tb_import_text";
            this.tb_import_text.ScrollBars = ScrollBars.Both;
            this.tb_import_text.Size = new System.Drawing.Size(652, 58);
            this.tb_import_text.TabIndex = 14;
            this.tb_import_text.WordWrap = false;
            // 
            // dgv_daten
            // 
            this.dgv_daten.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv_daten.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_daten.Dock = DockStyle.Fill;
            this.dgv_daten.Location = new System.Drawing.Point(0, 0);
            this.dgv_daten.Name = "dgv_daten";
            this.dgv_daten.p_dgv_daten_einfrieren = false;
            this.dgv_daten.p_schrift_farbe = System.Drawing.SystemColors.ControlText;
            this.dgv_daten.p_spalten_ausgeblendet = false;
            this.dgv_daten.p_spalten_reihenfolge_geaendert = false;
            this.dgv_daten.p_strift = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv_daten.Size = new System.Drawing.Size(658, 149);
            this.dgv_daten.TabIndex = 0;
            // 
            // tlp_optionen
            // 
            this.tlp_optionen.AutoSize = true;
            this.tlp_optionen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlp_optionen.ColumnCount = 3;
            this.tlp_optionen.ColumnStyles.Add(new ColumnStyle());
            this.tlp_optionen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_optionen.ColumnStyles.Add(new ColumnStyle());
            this.tlp_optionen.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tlp_optionen.Dock = DockStyle.Fill;
            this.tlp_optionen.Location = new System.Drawing.Point(0, 0);
            this.tlp_optionen.Margin = new Padding(0, 0, 0, 3);
            this.tlp_optionen.Name = "tlp_optionen";
            this.tlp_optionen.RowCount = 1;
            this.tlp_optionen.RowStyles.Add(new RowStyle());
            this.tlp_optionen.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tlp_optionen.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tlp_optionen.Size = new System.Drawing.Size(664, 1);
            this.tlp_optionen.TabIndex = 12;
            // 
            // tb_meldung
            // 
            this.tb_meldung.Dock = DockStyle.Fill;
            this.tb_meldung.Location = new System.Drawing.Point(13, 356);
            this.tb_meldung.MinimumSize = new System.Drawing.Size(4, 40);
            this.tb_meldung.Multiline = true;
            this.tb_meldung.Name = "tb_meldung";
            this.tb_meldung.Size = new System.Drawing.Size(658, 40);
            this.tb_meldung.TabIndex = 2;
            // 
            // frm_import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 441);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(700, 480);
            this.Name = "frm_import";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "frm_import";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.tlp_oberer_bereich.ResumeLayout(false);
            this.tlp_oberer_bereich.PerformLayout();
            this.spc_text_dgv.Panel1.ResumeLayout(false);
            this.spc_text_dgv.Panel1.PerformLayout();
            this.spc_text_dgv.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_text_dgv)).EndInit();
            this.spc_text_dgv.ResumeLayout(false);
            this.tlp_tb_rtb.ResumeLayout(false);
            this.tlp_tb_rtb.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_daten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
