/*
 * Creates a fresh Firebird database file at the path held in the caller's connection-string
 * builder, opens it, and harvests its metadata into the lists of the passed
 * cls_fb_datenbank_master object, then closes the connection and runs the file-delete step again.
 * p_f_fb_db_master_anlegen drives the private steps in a fixed order: delete any old file, build
 * the create string, create the database, check the connection string, open, read charset, read
 * dialect, walk the GetSchema collections, close. Each step reports failure by setting the shared
 * flag cls_statics.p_eigenschaften.p_stop, and the driver tests that flag after every call,
 * jumping to one cleanup block when it is set. Charset, dialect, server version and packet size
 * are written back onto the same builder and master object the caller passed in.
 */
namespace ns_gartaria
{
    //  Neue Datenbank anlegen (properties)
    //  wie "cls_fb_db_anlegen" 
    //  aber hier wird die DB ausgelesen
    internal class cls_fb_db_master
    {
        internal cls_fb_db_master() { }

        /// <summary>
        /// Always returns true: with i = 1 and exit = 1 the loop condition holds once, the body
        /// sets returncode, ++exit makes exit 2 and the loop ends, so the method only resets
        /// defaults and reports success.
        /// </summary>
        internal bool p_f_initialisieren()
        {
            cls_startwerte.p_v_default();
            bool returncode = false;

            byte i = 0;
            byte exit = 0;

            returncode = false;
            i = 1;

            // exit wird hier bewusst initialisiert
            exit = i;
            for (; exit == i; ++exit)
            {
                returncode = true;
            }
            exit = 0;
            return returncode;
        }

