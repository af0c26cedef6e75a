/*
 * Holds the program's user-visible German texts, file and tool names, command-line switches, ini
 * keys, format patterns and regular expressions for a Firebird database tool, all in one internal
 * class that other code reads by name. Most members are const strings, which the compiler copies
 * into each caller at build time, so changing one means rebuilding the code that uses it. Longer
 * messages are static properties or methods that join pieces with Environment.NewLine and rebuild
 * the string on every access. Some of them read program state from cls_statics.p_eigenschaften or
 * version fields from the assembly file. Several texts are built from other constants here, such
 * as programm_wird_beendet or the value-range texts used in the data type table, so editing one
 * constant changes every message built from it.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Management;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// The public constructor is empty and every other member is static or const, so an instance
    /// carries no state and members are read through the type name, as the class's own properties
    /// do with pc_txt.programm_wird_beendet. The one writable piece of shared state is
    /// csv_quote_default: it is a plain static field, not readonly, so an assignment anywhere in
    /// the process changes it for every later reader.
    /// </summary>
    internal class pc_txt
    {
        #region server und url

        /// <summary>
        /// Remote locations of two plain text files. Because they are const, the address is fixed
        /// when the program is built, and moving the files on the server needs a new build of every
        /// caller.
        /// </summary>
        internal const string sollelin_its_dirtoolc_txt = "https://www.vendor.example/downloads/dirtoolc.txt";
        internal const string sollelin_its_gartaria_txt = "https://www.vendor.example/downloads/gartaria.txt";
        internal const string sollelin_its_besitzer_user_name = "<USER_NAME>";
        internal const string sollelin_its_besitzer_passwort = "<PASSWORD>";

        /// <summary>
        /// One version text file per program variant, each under its own name. The four constants
        /// that follow cover the remaining variants in the same pattern, so adding a variant means
        /// adding another constant here.
        /// </summary>
        internal const string sollelin_its_dirtoolc_version_txt_https = "https://www.vendor.example/downloads/DirToolC_Version.txt";
        internal const string sollelin_its_gartaria_version_txt_https = "https://www.vendor.example/downloads/GartaRia_Version.txt";

        internal const string sollelin_its_er_viewer_version_txt_https = "https://www.vendor.example/downloads/ER-Viewer_Version.txt";
        internal const string sollelin_its_er_viewer_lite_version_txt_https = "https://www.vendor.example/downloads/ER-Viewer_Lite_Version.txt";
        internal const string sollelin_its_er_suite_version_txt_https = "https://www.vendor.example/downloads/ER-Suite_Version.txt";
        internal const string sollelin_its_er_suite_lite_version_txt_https = "https://www.vendor.example/downloads/ER-Suite_Lite_Version.txt";

        /// <summary>
        /// The HTTPS and the FTP constant name the same file in two different remote folders, so
        /// renaming or moving that file means editing both constants together.
        /// </summary>
        internal const string sollelin_its_er_viewer_lizenz_txt_https = "https://www.vendor.example/downloads/KFOkCnqEu92Fr1MmgVxEIzIFKliz.woff2";
        internal const string sollelin_its_er_viewer_lizenz_txt_ftp = "ftp://www.vendor.example/webseiten/vendor/test/KFOkCnqEu92Fr1MmgVxEIzIFKliz.woff2";
        #endregion

        #region version
        internal const string v_01 = "GZ";
        internal const string v_02 = "VR";

        internal const string person = "YY";
        internal const string rechner = "BA";
        #endregion

        // programm

        internal const string er_viewer = "er-viewer";

        /// <summary>
        /// The padded form " Warnung : " appears three times in this class, here and as txt_warnung
        /// and titel_warnung. They are separate constants, so changing one spelling does not change
        /// the others.
        /// </summary>
        internal const string warnung = " Warnung : ";

        /// <summary>
        /// These three switches are the ones listed in the text of the hilfe property further down.
        /// A switch added or renamed here must also be changed in that help text, because the text
        /// is written out by hand and does not read these constants.
        /// </summary>
        internal const string start_parameter_h = "-h";
        internal const string start_parameter_i = "-i";
        internal const string start_parameter_p = "-p";

        // fb

        internal const string firebird = "firebird";

        internal const string fb_db_alias_kennzeichnung = "@";

        /// <summary>
        /// RDB$ and MON$ are the prefixes of Firebird's system and monitoring tables. Each pair
        /// places an underscore form beside the dollar form, and the two differ only in their last
        /// character.
        /// </summary>
        internal const string fb_rdb_u = "RDB_";
        internal const string fb_rdb_d = "RDB$";

        internal const string fb_mon_u = "MON_";
        internal const string fb_mon_d = "MON$";

        /// <summary>
        /// Upper-case Firebird keywords. Since they are plain strings, the case used here is the
        /// case that ends up in any SQL text or comparison built from them.
        /// </summary>
        internal const string fb_default_up = "DEFAULT";

        // trigger und generator
        private const string fb_tri = "TRI_";
        private const string fb_ai = "TAI";

        private const string fb_gen = "GEN_";
        /// <summary>
        /// GEN_ID is the Firebird built-in GEN_ID(name, step). It adds step to the named generator
        /// and returns the new value, so a step of 0 reads the current value and leaves it
        /// unchanged.
        /// </summary>
        internal const string fb_gen_id = "GEN_ID";
        private const string fb_gai = "GAI";

        /// <summary>
        /// Lower-case prefix for the NEW context in Firebird trigger bodies, where new.ID refers to
        /// the value being inserted or updated. Firebird treats this context name without regard to
        /// case.
        /// </summary>
        internal const string fb_new_pkt = "new.";

        internal const string fb_none_up = "NONE";

        /// <summary>
        /// These spellings equal the column names CollectionName and TypeName in ADO.NET GetSchema
        /// result tables. Keep their exact case, because DataTable column lookups go by name.
        /// </summary>
        internal const string fb_CollectionName = "CollectionName";
        internal const string fb_TypeName = "TypeName";

        /// <summary>
        /// "DBNull" equals the Name of the System.DBNull type, and "FbDbType" below equals the name
        /// of the parameter type enum in FirebirdSql.Data.FirebirdClient, so both match type names
        /// as text.
        /// </summary>
        internal const string fb_DBNull = "DBNull";

        internal const string fb_fbdbtype = "FbDbType";

        /// <summary>
        /// These are short fragments of Firebird and client messages, not whole sentences. Any code
        /// that uses them to recognize an error must search inside the message text, because a
        /// whole-string comparison would not match.
        /// </summary>
        internal const string fb_ods_version_lo = "ods version";
        internal const string fb_no_permission = "no permission";
        /// <summary>
        /// This fragment and fb_fb_dsql_set_timeout below match the errors that the properties
        /// fehler_error_loading_engine_13 and fehler_fb_fb_dsql_set_timeout explain to the user:
        /// loading Firebird 3.0 and Firebird 4.0 or later engines in the same process.
        /// </summary>
        internal const string fb_error_loading_plugin = "Error loading plugin";
        internal const string fb_password_not_defined = "password are not defined";
        internal const string fb_unavailable = "unavailable";
        internal const string fb_unable_to_complete = "Unable to complete network request";
        internal const string fb_error_while_trying_to_open = "Error while trying to open file";
        internal const string fb_fb_dsql_set_timeout = "fb_dsql_set_timeout";

        //Firebird.Client

        internal const string fb25x64 = "fb25x64";
        /// <summary>
        /// Folder names for the bundled Firebird versions, with _cfg and _server variants. The
        /// client and engine library paths further down begin with the same folder names but are
        /// separate literals, so renaming a folder here does not rename those paths.
        /// </summary>
        internal const string fb25x64_cfg = "fb25x64_cfg";
        internal const string fb25x64_server = "fb25x64_server";
        internal const string fb30x64 = "fb30x64";
        internal const string fb30x64_cfg = "fb30x64_cfg";
        internal const string fb40x64 = "fb40x64";
        internal const string fb40x64_cfg = "fb40x64_cfg";
        internal const string fb50x64 = "fb50x64";
        internal const string fb50x64_cfg = "fb50x64_cfg";

        /// <summary>
        /// Firebird command-line tools: gstat reports database statistics, gbak backs up and
        /// restores, gfix validates and repairs, and isql runs SQL. These are file names only; the
        /// folder they are started from is not part of these values.
        /// </summary>
        internal const string fb_gstat_exe = "gstat.exe";
        internal const string fb_gbak_exe = "gbak.exe";
        internal const string fb_gfix_exe = "gfix.exe";
        internal const string fb_isql_exe = "isql.exe";

        internal const string fb_user = "user";
        internal const string fb_password = "password";

        /// <summary>
        /// gbak switch sets, each starting with a space so it can be appended straight after a
        /// path. -b backs up, -c creates a database from a backup, -v gives verbose output, -t
        /// makes a transportable backup, -g skips garbage collection during backup, and -z prints
        /// the tool version. The bereinigen pair runs a verbose backup and restore cycle, while the
        /// konvertieren pair adds -g and drops -v.
        /// </summary>
        internal const string fb_gbak_optionen_backup_bereinigen = " -b -v -t -z";
        internal const string fb_gbak_optionen_restore_bereinigen = " -c -v -z";
        internal const string fb_gbak_optionen_backup_konvertieren = " -b -g -t -z";
        internal const string fb_gbak_optionen_restore_konvertieren = " -c -z";

        /// <summary>
        /// Spaces on both sides let the -h switch sit between the tool path and the database path.
        /// gstat -h prints only the header page, which contains the ODS version.
        /// </summary>
        internal const string fb_gstat_optionen_ods_version_erkennen = " -h ";

        /// <summary>
        /// Display names for the four supported engine and ODS pairs. Each matches one of the
        /// decimal ODS values below and one of the fb25x64 to fb50x64 folders above.
        /// </summary>
        internal const string fb_25_ods_11_2 = "Firebird 2.5 - ODS 11.2";
        internal const string fb_30_ods_12_0 = "Firebird 3.0 - ODS 12.0";
        internal const string fb_40_ods_13_0 = "Firebird 4.0 - ODS 13.0";
        internal const string fb_50_ods_13_1 = "Firebird 5.0 - ODS 13.1";

        /// <summary>
        /// decimal keeps 11.2 and 13.1 exact, so a version read from gstat output and parsed as
        /// decimal compares equal to these fields, which a double would not promise. For example
        /// 13.1m &gt; 13.0m holds, and 13.1 is the top level mentioned in
        /// datenbank_hat_hoechste_ods_version.
        /// </summary>
        internal static readonly decimal fb_ods_11_2 = 11.2m;
        internal static readonly decimal fb_ods_12_0 = 12.0m;
        internal static readonly decimal fb_ods_13_0 = 13.0m;
        internal static readonly decimal fb_ods_13_1 = 13.1m;

        //tools

        internal const string cmd_exe = "cmd.exe";
        internal const string nodepad_exe = "notepad.exe";

        /// <summary>
        /// A fixed drive path rather than the user's temp folder. The separate messages
        /// system_temp_nicht_gefunden and user_temp_nicht_gefunden cover the cases where a temp
        /// folder cannot be found.
        /// </summary>
        internal const string c_temp = @"C:\temp";

        //libs

        internal const string fb_client_lib = "FirebirdSql.Data.FirebirdClient.dll";
        /// <summary>
        /// Each library name is followed by a file version string written in the same dotted
        /// four-part form that FileVersionInfo.FileVersion reports, which makes the two easy to
        /// compare as text.
        /// </summary>
        internal const string fb_client_lib_version = "10.3.4.0";

        internal const string compiler_services_unsafe_lib = "System.Runtime.CompilerServices.Unsafe.dll";
        internal const string compiler_services_unsafe_lib_version = "6.100.225.20307";

        internal const string tasks_extensions_lib = "System.Threading.Tasks.Extensions.dll";
        internal const string tasks_extensions_lib_version = "4.600.24.56208";

        /// <summary>
        /// Firebird 2.5 loads fbembed.dll, while 3.0 and later load fbclient.dll, whose engine is a
        /// separate plugin listed below. Firebird 4.0 and 5.0 both use a file named engine13.dll
        /// but from different folders. Per the engine error texts further down, a 3.0 database and
        /// a 4.0 or later database cannot be open in one process at the same time.
        /// </summary>
        internal const string fb25x64_client_lib = @"fb25x64\fbembed.dll";
        internal const string fb30x64_client_lib = @"fb30x64\fbclient.dll";
        internal const string fb40x64_client_lib = @"fb40x64\fbclient.dll";
        internal const string fb50x64_client_lib = @"fb50x64\fbclient.dll";

        internal const string fb30x64_engine_lib = @"fb30x64\plugins\engine12.dll";
        internal const string fb40x64_engine_lib = @"fb40x64\plugins\engine13.dll";
        internal const string fb50x64_engine_lib = @"fb50x64\plugins\engine13.dll";

        // ini

        internal const string ini_parameter_up = "[PARAMETER]";
        internal const string ini_datenbanken_abschnitt = "Datenbanken";
        internal const string ini_darstellung_abschnitt = "Darstellung";
        internal const string ini_datenbanken_abschnitt_up = "DATENBANKEN";
        internal const string ini_darstellung_abschnitt_up = "DARSTELLUNG";
        internal const string ini_datenbanken_lo = "[datenbanken]";
        internal const string ini_datenbanken_up = "[DATENBANKEN]";
        internal const string ini_darstellung_lo = "[darstellung]";
        internal const string ini_darstellung_up = "[DARSTELLUNG]";
        /// <summary>
        /// Key names inside the ini sections. Their mixed case is part of the value written to the
        /// file, so changing the case here changes the key that a later run will look for.
        /// </summary>
        internal const string ini_datenbank = "Datenbank";
        internal const string ini_datenbanken = "Datenbanken";
        internal const string ini_direkteingabe = "Direkteingabe";
        internal const string ini_schnellansicht = "Schnellansicht";
        internal const string ini_spalte = "Spalte";
        internal const string ini_position = "Position";
        internal const string ini_groesse = "Groesse";
        internal const string ini_splitter = "Splitter";
        /// <summary>
        /// Three grids each have the same three keys: position, size and first visible cell. A new
        /// grid needs its own set of three keys in the same pattern.
        /// </summary>
        internal const string ini_dgv_daten_position = "DgvDatenPosition";
        internal const string ini_dgv_daten_groesse = "DgvDatenGroesse";
        internal const string ini_dgv_daten_erste_zelle = "DgvDatenErsteZelle";
        internal const string ini_dgv_spalten_position = "DgvSpaltenPosition";
        internal const string ini_dgv_spalten_groesse = "DgvSpaltenGroesse";
        internal const string ini_dgv_spalten_erste_zelle = "DgvSpaltenErsteZelle";
        internal const string ini_dgv_primary_key_position = "DgvPrimaryKeyPosition";
        internal const string ini_dgv_primary_key_groesse = "DgvPrimaryKeyGroesse";
        internal const string ini_dgv_primary_key_erste_zelle = "DgvPrimaryKeyErsteZelle";
        internal const string ini_sql_histrorie_schreiben = "SQLHistorieSchreiben";
        internal const string ini_backup_ordner = "BackupOrdner";
        internal const string ini_ini_backup_anlegen = "IniBackupAnlegen";
        internal const string ini_primary_key_meldung_bei_allen_tabellen = "PrimaryKeyMeldungBeiAllenTabellen";

        internal const string ini_datei_nicht_angegeben = "Es wurde keine 'ini' Datei angegeben";

        // file filter

        internal const string alle_filter = "Alle Dateien (*.*)|*.*";
        internal const string csv_filter = "csv (*.csv)|*.csv";
        internal const string csv_alle_filter = "csv (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
        internal const string fdb_filter = "Firebird Datenbank (*.FDB)|*.FDB";

        // zur Unterscheidung der Version

        internal const string pro = " (Pro)";
        internal const string lite = " Lite";

        /// <summary>
        /// Const strings cannot use Environment.NewLine, because it is not a compile-time constant,
        /// so multi-line consts such as this one write the line break as "\r\n" instead.
        /// </summary>
        internal const string lite_version_meldung = "Zum Öffnen von Firebird Datenbanken vom Typ ODS 12 (Firebird 3.0)\r\nund höher verwenden sie bitte die Pro Version von GartaRia.";

        // frm titel

        internal const string frm_abfrage = "GartaRia - Abfrage";
        internal const string frm_abfrage_optionen = "GartaRia - Abfrage Optionen";
        internal const string frm_anfrage = "GartaRia - Anfrage";
        internal const string frm_anmeldung = "GartaRia - Anmeldung";
        internal const string frm_anwender = "GartaRia - Anwender";
        internal const string frm_beispiele = "GartaRia - Beispiele";
        internal const string frm_gartaria = "GartaRia";
        internal const string frm_blob_editor = "GartaRia - BLOB Editor";
        internal const string frm_datenbank_konvertieren = "GartaRia - Datenbank konvertieren";
        internal const string frm_datenbank_verbindung_aendern = "GartaRia - Datenbank Verbindung ändern";
        internal const string frm_datenbank_verbindung_definieren = "GartaRia - Datenbank Verbindung definieren";
        internal const string frm_datensaetze_anlegen = "GartaRia - Datensätze anlegen";
        internal const string frm_direkteingabe = "GartaRia - Direkteingabe";
        internal const string frm_fehler = "GartaRia - Fehler";
        internal const string frm_fortschritt = "GartaRia - Fortschritt";
        internal const string frm_generatorwert_setzen = "GartaRia - Generatorwert setzen";
        internal const string frm_import = "GartaRia - Import";
        internal const string frm_import_optionen = "GartaRia - Import Optionen";
        internal const string frm_info_blob = "GartaRia - BLOB Informationen";
        internal const string frm_info_datentypen = "GartaRia - Datentypen Informationen";
        internal const string frm_info_filtern = "GartaRia - Filtermöglichkeiten";
        internal const string frm_info_programm = "GartaRia - Programm Informationen";
        internal const string frm_info_spalten = "GartaRia - Informationen zu den Funktionen";
        internal const string frm_info_tastenkombinationen = "GartaRia - Tastenkombinationen";
        internal const string frm_info_verbindung = "GartaRia - Informationen zur Verbindung";
        internal const string frm_information = "GartaRia - Information";
        internal const string frm_meldung = "GartaRia - Meldung";
        internal const string frm_meldungen = "GartaRia - Meldungen";
        internal const string frm_neue_datenbank = "GartaRia - Neue Datenbank";
        internal const string frm_neue_tabelle = "GartaRia - Neue Tabelle";
        internal const string frm_schnellansicht = "GartaRia - Schnellansicht";
        internal const string frm_spalte = "GartaRia - Spalte";
        internal const string frm_spalte_umbenennen = "GartaRia - Spalte umbenennen";
        internal const string frm_spalten_breite = "GartaRia - Spaltenbreite";
        internal const string frm_spalten_einstellen = "GartaRia - Spalten einstellen";
        internal const string frm_spalten_nummer = "GartaRia - Spaltennummer";
        internal const string frm_spalten_sichtbarkeit = "GartaRia - Spalten Sichtbarkeit";
        internal const string frm_warnung = "GartaRia - Warnung";
        internal const string frm_zeilenhoehe = "GartaRia - Zeilenhöhe";

        // menue

        internal const string mn_abbrechen = "Abbrechen";
        internal const string mn_abfrage_aendern = "Abfrage (SQL string) anzeigen/ändern ...";
        internal const string mn_abfrage_anlegen = "Abfrage neu ...";
        internal const string mn_abfrage_loeschen = "Abfrage löschen";
        internal const string mn_anwender = "Anwender";
        internal const string mn_anwender_anlegen = "Anwender anlegen ...";
        internal const string mn_anwender_loeschen = "Anwender löschen ...";
        internal const string mn_anzahl_angezeigte = "Anzahl:  Angezeigte";
        internal const string mn_anzahl_selektierte = "Anzahl:  Selektierte";
        internal const string mn_beenden = "Beenden";
        internal const string mn_blob_editor = "Blob Editor (Doppelklick) ...";
        internal const string mn_datei = "Datei";
        internal const string mn_daten_einfuegen = "Einfügen";
        internal const string mn_daten_einfuegen_mit_optionen = "Einfügen mit Optionen ...";
        internal const string mn_daten_einfuegen_strg_v = "Einfügen (Strg+V)";
        internal const string mn_daten_kopieren = "Kopieren";
        internal const string mn_daten_kopieren_mit_ueberschrift = "Kopieren mit Überschrift";
        internal const string mn_daten_kopieren_strg_c = "Kopieren (Strg+C)";
        internal const string mn_daten_loeschen = "Löschen";
        internal const string mn_daten_loeschen_entf = "Löschen (Entf)";
        internal const string mn_datenbank = "Datenbank";
        internal const string mn_datenbanken = "Datenbanken";
        internal const string mn_datensaetze_anlegen = "Datensätze anlegen ...";
        internal const string mn_datensaetze_loeschen = "Datensätze löschen";
        internal const string mn_datensatz_loeschen = "Datensatz löschen";
        internal const string mn_db_aktualisieren = "Datenbank aktualisieren";
        internal const string mn_db_anmelden_als = "Anmelden als ...";
        internal const string mn_db_backup_erstellen = "Datenbank Backup erstellen";
        internal const string mn_db_bereinigen = "Datenbank bereinigen";
        internal const string mn_db_erstellen = "Datenbank erstellen ...";
        internal const string mn_db_intern_bereinigen = "Datenbank intern bereinigen";
        internal const string mn_db_konvertieren = "Datenbank konvertieren ...";
        internal const string mn_db_lokale_registrieren = "Lokale Datenbank Datei registrieren (Embedded) ...";
        internal const string mn_db_ods_version_ermitteln = "Datenbank ODS Version ermitteln";
        internal const string mn_db_registrierung_entfernen = "Datenbank Verbindung/Registrierung entfernen";
        internal const string mn_db_reparieren = "Datenbank reparieren";
        internal const string mn_db_trennen = "Trennen";
        internal const string mn_db_verbinden = "Verbinden";
        internal const string mn_db_verbindung_aendern = "Datenbank Verbindung ändern ...";
        internal const string mn_db_verbindung_definieren = "Datenbank Verbindung definieren ...";
        internal const string mn_db_verbindung_info = "Datenbank Verbindung Info";
        internal const string mn_direkteingabe = "Direkteingabe ...";
        internal const string mn_einfuegen = "Einfügen";
        internal const string mn_einfuegen_zwischenablage = "Einfügen aus der Zwischenablage";
        internal const string mn_eingabeaufforderung_admin = "Eingabeaufforderung (Admin) öffnen ...";
        internal const string mn_err_log_oeffnen = "Fehler log Datei öffnen ...";
        internal const string mn_extras = "Extras";
        internal const string mn_feldgroessen_optimieren = "Feldgrössen optimieren";
        internal const string mn_fenster = "Fenster";
        internal const string mn_filtern_enthaelt_joker = "Enthält";
        internal const string mn_filtern_ist_false = "Ist 'False' (Falsch)";
        internal const string mn_filtern_ist_gleich = "Ist gleich";
        internal const string mn_filtern_ist_nicht_null = "Ist nicht Null";
        internal const string mn_filtern_ist_null = "Ist Null";
        internal const string mn_filtern_ist_true = "Ist 'True' (Wahr)";
        internal const string mn_filtern_ist_ungleich = "Ist ungleich";
        internal const string mn_funktionen = "Funktionen";
        internal const string mn_generator_info = "Generator Info";
        internal const string mn_generator_loeschen = "Generator löschen";
        internal const string mn_generator_setzen = "Generator setzen ...";
        internal const string mn_gespeicherte_fensterdaten_loeschen = "Gespeicherte Fenstergrößen löschen";
        internal const string mn_hilfe = "Hilfe";
        internal const string mn_kopieren = "Kopieren";
        internal const string mn_kopieren_zwischenablage = "Kopieren in die Zwischenablage";
        internal const string mn_log_oeffnen = "log Datei öffnen ...";
        internal const string mn_meldungen = "Meldungen ...";
        internal const string mn_multiselektion = "Multiselektion";
        internal const string mn_optionen = "Optionen ...";
        internal const string mn_primary_key_aendern = "Primary Key ändern ...";
        internal const string mn_programm_info = "Programm Info";
        internal const string mn_schnellansicht = "Schnellansicht ...";
        internal const string mn_spalte_aendern = "Spalte ändern ...";
        internal const string mn_spalte_loeschen = "Spalte löschen";
        internal const string mn_spalte_reihenfolge_nummer_aendern = "Spaltennummer ändern ...";
        internal const string mn_spalte_umbenennen = "Spalte umbenennen ...";
        internal const string mn_spalten_einstellen = "Spalten einstellen ...";
        internal const string mn_spalten_sichtbarkeit = "Spalten Sichtbarkeit ...";
        internal const string mn_spalten_verschieben = "Spalten verschieben";
        internal const string mn_spalten_verschiebung_zuruecksetzen = "Spalten Verschiebung zurücksetzen";
        internal const string mn_spaltenbreite = "Spaltenbreite ...";
        internal const string mn_spaltenbreite_alle = "Alle";
        internal const string mn_spaltenbreite_alle_ohne_kopf = "Alle ohne Spaltenkopf";
        internal const string mn_spaltenbreite_alle_sichtbaren = "Alle Sichtbaren";
        internal const string mn_spaltenbreite_alle_sichtbaren_ohne_kopf = "Alle Sichtbaren ohne Spaltenkopf";
        internal const string mn_spaltenbreite_kopf = "Spaltenkopf";
        internal const string mn_spaltenbreite_auto_aufheben = "Auto Spaltenbreite aufheben";
        internal const string mn_sql_log_oeffnen = "SQL log öffnen ...";
        internal const string mn_sql_log_schreiben = "SQL log schreiben";
        internal const string mn_summe_angezeigte = "Summe:  Angezeigte";
        internal const string mn_summe_selektierte = "Summe:  Selektierte";
        internal const string mn_tabelle_aktualisieren = "Aktualisieren";
        internal const string mn_tabelle_anlegen = "Tabelle neu ...";
        internal const string mn_tabelle_aus_csv_datei = "Tabelle aus csv Datei ...";
        internal const string mn_tabelle_daten_anzeigen = "Daten anzeigen ...";
        internal const string mn_tabelle_export_nach_csv_datei = "Tabelle Export in csv Datei ...";
        internal const string mn_tabelle_loeschen = "Tabelle löschen";
        internal const string mn_tabelle_name_kopieren = "Tabellen Name kopieren (in die Zwischenablage)";
        internal const string mn_tabelle_spalten_anzeigen = "Spalten anzeigen ...";
        internal const string mn_tabelle_umbenennen = "Tabelle umbenennen (mit Firebird nicht möglich)";
        internal const string mn_trigger_loeschen = "Trigger löschen";
        internal const string mn_update_check = "Auf Update prüfen";
        internal const string mn_verbindung_info = "Verbindung Info";
        internal const string mn_vertauschen = "Vertauschen";
        internal const string mn_zeilenhoehe = "Zeilenhöhe ...";
        internal const string mn_zeilenhoehe_alle = "Alle";
        internal const string mn_zeilenhoehe_alle_ohne_kopf = "Alle ohne Zeilenkopf";
        internal const string mn_zeilenhoehe_alle_sichtbaren = "Alle Sichtbaren";
        internal const string mn_zeilenhoehe_alle_sichtbaren_ohne_kopf = "Alle Sichtbaren ohne Zeilenkopf";
        internal const string mn_zeilenhoehe_kopf = "Zeilenkopf";
        internal const string mn_zeilenhoehe_auto_aufheben = "Auto Zeilenhöhe aufheben";

        // tn

        internal const string tn_abfragen = "Abfragen";
        internal const string tn_abhaengigkeiten = "Abhängigkeiten";
        internal const string tn_anwender_tabellen = "Anwender Tabellen";
        internal const string tn_ausgabe_parameter = "Ausgabe Parameter ({0})";
        internal const string tn_datenbanken = "Datenbanken";
        internal const string tn_db_erstellen = "Datenbank erstellen ...";
        internal const string tn_db_registrieren = "Lokale Datenbank Datei registrieren (Embedded) ...";
        internal const string tn_db_verbindung_definieren = "Datenbank Verbindung definieren ...";
        internal const string tn_domains = "Domains";
        internal const string tn_eingabe_parameter = "Eingabe Parameter ({0})";
        internal const string tn_exceptions = "Exceptions";
        internal const string tn_funktionen = "Funktionen";
        internal const string tn_generatoren = "Generatoren";
        internal const string tn_prozeduren = "Prozeduren";
        internal const string tn_rollen = "Rollen";
        internal const string tn_spalte_anlegen = "Spalte hinzufügen ...";
        internal const string tn_system_tabellen = "System Tabellen";
        internal const string tn_trigger = "Trigger";

        // button

        internal const string btn_ausfuehren = "Ausführen";
        internal const string btn_festschreiben = "Festschreiben";
        internal const string btn_ok_up = "OK";
        internal const string btn_schliessen = "Schliessen";
        internal const string btn_tabelle_aktualisieren = "Tabelle aktualisieren";
        internal const string btn_uebernehmen = "Übernehmen";
        internal const string btn_weniger = "Zuklappen";

        // tp blob

        internal const string tp_text = "tp_text";
        internal const string tp_hex_ms = "tp_hex_ms";
        internal const string tp_hex_mb = "tp_hex_mb";
        internal const string tp_ritch = "tp_ritch";
        internal const string tp_html = "tp_html";
        internal const string tp_image = "tp_image";

        // datenbank

        internal const string ext_fdb_up = ".FDB";
        internal const string ext_fdb_lo = ".fdb";

        internal const string ext_fbk_up = ".FBK";

        /// <summary>
        /// These have no leading dot, unlike ext_ini and ext_txt further down. Code that joins them
        /// to a file name by hand must add the dot itself.
        /// </summary>
        internal const string ini = "ini";
        internal const string txt = "txt";
        internal const string ext_liz = ".liz";

        internal const string log = "log";
        internal const string err_log = "err_log";
        internal const string sql_log = "sql_log";

        internal const string col_12345678 = "12345678";
        internal const string col_bearbeiten = "Bearbeiten";
        internal const string col_datenbank_up = "DATENBANK";
        internal const string col_default = "Default";
        internal const string col_generator_wert = "Generator Wert";
        /// <summary>
        /// Sixteen "00" groups: eight, then a double underscore, then eight more. This gives the
        /// width of one sixteen-byte row, written as text.
        /// </summary>
        internal const string col_hex_anzeige = "00_00_00_00_00_00_00_00__00_00_00_00_00_00_00_00";
        internal const string col_id_lo = "id";
        internal const string col_id_up = "ID";
        internal const string col_info_up = "INFO";
        internal const string col_name = "Name";
        internal const string col_name_up = "NAME";
        internal const string col_parameter_up = "PARAMETER";
        internal const string col_size = "Size";
        internal const string col_sp_up = "SP";
        internal const string col_tabelle_up = "TABELLE";
        internal const string col_wert = "Wert";
        internal const string col_wert_up = "WERT";
        /// <summary>
        /// Kept in upper case like the other col_*_up names in this group. The trailing comments
        /// mark that these two appear in the ini file.
        /// </summary>
        internal const string col_wert1_up = "WERT1"; // in der ini
        internal const string col_wert2_up = "WERT2"; // in der ini
        internal const string col_zeile_up = "ZEILE";

        /// <summary>
        /// Column names for a database entry. They are listed alphabetically, while the field order
        /// documented in ini_header is Typ, Host, Datei, Charset, ODS and so on, so the order of
        /// these constants says nothing about field positions.
        /// </summary>
        internal const string col_ini_charset_up = "CHARSET";
        internal const string col_ini_datei_up = "DATEI";
        internal const string col_ini_dialect = "DIALECT";
        internal const string col_ini_fetch_size = "FETCH_SIZE";
        internal const string col_ini_host_up = "HOST";
        internal const string col_ini_lifetime = "LIFETIME";
        internal const string col_ini_max_pool_size = "MAX_POOL_SIZE";
        internal const string col_ini_min_pool_size = "MIN_POOL_SIZE";
        internal const string col_ini_name_up = "NAME";
        internal const string col_ini_ods_up = "ODS";
        internal const string col_ini_packet_size = "PACKET_SIZE";
        internal const string col_ini_page_size = "PAGE_SIZE";
        internal const string col_ini_passwort_up = "PASSWORT";
        internal const string col_ini_pooling = "POOLING";
        internal const string col_ini_port = "PORT";
        internal const string col_ini_rolle_up = "ROLLE";
        internal const string col_ini_typ_up = "TYP";

        /// <summary>
        /// Connection types from ini_header: "D" means the Firebird server service must be running,
        /// and "E" means embedded use without that service.
        /// </summary>
        internal const string ini_db_typ_d = "D";
        internal const string ini_db_typ_e = "E";

        // hilfe

        internal const string blob = "Wertbereich (Segment Size): 1-32762";
        internal const string bool_ab_firebrird_30 = "ab Firebird 3.0";
        internal const string char_varchar = "Wertbereich (Size): 1-32762";
        internal const string double_precision_info = "Max. 15 Stellen verwenden";
        internal const string float_info = "Max. 6 Stellen verwenden";
        internal const string numeric_decimal = "Precision 1-18, Scale 1-18";
        internal const string pm_10_hoch_308 = "Wertbereich: 2,225 * 10^-308 bis 1,797 * 10^308";
        internal const string pm_10_hoch_38 = "Wertbereich: 1,175 * 10^-38 bis 3,402 * 10^38";
        internal const string pm_2_hoch_63 = "Wertbereich: +- 2^63";
        internal const string pm_2147483648 = "Wertbereich: +- 2.147.483.648";
        internal const string pm_32768 = "Wertbereich: +- 32.768";
        internal const string txt_000000_235959 = "0:00 bis 23:59:59.9999";
        internal const string txt_01010001_31129999 = "01.01.0001 bis 31.12.9999";
        internal const string txt_1_32767 = "Wertbereich (Size): 1 bis 32.767 Bytes/Zeichen";
        internal const string txt_16_32_64_bit = "16, 32 oder 64 Bit";
        internal const string txt_16bit = "16Bit";
        internal const string txt_32bit = "32Bit";
        internal const string txt_64bit = "64Bit";

        // regexpr

        internal const string regex_zahlen = "^[0-9]*$";
        /// <summary>
        /// The class only checks which characters are present, not where they are. "1+2-" and "+-"
        /// pass just as "-12" does, so a later numeric parse must still handle bad layouts.
        /// </summary>
        internal const string regex_zahlen_pm = "^[0-9+-]*$";
        /// <summary>
        /// The minus sign is escaped, so it is a literal character, and both ',' and '.' are
        /// allowed. German and English decimal forms such as "1.234,5" and "1,234.5" both pass this
        /// check.
        /// </summary>
        internal const string regex_dezimalzahlen_pm = "^[0-9+\\-,.]*$";
        internal const string regex_zeit_pm = "^[0-9+-:]*$";
        internal const string regex_datum_pm = "^[0-9+-.]*$";
        internal const string regex_datum_zeit_pm = "^[0-9+-:.]*$";

        /// <summary>
        /// ASCII letters only. German umlauts and ß do not match, since the class is A-Z and a-z
        /// rather than \p{L}.
        /// </summary>
        internal const string regex_buchstaben = "^[A-Za-z]*$";
        internal const string regex_buchstaben_zahlen = "^[A-Za-z0-9]*$";
        /// <summary>
        /// Letters, digits, plus, minus and underscore, anchored at both ends.
        /// regex_true_nur_buchstaben_zahlen_pmu below holds exactly the same pattern as a separate
        /// constant.
        /// </summary>
        internal const string regex_buchstaben_zahlen_pmu = "^[A-Za-z0-9+\\-_]*$";
        internal const string regex_ausser_buchstaben_zahlen_pmu = "[A-Za-z0-9+\\-_]*$";
        /// <summary>
        /// Same as the letter and digit class, plus hyphen, underscore and space. A verbatim string
        /// is used, so \- reaches the regex engine as an escaped hyphen.
        /// </summary>
        internal const string regex_buchstaben_zahlen_mul = @"^[A-Za-z0-9\-_ ]*$";
        /// <summary>
        /// Not anchored, so Regex.IsMatch returns true as soon as any one of the listed characters
        /// appears anywhere. A single "ä" inside "Bär" is enough to match.
        /// </summary>
        internal const string regex_sonderzeichen = "[äÄöÖüÜß(),;.*:[\\]{}'!°/\\=?&§$<>@|~#µ]";
        /// <summary>
        /// Matches any character that is not a word character, a dot, '@' or '-'. In .NET, \w
        /// includes Unicode letters, so umlauts count as word characters here and do not match.
        /// </summary>
        internal const string regex_sonderzeichen_2 = @"[^\w\.@-]";
        /// <summary>
        /// A single non-word character. With Regex.Replace it can remove or replace each such
        /// character in a name part one at a time.
        /// </summary>
        internal const string regex_sonderzeichen_part_name = @"[\W]";
        internal const string regex_true_nur_buchstaben_zahlen_pmu = "^[A-Za-z0-9+\\-_]*$";

        internal const string regex_fb_namen = "[A-Za-z0-9$_]*$";
        /// <summary>
        /// Just one character of the allowed Firebird name set, with no quantifier and no anchors.
        /// It suits checking or replacing one character at a time.
        /// </summary>
        internal const string regex_fb_namen_zeichen = "[A-Za-z0-9$_]";

        // format

        internal const string format_datum_zeit_mit_zeichen_sortierbar = "{0:yyyy.MM.dd HH:mm:ss}";
        /// <summary>
        /// The custom format has two digit placeholders, so 5 prints as "05". The ',' adds the
        /// culture's group separator, so 1234567 prints as "1.234.567" under a German culture.
        /// </summary>
        internal const string format_zahl = "{0:0,0}";
        /// <summary>
        /// Pads to at least four digits: 7 becomes "0007", while 12345 stays "12345" because
        /// padding never cuts digits off.
        /// </summary>
        internal const string format_anzahl = "{0:0000}";       
        /// <summary>
        /// The k forms have no separators and are suited to file names.
        /// format_datum_zeit_ohne_zeichen further down holds the same pattern as a separate
        /// constant.
        /// </summary>
        internal const string format_datum_k = "{0:yyyyMMdd}";
        internal const string format_datum_zeit_k = "{0:yyyyMMdd_HHmmss}";
        internal const string format_datum_zeit_l = "{0:yyyy.MM.dd HH:mm:ss}";
        internal const string format_date = "{0:dd.MM.yyyy}";
        internal const string format_time = "{0:HH:mm:ss}";
        internal const string format_timespan = "{0:HH:mm:ss.FFFF}";
        internal const string format_timestamp = "{0:dd.MM.yyyy HH:mm:ss}";
        internal const string format_numerisch = "0:N";
        /// <summary>
        /// format_numerisch_n uses the standard N format, which follows the current culture. The
        /// plain "0:N" line above it has no braces, so it is not a string.Format placeholder.
        /// </summary>
        internal const string format_numerisch_n = "{0:N}";
        /// <summary>
        /// With "#,#", zero prints as an empty string, while "#,0" in format_numerisch_02 prints
        /// "0". Pick between them by how zero should appear.
        /// </summary>
        internal const string format_numerisch_01 = "{0:#,#}";
        internal const string format_numerisch_02 = "{0:#,0}";
        /// <summary>
        /// 1234.56 becomes "1,234.6" with the invariant culture; format_numerisch_04 turns 0.5 into
        /// ".5", since '#' before the point does not force a leading zero.
        /// </summary>
        internal const string format_numerisch_03 = "{0:#,#.#}";
        internal const string format_numerisch_04 = "{0:#,#.0}";

        /// <summary>
        /// Always two decimals: 1234.5 becomes "1.234,50" under a German culture. With no zero
        /// before the decimal point, 0.5 becomes ",50".
        /// </summary>
        internal const string format_zahl_de = "{0:#,###.00}"; // csv export/import

        /// <summary>
        /// Patterns without braces, the form used by DataGridViewCellStyle.Format. "#,##0" keeps a
        /// single "0" for zero values.
        /// </summary>
        internal const string dgv_cell_format_date = "dd.MM.yyyy";
        internal const string dgv_cell_format_time = "HH:mm:ss";
        internal const string dgv_cell_format_timestamp = "dd.MM.yyyy HH:mm:ss";
        /// <summary>
        /// "g" is the general short TimeSpan format, for example "1:02:03" for one hour, two
        /// minutes and three seconds.
        /// </summary>
        internal const string dgv_cell_format_timespan = "g";
        internal const string dgv_cell_format_zahl = "#,##0";

        // constans

        internal const string asc_aufsteigend_up = "ASC";
        internal const string desc_abfsteigend_up = "DESC";
        internal const string filter_is_null = "IS NULL";
        internal const string filter_is_not_null = "IS NOT NULL";
        /// <summary>
        /// Templates for string.Format with the column as {0} and the value as {1}. Column NAME
        /// with value Sch gives "NAME LIKE '%Sch%'". The value goes into the SQL text as it is, so
        /// a quote inside it ends up inside the SQL literal.
        /// </summary>
        internal const string filter_0_like_1_joker = "{0} LIKE '%{1}%'";
        internal const string filter_0_ist_1_zahl = "{0} = {1}";
        internal const string filter_0_ist_1_datum = "{0} = '{1}'";
        /// <summary>
        /// The position in this string equals the value of one hex digit: index 10 is 'A' and index
        /// 15 is 'F'. Any value from 0 to 15 maps to exactly one character.
        /// </summary>
        internal const string hex_alphabet = "0123456789ABCDEF";
        /// <summary>
        /// Upper-case markers. A plain String.Contains is case-sensitive, so finding "&lt;script"
        /// in lower-case HTML needs a comparison that ignores case.
        /// </summary>
        internal const string html_script_beginn = "<SCRIPT";
        internal const string html_script_ende = "</SCRIPT>";
        internal const string l_frm_dgv_spalten = "l_frm_dgv_spalten";
        internal const string l_frm_dgv_primary_key = "l_frm_dgv_primary_key";

        /// <summary>
        /// Lower-case names for the text encodings offered. They are only text; the mapping to an
        /// Encoding object is not part of these values.
        /// </summary>
        internal const string cp_utf7 = "utf7";
        internal const string cp_utf8 = "utf8";
        internal const string cp_utf32 = "utf32";
        internal const string cp_unicode = "unicode";
        internal const string cp_ascii = "ascii";
        internal const string cp_default = "default";

        // info

        internal const string hier_nicht = "hier nicht";
        internal const string spaltenname_nicht_gefunden = "spaltenname nicht gefunden";
        internal const string abbrechen_programm_beenden = "Abbrechen = Programm beenden";
        internal const string abfrage = "Abfrage";
        internal const string abfrage_vorgabe = "A_";
        internal const string abhaengigkeiten_bestehen = "Es bestehen noch Abhängigkeiten.";
        internal const string aenderungen_bestaetigen = "Änderungen an den Tabellen und Spalten mit Tab/Return/Enter bestätigen.";
        internal const string aktualisierung_erfolgreich = "Die Aktualisierung wurde erfolgreich ausgeführt.";
        internal const string alle_offenen_db_werden_geschlossen = "Alle geöffneten Datenbanken werden geschlossen.";
        internal const string analyse = "Analysiert in [ms] : {0}";
        internal const string anfrage = " Anfrage : ";
        /// <summary>
        /// Begins with a space so it can be appended right after a name: "Tabellen" plus anzahl
        /// formatted with 12 gives "Tabellen (12)".
        /// </summary>
        internal const string anzahl = " ({0})";
        internal const string anzahl_angezeigter_zeilen = "Anzahl der angezeigten Zeilen:  ";
        internal const string anzahl_selektierter_zellen = "Anzahl der selektierten Zellen:  ";
        internal const string anzahl_zeichen = "{0} Zeichen";
        internal const string ausfuehrung_erfolgreich = "Die Ausführung war erfolgreich.";
        internal const string ausfuehrung_erfolgreich_festschreiben_moeglich = "Die Ausführung war erfolgreich und kann festgeschrieben (Commit) werden.";
        internal const string ausfuehrung_nicht_erfolgreich_wurde_rueckgaengig_gemacht = "Die Ausführung war nicht erfolgreich und wurde rückgänig gemacht.";
        internal const string auswerten_wird_abgebrochen = "Das Auswerten wird abgebrochen.";
        internal const string blob_editor = "Blob Editor";
        internal const string charset_ausgelesen = "Charset ausgelesen";
        internal const string charset_auslesen = "Charset auslesen ...";
        internal const string constraint_geloescht_lo = "constraint geloescht";
        internal const string csv_import_codepage_geaendert = "Die Copepage wurde geändert.\r\nUnter Umständen muss die *.csv Datei erneut eingelesen werden.";
        internal const string csv_daten_analyse_abgeschlossen = "Analyse abgeschlossen.";
        internal const string csv_daten_analyse_fehlerhaft = "Fehler bei der Analyse.";
        internal const string csv_daten_analyse_start = "Importierte Daten werden analysiert ...";
        internal const string csv_import_fehler_anz_textteile = "Die Anzahl der Textteile stimmt nicht überein";
        internal const string csv_import_fehler_column_size_pruefung = "Bei der Prüfung der 'ColumnSize' (Summe aller Zeichen einer zu importierenden Zeile)\r\nist vermutlich ein Fehler aufgetreten.";
        internal const string csv_import_lo = "csv_import";
        internal const string csv_import_summe_column_size_zu_gross = "Die Summe der 'ColumnSize' (Summe aller Zeichen einer zu importierenden Zeile)\r\nübersteigt die zulässige max. Grösse von 32767 Zeichen!";
        /// <summary>
        /// "#,###" groups thousands, so 40000 becomes "40.000" under a German culture.
        /// </summary>
        internal const string csv_import_summe_size = " 'Size' Summe: {0:#,###}";
        internal const string datei_angeben = "Bitte den Namen für die neue Datenbank angeben.";
        internal const string datei_erfolgreich_geschrieben = "Die Datei wurde erfolgreich geschrieben.";
        internal const string datei_existiert_bereits = "Diese Datei existiert bereits : ";
        internal const string datei_kein_zugriff = "Auf diese Datei kann nicht zugegriffen werden : ";
        internal const string datei_nicht_angelegt = "Diese Datei konnte nicht angelegt/erstellt werden : ";
        internal const string datei_nicht_geloescht = "Diese Datei konnte nicht gelöscht werden : ";
        internal const string daten = "Daten";
        internal const string daten_aus_zwischenablage_eingefuegt = "Daten wurden aus der Zwischenablage eingefügt.";
        internal const string daten_geloescht = "Zellinhalt wurde gelöscht (DBNull).";
        internal const string daten_in_datenbank_geschrieben = "Daten erfolgreich in die Datenbank geschrieben.";
        internal const string daten_in_zwischenablage_kopiert = "Daten wurden in die Zwischenablage kopiert.";
        internal const string daten_lo = "daten";
        internal const string daten_nicht_konvertiert = "Daten können nicht konvertiert werden.";
        internal const string datenbank_aktualisiert = "Die Datenbank wurde aktualisiert.";
        internal const string datenbank_angelegt = "Datenbank angelegt";
        internal const string datenbank_anlegen = "Datenbank anlegen ...";
        internal const string datenbank_aus_der_liste_entfernen = "Soll die Datenbank aus der Liste\r\nder bekannten Datenbanken entfernt werden?\r\n(Wird beim Beenden des Programms ausgeführt)";
        internal const string datenbank_backup_erstellt = "Das Backup wurde erfolgreich erstellt.";
        internal const string datenbank_backup_nicht_erstellt = "Es wurde kein Backup erstellt.";
        internal const string datenbank_bereits_registriert = "Diese Datenbank ist bereits registriert.";
        internal const string datenbank_datei_geloescht = "Datenbank Datei gelöscht";
        internal const string datenbank_datei_loeschen = "Datenbank Datei löschen ...";
        internal const string datenbank_datei_oeffnen = "Datenbank Datei prüfen ...";
        internal const string datenbank_erfolgreich_bereinigt = "Die Datenbank wurde erfolgreich bereinigt.";
        internal const string datenbank_erfolgreich_konvertiert = "Die Datenbank wurde erfolgreich konvertiert.";
        internal const string datenbank_erfolgreich_repariert = "Die Datenbank wurde erfolgreich repariert.";
        internal const string datenbank_hat_hoechste_ods_version = "Die Datenbank hat bereits die zur Zeit\r\nmit dieser Software höchste mögliche ODS Version 13.1.";
        internal const string datenbank_ist_noch_offen = "Die Datenbank ist noch geöffnet.";
        internal const string datenbank_objekte_ausgelesen = "Datenbank Objekte ausgelesen";
        internal const string datenbank_objekte_auslesen = "Datenbank Objekte auslesen ...";
        internal const string datenbank_verbindung_angelegt = "Datenbank Verbindung angelegt";
        internal const string datenbank_verbindung_anlegen = "Datenbank Verbindung anlegen ...";
        internal const string datenbank_verbindung_attachments_bereinigen = "Datenbank Verbindung Attachments bereinigen ...";
        internal const string datenbank_verbindung_attachments_bereinigt = "Datenbank Verbindung Attachments sind bereinigt";
        internal const string datenbank_verbindung_aufgeraeumt = "Datenbank Verbindung ist aufgeräumt";
        internal const string datenbank_verbindung_aufraeumen = "Datenbank Verbindung aufräumen ...";
        internal const string datenbank_verbindung_bereits_geoeffnet = "Datenbank Verbindung ist bereits geöffnet";
        internal const string datenbank_verbindung_bereits_geschlossen = "Datenbank Verbindung ist bereits geschlossen";
        internal const string datenbank_verbindung_geoeffnet = "Datenbank Verbindung ist geöffnet";
        internal const string datenbank_verbindung_geschlossen = "Datenbank Verbindung ist geschlossen";
        internal const string datenbank_verbindung_noch_nicht_geoeffnet = "Datenbank Verbindung ist noch nicht geöffnet";
        internal const string datenbank_verbindung_noch_nicht_geschlossen = "Datenbank Verbindung ist noch nicht geschlossen";
        internal const string datenbank_verbindung_oeffnen = "Datenbank Verbindung öffnen ...";
        internal const string datenbank_verbindung_schliessen = "Datenbank Verbindung schliessen ...";
        internal const string datenbank_wurde_intern_bereinigt = "Die Datenbank wurde intern bereinigt.";
        internal const string datenbanken_nicht_sauber = " Datenbank(en) konnten nicht sauber geöffnet bzw. geschlossen werden.";
        internal const string datensaetze = "Datensätze";
        internal const string datensaetze_anlegen_dp = "Datensätze anlegen : ";
        internal const string datensaetze_dp = "Datensätze : ";
        /// <summary>
        /// Needs three arguments, in order: successful records, failed records and filled fields.
        /// string.Format throws FormatException when an index in the pattern has no matching
        /// argument.
        /// </summary>
        internal const string datensaetze_erfolgreich_analysiert = "Import Analyse Ergebnis : {0} erfolgreich - {1} fehlerhaft - {2} Felder mit Inhalt.";
        internal const string datensaetze_fehlerhaft_analysiert = "{0} Datensätze als fehlerhaft analysiert.";
        /// <summary>
        /// Needs four arguments, in order: total, successful, failed and elapsed milliseconds. The
        /// order of the arguments decides which number appears in which slot.
        /// </summary>
        internal const string datensaetze_importiert = "{0} gesamt - {1} erfolgreich - {2} nicht erfolgreich - in {3} ms";
        internal const string datensaetze_wurden_angelegt = "Datensätze wurden angelegt.";
        internal const string datensaetze_wurden_geaendert = "Datensätze wurden geändert.";
        internal const string datensaetze_wurden_geloescht = "Datensätze wurden gelöscht.";
        internal const string datensaetze_zu_lang = "Die Summe der Daten eines Datensatzes ist zu gross.\r\nBitte Daten und\\oder Spalten ändern.";
        internal const string datensatz_anlage_zur_bearbeitung = "Anlage zur\r\nBearbeitung";
        internal const string datensatz_anlage_zur_bearbeitung_beschreibung = "Legt die Datensätze nur in der Tabelle an.\r\nDiese müssen nach dem Bearbeiten mit 'Übernehmen'\r\nin die Datenbank geschrieben werden.";
        internal const string datensatz_erfolgreich_geschrieben = "Datensatz erfolgreich geschrieben.";
        internal const string datensatz_schnellanlage = "Schnellanlage";
        internal const string datensatz_schnellanlage_beschreibung = "Schreibt direkt in die Datenbank.\r\nGeht nur, wenn der Primary Key\r\nmit Auto Icrement definiert ist";
        internal const string datenausgabe_nicht_moeglich = "Eine direkte Datenausgabe\r\nist bei diesem SQL Befehl nicht möglich.";
        internal const string datentyp_bool_noch_nicht_integriert = "Der Datentyp 'Boolean' ist\r\nnoch nicht vollständig integriert.";
        internal const string datentyp_fuer_primary_key_ungeeignet = "Der Datentyp der ersten Spalte ist nicht als Primary Key geeignet.";
        internal const string datum = "Datum";
        /// <summary>
        /// "#,#" groups thousands without decimals, so 1234 becomes "Dauer: 1.234 ms" under a
        /// German culture.
        /// </summary>
        internal const string dauer_in_ms = "Dauer: {0:#,#} ms";
        internal const string debug_up = "DEBUG";
        internal const string default_ini_anlegen = "Soll eine ini Datei mit Standard Werten angelegt werden?";
        internal const string default_wert_eingeben = "DEFAULT Wert für diese Spalte eingeben: {0}";
        internal const string default_aufgefuellt_lo = "default aufgefuellt";
        internal const string default_geloescht_lo = "default geloescht";
        internal const string default_gesetzt_lo = "default gesetzt";
        internal const string der = "Der";
        internal const string dialect_ausgelesen = "Dialect ausgelesen";
        internal const string dialect_auslesen = "Dialect auslesen ...";
        internal const string die = "Die";
        internal const string diese_version = "Diese Version : ";
        internal const string dummy = "dummy";
        internal const string eingelesen_in = "Eingelesen in [ms] : {0}";
        internal const string entsprechende_werte_selbst_eintragen = "Bitte die entsprechenden Werte selbst eintragen.";
        /// <summary>
        /// The placeholder sits inside single quotes, so the inserted name appears in quotes.
        /// </summary>
        internal const string erfolgreich_geaendert = "'{0}' erfogreich geändert.";
        internal const string err_log_dateiname_nicht_erstellt = "Der error log Dateiname konnte nicht erstellt werden.";
        internal const string existiert_bereits = "existiert bereits und wurde nicht erneut angelegt.";
        internal const string export_erfolgreich_ausgefuehrt = "Der Export wurde erfolgreich ausgeführt.";
        internal const string exportieren = "Exportieren";
        internal const string fb_column_size_geaendert = "Es wurde bei min. einer Spalte die 'ColumnSize' geändert.\r\n(z.B. Anzahl der max. zulässigen Zeichen einer Spalte vom Typ 'Char')";
        internal const string fb_dialekt_1_nicht_ratsam = "Von der Verwendung des Dialect 1 wird abgeraten.";
        internal const string fehler = "fehler";
        internal const string fehler_abfrage_enthaelt_nicht_alle_primary_key_spalten = "Die Abfrage enthält nicht alle PrimaryKey Spalten der Basis Tabelle.";
        internal const string fehler_aktualisierung = "Bei der Aktualisierung ist ein Fehler aufgetreten.";
        internal const string fehler_anwender_name_unbekannt = "Der angegebene Anwender Name ist nicht bekannt.";
        internal const string fehler_anwender_rolle_unbekannt = "Die angegebene Rolle ist nicht bekannt:";
        internal const string fehler_anzahl_spalten = "Die Anazhl der Spalten konnte nicht eindeutig analysiert werden.";
        internal const string fehler_anzahl_spalten_unterschiedlich = "Die Anazhl der Spalten ist nicht eindeutig.";
        internal const string fehler_basis_tabelle_der_abfrage_nicht_ermittelt = "Die Basis Tabelle der Abfrage konnten nicht ermittelt werden.";
        internal const string fehler_beim_auslesen_der_spalten = "Es ist ein Fehler beim Auslesen der Spalten aufgetreten.";
        internal const string fehler_beim_einfuegen = "Beim Einfügen ist ein Fehler aufgetreten.";
        internal const string fehler_beim_einfuegen_in_zellen = "Bei {0} Zellen ist das Einfügen auf einen Fehler gelaufen.";
        internal const string fehler_beim_einfuegen_mit_optionen = "Bei der Konvertierung ist ein Fehler aufgetreten.\r\nPrüfen Sie die eingestellten Optionen.";
        internal const string fehler_beim_datenbank_initialisieren = "Beim Initialisieren dieser Datenbank ist ein Fehler aufgetreten:";
        internal const string fehler_boolean_wert_nicht_erkannt = "Ein Wert für ein 'Boolean' Feld konnte nicht erkannt werden: ";
        internal const string fehler_csv_import_analyse = "Bei der Analyse der eingelesenen Daten ist ein Fehler aufgetreten.";
        internal const string fehler_datenbank_anlegen = "Beim Anlegen der Datenbank ist ein Fehler aufgetreten.";
        internal const string fehler_datensatz_schreiben_fehlgeschlagen = "Datensatz schreiben fehlgeschlagen.";
        internal const string fehler_dp = " Fehler : ";
        internal const string fehler_datentyp_passt_nicht = "Der eingestellte Datentyp passt nicht zu den Werten in der Spalte.";
        internal const string fehler_export = "Beim Exportieren ist ein Fehler aufgetreten.";
        internal const string fehler_fb_datareader_geschlossen = "FBDataReader wurde geschlossen.";
        internal const string fehler_fb_transaction_rollback = "FBTransaction wurde rückgängig gemacht (Rollback).";
        internal const string fehler_festschreiben = "Beim Festschreiben (Commit) ist ein Fehler aufgetreten.";
        internal const string fehler_funktion_nur_mit_eindeutigen_primary_key = "Die Funktion arbeitet zur Zeit nur mit einem einzelnen eindeutigen Primary Key.";
        internal const string fehler_kein_www_zugang = "Es konnte keine Verbindung zum Internet hergestellt werden.";
        internal const string fehler_konvertierung = "Fehler bei der Konvertierung.";
        internal const string fehler_konvertierung_einer_zahl = "Bei der Konvertierung einer Zahl ist ein Fehler aufgetreten";
        internal const string fehler_kopieren_in_zwischenablage = "Fehler beim Kopieren in die Zwischenablage.";
        internal const string fehler_meldungen_aufgetreten = "Bei der Übernahme sind folgende Fehler aufgetreten:";
        internal const string fehler_name_ist_reserviertes_sql_kommando = "Dieser Name ist ein reserviertes Firebird Wort.";
        internal const string fehler_nicht_alle_fenster_geschlossen = "Es konnten nicht alle Fenster automatisch geschlossen werden.\r\nSchliessen Sie bitte die offenen Fenster manuell.";
        internal const string fehler_noch_keine_datei_angegeben = "Es ist noch keine Datei angegeben,\r\nin die exportiert werden soll.";
        internal const string fehler_noch_nicht_integriert = "Diese Situation ist noch nicht vollständig integriert.";
        internal const string fehler_ods_version_ungueltig = "Die ODS Version ist ungültig.";
        internal const string fehler_primary_key_nicht_eindeutig = "Primary Key nicht eindeutig.";
        internal const string fehler_prog_default_werte_setzen = "Beim Setzen der Programm Default Werte ist ein Fehler aufgetreten.";
        internal const string fehler_prog_infos_erstellen = "Beim Erstellen der Programm Infos ist ein Fehler aufgetreten.";
        internal const string fehler_prog_listen_erstellen = "Beim Anlegen der Programm Listen ist ein Fehler aufgetreten.";
        internal const string fehler_prog_optionen_auswerten = "Beim Auswerten der übergebenen Parameter ist ein Fehler aufgetreten.";
        internal const string fehler_prog_referenz_pruefung = "Beim Prüfen der benötigten Programm Referenzen ist ein Fehler aufgetreten.";
        internal const string fehler_rollback = "Beim Rollback ist ein Fehler aufgetreten.";
        internal const string fehler_spalte_erfuellt_allowdbnull_false_nicht = "Die Spalte erfüllt nicht die Anforderung AllowDBNull = false.";
        internal const string fehler_spalte_kopieren = "Beim Kopieren der Spalte ist ein Fehler aufgetreten.";
        internal const string fehler_spalte_muss_befuellt_sein = "Die Spalte '{0}' muss befüllt sein.";
        internal const string fehler_tabellentyp_nicht_erkannt = "Tabellentyp nicht erkannt.\r\nPrimaryKey konnte nicht ausgelesen werden.";
        internal const string fehler_textfeld_leer = "Das Feld mit den zu expotierenden Daten ist leer.";
        internal const string fehler_unbekannter_modus = "Unbekannter Modus";
        internal const string fehler_unerwartet = "Es ist ein unerwarteter Programmfehler aufgetreten : ";
        internal const string fehler_unerwartet_beim_start = "Beim Start des Programms ist ein unerwarteter Fehler aufgetreten.";
        internal const string fehler_ungueltiges_dateiformat = "Ungültiges Dateiformat.";
        internal const string fehler_verarbeitung_datensaetze = "Bei der Verarbeitung konten die Änderungen an {0} Datensätzen nicht übernommen werden.";
        internal const string fehler_verarbeitung_datensatz = "Bei der Verarbeitung konten die Änderungen an einem Datensatz nicht übernommen werden.";
        internal const string fehler_versions_check = "Beim Versionsvergleich ist ein Fehler aufgetreten.";
        internal const string fehler_x_entspricht_nicht_firebird_regeln = "{0} entspricht nicht den Firebird Regeln.";
        internal const string fehler_zwischenablage = "Die Zwischenablage enthält keine kompatiblen Daten.";
        internal const string filter_lo = "filter";
        internal const string firebird_server = "Firebird Server";
        internal const string frm_dgv_daten = "l_frm_dgv_daten";
        internal const string funktion_ausfuehren = "Soll die Funktion trotzdem ausgefuehrt werden?";
        internal const string funktion_kritisch = "Dies kann beim Löschen oder Ändern von Datensätzen\r\nzu unerwarteten Ergebnissen führen.";
        internal const string funktion_wird_abgebrochen = "Die Funktion wird abgebrochen.";
        internal const string generator = "Generator";
        internal const string generator_aktueller_wert = "Der aktuelle Wert des Generators";
        internal const string generator_angelegt = "Generator angelegt";
        internal const string generator_mit_namen = "Ein Generator mit dem Namen :";
        /// <summary>
        /// The \" escapes put double quotes around the generator name. The text ends after
        /// "Datensatz: " with no value, so the value is shown or entered next to it.
        /// </summary>
        internal const string generator_neuer_wert = "Generator \"{0}\" \r\nStartwert für den nächsten neuen Datensatz: ";
        internal const string generator_angelegt_lo = "generator angelegt";
        internal const string generator_geloescht_lo = "generator geloescht";
        internal const string hinweis_dp = "Hinweis: ";
        internal const string importieren = "Importieren";
        internal const string kein_primary_key = "Die Tabelle verfügt über keinen PRIMARY_KEY.";
        internal const string keine_anzeige_von_html_mit_skripten = "Das html Dokument enthält vermutlich Skripte und kann in dieser Anzeige nicht dargestellt werden.";
        internal const string keine_eindeutigen_rtf_daten = "Keine eindeutigen RTF Daten.";
        internal const string keine_gueltigen_bild_daten = "Keine gültigen Bild Daten.";
        internal const string keine_gueltigen_html_daten = "Keine gültigen html Daten.";
        internal const string keine_neue_version = "Das Programm ist auf dem neusten Stand.";
        internal const string konnte_nicht_ermittelt_werden = "Konnte nicht ermittelt werden.";
        internal const string kopfzeile_spaltenzuordnung_fehlerhaft = "Die Kopfzeile enthält vermutlich Spalten ohne Überschrift.";
        internal const string kopie = "kopie";
        internal const string kopieren_in_zwischenablage_fehlgeschlagen = "Das Kopieren in die Zwischenablage ist fehlgeschlagen.";
        internal const string letzte_zelle_leer = "letzte zelle leer";
        internal const string letzte_zeile_zwischenablage_geloescht = "Letzte leere Zeile des Inhaltes der Zwischenablage wurde gelöscht.";
        internal const string log_dateiname_nicht_erstellt = "Der log Dateiname konnte nicht erstellt werden.";
        internal const string markierte_zelle_in_zwischenablage_kopiert = "Die markierten Zellen wurden in die Zwischenablage kopiert.";
        internal const string mehr = "Aufklappen";
        internal const string mehrere_primary_keys = "Die Tabelle verfügt über mehrere PRIMARY_KEY.";
        internal const string min_eine_spalte_sichtbar = "Min. eine Spalte muss sichtbar sein.";
        internal const string mit_max = " mit max ";
        internal const string name_darf_nicht_leer_sein = "Der Name darf nicht 'leer' sein.";
        /// <summary>
        /// {0} is the maximum length, as in neuer_spaltenname. Passing 31 gives "Der Name darf max.
        /// 31 Zeichen lang sein."
        /// </summary>
        internal const string name_max_zeichen = "Der Name darf max. {0} Zeichen lang sein.";
        internal const string name_muss_mit_buchstaben_beginnen = "Der Name muss mit einem Buchstaben beginnen.";
        internal const string neue_spaltennummer = "Neue Spaltennummer (Basis = 1) : ";
        internal const string neue_version = "Neue Version : ";
        internal const string neue_version_steht_zur_verfuegung = "Es steht eine neue Version zur Verfügung : ";
        internal const string neuer_spaltenname = "Neuer Spaltenname (max. {0} Zeichen) : ";
        internal const string nicht_verwendete_trigger = "Es wurden folgende nicht verwendete Trigger gefunden : ";
        internal const string nicht_definiert = "noch nicht definiert.";
        internal const string null_flag_auf_1_gesetzt_lo = "null_flag auf 1 gesetzt";
        internal const string null_flag_auf_null_gesetzt_lo = "null_flag auf null gesetzt";
        internal const string objekt_im_format_eingefuegt = "Objekt im Format '{0}' eingefügt.";
        internal const string objekt_kann_nicht_geloescht_werden = "{0} {1} kann nicht gelöscht werden.";
        internal const string ods_version_angeben = "Bitte die gewünschte ODS Version auswählen.";
        internal const string ods_version_nicht_erkannt = "Die ODS Version konnte nicht ermittelt werden.";
        internal const string oeffnen = "Öffnen : ";
        internal const string ok_weiter_probieren = "Ok = weiter probieren";
        internal const string optionen_sind_eher_muster = "Die Optionen sind eher als Muster gedacht um die Schreibweise zu verdeutlichen.";
        internal const string ordner_anlegen_frage = "Soll dieses Verzeichnis angelegt werden?";
        internal const string primary_key = "PRIMARY KEY";
        internal const string primary_key_kein_integer_typ = "Min. ein erkannter PRIMARY KEY ist kein Integer Typ.";
        internal const string primary_keys = "PRIMARY KEYs";
        internal const string primary_key_constraint_geloescht_lo = "primary key constraint geloescht";
        internal const string primary_key_constraint_angelegt_lo = "primary key constraint angelegt";
        internal const string programm_arbeitet = "Das Programm arbeitet ...";
        internal const string programm_arbeitet_im = "Das Programm arbeitet im {0} {1}";
        internal const string programm_name = "Programm Name";
        internal const string rot = "rot";
        /// <summary>
        /// Two grammatical forms of the same question: "diese" for feminine nouns and "diesen" for
        /// masculine ones in the accusative case. {0} is the object word, and {1}{2} follow right
        /// after the question mark.
        /// </summary>
        internal const string sind_sie_sicher_diese = "Sind Sie sicher, dass Sie diese {0} löschen wollen? {1}{2}";
        internal const string sind_sie_sicher_diesen = "Sind Sie sicher, dass Sie diesen {0} löschen wollen? {1}{2}";
        internal const string selektierte_spalten_loeschen = "Sind Sie sicher, dass Sie die selektierten Spalten löschen wollen?";
        internal const string spalte = "Spalte";
        internal const string spalte_bereits_verwendet = "Die Spalte wird von einer Abfrage verwendet\r\nund kann nicht umbenannt werden.";
        internal const string spalte_info = "- CHAR füllt mit Leerzeichen auf.";
        internal const string spalte_info_alt = "- CHAR füllt mit Leerzeichen auf.\r\n- Für Datum Kopien aus Excel TIMESTAMP verwenden.";
        internal const string spalte_ist_prim_key_nicht_umbenennen = "Die aktuelle Spalte ist Primary Key\r\nund kann nicht umbenannt werden.";
        internal const string spalte_kann_nicht_autom_ausgefuellt_werden = "Die Spalte kann nicht automatisch ausgefüllt werden.";
        internal const string spalte_n = "Spalte(n)";
        internal const string spalte_vorgabe = "S_";
        internal const string spalten = "Spalten";
        internal const string spalten_gefiltert = "Die Spalten wurden gefiltert nach SMALLINT, INT, BIGINT und NOT NULL.";
        internal const string spalten_lo = "spalten";
        internal const string spaltenbreite_manuell = "Spaltenbreite (alle, min: 2) : ";
        internal const string spaltenbreiten_automatisch_optimieren = "Die Spaltenbreiten werden automatisch optimiert.";
        internal const string spalten_korrigiert = "Folgende Spaltennamen wurden korrigiert:";
        internal const string spaltenname_kann_in_liste_geaendert_werden = "Der Spaltenname kann direkt in der Textliste geändert werden:";
        internal const string speichern_unter = "Speichern unter : ";
        internal const string start_wird_abgebrochen = "Der Start musste abgebrochen werden.";
        internal const string stelle_noch_nie_erreicht = "Diese Stelle wurde bisher noch nicht erreicht.";
        internal const string stop_setzen = "stop setzen";
        internal const string summe_angezeigten_zeilen = "Summe der Werte der angezeigten Zeilen:  ";
        internal const string summe_selektierten_zellen = "Summe der Werte der selektierten Zellen:  ";
        internal const string tabelle_anlegen_ohne_spalte_unzulaessig = "Anlegen einer Tabelle ohne eine Spalte ist unzulässig.";
        internal const string tabelle_erfolgreich_angelegt = "Die Tabelle wurde erfolgreich angelegt.";
        internal const string tabelle_u_daten_importieren = "Die Tabellenstruktur incl. Daten werden importiert ...";
        internal const string tabelle_u_daten_importiert = "Die Tabellenstruktur incl. Daten wurden importiert.";
        internal const string tabelle_vorgabe = "T_";
        internal const string tabelle_wird_angelegt = "Die Tabelle wird angelegt ...";
        internal const string tabelle_wurde_aktualisiert = "Tabelle wurde aktualisiert.";
        internal const string temp_up = "TEMP";
        /// <summary>
        /// {0} is the original length and {1} the shortened length, so (120, 100) yields "Der Text
        /// enthielt 120 Zeichen. Zum Filtern wurde der Text auf 100 Zeichen gekürzt."
        /// </summary>
        internal const string text_zu_lang = "Der Text enthielt {0} Zeichen. Zum Filtern wurde der Text auf {1} Zeichen gekürzt.";
        internal const string timespan_filtern_nicht_moeglich = "TimeSpan filtern zur Zeit nicht möglich. Alternative: eine Abfrage erstellen.";
        internal const string trigger = "Trigger";
        internal const string trigger_angelegt = "Trigger angelegt";
        internal const string trigger_mit_namen = "Ein Trigger mit dem Namen :";
        internal const string trigger_angelegt_lo = "trigger angelegt";
        internal const string trigger_geloescht_lo = "trigger geloescht";
        internal const string trotz_stop_weiter_machen = "Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll";
        internal const string tt_lokale_datenbank_anlegen = "Mit dieser Funktion kann man eine lokale Datenbank Datei anlegen (Embedded).";
        internal const string txt_backup = "backup";
        internal const string txt_byte = "(Byte[])";
        internal const string txt_cmd = "cmd";
        internal const string txt_default = "default";
        internal const string txt_double_buffered = "DoubleBuffered";
        internal const string txt_ergebnis = "ergebnis";
        internal const string txt_exit = "exit";
        internal const string txt_fileversion = "fileversion";
        internal const string txt_information = " Information : ";
        internal const string txt_io = "io";
        internal const string txt_mode = "Mode";
        internal const string txt_none = "none";
        internal const string txt_original = "original";
        internal const string txt_reparatur = "reparatur";
        internal const string txt_restore = "restore";
        internal const string txt_s = "(s)";
        internal const string txt_tabelle = "Tabelle";
        internal const string txt_title = "title";
        internal const string txt_trademark = "trademark";
        internal const string txt_warnung = " Warnung : ";
        internal const string abfrage_daten_update_zur_zeit_nicht_moeglich = "Das ist eine Abfrage aus mehreren Tabellen.\r\nDaten Update zur Zeit noch nicht möglich.";
        internal const string view_lo = "view";
        internal const string wert_darf_nicht_kleiner_sein = "Der eingegebene Wert darf nicht kleiner als der aktuelle Wert sein.";
        internal const string zeilenhoehe_manuell = "Zeilenhöhe (alle, min: 2) : ";
        internal const string zell_inhalte_identisch = "Alle Zellinhalte sind identisch - keine Änderungen";
        internal const string zeile = "Zeile";
        internal const string zeilen = "Zeilen";
        internal const string zelle = "Zelle";
        internal const string zellen = "Zellen";
        internal const string zelltexte_gekuerzt = "Gekürzte Zelltexte : ";
        internal const string zelltexte_zeichen_ersetzt = "Zelltexte mit ersetzten Sonderzeichen : ";
        internal const string zu_tabelle_gehoert = "der zu dieser Tabelle gehört :";
        internal const string zuerst_umbenennen_abschliessen = "Zuerst den 'Umbenennen' Vorgang abschließen.";
        internal const string zur_zeit_ohne_funktion = "Zur Zeit noch ohne Funktion.";
        /// <summary>
        /// Same patterns as format_datum_zeit_k and format_timestamp above. They are kept as
        /// separate constants, so each can change on its own.
        /// </summary>
        internal const string format_datum_zeit_ohne_zeichen = "{0:yyyyMMdd_HHmmss}";
        internal const string format_datum_zeit_mit_zeichen = "{0:dd.MM.yyyy HH:mm:ss}";

        /// <summary>
        /// Dotted forms, unlike ini and txt above. Both versions exist, so a caller must pick the
        /// one that matches how it builds the file name.
        /// </summary>
        internal const string ext_exe = ".exe";
        internal const string ext_txt = ".txt";
        internal const string ext_ini = ".ini";
        internal const string txt_err = "err";
        /// <summary>
        /// Long and one-letter forms of the boolean words, all lower case.
        /// </summary>
        internal const string txt_false = "false";
        internal const string txt_false_s = "f";
        internal const string txt_log = "log";
        internal const string txt_stop = "stop";
        internal const string txt_stop_setzen = "stop_setzen";
        internal const string txt_temp_up = "TEMP";
        internal const string txt_true = "true";
        internal const string txt_true_s = "t";
        internal const string txt_try = "try";
        internal const string txt_version = "Version";
        internal const string titel_warnung = " Warnung : ";
        internal const string titel_information = " Information : ";
        /// <summary>
        /// Label prefixes ending in " = ". log_datei_header puts Environment values right after
        /// os_version, os_platform, os_bit_breite and maschine.
        /// </summary>
        internal const string anwender = "Anwender = ";
        internal const string maschine = "Maschine = ";
        internal const string os_bit_breite = "OS 64Bit Version = ";
        internal const string os_platform = "OS Platform = ";
        internal const string os_version = "OS Version = ";
        internal const string p_err_log_datei = "p_err_log_datei";
        /// <summary>
        /// Same value as cmd_exe further up. The bat_* names are cmd built-in commands, written
        /// without arguments.
        /// </summary>
        internal const string exe_cmd = "cmd.exe";
        internal const string bat_copy = "copy";
        internal const string bat_del = "del";
        internal const string bat_exit = "exit";
        internal const string bat_mkdir = "mkdir";
        internal const string bat_move = "move";
        internal const string bat_ren = "ren";
        internal const string bat_rmdir = "rmdir";
        internal const string bat_xcopy = "xcopy";
        /// <summary>
        /// Option letters without a prefix character. optionen_hilfe shows them as "/h oder /?", so
        /// whoever parses them must remove the '/' before comparing.
        /// </summary>
        internal const string opt_fragezeichen = "?";
        internal const string opt_hilfe = "h";
        internal const string ini_default = "ini_default";
        /// <summary>
        /// ini_header tells users that lines starting with ';' are ignored. An apostrophe is a
        /// second comment marker of the same kind.
        /// </summary>
        internal const string ini_kommentar_01 = ";";
        internal const string ini_kommentar_02 = "'";
        internal const string ini_parameter = "[Parameter]";
        internal const string ini_parameter_lo = "[parameter]";
        internal const string ini_parameter_abschnitt = "Parameter";
        /// <summary>
        /// Key names for the debug, try and stop settings. ini_header describes the values 1, 2 and
        /// 3 for the try and stop settings only in the non-lite build.
        /// </summary>
        internal const string ini_admin_mode = "AdminMode";
        internal const string ini_debug_mode = "DebugMode";
        internal const string ini_stop_meldung_anzeigen = "StopMeldungAnzeigen";
        internal const string ini_stop_meldung_schreiben = "StopMeldungSchreiben";
        internal const string ini_try_meldung_anzeigen = "TryMeldungAnzeigen";
        internal const string ini_try_meldung_schreiben = "TryMeldungSchreiben";
        internal const string ini_string = "Text";
        internal const string ini_decimal = "Dezimal";
        internal const string ini_col_name = "name";
        internal const string ini_col_wert = "wert";
        internal const string ini_datei_nicht_gefunden = "Die '*.ini' Datei wurde nicht gefunden.";
        internal const string ini_datei_standard_angelegt = "Es wurde eine '*.ini' Datei mit Standardwerten angelegt:";
        internal const string ini_im_ziel_ueberschreiben_alt = "im_ziel_ueberschreiben";
        internal const string ini_parameter_nicht_gefunden = "ini Parameter nicht gefunden: ";
        internal const string ini_unbekannter_parameter = "Unbekannter Parameter in der ini Datei.";
        internal const string ini_ungueltige_werte = "Die ini Datei enthält ungültige Werte.";

        internal static string csv_anfuehrungszeichen { get; } = Convert.ToString(Convert.ToChar(172));
        internal static string csv_trennzeichen { get; } = Convert.ToString(Convert.ToChar(191));
        internal static string csv_zeilenumbruch { get; } = Convert.ToString(Convert.ToChar(182));
        internal static string csv_trennzeichzen_default { get; } = ";";
        internal static char csv_quote_default = '"';

        /// <summary>
        /// Builds the message line by line and adds the request code after a blank line. A null
        /// argument adds nothing, since C# string concatenation treats null as empty, and the text
        /// then ends with two line breaks.
        /// </summary>
        internal static string keine_lizenz_gefunden(string l_zur_lizenzanfrage)
        {
            string temp = string.Empty;

            temp += "Es konnte keine Lizenz gefunden werden!";
            temp += Environment.NewLine;
            temp += "Senden Sie bitte diesen Code an den Softwarehersteller";
            temp += Environment.NewLine;
            temp += "um einen gültigen LizenzCode zu erhalten:";
            temp += Environment.NewLine;
            temp += Environment.NewLine;
            temp += l_zur_lizenzanfrage;

            return temp;
        }

        /// <summary>
        /// Refers to programm_wird_beendet, which is declared further down. Const order does not
        /// matter in C#, and the getter rebuilds the text on every read.
        /// </summary>
        internal static string hardware_nicht_gefunden
        {
            get
            {
                string temp = string.Empty;

                temp += "Es konnte keine benötigte Hardware gefunden werden.";
                temp += Environment.NewLine;
                temp += pc_txt.programm_wird_beendet;

                return temp;
            }
        }

        /// <summary>
        /// Starts with the same first line as hardware_nicht_gefunden, adds the network adapter
        /// requirement, and ends with the shared closing line, so a change to programm_wird_beendet
        /// shows up here too.
        /// </summary>
        internal static string netzwerkkarte_bzw_wlan_nicht_gefunden
        {
            get
            {
                string temp = string.Empty;

                temp += "Es konnte keine benötigte Hardware gefunden werden.";
                temp += Environment.NewLine;
                temp += "Das Programm benötigt eine aktive Netzwerkkarte";
                temp += Environment.NewLine;
                temp += "bzw. einen aktiven WLAN Adapter.";
                temp += Environment.NewLine;
                temp += pc_txt.programm_wird_beendet;

                return temp;
            }
        }


        internal static string xxx
        {
            get
            {
                string temp = null;

                temp += "";
                temp += Environment.NewLine;
                temp += "";

                return temp;
            }
        }

        /// <summary>
        /// The name goes between single quotes. A null name yields "''", because concatenation
        /// treats null as empty.
        /// </summary>
        internal static string fehler_ini_datei_auswertung(string l_name)
        {
            string temp = string.Empty;

            temp = temp + "Beim Schliessen von '" + l_name + "' werden für unbekannte Werte";
            temp += Environment.NewLine;
            temp += "Standard Werte in die ini Datei übernommen.";

            return temp;
        }

        /// <summary>
        /// Three fixed lines joined with Environment.NewLine, so the line break matches the
        /// platform, which on Windows is "\r\n".
        /// </summary>
        internal static string alte_ini_gefunden
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurde eine ini Datei mit einem alten Format erkannt.";
                temp += Environment.NewLine;
                temp += "Diese Datei wurde umbenannt und eine neue Datei";
                temp += Environment.NewLine;
                temp += "mit Standard Werten angelegt.";

                return temp;
            }
        }

        /// <summary>
        /// These file and folder messages end in " : " so a path can be appended directly, for
        /// example fehler_datei_existiert_nicht plus a path shows the missing file at the end.
        /// </summary>
        internal const string fehler_cmd_ausfuehrung = "Bei der Ausführung dieses cmd Kommandos ist ein Fehler ausgetreten : ";

        internal const string fehler_cmd_ausfuehrung_alternative_methode = "Bei der Ausführung der cmd Kommandos ist ein Fehler ausgetreten.\r\nFühre alternative Methode aus.";

        internal const string fehler_datei_existiert_bereits = "Diese Datei existiert bereits : ";

        internal const string fehler_datei_existiert_nicht = "Diese Datei existiert nicht : ";

        internal const string fehler_datei_nicht_erstellt = "Diese Datei konnte nicht angelegt/erstellt werden : ";

        internal const string fehler_datei_nicht_geloescht = "Diese Datei konnte nicht gelöscht werden : ";

        internal const string fehler_datei_nicht_kopiert = "Diese Datei konnte nicht kopiert werden : ";

        internal const string fehler_datei_ohne_zugriff = "Auf diese Datei kann nicht zugegriffen werden : ";

        internal const string fehler_datei_nicht_umbenannt = "Diese Datei konnte nicht umbenannt werden : ";

        internal const string fehler_dateien_existieren_nicht = "Diese Datei(en) wurde(n) nicht gefunden : ";

        internal const string fehler_dateien_nicht_alle_geloescht = "Es konnten nicht alle Dateien gelöscht werden : ";

        internal const string fehler_dateien_nicht_alle_kopiert = "Es konnten nicht alle Dateien kopiert werden : ";

        internal const string fehler_ordner_existiert_bereits = "Dieses Verzeichnis existiert bereits : ";

        internal const string fehler_ordner_existiert_nicht = "Dieses Verzeichnis existiert nicht : ";

        internal const string fehler_ordner_nicht_alle_geloescht = "Es konnten nicht alle Verzeichnisse gelöscht werden : ";

        internal const string fehler_ordner_nicht_alle_kopiert = "Es konnten nicht alle Verzeichnisse kopiert werden : ";

        internal const string fehler_ordner_nicht_angelegt = "Dieses Verzeichnis konnte nicht angelegt werden : ";

        internal const string fehler_ordner_nicht_geloescht = "Dieses Verzeichnis konnte nicht gelöscht werden : ";

        internal const string fehler_ordner_nicht_kopiert = "Dieses Verzeichnis konnte nicht kopiert werden : ";

        internal const string fehler_aufgetreten = "Es sind Fehler aufgetreten - bitte log Datei prüfen.";

        internal const string fehler_beim_einlesen_ini = "Beim Einlesen der ini Datei ist ein Fehler aufgetreten.";

        internal const string fehler_betriebssystem_nicht_erkannt = "Betriebssystem nicht erkannt.";

        /// <summary>
        /// string.Format throws FormatException when a pattern refers to an index at or above the
        /// number of arguments passed. This message describes that case.
        /// </summary>
        internal const string fehler_falsche_anzahl_parameter = "Dem Format String wurde nicht die entsprechende Anzahl Parameter übergeben.";

        internal const string fehler_meldung_nicht_geschrieben = "Diese Meldung konnte nicht geschrieben werden : ";

        internal const string fehler_programm_initialisieren = "Beim Initialisieren des Programms ist ein Fehler aufgetreten.";

        internal const string fehler_programm_parameter_anlegen = "Fehler beim Anlegen der Programm Parameter.\r\nDas Programm wird beendet.";

        internal const string ausfuehren = "ausfuehren";

        internal const string datei_geloescht = "Diese Datei wurde gelöscht : ";

        internal const string dateien_alle_geloescht = "Alle Dateien wurden gelöscht : ";

        internal const string datei_kopiert = "Diese Datei wurde kopiert : ";

        internal const string funktion_wird_beendet = "Die Funktion wird beendet.";

        /// <summary>
        /// Drive with and without a trailing backslash. Path.Combine with lw_c_root gives
        /// "C:\file", while plain concatenation with lw_c gives "C:file", which is relative to the
        /// drive's current folder.
        /// </summary>
        internal const string lw_c = "C:";

        internal const string lw_c_root = @"C:\";

        internal const string ok_fortfahren_cancel_abbruch = "OK = Fortfahren, Abbrechen = Programm abbrechen";

        internal const string ordner_angelegt = "Dieses Verzeichnis wurde angelegt : ";

        internal const string ordner_geloescht = "Dieses Verzeichnis wurde gelöscht : ";

        internal const string ordner_kopiert = "Dieses Verzeichnis wurde kopiert : ";

        internal const string ordner_nicht_leer = "Dieser Ordner ist nicht leer.";

        internal const string programm_verzeichnis_nicht_gefunden = "Programm Verzeichnis nicht gefunden.";

        internal const string programm_ablauf_wird_beendet = "Der Programmablauf wird beendet.";

        internal const string programm_ausfuehrung_wird_abgebrochen = "Die Programm Ausführung wird abgebrochen.";

        internal const string programm_wird_beendet = "Das Programm wird beendet.";

        internal const string pruefen_auf_true = "Die Option 'Prüfen' wird auf 'true' gesetzt um nach einer fehlgeschlagenen cmd Ausführung die aufgerufene Funktion zu gewährleisten.";

        internal const string system_temp_nicht_gefunden = "System 'Temp' Verzeichnis nicht gefunden.";

        internal const string txt_bit = "Bit";

        internal const string txt_windows = "Windows";

        internal const string unbekannte_option = "Unbekannte Option : ";

        internal const string user_temp_nicht_gefunden = "Benutzer 'Temp' Verzeichnis nicht gefunden.";

        /// <summary>
        /// temp starts as null. C# treats null as empty in +=, so the first append gives an
        /// ordinary string, and the property never returns null.
        /// </summary>
        internal static string benoetigte_spalten_werden_nicht_angezeigt
        {
            get
            {
                string temp = null;

                temp += "Damit eine Änderungen von Daten in einer Abfrage (View) möglich ist,";
                temp += Environment.NewLine;
                temp += "müssen z.B. die PrimaryKey Spalten der betroffenen Tabellen angezeigt";
                temp += Environment.NewLine;
                temp += "werden, um einen Datensatz eindeutig identifizieren zu können.";

                return temp;
            }
        }

        /// <summary>
        /// Three lines joined by line breaks, ending in a yes/no question, so it suits a dialog
        /// with Yes and No buttons.
        /// </summary>
        internal static string tabelle_aenderungen_uebernehmen
        {
            get
            {
                string temp = null;
                temp += "Die Tabelle enthält nicht übernommene (gespeicherte) Änderungen.";
                temp += Environment.NewLine;
                temp += "Bei einem erneuten Anlegen von Datensätzen gehen nicht übernommene Änderungen verloren.";
                temp += Environment.NewLine;
                temp += "Sollen diese Änderungen jetzt übernommen werden?";

                return temp;
            }
        }

        /// <summary>
        /// Names the later steps, rewriting the ini file on close and backing up the old one. This
        /// text only reports them; it does not perform them.
        /// </summary>
        internal static string gespeicherte_fensterdaten_bereinigt
        {
            get
            {
                string temp = null;
                temp += "Die gespeicherten Fenstergrößen wurden bereingt.";
                temp += Environment.NewLine;
                temp += "Beim Schliessen des Programms wird die ini Datei neu geschrieben.";
                temp += Environment.NewLine;
                temp += "Von der 'alten' ini Datei wird ein Backup angelegt.";

                return temp;
            }
        }

        /// <summary>
        /// Two lines joined by a line break with no ending newline, so a caller can append further
        /// text straight after it.
        /// </summary>
        internal static string alle_offenen_db_schliessen
        {
            get
            {
                string temp = null;
                temp += "Es sind noch Datenbanken verbunden.";
                temp += Environment.NewLine;
                temp += "Trennen Sie die Verbindungen bevor Sie das Programm beenden.";

                return temp;
            }
        }

        /// <summary>
        /// Each line adds its own NewLine except the last, so the message has exactly four lines
        /// with no trailing break.
        /// </summary>
        internal static string firebird_server_dient_nicht_gestartet
        {
            get
            {
                string temp = null;
                temp += "Der 'Firebird 2.5 Server' Dienst ist nicht gestartet." + Environment.NewLine;
                temp += "Damit die Funktion mit einer Datenbank vom Typ Firebird Version 2.5 (ODS 11.2)" + Environment.NewLine;
                temp += "ausgeführt werden kann, wird ein laufender 'Firebird 2.5 Server' Dienst benötigt." + Environment.NewLine;
                temp += "Die Funktion kann nicht ausgeführt werden.";

                return temp;
            }
        }

        /// <summary>
        /// This property and fehler_beim_festschreiben_sql_string share the same second line about
        /// rollback and differ only in the first line.
        /// </summary>
        internal static string fehler_beim_ausfuehren_sql_string
        {
            get
            {
                string temp = null;
                temp += "Beim Ausführen des SQL Strings ist ein Fehler aufgetreten.";
                temp += Environment.NewLine;
                temp += "Die Aktion wird rückgängig gemacht (Rollback).";

                return temp;
            }
        }

        internal static string fehler_beim_festschreiben_sql_string
        {
            get
            {
                string temp = null;
                temp += "Beim Festschreiben (Commit) des SQL Strings ist ein Fehler aufgetreten.";
                temp += Environment.NewLine;
                temp += "Die Aktion wird rückgängig gemacht (Rollback).";

                return temp;
            }
        }

        /// <summary>
        /// The key text is placed inside the quoted 'PRIMARY KEY ...' phrase. The null assignment
        /// is at once replaced by string.Empty, so concatenation begins from an empty string.
        /// </summary>
        internal static string fehler_csv_import_primary_key(string l_primary_key)
        {
            string temp = null;
            temp = string.Empty;
            temp += "Das Anlegen des 'PRIMARY KEY " + l_primary_key + "' war nicht erfolgreich.";
            temp += Environment.NewLine;
            temp += "Soll die Tabelle ohne 'PRIMARY KEY' importiert werden?";
            temp += Environment.NewLine;
            temp += "(Ein 'PRIMARY KEY' kann jederzeit nachträglich definiert werden.)";

            return temp;
        }

        /// <summary>
        /// The same three-line structure as fehler_csv_import_primary_key, for the autoincrement
        /// trigger, but with no argument, since it names no object.
        /// </summary>
        internal static string fehler_csv_import_trigger
        {
            get
            {
                string temp = null;
                temp = string.Empty;
                temp += "Das Anlegen des 'AUTOINCREMENT TRIGGERS' war nicht erfolgreich.";
                temp += Environment.NewLine;
                temp += "Soll die Tabelle ohne 'AUTOINCREMENT TRIGGER' importiert werden?";
                temp += Environment.NewLine;
                temp += "(Ein 'AUTOINCREMENT TRIGGER' kann jederzeit nachträglich definiert werden.)";

                return temp;
            }
        }

        /// <summary>
        /// The last line says the conversion stops, so this text belongs to the database conversion
        /// flow rather than to the login dialog itself.
        /// </summary>
        internal static string fehler_anwender_name_bzw_passwort
        {
            get
            {
                string temp = null;
                temp = string.Empty;
                temp += "Der Anwendername und/oder das Passwort konnten nicht ermittelt werden.";
                temp += Environment.NewLine;
                temp += "Bitte prüfen Sie Ihre Anmeldedaten (über 'Dantenbank Verbindung Info')";
                temp += Environment.NewLine;
                temp += "oder legen Sie Ihre Anmeldedaten neu fest (über 'Anmelden als ...').";
                temp += Environment.NewLine;
                temp += "Die Konvertierung wird abgebrochen.";

                return temp;
            }
        }

        /// <summary>
        /// Explains the engine clash that fb_error_loading_plugin describes: after a 3.0 or earlier
        /// database was loaded, a 4.0 or later one cannot be opened in the same process, so the
        /// user must restart or open a second instance.
        /// </summary>
        internal static string fehler_error_loading_engine_13
        {
            get
            {
                string temp = null;
                temp = string.Empty;
                temp += "Es ist der Fehler 'Error loading plugin Engine 13 ...' aufgetreten." + Environment.NewLine;
                temp += "Dies kann vorkommen wenn zuvor eine Datenbank der" + Environment.NewLine;
                temp += "Firebird Version 3.0 (ODS 12.0) (oder früher) geladen wurde." + Environment.NewLine;
                temp += "Ein paralles Öffnen von Datenbanken der Firebird Version 3.0 (oder früher)" + Environment.NewLine;
                temp += "und der Version 4.0 (oder höher) ist nicht möglich." + Environment.NewLine;
                temp += "Schliessen Sie 'GartaRia' und starten Sie das Programm erneut" + Environment.NewLine;
                temp += "oder starten Sie eine weitere Instanz von 'GartaRia'.";

                return temp;
            }
        }

        /// <summary>
        /// The opposite case to fehler_error_loading_engine_13: after a 4.0 or later database, a
        /// 3.0 or earlier one fails with the missing fb_dsql_set_timeout entry point, which matches
        /// the fb_fb_dsql_set_timeout fragment.
        /// </summary>
        internal static string fehler_fb_fb_dsql_set_timeout
        {
            get
            {
                string temp = null;
                temp = string.Empty;
                temp += "Es ist der Fehler 'Der Einstiegspunkt \"fb_dsql_set_timeout\" wurde nicht in der DLL ...' aufgetreten." + Environment.NewLine;
                temp += "Dies kann vorkommen wenn zuvor eine Datenbank der" + Environment.NewLine;
                temp += "Firebird Version 4.0 (ODS 13.0) (oder später) geladen wurde." + Environment.NewLine;
                temp += "Ein paralles Öffnen von Datenbanken der Firebird Version 4.0 (oder später)" + Environment.NewLine;
                temp += "und der Version 3.0 (oder früher) ist nicht möglich." + Environment.NewLine;
                temp += "Schliessen Sie 'GartaRia' und starten Sie das Programm erneut" + Environment.NewLine;
                temp += "oder starten Sie eine weitere Instanz von 'GartaRia'.";

                return temp;
            }
        }

        /// <summary>
        /// Four lines joined by line breaks, ending in a yes/no question. The wording repeats
        /// "kann" across the line break.
        /// </summary>
        internal static string uebernahme_kann_zu_unerwuenschtem_ergebnis_fuehren
        {
            get
            {
                string temp = null;
                temp = string.Empty;
                temp += "Das Übernehmen von Änderungen wenn die Tabelle leer ist";
                temp += Environment.NewLine;
                temp += "bzw. kein Datensatz angezeigt wird kann";
                temp += Environment.NewLine;
                temp += "kann zu unerwünschten Ergebnissen führen.";
                temp += Environment.NewLine;
                temp += "Soll die Änderung übernommen werden?";

                return temp;
            }
        }

        /// <summary>
        /// Each line begins with a line break, so the text starts with an empty first line. The
        /// default operators listed at its end are the ones built by filter_0_like_1_joker,
        /// filter_0_ist_1_zahl and filter_0_ist_1_datum.
        /// </summary>
        internal static string filtern_info
        {
            get
            {
                string s = null;
                s = s + Environment.NewLine + " Texte immer in ' (Hochkomma)";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " Datum immer in ' (Hochkomma)";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " Mögliche Schlüsselwörter und Zeichen : ";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " LIKE IS AND OR NOT IN ";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " =  <  > ";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " Joker (für LIKE) : ";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " % * ";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " Beispiele : ";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " = 'Herr";
                s = s + Environment.NewLine + " LIKE 'Herr'";
                s = s + Environment.NewLine + " LIKE 'Sch%'";
                s = s + Environment.NewLine + " LIKE '%He%' OR LIKE '%Sch%'";
                s = s + Environment.NewLine + " > 100 AND < 1000";
                s = s + Environment.NewLine + " = '17.02.2019'";
                s = s + Environment.NewLine + " > '16.02.2019' AND < '21.02.2019'";
                s = s + Environment.NewLine + " IS NULL";
                s = s + Environment.NewLine + " IS NOT NULL";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " Enthält der eingegebene Filter keines";
                s = s + Environment.NewLine + " der Schlüsselwörter (Operatoren)";
                s = s + Environment.NewLine + " wird ein Standard Operator angenommen:";
                s = s + Environment.NewLine + " ";
                s = s + Environment.NewLine + " Datentyp Text  : LIKE '%xxx%'";
                s = s + Environment.NewLine + " Datentyp Zahl  :  = xxx";
                s = s + Environment.NewLine + " Datentyp Datum :  = 'xxx'";
                s = s + Environment.NewLine + " Datentyp Bool  :  = TRUE bzw FALSE";
                s = s + Environment.NewLine + " ";

                return s;
            }
        }

        /// <summary>
        /// Built the same way as filtern_info, with a line break before each line, and ends with
        /// two lines holding only a space.
        /// </summary>
        internal static string spalten_info
        {
            get
            {
                string temp = null;
                temp = temp + Environment.NewLine + " Spalten Name ändern : ";
                temp = temp + Environment.NewLine + " Manuelle Eingabe des neuen Namens über Tastatur ";
                temp = temp + Environment.NewLine + " und mit TAB oder ENTER bestätigen. ";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " Spalten Reihenfolge ändern : ";
                temp = temp + Environment.NewLine + " Manuelle Eingabe der neuen Nummer über Tastatur ";
                temp = temp + Environment.NewLine + " und mit TAB oder ENTER bestätigen. ";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " oder ";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " Das Feld 'Ordinal' mit der rechten Maustaste ";
                temp = temp + Environment.NewLine + " per Drag und Drop auf die neue Position verschieben. ";
                temp = temp + Environment.NewLine + " Verschiebemodus ggfs mit ESC beenden. ";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " ";

                return temp;
            }
        }

        /// <summary>
        /// Example SQL statements shown to the user as help text. Nothing here runs them; the names
        /// tabelle, spalte and view stand in for real identifiers.
        /// </summary>
        internal static string sql_info
        {
            get
            {
                string temp = null;
                temp = temp + Environment.NewLine + " Joker Zeichen '%' zu verwenden z.B. mit LIKE";
                temp = temp + Environment.NewLine + " SELECT * FROM tabelle WHERE spalte LIKE '%burg%';";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " CREATE TABLE tabelle(id BIGINT NOT NULL);";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " DROP TABLE tabelle;";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " INSERT INTO tabelle VALUES (CAST('1' AS BIGINT), NULL);";
                temp = temp + Environment.NewLine + " INSERT INTO tabelle(id, dd, bb, cc, aa) VALUES(20, 11, 22, 33, 44);";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " UPDATE tabelle SET id = CAST('1' AS BIGINT) WHERE id = 1;";
                temp = temp + Environment.NewLine + " UPDATE tabelle SET spalte = '0' WHERE spalte IS NULL;";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ADD spalte VARCHAR(255);";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle DROP spalte;";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ALTER COLUMN spalte TO spalte_neu;";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ALTER COLUMN spalte POSITION position_neu;";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ALTER COLUMN spalte TYPE NUMERIC(10, 2);";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ALTER COLUMN spalte SET DEFAULT wert_neu;";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ALTER spalte DROP DEFAULT;";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ADD CONSTRAINT PK_tabelle_spalte PRIMARY KEY (spalte);";
                temp = temp + Environment.NewLine + " ALTER TABLE tabelle ADD CONSTRAINT PK_tabelle_spalte PRIMARY KEY (spalte, spalte);";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " UPDATE RDB$RELATION_FIELDS SET RDB$NULL_FLAG = 1 WHERE RDB$FIELD = 'spalte' AND RDB$RELATION = 'tabelle'; ";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " CREATE VIEW view(id, material) AS SELECT id, material FROM tabelle;";
                temp = temp + Environment.NewLine + " CREATE VIEW view AS SELECT aaa.id, bbb.id AS xy FROM aaa, bbb;";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " ALTER VIEW view";
                temp = temp + Environment.NewLine + "   AS SELECT tabelle.ID, tabelle.US, SUM(tabelle.US_H)";
                temp = temp + Environment.NewLine + "   FROM tabelle";
                temp = temp + Environment.NewLine + "   WHERE tabelle.AUFTR_ID IS NULL AND tabelle.US_H IS NOT NULL";
                temp = temp + Environment.NewLine + "   GROUP BY tabelle.ID, tabelle.US";
                temp = temp + Environment.NewLine + "   ORDER BY tabelle.US;";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " UPDATE view SET spalte = CAST('09:00:00' AS TIME) WHERE id = 1;";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " CREATE INDEX index ON tabelle(spalte);";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " Für Namen in Kleinbuchstaben oder mit Sonderzeichen bitte den Namen in \"...\" setzen";
                temp = temp + Environment.NewLine + " ";

                return temp;
            }
        }

        /// <summary>
        /// A reference for the parts of CREATE or ALTER VIEW. Two WHERE variants are listed one
        /// after another as alternatives, not as one statement that can run.
        /// </summary>
        internal static string create_view_info
        {
            get
            {
                string temp = null;
                temp = temp + Environment.NewLine + " CREATE/ALTER VIEW name";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " (sp_name_01, sp_name_02)";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " AS SELECT tabelle_a.spalte_a, tabelle_b.spalte_b";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " , CAST(((tabelle_a.spalte_a - tabelle_a.spalte_b) / 3600) AS NUMERIC) AS sp_name";
                temp = temp + Environment.NewLine + " , SUM(spalte_a) AS sp_name";
                temp = temp + Environment.NewLine + " , SUM(((((EXTRACT(HOUR FROM DAUER)) * 3600.0) + ((EXTRACT(MINUTE FROM DAUER)) * 60.0) + (EXTRACT(SECOND FROM DAUER))) / 3600.0)) AS sp_name";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " FROM tabelle_a, tabelle_b";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " WHERE tabelle_a.spalte_a = y AND tabelle_a.spalte_b LIKE 'b'";
                temp = temp + Environment.NewLine + " WHERE tabelle_a.spalte_a IS NULL";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " JOIN tabelle_a ON tabelle_b.spalte_b = tabelle_a.spalte_a";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " GROUP BY tabelle_a.ID, tabelle_a.spalte_a";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " ORDER BY tabelle_a.spalte_a";
                temp = temp + Environment.NewLine + " ";
                temp = temp + Environment.NewLine + " WITH CHECK OPTION";
                temp = temp + Environment.NewLine + " ;";
                temp = temp + Environment.NewLine + " ";

                return temp;
            }
        }

        /// <summary>
        /// Each row joins a number, a verbatim column block and a range constant from above, such
        /// as pm_2_hoch_63 or blob. The verbatim strings hold their spaces as typed, which keeps
        /// the columns aligned in a fixed-width font.
        /// </summary>
        internal static string datentypen_info
        {
            get
            {
                string temp = null;
                temp += Environment.NewLine;
                temp = temp + "Firebird Spalten Typ Provider : " + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + " 1 = BIGINT" + @"           -         64bit - long     - " + pm_2_hoch_63 + Environment.NewLine;
                temp = temp + " 2 = BLOB_BINARY" + @"      -               - byte[]   - " + blob + Environment.NewLine;
                temp = temp + " 3 = BOOLEAN" + @"          -               - bool     - " + bool_ab_firebrird_30 + Environment.NewLine;
                temp = temp + " 4 = CHAR" + @"             -               - string   - " + txt_1_32767 + Environment.NewLine;
                temp = temp + " 5 = DATE" + @"             -         32bit - DateTime - " + txt_01010001_31129999 + Environment.NewLine;
                temp = temp + " 6 = DECIMAL" + @"          - 16, 32, 64Bit - decimal  - " + numeric_decimal + Environment.NewLine;
                temp = temp + " 7 = DOUBLE_PRECISION" + @" -         64bit - double   - " + pm_10_hoch_308 + Environment.NewLine;
                temp = temp + " 8 = FLOAT" + @"            -         32bit - float    - " + pm_10_hoch_38 + Environment.NewLine;
                temp = temp + "10 = INTEGER" + @"          -         32bit - int      - " + pm_2147483648 + Environment.NewLine;
                temp = temp + "11 = NUMERIC" + @"          - 16, 32, 64Bit - decimal  - " + numeric_decimal + Environment.NewLine;
                temp = temp + "12 = SMALLINT" + @"         -         16bit - short    - " + pm_32768 + Environment.NewLine;
                temp = temp + "13 = BLOB_TEXT" + @"        -               - string   - " + blob + Environment.NewLine;
                temp = temp + "14 = TIME" + @"             -         32bit - TimeSpan - " + txt_000000_235959 + Environment.NewLine;
                temp = temp + "15 = TIMESTAMP" + @"        -         64bit - DateTime - " + txt_01010001_31129999 + Environment.NewLine;
                temp = temp + "16 = VARCHAR" + @"          -               - string   - " + txt_1_32767 + Environment.NewLine;

                return temp;
            }
        }

        /// <summary>
        /// Blank lines come from separate NewLine appends between the paragraphs. The advice to
        /// fall back to the hex views refers to the tp_hex_ms and tp_hex_mb pages.
        /// </summary>
        internal static string blob_editor_info
        {
            get
            {
                string temp = null;
                temp += Environment.NewLine;
                temp = temp + "Blob Editor : " + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "Speichern und Exportieren in der Regel in der Ansicht," + Environment.NewLine;
                temp = temp + "in der der Inhalt zu erkennen ist, ausführen." + Environment.NewLine;
                temp = temp + "Z.B. ein Bild in der Ansicht 'Image'." + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "Es gibt ein paar Einschränkungen: " + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "Z.B. können html Seiten, in denen Skripte ausgeführt werden," + Environment.NewLine;
                temp = temp + "nicht angezeigt werden." + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "Im Zweifelsfall in einer der beide 'hex' Ansichten" + Environment.NewLine;
                temp = temp + "speichern oder exportieren." + Environment.NewLine;
                temp += Environment.NewLine;

                return temp;
            }
        }

        /// <summary>
        /// Returns only the label text, padded with trailing spaces to a common width. No database
        /// or connection values are filled in here.
        /// </summary>
        internal static string datenbank_connection_info
        {
            get
            {
                string temp = null;
                temp += "Benutzer:       ";
                temp += Environment.NewLine;
                temp += "Datenbank       ";
                temp += Environment.NewLine;
                temp += "Database:       ";
                temp += "Charset:        ";
                temp += "Dialect:        ";
                temp += "ODS Version:    ";
                temp += "Page Buffers:   ";
                temp += "Pages:          ";
                temp += "Page Size:      ";
                temp += "Sweep Interval: ";
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += "Verbindung      ";
                temp += Environment.NewLine;
                temp += "Data Source:    ";
                temp += "Packet Size:    ";
                temp += "Pooling:        ";
                temp += "Port Number:    ";
                temp += "Server Typ:     ";
                temp += "Server Version: ";
                temp += "Server Klasse : ";
                temp += "Client Library: ";
                temp += "Status:         ";

                return temp;
            }
        }

        /// <summary>
        /// In the regular string literal, "\\" gives one backslash, so the paths appear as
        /// "...\fb25x64_server\bin\install_classic.bat" with single separators.
        /// </summary>
        internal static string page_size_info
        {
            get
            {
                string temp = null;
                temp = temp + "Wenn eine Datenbank mit der ODS Version 11.x (Firebird 2.5x) erstellt wird" + Environment.NewLine;
                temp = temp + "kann die 'page size' nur abweichend vom Standartwert eingestellt werden," + Environment.NewLine;
                temp = temp + "wenn der Server Dienst läuft." + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "Dazu kann man z.B. den Server Dienst durch Ausführen dieser *.bat Datei starten:" + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "...\\fb25x64_server\\bin\\install_classic.bat" + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "Durch Ausführen dieser *.bat Datei kann der Server Dienst wieder beendet werden:" + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + "...\\fb25x64_server\\bin\\uninstall.bat" + Environment.NewLine;

                return temp;
            }
        }

        /// <summary>
        /// Every line starts with ';', the marker the header itself says makes a line ignored. The
        /// try and stop value legend is only included when p_lite_version is false, so lite builds
        /// write a shorter header; the flag is read again on every access.
        /// </summary>
        internal static string ini_header
        {
            get
            {
                string temp = string.Empty;
                temp = temp + "; !!! unbedingt auf die Schreibweise achten !!!" + Environment.NewLine;
                temp = temp + "; Zeilen, die mit ; beginnen werden ignoriert." + Environment.NewLine;
                temp = temp + "; Leerzeilen werden ignoriert, sind aber wichtig." + Environment.NewLine;

                if (!cls_statics.p_eigenschaften.p_lite_version)
                {
                    temp = temp + ";" + Environment.NewLine;
                    temp = temp + "; Bedeutung der Werte fuer try und stop Parameter:" + Environment.NewLine;
                    temp = temp + "; 1 = keine" + Environment.NewLine;
                    temp = temp + "; 2 = alle" + Environment.NewLine;
                    temp = temp + "; 3 = individuell" + Environment.NewLine;

                }

                temp = temp + ";" + Environment.NewLine;
                temp = temp + "; GartaRia Datenbank Parameter:" + Environment.NewLine;
                temp = temp + "; - Typ" + Environment.NewLine;
                temp = temp + "; - Host" + Environment.NewLine;
                temp = temp + "; - Datei oder Alias" + Environment.NewLine;
                temp = temp + "; - Charset" + Environment.NewLine;
                temp = temp + "; - ODS Version" + Environment.NewLine;
                temp = temp + "; - Dialect" + Environment.NewLine;
                temp = temp + "; - Fetch Size" + Environment.NewLine;
                temp = temp + "; - Lifetime" + Environment.NewLine;
                temp = temp + "; - Max Polling" + Environment.NewLine;
                temp = temp + "; - Min Pooling" + Environment.NewLine;
                temp = temp + "; - Packet Size" + Environment.NewLine;
                temp = temp + "; - Page Size" + Environment.NewLine;
                temp = temp + "; - Polling" + Environment.NewLine;
                temp = temp + "; - Port" + Environment.NewLine;
                temp = temp + "; - Anwender Account Name" + Environment.NewLine;
                temp = temp + "; - Anwender Account Passwort" + Environment.NewLine;
                temp = temp + "; - Rolle" + Environment.NewLine;
                temp = temp + "; - Info" + Environment.NewLine;
                temp = temp + ";" + Environment.NewLine;
                temp = temp + "; Typ:" + Environment.NewLine;
                temp = temp + "; \"E\" = Embedded (Firebird Server Dienst wird nicht benötigt)" + Environment.NewLine;
                temp = temp + "; \"D\" = Default  (Firebird Server Dienst muss gestartet sein)" + Environment.NewLine;
                temp = temp + ";" + Environment.NewLine;
                temp = temp + "; Host:" + Environment.NewLine;
                temp = temp + "; z.B. \"localhost\" oder \"127.0.0.1\" oder Name des Servers z.B. \"SRV01\"" + Environment.NewLine;
                temp = temp + ";" + Environment.NewLine;
                temp = temp + "; Datei oder Alias:" + Environment.NewLine;
                temp = temp + "; Einem Alias für eine Datenbank muss ein \"@\" voran gestellt werden." + Environment.NewLine;
                temp = temp + "; Absoluter Pfad z.B. \"C:\\Datenbanken\\Telefonbuch.FDB\"" + Environment.NewLine;
                temp = temp + "; Alias          z.B. \"@Telefonbuch\"" + Environment.NewLine;
                temp = temp + ";" + Environment.NewLine;
                temp = temp + "; Liegt eine Datenbank z.B. auf einem Windows Server muss die Angabe wie folgt lauten:" + Environment.NewLine;
                temp = temp + "; \"D\";\"F:\\public\\Datenbanken\\Telefonbuch.FDB\";..." + Environment.NewLine;
                temp = temp + "; Die Pfadangabe der Datenbank muss absolut aus Server Sicht gesehen" + Environment.NewLine;
                temp = temp + "; oder ein 'Alias' angegeben werden:" + Environment.NewLine;
                temp = temp + "; \"D\";\"@Telefonbuch\";..." + Environment.NewLine;
                temp = temp + "; Bei der Verwendung eines 'Alias' für eine Datenbank muss dies in der Datei \"databases.conf\" konfiguriert sein" + Environment.NewLine;
                temp = temp + "; z.B. Telefonbuch = C:\\Datenbanken\\Telefonbuch.FDB" + Environment.NewLine;

                return temp;
            }
        }

        /// <summary>
        /// Reads the assembly's FileVersionInfo again for each field. Its LegalTrademarks field is
        /// shown under "Datum", Comments under "Fb Version" and ProductName under "Umgebung". In a
        /// lite build " - " plus lite goes after the version. The licence type and instance count
        /// are turned into text by string concatenation.
        /// </summary>
        internal static string sollelin_its_info
        {
            get
            {
                string temp = null;
                temp = temp + Environment.NewLine + " Beispiel Software ";
                temp = temp + Environment.NewLine + " Musterstadt, Germany";
                temp = temp + Environment.NewLine + " © COPYRIGHT 2016 - 2026";
                temp = temp + Environment.NewLine + " " + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalCopyright;
                temp += Environment.NewLine;
                temp = temp + Environment.NewLine + " Author : \tErika Muster";
                temp = temp + Environment.NewLine + " E-Mail : \tinfo@vendor.example";
                temp = temp + Environment.NewLine + " Homepage : \twww.vendor.example";
                temp += Environment.NewLine;
                temp = temp + Environment.NewLine + " Programm : \t" + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).FileDescription;
                temp = temp + Environment.NewLine + " Version : \t" + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).FileVersion;

                if (cls_statics.p_eigenschaften.p_lite_version)
                {
                    temp = temp + " - " + lite;
                }

                temp = temp + Environment.NewLine + " Datum : \t" + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalTrademarks;
                temp = temp + Environment.NewLine + " Fb Version :  \t" + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).Comments;
                temp = temp + Environment.NewLine + " Umgebung : \t" + System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).ProductName;
                temp += Environment.NewLine;
                temp = temp + Environment.NewLine + " Lizenz ";
                temp = temp + Environment.NewLine + " Typ:      \t " + cls_statics.p_eigenschaften.p_en_lizenztyp;
                temp = temp + Environment.NewLine + " Anzahl:   \t " + cls_statics.p_eigenschaften.p_laufende_programm_instanz;
                temp += string.Empty;

                return temp;
            }
        }

        internal static cls_datatable sollelin_its_info_dt
        {
            get
            {
                cls_datatable temp = null;
                string version = null;

                temp = new cls_datatable();
                temp.Columns.Add();
                temp.Columns.Add();

                temp.Rows.Add(" Beispiel", " Software ");
                temp.Rows.Add(" Musterstadt, ", " Germany");
                temp.Rows.Add(" COPYRIGHT ©", System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalCopyright.Replace("Copyright © ", string.Empty));
                temp.Rows.Add("", "");
                temp.Rows.Add(" Author : ", "Erika Muster");
                temp.Rows.Add(" E-Mail : ", "info@vendor.example");
                temp.Rows.Add(" Homepage : ", sollelin_its);
                temp.Rows.Add("", "");
                temp.Rows.Add(" Programm : ", System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).FileDescription);

                version = string.Empty;
                version += System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).FileVersion;

                if (cls_statics.p_eigenschaften.p_lite_version)
                {
                    version = version + " - " + lite;
                }

                temp.Rows.Add(" Version : ", version);
                temp.Rows.Add(" Datum : ", System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalTrademarks);
                temp.Rows.Add(" Fb Version : ", System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).Comments);
                temp.Rows.Add(" Umgebung : ", System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).ProductName);
                temp.Rows.Add("", "");
                temp.Rows.Add(" Lizenz ");

                if (!cls_statics.p_eigenschaften.p_lite_version)
                {
                    temp.Rows.Add(" Typ : ", cls_statics.p_eigenschaften.p_en_lizenztyp);
                    temp.Rows.Add(" Anzahl : ", cls_statics.p_eigenschaften.p_laufende_programm_instanz);
                }
                else
                {
                    temp.Rows.Add(" Typ : ", lite);
                    temp.Rows.Add(" Anzahl : ", "beliebig");
                }

                return temp;
            }
        }

        #region dlls

        public pc_txt()
        {
        }

        /// <summary>
        /// Interop assembly file names, declared public unlike most members of this internal class.
        /// Since the class itself is internal, they are still reachable only inside this assembly.
        /// </summary>
        public const string dll_infitf = "Interop.INFITF.dll";

        public const string dll_knowledge = "Interop.KnowledgewareTypeLib.dll";

        public const string dll_mecmod = "Interop.MECMOD.dll";

        public const string dll_product_structure = "Interop.ProductStructureTypeLib.dll";

        public const string dll_hybrid_shape = "Interop.HybridShapeTypeLib.dll";

        public const string dll_partitf = "Interop.PARTITF.dll";

        public const string dll_drafting = "Interop.DRAFTINGITF.dll";
        public const string dll_ide_settings = "Interop.CATIdeSettings.dll";

        #endregion

        #region catia

        /// <summary>
        /// Help text for the -h, -i and -p switches that match start_parameter_h, start_parameter_i
        /// and start_parameter_p. In the verbatim string, "" gives one double quote, so the example
        /// path is shown in quotes.
        /// </summary>
        internal static string hilfe
        {
            get
            {
                string temp = null;
                temp = string.Empty;
                temp += Environment.NewLine;
                temp += "Optionen:";
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += @"-h   Zeigt diese Hilfe an";
                temp += Environment.NewLine;
                temp += @"-i   Gibt die ini Datei an, die verwendet werden soll";
                temp += Environment.NewLine;
                temp += @"-p   Zeigt Informationen zum Programm an";
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += "Beispiele:";
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += @"GartaRia -p";
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += @"GartaRia -i ""C:\Users\Mustermann\name_ist_egal.ini""";
                temp += Environment.NewLine;
                temp += Environment.NewLine;

                return temp;
            }
        }

        /// <summary>
        /// Key names are padded with spaces to line up the descriptions, which only lines up in a
        /// fixed-width font.
        /// </summary>
        internal static string tastenkombinationen
        {
            get
            {
                string temp = null;
                temp = string.Empty;
                temp += @"Tastenkombinationen zu Listen bzw Listfeldern:";
                temp += Environment.NewLine;
                temp += Environment.NewLine + "Mausklick auf den Button   öffnet die Liste";
                temp += Environment.NewLine + "[Bild runter]              öffnet die Liste";
                temp += Environment.NewLine;
                temp += Environment.NewLine + "Mausklick auf den Button   schliesst die geöffnete Liste";
                temp += Environment.NewLine + "[Bild rauf]                schliesst die geöffnete Liste";
                temp += Environment.NewLine;
                temp += Environment.NewLine + "Mausdoppelklick   übernimmt den selektierten Wert";
                temp += Environment.NewLine + "[ENTER]           übernimmt den selektierten Wert";
                temp += Environment.NewLine;
                temp += Environment.NewLine + "[ESC]             schliesst die geöffnete Liste";
                temp += Environment.NewLine;

                return temp;
            }
        }

        /// <summary>
        /// catia_application is a COM ProgID-style string, and catia_genxmlworkshop is a name kept
        /// next to it. Both are passed on as plain text.
        /// </summary>
        internal const string catia_application = "CATIA.Application";

        internal const string catia_genxmlworkshop = "GenXmlWorkshop";

        /// <summary>
        /// Adds konnte_verbindung_zu_catia_nicht_herstellen as the closing line. Since that is a
        /// const, its text is fixed into this property at build time.
        /// </summary>
        internal static string keine_verbindung_zu_catia_hergestellt
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurde keine laufende CATIA Session gefunden.";
                temp += Environment.NewLine;
                temp += pc_txt.konnte_verbindung_zu_catia_nicht_herstellen;

                return temp;
            }
        }

        /// <summary>
        /// v1 only asks the user to start the session. v2 below also asks them to close the message
        /// with OK afterwards, which suits a dialog that checks again once it is closed.
        /// </summary>
        internal static string keine_catia_session_gefunden_v1
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurde keine laufende CATIA Sessions gefunden.";
                temp += Environment.NewLine;
                temp += "Bitte starten Sie CATIA.";

                return temp;
            }
        }

        internal static string keine_catia_session_gefunden_v2
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurde keine laufende CATIA Sessions gefunden.";
                temp += Environment.NewLine;
                temp += "Bitte starten Sie CATIA und anschliessend";
                temp += Environment.NewLine;
                temp += "diese Meldung mit OK schliessen.";

                return temp;
            }
        }

        /// <summary>
        /// v1 ends with the connection failure line, v2 tells the user how to leave exactly one
        /// session, and v3 adds the OK step after v2's text.
        /// </summary>
        internal static string zu_viele_catia_sessions_gefunden_v1
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurden zu viele laufende CATIA Sessions gefunden.";
                temp += Environment.NewLine;
                temp += "Es ist nur eine laufende CATIA Session zulässig.";
                temp += Environment.NewLine;
                temp += pc_txt.konnte_verbindung_zu_catia_nicht_herstellen;

                return temp;
            }
        }

        internal static string zu_viele_catia_sessions_gefunden_v2
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurden zu viele laufende CATIA Sessions gefunden.";
                temp += Environment.NewLine;
                temp += "Es ist nur eine laufende CATIA Session zulässig.";
                temp += Environment.NewLine;
                temp += "Bitte beenden Sie alle CATIA Sessions bis auf eine,";
                temp += Environment.NewLine;
                temp += "oder beenden Sie alle Sessions und starten CATIA erneut.";

                return temp;
            }
        }

        internal static string zu_viele_catia_sessions_gefunden_v3
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurden zu viele laufende CATIA Sessions gefunden.";
                temp += Environment.NewLine;
                temp += "Es ist nur eine laufende CATIA Session zulässig.";
                temp += Environment.NewLine;
                temp += "Bitte beenden Sie alle CATIA Sessions bis auf eine,";
                temp += Environment.NewLine;
                temp += "oder beenden Sie alle Sessions und starten CATIA erneut.";
                temp += Environment.NewLine;
                temp += "Anschliessend diese Meldung mit OK schliessen.";

                return temp;
            }
        }

        /// <summary>
        /// With OK the user confirms the English setting; with Abbrechen they say it is some other
        /// language. catia_sprache_nicht_erkannt is the matching text for ending the program.
        /// </summary>
        internal static string catia_sprache_anfrage
        {
            get
            {
                string temp = string.Empty;

                temp += "Die in CATIA V5 eingestellte Sprache";
                temp += Environment.NewLine;
                temp += "konnte nicht eindeutig ermittelt werden.";
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += "Bei 'English' bestätigen Sie bitte mit  'OK'";
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += "Ansonsten mit  'Abbrechen'  bestätigen.";

                return temp;
            }
        }


        /// <summary>
        /// Ends with programm_wird_beendet, like hardware_nicht_gefunden, so all three
        /// end-of-program texts change together.
        /// </summary>
        internal static string catia_sprache_nicht_erkannt
        {
            get
            {
                string temp = string.Empty;
                temp += "Die eingestellten Sprache wurde nicht als 'English' identifiziert.";
                temp += Environment.NewLine;
                temp += "Das Programm ist darauf ausgelegt, dass CATIA V5 in der Sprache";
                temp += Environment.NewLine;
                temp += "'English' ausgeführt wird.";
                temp += Environment.NewLine;
                temp += programm_wird_beendet;

                return temp;
            }
        }


        /// <summary>
        /// Adds catia_session_kann_nicht_verbunden_werden as its second line, which is declared
        /// further down. Const order does not matter in C#.
        /// </summary>
        internal static string nicht_angezeigte_catia_session_gefunden
        {
            get
            {
                string temp = string.Empty;

                temp += "Es wurde eine nicht angezeigte CATIA Session gefunden.";
                temp += Environment.NewLine;
                temp += pc_txt.catia_session_kann_nicht_verbunden_werden;

                return temp;
            }
        }

        /// <summary>
        /// Calls cls_info.p_f_programm_name() on every access and puts the returned name into the
        /// first line. The switches shown use '/', matching opt_hilfe and opt_fragezeichen.
        /// </summary>
        internal static string optionen_hilfe
        {
            get
            {
                string temp = string.Empty;

                temp += Environment.NewLine;
                temp = temp + " " + cls_info.p_f_programm_name() + " Befehlszeilenargumente: " + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + " /h oder /?   Zeigt diese Hilfe an" + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + " Beispiele:" + Environment.NewLine;
                temp += Environment.NewLine;
                temp = temp + " csv2catia /h " + Environment.NewLine;
                temp += Environment.NewLine;

                return temp;
            }
        }

        /// <summary>
        /// The const is split across two source lines but is a single string with no line break
        /// inside.
        /// </summary>
        internal const string catia_session_kann_nicht_verbunden_werden =
            "Diese CATIA Session kann nicht verbunden werden.";

        internal const string catia_unaccessible = "unaccessible";

        internal const string cnext_lo = "cnext";

        internal const string cnext_up = "CNEXT";

        internal const string konnte_verbindung_zu_catia_nicht_herstellen =
            "Die Verbindung zu CATIA konnnte nicht hergestellt werden.";

        internal const string system_versucht_catia_session_zu_beenden = "Das System versucht diese CATIA Session zu beenden ...";

        #endregion

        #region buttons

        /// <summary>
        /// btn_ok "Ok" differs in case from btn_ok_up "OK" declared earlier, and btn_abbrechen has
        /// the same text as mn_abbrechen. Each is a separate constant.
        /// </summary>
        internal const string btn_abbrechen = "Abbrechen";
        internal const string btn_beenden = "Beenden";
        internal const string btn_erstellen = "Erstellen";
        internal const string btn_ja = "Ja";
        internal const string btn_laden = "Laden";
        internal const string btn_nein = "Nein";
        internal const string btn_ok = "Ok";

        #endregion

        #region url

        /// <summary>
        /// Host-only form without a scheme, used as the homepage row in sollelin_its_info_dt.
        /// https_sollelin_its adds the scheme, and http and www are bare prefixes for recognizing
        /// address text.
        /// </summary>
        internal const string sollelin_its = "www.vendor.example";

        internal const string https_sollelin_its = "https://www.vendor.example";

        internal const string http = "http";

        internal const string www = "www";

        #endregion

        /// <summary>
        /// Starts with a blank line, then the process name, which Process.ProcessName gives without
        /// ".exe", followed by Application.ProductVersion and the LegalTrademarks field. Next come
        /// the target framework name, product name, executable path, and the OS version, platform,
        /// 64-bit flag and machine name, each after its label constant from above. It ends with two
        /// line breaks, which separates it from whatever is written next.
        /// </summary>
        internal static string log_datei_header
        {
            get
            {
                string temp = string.Empty;

                temp += Environment.NewLine;
                temp += System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                temp += " - ";
                temp += pc_txt.txt_version;
                temp += " ";
                temp += Application.ProductVersion;
                temp += " - ";
                temp += System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(cls_info).Assembly.Location).LegalTrademarks;
                temp += Environment.NewLine;
                temp += System.AppDomain.CurrentDomain.SetupInformation.TargetFrameworkName;
                temp += Environment.NewLine;
                temp += Application.ProductName;
                temp += Environment.NewLine;
                temp += Environment.NewLine;
                temp += Application.ExecutablePath;
                temp += Environment.NewLine;
                temp += os_version + Environment.OSVersion.VersionString;
                temp += Environment.NewLine;
                temp += pc_txt.os_platform + Environment.OSVersion.Platform;
                temp += Environment.NewLine;
                temp += pc_txt.os_bit_breite + Environment.Is64BitOperatingSystem;
                temp += Environment.NewLine;
                temp += maschine + Environment.MachineName;
                temp += Environment.NewLine;
                temp += Environment.NewLine;

                return temp;
            }
        }
    }
}
