namespace ns_gartaria
{
    partial class frm_import_optionen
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
            this.lbl_trennzeichen = new System.Windows.Forms.Label();
            this.cob_trennzeichen = new System.Windows.Forms.ComboBox();
            this.lbl_codepage = new System.Windows.Forms.Label();
            this.cob_codepage = new System.Windows.Forms.ComboBox();
            this.cb_erste_zeile_enthaelt_spalte_namen = new System.Windows.Forms.CheckBox();
            this.cb_text_in_anfuehrungszeichen = new System.Windows.Forms.CheckBox();
            this.cb_text_mit_zeilenumbruch = new System.Windows.Forms.CheckBox();
            this.cb_text_enthaelt_trennzeichen = new System.Windows.Forms.CheckBox();
            this.cb_prim_key_spalte_id_erstellen = new System.Windows.Forms.CheckBox();
            this.cb_struktur_uebernehmen = new System.Windows.Forms.CheckBox();
            this.cb_daten_uebernehmen = new System.Windows.Forms.CheckBox();
            this.lbl_import_methode = new System.Windows.Forms.Label();
            this.cob_import_methode = new System.Windows.Forms.ComboBox();
            this.lbl_schreib_methode = new System.Windows.Forms.Label();
            this.cob_schreib_methode = new System.Windows.Forms.ComboBox();
            this.tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.ColumnCount = 2;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Controls.Add(this.lbl_trennzeichen, 0, 0);
            this.tlp_main.Controls.Add(this.cob_trennzeichen, 1, 0);
            this.tlp_main.Controls.Add(this.lbl_codepage, 0, 1);
            this.tlp_main.Controls.Add(this.cob_codepage, 1, 1);
            this.tlp_main.Controls.Add(this.cb_erste_zeile_enthaelt_spalte_namen, 0, 2);
            this.tlp_main.Controls.Add(this.cb_text_in_anfuehrungszeichen, 0, 3);
            this.tlp_main.Controls.Add(this.cb_text_mit_zeilenumbruch, 0, 4);
            this.tlp_main.Controls.Add(this.cb_text_enthaelt_trennzeichen, 0, 5);
            this.tlp_main.Controls.Add(this.cb_prim_key_spalte_id_erstellen, 0, 6);
            this.tlp_main.Controls.Add(this.cb_struktur_uebernehmen, 0, 7);
            this.tlp_main.Controls.Add(this.cb_daten_uebernehmen, 0, 8);
            this.tlp_main.Controls.Add(this.lbl_import_methode, 0, 9);
            this.tlp_main.Controls.Add(this.cob_import_methode, 1, 9);
            this.tlp_main.Controls.Add(this.lbl_schreib_methode, 0, 10);
            this.tlp_main.Controls.Add(this.cob_schreib_methode, 1, 10);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.Padding = new System.Windows.Forms.Padding(6);
            this.tlp_main.RowCount = 12;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Size = new System.Drawing.Size(300, 306);
            this.tlp_main.TabIndex = 0;
            // 
            // lbl_trennzeichen
            // 
            this.lbl_trennzeichen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_trennzeichen.AutoSize = true;
            this.lbl_trennzeichen.Location = new System.Drawing.Point(9, 13);
            this.lbl_trennzeichen.Name = "lbl_trennzeichen";
            this.lbl_trennzeichen.Size = new System.Drawing.Size(100, 13);
            this.lbl_trennzeichen.TabIndex = 0;
            this.lbl_trennzeichen.Text = "Trennzeichen:";
            // 
            // cob_trennzeichen
            // 
            this.cob_trennzeichen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cob_trennzeichen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cob_trennzeichen.Location = new System.Drawing.Point(115, 9);
            this.cob_trennzeichen.Name = "cob_trennzeichen";
            this.cob_trennzeichen.Size = new System.Drawing.Size(176, 21);
            this.cob_trennzeichen.TabIndex = 1;
            // 
            // lbl_codepage
            // 
            this.lbl_codepage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_codepage.AutoSize = true;
            this.lbl_codepage.Location = new System.Drawing.Point(9, 39);
            this.lbl_codepage.Name = "lbl_codepage";
            this.lbl_codepage.Size = new System.Drawing.Size(100, 13);
            this.lbl_codepage.TabIndex = 2;
            this.lbl_codepage.Text = "Zeichensatz:";
            // 
            // cob_codepage
            // 
            this.cob_codepage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cob_codepage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_codepage.Location = new System.Drawing.Point(115, 35);
            this.cob_codepage.Name = "cob_codepage";
            this.cob_codepage.Size = new System.Drawing.Size(176, 21);
            this.cob_codepage.TabIndex = 3;
            // 
            // cb_erste_zeile_enthaelt_spalte_namen
            // 
            this.cb_erste_zeile_enthaelt_spalte_namen.AutoSize = true;
            this.tlp_main.SetColumnSpan(this.cb_erste_zeile_enthaelt_spalte_namen, 2);
            this.cb_erste_zeile_enthaelt_spalte_namen.Location = new System.Drawing.Point(9, 62);
            this.cb_erste_zeile_enthaelt_spalte_namen.Name = "cb_erste_zeile_enthaelt_spalte_namen";
            this.cb_erste_zeile_enthaelt_spalte_namen.Size = new System.Drawing.Size(220, 17);
            this.cb_erste_zeile_enthaelt_spalte_namen.TabIndex = 4;
            this.cb_erste_zeile_enthaelt_spalte_namen.Text = "Erste Zeile enthält die Spaltennamen";
            this.cb_erste_zeile_enthaelt_spalte_namen.UseVisualStyleBackColor = true;
            // 
            // cb_text_in_anfuehrungszeichen
            // 
            this.cb_text_in_anfuehrungszeichen.AutoSize = true;
            this.tlp_main.SetColumnSpan(this.cb_text_in_anfuehrungszeichen, 2);
            this.cb_text_in_anfuehrungszeichen.Location = new System.Drawing.Point(9, 88);
            this.cb_text_in_anfuehrungszeichen.Name = "cb_text_in_anfuehrungszeichen";
            this.cb_text_in_anfuehrungszeichen.Size = new System.Drawing.Size(220, 17);
            this.cb_text_in_anfuehrungszeichen.TabIndex = 5;
            this.cb_text_in_anfuehrungszeichen.Text = "Text steht in Anführungszeichen";
            this.cb_text_in_anfuehrungszeichen.UseVisualStyleBackColor = true;
            // 
            // cb_text_mit_zeilenumbruch
            // 
            this.cb_text_mit_zeilenumbruch.AutoSize = true;
            this.tlp_main.SetColumnSpan(this.cb_text_mit_zeilenumbruch, 2);
            this.cb_text_mit_zeilenumbruch.Location = new System.Drawing.Point(9, 114);
            this.cb_text_mit_zeilenumbruch.Name = "cb_text_mit_zeilenumbruch";
            this.cb_text_mit_zeilenumbruch.Size = new System.Drawing.Size(220, 17);
            this.cb_text_mit_zeilenumbruch.TabIndex = 6;
            this.cb_text_mit_zeilenumbruch.Text = "Text enthält Zeilenumbrüche";
            this.cb_text_mit_zeilenumbruch.UseVisualStyleBackColor = true;
            // 
            // cb_text_enthaelt_trennzeichen
            // 
            this.cb_text_enthaelt_trennzeichen.AutoSize = true;
            this.tlp_main.SetColumnSpan(this.cb_text_enthaelt_trennzeichen, 2);
            this.cb_text_enthaelt_trennzeichen.Location = new System.Drawing.Point(9, 140);
            this.cb_text_enthaelt_trennzeichen.Name = "cb_text_enthaelt_trennzeichen";
            this.cb_text_enthaelt_trennzeichen.Size = new System.Drawing.Size(220, 17);
            this.cb_text_enthaelt_trennzeichen.TabIndex = 7;
            this.cb_text_enthaelt_trennzeichen.Text = "Text enthält Trennzeichen";
            this.cb_text_enthaelt_trennzeichen.UseVisualStyleBackColor = true;
            // 
            // cb_prim_key_spalte_id_erstellen
            // 
            this.cb_prim_key_spalte_id_erstellen.AutoSize = true;
            this.tlp_main.SetColumnSpan(this.cb_prim_key_spalte_id_erstellen, 2);
            this.cb_prim_key_spalte_id_erstellen.Location = new System.Drawing.Point(9, 166);
            this.cb_prim_key_spalte_id_erstellen.Name = "cb_prim_key_spalte_id_erstellen";
            this.cb_prim_key_spalte_id_erstellen.Size = new System.Drawing.Size(220, 17);
            this.cb_prim_key_spalte_id_erstellen.TabIndex = 8;
            this.cb_prim_key_spalte_id_erstellen.Text = "Primary Key Spalte 'ID' erstellen";
            this.cb_prim_key_spalte_id_erstellen.UseVisualStyleBackColor = true;
            // 
            // cb_struktur_uebernehmen
            // 
            this.cb_struktur_uebernehmen.AutoSize = true;
            this.tlp_main.SetColumnSpan(this.cb_struktur_uebernehmen, 2);
            this.cb_struktur_uebernehmen.Location = new System.Drawing.Point(9, 192);
            this.cb_struktur_uebernehmen.Name = "cb_struktur_uebernehmen";
            this.cb_struktur_uebernehmen.Size = new System.Drawing.Size(220, 17);
            this.cb_struktur_uebernehmen.TabIndex = 9;
            this.cb_struktur_uebernehmen.Text = "Struktur übernehmen";
            this.cb_struktur_uebernehmen.UseVisualStyleBackColor = true;
            // 
            // cb_daten_uebernehmen
            // 
            this.cb_daten_uebernehmen.AutoSize = true;
            this.tlp_main.SetColumnSpan(this.cb_daten_uebernehmen, 2);
            this.cb_daten_uebernehmen.Location = new System.Drawing.Point(9, 218);
            this.cb_daten_uebernehmen.Name = "cb_daten_uebernehmen";
            this.cb_daten_uebernehmen.Size = new System.Drawing.Size(220, 17);
            this.cb_daten_uebernehmen.TabIndex = 10;
            this.cb_daten_uebernehmen.Text = "Daten übernehmen";
            this.cb_daten_uebernehmen.UseVisualStyleBackColor = true;
            // 
            // lbl_import_methode
            // 
            this.lbl_import_methode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_import_methode.AutoSize = true;
            this.lbl_import_methode.Location = new System.Drawing.Point(9, 247);
            this.lbl_import_methode.Name = "lbl_import_methode";
            this.lbl_import_methode.Size = new System.Drawing.Size(100, 13);
            this.lbl_import_methode.TabIndex = 11;
            this.lbl_import_methode.Text = "Import Methode:";
            // 
            // cob_import_methode
            // 
            this.cob_import_methode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cob_import_methode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_import_methode.Location = new System.Drawing.Point(115, 243);
            this.cob_import_methode.Name = "cob_import_methode";
            this.cob_import_methode.Size = new System.Drawing.Size(176, 21);
            this.cob_import_methode.TabIndex = 12;
            // 
            // lbl_schreib_methode
            // 
            this.lbl_schreib_methode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_schreib_methode.AutoSize = true;
            this.lbl_schreib_methode.Location = new System.Drawing.Point(9, 273);
            this.lbl_schreib_methode.Name = "lbl_schreib_methode";
            this.lbl_schreib_methode.Size = new System.Drawing.Size(100, 13);
            this.lbl_schreib_methode.TabIndex = 13;
            this.lbl_schreib_methode.Text = "Schreib Methode:";
            // 
            // cob_schreib_methode
            // 
            this.cob_schreib_methode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cob_schreib_methode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_schreib_methode.Location = new System.Drawing.Point(115, 269);
            this.cob_schreib_methode.Name = "cob_schreib_methode";
            this.cob_schreib_methode.Size = new System.Drawing.Size(176, 21);
            this.cob_schreib_methode.TabIndex = 14;
            // 
            // frm_import_optionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 306);
            this.Controls.Add(this.tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_import_optionen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GartaRia - Import Optionen";
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.Label lbl_trennzeichen;
        private System.Windows.Forms.ComboBox cob_trennzeichen;
        private System.Windows.Forms.Label lbl_codepage;
        private System.Windows.Forms.ComboBox cob_codepage;
        private System.Windows.Forms.CheckBox cb_erste_zeile_enthaelt_spalte_namen;
        private System.Windows.Forms.CheckBox cb_text_in_anfuehrungszeichen;
        private System.Windows.Forms.CheckBox cb_text_mit_zeilenumbruch;
        private System.Windows.Forms.CheckBox cb_text_enthaelt_trennzeichen;
        private System.Windows.Forms.CheckBox cb_prim_key_spalte_id_erstellen;
        private System.Windows.Forms.CheckBox cb_struktur_uebernehmen;
        private System.Windows.Forms.CheckBox cb_daten_uebernehmen;
        private System.Windows.Forms.Label lbl_import_methode;
        private System.Windows.Forms.ComboBox cob_import_methode;
        private System.Windows.Forms.Label lbl_schreib_methode;
        private System.Windows.Forms.ComboBox cob_schreib_methode;
    }
}
