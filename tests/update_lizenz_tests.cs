using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// Hilfe > Auf Update prüfen against the update site's stand-in (stubs/update_server.py, pointed at by the
    /// ini parameter UpdateAdresse), and the licence path (not reached in Lite mode), begun behind the gate,
    /// with the licence server's stand-in (stubs/lizenz_server.py) that refuses every request.
    /// </summary>
    public class update_lizenz_tests
    {
        [Fact]
        public void update_pruefung_meldet_neue_version_und_aktuellen_stand()
        {
            string l_ordner = Path.Combine(test_basis.p_ordner, "update_seite");
            Directory.CreateDirectory(l_ordner);
            string l_versionsdatei = Path.Combine(l_ordner, "gartaria.txt");

            using (Process l_server = pr_f_stand_in_starten("update_server.py", l_ordner, out int l_port))
            {
                try
                {
                    string l_ini = test_basis.p_f_ini_schreiben("update");
                    File.WriteAllText(l_ini, File.ReadAllText(l_ini).Replace("[PARAMETER]\n",
                        "[PARAMETER]\nUpdateAdresse=http://127.0.0.1:" + l_port + "/gartaria.txt\n"));

                    test_basis.p_v_im_programm(l_ini, l_frm =>
                    {
                        string l_version = cls_statics.p_eigenschaften.p_programm_version_nummer;
                        int[] l_teile = l_version.Split('.').Select(int.Parse).ToArray();
                        string l_neuer = string.Join(".", l_teile.Take(3)) + "." + (l_teile[3] + 1);

                        File.WriteAllText(l_versionsdatei, l_neuer + "\n");
                        extras_tests.p_v_menue_klick(l_frm, "Auf Update prüfen");
                        Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Count > 0));
                        string l_meldung = Assert.Single(test_basis.p_liste_meldungen);
                        Assert.StartsWith("Es steht eine neue Version zur Verfügung", l_meldung);
                        Assert.Contains("Diese Version : " + l_version + "\n", l_meldung.Replace("\r", ""));
                        Assert.Contains("Neue Version : " + l_neuer, l_meldung);
                        Assert.DoesNotContain(cls_statics.p_eigenschaften.p_liste_meldungen, m => m.Contains("Das Programm ist auf dem neusten Stand."));

                        File.WriteAllText(l_versionsdatei, l_version + "\n");
                        extras_tests.p_v_menue_klick(l_frm, "Auf Update prüfen");
                        // a message box: its text is in the program's message log
                        Assert.Contains(cls_statics.p_eigenschaften.p_liste_meldungen, m => m.EndsWith(" - Das Programm ist auf dem neusten Stand."));
                        Assert.Single(cls_statics.p_eigenschaften.p_liste_meldungen, m => m.Contains("Es steht eine neue Version zur Verfügung"));
                    });
                }
                finally
                {
                    l_server.Kill();
                }
            }
        }

        [Fact]
        public void lizenz_pruefung_ohne_lizenz_verweigert()
        {
            string l_ini = test_basis.p_f_ini_schreiben("lizenz");

            string l_lizenz_datei = null;
            string l_angezeigter_code = null;
            string l_anfrage = null;

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                // behind the Lite gate: the checks that p_f_app_start runs when p_lizenz_pruefung is set; no licence file
                // exists, and under Mono the hardware (WMI) can't be read: the check refuses with its message
                l_lizenz_datei = Path.GetFullPath(cls_statics.p_eigenschaften.p_lizenz_datei);
                Assert.False(File.Exists(l_lizenz_datei));
                Assert.True(cls_lizensierung.p_f_pruefung_auf_alte_lizenz_datei());
                Assert.False(cls_lizensierung.p_f_lizenz_ist_gueltig());
                Assert.Contains(test_basis.p_liste_meldungen, m => m.Contains(pc_txt.hardware_nicht_gefunden.Trim()));
                Assert.True(string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_lizenz_code));

                // the start's instance rule: without a licence no instance is allowed, this one already counts
                Assert.True(cls_programm_instanz.p_f_laufende_programm_instanz_pruefen() > cls_statics.p_eigenschaften.p_laufende_programm_instanz);

                // the licence dialog that the check shows for a missing licence file: it shows the request code,
                // cancelling stores nothing
                test_basis.p_v_bei_form<frm_lizenz>(f =>
                {
                    l_angezeigter_code = test_basis.p_f_control<TextBox>(f, "tb_rechner_code").Text;
                    test_basis.p_f_control<Button>(f, "btn_abbrechen").PerformClick();
                });
                l_anfrage = cls_statics.p_eigenschaften.p_programm_version_nummer + "-ANFRAGE";
                cls_lizensierung.p_v_lizenz_meldung(l_anfrage);
            });

            Assert.Equal(l_anfrage, l_angezeigter_code);
            Assert.False(File.Exists(l_lizenz_datei));
        }

        [Fact]
        public void lizenz_server_stand_in_verweigert_die_lizenz()
        {
            using (Process l_server = pr_f_stand_in_starten("lizenz_server.py", null, out int l_port))
            {
                IWebProxy l_proxy = WebRequest.DefaultWebProxy;
                try
                {
                    // every request of the program goes to the stand-in (as proxy): no request leaves this machine
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + l_port);
                    cls_statics.p_eigenschaften = new cls_eigenschaften();
                    cls_statics.p_eigenschaften.p_v_default_einstellugen();

                    MethodInfo l_pruefung = typeof(cls_lizensierung).GetMethod("pr_f_www_lizenz_pruefung", BindingFlags.NonPublic | BindingFlags.Static);
                    Assert.False((bool)l_pruefung.Invoke(null, new object[] { "1.0.0.0-A-B-C-D" }));
                    Assert.Equal(pc_enum.lizenz_server.none, cls_statics.p_eigenschaften.p_en_lizenz_server);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = l_proxy;
                    l_server.Kill();
                }
            }
        }

        /// <summary>Starts a stand-in of stubs/ (python3) on a free localhost port and returns its process and port.</summary>
        private static Process pr_f_stand_in_starten(string l_skript, string l_argument, out int l_port)
        {
            string l_ordner = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(l_ordner, "stubs", l_skript))) l_ordner = Path.GetDirectoryName(l_ordner.TrimEnd('/'));
            var l_psi = new ProcessStartInfo("python3", "\"" + Path.Combine(l_ordner, "stubs", l_skript) + "\"" + (l_argument == null ? "" : " \"" + l_argument + "\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            Process l_process = Process.Start(l_psi);
            l_port = int.Parse(l_process.StandardOutput.ReadLine());
            return l_process;
        }
    }
}
