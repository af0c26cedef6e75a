/*
 * Drives the started program through its database menus and dialogs and checks the outcome in its
 * window tree, its list of databases, its collected messages and the ini it writes back. Each test
 * writes an ini through test_basis, runs the program with it, and gets the main window in a
 * callback. Any dialog the job will open is handed a driver first (p_v_bei_form with a BeginInvoke
 * action), and only then is the menu item clicked or the node double-clicked, because the job
 * dialogs run on threads of their own. Results are awaited with p_f_warten_bis, and ini contents
 * are read once the program run has returned.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// The database jobs of the main window (menu bar "Datenbanken", the database node and its double-click)
    /// and "Datenbank Verbindung Info" of the database window, run from their menu items in the started program.
    /// The test databases are registered with ODS 11.2 (test_basis.p_f_ini_schreiben), the state behind the
    /// Lite gate; the gate itself is tested with databases of ODS 12.
    /// </summary>
    public class datenbank_tests
    {
        [Fact]
        public void datenbank_erstellen_legt_die_datei_mit_seitengroesse_und_zeichensatz_an_und_sie_oeffnet_sich()
        {
            // Removes a file left by an earlier run, so that the database checked below is the one
            // this run's dialog created.
            string l_datei = Path.Combine(test_basis.p_ordner, "erstellt_embedded.fdb");
            if (File.Exists(l_datei)) File.Delete(l_datei);
            // The ini names no database, so the tree can have no node for this file until the
            // dialog has made one.
            string l_ini = test_basis.p_f_ini_schreiben("erstellen");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // the dialog as Lite offers it (Embedded, Firebird 2.5), with typed file, user, charset and page size
                test_basis.p_v_bei_form<frm_datenbank_anlegen_neu>(f => pr_v_auf_ui(f, () =>
                {
                    // The values typed here are checked at the end against the file itself: page
                    // size 16384 and charset WIN1252.
                    f.p_tb_fb_datei.Text = l_datei;
                    f.p_tb_fb_user_id.Text = test_basis.p_user;
                    f.p_tb_fb_passwort.Text = test_basis.p_passwort;
                    f.p_tb_fb_charset.Text = "WIN1252";
                    f.p_tb_fb_page_size.Text = "16384";
                    // without pooling: in this test process (several program runs, each on a thread of its own) the
                    // pool's cleanup thread was seen to hang in the in-process engine when it detached the attachment
                    f.p_cb_fb_pooling.Checked = false;
                    // Runs inside the queued action, so OK is pressed on the dialog's own thread
                    // while the test thread goes on.
                    test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
                }));
                // Clicked only after the driver is set up; the order matters, since the dialog
                // opens from this click.
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank erstellen ...");

                // On timeout the program's collected messages are joined into the failure text, so
                // a refused create shows why.
                Assert.True(test_basis.p_f_warten_bis(() => pr_f_knoten(l_frm, l_datei) != null), "kein Knoten. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));

                // the new database opens from its node (embedded, through the client library of the build)
                pr_v_doppelklick(l_frm, pr_f_knoten(l_frm, l_datei));
                // Looked up by the end of its Database value, so this is the very object the
                // program keeps in its list.
                cls_fb_datenbank l_db = pr_f_datenbank(l_datei);
                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_frm_datenbank != null && l_db.p_frm_datenbank.Visible), "nicht geoeffnet. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                // A top node starting with "System Tabellen" shows the database window built its
                // object tree.
                Assert.Contains(l_db.p_frm_datenbank.p_trv_db_objekte.Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("System Tabellen"));

                // page size and charset of the new file, read through the program's own (embedded) connection
                if (l_db.p_fb_connection.State != ConnectionState.Open) l_db.p_fb_connection.Open();
                // Reads the page size from the database itself, not from the registration, so it
                // proves the dialog's 16384 reached the file.
                Assert.Equal(16384, new FbDatabaseInfo(l_db.p_fb_connection).GetPageSize());
                // RDB$DATABASE has one row; Trim removes the padding of the fixed-length name
                // column before comparing.
                Assert.Equal("WIN1252", Convert.ToString(new FbCommand("SELECT RDB$CHARACTER_SET_NAME FROM RDB$DATABASE", l_db.p_fb_connection).ExecuteScalar()).Trim());
                l_db.p_fb_connection.Close();
            });
        }

        [Fact]
        public void lokale_datei_registrieren_liest_ods_seitengroesse_und_zeichensatz_aus_der_datei()
        {
            string l_datei = Path.Combine(test_basis.p_ordner, "registriert.fdb");
            // Pooled attachments are released first, so none still holds the file when it is
            // dropped.
            FbConnection.ClearAllPools();
            // An earlier file is dropped through the engine, as a database, instead of being
            // deleted as a plain file.
            if (File.Exists(l_datei)) FbConnection.DropDatabase(test_basis.p_f_connection_string(l_datei));
            var l_csb = new FbConnectionStringBuilder(test_basis.p_f_connection_string(l_datei)) { Charset = "WIN1252" };
            // Created with page size 4096, forced writes on and no overwrite; the charset WIN1252
            // comes from the builder.
            FbConnection.CreateDatabase(l_csb.ToString(), 4096, true, false);
            string l_ini = test_basis.p_f_ini_schreiben("registrieren");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // behind the Lite gate: a file of Firebird 3.0 (ODS 12) is only taken without Lite
                cls_statics.p_eigenschaften.p_lite_version = false;
                // The answer for the file dialog is set up before the menu item that opens the
                // dialog is clicked.
                test_basis.p_v_datei_dialog(l_datei);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Lokale Datenbank Datei registrieren (Embedded) ...");

                cls_fb_datenbank l_db = pr_f_datenbank(l_datei);
                Assert.NotNull(l_db);
                Assert.NotNull(pr_f_knoten(l_frm, l_datei));
                Assert.Equal(FbServerType.Embedded, l_db.p_fb_connection_string_builder.ServerType);
                // 12.0 as a decimal is the ODS read from the file during registration, not a value
                // copied from the ini.
                Assert.Equal(12.0m, l_db.p_fb_ods_version);
                Assert.Equal(4096, l_db.p_fb_page_size);
                Assert.Equal("WIN1252", l_db.p_fb_connection_string_builder.Charset);
                // The registration reports what it read in a message; this one must carry the page
                // size 4096.
                Assert.Contains(test_basis.p_liste_meldungen, m => m.StartsWith("Diese Datenbank Informationen wurden ausgelesen:") && m.Contains("PageSize: 4096"));
            });
        }

        [Fact]
        public void verbindung_definieren_registriert_die_datenbank_und_die_ini_behaelt_sie()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("definieren_eins");
            string l_neu = test_basis.p_f_datenbank_anlegen("definieren_neu");
            // Only the first database is in the ini; the second file exists but is registered
            // later through the dialog.
            string l_ini = test_basis.p_f_ini_schreiben("definieren", l_db1);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                test_basis.p_v_bei_form<frm_datenbank_anlegen_neu>(f => pr_v_auf_ui(f, () =>
                {
                    // Server type Default with localhost and port 3050 makes a server connection,
                    // not an embedded one.
                    f.p_tb_fb_server_typ.Text = "Default";
                    f.p_tb_fb_datei.Text = l_neu;
                    f.p_tb_fb_data_source.Text = "localhost";
                    f.p_tb_fb_port.Text = "3050";
                    f.p_tb_fb_user_id.Text = test_basis.p_user;
                    f.p_tb_fb_passwort.Text = test_basis.p_passwort;
                    // Role and charset are typed here only to be found again in the ini once the
                    // program has ended.
                    f.p_tb_fb_rolle.Text = "RDB$ADMIN";
                    f.p_tb_fb_charset.Text = "ISO8859_1";
                    test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
                }));
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank Verbindung definieren ...");

                Assert.True(test_basis.p_f_warten_bis(() => pr_f_knoten(l_frm, l_neu) != null), "kein Knoten. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                // The new registration keeps the server type that was typed, not the embedded
                // default.
                Assert.Equal(FbServerType.Default, pr_f_datenbank(l_neu).p_fb_connection_string_builder.ServerType);
            });

            string l_text = File.ReadAllText(l_ini);
            // Takes the ini text from the new database's DATEI line to the end, so the checks
            // below look at its block and at any block written after it; if that line were
            // missing, IndexOf gives -1 and Substring throws.
            string l_block = l_text.Substring(l_text.IndexOf("DATEI=" + l_neu, StringComparison.Ordinal));
            Assert.Contains("ROLLE=RDB$ADMIN", l_block);
            Assert.Contains("CHARSET=ISO8859_1", l_block);
            Assert.Contains("NAME=" + test_basis.p_user, l_block);
            // The new block carries ODS 11.2, the state the class comment names for these test
            // databases.
            Assert.Contains("ODS=11.2", l_block);
        }

        [Fact]
        public void verbindung_aendern_auf_andere_datei_und_zeichensatz_gibt_dem_knoten_den_neuen_text_und_entfernen_findet_ihn()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("aendern_eins");
            string l_db2 = test_basis.p_f_datenbank_anlegen("aendern_zwei");
            string l_neu = test_basis.p_f_datenbank_anlegen("aendern_neu");
            // Only the first two files are registered; the third is the target the first
            // registration is changed to.
            string l_ini = test_basis.p_f_ini_schreiben("aendern", l_db1, l_db2);

            // Filled on the dialog's thread and read after the program run, to see which file the
            // dialog offered.
            string l_gezeigt = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                test_basis.p_v_bei_form<frm_datenbank_anlegen_neu>(f => pr_v_auf_ui(f, () =>
                {
                    // Records the file shown before editing; with the first node selected it must
                    // be the first database.
                    l_gezeigt = f.p_tb_fb_datei.Text;
                    f.p_tb_fb_datei.Text = l_neu;
                    f.p_tb_fb_charset.Text = "WIN1252";
                    // Packet size is typed too, so that the change is seen to carry fields beyond
                    // file and charset.
                    f.p_tb_fb_packet_size.Text = "16384";
                    test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
                }));
                TreeNode l_knoten = pr_f_knoten(l_frm, l_db1);
                // The change job works on the selected node, so it has to be selected before the
                // menu click.
                l_frm.p_trv_datenbanken.SelectedNode = l_knoten;
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank Verbindung ändern ...");

                // The node's Tag holds the database object; the change updates this same object,
                // so the reference taken here sees the new values.
                cls_fb_datenbank l_db = (cls_fb_datenbank)l_knoten.Tag;
                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_fb_connection_string_builder.Charset == "WIN1252"), "nicht geaendert. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                // Waits until the dialog has closed as well, so the node text checked next was set
                // after OK.
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_datenbank_anlegen_neu>().Any()));
                Assert.Equal(16384, l_db.p_fb_connection_string_builder.PacketSize);

                // the node's text is made for the new file, as for a node made anew
                Assert.True(test_basis.p_f_warten_bis(() => l_knoten.Text.EndsWith(l_neu)), "Knoten: " + l_knoten.Text);
                // The changed node's text must equal that of a node freshly generated for the same
                // object, which is what lets the lookup by file suffix find it.
                Assert.Equal(cls_code_treenode.p_f_tn_generieren(l_db, pc_enum.tn_typ.datenbank).Text, l_knoten.Text);

                // so that "Registrierung entfernen" finds it
                l_frm.p_trv_datenbanken.SelectedNode = l_knoten;
                // Removing works through the selected node, whose text now ends with the new file.
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank Verbindung/Registrierung entfernen");
                Assert.Null(pr_f_knoten(l_frm, l_neu));
                Assert.Null(pr_f_datenbank(l_neu));
                // The other registration is untouched by the removal.
                Assert.NotNull(pr_f_knoten(l_frm, l_db2));
            });

            // Checked after the run, since the value was captured on the dialog's thread.
            Assert.Equal(l_db1, l_gezeigt);
            string l_text = File.ReadAllText(l_ini);
            Assert.DoesNotContain("DATEI=" + l_neu, l_text);
            // After the change and the removal, neither the old nor the new path remains in the
            // ini, while the second database stays.
            Assert.DoesNotContain("DATEI=" + l_db1, l_text);
            Assert.Contains("DATEI=" + l_db2, l_text);
        }

        [Fact]
        public void verbindung_aendern_zeigt_den_gespeicherten_port_einer_server_datenbank()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("port_eins");
            string l_ini = test_basis.p_f_ini_schreiben("port", l_db1);
            // The stored port is set to 3051, unlike the 3050 used elsewhere, so the dialog's
            // value can only come from the ini.
            pr_v_ini_aendern(l_ini, "PORT=3051");

            string l_gezeigt = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                test_basis.p_v_bei_form<frm_datenbank_anlegen_neu>(f => pr_v_auf_ui(f, () =>
                {
                    l_gezeigt = f.p_tb_fb_port.Text;
                    // btn_beenden closes the dialog without saving, once the port has been read.
                    test_basis.p_f_control<Button>(f, "btn_beenden").PerformClick();
                }));
                l_frm.p_trv_datenbanken.SelectedNode = pr_f_knoten(l_frm, l_db1);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank Verbindung ändern ...");
                // Waits both for the value and for the dialog to close, so the program can end
                // cleanly.
                Assert.True(test_basis.p_f_warten_bis(() => l_gezeigt != null && !Application.OpenForms.OfType<frm_datenbank_anlegen_neu>().Any()));
            });

            Assert.Equal("3051", l_gezeigt);
        }

        [Fact]
        public void registrierung_entfernen_nimmt_die_datenbank_aus_baum_und_ini_und_laesst_die_datei()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("entfernen_eins");
            string l_db2 = test_basis.p_f_datenbank_anlegen("entfernen_zwei");
            string l_ini = test_basis.p_f_ini_schreiben("entfernen", l_db1, l_db2);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // The second database is removed, to show that removal takes the selected one and
                // not simply the first.
                l_frm.p_trv_datenbanken.SelectedNode = pr_f_knoten(l_frm, l_db2);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Datenbank Verbindung/Registrierung entfernen");

                Assert.Null(pr_f_knoten(l_frm, l_db2));
                Assert.Null(pr_f_datenbank(l_db2));
                Assert.NotNull(pr_f_knoten(l_frm, l_db1));
            });

            // Removal unregisters the database but leaves its file on disk.
            Assert.True(File.Exists(l_db2));
            string l_text = File.ReadAllText(l_ini);
            Assert.DoesNotContain("DATEI=" + l_db2, l_text);
            Assert.Contains("DATEI=" + l_db1, l_text);
        }

        [Fact]
        public void verbinden_zeigt_den_objektbaum_und_trennen_schliesst_verbindung_und_fenster()
        {
            // One user table is created, so the count in the node text can be checked: "Anwender
            // Tabellen (1)".
            string l_db1 = test_basis.p_f_datenbank_anlegen("verbinden_eins", "CREATE TABLE KUNDE (ID INTEGER NOT NULL, NAME VARCHAR(20))");
            string l_ini = test_basis.p_f_ini_schreiben("verbinden", l_db1);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = pr_f_datenbank(l_db1);
                l_frm.p_trv_datenbanken.SelectedNode = pr_f_knoten(l_frm, l_db1);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Verbinden");

                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_frm_datenbank != null && l_db.p_frm_datenbank.Visible), "nicht geoeffnet. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                TreeNode l_tabellen = l_db.p_frm_datenbank.p_trv_db_objekte.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("Anwender Tabellen"));
                Assert.Equal("Anwender Tabellen (1)", l_tabellen.Text);
                Assert.True(l_db.p_db_ist_geoeffnet);

                l_frm.p_trv_datenbanken.SelectedNode = pr_f_knoten(l_frm, l_db1);
                // The node is selected again, since Trennen works on the selected node as well.
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Trennen");

                // Any of null, disposed or hidden is taken as the window being gone.
                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_frm_datenbank == null || l_db.p_frm_datenbank.IsDisposed || !l_db.p_frm_datenbank.Visible));
                Assert.Equal(ConnectionState.Closed, l_db.p_fb_connection.State);
                Assert.False(l_db.p_db_ist_geoeffnet);
            });
        }

        [Fact]
        public void verbinden_ohne_gespeicherten_anwender_fragt_an_und_weist_ein_falsches_passwort_mit_meldung_ab()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("anmelden_eins");
            string l_ini = test_basis.p_f_ini_schreiben("anmelden", l_db1);
            // Empties the stored user and password of every database block, so opening has to ask
            // for a login.
            pr_v_ini_aendern(l_ini, "NAME=", "PASSWORT=");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // Needed before the login dialog is used in this program run; see the helper
                // below.
                p_v_synchronisation_auf_diesen_thread();
                cls_fb_datenbank l_db = pr_f_datenbank(l_db1);

                // double-click: no user stored, so the login dialog asks; a wrong password is refused and said so
                pr_v_anmelden(test_basis.p_user, "falsch", true);
                pr_v_doppelklick(l_frm, pr_f_knoten(l_frm, l_db1));
                // The message shown for the refused login must contain this phrase.
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Any(m => m.Contains("user name and password"))), "keine Meldung. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                // The message box has to be gone again before the second attempt starts.
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_msgbox>().Any(f => f.Visible)));
                Assert.Null(l_db.p_frm_datenbank);
                // The main window stays after the refused login; the program goes on.
                Assert.True(l_frm.Visible);

                // once more with the right password ("Anmelden als" asks again), saved
                pr_v_anmelden(test_basis.p_user, test_basis.p_passwort, true);
                l_frm.p_trv_datenbanken.SelectedNode = pr_f_knoten(l_frm, l_db1);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Anmelden als ...");
                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_frm_datenbank != null && l_db.p_frm_datenbank.Visible), "nicht geoeffnet. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
            });

            string l_text = File.ReadAllText(l_ini);
            // The saved user and password are written as consecutive lines, each ended by the
            // system's newline.
            Assert.Contains("NAME=" + test_basis.p_user + Environment.NewLine + "PASSWORT=" + test_basis.p_passwort + Environment.NewLine, l_text);
        }

        [Fact]
        public void anmelden_als_ohne_speichern_meldet_fuer_die_sitzung_an_und_die_ini_behaelt_den_alten_anwender()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("anmelden_als_eins");
            string l_ini = test_basis.p_f_ini_schreiben("anmelden_als", l_db1);
            // A stored password differing from the real one, to check later that the ini keeps it.
            pr_v_ini_aendern(l_ini, "PASSWORT=alt");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                p_v_synchronisation_auf_diesen_thread();
                cls_fb_datenbank l_db = pr_f_datenbank(l_db1);
                // The right password, with saving off: the login holds for this session only.
                pr_v_anmelden(test_basis.p_user, test_basis.p_passwort, false);
                l_frm.p_trv_datenbanken.SelectedNode = pr_f_knoten(l_frm, l_db1);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Anmelden als ...");

                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_frm_datenbank != null && l_db.p_frm_datenbank.Visible), "nicht geoeffnet. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                // The session's connection uses the typed password, not the one stored in the ini.
                Assert.Equal(test_basis.p_passwort, l_db.p_fb_connection_string_builder.Password);
            });

            // Without saving, the ini still holds the old password.
            Assert.Contains("PASSWORT=alt" + Environment.NewLine, File.ReadAllText(l_ini));
        }

        [Fact]
        public void verbindung_info_zeigt_den_gespeicherten_text_und_datenbank_verbindung_info_die_werte_der_datenbank()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("info_eins");
            string l_ini = test_basis.p_f_ini_schreiben("info", l_db1);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = pr_f_datenbank(l_db1);
                l_frm.p_trv_datenbanken.SelectedNode = pr_f_knoten(l_frm, l_db1);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Verbindung Info");
                // Verbindung Info shows its text as a message; the test waits for "Test 1" in the
                // collected messages.
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Contains("Test 1")), "Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));

                // Must return true and leave the database window set, since the next step uses
                // that window's menu bar.
                Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_db));
                pr_v_menue(pr_f_menueleiste(l_db.p_frm_datenbank), "Datenbank", "Datenbank Verbindung Info");
                Assert.True(test_basis.p_f_warten_bis(() => Application.OpenForms.OfType<frm_msgbox_dgv>().Any(f => f.Visible)));
                // Single also checks that exactly one such info window is open.
                frm_msgbox_dgv l_info = Application.OpenForms.OfType<frm_msgbox_dgv>().Single();
                // Rows with an empty first column are skipped; the rest become label to value,
                // with the label trimmed. ToDictionary throws if a label repeats.
                var l_werte = l_info.p_dt_anzeige.Rows.Cast<DataRow>().Where(r => Convert.ToString(r[0]) != string.Empty).ToDictionary(r => Convert.ToString(r[0]).Trim(), r => Convert.ToString(r[1]));
                // the info window stays open: the program's end closes it
                Assert.Equal("8192", l_werte["Page Size :"]);
                // The values come from the database as p_f_datenbank_anlegen made it: page size
                // 8192, ODS 12.0, charset UTF8.
                Assert.Equal("12.0", l_werte["ODS Version :"]);
                Assert.Equal("UTF8", l_werte["Charset :"]);
                Assert.Equal(test_basis.p_user, l_werte["Benutzer :"]);
            });
        }

        /// <summary>
        /// The database window of a server database comes in the size and place saved under its Database
        /// ("localhost:" + file, as the program writes them; Groesse is Height;Width), and its end keeps them in the ini.
        /// </summary>
        [Fact]
        public void datenbankfenster_einer_server_datenbank_kommt_in_gespeicherter_groesse_und_lage()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("fenster_eins");
            string l_ini = test_basis.p_f_ini_schreiben("fenster", l_db1);
            // Position=200;150 gives X 200 and Y 150, Groesse=647;828 gives height 647 and width
            // 828, so the window expected is Rectangle(200, 150, 828, 647). These lines end with
            // "\n" alone.
            File.AppendAllText(l_ini, "localhost:" + l_db1 + "|Datenbank|Position=200;150\nlocalhost:" + l_db1 + "|Datenbank|Groesse=647;828\n");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // double-clicked with the mouse on the node, as the user opens it
                TreeNode l_knoten = pr_f_knoten(l_frm, l_db1);
                // A point 20 pixels into the node's text and at half its height, turned into
                // screen coordinates for the external tool.
                Point l_punkt = l_frm.p_trv_datenbanken.PointToScreen(new Point(l_knoten.Bounds.X + 20, l_knoten.Bounds.Y + l_knoten.Bounds.Height / 2));
                // xdotool moves the pointer there and clicks button 1 twice, 100 ms apart, so the
                // double-click comes through the display server as from a user.
                Process.Start("xdotool", string.Format("mousemove {0} {1} click --repeat 2 --delay 100 1", l_punkt.X, l_punkt.Y));
                cls_fb_datenbank l_db = pr_f_datenbank(l_db1);
                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_frm_datenbank != null && l_db.p_frm_datenbank.Visible), "nicht geoeffnet. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                // Waits with the longer limit of 5, since the window may be placed after it has
                // become visible.
                Assert.True(test_basis.p_f_warten_bis(() => l_db.p_frm_datenbank.Bounds == new Rectangle(200, 150, 828, 647), 5), "Fenster: " + l_db.p_frm_datenbank.Bounds);
            });

            string l_text = File.ReadAllText(l_ini);
            // After the run the lines end with the system's newline, which shows the program wrote
            // them back itself.
            Assert.Contains("localhost:" + l_db1 + "|Datenbank|Position=200;150" + Environment.NewLine, l_text);
            Assert.Contains("localhost:" + l_db1 + "|Datenbank|Groesse=647;828" + Environment.NewLine, l_text);
        }

        [Fact]
        public void lite_weist_ods_12_mit_meldung_ab_und_das_programm_laeuft_weiter()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("lite_eins");
            string l_ods12 = test_basis.p_f_datenbank_anlegen("lite_ods12");
            string l_ini = test_basis.p_f_ini_schreiben("lite", l_db1);
            // ODS 12 and no stored user in the ini, while the file itself stays as test_basis
            // registered it.
            pr_v_ini_aendern(l_ini, "ODS=12", "NAME=", "PASSWORT=");
            // Only the start of the message is compared, so the test does not depend on its full
            // text.
            string l_meldung = "Zum Öffnen von Firebird Datenbanken vom Typ ODS 12";

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                p_v_synchronisation_auf_diesen_thread();
                // as in the example ini: ODS 12 and no user stored. Verbinden asks for the login, which reads the
                // ODS from the file and refuses it with its message; the connection is not opened
                cls_fb_datenbank l_db = pr_f_datenbank(l_db1);
                // The login driver clicks OK with the right password; the refusal comes from the
                // ODS, not from the credentials.
                pr_v_anmelden(test_basis.p_user, test_basis.p_passwort, true);
                pr_v_doppelklick(l_frm, pr_f_knoten(l_frm, l_db1));
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Any(m => m.StartsWith(l_meldung))), "keine Meldung beim Anmelden. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                Assert.True(test_basis.p_f_warten_bis(() => !Application.OpenForms.OfType<frm_datenbank_anmeldung>().Any()));
                // The condition is never true, so this call only pauses for its limit; its result
                // is ignored.
                test_basis.p_f_warten_bis(() => false, 1); // the login's last step (refusing to connect) runs after the dialog closed
                // After the refusal no database window was created.
                Assert.Null(l_db.p_frm_datenbank);

                // registering a local file of ODS 12 is refused with the same message
                test_basis.p_liste_meldungen.Clear();
                // Lite is not switched off here, unlike in the registering test, so the gate
                // applies to this ODS 12 file.
                test_basis.p_v_datei_dialog(l_ods12);
                pr_v_menue(l_frm.p_ml_fb_datenbanken, "Datenbanken", "Lokale Datenbank Datei registrieren (Embedded) ...");
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Any(m => m.StartsWith(l_meldung))), "keine Meldung beim Registrieren. Meldungen: " + string.Join(" | ", test_basis.p_liste_meldungen));
                // The refused file does not enter the program's list of databases.
                Assert.Null(pr_f_datenbank(l_ods12));
                Assert.True(l_frm.Visible);
            });
        }

        // ---------------------------------------------------------------------------------------------

        /// <summary>Opens the menu OBEN of the bar (its opening sets the items' state) and clicks its item PUNKT.</summary>
        private static void pr_v_menue(MenuStrip l_leiste, string l_oben, string l_punkt)
        {
            // First throws if the bar has no top menu with this text, which fails the test at
            // once.
            ToolStripMenuItem l_menue = l_leiste.Items.OfType<ToolStripMenuItem>().First(i => i.Text == l_oben);
            // Opened before the lookup, so Enabled has been set for the current state when it is
            // checked.
            l_menue.ShowDropDown();
            ToolStripMenuItem l_item = test_basis.p_f_menue_eintrag(l_menue.DropDownItems, l_punkt);
            Assert.True(l_item != null && l_item.Enabled, "Menue '" + l_punkt + "' fehlt oder ist gesperrt");
            // PerformClick runs the item's handler on the calling thread.
            l_item.PerformClick();
            l_menue.HideDropDown();
        }

        private static MenuStrip pr_f_menueleiste(Form l_form)
        {
            // Falls back to the first MenuStrip among the form's direct controls when
            // MainMenuStrip is not set.
            return l_form.MainMenuStrip ?? l_form.Controls.OfType<MenuStrip>().First();
        }

        /// <summary>Double-click on a node of the main window's tree, as the tree raises it.</summary>
        private static void pr_v_doppelklick(frm_datenbanken l_frm, TreeNode l_knoten)
        {
            // Invokes the protected TreeView method by reflection, which raises
            // NodeMouseDoubleClick with the given node, left button and click count 2, as the tree
            // would on a real double-click.
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(l_frm.p_trv_datenbanken, new object[] { new TreeNodeMouseClickEventArgs(l_knoten, MouseButtons.Left, 2, 0, 0) });
        }

        private static TreeNode pr_f_knoten(frm_datenbanken l_frm, string l_datei)
        {
            // Searches only the children of the first root node, skips nodes whose Tag is not a
            // database, and compares the end of the text, since the path ends the node text; the
            // first match is returned.
            return l_frm.p_trv_datenbanken.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag is cls_fb_datenbank && n.Text.EndsWith(l_datei));
        }

        private static cls_fb_datenbank pr_f_datenbank(string l_datei)
        {
            // Compares the end of Database, because a server registration stores "localhost:"
            // before the file; for "localhost:/x/a.fdb" a search for "/x/a.fdb" still matches.
            return cls_statics.p_eigenschaften.p_fb_datenbanken.FirstOrDefault(d => d.p_fb_connection_string_builder.Database.EndsWith(l_datei));
        }

        /// <summary>
        /// Queues the action on the thread of the form (the job dialogs run on threads of their own); queued, not
        /// waited for, so that a message the form shows meanwhile can be answered on the test's thread.
        /// </summary>
        private static void pr_v_auf_ui(Form l_form, Action l_aktion)
        {
            // BeginInvoke needs the form's window handle to exist; the action then runs on the
            // form's thread.
            l_form.BeginInvoke(l_aktion);
        }

        /// <summary>
        /// The login dialog hands its result back with await, through Mono's WindowsFormsSynchronizationContext,
        /// which posts to one control made on the first thread that used it. The program has one UI thread for its
        /// life; the tests start the program on a new thread each time, so that control is set to one of this thread.
        /// </summary>
        internal static void p_v_synchronisation_auf_diesen_thread()
        {
            // The control is created on the calling thread, so that posts through it land on this
            // thread.
            var l_control = new Control();
            l_control.CreateControl();
            // The null-conditional means nothing is set when the runtime has no such field.
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, l_control);
        }

        /// <summary>Driver for the next login dialog: types name and password, sets "Anwender Daten" (save) and clicks OK.</summary>
        private static void pr_v_anmelden(string l_name, string l_passwort, bool l_speichern)
        {
            test_basis.p_v_bei_form<frm_datenbank_anmeldung>(f => pr_v_auf_ui(f, () =>
            {
                f.p_tb_name.Text = l_name;
                f.p_tb_passwort.Text = l_passwort;
                // The checkbox is found by name, and its state decides whether the login is
                // written to the ini.
                test_basis.p_f_control<CheckBox>(f, "cb_anwender_daten_speichern").Checked = l_speichern;
                test_basis.p_f_control<Button>(f, "btn_ok").PerformClick();
            }));
        }

        /// <summary>Sets keys of the databases in the ini, e.g. "NAME=" (no user stored) or "ODS=12".</summary>
        private static void pr_v_ini_aendern(string l_ini, params string[] l_werte)
        {
            // A line is replaced by the first value whose key, up to and including '=', starts it.
            // For example "PORT=3051" turns the line "PORT=3050" into "PORT=3051", in every
            // database block. A value without '=' gives an empty key, which matches every line.
            var l_zeilen = File.ReadAllLines(l_ini).Select(z => l_werte.FirstOrDefault(w => z.StartsWith(w.Substring(0, w.IndexOf('=') + 1))) ?? z);
            // Writes the lines back, each ended by the system's newline.
            File.WriteAllLines(l_ini, l_zeilen);
        }
    }
}
