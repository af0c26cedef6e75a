/*
 * Program options (Extras > Optionen, and at the start when the '*.ini' file is missing). It edits
 * the settings that the ini file keeps (cls_listen.p_f_dic_ini_parameter_erstellen_eigene): the
 * folder for the database backups, writing the SQL history, the backup of the ini file, the
 * primary key message for all tables and, outside the lite version, how stop and error messages
 * are shown and written. p_frm_extras_optionen_modus chooses the page that is shown first. OK
 * stores the values in cls_statics.p_eigenschaften and in p_dic_ini_parameter, from which the ini
 * file is written, and returns DialogResult.OK; Abbrechen leaves everything unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ns_gartaria
{
    public partial class frm_optionen : Form
    {
        /// <summary>
        /// The page shown first: datenbank and pfade show the backup folder, all others the general
        /// settings.
        /// </summary>
        internal pc_enum.frm_optionen_modus p_frm_extras_optionen_modus { get; set; } = pc_enum.frm_optionen_modus.none;

        /// <summary>
        /// The choices of the four message settings, in the order of their combo box entries.
        /// </summary>
        private static readonly pc_enum.try_stop_modus[] pr_try_stop_modi =
        {
            pc_enum.try_stop_modus.keine,
            pc_enum.try_stop_modus.alle,
            pc_enum.try_stop_modus.individuell,
        };

        /// <summary>
        /// Display texts for the combo boxes; entry i here stands for pr_try_stop_modi[i], so both
        /// arrays must keep the same length and order, which pr_v_cob_fuellen and pr_f_cob_wert
        /// rely on when they map between index and mode.
        /// </summary>
        private static readonly string[] pr_try_stop_modi_texte = { "Keine", "Alle", "Individuell" };

        public frm_optionen()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            // The form is registered in the shared window list here, and pr_v_frm_closed removes
            // it again, so the list holds the form only while it exists.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
            // The result starts as Cancel; only pr_v_btn_ok_click sets OK, after the settings have
            // been stored.
            this.DialogResult = DialogResult.Cancel;

            // Handlers are wired here rather than in the designer file.
            this.Load += new EventHandler(this.pr_v_frm_load);
            this.FormClosed += new FormClosedEventHandler(this.pr_v_frm_closed);
            this.btn_ok.Click += new EventHandler(this.pr_v_btn_ok_click);
            this.btn_beenden.Click += new EventHandler(this.pr_v_btn_beenden_click);
            this.btn_backup_ordner.Click += new EventHandler(this.pr_v_btn_backup_ordner_click);
            // Every edit of the folder box, typed or set by the folder button, re-runs the check
            // that enables or disables OK.
            this.tb_backup_ordner.TextChanged += new EventHandler(this.pr_v_tb_backup_ordner_text_changed);
        }

        /// <summary>
        /// Copies the stored settings into the controls, picks the first page, then checks the
        /// inputs.
        /// </summary>
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            // l_try counts the steps reached and is handed to cls_try.p_f_err as text; with its
            // single increment the report here always carries 1.
            int l_try = 0;

            try
            {
                l_try++;

                // With an empty program title the form keeps the caption from its designer.
                if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel + " - Optionen";
                }

                this.tb_backup_ordner.Text = cls_statics.p_eigenschaften.p_ini_backup_ordner;
                this.cb_sql_historie_schreiben.Checked = cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben;
                this.cb_ini_backup_anlegen.Checked = cls_statics.p_eigenschaften.p_ini_ini_backup_anlegen;
                this.cb_primary_key_meldung_bei_allen_tabellen.Checked = cls_statics.p_eigenschaften.p_ini_primary_key_meldung_bei_allen_tabellen;

                // The four boxes get the same three entries, each selected by its own stored mode.
                pr_v_cob_fuellen(this.cob_stop_meldung_anzeigen, cls_statics.p_eigenschaften.p_ini_stop_meldung_anzeigen);
                pr_v_cob_fuellen(this.cob_stop_meldung_schreiben, cls_statics.p_eigenschaften.p_ini_stop_meldung_schreiben);
                pr_v_cob_fuellen(this.cob_try_meldung_anzeigen, cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen);
                pr_v_cob_fuellen(this.cob_try_meldung_schreiben, cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben);

                // The message settings are not part of the lite version.
                this.cob_stop_meldung_anzeigen.Enabled = !cls_statics.p_eigenschaften.p_lite_version;
                this.cob_stop_meldung_schreiben.Enabled = !cls_statics.p_eigenschaften.p_lite_version;
                this.cob_try_meldung_anzeigen.Enabled = !cls_statics.p_eigenschaften.p_lite_version;
                this.cob_try_meldung_schreiben.Enabled = !cls_statics.p_eigenschaften.p_lite_version;

                // Both modes lead to the paths page and put the cursor straight into the folder
                // box; every other mode, none included, shows the general page.
                if (this.p_frm_extras_optionen_modus == pc_enum.frm_optionen_modus.datenbank ||
                    this.p_frm_extras_optionen_modus == pc_enum.frm_optionen_modus.pfade)
                {
                    this.tbc_optionen.SelectedTab = this.tp_pfade;
                    this.tb_backup_ordner.Select();
                }
                else
                {
                    this.tbc_optionen.SelectedTab = this.tp_allgemein;
                }

                // Needed even though TextChanged also runs the check: assigning an empty folder to
                // an already empty box raises no TextChanged, so without this call OK could stay
                // enabled.
                this.pr_v_eingaben_pruefen();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        /// <summary>
        /// Keeps the shared window list free of closed options forms.
        /// </summary>
        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        /// <summary>
        /// Clearing first lets the method run more than once without doubling the entries. A mode
        /// missing from pr_try_stop_modi gives IndexOf -1, which Math.Max turns into 0, so "Keine"
        /// is shown; individuell gives index 2 and shows "Individuell".
        /// </summary>
        private static void pr_v_cob_fuellen(ComboBox l_cob, pc_enum.try_stop_modus l_wert)
        {
            l_cob.Items.Clear();
            l_cob.Items.AddRange(pr_try_stop_modi_texte);
            l_cob.SelectedIndex = Math.Max(0, Array.IndexOf(pr_try_stop_modi, l_wert));
        }

        /// <summary>
        /// Reverses pr_v_cob_fuellen by index, e.g. index 1 gives alle. With no entry selected
        /// (index -1) the result is individuell.
        /// </summary>
        private static pc_enum.try_stop_modus pr_f_cob_wert(ComboBox l_cob)
        {
            if (l_cob.SelectedIndex < 0)
            {
                return pc_enum.try_stop_modus.individuell;
            }
            return pr_try_stop_modi[l_cob.SelectedIndex];
        }

        /// <summary>
        /// Opens the folder chooser at the current text; a null or empty result leaves the box
        /// unchanged, so an existing folder is not wiped.
        /// </summary>
        private void pr_v_btn_backup_ordner_click(object sender, EventArgs e)
        {
            string l_ordner = null;
            int l_try = 0;

            try
            {
                l_try++;
                l_ordner = cls_allgemeine.p_f_ordner_auswaehlen("Ordner für die Datenbank Backups:", this.tb_backup_ordner.Text);
                if (!string.IsNullOrEmpty(l_ordner))
                {
                    this.tb_backup_ordner.Text = l_ordner;
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        private void pr_v_tb_backup_ordner_text_changed(object sender, EventArgs e)
        {
            this.pr_v_eingaben_pruefen();
        }

        /// <summary>
        /// The backup folder is required.
        /// </summary>
        private void pr_v_eingaben_pruefen()
        {
            // Trimming makes a folder of only spaces count as empty: "   " becomes "" and OK is
            // disabled.
            this.btn_ok.Enabled = !string.IsNullOrEmpty(this.tb_backup_ordner.Text.Trim());
        }

        /// <summary>
        /// Stores the values in the program settings and in the ini parameters. The message
        /// settings are only stored outside the lite version, whose ini parameters lack them.
        /// </summary>
        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            Dictionary<string, object> l_dic = null;
            int l_try = 0;

            try
            {
                l_try++;

                // Stores the folder trimmed, the same form the OK check tested, so leading or
                // trailing spaces never reach the settings or the ini parameters.
                cls_statics.p_eigenschaften.p_ini_backup_ordner = this.tb_backup_ordner.Text.Trim();
                cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben = this.cb_sql_historie_schreiben.Checked;
                cls_statics.p_eigenschaften.p_ini_ini_backup_anlegen = this.cb_ini_backup_anlegen.Checked;
                cls_statics.p_eigenschaften.p_ini_primary_key_meldung_bei_allen_tabellen = this.cb_primary_key_meldung_bei_allen_tabellen.Checked;

                // In the lite version the combo boxes are disabled, and the stored message modes
                // are left as they were.
                if (!cls_statics.p_eigenschaften.p_lite_version)
                {
                    cls_statics.p_eigenschaften.p_ini_stop_meldung_anzeigen = pr_f_cob_wert(this.cob_stop_meldung_anzeigen);
                    cls_statics.p_eigenschaften.p_ini_stop_meldung_schreiben = pr_f_cob_wert(this.cob_stop_meldung_schreiben);
                    cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen = pr_f_cob_wert(this.cob_try_meldung_anzeigen);
                    cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben = pr_f_cob_wert(this.cob_try_meldung_schreiben);
                }

                // The ini parameters are filled from the just stored settings, not from the
                // controls, so both hold the same values; when the dictionary is null only the
                // settings change.
                l_dic = cls_statics.p_eigenschaften.p_dic_ini_parameter;
                if (l_dic != null)
                {
                    // The indexer overwrites an existing key and adds a missing one, so a key
                    // absent from the dictionary is created here.
                    l_dic["BackupOrdner"] = cls_statics.p_eigenschaften.p_ini_backup_ordner;
                    l_dic["SQLHistorieSchreiben"] = cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben;
                    l_dic["IniBackupAnlegen"] = cls_statics.p_eigenschaften.p_ini_ini_backup_anlegen;
                    l_dic["PrimaryKeyMeldungBeiAllenTabellen"] = cls_statics.p_eigenschaften.p_ini_primary_key_meldung_bei_allen_tabellen;

                    if (!cls_statics.p_eigenschaften.p_lite_version)
                    {
                        // Convert.ToInt32 stores each mode as the numeric value of its enum member
                        // instead of its name.
                        l_dic["StopMeldungAnzeigen"] = Convert.ToInt32(cls_statics.p_eigenschaften.p_ini_stop_meldung_anzeigen);
                        l_dic["StopMeldungSchreiben"] = Convert.ToInt32(cls_statics.p_eigenschaften.p_ini_stop_meldung_schreiben);
                        l_dic["TryMeldungAnzeigen"] = Convert.ToInt32(cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen);
                        l_dic["TryMeldungSchreiben"] = Convert.ToInt32(cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben);
                    }
                }

                // An exception in the steps above skips these two lines, so the form stays open
                // and the result stays Cancel, although settings assigned before the failure keep
                // their new values.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            int l_try = 0;

            // Set before the try, so the result is Cancel even if Close throws; nothing from the
            // controls is written back on this path.
            this.DialogResult = DialogResult.Cancel;

            try
            {
                l_try++;
                this.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }
    }
}
