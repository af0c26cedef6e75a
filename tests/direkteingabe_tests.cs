using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// The (Pro) job "Direkteingabe ..." (frm_direkteingabe) and the view builder of "Abfrage neu ...", started
    /// behind the Lite gate through the cls_menue_code functions their menu handlers call.
    /// </summary>
    public class direkteingabe_tests
    {
        private static frm_direkteingabe pr_f_direktfenster(cls_fb_datenbank l_db)
        {
            cls_menue_code.p_v_direktfenster(l_db);
            frm_direkteingabe l_de = l_db.p_frm_direktfenster;
            Assert.True(l_de != null && l_de.Visible);
            return l_de;
        }

        private static void pr_v_ausfuehren(frm_direkteingabe l_de, string l_sql)
        {
            l_de.p_tb_sql_code.Text = l_sql;
            test_basis.p_f_control<Button>(l_de, "btn_ok").PerformClick();
        }

        /// <summary>
        /// Mouse and keys as the user gives them, on the test's display: xdotool clicks (1 left, 3 right) at the point of
        /// the control and types the text; the windows are served until it is done.
        /// </summary>
        private static void pr_v_maus_und_tasten(Control l_control, int l_taste, string l_text = null)
        {
            Point l_punkt = l_control.PointToScreen(new Point(20, 10));
            string l_argumente = string.Format("mousemove {0} {1} click {2}", l_punkt.X, l_punkt.Y, l_taste);
            if (l_text != null) l_argumente += " type --delay 20 \"" + l_text + "\"";
            Process l_xdotool = Process.Start("xdotool", l_argumente);
            Assert.True(test_basis.p_f_warten_bis(() => l_xdotool.HasExited, 30));
        }

        /// <summary>The item L_NAME of the SQL box's menu, opened by a right-click into the box.</summary>
        private static void pr_v_sql_box_menue_klicken(TextBox l_tb, string l_name)
        {
            ContextMenuStrip l_cms = l_tb.ContextMenuStrip;
            pr_v_maus_und_tasten(l_tb, 3);
            Assert.True(test_basis.p_f_warten_bis(() => l_cms.Visible, 10), "Kontextmenü");
            ((ToolStripMenuItem)l_cms.Items[l_name]).PerformClick();
            l_cms.Close();
        }

        private static string pr_f_meldung(frm_direkteingabe l_de)
        {
            return test_basis.p_f_control<TextBox>(l_de, "tb_meldung").Text;
        }

        /// <summary>
        /// A DDL statement runs and the object tree knows the new table; with "SQL log schreiben" the statement goes
        /// into the SQL history; with "Datenausgabe" a SELECT typed into the box opens its rows in frm_dgv.
        /// </summary>
        [Fact]
        public void direkteingabe_fuehrt_ddl_aus_und_zeigt_eine_abfrage_im_grid()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt",
                "CREATE TABLE KUNDE (ID INTEGER NOT NULL, NAME VARCHAR(20))",
                "INSERT INTO KUNDE VALUES (1, 'Meier')",
                "INSERT INTO KUNDE VALUES (2, 'Schulze')");
            string l_ini = test_basis.p_f_ini_schreiben("direkt", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = csv_tests.p_f_db_oeffnen();
                frm_direkteingabe l_de = pr_f_direktfenster(l_db);
                test_basis.p_f_control<CheckBox>(l_de, "cb_sql_log_schreiben").Checked = true;

                pr_v_ausfuehren(l_de, "CREATE TABLE T1 (A INTEGER)");
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
                Assert.NotNull(l_db.p_fb_user_tabellen.p_f_item("T1"));
                Assert.Contains(l_db.p_liste_sql_strings, s => s.Contains("CREATE TABLE T1 (A INTEGER)"));

                // the statement typed key by key on two lines (small letters: no Shift for xdotool to lose; the key Return, as
                // Mono takes no "\n" typed by xdotool): the cursor's Pos counts from the start of line 2, at its end and after
                // Home (Mono's line break is one character, two were taken off); the SQL box, the message box and the buttons
                // keep their room (Mono laid the window out again at each key, "Optionen" grew and pushed them out)
                test_basis.p_f_control<CheckBox>(l_de, "cb_einzeln").Checked = false;
                test_basis.p_f_control<CheckBox>(l_de, "cb_datenausgabe").Checked = true;
                l_de.p_tb_sql_code.Text = "";
                pr_v_maus_und_tasten(l_de.p_tb_sql_code, 1, "select name from kunde");
                Process.Start("xdotool", "key Return type --delay 20 \"order by id\"");
                Assert.True(test_basis.p_f_warten_bis(() => l_de.p_tb_sql_code.Text == "select name from kunde" + Environment.NewLine + "order by id", 10), l_de.p_tb_sql_code.Text);
                Label l_pos = test_basis.p_f_control<Label>(l_de, "lbl_cursor_pos");
                Assert.True(test_basis.p_f_warten_bis(() => l_pos.Text == "Zeile 2 - Pos 11", 10), l_pos.Text);
                Process.Start("xdotool", "key Home");
                Assert.True(test_basis.p_f_warten_bis(() => l_pos.Text == "Zeile 2 - Pos 0", 10), l_pos.Text);
                Button l_ok = test_basis.p_f_control<Button>(l_de, "btn_ok");
                TextBox l_meldung = test_basis.p_f_control<TextBox>(l_de, "tb_meldung");
                Assert.True(l_de.p_tb_sql_code.Height >= 4 * l_de.p_tb_sql_code.Font.Height, "SQL box: " + l_de.p_tb_sql_code.Height);
                Assert.True(l_meldung.Height >= 2 * l_de.Font.Height, "Meldung: " + l_meldung.Height);
                Assert.True(l_de.ClientRectangle.Contains(l_de.RectangleToClient(l_ok.RectangleToScreen(l_ok.ClientRectangle))), "Ausführen: " + l_ok.Bounds);

                // Ausführen clicked: the result window opens with its rows and a normal size (Mono made it 65531 high)
                pr_v_maus_und_tasten(l_ok, 1);
                Assert.True(test_basis.p_f_warten_bis(() => Application.OpenForms.OfType<frm_dgv>().Any(), 10));
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
                frm_dgv l_dgv = Application.OpenForms.OfType<frm_dgv>().Single();
                Assert.Equal(new[] { "Meier", "Schulze" }, l_dgv.p_dt_daten.Rows.Cast<DataRow>().Select(r => (string)r["NAME"]));
                Assert.True(l_dgv.Height >= l_dgv.MinimumSize.Height && l_dgv.Bottom <= Screen.PrimaryScreen.Bounds.Height, "Ergebnis: " + l_dgv.Bounds);
                l_dgv.Close();
            });

            Assert.Equal(1L, test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'T1'"));
        }

        /// <summary>
        /// Test mode runs and rolls back, the next click (Festschreiben) commits; "Einzeln" runs statement after
        /// statement; a faulty statement is shown (red message, message box with the server's text), not thrown,
        /// and nothing of it stays.
        /// </summary>
        [Fact]
        public void testmodus_einzeln_und_sql_fehler()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_modus", "CREATE TABLE T1 (A INTEGER)");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_modus", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = csv_tests.p_f_db_oeffnen();
                frm_direkteingabe l_de = pr_f_direktfenster(l_db);
                Button l_ok = test_basis.p_f_control<Button>(l_de, "btn_ok");

                test_basis.p_f_control<CheckBox>(l_de, "cb_test_modus").Checked = true;
                pr_v_ausfuehren(l_de, "INSERT INTO T1 VALUES (5)");
                Assert.Equal("Festschreiben", l_ok.Text);
                Assert.Equal(0L, test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM T1"));
                l_ok.PerformClick();
                Assert.Equal("Ausführen", l_ok.Text);
                Assert.Equal(5L, test_basis.p_f_wert(l_db_datei, "SELECT SUM(A) FROM T1"));

                test_basis.p_f_control<CheckBox>(l_de, "cb_test_modus").Checked = false;
                pr_v_ausfuehren(l_de, "INSERT INTO T1 VALUES (6);" + Environment.NewLine + "INSERT INTO T1 VALUES (7);");
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
                Assert.Equal(18L, test_basis.p_f_wert(l_db_datei, "SELECT SUM(A) FROM T1"));

                pr_v_ausfuehren(l_de, "INSERT INTO T1 VALUES (100);" + Environment.NewLine + "INSERT INTO GIBT_ES_NICHT VALUES (1);");
                Assert.Equal("Die Ausführung war nicht erfolgreich und wurde rückgänig gemacht.", pr_f_meldung(l_de));
                Assert.Equal(Color.Red, test_basis.p_f_control<TextBox>(l_de, "tb_meldung").ForeColor);
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Any(m => m.Contains("GIBT_ES_NICHT")), 10));
            });

            Assert.Equal(18L, test_basis.p_f_wert(l_db_datei, "SELECT SUM(A) FROM T1"));
        }

        /// <summary>
        /// "Einzeln" with a blank line after the last statement, as the user leaves it: the statements run and the empty
        /// rest is not sent to the server.
        /// </summary>
        [Fact]
        public void einzeln_mit_leerzeile_am_ende()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_leerzeile", "CREATE TABLE T1 (A INTEGER)");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_leerzeile", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = csv_tests.p_f_db_oeffnen();
                frm_direkteingabe l_de = pr_f_direktfenster(l_db);
                Assert.True(test_basis.p_f_control<CheckBox>(l_de, "cb_einzeln").Checked);
                pr_v_ausfuehren(l_de, "INSERT INTO T1 VALUES (1);" + Environment.NewLine + "INSERT INTO T1 VALUES (2);" + Environment.NewLine + Environment.NewLine);
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
            });

            Assert.Equal(3L, test_basis.p_f_wert(l_db_datei, "SELECT SUM(A) FROM T1"));
        }

        /// <summary>A statement written one word a line (no space in it) runs and is reported as done.</summary>
        [Fact]
        public void anweisung_ein_wort_je_zeile()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_zeilen", "CREATE TABLE T1 (A INTEGER)", "INSERT INTO T1 VALUES (1)");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_zeilen", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = csv_tests.p_f_db_oeffnen();
                frm_direkteingabe l_de = pr_f_direktfenster(l_db);
                pr_v_ausfuehren(l_de, "DELETE" + Environment.NewLine + "FROM" + Environment.NewLine + "T1");
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
            });

            Assert.Equal(0L, test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM T1"));
        }

        /// <summary>
        /// The menu of the SQL box, opened by a right-click (copy, cut, undo, paste, clear) and "Suchen und ersetzen ..."
        /// (next, replace, replace all); the statement that runs afterwards is the replaced text.
        /// </summary>
        [Fact]
        public void sql_box_menue_und_suchen_und_ersetzen()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_menue", "CREATE TABLE T1 (A INTEGER, B INTEGER)");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_menue", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = csv_tests.p_f_db_oeffnen();
                frm_direkteingabe l_de = pr_f_direktfenster(l_db);
                TextBox l_tb = l_de.p_tb_sql_code;
                // a right-click into the box shows the program's menu: Mono's own English menu of the text box (kept in
                // Control.context_menu, which its ContextMenu hides) is gone, else it took the right-click
                Assert.Null(typeof(Control).GetField("context_menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(l_tb));
                Action<string> l_klick = l_name => pr_v_sql_box_menue_klicken(l_tb, l_name);

                l_tb.Text = "INSERT INTO T1 VALUES (1, 1)";
                l_tb.Select(0, 7);
                l_klick("kopieren");
                Assert.Equal("INSERT ", Clipboard.GetText());
                l_tb.Select(12, 3);
                l_klick("ausschneiden");
                Assert.Equal("INSERT INTO VALUES (1, 1)", l_tb.Text);
                Assert.Equal("T1 ", Clipboard.GetText());
                l_klick("zurueck");
                Assert.Equal("INSERT INTO T1 VALUES (1, 1)", l_tb.Text);
                l_tb.Select(l_tb.Text.Length, 0);
                l_klick("einfuegen");
                Assert.Equal("INSERT INTO T1 VALUES (1, 1)T1 ", l_tb.Text);
                l_klick("loeschen_alles");
                Assert.Equal("", l_tb.Text);

                l_tb.Text = "INSERT INTO T1 VALUES (1, 1)";
                l_tb.Select(0, 0);
                l_klick("suchen_und_ersetzen");
                Assert.True(test_basis.p_f_warten_bis(() => Application.OpenForms.OfType<frm_suchen_und_ersetzen>().Any(f => f.Visible), 10));
                frm_suchen_und_ersetzen l_su = Application.OpenForms.OfType<frm_suchen_und_ersetzen>().Single();
                // the dialog runs on a thread of its own: its controls are driven there, while this thread keeps
                // serving the direct-entry window (and leaves the SQL box alone while the dialog is open)
                Action<Action> l_im_dialog = l_aktion => l_su.BeginInvoke(l_aktion);
                l_im_dialog(() =>
                {
                    test_basis.p_f_control<TextBox>(l_su, "tb_suchen_nach").Text = "1";
                    test_basis.p_f_control<TextBox>(l_su, "tb_ersetzen_durch").Text = "2";
                });
                l_im_dialog(() => test_basis.p_f_control<Button>(l_su, "btn_naechstes_suchen").PerformClick());
                Assert.True(test_basis.p_f_warten_bis(() => l_tb.SelectionStart == 13, 10), "Weitersuchen: " + l_tb.SelectionStart);
                l_im_dialog(() => test_basis.p_f_control<Button>(l_su, "btn_naechstes_ersetzen").PerformClick());
                Assert.True(test_basis.p_f_warten_bis(() => l_tb.Text == "INSERT INTO T2 VALUES (1, 1)", 10), "Ersetzen: " + l_tb.Text);
                l_im_dialog(() => test_basis.p_f_control<Button>(l_su, "btn_alle_ersetzen").PerformClick());
                Assert.True(test_basis.p_f_warten_bis(() => l_tb.Text == "INSERT INTO T2 VALUES (2, 2)", 10), "Alle ersetzen: " + l_tb.Text);
                l_im_dialog(() => test_basis.p_f_control<TextBox>(l_su, "tb_suchen_nach").Text = "T2");
                l_im_dialog(() => test_basis.p_f_control<TextBox>(l_su, "tb_ersetzen_durch").Text = "T1");
                l_im_dialog(() => test_basis.p_f_control<Button>(l_su, "btn_alle_ersetzen").PerformClick());
                Assert.True(test_basis.p_f_warten_bis(() => l_tb.Text == "INSERT INTO T1 VALUES (2, 2)", 10), "Alle ersetzen: " + l_tb.Text);
                l_im_dialog(() => test_basis.p_f_control<Button>(l_su, "btn_beenden").PerformClick());
                // Mono gives the direct-entry window back (enabled) a moment after the modal dialog left
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_suchen_und_ersetzen>().Any() && l_de.Enabled, 10));

                test_basis.p_f_control<Button>(l_de, "btn_ok").PerformClick();
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
            });

            Assert.Equal("2|2", string.Join("|", test_basis.p_f_abfrage(l_db_datei, "SELECT A, B FROM T1").Rows[0].ItemArray));
        }

        /// <summary>
        /// "Suchen und ersetzen ..." from the SQL box's menu (right-click): both texts given, one button clicked and the
        /// dialog closed, on the dialog's own thread.
        /// </summary>
        private static void pr_v_suchen_und_ersetzen(frm_direkteingabe l_de, string l_suchen_nach, string l_ersetzen_durch, string l_knopf)
        {
            pr_v_sql_box_menue_klicken(l_de.p_tb_sql_code, "suchen_und_ersetzen");
            Assert.True(test_basis.p_f_warten_bis(() => Application.OpenForms.OfType<frm_suchen_und_ersetzen>().Any(f => f.Visible), 10));
            frm_suchen_und_ersetzen l_su = Application.OpenForms.OfType<frm_suchen_und_ersetzen>().Single();
            l_su.BeginInvoke((Action)(() =>
            {
                test_basis.p_f_control<TextBox>(l_su, "tb_suchen_nach").Text = l_suchen_nach;
                test_basis.p_f_control<TextBox>(l_su, "tb_ersetzen_durch").Text = l_ersetzen_durch;
                test_basis.p_f_control<Button>(l_su, l_knopf).PerformClick();
                test_basis.p_f_control<Button>(l_su, "btn_beenden").PerformClick();
            }));
            Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_suchen_und_ersetzen>().Any() && l_de.Enabled, 10));
        }

        /// <summary>
        /// A tested statement changed by "Ersetzen": the button reads Ausführen again, so the next click tests the
        /// replaced statement instead of committing it untested.
        /// </summary>
        [Fact]
        public void ersetzen_nach_testlauf_testet_erneut()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_ersetzen_test", "CREATE TABLE T1 (A INTEGER)");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_ersetzen_test", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_direkteingabe l_de = pr_f_direktfenster(csv_tests.p_f_db_oeffnen());
                Button l_ok = test_basis.p_f_control<Button>(l_de, "btn_ok");
                test_basis.p_f_control<CheckBox>(l_de, "cb_test_modus").Checked = true;
                pr_v_ausfuehren(l_de, "INSERT INTO T1 VALUES (5)");
                Assert.Equal("Festschreiben", l_ok.Text);

                pr_v_suchen_und_ersetzen(l_de, "5", "6", "btn_naechstes_ersetzen");
                Assert.Equal("INSERT INTO T1 VALUES (6)", l_de.p_tb_sql_code.Text);
                Assert.Equal("Ausführen", l_ok.Text);
                l_ok.PerformClick();
                Assert.Equal("Festschreiben", l_ok.Text);
            });

            Assert.Equal(0L, test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM T1"));
        }

        /// <summary>"Alle ersetzen" with a replacement that holds the search text replaces once: 5 by 55 gives 55.</summary>
        [Fact]
        public void alle_ersetzen_ersetzt_einmal()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_alle_ersetzen", "CREATE TABLE T1 (A INTEGER)");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_alle_ersetzen", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_direkteingabe l_de = pr_f_direktfenster(csv_tests.p_f_db_oeffnen());
                l_de.p_tb_sql_code.Text = "INSERT INTO T1 VALUES (5)";
                pr_v_suchen_und_ersetzen(l_de, "5", "55", "btn_alle_ersetzen");
                Assert.Equal("INSERT INTO T1 VALUES (55)", l_de.p_tb_sql_code.Text);
                test_basis.p_f_control<Button>(l_de, "btn_ok").PerformClick();
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
            });

            Assert.Equal(55L, test_basis.p_f_wert(l_db_datei, "SELECT SUM(A) FROM T1"));
        }

        /// <summary>
        /// After "Ganzen Text löschen" the box is empty, and Ausführen runs nothing: the statement run before does not
        /// run a second time.
        /// </summary>
        [Fact]
        public void ausfuehren_nach_text_loeschen_wiederholt_nichts()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_leer", "CREATE TABLE T1 (A INTEGER)");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_leer", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_direkteingabe l_de = pr_f_direktfenster(csv_tests.p_f_db_oeffnen());
                pr_v_ausfuehren(l_de, "INSERT INTO T1 VALUES (5)");
                pr_v_sql_box_menue_klicken(l_de.p_tb_sql_code, "loeschen_alles");
                Assert.Equal(string.Empty, l_de.p_tb_sql_code.Text);
                test_basis.p_f_control<Button>(l_de, "btn_ok").PerformClick();
            });

            Assert.Equal(1L, test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM T1"));
        }

        /// <summary>A click on the tick box of a grid row, as the mouse gives it.</summary>
        private static void pr_v_haken_klicken(DataGridView l_dgv, int l_zeile)
        {
            Rectangle l_zelle = l_dgv.GetCellDisplayRectangle(0, l_zeile, false);
            MouseEventArgs l_maus = new MouseEventArgs(MouseButtons.Left, 1, l_zelle.X + l_zelle.Width / 2, l_zelle.Y + l_zelle.Height / 2, 0);
            BindingFlags l_flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(DataGridView).GetMethod("OnMouseDown", l_flags).Invoke(l_dgv, new object[] { l_maus });
            typeof(DataGridView).GetMethod("OnMouseUp", l_flags).Invoke(l_dgv, new object[] { l_maus });
            typeof(DataGridView).GetMethod("OnMouseClick", l_flags).Invoke(l_dgv, new object[] { l_maus });
        }

        /// <summary>
        /// View builder of "Abfrage neu ...": a table chosen and ticked and one of its columns ticked, a name typed:
        /// the CREATE VIEW text stands in the SQL box of the direct entry and runs.
        /// </summary>
        [Fact]
        public void view_builder_schreibt_create_view_in_die_sql_box()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("direkt_view",
                "CREATE TABLE KUNDE (ID INTEGER NOT NULL, NAME VARCHAR(20), ORT VARCHAR(20))",
                "INSERT INTO KUNDE VALUES (1, 'Meier', 'Berlin')");
            string l_ini = test_basis.p_f_ini_schreiben("direkt_view", l_db_datei);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = csv_tests.p_f_db_oeffnen();
                Assert.True(cls_menue_code.p_f_fb_view_anlegen(l_db));
                frm_direkteingabe l_de = l_db.p_frm_direktfenster;
                frm_view_optionen l_vo = Application.OpenForms.OfType<frm_view_optionen>().Single();
                DataGridView l_tabellen = test_basis.p_f_control<DataGridView>(l_vo, "dgv_tabellen");
                DataGridView l_spalten = test_basis.p_f_control<DataGridView>(l_vo, "dgv_spalten");

                l_tabellen.CurrentCell = l_tabellen[1, 0];
                Assert.Equal(new[] { "*", "ID", "NAME", "ORT" }, l_spalten.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                pr_v_haken_klicken(l_tabellen, 0);
                pr_v_haken_klicken(l_spalten, 2);
                test_basis.p_f_control<TextBox>(l_vo, "tb_abfrage_name").Text = "V_KUNDE";
                Assert.Equal("CREATE VIEW \"V_KUNDE\" AS SELECT \"KUNDE\".\"NAME\" FROM \"KUNDE\";", l_de.p_tb_sql_code.Text);

                test_basis.p_f_control<Button>(l_de, "btn_ok").PerformClick();
                Assert.Equal("Die Ausführung war erfolgreich.", pr_f_meldung(l_de));
            });

            Assert.Equal("Meier", test_basis.p_f_wert(l_db_datei, "SELECT NAME FROM V_KUNDE"));
        }
    }
}
