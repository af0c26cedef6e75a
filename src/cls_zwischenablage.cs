/*
 * Turns clipboard contents, either tab-separated text or an HTML table, into a cls_datatable. Each
 * method works inside a for loop that runs at most once, so a break after a failed check jumps
 * straight to the cleanup. Failed checks go through cls_stop.p_f_err into
 * cls_statics.p_eigenschaften.p_stop, and caught exceptions go through cls_try.p_f_err.
 * p_f_clipboard_text_format is the shared helper that checks a DataObject for a format and returns
 * its text. The frm_einfuegen overloads take the DataObject and option flags from that form and
 * write the source text back to its p_text. The finished table is copied and converted with
 * cls_konvertierung before the working table is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ns_gartaria
{
    #region "Klasse"
    /// <summary>
    /// The class has no fields. Its methods share state only through
    /// cls_statics.p_eigenschaften.p_stop, which is set from cls_stop.p_f_err after a failed check
    /// and read after every step to decide whether the rest of the single pass still runs.
    /// </summary>
    internal class cls_zwischenablage
    {
        //--
        internal static string p_f_clipboard_text_format(DataObject l_data_object, string l_data_format)
        {
            // Returns the text of l_data_object in l_data_format, or an empty string when a check
            // stops the pass. Only DataFormats.Html and DataFormats.UnicodeText can get through,
            // because the ContainsText step below tests just those two. Each failure first shows
            // the same warning box and then reports through cls_stop.p_f_err. The three HTML
            // methods and methods 2 and 3 rely on the empty-string result to stop themselves.
            cls_startwerte.p_v_default();
            //--
            TextDataFormat l_data_text_format = TextDataFormat.Text;
            //--
            object l_data_object_data = null;
            //--
            string l_data_object_text = null;
            string l_data_object_data_string = null;
            //--
            double l_data_object_text_anzahl_buchstaben = 0.0d;
            double l_data_object_data_anzahl_buchstaben = 0.0d;
            //--
            bool l_booleantext = false;
            bool l_booleandata = false;
            //--
            string l_clipboard_text = null;
            //--
            int l_z_data = 0;
            int l_z_text = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster = 0;

            // Starting from an empty string rather than null means that a break before the last
            // step returns "". Callers test the result with string.IsNullOrEmpty, so both cases
            // lead them to stop.
            l_clipboard_text = string.Empty;

            //--

            l_byte_in_start_naechster = 1;
            l_byte_sicherung_naechster = 1;

            // Both bytes start at 1, so the body runs once. The increment then makes
            // l_byte_sicherung_naechster 2, which no longer equals 1, and the loop ends. A break
            // anywhere inside therefore acts as an early exit to the reset and return below, with
            // no second pass.
            for (; l_byte_sicherung_naechster == l_byte_in_start_naechster; l_byte_sicherung_naechster = unchecked((byte)(l_byte_sicherung_naechster + 1)))
            {
                // l_z_text is raised before each check and handed to p_f_err as text, so every
                // check reports its own number. The numbers are 1 for a null DataObject, 2 for an
                // empty format, 3 when the format is not present, 4 when ContainsText fails, 5
                // when GetData yields null, 6 when GetText fails and 7 when Convert.ToString
                // fails.
                l_z_text = unchecked(l_z_text + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_text));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_z_text = unchecked(l_z_text + 1);
                // This check runs after the null test on l_data_object. When p_f_err returns true
                // there, the break has already left, so GetDataPresent below is not reached with a
                // null object.
                if (string.IsNullOrEmpty(l_data_format) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_text));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_booleandata = false;
                // GetDataPresent answers whether the object holds the format at all. The
                // ContainsText test further down is a second, narrower condition that must also
                // hold.
                l_booleandata = l_data_object.GetDataPresent(l_data_format);

                // The user sees the warning box before the failure is reported. The stop itself
                // happens only in the check that follows, after l_z_text has moved on to 3.
                if (l_booleandata == false)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Die Zwischenablage enthält keine kompatiblen Daten.", true, null);
                }

                l_z_text = unchecked(l_z_text + 1);
                if (l_booleandata == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_text));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_booleandata = false;
                // Only the Html and UnicodeText names are mapped to a ContainsText call. For any
                // other format string, such as DataFormats.Text, l_booleandata stays false, the
                // warning appears and the pass stops with number 4.
                if (l_data_format == DataFormats.Html)
                {
                    l_booleandata = l_data_object.ContainsText(TextDataFormat.Html);
                }
                if (l_data_format == DataFormats.UnicodeText)
                {
                    l_booleandata = l_data_object.ContainsText(TextDataFormat.UnicodeText);
                }

                if (l_booleandata == false)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Die Zwischenablage enthält keine kompatiblen Daten.", true, null);
                }

                // This is check 4. It is the point where every format other than Html or
                // UnicodeText ends, even when GetDataPresent accepted it.
                l_z_text = unchecked(l_z_text + 1);
                if (l_booleandata == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_text));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_data_text_format = TextDataFormat.Text;
                if (l_data_format == DataFormats.Html)
                {
                    l_data_text_format = TextDataFormat.Html;
                }
                if (l_data_format == DataFormats.UnicodeText)
                {
                    l_data_text_format = TextDataFormat.UnicodeText;
                }

                //--

                try
                {
                    // l_z_data is a second counter used only inside the catch blocks: 1 for
                    // GetData, 2 for GetText and 3 for Convert.ToString. The exception report and
                    // the later stop report therefore carry separate numbering.
                    l_z_data = unchecked(l_z_data + 1);

                    l_data_object_data = null;
                    // When GetData throws, cls_try.p_f_err reports the exception and
                    // l_data_object_data stays null from the line before. The null check below
                    // then turns that into the warning and stop number 5.
                    l_data_object_data = l_data_object.GetData(l_data_format);

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z_data));
                }

                // A null here covers both a GetData call that threw and a call that returned null.
                // Both lead to the same warning and stop.
                if (l_data_object_data == null)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Die Zwischenablage enthält keine kompatiblen Daten.", true, null);
                }

                l_z_text = unchecked(l_z_text + 1);
                if (l_data_object_data == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_text));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                try
                {
                    l_z_data = unchecked(l_z_data + 1);

                    // l_booleantext becomes true only after GetText has returned. An exception
                    // skips that assignment, so the flag is still false and check 6 stops the
                    // pass.
                    l_booleantext = false;
                    l_data_object_text = string.Empty;

                    l_data_object_text = l_data_object.GetText(l_data_text_format);

                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z_data));
                }

                l_z_text = unchecked(l_z_text + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_text));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                try
                {
                    l_z_data = unchecked(l_z_data + 1);

                    l_booleantext = false;
                    l_data_object_data_string = string.Empty;

                    // The raw object from GetData is turned into a string as one more success
                    // check. Its result goes only into l_data_object_data_anzahl_buchstaben, while
                    // the text handed back comes from GetText.
                    l_data_object_data_string = Convert.ToString(l_data_object_data);

                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z_data));
                }

                l_z_text = unchecked(l_z_text + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_text));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_data_object_text_anzahl_buchstaben = 0.0d;
                // Both lengths are stored as doubles. Neither one is used in building the return
                // value.
                l_data_object_text_anzahl_buchstaben = l_data_object_text.Length;

                l_data_object_data_anzahl_buchstaben = 0.0d;
                l_data_object_data_anzahl_buchstaben = l_data_object_data_string.Length;

                //--

                l_clipboard_text = l_data_object_text;

            }

            // The loop control byte is cleared after the pass. This has no effect on the result.
            l_byte_sicherung_naechster = 0;

            //--

            l_data_object_data = null;

            // Returns the text from GetText when every check passed, or the empty string set at
            // the start when the pass was left early.
            return l_clipboard_text;
        }

        //--
        internal static cls_datatable p_f_clipboard_nach_tabelle()
        {
            // Reads the live system clipboard rather than a passed DataObject. It splits
            // Clipboard.GetText() into lines at '\n' and each line into fields at '\t', cleans
            // quotes and line-break markers in every field, and returns a converted copy. It
            // returns null when any step stops the single pass.
            cls_startwerte.p_v_default();
            //--
            IDataObject l_data_clipboard = null;
            DataObject l_data_dataobject = null;
            cls_datatable l_dt = null;
            List<string> l_zeilen = null;
            object l_clipboard_rtf = null;
            object l_clipboard_string = null;
            object l_clipboard_text = null;
            object l_clipboard_unicode = null;
            object l_clipboard_html = null;
            string[] l_formate_idataobject = null;
            string[] l_formate_dataobject = null;
            string[] l_wertearray = null;
            string[] l_zeilenumbrueche = null;
            //--
            string l_code = null;
            //--
            string l_clipboard_inhalt = null;
            string l_wert = null;
            string l_erste_zeile = null;
            string l_wert_erstes_zeichen = null;
            string l_wert_letztes_zeichen = null;
            string l_zeile = null;
            string l_zeile_text = null;
            //--
            int l_zeichenlaenge = 0;
            int l_spaltenanzahl = 0;
            int l_spaltenanzahl_max = 0;
            int l_zeilenzaehler_max = 0;
            int l_spaltenanzahl_erste_zeile = 0;
            int l_spaltenanzahl_zeile = 0;
            //--
            bool l_booleantext = false;
            //--
            cls_datatable l_datatable = null;
            //--
            int l_zeilenzaehler = 0;
            int l_spaltenzaehler = 0;
            int l_z3 = 0;
            int l_z4 = 0;
            int l_z5 = 0;
            int l_z4_max = 0;
            int l_z5_max = 0;
            int l_z = 0;
            int l_z2 = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster = 0;

            // l_datatable is assigned only by the last statement of the pass, so every break
            // leaves the method returning null.
            l_datatable = null;

            l_byte_in_start_naechster = 1;
            l_byte_sicherung_naechster = 1;

            // This is the same single-pass loop as in p_f_clipboard_text_format: the body runs at
            // most once and a break jumps to the disposal below.
            for (; l_byte_sicherung_naechster == l_byte_in_start_naechster; l_byte_sicherung_naechster = unchecked((byte)(l_byte_sicherung_naechster + 1)))
            {
                l_data_clipboard = null;
                l_data_dataobject = null;
                //--
                l_formate_idataobject = null;
                l_formate_dataobject = null;
                //--
                l_clipboard_rtf = null;
                l_clipboard_string = null;
                l_clipboard_text = null;
                l_clipboard_unicode = null;
                l_clipboard_html = null;

                //--

                try
                {
                    // The clipboard object is fetched twice, once as IDataObject and once cast to
                    // DataObject. Failures are only reported here, so a failed cast leaves
                    // l_data_dataobject null and the null check below stops with l_z2 = 1. l_z is
                    // still 0 in these catches because it is first raised before GetText.
                    l_data_clipboard = Clipboard.GetDataObject();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                try
                {
                    l_data_dataobject = (DataObject)Clipboard.GetDataObject();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                try
                {
                    l_formate_idataobject = l_data_clipboard.GetFormats();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                try
                {
                    l_formate_dataobject = l_data_dataobject.GetFormats();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                l_z2 = unchecked(l_z2 + 1);
                // This is l_z2 check 1. The later checks are 2 when GetText fails, 3 when the line
                // split fails, 4 when the first line cannot be read and 5 when building the table
                // fails.
                if (l_data_dataobject == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // The else-if chain fetches at most one raw format: the first one present in the
                // order Rtf, StringFormat, Text, UnicodeText, Html. The table below is built from
                // Clipboard.GetText, not from these objects.
                if (l_data_dataobject.GetDataPresent(DataFormats.Rtf))
                {
                    try
                    {
                        l_clipboard_rtf = Clipboard.GetData(DataFormats.Rtf);

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }
                }
                else if (l_data_dataobject.GetDataPresent(DataFormats.StringFormat))
                {
                    try
                    {
                        l_clipboard_string = Clipboard.GetData(DataFormats.StringFormat);

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }
                }
                else if (l_data_dataobject.GetDataPresent(DataFormats.Text))
                {
                    try
                    {
                        l_clipboard_text = Clipboard.GetData(DataFormats.Text);

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }
                }
                else if (l_data_dataobject.GetDataPresent(DataFormats.UnicodeText))
                {
                    try
                    {
                        l_clipboard_unicode = Clipboard.GetData(DataFormats.UnicodeText);

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }
                }
                else if (l_data_dataobject.GetDataPresent(DataFormats.Html))
                {
                    try
                    {
                        l_clipboard_html = Clipboard.GetData(DataFormats.Html);

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }
                }

                //--

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_booleantext = false;
                    l_clipboard_inhalt = string.Empty;
                    // GetText without an argument gives plain text. When the clipboard holds none,
                    // the result is an empty string; that splits into one empty line, and the
                    // method returns a table with one column and one empty row rather than
                    // stopping.
                    l_clipboard_inhalt = Clipboard.GetText();
                    //--
                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                l_z2 = unchecked(l_z2 + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_wertearray = null;
                    // The split is on '\n' alone, so lines copied with "\r\n" keep a trailing '\r'
                    // that the field cleanup trims later. For example, "a\tb\r\nc\td\r\n" gives
                    // "a\tb\r", "c\td\r" and a last empty string.
                    l_wertearray = l_clipboard_inhalt.Split(new char[] { '\n' });
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                l_z2 = unchecked(l_z2 + 1);
                // Split returns an array for any non-null string, so a null here means the Split
                // call itself threw and was caught.
                if (l_wertearray == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_booleantext = false;
                    l_erste_zeile = string.Empty;
                    // Split returns at least one element, so index 0 exists whenever l_wertearray
                    // is non-null. The flag still guards against an exception.
                    l_erste_zeile = l_wertearray[0];
                    //--
                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                l_z2 = unchecked(l_z2 + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_zeilen = null;
                // The lines are copied into a List so that one line can be removed with RemoveAt
                // further down.
                l_zeilen = new List<string>();

                l_z4_max = 0;
                l_z4_max = l_wertearray.Length;

                for (l_z4 = 0; l_z4 < l_z4_max; l_z4 = unchecked(l_z4 + 1))
                {
                    l_zeile_text = null;
                    l_zeile_text = l_wertearray[l_z4];
                    l_zeilen.Add(l_zeile_text);
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                if (l_zeilen[0].Contains("\t") == true)
                {
                    // Runs only when the first line contains a tab. The field count of the first
                    // line becomes the reference. If the last line has a different count and is
                    // empty, it is dropped. For "a\tb\r\nc\td\r\n" the counts are 2, 2 and 1, so
                    // the trailing "" is removed and two rows remain. When the first line has no
                    // tab, a trailing empty line stays and becomes an empty row.
                    l_z5_max = 0;
                    l_z5_max = l_zeilen.Count;

                    for (l_z5 = 0; l_z5 < l_z5_max; l_z5 = unchecked(l_z5 + 1))
                    {
                        l_zeile_text = null;
                        l_zeile_text = l_zeilen[l_z5];

                        l_spaltenanzahl_zeile = 0;
                        l_spaltenanzahl_zeile = l_zeile_text.Split(new char[] { '\t' }).Length;

                        // Split gives at least one field, so the reference is set on the first
                        // line and never stays 0 after it.
                        if (l_spaltenanzahl_erste_zeile == 0)
                        {
                            l_spaltenanzahl_erste_zeile = l_spaltenanzahl_zeile;
                        }
                        else if (l_spaltenanzahl_zeile != l_spaltenanzahl_erste_zeile)
                        {
                            // Only the last line is considered for removal. An earlier line with a
                            // different field count is kept and simply produces a row of a
                            // different width.
                            if (l_z5 == unchecked(l_z5_max - 1))
                            {
                                if (string.IsNullOrEmpty(l_zeile_text) == true)
                                {
                                    // Removing an item while iterating is fine here only because
                                    // the break follows at once, before the index or l_z5_max is
                                    // used again.
                                    l_zeilen.RemoveAt(l_z5);
                                    cls_loggen.p_v_meldung_loggen("Letzte leere Zeile des Inhaltes der Zwischenablage wurde gelöscht.");
                                    break;
                                }
                            }
                        }
                    }
                }

                //--

                l_dt = null;
                // The table starts with one column, so a line without any tab still has column 0
                // to write into.
                l_dt = new cls_datatable();
                l_dt.Columns.Add();

                l_zeilenzaehler_max = 0;
                l_zeilenzaehler_max = l_zeilen.Count;

                l_code = string.Empty;
                // l_code is the pc_txt.csv_zeilenumbruch marker followed by a carriage return. It
                // lets the first replacement below fold that pair back into the bare marker.
                l_code = pc_txt.csv_zeilenumbruch + "\r";

                //--

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_booleantext = false;
                    //--
                    for (l_zeilenzaehler = 0; l_zeilenzaehler < l_zeilenzaehler_max; l_zeilenzaehler = unchecked(l_zeilenzaehler + 1))
                    {
                        // A new row is added for every line before its fields are written, so
                        // Rows[l_zeilenzaehler] always refers to the row for this line.
                        l_dt.Rows.Add();
                        l_zeile = string.Empty;
                        l_zeile = l_zeilen[l_zeilenzaehler];
                        //--
                        l_zeilenumbrueche = null;
                        l_zeilenumbrueche = l_zeile.Split(new char[] { '\t' });
                        //--
                        l_spaltenanzahl = 0;
                        // GetLength(0) on the split array is the number of fields in this line,
                        // and it decides how many cells are written.
                        l_spaltenanzahl = l_zeilenumbrueche.GetLength(0);
                        //--
                        l_spaltenanzahl_max = 0;
                        l_spaltenanzahl_max = l_dt.Columns.Count;
                        //--
                        if (l_spaltenanzahl_max < l_spaltenanzahl)
                        {
                            // l_spaltenanzahl_max is reused here to hold the shortfall. With 1
                            // column and a line of 3 fields, 2 columns are added. Columns only
                            // grow, so shorter rows leave their trailing cells at the row's
                            // default value.
                            l_spaltenanzahl_max = unchecked(l_spaltenanzahl - l_spaltenanzahl_max);
                            for (l_z3 = 0; l_z3 < l_spaltenanzahl_max; l_z3 = unchecked(l_z3 + 1))
                            {
                                l_dt.Columns.Add();
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                        }
                        //--
                        for (l_spaltenzaehler = 0; l_spaltenzaehler < l_spaltenanzahl; l_spaltenzaehler = unchecked(l_spaltenzaehler + 1))
                        {
                            l_wert = string.Empty;
                            l_wert = l_zeilenumbrueche[l_spaltenzaehler];

                            //--

                            if (l_wert.Contains("\"") == true)
                            {
                                // Quote stripping runs only for fields that contain a double
                                // quote. A leading and a trailing quote are each removed on their
                                // own, so a field with a quote at only one end loses just that
                                // one.
                                l_wert_erstes_zeichen = string.Empty;
                                l_wert_erstes_zeichen = cls_texte.p_f_erste_zeichen(l_wert, 1);

                                if (l_wert_erstes_zeichen == "\"")
                                {
                                    l_wert = cls_texte.p_f_erste_zeichen_loeschen(l_wert, 1);
                                }

                                l_wert_letztes_zeichen = string.Empty;
                                l_wert_letztes_zeichen = cls_texte.p_f_letzte_zeichen(l_wert, 1);

                                if (l_wert_letztes_zeichen == "\"")
                                {
                                    l_wert = cls_texte.p_f_letzte_zeichen_loeschen(l_wert, 1);
                                }
                            }


                            l_zeichenlaenge = 0;
                            l_zeichenlaenge = l_wert.Length;

                            // These three replacements must run in this order. Folding the marker
                            // plus '\r' first and then turning the marker into "\r\n" means that
                            // "M\rx", with M as the marker, becomes "\r\nx". Without the first
                            // step it would become "\r\n\rx".
                            l_wert = l_wert.Replace(l_code, pc_txt.csv_zeilenumbruch);
                            l_zeichenlaenge = 0;
                            l_zeichenlaenge = l_wert.Length;

                            l_wert = l_wert.Replace(pc_txt.csv_zeilenumbruch, "\r\n");
                            l_zeichenlaenge = 0;
                            l_zeichenlaenge = l_wert.Length;

                            // A pair of apostrophes becomes one double quote. This is the same
                            // pair that p_f_clipboard_methode_3 writes for a quote inside a field.
                            l_wert = l_wert.Replace("''", "\"");
                            l_zeichenlaenge = 0;
                            l_zeichenlaenge = l_wert.Length;

                            // The end of the field is tidied in a fixed order with
                            // cls_texte.p_f_letzte_zeichen and p_f_letzte_zeichen_loeschen: first
                            // a final "\r\n" when at least two characters remain, then a single
                            // "\n", then up to two single "\r". l_zeichenlaenge is refreshed after
                            // each removal.
                            if (l_zeichenlaenge > 1)
                            {
                                l_wert_letztes_zeichen = string.Empty;
                                l_wert_letztes_zeichen = cls_texte.p_f_letzte_zeichen(l_wert, 2);

                                if (l_wert_letztes_zeichen == "\r\n")
                                {
                                    l_wert = cls_texte.p_f_letzte_zeichen_loeschen(l_wert, 2);
                                    l_zeichenlaenge = 0;
                                    l_zeichenlaenge = l_wert.Length;
                                }
                            }

                            // Each later step runs only while l_zeichenlaenge is above zero, so an
                            // emptied field is not asked for a last character again.
                            if (l_zeichenlaenge > 0)
                            {
                                l_wert_letztes_zeichen = string.Empty;
                                l_wert_letztes_zeichen = cls_texte.p_f_letzte_zeichen(l_wert, 1);

                                if (l_wert_letztes_zeichen == "\n")
                                {
                                    l_wert = cls_texte.p_f_letzte_zeichen_loeschen(l_wert, 1);
                                    l_zeichenlaenge = 0;
                                    l_zeichenlaenge = l_wert.Length;
                                }
                            }

                            if (l_zeichenlaenge > 0)
                            {
                                l_wert_letztes_zeichen = string.Empty;
                                l_wert_letztes_zeichen = cls_texte.p_f_letzte_zeichen(l_wert, 1);

                                if (l_wert_letztes_zeichen == "\r")
                                {
                                    l_wert = cls_texte.p_f_letzte_zeichen_loeschen(l_wert, 1);
                                    l_zeichenlaenge = 0;
                                    l_zeichenlaenge = l_wert.Length;
                                }
                            }

                            // The second "\r" test removes one more carriage return. This covers a
                            // field that ended in "\r\r", for example a marker-and-'\r' pair left
                            // over after the line split.
                            if (l_zeichenlaenge > 0)
                            {
                                l_wert_letztes_zeichen = string.Empty;
                                l_wert_letztes_zeichen = cls_texte.p_f_letzte_zeichen(l_wert, 1);

                                if (l_wert_letztes_zeichen == "\r")
                                {
                                    l_wert = cls_texte.p_f_letzte_zeichen_loeschen(l_wert, 1);
                                    l_zeichenlaenge = 0;
                                    l_zeichenlaenge = l_wert.Length;
                                }
                            }

                            // Carriage-return doubling inside the field, as "\r\r\n", is reduced
                            // to one "\r\n" after the trimming.
                            l_wert = l_wert.Replace("\r\r\n", "\r\n");
                            l_zeichenlaenge = 0;
                            l_zeichenlaenge = l_wert.Length;

                            //--

                            l_dt.Rows[l_zeilenzaehler][l_spaltenzaehler] = l_wert;

                        }


                        // The break here leaves only the line loop. The outer check after the try
                        // then leaves the single pass.
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    }


                    // A break at this point skips setting l_booleantext, but it also leaves the
                    // pass before check 5, so no second stop report follows.
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                // l_z2 check 5 catches any exception from the whole table-building loop, such as a
                // failing cls_texte call. The caught exception is reported with l_z, and the stop
                // is reported with l_z2.
                l_z2 = unchecked(l_z2 + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_datatable = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_dt.Copy());
            }

            // The finished table has just been copied and converted into l_datatable, so disposing
            // l_dt below does not touch the returned object.
            l_byte_sicherung_naechster = 0;

            //--

            l_dt = cls_dispose.p_f_dispose_cls_datatable(l_dt);

            //--

            l_data_clipboard = null;
            // Only the return value survives. The locals are cleared after l_dt has been handed to
            // cls_dispose, whose result is assigned back, which may be null when the pass stopped
            // before the table was created.
            l_data_dataobject = null;
            l_dt = null;
            l_zeilen = null;
            l_clipboard_rtf = null;
            l_clipboard_string = null;
            l_clipboard_text = null;
            l_clipboard_unicode = null;
            l_clipboard_html = null;
            l_formate_idataobject = null;
            l_formate_dataobject = null;
            l_wertearray = null;
            l_zeilenumbrueche = null;

            // Returns the converted copy, or null when any check stopped the pass.
            return l_datatable;

        }

        //--
        internal static cls_datatable p_f_clipboard_methode_html()
        {
            // Parses the HTML clipboard format into a table. It reads the live clipboard, takes
            // the HTML text through p_f_clipboard_text_format, loads it into an off-screen
            // WebBrowser, or reads it with regular expressions on Mono, and turns each TR into a
            // row. The line-break correction for BR cells is always on in this overload.
            cls_startwerte.p_v_default();
            //--
            WebBrowser l_webbrowser = null;
            cls_datatable l_dt = null;
            //--
            DataObject l_data_object = null;
            HtmlElement l_element = null;
            HtmlElement l_td_html_element = null;
            HtmlElement l_tr_html_element = null;
            //--
            List<string> l_werte_list = null;
            List<List<string>> l_werte_list_editiert = null;
            //--
            List<string> l_datatable_werte_list = null;
            //--
            string[] l_trenner = null;
            //--
            List<string> l_zeilen_werte_list = null;
            //--
            string l_name = null;
            string l_data_text = null;
            string l_innertext = null;
            string l_head_cell = null;
            string l_cell = null;
            string l_cell_new = null;
            //--
            int l_datatable_row_null = 0;
            int l_datatable_row_eins = 0;
            int l_zeilenumbrueche_math_div = 0;
            int l_zeilenumbrueche_math_kof = 0;
            //--
            bool l_korrektur_zeilenumbruch = false;
            //--
            cls_datatable l_datatable = null;
            //--
            int l_z6 = 0;
            int l_i = 0;
            int l_z7 = 0;
            int l_head_c = 0;
            int l_z4 = 0;
            int l_br = 0;
            int l_tr_zaehler = 0;
            int l_z5 = 0;
            int l_i_max = 0;
            int l_zeilen_max = 0;
            int l_head_max = 0;
            int l_z3 = 0;
            int l_max_br = 0;
            int l_max = 0;
            int l_z2 = 0;
            int l_z = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster_2 = 0;

            // As in the other methods, the result is set only by the last statement of the pass
            // and stays null otherwise.
            l_datatable = null;

            // l_byte_in_start_naechster is 1 by default. It is set to 0 when p_stop is already
            // true, so the loop condition fails at once and the method returns null without
            // reading the clipboard.
            l_byte_in_start_naechster = 1;

            //--

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_in_start_naechster = 0;
            }

            //--

            l_byte_sicherung_naechster_2 = 1;

            // The body runs at most once, as long as p_stop was not already set on entry. The loop
            // variable carries the suffix _2 to match the two-loop shape of the form overloads.
            for (; l_byte_sicherung_naechster_2 == l_byte_in_start_naechster; l_byte_sicherung_naechster_2 = unchecked((byte)(l_byte_sicherung_naechster_2 + 1)))
            {
                //--

                try
                {
                    l_z2 = unchecked(l_z2 + 1);
                    //--
                    l_data_object = null;
                    // A failed cast or clipboard call is reported with l_z2 = 1 and leaves
                    // l_data_object null. The null check below then stops with l_z = 1.
                    l_data_object = (DataObject)Clipboard.GetDataObject();

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z2));
                }

                // l_z numbers the stop checks: 1 for no DataObject, 2 for empty HTML text, 3 when
                // the browser has no Document and 4 when no rows were found. On Mono check 3 is
                // skipped, so the row check reports 3.
                l_z = unchecked(l_z + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_korrektur_zeilenumbruch = true;

                //--

                l_data_text = string.Empty;
                // The helper shows its own warning and may already set p_stop. An empty result,
                // whether from a failed format check or from HTML without text, is turned into
                // stop number 2 here.
                l_data_text = cls_zwischenablage.p_f_clipboard_text_format(l_data_object, DataFormats.Html);

                l_z = unchecked(l_z + 1);
                if (string.IsNullOrEmpty(l_data_text) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Mono's WebBrowser shows no document: there the rows of the HTML table are read from the text
                if (Type.GetType("Mono.Runtime") != null) { l_werte_list_editiert = pr_f_html_tabelle_zeilen(l_data_text); goto p_lbl_tabelle; }

                // Each call creates a new WebBrowser. It is disposed after the pass through
                // cls_dispose, including when the pass stops after this point.
                try
                {
                    l_z2 = unchecked(l_z2 + 1);
                    //--
                    l_webbrowser = null;
                    // ScriptErrorsSuppressed keeps script errors in the pasted HTML from opening
                    // dialogs. The document is then opened anew and the clipboard HTML is written
                    // into it in one go.
                    l_webbrowser = new WebBrowser();
                    //--
                    l_webbrowser.ScriptErrorsSuppressed = true;
                    // Exceptions from creating or filling the browser are reported with l_z2 = 2,
                    // and from Refresh with l_z2 = 3. Neither sets p_stop by itself; the Document
                    // null check decides.
                    l_webbrowser.DocumentText = string.Empty;
                    l_webbrowser.Document.OpenNew(true);
                    l_webbrowser.Document.Write(l_data_text);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z2));
                }

                try
                {
                    l_z2 = unchecked(l_z2 + 1);
                    //--
                    l_webbrowser.Refresh();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z2));
                }

                l_z = unchecked(l_z + 1);
                // Check 3 is the only stop between writing the HTML and reading elements, so a
                // browser without a Document ends the pass here.
                if (l_webbrowser.Document == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_werte_list_editiert = null;
                l_werte_list_editiert = new List<List<string>>();

                //--

                l_max = 0;
                // Body.All lists every element below the body, nested ones included, in document
                // order. Rows of a table nested inside a cell are therefore collected as rows of
                // their own.
                l_max = l_webbrowser.Document.Body.All.Count;

                //--

                for (l_tr_zaehler = 0; l_tr_zaehler < l_max; l_tr_zaehler = unchecked(l_tr_zaehler + 1))
                {
                    l_tr_html_element = null;
                    // Every element is visited and all but TR elements are skipped, so THEAD,
                    // TBODY and TABLE wrappers do not add rows themselves.
                    l_tr_html_element = l_webbrowser.Document.Body.All[l_tr_zaehler];

                    // The tag name is compared exactly against upper-case "TR".
                    if (l_tr_html_element.TagName != "TR")
                    {
                        continue;
                    }

                    l_werte_list = null;
                    l_werte_list = new List<string>();

                    //--

                    l_max_br = 0;
                    // Children are the direct children of the row, normally its TD and TH cells.
                    // Each one that is not skipped adds exactly one value, so value positions
                    // follow the cell order.
                    l_max_br = l_tr_html_element.Children.Count;

                    //--

                    for (l_br = 0; l_br < l_max_br; l_br = unchecked(l_br + 1))
                    {
                        l_td_html_element = null;
                        l_td_html_element = l_tr_html_element.Children[l_br];

                        l_name = string.Empty;
                        l_name = l_td_html_element.TagName;

                        // Elements reported with the tag name "!" are skipped, so they do not take
                        // up a column position.
                        if (l_name == "!")
                        {
                            continue;
                        }

                        l_innertext = string.Empty;
                        // InnerHtml is read first only to look for a literal "<BR>". When there is
                        // none, the value is replaced by InnerText. An empty or null InnerHtml is
                        // kept as it is and later becomes an empty cell.
                        l_innertext = l_td_html_element.InnerHtml;

                        if (string.IsNullOrEmpty(l_innertext) == false)
                        {
                            if (l_innertext.Contains("<BR>") == false)
                            {
                                l_innertext = l_td_html_element.InnerText;
                            }
                            else if (l_innertext.Contains("<BR>") == true && l_td_html_element.InnerText == null)
                            {
                                // When the cell holds a BR but InnerText is null, the value
                                // becomes null, and the row loop further down turns it into an
                                // empty string.
                                l_innertext = l_td_html_element.InnerText;
                            }
                            else if (l_innertext.Contains("<BR>") == true && l_td_html_element.InnerText != null)
                            {
                                // Without the correction flag, a cell with BR tags takes InnerText
                                // unchanged, whatever line breaks the browser put into it.
                                if (l_korrektur_zeilenumbruch == false)
                                {
                                    l_innertext = l_td_html_element.InnerText;
                                }

                                // The correction compares the number of direct BR children with
                                // the number of "\r\n" breaks in InnerText and appends the missing
                                // breaks. For "a<BR><BR>" with InnerText "a", the counts are 2 and
                                // 0, so "\r\n" is appended twice. A BR inside a nested element
                                // such as a B tag is not counted, because Children holds only
                                // direct children.
                                if (l_korrektur_zeilenumbruch == true)
                                {
                                    l_zeilenumbrueche_math_div = 0;

                                    l_z3 = 0;
                                    l_z3 = l_td_html_element.Children.Count;

                                    for (l_z4 = 0; l_z4 < l_z3; l_z4 = unchecked(l_z4 + 1))
                                    {
                                        l_element = null;
                                        l_element = l_td_html_element.Children[l_z4];

                                        if (l_element.TagName == "BR")
                                        {
                                            l_zeilenumbrueche_math_div = unchecked(l_zeilenumbrueche_math_div + 1);
                                        }
                                    }

                                    // This break leaves the cell loop, not the row loop. The check
                                    // after the cell loop then leaves the row loop, and the check
                                    // after that leaves the pass.
                                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                                    l_trenner = null;
                                    l_trenner = new string[] { "\r\n" };

                                    l_zeilenumbrueche_math_kof = 0;
                                    // Splitting on "\r\n" gives one more piece than there are
                                    // breaks, hence the subtraction. InnerText "x\r\ny" gives 2
                                    // pieces and so 1 break.
                                    l_zeilenumbrueche_math_kof = l_td_html_element.InnerText.Split(l_trenner, StringSplitOptions.None).Length;
                                    l_zeilenumbrueche_math_kof = unchecked(l_zeilenumbrueche_math_kof - 1);

                                    // When the browser already produced as many breaks as there
                                    // are BRs, or more, InnerText is used as it is. Only a
                                    // shortfall changes the text.
                                    if (l_zeilenumbrueche_math_div == l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;
                                    }

                                    if (l_zeilenumbrueche_math_div < l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;
                                    }

                                    if (l_zeilenumbrueche_math_div > l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;

                                        l_z5 = 0;
                                        // The difference is the number of "\r\n" to add. For 3 BRs
                                        // and 1 break in InnerText, two are appended to the end of
                                        // the cell, not at the places where the BRs stand.
                                        l_z5 = unchecked(l_zeilenumbrueche_math_div - l_zeilenumbrueche_math_kof);

                                        for (l_z6 = 0; l_z6 < l_z5; l_z6 = unchecked(l_z6 + 1))
                                        {
                                            l_innertext = l_innertext + "\r\n";
                                        }

                                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                                    }
                                }

                            }
                        }

                        // The value is added even when it is null or empty, which keeps every
                        // row's cells in column order.
                        l_werte_list.Add(l_innertext);

                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // A TR without cells still adds an empty list and so later an empty row.
                    l_werte_list_editiert.Add(l_werte_list);
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

            p_lbl_tabelle:;
                // Both paths meet here. On Mono l_werte_list_editiert comes from
                // pr_f_html_tabelle_zeilen and l_webbrowser is still null, so the disposal below
                // receives null.
                l_dt = null;
                l_dt = new cls_datatable();

                //--

                l_z = unchecked(l_z + 1);
                // A result without rows stops the pass, with l_z = 4 on the WebBrowser path and 3
                // on the Mono path. This also keeps the first-row index below in range.
                if (l_werte_list_editiert.Count == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_head_max = 0;
                // The first row's cell count sets the starting columns. A wider row later adds
                // columns through the while loop, and a narrower one leaves its trailing cells at
                // the default.
                l_head_max = l_werte_list_editiert[0].Count;

                for (l_head_c = 0; l_head_c < l_head_max; l_head_c = unchecked(l_head_c + 1))
                {
                    l_head_cell = null;
                    l_head_cell = l_werte_list_editiert[0][l_head_c];

                    l_dt.Columns.Add();
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_datatable_row_null = 0;
                l_datatable_row_eins = 0;

                l_zeilen_max = 0;
                l_zeilen_max = l_werte_list_editiert.Count;

                for (l_z7 = 0; l_z7 < l_zeilen_max; l_z7 = unchecked(l_z7 + 1))
                {
                    l_zeilen_werte_list = null;
                    l_zeilen_werte_list = l_werte_list_editiert[l_z7];

                    l_datatable_row_null = unchecked(l_datatable_row_null + 1);

                    l_datatable_werte_list = null;
                    l_datatable_werte_list = new List<string>();

                    //--

                    l_i_max = 0;
                    l_i_max = l_zeilen_werte_list.Count;

                    for (l_i = 0; l_i < l_i_max; l_i = unchecked(l_i + 1))
                    {
                        l_cell = null;
                        l_cell = l_zeilen_werte_list[l_i];

                        l_datatable_row_eins = unchecked(l_datatable_row_eins + 1);

                        l_cell_new = string.Empty;
                        l_cell_new = l_cell;

                        // A null cell from a BR cell without InnerText becomes an empty string
                        // before Replace is called on it.
                        if (l_cell_new == null)
                        {
                            l_cell_new = string.Empty;
                        }

                        // The single Replace pass collapses adjacent breaks without overlap.
                        // "a\r\n\r\n" becomes "a\r\n", and "\r\n\r\n\r\n" becomes "\r\n\r\n", so
                        // three breaks end as two.
                        l_cell_new = l_cell_new.Replace("\r\n\r\n", "\r\n");

                        //--

                        l_datatable_werte_list.Add(l_cell_new);
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // Columns are added until the row fits. Rows.Add then places the values by
                    // position, starting at column 0.
                    while (l_dt.Columns.Count < l_datatable_werte_list.Count)
                    {
                        l_dt.Columns.Add();
                    }

                    // The string array is passed as the row's values, one per column, in cell
                    // order.
                    l_dt.Rows.Add(l_datatable_werte_list.ToArray());
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_datatable = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_dt.Copy());
            }

            l_byte_sicherung_naechster_2 = 0;

            //--

            l_dt = cls_dispose.p_f_dispose_cls_datatable(l_dt);
            // The browser is disposed after the pass whether it ended normally or by break. On
            // Mono it was never created, so null is passed.
            l_webbrowser = cls_dispose.p_f_dispose_webrowser(l_webbrowser);

            //--

            l_webbrowser = null;
            l_dt = null;
            l_data_object = null;
            l_werte_list = null;
            l_werte_list_editiert = null;
            l_datatable_werte_list = null;

            // Returns the converted copy, or null when a check stopped the pass or p_stop was set
            // on entry.
            return l_datatable;

        }

        /// <summary>
        /// The cells of the rows of an HTML table, as the WebBrowser path reads them: a row is a TR (or a THEAD
        /// without one, as the grid copies its header), its cells TD and TH, a BR a line break, tags dropped and
        /// entities decoded. For Mono, whose WebBrowser shows no document.
        /// </summary>
        private static List<List<string>> pr_f_html_tabelle_zeilen(string l_html)
        {
            // Rows come out in the order of their opening tags in the text. An empty list is
            // returned when nothing matches, and the callers stop on that at their row-count
            // check.
            List<List<string>> l_zeilen = new List<List<string>>();
            // The lazy match with the backreference ends a row at the first closing tag of the
            // same name. A THEAD with TR elements inside is matched as a whole, so
            // "<THEAD><TR><TH>a</TH></TR><TR><TH>b</TH></TR></THEAD>" becomes the single row ["a",
            // "b"]. A nested table's closing tag ends the outer row. Singleline lets the match
            // span line ends.
            foreach (Match l_tr in Regex.Matches(l_html, @"<(TR|THEAD)\b[^>]*>(.*?)</\1>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                List<string> l_zellen = new List<string>();
                // Cells also use a lazy match, so a cell holding a nested table ends at the first
                // closing TD or TH inside it.
                foreach (Match l_td in Regex.Matches(l_tr.Groups[2].Value, @"<T[DH][^>]*>(.*?)</T[DH]>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                {
                    // BR tags in the forms "<BR>", "<br/>" and "<BR />" become "\r\n" before the
                    // other tags are removed, so the line breaks survive the stripping.
                    string l_text = Regex.Replace(l_td.Groups[1].Value, @"<BR\s*/?>", "\r\n", RegexOptions.IgnoreCase);
                    // Entities are decoded only after all tags are stripped, so an encoded
                    // "&lt;b&gt;" stays in the cell as the text "<b>" instead of being removed as
                    // a tag.
                    l_zellen.Add(System.Net.WebUtility.HtmlDecode(Regex.Replace(l_text, "<[^>]*>", string.Empty)));
                }
                l_zeilen.Add(l_zellen);
            }
            return l_zeilen;
        }

        //--
        internal static cls_datatable p_f_clipboard_methode_html(frm_einfuegen l_frm_einfuegen)
        {
            // Works like the parameterless overload, but takes the DataObject and the line-break
            // correction flag from the form. On success it stores the HTML text in the form's
            // p_text. A null form is caught by a separate first pass.
            cls_startwerte.p_v_default();
            //--
            WebBrowser l_webbrowser = null;
            cls_datatable l_dt = null;
            //--
            DataObject l_data_object = null;
            HtmlElement l_element = null;
            HtmlElement l_td_html_element = null;
            HtmlElement l_tr_html_element = null;
            //--
            List<string> l_werte_list = null;
            List<List<string>> l_werte_list_editiert = null;
            //--
            List<string> l_datatable_werte_list = null;
            //--
            string[] l_trenner = null;
            //--
            List<string> l_zeilen_werte_list = null;
            //--
            string l_name = null;
            string l_data_text = null;
            string l_innertext = null;
            string l_head_cell = null;
            string l_cell = null;
            string l_cell_new = null;
            //--
            int l_datatable_row_null = 0;
            int l_datatable_row_eins = 0;
            int l_zeilenumbrueche_math_div = 0;
            int l_zeilenumbrueche_math_kof = 0;
            //--
            bool l_korrektur_zeilenumbruch = false;
            //--
            cls_datatable l_datatable = null;
            //--
            int l_z6 = 0;
            int l_i = 0;
            int l_z7 = 0;
            int l_head_c = 0;
            int l_z4 = 0;
            int l_br = 0;
            int l_tr_zaehler = 0;
            int l_z5 = 0;
            int l_i_max = 0;
            int l_zeilen_max = 0;
            int l_head_max = 0;
            int l_z3 = 0;
            int l_max_br = 0;
            int l_max = 0;
            int l_z2 = 0;
            int l_z = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster = 0;
            byte l_byte_sicherung_naechster_2 = 0;

            l_datatable = null;

            l_byte_in_start_naechster = 1;
            l_byte_sicherung_naechster = 1;

            // The first single pass only checks that a form was given, with stop number 1. Its
            // result reaches the main pass only through p_stop.
            for (; l_byte_sicherung_naechster == l_byte_in_start_naechster; l_byte_sicherung_naechster = unchecked((byte)(l_byte_sicherung_naechster + 1)))
            {
                l_z = unchecked(l_z + 1);
                if (l_frm_einfuegen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }

            l_byte_sicherung_naechster = 0;

            //--

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                // When p_stop is true, whether from the null form or already on entry, the main
                // pass below does not run and null is returned.
                l_byte_in_start_naechster = 0;
            }

            //--

            l_byte_sicherung_naechster_2 = 1;

            // Stop numbers continue from the first pass: 2 for no DataObject, 3 for empty HTML
            // text, 4 when there is no Document, and 5 for no rows, or 4 on Mono.
            for (; l_byte_sicherung_naechster_2 == l_byte_in_start_naechster; l_byte_sicherung_naechster_2 = unchecked((byte)(l_byte_sicherung_naechster_2 + 1)))
            {
                //--

                l_data_object = null;
                // The DataObject is the one the form already holds, so the clipboard is not read
                // again here.
                l_data_object = l_frm_einfuegen.p_data_object;

                l_korrektur_zeilenumbruch = false;
                // The correction flag comes from the form. When it is false, a cell with BR tags
                // takes the browser's InnerText as it is.
                l_korrektur_zeilenumbruch = l_frm_einfuegen.p_korrektur_zeilenumbruch_rn;

                l_z = unchecked(l_z + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                //--

                l_data_text = string.Empty;
                // The HTML text read here is also what is written to the form's p_text at the end
                // of the pass.
                l_data_text = cls_zwischenablage.p_f_clipboard_text_format(l_data_object, DataFormats.Html);

                l_z = unchecked(l_z + 1);
                if (string.IsNullOrEmpty(l_data_text) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Mono's WebBrowser shows no document: there the rows of the HTML table are read from the text
                if (Type.GetType("Mono.Runtime") != null) { l_werte_list_editiert = pr_f_html_tabelle_zeilen(l_data_text); goto p_lbl_tabelle; }

                try
                {
                    l_z2 = unchecked(l_z2 + 1);
                    //--
                    l_webbrowser = null;
                    // The browser steps match the parameterless overload, with exception numbers
                    // l_z2 = 1 for creating and filling and l_z2 = 2 for Refresh.
                    l_webbrowser = new WebBrowser();
                    //--
                    l_webbrowser.ScriptErrorsSuppressed = true;
                    l_webbrowser.DocumentText = string.Empty;
                    l_webbrowser.Document.OpenNew(true);
                    l_webbrowser.Document.Write(l_data_text);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z2));
                }

                try
                {
                    l_z2 = unchecked(l_z2 + 1);
                    //--
                    l_webbrowser.Refresh();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z2));
                }

                l_z = unchecked(l_z + 1);
                if (l_webbrowser.Document == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_werte_list_editiert = null;
                l_werte_list_editiert = new List<List<string>>();

                //--

                l_max = 0;
                // All elements below the body are scanned and only TR elements become rows,
                // including rows of tables nested in cells.
                l_max = l_webbrowser.Document.Body.All.Count;

                //--

                for (l_tr_zaehler = 0; l_tr_zaehler < l_max; l_tr_zaehler = unchecked(l_tr_zaehler + 1))
                {
                    l_tr_html_element = null;
                    l_tr_html_element = l_webbrowser.Document.Body.All[l_tr_zaehler];

                    if (l_tr_html_element.TagName != "TR")
                    {
                        continue;
                    }

                    l_werte_list = null;
                    l_werte_list = new List<string>();

                    //--

                    l_max_br = 0;
                    l_max_br = l_tr_html_element.Children.Count;

                    //--

                    for (l_br = 0; l_br < l_max_br; l_br = unchecked(l_br + 1))
                    {
                        l_td_html_element = null;
                        l_td_html_element = l_tr_html_element.Children[l_br];

                        l_name = string.Empty;
                        l_name = l_td_html_element.TagName;

                        if (l_name == "!")
                        {
                            continue;
                        }

                        l_innertext = string.Empty;
                        l_innertext = l_td_html_element.InnerHtml;

                        if (string.IsNullOrEmpty(l_innertext) == false)
                        {
                            if (l_innertext.Contains("<BR>") == false)
                            {
                                l_innertext = l_td_html_element.InnerText;
                            }
                            else if (l_innertext.Contains("<BR>") == true && l_td_html_element.InnerText == null)
                            {
                                l_innertext = l_td_html_element.InnerText;
                            }
                            else if (l_innertext.Contains("<BR>") == true && l_td_html_element.InnerText != null)
                            {
                                // When the flag is off, InnerText is used as is. When it is on,
                                // the missing "\r\n" are appended, as in the parameterless
                                // overload.
                                if (l_korrektur_zeilenumbruch == false)
                                {
                                    l_innertext = l_td_html_element.InnerText;
                                }

                                if (l_korrektur_zeilenumbruch == true)
                                {
                                    l_zeilenumbrueche_math_div = 0;

                                    l_z3 = 0;
                                    l_z3 = l_td_html_element.Children.Count;

                                    for (l_z4 = 0; l_z4 < l_z3; l_z4 = unchecked(l_z4 + 1))
                                    {
                                        l_element = null;
                                        l_element = l_td_html_element.Children[l_z4];

                                        if (l_element.TagName == "BR")
                                        {
                                            l_zeilenumbrueche_math_div = unchecked(l_zeilenumbrueche_math_div + 1);
                                        }
                                    }

                                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                                    l_trenner = null;
                                    l_trenner = new string[] { "\r\n" };

                                    l_zeilenumbrueche_math_kof = 0;
                                    // InnerText is not null in this branch, because the branch
                                    // condition checked it, so Split can be called on it.
                                    l_zeilenumbrueche_math_kof = l_td_html_element.InnerText.Split(l_trenner, StringSplitOptions.None).Length;
                                    l_zeilenumbrueche_math_kof = unchecked(l_zeilenumbrueche_math_kof - 1);

                                    if (l_zeilenumbrueche_math_div == l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;
                                    }

                                    if (l_zeilenumbrueche_math_div < l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;
                                    }

                                    if (l_zeilenumbrueche_math_div > l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;

                                        l_z5 = 0;
                                        l_z5 = unchecked(l_zeilenumbrueche_math_div - l_zeilenumbrueche_math_kof);

                                        for (l_z6 = 0; l_z6 < l_z5; l_z6 = unchecked(l_z6 + 1))
                                        {
                                            l_innertext = l_innertext + "\r\n";
                                        }

                                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                                    }
                                }

                            }
                        }

                        l_werte_list.Add(l_innertext);

                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    l_werte_list_editiert.Add(l_werte_list);
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

            p_lbl_tabelle:;
                l_dt = null;
                l_dt = new cls_datatable();

                //--

                l_z = unchecked(l_z + 1);
                // An empty row list stops the pass before the first row is indexed for the column
                // count.
                if (l_werte_list_editiert.Count == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_head_max = 0;
                l_head_max = l_werte_list_editiert[0].Count;

                for (l_head_c = 0; l_head_c < l_head_max; l_head_c = unchecked(l_head_c + 1))
                {
                    l_head_cell = null;
                    l_head_cell = l_werte_list_editiert[0][l_head_c];

                    l_dt.Columns.Add();
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_datatable_row_null = 0;
                l_datatable_row_eins = 0;

                l_zeilen_max = 0;
                l_zeilen_max = l_werte_list_editiert.Count;

                for (l_z7 = 0; l_z7 < l_zeilen_max; l_z7 = unchecked(l_z7 + 1))
                {
                    l_zeilen_werte_list = null;
                    l_zeilen_werte_list = l_werte_list_editiert[l_z7];

                    l_datatable_row_null = unchecked(l_datatable_row_null + 1);

                    l_datatable_werte_list = null;
                    l_datatable_werte_list = new List<string>();

                    //--

                    l_i_max = 0;
                    l_i_max = l_zeilen_werte_list.Count;

                    for (l_i = 0; l_i < l_i_max; l_i = unchecked(l_i + 1))
                    {
                        l_cell = null;
                        l_cell = l_zeilen_werte_list[l_i];

                        l_datatable_row_eins = unchecked(l_datatable_row_eins + 1);

                        l_cell_new = string.Empty;
                        l_cell_new = l_cell;

                        if (l_cell_new == null)
                        {
                            l_cell_new = string.Empty;
                        }

                        l_cell_new = l_cell_new.Replace("\r\n\r\n", "\r\n");

                        //--

                        l_datatable_werte_list.Add(l_cell_new);
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // Rows wider than the first one add columns, so no row brings more values than
                    // the table has columns.
                    while (l_dt.Columns.Count < l_datatable_werte_list.Count)
                    {
                        l_dt.Columns.Add();
                    }

                    l_dt.Rows.Add(l_datatable_werte_list.ToArray());
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_frm_einfuegen.p_text = l_data_text;

                // p_text has just been set to the HTML text, only after the table was built. A
                // pass that stops earlier leaves the form's p_text unchanged.
                l_datatable = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_dt.Copy());
            }

            l_byte_sicherung_naechster_2 = 0;

            //--

            l_dt = cls_dispose.p_f_dispose_cls_datatable(l_dt);
            // The disposal runs after both passes, even when the main pass never ran, in which
            // case both objects are still null.
            l_webbrowser = cls_dispose.p_f_dispose_webrowser(l_webbrowser);

            //--

            l_webbrowser = null;
            l_dt = null;
            l_data_object = null;
            l_werte_list = null;
            l_werte_list_editiert = null;
            l_datatable_werte_list = null;

            // Returns null when the form, the DataObject, the HTML text, the Document or the rows
            // were missing.
            return l_datatable;

        }

        //--
        internal static cls_datatable p_f_clipboard_methode_html_v2(frm_einfuegen l_frm_einfuegen)
        {
            // Same flow and stop numbering as the form overload of p_f_clipboard_methode_html, but
            // without the Mono branch: the HTML is always read through a WebBrowser.
            cls_startwerte.p_v_default();
            //--
            WebBrowser l_webbrowser = null;
            cls_datatable l_dt = null;
            //--
            DataObject l_data_object = null;
            HtmlElement l_element = null;
            HtmlElement l_td_html_element = null;
            HtmlElement l_tr_html_element = null;
            //--
            List<string> l_werte_list = null;
            List<List<string>> l_werte_list_editiert = null;
            //--
            List<string> l_datatable_werte_list = null;
            //--
            string[] l_trenner = null;
            //--
            List<string> l_zeilen_werte_list = null;
            //--
            string l_name = null;
            string l_data_text = null;
            string l_innertext = null;
            string l_head_cell = null;
            string l_cell = null;
            string l_cell_new = null;
            //--
            int l_datatable_row_null = 0;
            int l_datatable_row_eins = 0;
            int l_zeilenumbrueche_math_div = 0;
            int l_zeilenumbrueche_math_kof = 0;
            //--
            bool l_korrektur_zeilenumbruch = false;
            //--
            cls_datatable l_datatable = null;
            //--
            int l_z6 = 0;
            int l_i = 0;
            int l_z7 = 0;
            int l_head_c = 0;
            int l_z4 = 0;
            int l_br = 0;
            int l_tr_zaehler = 0;
            int l_z5 = 0;
            int l_i_max = 0;
            int l_zeilen_max = 0;
            int l_head_max = 0;
            int l_z3 = 0;
            int l_max_br = 0;
            int l_max = 0;
            int l_z2 = 0;
            int l_z = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster = 0;
            byte l_byte_sicherung_naechster_2 = 0;

            l_datatable = null;

            l_byte_in_start_naechster = 1;
            l_byte_sicherung_naechster = 1;

            // The first pass checks only for a null form and reports it as stop 1.
            for (; l_byte_sicherung_naechster == l_byte_in_start_naechster; l_byte_sicherung_naechster = unchecked((byte)(l_byte_sicherung_naechster + 1)))
            {
                l_z = unchecked(l_z + 1);
                if (l_frm_einfuegen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }

            l_byte_sicherung_naechster = 0;

            //--

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_in_start_naechster = 0;
            }

            //--

            l_byte_sicherung_naechster_2 = 1;

            // The main pass runs only if p_stop is still false after the form check.
            for (; l_byte_sicherung_naechster_2 == l_byte_in_start_naechster; l_byte_sicherung_naechster_2 = unchecked((byte)(l_byte_sicherung_naechster_2 + 1)))
            {
                //--

                l_data_object = null;
                l_data_object = l_frm_einfuegen.p_data_object;

                l_korrektur_zeilenumbruch = false;
                l_korrektur_zeilenumbruch = l_frm_einfuegen.p_korrektur_zeilenumbruch_rn;

                l_z = unchecked(l_z + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                //--

                l_data_text = string.Empty;
                // An empty HTML text stops with number 3. The helper has already shown its own
                // warning at that point.
                l_data_text = cls_zwischenablage.p_f_clipboard_text_format(l_data_object, DataFormats.Html);

                l_z = unchecked(l_z + 1);
                if (string.IsNullOrEmpty(l_data_text) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // There is no runtime test here, so a runtime whose WebBrowser gives no Document
                // ends at the Document null check with stop 4.
                try
                {
                    l_z2 = unchecked(l_z2 + 1);
                    //--
                    l_webbrowser = null;
                    l_webbrowser = new WebBrowser();
                    //--
                    l_webbrowser.ScriptErrorsSuppressed = true;
                    l_webbrowser.DocumentText = string.Empty;
                    l_webbrowser.Document.OpenNew(true);
                    l_webbrowser.Document.Write(l_data_text);
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z2));
                }

                try
                {
                    l_z2 = unchecked(l_z2 + 1);
                    //--
                    l_webbrowser.Refresh();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z2));
                }

                l_z = unchecked(l_z + 1);
                if (l_webbrowser.Document == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_werte_list_editiert = null;
                l_werte_list_editiert = new List<List<string>>();

                //--

                l_max = 0;
                // Every element below the body is scanned, and only TR elements yield rows.
                l_max = l_webbrowser.Document.Body.All.Count;

                //--

                for (l_tr_zaehler = 0; l_tr_zaehler < l_max; l_tr_zaehler = unchecked(l_tr_zaehler + 1))
                {
                    l_tr_html_element = null;
                    l_tr_html_element = l_webbrowser.Document.Body.All[l_tr_zaehler];

                    if (l_tr_html_element.TagName != "TR")
                    {
                        continue;
                    }

                    l_werte_list = null;
                    l_werte_list = new List<string>();

                    //--

                    l_max_br = 0;
                    l_max_br = l_tr_html_element.Children.Count;

                    //--

                    for (l_br = 0; l_br < l_max_br; l_br = unchecked(l_br + 1))
                    {
                        l_td_html_element = null;
                        l_td_html_element = l_tr_html_element.Children[l_br];

                        l_name = string.Empty;
                        l_name = l_td_html_element.TagName;

                        if (l_name == "!")
                        {
                            continue;
                        }

                        l_innertext = string.Empty;
                        l_innertext = l_td_html_element.InnerHtml;

                        if (string.IsNullOrEmpty(l_innertext) == false)
                        {
                            if (l_innertext.Contains("<BR>") == false)
                            {
                                l_innertext = l_td_html_element.InnerText;
                            }
                            else if (l_innertext.Contains("<BR>") == true && l_td_html_element.InnerText == null)
                            {
                                l_innertext = l_td_html_element.InnerText;
                            }
                            else if (l_innertext.Contains("<BR>") == true && l_td_html_element.InnerText != null)
                            {
                                if (l_korrektur_zeilenumbruch == false)
                                {
                                    l_innertext = l_td_html_element.InnerText;
                                }

                                if (l_korrektur_zeilenumbruch == true)
                                {
                                    l_zeilenumbrueche_math_div = 0;

                                    l_z3 = 0;
                                    l_z3 = l_td_html_element.Children.Count;

                                    for (l_z4 = 0; l_z4 < l_z3; l_z4 = unchecked(l_z4 + 1))
                                    {
                                        l_element = null;
                                        l_element = l_td_html_element.Children[l_z4];

                                        if (l_element.TagName == "BR")
                                        {
                                            l_zeilenumbrueche_math_div = unchecked(l_zeilenumbrueche_math_div + 1);
                                        }
                                    }

                                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                                    l_trenner = null;
                                    l_trenner = new string[] { "\r\n" };

                                    l_zeilenumbrueche_math_kof = 0;
                                    // The break count is the number of "\r\n" pieces minus one,
                                    // and it is compared with the number of direct BR children to
                                    // decide how many breaks to append.
                                    l_zeilenumbrueche_math_kof = l_td_html_element.InnerText.Split(l_trenner, StringSplitOptions.None).Length;
                                    l_zeilenumbrueche_math_kof = unchecked(l_zeilenumbrueche_math_kof - 1);

                                    if (l_zeilenumbrueche_math_div == l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;
                                    }

                                    if (l_zeilenumbrueche_math_div < l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;
                                    }

                                    if (l_zeilenumbrueche_math_div > l_zeilenumbrueche_math_kof)
                                    {
                                        l_innertext = l_td_html_element.InnerText;

                                        l_z5 = 0;
                                        l_z5 = unchecked(l_zeilenumbrueche_math_div - l_zeilenumbrueche_math_kof);

                                        for (l_z6 = 0; l_z6 < l_z5; l_z6 = unchecked(l_z6 + 1))
                                        {
                                            l_innertext = l_innertext + "\r\n";
                                        }

                                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                                    }
                                }

                            }
                        }

                        l_werte_list.Add(l_innertext);

                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    l_werte_list_editiert.Add(l_werte_list);
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_dt = null;
                l_dt = new cls_datatable();

                //--

                l_z = unchecked(l_z + 1);
                // With no TR in the document the pass stops with number 5, before the first row is
                // indexed.
                if (l_werte_list_editiert.Count == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_head_max = 0;
                l_head_max = l_werte_list_editiert[0].Count;

                for (l_head_c = 0; l_head_c < l_head_max; l_head_c = unchecked(l_head_c + 1))
                {
                    l_head_cell = null;
                    l_head_cell = l_werte_list_editiert[0][l_head_c];

                    l_dt.Columns.Add();
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_datatable_row_null = 0;
                l_datatable_row_eins = 0;

                l_zeilen_max = 0;
                l_zeilen_max = l_werte_list_editiert.Count;

                for (l_z7 = 0; l_z7 < l_zeilen_max; l_z7 = unchecked(l_z7 + 1))
                {
                    l_zeilen_werte_list = null;
                    l_zeilen_werte_list = l_werte_list_editiert[l_z7];

                    l_datatable_row_null = unchecked(l_datatable_row_null + 1);

                    l_datatable_werte_list = null;
                    l_datatable_werte_list = new List<string>();

                    //--

                    l_i_max = 0;
                    l_i_max = l_zeilen_werte_list.Count;

                    for (l_i = 0; l_i < l_i_max; l_i = unchecked(l_i + 1))
                    {
                        l_cell = null;
                        l_cell = l_zeilen_werte_list[l_i];

                        l_datatable_row_eins = unchecked(l_datatable_row_eins + 1);

                        l_cell_new = string.Empty;
                        l_cell_new = l_cell;

                        if (l_cell_new == null)
                        {
                            l_cell_new = string.Empty;
                        }

                        l_cell_new = l_cell_new.Replace("\r\n\r\n", "\r\n");

                        //--

                        l_datatable_werte_list.Add(l_cell_new);
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // Columns grow to the widest row seen so far. Cells missing from shorter rows
                    // keep the default value.
                    while (l_dt.Columns.Count < l_datatable_werte_list.Count)
                    {
                        l_dt.Columns.Add();
                    }

                    l_dt.Rows.Add(l_datatable_werte_list.ToArray());

                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_frm_einfuegen.p_text = l_data_text;

                // The HTML text goes to the form's p_text only after the table is complete, and
                // the converted copy becomes the result.
                l_datatable = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_dt.Copy());
            }

            l_byte_sicherung_naechster_2 = 0;

            //--

            l_dt = cls_dispose.p_f_dispose_cls_datatable(l_dt);
            // The browser created in the pass is disposed after it, whether the pass ended by
            // break or normally.
            l_webbrowser = cls_dispose.p_f_dispose_webrowser(l_webbrowser);

            //--

            l_webbrowser = null;
            l_dt = null;
            l_data_object = null;
            l_werte_list = null;
            l_werte_list_editiert = null;
            l_datatable_werte_list = null;

            // Returns the converted table, or null when any check stopped a pass.
            return l_datatable;

        }

        //--
        internal static cls_datatable p_f_clipboard_methode_1_v2(frm_einfuegen l_frm_einfuegen)
        {
            // Parses the clipboard's Unicode text as tab-separated data, with the options taken
            // from the form. Quoted pieces with inner line breaks or doubled quotes are first
            // masked with the pc_txt.csv_zeilenumbruch and pc_txt.csv_anfuehrungszeichen markers.
            // The text is then cut into rows at "\r\n" and into fields at tabs, and the markers
            // are turned back per cell. The text is read from Clipboard directly; the form's
            // DataObject is only checked for null.
            cls_startwerte.p_v_default();
            //--
            cls_datatable l_datatable = null;
            //--
            DataObject l_data_object = null;
            //--
            List<List<string>> l_list_list_string = null;
            List<string> l_list_string = null;
            List<string> l_list_zeile = null;
            List<string> l_zeile_list = null;
            //--
            string[] l_c = null;
            string[] l_c_r = null;
            string[] l_r = null;
            string[] l_r_n = null;
            string[] l_r_n_split = null;
            string[] l_c_r_null = null;
            //--
            string l_wert = null;
            string l_data_text = null;
            string l_text_orig = null;
            string l_zeile = null;
            string l_s_row_null = null;
            //--
            int l_list_count = 0;
            int l_col_max_count = 0;
            int l_col = 0;
            int l_val = 0;
            int l_row_max_count = 0;
            int l_r_n_split_length = 0;
            int l_c_r_null_length = 0;
            //--
            bool l_booleantext = false;
            bool l_zeilenumbrueche_konvertieren = false;
            bool l_anfuehrungszeichen_konvertieren = false;
            bool l_letzte_zeile_entfernen = false;
            bool l_erste_zeile_entfernen = false;
            //--
            cls_datatable l_datatable_results = null;
            //--
            int l_z2 = 0;
            int l_z3 = 0;
            int l_z4 = 0;
            int l_z5 = 0;
            int l_z6 = 0;
            int l_z7 = 0;
            int l_z5_max = 0;
            int l_z6_max = 0;
            int l_z7_max = 0;
            int l_z = 0;
            int l_z_stop = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster = 0;
            byte l_byte_sicherung_naechster_2 = 0;

            l_datatable_results = null;

            // The first single pass checks only for a null form, as stop 1 of l_z_stop.
            l_byte_in_start_naechster = 1;
            l_byte_sicherung_naechster = 1;

            for (; l_byte_sicherung_naechster == l_byte_in_start_naechster; l_byte_sicherung_naechster = unchecked((byte)(l_byte_sicherung_naechster + 1)))
            {
                l_z_stop = unchecked(l_z_stop + 1);
                if (l_frm_einfuegen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }

            l_byte_sicherung_naechster = 0;

            //--

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_in_start_naechster = 0;
            }

            //--

            l_byte_sicherung_naechster_2 = 1;

            // The main pass runs only if p_stop is still false after the form check.
            for (; l_byte_sicherung_naechster_2 == l_byte_in_start_naechster; l_byte_sicherung_naechster_2 = unchecked((byte)(l_byte_sicherung_naechster_2 + 1)))
            {
                l_data_object = null;
                // The DataObject is required to be non-null, with stop 2, but the text below comes
                // from Clipboard.GetText, not from this object.
                l_data_object = l_frm_einfuegen.p_data_object;

                l_zeilenumbrueche_konvertieren = false;
                // Two option flags switch the two masking stages: l_zeilenumbrueche_konvertieren
                // masks line breaks and l_anfuehrungszeichen_konvertieren masks doubled quotes.
                // The same flags later decide whether the markers are turned back.
                l_zeilenumbrueche_konvertieren = l_frm_einfuegen.p_zeilenumbrueche_konvertieren;

                l_anfuehrungszeichen_konvertieren = false;
                l_anfuehrungszeichen_konvertieren = l_frm_einfuegen.p_anfuehrungszeichen_konvertieren;

                l_letzte_zeile_entfernen = false;
                // With this flag on, one final "\r\n" is cut from the text, so copied data that
                // ends with a line break gives no empty last row.
                l_letzte_zeile_entfernen = l_frm_einfuegen.p_letzte_zeile_entfernen;

                l_erste_zeile_entfernen = false;
                l_erste_zeile_entfernen = l_frm_einfuegen.p_erste_zeile_entfernen;

                l_data_text = string.Empty;
                l_data_text = l_frm_einfuegen.p_text;

                l_z_stop = unchecked(l_z_stop + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_text_orig = string.Empty;
                // The text comes from the live clipboard in Unicode form.
                l_text_orig = Clipboard.GetText(TextDataFormat.UnicodeText);

                //--

                l_frm_einfuegen.p_text = Clipboard.GetText(TextDataFormat.UnicodeText);

                //--

                if (l_letzte_zeile_entfernen == true)
                {
                    // Only a single trailing "\r\n" is removed. Text ending in "\r\n\r\n" still
                    // keeps one, and that gives an empty last row.
                    if (l_text_orig.EndsWith("\r\n"))
                    {
                        l_text_orig = l_text_orig.Substring(0, unchecked(l_text_orig.Length - 2));
                    }
                }

                //--

                l_c = null;
                l_c = new string[] { "\t" };

                l_c_r = null;
                // The whole text is split at tabs without first cutting rows. A piece can
                // therefore span a row end: "a\tb\r\nc\td" gives "a", "b\r\nc" and "d". The rules
                // below look at where "\r\n" sits in each piece.
                l_c_r = l_text_orig.Split(l_c, StringSplitOptions.None);

                l_val = 0;
                l_val = l_c_r.Length;

                //--

                for (l_z2 = 0; l_z2 < l_val; l_z2 = unchecked(l_z2 + 1))
                {
                    // Each piece goes through the line-break rules first and the quote rules
                    // second, and each rule sees the piece as the rules before it left it.
                    if (l_zeilenumbrueche_konvertieren == true)
                    {
                        if (l_c_r[l_z2].Contains("\r\n"))
                        {
                            // A piece that is fully quoted and contains "\r\n" is one cell with
                            // inner line breaks. Each "\r\n" becomes the marker, so the row cut
                            // further down will not split it.
                            if (l_c_r[l_z2].StartsWith("\"") && l_c_r[l_z2].EndsWith("\""))
                            {
                                l_c_r[l_z2] = l_c_r[l_z2].Replace("\r\n", pc_txt.csv_zeilenumbruch);
                            }

                            // A piece starting with "\r\n" followed by a quote begins with a row
                            // end followed by a quoted cell. The leading break is kept and the
                            // rest is masked, unless an earlier rule already inserted the marker.
                            if (l_c_r[l_z2].StartsWith("\r\n\""))
                            {
                                if (l_c_r[l_z2].Contains(pc_txt.csv_zeilenumbruch) == false)
                                {
                                    l_c_r[l_z2] = l_c_r[l_z2].Substring(2, unchecked(l_c_r[l_z2].Length - 2));
                                    l_c_r[l_z2] = l_c_r[l_z2].Replace("\r\n", pc_txt.csv_zeilenumbruch);
                                    l_c_r[l_z2] = "\r\n" + l_c_r[l_z2];
                                }
                            }

                            // A piece ending with a quote and "\r\n" holds a quoted last cell
                            // followed by a row end. For "\"a\r\nb\"\r\n" the last two characters
                            // are cut, the inner break is masked to give "\"aMb\"" with M as the
                            // marker, and "\r\n" is put back.
                            if (l_c_r[l_z2].EndsWith("\"\r\n"))
                            {
                                if (l_c_r[l_z2].Contains(pc_txt.csv_zeilenumbruch) == false)
                                {
                                    l_c_r[l_z2] = l_c_r[l_z2].Substring(0, unchecked(l_c_r[l_z2].Length - 2));
                                    l_c_r[l_z2] = l_c_r[l_z2].Replace("\r\n", pc_txt.csv_zeilenumbruch);
                                    l_c_r[l_z2] = l_c_r[l_z2] + "\r\n";
                                }
                            }
                        }
                    }

                    // Inside a quoted cell a literal quote is written doubled. The rules below
                    // replace such pairs with the pc_txt.csv_anfuehrungszeichen marker, which the
                    // cell pass turns back into a single quote.
                    if (l_anfuehrungszeichen_konvertieren == true)
                    {
                        if (l_c_r[l_z2].Contains("\""))
                        {
                            // Three leading quotes are the opening quote followed by a doubled
                            // quote. The three are cut, the remaining pairs are masked, and the
                            // opening quote plus one marker are put back in front.
                            if (l_c_r[l_z2].StartsWith("\"\"\""))
                            {
                                l_c_r[l_z2] = l_c_r[l_z2].Substring(3, unchecked(l_c_r[l_z2].Length - 3));
                                l_c_r[l_z2] = l_c_r[l_z2].Replace("\"\"", pc_txt.csv_anfuehrungszeichen);
                                l_c_r[l_z2] = "\"" + pc_txt.csv_anfuehrungszeichen + l_c_r[l_z2];
                            }

                            // The mirror case at the end: a doubled quote followed by the closing
                            // quote becomes the marker plus the closing quote.
                            if (l_c_r[l_z2].EndsWith("\"\"\""))
                            {
                                l_c_r[l_z2] = l_c_r[l_z2].Substring(0, unchecked(l_c_r[l_z2].Length - 3));
                                l_c_r[l_z2] = l_c_r[l_z2].Replace("\"\"", pc_txt.csv_anfuehrungszeichen);
                                l_c_r[l_z2] = l_c_r[l_z2] + pc_txt.csv_anfuehrungszeichen + "\"";
                            }

                            // A quoted cell right after a row end that starts with a doubled quote
                            // keeps the break and the opening quote, and the pair after them
                            // becomes the marker.
                            if (l_c_r[l_z2].StartsWith("\r\n\"\""))
                            {
                                l_c_r[l_z2] = l_c_r[l_z2].Replace("\r\n\"\"", "\r\n\"" + pc_txt.csv_anfuehrungszeichen);
                            }

                            if (l_c_r[l_z2].EndsWith("\"\"\r\n"))
                            {
                                l_c_r[l_z2] = l_c_r[l_z2].Replace("\"\"\r\n", pc_txt.csv_anfuehrungszeichen + "\"\r\n");
                            }

                            // A piece with a quote at only its start, and no marker yet, has every
                            // quote replaced by the marker, so each one is later restored as a
                            // plain quote. For example, "\"abc" ends as "\"abc" again after the
                            // cell pass.
                            if (l_c_r[l_z2].StartsWith("\"") && l_c_r[l_z2].EndsWith("\"") == false)
                            {
                                if (l_c_r[l_z2].Contains(pc_txt.csv_anfuehrungszeichen) == false)
                                {
                                    l_c_r[l_z2] = l_c_r[l_z2].Replace("\"", pc_txt.csv_anfuehrungszeichen);
                                }
                            }

                            if (l_c_r[l_z2].StartsWith("\"") == false && l_c_r[l_z2].EndsWith("\""))
                            {
                                if (l_c_r[l_z2].Contains(pc_txt.csv_anfuehrungszeichen) == false)
                                {
                                    l_c_r[l_z2] = l_c_r[l_z2].Replace("\"", pc_txt.csv_anfuehrungszeichen);
                                }
                            }

                            // A fully quoted piece keeps its outer quotes, and only pairs inside
                            // become the marker. "\"a\"\"b\"" becomes "\"aMb\"" with M as the
                            // quote marker. The length test keeps a lone quote character from
                            // being cut to nothing.
                            if (l_c_r[l_z2].StartsWith("\"") && l_c_r[l_z2].EndsWith("\"") && l_c_r[l_z2].Length > 1)
                            {
                                l_c_r[l_z2] = l_c_r[l_z2].Substring(1, unchecked(l_c_r[l_z2].Length - 2));
                                l_c_r[l_z2] = l_c_r[l_z2].Replace("\"\"", pc_txt.csv_anfuehrungszeichen);
                                l_c_r[l_z2] = "\"" + l_c_r[l_z2] + "\"";
                            }
                        }
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_text_orig = string.Empty;
                // The masked pieces are joined back with tabs. Every piece gets a tab after it, so
                // exactly one extra tab is removed below.
                for (l_z3 = 0; l_z3 < l_val; l_z3 = unchecked(l_z3 + 1))
                {
                    l_text_orig = l_text_orig + l_c_r[l_z3] + "\t";
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // At least one piece always exists, so the text ends with the added tab and this
                // cut removes only that tab.
                l_text_orig = l_text_orig.Substring(0, unchecked(l_text_orig.Length - 1));

                //--

                l_c = null;
                l_c = new string[] { "\t" };

                l_r = null;
                l_r = l_text_orig.Split(l_c, StringSplitOptions.None);

                l_val = 0;
                l_val = l_r.Length;

                l_c = null;
                l_c = new string[] { "\r" };

                l_r_n = null;
                l_r_n = l_text_orig.Split(l_c, StringSplitOptions.None);

                l_row_max_count = 0;
                l_row_max_count = l_r_n.Length;

                l_c = null;
                l_c = new string[] { "\n" };

                l_r_n_split = null;
                l_r_n_split = l_text_orig.Split(l_c, StringSplitOptions.None);

                l_r_n_split_length = 0;
                l_r_n_split_length = l_r_n_split.Length;

                l_c = null;
                l_c = new string[] { "\r\n" };

                // Rows are cut only at "\r\n". A break already turned into the marker no longer
                // splits, and a lone '\r' or '\n' stays inside its cell.
                l_c_r_null = null;
                l_c_r_null = l_text_orig.Split(l_c, StringSplitOptions.None);

                l_c_r_null_length = 0;
                l_c_r_null_length = l_c_r_null.Length;

                //--

                l_list_list_string = null;
                l_list_list_string = new List<List<string>>();

                //--

                l_c = null;
                l_c = new string[] { "\t" };

                l_col = 0;

                l_z7_max = 0;
                l_z7_max = l_c_r_null.Length;

                // Each row is split at tabs into a list of fields, and l_col follows the largest
                // field count. Rows with 3, 2 and 4 fields give 4 columns.
                for (l_z7 = 0; l_z7 < l_z7_max; l_z7 = unchecked(l_z7 + 1))
                {
                    l_zeile = null;
                    l_zeile = l_c_r_null[l_z7];

                    l_r = null;
                    l_r = l_zeile.Split(l_c, StringSplitOptions.None);

                    l_val = 0;
                    l_val = l_r.Length;

                    //--

                    l_list_zeile = null;
                    l_list_zeile = new List<string>();

                    //--

                    l_z6_max = 0;
                    l_z6_max = l_r.Length;

                    for (l_z6 = 0; l_z6 < l_z6_max; l_z6 = unchecked(l_z6 + 1))
                    {
                        l_s_row_null = null;
                        l_s_row_null = l_r[l_z6];

                        l_list_zeile.Add(l_s_row_null);
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    //--

                    l_list_list_string.Add(l_list_zeile);

                    //--

                    if (l_col == 0)
                    {
                        l_col = l_val;
                    }

                    if (l_col < l_val)
                    {
                        l_col = l_val;
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_col_max_count = 0;
                l_col_max_count = l_col;

                l_datatable = null;
                l_datatable = new cls_datatable();

                l_list_count = 0;
                l_list_count = l_list_list_string.Count;

                if (l_list_count > 0)
                {
                    // The table gets as many columns as the widest row, so no row can bring more
                    // values than there are columns. Shorter rows leave their trailing cells at
                    // the default.
                    for (l_z4 = 0; l_z4 < l_col_max_count; l_z4 = unchecked(l_z4 + 1))
                    {
                        l_datatable.Columns.Add();
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    l_list_string = null;

                    l_z5_max = 0;
                    l_z5_max = l_list_list_string.Count;

                    // For each row, the markers are turned back first and the row is added second.
                    // Each of the two steps has its own stop number.
                    for (l_z5 = 0; l_z5 < l_z5_max; l_z5 = unchecked(l_z5 + 1))
                    {
                        l_zeile_list = null;
                        l_zeile_list = l_list_list_string[l_z5];

                        l_list_string = null;
                        l_list_string = new List<string>();

                        l_list_count = 0;
                        l_list_count = l_zeile_list.Count;

                        try
                        {
                            l_z = unchecked(l_z + 1);
                            //--
                            l_booleantext = false;
                            //--
                            for (l_z2 = 0; l_z2 < l_list_count; l_z2 = unchecked(l_z2 + 1))
                            {
                                l_wert = string.Empty;
                                l_wert = l_zeile_list[l_z2];

                                // With line-break conversion on, a cell holding the marker gets
                                // "\r\n" back and loses its surrounding quotes. Continuing the
                                // example, "\"aMb\"" becomes "a\r\nb". A cell without the marker
                                // keeps any surrounding quotes.
                                if (l_zeilenumbrueche_konvertieren == true)
                                {
                                    if (l_wert.Contains(pc_txt.csv_zeilenumbruch))
                                    {
                                        l_wert = l_wert.Replace(pc_txt.csv_zeilenumbruch, "\r\n");

                                        // The quotes are removed only together with the marker
                                        // restore. A quoted cell without inner line breaks keeps
                                        // them, for example "\"aMb\"" with M as the quote marker
                                        // ends as "\"a\"b\"".
                                        if (l_wert.StartsWith("\""))
                                        {
                                            if (l_wert.EndsWith("\""))
                                            {
                                                l_wert = l_wert.Substring(1, unchecked(l_wert.Length - 2));
                                            }
                                        }
                                    }
                                }

                                if (l_anfuehrungszeichen_konvertieren == true)
                                {
                                    // The quote marker becomes a plain double quote in every cell,
                                    // independent of the line-break flag.
                                    l_wert = l_wert.Replace(pc_txt.csv_anfuehrungszeichen, "\"");
                                }

                                l_list_string.Add(l_wert);
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                            l_booleantext = true;

                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                        }

                        // l_z_stop keeps counting across rows: after 1 and 2, the row with index k
                        // reports 3+2k when its cell pass fails and 4+2k when Rows.Add fails. A
                        // failing Rows.Add for the second row therefore reports 6.
                        l_z_stop = unchecked(l_z_stop + 1);
                        if (l_booleantext == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        //--

                        try
                        {
                            l_z = unchecked(l_z + 1);
                            //--
                            l_booleantext = false;
                            //--
                            l_datatable.Rows.Add(l_list_string.ToArray());

                            l_booleantext = true;

                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                        }

                        l_z_stop = unchecked(l_z_stop + 1);
                        if (l_booleantext == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }

                //--

                l_datatable_results = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.Copy());
            }

            // The form's p_text was already overwritten with the raw clipboard text near the start
            // of the pass, so it changes even when a later step stops.
            l_byte_sicherung_naechster_2 = 0;

            //--

            l_datatable = cls_dispose.p_f_dispose_cls_datatable(l_datatable);

            //--

            l_datatable = null;
            l_data_object = null;
            l_list_list_string = null;
            l_list_string = null;
            l_list_zeile = null;
            l_c = null;
            l_c_r = null;
            l_r = null;
            l_r_n = null;
            l_r_n_split = null;
            l_c_r_null = null;

            // Returns the converted copy, or null when the form or DataObject was missing or a row
            // could not be processed.
            return l_datatable_results;
        }

        //--
        internal static cls_datatable p_f_clipboard_methode_2(frm_einfuegen l_frm_einfuegen)
        {
            // Parses the form DataObject's Unicode text field by field, consuming the string from
            // the front. A field that starts with a quote runs to the next quote followed by a tab
            // or "\r\n", which keeps tabs and line breaks inside it. Any other field ends at the
            // next tab or "\r\n". Columns and rows are added as the indexes move past the table's
            // current size.
            cls_startwerte.p_v_default();
            //--
            cls_datatable l_datatable = null;
            //--
            DataObject l_data_object = null;
            //--
            string l_clipboard_text = null;
            //--
            string l_text = null;
            string l_during_string = null;
            string l_d_string = null;
            string l_zwei_zeichen = null;
            //--
            int l_spalte_index = 0;
            int l_zeile_index = 0;
            int l_pos_tab = 0;
            int l_pos_anf_tab = 0;
            int l_pos_rn = 0;
            int l_pos_anf_rn = 0;
            //--
            bool l_booleantext = false;
            //--
            cls_datatable l_datatable_results = null;
            //--
            int l_z = 0;
            int l_z2 = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster = 0;
            byte l_byte_sicherung_naechster_2 = 0;

            // Stop numbers of l_z2 are 1 for no form, 2 for no DataObject, 3 for empty text and 4
            // when the parse loop threw. The exception itself is reported with l_z = 1.
            l_datatable_results = null;

            l_byte_in_start_naechster = 1;
            l_byte_sicherung_naechster = 1;

            for (; l_byte_sicherung_naechster == l_byte_in_start_naechster; l_byte_sicherung_naechster = unchecked((byte)(l_byte_sicherung_naechster + 1)))
            {
                l_z2 = unchecked(l_z2 + 1);
                if (l_frm_einfuegen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }

            l_byte_sicherung_naechster = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_in_start_naechster = 0;
            }

            l_byte_sicherung_naechster_2 = 1;

            // The main pass runs only when p_stop is still false after the form check.
            for (; l_byte_sicherung_naechster_2 == l_byte_in_start_naechster; l_byte_sicherung_naechster_2 = unchecked((byte)(l_byte_sicherung_naechster_2 + 1)))
            {
                l_data_object = null;
                l_data_object = l_frm_einfuegen.p_data_object;

                l_z2 = unchecked(l_z2 + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_clipboard_text = string.Empty;
                // The helper returns "" for anything it rejects, so an empty result covers both a
                // missing Unicode format and an empty text.
                l_clipboard_text = cls_zwischenablage.p_f_clipboard_text_format(l_data_object, DataFormats.UnicodeText);

                l_z2 = unchecked(l_z2 + 1);
                if (string.IsNullOrEmpty(l_clipboard_text) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_datatable = new cls_datatable();

                // The table starts with one cell. Every separator that moves past the last column
                // or row adds one, so the indexes always stay inside the table.
                l_datatable.Columns.Add();
                l_datatable.Rows.Add();

                // l_text is the rest still to be parsed. Every branch below either writes a cell
                // and cuts the consumed part or cuts a separator, and the loop ends once the rest
                // is empty or only a trailing separator.
                l_text = l_clipboard_text;

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_booleantext = false;

                    for (; ; )
                    {
                        // A rest of "", "\t", "\r\n" or "\t\r\n" ends the parse, so a trailing tab
                        // or line end adds no empty column or row.
                        if (l_text == string.Empty)
                        {
                            break;
                        }

                        if (l_text == "\t")
                        {
                            break;
                        }

                        if (l_text == "\r\n")
                        {
                            break;
                        }

                        if (l_text == "\t\r\n")
                        {
                            break;
                        }

                        l_d_string = string.Empty;
                        l_d_string = l_text.Substring(0, 1);

                        // A field starting with a quote looks for the closing quote at the next
                        // quote-plus-tab and at the next quote-plus-"\r\n". Whichever comes first
                        // decides whether the field ends the cell or the row.
                        if (l_d_string == "\"")
                        {
                            l_pos_anf_tab = 0;
                            // Both positions are searched in the whole rest of the text, so a
                            // later field's quote can be found when the current quoted field has
                            // no closing quote of its own.
                            l_pos_anf_tab = l_text.IndexOf("\"\t");
                            l_pos_anf_rn = 0;
                            l_pos_anf_rn = l_text.IndexOf("\"\r\n");

                            //--

                            if (l_pos_anf_tab == -1 && l_pos_anf_rn > 0)
                            {
                                // The quote is followed only by row ends. The text between the
                                // opening quote and that closing quote becomes the cell, and three
                                // characters, the quote plus "\r\n", are skipped. For
                                // "\"x\r\ny\"\r\nz" the cell is "x\r\ny" and parsing goes on at
                                // "z" in a new row.
                                l_during_string = string.Empty;
                                l_during_string = l_text.Substring(1, unchecked(l_pos_anf_rn - 1));

                                l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                                // A closed row sets the column back to 0 and adds a row if the
                                // index has gone past the existing rows.
                                l_text = l_text.Substring(unchecked(l_pos_anf_rn + 3));

                                l_spalte_index = 0;
                                l_zeile_index = unchecked(l_zeile_index + 1);

                                if (l_zeile_index > unchecked(l_datatable.Rows.Count - 1))
                                {
                                    l_datatable.Rows.Add();
                                }

                                continue;
                            }

                            //--

                            if (l_pos_anf_rn == -1 && l_pos_anf_tab > 0)
                            {
                                // Only quote-plus-tab was found. For "\"x\r\ny\"\tz\r\n" the cell
                                // is "x\r\ny", and the two characters at index 5 are the quote and
                                // the tab, so the rest becomes "z\r\n" in the next column.
                                l_during_string = string.Empty;
                                l_during_string = l_text.Substring(1, unchecked(l_pos_anf_tab - 1));

                                l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;

                                l_zwei_zeichen = string.Empty;
                                // The two characters straight after the cell text sit at the found
                                // position itself, so this comparison matches the quote-plus-tab
                                // that was just located.
                                l_zwei_zeichen = l_text.Substring(unchecked(l_during_string.Length + 1), 2);

                                if (l_zwei_zeichen == "\"\t")
                                {
                                    l_text = l_text.Substring(unchecked(l_pos_anf_tab + 2));

                                    l_spalte_index = unchecked(l_spalte_index + 1);
                                    if (l_spalte_index > unchecked(l_datatable.Columns.Count - 1))
                                    {
                                        l_datatable.Columns.Add();
                                    }

                                    continue;
                                }

                                l_text = l_text.Substring(unchecked(l_pos_anf_tab + 3));

                                l_spalte_index = 0;
                                l_zeile_index = unchecked(l_zeile_index + 1);

                                if (l_zeile_index > unchecked(l_datatable.Rows.Count - 1))
                                {
                                    l_datatable.Rows.Add();
                                }

                                continue;
                            }

                            //--

                            if (l_pos_anf_tab < l_pos_anf_rn)
                            {
                                // Both endings exist and the tab one comes first: the cell ends,
                                // the quote and tab are skipped, and the next column begins.
                                l_during_string = string.Empty;
                                l_during_string = l_text.Substring(1, unchecked(l_pos_anf_tab - 1));

                                l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                                l_text = l_text.Substring(unchecked(l_pos_anf_tab + 2));

                                l_spalte_index = unchecked(l_spalte_index + 1);
                                if (l_spalte_index > unchecked(l_datatable.Columns.Count - 1))
                                {
                                    l_datatable.Columns.Add();
                                }

                                continue;
                            }

                            //--

                            if (l_pos_anf_rn < l_pos_anf_tab)
                            {
                                // A row end found at index 0 means the text starts with a quote
                                // followed directly by "\r\n". The parse loop then ends, and the
                                // rest of the text is not placed in the table.
                                if (l_pos_anf_rn < 1)
                                {
                                    break;
                                }

                                l_during_string = string.Empty;
                                l_during_string = l_text.Substring(1, unchecked(l_pos_anf_rn - 1));

                                l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                                l_text = l_text.Substring(unchecked(l_pos_anf_rn + 3));

                                l_spalte_index = 0;
                                l_zeile_index = unchecked(l_zeile_index + 1);

                                if (l_zeile_index > unchecked(l_datatable.Rows.Count - 1))
                                {
                                    l_datatable.Rows.Add();
                                }

                                continue;
                            }

                            //--

                            if (l_text.Length > 1 && l_text.EndsWith("\""))
                            {
                                // No closing quote-plus-separator follows. A rest that ends in a
                                // quote is taken as the last cell without its outer quotes.
                                l_during_string = string.Empty;
                                l_during_string = l_text.Substring(1, unchecked(l_text.Length - 2));

                                l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                                l_text = string.Empty;

                                continue;
                            }

                            // A quoted start that matched none of the cases above is parsed with
                            // the plain tab and "\r\n" positions, so its quotes stay in the cell.
                            l_pos_tab = l_text.IndexOf("\t");
                            l_pos_rn = l_text.IndexOf("\r\n");
                        }
                        else
                        {
                            l_pos_tab = 0;
                            l_pos_tab = l_text.IndexOf("\t");

                            l_pos_rn = 0;
                            l_pos_rn = l_text.IndexOf("\r\n");
                        }

                        // An unquoted field ending at a row end is written, but only the text
                        // before "\r\n" is cut. The next turn sees the break at index 0 and starts
                        // the new row.
                        if (l_pos_tab == -1 && l_pos_rn > 0)
                        {
                            l_during_string = string.Empty;
                            l_during_string = l_text.Substring(0, l_pos_rn);

                            l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                            // Keeping "\r\n" at the front of the rest lets one branch handle every
                            // row change, or lets the end test stop the loop when the rest is
                            // exactly "\r\n".
                            l_text = l_text.Substring(l_pos_rn);
                        }
                        else if (l_pos_tab == -1 && l_pos_rn == 0)
                        {
                            // A row end at the front is consumed and moves the position to column
                            // 0 of the next row, adding that row when needed.
                            l_text = l_text.Substring(2);

                            l_spalte_index = 0;
                            l_zeile_index = unchecked(l_zeile_index + 1);

                            if (l_zeile_index > unchecked(l_datatable.Rows.Count - 1))
                            {
                                l_datatable.Rows.Add();
                            }
                        }
                        else if (l_pos_tab == -1 && l_pos_rn == -1)
                        {
                            // With no tab or row end left, the whole rest is the last cell.
                            l_during_string = string.Empty;
                            l_during_string = l_text;

                            l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                            l_text = string.Empty;
                        }
                        else if (l_pos_tab < l_pos_rn)
                        {
                            // A tab before any row end closes the cell and moves to the next
                            // column. For "a\tb\r\nc\r\n" this writes "a", then "b" in a second
                            // column, then "c" in row 1, and row 1 column 1 keeps its default.
                            l_during_string = string.Empty;
                            l_during_string = l_text.Substring(0, l_pos_tab);

                            l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                            l_text = l_text.Substring(unchecked(l_pos_tab + 1));

                            l_spalte_index = unchecked(l_spalte_index + 1);
                            if (l_spalte_index > unchecked(l_datatable.Columns.Count - 1))
                            {
                                l_datatable.Columns.Add();
                            }
                        }
                        else if (l_pos_rn < l_pos_tab)
                        {
                            // This branch also covers a missing row end, because -1 is smaller
                            // than any tab position. The inner cases separate that from a row end
                            // that really comes first.
                            if (l_pos_rn == 0)
                            {
                                l_text = l_text.Substring(2);

                                l_spalte_index = 0;
                                l_zeile_index = unchecked(l_zeile_index + 1);

                                if (l_zeile_index > unchecked(l_datatable.Rows.Count - 1))
                                {
                                    l_datatable.Rows.Add();
                                }
                            }
                            else if (l_pos_rn == -1 && l_pos_tab > 0)
                            {
                                // No row end remains and the tab is not at the front: the cell
                                // runs up to the tab.
                                l_during_string = string.Empty;
                                l_during_string = l_text.Substring(0, l_pos_tab);

                                l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                                l_text = l_text.Substring(unchecked(l_pos_tab + 1));

                                l_spalte_index = unchecked(l_spalte_index + 1);
                                if (l_spalte_index > unchecked(l_datatable.Columns.Count - 1))
                                {
                                    l_datatable.Columns.Add();
                                }
                            }
                            else if (l_pos_rn == -1 && l_pos_tab == 0)
                            {
                                // A tab at the front leaves the current cell unwritten, so it
                                // keeps its default, and only the column index moves on.
                                l_text = l_text.Substring(1);

                                l_spalte_index = unchecked(l_spalte_index + 1);
                                if (l_spalte_index > unchecked(l_datatable.Columns.Count - 1))
                                {
                                    l_datatable.Columns.Add();
                                }
                            }
                            else
                            {
                                // A row end before the next tab closes the cell and the row
                                // together, skipping both characters of "\r\n".
                                l_during_string = string.Empty;
                                l_during_string = l_text.Substring(0, l_pos_rn);

                                l_datatable.Rows[l_zeile_index][l_spalte_index] = l_during_string;
                                l_text = l_text.Substring(unchecked(l_pos_rn + 2));

                                l_spalte_index = 0;
                                l_zeile_index = unchecked(l_zeile_index + 1);

                                if (l_zeile_index > unchecked(l_datatable.Rows.Count - 1))
                                {
                                    l_datatable.Rows.Add();
                                }
                            }
                        }
                        else
                        {
                            // The branches above leave no other combination. This break ends the
                            // parse for any case they do not cover.
                            break;
                        }

                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                // Any exception inside the parse loop, such as a Substring out of range, leaves
                // l_booleantext false and stops with number 4.
                l_z2 = unchecked(l_z2 + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z2));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_frm_einfuegen.p_text = l_clipboard_text;

                // p_text receives the Unicode text only after the parse succeeded.
                l_datatable_results = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.Copy());
            }

            l_byte_sicherung_naechster_2 = 0;

            //--

            l_datatable = cls_dispose.p_f_dispose_cls_datatable(l_datatable);

            //--

            l_datatable = null;
            l_data_object = null;

            // Returns the converted copy of the parsed table, or null when a stop occurred.
            return l_datatable_results;
        }

        //--
        internal static cls_datatable p_f_clipboard_methode_3(frm_einfuegen l_frm_einfuegen)
        {
            // Parses the form DataObject's Unicode text as tab-separated rows and uses counts to
            // decide the column count. Physical lines with too few fields are joined to the next
            // one through the pc_txt.csv_zeilenumbruch marker. Fields are then tidied, split again
            // and written to the table, with the marker turned back into "\r\n".
            cls_startwerte.p_v_default();
            //--
            cls_datatable l_datatable = null;
            //--
            DataObject l_data_object = null;
            //--
            List<string> l_zeilen_list = null;
            List<string> l_zeilen_editiert_list = null;
            List<string> l_werte_list = null;
            //--
            string[] l_r = null;
            string[] l_c = null;
            string[] l_r_c = null;
            //--
            string l_zeile = null;
            string l_zeile_naechste = null;
            string l_spalte = null;
            string l_zeile_editiert = null;
            string l_value_r_first_char = null;
            string l_value_r_last_char = null;
            string l_value_c_first_char = null;
            string l_value_c_last_char = null;
            string l_clipboard_text = null;
            string l_clipboard_text2 = null;
            string l_teil = null;
            string l_zeile_teil = null;
            //--
            int l_zeilen_anzahl = 0;
            int l_spalten_anzahl = 0;
            int l_anzahl = 0;
            int l_anzahl2 = 0;
            int l_differenz_rn = 0;
            int l_differenz = 0;
            int l_produkt = 0;
            int l_row_max_count = 0;
            int l_tab_anzahl = 0;
            int l_rn_anzahl = 0;
            int l_teile_mit_rn = 0;
            int l_zeilen_mit_tab = 0;
            int l_max_rn_teil = 0;
            int l_max_tab_zeile = 0;
            int l_spalten_max = 0;
            //--
            double l_verhaeltnis_gerundet = 0.0d;
            float l_verhaeltnis = 0f;
            //--
            bool l_booleantext = false;
            bool l_tab_vorhanden = false;
            //--
            cls_datatable l_datatable_results = null;
            //--
            int l_z2 = 0;
            int l_z3 = 0;
            int l_z4 = 0;
            int l_z5 = 0;
            int l_z4_max = 0;
            int l_z5_max = 0;
            int l_z = 0;
            int l_z_stop = 0;
            //--
            byte l_byte_in_start_naechster = 0;
            byte l_byte_sicherung_naechster = 0;
            byte l_byte_sicherung_naechster_2 = 0;

            // l_z_stop numbers the stops in order: 1 for no form, 2 for no DataObject, 3 for empty
            // text, 4 for the tab count, 5 for the line count, then one number per tab piece, one
            // per line, one for the field editing and one per added row.
            l_datatable_results = null;

            l_byte_in_start_naechster = 1;
            l_byte_sicherung_naechster = 1;

            for (; l_byte_sicherung_naechster == l_byte_in_start_naechster; l_byte_sicherung_naechster = unchecked((byte)(l_byte_sicherung_naechster + 1)))
            {
                l_z_stop = unchecked(l_z_stop + 1);
                if (l_frm_einfuegen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }

            l_byte_sicherung_naechster = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                l_byte_in_start_naechster = 0;
            }

            l_byte_sicherung_naechster_2 = 1;

            // The main pass runs only if p_stop is still false after the form check.
            for (; l_byte_sicherung_naechster_2 == l_byte_in_start_naechster; l_byte_sicherung_naechster_2 = unchecked((byte)(l_byte_sicherung_naechster_2 + 1)))
            {
                l_data_object = null;
                l_data_object = l_frm_einfuegen.p_data_object;

                l_z_stop = unchecked(l_z_stop + 1);
                if (l_data_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_clipboard_text = string.Empty;
                // An empty string from the helper, whether from a rejected format or empty text,
                // stops with number 3.
                l_clipboard_text = cls_zwischenablage.p_f_clipboard_text_format(l_data_object, DataFormats.UnicodeText);

                l_z_stop = unchecked(l_z_stop + 1);
                if (string.IsNullOrEmpty(l_clipboard_text) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_clipboard_text2 = string.Empty;
                // The counting and parsing work on a copy without one final "\r\n". The unchanged
                // text is what goes to the form's p_text at the end.
                l_clipboard_text2 = l_clipboard_text;

                l_zeile = string.Empty;
                l_zeile = cls_texte.p_f_letzte_zeichen(l_clipboard_text2, 2);

                // The text is shortened by two characters only when cls_texte.p_f_letzte_zeichen
                // yields "\r\n" for it, so a trailing line end does not produce an empty last row.
                if (l_zeile == "\r\n")
                {
                    l_clipboard_text2 = cls_texte.p_f_letzte_zeichen_loeschen(l_clipboard_text2, 2);
                }

                //--

                l_r_c = null;
                l_r_c = new string[] { "\t" };

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_booleantext = false;
                    //--
                    l_tab_anzahl = 0;
                    // The number of pieces minus one is the number of tabs in the whole text. For
                    // "a\tb\r\nc\td" it is 2.
                    l_tab_anzahl = unchecked(l_clipboard_text2.Split(l_r_c, StringSplitOptions.None).Length - 1);

                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                l_z_stop = unchecked(l_z_stop + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                if (l_tab_anzahl > 0)
                {
                    l_tab_vorhanden = true;
                }

                l_r_c = null;
                l_r_c = new string[] { "\r\n" };

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_booleantext = false;
                    //--
                    l_rn_anzahl = 0;
                    // The number of "\r\n" in the whole text is counted the same way. It feeds the
                    // difference that the column decision below is based on.
                    l_rn_anzahl = unchecked(l_clipboard_text2.Split(l_r_c, StringSplitOptions.None).Length - 1);

                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                l_z_stop = unchecked(l_z_stop + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_c = null;
                // The tab pieces ignore row ends, so their count is tabs plus one. "a\tb\r\nc\td"
                // gives 3 pieces, the middle one spanning the row end.
                l_c = l_clipboard_text2.Split(new char[] { '\t' });

                l_spalten_anzahl = 0;
                l_spalten_anzahl = l_c.Length;

                l_teile_mit_rn = 0;
                l_max_rn_teil = 0;

                l_r_c = null;
                l_r_c = new string[] { "\r\n" };

                l_z5_max = 0;
                l_z5_max = l_c.Length;

                // For each tab piece the loop counts its "\r\n". l_teile_mit_rn ends as the number
                // of pieces with at least one, and l_max_rn_teil as the largest count in one
                // piece.
                for (l_z5 = 0; l_z5 < l_z5_max; l_z5 = unchecked(l_z5 + 1))
                {
                    l_teil = null;
                    l_teil = l_c[l_z5];

                    try
                    {
                        l_z = unchecked(l_z + 1);
                        //--
                        l_booleantext = false;
                        //--
                        l_anzahl = 0;
                        // Each count failure stops with its own running l_z_stop number, which
                        // after checks 1 to 5 starts at 6 for the first piece.
                        l_anzahl = unchecked(l_teil.Split(l_r_c, StringSplitOptions.None).Length - 1);

                        l_booleantext = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }

                    l_z_stop = unchecked(l_z_stop + 1);
                    if (l_booleantext == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    if (l_anzahl > 0)
                    {
                        l_teile_mit_rn = unchecked(l_teile_mit_rn + 1);
                    }

                    if (l_anzahl > l_max_rn_teil)
                    {
                        l_max_rn_teil = l_anzahl;
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_r = null;
                // The physical lines are cut at "\r\n". A quoted cell with a line break is still
                // split here and is joined back in the loop below.
                l_r = Regex.Split(l_clipboard_text2, "\r\n");

                l_zeilen_anzahl = 0;
                l_zeilen_anzahl = l_r.Length;

                l_zeilen_mit_tab = 0;
                l_max_tab_zeile = 0;

                l_r_c = null;
                l_r_c = new string[] { "\t" };

                l_z4_max = 0;
                l_z4_max = l_r.Length;

                // For each line the loop counts its tabs. l_max_tab_zeile ends as the largest
                // number of tabs in any one line.
                for (l_z4 = 0; l_z4 < l_z4_max; l_z4 = unchecked(l_z4 + 1))
                {
                    l_zeile_teil = null;
                    l_zeile_teil = l_r[l_z4];

                    try
                    {
                        l_z = unchecked(l_z + 1);
                        //--
                        l_booleantext = false;
                        //--
                        l_anzahl = 0;
                        l_anzahl = unchecked(l_zeile_teil.Split(l_r_c, StringSplitOptions.None).Length - 1);

                        l_booleantext = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }

                    l_z_stop = unchecked(l_z_stop + 1);
                    if (l_booleantext == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    if (l_anzahl > 0)
                    {
                        l_zeilen_mit_tab = unchecked(l_zeilen_mit_tab + 1);
                    }

                    if (l_anzahl > l_max_tab_zeile)
                    {
                        l_max_tab_zeile = l_anzahl;
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_spalten_max = 0;
                // By default the column count is the widest line's tab count plus one.
                // "a\tb\r\nc\td" gives 1 + 1 = 2.
                l_spalten_max = unchecked(l_max_tab_zeile + 1);

                l_differenz_rn = 0;
                // l_differenz_rn counts the line ends beyond the first one in each piece. Every
                // piece with a break contributes its count minus one.
                l_differenz_rn = unchecked(l_rn_anzahl - l_teile_mit_rn);

                l_differenz = 0;
                l_differenz = unchecked(l_spalten_anzahl - l_zeilen_anzahl);

                l_produkt = 0;
                // The product is compared with the number of tab pieces. For "a\tb" there are 2
                // pieces and no line ends, so (0 + 1) * 2 = 2 matches and the column count is set
                // to the piece count, 2.
                l_produkt = unchecked((l_differenz_rn + 1) * 2);

                l_row_max_count = 0;

                // l_row_max_count is used here only as a 0 or 1 switch for the override below.
                if (l_produkt == l_spalten_anzahl)
                {
                    l_row_max_count = 1;
                }
                else
                {
                    l_row_max_count = 0;
                }

                if (l_row_max_count == 1)
                {
                    l_spalten_max = l_spalten_anzahl;
                }

                if (l_max_tab_zeile > 0)
                {
                    if (l_spalten_max > 1)
                    {
                        l_verhaeltnis = 0f;
                        l_verhaeltnis = l_tab_anzahl / l_max_tab_zeile;

                        l_verhaeltnis_gerundet = 0.0d;
                        l_verhaeltnis_gerundet = Math.Round(l_verhaeltnis, 1);
                    }
                }

                //--

                l_zeilen_list = null;
                // Lines go into l_zeilen_list after being joined and masked. l_spalten_anzahl now
                // holds the chosen column count instead of the tab piece count.
                l_zeilen_list = new List<string>();

                l_spalten_anzahl = 0;
                l_spalten_anzahl = l_spalten_max;

                l_zeile = string.Empty;

                // Lines are collected into l_zeile until one logical row is complete. A line with
                // fewer fields than columns, other than the last, gets the marker appended and is
                // joined to the next. With 2 columns, "\"a" and "b\"\tc" become "\"aMb\"\tc", with
                // M as the marker.
                for (l_z2 = 0; l_z2 < l_zeilen_anzahl; l_z2 = unchecked(l_z2 + 1))
                {
                    l_zeile = l_zeile + l_r[l_z2];

                    l_anzahl = 0;
                    // The field count of the row built so far, not only the current line, decides
                    // whether it is complete.
                    l_anzahl = l_zeile.Split(new char[] { '\t' }).Length;

                    // The last line is never held back, so a short final line still becomes a row.
                    if (l_anzahl < l_spalten_anzahl && unchecked(l_z2 + 1) < l_zeilen_anzahl)
                    {
                        l_zeile = l_zeile + pc_txt.csv_zeilenumbruch;
                        continue;
                    }

                    if (l_spalten_anzahl == 1)
                    {
                        l_spalte = string.Empty;
                        l_spalte = l_zeile.Substring(unchecked(l_zeile.LastIndexOf('\t') + 1));

                        if (l_spalte != string.Empty)
                        {
                            l_value_r_first_char = string.Empty;
                            l_value_r_first_char = l_spalte.Substring(0, 1);

                            l_value_r_last_char = string.Empty;
                            l_value_r_last_char = l_spalte.Substring(unchecked(l_spalte.Length - 1));
                        }

                        if (unchecked(l_z2 + 1) < l_zeilen_anzahl)
                        {
                            l_zeile_naechste = string.Empty;
                            l_zeile_naechste = l_r[unchecked(l_z2 + 1)];

                            if (l_zeile_naechste != string.Empty)
                            {
                                l_value_c_first_char = string.Empty;
                                l_value_c_first_char = l_zeile_naechste.Substring(0, 1);

                                l_value_c_last_char = string.Empty;
                                l_value_c_last_char = l_zeile_naechste.Substring(unchecked(l_zeile_naechste.Length - 1));
                            }
                        }
                    }

                    if (l_spalten_anzahl != 1)
                    {
                        // Only a row with exactly the column count goes through the further join
                        // tests. Rows with more fields pass on unchanged.
                        if (l_anzahl == l_spalten_anzahl)
                        {
                            l_spalte = string.Empty;
                            l_spalte = l_zeile.Substring(unchecked(l_zeile.LastIndexOf('\t') + 1));

                            if (l_spalte != string.Empty)
                            {
                                l_value_r_first_char = string.Empty;
                                l_value_r_first_char = l_spalte.Substring(0, 1);

                                l_value_r_last_char = string.Empty;
                                l_value_r_last_char = l_spalte.Substring(unchecked(l_spalte.Length - 1));

                                // A complete row whose last field opens a quote but does not close
                                // it continues on the next line. Rows "x\t\"a" and "b\"" join into
                                // "x\t\"aMb\"".
                                if (l_value_r_first_char == "\"" && l_value_r_last_char != "\"")
                                {
                                    l_zeile = l_zeile + pc_txt.csv_zeilenumbruch;
                                    continue;
                                }
                            }

                            // A complete row followed by a line without any tab takes that line as
                            // the continuation of its last cell. With 2 columns, "a\tb", "c" and
                            // "d\te" become "a\tbMc" and "d\te".
                            if (unchecked(l_z2 + 1) < l_zeilen_anzahl)
                            {
                                l_zeile_naechste = string.Empty;
                                l_zeile_naechste = l_r[unchecked(l_z2 + 1)];

                                l_anzahl2 = 0;
                                l_anzahl2 = l_zeile_naechste.Split(new char[] { '\t' }).Length;

                                // The following line is joined even when it is an empty line,
                                // because an empty string also splits into one field.
                                if (l_anzahl2 == 1)
                                {
                                    l_zeile = l_zeile + pc_txt.csv_zeilenumbruch;
                                    continue;
                                }
                            }
                        }
                    }

                    //--

                    l_anzahl = 0;
                    // The lines were cut at "\r\n", so only a lone '\n' or "\n\r" can remain here.
                    // Both are masked to the marker, while a lone '\r' is kept. The "\r\n"
                    // replacement runs only after a "\n\r" was found.
                    l_anzahl = Regex.Split(l_zeile, "\n\r").Length;

                    if (l_anzahl > 1)
                    {
                        l_zeile = l_zeile.Replace("\n\r", pc_txt.csv_zeilenumbruch);

                        l_anzahl = 0;
                        l_anzahl = Regex.Split(l_zeile, "\r\n").Length;
                    }

                    if (l_anzahl > 1)
                    {
                        l_zeile = l_zeile.Replace("\r\n", pc_txt.csv_zeilenumbruch);
                    }

                    l_anzahl = 0;
                    // Masking any remaining '\n' keeps every break inside the row's string, so the
                    // tab split below sees only field separators.
                    l_anzahl = l_zeile.Split(new char[] { '\n' }).Length;

                    if (l_anzahl > 1)
                    {
                        l_zeile = l_zeile.Replace("\n", pc_txt.csv_zeilenumbruch);
                    }

                    //--

                    l_zeilen_list.Add(l_zeile);

                    l_zeile = string.Empty;
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_zeilen_editiert_list = null;
                // Each row is split at tabs and its fields are tidied, then rejoined with tabs for
                // the second split that fills the table.
                l_zeilen_editiert_list = new List<string>();

                l_anzahl2 = 0;
                l_anzahl2 = l_zeilen_list.Count;

                try
                {
                    l_z = unchecked(l_z + 1);
                    //--
                    l_booleantext = false;
                    //--
                    for (l_z2 = 0; l_z2 < l_anzahl2; l_z2 = unchecked(l_z2 + 1))
                    {
                        l_zeile = string.Empty;
                        l_zeile = l_zeilen_list[l_z2];

                        l_c = null;
                        // Each row is split at tabs, and the fields are tidied one by one.
                        l_c = l_zeile.Split(new char[] { '\t' });

                        l_zeile_editiert = string.Empty;

                        for (l_z3 = 0; l_z3 < l_c.Length; l_z3 = unchecked(l_z3 + 1))
                        {
                            l_spalte = string.Empty;
                            l_spalte = l_c[l_z3];

                            // An empty field is left as it is, and the first-character tests below
                            // read only non-empty fields.
                            if (l_spalte != string.Empty)
                            {
                                l_value_r_first_char = string.Empty;
                                l_value_r_first_char = l_spalte.Substring(0, 1);

                                if (l_value_r_first_char == "\"")
                                {
                                    l_value_r_last_char = string.Empty;
                                    l_value_r_last_char = l_spalte.Substring(unchecked(l_spalte.Length - 1));

                                    if (l_value_r_last_char == "\"")
                                    {
                                        // A fully quoted field longer than one character loses its
                                        // outer quotes, and any quote inside it becomes two
                                        // apostrophes. A field that is just one quote character
                                        // stays as it is.
                                        if (l_spalte.Length > 1)
                                        {
                                            l_spalte = l_spalte.Substring(1, unchecked(l_spalte.Length - 2));
                                            l_spalte = l_spalte.Replace("\"", "''");
                                        }
                                    }
                                }

                                // A field that neither starts nor ends with a quote has its quotes
                                // written as two apostrophes. "a\"b" becomes "a''b" and is turned
                                // back into "a\"b" when the table is filled.
                                if (l_value_r_first_char != "\"")
                                {
                                    l_value_r_last_char = string.Empty;
                                    l_value_r_last_char = l_spalte.Substring(unchecked(l_spalte.Length - 1));

                                    if (l_value_r_last_char != "\"")
                                    {
                                        l_spalte = l_spalte.Replace("\"", "''");
                                    }
                                }
                            }

                            l_zeile_editiert = l_zeile_editiert + l_spalte + "\t";
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        // Every field was followed by a tab, so exactly the last character is cut.
                        // A row always has at least one field.
                        l_zeilen_editiert_list.Add(l_zeile_editiert.Substring(0, unchecked(l_zeile_editiert.Length - 1)));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    l_booleantext = true;

                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                }

                l_z_stop = unchecked(l_z_stop + 1);
                if (l_booleantext == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_datatable = null;
                // The table gets the column count chosen above. A row with fewer fields leaves its
                // trailing cells at the default.
                l_datatable = new cls_datatable();

                for (l_z2 = 0; l_z2 < l_spalten_anzahl; l_z2 = unchecked(l_z2 + 1))
                {
                    l_datatable.Columns.Add();
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_anzahl2 = 0;
                l_anzahl2 = l_zeilen_editiert_list.Count;

                l_zeile = string.Empty;

                // Each edited row is split at tabs again. Apostrophe pairs become double quotes
                // and the marker becomes "\r\n", so "aMb" from the joined example ends as
                // "a\r\nb".
                for (l_z2 = 0; l_z2 < l_anzahl2; l_z2 = unchecked(l_z2 + 1))
                {
                    l_zeile = l_zeile + l_zeilen_editiert_list[l_z2];

                    l_c = null;
                    l_c = l_zeile.Split(new char[] { '\t' });

                    l_werte_list = null;
                    l_werte_list = new List<string>();

                    l_anzahl = 0;
                    l_anzahl = l_c.Length;

                    for (l_z3 = 0; l_z3 < l_c.Length; l_z3 = unchecked(l_z3 + 1))
                    {
                        l_spalte = string.Empty;
                        l_spalte = l_c[l_z3];

                        // The apostrophe pairs written during editing are turned back into double
                        // quotes before the line-break marker is restored.
                        l_spalte = l_spalte.Replace("''", "\"");
                        l_spalte = l_spalte.Replace(pc_txt.csv_zeilenumbruch, "\r\n");

                        l_werte_list.Add(l_spalte);
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    //--

                    try
                    {
                        // Rows.Add gets this row's values by position. A failure is reported with
                        // l_z and stops the pass with the next l_z_stop number.
                        l_z = unchecked(l_z + 1);
                        //--
                        l_booleantext = false;
                        //--
                        l_datatable.Rows.Add(l_werte_list.ToArray());

                        l_booleantext = true;

                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_z));
                    }

                    // Each added row has its own stop number, continuing after the editing check.
                    l_z_stop = unchecked(l_z_stop + 1);
                    if (l_booleantext == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_z_stop));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    //--

                    l_zeile = string.Empty;
                }

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                //--

                l_frm_einfuegen.p_text = l_clipboard_text;

                // On success the unchanged clipboard text, including any trailing "\r\n", goes to
                // p_text, and the converted copy becomes the result.
                l_datatable_results = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_datatable.Copy());
            }

            l_byte_sicherung_naechster_2 = 0;

            l_datatable = cls_dispose.p_f_dispose_cls_datatable(l_datatable);

            l_datatable = null;
            l_data_object = null;
            l_zeilen_list = null;
            l_zeilen_editiert_list = null;
            l_werte_list = null;
            l_r = null;
            l_c = null;
            l_r_c = null;

            // Returns the converted table, or null when any of the numbered checks stopped the
            // pass.
            return l_datatable_results;
        }

    }
    #endregion
}
