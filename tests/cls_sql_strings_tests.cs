/*
 * Creates an empty database on the local server and runs the query template
 * cls_sql_strings.alle_relations_einer_tabelle with RDB$DATABASE put in its placeholder. It
 * asserts only that the server accepts the query and returns at least one row.
 */
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ns_gartaria.tests
{
    public class cls_sql_strings_tests
    {
        [Fact]
        public void relations_query_runs_on_the_server()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "gartaria_tests");
            Directory.CreateDirectory(ordner);
            // Opens the folder to every account, since the server process creates the database
            // file there.
            System.Diagnostics.Process.Start("chmod", "777 " + ordner).WaitForExit();
            string datei = Path.Combine(ordner, "sql_strings.fdb");
            if (File.Exists(datei)) File.Delete(datei);
            var cs = new FbConnectionStringBuilder { DataSource = "localhost", Database = datei, UserID = "SYSDBA", Password = "masterkey" };
            FbConnection.CreateDatabase(cs.ToString());
            using (var con = new FbConnection(cs.ToString()))
            {
                con.Open();
                var cmd = new FbCommand(string.Format(cls_sql_strings.alle_relations_einer_tabelle, "RDB$DATABASE"), con);
                using (var r = cmd.ExecuteReader()) Assert.True(r.Read());
            }
        }
    }
}
