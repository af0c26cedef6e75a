/*
 * Reads delimited text into a list of rows, where each row is a list of field strings. The text
 * comes either from a file path or from an in-memory string. A cls_parser_configuration carries
 * the delimiter, quote character, source and switches, and cls_csv_parser_file or
 * cls_csv_parser_string receives it through p_f_initialisieren, which must run before their
 * get-data method. Both readers work character by character with Peek and Read: a line reader asks
 * a field reader for fields until it meets end of input, CR or LF, then removes the line break.
 * p_v_spalten_check is called for every row, and its first call fixes the expected column count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ns_gartaria {
    // https://dotnetcoretutorials.com/2020/12/18/fastest-net-csv-parsing-library/
    // https://www.the-art-of-web.com/javascript/parse-csv/
    internal class cls_csv_parser {
        #region Constructor
        /// <summary>
        /// Filled by the constructor, so it is not null right after construction; it can be set up
        /// and then handed to one of the nested readers.
        /// </summary>
        internal cls_parser_configuration p_parser_configuration { get; set; } = null;
        internal cls_csv_parser() {
            p_parser_configuration = null;
            p_parser_configuration = new cls_parser_configuration();
        }
        #endregion
        #region Method
        /// <summary>
        /// Always returns true: the counter starts at 1, equals l_ausfuehrung_for once, is raised
        /// to 2 and the loop ends, so the body runs exactly once.
        /// </summary>
        internal bool p_f_initialisieren() {
            cls_startwerte.p_v_default();
            bool l_erg = false;
            byte l_ausfuehrung_for = 0;
            byte l__for = 0;
            #region Variablen
            #region Vorbelegung
            l_erg = false;
            #endregion
            #region Variablen
            l_ausfuehrung_for = 1;
            #endregion
            #region For
            l__for = 1;
            while (l__for == l_ausfuehrung_for) {
                #region Ausführung
                l_erg = true;
                #endregion
                l__for++;
            }
            l__for = 0;
            #endregion
            #endregion
            return l_erg;
        }
        /// <summary>
        /// Called once per parsed row, with a counter the caller keeps across rows. While the
        /// counter is 0 it takes this row's field count, so the first row sets the expected width
        /// and later rows leave it unchanged. The remaining tests sort a row into same width, one
        /// field short or more than one short; a wider row matches none of them. Example: a first
        /// row of 5 fields sets 5, a later row of 4 is one short and a row of 3 is more than one
        /// short. l_zeile must not be null, since its Count is read.
        /// </summary>
        internal static void p_v_spalten_check(List<string> l_zeile,
                                          ref int l_anz_spalten) {
            cls_startwerte.p_v_default();
            string l_fehler = null;
            #region Variablen
            #region Vorbelegung
            l_fehler = string.Empty;
            #endregion
            #region Variablen
            if (l_anz_spalten == 0) {
                l_anz_spalten = l_zeile.Count;
            }
            if (l_anz_spalten == l_zeile.Count) {
                l_fehler = "io";
            }
            // A line ending in a trailing delimiter lands here, because the line readers add no
            // empty field after a final delimiter: with 3 expected columns, 'a,b,' gives 2 fields.
            if (l_anz_spalten - 1 == l_zeile.Count) {
                l_fehler = "letzte zelle leer";
            }
            if (l_anz_spalten - 1 > l_zeile.Count) {
                l_fehler = "fehler";
            }
            #endregion
            #endregion
        }
        #endregion
        /// <summary>
        /// Settings read by both readers. Unless set, a space serves as both delimiter and quote,
        /// and the quote test comes first, so a field starting with a space would be read as
        /// quoted. p_import_datei is the path for the file reader and p_import_text the text for
        /// the string reader. p_daten_uebernehmen chooses between reading only the first line
        /// (false) and every line (true). p_prim_key_spalte_id_erstellen puts a running id in front
        /// of each row.
        /// </summary>
        internal class cls_parser_configuration {
            internal Encoding p_encoding { get; set; } = null;
            internal char p_delimiter { get; set; } = ' ';
            internal char p_quote { get; set; } = ' ';
            internal string p_import_datei { get; set; } = null;
            internal string p_import_text { get; set; } = null;
            /// <summary>
            /// Read only by the string reader, where it decides whether ids start at 0 or at 1.
            /// </summary>
            internal bool p_erste_zeile_enthaelt_spalten_namen { get; set; } = false;
            internal bool p_prim_key_spalte_id_erstellen { get; set; } = false;
            internal bool p_struktur_uebernehmen { get; set; } = false;
            internal bool p_daten_uebernehmen { get; set; } = false;
            internal cls_parser_configuration() {
            }
        }
        /// <summary>
        /// Reads a file from disk. Both counters are reset at the start of each pr_f_get_data call
        /// and can be read afterwards. p_id_zaehler then holds the last id handed out, or 0 when no
        /// ids are generated. p_felder_nicht_leer holds the number of non-empty fields across all
        /// rows.
        /// </summary>
        internal class cls_csv_parser_file {
            internal int p_id_zaehler { get; set; } = 0;
            internal int p_felder_nicht_leer { get; set; } = 0;
            #region privat
            /// <summary>
            /// Set by p_f_initialisieren; every read method dereferences it, so it has to be set
            /// before pr_f_get_data runs.
            /// </summary>
            private cls_parser_configuration pr_configuration_properties { get; set; } = null;
            #endregion
            #region Construktor
            internal cls_csv_parser_file() {
                cls_startwerte.p_v_default();
                p_id_zaehler = 0;
                p_felder_nicht_leer = 0;
                pr_configuration_properties = null;
            }
            #endregion
            #region öffentlich
            #region Methoden
            /// <summary>
            /// Keeps a reference to the given object rather than a copy, so later changes to that
            /// configuration affect the next read. Always returns true.
            /// </summary>
            internal bool p_f_initialisieren(cls_parser_configuration l_configuration_properties) {
                cls_startwerte.p_v_default();
                pr_configuration_properties = null;
                pr_configuration_properties = l_configuration_properties;
                return true;
            }
            #endregion
            #endregion
            #region privat
            #region Methoden
            /// <summary>
            /// Opens p_import_datei with cls_statics.p_encoding_iso_8859_1 and returns one list per
            /// line; the using block disposes the reader even if a read throws. Reading is
            /// read-then-test, so at least one row always comes back. An empty file gives one row
            /// holding a single empty field, preceded by the id when ids are on.
            /// </summary>
            internal List<List<string>> pr_f_get_data() {
                cls_startwerte.p_v_default();
                List<List<string>> l_list = null;
                List<string> l_zeile = null;
                #region Variablen
                // Expected column count; it stays 0 until p_v_spalten_check sets it from the first
                // row.
                int l_zhl_anz_spalten = 0;
                #region Vorbelegung
                p_id_zaehler = 0;
                p_felder_nicht_leer = 0;
                l_list = null;
                #endregion
                #region Variablen
                l_list = new List<List<string>>();
                #endregion
                #region Verarbeitung

                // A missing file makes the StreamReader constructor throw, and nothing here
                // catches it.
                using (var reader = new StreamReader(pr_configuration_properties.p_import_datei, cls_statics.p_encoding_iso_8859_1)) {
                    // With p_daten_uebernehmen false only the first line is read, and the rest of
                    // the file is left unread.
                    if (!pr_configuration_properties.p_daten_uebernehmen) {
                        l_zeile = null;
                        l_zeile = pr_f_read_line(reader);
                        cls_csv_parser.p_v_spalten_check(l_zeile, ref l_zhl_anz_spalten);
                        l_list.Add(l_zeile);
                    } else {
                        while (true) {
                            l_zeile = null;
                            l_zeile = pr_f_read_line(reader);
                            cls_csv_parser.p_v_spalten_check(l_zeile, ref l_zhl_anz_spalten);
                            l_list.Add(l_zeile);
                            // Tested after the row is added, and pr_f_read_line has already
                            // removed the line break. So a file ending in CR LF stops here without
                            // an extra empty row, and 'a', CR, LF, 'b' gives two rows.
                            if (reader.Peek() == -1) {
                                break;
                            }
                        }
                    }
                }
                #endregion
                l_zeile = null;
                #endregion
                return l_list;
            }
            /// <summary>
            /// Builds one row. Each field reader consumes its own delimiter, so after a field the
            /// next Peek sees either the first character of the next field or the line ending.
            /// Example 'x,y' plus CR LF: 'x' is read and the comma consumed, Peek sees 'y' and the
            /// loop goes on. Then 'y' is read, Peek sees CR, 'y' is added and the loop ends, and
            /// pr_v_consume_new_line removes CR and LF.
            /// </summary>
            private List<string> pr_f_read_line(StreamReader l_reader) {
                cls_startwerte.p_v_default();
                List<string> l_erg = null;
                #region Variablen
                string l_erg_feld = null;
                int l_char_value = 0;
                #region Vorbelegung
                l_erg = null;
                #endregion
                #region Variablen
                l_erg = new List<string>();
                #endregion
                #region Verarbeitung
                #region Schlüssel
                // The counter is raised before it is written, so ids start at 1 and keep counting
                // across all rows of one pr_f_get_data call.
                if (pr_configuration_properties.p_prim_key_spalte_id_erstellen) {
                    p_id_zaehler++;
                    l_erg.Add(p_id_zaehler.ToString());
                }
                #endregion
                #region Rest
                while (true) {
                    l_erg_feld = string.Empty;
                    l_erg_feld = pr_f_read_field(l_reader);
                    // Only fields read from the input are counted; the generated id is not.
                    if (!string.IsNullOrEmpty(l_erg_feld)) {
                        p_felder_nicht_leer++;
                    }
                    l_char_value = 0;
                    l_char_value = l_reader.Peek();
                    #region Verarbeitung für EOF
                    // CR, LF and end of input all end the row the same way, and the break itself
                    // is left for pr_v_consume_new_line.
                    if (l_char_value == -1) {
                        l_erg.Add(l_erg_feld);
                        break;
                    }
                    #endregion
                    #region Verarbeitung für /r
                    if (l_char_value == 13) {
                        l_erg.Add(l_erg_feld);
                        break;
                    }
                    #endregion
                    #region Verarbeitung für /n
                    if (l_char_value == 10) {
                        l_erg.Add(l_erg_feld);
                        break;
                    }
                    #endregion
                    #region Verarbeitung für alle anderen
                    // Any other character means a delimiter was consumed and a further field
                    // follows on this line.
                    l_erg.Add(l_erg_feld);
                    #endregion
                }
                #endregion
                pr_v_consume_new_line(l_reader);
                #endregion
                #endregion
                return l_erg;
            } // private List<string> pr_f_read_line(StreamReader l_reader)
            /// <summary>
            /// Chooses the reader by the first character only. The int from Peek is compared with
            /// the quote char, so a field counts as quoted only if the quote is its very first
            /// character; a quote later in a field stays plain text. At end of input Peek gives -1,
            /// which never equals a char, so the unquoted reader handles it.
            /// </summary>
            private string pr_f_read_field(StreamReader l_reader) {
                cls_startwerte.p_v_default();
                #region Variablen
                int l_char_value = 0;
                #region Vorbelegung
                l_char_value = 0;
                #endregion
                l_char_value = l_reader.Peek();
                #region quoted
                if (l_char_value == pr_configuration_properties.p_quote) {
                    return pr_f_read_field_quoted(l_reader);
                }
                #endregion
                #region unquoted
                return pr_f_read_field_unquoted(l_reader);
                #endregion
                #endregion
            } // private string pr_f_read_field(StreamReader l_reader)
            /// <summary>
            /// Reads a field that starts with the quote character. Delimiters, CR and LF inside the
            /// quotes are kept as text, since they are only tested right after a quote. Example
            /// '"a,b",c': the opening quote is read, then a, comma and b are appended; the next
            /// quote is read and the comma after it is consumed, giving 'a,b'. A doubled quote
            /// yields one quote, so '"x""y"' gives x"y.
            /// </summary>
            private string pr_f_read_field_quoted(StreamReader l_reader) {
                cls_startwerte.p_v_default();
                StringBuilder l_ausgabe = null;
                string l_ausgabe_rw = null;
                #region Variablen
                char l_char_current = '\0';
                char l_char_next = '\0';
                char l_char_nextNext = '\0';
                int l_char_value_next = 0;
                int l_char_value_nextNext = 0;
                #region Vorbelegung
                l_ausgabe = null;
                l_char_value_nextNext = 0;
                #endregion
                #region Verarbeitung
                #region Variablen
                l_ausgabe = new StringBuilder();
                #endregion
                #region Verarbeitung
                // Consumes the opening quote, which is not part of the result.
                l_char_value_nextNext = l_reader.Read();
                l_char_current = '\0';
                l_char_current = (char)l_char_value_nextNext;
                while (true) {
                    l_char_value_nextNext = l_reader.Peek();
                    l_char_next = '\0';
                    l_char_next = (char)l_char_value_nextNext;
                    #region Verarbeitung für quoted Text
                    // The quote is read, and the character after it decides whether the field ends
                    // here.
                    if (l_char_value_nextNext == pr_configuration_properties.p_quote) {
                        l_reader.Read();
                        l_char_value_next = l_reader.Peek();
                        l_char_nextNext = '\0';
                        l_char_nextNext = (char)l_char_value_next;
                        #region Verarbeitung für doppelte "
                        // Doubled quote: nothing is done in this branch. Control falls through
                        // with l_char_value_nextNext still holding the first quote, so one quote
                        // is appended and the Read below consumes the second one.
                        if (l_char_value_next == pr_configuration_properties.p_quote) {
                        }
                        #endregion
                        #region Verarbeitung für nicht doppelte "
                        else {
                            #region Delimiter suchen und beenden
                            if (l_char_value_next == pr_configuration_properties.p_delimiter) {
                                l_reader.Read();
                                break;
                            }
                            #endregion
                            #region CR suchen und beenden
                            // A CR after the closing quote is consumed here, so with CR LF the
                            // line reader then sees the LF and ends the row, and
                            // pr_v_consume_new_line skips that LF.
                            if (l_char_value_next == 13) {
                                l_reader.Read();
                                break;
                            }
                            #endregion
                            // The LF is left in the stream so the line reader sees it and ends the
                            // row.
                            if (l_char_value_next == 10) {
                                break;
                            }
                            #region EOF suchen und beenden
                            // Read at end of input returns -1 and changes nothing.
                            if (l_char_value_next == -1) {
                                l_reader.Read();
                                break;
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                    #region Verarbeitung für alle anderen
                    // End of input inside an open quote ends the field with what has been gathered
                    // so far; no error is raised.
                    if (l_char_value_nextNext == -1) {
                        break;
                    }
                    l_ausgabe.Append((char)l_char_value_nextNext);
                    l_reader.Read();
                    #endregion
                }
                l_ausgabe_rw = string.Empty;
                l_ausgabe_rw = l_ausgabe.ToString();
                return l_ausgabe.ToString();
                #endregion
                #endregion
                #endregion
            } // private string pr_f_read_field_quoted(StreamReader l_reader)
            /// <summary>
            /// Reads up to the next delimiter, CR, LF or end of input. The delimiter is consumed so
            /// the next field starts right after it, while CR and LF are left for the line reader.
            /// Quote characters inside the field are kept as they are. A delimiter right at the
            /// start gives an empty string, so 'a,,b' yields a, an empty field and b.
            /// </summary>
            private string pr_f_read_field_unquoted(StreamReader l_reader) {
                cls_startwerte.p_v_default();
                StringBuilder l_ausgabe = null;
                string l_ausgabe_rw = null;
                #region Variablen
                int l_char_value_current = 0;
                #region Vorbelegung
                l_ausgabe = null;
                #endregion
                #region Verarbeitung
                #region Variablen
                l_ausgabe = new StringBuilder();
                #endregion
                #region Verarbeitung
                while (true) {
                    l_char_value_current = 0;
                    l_char_value_current = l_reader.Peek();
                    #region Verarbeitung für /r
                    // Tested before the delimiter, so CR and LF end the field whatever the
                    // delimiter is.
                    if (l_char_value_current == 13 || l_char_value_current == 10) {
                        break;
                    }
                    #endregion
                    #region Verarbeitung für Delimiter
                    if (l_char_value_current == pr_configuration_properties.p_delimiter) {
                        l_reader.Read();
                        break;
                    }
                    #endregion
                    #region Verarbeitung für EOF
                    if (l_char_value_current == -1) {
                        l_reader.Read();
                        break;
                    }
                    #endregion
                    #region Verarbeitung für alle anderen
                    l_ausgabe.Append((char)l_char_value_current);
                    l_reader.Read();
                    #endregion
                }
                l_ausgabe_rw = string.Empty;
                l_ausgabe_rw = l_ausgabe.ToString();
                return l_ausgabe_rw;
                #endregion
                #endregion
                #endregion
            } // private string pr_f_read_field_unquoted(StreamReader l_reader)
            /// <summary>
            /// Removes one line ending: an optional CR, then an optional LF, so CR LF, LF alone and
            /// CR alone each count as one break. Two breaks in a row are not both removed: for a,
            /// LF, LF, b the second LF stays, and the next line read gives a row with one empty
            /// field.
            /// </summary>
            private void pr_v_consume_new_line(StreamReader l_reader) {
                cls_startwerte.p_v_default();
                int l_char_value = 0;
                bool l_eof_gefunden = false;
                #region Variablen
                #region Vorbelegung
                l_char_value = 0;
                l_eof_gefunden = false;
                #endregion
                #region Verarbeitung
                l_char_value = l_reader.Peek();
                if (l_char_value == -1) {
                    return;
                }
                // Überspringe /r falls vorhanden
                if (l_char_value == 13) {
                    l_reader.Read();
                }
                l_eof_gefunden = false;
                l_char_value = 0;
                l_char_value = l_reader.Peek();
                // Überspringe /n
                if (l_char_value == 10) {
                    l_eof_gefunden = true;
                    l_reader.Read();
                }
                #endregion
                #endregion
            } // private void pr_v_consume_new_line(StreamReader l_reader)
            #endregion
            #endregion
        }
        /// <summary>
        /// Parses p_import_text through a StringReader in the same way as the file reader. Ids
        /// start differently, and a field that fails while being built comes back as null. The rows
        /// and the row being built are kept in instance properties, so each call of
        /// p_f_get_data_from_string replaces the previous result.
        /// </summary>
        internal class cls_csv_parser_string {
            internal int p_id_zaehler { get; set; } = 0;
            internal int p_felder_nicht_leer { get; set; } = 0;
            #region privat
            private cls_parser_configuration pr_configuration_properties { get; set; } = null;
            private List<List<string>> l_liste_zeilen { get; set; } = null;
            private List<string> l_zeile_gd { get; set; } = null;
            private List<string> l_zeile_rl { get; set; } = null;
            #endregion
            #region Construktor
            internal cls_csv_parser_string() {
                cls_startwerte.p_v_default();
                p_id_zaehler = 0;
                p_felder_nicht_leer = 0;
                pr_configuration_properties = null;
            }
            #endregion
            #region öffentlich
            #region Methoden
            /// <summary>
            /// Stores the configuration by reference and always returns true; it must run before
            /// p_f_get_data_from_string.
            /// </summary>
            internal bool p_f_initialisieren(cls_parser_configuration l_configuration_properties) {
                cls_startwerte.p_v_default();
                pr_configuration_properties = null;
                pr_configuration_properties = l_configuration_properties;
                return true;
            }
            #endregion
            #endregion
            #region privat
            #region Methoden
            /// <summary>
            /// StringReader throws ArgumentNullException for null text, so p_import_text must be
            /// set.
            /// </summary>
            internal List<List<string>> p_f_get_data_from_string() {
                cls_startwerte.p_v_default();
                return pr_f_get_data(new StringReader(pr_configuration_properties.p_import_text));
            }
            /// <summary>
            /// Where ids start depends on whether the first line holds column names. Without names
            /// the counter starts at 1, so rows get 1, 2, 3. With names it starts at 0, so the
            /// header row gets 0 and the data rows 1, 2 and so on. A null line ends the call with
            /// null instead of a partial list.
            /// </summary>
            private List<List<string>> pr_f_get_data(TextReader l_reader) {
                #region Variablen
                int l_zhl_anz_spalten = 0;
                #region Vorbelegung
                p_id_zaehler = 0;
                p_felder_nicht_leer = 0;
                #endregion
                #region Verarbeitung
                if (!pr_configuration_properties.p_erste_zeile_enthaelt_spalten_namen) {
                    p_id_zaehler++;
                }
                l_liste_zeilen = null;
                l_liste_zeilen = new List<List<string>>();
                // Reads only the first line when p_daten_uebernehmen is false. Empty text still
                // gives one row with a single empty field, because Peek returns -1 at once.
                if (!pr_configuration_properties.p_daten_uebernehmen) {
                    l_zeile_gd = null;
                    l_zeile_gd = pr_f_read_line(l_reader);
                    if (l_zeile_gd == null) {
                        return null;
                    }
                    cls_csv_parser.p_v_spalten_check(l_zeile_gd, ref l_zhl_anz_spalten);
                    l_liste_zeilen.Add(l_zeile_gd);
                } else {
                    while (true) {
                        l_zeile_gd = null;
                        l_zeile_gd = pr_f_read_line(l_reader);
                        if (l_zeile_gd == null) {
                            return null;
                        }
                        cls_csv_parser.p_v_spalten_check(l_zeile_gd, ref l_zhl_anz_spalten);
                        l_liste_zeilen.Add(l_zeile_gd);
                        // Tested after each row, so text ending in a line break adds no trailing
                        // empty row.
                        if (l_reader.Peek() == -1) {
                            break;
                        }
                    }
                }
                #endregion
                l_zeile_gd = null;
                #endregion
                return l_liste_zeilen;
            }
            private List<string> pr_f_read_line(TextReader l_reader) {
                string l_erg_feld = null;
                int l_char_value = 0;
                #region Vorbelegung
                l_zeile_rl = null;
                #endregion
                #region Variablen
                l_zeile_rl = new List<string>();
                #region Schlüssel
                // Written before it is raised, unlike in the file reader, so the value set in
                // pr_f_get_data is the first id used.
                if (pr_configuration_properties.p_prim_key_spalte_id_erstellen) {
                    l_zeile_rl.Add(p_id_zaehler.ToString());
                    p_id_zaehler++;
                }
                #endregion
                #endregion
                #region Verarbeitung
                #region Rest
                while (true) {
                    l_erg_feld = string.Empty;
                    l_erg_feld = pr_f_read_field(l_reader);
                    if (!string.IsNullOrEmpty(l_erg_feld)) {
                        p_felder_nicht_leer++;
                    }
                    l_char_value = 0;
                    l_char_value = l_reader.Peek();
                    #region Verarbeitung für EOF
                    if (l_char_value == -1) {
                        l_zeile_rl.Add(l_erg_feld);
                        break;
                    }
                    #endregion
                    #region Verarbeitung für /r
                    if (l_char_value == 13) {
                        l_zeile_rl.Add(l_erg_feld);
                        break;
                    }
                    #endregion
                    #region Verarbeitung für /n
                    if (l_char_value == 10) {
                        l_zeile_rl.Add(l_erg_feld);
                        break;
                    }
                    #endregion
                    #region Verarbeitung für alle anderen
                    l_zeile_rl.Add(l_erg_feld);
                    #endregion
                }
                #endregion
                pr_v_consume_new_line(l_reader);
                return l_zeile_rl;
                #endregion
            } // private List<string> pr_f_read_line(TextReader l_reader)
            /// <summary>
            /// Same rule as in the file reader: only a quote as the very first character makes the
            /// field quoted.
            /// </summary>
            private string pr_f_read_field(TextReader l_reader) {
                int l_char_value = 0;
                #region Variablen
                #region Vorbelegung
                l_char_value = 0;
                #endregion
                l_char_value = l_reader.Peek();
                #region quoted
                if (l_char_value == pr_configuration_properties.p_quote) {
                    return pr_f_read_field_quoted(l_reader);
                }
                #endregion
                #region unquoted
                return pr_f_read_field_unquoted(l_reader);
                #endregion
                #endregion
            } // private string pr_f_read_field(TextReader l_reader)
            /// <summary>
            /// Same steps as the file reader's quoted field: opening quote dropped, doubled quote
            /// kept once, and the field ends after a closing quote or at end of input.
            /// </summary>
            private string pr_f_read_field_quoted(TextReader l_reader) {
                StringBuilder l_ausgabe = null;
                string l_ausgabe_rw = null;
                #region Variablen
                char l_char_current = '\0';
                char l_char_next = '\0';
                char l_char_nextNext = '\0';
                int l_char_value_next = 0;
                int l_char_value_nextNext = 0;
                #region Vorbelegung
                l_ausgabe = null;
                l_char_value_nextNext = 0;
                #endregion
                #region Verarbeitung
                #region Variablen
                l_ausgabe = new StringBuilder();
                #endregion
                #region Verarbeitung
                l_char_value_nextNext = l_reader.Read();
                l_char_current = '\0';
                l_char_current = (char)l_char_value_nextNext;
                while (true) {
                    l_char_value_nextNext = l_reader.Peek();
                    l_char_next = '\0';
                    l_char_next = (char)l_char_value_nextNext;
                    #region Verarbeitung für quoted Text
                    if (l_char_value_nextNext == pr_configuration_properties.p_quote) {
                        l_reader.Read();
                        l_char_value_next = l_reader.Peek();
                        l_char_nextNext = '\0';
                        l_char_nextNext = (char)l_char_value_next;
                        #region Verarbeitung für doppelte "
                        if (l_char_value_next == pr_configuration_properties.p_quote) {
                        }
                        #endregion
                        #region Verarbeitung für nicht doppelte "
                        else {
                            #region Delimiter suchen und beenden
                            if (l_char_value_next == pr_configuration_properties.p_delimiter) {
                                l_reader.Read();
                                break;
                            }
                            #endregion
                            #region CR suchen und beenden
                            if (l_char_value_next == 13) {
                                l_reader.Read();
                                break;
                            }
                            #endregion
                            if (l_char_value_next == 10) {
                                break;
                            }
                            #region EOF suchen und beenden
                            if (l_char_value_next == -1) {
                                l_reader.Read();
                                break;
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                    #region Verarbeitung für alle anderen
                    if (l_char_value_nextNext == -1) {
                        break;
                    }
                    // If appending fails, the error goes to cls_try.p_f_err, and the result of
                    // cls_stop.p_f_err is stored in cls_statics.p_eigenschaften.p_stop. The field
                    // then returns null. pr_f_read_line adds that null as a field, does not count
                    // it as non-empty and keeps reading.
                    try {
                        l_ausgabe.Append((char)l_char_value_nextNext);
                    } catch (System.Exception l_ex) {
                        cls_try.p_f_err(l_ex, true, true, false, string.Format("{0} - {1}", this, 1));
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0} - {1}", this, 1));
                        return null;
                    }
                    l_reader.Read();
                    #endregion
                }
                l_ausgabe_rw = string.Empty;
                l_ausgabe_rw = l_ausgabe.ToString();
                return l_ausgabe.ToString();
                #endregion
                #endregion
                #endregion
            } // private string pr_f_read_field_quoted(TextReader l_reader)
            /// <summary>
            /// Same rule as in the file reader: the delimiter is consumed, CR and LF are left in
            /// the stream and quotes inside are kept.
            /// </summary>
            private string pr_f_read_field_unquoted(TextReader l_reader) {
                StringBuilder l_ausgabe = null;
                string l_ausgabe_rw = null;
                #region Variablen
                int l_char_value_current = 0;
                #region Vorbelegung
                l_ausgabe = null;
                #endregion
                #region Verarbeitung
                #region Variablen
                l_ausgabe = new StringBuilder();
                #endregion
                #region Verarbeitung
                while (true) {
                    l_char_value_current = 0;
                    l_char_value_current = l_reader.Peek();
                    #region Verarbeitung für /r
                    if (l_char_value_current == 13 || l_char_value_current == 10) {
                        break;
                    }
                    #endregion
                    #region Verarbeitung für Delimiter
                    if (l_char_value_current == pr_configuration_properties.p_delimiter) {
                        l_reader.Read();
                        break;
                    }
                    #endregion
                    #region Verarbeitung für EOF
                    if (l_char_value_current == -1) {
                        l_reader.Read();
                        break;
                    }
                    #endregion
                    #region Verarbeitung für alle anderen
                    l_ausgabe.Append((char)l_char_value_current);
                    l_reader.Read();
                    #endregion
                }
                l_ausgabe_rw = string.Empty;
                l_ausgabe_rw = l_ausgabe.ToString();
                return l_ausgabe_rw;
                #endregion
                #endregion
                #endregion
            } // private string pr_f_read_field_unquoted(TextReader l_reader)
            /// <summary>
            /// Same as in the file reader: skips one optional CR and then one optional LF.
            /// </summary>
            private void pr_v_consume_new_line(TextReader l_reader) {
                int l_char_value = 0;
                bool l_eof_gefunden = false;
                #region Variablen
                #region Vorbelegung
                l_char_value = 0;
                l_eof_gefunden = false;
                #endregion
                #region Verarbeitung
                l_char_value = l_reader.Peek();
                if (l_char_value == -1) {
                    return;
                }
                // Überspringe /r falls vorhanden
                if (l_char_value == 13) {
                    l_reader.Read();
                }
                l_eof_gefunden = false;
                l_char_value = 0;
                l_char_value = l_reader.Peek();
                // Überspringe /n
                if (l_char_value == 10) {
                    l_eof_gefunden = true;
                    l_reader.Read();
                }
                #endregion
                #endregion
            } // private void pr_v_consume_new_line(TextReader l_reader)
            #endregion
            #endregion
        }
    }
}
