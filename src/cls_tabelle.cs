/*
 * Describes a table by a name and a column list held in a cls_datatable with a bool Wert column
 * and a string Name column, created empty.
 */
namespace ns_gartaria
{
    internal class cls_tabelle
    {
        internal cls_datatable p_dt_spalten {get; set;}
        internal string p_name {get; set;} = null;

        internal cls_tabelle()
        {
            cls_startwerte.p_v_default();
            /// Spalteninformationen
            p_dt_spalten = null;
            p_dt_spalten = new cls_datatable();
            p_dt_spalten.Columns.Add("Wert", typeof(bool));
            p_dt_spalten.Columns.Add("Name", typeof(string));
        }
    }
}
