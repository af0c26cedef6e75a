/*
 * Tests of the data grid window that run each job as a user would. A test creates its own database
 * with pr_f_ini and runs its steps inside test_basis.p_v_im_programm. It opens the table's grid
 * with pr_f_daten_anzeigen, selects or types cells, and clicks context menu items built the way a
 * right click builds them. Most tests press OK and close the grid, then read the table back
 * through a separate connection with pr_f_zeilen. The tests share state held by test_basis: the
 * recorded messages (p_liste_meldungen), the answer given to message boxes (p_msgbox_antwort),
 * handlers registered for forms that will appear, and the system clipboard.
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
    /// The jobs of the data grid window (frm_dgv) that Daten anzeigen opens: editing and OK, the filters,
    /// count and sum, copy / paste / delete of cells, deleting rows. Each test makes its own database,
    /// opens it behind the Lite gate and runs the job through the grid's own context menu
    /// (cls_menue_kontext, as the right click builds it) or its buttons.
    /// </summary>
    public class dgv_daten_tests
    {
        /// <summary>
        /// Tests match this with StartsWith, so only the start of the warning shown by OK on an
        /// empty table has to agree.
        /// </summary>
        private const string pr_warnung_leer = "Das Übernehmen von Änderungen wenn die Tabelle leer ist";
        /// <summary>
        /// Most tests use this table: the primary key on ID lets OK write changes back, unlike
        /// table T2 in the test without a key.
        /// </summary>
        private const string pr_tabelle_mit_pk = "CREATE TABLE T1 (ID INTEGER NOT NULL, NAME VARCHAR(20), ZAHL INTEGER, CONSTRAINT PK_T1 PRIMARY KEY (ID))";

        /// <summary>Opens the database (once) and the table's data grid as Daten anzeigen does; returns the grid window.</summary>
        private static frm_dgv pr_f_daten_anzeigen(string l_tabelle)
        {
            // Uses the first configured database and opens its connection only if its window is
            // missing or disposed, so a second call in the same test reuses the open window, as
            // the corner test does.
            cls_fb_datenbank l_fb_db = cls_statics.p_eigenschaften.p_fb_datenbanken.First();
            if (l_fb_db.p_frm_datenbank == null || l_fb_db.p_frm_datenbank.IsDisposed) Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_fb_db));
            cls_fb_user_tabelle l_tab = l_fb_db.p_fb_user_tabellen.p_f_item(l_tabelle);
            // Opens the grid through the same menu code as Daten anzeigen, with the database
            // window as owner.
            Assert.True(cls_menue_code.p_f_fb_tabelle_daten_anzeigen_v2(l_tab, l_fb_db.p_frm_datenbank));
            // Polls until the table's grid window exists and is visible, with 10 as the limit
            // handed to p_f_warten_bis.
            Assert.True(test_basis.p_f_warten_bis(() => l_tab.p_frm_dgv_daten != null && l_tab.p_frm_dgv_daten.Visible, 10));
            return l_tab.p_frm_dgv_daten;
        }

        /// <summary>The grid's context menu of this kind as the right click builds and opens it; returns the item NAME.</summary>
        private static ToolStripItem pr_f_menue_eintrag(frm_dgv l_frm, pc_enum.cms_typ l_typ, string l_name)
        {
            // A new menu is built on every call, so the enabled state of each item reflects the
            // selection and current cell at that moment.
            ContextMenuStrip l_cms = cls_menue_kontext.p_f_cms_generieren(l_frm, l_typ);
            // Showing the menu over the grid and pumping messages lets whatever runs when it opens
            // finish before the item is read, as it would on a real right click.
            l_cms.Show(l_frm.p_dgv_daten, new System.Drawing.Point(20, 20));
            Application.DoEvents();
            // Looks in the top level first and then in the first submenu that holds the name;
            // First throws if no item has that name, which fails the test.
            ToolStripItem l_item = l_cms.Items[l_name] ?? l_cms.Items.OfType<ToolStripMenuItem>().Select(i => i.DropDownItems[l_name]).First(i => i != null);
            // Closing the menu does not dispose the item, so the caller can still read Enabled or
            // call PerformClick afterwards.
            l_cms.Close();
            return l_item;
        }

        /// <summary>Clicks the item NAME of the grid's context menu (it must be enabled, as for the user).</summary>
        private static void pr_v_menue(frm_dgv l_frm, pc_enum.cms_typ l_typ, string l_name)
        {
            ToolStripItem l_item = pr_f_menue_eintrag(l_frm, l_typ, l_name);
            // ToolStripItem.PerformClick does nothing on a disabled item, so without this check a
            // disabled entry would pass silently.
            Assert.True(l_item.Enabled, l_name + " ist nicht freigegeben: " + l_item.Text);
            l_item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Clicks one of the Funktionen (count / sum) and returns the text of the message it shows.</summary>
        private static string pr_f_funktion(frm_dgv l_frm, string l_name)
        {
            string l_meldung = null;
            // The handler is registered before the click because the message box opens while the
            // click is still running; it saves the text and then presses OK so the click can
            // return.
            test_basis.p_v_bei_form<frm_anfrage>(a => { l_meldung = a.p_meldung; test_basis.p_f_control<Button>(a, "btn_ja_ok").PerformClick(); });
            pr_v_menue(l_frm, pc_enum.cms_typ.dgv_daten_alle, l_name);
            Assert.NotNull(l_meldung);
            // Line breaks become single spaces so the tests can compare against one-line expected
            // strings.
            return l_meldung.Replace(Environment.NewLine, " ");
        }

        /// <summary>Selects the cells of these columns in these rows (grid row indexes), the first one current.</summary>
        private static void pr_v_zellen_waehlen(frm_dgv l_frm, string[] l_spalten, params int[] l_zeilen)
        {
            DataGridView l_dgv = l_frm.p_dgv_daten;
            // Setting CurrentCell also selects that cell, so the old selection is cleared first
            // and only the requested cells remain selected.
            l_dgv.ClearSelection();
            l_dgv.CurrentCell = l_dgv.Rows[l_zeilen[0]].Cells[l_spalten[0]];
            // Selects every combination of row and column; for example, NAME and ZAHL in the rows
            // of IDs 1 and 2 gives four selected cells.
            foreach (int l_z in l_zeilen) foreach (string l_s in l_spalten) l_dgv.Rows[l_z].Cells[l_s].Selected = true;
        }

        /// <summary>Types a value into a cell as the user does (select, edit, leave).</summary>
        private static void pr_v_zelle_eingeben(frm_dgv l_frm, int l_zeile, string l_spalte, string l_text)
        {
            DataGridView l_dgv = l_frm.p_dgv_daten;
            l_dgv.CurrentCell = l_dgv.Rows[l_zeile].Cells[l_spalte];
            // BeginEdit(true) selects the cell's text, so the new text replaces the old value
            // instead of being added to it.
            Assert.True(l_dgv.BeginEdit(true));
            l_dgv.EditingControl.Text = l_text;
            // Marking the cell dirty makes EndEdit commit the edit to the grid's data, which is
            // what OK later writes to the table.
            l_dgv.NotifyCurrentCellDirty(true);
            Assert.True(l_dgv.EndEdit());
            Application.DoEvents();
        }

        /// <summary>Clicks a control as the mouse does (its OnClick).</summary>
        private static void pr_v_anklicken(Control l_control)
        {
            // OnClick is protected, so reflection calls it. The call is virtual, so a CheckBox's
            // own override toggles it the way a mouse click does, which CheckBox has no public
            // method for.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Grid row index of the row with this ID.</summary>
        private static int pr_f_zeile(frm_dgv l_frm, int l_id)
        {
            // IDs are compared as text so the lookup works whatever numeric type the cell holds.
            // Grid indexes shift after filtering, deleting or adding rows, so callers look the row
            // up again before each use.
            return l_frm.p_dgv_daten.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["ID"].Value) == l_id.ToString()).Index;
        }

        /// <summary>IDs of the rows the grid shows.</summary>
        private static int[] pr_f_angezeigte_ids(frm_dgv l_frm)
        {
            // Sorted, so the comparisons do not depend on the order the grid shows.
            return l_frm.p_dgv_daten.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["ID"].Value)).OrderBy(i => i).ToArray();
        }

        /// <summary>Rows of the table as "ID;NAME;ZAHL" (NULL as empty), read with a connection of its own.</summary>
        private static string[] pr_f_zeilen(string l_db, string l_sql)
        {
            // Convert.ToString turns DBNull into an empty string, so a row with ID 2, NAME NULL
            // and ZAHL 20 reads as "2;;20".
            return test_basis.p_f_abfrage(l_db, l_sql).Rows.Cast<DataRow>().Select(r => string.Join(";", r.ItemArray.Select(Convert.ToString))).ToArray();
        }

        /// <summary>
        /// Creates a database named l_name from the given statements and writes an ini for it; the
        /// value returned is what each test passes to p_v_im_programm.
        /// </summary>
        private static string pr_f_ini(string l_name, params string[] l_sql)
        {
            return test_basis.p_f_ini_schreiben(l_name, test_basis.p_f_datenbank_anlegen(l_name, l_sql));
        }

        /// <summary>
        /// Builds the file path from the same name given to pr_f_ini; the tests use it to read the
        /// table back after the program steps have finished.
        /// </summary>
        private static string pr_f_db(string l_name)
        {
            return System.IO.Path.Combine(test_basis.p_ordner, l_name + ".fdb");
        }


        /// <summary>
        /// Changed, deleted and newly added rows are all written by one OK.
        /// </summary>
        [Fact]
        public void ok_schreibt_geaenderte_neue_und_geloeschte_zeilen()
        {
            string l_ini = pr_f_ini("dgv_ok", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'eins', 10)", "INSERT INTO T1 VALUES (2, NULL, 20)", "INSERT INTO T1 VALUES (3, 'drei', NULL)");
            // The callback runs inside the program; the final read of the database happens only
            // after it has returned.
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                pr_v_zelle_eingeben(l_dgv, pr_f_zeile(l_dgv, 2), "NAME", "zwei");
                pr_v_zelle_eingeben(l_dgv, pr_f_zeile(l_dgv, 1), "ZAHL", "11");

                l_dgv.p_dgv_daten.ClearSelection();
                l_dgv.p_dgv_daten.Rows[pr_f_zeile(l_dgv, 3)].Selected = true;
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_row_header, "Datensätze löschen");
                // Deleting rows asks for confirmation; the question is recorded in
                // p_liste_meldungen, and the row leaves the grid now but stays in the database
                // until OK.
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Sind Sie sicher, dass Sie diese Datensätze löschen wollen?"));
                Assert.Equal(new[] { 1, 2 }, pr_f_angezeigte_ids(l_dgv));

                // a new row for editing, as Datensätze anlegen (zur Bearbeitung) adds it: its key is the next number
                Assert.True(cls_code_datensatz.p_f_fb_datensaetze_anlegen_zur_bearbeitung(l_dgv.p_fb_tabelle_basis, 1));
                pr_v_zelle_eingeben(l_dgv, pr_f_zeile(l_dgv, 4), "NAME", "vier");

                Assert.True(l_dgv.p_btn_ok.Visible);
                l_dgv.p_btn_ok.PerformClick();
                Assert.Equal("Tabelle wurde aktualisiert.", l_dgv.p_meldung);
                // rows are shown: OK does not warn of an empty table
                Assert.DoesNotContain(test_basis.p_liste_meldungen, m => m.StartsWith(pr_warnung_leer));
                // After OK the grid shows the rows as written: row 3 is gone and row 4 has been
                // added.
                Assert.Equal(new[] { 1, 2, 4 }, pr_f_angezeigte_ids(l_dgv));
                l_dgv.Close();
            });
            // Trace: row 1 has ZAHL changed to 11, row 2 has NAME changed to zwei, row 3 is
            // deleted, and row 4 has only NAME vier, so its ZAHL is NULL and reads as empty.
            Assert.Equal(new[] { "1;eins;11", "2;zwei;20", "4;vier;" }, pr_f_zeilen(pr_f_db("dgv_ok"), "SELECT ID, NAME, ZAHL FROM T1 ORDER BY ID"));
        }

        /// <summary>
        /// Without a primary key, OK must leave the table unchanged.
        /// </summary>
        [Fact]
        public void ok_schreibt_nichts_in_eine_tabelle_ohne_primary_key()
        {
            string l_ini = pr_f_ini("dgv_ohne_pk", "CREATE TABLE T2 (ID INTEGER, NAME VARCHAR(20))",
                "INSERT INTO T2 VALUES (1, 'a')", "INSERT INTO T2 VALUES (2, NULL)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T2");
                // The missing key is already reported when the grid opens.
                Assert.Contains("Die Tabelle verfügt über keinen PRIMARY_KEY.", test_basis.p_liste_meldungen);
                pr_v_zelle_eingeben(l_dgv, pr_f_zeile(l_dgv, 2), "NAME", "b");
                l_dgv.p_btn_ok.PerformClick();
                Assert.NotEqual("Tabelle wurde aktualisiert.", l_dgv.p_meldung);
                l_dgv.Close();
            });
            // Row 2 still has NAME NULL, so the edit to "b" was not written.
            Assert.Equal(new[] { "1;a", "2;" }, pr_f_zeilen(pr_f_db("dgv_ohne_pk"), "SELECT ID, NAME FROM T2 ORDER BY ID"));
        }

        /// <summary>
        /// The text is written exactly as typed, including its non-ASCII apostrophe.
        /// </summary>
        [Fact]
        public void ok_schreibt_einen_typografischen_apostroph_wie_eingegeben()
        {
            string l_ini = pr_f_ini("dgv_apostroph", pr_tabelle_mit_pk, "INSERT INTO T1 VALUES (1, 'eins', 10)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                pr_v_zelle_eingeben(l_dgv, pr_f_zeile(l_dgv, 1), "NAME", "Peter’s");
                l_dgv.p_btn_ok.PerformClick();
                Assert.Equal("Tabelle wurde aktualisiert.", l_dgv.p_meldung);
                l_dgv.Close();
            });
            // The expected value contains the same apostrophe character, so any replacement of it
            // would make this comparison fail.
            Assert.Equal(new[] { "1;Peter’s;10" }, pr_f_zeilen(pr_f_db("dgv_apostroph"), "SELECT ID, NAME, ZAHL FROM T1 ORDER BY ID"));
        }

        [Fact]
        public void filtern_ist_null_nicht_null_gleich_ungleich_enthaelt_und_in_der_filterzeile()
        {
            string l_ini = pr_f_ini("dgv_filter", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'Apfel', 10)", "INSERT INTO T1 VALUES (2, NULL, 20)", "INSERT INTO T1 VALUES (3, 'apfel', 10)",
                "INSERT INTO T1 VALUES (4, 'Birne', NULL)", "INSERT INTO T1 VALUES (5, 'Apfelsaft', 30)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // Each case gives the column, the ID of the row whose cell is selected, the menu
                // item to click, and the IDs expected afterwards.
                var l_faelle = new List<Tuple<string, int, string, int[]>>
                {
                    Tuple.Create("NAME", 2, "Ist Null", new[] { 2 }),
                    Tuple.Create("NAME", 2, "Ist nicht Null", new[] { 1, 3, 4, 5 }),
                    Tuple.Create("NAME", 1, "Ist gleich", new[] { 1 }),
                    Tuple.Create("NAME", 1, "Ist ungleich", new[] { 3, 4, 5 }),
                    Tuple.Create("NAME", 1, "Enthält", new[] { 1, 5 }),
                    Tuple.Create("ZAHL", 1, "Ist gleich", new[] { 1, 3 }),
                    Tuple.Create("ZAHL", 1, "Ist ungleich", new[] { 2, 5 }),
                };
                // Trace: NAME Apfel with Ist gleich keeps only row 1, because apfel in row 3
                // differs in case. Ist ungleich keeps 3, 4 and 5, leaving out row 2 whose NAME is
                // NULL. Enthält keeps 1 and 5. ZAHL 10 with Ist ungleich keeps 2 and 5, leaving
                // out row 4 whose ZAHL is NULL.
                foreach (var l_fall in l_faelle)
                {
                    pr_v_zellen_waehlen(l_dgv, new[] { l_fall.Item1 }, pr_f_zeile(l_dgv, l_fall.Item2));
                    pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, l_fall.Item3);
                    // A filter item switches the filter checkbox on.
                    Assert.True(l_dgv.p_cb_filtern.Checked, l_fall.ToString());
                    Assert.Equal(string.Join(",", l_fall.Item4), string.Join(",", pr_f_angezeigte_ids(l_dgv)));
                    // The info label counts only the rows left after filtering.
                    Assert.Equal("Datensätze : " + l_fall.Item4.Length, test_basis.p_f_control<Label>(l_dgv, "lbl_infos").Text);
                    // Switching the filter off must bring back all five rows before the next case
                    // starts.
                    l_dgv.p_cb_filtern.Checked = false;
                    Assert.Equal(5, l_dgv.p_dgv_daten.Rows.Count);
                }

                // typed into the filter row: a text filters by "contains"
                l_dgv.p_cb_filtern.Checked = true;
                // All of Apfel, apfel and Apfelsaft contain "pfel", so rows 1, 3 and 5 remain.
                pr_v_filter_eingeben(l_dgv, "NAME", "pfel");
                Assert.Equal(new[] { 1, 3, 5 }, pr_f_angezeigte_ids(l_dgv));
                l_dgv.p_cb_filtern.Checked = false;
                Assert.Equal(5, l_dgv.p_dgv_daten.Rows.Count);
                l_dgv.Close();
            });
        }

        /// <summary>Types a value into the filter row's cell of this column as the user does (the key up filters).</summary>
        private static void pr_v_filter_eingeben(frm_dgv l_frm, string l_spalte, string l_text)
        {
            // The filter row is row 0 of the separate filter grid, which has the same column names
            // as the data grid.
            DataGridView l_filter = l_frm.p_dgv_filter;
            l_filter.CurrentCell = l_filter.Rows[0].Cells[l_spalte];
            // A second call can find the filter grid still editing, because nothing here ends the
            // edit; calling BeginEdit again is then skipped.
            if (!l_filter.IsCurrentCellInEditMode) Assert.True(l_filter.BeginEdit(true));
            l_filter.EditingControl.Text = l_text;
            // The filter reacts to key up, so KeyUp is raised on the editing control through
            // reflection; the key itself (A) stands for any typed letter.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_filter.EditingControl, new object[] { new KeyEventArgs(Keys.A) });
            Application.DoEvents();
        }

        /// <summary>A number and a boolean typed into the filter row beside a filter on another column: each adds its condition, "n" finds the empty ones.</summary>
        [Fact]
        public void filterzeile_zahl_und_wahrheitswert_neben_einem_anderen_filter()
        {
            string l_ini = pr_f_ini("dgv_filter_zahl", "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20), ZAHL INTEGER, AKTIV BOOLEAN)",
                "INSERT INTO T1 VALUES (1, 'Apfel', 10, TRUE)", "INSERT INTO T1 VALUES (2, 'Apfelsaft', 10, NULL)",
                "INSERT INTO T1 VALUES (3, 'Birne', 10, NULL)", "INSERT INTO T1 VALUES (4, 'Apfel', 20, NULL)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // Enthält on NAME Apfel keeps rows 1, 2 and 4. The ZAHL 10 filter then removes row
                // 4. The AKTIV n filter then removes row 1, whose value is TRUE, and leaves only
                // row 2, whose AKTIV is NULL.
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Enthält");
                Assert.Equal(new[] { 1, 2, 4 }, pr_f_angezeigte_ids(l_dgv));
                pr_v_filter_eingeben(l_dgv, "ZAHL", "10");
                Assert.Equal(new[] { 1, 2 }, pr_f_angezeigte_ids(l_dgv));
                pr_v_filter_eingeben(l_dgv, "AKTIV", "n");
                Assert.Equal(new[] { 2 }, pr_f_angezeigte_ids(l_dgv));
                // Combining the filters must not show any message.
                Assert.Empty(test_basis.p_liste_meldungen);
                l_dgv.Close();
            });
        }

        /// <summary>Ist gleich and Enthält on a text with an apostrophe: the filter keeps the value quoted and finds its row.</summary>
        [Fact]
        public void filtern_auf_text_mit_hochkomma()
        {
            // The doubled quote in the SQL statement stores the name with a single apostrophe.
            string l_ini = pr_f_ini("dgv_filter_hk", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'O''Brien', 10)", "INSERT INTO T1 VALUES (2, 'Meier', 20)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                foreach (string l_funktion in new[] { "Ist gleich", "Enthält" })
                {
                    pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
                    // Both items must find row 1 alone; the filter is switched off after each one
                    // so the next starts from all rows.
                    pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, l_funktion);
                    Assert.Equal(new[] { 1 }, pr_f_angezeigte_ids(l_dgv));
                    l_dgv.p_cb_filtern.Checked = false;
                }
                l_dgv.Close();
            });
        }

        [Fact]
        public void gross_kleinschreibung_und_filter_auf_leerer_zelle()
        {
            string l_ini = pr_f_ini("dgv_filter_gk", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'Apfel', 10)", "INSERT INTO T1 VALUES (2, NULL, 20)", "INSERT INTO T1 VALUES (3, 'apfel', 10)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // an empty cell has no value to compare: the menu offers only Ist Null / Ist nicht Null
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 2));
                // The items that compare with the cell's value are disabled while the current cell
                // is NULL.
                Assert.False(pr_f_menue_eintrag(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Ist gleich").Enabled);
                Assert.False(pr_f_menue_eintrag(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Enthält").Enabled);
                Assert.True(pr_f_menue_eintrag(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Ist Null").Enabled);

                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Ist gleich");
                CheckBox l_gk = test_basis.p_f_control<CheckBox>(l_dgv, "cb_gross_kleinschreibung");
                // Ist gleich leaves the case option checked, so apfel in row 3 is not a match.
                Assert.True(l_gk.Checked);
                Assert.Equal(new[] { 1 }, pr_f_angezeigte_ids(l_dgv));
                // Unchecking the case option refilters at once: row 3 is added and the label
                // counts 2.
                l_gk.Checked = false;
                Assert.Equal(new[] { 1, 3 }, pr_f_angezeigte_ids(l_dgv));
                Assert.Equal("Datensätze : 2", test_basis.p_f_control<Label>(l_dgv, "lbl_infos").Text);
                l_dgv.Close();
            });
        }

        /// <summary>
        /// Counts and sums over the shown rows and over the selected cells.
        /// </summary>
        [Fact]
        public void anzahl_und_summe_der_angezeigten_und_selektierten()
        {
            string l_ini = pr_f_ini("dgv_summe", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'a', 10)", "INSERT INTO T1 VALUES (2, 'b', NULL)", "INSERT INTO T1 VALUES (3, 'c', 25)",
                "INSERT INTO T1 VALUES (4, NULL, 100)", "INSERT INTO T1 VALUES (5, 'e', 7)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // shown = the rows left by the filter (NAME not NULL): 1, 2, 3, 5
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
                // Filters on NAME not NULL, which hides row 4 and with it its ZAHL of 100.
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Ist nicht Null");
                // Selects ZAHL in rows 2 and 3; row 2's value is NULL and row 3's is 25, and ZAHL
                // becomes the current column.
                pr_v_zellen_waehlen(l_dgv, new[] { "ZAHL" }, pr_f_zeile(l_dgv, 2), pr_f_zeile(l_dgv, 3));

                // Trace: four rows are shown, and their ZAHL values 10 + NULL + 25 + 7 sum to 42.
                // The two selected cells count as 2 even though one of them is NULL, and their sum
                // is 25.
                Assert.Equal("Anzahl der angezeigten Zeilen:    4", pr_f_funktion(l_dgv, "Anzahl:  Angezeigte"));
                Assert.Equal("Summe der Werte der angezeigten Zeilen:    42", pr_f_funktion(l_dgv, "Summe:  Angezeigte"));
                Assert.Equal("Anzahl der selektierten Zellen:    2", pr_f_funktion(l_dgv, "Anzahl:  Selektierte"));
                Assert.Equal("Summe der Werte der selektierten Zellen:    25", pr_f_funktion(l_dgv, "Summe:  Selektierte"));

                // a text column has no sum: the menu offers only the counts
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
                // With the current cell in the text column NAME, the sum items are disabled and
                // the count items stay enabled.
                Assert.False(pr_f_menue_eintrag(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Summe:  Angezeigte").Enabled);
                Assert.True(pr_f_menue_eintrag(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Anzahl:  Angezeigte").Enabled);
                l_dgv.Close();
            });
        }

        [Fact]
        public void kopieren_mit_und_ohne_ueberschrift_und_einfuegen_in_andere_zeilen()
        {
            string l_ini = pr_f_ini("dgv_kopieren", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'eins', 10)", "INSERT INTO T1 VALUES (2, NULL, 20)",
                "INSERT INTO T1 VALUES (3, 'drei', 30)", "INSERT INTO T1 VALUES (4, 'vier', NULL)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME", "ZAHL" }, pr_f_zeile(l_dgv, 1), pr_f_zeile(l_dgv, 2));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Kopieren mit Überschrift");
                // The copied text starts with a tab, an empty first field in front of the column
                // names, then NAME and ZAHL.
                Assert.StartsWith("\tNAME\tZAHL", Clipboard.GetText());

                pr_v_zellen_waehlen(l_dgv, new[] { "NAME", "ZAHL" }, pr_f_zeile(l_dgv, 1), pr_f_zeile(l_dgv, 2));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Kopieren");
                Assert.Equal("Daten wurden in die Zwischenablage kopiert.", l_dgv.p_meldung);
                // A NULL NAME is copied as an empty field; TrimEnd removes whatever follows the
                // last line.
                Assert.Equal("eins\t10" + Environment.NewLine + "\t20", Clipboard.GetText().TrimEnd());

                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 3));
                // The 2 x 2 block is pasted starting at NAME of row 3, so rows 3 and 4 receive
                // eins/10 and empty/20.
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Einfügen");
                Assert.Equal("Daten wurden aus der Zwischenablage eingefügt.", l_dgv.p_meldung);
                // The paste counts as a change, so the OK button appears.
                Assert.True(l_dgv.p_btn_ok.Visible);
                l_dgv.p_btn_ok.PerformClick();
                Assert.Equal("Tabelle wurde aktualisiert.", l_dgv.p_meldung);
                l_dgv.Close();
            });
            // The empty field pasted into row 4's NAME is written as NULL, which reads back as
            // "4;;20".
            Assert.Equal(new[] { "1;eins;10", "2;;20", "3;eins;10", "4;;20" }, pr_f_zeilen(pr_f_db("dgv_kopieren"), "SELECT ID, NAME, ZAHL FROM T1 ORDER BY ID"));
        }

        [Fact]
        public void einfuegen_in_die_letzte_zeile_nimmt_was_passt_und_leere_zeit_wird_null()
        {
            string l_ini = pr_f_ini("dgv_einfuegen_ende", "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20), ZEIT TIME)",
                "INSERT INTO T1 VALUES (1, 'eins', NULL)", "INSERT INTO T1 VALUES (2, 'zwei', '10:00:00')", "INSERT INTO T1 VALUES (3, 'drei', '11:00:00')");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // Copies NAME and ZEIT of rows 1 and 2; row 1's ZEIT is NULL, so its field is
                // empty.
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME", "ZEIT" }, pr_f_zeile(l_dgv, 1), pr_f_zeile(l_dgv, 2));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Kopieren");

                // two rows copied, one row left below the current cell
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 3));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Einfügen");
                Assert.Equal("Daten wurden aus der Zwischenablage eingefügt.", l_dgv.p_meldung);
                l_dgv.p_btn_ok.PerformClick();
                Assert.Equal("Tabelle wurde aktualisiert.", l_dgv.p_meldung);
                l_dgv.Close();
            });
            // Only the first copied line fits below row 3, so row 3 becomes eins with a NULL time,
            // and row 2 keeps 10:00:00.
            Assert.Equal(new[] { "1;eins;", "2;zwei;10:00:00", "3;eins;" }, pr_f_zeilen(pr_f_db("dgv_einfuegen_ende"), "SELECT ID, NAME, ZEIT FROM T1 ORDER BY ID"));
        }

        [Fact]
        public void einfuegen_mit_optionen_ohne_ueberschrift_und_zeilenkopf()
        {
            string l_ini = pr_f_ini("dgv_einfuegen_optionen", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'a & b', 10)", "INSERT INTO T1 VALUES (2, 'zwei', 20)", "INSERT INTO T1 VALUES (3, 'drei', 30)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME", "ZAHL" }, pr_f_zeile(l_dgv, 1));
                // Copying with the header gives a header line plus one data line, each with an
                // extra first field; the preview therefore starts with 2 rows.
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Kopieren mit Überschrift");

                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 3));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Einfügen mit Optionen ...");
                frm_einfuegen l_einfuegen = Application.OpenForms.OfType<frm_einfuegen>().Single(f => f.Visible);
                DataGridView l_vorschau = test_basis.p_f_control<DataGridView>(l_einfuegen, "dgv");
                Assert.Equal(2, l_vorschau.Rows.Count);
                // the options, the last one too, lie in the visible part of the window (the user clicks them there), and so does
                // Übernehmen with its real size (Mono's AutoSize group boxes were a caption too tall, the last option fell out)
                Control l_oben = test_basis.p_f_control<SplitContainer>(l_einfuegen, "splitContainer1").Panel1;
                CheckBox l_letzte = test_basis.p_f_control<CheckBox>(l_einfuegen, "cb_text_anzeigen");
                // The midpoint of the last option, converted through screen coordinates, must lie
                // inside the upper panel's client area.
                Assert.True(l_oben.ClientRectangle.Contains(l_oben.PointToClient(l_letzte.PointToScreen(new System.Drawing.Point(l_letzte.Width / 2, l_letzte.Height / 2)))), l_letzte.Bounds + " in " + l_oben.ClientRectangle);
                Assert.Null(test_basis.p_f_knopf_lage(l_einfuegen, test_basis.p_f_control<Button>(l_einfuegen, "btn_ok")));
                foreach (string l_option in new[] { "cb_erste_zeile_entfernen", "cb_erste_spalte_entfernen" })
                {
                    CheckBox l_cb = test_basis.p_f_control<CheckBox>(l_einfuegen, l_option);
                    // The whole rectangle of each option must lie inside the upper panel before it
                    // is clicked.
                    Assert.True(l_oben.ClientRectangle.Contains(l_oben.RectangleToClient(l_cb.RectangleToScreen(l_cb.ClientRectangle))), l_option);
                    // Clicking both options removes the header line and the extra first column
                    // from the preview, leaving one row.
                    pr_v_anklicken(l_cb);
                }
                Assert.Equal(1, l_vorschau.Rows.Count);
                // The preview holds text, so ZAHL appears as "10"; the ampersand must come through
                // unchanged.
                Assert.Equal(new object[] { "a & b", "10" }, l_vorschau.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                test_basis.p_f_control<Button>(l_einfuegen, "btn_ok").PerformClick();
                // After OK, the options window is either disposed or hidden.
                Assert.True(l_einfuegen.IsDisposed || !l_einfuegen.Visible);
                Assert.Equal("Daten wurden aus der Zwischenablage eingefügt.", l_dgv.p_meldung);

                l_dgv.p_btn_ok.PerformClick();
                Assert.Equal("Tabelle wurde aktualisiert.", l_dgv.p_meldung);
                l_dgv.Close();
            });
            // Rows 1 and 2 keep their values, and only row 3 receives the pasted pair.
            Assert.Equal(new[] { "1;a & b;10", "2;zwei;20", "3;a & b;10" }, pr_f_zeilen(pr_f_db("dgv_einfuegen_optionen"), "SELECT ID, NAME, ZAHL FROM T1 ORDER BY ID"));
        }

        /// <summary>Puts this text and this HTML on the clipboard, as a spreadsheet or a browser copies them.</summary>
        private static void pr_v_zwischenablage(string l_text, string l_html)
        {
            // The clipboard holds both a text form and an HTML form, so a paste can use either
            // one.
            DataObject l_daten = new DataObject();
            l_daten.SetData(DataFormats.UnicodeText, l_text);
            l_daten.SetData(DataFormats.Html, l_html);
            // The argument true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(l_daten, true);
        }

        /// <summary>Einfügen mit Optionen on the grid with this text on the clipboard, this method clicked; returns the preview rows as "a;b".</summary>
        private static string[] pr_f_vorschau(frm_dgv l_dgv, string l_text, string l_methode, params string[] l_optionen)
        {
            // A small HTML table goes onto the clipboard next to the text, so that an HTML form is
            // present while a text method is tried.
            pr_v_zwischenablage(l_text, "<table><tr><td>x</td></tr></table>");
            pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
            pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Einfügen mit Optionen ...");
            frm_einfuegen l_einfuegen = Application.OpenForms.OfType<frm_einfuegen>().Single(f => f.Visible);
            // Chooses the text method by clicking its radio button, then toggles each requested
            // option; the preview is read after these clicks.
            pr_v_anklicken(test_basis.p_f_control<RadioButton>(l_einfuegen, l_methode));
            foreach (string l_option in l_optionen) pr_v_anklicken(test_basis.p_f_control<CheckBox>(l_einfuegen, l_option));
            string[] l_zeilen = test_basis.p_f_control<DataGridView>(l_einfuegen, "dgv").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
            // Closing with btn_beenden ends the dialog without pasting, so the grid itself stays
            // unchanged.
            test_basis.p_f_control<Button>(l_einfuegen, "btn_beenden").PerformClick();
            return l_zeilen;
        }

        [Fact]
        public void einfuegen_html_mit_breiterer_spaeterer_zeile()
        {
            string l_ini = pr_f_ini("dgv_einfuegen_colspan", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'eins', 10)", "INSERT INTO T1 VALUES (2, 'zwei', 20)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // the header cell spans both columns: the second row has more cells than the first
                pr_v_zwischenablage("Neu\r\nneu\t40", "<table><tr><th colspan=\"2\">Neu</th></tr><tr><td>neu</td><td>40</td></tr></table>");
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Einfügen");
                Assert.Equal("Daten wurden aus der Zwischenablage eingefügt.", l_dgv.p_meldung);
                l_dgv.p_btn_ok.PerformClick();
                l_dgv.Close();
            });
            // Only row 2 is checked: it receives the second table row, neu and 40.
            Assert.Equal("2;neu;40", pr_f_zeilen(pr_f_db("dgv_einfuegen_colspan"), "SELECT ID, NAME, ZAHL FROM T1 ORDER BY ID")[1]);
        }

        [Fact]
        public void einfuegen_html_ohne_tabelle_fuegt_nichts_ein()
        {
            string l_ini = pr_f_ini("dgv_einfuegen_ohne_tabelle", pr_tabelle_mit_pk, "INSERT INTO T1 VALUES (1, 'eins', 10)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // The text alone would fit into the cell; since the value below stays eins, this
                // shows that HTML without a table leads to nothing being pasted.
                pr_v_zwischenablage("nur Text", "<p>nur <b>Text</b></p>");
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME" }, pr_f_zeile(l_dgv, 1));
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Einfügen");
                Assert.NotEqual("Daten wurden aus der Zwischenablage eingefügt.", l_dgv.p_meldung);
                // NAME of row 1 keeps its old value.
                Assert.Equal("eins", l_dgv.p_dgv_daten.Rows[pr_f_zeile(l_dgv, 1)].Cells["NAME"].Value);
                l_dgv.Close();
            });
        }

        /// <summary>
        /// Einfügen mit Optionen, one fault of each text method: 1 a cell of a lone quote with quote conversion and text
        /// outside the ANSI code page, 2 a quoted last cell, 3 a last line shorter than the others.
        /// </summary>
        [Theory]
        [InlineData("rb_methode_1", "\"\tŁódź €", new[] { "\";Łódź €" }, "cb_anfuehrungszeichen_konvertieren")]
        [InlineData("rb_methode_2", "a\tb\r\nc\t\"d e\"", new[] { "a;b", "c;d e" }, null)]
        [InlineData("rb_methode_3", "a\tb\tc\r\nd\te", new[] { "a;b;c", "d;e;" }, null)]
        public void einfuegen_mit_optionen_text_methoden(string l_methode, string l_text, string[] l_vorschau, string l_option)
        {
            // Each case gets its own database, named after the method.
            string l_ini = pr_f_ini("dgv_einfuegen_" + l_methode, pr_tabelle_mit_pk, "INSERT INTO T1 VALUES (1, 'eins', 10)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // A null option becomes an empty array, so no checkbox is clicked.
                Assert.Equal(l_vorschau, pr_f_vorschau(l_dgv, l_text, l_methode, l_option == null ? new string[0] : new[] { l_option }));
                l_dgv.Close();
            });
        }

        [Fact]
        public void loeschen_leert_die_zellen_und_ok_schreibt_null()
        {
            string l_ini = pr_f_ini("dgv_loeschen", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'eins', 10)", "INSERT INTO T1 VALUES (2, 'zwei', 20)", "INSERT INTO T1 VALUES (3, 'drei', 30)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                pr_v_zellen_waehlen(l_dgv, new[] { "NAME", "ZAHL" }, pr_f_zeile(l_dgv, 2));
                // Also selects ZAHL of row 3, so the selection covers two rows with different
                // columns.
                l_dgv.p_dgv_daten.Rows[pr_f_zeile(l_dgv, 3)].Cells["ZAHL"].Selected = true;
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_daten_alle, "Löschen");
                // Löschen empties the selected cells to DBNull in the grid; the table changes only
                // when OK is pressed.
                Assert.Equal(DBNull.Value, l_dgv.p_dgv_daten.Rows[pr_f_zeile(l_dgv, 2)].Cells["NAME"].Value);
                Assert.True(l_dgv.p_btn_ok.Visible);
                l_dgv.p_btn_ok.PerformClick();
                Assert.Equal("Tabelle wurde aktualisiert.", l_dgv.p_meldung);
                l_dgv.Close();
            });
            // Row 2 loses both values, and row 3 loses only ZAHL.
            Assert.Equal(new[] { "1;eins;10", "2;;", "3;drei;" }, pr_f_zeilen(pr_f_db("dgv_loeschen"), "SELECT ID, NAME, ZAHL FROM T1 ORDER BY ID"));
        }

        /// <summary>Moves the mouse (xdotool) to this point of the control and gives the command there (click 1 left, click 3 right), as the user does.</summary>
        internal static void p_v_maus(Control l_control, System.Drawing.Point l_punkt, string l_befehl)
        {
            // The mouse command takes screen coordinates, so the point is converted from the
            // control's client coordinates first.
            l_punkt = l_control.PointToScreen(l_punkt);
            // The command after the coordinates is optional: "click 3" clicks right, "click 1"
            // clicks left, and an empty command only moves the mouse.
            System.Diagnostics.Process l_xdotool = System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} {2}", l_punkt.X, l_punkt.Y, l_befehl));
            // Waits for the command to exit, with 30 as the limit, so the mouse has moved before
            // the test continues.
            Assert.True(test_basis.p_f_warten_bis(() => l_xdotool.HasExited, 30));
        }

        /// <summary>
        /// Right click on the grid's top-left corner > Datensätze anlegen ..., in a grid opened again: the count asked is written
        /// and no message comes (Mono gave back the first cell the grid set, its row replaced since, column index -1: the
        /// restore threw, and Mono's Application.Exit for it showed "Datenbank Verbindungen geöffnet").
        /// </summary>
        [Fact]
        public void datensaetze_anlegen_ueber_die_ecke_des_grids()
        {
            // The generator and trigger give an ID to rows inserted without one, so the first row
            // receives its key the same way the new rows will.
            string l_ini = pr_f_ini("dgv_ecke", pr_tabelle_mit_pk, "CREATE GENERATOR G1",
                "CREATE TRIGGER TR1 FOR T1 BEFORE INSERT AS BEGIN IF (NEW.ID IS NULL) THEN NEW.ID = GEN_ID(G1, 1); END", "INSERT INTO T1 (NAME) VALUES ('a')");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                datenbank_tests.p_v_synchronisation_auf_diesen_thread();
                // The grid is opened, closed and then opened again, so the second opening is the
                // case being tested.
                pr_f_daten_anzeigen("T1").Close();
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                // Registered before the right click, because the dialog appears only after the
                // menu item is clicked; it enters 2 and presses OK.
                test_basis.p_v_bei_form<frm_datensatz_anlegen>(f =>
                {
                    // the dialog runs on a thread of its own: its box is set there
                    f.Invoke(new Action(() => test_basis.p_f_control<TextBox>(f, "tb_eingabe").Text = "2"));
                    test_basis.p_f_knopf_klicken(f, test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                DataGridView l_grid = l_dgv.p_dgv_daten;
                // This point is the middle of the top-left corner cell, where the row header
                // column and the column header row meet.
                p_v_maus(l_grid, new System.Drawing.Point(l_grid.RowHeadersWidth / 2, l_grid.ColumnHeadersHeight / 2), "click 3");
                // A real right click builds the menu itself and does not return it, so it is
                // looked up in ToolStripManager's private static list of weak references to tool
                // strips.
                var l_toolstrips = (System.Collections.IEnumerable)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                ToolStripItem l_item = null;
                // Waits until a visible context menu with the item exists, because it opens only
                // after the events from the click have been handled.
                Assert.True(test_basis.p_f_warten_bis(() => (l_item = l_toolstrips.Cast<WeakReference>().Select(r => r.Target).OfType<ContextMenuStrip>()
                    .Where(c => c.Visible).Select(c => c.Items["Datensätze anlegen ..."]).FirstOrDefault(i => i != null)) != null, 10));
                // clicked where it shows, once the mouse over it has selected it
                System.Drawing.Point l_mitte = new System.Drawing.Point(l_item.Bounds.X + l_item.Width / 2, l_item.Bounds.Y + l_item.Height / 2);
                p_v_maus(l_item.Owner, l_mitte, "");
                Assert.True(test_basis.p_f_warten_bis(() => l_item.Selected, 10));
                p_v_maus(l_item.Owner, l_mitte, "click 1");
                // The count of 3 is the starting row plus the 2 requested; waiting on it lets the
                // insert finish before the check.
                Assert.True(test_basis.p_f_warten_bis(() => Convert.ToInt32(test_basis.p_f_wert(pr_f_db("dgv_ecke"), "SELECT COUNT(*) FROM T1")) == 3));
                // Adding the rows through the reopened grid must not record any message.
                Assert.Empty(test_basis.p_liste_meldungen);
                l_dgv.Close();
            });
        }

        [Fact]
        public void datensaetze_loeschen_abgebrochen_laesst_die_zeilen()
        {
            string l_ini = pr_f_ini("dgv_ds_loeschen", pr_tabelle_mit_pk,
                "INSERT INTO T1 VALUES (1, 'eins', 10)", "INSERT INTO T1 VALUES (2, 'zwei', 20)");
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                frm_dgv l_dgv = pr_f_daten_anzeigen("T1");
                l_dgv.p_dgv_daten.ClearSelection();
                l_dgv.p_dgv_daten.Rows[pr_f_zeile(l_dgv, 2)].Selected = true;
                // The next message box is answered with Cancel, so the deletion question is
                // declined.
                test_basis.p_msgbox_antwort = DialogResult.Cancel;
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_row_header, "Datensätze löschen");
                Assert.Equal(new[] { 1, 2 }, pr_f_angezeigte_ids(l_dgv));
                // Nothing changed, so the OK button stays hidden.
                Assert.False(l_dgv.p_btn_ok.Visible);

                // all rows deleted, none shown: OK warns, and Abbrechen there writes nothing
                test_basis.p_msgbox_antwort = DialogResult.OK;
                // Selects every row for the second deletion, which is confirmed with OK.
                foreach (DataGridViewRow l_zeile in l_dgv.p_dgv_daten.Rows) l_zeile.Selected = true;
                pr_v_menue(l_dgv, pc_enum.cms_typ.dgv_row_header, "Datensätze löschen");
                Assert.Empty(pr_f_angezeigte_ids(l_dgv));
                // Cancel answers the empty-table warning that OK is about to show, so nothing is
                // written.
                test_basis.p_msgbox_antwort = DialogResult.Cancel;
                l_dgv.p_btn_ok.PerformClick();
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith(pr_warnung_leer));
                l_dgv.Close();
            });
            // Both rows are still in the table, because the deletion was never written.
            Assert.Equal(new[] { "1", "2" }, pr_f_zeilen(pr_f_db("dgv_ds_loeschen"), "SELECT ID FROM T1 ORDER BY ID"));
        }
    }
}
