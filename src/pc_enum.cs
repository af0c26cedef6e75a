/*
 * Declares the program's fixed choice lists as enums nested in pc_enum. Each member carries a
 * DescriptionAttribute whose text sometimes differs from the member name. There are no methods or
 * fields, so nothing runs here and no state is shared; what each value means is decided by the
 * code that compares or switches on these types. Every enum except fb_datentyp_provider opens with
 * none, which gets the implicit value 0 and so is what an unassigned field of that type holds.
 * Members are numbered consecutively in declaration order, so inserting a member shifts every
 * later value.
 */
using System;
using System.ComponentModel;

namespace ns_gartaria
{
    /// <summary>
    /// Callers reach these enums as pc_enum.name.member. All of them except dgv_modus are internal,
    /// so dgv_modus is the only one that code outside this assembly can name. Several enums reuse
    /// the same member names with different numbers: ok is 1 in button_default_modus and
    /// std_buttons but 2 in button_modus. Converting between such enums through int therefore lands
    /// on the wrong member, and the conversion has to go by name.
    /// </summary>
    public class pc_enum
    {
        /// <summary>
        /// Three values: none = 0, name = 1, passwort = 2. A field that was never assigned stays
        /// none, which is distinct from both checks.
        /// </summary>
        internal enum anmeldung_check
        {
            /// <summary>
            /// The description text is not what ToString returns. ToString yields the member name
            /// "none", while "None" is only reachable by reflection, through
            /// typeof(anmeldung_check).GetField(member name) and then that field's
            /// DescriptionAttribute. For a number that names no member, ToString gives the digits
            /// and GetField finds no field.
            /// </summary>
            [Description("None")]
            none,

            /// <summary>
            /// Value 1. In this enum every description equals the member name apart from its
            /// capital first letter.
            /// </summary>
            [Description("Name")]
            name,

            /// <summary>
            /// Value 2, the last member. The trailing comma after it lets a new member be appended
            /// without touching this line. Appending keeps the existing numbers, while inserting
            /// above would shift this one.
            /// </summary>
            [Description("Passwort")]
            passwort,
        }

        /// <summary>
        /// Only two values: none = 0 and admin = 1. Adding a member before admin would move admin
        /// to 2, which matters wherever the value is kept as a number.
        /// </summary>
        internal enum anwender_modus
        {
            [Description("None")]
            none,

            [Description("Admin")]
            admin,
        }

        /// <summary>
        /// Eleven members numbered 0 to 10: hex_ms 1, hex_mb 2, html 3, image 4, rtbox_text 5,
        /// rtbox_rtf 6, tbox_ascii 7, tbox_default 8, tbox_utf 9, tbox_convert 10. The enum has no
        /// [Flags] attribute and the bits overlap (hex_ms 1 | hex_mb 2 = 3 = html), so OR-ing two
        /// members yields a third member rather than a set.
        /// </summary>
        internal enum blob_editor_objekt_typ
        {
            [Description("None")]
            none,

            /// <summary>
            /// hex_ms = 1. Its description uses a hyphen ("Hex-Ms") where the member name has an
            /// underscore, so turning the description back into a name needs the hyphen replaced as
            /// well as the case changed.
            /// </summary>
            [Description("Hex-Ms")]
            hex_ms,

            [Description("Hex-Mb")]
            hex_mb,

            /// <summary>
            /// html = 3. einfuegen_modus has a member with the same name at value 1, so the two
            /// cannot be converted into each other by number.
            /// </summary>
            [Description("Html")]
            html,

            [Description("Image")]
            image,

            /// <summary>
            /// rtbox_text = 5. The description keeps "RTBOX" in upper case while the name is lower
            /// case, so a case-sensitive Enum.Parse of the description fails even after the hyphen
            /// is replaced.
            /// </summary>
            [Description("RTBOX-Text")]
            rtbox_text,

            [Description("RTBOX-RTF")]
            rtbox_rtf,

            [Description("TBOX-Ascii")]
            tbox_ascii,

            [Description("TBOX-Default")]
            tbox_default,

            /// <summary>
            /// tbox_utf = 9, a single value whose description lists three encodings separated by
            /// slashes. In en_encoding, utf7, utf8 and utf32 are each a separate member.
            /// </summary>
            [Description("TBOX-UTF7/8/32")]
            tbox_utf,

            /// <summary>
            /// tbox_convert = 10, the highest value of this enum.
            /// </summary>
            [Description("TBOX-Convert")]
            tbox_convert,
        }

        /// <summary>
        /// Four members: none 0, ok 1, beenden 2, abbrechen 3. ok has the same number as
        /// std_buttons.ok (1), but beenden is 2 here and 5 in std_buttons, so equal names do not
        /// imply equal values.
        /// </summary>
        internal enum button_default_modus
        {
            [Description("None")]
            none,

            [Description("Ok")]
            ok,

            [Description("Beenden")]
            beenden,

            [Description("Abbrechen")]
            abbrechen,
        }

        /// <summary>
        /// Seventeen members numbered 0 to 16. Combined choices such as ok_beenden (10) and
        /// ja_nein_abbrechen (16) are values of their own, not unions. Without [Flags], ok (2) |
        /// beenden (6) gives 6, which is beenden itself, not ok_beenden. Code that needs the single
        /// buttons contained in a combined member has to map each combined member explicitly.
        /// </summary>
        internal enum button_modus
        {
            /// <summary>
            /// none = 0, and alle follows at 1. The descriptions of combined members join their
            /// parts with " - ", while std_buttons uses " / ", so the texts of the two enums differ
            /// even for the same combination.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Alle")]
            alle,


            //-----------------------------------

            [Description("Ok")]
            ok,


            //-----------------------------------

            [Description("Ja")]
            ja,


