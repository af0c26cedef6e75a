/*
 * Builds and dissects Firebird SQL text: it forwards a statement to an open direct window, stores
 * a VIEW statement on the matching view object and cuts view text into clause fragments, builds
 * connection strings, and renders values as quoted literals, CAST expressions, SEGMENT SIZE and
 * CHARACTER SET clauses. Every method first calls cls_startwerte.p_v_default, and many share the
 * global stop flag cls_statics.p_eigenschaften.p_stop: failed checks set it through
 * cls_stop.p_f_err, and a flag that is already set makes them return an empty or default result.
 * Checks and work run in single-pass for loops that execute while b_02 is 1, so break leaves one
 * stage and clearing b_02 skips the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.Text.RegularExpressions;

using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    /// <summary>
    /// Holds only static methods and declares no fields; all state it reads or changes belongs to
    /// the objects passed in or to cls_statics.p_eigenschaften.
    /// </summary>
    class cls_code_sql
    {
        /// <summary>
        /// Copies a statement into the direct window's p_sql_string. Each guard below returns
        /// silently without touching the stop flag: the display setting must be on, the database
        /// and its direct window must exist, the window must be visible, and no frm_view_optionen
        /// may be among the database's open windows.
        /// </summary>
        internal static void p_v_sql_string_anzeigen(cls_fb_datenbank l_fb_datenbank, string l_sql_string)
        {
            cls_startwerte.p_v_default();

            Form l_form;
            l_form = null;
            int l_zhl_01 = 0;
            int l_zhl_02 = 0;

            // The setting is checked before the null checks, so with the setting off even a null
            // database is accepted without any error.
            if (!cls_statics.p_eigenschaften.p_sql_string_anzeigen)
            {
                return;
            }
            if (l_fb_datenbank == null)
            {
                return;
            }
            if (l_fb_datenbank.p_frm_direktfenster == null)
            {
                return;
            }
            if (l_fb_datenbank.p_frm_direktfenster.Visible == false)
            {
                return;
            }

            l_zhl_01 = 0;

            // The window count is taken once before the loop, which visits indices 0 to count - 1;
            // an empty list skips the loop and the string is assigned.
            l_zhl_01 = l_fb_datenbank.p_liste_fenster.Count;
            for (l_zhl_02 = 0; l_zhl_02 <= l_zhl_01 - 1; l_zhl_02 += 1)
            {
                l_form = null;
                l_form = l_fb_datenbank.p_liste_fenster[l_zhl_02];
                // The first open frm_view_optionen found ends the method, so the direct window
                // keeps its previous text while such a window is open.
                if (l_form is frm_view_optionen)
                {
                    return;
                }
            }
            l_zhl_02 = 0;
            l_fb_datenbank.p_frm_direktfenster.p_sql_string = l_sql_string;
        }


        /// <summary>
        /// Stores a VIEW statement's full text on the view object of the same name and reports
        /// whether the inputs passed validation. The result is true whenever the database is
        /// non-null, the text is non-empty and the stop flag stays clear, whether or not the text
        /// was a view statement or a view was updated; a stop flag already set on entry gives
        /// false.
        /// </summary>
        internal static bool p_f_sql_string_auswerten(cls_fb_datenbank l_fb_datenbank, string l_sql_string)
        {
            cls_startwerte.p_v_default();
            bool l_f_sql_string_auswerten = false;

            cls_fb_tabelle_basis l_fb_tabelle_basis;
            l_fb_tabelle_basis = null;
            string[] l_string_array_01 = null;
            string l_view_name = null;

            int l_zhl_01 = 0;
            int l_zhl_02 = 0;
            int l_zhl_04 = 0;

            l_f_sql_string_auswerten = false;

            byte b_02 = 1;
            byte b_03 = 1;

            // ebene_01_start
            for (b_03 = 1; b_03 == b_02; b_03 += 1)
            {
                l_zhl_04 += 1;
                // l_zhl_04 is raised before each check, so the error text reads 1 for a missing
                // database and 2 for an empty statement.
                if (l_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_04)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                l_zhl_04 += 1;
                if (String.IsNullOrEmpty(l_sql_string)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_04)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            // ebene_01_ende
            b_03 = 0;
            // Clearing b_02 makes the conditions of both following single-pass loops false, so
            // neither the lookup nor the true result runs.
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_04 = 1;
            // ebene_02_start
            for (b_04 = 1; b_04 == b_02; b_04 += 1)
            {

                l_string_array_01 = null;
                // Splitting on single spaces puts the statement word at index 0, VIEW at index 1
                // and the name at index 2, e.g. "CREATE VIEW V1 AS SELECT ..." yields V1; a
                // leading or doubled space produces an empty element that shifts these positions.
                l_string_array_01 = l_sql_string.Split(' ');

                // Fewer than three words, or a second word other than VIEW after ToLower, ends
                // this stage only; the method still returns true.
                if (l_string_array_01.Length < 3 || l_string_array_01[1].ToLower() != "view")
                {
                    break;
                }
                l_view_name = string.Empty;
                // The name is used exactly as written, including any quotes, and later compared
                // ordinally with p_name, so case and quoting must match.
                l_view_name = l_string_array_01[2];

                bool l_fb_user_table_vorhanden = false;
                bool l_fb_view_vorhanden = false;
                int l_zhl_fb_user_tabellen = 0;

                l_zhl_fb_user_tabellen = 0;
                // User tables are searched first; a user table with the same name skips the view
                // search, and the statement is then not stored anywhere.
                l_zhl_fb_user_tabellen = l_fb_datenbank.p_fb_user_tabellen.Count;
                for (l_zhl_02 = 0; l_zhl_02 <= l_zhl_fb_user_tabellen - 1; l_zhl_02 += 1)
                {
                    l_fb_tabelle_basis = null;
                    l_fb_tabelle_basis = l_fb_datenbank.p_fb_user_tabellen[l_zhl_02];
                    if (l_fb_tabelle_basis.p_name == l_view_name)
                    {
                        l_fb_user_table_vorhanden = true;
                        break;
                    }
                }
                l_zhl_02 = 0;
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                if (l_fb_user_table_vorhanden == false)
                {
                    int l_zhl_fb_views = 0;

                    l_zhl_fb_views = 0;
                    l_zhl_fb_views = l_fb_datenbank.p_fb_views.Count;
                    for (l_zhl_01 = 0; l_zhl_01 <= l_zhl_fb_views - 1; l_zhl_01 += 1)
                    {
                        l_fb_tabelle_basis = null;
                        l_fb_tabelle_basis = l_fb_datenbank.p_fb_views[l_zhl_01];
                        if (l_fb_tabelle_basis.p_name == l_view_name)
                        {
                            l_fb_view_vorhanden = true;
                            break;
                        }
                    }
                    l_zhl_01 = 0;
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }
                // True only when a view of exactly this name sits in p_fb_views; p_f_item then
                // fetches it by that name and the whole statement becomes its p_sql_string.
                if (l_fb_view_vorhanden == true)
                {
                    l_fb_datenbank.p_fb_views.p_f_item(l_view_name).p_sql_string = l_sql_string;
                }
            }
            // ebene_02_ende
            b_04 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_05 = 1;

            // ebene_03_start
            for (b_05 = 1; b_05 == b_02; b_05 += 1)
            {
                // Reached only while b_02 is still 1, that is when stage one found no problem and
                // the flag stayed clear through the lookup.
                l_f_sql_string_auswerten = true;
            }
            // ebene_03_ende
            b_05 = 0;

            l_fb_tabelle_basis = null;
            l_string_array_01 = null;

            return l_f_sql_string_auswerten;
        }

        // sql_string analysieren
        // begin
        internal static bool p_f_view_sql_string_analysieren(cls_fb_view p_fb_view, string l_sql_string)
        {
            // Splits a view's SQL text into clause fragments and writes them to the fourteen
            // clause properties of p_fb_view. Each search keyword is counted in the text, only
            // keywords that occur exactly once are kept with their position, and the kept ones,
            // sorted by position, delimit each other: a fragment runs from the end of its keyword
            // to the start of the next kept keyword, or to the end of the text. Returns true after
            // writing, false for a null view, empty text or a set stop flag.
            cls_startwerte.p_v_default();
            bool l_f_view_sql_string_analysieren = false;

            // Search patterns in no required order, since the positions found decide the clause
            // order later.
            List<string> l_liste_sql_texte = null;

            // sql_view_texte
            string l_view = null;

            string l_select = null;
            string l_from = null;
            string l_where = null;
            string l_order_by = null;
            string l_group_by = null;
            string l_join = null;
            string l_with_check_option = null;
            string l_having = null;
            string l_plan = null;
            string l_for_update = null;
            string l_with_lock = null;
            string l_into = null;
            string l_union = null;
            string l_rows = null;

            string l_select_teil = null;
            string l_from_teil = null;
            string l_where_teil = null;
            string l_order_by_teil = null;
            string l_group_by_teil = null;
            string l_join_teil = null;
            string l_with_check_option_teil = null;
            string l_having_teil = null;
            string l_plan_teil = null;
            string l_for_update_teil = null;
            string l_with_lock_teil = null;
            string l_into_teil = null;
            string l_union_teil = null;
            string l_rows_teil = null;

            // Key is the character position of a keyword's single occurrence, value the keyword
            // text; the sorted keys put the kept clauses in the order they appear in the
            // statement.
            SortedDictionary<int, string> l_verwendete_sql_begriffe = null;

            // key ist key aus l_verwendete_sql_begriffe
            int[] l_keys = null;
            // l_value ist value aus l_verwendete_sql_begriffe
            string[] l_values = null;

            int l_zhl_07 = 0;
            int l_zhl_08 = 0;

            l_f_view_sql_string_analysieren = false;

            byte b_02 = 1;
            byte b_03 = 1;

            // ebene_01_start
            for (b_03 = 1; b_03 == b_02; b_03 += 1)
            {
                l_zhl_08 += 1;
                // l_zhl_08 is raised only once, so a missing view and empty text both report 1 as
                // error position.
                if (p_fb_view == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_08)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (String.IsNullOrEmpty(l_sql_string)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_08)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            // ebene_01_ende
            b_03 = 0;
            // A missing view or empty text clears b_02, so the properties of p_fb_view stay
            // untouched and false is returned.
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_04 = 1;

            // ebene_02_start
            for (b_04 = 1; b_04 == b_02; b_04 += 1)
            {
                l_liste_sql_texte = null;
                // A fresh list and dictionary are built on each call, so nothing found in one
                // view's text carries over to the next.
                l_liste_sql_texte = new List<string>();

                l_verwendete_sql_begriffe = null;
                l_verwendete_sql_begriffe = new SortedDictionary<int, string>();

                // sql_view_texte
                l_view = " VIEW ";
                // The surrounding spaces make each pattern match whole words and only where a
                // plain space separates them, so a keyword next to a line break or tab is not
                // found; SELECT has no leading space and can also match at the very start, and
                // WITH CHECK OPTION, FOR UPDATE and WITH LOCK have no trailing space so they still
                // match when they end the text.
                l_select = "SELECT ";
                l_from = " FROM ";
                l_where = " WHERE ";
                l_order_by = " ORDER BY ";
                l_group_by = " GROUP BY ";
                l_join = " JOIN ";
                l_with_check_option = " WITH CHECK OPTION";
                l_having = " HAVING ";
                l_plan = " PLAN ";
                l_for_update = " FOR UPDATE";
                l_with_lock = " WITH LOCK";
                l_into = " INTO ";
                l_union = " UNION ";
                l_rows = " ROWS ";


                l_liste_sql_texte.Add(l_view);

                l_liste_sql_texte.Add(l_select);
                l_liste_sql_texte.Add(l_from);
                l_liste_sql_texte.Add(l_where);
                l_liste_sql_texte.Add(l_order_by);
                l_liste_sql_texte.Add(l_group_by);
                l_liste_sql_texte.Add(l_join);
                l_liste_sql_texte.Add(l_with_check_option);
                l_liste_sql_texte.Add(l_having);
                l_liste_sql_texte.Add(l_plan);
                l_liste_sql_texte.Add(l_for_update);
                l_liste_sql_texte.Add(l_with_lock);
                l_liste_sql_texte.Add(l_into);
                l_liste_sql_texte.Add(l_union);
                l_liste_sql_texte.Add(l_rows);

                int l_anzahl_sql_begriffe = 0;

                l_anzahl_sql_begriffe = 0;
                l_anzahl_sql_begriffe = l_liste_sql_texte.Count;
                for (l_zhl_07 = 0; l_zhl_07 <= l_anzahl_sql_begriffe - 1; l_zhl_07 += 1)
                {
                    string l_sql_suchbegriff = string.Empty;

                    l_sql_suchbegriff = l_liste_sql_texte[l_zhl_07];
                    int l_pos = 0;

                    // _00_ ist das erste Vorkommen in l_sql_string
                    l_pos = l_sql_string.IndexOf(l_sql_suchbegriff, StringComparison.OrdinalIgnoreCase);
                    // A keyword that never occurs is skipped before the counting loop.
                    if (l_pos < 0)
                    {
                        continue;
                    }

                    int l_start = 0;
                    // Resetting to 0 makes sure the counting loop is entered; the search then
                    // restarts from l_start each round.
                    l_pos = 0;
                    int l_anzahl_sql_suchbegriff_vorhanden = 0;

                    // Each round searches from l_start and moves l_start one past the match, so
                    // every occurrence is counted, overlapping ones included, and l_start - 1 ends
                    // up as the position of the last match; IndexOf returning -1 ends the loop.
                    while (!(l_pos < 0))
                    {
                        l_pos = 0;

                        // _01_
                        l_pos = l_sql_string.IndexOf(l_sql_suchbegriff, l_start, StringComparison.OrdinalIgnoreCase);

                        if (l_pos < 0)
                        {
                            break;
                        }

                        else if (l_pos > 0)
                        {
                            l_anzahl_sql_suchbegriff_vorhanden = l_anzahl_sql_suchbegriff_vorhanden + 1;
                            l_start = l_pos + 1;
                        }
                        else if (l_pos == 0)
                        {
                            // A match at position 0, possible only for a pattern without a leading
                            // space such as SELECT, is counted after comparing the leading
                            // characters with the keyword.
                            if (string.Equals(l_sql_string.Substring(0, l_sql_suchbegriff.Length), l_sql_suchbegriff, StringComparison.OrdinalIgnoreCase))
                            {
                                l_anzahl_sql_suchbegriff_vorhanden = l_anzahl_sql_suchbegriff_vorhanden + 1;
                                l_start = l_pos + 1;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                            // für l_pos kommt kein anderes Ergebnis in Betracht.
                        }
                    }
                    // A keyword found twice or more, e.g. a second SELECT in a subquery or a UNION
                    // branch, is dropped entirely, so its property stays null and the text around
                    // it falls into the fragment of the preceding kept keyword.
                    if (l_anzahl_sql_suchbegriff_vorhanden == 1)
                    {
                        // With exactly one occurrence, l_start - 1 is that occurrence's position.
                        // Example: in "CREATE VIEW V AS SELECT A FROM T" the pattern " VIEW " is
                        // keyed 6, "SELECT " 17 and " FROM " 25.
                        l_verwendete_sql_begriffe.Add(l_start - 1, l_sql_suchbegriff);
                    }
                }
                l_zhl_07 = 0;
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // Keys and values are copied in ascending position order, so index i + 1 in l_keys
                // is where the fragment of entry i ends; pr_f_teil_analyse relies on this.
                l_keys = l_verwendete_sql_begriffe.Keys.ToArray();
                l_values = l_verwendete_sql_begriffe.Values.ToArray();


                int l_zhl_03_von = 0;
                l_zhl_03_von = 0;
                l_zhl_03_von = l_verwendete_sql_begriffe.Count;
                for (l_zhl_07 = 0; l_zhl_07 <= l_zhl_03_von - 1; l_zhl_07 += 1)
                {
                    int l_key = 0;
                    l_key = l_keys[l_zhl_07];

                    string l_value = string.Empty;
                    l_value = l_values[l_zhl_07];
                    // Each value is compared with the same pattern variables that filled the list,
                    // so exactly one branch matches per entry.
                    if (l_value == l_view)
                    {
                        string l_view_name = string.Empty;

                        int l_start = 0;
                        l_start = l_key + l_view.Length;

                        int l_pos = 0;
                        l_pos = l_sql_string.IndexOf(" ", l_start);

                        l_view_name = l_sql_string.Substring(l_start, l_pos - l_start);
                        l_view_name = l_view_name.Trim();
                    }
                    else if (l_value == l_select)
                    {
                        string l_teil = string.Empty;
                        // In the example, "SELECT " at 17 gives the text from 24 up to the FROM
                        // pattern at 25, which is "A".
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_select, l_zhl_07, l_key, l_keys);
                        l_select_teil = l_teil;
                    }
                    else if (l_value == l_from)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_from, l_zhl_07, l_key, l_keys);
                        l_from_teil = l_teil;
                    }
                    else if (l_value == l_where)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_where, l_zhl_07, l_key, l_keys);
                        l_where_teil = l_teil;
                    }
                    else if (l_value == l_order_by)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_order_by, l_zhl_07, l_key, l_keys);
                        l_order_by_teil = l_teil;
                    }
                    else if (l_value == l_group_by)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_group_by, l_zhl_07, l_key, l_keys);
                        l_group_by_teil = l_teil;
                    }
                    else if (l_value == l_join)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_join, l_zhl_07, l_key, l_keys);
                        l_join_teil = l_teil;
                    }
                    else if (l_value == l_with_check_option)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_with_check_option, l_zhl_07, l_key, l_keys);
                        l_with_check_option_teil = l_teil;
                    }
                    else if (l_value == l_having)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_having, l_zhl_07, l_key, l_keys);
                        l_having_teil = l_teil;
                    }
                    else if (l_value == l_plan)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_plan, l_zhl_07, l_key, l_keys);
                        l_plan_teil = l_teil;
                    }
                    else if (l_value == l_for_update)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_for_update, l_zhl_07, l_key, l_keys);
                        l_for_update_teil = l_teil;
                    }
                    else if (l_value == l_with_lock)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_with_lock, l_zhl_07, l_key, l_keys);
                        l_with_lock_teil = l_teil;
                    }
                    else if (l_value == l_into)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_into, l_zhl_07, l_key, l_keys);
                        l_into_teil = l_teil;
                    }
                    else if (l_value == l_union)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_union, l_zhl_07, l_key, l_keys);
                        l_union_teil = l_teil;
                    }
                    else if (l_value == l_rows)
                    {
                        string l_teil = string.Empty;
                        l_teil = pr_f_teil_analyse(l_verwendete_sql_begriffe, l_sql_string, l_rows, l_zhl_07, l_key, l_keys);
                        l_rows_teil = l_teil;
                    }
                }
                l_zhl_07 = 0;
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // All fourteen properties are overwritten, so a clause missing from this text or
                // dropped as repeated sets the property to null and clears any value the view held
                // before.
                p_fb_view.p_select_text = l_select_teil;
                p_fb_view.p_from_text = l_from_teil;
                p_fb_view.p_where_text = l_where_teil;
                p_fb_view.p_order_by_text = l_order_by_teil;
                p_fb_view.p_group_by_text = l_group_by_teil;
                p_fb_view.p_join_text = l_join_teil;
                p_fb_view.p_with_check_option_text = l_with_check_option_teil;
                p_fb_view.p_having = l_having_teil;
                p_fb_view.p_plan = l_plan_teil;
                p_fb_view.p_for_update = l_for_update_teil;
                p_fb_view.p_with_lock = l_with_lock_teil;
                p_fb_view.p_into = l_into_teil;
                p_fb_view.p_union = l_union_teil;
                p_fb_view.p_rows = l_rows_teil;

                // Reached only when both keyword loops completed with the stop flag clear.
                l_f_view_sql_string_analysieren = true;
            }
            // ebene_02_ende
            b_04 = 0;
            l_liste_sql_texte = null;
            l_verwendete_sql_begriffe = null;
            l_keys = null;
            l_values = null;
            return l_f_view_sql_string_analysieren;
        }
        // sql_string analysieren
        // end

        // conn_string_db_anlegen
        internal static string p_f_conn_string_db_anlegen(string l_db_datei)
        {
            // Builds a connection string for the given database file by appending Key=Value pairs,
            // each ending in ';', the last one included: fixed user name and password, the file as
            // Database, localhost on port 3050, dialect 3, charset WIN1252 and ServerType written
            // as the enum name Embedded. A null or empty file name returns an empty string without
            // setting the stop flag.
            cls_startwerte.p_v_default();
            string l_f_conn_string_db_anlegen = null;
            string l_db_conn_string = null;
            string l_string = string.Empty;

            // _01_
            if (string.IsNullOrEmpty(l_db_datei)){ return l_string; }

            l_db_conn_string = string.Empty;
            l_db_conn_string = l_db_conn_string + "User" + "=" + "SYSDBA" + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";
            l_db_conn_string = l_db_conn_string + "Password" + "=" + "masterkey" + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";

            // The file name is inserted as given, without quoting, e.g. "Database=x.fdb;".
            l_db_conn_string = l_db_conn_string + "Database" + "=" + l_db_datei + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";

            l_db_conn_string = l_db_conn_string + "DataSource" + "=" + "localhost" + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";

            l_db_conn_string = l_db_conn_string + "Port" + "=" + 3050 + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";

            l_db_conn_string = l_db_conn_string + "Dialect" + "=" + 3 + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";

            l_db_conn_string = l_db_conn_string + "Charset" + "=" + "WIN1252" + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";

            l_db_conn_string = l_db_conn_string + "ServerType" + "=" + FbServerType.Embedded + string.Empty;
            l_db_conn_string = l_db_conn_string + ";";

            l_string = l_db_conn_string;

            l_f_conn_string_db_anlegen = l_string;

            return l_f_conn_string_db_anlegen;
        }

        // conn_string_db_anlegen
        internal static string p_f_conn_string_db_anlegen(cls_fb_datenbank l_fb_datenbank)
        {
            // Builds a connection string from the database's p_fb_connection_string_builder:
            // credentials, location, dialect, charset, server type, packet size, role, lifetime
            // and pooling values are copied into a fresh FbConnectionStringBuilder, the client
            // library is chosen by server type, FetchSize is fixed, and ConnectionString is read.
            // A null database returns an empty string without setting the stop flag; if reading
            // the string throws, the exception is logged, the stop flag set and an empty string
            // returned.
            cls_startwerte.p_v_default();
            string l_f_conn_string_db_anlegen = null;

            FbConnectionStringBuilder l_fb_conn_anlegen;
            l_fb_conn_anlegen = null;

            string l_db_conn_string = string.Empty;
            string l_string = string.Empty;

            int l_zhl_01 = 0;
            int l_zhl_02 = 0;
            bool l_schalter_01 = false;

            if (l_fb_datenbank == null) { return l_string; }

            l_fb_conn_anlegen = new FbConnectionStringBuilder();

            l_fb_conn_anlegen.UserID = l_fb_datenbank.p_fb_connection_string_builder.UserID;
            l_fb_conn_anlegen.Password = l_fb_datenbank.p_fb_connection_string_builder.Password;

            l_fb_conn_anlegen.Database = l_fb_datenbank.p_fb_connection_string_builder.Database;
            l_fb_conn_anlegen.DataSource = l_fb_datenbank.p_fb_connection_string_builder.DataSource;
            l_fb_conn_anlegen.Port = l_fb_datenbank.p_fb_connection_string_builder.Port;
            l_fb_conn_anlegen.Dialect = l_fb_datenbank.p_fb_connection_string_builder.Dialect;

            l_fb_conn_anlegen.Charset = l_fb_datenbank.p_fb_connection_string_builder.Charset;

            l_fb_conn_anlegen.ServerType = l_fb_datenbank.p_fb_connection_string_builder.ServerType;

            l_fb_conn_anlegen.PacketSize = l_fb_datenbank.p_fb_connection_string_builder.PacketSize;

            l_fb_conn_anlegen.Role = l_fb_datenbank.p_fb_connection_string_builder.Role;

            l_fb_conn_anlegen.ConnectionLifeTime = l_fb_datenbank.p_fb_connection_string_builder.ConnectionLifeTime;

            l_fb_conn_anlegen.Pooling = l_fb_datenbank.p_fb_connection_string_builder.Pooling;
            l_fb_conn_anlegen.MinPoolSize = l_fb_datenbank.p_fb_connection_string_builder.MinPoolSize;
            l_fb_conn_anlegen.MaxPoolSize = l_fb_datenbank.p_fb_connection_string_builder.MaxPoolSize;

            // The client library path is carried over only for Embedded; Default and every other
            // server type get null.
            if (l_fb_conn_anlegen.ServerType == FbServerType.Default)
            {
                l_fb_conn_anlegen.ClientLibrary = null;
            }
            else if (l_fb_conn_anlegen.ServerType == FbServerType.Embedded)
            {
                // fbembed.dll (Mono/Linux loads a native library only by a path with '/')
                l_fb_conn_anlegen.ClientLibrary = l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary?.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }
            else
            {
                l_fb_conn_anlegen.ClientLibrary = null;
            }



            // Set to this constant regardless of the value held by the source builder.
            l_fb_conn_anlegen.FetchSize = 32762;

            // l_schalter_01 becomes true only after the ConnectionString getter has returned, so
            // it marks success of the try block.
            l_schalter_01 = false;
            l_string = string.Empty;

            try
            {
                l_zhl_01 = l_zhl_01 + 1;
                l_schalter_01 = false;
                l_string = string.Empty;
                l_string = l_fb_conn_anlegen.ConnectionString;
                l_schalter_01 = true;
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_zhl_01));
            }

            l_zhl_02 = l_zhl_02 + 1;
            // On failure l_zhl_02, now 1, is passed as error position and the still empty
            // l_db_conn_string is returned.
            if (l_schalter_01 == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_02)); }
            if (l_schalter_01 == true) { l_db_conn_string = l_string; }

            l_fb_conn_anlegen = null;
            l_f_conn_string_db_anlegen = l_db_conn_string;
            return l_f_conn_string_db_anlegen;
        }

        // p_f_primary_key_suchen
        // begin
        internal static string p_f_pk_index_suchen(string l_indexname)
        {
            // Builds a query for the rows of the system table RDB$INDEX_SEGMENTS that belong to
            // the named index. The name first passes p_f_namen_korrektur, then leading and
            // trailing double quotes are trimmed off and single quotes doubled so the name fits
            // the quoted string literal: 1PK is wrapped in quotes and trimmed back to 1PK, and O'X
            // becomes O''X. An empty name, or a stop flag set after formatting, returns an empty
            // string.
            cls_startwerte.p_v_default();
            string l_f_pk_index_suchen = null;

            string l_select_kommando;

            string l_string = string.Empty;

            // _00_ überprüfen ob von Anfang einer Benennung ein gültiger Begriff
            if (string.IsNullOrEmpty(l_indexname)) { return l_string; }

            l_indexname = p_f_namen_korrektur(l_indexname);

            // _01_
            l_select_kommando = string.Empty;
            l_select_kommando = cls_texte.p_f_format("SELECT * FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';", l_indexname.Trim('"').Replace("'", "''"));

            if (cls_statics.p_eigenschaften.p_stop == true) { return l_string; }

            l_string = l_select_kommando;

            l_f_pk_index_suchen = l_string;
            return l_f_pk_index_suchen;
        }
        // p_f_primary_key_suchen
        // end

        // p_f_blob_segment_size
        // begin
        internal static string p_f_blob_segment_size(int l_segment_size)
        {
            // Returns the clause SEGMENT SIZE n for the given number, e.g. 80 gives "SEGMENT SIZE
            // 80"; the number is not range-checked, so 0 or a negative value is written as it is.
            // A stop flag set after formatting yields an empty string.
            cls_startwerte.p_v_default();
            string l_f_blob_segment_size = null;

            string l_segment_size_string;

            string l_string = string.Empty;

            // _01_
            l_segment_size_string = string.Empty;
            l_segment_size_string = cls_texte.p_f_format("SEGMENT SIZE {0}", l_segment_size);

            if (cls_statics.p_eigenschaften.p_stop == true) { return l_string; }

            l_string = l_segment_size_string;

            l_f_blob_segment_size = l_string;



            return l_f_blob_segment_size;
        }
        // p_f_blob_segment_size
        // end

        // p_f_blob_character_set
        // begin
        internal static string p_f_blob_character_set(string l_character_set)
        {
            // Returns "CHARACTER SET name", e.g. WIN1252 gives "CHARACTER SET WIN1252"; a name
            // starting with a digit is first wrapped in double quotes by p_f_namen_korrektur.
            // Empty input or a set stop flag yields an empty string.
            cls_startwerte.p_v_default();
            string l_f_blob_character_set = null;

            string l_character_set_string;

            string l_string = string.Empty;

            // _00_ überprüfen ob von Anfang einer Benennung ein gültiger Begriff
            if (string.IsNullOrEmpty(l_character_set)) { return l_string; }

            l_character_set = p_f_namen_korrektur(l_character_set);

            // _01_
            l_character_set_string = string.Empty;
            l_character_set_string = cls_texte.p_f_format("CHARACTER SET {0}", l_character_set);

            if (cls_statics.p_eigenschaften.p_stop == true) { return l_string; }

            l_string = l_character_set_string;

            l_f_blob_character_set = l_string;

            return l_f_blob_character_set;
        }
        // p_f_blob_character_set
        // end

        // p_f_namen_korrektur
        // begin
        internal static string p_f_namen_korrektur(string l_name)
        {
            // Wraps a name in double quotes when its first character is a digit: 1ABC becomes
            // "1ABC" with quotes, while ABC1 and a name that already starts with a double quote
            // stay unchanged. No other character is examined, and null or empty input returns an
            // empty string.
            cls_startwerte.p_v_default();
            string l_f_namen_korrektur = null;

            string l_anfang_zeichen = null;
            bool l_bool_digit = false;

            string l_string = string.Empty;

            // _00_ überprüfen ob von Anfang einer Benennung ein gültiger Begriff
            if (String.IsNullOrEmpty(l_name)) { return l_string; }

            l_anfang_zeichen = string.Empty;
            l_anfang_zeichen = l_name.Substring(0, 1);

            l_bool_digit = false;
            // Applied to one character, the pattern ^[0-9]*$ matches only the ASCII digits 0 to 9;
            // letters, quotes and other Unicode digits do not.
            l_bool_digit = System.Text.RegularExpressions.Regex.IsMatch(l_anfang_zeichen, "^[0-9]*$");

            if (l_bool_digit == true) { l_name = "\"" + l_name + "\""; }

            l_string = l_name;

            l_f_namen_korrektur = l_string;

            return l_f_namen_korrektur;
        }
        // p_f_namen_korrektur
        // end

        // p_f_varchar_char_blob_text
        // begin
        internal static string p_f_varchar_char_blob_text(FbDbType l_FbDbType, string l_wert_string)
        {
            // Renders a value as a quoted SQL string literal followed by ", " for types listed in
            // p_fb_datentypen_char_text. Null or empty input gives "'', " for any type because
            // that check comes before the type check; a type outside the list gives an empty
            // string.
            cls_startwerte.p_v_default();

            object l_wert_string_object;
            string l_string_strich = null;

            string l_string = string.Empty;

            byte b_02 = 1;
            byte b_03 = 1;

            // ebene_01_start
            for (b_03 = 1; b_03 == b_02; b_03 += 1)
            {
            }
            // ebene_01_ende
            b_03 = 0;
            // The first stage has no checks, so only a stop flag already set on entry clears b_02
            // and makes the method return an empty string.
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_04 = 1;

            // ebene_02_start
            for (b_04 = 1; b_04 == b_02; b_04 += 1)
            {
                // _01_
                if (String.IsNullOrEmpty(l_wert_string)) { l_string_strich = string.Empty; l_string_strich = "'', "; l_string = l_string_strich; break; }

                if (cls_statics.p_eigenschaften.p_fb_datentypen_char_text.Contains(l_FbDbType) == false) { break; }
                l_wert_string_object = null;
                l_wert_string_object = l_wert_string;
                // The display-preparation routine may rewrite the value; when it returns null the
                // original text is kept.
                l_wert_string_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_wert_string_object);
                if (l_wert_string_object != null)
                {
                    l_wert_string = string.Empty;
                    l_wert_string = Convert.ToString(l_wert_string_object);
                }

                // Doubling single quotes keeps them inside the literal, so it's becomes 'it''s',
                // with the trailing separator.
                l_wert_string = l_wert_string.Replace("'", "''");

                l_string_strich = string.Empty;
                l_string_strich = l_string_strich + "'";
                l_string_strich = l_string_strich + l_wert_string;
                l_string_strich = l_string_strich + "', ";
                l_string = l_string_strich;
            }
            // ebene_02_ende
            b_04 = 0;
            l_wert_string_object = null;

            return l_string;
        }

        // p_f_date_time_timestamp
        // begin
        internal static string p_f_date_time_timestamp(FbDbType l_FbDbType, string l_wert_string, pc_enum.sql_string_methode l_en_sql_string_methode)
        {
            // Renders a date, time or timestamp value as "CAST('value' AS type), ". Empty input
            // gives "'', " whatever the type, and a type outside
            // p_fb_datentypen_date_time_timestamp gives an empty string. The value is prepared for
            // display, must be recognized as DateTime text by p_f_text_ist_typ, otherwise the stop
            // flag is set and an empty string returned, and is reformatted by the two-argument
            // overload before it is wrapped.
            cls_startwerte.p_v_default();
            object l_wert_string_object;

            string l_string_cast;
            string l_string = string.Empty;
            bool l_schalter_01 = false;

            int l_zhl_01 = 0;

            byte b_02 = 1;
            byte b_03 = 1;

            // ebene_01_start
            for (b_03 = 1; b_03 == b_02; b_03 += 1)
            {
            }
            // ebene_01_ende
            b_03 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_04 = 1;

            // ebene_02_start
            for (b_04 = 1; b_04 == b_02; b_04 += 1)
            {
                // _01_                
                if (String.IsNullOrEmpty(l_wert_string)) { l_string_cast = string.Empty; l_string_cast = "'', "; l_string = l_string_cast; b_02 = 0; break; }

                if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType) == false) { break; }

                l_wert_string_object = null;
                l_wert_string_object = l_wert_string;
                l_wert_string_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_wert_string_object);
                if (l_wert_string_object != null)
                {
                    l_wert_string = string.Empty;
                    l_wert_string = Convert.ToString(l_wert_string_object);
                }

                l_schalter_01 = false;

                l_schalter_01 = cls_allgemeine.p_f_text_ist_typ(l_wert_string, pc_enum.system_typ.SystemDateTime);

                l_zhl_01 = l_zhl_01 + 1;
                if (l_schalter_01 == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_01)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // The two-argument overload turns the text into dd.MM.yyyy, HH:mm:ss or both,
                // depending on the type.
                l_wert_string = p_f_date_time_timestamp(l_FbDbType, l_wert_string);

                l_string_cast = string.Empty;
                l_string_cast = l_string_cast + "CAST('";
                l_string_cast = l_string_cast + l_wert_string;
                l_string_cast = l_string_cast + "' AS ";
                // The enum value is written by its name, e.g. FbDbType.TimeStamp gives TimeStamp
                // and FbDbType.Date gives Date.
                l_string_cast = l_string_cast + l_FbDbType;

                // Both methods add the same closing; for any other sql_string_methode the text
                // ends after the type name without a closing parenthesis.
                if (l_en_sql_string_methode == pc_enum.sql_string_methode.nur_zellen_mit_wert)
                {
                    l_string_cast = l_string_cast + "), ";
                }
                if (l_en_sql_string_methode == pc_enum.sql_string_methode.alle_zellen)
                {
                    l_string_cast = l_string_cast + "), ";
                }

                l_string = l_string_cast;
            }
            // ebene_02_ende
            b_04 = 0;
            l_wert_string_object = null;

            return l_string;
        }

        // p_f_date_time_timestamp
        // begin
        internal static StringBuilder p_f_date_time_timestamp(StringBuilder l_string_builder_werte, FbDbType l_FbDbType, string l_wert_string, pc_enum.sql_string_methode l_en_sql_string_methode)
        {
            // Appends a CAST expression for a date, time or timestamp value to the caller's
            // builder and returns that same builder, or null when nothing was appended. A null
            // builder sets the stop flag, and a type outside p_fb_datentypen_date_time_timestamp
            // appends nothing. Unlike the string overload, an empty value still yields a typed
            // cast "CAST('' AS type), ", and TimeSpan text is accepted besides DateTime text.
            cls_startwerte.p_v_default();

            object l_wert_string_object;

            string l_string_cast;

            string l_wert_string_anfang;
            string l_wert_string_ende;

            bool l_schalter_01 = false;
            StringBuilder l_return = null;

            int l_zhl_01 = 0;

            byte b_02 = 1;
            byte b_03 = 1;

            // ebene_01_start
            for (b_03 = 1; b_03 == b_02; b_03 += 1)
            {
                l_zhl_01 += 1;
                if (l_string_builder_werte == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_01)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            // ebene_01_ende
            b_03 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_04 = 1;

            // ebene_02_start
            for (b_04 = 1; b_04 == b_02; b_04 += 1)
            {
                // _01_
                if (cls_statics.p_eigenschaften.p_fb_datentypen_date_time_timestamp.Contains(l_FbDbType) == false) { b_02 = 0; break; }
                if (String.IsNullOrEmpty(l_wert_string))
                {
                    // _02_
                    l_string_cast = string.Empty;
                    l_string_cast = l_string_cast + "CAST('' AS ";
                    l_string_builder_werte.Append(l_string_cast);

                    // The type text comes from cls_code.p_f_fb_typ_append rather than from the
                    // enum name, and the builder it returns is used from here on.
                    l_string_builder_werte = cls_code.p_f_fb_typ_append(l_string_builder_werte, l_FbDbType);

                    if (l_en_sql_string_methode == pc_enum.sql_string_methode.nur_zellen_mit_wert) { l_string_builder_werte.Append("), "); }
                    if (l_en_sql_string_methode == pc_enum.sql_string_methode.alle_zellen) { l_string_builder_werte.Append("), "); }

                    l_return = l_string_builder_werte;
                    break;
                }

                l_wert_string_anfang = string.Empty;
                l_wert_string_ende = string.Empty;

                // ist der Text schon von Quote-marks ” umgeben? 
                if (l_wert_string.Contains("\""))
                {
                    l_wert_string_anfang = string.Empty;
                    l_wert_string_anfang = cls_texte.p_f_erste_zeichen(l_wert_string, 1);

                    l_wert_string_ende = string.Empty;
                    l_wert_string_ende = cls_texte.p_f_letzte_zeichen(l_wert_string, 1);

                    if (l_wert_string_anfang == "\"" && l_wert_string_ende == "\"")
                    {
                        l_wert_string = cls_texte.p_f_erste_zeichen_loeschen(l_wert_string, 1);
                        l_wert_string = cls_texte.p_f_letzte_zeichen_loeschen(l_wert_string, 1);
                    }
                }

                // Text containing a single quote goes through the display-preparation routine,
                // keeping the original when that returns null.
                if (l_wert_string.Contains("'"))
                {
                    cls_meldungen.p_v_todo();
                    l_wert_string_object = null;
                    l_wert_string_object = l_wert_string;
                    l_wert_string_object = cls_texte.p_f_fb_spalte_default_wert_zur_anzeige_aufbereiten(l_wert_string_object);
                    if (l_wert_string_object != null)
                    {
                        l_wert_string = string.Empty;
                        l_wert_string = Convert.ToString(l_wert_string_object);
                    }
                }
                
                l_schalter_01 = false;

                // DateTime text is tried first and TimeSpan text only if that fails; either match
                // lets the value continue.
                l_schalter_01 = cls_allgemeine.p_f_text_ist_typ(l_wert_string, pc_enum.system_typ.SystemDateTime);
                if (l_schalter_01 == false)
                {
                    l_schalter_01 = false;

                    l_schalter_01 = cls_allgemeine.p_f_text_ist_typ(l_wert_string, pc_enum.system_typ.SystemTimeSpan);
                }

                l_zhl_01 = l_zhl_01 + 1;
                // A value matching neither sets the stop flag and leaves the builder untouched, so
                // the caller receives null.
                if (l_schalter_01 == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_01)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                // A time-only value such as 12:30:00 is parsed by the two-argument overload with
                // the current date, and for the Time type only the time part is kept.
                l_wert_string = p_f_date_time_timestamp(l_FbDbType, l_wert_string);

                l_string_cast = string.Empty;

                l_string_cast = l_string_cast + "CAST('";
                l_string_cast = l_string_cast + l_wert_string;
                l_string_cast = l_string_cast + "' AS ";

                l_string_builder_werte.Append(l_string_cast);
                l_string_builder_werte = cls_code.p_f_fb_typ_append(l_string_builder_werte, l_FbDbType);

                if (l_en_sql_string_methode == pc_enum.sql_string_methode.nur_zellen_mit_wert)
                {
                    l_string_builder_werte.Append("), ");
                }
                if (l_en_sql_string_methode == pc_enum.sql_string_methode.alle_zellen)
                {
                    l_string_builder_werte.Append("), ");
                }
                
                l_return = l_string_builder_werte;
            }
            // ebene_02_ende
            b_04 = 0;
            l_wert_string_object = null;

            return l_return;
        }

        // p_f_decimal_numeric_numeric_precision
        // begin
        internal static int p_f_decimal_numeric_numeric_precision(FbDbType l_FbDbType, DataRow l_fb_spalte_row)
        {
            // Returns the "NumericPrecision" field of a column schema row for types in
            // p_fb_datentypen_num_dec. DBNull, a type outside the list, a null row, which also
            // sets the stop flag, or a stop flag already set all give 0. The row must belong to a
            // table with a NumericPrecision column, or the DataRow indexer throws.
            cls_startwerte.p_v_default();
            int l_f_decimal_numeric_numeric_precision = 0;
            object l_wert_object;
            int l_numericprecision_fb_spalte = 0;
            int l_zhl_01 = 0;

            l_numericprecision_fb_spalte = 0;

            byte b_02 = 1;
            byte b_03 = 1;

            // ebene_01_start
            for (b_03 = 1; b_03 == b_02; b_03 += 1)
            {
                l_zhl_01 += 1;
                if (l_fb_spalte_row == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_01)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            // ebene_01_ende
            b_03 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_04 = 1;

            // ebene_02_start
            for (b_04 = 1; b_04 == b_02; b_04 += 1)
            {
                // _01_
                if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType) == false) { break; }

                l_wert_object = null;
                l_wert_object = l_fb_spalte_row["NumericPrecision"];

                l_numericprecision_fb_spalte = 0;
                if (!(l_wert_object is System.DBNull))
                {
                    // The field is read a second time here and converted by cls_konvertierung; a
                    // stop flag raised by the conversion ends the stage with the result still 0.
                    l_numericprecision_fb_spalte = cls_konvertierung.p_f_object_als_int32_convert(l_fb_spalte_row["NumericPrecision"]);
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }
                l_f_decimal_numeric_numeric_precision = l_numericprecision_fb_spalte;
            }
            // ebene_02_ende
            b_04 = 0;

            l_wert_object = null;
            return l_f_decimal_numeric_numeric_precision;
        }

        // p_f_decimal_numeric_numeric_scale
        // begin
        internal static int p_f_decimal_numeric_numeric_scale(FbDbType l_FbDbType, DataRow l_fb_spalte_row)
        {
            // Same steps as the precision reader, using the "NumericScale" field: 0 for DBNull, a
            // type outside p_fb_datentypen_num_dec, a null row or a set stop flag, otherwise the
            // converted field value.
            cls_startwerte.p_v_default();
            int l_f_decimal_numeric_numeric_scale = 0;
            // numericscale ist die Anzahl der Nachkommastellen hinter Komma

            object l_wert_object;
            int l_numericscale_fb_spalte = 0;
            int l_zhl_01 = 0;

            l_numericscale_fb_spalte = 0;

            byte b_02 = 1;
            byte b_03 = 1;

            // ebene_01_start
            for (b_03 = 1; b_03 == b_02; b_03 += 1)
            {
                l_zhl_01 += 1;
                if (l_fb_spalte_row == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_zhl_01)); }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            // ebene_01_ende
            b_03 = 0;
            if (cls_statics.p_eigenschaften.p_stop == true) { b_02 = 0; }

            byte b_04 = 1;

            // ebene_02_start
            for (b_04 = 1; b_04 == b_02; b_04 += 1)
            {
                                // _01_
                if (cls_statics.p_eigenschaften.p_fb_datentypen_num_dec.Contains(l_FbDbType) == false) { break; }

                l_wert_object = null;
                l_wert_object = l_fb_spalte_row["NumericScale"];

                l_numericscale_fb_spalte = 0;
                if (!(l_wert_object is System.DBNull))
                {
                    // As with the precision, a stop flag raised by the conversion returns 0
                    // instead of the converted value.
                    l_numericscale_fb_spalte = cls_konvertierung.p_f_object_als_int32_convert(l_fb_spalte_row["NumericScale"]);
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }
                l_f_decimal_numeric_numeric_scale = l_numericscale_fb_spalte;
            }
            // ebene_02_ende
            b_04 = 0;

            l_wert_object = null;

            return l_f_decimal_numeric_numeric_scale;
        }

        // p_f_date_time_timestamp
        // begin
        internal static string p_f_date_time_timestamp(FbDbType l_FbDbType, string l_wert_string)
        {
            // Reformats date or time text for the CAST builders: the text is parsed by
            // Convert.ToDateTime under the current culture after commas become dots, then written
            // as dd.MM.yyyy for Date, HH:mm:ss for Time and both joined by a space for TimeStamp;
            // any other type returns an empty string. A parse failure, including a null input
            // whose Contains call throws, is logged through cls_try and formatting goes on with
            // DateTime.MinValue, without setting the stop flag.
            cls_startwerte.p_v_default();
            DateTime l_DateTime;
            l_DateTime = new DateTime();

            string l_date = null;
            string l_time = null;

            int l_zhl_01 = 0;
            // _01_
            l_DateTime = new DateTime();
            try
            {
                l_zhl_01 = l_zhl_01 + 1;
                if (l_wert_string.Contains(","))
                {
                    // Turning commas into dots lets a comma before fractional seconds, as in
                    // 10:15:30,5, parse as 10:15:30.5; it also changes every other comma in the
                    // text.
                    l_wert_string = l_wert_string.Replace(",", ".");
                }

                l_DateTime = Convert.ToDateTime(l_wert_string);
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_zhl_01));
            }
            l_date = string.Empty;
            l_time = string.Empty;
            try
            {
                l_zhl_01 = l_zhl_01 + 1;
                l_date = string.Format("{0:dd.MM.yyyy}", l_DateTime);

                // Fractional seconds are written only when the millisecond part is above zero;
                // FFFF prints up to four digits and drops trailing zeros, so 500 ms gives .5 and
                // 123 ms gives .123, while a value with 0 ms but smaller ticks gets no fraction.
                if (l_DateTime.Millisecond > 0)
                {
                    l_time = string.Format("{0:HH:mm:ss.FFFF}", l_DateTime);
                }
                else
                {
                    l_time = string.Format("{0:HH:mm:ss}", l_DateTime);
                }
            }
            catch (Exception ex)
            {
                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_zhl_01));
            }

            l_wert_string = string.Empty;

            if (l_FbDbType == FbDbType.Date)
            {
                l_wert_string = l_date;
            }
            else if (l_FbDbType == FbDbType.Time)
            {
                l_wert_string = l_time;
            }
            else if (l_FbDbType == FbDbType.TimeStamp)
            {
                // l_FbDbType == FbDbType.TimeStamp
                l_wert_string = l_date + " " + l_time;
            }
            return l_wert_string;
        }

        // p_f_teil_analyse
        // begin
        private static string pr_f_teil_analyse(SortedDictionary<int, string> l_verwendete_sql_begriffe, string l_sql_string, string l_sql_suchbegriff, int l_zhl_01, int l_key, int[] l_keys)
        {
            // Cuts out the text of one clause. l_zhl_01 is the clause's index in the sorted
            // keyword arrays and l_key its position: the fragment starts right after the keyword
            // and ends at the next kept keyword's position or, for the last one, at the end of the
            // text minus one trailing ';', and is then trimmed. For "CREATE VIEW V AS SELECT A
            // FROM T;" the pattern " FROM " at 25 is last, so the text from 31 up to before the
            // ';' gives T.
            cls_startwerte.p_v_default();
            string l_f_teil_analyse = null;

            string l_teil = null;
            string l_last_teil = null;
            int l_teil_start = 0;
            int l_teil_ende = 0;
            string l_string = null;
            l_teil = string.Empty;

            l_teil_start = 0;
            l_teil_start = l_key + l_sql_suchbegriff.Length;

            // Count greater than index + 1 means another kept keyword follows, so l_keys at index
            // + 1 exists.
            if (l_verwendete_sql_begriffe.Count > l_zhl_01 + 1)
            {
                l_teil_ende = 0;
                l_teil_ende = l_keys[l_zhl_01 + 1];
                l_teil = l_sql_string.Substring(l_teil_start, l_teil_ende - l_teil_start);
            }
            else
            {
                l_last_teil = string.Empty;
                // The text is non-empty here because the caller rejects empty text, so reading the
                // last character stays in range. Only a ';' that is the very last character is
                // dropped; a fragment ending in "T; " keeps its semicolon and Trim then leaves
                // "T;".
                l_last_teil = l_sql_string.Substring(l_sql_string.Length - 1);

                if (l_last_teil == ";")
                {
                    l_teil = l_sql_string.Substring(l_teil_start, l_sql_string.Length - l_teil_start - 1);
                }
                else
                {
                    l_teil = l_sql_string.Substring(l_teil_start, l_sql_string.Length - l_teil_start);
                }
            }
            l_teil = l_teil.Trim();

            l_string = l_teil;

            l_f_teil_analyse = l_string;

            return l_f_teil_analyse;
        }
    }
}
