/*
 * Shows one byte array, p_binary_buffer, in six tabbed views (decoded text, a byte viewer, a
 * 16-bytes-per-row hex grid, rich text, HTML and image) and lets the user save it back, delete it,
 * import it from a file or export it to one. Load does the first decode and wires the tab handler.
 * From then on pr_v_tc_tab_index_changed clears the views and rebuilds the selected one on each
 * tab switch and on each non-null assignment to p_binary_buffer. p_objekt_typ records which view
 * and encoding now hold the content, and save and export switch on it to turn that view back into
 * bytes. Most methods run their work inside one-pass loops guarded by the shared
 * cls_statics.p_eigenschaften.p_stop flag, reporting failures through cls_try and cls_stop.
 * Callers set p_binary_buffer, p_frm_dgv and the table before the form is shown, because many
 * handlers use them without null checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{



    internal partial class frm_blob_editor : Form
    {
        /// <summary>
        /// Read-only access to the plain text box for code outside the form. This getter and the
        /// three below hand out the live designer controls themselves, as references, so changes
        /// made through them show up directly in this form.
        /// </summary>
        internal System.Windows.Forms.TextBox p_tbox
        {
            get { return tbox; }
        }

        internal System.Windows.Forms.RichTextBox p_rtbox
        {
            get { return rtbox; }
        }

        internal System.Windows.Forms.WebBrowser HtmlView
        {
            get { return wb_html; }
        }

        internal System.Windows.Forms.PictureBox p_pb_image
        {
            get { return pb_image; }
        }

        /// <summary>
        /// The bytes being edited. Assigning a non-null array at once re-renders the selected tab
        /// by calling the tab handler with tabc as sender, so each such assignment also clears the
        /// views and resets p_objekt_typ, unless p_stop is already set. Assigning null only stores
        /// the value.
        /// </summary>
        internal byte[] p_binary_buffer
        {
            get { return pr_binary_buffer; }
            set
            {
                pr_binary_buffer = value;
                if (value != null)
                {
                    // Passing tabc as sender satisfies the handler's TabControl test; the null
                    // EventArgs is never read there.
                    pr_v_tc_tab_index_changed(tabc, null);
                }
            }
        }

        /// <summary>
        /// Text of the blue status label. The null test lets the value be stored even while the
        /// label field is still null, and the getter returns the stored value, not the label text.
        /// </summary>
        internal string p_meldung_blau
        {
            get { return pr_meldung_blau; }
            set
            {
                pr_meldung_blau = value;
                if (lbl_meldung_blau != null)
                {
                    lbl_meldung_blau.Text = value;
                }
            }
        }

        /// <summary>
        /// Same pattern for the red label, which the views use for decode warnings such as missing
        /// RTF, HTML or image data and for failed writes.
        /// </summary>
        internal string p_meldung_rot
        {
            get { return pr_meldung_rot; }
            set
            {
                pr_meldung_rot = value;
                if (lbl_meldung_rot != null)
                {
                    lbl_meldung_rot.Text = value;
                }
            }
        }

        /// <summary>
        /// Whether the MB HEX grid shows control characters as they are (true) or as dots (false).
        /// The grid is rebuilt only when the MB HEX page is selected and the value actually
        /// changes; otherwise the value is just stored and takes effect the next time that page is
        /// built.
        /// </summary>
        private bool pr_steuerzeichen_anzeigen
        {
            get { return prv_steuerzeichen_anzeigen; }
            set
            {
                // SelectedTab is read without a null test, so this setter needs at least one page
                // in tabc.
                if (tabc.SelectedTab.Name == tp_hex_mb.Name)
                {
                    if (value != prv_steuerzeichen_anzeigen)
                    {
                        prv_steuerzeichen_anzeigen = value;
                        pr_v_tc_tab_index_changed(tabc, null);
                    }
                }
                // This second store covers the branches where another page is selected or the
                // value did not change.
                prv_steuerzeichen_anzeigen = value;
            }
        }

        /// <summary>
        /// Created in Load and placed in row 1 of the MS HEX page; while it is null,
        /// pr_v_anzeigen_bereinigen returns without clearing anything.
        /// </summary>
        internal ByteViewer p_byte_viewer { get; set; } = null;
        /// <summary>
        /// Sits between dgv_hex_mb and pr_table. Load binds it to the grid once; each MB HEX build
        /// suspends it, swaps its DataSource and resumes it.
        /// </summary>
        internal BindingSource p_binding_source_dgv { get; set; } = null;
        private byte[] pr_binary_buffer = null;
        internal string p_frm_titel { get; set; } = null;
        private string pr_meldung_blau = null;
        private string pr_meldung_rot = null;
        /// <summary>
        /// Names the view and encoding that produced the current content; save and export switch on
        /// it. Handlers set it to none before a conversion and to the final value only after that
        /// conversion succeeded, so a failed step leaves none.
        /// </summary>
        internal pc_enum.blob_editor_objekt_typ p_objekt_typ { get; set; } = pc_enum.blob_editor_objekt_typ.none;
        /// <summary>
        /// Form whose p_meldung receives status text. Many handlers here write to it without a null
        /// test, so it must be set before the user can switch tabs or click a mode button.
        /// </summary>
        internal frm_dgv p_frm_dgv { get; set; } = null;
        /// <summary>
        /// Table the value belongs to; it is also the path to the database used for the window
        /// list, the info box and the connection close in pr_v_schliessen_aktionen.
        /// </summary>
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; } = null;
        /// <summary>
        /// Cell, key and column identify the stored value; the form passes itself to
        /// cls_blob_editor.p_f_blob_inhalt_schreiben, so these travel with it.
        /// </summary>
        internal DataGridViewCell p_dgv_zelle { get; set; } = null;
        internal object p_fb_primary_key_wert { get; set; } = null;
        internal string p_fb_primary_key_name { get; set; } = null;
        internal string p_fb_aktuelle_spalte_name { get; set; } = null;
        /// <summary>
        /// References to the rich text, HTML and image pages, taken in Load before those pages are
        /// removed from tabc and added back.
        /// </summary>
        private TabPage pr_tab_rtf { get; set; } = null;
        private TabPage pr_tab_html { get; set; } = null;
        private TabPage pr_tab_image { get; set; } = null;
        /// <summary>
        /// Backing table for the MB HEX grid; each visit to that page disposes the old table and
        /// builds a new one.
        /// </summary>
        private cls_datatable pr_table { get; set; } = null;
        /// <summary>
        /// Starts false, so control characters show as dots until the check box handler assigns a
        /// value.
        /// </summary>
        private bool prv_steuerzeichen_anzeigen = false;

        /// <summary>
        /// Sets up controls, double buffering and event wiring only; the setup that depends on the
        /// caller's data waits for Load.
        /// </summary>
        internal frm_blob_editor()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;

            InitializeComponent();

            // The form enters the global window list here; pr_v_schliessen_aktionen removes it
            // again during FormClosing.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += pr_v_frm_load;
            this.Shown += pr_v_frm_shown;
            this.FormClosing += pr_v_frm_closing;
            this.FormClosed += pr_v_frm_closed;

            btn_beenden.Click += pr_v_btn_beenden_click;
            btn_speichern.Click += pr_v_btn_speichern_click;
            btn_loeschen.Click += pr_v_btn_loeschen_click;

            btn_import.Click += pr_v_btn_import_click;
            btn_export.Click += pr_v_btn_export_click;
            btn_info.Click += pr_v_btn_info_click;

            // All eight mode radio buttons share one Click handler, which tells them apart by
            // Name. Only Click is wired, so setting Checked from code never switches a mode.
            rb_txt_default.Click += pr_v_rb_anzeige_modus_click;
            rb_txt_ascii.Click += pr_v_rb_anzeige_modus_click;
            rb_txt_utf.Click += pr_v_rb_anzeige_modus_click;
            rb_txt_convert.Click += pr_v_rb_anzeige_modus_click;

            rb_hex_ansi.Click += pr_v_rb_anzeige_modus_click;
            rb_hex_auto.Click += pr_v_rb_anzeige_modus_click;
            rb_hex_hex.Click += pr_v_rb_anzeige_modus_click;
            rb_hex_unicode.Click += pr_v_rb_anzeige_modus_click;


        }

        /// <summary>
        /// Binds the form to its table and prepares the grid, returning true only when the second
        /// loop ran to its end. It uses the two-loop shape found in most methods here: the first
        /// loop runs once and uses break as an early exit for checks, and the second loop runs only
        /// if p_stop is still false. A stop raised by a check, or one left over from earlier,
        /// therefore skips all work and the method returns false.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            Type l_type = null;
            System.Reflection.PropertyInfo l_eigenschaft = null;
            object l_wert = null;

            bool l_return = false;
            Int32 l_err_lfd_nr = 0;

            byte l_schleife_vorlauf = 0;
            byte l_schleife_zaehler = 0;
            byte l_schleife_nachlauf = 0;

            l_return = false;

            l_schleife_vorlauf = 1;

            // Runs exactly once. The byte counter starts at 1, the condition needs it to equal
            // l_schleife_vorlauf (1), and after one increment it is 2; break is the only way out
            // sooner.
            for (l_schleife_zaehler = 1; l_schleife_zaehler == l_schleife_vorlauf; l_schleife_zaehler = (byte)(l_schleife_zaehler + 1))
            {
                l_err_lfd_nr = l_err_lfd_nr + 1;

                if (l_fb_tabelle_basis == null)
                {
                    // A null table counts as an error. p_stop takes whatever cls_stop.p_f_err
                    // returns, so whether the work below is skipped depends on that call.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { break; }

            }

            l_schleife_zaehler = 0;
            // With vorlauf set to 0 the second loop's condition compares 1 with 0 and its body
            // never runs.
            if (cls_statics.p_eigenschaften.p_stop)
            { l_schleife_vorlauf = 0; }



            for (l_schleife_nachlauf = 1; l_schleife_nachlauf == l_schleife_vorlauf; l_schleife_nachlauf = (byte)(l_schleife_nachlauf + 1))
            {

                p_fb_tabelle_basis = null; p_fb_tabelle_basis = l_fb_tabelle_basis;

                l_type = null; l_type = dgv_hex_mb.GetType();

                // DoubleBuffered is protected on Control, so it is reached through reflection with
                // Instance and NonPublic binding flags and then set to true on the grid.
                l_eigenschaft = null; l_eigenschaft = l_type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                l_wert = null; l_wert = l_eigenschaft.GetValue(dgv_hex_mb);
                l_eigenschaft.SetValue(dgv_hex_mb, true, null);
                l_wert = null; l_wert = l_eigenschaft.GetValue(dgv_hex_mb);

                // Cancel is the starting result, so closing without any other setting reports
                // Cancel to a ShowDialog caller; the Beenden button sets the same value.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Icon =  Properties.Resources.fBb_06_256x256_ico;

                l_return = true;

            }
            l_schleife_nachlauf = 0;
            l_type = null; l_eigenschaft = null; l_wert = null;

            return l_return;
        }

        /// <summary>
        /// Performs the setup that needs the caller's properties: the title, the grid and byte
        /// viewer, the first decode of p_binary_buffer into the text, rich text and MS HEX views,
        /// and the tab, mouse and check box handlers. If p_binary_buffer is still null at this
        /// point the loop breaks before the decodes, and none of those later handlers are attached.
        /// </summary>
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            string l_titel = null;
            bool l_erfolg = false;
            Int32 l_versuch = 0;
            Int32 l_err_lfd_nr = 0;

            byte l_schleife_vorlauf = 0;
            byte l_schleife_zaehler = 0;
            byte l_schleife_nachlauf = 0;

            l_schleife_vorlauf = 1;

            // This first pass is empty: Load has no precondition of its own and only honours a
            // stop flag that is already set.
            for (l_schleife_zaehler = 1; l_schleife_zaehler == l_schleife_vorlauf; l_schleife_zaehler = (byte)(l_schleife_zaehler + 1))
            {
            }

            l_schleife_zaehler = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            { l_schleife_vorlauf = 0; }



            for (l_schleife_nachlauf = 1; l_schleife_nachlauf == l_schleife_vorlauf; l_schleife_nachlauf = (byte)(l_schleife_nachlauf + 1))
            {

                if (!string.IsNullOrEmpty(p_frm_titel))
                {
                    this.Text = p_frm_titel;
                }
                else
                {
                    if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                    { this.Text = cls_statics.p_eigenschaften.p_programm_titel; }
                }

                // A fresh BindingSource is bound to the grid once here; the MB HEX build later
                // swaps only its DataSource.
                p_binding_source_dgv = null;
                p_binding_source_dgv = new BindingSource();
                dgv_hex_mb.DataSource = p_binding_source_dgv;

                dgv_hex_mb.Font = cls_statics.p_font_consolas_9;
                dgv_hex_mb.ForeColor = cls_statics.p_color_blau;

                // Users cannot add, delete or reorder rows and columns. Cell edits in the grid are
                // never read back into p_binary_buffer by this class.
                dgv_hex_mb.AllowUserToAddRows = false;
                dgv_hex_mb.AllowUserToDeleteRows = false;
                dgv_hex_mb.AllowUserToOrderColumns = false;
                dgv_hex_mb.RowHeadersVisible = false;
                dgv_hex_mb.BackgroundColor = Color.White;

                // Host adaptation (Mono): an auto-sized group box docked in an auto-sized row grows without end and pushes the views out of sight.
                groupBox1.AutoSize = false; groupBox2.AutoSize = false;

                // The byte viewer is created in code and added to row 1 of tlp_tp_hex_ms, the 100
                // % row under the mode group box; p_byte_viewer is null until this line.
                p_byte_viewer = null; p_byte_viewer = new cls_byte_viewer();
                tlp_tp_hex_ms.Controls.Add(p_byte_viewer, 0, 1);
                p_byte_viewer.Dock = DockStyle.Fill;
                // Starts with an empty array so the control has content before the real bytes are
                // set further down.
                p_byte_viewer.SetBytes(new Byte[] { });
                p_byte_viewer.AutoSize = true;
                p_byte_viewer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                p_byte_viewer.AutoScroll = false;


                p_byte_viewer.ForeColor = cls_statics.p_color_blau;
                p_byte_viewer.Font = cls_statics.p_font_consolas_10;

                // The check box handler is attached only at the end of Load, so this does not
                // reach pr_steuerzeichen_anzeigen. The backing field stays false, and the first MB
                // HEX build still replaces control characters with dots although the box shows
                // checked.
                cb_steuerzeichen_anzeigen.Checked = true;

                // The title is built as 'Blob Editor', then ' - ' and the table name, then ' - '
                // and the column name when each is present, for example 'Blob Editor - T1 - DATA'.
                l_titel = string.Empty; l_titel = "Blob Editor";

                if (p_fb_tabelle_basis != null)
                {
                    l_titel = l_titel + " - " + p_fb_tabelle_basis.p_name;
                }
                if (!string.IsNullOrEmpty(p_fb_aktuelle_spalte_name))
                {
                    l_titel = l_titel + " - " + p_fb_aktuelle_spalte_name;
                }
                this.Text = l_titel;

                // The tab handler and pr_steuerzeichen_anzeigen compare pages by Name, and the
                // TabPages[...] lookups below find pages by these same keys.
                tp_text.Name = "tp_text";
                tp_ritch.Name = "tp_ritch";
                tp_html.Name = "tp_html";
                tp_image.Name = "tp_image";

                // Without a buffer there is nothing to decode; breaking here also skips the
                // handler wiring at the end of this block.
                if (p_binary_buffer == null)
                { break; }

                p_meldung_rot = string.Empty;
                // Each decode has the same shape: count the attempt, reset l_erfolg, run the step
                // and set l_erfolg only if nothing threw. The catch reports through cls_try, and
                // the test after it may raise the stop flag through cls_stop.
                try
                {
                    l_versuch = l_versuch + 1;
                    l_erfolg = false;
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    // After Load p_objekt_typ stays tbox_default although MS HEX is shown, because
                    // that page is selected before the tab handler is attached; a save without
                    // switching tabs therefore re-encodes tbox.Text.
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_default;
                    // Save encodes tbox_default with the same Encoding.Default, so an unedited
                    // text returns the same bytes only when every byte maps to a character in that
                    // encoding.
                    tbox.Text = Encoding.Default.GetString(p_binary_buffer);
                    l_erfolg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_versuch));
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_err_lfd_nr = l_err_lfd_nr + 1;
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { break; }

                try
                {
                    l_versuch = l_versuch + 1;
                    l_erfolg = false;
                    // rtbox first receives the raw decoded text; the rich text page later reloads
                    // it as real RTF.
                    rtbox.Text = Encoding.Default.GetString(p_binary_buffer);
                    l_erfolg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_versuch));
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_err_lfd_nr = l_err_lfd_nr + 1;
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { break; }

                try
                {
                    l_versuch = l_versuch + 1;
                    l_erfolg = false;
                    // Replaces the empty array set above with the real bytes in the MS HEX viewer.
                    p_byte_viewer.SetBytes(p_binary_buffer);
                    l_erfolg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_versuch));
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_err_lfd_nr = l_err_lfd_nr + 1;
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { break; }

                // Setting Checked does not raise Click, so these lines only mark the defaults;
                // SetDisplayMode is not called here.
                rb_txt_default.Checked = true;
                rb_hex_auto.Checked = true;

                lbl_meldung_blau.Font = cls_statics.p_font_arial_9;
                lbl_meldung_rot.Font = cls_statics.p_font_arial_9;
                lbl_meldung_blau.ForeColor = cls_statics.p_color_blau;
                lbl_meldung_rot.ForeColor = cls_statics.p_color_rot;

                // Selected before SelectedIndexChanged is wired, so this switch does not run the
                // tab handler.
                tabc.SelectedTab = tabc.TabPages["tp_hex_ms"];

                // Keeps references to the three pages so they can be added back after their
                // removal below.
                pr_tab_rtf = null;
                pr_tab_rtf = tabc.TabPages["tp_ritch"];

                pr_tab_html = null;
                pr_tab_html = tabc.TabPages["tp_html"];

                pr_tab_image = null;
                pr_tab_image = tabc.TabPages["tp_image"];

                // The three pages are removed and, once the handler is attached, appended again in
                // the same order, so the visible tab order does not change.
                tabc.TabPages.Remove(tabc.TabPages["tp_ritch"]);
                tabc.TabPages.Remove(tabc.TabPages["tp_html"]);
                tabc.TabPages.Remove(tabc.TabPages["tp_image"]);

                // From here on each tab switch by the user runs pr_v_tc_tab_index_changed.
                tabc.SelectedIndexChanged += pr_v_tc_tab_index_changed;

                tabc.TabPages.AddRange(new TabPage[] { pr_tab_rtf, pr_tab_html, pr_tab_image });


                rtbox.MouseUp += pr_v_rtbox_mouse_click;
                pb_image.MouseUp += pr_v_pb_image_mouse_click;

                // CheckStateChanged also fires when the state is changed from code, so such a
                // change reaches the setter as well.
                cb_steuerzeichen_anzeigen.CheckStateChanged += pr_v_cb_steuerzeichen_anzeigen_click;
            }
            l_schleife_nachlauf = 0;

            // This runs even when the loop broke early, so the form is listed with its database
            // whenever a table with a database is set; pr_v_schliessen_aktionen removes it again.
            if (p_fb_tabelle_basis != null)
            {
                if (p_fb_tabelle_basis.p_fb_datenbank != null)
                {
                    p_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Add(this);
                }
            }

            l_titel = null;
        }

        private void pr_v_frm_shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every close, including the one from the Beenden button, passes through here and runs the
        /// clean-up.
        /// </summary>
        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();
            pr_v_schliessen_aktionen();
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
        }

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            Int32 l_try = 0;

            // Cancel is set before Close, so a ShowDialog caller sees Cancel even after an earlier
            // save; FormClosing then runs pr_v_schliessen_aktionen.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;

            try
            {
                l_try = l_try + 1;

                this.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, l_try.ToString("0"));
            }
        }

        /// <summary>
        /// Turns the view named by p_objekt_typ back into bytes, stores them in p_binary_buffer and
        /// writes them through cls_blob_editor.p_f_blob_inhalt_schreiben, then refreshes the table
        /// on the grid form. Types that cannot produce bytes leave l_buffer null, and the second
        /// loop reports that and stops.
        /// </summary>
        private void pr_v_btn_speichern_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            MemoryStream l_stream = null;
            ImageConverter l_ic = null;

            byte[] l_buffer = null;

            bool l_erfolg = false;
            Int32 l_dummy_err = 0;
            byte l_schleife_vorlauf = 0;
            byte l_schleife_zaehler = 0;
            byte l_schleife_nachlauf = 0;

            l_schleife_vorlauf = 1;

            for (l_schleife_zaehler = 1; l_schleife_zaehler == l_schleife_vorlauf; l_schleife_zaehler = (byte)(l_schleife_zaehler + 1))
            {


                // Text modes re-encode the edited tbox text with the encoding that decoded it, so
                // the byte count can change: 'ä' is one byte in a single-byte code page but two
                // bytes in UTF-8.
                if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_default)
                {
                    l_buffer = null; l_buffer = Encoding.Default.GetBytes(tbox.Text);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_ascii)
                {
                    // Encoding.ASCII turns every character above 127 into '?', so non-ASCII text
                    // does not survive this save.
                    l_buffer = null; l_buffer = Encoding.ASCII.GetBytes(tbox.Text);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_utf)
                {
                    l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(tbox.Text);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_convert)
                {
                    // Convert mode shows hyphenated hex that is not parsed back here; l_buffer
                    // stays null and the message goes to the grid form with the 'rot' prefix.
                    l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.hex_ms)
                {
                    // The hex views are not read back: their bytes are written exactly as held in
                    // p_binary_buffer, not taken from the viewer or the grid.
                    if (p_binary_buffer != null)
                    {
                        l_buffer = null; l_buffer = p_binary_buffer;
                    }
                    else
                    {
                        l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.hex_mb)
                {
                    if (p_binary_buffer != null)
                    {
                        l_buffer = null; l_buffer = p_binary_buffer;
                    }
                    else
                    {
                        l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.rtbox_rtf)
                {
                    // Stores the RichTextBox's RTF markup string encoded as UTF-8.
                    l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(rtbox.Rtf);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.rtbox_text)
                {
                    // For plain text shown in rtbox, the control is saved through SaveFile into a
                    // memory stream as RichText, so the stored bytes are RTF rather than the
                    // visible text; the UTF-8 branch runs only when Rtf is null.
                    if (rtbox.Rtf != null)
                    {
                        try
                        {
                            l_dummy_err = l_dummy_err + 1;

                            // The using block disposes the stream, and ToArray is taken inside it
                            // while the stream is still open.
                            using (l_stream = new MemoryStream())
                            {
                                rtbox.SaveFile(l_stream, RichTextBoxStreamType.RichText);
                                l_buffer = null; l_buffer = l_stream.ToArray();
                            }
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, l_dummy_err.ToString("0"));
                        }
                    }
                    else
                    {
                        l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(rtbox.Text);
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.html)
                {
                    // An HTML value is saved unchanged from p_binary_buffer whenever one is held;
                    // DocumentText is used only when there is no buffer.
                    if (p_binary_buffer != null)
                    {
                        l_buffer = null; l_buffer = p_binary_buffer;
                    }
                    else
                    {
                        l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(wb_html.DocumentText);
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.image)
                {
                    // The image is re-encoded from pb_image.Image by ImageConverter, so the stored
                    // bytes need not equal the bytes that were loaded, even without any edit.
                    if (p_binary_buffer != null)
                    {
                        try
                        {
                            l_ic = null; l_ic = new ImageConverter();
                            l_buffer = null; l_buffer = (byte[])l_ic.ConvertTo(pb_image.Image, typeof(byte[]));
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, l_dummy_err.ToString("0"));
                        }
                    }
                    else
                    {
                        l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.none)
                {
                    // With no view type the decoded rtbox text is re-encoded with
                    // Encoding.Default; the tab handler puts that text into rtbox on every page
                    // except the rich text one.
                    l_buffer = null; l_buffer = Encoding.Default.GetBytes(rtbox.Text);
                }
            }

            l_schleife_zaehler = 0;
            // If p_stop is set by now, for example from an earlier step, the second loop does not
            // run and nothing is written.
            if (cls_statics.p_eigenschaften.p_stop)
            { l_schleife_vorlauf = 0; }

            for (l_schleife_nachlauf = 1; l_schleife_nachlauf == l_schleife_vorlauf; l_schleife_nachlauf = (byte)(l_schleife_nachlauf + 1))
            {

                // The report goes through p_frm_dgv, so a null l_buffer also needs the grid form
                // to be set.
                if (l_buffer == null)
                {
                    p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                    break;
                }

                // This assignment goes through the setter and re-renders the selected page from
                // the new bytes before they are written, which also resets p_objekt_typ for that
                // page.
                p_binary_buffer = null; p_binary_buffer = l_buffer;

                l_erfolg = false;
                // false selects the write path; the delete button calls the same method with true.
                l_erfolg = cls_blob_editor.p_f_blob_inhalt_schreiben(this, false);

                // Without a grid form nothing is shown and the table is not refreshed, but a
                // failed write still sets p_stop below.
                if (p_frm_dgv != null)
                {
                    if (l_erfolg)
                    {
                        p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = "Datensatz erfolgreich geschrieben.";
                        l_erfolg = false;
                        // l_erfolg now stands for the refresh as well, so a successful write
                        // followed by a failed refresh shows the failure text.
                        l_erfolg = cls_code.p_f_fb_tabelle_aktualisieren(p_fb_tabelle_basis);
                    }
                    if (l_erfolg)
                    {
                        p_meldung_rot = string.Empty;
                    }
                    if (!l_erfolg)
                    {
                        p_meldung_rot = "Datensatz schreiben fehlgeschlagen.";
                    }
                }

                // p_stop is set directly, not through cls_stop, so later handlers of this form
                // skip their work while the flag stays set.
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = true;
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { break; }
            }

            l_schleife_nachlauf = 0;
            l_stream = null; l_ic = null; l_buffer = null;
        }

        /// <summary>
        /// Clears the stored value by calling cls_blob_editor.p_f_blob_inhalt_schreiben with true,
        /// refreshes the table and empties the views. p_binary_buffer keeps its bytes, so a later
        /// tab switch renders the old content again.
        /// </summary>
        private void pr_v_btn_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            bool l_erfolg = false;

            l_erfolg = false;
            l_erfolg = cls_blob_editor.p_f_blob_inhalt_schreiben(this, true);

            if (p_frm_dgv != null)
            {
                if (l_erfolg)
                {
                    p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = "Datensatz erfolgreich geschrieben.";
                    l_erfolg = false;
                    l_erfolg = cls_code.p_f_fb_tabelle_aktualisieren(p_fb_tabelle_basis);
                }
                // Here the failure text goes to the grid form with the 'rot' prefix, whereas save
                // puts it on this form's red label.
                if (!l_erfolg)
                {
                    p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "Datensatz schreiben fehlgeschlagen.");
                }
            }

            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = true;
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }

            // Views are cleared first; selecting MB HEX afterwards raises SelectedIndexChanged
            // only if another page was selected, and that handler rebuilds the grid from the
            // unchanged buffer.
            pr_v_anzeigen_bereinigen();

            tabc.SelectedTab = tabc.TabPages["tp_hex_mb"];
            // Both labels are cleared last, which also removes the timing text an MB HEX rebuild
            // may just have written.
            p_meldung_blau = string.Empty;
            p_meldung_rot = string.Empty;
        }

        /// <summary>
        /// Loads a file's bytes into p_binary_buffer, refreshes the text, rich text and MS HEX
        /// views and then selects MB HEX. A cancelled dialog only sets the shared p_abbruch flag.
        /// </summary>
        private void pr_v_btn_import_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            OpenFileDialog l_ofd = null;
            DialogResult l_result = DialogResult.None;
            string l_dateiname_quell = null;

            bool l_erfolg = false;
            Int32 l_dummy_err = 0;

            Int32 l_err_lfd_nr = 0;

            l_ofd = null; l_ofd = new OpenFileDialog();
            // p_abbruch is reset before each dialog, so it reflects only this choice.
            cls_statics.p_eigenschaften.p_abbruch = false;

            l_result = DialogResult.None; l_result = l_ofd.ShowDialog();

            if (l_result != DialogResult.OK)
            {
                cls_statics.p_eigenschaften.p_abbruch = true;
            }
            else
            {
                l_dateiname_quell = string.Empty; l_dateiname_quell = l_ofd.FileName;


                try
                {
                    l_dummy_err = l_dummy_err + 1;
                    l_erfolg = false;

                    // The setter already re-renders the selected page from the file's bytes; the
                    // steps below then overwrite tbox, rtbox and the byte viewer whichever page is
                    // shown.
                    p_binary_buffer = null; p_binary_buffer = File.ReadAllBytes(l_dateiname_quell);
                    l_erfolg = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
                }

                l_err_lfd_nr = l_err_lfd_nr + 1;
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { return; }


                try
                {
                    l_dummy_err = l_dummy_err + 1;
                    l_erfolg = false;
                    // This overrides the type the setter's refresh chose. If MB HEX is already
                    // selected, the selection at the end raises no event and the type stays
                    // tbox_default.
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    tbox.Text = Encoding.Default.GetString(p_binary_buffer);
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_default;
                    l_erfolg = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
                }

                try
                {
                    l_dummy_err = l_dummy_err + 1;
                    l_erfolg = false;
                    rtbox.Text = Encoding.Default.GetString(p_binary_buffer);

                    l_erfolg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
                }
                // tbox now holds the Default decode again, which matches this radio button.
                rb_txt_default.Checked = true;

                try
                {
                    l_dummy_err = l_dummy_err + 1;
                    l_erfolg = false;
                    p_byte_viewer.SetBytes(p_binary_buffer);
                    l_erfolg = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
                }

                rb_hex_auto.Checked = true;

                // l_erfolg holds only the outcome of the byte viewer step; earlier text and RTF
                // decode failures were reported but do not change this message.
                if (l_erfolg)
                {
                    p_meldung_rot = string.Empty;
                }
                if (!l_erfolg)
                {
                    p_meldung_rot = "Ungültiges Dateiformat.";
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_err_lfd_nr = l_err_lfd_nr + 1;
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { return; }

                // Switches to MB HEX; the tab handler rebuilds the grid only when this actually
                // changes the selection.
                tabc.SelectedTab = tabc.TabPages["tp_hex_mb"];

            }
        }

        /// <summary>
        /// Writes the current view's bytes to a chosen file, picking them from p_objekt_typ much
        /// like save, without touching the database. It differs from save in two cases: rtbox_text
        /// exports the visible text as UTF-8 instead of RTF, and image exports the held buffer
        /// instead of re-encoding pb_image.Image.
        /// </summary>
        private void pr_v_btn_export_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            SaveFileDialog l_sfd = null;
            DialogResult l_result = DialogResult.None;

            byte[] l_buffer = null;

            string l_dateiname_ziel = null;

            bool l_erfolg = false;
            bool l_ok = false;
            Int32 l_dummy_err = 0;

            Int32 l_err_lfd_nr = 0;

            l_sfd = null; l_sfd = new SaveFileDialog();

            cls_statics.p_eigenschaften.p_abbruch = false;

            l_result = DialogResult.None; l_result = l_sfd.ShowDialog();

            if (l_result != DialogResult.OK)
            {
                cls_statics.p_eigenschaften.p_abbruch = true;
            }
            else
            {

                l_dateiname_ziel = string.Empty; l_dateiname_ziel = l_sfd.FileName;

                if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_default)
                {
                    l_buffer = null; l_buffer = Encoding.Default.GetBytes(tbox.Text);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_ascii)
                {
                    l_buffer = null; l_buffer = Encoding.ASCII.GetBytes(tbox.Text);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_utf)
                {
                    l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(tbox.Text);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.tbox_convert)
                {
                    // Unlike save, the cases without bytes return at once, before any file is
                    // written.
                    l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                    return;
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.hex_ms)
                {
                    if (p_binary_buffer != null)
                    {
                        l_buffer = null; l_buffer = p_binary_buffer;
                    }
                    else
                    {
                        l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                        return;
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.hex_mb)
                {
                    if (p_binary_buffer != null)
                    {
                        l_buffer = null; l_buffer = p_binary_buffer;
                    }
                    else
                    {
                        l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                        return;
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.rtbox_rtf)
                {
                    l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(rtbox.Rtf);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.rtbox_text)
                {
                    l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(rtbox.Text);
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.html)
                {
                    if (p_binary_buffer != null)
                    {
                        l_buffer = null; l_buffer = p_binary_buffer;
                    }
                    else
                    {
                        l_buffer = null; l_buffer = Encoding.UTF8.GetBytes(wb_html.DocumentText);
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.image)
                {
                    if (p_binary_buffer != null)
                    {
                        l_buffer = null; l_buffer = p_binary_buffer;
                    }
                    else
                    {
                        l_buffer = null; p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                        return;
                    }
                }
                else if (p_objekt_typ == pc_enum.blob_editor_objekt_typ.none)
                {
                    l_buffer = null; l_buffer = Encoding.Default.GetBytes(rtbox.Text);
                }
                else if (l_buffer == null)
                {
                    p_frm_dgv.p_meldung = string.Empty; p_frm_dgv.p_meldung = ("rot" + "noch nicht definiert.");
                    return;
                }

                try
                {
                    l_dummy_err = l_dummy_err + 1;
                    l_erfolg = false;
                    // WriteAllBytes creates the file or overwrites an existing one.
                    File.WriteAllBytes(l_dateiname_ziel, l_buffer);
                    l_erfolg = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
                }

                l_err_lfd_nr = l_err_lfd_nr + 1;
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { return; }

                l_ok = false;
                // The blue success text depends on a separate existence check through
                // cls_dateisystem, not only on WriteAllBytes returning.
                l_ok = cls_dateisystem.p_f_datei_ordner_existiert(l_dateiname_ziel, pc_enum.dateisystem_modus.datei, true);

                if (l_ok)
                {
                    p_meldung_blau = "Die Datei wurde erfolgreich geschrieben.";
                }

                l_buffer = null;
            }

        }

        /// <summary>
        /// Needs p_fb_tabelle_basis, whose database is passed to the info box; focus moves to the
        /// Beenden button before the box opens.
        /// </summary>
        private void pr_v_btn_info_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            btn_beenden.Focus();
            cls_msgbox.p_f_info_anzeigen(p_fb_tabelle_basis.p_fb_datenbank, pc_enum.info_modus.blob_editor, null);
        }

        /// <summary>
        /// Re-renders the selected page from p_binary_buffer. It clears every view, puts the
        /// Default-decoded text into rtbox, sets p_objekt_typ to none, and then fills only the
        /// selected view, setting the type for it once the fill has succeeded. It runs on tab
        /// switches and on each non-null assignment to p_binary_buffer; the buffer must be non-null
        /// because the first decode runs before any branch.
        /// </summary>
        private void pr_v_tc_tab_index_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            DataColumn l_column = null;
            TabControl l_tabc = null;
            Image l_image = null;
            StringBuilder sb = null;
            List<string> list_left = null;
            List<string> list_right = null;
            List<string> list_adressen = null;
            char[] l_chars = null;

            object l_data = null;
            object l_data1 = null;

            string l_text = null;
            string l_text1 = null;
            string l_text2 = null;
            string l_text3 = null;
            string l_html_text = null;
            string l_hex_text = null;
            string l_ascii_text = null;

            double l_dummy_a_double = 0;
            double l_dummy_b_double = 0;

            Int32 l_ascii_laenge = 0;
            Int32 l_dummy_count_left = 0;
            Int32 l_dummy_count_right = 0;
            Int32 l_dummy_count_adresse = 0;
            Int32 l_dummy_count_left_end = 0;
            Int32 l_dummy_count_right_end = 0;
            Int32 l_dummy_max_row = 0;
            Int32 l_dummy_ziel = 0;
            Int32 l_dummy_pos_asciiend = 0;
            Int32 l_dummy_model = 0;

            Int32 l_dummy_try = 0;
            Int32 l_err_lfd_nr = 0;


            bool l_erfolg = false;
            bool l_erfolg1 = false;
            bool l_dummy_boolean = false;


            byte l_schleife_vorlauf = 0;
            byte l_schleife_zaehler = 0;
            byte l_schleife_nachlauf = 0;

            l_schleife_vorlauf = 1;

            for (l_schleife_zaehler = 1; l_schleife_zaehler == l_schleife_vorlauf; l_schleife_zaehler = (byte)(l_schleife_zaehler + 1))
            {
            }

            l_schleife_zaehler = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            { l_schleife_vorlauf = 0; }

            for (l_schleife_nachlauf = 1; l_schleife_nachlauf == l_schleife_vorlauf; l_schleife_nachlauf = (byte)(l_schleife_nachlauf + 1))
            {
                // Callers pass tabc as sender; any other sender ends the call without changes.
                if (!(sender is TabControl))
                { break; }
                // rtbox is null only before InitializeComponent has run.
                if (rtbox == null)
                { break; }

                l_tabc = null;

                l_tabc = sender as TabControl;

                l_err_lfd_nr = l_err_lfd_nr + 1;

                if (l_tabc == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { break; }


                l_text = string.Empty;

                // The page is identified by Name, compared below with the Name values of the
                // designer pages.
                l_text = l_tabc.SelectedTab.Name;

                // Views that are not selected stay empty until visited; only rtbox gets text back
                // on the next line.
                pr_v_anzeigen_bereinigen();
                p_meldung_blau = string.Empty;

                // rtbox receives the decoded text on every page, so the none branch of save and
                // export has text to encode.
                rtbox.Text = Encoding.Default.GetString(p_binary_buffer);

                // Stays none if a branch breaks early, and save then treats the content as rtbox
                // text.
                p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;

                // Text page: decode with Encoding.Default and mark the Default radio button,
                // whatever text mode was shown before.
                if (l_text == tp_text.Name)
                {
                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        tbox.Text = Encoding.Default.GetString(p_binary_buffer);

                        l_erfolg = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }
                    rb_txt_default.Checked = true;
                    l_err_lfd_nr = l_err_lfd_nr + 1;

                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_default;
                    // Every successful branch clears the grid form's message, so p_frm_dgv must
                    // not be null here.
                    p_frm_dgv.p_meldung = string.Empty;

                }
                else if (l_text == tp_hex_ms.Name)
                {
                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        p_byte_viewer.SetBytes(p_binary_buffer);

                        l_erfolg = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }
                    // Marks Auto without calling SetDisplayMode; only the radio Click handler
                    // changes the viewer's mode.
                    rb_hex_auto.Checked = true;
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    l_err_lfd_nr = l_err_lfd_nr + 1;

                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }


                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.hex_ms;
                    p_frm_dgv.p_meldung = string.Empty;

                }
                else if (l_text == tp_hex_mb.Name)
                {
                    // Layout and binding are suspended while the table is rebuilt and resumed at
                    // the end of this branch; a break in between leaves them suspended.
                    dgv_hex_mb.SuspendLayout();
                    p_binding_source_dgv.SuspendBinding();
                    p_binding_source_dgv.DataSource = null;

                    // The previous table is disposed on each visit, so the grid never holds two
                    // tables.
                    if (pr_table != null)
                    {
                        pr_table.Dispose();
                        pr_table = null;
                    }

                    pr_table = new cls_datatable();

                    // Column names serve as header texts and are as wide as their values: 8
                    // address digits, 48 hex characters and 16 text characters, which
                    // pr_v_dgv_spalten_formatieren relies on when it sizes by header.
                    l_column = null; l_column = new DataColumn();
                    l_column.ColumnName = "12345678";
                    pr_table.Columns.Add(l_column);

                    l_column = null; l_column = new DataColumn();
                    l_column.ColumnName = "00_00_00_00_00_00_00_00__00_00_00_00_00_00_00_00";
                    pr_table.Columns.Add(l_column);

                    l_column = null; l_column = new DataColumn();
                    l_column.ColumnName = "0123456789ABCDEF";
                    pr_table.Columns.Add(l_column);

                    // Timing for the 'Eingelesen in [ms]' message; the value shown is measured
                    // from the restart of l_dtystart after the hex text is built to just before
                    // binding.
                    DateTime l_dtystart;
                    DateTime l_dtyende;
                    double l_diff = 0;
                    l_dtystart = DateTime.Now;

                    l_ascii_text = string.Empty; l_ascii_text = Encoding.Default.GetString(p_binary_buffer);

                    // BitConverter gives 'AA-BB-CC'; replacing the hyphens gives 'AA BB CC', three
                    // characters per byte minus one, so 20 bytes make 59 characters and an empty
                    // buffer makes 0.
                    l_hex_text = string.Empty; l_hex_text = BitConverter.ToString(p_binary_buffer);
                    l_hex_text = l_hex_text.Replace("-", " ");

                    // Length / 16 is integer division before the conversion, so this is the count
                    // of full 16-byte rows: 20 bytes give 1, 32 bytes give 2.
                    l_dummy_a_double = 0; l_dummy_a_double = Decimal.ToDouble(p_binary_buffer.Length / 16);

                    // Math.Round does not change an integral value, so the row limit is full rows
                    // plus one: 20 bytes give 2, 32 bytes give 3.
                    l_dummy_b_double = 0; l_dummy_b_double = Math.Round(l_dummy_a_double, 0) + 1;

                    l_dtyende = DateTime.Now;
                    l_diff = (l_dtyende - l_dtystart).TotalMilliseconds;
                    l_dtystart = DateTime.Now;

                    // When control characters are hidden, each char for which Char.IsControl is
                    // true (tab, CR, LF and the like) becomes '.', which keeps the string length,
                    // so the 16-character slices below still line up.
                    if (!pr_steuerzeichen_anzeigen)
                    {
                        l_chars = null; l_chars = l_ascii_text.ToCharArray();
                        sb = null; sb = new StringBuilder();
                        foreach (char c in l_chars)
                        {
                            l_dummy_boolean = false; l_dummy_boolean = Char.IsControl(c);
                            if (!l_dummy_boolean)
                            {
                                sb.Append(c);
                            }
                            else
                            {
                                sb.Append('.');
                            }
                        }
                        l_ascii_text = sb.ToString();
                    }

                    // Hex layout per row: 48 characters hold 16 bytes as 'XX ' each. A row is the
                    // first 24 characters (8 bytes) plus an extra space plus the next 24, and
                    // l_dummy_pos_asciiend tracks where the next row starts in l_hex_text.
                    l_dummy_count_left = 48;
                    l_dummy_count_right = 24;
                    l_dummy_count_left_end = 24;
                    l_dummy_pos_asciiend = 0;
                    l_dummy_count_right_end = 16;
                    l_dummy_max_row = 0;
                    l_dummy_ziel = 0;


                    l_dummy_ziel = l_hex_text.Length;

                    l_ascii_laenge = 0;
                    l_ascii_laenge = l_ascii_text.Length;

                    list_left = null; list_left = new List<string>();
                    list_right = null; list_right = new List<string>();
                    list_adressen = null; list_adressen = new List<string>();


                    // Builds the hex column, with at most the row limit computed above, ending
                    // early once no characters remain.
                    for (l_dummy_count_adresse = 0; l_dummy_count_adresse < l_dummy_b_double; l_dummy_count_adresse = l_dummy_count_adresse + 1)
                    {
                        //left
                        l_dummy_model = 0;
                        // Row i starts at i * 48 in l_hex_text.
                        l_dummy_model = l_dummy_count_adresse * l_dummy_count_left;


                        // True when at most 48 characters remain from this row start, so this is
                        // the last row. With 20 bytes (59 characters), row 1 starts at 48: 48 + 49
                        // > 59, left_end = 59 - 72 = -13, so right becomes 59 - 48 = 11 (bytes 16
                        // to 19) and left_end becomes 0.
                        if ((l_dummy_pos_asciiend + l_dummy_count_left + 1) > l_dummy_ziel)
                        {
                            l_dummy_count_left_end = 0;
                            // A partial second half gets what remains after the first 24
                            // characters; with 25 bytes (74 characters) row 1 takes 24 characters
                            // and then 74 - 72 = 2.
                            l_dummy_count_left_end = l_dummy_ziel - (l_dummy_pos_asciiend + l_dummy_count_right);
                            if (l_dummy_count_left_end < 0)
                            {
                                l_dummy_count_right = 0;
                                l_dummy_count_right = l_dummy_ziel - l_dummy_pos_asciiend;
                                l_dummy_count_left_end = 0;
                            }

                            // A row start at or past the end gives right = 0 and ends the loop:
                            // with 16 bytes (47 characters) row 1 would start at 47, and an empty
                            // buffer ends here at row 0, leaving the grid without rows.
                            if (l_dummy_count_right < 1)
                            { break; }
                        }

                        l_text = string.Empty; l_text = l_hex_text.Substring(l_dummy_model, l_dummy_count_right);
                        l_text1 = string.Empty; l_text1 = l_hex_text.Substring((l_dummy_model + l_dummy_count_right), l_dummy_count_left_end);
                        l_text2 = string.Empty; l_text2 = l_text + " " + l_text1;

                        list_left.Add(l_text2);

                        // A full row adds 24 + 1 + 24 - 1 = 48, matching the next row start i *
                        // 48; the reduced counts are used only on the last row.
                        l_dummy_pos_asciiend = l_dummy_pos_asciiend + l_text2.Length - 1;

                    }
                    l_dummy_count_adresse = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }




                    // Builds the text column and the addresses, 16 characters per row, with the
                    // same row limit.
                    for (l_dummy_count_adresse = 0; l_dummy_count_adresse < l_dummy_b_double; l_dummy_count_adresse = l_dummy_count_adresse + 1)
                    {
                        //right
                        l_dummy_model = 0;
                        l_dummy_model = l_dummy_count_adresse * 16;


                        l_text3 = string.Empty;
                        // Last-row test: fewer than 16 characters remain. With 20 characters, row
                        // 1 has max_row 16 and takes 20 - 16 = 4 characters from index 16.
                        if ((l_dummy_max_row + 16) > l_ascii_laenge)
                        {
                            l_dummy_count_right_end = 0;
                            l_dummy_count_right_end = l_ascii_laenge - l_dummy_max_row;
                            if (l_dummy_count_right_end < 1)
                            { break; }

                            l_text3 = l_ascii_text.Substring(l_dummy_model, l_dummy_count_right_end);
                        }
                        else
                        {
                            // Full row: right_end still holds its starting value of 16 here.
                            l_text3 = l_ascii_text.Substring(l_dummy_model, l_dummy_count_right_end);
                        }

                        list_right.Add(l_text3);
                        // The address is the row's byte offset in 8 hex digits, so row 1 gives
                        // '00000010'.
                        list_adressen.Add(l_dummy_model.ToString("X8"));

                        // max_row counts the text characters taken; rows line up with the hex
                        // column only while the decoded text has one character per byte, as with a
                        // single-byte Encoding.Default.
                        l_dummy_max_row = l_dummy_max_row + l_text3.Length;

                    }
                    l_dummy_count_adresse = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    // Rows are added per address, so list_left must have at least as many entries,
                    // which holds when both columns cover the same number of bytes.
                    l_dummy_count_right = list_adressen.Count;

                    for (l_dummy_count_adresse = 0; l_dummy_count_adresse < l_dummy_count_right; l_dummy_count_adresse++)
                    {
                        pr_table.Rows.Add(new object[] { list_adressen[l_dummy_count_adresse], list_left[l_dummy_count_adresse], list_right[l_dummy_count_adresse] });
                    }
                    l_dummy_count_adresse = 0;

                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    l_dtyende = DateTime.Now;
                    l_diff = (l_dtyende - l_dtystart).TotalMilliseconds;
                    l_dtystart = DateTime.Now;

                    // Shown in the blue label; the next tab switch clears it through the
                    // p_meldung_blau reset at the top of this handler.
                    p_meldung_blau = string.Format("Eingelesen in [ms] : {0}", Math.Round(l_diff, 1));

                    p_binding_source_dgv.DataSource = pr_table;
                    p_binding_source_dgv.ResumeBinding();
                    // Host adaptation (Mono): its grid makes columns only when its own DataSource is set.
                    dgv_hex_mb.DataSource = null; dgv_hex_mb.DataSource = p_binding_source_dgv;
                    dgv_hex_mb.ResumeLayout();
                    // Runs after the grid has its columns, since the formatter does nothing unless
                    // exactly three exist.
                    pr_v_dgv_spalten_formatieren();

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.hex_mb;
                    p_frm_dgv.p_meldung = string.Empty;

                }
                else if (l_text == tp_ritch.Name)
                {

                    // The RTF path goes through the system clipboard: the decoded text is placed
                    // there as RTF, then checked and read back, replacing whatever the clipboard
                    // held before.
                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        // Host adaptation (Mono): its clipboard takes RTF only as text; bytes make ContainsText throw.
                        System.Windows.Forms.Clipboard.SetData(DataFormats.Rtf, Encoding.Default.GetString(p_binary_buffer));
                        l_erfolg = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;

                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    l_erfolg1 = false;

                    // ContainsText only decides the red label; the load below runs either way.
                    l_erfolg1 = Clipboard.ContainsText(TextDataFormat.Rtf);
                    if (l_erfolg1)
                    {
                        p_meldung_rot = string.Empty;
                    }
                    if (!l_erfolg1)
                    {
                        p_meldung_rot = "Keine eindeutigen RTF Daten.";
                    }

                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        l_data = null; l_data = Clipboard.GetData(DataFormats.Rtf);
                        l_erfolg = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    // A null clipboard read counts as an error through cls_stop, even though the
                    // RTF itself is loaded from p_binary_buffer, not from l_data.
                    if (l_data == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }



                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        // LoadFile parses the bytes directly as RTF; on success rtbox shows
                        // formatted text and the type becomes rtbox_rtf.
                        using (var ms = new MemoryStream(p_binary_buffer))
                        {
                            ms.Position = 0;
                            rtbox.LoadFile(ms, RichTextBoxStreamType.RichText);
                        }
                        p_objekt_typ = pc_enum.blob_editor_objekt_typ.rtbox_rtf;

                        l_erfolg = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }


                    if (l_erfolg)
                    {
                        p_meldung_rot = string.Empty;
                    }
                    if (!l_erfolg)
                    {
                        p_meldung_rot = "Keine eindeutigen RTF Daten.";
                    }

                    // Fallback for bytes that are not valid RTF: the clipboard's RTF entry is
                    // shown as plain text, so the user sees the raw content, and the type becomes
                    // rtbox_text.
                    if (!l_erfolg)
                    {
                        try
                        {
                            l_dummy_try = l_dummy_try + 1;
                            l_erfolg = false;

                            rtbox.Text = Clipboard.GetText(TextDataFormat.Rtf);
                            p_objekt_typ = pc_enum.blob_editor_objekt_typ.rtbox_text;

                            l_erfolg = true;

                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                        }

                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    // Text equal to the full type name of byte[] ('System.Byte[]') is treated as
                    // no RTF content: the red label is set and the box emptied.
                    if (rtbox.Text != typeof(System.Byte[]).FullName)
                    {
                        p_meldung_rot = string.Empty;
                    }
                    if (rtbox.Text == typeof(System.Byte[]).FullName)
                    {
                        p_meldung_rot = "Keine eindeutigen RTF Daten.";
                        rtbox.Text = string.Empty;
                    }
                    if (rtbox.Text == typeof(System.Byte[]).FullName)
                    {
                        break;
                    }
                    p_frm_dgv.p_meldung = string.Empty;
                    
                }
                else if (l_text == tp_html.Name)
                {

                    // HTML page: the bytes go to the clipboard in HTML format and are checked for
                    // text first; without it the branch stops with the red label set and
                    // p_objekt_typ left at none.
                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        // The array itself is stored here, whereas the RTF branch stores decoded
                        // text.
                        System.Windows.Forms.Clipboard.SetData(DataFormats.Html, p_binary_buffer);
                        l_erfolg = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;

                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }


                    l_erfolg1 = false;

                    l_erfolg1 = Clipboard.ContainsText(TextDataFormat.Html);
                    if (l_erfolg1)
                    {
                        p_meldung_rot = string.Empty;
                    }
                    if (!l_erfolg1)
                    {
                        p_meldung_rot = "Keine gültigen html Daten.";
                    }
                    if (!l_erfolg1)
                    { break; }

                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        // l_data1 is only checked for a read error; the page content comes from
                        // p_binary_buffer below.
                        l_data1 = null; l_data1 = Clipboard.GetData(DataFormats.Html);
                        l_erfolg = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }


                    l_html_text = string.Empty;

                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        // The page is built by hand: script error dialogs are suppressed, the
                        // browser goes to a blank page, gets a placeholder DocumentText, opens a
                        // new document and has the text written into it, with DoEvents letting
                        // pending window messages be handled between the steps.
                        wb_html.ScriptErrorsSuppressed = true;
                        // Decoded as UTF-8 here, while the text and rich text views use
                        // Encoding.Default.
                        l_html_text = Encoding.UTF8.GetString(p_binary_buffer);
                        wb_html.Navigate("about:blank");
                        wb_html.DocumentText = "0";
                        wb_html.Document.OpenNew(true);
                        Application.DoEvents();
                        wb_html.Document.Write(l_html_text);
                        Application.DoEvents();
                        p_objekt_typ = pc_enum.blob_editor_objekt_typ.html;

                        l_erfolg = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;

                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    if (!string.IsNullOrEmpty(l_html_text))
                    {
                        // Contains is case-sensitive, so only the upper-case '<SCRIPT' or
                        // '</SCRIPT>' raises the warning; the page has been written in either
                        // case.
                        if (l_html_text.Contains("<SCRIPT") || l_html_text.Contains("</SCRIPT>"))
                        {
                            p_meldung_rot = "Das html Dokument enthält vermutlich Skripte und kann in dieser Anzeige nicht dargestellt werden.";
                        }
                        else
                        {
                            p_meldung_rot = string.Empty;
                        }
                    }
                    p_frm_dgv.p_meldung = string.Empty;
                }
                else if (l_text == tp_image.Name)
                {
                    // Image page: success is judged by l_image, because l_erfolg is set to true
                    // even after the inner catch.
                    l_image = null;
                    try
                    {
                        l_dummy_try = l_dummy_try + 1;
                        l_erfolg = false;

                        // The image reads its stream as long as it lives: the stream is not closed here.
                        try
                        {
                            // Image.FromStream throws for bytes that are not a supported image
                            // format; the inner catch reports it and l_image stays null.
                            l_image = Image.FromStream(new MemoryStream(p_binary_buffer));
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, l_dummy_try.ToString("0"));
                            l_erfolg = false;
                        }
                        l_erfolg = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_try));
                    }

                    if (l_image != null)
                    {
                        p_meldung_rot = string.Empty;
                    }
                    if (l_image == null)
                    {
                        p_meldung_rot = "Keine gültigen Bild Daten.";
                    }


                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    // An invalid image stops here before pb_image and p_objekt_typ are set, so the
                    // type stays none and the picture box stays empty after the clear above.
                    if (l_image == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }
                    if (l_image != null)
                    {
                        pb_image.Image = l_image;
                    }

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.image;
                    p_frm_dgv.p_meldung = string.Empty;
                }

            }

            l_schleife_nachlauf = 0;
            l_column = null; l_tabc = null; l_image = null; sb = null;
            list_left = null; list_right = null; list_adressen = null; l_chars = null;

            l_data = null; l_data1 = null;
        }




        /// <summary>
        /// Loads p_binary_buffer into rtbox as RTF with the same clipboard round trip and
        /// plain-text fallback as the rich text branch of the tab handler. Unlike that branch, it
        /// puts the raw byte array on the clipboard instead of decoded text and returns instead of
        /// breaking on a stop.
        /// </summary>
        private void pr_v_btn_ritch_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            object l_data = null;

            bool l_erfolg = false;
            bool l_erfolg1 = false;

            Int32 l_schutzzaehler = 0;
            Int32 l_err_lfd_nr = 0;

            l_schutzzaehler = 0;

            try
            {
                l_schutzzaehler = l_schutzzaehler + 1;
                l_erfolg = false;

                Clipboard.SetData(DataFormats.Rtf, p_binary_buffer);
                l_erfolg = true;

            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_schutzzaehler));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;

            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }

            l_erfolg1 = false;

            l_erfolg1 = Clipboard.ContainsText(TextDataFormat.Rtf);

            try
            {
                l_schutzzaehler = l_schutzzaehler + 1;
                l_erfolg = false;

                l_data = null; l_data = Clipboard.GetData(DataFormats.Rtf);
                l_erfolg = true;

            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_schutzzaehler));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (l_data == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }


            try
            {
                l_schutzzaehler = l_schutzzaehler + 1;
                l_erfolg = false;

                // The type is none during the load, so a failure does not leave a stale rtbox_rtf
                // behind.
                p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                using (var ms = new MemoryStream(p_binary_buffer))
                {
                    ms.Position = 0;
                    rtbox.LoadFile(ms, RichTextBoxStreamType.RichText);
                }
                p_objekt_typ = pc_enum.blob_editor_objekt_typ.rtbox_rtf;

                l_erfolg = true;

            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_schutzzaehler));
            }
            if (!l_erfolg)
            {

                try
                {
                    l_schutzzaehler = l_schutzzaehler + 1;

                    l_erfolg = false;
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    rtbox.Text = Clipboard.GetText(TextDataFormat.Rtf);
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.rtbox_text;

                    l_erfolg = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_schutzzaehler));
                }

            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }

            p_frm_dgv.p_meldung = string.Empty;
            l_data = null;
        }

        /// <summary>
        /// Writes p_binary_buffer into tbox as continuous upper-case hex, two characters per byte
        /// with no separators. p_objekt_typ ends as none, so save and export then treat the content
        /// as rtbox text.
        /// </summary>
        private void pr_v_btn_hex_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            System.Text.StringBuilder sb = null;
            byte buffer_einzel = 0;
            Int32 l_laenge = 0;
            string l_text1 = null;
            string l_text2 = null;
            string l_text3 = null;
            bool l_erfolg = false;
            Int32 l_char = 0;
            Int32 l_schutzzaehler = 0;
            Int32 l_err_lfd_nr = 0;

            try
            {
                l_schutzzaehler = l_schutzzaehler + 1;
                l_erfolg = false;

                // Capacity is length + 2 while the result needs two characters per byte;
                // StringBuilder grows as needed.
                sb = null; sb = new StringBuilder((p_binary_buffer.Length) + 2);
                l_laenge = 0; l_laenge = p_binary_buffer.Length;
                for (l_char = 0; l_char < l_laenge; l_char++)
                {
                    buffer_einzel = 0;
                    buffer_einzel = p_binary_buffer[l_char];

                    // The high and low nibbles index the digit table: 0xA7 >> 4 = 10 gives 'A',
                    // and 0xA7 & 0x0F = 7 gives '7'.
                    sb.Append("0123456789ABCDEF"[buffer_einzel >> 4]);
                    sb.Append("0123456789ABCDEF"[buffer_einzel & 0x0F]);
                }
                l_char = 0;

                l_text1 = string.Empty; l_text1 = sb.ToString();

                l_erfolg = true;

            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_schutzzaehler));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }


            try
            {
                l_schutzzaehler = l_schutzzaehler + 1;
                l_erfolg = false;

                sb = null; sb = new StringBuilder((p_binary_buffer.Length) + 2);

                for (l_char = 0; l_char < p_binary_buffer.Length; l_char++)
                {
                    // X2 yields the same two digits per byte as the nibble lookup above, for
                    // example 'A7'.
                    sb.Append(p_binary_buffer[l_char].ToString("X2"));
                }
                l_char = 0;

                l_text2 = string.Empty; l_text2 = sb.ToString();
                sb = null;

                sb = null; sb = new StringBuilder((p_binary_buffer.Length) + 2);

                for (l_char = 0; l_char < p_binary_buffer.Length; l_char++)
                {
                    // X4 pads each byte to four digits, so 0xA7 becomes '00A7' and l_text3 is
                    // twice as long as l_text2.
                    sb.Append(p_binary_buffer[l_char].ToString("X4"));
                }
                l_char = 0;

                l_text3 = string.Empty; l_text3 = sb.ToString();

                l_erfolg = true;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_schutzzaehler));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }


            try
            {
                l_schutzzaehler = l_schutzzaehler + 1;
                l_erfolg = false;

                p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                // Only the nibble-lookup string reaches the text box.
                tbox.Text = l_text1;
                l_erfolg = true;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_schutzzaehler));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }



            p_frm_dgv.p_meldung = string.Empty;
            sb = null;
        }

        /// <summary>
        /// Shows the buffer in tbox decoded with Encoding.Default and sets tbox_default on success,
        /// the same step the Default radio button performs; the ASCII and UTF variants below follow
        /// the same pattern.
        /// </summary>
        private void pr_v_btn_default_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            bool l_erfolg = false;

            Int32 l_dummy_err = 0;
            Int32 l_err_lfd_nr = 0;

            p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;

            try
            {
                l_dummy_err = l_dummy_err + 1;
                l_erfolg = false;

                tbox.Text = Encoding.Default.GetString(p_binary_buffer);

                l_erfolg = true;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }

            p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_default;

            p_frm_dgv.p_meldung = string.Empty;
        }

        /// <summary>
        /// Same as the Default variant with Encoding.ASCII, which turns each byte above 127 into
        /// '?'.
        /// </summary>
        private void pr_v_btn_ascii_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            bool l_erfolg = false;
            Int32 l_dummy_err = 0;
            Int32 l_err_lfd_nr = 0;

            p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;

            try
            {
                l_dummy_err = l_dummy_err + 1;
                l_erfolg = false;

                tbox.Text = Encoding.ASCII.GetString(p_binary_buffer);

                l_erfolg = true;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }

            p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_ascii;

            p_frm_dgv.p_meldung = string.Empty;
        }

        /// <summary>
        /// Tries UTF-8, then hyphenated hex, then UTF-16, each only if the previous one threw, and
        /// sets tbox_utf for whichever succeeded. Encoding.UTF8 replaces invalid sequences with
        /// U+FFFD instead of throwing, so the fallbacks run only for errors such as a null buffer;
        /// after the hex fallback a save stores that hex text as UTF-8.
        /// </summary>
        private void pr_v_btn_utf_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            bool l_erfolg = false;
            Int32 l_dummy_err = 0;
            Int32 l_err_lfd_nr = 0;


            try
            {
                l_dummy_err = l_dummy_err + 1;
                l_erfolg = false;

                p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                tbox.Text = Encoding.UTF8.GetString(p_binary_buffer);
                p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_utf;
                l_erfolg = true;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
            }


            if (!l_erfolg)
            {
                try
                {
                    l_dummy_err = l_dummy_err + 1;
                    l_erfolg = false;

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    tbox.Text = BitConverter.ToString(p_binary_buffer);
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_utf;

                    l_erfolg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
                }
            }

            if (!l_erfolg)
            {
                try
                {
                    l_dummy_err = l_dummy_err + 1;
                    l_erfolg = false;

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    tbox.Text = Encoding.Unicode.GetString(p_binary_buffer);
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_utf;

                    l_erfolg = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
                }
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;

            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }


            p_frm_dgv.p_meldung = string.Empty;
        }

        /// <summary>
        /// Applies the mode of the clicked radio button. The four text buttons re-decode
        /// p_binary_buffer into tbox and set the matching p_objekt_typ; the four hex buttons only
        /// change the byte viewer's display mode. A null buffer is reported as an error and ends
        /// the call.
        /// </summary>
        private void pr_v_rb_anzeige_modus_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            RadioButton l_rb = null;

            bool l_erfolg = false;
            Int32 l_cs_dummy_err = 0;
            Int32 l_err_lfd_nr = 0;

            byte l_schleife_vorlauf = 0;
            byte l_schleife_zaehler = 0;
            byte l_schleife_nachlauf = 0;

            l_schleife_vorlauf = 1;

            for (l_schleife_zaehler = 1; l_schleife_zaehler == l_schleife_vorlauf; l_schleife_zaehler = (byte)(l_schleife_zaehler + 1))
            {

            }

            l_schleife_zaehler = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            { l_schleife_vorlauf = 0; }

            for (l_schleife_nachlauf = 1; l_schleife_nachlauf == l_schleife_vorlauf; l_schleife_nachlauf = (byte)(l_schleife_nachlauf + 1))
            {
                if (!(sender is RadioButton))
                { break; }

                l_rb = null;
                l_rb = sender as RadioButton;

                l_err_lfd_nr = l_err_lfd_nr + 1;
                if (p_binary_buffer == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { break; }

                // Cleared before any branch runs, so p_frm_dgv must be set for every click.
                p_frm_dgv.p_meldung = string.Empty;

                if (l_rb.Name == rb_txt_default.Name)
                {
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    try
                    {
                        l_cs_dummy_err = l_cs_dummy_err + 1;
                        l_erfolg = false;

                        tbox.Text = Encoding.Default.GetString(p_binary_buffer);

                        l_erfolg = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_cs_dummy_err));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_default;
                }
                else if (l_rb.Name == rb_txt_ascii.Name)
                {
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    try
                    {
                        l_cs_dummy_err = l_cs_dummy_err + 1;
                        l_erfolg = false;

                        tbox.Text = Encoding.ASCII.GetString(p_binary_buffer);

                        l_erfolg = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_cs_dummy_err));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_ascii;
                }
                else if (l_rb.Name == rb_txt_utf.Name)
                {
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    try
                    {
                        l_cs_dummy_err = l_cs_dummy_err + 1;
                        l_erfolg = false;

                        tbox.Text = Encoding.UTF8.GetString(p_binary_buffer);

                        l_erfolg = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_cs_dummy_err));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_utf;
                }
                else if (l_rb.Name == rb_txt_convert.Name)
                {
                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.none;
                    try
                    {
                        l_cs_dummy_err = l_cs_dummy_err + 1;
                        l_erfolg = false;

                        // Convert shows 'AA-BB-CC' for reading only; save and export produce no
                        // bytes for tbox_convert.
                        tbox.Text = BitConverter.ToString(p_binary_buffer);

                        l_erfolg = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, (this + " - " + l_cs_dummy_err));
                    }

                    l_err_lfd_nr = l_err_lfd_nr + 1;
                    if (!l_erfolg)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }

                    p_objekt_typ = pc_enum.blob_editor_objekt_typ.tbox_convert;
                    // break ends the one-pass loop at once; the other branches reach the same end
                    // by falling through.
                    break;

                }
                else if (l_rb.Name == rb_hex_auto.Name)
                {
                    // The hex buttons leave p_objekt_typ unchanged, so it keeps the value the tab
                    // handler set for the MS HEX page.
                    p_byte_viewer.SetDisplayMode(DisplayMode.Auto);
                }
                else if (l_rb.Name == rb_hex_ansi.Name)
                {
                    p_byte_viewer.SetDisplayMode(DisplayMode.Ansi);
                }
                else if (l_rb.Name == rb_hex_hex.Name)
                {
                    p_byte_viewer.SetDisplayMode(DisplayMode.Hexdump);
                }
                else if (l_rb.Name == rb_hex_unicode.Name)
                {
                    p_byte_viewer.SetDisplayMode(DisplayMode.Unicode);
                }
            }

            l_schleife_nachlauf = 0;

            l_rb = null;
        }

        /// <summary>
        /// Routes the check box through pr_steuerzeichen_anzeigen, which rebuilds the MB HEX grid
        /// only when that page is selected and the value changed.
        /// </summary>
        private void pr_v_cb_steuerzeichen_anzeigen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            pr_steuerzeichen_anzeigen = cb_steuerzeichen_anzeigen.Checked;
        }

        /// <summary>
        /// Replaces p_binary_buffer with the current RTF markup of rtbox, encoded with
        /// Encoding.Default. The first assignment of null only stores it; the second re-renders the
        /// selected page from the new bytes.
        /// </summary>
        private void pr_v_tb_ritch_text_changed()
        {
            cls_startwerte.p_v_default();

            Int32 l_dummy_err = 0;
            Int32 l_err_lfd_nr = 0;

            try
            {
                l_dummy_err = l_dummy_err + 1;
                p_binary_buffer = null;
                p_binary_buffer = Encoding.Default.GetBytes(rtbox.Rtf);
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, (this + " - " + l_dummy_err));
            }

            l_err_lfd_nr = l_err_lfd_nr + 1;
            // A null buffer here means GetBytes threw, since the field was set to null just before
            // the call.
            if (p_binary_buffer == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, (this + " - " + l_err_lfd_nr));
            }
            if (cls_statics.p_eigenschaften.p_stop)
            { return; }

        }

        /// <summary>
        /// Right mouse button only; a menu for rtbox is built fresh on each click and shown at the
        /// cursor, and a null result shows nothing.
        /// </summary>
        private void pr_v_rtbox_mouse_click(object sender, MouseEventArgs e)
        {
            cls_startwerte.p_v_default();
            ContextMenuStrip l_cms = null;
            if (e.Button != MouseButtons.Right)
            { return; }

            l_cms = null;
            l_cms = cls_menue_kontext.p_f_cms_generieren(rtbox, pc_enum.cms_typ.blob_editor_rtf_box);
            if (l_cms != null)
            {
                l_cms.Show(Cursor.Position);
            }
            l_cms = null;
        }

        /// <summary>
        /// Same as the rtbox handler, for the picture box with its own menu type.
        /// </summary>
        private void pr_v_pb_image_mouse_click(object sender, MouseEventArgs e)
        {
            cls_startwerte.p_v_default();
            ContextMenuStrip l_cms = null;
            if (e.Button != MouseButtons.Right)
            { return; }

            l_cms = null;
            l_cms = cls_menue_kontext.p_f_cms_generieren(pb_image, pc_enum.cms_typ.blob_editor_pb_image);
            if (l_cms != null)
            {
                l_cms.Show(Cursor.Position);
            }
            l_cms = null;
        }

        /// <summary>
        /// Closes the database connection through cls_code_fb_verbindung and removes the form from
        /// the database's list and the global window list. p_fb_tabelle_basis must be set, since
        /// its database is passed to the close.
        /// </summary>
        private void pr_v_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();
            bool l_erfolg = false;

            Int32 l_err_lfd_nr = 0;


            l_erfolg = false;
            l_erfolg = cls_code_fb_verbindung.p_f_fb_connection_close(p_fb_tabelle_basis.p_fb_datenbank);

            l_err_lfd_nr = l_err_lfd_nr + 1;

            // A failed close is reported, but the list removals below run anyway.
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_err_lfd_nr.ToString("0"));
            }

            if (p_fb_tabelle_basis != null)
            {
                if (p_fb_tabelle_basis.p_fb_datenbank != null)
                {
                    p_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Remove(this);
                }
            }
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        /// <summary>
        /// Each column sizes to its header text, which is as wide as its values in the monospaced
        /// font: 8, 48 and 16 header characters against 8, 49 and at most 16 in the rows. The count
        /// test skips formatting while the grid has no bound columns.
        /// </summary>
        private void pr_v_dgv_spalten_formatieren()
        {
            cls_startwerte.p_v_default();

            if (dgv_hex_mb.Columns.Count != 3)
            { return; }


            dgv_hex_mb.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgv_hex_mb.Columns[0].DefaultCellStyle.Font = cls_statics.p_font_consolas_9;

            dgv_hex_mb.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgv_hex_mb.Columns[1].DefaultCellStyle.Font = cls_statics.p_font_consolas_9;

            dgv_hex_mb.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dgv_hex_mb.Columns[2].DefaultCellStyle.Font = cls_statics.p_font_consolas_9;

        }

        /// <summary>
        /// Empties every view (byte viewer, rtbox, tbox, grid binding, browser and picture box) and
        /// leaves p_binary_buffer and p_objekt_typ as they are. It returns at once before Load,
        /// while p_byte_viewer is still null.
        /// </summary>
        private void pr_v_anzeigen_bereinigen()
        {
            cls_startwerte.p_v_default();
            Int32 l_dummy_err = 0;

            if (p_byte_viewer == null)
            { return; }

            try
            {
                l_dummy_err = l_dummy_err + 1;

                // The byte viewer is cleared in its own try, so a failure there still lets the
                // other views be cleared.
                p_byte_viewer.SetBytes(new byte[] { });
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, l_dummy_err.ToString("0"));
            }

            try
            {
                l_dummy_err = l_dummy_err + 1;

                rtbox.Text = string.Empty;
                rtbox.Rtf = string.Empty;
                tbox.Text = string.Empty;
                // Only the binding source is detached; pr_table is kept until the next MB HEX
                // build disposes it.
                p_binding_source_dgv.DataSource = null;
                rtbox.Text = string.Empty;
                rtbox.Rtf = string.Empty;
                wb_html.DocumentStream = null;
                pb_image.Image = null;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, l_dummy_err.ToString("0"));
            }
        }

    }

}
