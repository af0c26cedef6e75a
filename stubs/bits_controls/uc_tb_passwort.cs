// Stand-in for the maker's control library (ns_bits_controls), written from the program's calls.
using System.Windows.Forms;

namespace ns_bits_controls
{
    /// <summary>
    /// Text box for a password in the login dialog: it masks its text from the start; the dialog's
    /// "show password" box switches the mask off with PasswordChar '\0'.
    /// </summary>
    public class uc_tb_passwort : TextBox
    {
        public uc_tb_passwort()
        {
            this.PasswordChar = '*';
        }
    }
}
