/*
 * Runs a login dialog in one of four modes (none, log in as, create user, delete user). The mode
 * decides which of the version list, role list, password box and the two checkboxes appear. A
 * caller first passes the database object and mode to p_f_initialisieren, then shows the form;
 * Load lays out the controls for that mode and disables OK. Every edit of name or password goes
 * through its property setter, which runs the field check and then decides again whether OK may be
 * enabled. Closing with OK in log-in-as mode writes name, password and role into the database
 * object's connection string builder, and Cancel skips that.
 */
using ns_bits_controls;
using ns_gartaria.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
public partial class frm_datenbank_anmeldung : Form
{
#region p_prp

    /// <summary>
    /// Internal accessors hand the two list controls and the two text boxes to other code in the
    /// assembly. Outside log-in-as mode this form copies nothing itself, so the entered name,
    /// password and version stay only in these controls.
    /// </summary>
    internal uc_cob_liste p_uc_cob_liste_version { get { return this.uc_cob_liste_version; } }
    internal uc_cob_liste p_uc_cob_liste_rolle { get { return uc_cob_liste_rolle; } }

    internal TextBox p_tb_name { get { return tb_name; } }
    internal TextBox p_tb_passwort { get { return tb_passwort; } }


    /// <summary>
    /// Cached name, kept in step with tb_name. The setter writes the value into the box and runs
    /// the field check for tb_name against p_fb_datenbank. It then caches the box's text as it
    /// stands after that check, not value, and finally decides again whether OK is enabled.
    /// </summary>
    private string pr_name
    {
        get
        {
            return (this.prp_name);
        }
        set
        {
            // Returns early if the box does not exist yet, for example before InitializeComponent
            // has run.
            if ((this.tb_name == null) == true) return;
            // Skips all work when the value has not changed, so repeated assignments do not repeat
            // the check.
            if (this.prp_name == value) return;

            this.tb_name.Text = value;

            this.pr_v_tb_text_changed(this.p_fb_datenbank, this.tb_name);
            this.prp_name = this.tb_name.Text;

            this.pr_f_pruefung_aller_angaben();
        }
    }
    private string prp_name = null;


    /// <summary>
    /// Same pattern as pr_name, applied to the password box: write the value, check tb_passwort,
    /// cache the box's text, then decide again on OK.
    /// </summary>
    private string pr_passwort
    {
        get
        {
            return (this.prp_passwort);
        }
        set
        {
            if ((this.tb_passwort == null) == true) return;
            if (this.prp_passwort == value) return;

            this.tb_passwort.Text = value;

            this.pr_v_tb_text_changed(this.p_fb_datenbank, this.tb_passwort);
            this.prp_passwort = this.tb_passwort.Text;

            this.pr_f_pruefung_aller_angaben();
        }
    }
    private string prp_passwort = null;


    /// <summary>
    /// Setting the cached role also reruns the OK check, although that check looks only at name and
    /// password.
    /// </summary>
    private string pr_fb_rolle
    {
        get
        {
            return (this.prp_fb_rolle);
        }
        set
        {
            this.prp_fb_rolle = value;

            this.pr_f_pruefung_aller_angaben();
        }
    }
    private string prp_fb_rolle = null;

    

    /// <summary>
    /// Title set by the caller before the form loads; Load prefers it over the program title.
    /// </summary>
    internal string p_frm_titel { get; set; } = null;

    /// <summary>
    /// Stays none until p_f_initialisieren sets it. Load reads it to choose which controls appear,
    /// so it must be set before the form loads.
    /// </summary>
    private pc_enum.frm_datenbank_anmeldung_modus pr_frm_datenbank_anmeldung_modus { get; set; } = pc_enum.frm_datenbank_anmeldung_modus.none;

    private bool pr_passwort_anzeigen { get; set; } = false;

    /// <summary>
    /// Mirrors the save checkbox through its CheckedChanged handler; pr_v_datenuebernahme branches
    /// on this flag.
    /// </summary>
    private bool pr_anwender_daten_speichern { get; set; } = false;

    internal cls_fb_datenbank p_fb_datenbank { get; set; } = null;

    /// <summary>
    /// Key-combination info window, kept so that closing this dialog can close it as well.
    /// </summary>
    private frm_info pr_frm_info_tastenkombinationen { get; set; } = null;

#endregion p_prp

#region public

