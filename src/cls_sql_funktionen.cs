/*
 * Holds SQL keywords as upper-case string constants of cls_sql_funktionen, one constant for each
 * keyword or keyword phrase.
 */
namespace ns_gartaria
{
    #region cls_sql_funktionen

    /// <summary>sql funktionen (sql-befehle)
    /// </summary>
    internal class cls_sql_funktionen
    {
        #region konstanten

        /// <summary>
        /// Phrases such as FOR UPDATE and WITH CHECK OPTION are each kept as one constant, with
        /// single spaces between the words.
        /// </summary>
        internal const string s_for_update = "FOR UPDATE";
        internal const string s_from = "FROM";
        internal const string s_group_by = "GROUP BY";
        internal const string s_having = "HAVING";
        internal const string s_into = "INTO";
        internal const string s_join = "JOIN";
        internal const string s_order_by = "ORDER BY";
        internal const string s_plan = "PLAN";
        internal const string s_rows = "ROWS";
        internal const string s_select = "SELECT";
        internal const string s_union = "UNION";
        internal const string s_view = "VIEW";
        internal const string s_where = "WHERE";
        internal const string s_with_check_option = "WITH CHECK OPTION";
        internal const string s_with_lock = "WITH LOCK";

        #endregion
    }
    #endregion
}
