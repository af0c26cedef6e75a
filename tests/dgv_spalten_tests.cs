/*
 * Tests drive the grid window's column features end to end. Each test builds a database file and
 * an ini that names it, runs the program through test_basis.p_v_im_programm, and opens frm_dgv by
 * clicking an entry in the table's tree menu. Input reaches the grid by calling its non-public
 * mouse handlers through reflection. The context menu this opens is then found through
 * ToolStripManager's private list, so every menu click needs an earlier right-click that opened
 * the menu. Most checks read grid properties. The numbering test also reads the column order back
 * from the database file after the program has ended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// Column jobs of the data grid window (frm_dgv): column visibility, moving columns and putting
    /// them back, column width and row height, the column numbering of the "Spalten anzeigen" grid
    /// (applied as ALTER COLUMN POSITION) and the message list of the message label. Each test opens
    /// a registered database behind the Lite gate, opens the grid through the table's tree menu and
    /// works through the right-clicks the grid's own handlers answer.
    /// </summary>
    public class dgv_spalten_tests
    {
        /// <summary>
        /// Four columns in this order. The tests expect ID,NAME,ZAHL,NOTIZ as the starting display
        /// order and as the numbering of the rows of the "Spalten anzeigen" grid.
        /// </summary>
        private const string pr_tabelle_sql = "CREATE TABLE T_SP (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(60), ZAHL INTEGER, NOTIZ VARCHAR(40))";

        [Fact]
        public void spalten_sichtbarkeit_blendet_abgewaehlte_spalten_aus_und_verlangt_eine_sichtbare()
        {
            string l_ini = pr_f_ini("dgv_sicht", pr_tabelle_sql, "INSERT INTO T_SP VALUES (1, 'eins', 10, NULL)", "INSERT INTO T_SP VALUES (2, NULL, NULL, 'zwei')");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = p_f_dgv_oeffnen("T_SP", "Daten anzeigen ...");
                frm_dgv_spalten_sichtbarkeit l_dialog = pr_f_sichtbarkeit_oeffnen(l_dgv);
                var l_liste = test_basis.p_f_control<CheckedListBox>(l_dialog, "clb_spalten");
                Assert.Equal(new[] { "ID", "NAME", "ZAHL", "NOTIZ" }, l_liste.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(4, l_liste.CheckedItems.Count);

                // While the dialog is open, the menu does not offer it a second time.
                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 1, -1);
                // The menu opened by the header right-click is fetched so it can be closed before
                // the dialog's buttons are used, and so it cannot answer a later lookup.
                ContextMenuStrip l_cms = p_f_offenes_menue();
                Assert.False(p_f_menue_eintrag("Spalten Sichtbarkeit ...").Enabled);
                l_cms.Close();

                // No column ticked: the dialog says so and refuses OK.
                test_basis.p_f_control<Button>(l_dialog, "btn_keine").PerformClick();
                Assert.Equal("Min. eine Spalte muss sichtbar sein.", test_basis.p_f_control<Label>(l_dialog, "lbl_meldung").Text);
                Assert.False(test_basis.p_f_control<Button>(l_dialog, "btn_ok").Enabled);

                // Alle ticks all four again. Unticking index 1 (NAME) and index 3 (NOTIZ) leaves
                // ID and ZAHL, which gives the expected pattern true,false,true,false below.
                test_basis.p_f_control<Button>(l_dialog, "btn_alle").PerformClick();
                l_liste.SetItemChecked(1, false);
                l_liste.SetItemChecked(3, false);
                test_basis.p_f_control<Button>(l_dialog, "btn_ok").PerformClick();
                // Pumps pending window messages so the dialog's closing is handled before the
                // checks run.
                Application.DoEvents();

                Assert.Equal(new[] { true, false, true, false }, new[] { "ID", "NAME", "ZAHL", "NOTIZ" }.Select(n => l_dgv.p_dgv_daten.Columns[n].Visible));
                Assert.True(l_dgv.p_dgv_daten.p_spalten_ausgeblendet);
                Assert.False(l_dialog.Visible);
                // While the dialog was open this field was set, and the menu entry was disabled.
                // After OK the field is null again.
                Assert.Null(l_dgv.p_fb_tabelle_basis.p_frm_dgv_spalten_sichtbarkeit);
                l_dgv.Close();
            });
        }

        /// <summary>The one ticked entry unticked on the selected entry (space; the selection stays): the dialog refuses OK as with Keine.</summary>
        [Fact]
        public void spalten_sichtbarkeit_letzte_spalte_auf_dem_gewaehlten_eintrag_abgewaehlt()
        {
            string l_ini = pr_f_ini("dgv_sicht_klick", pr_tabelle_sql, "INSERT INTO T_SP VALUES (1, 'eins', 10, NULL)");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = p_f_dgv_oeffnen("T_SP", "Daten anzeigen ...");
                frm_dgv_spalten_sichtbarkeit l_dialog = pr_f_sichtbarkeit_oeffnen(l_dgv);
                var l_liste = test_basis.p_f_control<CheckedListBox>(l_dialog, "clb_spalten");
                test_basis.p_f_control<Button>(l_dialog, "btn_keine").PerformClick();
                // Index 1 is NAME. The point is 20 pixels into its rectangle and halfway down, so
                // the list's own mouse handling ticks and selects that entry.
                System.Drawing.Rectangle l_eintrag = l_liste.GetItemRectangle(1);
                objektbaum_hilfe.p_v_maus(l_liste, MouseButtons.Left, l_eintrag.X + 20, l_eintrag.Y + l_eintrag.Height / 2);
                Assert.Equal(new object[] { "NAME" }, l_liste.CheckedItems.Cast<object>());
                Assert.True(test_basis.p_f_control<Button>(l_dialog, "btn_ok").Enabled);

                // A space in OnKeyPress toggles the selected entry. With NAME the only ticked
                // entry, this leaves none ticked.
                p_v_methode(l_liste, "OnKeyPress", new KeyPressEventArgs(' '));
                Assert.Empty(l_liste.CheckedItems);
                // Lets any queued update run before the label and the button are read.
                Application.DoEvents();
                Assert.Equal("Min. eine Spalte muss sichtbar sein.", test_basis.p_f_control<Label>(l_dialog, "lbl_meldung").Text);
                Assert.False(test_basis.p_f_control<Button>(l_dialog, "btn_ok").Enabled);
                l_dialog.Close();
                l_dgv.Close();
            });
        }

        [Fact]
        public void spalten_verschieben_und_verschiebung_zuruecksetzen()
        {
            string l_ini = pr_f_ini("dgv_versch", pr_tabelle_sql, "INSERT INTO T_SP VALUES (1, 'eins', 10, NULL)", "INSERT INTO T_SP VALUES (2, NULL, NULL, 'zwei')");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = p_f_dgv_oeffnen("T_SP", "Daten anzeigen ...");

                // Nothing moved yet: nothing to put back.
                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 0, -1);
                ContextMenuStrip l_cms = p_f_offenes_menue();
                Assert.False(p_f_menue_eintrag("Spalten Verschiebung zurücksetzen").Enabled);
                l_cms.Close();

                // Moving columns starts switched off. The menu entry "Spalten verschieben" turns
                // AllowUserToOrderColumns on.
                Assert.False(l_dgv.p_dgv_daten.AllowUserToOrderColumns);
                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 0, -1);
                p_v_menue_klicken("Spalten verschieben");
                Assert.True(l_dgv.p_dgv_daten.AllowUserToOrderColumns);

                // The user drags ID to the right.
                l_dgv.p_dgv_daten.Columns["ID"].DisplayIndex = 3;
                // With ID at display index 3, the other three shift left by one, so display order
                // starts with NAME.
                Assert.NotEqual("ID", pr_f_angezeigt(l_dgv.p_dgv_daten)[0]);
                Assert.True(l_dgv.p_dgv_daten.p_spalten_reihenfolge_geaendert);

                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 0, -1);
                p_v_menue_klicken("Spalten Verschiebung zurücksetzen");
                // Putting the order back restores the table order and also switches moving off
                // again.
                Assert.Equal(new[] { "ID", "NAME", "ZAHL", "NOTIZ" }, pr_f_angezeigt(l_dgv.p_dgv_daten));
                Assert.False(l_dgv.p_dgv_daten.AllowUserToOrderColumns);
                Assert.False(l_dgv.p_dgv_daten.p_spalten_reihenfolge_geaendert);
                l_dgv.Close();
            });
        }

        [Fact]
        public void spaltenbreite_und_zeilenhoehe_passen_sich_an_und_bleiben_beim_aufheben()
        {
            // The text is longer than the column's starting width, so sizing by all cells must
            // widen NAME.
            string l_lang = "ein Text, der deutlich breiter ist als die Spalte";
            // The second row holds only NULLs. Only the first row carries the long text.
            string l_ini = pr_f_ini("dgv_breite", pr_tabelle_sql, "INSERT INTO T_SP VALUES (1, '" + l_lang + "', 10, NULL)", "INSERT INTO T_SP VALUES (2, NULL, NULL, NULL)");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = p_f_dgv_oeffnen("T_SP", "Daten anzeigen ...");
                DataGridViewColumn l_name = l_dgv.p_dgv_daten.Columns["NAME"];
                int l_breite_vorher = l_name.Width;

                // Column 1 is NAME. Its header menu carries the width entries "Alle",
                // "Spaltenkopf" and "Auto Spaltenbreite aufheben".
                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 1, -1);
                p_v_menue_klicken("Alle");
                Assert.Equal(DataGridViewAutoSizeColumnsMode.AllCells, l_dgv.p_dgv_daten.AutoSizeColumnsMode);
                int l_breite_auto = l_name.Width;
                Assert.True(l_breite_auto > l_breite_vorher, "NAME: " + l_breite_vorher + " -> " + l_breite_auto);

                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 1, -1);
                p_v_menue_klicken("Spaltenkopf");
                Assert.Equal(DataGridViewAutoSizeColumnsMode.ColumnHeader, l_dgv.p_dgv_daten.AutoSizeColumnsMode);
                // In ColumnHeader mode the width follows the header text "NAME" only, so it is
                // narrower than the width fitted to the long text.
                Assert.True(l_name.Width < l_breite_auto);

                // Lifting the automatic width keeps the widths the columns have now.
                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 1, -1);
                p_v_menue_klicken("Alle");
                p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 1, -1);
                p_v_menue_klicken("Auto Spaltenbreite aufheben");
                Assert.Equal(DataGridViewAutoSizeColumnsMode.None, l_dgv.p_dgv_daten.AutoSizeColumnsMode);
                // AllCells is set again first, so when the mode becomes None the column keeps the
                // width AllCells computed.
                Assert.Equal(l_breite_auto, l_name.Width);

                // the row header's menu from a right click on it, as the mouse gives it (Mono selected the row by it)
                int[] l_hoehen_vorher = l_dgv.p_dgv_daten.Rows.Cast<DataGridViewRow>().Select(r => r.Height).ToArray();
                pr_v_zeilenkopf_rechtsklick(l_dgv.p_dgv_daten, 1);
                p_v_menue_klicken("Alle");
                Assert.Equal(DataGridViewAutoSizeRowsMode.AllCells, l_dgv.p_dgv_daten.AutoSizeRowsMode);
                int[] l_hoehen = l_dgv.p_dgv_daten.Rows.Cast<DataGridViewRow>().Select(r => r.Height).ToArray();
                // Compares whole arrays, so this passes when at least one row's height changed
                // under AllCells.
                Assert.NotEqual(l_hoehen_vorher, l_hoehen);

                pr_v_zeilenkopf_rechtsklick(l_dgv.p_dgv_daten, 0);
                p_v_menue_klicken("Zeilenkopf");
                Assert.Equal(DataGridViewAutoSizeRowsMode.AllHeaders, l_dgv.p_dgv_daten.AutoSizeRowsMode);

                pr_v_zeilenkopf_rechtsklick(l_dgv.p_dgv_daten, 0);
                p_v_menue_klicken("Alle");
                pr_v_zeilenkopf_rechtsklick(l_dgv.p_dgv_daten, 0);
                p_v_menue_klicken("Auto Zeilenhöhe aufheben");
                Assert.Equal(DataGridViewAutoSizeRowsMode.None, l_dgv.p_dgv_daten.AutoSizeRowsMode);
                // Lifting the automatic row height keeps the heights AllCells produced, row by
                // row.
                Assert.Equal(l_hoehen, l_dgv.p_dgv_daten.Rows.Cast<DataGridViewRow>().Select(r => r.Height).ToArray());
                l_dgv.Close();
            });
        }

        [Fact]
        public void spaltennummerierung_vertauschen_einfuegen_abbrechen_und_ok_setzt_die_positionen()
        {
            // Declared outside the lambda so the file can still be queried after the program run
            // ends.
            string l_db = null;
            string l_ini = pr_f_ini("dgv_nr", pr_tabelle_sql, "INSERT INTO T_SP VALUES (1, 'eins', NULL, NULL)");
            l_db = pr_f_datei("dgv_nr");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = p_f_dgv_oeffnen("T_SP", "Spalten anzeigen ...");
                DataGridView l_grid = l_dgv.p_dgv_daten;
                // Sorts grid rows by the number in their ColumnOrdinal cell and joins their
                // ColumnName cells. The result is the order the numbering says, whatever order the
                // rows sit in.
                Func<string> l_reihenfolge = () => string.Join(",", Enumerable.Range(0, l_grid.Rows.Count)
                    .OrderBy(r => Convert.ToInt32(l_grid["ColumnOrdinal", r].Value)).Select(r => l_grid["ColumnName", r].Value));
                Assert.Equal("ID,NAME,ZAHL,NOTIZ", l_reihenfolge());

                // Dropped on its own number: nothing to do, no menu.
                pr_v_nummer_ziehen(l_dgv, 1, 1);
                Assert.Null(p_f_offenes_menue());

                // Abbrechen leaves the numbering as it is.
                pr_v_nummer_ziehen(l_dgv, 1, 3);
                p_v_menue_klicken("Abbrechen");
                Assert.Null(p_f_offenes_menue());
                Assert.Equal("ID,NAME,ZAHL,NOTIZ", l_reihenfolge());
                Assert.NotEqual("Übernehmen", l_dgv.p_btn_ok.Text);

                // Row 0 (ID, number 0) dropped on row 2 (ZAHL, number 2). Vertauschen swaps the
                // two numbers and gives ZAHL,NAME,ID,NOTIZ. It also turns the OK button into
                // Übernehmen.
                pr_v_nummer_ziehen(l_dgv, 0, 2);
                p_v_menue_klicken("Vertauschen");
                Assert.Equal("ZAHL,NAME,ID,NOTIZ", l_reihenfolge());
                Assert.Equal("Übernehmen", l_dgv.p_btn_ok.Text);

                // After Einfügen, NOTIZ comes first and ZAHL, NAME, ID keep their order from
                // before, each one place later.
                pr_v_nummer_ziehen(l_dgv, 3, 0);
                p_v_menue_klicken("Einfügen");
                Assert.Equal("NOTIZ,ZAHL,NAME,ID", l_reihenfolge());

                // OK writes the numbering to the table. The message checked below is the window's
                // text after the write.
                l_dgv.p_btn_ok.PerformClick();
                Application.DoEvents();
                Assert.Equal("Daten erfolgreich in die Datenbank geschrieben.", l_dgv.p_meldung);
                l_dgv.Close();
            });

            // RDB$RELATION_FIELDS holds each field's stored position. TRIM removes the blank
            // padding of the system table's name column, so the names compare equal.
            DataTable l_felder = test_basis.p_f_abfrage(l_db, "SELECT TRIM(RDB$FIELD_NAME) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = 'T_SP' ORDER BY RDB$FIELD_POSITION");
            Assert.Equal(new[] { "NOTIZ", "ZAHL", "NAME", "ID" }, l_felder.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // The row written before the reordering still reads back the same under the new column
            // positions.
            Assert.Equal("eins", test_basis.p_f_wert(l_db, "SELECT NAME FROM T_SP WHERE ID = 1"));
        }

        [Fact]
        public void meldungen_zeigt_die_meldungen_des_fensters_neueste_zuerst()
        {
            // The table has no rows. The "Spalten anzeigen" grid still lists its four columns.
            string l_ini = pr_f_ini("dgv_meld", pr_tabelle_sql);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = p_f_dgv_oeffnen("T_SP", "Spalten anzeigen ...");
                // A Vertauschen makes a change, which gives the message list an entry to show.
                pr_v_nummer_ziehen(l_dgv, 0, 1);
                p_v_menue_klicken("Vertauschen");
                Label l_label = test_basis.p_f_control<Label>(l_dgv, "lbl_meldung");

                // A left click opens no menu.
                p_v_methode(l_label, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Null(p_f_offenes_menue());

                // Emptied so that entry 0 is the text the Meldungen dialog reports.
                test_basis.p_liste_meldungen.Clear();
                p_v_methode(l_label, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                p_v_menue_klicken("Meldungen ...");
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Count > 0, 10));
                // Splits on both line endings and drops empty lines. The first line is the newest
                // message and the last is the record count, 4 here, one per column row.
                string[] l_zeilen = test_basis.p_liste_meldungen[0].Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal("Datensätze wurden geändert.", l_zeilen[0]);
                Assert.Equal("Datensätze : 4", l_zeilen.Last());
                l_dgv.Close();
            });
        }

        [Fact]
        public void spalten_anzeigen_richtet_das_fenster_ein_wenn_die_gespeicherte_erste_zelle_nicht_mehr_im_grid_liegt()
        {
            string l_ini = pr_f_ini("dgv_erste_zelle", pr_tabelle_sql);
            // written by an earlier run of the program, when the table had more than 25 columns and the list was scrolled down
            System.IO.File.AppendAllText(l_ini, test_basis.p_server + ":" + pr_f_datei("dgv_erste_zelle") + "|T_SP|DgvSpaltenErsteZelle=0;25" + Environment.NewLine);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = p_f_dgv_oeffnen("T_SP", "Spalten anzeigen ...");
                // Four rows shows the grid was filled even though row 25 does not exist.
                Assert.Equal(4, l_dgv.p_dgv_daten.Rows.Count);
                // the window is set up to its end: the column mode's info button shows
                Assert.True(test_basis.p_f_control<Button>(l_dgv, "btn_info").Visible);
                l_dgv.Close();
            });
        }

        #region Hilfen
        /// <summary>The grid's column names in display order.</summary>
        private static string[] pr_f_angezeigt(DataGridView l_grid)
        {
            // DisplayIndex is the on-screen position, which can differ from the column's Index
            // after moving.
            return l_grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray();
        }

        private static string pr_f_datei(string l_name)
        {
            return System.IO.Path.Combine(test_basis.p_ordner, l_name + ".fdb");
        }

        private static string pr_f_ini(string l_name, params string[] l_sql)
        {
            // Creates the database from the SQL, then writes an ini that registers it, and returns
            // the ini's path.
            return test_basis.p_f_ini_schreiben(l_name, test_basis.p_f_datenbank_anlegen(l_name, l_sql));
        }

        /// <summary>Opens the (only) registered database and the table's grid through its tree menu.</summary>
        internal static frm_dgv p_f_dgv_oeffnen(string l_tabelle, string l_menue)
        {
            // Index 0 is used because each test's ini registers exactly one database.
            cls_fb_datenbank l_fb_db = cls_statics.p_eigenschaften.p_fb_datenbanken[0];
            Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_fb_db));
            // The database window opens asynchronously after the connection. The tree is only
            // usable once the window is visible.
            Assert.True(test_basis.p_f_warten_bis(() => l_fb_db.p_frm_datenbank != null && l_fb_db.p_frm_datenbank.Visible));
            frm_datenbank l_frm_db = l_fb_db.p_frm_datenbank;
            // Searches the whole tree, nested nodes included, for a user table node with that
            // text. First throws if there is none.
            l_frm_db.p_trv_db_objekte.SelectedNode = pr_f_knoten(l_frm_db.p_trv_db_objekte.Nodes).First(n => n.Tag is cls_fb_user_tabelle && n.Text == l_tabelle);
            // The user table menu is built directly for the window and shown at a fixed point, so
            // p_f_offenes_menue can find it.
            ContextMenuStrip l_cms = cls_menue_kontext.p_f_cms_generieren(l_frm_db, pc_enum.cms_typ.user_tabelle);
            l_cms.Show(l_frm_db, new System.Drawing.Point(20, 20));
            p_v_menue_klicken(l_menue);
            frm_dgv l_dgv = null;
            // The predicate stores the found window in l_dgv as a side effect. The wait ends on
            // the first visible frm_dgv.
            Assert.True(test_basis.p_f_warten_bis(() => (l_dgv = Application.OpenForms.OfType<frm_dgv>().FirstOrDefault(f => f.Visible)) != null, 20));
            return l_dgv;
        }

        /// <summary>
        /// Depth-first, each node before its children, recursing through every level.
        /// </summary>
        private static IEnumerable<TreeNode> pr_f_knoten(TreeNodeCollection l_nodes)
        {
            foreach (TreeNode l_tn in l_nodes)
            {
                yield return l_tn;
                foreach (TreeNode l_unter in pr_f_knoten(l_tn.Nodes)) yield return l_unter;
            }
        }

        /// <summary>Spalten Sichtbarkeit ... from the column header's right-click menu; the dialog once it shows.</summary>
        private static frm_dgv_spalten_sichtbarkeit pr_f_sichtbarkeit_oeffnen(frm_dgv l_dgv)
        {
            p_v_rechtsklick(l_dgv.p_dgv_daten, "OnColumnHeaderMouseClick", 1, -1);
            p_v_menue_klicken("Spalten Sichtbarkeit ...");
            frm_dgv_spalten_sichtbarkeit l_dialog = null;
            Assert.True(test_basis.p_f_warten_bis(() => (l_dialog = Application.OpenForms.OfType<frm_dgv_spalten_sichtbarkeit>().FirstOrDefault(f => f.Visible)) != null, 10));
            return l_dialog;
        }

        /// <summary>Raises the grid's mouse event (OnCellMouseUp, OnColumnHeaderMouseClick ...) as a right-click would.</summary>
        internal static void p_v_rechtsklick(DataGridView l_grid, string l_methode, int l_spalte, int l_zeile, int l_klicks = 1, MouseButtons l_taste = MouseButtons.Right)
        {
            // Row -1 addresses the column header, and column -1 the row header. The click sits 5
            // pixels into the cell.
            p_v_methode(l_grid, l_methode, new DataGridViewCellMouseEventArgs(l_spalte, l_zeile, 5, 5, new MouseEventArgs(l_taste, l_klicks, 5, 5, 0)));
        }

        /// <summary>A right click on the header of the row, through the grid's own mouse handling.</summary>
        private static void pr_v_zeilenkopf_rechtsklick(DataGridView l_grid, int l_zeile)
        {
            // x is half the row header width, so the point falls inside the row header of that
            // row, at its vertical middle.
            System.Drawing.Rectangle l_rechteck = l_grid.GetRowDisplayRectangle(l_zeile, false);
            objektbaum_hilfe.p_v_maus(l_grid, MouseButtons.Right, l_grid.RowHeadersWidth / 2, l_rechteck.Y + l_rechteck.Height / 2);
        }

        internal static void p_v_methode(Control l_control, string l_methode, EventArgs l_args)
        {
            // The lookup uses the argument's runtime type, so the handler must be declared with
            // exactly that parameter type.
            MethodInfo l_info = l_control.GetType().GetMethod(l_methode, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { l_args.GetType() }, null);
            l_info.Invoke(l_control, new object[] { l_args });
            Application.DoEvents();
        }

        /// <summary>Right mouse button down on one column number and up on another, as the user drags it.</summary>
        private static void pr_v_nummer_ziehen(frm_dgv l_dgv, int l_von, int l_nach)
        {
            // The number column is found by name, because its index depends on the grid's column
            // layout.
            int l_spalte = l_dgv.p_dgv_daten.Columns["ColumnOrdinal"].Index;
            // Button down on the source row and up on the target row. The grid's handlers compare
            // the two rows to decide whether a menu opens.
            p_v_rechtsklick(l_dgv.p_dgv_daten, "OnCellMouseDown", l_spalte, l_von);
            p_v_rechtsklick(l_dgv.p_dgv_daten, "OnCellMouseUp", l_spalte, l_nach);
        }

        /// <summary>The context menu on screen (Mono keeps every tool strip in ToolStripManager), or null.</summary>
        internal static ContextMenuStrip p_f_offenes_menue()
        {
            // The private static field holds weak references to the tool strips. ToList takes a
            // snapshot before it is walked.
            var l_liste = (System.Collections.IEnumerable)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            ContextMenuStrip l_cms = null;
            foreach (WeakReference l_ref in l_liste.Cast<WeakReference>().ToList())
            {
                // Skips strips that are collected, hidden or disposed, or whose source control is
                // disposed. If several match, the last one wins.
                if (l_ref.Target is ContextMenuStrip l_strip && l_strip.Visible && !l_strip.IsDisposed && l_strip.SourceControl?.IsDisposed != true) l_cms = l_strip;
            }
            return l_cms;
        }

        internal static ToolStripMenuItem p_f_menue_eintrag(string l_text)
        {
            ContextMenuStrip l_cms = p_f_offenes_menue();
            Assert.True(l_cms != null, "Kein Kontextmenü offen für '" + l_text + "'");
            // Only top-level menu items are searched. First throws when no item has that text.
            return l_cms.Items.OfType<ToolStripMenuItem>().First(i => i.Text == l_text);
        }

        /// <summary>Clicks the item of the open context menu (which must be enabled).</summary>
        internal static void p_v_menue_klicken(string l_text)
        {
            // The menu is kept so it can be closed if the click left it showing.
            ContextMenuStrip l_cms = p_f_offenes_menue();
            ToolStripMenuItem l_tsmi = p_f_menue_eintrag(l_text);
            Assert.True(l_tsmi.Enabled, l_text + " ist nicht aktiv");
            l_tsmi.PerformClick();
            // A click can leave the menu visible. Closing it keeps it from answering the next
            // lookup.
            if (l_cms.Visible) l_cms.Close();
            Application.DoEvents();
        }
        #endregion
    }
}
