/*
 * Implements a general message and input dialog. A caller constructs it, calls p_f_initialisieren,
 * sets the p_ properties and then shows it. During Load the form applies the title, fonts, visible
 * buttons, symbol, icon and focus from those properties. While the user types, the input box is
 * filtered according to the program-wide current function. Each button sets DialogResult before
 * closing. The form registers itself in the global window list while it exists, and it can open a
 * second instance of itself as an info box, which it closes when it closes itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal partial class frm_anfrage : Form
    {
        /// <summary>
        /// Holds the info box opened by btn_info so that pr_v_schliessen_aktionen can close it
        /// together with this form; it is null until the info button is clicked.
        /// </summary>
        frm_anfrage pr_frm_anfrage = null;
        private string prp_meldung = null;
        /// <summary>
        /// The message text shown in lbl_meldung. The backing field starts as null, so assigning
        /// null before any other value changes nothing.
        /// </summary>
        internal string p_meldung
        {
            get { return prp_meldung; }
            set
            {
                // Equal values are skipped, so repeated assignments do not reset the label text.
                if (this.lbl_meldung == null) { return; }
                if (this.prp_meldung == value) { return; }
                this.prp_meldung = value;
                this.lbl_meldung.Text = value;
            }
        }

        private string prp_eingabe = null;
        /// <summary>
        /// The input text. Unlike p_meldung, the setter has no equality check, so every assignment
        /// writes tb_eingabe.Text and raises TextChanged; pr_v_tb_eingabe_text_changed detaches
        /// itself before assigning to avoid re-entering.
        /// </summary>
        internal string p_eingabe
        {
            // The box's text: only the program functions with an input filter write what is typed back here.
            get { return this.tb_eingabe != null ? this.tb_eingabe.Text : prp_eingabe; }
            set
            {
                if (this.tb_eingabe == null) { return; }
                this.prp_eingabe = value;
                // Writing Text puts the caret to 0: it keeps its distance from the end instead, so
                // the next typed character lands behind the filtered text.
                var _rest = this.tb_eingabe.Text.Length - this.tb_eingabe.SelectionStart;
                this.tb_eingabe.Text = value;
                this.tb_eingabe.Select(Math.Max(0, this.tb_eingabe.Text.Length - _rest), 0);
                // Refresh repaints the box immediately, so the filtered text shows while the user
                // is still typing.
                this.tb_eingabe.Refresh();
            }
        }

        /// <summary>
        /// Both properties use pc_enum.button_modus: p_std_buttons chooses which buttons appear,
        /// and p_aktives_element chooses which control receives focus. With none, which is the
        /// default, no buttons are shown and no focus is set.
        /// </summary>
        internal pc_enum.button_modus p_std_buttons { get; set; } = pc_enum.button_modus.none;
        internal pc_enum.button_modus p_aktives_element { get; set; } = pc_enum.button_modus.none;
        internal Image p_symbol_bitmap { get; set; } = null;
        internal Icon p_symbol_icon { get; set; } = null;
        internal string p_frm_titel { get; set; } = null;
        /// <summary>
        /// Most of these flags are read only in pr_v_frm_load and pr_v_frm_shown, which both run
        /// during Load, so changing them after the form is shown has no effect; p_enter_ist_ok is
        /// read on each Enter key.
        /// </summary>
        internal bool p_controlbox_anzeigen { get; set; } = false;
        internal bool p_eingabe_anzeigen { get; set; } = false;
        internal bool p_eingabe_selektieren { get; set; } = false;
        internal bool p_enter_ist_ok { get; set; } = false;
        internal bool p_frm_weisser_hintergrund { get; set; } = false;
        internal bool p_icon_anzeigen { get; set; } = false;
        internal bool p_info_button_anzeigen { get; set; } = false;
        internal bool p_lbl_meldung_weisser_hintergrund { get; set; } = false;
        internal bool p_position_berechnen { get; set; } = false;
        internal bool p_symbol_anzeigen { get; set; } = false;
        internal bool p_true_type_font { get; set; } = false;
        internal bool p_autosize { get; set; } = false;
        /// <summary>
        /// Set only by p_f_initialisieren and read only by the column-renaming filter to limit name
        /// length; a non-null database takes precedence over the plain character count.
        /// </summary>
        private cls_fb_datenbank pr_fb_datenbank { get; set; } = null;
        private int pr_fb_namen_max_zeichen { get; set; } = 0;
        internal frm_anfrage()
        {
            cls_startwerte.p_v_default();
            this.DoubleBuffered = true;
            InitializeComponent();

            // The matching Remove is in pr_v_schliessen_aktionen, so every constructed dialog that
            // is later closed leaves the global list again.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            this.Load += new System.EventHandler(this.pr_v_frm_load);
            this.Shown += new System.EventHandler(this.pr_v_frm_shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_frm_closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.pr_v_frm_closed);
            this.Resize += new System.EventHandler(this.pr_v_frm_resize);
            this.btn_ja_ok.Click += new System.EventHandler(this.pr_v_btn_ok_click);
            this.btn_nein.Click += new System.EventHandler(this.pr_v_btn_nein_click);
            this.btn_beenden.Click += new System.EventHandler(this.pr_v_btn_beenden_click);
            this.btn_info.Click += new System.EventHandler(this.pr_v_btn_info_click);
            this.tb_eingabe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pr_v_tb_eingabe_key_up);
            this.tb_eingabe.TextChanged += new System.EventHandler(this.pr_v_tb_eingabe_text_changed);

            // Defaults to the MS Sans Serif font in pr_v_frm_load; callers set false to get
            // Consolas, as the info box does.
            this.p_true_type_font = true;
            this.pr_frm_anfrage = null;
        }
        /// <summary>
        /// The loop body runs exactly once, because _k starts equal to _i at 1 and is then
        /// incremented to 2. It stores the database and the maximum name length, makes Cancel the
        /// default result, assigns the application icon and returns true.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank, int l_fb_namen_max_zeichen)
        {
            cls_startwerte.p_v_default();
            bool _erg = false;
            byte _i = 0;
            byte _k = 0;

            _erg = false;
            _i = 1;
            _k = 1;

            while (_k == _i)
            {
                this.pr_fb_datenbank = null;
                this.pr_fb_datenbank = l_fb_datenbank;

                this.pr_fb_namen_max_zeichen = 0;
                this.pr_fb_namen_max_zeichen = l_fb_namen_max_zeichen;

                this.DoubleBuffered = true;

                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Icon = global::ns_gartaria.Properties.Resources.telviNex_06_256x256_ico;

                _erg = true;
                _k++;
            }

            _k = 0;

            return _erg;
        }
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            // The Shown-time setup is run here, inside Load, so buttons, icon, focus and sizing
            // are applied before the form first appears; the Shown event handler itself does
            // nothing.
            this.pr_v_frm_load();

            this.pr_v_frm_shown();
        }
        private void pr_v_frm_shown(object sender, EventArgs e)
        {

        }
        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            this.pr_v_schliessen_aktionen();
        }
        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {

        }
        /// <summary>
        /// Moving the caret to position 0 and calling ScrollToCaret scrolls the single-line box
        /// back to its first character after a resize. The saved selection is then restored, so the
        /// user keeps the marked text.
        /// </summary>
        private void pr_v_frm_resize(object sender, EventArgs e)
        {
            var _wert = 0;
            var _pos = 0;

            _wert = this.tb_eingabe.SelectionLength;
            _pos = this.tb_eingabe.SelectionStart;

            this.tb_eingabe.SelectionLength = 0;
            this.tb_eingabe.SelectionStart = 0;
            tb_eingabe.ScrollToCaret();
            tb_eingabe.SelectionStart = _pos;

            tb_eingabe.SelectionLength = _wert;
        }
        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            this.pr_ok_click();
            return;
        }
        private void pr_v_btn_nein_click(object sender, EventArgs e)
        {
            var _i = 0;

            // The result is set before Close so that a caller using ShowDialog reads No.
            this.DialogResult = System.Windows.Forms.DialogResult.No;

            try
            {
                _i = checked(_i + 1);

                this.Close();
            }
            catch (Exception _ex)
            {
                // _i shows how far the try block got and is passed to the error handler as
                // context; the same pattern is used in every Close wrapper here.
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }
        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            var _i = 0;

            // btn_beenden serves as both Beenden and Abbrechen, depending on p_std_buttons, and in
            // either case it returns Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            try
            {
                _i = checked(_i + 1);

                this.Close();
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }
        /// <summary>
        /// Opens a modeless info box built from a new frm_anfrage, showing pc_txt.sollelin_its_info
        /// with a single Ok button in Consolas. The reference is kept in pr_frm_anfrage so that
        /// closing this dialog closes the info box too. Each click replaces the stored reference
        /// with a new instance.
        /// </summary>
        private void pr_v_btn_info_click(object sender, EventArgs e)
        {
            bool _erfolgreich = false;
            var _cbox = 0;

            this.btn_beenden.Focus();

            this.pr_frm_anfrage = null;
            this.pr_frm_anfrage = new frm_anfrage();

            _erfolgreich = false;
            _erfolgreich = this.pr_frm_anfrage.p_f_initialisieren(null, 0);

            _cbox = checked(_cbox + 1);

            if (!_erfolgreich)
            {
                // A failed initialization sets the global stop flag through cls_stop; the next
                // line then returns if the flag is set for any reason, including one set elsewhere
                // before this click.
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{this}" + " - " + $"{_cbox}");
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this.pr_frm_anfrage);
                this.pr_frm_anfrage.Dispose();
                this.pr_frm_anfrage = null;
                return;
            }

            this.pr_frm_anfrage.p_aktives_element = pc_enum.button_modus.ok;
            this.pr_frm_anfrage.p_controlbox_anzeigen = false;
            this.pr_frm_anfrage.p_eingabe = string.Empty;
            this.pr_frm_anfrage.p_eingabe_anzeigen = false;
            this.pr_frm_anfrage.p_eingabe_selektieren = false;
            this.pr_frm_anfrage.p_enter_ist_ok = true;
            this.pr_frm_anfrage.p_frm_weisser_hintergrund = false;
            this.pr_frm_anfrage.p_icon_anzeigen = false;
            this.pr_frm_anfrage.p_info_button_anzeigen = false;
            this.pr_frm_anfrage.p_lbl_meldung_weisser_hintergrund = true;
            this.pr_frm_anfrage.p_meldung = pc_txt.sollelin_its_info;
            this.pr_frm_anfrage.p_position_berechnen = false;
            this.pr_frm_anfrage.p_std_buttons = pc_enum.button_modus.ok;
            this.pr_frm_anfrage.p_symbol_anzeigen = false;
            this.pr_frm_anfrage.p_symbol_bitmap = null;
            this.pr_frm_anfrage.p_symbol_icon = System.Drawing.SystemIcons.Information;
            this.pr_frm_anfrage.p_frm_titel = "GartaRia - Information";
            this.pr_frm_anfrage.p_true_type_font = false;
            this.pr_frm_anfrage.p_autosize = true;

            // CenterParent only takes effect with an owner, and Show here is called without one.
            this.pr_frm_anfrage.StartPosition = FormStartPosition.CenterParent;
            this.pr_frm_anfrage.Show();
        }
        /// <summary>
        /// Reacts on KeyUp, so the key has already been released. Focus moves to the OK button even
        /// when p_enter_ist_ok is false, which leaves the user one more press on that button to
        /// confirm.
        /// </summary>
        private void pr_v_tb_eingabe_key_up(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btn_ja_ok.Focus();

                if (this.p_enter_ist_ok)
                {
                    this.pr_ok_click();
                }
            }
        }
        /// <summary>
        /// Runs only while the input box holds text, since clearing it returns early. The current
        /// global program function selects a filter, and the filtered result is written back
        /// through p_eingabe with this handler detached, so the write does not call the filter
        /// again. For other program functions the text is left untouched.
        /// </summary>
        private void pr_v_tb_eingabe_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            string _wert = null;
            var _zahl = 0;
            var _fb_namen_max_laenge = 0;
            bool _erfolgreich = false;

            _wert = string.Empty;
            _wert = this.tb_eingabe.Text;
            if (string.IsNullOrEmpty(_wert)) { return; }


            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.spalte_umbenennen)
            {
                _fb_namen_max_laenge = 0;

                if (this.pr_fb_datenbank != null)
                {
                    // The maximum length comes from the database object if one was passed to
                    // p_f_initialisieren, otherwise from the positive character count; if neither
                    // is set, 0 is passed.
                    _fb_namen_max_laenge = this.pr_fb_datenbank.p_fb_namen_max_laenge;
                }
                else
                {
                    if (this.pr_fb_namen_max_zeichen > 0)
                    {
                        _fb_namen_max_laenge = this.pr_fb_namen_max_zeichen;
                    }
                }

                this.tb_eingabe.TextChanged -= new System.EventHandler(pr_v_tb_eingabe_text_changed);
                // This branch passes the text box itself as sender to cls_texte.p_f_fb_namen,
                // whereas the other branches pass the text.
                this.p_eingabe = cls_texte.p_f_fb_namen(sender, _fb_namen_max_laenge);
                this.tb_eingabe.TextChanged += new System.EventHandler(pr_v_tb_eingabe_text_changed);
            }
            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.spalte_reihenfolge_aendern)
            {
                this.tb_eingabe.TextChanged -= new System.EventHandler(pr_v_tb_eingabe_text_changed);
                this.p_eingabe = cls_texte.p_f_text_nur_zahlen(_wert, false);
                this.tb_eingabe.TextChanged += new System.EventHandler(pr_v_tb_eingabe_text_changed);
            }
            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datensatz_anlegen)
            {
                this.tb_eingabe.TextChanged -= new System.EventHandler(pr_v_tb_eingabe_text_changed);
                this.p_eingabe = cls_texte.p_f_text_nur_zahlen(_wert, false);
                this.tb_eingabe.TextChanged += new System.EventHandler(pr_v_tb_eingabe_text_changed);
            }
            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.dgv_spaltenbreite_einstellen)
            {
                this.tb_eingabe.TextChanged -= new System.EventHandler(pr_v_tb_eingabe_text_changed);

                _zahl = 0;
                _erfolgreich = false;
                // Parses the value and clamps it to at least 2. For example, "1" or "-5" becomes
                // "2", "40" stays "40", and "abc" or a number too large for int becomes an empty
                // string before the digit filter runs.
                _erfolgreich = int.TryParse(_wert, out _zahl);
                if (_erfolgreich == false) { _wert = string.Empty; }
                else if (_zahl < 2)
                {
                    _wert = "2";
                }

                this.p_eingabe = cls_texte.p_f_text_nur_zahlen(_wert, false);

                this.tb_eingabe.TextChanged += new System.EventHandler(pr_v_tb_eingabe_text_changed);
            }
            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.dgv_zeilenhoehen_einstellen)
            {
                this.tb_eingabe.TextChanged -= new System.EventHandler(pr_v_tb_eingabe_text_changed);

                _zahl = 0;
                _erfolgreich = false;
                // Uses the same clamp as the column width branch: the value becomes at least 2,
                // and text that does not parse as an int becomes empty.
                _erfolgreich = int.TryParse(_wert, out _zahl);
                if (_erfolgreich == false) { _wert = string.Empty; }
                else if (_zahl < 2)
                {
                    _wert = "2";
                }

                this.p_eingabe = cls_texte.p_f_text_nur_zahlen(_wert, false);

                this.tb_eingabe.TextChanged += new System.EventHandler(pr_v_tb_eingabe_text_changed);
            }
            else if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.generator_setzen)
            {
                this.tb_eingabe.TextChanged -= new System.EventHandler(pr_v_tb_eingabe_text_changed);
                this.p_eingabe = cls_texte.p_f_text_nur_zahlen(_wert, false);
                this.tb_eingabe.TextChanged += new System.EventHandler(pr_v_tb_eingabe_text_changed);
            }
        }
        /// <summary>
        /// Called from FormClosing. It closes a still-open info box, with any exception sent to the
        /// error handler, and then removes this form from the global window list.
        /// </summary>
        private void pr_v_schliessen_aktionen()
        {
            var _i = 0;

            if (this.pr_frm_anfrage != null)
            {
                try
                {
                    _i = checked(_i + 1);
                    this.pr_frm_anfrage.Close();
                }
                catch (Exception _ex)
                {
                    cls_try.p_f_err(_ex, true, true, false, $"{_i}");
                }
            }

            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }
        /// <summary>
        /// A non-empty p_frm_titel wins over the global program title; if both are empty, the
        /// designer text stays. With p_true_type_font set, MS Sans Serif is used, otherwise
        /// Consolas, for both the label and the input box.
        /// </summary>
        private void pr_v_frm_load()
        {
            if (!string.IsNullOrEmpty(this.p_frm_titel))
            {
                this.Text = this.p_frm_titel;
            }
            else
            {
                if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                {
                    this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                }
            }

            this.tb_eingabe.ForeColor = cls_statics.p_color_blau;

            if (!this.p_true_type_font)
            {
                lbl_meldung.Font = cls_statics.p_font_consolas_9;
                this.tb_eingabe.Font = cls_statics.p_font_consolas_9;
            }
            else
            {
                lbl_meldung.Font = cls_statics.p_font_ms_sans_serif_9;
                this.tb_eingabe.Font = cls_statics.p_font_ms_sans_serif_9;
            }
        }
        private void pr_v_frm_shown()
        {
            Size _bildschirm_groesse = new Size();

            // All three buttons are hidden first, so only the ones that p_std_buttons names become
            // visible; a mode not listed here leaves none of them shown.
            this.btn_ja_ok.Visible = false;
            this.btn_nein.Visible = false;
            this.btn_beenden.Visible = false;

            if (this.p_std_buttons == pc_enum.button_modus.ok)
            {
                this.btn_ja_ok.Visible = true;
                this.btn_ja_ok.Text = "Ok";
            }
            else if (this.p_std_buttons == pc_enum.button_modus.beenden)
            {
                this.btn_beenden.Visible = true;
                this.btn_beenden.Text = "Beenden";
            }
            else if (this.p_std_buttons == pc_enum.button_modus.ok_beenden)
            {
                this.btn_ja_ok.Visible = true;
                this.btn_ja_ok.Text = "Ok";

                this.btn_beenden.Visible = true;
                this.btn_beenden.Text = "Beenden";
            }
            else if (this.p_std_buttons == pc_enum.button_modus.ok_abbrechen)
            {
                this.btn_ja_ok.Visible = true;
                this.btn_ja_ok.Text = "Ok";

                this.btn_beenden.Visible = true;
                this.btn_beenden.Text = "Abbrechen";
            }
            else if (this.p_std_buttons == pc_enum.button_modus.ja)
            {
                this.btn_ja_ok.Visible = true;
                this.btn_ja_ok.Text = "Ja";
            }
            else if (this.p_std_buttons == pc_enum.button_modus.ja_nein)
            {
                this.btn_ja_ok.Visible = true;
                this.btn_ja_ok.Text = "Ja";

                this.btn_nein.Visible = true;
                this.btn_nein.Text = "Nein";
            }
            else if (this.p_std_buttons == pc_enum.button_modus.ja_nein_abbrechen)
            {
                this.btn_ja_ok.Visible = true;
                this.btn_ja_ok.Text = "Ja";

                this.btn_nein.Visible = true;
                this.btn_nein.Text = "Nein";

                this.btn_beenden.Visible = true;
                this.btn_beenden.Text = "Abbrechen";
            }

            
            // The symbol box stays visible only if pr_v_symbol_anzeigen also has an image to
            // assign; otherwise it shows an empty area.
            if (!this.p_symbol_anzeigen)
            {
                this.pbo_symbol.Visible = false;
            }
            else
            {
                this.pbo_symbol.Visible = true;
                this.pr_v_symbol_anzeigen();
            }


            // The form icon becomes p_symbol_icon only when p_icon_anzeigen is set and an icon is
            // present; every other case uses the application icon.
            if (this.p_icon_anzeigen)
            {
                if (this.p_symbol_icon == null)
                {
                    this.Icon = global::ns_gartaria.Properties.Resources.telviNex_06_256x256_ico;
                }
                else
                {
                    this.Icon = this.p_symbol_icon;
                }
            }
            else
            {
                this.Icon = global::ns_gartaria.Properties.Resources.telviNex_06_256x256_ico;
            }


            if (!this.p_controlbox_anzeigen) { this.ControlBox = false; } else { this.ControlBox = true; }
            if (!this.p_eingabe_anzeigen) { this.tb_eingabe.Visible = false; } else { this.tb_eingabe.Visible = true; }
            // The info button is only ever hidden here; when the flag is set it keeps its designer
            // visibility.
            if (!this.p_info_button_anzeigen) { this.btn_info.Visible = false; }
            // The button strip keeps the system control color, so with a white form the buttons
            // sit on a grey band.
            if (this.p_frm_weisser_hintergrund) { this.BackColor = Color.White; this.tlp_buttons.BackColor = SystemColors.Control; }
            if (this.p_lbl_meldung_weisser_hintergrund) { this.lbl_meldung.BackColor = Color.White; }


            if (this.p_aktives_element == pc_enum.button_modus.ok)
            {
                this.ActiveControl = this.btn_ja_ok;
            }
            else if (this.p_aktives_element == pc_enum.button_modus.ja)
            {
                this.ActiveControl = this.btn_ja_ok;
            }
            else if (this.p_aktives_element == pc_enum.button_modus.nein)
            {
                this.ActiveControl = this.btn_nein;
            }
            else if (this.p_aktives_element == pc_enum.button_modus.beenden)
            {
                this.ActiveControl = this.btn_beenden;
            }
            else if (this.p_aktives_element == pc_enum.button_modus.abbrechen)
            {
                this.ActiveControl = this.btn_beenden;
            }
            else if (this.p_aktives_element == pc_enum.button_modus.eingabe)
            {
                // Scrolls to the start before selecting the whole text, so long input opens at its
                // beginning with everything marked for replacement.
                this.tb_eingabe.SelectionLength = 0;
                this.tb_eingabe.SelectionStart = 0;
                this.tb_eingabe.ScrollToCaret(); 
                this.tb_eingabe.SelectionLength = this.tb_eingabe.Text.Length;
                this.ActiveControl = this.tb_eingabe;
            }


            // Without p_autosize, automatic sizing is turned off at its current size and the size
            // grip appears, so the user can resize by hand, which then triggers pr_v_frm_resize.
            if (!this.p_autosize)
            {
                _bildschirm_groesse = new Size();
                _bildschirm_groesse = this.Size;

                this.AutoSize = false;
                this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            }


            // Keeps the dialog above other windows, including the main window that opened it.
            TopMost = true;
        }
        /// <summary>
        /// Shared by the OK button and the Enter key in the input box; the result is set to OK
        /// before the form closes.
        /// </summary>
        private void pr_ok_click()
        {
            var _i = 0;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            try
            {
                _i = checked(_i + 1);

                this.Close();
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, $"{_i}");
            }
        }
        /// <summary>
        /// Prefers p_symbol_bitmap. If only an icon is given, it is converted with ToBitmap and
        /// stored in p_symbol_bitmap, so any later call reuses that bitmap. AutoSize lets the
        /// picture box take on the image size.
        /// </summary>
        private void pr_v_symbol_anzeigen()
        {
            if (!this.p_symbol_anzeigen) { return; }
            if (this.p_symbol_icon == null && this.p_symbol_bitmap == null) { return; }

            if (this.p_symbol_bitmap == null && this.p_symbol_icon != null)
            {
                this.p_symbol_bitmap = null;
                this.p_symbol_bitmap = this.p_symbol_icon.ToBitmap();
            }

            pbo_symbol.Image = this.p_symbol_bitmap;
            pbo_symbol.SizeMode = PictureBoxSizeMode.AutoSize;
        }

    }
}
