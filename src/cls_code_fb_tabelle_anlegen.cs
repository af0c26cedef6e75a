/*
 * Creates Firebird tables and the in-memory objects that stand for tables, system tables and
 * views. The first p_f_fb_tabelle_anlegen opens the creation form modelessly and registers it with
 * the database's window list and the CSV import. p_f_fb_tabelle_anlegen_ausfuehren later takes
 * that form, reads its inputs and runs CREATE TABLE, an optional primary key constraint and an
 * optional auto-increment trigger, then refreshes tree node, columns, trigger subtree and key of
 * the new table. The second p_f_fb_tabelle_anlegen builds the object for one named table, restores
 * its stored grid window layout and adds it to the database's matching list. Each method is a
 * checked single pass: a failed check calls cls_stop.p_f_err, and the shared stop flag then ends
 * the pass.
 */
namespace ns_gartaria
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Windows.Forms;

    internal class cls_code_fb_tabelle_anlegen
    {
        /// <summary>
        /// Opens the table-creation form and returns true only when the form is visible after Show;
        /// false means a check or the form's initialisation failed, or the form did not become
        /// visible.
        /// </summary>
        internal static bool p_f_fb_tabelle_anlegen(cls_fb_datenbank l_fb_datenbank, cls_csv_import l_csv_import, pc_enum.programm_funktion l_programm_funktion)
        {
            cls_startwerte.p_v_default();

            frm_tabelle_anlegen l_frm_tabelle_anlegen = null;

            bool l_return = false;
            bool l_aufruf_ok = false;

            int l_zeile = 0;

            byte l_byte_max = 0;
            byte l_x = 0;
            byte l_byte_i = 0;

            l_return = false;

            // A maximum of 1 turns each for loop below into a single pass in which break acts as
            // an early exit; after one pass the counter is 2 and the loop ends.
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

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_zeile = checked(l_zeile + 1);
                // A missing import is reported with all three flags false, unlike the other
                // checks; the later null tests on l_csv_import let the form open without an import
                // object when this report leaves the stop flag unset.
                if (l_csv_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }
            l_x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                // A maximum of 0 skips the second loop, since its first test 1 == 0 is false, so
                // no form is created after a failed check.
                l_byte_max = 0;
            }

            // Sicherheitsabfrage wegen endloser Schleife.
            for (l_byte_i = 1; l_byte_i == l_byte_max; l_byte_i++)
            {
                l_frm_tabelle_anlegen = null;
                l_frm_tabelle_anlegen = new frm_tabelle_anlegen();

                l_aufruf_ok = false;
                // The form is initialised with the database and the program function before
                // anything else is set on it; a false result stops the pass before the form is
                // linked or registered anywhere.
                l_aufruf_ok = l_frm_tabelle_anlegen.p_f_initialisieren(l_fb_datenbank, l_programm_funktion);

                l_zeile = checked(l_zeile + 1);
                if (l_aufruf_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_frm_tabelle_anlegen.p_frm_titel = "GartaRia - Neue Tabelle";

                // Import and form are linked both ways: the import holds the form here and the
                // form receives the import a few lines below.
                if (l_csv_import != null)
                {
                    l_csv_import.p_frm_tabelle_anlegen = null;
                    l_csv_import.p_frm_tabelle_anlegen = l_frm_tabelle_anlegen;
                }
                // The form joins the database's window list before Show, so the list already holds
                // it when it appears; the cancel flag is cleared so that a fresh run starts
                // without an earlier cancel, and p_f_fb_tabelle_anlegen_ausfuehren sets it again
                // when the form does not close with OK.
                l_fb_datenbank.p_liste_fenster.Add(l_frm_tabelle_anlegen);
                cls_statics.p_eigenschaften.p_abbruch = false;

                if (l_csv_import != null)
                {
                    l_frm_tabelle_anlegen.p_csv_import = l_csv_import;
                }

                // Show opens the form modelessly, so this method returns at once; the user's input
                // is read later from the form object by p_f_fb_tabelle_anlegen_ausfuehren.
                l_frm_tabelle_anlegen.Show();
                if (l_frm_tabelle_anlegen.Visible == true)
                {
                    l_return = true;
                    break;
                }
            }
            l_byte_i = 0;

            return l_return;
        }
        /// <summary>
        /// Turns the inputs of a closed creation form into a new table and returns its table
        /// object. It returns null when the form was not closed with OK, when no table name was
        /// given or when a step fails. If the user confirms with OK after a missing trigger, the
        /// table comes back without one. The steps run in a fixed order: CREATE TABLE, optional key
        /// constraint, tree entry, column refresh, trigger subtree, optional auto-increment trigger
        /// and generator, key refresh.
        /// </summary>
        internal static cls_fb_tabelle_basis p_f_fb_tabelle_anlegen_ausfuehren(frm_tabelle_anlegen l_frm_tabelle_anlegen, cls_fb_datenbank l_fb_datenbank, pc_enum.programm_funktion l_programm_funktion)
        {
            cls_startwerte.p_v_default();

            FbDbType l_fb_db_type = default(FbDbType);

            cls_fb_tabelle_basis cls_fb_user_tabelle_temp = null;

            cls_liste_fb_triggers cls_liste_fb_triggers_temp = null;

            TreeNode l_tn_fb_user_tabelle = null;

            cls_datatable l_cls_datatable_bestimmt = null;

            DialogResult l_dialog_result = DialogResult.None;

            string l_fb_tabelle_name = null;
            string l_fb_spalte_name = null;
            string l_fb_sql_table_create = null;

            string l_fb_sql_primary_key_constraint = null;
            string l_fb_sql_primary_key_add = null;

            string l_fb_sql_trigger = null;

            string l_fb_sql_abfrage = null;

            string l_fb_generator_name = null;

            string l_frage = null;

            bool l_fb_sql_ausfuehren = false;
            bool l_fb_spalte_erstellen = false;
            bool l_fb_allow_dbnull = false;
            bool l_fb_auto_inkrement = false;

            // In the CSV branch this flag marks a key column type that is not an integer type; it
            // does not describe an empty table.
            bool l_cls_datatable_leer = false;
            bool l_fb_primary_key = false;

            bool l_try_ok = false;

            cls_fb_tabelle_basis l_return_fb_tabelle_basis = null;

            // Row count of the dependency query; only exactly one row leads to a generator object
            // being registered.
            int l_fb_tn_count = 0;
            // Numbers the try block for cls_try.p_f_err, so a logged exception can be matched to
            // the insert below.
            int l_counter = 0;
            int l_zeile = 0;

            byte l_byte_max = 0;
            byte l_x = 0;
            byte l_byte_i = 0;

            l_return_fb_tabelle_basis = null;

            l_byte_max = 1;

            // Sicherheitsabfrage wegen endloser Schleife.
            for (l_x = 1; l_x == l_byte_max; l_x++)
            {
                l_zeile = checked(l_zeile + 1);
                if (l_frm_tabelle_anlegen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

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
                // After a failed argument check this skips the work loop, and null is returned.
                l_byte_max = 0;
            }

            // Sicherheitsabfrage wegen endloser Schleife.
            for (l_byte_i = 1; l_byte_i == l_byte_max; l_byte_i++)
            {
                // Diese Abfrage dient der Funktion: Abbruch und kein Ergebnis.
                if (l_frm_tabelle_anlegen.DialogResult != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    l_byte_max = 0; // Sicherheitsabfrage auslösen wegen Endlosschleife.
                    break;
                }
                // An empty table name ends the pass with null but, unlike the cancel case above,
                // leaves the cancel flag false and reports no error.
                if (string.IsNullOrEmpty(l_frm_tabelle_anlegen.p_fb_tabelle_name) == true)
                {
                    break;
                }

                l_fb_tabelle_name = string.Empty;
                l_fb_tabelle_name = l_frm_tabelle_anlegen.p_fb_tabelle_name;

                l_fb_spalte_name = string.Empty;
                l_fb_spalte_name = l_frm_tabelle_anlegen.p_fb_spalte_name;

                l_fb_db_type = default(FbDbType);
                l_fb_db_type = l_frm_tabelle_anlegen.p_FbDbType;

                l_fb_spalte_erstellen = false;
                l_fb_spalte_erstellen = l_frm_tabelle_anlegen.p_spalte_erstellen;

                l_fb_allow_dbnull = false;
                l_fb_allow_dbnull = l_frm_tabelle_anlegen.p_fb_allow_dbnull;

                l_fb_primary_key = false;
                l_fb_primary_key = l_frm_tabelle_anlegen.p_fb_primary_key;

                l_fb_auto_inkrement = false;
                l_fb_auto_inkrement = l_frm_tabelle_anlegen.p_fb_auto_inkrement;

                // A primary key needs a column, so choosing one forces column creation even when
                // the form's column option is off.
                if (l_fb_primary_key == true)
                {
                    l_fb_spalte_erstellen = true;
                }
                // Only a key or auto-increment column can come out NOT NULL; without either the
                // column is nullable whatever the form says. Example: key off, auto-increment on,
                // nulls not allowed gives NOT NULL, while key and auto-increment both off always
                // give a nullable column.
                if (l_fb_primary_key == false && l_fb_auto_inkrement == false)
                {
                    l_fb_allow_dbnull = true;
                }

                // This column-less statement is the one that runs when no column is to be created;
                // the branches below replace it when a column is wanted.
                l_fb_sql_table_create = string.Empty;
                l_fb_sql_table_create = cls_texte.p_f_format("CREATE TABLE \"{0}\";", l_fb_tabelle_name);

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // The column type placed into {2} is the FbDbType value chosen in the form; the
                // NOT NULL template is picked only when nulls are not allowed.
                if (l_fb_spalte_erstellen == true)
                {
                    if (l_fb_allow_dbnull == false)
                    {
                        l_fb_sql_table_create = string.Empty;
                        l_fb_sql_table_create = cls_texte.p_f_format("CREATE TABLE \"{0}\" (\"{1}\" {2} NOT NULL);", l_fb_tabelle_name, l_fb_spalte_name, l_fb_db_type);
                    }
                    else
                    {
                        l_fb_sql_table_create = string.Empty;
                        l_fb_sql_table_create = cls_texte.p_f_format("CREATE TABLE \"{0}\" (\"{1}\" {2});", l_fb_tabelle_name, l_fb_spalte_name, l_fb_db_type);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // For a CSV import without a generated ID column, the first CSV column becomes the
                // key column, replacing the form's column name and type; the import is read from
                // the database object here, not from the form.
                if (l_programm_funktion == pc_enum.programm_funktion.tabelle_aus_csv_datei)
                {
                    if (l_fb_datenbank.p_csv_import.p_prim_key_spalte_id_erstellen == false)
                    {
                        l_zeile = checked(l_zeile + 1);
                        // At least one CSV column must exist, since entry 0 is read right after.
                        if (l_fb_datenbank.p_csv_import.p_fb_spalten.Count < 1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_fb_spalte_name = string.Empty;
                        l_fb_spalte_name = l_fb_datenbank.p_csv_import.p_fb_spalten[0].p_ColumnName;

                        l_zeile = checked(l_zeile + 1);
                        if (string.IsNullOrEmpty(l_fb_spalte_name))
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_fb_db_type = default(FbDbType);
                        l_fb_db_type = l_fb_datenbank.p_csv_import.p_fb_spalten[0].p_FbDbType;

                        l_cls_datatable_leer = false;

                        // Only Integer, SmallInt and BigInt are accepted as the key type. Any
                        // other type sets the flag, shows a warning and then stops the pass, so no
                        // table is created.
                        switch (l_fb_db_type)
                        {
                            case FbDbType.Integer:
                            case FbDbType.SmallInt:
                            case FbDbType.BigInt:
                                {
                                    l_cls_datatable_leer = false;
                                    break;
                                }
                            default:
                                {
                                    l_cls_datatable_leer = true;
                                    break;
                                }
                        }
                        if (l_cls_datatable_leer == true)
                        {
                            l_frage = string.Empty;
                            l_frage += "Der Datentyp der ersten Spalte ist nicht als Primary Key geeignet.";
                            l_frage += System.Environment.NewLine;
                            l_frage += "Die Funktion wird abgebrochen.";

                            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_frage, true, null);
                        }

                        l_zeile = checked(l_zeile + 1);
                        if (l_cls_datatable_leer == true)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        // With the flag forced to true only the second branch below runs, so the
                        // first CSV column is always created NOT NULL, whatever the form's null
                        // option was.
                        l_fb_allow_dbnull = true;

                        if (l_fb_allow_dbnull == false)
                        {
                            l_fb_sql_table_create = string.Empty;
                            l_fb_sql_table_create = cls_texte.p_f_format("CREATE TABLE \"{0}\" (\"{1}\" {2});", l_fb_tabelle_name, l_fb_spalte_name, l_fb_db_type);
                        }
                        if (l_fb_allow_dbnull == true)
                        {
                            l_fb_sql_table_create = string.Empty;
                            l_fb_sql_table_create = cls_texte.p_f_format("CREATE TABLE \"{0}\" (\"{1}\" {2} NOT NULL);", l_fb_tabelle_name, l_fb_spalte_name, l_fb_db_type);
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        // Both flags are set so that the primary key step after CREATE TABLE runs
                        // for the CSV column whatever the form said; the auto-increment choice
                        // still comes from the form.
                        l_fb_spalte_erstellen = true;
                        l_fb_primary_key = true;
                    }
                }

                l_fb_sql_ausfuehren = false;
                // The table is created before any other step, since all later steps work on it; a
                // failure at a later step returns null while the table stays in the database.
                l_fb_sql_ausfuehren = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_datenbank, l_fb_sql_table_create, false, false);

                l_zeile = checked(l_zeile + 1);
                if (l_fb_sql_ausfuehren == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                if (l_fb_spalte_erstellen == true)
                {
                    if (l_fb_primary_key == true)
                    {
                        l_fb_sql_primary_key_constraint = string.Empty;
                        // The name template passed here already carries its own double quotes,
                        // around a name built from table and column name.
                        l_fb_sql_primary_key_constraint = cls_code_fb_trigger.p_f_fb_namen_erstellen(l_fb_datenbank, null, "\"PK{0}{1}0000\"", l_fb_tabelle_name, l_fb_spalte_name, cls_fb_db_objekte.PrimaryKey);

                        l_zeile = checked(l_zeile + 1);
                        if (string.IsNullOrEmpty(l_fb_sql_primary_key_constraint))
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        l_fb_sql_primary_key_add = string.Empty;
                        l_fb_sql_primary_key_add = cls_texte.p_f_format("ALTER TABLE \"{0}\" ADD CONSTRAINT \"{1}\" PRIMARY KEY (\"{2}\");", l_fb_tabelle_name, l_fb_sql_primary_key_constraint, l_fb_spalte_name);
                        // If the constraint name comes back with the quotes of its template, the
                        // ALTER template quotes it a second time and the text holds "" on each
                        // side; replacing each pair with one quote leaves a single quoted name.
                        l_fb_sql_primary_key_add = l_fb_sql_primary_key_add.Replace("\"\"", "\"");

                        l_fb_sql_ausfuehren = false;
                        l_fb_sql_ausfuehren = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_datenbank, l_fb_sql_primary_key_add, false, false);

                        // A failed key constraint is not fatal if the user confirms: OK counts it
                        // as done and the table is kept without the constraint, while Cancel sets
                        // the cancel flag and the failure is reported by the check below.
                        if (l_fb_sql_ausfuehren == false)
                        {
                            l_frage = string.Empty;
                            l_frage = pc_txt.fehler_csv_import_primary_key(l_fb_sql_primary_key_constraint);

                            l_dialog_result = DialogResult.None;
                            l_dialog_result = cls_msgbox.p_f_msgbox_mb_question_ok_cancel(l_frage, true, null);
                            if (l_dialog_result != DialogResult.OK)
                            {
                                cls_statics.p_eigenschaften.p_abbruch = true;
                            }
                            if (l_dialog_result == DialogResult.OK)
                            {
                                l_fb_sql_ausfuehren = true;
                            }
                        }

                        l_zeile = checked(l_zeile + 1);
                        if (l_fb_sql_ausfuehren == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }
                    }
                }

                l_fb_sql_ausfuehren = false;
                // Adds the new table to the database tree; the table object is then fetched by
                // name from the user table list, and a null result there is treated as an error.
                l_fb_sql_ausfuehren = cls_code.p_f_fb_tabelle_anlegen_add_to_tree(l_fb_datenbank, l_fb_tabelle_name);

                l_zeile = checked(l_zeile + 1);
                if (l_fb_sql_ausfuehren == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_fb_user_tabelle_temp = null;
                cls_fb_user_tabelle_temp = l_fb_datenbank.p_fb_user_tabellen.p_f_item(l_fb_tabelle_name);

                l_zeile = checked(l_zeile + 1);
                if (cls_fb_user_tabelle_temp == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_fb_sql_ausfuehren = false;
                // Reloads the columns of the new table so that its object reflects what CREATE
                // TABLE made.
                l_fb_sql_ausfuehren = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(cls_fb_user_tabelle_temp, true, true);

                l_zeile = checked(l_zeile + 1);
                if (l_fb_sql_ausfuehren == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // The table's triggers are read into a fresh list and turned into a dependency
                // subtree, which is then inserted as the first child of the table's tree node.
                cls_liste_fb_triggers_temp = new cls_liste_fb_triggers();

                l_fb_sql_ausfuehren = false;
                l_fb_sql_ausfuehren = cls_liste_fb_triggers_temp.p_f_initialisieren(l_fb_datenbank, cls_fb_user_tabelle_temp);

                l_zeile = checked(l_zeile + 1);
                if (l_fb_sql_ausfuehren == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_tn_fb_user_tabelle = null;
                l_tn_fb_user_tabelle = cls_code_treenode.p_f_tn_generieren(cls_liste_fb_triggers_temp, pc_enum.tn_typ.abhaengigkeiten, null);

                l_zeile = checked(l_zeile + 1);
                if (l_tn_fb_user_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                try
                {
                    l_counter = checked(l_counter + 1);
                    l_try_ok = false;
                    // The table is looked up by name again here instead of using the object held
                    // above; an exception from the insert is logged with the try counter and then
                    // reported as a failed step.
                    l_fb_datenbank.p_fb_user_tabellen.p_f_item(l_fb_tabelle_name).p_tn_fb_user_tabelle.Nodes.Insert(0, l_tn_fb_user_tabelle);
                    l_try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_counter));
                }

                l_zeile = checked(l_zeile + 1);
                if (l_try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                if (l_fb_auto_inkrement == true)
                {
                    l_fb_sql_trigger = string.Empty;
                    // The trigger is built for the column in l_fb_spalte_name, which in the CSV
                    // case is the first CSV column, not the form's column.
                    l_fb_sql_trigger = cls_code_fb_trigger.p_f_fb_trigger_autoinc_erstellen(cls_fb_user_tabelle_temp, null, l_fb_spalte_name, null);

                    // An empty trigger result asks the user: OK returns the table without a
                    // trigger and also skips the key refresh further down, while Cancel sets the
                    // cancel flag and the error check below ends the pass.
                    if (string.IsNullOrEmpty(l_fb_sql_trigger) == true)
                    {
                        l_frage = string.Empty;
                        l_frage = pc_txt.fehler_csv_import_trigger;

                        l_dialog_result = DialogResult.None;
                        l_dialog_result = cls_msgbox.p_f_frm_msgbox_question_ok_cancel(l_frage, true, null);
                        if (l_dialog_result != DialogResult.OK)
                        {
                            cls_statics.p_eigenschaften.p_abbruch = true;
                        }
                        if (l_dialog_result == DialogResult.OK)
                        {
                            l_return_fb_tabelle_basis = cls_fb_user_tabelle_temp;
                            break;
                        }
                    }

                    l_zeile = checked(l_zeile + 1);
                    if (string.IsNullOrEmpty(l_fb_sql_trigger))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_fb_sql_ausfuehren = false;
                    // The returned trigger text is registered as a trigger object of the table and
                    // then logged.
                    l_fb_sql_ausfuehren = cls_code.p_f_fb_objekt_erstellen(cls_fb_user_tabelle_temp, null, cls_fb_db_objekte.Trigger, l_fb_sql_trigger);

                    l_zeile = checked(l_zeile + 1);
                    if (l_fb_sql_ausfuehren == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    cls_loggen.p_v_meldung_loggen(string.Format("Trigger angelegt - {0}", l_fb_sql_trigger));

                    l_fb_sql_abfrage = string.Empty;
                    // The same text serves as the trigger name in this dependency query, with
                    // single quotes doubled so it stays inside the SQL literal; the row found is
                    // treated as the name of the generator the trigger uses.
                    l_fb_sql_abfrage = cls_texte.p_f_format("SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" IS NULL AND \"RDB$DEPENDENT_TYPE\" = 2 AND \"RDB$DEPENDED_ON_TYPE\" = 14;", l_fb_sql_trigger.Replace("'", "''"));

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_cls_datatable_bestimmt = null;
                    l_cls_datatable_bestimmt = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(cls_fb_user_tabelle_temp.p_fb_datenbank, l_fb_sql_abfrage, cls_fb_user_tabelle_temp);

                    l_fb_tn_count = 0;
                    l_fb_tn_count = l_cls_datatable_bestimmt.Rows.Count;

                    // Only a single dependency row names the generator; with none or several, no
                    // generator object is registered and the method goes on.
                    if (l_fb_tn_count == 1)
                    {
                        l_fb_generator_name = string.Empty;
                        // Trimmed because Firebird system table names are fixed-width CHAR values
                        // padded with blanks.
                        l_fb_generator_name = System.Convert.ToString(l_cls_datatable_bestimmt.Rows[0][0]);
                        l_fb_generator_name = l_fb_generator_name.Trim();

                        l_fb_sql_ausfuehren = false;
                        l_fb_sql_ausfuehren = cls_code.p_f_fb_objekt_erstellen(cls_fb_user_tabelle_temp, null, cls_fb_db_objekte.Generator, l_fb_generator_name);

                        l_zeile = checked(l_zeile + 1);
                        if (l_fb_sql_ausfuehren == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        cls_loggen.p_v_meldung_loggen(string.Format("Generator angelegt - {0}", l_fb_generator_name));
                    }
                }

                // For a key table the key is read back into the table object; this also runs when
                // the user accepted a failed constraint above.
                if (l_fb_primary_key == true)
                {
                    l_fb_sql_ausfuehren = false;
                    l_fb_sql_ausfuehren = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(cls_fb_user_tabelle_temp, true);

                    l_zeile = checked(l_zeile + 1);
                    if (l_fb_sql_ausfuehren == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }

                // Reaching this line means every chosen step succeeded, so the new table object
                // becomes the result.
                l_return_fb_tabelle_basis = cls_fb_user_tabelle_temp;
            }
            l_byte_i = 0;

            // Disposed after the loop so that every early break taken after the dependency query
            // still passes through the release of its result.
            l_cls_datatable_bestimmt = cls_dispose.p_f_dispose_cls_datatable(l_cls_datatable_bestimmt);

            cls_fb_user_tabelle_temp = null;
            cls_liste_fb_triggers_temp = null;
            l_tn_fb_user_tabelle = null;
            l_cls_datatable_bestimmt = null;

            return l_return_fb_tabelle_basis;
        }
        /// <summary>
        /// Builds the object for one existing system table, user table or view, restores its saved
        /// grid window layout and adds it to the database's matching list. It returns null when a
        /// check or the initialisation fails or when the type is none of the three.
        /// </summary>
        internal static cls_fb_tabelle_basis p_f_fb_tabelle_anlegen(cls_fb_datenbank l_fb_datenbank, string l_tabelle_name, cls_fb_tabellen_typ l_fb_tabellen_typ)
        {
            cls_startwerte.p_v_default();

            cls_fb_system_tabelle cls_fb_system_tabelle_temp = null;
            cls_fb_user_tabelle cls_fb_user_tabelle_temp = null;
            cls_fb_view cls_fb_view_temp = null;

            bool l_return = false;

            cls_fb_tabelle_basis l_return_cls_fb_tabelle_basis = null;

            int l_zeile = 0;

            byte l_byte_max = 0;
            byte l_x = 0;
            byte l_byte_i = 0;

            l_return_cls_fb_tabelle_basis = null;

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

                l_zeile = checked(l_zeile + 1);
                if (string.IsNullOrEmpty(l_tabelle_name))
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
                l_byte_max = 0;
            }

            // Sicherheitsabfrage wegen endloser Schleife.
            for (l_byte_i = 1; l_byte_i == l_byte_max; l_byte_i++)
            {
                // Each type branch ends with break, so at most one object is built and added per
                // call.
                if (l_fb_tabellen_typ == cls_fb_tabellen_typ.SYSTEM_TABLE)
                {
                    cls_fb_system_tabelle_temp = null;
                    cls_fb_system_tabelle_temp = new cls_fb_system_tabelle();

                    l_return = false;
                    l_return = cls_fb_system_tabelle_temp.p_f_initialisieren(l_fb_datenbank, l_tabelle_name);

                    l_zeile = checked(l_zeile + 1);
                    if (l_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // The grid windows of a system table are stored on closing like those of a table; read back here.
                    cls_fb_system_tabelle_temp.p_frm_dgv_daten_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenPosition");
                    cls_fb_system_tabelle_temp.p_frm_dgv_daten_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenGroesse");
                    cls_fb_system_tabelle_temp.p_frm_dgv_daten_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenErsteZelle");
                    cls_fb_system_tabelle_temp.p_frm_dgv_spalten_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenPosition");
                    cls_fb_system_tabelle_temp.p_frm_dgv_spalten_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenGroesse");
                    cls_fb_system_tabelle_temp.p_frm_dgv_spalten_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenErsteZelle");

                    // No primary key grid values are read for system tables; only the data and
                    // column grids are restored before the object joins p_fb_system_tabellen.
                    l_fb_datenbank.p_fb_system_tabellen.Add(cls_fb_system_tabelle_temp);

                    l_return_cls_fb_tabelle_basis = cls_fb_system_tabelle_temp;
                    break;
                }
                if (l_fb_tabellen_typ == cls_fb_tabellen_typ.TABLE)
                {
                    cls_fb_user_tabelle_temp = null;
                    cls_fb_user_tabelle_temp = new cls_fb_user_tabelle();

                    l_return = false;
                    l_return = cls_fb_user_tabelle_temp.p_f_initialisieren(l_fb_datenbank, l_tabelle_name);

                    l_zeile = checked(l_zeile + 1);
                    if (l_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Each layout value is looked up under the database path from the connection
                    // string, the table name and a fixed key naming the grid and the value.
                    cls_fb_user_tabelle_temp.p_frm_dgv_daten_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenPosition");
                    cls_fb_user_tabelle_temp.p_frm_dgv_daten_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenGroesse");
                    cls_fb_user_tabelle_temp.p_frm_dgv_daten_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenErsteZelle");

                    cls_fb_user_tabelle_temp.p_frm_dgv_spalten_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenPosition");
                    cls_fb_user_tabelle_temp.p_frm_dgv_spalten_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenGroesse");
                    cls_fb_user_tabelle_temp.p_frm_dgv_spalten_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenErsteZelle");

                    // Tables, unlike system tables, also restore the position, size and first cell
                    // of their primary key grid.
                    cls_fb_user_tabelle_temp.p_frm_dgv_primary_key_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvPrimaryKeyPosition");
                    cls_fb_user_tabelle_temp.p_frm_dgv_primary_key_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvPrimaryKeyGroesse");
                    cls_fb_user_tabelle_temp.p_frm_dgv_primary_key_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvPrimaryKeyErsteZelle");

                    // The object joins the user table list only after it was initialised and its
                    // layout was set, so a failed initialisation adds nothing.
                    l_fb_datenbank.p_fb_user_tabellen.Add(cls_fb_user_tabelle_temp);

                    l_return_cls_fb_tabelle_basis = cls_fb_user_tabelle_temp;
                    break;
                }
                if (l_fb_tabellen_typ == cls_fb_tabellen_typ.VIEW)
                {
                    cls_fb_view_temp = null;
                    cls_fb_view_temp = new cls_fb_view();

                    l_return = false;
                    // Views are initialised and restored exactly like tables, including the
                    // primary key grid values, but are added to p_fb_views.
                    l_return = cls_fb_view_temp.p_f_initialisieren(l_fb_datenbank, l_tabelle_name);

                    l_zeile = checked(l_zeile + 1);
                    if (l_return == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zeile));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    cls_fb_view_temp.p_frm_dgv_daten_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenPosition");
                    cls_fb_view_temp.p_frm_dgv_daten_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenGroesse");
                    cls_fb_view_temp.p_frm_dgv_daten_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvDatenErsteZelle");

                    cls_fb_view_temp.p_frm_dgv_spalten_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenPosition");
                    cls_fb_view_temp.p_frm_dgv_spalten_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenGroesse");
                    cls_fb_view_temp.p_frm_dgv_spalten_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvSpaltenErsteZelle");

                    cls_fb_view_temp.p_frm_dgv_primary_key_position = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvPrimaryKeyPosition");
                    cls_fb_view_temp.p_frm_dgv_primary_key_groesse = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvPrimaryKeyGroesse");
                    cls_fb_view_temp.p_frm_dgv_primary_key_erste_zelle = cls_allgemeine.p_f_darstellungsparameter_auslesen(l_fb_datenbank.p_fb_connection_string_builder.Database, l_tabelle_name, "DgvPrimaryKeyErsteZelle");

                    l_fb_datenbank.p_fb_views.Add(cls_fb_view_temp);

                    l_return_cls_fb_tabelle_basis = cls_fb_view_temp;
                    break;
                }
            }
            l_byte_i = 0;

            cls_fb_system_tabelle_temp = null;
            cls_fb_user_tabelle_temp = null;
            cls_fb_view_temp = null;

            return l_return_cls_fb_tabelle_basis;
        }
    }
}
