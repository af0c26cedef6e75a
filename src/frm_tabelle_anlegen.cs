/*
 * "Neue Tabelle": asks for the table name and the first column (name, data type, primary key,
 * auto increment, NULL allowed). Opened modeless by cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen
 * (menu "Tabelle neu" and the CSV import). OK sets DialogResult.OK and creates the table through
 * cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen_ausfuehren; in the CSV import the import then
 * goes on with cls_csv_import.p_f_csv_import_importieren_schritt_02. When the import takes the
 * first CSV column as primary key (p_prim_key_spalte_id_erstellen false), the column part is not
 * used and stays disabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    public partial class frm_tabelle_anlegen : Form
    {
        /// <summary>
        /// Window title set by the caller before the form is shown; pr_v_frm_load uses it first,
        /// then the program title, and keeps the designer text when both are empty.
        /// </summary>
        internal string p_frm_titel { get; set; } = null;

        /// <summary>
        /// The database of the new table; cls_texte reads it for the name rules.
        /// </summary>
        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;

        /// <summary>
        /// Set by the CSV import before the form is shown; null for a plain new table.
        /// </summary>
        internal cls_csv_import p_csv_import { get; set; } = null;

        /// <summary>
        /// Trimmed, so a name of only blanks reads as empty and keeps OK disabled in
        /// pr_v_eingaben_pruefen.
        /// </summary>
        internal string p_fb_tabelle_name { get { return tb_fb_tabelle_name.Text.Trim(); } }
        internal string p_fb_spalte_name { get { return tb_fb_spalte_name.Text.Trim(); } }
        /// <summary>
        /// Read live from the check boxes; pr_v_btn_ok_click hands this form to the creating code
        /// and closes it only afterwards, so these values are still current there.
        /// </summary>
        internal bool p_spalte_erstellen { get { return cb_spalte_erstellen.Checked; } }
        internal bool p_fb_primary_key { get { return cb_fb_primary_key.Checked; } }
        internal bool p_fb_auto_inkrement { get { return cb_fb_auto_inkrement.Checked; } }
        internal bool p_fb_allow_dbnull { get { return cb_fb_allow_dbnull.Checked; } }

        /// <summary>
        /// The data type chosen for the first column; Integer when the box holds no type name.
        /// </summary>
        internal FbDbType p_FbDbType
        {
            get
            {
                // Enum.TryParse leaves the out value at the enum default when parsing fails, so
                // Integer has to be set again below. For example, "Date" gives Date, while an
                // empty box gives Integer.
                FbDbType l_typ = FbDbType.Integer;
                if (!Enum.TryParse(tb_fb_daten_typ.Text, out l_typ))
                {
                    l_typ = FbDbType.Integer;
                }
                return l_typ;
            }
        }

        /// <summary>
        /// Passed to p_f_fb_tabelle_anlegen_ausfuehren and checked in pr_v_btn_ok_click to decide
        /// whether the CSV import goes on.
        /// </summary>
        private pc_enum.programm_funktion pr_programm_funktion { get; set; } = pc_enum.programm_funktion.none;

        /// <summary>
        /// Types that CREATE TABLE takes without a length or precision.
        /// </summary>
        private List<string> pr_liste_fb_daten_typen { get; set; } = null;

        /// <summary>
        /// The drop-down list opened by the type button. It is disposed before a new one is created
        /// and again when the form closes.
        /// </summary>
        private uc_listbox_intern pr_uc_listbox { get; set; } = null;

        /// <summary>
        /// Only registers the window and wires the events. p_f_initialisieren must run before the
        /// form is shown, because Load and the type button rely on p_fb_datenbank and the type
        /// list.
        /// </summary>
        public frm_tabelle_anlegen()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new EventHandler(this.pr_v_frm_load);
            this.FormClosing += new FormClosingEventHandler(this.pr_v_frm_closing);
            this.FormClosed += new FormClosedEventHandler(this.pr_v_frm_closed);
            this.btn_ok.Click += new EventHandler(this.pr_v_btn_ok_click);
            this.btn_beenden.Click += new EventHandler(this.pr_v_btn_beenden_click);
            this.btn_fb_daten_typ.Click += new EventHandler(this.pr_v_btn_fb_daten_typ_click);
            this.tb_fb_tabelle_name.TextChanged += new EventHandler(this.pr_v_tb_name_text_changed);
            this.tb_fb_spalte_name.TextChanged += new EventHandler(this.pr_v_tb_name_text_changed);
            this.tb_fb_daten_typ.TextChanged += new EventHandler(this.pr_v_eingabe_geaendert);
            this.cb_spalte_erstellen.CheckedChanged += new EventHandler(this.pr_v_eingabe_geaendert);
            this.cb_fb_primary_key.CheckedChanged += new EventHandler(this.pr_v_eingabe_geaendert);
            this.cb_fb_auto_inkrement.CheckedChanged += new EventHandler(this.pr_v_eingabe_geaendert);
        }

        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, pc_enum.programm_funktion l_programm_funktion)
        {
            cls_startwerte.p_v_default();

            bool l_return = false;
            int l_stop = 0;

            // The loop runs exactly once, since l_i is 2 after the first pass. Break leaves it
            // early and l_return stays false.
            for (byte l_i = 1; l_i == 1; l_i++)
            {
                l_stop++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{this} - {l_stop}");
                }
                // p_stop is a shared flag, so initialisation is also skipped when the flag is
                // already set from elsewhere.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                this.p_fb_datenbank = l_fb_datenbank;
                this.pr_programm_funktion = l_programm_funktion;

                // Set before any name text is assigned, because setting the column name to "ID"
                // below already raises the name check, which gets only the box as sender.
                this.tb_fb_tabelle_name.Tag = l_fb_datenbank;
                this.tb_fb_spalte_name.Tag = l_fb_datenbank;

                // These entries, in this order, are what the type drop-down offers.
                // pr_v_eingaben_pruefen treats only the first three as integer types.
                this.pr_liste_fb_daten_typen = new List<string>();
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.SmallInt));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.Integer));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.BigInt));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.Float));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.Decimal));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.Numeric));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.Date));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.Time));
                this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.TimeStamp));
                // Boolean exists from ODS 12 on, as in frm_spalte.
                if (l_fb_datenbank.p_fb_ods_version != 11.2M)
                {
                    this.pr_liste_fb_daten_typen.Add(Enum.GetName(typeof(FbDbType), FbDbType.Boolean));
                }

                // Assigning these defaults already fires the change handlers. With the table name
                // still empty, OK ends up disabled.
                this.tb_fb_daten_typ.Text = Enum.GetName(typeof(FbDbType), FbDbType.Integer);
                this.tb_fb_spalte_name.Text = "ID";
                this.cb_spalte_erstellen.Checked = true;
                this.cb_fb_primary_key.Checked = true;
                this.cb_fb_auto_inkrement.Checked = true;
                this.cb_fb_allow_dbnull.Checked = false;

                // Cancel is the result for any close other than OK. Because the form is modeless,
                // setting DialogResult does not close it, so both buttons call Close themselves.
                this.DialogResult = DialogResult.Cancel;
                this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;

                l_return = true;
            }

            return l_return;
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int l_max_laenge = 0;
            int l_try = 0;

            try
            {
                l_try++;

                if (!string.IsNullOrEmpty(this.p_frm_titel))
                {
                    this.Text = this.p_frm_titel;
                }
                else if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }

                // The starting colour. pr_v_eingaben_pruefen rejects a name only when its box is
                // Red, so any other colour counts as valid.
                this.tb_fb_tabelle_name.ForeColor = cls_statics.p_color_blau;
                this.tb_fb_spalte_name.ForeColor = cls_statics.p_color_blau;

                if (this.p_csv_import != null)
                {
                    // the name of the CSV file as proposal for the table name
                    if (string.IsNullOrEmpty(this.tb_fb_tabelle_name.Text) && !string.IsNullOrEmpty(this.p_csv_import.p_datei))
                    {
                        l_max_laenge = cls_code_fb_ods_version.p_f_max_anz_zeichen_aus_fb_ods_version(this.p_fb_datenbank.p_fb_ods_version);
                        if (l_max_laenge > 0)
                        {
                            this.tb_fb_tabelle_name.Text = cls_texte.p_f_fb_namen(Path.GetFileNameWithoutExtension(this.p_csv_import.p_datei), l_max_laenge);
                        }
                    }

                    // without an ID column the first CSV column becomes the primary key
                    if (!this.p_csv_import.p_prim_key_spalte_id_erstellen)
                    {
                        // Unchecking fires pr_v_eingaben_pruefen, which disables the column
                        // fields. That method never touches this box's Enabled, so the box stays
                        // locked.
                        this.cb_spalte_erstellen.Checked = false;
                        this.cb_spalte_erstellen.Enabled = false;
                    }
                }

                // Sets the OK button even when nothing above changed a value and no handler has
                // run since initialisation.
                this.pr_v_eingaben_pruefen();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            // The helper's return value replaces the field, so the field does not keep referring
            // to a list that has been disposed.
            this.pr_uc_listbox = cls_dispose.p_f_dispose_uc_listbox(this.pr_uc_listbox);
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
            // p_fb_datenbank is null if p_f_initialisieren stopped early, so it is checked before
            // the database window list is touched.
            if (this.p_fb_datenbank != null && this.p_fb_datenbank.p_liste_fenster != null)
            {
                this.p_fb_datenbank.p_liste_fenster.Remove(this);
            }
        }

        private void pr_v_btn_fb_daten_typ_click(object sender, EventArgs e)
        {
            int l_try = 0;

            try
            {
                l_try++;
                // The previous list is disposed first, so repeated clicks do not pile up lists.
                this.pr_uc_listbox = cls_dispose.p_f_dispose_uc_listbox(this.pr_uc_listbox);
                this.pr_uc_listbox = cls_frm_code.p_f_cob_btn_click_v2(this.tb_fb_daten_typ, this.pr_liste_fb_daten_typen);
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        /// <summary>
        /// The names are checked against the Firebird name rules of the database and the box is
        /// marked with the result.
        /// </summary>
        private void pr_v_tb_name_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            bool l_ok = false;

            // The box must be marked before pr_v_eingaben_pruefen runs, because that method
            // decides from the box colour.
            l_ok = cls_texte.p_f_pruefung_fb_name_io_textbox_text(sender, true);
            cls_frm_code.p_v_pruefung_textbox(this.p_fb_datenbank, sender as TextBox, l_ok);

            this.pr_v_eingaben_pruefen();
        }

        private void pr_v_eingabe_geaendert(object sender, EventArgs e)
        {
            this.pr_v_eingaben_pruefen();
        }

        /// <summary>
        /// Column fields only count when a column is created. A primary key column is NOT NULL;
        /// auto increment needs an integer type.
        /// </summary>
        private void pr_v_eingaben_pruefen()
        {
            bool l_spalte = false;
            bool l_ganzzahl = false;
            bool l_ok = false;

            l_spalte = this.cb_spalte_erstellen.Checked;

            // For example, picking Date makes this false: auto increment is then disabled and
            // unchecked below.
            l_ganzzahl = (this.p_FbDbType == FbDbType.SmallInt || this.p_FbDbType == FbDbType.Integer || this.p_FbDbType == FbDbType.BigInt);

            this.tb_fb_spalte_name.Enabled = l_spalte;
            this.tb_fb_daten_typ.Enabled = l_spalte;
            this.btn_fb_daten_typ.Enabled = l_spalte;
            this.cb_fb_primary_key.Enabled = l_spalte;
            this.cb_fb_auto_inkrement.Enabled = l_spalte && l_ganzzahl;
            // A primary key column cannot allow NULL, so this box is only editable without a
            // primary key.
            this.cb_fb_allow_dbnull.Enabled = l_spalte && !this.cb_fb_primary_key.Checked;

            // Unchecking raises CheckedChanged, which re-enters this method once. The nested run
            // finds the corrected state and changes nothing more. The corrections also apply while
            // no column is created.
            if (!l_ganzzahl && this.cb_fb_auto_inkrement.Checked)
            {
                this.cb_fb_auto_inkrement.Checked = false;
            }
            if (this.cb_fb_primary_key.Checked && this.cb_fb_allow_dbnull.Checked)
            {
                this.cb_fb_allow_dbnull.Checked = false;
            }

            // Example: table "KUNDEN" in a box not marked Red, with column creation off, enables
            // OK even though the column name is empty.
            l_ok = !string.IsNullOrEmpty(this.p_fb_tabelle_name) && this.tb_fb_tabelle_name.ForeColor != System.Drawing.Color.Red;
            if (l_ok && l_spalte)
            {
                l_ok = !string.IsNullOrEmpty(this.p_fb_spalte_name) && this.tb_fb_spalte_name.ForeColor != System.Drawing.Color.Red;
            }

            this.btn_ok.Enabled = l_ok;
        }

        /// <summary>
        /// Creates the table; in the CSV import the columns and data follow. The form closes
        /// afterwards either way.
        /// </summary>
        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            cls_fb_tabelle_basis l_fb_tabelle = null;
            int l_try = 0;

            // Set before the work starts, so the result is OK whatever
            // p_f_fb_tabelle_anlegen_ausfuehren returns or throws.
            this.DialogResult = DialogResult.OK;

            try
            {
                l_try++;
                this.Cursor = Cursors.WaitCursor;

                l_fb_tabelle = cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen_ausfuehren(this, this.p_fb_datenbank, this.pr_programm_funktion);

                // The import goes on only when a table came back, the function is the CSV import,
                // and an import object was set. The form is passed so step 02 can read the inputs
                // while the form is still open.
                if (l_fb_tabelle != null &&
                    this.pr_programm_funktion == pc_enum.programm_funktion.tabelle_aus_csv_datei &&
                    this.p_csv_import != null)
                {
                    this.p_csv_import.p_f_csv_import_importieren_schritt_02(this);
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }

            // Outside the try, so the cursor is restored even after an exception.
            this.Cursor = Cursors.Default;

            try
            {
                // l_try goes on from 1 to 2, so an error report tells creating the table (1) apart
                // from closing the form (2).
                l_try++;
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

            // Set again because the Cancel from p_f_initialisieren may be missing if
            // initialisation stopped early.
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