    /// <summary>
    /// Registers the form in the global window list and wires all handlers, so they are in place
    /// before Load runs.
    /// </summary>
    public frm_datenbank_anmeldung()
    {
        cls_startwerte.p_v_default();

        this.DoubleBuffered = true;
        this.InitializeComponent();

        cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

        this.Load += new EventHandler(this.pr_v_frm_load);
        this.Shown += new EventHandler(this.pr_v_frm_shown);
        this.FormClosing += new FormClosingEventHandler(this.pr_v_frm_closing);
        this.FormClosed += new FormClosedEventHandler(this.pr_v_frm_closed);

        this.btn_ok.Click += new EventHandler(this.pr_v_btn_ok_click);
        this.btn_beenden.Click += new EventHandler(this.pr_v_btn_beenden_click);
        this.btn_tastenkombinationen.Click += new EventHandler(this.pr_v_btn_tastenkombinationen_click);

        this.tb_name.TextChanged += new EventHandler(this.pr_v_tb_name_text_changed);
        this.tb_passwort.TextChanged += new EventHandler(this.pr_v_tb_passwort_text_changed);
        this.tb_passwort.KeyUp += new KeyEventHandler(this.pr_v_tb_passwort_key_up);

        this.cb_passwort_anzeigen.CheckedChanged += new EventHandler(this.pr_v_cb_passwort_anzeigen_checked_changed);
        this.cb_anwender_daten_speichern.CheckedChanged += new EventHandler(this.pr_v_cb_anwender_daten_speichern_checked_changed);
    }

    /// <summary>
    /// Stores the database object and mode, sets Cancel as the default result and sets the icon. It
    /// returns true on success and false when the checks set the global stop flag. Only log-in-as
    /// mode requires a database object, because Load and the data transfer dereference it in that
    /// mode.
    /// </summary>
    internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, pc_enum.frm_datenbank_anmeldung_modus l_frm_datenbank_anmeldung_modus)
    {
        cls_startwerte.p_v_default();

        bool l_initialisiert = false;


        int l_fehler_cnt = 0;
        byte i = 0;
        byte isub = 0;
   

        l_initialisiert = false;

        // Loop that runs exactly once, so break can leave the checks early.
        for (i = 1; i == 1; ++i)
        {
            if (l_frm_datenbank_anmeldung_modus == pc_enum.frm_datenbank_anmeldung_modus.anmelden_als)
            {
                ++l_fehler_cnt;
                // A missing database in log-in-as mode raises the global stop flag; the counter
                // value appended to the text identifies which check failed.
                if (l_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehler_cnt);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) break;
        }
        i = 0;
        // On stop, returns false before anything on the form is changed.
        if (cls_statics.p_eigenschaften.p_stop == true) return (l_initialisiert);



        for (isub = 1; isub == 1; ++isub)
        {
            this.p_fb_datenbank = null;


            this.p_fb_datenbank = l_fb_datenbank;
            this.tb_name.Tag = this.p_fb_datenbank;
            this.tb_passwort.Tag = this.p_fb_datenbank;


            this.pr_frm_datenbank_anmeldung_modus = l_frm_datenbank_anmeldung_modus;


            // Cancel is the default, so closing by any route other than OK counts as a cancel and
            // skips the data transfer.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Icon = Resources.fBb_06_256x256_ico;


            l_initialisiert = true;
        }
        isub = 0;


        return (l_initialisiert);
    }

#endregion public

