/*
 * Holds one DataRow together with a column index, so a grid cell's field can still be written
 * after the grid selection is gone.
 */
using System.Data;

namespace ns_gartaria
{
  class cls_dgv_row
  {
    internal DataRow p_row { get; set; } = null;
    internal int p_cell_index { get; set; } = 0;
    internal cls_dgv_row(DataRow l_row, int l_cell_index)
    {
      cls_startwerte.p_v_default();
      p_row = l_row;
      p_cell_index = l_cell_index;
    }
  }
}
