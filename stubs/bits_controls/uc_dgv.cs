// Stand-in for the maker's control library (ns_bits_controls), written from the program's calls.
namespace ns_bits_controls
{
    /// <summary>
    /// The data grid of the table window (frm_dgv). It is the same control as GridControl under its
    /// other name; deriving from it lets a uc_dgv be kept in a GridControl field.
    /// </summary>
    public class uc_dgv : GridControl
    {
    }
}
