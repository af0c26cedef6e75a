/*
 * Builds the fixed lookup collections the program reads after startup: required program files, ini
 * parameters, Firebird type names and column templates, character lists, and choices for version,
 * page size, charset and dialect, plus sets of FbDbType values grouped by kind.
 * p_f_listen_erstellen_eigene drives the work. It calls the private builders in a fixed order,
 * writes each result straight into a field of cls_statics.p_eigenschaften, and stops at the first
 * null result after reporting it through cls_stop.p_f_err. Two builders read fields filled by
 * earlier steps, so that order is a dependency. The lite-version flag shortens several lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Drawing;
using System.Windows.Forms;


using System;
using FirebirdSql.Data.FirebirdClient;



namespace ns_gartaria
{
    /// <summary>
    /// Has no fields of its own, and each builder creates its collection anew on each call. In the
    /// shown code only the driver stores results, into cls_statics.p_eigenschaften. Running the
    /// driver again therefore replaces the shared collections it reaches with fresh instances
    /// instead of extending them.
    /// </summary>
    class cls_listen
    {
        //@+NeueDaten:Startup
        //@+AllesNeu:LISTE
        //@+AllesNeu:FIREBIRD


        ///p_f_listen_erstellen_eigene fuehrt comando horizontal aus
        ///Erstellt: 2016-09-28
        ///Aktualisiert: 2016-09-28 20:36:42
        internal static bool p_f_listen_erstellen_eigene( )
        {
            // Returns true only when all 43 steps below produce a non-null result, and every early
            // exit leaves it false. Steps 1 to 25 fill lists and dictionaries, steps 26 to 34 fill
            // FbDbType hash sets, and steps 35 to 43 fill int hash sets with the same members.
            // Nothing here catches exceptions. One thrown by cls_startwerte.p_v_default or by a
            // builder ends the method at once: earlier fields are already replaced and the current
            // one stays null.
            byte l_a = 0;
            byte l_max = 0;

            byte l_b = 0;
            // Step counter, raised right after each builder returns, so at a null check it equals
            // the position of the step just run. Example: the code-page list is the sixth builder,
            // so a null there is reported with "6", and a null column-name list with "9".
            int l_start_versuch = 0;
            bool l_ok = false;

            cls_startwerte.p_v_default(); //wirft eigene exception

            l_ok = false;

            // l_a sets how often the single-pass loop below runs: 1 means once, 0 means not at
            // all.
            l_a = 1;
            l_max = 1;

            for ( l_max = 1; l_max == l_a; l_max++ )
            { //1 bis 1

            } //1 bis 1

            l_max = 0;

            //###weil: exception
            if ( cls_statics.p_eigenschaften.p_stop )
            {
                // If the stop flag is already set on entry, the loop body never runs. No shared
                // field is touched and the method returns false without calling cls_stop.p_f_err.
                l_a = 0;
            }

            // Runs at most once and uses break as an early exit. When the body ends normally, l_b
            // becomes 2, the test 2 == 1 fails, and control falls through with l_ok true.
            for ( l_b = 1; l_b == l_a; l_b++ )
            {

                //erforderliche Programm-Dateien hinzufuegen
                cls_statics.p_eigenschaften.p_liste_erforderliche_programm_dateien = null;
                // The lite flag comes from the same shared object, so the file list matches the
                // current lite setting. The field is cleared before the call, so if the builder
                // throws, it holds null instead of a list from an earlier run.
                cls_statics.p_eigenschaften.p_liste_erforderliche_programm_dateien = pr_f_liste_erforderliche_programm_dateien_erstellen( cls_statics.p_eigenschaften.p_lite_version );
                l_start_versuch++;

                // A null result is reported together with the step number. The bool that
                // cls_stop.p_f_err returns becomes the shared stop flag, and only if that value is
                // true does the following check leave the loop.
                if ( cls_statics.p_eigenschaften.p_liste_erforderliche_programm_dateien == null )
                {
                    // The format string only turns the counter into text; for this first step the
                    // argument is "1", for the charset-name step it is "20".
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    // A break here leaves l_ok false and skips all later steps. Fields of those
                    // later steps keep whatever they held before this call. Only fields already
                    // reached in this run have been replaced.
                    break;
                }

                //Liste erstellen

                //Dictionary ini Parameter
                cls_statics.p_eigenschaften.p_dic_ini_parameter = null;
                // Step 2. The builder reads the lite flag itself from the shared object and always
                // returns a filled dictionary, so this step fails only through an exception or a
                // null result.
                cls_statics.p_eigenschaften.p_dic_ini_parameter = p_f_dic_ini_parameter_erstellen_eigene();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_dic_ini_parameter == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //FbDbType - Es werden alle möglichen Datentypen geholt. Danach, nur die möglichen übernehmen
                cls_statics.p_eigenschaften.p_FbDbTypes_alle = null;
                // Must stay before step 11. pr_f_liste_fb_datentypen_moegliche_erstellen reads
                // this field directly instead of taking a parameter, and it relies on the names
                // already being sorted.
                cls_statics.p_eigenschaften.p_FbDbTypes_alle = pr_f_liste_FbDbTypes_alle_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_FbDbTypes_alle == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //libaries
                cls_statics.p_eigenschaften.p_client_libraries = null;
                // Steps 4 and 5 build the client-library path list and its version-keyed
                // dictionary. Both hold the same four paths in the same order, and neither depends
                // on the lite flag.
                cls_statics.p_eigenschaften.p_client_libraries = pr_f_liste_client_libraries_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_client_libraries == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //dictionary libaries
                cls_statics.p_eigenschaften.p_dic_fb_client_libraries = null;
                // Keyed by the non-nullable fb_enum.fb_version, so a lookup needs a concrete
                // version value. Reading an absent key through the indexer throws
                // KeyNotFoundException.
                cls_statics.p_eigenschaften.p_dic_fb_client_libraries = pr_f_dic_fb_client_libraries_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_dic_fb_client_libraries == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }
                //Encoding
                cls_statics.p_eigenschaften.p_liste_codepages = null;
                // Step 6 turns the pc_enum.en_encoding members into display strings. The "none"
                // member is left out.
                cls_statics.p_eigenschaften.p_liste_codepages = pr_f_liste_codepages_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_codepages == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //CSV

                //Trennzeichen
                cls_statics.p_eigenschaften.p_liste_trennzeichen = null;
                // Step 7, the CSV field separators offered for selection.
                cls_statics.p_eigenschaften.p_liste_trennzeichen = pr_f_liste_trennzeichen_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_trennzeichen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Sonderzeichen
                cls_statics.p_eigenschaften.p_liste_sonderzeichen = null;
                // Step 8 must come before step 9. The column-name character list is derived from
                // this field, and the null check above keeps a null list from reaching the copy
                // constructor there, which would throw.
                cls_statics.p_eigenschaften.p_liste_sonderzeichen = pr_f_liste_sonderzeichen_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_sonderzeichen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Sonderzeichen der Spaltennamen
                cls_statics.p_eigenschaften.p_liste_sonderzeichen_fb_spalte_name = null;
                // Receives the shared special-character list, copies it and appends two more
                // characters. The field filled in step 8 stays unchanged, so the two lists can be
                // used side by side.
                cls_statics.p_eigenschaften.p_liste_sonderzeichen_fb_spalte_name = pr_f_liste_sonderzeichen_fb_spaltennamen_erstellen( cls_statics.p_eigenschaften.p_liste_sonderzeichen );
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_sonderzeichen_fb_spalte_name == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Firebird

                //Firebird Datentypen
                cls_statics.p_eigenschaften.p_fb_spalten_typen = null;
                // Step 10 creates one cls_fb_spalte template per supported type, including the
                // four time-zone types that step 11 later removes from the selectable names.
                cls_statics.p_eigenschaften.p_fb_spalten_typen = pr_f_liste_fb_spalten_typen_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_spalten_typen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen mögliche
                cls_statics.p_eigenschaften.p_FbDbTypes_moegliche = null;
                // Depends on step 3: the builder counts and copies
                // cls_statics.p_eigenschaften.p_FbDbTypes_alle. Moved before step 3, it would find
                // the field cleared to null and LINQ Count would throw ArgumentNullException.
                cls_statics.p_eigenschaften.p_FbDbTypes_moegliche = pr_f_liste_fb_datentypen_moegliche_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_FbDbTypes_moegliche == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird liste reservierter Wörter
                cls_statics.p_eigenschaften.p_liste_reservierte_woerter = null;
                // Step 12, the upper-case reserved SQL words. A case-sensitive lookup such as
                // List.Contains matches only upper-case input.
                cls_statics.p_eigenschaften.p_liste_reservierte_woerter = pr_f_liste_reservierte_woerter_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_reservierte_woerter == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Steuerzeichen
                cls_statics.p_eigenschaften.p_liste_steuerzeichen = null;
                cls_statics.p_eigenschaften.p_liste_steuerzeichen = pr_f_liste_steuerzeichen_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_steuerzeichen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //numerische Datentypen
                cls_statics.p_eigenschaften.p_liste_Types_numerisch = null;
                // Step 14 lists the CLR types treated as numeric. It is a List, so membership
                // tests scan it linearly.
                cls_statics.p_eigenschaften.p_liste_Types_numerisch = pr_f_liste_type_numerisch_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_Types_numerisch == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Firebird ODS-Versionen
                cls_statics.p_eigenschaften.p_liste_fb_ods_versionen = null;
                // Steps 15 and 16 use the same lite rule and the same order. Index i in the ODS
                // list and index i in the version-text list therefore describe the same release:
                // index 0 is 11.2 and "Firebird 2.5 - ODS 11.2".
                cls_statics.p_eigenschaften.p_liste_fb_ods_versionen = p_f_liste_fb_ods_versionen_erstellen( );
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_ods_versionen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Versionen
                cls_statics.p_eigenschaften.p_liste_fb_versionen = null;
                // Lite mode yields one entry here, the full version yields four, always in the
                // same order as the ODS list from step 15.
                cls_statics.p_eigenschaften.p_liste_fb_versionen = p_f_liste_fb_versionen_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_versionen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Firebird SQL-Dialects
                cls_statics.p_eigenschaften.p_liste_fb_dialect = null;
                // Step 17 holds dialect numbers as strings, "1" and "3", so a caller that needs an
                // int has to parse them.
                cls_statics.p_eigenschaften.p_liste_fb_dialect = pr_f_liste_fb_dialect_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_dialect == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Firebird Server Typen
                cls_statics.p_eigenschaften.p_liste_fb_server_typ = null;
                // Step 18 copies every value of the client library's FbServerType enum, so the
                // list grows with the enum and no code change is needed.
                cls_statics.p_eigenschaften.p_liste_fb_server_typ = pr_f_liste_fb_server_typ_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_server_typ == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Firebird Charsets
                cls_statics.p_eigenschaften.p_liste_fb_charset = null;
                // Step 19 is every FbCharset value. Step 20 holds the names of a separate enum,
                // fb_enum.fb_FbDbCharSet, so the two lists need not match one to one.
                cls_statics.p_eigenschaften.p_liste_fb_charset = pr_f_liste_fb_charset_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_charset == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Charsets String
                cls_statics.p_eigenschaften.p_liste_fb_charset_string = null;
                // Step 20. Enum.GetNames returns names ordered by the members' values.
                cls_statics.p_eigenschaften.p_liste_fb_charset_string = pr_f_liste_fb_charset_string_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_charset_string == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //DataFormats
                cls_statics.p_eigenschaften.p_liste_data_formats = null;
                // Step 21, the Windows Forms clipboard format names.
                cls_statics.p_eigenschaften.p_liste_data_formats = pr_f_liste_data_formats_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_data_formats == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Dictionary PageSize
                cls_statics.p_eigenschaften.p_liste_fb_page_size_fb_4 = null;
                // Steps 22 and 23 each build six page sizes from 1024 to 32768. They are separate
                // fields, so either one can be changed without affecting the other.
                cls_statics.p_eigenschaften.p_liste_fb_page_size_fb_4 = pr_f_liste_fb_page_size_fb_4_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_page_size_fb_4 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Dictionary PageSize
                cls_statics.p_eigenschaften.p_liste_fb_page_size_fb_5 = null;
                // Step 23. Its content is identical to step 22, but it is a separate instance.
                cls_statics.p_eigenschaften.p_liste_fb_page_size_fb_5 = pr_f_liste_fb_page_size_fb_5_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_page_size_fb_5 == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Rolle
                cls_statics.p_eigenschaften.p_liste_fb_rollen = null;
                // Step 24. The first role is the empty string, so a selection bound to this list
                // starts with a blank choice.
                cls_statics.p_eigenschaften.p_liste_fb_rollen = pr_f_liste_fb_rollen_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_fb_rollen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Filter
                cls_statics.p_eigenschaften.p_liste_filter_operatoren = null;
                // Step 25, the operator tokens offered for filters.
                cls_statics.p_eigenschaften.p_liste_filter_operatoren = pr_f_liste_filter_operatoren_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_liste_filter_operatoren == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_blob = null;
                // Steps 26 to 34 build sets of FbDbType values grouped by kind. HashSet makes a
                // Contains test constant-time, unlike the lists above.
                cls_statics.p_eigenschaften.p_fb_datentypen_blob = pr_f_hs_fb_datentypen_blob_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_blob == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_integer = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_integer = pr_f_hs_fb_datentypen_integer_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_integer == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_num_dec = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_num_dec = pr_f_hs_fb_datentypen_num_dec_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_num_dec == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_float_double = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_float_double = pr_f_hs_fb_datentypen_float_double_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_float_double == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_zahlen = null;
                // The numeric set is the union of the integer, decimal/numeric and float/double
                // sets. A type added to one of those three needs adding here as well.
                cls_statics.p_eigenschaften.p_fb_datentypen_zahlen = pr_f_hs_fb_datentypen_zahlen_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_zahlen == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_char = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_char = pr_f_hs_fb_datentypen_char_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_char == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_char_text = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_char_text = pr_f_hs_fb_datentypen_char_text_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_char_text == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp = pr_f_hs_fb_datentypen_date_time_timestamp_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_bool = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_bool = pr_f_hs_fb_datentypen_bool_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_bool == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_blob_int = null;
                // Steps 35 to 43 build int twins of steps 26 to 34, holding the same members cast
                // to int for callers that have only the numeric type code. Each twin has to change
                // together with its FbDbType set.
                cls_statics.p_eigenschaften.p_fb_datentypen_blob_int = pr_f_hs_fb_datentypen_blob_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_blob_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_integer_int = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_integer_int = pr_f_hs_fb_datentypen_integer_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_integer_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_num_dec_int = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_num_dec_int = pr_f_hs_fb_datentypen_num_dec_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_num_dec_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_float_double_int = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_float_double_int = pr_f_hs_fb_datentypen_float_double_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_float_double_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int = pr_f_hs_fb_datentypen_zahlen_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_char_int = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_char_int = pr_f_hs_fb_datentypen_char_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_char_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_char_text_int = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_char_text_int = pr_f_hs_fb_datentypen_char_text_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_char_text_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp_int = null;
                cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp_int = pr_f_hs_fb_datentypen_date_time_timestamp_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                //Firebird Datentypen Integer HashSets
                cls_statics.p_eigenschaften.p_fb_datentypen_bool_int = null;
                // Step 43 is the last. With the counter at 43, l_ok is set true at the end of the
                // body.
                cls_statics.p_eigenschaften.p_fb_datentypen_bool_int = pr_f_hs_fb_datentypen_bool_int_erstellen();
                l_start_versuch++;

                if ( cls_statics.p_eigenschaften.p_fb_datentypen_bool_int == null )
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err( true, true, false, string.Format( "{0}", l_start_versuch.ToString() ) );
                }


                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }


                //alles erledigt
                l_ok = true;

            } //einmal

            // Reached either after a break or after the last step. l_ok is true only in the second
            // case, because its assignment is the last statement of the loop body.
            l_b = 0;

            // false means at least one step produced null, or the stop flag was already set on
            // entry.
            return l_ok;

        } //p_f_listen_erstellen_eigene


        //@-AllesNeu:LISTE

        ///p_f_dic_ini_parameter_erstellen_eigene fuehrt comando horizontal aus
        ///Erstellt: 2016-09-29
        internal static Dictionary<string, object> p_f_dic_ini_parameter_erstellen_eigene( )
        {
            // Keys are the ini names and values are boxed objects. The four message flags are
            // stored as Int32 through Convert.ToInt32, the other settings as their own types.
            Dictionary<string, object> l_dic_ini_parameter;

            cls_startwerte.p_v_default(); //wirft eigene exception

            //Dictionary ini Parameter
            l_dic_ini_parameter = null;
            // A new dictionary on each call, so Add cannot hit a key left over from an earlier
            // call. A duplicate key in the lines below would throw ArgumentException.
            l_dic_ini_parameter = new Dictionary<string, object>();

            //nicht bei LiteVersion
            if ( !cls_statics.p_eigenschaften.p_lite_version )
            {
                // Only outside lite mode. In lite mode these four keys are absent, and the
                // dictionary indexer throws KeyNotFoundException for them, so callers need
                // TryGetValue or ContainsKey.
                l_dic_ini_parameter.Add( "StopMeldungAnzeigen", Convert.ToInt32( cls_statics.p_eigenschaften.p_ini_stop_meldung_anzeigen ) );
                l_dic_ini_parameter.Add( "StopMeldungSchreiben", Convert.ToInt32( cls_statics.p_eigenschaften.p_ini_stop_meldung_schreiben ) );

                l_dic_ini_parameter.Add( "TryMeldungAnzeigen", Convert.ToInt32( cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen ) );
                l_dic_ini_parameter.Add( "TryMeldungSchreiben", Convert.ToInt32( cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben ) );
            } //LiteVersion

            // These three are added in both modes. Their values are stored as the property types
            // and are not converted.
            l_dic_ini_parameter.Add( "SQLHistorieSchreiben", cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben );
            l_dic_ini_parameter.Add( "IniBackupAnlegen", cls_statics.p_eigenschaften.p_ini_ini_backup_anlegen );
            l_dic_ini_parameter.Add( "PrimaryKeyMeldungBeiAllenTabellen", cls_statics.p_eigenschaften.p_ini_primary_key_meldung_bei_allen_tabellen );

            // Folder and update-target settings are stored as taken from the shared object,
            // without checks.
            l_dic_ini_parameter.Add( "BackupOrdner", cls_statics.p_eigenschaften.p_ini_backup_ordner );
            l_dic_ini_parameter.Add( "UpdateAdresse", cls_statics.p_eigenschaften.p_ini_update_adresse );

            // In lite mode the dictionary has five entries, otherwise nine.
            return l_dic_ini_parameter;
        }

        ///p_f_liste_fb_ods_versionen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2019-03-24
        ///Aktualisiert: 2019-03-24
        internal static List< decimal?> p_f_liste_fb_ods_versionen_erstellen( )
        {
            // Element type is decimal?, but this builder adds only non-null values.
            List <decimal?> l_liste;

            cls_startwerte.p_v_default(); //wirft eigene exception

            l_liste = null;
            l_liste = new List <decimal?>();

            // The M suffix makes an exact decimal literal, so 11.2M compares equal to another
            // 11.2M with no floating-point rounding.
            l_liste.Add( 11.2M ); //erste!

            //nicht bei LiteVersion
            if ( !cls_statics.p_eigenschaften.p_lite_version )
            {
                // Outside lite mode the list is 11.2, 12.0, 13.0, 13.1 in ascending order. The
                // version-text list uses the same order.
                l_liste.Add( 12.0M );
                l_liste.Add( 13.0M );
                l_liste.Add( 13.1M );
            } //LiteVersion

            // Lite mode returns one entry, otherwise four.
            return l_liste;

        } //p_f_liste_fb_ods_versionen_erstellen

        ///p_f_liste_fb_versionen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2019-03-24
        ///Aktualisiert: 2019-03-24
        internal static List <string> p_f_liste_fb_versionen_erstellen( )
        {
            // Display texts that line up index by index with p_f_liste_fb_ods_versionen_erstellen.
            List <string> l_liste;

            cls_startwerte.p_v_default(); //wirft eigene exception

            l_liste = null;
            l_liste = new List <string>();

            // Each text names the release and its ODS number, matching the decimal at the same
            // index in the ODS list.
            l_liste.Add( "Firebird 2.5 - ODS 11.2" ); //erste!

            //nicht bei LiteVersion
            if ( !cls_statics.p_eigenschaften.p_lite_version )
            {
                // Added only outside lite mode, in the same order as 12.0, 13.0, 13.1 in the ODS
                // list.
                l_liste.Add( "Firebird 3.0 - ODS 12.0" );
                l_liste.Add( "Firebird 4.0 - ODS 13.0" );
                l_liste.Add( "Firebird 5.0 - ODS 13.1" );
            } //LiteVersion

            return l_liste;

        } //p_f_liste_fb_versionen_erstellen

        ///p_f_dic_fb_ods_versionen_erstellen_neu fuehrt comando horizontal aus
        ///Erstellt: 2019-09-06
        ///Aktualisiert: 2019-09-06
        internal static Dictionary <fb_enum.fb_version?, string> p_f_dic_fb_ods_versionen_erstellen_neu( )
        {
            // Maps the version enum to the same display texts as the version list. It is keyed by
            // a nullable enum, but only non-null keys are added, and Add would throw
            // ArgumentNullException for a null key.
            Dictionary <fb_enum.fb_version?, string> l_dictionary;

            cls_startwerte.p_v_default(); //wirft eigene exception

            l_dictionary = null;
            // A new dictionary on each call, so the four Add calls never meet an existing key.
            l_dictionary = new Dictionary <fb_enum.fb_version?, string>();

            // In lite mode this single pair is the whole dictionary, so looking up FB_30, FB_40 or
            // FB_50 through the indexer throws KeyNotFoundException.
            l_dictionary.Add( fb_enum.fb_version.FB_25, "Firebird 2.5 - ODS 11.2" ); //erste!

            //nicht bei LiteVersion
            if ( !cls_statics.p_eigenschaften.p_lite_version )
            {
                // Outside lite mode all four versions are mapped.
                l_dictionary.Add( fb_enum.fb_version.FB_30, "Firebird 3.0 - ODS 12.0" );
                l_dictionary.Add( fb_enum.fb_version.FB_40, "Firebird 4.0 - ODS 13.0" );
                l_dictionary.Add( fb_enum.fb_version.FB_50, "Firebird 5.0 - ODS 13.1" );
            } //LiteVersion

            return l_dictionary;

        } //p_f_dic_fb_ods_versionen_erstellen_neu

        ///p_f_liste_fb_page_size_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-29
        internal static List <int> p_f_liste_fb_page_size_erstellen( decimal? l_fb_ods_version, fb_enum.fb_version? l_fb_version )
        {
            // Builds page sizes by doubling from 1024. Every call gets five sizes, 1024 to 16384.
            // At most one of the four tests below adds a sixth, 32768.
            List <int> l_liste;
            int l_page_size;

            cls_startwerte.p_v_default(); //wirft eigene exception

            //Liste erstellen
            l_liste = null;
            // Takes no lite flag; the result depends only on the two arguments.
            l_liste = new List <int>();


            //alle Firebird-Versionen
            l_page_size = 1024;
            // First entry 1024. Each following step doubles it: 2048, 4096, 8192, 16384.
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            // After this Add the list has five entries. Without a match below, that is the result.
            l_liste.Add( l_page_size );

            //ODS 13.0
            if ( l_fb_ods_version == pc_txt.fb_ods_13_0 )
            {
                // The four branches form one else-if chain and each adds the same doubling. Any
                // one match gives exactly six sizes, and the chain never doubles twice.
                l_page_size *= 2;
                l_liste.Add( l_page_size );
            }
            //ODS 13.1
            else if ( l_fb_ods_version == pc_txt.fb_ods_13_1 )
            {
                l_page_size *= 2;
                l_liste.Add( l_page_size );
            }
            //Firebird 4.0
            else if ( l_fb_version == fb_enum.fb_version.FB_40 )
            {
                l_page_size *= 2;
                l_liste.Add( l_page_size );
            }
            //Firebird 5.0
            else if ( l_fb_version == fb_enum.fb_version.FB_50 )
            {
                l_page_size *= 2;
                l_liste.Add( l_page_size );
            }


            // Example: l_fb_version FB_40 with an ODS value matching neither constant gives 1024,
            // 2048, 4096, 8192, 16384, 32768.
            return l_liste;
        }

        ///pr_f_liste_erforderliche_programm_dateien_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-29
        ///Aktualisiert: 2016-08-30 17:37:49
        private static List<string> pr_f_liste_erforderliche_programm_dateien_erstellen( bool l_lite_version )
        {
            // l_a and l_max only drive the single-pass loop below, which lets the lite case leave
            // early with break.
            byte l_a = 0;
            byte l_max = 0;
            List <string> l_liste = null;
            List <string> l_liste_return = null;

            // Returns the same list whatever the stop flag says. The lite parameter alone selects
            // between the short and the full list.
            cls_startwerte.p_v_default(); //wirft eigene exception

            l_liste_return = null;


            l_a = 1;
            l_max = 1;

            // Runs exactly once: l_max starts at 1 and equals l_a, and after the increment 2 no
            // longer equals 1.
            for ( l_max = 1; l_max == l_a; l_max++ )
            { //1 bis 1

                //### Programm ###
                l_liste = null;
                // Paths are relative and written with escaped backslashes, so
                // "fb25x64\\intl\\fbintl.conf" is the text fb25x64\intl\fbintl.conf.
                l_liste = new List<string>();
                // Four libraries in the program folder are required in both modes.
                l_liste.Add( "FirebirdSql.Data.FirebirdClient.dll" );
                l_liste.Add( "System.Runtime.CompilerServices.Unsafe.dll" );
                l_liste.Add( "System.Threading.Tasks.Extensions.dll" );
                l_liste.Add( "bits_controls.dll" );

                //Firebird
                l_liste.Add( "fb25x64\\intl\\fbintl.conf" );
                l_liste.Add( "fb25x64\\intl\\fbintl.dll" );
                l_liste.Add( "fb25x64\\udf\\fbudf.dll" );
                l_liste.Add( "fb25x64\\udf\\fbudf.sql" );
                l_liste.Add( "fb25x64\\udf\\fbudf.txt" );
                l_liste.Add( "fb25x64\\udf\\ib_udf.dll" );
                l_liste.Add( "fb25x64\\udf\\ib_udf.sql" );
                l_liste.Add( "fb25x64\\udf\\ib_udf2.sql" );

                // Includes fbembed.dll, the same path that the client-library list and dictionary
                // give for Firebird 2.5.
                l_liste.Add( "fb25x64\\aliases.conf" );
                l_liste.Add( "fb25x64\\fbembed.dll" );
                l_liste.Add( "fb25x64\\firebird.conf" );
                l_liste.Add( "fb25x64\\firebird.msg" );
                l_liste.Add( "fb25x64\\ib_util.dll" );
                l_liste.Add( "fb25x64\\icudt30.dll" );
                l_liste.Add( "fb25x64\\icuin30.dll" );
                l_liste.Add( "fb25x64\\icuuc30.dll" );
                l_liste.Add( "fb25x64\\IDPLicense.txt" );
                l_liste.Add( "fb25x64\\IPLicense.txt" );
                l_liste.Add( "fb25x64\\msvcp80.dll" );
                l_liste.Add( "fb25x64\\msvcr80.dll" );
                l_liste.Add( "fb25x64\\Readme.txt" );
                l_liste.Add( "fb25x64\\fbclient.dll" );
                l_liste.Add( "fb25x64\\gbak.exe" );
                l_liste.Add( "fb25x64\\gdef.exe" );
                l_liste.Add( "fb25x64\\gfix.exe" );
                l_liste.Add( "fb25x64\\gpre.exe" );
                l_liste.Add( "fb25x64\\gsec.exe" );
                l_liste.Add( "fb25x64\\gsplit.exe" );
                l_liste.Add( "fb25x64\\gstat.exe" );
                l_liste.Add( "fb25x64\\isql.exe" );
                l_liste.Add( "fb25x64\\nbackup.exe" );
                l_liste.Add( "fb25x64\\qli.exe" );


                //nicht bei LiteVersion
                if ( l_lite_version )
                {
                    // In lite mode the list is returned as built so far: four program libraries
                    // plus the 32 fb25x64 paths, 36 entries.
                    l_liste_return = l_liste;

                    // This break leaves the single-pass loop, so none of the following groups is
                    // added in lite mode.
                    break; //einmal
                } //LiteVersion


                //Firebird 3.0
                l_liste.Add( "fb30x64\\intl\\fbintl.conf" );
                l_liste.Add( "fb30x64\\intl\\fbintl.dll" );

                l_liste.Add( "fb30x64\\plugins\\udr\\udrcpp_example.dll" );
                // The engine and authentication plugins belong to this group; they are not taken
                // from the 2.5 folder.
                l_liste.Add( "fb30x64\\plugins\\engine12.dll" );
                l_liste.Add( "fb30x64\\plugins\\fbtrace.dll" );
                l_liste.Add( "fb30x64\\plugins\\legacy_auth.dll" );
                l_liste.Add( "fb30x64\\plugins\\legacy_usermanager.dll" );
                l_liste.Add( "fb30x64\\plugins\\srp.dll" );
                l_liste.Add( "fb30x64\\plugins\\udr_engine.conf" );
                l_liste.Add( "fb30x64\\plugins\\udr_engine.dll" );

                // fbclient.dll in this group is the path that the client-library list gives for
                // Firebird 3.0.
                l_liste.Add( "fb30x64\\databases.conf" );
                l_liste.Add( "fb30x64\\fb_lock_print.exe" );
                l_liste.Add( "fb30x64\\fbclient.dll" );
                l_liste.Add( "fb30x64\\fbsvcmgr.exe" );
                l_liste.Add( "fb30x64\\fbtrace.conf" );
                l_liste.Add( "fb30x64\\fbtracemgr.exe" );
                l_liste.Add( "fb30x64\\firebird.conf" );
                l_liste.Add( "fb30x64\\firebird.msg" );
                l_liste.Add( "fb30x64\\gbak.exe" );
                l_liste.Add( "fb30x64\\gfix.exe" );
                l_liste.Add( "fb30x64\\gpre.exe" );
                l_liste.Add( "fb30x64\\gsec.exe" );
                l_liste.Add( "fb30x64\\gsplit.exe" );
                l_liste.Add( "fb30x64\\gstat.exe" );
                l_liste.Add( "fb30x64\\ib_util.dll" );
                l_liste.Add( "fb30x64\\icudt52.dll" );
                l_liste.Add( "fb30x64\\icudt52l.dat" );
                l_liste.Add( "fb30x64\\icuin52.dll" );
                l_liste.Add( "fb30x64\\icuuc52.dll" );
                l_liste.Add( "fb30x64\\IDPLicense.txt" );
                l_liste.Add( "fb30x64\\IPLicense.txt" );
                l_liste.Add( "fb30x64\\isql.exe" );
                l_liste.Add( "fb30x64\\msvcp100.dll" );
                l_liste.Add( "fb30x64\\msvcr100.dll" );
                l_liste.Add( "fb30x64\\nbackup.exe" );
                l_liste.Add( "fb30x64\\plugins.conf" );
                l_liste.Add( "fb30x64\\qli.exe" );
                l_liste.Add( "fb30x64\\Readme.txt" );
                l_liste.Add( "fb30x64\\security3.fdb" );
                l_liste.Add( "fb30x64\\zlib1.dll" );


                //Firebird 4.0
                l_liste.Add( "fb40x64\\intl\\fbintl.conf" );
                l_liste.Add( "fb40x64\\intl\\fbintl.dll" );

                l_liste.Add( "fb40x64\\plugins\\udr\\udf_compat.dll" );
                l_liste.Add( "fb40x64\\plugins\\udr\\UdfBackwardCompatibility.sql" );
                l_liste.Add( "fb40x64\\plugins\\udr\\udrcpp_example.dll" );
                l_liste.Add( "fb40x64\\plugins\\chacha.dll" );
                l_liste.Add( "fb40x64\\plugins\\engine13.dll" );
                l_liste.Add( "fb40x64\\plugins\\fbtrace.dll" );
                l_liste.Add( "fb40x64\\plugins\\legacy_auth.dll" );
                l_liste.Add( "fb40x64\\plugins\\legacy_usermanager.dll" );
                l_liste.Add( "fb40x64\\plugins\\srp.dll" );
                l_liste.Add( "fb40x64\\plugins\\udr_engine.conf" );
                l_liste.Add( "fb40x64\\plugins\\udr_engine.dll" );

                l_liste.Add( "fb40x64\\databases.conf" );
                l_liste.Add( "fb40x64\\fb_lock_print.exe" );
                // fbclient.dll here is the client-library path for Firebird 4.0.
                l_liste.Add( "fb40x64\\fbclient.dll" );
                l_liste.Add( "fb40x64\\fbsvcmgr.exe" );
                l_liste.Add( "fb40x64\\fbtrace.conf" );
                l_liste.Add( "fb40x64\\fbtracemgr.exe" );
                l_liste.Add( "fb40x64\\firebird.conf" );
                l_liste.Add( "fb40x64\\firebird.msg" );
                l_liste.Add( "fb40x64\\gbak.exe" );
                l_liste.Add( "fb40x64\\gfix.exe" );
                l_liste.Add( "fb40x64\\gpre.exe" );
                l_liste.Add( "fb40x64\\gsec.exe" );
                l_liste.Add( "fb40x64\\gsplit.exe" );
                l_liste.Add( "fb40x64\\gstat.exe" );
                l_liste.Add( "fb40x64\\ib_util.dll" );
                l_liste.Add( "fb40x64\\icudt63.dll" );
                l_liste.Add( "fb40x64\\icudt63l.dat" );
                l_liste.Add( "fb40x64\\icuin63.dll" );
                l_liste.Add( "fb40x64\\icuuc63.dll" );
                l_liste.Add( "fb40x64\\IDPLicense.txt" );
                l_liste.Add( "fb40x64\\IPLicense.txt" );
                l_liste.Add( "fb40x64\\isql.exe" );
                l_liste.Add( "fb40x64\\msvcp140.dll" );
                l_liste.Add( "fb40x64\\nbackup.exe" );
                l_liste.Add( "fb40x64\\plugins.conf" );
                l_liste.Add( "fb40x64\\qli.exe" );
                l_liste.Add( "fb40x64\\Readme.txt" );
                l_liste.Add( "fb40x64\\replication.conf" );
                l_liste.Add( "fb40x64\\security4.fdb" );
                l_liste.Add( "fb40x64\\vcruntime140.dll" );
                l_liste.Add( "fb40x64\\zlib1.dll" );


                //Firebird 5.0
                l_liste.Add( "fb50x64\\intl\\fbintl.conf" );
                l_liste.Add( "fb50x64\\intl\\fbintl.dll" );

                l_liste.Add( "fb50x64\\plugins\\udr\\udf_compat.dll" );
                l_liste.Add( "fb50x64\\plugins\\udr\\UdfBackwardCompatibility.sql" );
                l_liste.Add( "fb50x64\\plugins\\udr\\udrcpp_example.dll" );
                l_liste.Add( "fb50x64\\plugins\\chacha.dll" );
                l_liste.Add( "fb50x64\\plugins\\default_profiler.dll" );
                l_liste.Add( "fb50x64\\plugins\\engine13.dll" );
                l_liste.Add( "fb50x64\\plugins\\fbtrace.dll" );
                l_liste.Add( "fb50x64\\plugins\\legacy_auth.dll" );
                l_liste.Add( "fb50x64\\plugins\\legacy_usermanager.dll" );
                l_liste.Add( "fb50x64\\plugins\\srp.dll" );
                l_liste.Add( "fb50x64\\plugins\\udr_engine.conf" );
                l_liste.Add( "fb50x64\\plugins\\udr_engine.dll" );

                l_liste.Add( "fb50x64\\databases.conf" );
                l_liste.Add( "fb50x64\\fb_lock_print.exe" );
                // fbclient.dll here is the client-library path for Firebird 5.0.
                l_liste.Add( "fb50x64\\fbclient.dll" );
                l_liste.Add( "fb50x64\\fbsvcmgr.exe" );
                l_liste.Add( "fb50x64\\fbtrace.conf" );
                l_liste.Add( "fb50x64\\fbtracemgr.exe" );
                l_liste.Add( "fb50x64\\firebird.conf" );
                l_liste.Add( "fb50x64\\firebird.msg" );
                l_liste.Add( "fb50x64\\gbak.exe" );
                l_liste.Add( "fb50x64\\gfix.exe" );
                l_liste.Add( "fb50x64\\gpre.exe" );
                l_liste.Add( "fb50x64\\gsec.exe" );
                l_liste.Add( "fb50x64\\gsplit.exe" );
                l_liste.Add( "fb50x64\\gstat.exe" );
                l_liste.Add( "fb50x64\\ib_util.dll" );
                l_liste.Add( "fb50x64\\icudt63.dll" );
                l_liste.Add( "fb50x64\\icudt63l.dat" );
                l_liste.Add( "fb50x64\\icuin63.dll" );
                l_liste.Add( "fb50x64\\icuuc63.dll" );
                l_liste.Add( "fb50x64\\IDPLicense.txt" );
                l_liste.Add( "fb50x64\\IPLicense.txt" );
                l_liste.Add( "fb50x64\\isql.exe" );
                l_liste.Add( "fb50x64\\msvcp140.dll" );
                l_liste.Add( "fb50x64\\plugins.conf" );
                l_liste.Add( "fb50x64\\Readme.txt" );
                l_liste.Add( "fb50x64\\replication.conf" );
                l_liste.Add( "fb50x64\\security5.fdb" );
                l_liste.Add( "fb50x64\\vcruntime140.dll" );
                l_liste.Add( "fb50x64\\vcruntime140_1.dll" );
                l_liste.Add( "fb50x64\\zlib1.dll" );


                //Firebird-Server
                l_liste.Add( "fb25x64_server\\bin\\fb_inet_server.exe" );
                l_liste.Add( "fb25x64_server\\bin\\fbguard.exe" );
                l_liste.Add( "fb25x64_server\\bin\\fbserver.exe" );

                l_liste.Add( "fb25x64_server\\bin\\fb_lock_print.exe" );
                l_liste.Add( "fb25x64_server\\bin\\fbclient.dll" );
                l_liste.Add( "fb25x64_server\\bin\\fbsvcmgr.exe" );
                l_liste.Add( "fb25x64_server\\bin\\fbtracemgr.exe" );
                l_liste.Add( "fb25x64_server\\bin\\gbak.exe" );
                l_liste.Add( "fb25x64_server\\bin\\gdef.exe" );
                l_liste.Add( "fb25x64_server\\bin\\gfix.exe" );
                l_liste.Add( "fb25x64_server\\bin\\gpre.exe" );
                l_liste.Add( "fb25x64_server\\bin\\gsec.exe" );
                l_liste.Add( "fb25x64_server\\bin\\gsplit.exe" );
                l_liste.Add( "fb25x64_server\\bin\\gstat.exe" );
                l_liste.Add( "fb25x64_server\\bin\\isql.exe" );
                l_liste.Add( "fb25x64_server\\bin\\nbackup.exe" );
                l_liste.Add( "fb25x64_server\\bin\\qli.exe" );

                l_liste.Add( "fb25x64_server\\plugins\\fbtrace.dll" );

                l_liste.Add( "fb25x64_server\\fbtrace.conf" );
                l_liste.Add( "fb25x64_server\\security2.fdb" );

                // Reached only outside lite mode. The full list is the 36 lite entries plus 40 +
                // 44 + 44 + 20 paths, 184 in total.
                l_liste_return = l_liste;

            } //einmal

            // Clearing l_liste does not affect the result, because l_liste_return still refers to
            // the same list.
            l_max = 0;
            l_liste = null;


            // Never null in the shown paths: both exits assign the built list before leaving the
            // loop.
            return l_liste_return;
        }

        ///pr_f_liste_FbDbTypes_alle_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-29
        private static List<string> pr_f_liste_FbDbTypes_alle_erstellen()
        {
            // The l_a/l_b pair gives a single-pass loop that is skipped when the stop flag is
            // already set. In that case the method returns null.
            byte l_a = 0;
            byte l_max = 0;
            byte l_b = 0;

            List<string> l_liste_return = null;
            List<string> l_liste = null;
            SortedDictionary<string, string> l_shd = null;
            string l_string = null;
            int l_count = 0;
            int l_i = 0;

            cls_startwerte.p_v_default(); //wirft eigene exception

            l_liste_return = null;


            // The empty loop with l_max has no effect on the result; l_a alone decides whether the
            // body below runs.
            l_a = 1;
            l_max = 1;

            for ( l_max = 1; l_max == l_a; l_max++ )
            { //1 bis 1
            } //1 bis 1

            l_max = 0;

            //###weil: exception
            if(cls_statics.p_eigenschaften.p_stop)
            {
                // With the stop flag set, the body is skipped and the method returns null. The
                // driver reports that null as step 3.
                l_a = 0;
            }

            //einmal
            for ( l_b = 1; l_b == l_a; l_b++ )
            {
                //Radiobox
                l_shd = null;
                // The SortedDictionary is used only for its key order. Key and value are the same
                // name, and the default string comparer sorts them culture-sensitively.
                l_shd = new SortedDictionary<string, string>();

                l_count = 0;
                // Enum.GetNames lists each member name once, so l_count is the number of distinct
                // names.
                l_count = Enum.GetNames( typeof( FirebirdSql.Data.FirebirdClient.FbDbType ) ).Length;

                for ( l_i = 0; l_i < l_count; l_i++ )
                {
                    l_string = string.Empty;
                    // Enum.GetNames is called again on each pass and returns the same names in the
                    // same order, so l_i always points at the l_i-th name.
                    l_string = Enum.GetNames( typeof( FirebirdSql.Data.FirebirdClient.FbDbType ) )[l_i];

                    // Add throws on a duplicate key, but enum member names are unique, so each
                    // name is inserted exactly once.
                    l_shd.Add( l_string, l_string );
                }//for

                l_i = 0;

                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    // The two stop checks leave the loop with l_liste_return still null, so the
                    // caller gets null instead of a partial list.
                    break;
                }

                l_liste = null;
                l_liste = new List<string>();

                // Enumerating a SortedDictionary yields keys in ascending order, so the list is
                // sorted. Step 11 depends on that order.
                foreach ( var l_keyvalue in l_shd )
                {
                    l_liste.Add( l_keyvalue.Key );
                }

                //###weil: exception
                if ( cls_statics.p_eigenschaften.p_stop )
                {
                    break;
                }

                // The sorted list is published only after both stop checks have passed.
                l_liste_return = l_liste;


            } //einmal

            l_b = 0;
            l_liste = null;
            l_shd= null;

            // Either a sorted list of all FbDbType names, or null when the stop flag was set.
            return l_liste_return;

        } //pr_f_liste_FbDbTypes_alle_erstellen


        ///pr_f_liste_client_libraries_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-18
        ///Aktualisiert: 2019-09-07
        private static List<string> pr_f_liste_client_libraries_erstellen()
        {
            // Paths of the client library used for each Firebird version. A parallel dictionary
            // keyed by version holds the same paths.
            List<string> l_liste_return;

            cls_startwerte.p_v_default(); //wirft eigene exception

            l_liste_return = null;
            l_liste_return = new List<string>();

            //Reihenfolge muss gleich mit pr_f_dic_fb_client_libraries_erstellen sein.
            l_liste_return.Add( "fb25x64\\fbembed.dll" );
            // 3.0, 4.0 and 5.0 use fbclient.dll from their own folders, while 2.5 uses fbembed.dll
            // from fb25x64.
            l_liste_return.Add( "fb30x64\\fbclient.dll" );
            l_liste_return.Add( "fb40x64\\fbclient.dll" );
            l_liste_return.Add( "fb50x64\\fbclient.dll" );

            // Always four entries, whatever the lite flag. In lite mode the last three paths are
            // not among the required program files.
            return l_liste_return;
        }

        ///pr_f_dic_fb_client_libraries_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-18
        ///Aktualisiert: 2019-09-07
        private static Dictionary<fb_enum.fb_version, string> pr_f_dic_fb_client_libraries_erstellen( )
        {
            // Gives the client-library path for a version enum value. It holds the same four paths
            // as the client-library list.
            Dictionary <fb_enum.fb_version, string> l_dictionary;

            cls_startwerte.p_v_default(); //wirft eigene exception

            l_dictionary = null;
            l_dictionary = new Dictionary <fb_enum.fb_version, string>();

            // Each version maps to the library in its own folder. FB_25 is the only one that maps
            // to fbembed.dll.
            l_dictionary.Add( fb_enum.fb_version.FB_25, "fb25x64\\fbembed.dll" );
            l_dictionary.Add( fb_enum.fb_version.FB_30, "fb30x64\\fbclient.dll" );
            l_dictionary.Add( fb_enum.fb_version.FB_40, "fb40x64\\fbclient.dll" );
            l_dictionary.Add( fb_enum.fb_version.FB_50, "fb50x64\\fbclient.dll" );

            // Always four entries, so the indexer finds each of FB_25, FB_30, FB_40 and FB_50 in
            // both modes.
            return l_dictionary;
        }

        ///pr_f_liste_codepages_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-19
        private static List <string> pr_f_liste_codepages_erstellen( )
        {
            // Turns each pc_enum.en_encoding member into a display string. Order follows
            // Enum.GetValues, which sorts by the members' values.
            List <string> l_liste = null;
            Array l_array = null;
            string l_string = null;

            l_array = null;
            // Enum.GetValues returns a boxed array, so each element is read as object below.
            l_array = System.Enum.GetValues( typeof(  pc_enum.en_encoding ) );

            l_liste = null;
            l_liste = new List <string>();

            foreach ( object l_value_1 in l_array )
            {
                l_string = string.Empty;
                l_string = Convert.ToString( l_value_1 );

                // Convert.ToString on a boxed enum value yields the member name, so the switch
                // compares names, not numbers.
                switch ( l_string )
                {
                    // The "none" member produces no entry, so the list holds only real code pages.
                    case "none":
                        break; //none
                    // Two names lose their "en_" prefix: "en_1252" becomes "1252" and "en_850"
                    // becomes "850".
                    case "en_1252":
                        l_liste.Add( "1252" );
                        break; //en_1252
                    case "en_850":
                        l_liste.Add( "850" );
                        break; //en_850

                    // Any other member is added under its own name unchanged. A new enum member
                    // therefore shows up here with its raw name unless a case is added for it.
                    default:
                        l_liste.Add( l_string );
                        break; //default
                } //switch l_string
            } //foreach

            // Never null, but it can be empty if the enum has no members other than "none".
            return l_liste;

        } //pr_f_liste_codepages_erstellen




        ///pr_f_liste_trennzeichen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-19
        private static List <string> pr_f_liste_trennzeichen_erstellen( )
        {
            // Separator choices for CSV, in display order.
            List <string> l_liste_return;

            l_liste_return = null;
            l_liste_return = new List <string>();

            l_liste_return.Add( ";" );
            l_liste_return.Add( "," );
            // The third entry is the four-letter word "tab", not a tab character, so a caller
            // splitting text has to map it to '\t' itself.
            l_liste_return.Add( "tab" );

            return l_liste_return;
        }

        ///liste_sonderzeichen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-15
        private static List<string> pr_f_liste_sonderzeichen_erstellen( )
        {
            // Punctuation, brackets, umlauts and other symbols, each as a one-character string.
            // There are 40 entries in this order.
            List<string> l_liste_return;

            l_liste_return = null;
            l_liste_return = new List<string>();

            // Single-character strings, so a caller can test with string.Contains or Replace
            // without converting chars.
            l_liste_return.Add( "+" );
            l_liste_return.Add( "-" );
            l_liste_return.Add( "." );
            l_liste_return.Add( "²" );
            l_liste_return.Add( "³" );
            l_liste_return.Add( "ä" );
            l_liste_return.Add( "Ä" );
            l_liste_return.Add( "ö" );
            l_liste_return.Add( "Ö" );
            l_liste_return.Add( "ü" );
            l_liste_return.Add( "Ü" );
            l_liste_return.Add( "ß" );
            l_liste_return.Add( "(" );
            l_liste_return.Add( ")" );
            l_liste_return.Add( "{" );
            l_liste_return.Add( "}" );
            l_liste_return.Add( "[" );
            l_liste_return.Add( "]" );
            l_liste_return.Add( "<" );
            l_liste_return.Add( ">" );
            l_liste_return.Add( "/" );
            // The verbatim literal @"\" is a single backslash.
            l_liste_return.Add( @"\" );
            l_liste_return.Add( "," );
            l_liste_return.Add( ";" );
            l_liste_return.Add( ":" );
            l_liste_return.Add( "!" );
            l_liste_return.Add( "?" );
            l_liste_return.Add( "@" );
            l_liste_return.Add( "§" );
            l_liste_return.Add( "$" );
            l_liste_return.Add( "%" );
            l_liste_return.Add( "&" );
            l_liste_return.Add( "µ" );
            l_liste_return.Add( "~" );
            l_liste_return.Add( "#" );
            l_liste_return.Add( "'" );
            l_liste_return.Add( "°" );
            l_liste_return.Add( "=" );
            l_liste_return.Add( "*" );
            l_liste_return.Add( "|" );

            // The column-name variant extends this list with two more entries, giving 42.
            return l_liste_return;
        }

        ///pr_f_liste_sonderzeichen_fb_spaltennamen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-15
        private static List<string> pr_f_liste_sonderzeichen_fb_spaltennamen_erstellen( List<string> l_liste_sonderzeichen )
        {
            // Copies the incoming list, so adding below never changes the caller's list. A null
            // argument makes this copy constructor throw ArgumentNullException.
            l_liste_sonderzeichen = new List<string>( l_liste_sonderzeichen );
            // A space is added only for column names, so a name containing a blank is caught by
            // the column-name check.
            l_liste_sonderzeichen.Add( " " );
            // "\"" is one double-quote character, the 42nd entry.
            l_liste_sonderzeichen.Add( "\"" );

            return l_liste_sonderzeichen;
        }


        ///liste_fb_spalten_typen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-15
        private static cls_liste_fb_spalten pr_f_liste_fb_spalten_typen_erstellen( )
        {
            // Creates one cls_fb_spalte template per type, with size, precision, CLR type and
            // default value. Entries are added in the order below, with the four time-zone types
            // last.
            cls_liste_fb_spalten l_liste_return;
            cls_fb_spalte l_fb_spalte;
            string l_info;

            l_liste_return = null;
            // A new list on each call, so changing a template afterwards does not touch the
            // templates of a later call.
            l_liste_return = new cls_liste_fb_spalten();

            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // p_FbDbType_s is set first because p_ColumnName is copied from it a few lines later.
            // Swapping those lines would copy the old value.
            l_fb_spalte.p_FbDbType_s = "BigInt";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.BigInt;
            // The type code is stored as given. Binary and Text share one code and differ only by
            // sub-type; Integer, Numeric and Decimal share another code and differ by sub-type 0,
            // 1 and 2.
            l_fb_spalte.p_FbDbTypeCode = 16;
            l_fb_spalte.p_info = "64Bit" + Environment.NewLine + "Wertbereich: +- 2^63";
            // The p_Provider values match the numbers written beside the same FbDbType members in
            // the hash-set builders at the end of this class, for example 2 for Binary and 13 for
            // Text.
            l_fb_spalte.p_Provider = 1;
            // The column name equals the type name text, so each template's default column is
            // named after its type.
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 8;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( Int64 );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Binary and Text are the two blob templates. Both have IsLong true, segment size 2048
            // and an empty text sub-type, but they differ in CLR type and character set.
            l_fb_spalte.p_FbDbType_s = "Binary";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
            l_fb_spalte.p_FbDbTypeCode = 261;
            l_fb_spalte.p_FbDbSubTypeCode = 0;
            l_fb_spalte.p_info = "Wertbereich (Segment Size): 1-32762";
            l_fb_spalte.p_Provider = 2;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 0;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( byte );
            l_fb_spalte.p_IsLong = true;
            l_fb_spalte.p_BlobSubtypeBinary = null;
            l_fb_spalte.p_BlobSubtypeText = string.Empty;
            // Segment size 2048 lies inside the 1-32762 range quoted in p_info.
            l_fb_spalte.p_BlobSegmentSize = 2048;

            //default
            l_fb_spalte.p_BlobCharacterSet = FirebirdSql.Data.FirebirdClient.FbCharset.Default;
            // An empty charset name goes with FbCharset.Default, so no explicit character set is
            // written for binary blobs.
            l_fb_spalte.p_BlobCharacterSet_string = string.Empty;

            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Text uses sub-type code 1, where Binary uses 0, with the same type code.
            l_fb_spalte.p_FbDbType_s = "Text";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Text;
            l_fb_spalte.p_FbDbTypeCode = 261;
            l_fb_spalte.p_FbDbSubTypeCode = 1;
            l_fb_spalte.p_info = "Wertbereich (Segment Size): 1-32762";
            l_fb_spalte.p_Provider = 13;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 0;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof (string);
            l_fb_spalte.p_IsLong = true;
            l_fb_spalte.p_BlobSubtypeBinary = null;
            l_fb_spalte.p_BlobSubtypeText = string.Empty;
            l_fb_spalte.p_BlobSegmentSize = 2048;

            //default für Strings
            l_fb_spalte.p_BlobCharacterSet = FirebirdSql.Data.FirebirdClient.FbCharset.Windows1252;
            // The charset name string agrees with the enum value on the line above. If one of them
            // changes, the other has to change as well.
            l_fb_spalte.p_BlobCharacterSet_string = "WIN1252";

            //immer null! da sonst die Spalten plötzlich leer werden.
            l_fb_spalte.p_DefaultValue = null;

            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Boolean uses size 1 and the CLR type bool, with numeric 0 as its default value, not
            // false.
            l_fb_spalte.p_FbDbType_s = "Boolean";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Boolean;
            l_fb_spalte.p_FbDbTypeCode = 23;
            l_fb_spalte.p_FbDbSubTypeCode = 0;
            l_fb_spalte.p_info = string.Empty;
            l_fb_spalte.p_Provider = 3;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 1;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof (bool);
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Char and VarChar both default to size 50 and a null default value.
            l_fb_spalte.p_FbDbType_s = "Char";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Char;
            l_fb_spalte.p_FbDbTypeCode = 14;
            l_info = string.Empty;
            // p_info is built line by line with Environment.NewLine between parts, so it displays
            // as two lines.
            l_info += "Wertbereich (Size): 1 bis 32.767 Bytes/Zeichen";
            l_info += Environment.NewLine;
            l_info += "Wertbereich (Size): 1-32762";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 4;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 50;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof (string);
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = null;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Date gives its 4-byte size in ColumnSize and DateTime as CLR type.
            l_fb_spalte.p_FbDbType_s = "Date";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
            l_fb_spalte.p_FbDbTypeCode = 12;
            l_info = string.Empty;
            l_info += "32Bit";
            l_info += Environment.NewLine;
            l_info += "01.01.0001 bis 31.12.9999";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 5;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 4;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( DateTime );
            l_fb_spalte.p_IsLong = false;
            // The default is a text in day.month.year form, not a DateTime value, so consumers of
            // p_DefaultValue receive a string.
            l_fb_spalte.p_DefaultValue = "01.01.1900";
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Decimal and Numeric have identical settings apart from name, sub-type code and
            // provider value.
            l_fb_spalte.p_FbDbType_s = "Decimal";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Decimal;
            l_fb_spalte.p_FbDbTypeCode = 8;
            l_fb_spalte.p_FbDbSubTypeCode = 2;
            l_info = string.Empty;
            l_info += "16, 32 oder 64 Bit";
            l_info += Environment.NewLine;
            l_info += "Precision 1-18, Scale 1-18";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 6;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 4;
            // Precision 8 with scale 2 allows at most six digits before the point, for example
            // 123456.78.
            l_fb_spalte.p_NumericPrecision = 8;
            l_fb_spalte.p_NumericScale = 2;
            l_fb_spalte.p_DataType = typeof ( decimal );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Double and Float differ in size, 8 or 4 bytes, and in CLR type, double or float.
            l_fb_spalte.p_FbDbType_s = "Double";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
            l_fb_spalte.p_FbDbTypeCode = 27;
            l_info = string.Empty;
            l_info += "64Bit";
            l_info += Environment.NewLine;
            l_info += "Wertbereich: 2,225 * 10^-308 bis 1,797 * 10^308";
            l_info += Environment.NewLine;
            l_info += "Max. 15 Stellen verwenden";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 7;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 8;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( double );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // p_info repeats the digit limit for the user: at most 6 significant digits for Float,
            // 15 for Double.
            l_fb_spalte.p_FbDbType_s = "Float";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Float;
            l_fb_spalte.p_FbDbTypeCode = 10;
            l_info = string.Empty;
            l_info += "32Bit";
            l_info += Environment.NewLine;
            l_info += "Wertbereich: 1,175 * 10^-38 bis 3,402 * 10^38";
            l_info += Environment.NewLine;
            l_info += "Max. 6 Stellen verwenden";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 8;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 4;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( float );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Integer has type code 8 with sub-type 0; Numeric and Decimal use the same code with
            // sub-types 1 and 2.
            l_fb_spalte.p_FbDbType_s = "Integer";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            l_fb_spalte.p_FbDbTypeCode = 8;
            l_fb_spalte.p_FbDbSubTypeCode = 0;
            l_info = string.Empty;
            l_info += "32Bit";
            l_info += Environment.NewLine;
            l_info += "Wertbereich: +- 2.147.483.648";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 10;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 4;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( int );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // Numeric keeps sub-type 1 and provider 11 but otherwise mirrors Decimal.
            l_fb_spalte.p_FbDbType_s = "Numeric";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Numeric;
            l_fb_spalte.p_FbDbTypeCode = 8;
            l_fb_spalte.p_FbDbSubTypeCode = 1;
            l_info = string.Empty;
            l_info += "16, 32 oder 64 Bit";
            l_info += Environment.NewLine;
            l_info += "Precision 1-18, Scale 1-18";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 11;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 4;
            l_fb_spalte.p_NumericPrecision = 8;
            l_fb_spalte.p_NumericScale = 2;
            l_fb_spalte.p_DataType = typeof ( decimal );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // SmallInt is 2 bytes with CLR type short; its range text is in p_info.
            l_fb_spalte.p_FbDbType_s = "SmallInt";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            l_fb_spalte.p_FbDbTypeCode = 7;
            l_info = string.Empty;
            l_info += "16Bit";
            l_info += Environment.NewLine;
            l_info += "Wertbereich: +- 32.768";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 12;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 2;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( short );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = 0;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // ToUpper makes this name "TIME", while every other template keeps mixed case. Its
            // p_ColumnName is therefore "TIME" as well, so code comparing these names
            // case-sensitively has to expect that.
            l_fb_spalte.p_FbDbType_s = "Time".ToUpper ();
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Time;
            l_fb_spalte.p_FbDbTypeCode = 13;
            l_info = string.Empty;
            l_info += "32Bit";
            l_info += Environment.NewLine;
            l_info += "0:00 bis 23:59:59.9999";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 14;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 4;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            // Time maps to TimeSpan, not DateTime, and its default value is the text "00:00:00".
            l_fb_spalte.p_DataType = typeof ( TimeSpan );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = "00:00:00";
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // TimeStamp is 8 bytes with CLR type DateTime and a text default holding both date and
            // time.
            l_fb_spalte.p_FbDbType_s = "TimeStamp";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            l_fb_spalte.p_FbDbTypeCode = 35;
            l_info = string.Empty;
            l_info += "64Bit";
            l_info += Environment.NewLine;
            l_info += "01.01.0001 bis 31.12.9999";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 15;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 8;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( DateTime );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = "01.01.1900 00:00:00";
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // VarChar has the same size text, size 50 and null default as Char, but its own type
            // code and provider value.
            l_fb_spalte.p_FbDbType_s = "VarChar";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.VarChar;
            l_fb_spalte.p_FbDbTypeCode = 37;
            l_info = string.Empty;
            l_info += "Wertbereich (Size): 1 bis 32.767 Bytes/Zeichen";
            l_info += Environment.NewLine;
            l_info += "Wertbereich (Size): 1-32762";
            l_fb_spalte.p_info = l_info;
            l_fb_spalte.p_Provider = 16;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 50;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = typeof ( string );
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = null;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );


            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            // The four time-zone templates have type code 0, size 0, empty info and a null CLR
            // type. Step 11 drops these names from the selectable type list.
            l_fb_spalte.p_FbDbType_s = "TimeStampTZ";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStampTZ;
            l_fb_spalte.p_FbDbTypeCode = 0;
            l_fb_spalte.p_info = string.Empty;

            l_fb_spalte.p_Provider = 17;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 0;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            // A null p_DataType means any code reading the CLR type from these four templates gets
            // null.
            l_fb_spalte.p_DataType = null;
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = null;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            l_fb_spalte.p_FbDbType_s = "TimeStampTZEx";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStampTZEx;
            l_fb_spalte.p_FbDbTypeCode = 0;
            l_fb_spalte.p_info = string.Empty;

            l_fb_spalte.p_Provider = 18;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 0;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = null;
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = null;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            l_fb_spalte.p_FbDbType_s = "TimeTZ";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeTZ;
            l_fb_spalte.p_FbDbTypeCode = 0;
            l_fb_spalte.p_info = string.Empty;

            l_fb_spalte.p_Provider = 19;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 0;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = null;
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = null;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );



            l_fb_spalte = null;
            l_fb_spalte = new cls_fb_spalte();

            l_fb_spalte.p_FbDbType_s = "TimeTZEx";
            l_fb_spalte.p_FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeTZEx;
            l_fb_spalte.p_FbDbTypeCode = 0;
            l_fb_spalte.p_info = string.Empty;

            l_fb_spalte.p_Provider = 20;
            l_fb_spalte.p_ColumnName = l_fb_spalte.p_FbDbType_s;
            l_fb_spalte.p_ColumnOrdinal = 0;
            l_fb_spalte.p_ColumnSize = 0;
            l_fb_spalte.p_NumericPrecision = 0;
            l_fb_spalte.p_NumericScale = 0;
            l_fb_spalte.p_DataType = null;
            l_fb_spalte.p_IsLong = false;
            l_fb_spalte.p_DefaultValue = null;
            l_fb_spalte.p_AllowDBNull = true;

            l_liste_return.Add( l_fb_spalte );

            // The list holds 20 templates in the order added, so index-based access depends on
            // that order.
            return l_liste_return;

        } //pr_f_liste_fb_spalten_typen_erstellen


        ///pr_f_liste_fb_datentypen_moegliche_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-16
        private static List<string> pr_f_liste_fb_datentypen_moegliche_erstellen()
        {
            // Copies the sorted list of all FbDbType names and removes the names listed below. The
            // copy keeps the sort order, and the shared list is left unchanged.
            List<string> l_liste_return;
            List<string> l_liste = null;
            string l_string = null;

            int l_count = 0;
            int l_i = 0;

            l_liste_return = null;
            l_liste_return = new List<string>();

            l_liste = null;
            l_liste = new List<string>();

            //p_FbDbTypes_alle ist sortiert
            l_count = 0;
            // Reads the shared field filled in step 3. This builder has no guard of its own, so it
            // must not run before that step.
            l_count = cls_statics.p_eigenschaften.p_FbDbTypes_alle.Count();

            for ( l_i = 0; l_i < l_count; l_i++ )
            {
                l_string = string.Empty;
                // Copied element by element into a separate list, so the removals below do not
                // shrink p_FbDbTypes_alle.
                l_string = cls_statics.p_eigenschaften.p_FbDbTypes_alle[l_i];

                l_liste.Add( l_string );
            }//for

            l_i = 0;


            //User-Defined Types (UDTs)
            l_liste.Remove( "Array" );
            // List.Remove deletes the first exact, case-sensitive match and returns false when the
            // name is absent, so names the enum lacks are skipped without error.
            l_liste.Remove( "Guid" );

            //Decimals
            l_liste.Remove( "Dec16" );
            l_liste.Remove( "Dec34" );

            //Integers
            l_liste.Remove( "Int128" );

            //Internationale Zeiten
            l_liste.Remove( "TimeStampTZ" );
            // The four time-zone names are removed even though step 10 builds templates for them.
            l_liste.Remove( "TimeStampTZEx" );
            l_liste.Remove( "TimeTZ" );
            l_liste.Remove( "TimeTZEx" );

            // The result is the sorted name list minus ten removed names.
            l_liste_return = l_liste;

            l_liste = null;

            // Never null when the shared list exists; an empty shared list yields an empty result.
            return l_liste_return;
        }

        ///liste_fb_liste_reservierte_woerter_erstellen fuehrt comando horizontal aus
        private static List<string> pr_f_liste_reservierte_woerter_erstellen()
        {
            // Reserved words in upper case, mostly in alphabetical groups. A new list is built on
            // each call.
            List<string> l_liste_return;

            l_liste_return = null;
            l_liste_return = new List<string>();

            // Each entry is one word, so a multi-word name has to be split before it is checked
            // against the list.
            l_liste_return.Add( "ADD" );
            l_liste_return.Add( "ADMIN" );
            l_liste_return.Add( "ALL" );
            l_liste_return.Add( "ALTER" );
            l_liste_return.Add( "AND" );
            l_liste_return.Add( "ANY" );
            l_liste_return.Add( "AS" );
            l_liste_return.Add( "AT" );
            l_liste_return.Add( "AVG" );

            l_liste_return.Add( "BEGIN" );
            l_liste_return.Add( "BETWEEN" );
            l_liste_return.Add( "BIGINT" );
            l_liste_return.Add( "BIT_LENGTH" );
            l_liste_return.Add( "BLOB" );
            l_liste_return.Add( "BOTH" );
            l_liste_return.Add( "BY" );

            l_liste_return.Add( "CASE" );
            l_liste_return.Add( "CAST" );
            l_liste_return.Add( "CHAR" );
            l_liste_return.Add( "CHAR_LENGTH" );
            l_liste_return.Add( "CHARACTER" );
            l_liste_return.Add( "CHARACTER_LENGTH" );
            l_liste_return.Add( "CHECK" );
            l_liste_return.Add( "CLOSE" );
            l_liste_return.Add( "COLLATE" );
            l_liste_return.Add( "COLUMN" );
            l_liste_return.Add( "COMMIT" );
            l_liste_return.Add( "CONNECT" );
            l_liste_return.Add( "CONSTRAINT" );
            l_liste_return.Add( "COUNT" );
            l_liste_return.Add( "CREATE" );
            l_liste_return.Add( "CROSS" );
            l_liste_return.Add( "CURRENT" );
            l_liste_return.Add( "CURRENT_CONNECTION" );
            l_liste_return.Add( "CURRENT_DATE" );
            l_liste_return.Add( "CURRENT_ROLE" );
            l_liste_return.Add( "CURRENT_TIME" );
            l_liste_return.Add( "CURRENT_TIMESTAMP" );
            l_liste_return.Add( "CURRENT_TRANSACTION" );
            l_liste_return.Add( "CURRENT_USER" );
            l_liste_return.Add( "CURSOR" );

            l_liste_return.Add( "DATE" );
            l_liste_return.Add( "DAY" );
            l_liste_return.Add( "DEC" );
            l_liste_return.Add( "DECIMAL" );
            l_liste_return.Add( "DECLARE" );
            l_liste_return.Add( "DEFAULT" );
            l_liste_return.Add( "DELETE" );
            l_liste_return.Add( "DELETING" );
            l_liste_return.Add( "DISCONNECT" );
            l_liste_return.Add( "DISTINCT" );
            l_liste_return.Add( "DOUBLE" );
            l_liste_return.Add( "DROP" );

            l_liste_return.Add( "ELSE" );
            l_liste_return.Add( "END" );
            l_liste_return.Add( "ESCAPE" );
            l_liste_return.Add( "EXECUTE" );
            l_liste_return.Add( "EXISTS" );
            l_liste_return.Add( "EXTERNAL" );
            l_liste_return.Add( "EXTRACT" );

            l_liste_return.Add( "FETCH" );
            l_liste_return.Add( "FILTER" );
            l_liste_return.Add( "FLOAT" );
            l_liste_return.Add( "FOR" );
            l_liste_return.Add( "FOREIGN" );
            l_liste_return.Add( "FROM" );
            l_liste_return.Add( "FULL" );
            l_liste_return.Add( "FUNCTION" );

            l_liste_return.Add( "GDSCODE" );
            l_liste_return.Add( "GLOBAL" );
            l_liste_return.Add( "GRANT" );
            l_liste_return.Add( "GROUP" );

            l_liste_return.Add( "HAVING" );
            l_liste_return.Add( "HOUR" );

            l_liste_return.Add( "IN" );
            l_liste_return.Add( "INDEX" );
            l_liste_return.Add( "INNER" );
            l_liste_return.Add( "INSENSITIVE" );
            l_liste_return.Add( "INSERT" );
            l_liste_return.Add( "INSERTING" );
            l_liste_return.Add( "INT" );
            l_liste_return.Add( "INTEGER" );
            l_liste_return.Add( "INTO" );
            l_liste_return.Add( "IS" );

            l_liste_return.Add( "JOIN" );

            l_liste_return.Add( "LEADING" );
            l_liste_return.Add( "LEFT" );
            l_liste_return.Add( "LIKE" );
            l_liste_return.Add( "LONG" );
            l_liste_return.Add( "LOWER" );

            l_liste_return.Add( "MAX" );
            l_liste_return.Add( "MAXIMUM_SEGMENT" );
            l_liste_return.Add( "MERGE" );
            l_liste_return.Add( "MIN" );
            l_liste_return.Add( "MINUTE" );
            l_liste_return.Add( "MONTH" );

            l_liste_return.Add( "NATIONAL" );
            l_liste_return.Add( "NATURAL" );
            l_liste_return.Add( "NCHAR" );
            l_liste_return.Add( "NO" );
            l_liste_return.Add( "NOT" );
            l_liste_return.Add( "NULL" );
            l_liste_return.Add( "NUMERIC" );

            l_liste_return.Add( "OCTET_LENGTH" );
            l_liste_return.Add( "OF" );
            l_liste_return.Add( "ON" );
            l_liste_return.Add( "ONLY" );
            l_liste_return.Add( "OPEN" );
            l_liste_return.Add( "OR" );
            l_liste_return.Add( "ORDER" );
            l_liste_return.Add( "OUTER" );
            l_liste_return.Add( "PARAMETER" );
            l_liste_return.Add( "PLAN" );
            l_liste_return.Add( "POSITION" );
            l_liste_return.Add( "POST_EVENT" );
            l_liste_return.Add( "PRECISION" );
            l_liste_return.Add( "PRIMARY" );
            l_liste_return.Add( "PROCEDURE" );
            // "RDB$DB_KEY" contains a dollar sign, so a check that first strips special characters
            // will never match it.
            l_liste_return.Add( "RDB$DB_KEY" );
            l_liste_return.Add( "REAL" );
            l_liste_return.Add( "RECORD_VERSION" );
            l_liste_return.Add( "RECREATE" );
            l_liste_return.Add( "RECURSIVE" );
            l_liste_return.Add( "REFERENCES" );
            l_liste_return.Add( "RELEASE" );

            l_liste_return.Add( "RETURNING_VALUES" );
            l_liste_return.Add( "RETURNS" );
            l_liste_return.Add( "REVOKE" );
            l_liste_return.Add( "RIGHT" );
            l_liste_return.Add( "ROLLBACK" );
            l_liste_return.Add( "ROW_COUNT" );
            l_liste_return.Add( "ROWS" );

            l_liste_return.Add( "SAVEPOINT" );
            l_liste_return.Add( "SECOND" );
            l_liste_return.Add( "SELECT" );
            l_liste_return.Add( "SENSITIVE" );
            l_liste_return.Add( "SET" );
            l_liste_return.Add( "SIMILAR" );
            l_liste_return.Add( "SMALLINT" );
            l_liste_return.Add( "SOME" );
            l_liste_return.Add( "SQLCODE" );
            l_liste_return.Add( "SQLSTATE" );
            l_liste_return.Add( "START" );
            l_liste_return.Add( "SUM" );

            l_liste_return.Add( "TABLE" );
            l_liste_return.Add( "THEN" );
            l_liste_return.Add( "TIME" );
            l_liste_return.Add( "TIMESTAMP" );
            l_liste_return.Add( "TO" );
            l_liste_return.Add( "TRAILING" );
            l_liste_return.Add( "TRIGGER" );
            l_liste_return.Add( "TRIM" );

            l_liste_return.Add( "UNION" );
            l_liste_return.Add( "UNIQUE" );
            l_liste_return.Add( "UPDATE" );
            l_liste_return.Add( "UPDATING" );
            l_liste_return.Add( "UPPER" );
            l_liste_return.Add( "USER" );
            l_liste_return.Add( "USING" );

            l_liste_return.Add( "VALUE" );
            l_liste_return.Add( "VALUES" );
            l_liste_return.Add( "VARCHAR" );
            l_liste_return.Add( "VARIABLE" );
            l_liste_return.Add( "VARYING" );
            l_liste_return.Add( "VIEW" );

            l_liste_return.Add( "WHEN" );
            l_liste_return.Add( "WHERE" );
            l_liste_return.Add( "WHILE" );
            l_liste_return.Add( "WITH" );

            l_liste_return.Add( "YEAR" );

            // No duplicates occur in the shown entries, but as a List it does not enforce that.
            return l_liste_return;

        } //pr_f_liste_reservierte_woerter_erstellen

        ///liste_steuerzeichen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-08-15
        private static List <string> pr_f_liste_steuerzeichen_erstellen( )
        {
            // Each entry is one character as a string. The list covers U+0000 to U+001F, U+007F,
            // U+0080 to U+009F and U+2400 to U+2426, 104 entries in all.
            List <string> l_liste_return;

            l_liste_return = null;
            l_liste_return = new List <string>();

            l_liste_return.Add( "\0" );
            l_liste_return.Add( "\u0001" );
            l_liste_return.Add( "\u0002" );
            l_liste_return.Add( "\u0003" );
            l_liste_return.Add( "\u0004" );
            l_liste_return.Add( "\u0005" );
            l_liste_return.Add( "\u0006" );
            l_liste_return.Add( "\u0007" );
            l_liste_return.Add( "\u0008" );
            l_liste_return.Add( "\u0009" );
            l_liste_return.Add( "\u000A" );
            l_liste_return.Add( "\u000B" );
            l_liste_return.Add( "\u000C" );
            l_liste_return.Add( "\u000D" );
            l_liste_return.Add( "\u000E" );
            l_liste_return.Add( "\u000F" );
            l_liste_return.Add( "\u0010" );
            l_liste_return.Add( "\u0011" );
            l_liste_return.Add( "\u0012" );
            l_liste_return.Add( "\u0013" );
            l_liste_return.Add( "\u0014" );
            l_liste_return.Add( "\u0015" );
            l_liste_return.Add( "\u0016" );
            l_liste_return.Add( "\u0017" );
            l_liste_return.Add( "\u0018" );
            l_liste_return.Add( "\u0019" );
            l_liste_return.Add( "\u001A" );
            l_liste_return.Add( "\u001B" );
            l_liste_return.Add( "\u001C" );
            l_liste_return.Add( "\u001D" );
            l_liste_return.Add( "\u001E" );
            l_liste_return.Add( "\u001F" );
            // U+007F comes after the 32 C0 control characters.
            l_liste_return.Add( "\u007F" );
            // The 32 C1 control characters, U+0080 to U+009F, follow without gaps.
            l_liste_return.Add( "\u0080" );
            l_liste_return.Add( "\u0081" );
            l_liste_return.Add( "\u0082" );
            l_liste_return.Add( "\u0083" );
            l_liste_return.Add( "\u0084" );
            l_liste_return.Add( "\u0085" );
            l_liste_return.Add( "\u0086" );
            l_liste_return.Add( "\u0087" );
            l_liste_return.Add( "\u0088" );
            l_liste_return.Add( "\u0089" );
            l_liste_return.Add( "\u008A" );
            l_liste_return.Add( "\u008B" );
            l_liste_return.Add( "\u008C" );
            l_liste_return.Add( "\u008D" );
            l_liste_return.Add( "\u008E" );
            l_liste_return.Add( "\u008F" );
            l_liste_return.Add( "\u0090" );
            l_liste_return.Add( "\u0091" );
            l_liste_return.Add( "\u0092" );
            l_liste_return.Add( "\u0093" );
            l_liste_return.Add( "\u0094" );
            l_liste_return.Add( "\u0095" );
            l_liste_return.Add( "\u0096" );
            l_liste_return.Add( "\u0097" );
            l_liste_return.Add( "\u0098" );
            l_liste_return.Add( "\u0099" );
            l_liste_return.Add( "\u009A" );
            l_liste_return.Add( "\u009B" );
            l_liste_return.Add( "\u009C" );
            l_liste_return.Add( "\u009D" );
            l_liste_return.Add( "\u009E" );
            l_liste_return.Add( "\u009F" );

            //U+2400 bis U+2426
            l_liste_return.Add( "\u2400" );
            l_liste_return.Add( "\u2401" );
            l_liste_return.Add( "\u2402" );
            l_liste_return.Add( "\u2403" );
            l_liste_return.Add( "\u2404" );
            l_liste_return.Add( "\u2405" );
            l_liste_return.Add( "\u2406" );
            l_liste_return.Add( "\u2407" );
            l_liste_return.Add( "\u2408" );
            l_liste_return.Add( "\u2409" );
            l_liste_return.Add( "\u240A" );
            l_liste_return.Add( "\u240B" );
            l_liste_return.Add( "\u240C" );
            l_liste_return.Add( "\u240D" );
            l_liste_return.Add( "\u240E" );
            l_liste_return.Add( "\u240F" );
            l_liste_return.Add( "\u2410" );
            l_liste_return.Add( "\u2411" );
            l_liste_return.Add( "\u2412" );
            l_liste_return.Add( "\u2413" );
            l_liste_return.Add( "\u2414" );
            l_liste_return.Add( "\u2415" );
            l_liste_return.Add( "\u2416" );
            l_liste_return.Add( "\u2417" );
            l_liste_return.Add( "\u2418" );
            l_liste_return.Add( "\u2419" );
            l_liste_return.Add( "\u241A" );
            l_liste_return.Add( "\u241B" );
            l_liste_return.Add( "\u241C" );
            l_liste_return.Add( "\u241D" );
            l_liste_return.Add( "\u241E" );
            l_liste_return.Add( "\u241F" );
            l_liste_return.Add( "\u2420" );
            l_liste_return.Add( "\u2421" );
            l_liste_return.Add( "\u2422" );
            l_liste_return.Add( "\u2423" );
            l_liste_return.Add( "\u2424" );
            l_liste_return.Add( "\u2425" );
            l_liste_return.Add( "\u2426" );

            // Order follows the code points but is irrelevant for a membership test, which scans
            // the list.
            return l_liste_return;
        }

        ///pr_f_liste_type_numerisch_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-10-05
        private static List<Type> pr_f_liste_type_numerisch_erstellen( )
        {
            // Numeric CLR types, in order from 16-bit integer to double.
            List <Type> l_liste_return;

            l_liste_return = null;
            l_liste_return = new List <Type>();

            // Int16, Int32, Int64, decimal, Single and double; byte, unsigned types and other
            // numeric types are not included, so a test against this list treats them as
            // non-numeric.
            l_liste_return.Add( typeof ( Int16 ) );
            l_liste_return.Add( typeof ( Int32 ) );
            l_liste_return.Add( typeof ( Int64 ) );
            l_liste_return.Add( typeof ( decimal ) );
            l_liste_return.Add( typeof ( Single ) );
            l_liste_return.Add( typeof ( double ) );

            return l_liste_return;

        } //pr_f_liste_type_numerisch_erstellen

        ///pr_f_liste_fb_dialect_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-07-17
        private static List<string> pr_f_liste_fb_dialect_erstellen( )
        {
            // Dialect numbers as strings, "1" then "3".
            List <string> l_liste;

            l_liste = null;
            l_liste = new List <string>();

            // Only these two values are offered.
            l_liste.Add( "1" );
            l_liste.Add( "3" );

            return l_liste;
        }

        ///pr_f_liste_fb_server_typ_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2016-09-23
        private static List <FirebirdSql.Data.FirebirdClient.FbServerType> pr_f_liste_fb_server_typ_erstellen( )
        {
            // Copies every FbServerType value in the order Enum.GetValues returns.
            List <FirebirdSql.Data.FirebirdClient.FbServerType> l_liste = null;
            Array l_array = null;

            l_array = null;
            // Enum.GetValues returns a boxed array; the typed foreach variable below unboxes each
            // element.
            l_array = Enum.GetValues( typeof( FirebirdSql.Data.FirebirdClient.FbServerType ) );

            l_liste = null;
            l_liste = new List <FirebirdSql.Data.FirebirdClient.FbServerType>();

            // Each enum value is added exactly once, so the list grows with the library enum.
            foreach ( FirebirdSql.Data.FirebirdClient.FbServerType l_value in l_array )
            {
                l_liste.Add( l_value );
            }

            l_array = null;

            return l_liste;
        }

        ///pr_f_liste_fb_charset_fb_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2019-03-24
        ///Aktualisiert: 2019-03-24
        private static List<FirebirdSql.Data.FirebirdClient.FbCharset> pr_f_liste_fb_charset_erstellen( )
        {
            // All FbCharset values of the client library, in Enum.GetValues order.
            List<FirebirdSql.Data.FirebirdClient.FbCharset> l_liste = null;
            Array l_array = null;

            // Enum.GetValues yields each defined value once, ordered by value.
            l_array = Enum.GetValues( typeof( FirebirdSql.Data.FirebirdClient.FbCharset ) );

            l_liste = null;
            l_liste = new List<FirebirdSql.Data.FirebirdClient.FbCharset>();

            foreach ( FirebirdSql.Data.FirebirdClient.FbCharset l_value in l_array )
            {
                l_liste.Add( l_value );
            }

            l_array = null;

            return l_liste;
        }

        ///pr_f_liste_fb_charset_string_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2019-03-24
        ///Aktualisiert: 2019-03-24
        private static List <string> pr_f_liste_fb_charset_string_erstellen( )
        {
            // Names of the program's own fb_enum.fb_FbDbCharSet members, not of the library's
            // FbCharset.
            List <string> l_liste = null;
            string[] l_array;

            // Enum.GetNames returns the names ordered by the members' values, so the list follows
            // that order.
            l_array = Enum.GetNames( typeof( fb_enum.fb_FbDbCharSet ) );

            l_liste = null;
            l_liste = new List <string>();

            foreach ( string l_string in l_array )
            {
                l_liste.Add( l_string );
            }

            return l_liste;
        }


        ///p_f_liste_data_formats_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-08-05
     
        private static List<string> pr_f_liste_data_formats_erstellen( )
        {
            // Format names from System.Windows.Forms.DataFormats, 21 entries.
            List<string> l_liste;

            l_liste = null;
            l_liste = new List<string>();

            // These static DataFormats fields are format-name strings, so the list can be matched
            // against format names that the clipboard reports.
            l_liste.Add( DataFormats.Bitmap );
            l_liste.Add( DataFormats.CommaSeparatedValue );
            l_liste.Add( DataFormats.Dib );
            l_liste.Add( DataFormats.Dif );
            l_liste.Add( DataFormats.EnhancedMetafile );
            l_liste.Add( DataFormats.FileDrop );
            l_liste.Add( DataFormats.Html );
            l_liste.Add( DataFormats.Locale );
            l_liste.Add( DataFormats.MetafilePict );
            l_liste.Add( DataFormats.OemText );
            l_liste.Add( DataFormats.Palette );
            l_liste.Add( DataFormats.PenData );
            l_liste.Add( DataFormats.Riff );
            l_liste.Add( DataFormats.Rtf );
            l_liste.Add( DataFormats.Serializable );
            l_liste.Add( DataFormats.StringFormat );
            l_liste.Add( DataFormats.SymbolicLink );
            l_liste.Add( DataFormats.Text );
            l_liste.Add( DataFormats.Tiff );
            l_liste.Add( DataFormats.UnicodeText );
            l_liste.Add( DataFormats.WaveAudio );

            return l_liste;

        } //pr_f_liste_data_formats_erstellen




        ///pr_f_liste_fb_page_size_fb_4_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-08-05
        private static List<int> pr_f_liste_fb_page_size_fb_4_erstellen( )
        {
            // Six page sizes, starting at 1024 and doubling after each Add.
            List<int> l_liste;
            int l_page_size;

            //Liste erstellen
            l_liste = null;
            l_liste = new List<int>();

            // 1024, 2048, 4096, 8192, 16384 and finally 32768.
            l_page_size = 1024;
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            l_liste.Add( l_page_size );

            l_page_size *= 2;
            l_liste.Add( l_page_size );

            // The sixth doubling gives 32768. Unlike p_f_liste_fb_page_size_erstellen, this entry
            // is always present.
            l_page_size *= 2;
            l_liste.Add( l_page_size );

            // Same content as the 5.0 list but a separate instance, so a caller changing one list
            // leaves the other as it was.
            return l_liste;

        } //pr_f_liste_fb_page_size_fb_4_erstellen

        ///pr_f_liste_fb_page_size_fb_5_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2019-09-14
        private static List<int> pr_f_liste_fb_page_size_fb_5_erstellen( )
        {
            // Builds the same six sizes as the 4.0 builder, with the size shown beside each step.
            List <int> l_liste;
            int l_page_size;

            l_liste = null;
            l_liste = new List <int>();
            // The doubling chain matches the one above; changing one builder does not change the
            // other.
            l_page_size = 1024;
            l_liste.Add( l_page_size ); //1 KB
            l_page_size *= 2;
            l_liste.Add( l_page_size ); //2 KB
            l_page_size *= 2;
            l_liste.Add( l_page_size ); //4 KB
            l_page_size *= 2;
            l_liste.Add( l_page_size ); //8 KB
            l_page_size *= 2;
            l_liste.Add( l_page_size ); //16 KB
            l_page_size *= 2;
            l_liste.Add( l_page_size ); //32 KB

            return l_liste;

        } //pr_f_liste_fb_page_size_fb_5_erstellen

        ///pr_f_liste_fb_rollen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-08-17
        private static List <string> pr_f_liste_fb_rollen_erstellen( )
        {
            // Roles offered when connecting.
            List <string> l_liste;

            l_liste = null;
            l_liste = new List <string>();

            // The empty string comes first, so the default selection at index 0 is no role.
            l_liste.Add( string.Empty );
            l_liste.Add( "ADMIN" );

            return l_liste;

        } //pr_f_liste_fb_rollen_erstellen

        ///pr_f_liste_filter_operatoren_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-08-18
        private static List <string> pr_f_liste_filter_operatoren_erstellen( )
        {
            // Operator tokens offered for building a filter, in display order.
            List <string> l_liste;

            l_liste = null;
            l_liste = new List <string>();

            // The keywords and the comparison signs "=", "<" and ">" are plain strings. Compound
            // operators such as "<=" are not in the list.
            l_liste.Add( "LIKE" );
            l_liste.Add( "IS" );
            l_liste.Add( "AND" );
            l_liste.Add( "OR" );
            l_liste.Add( "NOT" );
            l_liste.Add( "IN" );
            l_liste.Add( "=" );
            l_liste.Add( "<" );
            l_liste.Add( ">" );

            return l_liste;

        } //pr_f_liste_filter_operatoren_erstellen

        ///pr_f_hs_fb_datentypen_blob_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_blob_erstellen( )
        {
            // Blob types as FbDbType values. Each set below is built new on each call and has an
            // int twin further down.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            // Binary and Text are the two blob templates from the column-type list.
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Binary ); //2
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Text ); //13

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_blob_erstellen

        ///pr_f_hs_fb_datentypen_integer_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_integer_erstellen( )
        {
            // Integer types; the numeric set repeats these three members.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            // The three integer widths from 16 to 64 bits; Decimal and Numeric are in a set of
            // their own.
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt ); //12
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Integer ); //10
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.BigInt ); //1

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_integer_erstellen

        ///pr_f_hs_fb_datentypen_num_dec_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_num_dec_erstellen( )
        {
            // Decimal and Numeric, the scaled types with precision and scale in their templates.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Decimal ); //6
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Numeric ); //11

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_num_dec_erstellen

        ///pr_f_hs_fb_datentypen_float_double_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_float_double_erstellen( )
        {
            // Float and Double, the binary floating-point types.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Float ); //8
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Double ); //7

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_float_double_erstellen

        ///pr_f_hs_fb_datentypen_zahlen_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_zahlen_erstellen( )
        {
            // Union of the integer, decimal/numeric and float/double sets: seven members. It has
            // to be kept in step with those three sets by hand.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            // Added in the same order as the three smaller sets; order does not matter in a
            // HashSet.
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt ); //12
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Integer ); //10
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.BigInt ); //1
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Decimal ); //6
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Numeric ); //11
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Float ); //8
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Double ); //7

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_zahlen_erstellen

        ///pr_f_hs_fb_datentypen_char_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_char_erstellen( )
        {
            // Char and VarChar, the fixed-size string types with size 50 in their templates.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Char ); //4
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.VarChar ); //16

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_char_erstellen

        ///pr_f_hs_fb_datentypen_char_text_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_char_text_erstellen( )
        {
            // Char and VarChar plus the Text blob: every type whose template has string as its CLR
            // type.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            // Text is in both this set and the blob set, so a type can belong to more than one
            // set.
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Char ); //4
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.VarChar ); //16
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Text ); //13

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_char_text_erstellen

        ///pr_f_hs_fb_datentypen_date_time_timestamp_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_date_time_timestamp_erstellen( )
        {
            // Date, Time and TimeStamp. The time-zone types are not included, matching their
            // removal from the selectable list.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Date ); //5
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Time ); //14
            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp ); //15

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_date_time_timestamp_erstellen

        ///pr_f_hs_fb_datentypen_bool_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<FirebirdSql.Data.FirebirdClient.FbDbType> pr_f_hs_fb_datentypen_bool_erstellen( )
        {
            // One member only, Boolean.
            System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <FirebirdSql.Data.FirebirdClient.FbDbType>();

            l_hs_return.Add( FirebirdSql.Data.FirebirdClient.FbDbType.Boolean ); //3

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_bool_erstellen

        ///pr_f_hs_fb_datentypen_blob_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_blob_int_erstellen( )
        {
            // The int twins below cast each FbDbType member to its underlying int, so they can be
            // tested against a raw numeric type value without converting it back to the enum.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            // Same members as the FbDbType blob set, cast to int.
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Binary ); //2
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Text ); //13

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_blob_int_erstellen

        ///pr_f_hs_fb_datentypen_integer_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_integer_int_erstellen( )
        {
            // Int twin of the integer set; keep the same three members as its FbDbType version.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt ); //12
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Integer ); //10
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.BigInt ); //1

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_integer_int_erstellen

        ///pr_f_hs_fb_datentypen_num_dec_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_num_dec_int_erstellen( )
        {
            // Int twin of the decimal/numeric set.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Decimal ); //6
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Numeric ); //11

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_num_dec_int_erstellen

        ///pr_f_hs_fb_datentypen_float_double_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_float_double_int_erstellen( )
        {
            // Int twin of the float/double set.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Float ); //8
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Double ); //7

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_float_double_int_erstellen

        ///pr_f_hs_fb_datentypen_zahlen_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_zahlen_int_erstellen( )
        {
            // Int twin of the numeric union; like the FbDbType version, it must contain every
            // member of the three smaller int sets.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt ); //12
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Integer ); //10
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.BigInt ); //1
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Decimal ); //6
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Numeric ); //11
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Float ); //8
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Double ); //7

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_zahlen_int_erstellen

        ///pr_f_hs_fb_datentypen_char_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_char_int_erstellen( )
        {
            // Int twin of the Char/VarChar set.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Char ); //4
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.VarChar ); //16

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_char_int_erstellen

        ///pr_f_hs_fb_datentypen_char_text_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_char_text_int_erstellen( )
        {
            // Int twin of the set of string-valued types, Text included.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Char ); //4
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.VarChar ); //16
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Text ); //13

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_char_text_int_erstellen

        ///pr_f_hs_fb_datentypen_date_time_timestamp_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_date_time_timestamp_int_erstellen( )
        {
            // Int twin of the date/time set.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Date ); //5
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Time ); //14
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp ); //15

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_date_time_timestamp_int_erstellen

        ///pr_f_hs_fb_datentypen_bool_int_erstellen fuehrt comando horizontal aus
        ///Erstellt: 2017-09-14
        ///Aktualisiert: 2017-09-14
        private static System.Collections.Generic.HashSet<int> pr_f_hs_fb_datentypen_bool_int_erstellen( )
        {
            // Int twin of the Boolean set, the last step of the driver.
            System.Collections.Generic.HashSet <int> l_hs_return;

            l_hs_return = null;
            l_hs_return = new System.Collections.Generic.HashSet <int>();

            // Casting to int uses the library enum's underlying value, so these sets follow the
            // client library's numbering rather than a number written here.
            l_hs_return.Add( (int)FirebirdSql.Data.FirebirdClient.FbDbType.Boolean ); //3

            return l_hs_return;

        } //pr_f_hs_fb_datentypen_bool_int_erstellen

        //@-AllesNeu:FIREBIRD
        //@-NeueDaten:Startup


    } //cls_listen
}
