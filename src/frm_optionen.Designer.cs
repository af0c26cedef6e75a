namespace ns_gartaria
{
    partial class frm_optionen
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
            this.tbc_optionen = new System.Windows.Forms.TabControl();
            this.tp_allgemein = new System.Windows.Forms.TabPage();
            this.tlp_allgemein = new System.Windows.Forms.TableLayoutPanel();
            this.cb_sql_historie_schreiben = new System.Windows.Forms.CheckBox();
            this.cb_ini_backup_anlegen = new System.Windows.Forms.CheckBox();
            this.cb_primary_key_meldung_bei_allen_tabellen = new System.Windows.Forms.CheckBox();
            this.lbl_stop_meldung_anzeigen = new System.Windows.Forms.Label();
            this.cob_stop_meldung_anzeigen = new System.Windows.Forms.ComboBox();
            this.lbl_stop_meldung_schreiben = new System.Windows.Forms.Label();
            this.cob_stop_meldung_schreiben = new System.Windows.Forms.ComboBox();
            this.lbl_try_meldung_anzeigen = new System.Windows.Forms.Label();
            this.cob_try_meldung_anzeigen = new System.Windows.Forms.ComboBox();
            this.lbl_try_meldung_schreiben = new System.Windows.Forms.Label();
            this.cob_try_meldung_schreiben = new System.Windows.Forms.ComboBox();
            this.tp_pfade = new System.Windows.Forms.TabPage();
            this.tlp_pfade = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_backup_ordner = new System.Windows.Forms.Label();
            this.tb_backup_ordner = new System.Windows.Forms.TextBox();
            this.btn_backup_ordner = new System.Windows.Forms.Button();
            this.tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.tlp_main.SuspendLayout();
            this.tbc_optionen.SuspendLayout();
            this.tp_allgemein.SuspendLayout();
            this.tlp_allgemein.SuspendLayout();
            this.tp_pfade.SuspendLayout();
            this.tlp_pfade.SuspendLayout();
            this.tlp_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.ColumnCount = 1;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Controls.Add(this.tbc_optionen, 0, 0);
            this.tlp_main.Controls.Add(this.tlp_buttons, 0, 1);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.Padding = new System.Windows.Forms.Padding(6);
            this.tlp_main.RowCount = 2;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.Size = new System.Drawing.Size(500, 290);
            this.tlp_main.TabIndex = 0;
            // 
            // tbc_optionen
            // 
            this.tbc_optionen.Controls.Add(this.tp_allgemein);
            this.tbc_optionen.Controls.Add(this.tp_pfade);
            this.tbc_optionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_optionen.Location = new System.Drawing.Point(9, 9);
            this.tbc_optionen.Name = "tbc_optionen";
            this.tbc_optionen.SelectedIndex = 0;
            this.tbc_optionen.Size = new System.Drawing.Size(482, 235);
            this.tbc_optionen.TabIndex = 0;
            // 
            // tp_allgemein
            // 
            this.tp_allgemein.Controls.Add(this.tlp_allgemein);
            this.tp_allgemein.Location = new System.Drawing.Point(4, 22);
            this.tp_allgemein.Name = "tp_allgemein";
            this.tp_allgemein.Padding = new System.Windows.Forms.Padding(3);
            this.tp_allgemein.Size = new System.Drawing.Size(474, 209);
            this.tp_allgemein.TabIndex = 0;
            this.tp_allgemein.Text = "Allgemein";
            this.tp_allgemein.UseVisualStyleBackColor = true;
            // 
            // tlp_allgemein
            // 
            this.tlp_allgemein.ColumnCount = 2;
            this.tlp_allgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_allgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_allgemein.Controls.Add(this.cb_sql_historie_schreiben, 0, 0);
            this.tlp_allgemein.Controls.Add(this.cb_ini_backup_anlegen, 0, 1);
            this.tlp_allgemein.Controls.Add(this.cb_primary_key_meldung_bei_allen_tabellen, 0, 2);
            this.tlp_allgemein.Controls.Add(this.lbl_stop_meldung_anzeigen, 0, 3);
            this.tlp_allgemein.Controls.Add(this.cob_stop_meldung_anzeigen, 1, 3);
            this.tlp_allgemein.Controls.Add(this.lbl_stop_meldung_schreiben, 0, 4);
            this.tlp_allgemein.Controls.Add(this.cob_stop_meldung_schreiben, 1, 4);
            this.tlp_allgemein.Controls.Add(this.lbl_try_meldung_anzeigen, 0, 5);
            this.tlp_allgemein.Controls.Add(this.cob_try_meldung_anzeigen, 1, 5);
            this.tlp_allgemein.Controls.Add(this.lbl_try_meldung_schreiben, 0, 6);
            this.tlp_allgemein.Controls.Add(this.cob_try_meldung_schreiben, 1, 6);
            this.tlp_allgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_allgemein.Location = new System.Drawing.Point(3, 3);
            this.tlp_allgemein.Name = "tlp_allgemein";
            this.tlp_allgemein.RowCount = 8;
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_allgemein.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_allgemein.Size = new System.Drawing.Size(468, 203);
            this.tlp_allgemein.TabIndex = 0;
            // 
            // cb_sql_historie_schreiben
            // 
            this.cb_sql_historie_schreiben.AutoSize = true;
            this.tlp_allgemein.SetColumnSpan(this.cb_sql_historie_schreiben, 2);
            this.cb_sql_historie_schreiben.Location = new System.Drawing.Point(3, 3);
            this.cb_sql_historie_schreiben.Name = "cb_sql_historie_schreiben";
            this.cb_sql_historie_schreiben.Size = new System.Drawing.Size(140, 17);
            this.cb_sql_historie_schreiben.TabIndex = 0;
            this.cb_sql_historie_schreiben.Text = "SQL Historie schreiben";
            this.cb_sql_historie_schreiben.UseVisualStyleBackColor = true;
            // 
            // cb_ini_backup_anlegen
            // 
            this.cb_ini_backup_anlegen.AutoSize = true;
            this.tlp_allgemein.SetColumnSpan(this.cb_ini_backup_anlegen, 2);
            this.cb_ini_backup_anlegen.Location = new System.Drawing.Point(3, 26);
            this.cb_ini_backup_anlegen.Name = "cb_ini_backup_anlegen";
            this.cb_ini_backup_anlegen.Size = new System.Drawing.Size(200, 17);
            this.cb_ini_backup_anlegen.TabIndex = 1;
            this.cb_ini_backup_anlegen.Text = "Backup der '*.ini' Datei anlegen";
            this.cb_ini_backup_anlegen.UseVisualStyleBackColor = true;
            // 
            // cb_primary_key_meldung_bei_allen_tabellen
            // 
            this.cb_primary_key_meldung_bei_allen_tabellen.AutoSize = true;
            this.tlp_allgemein.SetColumnSpan(this.cb_primary_key_meldung_bei_allen_tabellen, 2);
            this.cb_primary_key_meldung_bei_allen_tabellen.Location = new System.Drawing.Point(3, 49);
            this.cb_primary_key_meldung_bei_allen_tabellen.Name = "cb_primary_key_meldung_bei_allen_tabellen";
            this.cb_primary_key_meldung_bei_allen_tabellen.Size = new System.Drawing.Size(260, 17);
            this.cb_primary_key_meldung_bei_allen_tabellen.TabIndex = 2;
            this.cb_primary_key_meldung_bei_allen_tabellen.Text = "Primary Key Meldung bei allen Tabellen anzeigen";
            this.cb_primary_key_meldung_bei_allen_tabellen.UseVisualStyleBackColor = true;
            // 
            // lbl_stop_meldung_anzeigen
            // 
            this.lbl_stop_meldung_anzeigen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_stop_meldung_anzeigen.AutoSize = true;
            this.lbl_stop_meldung_anzeigen.Location = new System.Drawing.Point(3, 76);
            this.lbl_stop_meldung_anzeigen.Name = "lbl_stop_meldung_anzeigen";
            this.lbl_stop_meldung_anzeigen.Size = new System.Drawing.Size(150, 13);
            this.lbl_stop_meldung_anzeigen.TabIndex = 3;
            this.lbl_stop_meldung_anzeigen.Text = "Stop Meldungen anzeigen:";
            // 
            // cob_stop_meldung_anzeigen
            // 
            this.cob_stop_meldung_anzeigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_stop_meldung_anzeigen.Location = new System.Drawing.Point(170, 72);
            this.cob_stop_meldung_anzeigen.Name = "cob_stop_meldung_anzeigen";
            this.cob_stop_meldung_anzeigen.Size = new System.Drawing.Size(150, 21);
            this.cob_stop_meldung_anzeigen.TabIndex = 4;
            // 
            // lbl_stop_meldung_schreiben
            // 
            this.lbl_stop_meldung_schreiben.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_stop_meldung_schreiben.AutoSize = true;
            this.lbl_stop_meldung_schreiben.Location = new System.Drawing.Point(3, 103);
            this.lbl_stop_meldung_schreiben.Name = "lbl_stop_meldung_schreiben";
            this.lbl_stop_meldung_schreiben.Size = new System.Drawing.Size(150, 13);
            this.lbl_stop_meldung_schreiben.TabIndex = 5;
            this.lbl_stop_meldung_schreiben.Text = "Stop Meldungen schreiben:";
            // 
            // cob_stop_meldung_schreiben
            // 
            this.cob_stop_meldung_schreiben.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_stop_meldung_schreiben.Location = new System.Drawing.Point(170, 99);
            this.cob_stop_meldung_schreiben.Name = "cob_stop_meldung_schreiben";
            this.cob_stop_meldung_schreiben.Size = new System.Drawing.Size(150, 21);
            this.cob_stop_meldung_schreiben.TabIndex = 6;
            // 
            // lbl_try_meldung_anzeigen
            // 
            this.lbl_try_meldung_anzeigen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_try_meldung_anzeigen.AutoSize = true;
            this.lbl_try_meldung_anzeigen.Location = new System.Drawing.Point(3, 130);
            this.lbl_try_meldung_anzeigen.Name = "lbl_try_meldung_anzeigen";
            this.lbl_try_meldung_anzeigen.Size = new System.Drawing.Size(150, 13);
            this.lbl_try_meldung_anzeigen.TabIndex = 7;
            this.lbl_try_meldung_anzeigen.Text = "Fehler Meldungen anzeigen:";
            // 
            // cob_try_meldung_anzeigen
            // 
            this.cob_try_meldung_anzeigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_try_meldung_anzeigen.Location = new System.Drawing.Point(170, 126);
            this.cob_try_meldung_anzeigen.Name = "cob_try_meldung_anzeigen";
            this.cob_try_meldung_anzeigen.Size = new System.Drawing.Size(150, 21);
            this.cob_try_meldung_anzeigen.TabIndex = 8;
            // 
            // lbl_try_meldung_schreiben
            // 
            this.lbl_try_meldung_schreiben.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_try_meldung_schreiben.AutoSize = true;
            this.lbl_try_meldung_schreiben.Location = new System.Drawing.Point(3, 157);
            this.lbl_try_meldung_schreiben.Name = "lbl_try_meldung_schreiben";
            this.lbl_try_meldung_schreiben.Size = new System.Drawing.Size(150, 13);
            this.lbl_try_meldung_schreiben.TabIndex = 9;
            this.lbl_try_meldung_schreiben.Text = "Fehler Meldungen schreiben:";
            // 
            // cob_try_meldung_schreiben
            // 
            this.cob_try_meldung_schreiben.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_try_meldung_schreiben.Location = new System.Drawing.Point(170, 153);
            this.cob_try_meldung_schreiben.Name = "cob_try_meldung_schreiben";
            this.cob_try_meldung_schreiben.Size = new System.Drawing.Size(150, 21);
            this.cob_try_meldung_schreiben.TabIndex = 10;
            // 
            // tp_pfade
            // 
            this.tp_pfade.Controls.Add(this.tlp_pfade);
            this.tp_pfade.Location = new System.Drawing.Point(4, 22);
            this.tp_pfade.Name = "tp_pfade";
            this.tp_pfade.Padding = new System.Windows.Forms.Padding(3);
            this.tp_pfade.Size = new System.Drawing.Size(474, 209);
            this.tp_pfade.TabIndex = 1;
            this.tp_pfade.Text = "Pfade";
            this.tp_pfade.UseVisualStyleBackColor = true;
            // 
            // tlp_pfade
            // 
            this.tlp_pfade.ColumnCount = 3;
            this.tlp_pfade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_pfade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_pfade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_pfade.Controls.Add(this.lbl_backup_ordner, 0, 0);
            this.tlp_pfade.Controls.Add(this.tb_backup_ordner, 1, 0);
            this.tlp_pfade.Controls.Add(this.btn_backup_ordner, 2, 0);
            this.tlp_pfade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_pfade.Location = new System.Drawing.Point(3, 3);
            this.tlp_pfade.Name = "tlp_pfade";
            this.tlp_pfade.RowCount = 2;
            this.tlp_pfade.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_pfade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_pfade.Size = new System.Drawing.Size(468, 203);
            this.tlp_pfade.TabIndex = 0;
            // 
            // lbl_backup_ordner
            // 
            this.lbl_backup_ordner.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_backup_ordner.AutoSize = true;
            this.lbl_backup_ordner.Location = new System.Drawing.Point(3, 8);
            this.lbl_backup_ordner.Name = "lbl_backup_ordner";
            this.lbl_backup_ordner.Size = new System.Drawing.Size(120, 13);
            this.lbl_backup_ordner.TabIndex = 0;
            this.lbl_backup_ordner.Text = "Datenbank Backups:";
            // 
            // tb_backup_ordner
            // 
            this.tb_backup_ordner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_backup_ordner.Location = new System.Drawing.Point(129, 4);
            this.tb_backup_ordner.Name = "tb_backup_ordner";
            this.tb_backup_ordner.Size = new System.Drawing.Size(301, 20);
            this.tb_backup_ordner.TabIndex = 1;
            // 
            // btn_backup_ordner
            // 
            this.btn_backup_ordner.Location = new System.Drawing.Point(436, 3);
            this.btn_backup_ordner.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_backup_ordner.Name = "btn_backup_ordner";
            this.btn_backup_ordner.Size = new System.Drawing.Size(26, 22);
            this.btn_backup_ordner.TabIndex = 2;
            this.btn_backup_ordner.Text = "...";
            this.btn_backup_ordner.UseVisualStyleBackColor = true;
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
            this.tlp_buttons.Location = new System.Drawing.Point(9, 250);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(482, 31);
            this.tlp_buttons.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(290, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 25);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.Location = new System.Drawing.Point(386, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(90, 25);
            this.btn_beenden.TabIndex = 1;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // frm_optionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 290);
            this.Controls.Add(this.tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(516, 329);
            this.Name = "frm_optionen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GartaRia - Optionen";
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.tlp_pfade.ResumeLayout(false);
            this.tlp_pfade.PerformLayout();
            this.tp_pfade.ResumeLayout(false);
            this.tlp_allgemein.ResumeLayout(false);
            this.tlp_allgemein.PerformLayout();
            this.tp_allgemein.ResumeLayout(false);
            this.tbc_optionen.ResumeLayout(false);
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.TabControl tbc_optionen;
        private System.Windows.Forms.TabPage tp_allgemein;
        private System.Windows.Forms.TableLayoutPanel tlp_allgemein;
        private System.Windows.Forms.CheckBox cb_sql_historie_schreiben;
        private System.Windows.Forms.CheckBox cb_ini_backup_anlegen;
        private System.Windows.Forms.CheckBox cb_primary_key_meldung_bei_allen_tabellen;
        private System.Windows.Forms.Label lbl_stop_meldung_anzeigen;
        private System.Windows.Forms.ComboBox cob_stop_meldung_anzeigen;
        private System.Windows.Forms.Label lbl_stop_meldung_schreiben;
        private System.Windows.Forms.ComboBox cob_stop_meldung_schreiben;
        private System.Windows.Forms.Label lbl_try_meldung_anzeigen;
        private System.Windows.Forms.ComboBox cob_try_meldung_anzeigen;
        private System.Windows.Forms.Label lbl_try_meldung_schreiben;
        private System.Windows.Forms.ComboBox cob_try_meldung_schreiben;
        private System.Windows.Forms.TabPage tp_pfade;
        private System.Windows.Forms.TableLayoutPanel tlp_pfade;
        private System.Windows.Forms.Label lbl_backup_ordner;
        private System.Windows.Forms.TextBox tb_backup_ordner;
        private System.Windows.Forms.Button btn_backup_ordner;
        private System.Windows.Forms.TableLayoutPanel tlp_buttons;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_beenden;
    }
}
