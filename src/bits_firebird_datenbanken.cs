using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.IO;

namespace ns_gartaria
{
    // Objektmodell
    //
    // cls_fb_datenbanken.List  [cls_fb_datenbank]
    //   cls_fb_datenbank_master
    //     p_tabellen_db_schema
    //     p_tabellen_oberste_db_objekte
    //     p_tabellen_system_tabellen
    //     p_tabellen

    internal class cls_fb_datenbanken : List<cls_fb_datenbank>
    {
        // Liste von Datenbanken
        internal cls_fb_datenbanken() : base()
        {
        }
    }

    internal class cls_fb_datenbank_master : cls_fb_datenbank
    {
        // Auflistung von Systemtabellen und für die Analyse nötige Strukturverzeichnisse in einer Datenbank
        internal List<cls_datatable> p_tabellen_db_schema { get; set; } = null;   // Liste: Datenbankschema
        internal List<cls_datatable> p_tabellen_oberste_db_objekte { get; set; } = null;   // Liste: oberste Datenbank-Objekte
        internal List<cls_datatable> p_tabellen_system_tabellen { get; set; } = null;   // Liste: Liste der Relationen (Tabellen)
        internal List<cls_datatable> p_tabellen { get; set; } = null;   // gemeinsame Tabellen für alle Listen (Hashtables)
        // Namen von Systemtabellen und für die Analyse erforderliche Strukturnamen in den zugehörigen Tabellen
        internal List<string> p_namen_oberste_db_objekte { get; set; } = null;   // Namen: oberste Datenbank-Objekte
        internal List<string> p_namen_system_tabellen { get; set; } = null;   // Namen: Systemtabellen
        internal List<string> p_namen_data_types { get; set; } = null;   // Namen: Data Types
        internal List<string> p_namen { get; set; } = null;   // gemeinsame Namen für alle Listen (Hashtables)

        internal cls_fb_datenbank_master() : base()
        {
        }

        internal bool p_f_initialisieren_master(FileInfo l_db_datei_info)
        {
            // Parameter: l_db_datei_info: Datenbankdatei
            // Rückgabe: true wenn Datenbank-Eigenschaften initialisiert sind (andernfalls false)

            cls_startwerte.p_v_default();

            bool l_f_OK = false;
            bool l_f = false;
            int l_nr = 0;

            for (byte i = 1; i == 1; i++)       // nur einmal durchlaufen
            {
                l_f_OK = false;
                // Datenbankdatei muss bereits geprüft sein
                l_nr = l_nr + 1;
                if (l_db_datei_info == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        this + " - " + l_nr);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                l_f = false;
                // gewöhnliche Initialisierung der Daten auf der aufrufenden cls_fb_datenbank-Schicht
                l_f = p_f_initialisieren(l_db_datei_info);
                l_nr = l_nr + 1;
                if (!l_f)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false,
                        this + " - " + l_nr);
                }
                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                // Tabellendefinitionen den Datenbankschema-Namen und Katalogen zuordnen
                p_tabellen_db_schema = null;
                p_tabellen_db_schema = new List<cls_datatable>();
                p_tabellen_oberste_db_objekte = null;
                p_tabellen_oberste_db_objekte = new List<cls_datatable>();
                p_tabellen_system_tabellen = null;
                p_tabellen_system_tabellen = new List<cls_datatable>();
                p_tabellen = null;
                p_tabellen = new List<cls_datatable>();
                // Tabellennamen den Datenbankschema-Namen und Katalogen zuordnen
                p_namen_oberste_db_objekte = null;
                p_namen_oberste_db_objekte = new List<string>();
                p_namen_system_tabellen = null;
                p_namen_system_tabellen = new List<string>();
                p_namen_data_types = null;
                p_namen_data_types = new List<string>();
                p_namen = null;
                p_namen = new List<string>();

                l_f_OK = true;
            }
            return l_f_OK;
        }

        internal void p_v_close()
        {
            cls_startwerte.p_v_default();

            p_tabellen_db_schema = null;
            p_tabellen_oberste_db_objekte = null;
            p_tabellen_system_tabellen = null;
            p_tabellen = null;
            p_namen_oberste_db_objekte = null;
            p_namen_system_tabellen = null;
            p_namen_data_types = null;
            p_namen = null;
        }
    }
}
