/*
 * Renames columns of Firebird user tables, either one column through an input dialog or every
 * column changed in a grid form. Before renaming, both paths ask whether any view built on the
 * table takes the column as a base field, using RDB$VIEW_RELATIONS and RDB$RELATION_FIELDS. If one
 * does, a message is shown and the rename is refused. Otherwise an ALTER TABLE ... ALTER COLUMN
 * ... TO statement is run, and the matching tree-view node is renamed. Identifiers are quoted
 * through pr_f_sql_name and text literals are escaped through pr_f_sql_text. Errors and
 * cancellation travel through the shared p_stop and p_abbruch flags in
 * cls_statics.p_eigenschaften.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using pc = ns_gartaria.pc_enum;

namespace ns_gartaria
{
    #region cls_code_fb_spalte_name

    /// <summary>code für spalten namen der firebird datenbank
    /// </summary>
    internal class cls_code_fb_spalte_name
    {
        /// <summary>
        /// Returns true only after pr_v_fb_spalte_umbenennen_ausfuehren has succeeded. A cancelled
        /// dialog, an unchanged name or any raised stop gives false. A cancel also sets p_abbruch.
        /// </summary>
        internal static bool p_f_fb_spalte_umbenennen(cls_fb_tabelle_basis l_fb_tabelle_basis, cls_fb_spalte l_fb_spalte)
        {
            cls_startwerte.p_v_default();

            frm_anfrage l_frm_anfrage = null;
            string l_eingabe = null;
            string l_eingabe_ursprung = null;

            bool l_anzeigen = false;
            bool l_ausgefuehrt = false;
            bool l_pruefung_ok = false;

            int l_code = 0;

            l_ausgefuehrt = false;

            byte b1 = 1;
            byte b0 = 1;

            // Single-pass check block: a null table or a null column raises a stop and returns
            // false before any dialog is shown.
            for (; b0 == b1; b0++)
            {
                #region l_sqlcode = 0 - prüfungen

                l_code++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                #region l_fb_tabelle_basis != null - prüfungen

                l_code++;
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                #endregion
            }
            b0 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                b1 = 0;
            }

            byte b2 = 1;

            for (; b2 == b1; b2++)
            {
                l_pruefung_ok = false;

                // The dialog is shown again until the input passes the name convention check. Each
                // pass builds a new form, and the old one has already been disposed.
                while (l_pruefung_ok == false)
                {
                    l_eingabe_ursprung = null;

                    // The current name is read again on each pass, so the dialog always starts
                    // from the column's present name, not from the rejected input.
                    l_eingabe_ursprung = l_fb_spalte.p_ColumnName;

                    l_frm_anfrage = null;
                    l_frm_anfrage = new frm_anfrage();

                    l_anzeigen = false;
                    // The form gets the database and its name length limit. If initialisation
                    // fails, a stop is raised and the form is disposed before returning.
                    l_anzeigen = l_frm_anfrage.p_f_initialisieren
                        (
                        l_fb_tabelle_basis.p_fb_datenbank,
                        l_fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge
                        );

                    l_code++;
                    if (l_anzeigen == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        l_frm_anfrage.Dispose();
                        return false;
                    }

                    #region eigenschaften des anfrage fensters einstellen
                    l_frm_anfrage.p_aktives_element = pc.button_modus.eingabe;                                  // aktives element images.b_cache_00
                    l_frm_anfrage.p_controlbox_anzeigen = false;                                                // controlbox anzeigen
                    l_frm_anfrage.p_eingabe = l_eingabe_ursprung;                                                // eingabetext
                    l_frm_anfrage.p_eingabe_anzeigen = true;                                                    // eingabe anzeigen
                    l_frm_anfrage.p_eingabe_selektieren = true;                                                 // eingabe selektieren
                    l_frm_anfrage.p_enter_ist_ok = false;                                                       // enter = ok aktiv
                    l_frm_anfrage.p_frm_weisser_hintergrund = false;                                            // formularbackground 
                    l_frm_anfrage.p_icon_anzeigen = false;                                                      // icon oben links anzeigen  
                    l_frm_anfrage.p_info_button_anzeigen = false;                                               // info button anzeigen
                    l_frm_anfrage.p_lbl_meldung_weisser_hintergrund = true;                                     // lbl_information_background erstellen
                    // The limit shown in the prompt is the same p_fb_namen_max_laenge that the
                    // convention check below enforces.
                    l_frm_anfrage.p_meldung = string.Format("Neuer Spaltenname (max. {0} Zeichen) : ", l_fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge);   // meldung
                    l_frm_anfrage.p_position_berechnen = false;                                                // position berechnen
                    l_frm_anfrage.p_std_buttons = pc.button_modus.ok_abbrechen;                                     // std_buttons
                    l_frm_anfrage.p_symbol_anzeigen = false;                                                    // symbol anzeigen
                    l_frm_anfrage.p_symbol_bitmap = null;                                                       // symbol bitmap                                          
                    l_frm_anfrage.p_symbol_icon = null;                                                         // symbol icons
                    l_frm_anfrage.p_frm_titel = "GartaRia - Spalte umbenennen";                                      // titel
                    l_frm_anfrage.p_true_type_font = true;                                                      // formular schrift          
                    l_frm_anfrage.p_autosize = false;
                    l_frm_anfrage.StartPosition = FormStartPosition.CenterParent;

                    #endregion

                    // p_abbruch is cleared before each showing, so a cancel from an earlier dialog
                    // does not linger.
                    cls_statics.p_eigenschaften.p_abbruch = false;
                    l_frm_anfrage.ShowDialog();

                    // On any result other than OK, this break leaves only the while loop. The
                    // DialogResult test after the loop then leaves the work block.
                    if (l_frm_anfrage.DialogResult != DialogResult.OK)
                    {
                        cls_statics.p_eigenschaften.p_abbruch = true;

                        l_frm_anfrage.Dispose();
                        b1 = 0;
                        break;
                    }

                    l_eingabe = string.Empty;
                    // The input is read before the form is disposed, because p_eingabe belongs to
                    // the form.
                    l_eingabe = l_frm_anfrage.p_eingabe;
                    l_frm_anfrage.Dispose();

                    l_pruefung_ok = false;
                    // A false result leads to another dialog. The loop ends only on OK with an
                    // accepted name or on a cancel.
                    l_pruefung_ok = cls_texte.p_f_pruefung_fb_name_auf_konventionen
                        (
                        pc.anmeldung_check.name,
                        l_eingabe,
                        l_fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge,
                        true
                        );
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                // This test is reached only after the while loop ends. A non-OK result here means
                // a cancel, which sets p_abbruch and ends with false.
                if (l_frm_anfrage.DialogResult != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;

                    b1 = 0;
                    break;
                }

                // The comparison is exact and case-sensitive. An unchanged name ends with false
                // and runs no SQL, but "Name" to "NAME" counts as a change and goes ahead.
                if (l_eingabe_ursprung == l_eingabe)
                {
                    break;
                }

                l_ausgefuehrt = false;
                // The rename, the view check, the list reload and the tree update all happen in
                // the helper. A false result here raises a stop.
                l_ausgefuehrt = pr_v_fb_spalte_umbenennen_ausfuehren(
                    l_fb_tabelle_basis,
                    l_eingabe_ursprung,
                    l_eingabe);

                l_code++;
                if (l_ausgefuehrt == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                l_ausgefuehrt = true;
            }
            b2 = 0;

            l_frm_anfrage = null;

            return l_ausgefuehrt;
        }

        /// <summary>
        /// Processes every changed row of the grid form. Rows whose catalog name already matches
        /// are skipped. The first failure, including a column used by a view, stops the loop, and
        /// rows renamed before it stay renamed. Returns true only when all rows pass and the tree
        /// view has been refreshed.
        /// </summary>
        internal static bool p_f_fb_spalten_umbenennen(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();

            cls_fb_user_tabelle l_fb_user_tabelle = null;
            cls_datensatz l_datensatz = null;

            TreeNode[] l_tree_nodes = null;

            cls_datatable l_dt_update = null;

            string l_meldung = null;
            string l_spaltenname_sql = null;
            string l_spalte_original = null;
            string l_spaltenname = null;
            string l_sql = null;

            int l_dt_count = 0;
            int l_fb_spalte_nr = 0;

            bool l_return = false;
            bool l_ausgefuehrt = false;
            bool l_verwendet = false;

            int l_index_dt = 0;
            int l_anzahl = 0;

            int l_code = 0;

            l_return = false;

            byte b1 = 1;
            byte b0 = 1;

            // These checks break instead of returning, so the status reset near the end still
            // runs. That reset tests the form and table for null itself.
            for (; b0 == b1; b0++)
            {
                #region l_sqlcode = 000 - prüfungen

                l_code++;
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                #region l_sqlcode != 500 - prüfungen

                l_code++;
                if (l_frm_dgv.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                #region l_sqlcode != 1000 - prüfungen

                l_code++;
                if (l_frm_dgv.p_liste_geaenderte_dt_rows == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion

                #endregion

                #endregion
            }
            b0 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                b1 = 0;
            }

            byte b2 = 1;

            for (; b2 == b1; b2++)
            {
                #region programmstatus

                // The program function is set to spalte_umbenennen for the run. It is set back to
                // none with sub-function datenbank_schliessen after the work block.
                cls_code.p_v_funktion_setzen(
                    pc.programm_funktion.spalte_umbenennen,
                    pc.sub_funktion.none,
                    l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);

                #endregion

                l_fb_user_tabelle = null;
                // The rename needs the user-table object for the view check and the tree node. A
                // table that does not convert raises a stop.
                l_fb_user_tabelle = cls_konvertierung.p_f_object_als_fb_user_tabelle(l_frm_dgv.p_fb_tabelle_basis);

                l_code++;
                if (l_fb_user_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_anzahl = 0;
                l_anzahl = l_frm_dgv.p_liste_geaenderte_dt_rows.Count;

                l_index_dt = 0;
                // Each entry wraps a DataRow: its ColumnName cell holds the wanted name, and
                // ColumnOrdinal holds the position used to find the current name in the catalog.
                for (; l_index_dt < l_anzahl; l_index_dt++)
                {
                    l_datensatz = null;
                    l_datensatz = l_frm_dgv.p_liste_geaenderte_dt_rows[l_index_dt];

                    l_spaltenname = string.Empty;
                    l_spaltenname = Convert.ToString(l_datensatz.p_dt_row["ColumnName"]);

                    l_fb_spalte_nr = 0;
                    l_fb_spalte_nr = cls_konvertierung.p_f_object_als_int32_convert(l_datensatz.p_dt_row["ColumnOrdinal"]);

                    #region l_stop
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    #endregion

                    l_spaltenname_sql = string.Empty;
                    // An empty result is only logged. The current name is taken from the catalog
                    // query below.
                    l_spaltenname_sql = cls_code_fb.p_f_spaltenname_aus_den_relations_v1(
                        l_frm_dgv.p_fb_tabelle_basis.p_dt_fb_relations,
                        l_fb_spalte_nr);

                    if (string.IsNullOrEmpty(l_spaltenname_sql) == true)
                    {
                        cls_loggen.p_v_meldung_loggen("spaltenname nicht gefunden");
                    }

                    l_sql = string.Empty;
                    // RDB$FIELD_POSITION is matched against the grid ordinal, so ordinal 3 selects
                    // the field at position 3 of this table. The table name is escaped because it
                    // sits inside a quoted literal.
                    l_sql = cls_texte.p_f_format(
                        "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_POSITION\" = {1};",
                        pr_f_sql_text(l_frm_dgv.p_fb_tabelle_basis.p_name),
                        l_fb_spalte_nr);

                    #region l_stop
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    #endregion

                    l_dt_update = null;
                    l_dt_update = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(
                        l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank,
                        null,
                        l_sql,
                        null);

                    l_code++;
                    if (l_dt_update == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_dt_count = 0;
                    l_dt_count = l_dt_update.Rows.Count;

                    l_code++;
                    // Exactly one catalog row is required. Zero rows or several rows both raise a
                    // stop and end the loop.
                    if (l_dt_count != 1)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_spalte_original = null;
                    l_spalte_original = Convert.ToString(l_dt_update.Rows[0][0]);
                    // Catalog names are blank-padded CHAR values, so they are trimmed before being
                    // compared with the grid value.
                    l_spalte_original = l_spalte_original.Trim();

                    // A row whose name matches the catalog is skipped without any SQL.
                    if (l_spalte_original == l_spaltenname)
                    {
                        continue;
                    }

                    l_verwendet = false;
                    l_verwendet = pr_f_fb_spalte_wird_verwendet(
                        l_fb_user_tabelle,
                        l_spalte_original);

                    // The refusal message is shown before the grid row is reset and the stop is
                    // raised.
                    if (l_verwendet == true)
                    {
#pragma warning disable CA1307
                        l_meldung = string.Empty;
                        l_meldung += "Die Spalte wird von einer Abfrage verwendet";
                        l_meldung += Environment.NewLine;
                        l_meldung += "und kann nicht umbenannt werden.";

#pragma warning restore CA1307

                        cls_msgbox.p_f_frm_msgbox_information_ok(
                            l_meldung,
                            true,
                            null,
                            false);
                    }

                    // The grid cell is set back to the catalog name and the form's button mode is
                    // switched, so the refused name does not stay in the grid.
                    if (l_verwendet == true)
                    {
                        l_datensatz.p_dt_row["ColumnName"] = l_spalte_original;

                        l_frm_dgv.p_button_modus = pc.button_modus.tabelle_aktualisieren_beenden;
                    }

                    // A used column raises a stop. The break leaves the row loop, the later stop
                    // test leaves the work block, and the remaining rows are not processed.
                    l_code++;
                    if (l_verwendet == true)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_sql = string.Empty;
                    // For table T renaming A to B this builds ALTER TABLE "T" ALTER COLUMN "A" TO
                    // "B";. Any double quote inside a name is doubled.
                    l_sql = cls_texte.p_f_format(
                        "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" TO \"{2}\";",
                        pr_f_sql_name(l_frm_dgv.p_fb_tabelle_basis.p_name),
                        pr_f_sql_name(l_spalte_original),
                        pr_f_sql_name(l_spaltenname));

                    #region l_stop
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    #endregion

                    l_ausgefuehrt = false;
                    l_ausgefuehrt = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(
                        l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank,
                        l_sql,
                        false,
                        false);

                    l_code++;
                    if (l_ausgefuehrt == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    #region tv-node ändern
                    // TreeNodeCollection.Find with true searches every level below the table node
                    // by node Name. The node is renamed only when exactly one node matches. Zero
                    // or several matches leave the tree as it was.
                    if (l_fb_user_tabelle.p_tn_fb_user_tabelle != null)
                    {
                        l_tree_nodes = null;
                        l_tree_nodes = l_fb_user_tabelle.p_tn_fb_user_tabelle.Nodes.Find(l_spalte_original, true);

                        l_dt_count = 0;
                        l_dt_count = l_tree_nodes.Length;

                        if (l_dt_count == 1)
                        {
                            l_tree_nodes[0].Name = l_spaltenname;
                            l_tree_nodes[0].Text = l_spaltenname;
                        }
                    }
                    #endregion
                }

                l_index_dt = 0;

                #region l_stop
                // The breaks inside the row loop leave only that loop. This test passes the stop
                // on so that the refresh and l_return = true are skipped.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion

                // Refresh repaints the database object tree so the renamed nodes show.
                l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Refresh();

                l_return = true;
            }
            b2 = 0;

            #region programmstatus

            // Runs on every path, failed ones included, as long as the form and its table exist.
            if (l_frm_dgv != null && l_frm_dgv.p_fb_tabelle_basis != null)
            {
                cls_code.p_v_funktion_setzen(
                    pc.programm_funktion.none,
                    pc.sub_funktion.datenbank_schliessen,
                    l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
            }

            #endregion

            // Disposes the update table left over from the last loop pass.
            l_dt_update = cls_dispose.p_f_dispose_cls_datatable(l_dt_update);

            l_fb_user_tabelle = null;
            l_datensatz = null;

            l_tree_nodes = null;

            l_dt_update = null;

            return l_return;
        }

        /// <summary>
        /// Performs the rename itself. It first refuses a column used by a view, then runs ALTER
        /// TABLE, reloads the table's column list and updates the tree node. Any failure raises a
        /// stop and returns false.
        /// </summary>
        private static bool pr_v_fb_spalte_umbenennen_ausfuehren(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            string l_spalte_name_org,
            string l_spalte_name_neu)
        {
            cls_startwerte.p_v_default();

            cls_fb_user_tabelle l_fb_user_tabelle = null;
            cls_fb_spalte l_fb_spalte = null;

            TreeNode[] l_tn_fb_spalten = null;

            string l_tabellenname = null;
            string l_sql = null;

            int l_anzahl = 0;

            bool l_ausgefuehrt = false;
            bool l_verwendet = false;

            int l_code = 0;

            l_ausgefuehrt = false;

            byte b1 = 1;
            byte b0 = 1;

            // Single-pass check block: a null table or an empty original name raises a stop and
            // returns false.
            for (; b0 == b1; b0++)
            {
                #region l_sqlcode = 0 - prüfungen

                l_code++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                #region l_spalte_name_org != null - prüfungen

                l_code++;
                if (string.IsNullOrEmpty(l_spalte_name_org) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                #endregion
            }
            b0 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                b1 = 0;
            }

            byte b2 = 1;

            for (; b2 == b1; b2++)
            {
                l_tabellenname = string.Empty;
                l_tabellenname = l_fb_tabelle_basis.p_name;

                l_fb_user_tabelle = null;
                // The user table is looked up by table name in the database's collection. Its tree
                // node is needed for the node update at the end.
                l_fb_user_tabelle = l_fb_tabelle_basis.p_fb_datenbank.p_fb_user_tabellen.p_f_item(l_tabellenname);

                l_code++;
                if (l_fb_user_tabelle == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                l_verwendet = false;
                // The view check runs before any SQL. A used column shows the message and returns
                // false, so the database stays unchanged.
                l_verwendet = pr_f_fb_spalte_wird_verwendet(
                    l_fb_tabelle_basis,
                    l_spalte_name_org);

                if (l_verwendet == true)
                {
#pragma warning disable CA1307
                    l_sql = string.Empty;
                    l_sql += "Die Spalte wird von einer Abfrage verwendet";
                    l_sql += Environment.NewLine;
                    l_sql += "und kann nicht umbenannt werden.";
#pragma warning restore CA1307

                    cls_msgbox.p_f_frm_msgbox_information_ok(
                        l_sql,
                        true,
                        null,
                        false);
                }

                l_code++;
                if (l_verwendet == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                l_sql = string.Empty;
                // The three names are escaped as delimited identifiers. The new name has already
                // passed the convention check in the dialog method.
                l_sql = cls_texte.p_f_format(
                    "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" TO \"{2}\";",
                    pr_f_sql_name(l_tabellenname),
                    pr_f_sql_name(l_spalte_name_org),
                    pr_f_sql_name(l_spalte_name_neu));

                #region l_stop
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                l_ausgefuehrt = false;
                l_ausgefuehrt = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(
                    l_fb_tabelle_basis.p_fb_datenbank,
                    l_sql,
                    false,
                    false);

                l_code++;
                if (l_ausgefuehrt == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                l_ausgefuehrt = false;
                // The column list is reloaded after the ALTER. The lookup by the new name further
                // down depends on this reload, so the two steps must stay in this order.
                l_ausgefuehrt = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(
                    l_fb_tabelle_basis,
                    true,
                    true);

                l_code++;
                if (l_ausgefuehrt == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                #region tv-node ändern und tag neu überschreiben
                // The node is renamed only when exactly one node under the table matches the old
                // name.
                if (l_fb_user_tabelle.p_tn_fb_user_tabelle != null)
                {
                    l_tn_fb_spalten = null;
                    l_tn_fb_spalten = l_fb_user_tabelle.p_tn_fb_user_tabelle.Nodes.Find(l_spalte_name_org, true);

                    l_anzahl = 0;
                    l_anzahl = l_tn_fb_spalten.Length;

                    if (l_anzahl == 1)
                    {
                        l_tn_fb_spalten[0].Name = l_spalte_name_neu;
                        l_tn_fb_spalten[0].Text = l_spalte_name_neu;

                        l_fb_spalte = null;
                        l_fb_spalte = l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(l_spalte_name_neu);

                        l_fb_spalte.p_tn_fb_spalte = l_tn_fb_spalten[0];
                        // The node and the column object are linked both ways: the column holds
                        // the node, and the node's Tag holds the column object that was just
                        // looked up.
                        l_tn_fb_spalten[0].Tag = l_fb_spalte;
                    }
                }
                #endregion

                l_ausgefuehrt = true;
            }
            b2 = 0;

            l_fb_user_tabelle = null;
            l_tn_fb_spalten = null;

            return l_ausgefuehrt;
        }

        /// <summary>
        /// Returns true as soon as a field of any view built on the table has RDB$BASE_FIELD equal
        /// to the column name. Returns false when no view uses the table, no view field matches, or
        /// a stop is raised.
        /// </summary>
        private static bool pr_f_fb_spalte_wird_verwendet(
            cls_fb_tabelle_basis l_fb_tabelle_basis,
            string l_fb_spalte_name)
        {
            cls_startwerte.p_v_default();

            DataRow[] l_da_rows = null;

            cls_datatable l_dt_rel_tabellen = null;
            cls_datatable l_dt_rel_view_felder = null;

            DataRow l_da_row = null;

            string l_sql = null;
            string l_expression = null;
            string l_tabellenname = null;

            int l_da_rows_anzahl = 0;
            int l_dt_columns_anzahl = 0;
            int l_dt_rows_anzahl = 0;

            short l_view_context = 0;

            bool l_gefunden = false;

            int l_index_da_1 = 0;
            int l_anzahl = 0;
            int l_try = 0;
            int l_code = 0;

            l_gefunden = false;

            byte b1 = 1;
            byte b0 = 1;

            for (; b0 == b1; b0++)
            {
                #region l_sqlcode = 0 - prüfungen

                // Single-pass check block: a null table or an empty column name raises a stop and
                // returns false.
                l_code++;
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }

                #region l_fb_spalte_name != null - prüfungen

                l_code++;
                if (string.IsNullOrEmpty(l_fb_spalte_name) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    return false;
                }
                #endregion

                #endregion
            }
            b0 = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                b1 = 0;
            }

            byte b2 = 1;

            for (; b2 == b1; b2++)
            {
                l_sql = string.Empty;
                // RDB$VIEW_RELATIONS has one row for each table a view uses, and RDB$RELATION_NAME
                // selects the rows where this table is that source.
                l_sql = cls_texte.p_f_format(
                    "SELECT * FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$RELATION_NAME\" = '{0}';",
                    pr_f_sql_text(l_fb_tabelle_basis.p_name));

                #region l_stop
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion

                l_dt_rel_tabellen = null;
                l_dt_rel_tabellen = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(
                    l_fb_tabelle_basis.p_fb_datenbank,
                    l_sql,
                    l_fb_tabelle_basis);

                l_code++;
                if (l_dt_rel_tabellen == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dt_columns_anzahl = 0;
                l_dt_columns_anzahl = l_dt_rel_tabellen.Columns.Count;

                l_code++;
                if (l_dt_columns_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_dt_rows_anzahl = 0;
                l_dt_rows_anzahl = l_dt_rel_tabellen.Rows.Count;

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                l_code++;
                // No rows means no view uses the table. The flags passed here differ from the
                // other checks. If the returned value does not set p_stop, the next test leaves
                // the block with false.
                if (l_dt_rows_anzahl == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_code));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                if (l_dt_rows_anzahl == 0)
                {
                    break;
                }

                l_anzahl = 0;
                l_anzahl = l_dt_rel_tabellen.Rows.Count;

                l_index_da_1 = 0;
                for (; l_index_da_1 < l_anzahl; l_index_da_1++)
                {
                    l_da_row = null;
                    l_da_row = l_dt_rel_tabellen.Rows[l_index_da_1];

                    l_tabellenname = string.Empty;
                    // The view name is trimmed because catalog names are blank-padded CHAR values.
                    l_tabellenname = Convert.ToString(l_da_row["RDB$VIEW_NAME"]);
                    l_tabellenname = l_tabellenname.Trim();

                    l_view_context = 0;
                    // RDB$VIEW_CONTEXT tells apart each use of the table within one view. For
                    // example, a table joined twice appears with two contexts, and each context is
                    // checked separately.
                    l_view_context = cls_konvertierung.p_f_object_als_int16_convert(l_da_row["RDB$VIEW_CONTEXT"]);

                    #region l_stop
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    #endregion

                    l_sql = string.Empty;
                    // Selects the fields of the view that come from this context of the table.
                    // Their RDB$BASE_FIELD names the source column.
                    l_sql = cls_texte.p_f_format(
                        "SELECT * FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$VIEW_CONTEXT\" = {1};",
                        pr_f_sql_text(l_tabellenname),
                        l_view_context);

                    #region l_stop
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    #endregion

                    l_dt_rel_view_felder = null;
                    l_dt_rel_view_felder = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(
                        l_fb_tabelle_basis.p_fb_datenbank,
                        l_sql,
                        l_fb_tabelle_basis);

                    l_code++;
                    if (l_dt_rel_view_felder == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_dt_columns_anzahl = 0;
                    l_dt_columns_anzahl = l_dt_rel_view_felder.Columns.Count;

                    l_code++;
                    if (l_dt_columns_anzahl == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_dt_rows_anzahl = 0;
                    l_dt_rows_anzahl = l_dt_rel_view_felder.Rows.Count;

                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    l_code++;
                    // Here a view with no fields from this context is passed to p_f_err with the
                    // same flags as above. If no stop results, the search moves on to the next
                    // view.
                    if (l_dt_rows_anzahl == 0)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    if (l_dt_rows_anzahl == 0)
                    {
                        continue;
                    }

                    l_expression = string.Empty;
                    // Builds a DataTable filter. For column NAME it reads RDB$BASE_FIELD = 'NAME',
                    // and quotes inside the name are doubled.
                    l_expression = cls_texte.p_f_format("{0} = '{1}'", "RDB$BASE_FIELD", pr_f_sql_text(l_fb_spalte_name));

                    #region l_stop
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    #endregion

                    try
                    {
                        l_try++;
                        l_da_rows = null;
                        // DataTable.Select throws on an expression it cannot parse. The catch
                        // reports it, l_da_rows stays null, and the next check raises a stop.
                        l_da_rows = l_dt_rel_view_felder.Select(l_expression);
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                    }

                    l_code++;
                    if (l_da_rows == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_code));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    l_da_rows_anzahl = 0;
                    l_da_rows_anzahl = l_da_rows.Length;

                    // The first match is enough: l_gefunden is set and the view loop ends.
                    if (l_da_rows_anzahl > 0)
                    {
                        l_gefunden = true;

                        break;
                    }
                }
                l_index_da_1 = 0;

                #region l_stop
                // A stop raised inside the view loop also leaves the work block. l_gefunden then
                // keeps the value it had.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion
            }
            b2 = 0;

            l_dt_rel_tabellen = cls_dispose.p_f_dispose_cls_datatable(l_dt_rel_tabellen);
            l_dt_rel_view_felder = cls_dispose.p_f_dispose_cls_datatable(l_dt_rel_view_felder);

            l_dt_rel_tabellen = null;
            l_dt_rel_view_felder = null;

            l_da_rows = null;

            return l_gefunden;
        }

        /// <summary>
        /// Doubles each single quote for use inside a '...' SQL or filter literal, so it's becomes
        /// it''s. A null gives an empty string.
        /// </summary>
        private static string pr_f_sql_text(string l_text)
        {
            if (l_text == null)
            {
                return string.Empty;
            }

            return l_text.Replace("'", "''");
        }

        /// <summary>
        /// Doubles each double quote for use inside a "..." delimited identifier, so a"b becomes
        /// a""b. A null gives an empty string.
        /// </summary>
        private static string pr_f_sql_name(string l_name)
        {
            if (l_name == null)
            {
                return string.Empty;
            }

            return l_name.Replace("\"", "\"\"");
        }
    }
    #endregion
}
