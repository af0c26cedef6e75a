/*
 * Drives the BLOB editor inside a running program. Each test builds a database with the table
 * T_BLOB through pr_f_ini or p_f_datenbank_anlegen and starts the program on the ini file that
 * points at it. It then opens the table window with dgv_spalten_tests.p_f_dgv_oeffnen and reaches
 * the editor through the DATEN cell's context menu or a double-click. Tabs are switched with
 * pr_v_tab, and file and modal dialogs are answered in advance through test_basis.p_v_datei_dialog
 * and p_v_bei_form. Stored values are read with p_f_wert, partly after p_v_im_programm returns,
 * with values read inside the callback kept in locals until then.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// The BLOB editor (frm_blob_editor, cls_blob_editor) on the BLOB cells of a table made for it: a
    /// text, a NULL, an RTF text and a PNG picture. The editor is opened as the grid opens it (cell
    /// menu or double-click), its tabs show the content, its buttons load and save files, write the
    /// content back or set NULL, and the RTF box pastes from and copies to the clipboard.
    /// </summary>
    public class blob_editor_tests
    {
        /// <summary>
        /// RTF source of row ID 3: one bold word followed by a plain one. It is pasted into an SQL
        /// text literal in pr_f_ini, so it must contain no single quote.
        /// </summary>
        private const string pr_rtf = @"{\rtf1\ansi {\b Fett} normal\par }";

        [Fact]
        public void blob_editor_zeigt_text_hex_rtf_und_bild()
        {
            string l_ini = pr_f_ini("blob_zeigen");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // The row indexes passed to the helpers are grid rows, one less than ID: row 0 is
                // the text, 1 the NULL, 2 the RTF and 3 the PNG, as the assertions on each row
                // show.
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 0);
                Assert.Equal("Blob Editor - T_BLOB - DATEN", l_editor.Text);
                Assert.Equal("Hallo Welt", l_editor.p_tbox.Text);
                Assert.Contains("48 61 6C 6C 6F 20 57 65 6C 74", pr_f_hex_ms(l_editor));
                pr_v_tab(l_editor, "tp_hex_mb");
                DataGridView l_hex_mb = test_basis.p_f_control<DataGridView>(l_editor, "dgv_hex_mb");
                // A hex grid row holds the offset, the byte pairs and the text; the byte column
                // puts a double space after the eighth pair, so the ten bytes of "Hallo Welt" read
                // "…57 65  6C 74".
                Assert.Equal(new object[] { "00000000", "48 61 6C 6C 6F 20 57 65  6C 74", "Hallo Welt" }, new[] { l_hex_mb[0, 0].Value, l_hex_mb[1, 0].Value, l_hex_mb[2, 0].Value });

                // A text is no picture: the image tab says so.
                pr_v_tab(l_editor, "tp_image");
                Assert.Equal("Keine gültigen Bild Daten.", l_editor.p_meldung_rot);
                Assert.Null(l_editor.p_pb_image.Image);

                // A double-click on another BLOB cell shows it in the same editor.
                frm_blob_editor l_gleich = pr_f_editor_ueber_doppelklick(l_dgv, 2);
                Assert.Same(l_editor, l_gleich);
                pr_v_tab(l_editor, "tp_ritch");
                Assert.Equal("Fett normal", l_editor.p_rtbox.Text.Trim());
                // Selecting the first four characters checks that the \b group of pr_rtf became
                // bold formatting and was not shown as literal text.
                l_editor.p_rtbox.Select(0, 4);
                Assert.True(l_editor.p_rtbox.SelectionFont.Bold);

                pr_f_editor_ueber_doppelklick(l_dgv, 3);
                pr_v_tab(l_editor, "tp_image");
                // pr_f_ini saved the picture as 3 x 2 pixels. The empty red message shows that the
                // "no valid image" text from the first row was cleared once a valid picture
                // loaded.
                Assert.Equal(new Size(3, 2), l_editor.p_pb_image.Image.Size);
                Assert.Equal(string.Empty, l_editor.p_meldung_rot);

                // NULL: an empty editor.
                pr_f_editor_ueber_doppelklick(l_dgv, 1);
                pr_v_tab(l_editor, "tp_text");
                // For a NULL cell p_binary_buffer is an empty collection and not null, since
                // Assert.Empty fails on null.
                Assert.Empty(l_editor.p_binary_buffer);
                Assert.Equal(string.Empty, l_editor.p_tbox.Text);
                l_editor.Close();
                l_dgv.Close();
            });
        }

        /// <summary>
        /// Row ID 2 (NULL) receives 261 bytes from a file, is written back with Speichern and
        /// exported to a second file. After the program ends, the database row and the exported
        /// file must both equal the source, and row ID 1 must be untouched.
        /// </summary>
        [Fact]
        public void blob_editor_laedt_aus_einer_datei_und_speichert_in_eine_datei()
        {
            string l_ini = pr_f_ini("blob_datei");
            string l_db = pr_f_datei("blob_datei");
            // All 256 byte values make the content binary, so any text decoding on the way in or
            // out would change it; "Datei" adds five ASCII bytes.
            byte[] l_inhalt = Enumerable.Range(0, 256).Select(i => (byte)i).Concat(Encoding.ASCII.GetBytes("Datei")).ToArray();
            string l_quelle = Path.Combine(test_basis.p_ordner, "blob_quelle.bin");
            string l_ziel = Path.Combine(test_basis.p_ordner, "blob_ziel.bin");
            File.WriteAllBytes(l_quelle, l_inhalt);
            // The target is deleted first so the final comparison cannot pass on a file left by an
            // earlier run.
            if (File.Exists(l_ziel)) File.Delete(l_ziel);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 1);

                // The file dialog is cancelled: nothing is loaded.
                test_basis.p_v_datei_dialog(null);
                test_basis.p_f_control<Button>(l_editor, "btn_import").PerformClick();
                Assert.Empty(l_editor.p_binary_buffer);

                test_basis.p_v_datei_dialog(l_quelle);
                test_basis.p_f_control<Button>(l_editor, "btn_import").PerformClick();
                Assert.Equal(l_inhalt, l_editor.p_binary_buffer);
                // Speichern writes the loaded buffer into the row of the current cell, ID 2; this
                // is checked after the program has ended.
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();

                test_basis.p_v_datei_dialog(l_ziel);
                test_basis.p_f_control<Button>(l_editor, "btn_export").PerformClick();
                // Export reports in the editor's own blue message, while the save messages of
                // Speichern appear in the grid window's lbl_meldung.
                Assert.Equal("Die Datei wurde erfolgreich geschrieben.", l_editor.p_meldung_blau);
                l_editor.Close();
                l_dgv.Close();
            });

            Assert.Equal(l_inhalt, (byte[])test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 2"));
            Assert.Equal(l_inhalt, File.ReadAllBytes(l_ziel));
            // ID 1 still holds its text, so Speichern changed only the row whose cell the editor
            // was opened on.
            Assert.Equal("Hallo Welt", Encoding.UTF8.GetString((byte[])test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 1")));
        }

        /// <summary>
        /// Row ID 1 is edited in the text tab: the Convert view refuses to write, and the default
        /// view writes the box text as UTF-8. Löschen on row ID 3 then sets its BLOB to NULL
        /// without removing the row.
        /// </summary>
        [Fact]
        public void blob_editor_schreibt_geaenderten_text_zurueck_und_setzt_null()
        {
            string l_ini = pr_f_ini("blob_schreiben");
            string l_db = pr_f_datei("blob_schreiben");
            // Set inside the callback while the program still runs, and asserted only after
            // p_v_im_programm has returned.
            object l_nach_loeschen = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 0);
                pr_v_tab(l_editor, "tp_text");

                // The "Convert" view (the bytes as hex pairs) cannot be written back: nothing is written.
                test_basis.p_f_control<RadioButton>(l_editor, "rb_txt_convert").PerformClick();
                // Convert shows the ten bytes of "Hallo Welt" as hex pairs joined by hyphens, a
                // view that cannot be turned back into the content.
                Assert.Equal("48-61-6C-6C-6F-20-57-65-6C-74", l_editor.p_tbox.Text);
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();
                // The refusal appears in the grid window's label, not in the editor, and the
                // stored text stays "Hallo Welt".
                Assert.Equal("noch nicht definiert.", test_basis.p_f_control<Label>(l_dgv, "lbl_meldung").Text);
                Assert.Equal("Hallo Welt", Encoding.UTF8.GetString((byte[])test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 1")));

                test_basis.p_f_control<RadioButton>(l_editor, "rb_txt_default").PerformClick();
                l_editor.p_tbox.Text = "Neuer Text";
                // Back in the default view, the edited box text is stored and decodes as UTF-8 to
                // exactly what was typed.
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();
                Assert.Equal("Neuer Text", Encoding.UTF8.GetString((byte[])test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 1")));

                l_editor = pr_f_editor_ueber_doppelklick(l_dgv, 2);
                // The editor is the same form as before but now bound to row ID 3, so Löschen sets
                // that row's DATEN to NULL.
                test_basis.p_f_control<Button>(l_editor, "btn_loeschen").PerformClick();
                l_nach_loeschen = test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 3");
                l_editor.Close();
                l_dgv.Close();
            });

            // DBNull.Value shows the column became NULL. The count of 4 shows no row was deleted,
            // and NAME of ID 1 keeping "text" shows only DATEN was written.
            Assert.Equal(DBNull.Value, l_nach_loeschen);
            Assert.Equal(4L, Convert.ToInt64(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM T_BLOB")));
            Assert.Equal("text", test_basis.p_f_wert(l_db, "SELECT NAME FROM T_BLOB WHERE ID = 1"));
        }

        /// <summary>The text edited in the ASCII and the UTF view is what Speichern writes.</summary>
        [Fact]
        public void blob_editor_schreibt_den_im_ascii_und_utf_modus_bearbeiteten_text()
        {
            string l_ini = pr_f_ini("blob_modus");
            string l_db = pr_f_datei("blob_modus");
            // Holds the value after the UTF save, because the ASCII save that follows overwrites
            // the same row.
            object l_utf = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 0);
                pr_v_tab(l_editor, "tp_text");
                test_basis.p_f_control<RadioButton>(l_editor, "rb_txt_utf").PerformClick();
                l_editor.p_tbox.Text = "Text in UTF";
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();
                l_utf = test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 1");

                test_basis.p_f_control<RadioButton>(l_editor, "rb_txt_ascii").PerformClick();
                l_editor.p_tbox.Text = "Text in ASCII";
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();
                l_editor.Close();
                l_dgv.Close();
            });

            // Both texts are plain ASCII characters, so UTF-8 decoding reads the bytes of either
            // view the same way.
            Assert.Equal("Text in UTF", Encoding.UTF8.GetString((byte[])l_utf));
            Assert.Equal("Text in ASCII", Encoding.UTF8.GetString((byte[])test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 1")));
        }

        /// <summary>Export in the text views writes the text shown and edited in the text box.</summary>
        [Fact]
        public void blob_editor_exportiert_den_bearbeiteten_text()
        {
            string l_ini = pr_f_ini("blob_text_export");
            string l_ziel = Path.Combine(test_basis.p_ordner, "blob_text_export.txt");
            // The first export's content is read inside the callback because the second export
            // overwrites the same file.
            string l_default = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 0);
                pr_v_tab(l_editor, "tp_text");
                // The box is changed without saving, so the export must take the box text and not
                // the stored "Hallo Welt".
                l_editor.p_tbox.Text = "Exportierter Text";
                test_basis.p_v_datei_dialog(l_ziel);
                test_basis.p_f_control<Button>(l_editor, "btn_export").PerformClick();
                l_default = File.ReadAllText(l_ziel);

                test_basis.p_f_control<RadioButton>(l_editor, "rb_txt_utf").PerformClick();
                l_editor.p_tbox.Text = "Exportierter UTF Text";
                test_basis.p_v_datei_dialog(l_ziel);
                test_basis.p_f_control<Button>(l_editor, "btn_export").PerformClick();
                l_editor.Close();
                l_dgv.Close();
            });

            // File.ReadAllText honours a byte order mark if one is written, so the check holds
            // whether or not the UTF view writes one.
            Assert.Equal("Exportierter Text", l_default);
            Assert.Equal("Exportierter UTF Text", File.ReadAllText(l_ziel));
        }

        /// <summary>After the red message of the "Convert" view, which cannot be written, the grid's next message is blue and not bold again.</summary>
        [Fact]
        public void meldung_nach_einer_roten_meldung_ist_wieder_blau()
        {
            string l_ini = pr_f_ini("blob_meldung");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 0);
                pr_v_tab(l_editor, "tp_text");
                // The grid window's lbl_meldung carries the editor's save messages, so its colour
                // and font are checked there.
                Label l_meldung = test_basis.p_f_control<Label>(l_dgv, "lbl_meldung");
                test_basis.p_f_control<RadioButton>(l_editor, "rb_txt_convert").PerformClick();
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();
                Assert.Equal(cls_statics.p_color_rot, l_meldung.ForeColor);

                test_basis.p_f_control<RadioButton>(l_editor, "rb_txt_default").PerformClick();
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();
                Assert.Equal("Tabelle wurde aktualisiert.", l_meldung.Text);
                Assert.Equal(cls_statics.p_color_blau, l_meldung.ForeColor);
                // After a red message the label returns to blue and to a font that is not bold.
                Assert.False(l_meldung.Font.Bold);
                l_editor.Close();
                l_dgv.Close();
            });
        }

        [Fact]
        public void blob_editor_fuegt_rtf_aus_der_zwischenablage_ein_und_kopiert_es_hinein()
        {
            string l_ini = pr_f_ini("blob_rtf");
            string l_db = pr_f_datei("blob_rtf");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 2);
                pr_v_tab(l_editor, "tp_ritch");
                // The clipboard holds RTF only, so the first paste request for Bitmap has no
                // matching data.
                Clipboard.SetData(DataFormats.Rtf, @"{\rtf1\ansi Eingefuegt\par }");
                // The caret is put at the end so the paste is appended after "Fett normal" instead
                // of replacing a selection.
                l_editor.p_rtbox.Select(l_editor.p_rtbox.TextLength, 0);

                // A format the clipboard does not hold: the editor says it cannot convert.
                pr_v_einfuegen_als(l_editor, DataFormats.Bitmap);
                Assert.Equal("Daten können nicht konvertiert werden.", l_editor.p_meldung_rot);
                Assert.DoesNotContain("Eingefuegt", l_editor.p_rtbox.Text);

                pr_v_einfuegen_als(l_editor, DataFormats.Rtf);
                Assert.Equal("Objekt im Format 'Rich Text Format' eingefügt.", l_editor.p_meldung_blau);
                Assert.Contains("Fett normal", l_editor.p_rtbox.Text);
                Assert.Contains("Eingefuegt", l_editor.p_rtbox.Text);
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();

                // The clipboard is cleared so the check below finds only what the copy menu item
                // put there.
                Clipboard.Clear();
                l_editor.p_rtbox.SelectAll();
                // The box's OnMouseUp is called with a right-button event to open its context menu
                // as a real right-click would.
                dgv_spalten_tests.p_v_methode(l_editor.p_rtbox, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                dgv_spalten_tests.p_v_menue_klicken("Kopieren in die Zwischenablage");
                Assert.Contains("Eingefuegt", Convert.ToString(Clipboard.GetData(DataFormats.Rtf)));
                l_editor.Close();
                l_dgv.Close();
            });

            // The stored BLOB is the RTF source, starting with the RTF header, and it holds the
            // pasted text.
            string l_gespeichert = Encoding.UTF8.GetString((byte[])test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE ID = 3"));
            Assert.StartsWith(@"{\rtf1", l_gespeichert);
            Assert.Contains("Eingefuegt", l_gespeichert);
        }

        /// <summary>
        /// The primary key "Id" is created quoted, so its name keeps lower-case letters; the editor
        /// must locate the row by that key both to read it and to write it back.
        /// </summary>
        [Fact]
        public void blob_editor_oeffnet_und_schreibt_bei_einem_primary_key_in_kleinschreibung()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("blob_pk_klein",
                "CREATE TABLE T_BLOB (\"Id\" INTEGER NOT NULL PRIMARY KEY, DATEN BLOB SUB_TYPE 0)",
                "INSERT INTO T_BLOB VALUES (1, 'Hallo Welt')");
            string l_ini = test_basis.p_f_ini_schreiben("blob_pk_klein", l_db);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = dgv_spalten_tests.p_f_dgv_oeffnen("T_BLOB", "Daten anzeigen ...");
                frm_blob_editor l_editor = pr_f_editor_ueber_menue(l_dgv, 0);
                Assert.Equal("Hallo Welt", l_editor.p_tbox.Text);
                pr_v_tab(l_editor, "tp_text");
                l_editor.p_tbox.Text = "Neuer Text";
                test_basis.p_f_control<Button>(l_editor, "btn_speichern").PerformClick();
                l_editor.Close();
                l_dgv.Close();
            });

            // The key column has to be quoted here as well, since unquoted ID would not match the
            // lower-case name.
            Assert.Equal("Neuer Text", Encoding.UTF8.GetString((byte[])test_basis.p_f_wert(l_db, "SELECT DATEN FROM T_BLOB WHERE \"Id\" = 1")));
        }

        #region Hilfen
        /// <summary>
        /// Path of NAME.fdb in the test folder; the tests take it as the database that pr_f_ini
        /// created under the same name, to read rows back after the program ends.
        /// </summary>
        private static string pr_f_datei(string l_name)
        {
            return Path.Combine(test_basis.p_ordner, l_name + ".fdb");
        }

        /// <summary>T_BLOB: 1 a text, 2 NULL, 3 an RTF text, 4 a PNG picture of 3 x 2 pixels.</summary>
        private static string pr_f_ini(string l_name)
        {
            string l_db = test_basis.p_f_datenbank_anlegen(l_name,
                "CREATE TABLE T_BLOB (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20), DATEN BLOB SUB_TYPE 0)",
                "INSERT INTO T_BLOB VALUES (1, 'text', 'Hallo Welt')",
                "INSERT INTO T_BLOB VALUES (2, 'leer', NULL)",
                "INSERT INTO T_BLOB VALUES (3, 'rtf', '" + pr_rtf + "')");
            // The PNG goes in as a byte parameter rather than a text literal; one red pixel gives
            // the 3 x 2 picture some content.
            using (var l_bild = new Bitmap(3, 2))
            using (var l_stream = new MemoryStream())
            using (var l_con = new FbConnection(test_basis.p_f_connection_string(l_db)))
            {
                l_bild.SetPixel(0, 0, Color.Red);
                l_bild.Save(l_stream, System.Drawing.Imaging.ImageFormat.Png);
                l_con.Open();
                using (var l_cmd = new FbCommand("INSERT INTO T_BLOB VALUES (4, 'bild', @b)", l_con))
                {
                    l_cmd.Parameters.Add("@b", l_stream.ToArray());
                    l_cmd.ExecuteNonQuery();
                }
            }
            return test_basis.p_f_ini_schreiben(l_name, l_db);
        }

        private static frm_blob_editor pr_f_editor()
        {
            frm_blob_editor l_editor = null;
            // Polls for a visible frm_blob_editor within the limit of 10 given to p_f_warten_bis,
            // failing the test if none appears. The assignment inside the lambda hands the found
            // form out. Only visible forms count, so a hidden editor is not taken.
            Assert.True(test_basis.p_f_warten_bis(() => (l_editor = Application.OpenForms.OfType<frm_blob_editor>().FirstOrDefault(f => f.Visible)) != null, 10));
            return l_editor;
        }

        /// <summary>Right-click on the row's BLOB cell, menu item "Blob Editor (Doppelklick) ...".</summary>
        private static frm_blob_editor pr_f_editor_ueber_menue(frm_dgv l_dgv, int l_zeile)
        {
            // The BLOB cell is made current first, so the grid's handlers see the same current
            // cell a real click would give them.
            l_dgv.p_dgv_daten.CurrentCell = l_dgv.p_dgv_daten["DATEN", l_zeile];
            dgv_spalten_tests.p_v_rechtsklick(l_dgv.p_dgv_daten, "OnCellMouseUp", l_dgv.p_dgv_daten.Columns["DATEN"].Index, l_zeile);
            dgv_spalten_tests.p_v_menue_klicken("Blob Editor (Doppelklick) ...");
            return pr_f_editor();
        }

        private static frm_blob_editor pr_f_editor_ueber_doppelklick(frm_dgv l_dgv, int l_zeile)
        {
            l_dgv.p_dgv_daten.CurrentCell = l_dgv.p_dgv_daten["DATEN", l_zeile];
            // The same cell event with a click count of 2 and the left button, which the grid
            // takes as a double-click opening the editor.
            dgv_spalten_tests.p_v_rechtsklick(l_dgv.p_dgv_daten, "OnCellMouseUp", l_dgv.p_dgv_daten.Columns["DATEN"].Index, l_zeile, 2, MouseButtons.Left);
            return pr_f_editor();
        }

        private static void pr_v_tab(frm_blob_editor l_editor, string l_name)
        {
            TabControl l_tabc = test_basis.p_f_control<TabControl>(l_editor, "tabc");
            l_tabc.SelectedTab = l_tabc.TabPages[l_name];
            // DoEvents lets the handlers of the tab change run and fill the page before the test
            // reads it.
            Application.DoEvents();
        }

        /// <summary>Text of the MS HEX view.</summary>
        private static string pr_f_hex_ms(Control l_control)
        {
            // Depth-first search of all nested controls. The viewer is matched by its type name,
            // and its first child holds the hex text. Returns null when no viewer exists under the
            // control.
            foreach (Control l_kind in l_control.Controls)
            {
                if (l_kind.GetType().Name == "cls_byte_viewer") return l_kind.Controls[0].Text;
                string l_text = pr_f_hex_ms(l_kind);
                if (l_text != null) return l_text;
            }
            return null;
        }

        /// <summary>Right-click in the RTF box, "Einfügen aus der Zwischenablage", the format ticked in frm_auswahl.</summary>
        private static void pr_v_einfuegen_als(frm_blob_editor l_editor, string l_format)
        {
            // The answer for frm_auswahl is registered before the menu click because that dialog
            // opens modally. The format is ticked by its text, so it must be one of the list's
            // entries.
            test_basis.p_v_bei_form<frm_auswahl>(f =>
            {
                CheckedListBox l_liste = test_basis.p_f_control<CheckedListBox>(f, "clb_auswahl");
                l_liste.SetItemChecked(l_liste.Items.IndexOf(l_format), true);
                test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
            });
            dgv_spalten_tests.p_v_methode(l_editor.p_rtbox, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            dgv_spalten_tests.p_v_menue_klicken("Einfügen aus der Zwischenablage");
        }
        #endregion
    }
}