#region prv

    private void pr_v_frm_load(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        // Title precedence: with p_frm_titel "X" the title is "X". With it empty and a program
        // title "Y" the title is "Y". With both empty the designer text stays.
        if (string.IsNullOrEmpty(this.p_frm_titel) == false) this.Text = this.p_frm_titel;
        else if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel) == false) this.Text = cls_statics.p_eigenschaften.p_programm_titel;



        this.uc_cob_liste_version.p_schrift_farbe_textbox = cls_statics.p_color_blau;
        this.uc_cob_liste_version.p_schrift_farbe_liste = cls_statics.p_color_blau;

        this.uc_cob_liste_rolle.p_schrift_farbe_textbox = cls_statics.p_color_blau;
        this.uc_cob_liste_rolle.p_schrift_farbe_liste = cls_statics.p_color_blau;

        this.tb_name.ForeColor = cls_statics.p_color_blau;
        this.tb_passwort.ForeColor = cls_statics.p_color_blau;



        // None mode hides only the version and role rows; the password row and the checkboxes keep
        // the designer's visibility.
        if (this.pr_frm_datenbank_anmeldung_modus == pc_enum.frm_datenbank_anmeldung_modus.none)
        {
            this.uc_cob_liste_version.Visible = false;
            this.lbl_version.Visible = false;

            this.uc_cob_liste_rolle.Visible = false;
            this.lbl_rolle.Visible = false;
        }
        else if (this.pr_frm_datenbank_anmeldung_modus == pc_enum.frm_datenbank_anmeldung_modus.anmelden_als)
        {
            this.uc_cob_liste_version.Visible = false;
            this.lbl_version.Visible = false;

            this.uc_cob_liste_rolle.Visible = true;
            this.lbl_rolle.Visible = true;

            this.tb_passwort.Visible = true;
            this.lbl_passwort.Visible = true;

            this.cb_anwender_daten_speichern.Visible = true;
            this.lbl_anwender_daten_speichern.Visible = true;

            this.cb_passwort_anzeigen.Visible = true;
            this.lbl_passwort_anzeigen.Visible = true;


            this.uc_cob_liste_rolle.p_data_source = cls_statics.p_eigenschaften.p_liste_fb_rollen;
            // Preselects the first entry of the global role list.
            this.uc_cob_liste_rolle.p_textbox.Text = cls_statics.p_eigenschaften.p_liste_fb_rollen[0];


            // Setting Checked to false raises no CheckedChanged when the box is already unchecked,
            // so the mask is set directly here.
            this.tb_passwort.PasswordChar = '*';
            this.cb_passwort_anzeigen.Checked = false;



            // In the datenbank_anmelden_als program function, saving starts off and the login is
            // for this session only; in every other function it starts on. The choice is written
            // into the database object as well as the checkbox.
            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datenbank_anmelden_als)
            {
                this.cb_anwender_daten_speichern.Checked = false;
                this.p_fb_datenbank.p_fb_anwender_daten_speichern = false;
            }
            else
            {
                this.cb_anwender_daten_speichern.Checked = true;
                this.p_fb_datenbank.p_fb_anwender_daten_speichern = true;
            }
        }
        else if (this.pr_frm_datenbank_anmeldung_modus == pc_enum.frm_datenbank_anmeldung_modus.anwender_anlegen)
        {
            this.uc_cob_liste_version.Visible = true;
            this.lbl_version.Visible = true;

            this.uc_cob_liste_rolle.Visible = false;
            this.lbl_rolle.Visible = false;

            this.tb_passwort.Visible = true;
            this.lbl_passwort.Visible = true;

            this.cb_anwender_daten_speichern.Visible = false;
            this.lbl_anwender_daten_speichern.Visible = false;

            this.cb_passwort_anzeigen.Visible = true;
            this.lbl_passwort_anzeigen.Visible = true;


            this.uc_cob_liste_version.p_data_source = cls_statics.p_eigenschaften.p_liste_fb_versionen;
            if (this.p_fb_datenbank != null)
            {
                // Version text is derived from the database's ODS version through the converter.
                // It is set only when a database object was passed.
                this.uc_cob_liste_version.p_textbox.Text = cls_code_fb_ods_version.p_f_ods_version_zu_fb_ods_version(this.p_fb_datenbank.p_fb_ods_version);
            }


            this.tb_passwort.PasswordChar = '*';
            this.cb_passwort_anzeigen.Checked = false;
        }
        else if (this.pr_frm_datenbank_anmeldung_modus == pc_enum.frm_datenbank_anmeldung_modus.anwender_loeschen)
        {
            this.uc_cob_liste_version.Visible = true;
            this.lbl_version.Visible = true;

            this.uc_cob_liste_rolle.Visible = false;
            this.lbl_rolle.Visible = false;

            // Delete mode asks only for version and name. Because the password box is hidden, the
            // OK check skips it.
            this.tb_passwort.Visible = false;
            this.lbl_passwort.Visible = false;

            this.cb_anwender_daten_speichern.Visible = false;
            this.lbl_anwender_daten_speichern.Visible = false;

            this.cb_passwort_anzeigen.Visible = false;
            this.lbl_passwort_anzeigen.Visible = false;


            this.uc_cob_liste_version.p_data_source = cls_statics.p_eigenschaften.p_liste_fb_versionen;
            if (this.p_fb_datenbank != null)
            {
                this.uc_cob_liste_version.p_textbox.Text = cls_code_fb_ods_version.p_f_ods_version_zu_fb_ods_version(this.p_fb_datenbank.p_fb_ods_version);
            }


            this.tb_passwort.PasswordChar = '*';
            this.cb_passwort_anzeigen.Checked = false;
        }


        // OK always starts disabled; only a later name or password edit, through the setters, can
        // turn it on.
        this.btn_ok.Enabled = false;
    }

    private void pr_v_frm_shown(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        // Shrinks the form to its minimum size each time it is shown and puts the cursor in the
        // name box.
        this.Size = this.MinimumSize;
        this.tb_name.Focus();
    }

    private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
    {
        cls_startwerte.p_v_default();


        this.pr_v_frm_schliessen_aktionen();
    }

    private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
    {
    }

    private void pr_v_btn_ok_click(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        int l_fehler_cnt = 0;


        // The result is set before Close, so the closing handler sees OK and runs the data
        // transfer.
        this.DialogResult = System.Windows.Forms.DialogResult.OK;


        try
        {
            ++l_fehler_cnt;

            this.Close();
        }
        catch (Exception ex)
        {
            // Exceptions from Close, including those raised in the closing handlers, are reported
            // with the counter value instead of propagating.
            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_fehler_cnt));
        }
    }

    private void pr_v_btn_beenden_click(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        int l_fehler_cnt = 0;


        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;


        try
        {
            ++l_fehler_cnt;

            this.Close();
        }
        catch (Exception ex)
        {
            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_fehler_cnt));
        }
    }

    private void pr_v_btn_tastenkombinationen_click(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        // Moves focus off the shortcut button before the info window opens; the returned window is
        // kept for closing later.
        this.btn_beenden.Focus();
        this.pr_frm_info_tastenkombinationen = cls_msgbox.p_f_info_anzeigen(null, pc_enum.info_modus.tastenkombinationen, null);
    }

    private void pr_v_tb_name_text_changed(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        // Unsubscribing first stops the setter's write back to Text from re-entering this handler;
        // the handler is re-attached afterwards.
        this.tb_name.TextChanged -= new EventHandler(this.pr_v_tb_name_text_changed);

        this.pr_name = this.tb_name.Text;

        this.tb_name.TextChanged += new EventHandler(this.pr_v_tb_name_text_changed);
    }

    private void pr_v_tb_passwort_text_changed(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        this.tb_passwort.TextChanged -= new EventHandler(this.pr_v_tb_passwort_text_changed);

        this.pr_passwort = this.tb_passwort.Text;

        this.tb_passwort.TextChanged += new EventHandler(this.pr_v_tb_passwort_text_changed);
    }

    private void pr_v_tb_passwort_key_up(object sender, KeyEventArgs e)
    {
        cls_startwerte.p_v_default();


        // Enter in the password box only moves focus to OK; it does not click it.
        if (e.KeyCode == Keys.Enter) btn_ok.Focus();
    }

    private void pr_v_cb_passwort_anzeigen_checked_changed(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        this.pr_passwort_anzeigen = this.cb_passwort_anzeigen.Checked;


        if (this.cb_passwort_anzeigen.Checked == false)
        {
            this.tb_passwort.PasswordChar = '*';
        }
        else if (this.cb_passwort_anzeigen.Checked == true)
        {
            // A null character turns masking off, so the password shows as plain text.
            this.tb_passwort.PasswordChar = '\0';
        }
    }

    private void pr_v_cb_anwender_daten_speichern_checked_changed(object sender, EventArgs e)
    {
        cls_startwerte.p_v_default();


        this.pr_anwender_daten_speichern = this.cb_anwender_daten_speichern.Checked;
    }

    /// <summary>
    /// Runs the text check from cls_texte on the given box and passes the result, together with the
    /// database object, to cls_frm_code. Both boxes use the same check method.
    /// </summary>
    private void pr_v_tb_text_changed(cls_fb_datenbank l_fb_datenbank, object sender)
    {
        cls_startwerte.p_v_default();


        bool l_bereit = false;


        l_bereit = false;


        if (sender == this.tb_name)
        {
            l_bereit = cls_texte.p_f_pruefung_fb_name_io_textbox_text(sender, true);
            cls_frm_code.p_v_pruefung_textbox(l_fb_datenbank, this.tb_name, l_bereit);
        }
        else if (sender == this.tb_passwort)
        {
            l_bereit = cls_texte.p_f_pruefung_fb_name_io_textbox_text(sender, true);
            cls_frm_code.p_v_pruefung_textbox(l_fb_datenbank, this.tb_passwort, l_bereit);
        }
        else if (sender == this.uc_cob_liste_rolle)
        {
        }
    }

    private void pr_v_frm_schliessen_aktionen()
    {
        cls_startwerte.p_v_default();


        int l_fehler_cnt = 0;


        // Closes the info window if it is still open. A failure there is reported without stopping
        // this form from closing.
        if (this.pr_frm_info_tastenkombinationen != null)
        {
            if (this.pr_frm_info_tastenkombinationen.Visible == true)
            {
                try
                {
                    ++l_fehler_cnt;
                    this.pr_frm_info_tastenkombinationen.Close();
                }
                catch (Exception ex) { cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_fehler_cnt)); }
            }
        }
        // Only a result other than Cancel reaches the data transfer; Cancel only removes the form
        // from the window list.
        if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel) { cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this); return; }


        pr_v_datenuebernahme();
        cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
    }

    private void pr_v_datenuebernahme()
    {
        cls_startwerte.p_v_default();
        

        // Only log-in-as mode transfers values into the database object; other modes leave it
        // unchanged.
        if (this.pr_frm_datenbank_anmeldung_modus == pc_enum.frm_datenbank_anmeldung_modus.anmelden_als)
        {
            // With saving on, the typed name and password go straight into the connection string
            // builder.
            if (this.pr_anwender_daten_speichern == true)
            {
                this.p_fb_datenbank.p_fb_connection_string_builder.UserID = this.tb_name.Text;
                this.p_fb_datenbank.p_fb_connection_string_builder.Password = this.tb_passwort.Text;
            }
            // With saving off, the builder's current UserID and Password are first copied into
            // the backup fields (they stay in the ini file); the typed values then log in for
            // this session only.
            if (this.pr_anwender_daten_speichern == false)
            {
                this.p_fb_datenbank.p_fb_user_id_bck = this.p_fb_datenbank.p_fb_connection_string_builder.UserID;
                this.p_fb_datenbank.p_fb_password_bck = this.p_fb_datenbank.p_fb_connection_string_builder.Password;
                this.p_fb_datenbank.p_fb_connection_string_builder.UserID = this.tb_name.Text;
                this.p_fb_datenbank.p_fb_connection_string_builder.Password = this.tb_passwort.Text;
            }


            // The role and the save flag are always written; the builder is then filled through
            // p_f_connection_string_builder_befuellen.
            this.p_fb_datenbank.p_fb_connection_string_builder.Role = this.uc_cob_liste_rolle.p_textbox.Text;
            this.p_fb_datenbank.p_fb_anwender_daten_speichern = this.pr_anwender_daten_speichern;


            cls_code_fb_verbindung.p_f_connection_string_builder_befuellen(this.p_fb_datenbank);
        }
    }

    /// <summary>
    /// Enables OK only when every visible box among name and password holds text, and returns at
    /// the first empty one. Example: in delete mode the name "x" is enough, because the password is
    /// hidden. In log-in-as mode the same name with an empty password keeps OK off.
    /// </summary>
    private void pr_f_pruefung_aller_angaben()
    {
        cls_startwerte.p_v_default();


        string l_name = null;


        if (this.tb_name.Visible == true)
        {
            l_name = string.Empty;

            l_name = this.tb_name.Text;

            if (string.IsNullOrEmpty(l_name) == true)
            {
                this.btn_ok.Enabled = false;
                return;
            }
        }


        if (this.tb_passwort.Visible == true)
        {
            l_name = string.Empty;

            l_name = this.tb_passwort.Text;

            if (string.IsNullOrEmpty(l_name) == true)
            {
                this.btn_ok.Enabled = false;
                return;
            }
        }


        this.btn_ok.Enabled = true;
    }

#endregion prv
}
}
