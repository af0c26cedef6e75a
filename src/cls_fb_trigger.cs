/*
 * Represents one Firebird trigger with its source, table, generator name and column, and offers
 * two ways to copy it. p_f_initialisieren checks its arguments and stores them; when a table is
 * given, it reads the trigger source from RDB$TRIGGERS and then the name the trigger depends on
 * from RDB$DEPENDENCIES, keeping that name as the generator name. Custom serialization writes only
 * the text fields and the tree node, so database, table and generator links are lost in a round
 * trip. p_f_trigger_kopieren copies by re-initialising a new instance, while
 * p_f_trigger_kopieren_v2 copies through an in-memory BinaryFormatter round trip.
 */
using System;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ns_gartaria 
{
    /// <summary>
    /// Implementing ISerializable means GetObjectData and the protected constructor decide which
    /// members travel, so both must use the same seven keys.
    /// </summary>
    [Serializable]
    public class cls_fb_trigger: ISerializable
    {
        /// <summary>
        /// The database and table links are not serialized and are null after deserialization.
        /// </summary>
        internal cls_fb_datenbank p_fb_datenbank { get; set; }  = null;
        internal cls_fb_tabelle_basis p_fb_tabelle_basis { get; set; }  = null;
        internal cls_fb_generator p_fb_generator { get; set; }  = null;
        internal string p_relation { get; set; }  = null;
        internal string p_source { get; set; }  = null;
        internal string p_name { get; set; }  = null;
        internal string p_fb_generator_name { get; set; }  = null;
        /// <summary>
        /// p_f_initialisieren does not set p_ColumnName; it is carried over only by the copy
        /// methods and by serialization.
        /// </summary>
        internal string p_ColumnName { get; set; }  = null;
        private TreeNode pr_treenode { get; set; }  = null;
        private string pr_text { get; set; }  = null;
        //
        //##  Konstruktoren  ###################################################################################################
        internal cls_fb_trigger()
        {
        }
        //
        //##  p_f_initialisieren  #####################################################################################
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank,
                                         cls_fb_tabelle_basis l_fb_tabelle_basis,
                                         FbTransaction l_transaction,
                                         string l_name)
        {
            cls_startwerte.p_v_default();
            cls_datatable l_dt_naechste = null;
            object l_obj = null;
            string l_fbis = null;
            int l_ii = 0;
            bool f_return = false;
            // l_err counts the checks reached so far and is passed to cls_stop.p_f_err as a
            // position tag: 1 database, 2 table, 3 name, 4 and 5 for the two query results.
            int l_err = 0;
            byte l_x = 0;
            byte l_y = 0;
            byte l_z = 0;
            //
            //--  Vorbelegungen --  pflicht  --------------- *
            f_return = false;
            //
            l_x = 1;
            // Single-pass check loop: it runs once because l_y moves from 1 to 2 after the first
            // pass, and a break is how a failed check skips the remaining checks.
            l_y = 1;
            for (; l_y == l_x; l_y = (byte)(l_y + 1))
            {
                l_err = l_err + 1;
                // A missing database is reported with the first two p_f_err flags true, and
                // whatever the call returns becomes the shared p_stop flag read right after.
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          this + " - " + l_err.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                //
                //chefs besonderheit --  null pruefung 
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                //
                l_err = l_err + 1;
                // A missing table is reported with all flags false. The assignment step below
                // handles a null table by giving the trigger a placeholder relation and skipping
                // both queries.
                if (l_fb_tabelle_basis == null)
                {
                    //
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                          false,
                                                                          false,
                                                                          this + " - " + l_err.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_err = l_err + 1;
                if (string.IsNullOrEmpty(l_name) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          this + " - " + l_err.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_y = 0;

            // If any check left p_stop true, l_x becomes 0, which makes the assignment loop's
            // condition fail on entry.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }

            //
            //--  Zuweisungen  ----------------------------- *
            l_z = 1;
            // Runs at most once. A break inside leaves the remaining query steps undone but keeps
            // whatever f_return and properties were already set.
            for (; l_z == l_x; l_z = (byte)(l_z + 1))
            {
                p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;
                //
                p_fb_tabelle_basis = null;
                p_fb_tabelle_basis = l_fb_tabelle_basis;
                //
                p_name = string.Empty;
                p_name = l_name;
                //
                p_fb_datenbank = l_fb_datenbank;
                p_fb_tabelle_basis = l_fb_tabelle_basis;

                // Without a table, p_relation gets the text "Nicht in Verwendung", and p_source
                // and the generator name stay null.
                if (p_fb_tabelle_basis != null)
                {
                    p_relation = l_fb_tabelle_basis.p_name;
                }
                else
                {
                    p_relation = "Nicht in Verwendung";
                }
                //
                //##  Rest  ## *
                f_return = true;
                //
                // Firebird-Info    -   RDB$TRIGGERS
                //
                // https://firebirdsql.org/file/documentation/reference_manuals/fblangref25-en/html/fblangref25-appx04-rdb-triggers.html

                if (p_fb_tabelle_basis != null)
                {
                    l_fbis = string.Empty;
                    // Fetches the source of an active trigger (inactive flag 0) of type 1 with
                    // this name on this table. Single quotes in both names are doubled so they
                    // stay inside the SQL string literals; for example, a table named O'X becomes
                    // 'O''X'.
                    l_fbis = cls_texte.p_f_format("SELECT \"RDB$TRIGGER_SOURCE\" FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$TRIGGER_NAME\" = '{1}' AND \"RDB$TRIGGER_TYPE\" = 1 AND \"RDB$TRIGGER_INACTIVE\" = 0;", (l_fb_tabelle_basis.p_name ?? string.Empty).Replace("'", "''"), (l_name ?? string.Empty).Replace("'", "''"));
                    //
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    
                    l_dt_naechste = null;
                    // Reads through the table's own p_fb_datenbank rather than the l_fb_datenbank
                    // argument, under the given transaction, which p_f_trigger_kopieren passes as
                    // null.
                    l_dt_naechste = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank, l_transaction, l_fbis, l_fb_tabelle_basis);
                    //
                    //chefs besonderheit --  null pruefung 
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    //
                    l_err = l_err + 1;
                    if (l_dt_naechste == null)
                    {
                        //
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                              false,
                                                                              false,
                                                                              this + " - " + l_err.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_ii = 0;
                    l_ii = l_dt_naechste.Rows.Count;
                    // If no row matches, the loop ends with f_return already true, so an unknown
                    // trigger still initialises successfully, just without a source or generator
                    // name.
                    if (l_ii == 0)
                    {
                        break;
                    }

                    // Two or more rows are flagged through cls_meldungen.p_v_todo and also end the
                    // loop, leaving p_source unset.
                    if (l_ii > 1)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    if (l_ii > 1)
                    {
                        break;
                    }

                    l_obj = null;
                    l_obj = l_dt_naechste.Rows[0][0];
                    // A DataTable holds DBNull rather than null for a NULL source, so that case
                    // fails the string test below and ends the loop.
                    if (l_obj == null)
                    {
                        break;
                    }
                    if (l_obj is string == false)
                    {
                        break;
                    }

                    p_source = Convert.ToString(l_obj);


                    //  Firebird-Info   -   RDB$DEPENDENCIES  #####################################################################
                    //https://firebirdsql.org/file/documentation/reference_manuals/fblangref25-en/html/fblangref25-appx04-rdb-dependencies.html
                    //

                    l_fbis = string.Empty;
                    // Looks up what the trigger depends on as a whole (RDB$FIELD_NAME is null),
                    // filtered by dependent type 2 and depended-on type 14. The single name found
                    // is stored as the generator name.
                    l_fbis = cls_texte.p_f_format("SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" IS NULL AND \"RDB$DEPENDENT_TYPE\" = 2 AND \"RDB$DEPENDED_ON_TYPE\" = 14;", (l_name ?? string.Empty).Replace("'", "''"));
                    //
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // The first result table is disposed before its variable is reused, so only
                    // the second one is left for the disposal at the end.
                    l_dt_naechste = cls_dispose.p_f_dispose_cls_datatable(l_dt_naechste);
                    l_dt_naechste = null;
                    l_dt_naechste = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_tabelle_basis.p_fb_datenbank, l_transaction, l_fbis, l_fb_tabelle_basis);
                    //
                    //chefs besonderheit --  null pruefung 
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    //
                    l_err = l_err + 1;
                    if (l_dt_naechste == null)
                    {
                        //
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false,
                                                                              false,
                                                                              false,
                                                                              this + " - " + l_err.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_ii = 0;
                    l_ii = l_dt_naechste.Rows.Count;
                    if (l_ii == 0)
                    {
                        break;
                    }

                    if (l_ii > 1)
                    {
                        cls_meldungen.p_v_todo();
                    }
                    if (l_ii > 1)
                    {
                        break;
                    }

                    l_obj = null;
                    l_obj = l_dt_naechste.Rows[0][0];

                    //
                    p_fb_generator_name = string.Empty;
                    p_fb_generator_name = Convert.ToString(l_obj);
                    // Trim removes the trailing blanks Firebird pads its fixed-length system-table
                    // name columns with; exact-equality lookups such as
                    // cls_liste_fb_generatoren.p_f_item would not match a padded name.
                    p_fb_generator_name = p_fb_generator_name.Trim();
                    //
                }
                //
                //#####################################################################
                f_return = true;
            }
            l_z = 0;
            // If p_stop was raised during the queries, the result becomes false even though
            // f_return had already been set true.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                f_return = false;
            }
            //
            //#####################################################################
            l_dt_naechste = cls_dispose.p_f_dispose_cls_datatable(l_dt_naechste);
            l_dt_naechste = null;
            l_obj = null;
            return f_return;
        }
        //
        //##  Konstruktoren Deserialisierung  ##################################################################################
        //
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        protected cls_fb_trigger(SerializationInfo l_serial_info, StreamingContext l_stream_context)
        {
            int l_ii = 0;
            // Links that are not part of the stream start as null in a deserialized trigger.
            p_fb_datenbank = null;
            p_fb_tabelle_basis = null;
            //
            p_relation = l_serial_info.GetString("p_relation");
            p_source = l_serial_info.GetString("p_source");
            p_name = l_serial_info.GetString("p_name");
            p_fb_generator_name = l_serial_info.GetString("p_fb_generator_name");
            p_ColumnName = l_serial_info.GetString("p_ColumnName");
            try
            {
                l_ii = l_ii + 1;
                // Only the tree node is read inside try. If restoring it fails, the error is
                // reported with tag 1, pr_treenode stays null, and the remaining fields still
                // load.
                pr_treenode = l_serial_info.GetValue("pr_treenode", typeof(TreeNode)) as TreeNode;
            }
            catch (Exception l_err)
            {
                cls_try.p_f_err(l_err,
                                true,
                                true,
                                false,
                                string.Format("{0}", l_ii.ToString()));
            }
            pr_text = l_serial_info.GetString("pr_text");
        }
        //
        //##  Serialisierung  ##################################################################################################
        //
        public virtual void GetObjectData(SerializationInfo l_serial_info, StreamingContext l_stream_context)
        {
            // Writes seven values and leaves out p_fb_datenbank, p_fb_tabelle_basis and
            // p_fb_generator, so those links do not survive serialization.
            l_serial_info.AddValue("p_relation", p_relation);
            l_serial_info.AddValue("p_source", p_source);
            l_serial_info.AddValue("p_name", p_name);
            l_serial_info.AddValue("p_fb_generator_name", p_fb_generator_name);
            l_serial_info.AddValue("p_ColumnName", p_ColumnName);
            l_serial_info.AddValue("pr_treenode", pr_treenode);
            l_serial_info.AddValue("pr_text", pr_text);
            //
        }
        //
        //##  p_f_trigger_kopieren  ############################################################################################
        internal cls_fb_trigger p_f_trigger_kopieren()
        {
            cls_startwerte.p_v_default();
            cls_fb_trigger l_a_fb_trigger = null;
            bool l_var = false;
            cls_fb_trigger l_fb_trigger = null;
            int l_ii = 0;
            byte l_x = 0;
            byte l_y = 0;
            byte l_z = 0;
            //
            //--  Vorbelegungen --  pflicht  ---------------
            l_fb_trigger = null;
            //
            l_x = 1;
            l_y = 1;
            // The check loop is empty, so the copy is skipped only when p_stop is true at the
            // check below.
            for (; l_y == l_x; l_y = (byte)(l_y + 1))
            {
            }
            l_y = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }

            //
            //##  Rest  ##
            //--  Bearbeitung --------------------------------------- 
            l_z = 1;
            for (; l_z == l_x; l_z = (byte)(l_z + 1))
            {


                l_a_fb_trigger = new cls_fb_trigger();
                //
                l_var = false;
                // The copy is built by running p_f_initialisieren again with this trigger's
                // database, table and name and no transaction, so when a table is set it queries
                // the system tables anew.
                l_var = l_a_fb_trigger.p_f_initialisieren(p_fb_datenbank, p_fb_tabelle_basis, null, p_name);
                //
                l_ii = l_ii + 1;
                // A failed initialisation is reported with tag 1, and if p_stop comes back true
                // the method returns null at once.
                if (l_var == false)
                {
                    //
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                          true,
                                                                          false,
                                                                          this + " - " + l_ii.ToString());
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return l_fb_trigger;
                }


                //
                l_a_fb_trigger.p_relation = p_relation;
                l_a_fb_trigger.p_source = p_source;
                l_a_fb_trigger.p_fb_generator_name = p_fb_generator_name;
                l_a_fb_trigger.p_ColumnName = p_ColumnName;

                //
                l_fb_trigger = l_a_fb_trigger;
            }
            l_z = 0;
            //
            //#### 
            l_a_fb_trigger = null;
            return l_fb_trigger;
        }
        //
        //##  p_f_trigger_kopieren_v2  ###################################################
        internal cls_fb_trigger p_f_trigger_kopieren_v2()
        {
            cls_startwerte.p_v_default();
            //
            cls_fb_trigger_kopie l_original = null;
            cls_fb_trigger_kopie l_kopie = null;
            BinaryFormatter l_bf = null;
            MemoryStream l_ms = null;
            bool l_var = false;
            cls_fb_trigger l_fb_trigger = null;
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            int l_uu1 = 0;
            int l_uu2 = 0;
            byte l_x = 0;
            byte l_y = 0;
            byte l_z = 0;
            //
            //--  Vorbelegungen --  pflicht  --------------- *
            l_fb_trigger = null;
            //
            l_x = 1;
            l_y = 1;
            for (; l_y == l_x; l_y = (byte)(l_y + 1))
            {
            }
            l_y = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_x = 0;
            }

            //
            //--  Bearbeitung  ---------------- 
            l_z = 1;
            for (; l_z == l_x; l_z = (byte)(l_z + 1))
            {
                //
                //eine kopie erstellen.  
                //dabei nicht weitervererben.
                //Serialisierung.

                l_original = null;
                // The trigger is wrapped in a cls_fb_trigger_kopie whose p_instanz marks it as the
                // original and, after the round trip, as the copy.
                l_original = new cls_fb_trigger_kopie();
                l_original.p_instanz = "original";
                //
                //nicht weiter vererben.
                l_fb_tabelle_basis = p_fb_tabelle_basis;
                if (p_fb_tabelle_basis != null)
                {
                    p_fb_tabelle_basis = null;
                }
                l_original.p_fb_trigger_kopie = this;
                //
                l_kopie = null;
                l_ms = null;
                l_ms = new MemoryStream();
                // The using block disposes the memory stream on every way out, including the
                // breaks below.
                using (l_ms)
                {
                    l_bf = null;
                    l_bf = new BinaryFormatter();
                    try
                    {
                        l_uu1 = l_uu1 + 1;
                        l_var = false;
                        // Serialization and deserialization errors are both reported with l_uu1,
                        // which stays 1, while the two null checks use l_uu2 tags 1 and 2.
                        l_bf.Serialize(l_ms, l_original);
                        l_var = true;
                    }
                    catch (Exception l_err)
                    {
                        cls_try.p_f_err(l_err,
                                        true,
                                        true,
                                        false,
                                        this + " - " + l_uu1.ToString());
                    }
                    p_fb_tabelle_basis = l_fb_tabelle_basis;
                    l_uu2 = l_uu2 + 1;
                    if (l_var == false)
                    {
                        //
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                              true,
                                                                              false,
                                                                              this + " - " + l_uu2.ToString());
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    if (l_var == true)
                    {
                        // The stream is rewound to the start so Deserialize reads what Serialize
                        // just wrote.
                        l_ms.Position = 0;
                        //
                        try
                        {
                            l_kopie = null;
                            // The as cast yields null for anything other than a
                            // cls_fb_trigger_kopie, and the check below treats that like a failed
                            // read.
                            l_kopie = l_bf.Deserialize(l_ms) as cls_fb_trigger_kopie;
                        }
                        catch (Exception l_err)
                        {
                            cls_try.p_f_err(l_err,
                                            true,
                                            true,
                                            false,
                                            this + " - " + l_uu1.ToString());
                        }
                        l_uu2 = l_uu2 + 1;
                        if (l_kopie == null)
                        {
                            //
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                  true,
                                                                                  false,
                                                                                  this + " - " + l_uu2.ToString());
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                    }
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                //
                if (l_kopie != null)
                {
                    l_kopie.p_instanz = "kopie";
                    //
                    l_fb_trigger = l_kopie.p_fb_trigger_kopie;
                }
            }
            l_z = 0;
            //
            //#### 
            l_kopie = null;
            l_original = null;
            l_bf = null;
            l_ms = null;
            return l_fb_trigger;
        }
    }
}
