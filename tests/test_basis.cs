using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// Shared helpers of the tests: test databases on the local Firebird server, a test ini, the program
    /// started through cls_ablauf.p_f_app_start with the test run inside its message loop, and drivers for
    /// the dialogs the jobs open.
    /// The test ini registers its databases with ODS 11.2: the state the Lite gate lets through, so the
    /// database jobs begin behind the gate (Firebird 2.5 can't be had here; the server is 3.0).
    /// </summary>
    internal static class test_basis
    {
        internal const string p_server = "localhost";
        internal const string p_user = "SYSDBA";
        internal const string p_passwort = "masterkey";

        /// <summary>Folder of this test run (the Firebird server may write into it).</summary>
        internal static string p_ordner
        {
            get
            {
                string l_ordner = Path.Combine(Path.GetTempPath(), "gartaria_tests_" + Math.Abs(AppDomain.CurrentDomain.BaseDirectory.GetHashCode()));
                if (!Directory.Exists(l_ordner))
                {
                    Directory.CreateDirectory(l_ordner);
                    Process.Start("chmod", "777 " + l_ordner).WaitForExit();
                }
                return l_ordner;
            }
        }

        internal static string p_f_connection_string(string l_datei)
        {
            return new FbConnectionStringBuilder { DataSource = p_server, Database = l_datei, UserID = p_user, Password = p_passwort, Charset = "UTF8", Pooling = false }.ToString();
        }

        /// <summary>Creates (or replaces) the database NAME.fdb in p_ordner and runs the statements; returns its path.</summary>
        internal static string p_f_datenbank_anlegen(string l_name, params string[] l_sql)
        {
            string l_datei = Path.Combine(p_ordner, l_name + ".fdb");
            FbConnection.ClearAllPools();
            if (File.Exists(l_datei)) FbConnection.DropDatabase(p_f_connection_string(l_datei));
            FbConnection.CreateDatabase(p_f_connection_string(l_datei), 8192, true, false);
            foreach (string l_befehl in l_sql) p_v_ausfuehren(l_datei, l_befehl);
            return l_datei;
        }

        internal static void p_v_ausfuehren(string l_datei, string l_sql)
        {
            using (var l_con = new FbConnection(p_f_connection_string(l_datei)))
            {
                l_con.Open();
                using (var l_cmd = new FbCommand(l_sql, l_con)) l_cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Result of a query on the database, read with a connection of its own.</summary>
        internal static DataTable p_f_abfrage(string l_datei, string l_sql)
        {
            var l_dt = new DataTable();
            using (var l_con = new FbConnection(p_f_connection_string(l_datei)))
            {
                l_con.Open();
                using (var l_da = new FbDataAdapter(l_sql, l_con)) l_da.Fill(l_dt);
            }
            return l_dt;
        }

        internal static object p_f_wert(string l_datei, string l_sql)
        {
            DataTable l_dt = p_f_abfrage(l_datei, l_sql);
            return l_dt.Rows.Count == 0 ? null : l_dt.Rows[0][0];
        }

        /// <summary>Writes an ini in the program's format that registers the databases (server mode, ODS 11.2).</summary>
        internal static string p_f_ini_schreiben(string l_name, params string[] l_datenbanken)
        {
            string l_backup = Path.Combine(p_ordner, "backup");
            if (!Directory.Exists(l_backup))
            {
                Directory.CreateDirectory(l_backup);
                Process.Start("chmod", "777 " + l_backup).WaitForExit();
            }
            var l_zeilen = new List<string> { "[PARAMETER]", "SQLHistorieSchreiben=False", "IniBackupAnlegen=False", "PrimaryKeyMeldungBeiAllenTabellen=False", "BackupOrdner=" + l_backup, "", "[DATENBANKEN]" };
            int l_nr = 0;
            foreach (string l_datei in l_datenbanken)
            {
                l_nr++;
                l_zeilen.AddRange(new[] { "Datenbank=" + l_nr, "TYP=D", "HOST=" + p_server, "DATEI=" + l_datei, "NAME=" + p_user, "PASSWORT=" + p_passwort,
                    "ROLLE=", "CHARSET=UTF8", "DIALECT=3", "ODS=11.2", "PORT=3050", "PACKET_SIZE=8192", "PAGE_SIZE=8192", "POOLING=False",
                    "MIN_POOL_SIZE=0", "MAX_POOL_SIZE=100", "LIFETIME=0", "FETCH_SIZE=200", "INFO=Test " + l_nr });
            }
            l_zeilen.AddRange(new[] { "", "[DARSTELLUNG]" });
            string l_ini = Path.Combine(p_ordner, l_name + ".ini");
            File.WriteAllLines(l_ini, l_zeilen);
            return l_ini;
        }

        /// <summary>Texts of the messages (frm_msgbox, frm_msgbox_simple, MessageBox) that were answered during p_v_im_programm.</summary>
        internal static List<string> p_liste_meldungen { get; } = new List<string>();

        /// <summary>The button a message box is answered with when no driver handles it: OK (btn_ok), No (btn_nein) or Cancel (btn_beenden).</summary>
        internal static DialogResult p_msgbox_antwort { get; set; } = DialogResult.OK;

        private static readonly List<Func<bool>> pr_liste_treiber = new List<Func<bool>>();

        private static Exception pr_fehler_in_fenster;

        /// <summary>
        /// Without a handler, Mono ends the program (Application.Exit) on an exception in a window's message when no user
        /// sits at it, where the program would show its error dialog. Such an exception fails the test; one inside Mono's
        /// own painting alone (libgdiplus, now and then while windows run on several threads) is written to the log and
        /// passed over, as Continue in that dialog.
        /// </summary>
        private static void pr_v_fehler_in_fenster(object sender, ThreadExceptionEventArgs e)
        {
            string l_stack = e.Exception.StackTrace ?? "";
            if (l_stack.Contains("WmPaint") && !l_stack.Contains("ns_gartaria")) Console.WriteLine("Mono, beim Zeichnen: " + e.Exception);
            else if (pr_fehler_in_fenster == null) pr_fehler_in_fenster = e.Exception;
        }

        /// <summary>
        /// Starts the program as its users do (cls_fbird_sa.Main's call: cls_ablauf.p_f_app_start with -i INI) on an
        /// STA thread and runs the test in its message loop once the main window is shown; then closes the main
        /// window like Datei > Beenden (unless the test closed it) and waits until the start returns.
        /// Message boxes that no driver handles are answered with p_msgbox_antwort after a short while and
        /// their texts collected in p_liste_meldungen.
        /// </summary>
        internal static void p_v_im_programm(string l_ini, Action<frm_datenbanken> l_test, int l_sekunden = 180)
        {
            p_v_starten(new[] { "-i", l_ini }, l_test, l_sekunden);
        }

        /// <summary>p_v_im_programm with other start arguments; without a test no main window is expected.</summary>
        internal static void p_v_starten(string[] l_argumente, Action<frm_datenbanken> l_test, int l_sekunden = 180)
        {
            Exception l_fehler = null;
            p_liste_meldungen.Clear();
            pr_liste_treiber.Clear();
            pr_fehler_in_fenster = null;
            Application.ThreadException -= pr_v_fehler_in_fenster;
            Application.ThreadException += pr_v_fehler_in_fenster;
            // Mono's file dialog opens in the folder it was left in; one left in its virtual "Desktop://"
            // ignores a full path typed into its name box, so every run starts it in the test folder
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("SetValue", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                ?.Invoke(null, new object[] { "FileDialog", "LastFolder", p_ordner });
            p_msgbox_antwort = DialogResult.OK;

            var l_thread = new Thread(() =>
            {
                try
                {
                    cls_statics.p_eigenschaften = null;
                    bool l_gestartet = false;
                    var l_timer = new System.Windows.Forms.Timer { Interval = 100 };
                    var l_timer_treiber = new System.Windows.Forms.Timer { Interval = 100 };
                    var l_msgbox_seit = new Dictionary<Form, DateTime>();
                    l_timer_treiber.Tick += (s, e) =>
                    {
                        foreach (Func<bool> l_treiber in pr_liste_treiber.ToList())
                        {
                            if (l_treiber()) pr_liste_treiber.Remove(l_treiber);
                        }
                        pr_v_meldungen_beantworten(l_msgbox_seit);
                    };
                    l_timer.Tick += (s, e) =>
                    {
                        frm_datenbanken l_frm = cls_statics.p_eigenschaften?.p_frm_datenbanken;
                        if (l_gestartet || l_test == null || l_frm == null || !l_frm.Visible) return;
                        l_gestartet = true;
                        l_timer.Stop();
                        try
                        {
                            l_test(l_frm);
                        }
                        catch (Exception ex)
                        {
                            l_fehler = ex;
                        }
                        foreach (cls_fb_datenbank l_db in cls_statics.p_eigenschaften.p_fb_datenbanken)
                        {
                            if (l_db.p_frm_datenbank != null && !l_db.p_frm_datenbank.IsDisposed) l_db.p_frm_datenbank.Close();
                        }
                        if (!l_frm.IsDisposed && l_frm.Visible) l_frm.Close();
                    };
                    l_timer_treiber.Start();
                    l_timer.Start();
                    cls_ablauf.p_f_app_start(l_argumente);
                    l_timer.Stop();
                    l_timer_treiber.Stop();
                    // Mono keeps every tool strip in ToolStripManager: context menus still shown by this run are closed
                    var l_strips = (System.Collections.IEnumerable)typeof(ToolStripManager).GetField("toolstrips", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.GetValue(null);
                    foreach (WeakReference l_ref in l_strips?.Cast<WeakReference>().ToList() ?? new List<WeakReference>())
                    {
                        if (l_ref.Target is ContextMenuStrip l_cms && l_cms.Visible) l_cms.Close();
                    }
                    if (!l_gestartet && l_test != null && l_fehler == null) l_fehler = new Exception("Das Hauptfenster wurde nicht angezeigt. Meldungen: " + string.Join(" | ", p_liste_meldungen));
                }
                catch (Exception ex)
                {
                    l_fehler = ex;
                }
            });
            l_thread.SetApartmentState(ApartmentState.STA);
            l_thread.Start();
            if (!l_thread.Join(l_sekunden * 1000))
            {
                string l_offen = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"));
                // Mono writes the stacks of all threads to standard output on SIGQUIT: the log shows where the program hangs
                try { Process.Start("kill", "-QUIT " + Process.GetCurrentProcess().Id).WaitForExit(); Thread.Sleep(2000); } catch { }
                foreach (Form l_form in Application.OpenForms.Cast<Form>().ToList())
                {
                    try { l_form.BeginInvoke(new Action(l_form.Close)); } catch { }
                }
                l_thread.Join(10000);
                throw new TimeoutException("Der Test ist haengen geblieben. Offene Fenster: " + l_offen + ". Meldungen: " + string.Join(" | ", p_liste_meldungen));
            }
            l_fehler = l_fehler ?? pr_fehler_in_fenster;
            if (l_fehler != null) throw new Exception("Fehler im Programm: " + l_fehler.Message + " Meldungen: " + string.Join(" | ", p_liste_meldungen), l_fehler);
        }

        /// <summary>
        /// Answers the next file dialog (Mono's own dialog form): with a path it is typed into the file
        /// name box and confirmed, without one the dialog is cancelled.
        /// </summary>
        internal static void p_v_datei_dialog(string l_pfad)
        {
            var l_timer = new System.Windows.Forms.Timer { Interval = 200 };
            int l_wartezeit = 0;
            l_timer.Tick += (s, e) =>
            {
                Form l_dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (l_dialog == null) return;
                // Mono fills the file list from a worker thread, which fails when the dialog is gone before it is done
                if (pr_f_alle(l_dialog).OfType<ListView>().All(l => l.Items.Count == 0) && l_wartezeit++ < 15) return;
                l_timer.Stop();
                l_timer.Dispose();
                var l_knoepfe = pr_f_alle(l_dialog).OfType<Button>().ToList();
                if (l_pfad == null)
                {
                    l_knoepfe.First(b => b.Text == "Cancel").PerformClick();
                    return;
                }
                pr_f_alle(l_dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = l_pfad;
                l_knoepfe.First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
            l_timer.Start();
        }

        private static IEnumerable<Control> pr_f_alle(Control l_control)
        {
            foreach (Control l_kind in l_control.Controls)
            {
                yield return l_kind;
                foreach (Control l_enkel in pr_f_alle(l_kind)) yield return l_enkel;
            }
        }

        /// <summary>
        /// Registers a one-shot driver (call it on the UI thread, i.e. inside the test of p_v_im_programm, before the
        /// job opens the form): as soon as a visible form of type T is open, the action runs on it once (fill its
        /// controls, click a button with PerformClick).
        /// </summary>
        internal static void p_v_bei_form<T>(Action<T> l_aktion) where T : Form
        {
            pr_liste_treiber.Add(() =>
            {
                T l_form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (l_form == null) return false;
                l_aktion(l_form);
                return true;
            });
        }

        /// <summary>Null when the button lies in its window's client area with a real size; else where it lay (for the test's message).</summary>
        internal static string p_f_knopf_lage(Form l_form, Button l_knopf)
        {
            Rectangle l_im_fenster = l_form.RectangleToClient(l_knopf.RectangleToScreen(l_knopf.ClientRectangle));
            return l_form.ClientRectangle.Contains(l_im_fenster) && l_knopf.Width >= 40 && l_knopf.Height >= 15 ? null : l_im_fenster + " in " + l_form.ClientRectangle;
        }

        /// <summary>
        /// Clicks the button with the mouse (xdotool) where the user sees it, when p_f_knopf_lage finds it in its window;
        /// else closes the window. Returns p_f_knopf_lage's answer.
        /// </summary>
        internal static string p_f_knopf_klicken(Form l_form, Button l_knopf)
        {
            string l_lage = p_f_knopf_lage(l_form, l_knopf);
            if (l_lage != null)
            {
                l_form.Close();
                return l_lage;
            }
            Point l_punkt = l_knopf.PointToScreen(new Point(l_knopf.Width / 2, l_knopf.Height / 2));
            Process.Start("xdotool", string.Format("mousemove {0} {1} click 1", l_punkt.X, l_punkt.Y));
            return null;
        }

        /// <summary>The control NAME of the form (searched through all child controls).</summary>
        internal static C p_f_control<C>(Control l_form, string l_name) where C : Control
        {
            return (C)l_form.Controls.Find(l_name, true).First();
        }

        /// <summary>Runs the message loop until the condition holds or the time is up; returns the condition.</summary>
        internal static bool p_f_warten_bis(Func<bool> l_bedingung, int l_sekunden = 30)
        {
            DateTime l_ende = DateTime.Now.AddSeconds(l_sekunden);
            while (!l_bedingung())
            {
                if (DateTime.Now > l_ende) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>The menu item (menu bar or context menu) with this text, searched through all levels.</summary>
        internal static ToolStripMenuItem p_f_menue_eintrag(ToolStripItemCollection l_items, string l_text)
        {
            foreach (ToolStripItem l_item in l_items)
            {
                if (!(l_item is ToolStripMenuItem l_tsmi)) continue;
                if (l_tsmi.Text == l_text) return l_tsmi;
                ToolStripMenuItem l_unter = p_f_menue_eintrag(l_tsmi.DropDownItems, l_text);
                if (l_unter != null) return l_unter;
            }
            return null;
        }

        private static void pr_v_meldungen_beantworten(Dictionary<Form, DateTime> l_seit)
        {
            foreach (Form l_form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!l_form.Visible || !(l_form is frm_msgbox || l_form is frm_msgbox_simple || l_form.GetType().Name == "MessageBoxForm")) continue;
                if (!l_seit.ContainsKey(l_form)) { l_seit[l_form] = DateTime.Now; continue; }
                if ((DateTime.Now - l_seit[l_form]).TotalMilliseconds < 300) continue;
                l_seit.Remove(l_form);

                if (l_form is frm_msgbox l_msgbox)
                {
                    p_liste_meldungen.Add(l_msgbox.p_rtb_anzeigetext ?? l_msgbox.p_tb_anzeigetext ?? l_msgbox.p_lbl_anzeigetext);
                    string l_button = p_msgbox_antwort == DialogResult.No ? "btn_nein" : p_msgbox_antwort == DialogResult.Cancel ? "btn_beenden" : "btn_ok";
                    Button l_btn = p_f_control<Button>(l_msgbox, l_button);
                    if (!l_btn.Visible) l_btn = p_f_control<Button>(l_msgbox, l_btn.Name == "btn_ok" ? "btn_beenden" : "btn_ok");
                    l_btn.PerformClick();
                }
                else if (l_form is frm_msgbox_simple l_simple)
                {
                    p_liste_meldungen.Add(l_simple.p_meldung);
                    l_simple.Close();
                }
                else
                {
                    p_liste_meldungen.Add(string.Join(" ", l_form.Controls.Cast<Control>().Select(c => c.Text)));
                    l_form.DialogResult = DialogResult.OK;
                    l_form.Close();
                }
            }
        }
    }
}
