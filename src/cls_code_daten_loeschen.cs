/*
 * Clears the values behind the selected cells of a data grid. Each selected cell is first resolved
 * to the DataRow it is bound to plus its column index, then the selection is cleared, and then
 * every collected field is set to DBNull. Checks and failures go through the shared stop flag in
 * cls_statics.p_eigenschaften; once it is true, the remaining steps are skipped and false is
 * returned. Each for loop runs at most once and acts as a block that break can leave early.
 */
using ns_bits_controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace ns_gartaria
{
  class cls_code_daten_loeschen
  {
    /// <summary>
    /// Returns true only when every selected cell resolved to a DataRow and all collected fields
    /// were cleared. The grid's column index is used directly as the DataRow column index, so the
    /// grid's columns must be in the same order as the bound table's columns.
    /// </summary>
    internal static bool p_f_fb_daten_loeschen_v2(uc_dgv l_dgv_daten)
    {
      cls_startwerte.p_v_default();
      bool ergebnis = false;
      //
      cls_dgv_row _cls_dgv_row = null;
      List<cls_dgv_row> __list_cls_dgv_row = null;
      DataGridViewCell dataGridViewCell = null;
      DataRow row = null;
      bool _bool = false;
      //
      //
      int i_anz_zellen = 0;
      int i_anz_eintraege = 0;
      int i_eintrag = 0;
      int i_err = 0;
      int i_try = 0;
      byte b_case = 0;
      byte b_input = 0;
      byte b = 0;
      //
      ergebnis = false;
      //
      b_case = 1;
      //
      for (b_input = 1; b_input == b_case; b_input++)
      {
        i_err++;
        if (l_dgv_daten == null)
        {
          cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));
        }
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
      }
      //
      b_input = 0;
      //
      if (cls_statics.p_eigenschaften.p_stop == true)
      {
        b_case = 0;
      }
      //
      for (b = 1; b == b_case; b++)
      {
        i_anz_zellen = 0;
        //
        i_anz_zellen = l_dgv_daten.SelectedCells.Count;
        //
        __list_cls_dgv_row = null;
        //
        __list_cls_dgv_row = new List<cls_dgv_row>();
        //
        for (int i_zelle = 0; i_zelle < i_anz_zellen; i_zelle++)
        {
          dataGridViewCell = null;
          //
          dataGridViewCell = l_dgv_daten.SelectedCells[i_zelle];
          //
          try
          {
            i_try++;
            _bool = false;
            row = null;
            //
            row = (dataGridViewCell.OwningRow.DataBoundItem as DataRowView).Row;
            //
            _bool = true;
          }
          catch (Exception ex)
          {
            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_try));
          }
          //
          i_err++;
          if (_bool == false)
          {
            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));
          }
          _cls_dgv_row = null;
          _cls_dgv_row = new cls_dgv_row(row, dataGridViewCell.ColumnIndex);
          // Entries are collected before ClearSelection because clearing empties SelectedCells.
          // Example: three selected cells in two rows give three entries, and two of them share
          // one DataRow with different column indexes.
          __list_cls_dgv_row.Add(_cls_dgv_row);
        }
        //
        i_anz_zellen = 0;
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        l_dgv_daten.ClearSelection();
        //
        i_anz_eintraege = 0;
        i_anz_eintraege = __list_cls_dgv_row.Count;
        //
        for (i_eintrag = 0; i_eintrag < i_anz_eintraege; i_eintrag++)
        {
          _cls_dgv_row = null;
          _cls_dgv_row = __list_cls_dgv_row[i_eintrag];
          //
          if (_cls_dgv_row.p_row == null)
          {
            continue;
          }
          //
          _cls_dgv_row.p_row[_cls_dgv_row.p_cell_index] = DBNull.Value;
          //
        }
        //
        i_eintrag = 0;
        //
        if (cls_statics.p_eigenschaften.p_stop == true)
        {
          break;
        }
        //
        ergebnis = true;
        //
        break;
      }
      //
      b = 0;
      _cls_dgv_row = null;
      __list_cls_dgv_row = null;
      dataGridViewCell = null;
      row = null;
      //
      return ergebnis;
      //
    }
  }
}
