/*
 * Holds the filter-row and column-sync helpers of the grid form, plus small menu and layout
 * actions. Filtering works through a second grid, dgv_filter, bound to pr_dt_filter, which has one
 * string column per column of p_dt_daten and a single row whose cells hold the user's filter
 * texts. p_v_filtern reads those cells, turns each one into a clause with
 * pr_f_filter_string_zusammensetzen and sets the joined expression on
 * p_binding_source_daten.Filter, which narrows dgv_daten. While p_filterung_aktiv is true,
 * dgv_filter must match dgv_daten by column name in width, visibility, order and horizontal
 * scroll, so several methods copy these across. pr_v_filter_aktivieren builds the filter table
 * once and reuses it on later activations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ns_gartaria {
	public partial class frm_dgv : Form {

		#region Fields


		/// <summary>
		/// Saves where the user is, so it can be restored later. The top-left displayed cell goes
		/// into p_fb_tabelle_basis, and the first selected cell gives pr_spalte_index and, through
		/// the first primary key column, pr_primary_key_value. The result fields are reset first,
		/// so any early break leaves them empty or zero.
		/// </summary>
		private void pr_v_aktuelle_zelle() {
			cls_startwerte.p_v_default();
			DataGridViewSelectedCellCollection l_selected_zellen = null;
			DataGridViewCell l_dgv_selected_cell = null;
			DataGridViewColumn l_dgv_column = null;
			DataGridViewRow l_dgv_row = null;
			DataGridViewCell l_dgv_first_row_column = null;

			Int32 l_code_block_num = 0;
			byte i = 0;

			l_dgv_first_row_column = null;
			l_dgv_first_row_column = dgv_daten.FirstDisplayedCell;

			l_selected_zellen = null;
			l_selected_zellen = dgv_daten.SelectedCells;

			pr_primary_key_spalte_name = string.Empty;
			pr_primary_key_value = string.Empty;
			pr_spalte_index = 0;

			try {
				l_code_block_num++;
				// Runs once, and each break skips the remaining steps and falls through to the
				// cleanup after the try. Nothing is saved outside data mode or when there is no
				// table metadata.
				for (i = 1; i == 1; i++) {
					if (p_fb_tabelle_basis == null) { break; }
					if (p_dgv_modus != pc_enum.dgv_modus.daten) { break; }

					// Reset to 0 first, so when there is no displayed cell (an empty grid) the
					// saved position is the top-left corner.
					p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile = 0;
					p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_spalte = 0;
					if (l_dgv_first_row_column != null) {
						p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_zeile = l_dgv_first_row_column.RowIndex;
						p_fb_tabelle_basis.p_index_dgv_erste_sichtbare_spalte = l_dgv_first_row_column.ColumnIndex;
					}

					if (l_selected_zellen == null) { break; }
					if (l_selected_zellen.Count == 0) { break; }
					l_dgv_selected_cell = null;
					// Only the first entry of SelectedCells is used. With several cells selected,
					// its place in the collection decides which cell counts.
					l_dgv_selected_cell = l_selected_zellen[0];
					l_dgv_column = null;
					l_dgv_column = l_dgv_selected_cell.OwningColumn;
					if (l_dgv_column != null) { pr_spalte_index = l_dgv_column.Index; }
					l_dgv_row = null;
					l_dgv_row = l_dgv_selected_cell.OwningRow;

					// Only the first primary key column is read, so for a compound key only its
					// first part is kept. The value is read by column name from the selected row,
					// so that column must exist in dgv_daten. For example, a key column ID holding
					// 17 in the selected row gives pr_primary_key_value "17".
					if (p_fb_tabelle_basis.p_fb_primary_keys.Count == 0) { break; }
					pr_primary_key_spalte_name = p_fb_tabelle_basis.p_fb_primary_keys[0].p_fb_spalte_name;
					if (String.IsNullOrEmpty(pr_primary_key_spalte_name)) { break; }
					pr_primary_key_value = Convert.ToString(l_dgv_row.Cells[pr_primary_key_spalte_name].Value);
				}
				i = 0;
			}
			catch (Exception ex) {
				// Errors are reported with block number 1 as the position tag and are not
				// rethrown.
				cls_try.p_f_err(ex, true, true, false, String.Format("{0}", l_code_block_num));
			}

			l_selected_zellen = null;
			l_dgv_selected_cell = null;
			l_dgv_column = null;
			l_dgv_row = null;
			l_dgv_first_row_column = null;
		}

		/// <summary>
		/// Opens the given menu at the mouse pointer's screen position; a null menu is ignored.
		/// </summary>
		private void pr_v_cms_anzeigen(ContextMenuStrip l_cms) {
			cls_startwerte.p_v_default();

			if (l_cms != null) { l_cms.Show(Cursor.Position); }
		}

		/// <summary>
		/// Fixes every column at the width its content needs. AllCells makes the grid measure the
		/// column, the width is read, the mode is reset to NotSet so later data no longer resizes
		/// the column, and the width is written back as a fixed value. With filtering active, the
		/// dgv_filter column of the same name gets the same width.
		/// </summary>
		private void pr_v_spaltenbreiten_einstellen(bool l_filterung_aktiv) {
			cls_startwerte.p_v_default();
			DataGridViewColumn l_dgv_column = null;
			int l_width = 0;
			int i = 0;
			int l_count = 0;

			l_count = 0;
			l_count = dgv_daten.Columns.Count;
			for (i = 0; i < l_count; i++) {
				l_dgv_column = null;
				l_dgv_column = dgv_daten.Columns[i];

				l_dgv_column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

				l_width = 0;
				l_width = l_dgv_column.Width;

				l_dgv_column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

				if (l_filterung_aktiv) { dgv_filter.Columns[l_dgv_column.Name].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet; }

				l_dgv_column.Width = l_width;

				if (l_filterung_aktiv) { dgv_filter.Columns[l_dgv_column.Name].Width = l_width; }
			}
			i = 0;
			if (cls_statics.p_eigenschaften.p_stop) { }

			// The last column by index, not by display order, then gets a 100-pixel minimum and
			// fills the remaining width in both grids. This needs at least one column.
			l_count -= 1;
			dgv_daten.Columns[l_count].MinimumWidth = 100;
			dgv_daten.Columns[l_count].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			if (l_filterung_aktiv) {
				dgv_filter.Columns[l_count].MinimumWidth = 100;
				dgv_filter.Columns[l_count].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}
			l_dgv_column = null;
		}

		/// <summary>
		/// Copies each data column's width to the filter column of the same name, writing only
		/// where the widths differ. It then gives the filter grid's last column the same 100-pixel
		/// minimum and Fill mode as pr_v_spaltenbreiten_einstellen does. Nothing happens while
		/// filtering is off.
		/// </summary>
		private void pr_v_spaltenbreiten_uebertragen(bool l_filterung_aktiv) {
			cls_startwerte.p_v_default();
			DataGridViewColumn l_dgv_column = null;
			Int32 i = 0;
			Int32 l_count = 0;

			if (l_filterung_aktiv == false) { return; }

			l_count = 0;
			l_count = dgv_daten.Columns.Count;
			for (i = 0; i < l_count; i++) {
				l_dgv_column = null;
				l_dgv_column = dgv_daten.Columns[i];

				if (dgv_filter.Columns[l_dgv_column.Name].Width != l_dgv_column.Width) {
					dgv_filter.Columns[l_dgv_column.Name].Width = l_dgv_column.Width;
				}
			}
			i = 0;
			if (cls_statics.p_eigenschaften.p_stop) { }

			l_count -= 1;
			if (dgv_filter.Columns[l_count].MinimumWidth != 100) {
				dgv_filter.Columns[l_count].MinimumWidth = 100;
			}
			if (dgv_filter.Columns[l_count].AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) {
				dgv_filter.Columns[l_count].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}
			l_dgv_column = null;
		}

		/// <summary>
		/// Appends one clause for l_dgv_column to l_filter_string in DataView filter syntax and
		/// returns the result. A non-empty input first gets " AND ". When the column's type yields
		/// no clause, pr_f_filter_string_ohne_and removes that joiner again, so the input comes
		/// back unchanged.
		/// </summary>
		private string pr_f_filter_string_zusammensetzen(string l_filter_string, DataGridViewColumn l_dgv_column, string l_wert) {
			cls_startwerte.p_v_default();
			string l_filter_spalte_name;
			string l_wert_clean;
			Int32 l_dt_spalte_typ_provider;
			Boolean l_text_hat_operator = false;

			if (!String.IsNullOrEmpty(l_filter_string)) {
				l_filter_string += " AND ";
			}
			l_filter_spalte_name = string.Empty;
			l_filter_spalte_name = l_dgv_column.Name;
			l_text_hat_operator = false;
			// Text that starts with an entry of p_liste_filter_operatoren is placed as written
			// after the column name, with no quoting and no type check.
			l_text_hat_operator = pr_f_text_enthaelt_operator(l_wert);
			if (l_text_hat_operator) {
				l_filter_string = l_filter_string + l_filter_spalte_name + " " + l_wert;
				return l_filter_string;
			}

			l_dt_spalte_typ_provider = 0;
			l_dt_spalte_typ_provider = cls_code_fb.p_f_spalten_daten_typ_provider(p_fb_tabelle_basis, l_dgv_column.Name);
			if (cls_statics.p_eigenschaften.p_stop) { return pr_f_filter_string_ohne_and(l_filter_string); }
			// A provider type of 0 adds no clause.
			if (l_dt_spalte_typ_provider == 0) { return pr_f_filter_string_ohne_and(l_filter_string); }

			// Character columns match anywhere in the value, with single quotes doubled: O'Neil
			// becomes NAME LIKE '%O''Neil%'.
			if (cls_statics.p_eigenschaften.p_fb_datentypen_char_int.Contains(l_dt_spalte_typ_provider)) {
				l_filter_string += l_filter_spalte_name + " LIKE " + "'%" + l_wert.Replace("'", "''") + "%'";
			}
			else if (cls_statics.p_eigenschaften.p_fb_datentypen_blob_int.Contains(l_dt_spalte_typ_provider)) {
			}
			else if (cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int.Contains(l_dt_spalte_typ_provider)) {
					// Number columns take the first of =, > or < found in the text, remove every
					// copy of that sign and trim the rest. Text with none of them is compared for
					// equality, so a bare 42 gives AMOUNT = 42. The number is inserted without
					// quotes.
					if (l_wert.Contains("=")) {
						l_filter_string = l_filter_string + l_filter_spalte_name + " = " + l_wert.Replace("=", String.Empty).Trim();
					}
					else if (l_wert.Contains(">")) {
						l_filter_string = l_filter_string + l_filter_spalte_name + " > " + l_wert.Replace(">", String.Empty).Trim();
					}
					else if (l_wert.Contains("<")) {
						l_filter_string = l_filter_string + l_filter_spalte_name + " < " + l_wert.Replace("<", String.Empty).Trim();
					}
					else {
						l_filter_string = l_filter_string + l_filter_spalte_name + " = " + l_wert;
					}
				}
				else if (l_dt_spalte_typ_provider == 5 || l_dt_spalte_typ_provider == 15) {
					// Provider types 5 and 15 are compared for equality as quoted text, with
					// single quotes doubled.
					l_filter_string += l_filter_spalte_name + " = " + "'" + l_wert.Replace("'", "''") + "'";
				}
				else if (l_dt_spalte_typ_provider == 14) {

				}
				else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool_int.Contains(l_dt_spalte_typ_provider)) {
					// Bool columns look only at the first letter of the lower-cased, trimmed text:
					// t or w gives TRUE, f gives FALSE and n gives IS NULL, so " True" gives FLAG
					// = TRUE. Any other text adds no clause.
					l_wert_clean = string.Empty;
					l_wert_clean = l_wert.ToLower();
					l_wert_clean = l_wert_clean.Trim();
					if (l_wert_clean.StartsWith("t") || l_wert_clean.StartsWith("w")) {
						l_filter_string = l_filter_string + l_filter_spalte_name + " = TRUE";
					}
					else if (l_wert_clean.StartsWith("f")) {
						l_filter_string = l_filter_string + l_filter_spalte_name + " = FALSE";
					}
					else if (l_wert_clean.StartsWith("n")) {
						l_filter_string = l_filter_string + l_filter_spalte_name + " IS NULL";
					}
				}
			return pr_f_filter_string_ohne_and(l_filter_string);
		}

		/// <summary>
		/// Drops a trailing five-character " AND ", so "A = 1 AND " becomes "A = 1"; any other
		/// string is returned unchanged.
		/// </summary>
		private string pr_f_filter_string_ohne_and(string l_filter_string) {
			if (l_filter_string.EndsWith(" AND ")) { return l_filter_string.Substring(0, l_filter_string.Length - 5); }
			return l_filter_string;
		}

		/// <summary>
		/// Tells whether the trimmed text begins with any entry of p_liste_filter_operatoren,
		/// stopping at the first match. Empty or blank text gives false.
		/// </summary>
		private Boolean pr_f_text_enthaelt_operator(string l_text) {
			cls_startwerte.p_v_default();
			bool l_text_hat_operator = false;
			int i = 0;
			int l_cnt_operatoren = 0;

			l_text_hat_operator = false;
			l_text = l_text.Trim();
			if (String.IsNullOrEmpty(l_text)) { return l_text_hat_operator; }

			l_cnt_operatoren = 0;
			l_cnt_operatoren = cls_statics.p_eigenschaften.p_liste_filter_operatoren.Count;

			for (i = 0; i < l_cnt_operatoren; i++) {
				if (l_text.StartsWith(cls_statics.p_eigenschaften.p_liste_filter_operatoren[i])) {
					l_text_hat_operator = true;
					break;
				}
			}
			i = 0;
			if (cls_statics.p_eigenschaften.p_stop) { }

			return l_text_hat_operator;
		}


		#region Scroll

		/// <summary>
		/// Keeps dgv_filter scrolled in step with dgv_daten. If the offset still differs after the
		/// first assignment, the column widths are copied over so the filter grid has the same
		/// scroll range, and then the offset is set once more.
		/// </summary>
		private void pr_v_scrollen() {

			if (dgv_filter.HorizontalScrollingOffset != dgv_daten.HorizontalScrollingOffset) {
				dgv_filter.HorizontalScrollingOffset = dgv_daten.HorizontalScrollingOffset;
			}

			if (dgv_filter.HorizontalScrollingOffset != dgv_daten.HorizontalScrollingOffset) {
				pr_v_spaltenbreiten_uebertragen(p_filterung_aktiv);
				dgv_filter.HorizontalScrollingOffset = dgv_daten.HorizontalScrollingOffset;
			}
		}
		#endregion

		#region Filter
		/// <summary>
		/// Turns the filter row on. The first call builds pr_dt_filter and binds it to dgv_filter,
		/// and later calls reuse that table. Every call then aligns splitter, visibility or widths,
		/// order, size and scroll before attaching the filter events.
		/// </summary>
		private void pr_v_filter_aktivieren() {
			cls_startwerte.p_v_default();
			Int32 l_cnt_cols_dt = 0;
			Int32 l_cnt_cols_dgv = 0;
			Int32 i = 0;
			Int32 j = 0;

			p_filterung_aktiv = true;

			if (pr_dt_filter == null) {
				pr_dt_filter = null;
				pr_dt_filter = new cls_datatable();

				l_cnt_cols_dt = 0;
				l_cnt_cols_dt = p_dt_daten.Columns.Count;
				// String columns let any text be typed into a filter cell, whatever the data
				// column's type.
				for (i = 0; i < l_cnt_cols_dt; i++) { pr_dt_filter.Columns.Add(new DataColumn(p_dt_daten.Columns[i].ColumnName, typeof(String))); }
				i = 0;
				if (cls_statics.p_eigenschaften.p_stop) { }
				pr_dt_spalte_letzte_name = String.Empty;
				l_cnt_cols_dt -= 1;
				// Remembers the name of the last filter column, which is the last column of
				// p_dt_daten by position.
				pr_dt_spalte_letzte_name = pr_dt_filter.Columns[l_cnt_cols_dt].ColumnName;

				pr_dt_filter.Rows.Add();

				dgv_filter.DataSource = pr_dt_filter;

				l_cnt_cols_dgv = 0;
				l_cnt_cols_dgv = dgv_filter.Columns.Count;
				// Each filter column's Tag holds the data column at the same index, so
				// dgv_filter's column order must match p_dt_daten's.
				for (j = 0; j < l_cnt_cols_dgv; j++) { dgv_filter.Columns[j].Tag = p_dt_daten.Columns[j]; }
				j = 0;
				if (cls_statics.p_eigenschaften.p_stop) { }

				// Both panels are at least one filter row high, and Panel1 stays fixed, so
				// resizing the form changes only the data area.
				spc_filter_daten.Panel1MinSize = dgv_filter.Rows[0].Height;
				spc_filter_daten.Panel2MinSize = dgv_filter.Rows[0].Height;
				spc_filter_daten.FixedPanel = FixedPanel.Panel1;
			}
			spc_filter_daten.SplitterDistance = dgv_filter.Rows[0].Height;

			// When columns are hidden in dgv_daten, the visibility transfer also copies the widths
			// of the visible columns; otherwise all widths are copied directly.
			if (dgv_daten.p_spalten_ausgeblendet == true) {
				p_v_spalten_sichtbarkeit_uebertragen();
			}
			else {
				pr_v_spaltenbreiten_uebertragen(p_filterung_aktiv);
			}
			if (dgv_daten.p_spalten_reihenfolge_geaendert == true) {
				p_v_spalten_reihenfolge_uebertragen();
			}
			spc_filter_daten.Panel1Collapsed = false;

			p_v_dgv_filter_einstellen();
			pr_v_scrollen();

			dgv_filter.ClearSelection();
			pr_v_dgv_filter_events_aktivieren();

			btn_info.Visible = true;
		}

		/// <summary>
		/// Turns filtering off. It detaches the filter grid's handlers, hides the filter panel,
		/// clears the binding filter so all rows show again, and empties the filter row. Load also
		/// calls this before the grid is set up.
		/// </summary>
		private void pr_v_filter_deaktivieren() {
			cls_startwerte.p_v_default();
			pr_v_dgv_filter_events_deaktivieren();

			spc_filter_daten.Panel1Collapsed = true;

			if (p_binding_source_daten != null) { p_binding_source_daten.Filter = String.Empty; }

			if (pr_dt_filter != null) {
				// Mono: a row deleted while its cell is edited (EditOnEnter) leaves the grid blind to the row added next,
				// and the row added anew gets no current cell (p_v_filtern reads it)
				dgv_filter.EndEdit();
				// Deleting and re-adding the only row clears every filter text at once, while the
				// table and its binding stay in place.
				pr_dt_filter.Rows[0].Delete();
				pr_dt_filter.Rows.Add();
				// Takes the first visible cell in column index order, not display order.
				if (dgv_filter.CurrentCell == null) { foreach (DataGridViewCell l_zelle in dgv_filter.Rows[0].Cells) { if (l_zelle.Visible) { dgv_filter.CurrentCell = l_zelle; break; } } }
			}

			pr_dgv_filter_edit_control = null;
			pr_v_clear_seletion();
			dgv_filter.DefaultCellStyle = pr_style_default;

			// The record count is refreshed after the flag and the binding filter are cleared, so
			// it shows the unfiltered count.
			p_filterung_aktiv = false;
			btn_info.Visible = false;

			p_v_anzahl_datensaetze_anzeigen();
		}

		private void pr_v_clear_seletion() {
			dgv_filter.ClearSelection();
			dgv_daten.ClearSelection();
		}
		#endregion

		#region Menu

		/// <summary>
		/// Counts the rows of l_datatable that carry pending changes, using a copy made by
		/// GetChanges. The copy is disposed before the count is returned.
		/// </summary>
		private Int32 pr_f_analyse_anzahl_geaenderte_zeilen_int(cls_datatable l_datatable) {
			cls_startwerte.p_v_default();
			cls_datatable l_datatable_changed = null;
			Int32 l_rows_count_changed = 0;

			l_rows_count_changed = 0;
			l_datatable_changed = null;
			l_datatable_changed = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.GetChanges());
			if (l_datatable_changed != null) { l_rows_count_changed = l_datatable_changed.Rows.Count; }
			l_datatable_changed = cls_dispose.p_f_dispose_cls_datatable(l_datatable_changed);
			l_datatable_changed = null;
			return l_rows_count_changed;
		}

		/// <summary>
		/// Returns the pending-change copy itself, so disposing it is left to the caller.
		/// </summary>
		private cls_datatable pr_f_analyse_anzahl_geaenderte_zeilen_datatable(cls_datatable l_datatable) {
			cls_startwerte.p_v_default();
			cls_datatable l_datatable_changed;

			l_datatable_changed = null;
			l_datatable_changed = null;
			l_datatable_changed = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.GetChanges());
			return l_datatable_changed;
		}

		/// <summary>
		/// Runs the delete through cls_menue_code.p_f_fb_daten_loeschen for this form. A failure
		/// sets p_stop from cls_stop.p_f_err. False is returned whenever p_stop is set, even if it
		/// was set before this call. On success the status message is set and the selection is
		/// cleared.
		/// </summary>
		private Boolean pr_v_loeschen() {
			cls_startwerte.p_v_default();
			Boolean l_ret_val = false;
			Boolean l_geloescht = false;
			Int32 l_code_block_num = 0;

			l_ret_val = false;
			l_geloescht = false;
			l_geloescht = cls_menue_code.p_f_fb_daten_loeschen(this);
			l_code_block_num++;
			if (l_geloescht == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_code_block_num); }
			if (cls_statics.p_eigenschaften.p_stop) { return l_ret_val; }

			l_ret_val = true;
			p_meldung = "Zellinhalt wurde gelöscht (DBNull).";

			dgv_daten.ClearSelection();

			return l_ret_val;
		}

		/// <summary>
		/// Follows the same pattern as pr_v_loeschen but copies the data of p_fb_tabelle_basis to
		/// the clipboard, and the selection is kept.
		/// </summary>
		private Boolean pr_v_kopieren() {
			cls_startwerte.p_v_default();
			Boolean l_ret_val = false;
			Boolean l_kopiert = false;
			Int32 l_code_block_num = 0;

			l_ret_val = false;
			l_kopiert = false;
			l_kopiert = cls_menue_code.p_f_fb_daten_kopieren(p_fb_tabelle_basis);
			l_code_block_num++;
			if (l_kopiert == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_code_block_num); }
			if (cls_statics.p_eigenschaften.p_stop) { return l_ret_val; }

			l_ret_val = true;
			p_meldung = "Daten wurden in die Zwischenablage kopiert.";

			return l_ret_val;
		}
		
		/// <summary>
		/// Without options, the clipboard is read as HTML into a temporary table and pasted into
		/// the grid, and that table is disposed on every path. With options, the work is handed to
		/// the form opened by cls_code_fb and no table is created here. A stop from either step
		/// returns false.
		/// </summary>
		private Boolean pr_v_einfuegen(Boolean l_mit_optionen) {
			cls_startwerte.p_v_default();
			cls_datatable l_dt_daten = null;
			
			Boolean l_ret_val = false;
			Boolean l_eingefuegt = false;

			Int32 l_code_block_num = 0;

			l_ret_val = false;
			if (l_mit_optionen == false) {
				l_dt_daten = null;
				l_dt_daten = cls_zwischenablage.p_f_clipboard_methode_html();
				if (cls_statics.p_eigenschaften.p_stop) { l_dt_daten = cls_dispose.p_f_dispose_cls_datatable(l_dt_daten); return l_ret_val; }

				l_eingefuegt = false;
				l_eingefuegt = cls_code_fb.p_f_fb_daten_in_dgv_einfuegen(p_fb_tabelle_basis, l_dt_daten, false);
				l_code_block_num++;
				if (l_eingefuegt == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", l_code_block_num));}
				if (cls_statics.p_eigenschaften.p_stop) { l_dt_daten = cls_dispose.p_f_dispose_cls_datatable(l_dt_daten); return l_ret_val; }

				l_ret_val = true;
				p_meldung = "Daten wurden aus der Zwischenablage eingefügt.";
				
				dgv_daten.ClearSelection();

			}
			else {
				l_eingefuegt = false;
				l_eingefuegt = cls_code_fb.p_f_fb_daten_einfuegen_mit_optionen_frm_oeffnen(p_fb_tabelle_basis);
				l_code_block_num++;
				if (l_eingefuegt == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", l_code_block_num)); }
				if (cls_statics.p_eigenschaften.p_stop) { return l_ret_val; }

				l_ret_val = true;
			}

			l_dt_daten = cls_dispose.p_f_dispose_cls_datatable(l_dt_daten);
			l_dt_daten = null;
			return l_ret_val;
		}

		private Boolean pr_v_ausschneiden() {
			cls_startwerte.p_v_default();
			Boolean l_ret_val = false;

			l_ret_val = false;
			cls_msgbox.p_f_frm_msgbox_information_ok("Zur Zeit noch ohne Funktion.", true, null, false);

			l_ret_val = true;
			return l_ret_val;
		}

		private void pr_v_aenderung_nicht_uebernehmen() {
			cls_startwerte.p_v_default();
			string l_msg;

			// Nothing happens for a read-only column. Otherwise, if no primary key is found for
			// the changed cell, the user is told and the edit is ended. Every pending change in
			// p_dt_daten, not just this cell, is then rolled back, and the column is made
			// read-only. pr_aenderung_nicht_uebernehmen is true only while EndEdit and
			// RejectChanges run.
			if (dgv_daten.Columns[dgv_daten.CurrentCell.ColumnIndex].ReadOnly == true) { return; }

			Boolean l_hat_primary_key = false;

			l_hat_primary_key = false;
			l_hat_primary_key = cls_code_fb_neu.p_f_zu_der_geaenderten_zelle_gibt_es_einen_primary_key(this);
			if (l_hat_primary_key == false) {
				l_msg = string.Empty;
				l_msg = pc_txt.benoetigte_spalten_werden_nicht_angezeigt;
				cls_msgbox.p_f_frm_msgbox_information_ok(l_msg, true, null, false);
				pr_aenderung_nicht_uebernehmen = true;
				dgv_daten.EndEdit();
				p_dt_daten.RejectChanges();
				dgv_daten.Columns[dgv_daten.CurrentCell.ColumnIndex].ReadOnly = true;
				pr_aenderung_nicht_uebernehmen = false;
			}
		}

		/// <summary>
		/// Relies on the cls_fb_view_spalte that Load put on the column's Tag. For a key column it
		/// warns, rolls back all pending changes in p_dt_daten, cancels the edit and returns true.
		/// Columns without such a Tag, or not part of the key, give false.
		/// </summary>
		private Boolean pr_v_ist_aktuelle_spalte_ein_primary_key(Int32 l_dgv_column_index) {
			cls_startwerte.p_v_default();
			cls_fb_view_spalte l_fb_dgv_spalte_basis = null;
			string l_text;

			if (dgv_daten.Columns[l_dgv_column_index].Tag is cls_fb_view_spalte) {
				l_fb_dgv_spalte_basis = null;
				l_fb_dgv_spalte_basis = (cls_fb_view_spalte)dgv_daten.Columns[l_dgv_column_index].Tag;

				if (l_fb_dgv_spalte_basis.p_ist_primary_key) {
					l_text = string.Empty;
					l_text += "Der Wert einer PrimaryKey Spalte kann nicht verändert werden.";
					cls_msgbox.p_f_frm_msgbox_warnung_ok(l_text, true, null);

					p_dt_daten.RejectChanges();
					dgv_daten.CancelEdit();

					return true;
				}
			}
			return false;
		}
		#endregion

		#endregion

		#region Functions

		#region Interne

		#region DataGridView

		#region Equal

		/// <summary>
		/// Skipped while p_v_dgv_daten_suspend_layout has frozen the grid.
		/// </summary>
		internal void p_v_dgv_daten_refresh() {
			cls_startwerte.p_v_default();
			if (dgv_daten.p_dgv_daten_einfrieren == true) { return; }
			dgv_daten.Refresh();
		}

		/// <summary>
		/// Pairs with p_v_dgv_daten_resume_layout, and p_binding_source_daten must exist. The
		/// freeze flag set here blocks p_v_dgv_daten_refresh until the resume.
		/// </summary>
		internal void p_v_dgv_daten_suspend_layout() {
			cls_startwerte.p_v_default();
			p_binding_source_daten.SuspendBinding();
			dgv_daten.SuspendLayout();
			dgv_daten.p_dgv_daten_einfrieren = true;
		}

		/// <summary>
		/// Undoes the suspend in reverse order. The default of false skips an immediate layout
		/// pass.
		/// </summary>
		internal void p_v_dgv_daten_resume_layout(Boolean l_perform_layout = false) {
			cls_startwerte.p_v_default();
			dgv_daten.p_dgv_daten_einfrieren = false;
			dgv_daten.ResumeLayout(l_perform_layout);
			p_binding_source_daten.ResumeBinding();
		}

		#endregion

		#region Datasource

		/// <summary>
		/// Refreshes the count and switches the buttons to the accept/cancel mode after rows leave
		/// the bound data.
		/// </summary>
		internal void p_v_dgv_daten_rows_removed_daten_mode() {
			cls_startwerte.p_v_default();
			p_v_anzahl_datensaetze_anzeigen();
			p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
			p_meldung = string.Empty;
			p_meldung = "Datensätze wurden gelöscht.";
		}

		internal void p_v_dgv_daten_rows_added_daten_mode() {
			cls_startwerte.p_v_default();
			p_v_anzahl_datensaetze_anzeigen();
			p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
			p_meldung = string.Empty;
			p_meldung = "Datensätze wurden angelegt.";
		}

		/// <summary>
		/// Copies Visible from each dgv_daten column to the filter column of the same name. Each
		/// column in p_dgv_daten_liste_sichtbare_spalten_sortiert then gets a 5-pixel minimum and
		/// the data column's width. The filter grid's column-width handlers are detached during the
		/// copy and attached again at the end. Nothing happens while filtering is off.
		/// </summary>
		internal void p_v_spalten_sichtbarkeit_uebertragen() {
			cls_startwerte.p_v_default();
			string l_column_name = null;
			int i = 0;
			int l_count = 0;

			if (p_filterung_aktiv == false) { return; }
			pr_v_dgv_filter_events_column_with_deaktivieren();
			l_count = 0;
			l_count = dgv_daten.Columns.Count;
			for (i = 0; i < l_count; i++) {
				l_column_name = string.Empty;
				l_column_name = dgv_daten.Columns[i].Name;
				if (dgv_filter.Columns[l_column_name].Visible == dgv_daten.Columns[l_column_name].Visible) { continue; }
				dgv_filter.Columns[l_column_name].Visible = dgv_daten.Columns[l_column_name].Visible;
			}
			i = 0;
			if (cls_statics.p_eigenschaften.p_stop) { }
			foreach (KeyValuePair<Int32, String> l_kvp in p_dgv_daten_liste_sichtbare_spalten_sortiert) {
				dgv_filter.Columns[l_kvp.Value].MinimumWidth = 5;
				dgv_filter.Columns[l_kvp.Value].Width = dgv_daten.Columns[l_kvp.Value].Width;
			}
			if (cls_statics.p_eigenschaften.p_stop) { }

			p_spalte_letzte_visible_true_name = string.Empty;
			// The last visible column is looked up again because visibility may have changed, and
			// p_v_dgv_filter_einstellen reads this name.
			p_spalte_letzte_visible_true_name = cls_code.p_f_spalte_letzte_visible_true(dgv_daten);

			pr_v_dgv_filter_events_column_with_aktivieren();
		}

		/// <summary>
		/// Copies DisplayIndex by column name. Setting one column's DisplayIndex shifts the others
		/// in the filter grid, so the loop passes over all columns and skips those that already
		/// match.
		/// </summary>
		internal void p_v_spalten_reihenfolge_uebertragen() {
			cls_startwerte.p_v_default();
			string l_column_name = null;
			int i = 0;
			int l_count = 0;

			if (p_filterung_aktiv == false) { return; }
			l_count = 0;
			l_count = dgv_daten.Columns.Count;
			for (i = 0; i < l_count; i++) {
				l_column_name = string.Empty;
				l_column_name = dgv_daten.Columns[i].Name;
				if (dgv_daten.Columns[l_column_name].DisplayIndex == dgv_filter.Columns[l_column_name].DisplayIndex) { continue; }
				dgv_filter.Columns[l_column_name].DisplayIndex = dgv_daten.Columns[l_column_name].DisplayIndex;
			}
			i = 0;
			if (cls_statics.p_eigenschaften.p_stop) { }
		}
		#endregion

		#region Filter
		/// <summary>
		/// Places dgv_filter by hand over the top of the data area. It starts right of the row
		/// headers and spans the rest of dgv_daten's width, less the vertical scroll bar when it is
		/// shown; for example, 800 - 30 - 17 gives 753 pixels. Its height is one filter row.
		/// </summary>
		internal void p_v_dgv_filter_einstellen() {
			cls_startwerte.p_v_default();
			int l_width = 0;

			dgv_filter.Dock = DockStyle.None;
			dgv_filter.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);

			if (dgv_daten.RowHeadersVisible == false) {
				cls_msgbox.p_f_std_msgbox_information_ok("Diese Stelle wurde bisher noch nicht erreicht.", false, null);
				dgv_filter.Location = new Point(0, 0);
				dgv_filter.Size = new Size(dgv_daten.Size.Width, dgv_filter.Rows[0].Height);
			}
			else {
				dgv_filter.Location = new Point(dgv_daten.RowHeadersWidth, 0);
				l_width = 0;
				if (dgv_daten.p_vscoll.Visible == false) {
					l_width = dgv_daten.Size.Width - dgv_daten.RowHeadersWidth;
				}
				else {
					l_width = dgv_daten.Size.Width - dgv_daten.RowHeadersWidth - dgv_daten.p_vscoll.Width;
				}
				dgv_filter.Size = new Size(l_width, dgv_filter.Rows[0].Height);

				pr_v_scrollen();

				// The last visible column's width is copied from dgv_daten when it differs, so
				// p_spalte_letzte_visible_true_name must name a column in both grids.
				if (dgv_filter.Columns[p_spalte_letzte_visible_true_name].Width != dgv_daten.Columns[p_spalte_letzte_visible_true_name].Width) {
					dgv_filter.Columns[p_spalte_letzte_visible_true_name].Width = dgv_daten.Columns[p_spalte_letzte_visible_true_name].Width;
				}
			}
		}

		/// <summary>
		/// Builds the filter expression from the single filter row and applies it to
		/// p_binding_source_daten. Stored cell values give one clause each, joined with AND. The
		/// column being edited is skipped there, and its clause is added last from the editing
		/// control's text, because the cell value changes only when the edit is committed. For
		/// example, NAME holding Mei and a number column ID being edited with 5 give NAME LIKE
		/// '%Mei%' AND ID = 5.
		/// </summary>
		internal void p_v_filtern() {
			cls_startwerte.p_v_default();
			DataGridViewTextBoxEditingControl l_edit_control = null;
			DataGridViewColumn l_dgv_column = null;
			string l_filter_string;
			string l_filter_value_neu;
			string l_filter_value_alt;
			String l_filter_spalte_name;
			String l_filter_current_spalte_name;
			int l_code_bloc_num = 0;
			Int32 l_cnt_filter_value = 0;

			Int32 l_cnt_cols = 0;
			Int32 j = 0;

			l_edit_control = null;
			// pr_dgv_filter_edit_control must be null or a text box editing control, or this cast
			// throws.
			l_edit_control = (DataGridViewTextBoxEditingControl)pr_dgv_filter_edit_control;

			l_filter_current_spalte_name = string.Empty;
			// dgv_filter needs a current cell here; pr_v_filter_deaktivieren sets one after
			// resetting the row.
			l_filter_current_spalte_name = dgv_filter.CurrentCell.OwningColumn.Name;

			l_filter_string = string.Empty;

			l_cnt_cols = 0;
			l_cnt_cols = dgv_filter.Columns.Count;
			for (j = 0; j < l_cnt_cols; j++) {
				l_filter_value_neu = string.Empty;
				l_filter_value_neu = Convert.ToString(dgv_filter.Rows[0].Cells[j].Value);
				// Empty cells add nothing, so a blank filter row gives an empty expression, which
				// shows all rows.
				if (String.IsNullOrEmpty(l_filter_value_neu)) { continue; }

				l_dgv_column = null;
				l_dgv_column = dgv_filter.Columns[j];

				l_filter_spalte_name = string.Empty;
				l_filter_spalte_name = l_dgv_column.Name;

				if (l_filter_spalte_name == l_filter_current_spalte_name) {
					if (l_edit_control != null) { continue; }
				}
				l_filter_string = pr_f_filter_string_zusammensetzen(l_filter_string, l_dgv_column, l_filter_value_neu);
			}
			j = 0;
			if (cls_statics.p_eigenschaften.p_stop) { }

			if (l_edit_control != null) {
				l_filter_value_neu = string.Empty;
				l_filter_value_neu = l_edit_control.Text;

				l_filter_value_alt = string.Empty;
				l_filter_value_alt = Convert.ToString(dgv_filter.Rows[0].Cells[dgv_filter.CurrentCell.ColumnIndex].Value);

				// Mono never marks the current cell dirty: there the editing control tells whether text was typed
				if (dgv_filter.IsCurrentCellDirty == false && l_edit_control.EditingControlValueChanged == false) { l_filter_value_neu = l_filter_value_alt; }

				if (!String.IsNullOrEmpty(l_filter_value_neu)) {
					l_dgv_column = null;
					l_dgv_column = dgv_filter.CurrentCell.OwningColumn;

					l_filter_string = pr_f_filter_string_zusammensetzen(l_filter_string, l_dgv_column, l_filter_value_neu);
				}
			}

			// A non-empty expression switches the filter row to the highlight style
			// pr_style_filter_aktiv.
			if (!String.IsNullOrEmpty(l_filter_string)) { dgv_filter.DefaultCellStyle = pr_style_filter_aktiv; }
			else { dgv_filter.DefaultCellStyle = pr_style_default; }

			// An expression the data view can't parse or evaluate makes the Filter setter throw.
			// The error is reported with tag 1 instead of propagating.
			try {
				l_code_bloc_num++;
				p_binding_source_daten.Filter = l_filter_string;
			}
			catch (Exception ex) {
				cls_try.p_f_err(ex, true, true, false, String.Format("{0}", l_code_bloc_num));
			}
			l_cnt_filter_value = 0;
			l_cnt_filter_value = dgv_daten.Rows.Count;

			l_edit_control = null;
			l_dgv_column = null;
		}

		#endregion

		/// <summary>
		/// Shows how many rows dgv_daten currently displays, which under an active filter is the
		/// filtered count, and adds the same text to p_liste_meldungen on every call. It returns
		/// early when the label or grid is missing or the grid has no columns, and a failing label
		/// update is ignored.
		/// </summary>
		internal void p_v_anzahl_datensaetze_anzeigen() {
			cls_startwerte.p_v_default();
			string l_label_text;

			if (lbl_infos == null) { return; }
			if (dgv_daten == null) { return; }
			if (dgv_daten.Columns.Count == 0) { return; }

			l_label_text = string.Empty;
			l_label_text += "Datensätze : ";
			l_label_text += cls_texte.p_f_format("{0:0}", dgv_daten.Rows.Count);
			try { lbl_infos.Text = l_label_text; }
			catch { }
			p_liste_meldungen.Add(l_label_text);
		}
		#endregion
		#endregion
		#endregion
	}
}
