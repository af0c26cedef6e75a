/*
 * Menu command handlers, each of which checks one argument and registers the running program
 * function with cls_code.p_v_funktion_setzen. Each then hands the real work to a helper: filtering
 * by a comparison kind, counting or summing grid rows, column numbering, import field sizes,
 * creating, changing or deleting a view, CSV column setup, or a data copy. A false result goes to
 * cls_stop.p_f_err, whose return value becomes the shared cls_statics.p_eigenschaften.p_stop flag.
 * Every method runs two single-pass for loops, the first for the null check and the second for the
 * work; a set p_stop flag breaks out of a loop or, between them, sets by_ausfuehren to 0 so the
 * second loop never starts. The bool result is true only when the work step finished with p_stop
 * still clear, or when the user cancels a delete confirmation. Each method calls
 * cls_startwerte.p_v_default first and, on every path, ends with p_v_funktion_setzen(none,
 * datenbank_schliessen, ...) for the database it was given or can reach.
 */
using System.Windows.Forms;
namespace ns_gartaria
{
    partial class cls_menue_code
    {
        #region private Methoden mit direktem und indirekten Text

        #region Werte

        /// <summary>
        /// Applies programm_funktion.filtern_ist_null to the given table through
        /// cls_code.p_f_filtern_nach_v2 and returns true when that call succeeds. Example: a null
        /// table gives i_err 1 and p_f_err receives "1"; if that sets p_stop, the filter step is
        /// skipped, the result stays false and the closing call gets a null database through ?. A
        /// non-null table whose filter call returns false gives i_err 2, and "2" is passed instead.
        /// </summary>
        internal static bool p_f_filtern_ist_null(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            // Runs before the null check, so it happens on every call, including one with a null
            // table.
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            // Gate for the two step loops: each loop runs only while its counter equals this
            // value, so setting it to 0 disables the second loop.
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            // Default result; it becomes true only inside the second loop, after that loop's stop
            // check.
            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            // Single-pass loop used as a breakable block: the counter starts at 1, which equals
            // by_ausfuehren, and after one increment it is 2, which ends the loop; break leaves it
            // early.
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    // i_err numbers the check points in order, 1 for the argument check and 2 for
                    // the work result. Its value is formatted into the text handed to
                    // cls_stop.p_f_err, so the two failures can be told apart.
                    i_err = i_err + 1;
                    if (l_fb_tabelle_basis == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                // The shared flag is read here rather than the local check result, so a p_stop
                // value that is already true at this point also ends the block.
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            // With the flag set, the second loop's condition becomes 1 == 0, so the filter step
            // never runs and b_return keeps its initial false.
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    // Dereferences the table without ?.; this line is reached only when the null
                    // check did not stop the run. It registers filtern_ist_null as the running
                    // function before the filter call.
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.filtern_ist_null, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                    int i_mode = 0;
                    #region feature_toggle
                    // The toggle is fixed at 2, so the switch calls cls_code.p_f_filtern_nach_v2;
                    // setting it to 1 sends the same table and enum to
                    // cls_code_verwendet.p_f_filtern_nach instead.
                    i_mode = 2;
                    #endregion feature_toggle
                    // Reset to false so that an i_mode matching neither case leaves it false and
                    // raises error 2.
                    b_code = false;
                    switch (i_mode)
                    {
                        case 1:
                        // Case 1 passes the same two arguments as case 2, so switching the toggle
                        // changes only which class does the filtering.
                        b_code = cls_code_verwendet.p_f_filtern_nach(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_null);
                        break;
                        case 2:
                        b_code = cls_code.p_f_filtern_nach_v2(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_null);
                        break;
                    }

                    i_err = i_err + 1;
                    // Only a false filter result reaches cls_stop.p_f_err here; its return value
                    // decides whether the break below fires.
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                // Reached only when p_stop is still clear after the filter call, so true means the
                // filter step finished.
                b_return = true;
            }
            by_schritt_02 = 0;
            // Runs on every path, including after a null table or a failed filter; the ?. operator
            // passes a null database instead of throwing when the table is null.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Same flow as p_f_filtern_ist_null, but it registers and passes
        /// programm_funktion.filtern_ist_nicht_null; the enum value is the only argument that
        /// differs between the filter methods.
        /// </summary>
        internal static bool p_f_filtern_ist_nicht_null(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_fb_tabelle_basis == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.filtern_ist_nicht_null, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                    int i_mode = 0;
                    #region feature_toggle
                    // Fixed at 2 as in the other filter methods, so the v2 filter call is the one
                    // that runs.
                    i_mode = 2;
                    #endregion feature_toggle
                    b_code = false;
                    switch (i_mode)
                    {
                        case 1:
                        b_code = cls_code_verwendet.p_f_filtern_nach(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_nicht_null);
                        break;
                        case 2:
                        b_code = cls_code.p_f_filtern_nach_v2(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_nicht_null);
                        break;
                    }

                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Same null check, registration, toggle and closing call as the other filter methods, here
        /// with programm_funktion.filtern_ist_gleich in both the registration and the filter call.
        /// </summary>
        internal static bool p_f_filtern_ist_gleich(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_fb_tabelle_basis == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.filtern_ist_gleich, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                    int i_mode = 0;
                    #region feature_toggle
                    i_mode = 2;
                    #endregion feature_toggle
                    b_code = false;
                    switch (i_mode)
                    {
                        case 1:
                        b_code = cls_code_verwendet.p_f_filtern_nach(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_gleich);
                        break;
                        case 2:
                        b_code = cls_code.p_f_filtern_nach_v2(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_gleich);
                        break;
                    }

                    i_err = i_err + 1;
                    // Error number 2 marks a false result from the equality filter; error 1 marks
                    // only a null table.
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Wrapper for the joker filter; the enum it registers and passes is
        /// programm_funktion.filtern_enthaelt_joker, used for both p_v_funktion_setzen and the
        /// filter call.
        /// </summary>
        internal static bool p_f_filtern_nach_joker(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_fb_tabelle_basis == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    // The registered function and the one passed to the filter below are the same
                    // enum value, filtern_enthaelt_joker.
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.filtern_enthaelt_joker, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                    int i_mode = 0;
                    #region feature_toggle
                    i_mode = 2;
                    #endregion feature_toggle
                    b_code = false;
                    switch (i_mode)
                    {
                        case 1:
                        b_code = cls_code_verwendet.p_f_filtern_nach(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_enthaelt_joker);
                        break;
                        case 2:
                        b_code = cls_code.p_f_filtern_nach_v2(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_enthaelt_joker);
                        break;
                    }

                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Same flow with programm_funktion.filtern_ist_ungleich; it returns false both for a null
        /// table and for a failed filter, and in either case p_stop takes p_f_err's return value.
        /// </summary>
        internal static bool p_f_filtern_ist_ungleich(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_fb_tabelle_basis == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.filtern_ist_ungleich, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                    int i_mode = 0;
                    #region feature_toggle
                    i_mode = 2;
                    #endregion feature_toggle
                    b_code = false;
                    switch (i_mode)
                    {
                        case 1:
                        b_code = cls_code_verwendet.p_f_filtern_nach(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_ungleich);
                        break;
                        case 2:
                        b_code = cls_code.p_f_filtern_nach_v2(l_fb_tabelle_basis, pc_enum.programm_funktion.filtern_ist_ungleich);
                        break;
                    }

                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            return b_return;
        }

        #endregion Werte

        #region Funktionen

        /// <summary>
        /// Counts the rows shown in the grid of the given frm_dgv form. It passes the form's table
        /// (p_fb_tabelle_basis), its grid (p_dgv_daten) and programm_funktion.anzahl_angezeigte to
        /// cls_code.p_f_funktionen; this method itself only validates the form and reports a false
        /// result.
        /// </summary>
        internal static bool p_f_anzahl_angezeigte(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    // Only the form is checked; its p_fb_tabelle_basis and p_dgv_daten are read
                    // later without their own null checks.
                    if (l_frm_dgv == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    // The database is read from the form's table, two property reads deep, and
                    // registered together with anzahl_angezeigte before the count runs.
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.anzahl_angezeigte, pc_enum.sub_funktion.none, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    b_code = false;
                    // The four count and sum methods here call this same helper with the same form
                    // properties and differ only in the enum they pass.
                    b_code = cls_code.p_f_funktionen(l_frm_dgv.p_fb_tabelle_basis, l_frm_dgv.p_dgv_daten, pc_enum.programm_funktion.anzahl_angezeigte);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            // ?. applies to the whole chain, so a null form yields a null database instead of
            // throwing.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv?.p_fb_tabelle_basis.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Same as p_f_anzahl_angezeigte, but it passes anzahl_selektierte to p_f_funktionen for
        /// the selected rows instead of the shown ones.
        /// </summary>
        internal static bool p_f_anzahl_selektierte(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_frm_dgv == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.anzahl_selektierte, pc_enum.sub_funktion.none, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    b_code = false;
                    // A false return from the helper raises error 2 and leaves the result false.
                    b_code = cls_code.p_f_funktionen(l_frm_dgv.p_fb_tabelle_basis, l_frm_dgv.p_dgv_daten, pc_enum.programm_funktion.anzahl_selektierte);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv?.p_fb_tabelle_basis.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Sum over the shown rows: same steps as the count methods, with summe_angezeigte as the
        /// enum passed to p_f_funktionen.
        /// </summary>
        internal static bool p_f_summe_angezeigte(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_frm_dgv == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.summe_angezeigte, pc_enum.sub_funktion.none, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    b_code = false;
                    b_code = cls_code.p_f_funktionen(l_frm_dgv.p_fb_tabelle_basis, l_frm_dgv.p_dgv_daten, pc_enum.programm_funktion.summe_angezeigte);
                    i_err = i_err + 1;
                    // A false result from p_f_funktionen becomes error 2 here; error 1 belongs to
                    // a null form.
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv?.p_fb_tabelle_basis.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Sum over the selected rows, with summe_selektierte as the enum; apart from that enum it
        /// matches the other three methods of this group line for line.
        /// </summary>
        internal static bool p_f_summe_selektierte(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_frm_dgv == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.summe_selektierte, pc_enum.sub_funktion.none, l_frm_dgv.p_fb_tabelle_basis.p_fb_datenbank);
                    b_code = false;
                    b_code = cls_code.p_f_funktionen(l_frm_dgv.p_fb_tabelle_basis, l_frm_dgv.p_dgv_daten, pc_enum.programm_funktion.summe_selektierte);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv?.p_fb_tabelle_basis.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Swaps column numbering in the grid of the given form through
        /// cls_code_fb_spalten_reihenfolge. The form's column-mode event handlers are detached
        /// while the call runs.
        /// </summary>
        internal static bool p_f_dgv_spalten_nummerierung_vertauschen(frm_dgv l_frm_dgv)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_frm_dgv == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    // Registers spalte_reihenfolge_aendern with a null database, unlike the
                    // closing call below, which passes the form's database.
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_reihenfolge_aendern, pc_enum.sub_funktion.none, null);
                    // Detach before the column change and reattach right after it. The reattach
                    // runs whether the helper returned true or false, so a false result does not
                    // leave the form without its column-mode events.
                    l_frm_dgv.p_v_events_entfernen_spalten_mode();
                    b_code = false;
                    // The helper receives the whole form, not just its grid, and its result
                    // decides error 2.
                    b_code = cls_code_fb_spalten_reihenfolge.p_f_dgv_spalten_nummerierung_vertauschen(l_frm_dgv);
                    l_frm_dgv.p_v_events_setzen_spalten_mode();
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            // The ?. chain yields null when the form is null; for a non-null form the database is
            // read through p_fb_tabelle_basis.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv?.p_fb_tabelle_basis.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Inserts column numbering in the form's grid; l_manuell is passed unchanged to
        /// cls_code_fb_spalten_reihenfolge.p_f_dgv_spalten_nummerierung_einfuegen and is not read
        /// here.
        /// </summary>
        internal static bool p_f_dgv_spalten_nummerierung_einfuegen(frm_dgv l_frm_dgv, bool l_manuell)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_frm_dgv == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.spalte_reihenfolge_aendern, pc_enum.sub_funktion.none, null);
                    // Same detach and reattach bracket as in the swap method, this time around the
                    // insert call.
                    l_frm_dgv.p_v_events_entfernen_spalten_mode();
                    b_code = false;
                    b_code = cls_code_fb_spalten_reihenfolge.p_f_dgv_spalten_nummerierung_einfuegen(l_frm_dgv, l_manuell);
                    l_frm_dgv.p_v_events_setzen_spalten_mode();
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_dgv?.p_fb_tabelle_basis.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Runs field size optimisation for a CSV import through
        /// cls_code_import.p_f_csv_import_feldgroessen_optimieren. The database is read straight
        /// from the frm_import form rather than through a table object.
        /// </summary>
        internal static bool p_f_feldgroessen_optimieren(frm_import l_frm_import)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_frm_import == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    // The import form supplies the database with one property read, both for this
                    // registration and for the closing call.
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.feldgroessen_optimieren, pc_enum.sub_funktion.none, l_frm_import.p_fb_datenbank);
                    b_code = false;
                    // The helper receives the whole import form; a false return raises error 2.
                    b_code = cls_code_import.p_f_csv_import_feldgroessen_optimieren(l_frm_import);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_import?.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Creates a view for the given database through cls_code_fb.p_f_fb_tabelle_view_anlegen.
        /// </summary>
        internal static bool p_f_fb_view_anlegen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    // Here the argument is the database itself, so the closing call below uses it
                    // directly and a null database is passed on as null.
                    if (l_fb_datenbank == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.abfrage_anlegen, pc_enum.sub_funktion.none, l_fb_datenbank);
                    b_code = false;
                    // The helper also receives abfrage_anlegen, the same value registered just
                    // above.
                    b_code=cls_code_fb.p_f_fb_tabelle_view_anlegen(l_fb_datenbank, pc_enum.programm_funktion.abfrage_anlegen);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Deletes a view after the user confirms it in an OK/Cancel box. A cancelled confirmation
        /// returns true with p_abbruch set, while a null view or a failed delete returns false
        /// through p_stop.
        /// </summary>
        internal static bool p_f_fb_view_loeschen(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            // Holds the answer of the confirmation box; it is reset to None right before the box
            // is shown.
            DialogResult en_dialogresult = DialogResult.None;
            string s_cs = null;
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_fb_tabelle_basis == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    // The question fills "Abfrage" into {0}, the line break "\r\n" into {1} and
                    // the view's p_name into {2}, so the name appears on its own line.
                    s_cs = string.Empty;
                    s_cs = cls_texte.p_f_format("Sind Sie sicher, dass Sie diese {0} löschen wollen? {1}{2}", "Abfrage", "\r\n", l_fb_tabelle_basis.p_name);
                    // Checked again after building the text, so a stop flag set at this point ends
                    // the block before any box is shown.
                    if (cls_statics.p_eigenschaften.p_stop){break;}
                    en_dialogresult = DialogResult.None;
                    en_dialogresult = cls_msgbox.p_f_frm_msgbox_question_ok_cancel(s_cs, true, null);
                    // Any answer other than DialogResult.OK counts as a cancel.
                    if (en_dialogresult != DialogResult.OK)
                    {
                        // A cancel is not an error: p_abbruch is set instead of p_stop and
                        // b_return becomes true before leaving, so a caller must read p_abbruch to
                        // tell a cancel from a deletion. The closing call after the loop still
                        // runs.
                        cls_statics.p_eigenschaften.p_abbruch = true;
                        by_ausfuehren = 0;
                        b_return = true;
                        break;
                    }
                    // Registration happens only after confirmation, so a cancelled run never
                    // registers abfrage_loeschen.
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.abfrage_loeschen, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                    b_code = false;
                    // The delete helper receives the view object and abfrage_loeschen; a false
                    // return becomes error 2 and the result stays false.
                    b_code = cls_code_fb.p_f_fb_tabelle_view_loeschen(l_fb_tabelle_basis, pc_enum.programm_funktion.abfrage_loeschen);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Changes an existing view through cls_code_fb_view.p_f_fb_view_aendern; only the table is
        /// passed, and abfrage_aendern appears only in the registration, not as an argument to the
        /// helper.
        /// </summary>
        internal static bool p_f_fb_view_aendern(cls_fb_tabelle_basis l_fb_tabelle_basis)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_fb_tabelle_basis == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.abfrage_aendern, pc_enum.sub_funktion.none, l_fb_tabelle_basis.p_fb_datenbank);
                    b_code = false;
                    b_code = cls_code_fb_view.p_f_fb_view_aendern(l_fb_tabelle_basis);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis?.p_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Sets up the columns for a CSV import on the given database through
        /// cls_code_import.p_f_csv_import_spalten_einstellen. Like p_f_fb_view_anlegen, it takes
        /// the database directly and passes it unchanged to the closing call.
        /// </summary>
        internal static bool p_f_csv_import_spalten_einstellen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_fb_datenbank == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.csv_import_spalten_einstellen, pc_enum.sub_funktion.none, l_fb_datenbank);
                    b_code = false;
                    // A false result from the column setup becomes error 2 and leaves the result
                    // false.
                    b_code = cls_code_import.p_f_csv_import_spalten_einstellen(l_fb_datenbank);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_datenbank);
            return b_return;
        }

        /// <summary>
        /// Copies data for the given import form through cls_code.p_f_fb_daten_kopieren, registered
        /// as programm_funktion.daten_kopieren with the form's database.
        /// </summary>
        internal static bool p_f_dgv_zell_inhalt_kopieren(frm_import l_frm_import)
        {
            cls_startwerte.p_v_default();
            bool b_return = false;
            bool b_code = false;
            int i_err = 0;
            byte by_ausfuehren = 0;
            byte by_schritt_01 = 0;
            byte by_schritt_02 = 0;

            b_return = false;
            by_ausfuehren = 1;
            by_schritt_01 = 1;
            for (; by_schritt_01 == by_ausfuehren; by_schritt_01++)
            {
                #region IN
                    i_err = i_err + 1;
                    if (l_frm_import == null) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion IN
                if (cls_statics.p_eigenschaften.p_stop){break;}
            }
            by_schritt_01 = 0;
            if (cls_statics.p_eigenschaften.p_stop){by_ausfuehren = 0;}
            by_schritt_02 = 1;
            for (; by_schritt_02 == by_ausfuehren; by_schritt_02++)
            {
                #region OUT
                    cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.daten_kopieren, pc_enum.sub_funktion.none, l_frm_import.p_fb_datenbank);
                    b_code = false;
                    // The copy helper gets the whole import form; a false return raises error 2.
                    b_code = cls_code.p_f_fb_daten_kopieren(l_frm_import);
                    i_err = i_err + 1;
                    if (b_code == false) {cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_err));}
                #endregion OUT
                if (cls_statics.p_eigenschaften.p_stop){break;}
                b_return = true;
            }
            by_schritt_02 = 0;
            // Same closing call as in every method here, p_v_funktion_setzen with none and
            // datenbank_schliessen; the database is null when the form is null.
            cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_frm_import?.p_fb_datenbank);
            return b_return;
        }

        #endregion Funktionen

        #endregion private Methoden mit direktem und indirekten Text
    }
}