            //-----------------------------------

            [Description("Nein")]
            nein,


            //-----------------------------------

            [Description("Abbrechen")]
            abbrechen,


            //-----------------------------------

            [Description("Beenden")]
            beenden,


            //-----------------------------------

            [Description("Eingabe")]
            eingabe,


            //-----------------------------------

            [Description("Schliessen")]
            schliessen,


            //-----------------------------------

            [Description("Übernehmen")]
            uebernehmen,


            //-----------------------------------

            [Description("Ok - Beenden")]
            ok_beenden,


            //-----------------------------------

            [Description("Ok - Abbrechen")]
            ok_abbrechen,


            //-----------------------------------

            [Description("Ok - Schliessen")]
            ok_schliessen,


            //-----------------------------------

            [Description("Ja - Nein")]
            ja_nein,


            //-----------------------------------

            [Description("Übernehmen - Abbrechen")]
            uebernehmen_abbrechen,


            //-----------------------------------

            [Description("Tabelle aktualisieren - Beenden")]
            tabelle_aktualisieren_beenden,


            //-----------------------------------

            [Description("Ja - Nein - Abbrechen")]
            ja_nein_abbrechen,
        }

        /// <summary>
        /// 24 members numbered 0 to 23. Many names also occur in tn_typ with other numbers:
        /// datenbank is 5 here and 2 there, trigger is 19 here and 20 there. A tn_typ value
        /// therefore cannot be cast to cms_typ through int.
        /// </summary>
        internal enum cms_typ
        {
            /// <summary>
            /// none = 0. Several descriptions do not follow the member names: blob_editor_rtf_box
            /// carries "Blob-Editor_RTB" and dgv_row_header carries "DGV_Zeile-Kopf". Neither form
            /// can be turned into the other by changing case or punctuation, so finding a member
            /// from its text means scanning each member's attribute.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Blob-Editor_PB_Image")]
            blob_editor_pb_image,


            //-----------------------------------

            [Description("Blob-Editor_RTB")]
            blob_editor_rtf_box,


            //-----------------------------------

            [Description("CSV_Export")]
            csv_export,


            //-----------------------------------

            [Description("CSV_Import")]
            csv_import,


            //-----------------------------------

            [Description("Datenbank")]
            datenbank,


            //-----------------------------------

            [Description("Datenbanken")]
            datenbanken,


            //-----------------------------------

            [Description("DGV_Daten_Alle")]
            dgv_daten_alle,


            //-----------------------------------

            [Description("DGV_Daten_Funktionen")]
            dgv_daten_funktionen,


            //-----------------------------------

            [Description("DGV_Binary-Zelle")]
            dgv_binary_zelle,


            //-----------------------------------

            [Description("DGV_Zeile-Kopf")]
            dgv_row_header,

            //-----------------------------------

            [Description("DGV_Spalten-Kopf")]
            dgv_column_header,

            //-----------------------------------

            [Description("DGV_Spalten-Kopf_Spaltennummerierung")]
            dgv_spalten_spalten_nummerierung,

            //-----------------------------------

            [Description("DGV_Ursprung")]
            dgv_ursprung,

            //-----------------------------------

            [Description("Generator")]
            generator,

            //-----------------------------------

            [Description("DGV_lbl_Meldung")]
            dgv_lbl_meldung,


            //-----------------------------------

            [Description("Spalte")]
            spalte,


            //-----------------------------------

            [Description("System_Tabellen")]
            system_tabellen,


            //-----------------------------------

            [Description("System_Tabelle")]
            system_tabelle,


            //-----------------------------------

            [Description("Trigger")]
            trigger,


            //-----------------------------------

            [Description("User_Tabellen")]
            user_tabellen,


            //-----------------------------------

            [Description("User_Tabelle")]
            user_tabelle,


            //-----------------------------------

            [Description("Views")]
            views,


            //-----------------------------------

            [Description("View")]
            view,
        }

        /// <summary>
        /// Thirteen members. The file operations take 1 to 6 (datei_neu to datei_loeschen) and the
        /// folder operations take 7 to 12 (ordner_neu to ordner_loeschen_rekursiv). If code tells
        /// the two kinds apart by a range such as value &gt;= ordner_neu, a file operation appended
        /// at the end would fall into the folder range.
        /// </summary>
        internal enum datei_ordner_operation
        {
            /// <summary>
            /// none = 0. Every description here equals its member name apart from capitalisation,
            /// for example "Datei_Text_neu" for datei_text_neu. Enum.Parse with ignoreCase true
            /// therefore maps each description back to its member.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Datei_neu")]
            datei_neu,


            //-----------------------------------

            [Description("Datei_Text_neu")]
            datei_text_neu,


            //-----------------------------------

            [Description("Datei_umbenennen")]
            datei_umbenennen,


            //-----------------------------------

            [Description("Datei_verschieben")]
            datei_verschieben,


            //-----------------------------------

            [Description("Datei_kopieren")]
            datei_kopieren,


            //-----------------------------------

            [Description("Datei_loeschen")]
            datei_loeschen,


            //-----------------------------------

            [Description("Ordner_neu")]
            ordner_neu,


            //-----------------------------------

            [Description("Ordner_umbenennen")]
            ordner_umbenennen,


            //-----------------------------------

            [Description("Ordner_verschieben")]
            ordner_verschieben,


            //-----------------------------------

            [Description("Ordner_kopieren")]
            ordner_kopieren,


            //-----------------------------------

            [Description("Ordner_loeschen")]
            ordner_loeschen,


            //-----------------------------------

            [Description("Ordner_loeschen_rekursiv")]
            ordner_loeschen_rekursiv,
        }

