/*
 * Static handlers for menu and context-menu clicks that turn a click into one database, table,
 * column, grid or text-box action. Most handlers follow the same path: they call
 * cls_startwerte.p_v_default, take the object they need from the sender through cls_konvertierung,
 * pass it to a worker method (mostly in cls_menue_code), and then adjust the interface. The
 * handlers share no fields. They pass failure through the shared flag
 * cls_statics.p_eigenschaften.p_stop, which is set from cls_stop.p_f_err together with a running
 * checkpoint number. A loop that runs exactly once lets each handler leave at the first failed
 * checkpoint with break, so the later steps, such as clearing a tree selection or restoring a
 * grid's scroll position, run only after every earlier step passed.
 */
using System;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// Holds only internal static methods and keeps no fields, so every value a handler needs comes
    /// from the sender, its Tag, or the shared properties object cls_statics.p_eigenschaften. Every
    /// handler has the (object sender, EventArgs e) signature, so any of them can be attached
    /// directly to a ToolStripMenuItem Click event. The handlers report nothing back to the caller;
    /// all failure signalling goes through p_stop.
    /// </summary>
    internal class cls_menue_events
    {
        #region Datenbank
        /// <summary>
        /// Creating a database needs no object from the menu item, so sender and e are ignored and
        /// the handler has one checkpoint. When p_f_fb_db_anlegen returns false, the stop flag is
        /// set with code "1", the only code this handler can report.
        /// </summary>
        internal static void p_v_fb_db_anlegen_click(object sender, EventArgs e)
        {
            // Every handler in this class makes this call before its first checkpoint, so whatever
            // state it sets is in place before p_stop is read.
            cls_startwerte.p_v_default();

            // Counts checkpoints. It is raised by one just before each check, and its text form is
            // passed to cls_stop.p_f_err, so the reported number tells which step in the handler
            // failed. It starts at 0, so the first checkpoint reports "1".
            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            // The loop body runs exactly once: y starts at 1, the body runs, y++ makes it 2, and
            // the test y == 1 fails. The loop exists only so that break can jump past all later
            // steps to the end of the handler, without return statements or nested ifs.
            for (byte y = 1; y == 1; y++)
            {
                #region Datenbank Anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_db_anlegen();

                // The checked context throws OverflowException instead of wrapping if the counter
                // ever passes int.MaxValue. With a handful of increments per handler it never gets
                // near that.
                z_err = checked(z_err + 1);
                if (!x)
                {
                    // The value returned by cls_stop.p_f_err becomes the shared stop flag. The
                    // three booleans true, true, false are the same at every checkpoint in this
                    // class; only the code string changes.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                // Tests the shared flag rather than x. A stop flag that is already true here
                // therefore ends the handler even when the step just reported success.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Datenbank Anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Registers an existing database. It takes no object from the sender and has one
        /// checkpoint, so a false result from p_f_fb_db_registrieren is reported with code "1".
        /// </summary>
        internal static void p_v_fb_db_registrieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Datenbank registrieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                // The worker returns a success flag, and that flag is the only information this
                // handler uses from it.
                x = cls_menue_code.p_f_fb_db_registrieren();

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Datenbank registrieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Defines a database connection without reading the sender. Its single checkpoint reports
        /// code "1" when p_f_fb_db_verbindung_definieren returns false.
        /// </summary>
        internal static void p_v_fb_db_verbindung_definieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Datenbankverbindung definieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_db_verbindung_definieren();

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Datenbankverbindung definieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Refreshes one registered database that the menu item identifies. There are two
        /// checkpoints: code "1" when the sender yields no database object, code "2" when the
        /// refresh returns false.
        /// </summary>
        internal static void p_v_fb_db_aktualisieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            // Declared null before the loop, so it holds no stale value from a previous click;
            // every handler re-derives its object from the sender.
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                // Gets the database object that belongs to the clicked context-menu item from the
                // sender. A null result means the sender did not carry one.
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                // This null test must come before the worker call, because l_fb_datenbank is
                // passed on unchecked after this point. The break below keeps a null from reaching
                // the worker.
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Datenbank aktualisieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                // Runs only when the cast succeeded. Worked trace: the cast yields an object,
                // z_err becomes 1; the worker returns false, z_err becomes 2, and the stop flag is
                // set with code "2".
                x = cls_menue_code.p_f_fb_db_aktualisieren(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Datenbank aktualisieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Removes a registration and then clears the selection in the database tree of the main
        /// database window. Checkpoints: "1" for a failed cast, "2" for a failed removal.
        /// </summary>
        internal static void p_v_fb_db_registrierung_entfernen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Datenbank-Registrierung entfernen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                // The removal gets the same database object that the context menu was opened on.
                x = cls_menue_code.p_f_fb_db_registrierung_entfernen(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Datenbank-Registrierung entfernen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)

                #region DB Register TreeView SelectedNode entfernen
                // Reached only when both checkpoints passed, so the tree keeps its selection after
                // a failed removal and loses it after a successful one. The tree is reached
                // through the shared p_frm_datenbanken window, not through the sender.
                cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.SelectedNode = null;
                #endregion DB Register TreeView SelectedNode entfernen
            }
        }

        /// <summary>
        /// Creates a backup of the database attached to the menu item. It has the usual two
        /// checkpoints: "1" for the cast, "2" for p_f_fb_db_backup_erstellen returning false.
        /// </summary>
        internal static void p_v_fb_db_backup_erstellen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Backup erstellen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_db_backup_erstellen(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Backup erstellen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Inserts records into a table while keeping the grid's scroll position. It records which
        /// cell is shown top-left before the insert, calls the worker, puts that cell back at the
        /// top-left, and then refreshes the navigation buttons and the grid. Checkpoints: "1" when
        /// the sender yields no table, "2" when the insert fails.
        /// </summary>
        internal static void p_v_fb_datensaetze_anlegen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            frm_dgv l_frm_dgv = null;
            // A 1-by-2 array: element [0,0] holds the column index and element [0,1] the row index
            // of the first displayed cell. It stays null when there is no grid window or grid, and
            // that null later skips the restore step.
            int[,] array_dgv_firstdisplayedcell_aktuell = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region l_frm_dgv ermitteln
                l_frm_dgv = null;
                // The grid window is read from the table object, not from the sender. It may be
                // null, and every later use of it is guarded by a null test.
                l_frm_dgv = l_fb_tabelle_basis.p_frm_dgv_daten;
                #endregion l_frm_dgv ermitteln

                #region FirstDisplayedCell zwischenspeichern
                array_dgv_firstdisplayedcell_aktuell = null;
                if (l_frm_dgv != null)
                {
                    if (l_frm_dgv.p_dgv_daten != null)
                    {
                        // The array is created as soon as the grid exists, even when no cell is
                        // displayed. In that case both entries keep the int default 0, so a later
                        // restore targets cell [0,0]. Example: an empty grid before the insert
                        // gives {0,0}.
                        array_dgv_firstdisplayedcell_aktuell = new int[1, 2];
                        if (l_frm_dgv.p_dgv_daten.FirstDisplayedCell != null)
                        {
                            // Array.SetValue with indices (0,0) stores the column index of the
                            // top-left visible cell.
                            array_dgv_firstdisplayedcell_aktuell.SetValue(l_frm_dgv.p_dgv_daten.FirstDisplayedCell.ColumnIndex, 0, 0);
                            // Indices (0,1) store the row index. Example: a grid scrolled to
                            // column 2, row 150 is stored as {2,150}.
                            array_dgv_firstdisplayedcell_aktuell.SetValue(l_frm_dgv.p_dgv_daten.FirstDisplayedCell.RowIndex, 0, 1);
                        }
                    }
                }
                #endregion FirstDisplayedCell zwischenspeichern

                #region Datensatz anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
                x = false;
                // The grid window is passed even when it is null; the table object is always
                // non-null here because of the checkpoint above.
                x = cls_menue_code.p_f_fb_datensaetze_anlegen(l_frm_dgv, l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Datensatz anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)

                #region Datagridview auf zwischengespeicherte FirstDisplayedCell setzen
                // Restores only when a position was captured before the insert, and only when the
                // grid shows a cell after it. The DataGridView indexer takes column first, then
                // row. With {2,150} the grid is scrolled so that cell [2,150] is top-left again.
                if (array_dgv_firstdisplayedcell_aktuell != null)
                {
                    if (l_frm_dgv.p_dgv_daten.FirstDisplayedCell != null)
                    {
                        l_frm_dgv.p_dgv_daten.FirstDisplayedCell = l_frm_dgv.p_dgv_daten
                            [array_dgv_firstdisplayedcell_aktuell[0, 0], array_dgv_firstdisplayedcell_aktuell[0, 1]];//Spaltenindex-Zeilenindex
                    }
                }
                #endregion Datagridview auf zwischengespeicherte FirstDisplayedCell setzen

                // Runs after the scroll position has been restored, and only when a grid window
                // exists. Both calls are skipped whenever an earlier checkpoint broke out of the
                // loop.
                if (l_frm_dgv != null)
                {
                    #region p_v_navigations_buttons_anzeigen
                    // Updates the navigation buttons of the grid window once the insert has
                    // changed the record count.
                    l_frm_dgv.p_v_navigations_buttons_anzeigen();
                    #endregion p_v_navigations_buttons_anzeigen
                    #region p_v_dgv_daten_refresh
                    // Refreshes the grid last, after its scroll position has already been set
                    // back.
                    l_frm_dgv.p_v_dgv_daten_refresh();
                    #endregion p_v_dgv_daten_refresh
                }
            }
        }

        /// <summary>
        /// Deletes records of the table attached to the menu item. Unlike the insert handler it
        /// captures no scroll position, so the grid is neither restored nor refreshed here.
        /// Checkpoints: "1" cast, "2" delete.
        /// </summary>
        internal static void p_v_fb_datensaetze_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Datensätze löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
                x = false;
                // Only the table object is passed; any grid window it belongs to is reached, if at
                // all, by the worker.
                x = cls_menue_code.p_f_fb_datensaetze_loeschen(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Datensätze löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
            }
        }

        /// <summary>
        /// Pastes data into a table. It is identical to the handler for pasting with options except
        /// for the second argument, false here, which the worker receives as its option switch.
        /// Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_fb_daten_einfuegen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Daten einfügen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
                x = false;
                // The literal false is the only difference from the options variant below.
                x = cls_menue_code.p_f_fb_daten_einfuegen(l_fb_tabelle_basis, false);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Daten einfügen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
            }
        }

        /// <summary>
        /// Same flow as plain pasting, but it passes true as the second argument of
        /// p_f_fb_daten_einfuegen. Checkpoints: "1" cast, "2" paste.
        /// </summary>
        internal static void p_v_fb_daten_einfuegen_mit_optionen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Daten einfügen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
                x = false;
                // The literal true selects the options path of the shared paste worker.
                x = cls_menue_code.p_f_fb_daten_einfuegen(l_fb_tabelle_basis, true);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Daten einfügen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
            }
        }

        /// <summary>
        /// Copies table data through p_f_fb_daten_kopieren. Checkpoints: "1" when the sender yields
        /// no table, "2" when the copy returns false.
        /// </summary>
        internal static void p_v_fb_daten_kopieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Daten kopieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
                x = false;
                x = cls_menue_code.p_f_fb_daten_kopieren(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Daten kopieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
            }
        }

        /// <summary>
        /// Copies table data including the header through its own worker instead of a flag on the
        /// plain copy worker. Same two checkpoints.
        /// </summary>
        internal static void p_v_fb_daten_kopieren_mit_ueberschrift_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Daten kopieren mit Überschrift (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
                x = false;
                x = cls_menue_code.p_f_fb_daten_kopieren_mit_ueberschrift(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Daten kopieren mit Überschrift (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht-Tabellen)
            }
        }

        /// <summary>
        /// Deletes data shown in a grid window. It differs from the record-deletion handler because
        /// it gets a frm_dgv from the sender rather than a table object, so the worker acts on the
        /// grid. Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_fb_daten_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                // A grid-window cast: the sender must lead to a frm_dgv, not to a table or
                // database object.
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Daten löschen (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_fb_daten_loeschen(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Daten löschen (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Changes the stored connection data of the database attached to the menu item.
        /// Checkpoints: "1" cast, "2" p_f_fb_db_verbindung_aendern.
        /// </summary>
        internal static void p_v_fb_db_verbindung_aendern_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Verbindungsdaten ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_db_verbindung_aendern(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Verbindungsdaten ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Shows the p_info text of the database attached to the menu item in an information box.
        /// There is no worker call and no result flag, so the cast is the only checkpoint and can
        /// only report code "1".
        /// </summary>
        internal static void p_v_tn_verbindung_info_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region MsgBox
                // IsNullOrEmpty treats a null and a "" info string alike, so both fall through to
                // the fixed fallback text.
                if (!string.IsNullOrEmpty(l_fb_datenbank.p_info))
                {
                    // The same message-box helper is used in both branches; only the text differs,
                    // and the remaining arguments are identical.
                    cls_msgbox.p_f_frm_msgbox_information_ok
                        (l_fb_datenbank.p_info, false, null, true);
                }
                else
                {
                    cls_msgbox.p_f_frm_msgbox_information_ok
                        ("Keine Info vorhanden.", false, null, true);
                }
                #endregion MsgBox
            }
        }

        /// <summary>
        /// Opens the first connection to a database, then clears the tree selection. Checkpoints:
        /// "1" cast, "2" when p_f_fb_db_connection_open_first returns false.
        /// </summary>
        internal static void p_v_fb_db_verbinden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Verbinden (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_db_connection_open_first(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Verbinden (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)

                #region DB Register TreeView SelectedNode entfernen
                // Reached only after a successful connect, so a failed connect leaves the current
                // tree node selected.
                cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.SelectedNode = null;
                #endregion DB Register TreeView SelectedNode entfernen
            }
        }

        /// <summary>
        /// Connects under a chosen login. It has the same shape as the connect handler: the cast,
        /// the worker, then the tree selection is cleared only when both checkpoints passed.
        /// </summary>
        internal static void p_v_fb_db_anmelden_als_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Anmelden als (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_db_anmelden_als(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Anmelden als (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)

                #region DB Register TreeView SelectedNode entfernen
                cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.SelectedNode = null;
                #endregion DB Register TreeView SelectedNode entfernen
            }
        }

        /// <summary>
        /// Disconnects a database completely, closes its database window if one is open, and clears
        /// the tree selection. The window is closed only after p_f_fb_db_trennen_komplett reports
        /// success, so a failed disconnect leaves the window open. Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_fb_db_trennen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Trennen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_db_trennen_komplett(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Trennen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)

                #region frm_datenbank schließen
                // The window reference is tested for null, because a database can be disconnected
                // without a window being open.
                if (l_fb_datenbank.p_frm_datenbank != null)
                {
                    l_fb_datenbank.p_frm_datenbank.Close();
                }
                #endregion frm_datenbank schließen

                #region DB Register TreeView SelectedNode entfernen
                cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.SelectedNode = null;
                #endregion DB Register TreeView SelectedNode entfernen
            }
        }

        /// <summary>
        /// Cleans up a database. The worker returns void, so its outcome is not checked: once the
        /// cast passes, the tree selection is cleared whatever the clean-up did.
        /// </summary>
        internal static void p_v_fb_db_bereinigen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Bereinigen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                // No result flag is read and p_stop is not checked after this call, so the next
                // step always runs.
                cls_menue_code.p_v_fb_db_bereinigen(l_fb_datenbank);
                #endregion Bereinigen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)

                #region DB Register TreeView SelectedNode entfernen
                cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.SelectedNode = null;
                #endregion DB Register TreeView SelectedNode entfernen
            }
        }

        /// <summary>
        /// Starts the internal clean-up. Like the plain clean-up it calls a void worker with no
        /// result check, but it leaves the tree selection unchanged.
        /// </summary>
        internal static void p_v_fb_db_intern_bereinigen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Interne Bereinigung (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                cls_menue_code.p_v_fb_db_intern_bereinigen(l_fb_datenbank);
                #endregion Interne Bereinigung (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Shows connection information through a void worker. The cast is the only checkpoint,
        /// with code "1".
        /// </summary>
        internal static void p_v_fb_db_verbindung_info_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Verbindungsinfo (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                cls_menue_code.p_v_fb_db_verbindung_info(l_fb_datenbank);
                #endregion Verbindungsinfo (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Repairs a database through a void worker and then always clears the tree selection,
        /// because no result is checked between the two steps.
        /// </summary>
        internal static void p_v_fb_db_reparieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Reparieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                cls_menue_code.p_v_fb_db_reparieren(l_fb_datenbank);
                #endregion Reparieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)

                #region DB Register TreeView SelectedNode entfernen
                cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.SelectedNode = null;
                #endregion DB Register TreeView SelectedNode entfernen
            }
        }

        /// <summary>
        /// Converts a database to a newer on-disk structure version. Before calling the converter,
        /// it compares the stored ODS version with pc_txt.fb_ods_13_1 and stops with an information
        /// message when they are equal. Only that exact value is caught; every other value goes on
        /// to conversion.
        /// </summary>
        internal static void p_v_fb_db_konvertieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Prüfen, ob Datenbank bereits höchstmögliche von Software unterstützte ODS ist
                // A plain equality test against one constant. The comparison does not rank
                // versions, so only that exact value stops the conversion.
                if (l_fb_datenbank.p_fb_ods_version == pc_txt.fb_ods_13_1)
                {
                    cls_msgbox.p_f_frm_msgbox_information_ok
                        ("Die Datenbank hat bereits die zur Zeit\r\nmit dieser Software höchste mögliche ODS Version 13.1.", true, null, false);
                    // return leaves the method directly instead of using break. Since nothing
                    // follows the loop, the effect is the same, and p_stop is not touched in this
                    // case.
                    return;
                }
                #endregion Prüfen, ob Datenbank bereits höchstmögliche von Software unterstützte ODS ist

                #region Konvertieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                // A void worker: whatever the conversion does, this handler checks no result
                // afterwards.
                cls_menue_code.p_v_fb_db_konvertieren(l_fb_datenbank);
                #endregion Konvertieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Determines the ODS version through a void worker. The only checkpoint is the cast.
        /// </summary>
        internal static void p_v_fb_db_ods_version_ermitteln_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region ODS Version ermitteln (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                cls_menue_code.p_v_fb_db_ods_version_ermitteln(l_fb_datenbank);
                #endregion ODS Version ermitteln (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Opens a quick view of the database attached to the menu item. It uses i instead of y as
        /// the run-once loop variable; the pattern is the same, with one checkpoint for the cast.
        /// </summary>
        internal static void p_v_schnellansicht_click(object sender, EventArgs e)
        {
            #region p_v_default()
            cls_startwerte.p_v_default();
            #endregion p_v_default()

            #region let all Local Variables
            cls_fb_datenbank l_fb_datenbank = null;
            int z_err = 0;
            #endregion let all Local Variables

            for (byte i = 1; i == 1; i++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region p_v_schnellansich()
                // A void call. Nothing after it reads its outcome.
                cls_menue_code.p_v_schnellansicht(l_fb_datenbank);
                #endregion p_v_schnellansich()
            }
        }

        /// <summary>
        /// Writes the SQL log of the database. The void worker is called once the cast succeeds,
        /// and the cast is the only checkpoint.
        /// </summary>
        internal static void p_v_fb_db_sql_log_schreiben_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region SQL Log FB_DB_SQL_Log schreiben (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                cls_menue_code.p_v_fb_sql_log_schreiben(l_fb_datenbank);
                #endregion SQL Log FB_DB_SQL_Log schreiben (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Opens the SQL log file of the database through a void worker. The only checkpoint, code
        /// "1", guards the cast.
        /// </summary>
        internal static void p_v_fb_db_sql_log_oeffnen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region SQL-Log öffnen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                cls_menue_code.p_v_fb_sql_log_oeffnen(l_fb_datenbank);
                #endregion SQL-Log öffnen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }
        #endregion Datenbank

        #region FB-Spalte
        /// <summary>
        /// Deletes a table column. Where the column comes from depends on the database window's
        /// multiselection mode: with the mode off, it comes from the sender; with it on, from the
        /// Tag of the window's last selected column node. After a successful deletion in
        /// multiselection mode, the mode is switched off. Checkpoints: "1" context menu, "2"
        /// database window, "3" column, "4" delete.
        /// </summary>
        internal static void p_v_spalte_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_datenbank l_frm_datenbank = null;
            cls_fb_spalte l_fb_spalte = null;
            ContextMenuStrip contextmenustrip = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast sender to cms
                contextmenustrip = null;
                // The context menu itself is needed later to reset the back color of its item
                // named Multiselektion.
                contextmenustrip = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                z_err = checked(z_err + 1);
                if (contextmenustrip == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast sender to cms

                #region Cast Sender zu frm_datenbank
                l_frm_datenbank = null;
                // The database window holds the multiselection state, so it has to be found before
                // the column can be chosen.
                l_frm_datenbank = cls_konvertierung.p_f_cms_tsmi_frm_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_frm_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu frm_datenbank

                #region Cast Sender zu Param
                l_fb_spalte = null;
                // The mode flag decides the column source. With the flag false, the column
                // attached to the menu item is used directly.
                if (l_frm_datenbank.p_fb_spalten_multiselektion == false)
                {
                    l_fb_spalte = cls_konvertierung.p_f_cms_tsmi_fb_spalte(sender);
                }
                else
                {
                    // The null-conditional operator makes the type pattern test null when there is
                    // no last selected node, and the pattern also rejects a Tag that is not a
                    // cls_fb_spalte. Either way l_fb_spalte stays null and checkpoint "3" fails.
                    if (l_frm_datenbank.p_tn_fb_spalte_letzte_selektiert?.Tag is cls_fb_spalte l_fb_spalte_)
                    {
                        l_fb_spalte = l_fb_spalte_;
                    }
                }

                z_err = checked(z_err + 1);
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Spalte Löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                // The deletion receives exactly the column chosen above, from the sender or from
                // the last selected node.
                x = cls_menue_code.p_f_fb_spalte_loeschen(l_fb_spalte);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Spalte Löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)

                #region Multiselektionswerte zurücksetzen
                // Runs only after a successful deletion. In multiselection mode it clears the
                // stored node, turns the mode off and gives the menu item its default back color,
                // so the next right-click again works on a single column.
                if (l_frm_datenbank.p_fb_spalten_multiselektion == true)
                {
                    l_frm_datenbank.p_tn_fb_spalte_letzte_selektiert = null;
                    l_frm_datenbank.p_fb_spalten_multiselektion = false;
                    // The item is looked up by the key "Multiselektion" in the strip's item
                    // collection, so it depends on an item with that Name being present in this
                    // context menu.
                    contextmenustrip.Items["Multiselektion"].BackColor = cls_statics.p_color_fb_db_tn_backcolor_default;
                }
                #endregion Multiselektionswerte zurücksetzen
            }
        }

        /// <summary>
        /// Changes a column's definition. It takes the column from the sender, finds its table,
        /// reloads the table's column list from the database, looks up the fresh entry for the same
        /// tree node name, and passes that fresh entry to the editor. Checkpoints: "1" cast, "2" no
        /// table, "3" reload failed, "4" no list, "5" no tree node, "6" no match, "7" change
        /// failed.
        /// </summary>
        internal static void p_v_spalte_aendern_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            cls_fb_spalte l_fb_spalte = null;
            cls_fb_spalte l_fb_spalte_aktuell = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_spalte = null;
                // This column object is used only to reach its table and tree node name; the
                // change itself works on the reloaded copy.
                l_fb_spalte = cls_konvertierung.p_f_cms_tsmi_fb_spalte(sender);

                z_err = checked(z_err + 1);
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB-Tabelle_Basis from fb-Spalte
                // The table reference is checked before it is assigned, so a column without a
                // table stops with code "2" and nothing below runs.
                z_err = checked(z_err + 1);
                if (l_fb_spalte.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = l_fb_spalte.p_fb_tabelle_basis;
                #endregion FB-Tabelle_Basis from fb-Spalte

                #region Spaltendaten aus DB holen (aktualisieren)
                x = false;
                // Reloads the table's column data from the database. The two true arguments are
                // passed unchanged in all three column handlers that use this call.
                x = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, true);
                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Spaltendaten aus DB holen (aktualisieren)

                #region l_fb_spalte_aktuell ermitteln
                z_err = checked(z_err + 1);
                // The reload may leave the list null. Testing it here keeps the lookup below from
                // running on a null list; a null list reports code "4".
                if (l_fb_tabelle_basis.p_liste_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                z_err = checked(z_err + 1);
                // The lookup key comes from the column's tree node, so a column without a node
                // stops with code "5".
                if (l_fb_spalte.p_tn_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_fb_spalte_aktuell = null;
                // Looks up by the Name of the tree node, not by a field of the column object.
                // Example: a node named "PREIS" selects the reloaded entry matched by "PREIS"; if
                // the reload no longer lists it, the null result reports code "6".
                l_fb_spalte_aktuell = l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name
                    (l_fb_spalte.p_tn_fb_spalte.Name);

                z_err = checked(z_err + 1);
                if (l_fb_spalte_aktuell == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion l_fb_spalte_aktuell ermitteln

                #region Spalte ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                // The change works on the reloaded entry, so it sees the column's definition as
                // the database returned it during this click.
                x = cls_menue_code.p_f_fb_spalte_aendern(l_fb_spalte_aktuell);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Spalte ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Renames a column through the same reload-and-lookup sequence as the change handler, with
        /// the same seven checkpoints. Only the final call differs: it receives both the table and
        /// the reloaded column.
        /// </summary>
        internal static void p_v_spalte_umbenennen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            cls_fb_spalte l_fb_spalte = null;
            cls_fb_spalte l_fb_spalte_aktuell = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_spalte = null;
                l_fb_spalte = cls_konvertierung.p_f_cms_tsmi_fb_spalte(sender);

                z_err = checked(z_err + 1);
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB-Tabelle_Basis from fb-Spalte
                z_err = checked(z_err + 1);
                if (l_fb_spalte.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = l_fb_spalte.p_fb_tabelle_basis;
                #endregion FB-Tabelle_Basis from fb-Spalte

                #region Spaltendaten aus DB holen (aktualisieren)
                x = false;
                // Reloads the table's columns before renaming, so the rename works on the
                // definition read from the database during this click.
                x = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, true);
                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Spaltendaten aus DB holen (aktualisieren)

                #region l_fb_spalte_aktuell ermitteln
                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis.p_liste_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                z_err = checked(z_err + 1);
                if (l_fb_spalte.p_tn_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_fb_spalte_aktuell = null;
                // Same lookup by tree node name as in the change handler; a missing entry stops
                // with code "6".
                l_fb_spalte_aktuell = l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name
                    (l_fb_spalte.p_tn_fb_spalte.Name);

                z_err = checked(z_err + 1);
                if (l_fb_spalte_aktuell == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion l_fb_spalte_aktuell ermitteln

                #region Spalte umbenennen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                // The table is passed alongside the column, unlike the change worker, which
                // receives only the column.
                x = cls_menue_code.p_f_fb_spalte_umbenennen(l_fb_tabelle_basis, l_fb_spalte_aktuell);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Spalte umbenennen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Changes the position of a column in its table. It uses the same reload, lookup and
        /// seven-checkpoint sequence, then passes the table and the reloaded column to
        /// p_f_fb_spalte_reihenfolge_aendern.
        /// </summary>
        internal static void p_v_spalte_reihenfolge_aendern_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            cls_fb_spalte l_fb_spalte = null;
            cls_fb_spalte l_fb_spalte_aktuell = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_spalte = null;
                l_fb_spalte = cls_konvertierung.p_f_cms_tsmi_fb_spalte(sender);

                z_err = checked(z_err + 1);
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB-Tabelle_Basis from fb-Spalte
                z_err = checked(z_err + 1);
                if (l_fb_spalte.p_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = l_fb_spalte.p_fb_tabelle_basis;
                #endregion FB-Tabelle_Basis from fb-Spalte

                #region Spaltendaten aus DB holen (aktualisieren)
                x = false;
                // The column order is read fresh from the database here, before the reorder dialog
                // uses the reloaded column.
                x = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, true);
                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Spaltendaten aus DB holen (aktualisieren)

                #region l_fb_spalte_aktuell ermitteln
                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis.p_liste_fb_spalten == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                z_err = checked(z_err + 1);
                if (l_fb_spalte.p_tn_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                l_fb_spalte_aktuell = null;
                // The node name picks the reloaded entry that the reorder step works on.
                l_fb_spalte_aktuell = l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name
                    (l_fb_spalte.p_tn_fb_spalte.Name);

                z_err = checked(z_err + 1);
                if (l_fb_spalte_aktuell == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion l_fb_spalte_aktuell ermitteln

                #region Spalte Reihenfolge ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_menue_code.p_f_fb_spalte_reihenfolge_aendern(l_fb_tabelle_basis, l_fb_spalte_aktuell);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Spalte Reihenfolge ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Toggles column multiselection in a database window. Switching on stores the mode, colors
        /// the clicked column's node as selected and clears the tree selection. Switching off
        /// resets the colors of all sibling column nodes, the menu item and the node, then clears
        /// the stored node and the mode. Checkpoints: "1" context menu, "2" window; then "3" column
        /// when switching on, or "3" last column and "4" color reset when switching off.
        /// </summary>
        internal static void p_v_multiselektion_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_datenbank l_frm_datenbank = null;
            cls_fb_spalte l_fb_spalte_last = null;
            ContextMenuStrip contextmenustrip = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast sender to cms
                contextmenustrip = null;
                // The context menu is fetched even when switching on, although only the switch-off
                // branch uses it to reset the Multiselektion item color.
                contextmenustrip = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                z_err = checked(z_err + 1);
                if (contextmenustrip == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast sender to cms

                #region Cast Sender zu frm_datenbank
                l_frm_datenbank = null;
                l_frm_datenbank = cls_konvertierung.p_f_cms_tsmi_frm_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_frm_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu frm_datenbank

                #region Programmfunktion setzen
                // Sets the program function to spalte_multiselection for this window's database
                // before either branch runs.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_multiselection, pc_enum.sub_funktion.none,
                    l_frm_datenbank.p_fb_datenbank);
                #endregion Programmfunktion setzen

                // false means the mode is off, so this branch switches it on.
                if (l_frm_datenbank.p_fb_spalten_multiselektion == false)
                {
                    l_frm_datenbank.p_fb_spalten_multiselektion = true;
                    // Clears the stored last selected node; nothing in this handler sets it again.
                    l_frm_datenbank.p_tn_fb_spalte_letzte_selektiert = null;
                    l_fb_spalte_last = null;
                    // When switching on, the column comes from the sender, not from a stored node.
                    l_fb_spalte_last = cls_konvertierung.p_f_cms_tsmi_fb_spalte(sender);

                    z_err = checked(z_err + 1);
                    if (l_fb_spalte_last == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                            (true, true, false, string.Format("{0}", z_err));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    // Colors the clicked column's tree node with the selection color. This reads
                    // p_tn_fb_spalte directly, with no null test on the node.
                    l_fb_spalte_last.p_tn_fb_spalte.BackColor = cls_statics.p_color_tn_selektiert;
                    // Clears the tree's SelectedNode, so the node shows its back color instead of
                    // the selection highlight.
                    l_frm_datenbank.p_trv_db_objekte.SelectedNode = null;
                }
                else
                {
                    l_fb_spalte_last = null;
                    // When switching off, the column comes from the stored last selected node. A
                    // missing node or a Tag that is not a column leaves l_fb_spalte_last null and
                    // reports code "3".
                    if (l_frm_datenbank.p_tn_fb_spalte_letzte_selektiert?.Tag is cls_fb_spalte l_tag_spalte)
                    {
                        l_fb_spalte_last = l_tag_spalte;
                    }

                    z_err = checked(z_err + 1);
                    if (l_fb_spalte_last == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                            (true, true, false, string.Format("{0}", z_err));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }
                    x = false;
                    // Resets the back color of every node that shares the column's parent. A false
                    // result reports code "4" and skips the resets below.
                    x = pr_f_multiselektion_deaktivieren(l_fb_spalte_last);

                    z_err = checked(z_err + 1);
                    if (!x)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                            (true, true, false, string.Format("{0}", z_err));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Resets the Multiselektion menu item, found by its Name key, to the default
                    // node back color.
                    contextmenustrip.Items["Multiselektion"].BackColor = cls_statics.p_color_fb_db_tn_backcolor_default;
                    // Also resets the column's own node. The helper above has already painted
                    // every sibling, this node included.
                    l_fb_spalte_last.p_tn_fb_spalte.BackColor = cls_statics.p_color_fb_db_tn_backcolor_default;
                    l_frm_datenbank.p_tn_fb_spalte_letzte_selektiert = null;
                    // Turning the flag off here means the next click on this item takes the
                    // switch-on branch again.
                    l_frm_datenbank.p_fb_spalten_multiselektion = false;
                    // Clears the selection through the TreeView that owns the column node.
                    l_fb_spalte_last.p_tn_fb_spalte.TreeView.SelectedNode = null;
                }
            }

            #region Programmfunktion setzen
            // Runs outside the loop, so it also runs after a break, as long as a column was
            // obtained. In both branches l_fb_spalte_last is set before the later checkpoints.
            // Whenever a column was found, the function set at the start of the loop is therefore
            // replaced by none with sub-function datenbank_schliessen.
            if (l_fb_spalte_last != null)
            {
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen,
                    l_fb_spalte_last.p_fb_tabelle_basis.p_fb_datenbank);
            }
            #endregion Programmfunktion setzen
        }

        /// <summary>
        /// Opens the direct SQL window for the database attached to the menu item. The cast is its
        /// only checkpoint, and the void call to p_v_direktfenster has no result to check.
        /// </summary>
        internal static void p_v_direktfenster_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Direktfenster öffnen (Datenbank-Ansicht DIREKTFENSTER-Ansicht)
                cls_menue_code.p_v_direktfenster(l_fb_datenbank);
                #endregion Direktfenster öffnen (Datenbank-Ansicht DIREKTFENSTER-Ansicht)
            }
        }

        /// <summary>
        /// Gives every node under the column node's parent the default back color, and returns true
        /// only when that completed with the stop flag still false. The first loop validates the
        /// argument (code "1"). If the stop flag is then true, false is returned, even when it was
        /// already true on entry. The second loop gets the parent (code "2" on an exception, code
        /// "3" when the parent is null) and paints the children.
        /// </summary>
        private static bool pr_f_multiselektion_deaktivieren(cls_fb_spalte l_fb_spalte)
        {
            // Runs again here, in the middle of the calling handler, because every method in this
            // class begins with it.
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            TreeNode l_tn_parent = null;
            TreeNode l_tn_child = null;
            // The result starts false and is set to true only in the last statement of the second
            // loop, so any break leaves it false.
            bool l_f_erg = false;
            #endregion Variablen
            l_f_erg = false;

            for (byte i = 1; i == 1; i++)
            {
                z_err = checked(z_err + 1);
                if (l_fb_spalte == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            // Separates validation from work: a null argument or an already-set stop flag ends the
            // method before any tree node is touched.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return l_f_erg;
            }

            for (byte i = 1; i == 1; i++)
            {
                #region TreeView Backcolor Reset
                // The parent read sits in a try because p_tn_fb_spalte may be null. An exception
                // is reported through cls_try.p_f_err with code "2" and leaves l_tn_parent null,
                // so the next checkpoint stops with code "3".
                try
                {
                    z_err = checked(z_err + 1);
                    l_tn_parent = null;
                    l_tn_parent = l_fb_spalte.p_tn_fb_spalte.Parent;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err));
                }

                z_err = checked(z_err + 1);
                // A column node at the top level of its tree has a null Parent, so it also stops
                // here with code "3".
                if (l_tn_parent == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Visits each child by index. Example: a parent with 5 column nodes gets all 5,
                // including the column passed in, set to the default back color, whether or not
                // they were highlighted.
                for (int j = 0; j < l_tn_parent.Nodes.Count; j++)
                {
                    l_tn_child = null;
                    l_tn_child = l_tn_parent.Nodes[j];
                    l_tn_child.BackColor = cls_statics.p_color_fb_db_tn_backcolor_default;
                }
                #endregion TreeView Backcolor Reset

                // Reads the stop flag again after painting, so true is returned only if the flag
                // is still false at this point.
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                l_f_erg = true;
            }
            return l_f_erg;
        }
        #endregion FB-Spalte

        #region FB-Tabelle
        /// <summary>
        /// Creates a table in the database attached to the menu item. Checkpoints: "1" cast, "2"
        /// p_f_fb_tabelle_anlegen returns false.
        /// </summary>
        internal static void p_v_fb_tabelle_anlegen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Tabelle anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_tabelle_anlegen(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Tabelle anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Creates a table from a CSV file for the database attached to the menu item, with the
        /// usual cast and result checkpoints, "1" and "2".
        /// </summary>
        internal static void p_v_fb_tabelle_aus_csv_datei_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Tabelle aus csv datei (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_tabelle_aus_csv_datei(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Tabelle aus csv datei (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Exports a table to a CSV file. Besides the table, it passes a Form to the worker: the
        /// menu item's Tag when that Tag is a frm_datenbank, otherwise null. Checkpoints: "1" cast,
        /// "2" export.
        /// </summary>
        internal static void p_v_fb_tabelle_export_nach_csv_datei_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            Form l_form = null;
            ToolStripMenuItem l_tsmi = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region l_form
                l_form = null;
                // Only a ToolStripMenuItem sender is examined; any other sender type leaves l_form
                // null.
                if (sender is ToolStripMenuItem)
                {
                    l_tsmi = null;
                    l_tsmi = sender as ToolStripMenuItem;
                    if (l_tsmi.Tag != null)
                    {
                        // GetType() == typeof compares exact runtime types, so a Tag of a class
                        // derived from frm_datenbank is not taken and l_form stays null.
                        if (l_tsmi.Tag.GetType() == typeof(frm_datenbank))
                        {
                            l_form = l_tsmi.Tag as Form;
                        }
                    }
                }
                #endregion l_form

                #region Tabelle nach csv datei (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                // l_form may be null here; the table object has already passed its null check.
                x = cls_menue_code.p_f_fb_tabelle_export_nach_csv_datei(l_fb_tabelle_basis, l_form);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Tabelle nach csv datei (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Drops a table through p_f_fb_tabelle_loeschen. Code "1" is reported when the sender
        /// yields no table, code "2" when the worker returns false.
        /// </summary>
        internal static void p_v_fb_tabelle_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Tabelle Löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_tabelle_loeschen(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Tabelle Löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Shows a table's data. It takes the table and, as in the CSV export, an optional owning
        /// Form from the menu item's Tag, accepted only when the Tag's exact type is frm_datenbank.
        /// Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_fb_tabelle_daten_anzeigen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            Form l_form = null;
            ToolStripMenuItem l_tsmi = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region l_form
                l_form = null;
                if (sender is ToolStripMenuItem)
                {
                    l_tsmi = null;
                    l_tsmi = sender as ToolStripMenuItem;
                    if (l_tsmi.Tag != null)
                    {
                        // The same exact-type test as in the export handler: any other Tag type
                        // gives a null form.
                        if (l_tsmi.Tag.GetType() == typeof(frm_datenbank))
                        {
                            l_form = l_tsmi.Tag as Form;
                        }
                    }
                }
                #endregion l_form

                #region FB-Tabelle Daten anzeigen v2 (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                // Calls the v2 display worker with the table and the possibly null form.
                x = cls_menue_code.p_f_fb_tabelle_daten_anzeigen_v2(l_fb_tabelle_basis, l_form);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB-Tabelle Daten anzeigen v2 (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Copies a table's name through p_f_tabelle_name_kopieren. There are two checkpoints: cast
        /// "1" and result "2".
        /// </summary>
        internal static void p_v_fb_tabelle_name_kopieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Tabellenname kopieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_tabelle_name_kopieren(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Tabellenname kopieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Shows a table's columns through the v2 worker. A failed cast reports "1", a false result
        /// "2".
        /// </summary>
        internal static void p_v_fb_tabelle_spalten_anzeigen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Tabelle Spalten Anzeigen V2 (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_tabelle_spalten_anzeigen_v2(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Tabelle Spalten Anzeigen V2 (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        internal static void p_v_fb_tabelle_umbenennen_click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Changes a table's primary key. Unlike most handlers here it delegates to
        /// cls_code_fb_primary_key rather than cls_menue_code. Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_fb_primary_key_aendern_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Primärschlüssel ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_code_fb_primary_key.p_f_primary_key_aendern(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Primärschlüssel ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Refreshes a table object through cls_code.p_f_fb_tabelle_aktualisieren. A failed cast
        /// reports "1", a failed refresh "2".
        /// </summary>
        internal static void p_v_fb_tabelle_aktualisieren_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Tabelle aktualisieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_code.p_f_fb_tabelle_aktualisieren(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Tabelle aktualisieren (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }
        #endregion FB-Tabelle

        #region Filtern-Abfragen
        /// <summary>
        /// Filters table data for NULL values through its own worker. The filter handlers in this
        /// group differ only in the worker they call, and each reports "1" for the cast and "2" for
        /// the worker.
        /// </summary>
        internal static void p_v_filtern_ist_null_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Filtern ist null (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_menue_code.p_f_filtern_ist_null(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Filtern ist null (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Filters table data for non-NULL values. The check order is the same as in the other
        /// filter handlers.
        /// </summary>
        internal static void p_v_filtern_ist_nicht_null_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Filtern ist nicht null (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_menue_code.p_f_filtern_ist_nicht_null(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Filtern ist nicht null (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Runs the equality filter on the table attached to the menu item.
        /// </summary>
        internal static void p_v_filtern_ist_gleich_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Filtern ist gleich (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_menue_code.p_f_filtern_ist_gleich(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Filtern ist gleich (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Runs the inequality filter. The table must come from the sender, or the handler stops
        /// with code "1".
        /// </summary>
        internal static void p_v_filtern_ist_ungleich_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Filtern ist ungleich (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_menue_code.p_f_filtern_ist_ungleich(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Filtern ist ungleich (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }

        /// <summary>
        /// Runs the wildcard filter through p_f_filtern_nach_joker, with the usual two checkpoints.
        /// </summary>
        internal static void p_v_filtern_nach_joker_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Filtern nach Joker (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
                x = false;
                x = cls_menue_code.p_f_filtern_nach_joker(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Filtern nach Joker (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick) (Datenbank-Ansicht TABELLE-Ansicht)
            }
        }
        #endregion Filtern-Abfragen

        #region Auswertung Tabelle
        /// <summary>
        /// Counts the rows shown in a grid window. The sender must yield a frm_dgv; code "1" marks
        /// a failed cast and code "2" a false result.
        /// </summary>
        internal static void p_v_anzahl_angezeigte_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Anzahl angezeigte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_anzahl_angezeigte(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Anzahl angezeigte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Counts the selected rows of the grid window attached to the menu item.
        /// </summary>
        internal static void p_v_anzahl_selektierte_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Anzahl selektierte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_anzahl_selektierte(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Anzahl selektierte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Sums the values shown in the grid window through p_f_summe_angezeigte. The handler
        /// itself only checks the cast and the result.
        /// </summary>
        internal static void p_v_summe_angezeigte_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Summe angezeigte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_summe_angezeigte(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Summe angezeigte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Sums the selected values in the grid window, with the same two checkpoints as the other
        /// evaluation handlers.
        /// </summary>
        internal static void p_v_summe_selektierte_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region Summe selektierte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_summe_selektierte(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Summe selektierte (frm_dgv_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }
        #endregion Auswertung Tabelle

        #region diverse Tabellen-Funktionen
        /// <summary>
        /// Opens the BLOB editor for a grid window. This is the one handler here that calls
        /// cls_menues instead of cls_menue_code. Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_blob_editor_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region BLOB-Editor öffnen (frm_dgv_fenster/menue)
                x = false;
                x = cls_menues.p_f_blob_editor_oeffnen(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion BLOB-Editor öffnen (frm_dgv_fenster/menue)
            }
        }

        /// <summary>
        /// Changes which grid columns are visible. It passes the DataGridView inside the window
        /// rather than the window itself.
        /// </summary>
        internal static void p_v_dgv_spalten_sichtbarkeit_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region DGV Spalten Sichtbarkeit (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                // Reads p_dgv_daten with no null test of its own; only the window has been
                // checked.
                x = cls_menue_code.p_f_dgv_spalten_sichtbarkeit(l_frm_dgv.p_dgv_daten);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Spalten Sichtbarkeit (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Moves grid columns. Unlike the visibility and reset handlers, it passes the whole
        /// frm_dgv to its worker.
        /// </summary>
        internal static void p_v_dgv_spalten_verschieben_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region DGV Spalten verschieben (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_dgv_spalten_verschieben(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Spalten verschieben (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Resets the column order of the grid. It passes the window's DataGridView to the worker,
        /// with the usual checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_dgv_spalten_verschiebung_zuruecksetzen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region DGV Spalten Verschiebung Zurücksetzen (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_dgv_spalten_verschiebung_zuruecksetzen(l_frm_dgv.p_dgv_daten);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Spalten Verschiebung Zurücksetzen (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Sets the column width mode of a grid, chosen by the Name of the clicked menu item. The
        /// grid comes from a frm_dgv when the sender yields one, otherwise directly from the
        /// sender. Checkpoints: "1" no menu item, "2" no grid, "3" no matching name or a false
        /// worker result.
        /// </summary>
        internal static void p_v_dgv_spaltenbreite_einstellen(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            DataGridView l_dgv = null;
            ToolStripMenuItem l_tsmi = null;
            string l_txt = null;
            bool x = false;
            #endregion Variablen

            for (byte i = 1; i == 1; i++)
            {
                #region Cast tsmi in sender
                l_tsmi = null;
                // The menu item is needed for its Name, which selects the width mode below.
                l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

                z_err = checked(z_err + 1);
                if (l_tsmi == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast tsmi in sender

                #region l_txt
                l_txt = string.Empty;
                // The menu item's Name, not its Text, is the dispatch key, so renaming an item
                // changes which branch it reaches.
                l_txt = l_tsmi.Name;
                #endregion l_txt

                #region Cast
                #region frm_dgv
                l_frm_dgv = null;
                // No checkpoint here: a null window is allowed and only switches the grid source
                // below.
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);
                #endregion frm_dgv

                #region dgv
                l_dgv = null;
                // Grid windows supply their inner grid. Menus on a bare grid supply it through
                // p_f_cms_tsmi_dgv. Only the resulting grid is checked.
                if (l_frm_dgv == null)
                {
                    l_dgv = cls_konvertierung.p_f_cms_tsmi_dgv(sender);
                }
                else
                {
                    l_dgv = l_frm_dgv.p_dgv_daten;
                }

                z_err = checked(z_err + 1);
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion dgv
                #endregion Cast

                #region x
                x = false;
                // Compares Names exactly and case-sensitively. Example: "Alle Sichtbaren" maps to
                // DisplayedCells. A Name matching none of the six leaves x false, which is
                // reported with code "3" although no worker ran.
                if (l_txt == "Spaltenbreite ...")
                {
                    // None is passed for the item "Spaltenbreite ...", so the worker gets no
                    // automatic sizing mode for that choice.
                    x = cls_menue_code.p_f_dgv_spaltenbreite
                        (l_dgv, DataGridViewAutoSizeColumnMode.None);
                }
                else if (l_txt == "Alle")
                {
                    // "Alle" selects AllCells, sizing columns to every cell, header included.
                    x = cls_menue_code.p_f_dgv_spaltenbreite
                        (l_dgv, DataGridViewAutoSizeColumnMode.AllCells);
                }
                else if (l_txt == "Spaltenkopf")
                {
                    x = cls_menue_code.p_f_dgv_spaltenbreite
                        (l_dgv, DataGridViewAutoSizeColumnMode.ColumnHeader);
                }
                else if (l_txt == "Alle Sichtbaren")
                {
                    x = cls_menue_code.p_f_dgv_spaltenbreite
                        (l_dgv, DataGridViewAutoSizeColumnMode.DisplayedCells);
                }
                else if (l_txt == "Alle ohne Spaltenkopf")
                {
                    // The "ohne Spaltenkopf" variants choose the ExceptHeader modes, which leave
                    // the header out of the width calculation.
                    x = cls_menue_code.p_f_dgv_spaltenbreite
                        (l_dgv, DataGridViewAutoSizeColumnMode.AllCellsExceptHeader);
                }
                else if (l_txt == "Alle Sichtbaren ohne Spaltenkopf")
                {
                    x = cls_menue_code.p_f_dgv_spaltenbreite
                        (l_dgv, DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader);
                }

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion x
            }
        }

        /// <summary>
        /// Turns off automatic column sizing on a grid. The grid is found as in the width handler,
        /// using a conditional expression. The menu item and its Name are read but not used for
        /// dispatch. Checkpoints: "1" item, "2" grid, "3" result.
        /// </summary>
        internal static void p_v_dgv_spaltenbreite_auto_aufheben(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            DataGridView l_dgv = null;
            ToolStripMenuItem l_tsmi = null;
            string l_txt = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast tsmi in sender
                l_tsmi = null;
                l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

                z_err = checked(z_err + 1);
                if (l_tsmi == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast tsmi in sender

                #region l_txt
                l_txt = string.Empty;
                l_txt = l_tsmi.Name;
                #endregion l_txt

                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);
                // Uses the window's grid when a window was found, otherwise the grid supplied
                // directly by the sender.
                l_dgv = l_frm_dgv == null ? cls_konvertierung.p_f_cms_tsmi_dgv(sender) : l_frm_dgv.p_dgv_daten;

                z_err = checked(z_err + 1);
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region DGV Spaltenbreite AUTO aufheben (frm_dgv_fenster/menue)
                x = false;
                // The worker returns a bool despite its p_v prefix, and that bool feeds checkpoint
                // "3".
                x = cls_menue_code.p_v_dgv_spaltenbreite_auto_aufheben(l_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Spaltenbreite AUTO aufheben (frm_dgv_fenster/menue)
            }
        }

        /// <summary>
        /// Sets the row height mode of a grid from the clicked item's Name. It mirrors the
        /// column-width handler but maps to DataGridViewAutoSizeRowsMode. An unmatched Name again
        /// leaves x false and reports code "3".
        /// </summary>
        internal static void p_v_dgv_zeilenhoehe_einstellen(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            DataGridView l_dgv = null;
            ToolStripMenuItem l_tsmi = null;
            string l_txt = null;
            bool x = false;
            #endregion Variablen

            for (byte i = 1; i == 1; i++)
            {
                #region Cast tsmi in sender
                l_tsmi = null;
                l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

                z_err = checked(z_err + 1);
                if (l_tsmi == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast tsmi in sender

                #region l_txt
                l_txt = string.Empty;
                l_txt = l_tsmi.Name;
                #endregion l_txt

                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);
                // Grid source chosen exactly as in the column handlers: the window's grid first,
                // the sender's grid otherwise.
                l_dgv = l_frm_dgv == null ? cls_konvertierung.p_f_cms_tsmi_dgv(sender) : l_frm_dgv.p_dgv_daten;

                z_err = checked(z_err + 1);
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region x
                x = false;

                // Exact, case-sensitive Name matching. Example: "Zeilenkopf" maps to AllHeaders.
                // Row modes use the Headers names where the column modes use ColumnHeader.
                if (l_txt == "Zeilenhöhe ...")
                {
                    x = cls_menue_code.p_f_dgv_zeilenhoehe
                        (l_dgv, DataGridViewAutoSizeRowsMode.None);
                }
                else if (l_txt == "Alle")
                {
                    x = cls_menue_code.p_f_dgv_zeilenhoehe
                        (l_dgv, DataGridViewAutoSizeRowsMode.AllCells);
                }
                else if (l_txt == "Zeilenkopf")
                {
                    x = cls_menue_code.p_f_dgv_zeilenhoehe
                        (l_dgv, DataGridViewAutoSizeRowsMode.AllHeaders);
                }
                else if (l_txt == "Alle Sichtbaren")
                {
                    x = cls_menue_code.p_f_dgv_zeilenhoehe
                        (l_dgv, DataGridViewAutoSizeRowsMode.DisplayedCells);
                }
                else if (l_txt == "Alle ohne Zeilenkopf")
                {
                    // "Alle ohne Zeilenkopf" selects AllCellsExceptHeaders, so row heights ignore
                    // the row headers.
                    x = cls_menue_code.p_f_dgv_zeilenhoehe
                        (l_dgv, DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);
                }
                else if (l_txt == "Alle Sichtbaren ohne Zeilenkopf")
                {
                    x = cls_menue_code.p_f_dgv_zeilenhoehe
                        (l_dgv, DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders);
                }

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion x
            }
        }

        /// <summary>
        /// Turns off automatic row sizing on a grid. It has the same three checkpoints as the
        /// column counterpart, and the menu item's Name is read but not used for dispatch.
        /// </summary>
        internal static void p_v_dgv_zeilenhoehe_auto_aufheben(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            DataGridView l_dgv = null;
            ToolStripMenuItem l_tsmi = null;
            string l_txt = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast tsmi in sender
                l_tsmi = null;
                l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

                z_err = checked(z_err + 1);
                if (l_tsmi == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast tsmi in sender

                #region l_txt
                l_txt = string.Empty;
                l_txt = l_tsmi.Name;
                #endregion l_txt

                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);
                l_dgv = l_frm_dgv == null ? cls_konvertierung.p_f_cms_tsmi_dgv(sender) : l_frm_dgv.p_dgv_daten;

                z_err = checked(z_err + 1);
                if (l_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region DGV Zeilenhöhe AUTO aufheben (frm_dgv_fenster/menue)
                x = false;
                // As with the column variant, a bool result comes back and feeds checkpoint "3".
                x = cls_menue_code.p_v_dgv_zeilenhoehe_auto_aufheben(l_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Zeilenhöhe AUTO aufheben (frm_dgv_fenster/menue)
            }
        }

        /// <summary>
        /// Swaps the column numbering of a grid window through
        /// p_f_dgv_spalten_nummerierung_vertauschen. Checkpoints: "1" window cast, "2" result.
        /// </summary>
        internal static void p_v_dgv_spalten_nummerierung_vertauschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region DGV Spalten Nummerierung Vertauschen (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_dgv_spalten_nummerierung_vertauschen(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Spalten Nummerierung Vertauschen (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Inserts column numbering into a grid window, passing false as the worker's second
        /// argument. Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_dgv_spalten_nummerierung_einfuegen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region DGV Spalten Nummerierung Einfügen (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
                x = false;
                x = cls_menue_code.p_f_dgv_spalten_nummerierung_einfuegen(l_frm_dgv, false);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Spalten Nummerierung Einfügen (frm_datenbanken_fenster/menue) (frm_dgv-Ansicht Datagridview)
            }
        }

        /// <summary>
        /// Cancels column numbering by closing the context menu the click came from; no worker is
        /// called. The cast is checkpoint "1". Close runs in a try with its own counter z_err_2, so
        /// an exception is reported as "1" through cls_try.p_f_err, whose return value is not
        /// stored in p_stop.
        /// </summary>
        internal static void p_v_dgv_spalten_nummerierung_abbrechen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            ContextMenuStrip l_contextmenustrip = null;
            int z_err_2 = 0;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast sender to cms
                l_contextmenustrip = null;
                l_contextmenustrip = cls_konvertierung.p_f_sender_cms_als_cms(sender);

                z_err = checked(z_err + 1);
                if (l_contextmenustrip == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast sender to cms

                #region Kontextmenü schließen
                try
                {
                    z_err_2 = checked(z_err_2 + 1);
                    // Closing the strip is this handler's whole effect.
                    l_contextmenustrip.Close();
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err_2));
                }
                #endregion Kontextmenü schließen
            }
        }
        #endregion diverse Tabellen-Funktionen

        #region CSV
        /// <summary>
        /// Optimizes the field sizes of a CSV import. The sender must yield a frm_import;
        /// checkpoint "1" is the cast, "2" the worker result.
        /// </summary>
        internal static void p_v_dgv_csv_import_feldgroessen_optimieren(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_import l_frm_import = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast
                l_frm_import = null;
                l_frm_import = cls_konvertierung.p_f_cms_tsmi_frm_import(sender);

                z_err = checked(z_err + 1);
                if (l_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast

                #region Feldgrößen optimieren (frm_dgv_fenster/tsmi) (frm_import-Ansicht import)
                x = false;
                x = cls_menue_code.p_f_feldgroessen_optimieren(l_frm_import);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Feldgrößen optimieren (frm_dgv_fenster/tsmi) (frm_import-Ansicht import)
            }
        }

        /// <summary>
        /// Opens the column settings for a CSV import. The import window's p_fb_datenbank is passed
        /// rather than the window itself. Checkpoints "1" and "2".
        /// </summary>
        internal static void p_v_csv_import_spalten_einstellen(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_import l_frm_import = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region CastSender
                l_frm_import = null;
                l_frm_import = cls_konvertierung.p_f_cms_tsmi_frm_import(sender);

                z_err = checked(z_err + 1);
                if (l_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion CastSender

                #region CSV Import Spalten einstellen (frm_dgv_fenster/tsmi) (frm_import-Ansicht import)
                x = false;
                // Passes the database object of the import window; no separate null test is made
                // on it here.
                x = cls_menue_code.p_f_csv_import_spalten_einstellen(l_frm_import.p_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion CSV Import Spalten einstellen (frm_dgv_fenster/tsmi) (frm_import-Ansicht import)
            }
        }
        #endregion CSV
        /// <summary>
        /// Pastes RTF content from the clipboard into the BLOB editor. The sender is passed
        /// straight to the worker without any cast or checkpoint, and the worker's return value is
        /// discarded.
        /// </summary>
        internal static void p_v_aus_zwischenablage_einfuegen_rtf_format(object sender, EventArgs e)
        {
            #region Init
            cls_startwerte.p_v_default();
            #endregion Init

            #region p_f_blob_editor_aus_zwischenablage_einfuegen_rtf_format
            cls_menue_code.p_f_blob_editor_aus_zwischenablage_einfuegen_rtf_format(sender);
            #endregion p_f_blob_editor_aus_zwischenablage_einfuegen_rtf_format
        }

        /// <summary>
        /// Pastes an image from the clipboard into the BLOB editor's picture box. As with the RTF
        /// variant, the sender goes straight through and the result is ignored.
        /// </summary>
        internal static void p_v_aus_zwischenablage_einfuegen_pb_image_format(object sender, EventArgs e)
        {
            #region Init
            cls_startwerte.p_v_default();
            #endregion Init

            #region p_f_blob_editor_aus_zwischenablage_einfuegen_pb_image_format
            cls_menue_code.p_f_blob_editor_aus_zwischenablage_einfuegen_pb_image_format(sender);
            #endregion p_f_blob_editor_aus_zwischenablage_einfuegen_pb_image_format
        }

        /// <summary>
        /// Copies BLOB editor content to the clipboard. The handler does no checks of its own;
        /// everything, including finding the editor from the sender, is left to the worker.
        /// </summary>
        internal static void p_v_in_zwischenablage_kopieren(object sender, EventArgs e)
        {
            #region Init
            cls_startwerte.p_v_default();
            #endregion Init

            #region p_f_blob_editor_in_zwischenablage
            cls_menue_code.p_f_blob_editor_in_zwischenablage_kopieren(sender);
            #endregion p_f_blob_editor_in_zwischenablage
        }

        /// <summary>
        /// Copies a cell's content from an import window's grid. The sender must yield a
        /// frm_import; checkpoint "1" is the cast, "2" the worker result.
        /// </summary>
        internal static void p_v_dgv_zell_inhalt_kopieren(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_import l_frm_import = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast
                l_frm_import = null;
                l_frm_import = cls_konvertierung.p_f_cms_tsmi_frm_import(sender);

                z_err = checked(z_err + 1);
                if (l_frm_import == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast

                #region DGV Zell-Inhalt kopieren (frm_dgv_fenster/tsmi) (frm_import-Ansicht import)
                x = false;
                x = cls_menue_code.p_f_dgv_zell_inhalt_kopieren(l_frm_import);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion DGV Zell-Inhalt kopieren (frm_dgv_fenster/tsmi) (frm_import-Ansicht import)
            }
        }

        #region FB VIEW
        /// <summary>
        /// Creates a view in the database attached to the menu item. Checkpoints: "1" cast, "2"
        /// p_f_fb_view_anlegen.
        /// </summary>
        internal static void p_v_fb_view_anlegen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB View anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_view_anlegen(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB View anlegen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Drops a view. The view comes from the sender as a cls_fb_tabelle_basis, the same type
        /// used for tables.
        /// </summary>
        internal static void p_v_fb_view_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB View löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_view_loeschen(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB View löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Changes a view's definition through p_f_fb_view_aendern, with the view taken as a table
        /// object from the sender.
        /// </summary>
        internal static void p_v_fb_view_aendern_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_tabelle_basis l_fb_tabelle_basis = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_tabelle_basis = null;
                l_fb_tabelle_basis = cls_konvertierung.p_f_cms_tsmi_fb_tabelle_basis(sender);

                z_err = checked(z_err + 1);
                if (l_fb_tabelle_basis == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB View ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_view_aendern(l_fb_tabelle_basis);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB View ändern (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }
        #endregion FB VIEW

        #region FB TRIGGER
        /// <summary>
        /// Drops a trigger. The sender must yield a cls_fb_trigger; code "1" marks a failed cast
        /// and code "2" a false result.
        /// </summary>
        internal static void p_v_fb_trigger_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_trigger l_fb_trigger = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_trigger = null;
                l_fb_trigger = cls_konvertierung.p_f_cms_tsmi_fb_trigger(sender);

                z_err = checked(z_err + 1);
                if (l_fb_trigger == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB Trigger löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_trigger_loeschen(l_fb_trigger);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB Trigger löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }
        #endregion FB TRIGGER

        #region FB GENERATOR
        /// <summary>
        /// Shows information about a generator. The sender must yield a cls_fb_generator, or the
        /// handler stops with code "1".
        /// </summary>
        internal static void p_v_fb_generator_info_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_generator l_fb_generator = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_generator = null;
                l_fb_generator = cls_konvertierung.p_f_cms_tsmi_fb_generator(sender);

                z_err = checked(z_err + 1);
                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB Generator Info (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_generator_info(l_fb_generator);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB Generator Info (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Sets a generator's value through p_f_fb_generator_setzen. Checkpoints: "1" cast, "2"
        /// result.
        /// </summary>
        internal static void p_v_fb_generator_setzen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_generator l_fb_generator = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_generator = null;
                l_fb_generator = cls_konvertierung.p_f_cms_tsmi_fb_generator(sender);

                z_err = checked(z_err + 1);
                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB Generator setzen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_generator_setzen(l_fb_generator);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB Generator setzen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        /// <summary>
        /// Drops the generator attached to the menu item. It has the same two checkpoints as the
        /// other generator handlers.
        /// </summary>
        internal static void p_v_fb_generator_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_generator l_fb_generator = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_generator = null;
                l_fb_generator = cls_konvertierung.p_f_cms_tsmi_fb_generator(sender);

                z_err = checked(z_err + 1);
                if (l_fb_generator == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB Generator löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
                x = false;
                x = cls_menue_code.p_f_fb_generator_loeschen(l_fb_generator);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB Generator löschen (frm_datenbanken_fenster/menue) (Datenbank-Ansicht Überblick)
            }
        }

        #endregion FB GENERATOR

        #region Meldungen
        /// <summary>
        /// Shows the messages belonging to a grid window through p_f_meldungen_anzeigen.
        /// Checkpoints: "1" window cast, "2" result.
        /// </summary>
        internal static void p_v_meldungen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            frm_dgv l_frm_dgv = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_frm_dgv = null;
                l_frm_dgv = cls_konvertierung.p_f_cms_tsmi_frm_dgv(sender);

                z_err = checked(z_err + 1);
                if (l_frm_dgv == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region FB Meldungen (frm_dgv_fenster/menue)
                x = false;
                x = cls_menue_code.p_f_meldungen_anzeigen(l_frm_dgv);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion FB Meldungen (frm_dgv_fenster/menue)
            }
        }
        #endregion Meldungen

        #region ANWENDER/Benutzer
        /// <summary>
        /// Creates a user. It gets the database from the menu item's Tag through a different
        /// converter from most handlers and does not test it for null. The object is passed
        /// straight to p_f_anwender_anlegen, so the handler's only checkpoint, code "1", is the
        /// worker result.
        /// </summary>
        internal static void p_v_anwender_anlegen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                // Uses p_f_sender_tsmi_tag_als_fb_datenbank; there is no checkpoint after it, so
                // its result reaches the worker as it is.
                l_fb_datenbank = cls_konvertierung.p_f_sender_tsmi_tag_als_fb_datenbank(sender);
                #endregion Cast Sender zu Param

                #region Anwender anlegen
                x = false;
                x = cls_menue_code.p_f_anwender_anlegen(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Anwender anlegen
            }
        }

        /// <summary>
        /// Deletes a user. It is built like user creation: the database is read from the Tag,
        /// passed on without its own null check, and a false worker result is reported with code
        /// "1".
        /// </summary>
        internal static void p_v_anwender_loeschen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_sender_tsmi_tag_als_fb_datenbank(sender);
                #endregion Cast Sender zu Param

                #region Anwender löschen
                x = false;
                x = cls_menue_code.p_f_anwender_loeschen(l_fb_datenbank);

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Anwender löschen
            }
        }
        #endregion ANWENDER/Benutzer

        #region Programm-Optionen
        /// <summary>
        /// Opens the program log. It reads nothing from the sender and reports code "1" when
        /// p_f_log_oeffnen returns false.
        /// </summary>
        internal static void p_v_log_oeffnen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Log öffnen
                x = false;
                x = cls_menue_code.p_f_log_oeffnen();

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Log öffnen
            }
        }

        /// <summary>
        /// Opens the error log. It takes no object from the sender and has a single result
        /// checkpoint.
        /// </summary>
        internal static void p_v_err_log_oeffnen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Err Log öffnen
                x = false;
                x = cls_menue_code.p_f_err_log_oeffnen();

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Err Log öffnen
            }
        }

        /// <summary>
        /// Clears the saved window data, then confirms with an information message. The message is
        /// shown only on success, because a false result breaks out of the loop before it.
        /// </summary>
        internal static void p_v_gespeicherte_fensterdaten_bereinigen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Gespeicherte Fensterdaten bereinigen
                x = false;
                x = cls_menue_code.p_f_gespeicherte_fensterdaten_bereinigen();

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // Reached only after the clean-up returned true and the stop flag stayed false.
                cls_msgbox.p_f_frm_msgbox_information_ok(pc_txt.gespeicherte_fensterdaten_bereinigt, true, null, false);
                #endregion Gespeicherte Fensterdaten bereinigen
            }
        }

        /// <summary>
        /// Opens the options dialog through p_f_optionen. A false result is reported with code "1".
        /// </summary>
        internal static void p_v_optionen_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Optionen
                x = false;
                x = cls_menue_code.p_f_optionen();

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Optionen
            }
        }

        /// <summary>
        /// Opens a command prompt through p_f_eingabeaufforderung, with one result checkpoint.
        /// </summary>
        internal static void p_v_eingabeaufforderung_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            bool x = false;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Eingabeaufforderung
                x = false;
                x = cls_menue_code.p_f_eingabeaufforderung();

                z_err = checked(z_err + 1);
                if (!x)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Eingabeaufforderung
            }
        }

        /// <summary>
        /// Brings a database's window to the front by focusing it. The cast is the only checkpoint;
        /// the window reference itself is used without a null test.
        /// </summary>
        internal static void p_v_tsmi_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            #region Variablen
            cls_fb_datenbank l_fb_datenbank = null;
            #endregion Variablen

            for (byte y = 1; y == 1; y++)
            {
                #region Cast Sender zu Param
                l_fb_datenbank = null;
                l_fb_datenbank = cls_konvertierung.p_f_cms_tsmi_fb_datenbank(sender);

                z_err = checked(z_err + 1);
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                        (true, true, false, string.Format("{0}", z_err));
                }
                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
                #endregion Cast Sender zu Param

                #region frm_datenbank fokussieren
                // Focus is called directly on p_frm_datenbank of the database found above.
                l_fb_datenbank.p_frm_datenbank.Focus();
                #endregion frm_datenbank fokussieren
            }
        }
        #endregion Programm-Optionen

        #region Programm
        /// <summary>
        /// Shows the program information box. It has no checks; true is passed unchanged to the
        /// message helper.
        /// </summary>
        internal static void p_v_programm_info_click(object sender, EventArgs e)
        {
            #region Init
            cls_startwerte.p_v_default();
            #endregion Init

            #region MsgBox
            cls_msgbox.p_v_frm_msgbox_programm_info(true);
            #endregion MsgBox
        }

        /// <summary>
        /// Starts the update check through cls_programm_update. No cast, no checkpoint and no
        /// result are involved.
        /// </summary>
        internal static void p_v_update_click(object sender, EventArgs e)
        {
            #region Init
            cls_startwerte.p_v_default();
            #endregion Init

            #region Update
            cls_programm_update.p_v_update_check();
            #endregion Update
        }

        /// <summary>
        /// Closes the main database window held in the shared properties. An exception from Close
        /// is caught and reported through cls_try.p_f_err with code "1"; the stop flag is not set.
        /// </summary>
        internal static void p_v_beenden_click(object sender, EventArgs e)
        {
            cls_startwerte.p_v_default();

            int z_err = 0;
            try
            {
                z_err = checked(z_err + 1);
                cls_statics.p_eigenschaften.p_frm_datenbanken.Close();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err));
            }
        }

        /// <summary>
        /// Undoes the last edit in a SQL text box that is stored in the clicked item's Tag. Unlike
        /// the other handlers it has no run-once loop and leaves with return. A missing or
        /// non-TextBox Tag returns silently, without setting the stop flag.
        /// </summary>
        internal static void p_v_tb_sql_code_zurueck(object sender, EventArgs e)
        {
            #region init
            cls_startwerte.p_v_default();
            #endregion init

            #region let all Local Variables
            ToolStripMenuItem l_tsmi = null;
            TextBox l_tb = null;
            int z_err = 0;
            int z_err_2 = 0;
            #endregion let all Local Variables

            l_tsmi = null;
            // Only a missing menu item is treated as an error; every later early return is silent.
            l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            z_err = checked(z_err + 1);
            if (l_tsmi == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (true, true, false, string.Format("{0}", z_err));
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }

            if (l_tsmi.Tag == null)
            {
                return;
            }
            // A type test before the cast, so the as-cast below always yields a TextBox.
            if (!(l_tsmi.Tag is TextBox))
            {
                return;
            }
            l_tb = null;
            l_tb = l_tsmi.Tag as TextBox;

            // An exception from the text box operation is reported with its own counter z_err_2,
            // so it shows as "1" independently of z_err.
            try
            {
                z_err_2 = checked(z_err_2 + 1);
                l_tb.Undo();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err_2));
            }
            l_tsmi = null;
            l_tb = null;
        }

        /// <summary>
        /// Cuts the selected text of the SQL text box stored in the item's Tag. It uses the same
        /// guard chain as undo: a missing item is an error, a missing or wrong Tag returns
        /// silently.
        /// </summary>
        internal static void p_v_tb_sql_code_cut(object sender, EventArgs e)
        {
            #region init
            cls_startwerte.p_v_default();
            #endregion init

            #region let all Local Variables
            ToolStripMenuItem l_tsmi = null;
            TextBox l_tb = null;
            int z_err = 0;
            int z_err_2 = 0;
            #endregion let all Local Variables

            l_tsmi = null;
            l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            z_err = checked(z_err + 1);
            if (l_tsmi == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (true, true, false, string.Format("{0}", z_err));
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }

            if (l_tsmi.Tag == null)
            {
                return;
            }
            if (!(l_tsmi.Tag is TextBox))
            {
                return;
            }
            l_tb = null;
            l_tb = l_tsmi.Tag as TextBox;

            try
            {
                z_err_2 = checked(z_err_2 + 1);
                // TextBoxBase.Cut moves the selection to the clipboard; with no selection, the box
                // keeps its text.
                l_tb.Cut();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err_2));
            }
            l_tsmi = null;
            l_tb = null;
        }

        /// <summary>
        /// Copies the selected text of the text box stored in the Tag to the clipboard, with the
        /// same silent returns for a missing or non-TextBox Tag.
        /// </summary>
        internal static void p_v_tb_sql_code_kopieren(object sender, EventArgs e)
        {
            #region init
            cls_startwerte.p_v_default();
            #endregion init

            #region let all Local Variables
            ToolStripMenuItem l_tsmi = null;
            TextBox l_tb = null;
            int z_err = 0;
            int z_err_2 = 0;
            #endregion let all Local Variables

            l_tsmi = null;
            l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            z_err = checked(z_err + 1);
            if (l_tsmi == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (true, true, false, string.Format("{0}", z_err));
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }

            if (l_tsmi.Tag == null)
            {
                return;
            }
            if (!(l_tsmi.Tag is TextBox))
            {
                return;
            }
            l_tb = null;
            l_tb = l_tsmi.Tag as TextBox;

            try
            {
                z_err_2 = checked(z_err_2 + 1);
                l_tb.Copy();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err_2));
            }
            l_tsmi = null;
            l_tb = null;
        }

        /// <summary>
        /// Pastes clipboard text into the text box stored in the Tag at the caret, replacing any
        /// selection. It uses the same guard chain as the other text-box handlers.
        /// </summary>
        internal static void p_v_tb_sql_code_einfuegen(object sender, EventArgs e)
        {
            #region init
            cls_startwerte.p_v_default();
            #endregion init

            #region let all Local Variables
            ToolStripMenuItem l_tsmi = null;
            TextBox l_tb = null;
            int z_err = 0;
            int z_err_2 = 0;
            #endregion let all Local Variables

            l_tsmi = null;
            l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            z_err = checked(z_err + 1);
            if (l_tsmi == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (true, true, false, string.Format("{0}", z_err));
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }

            if (l_tsmi.Tag == null)
            {
                return;
            }
            if (!(l_tsmi.Tag is TextBox))
            {
                return;
            }
            l_tb = null;
            l_tb = l_tsmi.Tag as TextBox;

            try
            {
                z_err_2 = checked(z_err_2 + 1);
                l_tb.Paste();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err_2));
            }
            l_tsmi = null;
            l_tb = null;
        }

        /// <summary>
        /// Empties the text box stored in the Tag by selecting everything and cutting it. The
        /// removed text therefore goes to the clipboard instead of being discarded. Example: a box
        /// holding "SELECT 1" ends up empty, and the clipboard holds "SELECT 1".
        /// </summary>
        internal static void p_v_tb_sql_code_loeschen_alles(object sender, EventArgs e)
        {
            #region init
            cls_startwerte.p_v_default();
            #endregion init

            #region let all Local Variables
            ToolStripMenuItem l_tsmi = null;
            TextBox l_tb = null;
            int z_err = 0;
            int z_err_2 = 0;
            #endregion let all Local Variables

            l_tsmi = null;
            l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            z_err = checked(z_err + 1);
            if (l_tsmi == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (true, true, false, string.Format("{0}", z_err));
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }

            if (l_tsmi.Tag == null)
            {
                return;
            }
            if (!(l_tsmi.Tag is TextBox))
            {
                return;
            }
            l_tb = null;
            l_tb = l_tsmi.Tag as TextBox;

            try
            {
                z_err_2 = checked(z_err_2 + 1);
                // Selecting first makes the following Cut act on the whole text rather than on the
                // current selection.
                l_tb.SelectAll();
                l_tb.Cut();
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err_2));
            }
            l_tsmi = null;
            l_tb = null;
        }

        /// <summary>
        /// Opens a find-and-replace window for a SQL text box. The box's top-level control must be
        /// a frm_direkteingabe, and at most one such window per input form is started. If the
        /// form's helper already holds an open window, the click does nothing; otherwise a new
        /// helper is created and its start method is called with the form and the menu item.
        /// </summary>
        internal static void p_v_tb_sql_code_suchen_und_ersetzen(object sender, EventArgs e)
        {
            #region init
            cls_startwerte.p_v_default();
            #endregion init

            #region let all Local Variables
            frm_direkteingabe l_frm_direkteingabe = null;
            ToolStripMenuItem l_tsmi = null;
            TextBox l_tb = null;
            int z_err = 0;
            int z_err_2 = 0;
            #endregion let all Local Variables

            l_tsmi = null;
            l_tsmi = cls_konvertierung.p_f_sender_als_tsmi(sender);

            z_err = checked(z_err + 1);
            if (l_tsmi == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err
                    (true, true, false, string.Format("{0}", z_err));
            }
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                return;
            }

            if (l_tsmi.Tag == null)
            {
                return;
            }
            if (!(l_tsmi.Tag is TextBox))
            {
                return;
            }
            l_tb = null;
            l_tb = l_tsmi.Tag as TextBox;
            // TopLevelControl walks up to the outermost parent of the text box; any other host
            // form ends the handler silently.
            if (!(l_tb.TopLevelControl is frm_direkteingabe))
            {
                return;
            }
            l_frm_direkteingabe = null;
            l_frm_direkteingabe = l_tb.TopLevelControl as frm_direkteingabe;

            // Both levels must be non-null for the early return. A helper that exists but holds no
            // window is replaced below.
            if (l_frm_direkteingabe.p_async_frm_suchen_und_ersetzen != null)
            {
                if (l_frm_direkteingabe.p_async_frm_suchen_und_ersetzen.p_frm_suchen_und_ersetzen != null)
                {
                    return;
                }
            }
            l_frm_direkteingabe.p_async_frm_suchen_und_ersetzen = null;
            // A fresh helper is stored on the form before the start call, so a second click finds
            // it and, once its window is set, returns early.
            l_frm_direkteingabe.p_async_frm_suchen_und_ersetzen = new cls_async_frm_suchen_und_ersetzen();

            try
            {
                z_err_2 = checked(z_err_2 + 1);
                // The returned Task is kept in a local and not awaited, so the handler returns
                // while the started work may still be running. The try catches only exceptions
                // raised during this call itself.
                System.Threading.Tasks.Task e1 = l_frm_direkteingabe.p_async_frm_suchen_und_ersetzen.p_v_thread_start_async
                    (l_frm_direkteingabe, l_tsmi);
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", z_err_2));
            }
            l_tsmi = null;
            l_tb = null;
        }
        #endregion Programm
    }
}
