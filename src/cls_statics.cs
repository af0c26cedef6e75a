/*
 * Runs a CSV-to-Firebird table import on a separate background thread and keeps the program-wide
 * shared state in one place. p_v_thread_start stores the target database in a static field and
 * starts an STA worker running pr_v_thread, which reads that field. It then blocks the caller
 * until the worker ends. The worker skips the import when the shared stop flag is already set and
 * sets it when the import reports failure. cls_statics gives access to colors, lazily built fonts,
 * encodings and two message helpers, and forwards p_eigenschaften to the static instance held by
 * cls_eigenschaften, a large bag of settings, lists and flags whose constructor allocates the
 * collections and whose p_v_default_einstellugen fills the defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    /// <summary>
    /// All state is held in static members, so every call works on the same database field and
    /// thread field, and a second start replaces the values of the first.
    /// </summary>
    internal class cls_thread_csv_import
    {
        /// <summary>
        /// Hand-off slot from the starting thread to the worker: it is written before the thread
        /// starts and read inside pr_v_thread, which takes no parameters.
        /// </summary>
        private static cls_fb_datenbank pr_fb_datenbank { get; set; }

        /// <summary>
        /// The running worker; p_v_thread_start polls it to know when the import has finished.
        /// </summary>
        private static Thread pr_thread { get; set; }

        /// <summary>
        /// Nothing to set up here, because every member used by the import is static and is called
        /// without an instance.
        /// </summary>
        internal cls_thread_csv_import()
        {
        }

        /// <summary>
        /// Does not return until the worker has finished, so the calling thread is blocked for the
        /// whole import, and the outcome is read afterwards from cls_statics.p_eigenschaften.p_stop
        /// rather than from a return value.
        /// </summary>
        internal static void p_v_thread_start(cls_fb_datenbank l_fb_datenbank)
        {
            // Called here on the starting thread and again at the top of pr_v_thread, so both
            // threads begin with the same start values.
            ns_gartaria.cls_startwerte.p_v_default();

            // Step counter that is handed to the error handler as text, so a report shows how far
            // the method got; at the only possible catch point it holds 1.
            int li_ebene = 0;

            // The field is assigned before Start, so the worker always sees this call's database
            // and never the one from an earlier run.
            pr_fb_datenbank = null;
            pr_fb_datenbank = l_fb_datenbank;

            pr_thread = null;

            try
            {
                li_ebene++;
                // The thread only receives the method here and does not run until Start is called
                // further down.
                pr_thread = new Thread(pr_v_thread);
                // The apartment state can only be changed before Start; calling SetApartmentState
                // on a thread that has already started throws an exception.
                pr_thread.SetApartmentState(ApartmentState.STA);
                // As a background thread the worker does not keep the process alive when the
                // foreground threads end.
                pr_thread.IsBackground = true;
                pr_thread.Start();
            }
            catch (System.Exception err)
            {
                // Reports a failure in creating or starting the thread, passing the step counter
                // as its location text.
                cls_try.p_f_err(err, true, true, false, $"{li_ebene}");
            }

            // Polls every 100 ms instead of joining; the loop ends when IsAlive turns false,
            // whether the import succeeded or failed.
            while (pr_thread.IsAlive)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Worker body; it takes its input only from pr_fb_datenbank and reports its result only
        /// through the shared p_stop flag.
        /// </summary>
        private static void pr_v_thread()
        {
            ns_gartaria.cls_startwerte.p_v_default();

            bool lb_ok = false;
            int li_ebene = 0;

            // A stop flag that is already set from earlier work prevents the import from running
            // at all, and in that case the flag stays as it was.
            if (!cls_statics.p_eigenschaften.p_stop)
            {
                lb_ok = false;

                // The import routine gets the database stored by p_v_thread_start and answers true
                // on success.
                lb_ok = cls_menue_code.p_f_fb_tabelle_aus_csv_datei(pr_fb_datenbank);

                // Raised to 1 before the check, so a failure is reported with "1" as its location
                // text.
                li_ebene = li_ebene + 1;

                if (!lb_ok)
                {
                    // On failure p_stop is replaced by the result of the stop handler, which is
                    // what the caller of p_v_thread_start sees once the polling loop ends.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, $"{li_ebene}");
                }
            }
        }
    }
    #region ********************************************************** cls_statics
    /// <summary>
    /// Gemeinsame Werte des Programms: die Eigenschaften (Singleton von cls_eigenschaften),
    /// Farben, Schriften, Encodings und zwei Meldungen.
    /// </summary>
    internal static class cls_statics
    {
        // dasselbe Objekt wie cls_eigenschaften.p_eigenschaften; cls_ablauf setzt es beim Start neu
        internal static cls_eigenschaften p_eigenschaften
        {
            // Both accessors go straight to the static field in cls_eigenschaften, so reading or
            // replacing the object through either name affects the other.
            get { return cls_eigenschaften.p_eigenschaften; }
            set { cls_eigenschaften.p_eigenschaften = value; }
        }

        /// <summary>
        /// Fixed text for general error messages; being const, its value is compiled into every
        /// place that uses it.
        /// </summary>
        internal const string p_const_fehler_string = "Es ist ein Fehler aufgetreten.";

        /// <summary>
        /// Shared and settable by any code, and it starts out as Modified until something assigns
        /// another state.
        /// </summary>
        internal static System.Data.DataRowState p_DataRowState { get; set; } = System.Data.DataRowState.Modified;

        // *** Farben ***
        internal static readonly System.Drawing.Color p_color_blau = System.Drawing.Color.Blue;
        internal static readonly System.Drawing.Color p_color_rot = System.Drawing.Color.Red;
        internal static readonly System.Drawing.Color p_text_farbe_blau = System.Drawing.Color.Blue;
        // Color.Empty: der Knoten bzw. das Menü-Item erhält wieder die Farbe seines Containers
        internal static readonly System.Drawing.Color p_color_fb_db_tn_backcolor_default = System.Drawing.Color.Empty;
        /// <summary>
        /// Uses the same color value as p_color_tsmi_aktiviert and p_color_dgv_spalte_markiert, so
        /// a selected tree node, an active menu item and a marked grid column all look alike.
        /// </summary>
        internal static readonly System.Drawing.Color p_color_tn_selektiert = System.Drawing.Color.LightSkyBlue;
        internal static readonly System.Drawing.Color p_color_fb_db_geoeffnet_farbe = System.Drawing.Color.LightGreen;
        internal static readonly System.Drawing.Color p_color_tsmi_aktiviert = System.Drawing.Color.LightSkyBlue;
        internal static readonly System.Drawing.Color p_color_not_dbnull = System.Drawing.Color.LightPink;
        internal static readonly System.Drawing.Color p_color_blob_binary_leer = System.Drawing.Color.WhiteSmoke;
        internal static readonly System.Drawing.Color p_color_blob_binary_befuellt = System.Drawing.Color.LightGray;
        internal static readonly System.Drawing.Color p_color_dgv_spalte_verschieben = System.Drawing.Color.LightYellow;
        internal static readonly System.Drawing.Color p_color_dgv_spalte_markiert = System.Drawing.Color.LightSkyBlue;
        internal static readonly System.Drawing.Color p_color_dgv_background_filter_leer = System.Drawing.Color.White;
        /// <summary>
        /// Shares the LightYellow value with p_color_dgv_spalte_verschieben, so an active filter
        /// background and a column being moved show the same color.
        /// </summary>
        internal static readonly System.Drawing.Color p_color_dgv_background_filter_aktiv = System.Drawing.Color.LightYellow;

        // *** Schriften *** (erst beim ersten Zugriff erzeugt)
        private static System.Drawing.Font pr_font_consolas_9;
        /// <summary>
        /// Backing fields stay null until the matching property is first read, so no font object is
        /// created for typefaces that are never used.
        /// </summary>
        private static System.Drawing.Font pr_font_consolas_10;
        private static System.Drawing.Font pr_font_ms_sans_serif_9;
        private static System.Drawing.Font pr_font_ms_sans_serif_9_75;
        private static System.Drawing.Font pr_font_ms_ref_sans_serif_9;
        private static System.Drawing.Font pr_font_arial_8;
        private static System.Drawing.Font pr_font_arial_9;
        private static System.Drawing.Font pr_font_arial_9_fett;
        private static System.Drawing.Font pr_font_calibri_10;

        /// <summary>
        /// The ?? operator returns the cached font and only creates and stores a new one while the
        /// field is null; every caller then gets the same shared instance, so disposing it would
        /// affect all later users.
        /// </summary>
        internal static System.Drawing.Font p_font_consolas_9 => pr_font_consolas_9 ?? (pr_font_consolas_9 = new System.Drawing.Font("Consolas", 9F));
        internal static System.Drawing.Font p_font_consolas_10 => pr_font_consolas_10 ?? (pr_font_consolas_10 = new System.Drawing.Font("Consolas", 10F));
        internal static System.Drawing.Font p_font_ms_sans_serif_9 => pr_font_ms_sans_serif_9 ?? (pr_font_ms_sans_serif_9 = new System.Drawing.Font("Microsoft Sans Serif", 9F));
        internal static System.Drawing.Font p_font_ms_sans_serif_9_75 => pr_font_ms_sans_serif_9_75 ?? (pr_font_ms_sans_serif_9_75 = new System.Drawing.Font("Microsoft Sans Serif", 9.75F));
        internal static System.Drawing.Font p_font_ms_ref_sans_serif_9 => pr_font_ms_ref_sans_serif_9 ?? (pr_font_ms_ref_sans_serif_9 = new System.Drawing.Font("MS Reference Sans Serif", 9F));
        internal static System.Drawing.Font p_font_arial_8 => pr_font_arial_8 ?? (pr_font_arial_8 = new System.Drawing.Font("Arial", 8F));
        internal static System.Drawing.Font p_font_arial_9 => pr_font_arial_9 ?? (pr_font_arial_9 = new System.Drawing.Font("Arial", 9F));
        /// <summary>
        /// The only cached font with a style other than regular: the same size as p_font_arial_9
        /// but bold.
        /// </summary>
        internal static System.Drawing.Font p_font_arial_9_fett => pr_font_arial_9_fett ?? (pr_font_arial_9_fett = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold));
        internal static System.Drawing.Font p_font_calibri_10 => pr_font_calibri_10 ?? (pr_font_calibri_10 = new System.Drawing.Font("Calibri", 10F));

        // *** Encodings ***
        internal static readonly System.Text.Encoding p_encoding_default = System.Text.Encoding.Default;
        // UTF-8 ohne BOM
        internal static readonly System.Text.Encoding p_encoding_utf8 = new System.Text.UTF8Encoding(false);
        /// <summary>
        /// Unlike code page 850 below, this encoding is fetched while the class is initialized, so
        /// a failure here surfaces on the first use of any member of cls_statics.
        /// </summary>
        internal static readonly System.Text.Encoding p_encoding_iso_8859_1 = System.Text.Encoding.GetEncoding(28591);
        private static System.Text.Encoding pr_encoding_850;
        // DOS Codepage 850 (Westeuropa)
        internal static System.Text.Encoding p_encoding_850 => pr_encoding_850 ?? (pr_encoding_850 = System.Text.Encoding.GetEncoding(850));

        // *** Meldungen ***
        /// <summary>Meldet eine noch nicht integrierte Situation und setzt p_stop.</summary>
        internal static void p_v_noch_nicht_integriert()
        {
            // The warning is shown first and the shared stop flag is set afterwards, so work that
            // checks p_stop, such as pr_v_thread, stops after the user has seen the message.
            cls_msgbox.p_f_frm_msgbox_warnung_ok(pc_txt.fehler_noch_nicht_integriert, true);
            p_eigenschaften.p_stop = true;
        }

        /// <summary>Meldet einen unerwarteten Programmfehler mit der Stelle l_nr.</summary>
        internal static void p_v_unerwarteter_programmfehler_v2(int l_nr)
        {
            // The number is appended directly to the message text by string concatenation, so for
            // l_nr 7 the text is followed by "7" with no added separator.
            cls_msgbox.p_f_frm_msgbox_warnung_ok(pc_txt.fehler_unerwartet + l_nr, true);
        }
    }
    #endregion ********************************************************** cls_statics

    #region ********************************************************** cls_eigenschaften
    /// <summary>
    /// A single object of this class carries the program's options, lists and flags, reached
    /// through the static field p_eigenschaften at the end of the class and through
    /// cls_statics.p_eigenschaften.
    /// </summary>
    internal class cls_eigenschaften
    {
        #region ********************************************************** properties

        // Allgemein
        internal bool p_abbruch { get; set; } = false;
        internal bool p_fehler_meldung_anzeigen { get; set; } = false;
        internal bool p_fehler_aufgetreten_log_datei { get; set; } = false;

        internal bool p_lite_version { get; set; } = false;

        /// <summary>
        /// Null until assigned; this class never creates a progress bar itself.
        /// </summary>
        internal cls_progress_bar p_progress_bar { get; set; } = null;

        internal pc_enum.programm_funktion p_en_aktuelle_programm_funktion { get; set; } = pc_enum.programm_funktion.none;

        internal pc_enum.fb_transaction_mode p_en_fb_transaction_mode { get; set; } = pc_enum.fb_transaction_mode.none;

        /// <summary>
        /// Declared as null here, but the constructor replaces it with an empty list, as it does
        /// for every list and set it allocates.
        /// </summary>
        internal List<System.Windows.Forms.Form> p_liste_aller_fenster { get; set; } = null;

        internal frm_datenbanken p_frm_datenbanken { get; set; } = null;

        internal frm_optionen p_frm_optionen = null;

        internal cls_fb_datenbanken p_fb_datenbanken { get; set; } = null;

        internal cls_liste_fb_spalten_basis p_fb_spalten_typen { get; set; } = null;

        internal Assembly p_executing_assembly { get; set; } = null;

        internal cls_datatable p_dt_darstellung { get; set; } = null;

        internal TreeNode p_tn_fb_datenbanken { get; set; } = null;

        internal ListBox p_listbox { get; set; } = null;

        internal cls_text_liste p_liste_meldungen { get; set; } = null;

        internal cls_text_liste p_liste_error_meldungen { get; set; } = null;

        internal List<Type> p_liste_Types_numerisch { get; set; } = null;

        internal List<string> p_liste_codepages { get; set; } = null;

        internal List<string> p_liste_trennzeichen { get; set; } = null;

        internal List<string> p_liste_sonderzeichen { get; set; } = null;

        internal List<string> p_liste_sonderzeichen_fb_spalte_name { get; set; } = null;

        internal List<string> p_liste_reservierte_woerter { get; set; } = null;

        internal List<string> p_liste_steuerzeichen { get; set; } = null;

        internal List<string> p_client_libraries { get; set; } = null;

        /// <summary>
        /// Not allocated by the constructor, so it stays null until some code assigns a dictionary,
        /// unlike the lists around it.
        /// </summary>
        internal Dictionary<fb_enum.fb_version, string> p_dic_fb_client_libraries { get; set; } = null;

        internal List<string> p_FbDbTypes_alle { get; set; } = null;

        internal List<string> p_FbDbTypes_moegliche { get; set; } = null;

        internal List<FbCharset> p_liste_fb_charset { get; set; } = null;

        internal List<string> p_liste_fb_charset_string { get; set; } = null;

        internal List<FbServerType> p_liste_fb_server_typ { get; set; } = null;

        internal List<decimal?> p_liste_fb_ods_versionen { get; set; } = null;

        internal List<string> p_liste_fb_versionen { get; set; } = null;

        internal List<string> p_liste_fb_dialect { get; set; } = null;

        internal List<int> p_liste_fb_page_size_fb_4 { get; set; } = null;

        internal List<int> p_liste_fb_page_size_fb_5 { get; set; } = null;

        internal List<string> p_liste_data_formats { get; set; } = null;

        internal List<string> p_liste_fb_rollen { get; set; } = null;

        internal List<string> p_liste_filter_operatoren { get; set; } = null;

        /// <summary>
        /// The FbDbType sets are empty after construction; this class adds no members, so
        /// membership tests return false until they are filled.
        /// </summary>
        internal HashSet<FbDbType> p_fb_datentypen_blob { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_integer { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_num_dec { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_float_double { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_zahlen { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_char { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_char_text { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_date_time_timestamp { get; set; } = null;
        internal HashSet<FbDbType> p_fb_datentypen_bool { get; set; } = null;

        /// <summary>
        /// These int sets have the same group names as the FbDbType sets above and likewise start
        /// out empty.
        /// </summary>
        internal HashSet<int> p_fb_datentypen_blob_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_integer_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_num_dec_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_float_double_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_zahlen_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_char_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_char_text_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_date_time_timestamp_int { get; set; } = null;
        internal HashSet<int> p_fb_datentypen_bool_int { get; set; } = null;

        internal string p_firebird_version { get; set; } = null;

        internal string p_letzter_ordner { get; set; } = null;

        /// <summary>
        /// Array fields stay null until assigned; the constructor does not create them.
        /// </summary>
        internal int[] p_frm_datenbanken_position { get; set; } = null;

        internal int[] p_frm_datenbanken_groesse { get; set; } = null;

        internal bool p_sql_string_anzeigen { get; set; } = false;

        internal bool p_progress_bar_stop { get; set; } = false;

        internal bool p_datensatz_schnellanlage { get; set; } = false;

        internal bool p_anlage_zur_bearbeitung { get; set; } = false;

        internal bool p_datei_wird_geschrieben { get; set; } = false;

        internal bool p_sql_string_aus_der_direkteingabe { get; set; } = false;

        internal bool p_gespeicherte_fenstergroessen_bereinigt { get; set; } = false;

        internal bool p_das_programm_wird_beendet { get; set; } = false;

        internal bool p_primary_key_meldung_wurde_bereits_angezeigt { get; set; } = false;

        // eigene Objekte
        internal string p_ini_backup_ordner { get; set; } = null;


        // *** ini ***
        internal bool p_ini_sql_historie_schreiben { get; set; } = false;
        internal bool p_ini_ini_backup_anlegen { get; set; } = false;
        // Versionsdatei der Update Prüfung (Hilfe > Auf Update prüfen)
        internal string p_ini_update_adresse { get; set; } = "https://www.vendor-site.example/downloads/gartaria.txt";
        internal bool p_ini_primary_key_meldung_bei_allen_tabellen { get; set; } = false;

        // *** Lizenz ***
        internal pc_enum.lizenz_server p_en_lizenz_server { get; set; } = pc_enum.lizenz_server.none;

        internal pc_enum.programm_versionen p_en_programm_version { get; set; } = pc_enum.programm_versionen.none;

        internal pc_enum.lizenztypen p_en_lizenztyp { get; set; } = pc_enum.lizenztypen.none;

        internal pc_enum.lizenz_version p_en_lizenzversion { get; set; } = pc_enum.lizenz_version.none;

        /// <summary>
        /// Like p_dic_fb_client_libraries and p_dic_ini_parameter, this dictionary is not created
        /// in the constructor and is null on a fresh instance.
        /// </summary>
        internal Dictionary<string, string> p_dic_code_modul { get; set; } = null;



        internal string p_lizenz_code { get; set; } = null;

        internal string p_lizenz_datei { get; set; } = null;


        internal int p_laufende_programm_instanz { get; set; } = 0;

        /// <summary>
        /// Every module flag starts out false on a new instance, and nothing in this class switches
        /// them on.
        /// </summary>
        internal bool p_modul_ist_aktiv_basis { get; set; } = false;
        internal bool p_modul_ist_aktiv_analyse { get; set; } = false;
        internal bool p_modul_ist_aktiv_drucken_und_csv_und_pdf_erstellen { get; set; } = false;
        internal bool p_modul_ist_aktiv_enthaltene_dokumente_speichern { get; set; } = false;
        internal bool p_modul_ist_aktiv_archivieren { get; set; } = false;
        internal bool p_modul_ist_aktiv_rechnung_erstellen { get; set; } = false;
        internal bool p_modul_ist_aktiv_rechnung_neu_von { get; set; } = false;
        internal bool p_modul_ist_aktiv_rechnung_aus_db_befuellen { get; set; } = false;


        // *** Allgemein ***
        // Eigenschaften vom Programm
        internal bool p_lizenz_pruefung { get; set; } = false;
        /// <summary>
        /// Shared stop flag: p_v_noch_nicht_integriert sets it, and the CSV import worker both
        /// checks it before running and overwrites it after a failed import.
        /// </summary>
        internal bool p_stop { get; set; } = false;
        internal bool p_stop_bck { get; set; } = false;
        internal bool p_beenden { get; set; } = false;

        internal frm_msgbox_simple p_frm_msgbox_debug_mode { get; set; } = null;

        internal pc_enum.anwender_modus p_anwender_modus { get; set; } = pc_enum.anwender_modus.none;

        // ini-Datei
        internal pc_enum.try_stop_modus p_ini_stop_meldung_anzeigen { get; set; } = pc_enum.try_stop_modus.none;
        internal pc_enum.try_stop_modus p_ini_stop_meldung_schreiben { get; set; } = pc_enum.try_stop_modus.none;
        internal pc_enum.try_stop_modus p_ini_try_meldung_anzeigen { get; set; } = pc_enum.try_stop_modus.none;
        internal pc_enum.try_stop_modus p_ini_try_meldung_schreiben { get; set; } = pc_enum.try_stop_modus.none;

        // eigene Objekte
        internal cls_ini_thrid_party p_ini_file { get; set; } = null;

        internal cls_optionen p_optionen { get; set; } = null;

        internal System.Windows.Forms.Application p_application { get; set; } = null;

        internal Assembly p_assembly { get; set; } = null;

        internal Process p_process { get; set; } = null;

        /// <summary>
        /// Another dictionary left null by the constructor.
        /// </summary>
        internal Dictionary<string, Object> p_dic_ini_parameter { get; set; } = null;

        internal List<string> p_liste_erforderliche_programm_dateien { get; set; } = null;

        internal List<string> p_liste_ini_parameter { get; set; } = null;

        internal List<string> p_liste_programm_optionen { get; set; } = null;

        internal string p_programm_name { get; set; } = null;

        internal string p_programm_ordner { get; set; } = null;

        internal string p_programm_datum { get; set; } = null;

        internal string p_programm_version_nummer { get; set; } = null;

        internal string p_programm_version { get; set; } = null;

        internal string p_programm_titel { get; set; } = null;

        internal string p_programm_umgebung { get; set; } = null;

        internal string p_user_temp_ordner { get; set; } = null;

        internal string p_system_temp_ordner { get; set; } = null;

        internal string p_os_version { get; set; } = null;

        internal string p_log_datei { get; set; } = null;

        internal string p_err_log_datei { get; set; } = null;

        internal string p_ini_datei { get; set; } = null;

        internal string p_dateisystem_meldung { get; set; } = null;

        internal string p_dummy { get; set; } = null;
        #endregion

        #region ********************************************************** Felder
        internal bool p_startwerte_log_schreiben { get; set; } = false;

        internal bool p_stop_meldung_bereits_angezeigt { get; set; } = false;

        internal bool p_ini_admin_mode { get; set; } = false;

        internal bool p_ini_debug_mode { get; set; } = false;

        internal bool p_ini_error_meldungen_einzeln { get; set; } = false;

        #endregion

        #region ********************************************************** Konstruktoren

        /// <summary>
        /// Allocates every list and set declared with a null initializer, with the exception of the
        /// dictionaries, so code can add to them on a fresh object without null checks.
        /// </summary>
        internal cls_eigenschaften()
        {
            p_liste_erforderliche_programm_dateien = new List<string>();
            p_liste_ini_parameter = new List<string>();
            p_liste_programm_optionen = new List<string>();

            // The two message lists are cls_text_liste objects, unlike the plain string lists
            // below.
            p_liste_meldungen = new cls_text_liste();
            p_liste_error_meldungen = new cls_text_liste();
            p_liste_aller_fenster = new List<System.Windows.Forms.Form>();

            // allgemein ***
            p_liste_Types_numerisch = new List<Type>();
            p_liste_codepages = new List<string>();
            p_liste_trennzeichen = new List<string>();
            p_liste_sonderzeichen = new List<string>();
            p_liste_sonderzeichen_fb_spalte_name = new List<string>();
            p_liste_reservierte_woerter = new List<string>();
            p_liste_steuerzeichen = new List<string>();
            p_client_libraries = new List<string>();

            // für Firebird ***
            p_FbDbTypes_alle = new List<string>();
            p_FbDbTypes_moegliche = new List<string>();
            p_liste_fb_charset = new List<FbCharset>();
            p_liste_fb_charset_string = new List<string>();
            p_liste_fb_server_typ = new List<FbServerType>();
            p_liste_fb_ods_versionen = new List<decimal?>();
            p_liste_fb_versionen = new List<string>();
            p_liste_fb_dialect = new List<string>();
            p_liste_fb_page_size_fb_4 = new List<int>();
            p_liste_fb_page_size_fb_5 = new List<int>();
            p_liste_data_formats = new List<string>();
            p_liste_fb_rollen = new List<string>();
            p_liste_filter_operatoren = new List<string>();

            // für Firebird ***
            p_fb_datentypen_blob = new HashSet<FbDbType>();
            p_fb_datentypen_integer = new HashSet<FbDbType>();
            p_fb_datentypen_num_dec = new HashSet<FbDbType>();
            p_fb_datentypen_float_double = new HashSet<FbDbType>();
            p_fb_datentypen_zahlen = new HashSet<FbDbType>();
            p_fb_datentypen_char = new HashSet<FbDbType>();
            p_fb_datentypen_char_text = new HashSet<FbDbType>();
            p_fb_datentypen_date_time_timestamp = new HashSet<FbDbType>();
            p_fb_datentypen_bool = new HashSet<FbDbType>();

            p_fb_datentypen_blob_int = new HashSet<int>();
            p_fb_datentypen_integer_int = new HashSet<int>();
            p_fb_datentypen_num_dec_int = new HashSet<int>();
            p_fb_datentypen_float_double_int = new HashSet<int>();
            p_fb_datentypen_zahlen_int = new HashSet<int>();
            p_fb_datentypen_char_int = new HashSet<int>();
            p_fb_datentypen_char_text_int = new HashSet<int>();
            p_fb_datentypen_date_time_timestamp_int = new HashSet<int>();
            p_fb_datentypen_bool_int = new HashSet<int>();

        }

        /// <summary>
        /// Resets the settings to fixed defaults after first calling cls_startwerte.p_v_minimal;
        /// the values assigned here replace whatever that call or earlier code left in these
        /// properties.
        /// </summary>
        internal void p_v_default_einstellugen()
        {
            cls_startwerte.p_v_minimal();

            // *** Administrator ***
            p_ini_admin_mode = false;
            // Debug-Mode
            p_ini_debug_mode = false;

            // Meldung bei Stop und Try-Catch
            p_ini_stop_meldung_anzeigen = pc_enum.try_stop_modus.individuell;
            // All four stop and try-catch message modes are set to the same value, individuell.
            p_ini_stop_meldung_schreiben = pc_enum.try_stop_modus.individuell;
            p_ini_try_meldung_anzeigen = pc_enum.try_stop_modus.individuell;
            p_ini_try_meldung_schreiben = pc_enum.try_stop_modus.individuell;

            // Logdatei
            p_startwerte_log_schreiben = false;

            // alle Fehlermeldungen nach hinzufügen in eine Liste in einzelnen Meldefenstern anzeigen
            p_ini_error_meldungen_einzeln = false;

            // *** für die interne Nutzung ***
            p_dt_darstellung = null;
            // A new table replaces the previous one on every call, so any rows or extra columns
            // added since the last reset are dropped, and readers holding the old table keep the
            // old object.
            p_dt_darstellung = new cls_datatable();
            // Add with only a name creates the five columns as string columns, in the order
            // DATENBANK, TABELLE, PARAMETER, WERT1, WERT2.
            p_dt_darstellung.Columns.Add("DATENBANK");
            p_dt_darstellung.Columns.Add("TABELLE");
            p_dt_darstellung.Columns.Add("PARAMETER");
            p_dt_darstellung.Columns.Add("WERT1");
            p_dt_darstellung.Columns.Add("WERT2");

            // Verzeichnisseinstellungen
            p_ini_backup_ordner = string.Empty;
            // The second assignment decides the value: after this method the backup folder is the
            // fixed path C:\temp.
            p_ini_backup_ordner = @"C:\temp";

            // weitere allgemeine Einstellungen
            p_ini_sql_historie_schreiben = false;
            p_ini_ini_backup_anlegen = false;

            p_ini_primary_key_meldung_bei_allen_tabellen = false;

            p_startwerte_log_schreiben = false;

        }
        #endregion

        #region  ********************************************************** Singleton
        /// <summary>
        /// Backing field for getInstance only; it is a separate field from p_eigenschaften below.
        /// </summary>
        private static cls_eigenschaften pr_instance;

        /// <summary>
        /// Creates the object on the first call and returns that same object on every later call;
        /// it does not read or set p_eigenschaften.
        /// </summary>
        internal static cls_eigenschaften getInstance()
        {
            if (pr_instance == null)
            {
                pr_instance = new cls_eigenschaften();
            }

            return pr_instance;
        }
        #endregion

        /// <summary>
        /// Created when the class is initialized, so p_eigenschaften is never null unless code
        /// assigns null; because it is a settable field, assigning a new object replaces what every
        /// later reader, including cls_statics.p_eigenschaften, gets.
        /// </summary>
        internal static cls_eigenschaften p_eigenschaften = new cls_eigenschaften();
    }
    #endregion ********************************************************** cls_eigenschaften
}
