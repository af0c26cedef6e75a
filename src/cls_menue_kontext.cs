/*
 * Builds the WinForms context menus for the database tree, the data grids, the csv import and
 * export grids and the blob editor, and decides on each opening which entries can be used.
 * p_f_cms_generieren creates one ContextMenuStrip per menu type and stores the caller's object in
 * its Tag. It wires each entry's Click to a handler in cls_menue_events, attaches an Opening and a
 * Closing handler for that type, and then has cls_menues disable the entries. The Opening handlers
 * below resolve the sender menu and the form or table object reachable from it, and re-enable
 * entries by the label strings the entries were created with. All methods share the global flag
 * cls_statics.p_eigenschaften.p_stop: a failed check assigns the result of cls_stop.p_f_err to it,
 * and once it is true the remaining steps of that method are skipped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using System.Resources;

namespace ns_gartaria
{
    /// <summary>
    /// A static helper with no fields. All state lives in the generated menus (their Tag, Name and
    /// entry states), in the forms reached from them and in the shared flags in cls_statics.
    /// </summary>
    class cls_menue_kontext
    {
        /// <summary>
        /// Returns a new, fully wired menu for l_cms_typ with its entries disabled. It returns null
        /// when a check raises the stop flag: a null l_object_fuer_tag, an exception while the
        /// entries are built, or a flag already set on entry. A type that matches no branch still
        /// yields a menu, but one with no entries and no Opening or Closing handler. The menu keeps
        /// l_object_fuer_tag in Tag, and pr_v_km_dgv_column_header_opening reads it from there to
        /// find the owning form.
        /// </summary>
        internal static ContextMenuStrip p_f_cms_generieren(object l_object_fuer_tag, pc_enum.cms_typ l_cms_typ)
        {
            // Runs before any check reads p_stop. If the flag were still true after this call, the
            // first block would end at once, the gate would close and the method would return null
            // without building a menu.
            cls_startwerte.p_v_default();

            // Holds the menu while it is being built. The caller receives it only through
            // l_cms_return.
            ContextMenuStrip l_cms = null;

            ToolStripMenuItem l_tsmi = null;
            ToolStripMenuItem l_tsmi_unter = null;
            bool l_ok = false;

            // Set only in block 5, so every early exit returns null.
            ContextMenuStrip l_cms_return = null;

            // l_err numbers the try block for cls_try.p_f_err, and l_cnt numbers the stop points
            // for cls_stop.p_f_err. The reported text is "1" for the null-tag check and "2" for a
            // failed build, so the message shows which check stopped the method.
            int l_err = 0;
            int l_cnt = 0;

            // l_bracket_0 is the gate for every block below: 1 means run and 0 means skip.
            // l_bracket_1 is the loop counter that each block reuses and resets to 0 when it is
            // done.
            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_cms_return = null;

            #region bracket 1 - l_object_fuer_tag is null
            l_bracket_0 = 1;
            // A for loop used as a breakable block. With l_bracket_0 = 1 the body runs once,
            // because afterwards l_bracket_1 becomes 2 and no longer equals 1. A break leaves the
            // block early. If the gate is 0, the test 1 == 0 fails and the body is skipped
            // entirely.
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cnt = l_cnt + 1;

                if (l_object_fuer_tag == null)
                {
                    // A null tag is refused because every menu and several of its entries carry
                    // this object to their handlers. The stop is reported with the text "1".
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_cnt));
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_bracket_1 = 0;
            // Closing the gate here makes blocks 2 and 5 skip, so the method returns null without
            // creating a menu.
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;
            #endregion bracket 1 - l_object_fuer_tag is null

            #region bracket 2 - l_cms.try
            // The same one-shot block pattern. The menu is built only while the gate is still
            // open.
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = new ContextMenuStrip();

                // Tag keeps the caller's object on the menu itself. The column-header Opening
                // handler reads it to find the form that owns the grid.
                l_cms.Tag = l_object_fuer_tag;

                // Attached for every menu type. pr_v_dgv_daten_key_down_daten_mode closes the menu
                // on a key press unless the menu's Name marks it as the functions-only grid menu.
                l_cms.KeyDown += new KeyEventHandler(pr_v_dgv_daten_key_down_daten_mode);

                #region bracket 3_try - abfragen und Aktionen
                try
                {

                    // l_ok starts as false and becomes true only after the whole type switch has
                    // run without an exception, so a throw halfway through leaves it false.
                    l_err = l_err + 1;
                    l_ok = false;

                    #region bracket 4 - abfragen und Aktionen
                    // Exactly one branch runs, chosen by l_cms_typ. A value that matches none of
                    // them leaves the menu empty, with only the KeyDown handler attached.
                    if (l_cms_typ == pc_enum.cms_typ.blob_editor_pb_image)
                    {
                        #region Bild bearbeiten
                        l_tsmi = null;
                        // Entries are created through cls_menues.p_f_tsmi_erstellen from the tag
                        // and a label. The Opening handlers look entries up with these same label
                        // strings through the Items indexer, which matches by Name. A label
                        // changed here must therefore also be changed wherever it is looked up.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Einfügen aus der Zwischenablage", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_aus_zwischenablage_einfuegen_pb_image_format);
                        // Only the two blob-editor branches also assign the tag to each entry's
                        // Tag here. Every other branch passes it to p_f_tsmi_erstellen only.
                        l_tsmi.Tag = l_object_fuer_tag;
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Kopieren in die Zwischenablage", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_in_zwischenablage_kopieren);
                        l_tsmi.Tag = l_object_fuer_tag;
                        l_cms.Items.Add(l_tsmi);

                        // The image menu reuses the RTF box Opening and Closing handlers. On
                        // opening those enable both entries, and on closing they do nothing.
                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_blob_editor_rtf_box_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_blob_editor_rtf_box_closing);
                        #endregion Bild bearbeiten
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.blob_editor_rtf_box)
                    {
                        #region RTF Blob bearbeiten
                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Einfügen aus der Zwischenablage", "");
                        // The entries match the image menu. Only the paste Click handler differs
                        // between the two blob-editor menus; both use the same copy handler.
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_aus_zwischenablage_einfuegen_rtf_format);
                        l_tsmi.Tag = l_object_fuer_tag;
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Kopieren in die Zwischenablage", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_in_zwischenablage_kopieren);
                        l_tsmi.Tag = l_object_fuer_tag;
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_blob_editor_rtf_box_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_blob_editor_rtf_box_closing);
                        #endregion RTF Blob bearbeiten
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.csv_export)
                    {
                        #region csv Daten exportieren
                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Kopieren", "");
                        // The export grid offers a single copy entry.
                        // pr_v_km_dgv_csv_export_opening enables it only while at least one cell
                        // is selected.
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zell_inhalt_kopieren);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_dgv_csv_export_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_dgv_csv_export_closing);
                        #endregion csv Daten exportieren
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.csv_import)
                    {
                        #region csv Daten importieren
                        l_tsmi = null;
                        // On opening, this entry and Spalten einstellen are enabled only when no
                        // whole row is selected. Kopieren further down needs at least one selected
                        // cell.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Feldgrössen optimieren", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_csv_import_feldgroessen_optimieren);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalten einstellen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_csv_import_spalten_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Kopieren", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zell_inhalt_kopieren);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_dgv_csv_import_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_dgv_csv_import_closing);
                        #endregion csv Daten importieren
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.datenbank)
                    {
                        #region Datenbank
                        l_tsmi = null;
                        // Database node menu. On opening, these connection, maintenance and backup
                        // entries are set by cls_menues.p_f_datenbanken_menue_items_einstellen,
                        // and only when the database object has a connection object.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Verbindung Info", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_tn_verbindung_info_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Verbindung ändern ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_verbindung_aendern_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Verbindung/Registrierung entfernen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_registrierung_entfernen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Verbinden", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_verbinden_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anmelden als ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_anmelden_als_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Trennen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_trennen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank bereinigen", "");
                        // In the lite version only the visible Text gains " (Pro)". The entry
                        // keeps the key it was created with, so lookups by the original label
                        // still find it.
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Datenbank bereinigen" + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_bereinigen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank reparieren", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Datenbank reparieren" + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_reparieren_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank konvertieren ...", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Datenbank konvertieren ..." + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_konvertieren_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank ODS Version ermitteln", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Datenbank ODS Version ermitteln" + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_ods_version_ermitteln_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datenbank Backup erstellen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_db_backup_erstellen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_datenbank_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_datenbank_closing);
                        #endregion Datenbank
                    }
                    else if (true == (l_cms_typ == pc_enum.cms_typ.dgv_daten_alle | l_cms_typ == pc_enum.cms_typ.dgv_daten_funktionen | l_cms_typ == pc_enum.cms_typ.dgv_binary_zelle))
                    {
                        #region Daten anzeigen

                        if (l_cms_typ == pc_enum.cms_typ.dgv_daten_alle)
                        {
                            #region alle Funktionen im MenuStrip
                            // Name is set to the enum member name so pr_v_km_dgv_daten_opening and
                            // pr_v_dgv_daten_key_down_daten_mode can recognise this kind of menu.
                            // The binary-cell menu below gets no Name here.
                            l_cms.Name = Enum.GetName(typeof(pc_enum.cms_typ), pc_enum.cms_typ.dgv_daten_alle);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Einfügen", "");
                            // Only Text shows the key hint. The Opening handler still finds the
                            // entry under "Einfügen". The same applies to Kopieren and Löschen
                            // below.
                            l_tsmi.Text = "Einfügen (Strg+V)";
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_daten_einfuegen_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Einfügen mit Optionen ...", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_daten_einfuegen_mit_optionen_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Kopieren", "");
                            l_tsmi.Text = "Kopieren (Strg+C)";
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_daten_kopieren_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Kopieren mit Überschrift", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_daten_kopieren_mit_ueberschrift_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Löschen", "");
                            l_tsmi.Text = "Löschen (Entf)";
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_daten_loeschen_click);
                            l_cms.Items.Add(l_tsmi);

                            l_cms.Items.Add(new ToolStripSeparator());

                            l_tsmi = null;
                            // On opening, Ist Null and Ist nicht Null need a cell selection
                            // without whole rows. Ist gleich, Enthält and Ist ungleich
                            // additionally need exactly one selected cell with a non-empty value,
                            // and they are relabelled with that value.
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Ist Null", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_filtern_ist_null_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Ist nicht Null", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_filtern_ist_nicht_null_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Ist gleich", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_filtern_ist_gleich_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Enthält", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_filtern_nach_joker_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Ist ungleich", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_filtern_ist_ungleich_click);
                            l_cms.Items.Add(l_tsmi);

                            l_cms.Items.Add(new ToolStripSeparator());

                            l_tsmi = null;
                            // A parent entry with no Click handler. Its four count and sum entries
                            // live in its DropDownItems, and pr_v_km_dgv_daten_opening looks them
                            // up there rather than in the top-level Items.
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Funktionen", "");
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi_unter = null;
                            l_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anzahl:  Angezeigte", "");
                            l_tsmi_unter.Click += new EventHandler(cls_menue_events.p_v_anzahl_angezeigte_click);
                            l_tsmi.DropDownItems.Add(l_tsmi_unter);

                            l_tsmi_unter = null;
                            l_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anzahl:  Selektierte", "");
                            l_tsmi_unter.Click += new EventHandler(cls_menue_events.p_v_anzahl_selektierte_click);
                            l_tsmi.DropDownItems.Add(l_tsmi_unter);

                            l_tsmi_unter = null;
                            l_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Summe:  Angezeigte", "");
                            l_tsmi_unter.Click += new EventHandler(cls_menue_events.p_v_summe_angezeigte_click);
                            l_tsmi.DropDownItems.Add(l_tsmi_unter);

                            l_tsmi_unter = null;
                            l_tsmi_unter = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Summe:  Selektierte", "");
                            l_tsmi_unter.Click += new EventHandler(cls_menue_events.p_v_summe_selektierte_click);
                            l_tsmi.DropDownItems.Add(l_tsmi_unter);

                            #endregion alle Funktionen im MenuStrip
                        }
                        else if (l_cms_typ == pc_enum.cms_typ.dgv_daten_funktionen)
                        {
                            #region nur die Funktionen im MenuStrip
                            // The functions-only menu holds the same four entries at top level. On
                            // opening, both counts are enabled for any column type other than 0 or
                            // blob, but the sums only for types contained in
                            // p_fb_datentypen_zahlen_int.
                            l_cms.Name = Enum.GetName(typeof(pc_enum.cms_typ), pc_enum.cms_typ.dgv_daten_funktionen);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anzahl:  Angezeigte", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_anzahl_angezeigte_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Anzahl:  Selektierte", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_anzahl_selektierte_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Summe:  Angezeigte", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_summe_angezeigte_click);
                            l_cms.Items.Add(l_tsmi);

                            l_tsmi = null;
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Summe:  Selektierte", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_summe_selektierte_click);
                            l_cms.Items.Add(l_tsmi);
                            #endregion nur die Funktionen im MenuStrip
                        }
                        else if (l_cms_typ == pc_enum.cms_typ.dgv_binary_zelle)
                        {
                            #region binaere Daten
                            l_tsmi = null;
                            // The only entry for binary cells. It is enabled on opening only when
                            // the selected column's type is blob and exactly one cell is selected.
                            l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Blob Editor (Doppelklick) ...", "");
                            l_tsmi.Click += new EventHandler(cls_menue_events.p_v_blob_editor_click);
                            l_cms.Items.Add(l_tsmi);
                            #endregion binaere Daten
                        }

                        // All three grid data menus share this Opening and Closing pair. The
                        // Opening handler branches on the menu Name and the column type.
                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_dgv_daten_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_dgv_daten_closing);
                        #endregion Daten anzeigen

                    }
                    else if (l_cms_typ == pc_enum.cms_typ.dgv_row_header)
                    {
                        #region Row Header
                        l_tsmi = null;
                        // Row-header menu. The delete entry is enabled when rows are selected, and
                        // the six row-height entries and the auto-height entry when none are.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datensätze löschen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_datensaetze_loeschen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Zeilenhöhe ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zeilenhoehe_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        // This entry and the next four share p_v_dgv_zeilenhoehe_einstellen with
                        // Zeilenhöhe ...; only the clicked entry differs between them.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zeilenhoehe_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Zeilenkopf", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zeilenhoehe_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle Sichtbaren", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zeilenhoehe_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle ohne Zeilenkopf", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zeilenhoehe_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle Sichtbaren ohne Zeilenkopf", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zeilenhoehe_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Auto Zeilenhöhe aufheben", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_zeilenhoehe_auto_aufheben);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_dgv_row_header_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_dgv_row_header_closing);
                        #endregion Row Header
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.dgv_column_header)
                    {
                        #region Column Header

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalten Sichtbarkeit ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spalten_sichtbarkeit_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalten verschieben", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spalten_verschieben_click);
                        l_cms.Items.Add(l_tsmi);

                        // Spalten verschieben gets its back colour from the current column-move
                        // state once, here at build time. The column-header Opening handler
                        // enables or disables this entry but does not recolour it.
                        if (l_object_fuer_tag != null)
                        {
                            if (l_tsmi != null)
                            {
                                pr_v_menueitem_farbe_einstellen(l_object_fuer_tag, l_tsmi);
                            }
                        }

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalten Verschiebung zurücksetzen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spalten_verschiebung_zuruecksetzen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spaltenbreite ...", "");
                        // As with the row heights, this entry and the five below share one Click
                        // handler, p_v_dgv_spaltenbreite_einstellen. The auto-width entry has its
                        // own handler.
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spaltenbreite_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spaltenbreite_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spaltenkopf", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spaltenbreite_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle Sichtbaren", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spaltenbreite_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle ohne Spaltenkopf", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spaltenbreite_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Alle Sichtbaren ohne Spaltenkopf", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spaltenbreite_einstellen);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Auto Spaltenbreite aufheben", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spaltenbreite_auto_aufheben);
                        l_cms.Items.Add(l_tsmi);


                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_dgv_column_header_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_dgv_column_header_closing);
                        #endregion Column Header
                    }

                    else if (l_cms_typ == pc_enum.cms_typ.dgv_ursprung)
                    {
                        #region Ursprung

                        l_tsmi = null;
                        // The grid origin menu holds a single entry for creating records. Its
                        // Opening handler enables every entry on each opening.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datensätze anlegen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_datensaetze_anlegen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_dgv_ursprung_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_dgv_ursprung_closing);
                        #endregion Ursprung
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.dgv_spalten_spalten_nummerierung)
                    {
                        #region Spaltennummerierung
                        l_tsmi = null;
                        // Column-numbering menu. Its Closing handler clears the grid selection and
                        // removes the start-cell highlight whenever the menu closes, whether an
                        // entry was clicked or not.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Vertauschen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spalten_nummerierung_vertauschen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Einfügen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spalten_nummerierung_einfuegen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Abbrechen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_dgv_spalten_nummerierung_abbrechen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_dgv_spaltennummerierung_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_dgv_spaltennummerierung_closing);
                        #endregion Spaltennummerierung

                    }
                    else if (l_cms_typ == pc_enum.cms_typ.generator)
                    {
                        #region Generator
                        l_tsmi = null;
                        // Generator entries get the lite suffix, but their Opening handler enables
                        // all entries without checking the lite flag.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Generator Info", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Generator Info" + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_generator_info_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Generator setzen ...", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Generator setzen ..." + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_generator_setzen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Generator löschen", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Generator löschen" + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_generator_loeschen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_generator_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_generator_closing);
                        #endregion Generator
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.dgv_lbl_meldung)
                    {
                        #region Meldungen

                        l_tsmi = null;
                        // A single entry. pr_v_km_lbl_meldungen_opening enables it on every
                        // opening.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Meldungen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_meldungen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_lbl_meldungen_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_lbl_meldungen_closing);
                        #endregion Meldungen
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.spalte)
                    {
                        #region Spalte

                        l_tsmi = null;
                        // Column node menu. When the database form has multiselection active, the
                        // Opening handler disables the three single-column entries and colours
                        // Multiselektion.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalte ändern ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_spalte_aendern_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalte umbenennen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_spalte_umbenennen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spaltennummer ändern ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_spalte_reihenfolge_aendern_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalte löschen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_spalte_loeschen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Multiselektion", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_multiselektion_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_spalte_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_spalte_closing);
                        #endregion Spalte
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.system_tabelle)
                    {
                        #region system Tabellen

                        l_tsmi = null;
                        // System tables get only the two viewing entries. Whether they are enabled
                        // is left to cls_menues.p_f_menue_items_enable_true_setzen on opening.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Daten anzeigen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_daten_anzeigen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalten anzeigen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_spalten_anzeigen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_system_tabelle_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_system_tabelle_closing);
                        #endregion system Tabellen

                    }
                    else if (l_cms_typ == pc_enum.cms_typ.trigger)
                    {
                        #region Trigger
                        l_tsmi = null;
                        // A single delete entry. Its Opening handler enables it regardless of the
                        // lite flag; only the label shows " (Pro)".
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Trigger löschen", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Trigger löschen" + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_trigger_loeschen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_trigger_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_trigger_closing);
                        #endregion Trigger
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.user_tabellen)
                    {
                        #region User Tabellen

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Tabelle neu ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_anlegen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Tabelle aus csv Datei ...", "");
                        // In the lite version this entry is also disabled on every opening, not
                        // only relabelled.
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Tabelle aus csv Datei ..." + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_aus_csv_datei_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_user_tabellen_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_user_tabellen_closing);
                        #endregion User Tabellen

                    }
                    else if (l_cms_typ == pc_enum.cms_typ.user_tabelle)
                    {
                        #region User Tabelle

                        l_tsmi = null;
                        // Per-table menu. On opening, six entries are enabled directly. Daten
                        // anzeigen, Spalten anzeigen and Datensätze anlegen are not set there, so
                        // their state depends on cls_menues.p_f_menue_items_enable_true_setzen.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Tabellen Name kopieren (in die Zwischenablage)", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_name_kopieren_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Aktualisieren", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_aktualisieren_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Daten anzeigen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_daten_anzeigen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalten anzeigen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_spalten_anzeigen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Datensätze anlegen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_datensaetze_anlegen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Tabelle umbenennen (mit Firebird nicht möglich)", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_umbenennen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Tabelle löschen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_loeschen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Primary Key ändern ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_primary_key_aendern_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Tabelle Export in csv Datei ...", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Tabelle Export in csv Datei ..." + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_export_nach_csv_datei_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_user_tabelle_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_user_tabelle_closing);
                        #endregion User Tabelle
                    }
                    else if (l_cms_typ == pc_enum.cms_typ.views)
                    {
                        #region Views

                        l_tsmi = null;
                        // The only entry of the views node. Its Opening handler enables it, then
                        // disables it again in the lite version.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Abfrage neu ...", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Abfrage neu ..." + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_view_anlegen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_views_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_views_closing);
                        #endregion Views

                    }
                    else if (l_cms_typ == pc_enum.cms_typ.view)
                    {
                        #region View

                        l_tsmi = null;
                        // The view menu reuses the table Click handlers for refresh, data, columns
                        // and csv export. Only the query entries have view-specific handlers.
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Aktualisieren", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_aktualisieren_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Daten anzeigen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_daten_anzeigen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Spalten anzeigen ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_spalten_anzeigen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Abfrage (SQL string) anzeigen/ändern ...", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_view_aendern_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Abfrage löschen", "");
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_view_loeschen_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Items.Add(new ToolStripSeparator());

                        l_tsmi = null;
                        l_tsmi = cls_menues.p_f_tsmi_erstellen(l_object_fuer_tag, "Tabelle Export in csv Datei ...", "");
                        if (cls_statics.p_eigenschaften.p_lite_version == true)
                        {
                            l_tsmi.Text = "Tabelle Export in csv Datei ..." + " (Pro)";
                        }
                        l_tsmi.Click += new EventHandler(cls_menue_events.p_v_fb_tabelle_export_nach_csv_datei_click);
                        l_cms.Items.Add(l_tsmi);

                        l_cms.Opening += new System.ComponentModel.CancelEventHandler(pr_v_km_tn_fb_view_opening);
                        l_cms.Closing += new ToolStripDropDownClosingEventHandler(pr_v_km_tn_fb_view_closing);
                        #endregion View
                    }
                    #endregion bracket 4 - abfragen und Aktionen

                    // Reached only when every statement above completed. An exception jumps past
                    // it to the catch.
                    l_ok = true;
                }
                catch (Exception ex)
                {
                    // The exception is reported with l_err, which is 1 here. l_ok stays false, so
                    // the check below also raises the stop flag.
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_err));
                }
                #endregion bracket 3_try - abfragen und Aktionen

                // l_cnt becomes 2 here, so a failed build is reported with "2" and a null tag with
                // "1".
                l_cnt = l_cnt + 1;

                #region IF VB.NET: abfragen und Aktionen ist fehlschlagen
                if (l_ok == false)
                {
                    // If this raises the flag, the gate closes after the block, block 5 skips and
                    // a half-built menu is not returned.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_cnt));
                }
                #endregion IF VB.NET: abfragen und Aktionen ist fehlschlagen

                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_bracket_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;
            #endregion bracket 2 - l_cms.try

            #region bracket 5
            // Block 5 hands the menu over only when no earlier step stopped the method.
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                #region Rückgabe l_cms_return wenn l_cms nicht leer ist
                // Guards the case where the gate is open but no menu was created.
                if (l_cms == null) break;

                // Each new menu starts disabled. The Opening handlers then enable only the entries
                // that fit the current selection or object.
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, false);

                l_cms_return = l_cms;
                #endregion Rückgabe l_cms_return wenn l_cms nicht leer ist
            }
            l_bracket_1 = 0;
            #endregion bracket 5

            #region Rücksetzen Variablen
            // Clearing the locals does not affect the caller, who gets the same menu through
            // l_cms_return.
            l_cms = null;

            l_tsmi = null;
            l_tsmi_unter = null;
            #endregion Rücksetzen Variablen

            return l_cms_return;
        }

        #region Kontext Menue Events
        /// <summary>
        /// Opening handler for system tables. It checks that the sender resolves to a menu and to a
        /// table object, then leaves enabling to cls_menues.p_f_menue_items_enable_true_setzen. A
        /// false result raises the stop flag.
        /// </summary>
        private static void pr_v_km_tn_fb_system_tabelle_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            ContextMenuStrip l_cms = null;
            bool l_ok = false;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                // The menu is resolved from sender through cls_konvertierung. Every Opening
                // handler below starts the same way, and a null result raises the stop flag.
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                // l_err numbers the checks in order: 1 for the menu, 2 for the table object and 3
                // for the enabling call. The number is passed as the reported text.
                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                l_err = l_err + 1;

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_ok = false;
                l_ok = cls_menues.p_f_menue_items_enable_true_setzen(l_fb_tabelle_basis, l_cms);

                l_err = l_err + 1;

                if (l_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_bracket_1 = 0;

            l_fb_tabelle_basis = null;
            l_cms = null;
        }

        /// <summary>
        /// Has no body: closing this menu changes no state.
        /// </summary>
        private static void pr_v_km_tn_fb_system_tabelle_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Opening handler for a single view. It enables the refresh, query and export entries,
        /// applies the lite restriction and then calls the cls_menues enabling routine for the
        /// view's table object.
        /// </summary>
        private static void pr_v_km_tn_fb_view_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            ContextMenuStrip l_cms = null;
            bool l_ok = false;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                l_err = l_err + 1;

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                // Set before the cls_menues call below, so any state that call assigns to these
                // same entries takes precedence.
                l_cms.Items["Aktualisieren"].Enabled = true;
                l_cms.Items["Abfrage (SQL string) anzeigen/ändern ..."].Enabled = true;
                l_cms.Items["Abfrage löschen"].Enabled = true;
                l_cms.Items["Tabelle Export in csv Datei ..."].Enabled = true;
                if (cls_statics.p_eigenschaften.p_lite_version == true)
                {
                    // In the lite version the export entry is switched back off right after being
                    // enabled.
                    l_cms.Items["Tabelle Export in csv Datei ..."].Enabled = false;
                }

                l_ok = false;
                // A false result raises the stop flag with counter 3.
                l_ok = cls_menues.p_f_menue_items_enable_true_setzen(l_fb_tabelle_basis, l_cms);

                l_err = l_err + 1;

                if (l_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_bracket_1 = 0;

            l_fb_tabelle_basis = null;
            l_cms = null;
        }

        private static void pr_v_km_tn_fb_view_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Needs only the menu. All entries are enabled, then the csv import entry is disabled
        /// again in the lite version.
        /// </summary>
        private static void pr_v_km_tn_fb_user_tabellen_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);

                if (cls_statics.p_eigenschaften.p_lite_version == true)
                {
                    l_cms.Items["Tabelle aus csv Datei ..."].Enabled = false;
                }
            }
            l_bracket_1 = 0;

            l_cms = null;
        }

        private static void pr_v_km_tn_fb_user_tabellen_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Opening handler for a single user table. Like the view handler, it enables a fixed set
        /// of entries, disables export in the lite version and then delegates to cls_menues with
        /// the table object.
        /// </summary>
        private static void pr_v_km_tn_fb_user_tabelle_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            ContextMenuStrip l_cms = null;
            bool l_ok = false;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                l_err = l_err + 1;

                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                // Looked up by the creation label, which the indexer matches by Name. The Text of
                // the export entry may carry " (Pro)" without affecting this lookup.
                l_cms.Items["Tabellen Name kopieren (in die Zwischenablage)"].Enabled = true;
                l_cms.Items["Aktualisieren"].Enabled = true;
                l_cms.Items["Tabelle umbenennen (mit Firebird nicht möglich)"].Enabled = true;
                l_cms.Items["Tabelle löschen"].Enabled = true;
                l_cms.Items["Primary Key ändern ..."].Enabled = true;
                l_cms.Items["Tabelle Export in csv Datei ..."].Enabled = true;
                if (cls_statics.p_eigenschaften.p_lite_version == true)
                {
                    l_cms.Items["Tabelle Export in csv Datei ..."].Enabled = false;
                }

                l_ok = false;
                // Runs last, so whatever it sets on these entries overrides the lines above. False
                // raises the stop flag with counter 3.
                l_ok = cls_menues.p_f_menue_items_enable_true_setzen(l_fb_tabelle_basis, l_cms);

                l_err = l_err + 1;

                if (l_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_bracket_1 = 0;

            l_fb_tabelle_basis = null;
            l_cms = null;
        }

        private static void pr_v_km_tn_fb_user_tabelle_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Enables all entries of the views node, then disables the new-query entry again in the
        /// lite version.
        /// </summary>
        private static void pr_v_km_tn_fb_views_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);

                if (cls_statics.p_eigenschaften.p_lite_version == true)
                {
                    l_cms.Items["Abfrage neu ..."].Enabled = false;
                }
            }
            l_bracket_1 = 0;

            l_cms = null;
        }

        private static void pr_v_km_tn_fb_views_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Enables every entry of the trigger menu. The lite flag is not consulted here.
        /// </summary>
        private static void pr_v_km_tn_fb_trigger_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);
            }
            l_bracket_1 = 0;

            l_cms = null;
        }

        private static void pr_v_km_tn_fb_trigger_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Enables every generator entry, including those labelled " (Pro)" in the lite version.
        /// </summary>
        private static void pr_v_km_tn_fb_generator_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);
            }
            l_bracket_1 = 0;

            l_cms = null;

        }

        private static void pr_v_km_tn_fb_generator_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Enables the single messages entry on each opening once the sender resolves to a menu.
        /// </summary>
        private static void pr_v_km_lbl_meldungen_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);
            }
            l_bracket_1 = 0;

            l_cms = null;
        }

        private static void pr_v_km_lbl_meldungen_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Shared by the RTF and image blob-editor menus. After resolving the menu, it enables both
        /// entries unconditionally.
        /// </summary>
        private static void pr_v_km_blob_editor_rtf_box_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);
            }
            l_bracket_1 = 0;

            l_cms = null;
        }

        private static void pr_v_km_blob_editor_rtf_box_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Opening handler for the csv export grid. It resolves the menu and the import form from
        /// sender, then enables the copy entry only when the form's grid has selected cells.
        /// </summary>
        private static void pr_v_km_dgv_csv_export_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_import l_frm_import = null;
            ContextMenuStrip l_cms = null;

            int l_selected;
            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_frm_import = null;
                l_frm_import = cls_konvertierung.p_f_cms_tsmi_frm_import(sender);

                l_err = l_err + 1;

                if (l_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                // l_selected stays 0 when the form has no data grid, which keeps all entries
                // disabled. For example, three selected cells give 3, so the disable-all call is
                // followed by enable-all.
                l_selected = 0;
                if (l_frm_import.p_dgv_daten != null)
                {
                    l_selected = l_frm_import.p_dgv_daten.SelectedCells.Count;
                }
                // Disabling first clears any state left from a previous opening of the same menu
                // before the selection decides again.
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, false);
                if (l_selected != 0)
                {
                    cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);
                }
            }
            l_bracket_1 = 0;

            l_frm_import = null;
            l_cms = null;
        }

        private static void pr_v_km_dgv_csv_export_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Opening handler for the csv import grid. It enables the layout entries only while no
        /// whole row is selected, and the copy entry only while cells are selected.
        /// </summary>
        private static void pr_v_km_dgv_csv_import_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_import l_frm_import = null;
            ContextMenuStrip l_cms = null;

            int l_selected_rows;
            int l_selected_cells;
            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_frm_import = null;
                l_frm_import = cls_konvertierung.p_f_cms_tsmi_frm_import(sender);

                l_err = l_err + 1;

                if (l_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_selected_rows = 0;
                l_selected_cells = 0;
                if (l_frm_import.p_dgv_daten != null)
                {
                    l_selected_rows = l_frm_import.p_dgv_daten.SelectedRows.Count;
                    l_selected_cells = l_frm_import.p_dgv_daten.SelectedCells.Count;
                }
                // Starts from all entries disabled. For example, two selected cells and no
                // selected row enable all three entries, while one selected row with its cells
                // enables only Kopieren.
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, false);
                if (l_selected_rows == 0)
                {
                    l_cms.Items["Feldgrössen optimieren"].Enabled = true;
                    l_cms.Items["Spalten einstellen ..."].Enabled = true;
                }
                if (l_selected_cells != 0)
                {
                    l_cms.Items["Kopieren"].Enabled = true;
                }
            }
            l_bracket_1 = 0;

            l_frm_import = null;
            l_cms = null;
        }

        private static void pr_v_km_dgv_csv_import_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Opening handler for column headers. It starts with every entry enabled, then finds the
        /// owning form through the menu Tag and switches off the column moving and visibility
        /// entries that do not fit that form or its grid mode.
        /// </summary>
        private static void pr_v_km_dgv_column_header_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_dgv l_frm_dgv = null;
            Form l_form = null;
            ContextMenuStrip l_cms = null;

            int l_err = 0;
            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                // Everything starts enabled. The checks below only switch entries off, except the
                // reset entry, which is set both ways in data mode.
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);

                l_form = null;
                // The Tag may hold a DataGridView, a uc_dgv control or the frm_dgv itself. Any
                // other object leaves l_form null and all entries enabled.
                if (l_cms.Tag != null)
                {
                    if (l_cms.Tag is DataGridView)
                    {
                        l_form = (l_cms.Tag as DataGridView).FindForm();
                    }
                    else if (l_cms.Tag is ns_bits_controls.uc_dgv)
                    {
                        l_form = (l_cms.Tag as ns_bits_controls.uc_dgv).FindForm();
                    }
                    else if (l_cms.Tag is frm_dgv)
                    {
                        l_form = (l_cms.Tag as Form);
                    }
                }

                if (l_form != null)
                {
                    // Quick-view forms are tested first, so this branch takes precedence over the
                    // frm_dgv branch for any form that is both.
                    if (l_form is frm_schnellansicht)
                    {
                        l_cms.Items["Spalten verschieben"].Enabled = false;
                        l_cms.Items["Spalten Sichtbarkeit ..."].Enabled = false;
                        l_cms.Items["Spalten Verschiebung zurücksetzen"].Enabled = false;
                    }
                    else if (l_form is frm_dgv)
                    {
                        l_frm_dgv = null;
                        l_frm_dgv = l_form as frm_dgv;

                        if (l_frm_dgv != null)
                        {
                            if (l_frm_dgv.p_dgv_modus == pc_enum.dgv_modus.daten)
                            {
                                if (l_frm_dgv.p_fb_tabelle_basis != null)
                                {
                                    // If the table object already references a column-visibility
                                    // form, the visibility entry is disabled.
                                    if (l_frm_dgv.p_fb_tabelle_basis.p_frm_dgv_spalten_sichtbarkeit != null)
                                    {
                                        l_cms.Items["Spalten Sichtbarkeit ..."].Enabled = false;
                                    }
                                }

                                // The reset entry is usable only after the grid reports a changed
                                // column order.
                                if (l_frm_dgv.p_dgv_daten.p_spalten_reihenfolge_geaendert == false)
                                {
                                    l_cms.Items["Spalten Verschiebung zurücksetzen"].Enabled = false;
                                }
                                else
                                {
                                    l_cms.Items["Spalten Verschiebung zurücksetzen"].Enabled = true;
                                }
                            }
                            else if (l_frm_dgv.p_dgv_modus == pc_enum.dgv_modus.spalten || l_frm_dgv.p_dgv_modus == pc_enum.dgv_modus.primary_key)
                            {
                                // In column mode and primary-key mode, no column moving or
                                // visibility entries are offered.
                                l_cms.Items["Spalten verschieben"].Enabled = false;
                                l_cms.Items["Spalten Sichtbarkeit ..."].Enabled = false;
                                l_cms.Items["Spalten Verschiebung zurücksetzen"].Enabled = false;
                            }
                        }
                    }
                }
            }
            l_bracket_1 = 0;

            l_frm_dgv = null;
            l_form = null;
            l_cms = null;
        }

        /// <summary>
        /// Closing handler shared with the row-header and data menus. It lets
        /// cls_menue_code.p_f_frm_dgv_km_geschlossen_setzen update the grid form for the closed
        /// menu, and a false result raises the stop flag with counter 1.
        /// </summary>
        private static void pr_v_km_dgv_column_header_closing(object sender, System.Windows.Forms.ToolStripDropDownClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            bool l_ok = false;
            int l_err = 0;

            #region abfragen und Aktionen
            l_ok = false;
            l_ok = cls_menue_code.p_f_frm_dgv_km_geschlossen_setzen(sender);

            l_err = l_err + 1;

            if (l_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
            }

            // The branch is empty: the flag stays set for whatever reads it next, and this handler
            // has no further steps to skip.
            if (cls_statics.p_eigenschaften.p_stop)
            {

            }
            #endregion abfragen und Aktionen
        }
        /// <summary>
        /// Opening handler for the three grid data menus, built from seven gated blocks. Block 1
        /// resolves the menu, the form and the selection counts. Block 2 requires cells without
        /// whole rows, and block 3 reads the column type and handles blob columns. Block 4 handles
        /// the functions-only menu, and blocks 5 to 7 enable and relabel the full menu.
        /// </summary>
        private static void pr_v_km_dgv_daten_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_dgv l_frm_dgv = null;
            ContextMenuStrip l_cms = null;

            ToolStripMenuItem l_tsmi = null;

            string l_value_string = null;
            int l_selected_cells = 0;
            int l_selected_rows = 0;
            int l_typ = 0;

            int l_err = 0;
            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            // Each block has its own counter byte, but all share the gate l_bracket_0. A block
            // that sets the gate to 0 causes every block after it to skip.
            byte l_bracket_2 = 0;
            byte l_bracket_3 = 0;
            byte l_bracket_4 = 0;
            byte l_bracket_5 = 0;
            byte l_bracket_6 = 0;
            byte l_bracket_7 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                l_err = l_err + 1;

                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_selected_cells = 0;
                // Both counts come from the form's data grid and decide every block below.
                l_selected_cells = l_frm_dgv.p_dgv_daten.SelectedCells.Count;
                l_selected_rows = 0;
                l_selected_rows = l_frm_dgv.p_dgv_daten.SelectedRows.Count;
            }
            l_bracket_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;

            // Ends the handler when any whole row is selected or no cell is. For example, 0 rows
            // and 3 cells pass, while 1 selected row fails, and then no entry is enabled here.
            for (l_bracket_2 = 1; l_bracket_2 == l_bracket_0; l_bracket_2++)
            {
                if (l_selected_rows > 0)
                {
                    l_bracket_0 = 0;
                    break;
                }

                if (l_selected_cells < 1)
                {
                    l_bracket_0 = 0;
                    break;
                }
            }
            l_bracket_2 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;

            for (l_bracket_3 = 1; l_bracket_3 == l_bracket_0; l_bracket_3++)
            {
                l_typ = 0;
                // The column of the first selected cell decides the type for the whole selection.
                // A result of 0 means no type was found and ends the handler.
                l_typ = cls_code_fb.p_f_spalten_daten_typ_provider(l_frm_dgv.p_fb_tabelle_basis, l_frm_dgv.p_dgv_daten.SelectedCells[0].OwningColumn.Name);
                if (cls_statics.p_eigenschaften.p_stop) break;

                if (l_typ == 0)
                {
                    l_bracket_0 = 0;
                    break;
                }

                // Blob columns end the handler here. With exactly one cell the blob editor entry
                // is enabled; with more cells nothing is.
                if (l_typ == (int)pc_enum.fb_datentyp_provider.blob)
                {
                    if (l_selected_cells == 1)
                    {
                        l_cms.Items["Blob Editor (Doppelklick) ..."].Enabled = true;
                    }
                    l_bracket_0 = 0;
                    break;
                }
            }
            l_bracket_3 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;

            for (l_bracket_4 = 1; l_bracket_4 == l_bracket_0; l_bracket_4++)
            {
                #region wenn nur die Funktionen im MenuStrip angezeigt werden sollen
                // Only the functions-only menu is handled in this block. Any other menu leaves the
                // gate open and continues with block 5.
                if (l_cms.Name != Enum.GetName(typeof(pc_enum.cms_typ), pc_enum.cms_typ.dgv_daten_funktionen)) break;

                // == is left-associative, so this reads (true == Contains(l_typ)) == false,
                // meaning the type is not in p_fb_datentypen_zahlen_int. Such columns get only the
                // two counts, and the sums stay off.
                if (true == cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int.Contains(l_typ) == false)
                {
                    l_cms.Items["Anzahl:  Angezeigte"].Enabled = true;
                    l_cms.Items["Anzahl:  Selektierte"].Enabled = true;

                    l_bracket_0 = 0;
                    break;
                }

                // Types in the list get all four entries. The gate is then closed, so the blocks
                // for the full menu are skipped.
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);

                l_bracket_0 = 0;
                #endregion wenn nur die Funktionen im MenuStrip angezeigt werden sollen
            }
            l_bracket_4 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;

            for (l_bracket_5 = 1; l_bracket_5 == l_bracket_0; l_bracket_5++)
            {
                // Reached for any menu not named dgv_daten_funktionen that passed the checks
                // above. These seven entries need no particular column type.
                l_cms.Items["Einfügen"].Enabled = true;
                l_cms.Items["Einfügen mit Optionen ..."].Enabled = true;
                l_cms.Items["Kopieren"].Enabled = true;
                l_cms.Items["Kopieren mit Überschrift"].Enabled = true;
                l_cms.Items["Löschen"].Enabled = true;
                l_cms.Items["Ist Null"].Enabled = true;
                l_cms.Items["Ist nicht Null"].Enabled = true;
            }
            l_bracket_5 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;

            for (l_bracket_6 = 1; l_bracket_6 == l_bracket_0; l_bracket_6++)
            {
                #region wenn nur eine Zelle selektiert sind
                // Only for a single selected cell: the value filters take the cell value into
                // their labels.
                if (l_selected_cells != 1) break;

                l_value_string = null;
                // Convert.ToString returns an empty string for a null value. If the cleaned text
                // is null or empty, the block ends and the value filters stay off.
                l_value_string = Convert.ToString(l_frm_dgv.p_dgv_daten.SelectedCells[0].Value);
                l_value_string = cls_texte.p_f_text_bereinigen(l_value_string);

                if (string.IsNullOrEmpty(l_value_string)) break;

                // Labels are capped. A 30-character value keeps its first 20 characters plus "
                // ...", 24 characters in total. Values of 20 characters or fewer are shown
                // unchanged.
                if (l_value_string.Length > 20)
                {
                    l_value_string = l_value_string.Substring(0, 20) + " ...";
                }

                // Type groups are tried in this order. The first matching group sets the filters
                // and ends the block.
                if (true == cls_statics.p_eigenschaften.p_fb_datentypen_char_int.Contains(l_typ))
                {
                    #region Character
                    l_cms.Items["Ist gleich"].Enabled = true;
                    l_cms.Items["Ist ungleich"].Enabled = true;
                    l_cms.Items["Enthält"].Enabled = true;
                    l_cms.Items["Ist gleich"].Text = "Ist gleich" + ": " + l_value_string;
                    l_cms.Items["Ist ungleich"].Text = "Ist ungleich" + ": " + l_value_string;
                    l_cms.Items["Enthält"].Text = "Enthält" + ": " + l_value_string;
                    #endregion Character
                    break;
                }
                else if (l_typ == (int)pc_enum.fb_datentyp_provider.unknownn)
                {
                    #region unknownn
                    // Columns of unknown type allow only the contains filter.
                    l_cms.Items["Enthält"].Enabled = true;
                    l_cms.Items["Enthält"].Text = "Enthält" + ": " + l_value_string;
                    #endregion unknownn
                    break;
                }
                else if (true == cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int.Contains(l_typ))
                {
                    #region Zahlen
                    // Number columns allow equal and unequal but not contains. The contains label
                    // is still updated.
                    l_cms.Items["Ist gleich"].Enabled = true;
                    l_cms.Items["Ist ungleich"].Enabled = true;
                    l_cms.Items["Enthält"].Enabled = false;
                    l_cms.Items["Ist gleich"].Text = "Ist gleich" + ": " + l_value_string;
                    l_cms.Items["Ist ungleich"].Text = "Ist ungleich" + ": " + l_value_string;
                    l_cms.Items["Enthält"].Text = "Enthält" + ": " + l_value_string;
                    #endregion Zahlen
                    break;
                }
                else if (l_typ == (int)pc_enum.fb_datentyp_provider.date || l_typ == (int)pc_enum.fb_datentyp_provider.times_stamp)
                {
                    #region Datum und Zeit
                    l_cms.Items["Ist gleich"].Enabled = true;
                    l_cms.Items["Ist ungleich"].Enabled = true;
                    l_cms.Items["Enthält"].Enabled = false;

                    if (l_typ == (int)pc_enum.fb_datentyp_provider.date)
                    {
                        // Date columns show only the first 10 characters of the shown value in the
                        // labels, while timestamps keep the whole capped value.
                        l_cms.Items["Ist gleich"].Text = "Ist gleich" + ": " + l_value_string.Substring(0, 10);
                        l_cms.Items["Ist ungleich"].Text = "Ist ungleich" + ": " + l_value_string.Substring(0, 10);
                        l_cms.Items["Enthält"].Text = "Enthält" + ": " + l_value_string.Substring(0, 10);
                    }
                    else if (l_typ == (int)pc_enum.fb_datentyp_provider.times_stamp)
                    {
                        l_cms.Items["Ist gleich"].Text = "Ist gleich" + ": " + l_value_string;
                        l_cms.Items["Ist ungleich"].Text = "Ist ungleich" + ": " + l_value_string;
                        l_cms.Items["Enthält"].Text = "Enthält" + ": " + l_value_string;
                    }
                    #endregion Datum und Zeit
                    break;
                }
                else if (l_typ == (int)pc_enum.fb_datentyp_provider.time)
                {
                    #region Zeit
                    // Time columns get none of the three value filters.
                    l_cms.Items["Ist gleich"].Enabled = false;
                    l_cms.Items["Ist ungleich"].Enabled = false;
                    l_cms.Items["Enthält"].Enabled = false;
                    #endregion Zeit
                    break;
                }
                else if (true == cls_statics.p_eigenschaften.p_fb_datentypen_bool_int.Contains(l_typ))
                {
                    #region wahr bzw falsch
                    // Booleans relabel the equal and unequal entries as fixed True and False
                    // filters instead of showing the cell value.
                    l_cms.Items["Ist Null"].Enabled = true;
                    l_cms.Items["Ist nicht Null"].Enabled = true;
                    l_cms.Items["Ist gleich"].Enabled = true;
                    l_cms.Items["Ist ungleich"].Enabled = true;
                    l_cms.Items["Ist gleich"].Text = "Ist 'True' (Wahr)";
                    l_cms.Items["Ist ungleich"].Text = "Ist 'False' (Falsch)";
                    #endregion wahr bzw falsch
                    break;
                }
                #endregion wenn nur eine Zelle selektiert sind
            }
            l_bracket_6 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;

            for (l_bracket_7 = 1; l_bracket_7 == l_bracket_0; l_bracket_7++)
            {
                #region Funktionen
                // Block 7 runs only for the full menu that has a Funktionen entry. It sets the
                // sums in the submenu and then enables the parent entry.
                if (l_cms.Name != Enum.GetName(typeof(pc_enum.cms_typ), pc_enum.cms_typ.dgv_daten_alle)) break;

                if (false == l_cms.Items.ContainsKey("Funktionen")) break;

                if (l_cms.Name == Enum.GetName(typeof(pc_enum.cms_typ), pc_enum.cms_typ.dgv_daten_alle))
                {
                    if (l_cms.Items["Funktionen"] is ToolStripMenuItem)
                    {
                        l_tsmi = null;
                        l_tsmi = (l_cms.Items["Funktionen"] as ToolStripMenuItem);

                        // Sums are switched off for types outside p_fb_datentypen_zahlen_int. The
                        // count entries are not touched here.
                        if (true == cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int.Contains(l_typ) == false)
                        {
                            l_tsmi.DropDownItems["Summe:  Angezeigte"].Enabled = false;
                            l_tsmi.DropDownItems["Summe:  Selektierte"].Enabled = false;

                            #region bei Datentypen Text und Boolean

                            // Repeats the boolean filter setup from block 6, but here it does not
                            // depend on the cell count. Boolean columns with several selected
                            // cells therefore also get the True and False filters.
                            if (true == cls_statics.p_eigenschaften.p_fb_datentypen_bool_int.Contains(l_typ))
                            {
                                #region bei Datentyp Boolean
                                l_cms.Items["Ist Null"].Enabled = true;
                                l_cms.Items["Ist nicht Null"].Enabled = true;
                                l_cms.Items["Ist gleich"].Enabled = true;
                                l_cms.Items["Ist ungleich"].Enabled = true;
                                l_cms.Items["Ist gleich"].Text = "Ist 'True' (Wahr)";
                                l_cms.Items["Ist ungleich"].Text = "Ist 'False' (Falsch)";
                                #endregion bei Datentyp Boolean
                            }
                            #endregion bei Datentypen Text und Boolean

                        }
                    }
                }

                // The parent entry is enabled last, so the submenu is reachable for any column
                // type that reached this block.
                l_tsmi.Enabled = true;
                #endregion Funktionen
            }
            l_bracket_7 = 0;

            l_frm_dgv = null;
            l_cms = null;

            l_tsmi = null;

        }
        /// <summary>
        /// Closing handler for the grid data menus. Like the column-header one, it reports the
        /// closed menu to cls_menue_code and raises the stop flag when that call returns false.
        /// </summary>
        private static void pr_v_km_dgv_daten_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            bool l_ok = false;
            int l_err = 0;

            #region abfragen und Aktionen
            l_ok = false;
            l_ok = cls_menue_code.p_f_frm_dgv_km_geschlossen_setzen(sender);

            l_err = l_err + 1;

            if (l_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {

            }
            #endregion abfragen und Aktionen
        }
        /// <summary>
        /// Enables the create-records entry of the origin menu on every opening once the sender
        /// resolves to a menu.
        /// </summary>
        private static void pr_v_km_dgv_ursprung_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);
            }
            l_bracket_1 = 0;

            l_cms = null;

        }

        /// <summary>
        /// Reports the closed origin menu to cls_menue_code.p_f_frm_dgv_km_geschlossen_setzen. A
        /// false result raises the stop flag with counter 1.
        /// </summary>
        private static void pr_v_km_dgv_ursprung_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            bool l_ok = false;
            int l_err = 0;

            #region abfragen und Aktionen
            l_ok = false;
            l_ok = cls_menue_code.p_f_frm_dgv_km_geschlossen_setzen(sender);

            l_err = l_err + 1;

            if (l_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {

            }
            #endregion abfragen und Aktionen
        }
        /// <summary>
        /// Opening handler for row headers. It counts the selected rows of the owning form's grid
        /// and enables either the row-height group or the delete entry.
        /// </summary>
        private static void pr_v_km_dgv_row_header_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_dgv l_frm_dgv = null;
            ContextMenuStrip l_cms = null;

            int l_selected_rows = 0;

            int l_err = 0;
            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                l_err = l_err + 1;

                // A menu whose sender resolves only to a bare grid, without a frm_dgv, is accepted
                // as well. Then l_selected_rows stays 0 and only the row-height entries are
                // enabled.
                if (l_frm_dgv == null && cls_konvertierung.p_f_cms_tsmi_dgv(sender) == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_selected_rows = 0;
                if (l_frm_dgv?.p_dgv_daten != null)
                {
                    l_selected_rows = l_frm_dgv.p_dgv_daten.SelectedRows.Count;
                }
                // The row-height entries and the delete entry exclude each other. No selected row
                // enables the first group, and one or more selected rows enable the second.
                if (l_selected_rows == 0)
                {
                    l_cms.Items["Zeilenhöhe ..."].Enabled = true;
                    l_cms.Items["Alle"].Enabled = true;
                    l_cms.Items["Zeilenkopf"].Enabled = true;
                    l_cms.Items["Alle Sichtbaren"].Enabled = true;
                    l_cms.Items["Alle ohne Zeilenkopf"].Enabled = true;
                    l_cms.Items["Alle Sichtbaren ohne Zeilenkopf"].Enabled = true;
                    l_cms.Items["Auto Zeilenhöhe aufheben"].Enabled = true;
                }
                else if (l_selected_rows > 0)
                {
                    l_cms.Items["Datensätze löschen"].Enabled = true;
                    // The label is reset to the plural first because the same menu object keeps
                    // the Text from its last opening. For example, 1 row gives "Datensatz löschen"
                    // and 4 rows give "Datensätze löschen", while the lookup key stays the plural.
                    l_cms.Items["Datensätze löschen"].Text = "Datensätze löschen";
                    if (l_selected_rows == 1)
                    {
                        l_cms.Items["Datensätze löschen"].Text = "Datensatz löschen";
                    }
                }
            }
            l_bracket_1 = 0;

            l_frm_dgv = null;
            l_cms = null;
        }

        /// <summary>
        /// Reports the closed row-header menu to cls_menue_code. A false result raises the stop
        /// flag with counter 1.
        /// </summary>
        private static void pr_v_km_dgv_row_header_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            bool l_ok = false;
            int l_err = 0;

            #region abfragen und Aktionen
            l_ok = false;
            l_ok = cls_menue_code.p_f_frm_dgv_km_geschlossen_setzen(sender);

            l_err = l_err + 1;

            if (l_ok == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {

            }
            #endregion abfragen und Aktionen
        }
        /// <summary>
        /// Enables the swap, insert and cancel entries of the column-numbering menu on every
        /// opening.
        /// </summary>
        private static void pr_v_km_dgv_spaltennummerierung_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }
                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);
            }
            l_bracket_1 = 0;

            l_cms = null;

        }

        /// <summary>
        /// Closing handler for the column-numbering menu. It runs however the menu closes, clearing
        /// the selection, the mouse-down state and any start-cell highlight on the owning frm_dgv.
        /// </summary>
        private static void pr_v_km_dgv_spaltennummerierung_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_dgv l_frm_dgv = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                l_err = l_err + 1;

                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                // Clearing the selection and the pressed flag here ends a pending column move even
                // when no entry was clicked.
                l_frm_dgv.p_dgv_daten.ClearSelection();
                l_frm_dgv.p_maustaste_gedrueckt = false;

                // Without a start cell there is no highlight to undo, so the handler stops here.
                if (l_frm_dgv.p_dgv_spalte_verschieben_start_zelle == null) break;

                // Restores the start cell's colour from p_background_color_backup and clears the
                // reference, so the next move starts without a marked cell.
                l_frm_dgv.p_dgv_spalte_verschieben_start_zelle.Style.BackColor = l_frm_dgv.p_background_color_backup;
                l_frm_dgv.p_dgv_spalte_verschieben_start_zelle = null;
            }
            l_bracket_1 = 0;

            l_frm_dgv = null;
        }
        /// <summary>
        /// Opening handler for the column node. It needs both the menu and the database form,
        /// enables all entries, then applies the multiselection restrictions.
        /// </summary>
        private static void pr_v_km_tn_spalte_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            frm_datenbank l_frm_datenbank = null;
            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                l_frm_datenbank = null;
                l_frm_datenbank = cls_konvertierung.p_f_cms_tsmi_frm_datenbank(sender);

                l_err = l_err + 1;

                if (l_frm_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                cls_menues.p_v_alle_menue_items_enabled_setzen(l_cms, true);

                // While multiselection is on, only Spalte löschen and Multiselektion stay usable.
                // Multiselektion is coloured with p_color_tsmi_aktiviert to show the active mode.
                if (l_frm_datenbank.p_fb_spalten_multiselektion == true)
                {
                    l_cms.Items["Spalte ändern ..."].Enabled = false;
                    l_cms.Items["Spalte umbenennen ..."].Enabled = false;
                    l_cms.Items["Spaltennummer ändern ..."].Enabled = false;
                    l_cms.Items["Multiselektion"].BackColor = cls_statics.p_color_tsmi_aktiviert;
                }
            }
            l_bracket_1 = 0;

            l_frm_datenbank = null;
            l_cms = null;
        }

        private static void pr_v_km_tn_spalte_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        /// <summary>
        /// Opening handler for the database node. It resolves the menu and the databases form, then
        /// lets cls_menues set the entries from that form's database object.
        /// </summary>
        private static void pr_v_km_tn_fb_datenbank_opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                frm_datenbanken l_frm_datenbanken = null;
                l_frm_datenbanken = null;
                l_frm_datenbanken = cls_konvertierung.p_f_cms_tsmi_frm_datenbanken(sender);

                l_err = l_err + 1;

                if (l_frm_datenbanken == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                // Without a connection object this handler changes no entry, so the entries keep
                // whatever state they had before this opening.
                if (l_frm_datenbanken.p_fb_datenbank.p_fb_connection != null)
                {
                    cls_menues.p_f_datenbanken_menue_items_einstellen(l_frm_datenbanken.p_fb_datenbank, l_cms);
                }
            }
            l_bracket_1 = 0;

            l_cms = null;
        }

        private static void pr_v_km_tn_fb_datenbank_closing(object sender, ToolStripDropDownClosingEventArgs e)
        {

        }
        #endregion Kontext Menue Events

        #region Ausgelagerter Code aus der Menue-Erstellung
        /// <summary>
        /// Colours the entry passed in according to whether column moving is active on the grid
        /// form in l_tag_object. It is private and called only while the column-header menu is
        /// built, for Spalten verschieben.
        /// </summary>
        private static void pr_v_menueitem_farbe_einstellen(object l_tag_object, ToolStripMenuItem l_tsmi)
        {
            cls_startwerte.p_v_default();

            frm_dgv l_frm_dgv = null;
            bool l_spalten_verschiebung_aktiv = false;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;
            byte l_bracket_2 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_err = l_err + 1;

                if (l_tag_object == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                // Both arguments are checked before any work. A null raises the stop flag with
                // counter 1 for the tag or 2 for the entry, and the gate then skips the colouring
                // block.
                if (cls_statics.p_eigenschaften.p_stop) break;

                l_err = l_err + 1;

                if (l_tsmi == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            l_bracket_1 = 0;
            if (cls_statics.p_eigenschaften.p_stop) l_bracket_0 = 0;

            for (l_bracket_2 = 1; l_bracket_2 == l_bracket_0; l_bracket_2++)
            {
                // A tag that is not a frm_dgv leaves the colour unchanged.
                if (!(l_tag_object is frm_dgv)) break;

                l_frm_dgv = null;
                l_frm_dgv = l_tag_object as frm_dgv;

                l_spalten_verschiebung_aktiv = false;
                l_spalten_verschiebung_aktiv = cls_menue_code.p_f_dgv_spalten_verschiebung_zustand(l_frm_dgv);
                if (cls_statics.p_eigenschaften.p_stop) break;

                if (l_spalten_verschiebung_aktiv == false)
                {
                    // A new ToolStripMenuItem is created only to read the default back colour, so
                    // the inactive state looks like any other entry.
                    l_tsmi.BackColor = new ToolStripMenuItem().BackColor;
                }
                else
                {
                    l_tsmi.BackColor = cls_statics.p_color_tsmi_aktiviert;
                }
            }
            l_bracket_2 = 0;

            l_frm_dgv = null;
        }

        /// <summary>
        /// KeyDown handler attached to every generated menu. It closes the menu on a key press,
        /// except for the functions-only grid menu.
        /// </summary>
        private static void pr_v_dgv_daten_key_down_daten_mode(object sender, KeyEventArgs e)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip l_cms = null;

            int l_err = 0;

            byte l_bracket_0 = 0;
            byte l_bracket_1 = 0;

            l_bracket_0 = 1;
            for (l_bracket_1 = 1; l_bracket_1 == l_bracket_0; l_bracket_1++)
            {
                l_cms = null;
                l_cms = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                l_err = l_err + 1;

                if (l_cms == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }

                if (cls_statics.p_eigenschaften.p_stop) break;

                // Compared by Name, which only the two grid data branches set. Every other menu,
                // including those with no Name assigned, is closed.
                if (l_cms.Name == Enum.GetName(typeof(pc_enum.cms_typ), pc_enum.cms_typ.dgv_daten_funktionen))
                {
                    break;
                }
                // Closing here also fires the menu's Closing handler, for example the grid form
                // update in the data and header menus.
                l_cms.Close();
            }
            l_bracket_1 = 0;

            l_cms = null;
        }
        #endregion Ausgelagerter Code aus der Menue-Erstellung
    }
}
