namespace ns_gartaria
{
    partial class frm_spalte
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_spalte));
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.btn_aufklappen = new System.Windows.Forms.Button();
            this.btn_testen = new System.Windows.Forms.Button();
            this.btn_info = new System.Windows.Forms.Button();
            this.btn_tastenkombinationen = new System.Windows.Forms.Button();
            this.tb_meldung = new System.Windows.Forms.TextBox();
            this.grp_erweitert = new System.Windows.Forms.GroupBox();
            this.tlp_erweitert = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_is_expression = new System.Windows.Forms.Label();
            this.cb_fb_is_expression = new System.Windows.Forms.CheckBox();
            this.tb_fb_base_column_name = new System.Windows.Forms.TextBox();
            this.lbl_base_column_name = new System.Windows.Forms.Label();
            this.tb_fb_base_table_name = new System.Windows.Forms.TextBox();
            this.lbl_base_table_name = new System.Windows.Forms.Label();
            this.tb_fb_base_catalog_name = new System.Windows.Forms.TextBox();
            this.lbl_base_schema_name = new System.Windows.Forms.Label();
            this.tb_fb_base_schema_name = new System.Windows.Forms.TextBox();
            this.lbl_is_aliased = new System.Windows.Forms.Label();
            this.lbl_is_auto_increment = new System.Windows.Forms.Label();
            this.lbl_is_row_version = new System.Windows.Forms.Label();
            this.cb_fb_is_aliased = new System.Windows.Forms.CheckBox();
            this.cb_fb_is_auto_increment = new System.Windows.Forms.CheckBox();
            this.cb_fb_is_row_version = new System.Windows.Forms.CheckBox();
            this.lbl_base_catalog_name = new System.Windows.Forms.Label();
            this.grb_standard = new System.Windows.Forms.GroupBox();
            this.tlp_standard = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_fb_data_type = new System.Windows.Forms.Label();
            this.tb_fb_default_wert = new System.Windows.Forms.TextBox();
            this.lbl_is_key = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_fb_is_key = new System.Windows.Forms.CheckBox();
            this.lbl_is_unique = new System.Windows.Forms.Label();
            this.lbl_is_read_only = new System.Windows.Forms.Label();
            this.cb_fb_is_unique = new System.Windows.Forms.CheckBox();
            this.lbl_allow_db_null = new System.Windows.Forms.Label();
            this.lbl_is_long = new System.Windows.Forms.Label();
            this.cb_fb_is_read_only = new System.Windows.Forms.CheckBox();
            this.tb_fb_numeric_scale = new System.Windows.Forms.TextBox();
            this.tb_fb_column_size = new System.Windows.Forms.TextBox();
            this.cb_fb_is_long = new System.Windows.Forms.CheckBox();
            this.lbl_provider_typ = new System.Windows.Forms.Label();
            this.lbl_num_scale_dezimalstellen = new System.Windows.Forms.Label();
            this.tb_fb_provider_type = new System.Windows.Forms.TextBox();
            this.lbl_num_precision_anzahl_stellen = new System.Windows.Forms.Label();
            this.lbl_ordinal_reighenfolge_nr = new System.Windows.Forms.Label();
            this.lbl_spaltenname = new System.Windows.Forms.Label();
            this.lbl_size_groesse = new System.Windows.Forms.Label();
            this.tb_fb_spalte_name = new System.Windows.Forms.TextBox();
            this.tb_fb_column_ordinal = new System.Windows.Forms.TextBox();
            this.lbl_data_type_windows = new System.Windows.Forms.Label();
            this.tb_data_type_windows = new System.Windows.Forms.TextBox();
            this.tb_fb_numeric_precision = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_fb_daten_typ = new System.Windows.Forms.TextBox();
            this.btn_fb_daten_typ = new System.Windows.Forms.Button();
            this.cb_fb_allow_dbnull = new System.Windows.Forms.CheckBox();
            this.grp_blob = new System.Windows.Forms.GroupBox();
            this.tlp_blob = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_blob_sub_typ = new System.Windows.Forms.Label();
            this.lbl_blob_character_set = new System.Windows.Forms.Label();
            this.lbl_blob_segemnt_size = new System.Windows.Forms.Label();
            this.tlp_blob_sub_typ = new System.Windows.Forms.TableLayoutPanel();
            this.rb_fb_blob_subtype_binary = new System.Windows.Forms.RadioButton();
            this.rb_fb_blob_subtype_text = new System.Windows.Forms.RadioButton();
            this.tb_fb_blob_segment_size = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_fb_blob_charset = new System.Windows.Forms.TextBox();
            this.btn_fb_blob_charset = new System.Windows.Forms.Button();
            this.tlp_main.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grp_erweitert.SuspendLayout();
            this.tlp_erweitert.SuspendLayout();
            this.grb_standard.SuspendLayout();
            this.tlp_standard.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grp_blob.SuspendLayout();
            this.tlp_blob.SuspendLayout();
            this.tlp_blob_sub_typ.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_main
            // 
            this.tlp_main.AutoSize = true;
            this.tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_main.BackColor = System.Drawing.Color.Transparent;
            this.tlp_main.ColumnCount = 3;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_main.Controls.Add(this.tableLayoutPanel2, 1, 5);
            this.tlp_main.Controls.Add(this.tb_meldung, 1, 4);
            this.tlp_main.Controls.Add(this.grp_erweitert, 1, 3);
            this.tlp_main.Controls.Add(this.grb_standard, 1, 1);
            this.tlp_main.Controls.Add(this.grp_blob, 1, 2);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_main.Location = new System.Drawing.Point(0, 0);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.RowCount = 7;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_main.Size = new System.Drawing.Size(384, 751);
            this.tlp_main.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btn_ok, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_aufklappen, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_testen, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_info, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_tastenkombinationen, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 708);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(364, 30);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(215, 3);
            this.btn_ok.MinimumSize = new System.Drawing.Size(65, 0);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(65, 24);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(286, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(75, 0);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(75, 24);
            this.btn_beenden.TabIndex = 1;
            this.btn_beenden.Text = "Abbrechen";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // btn_aufklappen
            // 
            this.btn_aufklappen.AutoSize = true;
            this.btn_aufklappen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_aufklappen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_aufklappen.Location = new System.Drawing.Point(73, 3);
            this.btn_aufklappen.MinimumSize = new System.Drawing.Size(65, 0);
            this.btn_aufklappen.Name = "btn_aufklappen";
            this.btn_aufklappen.Size = new System.Drawing.Size(65, 24);
            this.btn_aufklappen.TabIndex = 2;
            this.btn_aufklappen.Text = "Weniger";
            this.btn_aufklappen.UseVisualStyleBackColor = true;
            // 
            // btn_testen
            // 
            this.btn_testen.AutoSize = true;
            this.btn_testen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_testen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_testen.Location = new System.Drawing.Point(144, 3);
            this.btn_testen.MinimumSize = new System.Drawing.Size(65, 0);
            this.btn_testen.Name = "btn_testen";
            this.btn_testen.Size = new System.Drawing.Size(65, 24);
            this.btn_testen.TabIndex = 3;
            this.btn_testen.Text = "Testen";
            this.btn_testen.UseVisualStyleBackColor = true;
            // 
            // btn_info
            // 
            this.btn_info.AutoSize = true;
            this.btn_info.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_info.FlatAppearance.BorderSize = 0;
            this.btn_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_info.Image = global::ns_gartaria.Properties.Resources.fragezeichen_05_transparent;
            this.btn_info.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_info.Location = new System.Drawing.Point(0, 0);
            this.btn_info.Margin = new System.Windows.Forms.Padding(0);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new System.Drawing.Size(30, 30);
            this.btn_info.TabIndex = 4;
            this.btn_info.UseVisualStyleBackColor = true;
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
            this.btn_tastenkombinationen.Location = new System.Drawing.Point(30, 0);
            this.btn_tastenkombinationen.Margin = new System.Windows.Forms.Padding(0);
            this.btn_tastenkombinationen.Name = "btn_tastenkombinationen";
            this.btn_tastenkombinationen.Size = new System.Drawing.Size(30, 30);
            this.btn_tastenkombinationen.TabIndex = 5;
            this.btn_tastenkombinationen.UseVisualStyleBackColor = true;
            // 
            // tb_meldung
            // 
            this.tb_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_meldung.ForeColor = System.Drawing.Color.Blue;
            this.tb_meldung.Location = new System.Drawing.Point(13, 662);
            this.tb_meldung.Multiline = true;
            this.tb_meldung.Name = "tb_meldung";
            this.tb_meldung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_meldung.Size = new System.Drawing.Size(358, 40);
            this.tb_meldung.TabIndex = 29;
            // 
            // grp_erweitert
            // 
            // Mono measures an AutoSize group box from its docked table's current height plus its caption, so each layout
            // made this box, grb_standard and grp_blob taller (the Load size math shrank the window, the buttons went out):
            // the three keep their designed heights
            this.grp_erweitert.AutoSize = false;
            this.grp_erweitert.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_erweitert.Controls.Add(this.tlp_erweitert);
            this.grp_erweitert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_erweitert.Location = new System.Drawing.Point(13, 454);
            this.grp_erweitert.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grp_erweitert.Name = "grp_erweitert";
            this.grp_erweitert.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.grp_erweitert.Size = new System.Drawing.Size(358, 204);
            this.grp_erweitert.TabIndex = 54;
            this.grp_erweitert.TabStop = false;
            // 
            // tlp_erweitert
            // 
            this.tlp_erweitert.AutoSize = true;
            this.tlp_erweitert.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_erweitert.ColumnCount = 2;
            this.tlp_erweitert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_erweitert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_erweitert.Controls.Add(this.lbl_is_expression, 0, 0);
            this.tlp_erweitert.Controls.Add(this.cb_fb_is_expression, 1, 0);
            this.tlp_erweitert.Controls.Add(this.tb_fb_base_column_name, 1, 7);
            this.tlp_erweitert.Controls.Add(this.lbl_base_column_name, 0, 7);
            this.tlp_erweitert.Controls.Add(this.tb_fb_base_table_name, 1, 6);
            this.tlp_erweitert.Controls.Add(this.lbl_base_table_name, 0, 6);
            this.tlp_erweitert.Controls.Add(this.tb_fb_base_catalog_name, 1, 5);
            this.tlp_erweitert.Controls.Add(this.lbl_base_schema_name, 0, 4);
            this.tlp_erweitert.Controls.Add(this.tb_fb_base_schema_name, 1, 4);
            this.tlp_erweitert.Controls.Add(this.lbl_is_aliased, 0, 3);
            this.tlp_erweitert.Controls.Add(this.lbl_is_auto_increment, 0, 2);
            this.tlp_erweitert.Controls.Add(this.lbl_is_row_version, 0, 1);
            this.tlp_erweitert.Controls.Add(this.cb_fb_is_aliased, 1, 3);
            this.tlp_erweitert.Controls.Add(this.cb_fb_is_auto_increment, 1, 2);
            this.tlp_erweitert.Controls.Add(this.cb_fb_is_row_version, 1, 1);
            this.tlp_erweitert.Controls.Add(this.lbl_base_catalog_name, 0, 5);
            this.tlp_erweitert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_erweitert.Location = new System.Drawing.Point(0, 13);
            this.tlp_erweitert.Name = "tlp_erweitert";
            this.tlp_erweitert.RowCount = 8;
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_erweitert.Size = new System.Drawing.Size(358, 188);
            this.tlp_erweitert.TabIndex = 0;
            // 
            // lbl_is_expression
            // 
            this.lbl_is_expression.AutoSize = true;
            this.lbl_is_expression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_expression.Location = new System.Drawing.Point(3, 3);
            this.lbl_is_expression.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_expression.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_expression.Name = "lbl_is_expression";
            this.lbl_is_expression.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lbl_is_expression.Size = new System.Drawing.Size(104, 17);
            this.lbl_is_expression.TabIndex = 17;
            this.lbl_is_expression.Text = "IsExpression :";
            this.lbl_is_expression.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_fb_is_expression
            // 
            this.cb_fb_is_expression.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_expression.AutoSize = true;
            this.cb_fb_is_expression.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_expression.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_expression.Location = new System.Drawing.Point(115, 5);
            this.cb_fb_is_expression.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_expression.Name = "cb_fb_is_expression";
            this.cb_fb_is_expression.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_expression.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_expression.TabIndex = 23;
            this.cb_fb_is_expression.UseVisualStyleBackColor = true;
            // 
            // tb_fb_base_column_name
            // 
            this.tb_fb_base_column_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_base_column_name.Location = new System.Drawing.Point(113, 166);
            this.tb_fb_base_column_name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_base_column_name.Name = "tb_fb_base_column_name";
            this.tb_fb_base_column_name.ReadOnly = true;
            this.tb_fb_base_column_name.Size = new System.Drawing.Size(242, 20);
            this.tb_fb_base_column_name.TabIndex = 44;
            // 
            // lbl_base_column_name
            // 
            this.lbl_base_column_name.AutoSize = true;
            this.lbl_base_column_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_base_column_name.Location = new System.Drawing.Point(3, 167);
            this.lbl_base_column_name.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_base_column_name.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_base_column_name.Name = "lbl_base_column_name";
            this.lbl_base_column_name.Size = new System.Drawing.Size(104, 18);
            this.lbl_base_column_name.TabIndex = 43;
            this.lbl_base_column_name.Text = "BaseColumnName :";
            this.lbl_base_column_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_fb_base_table_name
            // 
            this.tb_fb_base_table_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_base_table_name.Location = new System.Drawing.Point(113, 142);
            this.tb_fb_base_table_name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_base_table_name.Name = "tb_fb_base_table_name";
            this.tb_fb_base_table_name.ReadOnly = true;
            this.tb_fb_base_table_name.Size = new System.Drawing.Size(242, 20);
            this.tb_fb_base_table_name.TabIndex = 45;
            // 
            // lbl_base_table_name
            // 
            this.lbl_base_table_name.AutoSize = true;
            this.lbl_base_table_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_base_table_name.Location = new System.Drawing.Point(3, 143);
            this.lbl_base_table_name.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_base_table_name.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_base_table_name.Name = "lbl_base_table_name";
            this.lbl_base_table_name.Size = new System.Drawing.Size(104, 18);
            this.lbl_base_table_name.TabIndex = 42;
            this.lbl_base_table_name.Text = "BaseTableName :";
            this.lbl_base_table_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_fb_base_catalog_name
            // 
            this.tb_fb_base_catalog_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_base_catalog_name.Location = new System.Drawing.Point(113, 118);
            this.tb_fb_base_catalog_name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_base_catalog_name.Name = "tb_fb_base_catalog_name";
            this.tb_fb_base_catalog_name.ReadOnly = true;
            this.tb_fb_base_catalog_name.Size = new System.Drawing.Size(242, 20);
            this.tb_fb_base_catalog_name.TabIndex = 46;
            // 
            // lbl_base_schema_name
            // 
            this.lbl_base_schema_name.AutoSize = true;
            this.lbl_base_schema_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_base_schema_name.Location = new System.Drawing.Point(3, 95);
            this.lbl_base_schema_name.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_base_schema_name.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_base_schema_name.Name = "lbl_base_schema_name";
            this.lbl_base_schema_name.Size = new System.Drawing.Size(104, 18);
            this.lbl_base_schema_name.TabIndex = 40;
            this.lbl_base_schema_name.Text = "BaseSchemaName :";
            this.lbl_base_schema_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_fb_base_schema_name
            // 
            this.tb_fb_base_schema_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_base_schema_name.Location = new System.Drawing.Point(113, 94);
            this.tb_fb_base_schema_name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_base_schema_name.Name = "tb_fb_base_schema_name";
            this.tb_fb_base_schema_name.ReadOnly = true;
            this.tb_fb_base_schema_name.Size = new System.Drawing.Size(242, 20);
            this.tb_fb_base_schema_name.TabIndex = 47;
            // 
            // lbl_is_aliased
            // 
            this.lbl_is_aliased.AutoSize = true;
            this.lbl_is_aliased.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_aliased.Location = new System.Drawing.Point(3, 72);
            this.lbl_is_aliased.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_aliased.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_aliased.Name = "lbl_is_aliased";
            this.lbl_is_aliased.Size = new System.Drawing.Size(104, 17);
            this.lbl_is_aliased.TabIndex = 39;
            this.lbl_is_aliased.Text = "IsAliased :";
            this.lbl_is_aliased.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_is_auto_increment
            // 
            this.lbl_is_auto_increment.AutoSize = true;
            this.lbl_is_auto_increment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_auto_increment.Location = new System.Drawing.Point(3, 49);
            this.lbl_is_auto_increment.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_auto_increment.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_auto_increment.Name = "lbl_is_auto_increment";
            this.lbl_is_auto_increment.Size = new System.Drawing.Size(104, 17);
            this.lbl_is_auto_increment.TabIndex = 38;
            this.lbl_is_auto_increment.Text = "IsAutoIncrement :";
            this.lbl_is_auto_increment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_is_row_version
            // 
            this.lbl_is_row_version.AutoSize = true;
            this.lbl_is_row_version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_row_version.Location = new System.Drawing.Point(3, 26);
            this.lbl_is_row_version.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_row_version.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_row_version.Name = "lbl_is_row_version";
            this.lbl_is_row_version.Size = new System.Drawing.Size(104, 17);
            this.lbl_is_row_version.TabIndex = 37;
            this.lbl_is_row_version.Text = "IsRowVersion :";
            this.lbl_is_row_version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_fb_is_aliased
            // 
            this.cb_fb_is_aliased.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_aliased.AutoSize = true;
            this.cb_fb_is_aliased.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_aliased.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_aliased.Location = new System.Drawing.Point(115, 74);
            this.cb_fb_is_aliased.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_aliased.Name = "cb_fb_is_aliased";
            this.cb_fb_is_aliased.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_aliased.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_aliased.TabIndex = 50;
            this.cb_fb_is_aliased.UseVisualStyleBackColor = true;
            // 
            // cb_fb_is_auto_increment
            // 
            this.cb_fb_is_auto_increment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_auto_increment.AutoSize = true;
            this.cb_fb_is_auto_increment.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_auto_increment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_auto_increment.Location = new System.Drawing.Point(115, 51);
            this.cb_fb_is_auto_increment.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_auto_increment.Name = "cb_fb_is_auto_increment";
            this.cb_fb_is_auto_increment.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_auto_increment.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_auto_increment.TabIndex = 49;
            this.cb_fb_is_auto_increment.UseVisualStyleBackColor = true;
            // 
            // cb_fb_is_row_version
            // 
            this.cb_fb_is_row_version.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_row_version.AutoSize = true;
            this.cb_fb_is_row_version.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_row_version.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_row_version.Location = new System.Drawing.Point(115, 28);
            this.cb_fb_is_row_version.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_row_version.Name = "cb_fb_is_row_version";
            this.cb_fb_is_row_version.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_row_version.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_row_version.TabIndex = 48;
            this.cb_fb_is_row_version.UseVisualStyleBackColor = true;
            // 
            // lbl_base_catalog_name
            // 
            this.lbl_base_catalog_name.AutoSize = true;
            this.lbl_base_catalog_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_base_catalog_name.Location = new System.Drawing.Point(3, 119);
            this.lbl_base_catalog_name.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_base_catalog_name.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_base_catalog_name.Name = "lbl_base_catalog_name";
            this.lbl_base_catalog_name.Size = new System.Drawing.Size(104, 18);
            this.lbl_base_catalog_name.TabIndex = 41;
            this.lbl_base_catalog_name.Text = "BaseCatalogName :";
            this.lbl_base_catalog_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grb_standard
            // 
            this.grb_standard.AutoSize = false;
            this.grb_standard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grb_standard.Controls.Add(this.tlp_standard);
            this.grb_standard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb_standard.Location = new System.Drawing.Point(13, 6);
            this.grb_standard.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grb_standard.MinimumSize = new System.Drawing.Size(350, 0);
            this.grb_standard.Name = "grb_standard";
            this.grb_standard.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.grb_standard.Size = new System.Drawing.Size(358, 347);
            this.grb_standard.TabIndex = 55;
            this.grb_standard.TabStop = false;
            // 
            // tlp_standard
            // 
            this.tlp_standard.AutoSize = true;
            this.tlp_standard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_standard.ColumnCount = 2;
            this.tlp_standard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_standard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_standard.Controls.Add(this.lbl_fb_data_type, 0, 2);
            this.tlp_standard.Controls.Add(this.tb_fb_default_wert, 1, 11);
            this.tlp_standard.Controls.Add(this.lbl_is_key, 0, 14);
            this.tlp_standard.Controls.Add(this.label1, 0, 11);
            this.tlp_standard.Controls.Add(this.cb_fb_is_key, 1, 14);
            this.tlp_standard.Controls.Add(this.lbl_is_unique, 0, 13);
            this.tlp_standard.Controls.Add(this.lbl_is_read_only, 0, 12);
            this.tlp_standard.Controls.Add(this.cb_fb_is_unique, 1, 13);
            this.tlp_standard.Controls.Add(this.lbl_allow_db_null, 0, 10);
            this.tlp_standard.Controls.Add(this.lbl_is_long, 0, 9);
            this.tlp_standard.Controls.Add(this.cb_fb_is_read_only, 1, 12);
            this.tlp_standard.Controls.Add(this.tb_fb_numeric_scale, 1, 8);
            this.tlp_standard.Controls.Add(this.tb_fb_column_size, 1, 6);
            this.tlp_standard.Controls.Add(this.cb_fb_is_long, 1, 9);
            this.tlp_standard.Controls.Add(this.lbl_provider_typ, 0, 4);
            this.tlp_standard.Controls.Add(this.lbl_num_scale_dezimalstellen, 0, 8);
            this.tlp_standard.Controls.Add(this.tb_fb_provider_type, 1, 4);
            this.tlp_standard.Controls.Add(this.lbl_num_precision_anzahl_stellen, 0, 7);
            this.tlp_standard.Controls.Add(this.lbl_ordinal_reighenfolge_nr, 0, 1);
            this.tlp_standard.Controls.Add(this.lbl_spaltenname, 0, 0);
            this.tlp_standard.Controls.Add(this.lbl_size_groesse, 0, 6);
            this.tlp_standard.Controls.Add(this.tb_fb_spalte_name, 1, 0);
            this.tlp_standard.Controls.Add(this.tb_fb_column_ordinal, 1, 1);
            this.tlp_standard.Controls.Add(this.lbl_data_type_windows, 0, 3);
            this.tlp_standard.Controls.Add(this.tb_data_type_windows, 1, 3);
            this.tlp_standard.Controls.Add(this.tb_fb_numeric_precision, 1, 7);
            this.tlp_standard.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.tlp_standard.Controls.Add(this.cb_fb_allow_dbnull, 1, 10);
            this.tlp_standard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_standard.Location = new System.Drawing.Point(0, 13);
            this.tlp_standard.Name = "tlp_standard";
            this.tlp_standard.RowCount = 15;
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_standard.Size = new System.Drawing.Size(358, 333);
            this.tlp_standard.TabIndex = 0;
            // 
            // lbl_fb_data_type
            // 
            this.lbl_fb_data_type.AutoSize = true;
            this.lbl_fb_data_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_fb_data_type.Location = new System.Drawing.Point(3, 51);
            this.lbl_fb_data_type.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_fb_data_type.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_fb_data_type.Name = "lbl_fb_data_type";
            this.lbl_fb_data_type.Size = new System.Drawing.Size(154, 20);
            this.lbl_fb_data_type.TabIndex = 2;
            this.lbl_fb_data_type.Text = "Datentyp (DataType) :";
            this.lbl_fb_data_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_fb_default_wert
            // 
            this.tb_fb_default_wert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_default_wert.Location = new System.Drawing.Point(163, 242);
            this.tb_fb_default_wert.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_default_wert.Name = "tb_fb_default_wert";
            this.tb_fb_default_wert.Size = new System.Drawing.Size(192, 20);
            this.tb_fb_default_wert.TabIndex = 20;
            this.tb_fb_default_wert.WordWrap = false;
            // 
            // lbl_is_key
            // 
            this.lbl_is_key.AutoSize = true;
            this.lbl_is_key.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_key.Location = new System.Drawing.Point(3, 313);
            this.lbl_is_key.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_key.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_key.Name = "lbl_is_key";
            this.lbl_is_key.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lbl_is_key.Size = new System.Drawing.Size(154, 17);
            this.lbl_is_key.TabIndex = 16;
            this.lbl_is_key.Text = "IsKey :";
            this.lbl_is_key.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 243);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 18);
            this.label1.TabIndex = 21;
            this.label1.Text = "Default Wert :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_fb_is_key
            // 
            this.cb_fb_is_key.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_key.AutoSize = true;
            this.cb_fb_is_key.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_key.Location = new System.Drawing.Point(165, 315);
            this.cb_fb_is_key.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_key.Name = "cb_fb_is_key";
            this.cb_fb_is_key.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_key.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_key.TabIndex = 22;
            this.cb_fb_is_key.UseVisualStyleBackColor = true;
            // 
            // lbl_is_unique
            // 
            this.lbl_is_unique.AutoSize = true;
            this.lbl_is_unique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_unique.Location = new System.Drawing.Point(3, 290);
            this.lbl_is_unique.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_unique.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_unique.Name = "lbl_is_unique";
            this.lbl_is_unique.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lbl_is_unique.Size = new System.Drawing.Size(154, 17);
            this.lbl_is_unique.TabIndex = 15;
            this.lbl_is_unique.Text = "IsUnique :";
            this.lbl_is_unique.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_is_read_only
            // 
            this.lbl_is_read_only.AutoSize = true;
            this.lbl_is_read_only.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_read_only.Location = new System.Drawing.Point(3, 267);
            this.lbl_is_read_only.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_read_only.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_read_only.Name = "lbl_is_read_only";
            this.lbl_is_read_only.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lbl_is_read_only.Size = new System.Drawing.Size(154, 17);
            this.lbl_is_read_only.TabIndex = 14;
            this.lbl_is_read_only.Text = "IsReadOnly :";
            this.lbl_is_read_only.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_fb_is_unique
            // 
            this.cb_fb_is_unique.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_unique.AutoSize = true;
            this.cb_fb_is_unique.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_unique.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_unique.Location = new System.Drawing.Point(165, 292);
            this.cb_fb_is_unique.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_unique.Name = "cb_fb_is_unique";
            this.cb_fb_is_unique.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_unique.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_unique.TabIndex = 21;
            this.cb_fb_is_unique.UseVisualStyleBackColor = true;
            // 
            // lbl_allow_db_null
            // 
            this.lbl_allow_db_null.AutoSize = true;
            this.lbl_allow_db_null.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_allow_db_null.Location = new System.Drawing.Point(3, 220);
            this.lbl_allow_db_null.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_allow_db_null.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_allow_db_null.Name = "lbl_allow_db_null";
            this.lbl_allow_db_null.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lbl_allow_db_null.Size = new System.Drawing.Size(154, 17);
            this.lbl_allow_db_null.TabIndex = 13;
            this.lbl_allow_db_null.Text = "AllowDBNull :";
            this.lbl_allow_db_null.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_is_long
            // 
            this.lbl_is_long.AutoSize = true;
            this.lbl_is_long.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_is_long.Location = new System.Drawing.Point(3, 197);
            this.lbl_is_long.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_is_long.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_is_long.Name = "lbl_is_long";
            this.lbl_is_long.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lbl_is_long.Size = new System.Drawing.Size(154, 17);
            this.lbl_is_long.TabIndex = 12;
            this.lbl_is_long.Text = "IsLong :";
            this.lbl_is_long.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_fb_is_read_only
            // 
            this.cb_fb_is_read_only.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_read_only.AutoSize = true;
            this.cb_fb_is_read_only.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_read_only.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_read_only.Location = new System.Drawing.Point(165, 269);
            this.cb_fb_is_read_only.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_read_only.Name = "cb_fb_is_read_only";
            this.cb_fb_is_read_only.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_read_only.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_read_only.TabIndex = 20;
            this.cb_fb_is_read_only.UseVisualStyleBackColor = true;
            // 
            // tb_fb_numeric_scale
            // 
            this.tb_fb_numeric_scale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_numeric_scale.Location = new System.Drawing.Point(163, 172);
            this.tb_fb_numeric_scale.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_numeric_scale.Name = "tb_fb_numeric_scale";
            this.tb_fb_numeric_scale.Size = new System.Drawing.Size(192, 20);
            this.tb_fb_numeric_scale.TabIndex = 8;
            // 
            // tb_fb_column_size
            // 
            this.tb_fb_column_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_column_size.Location = new System.Drawing.Point(163, 124);
            this.tb_fb_column_size.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_column_size.Name = "tb_fb_column_size";
            this.tb_fb_column_size.Size = new System.Drawing.Size(192, 20);
            this.tb_fb_column_size.TabIndex = 6;
            // 
            // cb_fb_is_long
            // 
            this.cb_fb_is_long.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_is_long.AutoSize = true;
            this.cb_fb_is_long.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_is_long.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_is_long.Location = new System.Drawing.Point(165, 199);
            this.cb_fb_is_long.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_is_long.Name = "cb_fb_is_long";
            this.cb_fb_is_long.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_is_long.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_is_long.TabIndex = 18;
            this.cb_fb_is_long.UseVisualStyleBackColor = false;
            // 
            // lbl_provider_typ
            // 
            this.lbl_provider_typ.AutoSize = true;
            this.lbl_provider_typ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_provider_typ.Location = new System.Drawing.Point(3, 101);
            this.lbl_provider_typ.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_provider_typ.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_provider_typ.Name = "lbl_provider_typ";
            this.lbl_provider_typ.Size = new System.Drawing.Size(154, 18);
            this.lbl_provider_typ.TabIndex = 36;
            this.lbl_provider_typ.Text = "ProviderTyp :";
            this.lbl_provider_typ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_num_scale_dezimalstellen
            // 
            this.lbl_num_scale_dezimalstellen.AutoSize = true;
            this.lbl_num_scale_dezimalstellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_num_scale_dezimalstellen.Location = new System.Drawing.Point(3, 173);
            this.lbl_num_scale_dezimalstellen.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_num_scale_dezimalstellen.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_num_scale_dezimalstellen.Name = "lbl_num_scale_dezimalstellen";
            this.lbl_num_scale_dezimalstellen.Size = new System.Drawing.Size(154, 18);
            this.lbl_num_scale_dezimalstellen.TabIndex = 11;
            this.lbl_num_scale_dezimalstellen.Text = "Dezimalstellen (NumScale) :";
            this.lbl_num_scale_dezimalstellen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_fb_provider_type
            // 
            this.tb_fb_provider_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_provider_type.Location = new System.Drawing.Point(163, 100);
            this.tb_fb_provider_type.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_provider_type.Name = "tb_fb_provider_type";
            this.tb_fb_provider_type.ReadOnly = true;
            this.tb_fb_provider_type.Size = new System.Drawing.Size(192, 20);
            this.tb_fb_provider_type.TabIndex = 53;
            // 
            // lbl_num_precision_anzahl_stellen
            // 
            this.lbl_num_precision_anzahl_stellen.AutoSize = true;
            this.lbl_num_precision_anzahl_stellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_num_precision_anzahl_stellen.Location = new System.Drawing.Point(3, 149);
            this.lbl_num_precision_anzahl_stellen.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_num_precision_anzahl_stellen.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_num_precision_anzahl_stellen.Name = "lbl_num_precision_anzahl_stellen";
            this.lbl_num_precision_anzahl_stellen.Size = new System.Drawing.Size(154, 18);
            this.lbl_num_precision_anzahl_stellen.TabIndex = 10;
            this.lbl_num_precision_anzahl_stellen.Text = "Anzahl Stellen (NumPrecision) :";
            this.lbl_num_precision_anzahl_stellen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_ordinal_reighenfolge_nr
            // 
            this.lbl_ordinal_reighenfolge_nr.AutoSize = true;
            this.lbl_ordinal_reighenfolge_nr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ordinal_reighenfolge_nr.Location = new System.Drawing.Point(3, 27);
            this.lbl_ordinal_reighenfolge_nr.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_ordinal_reighenfolge_nr.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_ordinal_reighenfolge_nr.Name = "lbl_ordinal_reighenfolge_nr";
            this.lbl_ordinal_reighenfolge_nr.Size = new System.Drawing.Size(154, 18);
            this.lbl_ordinal_reighenfolge_nr.TabIndex = 24;
            this.lbl_ordinal_reighenfolge_nr.Text = "Reihenfolge Nr (Ordinal) :";
            this.lbl_ordinal_reighenfolge_nr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_spaltenname
            // 
            this.lbl_spaltenname.AutoSize = true;
            this.lbl_spaltenname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_spaltenname.Location = new System.Drawing.Point(3, 3);
            this.lbl_spaltenname.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_spaltenname.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_spaltenname.Name = "lbl_spaltenname";
            this.lbl_spaltenname.Size = new System.Drawing.Size(154, 18);
            this.lbl_spaltenname.TabIndex = 0;
            this.lbl_spaltenname.Text = "Name (Name) :";
            this.lbl_spaltenname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_size_groesse
            // 
            this.lbl_size_groesse.AutoSize = true;
            this.lbl_size_groesse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_size_groesse.Location = new System.Drawing.Point(3, 125);
            this.lbl_size_groesse.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_size_groesse.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_size_groesse.Name = "lbl_size_groesse";
            this.lbl_size_groesse.Size = new System.Drawing.Size(154, 18);
            this.lbl_size_groesse.TabIndex = 9;
            this.lbl_size_groesse.Text = "Spalten Größe (Size) :";
            this.lbl_size_groesse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_fb_spalte_name
            // 
            this.tb_fb_spalte_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_spalte_name.Location = new System.Drawing.Point(163, 2);
            this.tb_fb_spalte_name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_spalte_name.Name = "tb_fb_spalte_name";
            this.tb_fb_spalte_name.Size = new System.Drawing.Size(192, 20);
            this.tb_fb_spalte_name.TabIndex = 1;
            // 
            // tb_fb_column_ordinal
            // 
            this.tb_fb_column_ordinal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_column_ordinal.Location = new System.Drawing.Point(163, 26);
            this.tb_fb_column_ordinal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_column_ordinal.Name = "tb_fb_column_ordinal";
            this.tb_fb_column_ordinal.ReadOnly = true;
            this.tb_fb_column_ordinal.Size = new System.Drawing.Size(192, 20);
            this.tb_fb_column_ordinal.TabIndex = 25;
            // 
            // lbl_data_type_windows
            // 
            this.lbl_data_type_windows.AutoSize = true;
            this.lbl_data_type_windows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_data_type_windows.Location = new System.Drawing.Point(3, 77);
            this.lbl_data_type_windows.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_data_type_windows.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_data_type_windows.Name = "lbl_data_type_windows";
            this.lbl_data_type_windows.Size = new System.Drawing.Size(154, 18);
            this.lbl_data_type_windows.TabIndex = 51;
            this.lbl_data_type_windows.Text = "Datentyp (Windows) :";
            this.lbl_data_type_windows.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_data_type_windows
            // 
            this.tb_data_type_windows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_data_type_windows.Location = new System.Drawing.Point(163, 76);
            this.tb_data_type_windows.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_data_type_windows.Name = "tb_data_type_windows";
            this.tb_data_type_windows.ReadOnly = true;
            this.tb_data_type_windows.Size = new System.Drawing.Size(192, 20);
            this.tb_data_type_windows.TabIndex = 52;
            // 
            // tb_fb_numeric_precision
            // 
            this.tb_fb_numeric_precision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_numeric_precision.Location = new System.Drawing.Point(163, 148);
            this.tb_fb_numeric_precision.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_numeric_precision.Name = "tb_fb_numeric_precision";
            this.tb_fb_numeric_precision.Size = new System.Drawing.Size(192, 20);
            this.tb_fb_numeric_precision.TabIndex = 7;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.Controls.Add(this.tb_fb_daten_typ, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_fb_daten_typ, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(160, 48);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(198, 26);
            this.tableLayoutPanel4.TabIndex = 54;
            // 
            // tb_fb_daten_typ
            // 
            this.tb_fb_daten_typ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_daten_typ.Location = new System.Drawing.Point(3, 3);
            this.tb_fb_daten_typ.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_fb_daten_typ.Name = "tb_fb_daten_typ";
            this.tb_fb_daten_typ.ReadOnly = true;
            this.tb_fb_daten_typ.Size = new System.Drawing.Size(170, 20);
            this.tb_fb_daten_typ.TabIndex = 33;
            // 
            // btn_fb_daten_typ
            // 
            this.btn_fb_daten_typ.AutoSize = true;
            this.btn_fb_daten_typ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_fb_daten_typ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_fb_daten_typ.Image = ((System.Drawing.Image)(resources.GetObject("btn_fb_daten_typ.Image")));
            this.btn_fb_daten_typ.Location = new System.Drawing.Point(173, 2);
            this.btn_fb_daten_typ.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_daten_typ.Name = "btn_fb_daten_typ";
            this.btn_fb_daten_typ.Size = new System.Drawing.Size(22, 22);
            this.btn_fb_daten_typ.TabIndex = 37;
            this.btn_fb_daten_typ.UseVisualStyleBackColor = true;
            // 
            // cb_fb_allow_dbnull
            // 
            this.cb_fb_allow_dbnull.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cb_fb_allow_dbnull.AutoSize = true;
            this.cb_fb_allow_dbnull.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_allow_dbnull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_fb_allow_dbnull.Location = new System.Drawing.Point(165, 222);
            this.cb_fb_allow_dbnull.Margin = new System.Windows.Forms.Padding(5);
            this.cb_fb_allow_dbnull.Name = "cb_fb_allow_dbnull";
            this.cb_fb_allow_dbnull.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cb_fb_allow_dbnull.Size = new System.Drawing.Size(12, 13);
            this.cb_fb_allow_dbnull.TabIndex = 19;
            this.cb_fb_allow_dbnull.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_fb_allow_dbnull.UseVisualStyleBackColor = true;
            // 
            // grp_blob
            // 
            this.grp_blob.AutoSize = false;
            this.grp_blob.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_blob.Controls.Add(this.tlp_blob);
            this.grp_blob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_blob.Location = new System.Drawing.Point(13, 355);
            this.grp_blob.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grp_blob.Name = "grp_blob";
            this.grp_blob.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.grp_blob.Size = new System.Drawing.Size(358, 97);
            this.grp_blob.TabIndex = 57;
            this.grp_blob.TabStop = false;
            // 
            // tlp_blob
            // 
            this.tlp_blob.AutoSize = true;
            this.tlp_blob.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_blob.ColumnCount = 2;
            this.tlp_blob.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_blob.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_blob.Controls.Add(this.lbl_blob_sub_typ, 0, 0);
            this.tlp_blob.Controls.Add(this.lbl_blob_character_set, 0, 2);
            this.tlp_blob.Controls.Add(this.lbl_blob_segemnt_size, 0, 1);
            this.tlp_blob.Controls.Add(this.tlp_blob_sub_typ, 1, 0);
            this.tlp_blob.Controls.Add(this.tb_fb_blob_segment_size, 1, 1);
            this.tlp_blob.Controls.Add(this.tableLayoutPanel5, 1, 2);
            this.tlp_blob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_blob.Location = new System.Drawing.Point(0, 13);
            this.tlp_blob.Name = "tlp_blob";
            this.tlp_blob.RowCount = 3;
            this.tlp_blob.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_blob.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_blob.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_blob.Size = new System.Drawing.Size(358, 81);
            this.tlp_blob.TabIndex = 56;
            // 
            // lbl_blob_sub_typ
            // 
            this.lbl_blob_sub_typ.AutoSize = true;
            this.lbl_blob_sub_typ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_blob_sub_typ.Location = new System.Drawing.Point(3, 3);
            this.lbl_blob_sub_typ.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_blob_sub_typ.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_blob_sub_typ.Name = "lbl_blob_sub_typ";
            this.lbl_blob_sub_typ.Size = new System.Drawing.Size(109, 25);
            this.lbl_blob_sub_typ.TabIndex = 30;
            this.lbl_blob_sub_typ.Text = "BLOB SubType :";
            this.lbl_blob_sub_typ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_blob_character_set
            // 
            this.lbl_blob_character_set.AutoSize = true;
            this.lbl_blob_character_set.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_blob_character_set.Location = new System.Drawing.Point(3, 58);
            this.lbl_blob_character_set.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_blob_character_set.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_blob_character_set.Name = "lbl_blob_character_set";
            this.lbl_blob_character_set.Size = new System.Drawing.Size(109, 20);
            this.lbl_blob_character_set.TabIndex = 32;
            this.lbl_blob_character_set.Text = "BLOB Character Set :";
            this.lbl_blob_character_set.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_blob_segemnt_size
            // 
            this.lbl_blob_segemnt_size.AutoSize = true;
            this.lbl_blob_segemnt_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_blob_segemnt_size.Location = new System.Drawing.Point(3, 34);
            this.lbl_blob_segemnt_size.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_blob_segemnt_size.MinimumSize = new System.Drawing.Size(0, 17);
            this.lbl_blob_segemnt_size.Name = "lbl_blob_segemnt_size";
            this.lbl_blob_segemnt_size.Size = new System.Drawing.Size(109, 18);
            this.lbl_blob_segemnt_size.TabIndex = 31;
            this.lbl_blob_segemnt_size.Text = "BLOB Segment Size :";
            this.lbl_blob_segemnt_size.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlp_blob_sub_typ
            // 
            this.tlp_blob_sub_typ.AutoSize = true;
            this.tlp_blob_sub_typ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_blob_sub_typ.ColumnCount = 2;
            this.tlp_blob_sub_typ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_blob_sub_typ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_blob_sub_typ.Controls.Add(this.rb_fb_blob_subtype_binary, 0, 0);
            this.tlp_blob_sub_typ.Controls.Add(this.rb_fb_blob_subtype_text, 1, 0);
            this.tlp_blob_sub_typ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_blob_sub_typ.Location = new System.Drawing.Point(118, 2);
            this.tlp_blob_sub_typ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlp_blob_sub_typ.Name = "tlp_blob_sub_typ";
            this.tlp_blob_sub_typ.RowCount = 1;
            this.tlp_blob_sub_typ.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_blob_sub_typ.Size = new System.Drawing.Size(237, 27);
            this.tlp_blob_sub_typ.TabIndex = 33;
            // 
            // rb_fb_blob_subtype_binary
            // 
            this.rb_fb_blob_subtype_binary.AutoSize = true;
            this.rb_fb_blob_subtype_binary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_fb_blob_subtype_binary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_fb_blob_subtype_binary.Location = new System.Drawing.Point(5, 5);
            this.rb_fb_blob_subtype_binary.Margin = new System.Windows.Forms.Padding(5);
            this.rb_fb_blob_subtype_binary.Name = "rb_fb_blob_subtype_binary";
            this.rb_fb_blob_subtype_binary.Size = new System.Drawing.Size(62, 17);
            this.rb_fb_blob_subtype_binary.TabIndex = 0;
            this.rb_fb_blob_subtype_binary.TabStop = true;
            this.rb_fb_blob_subtype_binary.Text = "0 Binary";
            this.rb_fb_blob_subtype_binary.UseVisualStyleBackColor = true;
            // 
            // rb_fb_blob_subtype_text
            // 
            this.rb_fb_blob_subtype_text.AutoSize = true;
            this.rb_fb_blob_subtype_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_fb_blob_subtype_text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_fb_blob_subtype_text.Location = new System.Drawing.Point(77, 5);
            this.rb_fb_blob_subtype_text.Margin = new System.Windows.Forms.Padding(5);
            this.rb_fb_blob_subtype_text.Name = "rb_fb_blob_subtype_text";
            this.rb_fb_blob_subtype_text.Size = new System.Drawing.Size(155, 17);
            this.rb_fb_blob_subtype_text.TabIndex = 1;
            this.rb_fb_blob_subtype_text.TabStop = true;
            this.rb_fb_blob_subtype_text.Text = "1 Text";
            this.rb_fb_blob_subtype_text.UseVisualStyleBackColor = true;
            // 
            // tb_fb_blob_segment_size
            // 
            this.tb_fb_blob_segment_size.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_blob_segment_size.Location = new System.Drawing.Point(118, 33);
            this.tb_fb_blob_segment_size.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_fb_blob_segment_size.Name = "tb_fb_blob_segment_size";
            this.tb_fb_blob_segment_size.Size = new System.Drawing.Size(237, 20);
            this.tb_fb_blob_segment_size.TabIndex = 34;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel5.Controls.Add(this.tb_fb_blob_charset, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btn_fb_blob_charset, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(115, 55);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(243, 26);
            this.tableLayoutPanel5.TabIndex = 35;
            // 
            // tb_fb_blob_charset
            // 
            this.tb_fb_blob_charset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_fb_blob_charset.Location = new System.Drawing.Point(3, 3);
            this.tb_fb_blob_charset.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tb_fb_blob_charset.Name = "tb_fb_blob_charset";
            this.tb_fb_blob_charset.ReadOnly = true;
            this.tb_fb_blob_charset.Size = new System.Drawing.Size(215, 20);
            this.tb_fb_blob_charset.TabIndex = 33;
            // 
            // btn_fb_blob_charset
            // 
            this.btn_fb_blob_charset.AutoSize = true;
            this.btn_fb_blob_charset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_fb_blob_charset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_fb_blob_charset.Image = ((System.Drawing.Image)(resources.GetObject("btn_fb_blob_charset.Image")));
            this.btn_fb_blob_charset.Location = new System.Drawing.Point(218, 2);
            this.btn_fb_blob_charset.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.btn_fb_blob_charset.Name = "btn_fb_blob_charset";
            this.btn_fb_blob_charset.Size = new System.Drawing.Size(22, 22);
            this.btn_fb_blob_charset.TabIndex = 37;
            this.btn_fb_blob_charset.UseVisualStyleBackColor = true;
            // 
            // frm_spalte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(384, 751);
            this.Controls.Add(this.tlp_main);
            this.MinimumSize = new System.Drawing.Size(400, 790);
            this.Name = "frm_spalte";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frm_spalte";
            this.tlp_main.ResumeLayout(false);
            this.tlp_main.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grp_erweitert.ResumeLayout(false);
            this.grp_erweitert.PerformLayout();
            this.tlp_erweitert.ResumeLayout(false);
            this.tlp_erweitert.PerformLayout();
            this.grb_standard.ResumeLayout(false);
            this.grb_standard.PerformLayout();
            this.tlp_standard.ResumeLayout(false);
            this.tlp_standard.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.grp_blob.ResumeLayout(false);
            this.grp_blob.PerformLayout();
            this.tlp_blob.ResumeLayout(false);
            this.tlp_blob.PerformLayout();
            this.tlp_blob_sub_typ.ResumeLayout(false);
            this.tlp_blob_sub_typ.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_beenden;
        private System.Windows.Forms.Button btn_aufklappen;
        private System.Windows.Forms.Button btn_testen;
        private System.Windows.Forms.TextBox tb_meldung;
        private System.Windows.Forms.GroupBox grp_erweitert;
        private System.Windows.Forms.TableLayoutPanel tlp_erweitert;
        private System.Windows.Forms.Label lbl_is_expression;
        private System.Windows.Forms.CheckBox cb_fb_is_expression;
        private System.Windows.Forms.TextBox tb_fb_base_column_name;
        private System.Windows.Forms.Label lbl_base_column_name;
        private System.Windows.Forms.TextBox tb_fb_base_table_name;
        private System.Windows.Forms.Label lbl_base_table_name;
        private System.Windows.Forms.TextBox tb_fb_base_catalog_name;
        private System.Windows.Forms.Label lbl_base_schema_name;
        private System.Windows.Forms.TextBox tb_fb_base_schema_name;
        private System.Windows.Forms.Label lbl_is_aliased;
        private System.Windows.Forms.Label lbl_is_auto_increment;
        private System.Windows.Forms.Label lbl_is_row_version;
        private System.Windows.Forms.TextBox tb_fb_blob_segment_size;
        private System.Windows.Forms.Label lbl_blob_character_set;
        private System.Windows.Forms.Label lbl_blob_segemnt_size;
        private System.Windows.Forms.Label lbl_provider_typ;
        private System.Windows.Forms.CheckBox cb_fb_is_aliased;
        private System.Windows.Forms.CheckBox cb_fb_is_auto_increment;
        private System.Windows.Forms.CheckBox cb_fb_is_row_version;
        private System.Windows.Forms.Label lbl_blob_sub_typ;
        private System.Windows.Forms.TableLayoutPanel tlp_blob_sub_typ;
        private System.Windows.Forms.RadioButton rb_fb_blob_subtype_binary;
        private System.Windows.Forms.RadioButton rb_fb_blob_subtype_text;
        private System.Windows.Forms.TextBox tb_fb_provider_type;
        private System.Windows.Forms.Label lbl_base_catalog_name;
        private System.Windows.Forms.GroupBox grb_standard;
        private System.Windows.Forms.TableLayoutPanel tlp_standard;
        private System.Windows.Forms.Label lbl_fb_data_type;
        private System.Windows.Forms.Label lbl_is_key;
        private System.Windows.Forms.CheckBox cb_fb_is_key;
        private System.Windows.Forms.Label lbl_is_unique;
        private System.Windows.Forms.Label lbl_is_read_only;
        private System.Windows.Forms.CheckBox cb_fb_is_unique;
        private System.Windows.Forms.Label lbl_allow_db_null;
        private System.Windows.Forms.Label lbl_is_long;
        private System.Windows.Forms.CheckBox cb_fb_is_read_only;
        private System.Windows.Forms.TextBox tb_fb_numeric_scale;
        private System.Windows.Forms.TextBox tb_fb_column_size;
        private System.Windows.Forms.CheckBox cb_fb_is_long;
        private System.Windows.Forms.Label lbl_num_scale_dezimalstellen;
        private System.Windows.Forms.Label lbl_num_precision_anzahl_stellen;
        private System.Windows.Forms.CheckBox cb_fb_allow_dbnull;
        private System.Windows.Forms.TextBox tb_fb_default_wert;
        private System.Windows.Forms.Label lbl_ordinal_reighenfolge_nr;
        private System.Windows.Forms.Label lbl_spaltenname;
        private System.Windows.Forms.Label lbl_size_groesse;
        private System.Windows.Forms.TextBox tb_fb_spalte_name;
        private System.Windows.Forms.TextBox tb_fb_column_ordinal;
        private System.Windows.Forms.Label lbl_data_type_windows;
        private System.Windows.Forms.TextBox tb_data_type_windows;
        private System.Windows.Forms.TextBox tb_fb_numeric_precision;
        private System.Windows.Forms.TableLayoutPanel tlp_blob;
        private System.Windows.Forms.GroupBox grp_blob;
        private System.Windows.Forms.Button btn_info;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox tb_fb_daten_typ;
        private System.Windows.Forms.Button btn_fb_daten_typ;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TextBox tb_fb_blob_charset;
        private System.Windows.Forms.Button btn_fb_blob_charset;
        private System.Windows.Forms.Button btn_tastenkombinationen;
        private System.Windows.Forms.Label label1;
    }
}
