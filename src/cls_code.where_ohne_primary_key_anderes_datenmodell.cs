/*
 * Builds the WHERE conditions for a record of a table that has no primary key, adding one quoted
 * equality per column to SQL text that the caller passes in. Column metadata and relation rows
 * come from cls_fb_tabelle_basis. A relation row that has an index-segment entry yields the column
 * and, through cls_code_fb_spalte.p_f_parent_spalte_holen, its parent column. Every condition ends
 * with " AND ", so the callers cut the last five characters before using the text. On failure the
 * method sets the shared cls_statics.p_eigenschaften.p_stop flag and returns error text built from
 * cls_statics.p_const_fehler_string instead of SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace ns_gartaria
{
    partial class cls_code
    {
        /// <summary>
        /// Returns l_sql_string with the conditions added, or error text. Before any condition is
        /// written, it stops on any of these: an empty input table, an empty row, a missing table
        /// object, an empty column list, or a missing or empty relations list. A null l_row throws
        /// at l_row.Table and ends in the outer catch.
        /// </summary>
        internal static string p_f_where_fuer_tabellen_ohne_primary_key(cls_fb_tabelle_basis l_fb_tabelle_basis, DataRow l_row, string l_sql_string)
        {
            cls_startwerte.p_v_default();

            cls_fb_relation l_fb_relation = null;
            cls_fb_spalte l_fb_spalte_parent = null;
            cls_fb_spalte l_fb_spalte = null;
            DataRow[] l_rows_spalten = null;
            DataRow[] l_rows_relations = null;
            DataTable l_datatable = null;
            string l_fest_string_parent_spalte_name = null;
            int l_i_ds_anzahl = 0;
            int l_i_anzahl = 0;
            int l_i = 0;
            int l_j = 0;

            byte l_hilf = 0;

            try
            {
                // Keeps the first condition apart from the caller's text even when that text does
                // not end in a space.
                l_sql_string += " ";

                // This is the field in the index-segment row whose value decides whether a
                // relation row supplies the column for a condition.
                l_fest_string_parent_spalte_name = "RDB$INDEX_SEGMENTS_1.RDB$FIELD_NAME";

                l_datatable = l_row.Table;

                // Each guard below returns at once with p_stop set, so a caller that tests p_stop
                // or the returned text sees the failure before any SQL is formed.
                l_i_ds_anzahl = l_datatable.Columns.Count;
                if (l_i_ds_anzahl == 0)
                {
                    l_hilf += 1;
                    l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
                    cls_statics.p_eigenschaften.p_stop = true;
                    return l_sql_string;
                }
                l_i_ds_anzahl = l_row.ItemArray.Length;
                if (l_i_ds_anzahl == 0)
                {
                    l_hilf += 1;
                    l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
                    cls_statics.p_eigenschaften.p_stop = true;
                    return l_sql_string;
                }

                if (l_fb_tabelle_basis == null)
                {
                    l_hilf += 1;
                    l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
                    cls_statics.p_eigenschaften.p_stop = true;
                    return l_sql_string;
                }

                l_i_ds_anzahl = l_fb_tabelle_basis.p_fb_tabelle_spalten.Rows.Count;
                if (l_i_ds_anzahl == 0)
                {
                    l_hilf += 1;
                    l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
                    cls_statics.p_eigenschaften.p_stop = true;
                    return l_sql_string;
                }

                if (l_fb_tabelle_basis.p_fb_tabelle_relations == null)
                {
                    l_hilf += 1;
                    l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
                    cls_statics.p_eigenschaften.p_stop = true;
                    return l_sql_string;
                }

                l_i_ds_anzahl = 0;
                l_i_ds_anzahl = l_fb_tabelle_basis.p_fb_tabelle_relations.Rows.Count;
                if (l_i_ds_anzahl == 0)
                {
                    l_hilf += 1;
                    l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
                    cls_statics.p_eigenschaften.p_stop = true;
                    return l_sql_string;
                }

                l_i_ds_anzahl = 0;
                // Loops by the row's item count and reads names from l_datatable.Columns at the
                // same index, which relies on ItemArray having one entry per column of the row's
                // table.
                l_i_ds_anzahl = l_row.ItemArray.Length;

                l_i = 0;
                for (l_i = 0; l_i < l_i_ds_anzahl; l_i = checked(l_i + 1))
                {
                    try
                    {
                        l_rows_spalten = null;
                        l_rows_spalten = l_fb_tabelle_basis.p_fb_tabelle_spalten.Select(cls_texte.p_f_format("{0} = '{1}'", "ColumnName", l_datatable.Columns[l_i].ColumnName));
                    }
                    catch (Exception l_exception)
                    {
                        cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", 0)); ;
                    }

                    l_fb_spalte = null;
                    l_fb_spalte_parent = null;

                    l_rows_relations = null;
                    try
                    {
                        // RDB$FIELD_NAME is trimmed before comparing, so only relation rows whose
                        // field name equals the column name are taken.
                        l_rows_relations = l_fb_tabelle_basis.p_fb_tabelle_relations.Select(cls_texte.p_f_format("TRIM({0}) = '{1}'", "RDB$FIELD_NAME", l_datatable.Columns[l_i].ColumnName));
                    }
                    catch (Exception l_exception)
                    {
                        cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", 0)); ;
                    }

                    if (l_rows_relations != null)
                    {
                        l_i_anzahl = 0;
                        l_i_anzahl = l_rows_relations.Length;

                        l_j = 0;
                        // All matching relation rows are walked, and later matches overwrite
                        // l_fb_spalte and l_fb_spalte_parent, so the last qualifying row decides
                        // which column name is written.
                        for (l_j = 0; l_j < l_i_anzahl; l_j = checked(l_j + 1))
                        {
                            l_fb_relation = null;
                            l_fb_relation = new cls_fb_relation();
                            try
                            {
                                // If p_v_init throws, the error is reported and the object created
                                // just before is still examined below.
                                l_fb_relation.p_v_init(l_rows_relations[l_j]);
                            }
                            catch (Exception l_exception)
                            {
                                cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", 0)); ;
                            }                            

                            if (l_fb_relation != null)
                            {
                                if (l_fb_relation.p_rdb_index_segments_1_dt_row != null)
                                {
                                    if (l_fb_relation.p_rdb_index_segments_1_dt_row[l_fest_string_parent_spalte_name] != null && !(l_fb_relation.p_rdb_index_segments_1_dt_row[l_fest_string_parent_spalte_name] is DBNull))
                                    {
                                        l_fb_spalte = l_fb_relation.p_fb_spalte;
                                        l_fb_spalte_parent = cls_code_fb_spalte.p_f_parent_spalte_holen(l_fb_spalte);
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                    }

                    // A condition is written only when both a column and its parent column were
                    // found; columns without such a relation row are left out of the WHERE clause.
                    if (l_fb_spalte != null)
                    {
                        if (l_fb_spalte_parent != null)
                        {
                            // An empty value is not skipped: the condition then compares the
                            // column with an empty string literal.
                            if (!(!string.IsNullOrEmpty(cls_konvertierung.p_f_object_als_string_convert(l_row[l_datatable.Columns[l_i].ColumnName]))))
                            {
                                l_sql_string += "\"";
                                l_sql_string +=  l_fb_spalte.p_ColumnName;
                                l_sql_string += "\"";
                                l_sql_string += " ";
                                l_sql_string += "=";
                                l_sql_string += " ";
                                l_sql_string += "'";
                                l_sql_string += "'";
                            }
                            else
                            {
                                l_sql_string += "\"";
                                l_sql_string += l_fb_spalte.p_ColumnName;
                                l_sql_string += "\"";
                                l_sql_string += " ";
                                l_sql_string += "=";
                                l_sql_string += " ";
                                l_sql_string += "'";
                                // Single quotes inside the value are doubled so it stays one SQL
                                // literal: it's becomes 'it''s'.
                                l_sql_string = string.Concat(l_sql_string, System.Convert.ToString(l_row[l_datatable.Columns[l_i].ColumnName]).Replace("'", "''"));
                                l_sql_string += "'";
                            }
                            // Each condition ends in " AND " (five characters), and the caller
                            // removes the final one: "A" = '1' AND "B" = '2' AND becomes "A" = '1'
                            // AND "B" = '2'.
                            l_sql_string += " ";
                            l_sql_string += "AND";
                            l_sql_string += " ";

                        }
                    }
                }
                l_i = 0;
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    l_hilf = 0;
                    l_hilf += 4;
                    l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
                    return l_sql_string;
                }

            }
            catch (Exception l_exception)
            {
                // Any exception, including overflow from the checked counters, is reported with
                // tag 1, and the result becomes the error text.
                cls_try.p_f_err(l_exception, true, true, false, string.Format("{0}", 1));

                l_sql_string = cls_statics.p_const_fehler_string + "\r\n\r\nNr.: " + l_hilf + ".";
            }

            return l_sql_string;
        }
    }
}
