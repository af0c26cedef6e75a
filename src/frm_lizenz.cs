/*
 * Shows the computer code passed to the constructor, copies it to the clipboard and lets the user
 * store a licence code as a .liz file named after the program in the program folder. The
 * constructor wires the handlers and adds the form to the shared window list, which FormClosed
 * removes it from again. Load builds the message, fills the fields and derives minimum sizes from
 * measured text. The OK handler backs up an existing licence file to a _bck copy, deletes the
 * original, writes the new code and then deletes the backup, checking each step and stopping
 * through the shared p_stop flag; DialogResult becomes OK after the last step, while the cancel
 * paths and pr_v_fehler set Cancel.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ns_gartaria.Properties;

namespace ns_gartaria
{
    public partial class frm_lizenz
    {
        /// <summary>
        /// l_zur_lizenzanfrage is the computer code shown in tb_rechner_code and copied to the
        /// clipboard on Load; Clipboard.SetText rejects null or empty text, so callers need to pass
        /// a non-empty value.
        /// </summary>
        public frm_lizenz(string l_zur_lizenzanfrage)
        {
            cls_startwerte.p_v_default();

            // -- Neuzeichnen bei Vergrößerung vermeiden
            this.DoubleBuffered = true;

            InitializeComponent();

            // -- Frm in die Liste aller Fenster aufnehmen
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            // Event wiring uses controls created by InitializeComponent, so it has to stay after
            // that call.
            this.Load += new System.EventHandler(this.pr_v_form_load);
            this.Shown += new System.EventHandler(this.pr_v_form_shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.pr_v_form_closing);
            // FormClosed undoes the window-list registration made above, so every way of closing
            // the form also removes it from the list.
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.pr_v_form_closed);
            this.btn_abbrechen.Click += new System.EventHandler(this.pr_v_btn_abbrechen_click);
            this.btn_ok.Click += new System.EventHandler(this.pr_v_btn_ok_click);
            this.rtb_meldung.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.pr_v_rtb_meldung_link_clicked);

            // -- Properties
            pr_zur_lizenzanfrage = string.Empty;

            // -- Parameter
            pr_zur_lizenzanfrage = l_zur_lizenzanfrage;

            // -- Form-Eigenschaften
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = cls_statics.p_eigenschaften.p_programm_titel;

            // -- Eigenschaften
            this.DialogResult = DialogResult.None;

            // -- Icons
            this.Icon = Resources.fBb_06_256x256_ico;
        }

        #region form-events

        /// <summary>
        /// Runs once before the form is first shown; the fonts are assigned here before any
        /// measuring, because MeasureText below uses rtb_meldung.Font and tb_rechner_code.Font.
        /// </summary>
        private void pr_v_form_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            // -- Variable
            Size l_size = new Size();
            string l_meldung = null;
            int l_h = 0;

            // --
            // -- rtb_meldung
            // --
            this.rtb_meldung.DetectUrls = true;
            rtb_meldung.Font = cls_statics.p_font_ms_sans_serif_9;
            rtb_meldung.ForeColor = cls_statics.p_color_blau;

            this.tb_rechner_code.Font = cls_statics.p_font_ms_sans_serif_9;
            this.tb_rechner_code.ForeColor = cls_statics.p_color_blau;

            this.tb_lizenz_code.Font = cls_statics.p_font_ms_sans_serif_9;
            this.tb_lizenz_code.ForeColor = cls_statics.p_color_blau;

            // -- rtb_meldung
            l_meldung = string.Empty;

            l_meldung += "Es konnte keine Lizenz Datei oder keine gültige Lizenz gefunden werden!" + Environment.NewLine;

            l_meldung += "" + Environment.NewLine;

            l_meldung += "Senden Sie bitte diesen \"Rechner Code\" an den Softwarehersteller" + Environment.NewLine;
            l_meldung += "um einen gültigen Lizenz Code zu erhalten:" + Environment.NewLine;

            l_meldung += "" + Environment.NewLine;

            // With DetectUrls enabled this mailto line becomes a clickable link, handled by
            // pr_v_rtb_meldung_link_clicked.
            l_meldung += string.Format("mailto:{0}", "info@softwarevertrieb.example") + Environment.NewLine;

            l_meldung += "" + Environment.NewLine;

            l_meldung += "(Der \"Rechner Code\" wurde in die Zwischenablage kopiert)" + Environment.NewLine;

            l_meldung += Environment.NewLine;

            l_meldung += "Wenn Sie einen Lizenz Code haben, tragen Sie ihn bitte in" + Environment.NewLine;
            l_meldung += "das Feld \"Lizenz Code\" ein.";

            this.rtb_meldung.Text = l_meldung;

            // Selects six characters from the fixed offset 180 of the text just assigned and
            // paints them in the background colour so they do not show; because the offset is
            // fixed, changing any earlier line of the message moves which characters are hidden.
            rtb_meldung.Select(180, 6);
            rtb_meldung.SelectionColor = rtb_meldung.BackColor;

            // --
            // -- pr_zur_lizenzanfrage
            // --
            tb_rechner_code.Text = pr_zur_lizenzanfrage;

            // -- Rechner Code in die Zwischenablege übertragen
            Clipboard.SetText(pr_zur_lizenzanfrage);

            // --
            // -- frm_groesse
            // --

            // -- Mindesthöhe der Meldung, damit der Text vollständig angezeigt wird
            l_size = new Size();
            // The message's minimum height is its measured multi-line height plus one extra font
            // line and 2 pixels; its minimum width is the widest measured line.
            l_size = TextRenderer.MeasureText(l_meldung, rtb_meldung.Font);
            rtb_meldung.MinimumSize = new Size(l_size.Width, l_size.Height + rtb_meldung.Font.Height + 2);

            // -- Mindestbreite
            // -- Seiten-Breite = Breite des Rechner Codes
            l_size = new Size();
            // Measures the computer code on one line without wrapping, so the form's minimum width
            // below grows with the code length; a code measuring 300 pixels gives a minimum width
            // of 450.
            l_size = TextRenderer.MeasureText(pr_zur_lizenzanfrage, tb_rechner_code.Font, new Size(0, 0), TextFormatFlags.SingleLine | TextFormatFlags.TextBoxControl);

            // -- Mindesthoehe
            l_h = 0;
            // Sums the current heights of the four content rows and adds 100; with the designer
            // sizes 47, 43, 43 and 29 this gives 262.
            l_h += grb_meldung.Height;
            l_h += grb_rechner_code.Height;
            l_h += grb_lizenz_code.Height;
            l_h += tlp_buttons.Height;
            l_h += 100;

            // Replaces the designer minimum of 330 by 270 entirely, so either value can end up
            // smaller than it.
            this.MinimumSize = new Size(l_size.Width + 150, l_h);
        }

        private void pr_v_form_shown(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_frm_code.p_v_frm_in_den_vordergrund(this);
        }

        private void pr_v_form_closing(object sender, FormClosingEventArgs e)
        {
        }

        private void pr_v_form_closed(object sender, FormClosedEventArgs e)
        {
            // -- Frm aus der Liste entfernen
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);
        }

        #endregion form-events

        #region button-events

        /// <summary>
        /// DialogResult is set to Cancel before Close so a caller reading it sees Cancel; l_try is
        /// always 1 in the catch and is passed to cls_try as the step label.
        /// </summary>
        private void pr_v_btn_abbrechen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int l_try = 0;

            // -- Anzeige konfigurieren
            this.DialogResult = DialogResult.Cancel;

            // -- try
            try
            {
                l_try += 1;

                Close();
            }
            catch (Exception l_exc)
            {
                cls_try.p_f_err(l_exc, true, true, false, l_try.ToString());
            }
        }

        /// <summary>
        /// Every file step follows one pattern: call, show pr_v_fehler on failure, raise l_nr,
        /// store cls_stop.p_f_err's result in p_stop on failure, then return if p_stop is set. With
        /// an existing file the steps count 1 to 8 (copy, check copy, delete, check gone, write,
        /// check written, delete backup, check gone); without one only write and check run, as 1
        /// and 2.
        /// </summary>
        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            FileInfo l_fi_lirauspfad_akt = null;
            DialogResult l_dlgresult = DialogResult.None;
            string l_meldung = null;
            string l_lizenz_code = null;
            string l_aktuelle_lizenz_datei = null;
            string l_datei_quelle = null;
            string l_datei_ziel = null;
            bool l_ret = false;
            bool l_ret2 = false;
            bool l_lizenz_vorhanden = false;
            int l_nr = 0;
            int l_try = 0;

            // -- Lizenz Code lesen.
            l_lizenz_code = null;
            // tb_lizenz_code is multiline, so the text may contain line breaks and is written to
            // the file unchanged.
            l_lizenz_code = this.tb_lizenz_code.Text;

            // -- Wenn keine Daten eingetragen sind, raus hier.
            if (string.IsNullOrEmpty(l_lizenz_code))
            {
                // Reached only for null or empty text; whitespace-only text passes the check. The
                // form closes with Cancel and no file is touched.
                l_meldung = string.Empty;
                l_meldung += "Es wurde kein Lizenz Code eingegeben." + Environment.NewLine;
                l_meldung += "Die Lizenz Eingabe wird beendet.";

                l_dlgresult = DialogResult.None;
                l_dlgresult = cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung);

                // -- frm-Anzeigemodus definieren.
                this.DialogResult = DialogResult.Cancel;

                // -- try
                try
                {
                    l_try += 1;

                    // -- Frm schliessen lassen
                    Close();
                }
                catch (Exception l_exc)
                {
                    cls_try.p_f_err(l_exc, true, true, false, l_try.ToString());
                }
                return;
            }

            l_aktuelle_lizenz_datei = null;
            // The licence path is the program folder, a backslash, the program name and .liz.
            l_aktuelle_lizenz_datei += cls_statics.p_eigenschaften.p_programm_ordner;
            l_aktuelle_lizenz_datei += "\\";
            l_aktuelle_lizenz_datei += cls_statics.p_eigenschaften.p_programm_name;
            l_aktuelle_lizenz_datei += ".liz";

            l_fi_lirauspfad_akt = null;
            l_fi_lirauspfad_akt = new FileInfo(l_aktuelle_lizenz_datei);
            // Refresh loads the file state now, so Exists reflects the disk at this moment.
            l_fi_lirauspfad_akt.Refresh();

            l_lizenz_vorhanden = false;
            l_lizenz_vorhanden = l_fi_lirauspfad_akt.Exists;

            // -- [neue Lizenz suchen, Start] ----------------------------

            // --
            // -- Wenn es bereits eine Lizenz Datei gibt, überschreiben?
            // --
            if (l_lizenz_vorhanden)
            {
                l_meldung = string.Empty;
                l_meldung += "Es gibt bereits eine Lizenz Datei." + Environment.NewLine;
                l_meldung += "Soll diese Datei überschrieben werden?";

                l_dlgresult = DialogResult.None;
                l_dlgresult = cls_msgbox.p_f_frm_msgbox_question_ja_nein(l_meldung);

                // Any result other than OK leaves the existing file untouched and closes the
                // dialog with Cancel.
                if (l_dlgresult != DialogResult.OK)
                {
                    // -- frm-Anzeigemodus definieren.
                    this.DialogResult = DialogResult.Cancel;

                    // -- try
                    try
                    {
                        l_try += 1;

                        // -- Frm schliessen lassen
                        Close();
                    }
                    catch (Exception l_exc)
                    {
                        cls_try.p_f_err(l_exc, true, true, false, l_try.ToString());
                    }
                    return;
                }
            }

            // --
            // -- Wenn es bereits eine Lizenz Datei gibt, diese bak und umbenennen
            // --
            if (l_lizenz_vorhanden)
            {
                // -- Dateipfad des backups / ziel
                l_datei_ziel = null;
                // Strips the .liz ending and appends _bck.liz, so name.liz is backed up as
                // name_bck.liz in the same folder.
                l_datei_ziel += l_aktuelle_lizenz_datei.Substring(0, l_aktuelle_lizenz_datei.Length - ".liz".Length);
                l_datei_ziel += "_bck";
                l_datei_ziel += ".liz";

                // -- Bestehende Lizenz Datei bak
                l_ret2 = false;
                // The backup is made before the original is deleted, so a failure in a later step
                // still leaves a copy in the folder.
                l_ret2 = cls_dateisystem.p_f_datei_kopieren(l_aktuelle_lizenz_datei, l_datei_ziel, false, string.Empty);
                if (!l_ret2)
                {
                    // pr_v_fehler runs before l_nr is raised, so the user sees the generic message
                    // before cls_stop.p_f_err is called with the step number, here 1.
                    pr_v_fehler();
                }

                l_nr += 1;
                if (!l_ret2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
                }
                // p_stop is shared state and is checked even when this step succeeded, so a flag
                // already set elsewhere also ends the handler here.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return;
                }

                // -- prüfen, ob die bestehende Lizenz Datei bak vorhanden ist.
                l_ret = false;
                l_ret = cls_dateisystem.p_f_datei_existiert(l_datei_ziel);
                if (!l_ret)
                {
                    pr_v_fehler();
                }

                l_nr += 1;
                if (!l_ret)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return;
                }

                // -- Ursprüngliche Lizenz Datei löschen
                l_ret2 = false;
                // The original is deleted only after the backup has been confirmed to exist.
                l_ret2 = cls_dateisystem.p_f_datei_loeschen(l_aktuelle_lizenz_datei, false);
                if (!l_ret2)
                {
                    pr_v_fehler();
                }

                l_nr += 1;
                if (!l_ret2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return;
                }

                // -- ursprüngliche Lizenz Datei
                l_ret = false;
                // Here success means the file is gone, so the test is inverted compared with the
                // checks before.
                l_ret = cls_dateisystem.p_f_datei_existiert(l_aktuelle_lizenz_datei);
                if (l_ret)
                {
                    pr_v_fehler();
                }

                l_nr += 1;
                if (l_ret)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return;
                }
            }

            // -- Neuschappen
            l_ret2 = false;
            // Writes the code as UTF-8 to the original path, which is free at this point because
            // any earlier file was deleted above.
            l_ret2 = cls_datei.p_f_datei_schreiben(l_aktuelle_lizenz_datei, l_lizenz_code, Encoding.UTF8);
            if (!l_ret2)
            {
                pr_v_fehler();
            }

            l_nr += 1;
            if (!l_ret2)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return;
            }

            // -- Neuschappen prüfen
            l_ret = false;
            l_ret = cls_dateisystem.p_f_datei_existiert(l_aktuelle_lizenz_datei);
            if (!l_ret)
            {
                pr_v_fehler();
            }

            l_nr += 1;
            if (!l_ret)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return;
            }

            // --
            // -- Wenn es bereits eine Lizenz Datei gab, deren bak loeschen
            // --
            if (l_lizenz_vorhanden)
            {
                // -- Löschen
                l_ret2 = false;
                // The backup is removed only after the new file has been confirmed; if the handler
                // returned earlier, the _bck.liz file stays in the folder.
                l_ret2 = cls_dateisystem.p_f_datei_loeschen(l_datei_ziel, false);
                if (!l_ret2)
                {
                    pr_v_fehler();
                }

                l_nr += 1;
                if (!l_ret2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return;
                }

                // -- Prüfen, ob bak Datei gelöscht wurde
                l_ret = false;
                l_ret = cls_dateisystem.p_f_datei_existiert(l_datei_ziel);
                if (l_ret)
                {
                    pr_v_fehler();
                }

                l_nr += 1;
                if (l_ret)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_nr.ToString());
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return;
                }
            }

            // Reached after all steps passed, or after failures for which p_stop stayed false.
            l_meldung = string.Empty;
            l_meldung += "Die Lizenz Datei wurde erfolgreich angelegt." + Environment.NewLine;
            l_meldung += "Das Programm wird jetzt beendet." + Environment.NewLine;
            l_meldung += "Bitte starten Sie das Programm anschliessend erneut.";

            l_dlgresult = DialogResult.None;
            l_dlgresult = cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung);

            // -- frm-Anzeigemodus definieren.
            this.DialogResult = DialogResult.OK;

            // -- try
            try
            {
                l_try += 1;

                // -- Frm schliessen lassen
                Close();
            }
            catch (Exception l_exc)
            {
                cls_try.p_f_err(l_exc, true, true, false, l_try.ToString());
            }
        }

        /// <summary>
        /// e.LinkText is handed to Process.Start, which lets the shell open the mailto link with
        /// the default mail handler.
        /// </summary>
        private void pr_v_rtb_meldung_link_clicked(object sender, LinkClickedEventArgs e)
        {
            cls_startwerte.p_v_default();

            // -- Verweis-Link im gewünschten Webbrowser öffnen.
            System.Diagnostics.Process.Start(e.LinkText);
        }

        #endregion button-events

        #region Funktionen ------------------------

        /// <summary>
        /// Shows a fixed error message and sets DialogResult to Cancel, but neither closes the form
        /// nor touches p_stop; whether the OK handler stops depends on the result of
        /// cls_stop.p_f_err that follows.
        /// </summary>
        private void pr_v_fehler()
        {
            cls_startwerte.p_v_default();

            // -- Variable
            string l_meldung = null;

            // -- Statt wie üblich "f_err()" aufzurufen, ...
            // -- hier mit einer Nachricht und ohne Stop-Property
            l_meldung = string.Empty;
            l_meldung += "Beim Anlegen der Lizenz Datei ist ein Fehler aufgetreten." + Environment.NewLine;
            l_meldung += "Das Programm wird beendet.";

            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung);

            // -- frm-Anzeigemodus definieren.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion Funktionen ------------------------
    }
}
