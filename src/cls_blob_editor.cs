/*
 * Opens, fills and saves an editor form for the binary content of one data grid cell, and moves
 * rich text or images between that editor and the clipboard. Opening finds the grid's table
 * through its top-level frm_dgv, reads the cell's bytes with a SELECT keyed on the row's primary
 * key, and either refreshes a visible frm_blob_editor of the same database or shows a new one.
 * Saving reads the table, key, column and buffer stored on that form and runs a parameterised
 * UPDATE. The public methods report failures through the shared stop flag in
 * cls_statics.p_eigenschaften and return true only when their main block ends without raising it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// Holds only static methods; the per-cell state (table, key name and value, column name, cell
    /// and buffer) lives on the editor form, where opening stores it and saving reads it back.
    /// </summary>
    class cls_blob_editor
    {
        // ****************************************************
        internal static bool p_f_blob_editor_oeffnen
            (System.Windows.Forms.DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            frm_blob_editor lv_frm_blob_editor = null;

            cls_fb_tabelle_basis lv_tabelle_basis = null;
            StringBuilder lv_sb = null;
            DataGridViewCell lv_dgv_zelle = null;
            cls_fb_primary_key lv_primary_key = null;
            Form lv_form = null;
            byte[] lv_buffer = null;
            object lv_primary_key_wert = null;
            string lv_name_primary_key_spalte = null;
            string lv_name_tabelle = null;
            string lv_name_aktuelle_spalte = null;

            string lv_spaltennamen_abfrage = null;

            int lv_dgv_zelle_column_index = 0;
            int lv_dgv_zelle_row_index = 0;
            int lv_dgv_selected_cells_count = 0;
            int lv_count = 0;
            int lv_count_i = 0;

            bool lv_ergebnis = false;
            bool lv_window_existiert = false;

            int lv_i = 0;

            byte lv_x = 0;
            byte lv_y = 1;
            byte lv_y_count = 1;

            lv_ergebnis = false;

            // Runs at most once and serves as a block that break can leave. Each check raises lv_i
            // before testing, so the text handed to cls_stop.p_f_err names the failing check, here
            // "1", and its return value becomes the shared stop flag.
            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                lv_i = checked(lv_i + 1);

                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            lv_x = 0;

            // With the stop flag raised, lv_y becomes 0 so the main block is skipped and
            // lv_ergebnis stays false.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }

            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                // (Function)
                lv_tabelle_basis = null;
                // Null means the grid's table could not be found or did not have exactly one
                // primary key; pr_f_fb_tabelle_aus_dgv may already have shown a warning, and the
                // null is turned into a stop here.
                lv_tabelle_basis = pr_f_fb_tabelle_aus_dgv(l_dgv);

                lv_i = checked(lv_i + 1);

                if (lv_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_count = 0;
                lv_count = lv_tabelle_basis.p_fb_primary_keys.Count;

                if (lv_count > 1)
                {
                    // Zu mehren Primary Keys Fall
                    cls_meldungen.p_v_todo();
                }

                // A key is needed to address the row; without one the WHERE clause built below
                // would be empty and removing the trailing five characters would cut into the
                // query text.
                if (lv_count < 1)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_dgv_selected_cells_count = 0;
                lv_dgv_selected_cells_count = l_dgv.SelectedCells.Count;

                // Exactly one selected cell is needed, since its column names the binary column
                // and its row supplies the key values; zero or several selected cells stop the
                // open.
                if (lv_dgv_selected_cells_count != 1)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                // SelectedCells[0]; 
                lv_dgv_zelle = null;
                // The cell object itself is kept and handed to the editor, so the later save still
                // knows which cell it belongs to.
                lv_dgv_zelle = l_dgv.SelectedCells[0];

                lv_dgv_zelle_column_index = 0;
                lv_dgv_zelle_column_index = lv_dgv_zelle.ColumnIndex;

                lv_dgv_zelle_row_index = 0;
                lv_dgv_zelle_row_index = lv_dgv_zelle.RowIndex;


                lv_name_tabelle = string.Empty;
                lv_name_tabelle = lv_tabelle_basis.p_name;

                lv_name_aktuelle_spalte = string.Empty;
                // The grid column's Name is used as the database column name, so grid columns must
                // carry the table's column names.
                lv_name_aktuelle_spalte = l_dgv.Columns[lv_dgv_zelle_column_index].Name;


                lv_spaltennamen_abfrage = null;
                lv_sb = null;
                lv_sb = new StringBuilder();

                // Builds for example SELECT "DATEN" FROM "KUNDE" WHERE, with both names copied
                // verbatim between double quotes, which Firebird matches as case-sensitive
                // identifiers.
                lv_sb.Append("SELECT ");
                lv_sb.Append("\"");
                lv_sb.Append(lv_name_aktuelle_spalte);
                lv_sb.Append("\"");
                lv_sb.Append(" FROM ");
                lv_sb.Append("\"");
                lv_sb.Append(lv_name_tabelle);
                lv_sb.Append("\"");
                lv_sb.Append(" WHERE ");


                lv_count = 0;
                lv_count = lv_tabelle_basis.p_fb_primary_keys.Count;

                lv_count_i = 0;
                // Appends one condition per key, each followed by " AND ". The value comes from
                // the same grid row under the key column's name, so that column must be present in
                // the grid. After the loop the key name and value variables hold the last key's,
                // and those are what the editor receives.
                while (lv_count_i < lv_count)
                {
                    lv_count_i = checked(lv_count_i + 1);

                    lv_primary_key = null;
                    lv_primary_key = lv_tabelle_basis.p_fb_primary_keys[lv_count_i - 1];

                    lv_name_primary_key_spalte = null;
                    lv_name_primary_key_spalte = lv_primary_key.p_fb_spalte_name;

                    lv_primary_key_wert = null;
                    lv_primary_key_wert = l_dgv.Rows[lv_dgv_zelle_row_index].Cells[lv_name_primary_key_spalte].Value;

                    lv_sb.Append("\"");
                    lv_sb.Append(lv_name_primary_key_spalte);
                    lv_sb.Append("\"");
                    lv_sb.Append(" = ");
                    lv_sb.Append(pr_f_sql_literal(lv_primary_key_wert));
                    lv_sb.Append(" AND ");
                }

                lv_count_i = 0;


                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                // Drops the final " AND " (five characters) and closes the statement. With key ID
                // and value 42 the text ends ...WHERE "ID" = '42';.
                lv_sb.Remove(checked(lv_sb.Length - 5), 5);
                lv_sb.Append(";");


                lv_spaltennamen_abfrage = null;
                lv_spaltennamen_abfrage = string.Empty;
                lv_spaltennamen_abfrage = lv_sb.ToString();


                // (Function)
                lv_buffer = null;
                // Reads the chosen column of the addressed row into a byte array; a null result
                // stops the open before any window is touched.
                lv_buffer = cls_fb_db_lesen.p_f_fb_data_reader_nach_byte_array
                (
                    lv_tabelle_basis.p_fb_datenbank,
                    lv_tabelle_basis,
                    lv_spaltennamen_abfrage,
                    0
                );


                lv_i = checked(lv_i + 1);

                if (lv_buffer == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_window_existiert = false;

                lv_count = 0;
                // Only windows registered on the same database are candidates for reuse.
                lv_count = lv_tabelle_basis.p_fb_datenbank.p_liste_fenster.Count;

                lv_count_i = 0;
                // Skips entries that are not blob editors, are disposed or are hidden. The loop
                // does not stop at a match, so when several qualify the last one in the list is
                // reused.
                while (lv_count_i < lv_count)
                {
                    lv_count_i = checked(lv_count_i + 1);


                    // (als Variable im Zugriff)
                    lv_form = null;
                    lv_form = lv_tabelle_basis.p_fb_datenbank.p_liste_fenster[lv_count_i - 1];

                    if (!(lv_form is frm_blob_editor))
                    {
                        continue;
                    }

                    if (lv_form.IsDisposed == true)
                    {
                        continue;
                    }

                    if (lv_form.Visible == false)
                    {
                        continue;
                    }

                    lv_frm_blob_editor = null;
                    lv_frm_blob_editor = lv_form as frm_blob_editor;


                    lv_i = checked(lv_i + 1);

                    if (lv_frm_blob_editor == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i)
                        );
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }


                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                // Reuses the found editor by overwriting its table, cell, key, column and buffer,
                // so a later save writes to the newly selected cell; the form is neither shown
                // again nor activated here.
                if (lv_frm_blob_editor != null)
                {
                    // (als Variable im Zugriff)
                    if (l_dgv.TopLevelControl is frm_dgv)
                    {
                        // Links the editor back to the grid's window when the grid sits on a
                        // frm_dgv; otherwise the editor keeps its earlier link.
                        lv_frm_blob_editor.p_frm_dgv =
                            l_dgv.TopLevelControl as frm_dgv;
                    }

                    lv_frm_blob_editor.p_fb_tabelle_basis = lv_tabelle_basis;
                    lv_frm_blob_editor.p_dgv_zelle = lv_dgv_zelle;
                    lv_frm_blob_editor.p_binary_buffer = lv_buffer;

                    lv_frm_blob_editor.p_fb_primary_key_wert = lv_primary_key_wert;
                    lv_frm_blob_editor.p_fb_primary_key_name = lv_name_primary_key_spalte;
                    lv_frm_blob_editor.p_fb_aktuelle_spalte_name = lv_name_aktuelle_spalte;

                    lv_frm_blob_editor.p_binary_buffer = lv_buffer;
                }


                // No reusable editor: create one, initialise it with the table, fill in the same
                // state and show it modeless, so this method returns while the editor stays open.
                if (lv_frm_blob_editor == null)
                {
                    lv_frm_blob_editor = null;
                    lv_frm_blob_editor = new frm_blob_editor();

                    lv_ergebnis = false;
                    // A failed initialisation stops before the form is filled or shown.
                    lv_ergebnis = lv_frm_blob_editor.p_f_initialisieren(lv_tabelle_basis);

                    lv_i = checked(lv_i + 1);

                    if (lv_ergebnis == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i)
                        );
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }


                    lv_frm_blob_editor.p_frm_titel =
                        "GartaRia - " + "BLOB Editor";

                    if (l_dgv.TopLevelControl is frm_dgv)
                    {
                        lv_frm_blob_editor.p_frm_dgv =
                            l_dgv.TopLevelControl as frm_dgv;
                    }

                    lv_frm_blob_editor.p_fb_tabelle_basis = lv_tabelle_basis;
                    lv_frm_blob_editor.p_dgv_zelle = lv_dgv_zelle;

                    lv_frm_blob_editor.p_fb_primary_key_wert = lv_primary_key_wert;
                    lv_frm_blob_editor.p_fb_primary_key_name = lv_name_primary_key_spalte;
                    lv_frm_blob_editor.p_fb_aktuelle_spalte_name = lv_name_aktuelle_spalte;

                    lv_frm_blob_editor.p_binary_buffer = lv_buffer;


                    // Show is the last step, so the form is fully filled before the user sees it.
                    lv_frm_blob_editor.Show();
                }


                // Reached only when every check above passed.
                lv_ergebnis = true;
            }

            lv_x = 0;


            lv_tabelle_basis = null;
            lv_sb = null;
            lv_dgv_zelle = null;
            lv_primary_key = null;
            lv_form = null;
            lv_buffer = null;

            lv_primary_key_wert = null;


            // False whenever the stop flag was raised before or during the main block.
            return lv_ergebnis;
        }

        // ****************************************************
        internal static bool p_f_blob_inhalt_schreiben
            (frm_blob_editor l_frm_blob_editor, bool l_inhalt_loeschen)
        {
            cls_startwerte.p_v_default();

            cls_fb_command_parameters lv_fb_parameters = null;
            cls_fb_command_parameter lv_fb_parameter = null;

            StringBuilder lv_sb = null;
            string lv_name_tabelle = null;
            string lv_name_parameter = null;
            string lv_sql_string = null;

            int lv_column_index = 0;
            int lv_row_index = 0;

            bool lv_ergebnis = false;

            int lv_i = 0;

            byte lv_x = 0;
            byte lv_y = 1;
            byte lv_y_count = 1;

            lv_ergebnis = false;

            // Checks, in order, the form, its table, buffer, cell, key value, column name and key
            // name, each raising the stop flag when missing; the buffer must be non-null even when
            // l_inhalt_loeschen asks to clear the column.
            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                lv_i = checked(lv_i + 1);

                if (l_frm_blob_editor == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_i = checked(lv_i + 1);

                if (l_frm_blob_editor.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_i = checked(lv_i + 1);

                if (l_frm_blob_editor.p_binary_buffer == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_i = checked(lv_i + 1);

                if (l_frm_blob_editor.p_dgv_zelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_i = checked(lv_i + 1);

                if (l_frm_blob_editor.p_fb_primary_key_wert == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_i = checked(lv_i + 1);

                if (string.IsNullOrEmpty(l_frm_blob_editor.p_fb_aktuelle_spalte_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_i = checked(lv_i + 1);

                if (string.IsNullOrEmpty(l_frm_blob_editor.p_fb_primary_key_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            lv_x = 0;


            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }

            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));


                lv_name_tabelle = string.Empty;
                lv_name_tabelle = l_frm_blob_editor.p_fb_tabelle_basis.p_name;

                lv_column_index = 0;
                lv_column_index = l_frm_blob_editor.p_dgv_zelle.ColumnIndex;

                lv_row_index = 0;
                lv_row_index = l_frm_blob_editor.p_dgv_zelle.RowIndex;

                // The parameter is named after the column with a leading @, so column BILD gives
                // @BILD.
                lv_name_parameter = string.Empty;
                lv_name_parameter += "@";
                lv_name_parameter += l_frm_blob_editor.p_fb_aktuelle_spalte_name;


                lv_fb_parameters = null;
                lv_fb_parameters =
                    new cls_fb_command_parameters();


                lv_sb = null;
                lv_sb = new StringBuilder();

                // Builds for example UPDATE "KUNDE" SET "BILD" = @BILD WHERE "ID" = '42'; the
                // binary content travels as a parameter while the single key value is written
                // inline as a quoted literal by pr_f_sql_literal. Only one key column is used,
                // matching the single-key tables that opening accepts.
                lv_sb.Append("UPDATE ");
                lv_sb.Append("\"");
                lv_sb.Append(lv_name_tabelle);
                lv_sb.Append("\"");
                lv_sb.Append(" SET ");
                lv_sb.Append("\"");
                lv_sb.Append(l_frm_blob_editor.p_fb_aktuelle_spalte_name);
                lv_sb.Append("\"");
                lv_sb.Append(" = ");
                lv_sb.Append(lv_name_parameter);
                lv_sb.Append(" WHERE ");
                lv_sb.Append("\"");
                lv_sb.Append(l_frm_blob_editor.p_fb_primary_key_name);
                lv_sb.Append("\"");
                lv_sb.Append(" = ");
                lv_sb.Append(pr_f_sql_literal(l_frm_blob_editor.p_fb_primary_key_wert));
                lv_sb.Append(";");


                lv_fb_parameter = null;
                lv_fb_parameter =
                    new cls_fb_command_parameter();

                lv_fb_parameter.p_ParameterName = lv_name_parameter;
                // Set explicitly because the parameter class defaults to FbDbType.Array.
                lv_fb_parameter.p_FbDbType =
                    FirebirdSql.Data.FirebirdClient.FbDbType.Binary;

                // Normal save: the buffer and its length go into the parameter.
                if (l_inhalt_loeschen == false)
                {
                    lv_fb_parameter.p_wert =
                        l_frm_blob_editor.p_binary_buffer;

                    lv_fb_parameter.p_size =
                        l_frm_blob_editor.p_binary_buffer.Length;
                }

                // Clearing: the value is null and p_size keeps its default of 0.
                if (l_inhalt_loeschen == true)
                {
                    lv_fb_parameter.p_wert =
                        null;
                }


                lv_fb_parameters.Add(lv_fb_parameter);


                lv_sql_string = string.Empty;
                lv_sql_string = lv_sb.ToString();

                // (Function)
                lv_ergebnis = false;
                // Runs the statement on the table's database; a false result raises the stop flag,
                // so the method returns false.
                lv_ergebnis = cls_fb_db_schreiben.p_f_fb_sql_string_ausfuehren_parameter_version
                (
                    l_frm_blob_editor.p_fb_tabelle_basis.p_fb_datenbank,
                    lv_fb_parameters,
                    lv_sql_string
                );


                lv_i = checked(lv_i + 1);

                if (lv_ergebnis == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                lv_ergebnis = true;
            }

            lv_x = 0;


            lv_fb_parameters = null;
            lv_fb_parameter = null;

            lv_sb = null;


            return lv_ergebnis;
        }


        // ****************************************************
        internal static bool p_f_blob_editor_aus_zwischenablage_einfuegen_rtf_format
            (RichTextBox l_rtbox)
        {
            cls_startwerte.p_v_default();

            List<DataFormats.Format> lv_liste_data_formats = null;
            DataFormats.Format lv_data_format = null;

            frm_auswahl lv_frm_auswahl = null;

            string lv_data_format_name = null;

            DialogResult lv_dr = DialogResult.Cancel;

            bool lv_ergebnis = false;
            bool lv_ergebnis_paste = false;

            int lv_count = 0;
            int lv_count_i = 0;

            int lv_i = 0;

            int lv_i_paste = 0;

            byte lv_x = 0;
            byte lv_x_count = 1;
            byte lv_y = 1;

            lv_ergebnis = false;

            // Lets the user choose a clipboard format from the configured list and pastes
            // clipboard data in that format into the editor's rich text box. Only a null box is
            // checked before the main block.
            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                lv_i = checked(lv_i + 1);

                if (l_rtbox == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            lv_x = 0;


            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }


            while (lv_x < lv_y)
            {
                // The box's form is cast to frm_blob_editor throughout, so l_rtbox must sit on
                // such a form; both message lines are reset first so no earlier result stays
                // visible.
                lv_x = checked((byte)(lv_x + 1));

                ((frm_blob_editor)l_rtbox.FindForm()).p_meldung_blau =
                    string.Empty;
                ((frm_blob_editor)l_rtbox.FindForm()).p_meldung_rot =
                    string.Empty;


                lv_liste_data_formats = null;
                lv_liste_data_formats =
                    new List<DataFormats.Format>();

                lv_count = 0;
                lv_count =
                    cls_statics.p_eigenschaften.p_liste_data_formats.Count;

                lv_count_i = 0;
                // Turns each configured format name from the shared list into a
                // DataFormats.Format; GetFormat registers a name it does not know yet, so every
                // entry yields one.
                while (lv_count_i < lv_count)
                {
                    lv_count_i = checked(lv_count_i + 1);


                    lv_data_format_name = null;
                    lv_data_format_name =
                        cls_statics.p_eigenschaften.p_liste_data_formats[lv_count_i - 1];


                    // (Function)
                    lv_data_format = null;
                    lv_data_format =
                        DataFormats.GetFormat(lv_data_format_name);


                    lv_liste_data_formats.Add(lv_data_format);
                }

                lv_count_i = 0;


                lv_frm_auswahl = null;
                // The choice dialog is owned by the editor form and lists the format names in the
                // configured order.
                lv_frm_auswahl =
                    new frm_auswahl(l_rtbox.FindForm());

                lv_frm_auswahl.p_frm_titel =
                    "GartaRia - " + "BLOB Editor";


                lv_count = 0;
                lv_count =
                    lv_liste_data_formats.Count;

                lv_count_i = 0;
                while (lv_count_i < lv_count)
                {
                    lv_count_i = checked(lv_count_i + 1);


                    lv_frm_auswahl.p_clb_auswahl.Items.Add
                    (
                        lv_liste_data_formats[lv_count_i - 1].Name
                    );
                }

                lv_count_i = 0;


                // Modal; the dialog is disposed at the end of the method, because a form shown
                // with ShowDialog is not disposed when it closes.
                lv_frm_auswahl.ShowDialog();


                lv_dr = DialogResult.Cancel;
                lv_dr = lv_frm_auswahl.DialogResult;

                // Cancelling counts as success: the method returns true without touching the box.
                if (lv_dr != DialogResult.OK)
                {
                    lv_x = 0;

                    lv_ergebnis = true;

                    break;
                }


                // (Function)
                lv_data_format = null;
                // p_auswahl holds the chosen format name, which is looked up again as a format.
                lv_data_format =
                    DataFormats.GetFormat(lv_frm_auswahl.p_auswahl);


                // Pastes only when the clipboard actually offers that format; otherwise a red
                // message is shown and the method still returns true.
                if (Clipboard.ContainsData(lv_data_format.Name))
                {
                    try
                    {
                        lv_i_paste = checked(lv_i_paste + 1);

                        lv_ergebnis_paste = false;

                        // Inserts the clipboard content in the chosen format at the box's current
                        // selection.
                        l_rtbox.Paste(lv_data_format);
                        ((frm_blob_editor)l_rtbox.FindForm()).p_meldung_blau =
                            string.Format
                            (
                                "Objekt im Format '{0}' eingefügt.",
                                lv_data_format.Name
                            );
                        ((frm_blob_editor)l_rtbox.FindForm()).p_meldung_rot =
                            string.Empty;

                        lv_ergebnis_paste = true;
                    }
                    catch (Exception e)
                    {
                        // Logs the exception with the attempt counter; lv_ergebnis_paste stays
                        // false, which raises the stop flag just below.
                        cls_try.p_f_err
                        (
                            e,
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i_paste)
                        );
                    }

                    lv_i = checked(lv_i + 1);

                    if (lv_ergebnis_paste == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i)
                        );
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                else
                {
                    ((frm_blob_editor)l_rtbox.FindForm()).p_meldung_rot =
                    "Daten können nicht konvertiert werden.";
                }


                // Once the dialog was confirmed the block ends with true whether or not the format
                // was available; only a failed paste, which broke out earlier, returns false.
                if (lv_dr == DialogResult.OK)
                {
                    lv_x = 0;

                    lv_ergebnis = true;

                    break;
                }
            }

            lv_x = 0;


            // A raised stop flag becomes a red error message on the editor form.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                ((frm_blob_editor)l_rtbox.FindForm()).p_meldung_rot =
                    "Beim Einfügen ist ein Fehler aufgetreten.";
            }


            // Disposes the dialog on every path that created it.
            if (lv_frm_auswahl != null)
            {
                lv_frm_auswahl.Dispose();
            }

            lv_frm_auswahl = null;
            lv_liste_data_formats = null;
            lv_data_format = null;


            return lv_ergebnis;
        }

        // ****************************************************
        internal static bool p_f_blob_editor_aus_zwischenablage_einfuegen_pb_image_format
            (PictureBox l_pb_image)
        {
            cls_startwerte.p_v_default();

            DataFormats.Format lv_data_format = null;

            string lv_data_format_name = null;

            bool lv_ergebnis = false;
            bool lv_ergebnis_copy = false;

            int lv_count = 0;
            int lv_count_i = 0;

            int lv_i = 0;

            int lv_i_copy = 0;

            byte lv_x = 0;
            byte lv_x_count = 1;
            byte lv_y = 1;

            lv_ergebnis = false;

            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                lv_i = checked(lv_i + 1);

                if (l_pb_image == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            lv_x = 0;


            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }


            // Copies a bitmap from the clipboard into the editor's picture box. Of the configured
            // format names only the Bitmap entry is used, and only when the clipboard offers it.
            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));


                lv_count = 0;
                lv_count =
                    cls_statics.p_eigenschaften.p_liste_data_formats.Count;

                lv_count_i = 0;
                while (lv_count_i < lv_count)
                {
                    lv_count_i = checked(lv_count_i + 1);


                    lv_data_format_name = null;
                    lv_data_format_name =
                        cls_statics.p_eigenschaften.p_liste_data_formats[lv_count_i - 1];


                    // (Function)
                    lv_data_format = null;
                    lv_data_format =
                        DataFormats.GetFormat(lv_data_format_name);


                    // Skips names the clipboard does not offer, then every name other than Bitmap,
                    // so at most the Bitmap entry reaches the paste.
                    if (Clipboard.ContainsData(lv_data_format_name) == false)
                    {
                        continue;
                    }

                    if (lv_data_format_name != DataFormats.Bitmap)
                    {
                        continue;
                    }

                    try
                    {
                        lv_i_copy = checked(lv_i_copy + 1);

                        lv_ergebnis_copy = false;

                        // On success the editor's object type becomes image and a blue message
                        // names the format.
                        l_pb_image.Image = Clipboard.GetImage();
                        ((frm_blob_editor)l_pb_image.FindForm()).p_objekt_typ =
                            pc_enum.blob_editor_objekt_typ.image;
                        ((frm_blob_editor)l_pb_image.FindForm()).p_meldung_blau =
                            string.Format
                            (
                                "Objekt im Format '{0}' eingefügt.",
                                lv_data_format_name
                            );
                        ((frm_blob_editor)l_pb_image.FindForm()).p_meldung_rot =
                            string.Empty;

                        lv_ergebnis_copy = true;
                    }
                    catch (Exception e)
                    {
                        // Logs the exception with the attempt counter; lv_ergebnis_copy stays
                        // false, which raises the stop flag below.
                        cls_try.p_f_err
                        (
                            e,
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i_copy)
                        );
                    }


                    lv_i = checked(lv_i + 1);

                    if (lv_ergebnis_copy == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i)
                        );
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }


                    // Leaves after the first handled entry, whether the paste succeeded or not.
                    break;
                }

                lv_count_i = 0;


                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                // Also reached when no Bitmap entry is configured or on the clipboard: nothing
                // changes and the result is true.
                lv_ergebnis = true;
            }


            lv_x = 0;

            lv_data_format = null;


            return lv_ergebnis;
        }

        // ****************************************************
        internal static bool p_f_blob_editor_in_zwischenablage_kopieren
            (object l_tag_object)
        {
            cls_startwerte.p_v_default();

            RichTextBox l_rtbox = null;
            PictureBox l_pb_image = null;

            bool lv_ergebnis = false;
            bool lv_ergebnis_copy = false;

            int lv_i = 0;

            int lv_i_copy = 0;

            byte lv_x = 0;
            byte lv_x_count = 1;
            byte lv_y = 1;

            lv_ergebnis = false;

            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                lv_i = checked(lv_i + 1);

                if (l_tag_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            lv_x = 0;


            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }


            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));


                // The object's type picks the source: a RichTextBox copies its selected RTF, a
                // PictureBox copies its image, and any other object copies nothing yet still
                // returns true.
                if (l_tag_object is RichTextBox)
                {
                    l_rtbox = null;
                    l_rtbox =
                        l_tag_object as RichTextBox;

                    try
                    {
                        lv_i_copy = checked(lv_i_copy + 1);

                        lv_ergebnis_copy = false;

                        DataFormats.Format lv_rtf =
                            DataFormats.GetFormat(DataFormats.Rtf);

                        // Only the selection is copied, as RTF markup, stored under the Rtf format
                        // name.
                        string lv_selected_rtf =
                            l_rtbox.SelectedRtf;

                        Clipboard.SetData
                        (
                            lv_rtf.Name,
                            lv_selected_rtf
                        );

                        lv_ergebnis_copy = true;
                    }
                    catch (Exception e)
                    {
                        cls_try.p_f_err
                        (
                            e,
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i_copy)
                        );
                    }

                    // A failed copy shows a red message on the editor and then raises the stop
                    // flag, so the result is false.
                    if (lv_ergebnis_copy == false)
                    {
                        ((frm_blob_editor)l_rtbox.FindForm()).p_meldung_rot =
                        "Das Kopieren in die Zwischenablage ist fehlgeschlagen.";
                    }


                    lv_i = checked(lv_i + 1);

                    if (lv_ergebnis_copy == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i)
                        );
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                else if (l_tag_object is PictureBox)
                {
                    l_pb_image = null;
                    l_pb_image =
                        l_tag_object as PictureBox;

                    try
                    {
                        lv_i_copy = checked(lv_i_copy + 1);

                        lv_ergebnis_copy = false;

                        // SetDataObject without the copy flag keeps the image only while the
                        // application runs; a null Image makes it throw, which lands in the catch
                        // below.
                        Clipboard.SetDataObject(l_pb_image.Image);


                        lv_ergebnis_copy = true;
                    }
                    catch (Exception e)
                    {
                        cls_try.p_f_err
                        (
                            e,
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i_copy)
                        );
                    }

                    if (lv_ergebnis_copy == false)
                    {
                        ((frm_blob_editor)l_pb_image.FindForm()).p_meldung_rot =
                        "Das Kopieren in die Zwischenablage ist fehlgeschlagen.";
                    }


                    lv_i = checked(lv_i + 1);

                    if (lv_ergebnis_copy == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i)
                        );
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }


                lv_ergebnis = true;
            }


            lv_x = 0;

            l_rtbox = null;
            l_pb_image = null;


            return lv_ergebnis;
        }


        // ****************************************************
        private static string pr_f_sql_literal
            (object l_wert)
        {
            // Converts with the invariant culture so numbers and dates do not follow the user's
            // locale, e.g. 3.5 gives '3.5'; null becomes an empty string and yields ''. Each
            // single quote inside is doubled, so it's becomes 'it''s'.
            string lv_text = Convert.ToString(l_wert, CultureInfo.InvariantCulture) ?? string.Empty;

            return "'" + lv_text.Replace("'", "''") + "'";
        }


        // ****************************************************
        private static cls_fb_tabelle_basis pr_f_fb_tabelle_aus_dgv
            (DataGridView l_dgv)
        {
            cls_startwerte.p_v_default();

            frm_dgv lv_frm_dgv = null;
            cls_fb_tabelle_basis lv_tabelle_basis = null;

            cls_liste_fb_primary_keys lv_fb_primary_keys = null;
            BindingSource lv_bs = null;
            cls_datatable lv_dt = null;

            object lv_datasource = null;

            string lv_meldungstext = null;

            int lv_count = 0;

            int lv_i = 0;

            bool lv_ergebnis = false;

            // (Function Result)
            cls_fb_tabelle_basis lv_result = null;

            lv_result = null;


            byte lv_x = 0;
            byte lv_y = 1;
            byte lv_y_count = 1;

            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));

                lv_i = checked(lv_i + 1);

                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            lv_x = 0;



            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lv_y = 0;
            }



            // Follows the grid's DataSource to a BindingSource whose DataSource is a
            // cls_datatable, then the grid's top-level frm_dgv and its table. Each Break-Situation
            // leaves the result null without raising the stop flag, leaving the caller to report
            // it.
            while (lv_x < lv_y)
            {
                lv_x = checked((byte)(lv_x + 1));


                lv_datasource = null;
                lv_datasource = l_dgv.DataSource;

                if (lv_datasource == null)
                {
                    // Break-Situation
                    break;
                }

                if (lv_datasource is BindingSource == false)
                {
                    // Break-Situation
                    break;
                }


                lv_bs = null;
                // The cls_konvertierung helpers return the typed object; a null from them raises
                // the stop flag.
                lv_bs = cls_konvertierung.p_f_object_als_binding_source(lv_datasource);

                lv_i = checked(lv_i + 1);

                if (lv_bs == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                if (lv_bs.DataSource == null)
                {
                    // Break-Situation
                    break;
                }

                if (lv_bs.DataSource is cls_datatable == false)
                {
                    // Break-Situation
                    break;
                }


                lv_dt = null;
                lv_dt = cls_konvertierung.p_f_object_als_datatable(lv_bs.DataSource);

                lv_i = checked(lv_i + 1);

                if (lv_bs == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                if ((l_dgv.TopLevelControl is frm_dgv) == false)
                {
                    // Break-Situation
                    break;
                }


                lv_frm_dgv = null;
                lv_frm_dgv = cls_konvertierung.p_f_object_als_frm_dgv(l_dgv.TopLevelControl);

                lv_i = checked(lv_i + 1);

                if (lv_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (
                        true,
                        true,
                        false,
                        string.Format("{0}", lv_i)
                    );
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }


                if (lv_frm_dgv.p_fb_tabelle_basis == null)
                {
                    // Break-Situation
                    break;
                }

                lv_tabelle_basis = null;
                lv_tabelle_basis = lv_frm_dgv.p_fb_tabelle_basis;


                lv_fb_primary_keys = null;
                lv_fb_primary_keys = lv_tabelle_basis.p_fb_primary_keys;

                lv_count = 0;
                lv_count = lv_fb_primary_keys.Count;

                // An empty key list is first loaded from the database; the count is then read
                // again through the table's property rather than lv_fb_primary_keys, so a list
                // replaced by the loader is counted as well.
                if (lv_count == 0)
                {
                    // (Function)
                    lv_ergebnis = false;
                    lv_ergebnis = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3
                    (
                        lv_tabelle_basis,
                        true
                    );

                    lv_i = checked(lv_i + 1);

                    if (lv_ergebnis == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (
                            true,
                            true,
                            false,
                            string.Format("{0}", lv_i)
                        );
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }


                    lv_count = 0;
                    lv_count = lv_tabelle_basis.p_fb_primary_keys.Count;
                }

                // Zero or several keys show a warning box and return null; only a table with
                // exactly one key is returned.
                if (lv_count != 1)
                {
                    lv_meldungstext = string.Empty;
                    lv_meldungstext =
                        "Primary Key nicht eindeutig.";

                    // (Function)
                    cls_msgbox.p_f_frm_msgbox_warnung_ok
                    (
                        lv_meldungstext,
                        true,
                        null
                    );

                    break;
                }


                lv_result = lv_tabelle_basis;
            }

            lv_x = 0;


            lv_frm_dgv = null;
            lv_tabelle_basis = null;

            lv_fb_primary_keys = null;
            lv_bs = null;
            lv_dt = null;

            lv_datasource = null;


            // (Function Result)
            return lv_result;
        }
    }
}