        //  Neue Datenbank anlegen
        internal bool p_f_fb_db_master_anlegen(cls_fb_datenbank_master l_fb_datenbank_master)
        {
            // Returns true only when every step finished without raising p_stop; any earlier
            // failure leaves returncode false. The caller's object is filled in place: its name
            // lists and table lists gain entries per schema collection, data type and system
            // table, and its connection is passed to disposal on every exit path.
            cls_startwerte.p_v_default();
            bool returncode = false;

            FirebirdSql.Data.FirebirdClient.FbDatabaseInfo l_fb_db_info = null;
            cls_datatable l_schema = null;
            cls_datatable l_schema_fb_obj_typ = null;
            cls_datatable l_schema_fb_obj_par = null;
            cls_datatable l_tabelle_system = null;
            System.Data.DataRow l_row_schema = null;
            System.Data.DataRow l_row_schema_fb_obj_typ = null;
            System.Data.DataRow l_row_schema_fb_obj_par = null;
            string l_sql_string = null;
            string l_sql_string_tmp = null;
            string l_data_type_name = null;
            string l_table_type = null;
            int l_cnt_schema_spalten = 0;
            int l_cnt_schema_zeilen = 0;
            int l_cnt_rows = 0;
            int l_anzahl_db_obj_typ = 0;
            int l_anzahl_schema_zeilen = 0;
            // l_try_err numbers each checkpoint so an error report ending in "this - n" identifies
            // the failed check; l_try_schema_err counts the GetSchema attempts separately for the
            // exception reports.
            int l_try_err = 0;
            int l_try_schema_err = 0;
            int j = 0;
            int k = 0;
            int l = 0;

            byte i = 0;
            byte exit = 0;

            returncode = false;
            i = 1;
            exit = i;
            // Runs the body exactly once, since exit starts equal to i and is 2 after the first
            // pass; each break therefore jumps straight to the disposal code after the loop
            // instead of returning, so the connection and schema tables are always handed to
            // cls_dispose.
            for (; exit == i; ++exit)
            {
                ++l_try_err;
                // The master object is checked before any of its members, and the builder before
                // its Database path is read; each check hands the error to cls_stop and stores the
                // result in p_stop, which the next line tests.
                if (l_fb_datenbank_master == null)
                {
                    // Struktur defekt
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                ++l_try_err;
                if (l_fb_datenbank_master.p_fb_connection_string_builder == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                ++l_try_err;
                if (l_fb_datenbank_master.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                ++l_try_err;
                // An empty Database path stops the run before anything touches the file system,
                // since the delete step and the create string both work from this path.
                if (string.IsNullOrEmpty(l_fb_datenbank_master.p_fb_connection_string_builder.Database))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Removes a file left at the Database path; the create call further on passes
                // overwrite = false, so an existing file would make it fail.
                pr_v_db_datei_loeschen(l_fb_datenbank_master);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_sql_string = string.Empty;
                l_sql_string = pr_v_fb_datenbank_anlegen_string_erstellen(l_fb_datenbank_master);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                pr_v_fb_datenbank_anlegen_master(l_sql_string);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Builds the create string once more and stops if it is empty; the open step that
                // follows uses the p_fb_connection object already held by the master, not this
                // string.
                pr_v_fb_datenbank_verbindung_anlegen(l_fb_datenbank_master);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // l_fb_db_info is passed by ref and set to an FbDatabaseInfo for the connection
                // when the open succeeds; it stays null when the open fails.
                pr_v_fb_datenbank_verbindung_oeffnen(l_fb_datenbank_master, ref l_fb_db_info);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Charset and dialect are read from the live database after the open and stored on
                // the builder; the dialect later decides whether the attachment-delete statement
                // in the close step goes through the dialect-1 conversion.
                pr_v_fb_datenbank_charset_auslesen(l_fb_datenbank_master);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                pr_v_fb_datenbank_dialect_auslesen(l_fb_datenbank_master);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                cls_loggen.p_v_meldung_loggen("Datenbank Objekte auslesen ...");
                try
                {
                    ++l_try_schema_err;
                    l_schema = null;
                    // GetSchema() without a name returns the ADO.NET MetaDataCollections table,
                    // one row per collection with its CollectionName; the loops below use those
                    // names to fetch each collection.
                    l_schema = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_fb_datenbank_master.p_fb_connection.GetSchema());
                }
                catch (System.Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_schema_err);
                }
                // If GetSchema threw, the exception was only logged and l_schema is still null, so
                // this check is what turns that failure into a stop.
                ++l_try_err;
                if (l_schema == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // um später Elemente finden zu können werden die Tabellen
                // immer in alle Liste eingetragen
                l_fb_datenbank_master.p_tabellen_db_schema.Add(l_schema);

                l_cnt_schema_spalten = 0;
                l_cnt_schema_spalten = l_schema.Columns.Count;
                l_cnt_schema_zeilen = 0;
                l_cnt_schema_zeilen = l_schema.Rows.Count;

                l_anzahl_schema_zeilen = 0;
                l_anzahl_schema_zeilen = l_schema.Rows.Count;
                // First pass: for every collection name, for example "Tables", the name goes to
                // p_namen_oberste_db_objekte and the table from GetSchema("Tables") to
                // p_tabellen_oberste_db_objekte, so both lists share one index per collection.
                for (j = 0; j < l_anzahl_schema_zeilen; ++j)
                {
                    l_row_schema = null;
                    l_row_schema = l_schema.Rows[j];

                    l_sql_string = string.Empty;
                    l_sql_string += l_row_schema["CollectionName"] //1
                        .ToString();

                    l_fb_datenbank_master.p_namen_oberste_db_objekte.Add(l_sql_string);

                    try
                    {
                        ++l_try_schema_err;
                        l_schema_fb_obj_typ = null;
                        l_schema_fb_obj_typ = cls_konvertierung
                            .p_f_datatable_zu_cls_datatable(
                            l_fb_datenbank_master.p_fb_connection
                            .GetSchema(l_sql_string));

                    }
                    catch (System.Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_schema_err);
                    }
                    ++l_try_err;
                    if (l_schema_fb_obj_typ == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                    }
                    // This break leaves only the j loop; the check after the loop then leaves the
                    // single-pass loop, so both checks are needed.
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    l_fb_datenbank_master.p_tabellen_oberste_db_objekte.Add(l_schema_fb_obj_typ);
                }
                j = 0;
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // alle obersten Dbtypen auslesen
                l_anzahl_db_obj_typ = 0;
                l_anzahl_db_obj_typ = l_schema.Rows.Count;
                // Second pass over the same collection rows: each collection is fetched again, its
                // name added to p_namen and its table to p_tabellen, and two collections,
                // DataTypes and Tables, are also unpacked into dedicated lists.
                for (k = 0; k < l_anzahl_db_obj_typ; ++k)
                {
                    l_row_schema_fb_obj_typ = null;
                    l_row_schema_fb_obj_typ = l_schema.Rows[k];

                    l_sql_string = string.Empty;
                    l_sql_string += l_row_schema_fb_obj_typ["CollectionName"] //1
                        .ToString();
                    l_fb_datenbank_master.p_namen.Add(l_sql_string);

                    try
                    {
                        ++l_try_schema_err;
                        l_schema_fb_obj_par = null;
                        l_schema_fb_obj_par = cls_konvertierung
                            .p_f_datatable_zu_cls_datatable(
                            l_fb_datenbank_master.p_fb_connection
                            .GetSchema(l_sql_string));

                    }
                    catch (System.Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_schema_err);
                    }
                    ++l_try_err;
                    if (l_schema_fb_obj_par == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                    }
                    // This break leaves the k loop; the check right after that loop then ends the
                    // run.
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    l_fb_datenbank_master.p_tabellen.Add(l_schema_fb_obj_par);

                    // es gibt bestimmte Listen die für alle Datenbanken gleich sind
                    // diese werden hier zusätzlich auf je einer eigenen Liste einsortiert
                    // DataTypes

                    // **********************************************************************************
                    // ********************************** DataType **************************************
                    // **********************************************************************************
                    // um noch andere Tabellen zu finden
                    if (l_sql_string == cls_fb_db_objekte.DataTypes.p_name)
                    {

                        l_cnt_rows = 0;
                        l_cnt_rows = l_schema_fb_obj_par.Rows.Count;

                        for (l = 0; l < l_cnt_rows; ++l)
                        {
                            l_row_schema_fb_obj_par = null;
                            l_row_schema_fb_obj_par = l_schema_fb_obj_par.Rows[l];

                            l_data_type_name = string.Empty;
                            l_data_type_name = System.Convert
                                .ToString(
                                l_row_schema_fb_obj_par["TypeName"]);

                            l_sql_string_tmp = string.Empty;
                            l_sql_string_tmp += l_data_type_name;

                            l_fb_datenbank_master.p_namen_data_types.Add(l_sql_string_tmp);
                        }
                        l = 0;
                        // Inside the DataTypes branch a break leaves the k loop, and the check at
                        // the end of that loop then leaves the single-pass loop.
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    }

                    // **********************************************************************************
                    // ********************************** Tables **************************************
                    // **********************************************************************************
                    if (l_sql_string == cls_fb_db_objekte.Tables.p_name)
                    {
                        // um noch andere Tabellen zu finden
                        l_cnt_rows = 0;
                        l_cnt_rows = l_schema_fb_obj_par.Rows.Count;

                        for (l = 0; l < l_cnt_rows; ++l)
                        {
                            l_row_schema_fb_obj_par = null;
                            l_row_schema_fb_obj_par = l_schema_fb_obj_par.Rows[l];

                            l_data_type_name = string.Empty;
                            l_data_type_name = System.Convert
                                .ToString(
                                l_row_schema_fb_obj_par[cls_fb_tabellen_parameter.TABLE_TYPE.p_name]);

                            l_sql_string = string.Empty;
                            l_sql_string += l_data_type_name;

                            // Only rows whose TABLE_TYPE equals the SYSTEM_TABLE name are taken;
                            // every other row of the Tables collection is skipped.
                            if (l_sql_string == cls_fb_tabellen_typ.SYSTEM_TABLE.p_name)
                            {
                                // Tabellenname
                                l_data_type_name = string.Empty;
                                l_data_type_name = System.Convert
                                    .ToString(
                                    l_row_schema_fb_obj_par[cls_fb_tabellen_parameter.TABLE_NAME.p_name]);

                                l_sql_string_tmp = string.Empty;
                                l_sql_string_tmp += l_data_type_name;

                                l_fb_datenbank_master.p_namen_system_tabellen.Add(l_sql_string_tmp);

                                l_table_type = string.Empty;
                                // Builds a query on a quoted identifier with inner double quotes
                                // doubled, so a name ab"c becomes SELECT * FROM "ab""c"; and its
                                // exact case is kept.
                                l_table_type = cls_texte
                                    .p_f_format(
                                    "SELECT * FROM \"{0}\";" //0
                                    , l_sql_string_tmp.Replace("\"", "\"\"") //1
                                    );

                                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                                l_tabelle_system = null;
                                // Reads the whole system table through cls_fb_db_lesen and appends
                                // the result as returned, so on the normal path
                                // p_tabellen_system_tabellen stays index-aligned with
                                // p_namen_system_tabellen.
                                l_tabelle_system = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank_master, l_table_type, null);
                                l_fb_datenbank_master.p_tabellen_system_tabellen.Add(l_tabelle_system);
                            }
                        }
                        l = 0;
                        // Leaves the k loop when reading a system table raised the stop flag; the
                        // check after the loop then ends the run.
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }
                k = 0;
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                cls_loggen.p_v_meldung_loggen("Datenbank Objekte ausgelesen");
                // Ends other attachments, closes the connection and clears the builder and pool; a
                // failure there sets p_stop, so the check below skips the second delete step and
                // returncode stays false.
                pr_v_fb_datenbank_verbindung_schliessen(l_fb_datenbank_master);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                pr_v_db_datei_loeschen(l_fb_datenbank_master);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Reached only when no step raised p_stop, so true means every step ran.
                returncode = true;
            }
            exit = 0;

            // Runs on every exit from the single-pass loop, including early breaks, and hands the
            // master's connection and the schema tables referenced by the locals to cls_dispose,
            // storing whatever it returns back into the same fields.
            l_fb_datenbank_master.p_fb_connection = cls_dispose.p_f_dispose_fb_connection(l_fb_datenbank_master.p_fb_connection);
            l_schema = cls_dispose.p_f_dispose_cls_datatable(l_schema);
            l_schema_fb_obj_typ = cls_dispose.p_f_dispose_cls_datatable(l_schema_fb_obj_typ);
            l_schema_fb_obj_par = cls_dispose.p_f_dispose_cls_datatable(l_schema_fb_obj_par);
            l_fb_db_info = null;
            l_schema = null;
            l_schema_fb_obj_typ = null;
            l_schema_fb_obj_par = null;

            return returncode;
        }



