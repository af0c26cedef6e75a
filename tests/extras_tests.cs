/*
 * Tests the main window's Extras and Hilfe menu jobs. Each test starts the program on its own ini
 * file through test_basis.p_v_im_programm and clicks menu items with p_v_menue_klick. Any dialog a
 * click opens is answered by a handler set up with test_basis.p_v_bei_form before that click.
 * Messages the program shows are checked in test_basis.p_liste_meldungen. Effects that outlast the
 * run (ini text, backup files, started viewer processes) are checked after the program block
 * returns. p_f_anzeige finds a viewer process by the file name on its command line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>The jobs of the main window's Extras and Hilfe menus, each started from its menu item.</summary>
    public class extras_tests
    {
        [Fact]
        public void optionen_speichert_backup_ordner_und_schalter_in_der_ini_und_der_naechste_start_liest_sie()
        {
            // Each test writes its own ini under a distinct name, so settings from one test cannot
            // leak into another.
            string l_ini = test_basis.p_f_ini_schreiben("extras_optionen");
            // The backup folder lies inside the test folder, so its full path is known in advance
            // and can be compared with the stored value.
            string l_ordner = Path.Combine(test_basis.p_ordner, "backup_optionen");

            // First start: set the options. The second start at the end of the test only reads
            // them back.
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // frm_optionen runs on a thread of its own (cls_thread_frm_optionen): drive it on that thread
                test_basis.p_v_bei_form<frm_optionen>(f => f.Invoke(new Action(() =>
                {
                    test_basis.p_f_control<TextBox>(f, "tb_backup_ordner").Text = l_ordner;
                    test_basis.p_f_control<CheckBox>(f, "cb_sql_historie_schreiben").Checked = true;
                    test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
                })));
                // The click comes after the dialog handler above because the click is what opens
                // frm_optionen.
                p_v_menue_klick(l_frm, "Optionen ...");

                // The form lives on its own thread, so the test polls until it exists and is
                // disposed, which means OK has closed it. Only after that are the new values
                // expected in p_eigenschaften.
                Assert.True(test_basis.p_f_warten_bis(() => cls_statics.p_eigenschaften.p_frm_optionen != null && cls_statics.p_eigenschaften.p_frm_optionen.IsDisposed));
                Assert.Equal(l_ordner, cls_statics.p_eigenschaften.p_ini_backup_ordner);
            });

            // The ini file is read after the program block has returned, so the text checked is
            // what is left on disk.
            string l_text = File.ReadAllText(l_ini);
            // The value is matched up to the line end, so a longer or changed path in the file
            // would fail the check.
            Assert.Contains("BackupOrdner=" + l_ordner + Environment.NewLine, l_text);
            Assert.Contains("SQLHistorieSchreiben=True", l_text);

            // A fresh start on the same ini must load both settings back into p_eigenschaften
            // without any dialog.
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                Assert.Equal(l_ordner, cls_statics.p_eigenschaften.p_ini_backup_ordner);
                Assert.True(cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben);
            });
        }

        [Fact]
        public void log_dateien_oeffnen_schreibt_die_meldungen_in_die_dateien_und_zeigt_sie_an()
        {
            string l_ini = test_basis.p_f_ini_schreiben("extras_log");
            string l_log = null;
            string l_err_log = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // One message goes to each logger, so the test can check below that each lands
                // only in its own file.
                cls_loggen.p_v_meldung_loggen("Meldung für die log Datei");
                cls_fehler_loggen.p_v_meldung_loggen("Fehler für die Fehler log Datei");
                // The file paths are taken while the program runs, because they are needed after
                // the block for the process lookup.
                l_log = cls_statics.p_eigenschaften.p_log_datei;
                l_err_log = cls_statics.p_eigenschaften.p_err_log_datei;

                p_v_menue_klick(l_frm, "log Datei öffnen ...");
                p_v_menue_klick(l_frm, "Fehler log Datei öffnen ...");

                Assert.Contains(" - Meldung für die log Datei", File.ReadAllText(l_log));
                Assert.Contains(" - Fehler für die Fehler log Datei", File.ReadAllText(l_err_log));
                // The error message must not also be written to the normal log.
                Assert.DoesNotContain("Fehler für die Fehler log Datei", File.ReadAllText(l_log));
            });

            // each file is shown by the viewer the program started (then closed here)
            foreach (string l_datei in new[] { l_log, l_err_log })
            {
                // The viewer is searched after the program block, since it is a separate process
                // that outlives the window.
                Process l_anzeige = p_f_anzeige(l_datei);
                Assert.True(l_anzeige != null, "keine Anzeige für " + l_datei);
                // Killing the viewer keeps stray windows from piling up between test runs.
                l_anzeige.Kill();
            }
        }

        [Fact]
        public void gespeicherte_fenstergroessen_loeschen_nimmt_sie_beim_beenden_aus_der_ini_und_sichert_die_alte()
        {
            string l_ini = test_basis.p_f_ini_schreiben("extras_fenster");
            // Two window entries are appended, one with a position and one with a size. Both kinds
            // must disappear from the ini.
            File.AppendAllText(l_ini, "Datenbanken|Datenbanken|Position=30;40\n/daten/kunden.fdb|Datenbank|Groesse=300;500\n");
            // Backups left by earlier runs are removed, so Assert.Single below finds only the
            // backup made in this run.
            foreach (string l_alt in Directory.GetFiles(test_basis.p_ordner, "extras_fenster_backup_*.ini")) File.Delete(l_alt);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                p_v_menue_klick(l_frm, "Gespeicherte Fenstergrößen löschen");
                // Clearing only reports a message at this point. The ini itself is checked after
                // Beenden.
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Die gespeicherten Fenstergrößen wurden"));
                // Beenden ends the program run, and the ini checks below expect the window entries
                // to be gone once the block has returned.
                p_v_menue_klick(l_frm, "Beenden");
            });

            string l_text = File.ReadAllText(l_ini);
            Assert.DoesNotContain("|Position=", l_text);
            Assert.DoesNotContain("|Groesse=", l_text);
            // The section header stays in place as the last line of the ini, with no entries after
            // it.
            Assert.EndsWith("[DARSTELLUNG]" + Environment.NewLine, l_text);

            // Exactly one backup is expected, and it must still hold one of the removed entries.
            string l_backup = Assert.Single(Directory.GetFiles(test_basis.p_ordner, "extras_fenster_backup_*.ini"));
            Assert.Contains("/daten/kunden.fdb|Datenbank|Groesse=300;500", File.ReadAllText(l_backup));
        }

        [Fact]
        public void programm_info_zeigt_version_und_lite_lizenz()
        {
            string l_ini = test_basis.p_f_ini_schreiben("extras_info");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                p_v_menue_klick(l_frm, "Programm Info");

                // Exactly one visible frm_msgbox_dgv must be open after the click, or Single
                // throws.
                frm_msgbox_dgv l_info = Application.OpenForms.OfType<frm_msgbox_dgv>().Single(f => f.Visible);
                // Each grid row becomes "label|value" with both cells trimmed, e.g. "Anzahl
                // :|beliebig".
                var l_zeilen = test_basis.p_f_control<DataGridView>(l_info, "dgv_anzeige").Rows.Cast<DataGridViewRow>()
                    .Select(r => Convert.ToString(r.Cells[0].Value).Trim() + "|" + Convert.ToString(r.Cells[1].Value).Trim()).ToList();
                // The expected version is read from the file of the assembly that holds cls_info,
                // so the test follows whatever version the build stamps.
                string l_version = FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).FileVersion;

                // The expected text is trimmed the same way as the cell text, so the comparison is
                // like for like.
                Assert.Contains("Version :|" + (l_version + " - " + pc_txt.lite).Trim(), l_zeilen);
                Assert.Contains("Typ :|" + pc_txt.lite.Trim(), l_zeilen);
                Assert.Contains("Anzahl :|beliebig", l_zeilen);
                l_info.Close();
            });
        }

        [Fact]
        public void meldungen_des_datenfensters_zeigt_seine_meldungen_neueste_zuerst()
        {
            // Two rows are inserted so the message list can report a record count of 2.
            string l_db = test_basis.p_f_datenbank_anlegen("extras_meldungen",
                "CREATE TABLE KUNDEN (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20))",
                "INSERT INTO KUNDEN VALUES (1, 'Erster')",
                "INSERT INTO KUNDEN VALUES (2, 'Zweiter')");
            string l_ini = test_basis.p_f_ini_schreiben("extras_meldungen", l_db);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_fb_db = cls_statics.p_eigenschaften.p_fb_datenbanken[0];
                // The connection must be open before the table's data can be shown.
                Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_fb_db));
                Assert.True(cls_menue_code.p_f_fb_tabelle_daten_anzeigen_v2(l_fb_db.p_fb_user_tabellen.p_f_item("KUNDEN"), l_fb_db.p_frm_datenbank));
                frm_dgv l_dgv = Application.OpenForms.OfType<frm_dgv>().Single(f => f.Visible);
                // The grid adds its own messages as it loads. The test waits for at least one
                // before appending its own.
                Assert.True(test_basis.p_f_warten_bis(() => l_dgv.p_liste_meldungen.Count > 0));
                // Added last, this message must come out as the first line, which is how the test
                // shows newest-first order.
                l_dgv.p_liste_meldungen.Add("letzte Meldung");

                // the message label's context menu
                ContextMenuStrip l_cms = cls_menue_kontext.p_f_cms_generieren(l_dgv, pc_enum.cms_typ.dgv_lbl_meldung);
                // Showing the menu lets its Opening run before the item is taken. The menu is
                // closed again before the item is clicked.
                l_cms.Show(l_dgv, 0, 0);
                ToolStripItem l_eintrag = l_cms.Items.Cast<ToolStripItem>().Single(i => i.Text == "Meldungen ...");
                l_cms.Close();
                l_eintrag.PerformClick();

                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Any(m => m.Contains("letzte Meldung"))));
                // Carriage returns are dropped before splitting, so the lines compare the same on
                // any line-ending convention.
                string[] l_zeilen = test_basis.p_liste_meldungen.Single(m => m.Contains("letzte Meldung")).Replace("\r", "").Split('\n');
                Assert.Equal("letzte Meldung", l_zeilen[0]);
                // The two inserted rows show up in the list of messages.
                Assert.Contains("Datensätze : 2", l_zeilen);
                l_dgv.Close();
            });
        }

        /// <summary>Opens the item's menu (its DropDownOpening enables the items, as when a user opens it) and clicks the item.</summary>
        internal static void p_v_menue_klick(frm_datenbanken l_frm, string l_text)
        {
            ToolStripMenuItem l_eintrag = test_basis.p_f_menue_eintrag(l_frm.p_ml_fb_datenbanken.Items, l_text);
            // OwnerItem is the top menu (e.g. Extras) that holds the item.
            ToolStripMenuItem l_menue = (ToolStripMenuItem)l_eintrag.OwnerItem;
            l_menue.ShowDropDown();
            l_menue.HideDropDown();
            // The item text is the assertion message, so a failure names the disabled item.
            Assert.True(l_eintrag.Enabled, l_text);
            l_eintrag.PerformClick();
        }

        /// <summary>The running viewer (xmessage) whose command line names the file (waited for up to 10 s), or null.</summary>
        internal static Process p_f_anzeige(string l_datei)
        {
            // 100 rounds with 100 ms sleeps give the roughly 10 s wait.
            for (int i = 0; i < 100; i++)
            {
                foreach (Process l_process in Process.GetProcessesByName("xmessage"))
                {
                    // /proc/<pid>/cmdline separates arguments with NUL bytes. Turning them into
                    // spaces lets Contains match the file path.
                    string l_cmdline = File.ReadAllText("/proc/" + l_process.Id + "/cmdline").Replace('\0', ' ');
                    if (l_cmdline.Contains(l_datei)) return l_process;
                }
                System.Threading.Thread.Sleep(100);
            }
            return null;
        }
    }
}
