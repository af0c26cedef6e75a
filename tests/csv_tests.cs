using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ns_gartaria.tests
{
    /// <summary>
    /// The (Pro) jobs "Tabelle aus csv Datei ..." and "Tabelle Export in csv Datei ...", started behind the Lite
    /// gate through the cls_menue_code functions their menu handlers call, on a database opened as the program
    /// opens it.
    /// </summary>
    public class csv_tests
    {
        /// <summary>Opens the registered test database as the program does (double-click on its node).</summary>
        internal static cls_fb_datenbank p_f_db_oeffnen()
        {
            cls_fb_datenbank l_db = cls_statics.p_eigenschaften.p_fb_datenbanken[0];
            Assert.True(cls_menue_code.p_f_fb_db_connection_open_first(l_db));
            return l_db;
        }

        /// <summary>Right-click menu of the preview grid of frm_import, shown as the grid shows it, then the item clicked.</summary>
        private static void pr_v_grid_menue(frm_import l_import, string l_eintrag)
        {
            ContextMenuStrip l_cms = cls_menue_kontext.p_f_cms_generieren(l_import, pc_enum.cms_typ.csv_import);
            l_cms.Show(l_import.p_dgv_daten, new Point(20, 40));
            test_basis.p_f_menue_eintrag(l_cms.Items, l_eintrag).PerformClick();
            l_cms.Close();
        }

        private static DataTable pr_f_spalten(string l_db_datei, string l_tabelle)
        {
            return test_basis.p_f_abfrage(l_db_datei,
                "SELECT TRIM(RF.RDB$FIELD_NAME), F.RDB$FIELD_TYPE, F.RDB$CHARACTER_LENGTH FROM RDB$RELATION_FIELDS RF " +
                "JOIN RDB$FIELDS F ON F.RDB$FIELD_NAME = RF.RDB$FIELD_SOURCE WHERE RF.RDB$RELATION_NAME = '" + l_tabelle + "' ORDER BY RF.RDB$FIELD_POSITION");
        }

        /// <summary>
        /// Writes the CSV file NAME beside a new test database NAME, starts the program with it and opens the import
        /// window on the file (as after choosing it); returns the database file.
        /// </summary>
        private static string pr_f_import_fenster(string l_name, string l_datei, string l_inhalt, Encoding l_encoding, Action<cls_fb_datenbank, frm_import> l_test, int l_sekunden = 180)
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen(l_name);
            string l_ini = test_basis.p_f_ini_schreiben(l_name, l_db_datei);
            string l_csv = Path.Combine(test_basis.p_ordner, l_datei);
            File.WriteAllText(l_csv, l_inhalt, l_encoding);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = p_f_db_oeffnen();
                Assert.True(cls_menue_code.p_f_fb_tabelle_aus_csv_datei(l_db));
                frm_import l_import = Application.OpenForms.OfType<frm_import>().Single();
                l_import.p_tb_datei.Text = l_csv;
                l_test(l_db, l_import);
            }, l_sekunden);
            return l_db_datei;
        }

        /// <summary>Importieren, the proposed table name confirmed; waits for the import's closing message and returns that name.</summary>
        private static string pr_f_importieren(frm_import l_import)
        {
            string l_tabellen_name = null;
            test_basis.p_v_bei_form<frm_tabelle_anlegen>(f =>
            {
                l_tabellen_name = f.p_fb_tabelle_name;
                f.BeginInvoke((Action)(() => test_basis.p_f_control<Button>(f, "btn_ok").PerformClick()));
            });
            l_import.p_btn_ok.PerformClick();
            Assert.True(test_basis.p_f_warten_bis(() => l_import.p_meldung != null && l_import.p_meldung.StartsWith("Die Tabellenstruktur incl. Daten wurden importiert.")), l_import.p_meldung);
            return l_tabellen_name;
        }

        /// <summary>
        /// File chosen, separator set in the options, preview, Feldgrössen optimieren, Spalten einstellen, Importieren,
        /// table name confirmed: the table holds the rows of the file. Both write methods of the options (Sicher: one
        /// INSERT at a time, Schnell: all in one transaction).
        /// </summary>
        [Theory]
        [InlineData(0, "kunden_sicher")]
        [InlineData(1, "kunden_schnell")]
        public void tabelle_aus_csv_datei_legt_die_tabelle_mit_den_zeilen_der_datei_an(int l_schreib_methode, string l_name)
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("csv_" + l_name);
            string l_ini = test_basis.p_f_ini_schreiben("csv_" + l_name, l_db_datei);
            string l_csv = Path.Combine(test_basis.p_ordner, l_name + ".csv");
            File.WriteAllText(l_csv, "NAME,ORT,BEMERKUNG\r\nMeier,Berlin,\"Text, mit Trenner\"\r\nSchulze,,leer\r\nKurz,Nur\r\n", Encoding.GetEncoding(1252));

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = p_f_db_oeffnen();
                Assert.True(cls_menue_code.p_f_fb_tabelle_aus_csv_datei(l_db));
                frm_import l_import = Application.OpenForms.OfType<frm_import>().Single();
                frm_import_optionen l_optionen = Application.OpenForms.OfType<frm_import_optionen>().Single();
                Assert.True(l_optionen.Visible);

                // what the file dialog of "..." hands to the path box, then the separator of the file
                l_import.p_tb_datei.Text = l_csv;
                test_basis.p_f_control<ComboBox>(l_optionen, "cob_trennzeichen").Text = ",";
                test_basis.p_f_control<ComboBox>(l_optionen, "cob_schreib_methode").SelectedIndex = l_schreib_methode;

                Assert.Equal(new[] { "ID", "NAME", "ORT", "BEMERKUNG" }, l_import.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal(3, l_import.p_dgv_daten.Rows.Count);
                Assert.Equal("Text, mit Trenner", l_import.p_dgv_daten[3, 0].Value);

                pr_v_grid_menue(l_import, "Feldgrössen optimieren");
                Assert.Equal(new[] { 12, 11, 22 }, l_db.p_csv_import.p_fb_spalten.Skip(1).Select(s => s.p_ColumnSize));

                pr_v_grid_menue(l_import, "Spalten einstellen ...");
                frm_import_spalten_einstellen l_spalten = Application.OpenForms.OfType<frm_import_spalten_einstellen>().Single();
                Assert.Equal(new[] { "ID|8", "NAME|12", "ORT|11", "BEMERKUNG|22" },
                    test_basis.p_f_control<DataGridView>(l_spalten, "dgv_spalten").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value));
                test_basis.p_f_control<Button>(l_spalten, "btn_uebernehmen").PerformClick();

                Assert.Equal(l_name, pr_f_importieren(l_import));
            });

            DataTable l_daten = test_basis.p_f_abfrage(l_db_datei, "SELECT ID, NAME, ORT, BEMERKUNG FROM \"" + l_name + "\" ORDER BY ID");
            Assert.Equal(new[] { "1|Meier|Berlin|Text, mit Trenner", "2|Schulze|<null>|leer", "3|Kurz|Nur|<null>" },
                l_daten.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(x => x is DBNull ? "<null>" : x))));
            Assert.Equal(new[] { "NAME|37|12", "ORT|37|11", "BEMERKUNG|37|22" },
                pr_f_spalten(l_db_datei, l_name).Rows.Cast<DataRow>().Skip(1).Select(r => string.Join("|", r.ItemArray)));
        }

        /// <summary>
        /// Without the option "Primary Key Spalte 'ID' erstellen" the first column of the file becomes the primary
        /// key of the new table (frm_tabelle_anlegen leaves its column part off).
        /// </summary>
        [Fact]
        public void ohne_id_option_wird_die_erste_spalte_der_datei_primary_key()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("csv_ohne_id");
            string l_ini = test_basis.p_f_ini_schreiben("csv_ohne_id", l_db_datei);
            string l_csv = Path.Combine(test_basis.p_ordner, "artikel.csv");
            File.WriteAllText(l_csv, "ID;NAME\r\n7;Schraube\r\n9;Mutter\r\n", Encoding.GetEncoding(1252));

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = p_f_db_oeffnen();
                Assert.True(cls_menue_code.p_f_fb_tabelle_aus_csv_datei(l_db));
                frm_import l_import = Application.OpenForms.OfType<frm_import>().Single();
                frm_import_optionen l_optionen = Application.OpenForms.OfType<frm_import_optionen>().Single();
                l_import.p_tb_datei.Text = l_csv;
                test_basis.p_f_control<CheckBox>(l_optionen, "cb_prim_key_spalte_id_erstellen").Checked = false;

                bool l_spalte_erstellen = true;
                test_basis.p_v_bei_form<frm_tabelle_anlegen>(f =>
                {
                    l_spalte_erstellen = test_basis.p_f_control<CheckBox>(f, "cb_spalte_erstellen").Enabled;
                    f.BeginInvoke((Action)(() => test_basis.p_f_control<Button>(f, "btn_ok").PerformClick()));
                });
                l_import.p_btn_ok.PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => l_import.p_meldung != null && l_import.p_meldung.StartsWith("Die Tabellenstruktur incl. Daten wurden importiert.")), l_import.p_meldung);
                Assert.False(l_spalte_erstellen);
            });

            Assert.Equal(new[] { "7|Schraube", "9|Mutter" },
                test_basis.p_f_abfrage(l_db_datei, "SELECT ID, NAME FROM \"artikel\" ORDER BY ID").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            Assert.Equal("ID|16|", string.Join("|", pr_f_spalten(l_db_datei, "artikel").Rows[0].ItemArray));
            Assert.Equal("ID", test_basis.p_f_wert(l_db_datei,
                "SELECT TRIM(S.RDB$FIELD_NAME) FROM RDB$RELATION_CONSTRAINTS C JOIN RDB$INDEX_SEGMENTS S ON S.RDB$INDEX_NAME = C.RDB$INDEX_NAME " +
                "WHERE C.RDB$RELATION_NAME = 'artikel' AND C.RDB$CONSTRAINT_TYPE = 'PRIMARY KEY'"));
        }

        /// <summary>
        /// A file whose name begins with several digits: the table name proposed from it loses all leading digits
        /// (a name may not begin with a digit), not only the first one.
        /// </summary>
        [Fact]
        public void tabellen_name_aus_dateinamen_mit_fuehrenden_ziffern()
        {
            string l_db_datei = pr_f_import_fenster("csv_ziffern", "2024lager.csv", "NR;NAME\r\n7;Schraube\r\n", Encoding.GetEncoding(1252),
                (l_db, l_import) => Assert.Equal("lager", pr_f_importieren(l_import)));

            Assert.Equal(1, Convert.ToInt32(test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM \"lager\"")));
        }

        /// <summary>
        /// A file whose last field opens a quote that is never closed: the analysis ends (the field runs to the end
        /// of the file) and the preview shows the row.
        /// </summary>
        [Fact]
        public void offenes_anfuehrungszeichen_am_dateiende_beendet_die_auswertung()
        {
            pr_f_import_fenster("csv_offenes_anf", "offen.csv", "NAME;ORT\r\nMeier;\"Berlin\r\n", Encoding.GetEncoding(1252), (l_db, l_import) =>
            {
                Assert.Equal(new[] { "ID", "NAME", "ORT" }, l_import.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal(1, l_import.p_dgv_daten.Rows.Count);
                Assert.Equal("Meier", l_import.p_dgv_daten[1, 0].Value);
                Assert.Equal("Berlin", Convert.ToString(l_import.p_dgv_daten[2, 0].Value).TrimEnd());
            }, 60);
        }

        /// <summary>
        /// A header line with an empty column name between two others: the columns after it are kept, and the rows
        /// are imported with all their fields.
        /// </summary>
        [Fact]
        public void leerer_spaltenname_in_der_kopfzeile_behaelt_die_folgenden_spalten()
        {
            string l_db_datei = pr_f_import_fenster("csv_leerer_name", "leerer_name.csv", "NAME;;ORT\r\nMeier;x;Berlin\r\nSchulze;y;Bonn\r\n", Encoding.GetEncoding(1252), (l_db, l_import) =>
            {
                Assert.Equal(new[] { "ID", "NAME", "Column1", "ORT" }, l_import.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                pr_f_importieren(l_import);
            });

            Assert.Equal(new[] { "1|Meier|x|Berlin", "2|Schulze|y|Bonn" },
                test_basis.p_f_abfrage(l_db_datei, "SELECT ID, NAME, \"Column1\", ORT FROM \"leerer_name\" ORDER BY ID").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        /// <summary>
        /// Spalten einstellen, Bearbeiten of a column whose cells hold a number with a fraction, type set to Integer:
        /// the values do not fit, the type is not taken and the cells keep their values.
        /// </summary>
        [Fact]
        public void spaltentyp_integer_wird_bei_werten_mit_nachkommastellen_abgelehnt()
        {
            string l_zahl = "2" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5";
            pr_f_import_fenster("csv_typ_integer", "mengen.csv", "ARTIKEL;MENGE\r\nSchraube;" + l_zahl + "\r\nMutter;3\r\n", Encoding.GetEncoding(1252), (l_db, l_import) =>
            {
                pr_v_grid_menue(l_import, "Spalten einstellen ...");
                frm_import_spalten_einstellen l_spalten = Application.OpenForms.OfType<frm_import_spalten_einstellen>().Single();
                DataGridView l_dgv = test_basis.p_f_control<DataGridView>(l_spalten, "dgv_spalten");
                Assert.Equal("MENGE", l_dgv[1, 2].Value);
                test_basis.p_v_bei_form<frm_spalte>(f =>
                {
                    test_basis.p_f_control<TextBox>(f, "tb_fb_daten_typ").Text = "Integer";
                    tabelle_tests.p_v_klicken(test_basis.p_f_control<Button>(f, "btn_ok"));
                });
                typeof(frm_import_spalten_einstellen).GetMethod("pr_v_dgv_spalten_cell_click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(l_spalten, new object[] { l_dgv, new DataGridViewCellEventArgs(3, 2) });
                Assert.True(test_basis.p_f_warten_bis(() => test_basis.p_liste_meldungen.Count > 0 || !Application.OpenForms.OfType<frm_spalte>().Any()));
                Assert.Contains("Der eingestellte Datentyp passt nicht zu den Werten in der Spalte.", test_basis.p_liste_meldungen);
                Assert.Equal(l_zahl, l_import.p_dgv_daten[2, 0].Value);
                Assert.Equal(typeof(string), l_db.p_csv_import.p_fb_spalten[2].p_DataType);
            });
        }

        /// <summary>
        /// A file that another program holds open is chosen (it cannot be read), then lines are typed into the text box:
        /// the preview shows them.
        /// </summary>
        [Fact]
        public void nach_nicht_lesbarer_datei_zeigt_die_vorschau_den_getippten_text()
        {
            string l_csv = Path.Combine(test_basis.p_ordner, "gesperrt.csv");
            File.WriteAllText(l_csv, "NAME\r\n");
            pr_f_import_fenster("csv_gesperrt", "vorher.csv", "NAME\r\nMeier\r\n", Encoding.GetEncoding(1252), (l_db, l_import) =>
            {
                using (new FileStream(l_csv, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    l_import.p_tb_datei.Text = l_csv;
                }
                l_import.p_rtb_import_text.Text = "NAME;ORT\r\nMeier;Berlin\r\n";
                Assert.Equal(new[] { "ID", "NAME", "ORT" }, l_import.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal("Berlin", l_import.p_dgv_daten[2, 0].Value);
            }, 60);
        }

        /// <summary>
        /// Write method Sicher: a text with a typographic apostrophe is stored as it is in the file.
        /// </summary>
        [Fact]
        public void typografischer_apostroph_wird_unveraendert_gespeichert()
        {
            string l_db_datei = pr_f_import_fenster("csv_apostroph", "apostroph.csv", "NAME;ORT\r\nO\u2019Brien;Cork\r\n", new UTF8Encoding(false), (l_db, l_import) =>
            {
                test_basis.p_f_control<ComboBox>(Application.OpenForms.OfType<frm_import_optionen>().Single(), "cob_schreib_methode").SelectedIndex = 0;
                pr_f_importieren(l_import);
            });

            Assert.Equal("O\u2019Brien", test_basis.p_f_wert(l_db_datei, "SELECT NAME FROM \"apostroph\""));
        }

        /// <summary>
        /// Two files one after the other in one import window, both chosen with "...": after the first is imported, the
        /// second (only a header line) is analysed (its progress window ends, the program goes on) and Importieren
        /// imports it too.
        /// </summary>
        [Fact]
        public void zwei_dateien_nacheinander_im_selben_importfenster()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("csv_zwei_dateien");
            string l_ini = test_basis.p_f_ini_schreiben("csv_zwei_dateien", l_db_datei);
            string l_csv1 = Path.Combine(test_basis.p_ordner, "bestand.csv");
            string l_csv2 = Path.Combine(test_basis.p_ordner, "nur_kopf.csv");
            File.WriteAllText(l_csv1, "NR;NAME\r\n7;Schraube\r\n9;Mutter\r\n", Encoding.GetEncoding(1252));
            File.WriteAllText(l_csv2, "NR;NAME;PREIS\r\n", Encoding.GetEncoding(1252));

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = p_f_db_oeffnen();
                Assert.True(cls_menue_code.p_f_fb_tabelle_aus_csv_datei(l_db));
                frm_import l_import = Application.OpenForms.OfType<frm_import>().Single();
                foreach (string l_csv in new[] { l_csv1, l_csv2 })
                {
                    test_basis.p_v_datei_dialog(l_csv);
                    l_import.p_btn_datei_waehlen.PerformClick();
                    Assert.True(test_basis.p_f_warten_bis(() => l_import.p_tb_datei.Text == l_csv));
                    Assert.True(l_import.p_btn_ok.Enabled);
                    test_basis.p_v_bei_form<frm_tabelle_anlegen>(f => f.BeginInvoke((Action)(() => test_basis.p_f_control<Button>(f, "btn_ok").PerformClick())));
                    l_import.p_btn_ok.PerformClick();
                    Assert.True(test_basis.p_f_warten_bis(() => l_import.p_meldung != null && l_import.p_meldung.StartsWith("Die Tabellenstruktur incl. Daten wurden importiert.")), l_import.p_meldung);
                }
            }, 60);

            Assert.Equal(2, Convert.ToInt32(test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM \"bestand\"")));
            Assert.Equal(new[] { "ID", "NR", "NAME", "PREIS" }, pr_f_spalten(l_db_datei, "nur_kopf").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal(0, Convert.ToInt32(test_basis.p_f_wert(l_db_datei, "SELECT COUNT(*) FROM \"nur_kopf\"")));
        }

        /// <summary>
        /// Import method "Alternative" of the options: the preview is built from the lines of the text, also when an
        /// option is changed after the first analysis, and the rows are imported.
        /// </summary>
        [Fact]
        public void import_methode_alternative_liest_die_zeilen_auch_nach_einer_optionsaenderung()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("csv_alternative");
            string l_ini = test_basis.p_f_ini_schreiben("csv_alternative", l_db_datei);
            string l_csv = Path.Combine(test_basis.p_ordner, "orte.csv");
            File.WriteAllText(l_csv, "ORT;PLZ\r\nBerlin;10115\r\nBonn;53111\r\n", Encoding.GetEncoding(1252));

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = p_f_db_oeffnen();
                Assert.True(cls_menue_code.p_f_fb_tabelle_aus_csv_datei(l_db));
                frm_import l_import = Application.OpenForms.OfType<frm_import>().Single();
                frm_import_optionen l_optionen = Application.OpenForms.OfType<frm_import_optionen>().Single();
                l_import.p_tb_datei.Text = l_csv;
                test_basis.p_f_control<ComboBox>(l_optionen, "cob_import_methode").SelectedIndex = 1;
                test_basis.p_f_control<CheckBox>(l_optionen, "cb_text_in_anfuehrungszeichen").Checked = true;

                Assert.Equal(new[] { "ID", "ORT", "PLZ" }, l_import.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal(2, l_import.p_dgv_daten.Rows.Count);

                test_basis.p_v_bei_form<frm_tabelle_anlegen>(f => f.BeginInvoke((Action)(() => test_basis.p_f_control<Button>(f, "btn_ok").PerformClick())));
                l_import.p_btn_ok.PerformClick();
                Assert.True(test_basis.p_f_warten_bis(() => l_import.p_meldung != null && l_import.p_meldung.StartsWith("Die Tabellenstruktur incl. Daten wurden importiert.")), l_import.p_meldung);
            });

            Assert.Equal(new[] { "1|Berlin|10115", "2|Bonn|53111" },
                test_basis.p_f_abfrage(l_db_datei, "SELECT ID, ORT, PLZ FROM \"orte\" ORDER BY ID").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        /// <summary>
        /// Export: frm_import in export mode shows the rows of the table, "Exportieren" writes them with the
        /// separator ';' (quoted text, doubled quotes, NULL as an empty field) into the chosen file.
        /// </summary>
        [Fact]
        public void tabelle_export_schreibt_die_zeilen_der_tabelle_in_die_datei()
        {
            string l_db_datei = test_basis.p_f_datenbank_anlegen("csv_export",
                "CREATE TABLE ARTIKEL (ID INTEGER NOT NULL, NAME VARCHAR(30), MENGE INTEGER)",
                "INSERT INTO ARTIKEL VALUES (1, 'Schraube; klein', 100)",
                "INSERT INTO ARTIKEL VALUES (2, NULL, 5)",
                "INSERT INTO ARTIKEL VALUES (3, 'Mutter \"M4\"', NULL)");
            string l_ini = test_basis.p_f_ini_schreiben("csv_export", l_db_datei);
            string l_csv = Path.Combine(test_basis.p_ordner, "artikel_export.csv");
            if (File.Exists(l_csv)) File.Delete(l_csv);

            test_basis.p_v_im_programm(l_ini, l_frm =>
            {
                cls_fb_datenbank l_db = p_f_db_oeffnen();
                Assert.True(cls_menue_code.p_f_fb_tabelle_export_nach_csv_datei(l_db.p_fb_user_tabellen.p_f_item("ARTIKEL"), l_db.p_frm_datenbank));
                frm_import l_export = Application.OpenForms.OfType<frm_import>().Single();
                Assert.Equal("Exportieren", l_export.p_btn_ok.Text);
                Assert.Equal(3, l_export.p_dgv_daten.Rows.Count);
                Assert.Equal(new[] { "ID", "NAME", "MENGE" }, l_export.p_dgv_daten.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));

                // what the save dialog of "..." hands to the path box
                l_export.p_tb_datei.Text = l_csv;
                l_export.p_btn_ok.PerformClick();
                Assert.Equal("Der Export wurde erfolgreich ausgeführt.", l_export.p_tb_meldung.Text);
            });

            Assert.Equal(new[] { "\"ID\";\"NAME\";\"MENGE\"", "1;\"Schraube; klein\";100", "2;;5", "3;\"Mutter \"\"M4\"\"\";" },
                File.ReadAllLines(l_csv, cls_statics.p_encoding_default).Where(z => z.Length > 0));
        }
    }
}
