/*
 * Static helpers for adding a column to a Firebird table and for building a cls_fb_spalte column
 * object. One opens the column form, one assembles and runs an ALTER TABLE ... ADD statement, and
 * two build column objects from schema rows, either from a given DataRow or by looking a name up
 * in the table's p_dt_fb_spalten. All four methods share the global flag
 * cls_statics.p_eigenschaften.p_stop. Each first runs a one-pass validation loop and then a
 * one-pass work loop, and the work loop is skipped once p_stop is set. Failure is reported through
 * cls_stop.p_f_err or cls_try.p_f_err and signalled by returning false or null.
 */
using System;
using System.Data;
using System.Linq;

namespace ns_gartaria
{
    /// <summary>
    /// Holds no fields. Every result depends only on the arguments, the shared p_stop flag and the
    /// helper classes called.
    /// </summary>
    internal class cls_code_fb_spalten_anlegen
    {
        /// <summary>
        /// Opens a new frm_spalte in spalte_anlegen mode for the given table. Returns true once
        /// Show has been called, and false if the table or its database is null or the form's
        /// initialisation fails.
        /// </summary>
        internal static bool p_f_fb_spalte_anlegen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            frm_spalte frm_fb_spalte_anlegen = default;
            bool b_return = default;
            bool b_result = default;
            // Step counter incremented before each check and passed as text to the error handler,
            // so the code names the failing check: table null gives "1", database null gives "2",
            // a failed form initialisation gives "3".
            int i_err = default;
            byte max_durchlauf = default;
            byte i = default;
            byte x = default;

            b_return = false;
            // Breakable block idiom: with max_durchlauf = 1 the loop starts at 1, runs once, and
            // stops after the byte increment makes i = 2. A break anywhere in the body leaves the
            // block early.
            max_durchlauf = 0x00000001;
            for (i = 0x00000001; i == max_durchlauf; i = (byte)unchecked(i + 0x00000001))
            {
                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    // p_stop takes the handler's return value, and the break below depends on it.
                    // If p_stop is already set before this method, the first check breaks
                    // immediately.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            i = 0x00000000;
            // Setting the limit to 0 makes the next loop's condition 1 == 0 false, so the work
            // block never runs and the method returns its initial false.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                max_durchlauf = 0x00000000;
            }
            for (x = 0x00000001; x == max_durchlauf; x = (byte)unchecked(x + 0x00000001))
            {
                // A fresh form instance is created on every call, and the table object is handed
                // to it through p_f_initialisieren together with the spalte_anlegen function.
                frm_fb_spalte_anlegen = null;
                frm_fb_spalte_anlegen = new frm_spalte();
                b_result = false;
                b_result = frm_fb_spalte_anlegen.p_f_initialisieren(l_fb_tabelle_basis, pc_enum.programm_funktion.spalte_anlegen);
                i_err = unchecked(i_err + 1);
                if (b_result == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The title and Show are only reached after initialisation succeeded. What the
                // form does afterwards does not change this method's result.
                frm_fb_spalte_anlegen.p_frm_titel = "GartaRia - Spalte";
                frm_fb_spalte_anlegen.Show();
                b_return = true;
            }
            x = 0x00000000;
            return b_return;
        }

