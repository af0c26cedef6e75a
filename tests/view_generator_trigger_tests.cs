/*
 * Drives the database window's object tree jobs on views, generators and triggers, and checks the
 * result both in the window and in the database's system tables. Each test builds its own database
 * file, and objektbaum_hilfe.p_v_mit_datenbank starts the program, opens the database and passes
 * the test its frm_datenbank. p_f_kontextmenue selects a node and then builds and shows its menu,
 * so a click or handler call acts on that node. Answers to message boxes come from
 * test_basis.p_msgbox_antwort, and their texts collect in test_basis.p_liste_meldungen. Checks
 * placed after p_v_mit_datenbank returns read the file once the program has closed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// Jobs of the object tree of the database window (frm_datenbank) on views, generators and triggers.
    /// Each test opens a database made for it behind the Lite gate and runs the job as its menu does:
    /// the node is selected, the tree's context menu is built and opened by cls_menue_kontext and its
    /// item clicked. "(Pro)" items are disabled in Lite; their tests check that and then call the
    /// item's handler (cls_menue_events) behind the gate.
    /// </summary>
    public class view_generator_trigger_tests
    {
        /// <summary>
        /// Shared fixture: G_BENUTZT is referenced by trigger TR_T1, while G_FREI and TR_FREI have
        /// no dependencies. The generator and trigger tests rely on this split.
        /// </summary>
        private static string pr_f_datenbank(string l_name)
        {
            string l_datei = test_basis.p_f_datenbank_anlegen(l_name,
                "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20))",
                "CREATE VIEW V_ALT (ID, NAME) AS SELECT ID, NAME FROM T1",
                "CREATE SEQUENCE G_FREI",
                "CREATE SEQUENCE G_BENUTZT",
                "CREATE TRIGGER TR_T1 FOR T1 BEFORE INSERT AS BEGIN NEW.ID = GEN_ID(G_BENUTZT, 1); END",
                "CREATE TRIGGER TR_FREI FOR T1 AFTER UPDATE AS BEGIN END");
            // No ID is given, so the NOT NULL primary key is filled by TR_T1 through GEN_ID. This
            // fires the trigger and advances G_BENUTZT once.
            test_basis.p_v_ausfuehren(l_datei, "INSERT INTO T1 (NAME) VALUES ('Erster')");
            return l_datei;
        }

        [Fact]
        public void abfrage_neu_legt_die_view_aus_den_abfrage_optionen_an()
        {
            // The file name, here vgt_view_neu, also names the ini that p_v_mit_datenbank writes,
            // so each test gets its own files.
            string l_db = pr_f_datenbank("vgt_view_neu");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                // The "Abfragen" node is opened with the views menu type, the same path a
                // right-click takes.
                ContextMenuStrip l_cms = objektbaum_hilfe.p_f_kontextmenue(l_frm, "Abfragen", pc_enum.cms_typ.views);
                ToolStripItem l_item = l_cms.Items["Abfrage neu ..."];
                // In Lite the item is disabled, so it can't be clicked. Its handler is called
                // directly below with the item as sender.
                Assert.False(l_item.Enabled);
                l_cms.Close();
                // The handler opens two windows: the SQL editor (frm_direkteingabe) and the view
                // builder (frm_view_optionen).
                cls_menue_events.p_v_fb_view_anlegen_click(l_item, EventArgs.Empty);

                // Single also asserts that exactly one window of each type is open.
                frm_direkteingabe l_direkt = Application.OpenForms.OfType<frm_direkteingabe>().Single();
                frm_view_optionen l_optionen = Application.OpenForms.OfType<frm_view_optionen>().Single();
                test_basis.p_f_control<TextBox>(l_optionen, "tb_abfrage_name").Text = "V_NEU";
                // a click on the table's name shows its columns, a click on a column's box ticks it (and its table)
                DataGridView l_tabellen = test_basis.p_f_control<DataGridView>(l_optionen, "dgv_tabellen");
                // Column 1 holds the table name, which is also the column that p_f_zeile searches.
                objektbaum_hilfe.p_v_klick(l_tabellen, 1, objektbaum_hilfe.p_f_zeile(l_tabellen, "T1"));
                DataGridView l_spalten = test_basis.p_f_control<DataGridView>(l_optionen, "dgv_spalten");
                // Column 0 is the tick box. Ticking NAME adds "T1"."NAME" to the select list and
                // T1 to FROM.
                objektbaum_hilfe.p_v_klick(l_spalten, 0, objektbaum_hilfe.p_f_zeile(l_spalten, "NAME"));
                // The editor's SQL is rebuilt from the builder's state on each change, with quoted
                // names and a closing semicolon.
                Assert.Equal("CREATE VIEW \"V_NEU\" AS SELECT \"T1\".\"NAME\" FROM \"T1\";", l_direkt.p_sql_string);

                // OK runs the statement that the editor currently shows.
                test_basis.p_f_control<Button>(l_direkt, "btn_ok").PerformClick();

                Assert.Equal("Die Ausführung war erfolgreich.", test_basis.p_f_control<TextBox>(l_direkt, "tb_meldung").Text);
                // After the execution the tree holds a node named V_NEU, so the new view appears
                // without reopening the database.
                Assert.NotNull(objektbaum_hilfe.p_f_knoten(l_frm.p_trv_db_objekte.Nodes, "V_NEU"));
            });
            // The engine stores only the text after AS, without the semicolon. Trim removes any
            // padding around that stored source.
            Assert.Equal("SELECT \"T1\".\"NAME\" FROM \"T1\"", Convert.ToString(test_basis.p_f_wert(l_db, "SELECT RDB$VIEW_SOURCE FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'V_NEU'")).Trim());
        }

        [Fact]
        public void abfrage_mit_zwei_tabellen_setzt_join_vor_where()
        {
            // Three tables: T1 and T2 are ticked into FROM, and T3 appears only in the
            // hand-written JOIN text.
            string l_db = test_basis.p_f_datenbank_anlegen("vgt_view_join",
                "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20))",
                "CREATE TABLE T2 (ID INTEGER NOT NULL PRIMARY KEY, T1_ID INTEGER)",
                "CREATE TABLE T3 (ID INTEGER NOT NULL PRIMARY KEY, ORT VARCHAR(20))");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                frm_view_optionen l_optionen = pr_f_view_optionen(l_frm, "V_JOIN");
                pr_v_spalte_ankreuzen(l_optionen, "T1", "NAME");
                pr_v_spalte_ankreuzen(l_optionen, "T2", "T1_ID");
                // The JOIN and WHERE texts start with a space because the builder joins them on as
                // typed. The expected string shows one space before JOIN and one before WHERE.
                test_basis.p_f_control<CheckBox>(l_optionen, "cb_join").Checked = true;
                test_basis.p_f_control<TextBox>(l_optionen, "tb_join").Text = " JOIN \"T3\" ON \"T3\".\"ID\" = \"T2\".\"ID\"";
                test_basis.p_f_control<CheckBox>(l_optionen, "cb_where").Checked = true;
                test_basis.p_f_control<TextBox>(l_optionen, "tb_where").Text = " WHERE \"T2\".\"T1_ID\" = \"T1\".\"ID\"";

                frm_direkteingabe l_direkt = Application.OpenForms.OfType<frm_direkteingabe>().Single();
                // Worked order: SELECT "T1"."NAME", "T2"."T1_ID", then FROM "T1", "T2", then the
                // JOIN text, then the WHERE text, then the semicolon.
                Assert.Equal("CREATE VIEW \"V_JOIN\" AS SELECT \"T1\".\"NAME\", \"T2\".\"T1_ID\" FROM \"T1\", \"T2\" JOIN \"T3\" ON \"T3\".\"ID\" = \"T2\".\"ID\" WHERE \"T2\".\"T1_ID\" = \"T1\".\"ID\";", l_direkt.p_sql_string);
                test_basis.p_f_control<Button>(l_direkt, "btn_ok").PerformClick();
                Assert.Equal("Die Ausführung war erfolgreich.", test_basis.p_f_control<TextBox>(l_direkt, "tb_meldung").Text);
            });
        }

        [Fact]
        public void abfrage_nimmt_nach_abwahl_der_zweiten_tabelle_den_join_heraus()
        {
            // Two tables, so that unticking the second one leaves a single-table view.
            string l_db = test_basis.p_f_datenbank_anlegen("vgt_view_eine",
                "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20))",
                "CREATE TABLE T2 (ID INTEGER NOT NULL PRIMARY KEY, T1_ID INTEGER)");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                frm_view_optionen l_optionen = pr_f_view_optionen(l_frm, "V_EINE");
                pr_v_spalte_ankreuzen(l_optionen, "T1", "NAME");
                // Ticking a column of T2 also ticks T2, which brings "T2" into FROM.
                pr_v_spalte_ankreuzen(l_optionen, "T2", "ID");
                test_basis.p_f_control<CheckBox>(l_optionen, "cb_join").Checked = true;
                // the box of T2 in the table grid unticks it again
                DataGridView l_tabellen = test_basis.p_f_control<DataGridView>(l_optionen, "dgv_tabellen");
                // Column 0 of the table grid is that table's tick box.
                objektbaum_hilfe.p_v_klick(l_tabellen, 0, objektbaum_hilfe.p_f_zeile(l_tabellen, "T2"));

                frm_direkteingabe l_direkt = Application.OpenForms.OfType<frm_direkteingabe>().Single();
                // With T2 unticked, its column and the JOIN text both disappear, even though
                // cb_join is still checked.
                Assert.Equal("CREATE VIEW \"V_EINE\" AS SELECT \"T1\".\"NAME\" FROM \"T1\";", l_direkt.p_sql_string);
            });
        }

        [Fact]
        public void abfrage_behaelt_group_by_nach_with_check_option_hin_und_zurueck()
        {
            // The fixture view and generators play no part here; only T1 is used.
            string l_db = pr_f_datenbank("vgt_view_group_by");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                frm_view_optionen l_optionen = pr_f_view_optionen(l_frm, "V_GRUPPE");
                pr_v_spalte_ankreuzen(l_optionen, "T1", "NAME");
                CheckBox l_group_by = test_basis.p_f_control<CheckBox>(l_optionen, "cb_group_by");
                l_group_by.Checked = true;
                test_basis.p_f_control<TextBox>(l_optionen, "tb_group_by").Text = " GROUP BY \"T1\".\"NAME\"";
                // WITH CHECK OPTION unticks GROUP BY and ticks WHERE; both options are set back by hand
                CheckBox l_with_check_option = test_basis.p_f_control<CheckBox>(l_optionen, "cb_with_check_option");
                l_with_check_option.Checked = true;
                l_with_check_option.Checked = false;
                test_basis.p_f_control<CheckBox>(l_optionen, "cb_where").Checked = false;
                // GROUP BY is ticked again after WHERE is cleared, restoring the state from before
                // WITH CHECK OPTION.
                l_group_by.Checked = true;

                frm_direkteingabe l_direkt = Application.OpenForms.OfType<frm_direkteingabe>().Single();
                // The earlier GROUP BY text survives the round trip, and since WHERE is unticked
                // no WHERE clause appears.
                Assert.Equal("CREATE VIEW \"V_GRUPPE\" AS SELECT \"T1\".\"NAME\" FROM \"T1\" GROUP BY \"T1\".\"NAME\";", l_direkt.p_sql_string);
            });
        }

        [Fact]
        public void abfrage_aendern_zeigt_alter_view_und_fuehrt_es_aus()
        {
            string l_db = pr_f_datenbank("vgt_view_aendern");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                // The V_ALT node's own menu, of type view, not the menu of the "Abfragen" node.
                ContextMenuStrip l_cms = objektbaum_hilfe.p_f_kontextmenue(l_frm, "V_ALT", pc_enum.cms_typ.view);
                ((ToolStripMenuItem)l_cms.Items["Abfrage (SQL string) anzeigen/ändern ..."]).PerformClick();

                // The filter on Visible picks the editor window that is shown to the user.
                frm_direkteingabe l_direkt = Application.OpenForms.OfType<frm_direkteingabe>().Single(f => f.Visible);
                // The editor offers the stored source (SELECT ID, NAME FROM T1) wrapped as ALTER
                // VIEW with the quoted name and a semicolon.
                Assert.Equal("ALTER VIEW \"V_ALT\" AS SELECT ID, NAME FROM T1;", l_direkt.p_sql_string);
                // Edits the text box directly; OK then runs the edited text, not the text first
                // offered.
                l_direkt.p_tb_sql_code.Text = "ALTER VIEW \"V_ALT\" AS SELECT ID, NAME FROM T1 WHERE ID > 5;";
                test_basis.p_f_control<Button>(l_direkt, "btn_ok").PerformClick();
                Assert.Equal("Die Ausführung war erfolgreich.", test_basis.p_f_control<TextBox>(l_direkt, "tb_meldung").Text);
            });
            // The stored source now carries the added WHERE clause, read after the program has
            // closed.
            Assert.Equal("SELECT ID, NAME FROM T1 WHERE ID > 5", Convert.ToString(test_basis.p_f_wert(l_db, "SELECT RDB$VIEW_SOURCE FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'V_ALT'")).Trim());
        }

        [Fact]
        public void abfrage_loeschen_droppt_die_view_erst_nach_bestaetigung()
        {
            string l_db = pr_f_datenbank("vgt_view_loeschen");
            // Counts rows in RDB$RELATIONS named V_ALT: 1 while the view exists, 0 after the drop.
            const string l_anzahl = "SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'V_ALT'";
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                // Cancel on the confirmation must leave the view in place.
                test_basis.p_msgbox_antwort = DialogResult.Cancel;
                ((ToolStripMenuItem)objektbaum_hilfe.p_f_kontextmenue(l_frm, "V_ALT", pc_enum.cms_typ.view).Items["Abfrage löschen"]).PerformClick();
                // The confirmation text joins the question and the view name with "\r\n", after a
                // trailing space.
                Assert.Equal(new[] { "Sind Sie sicher, dass Sie diese Abfrage löschen wollen? \r\nV_ALT" }, test_basis.p_liste_meldungen);
                Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, l_anzahl)));

                // The menu is built afresh for the second attempt, and this time the confirmation
                // is answered with OK.
                test_basis.p_msgbox_antwort = DialogResult.OK;
                ((ToolStripMenuItem)objektbaum_hilfe.p_f_kontextmenue(l_frm, "V_ALT", pc_enum.cms_typ.view).Items["Abfrage löschen"]).PerformClick();
                Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, l_anzahl)));
                // The drop also removes the view's node from the tree.
                Assert.Null(objektbaum_hilfe.p_f_knoten(l_frm.p_trv_db_objekte.Nodes, "V_ALT"));
            });
        }

        [Fact]
        public void generator_info_meldet_den_aktuellen_wert()
        {
            string l_db = pr_f_datenbank("vgt_generator_info");
            // Gives G_FREI a known value before the program opens the file; the report below shows
            // 7.
            test_basis.p_v_ausfuehren(l_db, "ALTER SEQUENCE G_FREI RESTART WITH 7");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                // p_f_pro_eintrag has already checked the " (Pro)" text and the disabled state
                // before returning the item.
                ToolStripItem l_item = objektbaum_hilfe.p_f_pro_eintrag(l_frm, "G_FREI", pc_enum.cms_typ.generator, "Generator Info");
                cls_menue_events.p_v_fb_generator_info_click(l_item, EventArgs.Empty);
                // The message puts the text and the quoted generator name with its value on
                // separate lines, joined by Environment.NewLine.
                Assert.Equal(new[] { "Der aktuelle Wert des Generators" + Environment.NewLine + "\"G_FREI\" : 7" }, test_basis.p_liste_meldungen);
            });
        }

        [Fact]
        public void generator_setzen_nimmt_nur_eine_zahl_und_startet_die_sequenz_damit_neu()
        {
            string l_db = pr_f_datenbank("vgt_generator_setzen");
            // GEN_ID with step 0 reads the current value without changing it.
            const string l_wert = "SELECT GEN_ID(G_FREI, 0) FROM RDB$DATABASE";
            test_basis.p_v_ausfuehren(l_db, "ALTER SEQUENCE G_FREI RESTART WITH 3");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                string l_angezeigt = null;
                ToolStripItem l_item = objektbaum_hilfe.p_f_pro_eintrag(l_frm, "G_FREI", pc_enum.cms_typ.generator, "Generator setzen ...");
                // The callback is registered before the handler runs, because the handler opens
                // the dialog that the callback fills. It records the pre-filled value and enters
                // non-numeric text.
                test_basis.p_v_bei_form<frm_anfrage>(a => { l_angezeigt = a.p_eingabe; a.p_eingabe = "zwölf"; test_basis.p_f_control<Button>(a, "btn_ja_ok").PerformClick(); });
                cls_menue_events.p_v_fb_generator_setzen_click(l_item, EventArgs.Empty);
                // The dialog was pre-filled with the current value, 3.
                Assert.Equal("3", l_angezeigt);
                // "zwölf" is not a number, so the sequence keeps the value 3.
                Assert.Equal(3L, Convert.ToInt64(test_basis.p_f_wert(l_db, l_wert)));

                test_basis.p_v_bei_form<frm_anfrage>(a => { a.p_eingabe = "41"; test_basis.p_f_control<Button>(a, "btn_ja_ok").PerformClick(); });
                // The same item is used again; with "41" the sequence is restarted at that value.
                cls_menue_events.p_v_fb_generator_setzen_click(l_item, EventArgs.Empty);
                Assert.Equal(41L, Convert.ToInt64(test_basis.p_f_wert(l_db, l_wert)));
            });
        }

        [Fact]
        public void generator_setzen_nimmt_die_zahl_wie_getippt()
        {
            string l_db = pr_f_datenbank("vgt_generator_tippen");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                // G_FREI is still fresh here, never restarted, so End plus one BackSpace empties
                // the box.
                ToolStripItem l_item = objektbaum_hilfe.p_f_pro_eintrag(l_frm, "G_FREI", pc_enum.cms_typ.generator, "Generator setzen ...");
                // clicked into the box, the shown value taken out and a number typed key by key; the filter takes the letter out again
                test_basis.p_v_bei_form<frm_anfrage>(a =>
                {
                    // "4x1" is typed with a delay between keys; the input filter drops the x,
                    // leaving 41.
                    dgv_daten_tests.p_v_maus(test_basis.p_f_control<TextBox>(a, "tb_eingabe"), new System.Drawing.Point(20, 10), "click 1 key End BackSpace type --delay 100 4x1");
                    // A condition that never holds makes this wait its full timeout, so the
                    // delayed keys arrive before OK is pressed.
                    test_basis.p_f_warten_bis(() => false, 1);
                    test_basis.p_f_control<Button>(a, "btn_ja_ok").PerformClick();
                });
                cls_menue_events.p_v_fb_generator_setzen_click(l_item, EventArgs.Empty);
            });
            // Read after the program has closed: the typed digits became the sequence value 41.
            Assert.Equal(41L, Convert.ToInt64(test_basis.p_f_wert(l_db, "SELECT GEN_ID(G_FREI, 0) FROM RDB$DATABASE")));
        }

        [Fact]
        public void generator_loeschen_verweigert_einen_von_einem_trigger_benutzten()
        {
            string l_db = pr_f_datenbank("vgt_generator_loeschen");
            // {0} takes the generator name, so one query template serves both checks below.
            const string l_anzahl = "SELECT COUNT(*) FROM RDB$GENERATORS WHERE RDB$GENERATOR_NAME = '{0}'";
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                ToolStripItem l_item = objektbaum_hilfe.p_f_pro_eintrag(l_frm, "G_BENUTZT", pc_enum.cms_typ.generator, "Generator löschen");
                // G_BENUTZT is referenced by TR_T1, so the handler refuses with its message.
                cls_menue_events.p_v_fb_generator_loeschen_click(l_item, EventArgs.Empty);
                Assert.Contains("Es bestehen noch Abhängigkeiten." + Environment.NewLine + "Der Generator kann nicht gelöscht werden.", test_basis.p_liste_meldungen);
                // The refusal leaves both the generator row and its tree node in place.
                Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, string.Format(l_anzahl, "G_BENUTZT"))));
                Assert.NotNull(objektbaum_hilfe.p_f_knoten(l_frm.p_trv_db_objekte.Nodes, "G_BENUTZT"));

                // G_FREI has no dependents, so the same item type drops it and removes its node.
                l_item = objektbaum_hilfe.p_f_pro_eintrag(l_frm, "G_FREI", pc_enum.cms_typ.generator, "Generator löschen");
                cls_menue_events.p_v_fb_generator_loeschen_click(l_item, EventArgs.Empty);
                Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, string.Format(l_anzahl, "G_FREI"))));
                Assert.Null(objektbaum_hilfe.p_f_knoten(l_frm.p_trv_db_objekte.Nodes, "G_FREI"));
            });
        }

        [Fact]
        public void generatoren_einlesen_teilt_den_namen_in_tabelle_und_spalte()
        {
            // The name follows the pattern table_column_GEN, which is what the split is checked
            // against.
            string l_db = test_basis.p_f_datenbank_anlegen("vgt_generator_name",
                "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY)",
                "CREATE SEQUENCE T1_ID_GEN");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                // Exactly one database is registered, from the ini written for this test.
                cls_fb_datenbank l_fb_datenbank = cls_statics.p_eigenschaften.p_fb_datenbanken.Single();
                Assert.True(cls_code_fb_generator.p_f_fb_generatoren_einlesen(l_fb_datenbank, null, true));
                cls_fb_generator l_generator = l_fb_datenbank.p_fb_generatoren.Single(g => g.p_name == "T1_ID_GEN");
                // Worked example: "T1_ID_GEN" splits into table "T1" and column "ID".
                Assert.Equal(new[] { "T1", "ID" }, new[] { l_generator.p_fb_tabellen_name, l_generator.p_fb_spalte_name });
            });
        }

        [Fact]
        public void trigger_loeschen_droppt_den_trigger_und_seine_knoten()
        {
            string l_db = pr_f_datenbank("vgt_trigger_loeschen");
            objektbaum_hilfe.p_v_mit_datenbank(l_db, l_frm =>
            {
                // TR_FREI is chosen because it has an empty body and no dependents.
                ToolStripItem l_item = objektbaum_hilfe.p_f_pro_eintrag(l_frm, "TR_FREI", pc_enum.cms_typ.trigger, "Trigger löschen");
                // p_msgbox_antwort is not set in this test, and the recorded confirmation below
                // shows the question was asked before the drop.
                cls_menue_events.p_v_fb_trigger_loeschen_click(l_item, EventArgs.Empty);
                Assert.Equal(new[] { "Sind Sie sicher, dass Sie diesen Trigger löschen wollen? \r\nTR_FREI" }, test_basis.p_liste_meldungen);
                Assert.Null(objektbaum_hilfe.p_f_knoten(l_frm.p_trv_db_objekte.Nodes, "TR_FREI"));
            });
            // TR_FREI is gone from RDB$TRIGGERS, while TR_T1 on the same table is kept.
            Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$TRIGGERS WHERE RDB$TRIGGER_NAME = 'TR_FREI'")));
            Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$TRIGGERS WHERE RDB$TRIGGER_NAME = 'TR_T1'")));
        }

        /// <summary>The view builder as "Abfrage neu ..." of the views node opens it ("(Pro)": its handler), the name typed.</summary>
        private static frm_view_optionen pr_f_view_optionen(frm_datenbank l_frm, string l_name)
        {
            // Same path as the first view test: the item is taken while disabled, the menu is
            // closed and the handler is called.
            ContextMenuStrip l_cms = objektbaum_hilfe.p_f_kontextmenue(l_frm, "Abfragen", pc_enum.cms_typ.views);
            ToolStripItem l_item = l_cms.Items["Abfrage neu ..."];
            l_cms.Close();
            cls_menue_events.p_v_fb_view_anlegen_click(l_item, EventArgs.Empty);
            frm_view_optionen l_optionen = Application.OpenForms.OfType<frm_view_optionen>().Single();
            // The name entered here becomes the quoted view name in the generated CREATE VIEW.
            test_basis.p_f_control<TextBox>(l_optionen, "tb_abfrage_name").Text = l_name;
            return l_optionen;
        }

        /// <summary>A click on the table's name shows its columns, a click on the column's box ticks it (and its table).</summary>
        private static void pr_v_spalte_ankreuzen(frm_view_optionen l_optionen, string l_tabelle, string l_spalte)
        {
            DataGridView l_tabellen = test_basis.p_f_control<DataGridView>(l_optionen, "dgv_tabellen");
            DataGridView l_spalten = test_basis.p_f_control<DataGridView>(l_optionen, "dgv_spalten");
            // the mouse takes the focus from the column grid, which ends its tick edit
            l_spalten.EndEdit();
            // Selects the table row first, so the column grid lists that table's columns before
            // column 0 is clicked.
            objektbaum_hilfe.p_v_klick(l_tabellen, 1, objektbaum_hilfe.p_f_zeile(l_tabellen, l_tabelle));
            objektbaum_hilfe.p_v_klick(l_spalten, 0, objektbaum_hilfe.p_f_zeile(l_spalten, l_spalte));
        }
    }

    /// <summary>Helpers of the object tree tests (views, generators, triggers, quick view).</summary>
    internal static class objektbaum_hilfe
    {
        /// <summary>
        /// Starts the program with the database registered behind the Lite gate, opens it as the program
        /// does (cls_menue_code.p_f_fb_db_connection_open_first) and runs the test with its database window;
        /// the messages of the opening are dropped.
        /// </summary>
        internal static void p_v_mit_datenbank(string l_datei, Action<frm_datenbank> l_test)
        {
            // The ini takes the database file's name without its extension and registers that
            // file.
            string l_ini = test_basis.p_f_ini_schreiben(System.IO.Path.GetFileNameWithoutExtension(l_datei), l_datei);
            test_basis.p_v_im_programm(l_ini, l_frm_datenbanken =>
            {
                cls_fb_datenbank l_fb_datenbank = cls_statics.p_eigenschaften.p_fb_datenbanken.Single();
                // Opens the database on the program's own path for a first connection.
                Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_fb_datenbank));
                // The database window appears only after the open completes, so the test waits
                // until it is visible.
                Assert.True(test_basis.p_f_warten_bis(() => l_fb_datenbank.p_frm_datenbank != null && l_fb_datenbank.p_frm_datenbank.Visible));
                // Messages raised while opening are cleared, so each test sees only the messages
                // of its own job.
                test_basis.p_liste_meldungen.Clear();
                l_test(l_fb_datenbank.p_frm_datenbank);
            });
        }

        /// <summary>The first node of this name in the tree (searched through all levels), or null.</summary>
        internal static TreeNode p_f_knoten(TreeNodeCollection l_nodes, string l_name)
        {
            // Depth-first search in tree order: a node is checked before its children, and the
            // first match wins.
            foreach (TreeNode l_node in l_nodes)
            {
                // Compares Name, the node's key, not its shown Text.
                if (l_node.Name == l_name) return l_node;
                TreeNode l_unter = p_f_knoten(l_node.Nodes, l_name);
                if (l_unter != null) return l_unter;
            }
            return null;
        }

        /// <summary>The node's context menu as a right-click opens it: node selected, menu built and shown (its Opening sets the items).</summary>
        internal static ContextMenuStrip p_f_kontextmenue(frm_datenbank l_frm, string l_knoten, pc_enum.cms_typ l_typ)
        {
            // If no node has that name, SelectedNode becomes null.
            l_frm.p_trv_db_objekte.SelectedNode = p_f_knoten(l_frm.p_trv_db_objekte.Nodes, l_knoten);
            ContextMenuStrip l_cms = cls_menue_kontext.p_f_cms_generieren(l_frm, l_typ);
            // Showing at (10,10) on the tree raises the menu's Opening event, which sets which
            // items are enabled.
            l_cms.Show(l_frm.p_trv_db_objekte, new System.Drawing.Point(10, 10));
            return l_cms;
        }

        /// <summary>A "(Pro)" item of the node's menu: disabled in Lite (checked), the menu closed again, the item returned for its handler.</summary>
        internal static ToolStripItem p_f_pro_eintrag(frm_datenbank l_frm, string l_knoten, pc_enum.cms_typ l_typ, string l_name)
        {
            ContextMenuStrip l_cms = p_f_kontextmenue(l_frm, l_knoten, l_typ);
            // Items[...] looks up by item Name. The shown Text carries the extra " (Pro)", as the
            // next check shows.
            ToolStripItem l_item = l_cms.Items[l_name];
            Assert.Equal(l_name + " (Pro)", l_item.Text);
            Assert.False(l_item.Enabled);
            l_cms.Close();
            return l_item;
        }

        /// <summary>Index of the grid row whose column 1 holds the text.</summary>
        internal static int p_f_zeile(DataGridView l_dgv, string l_text)
        {
            // First throws when no row's column 1 matches, so a missing table or column fails the
            // test there.
            return l_dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == l_text).Index;
        }

        /// <summary>A left click into the cell, through the grid's own mouse handling.</summary>
        internal static void p_v_klick(DataGridView l_dgv, int l_spalte, int l_zeile)
        {
            // The cell must be on screen, since the rectangle comes from its displayed position.
            System.Drawing.Rectangle l_zelle = l_dgv.GetCellDisplayRectangle(l_spalte, l_zeile, false);
            // The click lands in the cell's centre; for example X 40 and width 100 give x 90, with
            // integer division.
            p_v_maus(l_dgv, MouseButtons.Left, l_zelle.X + l_zelle.Width / 2, l_zelle.Y + l_zelle.Height / 2);
        }

        /// <summary>Mouse down and up with this button at the point, as the grid receives them from the window system.</summary>
        internal static void p_v_maus(Control l_control, MouseButtons l_taste, int l_x, int l_y)
        {
            // One click, wheel delta 0.
            var l_args = new MouseEventArgs(l_taste, 1, l_x, l_y, 0);
            // Order as the window system sends them: down, then up, then click.
            foreach (string l_methode in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                // The handlers are protected, so they are reached by reflection on the control's
                // runtime type.
                l_control.GetType().GetMethod(l_methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_control, new object[] { l_args });
            }
            // Processes queued window messages, so the grid's reactions finish before the caller
            // continues.
            Application.DoEvents();
        }
    }
}
