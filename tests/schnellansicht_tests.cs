/*
 * Tests the database window's quick view. objektbaum_hilfe.p_v_mit_datenbank opens the window on a
 * database built by pr_f_datenbank. pr_f_schnellansicht_mit_tabelle then opens the quick view from
 * the menu bar and raises a left click on a table's tree node, which fills a grid of the table's
 * columns and a grid of its rows. Header context menus are built with
 * cls_menue_kontext.p_f_cms_generieren for a given grid and menu type, shown by pr_f_kopf_menue,
 * and then clicked; the tests read the grids' auto-size modes and widths afterwards. Right clicks
 * on the headers are checked through private properties of the form, read by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// The quick view of the database window (Fenster › Schnellansicht ..., then a click on a table in the
    /// object tree) and the column width / row height menus of its two grids.
    /// </summary>
    public class schnellansicht_tests
    {
        /// <summary>
        /// T1 gets two rows, one with a long name for the width test. T2 stays empty to check an
        /// empty result.
        /// </summary>
        private static string pr_f_datenbank(string l_name)
        {
            string l_datei = test_basis.p_f_datenbank_anlegen(l_name,
                "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(40))",
                "CREATE TABLE T2 (NR INTEGER)");
            // The rows are inserted after the tables exist, one statement per call.
            test_basis.p_v_ausfuehren(l_datei, "INSERT INTO T1 VALUES (1, 'Erster')");
            test_basis.p_v_ausfuehren(l_datei, "INSERT INTO T1 VALUES (2, 'Ein ziemlich langer zweiter Name')");
            return l_datei;
        }

        /// <summary>Opens the quick view from the window's menu bar and clicks the table's node as a user does.</summary>
        private static frm_schnellansicht pr_f_schnellansicht_mit_tabelle(frm_datenbank l_frm, string l_tabelle)
        {
            // The window is expected to hold exactly one menu bar.
            MenuStrip l_menue = l_frm.Controls.OfType<MenuStrip>().Single();
            test_basis.p_f_menue_eintrag(l_menue.Items, "Schnellansicht ...").PerformClick();
            // The quick view is reached through the database object, which must hold a visible
            // instance after the menu click.
            frm_schnellansicht l_ansicht = l_frm.p_fb_datenbank.p_frm_schnellansicht;
            Assert.True(l_ansicht != null && l_ansicht.Visible);
            TreeNode l_node = objektbaum_hilfe.p_f_knoten(l_frm.p_trv_db_objekte.Nodes, l_tabelle);
            // OnNodeMouseClick is protected, so it is called by reflection. This raises
            // NodeMouseClick as a real left click on the node would.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(l_frm.p_trv_db_objekte, new object[] { new TreeNodeMouseClickEventArgs(l_node, MouseButtons.Left, 1, 5, 5) });
            return l_ansicht;
        }

        /// <summary>The header menu of the grid as the quick view opens it on a right-click, shown so that its Opening runs.</summary>
        private static ContextMenuStrip pr_f_kopf_menue(DataGridView l_dgv, pc_enum.cms_typ l_typ)
        {
            ContextMenuStrip l_cms = cls_menue_kontext.p_f_cms_generieren(l_dgv, l_typ);
            // Showing the menu at a point inside the grid runs its Opening, which sets which items
            // are enabled.
            l_cms.Show(l_dgv, new System.Drawing.Point(5, 5));
            return l_cms;
        }

        [Fact]
        public void schnellansicht_zeigt_spalten_und_daten_der_angeklickten_tabelle()
        {
            string l_db = pr_f_datenbank("sa_anzeigen");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                frm_schnellansicht l_ansicht = pr_f_schnellansicht_mit_tabelle(l_frm, "T1");

                Assert.Equal("GartaRia - Schnellansicht - T1", l_ansicht.p_frm_titel);
                Assert.StartsWith("Eingelesen in [ms] : ", l_ansicht.p_meldung);
                // The column grid has one row per table column, named in its ColumnName cell.
                Assert.Equal(new[] { "ID", "NAME" }, l_ansicht.p_dgv_spalten.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ColumnName"].Value)));
                Assert.Equal(new[] { "ID", "NAME" }, l_ansicht.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // Each data row is checked as "ID|NAME", e.g. "1|Erster", in insertion order.
                Assert.Equal(new[] { "1|Erster", "2|Ein ziemlich langer zweiter Name" },
                             l_ansicht.p_dgv_daten.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));

                // a click on another table replaces both grids
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(l_frm.p_trv_db_objekte, new object[] { new TreeNodeMouseClickEventArgs(objektbaum_hilfe.p_f_knoten(l_frm.p_trv_db_objekte.Nodes, "T2"), MouseButtons.Left, 1, 5, 5) });
                Assert.Equal("GartaRia - Schnellansicht - T2", l_ansicht.p_frm_titel);
                Assert.Equal(new[] { "NR" }, l_ansicht.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // T2 has no rows, so the data grid ends up with its column and nothing else.
                Assert.Equal(0, l_ansicht.p_dgv_daten.Rows.Count);
            });
        }

        [Fact]
        public void rechtsklick_auf_die_koepfe_erreicht_die_menues_der_schnellansicht()
        {
            string l_db = pr_f_datenbank("sa_rechtsklick");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                frm_schnellansicht l_ansicht = pr_f_schnellansicht_mit_tabelle(l_frm, "T1");
                DataGridView l_dgv = l_ansicht.p_dgv_daten;
                // what the form's CellMouseUp handler noted of the last click before it opened a header menu
                PropertyInfo l_taste = typeof(frm_schnellansicht).GetProperty("pr_dgv_daten_mode_mouse_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                PropertyInfo l_zeile = typeof(frm_schnellansicht).GetProperty("pr_dgv_daten_mode_row_index", BindingFlags.NonPublic | BindingFlags.Instance);
                PropertyInfo l_spalte = typeof(frm_schnellansicht).GetProperty("pr_dgv_daten_mode_col_index", BindingFlags.NonPublic | BindingFlags.Instance);

                System.Drawing.Rectangle l_spalte_1 = l_dgv.GetColumnDisplayRectangle(1, false);
                // Clicking 5 px into column 1 at half the header height hits that column's header,
                // so the form notes column 1 and row -1, the grid's index for a header.
                objektbaum_hilfe.p_v_maus(l_dgv, MouseButtons.Right, l_spalte_1.X + 5, l_dgv.ColumnHeadersHeight / 2);
                Assert.Equal(MouseButtons.Right, l_taste.GetValue(l_ansicht));
                Assert.Equal(new[] { 1, -1 }, new[] { (int)l_spalte.GetValue(l_ansicht), (int)l_zeile.GetValue(l_ansicht) });

                System.Drawing.Rectangle l_zeile_1 = l_dgv.GetRowDisplayRectangle(1, false);
                // Clicking in the middle of the row header of row 1 gives column -1 and row 1.
                objektbaum_hilfe.p_v_maus(l_dgv, MouseButtons.Right, l_dgv.RowHeadersWidth / 2, l_zeile_1.Y + l_zeile_1.Height / 2);
                Assert.Equal(new[] { -1, 1 }, new[] { (int)l_spalte.GetValue(l_ansicht), (int)l_zeile.GetValue(l_ansicht) });
            });
        }

        [Fact]
        public void spaltenbreite_und_zeilenhoehe_der_schnellansicht_stellen_sich_ein_und_werden_aufgehoben()
        {
            string l_db = pr_f_datenbank("sa_breite_hoehe");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                frm_schnellansicht l_ansicht = pr_f_schnellansicht_mit_tabelle(l_frm, "T1");
                DataGridView l_dgv = l_ansicht.p_dgv_daten;

                ContextMenuStrip l_cms = pr_f_kopf_menue(l_dgv, pc_enum.cms_typ.dgv_column_header);
                // Moving columns is not offered in the quick view's data grid.
                Assert.False(l_cms.Items["Spalten verschieben"].Enabled);
                ((ToolStripMenuItem)l_cms.Items["Alle"]).PerformClick();
                Assert.Equal(DataGridViewAutoSizeColumnsMode.AllCells, l_dgv.AutoSizeColumnsMode);
                int l_breite = l_dgv.Columns["NAME"].Width;
                // The NAME column must have grown to fit "Ein ziemlich langer zweiter Name", i.e.
                // beyond 100 px.
                Assert.True(l_breite > 100, "NAME column fitted to its longest value: " + l_breite);

                ((ToolStripMenuItem)pr_f_kopf_menue(l_dgv, pc_enum.cms_typ.dgv_column_header).Items["Auto Spaltenbreite aufheben"]).PerformClick();
                Assert.Equal(DataGridViewAutoSizeColumnsMode.None, l_dgv.AutoSizeColumnsMode);
                // Turning auto-size off keeps the width it last produced.
                Assert.Equal(l_breite, l_dgv.Columns["NAME"].Width);

                l_cms = pr_f_kopf_menue(l_dgv, pc_enum.cms_typ.dgv_row_header);
                // Deleting rows is not offered in the quick view.
                Assert.False(l_cms.Items["Datensätze löschen"].Enabled);
                ((ToolStripMenuItem)l_cms.Items["Alle"]).PerformClick();
                Assert.Equal(DataGridViewAutoSizeRowsMode.AllCells, l_dgv.AutoSizeRowsMode);

                ((ToolStripMenuItem)pr_f_kopf_menue(l_dgv, pc_enum.cms_typ.dgv_row_header).Items["Auto Zeilenhöhe aufheben"]).PerformClick();
                Assert.Equal(DataGridViewAutoSizeRowsMode.None, l_dgv.AutoSizeRowsMode);

                // the menus of the column grid work on that grid
                ((ToolStripMenuItem)pr_f_kopf_menue(l_ansicht.p_dgv_spalten, pc_enum.cms_typ.dgv_row_header).Items["Zeilenkopf"]).PerformClick();
                Assert.Equal(DataGridViewAutoSizeRowsMode.AllHeaders, l_ansicht.p_dgv_spalten.AutoSizeRowsMode);
                Assert.Equal(DataGridViewAutoSizeRowsMode.None, l_dgv.AutoSizeRowsMode);
            });
        }
    }
}