        /// <summary>
        /// Three values: none 0, datei 1, ordner 2. Because none is separate, leaving the field
        /// unset is distinguishable from choosing datei.
        /// </summary>
        internal enum dateisystem_modus
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Datei")]
            datei,


            //-----------------------------------

            [Description("Ordner")]
            ordner,
        }

        /// <summary>
        /// Seven members in which each base name is directly followed by its _alle variant: fdb 1 /
        /// fdb_alle 2, csv 3 / csv_alle 4, csv_txt 5 / csv_txt_alle 6. Each _alle value is its base
        /// plus 1, and each base is odd. This pattern holds only while the pairs stay adjacent.
        /// </summary>
        internal enum dateitypen
        {
            /// <summary>
            /// Every description equals its member name exactly except none's "None". For the other
            /// six members, ToString and the description give the same text.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("fdb")]
            fdb,


            //-----------------------------------

            [Description("fdb_alle")]
            fdb_alle,


            //-----------------------------------

            [Description("csv")]
            csv,


            //-----------------------------------

            [Description("csv_alle")]
            csv_alle,


            //-----------------------------------

            [Description("csv_txt")]
            csv_txt,


            //-----------------------------------

            [Description("csv_txt_alle")]
            csv_txt_alle,

        }

        /// <summary>
        /// none 0, aendern 1, definieren 2, erstellen 3, konvertieren 4. This type shares its name
        /// with the programm_funktion member datenbank_anlegen (value 20).
        /// pc_enum.datenbank_anlegen is this type, while
        /// pc_enum.programm_funktion.datenbank_anlegen is a value.
        /// </summary>
        internal enum datenbank_anlegen
        {
            /// <summary>
            /// none = 0. The other descriptions equal their names with a capital first letter.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Aendern")]
            aendern,


            //-----------------------------------

            [Description("Definieren")]
            definieren,


            //-----------------------------------

            [Description("Erstellen")]
            erstellen,


            //-----------------------------------

            [Description("Konvertieren")]
            konvertieren,
        }

        /// <summary>
        /// The only enum here declared public, so it is the only one that can appear in the
        /// signatures of public members of public types; an internal enum there is a compile-time
        /// accessibility error. Values: none 0, daten 1, filter 2, primary_key 3, spalten 4.
        /// </summary>
        public enum dgv_modus
        {
            /// <summary>
            /// none = 0. info_modus reuses daten, primary_key and spalten at 2, 7 and 9, so values
            /// of the two enums correspond only by name.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Daten")]
            daten,


            //-----------------------------------

            [Description("Filter")]
            filter,


            //-----------------------------------

            [Description("Primary_Key")]
            primary_key,


            //-----------------------------------

            [Description("Spalten")]
            spalten,
        }

        /// <summary>
        /// Five values numbered 0 to 4: ursprung 1, daten_bereich 2, spaltenkopf 3, zeilenkopf 4.
        /// none 0 stays distinct from every area, so "no area set" can be told apart from a hit.
        /// </summary>
        internal enum dgv_mouse_click_bereich
        {
            /// <summary>
            /// none = 0. The description of daten_bereich uses a hyphen, "Daten-Bereich", where the
            /// name has an underscore.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Ursprung")]
            ursprung,


            //-----------------------------------

            [Description("Daten-Bereich")]
            daten_bereich,


            //-----------------------------------

            [Description("Spaltenkopf")]
            spaltenkopf,


            //-----------------------------------

            [Description("Zeilenkopf")]
            zeilenkopf,
        }

        /// <summary>
        /// The digit in a member name is not its value. html takes 1, so methode_1 is 2, methode_2
        /// is 3 and methode_3 is 4. Casting a method number n straight to this enum selects the
        /// member one step too low; (einfuegen_modus)(n + 1) is the member whose name ends in n.
        /// </summary>
        internal enum einfuegen_modus
        {
            /// <summary>
            /// none = 0. The descriptions use Roman numerals ("Methode I" to "Methode III") while
            /// the names use digits, so neither form follows from the other by plain text
            /// replacement.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Html")]
            html,


            //-----------------------------------

            [Description("Methode I")]
            methode_1,


            //-----------------------------------

            [Description("Methode II")]
            methode_2,


            //-----------------------------------

            [Description("Methode III")]
            methode_3,
        }

        /// <summary>
        /// Eleven members numbered 0 to 10. As in einfuegen_modus, digits in a name are not its
        /// value: utf7 is 3, utf8 4, utf32 5, en_850 8, en_1252 9 and ISO_8859_1 10. Casting a
        /// member to int gives its position, not a number from its name. none 0 and standard 1 are
        /// separate values.
        /// </summary>
        internal enum en_encoding
        {
            /// <summary>
            /// none = 0. The last three members, en_850, en_1252 and ISO_8859_1, all carry the
            /// description "DE", so the text alone does not tell them apart. Looking up a member
            /// from that text finds three matches, and only the member name separates them.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Standard")]
            standard,


            //-----------------------------------

            [Description("Ansi")]
            ansi,


            //-----------------------------------

            [Description("UTF-7")]
            utf7,


            //-----------------------------------

            [Description("UTF-8")]
            utf8,


            //-----------------------------------

            [Description("UTF-32")]
            utf32,


            //-----------------------------------

            [Description("Ascii")]
            ascii,


            //-----------------------------------

            [Description("Unicode")]
            unicode,


            //-----------------------------------

            [Description("DE")]
            en_850,


            //-----------------------------------

            [Description("DE")]
            en_1252,


            //-----------------------------------

            [Description("DE")]
            ISO_8859_1,
        }

