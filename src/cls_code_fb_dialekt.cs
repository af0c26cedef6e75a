/*
 * Reads the SQL dialect of an open Firebird database from the MON$DATABASE monitoring table and
 * writes it into the connection string builder of the given database object. A first single-pass
 * loop checks the argument and a second one does the work, both using break as an early exit.
 * Failed checks go through cls_stop.p_f_err into the shared stop flag, and a set flag ends the
 * method with false.
 */
namespace ns_gartaria
{
    internal class cls_code_fb_dialekt
    {
        internal static bool p_f_dialect_auslesen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            cls_datatable l_cls_datatable = null;
            string l_sql_string = null;
            int l_column_count = 0;
            bool l_return = false;

            // Counts the checks reached so far, and its value is handed to cls_stop.p_f_err to
            // mark which check failed: 1 for a null database, 2 for an empty SQL string, 3 for a
            // missing result table.
            int l_zeile = 0;

            byte l_byte_max = 0;
            byte l_x = 0;
            byte l_byte_i = 0;

            l_return = false;

            // With the maximum at 1, each for loop below runs exactly once: after one pass the
            // counter becomes 2 and the condition l_x == l_byte_max fails.
            l_byte_max = 1;

            // Sicherheitsabfrage wegen endloser Schleife.
            for (l_x = 1; l_x == l_byte_max; l_x++)
            {
                l_zeile = checked(l_zeile + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                // A maximum of 0 makes the second loop's first test, 1 == 0, false, so no query
                // runs and false is returned.
                l_byte_max = 0;
            }

            // Sicherheitsabfrage wegen endloser Schleife.
            for (l_byte_i = 1; l_byte_i == l_byte_max; l_byte_i++)
            {
                l_sql_string = string.Empty;
                l_sql_string = "SELECT \"MON$SQL_DIALECT\" FROM \"MON$DATABASE\";";

                l_zeile = checked(l_zeile + 1);
                if (string.IsNullOrEmpty(l_sql_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_cls_datatable = null;
                l_cls_datatable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, l_sql_string, null);

                l_zeile = checked(l_zeile + 1);
                if (l_cls_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_column_count = 0;
                l_column_count = l_cls_datatable.Columns.Count;

                // The dialect comes from the first cell of the first row; when the result has no
                // columns the builder keeps its dialect and the method still returns true.
                if (l_column_count != 0)
                {
                    l_fb_datenbank.p_fb_connection_string_builder.Dialect = cls_konvertierung.p_f_object_als_int32_convert(l_cls_datatable.Rows[0][0]);
                    // A stop raised during the conversion ends the pass before l_return is set, so
                    // the method reports false.
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                l_return = true;
            }
            l_byte_i = 0;

            // Disposed after the loop so that every early break still passes through the release
            // of the result table.
            l_cls_datatable = cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable);
            l_cls_datatable = null;

            return l_return;
        }
    }
}
