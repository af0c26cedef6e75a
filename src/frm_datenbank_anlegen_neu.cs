/*
 * Connection dialog for "Datenbank erstellen", "Verbindung definieren", "Verbindung ändern" and
 * "konvertieren". The caller constructs it, calls p_f_initialisieren with the database (or null
 * for a new one) and the job, sets p_frm_titel and shows it with ShowDialog. Without a database
 * the defaults of frm_datenbank_anlegen_neu_code are set; with one its connection values are
 * shown. Server type, Firebird version, dialect, charset and page size are picked from lists under
 * their boxes; a change of server type or version resets client library, host, port and page size
 * through frm_datenbank_anlegen_neu_code. OK returns DialogResult.OK; the caller then copies the
 * values with cls_frm_code.p_v_frm_datenbank_anlegen_neu_uebertragen_auf_fb_datenbank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    public partial class frm_datenbank_anlegen_neu : Form
    {
        /// <summary>
        /// Read when the form loads: if this is not null or empty it becomes the window caption,
        /// otherwise the program title from cls_statics is used, and if both are empty the designer
        /// caption stays; it must be set before ShowDialog to take effect.
        /// </summary>
        internal string p_frm_titel { get; set; } = null;

        /// <summary>
        /// The database given to p_f_initialisieren; null for a new one. cls_texte reads it for
        /// the name rules.
        /// </summary>
        internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;

        /// <summary>
        /// Server type currently applied to the form; the server type handler runs the setup only
        /// when the parsed box text differs from it, and OK stays disabled while it is null.
        /// </summary>
        internal FbServerType? p_fb_server_typ { get; set; } = null;
        /// <summary>
        /// ODS version currently applied; it feeds the page size list and the server type setup,
        /// the version handler compares the picked value with it, and OK stays disabled while it is
        /// null.
        /// </summary>
        internal decimal? p_fb_ods_version { get; set; } = null;
        /// <summary>
        /// Passed on to the server type setup and to the page size list, so the offered page sizes
        /// depend on it.
        /// </summary>
        internal fb_enum.fb_version? p_fb_db_version { get; set; } = null;
        internal string p_fb_db_client_library { get; set; } = null;

        /// <summary>
        /// Firebird versions offered in the version list (in the lite version only 2.5).
        /// </summary>
        internal Dictionary<fb_enum.fb_version?, string> p_dic_fb_ods_versionen { get; set; } = null;

        /// <summary>
        /// These accessors hand the designer's controls to code outside the form; writing their
        /// Text raises the same TextChanged handlers as typing, which is why those handlers check
        /// pr_werte_werden_gesetzt.
        /// </summary>
        internal TextBox p_tb_fb_datei { get { return tb_fb_datei; } }
        internal TextBox p_tb_fb_user_id { get { return tb_fb_user_id; } }
        internal TextBox p_tb_fb_passwort { get { return tb_fb_passwort; } }
        internal TextBox p_tb_fb_rolle { get { return tb_fb_rolle; } }
        internal TextBox p_tb_fb_dialect { get { return tb_fb_dialect; } }
        internal TextBox p_tb_fb_charset { get { return tb_fb_charset; } }
        internal TextBox p_tb_fb_page_size { get { return tb_fb_page_size; } }
        internal TextBox p_tb_fb_packet_size { get { return tb_fb_packet_size; } }
        internal TextBox p_tb_fb_min_pool_size { get { return tb_fb_min_pool_size; } }
        internal TextBox p_tb_fb_max_pool_size { get { return tb_fb_max_pool_size; } }
        internal TextBox p_tb_fb_lifetime { get { return tb_fb_lifetime; } }
        internal TextBox p_tb_fb_server_typ { get { return tb_fb_server_typ; } }
        internal TextBox p_tb_fb_client_library { get { return tb_fb_client_library; } }
        internal TextBox p_tb_fb_data_source { get { return tb_fb_data_source; } }
        internal TextBox p_tb_fb_port { get { return tb_fb_port; } }
        internal TextBox p_tb_fb_ods_version { get { return tb_fb_ods_version; } }
        internal CheckBox p_cb_fb_pooling { get { return cb_fb_pooling; } }

        /// <summary>
        /// Holds the job given to p_f_initialisieren; it stays none until that call.
        /// </summary>
        private pc_enum.datenbank_anlegen pr_datenbank_anlegen { get; set; } = pc_enum.datenbank_anlegen.none;

        /// <summary>
        /// The open list under a box; at most one is open at a time.
        /// </summary>
        private uc_listbox_intern pr_uc_listbox { get; set; } = null;

        /// <summary>
        /// Set while the code itself writes the boxes, so that the change handlers of server type
        /// and version do not start the setup again.
        /// </summary>
        private bool pr_werte_werden_gesetzt { get; set; } = false;

        /// <summary>
        /// Handlers are attached only after InitializeComponent, so the designer's own initial
        /// texts do not start the server type or version setup.
        /// </summary>
        public frm_datenbank_anlegen_neu()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            // Paired with the Remove in pr_v_frm_closed, which runs once the form has been closed.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new EventHandler(this.pr_v_frm_load);
            this.FormClosing += new FormClosingEventHandler(this.pr_v_frm_closing);
            this.FormClosed += new FormClosedEventHandler(this.pr_v_frm_closed);

            this.btn_ok.Click += new EventHandler(this.pr_v_btn_ok_click);
            this.btn_beenden.Click += new EventHandler(this.pr_v_btn_beenden_click);
            this.btn_zuruecksetzen.Click += new EventHandler(this.pr_v_btn_zuruecksetzen_click);
            this.btn_fb_datei.Click += new EventHandler(this.pr_v_btn_fb_datei_click);

            // All five list buttons share one handler, which tells them apart by comparing sender
            // with each button.
            this.btn_fb_server_typ.Click += new EventHandler(this.pr_v_btn_liste_click);
            this.btn_fb_ods_version.Click += new EventHandler(this.pr_v_btn_liste_click);
            this.btn_fb_dialect.Click += new EventHandler(this.pr_v_btn_liste_click);
            this.btn_fb_charset.Click += new EventHandler(this.pr_v_btn_liste_click);
            this.btn_fb_page_size.Click += new EventHandler(this.pr_v_btn_liste_click);

            this.tb_fb_server_typ.TextChanged += new EventHandler(this.pr_v_tb_fb_server_typ_text_changed);
            this.tb_fb_ods_version.TextChanged += new EventHandler(this.pr_v_tb_fb_ods_version_text_changed);

            // Numeric boxes share one handler that passes the box on to cls_frm_code and then
            // re-runs the OK check.
            this.tb_fb_port.TextChanged += new EventHandler(this.pr_v_tb_zahl_text_changed);
            this.tb_fb_packet_size.TextChanged += new EventHandler(this.pr_v_tb_zahl_text_changed);
            this.tb_fb_min_pool_size.TextChanged += new EventHandler(this.pr_v_tb_zahl_text_changed);
            this.tb_fb_max_pool_size.TextChanged += new EventHandler(this.pr_v_tb_zahl_text_changed);
            this.tb_fb_lifetime.TextChanged += new EventHandler(this.pr_v_tb_zahl_text_changed);

            // Edits to these boxes only re-run the OK check; only the file box is part of that
            // check.
            this.tb_fb_datei.TextChanged += new EventHandler(this.pr_v_eingabe_geaendert);
            this.tb_fb_user_id.TextChanged += new EventHandler(this.pr_v_eingabe_geaendert);
            this.tb_fb_client_library.TextChanged += new EventHandler(this.pr_v_eingabe_geaendert);
        }

        /// <summary>
        /// Keeps the database and the job, sets Cancel as the result for every way of closing but
        /// OK, and fills the boxes: with a database from its connection values, otherwise with the
        /// defaults.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, pc_enum.datenbank_anlegen l_datenbank_anlegen)
        {
            cls_startwerte.p_v_default();

            // Stays false when the version list could not be built or the global stop flag is set,
            // so the caller can tell the dialog was not set up.
            bool l_return = false;
            int l_stop = 0;

            // The loop body runs exactly once (l_i is 1, then 2 ends it); a break skips the rest
            // and goes straight to the return.
            for (byte l_i = 1; l_i == 1; l_i++)
            {
                this.p_fb_datenbank = null;
                this.p_fb_datenbank = l_fb_datenbank;

                this.pr_datenbank_anlegen = l_datenbank_anlegen;

                this.p_dic_fb_ods_versionen = null;
                this.p_dic_fb_ods_versionen = cls_listen.p_f_dic_fb_ods_versionen_erstellen_neu();

                // Counts the checkpoint so the error text names which check stopped the setup.
                l_stop++;
                if (this.p_dic_fb_ods_versionen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{this} - {l_stop}");
                }
                // This also breaks when the global stop flag was already set before this call,
                // even with a valid version list.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                this.DialogResult = DialogResult.Cancel;
                this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;

                // The page size only counts when a database file is written.
                this.tb_fb_page_size.Enabled = (l_datenbank_anlegen != pc_enum.datenbank_anlegen.definieren &&
                                                l_datenbank_anlegen != pc_enum.datenbank_anlegen.aendern);
                // The list button follows the box, so the page size list cannot be opened while
                // the box is locked.
                this.btn_fb_page_size.Enabled = this.tb_fb_page_size.Enabled;

                // Comes last because pr_v_werte_einstellen passes p_dic_fb_ods_versionen to
                // cls_verbindungsdaten, so the dictionary must already exist.
                this.pr_v_werte_einstellen();

                l_return = true;
            }

            return l_return;
        }

        /// <summary>
        /// Fills the boxes from the database when there is one, otherwise with the defaults.
        /// </summary>
        private void pr_v_werte_einstellen()
        {
            cls_startwerte.p_v_default();

            cls_verbindungsdaten l_verbindungsdaten = null;
            FbServerType l_fb_server_typ = FbServerType.Embedded;
            string l_datei = null;

            // While true, the server type and version handlers return at once and
            // pr_v_eingaben_pruefen does nothing; the single check at the end then judges the
            // finished set of boxes.
            this.pr_werte_werden_gesetzt = true;

            if (this.p_fb_datenbank == null)
            {
                frm_datenbank_anlegen_neu_code.p_v_default_vorgaben(this);
            }
            else
            {
                l_fb_server_typ = this.p_fb_datenbank.p_fb_connection_string_builder.ServerType;

                // The server type setup runs before the boxes are filled, so the database's values
                // written below replace what it set; boxes skipped below keep the setup's values.
                frm_datenbank_anlegen_neu_code.p_v_server_typ_einstellen(this, l_fb_server_typ, this.p_fb_datenbank.p_fb_ods_version, null);

                l_verbindungsdaten = new cls_verbindungsdaten(this.p_fb_datenbank, this.p_dic_fb_ods_versionen, cls_verbindungsdaten.p_version.verbindung_aendern);

                // an alias is shown as in the ini file, with a leading "@"
                l_datei = l_verbindungsdaten.p_db_datei_komplett;
                // Example: an alias stored as kunden is shown as @kunden, @kunden stays as it is,
                // and a plain file path is never changed.
                if (this.p_fb_datenbank.p_ist_datenbank_alias && !string.IsNullOrEmpty(l_datei) && !l_datei.StartsWith("@"))
                {
                    l_datei = "@" + l_datei;
                }

                this.tb_fb_datei.Text = l_datei;
                this.tb_fb_user_id.Text = l_verbindungsdaten.p_fb_user_id;
                this.tb_fb_passwort.Text = l_verbindungsdaten.p_fb_password;
                this.tb_fb_rolle.Text = l_verbindungsdaten.p_fb_role;
                this.tb_fb_dialect.Text = l_verbindungsdaten.p_fb_dialect;
                this.tb_fb_charset.Text = l_verbindungsdaten.p_fb_charset;
                // A page size of zero in the database leaves the box as it was, with whatever the
                // setup or designer put there.
                if (this.p_fb_datenbank.p_fb_page_size != 0)
                {
                    this.tb_fb_page_size.Text = l_verbindungsdaten.p_fb_page_size;
                }
                this.tb_fb_packet_size.Text = l_verbindungsdaten.p_fb_packet_size;
                this.cb_fb_pooling.Checked = l_verbindungsdaten.p_fb_pooling;
                this.tb_fb_min_pool_size.Text = l_verbindungsdaten.p_fb_min_pool_size;
                this.tb_fb_max_pool_size.Text = l_verbindungsdaten.p_fb_max_pool_size;
                this.tb_fb_lifetime.Text = l_verbindungsdaten.p_fb_lifetime;
                // An empty host leaves the data source box as the server type setup wrote it.
                if (!string.IsNullOrEmpty(l_verbindungsdaten.p_host))
                {
                    this.tb_fb_data_source.Text = l_verbindungsdaten.p_host;
                }
                // The test uses the builder's port but writes the text from cls_verbindungsdaten;
                // a port of zero keeps the setup's port.
                if (this.p_fb_datenbank.p_fb_connection_string_builder.Port != 0)
                {
                    this.tb_fb_port.Text = l_verbindungsdaten.p_fb_port;
                }
                // The client library is taken from the database only for Embedded; for any other
                // server type the box keeps the setup's value.
                if (l_fb_server_typ == FbServerType.Embedded && !string.IsNullOrEmpty(l_verbindungsdaten.p_fb_client_library))
                {
                    this.tb_fb_client_library.Text = l_verbindungsdaten.p_fb_client_library;
                }
            }

            this.pr_werte_werden_gesetzt = false;

            this.pr_v_eingaben_pruefen();
        }

        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            if (!string.IsNullOrEmpty(this.p_frm_titel))
            {
                this.Text = this.p_frm_titel;
            }
            else if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
            {
                this.Text = cls_statics.p_eigenschaften.p_programm_titel;
            }

            // Runs the check again on load, so OK matches the boxes even when p_f_initialisieren
            // was not called before showing.
            this.pr_v_eingaben_pruefen();
        }

        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            // An open list under a box is disposed with the form, through the same helper used
            // before a new list is opened.
            this.pr_uc_listbox = cls_dispose.p_f_dispose_uc_listbox(this.pr_uc_listbox);
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
            // Removes the form from the global window list that the constructor added it to.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            int l_try = 0;

            // Set before Close, so ShowDialog returns OK and the caller knows to copy the values.
            this.DialogResult = DialogResult.OK;

            try
            {
                l_try++;
                this.Close();
            }
            catch (Exception ex)
            {
                // l_try tells the error report which step inside the try failed.
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            int l_try = 0;

            // Set before Close, so ShowDialog returns Cancel for this button.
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

        /// <summary>
        /// Sets the boxes back: to the defaults, or to the values of the given database.
        /// </summary>
        private void pr_v_btn_zuruecksetzen_click(object sender, EventArgs e)
        {
            int l_try = 0;

            try
            {
                l_try++;
                // The open list is closed first because the box it belongs to is about to be
                // rewritten.
                this.pr_uc_listbox = cls_dispose.p_f_dispose_uc_listbox(this.pr_uc_listbox);
                // Typed changes are lost: with p_fb_datenbank null the defaults come back,
                // otherwise the database's stored values.
                this.pr_v_werte_einstellen();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        private void pr_v_btn_fb_datei_click(object sender, EventArgs e)
        {
            string l_datei = null;
            int l_try = 0;

            try
            {
                l_try++;
                l_datei = cls_allgemeine.p_f_datei_waehlen(pc_enum.dateitypen.fdb, "Firebird Datenbank Datei", false);
                // A null or empty result, for example a cancelled file chooser, leaves the box
                // unchanged; a new path raises TextChanged and thus the OK check.
                if (!string.IsNullOrEmpty(l_datei))
                {
                    this.tb_fb_datei.Text = l_datei;
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        /// <summary>
        /// Opens the list that belongs to the button under its box; a list that is still open is
        /// closed first.
        /// </summary>
        private void pr_v_btn_liste_click(object sender, EventArgs e)
        {
            TextBox l_textbox = null;
            object l_data_source = null;
            int l_try = 0;

            try
            {
                l_try++;
                // Closing any open list first keeps at most one list open, even when the same
                // button is clicked twice.
                this.pr_uc_listbox = cls_dispose.p_f_dispose_uc_listbox(this.pr_uc_listbox);

                if (sender == this.btn_fb_server_typ)
                {
                    l_textbox = this.tb_fb_server_typ;
                    l_data_source = cls_statics.p_eigenschaften.p_liste_fb_server_typ;
                }
                else if (sender == this.btn_fb_ods_version)
                {
                    l_textbox = this.tb_fb_ods_version;
                    l_data_source = this.p_dic_fb_ods_versionen;
                }
                else if (sender == this.btn_fb_dialect)
                {
                    l_textbox = this.tb_fb_dialect;
                    l_data_source = cls_statics.p_eigenschaften.p_liste_fb_dialect;
                }
                else if (sender == this.btn_fb_charset)
                {
                    l_textbox = this.tb_fb_charset;
                    l_data_source = cls_statics.p_eigenschaften.p_liste_fb_charset_string;
                }
                else if (sender == this.btn_fb_page_size)
                {
                    l_textbox = this.tb_fb_page_size;
                    // The page size list is built fresh on each click from the current ODS and
                    // Firebird version, so it follows the latest version pick.
                    l_data_source = cls_listen.p_f_liste_fb_page_size_erstellen(this.p_fb_ods_version, this.p_fb_db_version);
                }

                // A sender that is none of the five buttons leaves l_textbox null, and no list
                // opens.
                if (l_textbox != null)
                {
                    // The list is kept so the next click, a reset or closing the form can dispose
                    // it.
                    this.pr_uc_listbox = cls_frm_code.p_f_cob_btn_click_v2(l_textbox, l_data_source);
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }
        }

        /// <summary>
        /// A new server type sets client library, host and port for that type; the version stays.
        /// </summary>
        private void pr_v_tb_fb_server_typ_text_changed(object sender, EventArgs e)
        {
            FbServerType l_fb_server_typ = FbServerType.Embedded;
            int l_try = 0;

            // Skips writes done by the code itself, including those done by the version handler's
            // setup.
            if (this.pr_werte_werden_gesetzt)
            {
                return;
            }

            try
            {
                l_try++;
                // Text that does not parse, such as a half-typed name, does nothing; while
                // p_fb_server_typ is null any parsed type counts as a change, and re-picking the
                // current type does not run the setup again.
                if (Enum.TryParse(this.tb_fb_server_typ.Text, out l_fb_server_typ) && l_fb_server_typ != this.p_fb_server_typ)
                {
                    // Set before the setup so its writes to the version and other boxes do not
                    // re-enter this handler or the version handler.
                    this.pr_werte_werden_gesetzt = true;
                    frm_datenbank_anlegen_neu_code.p_v_server_typ_einstellen(this, l_fb_server_typ, this.p_fb_ods_version, this.p_fb_db_version);
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }

            // Cleared after the try whether or not an exception was caught, so later edits are
            // handled again; then OK is checked once.
            this.pr_werte_werden_gesetzt = false;
            this.pr_v_eingaben_pruefen();
        }

        /// <summary>
        /// A Firebird version picked from the list sets ODS version, client library and page
        /// size. Only the entries of p_dic_fb_ods_versionen are taken.
        /// </summary>
        private void pr_v_tb_fb_ods_version_text_changed(object sender, EventArgs e)
        {
            decimal? l_fb_ods_version = null;
            int l_try = 0;

            if (this.pr_werte_werden_gesetzt)
            {
                return;
            }

            try
            {
                l_try++;
                // Only an exact entry of the version list is taken (string comparison,
                // case-sensitive); typed partial text is ignored until it matches.
                if (this.p_dic_fb_ods_versionen != null && this.p_dic_fb_ods_versionen.ContainsValue(this.tb_fb_ods_version.Text))
                {
                    l_fb_ods_version = cls_code_fb_ods_version.p_f_string_zu_ods_version_decimal(this.tb_fb_ods_version.Text);
                    // A conversion that yields null, or the version already applied, leaves every
                    // box as it is.
                    if (l_fb_ods_version != null && l_fb_ods_version != this.p_fb_ods_version)
                    {
                        this.pr_werte_werden_gesetzt = true;
                        frm_datenbank_anlegen_neu_code.p_v_ods_version_client_library_einstellen(this, this.p_fb_server_typ, l_fb_ods_version, null);
                    }
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, $"{l_try}");
            }

            this.pr_werte_werden_gesetzt = false;
            this.pr_v_eingaben_pruefen();
        }

        private void pr_v_tb_zahl_text_changed(object sender, EventArgs e)
        {
            // sender is passed as TextBox; every sender wired to this handler is one of the
            // numeric boxes.
            cls_frm_code.p_v_tb_text_changed_int(sender as TextBox, false);
            this.pr_v_eingaben_pruefen();
        }

        private void pr_v_eingabe_geaendert(object sender, EventArgs e)
        {
            this.pr_v_eingaben_pruefen();
        }

        /// <summary>
        /// OK needs a database file or alias, a server type and a Firebird version.
        /// </summary>
        private void pr_v_eingaben_pruefen()
        {
            // Skipped while the code writes the boxes; the writer calls this method itself once it
            // has finished.
            if (this.pr_werte_werden_gesetzt)
            {
                return;
            }

            // Trim makes a file box of only spaces count as empty; example: file set, server type
            // Embedded, ODS version null gives OK disabled.
            this.btn_ok.Enabled = !string.IsNullOrEmpty(this.tb_fb_datei.Text.Trim()) &&
                                  this.p_fb_server_typ != null &&
                                  this.p_fb_ods_version != null;
        }
    }
}