        // **********************************************************************************
        // ****************************** private **************************************
        // **********************************************************************************

        private void pr_v_db_datei_loeschen(cls_fb_datenbank_master l_fb_datenbank_master)
        {
            // Deletes the database file when one exists at the builder's Database path and
            // verifies it is gone; an absent file is not an error and leaves p_stop untouched. The
            // path is checked in file mode, not folder mode.
            cls_startwerte.p_v_default();
            bool returncode = false;
            bool boo_existiert = false;

            int l_try_err = 0;

            cls_loggen.p_v_meldung_loggen(l_fb_datenbank_master.p_fb_connection_string_builder.Database);

            boo_existiert = false;
            boo_existiert = cls_dateisystem
                .p_f_datei_ordner_existiert(
                l_fb_datenbank_master.p_fb_connection_string_builder.Database //0
                , pc_enum.dateisystem_modus.datei //1
                , false //2
                );
            // The existence check itself may raise p_stop, so its result is only used when the
            // flag is clear.
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }
            if (boo_existiert == true)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Datei löschen ...");
                returncode = false;
                returncode = cls_dateisystem.p_f_datei_loeschen(l_fb_datenbank_master.p_fb_connection_string_builder.Database, false);
                ++l_try_err;
                if (returncode == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { return; }

                // Checks again after the delete: a delete that reports success while the file is
                // still present also stops the run.
                boo_existiert = false;
                boo_existiert = cls_dateisystem
                    .p_f_datei_ordner_existiert(
                    l_fb_datenbank_master.p_fb_connection_string_builder.Database //0
                    , pc_enum.dateisystem_modus.datei //1
                    , false //2
                    );
                ++l_try_err;
                if (boo_existiert == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { return; }
                cls_loggen.p_v_meldung_loggen("Datenbank Datei gelöscht");
            }
        }

