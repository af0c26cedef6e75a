/*
 * Runs the program's start and end. The first test uses an ini that lists two databases plus a
 * window position line: it checks the database tree and the main menu, clicks Beenden and reads
 * the ini again. The second test starts with the -h switch and with a missing ini, and checks the
 * messages collected in test_basis.p_liste_meldungen.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    public class cls_ablauf_tests
    {
        [Fact]
        public void start_zeigt_die_datenbanken_der_ini_und_beenden_schreibt_sie_zurueck()
        {
            string l_db1 = test_basis.p_f_datenbank_anlegen("start_eins");
            string l_db2 = test_basis.p_f_datenbank_anlegen("start_zwei");
            string l_ini = test_basis.p_f_ini_schreiben("start", l_db1, l_db2);
            // A display line of the form Datenbanken|Datenbanken|Position=x;y is appended, so the
            // test can see that Beenden writes such a line back.
            File.AppendAllText(l_ini, "Datenbanken|Datenbanken|Position=30;40\n");

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                TreeNode l_wurzel = l_frm.p_trv_datenbanken.Nodes[0];
                var l_texte = l_wurzel.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                Assert.Contains(l_texte, t => t.EndsWith(l_db1));
                Assert.Contains(l_texte, t => t.EndsWith(l_db2));
                Assert.Equal(new[] { "Datei", "Datenbanken", "Anwender", "Extras", "Hilfe" },
                             l_frm.p_ml_fb_datenbanken.Items.Cast<ToolStripItem>().Select(i => i.Text));
                test_basis.p_f_menue_eintrag(l_frm.p_ml_fb_datenbanken.Items, "Beenden").PerformClick();
            });

            string l_text = File.ReadAllText(l_ini);
            Assert.Contains("DATEI=" + l_db1, l_text);
            Assert.Contains("DATEI=" + l_db2, l_text);
            // Only the prefix is checked, since the position values written are those the window
            // has at Beenden.
            Assert.Contains("Datenbanken|Datenbanken|Position=", l_text);
        }

        [Fact]
        public void schalter_h_und_fehlende_ini_zeigen_ihre_meldung_und_enden()
        {
            test_basis.p_v_starten(new[] { "-h" }, null);
            Assert.Contains(test_basis.p_liste_meldungen, m => m.Contains("-i   Gibt die ini Datei an"));

            test_basis.p_v_starten(new[] { "-i", Path.Combine(test_basis.p_ordner, "gibt_es_nicht.ini") }, null);
            Assert.Contains("Die '*.ini' Datei wurde nicht gefunden.", test_basis.p_liste_meldungen);
        }
    }
}
