using ns_bits_controls;
namespace ns_gartaria
{
    partial class frm_einfuegen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlp_ebene_1;
        private System.Windows.Forms.TableLayoutPanel tlp_ebene_2_unten_buttons;
        private System.Windows.Forms.Button btn_beenden;
        private System.Windows.Forms.Label lbl_meldung;
        private GridControl dgv;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.RadioButton rb_methode_html;
        private System.Windows.Forms.RadioButton rb_methode_1;
        private System.Windows.Forms.RadioButton rb_methode_2;
        private System.Windows.Forms.RadioButton rb_methode_3;
        private System.Windows.Forms.CheckBox cb_erste_zeile_entfernen;
        private System.Windows.Forms.CheckBox cb_erste_spalte_entfernen;
        private System.Windows.Forms.CheckBox cb_zeilenumbrueche_konvertieren;
        private System.Windows.Forms.CheckBox cb_anfuehrungszeichen_konvertieren;
        private System.Windows.Forms.CheckBox cb_letzte_zeile_entfernen;
        private System.Windows.Forms.CheckBox cb_korrektur_zeilenumbruch_rn;
        private System.Windows.Forms.CheckBox cb_text_anzeigen;
        private System.Windows.Forms.RichTextBox rtb_text;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grb_methoden;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox grb_optionen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_ebene_1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_ebene_2_unten_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.lbl_meldung = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv = new ns_bits_controls.GridControl();
            this.grb_methoden = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_methode_3 = new System.Windows.Forms.RadioButton();
            this.rb_methode_2 = new System.Windows.Forms.RadioButton();
            this.rb_methode_1 = new System.Windows.Forms.RadioButton();
            this.rb_methode_html = new System.Windows.Forms.RadioButton();
            this.grb_optionen = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_text_anzeigen = new System.Windows.Forms.CheckBox();
            this.cb_erste_zeile_entfernen = new System.Windows.Forms.CheckBox();
            this.cb_korrektur_zeilenumbruch_rn = new System.Windows.Forms.CheckBox();
            this.cb_letzte_zeile_entfernen = new System.Windows.Forms.CheckBox();
            this.cb_anfuehrungszeichen_konvertieren = new System.Windows.Forms.CheckBox();
            this.cb_zeilenumbrueche_konvertieren = new System.Windows.Forms.CheckBox();
            this.cb_erste_spalte_entfernen = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rtb_text = new System.Windows.Forms.RichTextBox();
            this.tlp_ebene_1.SuspendLayout();
            this.tlp_ebene_2_unten_buttons.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.grb_methoden.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grb_optionen.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_ebene_1
            // 
            this.tlp_ebene_1.AutoSize = true;
            this.tlp_ebene_1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_ebene_1.BackColor = System.Drawing.Color.Transparent;
            this.tlp_ebene_1.ColumnCount = 3;
            this.tlp_ebene_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_ebene_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_ebene_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_ebene_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_ebene_1.Controls.Add(this.tlp_ebene_2_unten_buttons, 1, 2);
            this.tlp_ebene_1.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tlp_ebene_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_ebene_1.Location = new System.Drawing.Point(0, 0);
            this.tlp_ebene_1.Name = "tlp_ebene_1";
            this.tlp_ebene_1.RowCount = 4;
            this.tlp_ebene_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_ebene_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_ebene_1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_ebene_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_ebene_1.Size = new System.Drawing.Size(394, 451);
            this.tlp_ebene_1.TabIndex = 0;
            // 
            // tlp_ebene_2_unten_buttons
            // 
            this.tlp_ebene_2_unten_buttons.AutoSize = true;
            this.tlp_ebene_2_unten_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_ebene_2_unten_buttons.ColumnCount = 3;
            this.tlp_ebene_2_unten_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_ebene_2_unten_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_ebene_2_unten_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_ebene_2_unten_buttons.Controls.Add(this.btn_beenden, 2, 1);
            this.tlp_ebene_2_unten_buttons.Controls.Add(this.lbl_meldung, 0, 0);
            this.tlp_ebene_2_unten_buttons.Controls.Add(this.btn_ok, 1, 1);
            this.tlp_ebene_2_unten_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_ebene_2_unten_buttons.Location = new System.Drawing.Point(13, 399);
            this.tlp_ebene_2_unten_buttons.Name = "tlp_ebene_2_unten_buttons";
            this.tlp_ebene_2_unten_buttons.RowCount = 2;
            this.tlp_ebene_2_unten_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_ebene_2_unten_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_ebene_2_unten_buttons.Size = new System.Drawing.Size(368, 39);
            this.tlp_ebene_2_unten_buttons.TabIndex = 0;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(285, 13);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(80, 23);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Beenden";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // lbl_meldung
            // 
            this.lbl_meldung.AutoSize = true;
            this.lbl_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung.Location = new System.Drawing.Point(3, 3);
            this.lbl_meldung.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_meldung.Name = "lbl_meldung";
            this.tlp_ebene_2_unten_buttons.SetRowSpan(this.lbl_meldung, 2);
            this.lbl_meldung.Size = new System.Drawing.Size(190, 33);
            this.lbl_meldung.TabIndex = 2;
            this.lbl_meldung.Text = "label1\r\nlabel1";
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(199, 13);
            this.btn_ok.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "Übernehmen";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(368, 380);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel1MinSize = 310;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer1.Size = new System.Drawing.Size(362, 374);
            this.splitContainer1.SplitterDistance = 315;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.dgv, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.grb_methoden, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grb_optionen, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(362, 315);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // dgv
            // 
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(259, 3);
            this.dgv.Name = "dgv";
            this.dgv.p_dgv_daten_einfrieren = false;
            this.dgv.p_spalten_ausgeblendet = false;
            this.dgv.p_spalten_reihenfolge_geaendert = false;
            this.tableLayoutPanel2.SetRowSpan(this.dgv, 3);
            this.dgv.Size = new System.Drawing.Size(100, 309);
            this.dgv.TabIndex = 3;
            // 
            // grb_methoden
            // 
            // Mono measures an AutoSize group box from its docked table's height plus its caption, so "Methoden" and
            // "Optionen" came out a caption too tall and the last option fell below the splitter: both keep their designed heights
            this.grb_methoden.AutoSize = false;
            this.grb_methoden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grb_methoden.Controls.Add(this.tableLayoutPanel4);
            this.grb_methoden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_methoden.Location = new System.Drawing.Point(3, 3);
            this.grb_methoden.Name = "grb_methoden";
            this.grb_methoden.Size = new System.Drawing.Size(250, 111);
            this.grb_methoden.TabIndex = 0;
            this.grb_methoden.TabStop = false;
            this.grb_methoden.Text = "Methoden";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.rb_methode_3, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.rb_methode_2, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.rb_methode_1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.rb_methode_html, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(244, 92);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // rb_methode_3
            // 
            this.rb_methode_3.AutoSize = true;
            this.rb_methode_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_methode_3.Location = new System.Drawing.Point(3, 72);
            this.rb_methode_3.Name = "rb_methode_3";
            this.rb_methode_3.Size = new System.Drawing.Size(76, 17);
            this.rb_methode_3.TabIndex = 4;
            this.rb_methode_3.TabStop = true;
            this.rb_methode_3.Text = "Methode 3";
            this.rb_methode_3.UseVisualStyleBackColor = true;
            // 
            // rb_methode_2
            // 
            this.rb_methode_2.AutoSize = true;
            this.rb_methode_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_methode_2.Location = new System.Drawing.Point(3, 49);
            this.rb_methode_2.Name = "rb_methode_2";
            this.rb_methode_2.Size = new System.Drawing.Size(76, 17);
            this.rb_methode_2.TabIndex = 2;
            this.rb_methode_2.TabStop = true;
            this.rb_methode_2.Text = "Methode 2";
            this.rb_methode_2.UseVisualStyleBackColor = true;
            // 
            // rb_methode_1
            // 
            this.rb_methode_1.AutoSize = true;
            this.rb_methode_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_methode_1.Location = new System.Drawing.Point(3, 26);
            this.rb_methode_1.Name = "rb_methode_1";
            this.rb_methode_1.Size = new System.Drawing.Size(76, 17);
            this.rb_methode_1.TabIndex = 1;
            this.rb_methode_1.TabStop = true;
            this.rb_methode_1.Text = "Methode 1";
            this.rb_methode_1.UseVisualStyleBackColor = true;
            // 
            // rb_methode_html
            // 
            this.rb_methode_html.AutoSize = true;
            this.rb_methode_html.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_methode_html.Location = new System.Drawing.Point(3, 3);
            this.rb_methode_html.Name = "rb_methode_html";
            this.rb_methode_html.Size = new System.Drawing.Size(76, 17);
            this.rb_methode_html.TabIndex = 0;
            this.rb_methode_html.TabStop = true;
            this.rb_methode_html.Text = "HTML";
            this.rb_methode_html.UseVisualStyleBackColor = true;
            // 
            // grb_optionen
            // 
            this.grb_optionen.AutoSize = false;
            this.grb_optionen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grb_optionen.Controls.Add(this.tableLayoutPanel5);
            this.grb_optionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_optionen.Location = new System.Drawing.Point(3, 120);
            this.grb_optionen.Name = "grb_optionen";
            this.grb_optionen.Size = new System.Drawing.Size(250, 180);
            this.grb_optionen.TabIndex = 1;
            this.grb_optionen.TabStop = false;
            this.grb_optionen.Text = "Optionen";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.cb_text_anzeigen, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.cb_erste_zeile_entfernen, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cb_korrektur_zeilenumbruch_rn, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.cb_letzte_zeile_entfernen, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.cb_anfuehrungszeichen_konvertieren, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.cb_zeilenumbrueche_konvertieren, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.cb_erste_spalte_entfernen, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 7;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(244, 161);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // cb_text_anzeigen
            // 
            this.cb_text_anzeigen.AutoSize = true;
            this.cb_text_anzeigen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_text_anzeigen.Location = new System.Drawing.Point(3, 141);
            this.cb_text_anzeigen.Name = "cb_text_anzeigen";
            this.cb_text_anzeigen.Size = new System.Drawing.Size(238, 17);
            this.cb_text_anzeigen.TabIndex = 3;
            this.cb_text_anzeigen.Text = "Text anzeigen";
            this.cb_text_anzeigen.UseVisualStyleBackColor = true;
            // 
            // cb_erste_zeile_entfernen
            // 
            this.cb_erste_zeile_entfernen.AutoSize = true;
            this.cb_erste_zeile_entfernen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_erste_zeile_entfernen.Location = new System.Drawing.Point(3, 3);
            this.cb_erste_zeile_entfernen.Name = "cb_erste_zeile_entfernen";
            this.cb_erste_zeile_entfernen.Size = new System.Drawing.Size(238, 17);
            this.cb_erste_zeile_entfernen.TabIndex = 0;
            this.cb_erste_zeile_entfernen.Text = "Erste Zeile enthält Überschriften (entfernen)";
            this.cb_erste_zeile_entfernen.UseVisualStyleBackColor = true;
            // 
            // cb_korrektur_zeilenumbruch_rn
            // 
            this.cb_korrektur_zeilenumbruch_rn.AutoSize = true;
            this.cb_korrektur_zeilenumbruch_rn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_korrektur_zeilenumbruch_rn.Location = new System.Drawing.Point(3, 118);
            this.cb_korrektur_zeilenumbruch_rn.Name = "cb_korrektur_zeilenumbruch_rn";
            this.cb_korrektur_zeilenumbruch_rn.Size = new System.Drawing.Size(238, 17);
            this.cb_korrektur_zeilenumbruch_rn.TabIndex = 4;
            this.cb_korrektur_zeilenumbruch_rn.Text = "Korrektur Zeilenumbruch";
            this.cb_korrektur_zeilenumbruch_rn.UseVisualStyleBackColor = true;
            // 
            // cb_letzte_zeile_entfernen
            // 
            this.cb_letzte_zeile_entfernen.AutoSize = true;
            this.cb_letzte_zeile_entfernen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_letzte_zeile_entfernen.Location = new System.Drawing.Point(3, 95);
            this.cb_letzte_zeile_entfernen.Name = "cb_letzte_zeile_entfernen";
            this.cb_letzte_zeile_entfernen.Size = new System.Drawing.Size(238, 17);
            this.cb_letzte_zeile_entfernen.TabIndex = 3;
            this.cb_letzte_zeile_entfernen.Text = "Letzte Zeile entfernen (z.B. Excel)";
            this.cb_letzte_zeile_entfernen.UseVisualStyleBackColor = true;
            // 
            // cb_anfuehrungszeichen_konvertieren
            // 
            this.cb_anfuehrungszeichen_konvertieren.AutoSize = true;
            this.cb_anfuehrungszeichen_konvertieren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_anfuehrungszeichen_konvertieren.Location = new System.Drawing.Point(3, 72);
            this.cb_anfuehrungszeichen_konvertieren.Name = "cb_anfuehrungszeichen_konvertieren";
            this.cb_anfuehrungszeichen_konvertieren.Size = new System.Drawing.Size(238, 17);
            this.cb_anfuehrungszeichen_konvertieren.TabIndex = 2;
            this.cb_anfuehrungszeichen_konvertieren.Text = "Text enthält  \" \"  (konvertieren)";
            this.cb_anfuehrungszeichen_konvertieren.UseVisualStyleBackColor = true;
            // 
            // cb_zeilenumbrueche_konvertieren
            // 
            this.cb_zeilenumbrueche_konvertieren.AutoSize = true;
            this.cb_zeilenumbrueche_konvertieren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_zeilenumbrueche_konvertieren.Location = new System.Drawing.Point(3, 49);
            this.cb_zeilenumbrueche_konvertieren.Name = "cb_zeilenumbrueche_konvertieren";
            this.cb_zeilenumbrueche_konvertieren.Size = new System.Drawing.Size(238, 17);
            this.cb_zeilenumbrueche_konvertieren.TabIndex = 1;
            this.cb_zeilenumbrueche_konvertieren.Text = "Text enthält Zeilenumbruch (konvertieren)";
            this.cb_zeilenumbrueche_konvertieren.UseVisualStyleBackColor = true;
            // 
            // cb_erste_spalte_entfernen
            // 
            this.cb_erste_spalte_entfernen.AutoSize = true;
            this.cb_erste_spalte_entfernen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_erste_spalte_entfernen.Location = new System.Drawing.Point(3, 26);
            this.cb_erste_spalte_entfernen.Name = "cb_erste_spalte_entfernen";
            this.cb_erste_spalte_entfernen.Size = new System.Drawing.Size(238, 17);
            this.cb_erste_spalte_entfernen.TabIndex = 5;
            this.cb_erste_spalte_entfernen.Text = "Erste Spalte enthält Überschriften (entfernen)";
            this.cb_erste_spalte_entfernen.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.rtb_text, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(362, 55);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // rtb_text
            // 
            this.rtb_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_text.Location = new System.Drawing.Point(3, 3);
            this.rtb_text.Name = "rtb_text";
            this.rtb_text.Size = new System.Drawing.Size(356, 49);
            this.rtb_text.TabIndex = 5;
            this.rtb_text.Text = "";
            // 
            // frm_einfuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 451);
            this.Controls.Add(this.tlp_ebene_1);
            this.MinimumSize = new System.Drawing.Size(410, 490);
            this.Name = "frm_einfuegen";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "frm_einfuegen";
            this.tlp_ebene_1.ResumeLayout(false);
            this.tlp_ebene_1.PerformLayout();
            this.tlp_ebene_2_unten_buttons.ResumeLayout(false);
            this.tlp_ebene_2_unten_buttons.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.grb_methoden.ResumeLayout(false);
            this.grb_methoden.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.grb_optionen.ResumeLayout(false);
            this.grb_optionen.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