        /// <summary>
        /// Builds an ALTER TABLE ... ADD statement from the column description and runs it against
        /// the table's database. Returns true only when p_f_sql_string_ausfuehren reports success.
        /// Any null argument or a set p_stop gives false without running SQL.
        /// </summary>
        internal static bool p_f_fb_spalte_anlegen_ausfuehren_sql(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_fb_spalte_basis l_fb_spalte_basis)
        {
            cls_startwerte.p_v_default();
            FirebirdSql.Data.FirebirdClient.FbCharset fb_charset = default;
            string s_charset = default;
            string s_charset_query = default;
            string s_sql = default;
            string s_datentyp = default;
            string s_spaltenname = default;
            bool b_return = default;
            bool b_result = default;
            int i_err = default;
            byte i = default;
            byte max_durchlauf = default;
            byte x = default;

            b_return = false;
            max_durchlauf = 0x00000001;
            // Three preconditions, reported as codes "1" (table null), "2" (table's database null)
            // and "3" (column null). The work loop continues the count, so a failed execution is
            // reported as "4".
            for (i = 0x00000001; i == max_durchlauf; i = (byte)unchecked(i + 0x00000001))
            {
                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_err = unchecked(i_err + 1);
                if (l_fb_spalte_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            i = 0x00000000;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                max_durchlauf = 0x00000000;
            }
            for (x = 0x00000001; x == max_durchlauf; x = (byte)unchecked(x + 0x00000001))
            {
                // Character types get their length: a type string "X" with p_ColumnSize 50 becomes
                // "X(50)".
                if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fb_spalte_basis.p_FbDbType))
                {
                    s_datentyp = String.Empty;
                    s_datentyp += l_fb_spalte_basis.p_FbDbType_s;
                    s_datentyp += "(";
                    s_datentyp += l_fb_spalte_basis.p_ColumnSize;
                    s_datentyp += ")";
                }
                else if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_fb_spalte_basis.p_FbDbType))
                {
                    // Decimal and numeric types get precision and scale: "X" with precision 18 and
                    // scale 4 becomes "X(18, 4)", with a space after the comma.
                    s_datentyp = String.Empty;
                    s_datentyp += l_fb_spalte_basis.p_FbDbType_s;
                    s_datentyp += "(";
                    s_datentyp += l_fb_spalte_basis.p_NumericPrecision;
                    s_datentyp += ",";
                    s_datentyp += ' ';
                    s_datentyp += l_fb_spalte_basis.p_NumericScale;
                    s_datentyp += ")";
                }
                else if (l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Double)
                {
                    // Double is written using the DOUBLE_PRECISION name from cls_fb_FbDbType
                    // instead of p_FbDbType_s.
                    s_datentyp = String.Empty;
                    s_datentyp += cls_fb_FbDbType.DOUBLE_PRECISION.p_name;
                }
                else if (cls_statics.p_eigenschaften.p_fb_datentypen_blob.Contains(l_fb_spalte_basis.p_FbDbType))
                {
                    // All blob-family types share the BLOB name here. The Binary and Text subtypes
                    // receive their SUB_TYPE clauses further down.
                    s_datentyp = String.Empty;
                    s_datentyp += cls_fb_FbDbType.BLOB.p_name;
                }
                else
                {
                    // Every remaining type is written as its plain type string with no size or
                    // precision.
                    s_datentyp = String.Empty;
                    s_datentyp += l_fb_spalte_basis.p_FbDbType_s;
                }

