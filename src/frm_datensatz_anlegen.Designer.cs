namespace ns_gartaria
{
    partial class frm_datensatz_anlegen
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.lbl_meldung = new System.Windows.Forms.Label();
            this.tb_eingabe = new System.Windows.Forms.TextBox();
            this.lbl_datensatz_schnellanlage = new System.Windows.Forms.Label();
            this.lbl_anlage_zur_bearbeitung = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_datensatz_schnellanlage = new System.Windows.Forms.RadioButton();
            this.cb_anlage_zur_bearbeitung = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlp_buttons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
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
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tlp_buttons, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_meldung, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_eingabe, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(402, 224);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 3;
            this.tableLayoutPanel1.SetColumnSpan(this.tlp_buttons, 2);
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_buttons.Controls.Add(this.btn_ok, 1, 0);
            this.tlp_buttons.Controls.Add(this.btn_abbrechen, 2, 0);
            this.tlp_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_buttons.Location = new System.Drawing.Point(10, 181);
            this.tlp_buttons.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(377, 29);
            this.tlp_buttons.TabIndex = 2;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(208, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.AutoSize = true;
            this.btn_abbrechen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_abbrechen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_abbrechen.Location = new System.Drawing.Point(294, 3);
            this.btn_abbrechen.MinimumSize = new System.Drawing.Size(80, 23);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(80, 23);
            this.btn_abbrechen.TabIndex = 2;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            // 
            // lbl_meldung
            // 
            this.lbl_meldung.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_meldung, 2);
            this.lbl_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_meldung.Location = new System.Drawing.Point(15, 15);
            this.lbl_meldung.Margin = new System.Windows.Forms.Padding(5);
            this.lbl_meldung.Name = "lbl_meldung";
            this.lbl_meldung.Size = new System.Drawing.Size(367, 15);
            this.lbl_meldung.TabIndex = 3;
            this.lbl_meldung.Text = "Meldung";
            // 
            // tb_eingabe
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_eingabe, 2);
            this.tb_eingabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_eingabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_eingabe.Location = new System.Drawing.Point(15, 40);
            this.tb_eingabe.Margin = new System.Windows.Forms.Padding(5);
            this.tb_eingabe.Name = "tb_eingabe";
            this.tb_eingabe.Size = new System.Drawing.Size(367, 21);
            this.tb_eingabe.TabIndex = 4;
            this.tb_eingabe.Text = "tb_eingabe";
            this.tb_eingabe.WordWrap = false;
            // 
            // lbl_datensatz_schnellanlage
            // 
            this.lbl_datensatz_schnellanlage.AutoSize = true;
            this.lbl_datensatz_schnellanlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_datensatz_schnellanlage.Location = new System.Drawing.Point(101, 3);
            this.lbl_datensatz_schnellanlage.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_datensatz_schnellanlage.Name = "lbl_datensatz_schnellanlage";
            this.lbl_datensatz_schnellanlage.Size = new System.Drawing.Size(261, 39);
            this.lbl_datensatz_schnellanlage.TabIndex = 7;
            this.lbl_datensatz_schnellanlage.Text = "Schreibt direkt in die Datenbank.\r\nGeht nur, wenn der Primary Key\r\nmit Auto Inkre" +
    "ment definiert ist";
            // 
            // lbl_anlage_zur_bearbeitung
            // 
            this.lbl_anlage_zur_bearbeitung.AutoSize = true;
            this.lbl_anlage_zur_bearbeitung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_anlage_zur_bearbeitung.Location = new System.Drawing.Point(101, 48);
            this.lbl_anlage_zur_bearbeitung.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_anlage_zur_bearbeitung.Name = "lbl_anlage_zur_bearbeitung";
            this.lbl_anlage_zur_bearbeitung.Size = new System.Drawing.Size(261, 39);
            this.lbl_anlage_zur_bearbeitung.TabIndex = 8;
            this.lbl_anlage_zur_bearbeitung.Text = "Legt die Datensätze nur in der Tabelle an.\r\nDiese müssen nach dem Bearbeiten mit " +
    "\'Übernehmen\'\r\nin die Datenbank geschrieben werden.";
            // 
            // groupBox1
            // 
            // Mono measures an AutoSize group box from its docked table's current height plus its caption, so each layout
            // made "Optionen" taller and pushed the buttons out of the window: it keeps its designed height
            this.groupBox1.AutoSize = false;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(13, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 109);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Optionen";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lbl_datensatz_schnellanlage, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_anlage_zur_bearbeitung, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cb_datensatz_schnellanlage, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cb_anlage_zur_bearbeitung, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(365, 90);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cb_datensatz_schnellanlage
            // 
            this.cb_datensatz_schnellanlage.AutoSize = true;
            this.cb_datensatz_schnellanlage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_datensatz_schnellanlage.Location = new System.Drawing.Point(3, 3);
            this.cb_datensatz_schnellanlage.Name = "cb_datensatz_schnellanlage";
            this.cb_datensatz_schnellanlage.Size = new System.Drawing.Size(92, 39);
            this.cb_datensatz_schnellanlage.TabIndex = 9;
            this.cb_datensatz_schnellanlage.TabStop = true;
            this.cb_datensatz_schnellanlage.Text = "Schnellanlage";
            this.cb_datensatz_schnellanlage.UseVisualStyleBackColor = true;
            // 
            // cb_anlage_zur_bearbeitung
            // 
            this.cb_anlage_zur_bearbeitung.AutoSize = true;
            this.cb_anlage_zur_bearbeitung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_anlage_zur_bearbeitung.Location = new System.Drawing.Point(3, 48);
            this.cb_anlage_zur_bearbeitung.Name = "cb_anlage_zur_bearbeitung";
            this.cb_anlage_zur_bearbeitung.Size = new System.Drawing.Size(92, 39);
            this.cb_anlage_zur_bearbeitung.TabIndex = 10;
            this.cb_anlage_zur_bearbeitung.TabStop = true;
            this.cb_anlage_zur_bearbeitung.Text = "Anlage zur\r\nBearbeitung";
            this.cb_anlage_zur_bearbeitung.UseVisualStyleBackColor = true;
            // 
            // frm_anfrage_anzahl_datensaetze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(402, 224);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(405, 235);
            this.Name = "frm_anfrage_anzahl_datensaetze";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frm_anfrage_anzahl_datensaetze";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlp_buttons;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_abbrechen;
        private System.Windows.Forms.Label lbl_meldung;
        private System.Windows.Forms.TextBox tb_eingabe;
        private System.Windows.Forms.Label lbl_datensatz_schnellanlage;
        private System.Windows.Forms.Label lbl_anlage_zur_bearbeitung;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton cb_datensatz_schnellanlage;
        private System.Windows.Forms.RadioButton cb_anlage_zur_bearbeitung;
    }
}
