/*
 * Renumbers the ColumnOrdinal values of a column list held in a cls_datatable behind a grid form,
 * and moves a table column in the database and in the tree view. The two grid methods either swap
 * two ordinals or shift the rows between them. Both then rebuild the table sorted by ColumnOrdinal
 * and put it back into the form's binding source and into p_fb_tabelle_basis. The tree method
 * moves child nodes to follow that table's row order. The dialog method asks for a new column
 * number and hands it to the execute method, which issues an ALTER TABLE ... POSITION statement
 * and rebuilds the column nodes. Failures are reported through the shared static p_stop flag, set
 * by cls_stop.p_f_err with a running counter, and each body runs in a single-pass for loop that
 * break leaves early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// Holds only static methods and no fields of its own; the state it shares with callers is the
    /// static cls_statics.p_eigenschaften flags p_stop and p_abbruch, plus the form and table
    /// objects passed in.
    /// </summary>
    internal class cls_code_fb_spalten_reihenfolge
    {
        /// <summary>
        /// Swaps the ColumnOrdinal values of the two rows whose ordinals equal the form's
        /// p_zelle_wert_start and p_zelle_wert_ziel, then rebuilds the bound table in ordinal
        /// order. It returns true only when every step gets through, and false after any stop or
        /// when the data source is not a cls_datatable.
        /// </summary>
        internal static bool p_f_dgv_spalten_nummerierung_vertauschen(frm_dgv l_frm_dgv)
        {
            /* stopp? */
            cls_startwerte.p_v_default();
            // Reused for both lookups: first it holds the match for the start number, then the
            // match for the target number.
            DataRow[] dr_start_selected = null;
            DataRow dr_start = null;
            DataRow dr_ziel = null;
            cls_datatable dt_ref = null;
            cls_datatable dt_ref_neu = null;
            string filter = null;
            int spalten_zaehler = 0;
            int traeger = 0;
            bool erfolg = false;
            bool erfolg_i = false;
            int try_zaehler = 0;
            int c_zaehler = 0;
            erfolg = false;
            // The loop runs exactly once, because v starts at 1 and is 2 after the first pass; it
            // exists so that break can jump straight to the code after it.
            for (byte v = 1; v == 1; v++)
            {
                // c_zaehler is bumped before each check so the text given to cls_stop.p_f_err
                // names the check that failed: 1 for a null form, 2 for a null table, 3 and 4 for
                // the two lookups, and 5 to 8 for the four try steps.
                c_zaehler++;
                if (l_frm_dgv == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            // A null form has set p_stop above; returning here keeps the next block from
            // dereferencing l_frm_dgv.
            if (cls_statics.p_eigenschaften.p_stop) return false;

            for (byte v = 1; v == 1; v++)
            {
                // A data source of any other type leaves the loop with erfolg still false but
                // without calling cls_stop, so the caller gets a plain false and no error is
                // reported.
                if (!(l_frm_dgv.p_binding_source_daten.DataSource is cls_datatable)) break;
                dt_ref = null;
                dt_ref = cls_konvertierung.p_f_object_als_datatable(l_frm_dgv.p_binding_source_daten.DataSource);
                c_zaehler++;
                if (dt_ref == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // -1 is the parking value for the start row while the swap runs, so the start
                // number is free before the target row takes it, and no two rows carry the same
                // number between steps.
                traeger = -1;
                // Both the binding source and the table's DefaultView are sorted by ColumnOrdinal
                // so that the grid lists rows in number order while they change.
                l_frm_dgv.p_binding_source_daten.Sort = "ColumnOrdinal";
                dt_ref.DefaultView.Sort = "ColumnOrdinal";
                spalten_zaehler = dt_ref.Columns["ColumnName"].Ordinal;
                filter = string.Empty;
                // Filter text for DataTable.Select; with p_zelle_wert_start = 3 it becomes
                // "ColumnOrdinal = 3".
                filter = cls_texte.p_f_format("ColumnOrdinal = {0}",
                                              l_frm_dgv.p_zelle_wert_start);
                if (cls_statics.p_eigenschaften.p_stop) break;
                dr_start_selected = null;
                dr_start_selected = dt_ref.Select(filter);
                c_zaehler++;
                // Exactly one match is required. Zero means no row has that number and more than
                // one means the numbers are duplicated; either case stops the swap before any
                // value is written.
                if (dr_start_selected.Length != 1) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                dr_start = null;
                dr_start = dr_start_selected[0];
                filter = string.Empty;
                filter = cls_texte.p_f_format("ColumnOrdinal = {0}",
                                              l_frm_dgv.p_zelle_wert_ziel);
                if (cls_statics.p_eigenschaften.p_stop) break;
                dr_start_selected = null;
                dr_start_selected = dt_ref.Select(filter);
                c_zaehler++;
                // Same rule for the target number: the swap only goes on when exactly one row
                // carries it.
                if (dr_start_selected.Length != 1) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                dr_ziel = null;
                dr_ziel = dr_start_selected[0];
                // temp aufheben
                try
                {
                    try_zaehler++;
                    erfolg_i = false;
                    // Worked swap with start 3 and target 5: the start row goes from 3 to -1 here,
                    // the target row goes from 5 to 3 in the next block, and the start row goes
                    // from -1 to 5 in the third, leaving the two numbers exchanged.
                    dr_start["ColumnOrdinal"] = traeger;
                    // ResetBindings(true) makes the binding source re-read its list and metadata,
                    // so the grid shows the parked value.
                    l_frm_dgv.p_binding_source_daten.ResetBindings(true);
                    erfolg_i = true;
                }
                catch (Exception e1)
                {
                    // try_zaehler counts try blocks (1 to 4 in this method) and so names the step
                    // that threw; the exception itself is handed to cls_try.p_f_err, and the
                    // erfolg_i check below turns it into a stop.
                    cls_try.p_f_err(e1,
                                    true,
                                    true,
                                    false,
                                    string.Format("{0}", try_zaehler));
                }
                c_zaehler++;
                // erfolg_i is still false only when the block above threw, so a caught exception
                // ends the method through p_stop instead of carrying on with half-changed numbers.
                if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // ziel start
                try
                {
                    try_zaehler++;
                    erfolg_i = false;
                    l_frm_dgv.p_binding_source_daten.Sort = "ColumnOrdinal";
                    // The target row takes the start number, which is free now because the start
                    // row is parked at -1.
                    dr_ziel["ColumnOrdinal"] = l_frm_dgv.p_zelle_wert_start;
                    l_frm_dgv.p_binding_source_daten.ResetBindings(true);
                    erfolg_i = true;
                }
                catch (Exception e1)
                {
                    cls_try.p_f_err(e1,
                                    true,
                                    true,
                                    false,
                                    string.Format("{0}", try_zaehler));
                }
                c_zaehler++;
                if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // start_ ziel
                try
                {
                    try_zaehler++;
                    erfolg_i = false;
                    l_frm_dgv.p_binding_source_daten.Sort = "ColumnOrdinal";
                    // The parked start row takes the target number and completes the exchange; no
                    // ResetBindings follows, because the rebuild below replaces the data source
                    // anyway.
                    dr_start["ColumnOrdinal"] = l_frm_dgv.p_zelle_wert_ziel;
                    erfolg_i = true;
                }
                catch (Exception e1)
                {
                    cls_try.p_f_err(e1,
                                    true,
                                    true,
                                    false,
                                    string.Format("{0}", try_zaehler));
                }
                c_zaehler++;
                if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // fb_basis tabelle aktualsieren
                try
                {
                    try_zaehler++;
                    erfolg_i = false;
                    // Layout and binding are suspended and the sort removed while the data source
                    // is replaced, so the grid does not redraw against a half-replaced source;
                    // Resume calls follow in reverse order.
                    l_frm_dgv.SuspendLayout();
                    l_frm_dgv.p_binding_source_daten.RemoveSort();
                    l_frm_dgv.p_binding_source_daten.SuspendBinding();
                    dt_ref.DefaultView.Sort = "ColumnOrdinal";
                    dt_ref_neu = null;
                    // DefaultView.ToTable copies the rows in the view's sort order, so the new
                    // table's physical row order matches ColumnOrdinal; the tree method uses row
                    // order to place nodes.
                    dt_ref_neu = cls_konvertierung.p_f_datatable_zu_cls_datatable(dt_ref.DefaultView.ToTable());
                    // The new table becomes both the column table of p_fb_tabelle_basis and the
                    // binding source's data source, so later reads through either see the
                    // renumbered order.
                    l_frm_dgv.p_fb_tabelle_basis.p_dt_fb_spalten = dt_ref_neu;
                    l_frm_dgv.p_binding_source_daten.DataSource = l_frm_dgv.p_fb_tabelle_basis.p_dt_fb_spalten;
                    l_frm_dgv.p_binding_source_daten.ResumeBinding();
                    l_frm_dgv.ResumeLayout();
                    l_frm_dgv.p_v_dgv_daten_refresh();
                    // The flag is set only after the rebuild has run without an exception.
                    l_frm_dgv.p_neu_nummerierung_abgeschlossen = true;
                    erfolg_i = true;
                }
                catch (Exception e1)
                {
                    cls_try.p_f_err(e1,
                                    true,
                                    true,
                                    false,
                                    string.Format("{0}", try_zaehler));
                }
                c_zaehler++;
                if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // The button mode switches to uebernehmen_abbrechen and the message reports
                // changed records; no database statement is issued in this method.
                l_frm_dgv.p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
                l_frm_dgv.p_meldung = string.Empty;
                l_frm_dgv.p_meldung = "Datensätze wurden geändert.";
                // erfolg turns true only when this line is reached, so every break above leaves it
                // false.
                erfolg = true;
            }
            // Clean-up runs on every path out of the single-pass loop, after success and after a
            // break alike.
            dt_ref = cls_dispose.p_f_dispose_cls_datatable(dt_ref);
            dt_ref_neu = cls_dispose.p_f_dispose_cls_datatable(dt_ref_neu);
            dr_start_selected = null;
            dr_start = null;
            dr_ziel = null;
            dt_ref = null;
            dt_ref_neu = null;
            return erfolg;
        }
        /// <summary>
        /// Moves the row numbered p_zelle_wert_start to p_zelle_wert_ziel and shifts every row in
        /// between by one, as when an item is dragged within a list. It then rebuilds the bound
        /// table the same way as the swap method. When start equals target, neither branch runs,
        /// but the table is still rebuilt and the method reports changed records and returns true.
        /// </summary>
        internal static bool p_f_dgv_spalten_nummerierung_einfuegen(frm_dgv l_frm_dgv,
                                                                 bool l_manuell)
        {
            /* stopp? */
            cls_startwerte.p_v_default();
            DataRow[] dr_start_selected = null;
            DataRow dr_start = null;
            cls_datatable dt_ref = null;
            cls_datatable dt_ref_neu = null;
            string filter = null;
            int spalten_zaehler = 0;
            int traeger = 0;
            bool erfolg = false;
            bool erfolg_i = false;
            int try_zaehler = 0;
            int for_max = 0;
            int c_zaehler = 0;
            erfolg = false;
            for (byte v = 1; v == 1; v++)
            {
                c_zaehler++;
                if (l_frm_dgv == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            if (cls_statics.p_eigenschaften.p_stop) return false;

            for (byte v = 1; v == 1; v++)
            {
                // As in the swap method, any other data source type gives false without a reported
                // error.
                if (!(l_frm_dgv.p_binding_source_daten.DataSource is cls_datatable)) break;
                dt_ref = null;
                dt_ref = cls_konvertierung.p_f_object_als_datatable(l_frm_dgv.p_binding_source_daten.DataSource);
                c_zaehler++;
                if (dt_ref == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // -1 parks the moving row so that its old number can be taken by a neighbour
                // without being duplicated.
                traeger = -1;
                l_frm_dgv.p_binding_source_daten.Sort = "ColumnOrdinal";
                dt_ref.DefaultView.Sort = "ColumnOrdinal";
                spalten_zaehler = dt_ref.Columns["ColumnName"].Ordinal;
                filter = string.Empty;
                filter = cls_texte.p_f_format("ColumnOrdinal = {0}",
                                              l_frm_dgv.p_zelle_wert_start);
                if (cls_statics.p_eigenschaften.p_stop) break;
                dr_start_selected = null;
                dr_start_selected = dt_ref.Select(filter);
                c_zaehler++;
                if (dr_start_selected.Length != 1) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                dr_start = null;
                // Only the moving row is looked up up front; the rows in between are looked up one
                // by one as they are shifted.
                dr_start = dr_start_selected[0];
                // fb_spalte nach oben
                if (l_frm_dgv.p_zelle_wert_ziel > l_frm_dgv.p_zelle_wert_start)
                {
                    try
                    {
                        try_zaehler++;
                        erfolg_i = false;
                        dr_start["ColumnOrdinal"] = traeger;
                        for_max = l_frm_dgv.p_zelle_wert_start;
                        // Worked example with start 2 and target 5: s = 2, 3, 4 finds the rows
                        // numbered 3, 4 and 5 and renumbers them 2, 3 and 4, and the parked row
                        // then gets 5. Each lookup for s+1 finds exactly one row, because the row
                        // renumbered just before now carries s and not s+1.
                        for (int s = l_frm_dgv.p_zelle_wert_start;
                             s < l_frm_dgv.p_zelle_wert_ziel;
                             s++)
                        {
                            filter = string.Empty;
                            filter = cls_texte.p_f_format("ColumnOrdinal = {0}",
                                                          s + 1);
                            if (cls_statics.p_eigenschaften.p_stop) break;
                            dr_start_selected = null;
                            dr_start_selected = dt_ref.Select(filter);
                            c_zaehler++;
                            if (dr_start_selected.Length != 1) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                                            true,
                                                                                                                            false,
                                                                                                                            string.Format("{0}", c_zaehler));
                            // A failed lookup leaves only the inner loop; the stop check after it
                            // then leaves the method.
                            if (cls_statics.p_eigenschaften.p_stop) break;
                            dr_start_selected[0]["ColumnOrdinal"] = s;
                        }
                        for_max = 0;
                        // This break sits outside the inner loop, so it leaves the outer
                        // single-pass loop and skips the erfolg_i check. Rows already renumbered
                        // keep their new numbers in dt_ref, and the moving row stays at -1.
                        if (cls_statics.p_eigenschaften.p_stop) break;
                        // The parked row takes the target number, which the shifting has just
                        // freed.
                        dr_start["ColumnOrdinal"] = l_frm_dgv.p_zelle_wert_ziel;
                        erfolg_i = true;
                    }
                    catch (Exception e1)
                    {
                        cls_try.p_f_err(e1,
                                        true,
                                        true,
                                        false,
                                        string.Format("{0}", try_zaehler));
                    }
                    c_zaehler++;
                    if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                    true,
                                                                                                    false,
                                                                                                    string.Format("{0}", c_zaehler));
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                // fb_spalte nach unten
                if (l_frm_dgv.p_zelle_wert_ziel < l_frm_dgv.p_zelle_wert_start)
                {
                    try
                    {
                        try_zaehler++;
                        erfolg_i = false;
                        dr_start["ColumnOrdinal"] = traeger;
                        for_max = l_frm_dgv.p_zelle_wert_start;
                        // Worked example with start 5 and target 2: s = 5, 4, 3 finds the rows
                        // numbered 4, 3 and 2 and renumbers them 5, 4 and 3, and the parked row
                        // then becomes 2.
                        for (int s = l_frm_dgv.p_zelle_wert_start;
                             s > l_frm_dgv.p_zelle_wert_ziel;
                             s--)
                        {
                            filter = string.Empty;
                            filter = cls_texte.p_f_format("ColumnOrdinal = {0}",
                                                          s - 1);
                            if (cls_statics.p_eigenschaften.p_stop) break;
                            dr_start_selected = null;
                            dr_start_selected = dt_ref.Select(filter);
                            c_zaehler++;
                            if (dr_start_selected.Length != 1) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                                            true,
                                                                                                                            false,
                                                                                                                            string.Format("{0}", c_zaehler));
                            if (cls_statics.p_eigenschaften.p_stop) break;
                            dr_start_selected[0]["ColumnOrdinal"] = s;
                        }
                        for_max = 0;
                        // As in the upward branch, this break leaves the outer loop, and the
                        // partly shifted numbers stay in dt_ref.
                        if (cls_statics.p_eigenschaften.p_stop) break;
                        dr_start["ColumnOrdinal"] = l_frm_dgv.p_zelle_wert_ziel;
                        erfolg_i = true;
                    }
                    catch (Exception e1)
                    {
                        cls_try.p_f_err(e1,
                                        true,
                                        true,
                                        false,
                                        string.Format("{0}", try_zaehler));
                    }
                    c_zaehler++;
                    if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                    true,
                                                                                                    false,
                                                                                                    string.Format("{0}", c_zaehler));
                    if (cls_statics.p_eigenschaften.p_stop) break;
                }
                // fb_basis tabelle aktualsieren
                try
                {
                    try_zaehler++;
                    erfolg_i = false;
                    // Same rebuild as in the swap method: it suspends layout and binding, copies
                    // the view sorted by ColumnOrdinal into a new table, and sets that table as
                    // both the column table and the data source.
                    l_frm_dgv.SuspendLayout();
                    l_frm_dgv.p_binding_source_daten.RemoveSort();
                    l_frm_dgv.p_binding_source_daten.SuspendBinding();
                    dt_ref.DefaultView.Sort = "ColumnOrdinal";
                    dt_ref_neu = null;
                    // The copy's row order follows ColumnOrdinal, which is the order the tree
                    // method later walks.
                    dt_ref_neu = cls_konvertierung.p_f_datatable_zu_cls_datatable(dt_ref.DefaultView.ToTable());
                    l_frm_dgv.p_fb_tabelle_basis.p_dt_fb_spalten = dt_ref_neu;
                    l_frm_dgv.p_binding_source_daten.DataSource = l_frm_dgv.p_fb_tabelle_basis.p_dt_fb_spalten;
                    l_frm_dgv.p_binding_source_daten.ResumeBinding();
                    l_frm_dgv.ResumeLayout();
                    l_frm_dgv.p_v_dgv_daten_refresh();
                    l_frm_dgv.p_neu_nummerierung_abgeschlossen = true;
                    erfolg_i = true;
                }
                catch (Exception e1)
                {
                    cls_try.p_f_err(e1,
                                    true,
                                    true,
                                    false,
                                    string.Format("{0}", try_zaehler));
                }
                c_zaehler++;
                if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                l_frm_dgv.p_button_modus = pc_enum.button_modus.uebernehmen_abbrechen;
                l_frm_dgv.p_meldung = string.Empty;
                l_frm_dgv.p_meldung = "Datensätze wurden geändert.";
                // Reached for a moved row and also when start equals target.
                erfolg = true;
            }
            dt_ref = cls_dispose.p_f_dispose_cls_datatable(dt_ref);
            dt_ref_neu = cls_dispose.p_f_dispose_cls_datatable(dt_ref_neu);
            dr_start_selected = null;
            dr_start = null;
            dt_ref = null;
            dt_ref_neu = null;
            return erfolg;
        }
        /// <summary>
        /// Moves the child nodes of the user table's tree node so that column nodes follow the row
        /// order of p_dt_fb_spalten, then repaints the database tree view. It returns true only
        /// when every check passes and the node loop finishes without an exception.
        /// </summary>
        internal static bool p_f_treeview_fb_usertabelle_spaltenreihenfolge_aktualisieren(cls_fb_tabelle_basis p_fb_tabelle_basis)
        {
            /* stopp? */
            cls_startwerte.p_v_default();
            cls_fb_user_tabelle fb_user_tabelle = null;
            TreeNode tn_fb_spalte = null;
            DataRow dr_fb_spalte_einzel = null;
            string str_spalten = null;
            int int_spalten_count = 0;
            int int_spalten_count_int = 0;
            int traeger = 0;
            bool erfolg = false;
            bool erfolg_i = false;
            int try_zaehler = 0;
            int zaehler_i = 0;
            int c_zaehler = 0;
            erfolg = false;
            for (byte b = 1; b == 1; b++)
            {
                c_zaehler++;
                // Each guard in this loop depends on the one before it, so a stop from the null
                // check on p_fb_tabelle_basis breaks before its members are read.
                if (p_fb_tabelle_basis == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));

                if (cls_statics.p_eigenschaften.p_stop) break;
                c_zaehler++;
                if (p_fb_tabelle_basis.p_fb_datenbank == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                c_zaehler++;
                if (p_fb_tabelle_basis.p_dt_fb_spalten == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                int_spalten_count = 0;
                int_spalten_count = p_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                c_zaehler++;
                // An empty column table is treated as an error, not as nothing to do.
                if (int_spalten_count == 0) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            if (cls_statics.p_eigenschaften.p_stop) return false;
            for (byte b = 1; b == 1; b++)
            {
                fb_user_tabelle = null;
                // The basis object must convert to a user table that has a tree node; without the
                // node there is nothing to reorder.
                fb_user_tabelle = cls_konvertierung.p_f_object_als_fb_user_tabelle(p_fb_tabelle_basis);
                c_zaehler++;
                if (fb_user_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));

                if (cls_statics.p_eigenschaften.p_stop) break;
                c_zaehler++;
                if (fb_user_tabelle.p_tn_fb_user_tabelle == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                                          true,
                                                                                                                          false,
                                                                                                                          string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // traeger starts at 1 and is incremented before each use, so the first row targets
                // child index 2, the second index 3, and so on; indices 0 and 1 are never targeted
                // by this loop.
                traeger = 1;
                try
                {
                    try_zaehler++;
                    erfolg_i = false;
                    int_spalten_count = 0;
                    int_spalten_count = p_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;
                    // Rows are walked in physical table order, not by ColumnOrdinal; after the
                    // grid methods' rebuild the two orders match.
                    for (int s = 0;
                         s < int_spalten_count;
                         s++)
                    {
                        dr_fb_spalte_einzel = null;
                        dr_fb_spalte_einzel = p_fb_tabelle_basis.p_dt_fb_spalten.Rows[s];
                        traeger++;
                        zaehler_i = 0;
                        zaehler_i = cls_konvertierung.p_f_object_als_int32_convert(dr_fb_spalte_einzel["ColumnOrdinal"]);
                        if (cls_statics.p_eigenschaften.p_stop) break;
                        str_spalten = string.Empty;
                        str_spalten = Convert.ToString(dr_fb_spalte_einzel["ColumnName"]);
                        // tn_fb_spalte
                        tn_fb_spalte = null;
                        // The TreeNodeCollection string indexer looks up a child by node Name and
                        // returns null when no child has that key.
                        tn_fb_spalte = fb_user_tabelle.p_tn_fb_user_tabelle.Nodes[str_spalten];
                        // A column without a node is skipped, but traeger has already been
                        // incremented, so that slot stays reserved and the next column lands one
                        // index further on.
                        if (tn_fb_spalte == null)
                        {
                            continue;
                        }
                        int_spalten_count_int = 0;
                        int_spalten_count_int = tn_fb_spalte.Index;
                        // A node already at its target index is left in place.
                        if (int_spalten_count_int == traeger) continue;
                        // Moved by removing and reinserting. A node at index 5 with target 3 is
                        // removed from 5 and inserted at 3, which pushes the nodes formerly at 3
                        // and 4 to 4 and 5.
                        fb_user_tabelle.p_tn_fb_user_tabelle.Nodes.RemoveAt(int_spalten_count_int);
                        fb_user_tabelle.p_tn_fb_user_tabelle.Nodes.Insert(traeger, tn_fb_spalte);
                    }
                    zaehler_i = 0;
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    erfolg_i = true;
                }
                catch (Exception e1)
                {
                    cls_try.p_f_err(e1,
                                    true,
                                    true,
                                    false,
                                    string.Format("{0}", try_zaehler));
                }
                c_zaehler++;
                if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                    true,
                                                                                                    false,
                                                                                                    string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // Repaints the tree view that holds the database objects, reached through the
                // basis table's database and its form.
                p_fb_tabelle_basis.p_fb_datenbank.p_frm_datenbank.p_trv_db_objekte.Refresh();
                if (cls_statics.p_eigenschaften.p_stop) break;
                erfolg = true;
            }
            fb_user_tabelle = null;
            tn_fb_spalte = null;
            dr_fb_spalte_einzel = null;
            return erfolg;
        }
        /// <summary>
        /// Asks the user for a new 1-based column number for l_fb_spalte and, when the entered text
        /// differs from the current one, passes it to p_f_fb_spalte_reihenfolge_aendern_ausfuehren.
        /// It returns true only after that call succeeds. Cancel returns false with p_abbruch set,
        /// and unchanged text returns false with neither flag set.
        /// </summary>
        internal static bool p_f_fb_spalte_reihenfolge_aendern(cls_fb_tabelle_basis l_fb_tabelle_basis,
                                                                 cls_fb_spalte l_fb_spalte)
        {
            /* stopp? */
            cls_startwerte.p_v_default();
            frm_anfrage frm_anfrage_4 = null;
            int int_spalten_zaehler = 0;
            string str_spalten_nummer = null;
            string str_spalten_nummer_neu = null;
            bool erfolg_o = false;
            bool erfolg_u = false;
            bool erfolg_i = false;
            int c_zaehler = 0;
            erfolg_o = false;
            for (byte b = 1; b == 1; b++)
            {
                c_zaehler++;
                if (l_fb_tabelle_basis == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                c_zaehler++;
                if (l_fb_spalte == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            if (cls_statics.p_eigenschaften.p_stop) return false;
            erfolg_u = false;
            for (byte b = 1; b == 1; b++)
            {
                erfolg_u = false;
                // Repeats until the input parses as an int. Each pass builds a fresh dialog filled
                // with the current number, so a rejected entry is replaced by that number again.
                while (!erfolg_u)
                {
                    int_spalten_zaehler = 0;
                    // Adding 1 turns the stored ordinal into the 1-based number the prompt asks
                    // for; ordinal 3 is shown as "4".
                    int_spalten_zaehler = l_fb_spalte.p_ColumnOrdinal;
                    int_spalten_zaehler++;
                    str_spalten_nummer = null;
                    str_spalten_nummer = Convert.ToString(int_spalten_zaehler);
                    // The dialog from a previous pass is disposed before a new one is built, so at
                    // most one is alive at a time.
                    if (frm_anfrage_4 != null) frm_anfrage_4.Dispose();
                    frm_anfrage_4 = null;
                    frm_anfrage_4 = new frm_anfrage();
                    erfolg_i = false;
                    erfolg_i = frm_anfrage_4.p_f_initialisieren(l_fb_tabelle_basis.p_fb_datenbank,
                                                              l_fb_tabelle_basis.p_fb_datenbank.p_fb_namen_max_laenge);
                    c_zaehler++;
                    // A failed initialisation sets p_stop and leaves the while loop; the stop
                    // check after the loop then leaves the outer loop too.
                    if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    frm_anfrage_4.p_aktives_element = pc_enum.button_modus.eingabe;
                    frm_anfrage_4.p_controlbox_anzeigen = false;
                    frm_anfrage_4.p_eingabe = str_spalten_nummer;
                    frm_anfrage_4.p_eingabe_anzeigen = true;
                    frm_anfrage_4.p_eingabe_selektieren = true;
                    frm_anfrage_4.p_enter_ist_ok = false;
                    frm_anfrage_4.p_frm_weisser_hintergrund = false;
                    frm_anfrage_4.p_icon_anzeigen = false;
                    frm_anfrage_4.p_info_button_anzeigen = false;
                    frm_anfrage_4.p_lbl_meldung_weisser_hintergrund = true;
                    frm_anfrage_4.p_meldung = "Neue Spaltennummer (Basis = 1) : ";
                    frm_anfrage_4.p_position_berechnen = false;
                    frm_anfrage_4.p_std_buttons = pc_enum.button_modus.ok_abbrechen;
                    frm_anfrage_4.p_symbol_anzeigen = false;
                    frm_anfrage_4.p_symbol_bitmap = null;
                    frm_anfrage_4.p_symbol_icon = null;
                    frm_anfrage_4.p_frm_titel = "GartaRia - Spaltennummer";
                    frm_anfrage_4.p_true_type_font = true;
                    frm_anfrage_4.p_autosize = true;
                    frm_anfrage_4.StartPosition = FormStartPosition.CenterParent;
                    // p_abbruch is cleared before the dialog is shown, so a true value afterwards
                    // means this prompt was cancelled.
                    cls_statics.p_eigenschaften.p_abbruch = false;
                    frm_anfrage_4.ShowDialog();
                    // Any result other than OK ends the prompt. This break only leaves the while
                    // loop, so the same test is repeated after the loop to leave the outer loop as
                    // well.
                    if (frm_anfrage_4.DialogResult != DialogResult.OK)
                    {
                        cls_statics.p_eigenschaften.p_abbruch = true;
                        b = 0;
                        break;
                    }
                    str_spalten_nummer_neu = string.Empty;
                    str_spalten_nummer_neu = frm_anfrage_4.p_eingabe;
                    int_spalten_zaehler = 0;
                    erfolg_u = false;
                    // int.TryParse returns false for empty, non-numeric or out-of-range text,
                    // which sends the loop round again.
                    erfolg_u = int.TryParse(str_spalten_nummer_neu,
                                            out int_spalten_zaehler);
                }
                if (cls_statics.p_eigenschaften.p_stop) break;
                if (frm_anfrage_4.DialogResult != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    b = 0;
                    break;
                }
                // Compares text, not numbers: "4" typed over the shown "4" ends here with false
                // and no change. " 4" or "+4" parse to the same int but differ as text, so they go
                // on to the execute step as typed.
                if (str_spalten_nummer == str_spalten_nummer_neu) break;
                erfolg_i = false;
                // The entered text, not the parsed value, is what reaches the SQL statement.
                erfolg_i = p_f_fb_spalte_reihenfolge_aendern_ausfuehren(l_fb_tabelle_basis,
                                                                        l_fb_spalte.p_ColumnName,
                                                                        str_spalten_nummer_neu);

                c_zaehler++;
                if (!erfolg_i) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                            true,
                                                                                            false,
                                                                                            string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                erfolg_o = true;
            }
            // Disposal runs on every path out of the loop: success, cancel, stop and unchanged
            // input.
            if (frm_anfrage_4 != null) frm_anfrage_4.Dispose();
            frm_anfrage_4 = null;
            return erfolg_o;
        }
        /// <summary>
        /// Moves a column in the database with an ALTER TABLE ... ALTER COLUMN ... POSITION
        /// statement, then calls cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2. After
        /// that it rebuilds the column nodes under the table's tree node from p_liste_fb_spalten.
        /// It returns true when every step passes, including when the table has no tree node to
        /// rebuild.
        /// </summary>
        internal static bool p_f_fb_spalte_reihenfolge_aendern_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis,
                                                                            string l_spalte_name,
                                                                            string l_spalte_nummer_neu)
        {
            /* stopp? */
            cls_startwerte.p_v_default();
            cls_fb_user_tabelle fb_user_tabelle_i = null;
            cls_fb_spalte fb_spalte_einzel = null;
            cls_fb_spalte fb_spalte_einzel_v2 = null;
            TreeNode tn_fb_spalte_neu = null;
            string tabelle_name = null;
            string sql = null;
            bool erfolg_u = false;
            bool erfolg_v = false;
            int int_zaehler = 0;
            int int_zaehler_2 = 0;
            int zaehler_l = 0;
            int zaehler_m = 0;
            int c_zaehler = 0;
            erfolg_u = false;
            for (byte b = 1; b == 1; b++)
            {
                c_zaehler++;
                if (l_fb_tabelle_basis == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));

                if (cls_statics.p_eigenschaften.p_stop) break;
                c_zaehler++;
                // A null or empty column name stops before any lookup, because the name is used
                // both in the SQL and as the node key.
                if (string.IsNullOrEmpty(l_spalte_name)) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
            }
            if (cls_statics.p_eigenschaften.p_stop) return false;
            for (byte b = 1; b == 1; b++)
            {
                // spezial case : alle fb_spalten_vor_pos_änderung löschen
                tabelle_name = string.Empty;
                tabelle_name = l_fb_tabelle_basis.p_name;
                fb_user_tabelle_i = null;
                // The user table is looked up by the basis table's p_name; a null result stops
                // before any SQL runs.
                fb_user_tabelle_i = l_fb_tabelle_basis.p_fb_datenbank.p_fb_user_tabellen.p_f_item(tabelle_name);
                c_zaehler++;
                if (fb_user_tabelle_i == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // fb
                sql = string.Empty;
                // Both names are double-quoted with every inner double quote doubled, so a table
                // named A"B appears as "A""B". A null table name becomes an empty identifier. The
                // new number is inserted as given. Example: table KUNDE, column NAME and "2" give
                // ALTER TABLE "KUNDE" ALTER COLUMN "NAME" POSITION 2;
                sql = cls_texte.p_f_format("ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" POSITION {2};",
                                     (tabelle_name ?? string.Empty).Replace("\"", "\"\""),
                                     l_spalte_name.Replace("\"", "\"\""),
                                     l_spalte_nummer_neu);
                if (cls_statics.p_eigenschaften.p_stop) break;
                erfolg_v = false;
                erfolg_v = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank,
                                                                         sql,
                                                                         false,
                                                                         false);
                c_zaehler++;
                if (!erfolg_v) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                erfolg_v = false;
                // Runs only after the ALTER statement reports success; a false result stops before
                // the tree is touched.
                erfolg_v = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis,
                                                                                      true,
                                                                                      true);
                c_zaehler++;
                if (!erfolg_v) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true,
                                                                                                true,
                                                                                                false,
                                                                                                string.Format("{0}", c_zaehler));
                if (cls_statics.p_eigenschaften.p_stop) break;
                // Without a tree node the tree part is skipped and the method still returns true.
                if (fb_user_tabelle_i.p_tn_fb_user_tabelle != null)
                {
                    /* alle fb_spalten_vor_pos_änderung löschen */
                    zaehler_l = 0;
                    // Each column in p_liste_fb_spalten has its node removed by Name, so every
                    // column node under the table node goes before the rebuild.
                    zaehler_l = fb_user_tabelle_i.p_liste_fb_spalten.Count;
                    for (int_zaehler_2 = 0;
                         int_zaehler_2 < zaehler_l;
                         int_zaehler_2++)
                    {
                        fb_spalte_einzel = null;
                        fb_spalte_einzel = fb_user_tabelle_i.p_liste_fb_spalten[int_zaehler_2];
                        fb_user_tabelle_i.p_tn_fb_user_tabelle.Nodes[fb_spalte_einzel.p_ColumnName].Remove();
                    }
                    int_zaehler_2 = 0;
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    zaehler_m = 0;
                    zaehler_m = fb_user_tabelle_i.p_liste_fb_spalten.Count;
                    // New nodes are appended with Add in list order, so the list's order after the
                    // update call decides the node order, and the nodes follow any other children
                    // still under the table node.
                    for (int_zaehler = 0;
                         int_zaehler < zaehler_m;
                         int_zaehler++)
                    {
                        fb_spalte_einzel_v2 = null;
                        fb_spalte_einzel_v2 = fb_user_tabelle_i.p_liste_fb_spalten[int_zaehler];
                        tn_fb_spalte_neu = null;
                        tn_fb_spalte_neu = new TreeNode();
                        tn_fb_spalte_neu.Name = fb_spalte_einzel_v2.p_ColumnName;
                        tn_fb_spalte_neu.Text = fb_spalte_einzel_v2.p_ColumnName;
                        // Tag points from the node to the column object and p_tn_fb_spalte points
                        // back, so both links are renewed together for each new node.
                        tn_fb_spalte_neu.Tag = fb_spalte_einzel_v2;
                        fb_spalte_einzel_v2.p_tn_fb_spalte = tn_fb_spalte_neu;
                        fb_user_tabelle_i.p_tn_fb_user_tabelle.Nodes.Add(tn_fb_spalte_neu);
                    }
                    int_zaehler = 0;
                    if (cls_statics.p_eigenschaften.p_stop) break;
                    // Repaints through the TreeView that holds the table node, so the rebuilt
                    // nodes show at once.
                    fb_user_tabelle_i.p_tn_fb_user_tabelle.TreeView.Refresh();
                }
                erfolg_u = true;
            }
            fb_user_tabelle_i = null;
            tn_fb_spalte_neu = null;
            return erfolg_u;
        }
    }
}