                s_spaltenname = String.Empty;
                s_spaltenname = l_fb_spalte_basis.p_ColumnName;
                // The column name goes through p_f_fb_spalte_name_korrigieren before quoting. The
                // table name is used as stored.
                s_spaltenname = cls_code_fb_spalte.p_f_fb_spalte_name_korrigieren(s_spaltenname);
                s_sql = String.Empty;
                // Both identifiers are wrapped in double quotes, which makes them case-sensitive
                // exact names under SQL quoting rules. Example: table T, column C, type X(50)
                // gives ALTER TABLE "T" ADD "C" X(50).
                s_sql = cls_texte.p_f_format(new object[]
                {
                    @"ALTER TABLE ""{0}"" ADD ""{1}"" {2}",
                    l_fb_tabelle_basis.p_name,
                    s_spaltenname,
                    s_datentyp
                });
                // p_stop is checked again after the format call. If it is set, nothing is executed
                // and the method returns false.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Each clause below appends its text followed by a space. The final Trim removes
                // the last space, so the clause order stays: type, blob options, DEFAULT, NOT
                // NULL, UNIQUE, PRIMARY KEY.
                s_sql += " ";
                if (l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Binary)
                {
                    // Binary columns get SUB_TYPE 0 and the segment size clause built by
                    // p_f_blob_segment_size from p_BlobSegmentSize. When the text ends with ';',
                    // the helper is called with count 1 before appending.
                    s_sql = s_sql.Trim();
                    if (s_sql.EndsWith(";"))
                    {
                        s_sql = cls_texte.p_f_letzte_zeichen_loeschen(s_sql, 1);
                    }
                    s_sql = s_sql.Trim();
                    s_sql += " ";
                    s_sql += "SUB_TYPE 0";
                    s_sql += " ";
                    s_sql += cls_code_sql.p_f_blob_segment_size(l_fb_spalte_basis.p_BlobSegmentSize);
                    s_sql += " ";
                }
                // Text columns get SUB_TYPE 1, the segment size clause and a character set clause.
                if (l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Text)
                {
                    s_sql = cls_texte.p_f_letzte_zeichen_loeschen(s_sql, 1);
                    s_sql += " ";
                    s_sql += "SUB_TYPE 1";
                    s_sql += " ";
                    s_sql += cls_code_sql.p_f_blob_segment_size(l_fb_spalte_basis.p_BlobSegmentSize);
                    s_sql += " ";
                    fb_charset = FirebirdSql.Data.FirebirdClient.FbCharset.Default;
                    fb_charset = l_fb_spalte_basis.p_BlobCharacterSet;
                    s_charset = String.Empty;
                    s_charset = Enum.GetName(typeof(FirebirdSql.Data.FirebirdClient.FbCharset), fb_charset);
                    s_charset_query = String.Empty;
                    s_charset_query = Enum.GetName(typeof(FirebirdSql.Data.FirebirdClient.FbCharset), fb_charset);
                    s_charset_query = String.Empty;
                    // The character set written into the statement comes from the string property
                    // p_BlobCharacterSet_string, not from the enum value p_BlobCharacterSet.
                    s_charset_query = l_fb_spalte_basis.p_BlobCharacterSet_string;
                    if (String.IsNullOrEmpty(s_charset_query))
                    {
                        // With no character set string, the enum value is concatenated and so
                        // becomes its member name. The clause therefore reads "CHARACTER SET
                        // None", e.g. "... SUB_TYPE 1 <segment clause> CHARACTER SET None".
                        s_sql += "CHARACTER SET";
                        s_sql += " ";
                        s_sql += FirebirdSql.Data.FirebirdClient.FbCharset.None;
                        s_sql += " ";
                    }
                    else
                    {
                        // Otherwise p_f_blob_character_set builds the whole clause from the stored
                        // string.
                        s_sql += cls_code_sql.p_f_blob_character_set(l_fb_spalte_basis.p_BlobCharacterSet_string);
                        s_sql += " ";
                    }
                }

