// Stand-in for the maker's control library (ns_bits_controls), written from the program's calls.
using System.Windows.Forms;

namespace ns_bits_controls
{
    /// <summary>
    /// Text box for a user name in the login dialog. The program reads Text and Tag (the database)
    /// and checks the name itself (cls_texte.p_f_pruefung_fb_name_io_textbox_text).
    /// </summary>
    public class uc_tb_name : TextBox
    {
    }
}
