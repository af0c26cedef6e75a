/*
 * Helper routines for a Windows Forms front end to Firebird databases. They add a created table to
 * the object tree, copy grid cells to the clipboard, clean up pasted text, reload a table and
 * rebind its open grid windows, build filter expressions and WHERE fragments from row values,
 * count or sum grid values, add and remove triggers and generators in the in-memory lists and the
 * tree, format decimal grid columns and store window geometry. Most methods wrap their steps in
 * for loops that run exactly once, so that break can serve as an early exit to the cleanup at the
 * end. Failures are reported through cls_stop.p_f_err, whose result is stored in the shared flag
 * cls_statics.p_eigenschaften.p_stop; each step checks that flag, so a flag that is still set also
 * stops later blocks. Caught exceptions go to cls_try.p_f_err with a counter for the try block,
 * and a second counter, int_err, numbers each check so the report shows which check failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ns_bits_controls;

namespace ns_gartaria
{
    internal partial class cls_code
    {
        // ------------------------------------------------------------
        internal static bool p_f_fb_tabelle_anlegen_add_to_tree(
            cls_fb_datenbank l_fb_datenbank
            , string l_tabelle_name)
        {
            // Creates a user table of kind TABLE through cls_code_fb_tabelle_anlegen, adds its
            // tree node below the database's user-table node and refreshes that node's text. The
            // result is true only when every step in the loop below got through without a break.
            cls_startwerte.p_v_default();

            cls_fb_user_tabelle fb_user_tabelle = null;
            bool ret = false;
            bool b = false;
            int int_try = 0;
            int int_err = 0;

            byte byt_rep = 0;
            byte byt_for = 0;

            // --------
            ret = false;

            // byt_rep and byt_for both start at 1, so the loop body runs exactly once: after it
            // byt_for becomes 2 and the condition fails. Any break jumps straight to the cleanup
            // with ret still false.
            byt_rep = 1;
            byt_for = 1;
            for (; byt_for == byt_rep; byt_for++)
            {
                // int_err is raised before each check, so the number passed on identifies the
                // failed check. Here it is 1 for a missing database, 2 for a missing user-table
                // node and 3 for an empty name, then 4, 5 and 6 for the checks after the creation
                // and after the tree insertion.
                int_err++;
                // The outcome of cls_stop.p_f_err is stored in the shared p_stop flag. The next
                // line reads that flag rather than this check's own result, so a flag that is
                // already set also ends the block here.
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (l_fb_datenbank.p_tn_fb_user_tabellen == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (string.IsNullOrEmpty(l_tabelle_name) == true) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // --------
                try
                {
                    int_try++;

                    fb_user_tabelle = null;
                    // The 'as' cast gives null both when creation returned nothing and when it
                    // returned an object of another type. The check after the catch treats both
                    // cases the same as an exception caught here.
                    fb_user_tabelle = cls_code_fb_tabelle_anlegen.p_f_fb_tabelle_anlegen(
                        l_fb_datenbank, l_tabelle_name, cls_fb_tabellen_typ.TABLE) as cls_fb_user_tabelle;

                }
                catch (Exception err)
                {
                    // int_try is 1 here and 2 in the tree step below, so the report tells which
                    // try block threw. fb_user_tabelle stays null after an exception, which the
                    // following check turns into error 4.
                    cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                }
                int_err++;
                if (fb_user_tabelle == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                // The new table must carry its own tree node; without it there is nothing to hang
                // into the tree, and the method stops with error 5.
                if (fb_user_tabelle.p_tn_fb_user_tabelle == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // --------
                try
                {
                    int_try++;

                    b = false;
                    // The node is added first, then the tree is repainted and the parent's text is
                    // recomputed, so the text update runs while the new child is already in place.
                    l_fb_datenbank.p_tn_fb_user_tabellen.Nodes.Add(fb_user_tabelle.p_tn_fb_user_tabelle);

                    // TreeView is read from the user-table node. If that node is not attached to a
                    // tree view the property is null, the call throws, the catch reports it and b
                    // stays false.
                    l_fb_datenbank.p_tn_fb_user_tabellen.TreeView.Refresh();

                    cls_code_treenode.p_v_tn_text_aktualisieren(l_fb_datenbank.p_tn_fb_user_tabellen);
                    // A break here leaves the surrounding for loop directly from inside the try.
                    // The b check below is then skipped, and ret stays false without a second
                    // report.
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // b becomes true only after all three tree steps ran without an exception and
                    // without a raised stop flag.
                    b = true;
                }
                catch (Exception err)
                {
                    cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                }
                int_err++;
                // Error 6 covers any exception in the tree block, since b is still false when the
                // catch is left.
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                // Reached only when no check broke out of the single pass.
                ret = true;
            }
            byt_for = 0;

            fb_user_tabelle = null;

            return ret;



        }//internal static bool p_f_fb_tabelle_anlegen_add_to_tree(


        // ------------------------------------------------------------
        internal static bool p_f_fb_daten_kopieren(Form l_form)
        {
            // Copies the selected cells of the grid in either a frm_dgv or a frm_import window to
            // the clipboard. The three loops act as consecutive blocks: the first checks the form,
            // the second only does work for a frm_dgv and the third only for a frm_import. A form
            // of any other type passes through all three without an error and yields false.
            cls_startwerte.p_v_default();

            frm_dgv frm_dgv = null;
            frm_import frm_import = null;
            // Starts as Disable and is overwritten with the grid's real mode before that mode is
            // changed in the frm_import block.
            DataGridViewClipboardCopyMode dvgCMode = DataGridViewClipboardCopyMode.Disable;
            int int_sel = 0;
            bool bln_copy = false;
            bool ret = false;
            int int_try = 0;
            int int_err = 0;
            byte byt_rep = 0;
            byte byt_if1 = 0;
            byte byt_if2 = 0;
            byte byt_if3 = 0;

            // --------
            ret = false;

            // Single pass: byt_if1 starts equal to byt_rep and is raised to 2 after the body.
            byt_rep = 1;
            byt_if1 = 1;
            for (; byt_if1 == byt_rep; byt_if1++)
            {
                int_err++;
                // Error 1: no form given; through the stop flag this also disables both copy
                // blocks.
                if (l_form == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            byt_if1 = 0;
            // Setting byt_rep to 0 makes the conditions byt_if2 <= byt_rep and byt_if3 <= byt_rep
            // false from the start, so both copy blocks are skipped after a failed check.
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rep = 0; }

            byt_if2 = 1;
            for (; byt_if2 <= byt_rep; byt_if2++)
            {
                // A form that is not a frm_dgv leaves this block without a report; the frm_import
                // block below then gets its turn.
                if ((l_form is frm_dgv) == false) { break; }
                frm_dgv = null;
                frm_dgv = cls_konvertierung.p_f_object_als_frm_dgv(l_form);

                // The int_err numbers depend on the path taken. A frm_dgv reaches this check with
                // 2 and the copy check with 3. A frm_import leaves this block before any increment
                // and so reaches its own null check with 2 and its copy check with 3.
                int_err++;
                if (frm_dgv == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_sel = 0;
                int_sel = frm_dgv.p_dgv_daten.SelectedCells.Count;
                // With no selected cell the block ends with ret false but without any report or
                // message, because there is nothing to put on the clipboard.
                if (int_sel < 1) { break; }

                // --------
                try
                {
                    int_try++;
                    bln_copy = false;

                    // GetClipboardContent builds the data object from the selected cells using
                    // whatever ClipboardCopyMode the frm_dgv grid currently has; this branch does
                    // not change that mode.
                    Clipboard.SetDataObject(frm_dgv.p_dgv_daten.GetClipboardContent());

                    bln_copy = true;
                }
                catch (Exception err)
                {
                    cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                }

                // Only this branch also writes a failure text to the form's p_meldung, with the
                // literal prefix "rot" as given. The frm_import branch reports a failed copy only
                // through cls_stop.
                if (bln_copy == false) { frm_dgv.p_meldung = "rot" + "Fehler beim Kopieren in die Zwischenablage."; }
                int_err++;
                if (bln_copy == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                ret = true;
            }
            byt_if2 = 0;
            // Only a stop in the frm_dgv block disables the frm_import block. After a successful
            // frm_dgv copy the third block still runs once, and it leaves again at its type test
            // unless the form is also a frm_import.
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rep = 0; }

            byt_if3 = 1;
            for (; byt_if3 <= byt_rep; byt_if3++)
            {
                if ((l_form is frm_import) == false) { break; }

                frm_import = null;
                frm_import = l_form as frm_import;

                int_err++;
                if (frm_import == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                dvgCMode = DataGridViewClipboardCopyMode.Disable;
                // The grid's current mode is kept in dvgCMode before it is switched to
                // EnableWithoutHeaderText, so the copied text holds only cell values without
                // column headers. The saved mode is written back after the loop.
                dvgCMode = frm_import.p_dgv_daten.ClipboardCopyMode;
                frm_import.p_dgv_daten.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;

                int_sel = 0;
                int_sel = frm_import.p_dgv_daten.SelectedCells.Count;

                // --------
                try
                {
                    int_try++;
                    bln_copy = false;

                    Clipboard.SetDataObject(frm_import.p_dgv_daten.GetClipboardContent());

                    bln_copy = true;
                }
                catch (Exception err)
                {
                    cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                }

                int_err++;
                if (bln_copy == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // This message replaces the form's p_meldung only after a successful copy.
                frm_import.p_meldung = "Die markierten Zellen wurden in die Zwischenablage kopiert.";

                ret = true;
            }
            byt_if3 = 0;

            // The mode is restored outside the loop, so it is put back whether or not the copy
            // succeeded. frm_import is non-null only when the third block got past its null check,
            // and that is also the only path that changed the mode.
            if (frm_import != null) { frm_import.p_dgv_daten.ClipboardCopyMode = dvgCMode; }

            frm_dgv = null;
            frm_import = null;
            return ret;

        }//internal static bool p_f_fb_daten_kopieren(Form l_form)


        // ------------------------------------------------------------
        internal static void p_v_frm_spalten_dgv_aktualisieren(
            cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Rebinds a table's column-list window to its p_dt_fb_spalten table. A null table is
            // reported as error 1; a missing or hidden column window is left alone without any
            // report.
            cls_startwerte.p_v_default();

            int int_err = 0;

            byte byt_rpt = 0;
            byte byt_for = 0;

            // --------
            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // --------
                if (l_fb_tabelle_basis.p_frm_dgv_spalten != null)
                {
                    if (l_fb_tabelle_basis.p_frm_dgv_spalten.Visible == true)
                    {
                        // Setting the binding source's DataSource makes the grid show the current
                        // content of p_dt_fb_spalten; a hidden window keeps its previous binding.
                        l_fb_tabelle_basis.p_frm_dgv_spalten.p_binding_source_daten.DataSource = l_fb_tabelle_basis.p_dt_fb_spalten;
                    }
                }
            }
            byt_for = 0;


        }//internal static void p_v_frm_spalten_dgv_aktualisieren(


        // ------------------------------------------------------------
        internal static string p_f_einfuege_text_korrigieren(string l_text_uebergabe)
        {
            // Cleans up text before it is pasted. It strips a single double quote at either end,
            // turns the CSV line-break marker pc_txt.csv_zeilenumbruch into CRLF, turns two single
            // quotes into one double quote, trims trailing line-break characters and collapses CR
            // CR LF to CR LF. Null or empty input gives string.Empty.
            cls_startwerte.p_v_default();

            string str_lzl = null;
            string str_ezl = null;
            string str_clp = null;
            int int_anz = 0;
            string str_ret = null;

            byte byt_rpt = 0;
            byte byt_for = 0;

            // --------
            str_ret = string.Empty;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                // Null or empty input leaves str_ret as string.Empty and skips all cleanup.
                if (string.IsNullOrEmpty(l_text_uebergabe) == true) { break; }

                // The quote checks run only when the text contains a double quote at all. Each end
                // is tested on its own and loses at most one quote, so "abc becomes abc and ""x""
                // becomes "x".
                if (l_text_uebergabe.Contains("\"") == true)
                {
                    str_ezl = string.Empty;
                    str_ezl = cls_texte.p_f_erste_zeichen(l_text_uebergabe, 1);

                    if (str_ezl == "\"")
                    {
                        l_text_uebergabe = cls_texte.p_f_erste_zeichen_loeschen(l_text_uebergabe, 1);
                    }

                    str_clp = string.Empty;
                    str_clp = cls_texte.p_f_letzte_zeichen(l_text_uebergabe, 1);

                    if (str_clp == "\"")
                    {
                        l_text_uebergabe = cls_texte.p_f_letzte_zeichen_loeschen(l_text_uebergabe, 1);
                    }
                }//if (l_text_uebergabe.Contains("\"") == true)


                // The marker followed by CR is replaced first and the bare marker second. A marker
                // that already has a CR after it therefore ends up as one CRLF, not as CRLF plus a
                // stray CR.
                l_text_uebergabe = l_text_uebergabe.Replace(pc_txt.csv_zeilenumbruch + "\r", pc_txt.csv_zeilenumbruch);
                l_text_uebergabe = l_text_uebergabe.Replace(pc_txt.csv_zeilenumbruch, "\r\n");

                // This runs after the end quotes were stripped, so a double quote produced here
                // from '' at the very start or end is kept. For example, it''s becomes it"s.
                l_text_uebergabe = l_text_uebergabe.Replace("''", "\"");

                int_anz = 0;
                int_anz = l_text_uebergabe.Length;

                // The two-character test needs at least two characters. int_anz is refreshed after
                // every removal, so the following single-character tests see the new length.
                if (int_anz > 1)
                {
                    str_lzl = string.Empty;
                    str_lzl = cls_texte.p_f_letzte_zeichen(l_text_uebergabe, 2);
                    // Trailing line breaks are removed in a fixed sequence: one CRLF, then one LF,
                    // then up to two CRs. For "a\r\n\r\n" that gives "a\r\n", then "a\r", then
                    // "a". For "a\n\r\r" both CRs go and "a\n" stays, because the LF test has
                    // already run.
                    if (str_lzl == "\r\n")
                    {
                        l_text_uebergabe = cls_texte.p_f_letzte_zeichen_loeschen(l_text_uebergabe, 2);

                        int_anz = 0;
                        int_anz = l_text_uebergabe.Length;
                    }
                }//if (int_anz > 1)

                if (int_anz > 0)
                {
                    str_lzl = string.Empty;
                    str_lzl = cls_texte.p_f_letzte_zeichen(l_text_uebergabe, 1);
                    if (str_lzl == "\n")
                    {
                        l_text_uebergabe = cls_texte.p_f_letzte_zeichen_loeschen(l_text_uebergabe, 1);

                        int_anz = 0;
                        int_anz = l_text_uebergabe.Length;
                    }
                }//if (int_anz > 0)

                if (int_anz > 0)
                {
                    str_lzl = string.Empty;
                    str_lzl = cls_texte.p_f_letzte_zeichen(l_text_uebergabe, 1);
                    if (str_lzl == "\r")
                    {
                        l_text_uebergabe = cls_texte.p_f_letzte_zeichen_loeschen(l_text_uebergabe, 1);

                        int_anz = 0;
                        int_anz = l_text_uebergabe.Length;
                    }
                }//if (int_anz > 0)

                // A second CR test, so at most two trailing CRs are removed: "a\r\r\r" ends as
                // "a\r".
                if (int_anz > 0)
                {
                    str_lzl = string.Empty;
                    str_lzl = cls_texte.p_f_letzte_zeichen(l_text_uebergabe, 1);
                    if (str_lzl == "\r")
                    {
                        l_text_uebergabe = cls_texte.p_f_letzte_zeichen_loeschen(l_text_uebergabe, 1);

                        int_anz = 0;
                        int_anz = l_text_uebergabe.Length;
                    }
                }//if (int_anz > 0)

                // A single left-to-right Replace pass: "\r\r\n" becomes "\r\n", while "\r\r\r\n"
                // loses only one CR and becomes "\r\r\n".
                l_text_uebergabe = l_text_uebergabe.Replace("\r\r\n", "\r\n");

                str_ret = l_text_uebergabe;

            }//for (; byt_for == byt_rpt; byt_for++)
            byt_for = 0;

            return str_ret;

        }//internal static string p_f_einfuege_text_korrigieren(


        // ------------------------------------------------------------
        internal static bool p_f_fb_tabelle_aktualisieren(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Reloads a table in a fixed order: relations, columns, data, primary key, and then
            // rebinds its open column-list and data windows. Each step runs only if all earlier
            // ones returned true, and the result is true only when all six did.
            cls_startwerte.p_v_default();

            bool ret = false;
            bool b = false;

            int int_err = 0;

            byte byt_rpt = 0;
            byte byt_for = 0;

            // --------
            ret = false;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


            }//for (; byt_for == byt_rpt; byt_for++)
            byt_for = 0;
            // A null table disables the second loop by setting byt_rpt to 0, so none of the reload
            // steps is tried.
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rpt = 0; }

            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                // -------
                b = false;
                // Each failing step gets its own int_err number, 2 to 7 in this order, since the
                // null check used 1.
                b = cls_code_fb.p_f_tabelle_relations_aktualisieren(l_fb_tabelle_basis);
                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // -------
                b = false;
                b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(
                    l_fb_tabelle_basis, true, false);
                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                // -------
                b = false;
                b = cls_code_fb_tabelle.p_f_fb_tabelle_daten_aktualisieren_v2(l_fb_tabelle_basis, true);
                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // -------
                b = false;
                b = cls_code_fb_primary_key.p_f_primary_key_auslesen_v3(l_fb_tabelle_basis, true);
                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // -------
                b = false;
                // The window steps come last, so they bind p_dt_fb_spalten and p_dt_fb_daten after
                // those tables were reloaded. p_f_frm_dgv_aktualisieren_ausfuehren also returns
                // true when no matching window is open, so a closed window is not a failure.
                b = p_f_frm_dgv_aktualisieren_ausfuehren(l_fb_tabelle_basis, pc_enum.dgv_modus.spalten);
                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // -------
                b = false;
                b = p_f_frm_dgv_aktualisieren_ausfuehren(l_fb_tabelle_basis, pc_enum.dgv_modus.daten);
                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                ret = true;
            }
            byt_for = 0;



            return ret;


        }//internal static bool p_f_fb_tabelle_aktualisieren(cls_fb_tabelle_basis l_fb_tabelle_basis)


        // ------------------------------------------------------------
        internal static bool p_f_filtern_nach_v2(
            cls_fb_tabelle_basis l_fb_tabelle_basis, pc_enum.programm_funktion l_programm_funktion)
        {
            // Turns the single selected cell of a table's data window into a filter expression for
            // that cell's column, writes it into the filter grid and reapplies filtering.
            // Supported functions are is null, is not null, equal, not equal and contains. The
            // window must be in daten mode with exactly one cell selected; otherwise the method
            // returns false without a report.
            cls_startwerte.p_v_default();

            DataGridViewCell dgv_cell = null;
            string str_txt = null;
            string str_flt = null;
            string str_fld = null;
            string str_pre = null;
            string str_spc = null;
            string str_pst = null;
            int int_cnt = 0;
            int int_prv = 0;
            bool ret = false;
            bool b = false;
            int int_err = 0;

            byte byt_rpt = 0;
            byte byt_for = 0;
            byte byt_if = 0;

            // --------
            ret = false;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


            }//for (; byt_for == byt_rpt; byt_for++)
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rpt = 0; }

            byt_if = 1;
            for (; byt_if == byt_rpt; byt_if++)
            {
                // p_frm_dgv_daten is used without a null check, so the table is expected to have
                // its data window set.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_modus != pc_enum.dgv_modus.daten) { break; }

                int_cnt = 0;
                int_cnt = l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells.Count;
                // Zero or several selected cells end the block silently with ret false.
                if (int_cnt != 1) { break; }

                dgv_cell = null;
                dgv_cell = l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_daten.SelectedCells[0];

                str_txt = string.Empty;
                // Convert.ToString gives an empty string for null and for DBNull, so an empty cell
                // filters on an empty value.
                str_txt = Convert.ToString(dgv_cell.Value);

                str_fld = string.Empty;
                str_flt = string.Empty;
                str_spc = string.Empty;
                str_pre = string.Empty;

                // Only the value-based functions need the column's type; is null and is not null
                // skip straight to building the expression.
                if ((l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich) ||
                    (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_ungleich) ||
                    (l_programm_funktion == pc_enum.programm_funktion.filtern_enthaelt_joker))
                {
                    b = false;
                    // The column metadata is refreshed first, so the type lookup for the grid
                    // column's name reads current data.
                    b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, false);
                    int_err++;
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                    str_pst = string.Empty;
                    // The filter targets the column that owns the selected cell, identified by its
                    // grid column Name.
                    str_pst = dgv_cell.OwningColumn.Name;

                    int_prv = 0;
                    int_prv = cls_code_fb.p_f_spalten_daten_typ_provider(l_fb_tabelle_basis, str_pst);
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    int_err++;
                    // A provider type of 0 is treated as unknown and stops the filter with a
                    // report.
                    if (int_prv == 0) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // The type branch fixes three pieces: str_flt the operator, str_spc the quote
                    // around the value and str_pre the wildcard used only by contains. Numeric
                    // types go to the else branch further down and compare unquoted with = or <>.
                    // A provider type matching none of the branches leaves all three empty, so
                    // only a space and the value are written.
                    if (cls_statics.p_eigenschaften.p_fb_datentypen_zahlen_int.Contains(int_prv) == false)
                    {
                        if (cls_statics.p_eigenschaften.p_fb_datentypen_char_int.Contains(int_prv) == true)
                        {
                            // Character columns: equal and contains both use LIKE, and not equal
                            // uses NOT LIKE. For the value O'Neil, equal gives LIKE 'O''Neil' and
                            // contains gives LIKE '%O''Neil%'.
                            str_spc = "'";
                            str_pre = "%";

                            if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                            {
                                str_flt = "LIKE";
                            }
                            else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_ungleich)
                            {
                                str_flt = "NOT LIKE";
                            }
                            else if (l_programm_funktion == pc_enum.programm_funktion.filtern_enthaelt_joker)
                            {
                                str_flt = "LIKE";
                            }


                        }//if (p_fb_datentypen_char_int.Contains(int_prv) == true)
                        else if (int_prv == (int)FbDbType.Text)
                        {
                            // Text columns are filtered on at most 50 characters. The message is
                            // built before Substring, so a 120-character value reports 120 and 50,
                            // while the filter uses the first 50 characters.
                            if (str_txt.Length > 50)
                            {
                                l_fb_tabelle_basis.p_frm_dgv_daten.p_meldung = string.Format(
                                        "Der Text enthielt {0} Zeichen. Zum Filtern wurde der Text auf {1} Zeichen gekürzt.",
                                        str_txt.Length, 50);
                                str_txt = str_txt.Substring(0, 50);
                            }

                            str_spc = "'";
                            str_pre = "%";

                            if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                            {
                                str_flt = "LIKE";
                            }
                            else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_ungleich)
                            {
                                str_flt = "NOT LIKE";
                            }
                            else if (l_programm_funktion == pc_enum.programm_funktion.filtern_enthaelt_joker)
                            {
                                str_flt = "LIKE";
                            }
                        }
                        else if ((int_prv == (int)FbDbType.Date) || (int_prv == (int)FbDbType.TimeStamp))
                        {
                            // Date and timestamp values are quoted and compared with = or <>;
                            // contains sets no operator for them.
                            str_spc = "'";

                            if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                            {
                                str_flt = "=";
                            }
                            else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_ungleich)
                            {
                                str_flt = "<>";
                            }

                        }//else if ((int_prv == (int)FbDbType.Date) || (int_prv == (int)FbDbType.TimeStamp))
                        else if ((int_prv != (int)FbDbType.Time) &&
                            (cls_statics.p_eigenschaften.p_fb_datentypen_bool_int.Contains(int_prv) == true))
                        {
                            // For boolean types the cell's own value is ignored: equal writes =
                            // True and not equal writes = False. Both are unquoted since str_spc
                            // stays empty, and bool.TrueString and bool.FalseString are "True" and
                            // "False".
                            if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                            {
                                str_txt = bool.TrueString;
                                str_flt = "=";
                            }
                            else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_ungleich)
                            {
                                str_txt = bool.FalseString;
                                str_flt = "=";
                            }

                        }//else if (p_fb_datentypen_bool_int.Contains(int_prv) == true)
                    }//if (p_fb_datentypen_zahlen_int.Contains(int_prv) == false)
                    else
                    {
                        if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                        {
                            str_flt = "=";
                        }
                        else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_ungleich)
                        {
                            str_flt = "<>";
                        }
                    }

                }//if (

                // str_fld receives the final expression. A function that matches none of these
                // cases leaves it empty, and the empty text is still written into the filter cell
                // below.
                if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_null)
                {
                    // The null tests ignore both the cell value and the column type.
                    str_fld = "IS NULL" + "";
                }
                else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_nicht_null)
                {
                    str_fld = "IS NOT NULL" + "";
                }
                else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_gleich)
                {
                    // Single quotes in the value are doubled so the value stays inside its quoted
                    // literal. For a numeric 42 with equal, the format yields = 42.
                    str_fld = cls_texte.p_f_format("{0} {1}{2}{1}", str_flt, str_spc, str_txt.Replace("'", "''"));
                }
                else if (l_programm_funktion == pc_enum.programm_funktion.filtern_ist_ungleich)
                {
                    str_fld = cls_texte.p_f_format("{0} {1}{2}{1}", str_flt, str_spc, str_txt.Replace("'", "''"));
                }
                else if (l_programm_funktion == pc_enum.programm_funktion.filtern_enthaelt_joker)
                {
                    // Contains places the wildcard on both sides inside the quotes: with LIKE, ',
                    // % and abc the format yields LIKE '%abc%'.
                    str_fld = cls_texte.p_f_format("{0} {1}{2}{3}{2}{1}", str_flt, str_spc, str_pre, str_txt.Replace("'", "''"));
                }

                // If filtering is not yet active, it is switched on through the checkbox before
                // the filter cell is written.
                if (l_fb_tabelle_basis.p_frm_dgv_daten.p_filterung_aktiv == false)
                {
                    l_fb_tabelle_basis.p_frm_dgv_daten.p_cb_filtern.Checked = true;
                }
                // The filter grid has one row (index 0), and its columns carry the data columns'
                // names. Only this column's entry is overwritten; filters already set in other
                // columns stay.
                l_fb_tabelle_basis.p_frm_dgv_daten.p_dgv_filter[dgv_cell.OwningColumn.Name, 0].Value = str_fld;

                // The filter is applied first; the filter grid's display, the navigation buttons
                // and the record count are updated afterwards, so they reflect the filtered state.
                l_fb_tabelle_basis.p_frm_dgv_daten.p_v_filtern();

                l_fb_tabelle_basis.p_frm_dgv_daten.p_v_dgv_filter_einstellen();
                l_fb_tabelle_basis.p_frm_dgv_daten.p_v_navigations_buttons_anzeigen();
                l_fb_tabelle_basis.p_frm_dgv_daten.p_v_anzahl_datensaetze_anzeigen();

                ret = true;
            }
            byt_if = 0;

            dgv_cell = null;
            return ret;


        }//internal static bool p_f_filtern_nach_v2(


        // ------------------------------------------------------------
        internal static bool p_f_funktionen(
            cls_fb_tabelle_basis l_fb_tabelle_basis
            , uc_dgv l_dgv
            , pc_enum.programm_funktion l_programm_funktion)
        {
            // Counts or sums values of the column holding the first selected cell of l_dgv and
            // shows the result in an info message box. anzahl_angezeigte counts the rows of the
            // data table's DefaultView and anzahl_selektierte the selected cells. summe_angezeigte
            // adds that column over the DefaultView rows and summe_selektierte adds the selected
            // cells. The sums require the column's type to be in p_fb_datentypen_zahlen.
            cls_startwerte.p_v_default();

            cls_fb_spalte fb_spalte = null;
            FbDbType FbDbType = FbDbType.Array;
            DataRowView dt_datarow = null;
            DataGridViewCell dgv_cell = null;
            string str_msg = null;
            string str_fld = null;
            string str_ist = null;
            string str_dif = null;
            string str_frm = null;
            int int_cel = 0;
            int int_sel = 0;
            int int_sel_rows = 0;
            int int_sel_cols = 0;
            int int_rcs_act = 0;
            int int_rcs_all = 0;
            int int_cnt = 0;
            int int_cnt_ges = 0;
            double dbl_sum = 0;
            double dbl_int = 0;
            bool ret = false;
            bool b = false;
            bool b_try = false;
            int int_try = 0;
            int int_err = 0;

            byte byt_rep = 0;
            byte byt_if = 0;
            byte byt_for = 0;

            // --------
            ret = false;

            byt_rep = 1;
            byt_if = 1;
            for (; byt_if == byt_rep; byt_if++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (l_dgv == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

            }//for (; byt_if == byt_rep; byt_if++)
            byt_if = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rep = 0; }

            byt_for = 1;
            for (; byt_for <= byt_rep; byt_for++)
            {
                int_sel = 0;
                int_sel = l_dgv.SelectedCells.Count;

                int_err++;
                // No selected cell stops with a report.
                if (int_sel == 0) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_sel_rows = 0;
                int_sel_rows = l_dgv.SelectedRows.Count;

                int_sel_cols = 0;
                int_sel_cols = l_dgv.SelectedColumns.Count;

                int_err++;
                // More than one fully selected column stops the method. A cell selection spread
                // over several columns is accepted, and only the column of SelectedCells[0]
                // decides the field name and type.
                if (int_sel_cols > 1) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_cel = 0;
                // The field name comes from the column index of the first selected cell, looked up
                // in l_dgv.Columns.
                int_cel = l_dgv.SelectedCells[0].ColumnIndex;

                str_fld = string.Empty;
                str_fld = l_dgv.Columns[int_cel].Name;

                int_cnt = 0;
                int_cnt = l_fb_tabelle_basis.p_liste_fb_spalten.Count;
                // The column list is loaded on demand when it is still empty.
                if (int_cnt == 0)
                {
                    b = false;
                    b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(
                        l_fb_tabelle_basis, true, true);
                    int_err++;
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }

                fb_spalte = null;
                // The grid column's Name must match a column name in p_liste_fb_spalten; no match
                // stops the method, even for the count functions.
                fb_spalte = l_fb_tabelle_basis.p_liste_fb_spalten.p_f_item_name(str_fld);

                int_err++;
                if (fb_spalte == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // --------
                int_cnt_ges = 0;
                // DefaultView.Count is the number of rows that pass the view's current row filter.
                int_cnt_ges = l_fb_tabelle_basis.p_dt_fb_daten.DefaultView.Count;

                if ((l_programm_funktion == pc_enum.programm_funktion.anzahl_angezeigte) ||
                    (l_programm_funktion == pc_enum.programm_funktion.anzahl_selektierte))
                {
                    if (l_programm_funktion == pc_enum.programm_funktion.anzahl_angezeigte)
                    {
                        str_msg = string.Empty;
                        str_msg += "Anzahl der angezeigten Zeilen:" + "  " + "";
                    }

                    if (l_programm_funktion == pc_enum.programm_funktion.anzahl_selektierte)
                    {
                        // For the selected count, the number of selected cells replaces the row
                        // count, so three rows selected over two columns report 6.
                        int_cnt_ges = 0;
                        int_cnt_ges = int_sel;

                        str_msg = string.Empty;
                        str_msg += "Anzahl der selektierten Zellen:" + "  " + "";
                    }
                    str_msg += Environment.NewLine;
                    str_msg += Environment.NewLine;

                    // The "#,#" format adds the current culture's group separators, so 12345
                    // prints as 12,345 or 12.345. A count of 0 prints as an empty string, because
                    // # placeholders drop a zero value.
                    str_msg += string.Format("{0:#,#}", int_cnt_ges);

                    ret = true;
                    // Counting leaves here with ret true, so the numeric type check below applies
                    // only to the sum functions.
                    break;
                }//if (

                FbDbType = FbDbType.Text;
                // The type comes from the cls_fb_spalte entry, not from the grid or the DataTable
                // column.
                FbDbType = fb_spalte.p_FbDbType;

                b = false;
                // Linear search of the column's FbDbType in p_fb_datentypen_zahlen; a type that is
                // not listed stops the sum with a report.
                foreach (FbDbType fb_daten_typ in cls_statics.p_eigenschaften.p_fb_datentypen_zahlen)
                {
                    if (FbDbType == fb_daten_typ)
                    {
                        b = true;
                        break;
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // --------

                int_cnt_ges = 0;
                int_cnt_ges = l_fb_tabelle_basis.p_dt_fb_daten.DefaultView.Count;
                dbl_sum = 0;

                // --------  try
                try
                {
                    int_try++;
                    b_try = false;

                    if (l_programm_funktion == pc_enum.programm_funktion.summe_angezeigte)
                    {
                        int_rcs_act = 0;
                        // Rows are read through the DefaultView, so only rows passing the current
                        // filter are added.
                        int_rcs_act = l_fb_tabelle_basis.p_dt_fb_daten.DefaultView.Count;

                        for (int_cnt = 0; int_cnt < int_rcs_act; int_cnt++)
                        {
                            dt_datarow = null;
                            dt_datarow = l_fb_tabelle_basis.p_dt_fb_daten.DefaultView[int_cnt];
                            if (dt_datarow[str_fld] is DBNull) { continue; }
                            else { dbl_sum += Convert.ToDouble(dt_datarow[str_fld]); }
                        }//for (int_cnt = 0; int_cnt < int_rcs_act; int_cnt++)
                        int_cnt = 0;

                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }//if (

                    if (l_programm_funktion == pc_enum.programm_funktion.summe_selektierte)
                    {
                        int_rcs_all = 0;
                        int_rcs_all = l_dgv.SelectedCells.Count;

                        for (int_cnt = 0; int_cnt < int_rcs_all; int_cnt++)
                        {
                            dgv_cell = null;
                            dgv_cell = l_dgv.SelectedCells[int_cnt];
                            // All selected cells are added, whichever column they are in; the type
                            // check above covered only the column of the first cell. A null Value
                            // converts to 0 and DBNull is skipped.
                            if (dgv_cell.Value is DBNull) { continue; }
                            else { dbl_sum += Convert.ToDouble(dgv_cell.Value); }
                        }//for (int_cnt = 0; int_cnt < int_rcs_all; int_cnt++)
                        int_cnt = 0;

                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }//if (

                    b_try = true;
                }
                catch (Exception err)
                {
                    cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                }
                int_err++;
                // Any exception while summing, such as a text that is not a number, ends here with
                // a report.
                if (b_try == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // -------- try


                // --------
                if ((l_programm_funktion == pc_enum.programm_funktion.summe_angezeigte) ||
                    (l_programm_funktion == pc_enum.programm_funktion.summe_selektierte))
                {
                    if (l_programm_funktion == pc_enum.programm_funktion.summe_angezeigte)
                    {
                        str_msg = string.Empty;
                        str_msg += "Summe der Werte der angezeigten Zeilen:" + "  " + "";
                    }

                    if (l_programm_funktion == pc_enum.programm_funktion.summe_selektierte)
                    {
                        str_msg = string.Empty;
                        str_msg += "Summe der Werte der selektierten Zellen:" + "  " + "";
                    }
                    str_msg += Environment.NewLine;

                    // The number of decimals is derived from strings: the length of the sum's text
                    // minus the length of its truncated integer part, minus one for the decimal
                    // separator. For 1234.56 that is 7 - 4 = 3, less 1 gives N2 and the text
                    // 1,234.56 under en-US. For 1500 the difference is 0 and the format is N0.
                    dbl_int = 0;
                    dbl_int = Math.Truncate(dbl_sum);

                    str_ist = string.Empty;
                    str_ist = Convert.ToString(dbl_sum);

                    str_dif = string.Empty;
                    str_dif = Convert.ToString(dbl_int);

                    int_cnt = 0;
                    int_cnt = str_ist.Length;
                    int_cnt -= str_dif.Length;

                    str_frm = string.Empty;
                    str_frm += "{";

                    str_frm += "0:N";
                    if (int_cnt == 0) { str_frm += "0}"; }
                    if (int_cnt > 1)
                    {
                        int_cnt -= 1;
                        str_frm += int_cnt;
                        str_frm += "}";
                    }

                    str_msg += Environment.NewLine;
                    // str_frm is used as the composite format string itself, so {0:N2} formats
                    // dbl_sum with two decimals and group separators.
                    str_msg += string.Format(str_frm, dbl_sum);
                }//if (


                // --------
                ret = true;
            }
            byt_for = 0;

            // The message box appears only on success and only when a text was built. A function
            // that is neither a count nor a sum returns true without a message.
            if (ret == true)
            {
                if (string.IsNullOrEmpty(str_msg) == false)
                {
                    cls_msgbox.p_f_msgbox_mb_info_ok(str_msg, true, null);
                }
            }

            fb_spalte = null;
            dt_datarow = null;
            dgv_cell = null;
            return ret;


        }//internal static bool p_f_funktionen(


        // ------------------------------------------------------------
        internal static bool p_f_frm_dgv_aktualisieren_ausfuehren(
            cls_fb_tabelle_basis l_fb_tabelle_basis, pc_enum.dgv_modus l_dgv_modus)
        {
            // Searches the database's window list for a visible frm_dgv whose title contains the
            // table's window title and whose mode matches l_dgv_modus. It rebinds the first such
            // window to p_dt_fb_daten or p_dt_fb_spalten and updates its record count and message.
            // Modes other than daten and spalten return true at once, and no matching window also
            // gives true.
            cls_startwerte.p_v_default();

            frm_dgv frm_dgv = null;
            Form frm_form = null;
            string str_wnd = null;
            string str_txt = null;
            bool ret = false;
            bool bln_upd = false;
            int int_try = 0;
            int int_cnt = 0;
            int int_cnt_ges = 0;
            int int_err = 0;
            byte byt_rep = 0;
            byte byt_for = 0;
            byte byt_if = 0;

            // --------
            ret = false;

            byt_rep = 1;
            byt_for = 1;
            for (; byt_for == byt_rep; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }//for (; byt_for == byt_rep; byt_for++)
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rep = 0; }

            byt_if = 1;
            for (; byt_if <= byt_rep; byt_if++)
            {
                // The non-short-circuit & gives the same result as && here, since both operands
                // are plain comparisons.
                if ((l_dgv_modus != pc_enum.dgv_modus.daten) & (l_dgv_modus != pc_enum.dgv_modus.spalten)) { ret = true; break; }

                str_wnd = null;
                // The default search text is the table name with " - " on both sides. When the
                // table holds a window reference for the requested mode, that window's full title
                // replaces it, and the replacement then holds for the rest of the loop.
                str_wnd = " - " + l_fb_tabelle_basis.p_name + " - ";

                int_cnt_ges = 0;
                int_cnt_ges = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Count;

                for (int_cnt = 0; int_cnt < int_cnt_ges; int_cnt++)
                {
                    frm_form = null;
                    frm_form = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster[int_cnt];

                    if ((frm_form is frm_dgv) == false) { continue; }
                    // Hidden windows are passed over even when they belong to this table.
                    if (frm_form.Visible == false) { continue; }

                    str_txt = string.Empty;
                    str_txt = frm_form.Text;

                    if (l_dgv_modus == pc_enum.dgv_modus.daten)
                    {
                        if (l_fb_tabelle_basis.p_frm_dgv_daten != null)
                        {
                            str_wnd = null;
                            str_wnd = l_fb_tabelle_basis.p_frm_dgv_daten.Text;
                        }
                    }
                    else if (l_dgv_modus == pc_enum.dgv_modus.spalten)
                    {
                        if (l_fb_tabelle_basis.p_frm_dgv_spalten != null)
                        {
                            str_wnd = null;
                            str_wnd = l_fb_tabelle_basis.p_frm_dgv_spalten.Text;
                        }
                    }

                    // Substring test on the title. With the default text, the surrounding " - "
                    // keep a table named KUNDE from matching a title that contains only " -
                    // KUNDE_ALT - ".
                    if (str_txt.Contains(str_wnd) == false) { continue; }

                    frm_dgv = null;
                    // Conversion goes through cls_konvertierung; a null result stops the search
                    // with a report.
                    frm_dgv = cls_konvertierung.p_f_object_als_frm_dgv(frm_form);

                    int_err++;
                    if (frm_dgv == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // A window of the same table but in the other mode is passed over.
                    if (frm_dgv.p_dgv_modus != l_dgv_modus) { continue; }

                    if (frm_dgv.Visible == false) { break; }

                    // --------
                    try
                    {
                        int_try++;

                        bln_upd = false;
                        if (l_dgv_modus == pc_enum.dgv_modus.daten)
                        {
                            // Assigning the DataTable to the binding source rebinds the grid; only
                            // one of the two assignments applies, depending on the mode.
                            frm_dgv.p_binding_source_daten.DataSource = l_fb_tabelle_basis.p_dt_fb_daten;
                        }
                        if (l_dgv_modus == pc_enum.dgv_modus.spalten)
                        {
                            frm_dgv.p_binding_source_daten.DataSource = l_fb_tabelle_basis.p_dt_fb_spalten;
                        }

                        // The record count and the message are refreshed only after the rebinding
                        // went through without an exception.
                        frm_dgv.p_v_anzahl_datensaetze_anzeigen();
                        frm_dgv.p_meldung = string.Empty;
                        frm_dgv.p_meldung = "Tabelle wurde aktualisiert.";
                        bln_upd = true;

                    }
                    catch (Exception err)
                    {
                        cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                    }
                    int_err++;
                    if (bln_upd == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    // --------

                    break;
                }
                int_cnt = 0;

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // ret is true both after an update and when no window matched; only a stop during
                // the search gives false.
                ret = true;

            }//for (; byt_if <= byt_rep; byt_if++)
            byt_if = 0;

            frm_dgv = null;
            frm_form = null;

            return ret;


        }//internal static bool p_f_frm_dgv_aktualisieren_ausfuehren(


        // ------------------------------------------------------------
        internal static string p_f_where_fuer_tabellen_ohne_primary_key(
            cls_fb_tabelle_basis l_fb_tabelle_basis, DataRow l_datarow, string l_sql_string)
        {
            // Appends col = 'value' AND for each column listed in p_dt_fb_spalten whose value in
            // l_datarow is neither DBNull nor a byte array, and returns the extended text. When at
            // least one column was appended, the text ends with "AND ". A failed check returns
            // string.Empty, and if no column qualifies the input text comes back unchanged.
            cls_startwerte.p_v_default();

            DataRow dt_row = null;
            string str_fld = null;
            int int_cnt_all = 0;
            int int_cnt = 0;
            int int_err = 0;
            bool b = false;
            string str_ret = null;

            byte byt_rpt = 0;
            byte byt_if = 0;
            byte byt_for = 0;

            // --------
            str_ret = string.Empty;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (l_datarow == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (string.IsNullOrEmpty(l_sql_string) == true) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rpt = 0; }


            byt_if = 1;
            for (; byt_if == byt_rpt; byt_if++)
            {
                // The column metadata is loaded when the table has no columns yet, or has columns
                // but no rows.
                if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count == 0)
                {
                    b = false;
                    b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                    int_err++;
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }
                else
                {
                    if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                    {
                        b = false;
                        b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                        int_err++;
                        if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }

                // ------------
                int_cnt_all = 0;
                // The count is taken after any reload, so freshly loaded column rows are included.
                int_cnt_all = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

                for (int_cnt = 0; int_cnt < int_cnt_all; int_cnt++)
                {
                    dt_row = null;
                    dt_row = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[int_cnt];

                    str_fld = string.Empty;
                    // Each row of p_dt_fb_spalten describes one column, and its ColumnName field
                    // is used as the key into l_datarow. The DataRow must contain every listed
                    // column; otherwise the indexer throws, and this method does not catch that.
                    str_fld = Convert.ToString(dt_row["ColumnName"]);

                    // NULL and byte-array values add no condition at all.
                    if (l_datarow[str_fld] is DBNull) { continue; }
                    if (l_datarow[str_fld] is byte[]) { continue; }

                    // fld = 'wert' (Hochkommas im Wert verdoppelt)
                    l_sql_string += str_fld;
                    l_sql_string += " ";
                    l_sql_string += "=";
                    l_sql_string += " ";
                    l_sql_string += "'";
                    // InvariantCulture keeps numbers and dates independent of the UI culture, so
                    // 3.5 is written as '3.5' even under a German locale. Single quotes are
                    // doubled, so column NAME with value O'Neil gives NAME = 'O''Neil' AND .
                    l_sql_string += Convert.ToString(l_datarow[str_fld], CultureInfo.InvariantCulture).Replace("'", "''");
                    l_sql_string += "'";
                    l_sql_string += " ";
                    l_sql_string += "AND";
                    l_sql_string += " ";
                }//for (int_cnt = 0; int_cnt < int_cnt_all; int_cnt++)
                int_cnt = 0;

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // l_sql_string => Where-Anweisung
                str_ret = l_sql_string;
            }
            byt_if = 0;

            dt_row = null;
            return str_ret;


        }//internal static string p_f_where_fuer_tabellen_ohne_primary_key(


        // ------------------------------------------------------------
        internal static StringBuilder p_f_where_fuer_tabellen_ohne_primary_key(
            cls_fb_tabelle_basis l_fb_tabelle_basis
            , DataRow l_datarow
            , StringBuilder l_string_builder)
        {
            // StringBuilder form of the previous method: it appends the same col = 'value' AND
            // conditions to l_string_builder. It skips columns whose text is empty after trimming
            // and columns whose ProviderType parses to FbDbType.Binary. It returns the same
            // builder on success and null after a failed check.
            cls_startwerte.p_v_default();

            // Guid is the start value, and a parsed Guid is also rejected below, so a non-empty
            // Guid column stops the whole build.
            FbDbType fb_daten_typ = FbDbType.Guid;
            DataRow dt_row = null;
            string str_fld = null;
            string str_val = null;
            int int_cnt_all = 0;
            int int_cnt = 0;
            bool b = false;
            int int_err = 0;
            StringBuilder sb_ret = null;

            byte byt_rpt = 0;
            byte byt_if = 0;
            byte byt_for = 0;

            // --------
            sb_ret = null;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (l_datarow == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (l_string_builder == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rpt = 0; }


            byt_if = 1;
            for (; byt_if == byt_rpt; byt_if++)
            {
                if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count == 0)
                {
                    b = false;
                    b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                    int_err++;
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }
                else
                {
                    if (l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count == 0)
                    {
                        b = false;
                        b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, false, false);
                        int_err++;
                        if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }

                // ------------
                int_cnt_all = 0;
                int_cnt_all = l_fb_tabelle_basis.p_dt_fb_spalten.Rows.Count;

                for (int_cnt = 0; int_cnt < int_cnt_all; int_cnt++)
                {
                    dt_row = null;
                    dt_row = l_fb_tabelle_basis.p_dt_fb_spalten.Rows[int_cnt];

                    str_fld = string.Empty;
                    str_fld = Convert.ToString(dt_row["ColumnName"]);

                    str_val = string.Empty;
                    // Convert.ToString turns DBNull into an empty string, so NULL columns are
                    // skipped here. Because of Trim, a value of only blanks is skipped too, while
                    // a value with content is appended untrimmed.
                    str_val = Convert.ToString(l_datarow[str_fld]);
                    str_val = str_val.Trim();
                    if (string.IsNullOrEmpty(str_val) == true) { continue; }

                    fb_daten_typ = FbDbType.Guid;
                    b = false;
                    // ProviderType is parsed from its text. Enum.TryParse accepts a member name or
                    // a number, and it accepts a number even if no member has that value.
                    b = Enum.TryParse(Convert.ToString(dt_row["ProviderType"]), out fb_daten_typ);
                    int_err++;
                    // A ProviderType text that does not parse stops the build with a report.
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    int_err++;
                    if (fb_daten_typ == FbDbType.Guid) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // Binary columns add no condition and do not stop the build.
                    if (fb_daten_typ == FbDbType.Binary) { continue; }

                    // fld = 'wert' (Hochkommas im Wert verdoppelt)
                    l_string_builder.Append(str_fld);
                    l_string_builder.Append(" ");
                    l_string_builder.Append("=");
                    l_string_builder.Append(" ");
                    l_string_builder.Append("'");
                    // As in the string form, values are written with InvariantCulture and doubled
                    // single quotes.
                    l_string_builder.Append(Convert.ToString(l_datarow[str_fld], CultureInfo.InvariantCulture).Replace("'", "''"));
                    l_string_builder.Append("'");
                    l_string_builder.Append(" ");
                    l_string_builder.Append("AND");
                    l_string_builder.Append(" ");
                }//for (int_cnt = 0; int_cnt < int_cnt_all; int_cnt++)
                int_cnt = 0;

                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // l_string_builder => Where-Anweisung
                sb_ret = l_string_builder;
            }
            byt_if = 0;

            dt_row = null;
            // A stop inside the column loop returns null even though the conditions for earlier
            // columns have already been appended to the caller's builder.
            return sb_ret;


        }//internal static StringBuilder p_f_where_fuer_tabellen_ohne_primary_key(


        // ------------------------------------------------------------
        internal static bool p_f_frm_dgv_aktualisieren(
            cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Checks whether a visible column-list window of this table is open and, if so, lets
            // p_f_frm_dgv_aktualisieren_ausfuehren rebind it. Returns true also when no such
            // window is found.
            cls_startwerte.p_v_default();

            frm_dgv frm_dgv = null;
            Form frm_form = null;
            bool ret = false;
            int int_cnt = 0;
            bool bln_upd = false;
            int int_cnt_ges = 0;
            int int_err = 0;
            byte byt_rep = 0;
            byte byt_for = 0;
            byte byt_if = 0;

            // --------
            ret = false;

            byt_rep = 1;
            byt_for = 1;
            for (; byt_for == byt_rep; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }//for (; byt_for == byt_rep; byt_for++)
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rep = 0; }

            byt_if = 1;
            for (; byt_if <= byt_rep; byt_if++)
            {
                int_cnt_ges = 0;
                int_cnt_ges = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster.Count;

                for (int_cnt = 0; int_cnt < int_cnt_ges; int_cnt++)
                {
                    frm_form = null;
                    frm_form = l_fb_tabelle_basis.p_fb_datenbank.p_liste_fenster[int_cnt];

                    if ((frm_form is frm_dgv) == false) { continue; }

                    if (frm_form.Visible == false) { continue; }

                    // Plain substring test on the table name, so table KUNDE also matches a window
                    // whose title names KUNDE_ALT; the called helper then applies its own title
                    // test.
                    if (frm_form.Text.Contains(l_fb_tabelle_basis.p_name) == false) { continue; }


                    frm_dgv = null;
                    frm_dgv = cls_konvertierung.p_f_object_als_frm_dgv(frm_form);

                    int_err++;
                    if (frm_dgv == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    if (frm_dgv.p_dgv_modus != pc_enum.dgv_modus.spalten) { continue; }

                    bln_upd = false;
                    // The helper runs its own search over the window list; this loop only decides
                    // whether to call it, and stops after the first candidate.
                    bln_upd = p_f_frm_dgv_aktualisieren_ausfuehren(l_fb_tabelle_basis, pc_enum.dgv_modus.spalten);
                    int_err++;
                    if (bln_upd == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    break;
                }
                int_cnt = 0;
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                ret = true;
            }//for (; byt_if <= byt_rep; byt_if++)
            byt_if = 0;

            frm_dgv = null;
            frm_form = null;

            return ret;


        }//internal static bool p_f_frm_dgv_aktualisieren(


        // --------------------------------------------------------------------
        internal static StringBuilder p_f_fb_typ_append(StringBuilder l_string_builder, FbDbType l_FbDbType)
        {
            // Appends the Firebird type name for l_FbDbType and returns the same builder for
            // chaining. Double is written as cls_fb_FbDbType.DOUBLE_PRECISION.p_name, and every
            // other value as its enum member name, for example FbDbType.VarChar as VarChar. For a
            // value without a member, Enum.GetName returns null and nothing is appended.
            cls_startwerte.p_v_default();

            if (l_FbDbType == FbDbType.Double) // wegen "Double Precision"
            {
                l_string_builder.Append(cls_fb_FbDbType.DOUBLE_PRECISION.p_name);
            }
            else
            {
                l_string_builder.Append(Enum.GetName(typeof(FbDbType), l_FbDbType));
            }

            return l_string_builder;

        }//internal static StringBuilder p_f_fb_typ_append(StringBuilder l_string_builder, FbDbType l_FbDbType)


        // ------------------------------------------------------------
        internal static void p_v_funktion_setzen(
            pc_enum.programm_funktion l_programm_funktion
            , pc_enum.sub_funktion l_sub_funktion
            , cls_fb_datenbank l_fb_datenbank)
        {
            // Stores l_programm_funktion as the current function in shared state. For the
            // sub-function datenbank_schliessen it also closes the database connection unless that
            // connection is already closed. Here byt_if holds the bound and byt_rep the loop
            // counter; the first loop still runs exactly once.
            cls_startwerte.p_v_default();

            bool b = false;
            int int_err = 0;

            byte byt_if = 0;
            byte byt_rep = 0;
            byte byt_for = 0;

            // --------
            byt_if = 1;
            byt_rep = 1;
            for (; byt_rep == byt_if; byt_rep++)
            {
                cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion = l_programm_funktion;
            }
            byt_rep = 0;
            // The function is recorded even when the stop flag is set; only the closing step is
            // skipped.
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_if = 0; }

            byt_for = 1;
            for (; byt_for == byt_if; byt_for++)
            {
                if ((l_sub_funktion == pc_enum.sub_funktion.datenbank_schliessen) == false) { break; }
                if (l_fb_datenbank == null) { break; }
                // Any state other than Closed, such as Open or Broken, leads to the close call.
                if (l_fb_datenbank.p_fb_connection.State == System.Data.ConnectionState.Closed) { break; }

                b = false;
                // A false result from the close helper is reported and sets the stop flag.
                b = cls_code_fb_verbindung.p_f_fb_connection_close(l_fb_datenbank);
                int_err++;
                if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

            }//for (; byt_for == byt_if; byt_for++)
            byt_for = 0;


        }//internal static void p_v_funktion_setzen(


        // ------------------------------------------------------------
        internal static bool p_f_fb_objekt_loeschen(
            cls_fb_datenbank l_fb_datenbank
            , object l_object
            , cls_fb_db_objekte l_fb_objekt_typ
            , string l_fb_object_name)
        {
            // Removes a trigger or generator, given by name, from the object tree and from the
            // in-memory lists. It removes the node under the database's trigger or generator
            // branch and, for a trigger, also the node under the owning table. It then removes the
            // entries in the database's list and, for a trigger, in the table's list. Entries that
            // are not found are skipped without error.
            cls_startwerte.p_v_default();

            cls_fb_tabelle_basis fb_tabelle = null;
            cls_fb_trigger fb_trigger = null;
            cls_fb_generator fb_generator = null;
            TreeNode tn_node = null;
            TreeNode tn_paren = null;
            bool ret = false;
            int int_err = 0;

            byte byt_rpt = 0;
            byte byt_for = 0;

            // --------
            ret = false;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                int_err++;
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                int_err++;
                if (l_object == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (string.IsNullOrEmpty(l_fb_object_name) == true) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (l_fb_objekt_typ == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_fb_datenbank == null)
                {
                    if (l_object is cls_fb_user_tabelle)
                    {
                        fb_tabelle = null;
                        fb_tabelle = l_object as cls_fb_user_tabelle;

                        int_err++;
                        if (fb_tabelle == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        l_fb_datenbank = null;
                        l_fb_datenbank = fb_tabelle.p_fb_datenbank;
                    }
                    else if (l_object is cls_fb_trigger)
                    {
                        fb_tabelle = null;
                        fb_tabelle = (l_object as cls_fb_trigger).p_fb_tabelle_basis;

                        int_err++;
                        if (fb_tabelle == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        l_fb_datenbank = null;
                        l_fb_datenbank = (l_object as cls_fb_trigger).p_fb_datenbank;
                    }
                    else if (l_object is cls_fb_generator)
                    {
                        l_fb_datenbank = null;
                        l_fb_datenbank = (l_object as cls_fb_generator).p_fb_datenbank;
                    }
                }

                // The owning table is taken from the object: a cls_fb_user_tabelle is its own
                // table, a trigger supplies p_fb_tabelle_basis and must have one, and a generator
                // has none.
                if (fb_tabelle == null)
                {
                    if (l_object is cls_fb_user_tabelle)
                    {
                        fb_tabelle = null;
                        fb_tabelle = l_object as cls_fb_user_tabelle;

                        int_err++;
                        if (fb_tabelle == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                    else if (l_object is cls_fb_trigger)
                    {
                        fb_tabelle = null;
                        fb_tabelle = (l_object as cls_fb_trigger).p_fb_tabelle_basis;

                        int_err++;
                        if (fb_tabelle == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                    else if (l_object is cls_fb_generator)
                    {
                        fb_tabelle = null;
                    }
                }//if (fb_tabelle == null)

            }//for (; byt_for == byt_rpt; byt_for++)
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rpt = 0; }

            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                tn_node = null;
                // Only Trigger and Generator look up a node; for any other object type nothing
                // below changes, and the method still returns true.
                if (l_fb_objekt_typ == cls_fb_db_objekte.Trigger)
                {
                    // The string indexer of TreeNodeCollection finds a node by its Name key and
                    // returns null when none matches, so node names must equal the object names.
                    tn_node = l_fb_datenbank.p_fb_triggers.p_tn_fb_triggers.Nodes[l_fb_object_name];
                }
                else if (l_fb_objekt_typ == cls_fb_db_objekte.Generator)
                {
                    tn_node = l_fb_datenbank.p_fb_generatoren.p_tn_fb_generatoren.Nodes[l_fb_object_name];
                }

                // The parent is saved before Remove, because a removed node no longer has a
                // Parent; the parent's text is recomputed afterwards.
                tn_paren = null;
                if (tn_node != null)
                {
                    tn_paren = tn_node.Parent;
                }

                if (tn_node != null)
                {
                    tn_node.Remove();
                }

                if (tn_paren != null)
                {
                    cls_code_treenode.p_v_tn_text_aktualisieren(tn_paren);
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }

                // -------  # remove tn node start
                for (byte byt_tn = 1; (byt_tn == 1) && (l_fb_objekt_typ == cls_fb_db_objekte.Trigger) && (fb_tabelle != null); byt_tn++)
                {
                    tn_node = null;
                    tn_node = l_fb_datenbank.p_tn_fb_user_tabellen.Nodes[fb_tabelle.p_name];
                    if (tn_node == null) { break; }

                    // The table's "Trigger" folder is preferred; when it is missing, the
                    // "Abhängigkeiten" folder is searched instead.
                    tn_node = tn_node.Nodes["Trigger"];
                    if (tn_node == null)
                    {
                        tn_node = null;
                        tn_node = l_fb_datenbank.p_tn_fb_user_tabellen.Nodes[fb_tabelle.p_name];
                        if (tn_node == null) { break; }

                        tn_node = tn_node.Nodes["Abhängigkeiten"];
                    }
                    if (tn_node == null) { break; }

                    tn_node = tn_node.Nodes[l_fb_object_name];
                    if (tn_node == null) { break; }

                    tn_paren = null;
                    tn_paren = tn_node.Parent;

                    if (tn_node != null)
                    {
                        tn_node.Remove();
                    }

                    if (tn_paren != null)
                    {
                        cls_code_treenode.p_v_tn_text_aktualisieren(tn_paren);
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }
                // A stop raised while refreshing a parent ends the whole pass before the list
                // entries are touched.
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // -------  # remove tn node end




                // -------  # remove list ref start
                if (l_fb_objekt_typ == cls_fb_db_objekte.Trigger)
                {
                    fb_trigger = null;
                    // A name lookup that finds nothing is not an error; the database list and the
                    // table list are cleaned independently.
                    fb_trigger = l_fb_datenbank.p_fb_triggers.p_f_item(l_fb_object_name);
                    if (fb_trigger != null)
                    {
                        l_fb_datenbank.p_fb_triggers.p_v_remove(fb_trigger);
                    }

                    if (fb_tabelle != null)
                    {
                        fb_trigger = null;
                        fb_trigger = fb_tabelle.p_fb_triggers.p_f_item(l_fb_object_name);
                        if (fb_trigger != null)
                        {
                            fb_tabelle.p_fb_triggers.p_v_remove(fb_trigger);
                        }
                    }
                }//if (l_fb_objekt_typ == cls_fb_db_objekte.Trigger)
                else if (l_fb_objekt_typ == cls_fb_db_objekte.Generator)
                {
                    fb_generator = null;
                    // Generators are removed only from the database's list, because no table is
                    // involved.
                    fb_generator = l_fb_datenbank.p_fb_generatoren.p_f_item(l_fb_object_name);
                    if (fb_generator != null)
                    {
                        l_fb_datenbank.p_fb_generatoren.p_v_remove(fb_generator);
                    }
                }//else if (l_fb_objekt_typ == cls_fb_db_objekte.Generator)
                 // -------  # end


                ret = true;
            }//for (; byt_for == byt_rpt; byt_for++)
            byt_for = 0;

            fb_tabelle = null;
            fb_trigger = null;
            fb_generator = null;
            tn_node = null;
            tn_paren = null;
            return ret;

        }//internal static bool p_f_fb_objekt_loeschen(


        // ------------------------------------------------------------
        internal static bool p_f_fb_objekt_erstellen(
            cls_fb_tabelle_basis l_fb_tabelle_basis
            , FbTransaction l_fb_transaction
            , cls_fb_db_objekte l_fb_objekt_typ
            , string l_fb_object_name)
        {
            // Creates the in-memory object for a new trigger or generator and wires it into the
            // lists and the tree. A trigger goes into the database's trigger list and branch, and
            // also into the table's trigger list with a second node under the table. A generator
            // goes only into the database's list and branch.
            cls_startwerte.p_v_default();

            cls_fb_trigger fb_trigger = null;
            cls_fb_generator fb_generator = null;
            TreeNode tn_node = null;
            TreeNode tn_elder = null;
            TreeNode tn_paren = null;
            bool ret = false;
            bool b = false;
            int int_err = 0;

            byte byt_rpt = 0;
            byte byt_for = 0;

            // --------
            ret = false;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                int_err++;
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                int_err++;
                if (l_fb_transaction == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (string.IsNullOrEmpty(l_fb_object_name) == true) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                int_err++;
                if (l_fb_objekt_typ == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

            }//for (; byt_for == byt_rpt; byt_for++)
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rpt = 0; }

            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                // ##########
                if (l_fb_objekt_typ == cls_fb_db_objekte.Trigger)
                {
                    fb_trigger = null;
                    fb_trigger = new cls_fb_trigger();
                    b = false;
                    // The trigger is initialised with database, table, transaction and name; a
                    // false result stops before anything is registered.
                    b = fb_trigger.p_f_initialisieren(
                        l_fb_tabelle_basis.p_fb_datenbank, l_fb_tabelle_basis, l_fb_transaction, l_fb_object_name);
                    int_err++;
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                    // -------  # add list ref to datenbank start
                    l_fb_tabelle_basis.p_fb_datenbank.p_fb_triggers.p_v_add(fb_trigger);


                    // -------  # add tn node start
                    tn_node = null;
                    // A null node stops with the trigger already in the database list.
                    tn_node = cls_code_treenode.p_f_tn_generieren(fb_trigger, pc_enum.tn_typ.trigger, null);
                    int_err++;
                    if (tn_node == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    l_fb_tabelle_basis.p_fb_datenbank.p_tn_fb_triggers.Nodes.Add(tn_node);

                    tn_paren = null;
                    // After Add, the parent is the database's trigger branch node, and its text is
                    // recomputed.
                    tn_paren = tn_node.Parent;
                    if (tn_paren != null)
                    {
                        cls_code_treenode.p_v_tn_text_aktualisieren(tn_paren);
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }


                    // The same trigger object is passed to the table's trigger list as well.
                    l_fb_tabelle_basis.p_fb_triggers.p_v_add(fb_trigger);

                    tn_node = null;
                    // A second node is generated because a TreeNode can belong to only one
                    // collection; adding the first node again would throw.
                    tn_node = cls_code_treenode.p_f_tn_generieren(fb_trigger, pc_enum.tn_typ.trigger, null);

                    int_err++;
                    if (tn_node == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    tn_elder = null;
                    // p_f_item must find the table in the database's user-table list. A null
                    // result there throws on the property access, and this method does not catch
                    // that.
                    tn_elder = l_fb_tabelle_basis.p_fb_datenbank.p_fb_user_tabellen.p_f_item(l_fb_tabelle_basis.p_name).p_tn_fb_user_tabelle;
                    if (tn_elder == null) { break; }

                    // Same folder choice as when deleting: "Trigger" first, otherwise
                    // "Abhängigkeiten". Without either folder the trigger gets no node under the
                    // table, and ret stays false.
                    tn_elder = tn_elder.Nodes["Trigger"];
                    if (tn_elder == null)
                    {
                        tn_elder = null;
                        tn_elder = l_fb_tabelle_basis.p_fb_datenbank.p_fb_user_tabellen.p_f_item(l_fb_tabelle_basis.p_name).p_tn_fb_user_tabelle;
                        if (tn_elder == null) { break; }

                        tn_elder = tn_elder.Nodes["Abhängigkeiten"];
                    }
                    if (tn_elder == null) { break; }

                    // The second node is hung into the chosen folder, and that folder's text is
                    // refreshed.
                    tn_elder.Nodes.Add(tn_node);

                    tn_paren = null;
                    tn_paren = tn_node.Parent;
                    if (tn_paren != null)
                    {
                        cls_code_treenode.p_v_tn_text_aktualisieren(tn_paren);
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }//if (l_fb_objekt_typ == cls_fb_db_objekte.Trigger)
                 // ##########


                // ##########
                if (l_fb_objekt_typ == cls_fb_db_objekte.Generator)
                {
                    fb_generator = null;
                    fb_generator = new cls_fb_generator();
                    b = false;
                    // A generator is initialised with database and name only; the table serves
                    // just to reach the database.
                    b = fb_generator.p_f_initialisieren(l_fb_tabelle_basis.p_fb_datenbank, l_fb_object_name);
                    int_err++;
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                    // -------  # add list ref to datenbank start
                    l_fb_tabelle_basis.p_fb_datenbank.p_fb_generatoren.p_v_add(fb_generator);


                    // -------  # add tn node start
                    tn_node = null;
                    tn_node = cls_code_treenode.p_f_tn_generieren(fb_generator, pc_enum.tn_typ.generator, null);

                    // The generator's node goes only under the database's generator branch.
                    l_fb_tabelle_basis.p_fb_datenbank.p_tn_fb_generatoren.Nodes.Add(tn_node);

                    tn_paren = null;
                    tn_paren = tn_node.Parent;
                    if (tn_paren != null)
                    {
                        cls_code_treenode.p_v_tn_text_aktualisieren(tn_paren);
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }//if (l_fb_objekt_typ == cls_fb_db_objekte.Generator)
                 // ##########


                ret = true;
            }
            byt_for = 0;

            fb_trigger = null;
            fb_generator = null;
            tn_node = null;
            tn_elder = null;
            tn_paren = null;
            return ret;

        }//internal static bool p_f_fb_objekt_erstellen(


        // ------------------------------------------------------------
        internal static bool p_f_frm_dgv_zahlen_format(
            cls_fb_tabelle_basis l_fb_tabelle_basis, frm_dgv l_frm_dgv)
        {
            // Gives each decimal column that the data window's grid shows the display format N
            // plus the column's NumericScale from p_dt_fb_spalten, and right-aligns it. All
            // preliminary checks pass int_err as 0.
            cls_startwerte.p_v_default();

            DataRow[] dt_array = null;
            DataRow dt_row = null;
            DataColumn dt_col = null;
            string str_frm = null;
            string str_flt = null;
            int int_nks = 0;
            int int_anz = 0;
            int int_zsl = 0;
            int int_try = 0;
            int int_err = 0;
            bool b_try = false;
            bool b = false;
            bool ret = false;

            byte byt_rpt = 0;
            byte byt_for = 0;

            // --------
            ret = false;

            byt_rpt = 1;
            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {
                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_frm_dgv == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_frm_dgv.p_dgv_modus != pc_enum.dgv_modus.daten) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_frm_dgv.p_dgv_daten == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_frm_dgv.p_dgv_daten.ColumnCount < 1) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_fb_tabelle_basis.p_dt_fb_spalten == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_fb_tabelle_basis.p_dt_fb_daten == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_fb_tabelle_basis.p_dt_fb_daten.Columns.Count < 1) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

            }//for (; byt_for == byt_rpt; byt_for++)
            byt_for = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { byt_rpt = 0; }

            byt_for = 1;
            for (; byt_for == byt_rpt; byt_for++)
            {

                // --------------------
                if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count < 1)
                {
                    b = false;
                    // Column metadata is loaded if the metadata table has no columns yet.
                    b = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(l_fb_tabelle_basis, true, false);
                    int_err++;
                    if (b == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }//if (l_fb_tabelle_basis.p_dt_fb_spalten.Columns.Count < 1)
                 // --------------------


                // --------
                try
                {
                    int_try++;
                    b_try = false;

                    int_anz = 0;
                    int_anz = l_fb_tabelle_basis.p_dt_fb_daten.Columns.Count;

                    for (int_zsl = 0; int_zsl < int_anz; int_zsl++)
                    {
                        dt_col = null;
                        dt_col = l_fb_tabelle_basis.p_dt_fb_daten.Columns[int_zsl];

                        // Only columns typed decimal in the data table are formatted; double and
                        // integer columns keep their format, and columns the grid does not show
                        // are skipped.
                        if (dt_col.DataType != typeof(decimal)) { continue; }
                        if (l_frm_dgv.p_dgv_daten.Columns.Contains(dt_col.ColumnName) == false) { continue; }

                        str_flt = string.Empty;
                        // A DataTable.Select filter for the metadata row of this column. The name
                        // sits inside single quotes, so a name containing a quote makes the
                        // expression invalid; the exception is caught and dt_array stays null,
                        // which stops the method below.
                        str_flt = cls_texte.p_f_format("ColumnName = '{0}'", dt_col.ColumnName);
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        // --------
                        try
                        {
                            int_try++;

                            dt_array = null;
                            dt_array = l_fb_tabelle_basis.p_dt_fb_spalten.Select(str_flt);
                        }
                        catch (Exception err)
                        {
                            cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                        }
                        int_err++;
                        if (dt_array == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                        // --------

                        int_err++;
                        // Exactly one metadata row must exist per column name; none or duplicates
                        // stop the formatting.
                        if (dt_array.Length != 1) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        dt_row = null;
                        dt_row = dt_array[0];
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        int_nks = 0;
                        // NumericScale of the metadata row, converted through cls_konvertierung.
                        int_nks = cls_konvertierung.p_f_object_als_int32_convert(dt_row["NumericScale"]);
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                        // NumericScale 2 gives "N2", so 1234.5 is shown as 1,234.50 under en-US;
                        // scale 0 gives "N0".
                        str_frm = string.Empty;
                        str_frm += "N";
                        str_frm += int_nks;


                        l_frm_dgv.p_dgv_daten.Columns[dt_col.ColumnName].DefaultCellStyle.Format = str_frm;
                        // TopRight alignment puts the numbers at the right edge, so values of
                        // equal scale line up.
                        l_frm_dgv.p_dgv_daten.Columns[dt_col.ColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

                    }//for (int_zsl = 0; int_zsl < int_anz; int_zsl++)
                    int_zsl = 0;
                    // A break inside the column loop ends only that loop; this check carries the
                    // stop out of the outer single pass.
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    b_try = true;
                }
                catch (Exception err)
                {
                    cls_try.p_f_err(err, true, true, false, string.Format("{0}", int_try));
                }
                int_err++;
                if (b_try == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", int_err)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // --------

                ret = true;
            }
            byt_for = 0;

            dt_array = null;
            dt_row = null;
            dt_col = null;

            return ret;


        }//internal static bool p_f_frm_dgv_zahlen_format(


        // ------------------------------------------------------------
        internal static void p_v_fenster_werte_speichern(
            cls_fb_datenbank l_fb_datenbank
            , Form l_form)
        {
            // Stores position and size of a window both in memory and through
            // cls_allgemeine.p_f_darstellungsparameter_schreiben, choosing storage and keys by the
            // exact window type. Position arrays hold X then Y, and size arrays hold Height then
            // Width.
            cls_startwerte.p_v_default();

            frm_dgv frm_dgv = null;
            cls_fb_tabelle_basis fb_tabelle_basis = null;
            int int_err = 0;

            if (l_form == null) { return; }

            // Minimised and maximised windows are not stored, because their Location and size do
            // not describe the normal window; a minimised form reports an off-screen location.
            if (l_form.WindowState == FormWindowState.Minimized) { return; }

            if (l_form.WindowState == FormWindowState.Maximized) { return; }

            // GetType() compared with typeof matches only the exact class, not a derived one. The
            // database-list window is saved under fixed "Datenbanken" texts and needs no database.
            if (l_form.GetType() == typeof(frm_datenbanken))
            {
                cls_statics.p_eigenschaften.p_frm_datenbanken_position = null;
                // A fresh two-element array replaces the stored one on each call.
                cls_statics.p_eigenschaften.p_frm_datenbanken_position = new int[2];
                cls_statics.p_eigenschaften.p_frm_datenbanken_position[0] = l_form.Location.X;
                cls_statics.p_eigenschaften.p_frm_datenbanken_position[1] = l_form.Location.Y;

                cls_statics.p_eigenschaften.p_frm_datenbanken_groesse = null;
                cls_statics.p_eigenschaften.p_frm_datenbanken_groesse = new int[2];
                cls_statics.p_eigenschaften.p_frm_datenbanken_groesse[0] = l_form.Height;
                cls_statics.p_eigenschaften.p_frm_datenbanken_groesse[1] = l_form.Width;

                cls_allgemeine.p_f_darstellungsparameter_schreiben(
                    "Datenbanken", "Datenbanken", "Position", cls_statics.p_eigenschaften.p_frm_datenbanken_position); // int
                cls_allgemeine.p_f_darstellungsparameter_schreiben(
                    "Datenbanken", "Datenbanken", "Groesse", cls_statics.p_eigenschaften.p_frm_datenbanken_groesse); // int

            }//if (l_form.GetType() == typeof(frm_datenbanken))
            else
            {
                // All other window kinds are stored per database, keyed by the Database entry of
                // its connection string builder, so nothing is saved without a database.
                if (l_fb_datenbank == null) { return; }

                if (l_form.GetType() == typeof(frm_datenbank))
                {
                    l_fb_datenbank.p_frm_datenbank_position = null;
                    l_fb_datenbank.p_frm_datenbank_position = new int[2];
                    l_fb_datenbank.p_frm_datenbank_position[0] = l_form.Location.X;
                    l_fb_datenbank.p_frm_datenbank_position[1] = l_form.Location.Y;

                    l_fb_datenbank.p_frm_datenbank_groesse = null;
                    l_fb_datenbank.p_frm_datenbank_groesse = new int[2];
                    l_fb_datenbank.p_frm_datenbank_groesse[0] = l_form.Height;
                    l_fb_datenbank.p_frm_datenbank_groesse[1] = l_form.Width;

                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Datenbank", "Position", l_fb_datenbank.p_frm_datenbank_position); // int
                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Datenbank", "Groesse", l_fb_datenbank.p_frm_datenbank_groesse); // int

                }//if (l_form.GetType() == typeof(frm_datenbank))
                else if (l_form.GetType() == typeof(frm_dgv))
                {
                    frm_dgv = null;
                    frm_dgv = l_form as frm_dgv;
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    int_err++;
                    // These checks return before anything is written for this window.
                    if (frm_dgv == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { return; }

                    fb_tabelle_basis = null;
                    fb_tabelle_basis = frm_dgv.p_fb_tabelle_basis;
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    int_err++;
                    if (fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", int_err)); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { return; }


                    if (fb_tabelle_basis != null)
                    {
                        // Grid windows are stored per table and per mode, so the data, column and
                        // primary-key views of one table keep separate values; other modes store
                        // nothing.
                        if (frm_dgv.p_dgv_modus == pc_enum.dgv_modus.daten)
                        {
                            fb_tabelle_basis.p_frm_dgv_daten_position = null;
                            fb_tabelle_basis.p_frm_dgv_daten_position = new int[2];
                            fb_tabelle_basis.p_frm_dgv_daten_position[0] = frm_dgv.Location.X;
                            fb_tabelle_basis.p_frm_dgv_daten_position[1] = frm_dgv.Location.Y;

                            fb_tabelle_basis.p_frm_dgv_daten_groesse = null;
                            fb_tabelle_basis.p_frm_dgv_daten_groesse = new int[2];
                            fb_tabelle_basis.p_frm_dgv_daten_groesse[0] = frm_dgv.Height;
                            fb_tabelle_basis.p_frm_dgv_daten_groesse[1] = frm_dgv.Width;

                            // The first displayed cell is stored as column index, then row index.
                            // new int[2] starts at 0, 0, which stays when no cell is displayed.
                            fb_tabelle_basis.p_frm_dgv_daten_erste_zelle = null;
                            fb_tabelle_basis.p_frm_dgv_daten_erste_zelle = new int[2];
                            if (frm_dgv.p_dgv_daten.FirstDisplayedCell != null)
                            {
                                fb_tabelle_basis.p_frm_dgv_daten_erste_zelle[0] = frm_dgv.p_dgv_daten.FirstDisplayedCell.ColumnIndex;
                                fb_tabelle_basis.p_frm_dgv_daten_erste_zelle[1] = frm_dgv.p_dgv_daten.FirstDisplayedCell.RowIndex;
                            }

                            // The key uses the window's own p_fb_datenbank, not l_fb_datenbank.
                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvDatenPosition", fb_tabelle_basis.p_frm_dgv_daten_position); // int
                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvDatenGroesse", fb_tabelle_basis.p_frm_dgv_daten_groesse); // int
                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvDatenErsteZelle", fb_tabelle_basis.p_frm_dgv_daten_erste_zelle); // int

                        }//if (frm_dgv.p_dgv_modus == pc_enum.dgv_modus.daten)
                        else if (frm_dgv.p_dgv_modus == pc_enum.dgv_modus.spalten)
                        {
                            // Same layout as the daten branch, under the Spalten entry names.
                            fb_tabelle_basis.p_frm_dgv_spalten_position = null;
                            fb_tabelle_basis.p_frm_dgv_spalten_position = new int[2];
                            fb_tabelle_basis.p_frm_dgv_spalten_position[0] = frm_dgv.Location.X;
                            fb_tabelle_basis.p_frm_dgv_spalten_position[1] = frm_dgv.Location.Y;

                            fb_tabelle_basis.p_frm_dgv_spalten_groesse = null;
                            fb_tabelle_basis.p_frm_dgv_spalten_groesse = new int[2];
                            fb_tabelle_basis.p_frm_dgv_spalten_groesse[0] = frm_dgv.Height;
                            fb_tabelle_basis.p_frm_dgv_spalten_groesse[1] = frm_dgv.Width;

                            fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle = null;
                            fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle = new int[2];
                            if (frm_dgv.p_dgv_daten.FirstDisplayedCell != null)
                            {
                                fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle[0] = frm_dgv.p_dgv_daten.FirstDisplayedCell.ColumnIndex;
                                fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle[1] = frm_dgv.p_dgv_daten.FirstDisplayedCell.RowIndex;
                            }

                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvSpaltenPosition", fb_tabelle_basis.p_frm_dgv_spalten_position); // int
                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvSpaltenGroesse", fb_tabelle_basis.p_frm_dgv_spalten_groesse); // int
                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvSpaltenErsteZelle", fb_tabelle_basis.p_frm_dgv_spalten_erste_zelle); // int

                        }//else if (frm_dgv.p_dgv_modus == pc_enum.dgv_modus.spalten)
                        else if (frm_dgv.p_dgv_modus == pc_enum.dgv_modus.primary_key)
                        {
                            // Same layout again, under the PrimaryKey entry names.
                            fb_tabelle_basis.p_frm_dgv_primary_key_position = null;
                            fb_tabelle_basis.p_frm_dgv_primary_key_position = new int[2];
                            fb_tabelle_basis.p_frm_dgv_primary_key_position[0] = frm_dgv.Location.X;
                            fb_tabelle_basis.p_frm_dgv_primary_key_position[1] = frm_dgv.Location.Y;

                            fb_tabelle_basis.p_frm_dgv_primary_key_groesse = null;
                            fb_tabelle_basis.p_frm_dgv_primary_key_groesse = new int[2];
                            fb_tabelle_basis.p_frm_dgv_primary_key_groesse[0] = frm_dgv.Height;
                            fb_tabelle_basis.p_frm_dgv_primary_key_groesse[1] = frm_dgv.Width;

                            fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle = null;
                            fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle = new int[2];
                            if (frm_dgv.p_dgv_daten.FirstDisplayedCell != null)
                            {
                                fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle[0] = frm_dgv.p_dgv_daten.FirstDisplayedCell.ColumnIndex;
                                fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle[1] = frm_dgv.p_dgv_daten.FirstDisplayedCell.RowIndex;
                            }

                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvPrimaryKeyPosition", fb_tabelle_basis.p_frm_dgv_primary_key_position); // int
                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvPrimaryKeyGroesse", fb_tabelle_basis.p_frm_dgv_primary_key_groesse); // int
                            cls_allgemeine.p_f_darstellungsparameter_schreiben(
                                frm_dgv.p_fb_datenbank.p_fb_connection_string_builder.Database,
                                fb_tabelle_basis.p_name, "DgvPrimaryKeyErsteZelle", fb_tabelle_basis.p_frm_dgv_primary_key_erste_zelle); // int

                        }//else if (frm_dgv.p_dgv_modus == pc_enum.dgv_modus.primary_key)


                    }//if (fb_tabelle_basis != null)


                }//else if (l_form.GetType() == typeof(frm_dgv))
                else if (l_form.GetType() == typeof(frm_spalte))
                {
                    // frm_spalte, frm_direkteingabe and frm_schnellansicht windows are stored once
                    // per database under fixed texts, not per table.
                    l_fb_datenbank.p_frm_spalte_position = null;
                    l_fb_datenbank.p_frm_spalte_position = new int[2];
                    l_fb_datenbank.p_frm_spalte_position[0] = l_form.Location.X;
                    l_fb_datenbank.p_frm_spalte_position[1] = l_form.Location.Y;

                    l_fb_datenbank.p_frm_spalte_groesse = null;
                    l_fb_datenbank.p_frm_spalte_groesse = new int[2];
                    l_fb_datenbank.p_frm_spalte_groesse[0] = l_form.Height;
                    l_fb_datenbank.p_frm_spalte_groesse[1] = l_form.Width;

                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Spalte", "Position", l_fb_datenbank.p_frm_spalte_position); // int
                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Spalte", "Groesse", l_fb_datenbank.p_frm_spalte_groesse); // int

                }//else if (l_form.GetType() == typeof(frm_spalte))
                else if (l_form.GetType() == typeof(frm_direkteingabe))
                {
                    l_fb_datenbank.p_frm_direkteingabe_position = null;
                    l_fb_datenbank.p_frm_direkteingabe_position = new int[2];
                    l_fb_datenbank.p_frm_direkteingabe_position[0] = l_form.Location.X;
                    l_fb_datenbank.p_frm_direkteingabe_position[1] = l_form.Location.Y;

                    l_fb_datenbank.p_frm_direkteingabe_groesse = null;
                    l_fb_datenbank.p_frm_direkteingabe_groesse = new int[2];
                    l_fb_datenbank.p_frm_direkteingabe_groesse[0] = l_form.Height;
                    l_fb_datenbank.p_frm_direkteingabe_groesse[1] = l_form.Width;

                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Direkteingabe", "Position", l_fb_datenbank.p_frm_direkteingabe_position); // int
                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Direkteingabe", "Groesse", l_fb_datenbank.p_frm_direkteingabe_groesse); // int

                }//else if (l_form.GetType() == typeof(frm_direkteingabe))
                else if (l_form.GetType() == typeof(frm_schnellansicht))
                {
                    l_fb_datenbank.p_frm_schnellansicht_position = null;
                    l_fb_datenbank.p_frm_schnellansicht_position = new int[2];
                    l_fb_datenbank.p_frm_schnellansicht_position[0] = l_form.Location.X;
                    l_fb_datenbank.p_frm_schnellansicht_position[1] = l_form.Location.Y;

                    l_fb_datenbank.p_frm_schnellansicht_groesse = null;
                    l_fb_datenbank.p_frm_schnellansicht_groesse = new int[2];
                    l_fb_datenbank.p_frm_schnellansicht_groesse[0] = l_form.Height;
                    l_fb_datenbank.p_frm_schnellansicht_groesse[1] = l_form.Width;

                    // Only element 0 of the existing splitter array is overwritten. Unlike the
                    // other arrays it is not reallocated, so p_frm_schnellansicht_schieber_pos
                    // must already exist.
                    l_fb_datenbank.p_frm_schnellansicht_schieber_pos[0] = (l_form as frm_schnellansicht).p_spc_dgv.SplitterDistance;

                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Schnellansicht", "Position", l_fb_datenbank.p_frm_schnellansicht_position); // int
                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Schnellansicht", "Groesse", l_fb_datenbank.p_frm_schnellansicht_groesse); // int
                    cls_allgemeine.p_f_darstellungsparameter_schreiben(
                        l_fb_datenbank.p_fb_connection_string_builder.Database, "Schnellansicht", "Splitter", l_fb_datenbank.p_frm_schnellansicht_schieber_pos); // int

                }//else if (l_form.GetType() == typeof(frm_schnellansicht))


            }//else


            frm_dgv = null;
            fb_tabelle_basis = null;

        }//internal static void p_v_fenster_werte_speichern(


        // ------------------------------------------------------------
        internal static string p_f_spalte_letzte_visible_true(uc_dgv l_cls_dgv)
        {
            // Returns the name of the last visible column in display order, or string.Empty when
            // no column is visible. GetLastColumn, with Visible as the included state and None as
            // the excluded state, picks that column. The LINQ fallback below orders the visible
            // columns by DisplayIndex and takes the last one.
            cls_startwerte.p_v_default();

            DataGridViewColumn dgv_column = null;
            string ret = null;

            // ------
            ret = string.Empty;

            // ------
            dgv_column = null;
            dgv_column = l_cls_dgv.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
            // Host adaptation (Mono): its GetLastColumn always returns null.
            if (dgv_column == null) { dgv_column = l_cls_dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).LastOrDefault(); }
            // ret stays string.Empty when neither lookup finds a column.
            if (dgv_column != null) { ret = dgv_column.Name; }

            return ret;
        }//internal static string p_f_spalte_letzte_visible_true(uc_dgv l_cls_dgv)


    }//class cls_code
}//namespace ns_gartaria
