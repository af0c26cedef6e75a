namespace ns_gartaria
{
    partial class frm_blob_editor
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabc = new System.Windows.Forms.TabControl();
            this.tp_text = new System.Windows.Forms.TabPage();
            this.tlp_tp_text = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_txt_default = new System.Windows.Forms.RadioButton();
            this.rb_txt_ascii = new System.Windows.Forms.RadioButton();
            this.rb_txt_utf = new System.Windows.Forms.RadioButton();
            this.rb_txt_convert = new System.Windows.Forms.RadioButton();
            this.tbox = new System.Windows.Forms.TextBox();
            this.tp_hex_ms = new System.Windows.Forms.TabPage();
            this.tlp_tp_hex_ms = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_hex_auto = new System.Windows.Forms.RadioButton();
            this.rb_hex_ansi = new System.Windows.Forms.RadioButton();
            this.rb_hex_hex = new System.Windows.Forms.RadioButton();
            this.rb_hex_unicode = new System.Windows.Forms.RadioButton();
            this.tp_hex_mb = new System.Windows.Forms.TabPage();
            this.tlp_tp_hex_mb = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_hex_mb = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_steuerzeichen_anzeigen = new System.Windows.Forms.CheckBox();
            this.tp_ritch = new System.Windows.Forms.TabPage();
            this.tlp_tp_rtf = new System.Windows.Forms.TableLayoutPanel();
            this.rtbox = new System.Windows.Forms.RichTextBox();
            this.tp_html = new System.Windows.Forms.TabPage();
            this.tlp_tp_html = new System.Windows.Forms.TableLayoutPanel();
            this.wb_html = new System.Windows.Forms.WebBrowser();
            this.tp_image = new System.Windows.Forms.TabPage();
            this.tlp_tp_image = new System.Windows.Forms.TableLayoutPanel();
            this.pb_image = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_loeschen = new System.Windows.Forms.Button();
            this.btn_export = new System.Windows.Forms.Button();
            this.btn_import = new System.Windows.Forms.Button();
            this.btn_info = new System.Windows.Forms.Button();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_meldung_blau = new System.Windows.Forms.Label();
            this.lbl_meldung_rot = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabc.SuspendLayout();
            this.tp_text.SuspendLayout();
            this.tlp_tp_text.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tp_hex_ms.SuspendLayout();
            this.tlp_tp_hex_ms.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tp_hex_mb.SuspendLayout();
            this.tlp_tp_hex_mb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_hex_mb)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            this.tp_ritch.SuspendLayout();
            this.tlp_tp_rtf.SuspendLayout();
            this.tp_html.SuspendLayout();
            this.tlp_tp_html.SuspendLayout();
            this.tp_image.SuspendLayout();
            this.tlp_tp_image.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.tabc, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel13, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(664, 412);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tabc
            // 
            this.tabc.Controls.Add(this.tp_text);
            this.tabc.Controls.Add(this.tp_hex_ms);
            this.tabc.Controls.Add(this.tp_hex_mb);
            this.tabc.Controls.Add(this.tp_ritch);
            this.tabc.Controls.Add(this.tp_html);
            this.tabc.Controls.Add(this.tp_image);
            this.tabc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabc.Location = new System.Drawing.Point(13, 13);
            this.tabc.Name = "tabc";
            this.tabc.SelectedIndex = 0;
            this.tabc.Size = new System.Drawing.Size(638, 320);
            this.tabc.TabIndex = 0;
            // 
            // tp_text
            // 
            this.tp_text.Controls.Add(this.tlp_tp_text);
            this.tp_text.Location = new System.Drawing.Point(4, 22);
            this.tp_text.Name = "tp_text";
            this.tp_text.Size = new System.Drawing.Size(630, 294);
            this.tp_text.TabIndex = 0;
            this.tp_text.Text = "Text";
            this.tp_text.UseVisualStyleBackColor = true;
            // 
            // tlp_tp_text
            // 
            this.tlp_tp_text.AutoSize = true;
            this.tlp_tp_text.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_tp_text.ColumnCount = 1;
            this.tlp_tp_text.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_text.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tlp_tp_text.Controls.Add(this.tbox, 0, 1);
            this.tlp_tp_text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_tp_text.Location = new System.Drawing.Point(0, 0);
            this.tlp_tp_text.Name = "tlp_tp_text";
            this.tlp_tp_text.RowCount = 2;
            this.tlp_tp_text.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_tp_text.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_text.Size = new System.Drawing.Size(630, 294);
            this.tlp_tp_text.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(628, 44);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.tableLayoutPanel8);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(379, 2);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox2.Size = new System.Drawing.Size(247, 40);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Anzeige Modus";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.Controls.Add(this.rb_txt_default, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.rb_txt_ascii, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.rb_txt_utf, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.rb_txt_convert, 3, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(1, 14);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.Size = new System.Drawing.Size(245, 25);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // rb_txt_default
            // 
            this.rb_txt_default.AutoSize = true;
            this.rb_txt_default.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_txt_default.Location = new System.Drawing.Point(4, 4);
            this.rb_txt_default.Name = "rb_txt_default";
            this.rb_txt_default.Size = new System.Drawing.Size(59, 17);
            this.rb_txt_default.TabIndex = 0;
            this.rb_txt_default.TabStop = true;
            this.rb_txt_default.Text = "Default";
            this.rb_txt_default.UseVisualStyleBackColor = true;
            // 
            // rb_txt_ascii
            // 
            this.rb_txt_ascii.AutoSize = true;
            this.rb_txt_ascii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_txt_ascii.Location = new System.Drawing.Point(69, 4);
            this.rb_txt_ascii.Name = "rb_txt_ascii";
            this.rb_txt_ascii.Size = new System.Drawing.Size(52, 17);
            this.rb_txt_ascii.TabIndex = 1;
            this.rb_txt_ascii.TabStop = true;
            this.rb_txt_ascii.Text = "ASCII";
            this.rb_txt_ascii.UseVisualStyleBackColor = true;
            // 
            // rb_txt_utf
            // 
            this.rb_txt_utf.AutoSize = true;
            this.rb_txt_utf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_txt_utf.Location = new System.Drawing.Point(127, 4);
            this.rb_txt_utf.Name = "rb_txt_utf";
            this.rb_txt_utf.Size = new System.Drawing.Size(46, 17);
            this.rb_txt_utf.TabIndex = 2;
            this.rb_txt_utf.TabStop = true;
            this.rb_txt_utf.Text = "UTF";
            this.rb_txt_utf.UseVisualStyleBackColor = true;
            // 
            // rb_txt_convert
            // 
            this.rb_txt_convert.AutoSize = true;
            this.rb_txt_convert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_txt_convert.Location = new System.Drawing.Point(179, 4);
            this.rb_txt_convert.Name = "rb_txt_convert";
            this.rb_txt_convert.Size = new System.Drawing.Size(62, 17);
            this.rb_txt_convert.TabIndex = 3;
            this.rb_txt_convert.TabStop = true;
            this.rb_txt_convert.Text = "Convert";
            this.rb_txt_convert.UseVisualStyleBackColor = true;
            // 
            // tbox
            // 
            this.tbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbox.Location = new System.Drawing.Point(3, 49);
            this.tbox.Multiline = true;
            this.tbox.Name = "tbox";
            this.tbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbox.Size = new System.Drawing.Size(624, 242);
            this.tbox.TabIndex = 2;
            this.tbox.WordWrap = false;
            // 
            // tp_hex_ms
            // 
            this.tp_hex_ms.Controls.Add(this.tlp_tp_hex_ms);
            this.tp_hex_ms.Location = new System.Drawing.Point(4, 22);
            this.tp_hex_ms.Name = "tp_hex_ms";
            this.tp_hex_ms.Size = new System.Drawing.Size(630, 294);
            this.tp_hex_ms.TabIndex = 4;
            this.tp_hex_ms.Text = "MS HEX";
            this.tp_hex_ms.UseVisualStyleBackColor = true;
            // 
            // tlp_tp_hex_ms
            // 
            this.tlp_tp_hex_ms.AutoSize = true;
            this.tlp_tp_hex_ms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_tp_hex_ms.ColumnCount = 1;
            this.tlp_tp_hex_ms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_hex_ms.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tlp_tp_hex_ms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_tp_hex_ms.Location = new System.Drawing.Point(0, 0);
            this.tlp_tp_hex_ms.Name = "tlp_tp_hex_ms";
            this.tlp_tp_hex_ms.RowCount = 2;
            this.tlp_tp_hex_ms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_tp_hex_ms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_hex_ms.Size = new System.Drawing.Size(630, 294);
            this.tlp_tp_hex_ms.TabIndex = 0;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.Size = new System.Drawing.Size(628, 44);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tableLayoutPanel10);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(389, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox1.Size = new System.Drawing.Size(237, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Anzeige Modus";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.Controls.Add(this.rb_hex_auto, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.rb_hex_ansi, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.rb_hex_hex, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.rb_hex_unicode, 3, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(1, 14);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel10.Size = new System.Drawing.Size(235, 25);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // rb_hex_auto
            // 
            this.rb_hex_auto.AutoSize = true;
            this.rb_hex_auto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_hex_auto.Location = new System.Drawing.Point(4, 4);
            this.rb_hex_auto.Name = "rb_hex_auto";
            this.rb_hex_auto.Size = new System.Drawing.Size(47, 17);
            this.rb_hex_auto.TabIndex = 0;
            this.rb_hex_auto.TabStop = true;
            this.rb_hex_auto.Text = "Auto";
            this.rb_hex_auto.UseVisualStyleBackColor = true;
            // 
            // rb_hex_ansi
            // 
            this.rb_hex_ansi.AutoSize = true;
            this.rb_hex_ansi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_hex_ansi.Location = new System.Drawing.Point(57, 4);
            this.rb_hex_ansi.Name = "rb_hex_ansi";
            this.rb_hex_ansi.Size = new System.Drawing.Size(50, 17);
            this.rb_hex_ansi.TabIndex = 1;
            this.rb_hex_ansi.TabStop = true;
            this.rb_hex_ansi.Text = "ANSI";
            this.rb_hex_ansi.UseVisualStyleBackColor = true;
            // 
            // rb_hex_hex
            // 
            this.rb_hex_hex.AutoSize = true;
            this.rb_hex_hex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_hex_hex.Location = new System.Drawing.Point(113, 4);
            this.rb_hex_hex.Name = "rb_hex_hex";
            this.rb_hex_hex.Size = new System.Drawing.Size(47, 17);
            this.rb_hex_hex.TabIndex = 2;
            this.rb_hex_hex.TabStop = true;
            this.rb_hex_hex.Text = "HEX";
            this.rb_hex_hex.UseVisualStyleBackColor = true;
            // 
            // rb_hex_unicode
            // 
            this.rb_hex_unicode.AutoSize = true;
            this.rb_hex_unicode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_hex_unicode.Location = new System.Drawing.Point(166, 4);
            this.rb_hex_unicode.Name = "rb_hex_unicode";
            this.rb_hex_unicode.Size = new System.Drawing.Size(65, 17);
            this.rb_hex_unicode.TabIndex = 3;
            this.rb_hex_unicode.TabStop = true;
            this.rb_hex_unicode.Text = "Unicode";
            this.rb_hex_unicode.UseVisualStyleBackColor = true;
            // 
            // tp_hex_mb
            // 
            this.tp_hex_mb.Controls.Add(this.tlp_tp_hex_mb);
            this.tp_hex_mb.Location = new System.Drawing.Point(4, 22);
            this.tp_hex_mb.Name = "tp_hex_mb";
            this.tp_hex_mb.Size = new System.Drawing.Size(630, 294);
            this.tp_hex_mb.TabIndex = 5;
            this.tp_hex_mb.Text = "MB HEX";
            this.tp_hex_mb.UseVisualStyleBackColor = true;
            // 
            // tlp_tp_hex_mb
            // 
            this.tlp_tp_hex_mb.AutoSize = true;
            this.tlp_tp_hex_mb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_tp_hex_mb.ColumnCount = 1;
            this.tlp_tp_hex_mb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_hex_mb.Controls.Add(this.dgv_hex_mb, 0, 1);
            this.tlp_tp_hex_mb.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tlp_tp_hex_mb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_tp_hex_mb.Location = new System.Drawing.Point(0, 0);
            this.tlp_tp_hex_mb.Name = "tlp_tp_hex_mb";
            this.tlp_tp_hex_mb.RowCount = 2;
            this.tlp_tp_hex_mb.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlp_tp_hex_mb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_hex_mb.Size = new System.Drawing.Size(630, 294);
            this.tlp_tp_hex_mb.TabIndex = 0;
            // 
            // dgv_hex_mb
            // 
            this.dgv_hex_mb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_hex_mb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_hex_mb.Location = new System.Drawing.Point(3, 32);
            this.dgv_hex_mb.Name = "dgv_hex_mb";
            this.dgv_hex_mb.Size = new System.Drawing.Size(624, 259);
            this.dgv_hex_mb.TabIndex = 0;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.Controls.Add(this.cb_steuerzeichen_anzeigen, 1, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.Size = new System.Drawing.Size(624, 23);
            this.tableLayoutPanel12.TabIndex = 1;
            // 
            // cb_steuerzeichen_anzeigen
            // 
            this.cb_steuerzeichen_anzeigen.AutoSize = true;
            this.cb_steuerzeichen_anzeigen.Location = new System.Drawing.Point(527, 3);
            this.cb_steuerzeichen_anzeigen.Name = "cb_steuerzeichen_anzeigen";
            this.cb_steuerzeichen_anzeigen.Size = new System.Drawing.Size(94, 17);
            this.cb_steuerzeichen_anzeigen.TabIndex = 0;
            this.cb_steuerzeichen_anzeigen.Text = "Steuerzeichen";
            this.cb_steuerzeichen_anzeigen.UseVisualStyleBackColor = true;
            // 
            // tp_ritch
            // 
            this.tp_ritch.Controls.Add(this.tlp_tp_rtf);
            this.tp_ritch.Location = new System.Drawing.Point(4, 22);
            this.tp_ritch.Name = "tp_ritch";
            this.tp_ritch.Size = new System.Drawing.Size(630, 294);
            this.tp_ritch.TabIndex = 3;
            this.tp_ritch.Text = "Rich Text";
            this.tp_ritch.UseVisualStyleBackColor = true;
            // 
            // tlp_tp_rtf
            // 
            this.tlp_tp_rtf.AutoSize = true;
            this.tlp_tp_rtf.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_tp_rtf.ColumnCount = 1;
            this.tlp_tp_rtf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_rtf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_tp_rtf.Controls.Add(this.rtbox, 0, 0);
            this.tlp_tp_rtf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_tp_rtf.Location = new System.Drawing.Point(0, 0);
            this.tlp_tp_rtf.Name = "tlp_tp_rtf";
            this.tlp_tp_rtf.RowCount = 1;
            this.tlp_tp_rtf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_rtf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 298F));
            this.tlp_tp_rtf.Size = new System.Drawing.Size(630, 294);
            this.tlp_tp_rtf.TabIndex = 0;
            // 
            // rtbox
            // 
            this.rtbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbox.EnableAutoDragDrop = true;
            this.rtbox.Location = new System.Drawing.Point(3, 3);
            this.rtbox.Name = "rtbox";
            this.rtbox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbox.Size = new System.Drawing.Size(624, 288);
            this.rtbox.TabIndex = 0;
            this.rtbox.Text = "";
            this.rtbox.WordWrap = false;
            // 
            // tp_html
            // 
            this.tp_html.Controls.Add(this.tlp_tp_html);
            this.tp_html.Location = new System.Drawing.Point(4, 22);
            this.tp_html.Name = "tp_html";
            this.tp_html.Size = new System.Drawing.Size(630, 294);
            this.tp_html.TabIndex = 2;
            this.tp_html.Text = "HTML";
            this.tp_html.UseVisualStyleBackColor = true;
            // 
            // tlp_tp_html
            // 
            this.tlp_tp_html.AutoSize = true;
            this.tlp_tp_html.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_tp_html.ColumnCount = 1;
            this.tlp_tp_html.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_html.Controls.Add(this.wb_html, 0, 0);
            this.tlp_tp_html.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_tp_html.Location = new System.Drawing.Point(0, 0);
            this.tlp_tp_html.Name = "tlp_tp_html";
            this.tlp_tp_html.RowCount = 1;
            this.tlp_tp_html.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_html.Size = new System.Drawing.Size(630, 294);
            this.tlp_tp_html.TabIndex = 0;
            // 
            // wb_html
            // 
            this.wb_html.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb_html.Location = new System.Drawing.Point(3, 3);
            this.wb_html.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_html.Name = "wb_html";
            this.wb_html.Size = new System.Drawing.Size(624, 288);
            this.wb_html.TabIndex = 0;
            // 
            // tp_image
            // 
            this.tp_image.Controls.Add(this.tlp_tp_image);
            this.tp_image.Location = new System.Drawing.Point(4, 22);
            this.tp_image.Name = "tp_image";
            this.tp_image.Padding = new System.Windows.Forms.Padding(3);
            this.tp_image.Size = new System.Drawing.Size(630, 294);
            this.tp_image.TabIndex = 1;
            this.tp_image.Text = "Image";
            this.tp_image.UseVisualStyleBackColor = true;
            // 
            // tlp_tp_image
            // 
            this.tlp_tp_image.AutoSize = true;
            this.tlp_tp_image.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_tp_image.ColumnCount = 1;
            this.tlp_tp_image.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_image.Controls.Add(this.pb_image, 0, 0);
            this.tlp_tp_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_tp_image.Location = new System.Drawing.Point(3, 3);
            this.tlp_tp_image.Name = "tlp_tp_image";
            this.tlp_tp_image.RowCount = 1;
            this.tlp_tp_image.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_tp_image.Size = new System.Drawing.Size(624, 288);
            this.tlp_tp_image.TabIndex = 0;
            // 
            // pb_image
            // 
            this.pb_image.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_image.Location = new System.Drawing.Point(3, 3);
            this.pb_image.Name = "pb_image";
            this.pb_image.Size = new System.Drawing.Size(618, 282);
            this.pb_image.TabIndex = 0;
            this.pb_image.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.btn_beenden, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_speichern, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_loeschen, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_export, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_import, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_info, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(13, 369);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(638, 30);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(555, 3);
            this.btn_beenden.MinimumSize = new System.Drawing.Size(80, 0);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(80, 24);
            this.btn_beenden.TabIndex = 0;
            this.btn_beenden.Text = "Beenden";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // btn_speichern
            // 
            this.btn_speichern.AutoSize = true;
            this.btn_speichern.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_speichern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_speichern.Location = new System.Drawing.Point(469, 3);
            this.btn_speichern.MinimumSize = new System.Drawing.Size(80, 0);
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.Size = new System.Drawing.Size(80, 24);
            this.btn_speichern.TabIndex = 1;
            this.btn_speichern.Text = "Speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            // 
            // btn_loeschen
            // 
            this.btn_loeschen.AutoSize = true;
            this.btn_loeschen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_loeschen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_loeschen.Location = new System.Drawing.Point(383, 3);
            this.btn_loeschen.MinimumSize = new System.Drawing.Size(80, 0);
            this.btn_loeschen.Name = "btn_loeschen";
            this.btn_loeschen.Size = new System.Drawing.Size(80, 24);
            this.btn_loeschen.TabIndex = 2;
            this.btn_loeschen.Text = "Löschen";
            this.btn_loeschen.UseVisualStyleBackColor = true;
            // 
            // btn_export
            // 
            this.btn_export.AutoSize = true;
            this.btn_export.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_export.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_export.Location = new System.Drawing.Point(297, 3);
            this.btn_export.MinimumSize = new System.Drawing.Size(80, 0);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(80, 24);
            this.btn_export.TabIndex = 3;
            this.btn_export.Text = "Export ...";
            this.btn_export.UseVisualStyleBackColor = true;
            // 
            // btn_import
            // 
            this.btn_import.AutoSize = true;
            this.btn_import.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_import.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_import.Location = new System.Drawing.Point(211, 3);
            this.btn_import.MinimumSize = new System.Drawing.Size(80, 0);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(80, 24);
            this.btn_import.TabIndex = 4;
            this.btn_import.Text = "Import ...";
            this.btn_import.UseVisualStyleBackColor = true;
            // 
            // btn_info
            // 
            this.btn_info.AutoSize = true;
            this.btn_info.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_info.FlatAppearance.BorderSize = 0;
            this.btn_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_info.Image = global::ns_gartaria.Properties.Resources.fragezeichen_05_transparent;
            this.btn_info.Location = new System.Drawing.Point(0, 0);
            this.btn_info.Margin = new System.Windows.Forms.Padding(0);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new System.Drawing.Size(30, 30);
            this.btn_info.TabIndex = 5;
            this.btn_info.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel13.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.lbl_meldung_blau, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.lbl_meldung_rot, 1, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(13, 339);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.Size = new System.Drawing.Size(638, 24);
            this.tableLayoutPanel13.TabIndex = 2;
            // 
            // lbl_meldung_blau
            // 
            this.lbl_meldung_blau.AutoSize = true;
            this.lbl_meldung_blau.BackColor = System.Drawing.Color.Transparent;
            this.lbl_meldung_blau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung_blau.Location = new System.Drawing.Point(3, 3);
            this.lbl_meldung_blau.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.lbl_meldung_blau.Name = "lbl_meldung_blau";
            this.lbl_meldung_blau.Size = new System.Drawing.Size(1, 18);
            this.lbl_meldung_blau.TabIndex = 0;
            this.lbl_meldung_blau.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_meldung_rot
            // 
            this.lbl_meldung_rot.AutoSize = true;
            this.lbl_meldung_rot.BackColor = System.Drawing.Color.Transparent;
            this.lbl_meldung_rot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung_rot.Location = new System.Drawing.Point(6, 3);
            this.lbl_meldung_rot.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_meldung_rot.Name = "lbl_meldung_rot";
            this.lbl_meldung_rot.Size = new System.Drawing.Size(629, 18);
            this.lbl_meldung_rot.TabIndex = 1;
            this.lbl_meldung_rot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frm_blob_editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 412);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(680, 450);
            this.Name = "frm_blob_editor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "frm_blob_editor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabc.ResumeLayout(false);
            this.tp_text.ResumeLayout(false);
            this.tp_text.PerformLayout();
            this.tlp_tp_text.ResumeLayout(false);
            this.tlp_tp_text.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tp_hex_ms.ResumeLayout(false);
            this.tp_hex_ms.PerformLayout();
            this.tlp_tp_hex_ms.ResumeLayout(false);
            this.tlp_tp_hex_ms.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tp_hex_mb.ResumeLayout(false);
            this.tp_hex_mb.PerformLayout();
            this.tlp_tp_hex_mb.ResumeLayout(false);
            this.tlp_tp_hex_mb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_hex_mb)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tp_ritch.ResumeLayout(false);
            this.tp_ritch.PerformLayout();
            this.tlp_tp_rtf.ResumeLayout(false);
            this.tp_html.ResumeLayout(false);
            this.tp_html.PerformLayout();
            this.tlp_tp_html.ResumeLayout(false);
            this.tp_image.ResumeLayout(false);
            this.tp_image.PerformLayout();
            this.tlp_tp_image.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabControl tabc;
        private System.Windows.Forms.TabPage tp_text;
        private System.Windows.Forms.TableLayoutPanel tlp_tp_text;
        private System.Windows.Forms.RichTextBox rtbox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TabPage tp_html;
        private System.Windows.Forms.TableLayoutPanel tlp_tp_html;
        private System.Windows.Forms.WebBrowser wb_html;
        private System.Windows.Forms.TabPage tp_image;
        private System.Windows.Forms.TableLayoutPanel tlp_tp_image;
        private System.Windows.Forms.PictureBox pb_image;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btn_beenden;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_loeschen;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.Button btn_import;
        private System.Windows.Forms.TextBox tbox;
        private System.Windows.Forms.TabPage tp_ritch;
        private System.Windows.Forms.TableLayoutPanel tlp_tp_rtf;
        private System.Windows.Forms.TabPage tp_hex_ms;
        private System.Windows.Forms.TableLayoutPanel tlp_tp_hex_ms;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.RadioButton rb_hex_auto;
        private System.Windows.Forms.RadioButton rb_hex_ansi;
        private System.Windows.Forms.RadioButton rb_hex_hex;
        private System.Windows.Forms.RadioButton rb_hex_unicode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.RadioButton rb_txt_default;
        private System.Windows.Forms.RadioButton rb_txt_ascii;
        private System.Windows.Forms.RadioButton rb_txt_utf;
        private System.Windows.Forms.RadioButton rb_txt_convert;
        private System.Windows.Forms.TabPage tp_hex_mb;
        private System.Windows.Forms.TableLayoutPanel tlp_tp_hex_mb;
        private System.Windows.Forms.DataGridView dgv_hex_mb;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.CheckBox cb_steuerzeichen_anzeigen;
        private System.Windows.Forms.Button btn_info;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label lbl_meldung_blau;
        private System.Windows.Forms.Label lbl_meldung_rot;
    }
}
