/*
 * Builds and toggles WinForms menus for the database list, the data grid and the SQL text box.
 * Items are found by their Name key in a ToolStripItemCollection, taken from a ToolStripMenuItem's
 * DropDownItems or a ContextMenuStrip's Items. The enabling routine first sets every item through
 * p_v_alle_menue_items_enabled_setzen and then overrides single named entries, so that order
 * matters. The wrapper methods pass work to cls_menue_code, record a false result in the shared
 * flag cls_statics.p_eigenschaften.p_stop and return false whenever that flag is set. The SQL
 * context menu puts the target TextBox in each item's Tag for the handlers in cls_menue_events.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

// ReSharper disable AccessToModifiedClosure

namespace ns_gartaria
{
    /// <summary>
    /// Funktionen bezüglich Menü-/Kontextmenüerstellung
    /// </summary>
    internal class cls_menues
    {
        /// <summary>
        /// Erstellt im Arbeitsspeicher ein
        /// System.Windows.Forms.ToolStripMenuItem.
        /// </summary>
        /// <param name="l_objekt_fuer_tag">
        /// Steht im Tag des Menüs für den
        /// späteren Zugriff über die Ereignisse
        /// bzw durch Abprüfung von Flags.
        /// </param>
        /// <param name="l_name">
        /// Name des Menüs.
        /// </param>
        /// <param name="l_text">
        /// Anzuzeigender Text im Menu.
        /// </param>
        /// <returns>
        /// True wenn erfolgreich.
        /// </returns>
        /// <history>
        /// 06-06-2020~1 Aktualisierung Sicherung in cls_altlasten.txt.<br/>
        /// 08-01-2021~1 Sicherung in cls_altlasten.txt gelöscht.<br/>
        /// </history>
        internal static ToolStripMenuItem p_f_tsmi_erstellen(object l_objekt_fuer_tag, string l_name, string l_text = "")
        {
            cls_startwerte.p_v_default();

            ToolStripMenuItem _tsmi = null;

            _tsmi = null;

            _tsmi = new ToolStripMenuItem();

            // The two conditions exclude each other: an empty l_text makes the name the visible
            // text, so ("x", "Trennen") shows "Trennen".
            if (string.IsNullOrEmpty(l_text))
            {
                _tsmi.Text = l_name;
            }

            if (!string.IsNullOrEmpty(l_text))
            {
                _tsmi.Text = l_text;
            }

            // Name is the key that ContainsKey and the string indexer in
            // p_f_datenbanken_menue_items_einstellen use, so it must match those literals exactly.
            _tsmi.Name = l_name;

            _tsmi.Tag = l_objekt_fuer_tag;

            return _tsmi;
        }



        /// <summary> 
        /// Setzt die Enabled-Eigenschaft der Menü-Punkte für Datenbanken bzw. das diesen enthaltende ContextMenuStrip.
        /// </summary>
        /// <param name="l_fb_datenbank">
        /// Datenbankklasse.
        /// </param>
        /// <param name="l_menue">
        /// Menü.
        /// </param>
        /// <returns>
        /// True wenn erfolgreich.
        /// </returns>
        internal static bool p_f_datenbanken_menue_items_einstellen(cls_fb_datenbank l_fb_datenbank, object l_menue)
        {
            cls_startwerte.p_v_default();

            ToolStripItemCollection _tsic = null;
            ToolStripMenuItem _ts = null;
            ContextMenuStrip _cm = null;

            bool _erg = false;

            // A null menu, or any type other than the two handled below, returns false and changes
            // no item.
            if (l_menue == null)
            {
                return _erg;
            }

            _tsic = null;
            _ts = null;
            _cm = null;

            if (l_menue is ToolStripMenuItem)
            {
                _ts = (ToolStripMenuItem)l_menue;

                _tsic = _ts.DropDownItems;
            }
            else if (l_menue is ContextMenuStrip)
            {
                _cm = (ContextMenuStrip)l_menue;

                _tsic = _cm.Items;
            }
            else
            {
                return _erg;
            }

            if (l_fb_datenbank == null)
            {               
                // With no database, every item is disabled and then at most the three
                // create/register entries that exist are enabled again. This branch still returns
                // false.
                p_v_alle_menue_items_enabled_setzen(l_menue, false);

                // Wenn Datenbank nicht erstellen.

                if (_tsic.ContainsKey("Datenbank erstellen ..."))
                {
                    _tsic["Datenbank erstellen ..."].Enabled = true;
                }

                if (_tsic.ContainsKey("Lokale Datenbank Datei registrieren (Embedded) ..."))
                {
                    _tsic["Lokale Datenbank Datei registrieren (Embedded) ..."].Enabled = true;
                }

                if (_tsic.ContainsKey("Datenbank Verbindung definieren ..."))
                {
                    _tsic["Datenbank Verbindung definieren ..."].Enabled = true;
                }               

                return _erg;
            }


            // A database without a data form counts as closed: everything is enabled except
            // Trennen.
            if (l_fb_datenbank.p_frm_datenbank == null)
            {
                // Wenn Datenbank "geschlossen"

                if (_ts != null)
                {
                    p_v_alle_menue_items_enabled_setzen(_ts, true);
                }
                else if (_cm != null)
                {
                    p_v_alle_menue_items_enabled_setzen(_cm, true);
                }
                else
                {
                    return _erg;
                }

                // These entries are read without ContainsKey, so the menu must contain items with
                // exactly these names.
                _tsic["Trennen"].Enabled = false;

                // In the lite version the four maintenance entries stay disabled, even though the
                // enable-all call just enabled them.
                if (cls_statics.p_eigenschaften.p_lite_version)
                {
                    _tsic["Datenbank bereinigen"].Enabled = false;
                    _tsic["Datenbank reparieren"].Enabled = false;
                    _tsic["Datenbank konvertieren ..."].Enabled = false;
                    _tsic["Datenbank ODS Version ermitteln"].Enabled = false;
                }
            }
            else
            {
                // Wenn die Verbindung offen ist, also ein Fenster mit Daten offen ist

                if (l_fb_datenbank.p_frm_datenbank.Visible)
                {
                    // A visible data form means the connection is in use: only Trennen and
                    // Verbindung Info stay usable.
                    if (_ts != null)
                    {
                        p_v_alle_menue_items_enabled_setzen(_ts, false);
                    }
                    else if (_cm != null)
                    {
                        p_v_alle_menue_items_enabled_setzen(_cm, false);
                    }
                    else
                    {
                        return _erg;
                    }

                    _tsic["Trennen"].Enabled = true;

                    _tsic["Verbindung Info"].Enabled = true;
                }
                else
                {
                    // A form that exists but is hidden gets the same settings as the closed case.
                    if (_ts != null)
                    {
                        p_v_alle_menue_items_enabled_setzen(_ts, true);
                    }
                    else if (_cm != null)
                    {
                        p_v_alle_menue_items_enabled_setzen(_cm, true);
                    }
                    else
                    {
                        return _erg;
                    }

                    _tsic["Trennen"].Enabled = false;

                    if (cls_statics.p_eigenschaften.p_lite_version)
                    {
                        _tsic["Datenbank bereinigen"].Enabled = false;
                        _tsic["Datenbank reparieren"].Enabled = false;
                        _tsic["Datenbank konvertieren ..."].Enabled = false;
                        _tsic["Datenbank ODS Version ermitteln"].Enabled = false;
                    }
                }
            }

            // True is reached only when a database object was passed and the menu type was
            // supported.
            _erg = true;

            _tsic = null;
            _ts = null;
            _cm = null;

            return _erg;
        }



        /// <summary>
        /// Über das Menü wird der Blob-Editor geöffnet.
        /// </summary>
        /// <param name="l_frm_dgv">
        /// Sichtbares Form mit DataGridView.
        /// </param>
        /// <returns>
        /// True wenn erfolgreich.
        /// </returns>
        internal static bool p_f_blob_editor_oeffnen(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();

            bool _erg = false;

            bool _rt = false;

            int _stop_nr = 0;

            _rt = false;

            // l_frm_dgv is dereferenced without a null check; its p_dgv_daten grid is what the
            // blob editor works on.
            _rt = cls_menue_code.p_f_blob_editor(l_frm_dgv.p_dgv_daten);

            _stop_nr = checked(_stop_nr + 1);

            if (_rt == false)
            {
                // The value returned by cls_stop.p_f_err becomes the global stop flag. The return
                // below reads that flag, so a flag already set by earlier code also makes this
                // method return false.
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _stop_nr));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return _erg;
            }

            _erg = true;

            return _erg;
        }



        /// <summary>
        /// Enabled-Eigenschaft und Flags in den ToolTipText-Eigenschaften von
        /// Menüs und Kontextmenüs anhand der Einstellung von ColumnCount setzen.
        /// </summary>
        /// <param name="l_fb_tabelle_basis">
        /// Tabellenklasse.
        /// </param>
        /// <param name="l_cms">
        /// ContextMenuStrip.
        /// </param>
        /// <returns>
        /// True wenn erfolgreich.
        /// </returns>
        internal static bool p_f_menue_items_enable_true_setzen(cls_fb_tabelle_basis l_fb_tabelle_basis, ContextMenuStrip l_cms)
        {
            cls_startwerte.p_v_default();

            bool _erg = false;

            bool _rt = false;

            int _stop_nr = 0;

            _rt = false;

            // Runs the same activation twice, first for the data mode and then for the spalten
            // mode. _stop_nr 1 and 2 tell the two failures apart, and a stop after the first call
            // skips the second.
            _rt = cls_menue_code.p_f_km_basis_funktionen_aktivieren_v4(l_fb_tabelle_basis, l_cms, pc_enum.dgv_modus.daten);

            _stop_nr = checked(_stop_nr + 1);

            if (_rt == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _stop_nr));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return _erg;
            }

            _rt = false;

            _rt = cls_menue_code.p_f_km_basis_funktionen_aktivieren_v4(l_fb_tabelle_basis, l_cms, pc_enum.dgv_modus.spalten);

            _stop_nr = checked(_stop_nr + 1);

            if (_rt == false)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _stop_nr));
            }

            if (cls_statics.p_eigenschaften.p_stop)
            {
                return _erg;
            }

            _erg = true;

            return _erg;
        }
        


        /// <summary>
        /// Setzt die Enabled-Eigenschaft aller übergebenen Menü-Elemente.
        /// </summary>
        /// <param name="l_menue">
        /// Menü oder Kontextmenü.
        /// </param>
        /// <param name="l_enabled">
        /// true oder false.
        /// </param>
        internal static void p_v_alle_menue_items_enabled_setzen(object l_menue, bool l_enabled)
        {
            cls_startwerte.p_v_default();

            ToolStripItemCollection _tsic = null;
            ToolStripMenuItem _ts = null;
            ContextMenuStrip _cm = null;
            ToolStripItem _tsi = null;

            int _a = 0;
            int _q = 0;

            if (l_menue == null)
            {
                return;
            }

            _tsic = null;
            _ts = null;
            _cm = null;

            if (l_menue is ToolStripMenuItem)
            {
                _ts = (ToolStripMenuItem)l_menue;

                _tsic = _ts.DropDownItems;
            }
            else if (l_menue is ContextMenuStrip)
            {
                _cm = (ContextMenuStrip)l_menue;

                _tsic = _cm.Items;
            }
            else
            {
                return;
            }

            _q = 0;

            // _q is the item count; for an empty collection _q - 1 is -1 and the loop does not
            // run.
            _q = _tsic.Count;

            for (_a = 0; _a <= checked(_q - 1); _a = checked(_a + 1))
            {
                _tsi = null;

                _tsi = _tsic[_a];

                // Separators are skipped, so their Enabled state is never changed here.
                if (_tsi is ToolStripSeparator)
                {
                    continue;
                }

                // Pro-Funktionen werden gesondert von Lite/Ext-Version bestimmt
                if (_tsi.Text.Contains(" (Pro)"))
                {
                    _tsi.Enabled = false;
                    continue;
                }

                _tsi.Enabled = l_enabled;
            }

            _a = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
            }

            _tsic = null;
            _ts = null;
            _cm = null;
            _tsi = null;
        }



        /// <summary>
        /// Kntextmenü für das SQL-Code-TextBox wird erstellt.
        /// </summary>
        /// <param name="l_textbox_fuer_tag">
        /// Textbox für die das Menü aktiv ist.
        /// </param>
        /// <returns>
        /// ContextMenuStrip
        /// </returns>
        internal static ContextMenuStrip p_f_tb_sql_code_kontextmenue(TextBox l_textbox_fuer_tag)
        {
            cls_startwerte.p_v_default();

            ContextMenuStrip _erg = null;

            ToolStripMenuItem _cmsi = null;

            _erg = null;

            // A new strip is built on each call, holding six items in a fixed order. The key
            // combinations appear only in the item texts; no ShortcutKeys are assigned here.
            _erg = new ContextMenuStrip();


            _cmsi = null;
            _cmsi = new ToolStripMenuItem();
            _cmsi.Name = "zurueck";
            _cmsi.Text = "Rückgängig (Strg + Z)";
            // The TextBox in Tag lets the shared static click handlers know which text box to act
            // on, so one handler serves every SQL text box.
            _cmsi.Tag = l_textbox_fuer_tag;
            _cmsi.Click += (cls_menue_events.p_v_tb_sql_code_zurueck);
            _erg.Items.Add(_cmsi);


            _cmsi = null;
            _cmsi = new ToolStripMenuItem();
            _cmsi.Name = "ausschneiden";
            _cmsi.Text = "Ausschneiden (Strg + X)";
            _cmsi.Tag = l_textbox_fuer_tag;
            _cmsi.Click += (cls_menue_events.p_v_tb_sql_code_cut);
            _erg.Items.Add(_cmsi);


            _cmsi = null;
            _cmsi = new ToolStripMenuItem();
            _cmsi.Name = "kopieren";
            _cmsi.Text = "Kopieren (Strg + C)";
            _cmsi.Tag = l_textbox_fuer_tag;
            _cmsi.Click += (cls_menue_events.p_v_tb_sql_code_kopieren);
            _erg.Items.Add(_cmsi);


            _cmsi = null;
            _cmsi = new ToolStripMenuItem();
            _cmsi.Name = "einfuegen";
            _cmsi.Text = "Einfügen (Strg + V)";
            _cmsi.Tag = l_textbox_fuer_tag;
            _cmsi.Click += (cls_menue_events.p_v_tb_sql_code_einfuegen);
            _erg.Items.Add(_cmsi);


            _cmsi = null;
            _cmsi = new ToolStripMenuItem();
            _cmsi.Name = "loeschen_alles";
            _cmsi.Text = "Ganzen Text löschen (Strg + Del)";
            _cmsi.Tag = l_textbox_fuer_tag;
            _cmsi.Click += (cls_menue_events.p_v_tb_sql_code_loeschen_alles);
            _erg.Items.Add(_cmsi);


            _cmsi = null;
            _cmsi = new ToolStripMenuItem();
            _cmsi.Name = "suchen_und_ersetzen";
            _cmsi.Text = "Suchen und ersetzen ...";
            _cmsi.Tag = l_textbox_fuer_tag;
            _cmsi.Click += (cls_menue_events.p_v_tb_sql_code_suchen_und_ersetzen);
            _erg.Items.Add(_cmsi);

            // The strip is returned unattached; the caller must assign it, for example to the
            // TextBox's ContextMenuStrip.
            return _erg;
        }
    }
}
