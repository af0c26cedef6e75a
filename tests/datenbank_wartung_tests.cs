/*
 * Drives the program's maintenance jobs end to end through its windows, then checks each result
 * against Firebird itself. Each test creates a database file and an ini through test_basis and
 * runs the program with p_v_im_programm. Inside that callback it selects the registered node
 * (pr_f_db_waehlen), opens the database where the database window is needed (pr_f_db_oeffnen), and
 * clicks a menu item. Once the program has returned, the collected messages in p_liste_meldungen,
 * queries on the database and files on disk show what the job did. Items marked Pro are disabled
 * in Lite, so pr_v_pro_eintrag_ausfuehren calls their click handlers directly, and some tests
 * first set p_lite_version to false. Tests that need another login create a Firebird user, write
 * it into the ini and drop it again in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// Maintenance jobs of a database: backup, clean up, repair, convert, ODS version (database node and main
    /// menu), refresh, internal clean up, SQL log (database window) and users (gsec).
    /// </summary>
    public class datenbank_wartung_tests
    {
        /// <summary>
        /// Shared schema of one table keyed on ID; pr_daten adds the single row (1, 'Erster') that
        /// the backup, clean-up and convert tests read back at the end.
        /// </summary>
        private const string pr_tabelle = "CREATE TABLE KUNDEN (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(50))";
        private const string pr_daten = "INSERT INTO KUNDEN VALUES (1, 'Erster')";

        /// <summary>The registered database of the main window's tree, selected as a click on its node does.</summary>
        private static cls_fb_datenbank pr_f_db_waehlen(frm_datenbanken l_frm, string l_datei)
        {
            // Searches only the children of the first root node, matching on the end of the node
            // text, so that text must end in the file path; First throws when no node matches,
            // which fails the test.
            TreeNode l_tn = l_frm.p_trv_datenbanken.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith(l_datei));
            // Setting SelectedNode is how the menu handlers learn which database to work on, so it
            // has to happen before any click.
            l_frm.p_trv_datenbanken.SelectedNode = l_tn;
            // The node's Tag carries the database object; any other type in Tag makes this cast
            // throw.
            return (cls_fb_datenbank)l_tn.Tag;
        }

        /// <summary>Opens the menu of the bar as a click on it does (its opening sets the items' state) and clicks the item.</summary>
        private static void pr_v_menue_klicken(MenuStrip l_ml, string l_menue, string l_eintrag)
        {
            // Finds the top-level item by exact text; the cast requires it to be a
            // ToolStripMenuItem.
            var l_tsmi = (ToolStripMenuItem)l_ml.Items.Cast<ToolStripItem>().First(i => i.Text == l_menue);
            // The drop-down is opened before the lookup and the Enabled check because opening it
            // is what sets the items' state.
            l_tsmi.ShowDropDown();
            ToolStripMenuItem l_item = test_basis.p_f_menue_eintrag(l_tsmi.DropDownItems, l_eintrag);
            // Fails with the item text as the message if the item is disabled, as a Pro item is in
            // Lite; those items go through pr_v_pro_eintrag_ausfuehren instead.
            Assert.True(l_item.Enabled, l_eintrag);
            l_item.PerformClick();
            // Closes the drop-down again so that the next click on this bar starts from a closed
            // menu.
            l_tsmi.HideDropDown();
        }

        [Fact]
        public void backup_erstellen_schreibt_fbk_in_datierten_ordner_des_backup_ordners()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_backup", pr_tabelle, pr_daten);
            string l_ini = test_basis.p_f_ini_schreiben("wartung_backup", l_db);
            string l_backup = Path.Combine(test_basis.p_ordner, "backup");
            // One second before now, so that a backup folder created in the same second as the
            // start still counts as new even when creation times are coarse.
            DateTime l_start = DateTime.Now.AddSeconds(-1);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                pr_f_db_waehlen(l_frm, l_db);
                pr_v_menue_klicken(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank Backup erstellen");
            });

            // Of the backup folders created since l_start, exactly one must contain
            // wartung_backup.FBK; Single throws if none or several do.
            string l_fbk = Directory.GetDirectories(l_backup).Where(d => Directory.GetCreationTime(d) >= l_start)
                .Select(d => Path.Combine(d, "wartung_backup.FBK")).Single(File.Exists);
            // The success message has to name the full path of the written file, not just report
            // success.
            Assert.Contains(test_basis.p_liste_meldungen, m => m.Contains("Das Datenbank Backup wurde erfolgreich erstellt") && m.Contains(l_fbk));

            // the backup holds the table and its row: restored through the server it gives them back
            string l_zurueck = Path.Combine(test_basis.p_ordner, "wartung_backup_zurueck.fdb");
            // Drops a restore target left by an earlier run, so that the restore below can create
            // the file afresh.
            if (File.Exists(l_zurueck)) FbConnection.DropDatabase(test_basis.p_f_connection_string(l_zurueck));
            // Restores through the Firebird services API with the test login; Verbose only adds
            // output and changes nothing in the result.
            var l_restore = new FirebirdSql.Data.Services.FbRestore(test_basis.p_f_connection_string(l_zurueck));
            l_restore.Verbose = true;
            l_restore.BackupFiles.Add(new FirebirdSql.Data.Services.FbBackupFile(l_fbk));
            l_restore.Execute();
            // Reading the row back from the restored copy proves that the .FBK holds both the data
            // and the schema.
            Assert.Equal("Erster", test_basis.p_f_wert(l_zurueck, "SELECT NAME FROM KUNDEN WHERE ID = 1"));
        }

        /// <summary>The test ini with the login NAME / geheim1 instead of SYSDBA / masterkey.</summary>
        private static string pr_f_ini_mit_anmeldung(string l_name, string l_db, string l_anwender)
        {
            string l_ini = test_basis.p_f_ini_schreiben(l_name, l_db);
            // Plain text replacement of the NAME and PASSWORT lines written by p_f_ini_schreiben;
            // if the ini does not contain exactly NAME=<p_user> and PASSWORT=<p_passwort>, nothing
            // changes and the login stays SYSDBA.
            File.WriteAllText(l_ini, File.ReadAllText(l_ini).Replace("NAME=" + test_basis.p_user, "NAME=" + l_anwender).Replace("PASSWORT=" + test_basis.p_passwort, "PASSWORT=geheim1"));
            return l_ini;
        }

        [Fact]
        public void backup_erstellen_laeuft_mit_der_anmeldung_der_datenbank()
        {
            // registered with a user who is not the owner: Firebird gives that login no backup
            const string l_anwender = "DB_B_BACKUPANWENDER";
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_backup_anwender", pr_tabelle, pr_daten);
            string l_ini = pr_f_ini_mit_anmeldung("wartung_backup_anwender", l_db, l_anwender);
            // The user is created through the test's own admin connection before the program
            // starts, so the login in the ini exists when the program connects.
            test_basis.p_v_ausfuehren(l_db, "CREATE OR ALTER USER " + l_anwender + " PASSWORD 'geheim1'");
            try
            {
                test_basis.p_v_im_programm(l_ini, l_frm =>
                {
                    pr_f_db_waehlen(l_frm, l_db);
                    pr_v_menue_klicken(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank Backup erstellen");
                });
            }
            finally
            {
                // Drops the user in finally, so it does not outlive the test even when the program
                // run throws.
                test_basis.p_v_ausfuehren(l_db, "DROP USER " + l_anwender);
            }
            // Both the error message and the absence of any success message are required; a run
            // that shows neither fails on the first assert.
            Assert.Contains("Beim Erstellen des Datenbank Backup ist ein Fehler aufgetreten.", test_basis.p_liste_meldungen);
            Assert.DoesNotContain(test_basis.p_liste_meldungen, m => m.Contains("erfolgreich erstellt"));
        }

        /// <summary>Opens the registered database as the program does after the Lite check and returns it with its window.</summary>
        private static cls_fb_datenbank pr_f_db_oeffnen(frm_datenbanken l_frm, string l_datei)
        {
            cls_fb_datenbank l_fb_db = pr_f_db_waehlen(l_frm, l_datei);
            // The open call must report success; its result is true once the connection is up.
            Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_fb_db));
            // The database window appears asynchronously, so the test polls until the window
            // object exists and is visible before using its tree or menu.
            Assert.True(test_basis.p_f_warten_bis(() => l_fb_db.p_frm_datenbank != null && l_fb_db.p_frm_datenbank.Visible));
            return l_fb_db;
        }

        /// <summary>
        /// Flattens a tree depth first into the texts of all its nodes, each parent before its
        /// children; for example, a root A with children B and C gives [A, B, C], so a table name
        /// is found at any depth.
        /// </summary>
        private static string[] pr_f_knoten(TreeNodeCollection l_nodes)
        {
            return l_nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(pr_f_knoten(n.Nodes))).ToArray();
        }

        [Fact]
        public void datenbank_aktualisieren_liest_den_baum_neu_ein()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_aktualisieren", pr_tabelle);
            string l_ini = test_basis.p_f_ini_schreiben("wartung_aktualisieren", l_db);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_fb_db = pr_f_db_oeffnen(l_frm, l_db);
                // Checked before the table exists, so the Contains after the refresh shows that
                // the tree was actually read again.
                Assert.DoesNotContain("LIEFERANTEN", pr_f_knoten(l_fb_db.p_frm_datenbank.p_trv_db_objekte.Nodes));

                // The table is created through a separate connection outside the program, so only
                // re-reading the metadata can bring it into the tree.
                test_basis.p_v_ausfuehren(l_db, "CREATE TABLE LIEFERANTEN (ID INTEGER)");
                pr_v_menue_klicken(l_fb_db.p_ml_fb_datenbank, "Datenbank", "Datenbank aktualisieren");

                Assert.Contains("LIEFERANTEN", pr_f_knoten(l_fb_db.p_frm_datenbank.p_trv_db_objekte.Nodes));
                // The existing table must still be there after the rebuild, not only the new one.
                Assert.Contains("KUNDEN", pr_f_knoten(l_fb_db.p_frm_datenbank.p_trv_db_objekte.Nodes));
            });
            Assert.Contains("Die Datenbank wurde aktualisiert.", test_basis.p_liste_meldungen);
        }

        [Fact]
        public void datenbank_intern_bereinigen_beendet_offene_transaktionen_und_leert_die_listen()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_intern", pr_tabelle);
            string l_ini = test_basis.p_f_ini_schreiben("wartung_intern", l_db);
            object l_transaktion_id = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_fb_db = pr_f_db_oeffnen(l_frm, l_db);
                // a transaction with its command left open, kept in the lists as the data grid's writing does
                FbTransaction l_transaktion = l_fb_db.p_fb_connection.BeginTransaction();
                // CURRENT_TRANSACTION returns this transaction's id, which is looked up in
                // MON$TRANSACTIONS afterward.
                var l_befehl = new FbCommand("SELECT CURRENT_TRANSACTION FROM RDB$DATABASE", l_fb_db.p_fb_connection, l_transaktion);
                l_transaktion_id = l_befehl.ExecuteScalar();
                // Registering the transaction and command in these lists is what makes them
                // visible to the internal clean-up job.
                l_fb_db.l_liste_fb_transactions.Add(l_transaktion);
                l_fb_db.l_liste_fb_commands.Add(l_befehl);

                pr_v_menue_klicken(l_fb_db.p_ml_fb_datenbank, "Datenbank", "Datenbank intern bereinigen");

                // Both lists must be emptied by the job.
                Assert.Empty(l_fb_db.l_liste_fb_transactions);
                Assert.Empty(l_fb_db.l_liste_fb_commands);
                // Zero rows for the recorded id means the transaction is no longer active in the
                // database, not just removed from the lists.
                Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, "SELECT COUNT(*) FROM MON$TRANSACTIONS WHERE MON$TRANSACTION_ID = " + l_transaktion_id)));
            });
            Assert.Contains("Die Datenbank wurde intern bereinigt.", test_basis.p_liste_meldungen);
        }

        /// <summary>The test ini with the SQL history switched on (option SQLHistorieSchreiben).</summary>
        private static string pr_f_ini_mit_sql_historie(string l_name, string l_db)
        {
            string l_ini = test_basis.p_f_ini_schreiben(l_name, l_db);
            // Text replacement again: it only works if the ini written by p_f_ini_schreiben
            // contains exactly SQLHistorieSchreiben=False.
            File.WriteAllText(l_ini, File.ReadAllText(l_ini).Replace("SQLHistorieSchreiben=False", "SQLHistorieSchreiben=True"));
            return l_ini;
        }

        [Fact]
        public void sql_log_schreiben_haengt_die_sql_historie_an_die_log_datei()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_sql_log", pr_tabelle);
            string l_ini = pr_f_ini_mit_sql_historie("wartung_sql_log", l_db);
            string l_log = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_fb_db = pr_f_db_oeffnen(l_frm, l_db);
                // With the history switched on, opening the database already records SQL, so the
                // list has entries before anything is clicked.
                Assert.NotEmpty(l_fb_db.p_liste_sql_strings);
                // The first entry is kept so it can be searched for in the log file after the list
                // has been emptied.
                string l_erstes = l_fb_db.p_liste_sql_strings[0];

                pr_v_menue_klicken(l_fb_db.p_ml_fb_datenbank, "Extras", "SQL log schreiben");

                l_log = l_fb_db.p_sql_log_datei;
                // Writing the log empties the history list, and the earlier first entry must now
                // be in the file.
                Assert.Empty(l_fb_db.p_liste_sql_strings);
                Assert.Contains(l_erstes, File.ReadAllText(l_log));
            });
            Assert.Contains("Die Datei wurde erfolgreich geschrieben.", test_basis.p_liste_meldungen);
            // The log file name is built from the database name followed by _sql_log_.
            Assert.Contains("wartung_sql_log_sql_log_", Path.GetFileName(l_log));
        }

        [Fact]
        public void sql_log_oeffnen_schreibt_die_historie_und_gibt_die_datei_dem_betrachter_des_systems()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_sql_log_oeffnen", pr_tabelle);
            string l_ini = pr_f_ini_mit_sql_historie("wartung_sql_log_oeffnen", l_db);
            string l_log = null;
            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_fb_db = pr_f_db_oeffnen(l_frm, l_db);
                // No NotEmpty check here; indexing throws if the history is empty, which also
                // fails the test.
                string l_erstes = l_fb_db.p_liste_sql_strings[0];

                pr_v_menue_klicken(l_fb_db.p_ml_fb_datenbank, "Extras", "SQL log öffnen ...");

                l_log = l_fb_db.p_sql_log_datei;
                Assert.Contains(l_erstes, File.ReadAllText(l_log));
            });
            // the file is shown by the viewer the program started (then closed here)
            System.Diagnostics.Process l_anzeige = extras_tests.p_f_anzeige(l_log.Replace('\\', '/'));
            Assert.True(l_anzeige != null, "keine Anzeige für " + l_log);
            // Kills the viewer so it does not stay open after the test.
            l_anzeige.Kill();
        }

        /// <summary>
        /// Runs the handler of a "(Pro)" item of the main window's menu bar as its click does: Lite disables the item,
        /// so the test calls the job's code behind the gate with the item as sender (the selected node gives the database).
        /// </summary>
        private static void pr_v_pro_eintrag_ausfuehren(frm_datenbanken l_frm, string l_eintrag, EventHandler l_handler)
        {
            ToolStripMenuItem l_item = test_basis.p_f_menue_eintrag(l_frm.p_ml_fb_datenbanken.Items, l_eintrag);
            // The item must be disabled, which confirms that the Lite gate is active; if it were
            // enabled, the test would bypass nothing and fails here.
            Assert.False(l_item.Enabled, l_eintrag);
            // Calls the handler with the item as sender; the database comes from the node selected
            // before this call.
            l_handler(l_item, EventArgs.Empty);
        }

        [Fact]
        public void datenbank_bereinigen_baut_die_datenbank_durch_backup_und_restore_neu_auf()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_bereinigen", pr_tabelle, pr_daten);
            string l_ini = test_basis.p_f_ini_schreiben("wartung_bereinigen", l_db);
            // Creation date of the original file, compared with the one after the rebuild.
            DateTime l_angelegt = (DateTime)test_basis.p_f_wert(l_db, "SELECT MON$CREATION_DATE FROM MON$DATABASE");
            // Waits over a second so that the rebuilt database's creation date is strictly later,
            // even if the dates differ only at second precision.
            System.Threading.Thread.Sleep(1100);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                pr_f_db_waehlen(l_frm, l_db);
                pr_v_pro_eintrag_ausfuehren(l_frm, "Datenbank bereinigen (Pro)", cls_menue_events.p_v_fb_db_bereinigen_click);
            });

            Assert.Contains("Die Datenbank wurde erfolgreich bereinigt.", test_basis.p_liste_meldungen);
            // a new database from the restore, with the data of the old one
            Assert.True((DateTime)test_basis.p_f_wert(l_db, "SELECT MON$CREATION_DATE FROM MON$DATABASE") > l_angelegt);
            // The single row must survive the backup and restore.
            Assert.Equal("Erster", test_basis.p_f_wert(l_db, "SELECT NAME FROM KUNDEN WHERE ID = 1"));
        }

        [Fact]
        public void datenbank_bereinigen_laeuft_mit_der_anmeldung_der_datenbank()
        {
            // registered with a user who is not the owner: Firebird gives that login no backup, so nothing is rebuilt
            const string l_anwender = "DB_B_BEREINIGANWENDER";
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_bereinigen_anwender", pr_tabelle, pr_daten);
            string l_ini = pr_f_ini_mit_anmeldung("wartung_bereinigen_anwender", l_db, l_anwender);
            test_basis.p_v_ausfuehren(l_db, "CREATE OR ALTER USER " + l_anwender + " PASSWORD 'geheim1'");
            try
            {
                test_basis.p_v_im_programm(l_ini, l_frm =>
                {
                    pr_f_db_waehlen(l_frm, l_db);
                    pr_v_pro_eintrag_ausfuehren(l_frm, "Datenbank bereinigen (Pro)", cls_menue_events.p_v_fb_db_bereinigen_click);
                });
            }
            finally
            {
                test_basis.p_v_ausfuehren(l_db, "DROP USER " + l_anwender);
            }
            // No success message appears, and the data below is unchanged, because the job fails
            // at the backup step under this login.
            Assert.DoesNotContain("Die Datenbank wurde erfolgreich bereinigt.", test_basis.p_liste_meldungen);
            Assert.Equal("Erster", test_basis.p_f_wert(l_db, "SELECT NAME FROM KUNDEN WHERE ID = 1"));
        }

        [Fact]
        public void datenbank_reparieren_schreibt_die_fehler_der_validierung_in_das_protokoll()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_reparieren", pr_tabelle, pr_daten);
            string l_ini = test_basis.p_f_ini_schreiben("wartung_reparieren", l_db);
            // damage: the pointer page of KUNDEN gets another page type
            long l_seite = Convert.ToInt64(test_basis.p_f_wert(l_db, "SELECT P.RDB$PAGE_NUMBER FROM RDB$PAGES P JOIN RDB$RELATIONS R ON R.RDB$RELATION_ID = P.RDB$RELATION_ID WHERE R.RDB$RELATION_NAME = 'KUNDEN' AND P.RDB$PAGE_TYPE = 4"));
            // Clears pooled connections of the driver so that no open attachment holds the file
            // while it is written to directly.
            FbConnection.ClearAllPools();
            using (var l_datei = new FileStream(l_db, FileMode.Open, FileAccess.Write))
            {
                // The offset is the page number times 8192, so the write assumes pages of 8192
                // bytes; the first byte of a Firebird page header is the page type, and that byte
                // is overwritten.
                l_datei.Seek(l_seite * 8192, SeekOrigin.Begin);
                l_datei.WriteByte(7);
            }
            // Removes repair logs from earlier runs so that Single below finds only this run's
            // file.
            foreach (string l_alt in Directory.GetFiles(test_basis.p_ordner, "wartung_reparieren_reparatur_*.txt")) File.Delete(l_alt);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                pr_f_db_waehlen(l_frm, l_db);
                pr_v_pro_eintrag_ausfuehren(l_frm, "Datenbank reparieren (Pro)", cls_menue_events.p_v_fb_db_reparieren_click);
            });

            Assert.Contains("Die Datenbank wurde erfolgreich repariert.", test_basis.p_liste_meldungen);
            // Exactly one repair log must exist; Single throws on none or several.
            string l_protokoll = File.ReadAllText(Directory.GetFiles(test_basis.p_ordner, "wartung_reparieren_reparatur_*.txt").Single());
            Assert.Contains("Summary of validation errors", l_protokoll);
            // Exactly one damaged page is counted, in the tab-separated layout of the validation
            // report.
            Assert.Contains("Number of database page errors\t: 1", l_protokoll);
        }

        [Fact]
        public void datenbank_konvertieren_legt_die_datenbank_in_der_gewaehlten_ods_neu_an()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_konvertieren", pr_tabelle, pr_daten);
            string l_ini = test_basis.p_f_ini_schreiben("wartung_konvertieren", l_db);
            string l_ziel = Path.Combine(test_basis.p_ordner, "wartung_konvertiert.fdb");
            // Clears pooled connections before dropping an earlier target, since an open
            // attachment would block the drop.
            FbConnection.ClearAllPools();
            if (File.Exists(l_ziel)) FbConnection.DropDatabase(test_basis.p_f_connection_string(l_ziel));
            // Deletes a backup file of an earlier conversion, if one exists in the test folder.
            foreach (string l_alt in Directory.GetFiles(test_basis.p_ordner, "wartung_konvertieren.FBK")) File.Delete(l_alt);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                pr_f_db_waehlen(l_frm, l_db);
                // the Pro state behind the gate: the dialog offers the Firebird versions above 2.5
                cls_statics.p_eigenschaften.p_lite_version = false;
                // The dialog's answer is set up before the handler runs, because the job opens the
                // dialog while it runs; the callback fills in the embedded type, the target ODS
                // and file, then clicks OK.
                test_basis.p_v_bei_form<frm_datenbank_anlegen_neu>(f =>
                {
                    f.p_tb_fb_server_typ.Text = "Embedded";
                    f.p_tb_fb_ods_version.Text = "Firebird 3.0 - ODS 12.0";
                    f.p_tb_fb_datei.Text = l_ziel;
                    test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
                });
                pr_v_pro_eintrag_ausfuehren(l_frm, "Datenbank konvertieren ... (Pro)", cls_menue_events.p_v_fb_db_konvertieren_click);
                // The conversion finishes after the handler returns, so the test polls for the
                // success message with a limit of 60, adding all messages to the failure text.
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Contains("Die Datenbank wurde erfolgreich konvertiert."), 60),
                            string.Join(" | ", test_basis.p_liste_meldungen));
            });

            // ODS major 12 matches the chosen Firebird 3.0 option; the row below proves the data
            // was carried over.
            Assert.Equal(12, Convert.ToInt32(test_basis.p_f_wert(l_ziel, "SELECT MON$ODS_MAJOR FROM MON$DATABASE")));
            Assert.Equal("Erster", test_basis.p_f_wert(l_ziel, "SELECT NAME FROM KUNDEN WHERE ID = 1"));
        }

        /// <summary>Datenbank konvertieren to Firebird 3.0 into the file l_ziel with the page size; waits until the new file is there and the job has ended.</summary>
        private static void pr_v_konvertieren(frm_datenbanken l_frm, string l_db, string l_ziel, string l_seite)
        {
            pr_f_db_waehlen(l_frm, l_db);
            cls_statics.p_eigenschaften.p_lite_version = false;
            test_basis.p_v_bei_form<frm_datenbank_anlegen_neu>(f =>
            {
                f.p_tb_fb_server_typ.Text = "Embedded";
                f.p_tb_fb_ods_version.Text = "Firebird 3.0 - ODS 12.0";
                f.p_tb_fb_datei.Text = l_ziel;
                f.p_tb_fb_page_size.Text = l_seite;
                test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
            });
            pr_v_pro_eintrag_ausfuehren(l_frm, "Datenbank konvertieren ... (Pro)", cls_menue_events.p_v_fb_db_konvertieren_click);
            // Waits for both the target file and a cleared progress bar, which marks the end of
            // the job even when it fails after the file has been created.
            Assert.True(test_basis.p_f_warten_bis(() => File.Exists(l_ziel) && cls_statics.p_eigenschaften.p_progress_bar == null, 60),
                        string.Join(" | ", test_basis.p_liste_meldungen));
            // The result of this wait is ignored; the success message may or may not appear, and
            // each caller asserts on it.
            test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Contains("Die Datenbank wurde erfolgreich konvertiert."), 5);
        }

        [Fact]
        public void datenbank_konvertieren_legt_die_neue_datenbank_mit_der_anmeldung_an()
        {
            // a database of a user other than SYSDBA: the converted one belongs to the same user
            const string l_anwender = "DB_B_KONVANWENDER";
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_konv_anwender");
            string l_ziel = Path.Combine(test_basis.p_ordner, "wartung_konv_anwender_neu.fdb");
            string l_ini = pr_f_ini_mit_anmeldung("wartung_konv_anwender", l_db, l_anwender);
            test_basis.p_v_ausfuehren(l_db, "CREATE OR ALTER USER " + l_anwender + " PASSWORD 'geheim1'");
            // Allows the user to create databases, which the conversion needs under this login.
            test_basis.p_v_ausfuehren(l_db, "GRANT CREATE DATABASE TO USER " + l_anwender);
            // The admin-created file is dropped and created again under the user's login
            // (8192-byte pages, forced writes on, no overwrite), so that this user owns it.
            FbConnection.DropDatabase(test_basis.p_f_connection_string(l_db));
            FbConnection.CreateDatabase(new FbConnectionStringBuilder(test_basis.p_f_connection_string(l_db)) { UserID = l_anwender, Password = "geheim1" }.ToString(), 8192, true, false);
            test_basis.p_v_ausfuehren(l_db, pr_tabelle);
            if (File.Exists(l_ziel)) File.Delete(l_ziel);
            foreach (string l_alt in Directory.GetFiles(test_basis.p_ordner, "wartung_konv_anwender.FBK")) File.Delete(l_alt);
            try
            {
                test_basis.p_v_im_programm(l_ini, l_frm => pr_v_konvertieren(l_frm, l_db, l_ziel, "8192"));
                Assert.Contains("Die Datenbank wurde erfolgreich konvertiert.", test_basis.p_liste_meldungen);
                // MON$OWNER is a padded fixed-length column, so it is trimmed before the
                // comparison.
                Assert.Equal(l_anwender, ((string)test_basis.p_f_wert(l_ziel, "SELECT MON$OWNER FROM MON$DATABASE")).Trim());
            }
            finally
            {
                // Revoke and drop run in finally, so both happen even when the program run or an
                // assert fails.
                test_basis.p_v_ausfuehren(l_db, "REVOKE CREATE DATABASE FROM USER " + l_anwender);
                test_basis.p_v_ausfuehren(l_db, "DROP USER " + l_anwender);
            }
        }

        [Fact]
        public void datenbank_konvertieren_meldet_keinen_erfolg_wenn_der_restore_abbricht()
        {
            // with the smaller page size the key of the index is too long: the restore stops after the data
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_konv_seite", "CREATE TABLE KUNDEN (ID INTEGER NOT NULL PRIMARY KEY, NAME VARCHAR(300) CHARACTER SET UTF8)",
                "CREATE INDEX IX_KUNDEN_NAME ON KUNDEN (NAME)", pr_daten);
            string l_ini = test_basis.p_f_ini_schreiben("wartung_konv_seite", l_db);
            string l_ziel = Path.Combine(test_basis.p_ordner, "wartung_konv_seite_neu.fdb");
            if (File.Exists(l_ziel)) File.Delete(l_ziel);
            foreach (string l_alt in Directory.GetFiles(test_basis.p_ordner, "wartung_konv_seite.FBK")) File.Delete(l_alt);

            // Converts with 4096-byte pages, where, as noted above, the index key on the long UTF8
            // column does not fit.
            test_basis.p_v_im_programm(l_ini, l_frm => pr_v_konvertieren(l_frm, l_db, l_ziel, "4096"));

            // Only the absence of the success message is checked; the target file may still exist
            // from the partial restore.
            Assert.DoesNotContain("Die Datenbank wurde erfolgreich konvertiert.", test_basis.p_liste_meldungen);
        }

        [Fact]
        public void ods_version_ermitteln_liest_die_ods_der_datei_und_stellt_die_client_library_ein_lite_verweist_auf_pro()
        {
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_ods", pr_tabelle);
            // a local database file, registered embedded (a server connection is refused as not local)
            string l_ini = test_basis.p_f_ini_schreiben("wartung_ods", l_db);
            // Text replacement that switches the registration type so that the database is opened
            // as a local embedded file.
            File.WriteAllText(l_ini, File.ReadAllText(l_ini).Replace("TYP=D", "TYP=E"));

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_fb_db = pr_f_db_waehlen(l_frm, l_db);

                // Lite: a database of Firebird 3.0 (ODS 12) is refused, no ODS version is taken
                pr_v_pro_eintrag_ausfuehren(l_frm, "Datenbank ODS Version ermitteln (Pro)", cls_menue_events.p_v_fb_db_ods_version_ermitteln_click);
                // In Lite the job refuses an ODS 12 file and leaves the ODS version unset.
                Assert.Null(l_fb_db.p_fb_ods_version);
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Zum Öffnen von Firebird Datenbanken vom Typ ODS 12"));

                // the Pro state behind the gate
                cls_statics.p_eigenschaften.p_lite_version = false;
                // Both flags are static state shared by the whole program, set here before the
                // node is selected again and the handler runs a second time.
                cls_statics.p_eigenschaften.p_stop = false;
                pr_f_db_waehlen(l_frm, l_db);
                pr_v_pro_eintrag_ausfuehren(l_frm, "Datenbank ODS Version ermitteln (Pro)", cls_menue_events.p_v_fb_db_ods_version_ermitteln_click);
                // The ODS version is kept as a decimal, so 12.0m is compared.
                Assert.Equal(12.0m, l_fb_db.p_fb_ods_version);
                // The client library folder and the dll chosen for ODS 12 are checked by name.
                Assert.Equal("fb30x64", Path.GetFileName(l_fb_db.p_fb_client_library_ordner));
                // Backslashes are turned into slashes so that GetFileName splits the path on Mono
                // as well, where a backslash is not a separator.
                Assert.Equal("fbclient.dll", Path.GetFileName(l_fb_db.p_fb_connection_string_builder.ClientLibrary.Replace('\\', '/')));
            });
            // The final message comes after the program has closed, so it is checked outside the
            // callback.
            Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Die ODS Version und die zugehörige Treiber Bibliothek (*.dll)"));
        }

        /// <summary>
        /// Posts to the thread of the given window. Mono's WindowsFormsSynchronizationContext posts to the thread of the
        /// first program start of the test process, which has ended by the next start: there an await of the program
        /// would never come back. Set with AutoInstall off, so that a new control doesn't put Mono's back.
        /// </summary>
        private sealed class pr_fenster_kontext : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// The window whose thread receives the posted callbacks.
            /// </summary>
            private readonly Control pr_fenster;
            internal pr_fenster_kontext(Control l_fenster) { pr_fenster = l_fenster; }
            /// <summary>
            /// Post queues the callback on the window's thread without waiting for it.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback l_d, object l_state) { pr_fenster.BeginInvoke(l_d, l_state); }
            /// <summary>
            /// Send runs the callback on the window's thread and blocks until it has finished.
            /// </summary>
            public override void Send(System.Threading.SendOrPostCallback l_d, object l_state) { pr_fenster.Invoke(l_d, l_state); }
        }

        /// <summary>
        /// Anwender anlegen / löschen from the main window's menu: the login dialog is answered with NAME (and the
        /// password, if one is given); waits for the job's closing message (success, "vorhanden" or an error) and
        /// expects the success one.
        /// </summary>
        private static void pr_v_anwender_menue(frm_datenbanken l_frm, string l_name, string l_passwort, string l_eintrag, EventHandler l_handler, string l_erfolg)
        {
            // The login dialog's answer is set up before the handler runs, since the job opens the
            // dialog while it runs.
            test_basis.p_v_bei_form<frm_datenbank_anmeldung>(f =>
            {
                f.p_uc_cob_liste_version.p_textbox.Text = "Firebird 3.0 - ODS 12.0";
                f.p_tb_name.Text = l_name;
                // With null the password field is left untouched, which is how deletion is
                // answered.
                if (l_passwort != null) f.p_tb_passwort.Text = l_passwort;
                test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
            });
            pr_v_pro_eintrag_ausfuehren(l_frm, l_eintrag, l_handler);
            // Waits until any closing message appears (success, "vorhanden" or "Fehler"), so a
            // failure ends the wait early instead of running out the limit.
            Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Any(m => m.Contains(l_erfolg) || m.Contains("vorhanden") || m.Contains("Fehler")), 60),
                        string.Join(" | ", test_basis.p_liste_meldungen));
            // Only after the wait is the success message itself required.
            Assert.Contains(test_basis.p_liste_meldungen, m => m.Contains(l_erfolg));
        }

        [Fact]
        public void anwender_anlegen_und_loeschen_mit_gsec()
        {
            const string l_name = "DB_B_TESTANWENDER";
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_anwender");
            string l_ini = test_basis.p_f_ini_schreiben("wartung_anwender", l_db);
            // Counts the user by exact name in the security table; the name is inserted into the
            // SQL text as it stands.
            string l_anzahl = "SELECT COUNT(*) FROM SEC$USERS WHERE SEC$USER_NAME = '" + l_name + "'";
            // Drops a user left over from an earlier run, so that creating it does not end in
            // "vorhanden".
            if (Convert.ToInt32(test_basis.p_f_wert(l_db, l_anzahl)) > 0) test_basis.p_v_ausfuehren(l_db, "DROP USER " + l_name);
            try
            {
                test_basis.p_v_im_programm(l_ini, l_frm =>
                {
                    // AutoInstall is turned off before the context is set, so that a control
                    // created later does not replace it with Mono's own context.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    // Sets the context on the thread the callback runs on, so that awaits inside
                    // the job resume on this window's thread.
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new pr_fenster_kontext(l_frm));
                    pr_v_anwender_menue(l_frm, l_name, "geheim1", "Anwender anlegen ... (Pro)", cls_menue_events.p_v_anwender_anlegen_click, "wurde erfolgreich angelegt");
                    // Exactly one user with the name exists after creation.
                    Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, l_anzahl)));

                    pr_v_anwender_menue(l_frm, l_name, null, "Anwender löschen ... (Pro)", cls_menue_events.p_v_anwender_loeschen_click, "wurde erfolgreich gelöscht");
                    Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, l_anzahl)));
                });
            }
            finally
            {
                // Restores the process-wide AutoInstall setting for later tests.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                // Removes the user if deletion did not happen, so that a later run starts clean.
                if (Convert.ToInt32(test_basis.p_f_wert(l_db, l_anzahl)) > 0) test_basis.p_v_ausfuehren(l_db, "DROP USER " + l_name);
            }
            // The success message puts the name on its own line between line breaks.
            Assert.Contains(test_basis.p_liste_meldungen, m => m.Contains("Der Anwender: " + Environment.NewLine + l_name + Environment.NewLine + "wurde erfolgreich angelegt."));
        }

        [Fact]
        public void anwender_klein_geschrieben_neben_einem_laengeren_namen_anlegen_und_loeschen()
        {
            // gsec lists names in upper case; a user whose name starts with the typed one is another user
            const string l_name = "db_b_kleinanwender";
            const string l_lang = "DB_B_KLEINANWENDER_LANG";
            string l_db = test_basis.p_f_datenbank_anlegen("wartung_anwender_klein");
            string l_ini = test_basis.p_f_ini_schreiben("wartung_anwender_klein", l_db);
            // Count query with {0} for the name, used for both the short and the long user.
            string l_anzahl = "SELECT COUNT(*) FROM SEC$USERS WHERE SEC$USER_NAME = '{0}'";
            foreach (string l_n in new[] { l_name.ToUpperInvariant(), l_lang })
                if (Convert.ToInt32(test_basis.p_f_wert(l_db, string.Format(l_anzahl, l_n))) > 0) test_basis.p_v_ausfuehren(l_db, "DROP USER " + l_n);
            // The longer name starts with the upper-case form of the short name, so a prefix match
            // in gsec's list would hit the wrong user.
            test_basis.p_v_ausfuehren(l_db, "CREATE USER " + l_lang + " PASSWORD 'geheim1'");
            try
            {
                test_basis.p_v_im_programm(l_ini, l_frm =>
                {
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new pr_fenster_kontext(l_frm));
                    pr_v_anwender_menue(l_frm, l_name, "geheim1", "Anwender anlegen ... (Pro)", cls_menue_events.p_v_anwender_anlegen_click, "wurde erfolgreich angelegt");
                    // The lower-case name is stored in upper case, so the count looks for the
                    // upper-case form.
                    Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, string.Format(l_anzahl, l_name.ToUpperInvariant()))));

                    pr_v_anwender_menue(l_frm, l_name, null, "Anwender löschen ... (Pro)", cls_menue_events.p_v_anwender_loeschen_click, "wurde erfolgreich gelöscht");
                    Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db, string.Format(l_anzahl, l_name.ToUpperInvariant()))));
                    // The longer user must still exist after the deletion, showing that only the
                    // exact name was removed.
                    Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db, string.Format(l_anzahl, l_lang))));
                });
            }
            finally
            {
                // Restores AutoInstall and, below, drops both users so that none outlive the test.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                foreach (string l_n in new[] { l_name.ToUpperInvariant(), l_lang })
                    if (Convert.ToInt32(test_basis.p_f_wert(l_db, string.Format(l_anzahl, l_n))) > 0) test_basis.p_v_ausfuehren(l_db, "DROP USER " + l_n);
            }
        }
    }
}
