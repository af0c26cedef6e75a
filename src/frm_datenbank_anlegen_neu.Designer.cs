namespace ns_gartaria
{
    partial class frm_datenbank_anlegen_neu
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
            this.lbl_fb_datei = new System.Windows.Forms.Label();
            this.tb_fb_datei = new System.Windows.Forms.TextBox();
            this.btn_fb_datei = new System.Windows.Forms.Button();
            this.lbl_fb_server_typ = new System.Windows.Forms.Label();
            this.tb_fb_server_typ = new System.Windows.Forms.TextBox();
            this.btn_fb_server_typ = new System.Windows.Forms.Button();
            this.lbl_fb_ods_version = new System.Windows.Forms.Label();
            this.tb_fb_ods_version = new System.Windows.Forms.TextBox();
            this.btn_fb_ods_version = new System.Windows.Forms.Button();
            this.lbl_fb_client_library = new System.Windows.Forms.Label();
            this.tb_fb_client_library = new System.Windows.Forms.TextBox();
            this.lbl_fb_data_source = new System.Windows.Forms.Label();
            this.tb_fb_data_source = new System.Windows.Forms.TextBox();
            this.lbl_fb_port = new System.Windows.Forms.Label();
            this.tb_fb_port = new System.Windows.Forms.TextBox();
            this.lbl_fb_user_id = new System.Windows.Forms.Label();
            this.tb_fb_user_id = new System.Windows.Forms.TextBox();
            this.lbl_fb_passwort = new System.Windows.Forms.Label();
            this.tb_fb_passwort = new System.Windows.Forms.TextBox();
            this.lbl_fb_rolle = new System.Windows.Forms.Label();
            this.tb_fb_rolle = new System.Windows.Forms.TextBox();
            this.lbl_fb_dialect = new System.Windows.Forms.Label();
            this.tb_fb_dialect = new System.Windows.Forms.TextBox();
            this.btn_fb_dialect = new System.Windows.Forms.Button();
            this.lbl_fb_charset = new System.Windows.Forms.Label();
            this.tb_fb_charset = new System.Windows.Forms.TextBox();
            this.btn_fb_charset = new System.Windows.Forms.Button();
            this.lbl_fb_page_size = new System.Windows.Forms.Label();
            this.tb_fb_page_size = new System.Windows.Forms.TextBox();
            this.btn_fb_page_size = new System.Windows.Forms.Button();
            this.lbl_fb_packet_size = new System.Windows.Forms.Label();
            this.tb_fb_packet_size = new System.Windows.Forms.TextBox();
            this.lbl_fb_pooling = new System.Windows.Forms.Label();
            this.cb_fb_pooling = new System.Windows.Forms.CheckBox();
            this.lbl_fb_min_pool_size = new System.Windows.Forms.Label();
            this.tb_fb_min_pool_size = new System.Windows.Forms.TextBox();
            this.lbl_fb_max_pool_size = new System.Windows.Forms.Label();
            this.tb_fb_max_pool_size = new System.Windows.Forms.TextBox();
            this.lbl_fb_lifetime = new System.Windows.Forms.Label();
            this.tb_fb_lifetime = new System.Windows.Forms.TextBox();
            this.btn_zuruecksetzen = new System.Windows.Forms.Button();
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
            this.tlp_main.Controls.Add(this.lbl_fb_datei, 0, 0);
            this.tlp_main.Controls.Add(this.tb_fb_datei, 1, 0);
            this.tlp_main.Controls.Add(this.btn_fb_datei, 2, 0);
            this.tlp_main.Controls.Add(this.lbl_fb_server_typ, 0, 1);
            this.tlp_main.Controls.Add(this.tb_fb_server_typ, 1, 1);
            this.tlp_main.Controls.Add(this.btn_fb_server_typ, 2, 1);
            this.tlp_main.Controls.Add(this.lbl_fb_ods_version, 0, 2);
            this.tlp_main.Controls.Add(this.tb_fb_ods_version, 1, 2);
            this.tlp_main.Controls.Add(this.btn_fb_ods_version, 2, 2);
            this.tlp_main.Controls.Add(this.lbl_fb_client_library, 0, 3);
            this.tlp_main.Controls.Add(this.tb_fb_client_library, 1, 3);
            this.tlp_main.Controls.Add(this.lbl_fb_data_source, 0, 4);
            this.tlp_main.Controls.Add(this.tb_fb_data_source, 1, 4);
            this.tlp_main.Controls.Add(this.lbl_fb_port, 0, 5);
            this.tlp_main.Controls.Add(this.tb_fb_port, 1, 5);
            this.tlp_main.Controls.Add(this.lbl_fb_user_id, 0, 6);
            this.tlp_main.Controls.Add(this.tb_fb_user_id, 1, 6);
            this.tlp_main.Controls.Add(this.lbl_fb_passwort, 0, 7);
            this.tlp_main.Controls.Add(this.tb_fb_passwort, 1, 7);
            this.tlp_main.Controls.Add(this.lbl_fb_rolle, 0, 8);
            this.tlp_main.Controls.Add(this.tb_fb_rolle, 1, 8);
            this.tlp_main.Controls.Add(this.lbl_fb_dialect, 0, 9);
            this.tlp_main.Controls.Add(this.tb_fb_dialect, 1, 9);
            this.tlp_main.Controls.Add(this.btn_fb_dialect, 2, 9);
            this.tlp_main.Controls.Add(this.lbl_fb_charset, 0, 10);
            this.tlp_main.Controls.Add(this.tb_fb_charset, 1, 10);
            this.tlp_main.Controls.Add(this.btn_fb_charset, 2, 10);
            this.tlp_main.Controls.Add(this.lbl_fb_page_size, 0, 11);
            this.tlp_main.Controls.Add(this.tb_fb_page_size, 1, 11);
            this.tlp_main.Controls.Add(this.btn_fb_page_size, 2, 11);
            this.tlp_main.Controls.Add(this.lbl_fb_packet_size, 0, 12);
            this.tlp_main.Controls.Add(this.tb_fb_packet_size, 1, 12);
            this.tlp_main.Controls.Add(this.lbl_fb_pooling, 0, 13);
            this.tlp_main.Controls.Add(this.cb_fb_pooling, 1, 13);
            this.tlp_main.Controls.Add(this.lbl_fb_min_pool_size, 0, 14);
            this.tlp_main.Controls.Add(this.tb_fb_min_pool_size, 1, 14);
            this.tlp_main.Controls.Add(this.lbl_fb_max_pool_size, 0, 15);
            this.tlp_main.Controls.Add(this.tb_fb_max_pool_size, 1, 15);
            this.tlp_main.Controls.Add(this.lbl_fb_lifetime, 0, 16);
            this.tlp_main.Controls.Add(this.tb_fb_lifetime, 1, 16);
            this.tlp_main.Controls.Add(this.tlp_buttons, 0, 17);
            this.tlp_main.SetColumnSpan(this.tlp_buttons, 3);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.Padding = new System.Windows.Forms.Padding(6);
            this.tlp_main.RowCount = 19;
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
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Size = new System.Drawing.Size(560, 498);
            this.tlp_main.TabIndex = 0;
            // 
            // lbl_fb_datei
            // 
            this.lbl_fb_datei.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_datei.AutoSize = true;
            this.lbl_fb_datei.Location = new System.Drawing.Point(9, 13);
            this.lbl_fb_datei.Name = "lbl_fb_datei";
            this.lbl_fb_datei.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_datei.TabIndex = 1;
            this.lbl_fb_datei.Text = "Datenbank Datei:";
            // 
            // tb_fb_datei
            // 
            this.tb_fb_datei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_datei.Location = new System.Drawing.Point(140, 9);
            this.tb_fb_datei.Name = "tb_fb_datei";
            this.tb_fb_datei.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_datei.TabIndex = 2;
            // 
            // btn_fb_datei
            // 
            this.btn_fb_datei.Location = new System.Drawing.Point(516, 8);
            this.btn_fb_datei.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_datei.Name = "btn_fb_datei";
            this.btn_fb_datei.Size = new System.Drawing.Size(26, 22);
            this.btn_fb_datei.TabIndex = 3;
            this.btn_fb_datei.Text = "...";
            this.btn_fb_datei.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_server_typ
            // 
            this.lbl_fb_server_typ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_server_typ.AutoSize = true;
            this.lbl_fb_server_typ.Location = new System.Drawing.Point(9, 40);
            this.lbl_fb_server_typ.Name = "lbl_fb_server_typ";
            this.lbl_fb_server_typ.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_server_typ.TabIndex = 4;
            this.lbl_fb_server_typ.Text = "Server Typ:";
            // 
            // tb_fb_server_typ
            // 
            this.tb_fb_server_typ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_server_typ.Location = new System.Drawing.Point(140, 36);
            this.tb_fb_server_typ.Name = "tb_fb_server_typ";
            this.tb_fb_server_typ.ReadOnly = true;
            this.tb_fb_server_typ.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_server_typ.TabIndex = 5;
            // 
            // btn_fb_server_typ
            // 
            this.btn_fb_server_typ.Location = new System.Drawing.Point(516, 35);
            this.btn_fb_server_typ.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_server_typ.Name = "btn_fb_server_typ";
            this.btn_fb_server_typ.Size = new System.Drawing.Size(26, 22);
            this.btn_fb_server_typ.TabIndex = 6;
            this.btn_fb_server_typ.Text = "▼";
            this.btn_fb_server_typ.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_ods_version
            // 
            this.lbl_fb_ods_version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_ods_version.AutoSize = true;
            this.lbl_fb_ods_version.Location = new System.Drawing.Point(9, 67);
            this.lbl_fb_ods_version.Name = "lbl_fb_ods_version";
            this.lbl_fb_ods_version.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_ods_version.TabIndex = 7;
            this.lbl_fb_ods_version.Text = "Firebird Version:";
            // 
            // tb_fb_ods_version
            // 
            this.tb_fb_ods_version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_ods_version.Location = new System.Drawing.Point(140, 63);
            this.tb_fb_ods_version.Name = "tb_fb_ods_version";
            this.tb_fb_ods_version.ReadOnly = true;
            this.tb_fb_ods_version.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_ods_version.TabIndex = 8;
            // 
            // btn_fb_ods_version
            // 
            this.btn_fb_ods_version.Location = new System.Drawing.Point(516, 62);
            this.btn_fb_ods_version.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_ods_version.Name = "btn_fb_ods_version";
            this.btn_fb_ods_version.Size = new System.Drawing.Size(26, 22);
            this.btn_fb_ods_version.TabIndex = 9;
            this.btn_fb_ods_version.Text = "▼";
            this.btn_fb_ods_version.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_client_library
            // 
            this.lbl_fb_client_library.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_client_library.AutoSize = true;
            this.lbl_fb_client_library.Location = new System.Drawing.Point(9, 94);
            this.lbl_fb_client_library.Name = "lbl_fb_client_library";
            this.lbl_fb_client_library.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_client_library.TabIndex = 10;
            this.lbl_fb_client_library.Text = "Client Library:";
            // 
            // tb_fb_client_library
            // 
            this.tb_fb_client_library.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_client_library.Location = new System.Drawing.Point(140, 90);
            this.tb_fb_client_library.Name = "tb_fb_client_library";
            this.tb_fb_client_library.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_client_library.TabIndex = 11;
            // 
            // lbl_fb_data_source
            // 
            this.lbl_fb_data_source.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_data_source.AutoSize = true;
            this.lbl_fb_data_source.Location = new System.Drawing.Point(9, 121);
            this.lbl_fb_data_source.Name = "lbl_fb_data_source";
            this.lbl_fb_data_source.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_data_source.TabIndex = 12;
            this.lbl_fb_data_source.Text = "Server (Host):";
            // 
            // tb_fb_data_source
            // 
            this.tb_fb_data_source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_data_source.Location = new System.Drawing.Point(140, 117);
            this.tb_fb_data_source.Name = "tb_fb_data_source";
            this.tb_fb_data_source.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_data_source.TabIndex = 13;
            // 
            // lbl_fb_port
            // 
            this.lbl_fb_port.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_port.AutoSize = true;
            this.lbl_fb_port.Location = new System.Drawing.Point(9, 148);
            this.lbl_fb_port.Name = "lbl_fb_port";
            this.lbl_fb_port.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_port.TabIndex = 14;
            this.lbl_fb_port.Text = "Port:";
            // 
            // tb_fb_port
            // 
            this.tb_fb_port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_port.Location = new System.Drawing.Point(140, 144);
            this.tb_fb_port.Name = "tb_fb_port";
            this.tb_fb_port.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_port.TabIndex = 15;
            // 
            // lbl_fb_user_id
            // 
            this.lbl_fb_user_id.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_user_id.AutoSize = true;
            this.lbl_fb_user_id.Location = new System.Drawing.Point(9, 175);
            this.lbl_fb_user_id.Name = "lbl_fb_user_id";
            this.lbl_fb_user_id.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_user_id.TabIndex = 16;
            this.lbl_fb_user_id.Text = "Anwender:";
            // 
            // tb_fb_user_id
            // 
            this.tb_fb_user_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_user_id.Location = new System.Drawing.Point(140, 171);
            this.tb_fb_user_id.Name = "tb_fb_user_id";
            this.tb_fb_user_id.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_user_id.TabIndex = 17;
            // 
            // lbl_fb_passwort
            // 
            this.lbl_fb_passwort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_passwort.AutoSize = true;
            this.lbl_fb_passwort.Location = new System.Drawing.Point(9, 202);
            this.lbl_fb_passwort.Name = "lbl_fb_passwort";
            this.lbl_fb_passwort.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_passwort.TabIndex = 18;
            this.lbl_fb_passwort.Text = "Passwort:";
            // 
            // tb_fb_passwort
            // 
            this.tb_fb_passwort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_passwort.Location = new System.Drawing.Point(140, 198);
            this.tb_fb_passwort.Name = "tb_fb_passwort";
            this.tb_fb_passwort.PasswordChar = '*';
            this.tb_fb_passwort.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_passwort.TabIndex = 19;
            // 
            // lbl_fb_rolle
            // 
            this.lbl_fb_rolle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_rolle.AutoSize = true;
            this.lbl_fb_rolle.Location = new System.Drawing.Point(9, 229);
            this.lbl_fb_rolle.Name = "lbl_fb_rolle";
            this.lbl_fb_rolle.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_rolle.TabIndex = 20;
            this.lbl_fb_rolle.Text = "Rolle:";
            // 
            // tb_fb_rolle
            // 
            this.tb_fb_rolle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_rolle.Location = new System.Drawing.Point(140, 225);
            this.tb_fb_rolle.Name = "tb_fb_rolle";
            this.tb_fb_rolle.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_rolle.TabIndex = 21;
            // 
            // lbl_fb_dialect
            // 
            this.lbl_fb_dialect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_dialect.AutoSize = true;
            this.lbl_fb_dialect.Location = new System.Drawing.Point(9, 256);
            this.lbl_fb_dialect.Name = "lbl_fb_dialect";
            this.lbl_fb_dialect.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_dialect.TabIndex = 22;
            this.lbl_fb_dialect.Text = "Dialect:";
            // 
            // tb_fb_dialect
            // 
            this.tb_fb_dialect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_dialect.Location = new System.Drawing.Point(140, 252);
            this.tb_fb_dialect.Name = "tb_fb_dialect";
            this.tb_fb_dialect.ReadOnly = true;
            this.tb_fb_dialect.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_dialect.TabIndex = 23;
            // 
            // btn_fb_dialect
            // 
            this.btn_fb_dialect.Location = new System.Drawing.Point(516, 251);
            this.btn_fb_dialect.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_dialect.Name = "btn_fb_dialect";
            this.btn_fb_dialect.Size = new System.Drawing.Size(26, 22);
            this.btn_fb_dialect.TabIndex = 24;
            this.btn_fb_dialect.Text = "▼";
            this.btn_fb_dialect.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_charset
            // 
            this.lbl_fb_charset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_charset.AutoSize = true;
            this.lbl_fb_charset.Location = new System.Drawing.Point(9, 283);
            this.lbl_fb_charset.Name = "lbl_fb_charset";
            this.lbl_fb_charset.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_charset.TabIndex = 25;
            this.lbl_fb_charset.Text = "Charset:";
            // 
            // tb_fb_charset
            // 
            this.tb_fb_charset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_charset.Location = new System.Drawing.Point(140, 279);
            this.tb_fb_charset.Name = "tb_fb_charset";
            this.tb_fb_charset.ReadOnly = true;
            this.tb_fb_charset.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_charset.TabIndex = 26;
            // 
            // btn_fb_charset
            // 
            this.btn_fb_charset.Location = new System.Drawing.Point(516, 278);
            this.btn_fb_charset.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_charset.Name = "btn_fb_charset";
            this.btn_fb_charset.Size = new System.Drawing.Size(26, 22);
            this.btn_fb_charset.TabIndex = 27;
            this.btn_fb_charset.Text = "▼";
            this.btn_fb_charset.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_page_size
            // 
            this.lbl_fb_page_size.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_page_size.AutoSize = true;
            this.lbl_fb_page_size.Location = new System.Drawing.Point(9, 310);
            this.lbl_fb_page_size.Name = "lbl_fb_page_size";
            this.lbl_fb_page_size.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_page_size.TabIndex = 28;
            this.lbl_fb_page_size.Text = "Page Size:";
            // 
            // tb_fb_page_size
            // 
            this.tb_fb_page_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_page_size.Location = new System.Drawing.Point(140, 306);
            this.tb_fb_page_size.Name = "tb_fb_page_size";
            this.tb_fb_page_size.ReadOnly = true;
            this.tb_fb_page_size.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_page_size.TabIndex = 29;
            // 
            // btn_fb_page_size
            // 
            this.btn_fb_page_size.Location = new System.Drawing.Point(516, 305);
            this.btn_fb_page_size.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_page_size.Name = "btn_fb_page_size";
            this.btn_fb_page_size.Size = new System.Drawing.Size(26, 22);
            this.btn_fb_page_size.TabIndex = 30;
            this.btn_fb_page_size.Text = "▼";
            this.btn_fb_page_size.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_packet_size
            // 
            this.lbl_fb_packet_size.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_packet_size.AutoSize = true;
            this.lbl_fb_packet_size.Location = new System.Drawing.Point(9, 337);
            this.lbl_fb_packet_size.Name = "lbl_fb_packet_size";
            this.lbl_fb_packet_size.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_packet_size.TabIndex = 31;
            this.lbl_fb_packet_size.Text = "Packet Size:";
            // 
            // tb_fb_packet_size
            // 
            this.tb_fb_packet_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_packet_size.Location = new System.Drawing.Point(140, 333);
            this.tb_fb_packet_size.Name = "tb_fb_packet_size";
            this.tb_fb_packet_size.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_packet_size.TabIndex = 32;
            // 
            // lbl_fb_pooling
            // 
            this.lbl_fb_pooling.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_pooling.AutoSize = true;
            this.lbl_fb_pooling.Location = new System.Drawing.Point(9, 364);
            this.lbl_fb_pooling.Name = "lbl_fb_pooling";
            this.lbl_fb_pooling.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_pooling.TabIndex = 33;
            this.lbl_fb_pooling.Text = "Pooling:";
            // 
            // cb_fb_pooling
            // 
            this.cb_fb_pooling.AutoSize = true;
            this.cb_fb_pooling.Location = new System.Drawing.Point(140, 362);
            this.cb_fb_pooling.Name = "cb_fb_pooling";
            this.cb_fb_pooling.Size = new System.Drawing.Size(15, 14);
            this.cb_fb_pooling.TabIndex = 34;
            this.cb_fb_pooling.UseVisualStyleBackColor = true;
            // 
            // lbl_fb_min_pool_size
            // 
            this.lbl_fb_min_pool_size.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_min_pool_size.AutoSize = true;
            this.lbl_fb_min_pool_size.Location = new System.Drawing.Point(9, 391);
            this.lbl_fb_min_pool_size.Name = "lbl_fb_min_pool_size";
            this.lbl_fb_min_pool_size.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_min_pool_size.TabIndex = 35;
            this.lbl_fb_min_pool_size.Text = "Min Pool Size:";
            // 
            // tb_fb_min_pool_size
            // 
            this.tb_fb_min_pool_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_min_pool_size.Location = new System.Drawing.Point(140, 387);
            this.tb_fb_min_pool_size.Name = "tb_fb_min_pool_size";
            this.tb_fb_min_pool_size.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_min_pool_size.TabIndex = 36;
            // 
            // lbl_fb_max_pool_size
            // 
            this.lbl_fb_max_pool_size.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_max_pool_size.AutoSize = true;
            this.lbl_fb_max_pool_size.Location = new System.Drawing.Point(9, 418);
            this.lbl_fb_max_pool_size.Name = "lbl_fb_max_pool_size";
            this.lbl_fb_max_pool_size.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_max_pool_size.TabIndex = 37;
            this.lbl_fb_max_pool_size.Text = "Max Pool Size:";
            // 
            // tb_fb_max_pool_size
            // 
            this.tb_fb_max_pool_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_max_pool_size.Location = new System.Drawing.Point(140, 414);
            this.tb_fb_max_pool_size.Name = "tb_fb_max_pool_size";
            this.tb_fb_max_pool_size.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_max_pool_size.TabIndex = 38;
            // 
            // lbl_fb_lifetime
            // 
            this.lbl_fb_lifetime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fb_lifetime.AutoSize = true;
            this.lbl_fb_lifetime.Location = new System.Drawing.Point(9, 445);
            this.lbl_fb_lifetime.Name = "lbl_fb_lifetime";
            this.lbl_fb_lifetime.Size = new System.Drawing.Size(110, 13);
            this.lbl_fb_lifetime.TabIndex = 39;
            this.lbl_fb_lifetime.Text = "Connection Lifetime:";
            // 
            // tb_fb_lifetime
            // 
            this.tb_fb_lifetime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_lifetime.Location = new System.Drawing.Point(140, 441);
            this.tb_fb_lifetime.Name = "tb_fb_lifetime";
            this.tb_fb_lifetime.Size = new System.Drawing.Size(370, 20);
            this.tb_fb_lifetime.TabIndex = 40;
            // 
            // tlp_buttons
            // 
            this.tlp_buttons.AutoSize = true;
            this.tlp_buttons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_buttons.ColumnCount = 4;
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_buttons.Controls.Add(this.btn_zuruecksetzen, 1, 0);
            this.tlp_buttons.Controls.Add(this.btn_ok, 2, 0);
            this.tlp_buttons.Controls.Add(this.btn_beenden, 3, 0);
            this.tlp_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_buttons.Location = new System.Drawing.Point(9, 465);
            this.tlp_buttons.Name = "tlp_buttons";
            this.tlp_buttons.RowCount = 1;
            this.tlp_buttons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_buttons.Size = new System.Drawing.Size(542, 31);
            this.tlp_buttons.TabIndex = 41;
            // 
            // btn_zuruecksetzen
            // 
            this.btn_zuruecksetzen.AutoSize = true;
            this.btn_zuruecksetzen.Location = new System.Drawing.Point(254, 3);
            this.btn_zuruecksetzen.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_zuruecksetzen.Name = "btn_zuruecksetzen";
            this.btn_zuruecksetzen.Size = new System.Drawing.Size(90, 25);
            this.btn_zuruecksetzen.TabIndex = 42;
            this.btn_zuruecksetzen.Text = "Zurücksetzen";
            this.btn_zuruecksetzen.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.Location = new System.Drawing.Point(350, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 25);
            this.btn_ok.TabIndex = 43;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.Location = new System.Drawing.Point(446, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(90, 25);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(90, 25);
            this.btn_beenden.TabIndex = 44;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // frm_datenbank_anlegen_neu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 498);
            this.Controls.Add(this.tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(576, 537);
            this.Name = "frm_datenbank_anlegen_neu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frm_datenbank_anlegen_neu";
            this.tlp_buttons.ResumeLayout(false);
            this.tlp_buttons.PerformLayout();
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.TableLayoutPanel tlp_buttons;
        private System.Windows.Forms.Label lbl_fb_datei;
        private System.Windows.Forms.TextBox tb_fb_datei;
        private System.Windows.Forms.Button btn_fb_datei;
        private System.Windows.Forms.Label lbl_fb_server_typ;
        private System.Windows.Forms.TextBox tb_fb_server_typ;
        private System.Windows.Forms.Button btn_fb_server_typ;
        private System.Windows.Forms.Label lbl_fb_ods_version;
        private System.Windows.Forms.TextBox tb_fb_ods_version;
        private System.Windows.Forms.Button btn_fb_ods_version;
        private System.Windows.Forms.Label lbl_fb_client_library;
        private System.Windows.Forms.TextBox tb_fb_client_library;
        private System.Windows.Forms.Label lbl_fb_data_source;
        private System.Windows.Forms.TextBox tb_fb_data_source;
        private System.Windows.Forms.Label lbl_fb_port;
        private System.Windows.Forms.TextBox tb_fb_port;
        private System.Windows.Forms.Label lbl_fb_user_id;
        private System.Windows.Forms.TextBox tb_fb_user_id;
        private System.Windows.Forms.Label lbl_fb_passwort;
        private System.Windows.Forms.TextBox tb_fb_passwort;
        private System.Windows.Forms.Label lbl_fb_rolle;
        private System.Windows.Forms.TextBox tb_fb_rolle;
        private System.Windows.Forms.Label lbl_fb_dialect;
        private System.Windows.Forms.TextBox tb_fb_dialect;
        private System.Windows.Forms.Button btn_fb_dialect;
        private System.Windows.Forms.Label lbl_fb_charset;
        private System.Windows.Forms.TextBox tb_fb_charset;
        private System.Windows.Forms.Button btn_fb_charset;
        private System.Windows.Forms.Label lbl_fb_page_size;
        private System.Windows.Forms.TextBox tb_fb_page_size;
        private System.Windows.Forms.Button btn_fb_page_size;
        private System.Windows.Forms.Label lbl_fb_packet_size;
        private System.Windows.Forms.TextBox tb_fb_packet_size;
        private System.Windows.Forms.Label lbl_fb_pooling;
        private System.Windows.Forms.CheckBox cb_fb_pooling;
        private System.Windows.Forms.Label lbl_fb_min_pool_size;
        private System.Windows.Forms.TextBox tb_fb_min_pool_size;
        private System.Windows.Forms.Label lbl_fb_max_pool_size;
        private System.Windows.Forms.TextBox tb_fb_max_pool_size;
        private System.Windows.Forms.Label lbl_fb_lifetime;
        private System.Windows.Forms.TextBox tb_fb_lifetime;
        private System.Windows.Forms.Button btn_zuruecksetzen;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_beenden;
    }
}
