/*
 * Reads, creates and drops Firebird triggers, and builds unique names for triggers, generators and
 * primary keys by querying the system tables RDB$TRIGGERS, RDB$DEPENDENCIES, RDB$GENERATORS and
 * RDB$RELATION_CONSTRAINTS. Most methods share one shape: a single-pass validation loop that may
 * set the shared flag cls_statics.p_eigenschaften.p_stop, then a single-pass work loop that runs
 * only while that flag is clear and uses break as its early exit, so failures yield null, an empty
 * string or false. The creation path goes p_f_fb_trigger_autoinc_erstellen →
 * p_f_fb_namen_erstellen → pr_f_sql_string_erstellen, then runs DDL. Listing methods hand each
 * trigger row to p_f_fb_trigger_objekt_erstellen. Deleting drops the trigger, removes it from the
 * object model, then prunes the TreeNode found by pr_f_treenodes_rekursiv.
 */
namespace ns_gartaria
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    
    /// <summary>
    /// Only static helpers and an empty constructor; no state is kept in instances, and the only
    /// state shared between methods is the global stop flag plus the objects passed in.
    /// </summary>
    internal class cls_code_fb_trigger
    {
        #region constructors

		/// <summary>
		/// Nothing is initialised here because every working member is static and reachable without
		/// an instance.
		/// </summary>
		public cls_code_fb_trigger()
		{
		}

        #endregion

        #region internal methods

        /// <summary>
        /// Looks for an active trigger on the given table column that draws values from a
        /// generator, and returns it as a cls_fb_autoinc_trigger carrying the table, trigger name,
        /// trigger source and generator name. It walks RDB$DEPENDENCIES from the column to its
        /// dependents, from each dependent to a single generator, then reads that dependent's
        /// trigger source from RDB$TRIGGERS and accepts it only if the source mentions both the
        /// generator name and GEN_ID. Returns null when validation fails or nothing matches.
        /// </summary>
        internal static cls_fb_autoinc_trigger p_f_autoinc_trigger_einer_spalte(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                                              , FbTransaction      l_fb_transaction
                                                                              , string             l_fb_spalte_name
                                                                               )
		{
            cls_startwerte.p_v_default();
            cls_fb_autoinc_trigger i_return = null;
            cls_datatable i_datatable = null;
            cls_datatable i_datatable_gen = null;
            cls_datatable i_datatable_def = null;
            DataRow       i_datarow       = null;
            
            object   i_object_gen_name = null;
            object   i_object_def_name = null;
            object   l_object_source   = null;
            
            string   i_string_tabname = null;
            string   i_string_name    = null;
            string   i_string_source  = null;
            string   i_string_gen     = null;
            string   i_string_def     = null;
            string   l_string_sql     = null;
            int      l_int32_count    = 0;
            
            cls_fb_autoinc_trigger l_fb_autoinc_trigger = null;
            int            i_int32_i = 0;
            int            i_int32_r = 0;
            int            i_int32_s = 0;
            byte           l_byte_e  = 0;
            byte           l_byte_w  = 0;
            byte           l_byte_r  = 0;
            
            l_fb_autoinc_trigger = null;

            // The for loop with l_byte_w and l_byte_e runs at most once: after the first pass
            // l_byte_w becomes 2, which no longer equals 1, so the loop ends; each break jumps
            // straight out of the remaining checks.
            l_byte_e = 1;
            l_byte_w = 1;
        	for (;l_byte_w == l_byte_e;l_byte_w++)
            {
                // i_int32_i counts the checks passed so far and is handed to cls_stop.p_f_err as
                // text, so a reported error carries the number of the failing check, for example 1
                // for a null table and 3 for an empty column name.
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                i_int32_i = checked(i_int32_i + 1);
                // This check alone passes false as the first argument to p_f_err; p_stop is then
                // set to whatever p_f_err returns, and the reading step further down has a
                // separate branch for a null transaction.
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(l_fb_spalte_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            l_byte_w = 0;
            // Setting l_byte_e to 0 makes the work loop below start with l_byte_r = 1, which is
            // not equal to 0, so no step of it runs after a failed validation.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_e = 0;
            }

            l_byte_r = 1;
        	// Same single-pass pattern as the validation loop; every break in here skips straight
        	// to the disposal and return at the end of the method.
        	for (;l_byte_r == l_byte_e;l_byte_r++)
            {
                i_string_tabname = string.Empty;
                i_string_tabname = l_fb_tabelle_basis.p_name;

                i_string_name = string.Empty;
                // Lists the names of objects that depend on this table column; the trigger lookup
                // below uses each returned name as RDB$TRIGGER_NAME. Both values go through
                // pr_f_sql_text_maskieren so a single quote in a name cannot end the SQL literal
                // early.
                i_string_name = cls_texte.p_f_format("SELECT \"RDB$DEPENDENT_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$DEPENDENT_TYPE\" = 2 AND \"RDB$DEPENDED_ON_TYPE\" = 0;", pr_f_sql_text_maskieren(i_string_tabname), pr_f_sql_text_maskieren(l_fb_spalte_name));
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_datatable = null;
                // A null transaction uses the read overload without a transaction; otherwise the
                // read runs inside the caller's transaction, so uncommitted objects made in it are
                // visible too.
                if (l_fb_transaction == null)
                {
                    i_datatable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                         , i_string_name
                                                                         , l_fb_tabelle_basis);
                }
                else
                {
                    i_datatable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                         , l_fb_transaction
                                                                         , i_string_name
                                                                         , l_fb_tabelle_basis);
                }

                i_int32_i = checked(i_int32_i + 1);
                if (i_datatable == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Zero dependents gives i_int32_s = -1 below, so the search loop does not run and
                // the method returns null.
                l_int32_count = 0;
                l_int32_count = i_datatable.Rows.Count;
                i_int32_s = i_datatable.Rows.Count;
                i_int32_s = checked(i_int32_s - 1);
                i_int32_r = 0;
                // Inclusive upper bound count - 1 visits every row once; for 3 rows i_int32_r
                // takes 0, 1 and 2.
                for (;i_int32_r <= i_int32_s;i_int32_r = checked(i_int32_r + 1))
                {

                    // Trigger suchen
                    i_datarow = null;
                    i_datarow = i_datatable.Rows[i_int32_r];
                    i_object_def_name = null;
                    i_object_def_name = i_datarow.ItemArray[0];
                    i_string_def = string.Empty;
                    // Name columns in the system tables come back padded with trailing blanks, so
                    // the value is trimmed before it is stored as the trigger name or compared.
                    i_string_def = System.Convert.ToString(i_object_def_name);
                    i_string_def = i_string_def.Trim();

                    i_string_name = string.Empty;
                    // Asks which object the dependent itself depends on without naming a field;
                    // the result is taken as the generator name and later searched for in the
                    // trigger source text.
                    i_string_name = cls_texte.p_f_format("SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" IS NULL AND \"RDB$DEPENDENT_TYPE\" = 2 AND \"RDB$DEPENDED_ON_TYPE\" = 14;", pr_f_sql_text_maskieren(System.Convert.ToString(i_object_def_name)));
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_datatable_gen = null;
                    // This read always passes l_fb_transaction, unlike the first read of the
                    // method, which chose between two overloads.
                    i_datatable_gen = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                             , l_fb_transaction
                                                                             , i_string_name
                                                                             , l_fb_tabelle_basis);
                    l_int32_count = 0;
                    l_int32_count = i_datatable_gen.Rows.Count;
                    // A dependent without such a dependency is skipped and the scan moves on to
                    // the next row.
                    if (l_int32_count == 0)
                    {
                        continue;
                    }

                    // More than one result here has no handling yet: a to-do message is raised and
                    // the scan stops, leaving any trigger already found as the result.
                    if (l_int32_count > 1)
                    {
                    	cls_meldungen.p_v_todo();
                    }

                    if (l_int32_count > 1)
                    {
                        break;
                    }

                    i_object_gen_name = null;
                    // Only the first cell of the single row is read; it is trimmed because the
                    // stored name is blank-padded.
                    i_object_gen_name = i_datatable_gen.Rows[0][0];
                    i_string_gen = string.Empty;
                    i_string_gen = System.Convert.ToString(i_object_gen_name);
                    i_string_gen = i_string_gen.Trim();

                    i_string_name = string.Empty;
                    // Reads the source text of the dependent only if it is a trigger on this same
                    // table, of type 1, and active; the table name keeps triggers of other tables
                    // from matching.
                    i_string_name = cls_texte.p_f_format("SELECT \"RDB$TRIGGER_SOURCE\" FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$TRIGGER_NAME\" = '{1}' AND \"RDB$TRIGGER_TYPE\" = 1 AND \"RDB$TRIGGER_INACTIVE\" = 0;", pr_f_sql_text_maskieren(i_string_tabname), pr_f_sql_text_maskieren(System.Convert.ToString(i_object_def_name)));
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_datatable_def = null;
                    i_datatable_def = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                             , l_fb_transaction
                                                                             , i_string_name
                                                                             , l_fb_tabelle_basis);
                    l_int32_count = 0;
                    l_int32_count = i_datatable_def.Rows.Count;
                    // Unlike the generator step, a dependent with no matching active trigger row
                    // ends the whole scan instead of skipping to the next dependent.
                    if (l_int32_count == 0)
                    {
                        break;
                    }

                    if (l_int32_count > 1)
                    {
                    	cls_meldungen.p_v_todo();
                    }

                    if (l_int32_count > 1)
                    {
                        break;
                    }

                    l_object_source = null;
                    l_object_source = i_datatable_def.Rows[0][0];
                    // A database NULL normally arrives as DBNull, which fails the string test
                    // below; either way the scan ends without a result for this row.
                    if (l_object_source == null)
                    {
                        break;
                    }

                    if (!(l_object_source is string))
                    {
                        break;
                    }

                    i_string_source = string.Empty;
                    i_string_source = System.Convert.ToString(l_object_source);

                    // Both text tests must pass: the source has to name this generator and call
                    // GEN_ID. A source that mentions the generator only in a comment would still
                    // pass, since this is a plain substring test.
                    if (!i_string_source.Contains(i_string_gen))
                    {
                        break;           
                    }

                    if (!i_string_source.Contains("GEN_ID"))
                    {
                        break;
                    }

                    i_string_name = string.Empty;
                    i_string_name = i_string_def;
                    
                    l_fb_autoinc_trigger = null;
                    // There is no break after a match, so if a later row also matches, its trigger
                    // replaces this one and the last match in row order is returned.
                    l_fb_autoinc_trigger = new cls_fb_autoinc_trigger();
                    l_fb_autoinc_trigger.p_fb_tabelle_basis = l_fb_tabelle_basis;
                    l_fb_autoinc_trigger.p_name = i_string_def;
                    l_fb_autoinc_trigger.p_source = i_string_source;
                    l_fb_autoinc_trigger.p_fb_generator_name = i_string_gen;
                    
				}
                i_int32_r = 0;

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The result is set only after the whole row scan; a stop raised during the scan
                // skips this, so a partly finished search returns null.
                if (l_fb_autoinc_trigger != null)
                {
                    i_return = l_fb_autoinc_trigger;
                }
            }
            l_byte_r = 0;

            // Only the tables still referenced here are disposed, that is the first dependency
            // table and the last generator and trigger tables read in the loop.
            i_datatable     = cls_dispose.p_f_dispose_cls_datatable(i_datatable);
            i_datatable_gen = cls_dispose.p_f_dispose_cls_datatable(i_datatable_gen);
            i_datatable_def = cls_dispose.p_f_dispose_cls_datatable(i_datatable_def);
            
            l_fb_autoinc_trigger = null;
            i_datatable          = null;
            i_datatable_gen      = null;
            i_datatable_def      = null;
            i_datarow            = null;
            i_object_gen_name    = null;
            i_object_def_name    = null;
            l_object_source      = null;
            return i_return;
		}
        


        /// <summary>
        /// Reads every row of RDB$TRIGGERS for the given table, turns each into a cls_fb_trigger
        /// through p_f_fb_trigger_objekt_erstellen, appends it both to the table's p_fb_triggers
        /// and to a new list, and returns that list. Returns null if a check fails, if the list
        /// cannot be initialised, or if any single trigger cannot be built.
        /// </summary>
        internal static cls_liste_fb_triggers p_f_fb_trigger_auslesen_alle_einer_fb_tabelle(cls_fb_datenbank      l_fb_datenbank
                                                                                          , cls_fb_tabelle_basis   l_fb_tabelle_basis
                                                                                           )
		{
            cls_startwerte.p_v_default();
            cls_liste_fb_triggers i_return = null;
            cls_fb_trigger        i_fb_trigger   = null;
            cls_datatable         i_datatable    = null;
            DataRow               i_datarow      = null;
            string                i_sql          = null;
            int                   i_int32_c      = 0;
            bool                  i_added        = false;
            cls_liste_fb_triggers l_treenodes    = null;
            int                i_int32_t = 0;
            int                i_int32_i = 0;
            int                i_int32_a = 0;
            int                i_int32_c2 = 0;
            byte               l_byte_e   = 0;
            byte               l_byte_w   = 0;
            byte               l_byte_r   = 0;

            
            l_treenodes = null;



            l_byte_e = 1;
            l_byte_w = 1;
        	for (;l_byte_w == l_byte_e;l_byte_w++)
            {
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            l_byte_w = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_e = 0;
            }

            l_byte_r = 1;
        	for (;l_byte_r == l_byte_e;l_byte_r++)
            {
                i_sql = string.Empty;
                // SELECT * is needed because p_f_fb_trigger_objekt_erstellen reads the
                // RDB$TRIGGER_NAME column by name from each row.
                i_sql = cls_texte.p_f_format("SELECT * FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text_maskieren(l_fb_tabelle_basis.p_name));
               if (cls_statics.p_eigenschaften.p_stop)
               {
                   break;
               }

               i_datatable = null;
               // Reads through a data adapter without a transaction; the table object is passed
               // along with the connection and the SQL.
               i_datatable = cls_fb_db_lesen.p_f_fb_data_adapter_nach_data_table(l_fb_datenbank, l_fb_tabelle_basis, i_sql);
               i_int32_i = checked(i_int32_i + 1);
               if (i_datatable == null)
               {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
               }

               if (cls_statics.p_eigenschaften.p_stop)
               {
                   break;
               }

               i_int32_c = 0;
               i_int32_c = i_datatable.Columns.Count;
               i_int32_i = checked(i_int32_i + 1);
               // A result with no columns is treated as a failed read, while a result with zero
               // rows is fine and yields an empty list.
               if (i_int32_c == 0)
               {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
               }

               if (cls_statics.p_eigenschaften.p_stop)
               {
                   break;
               }

               l_treenodes = null;
               l_treenodes = new cls_liste_fb_triggers();
               i_added = false;
               // The list is initialised with the database and a null second argument before
               // anything is added; a false return stops the method.
               i_added = l_treenodes.p_f_initialisieren(l_fb_datenbank, null);

               i_int32_i = checked(i_int32_i + 1);
               if (!i_added)
               {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
               }

               if (cls_statics.p_eigenschaften.p_stop)
               {
                   break;
               }

               i_int32_c2 = 0;
               i_int32_c2 = i_datatable.Rows.Count;
               i_int32_a = 0;
               // Rows are handled in table order, and the list keeps that order.
               for (;i_int32_a < i_int32_c2;i_int32_a = checked(i_int32_a + 1))
               {
                    i_datarow = null;
                    i_datarow = i_datatable.Rows[i_int32_a];

                    // Any exception while building the trigger is reported through cls_try;
                    // i_fb_trigger was reset to null first, so the null check below turns the
                    // exception into a stop.
                    try
                    {
                        i_int32_t = checked(i_int32_t + 1);
                        i_fb_trigger = null;
                        // The transaction argument is null, so the transaction check inside
                        // p_f_fb_trigger_objekt_erstellen takes its separate first-argument-false
                        // path.
                        i_fb_trigger = p_f_fb_trigger_objekt_erstellen(l_fb_datenbank
                                                                     , l_fb_tabelle_basis
                                                                     , null
                                                                     , i_datarow);
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_int32_t));
                    }

                    i_int32_i = checked(i_int32_i + 1);
                    if (i_fb_trigger == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // The trigger goes into the table's own collection before the returned list,
                    // so if a later row fails, the triggers already added stay in p_fb_triggers
                    // even though the method returns null.
                    l_fb_tabelle_basis.p_fb_triggers.Add(i_fb_trigger);
                    l_treenodes.Add(i_fb_trigger);
                }
                i_int32_a = 0;
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Only reached when every row was converted; the list is returned even when it is
                // empty.
                i_return = l_treenodes;
        	}
            l_byte_r = 0;

            i_datatable = cls_dispose.p_f_dispose_cls_datatable(i_datatable);
            
            l_treenodes = null;
            i_fb_trigger   = null;
            i_datatable    = null;
            i_datarow      = null;
            return i_return;
		}
        
        
        /// <summary>
        /// Same flow as the listing above but using only the table object: the database comes from
        /// l_fb_tabelle_basis.p_fb_datenbank, the rows are read through a data reader without a
        /// transaction, there is no column-count check, and the result list is created without
        /// p_f_initialisieren. Every trigger found is added to the table's p_fb_triggers and to the
        /// returned list.
        /// </summary>
        internal static cls_liste_fb_triggers p_f_fb_trigger_auslesen_fb_tabelle_autoincrement(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                                                              )
		{
            cls_startwerte.p_v_default();
            cls_liste_fb_triggers i_return = null;
            cls_fb_trigger        i_fb_trigger   = null;
            cls_datatable         i_datatable    = null;
            DataRow               i_datarow      = null;
            string                i_sql          = null;
            int                   i_int32_c      = 0;
            cls_liste_fb_triggers l_treenodes    = null;
            int                i_int32_t = 0;
            int                i_int32_i = 0;
            int                i_int32_a = 0;
            int                i_int32_c2 = 0;
            byte               l_byte_e   = 0;
            byte               l_byte_w   = 0;
            byte               l_byte_r   = 0;

            
            l_treenodes = null;


            l_byte_e = 1;
            l_byte_w = 1;
        	for (;l_byte_w == l_byte_e;l_byte_w++)
            {
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            l_byte_w = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_e = 0;
            }


            l_byte_r = 1;
        	for (;l_byte_r == l_byte_e;l_byte_r++)
            {
                i_sql = string.Empty;
                // Despite the method name, the query does not filter for auto-increment triggers;
                // every trigger row of the table is returned.
                i_sql = cls_texte.p_f_format("SELECT * FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}';", pr_f_sql_text_maskieren(l_fb_tabelle_basis.p_name));
               if (cls_statics.p_eigenschaften.p_stop)
               {
                   break;
               }

               i_datatable = null;
               // Both null arguments are passed straight through: no transaction and no table
               // object are given to the reader helper.
               i_datatable = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, i_sql, null);
               i_int32_i = checked(i_int32_i + 1);
               if (i_datatable == null)
               {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
               }

               if (cls_statics.p_eigenschaften.p_stop)
               {
                   break;
               }

               i_int32_c = 0;
               i_int32_c = i_datatable.Rows.Count;

               l_treenodes = null;
               l_treenodes = new cls_liste_fb_triggers();

               i_int32_c2 = 0;
               i_int32_c2 = i_datatable.Rows.Count;
               i_int32_a = 0;
               // An empty result gives c2 = 0, so the loop body is skipped and an empty list is
               // returned.
               for (;i_int32_a < i_int32_c2;i_int32_a = checked(i_int32_a + 1))
               {
                    i_datarow = null;
                    i_datarow = i_datatable.Rows[i_int32_a];

                    try
                    {
                        i_int32_t = checked(i_int32_t + 1);
                        i_fb_trigger = null;
                        // A throw inside the builder leaves i_fb_trigger null, and the null check
                        // right after sets the stop flag.
                        i_fb_trigger = p_f_fb_trigger_objekt_erstellen(l_fb_tabelle_basis.p_fb_datenbank
                                                                     , l_fb_tabelle_basis
                                                                     , null
                                                                     , i_datarow);
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_int32_t));
                    }

                    i_int32_i = checked(i_int32_i + 1);
                    if (i_fb_trigger == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // As in the sibling method, triggers appended before a failing row stay in the
                    // table's collection while the method returns null.
                    l_fb_tabelle_basis.p_fb_triggers.Add(i_fb_trigger);
                    l_treenodes.Add(i_fb_trigger);
                }
                i_int32_a = 0;
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_return = l_treenodes;
        	}
            l_byte_r = 0;

            i_datatable = cls_dispose.p_f_dispose_cls_datatable(i_datatable);
            
            l_treenodes = null;
            i_fb_trigger   = null;
            i_datatable    = null;
            i_datarow      = null;
            return i_return;
		}


        


        /// <summary>
        /// Adds an auto-increment trigger for one column: if no generator name is given, it derives
        /// a free one, refuses to continue if that name already exists, and creates the generator;
        /// then it derives a free trigger name, checks again for an existing trigger of that name
        /// on the table, and runs CREATE TRIGGER inside the given transaction. Returns the new
        /// trigger name, or an empty string on any failure. When a generator name is supplied, that
        /// generator is neither checked nor created here and must already exist.
        /// </summary>
        internal static string p_f_fb_trigger_autoinc_erstellen(cls_fb_tabelle_basis l_fb_tabelle_basis
                                                               , FbTransaction      l_fb_transaction
    			                                               , string             l_fb_spalte_name
    			                                               , string             l_fb_generator_name = null
    			                                               )
		{
            cls_startwerte.p_v_default();
            cls_datatable   l_datatable = null;
            StringBuilder   i_sql_tri  = null;
            string          i_name_tri = null;
            string          l_sql      = null;
            string          l_tabname  = null;
            string          i_sql_exe  = null;
            int             i_count    = 0;
            bool            l_sql_exe  = false;
            string          i_return   = null;
            int             i_int32_i = 0;
            byte            l_byte_e  = 0;
            byte            l_byte_w  = 0;
            byte            l_byte_r  = 0;

            
            // The empty string is the failure result; only the final step of the work loop
            // replaces it.
            i_return = string.Empty;


            l_byte_e = 1;
            l_byte_w = 1;
        	for (;l_byte_w == l_byte_e;l_byte_w++)
            {
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                i_int32_i = checked(i_int32_i + 1);
                // The null transaction is reported with a false first argument; whether this stops
                // the method depends on what p_f_err returns.
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(l_fb_spalte_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            l_byte_w = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_e = 0;
            }

            l_byte_r = 1;
        	for (;l_byte_r == l_byte_e;l_byte_r++)
            {
                l_tabname = string.Empty;
                l_tabname = l_fb_tabelle_basis.p_name;

                // Only a missing generator name triggers the derive-check-create sequence; a
                // supplied name goes straight to the trigger step.
                if(string.IsNullOrEmpty(l_fb_generator_name))
                {
                    l_fb_generator_name = string.Empty;
                    // The format ends in "0000" so p_f_fb_namen_erstellen can overwrite those four
                    // digits with a counter until the name is unused; for table ORDERS and column
                    // ID the first try is GAIORDERSID0000.
                    l_fb_generator_name = p_f_fb_namen_erstellen(l_fb_tabelle_basis.p_fb_datenbank
                                                                , l_fb_transaction
                                                                , "GAI{0}{1}0000"
                                                                , l_tabname
                                                                , l_fb_spalte_name
                                                                , cls_fb_db_objekte.Generator);
                    i_int32_i = checked(i_int32_i + 1);
                    if (string.IsNullOrEmpty(l_fb_generator_name))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    i_sql_exe = string.Empty;
                    // Runs a second existence check on the generator name right after it was
                    // derived; if a row is found, the user is told and the method stops instead of
                    // reusing the existing generator.
                    i_sql_exe = cls_texte.p_f_format("SELECT * FROM \"RDB$GENERATORS\" WHERE \"RDB$GENERATOR_NAME\" = '{0}';", pr_f_sql_text_maskieren(l_fb_generator_name));
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_datatable = null;
                    l_datatable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                         , l_fb_transaction
                                                                         , i_sql_exe
                                                                         , l_fb_tabelle_basis);
                    i_count = 0;
                    i_count = l_datatable.Rows.Count;
                    if (i_count != 0)
                    {
                        l_sql = string.Empty;
                        l_sql += "Ein Generator mit dem Namen :";
                        l_sql += Environment.NewLine;
                        l_sql += l_fb_generator_name;
                        l_sql += Environment.NewLine;
                        l_sql += "existiert bereits und wurde nicht erneut angelegt.";
                        // The message box only informs the user; the stop is set separately just
                        // below, so the method ends with an empty result.
                        cls_msgbox.p_f_frm_msgbox_information_ok(l_sql, true, null, false);
                    }

                    i_int32_i = checked(i_int32_i + 1);
                    if (i_count != 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // l_byte_in is set to 1 just before the test, so this block always runs once
                    // the checks above pass.
                    byte l_byte_in = 0;
                    l_byte_in = 1;
        	        if (l_byte_in == 1)
                    {
                        l_sql_exe = false;
                        // The generator is created in the same transaction as the trigger, so both
                        // are committed or rolled back together by the caller.
                        l_sql_exe = cls_code_fb_generator.p_f_fb_generator_anlegen(l_fb_tabelle_basis.p_fb_datenbank
                                                                                   ,l_fb_transaction
                                                                                   ,l_fb_generator_name
                                                                                   );
                        i_int32_i = checked(i_int32_i + 1);
                        if(!l_sql_exe)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        cls_loggen.p_v_meldung_loggen("generator angelegt" + " - " + l_fb_generator_name);
                    }
                }

                i_name_tri = string.Empty;
                // Derives the trigger name the same way as the generator name, e.g.
                // TAIORDERSID0000, or TAIORDERSID0001 if the first is taken.
                i_name_tri = p_f_fb_namen_erstellen(l_fb_tabelle_basis.p_fb_datenbank
                                                   ,l_fb_transaction
                                                   ,"TAI{0}{1}0000"
                                                   ,l_tabname
                                                   ,l_fb_spalte_name
                                                   ,cls_fb_db_objekte.Trigger);
                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(i_name_tri))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_sql_exe = string.Empty;
                // Checks for a trigger of this name on this table; p_f_fb_namen_erstellen has
                // already checked the name across all triggers, so a hit here means a clash
                // appeared in between.
                i_sql_exe   = cls_texte.p_f_format(
                                                   "SELECT * FROM \"RDB$TRIGGERS\"" +
                                                   " WHERE \"RDB$RELATION_NAME\" = '{0}'" +
                                                   " AND \"RDB$TRIGGER_NAME\" = '{1}';"
                                                   , pr_f_sql_text_maskieren(l_tabname)
                                                   , pr_f_sql_text_maskieren(i_name_tri)
                                                  );
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_datatable = null;
                l_datatable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank
                                                                     , l_fb_transaction
                                                                     , i_sql_exe
                                                                     , l_fb_tabelle_basis);
                i_count = 0;
                i_count = l_datatable.Rows.Count;
                if (i_count != 0)
                {
                    l_sql = string.Empty;
                    l_sql += "Ein Trigger mit dem Namen :";
                    l_sql += Environment.NewLine;
                    l_sql += i_name_tri;
                    l_sql += "der zu dieser Tabelle gehört :";
                    l_sql += Environment.NewLine;
                    l_sql += l_tabname;
                    l_sql += Environment.NewLine;
                    l_sql += "existiert bereits und wurde nicht erneut angelegt.";
                    cls_msgbox.p_f_frm_msgbox_information_ok(l_sql, true, null, false);
                }

                i_int32_i = checked(i_int32_i + 1);
                if (i_count != 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_sql_tri = null;
                i_sql_tri = new StringBuilder();
                // The trigger body: with a NULL value the column gets GEN_ID(gen, 1), the next
                // value; with a supplied value the current value is read with GEN_ID(gen, 0) and,
                // if lower, the generator is moved up by the difference. Example: generator at 10,
                // insert with 15 gives TMP = 10 and GEN_ID(gen, 5), so the generator becomes 15
                // and the next NULL insert gets 16; an insert with 7 leaves it at 10. Names are
                // wrapped in double quotes, so they are matched exactly as written, case included.
                i_sql_tri.Append(string.Format("CREATE TRIGGER \"{2}\" FOR \"{0}\" ACTIVE BEFORE INSERT POSITION 0 AS"
                                                + " DECLARE VARIABLE TMP BIGINT;"
                                                + " BEGIN"
                                                + " IF (NEW.\"{1}\" IS NULL) THEN NEW.\"{1}\" = GEN_ID(\"{3}\", 1);"
                                                + " ELSE BEGIN"
                                                + " TMP = GEN_ID(\"{3}\", 0);"
                                                + " IF (TMP < NEW.\"{1}\") THEN TMP = GEN_ID(\"{3}\", NEW.\"{1}\"-TMP);"
                                                + " END"
                                                + " END;"
                                               , new object[]{l_tabname
                                                              ,l_fb_spalte_name,i_name_tri
                                                              ,l_fb_generator_name}));
                i_sql_exe = string.Empty;
                i_sql_exe = i_sql_tri.ToString();
                l_sql_exe = false;
                // Runs the DDL in the caller's transaction; nothing is committed here.
                l_sql_exe = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank
                                                                         , l_fb_transaction
                                                                         , i_sql_exe
                                                                         );
                i_int32_i = checked(i_int32_i + 1);
                if(!l_sql_exe)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_loggen.p_v_meldung_loggen("trigger angelegt" + " - " + i_name_tri);

                // Only reached after the trigger was created and logged; this is the sole place
                // the result stops being empty.
                i_return = i_name_tri;
            }
            l_byte_r = 0;

            l_datatable = cls_dispose.p_f_dispose_cls_datatable(l_datatable);
            
            l_datatable = null;
            i_sql_tri   = null;
            return i_return;
		}
        
        /// <summary>
        /// Builds a cls_fb_trigger from one row of RDB$TRIGGERS: it reads and trims the
        /// RDB$TRIGGER_NAME column and hands the database, table, transaction and name to
        /// p_f_initialisieren. Returns the trigger, or null when a required check fails, the name
        /// is empty, or initialisation returns false. The row must have a column called
        /// RDB$TRIGGER_NAME.
        /// </summary>
        internal static cls_fb_trigger p_f_fb_trigger_objekt_erstellen(cls_fb_datenbank    l_fb_datenbank
                                                                     , cls_fb_tabelle_basis l_fb_tabelle_basis
                                                                     , FbTransaction      l_fb_transaction
                                                                     , DataRow            l_datarow
                                                                      )
		{
            cls_startwerte.p_v_default();
            cls_fb_trigger i_return = null;
            string   l_name   = null;
            bool     l_added  = false;
            cls_fb_trigger              l_fb_trigger           = null;
            int                         i_int32_i = 0;
            byte                        i_byte_e  = 0;
            byte                        i_byte_w  = 0;
            byte                        i_byte_r  = 0;

            
            l_fb_trigger = null;


            i_byte_e = 1;
            i_byte_w = 1;
        	for (;i_byte_w == i_byte_e;i_byte_w++)
            {
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                i_int32_i = checked(i_int32_i + 1);
                // A null table and a null transaction are both reported with a false first
                // argument, while a null database or row uses true; the listing methods in this
                // class always pass a null transaction here.
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (l_datarow == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            i_byte_w = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                i_byte_e = 0;
            }


            i_byte_r = 1;
        	for (;i_byte_r == i_byte_e;i_byte_r++)
            {
                l_name = string.Empty;
                // Trimming removes the blank padding the system table adds, so a name made only of
                // blanks becomes empty and is rejected by the next check.
                l_name = System.Convert.ToString(l_datarow["RDB$TRIGGER_NAME"]);
                l_name = l_name.Trim();

                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_fb_trigger = null;
                l_fb_trigger = new cls_fb_trigger();
                l_added = false;
                // A null table is passed on as null, which p_f_initialisieren receives for
                // triggers not tied to a table.
                if (l_fb_tabelle_basis != null)
                {
                    l_added = l_fb_trigger.p_f_initialisieren(l_fb_datenbank
                                                             , l_fb_tabelle_basis
                                                             , l_fb_transaction
                                                             , l_name
                                                             );
                }
                else
                {
                    l_added = l_fb_trigger.p_f_initialisieren(l_fb_datenbank
                                                             , null
                                                             , l_fb_transaction
                                                             , l_name
                                                             );
                }

                i_int32_i = checked(i_int32_i + 1);
                // A false return from p_f_initialisieren discards the new object and leaves the
                // result null.
                if (!l_added)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_return = l_fb_trigger;
            }
            i_byte_r = 0;
            l_fb_trigger = null;
            return i_return;
		}

        /// <summary>
        /// Drops the trigger in the database, removes it from the object model through
        /// cls_code.p_f_fb_objekt_loeschen, then removes its node from the table's tree view.
        /// Returns true once the drop and the model removal have succeeded, even if no tree node is
        /// found; returns false when a check, the drop, the model removal or a node removal fails.
        /// </summary>
        internal static bool p_f_fb_trigger_loeschen(cls_fb_trigger l_fb_trigger)
        {
            cls_startwerte.p_v_default();
            cls_fb_user_tabelle l_fb_user_tabelle = null;
            TreeNode i_tn_tabelle_name        = null;
            TreeNode i_tn_tabelle_name_parent = null;
            TreeNode i_tn_tabelle_name_old    = null;
            string l_sql      = null;
            int    l_treecount = 0;
            bool l_return = false;
            bool l_aufruf_ok = false;
            bool l_try_ok = false;
            int           l_int32_i = 0;
            int i_int32_t = 0;
            byte          l_byte_e  = 0;
            byte          l_byte_w  = 0;
            byte          l_byte_r  = 0;


            l_byte_e = 1;
            l_byte_w = 1;
        	for (;l_byte_w == l_byte_e;l_byte_w++)
            {
                l_int32_i = checked(l_int32_i + 1);
                if (l_fb_trigger == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_int32_i = checked(l_int32_i + 1);
                if (l_fb_trigger.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            l_byte_w = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_e = 0;
            }


            l_return = false;
            l_byte_r = 1;
        	for (;l_byte_r == l_byte_e;l_byte_r++)
            {
                l_sql = string.Empty;
                // The name is put in double quotes and any double quote inside it is doubled, so
                // an identifier such as a"b becomes "a""b".
                l_sql = cls_texte.p_f_format("DROP TRIGGER \"{0}\";", pr_f_sql_name_maskieren(l_fb_trigger.p_name));
                l_aufruf_ok = false;
                // Uses the overload without a transaction; its two false arguments are passed
                // through unchanged.
                l_aufruf_ok = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_trigger.p_fb_datenbank, l_sql, false, false);
                l_int32_i = checked(l_int32_i + 1);
                if (!l_aufruf_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_aufruf_ok = false;
                if (l_fb_trigger.p_fb_tabelle_basis != null)
                {
                    // The model removal runs only after the DROP succeeded, so a failed DROP
                    // leaves the model untouched.
                    l_aufruf_ok = cls_code.p_f_fb_objekt_loeschen(l_fb_trigger.p_fb_datenbank
                                                              ,l_fb_trigger.p_fb_tabelle_basis
                                                              ,cls_fb_db_objekte.Trigger
                                                              ,l_fb_trigger.p_name);
                }
                else
                {
                    l_aufruf_ok = cls_code.p_f_fb_objekt_loeschen(l_fb_trigger.p_fb_datenbank
                                                              ,null
                                                              ,cls_fb_db_objekte.Trigger
                                                              ,l_fb_trigger.p_name);
                }
                l_int32_i = checked(l_int32_i + 1);
                if (!l_aufruf_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                l_fb_user_tabelle = null;
                if (l_fb_trigger.p_fb_tabelle_basis != null)
                {
                    // The table node is found through the database's user-table collection by
                    // table name; a trigger without a table, or a table not in that collection,
                    // leaves i_tn_tabelle_name null and the tree is not changed.
                    l_fb_user_tabelle = l_fb_trigger.p_fb_datenbank.p_fb_user_tabellen.p_f_item(l_fb_trigger.p_fb_tabelle_basis.p_name);
                }
                i_tn_tabelle_name = null;
                if (l_fb_user_tabelle != null)
                {
                    i_tn_tabelle_name = l_fb_user_tabelle.p_tn_fb_user_tabelle;
                }

                i_tn_tabelle_name_old = null;
                // Searches the whole subtree below the table node by the node's Name key, which
                // must equal the trigger name.
                i_tn_tabelle_name_old = pr_f_treenodes_rekursiv(i_tn_tabelle_name, l_fb_trigger.p_name);

                if (i_tn_tabelle_name_old != null)
                {
                    i_tn_tabelle_name_parent = null;
                    i_tn_tabelle_name_parent = i_tn_tabelle_name_old.Parent;

                	l_treecount = 0;
    	            l_treecount = i_tn_tabelle_name_parent.Nodes.Count;
                    // If the trigger is the only child, its parent group node is removed from the
                    // grandparent instead, so no empty group stays in the tree.
                    if (l_treecount == 1)
                    {
                        i_tn_tabelle_name_old = null;
                        i_tn_tabelle_name_old = i_tn_tabelle_name_parent;

                        i_tn_tabelle_name_parent = null;
                        i_tn_tabelle_name_parent = i_tn_tabelle_name_old.Parent;
                        i_int32_t = checked(i_int32_t + 1);
                        try
                        {
                            l_try_ok = false;
                            // Any exception from removal, including one from a missing
                            // grandparent, is caught and logged through cls_try and then turned
                            // into a stop through l_try_ok.
                            i_tn_tabelle_name_parent.Nodes.Remove(node: i_tn_tabelle_name_old);
                            l_try_ok = true;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_int32_t));
                        }

                        l_int32_i = checked(l_int32_i + 1);
                        if(!l_try_ok)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int32_i));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    else
                    if (l_treecount > 1)
                    {
                        i_int32_t = checked(i_int32_t + 1);
                        try
                        {
                            l_try_ok = false;
                            i_tn_tabelle_name_parent.Nodes.Remove(node: i_tn_tabelle_name_old);
                            l_try_ok = true;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_int32_t));
                        }

                        l_int32_i = checked(l_int32_i + 1);
                        if(!l_try_ok)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int32_i));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        // A group whose Name starts with "Abhängigkeiten" shows its child count in
                        // Text; e.g. three children before the removal give "Abhängigkeiten (2)"
                        // afterwards.
                        if (i_tn_tabelle_name_parent.Name.StartsWith("Abhängigkeiten"))
                        {
                            l_treecount = 0;
    	                    l_treecount = i_tn_tabelle_name_parent.Nodes.Count;

                            i_tn_tabelle_name_parent.Text = "Abhängigkeiten" + cls_texte.p_f_format(" ({0})", l_treecount);
                        }
                    }

				}

                // Success only means the drop and the model removal worked; tree updates that were
                // skipped because no node was found do not change it.
                l_return = true;
			}
            l_byte_r = 0;

            l_fb_user_tabelle = null;
            
            i_tn_tabelle_name        = null;
            i_tn_tabelle_name_parent = null;
            i_tn_tabelle_name_old    = null;
            return l_return;
        }


        /// <summary>
        /// Builds a name from a format string with {0} = table name and {1} = column name, both cut
        /// to a length that depends on the database ODS version, then checks the matching system
        /// table and, while the name exists, overwrites its last four characters with a counter
        /// 0001, 0002 and so on. Returns the first unused name, or an empty string on failure.
        /// Object types without a lookup query in pr_f_sql_string_erstellen are returned without
        /// any existence check.
        /// </summary>
        internal static string p_f_fb_namen_erstellen(cls_fb_datenbank  l_fb_datenbank
                                                     , FbTransaction    l_fb_transaction
                                                     , string           l_format_string
                                                     , string           l_fb_tabelle_name
                                                     , string           l_fb_spalte_name
                                                     , cls_fb_db_objekte l_fb_db_objekte
                                                     ) 
        {
            cls_startwerte.p_v_default();
            cls_datatable l_datatable = null;
            string l_name     = null;
            string l_sql      = null;
            string l_tabname  = null;
            string l_colname  = null;
            int    l_count    = 0;
            int    l_emaxlen  = 0;
            string i_return = null;
            int    i_int32_i  = 0;
            int    l_int32_i = 0;
            byte   l_byte_e  = 0;
            byte   l_byte_w  = 0;
            byte   l_byte_r  = 0;

            i_return = string.Empty;
            l_byte_e = 1;
            l_byte_w = 1;
        	for (;l_byte_w == l_byte_e;l_byte_w++)
            {
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_transaction == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(l_format_string))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(l_fb_tabelle_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(l_fb_spalte_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_db_objekte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            l_byte_w = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_e = 0;
            }


            l_byte_r = 1;
        	for (;l_byte_r == l_byte_e;l_byte_r++)
            {
                l_emaxlen = 0;
                // The cut lengths fit the formats used in this class: 3 prefix + 12 + 12 + 4
                // digits = 31 characters below ODS 13, and 3 + 28 + 28 + 4 = 63 characters from
                // ODS 13 on.
                if(l_fb_datenbank.p_fb_ods_version < 13)
                {
                    l_emaxlen = 12;
                }
                else
                {
                    l_emaxlen = 28;
                }

                l_tabname = string.Empty;
                l_tabname = l_fb_tabelle_name;
                // Only names longer than the limit are cut; e.g. a 15-character table name under
                // ODS 12 keeps its first 12 characters.
                if (l_fb_tabelle_name.Length > l_emaxlen)
                {
                    l_tabname = l_fb_tabelle_name.Substring(0,l_emaxlen);
                }

                l_colname = string.Empty;
                l_colname = l_fb_spalte_name;
                if (l_fb_spalte_name.Length > l_emaxlen)
                {
                    l_colname = l_fb_spalte_name.Substring(0,l_emaxlen);
                }

                l_name = string.Empty;
                // With format "GAI{0}{1}0000", table ORDERS and column ID this gives
                // GAIORDERSID0000.
                l_name = cls_texte.p_f_format(l_format_string, l_tabname, l_colname);

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // The name is then passed through a length check against the database's maximum
                // name length before it is looked up.
                l_name = cls_texte.p_f_fb_namenspruefung_laenge(l_name, l_fb_datenbank.p_fb_namen_max_laenge);

                // Primary key names are looked up without double quotes and get them back after
                // the uniqueness loop below.
                if (l_fb_db_objekte == cls_fb_db_objekte.PrimaryKey)
                {
                    l_name = l_name.Replace("\"", string.Empty);
                }

                l_sql = string.Empty;
                l_sql = pr_f_sql_string_erstellen(l_fb_db_objekte, l_name);

                // An empty query means either a failed check in pr_f_sql_string_erstellen or an
                // object type it does not handle; in both cases the name is returned without being
                // checked.
                if (!string.IsNullOrEmpty(l_sql))
                {
                    l_datatable = null;
                    l_datatable = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank
                                                                                          ,l_fb_transaction
                                                                                          ,l_sql
                                                                                          ,null
                                                                                           );
                    i_int32_i = checked(i_int32_i + 1);
                    if (l_datatable == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    l_count = 0;
                    l_count = l_datatable.Rows.Count;
                    // Loops while the last lookup still found the name; l_count is only kept for
                    // reference, the condition reads Rows.Count directly.
                    while (l_datatable.Rows.Count != 0)
                    {
                        l_int32_i = checked(l_int32_i + 1);
                        // The counter runs from 1 to 9999; at 10000 the user gets a warning and
                        // the stop below ends the method with an empty result.
                        if (l_int32_i > 9999)
                        {
                            cls_msgbox.p_f_frm_msgbox_modal_warnung_ok("Fehler: ein interner Zähler für einen Namensindex ist übergelaufen.", true, false, null);
                        }

                        i_int32_i = checked(i_int32_i + 1);
                        if (l_int32_i > 9999)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        // Replaces the last four characters with the zero-padded counter, e.g.
                        // GAIORDERSID0000 becomes GAIORDERSID0001 and then GAIORDERSID0002. The
                        // counter keeps rising and is never reset within one call.
                        l_name = l_name.Substring(0, checked(l_name.Length - 4)) + string.Format("{0:0000}", l_int32_i);
                        l_sql = string.Empty;
                        l_sql = pr_f_sql_string_erstellen(l_fb_db_objekte, l_name);

                        l_datatable = null;
                        l_datatable = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank
                                                                                              ,l_fb_transaction
                                                                                              ,l_sql
                                                                                              ,null
                                                                                               );
                        i_int32_i = checked(i_int32_i + 1);
                        if (l_datatable == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        l_count = 0;
                        l_count = l_datatable.Rows.Count;
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                    // Adds the double quotes removed earlier, so primary key names come back
                    // quoted only when a lookup query was run.
                    if (l_fb_db_objekte == cls_fb_db_objekte.PrimaryKey)
                    {
                        l_name = "\"" + l_name + "\"";
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

	            // Reached only when no stop was raised; the name is then the first variant the
	            // lookup did not find.
	            i_return = l_name;
			}
            l_byte_r = 0;

            l_datatable = cls_dispose.p_f_dispose_cls_datatable(l_datatable);
            
            l_datatable = null;
            return i_return;
        }
        
        
        #endregion

        #region private methods

        /// <summary>
        /// Depth-first search below l_treenode for the first node whose Name equals
        /// l_gesuchter_name; the start node itself is not compared. Each child is compared, then
        /// its own subtree is searched before the next sibling, so a match deep in the first branch
        /// wins over a later direct child. Returns null for a null node, an empty name, or no
        /// match.
        /// </summary>
        private static TreeNode pr_f_treenodes_rekursiv(TreeNode l_treenode
                                                       ,string   l_gesuchter_name
                                                       )
        {
            TreeNode i_return = null;
            int i_int32_i = 0;
            int l_int32_s = 0;
            i_return = null;
            if (l_treenode == null)
            {
                return i_return;
            }

            if (string.IsNullOrEmpty(l_gesuchter_name))
            {
                return i_return;
            }

            l_int32_s = 0;
            l_int32_s = l_treenode.Nodes.Count;
            l_int32_s = checked(l_int32_s - 1);
            i_int32_i = 0;
            // A node without children gives l_int32_s = -1, so the loop is skipped and null is
            // returned.
            for(;i_int32_i <= l_int32_s;i_int32_i = checked(i_int32_i + 1))
            {
                // Compares the Name key, not the displayed Text, and the comparison is
                // case-sensitive.
                if (l_treenode.Nodes[i_int32_i].Name == l_gesuchter_name)
                {
                    i_return = l_treenode.Nodes[i_int32_i];
                    break;
                }

                i_return = null;
                // A failed recursive search sets i_return to null, so null is returned if the last
                // child's subtree has no match either.
                i_return = pr_f_treenodes_rekursiv(l_treenode.Nodes[i_int32_i], l_gesuchter_name);
                if (i_return != null)
                {
                    break;
                }

			}
            i_int32_i = 0;

            return i_return;
        }
        
        /// <summary>
        /// Returns a SELECT that finds an existing primary key constraint, generator or trigger
        /// with the given name; p_f_fb_namen_erstellen treats any returned row as a name clash.
        /// Returns an empty string for any other object type or when a check fails.
        /// </summary>
        private static string pr_f_sql_string_erstellen(cls_fb_db_objekte l_fb_db_objekte
                                                       ,string            l_name
                                                       )
        {
            cls_startwerte.p_v_default();
            string l_string = null;
            string i_return = null;
            int i_int32_i = 0;
            byte l_byte_e   = 0;
            byte l_byte_w   = 0;
            byte l_byte_r   = 0;

            
            i_return = string.Empty;


            l_byte_e = 1;
            l_byte_w = 1;
        	for (;l_byte_w == l_byte_e;l_byte_w++)
            {
                i_int32_i = checked(i_int32_i + 1);
                if (l_fb_db_objekte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                i_int32_i = checked(i_int32_i + 1);
                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_int32_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
			}
            l_byte_w = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                l_byte_e = 0;
            }


            l_byte_r = 1;
        	for (;l_byte_r == l_byte_e;l_byte_r++)
            {
                l_string = string.Empty;
                // Each branch first assigns an unfiltered query and then replaces it with the
                // filtered one, so only the filtered query is returned.
                if (l_fb_db_objekte == cls_fb_db_objekte.PrimaryKey)
                {
                    l_string = "SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY';";

                    // Double quotes are removed because names in the constraint table are stored
                    // without them, and the name is then escaped as a string literal.
                    l_name = l_name.Replace("\"", string.Empty);
                    l_string = string.Format("SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$CONSTRAINT_NAME\" = '{0}';", pr_f_sql_text_maskieren(l_name));
                }
                else
                if (l_fb_db_objekte == cls_fb_db_objekte.Generator)
                {
                    l_string = "SELECT * FROM \"RDB$GENERATORS\";";
                    l_string = string.Format("SELECT * FROM \"RDB$GENERATORS\" WHERE \"RDB$GENERATOR_NAME\" = '{0}';", pr_f_sql_text_maskieren(l_name));
                }
                else
                if (l_fb_db_objekte == cls_fb_db_objekte.Trigger)
                {
                    l_string = "SELECT * FROM \"RDB$TRIGGERS\";";
                    l_string = string.Format("SELECT * FROM \"RDB$TRIGGERS\" WHERE \"RDB$TRIGGER_NAME\" = '{0}';", pr_f_sql_text_maskieren(l_name));
                }

                // Without a matching branch, l_string is still empty here and that empty string is
                // returned.
                i_return = l_string;
			}
            l_byte_r = 0;
            return i_return;
        }

        /// <summary>
        /// Escapes text for a single-quoted SQL string literal by doubling each single quote, e.g.
        /// A'B becomes A''B. Null and empty strings are returned as they are.
        /// </summary>
        private static string pr_f_sql_text_maskieren(string l_text)
        {
            if (string.IsNullOrEmpty(l_text))
            {
                return l_text;
            }

            return l_text.Replace("'", "''");
        }

        /// <summary>
        /// Escapes text for a double-quoted SQL identifier by doubling each double quote, e.g. a"b
        /// becomes a""b; the caller adds the surrounding quotes. Null and empty strings are
        /// returned as they are.
        /// </summary>
        private static string pr_f_sql_name_maskieren(string l_text)
        {
            if (string.IsNullOrEmpty(l_text))
            {
                return l_text;
            }

            return l_text.Replace("\"", "\"\"");
        }

		#endregion

    }
}
