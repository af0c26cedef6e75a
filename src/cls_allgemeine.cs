/*
 * Static helper methods used across the program. They check whether text parses as a chosen system
 * type, probe for a running Windows service, and derive file names from paths. They also show file
 * and folder dialogs, export a table as delimiter-separated text, and read and write pairs of
 * display values in a shared table. Other helpers run a console command and capture its output,
 * find list maxima, and check that required program files exist with the expected sizes and
 * versions. Every method first calls cls_startwerte.p_v_default, and the validating ones report
 * failures through cls_stop or cls_try into the shared flag cls_statics.p_eigenschaften.p_stop.
 * Most methods use for loops that run at most once, so break acts as an early exit to a common
 * cleanup and return point.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.ServiceProcess;
using System.Text;
using System.Data;

namespace ns_gartaria
{
   /// <summary>
   /// Holds only static internal methods and no fields. The methods share state only through
   /// cls_statics.p_eigenschaften: the stop flag, the cancel flag, the display table, the last
   /// chosen folder and the program folder.
   /// </summary>
   internal class cls_allgemeine
   {
      #region  text_ist_typ()

      /// <summary>
      /// Returns true when the text parses as the type chosen by l_system_typ, using that type's
      /// TryParse; the parsed value itself is discarded. Empty text or system_typ.none reports an
      /// error, sets the stop flag and returns false. An enum value without a branch below also
      /// returns false, because l_bool stays false. Example: "42" with SystemByte succeeds, while
      /// "300" fails because a byte holds at most 255.
      /// </summary>
      internal static bool p_f_text_ist_typ(
         string l_text_uebergabe,
         pc_enum.system_typ l_system_typ)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         DateTime l_datetime = new DateTime();
         TimeSpan l_timespan = new TimeSpan();

         byte l_byte = 0;
         decimal l_decimal = 0;
         double l_double = 0;
         short l_short = 0;
         int l_int = 0;
         long l_long = 0;
         float l_float = 0;
         bool l_bool = false;
         // Section counter, raised before each check so that each cls_stop report carries a
         // different number for the check that failed.
         int l_err_secnr = 0;

         #endregion

         // Rückgabepunkt festlegen
         bool l_return = false;

         byte b1;
         byte b2;
         byte b3;

         l_return = false;

         // do loop nur 1x durchlaufen
         b1 = 1;
         b2 = 1;
         // The body runs exactly once, because b2 starts equal to b1 and the increment ends the
         // loop. A break skips the remaining checks and continues after the loop.
         for (; b2 == b1; b2++)
         {
            #region  eingangsprüfungen

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_text_uebergabe))
            {
               // cls_stop.p_f_err receives the section number as text, and its return value
               // becomes the shared stop flag that the next line tests.
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_system_typ == pc_enum.system_typ.none)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            #endregion
         }
         b2 = 0;
         // Setting b1 to 0 makes the second loop's condition b3 == b1 false from the start, so
         // parsing is skipped after a failed check.
         if (cls_statics.p_eigenschaften.p_stop == true)
            b1 = 0;

         b3 = 1;
         // Runs once only while b1 is still 1. Only the branch matching l_system_typ executes, and
         // it overwrites l_bool with its TryParse result.
         for (; b3 == b1; b3++)
         {
            l_bool = false;

            #region  typ boolean

            if (l_system_typ == pc_enum.system_typ.SystemBoolean)
            {
               l_bool = false;
               // bool.TryParse accepts "True" or "False" in any letter case, also with surrounding
               // white space. Its return value replaces the parsed value in l_bool.
               l_bool = bool.TryParse(l_text_uebergabe, out l_bool);
            }

            #endregion

            #region  typ byte

            if (l_system_typ == pc_enum.system_typ.SystemByte)
            {
               l_byte = 0;
               l_bool = byte.TryParse(l_text_uebergabe, out l_byte);
            }

            #endregion

            #region  typ datetime

            if (l_system_typ == pc_enum.system_typ.SystemDateTime)
            {
               l_datetime = new DateTime();
               // Without a format provider, DateTime.TryParse uses the current culture's date
               // formats, so the same text can pass on one machine and fail on another.
               l_bool = DateTime.TryParse(l_text_uebergabe, out l_datetime);
            }

            #endregion

            #region  typ decimal

            if (l_system_typ == pc_enum.system_typ.SystemDecimal)
            {
               l_decimal = 0;
               l_bool = decimal.TryParse(l_text_uebergabe, out l_decimal);
            }

            #endregion

            #region  typ double

            if (l_system_typ == pc_enum.system_typ.SystemDouble)
            {
               l_double = 0;
               l_bool = double.TryParse(l_text_uebergabe, out l_double);
            }

            #endregion

            #region  typ int16

            if (l_system_typ == pc_enum.system_typ.SystemInt16)
            {
               l_short = 0;
               l_bool = short.TryParse(l_text_uebergabe, out l_short);
            }

            #endregion

            #region  typ int32

            if (l_system_typ == pc_enum.system_typ.SystemInt32)
            {
               l_int = 0;
               l_bool = int.TryParse(l_text_uebergabe, out l_int);
            }

            #endregion

            #region  typ int64

            if (l_system_typ == pc_enum.system_typ.SystemInt64)
            {
               l_long = 0;
               l_bool = long.TryParse(l_text_uebergabe, out l_long);
            }

            #endregion

            #region  typ single

            if (l_system_typ == pc_enum.system_typ.SystemSingle)
            {
               l_float = 0;
               l_bool = float.TryParse(l_text_uebergabe, out l_float);
            }

            #endregion

            #region  typ timespan

            if (l_system_typ == pc_enum.system_typ.SystemTimeSpan)
            {
               l_timespan = new TimeSpan();
               l_bool = TimeSpan.TryParse(l_text_uebergabe, out l_timespan);
            }

            #endregion

            // A failed parse leaves l_return false; otherwise true is set and the single pass
            // ends.
            if (l_bool == false)
               break;

            l_return = true;
         }
         b3 = 0;

         return l_return;
      }

      #endregion

      #region  windows_dienst_ist_gestartet()

      /// <summary>
      /// Returns true when an installed Windows service whose display name contains l_name is
      /// currently in the Running state. When none matches, the stop dialog appears only if
      /// l_meldung_anzeigen is true, but the error report and the stop flag are set in both cases.
      /// Callers must therefore check the stop flag as well as the return value.
      /// </summary>
      internal static bool p_f_windows_dienst_ist_gestartet(
         string l_name,
         bool l_meldung_anzeigen)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         ServiceController[] l_servicecontroller_array = null;
         ServiceController l_servicecontroller = null;
         string l_text = null;
         int l_count = 0;
         bool l_found = false;
         int l_a = 0;
         int l_err_secnr = 0;

         #endregion

         // Rückgabepunkt festlegen
         bool l_return = false;

         byte b1;
         byte b2;

         l_return = false;

         // do loop nur 1x durchlaufen
         b1 = 1;
         b2 = 1;
         for (; b2 == b1; b2++)
         {
            #region  eingangsprüfungen

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_name))
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            #endregion

            l_servicecontroller_array = null;
            // GetServices lists the services of the local machine. The array is scanned in order,
            // and the first running match ends the search.
            l_servicecontroller_array = ServiceController.GetServices();
            l_found = false;
            l_count = 0;
            l_count = l_servicecontroller_array.Length;
            for (l_a = 0; l_a < l_count; l_a++)
            {
               l_servicecontroller = null;
               l_servicecontroller = l_servicecontroller_array[l_a];

               l_text = string.Empty;
               l_text = l_servicecontroller.DisplayName;

               // string.Contains is an ordinal, case-sensitive substring test, so a partial name
               // matches but a different letter case does not. A matching service that is stopped
               // or pending is skipped.
               if (l_text.Contains(l_name) && l_servicecontroller.Status == ServiceControllerStatus.Running)
               {
                  l_found = true;
                  break;
               }
            }
            l_a = 0;

            if (cls_statics.p_eigenschaften.p_stop)
               break;

            if (l_found == false)
            {
               if (l_meldung_anzeigen == true)
               {
                  l_text = string.Empty;
                  // The dialog text comes from pc_txt and stays the same whatever name was
                  // searched for.
                  l_text += pc_txt.firebird_server_dient_nicht_gestartet;

                  cls_msgbox.p_f_frm_msgbox_stop_ok(l_text, true, null);
               }
            }

            l_err_secnr = checked(l_err_secnr + 1);
            // Not finding a running service counts as an error even when no dialog was shown.
            if (l_found == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_return = true;
         }
         b2 = 0;
         l_servicecontroller_array = null;
         l_servicecontroller = null;

         return l_return;
      }

      #endregion

      #region  dateiname_aus_pfad()

      /// <summary>
      /// Returns the file name of a path without its extension. It returns an empty string when the
      /// path is empty, cannot be turned into a FileInfo, or has nothing before the extension.
      /// Example: "C:\daten\kunden.fdb" has Name "kunden.fdb" (10 characters) minus Extension
      /// ".fdb" (4), so the first 6 characters, "kunden", are returned.
      /// </summary>
      internal static string p_f_dateiname_aus_pfad_v3(string l_datei_pfad)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         FileInfo l_FileInfo = null;
         string l_text = null;
         int l_länge = 0;
         string l_rückgabe = null;
         int l_err_loccnt = 0;
         int l_err_secnr = 0;

         #endregion

         l_rückgabe = string.Empty;

         // Rückgabepunkt festlegen
         byte b1;
         byte b2;

         // do loop nur 1x durchlaufen
         b1 = 1;
         b2 = 1;
         for (; b2 == b1; b2++)
         {
            #region  eingangsprüfungen

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_datei_pfad))
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            #endregion

            try
            {
               l_err_loccnt = checked(l_err_loccnt + 1);

               l_FileInfo = null;
               // The FileInfo constructor throws for malformed paths. The catch only reports the
               // exception, and the null check after it sets the stop flag.
               l_FileInfo = new FileInfo(l_datei_pfad);
            }
            catch (Exception l_err)
            {
               cls_try.p_f_err(l_err, true, true, false,
                  l_err_loccnt + "");
            }

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_FileInfo == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_länge = 0;
            l_länge = l_FileInfo.Name.Length;
            // Only the last extension is removed: "archiv.tar.gz" has Extension ".gz" and gives
            // "archiv.tar". A name such as ".fdb" has Extension ".fdb", so 4 minus 4 leaves 0 and
            // the check below rejects it.
            l_länge = checked(l_länge -= l_FileInfo.Extension.Length);

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_länge < 1)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_text = string.Empty;
            l_text = l_FileInfo.Name.Substring(0, l_länge);

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_text))
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_rückgabe = l_text;
         }
         b2 = 0;
         l_FileInfo = null;

         return l_rückgabe;
      }

      #endregion

      #region  datei_waehlen()

      /// <summary>
      /// Shows an open-file dialog filtered by l_dateitypen and returns the chosen path, or an
      /// empty string on cancel. p_abbruch is reset to false before the dialog opens and set to
      /// true when it ends with anything other than OK, so callers can tell a cancel from a failed
      /// check. A dateitypen value other than the three handled leaves the filter empty, and the
      /// dialog then lists all files.
      /// </summary>
      internal static string p_f_datei_waehlen(
         pc_enum.dateitypen l_dateitypen,
         string l_titel,
         bool l_existenz_pruefung)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         OpenFileDialog l_openfiledialog = null;
         DialogResult l_dialogresult = DialogResult.None;
         string l_txt = null;
         bool l_gefunden = false;
         int l_err_secnr = 0;

         #endregion

         // Rückgabepunkt festlegen
         string l_return = null;

         l_return = string.Empty;

         byte b1;
         byte b2;

         b1 = 1;
         b2 = 1;

         // Rückgabepunkt
         for (; b2 == b1; b2++)
         {
            l_openfiledialog = null;
            l_openfiledialog = new OpenFileDialog();
            l_openfiledialog.Title = l_titel;
            l_openfiledialog.FileName = string.Empty;

            if (l_dateitypen == pc_enum.dateitypen.fdb)
            {
               l_openfiledialog.Filter = "Firebird Datenbank (*.FDB)|*.FDB;*.fdb"; // *.fdb: file names are case-sensitive on Linux
            }

            if (l_dateitypen == pc_enum.dateitypen.csv)
            {
               l_openfiledialog.Filter = "csv (*.csv)|*.csv";
            }

            if (l_dateitypen == pc_enum.dateitypen.csv_alle)
            {
               // The second filter pair lets the user switch the dialog to list all files.
               l_openfiledialog.Filter = "csv (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
            }

            if (l_existenz_pruefung == false)
            {
               // With CheckFileExists off, the dialog accepts a typed name that does not exist
               // yet.
               l_openfiledialog.CheckFileExists = false;
            }
            if (l_existenz_pruefung == true)
            {
               l_openfiledialog.CheckFileExists = true;
            }

            cls_statics.p_eigenschaften.p_abbruch = false;
            l_dialogresult = DialogResult.None;
            l_dialogresult = l_openfiledialog.ShowDialog();
            if (l_dialogresult != DialogResult.OK)
            {
               cls_statics.p_eigenschaften.p_abbruch = true;
               break;
            }

            l_txt = string.Empty;
            l_txt = l_openfiledialog.FileName;

            if (l_existenz_pruefung == true)
            {
               l_gefunden = false;

               l_gefunden = cls_dateisystem.p_f_datei_existiert_bereits(l_txt, true);

               if (l_gefunden == true)
                  l_txt = string.Empty;

               l_err_secnr = checked(l_err_secnr + 1);
               if (l_gefunden == true)
               {
                  cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                     l_err_secnr + "");
               }
               if (cls_statics.p_eigenschaften.p_stop)
                  break;
            }

            l_return = l_txt;
         }
         b2 = 0;
         // Disposing after the loop releases the dialog on every break path as well as on success.
         if (l_openfiledialog != null)
            l_openfiledialog.Dispose();
         l_openfiledialog = null;

         return l_return;
      }

      #endregion

      #region  tabelle_in_string

      /// <summary>
      /// Builds delimiter-separated text from a cls_datatable: a header line of quoted column
      /// names, then one line per row, joined by CRLF with no line break at the end. Null or DBNull
      /// values become empty fields. Int16, Int32, Int64, decimal, Single and Double values are
      /// written unquoted. Every other value is converted to a string, each quote in it is doubled,
      /// and it is wrapped in quotes. Example with columns id and name, delimiter ";" and one row
      /// (7, Ab"c): the header "id";"name", a CRLF, then 7;"Ab""c".
      /// </summary>
      internal static string p_f_tabelle_in_string(
         cls_datatable l_tabelle,
         string l_trennzeichen)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         DataColumn l_datacolumn = null;
         DataRow l_datarow = null;

         int l_count = 0;
         int l_count_spalten = 0;
         int l_count_zeilen = 0;
         int l_count_werte = 0;

         int l_a = 0;
         int l_b = 0;
         int l_nr = 0;

         StringBuilder l_stringbuild = null;
         object l_object = null;
         string l_text = null;
         string l_string_spalte_string = null;
         string l_bit = null;
         int l_err_secnr = 0;

         #endregion

         byte b1;
         byte b2;

         b1 = 1;
         b2 = 1;

         #region  start

         l_text = string.Empty;

         // Rückgabepunkt
         for (; b2 == b1; b2++)
         {
            #region  eingagsprüfungen

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_tabelle == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_trennzeichen))
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            #endregion

            l_stringbuild = null;
            l_stringbuild = new StringBuilder();
            l_bit = string.Empty;
            // Line separator; its length is also used to trim the final line break at the end.
            l_bit = "\r\n";

            l_count_spalten = 0;
            l_count_spalten = l_tabelle.Columns.Count;

            for (l_a = 0; l_a < l_count_spalten; l_a++)
            {
               l_datacolumn = null;
               l_datacolumn = l_tabelle.Columns[l_a];

               l_stringbuild.Append("\"");
               l_stringbuild.Append(l_datacolumn.ColumnName);
               l_stringbuild.Append("\"");
               l_stringbuild.Append(l_trennzeichen);
            }
            l_a = 0;

            if (cls_statics.p_eigenschaften.p_stop)
               break;

            // Every column appended a delimiter, so the last one is cut off before the line break:
            // with ";" the header "a";"b"; becomes "a";"b".
            l_stringbuild.Remove(
               checked(l_stringbuild.Length - l_trennzeichen.Length),
               l_trennzeichen.Length);

            l_stringbuild.Append(l_bit);

            l_nr = 0;
            l_count = 0;
            l_count_zeilen = 0;
            l_count_zeilen = l_tabelle.Rows.Count;

            for (l_a = 0; l_a < l_count_zeilen; l_a++)
            {
               l_datarow = null;
               l_datarow = l_tabelle.Rows[l_a];

               l_nr = checked(l_nr + 1);

               // l_count starts at -1 and is raised before each value, so it always equals l_b and
               // selects the column whose DataType decides the formatting.
               l_count = -1;
               l_count_werte = 0;
               l_count_werte = l_datarow.ItemArray.Length;

               for (l_b = 0; l_b < l_count_werte; l_b++)
               {
                  l_object = null;
                  l_object = l_datarow.ItemArray[l_b];

                  l_count = checked(l_count + 1);

                  // A missing value writes only the delimiter, which leaves an empty field between
                  // its neighbours.
                  if (l_object is DBNull)
                  {
                     l_stringbuild.Append(l_trennzeichen);
                  }
                  else if (l_object == null)
                  {
                     l_stringbuild.Append(l_trennzeichen);
                  }
                  else
                  {
                     #region  wert im string

                     // Numeric values go through StringBuilder.Append(object), which uses the
                     // value's ToString in the current culture. Under a German culture a decimal
                     // therefore shows a comma as its separator. These values are never quoted.
                     if (l_tabelle.Columns[l_count].DataType == typeof(Int16))
                     {
                        l_stringbuild.Append(l_object);
                     }
                     #region  [datatype] = int32

                     else if (l_tabelle.Columns[l_count].DataType == typeof(Int32))
                     {
                        l_stringbuild.Append(l_object);
                     }

                     #endregion

                     #region  [datatype] = int64

                     else if (l_tabelle.Columns[l_count].DataType == typeof(Int64))
                     {
                        l_stringbuild.Append(l_object);
                     }

                     #endregion

                     #region  [datatype] = decimal

                     else if (l_tabelle.Columns[l_count].DataType == typeof(decimal))
                     {
                        l_stringbuild.Append(l_object);
                     }

                     #endregion

                     #region  [datatype] = float

                     else if (l_tabelle.Columns[l_count].DataType == typeof(Single))
                     {
                        l_stringbuild.Append(l_object);
                     }

                     #endregion

                     #region  [datatype] = double

                     else if (l_tabelle.Columns[l_count].DataType == typeof(Double))
                     {
                        l_stringbuild.Append(l_object);
                     }

                     #endregion

                     #region  sonstiges

                     else
                     {
                        l_string_spalte_string = string.Empty;
                        // Convert.ToString covers strings, dates, booleans and every other type.
                        // Dates therefore appear in the current culture's default format.
                        l_string_spalte_string = System.Convert.ToString(l_object);

                        // string hat anführungszeichen - in allen " werden 2 " daraus
                        l_string_spalte_string = l_string_spalte_string.Replace("\"", "\"\"");

                        cls_statics.p_eigenschaften.p_dummy = "nur zum testen";

                        l_stringbuild.Append("\"");
                        l_stringbuild.Append(l_string_spalte_string);
                        l_stringbuild.Append("\"");
                     }

                     #endregion

                     // Delimiter after every non-null value; the last one in the row is removed
                     // after the loop.
                     l_stringbuild.Append(l_trennzeichen);

                     #endregion
                  }
               }
               l_b = 0;

               if (cls_statics.p_eigenschaften.p_stop)
                  break;

               // Removes the row's final delimiter, whether it came from a value or from an empty
               // field, before the line break is added.
               l_stringbuild.Remove(
                  checked(l_stringbuild.Length - l_trennzeichen.Length),
                  l_trennzeichen.Length);

               l_stringbuild.Append(l_bit);
            }
            l_a = 0;

            if (cls_statics.p_eigenschaften.p_stop)
               break;

            // Drops the CRLF after the last row, or after the header when the table has no rows,
            // so the text ends without a line break.
            l_stringbuild.Remove(
               checked(l_stringbuild.Length - l_bit.Length),
               l_bit.Length);

            l_text = l_stringbuild.ToString();
         }
         b2 = 0;

         #endregion

         l_datacolumn = null;
         l_datarow = null;
         l_stringbuild = null;
         l_object = null;

         string l_return_text = l_text;
         return l_return_text;
      }

      #endregion

      #region  darstellungsparameter

      #region  darstellungsparameter auslesen

      /// <summary>
      /// Looks up the one row in the shared table p_dt_darstellung that matches database, table and
      /// parameter, and returns its WERT1 and WERT2 as a two-element int array. The filter
      /// expression is built by cls_texte.p_f_format from a template in cls_expressions. The result
      /// is null when zero or several rows match, or when the stop flag is set after conversion. It
      /// is the fresh {0, 0} array when the stop flag is set before the lookup or the lookup fails.
      /// </summary>
      internal static int[] p_f_darstellungsparameter_auslesen(
         string l_datenbank, string l_tabelle, string l_parameter)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         DataRow[] l_datarow_array = null;
         string l_text = null;
         int l_count = 0;
         int[] l_return_int_array = null;
         int l_err_loccnt = 0;
         int l_err_secnr = 0;

         #endregion

         l_return_int_array = null;
         l_return_int_array = new int[2];

         l_text = string.Empty;
         l_text = cls_texte.p_f_format(new object[] {
            cls_expressions.datenbank_tabelle_parameter_sind_x_y_z,
            l_datenbank,
            l_tabelle,
            l_parameter });

         if (cls_statics.p_eigenschaften.p_stop == true)
            return l_return_int_array;

         try
         {
            l_err_loccnt = checked(l_err_loccnt + 1);

            l_datarow_array = null;
            // DataTable.Select throws on an invalid filter expression. The catch reports the
            // exception, and the null check below then stops the method.
            l_datarow_array = cls_statics.p_eigenschaften.p_dt_darstellung.Select(l_text);
         }
         catch (Exception l_err)
         {
            cls_try.p_f_err(l_err, true, true, false,
               l_err_loccnt + "");
         }

         l_err_secnr = checked(l_err_secnr + 1);
         if (l_datarow_array == null)
         {
            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
               l_err_secnr + "");
         }
         if (cls_statics.p_eigenschaften.p_stop)
            return l_return_int_array;

         l_count = 0;
         l_count = l_datarow_array.Length;

         // More than one matching row also ends here with null, so duplicate entries are never
         // read.
         if (l_count != 1)
            return null; // nichts gespeichert: die Fenster behalten ihre Vorgabe

         // Conversion goes through cls_konvertierung. A problem there shows up only through the
         // stop flag checked below, which turns the result into null.
         l_return_int_array[0] = cls_konvertierung.p_f_object_als_int32_convert(
            l_datarow_array[0]["WERT1"]);

         l_return_int_array[1] = cls_konvertierung.p_f_object_als_int32_convert(
            l_datarow_array[0]["WERT2"]);

         if (cls_statics.p_eigenschaften.p_stop)
         {
            l_return_int_array = null;
         }

         return l_return_int_array;
      }

      #endregion

      #region  darstellungsparameter schreiben

      /// <summary>
      /// Stores l_werte[0] and l_werte[1] under the database/table/parameter key in
      /// p_dt_darstellung. A new row is added when no row matches, and the existing row's WERT1 and
      /// WERT2 are overwritten when exactly one matches. False is returned when several rows match,
      /// the lookup fails or the stop flag is set. l_werte must hold at least two elements, and
      /// only p_dt_darstellung is changed here.
      /// </summary>
      internal static bool p_f_darstellungsparameter_schreiben(
         string l_datenbank, string l_tabelle, string l_parameter,
         int[] l_werte)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         DataRow[] l_datarow_array = null;
         string l_text = null;
         int l_count = 0;
         int l_err_loccnt = 0;
         int l_err_secnr = 0;
         bool l_return_bool = false;

         #endregion

         l_return_bool = false;
         l_text = string.Empty;
         l_text = cls_texte.p_f_format(new object[] {
            cls_expressions.datenbank_tabelle_parameter_sind_x_y_z,
            l_datenbank,
            l_tabelle,
            l_parameter });

         if (cls_statics.p_eigenschaften.p_stop == true)
            return l_return_bool;

         try
         {
            l_err_loccnt = checked(l_err_loccnt + 1);

            l_datarow_array = null;
            l_datarow_array = cls_statics.p_eigenschaften.p_dt_darstellung.Select(l_text);
         }
         catch (Exception l_err)
         {
            cls_try.p_f_err(l_err, true, true, false,
               l_err_loccnt + "");
         }

         l_err_secnr = checked(l_err_secnr + 1);
         if (l_datarow_array == null)
         {
            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
               l_err_secnr + "");
         }
         if (cls_statics.p_eigenschaften.p_stop)
            return l_return_bool;

         l_count = 0;
         l_count = l_datarow_array.Length;

         if (l_count == 0)
         {
            // Rows.Add fills columns by position, so the table's columns must be the three key
            // values followed by WERT1 and WERT2, in that order.
            cls_statics.p_eigenschaften.p_dt_darstellung.Rows.Add(
               new object[] { l_datenbank, l_tabelle, l_parameter, l_werte[0], l_werte[1] });

            l_return_bool = true;
         }

         if (l_count == 1)
         {
            l_datarow_array[0]["WERT1"] = l_werte[0];
            l_datarow_array[0]["WERT2"] = l_werte[1];

            l_return_bool = true;
         }

         return l_return_bool;
      }

      #endregion
      #endregion

      #region konsole

      /// <summary>
      /// Runs l_datei with l_arguments as a hidden process, waits for it to finish and returns
      /// everything it wrote to standard output. It returns an empty string when either argument is
      /// empty, the start fails or nothing was written. Standard error is not captured.
      /// </summary>
      internal static string p_f_konsole_kommando_rueckgabe(string l_datei, string l_arguments)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         Process l_process = null;
         string l_text = null;
         int l_exitcode = 0;
         StreamReader l_streamreader = null;
         string l_return_text = null;
         int l_err_loccnt = 0;
         int l_err_secnr = 0;

         #endregion

         l_return_text = string.Empty;

         // Rückgabepunkt festlegen
         byte b1;
         byte b2;
         byte b3;

         // do loop nur 1x durchlaufen
         b1 = 1;
         b2 = 1;
         for (; b2 == b1; b2++)
         {
            #region  eingangsprüfungen

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_datei))
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_arguments))
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            #endregion
         }
         b2 = 0;
         if (cls_statics.p_eigenschaften.p_stop == true)
            b1 = 0;

         b3 = 1;
         for (; b3 == b1; b3++)
         {
            l_process = null;
            l_streamreader = null;
            l_text = string.Empty;

            #region  try

            using (l_process = new Process())
            {
               l_process.StartInfo.FileName = l_datei;
               l_process.StartInfo.Arguments = l_arguments;
               l_process.StartInfo.CreateNoWindow = true;
               // UseShellExecute must be false for RedirectStandardOutput to take effect.
               l_process.StartInfo.UseShellExecute = false;
               l_process.StartInfo.RedirectStandardOutput = true;

               #region  start

               try
               {
                  l_err_loccnt = checked(l_err_loccnt + 1);

                  l_process.Start();
               }
               catch (Exception l_err)
               {
                  // After a start failure, the break leaves the loop, and the enclosing using
                  // block still disposes the process.
                  cls_try.p_f_err(l_err, true, true, false,
                     l_err_loccnt + "");
                  break;
               }

               #endregion

               using (l_streamreader = l_process.StandardOutput)
               {
                  // Reading to the end before WaitForExit keeps the child from blocking on a full
                  // output pipe, which would otherwise leave both processes waiting.
                  l_text = l_streamreader.ReadToEnd();
               }

               l_process.WaitForExit();
               l_exitcode = -1;
               l_exitcode = l_process.ExitCode;
            }

            #endregion

            // Output is taken only when it is not empty, so a silent command yields the initial
            // empty string.
            if (string.IsNullOrEmpty(l_text) == false)
            {
               l_return_text = l_text;
            }
         }
         b3 = 0;
         l_process = cls_dispose.p_f_dispose_process(l_process);
         l_process = null;
         l_streamreader = null;

         return l_return_text;
      }

      #endregion

      #region  liste

      /// <summary>
      /// Returns the largest element. The first element seeds the maximum, so all-negative lists
      /// work: {-5, -2, -9} gives -2. An empty list returns 0.
      /// </summary>
      internal static short p_f_max_short(System.Collections.Generic.List<short> l_liste)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen
         short l_return_short;

         short l_max = 0;
         int l_count = 0;
         int l_a = 0;
         #endregion

         l_return_short = 0;

         l_count = 0;
         l_count = l_liste.Count;

         for (l_a = 0; l_a < l_count; l_a++)
         {
            if (l_a == 0 || l_liste[l_a] > l_max)
            {
               l_max = l_liste[l_a];
            }
         }
         l_a = 0;

         l_return_short = l_max;

         return l_return_short;
      }

      /// <summary>
      /// Same scan as p_f_max_short for int values: {3, 8, 8, 1} gives 8, and an empty list gives
      /// 0.
      /// </summary>
      internal static int p_f_max_int(System.Collections.Generic.List<int> l_liste)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen
         int l_return_int;

         int l_max = 0;
         int l_count = 0;
         int l_a = 0;
         #endregion

         l_return_int = 0;

         l_count = 0;
         l_count = l_liste.Count;

         for (l_a = 0; l_a < l_count; l_a++)
         {
            if (l_a == 0 || l_liste[l_a] > l_max)
            {
               l_max = l_liste[l_a];
            }
         }
         l_a = 0;

         l_return_int = l_max;

         return l_return_int;
      }

      /// <summary>
      /// Same scan for long values. An empty list returns 0, which cannot be told apart from a list
      /// whose maximum is 0.
      /// </summary>
      internal static long p_f_max_long(System.Collections.Generic.List<long> l_liste)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen
         long l_return_long;

         long l_max = 0;
         int l_count = 0;
         int l_a = 0;
         #endregion

         l_return_long = 0;

         l_count = 0;
         l_count = l_liste.Count;

         for (l_a = 0; l_a < l_count; l_a++)
         {
            if (l_a == 0 || l_liste[l_a] > l_max)
            {
               l_max = l_liste[l_a];
            }
         }
         l_a = 0;

         l_return_long = l_max;

         return l_return_long;
      }

      #endregion

      #region  ordner_auswaehlen

      /// <summary>
      /// Shows a folder browser and returns the chosen path, or an empty string after telling the
      /// user that nothing was chosen. The start folder is l_vorgabe_ordner if given, otherwise
      /// p_letzter_ordner, otherwise C:\. Every successful choice is stored in p_letzter_ordner for
      /// later calls.
      /// </summary>
      internal static string p_f_ordner_auswaehlen(
         string l_titel, string l_vorgabe_ordner = "")
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         FolderBrowserDialog l_folder = null;
         DialogResult l_dialogresult = DialogResult.None;
         int l_err_loccnt = 0;
         string l_rückgabe = null;

         #endregion

         l_rückgabe = string.Empty;

         // Rückgabepunkt festlegen
         byte b1;
         byte b2;

         // do loop nur 1x durchlaufen
         b1 = 1;
         b2 = 1;
         for (; b2 == b1; b2++)
         {
            l_folder = null;
            l_folder = new FolderBrowserDialog();

            if (string.IsNullOrEmpty(l_titel) == false)
            {
               cls_meldungen.p_v_erreicht();
               l_folder.Description = l_titel;
            }
            else
            {
               cls_meldungen.p_v_erreicht();
               l_folder.Description = "Wählen Sie bitte einen Zielordner aus:";
            }

            // Allows the user to create the target folder from inside the dialog.
            l_folder.ShowNewFolderButton = true;

            if (string.IsNullOrEmpty(l_vorgabe_ordner) == false)
            {
               l_folder.SelectedPath = l_vorgabe_ordner;
            }
            else if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_letzter_ordner) == false)
            {
               cls_meldungen.p_v_erreicht();
               l_folder.SelectedPath = cls_statics.p_eigenschaften.p_letzter_ordner;
            }
            else
            {
               cls_meldungen.p_v_erreicht();
               l_folder.SelectedPath = "C:\\";
            }

            l_dialogresult = DialogResult.None;

            try
            {
               l_err_loccnt = checked(l_err_loccnt + 1);

               l_dialogresult = l_folder.ShowDialog();
            }
            catch (Exception l_err)
            {
               // A dialog exception is reported with false as the first flag, and the result
               // becomes the stop flag. l_dialogresult stays None, so the no-folder message
               // follows.
               cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_err, false, true, false,
                  l_err_loccnt + "");
            }

            if (l_dialogresult == DialogResult.OK)
            {
               l_rückgabe = l_folder.SelectedPath;
               cls_statics.p_eigenschaften.p_letzter_ordner = l_folder.SelectedPath;
               break;
            }
            else
            {
               // There is no retry: the loop runs once, so after this message the method returns
               // an empty string.
               cls_msgbox.p_f_std_msgbox_information_ok
                  ("Es wurde kein Verzeichnis ausgewählt.", true, null);
            }
         }
         b2 = 0;
         if (l_folder != null)
            l_folder.Dispose();
         l_folder = null;

         return l_rückgabe;
      }

      #endregion

      #region  spezielle_dateien_pruefen()

      /// <summary>
      /// Checks that fbclient.dll and fbembed.dll exist in the fb25x64 subfolder of the program
      /// folder and have the same byte length. It appends a German explanation for the first
      /// failing check to l_text_fehler and returns the combined text. Each failure also sets the
      /// stop flag and ends the checks, so at most one problem is added per call. When the stop
      /// flag is set before the checks, or every check passes, l_text_fehler comes back unchanged.
      /// </summary>
      internal static string p_f_spezielle_dateien_pruefen(string l_text_fehler)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         FileInfo l_FileInfo1 = null;
         FileInfo l_FileInfo2 = null;
         string l_programm_ordner_ordner_x64 = null;
         string l_programm_ordner_ordner_x86 = null;
         bool l_bool = false;

         string l_return_text = null;
         int l_err_secnr = 0;

         #endregion

         l_return_text = string.Empty;

         // Rückgabepunkt festlegen
         byte b1;
         byte b2;
         byte b3;

         // do loop nur 1x durchlaufen
         b1 = 1;
         b2 = 1;
         // Empty validation loop. It keeps the two-loop layout, in which the stop flag decides
         // whether the checks run.
         for (; b2 == b1; b2++)
         {
         }
         b2 = 0;
         if (cls_statics.p_eigenschaften.p_stop == true)
            b1 = 0;

         b3 = 1;
         for (; b3 == b1; b3++)
         {
            // nur x64 werden unterstützt

            #region  x64

            l_programm_ordner_ordner_x64 = string.Empty;
            l_programm_ordner_ordner_x64 = cls_statics.p_eigenschaften.p_programm_ordner + "\\fb25x64\\fbclient.dll";

            l_programm_ordner_ordner_x86 = string.Empty;
            l_programm_ordner_ordner_x86 = cls_statics.p_eigenschaften.p_programm_ordner + "\\fb25x64\\fbembed.dll";


            l_bool = false;
            l_bool = File.Exists(l_programm_ordner_ordner_x64);

            if (l_bool == false)
            {
               l_text_fehler += Environment.NewLine;
               l_text_fehler += "Diese erforderliche Datei fehlt:" + Environment.NewLine;
               l_text_fehler += "- " + l_programm_ordner_ordner_x64 + Environment.NewLine;
            }

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_bool == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;


            l_bool = false;
            l_bool = File.Exists(l_programm_ordner_ordner_x86);

            if (l_bool == false)
            {
               l_text_fehler += Environment.NewLine;
               l_text_fehler += "Diese erforderliche Datei fehlt:" + Environment.NewLine;
               l_text_fehler += "- " + l_programm_ordner_ordner_x86 + Environment.NewLine;
            }

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_bool == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_FileInfo1 = null;
            l_FileInfo1 = new FileInfo(l_programm_ordner_ordner_x64);

            l_FileInfo2 = null;
            l_FileInfo2 = new FileInfo(l_programm_ordner_ordner_x86);

            l_bool = false;
            // The two files count as identical when their sizes match; their contents are not
            // compared.
            l_bool = (l_FileInfo1.Length == l_FileInfo2.Length);

            if (l_bool == false)
            {
               l_text_fehler += Environment.NewLine;
               l_text_fehler += "Diese beiden Dateien müssen identisch sein," + Environment.NewLine;
               l_text_fehler += "nur der Dateiname muss unterschiedlich sein:" + Environment.NewLine;
               l_text_fehler += "- " + l_programm_ordner_ordner_x64 + Environment.NewLine;
               l_text_fehler += "- " + l_programm_ordner_ordner_x86 + Environment.NewLine;
            }

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_bool == false)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;
            #endregion
         }
         b3 = 0;
         // The caller's text plus any appended message. Empty input and passing checks give an
         // empty result.
         l_return_text = l_text_fehler;
         l_FileInfo1 = null;
         l_FileInfo2 = null;

         return l_return_text;
      }

      #endregion

      #region  liste_dateien_checken()

      /// <summary>
      /// Checks that each listed file exists in l_programm_ordner and that three specific libraries
      /// carry an exact FileVersion. It returns text listing every problem found, or an empty
      /// string when all pass, the list is empty or the inputs are invalid. Missing files do not
      /// set the stop flag, so every entry is checked and reported.
      /// </summary>
      internal static string p_f_liste_dateien_checken(
         string l_programm_ordner, System.Collections.Generic.List<string> l_liste_texte)
      {
         cls_startwerte.p_v_default();

         #region  lokale variablen

         FileVersionInfo l_FileVersionInfo = null;
         string l_text = null;
         string l_text_fehler = null;
         string l_texte = null;
         string l_pfad = null;
         int l_count = 0;
         bool l_bool = false;
         string l_return_text = null;
         int l_count2 = 0;
         int l_nr2 = 0;
         int l_err_secnr = 0;
         #endregion

         l_return_text = string.Empty;

         byte b1;
         byte b2;
         byte b3;

         b1 = 1;
         b2 = 1;

         #region  start

         l_text_fehler = string.Empty;

         // Rückgabepunkt
         for (; b2 == b1; b2++)
         {
            #region  eingangsprüfung

            l_err_secnr = checked(l_err_secnr + 1);
            if (string.IsNullOrEmpty(l_programm_ordner))
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;

            l_err_secnr = checked(l_err_secnr + 1);
            if (l_liste_texte == null)
            {
               cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                  l_err_secnr + "");
            }
            if (cls_statics.p_eigenschaften.p_stop)
               break;
            #endregion
         }
         b2 = 0;
         if (cls_statics.p_eigenschaften.p_stop == true)
            b1 = 0;

         b3 = 1;
         for (; b3 == b1; b3++)
         {
            l_count = 0;
            l_count = l_liste_texte.Count;

            if (l_count == 0)
               break;

            l_texte = string.Empty;
            // Prefix used both to recognise entries that already hold the full path and to build
            // the path for bare names.
            l_texte += l_programm_ordner;
            l_texte += "\\";

            l_text_fehler = string.Empty;

            l_count2 = 0;
            l_count2 = l_liste_texte.Count;

            for (l_nr2 = 0; l_nr2 < l_count2; l_nr2++)
            {
               l_text = string.Empty;
               l_text = l_liste_texte[l_nr2];

               l_pfad = string.Empty;

               // dateiname enthält bereits ganzen pfad
               if (l_text.StartsWith(l_texte) == false)
                  l_pfad += l_texte;

               // Example: folder "C:\prog" and entry "a.dll" give "C:\prog\a.dll", while an entry
               // "C:\prog\a.dll" is used unchanged.
               l_pfad += l_text;

               l_bool = false;
               // dateisystem_modus.datei asks for a file rather than a folder at that path.
               l_bool = cls_dateisystem.p_f_datei_ordner_existiert(l_pfad,
                  pc_enum.dateisystem_modus.datei, false);

               if (l_bool == false)
               {
                  l_text_fehler = l_text_fehler + "- " + l_pfad + Environment.NewLine;
               }
               else
               {
                  #region  firebird client

                  // The name test compares the whole entry text, so an entry given with a full
                  // path is checked for existence but not for its version.
                  if (l_text == "FirebirdSql.Data.FirebirdClient.dll")
                  {
                     l_FileVersionInfo = null;
                     l_FileVersionInfo = FileVersionInfo.GetVersionInfo(l_pfad);

                     // FileVersion is compared as an exact string. Any other value, including a
                     // file without version information, adds a block naming the required and the
                     // present version.
                     if (l_FileVersionInfo.FileVersion != "10.3.4.0")
                     {
                        // l_pfad is reused to build the message block, since its path is no longer
                        // needed here.
                        l_pfad = string.Empty;

                        l_pfad = l_pfad + "Die Version dieser Datei ist falsch:" + Environment.NewLine;
                        l_pfad = l_pfad + l_text + Environment.NewLine;
                        l_pfad = l_pfad + "Erforderliche Version: " + "10.3.4.0" + Environment.NewLine;
                        l_pfad = l_pfad + "Vorhandene Version: " + l_FileVersionInfo.FileVersion + Environment.NewLine;

                        l_text_fehler = l_text_fehler + l_pfad + Environment.NewLine;
                     }
                  }

                  #endregion

                  #region  compilerservices unsafe

                  else if (l_text == "System.Runtime.CompilerServices.Unsafe.dll")
                  {
                     l_FileVersionInfo = null;
                     l_FileVersionInfo = FileVersionInfo.GetVersionInfo(l_pfad);

                     if (l_FileVersionInfo.FileVersion != "6.100.225.20307")
                     {
                        l_pfad = string.Empty;

                        l_pfad = l_pfad + "Die Version dieser Datei ist falsch:" + Environment.NewLine;
                        l_pfad = l_pfad + l_text + Environment.NewLine;
                        l_pfad = l_pfad + "Erforderliche Version: " + "6.100.225.20307" + Environment.NewLine;
                        l_pfad = l_pfad + "Vorhandene Version: " + l_FileVersionInfo.FileVersion + Environment.NewLine;

                        l_text_fehler = l_text_fehler + l_pfad + Environment.NewLine;
                     }
                  }

                  #endregion

                  #region  threading tasks extensions

                  else if (l_text == "System.Threading.Tasks.Extensions.dll")
                  {
                     l_FileVersionInfo = null;
                     l_FileVersionInfo = FileVersionInfo.GetVersionInfo(l_pfad);

                     if (l_FileVersionInfo.FileVersion != "4.600.24.56208")
                     {
                        l_pfad = string.Empty;

                        l_pfad = l_pfad + "Die Version dieser Datei ist falsch:" + Environment.NewLine;
                        l_pfad = l_pfad + l_text + Environment.NewLine;
                        l_pfad = l_pfad + "Erforderliche Version: " + "4.600.24.56208" + Environment.NewLine;
                        l_pfad = l_pfad + "Vorhandene Version: " + l_FileVersionInfo.FileVersion + Environment.NewLine;

                        l_text_fehler = l_text_fehler + l_pfad + Environment.NewLine;
                     }
                  }

                  #endregion
               }
            }
            l_nr2 = 0;

            if (cls_statics.p_eigenschaften.p_stop)
               break;

            // Set only after the whole list is processed; a stop flag raised during the scan
            // leaves the empty result.
            l_return_text = l_text_fehler;
         }
         b3 = 0;

         #endregion

         l_FileVersionInfo = null;

         return l_return_text;
      }

      #endregion
   }
}
