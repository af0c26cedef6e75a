/*
 * Holds composite format strings for filter expressions; a caller fills the numbered placeholders,
 * putting text values in the quoted ones and numbers or column names in the unquoted ones.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Management;

namespace ns_gartaria
{
    internal class cls_expressions
    {
        internal const string columnname_ist_gleich_x = "ColumnName = '{0}'";
        internal const string columnordinal_ist_gleich_x = "ColumnOrdinal = {0}";
        internal const string x_ist_gleich_y_text = "{0} = '{1}'";
        internal const string x_ist_gleich_y = "{0} = {1}";
        /// <summary>
        /// Matches values that start with {1}; for example, NAME and AB give NAME LIKE 'AB%'.
        /// </summary>
        internal const string x_like_y_text_joker = "{0} LIKE '{1}%'";
        internal const string rdb_field_name_ist_gleich_x = "RDB$FIELD_NAME = '{0}'";

        internal static string datenbank_tabelle_parameter_sind_x_y_z
        {
            get
            {
                // Concatenating onto null works because C# treats null as an empty string, giving
                // three text comparisons joined by AND.
                string e = null;
                e = e + "DATENBANK";
                e = e + " = '{0}' AND ";
                e = e + "TABELLE";
                e = e + " = '{1}' AND ";
                e = e + "PARAMETER";
                return e + " = '{2}'";
            }
        }
    }
}
