/*
 * Edits one Firebird column definition held in a cls_fb_spalte object and applies it to the
 * database. p_f_initialisieren must run before the form is shown: it stores the table and the
 * create-or-alter mode, and it builds the data type list that Load and the list buttons rely on.
 * Load fills the controls from the column object, validates them and enables only the inputs that
 * fit the data type; in alter mode it first keeps a copy of the column. Each control change goes
 * through a handler into a mirroring property, which normalises the text and revalidates, so OK is
 * enabled only when the required fields are filled. OK copies the controls back into the column
 * object and runs create or alter; closing deregisters the window and closes any open lists and
 * info windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Drawing;
namespace ns_gartaria
{
    partial class frm_spalte : Form
    {
        #region " form code "
        /// <summary>
        /// Applies the dialog. The controls are copied into p_fb_spalte, then the column is created
        /// or altered through cls_menue_code, depending on the mode stored by p_f_initialisieren.
        /// In alter mode the backup taken at Load is passed as well, so the alter code gets both
        /// the old and the new definition. If the call fails, or the shared stop flag is already
        /// set, the method returns and the dialog stays open with its DialogResult still Cancel.
        /// </summary>
        private void pr_v_btn_ok_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            bool l_bo_erg = false;
            int l_int_try = 0;
            int l_int_i = 0;

            // This must come first, because the create and alter calls read p_fb_spalte and not
            // the controls.
            pr_v_daten_aus_der_form_in_die_fb_spalte_uebernehmen();

            l_bo_erg = false;

            if (pr_programm_funktion == pc_enum.programm_funktion.spalte_anlegen)
            {
                l_bo_erg = cls_menue_code.p_f_fb_spalte_anlegen_ausfuehren(pr_fb_tabelle_basis, p_fb_spalte);
            }
            else if (pr_programm_funktion == pc_enum.programm_funktion.spalte_aendern)
            {
                l_bo_erg = cls_menue_code.p_f_fb_spalte_aendern_ausfuehren(pr_fb_tabelle_basis, p_fb_spalte, p_fb_spalte_bck);
            }

            // The counter only marks which check raised the error, and it is passed into the error
            // text as "form - 1".
            l_int_try = checked(l_int_try + 1);
            if (!l_bo_erg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_int_try);
            }
            // The flag is shared through cls_statics. A true value left by an earlier step also
            // stops here, and then the dialog is neither confirmed nor closed.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return;
            }

            // DialogResult is set before Close so that the caller of ShowDialog receives OK.
            // Without this line the Cancel set in the constructor would be reported.
            this.DialogResult = DialogResult.OK;

            try
            {
                // The step counter tells the error handler where the exception came from. Here it
                // is always 1.
                l_int_i = checked(l_int_i + 1);

                this.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_int_i));
            }
        }


        /// <summary>
        /// Cancels the dialog without touching the database. Any edits stay only in p_fb_spalte and
        /// in the controls.
        /// </summary>
        private void pr_v_btn_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            int l_int_i = 0;

            this.DialogResult = DialogResult.Cancel;
            try
            {
                l_int_i = checked(l_int_i + 1);
                this.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_int_i));
            }
        }

        /// <summary>
        /// Toggles the expanded view. The property setter switches group visibility and the button
        /// text. The size is recomputed only afterwards, because pr_v_groesse_einstellen measures
        /// which groups are visible.
        /// </summary>
        private void pr_v_btn_aufklappen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            if (!pr_aufgeklappt_komplett)
            {
                pr_aufgeklappt_komplett = true;
            }
            else
            {
                pr_aufgeklappt_komplett = false;
            }

            pr_v_groesse_einstellen();
        }

        /// <summary>
        /// Focus moves to the cancel button before the info window opens. The returned window is
        /// kept in pr_frm_info so that closing this dialog can also close it.
        /// </summary>
        private void pr_v_btn_info_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            btn_beenden.Focus();

            pr_frm_info = cls_msgbox.p_f_info_anzeigen(pr_fb_tabelle_basis.p_fb_datenbank,
                                                       pc_enum.info_modus.daten_typen);
        }

        /// <summary>
        /// Opens the key combination info without a database. The window is kept so that
        /// pr_v_frm_schliessen_aktionen can close it.
        /// </summary>
        private void pr_v_btn_tastenkombinationen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            btn_beenden.Focus();

            pr_frm_info_tastenkombinationen = cls_msgbox.p_f_info_anzeigen(null,
                                                                            pc_enum.info_modus.tastenkombinationen);
        }

        /// <summary>
        /// Only shows a notice. Load disables and hides this button anyway.
        /// </summary>
        private void pr_v_btn_testen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_msgbox.p_f_frm_msgbox_information_ok("Zur Zeit noch ohne Funktion.", true);
        }

        /// <summary>
        /// All text and check handlers follow this pattern: the handler is detached, the value goes
        /// into the mirroring property, and the handler is attached again. The property setter
        /// writes normalised text back into the same control, and with the handler attached that
        /// write would raise the event again and re-enter here.
        /// </summary>
        private void pr_v_tb_fb_spalte_name_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_spalte_name.TextChanged -= new System.EventHandler(this.pr_v_tb_fb_spalte_name_text_changed);
            pr_fb_spalte_name = tb_fb_spalte_name.Text;
            tb_fb_spalte_name.TextChanged += new System.EventHandler(this.pr_v_tb_fb_spalte_name_text_changed);
        }

        private void pr_v_tb_reihenfolge_nr_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_column_ordinal.TextChanged -= new System.EventHandler(this.pr_v_tb_reihenfolge_nr_text_changed);
            pr_fb_column_ordinal = tb_fb_column_ordinal.Text;
            tb_fb_column_ordinal.TextChanged += new System.EventHandler(this.pr_v_tb_reihenfolge_nr_text_changed);
            tb_fb_column_ordinal.Focus();
        }

        /// <summary>
        /// Runs after the data type property has parsed the text into pr_FbDbType. When the parsed
        /// type differs from the column's current type, the column object is rebuilt from the
        /// standard values of the new type and the whole form is refilled. For example, VarChar to
        /// Decimal keeps the name and ordinal, resets size and default, and enables precision and
        /// scale.
        /// </summary>
        private void pr_v_tb_fb_daten_typ_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_daten_typ.TextChanged -= pr_v_tb_fb_daten_typ_text_changed;
            pr_fb_daten_typ = tb_fb_daten_typ.Text;
            tb_fb_daten_typ.TextChanged += pr_v_tb_fb_daten_typ_text_changed;

            if (pr_FbDbType != p_fb_spalte.p_FbDbType)
            {
                pr_v_fb_spalte_daten_typ_einstellen(pr_FbDbType);

                pr_v_form_nach_fb_daten_typ_einstellen_aktualisieren();
            }

            tb_fb_daten_typ.Focus();
        }

        private void pr_v_tb_fb_provider_type_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_provider_type.TextChanged -= new System.EventHandler(this.pr_v_tb_fb_provider_type_text_changed);
            pr_fb_provider_type = tb_fb_provider_type.Text;
            tb_fb_provider_type.TextChanged += new System.EventHandler(this.pr_v_tb_fb_provider_type_text_changed);
            tb_fb_provider_type.Focus();
        }

        /// <summary>
        /// Size changes are range-checked only in alter mode, where p_fb_spalte_bck holds the size
        /// the column has now. In create mode there is nothing to compare against.
        /// </summary>
        private void pr_v_tb_column_size_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_column_size.TextChanged -= pr_v_tb_column_size_text_changed;
            pr_fb_column_size = tb_fb_column_size.Text;
            tb_fb_column_size.TextChanged += new EventHandler(pr_v_tb_column_size_text_changed);


            if (pr_programm_funktion == pc_enum.programm_funktion.spalte_aendern)
            {
                pr_v_fb_column_size_pruefen();
            }

            tb_fb_column_size.Focus();
        }

        private void pr_v_tb_fb_numeric_precision_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_numeric_precision.TextChanged -= new System.EventHandler(this.pr_v_tb_fb_numeric_precision_text_changed);
            pr_fb_numeric_precision = tb_fb_numeric_precision.Text;
            tb_fb_numeric_precision.TextChanged += new System.EventHandler(this.pr_v_tb_fb_numeric_precision_text_changed);
            tb_fb_numeric_precision.Focus();
        }

        private void pr_v_tb_fb_numeric_scale_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_numeric_scale.TextChanged -= new System.EventHandler(this.pr_v_tb_fb_numeric_scale_text_changed);
            pr_fb_numeric_scale = tb_fb_numeric_scale.Text;
            tb_fb_numeric_scale.TextChanged += new System.EventHandler(this.pr_v_tb_fb_numeric_scale_text_changed);
            tb_fb_numeric_scale.Focus();
        }

        private void pr_v_cb_fb_is_long_check_state_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cb_fb_is_long.CheckedChanged -= new System.EventHandler(this.pr_v_cb_fb_is_long_check_state_changed);
            pr_fb_is_long = cb_fb_is_long.Checked;
            cb_fb_is_long.CheckedChanged += new System.EventHandler(this.pr_v_cb_fb_is_long_check_state_changed);
            cb_fb_is_long.Focus();
        }

        /// <summary>
        /// When the column becomes NOT NULL and the default box is empty, the box is filled with
        /// the column's default value. Because the box is written here, its own handler runs and
        /// stores the value in pr_fb_default_wert.
        /// </summary>
        private void pr_v_cb_fb_allow_dbnull_check_state_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cb_fb_allow_dbnull.CheckedChanged -= new System.EventHandler(this.pr_v_cb_fb_allow_dbnull_check_state_changed);
            pr_fb_allow_dbnull = cb_fb_allow_dbnull.Checked;
            cb_fb_allow_dbnull.CheckedChanged += new System.EventHandler(this.pr_v_cb_fb_allow_dbnull_check_state_changed);

            if (!pr_fb_allow_dbnull)
            {
                if (string.IsNullOrEmpty(tb_fb_default_wert.Text))
                {
                    tb_fb_default_wert.Text = Convert.ToString(p_fb_spalte.p_DefaultValue);
                }
            }

            cb_fb_allow_dbnull.Focus();
        }

        private void pr_v_tb_default_wert_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_default_wert.TextChanged -= new System.EventHandler(this.pr_v_tb_default_wert_text_changed);
            pr_fb_default_wert = tb_fb_default_wert.Text;
            tb_fb_default_wert.TextChanged += new System.EventHandler(this.pr_v_tb_default_wert_text_changed);
            tb_fb_default_wert.Focus();
        }

        private void pr_v_cb_fb_is_read_only_check_state_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cb_fb_is_read_only.CheckedChanged -= new System.EventHandler(this.pr_v_cb_fb_is_read_only_check_state_changed);
            pr_fb_is_read_only = cb_fb_is_read_only.Checked;
            cb_fb_is_read_only.CheckedChanged += new System.EventHandler(this.pr_v_cb_fb_is_read_only_check_state_changed);
            cb_fb_is_read_only.Focus();
        }

        private void pr_v_cb_fb_is_unique_check_state_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cb_fb_is_unique.CheckedChanged -= new System.EventHandler(this.pr_v_cb_fb_is_unique_check_state_changed);
            pr_fb_is_unique = cb_fb_is_unique.Checked;
            cb_fb_is_unique.CheckedChanged += new System.EventHandler(this.pr_v_cb_fb_is_unique_check_state_changed);
            cb_fb_is_unique.Focus();
        }

        private void pr_v_cb_fb_is_key_check_state_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cb_fb_is_key.CheckedChanged -= new System.EventHandler(this.pr_v_cb_fb_is_key_check_state_changed);
            pr_fb_is_key = cb_fb_is_key.Checked;
            cb_fb_is_key.CheckedChanged += new System.EventHandler(this.pr_v_cb_fb_is_key_check_state_changed);
            cb_fb_is_key.Focus();
        }


        private void pr_v_tb_fb_blob_charset_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_blob_charset.TextChanged -= new System.EventHandler(this.pr_v_tb_fb_blob_charset_text_changed);
            pr_fb_blob_charset = tb_fb_blob_charset.Text;
            tb_fb_blob_charset.TextChanged += new System.EventHandler(this.pr_v_tb_fb_blob_charset_text_changed);
            tb_fb_blob_charset.Focus();
        }

        private void pr_v_tb_blob_segment_size_text_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_blob_segment_size.TextChanged -= new System.EventHandler(this.pr_v_tb_blob_segment_size_text_changed);
            pr_fb_blob_segment_size = tb_fb_blob_segment_size.Text;
            tb_fb_blob_segment_size.TextChanged += new System.EventHandler(this.pr_v_tb_blob_segment_size_text_changed);
            tb_fb_blob_segment_size.Focus();
        }

        /// <summary>
        /// The radio handlers store the new checked state without moving the focus.
        /// pr_fb_blob_sub_type sets both radios, so switching one raises this handler for each of
        /// them.
        /// </summary>
        private void pr_v_rb_blob_subtype_binary_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            rb_fb_blob_subtype_binary.CheckedChanged -= new EventHandler(pr_v_rb_blob_subtype_binary_checked_changed);
            pr_fb_blob_subtype_binary = rb_fb_blob_subtype_binary.Checked;
            rb_fb_blob_subtype_binary.CheckedChanged += new EventHandler(pr_v_rb_blob_subtype_binary_checked_changed);
        }

        private void pr_v_rb_blob_subtype_text_checked_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            rb_fb_blob_subtype_text.CheckedChanged -= new EventHandler(pr_v_rb_blob_subtype_text_checked_changed);
            pr_fb_blob_subtype_text = rb_fb_blob_subtype_text.Checked;
            rb_fb_blob_subtype_text.CheckedChanged += new EventHandler(pr_v_rb_blob_subtype_text_checked_changed);
        }

        /// <summary>
        /// The data type button opens or closes the embedded list. A missing or hidden list is
        /// (re)opened; a visible one is closed and its reference dropped, so the next click opens a
        /// fresh one.
        /// </summary>
        private void pr_v_cob_btn_click_uc(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            if (p_uc_listbox == null)
            {
                pr_v_uc_listbox_oeffnen(sender);
            }
            else
            {
                if (!p_uc_listbox.Visible)
                {
                    pr_v_uc_listbox_oeffnen(sender);
                }
                else
                {
                    p_uc_listbox.p_v_schliessen();
                    p_uc_listbox = null;
                }
            }
        }

        /// <summary>
        /// Same toggle for the charset list window. After p_v_schliessen the reference is kept, but
        /// pr_v_uc_listbox_oeffnen disposes it before it opens a new list.
        /// </summary>
        private void pr_v_cob_btn_click_frm(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            if (p_frm_listbox == null)
            {
                pr_v_uc_listbox_oeffnen(sender);
            }
            else
            {
                if (!p_frm_listbox.Visible)
                {
                    pr_v_uc_listbox_oeffnen(sender);
                }
                else
                {
                    p_frm_listbox.p_v_schliessen();
                }
            }
        }

        /// <summary>
        /// Picking an entry in a list closes that list through cls_frm_code. The sender identifies
        /// which list.
        /// </summary>
        private void pr_v_lb_selected_value_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_frm_code.p_v_listbox_schliessen(sender);
        }

        /// <summary>
        /// PageDown on a list-backed textbox opens its list, just as its button does. Keys.Next has
        /// the same value as Keys.PageDown, so both tests match the same key.
        /// </summary>
        private void pr_v_tb_key_up(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();

            if ((e.KeyCode == Keys.PageDown) || (e.KeyCode == Keys.Next))
            {
                pr_v_uc_listbox_oeffnen(sender);
            }
        }

        /// <summary>
        /// Placeholder handler for the read-only extended fields and flags. Their changes are not
        /// mirrored back into properties.
        /// </summary>
        private void pr_v_dummy(object sender, EventArgs e)
        {
        }
        #endregion

        #region " spalte "
        /// <summary>
        /// The working column object. pr_v_fb_spalte_daten_typ_einstellen replaces it with a new
        /// instance whenever the data type changes, so a reference taken earlier may no longer be
        /// the one the form edits.
        /// </summary>
        private cls_fb_spalte pr_fb_spalte = null;
        internal cls_fb_spalte p_fb_spalte
        {
            get { return pr_fb_spalte; }
            set { pr_fb_spalte = value; }
        }

        /// <summary>
        /// Copy of the column as it was when the dialog opened in alter mode. It is the lower bound
        /// for the size check and is passed to the alter call beside the edited column.
        /// </summary>
        internal cls_fb_spalte p_fb_spalte_bck { get; set; } = null;
        #endregion

        #region " Load "
        /// <summary>
        /// Prepares the form once, when it is first shown. The title comes from p_frm_titel or else
        /// from the program title. Both optional groups are collapsed, the unsupported flags are
        /// greyed out, and the column is set up for the mode. Finally the saved position is
        /// restored and the form is registered with its database.
        /// </summary>
        private void pr_v_frm_load(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int l_int_int_try = 0;
            byte l_byt_int_do_i = 0;
            byte l_byt_int_do_until = 0;

            l_byt_int_do_i = 1;
            l_byt_int_do_until = 1;
            // A loop used as a breakable block: i and until both start at 1, the body runs, and
            // the increment makes until 2, which ends the loop. A break jumps straight to the
            // position and registration code below.
            for (; l_byt_int_do_until == l_byt_int_do_i; l_byt_int_do_until = checked((byte)(l_byt_int_do_until + 1u)))
            {
                if (!string.IsNullOrEmpty(p_frm_titel))
                {
                    this.Text = p_frm_titel;
                }
                else
                {
                    if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                    {
                        this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                    }
                }

                tb_meldung.ForeColor = cls_statics.p_color_blau;
                tb_fb_spalte_name.Tag = pr_fb_tabelle_basis.p_fb_datenbank;

                // ********************
                pr_startgroesse = default(Size);
                // The baseline height is taken while both optional groups are still visible.
                // pr_v_groesse_einstellen later subtracts the heights of the hidden groups from
                // this value, so it must be captured before the groups are hidden.
                pr_startgroesse = this.Size;

                // ***********************************
                // Auf eingeklappt vorher setzen
                grp_blob.Visible = false;
                grp_erweitert.Visible = false;
                pr_aufgeklappt_blob = false;
                pr_aufgeklappt_komplett = false;
                // With AutoSize off, the Size computed by pr_v_groesse_einstellen is kept instead
                // of being recalculated from the contents.
                this.AutoSize = false;

                this.SizeGripStyle = SizeGripStyle.Show;
                pr_v_groesse_einstellen();
                btn_aufklappen.Text = "Aufklappen";


                // ********************
                pr_v_checkbox_disable(cb_fb_is_long);
                // These flags are only shown. A disabled checkbox gets the ControlLight background
                // from pr_v_checkbox_disable.
                pr_v_checkbox_disable(cb_fb_is_read_only);
                pr_v_checkbox_disable(cb_fb_is_unique);
                pr_v_checkbox_disable(cb_fb_is_key);
                pr_v_checkbox_disable(cb_fb_is_expression);
                pr_v_checkbox_disable(cb_fb_is_row_version);
                pr_v_checkbox_disable(cb_fb_is_auto_increment);
                pr_v_checkbox_disable(cb_fb_is_aliased);


                // ********************
                btn_testen.Enabled = false;
                btn_testen.Visible = false;

                // ********************
                if (pr_programm_funktion == pc_enum.programm_funktion.spalte_anlegen)
                {
                    // In create mode a default VarChar column is built. pr_fb_spalte_name is still
                    // null at this point, so the new column starts with an empty name.
                    pr_frm_spalte_sub_modus = pc_enum.frm_spalte_sub_modus.default_spalte_anlegen;

                    pr_v_fb_spalte_daten_typ_einstellen(FbDbType.VarChar);

                    // Writing the prefix raises the name handler, so pr_fb_spalte_name becomes
                    // "S_". The column object receives the name only when OK copies the controls
                    // back in create sub mode.
                    tb_fb_spalte_name.Text = "S_";
                    // The order matters: filling runs with the transfer flag set, so the setters'
                    // own validation returns early. Validation is therefore run once afterwards,
                    // and only then are the inputs enabled to match the data type.
                    pr_v_daten_aus_der_fb_spalte_in_form_uebernehmen();
                    pr_f_pruefung_aller_angaben();
                    pr_v_eingabe_elemente_einstellen();
                }
                else if (pr_programm_funktion == pc_enum.programm_funktion.spalte_aendern)
                {
                    pr_frm_spalte_sub_modus = pc_enum.frm_spalte_sub_modus.spalten_daten_aendern;

                    p_fb_spalte_bck = null;

                    // The backup is filled from the edited column through cls_fb_spalte_kopieren,
                    // and the result it returns replaces the new instance. A null result means the
                    // copy failed.
                    p_fb_spalte_bck = new cls_fb_spalte();

                    p_fb_spalte_bck = cls_fb_spalte_kopieren.p_f_werte_uebertragen(p_fb_spalte, p_fb_spalte_bck);

                    l_int_int_try = checked(l_int_int_try + 1);
                    if (p_fb_spalte_bck == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_int_try));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        cls_msgbox.p_f_frm_msgbox_warnung_ok("Beim Kopieren der Spalte ist ein Fehler aufgetreten.", true);
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        // On a failed copy the form is not filled, but the position restore and
                        // registration below still run.
                        break;
                    }

                    pr_v_daten_aus_der_fb_spalte_in_form_uebernehmen();
                    pr_f_pruefung_aller_angaben();
                    pr_v_eingabe_elemente_einstellen();
                }
            }

            if (pr_fb_tabelle_basis != null)
            {
                if (pr_fb_tabelle_basis.p_fb_datenbank != null)
                {
                    if (pr_fb_tabelle_basis.p_fb_datenbank.p_frm_spalte_position != null)
                    {
                        // The saved position needs at least two entries: index 0 is Left and index
                        // 1 is Top.
                        if (pr_fb_tabelle_basis.p_fb_datenbank.p_frm_spalte_position.Length > 1)
                        {
                            this.Left = pr_fb_tabelle_basis.p_fb_datenbank.p_frm_spalte_position[0];
                            this.Top = pr_fb_tabelle_basis.p_fb_datenbank.p_frm_spalte_position[1];
                        }
                    }

                    // Registers the window with its database. pr_v_frm_schliessen_aktionen removes
                    // it again.
                    pr_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Add(this);
                }
            }
        }

        /// <summary>
        /// The name box gets the focus once the form is visible; setting it during Load would not
        /// take effect.
        /// </summary>
        private void pr_v_frm_shown(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            tb_fb_spalte_name.Focus();
        }
        #endregion

        #region " Close "
        private void pr_v_frm_closing(object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            pr_v_frm_schliessen_aktionen();
        }

        private void pr_v_frm_closed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Cleanup on closing. The window values are saved, the form is removed from the database
        /// and global window lists, the embedded list is disposed, and any visible list or info
        /// windows are closed. Each Close is wrapped separately and numbered, so one failure is
        /// reported with its step number and does not stop the rest.
        /// </summary>
        private void pr_v_frm_schliessen_aktionen()
        {
            cls_startwerte.p_v_default();

            int l_int_i = 0;

            // ********************
            cls_code.p_v_fenster_werte_speichern(pr_fb_tabelle_basis.p_fb_datenbank, this);

            // ********************
            if (pr_fb_tabelle_basis != null)
            {
                if (pr_fb_tabelle_basis.p_fb_datenbank != null)
                {
                    pr_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Remove(this);
                }
            }

            // Matches the Add in the constructor.
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Remove(this);


            // ********************
            p_uc_listbox = cls_dispose.p_f_dispose_uc_listbox(p_uc_listbox);

            // ********************
            if (p_frm_listbox != null)
            {
                // Only a visible list window is closed. A hidden one is left as it is.
                if (p_frm_listbox.Visible)
                {
                    try
                    {
                        l_int_i = checked(l_int_i + 1);

                        p_frm_listbox.Close();
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_int_i));
                    }
                }
            }
            // ********************
            if (pr_frm_info != null)
            {
                if (pr_frm_info.Visible)
                {
                    try
                    {
                        l_int_i = checked(l_int_i + 1);

                        pr_frm_info.Close();
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_int_i));
                    }
                }
            }

            if (pr_frm_info_tastenkombinationen != null)
            {
                if (pr_frm_info_tastenkombinationen.Visible)
                {
                    try
                    {
                        l_int_i = checked(l_int_i + 1);

                        pr_frm_info_tastenkombinationen.Close();
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_int_i));
                    }
                }
            }
        }
        #endregion

        #region " function "
        #region " Form einstellen "
        /// <summary>
        /// Re-enables a checkbox and resets its background to transparent, undoing
        /// pr_v_checkbox_disable.
        /// </summary>
        private void pr_v_checkbox_enable(CheckBox l_checkbox)
        {
            cls_startwerte.p_v_default();

            l_checkbox.Enabled = true;
            l_checkbox.BackColor = Color.Transparent;
        }

        private void pr_v_checkbox_disable(CheckBox l_checkbox)
        {
            cls_startwerte.p_v_default();

            l_checkbox.Enabled = false;
            l_checkbox.BackColor = SystemColors.ControlLight;
        }

        /// <summary>
        /// Sets which inputs are editable for the current data type. Everything type-specific is
        /// disabled first, and then only the inputs of p_fb_spalte's type are enabled. Layout is
        /// suspended meanwhile, so the several visibility and size changes are laid out once at the
        /// end.
        /// </summary>
        private void pr_v_eingabe_elemente_einstellen()
        {
            cls_startwerte.p_v_default();

            // ********************
            {
                this.SuspendLayout();
                tlp_main.SuspendLayout();
            }

            // ********************
            if (pr_programm_funktion == pc_enum.programm_funktion.spalte_anlegen)
            {
                // A column's name can be entered only when it is created. In alter mode the box is
                // disabled, and pr_v_daten_aus_der_form_in_die_fb_spalte_uebernehmen then does not
                // copy it back.
                tb_fb_spalte_name.Enabled = true;
            }
            else if (pr_programm_funktion == pc_enum.programm_funktion.spalte_aendern)
            {
                tb_fb_spalte_name.Enabled = false;
            }

            // ********************
            tb_fb_daten_typ.Enabled = true;
            btn_fb_daten_typ.Enabled = true;

            tb_fb_column_size.Enabled = false;

            tb_fb_numeric_precision.Enabled = false;
            tb_fb_numeric_scale.Enabled = false;

            rb_fb_blob_subtype_binary.Enabled = false;
            rb_fb_blob_subtype_text.Enabled = false;

            tb_fb_blob_segment_size.Enabled = false;

            tb_fb_blob_charset.Enabled = false;
            btn_fb_blob_charset.Enabled = false;

            // **************************
            pr_aufgeklappt_blob = false;
            // The BLOB group is hidden and the form resized first. The Binary and Text branches
            // below show it again and resize, so the height always matches the current type.
            pr_v_groesse_einstellen();

            // Binary and Text are the two BLOB subtypes: 0 Binary enables the segment size, and 1
            // Text also enables the character set. Char and VarChar need a size, Decimal and
            // Numeric need precision and scale. Any other type leaves only the data type,
            // nullability and default editable.
            if (p_fb_spalte.p_FbDbType == FbDbType.Binary)
            {
                if (!pr_aufgeklappt_blob)
                {
                    pr_aufgeklappt_blob = true;
                    pr_v_groesse_einstellen();
                }

                rb_fb_blob_subtype_binary.Enabled = true;
                rb_fb_blob_subtype_binary.Checked = true;
                tb_fb_blob_segment_size.Enabled = true;

            }
            else if (p_fb_spalte.p_FbDbType == FbDbType.Char)
            {
                tb_fb_column_size.Enabled = true;

            }
            else if (p_fb_spalte.p_FbDbType == FbDbType.Decimal)
            {
                tb_fb_numeric_precision.Enabled = true;
                tb_fb_numeric_scale.Enabled = true;

            }
            else if (p_fb_spalte.p_FbDbType == FbDbType.Numeric)
            {
                tb_fb_numeric_precision.Enabled = true;
                tb_fb_numeric_scale.Enabled = true;

            }
            else if (p_fb_spalte.p_FbDbType == FbDbType.Text)
            {
                if (!pr_aufgeklappt_blob)
                {
                    pr_aufgeklappt_blob = true;
                    pr_v_groesse_einstellen();
                }

                rb_fb_blob_subtype_text.Checked = true;
                rb_fb_blob_subtype_text.Enabled = true;
                tb_fb_blob_charset.Enabled = true;
                btn_fb_blob_charset.Enabled = true;

                tb_fb_blob_segment_size.Enabled = true;

            }
            else if (p_fb_spalte.p_FbDbType == FbDbType.VarChar)
            {
                tb_fb_column_size.Enabled = true;
            }

            // ********************
            tb_meldung.Enabled = true;

            // ********************
            pr_v_checkbox_enable(cb_fb_allow_dbnull);

            // ********************
            {
                // Resumes the layout once, for all the changes above.
                tlp_main.ResumeLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }

        }

        /// <summary>
        /// Derives the form height from the baseline taken at Load. The height of each hidden group
        /// is subtracted and 20 is added. For example, with a start height of 790 and both groups
        /// hidden (97 and 204 high), the result is 790 - 97 - 204 + 20 = 509. The result is also
        /// set as MinimumSize, so the form cannot be shrunk below it.
        /// </summary>
        private void pr_v_groesse_einstellen()
        {
            cls_startwerte.p_v_default();

            Size l_size = default(Size);

            l_size = pr_startgroesse;
            // GroupBox.Height keeps its value while the box is hidden, so the subtraction uses the
            // real group height.
            if (!grp_blob.Visible)
            {
                l_size = new Size(l_size.Width, checked(l_size.Height - grp_blob.Height));
            }
            if (!grp_erweitert.Visible)
            {
                l_size = new Size(l_size.Width, checked(l_size.Height - grp_erweitert.Height));
            }

            l_size = new Size(l_size.Width, checked(l_size.Height + 20));

            this.MinimumSize = l_size;
            this.Size = l_size;
        }

        /// <summary>
        /// Wires every control event. It is called once, from the constructor; a second call would
        /// attach each handler twice.
        /// </summary>
        private void pr_v_events_definieren()
        {
            cls_startwerte.p_v_default();

            // ********************
            btn_ok.Click += new EventHandler(pr_v_btn_ok_click);
            btn_beenden.Click += new EventHandler(pr_v_btn_beenden_click);
            btn_testen.Click += new EventHandler(pr_v_btn_testen_click);
            btn_aufklappen.Click += new EventHandler(pr_v_btn_aufklappen_click);
            btn_info.Click += new EventHandler(pr_v_btn_info_click);
            btn_tastenkombinationen.Click += new EventHandler(pr_v_btn_tastenkombinationen_click);

            // ********************
            tb_fb_spalte_name.TextChanged += new EventHandler(pr_v_tb_fb_spalte_name_text_changed);
            tb_fb_column_ordinal.TextChanged += new EventHandler(pr_v_tb_reihenfolge_nr_text_changed);

            // The data type and charset fields are read-only textboxes. A value is chosen through
            // the button list or by pressing PageDown in the box.
            btn_fb_daten_typ.Click += new EventHandler(pr_v_cob_btn_click_uc);
            tb_fb_daten_typ.KeyUp += new KeyEventHandler(pr_v_tb_key_up);
            tb_fb_daten_typ.TextChanged += new EventHandler(pr_v_tb_fb_daten_typ_text_changed);

            tb_data_type_windows.TextChanged += new EventHandler(pr_v_dummy);
            tb_fb_provider_type.TextChanged += new EventHandler(pr_v_tb_fb_provider_type_text_changed);
            tb_fb_column_size.TextChanged += new EventHandler(pr_v_tb_column_size_text_changed);
            tb_fb_numeric_precision.TextChanged += new EventHandler(pr_v_tb_fb_numeric_precision_text_changed);
            tb_fb_numeric_scale.TextChanged += new EventHandler(pr_v_tb_fb_numeric_scale_text_changed);

            cb_fb_is_long.CheckedChanged += new EventHandler(pr_v_cb_fb_is_long_check_state_changed);
            cb_fb_allow_dbnull.CheckedChanged += new EventHandler(pr_v_cb_fb_allow_dbnull_check_state_changed);
            tb_fb_default_wert.TextChanged += new EventHandler(pr_v_tb_default_wert_text_changed);
            cb_fb_is_read_only.CheckedChanged += new EventHandler(pr_v_cb_fb_is_read_only_check_state_changed);
            cb_fb_is_unique.CheckedChanged += new EventHandler(pr_v_cb_fb_is_unique_check_state_changed);
            cb_fb_is_key.CheckedChanged += new EventHandler(pr_v_cb_fb_is_key_check_state_changed);

            // ********************
            rb_fb_blob_subtype_binary.CheckedChanged += new EventHandler(pr_v_rb_blob_subtype_binary_checked_changed);
            rb_fb_blob_subtype_text.CheckedChanged += new EventHandler(pr_v_rb_blob_subtype_text_checked_changed);
            tb_fb_blob_segment_size.TextChanged += new EventHandler(pr_v_tb_blob_segment_size_text_changed);

            btn_fb_blob_charset.Click += new EventHandler(pr_v_cob_btn_click_frm);
            tb_fb_blob_charset.KeyUp += new KeyEventHandler(pr_v_tb_key_up);
            tb_fb_blob_charset.TextChanged += new EventHandler(pr_v_tb_fb_blob_charset_text_changed);

            // ********************
            cb_fb_is_expression.CheckedChanged += new EventHandler(pr_v_dummy);
            // The extended flags and base names are display-only, so their events go to the empty
            // handler.
            cb_fb_is_row_version.CheckedChanged += new EventHandler(pr_v_dummy);
            cb_fb_is_auto_increment.CheckedChanged += new EventHandler(pr_v_dummy);
            cb_fb_is_aliased.CheckedChanged += new EventHandler(pr_v_dummy);

            tb_fb_base_schema_name.TextChanged += new EventHandler(pr_v_dummy);
            tb_fb_base_catalog_name.TextChanged += new EventHandler(pr_v_dummy);
            tb_fb_base_table_name.TextChanged += new EventHandler(pr_v_dummy);
            tb_fb_base_column_name.TextChanged += new EventHandler(pr_v_dummy);
        }
        #endregion

        /// <summary>
        /// Only the name box is checked. cls_texte validates the name, and cls_frm_code marks the
        /// textbox according to the result for the given database.
        /// </summary>
        private void pr_v_tb_text_changed(cls_fb_datenbank l_fb_datenbank, object sender)
        {
            cls_startwerte.p_v_default();

            bool l_bo_erg = false;

            l_bo_erg = false;
            if (sender == tb_fb_spalte_name)
            {
                l_bo_erg = cls_texte.p_f_pruefung_fb_name_io_textbox_text(sender, true);
                cls_frm_code.p_v_pruefung_textbox(l_fb_datenbank, tb_fb_spalte_name, l_bo_erg);
            }
        }

        /// <summary>
        /// Replaces p_fb_spalte with the standard column of the given type. Only the name typed so
        /// far and the ordinal are carried over; size, precision, default and flags come from the
        /// standard values. An ordinal of 0 becomes the count of the table's column rows plus one,
        /// so with four rows it becomes 5.
        /// </summary>
        private void pr_v_fb_spalte_daten_typ_einstellen(FbDbType l_FbDbType)
        {
            cls_startwerte.p_v_default();

            string l_str_name = null;
            int l_int_ordinal = 0;

            l_str_name = string.Empty;

            l_str_name = pr_fb_spalte_name;
            l_int_ordinal = 0;
            if (p_fb_spalte != null)
            {
                l_int_ordinal = p_fb_spalte.p_ColumnOrdinal;
            }

            // The old object is dropped at this point. Anything that must survive a type change
            // has to be saved in a local first, as the name and ordinal are above.
            p_fb_spalte = null;
            p_fb_spalte = cls_code_fb_spalte.p_f_fb_spalte_standard_belegung(l_FbDbType);

            p_fb_spalte.p_ColumnName = string.Empty;
            if (!string.IsNullOrEmpty(l_str_name))
            {
                p_fb_spalte.p_ColumnName = l_str_name;
            }

            // The standard default is kept so that a NOT NULL column with an empty default box can
            // fall back to it when OK is pressed.
            pr_default_wert_org = null;
            pr_default_wert_org = p_fb_spalte.p_DefaultValue;

            p_fb_spalte.p_fb_tabelle_basis = null;
            // Links the new column to the table this dialog edits.
            p_fb_spalte.p_fb_tabelle_basis = pr_fb_tabelle_basis;

            if (p_fb_spalte != null)
            {
                p_fb_spalte.p_ColumnOrdinal = l_int_ordinal;
            }

            if (p_fb_spalte.p_ColumnOrdinal == 0)
            {
                if (pr_fb_tabelle_basis != null)
                {
                    if (pr_fb_tabelle_basis.p_dt_fb_spalten != null)
                    {
                        p_fb_spalte.p_ColumnOrdinal = checked(pr_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Size check for character types in alter mode. The old size comes from the backup (0
        /// without one). An empty box counts as 0, and non-numeric text shows a warning and leaves
        /// the message unchanged. For example, with an old size of 50: typing 30 sets the message
        /// and refocuses the box, typing 60 clears the message, and an empty box, being 0, also
        /// sets the message.
        /// </summary>
        private void pr_v_fb_column_size_pruefen()
        {
            cls_startwerte.p_v_default();

            string l_str_wert = null;
            int l_int_alt = 0;
            int l_int_neu = 0;
            bool l_bo_erg = false;

            // Types outside the global character list are not checked, and the message is left as
            // it is.
            if (!cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(pr_FbDbType))
            {
                return;
            }

            l_int_alt = 0;
            if (p_fb_spalte_bck != null)
            {
                l_int_alt = p_fb_spalte_bck.p_ColumnSize;
            }

            l_int_neu = 0;
            l_str_wert = string.Empty;

            l_str_wert = tb_fb_column_size.Text;
            if (!string.IsNullOrEmpty(l_str_wert))
            {
                l_bo_erg = false;
                l_bo_erg = int.TryParse(tb_fb_column_size.Text, out l_int_neu);
                if (!l_bo_erg)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Fehler bei der Konvertierung.", true);
                    return;
                }
            }

            if (l_int_neu < l_int_alt)
            {
                pr_meldung = "Der eingegebene Wert darf nicht kleiner als der aktuelle Wert sein.";
                tb_fb_column_size.Focus();
            }
            else if (l_int_neu >= l_int_alt)
            {
                pr_meldung = string.Empty;
            }
        }

        /// <summary>
        /// Copies p_fb_spalte into the controls. The transfer flag blocks re-entry, and it also
        /// makes pr_f_pruefung_aller_angaben return early while the Text writes below raise change
        /// events and run the property setters. Callers must therefore validate again after this
        /// method returns.
        /// </summary>
        private void pr_v_daten_aus_der_fb_spalte_in_form_uebernehmen()
        {
            cls_startwerte.p_v_default();

            if (pr_datenuebernahme_in_die_objekte_laeuft)
            {
                return;
            }

            pr_datenuebernahme_in_die_objekte_laeuft = true;

            // ********************
            if (pr_frm_spalte_sub_modus == pc_enum.frm_spalte_sub_modus.spalten_daten_aendern)
            {
                // In alter mode the name box is updated only when the column name differs from
                // p_FbDbType_s and from the text already in the box.
                if (p_fb_spalte.p_ColumnName != p_fb_spalte.p_FbDbType_s)
                {
                    if (tb_fb_spalte_name.Text != p_fb_spalte.p_ColumnName)
                    {
                        tb_fb_spalte_name.Text = p_fb_spalte.p_ColumnName;
                    }
                }
            }

            // ********************
            tb_fb_column_ordinal.Text = Convert.ToString(p_fb_spalte.p_ColumnOrdinal);
            // The type is shown by its enum name. The data type property later parses this text
            // back with Enum.TryParse.
            tb_fb_daten_typ.Text = Enum.GetName(typeof(FbDbType), p_fb_spalte.p_FbDbType);
            tb_data_type_windows.Text = Convert.ToString(p_fb_spalte.p_DataType);

            tb_fb_provider_type.Text = Convert.ToString(p_fb_spalte.p_Provider);

            pr_meldung = p_fb_spalte.p_info;

            // ********************
            tb_fb_column_size.Text = Convert.ToString(p_fb_spalte.p_ColumnSize);

            tb_fb_numeric_precision.Text = Convert.ToString(p_fb_spalte.p_NumericPrecision);
            tb_fb_numeric_scale.Text = Convert.ToString(p_fb_spalte.p_NumericScale);

            cb_fb_is_long.Checked = p_fb_spalte.p_IsLong;

            // Default box rules: a NOT NULL column fills an empty box with its default. A nullable
            // column clears the box, and in alter mode refills it with the column's current
            // default. In create mode a nullable column therefore starts with an empty default.
            cb_fb_allow_dbnull.Checked = p_fb_spalte.p_AllowDBNull;
            if (!p_fb_spalte.p_AllowDBNull)
            {
                if (string.IsNullOrEmpty(tb_fb_default_wert.Text))
                {
                    tb_fb_default_wert.Text = Convert.ToString(p_fb_spalte.p_DefaultValue);
                }
            }

            if (p_fb_spalte.p_AllowDBNull)
            {
                tb_fb_default_wert.Text = string.Empty;
                if (pr_programm_funktion == pc_enum.programm_funktion.spalte_aendern)
                {
                    tb_fb_default_wert.Text = Convert.ToString(p_fb_spalte.p_DefaultValue);
                }
            }

            cb_fb_is_read_only.Checked = p_fb_spalte.p_IsReadOnly;
            cb_fb_is_unique.Checked = p_fb_spalte.p_IsUnique;
            cb_fb_is_key.Checked = p_fb_spalte.p_IsKey;


            // ********************
            if (cls_statics.p_eigenschaften.p_fb_datentypen_blob_int.Contains(p_fb_spalte.p_Provider))
            {
                // BLOB values are shown only when the provider type is in the global BLOB list.
                // The subtype radios are then set explicitly, and the other radio is disabled.
                tb_fb_blob_segment_size.Text = Convert.ToString(p_fb_spalte.p_BlobSegmentSize);

                // Subtype 0 is shown for Binary. The charset does not apply to it, so its box and
                // button are disabled.
                if (p_fb_spalte.p_FbDbType == FbDbType.Binary)
                {
                    pr_fb_blob_sub_type = 0;
                    rb_fb_blob_subtype_text.Checked = false;
                    rb_fb_blob_subtype_text.Enabled = false;
                    rb_fb_blob_subtype_binary.Enabled = true;
                    rb_fb_blob_subtype_binary.Checked = true;

                    tb_fb_blob_charset.Enabled = false;
                    btn_fb_blob_charset.Enabled = false;

                    tb_fb_blob_segment_size.Enabled = true;
                }
                else if (p_fb_spalte.p_FbDbType == FbDbType.Text)
                {
                    // Subtype 1 is shown for Text, together with its character set as text.
                    pr_fb_blob_sub_type = 1;
                    tb_fb_blob_charset.Text = p_fb_spalte.p_BlobCharacterSet_string;

                    rb_fb_blob_subtype_text.Enabled = true;
                    rb_fb_blob_subtype_text.Checked = true;

                    rb_fb_blob_subtype_binary.Checked = false;
                    rb_fb_blob_subtype_binary.Enabled = false;

                    tb_fb_blob_charset.Enabled = true;
                    btn_fb_blob_charset.Enabled = true;

                    tb_fb_blob_segment_size.Enabled = true;
                }
            }

            // ********************
            cb_fb_is_expression.Checked = p_fb_spalte.p_IsExpression;
            cb_fb_is_row_version.Checked = p_fb_spalte.p_IsRowVersion;
            cb_fb_is_auto_increment.Checked = p_fb_spalte.p_IsAutoIncrement;
            cb_fb_is_aliased.Checked = p_fb_spalte.p_IsAliased;
            // The base names go through their properties, which write the read-only textboxes.
            // They are copied back from those boxes on OK.
            pr_fb_base_catalog_name = p_fb_spalte.p_BaseCatalogName;

            pr_fb_base_column_name = p_fb_spalte.p_BaseColumnName;
            pr_fb_base_schema_name = p_fb_spalte.p_BaseSchemaName;
            pr_fb_base_table_name = p_fb_spalte.p_BaseTableName;

            // Cleared only on normal completion; an exception above would leave it set and keep
            // blocking validation.
            pr_datenuebernahme_in_die_objekte_laeuft = false;
        }

        /// <summary>
        /// Copies the controls into p_fb_spalte before create or alter. Numbers go through
        /// cls_konvertierung. A data type text that Enum.Parse rejects is reported, and the column
        /// keeps its previous type.
        /// </summary>
        private void pr_v_daten_aus_der_form_in_die_fb_spalte_uebernehmen()
        {
            cls_startwerte.p_v_default();

            int l_int_i = 0;

            pr_meldung = string.Empty;
            // The name is taken from the box only in create sub mode. In alter mode the box is
            // disabled, and the column keeps its loaded name.
            if (pr_frm_spalte_sub_modus == pc_enum.frm_spalte_sub_modus.default_spalte_anlegen)
            {
                p_fb_spalte.p_ColumnName = tb_fb_spalte_name.Text;
            }

            p_fb_spalte.p_ColumnOrdinal = cls_konvertierung.p_f_object_als_int32_convert(tb_fb_column_ordinal.Text);
            try
            {
                l_int_i = checked(l_int_i + 1);

                p_fb_spalte.p_FbDbType = (FbDbType)Enum.Parse(typeof(FbDbType), tb_fb_daten_typ.Text);
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_int_i));
            }

            p_fb_spalte.p_DataType = cls_konvertierung.p_f_object_als_system_type_convert(tb_data_type_windows.Text);

            p_fb_spalte.p_Provider = cls_konvertierung.p_f_object_als_int32_convert(tb_fb_provider_type.Text);

            p_fb_spalte.p_ColumnSize = cls_konvertierung.p_f_object_als_int32_convert(tb_fb_column_size.Text);
            p_fb_spalte.p_NumericPrecision = cls_konvertierung.p_f_object_als_int32_convert(tb_fb_numeric_precision.Text);
            p_fb_spalte.p_NumericScale = cls_konvertierung.p_f_object_als_int32_convert(tb_fb_numeric_scale.Text);

            p_fb_spalte.p_IsLong = cb_fb_is_long.Checked;

            // The default value is settled in three steps, and the last one wins. For example, in
            // create mode with NOT NULL, an empty box and a standard default of "0": the box is
            // set to "0", so the create step stores "0". If the standard default is null,
            // Convert.ToString gives an empty string and the create step stores null. In alter
            // mode the box text is stored even when it is empty.
            p_fb_spalte.p_AllowDBNull = cb_fb_allow_dbnull.Checked;
            p_fb_spalte.p_DefaultValue = tb_fb_default_wert.Text;
            if (!p_fb_spalte.p_AllowDBNull)
            {
                if (string.IsNullOrEmpty(tb_fb_default_wert.Text))
                {
                    p_fb_spalte.p_DefaultValue = pr_default_wert_org;
                    tb_fb_default_wert.Text = Convert.ToString(pr_default_wert_org);
                }
                else
                {
                    p_fb_spalte.p_DefaultValue = tb_fb_default_wert.Text;
                }
            }

            if (pr_programm_funktion == pc_enum.programm_funktion.spalte_anlegen)
            {
                if (string.IsNullOrEmpty(tb_fb_default_wert.Text))
                {
                    p_fb_spalte.p_DefaultValue = null;
                }
                else
                {
                    p_fb_spalte.p_DefaultValue = tb_fb_default_wert.Text;
                }
            }
            else if (pr_programm_funktion == pc_enum.programm_funktion.spalte_aendern)
            {
                p_fb_spalte.p_DefaultValue = tb_fb_default_wert.Text;
            }


            p_fb_spalte.p_IsReadOnly = cb_fb_is_read_only.Checked;

            p_fb_spalte.p_IsUnique = cb_fb_is_unique.Checked;
            p_fb_spalte.p_IsKey = cb_fb_is_key.Checked;

            // ********************
            if (cls_statics.p_eigenschaften.p_fb_datentypen_blob_int.Contains(p_fb_spalte.p_Provider))
            {
                p_fb_spalte.p_BlobSegmentSize = cls_konvertierung.p_f_object_als_int32_convert(tb_fb_blob_segment_size.Text);
                if (rb_fb_blob_subtype_binary.Checked)
                {
                    p_fb_spalte.p_FbDbType = FbDbType.Binary;
                }
                if (rb_fb_blob_subtype_text.Checked)
                {
                    p_fb_spalte.p_FbDbType = FbDbType.Text;

                    try
                    {
                        l_int_i = checked(l_int_i + 1);
                        p_fb_spalte.p_BlobCharacterSet_string = tb_fb_blob_charset.Text;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_int_i));
                    }
                }
            }

            // ********************
            p_fb_spalte.p_IsExpression = cb_fb_is_expression.Checked;
            p_fb_spalte.p_IsRowVersion = cb_fb_is_row_version.Checked;
            p_fb_spalte.p_IsAutoIncrement = cb_fb_is_auto_increment.Checked;
            p_fb_spalte.p_IsAliased = cb_fb_is_aliased.Checked;

            p_fb_spalte.p_BaseSchemaName = tb_fb_base_schema_name.Text;
            p_fb_spalte.p_BaseCatalogName = tb_fb_base_catalog_name.Text;
            p_fb_spalte.p_BaseTableName = tb_fb_base_table_name.Text;
            p_fb_spalte.p_BaseColumnName = tb_fb_base_column_name.Text;
        }

        /// <summary>
        /// The full refresh after a data type change: fill the controls, validate, then enable the
        /// inputs for the new type.
        /// </summary>
        private void pr_v_form_nach_fb_daten_typ_einstellen_aktualisieren()
        {
            cls_startwerte.p_v_default();

            pr_v_daten_aus_der_fb_spalte_in_form_uebernehmen();

            pr_f_pruefung_aller_angaben();
            pr_v_eingabe_elemente_einstellen();
        }

        /// <summary>
        /// Enables OK only when the required boxes are filled: name, ordinal, data type, Windows
        /// type, provider type and size, plus precision and scale when the provider type is 6 or
        /// 11. It returns at the first empty box, leaving OK disabled. While a transfer is running
        /// it returns false without touching OK.
        /// </summary>
        private bool pr_f_pruefung_aller_angaben()
        {
            cls_startwerte.p_v_default();

            string l_str_wert = null;
            string l_str_provider_type = null;
            int l_int_provider_type = 0;
            bool l_bo_erg = false;

            l_bo_erg = false;

            if (pr_datenuebernahme_in_die_objekte_laeuft)
            {
                return l_bo_erg;
            }

            // Disabled first, so that every early return below leaves OK disabled.
            btn_ok.Enabled = false;

            // ********************
            l_str_wert = string.Empty;

            l_str_wert = tb_fb_spalte_name.Text;
            if (string.IsNullOrEmpty(l_str_wert))
            {
                return l_bo_erg;
            }


            // ********************
            l_str_wert = string.Empty;

            l_str_wert = tb_fb_column_ordinal.Text;
            if (string.IsNullOrEmpty(l_str_wert))
            {
                return l_bo_erg;
            }


            // ********************
            l_str_wert = string.Empty;

            l_str_wert = tb_fb_daten_typ.Text;
            if (string.IsNullOrEmpty(l_str_wert))
            {
                return l_bo_erg;
            }


            // ********************
            l_str_wert = string.Empty;

            l_str_wert = tb_data_type_windows.Text;
            if (string.IsNullOrEmpty(l_str_wert))
            {
                return l_bo_erg;
            }


            // ********************
            l_str_provider_type = string.Empty;

            l_str_provider_type = tb_fb_provider_type.Text;
            l_int_provider_type = 0;
            // The provider type number decides further down whether precision and scale are
            // required.
            if (!string.IsNullOrEmpty(l_str_provider_type))
            {
                l_int_provider_type = Convert.ToInt32(l_str_provider_type);
            }

            if (string.IsNullOrEmpty(l_str_provider_type))
            {
                return l_bo_erg;
            }


            // ********************
            l_str_wert = string.Empty;

            l_str_wert = tb_fb_column_size.Text;
            if (string.IsNullOrEmpty(l_str_wert))
            {
                return l_bo_erg;
            }


            // ********************
            if ((l_int_provider_type == (int)FbDbType.Decimal) || (l_int_provider_type == (int)FbDbType.Numeric))
            {
                l_str_wert = string.Empty;

                l_str_wert = tb_fb_numeric_precision.Text;
                if (string.IsNullOrEmpty(l_str_wert))
                {
                    return l_bo_erg;
                }


                l_str_wert = string.Empty;

                l_str_wert = tb_fb_numeric_scale.Text;
                if (string.IsNullOrEmpty(l_str_wert))
                {
                    return l_bo_erg;
                }
            }

            // ********************
            if (!cb_fb_allow_dbnull.Checked)
            {
                l_str_wert = string.Empty;

                l_str_wert = tb_fb_default_wert.Text;
            }

            // Reached only when all required boxes are filled.
            btn_ok.Enabled = true;

            l_bo_erg = true;
            return l_bo_erg;
        }

        /// <summary>
        /// Opens the list that belongs to the sender. Both existing lists are disposed first, so at
        /// most one list is open at a time. The data type button and textbox open the embedded list
        /// of pr_liste_fb_data_types. The charset button and textbox open a list window of the
        /// global charset names.
        /// </summary>
        private void pr_v_uc_listbox_oeffnen(object sender)
        {
            cls_startwerte.p_v_default();

            // ********************
            p_uc_listbox = cls_dispose.p_f_dispose_uc_listbox(p_uc_listbox);
            p_frm_listbox = cls_dispose.p_f_dispose_frm_listbox(p_frm_listbox);

            p_uc_listbox = null;
            p_frm_listbox = null;


            // ********************
            if (sender == btn_fb_daten_typ)
            {
                p_uc_listbox = cls_frm_code.p_f_cob_btn_click_v2(tb_fb_daten_typ, pr_liste_fb_data_types);
            }
            else if (sender == btn_fb_blob_charset)
            {
                p_frm_listbox = cls_frm_code.p_f_cob_btn_click_v3(tb_fb_blob_charset, cls_statics.p_eigenschaften.p_liste_fb_charset_string);
            }
            else if (sender == tb_fb_daten_typ)
            {
                p_uc_listbox = cls_frm_code.p_f_cob_btn_click_v2(tb_fb_daten_typ, pr_liste_fb_data_types);
            }
            else if (sender == tb_fb_blob_charset)
            {
                p_frm_listbox = cls_frm_code.p_f_cob_btn_click_v3(tb_fb_blob_charset, cls_statics.p_eigenschaften.p_liste_fb_charset_string);
            }
        }

        /// <summary>
        /// Gives other classes in the assembly access to the two list-backed textboxes.
        /// </summary>
        internal TextBox p_tb_fb_daten_typ
        {
            get { return tb_fb_daten_typ; }
        }

        internal TextBox p_tb_fb_blob_charset
        {
            get { return tb_fb_blob_charset; }
        }

        #region " Daten "
        /// <summary>
        /// Mirrors the name box. The setter is skipped while the control does not exist yet and
        /// when the value is unchanged. Otherwise it writes the box, runs the name check, stores
        /// the box's text as the property value and revalidates the form.
        /// </summary>
        private string pr_fb_spalte_name
        {
            get { return prp_fb_spalten_name; }
            set
            {
                if (tb_fb_spalte_name == null)
                {
                    return;
                }

                if (this.prp_fb_spalten_name == value)
                {
                    return;
                }

                tb_fb_spalte_name.Text = value;
                pr_v_tb_text_changed(pr_fb_tabelle_basis.p_fb_datenbank, tb_fb_spalte_name);
                this.prp_fb_spalten_name = tb_fb_spalte_name.Text;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_spalten_name = null;

        /// <summary>
        /// Numeric boxes follow this pattern. cls_frm_code processes the box text, and the value
        /// stored afterwards is read back from the box rather than taken from the argument.
        /// </summary>
        private string pr_fb_column_ordinal
        {
            get { return prp_fb_column_ordinal; }
            set
            {
                if (tb_fb_column_ordinal == null)
                {
                    return;
                }

                if (this.prp_fb_column_ordinal == value)
                {
                    return;
                }

                tb_fb_column_ordinal.Text = value;
                cls_frm_code.p_v_tb_text_changed_int(tb_fb_column_ordinal, false);
                this.prp_fb_column_ordinal = tb_fb_column_ordinal.Text;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_column_ordinal = null;

        /// <summary>
        /// Accepts only an exact FbDbType name. TryParse would also accept a number such as "3" and
        /// set pr_FbDbType to it, but Enum.IsDefined on a string compares names only, so "3" is
        /// cleared from the box. If TryParse fails, pr_FbDbType becomes the enum's zero value and
        /// the box is emptied.
        /// </summary>
        private string pr_fb_daten_typ  
        {
            get { return prp_fb_daten_typ; }
            set
            {
                if (tb_fb_daten_typ == null)
                {
                    return;
                }

                if (this.prp_fb_daten_typ == value)
                {
                    return;
                }

                FbDbType l_FbDbType = 0;
                string l_str_daten_typ = null;
                bool l_bo_erg = false;

                l_str_daten_typ = string.Empty;
                l_str_daten_typ = value;

                l_FbDbType = 0;
                l_bo_erg = false;
                l_bo_erg = Enum.TryParse(l_str_daten_typ, out l_FbDbType);
                if (!l_bo_erg)
                {
                    l_str_daten_typ = string.Empty;
                }
                // Assigned before the text check, so the data type handler compares this value
                // with the column's type even when the box ends up emptied.
                pr_FbDbType = l_FbDbType;

                l_bo_erg = false;
                l_bo_erg = Enum.IsDefined(typeof(FbDbType), l_str_daten_typ);
                if (!l_bo_erg)
                {
                    l_str_daten_typ = string.Empty;
                }

                this.prp_fb_daten_typ = l_str_daten_typ;
                tb_fb_daten_typ.Text = l_str_daten_typ;

                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_daten_typ = null;

        /// <summary>
        /// Stored as given, without numeric processing.
        /// </summary>
        private string pr_data_type_windows
        {
            get { return prp_data_type_windows; }
            set
            {
                if (tb_data_type_windows == null)
                {
                    return;
                }

                if (this.prp_data_type_windows == value)
                {
                    return;
                }

                this.prp_data_type_windows = value;
                tb_data_type_windows.Text = value;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_data_type_windows = null;

        /// <summary>
        /// A numeric box; the text is read back from the box after cls_frm_code has processed it.
        /// </summary>
        private string pr_fb_provider_type
        {
            get { return prp_fb_provider_type; }
            set
            {
                if (tb_fb_provider_type == null)
                {
                    return;
                }

                if (this.prp_fb_provider_type == value)
                {
                    return;
                }

                tb_fb_provider_type.Text = value;
                cls_frm_code.p_v_tb_text_changed_int(tb_fb_provider_type, false);
                this.prp_fb_provider_type = tb_fb_provider_type.Text;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_provider_type = null;

        /// <summary>
        /// A numeric box. When this changes in alter mode, the handler then runs the size check
        /// against the backup.
        /// </summary>
        private string pr_fb_column_size
        {
            get { return prp_fb_column_size; }
            set
            {
                if (tb_fb_column_size == null)
                {
                    return;
                }

                if (this.prp_fb_column_size == value)
                {
                    return;
                }

                tb_fb_column_size.Text = value;
                cls_frm_code.p_v_tb_text_changed_int(tb_fb_column_size, false);
                this.prp_fb_column_size = tb_fb_column_size.Text;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_column_size = null;

        /// <summary>
        /// A numeric box, required for provider types 6 and 11.
        /// </summary>
        private string pr_fb_numeric_precision
        {
            get { return prp_fb_numeric_precision; }
            set
            {
                if (tb_fb_numeric_precision == null)
                {
                    return;
                }

                if (this.prp_fb_numeric_precision == value)
                {
                    return;
                }

                tb_fb_numeric_precision.Text = value;
                cls_frm_code.p_v_tb_text_changed_int(tb_fb_numeric_precision, false);
                this.prp_fb_numeric_precision = tb_fb_numeric_precision.Text;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_numeric_precision = null;

        /// <summary>
        /// A numeric box, required for provider types 6 and 11, like precision.
        /// </summary>
        private string pr_fb_numeric_scale
        {
            get { return prp_fb_numeric_scale; }
            set
            {
                if (tb_fb_numeric_scale == null)
                {
                    return;
                }

                if (this.prp_fb_numeric_scale == value)
                {
                    return;
                }

                tb_fb_numeric_scale.Text = value;
                cls_frm_code.p_v_tb_text_changed_int(tb_fb_numeric_scale, false);
                this.prp_fb_numeric_scale = tb_fb_numeric_scale.Text;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_numeric_scale = null;

        /// <summary>
        /// Mirrors the nullability checkbox. The handler is detached while the setter writes
        /// Checked, so no second event arrives.
        /// </summary>
        private bool pr_fb_allow_dbnull
        {
            get { return prp_fb_allow_dbnull; }
            set
            {
                if (cb_fb_allow_dbnull == null)
                {
                    return;
                }

                if (this.prp_fb_allow_dbnull == value)
                {
                    return;
                }

                this.prp_fb_allow_dbnull = value;

                cb_fb_allow_dbnull.Checked = value;
                pr_f_pruefung_aller_angaben();
            }
        }
        private bool prp_fb_allow_dbnull = false;

        /// <summary>
        /// The default text is stored exactly as typed, with no numeric processing.
        /// </summary>
        private string pr_fb_default_wert
        {
            get { return prp_default_wert; }
            set
            {
                if (tb_fb_default_wert == null)
                {
                    return;
                }

                if (this.prp_default_wert == value)
                {
                    return;
                }

                prp_default_wert = value;
                tb_fb_default_wert.Text = value;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_default_wert = null;

        private bool pr_fb_is_key
        {
            get { return prp_fb_is_key; }
            set
            {
                if (cb_fb_is_key == null)
                {
                    return;
                }

                if (this.prp_fb_is_key == value)
                {
                    return;
                }

                this.prp_fb_is_key = value;

                cb_fb_is_key.Checked = value;
                pr_f_pruefung_aller_angaben();
            }
        }
        private bool prp_fb_is_key = false;

        /// <summary>
        /// Mirrors one subtype radio. Each radio has its own property, so both must be read to know
        /// the subtype.
        /// </summary>
        private bool pr_fb_blob_subtype_binary
        {
            get { return prp_fb_blob_subtype_binary; }
            set
            {
                if (rb_fb_blob_subtype_binary == null)
                {
                    return;
                }

                if (this.prp_fb_blob_subtype_binary == value)
                {
                    return;
                }

                this.prp_fb_blob_subtype_binary = value;

                rb_fb_blob_subtype_binary.Checked = value;
                pr_f_pruefung_aller_angaben();
            }
        }
        private bool prp_fb_blob_subtype_binary = false;

        private bool pr_fb_blob_subtype_text
        {
            get { return prp_fb_blob_subtype_text; }
            set
            {
                if (rb_fb_blob_subtype_text == null)
                {
                    return;
                }

                if (this.prp_fb_blob_subtype_text == value)
                {
                    return;
                }

                this.prp_fb_blob_subtype_text = value;

                rb_fb_blob_subtype_text.Checked = value;
                pr_f_pruefung_aller_angaben();
            }
        }
        private bool prp_fb_blob_subtype_text = false;

        /// <summary>
        /// A numeric box; it is copied into p_BlobSegmentSize only for BLOB provider types.
        /// </summary>
        private string pr_fb_blob_segment_size
        {
            get { return prp_fb_blob_segment_size; }
            set
            {
                if (tb_fb_blob_segment_size == null)
                {
                    return;
                }

                if (this.prp_fb_blob_segment_size == value)
                {
                    return;
                }

                tb_fb_blob_segment_size.Text = value;
                cls_frm_code.p_v_tb_text_changed_int(tb_fb_blob_segment_size, false);
                this.prp_fb_blob_segment_size = tb_fb_blob_segment_size.Text;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_blob_segment_size = null;

        /// <summary>
        /// The charset name is stored as typed or picked; the column converts it when OK copies it.
        /// </summary>
        private string pr_fb_blob_charset
        {
            get { return prp_fb_blob_charset; }
            set
            {
                string l_str_value = null;

                if (tb_fb_blob_charset == null)
                {
                    return;
                }

                if (this.prp_fb_blob_charset == value)
                {
                    return;
                }

                l_str_value = string.Empty;
                l_str_value = value;

                this.prp_fb_blob_charset = l_str_value;
                tb_fb_blob_charset.Text = l_str_value;
                pr_f_pruefung_aller_angaben();
            }
        }
        private string prp_fb_blob_charset = null;

        /// <summary>
        /// The base name properties only mirror into read-only boxes. They have no guard and
        /// trigger no validation.
        /// </summary>
        private string pr_fb_base_schema_name
        {
            get { return prp_fb_base_schema_name; }
            set
            {
                this.prp_fb_base_schema_name = value;
                tb_fb_base_schema_name.Text = value;
            }
        }
        private string prp_fb_base_schema_name = null;

        private string pr_fb_base_catalog_name
        {
            get { return prp_fb_base_catalog_name; }
            set
            {
                this.prp_fb_base_catalog_name = value;
                tb_fb_base_catalog_name.Text = value;
            }
        }
        private string prp_fb_base_catalog_name = null;

        private string pr_fb_base_table_name
        {
            get { return prp_fb_base_table_name; }
            set
            {
                this.prp_fb_base_table_name = value;
                tb_fb_base_table_name.Text = value;
            }
        }
        private string prp_fb_base_table_name = null;

        private string pr_fb_base_column_name
        {
            get { return prp_fb_base_column_name; }
            set
            {
                this.prp_fb_base_column_name = value;
                tb_fb_base_column_name.Text = value;
            }
        }
        private string prp_fb_base_column_name = null;

        /// <summary>
        /// Maps 0 to the Binary radio and 1 to the Text radio. Any other number is stored, and the
        /// radios are left as they are.
        /// </summary>
        private int pr_fb_blob_sub_type
        {
            get { return prp_fb_blob_sub_type; }
            set
            {
                this.prp_fb_blob_sub_type = value;
                if (value == 0)
                {
                    rb_fb_blob_subtype_binary.Checked = true;
                    rb_fb_blob_subtype_text.Checked = false;
                }
                else if (value == 1)
                {
                    rb_fb_blob_subtype_binary.Checked = false;
                    rb_fb_blob_subtype_text.Checked = true;
                }
            }
        }
        private int prp_fb_blob_sub_type = 0;


        /// <summary>
        /// Plain mirrors without a change check. A CheckBox raises CheckedChanged only when Checked
        /// actually changes, so writing the same value raises no event.
        /// </summary>
        private bool pr_fb_is_long
        {
            get { return prp_fb_is_long; }
            set
            {
                this.prp_fb_is_long = value;
                cb_fb_is_long.Checked = value;
            }
        }
        private bool prp_fb_is_long = false;

        private bool pr_fb_is_read_only
        {
            get { return prp_fb_is_read_only; }
            set
            {
                this.prp_fb_is_read_only = value;
                cb_fb_is_read_only.Checked = value;
            }
        }
        private bool prp_fb_is_read_only = false;

        private bool pr_fb_is_unique
        {
            get { return prp_fb_is_unique; }
            set
            {
                this.prp_fb_is_unique = value;
                cb_fb_is_unique.Checked = value;
            }
        }
        private bool prp_fb_is_unique = false;

        private bool pr_fb_is_expression
        {
            get { return prp_fb_is_expression; }
            set
            {
                this.prp_fb_is_expression = value;
                cb_fb_is_expression.Checked = value;
            }
        }
        private bool prp_fb_is_expression = false;

        private bool pr_fb_is_row_version
        {
            get { return prp_fb_is_row_version; }
            set
            {
                this.prp_fb_is_row_version = value;
                cb_fb_is_row_version.Checked = value;
            }
        }
        private bool prp_fb_is_row_version = false;

        private bool pr_fb_is_auto_increment
        {
            get { return prp_fb_is_auto_increment; }
            set
            {
                this.prp_fb_is_auto_increment = value;
                cb_fb_is_auto_increment.Checked = value;
            }
        }
        private bool prp_fb_is_auto_increment = false;

        private bool pr_fb_is_aliased
        {
            get { return prp_fb_is_aliased; }
            set
            {
                this.prp_fb_is_aliased = value;
                cb_fb_is_aliased.Checked = value;
            }
        }
        private bool prp_fb_is_aliased = false;
        #endregion

        #region " Verwaltung "
        /// <summary>
        /// Write-only status line. Refresh paints the text at once, while the handler that set it
        /// is still running.
        /// </summary>
        private string pr_meldung
        {
            set
            {
                if (tb_meldung == null)
                {
                    return;
                }

                if (this.prp_meldung == value)
                {
                    return;
                }

                prp_meldung = value;

                tb_meldung.Text = value;
                tb_meldung.Refresh();
            }
        }
        private string prp_meldung = null;



        /// <summary>
        /// Switches the expanded view. True shows both groups and relabels the button "Zuklappen".
        /// False hides the extended group and lets the BLOB group follow the BLOB flag. The form
        /// size is not changed here, so callers must run pr_v_groesse_einstellen afterwards.
        /// </summary>
        private bool pr_aufgeklappt_komplett
        {
            get { return prp_aufgeklappt_komplett; }
            set
            {
                if (grp_erweitert == null)
                {
                    return;
                }

                if (grp_blob == null)
                {
                    return;
                }

                if (this.prp_aufgeklappt_komplett == value)
                {
                    return;
                }

                prp_aufgeklappt_komplett = value;

                grp_erweitert.Visible = value;

                if (!value)
                {
                    btn_aufklappen.Text = "Aufklappen";
                    if (!prp_aufgeklappt_blob)
                    {
                        grp_blob.Visible = false;
                    }
                    if (prp_aufgeklappt_blob)
                    {
                        grp_blob.Visible = true;
                    }
                }
                else
                {
                    btn_aufklappen.Text = "Zuklappen";
                    grp_blob.Visible = true;
                }
            }
        }
        private bool prp_aufgeklappt_komplett = false;

        /// <summary>
        /// Shows or hides only the BLOB group. It does not look at the expanded state, and
        /// repeating the current value does nothing.
        /// </summary>
        private bool pr_aufgeklappt_blob
        {
            get { return prp_aufgeklappt_blob; }
            set
            {
                if (grp_blob == null)
                {
                    return;
                }


                if (this.prp_aufgeklappt_blob == value)
                {
                    return;
                }

                prp_aufgeklappt_blob = value;

                grp_blob.Visible = value;
            }
        }

        private bool prp_aufgeklappt_blob = false;


        /// <summary>
        /// The form size captured at Load; every resize is computed from it.
        /// </summary>
        private Size pr_startgroesse { get; set; } = default(Size);
        #endregion
        #endregion

        #region " variable "

        /// <summary>
        /// The open lists. pr_v_uc_listbox_oeffnen disposes both before it opens one, so at most
        /// one of them is set.
        /// </summary>
        internal uc_listbox_intern p_uc_listbox { get; set; } = null;
        internal frm_listbox p_frm_listbox { get; set; } = null;

        /// <summary>
        /// A title given here replaces the program title. It is read only at Load.
        /// </summary>
        internal string p_frm_titel { get; set; } = null;

        internal bool p_csv_import_spalten_einstellen_aktiv { get; set; } = false;

        /// <summary>
        /// Create or alter, set by p_f_initialisieren. Load, OK and the size check branch on it.
        /// </summary>
        private pc_enum.programm_funktion pr_programm_funktion { get; set; } = pc_enum.programm_funktion.none;

        /// <summary>
        /// The sub mode chosen at Load. It decides whether the name is copied from the form to the
        /// column or from the column to the form.
        /// </summary>
        private pc_enum.frm_spalte_sub_modus pr_frm_spalte_sub_modus { get; set; } = pc_enum.frm_spalte_sub_modus.none;

        /// <summary>
        /// The table being edited. Load and closing dereference it, so p_f_initialisieren must have
        /// set it before the form is shown.
        /// </summary>
        private cls_fb_tabelle_basis pr_fb_tabelle_basis { get; set; } = null;

        private FbCharset pr_blob_FbCharset { get; set; } = default(FbCharset);
        private string pr_blob_FbCharset_string { get; set; } = null;

        /// <summary>
        /// The type last parsed from the data type box. The data type handler compares it with
        /// p_fb_spalte to detect a change.
        /// </summary>
        private FbDbType pr_FbDbType { get; set; } = default(FbDbType);

        private frm_info pr_frm_info { get; set; } = null;
        private frm_info pr_frm_info_tastenkombinationen { get; set; } = null;

        /// <summary>
        /// These control lists are filled in p_f_initialisieren.
        /// </summary>
        private List<Button> pr_liste_button { get; set; } = null;

        private List<Button> pr_liste_cbo_button { get; set; } = null;

        private List<TextBox> pr_liste_textboxen { get; set; } = null;

        private List<CheckBox> pr_liste_checkboxen { get; set; } = null;

        private List<RadioButton> pr_liste_radiobutton { get; set; } = null;

        private List<Label> pr_liste_label { get; set; } = null;

        /// <summary>
        /// The type names offered in the data type list, built in p_f_initialisieren.
        /// </summary>
        private List<string> pr_liste_fb_data_types { get; set; } = null;

        /// <summary>
        /// The default value of the standard column of the current type; it is the fallback for a
        /// NOT NULL column with an empty default.
        /// </summary>
        object pr_default_wert_org { get; set; } = null;

        /// <summary>
        /// True while the column is being copied into the controls. It suppresses validation and
        /// re-entry meanwhile.
        /// </summary>
        private bool pr_datenuebernahme_in_die_objekte_laeuft { get; set; } = false;
        #endregion

        #region " Designer Code "
        /// <summary>
        /// Builds the form and registers it in the global window list, which closing undoes. All
        /// events are wired once here. DialogResult starts as Cancel, so any close other than a
        /// successful OK reports Cancel.
        /// </summary>
        internal frm_spalte()
        {
            cls_startwerte.p_v_default();

            this.DoubleBuffered = true;
            InitializeComponent();
            // ********************
            cls_statics.p_eigenschaften.p_liste_aller_fenster.Add(this);

            // ********************
            Load += new EventHandler(pr_v_frm_load);
            Shown += new EventHandler(pr_v_frm_shown);
            FormClosing += new FormClosingEventHandler(pr_v_frm_closing);
            FormClosed += new FormClosedEventHandler(pr_v_frm_closed);

            // ********************
            pr_v_events_definieren();


            // ********************
            DialogResult = DialogResult.Cancel;

            // ********************
            this.Icon = global::ns_gartaria.Properties.Resources.fBb_06_256x256_ico;
        }

        /// <summary>
        /// Must be called before the form is shown. The first block rejects a null table or a mode
        /// other than create or alter by setting the stop flag, and the method then returns false.
        /// The second block stores table and mode, gathers the controls into lists and builds the
        /// data type list. It returns true unless the stop flag is set at the end.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_tabelle_basis l_fb_fb_tabelle_basis, pc_enum.programm_funktion l_en_programm_funktion)
        {
            cls_startwerte.p_v_default();

            string l_str_info = null;
            string l_str_fb_daten_typ = null;
            string l_str_fb_daten_typ_bau = null;

            bool l_bo_erg = false;

            int l_int_i = 0;
            int l_int_end = 0;

            int l_int_try = 0;

            byte l_byt_int_do_i = 0;
            byte l_byt_int_do_until = 0;

            l_bo_erg = false;

            // ********************
            l_byt_int_do_i = 1;
            l_byt_int_do_until = 1;
            for (; l_byt_int_do_until == l_byt_int_do_i; l_byt_int_do_until = checked((byte)(l_byt_int_do_until + 1u)))
            {
                l_int_try = checked(l_int_try + 1);
                if (l_fb_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_int_try);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // An unknown mode is first shown to the user as a stop message; the stop flag is
                // set just below.
                if (l_en_programm_funktion != pc_enum.programm_funktion.spalte_anlegen)
                {
                    if (l_en_programm_funktion != pc_enum.programm_funktion.spalte_aendern)
                    {
                        l_str_info = string.Empty;
                        l_str_info += "Unbekannter Modus";
                        cls_msgbox.p_f_frm_msgbox_stop_ok(l_str_info, true);
                    }
                }

                l_int_try = checked(l_int_try + 1);
                if (l_en_programm_funktion != pc_enum.programm_funktion.spalte_anlegen)
                {
                    if (l_en_programm_funktion != pc_enum.programm_funktion.spalte_aendern)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_int_try);
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            l_byt_int_do_i = 0;

            // A stop flag set anywhere before, not only in this block, makes initialisation fail.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return false;
            }

            // ********************
            l_byt_int_do_i = 1;
            l_byt_int_do_until = 1;
            for (; l_byt_int_do_until == l_byt_int_do_i; l_byt_int_do_until = checked((byte)(l_byt_int_do_until + 1u)))
            {
                // ********************
                pr_fb_tabelle_basis = null;
                // Stored before the type list is built, because the version check below reads the
                // database through it.
                pr_fb_tabelle_basis = l_fb_fb_tabelle_basis;

                pr_programm_funktion = pc_enum.programm_funktion.none;
                pr_programm_funktion = l_en_programm_funktion;

                // **************
                pr_liste_button = null;
                pr_liste_button = new List<Button>();
                pr_liste_button.Add(btn_aufklappen);
                pr_liste_button.Add(btn_beenden);
                pr_liste_button.Add(btn_ok);
                pr_liste_button.Add(btn_testen);


                // ********************
                pr_liste_cbo_button = null;
                pr_liste_cbo_button = new List<Button>();
                pr_liste_cbo_button.Add(btn_fb_daten_typ);
                pr_liste_cbo_button.Add(btn_fb_blob_charset);

            

                // ********************
                pr_liste_textboxen = null;
                pr_liste_textboxen = new List<TextBox>();
                pr_liste_textboxen.Add(tb_fb_spalte_name);
                pr_liste_textboxen.Add(tb_fb_column_ordinal);
                pr_liste_textboxen.Add(tb_fb_daten_typ);
                pr_liste_textboxen.Add(tb_data_type_windows);
                pr_liste_textboxen.Add(tb_fb_provider_type);
                pr_liste_textboxen.Add(tb_meldung);
                pr_liste_textboxen.Add(tb_fb_column_size);
                pr_liste_textboxen.Add(tb_fb_numeric_precision);
                pr_liste_textboxen.Add(tb_fb_numeric_scale);
                pr_liste_textboxen.Add(tb_fb_default_wert);
                pr_liste_textboxen.Add(tb_fb_blob_segment_size);
                pr_liste_textboxen.Add(tb_fb_blob_charset);
                pr_liste_textboxen.Add(tb_fb_base_schema_name);
                pr_liste_textboxen.Add(tb_fb_base_catalog_name);
                pr_liste_textboxen.Add(tb_fb_base_table_name);
                pr_liste_textboxen.Add(tb_fb_base_column_name);


                // *************
                pr_liste_checkboxen = null;
                pr_liste_checkboxen = new List<CheckBox>();
                pr_liste_checkboxen.Add(cb_fb_is_long);
                pr_liste_checkboxen.Add(cb_fb_allow_dbnull);
                pr_liste_checkboxen.Add(cb_fb_is_read_only);
                pr_liste_checkboxen.Add(cb_fb_is_unique);
                pr_liste_checkboxen.Add(cb_fb_is_key);
                pr_liste_checkboxen.Add(cb_fb_is_expression);
                pr_liste_checkboxen.Add(cb_fb_is_row_version);
                pr_liste_checkboxen.Add(cb_fb_is_auto_increment);
                pr_liste_checkboxen.Add(cb_fb_is_aliased);


                // *************
                pr_liste_radiobutton = null;
                pr_liste_radiobutton = new List<RadioButton>();
                pr_liste_radiobutton.Add(rb_fb_blob_subtype_binary);
                pr_liste_radiobutton.Add(rb_fb_blob_subtype_text);


                // ********************
                pr_liste_label = null;
                pr_liste_label = new List<Label>();
                pr_liste_label.Add(lbl_allow_db_null);
                pr_liste_label.Add(lbl_base_catalog_name);
                pr_liste_label.Add(lbl_base_column_name);
                pr_liste_label.Add(lbl_base_schema_name);
                pr_liste_label.Add(lbl_base_table_name);
                pr_liste_label.Add(lbl_blob_character_set);
                pr_liste_label.Add(lbl_blob_segemnt_size);
                pr_liste_label.Add(lbl_blob_sub_typ);
                pr_liste_label.Add(lbl_data_type_windows);
                pr_liste_label.Add(lbl_fb_data_type);
                pr_liste_label.Add(lbl_is_aliased);
                pr_liste_label.Add(lbl_is_auto_increment);
                pr_liste_label.Add(lbl_is_expression);
                pr_liste_label.Add(lbl_is_key);
                pr_liste_label.Add(lbl_is_long);
                pr_liste_label.Add(lbl_is_read_only);
                pr_liste_label.Add(lbl_is_row_version);
                pr_liste_label.Add(lbl_is_unique);
                pr_liste_label.Add(lbl_num_precision_anzahl_stellen);
                pr_liste_label.Add(lbl_num_scale_dezimalstellen);
                pr_liste_label.Add(lbl_ordinal_reighenfolge_nr);
                pr_liste_label.Add(lbl_provider_typ);
                pr_liste_label.Add(lbl_size_groesse);
                pr_liste_label.Add(lbl_spaltenname);

                // **************************
                // *  Daten Typen          *
                l_str_fb_daten_typ = string.Empty;
                // The Boolean name is computed once and compared with each candidate below.
                l_str_fb_daten_typ = Enum.GetName(typeof(FirebirdSql.Data.FirebirdClient.FbDbType), FbDbType.Boolean);


                // *
                pr_liste_fb_data_types = null;
                pr_liste_fb_data_types = new List<string>();

                l_int_end = 0;
                // The candidates come from the global list of possible types, in that list's
                // order.
                l_int_end = cls_statics.p_eigenschaften.p_FbDbTypes_moegliche.Count;

                for (l_int_i = 0; l_int_i < l_int_end; l_int_i = checked(l_int_i + 1))
                {
                    l_str_fb_daten_typ_bau = string.Empty;
                    l_str_fb_daten_typ_bau=cls_statics.p_eigenschaften.p_FbDbTypes_moegliche[l_int_i];

                    if (l_str_fb_daten_typ_bau==l_str_fb_daten_typ)
                        {
                        // With ODS version 11.2M, Boolean is left out of the list. For example,
                        // VarChar, Boolean, Integer becomes VarChar, Integer. Other versions keep
                        // every entry.
                        if (this.pr_fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version == 11.2M)
                            {
                            continue;
                            }
                        }

                    pr_liste_fb_data_types.Add(l_str_fb_daten_typ_bau);
                }

                l_int_i = 0; // **********************
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Reached only when the stop flag is still clear after the list is built.
                l_bo_erg = true;
            }

            l_byt_int_do_i = 0;

            return l_bo_erg;
        }
        #endregion
    }
}
