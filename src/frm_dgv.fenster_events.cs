/*
 * Sets up and runs the grid form's life cycle. The Load handler configures dgv_daten and
 * dgv_filter for the mode in p_dgv_modus, either binds the grid or adds its columns by hand for
 * virtual mode, and formats and locks columns using the Firebird metadata held on
 * p_fb_tabelle_basis. It then restores the saved geometry and scroll row. Shown restores the
 * selection, appends the elapsed time and starts virtual mode, while the close and resize handlers
 * pass the work to helpers. Every handler first calls cls_startwerte.p_v_default, and the shared
 * flag cls_statics.p_eigenschaften.p_stop decides whether loading continues or the form closes.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria
{
    public partial class frm_dgv : Form
    {
        #region Events
        /// <summary>
        /// Load runs in a fixed order: setup inside a single-pass loop, an optional close on error,
        /// geometry restore, scroll-row restore, then event wiring. A break anywhere in the loop
        /// skips the rest of the setup but still reaches the close check and the layout resumes at
        /// the end.
        /// </summary>
        private void pr_v_frm_load(Object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            FbDbType crv_provider_typ = 0;
            DataGridViewRow var_row = null;
            DataGridViewColumn var_Spalte = null;
            Size var_size = new Size();
            String var_text = null, var_max = null;
            Int32 var_breite_max = 0;
            Boolean var_ok = false;
            Int32 var_i = 0, var_i_soll = 0, var_i_ist = 0, var_i_alle = 0;
            Int32 var_fehler_ende_i = 0, var_fehler_ende_wdh_i = 0;

            // The body runs exactly once because abbruch becomes 2 after the first pass. A break
            // inside this loop, but not inside the nested column loop, jumps straight to the
            // p_stop check that follows it.
            for (byte abbruch = 1; abbruch == 1; abbruch++) // Trick to be able to leave with break.
            {
                // Stays true until near the end of this method, so other code can tell that the
                // grid is still being set up.
                p_frm_load_wird_ausgefuehrt = true;

                #region  Text For Title

                // An explicit form title takes priority over the program title; if both are empty,
                // the designer text stays.
                if (!String.IsNullOrEmpty(p_frm_titel))
                {
                    this.Text = p_frm_titel;
                }
                else
                {
                    if (!String.IsNullOrEmpty(cls_statics.p_eigenschaften.p_programm_titel))
                    {
                        this.Text = cls_statics.p_eigenschaften.p_programm_titel;
                    }
                }

                #endregion  #region Text For Title

                // Each of these three suspends has a matching ResumeLayout at the end of the
                // method, and every break path reaches it, since the first possible break comes
                // after these calls.
                this.SuspendLayout();
                dgv_daten.SuspendLayout();
                dgv_filter.SuspendLayout();

                pr_v_filter_deaktivieren();

                // The grid's original background color is kept so it can be restored after any
                // recoloring.
                p_background_color_backup = dgv_daten.DefaultCellStyle.BackColor;

                dgv_daten.Font = cls_statics.p_font_calibri_10;

                dgv_daten.Name = "daten";
                dgv_filter.Name = "filter";

                // The three modes differ only in cell wrapping, selection and auto-sizing; all of
                // them fix the row header at 30 pixels and block adding or deleting rows in the
                // grid.
                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    dgv_daten.RowHeadersWidth = 30;
                    dgv_daten.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                    dgv_daten.AllowUserToAddRows = false;
                    dgv_daten.AllowUserToDeleteRows = false;
                    dgv_daten.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    dgv_daten.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    dgv_daten.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                }
                else if (p_dgv_modus == pc_enum.dgv_modus.spalten)
                {
                    dgv_daten.RowHeadersWidth = 30;
                    dgv_daten.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                    dgv_daten.AllowUserToAddRows = false;
                    dgv_daten.AllowUserToDeleteRows = false;
                    dgv_daten.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    dgv_daten.MultiSelect = false;
                    dgv_daten.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader);
                }
                else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
                {
                    dgv_daten.RowHeadersWidth = 30;
                    dgv_daten.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                    dgv_daten.AllowUserToAddRows = false;
                    dgv_daten.AllowUserToDeleteRows = false;
                    dgv_daten.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                    dgv_daten.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                    dgv_daten.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                }

                // In primary-key mode, finds the longest text in the first column by character
                // count, so the form can be made wide enough for it. Ties keep the first row
                // found, because the test is strictly greater.
                if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
                {
                    var_text = String.Empty; var_max = String.Empty;
                    var_breite_max = 0;
                    var_i_ist = 0;

                    var_i_ist = dgv_daten.Rows.Count;

                    for (var_i = 0; var_i < var_i_ist; var_i++)
                    {
                        var_row = null;
                        var_row = dgv_daten.Rows[var_i];

                        var_text = String.Empty;
                        var_text = Convert.ToString(var_row.Cells[0].Value);

                        if (var_text.Length > var_breite_max)
                        {
                            var_breite_max = var_text.Length;
                            var_max = String.Empty;
                            var_max = var_text;
                        }
                    }

                    var_i = 0;

                    #region Falls Fehlerende
                    // An earlier failure leaves the rest of the setup undone.
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }
                    #endregion  #region Falls Fehlerende

                    #region Version 1

                    var_size = new Size();
                    // Converts the character-count winner into a pixel width using the grid font;
                    // the result is used later as the form width plus 300.
                    var_size = TextRenderer.MeasureText(var_max, dgv_daten.Font);
                    var_breite_max = var_size.Width;

                    #endregion 

                }


                #region DataGridView Spalten
                dgv_filter.AllowUserToResizeColumns = true;

                dgv_filter.AllowUserToAddRows = false;
                dgv_filter.AllowUserToDeleteRows = false;
                dgv_filter.AllowUserToOrderColumns = false;
                dgv_filter.AllowUserToResizeRows = false;
                dgv_filter.DefaultCellStyle = pr_style_default;
                dgv_filter.ColumnHeadersVisible = false;
                dgv_filter.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                dgv_filter.RowHeadersVisible = false;
                dgv_filter.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                dgv_filter.EditMode = DataGridViewEditMode.EditOnEnter;
                dgv_filter.SelectionMode = DataGridViewSelectionMode.CellSelect;
                #endregion  #region DataGridView Spalten

                #region Höhe
                // Three pixels taller than one data row, so a single filter row fits without
                // scroll bars.
                dgv_filter.Height = dgv_daten.RowTemplate.Height + 3;
                #endregion  #region Höhe

                dgv_filter.ScrollBars = ScrollBars.None;

                // Keeps an existing binding source, which may already hold data, and creates one
                // only when none exists.
                if (p_binding_source_daten == null)
                {
                    p_binding_source_daten = null;
                    p_binding_source_daten = new BindingSource();
                }

                // Binding and layout stay suspended while column flags and tags are set, and are
                // resumed right after the last-visible-column lookup.
                p_binding_source_daten.SuspendBinding();
                dgv_daten.SuspendLayout();

                // Daten Quelle setzen
                if (!pr_dgv_virtual_mode)
                {
                    dgv_daten.DataSource = p_binding_source_daten;
                }
                else
                {
                    // In virtual mode no DataSource is set; columns are added in the DataTable's
                    // column order. The CellValueNeeded handler depends on this order because it
                    // reads values by column index.
                    foreach (DataColumn var_spalte in p_dt_daten.Columns)
                    {
                        dgv_daten.Columns.Add(var_spalte.ColumnName, var_spalte.Caption);
                    }
                }

                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    #region p_liste_fb_view_spalten

                    if (p_liste_fb_view_spalten != null)
                    {
                        // Each view column's metadata object is put on the grid column's Tag, and
                        // primary-key view columns become read-only. Lookup is by column name, so
                        // the names must match the grid columns.
                        foreach (cls_fb_view_spalte var_fb_view_spalte in p_liste_fb_view_spalten)
                        {
                            dgv_daten.Columns[var_fb_view_spalte.p_fb_view_spaltenname].Tag = var_fb_view_spalte;

                            if (var_fb_view_spalte.p_ist_primary_key)
                            {
                                dgv_daten.Columns[var_fb_view_spalte.p_fb_view_spaltenname].ReadOnly = true;
                            }
                        }
                    }

                    #endregion  #region p_liste_fb_view_spalten

                    #region p_fb_tabelle_basis.p_liste_fb_spalten

                    // Columns flagged read-only in the table metadata are locked in the grid as
                    // well.
                    if (p_fb_tabelle_basis.p_liste_fb_spalten != null)
                    {
                        foreach (cls_fb_spalte var_fb_spalte in p_fb_tabelle_basis.p_liste_fb_spalten)
                        {
                            if (var_fb_spalte.p_IsReadOnly)
                            {
                                dgv_daten.Columns[var_fb_spalte.p_ColumnName].ReadOnly = true;
                            }
                        }
                    }

                    #endregion  #region p_fb_tabelle_basis.p_liste_fb_spalten

                }// if (p_dgv_modus == pc_enum.dgv_modus.daten)

                #region p_FB_Primary_Keys

                // p_fb_tabelle_basis must be set in data mode, because its primary keys are read
                // here without a null check.
                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    foreach (cls_fb_primary_key var_fb_primary_key in p_fb_tabelle_basis.p_fb_primary_keys)
                    {
                        dgv_daten.Columns[var_fb_primary_key.p_fb_spalte_name].ReadOnly = true;
                    }
                }

                #endregion  #region p_FB_Primary_Keys

                #region  p_spalte_letzte_visible_true_name

                p_spalte_letzte_visible_true_name = String.Empty;
                // Keeps the name returned by cls_code.p_f_spalte_letzte_visible_true for
                // dgv_daten.
                p_spalte_letzte_visible_true_name = cls_code.p_f_spalte_letzte_visible_true(dgv_daten);

                #endregion  #region  p_spalte_letzte_visible_true_name

                dgv_daten.ResumeLayout();
                p_binding_source_daten.ResumeBinding();

                // The filter panel gets 25 pixels and a matching minimum, but starts collapsed, so
                // the filter row stays hidden at first.
                spc_filter_daten.SplitterDistance = 25;
                spc_filter_daten.Panel1MinSize = 25;

                spc_filter_daten.Panel1Collapsed = true;

                pr_lbl_meldung_font_default = null;
                // Keeps the label's starting font so it can be set back later.
                pr_lbl_meldung_font_default = lbl_meldung.Font;

                #region ForeColor

                lbl_meldung.ForeColor = cls_statics.p_color_blau;
                lbl_infos.ForeColor = cls_statics.p_color_blau;

                #endregion  #region ForeColor

                lbl_infos.Text = String.Empty;

                mst_menue.Visible = false;
                mst_menue.ForeColor = cls_statics.p_color_blau;

                #region ToolTip

                pr_tooltip = null;
                pr_tooltip = new ToolTip(components ?? (components = new System.ComponentModel.Container()));

                pr_tooltip.SetToolTip(btn_anfang, "Zum ersten Datensatz\r\n(erste angezeigte Zeile) springen.");

                pr_tooltip = null;
                pr_tooltip = new ToolTip(components ?? (components = new System.ComponentModel.Container()));

                pr_tooltip.SetToolTip(btn_ende, "Zum letzten Datensatz\r\n(letzte angezeigte Zeile) springen.");

                #endregion  #region ToolTip

                btn_anfang.Visible = false;
                btn_ende.Visible = false;

                #region cb_filtern

                // Gives the checkbox at least the height of btn_info, so the two line up.
                cb_filtern.MinimumSize = new Size(0, btn_info.Height);
                cb_filtern.Checked = false;
                cb_filtern.Visible = false;

                #endregion  #region cb_filtern

                #region Minimumgröße

                // The 400-pixel minimum sets a floor on the width: a measured text width of 80
                // asks for 380 pixels, but the form stays at 400. This minimum is replaced later
                // in Load by pr_minimum_size_ohne_filter.
                if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
                {
                    this.MinimumSize = new Size(400, this.Height);
                    Size = new Size(var_breite_max + 300, this.Height);
                }

                #endregion  #region Minimumgröße

                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    #region p_dt_fb_spalten
                    // An existing but empty column metadata table is filled before formatting,
                    // except when the SQL came from direct input. var_fehler_ende_i is raised
                    // before each check so p_f_err gets a distinct position tag.
                    if (p_fb_tabelle_basis.p_dt_fb_spalten != null)
                    {
                        if (p_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                        {
                            if (!cls_statics.p_eigenschaften.p_sql_string_aus_der_direkteingabe)
                            {
                                var_ok = false;

                                var_ok = cls_code_fb_spalte.p_f_tabelle_fb_spalten_auslesen(p_fb_tabelle_basis);

                                ++var_fehler_ende_i;

                                if (!var_ok)
                                {
                                    // p_f_err's return value becomes the stop flag; when it is
                                    // true, setup is abandoned.
                                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + var_fehler_ende_i + "");
                                }

                                if (cls_statics.p_eigenschaften.p_stop)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    #endregion  #region p_dt_fb_spalten

                    #region
                    // Start time for the column formatting pass; the difference is taken in
                    // milliseconds.
                    DateTime var_Zeit_1 = new DateTime();
                    DateTime var_Zeit_2 = new DateTime();
                    double var_Zeit_Millisekunden = 0;

                    var_Zeit_1 = DateTime.Now; // Startzeit einlesen.
                    #endregion  #region

                    var_i_alle = 0;
                    var_i_alle = dgv_daten.Columns.Count;
                    var_text = String.Empty;

                    // One if/else-if chain, split across regions, picks a format by the column's
                    // value type. Types not listed keep the default style.
                    for (var_i = 0; var_i < var_i_alle; var_i++)
                    {
                        var_Spalte = null;
                        var_Spalte = dgv_daten.Columns[var_i];
                        crv_provider_typ = 0;
                        var_i_soll = 0;

                        #region
                        if (var_Spalte.ValueType == typeof(Byte[]))
                        {
                            // The EndsWith test keeps a repeated load from adding the suffix
                            // twice: "BILD" becomes "BILD_(Byte[])" once and then stays as it is.
                            if (!var_Spalte.HeaderText.EndsWith("(Byte[])"))
                            {
                                var_Spalte.HeaderText = var_Spalte.HeaderText + "_" + "(Byte[])";
                            }

                            var_Spalte.MinimumWidth = 100;
                        }

                        #endregion  #region

                        #region

                        else if (var_Spalte.ValueType == typeof(DateTime))
                        {
                            // For direct-input data output there is no column metadata, so every
                            // DateTime column is treated as a date. If the column is missing from
                            // p_dt_fb_daten, the error is reported and crv_provider_typ keeps the
                            // value it was reset to at the top of the loop.
                            if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.direkteingabe_ausfuehren_datenausgabe)
                            {
                                try
                                {
                                    ++var_fehler_ende_wdh_i;

                                    var_i_soll = p_fb_tabelle_basis.p_dt_fb_daten.Columns[var_Spalte.Name].Ordinal;
                                    crv_provider_typ = FbDbType.Date;
                                }
                                catch (Exception fe)
                                {
                                    cls_try.p_f_err(fe, true, true, false, "" + var_fehler_ende_wdh_i + "");
                                }
                            }
                            else
                            {
                                // If the grid's column count differs from the metadata row count,
                                // the metadata is reloaded. The break below leaves only this
                                // column loop, which is why p_stop is checked again after the
                                // loop.
                                if (!(var_i_alle == p_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count))
                                {
                                    p_fb_tabelle_basis.p_dt_fb_spalten = null;
                                    p_fb_tabelle_basis.p_dt_fb_spalten = cls_code_fb_neu.p_f_fb_tabelle_spalten_aktualisieren_ausfuehren(p_fb_tabelle_basis, true);

                                    ++var_fehler_ende_i;

                                    if (p_fb_tabelle_basis.p_dt_fb_spalten == null)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + var_fehler_ende_i + "");
                                    }

                                    if (cls_statics.p_eigenschaften.p_stop)
                                    {
                                        break;
                                    }
                                }

                                try
                                {
                                    ++var_fehler_ende_wdh_i;

                                    // The metadata row is chosen by the column's position in
                                    // p_dt_fb_daten, so the metadata rows must be in the same
                                    // order as the data columns. For example, a column at ordinal
                                    // 3 reads its ProviderType from metadata row 3.
                                    var_i_soll = p_fb_tabelle_basis.p_dt_fb_daten.Columns[var_Spalte.Name].Ordinal;
                                    crv_provider_typ = (FbDbType)p_fb_tabelle_basis.p_dt_fb_spalten.Rows[var_i_soll]["ProviderType"];
                                }
                                catch (Exception fe)
                                {
                                    cls_try.p_f_err(fe, true, true, false, "" + var_fehler_ende_wdh_i + "");
                                }
                            }

                            // Date shows only the day, for example 05.03.2024. TimeStamp adds the
                            // time of day, for example 05.03.2024 14:07:09. Both are
                            // right-aligned.
                            if (crv_provider_typ == FbDbType.Date)
                            {
                                var_Spalte.DefaultCellStyle.Format = "dd.MM.yyyy";
                                var_Spalte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            else if (crv_provider_typ == FbDbType.TimeStamp)
                            {
                                var_Spalte.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
                                var_Spalte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }

                        }// if (var_Spalte.ValueType == typeof(DateTime))

                        #endregion  #region

                        #region
                        else if (var_Spalte.ValueType == typeof(TimeSpan))
                        {
                            // The general short TimeSpan format, for example 1:02:03 for one hour,
                            // two minutes and three seconds.
                            var_Spalte.DefaultCellStyle.Format = "g";
                            var_Spalte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        #endregion  #region

                        #region
                        else if (var_Spalte.ValueType == typeof(Int16))
                        {
                            // Integer types are grouped by thousands using the current culture's
                            // separator, so 1234567 shows as 1,234,567 under an English culture.
                            var_Spalte.DefaultCellStyle.Format = "#,##0";
                            var_Spalte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        #endregion  #region

                        #region
                        else if (var_Spalte.ValueType == typeof(Int32))
                        {
                            var_Spalte.DefaultCellStyle.Format = "#,##0";
                            var_Spalte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        #endregion  #region

                        #region
                        else if (var_Spalte.ValueType == typeof(Int64))
                        {
                            var_Spalte.DefaultCellStyle.Format = "#,##0";
                            var_Spalte.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        #endregion  #region

                    }



                    var_i = 0;

                    #region Falls Fehlerende
                    // Catches a stop set inside the column loop, whose own break could only leave
                    // that inner loop.
                    if (cls_statics.p_eigenschaften.p_stop)
                    { break; }
                    #endregion  #region Falls Fehlerende

                    #region Zeit Berechnen
                    var_Zeit_2 = DateTime.Now; //Endzeit einlesen.
                    var_Zeit_Millisekunden = (var_Zeit_2 - var_Zeit_1).TotalMilliseconds;
                    #endregion  #region Zeit Berechnen

                    #region
                    // The last column gets a minimum of 100 pixels and fills the remaining width.
                    // This requires at least one column, because Count - 1 is used as the index.
                    var_i_alle = var_i_alle - 1;
                    dgv_daten.Columns[var_i_alle].MinimumWidth = 100;

                    dgv_daten.Columns[var_i_alle].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    #endregion  #region

                }

                else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
                {
                    #region
                    var_i_alle = 0;
                    var_i_alle = dgv_daten.Columns.Count;
                    var_i_alle = var_i_alle - 1;
                    dgv_daten.Columns[var_i_alle].MinimumWidth = 100;
                    dgv_daten.Columns[var_i_alle].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    #endregion  #region
                }

                p_v_anzahl_datensaetze_anzeigen();

                dgv_daten.ClearSelection();



            }// Abbruch for

            #region Falls Fehlerende
            // On a stop, the form closes itself from Load. Any failure of Close is reported with
            // the repeat counter as its tag.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                try
                {
                    ++var_fehler_ende_wdh_i;

                    this.Close();
                }
                catch (Exception fe)
                {
                    cls_try.p_f_err(fe, true, true, false, "" + var_fehler_ende_wdh_i + "");
                }
            }
            #endregion  #region Falls Fehlerende

            #region frm-Position etc.



            // Saved geometry is kept separately for each mode. Position arrays hold Left then Top,
            // size arrays hold Height then Width, and each array needs at least two entries to be
            // used.
            if (p_fb_tabelle_basis != null)
            {
                if (p_dgv_modus == pc_enum.dgv_modus.daten)
                {
                    if (p_fb_tabelle_basis.p_frm_dgv_daten_position != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_daten_position.Length > 1)
                        {
                            this.Left = p_fb_tabelle_basis.p_frm_dgv_daten_position[0];
                            this.Top = p_fb_tabelle_basis.p_frm_dgv_daten_position[1];
                        }
                    }

                    if (p_fb_tabelle_basis.p_frm_dgv_daten_groesse != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_daten_groesse.Length > 1)
                        {
                            this.Height = p_fb_tabelle_basis.p_frm_dgv_daten_groesse[0];
                            this.Width = p_fb_tabelle_basis.p_frm_dgv_daten_groesse[1];
                        }
                    }

                    // The grid indexer takes the column first: a saved {2, 40} scrolls so that
                    // column 2 of row 40 is the top-left cell. Failures here are reported rather
                    // than thrown.
                    if (p_fb_tabelle_basis.p_frm_dgv_daten_erste_zelle != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_daten_erste_zelle.Length > 1)
                        {
                            if (dgv_daten.Rows.Count > 0)
                            {
                                try
                                {
                                    ++var_fehler_ende_wdh_i;
                                    dgv_daten.FirstDisplayedCell = dgv_daten[p_fb_tabelle_basis.p_frm_dgv_daten_erste_zelle[0], p_fb_tabelle_basis.p_frm_dgv_daten_erste_zelle[1]];
                                }
                                catch (Exception fe)
                                {
                                    cls_try.p_f_err(fe, true, true, false, "" + var_fehler_ende_wdh_i + "");
                                }
                            }
                        }
                    }
                }
                else if (p_dgv_modus == pc_enum.dgv_modus.spalten)
                {
                    if (p_fb_tabelle_basis.p_frm_dgv_spalten_position != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_spalten_position.Length > 1)
                        {
                            this.Left = p_fb_tabelle_basis.p_frm_dgv_spalten_position[0];
                            this.Top = p_fb_tabelle_basis.p_frm_dgv_spalten_position[1];
                        }
                    }

                    if (p_fb_tabelle_basis.p_frm_dgv_spalten_groesse != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_spalten_groesse.Length > 1)
                        {
                            this.Height = p_fb_tabelle_basis.p_frm_dgv_spalten_groesse[0];
                            this.Width = p_fb_tabelle_basis.p_frm_dgv_spalten_groesse[1];
                        }
                    }

                    if (p_fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle.Length > 1)
                        {
                            if (dgv_daten.Rows.Count > 0 && dgv_daten.Rows.Count > p_fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle[1] && dgv_daten.Columns.Count > p_fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle[0])
                            {
                                // Unlike data mode, this is not wrapped in try/catch, so the saved
                                // indexes are checked against the grid first.
                                dgv_daten.FirstDisplayedCell = dgv_daten[p_fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle[0], p_fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle[1]];
                            }
                        }
                    }
                }
                else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
                {
                    if (p_fb_tabelle_basis.p_frm_dgv_primary_key_position != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_primary_key_position.Length > 1)
                        {
                            this.Left = p_fb_tabelle_basis.p_frm_dgv_primary_key_position[0];
                            this.Top = p_fb_tabelle_basis.p_frm_dgv_primary_key_position[1];
                        }
                    }

                    if (p_fb_tabelle_basis.p_frm_dgv_primary_key_groesse != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_primary_key_groesse.Length > 1)
                        {
                            this.Height = p_fb_tabelle_basis.p_frm_dgv_primary_key_groesse[0];
                            this.Width = p_fb_tabelle_basis.p_frm_dgv_primary_key_groesse[1];
                        }
                    }

                    if (p_fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle != null)
                    {
                        if (p_fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle.Length > 1)
                        {
                            if (dgv_daten.Rows.Count > 0 && dgv_daten.Rows.Count > p_fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle[1] && dgv_daten.Columns.Count > p_fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle[0])
                            {
                                dgv_daten.FirstDisplayedCell = dgv_daten[p_fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle[0], p_fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle[1]];
                            }
                        }
                    }
                }
            }

            #endregion  #region frm-Position etc.

            #region Restore Actual Line

            //
            // Am Ende, um die Maus im richtigen Datensatz zu positionieren.
            //

            if (p_fb_tabelle_basis != null)
            {
                // Zero means no row was saved; otherwise the value counts from 1. A value of 5
                // needs at least 5 rows and scrolls row index 4 to the top. This runs after the
                // cell restore above, so it overrides that row.
                if (p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile != 0)
                {
                    if (!(dgv_daten.RowCount < p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile))
                    {
                        dgv_daten.FirstDisplayedCell = dgv_daten.Rows[p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile - 1].Cells[0];
                    }
                }
            }

            #endregion  #region Restore Actual Line

            #region Display Mode

            // Mode-specific event handlers are attached only after the grid is fully configured,
            // and only data mode shows the filter checkbox.
            if (p_dgv_modus == pc_enum.dgv_modus.daten)
            {
                cb_filtern.Visible = true;
                pr_v_dgv_daten_events_aktivieren();
            }
            else if (p_dgv_modus == pc_enum.dgv_modus.spalten)
            {
                btn_info.Visible = true;
                p_v_events_setzen_spalten_mode();
            }
            else if (p_dgv_modus == pc_enum.dgv_modus.primary_key)
            {
                p_v_events_setzen_primary_key_mode();

            }

            #endregion  #region Display Mode

            // Case-sensitive filtering is always switched on and the checkbox that would change it
            // is hidden.
            pr_gross_kleinschreibung_beachten = true;
            if (pr_dt_daten != null)
            { pr_dt_daten.CaseSensitive = pr_gross_kleinschreibung_beachten; }
            cb_gross_kleinschreibung.Checked = true;
            cb_gross_kleinschreibung.Hide();

            // Replaces any earlier minimum, including the 400-pixel one set in primary-key mode.
            this.MinimumSize = pr_minimum_size_ohne_filter;



            p_frm_load_wird_ausgefuehrt = false;

            pr_aenderung_nicht_uebernehmen = false;

            #region Navigationsbuttons anzeigen

            if (p_dgv_modus == pc_enum.dgv_modus.daten
            || p_dgv_modus == pc_enum.dgv_modus.spalten)
            {
                p_v_navigations_buttons_anzeigen();
            }

            #endregion  #region Navigationsbuttons anzeigen

            // These resumes match the suspends at the start of the setup. Passing false skips an
            // immediate layout pass.
            dgv_filter.ResumeLayout();
            dgv_daten.ResumeLayout();
            this.ResumeLayout(false);

            var_row = null;
            var_Spalte = null;
        }

        /// <summary>
        /// Runs after the form is first displayed. It restores the selected cell, appends the load
        /// time and, in virtual mode, attaches the value handler and sets the row count.
        /// </summary>
        private void pr_v_frm_shown(Object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            #region dgv_daten.ClearSelection();
            dgv_daten.ClearSelection();
            #endregion  #region dgv_daten.ClearSelection();

            #region Restore Actual Line

            if (p_fb_tabelle_basis != null)
            {
                if (p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile != 0)
                {
                    // Here the saved row is used directly as a zero-based index: a value of 5
                    // selects a cell in row index 5 when more than 5 rows exist. Any index error
                    // is swallowed by the empty catch.
                    if (!(dgv_daten.RowCount < p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile || dgv_daten.ColumnCount < p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_spalte))
                    {
                        if (dgv_daten.Rows.Count > p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile)
                        {
                            try
                            {
                                dgv_daten.Rows[p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile].Cells[p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_spalte].Selected = true;
                            }
                            catch
                            { }
                        }
                    }
                }
            }

            #endregion  #region Restore Actual Line

            #region lbl_infos

            // A default DateTime means no start time was set. Otherwise the elapsed milliseconds
            // are appended, so 1234.6 shows as " (1235 ms)". Math.Round rounds halves to even, so
            // 1234.5 shows as 1234.
            if (p_startzeit != new DateTime())
            {
                DateTime var_Endzeit = DateTime.Now;
                double var_differenz_millisekunden = (var_Endzeit - p_startzeit).TotalMilliseconds;
                lbl_infos.Text = lbl_infos.Text + " (" + Math.Round(var_differenz_millisekunden, 0) + " ms)";
            }

            #endregion  #region lbl_infos

            #region Virtual Mode Einstellungen

            if (pr_dgv_virtual_mode)
            {
                // The handler is attached before RowCount is set, so every cell the grid asks for
                // is read from p_dt_daten.
                dgv_daten.VirtualMode = true;
                dgv_daten.CellValueNeeded += new DataGridViewCellValueEventHandler(pr_v_dgv_daten_cell_value_needed);
                dgv_daten.RowCount = p_dt_daten.Rows.Count;
            }

            #endregion  #region Virtual Mode Einstellungen

        } // private void pr_v_frm_shown(Object sender, EventArgs e)

        /// <summary>
        /// Closing hands off to pr_v_frm_schliessen_aktionen.
        /// </summary>
        private void pr_v_frm_closing(Object sender, FormClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            pr_v_frm_schliessen_aktionen();
        }
        private void pr_v_frm_closed(Object sender, FormClosedEventArgs e)
        {
            cls_startwerte.p_v_default();
        }

        private void pr_v_frm_size_changed(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            p_v_navigations_buttons_anzeigen();
        }

        /// <summary>
        /// Filter and navigation updates run inside a layout suspension, so they apply in one pass.
        /// ResumeLayout(false) skips an immediate layout pass.
        /// </summary>
        private void pr_v_frm_resize(object sender, System.EventArgs e)
        {
            cls_startwerte.p_v_default();

            this.SuspendLayout();

            p_v_dgv_filter_einstellen();
            p_v_navigations_buttons_anzeigen();

            this.ResumeLayout(false);
        }

        #region Virtual Mode

        /// <summary>
        /// Reads the value from the DataTable by row index and column index. This works because the
        /// grid columns were added in the DataTable's column order and RowCount equals its row
        /// count.
        /// </summary>
        private void pr_v_dgv_daten_cell_value_needed(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRow var_row = this.p_dt_daten.Rows[e.RowIndex];
            e.Value = var_row[e.ColumnIndex];
        }

        #endregion  #region Virtual Mode

        #endregion  #region Events

        #region Code
        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion  #region Code
    } // public partial class frm_dgv : Form
} // namespace ns_gartaria
