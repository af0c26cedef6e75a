/*
 * Turns lines read from a delimited text file into a DataTable and writes them into a Firebird
 * table. p_f_csv_import_neue_tabelle opens frm_import for this instance.
 * p_f_tabelle_aus_string_liste_erstellen runs one analyser over p_liste_eingelesene_zeilen, stores
 * the result in p_frm_import_dgv_tabelle and derives the column list p_fb_spalten. schritt_01
 * hands this instance to the table-creation code; schritt_02 adds missing columns and writes the
 * rows. Once any check fails, the shared stop flag cls_statics.p_eigenschaften.p_stop makes the
 * later blocks of a method skip. Status text reaches the form through p_meldung and
 * p_frm_import_tb_text.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace ns_gartaria
{
    /// <summary>
    /// Holds the settings, intermediate lists and counters of one import run. The form receives
    /// this instance in p_f_initialisieren(this), and schritt_01 passes it to
    /// cls_code_fb_tabelle_anlegen, so the properties below are the shared state between this
    /// class, the form and the table-creation code. The same instance serves repeated analyses:
    /// each successful analysis replaces p_frm_import_dgv_tabelle and the four counters.
    /// </summary>
    class cls_csv_import
    {
        #region deklarationen.........................................................................

        /// <summary>
        /// Setting this stores the text and copies it to the form's p_import_text, but only when
        /// p_frm_import and its p_rtb_import_text both exist; with no form yet the value is only
        /// kept here. The analysers set it to the whole file text rebuilt from
        /// p_liste_eingelesene_zeilen, and the parser analyser then reads it back as its input.
        /// </summary>
        internal string p_frm_import_tb_text
        {
            get { return pr_frm_import_tb_text; }
            set
            {
                pr_frm_import_tb_text = value;
                if (p_frm_import != null)
                {
                    if (p_frm_import.p_rtb_import_text != null)
                    {
                        p_frm_import.p_import_text = value;
                    }

                }
            }
        }
        /// <summary>
        /// Forwards to the form's p_meldung in the same way, but only when p_tb_meldung exists.
        /// Callers add a status line by reading the current text, appending to it and assigning the
        /// whole result again, so the form shows the accumulated messages rather than only the
        /// newest one.
        /// </summary>
        internal string p_meldung
        {
            get { return pr_meldung; }
            set
            {
                pr_meldung = value;
                if (p_frm_import != null)
                {
                    if (p_frm_import.p_tb_meldung != null)
                    {
                        p_frm_import.p_meldung = value;
                    }

                }
            }
        }

        /// <summary>
        /// Replaced with a new frm_import on each call of p_f_csv_import_neue_tabelle. The progress
        /// bar and the size optimisation are tied to it, and the parser analyser reads the table
        /// bound to its binding source.
        /// </summary>
        internal frm_import p_frm_import { get; set; }
            = null;

        internal frm_import_optionen p_frm_import_optionen { get; set; }
            = null;

        internal frm_import_spalten_einstellen p_frm_import_spalten_einstellen { get; set; }
            = null;

        internal frm_tabelle_anlegen p_frm_tabelle_anlegen { get; set; }
            = null;

        /// <summary>
        /// Set through p_f_initialisieren; most methods below stop at their first check when it is
        /// null, since they need its connection, its user tables or its name-length limit.
        /// </summary>
        internal cls_fb_datenbank p_fb_datenbank { get; set; }
            = null;

        /// <summary>
        /// Column definitions, one per column of p_frm_import_dgv_tabelle and in the same order.
        /// The SQL generator takes the type and name for field n of a row from entry n, and
        /// schritt_02 creates the table columns that are missing from it.
        /// p_f_tabelle_aus_string_liste_erstellen rebuilds the list when its count differs from the
        /// table's column count.
        /// </summary>
        internal cls_liste_fb_spalten p_fb_spalten { get; set; }
            = null;

        /// <summary>
        /// Chooses how pr_f_datensatz_import writes. schnell builds all INSERT strings first and
        /// runs them in one transaction; sicher writes and counts row by row. With none or any
        /// other value no row is written, and the import is still reported as successful.
        /// </summary>
        internal pc_enum.import_schreib_methode p_schreib_methode { get; set; }
            = pc_enum.import_schreib_methode.none;

        /// <summary>
        /// parser and none both lead to pr_f_csv_import_datei_auswerten_parser; alternative leads
        /// to the hand-written line analysis. pr_v_kopfzeile_erstellen also tests for parser, to
        /// drop the first header entry when an ID column is added.
        /// </summary>
        internal pc_enum.import_methode p_import_methode { get; set; }
            = pc_enum.import_methode.none;

        internal Encoding p_codepage { get; set; }
            = null;

        internal string p_datei { get; set; }
            = null;

        /// <summary>
        /// Field delimiter. v2 and v3 pass it to Regex.Split, so it is read as a regular-expression
        /// pattern, not as literal text. The parser converts it with Convert.ToChar, which accepts
        /// only a one-character string. v3 fills it from the first line when it is empty.
        /// </summary>
        internal string p_trennzeichen { get; set; }
            = null;

        /// <summary>
        /// The analysers set these counters from the lines they read. pr_f_datensaetze_schreiben
        /// (sicher) then overwrites p_anz_importiert and p_anz_import_fehlerhaft with the database
        /// results, while p_anz_gesamt keeps the analysis value. schritt_02 prints all three in its
        /// final message.
        /// </summary>
        internal int p_anz_gesamt { get; set; }
            = 0;

        internal int p_anz_importiert { get; set; }
            = 0;

        internal int p_anz_import_fehlerhaft { get; set; }
            = 0;

        /// <summary>
        /// Number of non-empty fields in the data rows. Values of an added ID column are taken back
        /// out, so only file content is counted.
        /// </summary>
        internal int p_anz_felder_nicht_leer { get; set; }
            = 0;

        /// <summary>
        /// Fields may be wrapped in double quotes, with doubled quotes inside. This switches on
        /// quote placeholders and quote stripping in the alternative analysers, and unquoting of
        /// header names in pr_v_kopfzeile_erstellen.
        /// </summary>
        internal bool p_text_in_anfuehrungszeichen { get; set; }
            = false;

        /// <summary>
        /// Quoted fields may span several physical lines. The alternative analysers then join a
        /// line with the following ones, marking each join with pc_txt.csv_zeilenumbruch, until the
        /// joined text has as many fields as the header.
        /// </summary>
        internal bool p_text_mit_zeilenumbruch { get; set; }
            = false;

        /// <summary>
        /// Adds a leading ID column to the header table, and the alternative analysers put a
        /// running number in front of the row values. p_f_tabelle_aus_string_liste_erstellen maps a
        /// column captioned id to BigInt.
        /// </summary>
        internal bool p_prim_key_spalte_id_erstellen { get; set; }
            = false;

        /// <summary>
        /// When false, the header table gets generated names SP0001, SP0002, … and the first line
        /// stays a data line. In either case the first line sets the number of columns.
        /// </summary>
        internal bool p_erste_zeile_enthaelt_spalte_namen { get; set; }
            = false;

        /// <summary>
        /// Quoted fields may contain the delimiter. Such delimiters are swapped for
        /// pc_txt.csv_trennzeichen before a line is split and are restored per field afterwards. v3
        /// switches this on itself when joining lines yields more fields than the header.
        /// </summary>
        internal bool p_text_enthaelt_trennzeichen { get; set; }
            = false;

        /// <summary>
        /// Only passed on to the parser configuration.
        /// </summary>
        internal bool p_struktur_uebernehmen { get; set; }
            = false;

        /// <summary>
        /// When false, v2 and v3 return a table with the header columns and no rows; the parser
        /// receives the setting in its configuration.
        /// </summary>
        internal bool p_daten_uebernehmen { get; set; }
            = false;

        /// <summary>
        /// Table produced by the last successful analysis. The writers read their rows from it, and
        /// p_f_csv_import_spalten_groessen_optimieren measures text lengths in it.
        /// </summary>
        internal cls_datatable p_frm_import_dgv_tabelle { get; set; }
            = null;

        internal cls_datatable p_spalten_tabelle { get; set; }
            = null;

        /// <summary>
        /// Takes the result of p_f_csv_import_pruefung_summe_column_size, which is true when the
        /// summed column sizes exceed 32767. Optimisation sets it to true again when a row is still
        /// too large.
        /// </summary>
        internal bool p_spaltenbreite_optimieren_erforderlich { get; set; }
            = false;

        /// <summary>
        /// Raw lines of the file. v2 and v3 remove the first line from this very list when it holds
        /// column names, and v2 replaces the property with its reworked lists, so after an analysis
        /// the list no longer mirrors the file line for line.
        /// </summary>
        internal List<string> p_liste_eingelesene_zeilen { get; set; }
            = null;

        internal bool p_tabelle_anlegen_ausfuehren { get; set; }
            = false;

        private string pr_frm_import_tb_text
            = null;

        private string pr_meldung
            = null;

        /// <summary>
        /// In v2 and v3 this is pointed at the same list object as p_liste_eingelesene_zeilen, not
        /// at a copy, so it sees the removals made there; v2 sets it back to null at its end.
        /// </summary>
        private List<string> pr_text_liste_bck { get; set; }
            = null;

        #endregion


        #region konstruktoren.........................................................................

        /// <summary>
        /// Each new import starts with the program-wide default encoding kept in cls_statics.
        /// </summary>
        internal cls_csv_import()
        {
            p_codepage = null;
            p_codepage = cls_statics.p_encoding_default;
        }

        #endregion


        #region methoden..............................................................................

        /// <summary>
        /// Stores the database that the import writes into. The null check hands its error to
        /// cls_stop.p_f_err; only while the stop flag stays clear is the database stored and true
        /// returned.
        /// </summary>
        internal bool p_f_initialisieren(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool ergebnis = false;
            int fehlernr = 0;

            byte i = 0;
            // The loop body runs at most once and serves as a block that break can leave early. In
            // this class a failing check assigns the result of cls_stop.p_f_err to the shared stop
            // flag, and the break that follows leaves the block when the flag is set; in these
            // comments, "stops" means this. fehlernr counts the checks, so the text passed to
            // p_f_err (instance plus number) tells which check failed.
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (l_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            // i becomes the run count for the next block: 1 when no check set the stop flag, 0
            // otherwise. A loop that starts at 1 and runs while its counter equals i therefore
            // runs once or not at all. The same scheme links the blocks of the other methods.
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;

            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {

                p_fb_datenbank = null;
                p_fb_datenbank = l_fb_datenbank;

                ergebnis = true;
            }
            ibs = 0;

            return ergebnis;
        }

        /// <summary>
        /// Closes a visible import form, creates a new one bound to this instance and shows it
        /// non-modally, so the method returns true while the form stays open. A failed form
        /// initialisation stops before Show.
        /// </summary>
        internal bool p_f_csv_import_neue_tabelle(pc_enum.programm_funktion l_programm_funktion)
        {
            cls_startwerte.p_v_default();

            bool ergebnis = false;

            #region lokale variablen

            bool wert = false;
            int fehlernr = 0;
            int anz = 0;

            #endregion lokale variablen

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                #region anfangs prüfungen

                fehlernr = fehlernr + 1;
                if (p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                #endregion anfangs prüfungen
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                #region aktuelles Container Item (frm_import) schließen

                // Only a visible form is closed. An exception from Close is handed to cls_try with
                // the attempt count anz and does not stop the method, so the new form is created
                // anyway.
                if (p_frm_import != null) if (p_frm_import.Visible)
                        {
                            try
                            {
                                anz = anz + 1;
                                p_frm_import.Close();
                            }
                            catch (Exception ex1)
                            {
                                cls_try.p_f_err(ex1, true, true, false, string.Format("{0}", anz));
                            }
                        }


                #endregion aktuelles Container Item (frm_import) schließen



                p_frm_import = null;
                p_frm_import = new frm_import();

                wert = false;
                // The form receives this instance; from here on p_meldung and p_frm_import_tb_text
                // write into the form created above.
                wert = p_frm_import.p_f_initialisieren(this);

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                // Title and program function are set after a successful initialisation and before
                // Show, so the form already has them when it appears.
                p_frm_import.p_frm_titel = "GartaRia - Import Optionen";
                p_frm_import.p_programm_funktion = l_programm_funktion;
                p_frm_import.Show();

                ergebnis = true;
            }
            ibs = 0;

            return ergebnis;
        }

        /// <summary>
        /// Hands table creation to cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen, with the
        /// database, this instance and the function tabelle_aus_csv_datei. Both the database and
        /// p_fb_spalten must be set, and the result is true only when that call reports success.
        /// </summary>
        internal bool p_f_csv_import_importieren_schritt_01()
        {
            cls_startwerte.p_v_default();

            bool ergebnis = false;

            bool wert = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {
                fehlernr = fehlernr + 1;
                if (p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (p_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;




            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                wert = false;
                wert = cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen(p_fb_datenbank, this, pc_enum.programm_funktion.tabelle_aus_csv_datei);


                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                ergebnis = true;
            }
            ibs = 0;

            return ergebnis;
        }

        /// <summary>
        /// Second step after the create-table dialog. It finds the target table, creates every
        /// column of p_fb_spalten that the table lacks, reloads the table's column metadata and
        /// writes the rows of p_frm_import_dgv_tabelle. Finally it reports counts and the write
        /// time in p_meldung. The dialog must have closed with OK.
        /// </summary>
        internal bool p_f_csv_import_importieren_schritt_02(frm_tabelle_anlegen l_frm_tabelle_anlegen)
        {
            cls_startwerte.p_v_default();

            bool ergebnis = false;

            cls_fb_user_tabelle wert_fb_csv_import_tabelle = null;
            cls_fb_spalte wert_fb_csv_import_spalte = null;
            DataRow label = null;
            string text = null;
            string text_search = null;
            string text_repl_search = null;
            int anz = 0;
            bool wert = false;
            bool wert_spalte_existiert = false;
            int fehlernr = 0;
            int anz_spalten_csv = 0;
            int anz_spalten_user = 0;
            byte i = 0;
            for (i = 1; i == 1; i++)
            {
                fehlernr = fehlernr + 1;
                if (l_frm_tabelle_anlegen == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (p_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                fehlernr = fehlernr + 1;
                // Any other dialog result, such as Cancel, stops before the database is touched.
                if (l_frm_tabelle_anlegen.DialogResult != DialogResult.OK) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                // d1, d2 and dz time the phases. Each phase restarts d1, and only the last span,
                // which is the row writing, reaches the final message.
                DateTime d1 = DateTime.Now;
                DateTime d2 = DateTime.Now;
                double dz = 0;
                d1 = DateTime.Now;

                text_search = string.Empty;
                // The table name from the dialog is looked up in the database's user tables. When
                // the name is empty or not found, the last entry of p_fb_user_tabellen is used
                // instead.
                text_search = l_frm_tabelle_anlegen.p_fb_tabelle_name;

                wert_fb_csv_import_tabelle = null;

                if (!string.IsNullOrEmpty(text_search))
                {
                    wert_fb_csv_import_tabelle = p_fb_datenbank.p_fb_user_tabellen.p_f_item(text_search);
                }
                if (wert_fb_csv_import_tabelle == null)
                {
                    wert_fb_csv_import_tabelle = p_fb_datenbank.p_fb_user_tabellen[p_fb_datenbank.p_fb_user_tabellen.Count - 1];
                }
                fehlernr = fehlernr + 1;
                if (wert_fb_csv_import_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;
                d1 = DateTime.Now;

                // Appends the import notice as a new line under the trimmed current message, so
                // earlier status lines stay visible on the form.
                text_search = string.Empty;
                text_search = p_meldung;
                text_search = text_search.Trim();

                text_repl_search = string.Empty;
                text_repl_search = text_search;

                text_search = string.Empty;
                text_search += text_repl_search;
                text_search += Environment.NewLine;
                text_search += "Die Tabellenstruktur incl. Daten werden importiert ...";

                p_meldung = text_search;

                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;
                d1 = DateTime.Now;


                // A CSV column whose name matches no ColumnName row of the table's column metadata
                // (exact, case-sensitive comparison) is created through
                // p_f_fb_spalte_anlegen_ausfuehren_sql; existing columns are left as they are.
                // Example: CSV columns NAME, ORT, PLZ against a table holding NAME and ORT create
                // only PLZ. For each CSV column the metadata is scanned until the first match.
                anz_spalten_csv = 0;
                anz_spalten_csv = p_fb_spalten.Count;

                anz = 0;
                anz = p_fb_spalten.Count;
                for (int i2 = 0; i2 < anz; i2 = i2 + 1)
                {
                    wert_fb_csv_import_spalte = null;
                    wert_fb_csv_import_spalte = p_fb_spalten[i2];

                    text_search = string.Empty;
                    text_search = wert_fb_csv_import_spalte.p_ColumnName;

                    wert_spalte_existiert = false;
                    int anz2 = 0;
                    anz2 = wert_fb_csv_import_tabelle.p_dt_fb_spalten.Rows.Count;
                    for (int i3 = 0; i3 < anz2; i3 = i3 + 1)
                    {

                        label = null;
                        label = wert_fb_csv_import_tabelle.p_dt_fb_spalten.Rows[i3];

                        text = string.Empty;
                        text = string.Format("{0}", label["ColumnName"]);

                        if (text == text_search)
                        {
                            wert_spalte_existiert = true;
                            break;
                        }
                    }
                    if (wert_spalte_existiert) continue;

                    wert = false;
                    // A failed creation stops and leaves this inner loop; the columns handled
                    // before it are not revisited.
                    wert = cls_code_fb_spalten_anlegen.p_f_fb_spalte_anlegen_ausfuehren_sql(wert_fb_csv_import_tabelle, wert_fb_csv_import_spalte);

                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                // The break inside the column loop only leaves that loop; this check carries the
                // stop on to the enclosing block.
                if (cls_statics.p_eigenschaften.p_stop) break;

                wert = false;
                // Reloads the column metadata so that the new columns appear in p_dt_fb_spalten.
                // The row writer looks up each value's type by column position in that table, so
                // the reload must come before any row is written.
                wert = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(wert_fb_csv_import_tabelle, true, false);

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (wert_fb_csv_import_tabelle.p_dt_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                // A table without columns can take no rows, so zero metadata rows stops here.
                anz_spalten_user = 0;
                anz_spalten_user = wert_fb_csv_import_tabelle.p_dt_fb_spalten.Rows.Count;

                fehlernr = fehlernr + 1;
                if (anz_spalten_user == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;
                d1 = DateTime.Now;

                wert = false;
                // Writes the rows with the method chosen in p_schreib_methode. The counters in the
                // message below come from the analysis and, for the row-by-row method, from the
                // writer.
                wert = pr_f_datensatz_import(l_user_fb_tabelle: wert_fb_csv_import_tabelle);

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;

                text_search = string.Empty;
                text_search += "Die Tabellenstruktur incl. Daten wurden importiert.";
                text_search += Environment.NewLine;
                // This replaces the message rather than appending to it, e.g. 100 gesamt - 98
                // erfolgreich - 2 nicht erfolgreich - in 850 ms, where the milliseconds cover only
                // the row writing.
                text_search += cls_texte.p_f_format("{0} gesamt - {1} erfolgreich - {2} nicht erfolgreich - in {3} ms", p_anz_gesamt, p_anz_importiert, p_anz_import_fehlerhaft, dz);

                if (cls_statics.p_eigenschaften.p_stop) break;

                p_meldung = text_search;

                ergebnis = true;
            }
            ibs = 0;

            wert_fb_csv_import_tabelle = null;
            wert_fb_csv_import_spalte = null;
            label = null;
            return ergebnis;
        }

        /// <summary>
        /// Returns true when the summed column sizes of a row exceed 32767, which means the sizes
        /// need optimising; this result does not set the stop flag. A sum of 0 is recomputed from
        /// p_ColumnSize of every entry of p_fb_spalten. If it is still 0, a warning is shown and
        /// false is returned. Example: three VarChar columns of 12000 give 36000, so the result is
        /// true.
        /// </summary>
        internal bool p_f_csv_import_pruefung_summe_column_size(int l_fb_spalten_size_summe)
        {
            cls_startwerte.p_v_default();

            cls_fb_spalte spalte = null;
            int anz = 0;
            bool ergebnis = false;
            bool fehler = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (p_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                fehler = false;
                // p_f_tabelle_aus_string_liste_erstellen passes 0 when it reused p_fb_spalten
                // instead of rebuilding it, so the sum is then taken from the existing definitions
                // here.
                if (l_fb_spalten_size_summe == 0)
                {
                    if (p_fb_spalten != null)
                    {
                        l_fb_spalten_size_summe = 0;

                        anz = 0;
                        anz = p_fb_spalten.Count;
                        for (int i2 = 0; i2 < anz; i2 = i2 + 1)
                        {
                            spalte = null;
                            spalte = p_fb_spalten[i2];
                            l_fb_spalten_size_summe = l_fb_spalten_size_summe + spalte.p_ColumnSize;
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                }
                if (l_fb_spalten_size_summe == 0)
                {
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("Bei der Prüfung der 'ColumnSize' (Summe aller Zeichen einer zu importierenden Zeile)\r\nist vermutlich ein Fehler aufgetreten."
                , true, null);
                }


                // Only more than 32767 counts as too large; exactly 32767 still fits.
                if (l_fb_spalten_size_summe > 32767) fehler = true;
                ergebnis = fehler;
            }
            ibs = 0;

            spalte = null;
            return ergebnis;
        }

        /// <summary>
        /// Recomputes column sizes from the data. Decimal columns add their NumericPrecision to the
        /// row total j. Text columns get the longest value in p_frm_import_dgv_tabelle plus 5 as
        /// their new p_ColumnSize. Other types add their current size. The row is too large once a
        /// text value exceeds 32767 characters or j exceeds 65536; the method then sets the flag,
        /// shows a warning and stops.
        /// </summary>
        internal bool p_f_csv_import_spalten_groessen_optimieren()
        {
            cls_startwerte.p_v_default();

            cls_fb_spalte spalte = null;
            DataRow row = null;
            Type type = null;
            string inhalt = null;
            int anz = 0;
            int anz_user_spalte = 0;
            int laenge = 0;
            int size = 0;
            int datenpaket = 0;

            bool ergebnis = false;
            bool wert_höher_als_32767 = false;
            int fehlernr = 0;
            byte i = 0;
            for (i = 1; i == 1; i++)
            {
                // The definitions and the data table must both exist and have at least one column
                // each.
                fehlernr = fehlernr + 1;
                if (p_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                anz = 0;
                anz = p_fb_spalten.Count;

                fehlernr = fehlernr + 1;
                if (anz == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                fehlernr = fehlernr + 1;
                if (p_frm_import_dgv_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                anz = 0;
                anz = p_frm_import_dgv_tabelle.Columns.Count;

                fehlernr = fehlernr + 1;
                if (anz == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                int anz_spalten_fb = 0;
                anz_spalten_fb = p_fb_spalten.Count;


                int anz_spalten_dgv = 0;
                anz_spalten_dgv = p_frm_import_dgv_tabelle.Columns.Count;


                fehlernr = fehlernr + 1;
                // Column i2 of the data table is measured for definition i2, so both must have the
                // same length and the same order.
                if (!(anz_spalten_fb == anz_spalten_dgv)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                int j = 0;
                for (int i2 = 0; i2 < anz_spalten_fb; i2 = i2 + 1)
                {
                    spalte = null;
                    spalte = p_fb_spalten.p_f_item_index(i2);

                    fehlernr = fehlernr + 1;
                    if (spalte == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    type = null;
                    type = spalte.p_DataType;

                    // Types are compared with the .NET type in p_DataType; a definition that is
                    // neither decimal nor string falls into the last branch and keeps its size.
                    if (type == typeof(decimal))
                    {
                        size = 0;
                        size = spalte.p_NumericPrecision;
                        j = j + size;
                    }
                    else if (type == typeof(string))
                    {
                        laenge = 0;

                        anz_user_spalte = 0;
                        anz_user_spalte = p_frm_import_dgv_tabelle.Rows.Count;

                        // Finds the longest formatted value of this column over all rows; DBNull
                        // formats as an empty string and counts as length 0. Example: values Bonn
                        // and Köln-Mülheim give 12, so the column size becomes 17.
                        for (int i3 = 0; i3 < anz_user_spalte; i3 = i3 + 1)
                        {
                            row = null;
                            row = p_frm_import_dgv_tabelle.Rows[i3];

                            inhalt = string.Empty;
                            inhalt = string.Format("{0}", row[i2]);
                            if (inhalt.Length > laenge)
                            {
                                laenge = inhalt.Length;
                            }
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        // A value longer than 32767 characters ends the column loop before this
                        // column's size is set; the check after the loop sees laenge and reports
                        // the row as too large.
                        if (laenge > 32767) break;

                        laenge = laenge + 5;

                        // The change warning below is raised when any text column's new size is
                        // something other than 50.
                        if (!(laenge == 50)) wert_höher_als_32767 = true;

                        j = j + laenge;
                        // The running total includes the padded text sizes. Passing 65536 ends the
                        // loop, and the column in hand keeps its old size.
                        if (j > 65536) break;

                        spalte.p_ColumnSize = laenge;
                    }
                    else
                    {
                        datenpaket = 0;
                        datenpaket = spalte.p_ColumnSize;

                        j = j + spalte.p_ColumnSize;
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                if (wert_höher_als_32767)
                {
                    inhalt = string.Empty;
                    inhalt += "Es wurde bei min. einer Spalte die 'ColumnSize' geändert.\r\n(z.B. Anzahl der max. zulässigen Zeichen einer Spalte vom Typ 'Char')";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(inhalt
                , true, null);
                }

                // laenge now holds the value of the text column handled last, or of the one that
                // ended the loop. j holds the row total up to and including that column.
                if (j > 65536 | laenge > 32767)
                {
                    p_spaltenbreite_optimieren_erforderlich = true;

                    inhalt = string.Empty;
                    inhalt += "Die Summe der Daten eines Datensatzes ist zu gross.\r\nBitte Daten und\\oder Spalten ändern.";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(inhalt
                , true, null);
                }

                fehlernr = fehlernr + 1;
                // The same condition also stops, so the method returns false after the warning.
                if (j > 65536 | laenge > 32767) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                ergebnis = true;
            }
            ibs = 0;

            spalte = null;
            type = null;

            row = null;
            return ergebnis;
        }

        /// <summary>
        /// Runs the analysis chosen by p_import_methode over p_liste_eingelesene_zeilen and adds
        /// the result counts to p_meldung. It then rebuilds p_fb_spalten when the list does not fit
        /// the resulting table, copies the column captions into it and checks the summed sizes.
        /// Returns the analysed table, or null when a step stops; the progress bar is removed at
        /// the end whatever the outcome.
        /// </summary>
        internal cls_datatable p_f_tabelle_aus_string_liste_erstellen(frm_import l_frm_import)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis tabelle_basis = null;
            cls_fb_spalte spalte = null;
            DataColumn column = null;
            string text = null;
            int anz_spalten_imp = 0;
            int spalten_number = 0;
            int int_max_colum_size = 0;
            bool wert = false;
            cls_datatable ergebnis = null;
            int anz = 0;
            int anz2 = 0;
            int fehlernr = 0;
            byte i = 0;
            for (i = 1; i == 1; i++)
            {
                fehlernr = fehlernr + 1;
                if (l_frm_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                fehlernr = fehlernr + 1;
                if (p_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                fehlernr = fehlernr + 1;
                if (p_frm_import_dgv_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (p_frm_import == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {

                p_meldung = "Importierte Daten werden analysiert ...";

                // The progress bar lives in the shared properties and is tied to p_frm_import. A
                // failed initialisation stops, while an exception from p_start is only logged.
                cls_statics.p_eigenschaften.p_progress_bar = null;
                cls_statics.p_eigenschaften.p_progress_bar = new cls_progress_bar();
                wert = false;
                wert = cls_statics.p_eigenschaften.p_progress_bar.p_f_initialisieren(p_frm_import, null);


                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                if (cls_statics.p_eigenschaften.p_stop) break;

                try
                {
                    anz = anz + 1;
                    cls_statics.p_eigenschaften.p_progress_bar.p_start();
                }
                catch (Exception ex1)
                {
                    cls_try.p_f_err(ex1, true, true, false, string.Format("{0}", anz));
                }


                wert = false;

                // alternative runs the v3 line analysis (chosen through the local methode value);
                // parser and any other setting run the parser-based analysis. On success each
                // analyser sets p_frm_import_dgv_tabelle and the four counters read below.
                if (p_import_methode == pc_enum.import_methode.alternative)
                {
                    int methode = 2;
                    if (methode == 1)
                    {
                        wert = pr_f_csv_import_datei_auswerten_v2();
                    }
                    else if (methode == 2)
                    {
                        wert = pr_f_csv_import_datei_auswerten_v3();
                    }
                }
                else if (p_import_methode == pc_enum.import_methode.parser)
                {
                    wert = pr_f_csv_import_datei_auswerten_parser();
                }
                else
                {
                    wert = pr_f_csv_import_datei_auswerten_parser();
                }

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;



                // Counts are formatted with the group separator of the current culture, e.g. 12345
                // as 12.345 under a German culture. Any previous message stays above the new line.
                text = string.Empty;
                if (!string.IsNullOrEmpty(p_meldung))
                {
                    text += p_meldung;
                    text += Environment.NewLine;
                }
                text += cls_texte.p_f_format("Import Analyse Ergebnis : {0} erfolgreich - {1} fehlerhaft - {2} Felder mit Inhalt."
                , string.Format("{0:#,0}", p_anz_importiert), string.Format("{0:#,0}", p_anz_import_fehlerhaft), string.Format("{0:#,0}", p_anz_felder_nicht_leer));

                text += Environment.NewLine;

                if (cls_statics.p_eigenschaften.p_stop) break;

                p_meldung = text;



                fehlernr = fehlernr + 1;
                // The analysers set the table only on success, so a null table stops before any
                // column definitions are built.
                if (p_frm_import_dgv_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                // p_fb_spalten is rebuilt when it is missing or when its count differs from the
                // table's columns. Otherwise the earlier definitions are kept, with the types and
                // sizes set on them, and only renamed below.
                int int_spalten_imp = 0;
                if (p_fb_spalten != null)
                {
                    int_spalten_imp = p_fb_spalten.Count;
                }
                int_max_colum_size = 0;
                if (p_fb_spalten == null || !(int_spalten_imp == p_frm_import_dgv_tabelle.Columns.Count))
                {
                    p_fb_spalten = null;
                    p_fb_spalten = new cls_liste_fb_spalten();


                    spalten_number = 0;


                    tabelle_basis = null;
                    // The new definitions get a table base named csv_import of type TABLE as their
                    // p_fb_tabelle_basis. The list is assigned to its p_liste_fb_spalten, so the
                    // base and this instance share one list object.
                    tabelle_basis = new cls_fb_tabelle_basis();


                    wert = false;
                    wert = tabelle_basis.p_f_initialisieren_basis(p_fb_datenbank, "csv_import", cls_fb_tabellen_typ.TABLE.p_name);


                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    tabelle_basis.p_liste_fb_spalten = p_fb_spalten;

                    anz_spalten_imp = 0;
                    anz_spalten_imp = p_frm_import_dgv_tabelle.Columns.Count;

                    anz2 = 0;
                    for (int i2 = 0; i2 < anz_spalten_imp; i2 = i2 + 1)
                    {
                        column = null;
                        column = p_frm_import_dgv_tabelle.Columns[i2];

                        text = string.Empty;
                        text = column.Caption;
                        text = text.ToLower();

                        spalte = null;
                        // Caption returns the column name unless a caption was set. A column
                        // called id in any letter case, such as the added ID column, becomes
                        // BigInt; all others become VarChar with the standard settings. The
                        // standard sizes are summed for the size check. Example: ID, NAME, ORT
                        // give BigInt, VarChar, VarChar with ordinals 0, 1, 2.
                        if (text == "id")
                        {
                            spalte = cls_code_fb_spalte.p_f_fb_spalte_standard_belegung(FbDbType.BigInt);
                        }
                        else
                        {
                            spalte = cls_code_fb_spalte.p_f_fb_spalte_standard_belegung(FbDbType.VarChar);
                        }

                        spalte.p_ColumnName = column.Caption;
                        spalte.p_ColumnOrdinal = spalten_number;
                        spalte.p_fb_tabelle_basis = tabelle_basis;

                        p_fb_spalten.Add(spalte);

                        int_max_colum_size = int_max_colum_size + spalte.p_ColumnSize;

                        spalten_number = spalten_number + 1;
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;


                }


                if (p_fb_spalten != null)
                {
                    int_spalten_imp = 0;
                    int_spalten_imp = p_fb_spalten.Count;

                    if (!(int_spalten_imp == p_frm_import_dgv_tabelle.Columns.Count))
                    {
                        text += "Es ist ein Fehler beim Auslesen der Spalten aufgetreten.";

                        p_meldung = text;
                    }

                    fehlernr = fehlernr + 1;
                    if (!(int_spalten_imp == p_frm_import_dgv_tabelle.Columns.Count)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;



                    spalten_number = 0;

                    anz_spalten_imp = 0;
                    anz_spalten_imp = p_frm_import_dgv_tabelle.Columns.Count;

                    // Names are copied by position from the table's captions, so a reused
                    // definition list takes the header of the current file while keeping its own
                    // types and sizes.
                    for (int i2 = 0; i2 < anz_spalten_imp; i2 = i2 + 1)
                    {
                        column = null;
                        column = p_frm_import_dgv_tabelle.Columns[i2];

                        text = string.Empty;
                        text = column.Caption;

                        p_fb_spalten.p_f_item_index(spalten_number).p_ColumnName = text;

                        spalten_number = spalten_number + 1;
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                }

            }
            ibs = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;

            byte ibg = 0;
            for (ibg = 1; ibg == i; ibg++)
            {
                this.p_spaltenbreite_optimieren_erforderlich = false;
                // The size check receives the sum from the rebuild, or 0 after reuse so that it
                // sums the existing definitions itself. When it reports too large a sum, the
                // form's size optimisation in cls_code_import runs, and its failure stops the
                // method.
                this.p_spaltenbreite_optimieren_erforderlich = p_f_csv_import_pruefung_summe_column_size(l_fb_spalten_size_summe: int_max_colum_size);
                if (this.p_spaltenbreite_optimieren_erforderlich)
                {
                    wert = false;
                    wert = cls_code_import.p_f_csv_import_feldgroessen_optimieren(this.p_frm_import);

                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;

                }


                // The caller gets the very object that p_frm_import_dgv_tabelle refers to.
                ergebnis = p_frm_import_dgv_tabelle;
            }
            ibg = 0;

            // Runs whatever the outcome, so a progress bar left in the shared properties is
            // stopped and disposed even after a failed step.
            if (cls_statics.p_eigenschaften.p_progress_bar != null)
            {
                cls_statics.p_eigenschaften.p_progress_bar.p_stop();
                cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar);
                cls_statics.p_eigenschaften.p_progress_bar = null;
            }


            tabelle_basis = null;
            spalte = null;
            column = null;
            return ergebnis;
        }

        #endregion






        #region definition methoden...................................................................



        /// <summary>
        /// Dispatches on p_schreib_methode. schnell first clears the shared log-error flag, so a
        /// warning afterwards refers only to this batch; sicher writes row by row. Any other value
        /// writes no row and still returns true.
        /// </summary>
        private bool pr_f_datensatz_import(cls_fb_user_tabelle l_user_fb_tabelle)
        {
            cls_startwerte.p_v_default();

            bool wert = false;

            bool ergebnis = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (l_user_fb_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                DateTime d1 = DateTime.Now;
                DateTime d2 = DateTime.Now;
                double dz = 0;

                if (p_schreib_methode == pc_enum.import_schreib_methode.schnell)
                {
                    d1 = DateTime.Now;

                    cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = false;
                    wert = false;
                    wert = pr_f_datensaetze_schreiben_mit_separater_liste_und_schreiben(l_user_fb_tabelle);

                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;


                    if (cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei)
                    {
                        cls_msgbox.p_f_frm_msgbox_warnung_ok("Es sind Fehler aufgetreten - bitte log Datei prüfen.", true, null);
                        cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = false;
                    }


                    d2 = DateTime.Now;
                    dz = (d2 - d1).TotalMilliseconds;
                }
                else if (p_schreib_methode == pc_enum.import_schreib_methode.sicher)
                {
                    d1 = DateTime.Now;

                    wert = false;
                    wert = pr_f_datensaetze_schreiben(l_user_fb_tabelle);

                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    d2 = DateTime.Now;
                    dz = (d2 - d1).TotalMilliseconds;
                }

                ergebnis = true;
            }
            ibs = 0;

            return ergebnis;
        }

        /// <summary>
        /// Writes each row of p_frm_import_dgv_tabelle with its own INSERT through
        /// pr_f_fd_datensatz_importieren, counting successes and failures. The row loop itself does
        /// not check the stop flag. If the flag is set after the loop, the counters are not stored
        /// and false is returned.
        /// </summary>
        private bool pr_f_datensaetze_schreiben(cls_fb_user_tabelle l_user_fb_tabelle)
        {
            cls_startwerte.p_v_default();

            DataRow row = null;
            int import_anz_fehlerhaft = 0;
            int import_anz_erfolgreich = 0;
            int anz = 0;
            bool ergebnis = false;
            bool wert = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (p_frm_import_dgv_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (l_user_fb_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte i5 = 0;
            for (i5 = 1; i5 == i; i5++)
            {
                DateTime d1 = DateTime.Now;
                DateTime d2 = DateTime.Now;
                double dz = 0;

                d1 = DateTime.Now;
                anz = 0;
                // Counts are kept in local variables and copied to the properties only after all
                // rows have been processed.
                anz = p_frm_import_dgv_tabelle.Rows.Count;
                for (int i2 = 0; i2 < anz; i2 = i2 + 1)
                {
                    row = null;
                    row = p_frm_import_dgv_tabelle.Rows[i2];

                    wert = false;
                    // A failed row counts as faulty, and the loop goes on with the next row.
                    wert = pr_f_fd_datensatz_importieren(l_fb_tabelle_basis: l_user_fb_tabelle, l_row: row);
                    if (!wert)
                    {
                        import_anz_fehlerhaft = import_anz_fehlerhaft + 1;
                    }
                    else
                    {
                        import_anz_erfolgreich = import_anz_erfolgreich + 1;
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                p_anz_import_fehlerhaft = import_anz_fehlerhaft;
                p_anz_importiert = import_anz_erfolgreich;

                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;

                ergebnis = true;
            }
            i5 = 0;

            row = null;
            return ergebnis;
        }

        /// <summary>
        /// Builds an INSERT string for every row first, then runs all of them through one FbCommand
        /// inside one transaction on p_fb_datenbank's connection and commits once. A failing
        /// statement ends the run: the command text is logged, a window handle found by the title
        /// GartaRia - Fortschritt is passed to p_v_fenster_schliessen, a warning is shown and the
        /// transaction is rolled back. After a successful rollback none of the batch's rows is
        /// kept.
        /// </summary>
        private bool pr_f_datensaetze_schreiben_mit_separater_liste_und_schreiben(cls_fb_user_tabelle l_user_fb_tabelle)
            {
            cls_startwerte.p_v_default();

            FbCommand fbcommand = null;
            FbTransaction fbtransaction = null;
        
            DataRow row = null;
            List<string> list_sql_strings = null;
            IntPtr meinIntPtr = IntPtr.Zero;
            string meldung_text = null;
            string sql_string_einzeln = null;
            string sql_string = null;
            int anz = 0;
            bool ergebnis = false;
            bool wert = false;
            int fehlernr = 0;
            int anz_sql = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (p_frm_import_dgv_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (l_user_fb_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;




            byte ibg = 0;
            for (ibg = 1; ibg == i; ibg++)
            {
                DateTime d1 = DateTime.Now;
                DateTime d2 = DateTime.Now;
                double dz = 0;

                d1 = DateTime.Now;


                cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = false;


                // All strings are generated before the transaction opens; the list keeps the row
                // order, so the statements run in file order.
                list_sql_strings = null;
                list_sql_strings = new List<string>();
                anz_sql = 0;
                anz_sql = p_frm_import_dgv_tabelle.Rows.Count;
                for (int i2 = 0; i2 < anz_sql; i2 = i2 + 1)
                {
                    row = null;
                    row = p_frm_import_dgv_tabelle.Rows[i2];

                    sql_string = string.Empty;
                    sql_string = pr_f_fd_sql_string_generator_datensaetze_anlegen_stringbuilder_02_minimal_spalten(l_fb_tabelle_basis: l_user_fb_tabelle, l_row: row);
                    list_sql_strings.Add(sql_string);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;





                try
                {
                    anz = anz + 1;
                    wert = false;

                    fbtransaction = null;
                    // The transaction is added to p_fb_datenbank's l_liste_fb_transactions, and
                    // the command below to l_liste_fb_commands. An exception from BeginTransaction
                    // is logged and leads to the stop check that follows.
                    fbtransaction = p_fb_datenbank.p_fb_connection.BeginTransaction();
                    p_fb_datenbank.l_liste_fb_transactions.Add(fbtransaction);
                    wert = true;
                }
                catch (Exception ex1)
                {
                    cls_try.p_f_err(ex1, true, true, false, string.Format("{0} - {1}", this, anz));
                }

                fehlernr = fehlernr + 1;
                // A transaction that could not be opened stops the method before any command is
                // created.
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                // One command object is reused for every statement; it is bound to the transaction
                // only when one was opened.
                fbcommand = null;
                fbcommand = new FbCommand();
                p_fb_datenbank.l_liste_fb_commands.Add(fbcommand);
                fbcommand.Connection = p_fb_datenbank.p_fb_connection;

                if (fbtransaction != null)
                {
                    fbcommand.Transaction = fbtransaction;
                }

                try
                {
                    anz = anz + 1;
                    wert = false;
                    {
                        anz_sql = 0;
                        anz_sql = list_sql_strings.Count;
                        for (int i5 = 0; i5 < anz_sql; i5 = i5 + 1)
                        {
                            sql_string_einzeln = null;
                            sql_string_einzeln = list_sql_strings[i5];

                            // For Dialect 1 databases each string is converted by
                            // cls_texte.p_f_sql_string_dialect_1. The SQL history records strings
                            // only when the ini setting asks for it, and each string is passed to
                            // cls_code_sql.p_v_sql_string_anzeigen before it runs.
                            if (p_fb_datenbank.p_fb_connection_string_builder.Dialect == 1)
                            {
                                sql_string_einzeln = cls_texte.p_f_sql_string_dialect_1(sql_string_einzeln);
                            }
                            if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) p_fb_datenbank.p_liste_sql_strings.p_v_add(sql_string_einzeln);

                            fbcommand.CommandText = sql_string_einzeln;

                            cls_code_sql.p_v_sql_string_anzeigen(p_fb_datenbank, fbcommand.CommandText);

                            // The first exception jumps to the catch, so wert stays false and the
                            // remaining statements are not run.
                            fbcommand.ExecuteNonQuery();

                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                    wert = true;
                }
                catch (Exception ex1)
                {
                    cls_try.p_f_err(ex1, true, true, false, string.Format("{0} - {1}", this, anz));
                }

                fehlernr = fehlernr + 1;
                // A failed statement stops without leaving the block, so the rollback branch below
                // still runs.
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);



                // The commit comes only after every statement has run. A failed commit leaves wert
                // false and also leads into the rollback branch.
                if (wert)
                {
                    try
                    {
                        anz = anz + 1;
                        wert = false;
                        fbtransaction.Commit();
                        wert = true;
                    }
                    catch (Exception ex2)
                    {
                        cls_try.p_f_err(ex2, true, true, false, string.Format("{0} - {1} - {2}", this, anz, ex2.Message));
                    }

                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                }






                if (!wert)
                {
                    // CommandText still holds the statement that failed, or the last statement
                    // when the commit failed, so that text goes to the error log.
                    cls_fehler_loggen.p_v_meldung_loggen(fbcommand.CommandText);

                    meinIntPtr = IntPtr.Zero;
                    meinIntPtr = cls_frm_code.p_v_fenster_suchen("GartaRia - Fortschritt");
                    if (meinIntPtr != IntPtr.Zero)
                    {
                        cls_frm_code.p_v_fenster_schliessen(meinIntPtr);
                    }

                    meldung_text = string.Empty;
                    meldung_text += pc_txt.fehler_beim_ausfuehren_sql_string;
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(meldung_text
                    , true, null);

                    try
                    {
                        anz = anz + 1;
                        wert = false;
                        // A failed rollback is logged and stops as well; either way the method
                        // then returns false.
                        fbtransaction.Rollback();
                        wert = true;
                    }
                    catch (Exception ex2)
                    {
                        cls_try.p_f_err(ex2, true, true, false, string.Format("{0} - {1}", this, anz));
                    }

                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    ergebnis = false;
                    break;
                }
                if (cls_statics.p_eigenschaften.p_stop) break;




                ergebnis = true;
            }
            ibg = 0;






            // The shared log-error flag, cleared before the batch, is checked again here; a set
            // flag produces one warning and is cleared.
            if (cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei)
            {
                cls_msgbox.p_f_frm_msgbox_warnung_ok("Es sind Fehler aufgetreten - bitte log Datei prüfen.", true, null);
                cls_statics.p_eigenschaften.p_fehler_aufgetreten_log_datei = false;
            }

            if (fbtransaction != null)
            {
                if (fbtransaction.IsolationLevel != IsolationLevel.ReadCommitted)
                {
                    fbtransaction.Rollback();
                    cls_msgbox.p_f_frm_msgbox_warnung_ok("FBTransaction wurde rückgängig gemacht (Rollback)."
                                    , true, null);
                }


            }
            // The dispose helpers return the value that is stored back into the variables, which
            // are then cleared.
            fbcommand = cls_dispose.p_f_dispose_fb_command(fbcommand);
            fbtransaction = cls_dispose.p_f_dispose_fb_transaction(fbtransaction);



            fbcommand = null;
            fbtransaction = null;

            list_sql_strings = null;
            row = null;
            return ergebnis;
        }

        /// <summary>
        /// Builds and runs one positional INSERT INTO "table" VALUES (…) for a single row. The
        /// values follow the column order of the row's DataTable, and the type and nullability of
        /// value n are read from row n of the table's p_dt_fb_spalten, so both must list the
        /// columns in the same order. Text is quoted, date values go through a helper, and other
        /// values are written as CAST('value' AS type).
        /// </summary>
        private bool pr_f_fd_datensatz_importieren(cls_fb_tabelle_basis l_fb_tabelle_basis, DataRow l_row)
        {
            cls_startwerte.p_v_default();

            FbDbType fb_type = FbDbType.Array;
            DataRow[] tabelle_relations = null;
            cls_datatable tabelle_clone = null;
            DataRow label = null;
            DataColumn column = null;
            StringBuilder sb = null;
            object w_wert = null;
            object w_value = null;
            string text_search = null;
            string text_repl_search = null;
            string text_zuweisung = null;
            int numeric_precision = 0;
            int numeric_scale = 0;
            int anz = 0;
            int anz_column = 0;
            int column_number = 0;
            bool wert = false;
            bool wert_fb_type = false;
            bool wert_allow_dbnull = false;
            bool wert_db_null = false;
            bool ergebnis = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                // The table needs primary-key and column metadata with at least one column, and
                // the row needs at least one value.
                if (l_fb_tabelle_basis == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (l_fb_tabelle_basis.p_fb_primary_keys == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (l_fb_tabelle_basis.p_dt_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                anz = 0;
                anz = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

                fehlernr = fehlernr + 1;
                if (anz == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                fehlernr = fehlernr + 1;
                if (l_row == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                anz = 0;
                anz = l_row.ItemArray.Length;

                fehlernr = fehlernr + 1;
                if (anz == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibg = 0;
            for (ibg = 1; ibg == i; ibg++)
            {
                tabelle_clone = null;
                // The converted copy of the row's table is used only to walk the column names and
                // positions; it is disposed at the end.
                tabelle_clone = cls_konvertierung.p_f_datatable_zu_cls_datatable(l_row.Table);

                DateTime d1 = DateTime.Now;
                DateTime d2 = DateTime.Now;
                double dz = 0;

                d1 = DateTime.Now;

                sb = null;
                sb = new StringBuilder();

                sb.Append(cls_texte.p_f_format(
                "INSERT INTO \"{0}\" VALUES ("
                , l_fb_tabelle_basis.p_name));

                if (cls_statics.p_eigenschaften.p_stop) break;

                anz_column = 0;
                anz_column = tabelle_clone.Columns.Count;

                for (int i2 = 0; i2 < anz_column; i2 = i2 + 1)
                {
                    column = null;
                    column = tabelle_clone.Columns[i2];

                    text_search = string.Empty;
                    text_search = column.ColumnName;

                    column_number = 0;
                    column_number = column.Ordinal;

                    label = null;
                    label = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[column_number];

                    wert_fb_type = false;
                    // ProviderType must name an FbDbType member, otherwise the row stops.
                    // AllowDBNull decides whether a missing value may become NULL.
                    wert_fb_type = Enum.TryParse<FbDbType>(label["ProviderType"].ToString(), out fb_type);

                    fehlernr = fehlernr + 1;
                    if (!wert_fb_type) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    wert_allow_dbnull = false;
                    wert_allow_dbnull = cls_konvertierung.p_f_object_als_bool_convert(label["AllowDBNull"]);
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    w_wert = null;
                    // The value is read by column name from the original row, not from the
                    // converted copy.
                    w_wert = l_row[text_search];

                    wert_db_null = false;
                    wert_db_null = w_wert is DBNull;

                    // For nullable columns, DBNull becomes NULL, and for Binary and Text an empty
                    // formatted value becomes NULL too. Every appended value ends with ", ", which
                    // is cut off after the loop.
                    if (wert_allow_dbnull)
                    {
                        if (wert_db_null)
                        {
                            sb.Append("NULL, ");
                            continue;
                        }
                        else if (fb_type == FbDbType.Binary | fb_type == FbDbType.Text)
                        {
                            text_repl_search = string.Empty;
                            text_repl_search = string.Format("{0}", w_wert);

                            if (string.IsNullOrEmpty(text_repl_search))
                            {
                                sb.Append("NULL, ");
                                continue;
                            }
                        }
                    }

                    // A DBNull value in a NOT NULL column gets a default instead. The column's
                    // relation row, where the trimmed RDB$FIELD_NAME equals the column name,
                    // supplies RDB$DEFAULT_SOURCE; if that is empty, the default value for the
                    // column's type from p_fb_spalten_typen is used.
                    if (wert_db_null)
                    {
                        text_zuweisung = string.Empty;
                        text_zuweisung = cls_texte.p_f_format(
                        "TRIM({0}) = '{1}'"
                        , "RDB$FIELD_NAME", text_search);
                        if (cls_statics.p_eigenschaften.p_stop) break;



                        try
                        {
                            anz = anz + 1;
                            tabelle_relations = null;
                            // DataTable.Select filters p_dt_fb_relations with that expression, and
                            // only the first match is used. An exception leaves tabelle_relations
                            // null, which stops the row.
                            tabelle_relations = l_fb_tabelle_basis.p_dt_fb_relations.Select(text_zuweisung);
                        }
                        catch (Exception ex1)
                        {
                            cls_try.p_f_err(ex1, true, true, false, string.Format("{0} - {1}", this, anz));
                        }

                        fehlernr = fehlernr + 1;
                        if (tabelle_relations == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                        if (cls_statics.p_eigenschaften.p_stop) break;



                        text_repl_search = string.Empty;
                        if (!(tabelle_relations.Length == 0))
                        {
                            try
                            {
                                anz = anz + 1;
                                wert = false;

                                text_repl_search = string.Empty;
                                text_repl_search = tabelle_relations[0]["RDB$DEFAULT_SOURCE"].ToString();

                                wert = true;
                            }
                            catch (Exception ex2)
                            {
                                cls_try.p_f_err(ex2, true, true, false, string.Format("{0} - {1}", this, anz));
                            }

                            fehlernr = fehlernr + 1;
                            if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                            if (cls_statics.p_eigenschaften.p_stop) break;

                        }

                        if (string.IsNullOrEmpty(text_repl_search))
                        {
                            try
                            {
                                anz = anz + 1;
                                wert = false;
                                w_wert = null;
                                w_wert = cls_statics.p_eigenschaften.p_fb_spalten_typen.p_f_item_fb_datentyp(fb_type).p_DefaultValue;

                                text_repl_search = string.Empty;
                                text_repl_search = string.Format("{0}", w_wert);

                                // The type's default is prepared for display by a cls_texte helper
                                // and becomes the value. text_repl_search is then cleared, so the
                                // DEFAULT handling below is skipped.
                                w_wert = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(text_repl_search);
                                wert = true;
                            }
                            catch (Exception ex3)
                            {
                                cls_try.p_f_err(ex3, true, true, false, string.Format("{0} - {1}", this, anz));
                            }

                            fehlernr = fehlernr + 1;
                            if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                            if (cls_statics.p_eigenschaften.p_stop) break;

                            text_repl_search = string.Empty;
                        }

                        // A default source such as DEFAULT 'abc' is reduced to abc: first the
                        // prefix DEFAULT with a space and quote is removed, then a trailing quote.
                        // Only sources whose first 7 characters read DEFAULT are used this way.
                        if (!string.IsNullOrEmpty(text_repl_search))
                        {
                            int int_teil_string = 0;
                            int_teil_string = 7;
                            if (text_repl_search.Substring(0, int_teil_string) == "DEFAULT")
                            {
                                text_search = string.Empty;
                                text_search += "DEFAULT";
                                text_search += " '";
                                try
                                {
                                    anz = anz + 1;
                                    wert = false;

                                    text_repl_search = text_repl_search.Replace(text_search, string.Empty);

                                    if (text_repl_search.Substring(text_repl_search.Length - 1, 1) == "'")
                                    {
                                        text_repl_search = cls_texte.p_f_letzte_zeichen_loeschen(text_repl_search, 1);
                                    }

                                    w_wert = text_repl_search;

                                    wert = true;
                                }
                                catch (Exception ex4)
                                {
                                    cls_try.p_f_err(ex4, true, true, false, string.Format("{0} - {1}", this, anz));
                                }

                                fehlernr = fehlernr + 1;
                                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                                if (cls_statics.p_eigenschaften.p_stop) break;

                                text_repl_search = string.Empty;
                            }
                        }

                    }


                    try
                    {
                        anz = anz + 1;
                        wert = false;

                        // For text types, single quotes are doubled and the value is wrapped in
                        // quotes, e.g. O'Brien becomes 'O''Brien'. An empty value becomes NULL
                        // even in a NOT NULL column, and nothing else is appended for that column.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(fb_type))
                        {
                            text_repl_search = string.Empty;
                            text_repl_search = string.Format("{0}", w_wert);

                            if (!string.IsNullOrEmpty(text_repl_search))
                            {
                                cls_statics.p_eigenschaften.p_dummy = "hier nicht";


                                fehlernr = fehlernr + 1;
                                if (string.IsNullOrEmpty(text_repl_search)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + this + " - " + fehlernr);
                                if (cls_statics.p_eigenschaften.p_stop) break;



                                text_repl_search = text_repl_search.Replace("'", "''");

                                w_wert = text_repl_search;

                                sb.Append("'");
                                sb.Append(w_wert);
                                sb.Append("', ");
                            }
                            else
                            {
                                sb.Append("NULL, ");
                            }


                            continue;
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(fb_type))
                        {
                            // Date, time and timestamp values are appended by
                            // cls_code_sql.p_f_date_time_timestamp in its alle_zellen mode; an
                            // empty value becomes NULL when the column is nullable.
                            text_repl_search = string.Empty;
                            text_repl_search = string.Format("{0}", w_wert);

                            if (string.IsNullOrEmpty(text_repl_search))
                            {
                                if (wert_allow_dbnull)
                                {
                                    sb.Append("NULL, ");
                                }
                            }

                            if (!string.IsNullOrEmpty(text_repl_search))
                            {
                                sb = cls_code_sql.p_f_date_time_timestamp(
                                sb
                                , fb_type
                                , text_repl_search
                                , pc_enum.sql_string_methode.alle_zellen);
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;

                            continue;
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(fb_type))
                        {
                            // Float and double values get their decimal comma replaced by a point,
                            // e.g. 3,75 becomes 3.75, and are then written through the CAST below.
                            text_repl_search = string.Empty;
                            text_repl_search = string.Format("{0}", w_wert);

                            text_repl_search = text_repl_search.Replace(",", ".");

                            w_wert = text_repl_search;
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(fb_type))
                        {
                            // Numeric and decimal values get the same comma handling. They also
                            // read NumericPrecision and NumericScale of the column, each left at 0
                            // when DBNull, for the (precision,scale) suffix of the CAST. Example:
                            // 12,50 with 9 and 2 gives CAST('12.50' AS …(9,2)).
                            text_repl_search = string.Empty;
                            text_repl_search = string.Format("{0}", w_wert);

                            text_repl_search = text_repl_search.Replace(",", ".");

                            w_wert = text_repl_search;

                            try
                            {
                                anz = anz + 1;
                                label = null;
                                label = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[column_number];
                            }
                            catch (Exception ex4)
                            {
                                cls_try.p_f_err(ex4, true, true, false, string.Format("{0} - {1}", this, anz));
                            }

                            fehlernr = fehlernr + 1;
                            if (label == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                            if (cls_statics.p_eigenschaften.p_stop) break;

                            numeric_precision = 0;
                            numeric_scale = 0;

                            try
                            {
                                anz = anz + 1;
                                wert_db_null = false;
                                w_value = null;
                                w_value = label["NumericPrecision"];
                                if (!(w_value is DBNull))
                                {
                                    numeric_precision = cls_konvertierung.p_f_object_als_int32_convert(label["NumericPrecision"]);
                                    if (cls_statics.p_eigenschaften.p_stop) break;
                                }
                                wert_db_null = true;
                            }
                            catch (Exception ex5)
                            {
                                cls_try.p_f_err(ex5, true, true, false, string.Format("{0} - {1}", this, anz));
                            }

                            fehlernr = fehlernr + 1;
                            if (!wert_db_null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                            if (cls_statics.p_eigenschaften.p_stop) break;

                            try
                            {
                                anz = anz + 1;
                                wert_db_null = false;
                                w_value = null;
                                w_value = label["NumericScale"];
                                if (!(w_value is DBNull))
                                {
                                    numeric_scale = cls_konvertierung.p_f_object_als_int32_convert(label["NumericScale"]);
                                    if (cls_statics.p_eigenschaften.p_stop) break;
                                }
                                wert_db_null = true;
                            }
                            catch (Exception ex5)
                            {
                                cls_try.p_f_err(ex5, true, true, false, string.Format("{0} - {1}", this, anz));
                            }

                            fehlernr = fehlernr + 1;
                            if (!wert_db_null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                            if (cls_statics.p_eigenschaften.p_stop) break;



                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(fb_type))
                        {
                            // Boolean columns show this warning for each value and are then
                            // written like other values through the CAST.
                            cls_msgbox.p_f_frm_msgbox_warnung_ok("Der Datentyp 'Boolean' ist\r\nnoch nicht vollständig integriert.", true, null);
                        }

                        // Any quote still in the value is doubled inside the CAST literal; the SQL
                        // type name comes from cls_code.p_f_fb_typ_append.
                        sb.Append("CAST('");
                        sb.Append(string.Format("{0}", w_wert).Replace("'", "''"));
                        sb.Append("' AS ");
                        sb = cls_code.p_f_fb_typ_append(sb, fb_type);

                        if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(fb_type))
                        {
                            sb.Append("(");
                            sb.Append(numeric_precision);
                            sb.Append(",");
                            sb.Append(numeric_scale);
                            sb.Append(")");
                        }
                        sb.Append("), ");


                        wert = true;
                    }
                    catch (Exception ex6)
                    {
                        cls_try.p_f_err(ex6, true, true, false, string.Format("{0} - {1}", this, anz));
                    }

                    fehlernr = fehlernr + 1;
                    if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                if (cls_statics.p_eigenschaften.p_stop) break;






                text_search = string.Empty;
                text_search = sb.ToString();
                // The last value left a trailing ", ". Cutting two characters and closing gives
                // e.g. INSERT INTO "KUNDEN" VALUES ('Meier', NULL);. The statement runs at once
                // through cls_fb_db_schreiben, with one call per row.
                text_search = cls_texte.p_f_letzte_zeichen_loeschen(text_search, 2);


                text_search += ");";



                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;
                d1 = DateTime.Now;

                wert = false;
                wert = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, text_search, false, false);

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                d2 = DateTime.Now;
                dz = (d2 - d1).TotalMilliseconds;


                ergebnis = true;
            }
            ibg = 0;

            tabelle_clone = cls_dispose.p_f_dispose_cls_datatable(tabelle_clone);

            tabelle_relations = null;
            tabelle_clone = null;
            label = null;
            column = null;
            sb = null;
            w_wert = null;
            w_value = null;
            return ergebnis;
        }

        /// <summary>
        /// Builds, without running it, an INSERT with an explicit column list that names only the
        /// row's non-empty fields, so empty fields are left to the table's defaults. Field n takes
        /// its name and FbDbType from entry n of p_fb_spalten. For numeric and decimal it also
        /// takes precision and scale from row n of the table's p_dt_fb_spalten. Returns an empty
        /// string when a step stops.
        /// </summary>
        private string pr_f_fd_sql_string_generator_datensaetze_anlegen_stringbuilder_02_minimal_spalten(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            DataRow l_row
            )
            {
            cls_startwerte.p_v_default();

            FbDbType fb_type = FbDbType.Array;
            cls_datatable tabelle_clone = null;
            DataRow row = null;
            StringBuilder long_sb = null;
            StringBuilder sb_spalten = null;
            StringBuilder sb_values = null;
            object[] object_array = null;
            object w_wert = null;
            string text = null;
            string text_search = null;
            string text_repl_search = null;
            string text_zuweisung = null;
            int anz_column = 0;
            int inc_object_number = 0;
            int numeric_precision = 0;
            int numeric_scale = 0;
            bool wert = false;
            bool wert_db_null = false;
            string ergebnis = null;
            int fehlernr = 0;
            int anz = 0;

            ergebnis = string.Empty;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (l_fb_tabelle_basis == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (l_row == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                if (p_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte i5 = 0;
            for (i5 = 1; i5 == i; i5++)
            {


                object_array = null;
                // ItemArray gives the row's values in column order; position n is matched with
                // p_fb_spalten entry n and with metadata row n.
                object_array = l_row.ItemArray;

                long_sb = null;
                long_sb = new StringBuilder();

                long_sb.Append(cls_texte.p_f_format(
                "INSERT INTO \"{0}\""
                , l_fb_tabelle_basis.p_name));

                if (cls_statics.p_eigenschaften.p_stop) break;

                sb_spalten = null;
                sb_spalten = new StringBuilder();
                sb_spalten.Append(" (");

                sb_values = null;
                sb_values = new StringBuilder();
                sb_values.Append(" VALUES (");

                try
                {
                    anz = anz + 1;
                    wert = false;
                    inc_object_number = -1;
                    anz_column = 0;
                    anz_column = object_array.Length;
                    for (int i2 = 0; i2 < anz_column; i2 = i2 + 1)
                    {
                        w_wert = null;
                        w_wert = object_array[i2];

                        inc_object_number = inc_object_number + 1;

                        text_search = string.Empty;
                        text_search = string.Format("{0}", w_wert);

                        wert_db_null = false;
                        // A field is skipped when its formatted text is empty, which covers both
                        // DBNull and empty strings; neither its column name nor a value is added.
                        wert_db_null = string.IsNullOrEmpty(text_search);
                        if (wert_db_null)
                        {
                            continue;
                        }

                        if (p_text_in_anfuehrungszeichen)
                        {
                            cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                            fehlernr = fehlernr + 1;
                            if (string.IsNullOrEmpty(text_search)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + this + " - " + fehlernr);
                            if (cls_statics.p_eigenschaften.p_stop) break;
                        }


                        fb_type = p_fb_spalten[inc_object_number].p_FbDbType;

                        text_repl_search = string.Empty;
                        text_repl_search = p_fb_spalten[inc_object_number].p_ColumnName;



                        // Straight and typographic single quotes all become a doubled straight
                        // quote, e.g. It’s becomes 'It''s', so the stored text holds a straight
                        // apostrophe.
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_char.Contains(fb_type))
                        {
                            if (!wert_db_null)
                            {
                                text_search = text_search.Replace("'", "''");
                                text_search = text_search.Replace("’", "''");
                                text_search = text_search.Replace("‘", "''");

                                sb_values.Append("'");
                                sb_values.Append(text_search);
                                sb_values.Append("'");
                                sb_values.Append(", ");

                                sb_spalten.Append("\"");
                                sb_spalten.Append(text_repl_search);
                                sb_spalten.Append("\"");
                                sb_spalten.Append(", ");
                            }
                        }
                        else if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(fb_type))
                        {
                            // Commas become points, then the helper appends the literal in its
                            // nur_zellen_mit_wert mode; the column name is added after the value.
                            text_search = text_search.Replace(",", ".");

                            sb_values = cls_code_sql.p_f_date_time_timestamp(
                            sb_values
                            , fb_type
                            , text_search
                            , pc_enum.sql_string_methode.nur_zellen_mit_wert);
                            if (cls_statics.p_eigenschaften.p_stop) break;


                            sb_spalten.Append("\"");
                            sb_spalten.Append(text_repl_search);
                            sb_spalten.Append("\"");
                            sb_spalten.Append(", ");
                        }
                        else
                        {
                            // Other types are normalised by type-specific text helpers (decimal,
                            // float, double, integer, boolean) and then written as CAST('value' AS
                            // type), with quotes in the helper's result doubled.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(fb_type))
                            {
                                text_search = cls_texte.p_f_datatyp_decimal(text_search, true);
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_float_double.Contains(fb_type))
                            {
                                if (fb_type == FbDbType.Float)
                                {
                                    text_search = cls_texte.p_f_datatyp_float(text_search);
                                }
                                else if (fb_type == FbDbType.Double)
                                {
                                    text_search = cls_texte.p_f_datatyp_double(text_search);
                                }
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_integer.Contains(fb_type))
                            {
                                text_search = cls_texte.p_f_text_korrigieren_short_int_long(text_search);
                            }
                            else if (cls_statics.p_eigenschaften.p_fb_datentypen_bool.Contains(fb_type))
                            {
                                // Boolean text is first converted by cls_konvertierung and then
                                // goes into the CAST like any other value.
                                text_search = cls_konvertierung.p_f_konvertiert_einen_wert_nach_boolean(text_search);
                            }

                            sb_values.Append("CAST('");
                            sb_values.Append(string.Format("{0}", text_search).Replace("'", "''"));
                            sb_values.Append("' AS ");
                            sb_values = cls_code.p_f_fb_typ_append(sb_values, fb_type);

                            // Precision and scale come from the metadata row at the same position
                            // as the field, and a DBNull entry keeps 0. Example: NumericPrecision
                            // 9 and NumericScale 2 add (9,2) after the type name.
                            if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(fb_type))
                            {
                                try
                                {
                                    anz = anz + 1;
                                    row = null;
                                    row = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[inc_object_number];
                                }
                                catch (Exception ex4)
                                {
                                    cls_try.p_f_err(ex4, true, true, false, string.Format("{0} - {1}", this, anz));
                                }

                                fehlernr = fehlernr + 1;
                                if (row == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                                if (cls_statics.p_eigenschaften.p_stop) break;

                                numeric_precision = 0;
                                numeric_scale = 0;

                                try
                                {
                                    anz = anz + 1;
                                    wert_db_null = false;
                                    w_wert = null;
                                    w_wert = row["NumericPrecision"];
                                    if (!(w_wert is DBNull))
                                    {
                                        numeric_precision = cls_konvertierung.p_f_object_als_int32_convert(row["NumericPrecision"]);
                                        if (cls_statics.p_eigenschaften.p_stop) break;
                                    }
                                    wert_db_null = true;
                                }
                                catch (Exception ex5)
                                {
                                    cls_try.p_f_err(ex5, true, true, false, string.Format("{0} - {1}", this, anz));
                                }

                                fehlernr = fehlernr + 1;
                                if (!wert_db_null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                                if (cls_statics.p_eigenschaften.p_stop) break;

                                try
                                {
                                    anz = anz + 1;
                                    wert_db_null = false;
                                    w_wert = null;
                                    w_wert = row["NumericScale"];
                                    if (!(w_wert is DBNull))
                                    {
                                        numeric_scale = cls_konvertierung.p_f_object_als_int32_convert(row["NumericScale"]);
                                        if (cls_statics.p_eigenschaften.p_stop) break;
                                    }
                                    wert_db_null = true;
                                }
                                catch (Exception ex5)
                                {
                                    cls_try.p_f_err(ex5, true, true, false, string.Format("{0} - {1}", this, anz));
                                }

                                fehlernr = fehlernr + 1;
                                if (!wert_db_null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                                if (cls_statics.p_eigenschaften.p_stop) break;



                                sb_values.Append("(");
                                sb_values.Append(numeric_precision);
                                sb_values.Append(",");
                                sb_values.Append(numeric_scale);
                                sb_values.Append(")");
                            }
                            sb_values.Append("), ");


                            sb_spalten.Append("\"");
                            sb_spalten.Append(text_repl_search);
                            sb_spalten.Append("\"");
                            sb_spalten.Append(", ");

                        }

                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    wert = true;
                }
                catch (Exception ex6)
                {
                    cls_try.p_f_err(ex6, true, true, false, string.Format("{0} - {1}", this, anz));
                }

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;



                text = null;
                text = long_sb.ToString();

                // If sb_spalten still holds only " (", every field was empty, and the statement
                // becomes INSERT INTO "T" DEFAULT VALUES;.
                if (sb_spalten.Length == 2)
                {
                    ergebnis = text + " DEFAULT VALUES;";
                    break;
                }

                // Both builders end with ", ". Cutting two characters from each and joining gives
                // e.g. INSERT INTO "KUNDEN" ("NAME", "ORT")  VALUES ('Meier', 'Bonn');.
                sb_values.Remove(sb_values.Length - 2, 2);
                sb_values.Append(");");
                text_search = null;
                text_search = sb_values.ToString();

                sb_spalten.Remove(sb_spalten.Length - 2, 2);
                sb_spalten.Append(") ");
                text_repl_search = null;
                text_repl_search = sb_spalten.ToString();



                text_zuweisung = string.Empty;
                text_zuweisung += text;
                text_zuweisung += text_repl_search;
                text_zuweisung += text_search;




                ergebnis = text_zuweisung;
            }
            i5 = 0;


            tabelle_clone = cls_dispose.p_f_dispose_cls_datatable(tabelle_clone);

            tabelle_clone = null;
            row = null;
            long_sb = null;
            sb_spalten = null;
            sb_values = null;
            object_array = null;
            w_wert = null;
            return ergebnis;
        }






        /// <summary>
        /// Line-by-line analysis. The first line, split by the delimiter, gives the header. With
        /// p_daten_uebernehmen the other lines pass through up to four rework passes, each building
        /// a new list that replaces p_liste_eingelesene_zeilen: quote handling, delimiters inside
        /// quotes, multi-line fields and the ID prefix. Each resulting line is then split into a
        /// row with its placeholders restored; lines whose field count differs from the table's
        /// columns count as faulty.
        /// </summary>
        private bool pr_f_csv_import_datei_auswerten_v2()
        {
            cls_startwerte.p_v_default();

            cls_datatable tabelle = null;
            DataRow row = null;
            List<string> neue_liste = null;
            List<string> kopfzeilen_liste = null;
            string[] spalten_array = null;
            string trennzeichen = null;
            string erste_zeile = null;
            string zeile = null;
            string zeile_zusammen = null;
            string text_anfang = null;
            string text_ende = null;
            string text_teil_1 = null;
            string text_teil_2 = null;
            string text_teil_3 = null;
            string text_temp = null;
            string feld = null;
            string such_trenn_anf_3 = null;
            string ersatz_trenn_anf_3 = null;
            string such_anf_3_trenn = null;
            string ersatz_anf_3_trenn = null;
            string such_leeres_feld = null;
            string ersatz_leeres_feld = null;
            string such_feld_anfang = null;
            string such_feld_ende = null;
            int anz = 0;
            int anz_gesamt = 0;
            int anz_fehlerhaft = 0;
            int anz_erfolgreich = 0;
            int anz_felder = 0;
            int anz_zeilen = 0;
            int anz_spalten = 0;
            int anz_split = 0;
            int anz_felder_nicht_leer = 0;
            int pos_anfuehrungszeichen = 0;
            int pos_letztes_anfuehrungszeichen = 0;
            int pos_start = 0;
            int pos_ende = 0;
            int pos_trennzeichen = 0;
            int pos_suche = 0;
            int laenge_feld_anfang = 0;
            int laenge_feld_ende = 0;
            int index_letzte_zeile = 0;
            int id_zaehler = 0;
            int laenge_trennzeichen = 0;
            int anz_versuche = 0;
            bool wert = false;
            bool enthaelt_anfuehrungszeichen = false;
            bool weiter = false;
            bool paar_vollstaendig = false;
            bool ergebnis = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (p_liste_eingelesene_zeilen == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                anz = 0;
                anz = p_liste_eingelesene_zeilen.Count;

                fehlernr = fehlernr + 1;
                if (anz == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                trennzeichen = string.Empty;
                trennzeichen = p_trennzeichen;

                laenge_trennzeichen = 0;
                laenge_trennzeichen = trennzeichen.Length;

                p_frm_import_tb_text = string.Empty;
                // The form gets the file text before any line is removed or reworked.
                p_frm_import_tb_text = pr_f_gesamt_text_aus_text_liste_erstellen(p_textzeilen_liste: p_liste_eingelesene_zeilen);

                pr_text_liste_bck = null;
                pr_text_liste_bck = new List<string>();
                pr_text_liste_bck = p_liste_eingelesene_zeilen;
            }
            ibs = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibk = 0;
            for (ibk = 1; ibk == i; ibk++)
            {
                erste_zeile = string.Empty;
                erste_zeile = p_liste_eingelesene_zeilen[0];

                spalten_array = null;
                // The header's field count, anz_spalten, is the target of the line-break pass and
                // decides whether first and last quoted fields are handled. The table's own column
                // count, which includes an added ID column, is used later when rows are built.
                spalten_array = Regex.Split(erste_zeile, trennzeichen);

                kopfzeilen_liste = null;
                kopfzeilen_liste = cls_konvertierung.p_f_array_zu_liste(spalten_array);

                anz_spalten = 0;
                anz_spalten = spalten_array.Length;

                tabelle = null;
                tabelle = pr_v_kopfzeile_erstellen(l_kopfzeile: kopfzeilen_liste);

                fehlernr = fehlernr + 1;
                if (tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                if (p_erste_zeile_enthaelt_spalte_namen)
                {
                    p_liste_eingelesene_zeilen.RemoveAt(0);
                }
            }
            ibk = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;
            // Without p_daten_uebernehmen the rework and row blocks are skipped, but the result
            // block still runs, so the form gets the header-only table with all counters 0.
            if (!p_daten_uebernehmen) i = 0;


            byte ibv = 0;
            for (ibv = 1; ibv == i; ibv++)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                fehlernr = fehlernr + 1;
                if (tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                if (p_text_in_anfuehrungszeichen)
                {
                    // Placeholders for quoted text, writing P for pc_txt.csv_anfuehrungszeichen
                    // and ; for the delimiter: ;""" becomes ;"P (a field opening with an escaped
                    // quote), """; becomes P"; (a field closing with one), and ;""; becomes ;" ";
                    // so that an empty quoted field is not taken for an escaped quote.
                    such_trenn_anf_3 = string.Empty;
                    such_trenn_anf_3 += trennzeichen;
                    such_trenn_anf_3 += "\"\"\"";

                    ersatz_trenn_anf_3 = string.Empty;
                    ersatz_trenn_anf_3 += trennzeichen;
                    ersatz_trenn_anf_3 += "\"";
                    ersatz_trenn_anf_3 += pc_txt.csv_anfuehrungszeichen;

                    such_anf_3_trenn = string.Empty;
                    such_anf_3_trenn += "\"\"\"";
                    such_anf_3_trenn += trennzeichen;

                    ersatz_anf_3_trenn = string.Empty;
                    ersatz_anf_3_trenn += pc_txt.csv_anfuehrungszeichen;
                    ersatz_anf_3_trenn += "\"";
                    ersatz_anf_3_trenn += trennzeichen;

                    such_leeres_feld = string.Empty;
                    such_leeres_feld += p_trennzeichen;
                    such_leeres_feld += "\"\"";
                    such_leeres_feld += p_trennzeichen;

                    ersatz_leeres_feld = string.Empty;
                    ersatz_leeres_feld += p_trennzeichen;
                    ersatz_leeres_feld += "\" \"";
                    ersatz_leeres_feld += p_trennzeichen;
                }

                if (p_text_enthaelt_trennzeichen)
                {
                    // Opening mark (delimiter plus quote) and closing mark (quote plus delimiter)
                    // of a quoted field, and their lengths, used to cut fields out of a line.
                    such_feld_anfang = string.Empty;
                    such_feld_anfang += trennzeichen;
                    such_feld_anfang += "\"";

                    laenge_feld_anfang = 0;
                    laenge_feld_anfang = such_feld_anfang.Length;

                    such_feld_ende = string.Empty;
                    such_feld_ende += "\"";
                    such_feld_ende += trennzeichen;

                    laenge_feld_ende = 0;
                    laenge_feld_ende = such_feld_ende.Length;
                }

                neue_liste = null;
                neue_liste = new List<string>();

                anz_erfolgreich = 0;
                anz_fehlerhaft = 0;

                if (p_text_in_anfuehrungszeichen)
                {
                    index_letzte_zeile = 0;
                    index_letzte_zeile = anz - 1;

                    anz = 0;
                    anz = p_liste_eingelesene_zeilen.Count;
                    // Empty lines are dropped, and lines without a quote are kept as they are.
                    // Otherwise the placeholders above are applied, a line opening with three
                    // quotes gets a quote plus P, and every remaining doubled quote becomes P. A
                    // line left with no quote, or with an even quote count, is then kept.
                    for (int i2 = 0; i2 < anz; i2 = i2 + 1)
                    {
                        zeile = string.Empty;
                        zeile = p_liste_eingelesene_zeilen[i2];
                        if (string.IsNullOrEmpty(zeile)) continue;

                        enthaelt_anfuehrungszeichen = false;
                        enthaelt_anfuehrungszeichen = zeile.Contains("\"");
                        if (!enthaelt_anfuehrungszeichen)
                        {
                            neue_liste.Add(zeile);
                            continue;
                        }

                        zeile = zeile.Replace(such_trenn_anf_3, ersatz_trenn_anf_3);
                        zeile = zeile.Replace(such_anf_3_trenn, ersatz_anf_3_trenn);

                        if (zeile.Length > 2)
                        {
                            text_anfang = string.Empty;
                            text_anfang = zeile.Substring(0, 3);
                            if (text_anfang == "\"\"\"")
                            {
                                text_temp = string.Empty;
                                text_temp += "\"";
                                text_temp += pc_txt.csv_anfuehrungszeichen;
                                text_temp += zeile.Substring(3);

                                zeile = string.Empty;
                                zeile = text_temp;
                            }
                        }

                        zeile = zeile.Replace(such_leeres_feld, ersatz_leeres_feld);
                        zeile = zeile.Replace("\"\"", pc_txt.csv_anfuehrungszeichen);

                        enthaelt_anfuehrungszeichen = false;
                        enthaelt_anfuehrungszeichen = zeile.Contains("\"");
                        if (!enthaelt_anfuehrungszeichen)
                        {
                            neue_liste.Add(zeile);
                            continue;
                        }

                        paar_vollstaendig = true;
                        paar_vollstaendig = pr_f_zeichenpaar_vollstaendig(zeile);
                        if (paar_vollstaendig)
                        {
                            neue_liste.Add(zeile);
                            continue;
                        }

                        // An odd quote count means a field continues on the next line. The while
                        // loop appends lines from the current one on, separated by
                        // pc_txt.csv_zeilenumbruch, and moves i2 itself, so the for loop skips the
                        // consumed lines. The text is added when one of the quote-count checks
                        // below returns false; if the lines run out first, the gathered text is
                        // added without its trailing separator.
                        weiter = true;
                        zeile_zusammen = string.Empty;
                        while (weiter)
                        {
                            if (!(i2 < anz)) { neue_liste.Add(zeile_zusammen.Substring(0, zeile_zusammen.Length - pc_txt.csv_zeilenumbruch.Length)); break; }

                            zeile_zusammen += p_liste_eingelesene_zeilen[i2];
                            if (string.IsNullOrEmpty(zeile_zusammen) && i2 == index_letzte_zeile) break;
                            if (string.IsNullOrEmpty(zeile_zusammen)) continue;

                            zeile_zusammen = zeile_zusammen.Replace(such_trenn_anf_3, ersatz_trenn_anf_3);
                            zeile_zusammen = zeile_zusammen.Replace(such_anf_3_trenn, ersatz_anf_3_trenn);

                            if (zeile_zusammen.Length > 2)
                            {
                                text_anfang = string.Empty;
                                text_anfang = zeile_zusammen.Substring(0, 3);
                                if (text_anfang == "\"\"\"")
                                {
                                    text_temp = string.Empty;
                                    text_temp += "\"";
                                    text_temp += pc_txt.csv_anfuehrungszeichen;
                                    text_temp += zeile_zusammen.Substring(3);

                                    zeile_zusammen = string.Empty;
                                    zeile_zusammen = text_temp;
                                }
                            }

                            zeile_zusammen = zeile_zusammen.Replace("\"\"", pc_txt.csv_anfuehrungszeichen);

                            // Which checks run depends on how the joined text ends and on whether
                            // its last quote lies after its last delimiter.
                            pos_trennzeichen = 0;
                            pos_trennzeichen = zeile_zusammen.LastIndexOf(trennzeichen);

                            pos_letztes_anfuehrungszeichen = 0;
                            pos_letztes_anfuehrungszeichen = zeile_zusammen.LastIndexOf("\"");

                            text_ende = string.Empty;
                            text_ende = zeile_zusammen.Substring(zeile_zusammen.Length - 1);

                            if (text_ende == "\"" || text_ende == trennzeichen)
                            {
                                if (pos_letztes_anfuehrungszeichen > pos_trennzeichen)
                                {
                                    paar_vollstaendig = true;
                                    paar_vollstaendig = pr_f_zeichenpaar_vollstaendig(zeile_zusammen);
                                    if (!paar_vollstaendig)
                                    {
                                        neue_liste.Add(zeile_zusammen);
                                        break;
                                    }
                                }

                                paar_vollstaendig = true;
                                paar_vollstaendig = pr_f_zeichenpaar_vollstaendig(zeile_zusammen);
                                if (!paar_vollstaendig)
                                {
                                    neue_liste.Add(zeile_zusammen);
                                    break;
                                }
                            }
                            else if (pos_letztes_anfuehrungszeichen < pos_trennzeichen)
                            {
                                paar_vollstaendig = true;
                                paar_vollstaendig = pr_f_zeichenpaar_vollstaendig(zeile_zusammen);
                                if (!paar_vollstaendig)
                                {
                                    neue_liste.Add(zeile_zusammen);
                                    break;
                                }
                            }

                            i2 = i2 + 1;
                            weiter = true;
                            zeile_zusammen += pc_txt.csv_zeilenumbruch;
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    p_liste_eingelesene_zeilen = null;
                    p_liste_eingelesene_zeilen = neue_liste;
                    neue_liste = new List<string>();
                }

                // Delimiters inside quoted fields become pc_txt.csv_trennzeichen, and the field's
                // quotes are dropped. Three cases are handled: a quoted first field, a quoted last
                // field and quoted fields in between. Example with ; and T for the placeholder:
                // "a;b";c becomes aTb;c. Empty lines are dropped, and lines without a quote are
                // kept unchanged.
                if (p_text_enthaelt_trennzeichen)
                {
                    anz = 0;
                    anz = p_liste_eingelesene_zeilen.Count;

                    index_letzte_zeile = 0;
                    index_letzte_zeile = anz - 1;

                    for (int i2 = 0; i2 < anz; i2 = i2 + 1)
                    {
                        zeile = string.Empty;
                        zeile = p_liste_eingelesene_zeilen[i2];
                        if (string.IsNullOrEmpty(zeile)) continue;

                        enthaelt_anfuehrungszeichen = false;
                        enthaelt_anfuehrungszeichen = zeile.Contains("\"");
                        if (!enthaelt_anfuehrungszeichen)
                        {
                            neue_liste.Add(zeile);
                            continue;
                        }

                        text_anfang = string.Empty;
                        text_anfang = zeile.Substring(0, 1);
                        if (text_anfang == "\"")
                        {
                            if (anz_spalten > 1)
                            {
                                pos_ende = 0;
                                pos_ende = zeile.IndexOf(such_feld_ende, 1);
                                if (!(pos_ende == -1))
                                {
                                    text_teil_2 = string.Empty;
                                    // With a one-character delimiter this takes the text between
                                    // the opening quote and the closing quote, and text_teil_3
                                    // starts at the delimiter after it. For "a;b";c the closing
                                    // mark is at 4, giving a;b and ;c.
                                    text_teil_2 = zeile.Substring(1, pos_ende - laenge_trennzeichen);

                                    text_teil_3 = string.Empty;
                                    text_teil_3 = zeile.Substring(pos_ende + laenge_feld_ende - laenge_trennzeichen);

                                    text_teil_2 = text_teil_2.Replace(trennzeichen, pc_txt.csv_trennzeichen);
                                    zeile = text_teil_2 + text_teil_3;

                                    enthaelt_anfuehrungszeichen = false;
                                    enthaelt_anfuehrungszeichen = zeile.Contains("\"");
                                    if (!enthaelt_anfuehrungszeichen)
                                    {
                                        neue_liste.Add(zeile);
                                        continue;
                                    }
                                }
                            }
                        }

                        text_ende = string.Empty;
                        text_ende = zeile.Substring(zeile.Length - 1, 1);
                        if (text_ende == "\"")
                        {
                            if (anz_spalten > 1)
                            {
                                text_temp = string.Empty;
                                // For a quoted last field the final quote is cut off, and the
                                // field starts after the last opening mark. Example: a;"b;c" gives
                                // a; and b;c, so the line becomes a;bTc.
                                text_temp = zeile.Substring(0, zeile.Length - 1);

                                pos_ende = 0;
                                pos_ende = text_temp.LastIndexOf(such_feld_anfang);
                                if (!(pos_ende == -1))
                                {
                                    text_teil_2 = string.Empty;
                                    text_teil_2 = zeile.Substring(0, pos_ende + laenge_trennzeichen);

                                    text_teil_3 = string.Empty;
                                    text_teil_3 = text_temp.Substring(pos_ende + laenge_trennzeichen + 1);

                                    text_teil_3 = text_teil_3.Replace(trennzeichen, pc_txt.csv_trennzeichen);

                                    zeile = string.Empty;
                                    zeile += text_teil_2;
                                    zeile += text_teil_3;

                                    enthaelt_anfuehrungszeichen = false;
                                    enthaelt_anfuehrungszeichen = zeile.Contains("\"");
                                    if (!enthaelt_anfuehrungszeichen)
                                    {
                                        neue_liste.Add(zeile);
                                        continue;
                                    }
                                }
                            }
                        }

                        pos_suche = 0;
                        // For quoted fields in between, each opening mark found from pos_suche is
                        // cut out up to the next closing mark, e.g. x;"a;b";y becomes x;aTb;y. The
                        // loop goes on while the rest after the field still holds a quote.
                        while (enthaelt_anfuehrungszeichen)
                        {
                            pos_start = 0;
                            pos_start = zeile.IndexOf(such_feld_anfang, pos_suche);
                            if (pos_start == -1) break;

                            text_teil_1 = string.Empty;
                            text_teil_1 = zeile.Substring(0, pos_start + laenge_trennzeichen);

                            text_teil_2 = string.Empty;
                            text_teil_2 = zeile.Substring(pos_start + laenge_feld_anfang);

                            pos_ende = 0;
                            pos_ende = text_teil_2.IndexOf(such_feld_ende);
                            if (pos_ende == -1) break;

                            text_teil_3 = string.Empty;
                            text_teil_3 = text_teil_2.Substring(pos_ende + laenge_feld_ende - laenge_trennzeichen);

                            text_teil_2 = text_teil_2.Substring(0, pos_ende);
                            text_teil_2 = text_teil_2.Replace(trennzeichen, pc_txt.csv_trennzeichen);

                            zeile = string.Empty;
                            zeile += text_teil_1;
                            zeile += text_teil_2;
                            zeile += text_teil_3;

                            pos_suche = pos_ende + 1;

                            enthaelt_anfuehrungszeichen = false;
                            enthaelt_anfuehrungszeichen = text_teil_3.Contains("\"");
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        if (string.IsNullOrEmpty(zeile)) continue;

                        neue_liste.Add(zeile);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    p_liste_eingelesene_zeilen = null;
                    p_liste_eingelesene_zeilen = neue_liste;
                    neue_liste = new List<string>();
                }

                // A line with a different field count than the header is joined with the following
                // lines, separated by pc_txt.csv_zeilenumbruch, until its field count matches,
                // exceeds the header or the lines run out; the joined text is added in each case.
                // Example with three columns and N for the separator: 1;Zeile and eins;x give
                // 1;ZeileNeins;x.
                if (p_text_mit_zeilenumbruch)
                {
                    anz = 0;
                    anz = p_liste_eingelesene_zeilen.Count;

                    index_letzte_zeile = 0;
                    index_letzte_zeile = anz - 1;

                    for (int i2 = 0; i2 < anz; i2 = i2 + 1)
                    {
                        zeile = string.Empty;
                        zeile = p_liste_eingelesene_zeilen[i2];
                        if (string.IsNullOrEmpty(zeile)) continue;

                        spalten_array = null;
                        spalten_array = Regex.Split(zeile, trennzeichen);

                        anz_split = 0;
                        anz_split = spalten_array.Length;

                        if (anz_split == anz_spalten)
                        {
                            neue_liste.Add(zeile);
                            continue;
                        }

                        weiter = true;
                        zeile_zusammen = string.Empty;
                        while (weiter)
                        {
                            if (!(i2 < anz)) break;

                            zeile_zusammen += p_liste_eingelesene_zeilen[i2];
                            if (string.IsNullOrEmpty(zeile_zusammen) && i2 == index_letzte_zeile) break;
                            if (string.IsNullOrEmpty(zeile_zusammen)) continue;

                            spalten_array = null;
                            spalten_array = Regex.Split(zeile_zusammen, trennzeichen);

                            anz_split = 0;
                            anz_split = spalten_array.Length;

                            if (anz_split == anz_spalten)
                            {
                                weiter = false;
                                break;
                            }
                            if (anz_split > anz_spalten) break;

                            i2 = i2 + 1;
                            weiter = true;
                            zeile_zusammen += pc_txt.csv_zeilenumbruch;
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;

                        neue_liste.Add(zeile_zusammen);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    p_liste_eingelesene_zeilen = null;
                    p_liste_eingelesene_zeilen = neue_liste;
                    neue_liste = new List<string>();
                }

                // Each line gets a running number and the delimiter in front, counting from 1
                // because the header table has no rows yet. Example: a;b becomes 1;a;b, matching
                // the ID column in the header table.
                if (p_prim_key_spalte_id_erstellen)
                {
                    id_zaehler = 0;
                    id_zaehler = tabelle.Rows.Count;

                    anz = 0;
                    anz = p_liste_eingelesene_zeilen.Count;
                    for (int i2 = 0; i2 < anz; i2 = i2 + 1)
                    {
                        id_zaehler = id_zaehler + 1;

                        zeile_zusammen = string.Empty;
                        zeile_zusammen += id_zaehler;
                        zeile_zusammen += trennzeichen;
                        zeile_zusammen += p_liste_eingelesene_zeilen[i2];

                        neue_liste.Add(zeile_zusammen);
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    p_liste_eingelesene_zeilen = null;
                    p_liste_eingelesene_zeilen = neue_liste;
                    neue_liste = new List<string>();
                }
            }
            ibv = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibz = 0;
            for (ibz = 1; ibz == i; ibz++)
            {
                anz_felder_nicht_leer = 0;

                anz_spalten = 0;
                // From here on the target is the table's column count, which includes an ID column
                // when one was added.
                anz_spalten = tabelle.Columns.Count;

                anz_gesamt = 0;
                anz_gesamt = p_liste_eingelesene_zeilen.Count;

                anz_zeilen = 0;
                anz_zeilen = p_liste_eingelesene_zeilen.Count;
                for (int i2 = 0; i2 < anz_zeilen; i2 = i2 + 1)
                {
                    zeile = null;
                    zeile = p_liste_eingelesene_zeilen[i2];

                    row = null;
                    // Rows are created from the header table so they get its columns; a row is
                    // added only after its values have been set.
                    row = tabelle.NewRow();

                    if (p_text_in_anfuehrungszeichen)
                    {
                        // For each quote that has the delimiter in front and whose closing quote
                        // is followed by the delimiter, the delimiters in between become
                        // pc_txt.csv_trennzeichen. The scan ends at the first quote without a
                        // delimiter in front, or when the closing quote sits at the end of the
                        // line.
                        pos_start = 0;
                        while (!(pos_start < 0))
                        {
                            pos_anfuehrungszeichen = 0;
                            pos_anfuehrungszeichen = zeile.IndexOf("\"", pos_start);
                            if (pos_anfuehrungszeichen < 0) break;

                            text_anfang = string.Empty;
                            text_anfang = zeile.Substring(pos_anfuehrungszeichen - trennzeichen.Length, trennzeichen.Length);
                            if (!(text_anfang == trennzeichen)) break;

                            pos_ende = 0;
                            pos_ende = zeile.IndexOf('"', pos_anfuehrungszeichen + 1);

                            text_teil_2 = zeile.Substring(pos_anfuehrungszeichen, pos_ende - pos_anfuehrungszeichen);

                            if (pos_ende + 2 > zeile.Length) break;
                            if (pos_ende < 0) break;

                            text_ende = string.Empty;
                            text_ende = zeile.Substring(pos_ende + trennzeichen.Length, trennzeichen.Length);
                            if (text_ende == trennzeichen)
                            {
                                pos_trennzeichen = 0;
                                while (!(pos_trennzeichen < 0))
                                {
                                    pos_trennzeichen = zeile.IndexOf(trennzeichen, pos_anfuehrungszeichen + 1);
                                    if (pos_trennzeichen < pos_ende)
                                    {
                                        zeile = zeile.Substring(0, pos_trennzeichen) + pc_txt.csv_trennzeichen + zeile.Substring(pos_trennzeichen + trennzeichen.Length);
                                        pos_anfuehrungszeichen = pos_trennzeichen;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }

                                pos_start = pos_ende + 1;
                            }
                        }
                    }

                    spalten_array = null;
                    spalten_array = Regex.Split(zeile, trennzeichen);

                    anz = 0;
                    anz = spalten_array.Length;

                    // A field count different from the table's columns marks the line as faulty.
                    // One exception: a last line that splits into two parts with an empty second
                    // part, such as x;, is removed from the list without being counted.
                    if (!(anz == anz_spalten))
                    {
                        if (i2 + 1 == anz_zeilen)
                        {
                            if (anz == 2)
                            {
                                if (string.IsNullOrEmpty(spalten_array[1]))
                                {
                                    p_liste_eingelesene_zeilen.RemoveAt(i2);
                                    continue;
                                }
                            }
                        }
                        anz_fehlerhaft = anz_fehlerhaft + 1;
                        continue;
                    }

                    // Placeholders go back per field, each under its own option: the delimiter
                    // placeholder becomes the delimiter, the line-break placeholder becomes CR LF
                    // and the quote placeholder becomes a quote.
                    if (p_text_enthaelt_trennzeichen)
                    {
                        for (int i3 = 0; i3 < anz_spalten; i3 = i3 + 1)
                        {
                            feld = string.Empty;
                            feld = spalten_array[i3];
                            if (string.IsNullOrEmpty(feld)) continue;

                            spalten_array[i3] = feld.Replace(pc_txt.csv_trennzeichen, trennzeichen);
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }

                    if (p_text_in_anfuehrungszeichen || p_text_mit_zeilenumbruch)
                    {
                        for (int i3 = 0; i3 < anz_spalten; i3 = i3 + 1)
                        {
                            feld = string.Empty;
                            feld = spalten_array[i3];
                            if (string.IsNullOrEmpty(feld)) continue;

                            feld = feld.Replace(pc_txt.csv_zeilenumbruch, "\r\n");
                            feld = feld.Replace(pc_txt.csv_anfuehrungszeichen, "\"");
                            spalten_array[i3] = feld;
                        }
                        if (cls_statics.p_eigenschaften.p_stop) break;
                    }

                    // Every non-empty field counts, an added ID value included; the subtraction
                    // after the loop takes one per added row back out. Example: 10 rows with ID
                    // and 35 non-empty fields give 25.
                    anz_felder = 0;
                    anz_felder = spalten_array.Length;
                    for (int i3 = 0; i3 < anz_felder; i3 = i3 + 1)
                    {
                        feld = null;
                        feld = spalten_array[i3];
                        if (!string.IsNullOrEmpty(feld))
                        {
                            anz_felder_nicht_leer = anz_felder_nicht_leer + 1;
                        }
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    // Assigning the string array to ItemArray can throw; the exception is logged
                    // and the line counted as faulty instead of stopping the analysis.
                    try
                    {
                        anz_versuche = anz_versuche + 1;
                        wert = false;
                        row.ItemArray = spalten_array;
                        wert = true;
                    }
                    catch (Exception ex1)
                    {
                        cls_try.p_f_err(ex1, true, true, false, string.Format("{0} - {1}", this, anz_versuche));
                    }

                    if (!wert)
                    {
                        anz_fehlerhaft = anz_fehlerhaft + 1;
                    }
                    else
                    {
                        tabelle.Rows.Add(row);
                        anz_erfolgreich = anz_erfolgreich + 1;
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                if (p_prim_key_spalte_id_erstellen)
                {
                    anz_felder_nicht_leer = anz_felder_nicht_leer - tabelle.Rows.Count;
                }
            }
            ibz = 0;
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;


            byte ibe = 0;
            for (ibe = 1; ibe == i; ibe++)
            {
                // anz_gesamt is the number of lines after all rework passes, so a joined
                // multi-line field counts as one line.
                p_frm_import_dgv_tabelle = tabelle;

                p_anz_gesamt = anz_gesamt;
                p_anz_importiert = anz_erfolgreich;
                p_anz_import_fehlerhaft = anz_fehlerhaft;
                p_anz_felder_nicht_leer = anz_felder_nicht_leer;

                ergebnis = true;
            }
            ibe = 0;


            tabelle = cls_dispose.p_f_dispose_cls_datatable(tabelle);

            tabelle = null;
            row = null;
            neue_liste = null;
            pr_text_liste_bck = null;
            kopfzeilen_liste = null;
            spalten_array = null;
            return ergebnis;
        }
        /// <summary>
        /// Second line analysis. The first line, split by the delimiter, sets the column count. The
        /// remaining lines are joined where fields span lines, get delimiters inside quoted fields
        /// masked, and are split into rows. Fields are unquoted and their placeholders restored one
        /// by one; lines whose field count differs from the header count as faulty.
        /// </summary>
        private bool pr_f_csv_import_datei_auswerten_v3()
        {
            cls_startwerte.p_v_default();

            cls_datatable imp_datatable = null;
            DataRow row = null;
            List<string> kopfzeilen_liste = null;
            List<string> import_liste = null;
            List<string> import_liste_var_2 = null;
            List<string> import_liste_var_3 = null;
            object[] objekt_array = null;
            string[] string_split_array = null;
            string string_search = null;
            string string_erste_zeile_import = null;
            string string_letzte_spalte = null;
            string string_letzte_spalte_part1 = null;
            string string_letzte_zeile_import = null;
            string string_out_part_1_time_slip_var1 = null;
            string string_out_part_1_number_before_seperator_str_var2 = null;
            string string_out_part_2_number_before_seperator_str_var2 = null;

            int anz = 0;
            int anz_zeilen = 0;
            int index = 0;
            int index_string_search = 0;
            int laenge_string_erste_zeile_import = 0;
            int laenge_zeile = 0;
            int trennzeichen_en = 0;
            int anz_text_felder = 0;
            int db_number_counter = 0;
            int pos_trennzeichen = 0;
            int import_erfolgreich = 0;
            int import_fehlerhaft = 0;
            int letztes_zeichen = 0;
            int import_felder_anz = 0;
            int anz_spalten_mit_id = 0;
            bool wert_update_anleitung = false;
            bool wert = false;
            bool ergebnis = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (p_liste_eingelesene_zeilen == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                // p_datei is only checked for being set; the lines themselves come from
                // p_liste_eingelesene_zeilen.
                if (string.IsNullOrEmpty(p_datei)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibg = 0;
            for (ibg = 1; ibg == i; ibg++)
            {
                anz = 0;
                anz = p_liste_eingelesene_zeilen.Count;

                fehlernr = fehlernr + 1;
                if (anz == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                p_frm_import_tb_text = string.Empty;
                p_frm_import_tb_text = pr_f_gesamt_text_aus_text_liste_erstellen(p_textzeilen_liste: p_liste_eingelesene_zeilen);

                fehlernr = fehlernr + 1;
                // pr_f_gesamt_text_aus_text_liste_erstellen returns null whenever the stop flag is
                // set, so an empty result here means the join failed.
                if (string.IsNullOrEmpty(p_frm_import_tb_text)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                if (cls_statics.p_eigenschaften.p_stop) break;

                pr_text_liste_bck = null;
                pr_text_liste_bck = p_liste_eingelesene_zeilen;


                string_erste_zeile_import = string.Empty;
                string_erste_zeile_import = p_liste_eingelesene_zeilen[0];

                fehlernr = fehlernr + 1;
                if (string.IsNullOrEmpty(string_erste_zeile_import)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                if (cls_statics.p_eigenschaften.p_stop) break;

                // Without a set delimiter the first line decides, testing semicolon, then comma,
                // then tab; if none is found, semicolon is used. Example: Name,Ort;PLZ picks ;
                // because it is tested first.
                if (string.IsNullOrEmpty(p_trennzeichen))
                {
                    if (string_erste_zeile_import.Contains(";"))
                    {
                        p_trennzeichen = ";";
                    }
                    else if (string_erste_zeile_import.Contains(","))
                    {
                        p_trennzeichen = ",";
                    }
                    else if (string_erste_zeile_import.Contains("\t"))
                    {
                        p_trennzeichen = "\t";
                    }
                    else
                    {
                        p_trennzeichen = ";";
                    }
                }

                // The delimiter length is used to cut out a masked delimiter in the delimiter
                // pass.
                trennzeichen_en = 0;
                trennzeichen_en = p_trennzeichen.Length;

                string_split_array = null;
                try
                {
                    anz_text_felder = anz_text_felder + 1;
                    // Regex.Split reads the delimiter as a pattern; an invalid pattern throws,
                    // which is logged, leaves the array null and stops.
                    string_split_array = Regex.Split(string_erste_zeile_import, p_trennzeichen);
                }
                catch (Exception ex1)
                {
                    cls_try.p_f_err(ex1, true, true, false, string.Format("{0}", anz_text_felder));
                }

                fehlernr = fehlernr + 1;
                if (string_split_array == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                laenge_string_erste_zeile_import = 0;
                laenge_string_erste_zeile_import = string_split_array.Length;

                kopfzeilen_liste = null;
                kopfzeilen_liste = cls_konvertierung.p_f_array_zu_liste(string_split_array);



                fehlernr = fehlernr + 1;
                if (kopfzeilen_liste == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                fehlernr = fehlernr + 1;
                // laenge_string_erste_zeile_import, the field count of the split first line, is
                // the column count that every data line is measured against.
                if (!(kopfzeilen_liste.Count == laenge_string_erste_zeile_import)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                imp_datatable = null;
                imp_datatable = pr_v_kopfzeile_erstellen(l_kopfzeile: kopfzeilen_liste);

                fehlernr = fehlernr + 1;
                if (imp_datatable == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;


                // The header line is removed from the shared list itself; import_liste below
                // refers to that same list.
                if (p_erste_zeile_enthaelt_spalte_namen)
                {
                    try
                    {
                        anz_text_felder = anz_text_felder + 1;
                        p_liste_eingelesene_zeilen.RemoveAt(0);
                    }
                    catch (Exception ex1)
                    {
                        cls_try.p_f_err(ex1, true, true, false, string.Format("{0}", anz_text_felder));
                    }
                }

                // anz, the line count after the header was removed and before any joining, later
                // becomes p_anz_gesamt.
                anz = 0;
                anz = p_liste_eingelesene_zeilen.Count;


                import_liste = null;
                import_liste = p_liste_eingelesene_zeilen;



            }
            ibg = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;

            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                import_felder_anz = 0;
                import_erfolgreich = 0;
                import_fehlerhaft = 0;



                // Without p_daten_uebernehmen this block ends at once without setting the stop
                // flag. The result block still stores the header-only table, with p_anz_gesamt set
                // to the line count and the other counters 0.
                if (p_daten_uebernehmen == false) break;





                // Line-break pass: lines with at least the header's field count are kept. A
                // shorter line is joined with the following lines, separated by
                // pc_txt.csv_zeilenumbruch, until the count is reached. More fields than the
                // header switch p_text_enthaelt_trennzeichen on, so the next pass runs. Example
                // with three columns and N for the separator: 1;Text and mehr;x give
                // 1;TextNmehr;x.
                if (p_text_mit_zeilenumbruch)
                {
                    import_liste_var_3 = null;
                    import_liste_var_3 = new List<string>();
                    try
                    {
                        anz_text_felder = anz_text_felder + 1;
                        wert_update_anleitung = false;
                        anz_zeilen = 0;
                        anz_zeilen = import_liste.Count;
                        for (int i2 = 0; i2 < anz_zeilen; i2 = i2 + 1)
                        {
                            string_out_part_1_number_before_seperator_str_var2 = string.Empty;
                            string_out_part_1_number_before_seperator_str_var2 = import_liste[i2];

                            string_split_array = null;
                            string_split_array = Regex.Split(string_out_part_1_number_before_seperator_str_var2, p_trennzeichen);
                            index = 0;
                            index = string_split_array.Length;
                            if (index == laenge_string_erste_zeile_import)
                            {
                                import_liste_var_3.Add(string_out_part_1_number_before_seperator_str_var2);
                            }
                            else if (index > laenge_string_erste_zeile_import)
                            {
                                import_liste_var_3.Add(string_out_part_1_number_before_seperator_str_var2);
                            }
                            else if (index != laenge_string_erste_zeile_import)
                            {
                                // A short last line that is one empty field, or two fields with an
                                // empty second one, ends the pass and is dropped.
                                if (i2 + 1 == anz_zeilen)
                                {
                                    if (index <= 2)
                                    {
                                        if (index == 1)
                                        {
                                            if (string.IsNullOrEmpty(string_split_array[0]))
                                            {
                                                break;
                                            }
                                        }
                                        else if (index == 2)
                                        {
                                            if (string.IsNullOrEmpty(string_split_array[1]))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }


                                string_out_part_2_number_before_seperator_str_var2 = string.Empty;
                                string_out_part_2_number_before_seperator_str_var2 += string_out_part_1_number_before_seperator_str_var2;
                                // If the lines run out before enough fields are gathered,
                                // import_liste[i2] throws; the catch below logs it and the failure
                                // stops the analysis.
                                while (index < laenge_string_erste_zeile_import)
                                {
                                    i2 = i2 + 1;
                                    string_out_part_2_number_before_seperator_str_var2 = string_out_part_2_number_before_seperator_str_var2 + pc_txt.csv_zeilenumbruch + import_liste[i2];


                                    string_split_array = null;
                                    string_split_array = Regex.Split(string_out_part_2_number_before_seperator_str_var2, p_trennzeichen);
                                    index = 0;
                                    index = string_split_array.Length;
                                }

                                if (index > laenge_string_erste_zeile_import)
                                {
                                    p_text_enthaelt_trennzeichen = true;
                                }


                                import_liste_var_3.Add(string_out_part_2_number_before_seperator_str_var2);
                                string_out_part_2_number_before_seperator_str_var2 = null;
                            }
                        }

                        wert_update_anleitung = true;
                    }
                    catch (Exception ex1)
                    {
                        cls_try.p_f_err(ex1, true, true, false, string.Format("{0}", anz_text_felder));
                    }

                    fehlernr = fehlernr + 1;
                    if (!wert_update_anleitung) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    index = 0;
                    index = import_liste_var_3.Count;

                    import_liste = null;
                    import_liste = import_liste_var_3;
                }



                // Delimiter pass: in lines containing a quote, each delimiter between an opening
                // delimiter-plus-quote and the next quote-plus-delimiter becomes
                // pc_txt.csv_trennzeichen. The quotes stay for the field loop. Example with T as
                // placeholder: 1;"a;b";c becomes 1;"aTb";c.
                if (p_text_enthaelt_trennzeichen)
                {
                    string_search = string.Empty;
                    string_search = p_trennzeichen + "\"";

                    string_letzte_spalte = string.Empty;
                    string_letzte_spalte = "\"" + p_trennzeichen;

                    import_liste_var_2 = null;
                    import_liste_var_2 = new List<string>();
                    try
                    {
                        anz_text_felder = anz_text_felder + 1;
                        wert_update_anleitung = false;
                        anz_zeilen = 0;
                        anz_zeilen = import_liste.Count;
                        for (int i2 = 0; i2 < anz_zeilen; i2 = i2 + 1)
                        {
                            string_erste_zeile_import = string.Empty;
                            string_erste_zeile_import = import_liste[i2];


                            // Lines without a quote have nothing to mask and are kept as they are.
                            if (!string_erste_zeile_import.Contains("\""))
                            {
                                import_liste_var_2.Add(string_erste_zeile_import);
                                continue;
                            }


                            laenge_zeile = 0;
                            laenge_zeile = string_erste_zeile_import.Length;

                            index_string_search = 0;
                            while (index_string_search >= 0)
                            {
                                index = 0;
                                index = string_erste_zeile_import.IndexOf(string_search, index_string_search);
                                if (index < 0)
                                {
                                    break;
                                }

                                string_letzte_zeile_import = string.Empty;
                                string_letzte_zeile_import = string_erste_zeile_import.Substring(index + 2);

                                db_number_counter = 0;
                                // The search for the closing mark starts two characters after the
                                // opening mark. When none is found, the line keeps the changes
                                // made so far.
                                db_number_counter = string_erste_zeile_import.IndexOf(string_letzte_spalte, index + 2);
                                if (db_number_counter + 2 > laenge_zeile)
                                {
                                    break;
                                }

                                if (db_number_counter < 0)
                                {
                                    break;
                                }

                                pos_trennzeichen = 0;
                                while (pos_trennzeichen >= 0)
                                {
                                    string_letzte_zeile_import = string_erste_zeile_import.Substring(index + 2);

                                    pos_trennzeichen = string_erste_zeile_import.IndexOf(p_trennzeichen, index + 2);
                                    if (pos_trennzeichen >= db_number_counter)
                                    {
                                        break;
                                    }

                                    string_out_part_1_time_slip_var1 = string.Empty;
                                    string_out_part_1_time_slip_var1 += string_erste_zeile_import.Substring(0, pos_trennzeichen);
                                    string_out_part_1_time_slip_var1 += pc_txt.csv_trennzeichen;
                                    string_out_part_1_time_slip_var1 += string_erste_zeile_import.Substring(pos_trennzeichen + trennzeichen_en);
                                    string_erste_zeile_import = string_out_part_1_time_slip_var1;

                                    index = pos_trennzeichen;
                                }



                                // The search for the next quoted field continues one character
                                // after the closing mark.
                                index_string_search = db_number_counter + 1;
                            }


                            import_liste_var_2.Add(string_erste_zeile_import);
                        }

                        wert_update_anleitung = true;
                    }
                    catch (Exception ex2)
                    {
                        cls_try.p_f_err(ex2, true, true, false, string.Format("{0}", anz_text_felder));
                    }

                    fehlernr = fehlernr + 1;
                    if (!wert_update_anleitung) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                    if (cls_statics.p_eigenschaften.p_stop) break;

                    index = 0;
                    index = import_liste_var_2.Count;

                    import_liste = null;
                    import_liste = import_liste_var_2;
                }



                // With an ID column each row array has one slot more than the file's fields; slot
                // 0 holds the line's position in import_liste plus one.
                anz_spalten_mit_id = 0;
                if (this.p_prim_key_spalte_id_erstellen) anz_spalten_mit_id = laenge_string_erste_zeile_import + 1;

                wert = false;

                import_felder_anz = 0;
                import_erfolgreich = 0;
                import_fehlerhaft = 0;
                try
                {
                    anz_text_felder = anz_text_felder + 1;

                    wert = false;
                    anz_zeilen = 0;
                    anz_zeilen = import_liste.Count;
                    // Each line's field count is added to import_felder_anz, and one is taken off
                    // for each empty field and each field that is exactly two quotes, which is
                    // also emptied. This happens before the count check, so the fields of faulty
                    // lines are counted too.
                    for (int i2 = 0; i2 < anz_zeilen; i2 = i2 + 1)
                    {
                        string_letzte_zeile_import = string.Empty;
                        string_letzte_zeile_import = import_liste[i2];

                        string_split_array = null;
                        string_split_array = Regex.Split(string_letzte_zeile_import, p_trennzeichen);
                        letztes_zeichen = 0;
                        letztes_zeichen = string_split_array.Length;
                        import_felder_anz = import_felder_anz + letztes_zeichen;


                        index = 0;
                        index = letztes_zeichen;
                        for (int i5 = 0; i5 < index; i5 = i5 + 1)
                        {
                            string_letzte_spalte_part1 = string.Empty;
                            string_letzte_spalte_part1 = string_split_array[i5];

                            if (string.IsNullOrEmpty(string_letzte_spalte_part1))
                            {
                                import_felder_anz = import_felder_anz - 1;
                                continue;
                            }
                            else if (string_letzte_spalte_part1 == "\"\"")
                            {
                                string_split_array[i5] = string.Empty;
                                import_felder_anz = import_felder_anz - 1;
                                continue;
                            }
                            else
                            {
                                // The remaining fields get their placeholders restored: line break
                                // to Environment.NewLine, masked delimiter to the delimiter. With
                                // quoted text, one leading and one trailing quote are also removed
                                // and doubled quotes halved, e.g. "sagt ""ja""" becomes sagt "ja".
                                if (p_text_mit_zeilenumbruch)
                                {
                                    string_letzte_spalte_part1 = string_letzte_spalte_part1.Replace(pc_txt.csv_zeilenumbruch, Environment.NewLine);
                                }
                                if (p_text_enthaelt_trennzeichen)
                                {
                                    string_letzte_spalte_part1 = string_letzte_spalte_part1.Replace(pc_txt.csv_trennzeichen, p_trennzeichen);
                                }
                                if (p_text_in_anfuehrungszeichen)
                                {
                                    if (string_letzte_spalte_part1.Contains("\""))
                                    {
                                        if (string_letzte_spalte_part1.StartsWith("\""))
                                        {
                                            string_letzte_spalte_part1 = string_letzte_spalte_part1.Substring(1);
                                        }
                                        if (string_letzte_spalte_part1.EndsWith("\""))
                                        {
                                            string_letzte_spalte_part1 = string_letzte_spalte_part1.Substring(0, string_letzte_spalte_part1.Length - 1);
                                        }
                                        if (string_letzte_spalte_part1.Contains("\"\""))
                                        {
                                            string_letzte_spalte_part1 = string_letzte_spalte_part1.Replace("\"\"", "\"");
                                        }

                                    }
                                }


                                string_split_array[i5] = string_letzte_spalte_part1;
                            }
                        }

                        // The check compares the split line's field count with the header's field
                        // count; the ID column is part of neither.
                        if (!(letztes_zeichen == laenge_string_erste_zeile_import))
                        {
                            import_fehlerhaft = import_fehlerhaft + 1;
                            continue;
                        }

                        objekt_array = null;
                        // IDs follow the position in the list, so they skip the numbers of faulty
                        // lines: with the second line faulty, the rows get 1, 3, 4, …
                        if (p_prim_key_spalte_id_erstellen)
                        {
                            objekt_array = new object[anz_spalten_mit_id];
                            objekt_array[0] = (i2 + 1);
                            index = 0;
                            index = string_split_array.Length;
                            for (int i5 = 0; i5 < index; i5 = i5 + 1)
                            {
                                objekt_array[i5 + 1] = string_split_array[i5];
                            }
                        }
                        else
                        {
                            objekt_array = new object[laenge_string_erste_zeile_import];
                            objekt_array = ObjectExtensions.Copy(string_split_array);
                        }


                        row = null;
                        row = imp_datatable.NewRow();
                        row.ItemArray = objekt_array;
                        imp_datatable.Rows.Add(row);
                        import_erfolgreich = import_erfolgreich + 1;
                    }

                    wert = true;
                }
                catch (Exception ex8)
                {
                    cls_try.p_f_err(ex8, true, true, false, string.Format("{0}", anz_text_felder));
                }

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            ibs = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;




            byte ibe = 0;
            for (ibe = 1; ibe == i; ibe++)
            {
                p_frm_import_dgv_tabelle = imp_datatable;


                p_anz_gesamt = anz;
                p_anz_importiert = import_erfolgreich;
                p_anz_import_fehlerhaft = import_fehlerhaft;
                // import_felder_anz counts the non-empty fields of every split line, faulty lines
                // included.
                p_anz_felder_nicht_leer = import_felder_anz;


                ergebnis = true;
            }
            ibe = 0;


            imp_datatable = cls_dispose.p_f_dispose_cls_datatable(imp_datatable);

            imp_datatable = null;
            row = null;
            kopfzeilen_liste = null;
            import_liste = null;
            import_liste_var_2 = null;
            import_liste_var_3 = null;
            objekt_array = null;
            string_split_array = null;
            return ergebnis;
        }

        /// <summary>
        /// Parser-based analysis. It joins the non-empty lines into one text and feeds it, with the
        /// delimiter, the quote and the option flags, to cls_csv_parser. The first parsed row gives
        /// the header table, and every parsed row with no more fields than the table has columns is
        /// added.
        /// </summary>
        private bool pr_f_csv_import_datei_auswerten_parser()
        {
            cls_startwerte.p_v_default();

            cls_csv_parser parser = null;
            cls_csv_parser.cls_csv_parser_string parser_string = null;
            cls_datatable import_tabelle = null;
            DataRow row = null;
            StringBuilder sb = null;
            List<List<string>> daten_liste = null;
            List<string> zeilen_felder = null;
            List<string> kopfzeile = null;
            string[] felder_array = null;
            string text = null;
            string zeile = null;
            int anz = 0;
            int anz_zeilen = 0;
            int anz_gesamt = 0;
            int anz_importiert = 0;
            int anz_fehlerhaft = 0;
            int anz_spalten_row = 0;
            int anz_felder = 0;
            int anz_text_felder = 0;
            bool wert = false;
            bool ergebnis = false;
            int fehlernr = 0;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (p_liste_eingelesene_zeilen == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                anz = 0;
                anz = p_liste_eingelesene_zeilen.Count;

                fehlernr = fehlernr + 1;
                if (anz == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                sb = null;
                sb = new StringBuilder();

                anz_zeilen = 0;
                anz_zeilen = p_liste_eingelesene_zeilen.Count;
                for (int i2 = 0; i2 < anz_zeilen; i2 = i2 + 1)
                {
                    zeile = null;
                    zeile = p_liste_eingelesene_zeilen[i2];
                    // Empty lines are left out of the joined text, so the parser never sees blank
                    // lines.
                    if (string.IsNullOrEmpty(zeile)) continue;

                    sb.Append(zeile);
                    sb.Append("\r\n"); // the parser ends a line at CR LF (Environment.NewLine on Windows)
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                p_frm_import_tb_text = string.Empty;
                // The joined text goes to the form and also becomes the parser's input through
                // p_import_text.
                p_frm_import_tb_text = sb.ToString();

                fehlernr = fehlernr + 1;
                if (string.IsNullOrEmpty(p_frm_import_tb_text)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            ibs = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibs2 = 0;
            for (ibs2 = 1; ibs2 == i; ibs2++)
            {
                parser = null;
                parser = new cls_csv_parser();

                wert = false;
                wert = parser.p_f_initialisieren();

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                // When the current program function is tabelle_export_nach_csv_datei, the options
                // are forced to: header line, no ID column, take over structure and data.
                if (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.tabelle_export_nach_csv_datei)
                {
                    p_erste_zeile_enthaelt_spalte_namen = true;

                    p_prim_key_spalte_id_erstellen = false;
                    p_struktur_uebernehmen = true;
                    p_daten_uebernehmen = true;
                }

                // p_trennzeichen must be a single character here; Convert.ToChar throws for any
                // other length.
                parser.p_parser_configuration.p_delimiter = Convert.ToChar(p_trennzeichen);
                parser.p_parser_configuration.p_quote = pc_txt.csv_quote_default;
                parser.p_parser_configuration.p_import_text = this.p_frm_import_tb_text;
                parser.p_parser_configuration.p_erste_zeile_enthaelt_spalten_namen = p_erste_zeile_enthaelt_spalte_namen;
                parser.p_parser_configuration.p_prim_key_spalte_id_erstellen = p_prim_key_spalte_id_erstellen;
                parser.p_parser_configuration.p_struktur_uebernehmen = p_struktur_uebernehmen;
                parser.p_parser_configuration.p_daten_uebernehmen = p_daten_uebernehmen;

                parser_string = null;
                parser_string = new cls_csv_parser.cls_csv_parser_string();
                wert = false;
                // The string reader is initialised from the same configuration; a failure stops
                // before any data is read.
                wert = parser_string.p_f_initialisieren(parser.p_parser_configuration);

                fehlernr = fehlernr + 1;
                if (!wert) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            ibs2 = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibs3 = 0;
            for (ibs3 = 1; ibs3 == i; ibs3++)
            {
                daten_liste = null;
                daten_liste = parser_string.p_f_get_data_from_string();

                // A null result from the parser shows a stop message box and stops the analysis.
                if (daten_liste == null)
                {
                    text = string.Empty;
                    text = "Bei der Analyse der eingelesenen Daten ist ein Fehler aufgetreten.";
                    cls_msgbox.p_f_frm_msgbox_stop_ok(text
                    , true, null);
                }

                fehlernr = fehlernr + 1;
                if (daten_liste == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

            }
            ibs3 = 0;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibsx = 0;
            for (ibsx = 1; ibsx == i; ibsx++)
            {
                kopfzeile = null;
                // The first parsed row gives the column count and, with header names, the names;
                // only in that case is it removed from the data.
                kopfzeile = daten_liste[0];

                import_tabelle = null;
                import_tabelle = pr_v_kopfzeile_erstellen(l_kopfzeile: kopfzeile);

                fehlernr = fehlernr + 1;
                if (import_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

                if (p_erste_zeile_enthaelt_spalte_namen)
                {
                    daten_liste.RemoveAt(0);
                }

                // When the form's binding source holds a table of exactly type cls_datatable, each
                // new column takes the DataType of the equal-named column there, so the column
                // types of the table bound to the form carry over to the new analysis.
                if (p_frm_import != null)
                {
                    if (p_frm_import.p_binding_source.DataSource != null)
                    {
                        if (p_frm_import.p_binding_source.DataSource.GetType() == typeof(cls_datatable))
                        {
                            cls_datatable import_dt = (cls_datatable)p_frm_import.p_binding_source.DataSource;
                            foreach (DataColumn spalte_neu in import_tabelle.Columns)
                            {
                                string spalte_name = spalte_neu.ColumnName;
                                bool spalte_gefunden = false;
                                foreach (DataColumn spalte_import in import_dt.Columns)
                                {
                                    if (spalte_import.ColumnName == spalte_name)
                                    {
                                        spalte_neu.DataType = spalte_import.DataType;
                                        spalte_gefunden = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }


                anz_importiert = 0;
                anz_fehlerhaft = 0;

                anz_gesamt = 0;
                // p_anz_gesamt is the number of parsed data rows after the header row was removed.
                anz_gesamt = daten_liste.Count;


                anz_zeilen = 0;
                anz_zeilen = daten_liste.Count;
                for (int i2 = 0; i2 < anz_zeilen; i2 = i2 + 1)
                {
                    zeilen_felder = null;
                    zeilen_felder = daten_liste[i2];

                    row = null;
                    row = import_tabelle.NewRow();

                    anz_spalten_row = 0;
                    anz_spalten_row = row.ItemArray.Length;

                    felder_array = null;
                    felder_array = zeilen_felder.ToArray();
                    anz_felder = 0;
                    anz_felder = felder_array.Length;
                    // Rows with more fields than the table has columns are faulty. Shorter rows
                    // are accepted, and their remaining columns keep the new row's default values.
                    if (anz_spalten_row < anz_felder)
                    {
                        anz_fehlerhaft = anz_fehlerhaft + 1;
                    }
                    else
                    {
                        wert = false;
                        try
                        {
                            anz_text_felder = anz_text_felder + 1;
                            row.ItemArray = felder_array;
                            import_tabelle.Rows.Add(row);
                            anz_importiert = anz_importiert + 1;
                            wert = true;
                        }
                        catch (Exception ex1)
                        {
                            cls_try.p_f_err(ex1, true, true, false, string.Format("{0} - {1}", this, anz_text_felder));
                        }

                        if (!wert)
                        {
                            anz_fehlerhaft = anz_fehlerhaft + 1;
                        }
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop) break;

                // The parser's non-empty count includes the header line. Subtracting the table's
                // column count takes those fields out, and with an ID column one is added back.
                if (p_erste_zeile_enthaelt_spalte_namen)
                {
                    parser_string.p_felder_nicht_leer = parser_string.p_felder_nicht_leer - import_tabelle.Columns.Count;
                    if (p_prim_key_spalte_id_erstellen)
                    {
                        parser_string.p_felder_nicht_leer++;
                    }
                }
            }
            ibsx = 0;
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibs4 = 0;
            for (ibs4 = 1; ibs4 == i; ibs4++)
            {
                p_frm_import_dgv_tabelle = import_tabelle;


                p_anz_gesamt = anz_gesamt;
                p_anz_importiert = anz_importiert;
                p_anz_import_fehlerhaft = anz_fehlerhaft;
                // The field count comes from the parser, adjusted above, not from the table.
                p_anz_felder_nicht_leer = parser_string.p_felder_nicht_leer;

                ergebnis = true;
            }
            ibs4 = 0;


            import_tabelle = cls_dispose.p_f_dispose_cls_datatable(import_tabelle);

            parser = null;
            parser_string = null;
            import_tabelle = null;
            row = null;
            sb = null;
            daten_liste = null;
            kopfzeile = null;
            felder_array = null;
            return ergebnis;
        }

        /// <summary>
        /// Returns true when l_zeile holds an even number of double quotes, zero included, and also
        /// for null or empty text. The count is halved and its fractional part compared with 0: 4
        /// quotes give 2 - 2 = 0, so true; 3 quotes give 1.5 - 1 = 0.5, so false.
        /// </summary>
        private bool pr_f_zeichenpaar_vollstaendig(string l_zeile)
        {
            cls_startwerte.p_v_default();

            int anz_zichen = 0;

            bool ergebnis = false;

            if (string.IsNullOrEmpty(l_zeile))
            {
                ergebnis = true;
                return ergebnis;
            }

            anz_zichen = -1;
            ergebnis = true;
            do
            {
                anz_zichen = anz_zichen + 1;
                anz_zichen = l_zeile.IndexOf("\"", anz_zichen);
                ergebnis = !ergebnis;
            }
            while (!(anz_zichen == -1));


            anz_zichen = 0;

            ergebnis = false;

            int int_anz_zichen = 0;
            // Counts the quotes by repeatedly cutting the text after the next quote until none is
            // left.
            while (!(anz_zichen < 0))
            {
                anz_zichen = l_zeile.IndexOf("\"");
                if (anz_zichen >= 0)
                {
                    int_anz_zichen = int_anz_zichen + 1;
                    l_zeile = l_zeile.Substring(anz_zichen + 1);
                }
            }

            float int_ergebnis = 0;
            int_ergebnis = (int_anz_zichen / 2f - (float)Math.Floor(int_anz_zichen / 2f));
            if (int_ergebnis == 0)
            {
                ergebnis = true;
            }
            return ergebnis;
        }
        /// <summary>
        /// Builds an empty table whose columns match l_kopfzeile, with an ID column first when
        /// requested. Without header names the columns are numbered; with header names each name is
        /// unquoted if needed, corrected by p_f_fb_spalte_name_korrigieren and made unique with a
        /// four-digit suffix.
        /// </summary>
        private cls_datatable pr_v_kopfzeile_erstellen(List<string> l_kopfzeile)
        {
            cls_startwerte.p_v_default();

            cls_datatable wert_db_col = null;
            string spalten_name = null;
            string spalte_name_counter = null;
            string text = null;
            string text1 = null;
            string wert_db_col_text = null;
            cls_datatable ergebnis = null;
            int anz_spalten = 0;
            int int_spalten_nummer = 0;
            int zaehler = 0;
            int fehlernr = 0;

            ergebnis = null;

            byte i = 0;
            for (i = 1; i == 1; i++)
            {

                fehlernr = fehlernr + 1;
                if (l_kopfzeile == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + this + " - " + fehlernr);
                if (cls_statics.p_eigenschaften.p_stop) break;

            }
            i = 1;
            if (cls_statics.p_eigenschaften.p_stop) i = 0;



            byte ibs = 0;
            for (ibs = 1; ibs == i; ibs++)
            {
                wert_db_col = null;
                wert_db_col = new cls_datatable();

                if (!p_erste_zeile_enthaelt_spalte_namen)
                {
                    if (p_prim_key_spalte_id_erstellen)
                    {
                        wert_db_col.Columns.Add("ID");
                    }

                    int_spalten_nummer = 0;
                    anz_spalten = 0;
                    anz_spalten = l_kopfzeile.Count;
                    for (int i3 = 0; i3 < anz_spalten; i3 = i3 + 1)
                    {
                        spalten_name = null;
                        spalten_name = l_kopfzeile[i3];

                        int_spalten_nummer = int_spalten_nummer + 1;

                        text = string.Empty;
                        // Generated names are SP plus the column number in four digits, e.g. the
                        // third entry gives SP0003; the header text itself is not used.
                        text = cls_texte.p_f_format(
                        "SP{0:0000}"
                        , int_spalten_nummer);

                        if (cls_statics.p_eigenschaften.p_stop) break;

                        wert_db_col.Columns.Add(text); // neuer spaltenname

                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;

                }
                else
                {
                    // With the parser and an ID column, the first header entry is removed from the
                    // passed list itself before ID is added in front.
                    if (p_import_methode == pc_enum.import_methode.parser)
                    {
                        if (p_prim_key_spalte_id_erstellen)
                        {
                            l_kopfzeile.RemoveAt(0);
                        }
                    }

                    if (p_prim_key_spalte_id_erstellen)
                    {
                        wert_db_col.Columns.Add("ID");
                    }

                    int_spalten_nummer = 0;
                    anz_spalten = 0;
                    anz_spalten = l_kopfzeile.Count;
                    for (int i3 = 0; i3 < anz_spalten; i3 = i3 + 1)
                    {
                        int_spalten_nummer = int_spalten_nummer + 1;

                        spalte_name_counter = null;
                        spalte_name_counter = l_kopfzeile[i3];

                        // An empty header entry is added as is; DataColumnCollection.Add then
                        // gives the column a default name such as Column1.
                        if (string.IsNullOrEmpty(spalte_name_counter))
                        {
                            wert_db_col.Columns.Add(spalte_name_counter);
                            continue;
                        }

                        spalten_name = string.Empty;
                        spalten_name = spalte_name_counter;

                        if (p_text_in_anfuehrungszeichen)
                        {
                            if (spalten_name.Contains("\""))
                            {
                                wert_db_col_text = string.Empty;
                                // Quotes are removed only when the name both starts and ends with
                                // one, e.g. "Name" becomes Name; a name with a quote only inside
                                // stays as it is.
                                wert_db_col_text = cls_texte.p_f_erste_zeichen(spalten_name, 1);
                                text1 = string.Empty;
                                text1 = cls_texte.p_f_letzte_zeichen(spalten_name, 1);
                                if (wert_db_col_text == "\"" & text1 == "\"")
                                {
                                    spalten_name = cls_texte.p_f_erste_zeichen_loeschen(spalten_name, 1);
                                    spalten_name = cls_texte.p_f_letzte_zeichen_loeschen(spalten_name, 1);
                                }

                            }
                        }


                        // Every name goes through the correction before the duplicate check, so
                        // two headers that correct to the same name count as duplicates.
                        spalten_name = cls_code_fb_spalte.p_f_fb_spalte_name_korrigieren(spalten_name);

                        // A name already present gets 0001, 0002, … appended until the result is
                        // free, each candidate cut to the database's maximum name length. Example:
                        // a second NAME becomes NAME0001. After 9999 attempts the entry is left
                        // out.
                        if (wert_db_col.Columns.Contains(spalten_name))
                        {
                            zaehler = 0;
                            while (zaehler < 9999)
                            {
                                zaehler = zaehler + 1;

                                spalte_name_counter = string.Empty;
                                spalte_name_counter = cls_texte.p_f_format(
                                "{0:0000}"
                                , zaehler);
                                if (cls_statics.p_eigenschaften.p_stop) break;
                                spalte_name_counter = spalten_name + spalte_name_counter;

                                spalte_name_counter = cls_texte.p_f_fb_namenspruefung_laenge(spalte_name_counter, p_fb_datenbank.p_fb_namen_max_laenge);
                                if (cls_statics.p_eigenschaften.p_stop) break;

                                if (!(wert_db_col.Columns.Contains(spalte_name_counter)))
                                {
                                    wert_db_col.Columns.Add(spalte_name_counter);
                                    break;
                                }
                            }
                            if (cls_statics.p_eigenschaften.p_stop) break;

                            continue;
                        }
                        else
                        {
                            wert_db_col.Columns.Add(spalten_name); // neuer spaltenname
                        }
                    }
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                if (cls_statics.p_eigenschaften.p_stop) break;


                ergebnis = wert_db_col;
            }
            ibs = 0;


            wert_db_col = cls_dispose.p_f_dispose_cls_datatable(wert_db_col);

            wert_db_col = null;
            return ergebnis;
        }

        /// <summary>
        /// Joins the lines into the text shown on the form, with CR LF between them. An empty list
        /// makes the Remove call throw; the exception is logged and sets the stop flag. The result
        /// is null whenever the stop flag is set, including when it was set earlier.
        /// </summary>
        private string pr_f_gesamt_text_aus_text_liste_erstellen(List<string> p_textzeilen_liste)
        {
            StringBuilder sb_import_datei = null;
            string text = null;
            bool int_bool = false;
            int laufvariable = 0;
            int anz = 0;
            int anz_string_search = 0;
            int fehlernr = 0;

            sb_import_datei = null;
            sb_import_datei = new StringBuilder();




            anz = 0;
            anz = p_textzeilen_liste.Count;
            try
            {
                anz_string_search = anz_string_search + 1;
                int_bool = false;
                for (laufvariable = 0; laufvariable < anz; laufvariable = laufvariable + 1)
                {
                    text = null;
                    text = p_textzeilen_liste[laufvariable];

                    sb_import_datei.Append(text);
                    sb_import_datei.Append("\r\n"); // CR LF as on Windows: the last two characters are taken off below
                }
                laufvariable = 0;


                // Removing the last two characters drops the CR LF after the final line, so lines
                // a and b give a, CR LF, b.
                sb_import_datei.Remove(sb_import_datei.Length - 2, 2);
                int_bool = true;
            }
            catch (Exception ex1)
            {
                cls_try.p_f_err(ex1, true, true, false, string.Format("{0}", anz_string_search));
            }

            fehlernr = fehlernr + 1;
            if (!int_bool) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", fehlernr));

            return cls_statics.p_eigenschaften.p_stop ? null : sb_import_datei.ToString();
        }

        #endregion
    }
}
