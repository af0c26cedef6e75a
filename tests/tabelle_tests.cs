/*
 * Tests the jobs behind the context menus of table nodes in the database window against real
 * Firebird databases. Each test builds a fresh database from SQL statements, starts the program on
 * it through p_v_mit_datenbank and then clicks menu items on the program's UI thread. A dialog
 * that a job opens is answered by a one-shot driver from test_basis.p_v_bei_form, registered
 * before the click so the driver timer finds the form as soon as it shows. Results are checked in
 * the tree and grids and also in the system tables, read over separate connections.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>Jobs of a user table's node (and the "Tabellen" folder) in the database window's object tree.</summary>
    public class tabelle_tests
    {
        /// <summary>
        /// Creates the database NAME with the statements, opens it in the program behind the Lite gate (as the
        /// double-click on its node does) and runs the test with its path and its database window.
        /// </summary>
        internal static void p_v_mit_datenbank(string l_name, string[] l_sql, Action<string, frm_datenbank> l_test)
        {
            // The database must exist before the ini is written, since the ini registers its path.
            string l_db = test_basis.p_f_datenbank_anlegen(l_name, l_sql);
            // The lambda runs inside the program's message loop once the main window is visible;
            // its exceptions reach p_v_im_programm and fail the test.
            test_basis.p_v_im_programm(test_basis.p_f_ini_schreiben(l_name, l_db), l_frm =>
            {
                // Index 0 is the only database, because the ini was written with exactly one path.
                cls_fb_datenbank l_fb = cls_statics.p_eigenschaften.p_fb_datenbanken[0];
                // The first open must succeed; a refusal (for example by the Lite gate) fails
                // here, not later in a menu.
                Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_fb));
                // No message box may have been answered while opening, so a warning during the
                // connect fails the test too.
                Assert.Empty(test_basis.p_liste_meldungen);
                l_test(l_db, l_fb.p_frm_datenbank);
            });
        }

        /// <summary>
        /// Sends posted callbacks to the control's thread: Post queues them with BeginInvoke and
        /// returns, Send waits with Invoke until they have run.
        /// </summary>
        private sealed class pr_ui_kontext : SynchronizationContext
        {
            /// <summary>
            /// The control whose thread runs the callbacks; it needs a created handle for
            /// BeginInvoke and Invoke.
            /// </summary>
            private readonly Control pr_control;
            internal pr_ui_kontext(Control l_control) { pr_control = l_control; }
            public override void Post(SendOrPostCallback d, object state) { pr_control.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { pr_control.Invoke(d, state); }
        }

        /// <summary>
        /// NOT NULL is switched up to ODS 11.2 by writing RDB$RELATION_FIELDS, which only Firebird 2.5 allows; this
        /// server is 3.0, so for such jobs the database object gets the file's own ODS (its ALTER COLUMN branch).
        /// </summary>
        internal static void p_v_ods_der_datei(frm_datenbank l_frm)
        {
            // The value replaces the ODS 11.2 from the test ini on the open database object, and
            // must be set before the menu click that changes columns.
            l_frm.p_fb_datenbank.p_fb_ods_version = 12.0m;
        }

        /// <summary>
        /// Clicks the button after the driver's timer tick: Mono fires no timer tick while one runs, so message
        /// boxes the click opens could not be answered otherwise.
        /// </summary>
        internal static void p_v_klicken(Button l_btn)
        {
            // BeginInvoke queues the click and returns at once, so the caller's timer tick can
            // finish first.
            l_btn.BeginInvoke(new Action(l_btn.PerformClick));
        }

        /// <summary>The node of the tree with this name (searched through all levels).</summary>
        internal static TreeNode p_f_knoten(frm_datenbank l_frm, string l_name)
        {
            // Find matches the node's Name key, not its Text; First throws when no node matches,
            // which fails the test.
            return l_frm.p_trv_db_objekte.Nodes.Find(l_name, true).First();
        }

        /// <summary>
        /// Right-click on the node as the database window does it: selects the node, builds its context menu
        /// and opens it (its Opening enables the items); returns the item with this name.
        /// </summary>
        internal static ToolStripItem p_f_menue(frm_datenbank l_frm, TreeNode l_tn, pc_enum.cms_typ l_typ, string l_eintrag)
        {
            // The node is selected before the menu is built, as a right-click would leave it.
            l_frm.p_trv_db_objekte.SelectedNode = l_tn;
            ContextMenuStrip l_cms = cls_menue_kontext.p_f_cms_generieren(l_frm, l_typ);
            // The menu is shown at the form's upper left so that its Opening handler runs; the
            // Enabled check below depends on it.
            l_cms.Show(l_frm, Point.Empty);
            // Mono's WindowsFormsSynchronizationContext posts to the thread of the process's first program run (each
            // control installs it anew); so the continuations of the program's async dialogs go to this run's UI thread.
            SynchronizationContext.SetSynchronizationContext(new pr_ui_kontext(l_frm));
            // The indexer looks up the item by its Name key, so the string must equal that name
            // exactly.
            ToolStripItem l_item = l_cms.Items[l_eintrag];
            // The item's name is the assertion message, so a disabled item is named in the
            // failure.
            Assert.True(l_item.Enabled, l_eintrag);
            return l_item;
        }

        [Fact]
        public void tabelle_neu_legt_tabelle_mit_schluessel_und_autoincrement_an_und_zeigt_sie()
        {
            // No statements, so the database starts without user tables.
            p_v_mit_datenbank("tab_neu", new string[0], (l_db, l_frm) =>
            {
                // Only the top-level nodes are searched; the folder is recognised by the type of
                // its Tag.
                TreeNode l_ordner = l_frm.p_trv_db_objekte.Nodes.Cast<TreeNode>().First(n => n.Tag is cls_fb_user_tabellen);
                // Registered before the click so the driver acts as soon as the create dialog is
                // visible.
                test_basis.p_v_bei_form<frm_tabelle_anlegen>(f =>
                {
                    // With an empty name the OK button must start disabled.
                    Assert.False(test_basis.p_f_control<Button>(f, "btn_ok").Enabled);
                    test_basis.p_f_control<TextBox>(f, "tb_fb_tabelle_name").Text = "KUNDE";
                    test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
                });
                // The folder uses the menu type user_tabellen, the table nodes use user_tabelle.
                p_f_menue(l_frm, l_ordner, pc_enum.cms_typ.user_tabellen, "Tabelle neu ...").PerformClick();
                // Pumps messages for up to 30 seconds until the create dialog has closed.
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_tabelle_anlegen>().Any()));

                Assert.Contains(l_ordner.Nodes.Cast<TreeNode>(), n => n.Text == "KUNDE");
                // The new table got ID as its primary key column.
                Assert.Equal("ID", pr_f_primary_key_spalte(l_db, "KUNDE"));
                // DEFAULT VALUES leaves ID empty, so only the autoincrement can fill it.
                test_basis.p_v_ausfuehren(l_db, "INSERT INTO KUNDE DEFAULT VALUES");
                // The first automatic key is 1.
                Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT ID FROM KUNDE")));
            });
        }
    
        /// <summary>
        /// T1 has two columns (ID, NAME) and two rows with keys 1 and 2.
        /// </summary>
        private static readonly string[] pr_t1 = { "CREATE TABLE T1 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20))", "INSERT INTO T1 VALUES (1, 'eins')", "INSERT INTO T1 VALUES (2, 'zwei')" };

        [Fact]
        public void name_kopieren_daten_und_spalten_anzeigen_und_aktualisieren()
        {
            p_v_mit_datenbank("tab_anzeigen", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_knoten(l_frm, "T1");
                cls_fb_tabelle_basis l_t1 = (cls_fb_tabelle_basis)l_tn.Tag;
                // Copying must put exactly the table name on the clipboard.
                p_f_menue(l_frm, l_tn, pc_enum.cms_typ.user_tabelle, "Tabellen Name kopieren (in die Zwischenablage)").PerformClick();
                Assert.Equal("T1", Clipboard.GetText());
                // Renaming is not possible with Firebird: afterwards only the main window and the
                // database window are open, and the node keeps its text.
                p_f_menue(l_frm, l_tn, pc_enum.cms_typ.user_tabelle, "Tabelle umbenennen (mit Firebird nicht möglich)").PerformClick();
                Assert.Equal(2, Application.OpenForms.Count);
                Assert.Equal("T1", l_tn.Text);

                // Waits until the data window exists and is visible.
                p_f_menue(l_frm, l_tn, pc_enum.cms_typ.user_tabelle, "Daten anzeigen ...").PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => l_t1.p_frm_dgv_daten != null && l_t1.p_frm_dgv_daten.Visible));
                // The placeholder row for new input is skipped; the keys must come back as ints 1
                // and 2 in table order.
                Assert.Equal(new object[] { 1, 2 }, l_t1.p_frm_dgv_daten.p_dgv_daten.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["ID"].Value));
                // The column window lists one row per column, here ID and NAME.
                p_f_menue(l_frm, l_tn, pc_enum.cms_typ.user_tabelle, "Spalten anzeigen ...").PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => l_t1.p_frm_dgv_spalten != null && l_t1.p_frm_dgv_spalten.Visible));
                Assert.Equal(2, l_t1.p_frm_dgv_spalten.p_dgv_daten.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // Both changes go through their own connection, so the open windows don't see them
                // until refreshed.
                test_basis.p_v_ausfuehren(l_db, "INSERT INTO T1 VALUES (3, 'drei')");
                test_basis.p_v_ausfuehren(l_db, "ALTER TABLE T1 ADD NEU INTEGER");
                // Refresh must reload both open windows: 3 data rows (keys 1 to 3) and 3 column
                // rows (ID, NAME, NEU).
                p_f_menue(l_frm, l_tn, pc_enum.cms_typ.user_tabelle, "Aktualisieren").PerformClick();
                Assert.Equal(3, l_t1.p_frm_dgv_daten.p_dgv_daten.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(3, l_t1.p_frm_dgv_spalten.p_dgv_daten.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            });
        }

        [Fact]
        public void system_tabelle_zeigt_genau_ihre_zeilen_und_spalten()
        {
            // RDB$RELATIONS is a system table, so its node gets the menu type system_tabelle.
            p_v_mit_datenbank("tab_system", pr_t1, (l_db, l_frm) =>
            {
                TreeNode l_tn = p_f_knoten(l_frm, "RDB$RELATIONS");
                cls_fb_tabelle_basis l_sys = (cls_fb_tabelle_basis)l_tn.Tag;
                p_f_menue(l_frm, l_tn, pc_enum.cms_typ.system_tabelle, "Daten anzeigen ...").PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => l_sys.p_frm_dgv_daten != null && l_sys.p_frm_dgv_daten.Visible));
                // The expected row count is taken from the database itself rather than fixed, so
                // the grid must match exactly.
                Assert.Equal(Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$RELATIONS")), l_sys.p_frm_dgv_daten.p_dgv_daten.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                p_f_menue(l_frm, l_tn, pc_enum.cms_typ.system_tabelle, "Spalten anzeigen ...").PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => l_sys.p_frm_dgv_spalten != null && l_sys.p_frm_dgv_spalten.Visible));
                // The expected column count is the number of fields the system tables record for
                // RDB$RELATIONS.
                Assert.Equal(Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = 'RDB$RELATIONS'")), l_sys.p_frm_dgv_spalten.p_dgv_daten.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            });
        }

        /// <summary>A table with an autoincrement key as Firebird tools make it: generator and BEFORE INSERT trigger.</summary>
        private static string[] pr_f_autoinc(string l_tabelle)
        {
            // For "T4" this gives table T4, generator G_T4 and trigger TR_T4, which takes the next
            // generator value only when ID is null.
            return new[] { "CREATE TABLE " + l_tabelle + " (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20) DEFAULT 'neu')", "CREATE GENERATOR G_" + l_tabelle,
                "CREATE TRIGGER TR_" + l_tabelle + " FOR " + l_tabelle + " BEFORE INSERT AS BEGIN IF (NEW.ID IS NULL) THEN NEW.ID = GEN_ID(G_" + l_tabelle + ", 1); END" };
        }

        [Fact]
        public void datensaetze_anlegen_fuegt_die_erfragte_anzahl_ein()
        {
            p_v_mit_datenbank("tab_datensaetze", pr_f_autoinc("T4"), (l_db, l_frm) =>
            {
                // Stays null when the OK button lay where it can be clicked; otherwise holds the
                // button's position for the failure message.
                string l_ok_lage = null;
                test_basis.p_v_bei_form<frm_datensatz_anlegen>(f =>
                {
                    // Asks for 3 records.
                    test_basis.p_f_control<TextBox>(f, "tb_eingabe").Text = "3";
                    // OK clicked with the mouse where the user sees it (Mono's growing group box pushed it out of the window)
                    l_ok_lage = test_basis.p_f_knopf_klicken(f, test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                // The click on the menu item opens the count dialog that the driver above fills.
                p_f_menue(l_frm, p_f_knoten(l_frm, "T4"), pc_enum.cms_typ.user_tabelle, "Datensätze anlegen ...").PerformClick();
                // Ends when the click missed OK (the window was closed instead) or when T4 holds 3
                // rows; each poll reads the count over a fresh connection.
                bool l_ok = test_basis.p_f_warten_bis(() => l_ok_lage != null || Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM T4")) == 3);
                // a click that missed OK leaves the window open
                Assert.Empty(Application.OpenForms.OfType<frm_datensatz_anlegen>().Where(f => f.Visible).Select(f => { f.Close(); return f.Text; }).ToList());
                // Null means the mouse click found OK.
                Assert.Null(l_ok_lage);
                Assert.True(l_ok);
                // The trigger filled the keys 1, 2 and 3, so the highest is 3.
                Assert.Equal(3, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT MAX(ID) FROM T4")));
            });
        }

        [Fact]
        public void datensaetze_anlegen_nimmt_die_anzahl_wie_getippt()
        {
            p_v_mit_datenbank("tab_datensaetze_tippen", pr_f_autoinc("T5"), (l_db, l_frm) =>
            {
                // l_nach_buchstabe keeps the box text after the letter was typed.
                string l_nach_buchstabe = null, l_ok_lage = null;
                test_basis.p_v_bei_form<frm_datensatz_anlegen>(f =>
                {
                    TextBox l_tb = test_basis.p_f_control<TextBox>(f, "tb_eingabe");
                    // Sends the key script to dgv_daten_tests.p_v_maus with a point inside the
                    // box, then pumps messages for one second so the keys arrive.
                    Action<string> l_tasten = t =>
                    {
                        dgv_daten_tests.p_v_maus(l_tb, new Point(20, 10), t);
                        // The condition is never true, so this just pumps messages for the whole
                        // second.
                        test_basis.p_f_warten_bis(() => false, 1);
                    };
                    // clicked into the box, the shown 1 taken out and typed key by key: the filter takes the letter out again
                    l_tasten("click 1 key End BackSpace type --delay 100 2x");
                    // After "2x" the filter has dropped the x, leaving "2".
                    l_nach_buchstabe = l_tb.Text;
                    // Typing 1 extends the text to "21".
                    l_tasten("type 1");
                    l_ok_lage = test_basis.p_f_knopf_klicken(f, test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                p_f_menue(l_frm, p_f_knoten(l_frm, "T5"), pc_enum.cms_typ.user_tabelle, "Datensätze anlegen ...").PerformClick();
                // The count 21 proves the typed text was taken as a whole, not just its first
                // digit.
                bool l_ok = test_basis.p_f_warten_bis(() => l_ok_lage != null || Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM T5")) == 21);
                Assert.Empty(Application.OpenForms.OfType<frm_datensatz_anlegen>().Where(f => f.Visible).Select(f => { f.Close(); return f.Text; }).ToList());
                Assert.Null(l_ok_lage);
                Assert.Equal("2", l_nach_buchstabe);
                // The message carries the actual row count when the wait timed out.
                Assert.True(l_ok, "Datensätze: " + test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM T5"));
            });
        }

        [Fact]
        public void tabelle_loeschen_nach_der_frage_mit_trigger_und_generator_abhaengige_bleibt()
        {
            // T2 gets a generator and trigger; T3 gets a view V3 that depends on it, so its delete
            // is refused.
            string[] l_sql = pr_f_autoinc("T2").Concat(new[] { "CREATE TABLE T3 (ID INTEGER)", "CREATE VIEW V3 AS SELECT ID FROM T3" }).ToArray();
            p_v_mit_datenbank("tab_loeschen", l_sql, (l_db, l_frm) =>
            {
                TreeNode l_t2 = p_f_knoten(l_frm, "T2");
                // Cancel answers the confirmation question, so T2 must stay.
                test_basis.p_msgbox_antwort = DialogResult.Cancel;
                p_f_menue(l_frm, l_t2, pc_enum.cms_typ.user_tabelle, "Tabelle löschen").PerformClick();
                Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'T2'")));

                // OK confirms; table, trigger and generator must all be gone and the node removed.
                test_basis.p_msgbox_antwort = DialogResult.OK;
                p_f_menue(l_frm, l_t2, pc_enum.cms_typ.user_tabelle, "Tabelle löschen").PerformClick();
                Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'T2'")));
                Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$TRIGGERS WHERE RDB$TRIGGER_NAME = 'TR_T2'")));
                Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$GENERATORS WHERE RDB$GENERATOR_NAME = 'G_T2'")));
                // Find returns an empty array once no node is named T2.
                Assert.Empty(l_frm.p_trv_db_objekte.Nodes.Find("T2", true));

                // p_msgbox_antwort is still OK here, so the refusal comes from the dependency, not
                // from the answer.
                p_f_menue(l_frm, p_f_knoten(l_frm, "T3"), pc_enum.cms_typ.user_tabelle, "Tabelle löschen").PerformClick();
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Es bestehen noch Abhängigkeiten."));
                Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = 'T3'")));
            });
        }

        /// <summary>The column of the table's primary key in the database.</summary>
        private static object pr_f_primary_key_spalte(string l_db, string l_tabelle)
        {
            // TRIM strips the blank padding of the system names; p_f_wert returns null when the
            // table has no primary key, and only the first row's column for a key over several
            // columns.
            return test_basis.p_f_wert(l_db, "SELECT TRIM(S.RDB$FIELD_NAME) FROM RDB$RELATION_CONSTRAINTS C JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = C.RDB$INDEX_NAME WHERE C.RDB$RELATION_NAME = '" + l_tabelle + "' AND C.RDB$CONSTRAINT_TYPE = 'PRIMARY KEY'");
        }

        [Fact]
        public void primary_key_aendern_setzt_schluessel_not_null_und_autoincrement_wie_gewaehlt()
        {
            // T5 starts with key ID and one row (1, 7, 'a').
            p_v_mit_datenbank("tab_pk", new[] { "CREATE TABLE T5 (ID INTEGER NOT NULL PRIMARY KEY, NR INTEGER, NAME VARCHAR(20))", "INSERT INTO T5 VALUES (1, 7, 'a')" }, (l_db, l_frm) =>
            {
                // The NOT NULL change on NR needs the file's own ODS.
                p_v_ods_der_datei(l_frm);
                // The request names ID; the answer 5 becomes ID's default, as the insert below
                // shows.
                test_basis.p_v_bei_form<frm_anfrage>(f =>
                {
                    Assert.Contains("ID", test_basis.p_f_control<Label>(f, "lbl_meldung").Text);
                    test_basis.p_f_control<TextBox>(f, "tb_eingabe").Text = "5";
                    test_basis.p_f_control<Button>(f, "btn_ja_ok").PerformClick();
                });
                p_f_menue(l_frm, p_f_knoten(l_frm, "T5"), pc_enum.cms_typ.user_tabelle, "Primary Key ändern ...").PerformClick();
                // Exactly one grid in primary-key mode may be open.
                frm_dgv l_pk = Application.OpenForms.OfType<frm_dgv>().Single(f => f.p_dgv_modus == pc_enum.dgv_modus.primary_key);
                DataGridViewRow l_id = l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "ID");
                DataGridViewRow l_nr = l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "NR");
                // ID is the key at the start.
                Assert.Equal(true, l_id.Cells["IsKey"].Value);
                // The key moves from ID to NR, which gets an autoincrement with generator value
                // 10.
                l_id.Cells["IsKey"].Value = false;
                l_nr.Cells["IsKey"].Value = true;
                l_nr.Cells["IsAutoIncrement"].Value = true;
                l_nr.Cells["Generator Wert"].Value = 10L;
                test_basis.p_f_control<Button>(l_pk, "btn_ok").PerformClick();

                Assert.Equal("NR", pr_f_primary_key_spalte(l_db, "T5"));
                // A null flag of 1 means NR became NOT NULL.
                Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT RDB$NULL_FLAG FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = 'T5' AND RDB$FIELD_NAME = 'NR'")));
                test_basis.p_v_ausfuehren(l_db, "INSERT INTO T5 (NAME) VALUES ('b')");
                // An insert with only NAME gets ID 5 from the default and NR 11, the generator's
                // 10 plus 1.
                Assert.Equal(new object[] { 5, 11 }, test_basis.p_f_abfrage(l_db, "SELECT ID, NR FROM T5 WHERE NAME = 'b'").Rows[0].ItemArray);
            });
        }
    
        [Fact]
        public void primary_key_aendern_schaltet_autoincrement_am_bestehenden_schluessel_ein()
        {
            // T6 keeps its key on ID; only the autoincrement is switched on.
            p_v_mit_datenbank("tab_pk_autoinc", new[] { "CREATE TABLE T6 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20))", "INSERT INTO T6 VALUES (1, 'a')" }, (l_db, l_frm) =>
            {
                p_f_menue(l_frm, p_f_knoten(l_frm, "T6"), pc_enum.cms_typ.user_tabelle, "Primary Key ändern ...").PerformClick();
                frm_dgv l_pk = Application.OpenForms.OfType<frm_dgv>().Single(f => f.p_dgv_modus == pc_enum.dgv_modus.primary_key);
                DataGridViewRow l_id = l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "ID");
                l_id.Cells["IsAutoIncrement"].Value = true;
                // The generator starts at 20.
                l_id.Cells["Generator Wert"].Value = 20L;
                test_basis.p_f_control<Button>(l_pk, "btn_ok").PerformClick();

                Assert.Equal("ID", pr_f_primary_key_spalte(l_db, "T6"));
                test_basis.p_v_ausfuehren(l_db, "INSERT INTO T6 (NAME) VALUES ('b')");
                // The first automatic key is 20 plus 1, that is 21.
                Assert.Equal(21, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT ID FROM T6 WHERE NAME = 'b'")));
            });
        }

        [Fact]
        public void primary_key_aendern_zeigt_autoincrement_auch_hinter_einem_trigger_ohne_generator()
        {
            // a trigger on ID without a generator comes first, then the autoincrement trigger
            string[] l_sql = new[] { "CREATE TABLE T8 (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(20))",
                "CREATE TRIGGER TR_T8_POSITIV FOR T8 BEFORE UPDATE AS BEGIN IF (NEW.ID < 0) THEN NEW.ID = -NEW.ID; END",
                "CREATE GENERATOR G_T8", "CREATE TRIGGER TR_T8 FOR T8 BEFORE INSERT AS BEGIN IF (NEW.ID IS NULL) THEN NEW.ID = GEN_ID(G_T8, 1); END" };
            // T8's first trigger touches ID without a generator; the autoincrement must still be
            // detected in the second one.
            p_v_mit_datenbank("tab_pk_zwei_trigger", l_sql, (l_db, l_frm) =>
            {
                p_f_menue(l_frm, p_f_knoten(l_frm, "T8"), pc_enum.cms_typ.user_tabelle, "Primary Key ändern ...").PerformClick();
                frm_dgv l_pk = Application.OpenForms.OfType<frm_dgv>().Single(f => f.p_dgv_modus == pc_enum.dgv_modus.primary_key);
                DataGridViewRow l_id = l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "ID");
                // The grid must show the autoincrement behind the other trigger.
                Assert.Equal(true, l_id.Cells["IsAutoIncrement"].Value);
                // Closed without OK, so nothing is changed.
                l_pk.Close();
            });
        }

        [Fact]
        public void primary_key_aendern_auf_eine_fruehere_spalte_legt_den_schluessel_neu_an()
        {
            // T7's key is on NR, and ID is NOT NULL without a default.
            p_v_mit_datenbank("tab_pk_zurueck", new[] { "CREATE TABLE T7 (ID INTEGER NOT NULL, NR INTEGER NOT NULL, NAME VARCHAR(20), CONSTRAINT PK_T7 PRIMARY KEY (NR))", "INSERT INTO T7 VALUES (1, 7, 'a')" }, (l_db, l_frm) =>
            {
                // each changed NOT NULL column without a default asks for one
                Action<frm_anfrage> l_antworten = null;
                // Each answer registers the next driver before clicking, since the click can open
                // the next request; a driver left over when no more come is cleared at the next
                // program start.
                l_antworten = f =>
                {
                    // 0 is given as the default.
                    test_basis.p_f_control<TextBox>(f, "tb_eingabe").Text = "0";
                    test_basis.p_v_bei_form(l_antworten);
                    test_basis.p_f_control<Button>(f, "btn_ja_ok").PerformClick();
                };
                // The first driver must be in place before the menu click.
                test_basis.p_v_bei_form(l_antworten);
                p_f_menue(l_frm, p_f_knoten(l_frm, "T7"), pc_enum.cms_typ.user_tabelle, "Primary Key ändern ...").PerformClick();
                frm_dgv l_pk = Application.OpenForms.OfType<frm_dgv>().Single(f => f.p_dgv_modus == pc_enum.dgv_modus.primary_key);
                // The key moves back from NR to ID, which comes earlier in the table.
                l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "ID").Cells["IsKey"].Value = true;
                l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "NR").Cells["IsKey"].Value = false;
                test_basis.p_f_control<Button>(l_pk, "btn_ok").PerformClick();

                // ID must now hold the key.
                Assert.Equal("ID", pr_f_primary_key_spalte(l_db, "T7"));
            });
        }

        [Fact]
        public void primary_key_aendern_abgebrochen_beim_default_aendert_nichts()
        {
            // The table has no key, and A is nullable with one row.
            p_v_mit_datenbank("tab_pk_abbruch", new[] { "CREATE TABLE OHNE_PK2 (A INTEGER, B VARCHAR(10))", "INSERT INTO OHNE_PK2 VALUES (1, 'eins')" }, (l_db, l_frm) =>
            {
                p_v_ods_der_datei(l_frm);
                // Cancelling the default request must abort the whole change.
                test_basis.p_v_bei_form<frm_anfrage>(f => test_basis.p_f_control<Button>(f, "btn_beenden").PerformClick());
                p_f_menue(l_frm, p_f_knoten(l_frm, "OHNE_PK2"), pc_enum.cms_typ.user_tabelle, "Primary Key ändern ...").PerformClick();
                frm_dgv l_pk = Application.OpenForms.OfType<frm_dgv>().Single(f => f.p_dgv_modus == pc_enum.dgv_modus.primary_key);
                l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "A").Cells["IsKey"].Value = true;
                test_basis.p_f_control<Button>(l_pk, "btn_ok").PerformClick();

                // Null: no primary key was created.
                Assert.Null(pr_f_primary_key_spalte(l_db, "OHNE_PK2"));
                // DBNull as null flag: A is still nullable.
                Assert.Equal(DBNull.Value, test_basis.p_f_wert(l_db, "SELECT RDB$NULL_FLAG FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = 'OHNE_PK2' AND RDB$FIELD_NAME = 'A'"));
            });
        }

        [Fact]
        public void primary_key_aendern_auf_tabelle_ohne_schluessel_fuellt_null_zeilen_mit_dem_default()
        {
            // The second row has A null, so A needs a default before it can become the key.
            p_v_mit_datenbank("tab_pk_ohne", new[] { "CREATE TABLE OHNE_PK (A INTEGER, B VARCHAR(10))", "INSERT INTO OHNE_PK VALUES (1, 'eins')", "INSERT INTO OHNE_PK VALUES (NULL, 'leer')" }, (l_db, l_frm) =>
            {
                p_v_ods_der_datei(l_frm);
                test_basis.p_v_bei_form<frm_anfrage>(f =>
                {
                    // The request names exactly column A.
                    Assert.Equal("DEFAULT Wert für diese Spalte eingeben: A", test_basis.p_f_control<Label>(f, "lbl_meldung").Text);
                    // The answer 0 becomes A's default and the value for the null row.
                    test_basis.p_f_control<TextBox>(f, "tb_eingabe").Text = "0";
                    test_basis.p_f_control<Button>(f, "btn_ja_ok").PerformClick();
                });
                p_f_menue(l_frm, p_f_knoten(l_frm, "OHNE_PK"), pc_enum.cms_typ.user_tabelle, "Primary Key ändern ...").PerformClick();
                frm_dgv l_pk = Application.OpenForms.OfType<frm_dgv>().Single(f => f.p_dgv_modus == pc_enum.dgv_modus.primary_key);
                l_pk.p_dgv_daten.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColumnName"].Value == "A").Cells["IsKey"].Value = true;
                test_basis.p_f_control<Button>(l_pk, "btn_ok").PerformClick();

                // After a successful OK the grid window is closed.
                Assert.DoesNotContain(l_pk, Application.OpenForms.Cast<Form>());
                // The change was committed without a rollback message.
                Assert.DoesNotContain("FBTransaction wurde rückgängig gemacht (Rollback).", test_basis.p_liste_meldungen);
                Assert.Equal("A", pr_f_primary_key_spalte(l_db, "OHNE_PK"));
                // The null flag comes back as short 1 and the default source as "DEFAULT 0".
                Assert.Equal(new object[] { (short)1, "DEFAULT 0" }, test_basis.p_f_abfrage(l_db, "SELECT RDB$NULL_FLAG, CAST(RDB$DEFAULT_SOURCE AS VARCHAR(100)) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME = 'OHNE_PK' AND RDB$FIELD_NAME = 'A'").Rows[0].ItemArray);
                // The row that had A null now holds the default 0.
                Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT A FROM OHNE_PK WHERE B = 'leer'")));
            });
        }
    }
}
