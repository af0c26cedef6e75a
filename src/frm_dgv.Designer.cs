namespace ns_gartaria
{
    public partial class frm_dgv
    {
        // Die Felder der Steuerelemente stehen in frm_dgv.cs, components in frm_dgv.eigenschaften_und_konstruktor.cs und
        // Dispose in frm_dgv.fenster_events.cs. Die Ereignisse werden im Konstruktor (frm_dgv.eigenschaften_und_konstruktor.cs) und in den
        // pr_v_*_events_aktivieren-Methoden verbunden, daher hier keine Ereigniszuweisungen.

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_dgvs = new System.Windows.Forms.TableLayoutPanel();
            this.spc_filter_daten = new System.Windows.Forms.SplitContainer();
            this.dgv_filter = new ns_bits_controls.uc_dgv();
            this.dgv_daten = new ns_bits_controls.uc_dgv();
            this.lbl_meldung = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_infos = new System.Windows.Forms.Label();
            this.cb_gross_kleinschreibung = new System.Windows.Forms.CheckBox();
            this.cb_filtern = new System.Windows.Forms.CheckBox();
            this.btn_anfang = new System.Windows.Forms.Button();
            this.btn_ende = new System.Windows.Forms.Button();
            this.btn_info = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_beenden = new System.Windows.Forms.Button();
            this.mst_menue = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlp_dgvs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_filter_daten)).BeginInit();
            this.spc_filter_daten.Panel1.SuspendLayout();
            this.spc_filter_daten.Panel2.SuspendLayout();
            this.spc_filter_daten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_filter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_daten)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.mst_menue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tlp_dgvs, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_meldung, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 437);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tlp_dgvs
            // 
            this.tlp_dgvs.ColumnCount = 1;
            this.tlp_dgvs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_dgvs.Controls.Add(this.spc_filter_daten, 0, 0);
            this.tlp_dgvs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_dgvs.Location = new System.Drawing.Point(10, 5);
            this.tlp_dgvs.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_dgvs.Name = "tlp_dgvs";
            this.tlp_dgvs.RowCount = 1;
            this.tlp_dgvs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_dgvs.Size = new System.Drawing.Size(764, 368);
            this.tlp_dgvs.TabIndex = 0;
            // 
            // spc_filter_daten
            // 
            this.spc_filter_daten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_filter_daten.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc_filter_daten.Location = new System.Drawing.Point(3, 3);
            this.spc_filter_daten.Name = "spc_filter_daten";
            this.spc_filter_daten.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_filter_daten.Panel1
            // 
            this.spc_filter_daten.Panel1.Controls.Add(this.dgv_filter);
            this.spc_filter_daten.Panel1Collapsed = true;
            // 
            // spc_filter_daten.Panel2
            // 
            this.spc_filter_daten.Panel2.Controls.Add(this.dgv_daten);
            this.spc_filter_daten.Size = new System.Drawing.Size(758, 362);
            this.spc_filter_daten.SplitterDistance = 25;
            this.spc_filter_daten.TabIndex = 0;
            // 
            // dgv_filter
            // 
            this.dgv_filter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_filter.Location = new System.Drawing.Point(0, 0);
            this.dgv_filter.Name = "dgv_filter";
            this.dgv_filter.Size = new System.Drawing.Size(758, 25);
            this.dgv_filter.TabIndex = 0;
            // 
            // dgv_daten
            // 
            this.dgv_daten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_daten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_daten.Location = new System.Drawing.Point(0, 0);
            this.dgv_daten.Name = "dgv_daten";
            this.dgv_daten.Size = new System.Drawing.Size(758, 362);
            this.dgv_daten.TabIndex = 0;
            // 
            // lbl_meldung
            // 
            this.lbl_meldung.AutoSize = true;
            this.lbl_meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_meldung.Location = new System.Drawing.Point(13, 376);
            this.lbl_meldung.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_meldung.Name = "lbl_meldung";
            this.lbl_meldung.Size = new System.Drawing.Size(758, 13);
            this.lbl_meldung.TabIndex = 1;
            this.lbl_meldung.Text = "Meldung";
            this.lbl_meldung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lbl_infos, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cb_gross_kleinschreibung, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cb_filtern, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_anfang, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_ende, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_info, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_ok, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_beenden, 7, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 392);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(764, 29);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // lbl_infos
            // 
            this.lbl_infos.AutoSize = true;
            this.lbl_infos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_infos.Location = new System.Drawing.Point(3, 3);
            this.lbl_infos.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_infos.Name = "lbl_infos";
            this.lbl_infos.Size = new System.Drawing.Size(232, 23);
            this.lbl_infos.TabIndex = 0;
            this.lbl_infos.Text = "Infos";
            this.lbl_infos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_gross_kleinschreibung
            // 
            this.cb_gross_kleinschreibung.AutoSize = true;
            this.cb_gross_kleinschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_gross_kleinschreibung.Location = new System.Drawing.Point(241, 3);
            this.cb_gross_kleinschreibung.Name = "cb_gross_kleinschreibung";
            this.cb_gross_kleinschreibung.Size = new System.Drawing.Size(131, 23);
            this.cb_gross_kleinschreibung.TabIndex = 1;
            this.cb_gross_kleinschreibung.Text = "Groß-/Kleinschreibung";
            this.cb_gross_kleinschreibung.UseVisualStyleBackColor = true;
            // 
            // cb_filtern
            // 
            this.cb_filtern.AutoSize = true;
            this.cb_filtern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_filtern.Location = new System.Drawing.Point(378, 3);
            this.cb_filtern.Name = "cb_filtern";
            this.cb_filtern.Size = new System.Drawing.Size(55, 23);
            this.cb_filtern.TabIndex = 2;
            this.cb_filtern.Text = "Filtern";
            this.cb_filtern.UseVisualStyleBackColor = true;
            // 
            // btn_anfang
            // 
            this.btn_anfang.AutoSize = true;
            this.btn_anfang.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_anfang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_anfang.Location = new System.Drawing.Point(439, 3);
            this.btn_anfang.Name = "btn_anfang";
            this.btn_anfang.Size = new System.Drawing.Size(50, 23);
            this.btn_anfang.TabIndex = 3;
            this.btn_anfang.Text = "Anfang";
            this.btn_anfang.UseVisualStyleBackColor = true;
            // 
            // btn_ende
            // 
            this.btn_ende.AutoSize = true;
            this.btn_ende.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ende.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ende.Location = new System.Drawing.Point(495, 3);
            this.btn_ende.Name = "btn_ende";
            this.btn_ende.Size = new System.Drawing.Size(42, 23);
            this.btn_ende.TabIndex = 4;
            this.btn_ende.Text = "Ende";
            this.btn_ende.UseVisualStyleBackColor = true;
            // 
            // btn_info
            // 
            this.btn_info.AutoSize = true;
            this.btn_info.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_info.Location = new System.Drawing.Point(543, 3);
            this.btn_info.Name = "btn_info";
            this.btn_info.Size = new System.Drawing.Size(35, 23);
            this.btn_info.TabIndex = 5;
            this.btn_info.Text = "Info";
            this.btn_info.UseVisualStyleBackColor = true;
            this.btn_info.Visible = false;
            // 
            // btn_ok
            // 
            this.btn_ok.AutoSize = true;
            this.btn_ok.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ok.Location = new System.Drawing.Point(584, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Visible = false;
            // 
            // btn_beenden
            // 
            this.btn_beenden.AutoSize = true;
            this.btn_beenden.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_beenden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_beenden.Location = new System.Drawing.Point(665, 3);
            this.btn_beenden.Name = "btn_beenden";
            this.btn_beenden.Size = new System.Drawing.Size(96, 23);
            this.btn_beenden.TabIndex = 7;
            this.btn_beenden.Text = "Beenden";
            this.btn_beenden.UseVisualStyleBackColor = true;
            // 
            // mst_menue
            // 
            this.mst_menue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.mst_menue.Location = new System.Drawing.Point(0, 0);
            this.mst_menue.Name = "mst_menue";
            this.mst_menue.Size = new System.Drawing.Size(784, 24);
            this.mst_menue.TabIndex = 1;
            this.mst_menue.Text = "mst_menue";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(50, 20);
            this.toolStripMenuItem1.Text = "Menü";
            // 
            // frm_dgv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.mst_menue);
            this.MainMenuStrip = this.mst_menue;
            this.MinimumSize = new System.Drawing.Size(450, 400);
            this.Name = "frm_dgv";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "frm_dgv";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlp_dgvs.ResumeLayout(false);
            this.spc_filter_daten.Panel1.ResumeLayout(false);
            this.spc_filter_daten.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_filter_daten)).EndInit();
            this.spc_filter_daten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_filter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_daten)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.mst_menue.ResumeLayout(false);
            this.mst_menue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
