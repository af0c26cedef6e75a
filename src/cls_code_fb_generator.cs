/*
 * Reads, creates, inspects, resets and drops Firebird generators (sequences) by building SQL
 * against the RDB$GENERATORS and RDB$DEPENDENCIES system tables and passing it to the
 * cls_fb_db_lesen and cls_fb_db_schreiben helpers. Each of the larger static methods has the same
 * shape: a one-pass loop checks the inputs, a second one-pass loop does the work, and every
 * failure goes through cls_stop.p_f_err, whose result is stored in the shared flag
 * cls_statics.p_eigenschaften.p_stop and tested after each step. Generator lists come either from
 * the names that triggers reference or from a full read cached on the database object. The info
 * and set actions first confirm the generator exists and read its current value through
 * p_f_aktueller_generator_wert. Names pass through p_f_sql_literal or p_f_sql_bezeichner before
 * they are placed in SQL.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using FirebirdSql.Data.FirebirdClient;



namespace ns_gartaria
{
    /// <summary>
    /// All members that do work are static; state shared between calls lives in
    /// cls_statics.p_eigenschaften and in the database object's generator list, not in this class.
    /// </summary>
    internal class cls_code_fb_generator
    {
        #region allgemeine funktionen


        // Fertig.

        internal static cls_liste_fb_generatoren p_f_fb_generatoren_auslesen(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_liste_fb_triggers l_fb_triggers)
        {
            // Builds a list of generators from the generator names that the given triggers
            // reference. For each trigger with a non-empty p_fb_generator_name it looks the name
            // up in RDB$GENERATORS and wraps each matching row in an initialised cls_fb_generator.
            // It returns null when an input check, a lookup or an initialisation sets the stop
            // flag; otherwise it returns the list, which is empty if no trigger names an existing
            // generator. There is no de-duplication, so two triggers naming the same generator
            // give two entries.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_tabelle_basis l_fb_tabelle_basis".
            // "cls_liste_fb_triggers l_fb_triggers".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "cls_liste_fb_generatoren".
            //

            //
            // Ergebnis dieser Funktion.
            //
            cls_liste_fb_generatoren erg = null;

            //
            // Variablendefinition.
            //
            cls_liste_fb_generatoren liste_fb_generatoren = null;
            cls_fb_generator cls_fb_generator = null;
            cls_fb_trigger cls_fb_trigger = null;

            cls_datatable dt_fb_generatoren = null;

            System.Data.DataRow dr_fb_generator = null;

            string db_generator_name = null;
            string fb_generator_name = null;
            string sql_pruefung = null;

            // Holds two different counts in turn: first the trigger count, then the row count of
            // each lookup.
            int trigger_anzahl = 0;
            bool erfolg = false;

            cls_liste_fb_generatoren rueckgabe = null;

            int l_index_generator = 0;
            // Running check counter: it is raised before each check and its text is passed to
            // cls_stop.p_f_err, so a report tells which check failed. Here the table check reports
            // 1 and the trigger check 2. If the first trigger's lookup returns one row, that
            // lookup reports 3, its initialisation 4, and the next trigger's lookup 5.
            int l_z_zaehler = 0;
            int l_index_trigger = 0;
            int l_anzahl_trigger = 0;
            int anzahl_array_elemente = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            // Jump distributor: sv1 stays 1 while all is well; sv2 and sv3 drive one-pass loops
            // that are entered only while they equal sv1.
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = null;
            sv1 = 1;
            sv2 = 1;

            // The body runs exactly once, because sv2 starts equal to sv1 and is 2 after the first
            // pass. This lets break serve as an early exit from the input checks.
            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_tabelle_basis == null)
                {
                    // The value returned by cls_stop.p_f_err is stored in the shared stop flag;
                    // the test right after decides from that flag whether to leave, not from the
                    // null test itself.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_triggers == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            // If the stop flag is set at this point, sv1 becomes 0. The main loop below is then
            // skipped and the preset null is returned.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            // Main one-pass loop; it runs only while sv1 is still 1, and any break leaves it with
            // rueckgabe unchanged.
            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                trigger_anzahl = 0;
                trigger_anzahl = l_fb_triggers.Count;

                liste_fb_generatoren = null;
                // A fresh list per call; it becomes the result only after every trigger has been
                // handled without a stop.
                liste_fb_generatoren = new cls_liste_fb_generatoren();

                l_anzahl_trigger = 0;
                l_anzahl_trigger = l_fb_triggers.Count;

                for (l_index_trigger = 0; l_index_trigger < l_anzahl_trigger; l_index_trigger = unchecked(l_index_trigger + 1))
                {
                    cls_fb_trigger = null;
                    cls_fb_trigger = l_fb_triggers[l_index_trigger];

                    fb_generator_name = string.Empty;
                    fb_generator_name = cls_fb_trigger.p_fb_generator_name;

                    // Triggers that use no generator are skipped without an error.
                    if (string.IsNullOrEmpty(fb_generator_name))
                    {
                        continue;
                    }

                    sql_pruefung = string.Empty;
                    // Single quotes in the name are doubled for the string literal, so O'X is
                    // written as O''X and the quote cannot end the literal early.
                    sql_pruefung = cls_texte.p_f_format("SELECT * FROM \"RDB$GENERATORS\" WHERE \"RDB$GENERATOR_NAME\" = '{0}';", p_f_sql_literal(fb_generator_name));
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // The table from the previous trigger is disposed before it is replaced; the
                    // last one is disposed after the main loop.
                    dt_fb_generatoren = cls_dispose.p_f_dispose_cls_datatable(dt_fb_generatoren);
                    dt_fb_generatoren = null;
                    // The lookup runs without a transaction (null) on the database of the given
                    // table object.
                    dt_fb_generatoren = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, sql_pruefung, null);

                    // Datenbankabfrage.
                    l_z_zaehler = unchecked(l_z_zaehler + 1);
                    // A null table means the read failed; the error report carries the counter
                    // value reached so far.
                    if (dt_fb_generatoren == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    trigger_anzahl = 0;
                    trigger_anzahl = dt_fb_generatoren.Rows.Count;
                    // No row means the name is not a generator in this database, so the trigger is
                    // skipped quietly.
                    if (trigger_anzahl == 0)
                    {
                        continue;
                    }

                    anzahl_array_elemente = 0;
                    anzahl_array_elemente = dt_fb_generatoren.Rows.Count;

                    // An exact-name match normally gives at most one row, but every returned row
                    // is turned into a generator.
                    for (l_index_generator = 0; l_index_generator < anzahl_array_elemente; l_index_generator = unchecked(l_index_generator + 1))
                    {
                        dr_fb_generator = null;
                        dr_fb_generator = dt_fb_generatoren.Rows[l_index_generator];

                        db_generator_name = string.Empty;
                        // Generator names can come back padded with trailing blanks, so the value
                        // is trimmed before it is used to initialise the object.
                        db_generator_name = System.Convert.ToString(dr_fb_generator["RDB$GENERATOR_NAME"]);
                        db_generator_name = db_generator_name.Trim();

                        cls_fb_generator = null;
                        cls_fb_generator = new cls_fb_generator();

                        erfolg = false;
                        // Initialisation uses the trimmed name and the table's database; a false
                        // result stops the whole method.
                        erfolg = cls_fb_generator.p_f_initialisieren(l_fb_tabelle_basis.p_fb_datenbank, db_generator_name);

                        // Initialisieren.
                        l_z_zaehler = unchecked(l_z_zaehler + 1);
                        if (erfolg == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        liste_fb_generatoren.Add(cls_fb_generator);
                    }
                    l_index_generator = 0;
                    // A stop inside the row loop only leaves that loop, so the flag is tested here
                    // to leave the trigger loop, and again after it to leave the main loop.
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                }
                l_index_trigger = 0;
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Ausgangsparameter setzen.
                rueckgabe = liste_fb_generatoren;
            }

            sv3 = 0;

            // Reached on every path, including after a stop, so the last lookup table is always
            // passed to the dispose helper.
            dt_fb_generatoren = cls_dispose.p_f_dispose_cls_datatable(dt_fb_generatoren);

            liste_fb_generatoren = null;
            cls_fb_generator = null;
            dt_fb_generatoren = null;

            // rueckgabe is still null unless the main loop ran to its end.
            erg = rueckgabe;
            return erg;
        }


        // Fertig.

        internal static bool p_f_fb_generatoren_einlesen(cls_fb_datenbank l_fb_datenbank, FbTransaction l_fb_transaction, bool l_einlesen_erzwingen)
        {
            // Fills the database object's p_fb_generatoren list from all rows of RDB$GENERATORS,
            // read inside the given transaction, and returns true on success. The list works as a
            // cache. If it already holds entries and l_einlesen_erzwingen is false, nothing is
            // read and true is returned at once; with l_einlesen_erzwingen true the list is
            // cleared and read again.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_datenbank l_fb_datenbank".
            // "FbTransaction l_fb_transaction".
            // "Boolean l_einlesen_erzwingen".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "Boolean".
            //

            //
            // Ergebnis dieser Funktion.
            //
            bool erg = false;

            //
            // Variablendefinition.
            //
            cls_fb_generator cls_fb_generator = null;

            cls_datatable dt_fb_generatoren = null;

            System.Data.DataRow dr_fb_generator = null;

            string[] arr_fb_generator = null;
            string l_fb_sql = null;
            string fb_generator_name = null;
            string fb_tabellen_name = null;
            string fb_spalte_name = null;
            string fb_automatisch_statement = null;

            bool erfolg = false;
            bool rueckgabe = false;

            int l_anzahl = 0;
            // Check counter as in p_f_fb_generatoren_auslesen: the database check reports 1, the
            // transaction check 2, the read 3, and the initialisation of the n-th row 3 + n.
            int l_z_zaehler = 0;
            int l_index_zeile = 0;
            int l_anzahl_zeilen = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = false;
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_transaction == null)
                {
                    // This null-transaction check passes false as the first argument to
                    // cls_stop.p_f_err, unlike the other checks here; the read below receives the
                    // transaction as it is.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                // Clearing must come before the count test below; otherwise a filled list would
                // make the method return without reading.
                if (l_einlesen_erzwingen == true)
                {
                    l_fb_datenbank.p_fb_generatoren.Clear();
                }

                l_anzahl = 0;
                l_anzahl = l_fb_datenbank.p_fb_generatoren.Count;

                // Already loaded: true is returned without a query, so changes made in the
                // database since then are not seen until a forced read.
                if (l_anzahl != 0)
                {
                    rueckgabe = true;
                    break;
                }

                l_fb_sql = string.Empty;
                l_fb_sql = "SELECT * FROM \"RDB$GENERATORS\";";

                dt_fb_generatoren = null;
                // Unlike the lookups elsewhere in this class, this read runs inside
                // l_fb_transaction. The query has no filter, so every row of RDB$GENERATORS is
                // read.
                dt_fb_generatoren = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_datenbank, l_fb_transaction, l_fb_sql, null);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (dt_fb_generatoren == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl = 0;
                l_anzahl = dt_fb_generatoren.Rows.Count;

                l_anzahl_zeilen = 0;
                l_anzahl_zeilen = dt_fb_generatoren.Rows.Count;

                for (l_index_zeile = 0; l_index_zeile < l_anzahl_zeilen; l_index_zeile = unchecked(l_index_zeile + 1))
                {
                    dr_fb_generator = null;
                    dr_fb_generator = dt_fb_generatoren.Rows[l_index_zeile];

                    fb_generator_name = string.Empty;
                    // Trimmed for the same reason as in p_f_fb_generatoren_auslesen: the name
                    // column may be padded with blanks.
                    fb_generator_name = System.Convert.ToString(dr_fb_generator["RDB$GENERATOR_NAME"]);
                    fb_generator_name = fb_generator_name.Trim();

                    cls_fb_generator = null;
                    cls_fb_generator = new cls_fb_generator();

                    erfolg = false;
                    erfolg = cls_fb_generator.p_f_initialisieren(l_fb_datenbank, fb_generator_name);

                    // Initialisieren.
                    l_z_zaehler = unchecked(l_z_zaehler + 1);
                    if (erfolg == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    arr_fb_generator = null;
                    // Derives table and column from the name by splitting on '_'. KUNDE_ID_GEN
                    // gives 3 parts, so the table name is KUNDE and the column name is ID. Names
                    // with any other number of parts, such as GEN1 (1 part) or ART_NR_ID_GEN (4
                    // parts), are added without these two properties being set here.
                    arr_fb_generator = fb_generator_name.Split('_');

                    l_anzahl = 0;
                    l_anzahl = arr_fb_generator.Length;
                    if (l_anzahl == 3)
                    {
                        fb_tabellen_name = string.Empty;
                        fb_tabellen_name = arr_fb_generator[0];

                        fb_spalte_name = string.Empty;
                        fb_spalte_name = arr_fb_generator[1];
                        cls_fb_generator.p_fb_tabellen_name = fb_tabellen_name;

                        fb_automatisch_statement = string.Empty;
                        // The third part is kept only in this local variable.
                        fb_automatisch_statement = arr_fb_generator[2];
                        cls_fb_generator.p_fb_spalte_name = fb_spalte_name;
                    }

                    // Every initialised generator is added, whether or not its name split into
                    // three parts.
                    l_fb_datenbank.p_fb_generatoren.Add(cls_fb_generator);
                }
                l_index_zeile = 0;
                // If an initialisation failed, the generators added before it remain in
                // p_fb_generatoren and the method returns false.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Ausgangsparameter setzen.
                rueckgabe = true;
            }

            sv3 = 0;

            dt_fb_generatoren = cls_dispose.p_f_dispose_cls_datatable(dt_fb_generatoren);

            cls_fb_generator = null;
            dt_fb_generatoren = null;
            arr_fb_generator = null;

            erg = rueckgabe;
            return erg;
        }


        // Fertig.

        internal static string p_f_generator_aus_trigger(string l_trigger_source)
        {
            // Extracts the name of the first generator used in a trigger's source text by locating
            // GEN_ID and cutting out its first argument. The text is upper-cased and trimmed
            // first, so the search ignores case and the returned name is in upper case. An empty
            // string is returned when GEN_ID, a comma or a closing parenthesis is missing; a null
            // or empty source is reported as an error and also yields an empty string.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "String l_trigger_source".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "String".
            //

            //
            // Ergebnis dieser Funktion.
            //
            string erg = null;

            //
            // Variablendefinition.
            //
            string l_trigger_source_modifiziert = null;
            string dummy = null;
            string generator_name = null;

            int pos_1 = 0;
            int pos_2 = 0;
            int pos_3 = 0;

            string rueckgabe = null;

            int l_z_zaehler = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = string.Empty;
            // rueckgabe starts as an empty string, so every early exit returns empty rather than
            // null.
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                // Null and empty sources are errors. A source made only of blanks passes this
                // check, trims to nothing below, finds no GEN_ID and returns an empty string.
                if (string.IsNullOrEmpty(l_trigger_source) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                l_trigger_source_modifiziert = string.Empty;
                l_trigger_source_modifiziert = l_trigger_source.ToUpper();
                l_trigger_source_modifiziert = l_trigger_source_modifiziert.Trim();

                pos_1 = 0;
                // Only the first occurrence is used; later GEN_ID calls in the same source are
                // ignored.
                pos_1 = l_trigger_source_modifiziert.IndexOf("GEN_ID");
                if (pos_1 < 0)
                {
                    break;
                }

                // Skips the six letters of GEN_ID plus one more character, taken to be the opening
                // parenthesis, so the remainder starts at the first argument. Example: in NEW.ID =
                // GEN_ID(GEN_KUNDE, 1); GEN_ID is at index 9, so the cut starts at 16 and leaves
                // GEN_KUNDE, 1);.
                pos_1 = unchecked(pos_1 + 7);
                l_trigger_source_modifiziert = l_trigger_source_modifiziert.Substring(pos_1);

                pos_2 = 0;
                // Both the first comma and the first closing parenthesis are searched in the
                // remainder; the name ends at whichever comes first.
                pos_2 = l_trigger_source_modifiziert.IndexOf(",");
                if (pos_2 < 0)
                {
                    break;
                }

                pos_3 = 0;
                pos_3 = l_trigger_source_modifiziert.IndexOf(")");
                if (pos_3 < 0)
                {
                    break;
                }

                dummy = string.Empty;
                // pos_2 and pos_3 point at different characters, so they are never equal and
                // exactly one branch applies. In the example the comma is at 9 and the parenthesis
                // at 12, so the first 9 characters, GEN_KUNDE, are taken. Blanks before the
                // delimiter stay in the result, since the piece is not trimmed.
                if (pos_2 > pos_3)
                {
                    dummy = l_trigger_source_modifiziert.Substring(0, pos_3);
                }
                if (pos_2 < pos_3)
                {
                    dummy = l_trigger_source_modifiziert.Substring(0, pos_2);
                }

                generator_name = dummy;

                // Ausgangsparameter setzen.
                rueckgabe = generator_name;
            }

            sv3 = 0;

            erg = rueckgabe;
            return erg;
        }


        // Fertig.

        internal static bool p_f_fb_generator_anlegen(cls_fb_datenbank l_fb_datenbank, FbTransaction l_fb_transaction, string l_fb_generator_name)
        {
            // Creates a sequence with the given name by executing CREATE SEQUENCE, inside
            // l_fb_transaction when one is given, and returns true when the statement succeeded.
            // Nothing is added to the database object's generator list here.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_datenbank l_fb_datenbank".
            // "FbTransaction l_fb_transaction".
            // "String l_fb_generator_name".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "Boolean".
            //

            //
            // Ergebnis dieser Funktion.
            //
            bool erg = false;

            //
            // Variablendefinition.
            //
            string fb_ausfuehren_sql = null;
            bool rueckgabe_fb_sql_string_ausfuehren = false;
            bool rueckgabe = false;

            int l_z_zaehler = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = false;
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_transaction == null)
                {
                    // The transaction check passes false as the first argument to
                    // cls_stop.p_f_err, unlike the name check below; the branch on a null
                    // transaction further down covers the case where this check does not stop the
                    // method.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (string.IsNullOrEmpty(l_fb_generator_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                fb_ausfuehren_sql = string.Empty;
                // The name is written as a quoted identifier with inner double quotes doubled, so
                // A"B becomes "A""B". Quoting keeps the exact case, so gen_x and GEN_X name
                // different sequences.
                fb_ausfuehren_sql = cls_texte.p_f_format("CREATE SEQUENCE \"{0}\";", p_f_sql_bezeichner(l_fb_generator_name));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                rueckgabe_fb_sql_string_ausfuehren = false;

                // Without a transaction the four-argument overload is used with false and false;
                // with one, the statement is run through the transaction overload.
                if (l_fb_transaction == null)
                {
                    rueckgabe_fb_sql_string_ausfuehren = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_datenbank, fb_ausfuehren_sql, false, false);
                }
                else
                {
                    rueckgabe_fb_sql_string_ausfuehren = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_datenbank, l_fb_transaction, fb_ausfuehren_sql);
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (rueckgabe_fb_sql_string_ausfuehren == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Ausgangsparameter setzen.
                rueckgabe = true;
            }

            sv3 = 0;

            erg = rueckgabe;
            return erg;
        }


        /// <summary>
        /// Prepares text for a single-quoted SQL string literal by doubling each single quote; null
        /// becomes the empty string. Example: D'ARC becomes D''ARC, and the caller adds the
        /// surrounding quotes.
        /// </summary>
        private static string p_f_sql_literal(string l_text)
        {
            return (l_text ?? string.Empty).Replace("'", "''");
        }


        /// <summary>
        /// Prepares text for a double-quoted SQL identifier by doubling each double quote; null
        /// becomes the empty string. The caller supplies the surrounding quotes.
        /// </summary>
        private static string p_f_sql_bezeichner(string l_text)
        {
            return (l_text ?? string.Empty).Replace("\"", "\"\"");
        }


        /// <summary>
        /// The instance constructor does nothing; every method that does work is static.
        /// </summary>
        public cls_code_fb_generator()
        {
        }
        #endregion allgemeine funktionen


        #region aufrufparameter dieser Klasse: Generatoren

        #region information


        // Fertig.

        internal static bool p_f_fb_generator_info(cls_fb_generator l_fb_generator)
        {
            // Shows the current value of a generator in an information box. It first confirms
            // through p_f_dt_alle_generatoren_mit_namen that exactly one row in RDB$GENERATORS has
            // the generator's name; with zero or several rows it returns false without a message
            // or a stop. The value comes from p_f_aktueller_generator_wert, where -1 means it
            // could not be read.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_generator l_fb_generator".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "Boolean".
            //

            //
            // Ergebnis dieser Funktion.
            //
            bool erg = false;

            //
            // Variablendefinition.
            //
            cls_datatable dt_fb_generator = null;

            string interne_meldung = null;

            int rueckgabe_fb_generator_info = 0;

            long aktueller_generator_wert = 0;
            bool rueckgabe = false;

            int l_z_zaehler = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = false;
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                dt_fb_generator = null;
                dt_fb_generator = p_f_dt_alle_generatoren_mit_namen(l_fb_generator);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (dt_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                rueckgabe_fb_generator_info = 0;
                rueckgabe_fb_generator_info = dt_fb_generator.Rows.Count;

                // Not exactly one row ends the method quietly: no error is reported and false is
                // returned.
                if (rueckgabe_fb_generator_info != 1)
                {
                    break;
                }

                aktueller_generator_wert = 0;
                aktueller_generator_wert = p_f_aktueller_generator_wert(l_fb_generator);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                // A generator whose current value really is -1 is handled the same way, since -1
                // also serves as the failure marker.
                if (aktueller_generator_wert == -1)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                interne_meldung = string.Empty;
                interne_meldung = interne_meldung + "Der aktuelle Wert des Generators";
                interne_meldung = interne_meldung + System.Environment.NewLine;
                interne_meldung = interne_meldung + string.Format("\"{0}\" : ", l_fb_generator.p_name);
                // This text is reached only when the error call above left the stop flag clear
                // while the value is still -1.
                if (aktueller_generator_wert == -1)
                {
                    interne_meldung = interne_meldung + "Konnte nicht ermittelt werden.";
                }
                else
                {
                    interne_meldung = interne_meldung + aktueller_generator_wert;
                }

                cls_msgbox.p_f_frm_msgbox_information_ok(interne_meldung, true, null, false);

                // Ausgangsparameter setzen.
                rueckgabe = true;
            }

            sv3 = 0;

            // The table returned by p_f_dt_alle_generatoren_mit_namen belongs to this method,
            // which hands it to the dispose helper on every path.
            dt_fb_generator = cls_dispose.p_f_dispose_cls_datatable(dt_fb_generator);

            dt_fb_generator = null;

            erg = rueckgabe;
            return erg;
        }


        // Fertig.

        internal static bool p_f_fb_generator_setzen(cls_fb_generator l_fb_generator)
        {
            // Lets the user enter a new value for a generator and applies it with ALTER SEQUENCE
            // ... RESTART WITH. It runs the same existence check and current-value read as
            // p_f_fb_generator_info, then prefills the input dialog with that value. Cancel sets
            // cls_statics.p_eigenschaften.p_abbruch and returns false. Input that is not a whole
            // number in the long range returns false without a message, and a failing statement is
            // reported through the stop flag.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_generator l_fb_generator".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "Boolean".
            //

            //
            // Ergebnis dieser Funktion.
            //
            bool erg = false;

            //
            // Variablendefinition.
            //
            frm_anfrage frm_anfrage = null;

            cls_datatable dt_fb_generator = null;

            string sql_generator = null;

            int rueckgabe_fb_generator_info = 0;

            long aktueller_generator_wert = 0;

            bool erfolg_formular = false;
            bool erfolg_statement = false;
            bool rueckgabe = false;
            bool test_setzen_zulaessig = false;

            int l_z_zaehler = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = false;
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                dt_fb_generator = null;
                dt_fb_generator = p_f_dt_alle_generatoren_mit_namen(l_fb_generator);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (dt_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                rueckgabe_fb_generator_info = 0;
                rueckgabe_fb_generator_info = dt_fb_generator.Rows.Count;

                if (rueckgabe_fb_generator_info != 1)
                {
                    break;
                }

                aktueller_generator_wert = 0;
                aktueller_generator_wert = p_f_aktueller_generator_wert(l_fb_generator);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (aktueller_generator_wert == -1)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                frm_anfrage = null;
                frm_anfrage = new frm_anfrage();

                erfolg_formular = false;
                // The dialog is initialised with the database and its p_fb_namen_max_laenge before
                // any of its properties are set; a false result stops the method.
                erfolg_formular = frm_anfrage.p_f_initialisieren(l_fb_generator.p_fb_datenbank, l_fb_generator.p_fb_datenbank.p_fb_namen_max_laenge);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (erfolg_formular == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                frm_anfrage.p_aktives_element = pc_enum.button_modus.eingabe;
                frm_anfrage.p_controlbox_anzeigen = false;
                // The input field is prefilled with the current value as text, so 41 becomes "41",
                // and is shown selected.
                frm_anfrage.p_eingabe = System.Convert.ToString(aktueller_generator_wert);
                frm_anfrage.p_eingabe_anzeigen = true;
                frm_anfrage.p_eingabe_selektieren = true;
                frm_anfrage.p_enter_ist_ok = false;
                frm_anfrage.p_frm_weisser_hintergrund = false;
                frm_anfrage.p_icon_anzeigen = false;
                frm_anfrage.p_info_button_anzeigen = false;
                frm_anfrage.p_lbl_meldung_weisser_hintergrund = true;
                frm_anfrage.p_meldung = string.Format("Generator \"{0}\" \r\nStartwert für den nächsten neuen Datensatz: ", l_fb_generator.p_name);
                frm_anfrage.p_position_berechnen = false;
                frm_anfrage.p_std_buttons = pc_enum.button_modus.ok_abbrechen;
                frm_anfrage.p_symbol_anzeigen = false;
                frm_anfrage.p_symbol_bitmap = null;
                frm_anfrage.p_symbol_icon = null;
                frm_anfrage.p_frm_titel = "GartaRia - Generatorwert setzen";
                frm_anfrage.p_true_type_font = true;
                frm_anfrage.p_autosize = true;
                frm_anfrage.StartPosition = FormStartPosition.CenterParent;

                // p_abbruch is cleared right before the dialog so that afterwards it reflects only
                // this dialog: it is true after any result other than OK.
                cls_statics.p_eigenschaften.p_abbruch = false;
                frm_anfrage.ShowDialog();
                if (frm_anfrage.DialogResult != System.Windows.Forms.DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    sv1 = 0;
                    break;
                }

                aktueller_generator_wert = 0;

                test_setzen_zulaessig = false;
                // TryParse accepts an optional sign, so a negative value passes. Text such as 1.5,
                // an empty field or a number beyond the long range fails, and the method returns
                // false without a message.
                test_setzen_zulaessig = long.TryParse(frm_anfrage.p_eingabe, out aktueller_generator_wert);
                if (test_setzen_zulaessig == false)
                {
                    break;
                }

                sql_generator = string.Empty;
                // The parsed long, not the raw input text, goes into the statement; the generator
                // name is quoted as an identifier.
                sql_generator = cls_texte.p_f_format("ALTER SEQUENCE \"{0}\" RESTART WITH {1};", p_f_sql_bezeichner(l_fb_generator.p_name), aktueller_generator_wert);

                erfolg_statement = false;
                // Runs without a transaction through the four-argument overload.
                erfolg_statement = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_generator.p_fb_datenbank, sql_generator, false, false);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (erfolg_statement == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Ausgangsparameter setzen.
                rueckgabe = true;
            }

            sv3 = 0;

            dt_fb_generator = cls_dispose.p_f_dispose_cls_datatable(dt_fb_generator);

            // The dialog is disposed here whenever one was created, whether it was confirmed,
            // cancelled or left after a failed initialisation.
            if (frm_anfrage != null)
            {
                frm_anfrage.Dispose();
            }
            frm_anfrage = null;
            dt_fb_generator = null;

            erg = rueckgabe;
            return erg;
        }


        // Fertig.

        internal static bool p_f_fb_generator_loeschen(cls_fb_generator l_fb_generator)
        {
            // Drops a generator when no database object depends on it. It looks the name up as
            // RDB$DEPENDED_ON_NAME in RDB$DEPENDENCIES and, if any row is found, shows a warning
            // and returns false. Otherwise it runs DROP SEQUENCE and then passes the generator to
            // cls_code.p_f_fb_objekt_loeschen with the type cls_fb_db_objekte.Generator. It
            // returns true only when both steps succeed.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_generator l_fb_generator".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "Boolean".
            //

            //
            // Ergebnis dieser Funktion.
            //
            bool erg = false;

            //
            // Variablendefinition.
            //
            cls_datatable dt_fb_abhaengigkeiten = null;

            StringBuilder interner_text = null;

            string sql_abhaengig = null;
            string sql_ausfuehren = null;

            int l_anzahl_abhaengigkeiten = 0;
            bool rueckgabe_fb_objekt_metadata_loeschen = false;
            bool rueckgabe = false;

            int l_z_zaehler = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = false;
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                sql_abhaengig = string.Empty;
                // Only the dependent names are fetched, since only their count is used; the name
                // is placed as a string literal with single quotes doubled.
                sql_abhaengig = cls_texte.p_f_format("SELECT \"RDB$DEPENDENT_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}';", p_f_sql_literal(l_fb_generator.p_name));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_fb_abhaengigkeiten = null;
                dt_fb_abhaengigkeiten = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_generator.p_fb_datenbank, null, sql_abhaengig, null);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (dt_fb_abhaengigkeiten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl_abhaengigkeiten = 0;
                l_anzahl_abhaengigkeiten = dt_fb_abhaengigkeiten.Rows.Count;

                // Any dependency blocks the drop: the user gets a warning, no stop is raised and
                // false is returned.
                if (l_anzahl_abhaengigkeiten > 0)
                {
                    interner_text = null;
                    interner_text = new StringBuilder();
                    interner_text.Append("Es bestehen noch Abhängigkeiten.");
                    interner_text.Append(System.Environment.NewLine);
                    // The format call joins fixed words into Der Generator kann nicht gelöscht
                    // werden., without the generator's own name.
                    interner_text.Append(string.Format("{0} {1} kann nicht gelöscht werden.", "Der", "Generator"));
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(interner_text.ToString(), true, null);
                }
                if (l_anzahl_abhaengigkeiten > 0)
                {
                    break;
                }

                // The drop comes before the second step. If cls_code.p_f_fb_objekt_loeschen then
                // fails, the sequence is already gone from the database while false is returned.
                sql_ausfuehren = string.Empty;
                sql_ausfuehren = cls_texte.p_f_format("DROP SEQUENCE \"{0}\";", p_f_sql_bezeichner(l_fb_generator.p_name));

                rueckgabe_fb_objekt_metadata_loeschen = false;
                rueckgabe_fb_objekt_metadata_loeschen = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_generator.p_fb_datenbank, sql_ausfuehren, false, false);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (rueckgabe_fb_objekt_metadata_loeschen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                rueckgabe_fb_objekt_metadata_loeschen = false;
                rueckgabe_fb_objekt_metadata_loeschen = cls_code.p_f_fb_objekt_loeschen(l_fb_generator.p_fb_datenbank, l_fb_generator, cls_fb_db_objekte.Generator, l_fb_generator.p_name);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (rueckgabe_fb_objekt_metadata_loeschen == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Ausgangsparameter setzen.
                rueckgabe = true;
            }

            sv3 = 0;

            dt_fb_abhaengigkeiten = cls_dispose.p_f_dispose_cls_datatable(dt_fb_abhaengigkeiten);

            dt_fb_abhaengigkeiten = null;
            interner_text = null;

            erg = rueckgabe;
            return erg;
        }


        // Fertig.

        internal static cls_datatable p_f_dt_alle_generatoren_mit_namen(cls_fb_generator l_fb_generator)
        {
            // Looks up the rows of RDB$GENERATORS whose RDB$GENERATOR_NAME equals the generator's
            // p_name and returns them as a cls_datatable that the caller must dispose. The table
            // can have zero rows when no generator has that name. An empty name returns null
            // without an error report, and a failed read returns null after being reported through
            // cls_stop.p_f_err.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_generator l_fb_generator".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "cls_datatable".
            //

            //
            // Ergebnis dieser Funktion.
            //
            cls_datatable erg = null;

            //
            // Variablendefinition.
            //
            cls_datatable dt_fb_generator = null;

            string fb_generator_name = null;
            string sql_statement = null;

            cls_datatable rueckgabe = null;

            int l_z_zaehler = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = null;
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                fb_generator_name = string.Empty;
                fb_generator_name = l_fb_generator.p_name;
                // An empty p_name ends the lookup quietly; the callers in this class then see null
                // and report it themselves.
                if (string.IsNullOrEmpty(fb_generator_name))
                {
                    break;
                }

                sql_statement = string.Empty;
                sql_statement = cls_texte.p_f_format("SELECT * FROM \"RDB$GENERATORS\" WHERE \"RDB$GENERATOR_NAME\" = '{0}';", p_f_sql_literal(fb_generator_name));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                dt_fb_generator = null;
                // Read without a transaction; the name is matched as a string literal.
                dt_fb_generator = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_generator.p_fb_datenbank, null, sql_statement, null);

                l_z_zaehler = unchecked(l_z_zaehler + 1);
                if (dt_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Ausgangsparameter setzen.
                rueckgabe = dt_fb_generator;
            }

            sv3 = 0;

            // The table is disposed here only when it is not being returned; a returned table is
            // owned by the caller.
            if (rueckgabe == null)
            {
                dt_fb_generator = cls_dispose.p_f_dispose_cls_datatable(dt_fb_generator);
            }

            dt_fb_generator = null;

            erg = rueckgabe;
            return erg;
        }


        // Fertig.

        internal static long p_f_aktueller_generator_wert(cls_fb_generator l_fb_generator)
        {
            // Reads the current value of a generator without changing it, by selecting GEN_ID with
            // an increment of 0 from the single-row RDB$DATABASE table. It returns the value, or
            // -1 when nothing usable came back. It returns 0 when p_name is empty or an input
            // check stops the method, so 0 alone does not prove a successful read.
            cls_startwerte.p_v_default();

            //
            // Eingabeparameter.
            //
            // "cls_fb_generator l_fb_generator".
            //

            //
            // Rückgabewert dieser Funktion.
            //
            // "Long".
            //

            //
            // Ergebnis dieser Funktion.
            //
            long erg = 0;

            //
            // Variablendefinition.
            //
            object fb_generator_wert = null;

            string fb_generator_name = null;
            string sql_statement = null;

            // Parse result flag; the parsed value itself goes into fb_generator_wert_als_long.
            bool fb_generator_wert_as_long = false;

            long fb_generator_wert_als_long = 0;
            long rueckgabe = 0;

            int l_z_zaehler = 0;

            // Sprungverteiler.
            byte sv1 = 0;
            byte sv2 = 0;
            byte sv3 = 0;

            // Endfunktion.

            rueckgabe = 0;
            sv1 = 1;
            sv2 = 1;

            for (sv2 = sv2; sv2 == sv1; sv2 = unchecked((byte)(sv2 + 1)))
            {
                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_z_zaehler = unchecked(l_z_zaehler + 1);

                if (l_fb_generator.p_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_zaehler));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            sv2 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                sv1 = 0;
            }

            // Hauptprogramm.

            sv3 = 1;

            for (sv3 = sv3; sv3 == sv1; sv3 = unchecked((byte)(sv3 + 1)))
            {
                fb_generator_name = string.Empty;
                fb_generator_name = l_fb_generator.p_name;
                // An empty name returns 0 rather than the -1 failure marker.
                if (string.IsNullOrEmpty(fb_generator_name))
                {
                    break;
                }

                sql_statement = string.Empty;
                // Here the name is quoted as an identifier, unlike the lookups that match it as
                // string data. GEN_ID(name, 0) adds nothing, so reading does not advance the
                // sequence.
                sql_statement = cls_texte.p_f_format("SELECT GEN_ID(\"{0}\", 0) FROM \"RDB$DATABASE\"", p_f_sql_bezeichner(fb_generator_name));
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                fb_generator_wert = null;
                fb_generator_wert_as_long = false;
                fb_generator_wert_als_long = 0;
                fb_generator_wert = cls_fb_db_lesen.p_f_fb_wert_auslesen(l_fb_generator.p_fb_datenbank, null, sql_statement);
                if (fb_generator_wert != null)
                {
                    // The value goes through its string form: a boxed 42 becomes "42" and then 42.
                    // A null result leaves the flag false.
                    fb_generator_wert_as_long = long.TryParse(System.Convert.ToString(fb_generator_wert), out fb_generator_wert_als_long);
                }
                // Both a null result and text that does not parse as a long give -1.
                if (fb_generator_wert_as_long == false)
                {
                    rueckgabe = -1;
                    break;
                }

                // Ausgangsparameter setzen.
                rueckgabe = fb_generator_wert_als_long;
            }

            sv3 = 0;

            fb_generator_wert = null;

            erg = rueckgabe;
            return erg;
        }
        #endregion information
        #endregion aufrufparameter dieser Klasse: Generatoren

    }
}
