/*
 * Turns the raw lines of a CSV import held in p_csv_import into a DataTable. The main method runs
 * five single-pass blocks in order. The first checks the input and joins the lines for display.
 * The second derives column names from the first line, or generates neutral ones, and builds the
 * columns. The third rewrites the line list in up to four passes: rejoining quoted multi-line
 * fields, masking separators inside quoted fields, rejoining lines by field count and prefixing an
 * ID counter. The fourth fills the rows and the fifth writes text, table and count back to
 * p_csv_import. Each failed check stores the result of cls_stop.p_f_err in the shared flag
 * cls_statics.p_eigenschaften.p_stop, which ends the current block and makes later blocks skip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace ns_gartaria
{
    /// <summary>
    /// Beispiel: WIEDER VERWENDEN - iteratives Verbessern funktionieren, geprüft / testen - CODEMETRIK GERECHT - Anzahl Anweisungen kleiner als etwa 60.
    /// </summary>
    class cls_funktion_metrik_gerecht_beispiel
    {
        /// <summary>
        /// r   md cls_csv_import, Objekt, CSV-Import. Die ursprüngliche Funktion in cls_csv_import war verstaatlicht und ist in dieser Funktion in das Hauptfunktion geschrieben.
        /// </summary>
        internal cls_csv_import p_csv_import { get; set; } = null;

        /// <summary>
        /// Klassenkonstruktor
        /// </summary>
        internal cls_funktion_metrik_gerecht_beispiel()
        {
        }

        /// <summary>
        /// Funktion aus _cls_ereignis zum Zeitpunkt des Aufrufs von cls_csv_import (Bearbeiten, CSV-Import), wurde verstaatlicht, um hier übersichtlicher zu bearbeiten.
        /// </summary>
        private bool pr_f_csv_import_datei_auswerten_v2()
        {
            // Each block is a for loop that runs at most once, so that break can leave it early;
            // io is 1 to run it and 0 to skip it. A block is skipped when p_stop is already set on
            // entry. The method returns true only when the last block ran, that is when no check
            // had set p_stop by then.
            cls_startwerte.p_v_default();
            DataTable l_tabelle = null;
            DataRow l_zeile = null;
            StringBuilder l_stringbuilder_text = null;
            List<string> l_zeilen = null;
            List<string> l_zeilen_in = null;
            string[] l_text_teile = null;
            string l_end = null;
            string l_anfang = null;
            string l_text_untersuchung = null;
            string l_anfuehrungszeichen = null;
            string l_anfuehrungszeichen_ende = null;
            string l_zeichenfolge = null;
            string l_text_suchen = null;
            string l_text1 = null;
            string l_text2 = null;
            string l_text2_ende = null;
            string l_text = null;
            string l_teil_mitte = null;
            string l_teil_rest = null;
            int l_anz1 = 0;
            int l_anz_spalten = 0;
            int l_gefunden = 0;
            int l_gesamt = 0;
            int l_len = 0;
            int l_len_text1 = 0;
            int l_len_text2 = 0;
            int l_i = 0;
            int l_i_zeilen = 0;
            int l_i_durchlauf = 0;
            int l_zaehler = 0;
            bool l_gefunden_element = false;
            bool l_zakanzahl_gleich = false;
            bool l_weitermachen = false;
            bool l_zeile_uebernommen = false;
            bool l_result = false;
            int l_fehlernr = 0;
            int l_i_sp = 0;
            int l_i_z = 0;
            int l_importiert_anz = 0;
            int l_i_fehler = 0;
            byte io = 0;

            l_result = false;

            io = 1;
            if (cls_statics.p_eigenschaften.p_stop) { io = 0; }
            byte by1 = 1;
            for (; by1 == io; by1++)
            {
                // l_fehlernr counts the checks in order. Its value, added to the error text, shows which
                // check failed. The checked arithmetic throws on overflow and never wraps.
                l_fehlernr = checked(l_fehlernr + 1);
                // The first four checks guard everything below: a null import object, a null
                // p_fb_datenbank, a null line list or an empty list each stop the import.
                if (p_csv_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fehlernr = checked(l_fehlernr + 1);
                if (p_csv_import.p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_fehlernr = checked(l_fehlernr + 1);
                if (p_csv_import.p_liste_eingelesene_zeilen == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_anz1 = 0;
                // l_anz1 is reused. Its value at the end of this block is the count, or the count
                // minus one when the header is counted out below, and it later sets l_i_zeilen in
                // the quote pass.
                l_anz1 = p_csv_import.p_liste_eingelesene_zeilen.Count;

                l_fehlernr = checked(l_fehlernr + 1);
                if (l_anz1 == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_stringbuilder_text = null;
                // The display text copies every read line, separated by Environment.NewLine,
                // before any pass below changes the list.
                l_stringbuilder_text = new StringBuilder();

                l_gesamt = 0;
                l_gesamt = p_csv_import.p_liste_eingelesene_zeilen.Count;

                l_i_z = 0;
                while (l_i_z < l_gesamt)
                {
                    l_text_suchen = null;
                    l_text_suchen = p_csv_import.p_liste_eingelesene_zeilen[l_i_z];

                    l_stringbuilder_text.Append(l_text_suchen);
                    l_stringbuilder_text.Append(Environment.NewLine);

                    l_i_z = l_i_z + 1;
                }

                l_i_z = 0;
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // The loop appends a line break after every line, including the last, so the last
                // two characters are cut off here.
                l_stringbuilder_text.Remove(l_stringbuilder_text.Length - 2, 2);

                l_zeilen = null;
                l_zeilen = new List<string>();
                l_zeilen = p_csv_import.p_liste_eingelesene_zeilen;

                // The header-only case is checked only when p_struktur_uebernehmen is false. That
                // break does not set p_stop, so the later blocks still run and end with a table
                // that has columns but no rows.
                if (p_csv_import.p_struktur_uebernehmen == false)
                {
                    if (p_csv_import.p_erste_zeile_enthaelt_spalte_namen == true)
                    {
                        // The header line stays in the list here, so pr_f_kopfzeile_auswerten
                        // reads it as element 0. It is removed in the data block. If the file
                        // holds only the header, the break below leaves the block.
                        l_anz1 = 0;
                        l_anz1 = p_csv_import.p_liste_eingelesene_zeilen.Count - 1;

                        if (l_anz1 == 0)
                        {
                            break;
                        }
                    }
                }
            }

            by1 = 0;
            // Every block boundary checks p_stop again, so a stop in one block skips all later
            // ones.
            if (cls_statics.p_eigenschaften.p_stop) { io = 0; }
            byte by3 = 1;
            for (; by3 == io; by3++)
            {
                l_len = 0;
                // l_len is the separator length. The separator pass below uses it to step over a
                // separator when it cuts substrings.
                l_len = p_csv_import.p_trennzeichen.Length;

                l_text_untersuchung = string.Empty;
                // Element 0 is the header when p_erste_zeile_enthaelt_spalte_namen is set,
                // otherwise it is the first data line. In both cases its field count gives the
                // column count, and its parts serve as names only in the header case.
                l_text_untersuchung = pr_f_kopfzeile_auswerten();

                l_fehlernr = checked(l_fehlernr + 1);
                if (string.IsNullOrEmpty(l_text_untersuchung)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_text_teile = null;
                // Regex.Escape makes the separator match literally, so a separator such as a pipe
                // or a dot splits as plain text. Example: Name;Ort;PLZ with separator ; gives
                // three parts and l_anz_spalten 3.
                l_text_teile = System.Text.RegularExpressions.Regex.Split(l_text_untersuchung, System.Text.RegularExpressions.Regex.Escape(p_csv_import.p_trennzeichen));

                l_anz_spalten = 0;
                l_anz_spalten = l_text_teile.Length;

                if (p_csv_import.p_erste_zeile_enthaelt_spalte_namen == false)
                {
                    l_text_teile = null;
                    // Without a header, the split parts of the first data line are replaced by
                    // generated names, one per field.
                    l_text_teile = pr_f_neutrale_kopfzeile(l_anz_spalten);

                    l_fehlernr = checked(l_fehlernr + 1);
                    if (l_text_teile == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                l_tabelle = null;
                l_tabelle = new DataTable();

                if (p_csv_import.p_prim_key_spalte_id_erstellen)
                {
                    // The ID column is added first, so it is column 0 and matches the number that
                    // p_f_prim_key_zaehler puts at the start of each line. It is not counted in
                    // l_anz_spalten, which still describes only the fields of the input.
                    l_tabelle.Columns.Add("ID");
                }

                // A header name equal to ID then gets a numeric suffix from
                // pr_f_tabellen_spalten_anlegen, for example ID1.
                l_tabelle = pr_f_tabellen_spalten_anlegen(l_tabelle, l_text_teile, l_anz_spalten);

                l_fehlernr = checked(l_fehlernr + 1);
                if (l_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }

            by3 = 0;
            if (cls_statics.p_eigenschaften.p_stop) { io = 0; }
            // When p_daten_uebernehmen is false, io stays 0 through the row-filling block too. It
            // is reset only before the last block, so the caller still gets the display text, a
            // table with columns but no rows, and p_anz_importiert 0.
            if (p_csv_import.p_daten_uebernehmen == false) io = 0;
            byte by5 = 1;
            for (; by5 == io; by5++)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                l_fehlernr = checked(l_fehlernr + 1);
                if (l_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_zeilen_in = null;
                l_zeilen_in = new List<string>();

                l_importiert_anz = 0;
                l_i_fehler = 0;

                // The header is removed here in every case when the flag is set. The first block
                // leaves it in the list, so only the header line is removed.
                if (p_csv_import.p_erste_zeile_enthaelt_spalte_namen)
                {
                    p_csv_import.p_liste_eingelesene_zeilen.RemoveAt(0);
                }

                // In the quote pass, the four markers find a tripled quote right after or right
                // before a separator, which is a quoted field that starts or ends with an escaped
                // quote. Example with separator ;: the text ;"""x becomes ; and one quote, then
                // the quote placeholder, then x. The field's own opening quote stays and the
                // escaped quote is masked.
                if (p_csv_import.p_text_in_anfuehrungszeichen)
                {
                    l_anfuehrungszeichen = string.Empty;
                    l_anfuehrungszeichen = l_anfuehrungszeichen + p_csv_import.p_trennzeichen + "\"\"\"";

                    l_text2 = string.Empty;
                    l_text2 = l_text2 + p_csv_import.p_trennzeichen + "\"" + pc_txt.csv_anfuehrungszeichen;

                    l_anfuehrungszeichen_ende = string.Empty;
                    l_anfuehrungszeichen_ende = l_anfuehrungszeichen_ende + "\"\"\"" + p_csv_import.p_trennzeichen;

                    l_text2_ende = string.Empty;
                    l_text2_ende = l_text2_ende + pc_txt.csv_anfuehrungszeichen + "\"" + p_csv_import.p_trennzeichen;

                    l_i_zeilen = 0;
                    // l_i_zeilen is taken from l_anz1 as the first block left it, before l_anz1 is
                    // set to the count after the header removal. The join loop below compares l_i
                    // against it.
                    l_i_zeilen = l_anz1 - 1;

                    l_anz1 = 0;
                    // From here on, l_anz1 is the number of lines left after the header removal.
                    l_anz1 = p_csv_import.p_liste_eingelesene_zeilen.Count;

                    l_i = 0;
                    while (l_i < l_anz1)
                    {
                        l_text_untersuchung = string.Empty;
                        l_text_untersuchung = p_csv_import.p_liste_eingelesene_zeilen[l_i];

                        // Empty lines are dropped from the new list, not copied.
                        if (string.IsNullOrEmpty(l_text_untersuchung))
                        {
                            l_i = l_i + 1;
                            continue;
                        }

                        l_gefunden_element = false;
                        l_gefunden_element = l_text_untersuchung.Contains("\"");

                        // A line without any quote needs no change and is copied as it is.
                        if (l_gefunden_element == false)
                        {
                            l_zeilen_in.Add(l_text_untersuchung);

                            l_i = l_i + 1;
                            continue;
                        }

                        l_text_untersuchung = l_text_untersuchung.Replace(l_anfuehrungszeichen, l_text2);
                        l_text_untersuchung = l_text_untersuchung.Replace(l_anfuehrungszeichen_ende, l_text2_ende);

                        l_anfang = string.Empty;
                        // A line shorter than three characters is taken whole.
                        l_anfang = l_text_untersuchung.Length < 3 ? l_text_untersuchung : l_text_untersuchung.Substring(0, 3);

                        // A line that starts with three quotes is a first field beginning with an
                        // escaped quote. It keeps one opening quote, and the escaped quote becomes
                        // the placeholder.
                        if (l_anfang == "\"\"\"")
                        {
                            l_text_untersuchung = "\"" + pc_txt.csv_anfuehrungszeichen + l_text_untersuchung.Substring(3);
                        }

                        // Removes a pair of quotes that makes up a whole field, with the line
                        // start or a separator before it and a separator or the line end after it.
                        // Example with ;: a;"";b becomes a;;b. Only after that are the remaining
                        // doubled quotes turned into the quote placeholder, so an empty field is
                        // not taken for an escaped quote.
                        l_text_untersuchung = System.Text.RegularExpressions.Regex.Replace(l_text_untersuchung, "(?<=^|" + System.Text.RegularExpressions.Regex.Escape(p_csv_import.p_trennzeichen) + ")\"\"(?=" + System.Text.RegularExpressions.Regex.Escape(p_csv_import.p_trennzeichen) + "|$)", string.Empty);
                        l_text_untersuchung = l_text_untersuchung.Replace("\"\"", pc_txt.csv_anfuehrungszeichen);

                        l_gefunden_element = false;
                        l_gefunden_element = l_text_untersuchung.Contains("\"");

                        if (l_gefunden_element == false)
                        {
                            l_zeilen_in.Add(l_text_untersuchung);

                            l_i = l_i + 1;
                            continue;
                        }

                        l_zakanzahl_gleich = true;
                        // pr_f_zeichenpaar_vollstaendig returns true when the line holds an odd
                        // number of quote characters, so a quoted field is still open at the line
                        // end. False means every quote is paired and the line is complete.
                        l_zakanzahl_gleich = pr_f_zeichenpaar_vollstaendig(l_text_untersuchung);

                        if (l_zakanzahl_gleich == false)
                        {
                            l_zeilen_in.Add(l_text_untersuchung);

                            l_i = l_i + 1;
                            continue;
                        }

                        l_weitermachen = true;
                        l_zeichenfolge = string.Empty;
                        while (l_weitermachen == true)
                        {
                            if (l_i < l_anz1)
                            {
                                l_zeichenfolge = l_zeichenfolge + p_csv_import.p_liste_eingelesene_zeilen[l_i];

                                // This exit adds nothing to the new list.
                                if (string.IsNullOrEmpty(l_zeichenfolge) && l_i == l_i_zeilen)
                                {
                                    break;
                                }

                                if (string.IsNullOrEmpty(l_zeichenfolge))
                                {
                                }
                                else
                                {
                                    // The marker replacements are repeated on the whole joined
                                    // text, because the newly appended line has not had them yet.
                                    l_zeichenfolge = l_zeichenfolge.Replace(l_anfuehrungszeichen, l_text2);
                                    l_zeichenfolge = l_zeichenfolge.Replace(l_anfuehrungszeichen_ende, l_text2_ende);

                                    l_anfang = string.Empty;
                                    l_anfang = l_zeichenfolge.Length < 3 ? l_zeichenfolge : l_zeichenfolge.Substring(0, 3);

                                    if (l_anfang == "\"\"\"")
                                    {
                                        l_zeichenfolge = "\"" + pc_txt.csv_anfuehrungszeichen + l_zeichenfolge.Substring(3);
                                    }

                                    l_zeichenfolge = System.Text.RegularExpressions.Regex.Replace(l_zeichenfolge, "(?<=^|" + System.Text.RegularExpressions.Regex.Escape(p_csv_import.p_trennzeichen) + ")\"\"(?=" + System.Text.RegularExpressions.Regex.Escape(p_csv_import.p_trennzeichen) + "|$)", string.Empty);
                                    l_zeichenfolge = l_zeichenfolge.Replace("\"\"", pc_txt.csv_anfuehrungszeichen);

                                    l_i_sp = 0;
                                    // The last separator, the last quote and the final character
                                    // decide whether the quote count is checked. If the text ends
                                    // with a quote or a separator, it is checked, and twice when
                                    // the last quote follows the last separator. Otherwise it is
                                    // checked only if the last quote lies before the last
                                    // separator. A text whose last quote opens the current field
                                    // keeps collecting lines.
                                    l_i_sp = l_zeichenfolge.LastIndexOf(p_csv_import.p_trennzeichen);

                                    l_i_z = 0;
                                    l_i_z = l_zeichenfolge.LastIndexOf("\"");

                                    l_end = string.Empty;
                                    l_end = l_zeichenfolge.Substring(l_zeichenfolge.Length - 1);

                                    if (l_end == "\"" || l_end == p_csv_import.p_trennzeichen)
                                    {
                                        if (l_i_z > l_i_sp)
                                        {
                                            l_zakanzahl_gleich = true;
                                            l_zakanzahl_gleich = pr_f_zeichenpaar_vollstaendig(l_zeichenfolge);

                                            if (l_zakanzahl_gleich == false)
                                            {
                                                l_zeilen_in.Add(l_zeichenfolge);

                                                break; //Beendet While l_weitermachen
                                            }
                                        }

                                        l_zakanzahl_gleich = true;
                                        l_zakanzahl_gleich = pr_f_zeichenpaar_vollstaendig(l_zeichenfolge);

                                        if (l_zakanzahl_gleich == false)
                                        {
                                            l_zeilen_in.Add(l_zeichenfolge);

                                            break; //Beendet While l_weitermachen
                                        }
                                    }
                                    else
                                    {
                                        if (l_i_z < l_i_sp)
                                        {
                                            l_zakanzahl_gleich = true;
                                            l_zakanzahl_gleich = pr_f_zeichenpaar_vollstaendig(l_zeichenfolge);

                                            if (l_zakanzahl_gleich == false)
                                            {
                                                l_zeilen_in.Add(l_zeichenfolge);

                                                break; //Beendet While l_weitermachen
                                            }
                                        }
                                    }
                                    // The text is still open, so the loop moves to the next line
                                    // and puts the line-break placeholder where the line break
                                    // was. The row loop later turns the placeholder back into a
                                    // real line break.
                                    l_i = l_i + 1;
                                    l_weitermachen = true;
                                    l_zeichenfolge = l_zeichenfolge + pc_txt.csv_zeilenumbruch;
                                }
                            }
                            else
                            {
                                // If the file ends while a quote is still open, the text built so
                                // far is added without the last line-break marker.
                                l_zeilen_in.Add(l_zeichenfolge.Substring(0, l_zeichenfolge.Length - pc_txt.csv_zeilenumbruch.Length));
                                break;
                            }
                        }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }

                        // After the join loop, l_i points at the last line it used, so this step
                        // moves past it. Lines consumed by a join are not read again.
                        l_i = l_i + 1;
                    }
                    l_i = 0;
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    p_csv_import.p_liste_eingelesene_zeilen = null;
                    // The new list replaces the read lines, so the next passes work on joined
                    // lines without empty ones.
                    p_csv_import.p_liste_eingelesene_zeilen = l_zeilen_in;

                    // A fresh list is needed because the old one is now the import's line list,
                    // which the next pass reads.
                    l_zeilen_in = new List<string>();
                }

                // In the separator pass, l_text1 is a separator followed by a quote, which opens a
                // quoted field, and l_text2 is a quote followed by a separator, which closes one.
                // Separators inside such fields are replaced by the separator placeholder so that
                // the later split does not cut the field, and the enclosing quotes are dropped.
                if (p_csv_import.p_text_enthaelt_trennzeichen)
                {
                    l_anz1 = 0;
                    l_anz1 = p_csv_import.p_liste_eingelesene_zeilen.Count;

                    l_i_zeilen = 0;
                    l_i_zeilen = l_anz1 - 1;

                    l_text1 = string.Empty;
                    l_text1 = l_text1 + p_csv_import.p_trennzeichen;
                    l_text1 = l_text1 + "\"";

                    l_len_text1 = 0;
                    l_len_text1 = l_text1.Length;

                    l_text2 = string.Empty;
                    l_text2 = l_text2 + "\"";
                    l_text2 = l_text2 + p_csv_import.p_trennzeichen;

                    l_len_text2 = 0;
                    l_len_text2 = l_text2.Length;

                    l_i = 0;
                    while (l_i < l_anz1)
                    {
                        l_text_untersuchung = string.Empty;
                        l_text_untersuchung = p_csv_import.p_liste_eingelesene_zeilen[l_i];

                        if (string.IsNullOrEmpty(l_text_untersuchung))
                        {
                            l_i = l_i + 1;
                            continue;
                        }

                        l_gefunden_element = false;
                        l_gefunden_element = l_text_untersuchung.Contains("\"");

                        if (l_gefunden_element == false)
                        {
                            l_zeilen_in.Add(l_text_untersuchung);
                            l_i = l_i + 1;
                            continue;
                        }

                        l_anfang = string.Empty;
                        // A line holding a quote is known to be non-empty here, so taking its
                        // first character cannot fail.
                        l_anfang = l_text_untersuchung.Substring(0, 1);

                        // For a line that starts with a quoted field, the content between the
                        // opening quote and the first quote-plus-separator is taken with its
                        // separators masked. The rest is kept from that separator on. Example with
                        // ;: "a;b";c gives a, the separator placeholder and b, followed by ;c.
                        if (l_anfang == "\"")
                        {
                            if (l_anz_spalten > 1)
                            {
                                l_i_sp = 0;
                                l_i_sp = l_text_untersuchung.IndexOf(l_text2, 1);
                                if (l_i_sp != -1)
                                {
                                    l_teil_mitte = string.Empty;
                                    l_teil_mitte = l_text_untersuchung.Substring(1, l_i_sp - l_len);

                                    l_teil_rest = string.Empty;
                                    l_teil_rest = l_text_untersuchung.Substring(l_i_sp + l_len_text2 - l_len);

                                    l_teil_mitte = l_teil_mitte.Replace(p_csv_import.p_trennzeichen, pc_txt.csv_trennzeichen);
                                    l_text_untersuchung = l_teil_mitte + l_teil_rest;

                                    l_gefunden_element = false;
                                    l_gefunden_element = l_text_untersuchung.Contains("\"");

                                    // If no quote is left, the line is done. Otherwise the checks
                                    // for a quoted last field and for quoted middle fields
                                    // continue on the changed text.
                                    if (l_gefunden_element == false)
                                    {
                                        l_zeilen_in.Add(l_text_untersuchung);

                                        l_i = l_i + 1;
                                        continue;
                                    }
                                }
                            }
                        }

                        l_anfang = string.Empty;
                        // For a line ending in a quoted field, the text up to and including the
                        // separator before the last separator-plus-quote is kept. The content
                        // after that quote, without the final quote, is masked. Example with ;:
                        // c;"d;e" gives c; followed by d, the separator placeholder and e.
                        l_anfang = l_text_untersuchung.Substring(l_text_untersuchung.Length - 1, 1);

                        if (l_anfang == "\"")
                        {
                            if (l_anz_spalten > 1)
                            {
                                l_text_suchen = string.Empty;
                                l_text_suchen = l_text_untersuchung.Substring(0, l_text_untersuchung.Length - 1);

                                l_i_sp = 0;
                                l_i_sp = l_text_suchen.LastIndexOf(l_text1);

                                if (l_i_sp != -1)
                                {
                                    l_teil_mitte = string.Empty;
                                    l_teil_mitte = l_text_untersuchung.Substring(0, l_i_sp + l_len);

                                    l_teil_rest = string.Empty;
                                    l_teil_rest = l_text_suchen.Substring(l_i_sp + l_len + 1);

                                    l_teil_rest = l_teil_rest.Replace(p_csv_import.p_trennzeichen, pc_txt.csv_trennzeichen);

                                    l_text_untersuchung = l_teil_mitte + l_teil_rest;

                                    l_gefunden_element = false;
                                    l_gefunden_element = l_text_untersuchung.Contains("\"");

                                    if (l_gefunden_element == false)
                                    {
                                        l_zeilen_in.Add(l_text_untersuchung);

                                        l_i = l_i + 1;
                                        continue;
                                    }
                                }
                            }
                        }

                        // For middle fields, each round finds the next separator-plus-quote from
                        // l_zaehler and keeps the text up to that separator. It masks the
                        // separators in the content up to the next quote-plus-separator and keeps
                        // the rest from that separator on. Example with ;: a;"b;c";d gives a;b,
                        // the separator placeholder, then c;d. The loop ends when a marker is not
                        // found or the rest holds no quote.
                        l_zaehler = 0;
                        while (l_gefunden_element)
                        {
                            l_gefunden = 0;
                            l_gefunden = l_text_untersuchung.IndexOf(l_text1, l_zaehler);

                            if (l_gefunden == -1)
                            {
                                break;
                            }

                            l_text = string.Empty;
                            l_text = l_text_untersuchung.Substring(0, l_gefunden + l_len);

                            l_teil_mitte = string.Empty;
                            l_teil_mitte = l_text_untersuchung.Substring(l_gefunden + l_len_text1);

                            l_i_sp = 0;
                            l_i_sp = l_teil_mitte.IndexOf(l_text2);

                            if (l_i_sp == -1)
                            {
                                break;
                            }

                            l_teil_rest = string.Empty;
                            l_teil_rest = l_teil_mitte.Substring(l_i_sp + l_len_text2 - l_len);

                            l_teil_mitte = l_teil_mitte.Substring(0, l_i_sp);
                            l_teil_mitte = l_teil_mitte.Replace(p_csv_import.p_trennzeichen, pc_txt.csv_trennzeichen);

                            l_text_untersuchung = l_text + l_teil_mitte + l_teil_rest;

                            l_zaehler = l_i_sp + 1;

                            l_gefunden_element = false;
                            l_gefunden_element = l_teil_rest.Contains("\"");
                        }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }

                        if (string.IsNullOrEmpty(l_text_untersuchung))
                        {
                            l_i = l_i + 1;
                            continue;
                        }

                        l_zeilen_in.Add(l_text_untersuchung);

                        l_i = l_i + 1;
                    }
                    l_i = 0;
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    p_csv_import.p_liste_eingelesene_zeilen = null;
                    p_csv_import.p_liste_eingelesene_zeilen = l_zeilen_in;

                    l_zeilen_in = new List<string>();
                }

                if (p_csv_import.p_text_mit_zeilenumbruch)
                {
                    // This pass rejoins lines until each has as many fields as the header; see
                    // pr_f_liste_vollstaendige_zeilen. When the separator pass ran before it,
                    // separators inside quoted fields are already masked and do not raise the
                    // count.
                    p_csv_import.p_liste_eingelesene_zeilen = pr_f_liste_vollstaendige_zeilen(l_anz_spalten);

                    l_fehlernr = checked(l_fehlernr + 1);
                    if (p_csv_import.p_liste_eingelesene_zeilen == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_zeilen_in = new List<string>();
                }

                if (p_csv_import.p_prim_key_spalte_id_erstellen)
                {
                    // Prefixes every line with a running number and the separator, which fills the
                    // ID column that was added first in the table.
                    p_csv_import.p_liste_eingelesene_zeilen = p_f_prim_key_zaehler(l_tabelle);

                    l_fehlernr = checked(l_fehlernr + 1);
                    if (p_csv_import.p_liste_eingelesene_zeilen == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    l_zeilen_in = new List<string>();
                }
            }
            by5 = 0;
            if (cls_statics.p_eigenschaften.p_stop) { io = 0; }
            byte by6 = 1;
            for (; by6 == io; by6++)
            {
                l_anz_spalten = 0;
                // The column count now includes the ID column when it was added, which matches the
                // lines that p_f_prim_key_zaehler prefixed.
                l_anz_spalten = l_tabelle.Columns.Count;

                l_gesamt = 0;
                l_gesamt = p_csv_import.p_liste_eingelesene_zeilen.Count;

                l_i = 0;
                while (l_i < l_gesamt)
                {
                    l_text_suchen = null;
                    l_text_suchen = p_csv_import.p_liste_eingelesene_zeilen[l_i];

                    l_zeile = null;
                    // A row is created for every line but added to the table only when its values
                    // are taken.
                    l_zeile = l_tabelle.NewRow();

                    l_text_teile = null;
                    l_text_teile = System.Text.RegularExpressions.Regex.Split(l_text_suchen, System.Text.RegularExpressions.Regex.Escape(p_csv_import.p_trennzeichen));

                    l_anz1 = 0;
                    l_anz1 = l_text_teile.Length;

                    // A line whose field count differs from the table's column count is not
                    // imported and counts as an error. No message is shown for it.
                    if (l_anz1 != l_anz_spalten)
                    {
                        l_i_fehler = l_i_fehler + 1;

                        l_i = l_i + 1;
                        continue;
                    }

                    if (p_csv_import.p_text_enthaelt_trennzeichen)
                    {
                        l_i_sp = 0;
                        while (l_i_sp < l_anz1)
                        {
                            // Masked separators become real separators again, now that the split
                            // is done.
                            l_text_teile[l_i_sp] = l_text_teile[l_i_sp].Replace(pc_txt.csv_trennzeichen, p_csv_import.p_trennzeichen);

                            l_i_sp = l_i_sp + 1;
                        }
                        l_i_sp = 0;
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }

                    if (p_csv_import.p_text_in_anfuehrungszeichen == true || p_csv_import.p_text_mit_zeilenumbruch == true)
                    {
                        l_i_sp = 0;
                        while (l_i_sp < l_anz1)
                        {
                            // The line-break placeholder becomes a carriage return and line feed,
                            // and the quote placeholder becomes a single quote character.
                            l_text_teile[l_i_sp] = l_text_teile[l_i_sp].Replace(pc_txt.csv_zeilenumbruch, "\r\n");

                            l_text_teile[l_i_sp] = l_text_teile[l_i_sp].Replace(pc_txt.csv_anfuehrungszeichen, "\"");

                            l_i_sp = l_i_sp + 1;
                        }
                        l_i_sp = 0;
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }

                    try
                    {
                        l_i_durchlauf = l_i_durchlauf + 1;

                        l_zeile_uebernommen = false;

                        // If assigning the values throws, the error goes to cls_try.p_f_err with
                        // the running attempt number. The line then counts as an error instead of
                        // ending the import.
                        l_zeile.ItemArray = l_text_teile;

                        l_zeile_uebernommen = true;
                    }
                    catch (Exception exception)
                    {
                        cls_try.p_f_err(exception, true, true, false, this + " - " + l_i_durchlauf);
                    }
                    if (l_zeile_uebernommen == false)
                    {
                        l_i = l_i + 1;

                        l_i_fehler = l_i_fehler + 1;

                        continue;
                    }

                    l_tabelle.Rows.Add(l_zeile);

                    l_i = l_i + 1;

                    l_importiert_anz = l_importiert_anz + 1;
                }
                l_i = 0;
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            by6 = 0;
            // io is set back to 1 here, unlike at the earlier block boundaries, so only p_stop can
            // skip the last block.
            io = 1;
            if (cls_statics.p_eigenschaften.p_stop) { io = 0; }

            byte by7 = 1;
            for (; by7 == io; by7++)
            {
                // The display text is the raw input joined in the first block, not the rewritten
                // lines.
                p_csv_import.p_frm_import_tb_text = l_stringbuilder_text.ToString();

                // The table is converted by cls_konvertierung before l_tabelle is disposed below.
                p_csv_import.p_frm_import_dgv_tabelle = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_tabelle);

                // A negative count signals errors. With 10 lines of which 2 are rejected,
                // p_anz_importiert becomes -2, and the 8 imported rows do not show in it.
                if (l_i_fehler > 0)
                {
                    p_csv_import.p_anz_importiert = l_i_fehler * -1;
                }
                else
                {
                    p_csv_import.p_anz_importiert = l_importiert_anz;
                }

                l_result = true;
            }
            by7 = 0;
            // This runs on every path, also when a block stopped early.
            l_tabelle = cls_dispose.p_f_dispose_datatable(l_tabelle); l_tabelle = null;
            l_stringbuilder_text = null;
            l_zeilen = null;
            l_zeilen_in = null;
            l_text_teile = null;

            return l_result;
        }

        /// <summary>
        /// Funktion aus cls_csv_import, Prüft ob alle Zeichenpaare - falls vorhanden - geschlossen sind.
        /// </summary>      
        ///<param name="l_zeile">r   md Berechnungsgrundlage.</param>
        private bool pr_f_zeichenpaar_vollstaendig(string l_zeile)
        {
            // Counts quote characters by searching from one past each hit and flipping the flag on
            // every search, including the final one that finds nothing. For n quotes the flag
            // flips n + 1 times from true, so the result is true for an odd n. "a" with 2 quotes
            // gives false, "a with 1 quote gives true, and a text without quotes gives false.
            cls_startwerte.p_v_default();

            int gefunden = 0;
            bool zakanzahl_gleich = false;

            gefunden = -1;

            zakanzahl_gleich = true;

            do
            {
                // Starting from -1, the first search begins at index 0. A quote at the last
                // position leads to a search from the length, which finds nothing and ends the
                // loop.
                gefunden = gefunden + 1;
                gefunden = l_zeile.IndexOf("\"", gefunden);

                zakanzahl_gleich = !zakanzahl_gleich;
            }
            while (gefunden != -1);

            return zakanzahl_gleich;
        }

        /// <summary>
        /// Funktion aus cls_csv_import, Wertet die Kopfzeile aus und entfernt die Anführungszeichen um die Spaltennamen.
        /// </summary>      
        private string pr_f_kopfzeile_auswerten()
        {
            // Cleans the first list line so its fields can be counted. Quotes next to separators
            // and at both ends are removed. A line that starts or ends with a separator, meaning
            // an empty first or last field, stops the import after a warning. The method returns
            // the empty string when a check stops it, which the caller treats as an error.
            cls_startwerte.p_v_default();

            string l_zeichenfolge = null;
            string l_text_untersuchung = null;
            string anfang = null;
            string ende = null;
            int anz = 0;
            string l_result = null;
            int l_fehlernr = 0;

            l_result = string.Empty;

            byte io = 1;
            byte by1 = 1;
            for (; by1 == io; by1++)
            {
                l_fehlernr = checked(l_fehlernr + 1);
                if (p_csv_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_text_untersuchung = string.Empty;
                // Element 0 is read without a count check. The main method has already made sure
                // that the list is not empty before it calls this method.
                l_text_untersuchung = p_csv_import.p_liste_eingelesene_zeilen[0];

                l_fehlernr = checked(l_fehlernr + 1);
                if (string.IsNullOrEmpty(l_text_untersuchung)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_zeichenfolge = string.Empty;
                l_zeichenfolge = l_zeichenfolge + "\"";
                l_zeichenfolge = l_zeichenfolge + p_csv_import.p_trennzeichen;
                l_zeichenfolge = l_zeichenfolge + "\"";

                // Three replacements run in this order: quote-separator-quote, then
                // separator-quote, then quote-separator, each becoming a plain separator. Example
                // with ;: "Name";"Ort" becomes "Name;Ort" after the first replacement.
                l_text_untersuchung = l_text_untersuchung.Replace(l_zeichenfolge, p_csv_import.p_trennzeichen);

                l_zeichenfolge = string.Empty;
                l_zeichenfolge = l_zeichenfolge + p_csv_import.p_trennzeichen;
                l_zeichenfolge = l_zeichenfolge + "\"";

                l_text_untersuchung = l_text_untersuchung.Replace(l_zeichenfolge, p_csv_import.p_trennzeichen);

                l_zeichenfolge = string.Empty;
                l_zeichenfolge = l_zeichenfolge + "\"";
                l_zeichenfolge = l_zeichenfolge + p_csv_import.p_trennzeichen;

                l_text_untersuchung = l_text_untersuchung.Replace(l_zeichenfolge, p_csv_import.p_trennzeichen);

                anfang = string.Empty;
                anfang = l_text_untersuchung.Substring(0, 1);

                // Drops the opening quote of the first name. A final quote is handled by the
                // cls_texte.p_f_substring_li call below.
                if (anfang == "\"")
                {
                    l_text_untersuchung = l_text_untersuchung.Substring(1);
                }

                ende = string.Empty;
                ende = l_text_untersuchung.Substring(l_text_untersuchung.Length - 1, 1);

                if (ende == "\"")
                {
                    l_text_untersuchung = cls_texte.p_f_substring_li(l_text_untersuchung, 0, -1);
                }

                anz = 0;
                anz = l_text_untersuchung.Length;

                l_fehlernr = checked(l_fehlernr + 1);
                // A text that is empty after the quotes are stripped stops the import.
                if (anz < 1) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                anfang = string.Empty;
                anfang = l_text_untersuchung.Substring(0, 1);

                // A separator at the start means the first field has no name. The user sees a
                // warning box, and then the check below sets p_stop.
                if (anfang == p_csv_import.p_trennzeichen)
                {
                    l_zeichenfolge = string.Empty;
                    l_zeichenfolge = l_zeichenfolge + "Die Kopfzeile enthält vermutlich Spalten ohne Überschrift.";
                    l_zeichenfolge = l_zeichenfolge + Environment.NewLine;
                    l_zeichenfolge = l_zeichenfolge + "Das Auswerten wird abgebrochen.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_zeichenfolge, true, null);
                }

                l_fehlernr = checked(l_fehlernr + 1);
                if (anfang == p_csv_import.p_trennzeichen) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                ende = string.Empty;
                ende = l_text_untersuchung.Substring(l_text_untersuchung.Length - 1, 1);

                // The same rule and message apply to a separator at the end, which means the last
                // field has no name.
                if (ende == p_csv_import.p_trennzeichen)
                {
                    l_zeichenfolge = string.Empty;
                    l_zeichenfolge = l_zeichenfolge + "Die Kopfzeile enthält vermutlich Spalten ohne Überschrift.";
                    l_zeichenfolge = l_zeichenfolge + Environment.NewLine;
                    l_zeichenfolge = l_zeichenfolge + "Das Auswerten wird abgebrochen.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_zeichenfolge, true, null);
                }

                l_fehlernr = checked(l_fehlernr + 1);
                if (ende == p_csv_import.p_trennzeichen) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_result = l_text_untersuchung;
            }
            by1 = 0;
            return l_result;
        }

        /// <summary>
        /// Funktion aus cls_csv_import, Erstellt neutrale Kopfzeile falls nicht vorhanden
        /// </summary>
        ///<param name="l_anz_spalten">d   md, Anzahl Spalten</param>
        private string[] pr_f_neutrale_kopfzeile(int l_anz_spalten)
        {
            // Builds one generated name per column from the pattern SP{0:0000} and the 1-based
            // column number, so column 0 gets number 1. Array.Resize on a null reference creates a
            // new array of that length, so 0 columns give an empty array. The method returns null
            // when p_stop is set during the loop.
            cls_startwerte.p_v_default();

            string[] l_result = null;
            string ergebnisl_text_untersuchung1 = null;
            string[] l_zwischen_liste = null;

            l_zwischen_liste = null;
            l_result = null;

            Array.Resize(ref l_result, l_anz_spalten);

            int i = 0;
            while (i < l_anz_spalten)
            {
                ergebnisl_text_untersuchung1 = string.Empty;
                ergebnisl_text_untersuchung1 = cls_texte.p_f_format("SP{0:0000}", i + 1);

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_result[i] = ergebnisl_text_untersuchung1;

                i = i + 1;
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop) return null;

            l_zwischen_liste = l_result;
            l_result = null;

            return l_zwischen_liste;
        }

        /// <summary>
        /// Funktion aus cls_csv_import, Tabelle und Spalten anlegen
        /// </summary>
        /// <param name="l_tabelle">r   md, Datenbanktabelle welche eine bestimmte Anzahl von Spalten benötigt</param>
        /// <param name="l_text_teile">r   md, Spaltennamen aus der Kopfzeile</param>
        /// <param name="l_anz_spalten">r   md, Anzahl Spalten in Tabelle</param>
        private DataTable pr_f_tabellen_spalten_anlegen(DataTable l_tabelle, string[] l_text_teile, int l_anz_spalten)
        {
            // Adds one column per name, in order, to the table it is given, which is changed in
            // place and also returned. A name already present gets the smallest numeric suffix not
            // yet used, so the names A, A, A give the columns A, A1, A2. Only the first
            // l_anz_spalten names are read, so the array must hold at least that many. The method
            // returns null when p_stop is set.
            cls_startwerte.p_v_default();

            string l_spaltenname = null;
            string l_spaltenname_neu = null;
            bool l_kopf_linksnamig = false;
            bool l_kopf_namig = false;
            int l_zaehler = 0;
            DataTable l_result = null;

            int i = 0;
            while (i < l_anz_spalten)
            {
                l_spaltenname = string.Empty;
                l_spaltenname = l_text_teile[i];

                l_kopf_linksnamig = false;
                l_kopf_linksnamig = l_tabelle.Columns.Contains(l_spaltenname);

                if (l_kopf_linksnamig == false)
                {
                    l_tabelle.Columns.Add(l_spaltenname);
                }
                else
                {
                    l_zaehler = 0;
                    l_kopf_namig = true;

                    while (l_kopf_namig)
                    {
                        l_zaehler = l_zaehler + 1;

                        l_spaltenname_neu = string.Empty;
                        l_spaltenname_neu = l_spaltenname + l_zaehler;

                        l_kopf_namig = false;
                        l_kopf_namig = l_tabelle.Columns.Contains(l_spaltenname_neu);

                        if (l_kopf_namig)
                        {
                        }
                        else
                        {
                            l_tabelle.Columns.Add(l_spaltenname_neu);
                            break;
                        }
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }

                i = i + 1;
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop) return null;

            l_result = l_tabelle;

            return l_result;
        }

        /// <summary>
        /// Funktion aus cls_csv_import, Zeilen von mehreren Zeilenschaltungen wieder vollständig machen
        /// </summary>
        /// <param name="l_anz_spalten">r   md, Anzahl Spalten in Tabelle</param>
        private List<string> pr_f_liste_vollstaendige_zeilen(int l_anz_spalten)
        {
            // Rebuilds the line list so that each entry has l_anz_spalten fields. A line with too
            // few fields is joined with the following lines, with the line-break placeholder
            // between them, until the split count equals the expected count. Example with ; and 3
            // columns: 1;a and b;2 become 1;a, the placeholder and b;2, which splits into 3 parts.
            // Empty lines are dropped. The method returns a new list, or null on a stop.
            cls_startwerte.p_v_default();

            List<string> l_result = null;
            string l_textzeile = null;
            string[] l_text_teile = null;
            string l_text_untersuchung1 = null;
            int gesamt = 0;
            int lz_ende = 0;
            int anz_spalten = 0;
            bool l_weiter = false;
            List<string> l_zwischen_liste = null;
            int l_fehlernr = 0;

            l_zwischen_liste = null;

            l_fehlernr = checked(l_fehlernr + 1);
            if (p_csv_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
            if (cls_statics.p_eigenschaften.p_stop) return null;

            l_result = null;
            l_result = new List<string>();

            gesamt = 0;
            gesamt = p_csv_import.p_liste_eingelesene_zeilen.Count;

            lz_ende = 0;
            lz_ende = gesamt - 1;

            int i = 0;
            while (i < gesamt)
            {
                l_textzeile = string.Empty;
                l_textzeile = p_csv_import.p_liste_eingelesene_zeilen[i];

                // Empty lines are skipped and not carried into the new list.
                if (string.IsNullOrEmpty(l_textzeile))
                {
                    i = i + 1;
                    continue;
                }

                l_weiter = true;
                l_text_untersuchung1 = string.Empty;
                while (l_weiter)
                {
                    if (i < gesamt)
                    {
                        l_text_untersuchung1 = l_text_untersuchung1 + p_csv_import.p_liste_eingelesene_zeilen[i];

                        if (string.IsNullOrEmpty(l_text_untersuchung1) && i == lz_ende)
                        {
                            break;
                        }

                        if (string.IsNullOrEmpty(l_text_untersuchung1))
                        {
                        }
                        else
                        {
                            l_text_teile = null;
                            l_text_teile = System.Text.RegularExpressions.Regex.Split(l_text_untersuchung1, System.Text.RegularExpressions.Regex.Escape(p_csv_import.p_trennzeichen));

                            anz_spalten = 0;
                            anz_spalten = l_text_teile.Length;

                            // An exact count ends the entry. A count above the expected one also
                            // ends it and keeps the entry as it is, and the row loop later rejects
                            // that entry for its field count.
                            if (anz_spalten == l_anz_spalten)
                            {
                                l_weiter = false;
                                break;
                            }
                            else if (anz_spalten > l_anz_spalten)
                            {
                                break;
                            }

                            i = i + 1;
                            l_weiter = true;
                            l_text_untersuchung1 = l_text_untersuchung1 + pc_txt.csv_zeilenumbruch;
                        }
                    }
                    else
                    {
                        // At the end of the list, the collected text is added as it stands, with
                        // the line-break placeholder after its last line.
                        break;
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_result.Add(l_text_untersuchung1);

                // i points at the last line the entry used, so the next entry starts after it.
                i = i + 1;
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop) return null;
            l_zwischen_liste = l_result;
            l_result = null;
            l_text_teile = null;
            return l_zwischen_liste;
        }

        /// <summary>
        /// Funktion aus cls_csv_import, Prim Key Spalte erstellen (Id), bei leerer Tabelle beginnt der Zähler mit 1, bei bereits vorliegenden Zeilen wird die letzte Nummer + 1 übernommen.
        /// </summary>
        /// <param name="l_tabelle">d   md, Datenbanktabelle ohne Prim_Key</param>
        private List<string> p_f_prim_key_zaehler(DataTable l_tabelle)
        {
            // Puts a running number and the separator in front of each line. The counter starts
            // after the table's current row count, so a table without rows gives 1, 2, 3 for three
            // lines, and with 5 rows already present the first line gets 6. The method returns a
            // new list, or null when p_csv_import or the table is null or p_stop is set.
            cls_startwerte.p_v_default();

            List<string> l_result = null;
            string l_textzeile = null;
            int anz = 0;
            int max = 0;
            List<string> l_zwischen_liste = null;
            int l_fehlernr = 0;

            l_zwischen_liste = null;

            l_fehlernr = checked(l_fehlernr + 1);
            if (p_csv_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
            if (cls_statics.p_eigenschaften.p_stop) return null;

            l_fehlernr = checked(l_fehlernr + 1);
            if (l_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_fehlernr);
            if (cls_statics.p_eigenschaften.p_stop) return null;

            l_result = null;
            l_result = new List<string>();

            max = 0;
            max = l_tabelle.Rows.Count;

            anz = 0;
            anz = p_csv_import.p_liste_eingelesene_zeilen.Count;

            int i = 0;
            while (i < anz)
            {
                max = max + 1;

                l_textzeile = string.Empty;
                l_textzeile = l_textzeile + max;
                l_textzeile = l_textzeile + p_csv_import.p_trennzeichen;
                l_textzeile = l_textzeile + p_csv_import.p_liste_eingelesene_zeilen[i];

                l_result.Add(l_textzeile);

                i = i + 1;
            }
            i = 0;

            if (cls_statics.p_eigenschaften.p_stop) return null;

            l_zwischen_liste = l_result;
            l_result = null;

            return l_zwischen_liste;
        }
    }

}
