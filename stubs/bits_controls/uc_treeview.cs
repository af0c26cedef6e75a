// Stand-in for the maker's control library (ns_bits_controls), written from the program's calls.
using System.Windows.Forms;

namespace ns_bits_controls
{
    /// <summary>
    /// Tree of a database's objects (frm_datenbank). The program uses only members of TreeView:
    /// Nodes, SelectedNode, the expand, collapse, select and mouse events, LabelEdit, HideSelection.
    /// </summary>
    public class uc_treeview : TreeView
    {
    }
}