        //  Verbindungsstring (nur mit Benutzernamem Passwort und Datenbankname)
        //  ohne Dialect oder sonst was. So kann die datenbank angelegt werden
        private string pr_v_fb_datenbank_anlegen_string_erstellen(cls_fb_datenbank_master l_fb_datenbank_master)
        {
            // Returns the create connection string cls_code_sql builds from the Database path
            // alone; on an empty or null result it raises p_stop and returns string.Empty, and the
            // caller reacts to the flag, not to the value.
            cls_startwerte.p_v_default();
            string returncode = null;

            int l_try_err = 0;

            cls_loggen.p_v_meldung_loggen("Datenbank anlegen ...");

            returncode = string.Empty;
            returncode = cls_code_sql
                .p_f_conn_string_db_anlegen(
                l_fb_datenbank_master.p_fb_connection_string_builder.Database //0
                );

            ++l_try_err;
            if (string.IsNullOrEmpty(returncode))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return string.Empty; }

            return returncode;
        }

        private void pr_v_fb_datenbank_anlegen_master(string l_sql_string)
        {
            // Creates the database file and reports through p_stop; an exception is logged by
            // cls_try and then, since returncode was never set to true, also raises the stop flag.
            cls_startwerte.p_v_default();
            bool returncode = false;

            int l_try_err = 0;
            int l_ret_err = 0;

            try
            {
                ++l_try_err;
                returncode = false;
                // Arguments are page size 4096, forced writes on and overwrite off.
                FirebirdSql.Data.FirebirdClient.FbConnection.CreateDatabase(l_sql_string, 4096, true, false);
                returncode = true;
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (returncode == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            cls_loggen.p_v_meldung_loggen("Datenbank angelegt");
        }

        //  Verbindung anlegen
        private void pr_v_fb_datenbank_verbindung_anlegen(cls_fb_datenbank_master l_fb_datenbank_master)
        {
            // Only checks that a create string can be built for the Database path; it opens
            // nothing and changes no state on the master.
            cls_startwerte.p_v_default();

            string sql = null;
            int l_try_err = 0;

            cls_loggen.p_v_meldung_loggen("Datenbank Verbindung anlegen ...");

            sql = string.Empty;
            sql = cls_code_sql.p_f_conn_string_db_anlegen(l_fb_datenbank_master.p_fb_connection_string_builder.Database);

            ++l_try_err;
            if (string.IsNullOrEmpty(sql))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_try_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            cls_loggen.p_v_meldung_loggen("Datenbank Verbindung angelegt");

        }

        private void pr_v_fb_datenbank_verbindung_oeffnen(cls_fb_datenbank_master l_fb_datenbank_master, ref FirebirdSql.Data.FirebirdClient.FbDatabaseInfo l_fb_db_info)
        {
            // Opens the master's connection and records the outcome in its flags and builder. Both
            // p_db_ist_geoeffnet and p_db_ist_aufgeraeumt are cleared before Open, so a failed
            // open leaves them false.
            cls_startwerte.p_v_default();
            bool returncode = false;

            int l_try_err = 0;
            int l_ret_err = 0;

            cls_loggen.p_v_meldung_loggen("Datenbank Verbindung öffnen ...");

            try
            {
                ++l_try_err;
                returncode = false;
                l_fb_datenbank_master.p_db_ist_geoeffnet = false;
                l_fb_datenbank_master.p_db_ist_aufgeraeumt = false;
                l_fb_datenbank_master.p_fb_connection.Open();
                returncode = true;

            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (returncode == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            // On a failed open this returns before FbDatabaseInfo is created, so the caller's
            // l_fb_db_info stays null.
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            if (l_fb_datenbank_master.p_fb_connection.State == System.Data.ConnectionState.Open)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet");
            }

            if (l_fb_datenbank_master.p_fb_connection.State != System.Data.ConnectionState.Open)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geöffnet");
            }

            // p_fb_db_war_geoeffnet is only ever set to true here, so it records that an open
            // succeeded at least once, while p_db_ist_geoeffnet follows the current state.
            if (l_fb_datenbank_master.p_fb_connection.State == System.Data.ConnectionState.Open)
            {
                l_fb_datenbank_master.p_fb_db_war_geoeffnet = true;
                l_fb_datenbank_master.p_db_ist_geoeffnet = true;
            }
            if (l_fb_datenbank_master.p_fb_connection.State != System.Data.ConnectionState.Open)
            {
                l_fb_datenbank_master.p_db_ist_geoeffnet = false;
            }

            l_fb_db_info = null;
            l_fb_db_info = new FirebirdSql.Data.FirebirdClient.FbDatabaseInfo(l_fb_datenbank_master.p_fb_connection);

            if (l_fb_datenbank_master.p_fb_connection != null)
            {
                if (l_fb_datenbank_master.p_fb_connection.State == System.Data.ConnectionState.Open)
                {
                    l_fb_datenbank_master.p_fb_server_version = l_fb_datenbank_master.p_fb_connection.ServerVersion;
                    // ServerVersion and PacketSize are copied only from an open connection, so the
                    // builder holds the values the live connection reports.
                    l_fb_datenbank_master.p_fb_connection_string_builder.PacketSize = l_fb_datenbank_master.p_fb_connection.PacketSize;
                }
            }

            cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet");
        }

        //  Charset auslesen
        private void pr_v_fb_datenbank_charset_auslesen(cls_fb_datenbank_master l_fb_datenbank_master)

        {
            // Reads the database default character set from the one-row RDB$DATABASE table and
            // writes it to the builder's Charset. A failed fill or a result without columns raises
            // p_stop.
            cls_startwerte.p_v_default();
            FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter = null;
            cls_datatable l_tabelle = null;
            string l_charset = null;
            string sql_string = null;

            int l_anzahl_spalten = 0;
            bool boo_ok = false;
            int l_try_err = 0;
            int l_ret_err = 0;


            cls_loggen.p_v_meldung_loggen("Charset auslesen ...");

            sql_string = string.Empty;
            sql_string = "SELECT \"RDB$CHARACTER_SET_NAME\" FROM \"RDB$DATABASE\";";

            ++l_ret_err;
            if (string.IsNullOrEmpty(sql_string))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            // einlesen

            l_tabelle = null;
            l_tabelle = new cls_datatable();

            try
            {
                ++l_try_err;
                boo_ok = false;
                adapter = null;
                adapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(sql_string, l_fb_datenbank_master.p_fb_connection);
                adapter.Fill(l_tabelle);
                boo_ok = true;
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (boo_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            // On a stop both the adapter and the table are disposed before returning; the same
            // release runs at the normal end of the method.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                adapter = cls_dispose.p_f_dispose_fb_data_adapter(adapter);
                l_tabelle = cls_dispose.p_f_dispose_cls_datatable(l_tabelle);
                return;
            }

            l_anzahl_spalten = 0;
            l_anzahl_spalten = l_tabelle.Columns.Count;

            ++l_ret_err;
            if (l_anzahl_spalten == 0)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                adapter = cls_dispose.p_f_dispose_fb_data_adapter(adapter);
                l_tabelle = cls_dispose.p_f_dispose_cls_datatable(l_tabelle);
                return;
            }

            if (l_fb_datenbank_master.p_fb_connection != null)
            {
                if (l_fb_datenbank_master.p_fb_connection.State == System.Data.ConnectionState.Open)
                {
                    if (l_tabelle != null)
                    {
                        if (l_tabelle.Columns.Count != 0)
                        {
                            l_charset = string.Empty;
                            // Row 0 is read because RDB$DATABASE has one row; the CHAR column
                            // comes back blank-padded, hence Trim, so "UTF8   " becomes "UTF8". A
                            // NULL character set converts to "" and leaves the builder's Charset
                            // unchanged.
                            l_charset = System.Convert.ToString(l_tabelle.Rows[0]["RDB$CHARACTER_SET_NAME"]);
                            l_charset = l_charset.Trim();
                            if (string.IsNullOrEmpty(l_charset) == false)
                            {
                                l_fb_datenbank_master.p_fb_connection_string_builder.Charset = l_charset;
                            }
                        }
                    }
                }
            }

            cls_loggen.p_v_meldung_loggen("Charset ausgelesen");

            adapter = cls_dispose.p_f_dispose_fb_data_adapter(adapter);
            l_tabelle = cls_dispose.p_f_dispose_cls_datatable(l_tabelle);
            adapter = null;
            l_tabelle = null;
        }

        //  Dialect auslesen
        //  Es geht "abenteuerlich" zu, aber in der FB_CONN
        //  wird die Dialect immer als 1 festgestellt,
        //  egal was man einstellt
        //  oder was bereits gesetzt ist
        //  nur in den Verbindungsstrings
        //  wird die Dialect anders festgestellt
        private void pr_v_fb_datenbank_dialect_auslesen(cls_fb_datenbank_master l_fb_datenbank_master)
        {
            // Reads the SQL dialect of the attached database from MON$DATABASE and stores it,
            // converted to Int32, as the builder's Dialect; a fill failure or an empty column set
            // raises p_stop and returns.
            cls_startwerte.p_v_default();

            FirebirdSql.Data.FirebirdClient.FbDataAdapter adapter = null;
            cls_datatable l_tabelle = null;
            string sql_string = null;
            int l_anzahl_spalten = 0;

            int l_try_err = 0;
            bool boo_ok = false;
            int l_ret_err = 0;

            cls_loggen.p_v_meldung_loggen("Dialect auslesen ...");

            sql_string = string.Empty;
            sql_string = "SELECT \"MON$SQL_DIALECT\" FROM \"MON$DATABASE\";";

            ++l_ret_err;
            if (string.IsNullOrEmpty(sql_string))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }


            l_tabelle = null;
            l_tabelle = new cls_datatable();

            try
            {
                ++l_try_err;
                boo_ok = false;

                adapter = null;
                adapter = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(sql_string, l_fb_datenbank_master.p_fb_connection);
                // das Datatable fest angeben
                adapter.Fill(l_tabelle);
                boo_ok = true;
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (boo_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            l_anzahl_spalten = 0;
            l_anzahl_spalten = l_tabelle.Columns.Count;

            ++l_ret_err;
            if (l_anzahl_spalten == 0)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            if (l_fb_datenbank_master.p_fb_connection != null)
            {
                if (l_fb_datenbank_master.p_fb_connection.State == System.Data.ConnectionState.Open)
                {
                    if (l_tabelle != null)
                    {
                        if (l_tabelle.Columns.Count != 0)
                        {
                            // The value from row 0 is converted by cls_konvertierung; if p_stop is
                            // set afterwards the method returns before logging success.
                            l_fb_datenbank_master.p_fb_connection_string_builder.Dialect = cls_konvertierung.p_f_object_als_int32_convert(l_tabelle.Rows[0]["MON$SQL_DIALECT"]);
                            if (cls_statics.p_eigenschaften.p_stop == true) { return; }
                        }
                    }
                }
            }
            cls_loggen.p_v_meldung_loggen("Dialect ausgelesen");

            adapter = cls_dispose.p_f_dispose_fb_data_adapter(adapter);
            l_tabelle = cls_dispose.p_f_dispose_cls_datatable(l_tabelle);
            adapter = null;
            l_tabelle = null;
        }

        // Verbindung schliessen
        private void pr_v_fb_datenbank_verbindung_schliessen(cls_fb_datenbank_master l_fb_datenbank_master)
        {
            // Ends every other attachment to the database, then closes the connection, clears the
            // builder and the connection pool, and updates the master's state flags. Once the
            // statement has run, failures no longer end the method, so close, builder clear and
            // pool clear are each tried even after p_stop is set.
            cls_startwerte.p_v_default();
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = null;
            FirebirdSql.Data.FirebirdClient.FbTransaction t = null;
            string sql = null;
            bool boo = false;
            bool boo_ok = false;
            int l_try_err = 0;
            int l_ret_err = 0;

            cls_loggen.p_v_meldung_loggen("Datenbank Verbindung schliessen ...");

            sql = string.Empty;
            // Deleting a row from MON$ATTACHMENTS makes the Firebird server end that attachment;
            // excluding CURRENT_CONNECTION keeps this connection alive for the rest of the method.
            sql = "DELETE FROM \"MON$ATTACHMENTS\" WHERE \"MON$ATTACHMENT_ID\" <> CURRENT_CONNECTION;";

            ++l_ret_err;
            if (string.IsNullOrEmpty(sql))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            // For a dialect-1 database the statement is passed through
            // cls_texte.p_f_sql_string_dialect_1 before it runs; the dialect comes from the
            // earlier dialect step.
            if (l_fb_datenbank_master.p_fb_connection_string_builder.Dialect == 1)
            {
                sql = cls_texte.p_f_sql_string_dialect_1(sql);
            }

            if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true)
            {
                l_fb_datenbank_master.p_liste_sql_strings.p_v_add(sql);
            }

            try
            {
                ++l_try_err;
                boo_ok = false;
                t = null;
                t = l_fb_datenbank_master.p_fb_connection.BeginTransaction();
                boo_ok = true;
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (boo_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            // A failed BeginTransaction returns here with the connection still open; the caller
            // then breaks out and disposes the connection.
            if (cls_statics.p_eigenschaften.p_stop == true) { return; }

            cmd = null;
            cmd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            cmd.Connection = l_fb_datenbank_master.p_fb_connection;
            // The command joins t when there is one; it runs on this connection either way.
            if (t != null)
            {
                cmd.Transaction = t;
            }
            cmd.CommandText = sql;
            if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben == true)
            {
                l_fb_datenbank_master.p_liste_sql_strings.p_v_add(sql);
            }
            // in das Hauptfenster schreiben
            cls_code_sql.p_v_sql_string_anzeigen(l_fb_datenbank_master, cmd.CommandText);

            boo = false;
            // Runs the delete through cls_fb_db_schreiben, which receives cmd by ref.
            boo = cls_fb_db_schreiben.p_f_fb_execute_non_query(l_fb_datenbank_master, ref cmd, false);

            ++l_ret_err;
            if (boo == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }
            cls_loggen.p_v_meldung_loggen("Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll");
            // p_stop stays set here and the caller still breaks after this method returns; this
            // branch only lets execution go on to the close below.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
            }

            try
            {
                ++l_try_err;
                boo_ok = false;
                // Close is attempted even if the delete failed; the logged outcome comes from the
                // connection State, not from boo_ok.
                l_fb_datenbank_master.p_fb_connection.Close();
                boo_ok = true;
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (boo_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }


            if (l_fb_datenbank_master.p_fb_connection.State == System.Data.ConnectionState.Closed)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geschlossen");
            }
            if (l_fb_datenbank_master.p_fb_connection.State != System.Data.ConnectionState.Closed)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geschlossen");
            }

            // die offen gebliebenen Verbindungsstrings werden nicht mehr gebraucht
            cls_loggen.p_v_meldung_loggen("Datenbank Verbindung aufräumen ...");

            try
            {
                ++l_try_err;
                boo_ok = false;
                // DbConnectionStringBuilder.Clear removes every key, including the Database path
                // and the Charset and Dialect read earlier, so any later code reading this builder
                // in the run sees it cleared.
                l_fb_datenbank_master.p_fb_connection_string_builder.Clear();
                boo_ok = true;
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (boo_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }

            try
            {
                ++l_try_err;
                boo_ok = false;
                // ClearPool drops pooled connections that share this connection's connection
                // string.
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearPool(l_fb_datenbank_master.p_fb_connection);
                boo_ok = true;
            }
            catch (System.Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, this + " - " + l_try_err);
            }
            ++l_ret_err;
            if (boo_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_ret_err);
            }


            // p_db_ist_aufgeraeumt is set whatever happened above, while p_db_ist_geoeffnet is
            // derived from the connection's actual State.
            l_fb_datenbank_master.p_db_ist_aufgeraeumt = true;
            if (l_fb_datenbank_master.p_fb_connection.State == System.Data.ConnectionState.Closed)
            {
                l_fb_datenbank_master.p_db_ist_geoeffnet = false;
            }
            if (l_fb_datenbank_master.p_fb_connection.State != System.Data.ConnectionState.Closed)
            {
                l_fb_datenbank_master.p_db_ist_geoeffnet = true;
            }

            cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist aufgeräumt");

            // The transaction is rolled back and a warning shown only when its isolation level is
            // not ReadCommitted; otherwise it is just disposed below together with the command.
            if (t != null)
            {
                if (t.IsolationLevel != System.Data.IsolationLevel.ReadCommitted)
                {
                    t.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback).", true, null);
                }
            }
            cmd = cls_dispose.p_f_dispose_fb_command(cmd);
            t = cls_dispose.p_f_dispose_fb_transaction(t);

            cmd = null;
            t = null;
        }

    }
}
