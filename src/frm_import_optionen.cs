/*
 * Options of the CSV import, shown modeless beside frm_import (which creates it, sets itself as
 * Owner and closes it). Every change is written at once into the import object of the database
 * (cls_fb_datenbank.p_csv_import): separator, character set, first line with column names, quoted
 * text, line breaks and separators inside text, an 'ID' primary key column, taking over structure
 * and data, import method and write method. With auto refresh on in frm_import the preview is
 * rebuilt after each change. An import object that was never set up (import method none) gets
 * the defaults parser, safe writing, column names in the first line, ID column, structure and
 * data.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{
    public partial class frm_import_optionen : Form
    {
        /// <summary>
        /// Shown as the window text in Load when not empty; it has to be set before the window
        /// loads to take effect.
        /// </summary>
        internal string p_frm_titel { get; set; } = null;

        /// <summary>
        /// Import or export; in the export the import-only options are disabled.
        /// </summary>
        internal pc_enum.programm_funktion p_programm_funktion
        {
            get { return this.pr_programm_funktion; }
            set
            {
                // Setting the mode at once re-applies the enabled state, so a mode set after the
                // window is shown still greys out the import-only options.
                this.pr_programm_funktion = value;
                this.pr_v_steuerelemente_freigeben();
            }
        }
        /// <summary>
        /// Left at none, the window counts as import, because only the export function disables
        /// controls.
        /// </summary>
        private pc_enum.programm_funktion pr_programm_funktion = pc_enum.programm_funktion.none;

        /// <summary>
        /// Both stay null until p_f_initialisieren succeeds; until then the display and change
        /// handlers return without doing anything.
        /// </summary>
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
        private frm_import pr_frm_import { get; set; } = null;

        /// <summary>
        /// Set while the boxes are filled from the import object, so that the change handlers do
        /// not write back.
        /// </summary>
        private bool pr_werte_werden_gesetzt { get; set; } = false;

        /// <summary>
        /// Text shown in the separator box for a tab; pr_v_werte_anzeigen turns "\t" into it and
        /// pr_v_option_geaendert turns it back into "\t".
        /// </summary>
        private const string pr_tab_text = "Tab";

        /// <summary>
        /// Order must match pr_f_codepages, because the combo box index is used directly as an
        /// index into that array.
        /// </summary>
        private static readonly string[] pr_codepage_texte = { "Windows-1252 (Standard)", "UTF-8", "ISO-8859-1", "DOS 850" };

        public frm_import_optionen()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            // Registered in the global window list here and removed again in pr_v_frm_closed.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new EventHandler(this.pr_v_frm_load);
            this.FormClosed += new FormClosedEventHandler(this.pr_v_frm_closed);

            // The separator box reacts to TextChanged, so any typed text is taken as the separator
            // as well as these four entries.
            this.cob_trennzeichen.Items.AddRange(new object[] { ";", ",", pr_tab_text, "|" });
            this.cob_codepage.Items.AddRange(pr_codepage_texte);
            this.cob_import_methode.Items.AddRange(new object[] { "Parser", "Alternative" });
            this.cob_schreib_methode.Items.AddRange(new object[] { "Sicher", "Schnell" });

            // The handlers are attached before p_f_initialisieren runs, so changes made while the
            // boxes are being filled here are ignored by the null check in pr_v_option_geaendert.
            this.cob_trennzeichen.TextChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cob_codepage.SelectedIndexChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cob_import_methode.SelectedIndexChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cob_schreib_methode.SelectedIndexChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cb_erste_zeile_enthaelt_spalte_namen.CheckedChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cb_text_in_anfuehrungszeichen.CheckedChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cb_text_mit_zeilenumbruch.CheckedChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cb_text_enthaelt_trennzeichen.CheckedChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cb_prim_key_spalte_id_erstellen.CheckedChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cb_struktur_uebernehmen.CheckedChanged += new EventHandler(this.pr_v_option_geaendert);
            this.cb_daten_uebernehmen.CheckedChanged += new EventHandler(this.pr_v_option_geaendert);
        }

        /// <summary>
        /// Returns true once the window is tied to the database and frm_import and the boxes are
        /// filled; returns false if an argument or the import object is missing or the global stop
        /// flag is already set.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, frm_import l_frm_import)
        {
            cls_startwerte.p_v_default();

            cls_csv_import l_csv_import = null;
            bool l_return = false;
            int l_stop = 0;

            // The loop body runs exactly once; break jumps straight to return false.
            for (byte l_i = 1; l_i == 1; l_i++)
            {
                l_stop++;
                // A missing argument records a stop in the global flag; a stop already set
                // elsewhere also aborts.
                if (l_fb_datenbank == null || l_fb_datenbank.p_csv_import == null || l_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{this} - {l_stop}");
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                this.pr_fb_datenbank = l_fb_datenbank;
                this.pr_frm_import = l_frm_import;

                l_csv_import = l_fb_datenbank.p_csv_import;

                // Defaults apply only to an import object that was never set up; separator,
                // character set and quoting flags are left as they are.
                if (l_csv_import.p_import_methode == pc_enum.import_methode.none)
                {
                    l_csv_import.p_import_methode = pc_enum.import_methode.parser;
                    l_csv_import.p_schreib_methode = pc_enum.import_schreib_methode.sicher;
                    l_csv_import.p_erste_zeile_enthaelt_spalte_namen = true;
                    l_csv_import.p_prim_key_spalte_id_erstellen = true;
                    l_csv_import.p_struktur_uebernehmen = true;
                    l_csv_import.p_daten_uebernehmen = true;
                }

                this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;

                // Fills the boxes now; Load fills them again with the same values.
                this.pr_v_werte_anzeigen();

                l_return = true;
            }

            return l_return;
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int l_try = 0;

            try
            {
                l_try++;

                if (!string.IsNullOrEmpty(this.p_frm_titel))
                {
                    this.Text = this.p_frm_titel;
                }

                // beside the import window
                if (this.Owner != null)
                {
                    // Places the window's left edge at the owner's right edge, tops aligned.
                    this.Location = new Point(this.Owner.Right, this.Owner.Top);
                }

                this.pr_v_werte_anzeigen();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        private void pr_v_werte_anzeigen()
        {
            cls_csv_import l_csv_import = null;

            if (this.pr_fb_datenbank == null || this.pr_fb_datenbank.p_csv_import == null)
            {
                return;
            }

            l_csv_import = this.pr_fb_datenbank.p_csv_import;

            // Setting Text, Checked and SelectedIndex raises the change events; without this flag
            // the first changed box would write every option back while the remaining boxes still
            // show old values, overwriting the import object.
            this.pr_werte_werden_gesetzt = true;

            if (l_csv_import.p_trennzeichen == "\t")
            {
                this.cob_trennzeichen.Text = pr_tab_text;
            }
            else
            {
                this.cob_trennzeichen.Text = l_csv_import.p_trennzeichen;
            }

            // IndexOf compares the encodings with Equals; a character set that is not in the list,
            // or null, gives -1, and Math.Max shows the first entry instead. The import object
            // keeps its value until some option is changed.
            this.cob_codepage.SelectedIndex = Math.Max(0, Array.IndexOf(pr_f_codepages(), l_csv_import.p_codepage));

            this.cb_erste_zeile_enthaelt_spalte_namen.Checked = l_csv_import.p_erste_zeile_enthaelt_spalte_namen;
            this.cb_text_in_anfuehrungszeichen.Checked = l_csv_import.p_text_in_anfuehrungszeichen;
            this.cb_text_mit_zeilenumbruch.Checked = l_csv_import.p_text_mit_zeilenumbruch;
            this.cb_text_enthaelt_trennzeichen.Checked = l_csv_import.p_text_enthaelt_trennzeichen;
            this.cb_prim_key_spalte_id_erstellen.Checked = l_csv_import.p_prim_key_spalte_id_erstellen;
            this.cb_struktur_uebernehmen.Checked = l_csv_import.p_struktur_uebernehmen;
            this.cb_daten_uebernehmen.Checked = l_csv_import.p_daten_uebernehmen;

            // Any method other than alternative, including none, is shown as Parser at index 0;
            // the write method works the same way with Sicher.
            this.cob_import_methode.SelectedIndex = (l_csv_import.p_import_methode == pc_enum.import_methode.alternative) ? 1 : 0;
            this.cob_schreib_methode.SelectedIndex = (l_csv_import.p_schreib_methode == pc_enum.import_schreib_methode.schnell) ? 1 : 0;

            this.pr_werte_werden_gesetzt = false;

            // Re-applied so the enabled state always matches the current mode after filling.
            this.pr_v_steuerelemente_freigeben();
        }

        /// <summary>
        /// The character sets in the order of the combo box entries.
        /// </summary>
        private static Encoding[] pr_f_codepages()
        {
            // A new array on each call, in the same order as pr_codepage_texte, so index 2 is
            // ISO-8859-1 in both.
            return new Encoding[]
            {
                cls_statics.p_encoding_default,
                cls_statics.p_encoding_utf8,
                cls_statics.p_encoding_iso_8859_1,
                cls_statics.p_encoding_850,
            };
        }

        private void pr_v_steuerelemente_freigeben()
        {
            bool l_import = false;

            // Only the CSV export disables the controls; every other function, including none,
            // counts as an import.
            l_import = (this.pr_programm_funktion != pc_enum.programm_funktion.tabelle_export_nach_csv_datei);

            this.cb_prim_key_spalte_id_erstellen.Enabled = l_import;
            this.cb_struktur_uebernehmen.Enabled = l_import;
            this.cb_daten_uebernehmen.Enabled = l_import;
            this.cob_import_methode.Enabled = l_import;
            this.cob_schreib_methode.Enabled = l_import;
        }

        /// <summary>
        /// Writes all options into the import object and, with auto refresh on, rebuilds the
        /// preview of frm_import.
        /// </summary>
        private void pr_v_option_geaendert(object sender, EventArgs e)
        {
            cls_csv_import l_csv_import = null;
            string l_trennzeichen = null;
            int l_try = 0;

            // Ignores the events raised while pr_v_werte_anzeigen fills the boxes.
            if (this.pr_werte_werden_gesetzt)
            {
                return;
            }

            if (this.pr_fb_datenbank == null || this.pr_fb_datenbank.p_csv_import == null)
            {
                return;
            }

            try
            {
                l_try++;

                l_csv_import = this.pr_fb_datenbank.p_csv_import;

                // The box text is taken as it is; an empty text is stored as an empty separator,
                // and only the exact text "Tab" becomes "\t".
                l_trennzeichen = this.cob_trennzeichen.Text;
                if (l_trennzeichen == pr_tab_text)
                {
                    l_trennzeichen = "\t";
                }
                l_csv_import.p_trennzeichen = l_trennzeichen;

                // With no entry selected (-1) the character set in the import object stays
                // unchanged.
                if (this.cob_codepage.SelectedIndex >= 0)
                {
                    l_csv_import.p_codepage = pr_f_codepages()[this.cob_codepage.SelectedIndex];
                }

                l_csv_import.p_erste_zeile_enthaelt_spalte_namen = this.cb_erste_zeile_enthaelt_spalte_namen.Checked;
                l_csv_import.p_text_in_anfuehrungszeichen = this.cb_text_in_anfuehrungszeichen.Checked;
                l_csv_import.p_text_mit_zeilenumbruch = this.cb_text_mit_zeilenumbruch.Checked;
                l_csv_import.p_text_enthaelt_trennzeichen = this.cb_text_enthaelt_trennzeichen.Checked;
                l_csv_import.p_prim_key_spalte_id_erstellen = this.cb_prim_key_spalte_id_erstellen.Checked;
                l_csv_import.p_struktur_uebernehmen = this.cb_struktur_uebernehmen.Checked;
                l_csv_import.p_daten_uebernehmen = this.cb_daten_uebernehmen.Checked;

                // Index 1 selects alternative or schnell; 0 and -1 both give parser or sicher.
                l_csv_import.p_import_methode = (this.cob_import_methode.SelectedIndex == 1) ? pc_enum.import_methode.alternative : pc_enum.import_methode.parser;
                l_csv_import.p_schreib_methode = (this.cob_schreib_methode.SelectedIndex == 1) ? pc_enum.import_schreib_methode.schnell : pc_enum.import_schreib_methode.sicher;

                // The preview is rebuilt only while frm_import is still open and has auto refresh
                // on; otherwise the options are only stored.
                if (this.pr_frm_import != null && !this.pr_frm_import.IsDisposed && this.pr_frm_import.p_auto_aktualisieren)
                {
                    this.pr_frm_import.p_v_auswertung_aktualisieren();
                }
            }
            catch (Exception ex)
            {
                // If one step throws, the options after it are not written and no preview is
                // rebuilt; the error is only reported.
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }
    }
}
