/*
 * Holds the parts of an SQL statement as separate strings: full text, matching, columns, values
 * and where clause. The constructor calls cls_startwerte.p_v_default and sets each part to empty
 * rather than null.
 */
namespace ns_gartaria
{
    class cls_sql_string
    {
        internal string p_sql_string { get; set; } = null;
        internal string p_sql_matching { get; set; } = null;
        internal string p_sql_columns { get; set; } = null;
        internal string p_sql_values { get; set; } = null;
        internal string p_sql_where { get; set; } = null;
        internal cls_sql_string()
        {
            cls_startwerte.p_v_default();
            p_sql_string = string.Empty;
            p_sql_matching = string.Empty;
            p_sql_columns = string.Empty;
            p_sql_values = string.Empty;
            p_sql_where = string.Empty;
        }
    }
}
