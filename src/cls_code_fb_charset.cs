/*
 * Reads character set information from the Firebird system tables and stores it on the program's
 * own objects. One method reads the database default character set and writes it into the
 * connection string builder. The other reads a column's blob segment size and blob character set
 * and writes them onto the matching column object. Both methods use the same shape: a single-pass
 * check block, then a single-pass work block. Between steps the shared flag
 * cls_statics.p_eigenschaften.p_stop decides whether to go on, and each failed check passes its
 * own rising l_code number as text to cls_stop.p_f_err.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    #region cls_code_fb_charset

    /// <summary>code für character sets der datenbank
    /// </summary>
    internal class cls_code_fb_charset
    {
        /// <summary>
        /// Returns false at once for a null database. Otherwise it returns true whenever the query
        /// returns a table, even if no charset was copied. It returns false when the query yields
        /// null or a stop is raised on the way.
        /// </summary>
        internal static bool p_f_charset_auslesen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            cls_datatable l_dt_mon_attachments = null;

            string l_sql = null;

            int l_dt_anzahl = 0;

            bool l_ergebnis = false;
            bool l_ausgefuehrt = false;

            int l_code = 0;

            l_ergebnis = false;

            // Both bytes start at 1, so the loop body runs exactly once: after the pass b0++ makes
            // b0 2, and 2 == 1 ends the loop. This gives a block that the checks can leave early.
            byte b1 = 1;
            byte b0 = 1;

            for (; b0 == b1; b0++)
            {
                l_code++;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
            }
            b0 = 0;

            // With b1 set to 0, the work loop below tests 1 == 0 and skips its whole body, so
            // l_ergebnis stays false.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                b1 = 0;
            }

            byte b2 = 1;

            for (; b2 == b1; b2++)
            {
                l_sql = string.Empty;
                // RDB$DATABASE holds a single row, and its RDB$CHARACTER_SET_NAME column is the
                // database default character set.
                l_sql = "SELECT \"RDB$CHARACTER_SET_NAME\" FROM \"RDB$DATABASE\";";

                l_code++;
                if (string.IsNullOrEmpty(l_sql) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dt_mon_attachments = null;
                l_dt_mon_attachments = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank,
                    l_sql,
                    null);

                // When the read returns null and the connection is not closed, the connection is
                // closed completely first. A failed close raises a stop under its own l_code
                // number before the null result itself is reported.
                if (l_dt_mon_attachments == null)
                {
                    if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                    {
                        l_ausgefuehrt = false;
                        l_ausgefuehrt = cls_code_fb_verbindung.p_f_fb_connection_komplett_schliessen_v2(l_fb_datenbank, true);

                        l_code++;
                        if (l_ausgefuehrt == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                }

                // The null result is reported here whether or not the close step above ran, so a
                // failed read always ends the block with false.
                l_code++;
                if (l_dt_mon_attachments == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dt_anzahl = 0;
                // Only the column count is checked before row 0, column 0 is read.
                // Convert.ToString turns a DBNull into an empty string, and the Trim removes the
                // blank padding of the CHAR value.
                l_dt_anzahl = l_dt_mon_attachments.Columns.Count;

                if (l_dt_anzahl != 0)
                {
                    l_sql = string.Empty;
                    l_sql = Convert.ToString(l_dt_mon_attachments.Rows[0][0]);
                    l_sql = l_sql.Trim();

                    if (string.IsNullOrEmpty(l_sql) == false)
                    {
                        // Only a non-empty name is copied, so an empty or DBNull value keeps
                        // whatever Charset the builder already had. This changes only the
                        // connection string held by the builder.
                        l_fb_datenbank.p_fb_connection_string_builder.Charset = l_sql;
                    }
                }

                l_ergebnis = true;
            }
            b2 = 0;

            // The breaks above leave only the work block, so this disposal also runs after a
            // failed step.
            l_dt_mon_attachments = cls_dispose.p_f_dispose_cls_datatable(l_dt_mon_attachments);
            l_dt_mon_attachments = null;

            return l_ergebnis;
        }

        /// <summary>
        /// Returns true in two cases. For provider id 2 it returns true once the segment size is
        /// stored. For other ids it returns true once both the character set id and its name are
        /// stored. A column number, segment size, id or name that cannot be found ends the method
        /// with false and no error. A failed conversion raises a stop and returns false.
        /// </summary>
        internal static bool p_f_blob_char_set_auslesen(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            string l_spalte_name,
            int l_fb_provider_id)
        {
            cls_startwerte.p_v_default();

            cls_datatable l_dt_blob_char_set = null;

            object l_blob_character_set = null;
            object l_blob_character_set_object = null;

            string l_blob_character_set_string = null;

            object l_fb_rdb_spalten_nummer = null;
            object l_blob_segment_size_object = null;

            int l_blob_segment_size = 0;

            bool l_ergebnis = false;
            bool l_ausgefuehrt = false;

            int l_try = 0;
            int l_code = 0;

            l_ergebnis = false;

            byte b1 = 1;
            byte b0 = 1;

            // Single-pass check block: a null table or an empty column name raises a stop and
            // returns false before any catalog read.
            for (; b0 == b1; b0++)
            {
                l_code++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                l_code++;
                if (string.IsNullOrEmpty(l_spalte_name) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
            }
            b0 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                b1 = 0;
            }

            byte b2 = 1;

            for (; b2 == b1; b2++)
            {
                l_fb_rdb_spalten_nummer = null;
                // The column number found here is the key for every later catalog lookup. A null
                // ends the work block with false and raises no error.
                l_fb_rdb_spalten_nummer = cls_fb_db_lesen.p_f_fb_rdb_spalten_nummer_zu_tabelle_und_spalte_name(
                    l_fb_tabelle_basis,
                    l_spalte_name);

                if (l_fb_rdb_spalten_nummer == null)
                {
                    break;
                }

                l_blob_segment_size_object = null;
                l_blob_segment_size_object = cls_fb_db_lesen.p_f_fb_rdb_blob_segment_size_zu_tabelle_und_spalte_name(
                    l_fb_tabelle_basis,
                    l_fb_rdb_spalten_nummer);

                if (l_blob_segment_size_object == null)
                {
                    break;
                }

                #region blob_segment_size
                try
                {
                    l_try++;

                    l_ausgefuehrt = false;

                    l_blob_segment_size = 0;
                    // Convert.ToInt32 throws for a value it cannot convert. The catch reports it
                    // via cls_try.p_f_err with l_try. l_ausgefuehrt then stays false, so the check
                    // below raises a stop and the method returns false.
                    l_blob_segment_size = Convert.ToInt32(l_blob_segment_size_object);

                    // The value is written onto the column object that p_liste_fb_spalten returns
                    // for l_spalte_name.
                    l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(l_spalte_name).p_BlobSegmentSize = l_blob_segment_size;

                    l_ausgefuehrt = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                }

                l_code++;
                if (l_ausgefuehrt == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                // For provider id 2 the reading stops after the segment size. The blob character
                // set fields of the column are left as they were, and true is returned.
                if (l_fb_provider_id == 2)
                {
                    l_ergebnis = true;
                    break;
                }

                l_blob_character_set_object = null;
                l_blob_character_set_object = cls_fb_db_lesen.p_f_fb_rdb_character_set_id_zu_rdb_spalte_nummer(
                    l_fb_tabelle_basis,
                    l_fb_rdb_spalten_nummer);

                #region l_stop
                // The lookup may raise the shared stop itself, so the flag is tested before its
                // result is used.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                // A null or DBNull id ends the block with false and raises no error, so the column
                // keeps its earlier character set values.
                if (l_blob_character_set_object == null)
                {
                    break;
                }

                if (l_blob_character_set_object is DBNull)
                {
                    break;
                }

                l_blob_character_set_string = null;
                l_blob_character_set_string = cls_fb_db_lesen.p_f_fb_rdb_character_set_string_zu_rdb_spalte_nummer(
                    l_fb_tabelle_basis,
                    l_fb_rdb_spalten_nummer);

                #region l_stop
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                if (string.IsNullOrEmpty(l_blob_character_set_string) == true)
                {
                    break;
                }

                #region l_blob_character_set
                try
                {
                    l_try++;

                    l_ausgefuehrt = false;

                    l_blob_character_set = null;
                    // Enum.ToObject takes any integral id, including one that FbCharset does not
                    // name. For example, a boxed Int16 of 4 becomes (FbCharset)4. A non-integral
                    // object such as a string throws, and the catch below handles it.
                    l_blob_character_set = Enum.ToObject(typeof(FbCharset), l_blob_character_set_object);

                    l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(l_spalte_name).p_BlobCharacterSet = (FbCharset)l_blob_character_set;
                    // The id and its name are stored together, so both fields describe the same
                    // character set.
                    l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(l_spalte_name).p_BlobCharacterSet_string = l_blob_character_set_string;

                    l_ausgefuehrt = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                }

                l_code++;
                if (l_ausgefuehrt == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                // This point is reached only after both fields are stored without an error.
                l_ergebnis = true;
            }
            b2 = 0;

            // The locals are released here on every path that did not return early.
            l_dt_blob_char_set = cls_dispose.p_f_dispose_cls_datatable(l_dt_blob_char_set);
            l_dt_blob_char_set = null;

            l_blob_character_set = null;
            l_blob_character_set_object = null;
            l_fb_rdb_spalten_nummer = null;
            l_blob_segment_size_object = null;

            return l_ergebnis;
        }
    }
    #endregion
}
