/*
 * Tests the column jobs of the database window's object tree against a real database that
 * tabelle_tests.p_v_mit_datenbank builds from pr_t1. Each test first opens the table node with
 * p_f_aufklappen so the column nodes exist. It then sets up a handler for the dialog (frm_spalte)
 * or prompt (frm_anfrage) before the click that opens it. The job itself is started through a
 * private handler called by reflection, or through a context menu item found by
 * tabelle_tests.p_f_menue. Results are checked both in the Firebird system tables, through
 * pr_f_spalte and direct queries, and among the table node's child nodes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>Jobs of a column's node (and the "Spalte hinzufügen ..." node) in the database window's object tree.</summary>
    public class spalte_tests
    {
        /// <summary>
        /// Four columns at positions 0 to 3 and one row. PREIS is left null in that row, and ID is
        /// the only column a new view or NOT NULL rule needs to keep.
        /// </summary>
        private static readonly string[] pr_t1 = { "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20), MENGE INTEGER, PREIS INTEGER)", "INSERT INTO T1 (ID, NAME, MENGE) VALUES (1, 'eins', 2)" };

        /// <summary>A left click on the node, handed to the tree's NodeMouseClick handler.</summary>
        private static void pr_v_klick(frm_datenbank l_frm, TreeNode l_tn)
        {
            // The handler is private, so it is found and called by reflection with a left-click
            // event on the node.
            typeof(frm_datenbank).GetMethod("pr_v_trv_db_objekte_node_mouse_click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(l_frm, new object[] { l_frm.p_trv_db_objekte, new TreeNodeMouseClickEventArgs(l_tn, MouseButtons.Left, 1, 0, 0) });
        }

        /// <summary>
        /// Opens the "Tabellen" folder and a table's node as the clicks on their plus signs do (the tree's expand is
        /// cancelled and done by the click, the columns are read first); returns the table's node.
        /// </summary>
        internal static TreeNode p_f_aufklappen(frm_datenbank l_frm, string l_tabelle)
        {
            // The folder node is the table node's parent.
            TreeNode l_tn = tabelle_tests.p_f_knoten(l_frm, l_tabelle);
            // The folder goes first, because the table's node only becomes reachable once its
            // folder has been opened.
            foreach (TreeNode l_knoten in new[] { l_tn.Parent, l_tn })
            {
                l_knoten.Expand();
                pr_v_klick(l_frm, l_knoten);
            }
            return l_tn;
        }

        /// <summary>The column's field in RDB$RELATION_FIELDS (position, NOT NULL flag, default source), null when the table has no such column.</summary>
        private static object[] pr_f_spalte(string l_db, string l_tabelle, string l_spalte)
        {
            // The names are put into the SQL text as they stand, so they must be given in the
            // stored (upper case) form. The default source is cast so it comes back as a string.
            var l_dt = test_basis.p_f_abfrage(l_db, "SELECT RDB$FIELD_POSITION, RDB$NULL_FLAG, CAST(RDB$DEFAULT_SOURCE AS VARCHAR(100)) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = '" + l_tabelle + "' AND RDB$FIELD_NAME = '" + l_spalte + "'");
            // A missing column gives null, which the rename and delete tests check for.
            return l_dt.Rows.Count == 0 ? null : l_dt.Rows[0].ItemArray;
        }

        [Fact]
        public void spalte_hinzufuegen_fuegt_die_spalte_mit_typ_default_und_not_null_an()
        {
            tabelle_tests.p_v_mit_datenbank("sp_neu", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                string l_ok_lage = null;
                test_basis.p_v_bei_form<frm_spalte>(f =>
                {
                    test_basis.p_f_control<TextBox>(f, "tb_fb_spalte_name").Text = "BETRAG";
                    test_basis.p_f_control<TextBox>(f, "tb_fb_daten_typ").Text = "Integer";
                    test_basis.p_f_control<TextBox>(f, "tb_fb_default_wert").Text = "3";
                    test_basis.p_f_control<CheckBox>(f, "cb_fb_allow_dbnull").Checked = false;
                    // OK clicked with the mouse where the user sees it (Mono's growing group boxes pushed it out of the window)
                    l_ok_lage = test_basis.p_f_knopf_klicken(f, test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                // A double click on the "Spalte hinzufügen ..." node opens frm_spalte, which the
                // handler above fills in.
                typeof(frm_datenbank).GetMethod("pr_v_linker_maus_button_double_click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_frm, new object[] { l_tn.Nodes["Spalte hinzufügen ..."] });
                // The job is done once no frm_spalte is left open.
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_spalte>().Any()));
                Assert.Null(l_ok_lage);
                // BETRAG comes after ID, NAME, MENGE and PREIS, so its position is 4. A null flag
                // of 1 marks it NOT NULL.
                Assert.Equal(new object[] { (short)4, (short)1, "DEFAULT 3" }, pr_f_spalte(l_db, "T1", "BETRAG"));
                // The row that was already in the table reads back 3 for the new column.
                Assert.Equal(3, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT BETRAG FROM T1")));
                // The new column also appears as a child of the table node.
                Assert.NotNull(l_tn.Nodes["BETRAG"]);
            });
        }

        [Fact]
        public void spalte_hinzufuegen_mit_leerem_provider_typ_laesst_ok_aus()
        {
            tabelle_tests.p_v_mit_datenbank("sp_ohne_provider", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                bool l_ok_an = true;
                test_basis.p_v_bei_form<frm_spalte>(f =>
                {
                    // read-only for the user: emptied as the dialog's own writes do, through its change handler
                    test_basis.p_f_control<TextBox>(f, "tb_fb_provider_type").Text = string.Empty;
                    l_ok_an = test_basis.p_f_control<Button>(f, "btn_ok").Enabled;
                    // The dialog is closed with Beenden, so the wait below ends without anything
                    // being changed.
                    test_basis.p_f_control<Button>(f, "btn_beenden").PerformClick();
                });
                typeof(frm_datenbank).GetMethod("pr_v_linker_maus_button_double_click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_frm, new object[] { l_tn.Nodes["Spalte hinzufügen ..."] });
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_spalte>().Any()));
                Assert.False(l_ok_an);
            });
        }

        [Fact]
        public void spalte_aendern_aendert_typ_default_und_not_null()
        {
            tabelle_tests.p_v_mit_datenbank("sp_aendern", pr_t1, (l_db, l_frm) =>
            {
                tabelle_tests.p_v_ods_der_datei(l_frm);
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                test_basis.p_v_bei_form<frm_spalte>(f =>
                {
                    // The dialog opens with the clicked column already loaded.
                    Assert.Equal("MENGE", test_basis.p_f_control<TextBox>(f, "tb_fb_spalte_name").Text);
                    test_basis.p_f_control<TextBox>(f, "tb_fb_daten_typ").Text = "BigInt";
                    test_basis.p_f_control<TextBox>(f, "tb_fb_default_wert").Text = "7";
                    test_basis.p_f_control<CheckBox>(f, "cb_fb_allow_dbnull").Checked = false;
                    tabelle_tests.p_v_klicken(test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["MENGE"], pc_enum.cms_typ.spalte, "Spalte ändern ...").PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_spalte>().Any()));
                // The column keeps its position 2 while its null flag and default change.
                Assert.Equal(new object[] { (short)2, (short)1, "DEFAULT 7" }, pr_f_spalte(l_db, "T1", "MENGE"));
                // 16 is the field type code Firebird stores for BIGINT, which confirms the type
                // change.
                Assert.Equal(16, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT F.RDB$FIELD_TYPE FROM RDB$RELATION_FIELDS R JOIN RDB$FIELDS F ON F.RDB$FIELD_NAME = R.RDB$FIELD_SOURCE WHERE R.RDB$RELATION_NAME = 'T1' AND R.RDB$FIELD_NAME = 'MENGE'")));
            });
        }

        [Fact]
        public void spalte_aendern_setzt_einen_default_mit_apostroph()
        {
            tabelle_tests.p_v_mit_datenbank("sp_default_text", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                test_basis.p_v_bei_form<frm_spalte>(f =>
                {
                    test_basis.p_f_control<TextBox>(f, "tb_fb_default_wert").Text = "O'Neil";
                    tabelle_tests.p_v_klicken(test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["NAME"], pc_enum.cms_typ.spalte, "Spalte ändern ...").PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_spalte>().Any()));
                // The apostrophe comes back doubled inside the quoted literal, as SQL writes it.
                Assert.Equal("DEFAULT 'O''Neil'", pr_f_spalte(l_db, "T1", "NAME")[2]);
            });
        }

        [Fact]
        public void spalte_hinzufuegen_textblob_ohne_zeichensatz()
        {
            tabelle_tests.p_v_mit_datenbank("sp_neu_blob", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                test_basis.p_v_bei_form<frm_spalte>(f =>
                {
                    test_basis.p_f_control<TextBox>(f, "tb_fb_spalte_name").Text = "NOTIZ";
                    test_basis.p_f_control<TextBox>(f, "tb_fb_daten_typ").Text = "Text";
                    // An empty character set is the case under test.
                    test_basis.p_f_control<TextBox>(f, "tb_fb_blob_charset").Text = "";
                    tabelle_tests.p_v_klicken(test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                typeof(frm_datenbank).GetMethod("pr_v_linker_maus_button_double_click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_frm, new object[] { l_tn.Nodes["Spalte hinzufügen ..."] });
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_spalte>().Any()));
                // The new blob column is appended at position 4.
                Assert.Equal((short)4, pr_f_spalte(l_db, "T1", "NOTIZ")[0]);
                // Sub type 1 is a text blob. Character set id 0 is Firebird's NONE, chosen because
                // no character set was given.
                Assert.Equal(new object[] { (short)1, (short)0 }, test_basis.p_f_abfrage(l_db, "SELECT F.RDB$FIELD_SUB_TYPE, F.RDB$CHARACTER_SET_ID FROM RDB$RELATION_FIELDS R JOIN RDB$FIELDS F ON F.RDB$FIELD_NAME = R.RDB$FIELD_SOURCE WHERE R.RDB$RELATION_NAME = 'T1' AND R.RDB$FIELD_NAME = 'NOTIZ'").Rows[0].ItemArray);
            });
        }
    
        /// <summary>Answers the next prompts (frm_anfrage) one after the other with these inputs and OK.</summary>
        private static void pr_v_anfragen_beantworten(params string[] l_eingaben)
        {
            // Only the first input is used here. The rest goes to the next call.
            test_basis.p_v_bei_form<frm_anfrage>(f =>
            {
                test_basis.p_f_control<TextBox>(f, "tb_eingabe").Text = l_eingaben[0];
                Button l_ok = test_basis.p_f_control<Button>(f, "btn_ja_ok");
                // The click is posted with BeginInvoke, so the handler can return before OK runs
                // on the prompt's message loop.
                l_ok.BeginInvoke(new Action(() =>
                {
                    l_ok.PerformClick();
                    // The handler for the next prompt is set up only after this prompt's OK, so
                    // each input reaches the prompt that appears next.
                    if (l_eingaben.Length > 1) pr_v_anfragen_beantworten(l_eingaben.Skip(1).ToArray());
                }));
            });
        }

        [Fact]
        public void spalte_umbenennen_benennt_um()
        {
            tabelle_tests.p_v_mit_datenbank("sp_umbenennen", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                // The prompt handler is set up before the menu click that shows the prompt.
                pr_v_anfragen_beantworten("ANZAHL");
                tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["MENGE"], pc_enum.cms_typ.spalte, "Spalte umbenennen ...").PerformClick();
                Assert.Null(pr_f_spalte(l_db, "T1", "MENGE"));
                // The renamed column keeps MENGE's position 2.
                Assert.Equal((short)2, pr_f_spalte(l_db, "T1", "ANZAHL")[0]);
                Assert.NotNull(l_tn.Nodes["ANZAHL"]);
            });
        }

        [Fact]
        public void spaltennummer_aendern_verschiebt_die_spalte()
        {
            tabelle_tests.p_v_mit_datenbank("sp_nummer", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                test_basis.p_v_bei_form<frm_spalte>(f =>
                {
                    test_basis.p_f_control<TextBox>(f, "tb_fb_spalte_name").Text = "ORT";
                    // With only a name entered, ORT is added as the fifth column, after PREIS.
                    test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
                });
                typeof(frm_datenbank).GetMethod("pr_v_linker_maus_button_double_click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_frm, new object[] { l_tn.Nodes["Spalte hinzufügen ..."] });
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_spalte>().Any()));
                // Two prompts come one after the other. The second is answered with column number
                // 2.
                pr_v_anfragen_beantworten("x", "2");
                tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["ORT"], pc_enum.cms_typ.spalte, "Spaltennummer ändern ...").PerformClick();
                // ORT moves from last place to directly after ID, and the other columns keep their
                // order.
                Assert.Equal(new[] { "ID", "ORT", "NAME", "MENGE", "PREIS" }, test_basis.p_f_abfrage(l_db, "SELECT TRIM(RDB$FIELD_NAME) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = 'T1' ORDER BY RDB$FIELD_POSITION").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]));
                // Only nodes tagged with cls_fb_spalte count, so the "Spalte hinzufügen ..." node
                // is left out. The tree must show the same order as the database.
                Assert.Equal(new[] { "ID", "ORT", "NAME", "MENGE", "PREIS" }, l_tn.Nodes.Cast<TreeNode>().Where(n => n.Tag is cls_fb_spalte).Select(n => n.Name));
            });
        }

        [Fact]
        public void spalte_loeschen_nach_der_frage()
        {
            tabelle_tests.p_v_mit_datenbank("sp_loeschen", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["NAME"], pc_enum.cms_typ.spalte, "Spalte löschen").PerformClick();
                // The confirmation question is recorded in test_basis.p_liste_meldungen, and the
                // delete goes ahead after it.
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Sind Sie sicher, dass Sie diese Spalte löschen wollen?"));
                Assert.Null(pr_f_spalte(l_db, "T1", "NAME"));
                Assert.Null(l_tn.Nodes["NAME"]);
                // The columns that were not chosen stay in place.
                Assert.NotNull(pr_f_spalte(l_db, "T1", "MENGE"));
            });
        }

        [Fact]
        public void multiselektion_loescht_die_markierten_spalten_zusammen()
        {
            tabelle_tests.p_v_mit_datenbank("sp_multi", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["NAME"], pc_enum.cms_typ.spalte, "Multiselektion").PerformClick();
                // Multiselektion switches the window into a mode where further clicks on column
                // nodes add to the selection.
                Assert.True(l_frm.p_fb_spalten_multiselektion);
                // NAME, the node the menu was opened on, plus this click give the two columns to
                // delete.
                pr_v_klick(l_frm, l_tn.Nodes["MENGE"]);
                // The menu item is found before the empty AfterSelect below, then clicked once
                // that has run.
                ToolStripItem l_loeschen = tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["MENGE"], pc_enum.cms_typ.spalte, "Spalte löschen");
                // Mono's tree raises AfterSelect without a node when the right mouse button is released.
                typeof(frm_datenbank).GetMethod("pr_v_trv_db_objekte_after_select", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(l_frm, new object[] { l_frm.p_trv_db_objekte, new TreeViewEventArgs(null, TreeViewAction.ByMouse) });
                l_loeschen.PerformClick();
                Assert.Contains("Sind Sie sicher, dass Sie die selektierten Spalten löschen wollen?", test_basis.p_liste_meldungen);
                Assert.Null(pr_f_spalte(l_db, "T1", "NAME"));
                Assert.Null(pr_f_spalte(l_db, "T1", "MENGE"));
                Assert.NotNull(pr_f_spalte(l_db, "T1", "PREIS"));
                // The mode ends after the delete.
                Assert.False(l_frm.p_fb_spalten_multiselektion);
            });
        }

        [Fact]
        public void multiselektion_loescht_die_freien_spalten_und_laesst_die_von_einer_view_benutzte()
        {
            // V1 uses ID and MENGE, so MENGE cannot be dropped while NAME can.
            tabelle_tests.p_v_mit_datenbank("sp_multi_view", pr_t1.Concat(new[] { "CREATE VIEW V1 AS SELECT ID, MENGE FROM T1" }).ToArray(), (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_aufklappen(l_frm, "T1");
                tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["NAME"], pc_enum.cms_typ.spalte, "Multiselektion").PerformClick();
                pr_v_klick(l_frm, l_tn.Nodes["MENGE"]);
                ToolStripItem l_loeschen = tabelle_tests.p_f_menue(l_frm, l_tn.Nodes["MENGE"], pc_enum.cms_typ.spalte, "Spalte löschen");
                // Mono's tree raises AfterSelect without a node when the right mouse button is released.
                typeof(frm_datenbank).GetMethod("pr_v_trv_db_objekte_after_select", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(l_frm, new object[] { l_frm.p_trv_db_objekte, new TreeViewEventArgs(null, TreeViewAction.ByMouse) });
                l_loeschen.PerformClick();
                // The dependency message is expected, yet NAME is still dropped, so each column is
                // handled on its own.
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Es bestehen noch Abhängigkeiten."));
                Assert.Null(pr_f_spalte(l_db, "T1", "NAME"));
                Assert.NotNull(pr_f_spalte(l_db, "T1", "MENGE"));
                Assert.Null(l_tn.Nodes["NAME"]);
                // The column that could not be dropped keeps its node in the tree.
                Assert.NotNull(l_tn.Nodes["MENGE"]);
            });
        }
    }
}