        // ProviderType der Spalten im Schema (= (int)FbDbType, siehe cls_fb_FbDbProvider)
        internal enum fb_datentyp_provider
        {
            /// <summary>
            /// Each member takes its number from the Firebird ADO.NET provider's FbDbType cast to
            /// int, not from declaration order. A cast of (int)someFbDbType to this enum lands on
            /// the member listed for that provider type. Provider types not listed here give values
            /// with no name: Enum.IsDefined returns false and ToString returns digits. There is no
            /// none member, so the default value 0 has a name only if one of the referenced
            /// provider values is 0. Member names differ from the provider names (blob for Binary,
            /// times_stamp for TimeStamp), so Enum.Parse of a provider name fails.
            /// </summary>
            [Description("Blob")]
            blob = (int)FirebirdSql.Data.FirebirdClient.FbDbType.Binary,


            //-----------------------------------

            [Description("Date")]
            date = (int)FirebirdSql.Data.FirebirdClient.FbDbType.Date,


            //-----------------------------------

            [Description("Time")]
            time = (int)FirebirdSql.Data.FirebirdClient.FbDbType.Time,


            //-----------------------------------

            [Description("TimeStamp")]
            times_stamp = (int)FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp,


            //-----------------------------------

            // Guid (CHAR(16) OCTETS) hat keine eigene Datentyp-Gruppe im Programm
            [Description("Unknown")]
            unknownn = (int)FirebirdSql.Data.FirebirdClient.FbDbType.Guid,
        }

        /// <summary>
        /// Eight members numbered 0 to 7. datenausgabe (4) sits between the als_eins group (1 to 3)
        /// and the einzeln group (5 to 7). Both groups repeat the suffix order automatisch,
        /// festschreiben, testen, so each einzeln member is its als_eins counterpart plus 4; for
        /// example, als_eins_testen is 3 and einzeln_testen is 7. This holds only while both groups
        /// keep that order and length.
        /// </summary>
        internal enum fb_transaction_mode
        {
            /// <summary>
            /// none = 0. The descriptions equal their names apart from capitalisation, for example
            /// "Als_Eins_Automatisch", so a case-insensitive Enum.Parse maps each one back.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Als_Eins_Automatisch")]
            als_eins_automatisch,


            //-----------------------------------

            [Description("Als_Eins_Festschreiben")]
            als_eins_festschreiben,


            //-----------------------------------

            [Description("Als_Eins_Testen")]
            als_eins_testen,


            //-----------------------------------

            [Description("Datenausgabe")]
            datenausgabe,


            //-----------------------------------

            [Description("Einzeln_Automatisch")]
            einzeln_automatisch,


            //-----------------------------------

            [Description("Einzeln_Festschreiben")]
            einzeln_festschreiben,


            //-----------------------------------

            [Description("Einzeln_Testen")]
            einzeln_testen,
        }

        /// <summary>
        /// none 0, anmelden_als 1, anwender_anlegen 2, anwender_loeschen 3. programm_funktion has
        /// members with the same names at 4 and 5, so a value from there has to be translated by
        /// name or by a switch, not by a cast.
        /// </summary>
        internal enum frm_datenbank_anmeldung_modus
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Anmelden_als")]
            anmelden_als,


            //-----------------------------------

            [Description("Anwender_anlegen")]
            anwender_anlegen,


            //-----------------------------------

