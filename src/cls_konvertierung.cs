/*
 * Turns loosely typed values into typed ones for the rest of the program. It handles database cell
 * values as bool, string, integer, char or Type. It casts plain objects to specific forms,
 * controls and database-object classes. It resolves context-menu senders to the object reachable
 * through the menu's Tag or the tree node selected on a form. Every method first calls
 * cls_startwerte.p_v_default. The value conversions report a failed parse by returning a default
 * value and storing the result of cls_stop.p_f_err, or in some places cls_try.p_f_err, in the
 * shared flag cls_statics.p_eigenschaften.p_stop, which later steps and callers read to stop work.
 * The context-menu resolvers all go through pr_f_cms_tsmi_tag_objekt. p_f_datatyp_pruefung
 * combines the text helpers with p_f_konvertiert_einen_wert_nach_boolean to check and rewrite a
 * whole table column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ns_bits_controls;
namespace ns_gartaria
{
    /// <summary>
    /// Holds only static methods and no fields of its own. The shared flags these methods write
    /// directly are p_stop and p_fehler_aufgetreten_log_datei on cls_statics.p_eigenschaften.
    /// </summary>
    internal class cls_konvertierung
    {

        /// <summary> Konvertiert einen Wert nach Bool. </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static bool p_f_object_als_bool_convert(object l_objekt)
        {
            cls_startwerte.p_v_default();
            bool l_erg;
            bool l_parse;
            int nr;
            l_erg = false;
            // DBNull counts as false and is not reported, unlike a value that fails to parse.
            if (l_objekt is DBNull)
            {
                return l_erg;
            }
            l_parse = false;
            // Parsing goes through the string form. A bool, or the text "True" or "false" in any
            // letter case, succeeds. "1", "ja" or a null reference fail, because Convert.ToString
            // turns null into an empty string.
            l_parse = bool.TryParse(Convert.ToString(l_objekt), out l_erg);
            if (!l_parse)
            {
                // On failure the result is false, the same value DBNull gives, so callers cannot
                // tell the two apart by the return value alone; only p_stop shows the difference.
                l_erg = false;
            }
            nr = 0;
            // The counter is always 1 here and is only handed to cls_stop.p_f_err, formatted as
            // text, as its last argument.
            nr++;
            if (!l_parse)
            {
                // A failed parse overwrites the shared p_stop flag with whatever cls_stop.p_f_err
                // returns. A successful parse leaves p_stop untouched, so a value set earlier
                // survives this call.
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr));
            }
            return l_erg;

        }

        /// <summary> Konvertiert einen Wert nach String. </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static string p_f_object_als_string_convert(object l_objekt)
        {
            cls_startwerte.p_v_default();
            string l_erg;
            bool l_erfolg;
            int nr;
            int nr1;

            l_erg = string.Empty;

            // DBNull becomes an empty string without a report. A null reference is not caught here
            // and goes on to Convert.ToString, which also yields an empty string.
            if (l_objekt is DBNull)
            {
                return string.Empty;
            }

            nr = 0;
            l_erfolg = false;
            try
            {
                nr++;
                l_erfolg = false;

                // Convert.ToString formats with the current culture, so under a culture with comma
                // decimals a double 1.5 becomes the text "1,5".
                l_erg = Convert.ToString(l_objekt);
                l_erfolg = true;

            }
            catch (Exception ex)
            {
                // The result of cls_try.p_f_err is not stored here; only the l_erfolg check below
                // writes p_stop.
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", nr));
            }

            nr1 = 0;
            nr1++;
            // l_erfolg is set only after Convert.ToString has returned, so any exception leaves it
            // false. The method then returns the empty starting value together with the p_stop
            // update.
            if (!l_erfolg)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr1));
            }
            return l_erg;

        }

        /// <summary> Konvertiert einen Wert nach int16. </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static Int16 p_f_object_als_int16_convert(object l_objekt)
        {
            cls_startwerte.p_v_default();
            bool l_parse;
            
            Int16 l_erg;
            int nr;

            l_erg = 0;
            // DBNull yields 0 without any error report.
            if (l_objekt is DBNull)
            {
                return l_erg;
            }

            l_parse = false;
            // The text form must be a whole number in the range -32768 to 32767. A double 12.0
            // becomes the text "12" and parses. "70000" or "1,5" fail TryParse, give 0 and set
            // p_stop below.
            l_parse = Int16.TryParse(Convert.ToString(l_objekt), out l_erg);

            if (!l_parse)
            {
                l_erg = 0;
            }

            nr = 0;
            nr++;
            // Only a failed parse writes p_stop; success leaves the flag as it was.
            if (!l_parse)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr));
            }
            return l_erg;
        }

        /// <summary> Konvertiert einen Wert nach int32. </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static int p_f_object_als_int32_convert(object l_objekt)
        {
            cls_startwerte.p_v_default();
            bool l_parse;

            int l_erg;
            int nr;

            l_erg = 0;

            // DBNull yields 0 silently, while a null reference becomes an empty text, fails the
            // parse and is reported.
            if (l_objekt is DBNull)
            {
                return l_erg;
            }

            l_parse = false;
            // Same scheme as the Int16 method with the int range. "3000000000" exceeds the range,
            // so TryParse fails and the method returns 0 with p_stop set.
            l_parse = int.TryParse(Convert.ToString(l_objekt), out l_erg);
            if (!l_parse)
            {
                l_erg = 0;
            }
            nr = 0;

            nr++;
            if (!l_parse)
            {
                // The counter is always 1 when it reaches cls_stop.p_f_err.
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr));
            }
            return l_erg;
        }

        /// <summary>
        /// Konvertiert einen Wert nach int. <br/> 
        /// Alternative: System.Convert.ToInt32 <br/>
        ///              System.Convert.ToInt64   
        /// </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static int p_f_convert_to_int(object l_objekt)
        {
            cls_startwerte.p_v_default();
            int l_erg;
            int nr;

            l_erg = 0;
            // Null, and any value whose text form is empty, return 0 silently. That includes
            // DBNull and "". p_f_object_als_int32_convert, by contrast, reports an empty text.
            if (l_objekt == null)
            {
                return 0;
            }
            if (string.IsNullOrEmpty(Convert.ToString(l_objekt)))
            {
                return 0;
            }
            nr = 0;
            try
            {
                nr++;
                // This method uses Convert.ToInt32 rather than TryParse. Floating values are
                // rounded to the nearest even number on ties, so double 2.5 gives 2 and 3.5 gives
                // 4. A string such as "2.5", or a value outside the int range, throws and lands in
                // the catch.
                l_erg = System.Convert.ToInt32(l_objekt);
            }
            catch (Exception ex)
            {
                // The result of cls_try.p_f_err becomes p_stop, and the method returns 0. It is
                // called with false as its first flag, where the other conversions pass true.
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format("{0}", nr));
            }
            return l_erg;
        }

        /// <summary> Konvertiert einen Wert nach int64. </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static Int64 p_f_object_als_int64_convert(object l_objekt)
        {
            cls_startwerte.p_v_default();
            bool l_parse;

            Int64 l_erg;
            int nr;
            

            l_erg = 0;

            // DBNull yields 0 without an error report.
            if (l_objekt is DBNull)
            {
                return l_erg;
            }

            l_parse = false;
            // Accepts whole-number text within the Int64 range. A fraction such as "1,5" or a
            // longer number fails, gives 0 and sets p_stop below.
            l_parse = Int64.TryParse(Convert.ToString(l_objekt), out l_erg);
            if (!l_parse)
            {
                l_erg = 0;
            }
            nr = 0;
            nr++;
            if (!l_parse)
            {
                // As in the other TryParse methods, p_stop is written only when the parse fails.
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr));
            }
            return l_erg;
        }

        /// <summary>
        /// Konvertiert einen Wert nach long. <br/> 
        /// Alternative: System.Convert.ToInt64 <br/>
        /// </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static long p_f_convert_to_long(object l_objekt)
        {
            cls_startwerte.p_v_default();
            string l_text;
            long l_erg;
            int nr;
            int nr1;

            l_erg = 0;
            l_text = string.Empty;
            /// Zahlentext vorbereiten
            l_text = pr_f_zahlentext_korrigieren(l_objekt);


            // pr_f_zahlentext_korrigieren returns an empty text in two cases. One is a null or
            // empty input. The other is an input with more than one comma when p_stop ended up
            // true. Both cases are reported here.
            nr1 = 0;
            nr1++;
            if (string.IsNullOrEmpty(l_text))
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr1));
            }
            // p_stop is read as a whole, so whatever it holds at this point, whether set by the
            // helper or by the line above, ends the method with 0 before any parse.
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return l_erg;
            }

            nr = 0;
            try
            {
                nr++;
                // Convert.ToInt64 parses the cleaned text with the current culture. A text it
                // cannot read, or one outside the long range, lands in the catch and leaves 0.
                l_erg = System.Convert.ToInt64(l_text);
            }
            catch (Exception ex)
            {
                // As in p_f_convert_to_int, the cls_try.p_f_err result becomes p_stop, called with
                // false as its first flag.
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format("{0}", nr));
            }
            return l_erg;
        }

        /// <summary>
        /// Konvertiert einen Wert nach char. <br/> 
        /// </summary>
        /// <param name="l_objekt"> Der Wert.</param>
        internal static char p_f_convert_to_char(object l_objekt)
        {
            cls_startwerte.p_v_default();
            char l_erg;
            int nr;

            l_erg = char.MinValue;

            nr = 0;
            try
            {
                nr++;
                // Convert.ToChar accepts a one-character string or an integer code, so 65 gives
                // 'A'. A null reference yields char.MinValue. A longer or empty string, DBNull, or
                // a code outside 0 to 65535 throws. The method then returns char.MinValue with
                // p_stop set from cls_try.p_f_err.
                l_erg = System.Convert.ToChar(l_objekt);
            }
            catch (Exception ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(ex, false, true, false, string.Format("{0}", nr));
            }
            return l_erg;
        }

        /// <summary> Konvertiert ein Objekt in Type. </summary>
        /// <param name="l_objekt">Der Wert.</param>
        /// <returns> Der Typ des Wertes.</returns>
        internal static System.Type p_f_object_als_system_type_convert(object l_objekt)
        {
            cls_startwerte.p_v_default();
            Type l_erg;
            string[] l_namen;
            string l_wert;
            string l_enum_wert;
            int l_ub;
            bool l_erfolg;
            Type l_rueckgabe;
            int nr;
            int nr3;
            l_rueckgabe = null;

            // DBNull yields null. Otherwise resolution runs in up to three stages, each only when
            // the earlier ones left the result null.
            if (l_objekt is DBNull)
            {
                return null;
            }
            l_erg = null;
            l_erfolg = false;
            nr = 0;
            try
            {
                nr++;
                l_erg = null;
                // A string is treated as a type name, so Type.GetType("System.Int32") gives
                // typeof(int) and a name it cannot find gives null. A Type instance is passed
                // through unchanged. Any other object leaves null for the next stage.
                if (l_objekt.GetType() == typeof(String))
                {
                    l_erg = Type.GetType(Convert.ToString(l_objekt));
                }
                else
                {
                    l_erg = l_objekt as Type;
                }
            }
            catch (Exception ex)
            {
                // Errors from the first stage are reported through cls_try.p_f_err, but its result
                // is not stored in p_stop.
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", nr));
            }

            // Second stage: the runtime type of the value itself. A string naming an unknown type
            // therefore ends as typeof(string), and an int 5 ends as typeof(int).
            if (l_erg == null)
            {
                try
                {
                    nr++;
                    l_erg = null;
                    l_erg = l_objekt.GetType();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", nr));
                }
            }

            // Third stage: the text form is searched for the names of System.TypeCode, in the
            // order Enum.GetNames returns them. The first name found anywhere in the text triggers
            // Type.GetType on the whole text and ends the search.
            if (l_erg == null)
            {
                try
                {
                    nr++;
                    l_erfolg = false;

                    l_wert = String.Empty;
                    l_wert = Convert.ToString(l_objekt);
                    l_namen = null;
                    l_namen = Enum.GetNames(typeof(System.TypeCode));
                    l_ub = 0;
                    l_ub = l_namen.Length;

                    int l_index = 0;
                    for (l_index = 0; l_index < l_ub; l_index++)
                    {
                        l_enum_wert = null;
                        l_enum_wert = l_namen[l_index];
                        if (l_wert.Contains(l_enum_wert))
                        {
                            l_erg = Type.GetType(l_wert);
                            break;
                        }
                    }
                    l_index = 0;
                    // Reaching this line counts as success even when no name matched. Only an
                    // exception keeps l_erfolg false and sets p_stop below.
                    l_erfolg = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", nr));
                }
                nr3 = 0;
                nr3++;
                if (!l_erfolg)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr3));
                }
            }

            // The result is moved to l_rueckgabe so the working variables can be cleared before
            // returning.
            l_rueckgabe = l_erg;
            l_erg = null;
            l_namen = null;
            return l_rueckgabe;
        }

        /// <summary> Konvertiert ein Objekt in frm_dgv. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static frm_dgv p_f_object_als_frm_dgv(
            object l_objekt)
        {
            cls_startwerte.p_v_default();
            frm_dgv l_erg;

            l_erg = null;

            // A null input returns null directly, before any type test.
            if (l_objekt == null)
            {
                return l_erg;
            }

            // The is test followed by as returns the same reference for a frm_dgv or any subclass
            // of it, and null for anything else. No error is reported either way.
            if (l_objekt is frm_dgv)
            {
                l_erg = l_objekt as frm_dgv;
            }

            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in frm_schnellansicht. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static frm_schnellansicht p_f_object_als_frm_schnellansicht(object l_objekt)
        {
            cls_startwerte.p_v_default();
            frm_schnellansicht l_erg;
            l_erg = null;

            if (l_objekt == null)
            {
                return l_erg;
            }

            // Same pattern as p_f_object_als_frm_dgv: a wrong type yields null without touching
            // p_stop.
            if (l_objekt is frm_schnellansicht)
            {
                l_erg = l_objekt as frm_schnellansicht;
            }
            return l_erg;
        }

        /// <summary> Konvertiert ein Objekt in uc_dgv. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static uc_dgv p_f_object_als_cls_dgv(
            object l_objekt)
        {
            cls_startwerte.p_v_default();
            uc_dgv l_erg;

            l_erg = null;

            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the uc_dgv reference, or null for any other type.
            if (l_objekt is uc_dgv)
            {
                l_erg = l_objekt as uc_dgv;
            }

            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_datenbank. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_datenbank p_f_object_als_fb_datenbank(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_datenbank l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Subclasses of cls_fb_datenbank pass the is test; every other type gives null
            // silently.
            if (l_objekt is cls_fb_datenbank)
            {
                l_erg = l_objekt as cls_fb_datenbank;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_user_tabelle. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_user_tabelle p_f_object_als_fb_user_tabelle(
            object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_user_tabelle l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }

            // Any object that is a cls_fb_user_tabelle, including a subclass, is returned; others
            // give null.
            if (l_objekt is cls_fb_user_tabelle)
            {
                l_erg = l_objekt as cls_fb_user_tabelle;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_view. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_view p_f_object_als_fb_view(
            object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_view l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }

            // Returns the view object, or null for other types, without reporting.
            if (l_objekt is cls_fb_view)
            {
                l_erg = l_objekt as cls_fb_view;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_system_tabelle. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_system_tabelle p_f_object_als_fb_system_tabelle(
            object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_system_tabelle l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the single system table object, or null for other types.
            if (l_objekt is cls_fb_system_tabelle)
            {
                l_erg = l_objekt as cls_fb_system_tabelle;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_system_tabellen. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_system_tabellen p_f_object_als_fb_system_tabellen(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_system_tabellen l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Works on the collection type cls_fb_system_tabellen, not on a single table; other
            // types give null.
            if (l_objekt is cls_fb_system_tabellen)
            {
                l_erg = l_objekt as cls_fb_system_tabellen;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_spalte. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_spalte p_f_object_als_fb_spalte(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_spalte l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the column object, or null for other types.
            if (l_objekt is cls_fb_spalte)
            {
                l_erg = l_objekt as cls_fb_spalte;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_trigger. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_trigger p_f_object_als_fb_trigger(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_trigger l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the trigger object, or null for other types.
            if (l_objekt is cls_fb_trigger)
            {
                l_erg = l_objekt as cls_fb_trigger;
            }
            return l_erg;
        }

        /// <summary> Konvertiert ein Objekt in cls_fb_generator. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_generator p_f_object_als_fb_generator(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_generator l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the generator object, or null for other types.
            if (l_objekt is cls_fb_generator)
            {
                l_erg = l_objekt as cls_fb_generator;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_domain. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_domain p_f_object_als_fb_domain(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_domain l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the domain object, or null for other types.
            if (l_objekt is cls_fb_domain)
            {
                l_erg = l_objekt as cls_fb_domain;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_exception. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_exception p_f_object_als_fb_exception(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_exception l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the cls_fb_exception object, or null for other types. Nothing is thrown.
            if (l_objekt is cls_fb_exception)
            {
                l_erg = l_objekt as cls_fb_exception;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_function. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_function p_f_object_als_fb_function(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_function l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the function object, or null for other types.
            if (l_objekt is cls_fb_function)
            {
                l_erg = l_objekt as cls_fb_function;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_fb_procedure. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_procedure p_f_object_als_fb_procedure(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_procedure l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the procedure object, or null for other types.
            if (l_objekt is cls_fb_procedure)
            {
                l_erg = l_objekt as cls_fb_procedure;
            }

            return l_erg;
        }

        /// <summary> Konvertiert ein Objekt in cls_fb_role. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_fb_role p_f_object_als_fb_role(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_fb_role l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the role object, or null for other types.
            if (l_objekt is cls_fb_role)
            {
                l_erg = l_objekt as cls_fb_role;
            }
            return l_erg;
        }
        /// <summary> Konvertiert ein Objekt in FbServerType. </summary>
        /// <param name="l_objekt"> Der Name des Servertyps.</param>
        internal static FbServerType p_f_string_als_fb_server_type(object l_objekt)
        {
            cls_startwerte.p_v_default();
            FbServerType l_erg;
            string l_wert;
            l_erg = FbServerType.Default;

            // Only a string is examined; any other value yields FbServerType.Default.
            if (l_objekt.GetType() != typeof(string))
            {
                return l_erg;
            }
            l_wert = string.Empty;
            l_wert = Convert.ToString(l_objekt);
            // The text is compared to the exact member names with case-sensitive equality.
            // "Embedded" selects FbServerType.Embedded. "embedded", or any text other than the two
            // names, falls back to Default.
            if (Enum.GetName(typeof(FbServerType), FbServerType.Default) == l_wert)
            {
                l_erg = FbServerType.Default;
            }
            else if (Enum.GetName(typeof(FbServerType), FbServerType.Embedded) == l_wert)
            {
                l_erg = FbServerType.Embedded;
            }

            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in cls_datatable. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static cls_datatable p_f_object_als_datatable(object l_objekt)
        {
            cls_startwerte.p_v_default();
            cls_datatable l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the cls_datatable reference, or null for any other type, including a plain
            // DataTable that is not a cls_datatable.
            if (l_objekt is cls_datatable)
            {
                l_erg = l_objekt as cls_datatable;
            }
            return l_erg;
        }

        /// <summary> Konvertiert ein Objekt in BindingSource. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static BindingSource p_f_object_als_binding_source(object l_objekt)
        {
            cls_startwerte.p_v_default();
            BindingSource l_erg;
            l_erg = null;
            if (l_objekt == null)
            {
                return l_erg;
            }
            // Returns the BindingSource, or null for other types.
            if (l_objekt is BindingSource)
            {
                l_erg = l_objekt as BindingSource;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in DataGridView. </summary>
        /// <param name="l_objekt"> Das Objekt.</param>
        internal static DataGridView p_f_object_als_datagridview(object l_objekt)
        {
            cls_startwerte.p_v_default();
            DataGridView l_erg;

            l_erg = null;

            if (l_objekt == null)
            {
                return l_erg;
            }

            // Any DataGridView, including a subclass, is returned; other objects give null.
            if (l_objekt is DataGridView)
            {
                l_erg = l_objekt as DataGridView;
            }
            return l_erg;
        }

        /// <summary> Konvertiert ein Objekt in ContextMenuStrip. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static ContextMenuStrip p_f_sender_cms_als_cms(object l_sender)
        {
            cls_startwerte.p_v_default();
            ToolStripMenuItem l_tsmi;
            ContextMenuStrip l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            l_tsmi = null;
            // The sender may be the strip itself or one of its items.
            if (l_sender is ContextMenuStrip)
            {
                l_erg = l_sender as ContextMenuStrip;
            }
            else if (l_sender is ToolStripMenuItem)
            {
                l_tsmi = l_sender as ToolStripMenuItem;
                // A menu item counts only when its direct Owner is a ContextMenuStrip. An item
                // inside a plain submenu is owned by that submenu's drop-down, which is not a
                // ContextMenuStrip, so the result is null.
                if (l_tsmi.Owner is ContextMenuStrip)
                {
                    l_erg = l_tsmi.Owner as ContextMenuStrip;
                }
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein Objekt in ToolStripMenuItem. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static ToolStripMenuItem p_f_sender_als_tsmi(object l_sender)
        {
            cls_startwerte.p_v_default();
            ToolStripMenuItem l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            // Returns the sender as a menu item, or null when the event came from another control.
            if (l_sender is ToolStripMenuItem)
            {
                l_erg = l_sender as ToolStripMenuItem;
            }

            return l_erg;

        }

        /// <summary>
        /// Konvertiert l_sender des cms zu einem cls_fb_datenbank. <br/>
        /// Gefunden wird das cls_fb_datenbank Objekt im Tag des l_sender. <br/>
        /// </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static cls_fb_datenbank p_f_sender_tsmi_tag_als_fb_datenbank(object l_sender)
        {
            cls_startwerte.p_v_default();
            ToolStripMenuItem l_tsmi;
            cls_fb_datenbank l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            // Only a menu item sender is accepted. A ContextMenuStrip sender returns null here,
            // unlike the path through pr_f_cms_tsmi_tag_objekt, which accepts both.
            if (!(l_sender is ToolStripMenuItem))
            {
                return l_erg;
            }

            l_tsmi = null;
            l_tsmi = l_sender as ToolStripMenuItem;

            /// Prüfung Tag
            if (l_tsmi.Tag == null)
            {
                return l_erg;
            }

            // Reads the Tag of the item itself, not of its owning strip. The Tag must hold a
            // cls_fb_datenbank or a subclass.
            if (!(l_tsmi.Tag is cls_fb_datenbank))
            {
                return l_erg;
            }

            l_erg = l_tsmi.Tag as cls_fb_datenbank;
            return l_erg;

        }

        /// <summary>
        /// Konvertiert das Tag eines TreeNode zu einem cls_fb_user_tabelle. <br/>
        /// </summary>
        /// <param name="l_treenode"> Der Knoten.</param>
        internal static cls_fb_user_tabelle p_f_treenode_tag_als_fb_user_tabelle(TreeNode l_treenode)
        {
            cls_startwerte.p_v_default();
            cls_fb_user_tabelle l_user_t;
            cls_fb_user_tabelle l_erg;
            l_erg = null;

            if (l_treenode == null)
            {
                return l_erg;
            }

            if (l_treenode.Tag == null)
            {
                return l_erg;
            }

            // The test compares exact runtime types with GetType, so subclasses of
            // cls_fb_user_tabelle are rejected. A cls_fb_view passes the test but is then cast
            // with as to cls_fb_user_tabelle. It comes back as that reference only if the view
            // type derives from it, and as null otherwise.
            if (l_treenode.Tag.GetType() != typeof(cls_fb_user_tabelle) &&
                l_treenode.Tag.GetType() != typeof(cls_fb_view))
            {
                return l_erg;
            }

            l_user_t = null;
            l_user_t = l_treenode.Tag as cls_fb_user_tabelle;
            l_erg = l_user_t;
            l_user_t = null;
            return l_erg;
        }

        /// <summary>
        /// Konvertiert das Tag eines TreeNode zu einem cls_fb_tabelle_basis. <br/>
        /// </summary>
        /// <param name="l_treenode"> Der Knoten.</param>
        internal static cls_fb_tabelle_basis p_f_treenode_tag_als_fb_tabelle_basis(TreeNode l_treenode)
        {
            cls_startwerte.p_v_default();
            cls_fb_tabelle_basis l_tbl_objekt;
            cls_fb_tabelle_basis l_erg;
            l_erg = null;

            if (l_treenode == null)
            {
                return l_erg;
            }

            if (l_treenode.Tag == null)
            {
                return l_erg;
            }

            // Uses is, so any subclass of cls_fb_tabelle_basis passes. The extra cls_fb_view test
            // lets a view through, and the as cast then returns it only if it is a
            // cls_fb_tabelle_basis.
            if (!(l_treenode.Tag is cls_fb_tabelle_basis) &&
                !(l_treenode.Tag is cls_fb_view))
            {
                return l_erg;
            }

            l_tbl_objekt = null;
            l_tbl_objekt = l_treenode.Tag as cls_fb_tabelle_basis;
            l_erg = l_tbl_objekt;
            l_tbl_objekt = null;
            return l_erg;
        }

        /// <summary> Ermittelt das frm_dgv zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static frm_dgv p_f_cms_tsmi_frm_dgv(object l_sender)
        {
            cls_startwerte.p_v_default();
            frm_datenbank l_frm_db;
            uc_dgv l_cls_dgv;
            TreeNode l_tn;
            Control l_containing_control;
            object l_tag_objekt;
            frm_dgv l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            l_tag_objekt = null;
            // The Tag comes from the sender itself, either a ContextMenuStrip or a
            // ToolStripMenuItem. Any other sender type, or an empty Tag, ends here with null.
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }

            l_frm_db = null;
            l_cls_dgv = null;
            l_tn = null;
            l_containing_control = null;

            if (l_tag_objekt is uc_dgv)
            {
                l_cls_dgv = l_tag_objekt as uc_dgv;
                // A grid user control leads to the form that hosts it. That form is returned only
                // if it is a frm_dgv. A control not yet placed on a form has no top-level control
                // and gives null.
                l_containing_control = ((Control)l_cls_dgv).TopLevelControl;
                if (l_containing_control is frm_dgv)
                {
                    l_erg = l_containing_control as frm_dgv;
                }
            }
            else if (l_tag_objekt is frm_dgv)
            {
                l_erg = l_tag_objekt as frm_dgv;
            }
            else if (l_tag_objekt is frm_datenbank)
            {
                l_frm_db = l_tag_objekt as frm_datenbank;
                // On the database form, the current selection in p_trv_db_objekte decides. No
                // selection gives null.
                l_tn = l_frm_db.p_trv_db_objekte.SelectedNode;
                if (l_tn == null)
                {
                    return l_erg;
                }
                // A view, user table or system table node each yields p_frm_dgv_daten, read
                // through cls_fb_tabelle_basis. cls_fb_view is tested first, and any other node
                // type leaves null.
                if (l_tn.Tag is cls_fb_view)
                {
                    l_erg = (l_tn.Tag as cls_fb_tabelle_basis).p_frm_dgv_daten;
                }
                else if (l_tn.Tag is cls_fb_user_tabelle)
                {
                    l_erg = (l_tn.Tag as cls_fb_tabelle_basis).p_frm_dgv_daten;
                }
                else if (l_tn.Tag is cls_fb_system_tabelle)
                {
                    l_erg = (l_tn.Tag as cls_fb_tabelle_basis).p_frm_dgv_daten;
                }
            }

            return l_erg;
        }

        /// <summary> Ermittelt das DataGridView zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static DataGridView p_f_cms_tsmi_dgv(object l_sender)
        {
            cls_startwerte.p_v_default();
            frm_schnellansicht l_frm_ansicht;
            object l_tag_objekt;
            DataGridView l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }

            l_frm_ansicht = null;
            // Two Tag shapes are recognised: the grid itself, or a quick-view form whose
            // p_dgv_daten grid is returned. Everything else gives null.
            if (l_tag_objekt is DataGridView)
            {
                /// Das Objekt l_tag_objekt ist schon das gesuchte Objekt.
                l_erg = l_tag_objekt as DataGridView;
            }
            else if (l_tag_objekt is frm_schnellansicht)
            {
                l_frm_ansicht = l_tag_objekt as frm_schnellansicht;
                l_erg = l_frm_ansicht.p_dgv_daten;
            }
            return l_erg;
        }

        /// <summary> Ermittelt das cls_fb_tabelle_basis zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static cls_fb_tabelle_basis p_f_cms_tsmi_fb_tabelle_basis(object l_sender)
        {
            cls_startwerte.p_v_default();
            frm_datenbank l_frm_db;
            frm_dgv l_frm_dgv;
            TreeNode l_tn;
            object l_tag_objekt;
            cls_fb_tabelle_basis l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            /// Endpunkt cls_fb_tabelle_basis.
            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }
            l_frm_db = null;
            l_frm_dgv = null;
            l_tn = null;

            // On the database form, the table object comes straight from the selected tree node.
            // Only view, user table and system table nodes count, and no selection gives null.
            if (l_tag_objekt is frm_datenbank)
            {
                l_frm_db = l_tag_objekt as frm_datenbank;
                l_tn = l_frm_db.p_trv_db_objekte.SelectedNode;
                if (l_tn == null)
                {
                    return l_erg;
                }
                if (l_tn.Tag is cls_fb_view)
                {
                    l_erg = l_tn.Tag as cls_fb_tabelle_basis;
                }
                else if (l_tn.Tag is cls_fb_user_tabelle)
                {
                    l_erg = l_tn.Tag as cls_fb_tabelle_basis;
                }
                else if (l_tn.Tag is cls_fb_system_tabelle)
                {
                    l_erg = l_tn.Tag as cls_fb_tabelle_basis;
                }
            }
            else if (l_tag_objekt is frm_dgv)
            {
                // From a grid form, the table object comes from its p_fb_tabelle_basis property.
                l_frm_dgv = l_tag_objekt as frm_dgv;
                l_erg = l_frm_dgv.p_fb_tabelle_basis;
            }


            return l_erg;
        }

        /// <summary> Ermittelt das frm_datenbanken zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static frm_datenbanken p_f_cms_tsmi_frm_datenbanken(object l_sender)
        {
            cls_startwerte.p_v_default();
            object l_tag_objekt;
            frm_datenbanken l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }
            // Succeeds only when the menu's Tag holds the database list form itself; no tree or
            // parent lookup is done.
            if (l_tag_objekt is frm_datenbanken)
            {
                l_erg = l_tag_objekt as frm_datenbanken;
            }
            return l_erg;

        }

        /// <summary> Ermittelt das frm_datenbank zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static frm_datenbank p_f_cms_tsmi_frm_datenbank(object l_sender)
        {
            cls_startwerte.p_v_default();
            object l_tag_objekt;
            frm_datenbank l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }
            // Succeeds only when the menu's Tag is the database form itself.
            if (l_tag_objekt is frm_datenbank)
            {
                l_erg = l_tag_objekt as frm_datenbank;
            }

            return l_erg;

        }

        /// <summary> Ermittelt das cls_fb_datenbank zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static cls_fb_datenbank p_f_cms_tsmi_fb_datenbank(object l_sender)
        {
            cls_startwerte.p_v_default();
            frm_datenbanken l_frm_dbs;
            frm_datenbank l_form_db;
            TreeNode l_tn;
            object l_tag_objekt;
            cls_fb_datenbank l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            /// Endpunkt cls_fb_datenbank.
            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }

            l_frm_dbs = null;
            l_form_db = null;
            l_tn = null;

            // Three Tag shapes lead to a database object. The first is the object itself. The
            // second is a database form that holds it in p_fb_datenbank. The third is the database
            // list form, where the node selected in p_trv_datenbanken supplies it.
            if (l_tag_objekt is cls_fb_datenbank)
            {
                l_erg = l_tag_objekt as cls_fb_datenbank;
            }
            else if (l_tag_objekt is frm_datenbank)
            {
                l_form_db = l_tag_objekt as frm_datenbank;
                l_erg = l_form_db.p_fb_datenbank;
            }
            else if (l_tag_objekt is frm_datenbanken)
            {
                l_frm_dbs = l_tag_objekt as frm_datenbanken;
                l_tn = l_frm_dbs.p_trv_datenbanken.SelectedNode;
                // Only a node whose Tag is a cls_fb_datenbank yields a result; other nodes give
                // null.
                if (l_tn.Tag is cls_fb_datenbank)
                {
                    l_erg = l_tn.Tag as cls_fb_datenbank;
                }
            }


            return l_erg;

        }

        /// <summary> Ermittelt das cls_fb_spalte zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static cls_fb_spalte p_f_cms_tsmi_fb_spalte(object l_sender)
        {
            cls_startwerte.p_v_default();
            object l_tag_objekt;
            frm_datenbank l_form_db;
            TreeNode l_tn;
            cls_fb_spalte l_erg;

            l_erg = null;
            if (l_sender == null)
            {
                return l_erg;
            }

            /// Endpunkt cls_fb_spalte.
            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }
            l_form_db = null;
            l_tn = null;
            // Only the database form Tag leads anywhere. The column comes from the selected tree
            // node, and no selection or another node type gives null.
            if (l_tag_objekt is frm_datenbank)
            {
                l_form_db = l_tag_objekt as frm_datenbank;
                l_tn = l_form_db.p_trv_db_objekte.SelectedNode;
                if (l_tn != null)
                {
                    if (l_tn.Tag is cls_fb_spalte)
                    {
                        l_erg = l_tn.Tag as cls_fb_spalte;
                    }
                }
            }

            return l_erg;
        }

        /// <summary> Ermittelt das cls_fb_generator zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static cls_fb_generator p_f_cms_tsmi_fb_generator(object l_sender)
        {
            cls_startwerte.p_v_default();
            object l_tag_objekt;
            frm_datenbank l_form_db;
            TreeNode l_tn;
            cls_fb_generator l_erg;

            l_erg = null;
            if (l_sender == null)
            {
                return l_erg;
            }

            /// Endpunkt cls_fb_generator.
            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }
            l_form_db = null;
            l_tn = null;
            // Same route as for columns: the database form's selected node must carry a generator
            // object.
            if (l_tag_objekt is frm_datenbank)
            {
                l_form_db = l_tag_objekt as frm_datenbank;
                l_tn = l_form_db.p_trv_db_objekte.SelectedNode;
                if (l_tn == null)
                {
                    return l_erg;
                }

                if (l_tn.Tag is cls_fb_generator)
                {
                    l_erg = l_tn.Tag as cls_fb_generator;
                }
            }

            return l_erg;
        }

        /// <summary> Ermittelt das cls_fb_trigger zum Sender eines Kontextmenüs. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static cls_fb_trigger p_f_cms_tsmi_fb_trigger(object l_sender)
        {
            cls_startwerte.p_v_default();
            object l_tag_objekt;
            frm_datenbank l_form_db;
            TreeNode l_tn;
            cls_fb_trigger l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            /// Endpunkt cls_fb_trigger.
            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }
            l_form_db = null;
            l_tn = null;

            // Same route as for columns and generators: the selected node on the database form
            // must carry a trigger object.
            if (l_tag_objekt is frm_datenbank)
            {
                l_form_db = l_tag_objekt as frm_datenbank;
                l_tn = l_form_db.p_trv_db_objekte.SelectedNode;
                if (l_tn == null)
                {
                    return l_erg;
                }

                if (l_tn.Tag is cls_fb_trigger)
                {
                    l_erg = l_tn.Tag as cls_fb_trigger;
                }
            }

            return l_erg;

        }

        /// <summary> Ermittelt die PictureBox im Tag eines Menüeintrags. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static PictureBox p_f_sender_tsmi_tag_als_picturebox(object l_sender)
        {
            cls_startwerte.p_v_default();
            ToolStripMenuItem l_tsmi;
            PictureBox l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            // Only a menu item sender is accepted, and its own Tag is read, not the strip's.
            if (!(l_sender is ToolStripMenuItem))
            {
                return l_erg;
            }

            l_tsmi = null;
            l_tsmi = l_sender as ToolStripMenuItem;
            if (l_tsmi == null)
            {
                return l_erg;
            }

            /// Prüfung Tag
            if (l_tsmi.Tag == null)
            {
                return l_erg;
            }
            // Returns the PictureBox held in the item's Tag, or null when the Tag is empty or of
            // another type.
            if (!(l_tsmi.Tag is PictureBox))
            {
                return l_erg;
            }

            l_erg = l_tsmi.Tag as PictureBox;
            return l_erg;

        }

        /// <summary> Ermittelt die RichTextBox im Tag eines Menüeintrags. </summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static RichTextBox p_f_sender_tsmi_tag_als_ritchtextbox(object l_sender)
        {
            cls_startwerte.p_v_default();
            ToolStripMenuItem l_tsmi;
            RichTextBox l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            // Only a menu item sender is accepted, and its own Tag is read.
            if (!(l_sender is ToolStripMenuItem))
            {
                return l_erg;
            }

            l_tsmi = null;
            l_tsmi = l_sender as ToolStripMenuItem;
            if (l_tsmi == null)
            {
                return l_erg;
            }

            /// Prüfung Tag
            if (l_tsmi.Tag == null)
            {
                return l_erg;
            }
            // Returns the RichTextBox held in the item's Tag, or null when the Tag is empty or of
            // another type.
            if (!(l_tsmi.Tag is RichTextBox))
            {
                return l_erg;
            }

            l_erg = l_tsmi.Tag as RichTextBox;
            return l_erg;

        }

        /// <summary> Ermittelt das frm_import zum Sender eines Kontextmenüs.</summary>
        /// <param name="l_sender"> Das Objekt des Menüs.</param>
        internal static frm_import p_f_cms_tsmi_frm_import(object l_sender)
        {
            cls_startwerte.p_v_default();
            object l_tag_objekt;
            frm_import l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            l_tag_objekt = null;
            l_tag_objekt = pr_f_cms_tsmi_tag_objekt(l_sender);
            if (l_tag_objekt == null)
            {
                return l_erg;
            }

            // Succeeds only when the menu's Tag holds the import form itself.
            if (l_tag_objekt is frm_import)
            {
                l_erg = l_tag_objekt as frm_import;
            }
            return l_erg;

        }

        /// <summary> Konvertiert ein string[]-Objekt in eine List-Objekt. </summary>
        /// <returns> Liste von string.</returns>  
        /// <param name="l_string_array"> Die Werte.</param>
        internal static List<string> p_f_array_zu_liste(string[] l_string_array)
        {
            cls_startwerte.p_v_default();
            List<string> l_liste;

            l_liste = new List<string>();
            // Copies the values in array order, keeping duplicates and null entries. An empty
            // array gives an empty list.
            foreach (string l_wert in l_string_array)
            {
                l_liste.Add(l_wert);
            }
            return l_liste;
        }

        /// <summary>
        /// Konvertiert bestimmte Werte in: true/false oder eine leere Zeichenkette. <br/>
        /// </summary>
        /// <param name="l_wert_string"> Der Wert.</param>
        internal static string p_f_konvertiert_einen_wert_nach_boolean(string l_wert_string)
        {
            cls_startwerte.p_v_default();
            string l_erg;
            string l_wert;

            l_wert = string.Empty;
            l_erg = string.Empty;

            // Lower-casing with the current culture makes the match case-insensitive. "JA", "Wahr"
            // or "TRUE" give "true", and "Nein" or "No" give "false".
            l_erg = l_wert_string.ToLower();
            if (l_erg == "ja")
            {
                l_wert = "true";
            }
            else if (l_erg == "nein")
            {
                l_wert = "false";
            }
            else if (l_erg == "wahr")
            {
                l_wert = "true";
            }
            else if (l_erg == "falsch")
            {
                l_wert = "false";
            }
            else if (l_erg == "yes")
            {
                l_wert = "true";
            }
            else if (l_erg == "no")
            {
                l_wert = "false";
            }
            else if (l_erg == "true")
            {
                l_wert = "true";
            }
            else if (l_erg == "false")
            {
                l_wert = "false";
            }
            else
            {
                /// Ein Wert für ein 'Boolean' Feld konnte nicht erkannt werden: {0}
                cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = true;
                // Unrecognised text, including an empty one, is logged and raises the shared
                // log-error flag. It comes back as an empty string, so the caller gets neither
                // "true" nor "false".
                cls_fehler_loggen.p_v_meldung_loggen(
                    "Ein Wert für ein 'Boolean' Feld konnte nicht erkannt werden: " + l_wert_string);
            }

            return l_wert;

        }

        /// <summary>
        /// Prüft, ob die Werte einer Spalte zum eingestellten Datentyp passen. <br/>
        /// </summary>
        /// <param name="l_tabelle"> Die Tabelle mit den Werten.</param>
        /// <param name="l_fb_spalte"> Die Spalte.</param>
        internal static bool p_f_datatyp_pruefung(
            cls_datatable l_tabelle,
            cls_fb_spalte l_fb_spalte)
        {
            cls_startwerte.p_v_default();
            DataRow l_dr;
            Type l_type_external;
            Type l_type_internall;
            object l_mixed;

            string l_text;
            bool l_vergleich_ok;

            int nr;
            int nr1;
            bool l_erg;
            l_erg = false;

            /// Ermittlung Type innen.
            /// 
            l_type_internall = null;
            l_type_internall = l_fb_spalte.p_DataType;

            /// Ermittlung Type außen.
            /// 
            l_type_external = null;
            // The target for the final Convert.ChangeType test is the column type. TimeSpan
            // columns are the exception and are tested as DateTime, so a time text such as
            // "12:30:00.5" must be readable as a date-time value.
            l_type_external = l_fb_spalte.p_DataType;
            if (l_fb_spalte.p_DataType == typeof(TimeSpan))
            {
                l_type_external = typeof(DateTime);
            }

            nr = 0;
            nr1 = 0;
            int l_index = 0;
            // Rows are processed in order, and the loop stops at the first row whose value fails.
            // Rows checked before it may already have been rewritten.
            int l_anzahl = l_tabelle.Rows.Count;
            for (l_index = 0; l_index < l_anzahl; l_index++)
            {
                l_dr = null;
                l_dr = l_tabelle.Rows[l_index];

                l_text = null;
                // The cell is read by p_ColumnName, and its text form is trimmed. Empty or
                // whitespace-only cells are skipped and so always pass, without touching the
                // counters.
                l_text = Convert.ToString(l_dr[l_fb_spalte.p_ColumnName]);
                l_text = l_text.Trim();

                if (string.IsNullOrEmpty(l_text))
                {
                    continue;
                }
                l_vergleich_ok = false;
                try
                {
                    nr1++;

                    l_vergleich_ok = false;

                    ///  zusätzliche prüfungen ...

                    if (l_fb_spalte.p_DataType == typeof(string))
                    {
                    }
                    else if (l_fb_spalte.p_DataType == typeof(DateTime))
                    {
                    }
                    else if (l_fb_spalte.p_DataType == typeof(TimeSpan))
                    {
                        /// Zeiten müssen das Format 00:00:00.00 haben: 
                        /// Da die Werte zuerst in ein Datetime gewandelt werden, wäre es egal ob "." oder ":".
                        l_text = l_text.Replace(",", ".");
                        // The cleaned text is written back into the row, so the check also changes
                        // the table the caller passed in.
                        l_dr[l_fb_spalte.p_ColumnName] = l_text;
                    }

                    else if (l_fb_spalte.p_DataType == typeof(Int16))
                    {
                        // Integer columns are normalised by pr_f_ganzzahltext_korrigieren before
                        // the check. Under a culture with comma decimals, "5,00" becomes "5" and
                        // passes. "5,5" stays as it is and fails the integer conversion below.
                        l_text = pr_f_ganzzahltext_korrigieren(l_text);
                        l_dr[l_fb_spalte.p_ColumnName] = l_text;

                    }
                    else if (l_fb_spalte.p_DataType == typeof(Int32))
                    {
                        l_text = pr_f_ganzzahltext_korrigieren(l_text);
                        l_dr[l_fb_spalte.p_ColumnName] = l_text;
                    }
                    else if (l_fb_spalte.p_DataType == typeof(Int64))
                    {
                        l_text = pr_f_ganzzahltext_korrigieren(l_text);
                        l_dr[l_fb_spalte.p_ColumnName] = l_text;
                    }
                    else if (l_fb_spalte.p_DataType == typeof(decimal))
                    {
                        decimal l_number;
                        l_number = 0;
                        // Here the parsed number itself, not text, is stored in the cell. l_text
                        // becomes its current-culture string, so the final ChangeType reads it
                        // back. A text that TryParse rejects stays unchanged and then fails
                        // ChangeType as well.
                        if (decimal.TryParse(Convert.ToString(l_text), out l_number))
                        {
                            l_text = Convert.ToString(l_number);
                            l_dr[l_fb_spalte.p_ColumnName] = l_number;
                        }
                    }
                    else if (l_fb_spalte.p_DataType == typeof(Single))
                    {
                        Single l_number;
                        l_number = 0;
                        // Same as the decimal branch: on success the cell gets the Single value,
                        // and on failure the raw text goes on to the final test.
                        if (Single.TryParse(Convert.ToString(l_text), out l_number))
                        {
                            l_text = Convert.ToString(l_number);
                            l_dr[l_fb_spalte.p_ColumnName] = l_number;
                        }
                    }
                    else if (l_fb_spalte.p_DataType == typeof(double))
                    {
                        double l_number;
                        l_number = 0;
                        // Same as the decimal branch for double values.
                        if (double.TryParse(Convert.ToString(l_text), out l_number))
                        {
                            l_text = Convert.ToString(l_number);
                            l_dr[l_fb_spalte.p_ColumnName] = l_number;
                        }
                    }

                    else if (l_fb_spalte.p_DataType == typeof(bool))
                    {
                        // Boolean words are mapped to "true" or "false" before storing. An unknown
                        // word becomes an empty string, which Convert.ChangeType cannot turn into
                        // bool, so that row fails the check.
                        l_text = p_f_konvertiert_einen_wert_nach_boolean(l_text);

                        l_dr[l_fb_spalte.p_ColumnName] = l_text;
                    }

                    l_mixed = null;
                    // The conversion result itself is discarded; only whether ChangeType throws
                    // matters. It parses with the current culture.
                    l_mixed = Convert.ChangeType(l_text, l_type_external);

                    l_vergleich_ok = true;



                }
                catch (Exception ex)
                {

                    // The value passed here is the outer counter, which stays 0 throughout the
                    // loop.
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", nr));
                }

                // nr1 grows by two per checked row, once in the try and once here. It is passed as
                // text to cls_stop.p_f_err when the row fails, so a failure in the third non-empty
                // row passes "6".
                nr1++;

                if (!l_vergleich_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr1));
                }
                // The loop ends on whatever p_stop holds after each row, including a value set by
                // cls_stop.p_f_err for this row.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }

            l_index = 0;
            if (cls_statics.p_eigenschaften.p_stop)
            {
                // A stop shows one warning for the whole column, not one per row, and the method
                // then returns false. Otherwise it returns true.
                cls_msgbox.p_f_frm_msgbox_warnung_ok("Der eingestellte Datentyp passt nicht zu den Werten in der Spalte.");
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                return l_erg;
            }
            l_erg = true;

            l_dr = null;
            l_type_external = null;
            l_type_internall = null;
            l_mixed = null;
            return l_erg;
        }

        /// <summary> Konvertiert DataTable in cls_datatable. </summary>
        /// <returns> Die Tabelle als cls_datatable.</returns>  
        /// <param name="l_tabelle"> Die Tabelle.</param>
        internal static cls_datatable p_f_datatable_zu_cls_datatable(
            System.Data.DataTable l_tabelle)
        {
            cls_startwerte.p_v_default();
            cls_datatable l_erg;
            bool l_merge;
            int nr1;
            int nr;
            l_erg = null;
            byte l_start = 1;
            byte l_durchlauf = 1;
            // The loop runs exactly once, because 1 equals l_start and the next value 2 does not.
            // It serves as a block that break can leave early.
            for (l_durchlauf = 1; l_durchlauf == l_start; l_durchlauf += 1)
            {
                // A null table breaks out at once, so the method returns null.
                if (l_tabelle == null)
                {
                    break;
                }
                l_erg = null;
                l_erg = new cls_datatable();

                nr = 0;
                l_merge = false;
                try
                {
                    nr++;
                    l_merge = false;
                    // Merge copies the given table into the new instance. If it throws, the new
                    // instance is still returned, and p_stop is set from cls_stop.p_f_err below.
                    l_erg.Merge(l_tabelle);
                    l_merge = true;

                }
                catch (Exception ex)
                {

                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", nr));
                }
                nr1 = 0;
                nr1++;

                if (!l_merge)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr1));
                }
                // Breaking here only ends the single pass; the result is returned the same way as
                // on success.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
            }
            l_durchlauf = 0;
            return l_erg;



        }

        #region "pr_"
        /// <summary> Gibt das Tag-Objekt eines Context-Menus zurück.</summary>
        /// <param name="l_sender"> Das Object des Menüs.</param>  
        private static object pr_f_cms_tsmi_tag_objekt(object l_sender)
        {
            cls_startwerte.p_v_default();
            ContextMenuStrip l_cms;
            ToolStripMenuItem l_tsmi;

            object l_erg;
            l_erg = null;

            if (l_sender == null)
            {
                return l_erg;
            }

            l_cms = null;
            l_tsmi = null;

            // Returns the sender's own Tag. For a ContextMenuStrip that is the strip's Tag, and
            // for a ToolStripMenuItem the item's Tag, not its owner's. Every other sender type
            // gives null.
            if (l_sender is ContextMenuStrip)
            {
                l_cms = l_sender as ContextMenuStrip;
                l_erg = l_cms.Tag;
            }
            else if (l_sender is ToolStripMenuItem)
            {
                l_tsmi = l_sender as ToolStripMenuItem;
                l_erg = l_tsmi.Tag;
            }
            else
            {
                return l_erg;
            }

            return l_erg;
        }

        /// <summary> Bereitet einen Zahlentext für die Konvertierung vor.</summary>
        /// <param name="l_objekt"> Der Wert.</param>  
        private static string pr_f_zahlentext_korrigieren(object l_objekt)
        {
            cls_startwerte.p_v_default();
            string[] l_array;
            string l_text;
            string l_erg;
            int nr;
            string l_meldung;
            l_erg = string.Empty;
            l_text = string.Empty;

            // A null input becomes an empty text here, and that empty text is what the method
            // returns.
            l_text = Convert.ToString(l_objekt);
            l_array = null;
            if (l_text.Contains("."))
            {
                l_array = l_text.Split('.');
            }
            /// Falsche Zahl: Mehrere Punkte oder Kommas in einer Zahl.
            if (l_text.Contains(","))
            {
                l_array = l_text.Split(',');
                // More than two comma-separated parts means more than one comma; "1,2,3" splits
                // into three. The method then shows an error box and sets p_stop, and a true
                // p_stop returns the empty text.
                if (l_array.Length > 2)
                {
                    cls_meldungen.p_v_erreicht();

                    l_meldung = string.Empty;
                    l_meldung += "Fehler bei der Konvertierung: ";
                    l_meldung += l_text;
                    cls_msgbox.p_f_frm_msgbox_error_ok(l_meldung);
                }
                nr = 0;
                nr++;
                if (l_array.Length > 2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", nr));
                }
                // Checked only inside the comma branch. If p_stop is true here for any reason,
                // even a text with a single comma returns empty.
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    return l_erg;
                }
            }
            if (l_text.Contains(".") && !l_text.Contains(","))
            {
                // Dots become commas only when no comma is present. "1.5" becomes "1,5" and
                // "1.234.567" becomes "1,234,567", while "1.234,5" is left as it is.
                l_text = l_text.Replace(".", ",");
            }

            return l_text;
        }

        /// <summary> Bereitet einen Ganzzahltext für die Prüfung vor.</summary>
        /// <param name="l_text"> Der Text.</param>  
        private static string pr_f_ganzzahltext_korrigieren(string l_text)
        {
            decimal l_zahl;
            // decimal.TryParse follows the current culture and accepts thousands separators, a
            // sign and surrounding white space. Under a German culture, "1.000" reads as 1000.
            if (decimal.TryParse(l_text, out l_zahl))
            {
                // A whole value returns its truncated form, which drops trailing decimal zeros:
                // "5,00" becomes "5" with comma decimals, and "1.000" becomes "1000". A fractional
                // value returns the original text untouched.
                if (l_zahl == decimal.Truncate(l_zahl))
                {
                    return Convert.ToString(decimal.Truncate(l_zahl));
                }
                return l_text;
            }
            // Text that is not a number loses every dot and comma, so the later integer conversion
            // sees the digits without separators.
            l_text = l_text.Replace(".", string.Empty);
            l_text = l_text.Replace(",", string.Empty);
            return l_text;
        }

        #endregion

    }
}
