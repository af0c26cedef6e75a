/*
 * Handles the events of the grid dgv_daten in two modes of frm_dgv. In the primary key mode, edits
 * to rows with IsKey, IsAutoIncrement, AllowDBNull and DefaultValue cells are committed and
 * collected. In the column mode (spalten), the ColumnOrdinal column is renumbered by a
 * right-button drag or by typing, and ColumnName values are edited. In both modes a change handler
 * ends the row edit, makes the row Modified and passes it to pr_v_datarowview_in_liste_geaenderte;
 * a button method then switches p_button_modus and enables btn_ok. The drag handlers share
 * p_maustaste_gedrueckt, p_dgv_spalte_verschieben_start_zelle, p_zelle_wert_start and
 * p_zelle_wert_ziel: mouse down and begin edit set them, and mouse up and end edit compare them.
 * Many handlers check the shared stop flag cls_statics.p_eigenschaften.p_stop and set it through
 * cls_stop.p_f_err when a step fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ns_bits_controls;
namespace ns_gartaria
{
    /// <summary>
    /// Klasse frm_dgv.
    /// </summary>
    public partial class frm_dgv : Form
    {
        /// <summary>Cursor Quadrat (einmalig erzeugt)</summary>
        private static Cursor pr_cursor_rechteck = null;

        #region Methoden

        #region generische Methoden
        /// <summary>Methode pr_v_dgv_daten_cell_value_changed_primary_key_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Werte (DataGridViewCellEventArgs)</param>
        private void pr_v_dgv_daten_cell_value_changed_primary_key_mode(object sender, DataGridViewCellEventArgs e)
        {
            cls_startwerte.p_v_default();
            DataRowView v_drv = null;
            bool v_isKey = false, v_isAutoIncrement = false;
            bool v_gueltig = false;

            // The first while loop runs once and sets v_gueltig only when the column index and row
            // index are both zero or above and the grid has a current cell. Header cells (index
            // -1), or a grid without a current cell, skip all editing below but still reach the
            // button update at the end.
            while (true)
            {
                if (e.ColumnIndex < 0) { break; }
                if (e.RowIndex < 0) { break; }
                if (dgv_daten.CurrentCell == null) { break; }
                v_gueltig = true;
                break;
            }

            while (true)
            {
                if (!v_gueltig || cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                while (true)
                {
                    // Zelle wurde geändert
                    if (dgv_daten.Rows[e.RowIndex].DataBoundItem is DataRowView)
                    {
                        // bei Eingabe in Zelle
                        v_drv = null;

                        // DataRowView
                        v_drv = dgv_daten.Rows[e.RowIndex].DataBoundItem as DataRowView;

                        // DataRow.SetModified throws unless the row is Unchanged, so a new (Added)
                        // row is first made Unchanged by AcceptChanges and only then Modified.
                        // Afterwards the row reports Modified instead of Added; rows already
                        // Unchanged or Modified skip this step.
                        if (v_drv.Row.RowState == DataRowState.Added)
                        {
                            // wenn die Zeile neu ist,
                            // dann die Änderungen über AcceptChanges und SetModified übernehmen
                            v_drv.Row.AcceptChanges();
                            v_drv.Row.SetModified();
                        }
                        // Beende Editiervorgang
                        v_drv.EndEdit();

                        v_isKey = false;
                        // The flags are read from the row after EndEdit, so a value just typed
                        // into an IsKey or IsAutoIncrement cell already counts. The stop flag is
                        // checked after each conversion, and a set flag leaves the rest of the
                        // block, including the change list, untouched.
                        v_isKey = cls_konvertierung.p_f_object_als_bool_convert(v_drv.Row["IsKey"]);
                        if (cls_statics.p_eigenschaften.p_stop) { break; }

                        v_isAutoIncrement = false;
                        v_isAutoIncrement = cls_konvertierung.p_f_object_als_bool_convert(v_drv.Row["IsAutoIncrement"]);
                        if (cls_statics.p_eigenschaften.p_stop) { break; }

                        // A key or auto-increment column may not allow DBNull and gets no default
                        // value. E.g. ticking IsKey on a row with AllowDBNull true and
                        // DefaultValue 0 sets AllowDBNull to false and DefaultValue to DBNull.
                        // Each of these assignments raises CellValueChanged and enters this
                        // handler again for that row.
                        if (v_isKey || v_isAutoIncrement)
                        {
                            // Mono raises CellValueChanged also for an unchanged value (.NET does not), which would
                            // call this handler without end; so the cells are set only when they change.
                            if (!Equals(dgv_daten["AllowDBNull", e.RowIndex].Value, false)) dgv_daten["AllowDBNull", e.RowIndex].Value = false;
                            if (!(dgv_daten["DefaultValue", e.RowIndex].Value is DBNull)) dgv_daten["DefaultValue", e.RowIndex].Value = DBNull.Value;
                        }

                        // Each committed row is handed to pr_v_datarowview_in_liste_geaenderte.
                        // Its list p_liste_geaenderte_dt_rows later decides, in
                        // pr_v_button_setzen_primary_key_mode, whether the form switches to the
                        // uebernehmen_abbrechen button mode.
                        pr_v_datarowview_in_liste_geaenderte(v_drv);
                    }
                    break;
                }
                break;
            }

            // The record count display is refreshed only after a valid change and while the stop
            // flag is clear. The inner RowIndex test repeats the check already made in the first
            // loop.
            while (true)
            {
                if (!v_gueltig || cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                while (true)
                {
                    if (e.RowIndex < 0)
                    {
                        break;
                    }

                    p_v_anzahl_datensaetze_anzeigen();
                    break;
                }
                break;
            }

            // Button On/Off?
            pr_v_button_setzen_primary_key_mode();

            v_drv = null;
        }

        /// <summary>Methode pr_v_dgv_daten_key_up_edit_primary_key_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Taste (KeyEventArgs)</param>
        private void pr_v_dgv_daten_key_up_edit_primary_key_mode(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();
            bool v_b = false;
            int v_i = 0;

            // The key value is stored in p_erste_taste_key_value on every key release, before any
            // test on modifiers, so it also holds keys this handler otherwise ignores.
            p_erste_taste_key_value = e.KeyValue;

            // Only plain Delete and Ctrl with C, V or X are handled. Modifiers must equal None or
            // Control exactly, so a combination such as Ctrl+Shift+C matches neither branch and
            // does nothing.
            while (true)
            {
                if (e.Modifiers == Keys.None)
                {
                    if (e.KeyValue == 46)       // Taste 'Entf'
                    {
                        v_b = false;
                        // v_i counts the attempted action, so the error text passed to
                        // cls_stop.p_f_err ends with the step number; a failed delete gives the
                        // suffix ' - 1'.
                        v_b = cls_menue_code.p_f_fb_daten_loeschen(this);
                        v_i += 1;
                        if (!v_b) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    break;
                }

                if (e.Modifiers == Keys.Control)
                {
                    if (e.KeyValue == 67)       // Taste 'c'
                    {
                        v_b = false;
                        // Copy and paste work on p_fb_tabelle_basis, while cut calls the form's
                        // own pr_v_ausschneiden. One key release carries one key value, so at most
                        // one of the three blocks runs, and v_i is 1 whenever any of them fails.
                        v_b = cls_menue_code.p_f_fb_daten_kopieren(p_fb_tabelle_basis);
                        v_i += 1;
                        if (!v_b) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (e.KeyValue == 86)       // Taste 'v'
                    {
                        v_b = false;
                        v_b = cls_menue_code.p_f_fb_daten_einfuegen(p_fb_tabelle_basis, false);
                        v_i += 1;
                        if (!v_b) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }

                    if (e.KeyValue == 88)       // Taste 'x'
                    {
                        v_b = false;
                        v_b = this.pr_v_ausschneiden();
                        v_i += 1;
                        if (!v_b) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    break;
                }
                break;
            }
        }

        /// <summary>Methode pr_v_dgv_daten_current_cell_dirty_state_changed_primary_key_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Werte (EventArgs)</param>
        private void pr_v_dgv_daten_current_cell_dirty_state_changed_primary_key_mode(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();
            bool v_r = false;

            // 1. Variable initialisieren
            v_r = false;

            // IsCurrentCellDirty is true while the current cell holds a value not yet committed to
            // the row. In that case the message asks the user to confirm with TAB or RETURN.
            v_r = dgv_daten.IsCurrentCellDirty;

            if (v_r)
            {
                // Zelle wird geändert
                p_meldung = string.Empty;
                // 2. Aktion ausführen

                p_meldung = "Datensätze wurden geändert." + " Mit TAB oder RETRUN die Änderung bestätigen.";
            }

            // While a cell is dirty, btn_ok is disabled so the form can't be confirmed with an
            // uncommitted value. Once the value is committed or discarded, the button is enabled
            // again regardless of p_liste_geaenderte_dt_rows. Nothing changes when btn_ok is
            // hidden.
            if (btn_ok.Visible)
            {
                if (v_r == false)
                {
                    btn_ok.Enabled = true;
                }

                if (v_r)
                {
                    btn_ok.Enabled = false;
                }
            }
        }

        /// <summary>Methode pr_v_cls_dgv_daten_key_up_primary_key_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Tastenereignis (KeyEventArgs)</param>
        private void pr_v_cls_dgv_daten_key_up_primary_key_mode(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();
            int v_i = 0;

            // pr_dgv_tb_editing_control is reset on every key release and then holds the sender
            // only if it is a text box editing control. For any other editing control, such as a
            // combo box one, the stop flag is set through cls_stop.p_f_err with the suffix ' - 1'.
            pr_dgv_tb_editing_control = null;
            if (sender is DataGridViewTextBoxEditingControl)
            {
                pr_dgv_tb_editing_control = sender as DataGridViewTextBoxEditingControl;
            }

            v_i += 1;
            if (pr_dgv_tb_editing_control == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
            if (cls_statics.p_eigenschaften.p_stop) { }
        }

        /// <summary>Methode pr_v_dgv_daten_editing_control_showing_primary_key_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Parameter (DataGridViewEditingControlShowingEventArgs)</param>
        private void pr_v_dgv_daten_editing_control_showing_primary_key_mode(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            cls_startwerte.p_v_default();
            int v_i = 0;

            // The sender is converted with cls_konvertierung.p_f_object_als_cls_dgv and kept in
            // pr_dgv_filter. A null result sets the stop flag, and then no KeyUp handler is
            // attached.
            pr_dgv_filter = null;
            pr_dgv_filter = cls_konvertierung.p_f_object_als_cls_dgv(sender);

            v_i += 1;
            if (pr_dgv_filter == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
            // EditingControlShowing fires each time a cell enters edit mode, and the grid reuses
            // its editing control. The handler is therefore removed before it is added; without
            // the removal, each edit would add another subscription and one key release would run
            // the handler several times. Removing a handler that isn't attached does nothing.
            if (cls_statics.p_eigenschaften.p_stop) { }
            else { pr_dgv_filter.EditingControl.KeyUp -= new KeyEventHandler(pr_v_cls_dgv_daten_key_up_primary_key_mode); pr_dgv_filter.EditingControl.KeyUp += new KeyEventHandler(pr_v_cls_dgv_daten_key_up_primary_key_mode); }
        }

        /// <summary>Methode pr_v_button_setzen_primary_key_mode</summary>
        private void pr_v_button_setzen_primary_key_mode()
        {
            cls_startwerte.p_v_default();
            // Schaltfläche [OK] aktivieren/deaktivieren
            // je nachdem ob Daten geändert worden sind

            while (true)
            {
                // The first call after a change only switches p_button_modus to
                // uebernehmen_abbrechen and sets the message. btn_ok is enabled only on a later
                // call, when the mode is already set and the list is not empty. With an empty
                // change list nothing happens in either mode.
                if (p_button_modus != pc_enum.button_modus.uebernehmen_abbrechen)
                {
                    if (p_liste_geaenderte_dt_rows.Count > 0)
                    {
                        p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
                        p_meldung = string.Empty;
                        p_meldung = "Datensätze wurden geändert.";
                    }
                    break;
                }

                if (p_button_modus == pc_enum.button_modus.uebernehmen_abbrechen)
                {
                    if (p_liste_geaenderte_dt_rows.Count > 0)
                    {
                        if (btn_ok.Visible)
                        {
                            btn_ok.Enabled = true;
                        }
                    }
                    break;
                }
                break;
            }
        }

        /// <summary>Methode p_v_events_setzen_spalten_mode</summary>
        internal void p_v_events_setzen_spalten_mode()
        {
            cls_startwerte.p_v_default();

            // Each of the twelve handlers is added once per call. Delegates are multicast, so
            // calling this twice without p_v_events_entfernen_spalten_mode in between would run
            // every handler twice per event.
            while (true)
            {
                dgv_daten.DataError += new DataGridViewDataErrorEventHandler(pr_v_dgv_daten_dgv_filter_data_error_spalten_mode);
                dgv_daten.ColumnWidthChanged += new DataGridViewColumnEventHandler(pr_v_dgv_daten_column_width_changed_spalten_mode);
                dgv_daten.CellMouseDown += new DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_down_spalten_mode);
                dgv_daten.Scroll += new ScrollEventHandler(pr_v_dgv_daten_scroll_spalten_mode);
                dgv_daten.KeyDown += new KeyEventHandler(pr_v_dgv_daten_key_down_spalten_mode);
                dgv_daten.CellMouseLeave += new DataGridViewCellEventHandler(pr_v_dgv_daten_cell_mouse_leave_spalten_mode);
                dgv_daten.CellMouseMove += new DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_move_spalten_mode);
                dgv_daten.CellValueChanged += new DataGridViewCellEventHandler(pr_v_cls_dgv_daten_cell_value_changed_spalten_mode);
                dgv_daten.CellBeginEdit += new DataGridViewCellCancelEventHandler(pr_v_dgv_daten_cell_beginn_edit_spalten_mode);
                dgv_daten.CellEndEdit += new DataGridViewCellEventHandler(pr_v_dgv_daten_cell_end_edit_spalten_mode);
                dgv_daten.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(pr_v_dgv_daten_editing_control_showing_spalten_mode);
                dgv_daten.CellMouseUp += new DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_up_spalten_mode);
                break;
            }
        }

        /// <summary>Methode p_v_events_entfernen_spalten_mode</summary>
        internal void p_v_events_entfernen_spalten_mode()
        {
            cls_startwerte.p_v_default();

            while (true)
            {
                // Removal with a new delegate works because delegates compare equal when they have
                // the same target and method. This removes the same twelve handlers that
                // p_v_events_setzen_spalten_mode adds; the different order doesn't matter.
                dgv_daten.DataError -= new DataGridViewDataErrorEventHandler(pr_v_dgv_daten_dgv_filter_data_error_spalten_mode);
                dgv_daten.ColumnWidthChanged -= new DataGridViewColumnEventHandler(pr_v_dgv_daten_column_width_changed_spalten_mode);
                dgv_daten.Scroll -= new ScrollEventHandler(pr_v_dgv_daten_scroll_spalten_mode);
                dgv_daten.KeyDown -= new KeyEventHandler(pr_v_dgv_daten_key_down_spalten_mode);
                dgv_daten.CellMouseLeave -= new DataGridViewCellEventHandler(pr_v_dgv_daten_cell_mouse_leave_spalten_mode);
                dgv_daten.CellMouseMove -= new DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_move_spalten_mode);
                dgv_daten.CellMouseDown -= new DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_down_spalten_mode);
                dgv_daten.CellValueChanged -= new DataGridViewCellEventHandler(pr_v_cls_dgv_daten_cell_value_changed_spalten_mode);
                dgv_daten.CellBeginEdit -= new DataGridViewCellCancelEventHandler(pr_v_dgv_daten_cell_beginn_edit_spalten_mode);
                dgv_daten.CellEndEdit -= new DataGridViewCellEventHandler(pr_v_dgv_daten_cell_end_edit_spalten_mode);
                dgv_daten.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(pr_v_dgv_daten_editing_control_showing_spalten_mode);
                dgv_daten.CellMouseUp -= new DataGridViewCellMouseEventHandler(pr_v_dgv_daten_cell_mouse_up_spalten_mode);

                break;
            }
        }

        /// <summary>Methode pr_v_dgv_daten_dgv_filter_data_error_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Daten (DataGridViewDataErrorEventArgs)</param>
        private void pr_v_dgv_daten_dgv_filter_data_error_spalten_mode(object sender, DataGridViewDataErrorEventArgs e)
        {
            cls_startwerte.p_v_default();
            // A DataError handler that leaves ThrowException false keeps the grid from showing its
            // default error dialog or throwing for a failed parse or commit. The bad value is not
            // reported further here.
            e.ThrowException = false;
        }

        /// <summary>Methode pr_v_dgv_daten_column_width_changed_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Parameter (DataGridViewColumnEventArgs)</param>
        private void pr_v_dgv_daten_column_width_changed_spalten_mode(object sender, DataGridViewColumnEventArgs e)
        {
            cls_startwerte.p_v_default();
            DataGridViewColumn v_dgvCol = null;
            int v_dgv_col_count  = 0, i = 0;

            while (true)
            {
                // Widths are copied only when dgv_daten and dgv_filter have the same column count.
                // Each filter column is found by the Name of the data column, not by position.
                // E.g. widening the data column 'ColumnName' to 180 sets the filter column
                // 'ColumnName' to 180, wherever it stands.
                if (dgv_daten.ColumnCount != dgv_filter.ColumnCount)
                {
                    break;
                }

                v_dgv_col_count = 0;
                v_dgv_col_count = dgv_daten.Columns.Count;

                for (i = 0; i < v_dgv_col_count; i += 1)
                {
                    v_dgvCol = null;
                    v_dgvCol = dgv_daten.Columns[i];
                    dgv_filter.Columns[v_dgvCol.Name].Width = v_dgvCol.Width;
                }

                while (true)
                {
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    // After the widths are copied, pr_v_horizontal_scroll_einstellen is called,
                    // the same method the Scroll handler uses, unless the stop flag is set.
                    pr_v_horizontal_scroll_einstellen();
                    break;
                }
                break;
            }

            v_dgvCol = null;
        }

        /// <summary>Methode pr_v_dgv_daten_scroll_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Ereignis (ScrollEventArgs)</param>
        private void pr_v_dgv_daten_scroll_spalten_mode(object sender, ScrollEventArgs e)
        {
            cls_startwerte.p_v_default();
            // Every scroll of dgv_daten, vertical or horizontal, calls
            // pr_v_horizontal_scroll_einstellen without any check.
            pr_v_horizontal_scroll_einstellen();
        }

        /// <summary>Methode pr_v_dgv_daten_key_down_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Parameter (KeyEventArgs)</param>
        private void pr_v_dgv_daten_key_down_spalten_mode(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();
            int v_i = 0;

            while (true)
            {
                // Escape cancels a column move: the numbering variables are reset, the selection
                // is cleared and every row's ColumnOrdinal cell gets p_background_color_backup
                // again. This removes the marked and drag colors set by the mouse handlers. Other
                // keys leave everything unchanged.
                if (e.KeyCode != Keys.Escape)
                {
                    break;
                }

                pr_v_spalten_nummerierung_variable_zuruecksetzen();

                dgv_daten.ClearSelection();

                v_i = 0;
                for (v_i = 0; v_i < dgv_daten.Rows.Count; v_i += 1)
                {
                    // The mode is tested inside the loop, so in any mode other than spalten the
                    // loop walks all rows without changing a color.
                    if (p_dgv_modus == pc_enum.dgv_modus.spalten)
                    {
                        dgv_daten["ColumnOrdinal", v_i].Style.BackColor = p_background_color_backup;
                    }
                }

                v_i = 0;

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                break;
            }
        }

        /// <summary>Methode pr_v_dgv_daten_cell_mouse_leave_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Parameter (DataGridViewCellEventArgs)</param>
        private void pr_v_dgv_daten_cell_mouse_leave_spalten_mode(object sender, DataGridViewCellEventArgs e)
        {
            cls_startwerte.p_v_default();

            while (true)
            {
                // Restores the back color of a ColumnOrdinal data cell that the pointer leaves
                // during a right-button drag, so only the cell under the pointer carries the drag
                // color. Header cells (index -1) are ignored.
                if (e.RowIndex < 0)
                {
                    break;
                }

                if (e.ColumnIndex < 0)
                {
                    break;
                }

                if (dgv_daten.Columns[e.ColumnIndex].Name != "ColumnOrdinal")
                {
                    break;
                }

                if (p_maustaste_gedrueckt == false)
                {
                    break;
                }

                // ReferenceEquals compares the cell object with the stored start cell, not its
                // value. The start cell keeps its marked color, while another row with the same
                // ordinal is still recolored.
                if (ReferenceEquals(dgv_daten[e.ColumnIndex, e.RowIndex] , p_dgv_spalte_verschieben_start_zelle))
                {
                    break;
                }

                dgv_daten[e.ColumnIndex, e.RowIndex].Style.BackColor = p_background_color_backup;
                break;
            }
        }

        /// <summary>Methode pr_v_dgv_daten_cell_mouse_move_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Parameter (DataGridViewCellMouseEventArgs)</param>
        private void pr_v_dgv_daten_cell_mouse_move_spalten_mode(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            while (true)
            {
                // Paints the ColumnOrdinal cell under the pointer with
                // cls_statics.p_color_dgv_spalte_verschieben while p_maustaste_gedrueckt is true.
                // Together with the leave handler this makes a moving highlight: dragging from row
                // 2 over rows 3 and 4 colors row 3, restores it on leaving, then colors row 4.
                if (e.RowIndex < 0)
                {
                    break;
                }

                if (e.ColumnIndex < 0)
                {
                    break;
                }

                if (dgv_daten.Columns[e.ColumnIndex].Name != "ColumnOrdinal")
                {
                    break;
                }

                if (p_maustaste_gedrueckt == false)
                {
                    break;
                }

                if (ReferenceEquals(dgv_daten[e.ColumnIndex, e.RowIndex] , p_dgv_spalte_verschieben_start_zelle))
                {
                    break;
                }

                dgv_daten[e.ColumnIndex, e.RowIndex].Style.BackColor = cls_statics.p_color_dgv_spalte_verschieben;
                break;
            }
        }

        /// <summary>Methode pr_v_dgv_daten_cell_mouse_up_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Eigenschaft (DataGridViewCellMouseEventArgs)</param>
        private void pr_v_dgv_daten_cell_mouse_up_spalten_mode(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();
            ContextMenuStrip v_cms = null;

            // The for loop runs exactly once, because i starts at 1 and must equal v_conditions,
            // which is 1. Each break leaves it like the while(true) blocks elsewhere, and v_cms is
            // cleared after it.
            byte v_conditions = 0, i = 0;
            v_conditions = 1;

            for (i = 1; i == v_conditions; i += 1)
            {
                // Variablen initialisieren
                pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.none;
                // The five click state fields are reset first and filled only as far as the checks
                // get. E.g. a left click stores Clicks and Button but leaves both indices 0 and
                // the area none.
                pr_dgv_daten_mode_mouse_buttons = MouseButtons.None;
                pr_dgv_daten_mode_anz_clicks = 0;
                pr_dgv_daten_mode_col_index = 0;
                pr_dgv_daten_mode_row_index = 0;

                pr_dgv_daten_mode_anz_clicks = e.Clicks;
                // Double clicks, and any button other than the right one, end here without a menu.
                if (pr_dgv_daten_mode_anz_clicks > 1)
                {
                    break;
                }

                pr_dgv_daten_mode_mouse_buttons = e.Button;
                if (pr_dgv_daten_mode_mouse_buttons != MouseButtons.Right)
                {
                    break;
                }

                pr_dgv_daten_mode_col_index = e.ColumnIndex;
                pr_dgv_daten_mode_row_index = e.RowIndex;

                // The area is chosen from the indices. Both negative is the top-left origin cell,
                // with no menu; a negative column is the row header and a negative row is the
                // column header. Each header gets its own menu from
                // cls_menue_kontext.p_f_cms_generieren, shown by pr_v_cms_anzeigen.
                if (pr_dgv_daten_mode_col_index < 0 && pr_dgv_daten_mode_row_index < 0)
                {
                    pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.ursprung;
                    break;
                }

                if (pr_dgv_daten_mode_col_index < 0)
                {
                    pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.zeilenkopf;
                    v_cms = null;
                    // Kontextmenü für Zeilenkopf
                    v_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.dgv_row_header);
                    pr_v_cms_anzeigen(v_cms);
                    break;
                }

                if (pr_dgv_daten_mode_row_index < 0)
                {
                    pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.spaltenkopf;
                    v_cms = null;
                    // Kontextmenü für Spaltenkopf
                    v_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.dgv_column_header);
                    pr_v_cms_anzeigen(v_cms);
                    break;
                }

                // A data cell leads on only in the ColumnOrdinal column, and not when
                // p_fb_tabelle_basis is a VIEW.
                if (dgv_daten.Columns[pr_dgv_daten_mode_col_index].Name != "ColumnOrdinal")
                {
                    break;
                }

                // fb-View haben keine Ordnungsnummern, also exit for
                if (p_fb_tabelle_basis != null)
                {
                    if (p_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW.p_name)
                    {
                        break;
                    }
                }

                pr_dgv_mouse_click_bereich = pc_enum.dgv_mouse_click_bereich.daten_bereich;

                // While p_liste_geaenderte_dt_rows holds entries, the user is warned to finish
                // renaming first and the handler stops, so this path never offers the numbering
                // menu with pending ColumnName edits.
                if (p_liste_geaenderte_dt_rows.Count > 0)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Zuerst den 'Umbenennen' Vorgang abschließen.", true, null);
                }

                if (p_liste_geaenderte_dt_rows.Count > 0)
                {
                    break;
                }

                // The cursor goes back to the default from the rectangle set in mouse down, and
                // the released cell is selected so the row can be identified later.
                Cursor.Current = Cursors.Default;

                // erste Zelle selektieren zur Datensatzidentifizierung
                dgv_daten[pr_dgv_daten_mode_col_index, pr_dgv_daten_mode_row_index].Selected = true;

                p_zelle_wert_ziel = 0;
                // The target ordinal is the value of the cell reported by this event. E.g.
                // pressing on ordinal 3 and releasing on ordinal 7 gives 3 != 7 and shows the
                // numbering menu; releasing on the start cell gives 3 == 3 and ends without a
                // menu.
                p_zelle_wert_ziel = cls_konvertierung.p_f_object_als_int32_convert(dgv_daten[pr_dgv_daten_mode_col_index, pr_dgv_daten_mode_row_index].Value);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // wenn Neu-Nummerierung nicht abgeschlossen ist, exit for
                if (p_neu_nummerierung_abgeschlossen == false)
                {
                    break;
                }

                // Wert Ziel Spaltenordungsnr. == Wert Start Spaltenordnungsnr. => exit for
                // aber vorher die Zelle wieder normal machen
                dgv_daten[pr_dgv_daten_mode_col_index, pr_dgv_daten_mode_row_index].Style.BackColor = p_background_color_backup;
                p_v_dgv_daten_refresh();

                if (p_zelle_wert_start == p_zelle_wert_ziel)
                {
                    break;
                }


                v_cms = null;
                // Kontextmenü für die Spaltennummerierung
                v_cms = cls_menue_kontext.p_f_cms_generieren(this, pc_enum.cms_typ.dgv_spalten_spalten_nummerierung);
                pr_v_cms_anzeigen(v_cms);

                break;
            }
                v_cms = null;
        }

        /// <summary>Methode pr_v_dgv_daten_cell_mouse_down_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Eigenschaft (DataGridViewCellMouseEventArgs)</param>
        private void pr_v_dgv_daten_cell_mouse_down_spalten_mode(object sender, DataGridViewCellMouseEventArgs e)
        {
            cls_startwerte.p_v_default();

            while (true)
            {
                // A right press on a ColumnOrdinal data cell of a table that is not a VIEW starts
                // a move. Any other press leaves the drag state as it was.
                if (e.RowIndex < 0)
                {
                    break;
                }

                if (e.ColumnIndex < 0)
                {
                    break;
                }

                if (e.Button != MouseButtons.Right)
                {
                    break;
                }

                if (dgv_daten.Columns[e.ColumnIndex].Name != "ColumnOrdinal")
                {
                    break;
                }

                // fb-View haben keine Ordnungsnummern, also exit for
                if (p_fb_tabelle_basis != null)
                {
                    if (p_fb_tabelle_basis.p_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW.p_name)
                    {
                        break;
                    }
                }

                // dgv-Zustand: 'leer'
                // Cursor: Quadrat
                if (pr_cursor_rechteck == null) { pr_cursor_rechteck = new Cursor(ns_gartaria.Properties.Resources.rechteck.GetHicon()); }
                // The rectangle cursor is created from the resource on the first press. It is then
                // kept in the static field for all later presses and all instances of the form.
                Cursor.Current = pr_cursor_rechteck;

                p_zelle_wert_start = 0;
                // The start ordinal is read before any color changes. If the conversion sets the
                // stop flag, the previous start cell keeps its mark and p_maustaste_gedrueckt is
                // not set.
                p_zelle_wert_start = cls_konvertierung.p_f_object_als_int32_convert(dgv_daten[e.ColumnIndex, e.RowIndex].Value);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Only one start cell is marked at a time: the previous one, if any, gets
                // p_background_color_backup back before the new cell is stored and marked.
                if (p_dgv_spalte_verschieben_start_zelle != null)
                {
                    p_dgv_spalte_verschieben_start_zelle.Style.BackColor = p_background_color_backup;
                }

                p_dgv_spalte_verschieben_start_zelle = null;
                p_dgv_spalte_verschieben_start_zelle = dgv_daten[e.ColumnIndex, e.RowIndex];
                dgv_daten[e.ColumnIndex, e.RowIndex].Style.BackColor = cls_statics.p_color_dgv_spalte_markiert;

                dgv_daten.ClearSelection();

                // p_maustaste_gedrueckt turns on the move and leave handlers; the end edit handler
                // sets it back to false.
                p_maustaste_gedrueckt = true;
                break;
            }
        }

        /// <summary>Methode pr_v_dgv_daten_cell_end_edit_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Daten (DataGridViewCellEventArgs)</param>
        private void pr_v_dgv_daten_cell_end_edit_spalten_mode(object sender, DataGridViewCellEventArgs e)
        {
            cls_startwerte.p_v_default();
            bool b = false;
            int v_i = 0;
            bool v_gueltig = false;

            // The edit counts only for a data cell with a current cell present. The Escape flag
            // pr_aenderung_nicht_uebernehmen returns at once and skips even
            // pr_v_button_setzen_spalten_mode, while every other exit still reaches it.
            while (true)
            {
                if (e.RowIndex < 0)
                {
                    break;
                }

                if (e.ColumnIndex < 0)
                {
                    break;
                }

                if (dgv_daten.CurrentCell == null)
                {
                    break;
                }

                v_gueltig = true;
                break;
            }

            while (true)
            {
                if (!v_gueltig || cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // bei Abbruch von [esc] exit
                if (pr_aenderung_nicht_uebernehmen)
                {
                    return;
                }

                // Bei anderer Spalte als ColumnOrdnungsnummer
                if (dgv_daten.Columns[e.ColumnIndex].Name != "ColumnOrdinal")
                {
                    break;
                }

                // Ending an edit in ColumnOrdinal also ends any drag state, before the values are
                // compared.
                p_maustaste_gedrueckt = false;

                // Wenn Zielzelle verschieden von Startzelle
                p_zelle_wert_ziel = 0;
                p_zelle_wert_ziel = cls_konvertierung.p_f_object_als_int32_convert(dgv_daten[e.ColumnIndex, e.RowIndex].Value);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The typed ordinal is compared with the start value stored by the begin edit
                // handler. E.g. editing 2 to 5 calls
                // cls_code_fb_spalten_reihenfolge.p_f_dgv_spalten_nummerierung_einfuegen with
                // false, while leaving 2 unchanged does nothing. A failure sets the stop flag with
                // the step number as its text.
                if (p_zelle_wert_ziel == p_zelle_wert_start)
                {
                    break;
                }

                b = false;
                b = cls_code_fb_spalten_reihenfolge.p_f_dgv_spalten_nummerierung_einfuegen(this, false);
                v_i += 1;
                if (!b) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_i)); }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                break;
            }

            // Button On/Off?
            pr_v_button_setzen_spalten_mode();
        }

        /// <summary>Methode pr_v_cls_dgv_daten_cell_value_changed_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Werte (DataGridViewCellEventArgs)</param>
        private void pr_v_cls_dgv_daten_cell_value_changed_spalten_mode(object sender, DataGridViewCellEventArgs e)
        {
            cls_startwerte.p_v_default();
            DataRowView v_drv = null;
            DataRowState v_drs = 0;
            string v_s = null;
            int v_i = 0;
            bool v_dgvIsCurrentRowDirty = false;
            bool v_isInEditMode = false;
            bool v_selected = false;
            bool v_gueltig = false;

            // Only a change in the column bound to ColumnName on a data row is handled, and only
            // when the sender is a uc_dgv; all other changes just update the buttons.
            while (true)
            {
                if (e.ColumnIndex < 0)
                {
                    break;
                }

                if (e.RowIndex < 0)
                {
                    break;
                }

                if (dgv_daten.CurrentCell == null)
                {
                    break;
                }

                if (!(sender is uc_dgv))
                {
                    break;
                }

                v_gueltig = true;
                break;
            }

            while (true)
            {
                if (!v_gueltig || cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                v_s = string.Empty;
                v_s = dgv_daten[e.ColumnIndex, e.RowIndex].OwningColumn.DataPropertyName;

                if (v_s != "ColumnName")
                {
                    break;
                }

                v_dgvIsCurrentRowDirty = dgv_daten.IsCurrentRowDirty;
                v_isInEditMode = dgv_daten.CurrentCell.IsInEditMode;
                v_selected = dgv_daten.CurrentCell.Selected;
                v_i = dgv_daten.SelectedCells.Count;

                if (dgv_daten.Rows[e.RowIndex].DataBoundItem is DataRowView)
                {
                    // bei Eingabe in Zelle
                    v_drv = null;

                    // DataRowView
                    v_drv = dgv_daten.Rows[e.RowIndex].DataBoundItem as DataRowView;

                    // Assigning CurrentCell.Value raises CellValueChanged again, so this handler
                    // is detached around the assignment; without that, it would enter itself
                    // again. The value is rewritten in its string form.
                    dgv_daten.CellValueChanged -= new DataGridViewCellEventHandler(pr_v_cls_dgv_daten_cell_value_changed_spalten_mode);

                    // Wert der aktuellen Zelle als Text setzen
                    dgv_daten.CurrentCell.Value = Convert.ToString(dgv_daten.CurrentCell.Value);

                    dgv_daten.CellValueChanged += new DataGridViewCellEventHandler(pr_v_cls_dgv_daten_cell_value_changed_spalten_mode);

                    // Beende Editiervorgang
                    v_drv.EndEdit();

                    // Unlike the primary key mode, every changed ColumnName row is made Unchanged
                    // and then Modified, whatever its earlier state, after EndEdit. Only then does
                    // pr_v_datarowview_in_liste_geaenderte record it.
                    v_drv.Row.AcceptChanges();
                    v_drv.Row.SetModified();

                    v_drs = 0;
                    v_drs = cls_statics.p_DataRowState;
                    pr_v_datarowview_in_liste_geaenderte(v_drv);
                }
                break;
            }

            // Button On/Off?
            pr_v_button_setzen_spalten_mode();

            v_drv = null;
        }

        /// <summary>Methode pr_v_dgv_daten_cell_beginn_edit_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Werte (DataGridViewCellCancelEventArgs)</param>
        private void pr_v_dgv_daten_cell_beginn_edit_spalten_mode(object sender, DataGridViewCellCancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            // Any edit disables a visible btn_ok until a button method enables it again. For
            // ColumnOrdinal, the value before the edit is kept in p_zelle_wert_start for the
            // comparison in the end edit handler.
            if (btn_ok.Visible)
            {
                btn_ok.Enabled = false;
            }

            // Spalte = ColumnOrdinal
            if (dgv_daten.Columns[e.ColumnIndex].Name == "ColumnOrdinal")
            {
                p_zelle_wert_start = 0;
                p_zelle_wert_start = cls_konvertierung.p_f_object_als_int32_convert(dgv_daten[e.ColumnIndex, e.RowIndex].Value);
            }
            else if (dgv_daten.Columns[e.ColumnIndex].Name == "ColumnName")
            {

            }
        }

        /// <summary>Methode pr_v_cls_dgv_daten_key_up_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Taste (KeyEventArgs)</param>
        private void pr_v_cls_dgv_daten_key_up_spalten_mode(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();
            int v_i = 0;

            // Same check as the primary key variant: a sender that is not a text box editing
            // control sets the stop flag with the suffix ' - 1'.
            pr_dgv_tb_editing_control = null;
            if (sender is DataGridViewTextBoxEditingControl)
            {
                pr_dgv_tb_editing_control = sender as DataGridViewTextBoxEditingControl;
            }

            v_i += 1;
            if (pr_dgv_tb_editing_control == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
            if (cls_statics.p_eigenschaften.p_stop) { }
        }

        /// <summary>Methode pr_v_dgv_daten_editing_control_showing_spalten_mode</summary>
        /// <param name="sender">Objekt (object)</param>
        /// <param name="e">Parameter (DataGridViewEditingControlShowingEventArgs)</param>
        private void pr_v_dgv_daten_editing_control_showing_spalten_mode(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            cls_startwerte.p_v_default();
            int v_i = 0;

            // Attaches pr_v_cls_dgv_daten_key_up_spalten_mode to the reused editing control with
            // the same remove-then-add step as the primary key variant, so it stays attached only
            // once.
            pr_dgv_filter = null;
            pr_dgv_filter = cls_konvertierung.p_f_object_als_cls_dgv(sender);

            v_i += 1;
            if (pr_dgv_filter == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + v_i); }
            if (cls_statics.p_eigenschaften.p_stop) { }
            else { pr_dgv_filter.EditingControl.KeyUp -= new KeyEventHandler(pr_v_cls_dgv_daten_key_up_spalten_mode); pr_dgv_filter.EditingControl.KeyUp += new KeyEventHandler(pr_v_cls_dgv_daten_key_up_spalten_mode); }
        }

        /// <summary>Methode pr_v_button_setzen_spalten_mode</summary>
        private void pr_v_button_setzen_spalten_mode()
        {
            cls_startwerte.p_v_default();
            // Schaltfläche [OK] aktivieren/deaktivieren
            // je nachdem ob Daten geändert worden sind

            while (true)
            {
                // Same mode switch as pr_v_button_setzen_primary_key_mode, but once the mode is
                // uebernehmen_abbrechen, a visible btn_ok is enabled without checking
                // p_liste_geaenderte_dt_rows.
                if (p_button_modus != pc_enum.button_modus.uebernehmen_abbrechen)
                {
                    if (p_liste_geaenderte_dt_rows.Count > 0)
                    {
                        p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
                        p_meldung = string.Empty;
                        p_meldung = "Datensätze wurden geändert.";
                    }
                    break;
                }

                if (p_button_modus == pc_enum.button_modus.uebernehmen_abbrechen)
                {
                    if (btn_ok.Visible)
                    {
                        btn_ok.Enabled = true;
                    }
                    break;
                }
                break;
            }
        }
        #endregion
        #endregion
    }
}