            [Description("Anwender_loeschen")]
            anwender_loeschen,
        }

        /// <summary>
        /// Four values: none 0, lb 1, tb 2, rtb 3. Each description is the name with a capital
        /// first letter ("Lb", "Tb", "Rtb").
        /// </summary>
        internal enum frm_msgbox_simple_tlp_element
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Lb")]
            lb,


            //-----------------------------------

            [Description("Tb")]
            tb,


            //-----------------------------------

            [Description("Rtb")]
            rtb,
        }

        /// <summary>
        /// Nine members numbered 0 to 8: allgemein 1, archivierung 2, blatt_einstellungen 3,
        /// datenbank 4, drucker 5, darstellung 6, pfade 7, speichern 8. The numbers follow
        /// declaration order rather than alphabetical order (drucker 5 comes before darstellung 6),
        /// so sorting by value and sorting by name give different lists.
        /// </summary>
        internal enum frm_optionen_modus
        {
            /// <summary>
            /// none = 0. blatt_einstellungen is the only member whose description has a hyphen,
            /// "Blatt-Einstellungen".
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Allgemein")]
            allgemein,


            //-----------------------------------

            [Description("Archivierung")]
            archivierung,


            //-----------------------------------

            [Description("Blatt-Einstellungen")]
            blatt_einstellungen,


            //-----------------------------------

            [Description("Datenbank")]
            datenbank,


            //-----------------------------------

            [Description("Drucker")]
            drucker,


            //-----------------------------------

            [Description("Darstellung")]
            darstellung,


            //-----------------------------------

            [Description("Pfade")]
            pfade,


            //-----------------------------------

            [Description("Speichern")]
            speichern,
        }

        /// <summary>
        /// Three values: none 0, mittig 1, drunter 2. An unset field (0) is therefore not the same
        /// as mittig.
        /// </summary>
        internal enum frm_position
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Mittig")]
            mittig,


            //-----------------------------------

            [Description("Drunter")]
            drunter,
        }


        /// <summary>
        /// Three values: none 0, default_spalte_anlegen 1, spalten_daten_aendern 2.
        /// </summary>
        internal enum frm_spalte_sub_modus
        {
            /// <summary>
            /// none = 0. The other descriptions capitalise single words inside the name,
            /// "Default_Spalte_anlegen" and "Spalten_Daten_aendern", so only a case-insensitive
            /// comparison matches them to the names.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Default_Spalte_anlegen")]
            default_spalte_anlegen,


            //-----------------------------------

            [Description("Spalten_Daten_aendern")]
            spalten_daten_aendern,
        }

        /// <summary>
        /// none 0, parser 1, alternative 2. import_schreib_methode has the same numbers 0 to 2 but
        /// is a separate type, so the compiler rejects passing one where the other is expected
        /// unless cast.
        /// </summary>
        internal enum import_methode
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Parser")]
            parser,


            //-----------------------------------

            [Description("Alternative")]
            alternative,
        }

        /// <summary>
        /// Three values: none 0, sicher 1, schnell 2. An unset field is none, not either method.
        /// </summary>
        internal enum import_schreib_methode
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Sicher")]
            sicher,


            //-----------------------------------

            [Description("Schnell")]
            schnell,
        }

        /// <summary>
        /// Twelve members numbered 0 to 11: blob_editor 1, daten 2, daten_typen 3, db_verbindung 4,
        /// direkteingabe 5, filtern 6, primary_key 7, programm 8, spalten 9, tastenkombinationen
        /// 10, view_erstellen 11. blob_editor and direkteingabe are also programm_funktion members,
        /// where their values are 10 and 43.
        /// </summary>
        internal enum info_modus
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Blob_Editor")]
            blob_editor,


            //-----------------------------------

            [Description("Daten")]
            daten,


            //-----------------------------------

            [Description("Daten_Typen")]
            daten_typen,


            //-----------------------------------

            [Description("DB_Verbindung")]
            db_verbindung,


            //-----------------------------------

            [Description("Direkteingabe")]
            direkteingabe,


            //-----------------------------------

            [Description("Filtern")]
            filtern,


            //-----------------------------------

            [Description("Primary_Key")]
            primary_key,


            //-----------------------------------

            [Description("Programm")]
            programm,


            //-----------------------------------

            [Description("Spalten")]
            spalten,


            //-----------------------------------

            [Description("Tastenkombinationen")]
            tastenkombinationen,


            //-----------------------------------

            [Description("View_erstellen")]
            view_erstellen,
        }

        /// <summary>
        /// Same member names and numbers as lizenz_version (none 0, v01 1, v02 2), but a separate
        /// type. A lizenz_server value can be compared with a lizenz_version value only after
        /// casting both to int, where v01 meets v01 and v02 meets v02.
        /// </summary>
        internal enum lizenz_server
        {
            /// <summary>
            /// none = 0. The descriptions "V_0.1" and "V_0.2" contain a dot, which a member name
            /// cannot, so Enum.Parse of a description always fails and the member has to be found
            /// through the attribute.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("V_0.1")]
            v01,


            //-----------------------------------

            [Description("V_0.2")]
            v02,
        }

        /// <summary>
        /// Mirrors lizenz_server member for member: none 0, v01 1, v02 2. The int comparison
        /// between the two types stays valid only while both receive the same members in the same
        /// order.
        /// </summary>
        internal enum lizenz_version
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("V_0.1")]
            v01,


            //-----------------------------------

            [Description("V_0.2")]
            v02,
        }

        /// <summary>
        /// The member names start with a capital: Lite 1, Person 2, Rechner 3. These descriptions
        /// equal their names, while none's is "None". Enum.Parse is case-sensitive by default, so
        /// "Lite" parses and "lite" throws.
        /// </summary>
        internal enum lizenztypen
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Lite")]
            Lite,


            //-----------------------------------

            [Description("Person")]
            Person,


            //-----------------------------------

            [Description("Rechner")]
            Rechner,
        }

        /// <summary>
        /// Eight members numbered 0 to 7: single_click 1, double_click 2, expand 3, collapse 4,
        /// nach_click 5, nach_expand 6, nach_collapse 7. The nach_ members are not at a fixed
        /// offset from their counterparts (single_click 1 to nach_click 5 is +4, expand 3 to
        /// nach_expand 6 is +3), so pairing them needs an explicit mapping.
        /// </summary>
        internal enum mouse_action
        {
            /// <summary>
            /// none = 0. The descriptions use hyphens where the names use underscores, for example
            /// "Single-Click" for single_click.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Single-Click")]
            single_click,


            //-----------------------------------

            [Description("Double-Click")]
            double_click,


            //-----------------------------------

            [Description("Expand")]
            expand,


            //-----------------------------------

            [Description("Collapse")]
            collapse,


            //-----------------------------------

            [Description("Nach-Click")]
            nach_click,


            //-----------------------------------

            [Description("Nach-Expand")]
            nach_expand,


            //-----------------------------------

            [Description("Nach-Collapse")]
            nach_collapse,
        }

        /// <summary>
        /// 86 members numbered 0 to 85 in declaration order, so each value depends on every member
        /// above it; daten_einfuegen is 14 because fourteen members precede it. Many descriptions
        /// differ from the names, such as "Tabelle_Zeilen_einfuegen" for daten_einfuegen and
        /// "Datenraster_Spaltenbreite_optimieren" for feldgroessen_optimieren, so neither form can
        /// be derived from the other.
        /// </summary>
        internal enum programm_funktion
        {
            /// <summary>
            /// none = 0. Two pairs share a description: anzahl_angezeigte (6) and summe_angezeigte
            /// (75) both read "Anzahl_angezeigte", and anzahl_selektierte (7) and summe_selektierte
            /// (76) both read "Anzahl_selektierte". A lookup from description text back to a member
            /// finds two candidates, and only ToString tells them apart.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Abfrage_anlegen")]
            abfrage_anlegen,


            //-----------------------------------

            [Description("Abfrage_aendern")]
            abfrage_aendern,


            //-----------------------------------

            [Description("Abfrage_loeschen")]
            abfrage_loeschen,


            //-----------------------------------

            [Description("Anwender_anlegen")]
            anwender_anlegen,


            //-----------------------------------

            [Description("Anwender_loeschen")]
            anwender_loeschen,


            //-----------------------------------

            [Description("Anzahl_angezeigte")]
            anzahl_angezeigte,


            //-----------------------------------

            [Description("Anzahl_selektierte")]
            anzahl_selektierte,


            //-----------------------------------

            [Description("Blob_Bin_bearbeiten")]
            blob_bin_bearbeiten,


            //-----------------------------------

            [Description("Blob_Bin_anzeigen")]
            blob_bin_anzeigen,


            //-----------------------------------

            [Description("Blob_editor_anzeigen")]
            blob_editor,


            //-----------------------------------

            [Description("Blob-Editor_aus_Zw.K._einfuegen")]
            blob_editor_aus_zwischenablage_einfuegen,


            //-----------------------------------

            [Description("Blob-Editor_in_Zw.K._kopiern")]
            blob_editor_in_zwischenablage_kopieren,


            //-----------------------------------

            [Description("Csv-Import_Spalten_einstellen")]
            csv_import_spalten_einstellen,


            //-----------------------------------

            [Description("Tabelle_Zeilen_einfuegen")]
            daten_einfuegen,


            //-----------------------------------

            [Description("Tabelle_Zeilen_einfuegen_mit_Optionen")]
            daten_einfuegen_mit_optionen,


            //-----------------------------------

            [Description("Tabelle_Zeilen_in_der_Zw.K._kopieren")]
            daten_kopieren,


            //-----------------------------------

            [Description("Tabelle_kopieren_mit_Ueberschrift")]
            daten_kopieren_mit_ueberschrift,


            //-----------------------------------

            [Description("Tabelle_Datensaetze_loeschen")]
            daten_loeschen,


            //-----------------------------------

            [Description("Datenbank_aktualisieren")]
            datenbank_aktualisieren,


            //-----------------------------------

            [Description("Datenbank_anlegen")]
            datenbank_anlegen,


            //-----------------------------------

            [Description("Datenbank_anmelden_als")]
            datenbank_anmelden_als,


            //-----------------------------------

            [Description("Datenbank_anzeigen")]
            datenbank_anzeigen,


            //-----------------------------------

            [Description("Datenbank_Backup_erstellen")]
            datenbank_backup_erstellen,


            //-----------------------------------

            [Description("Datenbank_bereinigen")]
            datenbank_bereinigen,


            //-----------------------------------

            [Description("Datenbank_info")]
            datenbank_info,


            //-----------------------------------

            [Description("Datenbank_konvertieren")]
            datenbank_konvertieren,


            //-----------------------------------

            [Description("Datenbank_ODS-Version_ermitteln")]
            datenbank_ods_version_ermitteln,


            //-----------------------------------

            [Description("Datenbank_registrieren")]
            datenbank_registrieren,


            //-----------------------------------

            [Description("Datenbank_Registrierung_entfernen")]
            datenbank_registrierung_entfernen,


            //-----------------------------------

            [Description("Datenbank_reparieren")]
            datenbank_reparieren,


            //-----------------------------------

            [Description("Datenbank_trennen")]
            datenbank_trennen,

            //-----------------------------------

            [Description("Datenbank_trennen_komplett")]
            datenbank_trennen_komplett,

            //-----------------------------------

            [Description("Datenbank_verbinden")]
            datenbank_verbinden,


            //-----------------------------------

            [Description("Datenbank_verbinden_und_anzeigen")]
            datenbank_verbinden_und_anzeigen,


            //-----------------------------------

            [Description("Datenbankverbindung_definieren")]
            datenbank_verbindung_definieren,


            //-----------------------------------

            [Description("Datenbank_Verbindung_aendern")]
            datenbank_verbindung_aendern,


            //-----------------------------------

            [Description("Tabelle_Datensatz_anlegen")]
            datensatz_anlegen,


            //-----------------------------------

            [Description("Tabelle_Datensatz_loeschen")]
            datensatz_loeschen,


            //-----------------------------------

            [Description("Tabelle_Datensatz_aendern")]
            datensatz_aendern,


            //-----------------------------------

            [Description("ERR-Log-Datei_oeffnen")]
            err_log_datei_oeffnen,


            //-----------------------------------

            [Description("Datenraster_Spaltenbreite_einstellen")]
            dgv_spaltenbreite_einstellen,


            //-----------------------------------

            [Description("Datenraster_Zeilenhoehen_einstellen")]
            dgv_zeilenhoehen_einstellen,


            //-----------------------------------

            [Description("Programm_Direkteingabe_aendern")]
            direkteingabe,


            //-----------------------------------

            [Description("Programm_Direkteingabe_ausfuehren")]
            direkteingabe_ausfuehren,


            //-----------------------------------

            [Description("Programm_Direkteingabe_Fbs_ausfuehren-Datenausgabe")]
            direkteingabe_ausfuehren_datenausgabe,


            //-----------------------------------

            [Description("Programm_Direkteingabe_Fbs_ausfuehren-Testen")]
            direkteingabe_ausfuehren_testen,


            //-----------------------------------

            [Description("Programm_Direkteingabe_Fbs_ausfuehren-Testen_Festschreiben")]
            direkteingabe_ausfuehren_testen_festschreiben,


            //-----------------------------------

            [Description("Programm_Eingabeaufforderung_oeffnen")]
            eingabeaufforderung_oeffnen,


            //-----------------------------------

            [Description("Datenraster_Spaltenbreite_optimieren")]
            feldgroessen_optimieren,


            //-----------------------------------

            [Description("Datensaetze_Filter_auf_NULL")]
            filtern_ist_null,


            //-----------------------------------

            [Description("Datensaetze_Filter_auf_nicht_NULL")]
            filtern_ist_nicht_null,


            //-----------------------------------

            [Description("Datensaetze_gleich")]
            filtern_ist_gleich,


            //-----------------------------------

            [Description("Datensaetze_ungleich")]
            filtern_ist_ungleich,


            //-----------------------------------

            [Description("Datensaetze_Filter_enthaelt")]
            filtern_enthaelt_joker,


            //-----------------------------------

            [Description("Generator_anzeigen")]
            generator_info,


            //-----------------------------------

            [Description("Generator_anlegen_aendern")]
            generator_setzen,


            //-----------------------------------

            [Description("Generator_loeschen")]
            generator_loeschen,


            //-----------------------------------

            [Description("Fenstereinstellungen_bereinigen")]
            gespeicherte_fensterdaten_bereinigen,


            //-----------------------------------

            [Description("Log-Datei_oeffnen")]
            log_datei_oeffnen,


            //-----------------------------------

            [Description("Programm_Optionen")]
            optionen,


            //-----------------------------------

            [Description("Tabelle_Primary_Key_aendern")]
            primary_key_aendern,


            //-----------------------------------

            [Description("Programm_schliessen")]
            programm_schliessen,


            //-----------------------------------

            [Description("Programm_Schnellansicht")]
            schnellansicht,


            //-----------------------------------

            [Description("Spalte_anlegen")]
            spalte_anlegen,


            //-----------------------------------

            [Description("Spalte_anlegen_ausfuehren")]
            spalte_anlegen_ausfuehren,


            //-----------------------------------

            [Description("Spalte_aendern")]
            spalte_aendern,


            //-----------------------------------

            [Description("Spalte_aendern_ausfuehren")]
            spalte_aendern_ausfuehren,


            //-----------------------------------

            [Description("Spalte_loeschen")]
            spalte_loeschen,


            //-----------------------------------

            [Description("Spalte_Auswahl")]
            spalte_multiselection,


            //-----------------------------------

            [Description("Spalte_Reihenfolge_aendern")]
            spalte_reihenfolge_aendern,


            //-----------------------------------

            [Description("Spalte_Sichtbarkeit")]
            spalte_sichtbarkeit,


            //-----------------------------------

            [Description("Spalte_umbenennen")]
            spalte_umbenennen,

            //-----------------------------------

            [Description("Sql-Log_schreiben")]
            sql_log_schreiben,

            //-----------------------------------

            [Description("Sql-Log_oeffnen")]
            sql_log_oeffnen,

            //-----------------------------------

            [Description("Anzahl_angezeigte")]
            summe_angezeigte,


            //-----------------------------------

            [Description("Anzahl_selektierte")]
            summe_selektierte,


            //-----------------------------------

            [Description("Tabelle_View_aktualisieren")]
            tabelle_view_aktualisieren,


            //-----------------------------------

            [Description("Tabelle_anlegen")]
            tabelle_anlegen,


            //-----------------------------------

            [Description("Tabelle_aus_Csv_Datei")]
            tabelle_aus_csv_datei,


            //-----------------------------------

            [Description("Tabelle_Daten_anzeigen")]
            tabelle_daten_anzeigen,


            //-----------------------------------

            [Description("Tabelle_in_Csv_Datei_exportieren")]
            tabelle_export_nach_csv_datei,


            //-----------------------------------

            [Description("Tabelle_loeschen")]
            tabelle_loeschen,


            //-----------------------------------

            [Description("Tabelle_Spalten_anzeigen")]
            tabelle_spalten_anzeigen,


            //-----------------------------------

            [Description("Tabelle_Name_in_die_Zw.K._kopiren")]
            tabelle_name_kopieren,


            //-----------------------------------

            [Description("Trigger_loeschen")]
            trigger_loeschen,
        }

        /// <summary>
        /// Two values: none 0 and debug 1. An unset field is none, so debug holds only where it is
        /// assigned explicitly.
        /// </summary>
        internal enum programm_modus
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Debug")]
            debug,
        }

        /// <summary>
        /// none 0 and V_01 1. The member is written with an upper-case V, unlike v01 in the lizenz
        /// enums, so one parse string serves both only with ignoreCase.
        /// </summary>
        internal enum programm_versionen
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("V_0.1")]
            V_01,
        }

        /// <summary>
        /// Four values: none 0, unbekannt 1, lokal 2, netzwerk 3. The default 0 and an assigned
        /// unbekannt are different values, so a test for one does not catch the other.
        /// </summary>
        internal enum rechner_typ
        {
            /// <summary>
            /// none = 0. This is the only capitalised description here; the other three are lower
            /// case like their names ("unbekannt", "lokal", "netzwerk").
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("unbekannt")]
            unbekannt,


            //-----------------------------------

            [Description("lokal")]
            lokal,


            //-----------------------------------

            [Description("netzwerk")]
            netzwerk,
        }

        /// <summary>
        /// Three values: none 0, alle_zellen 1, nur_zellen_mit_wert 2.
        /// </summary>
        internal enum sql_string_methode
        {
            /// <summary>
            /// none = 0. The description of nur_zellen_mit_wert contains a space, "Nur
            /// Zellen_mit_Wert", so it cannot be parsed as a member name.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Alle_Zellen")]
            alle_zellen,


            //-----------------------------------

            [Description("Nur Zellen_mit_Wert")]
            nur_zellen_mit_wert,
        }

        /// <summary>
        /// Eleven members numbered 0 to 10. As in button_modus, combined choices are values of
        /// their own, but they are numbered differently: ok_beenden is 7 here and 10 there, and
        /// ja_nein is 6 here and 13 there. ok (1) | beenden (5) = 5, which is beenden, so no
        /// combination arises from OR.
        /// </summary>
        internal enum std_buttons
        {
            /// <summary>
            /// none = 0. Combined descriptions join their parts with " / ".
            /// erstellen_laden_abbrechen (10) has no counterpart in button_modus.
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Ok")]
            ok,


            //-----------------------------------

            [Description("Ja")]
            ja,


            //-----------------------------------

            [Description("Nein")]
            nein,


            //-----------------------------------

            [Description("Abbrechen")]
            abbrechen,


            //-----------------------------------

            [Description("Beenden")]
            beenden,


            //-----------------------------------

            [Description("Ja / Nein")]
            ja_nein,


            //-----------------------------------

            [Description("Ok / Beenden")]
            ok_beenden,


            //-----------------------------------

            [Description("Ok / Abbrechen")]
            ok_abbrechen,


            //-----------------------------------

            [Description("Ja / Nein / Abbrechen")]
            ja_nein_abbrechen,


            //-----------------------------------

            [Description("Erstellen / Laden / Abbrechen")]
            erstellen_laden_abbrechen,
        }

        /// <summary>
        /// Two values: none 0 and datenbank_schliessen 1.
        /// </summary>
        internal enum sub_funktion
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Datenbank_schliessen")]
            datenbank_schliessen,
        }

        /// <summary>
        /// Thirteen members: none 0, then twelve .NET types from SystemBoolean 1 to SystemTimeSpan
        /// 12 in alphabetical order of the type names. Each name is the type's full name without
        /// the dot: typeof(int).FullName "System.Int32" with "." removed is "SystemInt32", which
        /// Enum.Parse accepts. A type not listed, such as System.Guid, or an array name like
        /// "System.Byte[]" makes Enum.Parse throw and TryParse return false.
        /// </summary>
        internal enum system_typ
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("System.Boolean")]
            SystemBoolean,


            //-----------------------------------

            [Description("System.Byte")]
            SystemByte,


            //-----------------------------------

            [Description("System.DateTime")]
            SystemDateTime,


            //-----------------------------------

            [Description("System.Decimal")]
            SystemDecimal,


            //-----------------------------------

            [Description("System_Double")]
            SystemDouble,


            //-----------------------------------

            [Description("System.Int16")]
            SystemInt16,


            //-----------------------------------

            [Description("System.Int32")]
            SystemInt32,


            //-----------------------------------

            [Description("System.Int64")]
            SystemInt64,


            //-----------------------------------

            [Description("System.Object")]
            SystemObject,


            //-----------------------------------

            [Description("System.Single")]
            SystemSingle,


            //-----------------------------------

            [Description("System.String")]
            SystemString,


            //-----------------------------------

            [Description("System.TimeSpan")]
            SystemTimeSpan,
        }

        /// <summary>
        /// 26 members numbered 0 to 25. Each singular with a plural sits directly before it, so the
        /// plural is the singular plus 1 (generator 10, generatoren 11; view 24, views 25).
        /// abhaengigkeiten (1) and spalte_hinzufuegen (17) fall outside that pattern, and spalte
        /// has no plural.
        /// </summary>
        internal enum tn_typ
        {
            /// <summary>
            /// none = 0. The table descriptions drop the inner underscore, "SystemTabelle" for
            /// system_tabelle, whereas the cms_typ member of the same name reads "System_Tabelle".
            /// </summary>
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Abhaengigkeiten")]
            abhaengigkeiten,


            //-----------------------------------

            [Description("Datenbank")]
            datenbank,


            //-----------------------------------

            [Description("Datenbanken")]
            datenbanken,


            //-----------------------------------

            [Description("Domain")]
            domain,


            //-----------------------------------

            [Description("Domains")]
            domains,


            //-----------------------------------

            [Description("Exception")]
            exception,


            //-----------------------------------

            [Description("Exceptions")]
            exceptions,


            //-----------------------------------

            [Description("Function")]
            function,


            //-----------------------------------

            [Description("Functions")]
            functions,


            //-----------------------------------

            [Description("Generator")]
            generator,


            //-----------------------------------

            [Description("Generatoren")]
            generatoren,


            //-----------------------------------

            [Description("Procedure")]
            procedure,


            //-----------------------------------

            [Description("Procedures")]
            procedures,


            //-----------------------------------

            [Description("Role")]
            role,


            //-----------------------------------

            [Description("Roles")]
            roles,


            //-----------------------------------

            [Description("Spalte")]
            spalte,


            //-----------------------------------

            [Description("Spalte_hinzufuegen")]
            spalte_hinzufuegen,


            //-----------------------------------

            [Description("SystemTabelle")]
            system_tabelle,


            //-----------------------------------

            [Description("SystemTabellen")]
            system_tabellen,


            //-----------------------------------

            [Description("Trigger")]
            trigger,


            //-----------------------------------

            [Description("Triggers")]
            triggers,


            //-----------------------------------

            [Description("UserTabelle")]
            user_tabelle,


            //-----------------------------------

            [Description("UserTabellen")]
            user_tabellen,


            //-----------------------------------

            [Description("View")]
            view,


            //-----------------------------------

            [Description("Views")]
            views,
        }

        /// <summary>
        /// Four values: none 0, keine 1, alle 2, individuell 3. none and keine are separate, so a
        /// comparison with keine does not match a field left at its default.
        /// </summary>
        internal enum try_stop_modus
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Keine")]
            keine,


            //-----------------------------------

            [Description("Alle")]
            alle,


            //-----------------------------------

            [Description("Individuell")]
            individuell,
        }

        /// <summary>
        /// Four values: none 0, Individuell 1, XRechnung 2, ZUGFeRD 3. These names are capitalised
        /// exactly as their descriptions, so ToString and the description agree for every member
        /// except none.
        /// </summary>
        internal enum xml_speichern_format
        {
            [Description("None")]
            none,


            //-----------------------------------

            [Description("Individuell")]
            Individuell,


            //-----------------------------------

            [Description("XRechnung")]
            XRechnung,


            //-----------------------------------

            [Description("ZUGFeRD")]
            ZUGFeRD,
        }

    }
}
