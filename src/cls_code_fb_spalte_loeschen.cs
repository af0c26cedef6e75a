/*
 * Deletes one or several columns from a database table after the user confirms, then refreshes the
 * column data, the column display and the data grid of that table. The public delete method checks
 * the object chain from the column up to its database form, asks for confirmation, and passes each
 * chosen column to the private worker. The worker queries the server's RDB$DEPENDENCIES system
 * table, drops the column with ALTER TABLE and removes it from the table's in-memory column list.
 * Every method reports errors through the shared stop flag in cls_statics.p_eigenschaften and runs
 * its steps inside one-pass loops so that a break skips the rest of the steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own; the only state shared between the
    /// methods is the stop and cancel flags in cls_statics.p_eigenschaften.
    /// </summary>
    class cls_code_fb_spalte_loeschen
    {
        /// <summary>
        /// Returns true only when the column deletes ran without an error and all three refresh
        /// steps succeeded. If the database form is in multi-selection mode, the column passed in
        /// only serves to find its sibling nodes in the tree, and every highlighted sibling column
        /// is deleted. Returns false when the user cancels or when any check fails.
        /// </summary>
        internal static bool p_f_fb_spalte_loeschen(cls_fb_spalte l_fb_spalte)
        {//29
            // Called before anything else in each method of this class.
            cls_startwerte.p_v_default();

            frm_datenbank lcl_frm_datenbank_temp = null;
            cls_fb_tabelle_basis lcl_fb_tabelle_basis_temp = null;
            List<TreeNode> lcl_liste_treenode_temp;
            TreeNode lcl_tn_temp_parent;
            TreeNode lcl_tn__temp_child;
            TreeNode lcl_tn_temp;
            DialogResult lcl_dialogresult_temp = DialogResult.None;
            string lcl_f_cstr_temp;
            bool lcl_return = false;
            bool lcl_b_temp;
            int lcl_i_temp;
            int lcl_i_temp_treenode;
            int lcl_i_selektiert_anzahl;
            int lcl_i_temp_anzahl_treenodes;
            // Numbers the error checks one after another; the current value is passed to
            // cls_stop.p_f_err, so the report shows which check failed.
            int i_hlp = 0;
            // Controls whether the next one-pass loop runs: at 1 the loop runs once, and at 0 it
            // is skipped.
            byte lcl_byte_sprung_bool = 0;
            byte loop_byte_x = 0;

            lcl_return = false;
            lcl_byte_sprung_bool = 1;

            // Runs at most once: loop_byte_x starts at 1 and matches the control byte only while
            // that byte is 1, and after the increment it is 2. A break therefore jumps straight
            // past the remaining steps.
            for (loop_byte_x = 1; loop_byte_x == lcl_byte_sprung_bool; loop_byte_x++)
            {//500
                i_hlp = checked(i_hlp + 1);
                // Checks the whole chain from column to table, database and form, so the later
                // steps can dereference it without further null checks.
                if (l_fb_spalte == null)                                                        //Standard-Abfrage
                {//110
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//110
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                i_hlp = checked(i_hlp + 1);
                if (l_fb_spalte.p_fb_tabelle_basis == null)                                     //Standard-Abfrage
                {//111
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//111
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                i_hlp = checked(i_hlp + 1);
                if (l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank == null)                      //Standard-Abfrage
                {//112
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//112
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                i_hlp = checked(i_hlp + 1);
                if (l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank.p_frm_datenbank == null)      //Standard-Abfrage
                {//113
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//113
                if (cls_statics.p_eigenschaften.p_stop == true) break;
            }//500
            loop_byte_x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lcl_byte_sprung_bool = 0;
            }

            for (loop_byte_x = 1; loop_byte_x == lcl_byte_sprung_bool; loop_byte_x++)
            {//600

                // The table and the form are cached here because in multi-selection mode
                // l_fb_spalte is overwritten with each selected column in turn.
                lcl_fb_tabelle_basis_temp = null;                               //10
                lcl_fb_tabelle_basis_temp = l_fb_spalte.p_fb_tabelle_basis;

                lcl_frm_datenbank_temp = null;                                  //20
                lcl_frm_datenbank_temp = l_fb_spalte.p_fb_tabelle_basis.p_fb_datenbank.p_frm_datenbank;

                lcl_f_cstr_temp = string.Empty;                                 //50
                // In single mode the question names the column through p_ColumnName. In
                // multi-selection mode it names no columns, because which columns are selected is
                // only known later from the tree.
                if (lcl_frm_datenbank_temp.p_fb_spalten_multiselektion == false)
                {//50
                    lcl_f_cstr_temp = cls_texte.p_f_format(new string[] { "Sind Sie sicher, dass Sie diese {0} löschen wollen? {1}{2}", "Spalte", "\r\n", l_fb_spalte.p_ColumnName });
                    if (cls_statics.p_eigenschaften.p_stop == true) break;
                }//50
                else
                {//51
                    lcl_f_cstr_temp = "Sind Sie sicher, dass Sie die selektierten Spalten löschen wollen?";
                }//51

                lcl_dialogresult_temp = DialogResult.None;                      //80
                // Any answer other than OK counts as a cancel.
                lcl_dialogresult_temp = cls_msgbox.p_f_frm_msgbox_question_ok_cancel(lcl_f_cstr_temp, true, null);
                if (lcl_dialogresult_temp != DialogResult.OK)
                {//80
                    // A cancel sets the cancel flag, not the stop flag, and sets the control byte
                    // to 0 so that the refresh block below is skipped. The method then returns
                    // false without reporting an error.
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    lcl_byte_sprung_bool = 0;
                    break;
                }//80

                if (lcl_frm_datenbank_temp.p_fb_spalten_multiselektion == false)
                {//81
                    lcl_b_temp = false;                                         //81
                    lcl_b_temp = pr_f_fb_spalte_loeschen_ausfuehren(lcl_fb_tabelle_basis_temp, l_fb_spalte);

                    i_hlp = checked(i_hlp + 1);
                    if (lcl_b_temp != true)                                     //Standard-Abfrage
                    {//123
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                    }//123
                    if (cls_statics.p_eigenschaften.p_stop == true) break;

                    // Leaves the loop after the single delete with the control byte still at 1, so
                    // the refresh block still runs.
                    break;
                }//81
                else
                {//82
                    i_hlp = checked(i_hlp + 1);
                    // Multi-selection mode needs the column's tree node and that node's parent,
                    // because the parent's child nodes are the pool the selected columns are taken
                    // from.
                    if (l_fb_spalte.p_tn_fb_spalte == null)                     //Standard-Abfrage
                    {//124
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                    }//124
                    if (cls_statics.p_eigenschaften.p_stop == true) break;

                    i_hlp = checked(i_hlp + 1);
                    if (l_fb_spalte.p_tn_fb_spalte.Parent == null)              //Standard-Abfrage
                    {//125
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                    }//125
                    if (cls_statics.p_eigenschaften.p_stop == true) break;

                    lcl_tn_temp_parent = null;                                  //82
                    lcl_tn_temp_parent = l_fb_spalte.p_tn_fb_spalte.Parent;

                    lcl_liste_treenode_temp = null;                             //82
                    lcl_liste_treenode_temp = new List<TreeNode>();

                    lcl_i_temp_anzahl_treenodes = 0;                            //82
                    lcl_i_temp_anzahl_treenodes = lcl_tn_temp_parent.Nodes.Count;

                    // Walks the sibling nodes in a first pass and collects the matches into a
                    // list, so the delete loop below works from a fixed set.
                    for (lcl_i_temp_treenode = 0; lcl_i_temp_treenode < lcl_i_temp_anzahl_treenodes; lcl_i_temp_treenode++)
                    {//110
                        lcl_tn_temp = null;                                     //110
                        lcl_tn_temp = lcl_tn_temp_parent.Nodes[lcl_i_temp_treenode];

                        // A node counts as selected only if its BackColor equals the shared
                        // highlight colour. As a result, the column passed in is deleted only if
                        // its own node is highlighted too.
                        if (lcl_tn_temp.BackColor != cls_statics.p_color_tn_selektiert)
                        {//611
                            continue;
                        }

                        if (lcl_tn_temp.Tag == null)
                        {//611
                            continue;
                        }

                        // Skips nodes that are highlighted but carry some other kind of object in
                        // Tag.
                        if (lcl_tn_temp.Tag is cls_fb_spalte)
                        {//112
                            lcl_liste_treenode_temp.Add(lcl_tn_temp);
                        }//112
                    }//110
                    lcl_i_temp_treenode = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true) break;

                    lcl_i_selektiert_anzahl = 0;                                //83
                    lcl_i_selektiert_anzahl = lcl_liste_treenode_temp.Count;

                    // Deletes the collected columns one after another. The first failure sets the
                    // stop flag and leaves the loop, so the columns after it stay in place while
                    // the ones before it are already dropped. With an empty list, nothing is
                    // deleted but the refresh block still runs.
                    for (lcl_i_temp = 0; lcl_i_temp < lcl_i_selektiert_anzahl; lcl_i_temp++)
                    {//840
                        lcl_tn__temp_child = null;                              //840
                        lcl_tn__temp_child = lcl_liste_treenode_temp[lcl_i_temp];

                        l_fb_spalte = null;                                     //840
                        // Reuses the parameter variable for the current column. From here on
                        // l_fb_spalte no longer refers to the column the caller passed in.
                        l_fb_spalte = cls_konvertierung.p_f_object_als_fb_spalte(lcl_tn__temp_child.Tag);

                        i_hlp = checked(i_hlp + 1);
                        if (l_fb_spalte == null)                                //Standard-Abfrage
                        {//113
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                        }//113
                        if (cls_statics.p_eigenschaften.p_stop == true) break;

                        lcl_b_temp = false;                                     //840
                        lcl_b_temp = pr_f_fb_spalte_loeschen_ausfuehren(lcl_fb_tabelle_basis_temp, l_fb_spalte);

                        i_hlp = checked(i_hlp + 1);
                        if (lcl_b_temp != true)                                 //Standard-Abfrage
                        {//126
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                        }//126
                        if (cls_statics.p_eigenschaften.p_stop == true) break;
                    }//840
                    lcl_i_temp = 0;

                    if (cls_statics.p_eigenschaften.p_stop == true) break;
                }//82
            }//600
            loop_byte_x = 0;

            // A stop from any deletion skips all refreshes, so the method returns false.
            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lcl_byte_sprung_bool = 0;
            }

            // The refreshes run only once per call, even when several columns were deleted.
            for (loop_byte_x = 1; loop_byte_x == lcl_byte_sprung_bool; loop_byte_x++)
            {//700

                lcl_b_temp = false;                                             //97
                // The first refresh works on the table's column data, the second on the column
                // display and the third on the table's data grid in data mode. Each later step
                // relies on the earlier one having succeeded.
                lcl_b_temp = cls_code_fb_spalte.p_f_tabelle_fb_spalten_aktualisieren_v2(lcl_fb_tabelle_basis_temp, true, false);

                i_hlp = checked(i_hlp + 1);
                if (lcl_b_temp != true)                                         //Standard-Abfrage
                {//166
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//166
                if (cls_statics.p_eigenschaften.p_stop == true) break;




                lcl_b_temp = false;                                             //98 
                lcl_b_temp = cls_code_fb.p_f_fb_tabelle_spalten_anzeige_aktualisieren(lcl_fb_tabelle_basis_temp);

                i_hlp = checked(i_hlp + 1);
                if (lcl_b_temp != true)                                         //Standard-Abfrage
                {//167
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//167
                if (cls_statics.p_eigenschaften.p_stop == true) break;                    



                lcl_b_temp = false;                                             //99
                lcl_b_temp = cls_code.p_f_frm_dgv_aktualisieren_ausfuehren(lcl_fb_tabelle_basis_temp, pc_enum.dgv_modus.daten);

                i_hlp = checked(i_hlp + 1);
                if (lcl_b_temp != true)                                         //Standard-Abfrage
                {//160
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//160
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                // Set only after the last refresh succeeds; every earlier exit leaves the result
                // false.
                lcl_return = true;
            }//700
            loop_byte_x = 0;

            lcl_frm_datenbank_temp = null;

            lcl_fb_tabelle_basis_temp = null;
            lcl_liste_treenode_temp = null;
            lcl_tn_temp_parent = null;
            lcl_tn__temp_child = null;
            lcl_tn_temp = null;

            return lcl_return;
        }

        /// <summary>
        /// Detaches the given tree node from its parent's child collection. Returns false if the
        /// node is null, has no parent (a root node counts as an error here), or if Remove throws.
        /// </summary>
        internal static bool p_f_fb_spalte_remove_from_tree(TreeNode l_treenode)
        {//30
            cls_startwerte.p_v_default();

            TreeNode lcl_tn_parent = null;
            bool lcl_return = false;
            bool lcl_b_trycatch = false;
            int lcl_i_trycatch = 0;
            int i_hlp = 0;
            byte lcl_byte_sprung_bool = 0;
            byte loop_byte_x = 0;

            lcl_return = false;
            lcl_byte_sprung_bool = 1;

            for (loop_byte_x = 1; loop_byte_x == lcl_byte_sprung_bool; loop_byte_x++)
            {//20
                i_hlp = checked(i_hlp + 1);
                if (l_treenode == null)                                         //Standard-Abfrage
                {//110
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//110
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                try
                {//113
                    // Numbers the try blocks, so the report from cls_try.p_f_err shows which
                    // protected step threw.
                    lcl_i_trycatch = checked(lcl_i_trycatch + 1);
                    lcl_tn_parent = null;                                       //10
                    lcl_tn_parent = l_treenode.Parent;
                }//113
                catch (Exception e)
                {//114
                    cls_try.p_f_err(e, true, true, false, string.Format("{0}", lcl_i_trycatch));
                }//114

                i_hlp = checked(i_hlp + 1);
                if (lcl_tn_parent == null)                                      //Standard-Abfrage
                {//111
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//111
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                try
                {//115
                    lcl_i_trycatch = checked(lcl_i_trycatch + 1);
                    lcl_b_trycatch = false;
                    // The flag becomes true only if Remove returns without an exception; the check
                    // below turns an exception into a stop.
                    lcl_tn_parent.Nodes.Remove(l_treenode);                     //10
                    lcl_b_trycatch = true;
                }//115
                catch (Exception e)
                {//116
                    cls_try.p_f_err(e, true, true, false, string.Format("{0}", lcl_i_trycatch));
                }//116

                i_hlp = checked(i_hlp + 1);
                if (lcl_b_trycatch != true)                                     //Standard-Abfrage
                {//112
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//112
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                lcl_return = true;
            }//20
            lcl_byte_sprung_bool = 0;

            lcl_tn_parent = null;

            return lcl_return;
        }

        /// <summary>
        /// Deletes one column on the server and then from the table's column list. It returns true
        /// both when the column was dropped and when it was left alone because something depends on
        /// it, in which case the user sees a warning instead. It returns false only on a failed
        /// check, query, ALTER statement or list removal.
        /// </summary>
        private static bool pr_f_fb_spalte_loeschen_ausfuehren(cls_fb_tabelle_basis l_fb_tabelle_basis,
                                                               cls_fb_spalte l_fb_spalte)
        {//87
            cls_startwerte.p_v_default();

            cls_datatable lcl_dt_temp = null;
            System.Text.StringBuilder lcl_sb_temp = null;
            string lcl_f_cstr_temp = null;
            int lcl_i_temp_anzahl_abhaengigkeiten;
            bool lcl_return = false;
            bool lcl_b_temp;
            bool lcl_b_trycatch = false;
            int lcl_i_trycatch = 0;
            int i_hlp = 0;
            byte lcl_byte_sprung_bool = 0;
            byte loop_byte_x = 0;

            lcl_return = false;
            lcl_byte_sprung_bool = 1;

            for (loop_byte_x = 1; loop_byte_x == lcl_byte_sprung_bool; loop_byte_x++)
            {//20
                i_hlp = checked(i_hlp + 1);
                if (l_fb_tabelle_basis == null)                                 //Standard-Abfrage
                {//110
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//110
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                i_hlp = checked(i_hlp + 1);
                if (l_fb_spalte == null)                                        //Standard-Abfrage
                {//111
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//111
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                i_hlp = checked(i_hlp + 1);
                if (l_fb_tabelle_basis.p_fb_datenbank == null)                  //Standard-Abfrage
                {//112
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//112
                if (cls_statics.p_eigenschaften.p_stop == true) break;
            }
            loop_byte_x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true)
            {
                lcl_byte_sprung_bool = 0;
            }

            for (loop_byte_x = 1; loop_byte_x == lcl_byte_sprung_bool; loop_byte_x++)
            {//600

                lcl_f_cstr_temp = string.Empty;                                 //85
                // Looks up dependents of this table column whose dependent type is 1. Both names
                // are placed inside single-quoted literals, so any single quote in them is doubled
                // first.
                lcl_f_cstr_temp = cls_texte.p_f_format(new string[] { "SELECT \"RDB$DEPENDENT_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$DEPENDENT_TYPE\" = 1;", pr_f_cstr_maskieren(l_fb_tabelle_basis.p_name, "'"), pr_f_cstr_maskieren(l_fb_spalte.p_ColumnName, "'") });
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                lcl_dt_temp = null;                                             //9
                // A null result is treated as a query failure. An empty table means no dependents
                // were found.
                lcl_dt_temp = cls_fb_db_lesen.p_f_fb_data_reader_daten_nach_data_table(l_fb_tabelle_basis.p_fb_datenbank, null, lcl_f_cstr_temp, null);

                i_hlp = checked(i_hlp + 1);
                if (lcl_dt_temp == null)                                        //Standard-Abfrage
                {//113
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//113
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                lcl_i_temp_anzahl_abhaengigkeiten = 0;
                lcl_i_temp_anzahl_abhaengigkeiten = lcl_dt_temp.Rows.Count;
                // At least one dependent row causes a warning that names no column, so in
                // multi-selection mode every column that cannot be dropped shows its own identical
                // warning.
                if (lcl_i_temp_anzahl_abhaengigkeiten > 0)                      //Rueckgabe der Datenbank oder die funktion
                {//17
                    lcl_sb_temp = null;                                         //17
                    lcl_sb_temp = new System.Text.StringBuilder();
                    lcl_sb_temp.Append("Es bestehen noch Abhängigkeiten.");
                    lcl_sb_temp.Append(Environment.NewLine);
                    lcl_sb_temp.Append(string.Format("{0} {1} kann nicht gelöscht werden.", "Die", "Spalte"));

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(lcl_sb_temp.ToString(), true, null);
                }//17
                // Returns true without dropping, so the caller goes on and the refresh still runs.
                // In multi-selection mode, the next selected column is then processed.
                if (lcl_i_temp_anzahl_abhaengigkeiten > 0)                      //Rueckgabe der Datenbank oder die funktion
                {//18
                    lcl_return = true;
                    break;
                }//18

                lcl_f_cstr_temp = string.Empty;                                 //88
                // Table and column names go inside double-quoted identifiers, so any double quote
                // in them is doubled, which also keeps the exact case of the names.
                lcl_f_cstr_temp = cls_texte.p_f_format(new string[] { "ALTER TABLE \"{0}\" DROP \"{1}\";", pr_f_cstr_maskieren(l_fb_tabelle_basis.p_name, "\""), pr_f_cstr_maskieren(l_fb_spalte.p_ColumnName, "\"") });
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                lcl_b_temp = false;                                             //10
                // The column is removed from the in-memory list only after the server has accepted
                // the DROP, so a failed statement leaves the list in step with the database.
                lcl_b_temp = cls_fb_db_schreiben.p_f_sql_string_ausfuehren(l_fb_tabelle_basis.p_fb_datenbank, lcl_f_cstr_temp, false, false);

                i_hlp = checked(i_hlp + 1);
                if (lcl_b_temp != true)                                         //Standard-Abfrage
                {//114
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//114
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                try
                {//115
                    lcl_i_trycatch = checked(lcl_i_trycatch + 1);
                    lcl_b_trycatch = false;
                    l_fb_tabelle_basis.p_liste_fb_spalten.Remove(l_fb_spalte);  //10
                    lcl_b_trycatch = true;
                }//115
                catch (Exception e)
                {//116
                    cls_try.p_f_err(e, true, true, false, string.Format("{0}", lcl_i_trycatch));
                }//116

                i_hlp = checked(i_hlp + 1);
                if (lcl_b_trycatch != true)                                     //Standard-Abfrage
                {//112
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_hlp));
                }//112
                if (cls_statics.p_eigenschaften.p_stop == true) break;

                lcl_return = true;
            }//600
            lcl_byte_sprung_bool = 0;

            // Runs on every path, including early breaks. The result is written back into the
            // variable in place of the released table.
            lcl_dt_temp = cls_dispose.p_f_dispose_cls_datatable(lcl_dt_temp);

            lcl_dt_temp = null;
            lcl_sb_temp = null;

            return lcl_return;
        }

        /// <summary>
        /// Doubles each occurrence of l_zeichen, the usual escape inside quoted SQL names and
        /// literals. A null string is returned unchanged.
        /// </summary>
        private static string pr_f_cstr_maskieren(string l_cstr, string l_zeichen)
        {
            if (l_cstr == null) return l_cstr;

            // For example, a name of Kunde's with the character ' gives Kunde''s, and A"B with the
            // character " gives A""B.
            return l_cstr.Replace(l_zeichen, l_zeichen + l_zeichen);
        }
    }
}
