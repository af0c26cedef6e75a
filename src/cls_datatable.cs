using System.Data;



namespace ns_gartaria

{
    public class cls_datatable : DataTable // cls_datatable; wird wohl zur bindungquelle im wpf benoetigt; Binding mit DataTable ist fehleranfälliger oder gar nicht möglich

    {

        public cls_datatable()

        {

            this.CaseSensitive = true;

        }

    }

}