                // A NOT NULL column always starts a DEFAULT clause. It is removed again only for
                // unquoted types without a value.
                if (l_fb_spalte_basis.p_AllowDBNull == false)
                {
                    s_sql += "DEFAULT";
                    s_sql += " ";
                    // Character, date/time/timestamp and Text types are written as quoted
                    // literals, so an opening quote is added before the value and matched by a
                    // closing quote further down.
                    if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fb_spalte_basis.p_FbDbType))
                    {
                        s_sql += "'";
                    }
                    if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fb_spalte_basis.p_FbDbType))
                    {
                        s_sql += "'";
                    }
                    if (l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Text)
                    {
                        s_sql += "'";
                    }
                    if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fb_spalte_basis.p_FbDbType) || cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fb_spalte_basis.p_FbDbType) || l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Text)
                    {
                        // Quoted types double embedded single quotes. Example: the default O'Neil
                        // becomes 'O''Neil'. A null or DBNull default converts to an empty string,
                        // which yields DEFAULT '' for these types.
                        s_sql += System.Convert.ToString(l_fb_spalte_basis.p_DefaultValue).Replace("'", "''");
                    }
                    else if (String.IsNullOrEmpty(System.Convert.ToString(l_fb_spalte_basis.p_DefaultValue)))
                    {
                        // An unquoted type without a value (null, DBNull or empty converts to "")
                        // drops the 8 characters "DEFAULT ". Only "NOT NULL" is then written.
                        s_sql = s_sql.Substring(0, s_sql.Length - "DEFAULT ".Length);
                    }
                    else
                    {
                        // Unquoted types append the value through string concatenation, using the
                        // object's own ToString form, e.g. the integer 0 gives DEFAULT 0.
                        s_sql += l_fb_spalte_basis.p_DefaultValue;
                    }
                    // Closing quotes use the same three type tests as the opening ones, so the
                    // literal is balanced.
                    if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fb_spalte_basis.p_FbDbType))
                    {
                        s_sql += "'";
                    }
                    if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fb_spalte_basis.p_FbDbType))
                    {
                        s_sql += "'";
                    }
                    if (l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Text)
                    {
                        s_sql += "'";
                    }
                    if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_fb_spalte_basis.p_FbDbType))
                    {
                        // Boolean types only show a warning box here. The statement is still
                        // completed and executed.
                        cls_msgbox.p_f_frm_msgbox_warnung_ok("Datentyp 'Boolean' ist noch  nicht vollständig integriert.", true, null);
                    }

                    s_sql += " ";
                    s_sql += "NOT NULL";
                    s_sql += " ";
                }

                // A nullable column gets a DEFAULT clause only when the value converts to a
                // non-empty string. Unlike the NOT NULL branch, quoted types with an empty default
                // get no DEFAULT ''.
                if (l_fb_spalte_basis.p_AllowDBNull == true)
                {
                    if (String.IsNullOrEmpty(System.Convert.ToString(l_fb_spalte_basis.p_DefaultValue)) == false)
                    {
                        s_sql += "DEFAULT";
                        s_sql += " ";
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fb_spalte_basis.p_FbDbType))
                        {
                            s_sql += "'";
                        }
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fb_spalte_basis.p_FbDbType))
                        {
                            s_sql += "'";
                        }
                        if (l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Text)
                        {
                            s_sql += "'";
                        }
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fb_spalte_basis.p_FbDbType) || cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fb_spalte_basis.p_FbDbType) || l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Text)
                        {
                            // Same quoting rules as the NOT NULL branch: quote doubling for quoted
                            // types and the raw ToString form for the rest.
                            s_sql += System.Convert.ToString(l_fb_spalte_basis.p_DefaultValue).Replace("'", "''");
                        }
                        else
                        {
                            s_sql += l_fb_spalte_basis.p_DefaultValue;
                        }
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(l_fb_spalte_basis.p_FbDbType))
                        {
                            s_sql += "'";
                        }
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_fb_spalte_basis.p_FbDbType))
                        {
                            s_sql += "'";
                        }
                        if (l_fb_spalte_basis.p_FbDbType == FirebirdSql.Data.FirebirdClient.FbDbType.Text)
                        {
                            s_sql += "'";
                        }
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(l_fb_spalte_basis.p_FbDbType))
                        {
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Datentyp 'Boolean' ist noch  nicht vollständig integriert.", true, null);
                        }
                    }
                }

                // UNIQUE and the primary key clause are independent, so a column flagged as both
                // gets both clauses in this order.
                if (l_fb_spalte_basis.p_IsUnique == true)
                {
                    s_sql += "UNIQUE";
                    s_sql += " ";
                }

                if (l_fb_spalte_basis.p_IsKey == true)
                {
                    s_sql += cls_fb_constraint_parameter.PRIMARY_KEY.p_name;
                    s_sql += " ";
                }

                // Trim drops the trailing space, then exactly one semicolon is ensured. Example
                // result: ALTER TABLE "T" ADD "C" X(50) DEFAULT 'a''b' NOT NULL UNIQUE;
                s_sql = s_sql.Trim();
                if (s_sql.EndsWith(";") == false)
                {
                    s_sql += ";";
                }
                b_result = false;
                // The statement runs against the table's database object with both flags false.
                // Its boolean result decides success.
                b_result = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, s_sql, false, false);

                i_err = unchecked(i_err + 1);
                if (b_result == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // Reached only after execution succeeded and p_stop was not set, so true here
                // means the statement was executed.
                b_return = true;
            }
            x = 0x00000000;
            return b_return;
        }

        /// <summary>
        /// Builds a cls_fb_spalte from one schema row. Returns null when an argument is null, the
        /// row is too short, ProviderType is not a defined FbDbType value, or p_stop is set by the
        /// end.
        /// </summary>
        internal static cls_fb_spalte p_f_fb_spalte_aus_datarow_v2(cls_fb_tabelle_basis l_fb_tabelle_basis, DataRow l_row)
        {
            cls_startwerte.p_v_default();
            cls_fb_spalte fb_spalte = default;
            string s_provider = default;
            int i_count = default;
            int i_provider = default;
            bool b_result = default;
            cls_fb_spalte fb_spalte_return = default;
            int i_err = default;
            int i_err_charset = default;
            byte i = default;
            byte max_durchlauf = default;
            byte x = default;

            fb_spalte_return = null;
            max_durchlauf = 0x00000001;
            // Preconditions reported as "1" (table), "2" (its p_dt_fb_spalten), "3" (row). The
            // work loop continues with "4" for the field count, "5" for an empty ProviderType, "6"
            // for a non-integer and "7" for no column object.
            for (i = 0x00000001; i == max_durchlauf; i = (byte)unchecked(i + 0x00000001))
            {
                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_err = unchecked(i_err + 1);
                if (l_row == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            i = 0x00000000;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                max_durchlauf = 0x00000000;
            }
            for (x = 0x00000001; x == max_durchlauf; x = (byte)unchecked(x + 0x00000001))
            {
                i_count = 0;
                // The row must have at least 20 fields; 19 fails. Field names are not checked
                // here, so every column read unconditionally below must exist in the row's table,
                // because the DataRow indexer throws for an unknown name.
                i_count = l_row.ItemArray.Length;
                i_err = unchecked(i_err + 1);
                if (i_count < 20)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                s_provider = String.Empty;
                // ProviderType must be non-empty and parse as an Int32. E.g. "abc" fails at
                // TryParse and is reported as "6".
                s_provider = Convert.ToString(l_row["ProviderType"]);
                i_err = unchecked(i_err + 1);
                if (String.IsNullOrEmpty(s_provider))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_provider = 0;
                b_result = false;
                b_result = Int32.TryParse(s_provider, out i_provider);

                i_err = unchecked(i_err + 1);
                if (b_result == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                b_result = false;
                // Only a value defined in FbDbType is cast and passed on. An undefined integer
                // leaves fb_spalte null, which is reported as "7".
                b_result = Enum.IsDefined(typeof(FirebirdSql.Data.FirebirdClient.FbDbType), i_provider);
                fb_spalte = null;
                if (b_result == true)
                {
                    // The type-specific standard object is the starting point. The copied row
                    // fields below overwrite its properties.
                    fb_spalte = cls_code_fb_spalte.p_f_fb_spalte_standard_belegung((FirebirdSql.Data.FirebirdClient.FbDbType)i_provider);
                }

                i_err = unchecked(i_err + 1);
                if (fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                fb_spalte.p_ColumnName = cls_konvertierung.p_f_object_als_string_convert(l_row["ColumnName"]);
                // When the column object has a p_tn_fb_spalte node, its Name and Text follow the
                // column name.
                if (fb_spalte.p_tn_fb_spalte != null)
                {
                    fb_spalte.p_tn_fb_spalte.Name = fb_spalte.p_ColumnName;
                    fb_spalte.p_tn_fb_spalte.Text = fb_spalte.p_ColumnName;
                }
                fb_spalte.p_ColumnOrdinal = cls_konvertierung.p_f_object_als_int32_convert(l_row["ColumnOrdinal"]);
                fb_spalte.p_ColumnSize = cls_konvertierung.p_f_object_als_int32_convert(l_row["ColumnSize"]);
                fb_spalte.p_NumericPrecision = cls_konvertierung.p_f_object_als_int32_convert(l_row["NumericPrecision"]);
                fb_spalte.p_NumericScale = cls_konvertierung.p_f_object_als_int32_convert(l_row["NumericScale"]);
                fb_spalte.p_DataType = cls_konvertierung.p_f_object_als_system_type_convert(l_row["DataType"]);
                fb_spalte.p_Provider = cls_konvertierung.p_f_object_als_int32_convert(l_row["ProviderType"]);
                fb_spalte.p_IsLong = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsLong"]);
                fb_spalte.p_AllowDBNull = cls_konvertierung.p_f_object_als_bool_convert(l_row["AllowDBNull"]);
                fb_spalte.p_IsRowVersion = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsRowVersion"]);
                fb_spalte.p_IsUnique = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsUnique"]);
                fb_spalte.p_IsKey = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsKey"]);
                fb_spalte.p_IsAutoIncrement = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsAutoIncrement"]);
                fb_spalte.p_IsAliased = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsAliased"]);
                fb_spalte.p_IsExpression = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsExpression"]);
                fb_spalte.p_BaseSchemaName = cls_konvertierung.p_f_object_als_string_convert(l_row["BaseSchemaName"]);
                fb_spalte.p_BaseCatalogName = cls_konvertierung.p_f_object_als_string_convert(l_row["BaseCatalogName"]);
                fb_spalte.p_BaseTableName = cls_konvertierung.p_f_object_als_string_convert(l_row["BaseTableName"]);
                fb_spalte.p_BaseColumnName = cls_konvertierung.p_f_object_als_string_convert(l_row["BaseColumnName"]);
                // Optional fields are read only when the row's table has them, so rows without
                // blob or default information still convert. BlobSubtypeBinary is set to null
                // whatever the row holds.
                if (l_row.Table.Columns.Contains("BlobSubtypeBinary") == true)
                {
                    fb_spalte.p_BlobSubtypeBinary = null;
                }
                if (l_row.Table.Columns.Contains("BlobSubtypeText") == true)
                {
                    fb_spalte.p_BlobSubtypeText = cls_konvertierung.p_f_object_als_string_convert(l_row["BlobSubtypeText"]);
                }
                if (l_row.Table.Columns.Contains("BlobSegmentSize") == true)
                {
                    fb_spalte.p_BlobSegmentSize = cls_konvertierung.p_f_object_als_int32_convert(l_row["BlobSegmentSize"]);
                }
                if (l_row.Table.Columns.Contains("BlobCharacterSet") == true)
                {
                    try
                    {
                        i_err_charset = unchecked(i_err_charset + 1);
                        // The unboxing cast succeeds only when the field holds an Int32 or the
                        // FbCharset enum itself. Otherwise the exception is reported with the
                        // i_err_charset code, and the string form stays unset because the cast
                        // comes first.
                        fb_spalte.p_BlobCharacterSet = (FirebirdSql.Data.FirebirdClient.FbCharset)(l_row["BlobCharacterSet"]);
                        fb_spalte.p_BlobCharacterSet_string = System.Convert.ToString(l_row["BlobCharacterSet"]);
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, String.Format("{0}", i_err_charset));
                    }
                }
                if (l_row.Table.Columns.Contains("DefaultValue") == true)
                {
                    // The default value is stored as the raw object, so DBNull stays DBNull. The
                    // SQL builder above later treats it as an empty string.
                    fb_spalte.p_DefaultValue = l_row["DefaultValue"];
                }
                if (l_row.Table.Columns.Contains("IsReadOnly") == true)
                {
                    fb_spalte.p_IsReadOnly = cls_konvertierung.p_f_object_als_bool_convert(l_row["IsReadOnly"]);
                }
                // The column gets a reference back to its table before it is handed out.
                fb_spalte.p_fb_tabelle_basis = l_fb_tabelle_basis;
                // A p_stop set by any handler call during copying leaves fb_spalte_return null.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                fb_spalte_return = fb_spalte;
            }
            x = 0x00000000;

            // Only the local is cleared. The returned object is either the fully filled column or
            // null.
            fb_spalte = null;
            return fb_spalte_return;
        }

        /// <summary>
        /// Finds the schema row whose ColumnName matches l_col_name and builds a column object from
        /// it, reloading the table's column data first if it has no columns. Only ColumnName and
        /// IsKey come from the row; everything else keeps the values from
        /// p_f_fb_spalte_standard_belegung.
        /// </summary>
        internal static cls_fb_spalte p_f_fb_spalte_aus_name(cls_fb_tabelle_basis l_fb_tabelle_basis, string l_col_name)
        {
            // ODS version threshold used below to choose where IsKey comes from.
            byte TABELLE_BeginnVersionOds = 13;
            cls_startwerte.p_v_default();
            cls_fb_spalte fb_spalte = default;
            DataTable dt_data = default;
            DataRow[] dr_rows = default;
            string s_provider = default;
            string s_query = default;
            int i_count = default;
            int i_provider = default;
            bool b_result = default;
            bool b_result_try = default;
            bool b_result_ist_key = default;
            cls_fb_spalte fb_spalte_return = default;
            int i_err_try = default;
            int i_err = default;
            byte i = default;
            byte max_durchlauf = default;
            byte x = default;

            fb_spalte_return = null;
            max_durchlauf = 0x00000001;
            // Preconditions: table "1", its p_dt_fb_spalten "2", a non-empty column name "3".
            for (i = 0x00000001; i == max_durchlauf; i = (byte)unchecked(i + 0x00000001))
            {
                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_err = unchecked(i_err + 1);
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_err = unchecked(i_err + 1);
                if (String.IsNullOrEmpty(l_col_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            i = 0x00000000;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                max_durchlauf = 0x00000000;
            }
            for (x = 0x00000001; x == max_durchlauf; x = (byte)unchecked(x + 0x00000001))
            {
                i_count = 0;
                // This counts the DataTable's columns, not its rows. Zero means the schema table
                // has no structure yet, so p_f_tabelle_fb_spalten_aktualisieren_v2 is called once
                // with both flags false. If the count is still zero afterwards, the lookup stops.
                i_count = l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count;
                if (i_count == 0)
                {
                    b_result = false;
                    b_result = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);

                    i_err = unchecked(i_err + 1);
                    if (b_result == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    i_count = 0;
                    i_count = l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count;
                }

                i_err = unchecked(i_err + 1);
                if (i_count == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                s_query = String.Empty;
                // Builds a DataTable.Select filter with quotes doubled for its string-literal
                // syntax: the name O'Neil gives ColumnName = 'O''Neil'.
                s_query = cls_texte.p_f_format(new object[]
                {
                    "{0} = '{1}'",
                    "ColumnName",
                    l_col_name.Replace("'", "''")
                });
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // If Select throws, e.g. on a malformed filter, the exception is reported with the
                // i_err_try code, and dr_rows stays null, which the next check turns into a stop.
                try
                {
                    i_err_try = unchecked(i_err_try + 1);
                    dr_rows = null;
                    dr_rows = l_fb_tabelle_basis.p_dt_fb_spalten.Select(s_query);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, String.Format("{0}", i_err_try));
                }

                i_err = unchecked(i_err + 1);
                if (dr_rows == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_count = 0;
                i_count = dr_rows.Length;
                i_err = unchecked(i_err + 1);
                // Exactly one matching row is required; zero or several both stop. DataTable
                // string comparisons are case-insensitive unless CaseSensitive is set on the
                // table, so names differing only in case can match together.
                if ((i_count == 1) == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // If reading ProviderType throws, s_provider already holds String.Empty, so the
                // empty check after the catch reports the failure.
                try
                {
                    i_err_try = unchecked(i_err_try + 1);
                    s_provider = String.Empty;
                    s_provider = Convert.ToString(dr_rows[0]["ProviderType"]);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, String.Format("{0}", i_err_try));
                }

                i_err = unchecked(i_err + 1);
                if (String.IsNullOrEmpty(s_provider))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                i_provider = 0;
                b_result_try = false;
                // Same ProviderType rule as the DataRow variant: an integer string that is a
                // defined FbDbType value is required to get a standard column object.
                b_result_try = Int32.TryParse(s_provider, out i_provider);

                i_err = unchecked(i_err + 1);
                if (b_result_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                b_result_try = false;
                b_result_try = Enum.IsDefined(typeof(FirebirdSql.Data.FirebirdClient.FbDbType), i_provider);
                fb_spalte = null;
                if (b_result_try == true)
                {
                    fb_spalte = cls_code_fb_spalte.p_f_fb_spalte_standard_belegung((FirebirdSql.Data.FirebirdClient.FbDbType)i_provider);
                }

                i_err = unchecked(i_err + 1);
                if (fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // Only the name is taken from the row here. Size, precision, nullability and the
                // other schema fields remain as the standard object set them.
                fb_spalte.p_ColumnName = cls_konvertierung.p_f_object_als_string_convert(dr_rows[0]["ColumnName"]);
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // b_result_try becomes true only if updating the node raised no exception. A
                // failure there stops the method.
                try
                {
                    i_err_try = unchecked(i_err_try + 1);
                    b_result_try = false;
                    if (fb_spalte.p_tn_fb_spalte != null)
                    {
                        fb_spalte.p_tn_fb_spalte.Name = fb_spalte.p_ColumnName;
                        fb_spalte.p_tn_fb_spalte.Text = fb_spalte.p_ColumnName;
                    }
                    b_result_try = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, String.Format("{0}", i_err_try));
                }

                i_err = unchecked(i_err + 1);
                if (b_result_try == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, String.Format("{0}", i_err));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Example: a database reporting ODS 12 takes IsKey from the schema row, while 13
                // or higher uses p_f_fb_spalte_ist_key_analyse on the table and column instead.
                if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_ods_version < TABELLE_BeginnVersionOds)
                {
                    fb_spalte.p_IsKey = cls_konvertierung.p_f_object_als_bool_convert(dr_rows[0]["IsKey"]);
                }
                else
                {
                    b_result_ist_key = false;
                    b_result_ist_key = cls_code_fb_primary_key.p_f_fb_spalte_ist_key_analyse(l_fb_tabelle_basis, null, fb_spalte, null);
                    fb_spalte.p_IsKey = b_result_ist_key;
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                // As in the DataRow variant, the table reference is set last and the object is
                // returned only when no stop occurred.
                fb_spalte.p_fb_tabelle_basis = l_fb_tabelle_basis;
                fb_spalte_return = fb_spalte;
            }
            x = 0x00000000;
            dt_data = cls_dispose.p_f_dispose_datatable(dt_data);

            // Locals are cleared. The caller receives either the built column or null.
            fb_spalte = null;
            dt_data = null;
            dr_rows = null;
            return fb_spalte_return;
        }
    }
}
