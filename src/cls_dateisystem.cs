/*
 * Static helpers that check, create, delete, copy, move and resolve files and folders for the rest
 * of the program. Problems are reported through German warning or error dialogs and through the
 * shared flag cls_statics.p_eigenschaften.p_stop, which receives the return value of
 * cls_stop.p_f_err or cls_try.p_f_err. Each method first calls cls_startwerte.p_v_default(). The
 * longer methods validate their arguments in a one-pass do-while, then do their work inside a for
 * loop that runs once, or not at all when the stop flag is set, which turns every break into a
 * jump to the method's single return. The higher-level routines build on the small File.Exists and
 * Directory.Exists wrappers near the end, and some callers read the stop flag after a call to
 * learn whether an error was recorded.
 */
using FirebirdSql.Data.FirebirdClient;
using System.IO;
using System.Runtime.InteropServices;
using System;

namespace ns_gartaria
{
    /// <summary>
    /// All members are internal and static, and the class keeps no fields of its own. The only
    /// state the members share is held in cls_statics.p_eigenschaften: the stop flag, the p_dummy
    /// string and the progress bar. Because the stop flag is global, whatever value it holds when a
    /// method reaches one of its checks decides the path, regardless of which call set it.
    /// </summary>
    internal class cls_dateisystem
    {
        //===========================================================================
        internal static bool p_f_datei_existiert_bereits(string l_datei, bool l_meldung_anzeigen)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Returns true when l_datei names an existing file and, if l_meldung_anzeigen is set,
            // first warns that the file already exists. It returns false for a missing file, for
            // an empty name, or when the stop flag is set. A missing file produces no dialog here.
            string s_meldung;
            bool b_return;
            bool b_ergebnis;
            // i_try is formatted into the last string argument of cls_stop.p_f_err. This method
            // has a single validation pass, so the value passed is "1".
            int i_try = 0;
            b_return = false;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do = 1;
            // exit_do and loop_do are both 1, so the while condition 1 != 1 is false and the do
            // block runs exactly once. The block exists so that the validation can leave with
            // break.
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_try += 1;
                if (string.IsNullOrEmpty(l_datei))
                {
                    // An empty or null name is recorded as an error, and the return value of the
                    // error call becomes the stop flag.
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_try));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do);
            // _="Loop"
            loop_do = 0;
            // Clearing exit_do makes exit_for 0 below. The for condition loop_for == exit_for (1
            // == 0) then fails at once, so the whole work block is skipped and b_return stays
            // false.
            if (cls_statics.p_eigenschaften.p_stop) { exit_do = 0; } // _="End"
            ////
            byte exit_for = exit_do;
            // With exit_for at 1 the body runs once: loop_for starts at 1 and matches, and every
            // path inside ends in break before the increment could make it 2. The loop therefore
            // acts as a block that break can leave.
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                b_return = false;
                // Mode datei makes p_f_datei_ordner_existiert test for a file rather than a
                // folder. Passing false suppresses that method's own "does not exist" dialog, so a
                // missing file produces no message at all.
                b_ergebnis = p_f_datei_ordner_existiert(l_datei, pc_enum.dateisystem_modus.datei, l_meldung_anzeigen: false);
                // A stop flag raised during the call ends the block with b_return still false.
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                if (b_ergebnis)
                {
                    if (l_meldung_anzeigen)
                    {
                        s_meldung = string.Empty;
                        s_meldung = s_meldung + "Diese Datei existiert bereits : ";
                        s_meldung = s_meldung + Environment.NewLine;
                        s_meldung = s_meldung + l_datei;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            s_meldung = s_meldung + Environment.NewLine;
                            s_meldung = s_meldung + "Die Funktion wird beendet.";
                        }
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(s_meldung);
                    }
                }
                ////
                if (b_ergebnis)
                {
                    // The dialog branch and this one both test b_ergebnis, so a found file returns
                    // true whether or not a warning was shown.
                    b_return = true;
                    break;
                }
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_datei_loeschen(string l_datei, bool l_meldungen_anzeigen)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Deletes l_datei and returns true when the file is gone afterwards, including when it
            // never existed. It checks existence, deletes, then checks again. A failed delete, or
            // a file still present afterwards, raises the stop flag and returns false; if
            // l_meldungen_anzeigen is set, a warning naming the file appears first. An empty name
            // returns false without touching the disk.
            string s_meldung = null;
            bool b_return;
            bool b_ergebnis = false;
            bool b_ergebnis2 = false;
            // i_debugging numbers each stop-flag check in order: 1 for the empty name, 2 after the
            // first existence test, 3 after the delete, and 4 and 5 after the second test. That
            // number is the string handed to cls_stop.p_f_err.
            int i_debugging = 0;
            // i_try numbers the three try blocks in turn, 1 to 3, and is passed to cls_try.p_f_err
            // when one of them throws.
            int i_try = 0;
            //
            b_return = false;
            byte exit_do_1 = 1;
            byte loop_do = 1;
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
                                                                       ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                try
                {
                    ////
                    i_try += 1;
                    // In this first try, b_ergebnis reports that the call finished without an
                    // exception and b_ergebnis2 holds the existence result. The third try below
                    // swaps these two roles.
                    b_ergebnis = false;
                    b_ergebnis2 = false;
                    b_ergebnis2 = File.Exists(l_datei);
                    b_ergebnis = true;
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_try.p_f_err(f_ex, true, true, false, string.Format("{0}", i_try));
                }
                ////
                i_debugging += 1;
                // If the existence test did not finish, the stop flag is raised with number 2 and
                // the method returns false.
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                if (!b_ergebnis2)
                {
                    // A file that is already absent counts as deleted, so the method returns true
                    // without calling File.Delete.
                    b_return = true;
                    break;
                }
                ////
                try
                {
                    ////
                    i_try += 1;
                    b_ergebnis = false;
                    // File.Delete is reached only for a file that was seen to exist. b_ergebnis
                    // turns true only when the call returns without throwing.
                    File.Delete(l_datei);
                    b_ergebnis = true;
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_try.p_f_err(f_ex, true, true, false, string.Format("{0}", i_try));
                }
                ////
                if (b_return == false)
                {
                    // b_return can only be false at this point, so the delete outcome alone
                    // decides whether the warning appears. The flag check after the warning then
                    // stops the method with number 3.
                    if (!b_ergebnis)
                    {
                        if (l_meldungen_anzeigen)
                        {
                            s_meldung = string.Empty;
                            s_meldung = s_meldung + "Diese Datei konnte nicht gelöscht werden : ";
                            s_meldung = s_meldung + Environment.NewLine;
                            s_meldung = s_meldung + Environment.NewLine;
                            s_meldung = s_meldung + l_datei;
                            s_meldung = s_meldung + Environment.NewLine;
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(s_meldung);
                        }
                    }
                }
                ////
                i_debugging += 1;
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                try
                {
                    ////
                    i_try += 1;
                    // Second existence test after deleting. Now b_ergebnis holds whether the file
                    // still exists, and b_ergebnis2 holds whether File.Exists returned normally.
                    b_ergebnis = false;
                    b_ergebnis2 = false;
                    b_ergebnis = File.Exists(l_datei);
                    b_ergebnis2 = true;
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_try.p_f_err(f_ex, true, true, false, string.Format("{0}", i_try));
                }
                ////
                i_debugging += 1;
                if (!b_ergebnis2)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                // A file that is still present after a delete that did not throw shows the warning
                // here. It then raises the stop flag with number 5, so the method returns false.
                if (b_ergebnis == true)
                {
                    ////
                    if (l_meldungen_anzeigen)
                    {
                        s_meldung = string.Empty;
                        s_meldung = s_meldung + "Diese Datei konnte nicht gelöscht werden : ";
                        s_meldung = s_meldung + Environment.NewLine;
                        s_meldung = s_meldung + Environment.NewLine;
                        s_meldung = s_meldung + l_datei;
                        s_meldung = s_meldung + Environment.NewLine;
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(s_meldung);
                    }
                }
                ////
                i_debugging += 1;
                if (b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                b_return = true;
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_datei_loeschen(string l_datei, string l_meldung)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Overload that deletes l_datei and returns true when the file no longer exists,
            // including when it was never there. Otherwise it shows l_meldung, if that text is not
            // empty, and returns false. Unlike the bool overload, it does not stop on a failed
            // delete; a second existence test decides the result.
            bool b_return;
            bool b_ergebnis = false;
            bool b_ergebnis2;
            int i_try = 0;
            int i_debugging = 0;
            b_return = false;
            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                if (!File.Exists(l_datei))
                {
                    // A missing file needs no delete and counts as success.
                    b_return = true;
                    break;
                }
                ////
                try
                {
                    ////
                    i_try += 1;
                    b_ergebnis = false;
                    File.Delete(l_datei);
                    b_ergebnis = true;
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                }
                ////
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                i_debugging += 1;
                // A failed delete is recorded through cls_stop.p_f_err with number 2. This call
                // passes false as its first argument, unlike the validation call above.
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_debugging));
                }
                // The empty body means the stop flag does not end the block here. Whatever was
                // recorded, the result depends only on whether the file is gone.
                if (cls_statics.p_eigenschaften.p_stop) { }
                ////
                if (!File.Exists(l_datei))
                {
                    b_return = true;
                    break;
                }
                ////
                b_ergebnis2 = false;
                // The caller's text is shown only when it is not empty. Passing null or an empty
                // string suppresses the dialog, but the method still returns false.
                b_ergebnis2 = !string.IsNullOrEmpty(l_meldung);
                if (b_ergebnis2) { cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung); }
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_ist_dateipfad(string l_datei)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Returns true for any non-empty l_datei whose lowercase form ends with ".fdb", the
            // extension of Firebird database files, and false otherwise. An empty name also
            // returns false and raises the stop flag. The prefix chain inside the try sorts the
            // name by form, but every branch, the final else included, assigns true, so the prefix
            // does not change the result.
            bool b_return;
            bool b_ergebnis = false;
            int i_try = 0;
            int i_debugging = 0;
            ////b_return ist startwert
            b_return = false;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                if (!l_datei.ToLower().EndsWith(".fdb")) { break; }
                ////
                try
                {
                    ////
                    i_try += 1;
                    // The Substring(1, 2) test cannot run past the end here, because a name ending
                    // in ".fdb" has at least four characters. For "C:\x.fdb" it yields ":\", which
                    // marks a drive-rooted path.
                    b_ergebnis = false;
                    ////
                    if (l_datei.StartsWith("..")) { b_return = true; }
                    else if (l_datei.StartsWith(".\\")) { b_return = true; }
                    else if (l_datei.StartsWith(".")) { b_return = true; }
                    else if (l_datei.StartsWith("%")) { b_return = true; }
                    else if (l_datei.Substring(1,2)==":\\") { b_return = true; }
					else if (l_datei.StartsWith(@"\\.\UNC")) { b_return = true; }
					else if (l_datei.StartsWith(@"\\.\")) { b_return = true; }
					else if (l_datei.StartsWith(@"\\?\")) { b_return = true; }
					else if (l_datei.StartsWith(@"\\")) { b_return = true; }
					else if (l_datei.StartsWith(@"\")) { b_return = true; }
					else { b_return = true; }
					////
					b_ergebnis = true;
				}
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                }
                ////
                i_debugging += 1;
                // b_ergebnis is false only if the try threw; in that case the stop flag is raised
                // with number 2 after the catch has already recorded the exception.
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_ordner_existenz_pruefung(string l_ordner, string l_meldung)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Returns true when l_ordner is an existing folder; otherwise it shows l_meldung, if
            // that text is not empty, and returns false. p_f_ordner_namen_korrektur calls it with
            // an empty text and shows its own error instead.
            bool b_return;
            bool b_ergebnis;
            int i_debugging = 0;
            b_return = false;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_ordner))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                if (Directory.Exists(l_ordner))
                {
                    b_return = true;
                    break;
                }
                ////
                b_ergebnis = false;
                b_ergebnis = !string.IsNullOrEmpty(l_meldung);
                if (b_ergebnis) { cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung); }
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_ordner_anlegen(string l_ordner, string l_meldung)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Makes sure l_ordner exists, creating it if needed, and returns true only when
            // Directory.Exists confirms the folder, either at the start or at the end. When
            // creation fails and l_meldung is not empty, the shared progress bar is stopped and
            // released, l_meldung is shown, and false is returned. With an empty text, the method
            // falls through to the final existence test and shows nothing.
            bool b_return;
            bool b_ergebnis;
            DirectoryInfo f_di_ordner = null;
            int i_debugging = 0;
            int i_try = 0;
            b_return = false;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_ordner))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                if (Directory.Exists(l_ordner))
                {
                    b_return = true;
                    break;
                }
                f_di_ordner = null;
                ////
                try
                {
                    ////
                    i_try += 1;
                    // Directory.CreateDirectory also creates any missing parent folders, and it
                    // returns a DirectoryInfo for a folder that already exists. A null value after
                    // this line therefore means the call threw.
                    f_di_ordner = Directory.CreateDirectory(l_ordner);
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                }
                ////
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                i_debugging += 1;
                // The failure is recorded with number 2, but the empty check below lets the block
                // continue to the message and the final test.
                if (f_di_ordner == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { }
                ////
                b_ergebnis = false;
                b_ergebnis = !string.IsNullOrEmpty(l_meldung);
                if (f_di_ordner == null)
                {
                    if (b_ergebnis)
                    {
                        // The progress bar is stopped and handed to
                        // cls_dispose.p_f_dispose_progress_bar. The shared property is then set to
                        // null regardless of what the dispose helper returned.
                        if (cls_statics.p_eigenschaften.p_progress_bar != null)
                        {
                            cls_statics.p_eigenschaften.p_progress_bar.p_stop();
                            cls_statics.p_eigenschaften.p_progress_bar = cls_dispose.p_f_dispose_progress_bar(cls_statics.p_eigenschaften.p_progress_bar);
                            cls_statics.p_eigenschaften.p_progress_bar = null;
                        }
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung);
                        break;
                    }
                }
                ////
                if (Directory.Exists(l_ordner))
                {
                    // Success is decided by the folder being present now. This covers a successful
                    // CreateDirectory as well as a failed one that had no message to show.
                    b_return = true;
                    break;
                }
                ////
                if (b_ergebnis) { cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung); }
                break;
            }
            // _="Next"
            loop_for = 0;
            f_di_ordner = null;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_datei_existenz_pruefung(string l_datei, string l_meldung)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // File counterpart of p_f_ordner_existenz_pruefung: it returns true for an existing
            // file, and otherwise shows l_meldung if not empty and returns false. File.Exists
            // returns false for a folder path, so a folder name never passes.
            bool b_return;
            bool b_ergebnis;
            int i_debugging = 0;
            b_return = false;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                if (File.Exists(l_datei))
                {
                    b_return = true;
                    break;
                }
                ////
                b_ergebnis = false;
                b_ergebnis = !string.IsNullOrEmpty(l_meldung);
                if (b_ergebnis) { cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung); }
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static string p_f_ordner_namen_korrektur(string l_ordner_name, pc_enum.dateisystem_modus l_dateisystem_modus)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Turns a relative, environment-variable, drive-rooted or network name into a full
            // path. It then confirms that a folder or file exists there, according to
            // l_dateisystem_modus, and returns the path. Every failure raises the stop flag and
            // returns an empty string, never null. Relative names are resolved against
            // Application.StartupPath, the folder of the running executable, not the current
            // working directory.
            string s_return = null;
            string s_ordner_name;
            bool b_ergebnis = false;
            int i_debugging = 0;
            int i_try = 0;
            // s_ordner_name is the only value returned, and it is set from s_return at the very
            // end. Any break before that yields the empty string.
            s_ordner_name = string.Empty;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_ordner_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                s_return = string.Empty;
                ////
                try
                {
                    ////
                    i_try += 1;
                    // The prefix tests run in order and the first match wins. The longer network
                    // and device prefixes must therefore stay ahead of "\\" and "\", which they
                    // all start with. The Length > 2 guard keeps Substring(1, 2) from throwing on
                    // short names such as "C:"; those fall through to the final else.
                    b_ergebnis = false;
                    // Example with StartupPath C:\App\bin: "..\daten" becomes C:\App\daten, while
                    // "daten" and ".\daten" become C:\App\bin\daten. "\daten" gets a leading dot
                    // first, because Path.Combine drops the first part when the second is rooted;
                    // it also ends as C:\App\bin\daten. "%TEMP%\x" is expanded but not normalized.
                    // "D:\daten" and "\\server\share" are kept as given. The \\.\ and \\?\ forms
                    // leave s_return empty.
                    if (l_ordner_name.StartsWith(@"..")) { s_return = Path.GetFullPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, l_ordner_name)); }
                    else if (l_ordner_name.StartsWith(@".\")) { s_return = Path.GetFullPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, l_ordner_name)); }
                    else if (l_ordner_name.StartsWith(@".")) { s_return = Path.GetFullPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, l_ordner_name)); }
                    else if (l_ordner_name.StartsWith(@"%")) { s_return = Environment.ExpandEnvironmentVariables(l_ordner_name); }
                    else if (l_ordner_name.Length > 2 && l_ordner_name.Substring(1, 2) == @":\") { s_return = l_ordner_name; }
                    else if (l_ordner_name.StartsWith(@"\\.\UNC")) { } // bleibt leer: unzulässige Pfadangabe
                    else if (l_ordner_name.StartsWith(@"\\.\")) { } // bleibt leer: unzulässige Pfadangabe
                    else if (l_ordner_name.StartsWith(@"\\?\")) { } // bleibt leer: unzulässige Pfadangabe
                    else if (l_ordner_name.StartsWith(@"\\")) { s_return = l_ordner_name; }
                    else if (l_ordner_name.StartsWith(@"\")) { s_return = Path.GetFullPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"." + l_ordner_name)); }
                    else { s_return = Path.GetFullPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @".\" + l_ordner_name)); }

                    // This line is reached only if no path call threw. An empty s_return from the
                    // device branches still counts as finished here and is caught by the
                    // empty-path test below.
                    b_ergebnis = true;
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                }
                ////
                i_debugging += 1;
                // An exception from GetFullPath, Path.Combine or ExpandEnvironmentVariables ends
                // the method here with number 2.
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                if (string.IsNullOrEmpty(s_return))
                {
                    // An empty result comes from the device-path branches. The user sees the
                    // original name in the error dialog, and then the stop flag is raised with
                    // number 3.
                    cls_msgbox.p_f_frm_msgbox_error_ok("Diese Pfadangabe ist unzulässig:" + "\r\n" + l_ordner_name);
                }
                ////
                i_debugging += 1;
                if (string.IsNullOrEmpty(s_return))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                b_ergebnis = false;
                // The existence checks run with an empty message, so only the dialogs below
                // appear. Names starting with \\ get an extra line saying that network folders
                // need a login on the server.
                if (l_dateisystem_modus == pc_enum.dateisystem_modus.ordner)
                {
                    b_ergebnis = p_f_ordner_existenz_pruefung(s_return, string.Empty);
                    if (!b_ergebnis)
                    {
                        if (l_ordner_name.StartsWith(@"\\"))
                        {
                            cls_msgbox.p_f_frm_msgbox_error_ok("Das angegebene Verzeichnis konnte nicht gefunden werden:" + "\r\n" + l_ordner_name
                                    + "\r\n" + "\r\n" + "Info:" + "\r\n" + "Bei Netzwerk Verzeichnissen ist die Anmeldung am Server erforderlich um Zugriffsrechte zu erhalten.");
                        }
                        else
                        {
                            cls_msgbox.p_f_frm_msgbox_error_ok("Das angegebene Verzeichnis konnte nicht gefunden werden:" + "\r\n" + l_ordner_name);
                        }
                    }
                }
                else if (l_dateisystem_modus == pc_enum.dateisystem_modus.datei)
                {
                    b_ergebnis = p_f_datei_existenz_pruefung(s_return, string.Empty);
                    if (!b_ergebnis)
                    {
                        if (l_ordner_name.StartsWith(@"\\"))
                        {
                            cls_msgbox.p_f_frm_msgbox_error_ok("Die angegebene Datei konnte nicht gefunden werden:" + "\r\n" + l_ordner_name
                                    + "\r\n" + "\r\n" + "Info:" + "\r\n" + "Bei Netzwerk Verzeichnissen ist die Anmeldung am Server erforderlich um Zugriffsrechte zu erhalten.");
                        }
                        else
                        {
                            cls_msgbox.p_f_frm_msgbox_error_ok("Die angegebene Datei konnte nicht gefunden werden:" + "\r\n" + l_ordner_name);
                        }
                    }
                }
                ////
                i_debugging += 1;
                // A mode other than ordner or datei leaves b_ergebnis false. Such a call always
                // ends here with the stop flag raised (number 4) and an empty result.
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                // Only a path that was resolved and confirmed is copied into the return value.
                s_ordner_name = s_return;
                break;
            }
            // _="Next"
            loop_for = 0;
            return s_ordner_name;
        }
        //============================================================================
        internal static bool p_f_datei_kopieren(string l_name_vorher, string l_name_nachher, bool l_ueberschreiben, string l_meldung)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Copies l_name_vorher to l_name_nachher and returns true when the target file exists
            // afterwards. If the target already exists and l_ueberschreiben is false, it returns
            // true at once without copying, keeping the old target. With overwriting on, the
            // target is deleted first and File.Copy then runs without an overwrite flag. Every
            // failure path shows l_meldung when it is not empty and returns false. Exceptions are
            // recorded, but File.Exists on the target judges the outcome.
            bool b_return;
            bool b_ergebnis = false;
            bool b_ergebnis2;
            int i_debugging = 0;
            int i_try = 0;
            b_return = false;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_name_vorher))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                // Breaking after the first empty name skips the second check, so only one error is
                // recorded even when both names are empty.
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_name_nachher))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                b_ergebnis2 = false;
                // Whether to show l_meldung is decided once here and reused on every failure path
                // below.
                b_ergebnis2 = !string.IsNullOrEmpty(l_meldung);
                if (File.Exists(l_name_nachher))
                {
                    if (!l_ueberschreiben)
                    {
                        // An existing target without permission to overwrite counts as success.
                        // Nothing about its content is checked.
                        b_return = true;
                        break;
                    }
                    try
                    {
                        ////
                        i_try += 1;
                        b_ergebnis = false;
                        File.Delete(l_name_nachher);
                        b_ergebnis = true;
                    }
                    catch (Exception f_ex)
                    {
                        // _="Catch"
                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                    }
                    ////
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    i_debugging += 1;
                    if (!b_ergebnis)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_debugging));
                    }
                    // The stop flag is not acted on here. A target that is still present after the
                    // delete attempt is what ends the method with false.
                    if (cls_statics.p_eigenschaften.p_stop) { }
                    ////
                    if (File.Exists(l_name_nachher))
                    {
                        if (b_ergebnis2) { cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung); }
                        break;
                    }
                }
                // The source is checked only after the target was handled. With overwriting on, an
                // existing target is therefore already deleted by the time a missing source is
                // found.
                if (!File.Exists(l_name_vorher))
                {
                    if (b_ergebnis2) { cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung); }
                    break;
                }
                try
                {
                    ////
                    i_try += 1;
                    b_ergebnis = false;
                    // No overwrite argument is needed, because any earlier target was removed
                    // above.
                    File.Copy(l_name_vorher, l_name_nachher);
                    b_ergebnis = true;
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                }
                ////
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                i_debugging += 1;
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { }
                ////
                if (!File.Exists(l_name_nachher))
                {
                    // Success is judged only by the target being present, not by b_ergebnis.
                    if (b_ergebnis2) { cls_msgbox.p_f_frm_msgbox_warnung_ok(l_meldung); }
                    break;
                }
                ////
                b_return = true;
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_datei_ordner_existiert(string l_name, pc_enum.dateisystem_modus l_dateisystem_modus, bool l_meldung_anzeigen)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Tests l_name as a file or as a folder, depending on l_dateisystem_modus, and returns
            // the result. With l_meldung_anzeigen set, a missing entry produces a warning that
            // names it as a file or a folder. An empty name or the mode none is an argument error
            // that raises the stop flag (number 1 or 2) and returns false.
            string s_meldung = null;
            bool b_return;
            bool b_ergebnis;
            int i_debugging = 0;
            b_return = false;
            //'--------------------------------
            //'Eingabeprüfung der Parameter
            //'--------------------------------
            byte exit_do_1 = 1;
            byte loop_do = 1;
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_name))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                // As in the copy routine, a missing name ends validation before the mode is looked
                // at.
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                i_debugging += 1;
                if (l_dateisystem_modus == pc_enum.dateisystem_modus.none)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                b_ergebnis = false;
                // The two ifs are independent. Any other mode value that gets past validation
                // leaves b_ergebnis false, and the method returns false.
                if (l_dateisystem_modus == pc_enum.dateisystem_modus.datei)
                {
                    b_ergebnis = p_f_datei_existiert(l_name);
                }
                if (l_dateisystem_modus == pc_enum.dateisystem_modus.ordner)
                {
                    b_ergebnis = p_f_ordner_existiert(l_name);
                }
                ////
                if (!b_ergebnis)
                {
                    if (l_meldung_anzeigen)
                    {
                        s_meldung = string.Empty;
                        if (l_dateisystem_modus == pc_enum.dateisystem_modus.datei)
                        {
                            s_meldung = s_meldung + "Diese Datei existiert nicht : ";
                        }
                        if (l_dateisystem_modus == pc_enum.dateisystem_modus.ordner)
                        {
                            s_meldung = s_meldung + "Dieses Verzeichnis existiert nicht : ";
                        }
                        s_meldung = s_meldung + Environment.NewLine;
                        s_meldung = s_meldung + l_name;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            s_meldung = s_meldung + Environment.NewLine;
                            s_meldung = s_meldung + "Die Funktion wird beendet.";
                        }
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(s_meldung);
                    }
                }
                ////
                if (!b_ergebnis) { break; }
                b_return = true;
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //***********************************************************************
        internal static bool p_f_datei_ordner_operation(pc_enum.datei_ordner_operation l_operation, string l_name_vorher, string l_name_nachher = null, bool l_ueberschreiben = false)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Performs one file or folder operation, chosen by l_operation, on l_name_vorher,
            // using l_name_nachher as the target where one is needed. It returns true when the
            // operation and any helper it calls finished without an exception or a stop flag.
            // l_name_nachher is not validated, so a null target for a move or copy surfaces as an
            // exception from the File or Directory call and ends in the catch with false.
            // Overwriting a folder calls this method again recursively.
            DirectoryInfo f_di_ordner = null;
            FileStream f_fs_datei = null;
            StreamWriter f_sw_datei = null;
            bool b_return;
            bool b_ergebnis;
            // b_try turns true only after the switch completes without throwing. Apart from the
            // stop flag, it is the only success signal.
            bool b_try = false;
            int i_debugging = 0;
            int i_try = 0;
            b_return = false;
            //'--------------------------------
            //'Eingabeprüfung der Parameter
            //'--------------------------------
            byte exit_do_1 = 1;
            byte loop_do = 1;
            do
            {
                i_debugging += 1;
                // Both argument checks share the counter: the operation none yields number 1, and
                // an empty l_name_vorher yields number 2.
                if (l_operation == pc_enum.datei_ordner_operation.none)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_name_vorher))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                try
                {
                    ////
                    i_try += 1;
                    b_try = false;
                    // A value with no case here passes through the switch untouched. Without a
                    // stop flag, the method then returns true without doing anything.
                    switch (l_operation)
                    {
                        case pc_enum.datei_ordner_operation.datei_neu:
                            f_fs_datei = null;
                            // File.Create creates the file or truncates an existing one to zero
                            // length. The stream is closed straight away, so only an empty file
                            // remains.
                            using (f_fs_datei = File.Create(l_name_vorher))
                            { f_fs_datei.Close(); }
                            break;
                        case pc_enum.datei_ordner_operation.datei_text_neu:
                            f_sw_datei = null;
                            // File.CreateText likewise creates or overwrites the file and opens it
                            // for UTF-8 text. Closing it at once leaves an empty file.
                            using (f_sw_datei = File.CreateText(l_name_vorher))
                            { f_sw_datei.Close(); }
                            break;
                        case pc_enum.datei_ordner_operation.datei_umbenennen:
                            // Rename and move (next case) share identical code. Without
                            // overwriting, File.Move throws when the target exists, and the catch
                            // turns that into false. With overwriting, an existing target is
                            // deleted first.
                            if (!l_ueberschreiben) { File.Move(l_name_vorher, l_name_nachher); }
                            if (l_ueberschreiben)
                            {
                                if (p_f_datei_existiert(l_name_nachher)) { File.Delete(l_name_nachher); }
                                File.Move(l_name_vorher, l_name_nachher);
                            }
                            break;
                        case pc_enum.datei_ordner_operation.datei_verschieben:
                            if (!l_ueberschreiben) { File.Move(l_name_vorher, l_name_nachher); }
                            if (l_ueberschreiben)
                            {
                                if (p_f_datei_existiert(l_name_nachher)) { File.Delete(l_name_nachher); }
                                File.Move(l_name_vorher, l_name_nachher);
                            }
                            break;
                        case pc_enum.datei_ordner_operation.datei_kopieren:
                            // File.Copy receives the overwrite flag directly. Without it, an
                            // existing target throws and the method returns false.
                            File.Copy(l_name_vorher, l_name_nachher, l_ueberschreiben);
                            break;
                        case pc_enum.datei_ordner_operation.datei_loeschen:
                            // File.Delete throws no exception when the file does not exist, so
                            // this case also succeeds for a missing file.
                            File.Delete(l_name_vorher);
                            break;
                        case pc_enum.datei_ordner_operation.ordner_neu:
                            // Without overwriting, CreateDirectory leaves an existing folder and
                            // its content as they are. With overwriting, an existing folder is
                            // first removed with everything in it, then created empty.
                            if (!l_ueberschreiben)
                            {
                                f_di_ordner = null;
                                f_di_ordner = Directory.CreateDirectory(l_name_vorher);
                            }
                            if (l_ueberschreiben)
                            {
                                if (p_f_ordner_existiert(l_name_vorher))
                                {
                                    b_ergebnis = false;
                                    // The recursive call passes no target and l_ueberschreiben
                                    // false. It deletes the folder tree through
                                    // p_f_ordner_loeschen_rekursiv and reports success as its
                                    // return value.
                                    b_ergebnis = p_f_datei_ordner_operation(pc_enum.datei_ordner_operation.ordner_loeschen_rekursiv, l_name_vorher, l_ueberschreiben: false);
                                    i_debugging += 1;
                                    if (!b_ergebnis)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                                    }
                                    // This break leaves only the switch, not the for loop. b_try
                                    // is still set to true afterwards, and it is the stop-flag
                                    // test after the catch that makes the result false. The
                                    // CreateDirectory below is skipped in that case.
                                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                                }
                                f_di_ordner = null;
                                f_di_ordner = Directory.CreateDirectory(l_name_vorher);
                            }
                            break;
                        case pc_enum.datei_ordner_operation.ordner_umbenennen:
                            // Folder rename and move share identical code. Directory.Move throws
                            // when the target exists, so overwriting first deletes the whole
                            // target folder.
                            if (!l_ueberschreiben) { Directory.Move(l_name_vorher, l_name_nachher); }
                            if (l_ueberschreiben)
                            {
                                if (p_f_ordner_existiert(l_name_nachher))
                                {
                                    b_ergebnis = false;
                                    b_ergebnis = p_f_datei_ordner_operation(pc_enum.datei_ordner_operation.ordner_loeschen_rekursiv, l_name_nachher, l_ueberschreiben: false);
                                    i_debugging += 1;
                                    if (!b_ergebnis)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                                    }
                                    // As in ordner_neu, this break leaves only the switch.
                                    // Directory.Move is skipped, and the stop-flag test after the
                                    // catch returns false.
                                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                                }
                                Directory.Move(l_name_vorher, l_name_nachher);
                            }
                            break;
                        case pc_enum.datei_ordner_operation.ordner_verschieben:
                            if (!l_ueberschreiben) { Directory.Move(l_name_vorher, l_name_nachher); }
                            if (l_ueberschreiben)
                            {
                                if (p_f_ordner_existiert(l_name_nachher))
                                {
                                    b_ergebnis = false;
                                    b_ergebnis = p_f_datei_ordner_operation(pc_enum.datei_ordner_operation.ordner_loeschen_rekursiv, l_name_nachher, l_ueberschreiben: false);
                                    i_debugging += 1;
                                    if (!b_ergebnis)
                                    {
                                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                                    }
                                    // Same switch-only break as above. The later stop-flag test
                                    // turns it into false.
                                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                                }
                                Directory.Move(l_name_vorher, l_name_nachher);
                            }
                            break;
                        case pc_enum.datei_ordner_operation.ordner_loeschen:
                            b_ergebnis = false;
                            // With l_rekursiv false, Directory.Delete removes only an empty
                            // folder. A folder with content makes the helper fail, and this case
                            // returns false.
                            b_ergebnis = p_f_ordner_loeschen_rekursiv(l_name_vorher, l_rekursiv: false);
                            i_debugging += 1;
                            if (!b_ergebnis)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) { break; }
                            break;
                        case pc_enum.datei_ordner_operation.ordner_loeschen_rekursiv:
                            b_ergebnis = false;
                            b_ergebnis = p_f_ordner_loeschen_rekursiv(l_name_vorher, l_rekursiv: true);
                            i_debugging += 1;
                            if (!b_ergebnis)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) { break; }
                            break;
                        case pc_enum.datei_ordner_operation.ordner_kopieren:
                            b_ergebnis = false;
                            b_ergebnis = p_f_ordner_incl_dateien_rekursiv_kopieren(l_name_vorher, l_name_nachher, l_ueberschreiben);
                            i_debugging += 1;
                            if (!b_ergebnis)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) { break; }
                            break;
                    }
                    ////
                    b_try = true;
                }
                ////
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                }
                ////
                i_debugging += 1;
                // The number passed here depends on the checks already counted. It is 3 after a
                // plain operation and 4 after a case that called a helper and increased the
                // counter inside the switch.
                if (!b_try)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_return = true;
                break;
            }
            // _="Next"
            loop_for = 0;
            f_di_ordner = null;
            f_fs_datei = null;
            f_sw_datei = null;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_ordner_loeschen_rekursiv(string l_ordner, bool l_rekursiv)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Deletes l_ordner with Directory.Delete, removing its content only when l_rekursiv is
            // true. It returns true when the folder is gone or never existed. Any exception from
            // the delete, such as one for a non-empty folder without l_rekursiv, is recorded,
            // raises the stop flag with number 2, and returns false.
            bool b_return;
            bool b_ergebnis;
            bool b_try = false;
            int i_debugging = 0;
            int i_try = 0;
            b_return = false;
            ////'--------------------------------
            ////'Eingabeprüfung der Parameter
            ////'--------------------------------

            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_ordner))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                b_ergebnis = false;
                // Existence is checked first, so a missing folder counts as success instead of
                // producing an exception from Directory.Delete.
                b_ergebnis = p_f_ordner_existiert(l_ordner);
                if (!b_ergebnis)
                {
                    b_return = true;
                    break;
                }
                try
                {
                    ////
                    i_try += 1;
                    b_try = false;
                    Directory.Delete(l_ordner, l_rekursiv);
                    b_try = true;
                }
                catch (Exception f_ex)
                {
                    // _="Catch"
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                }
                ////
                i_debugging += 1;
                if (!b_try)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                b_return = true;
                break;
            }
            // _="Next"
            loop_for = 0;
            return b_return;
        }
        //============================================================================
        internal static bool p_f_ordner_incl_dateien_rekursiv_kopieren(string l_quell_ordner, string l_ziel_ordner, bool l_ueberschreiben)
        {
            //Return-Wert auf false
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Copies l_quell_ordner with all subfolders and files into l_ziel_ordner. With
            // l_ueberschreiben the target is deleted and recreated; without it, an existing target
            // is reused only if it holds no files anywhere below it. Every source subfolder is
            // then recreated under the target and every source file copied, each path formed by
            // swapping the source prefix for the target. Any failure raises the stop flag and
            // returns false, and whatever was copied before the failure stays in place.
            DirectoryInfo f_di_ordner = null;
            string[] as_ordner = null;
            string[] as_datei = null;
            string[] as_unterordner_namen = null;
            string s_quell = null;
            string s_ziel = null;
            string s_datei_org = null;
            string s_datei_neu = null;
            int i_anzahl = 0;
            bool b_return;
            bool b_ergebnis;
            bool b_ergebnis1;
            bool b_ergebnis2;
            bool b_ergebnis3 = false;
            int i_debugging = 0;
            int i_try = 0;
            int i_debugging_schleife_ordner_gesamt;
            int i_debugging_schleife_datei_gesamt;
            int i_debugging_schleife_ordner;
            int i_debugging_schleife_datei;
            //
            b_return = false;
            byte exit_do_1 = 1;
            byte loop_do = 1;
            // _="Do"
            do
            {
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_quell_ordner))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                i_debugging += 1;
                if (string.IsNullOrEmpty(l_ziel_ordner))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            while (loop_do != exit_do_1);
            // _="Loop"
            loop_do = 0;
            if (cls_statics.p_eigenschaften.p_stop) { exit_do_1 = 0; } // _="End"
            ////
            byte exit_for = exit_do_1;
            byte loop_for;
            // _="For"
            for (
             loop_for = 1;
             loop_for == exit_for;
             loop_for += 1
            )
            {
                ////
                l_quell_ordner = cls_texte.p_f_letztes_backslash_loeschen(l_quell_ordner);
                // Both names pass through the same helper before any path is derived. The relative
                // part of each enumerated source path is cut off by the length of l_quell_ordner
                // and appended directly to l_ziel_ordner. The joining backslash must therefore
                // come from the enumerated path, so neither name may end with one.
                l_ziel_ordner = cls_texte.p_f_letztes_backslash_loeschen(l_ziel_ordner);
                ////
                b_ergebnis = false;
                // A missing source is an error and stops the method with number 3.
                b_ergebnis = p_f_datei_ordner_existiert(l_quell_ordner, pc_enum.dateisystem_modus.ordner, l_meldung_anzeigen: false);
                i_debugging += 1;
                if (!b_ergebnis)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                b_ergebnis = false;
                b_ergebnis = p_f_datei_ordner_existiert(l_ziel_ordner, pc_enum.dateisystem_modus.ordner, l_meldung_anzeigen: false);
                if (b_ergebnis)
                {
                    if (!l_ueberschreiben)
                    {
                        as_datei = null;
                        // Without overwriting, the target is accepted only if a recursive search
                        // finds no file in it. Empty subfolders are allowed and kept.
                        as_datei = Directory.GetFiles(l_ziel_ordner, "*", System.IO.SearchOption.AllDirectories);
                        i_anzahl = 0;
                        i_anzahl = as_datei.Length;
                        if (i_anzahl > 0)
                        {
                            s_quell = string.Empty;
                            s_quell = s_quell + "Dieses Verzeichnis existiert bereits : ";
                            s_quell = s_quell + Environment.NewLine;
                            s_quell = s_quell + l_ziel_ordner;
                            s_quell = s_quell + Environment.NewLine;
                            s_quell = s_quell + "Dieser Ordner ist nicht leer.";
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(s_quell);
                            i_debugging += 1;
                            // b_ergebnis is true in this branch, so a non-empty target always
                            // shows the warning and then stops the method.
                            if (b_ergebnis)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                            }
                            if (cls_statics.p_eigenschaften.p_stop) { break; }
                        }
                    }
                    if (l_ueberschreiben)
                    {
                        b_ergebnis1 = false;
                        // With overwriting, the whole target tree is deleted and its absence
                        // confirmed. b_ergebnis is then cleared so that the creation step below
                        // rebuilds the target.
                        b_ergebnis1 = p_f_ordner_loeschen_rekursiv(l_ziel_ordner, l_rekursiv: true);
                        i_debugging += 1;
                        if (!b_ergebnis1)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                        b_ergebnis2 = false;
                        b_ergebnis2 = p_f_datei_ordner_existiert(l_ziel_ordner, pc_enum.dateisystem_modus.ordner, l_meldung_anzeigen: false);
                        i_debugging += 1;
                        if (b_ergebnis2)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                        b_ergebnis = false;
                    }
                }
                ////
                if (!b_ergebnis)
                {
                    // Reached when the target did not exist or was just deleted. An existing empty
                    // target reused without overwriting skips this step.
                    try
                    {
                        ////
                        i_try += 1;
                        f_di_ordner = null;
                        f_di_ordner = Directory.CreateDirectory(l_ziel_ordner);
                    }
                    catch (Exception f_ex)
                    {
                        // _="Catch"
                        cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                    }
                    ////
                    i_debugging += 1;
                    if (f_di_ordner == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                    b_ergebnis2 = false;
                    b_ergebnis2 = p_f_datei_ordner_existiert(l_ziel_ordner, pc_enum.dateisystem_modus.ordner, l_meldung_anzeigen: false);
                    i_debugging += 1;
                    if (!b_ergebnis2)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }
                ////
                as_ordner = null;
                // CreateDirectory creates missing parent folders itself, so the order of the
                // entries does not matter. Empty source folders are reproduced as well.
                as_ordner = Directory.GetDirectories(l_quell_ordner, "*", System.IO.SearchOption.AllDirectories);
                i_debugging += 1;
                if (as_ordner == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                byte exit_for_3 = 1;
                // This loop runs exactly once and only gives the counting loop an enclosing block.
                // A break in the counting loop leaves only that loop; the next stop-flag test
                // leaves this block, and the test after Next_3 leaves the outer block. An error
                // therefore travels out through three breaks.
                byte loop_for_3;
                // _="For_3"
                for (
                  loop_for_3 = 1;
                  loop_for_3 == exit_for_3;
                  loop_for_3 += 1
                )
                {
                    i_debugging_schleife_ordner_gesamt = 0;
                    i_debugging_schleife_ordner_gesamt = as_ordner.Length;
                    i_debugging_schleife_ordner = 0;
                    for (
                       i_debugging_schleife_ordner = 0;
                       i_debugging_schleife_ordner < i_debugging_schleife_ordner_gesamt;
                       i_debugging_schleife_ordner += 1
                    )
                    {
                        s_quell = string.Empty;
                        s_quell = as_ordner[i_debugging_schleife_ordner];
                        s_quell = cls_texte.p_f_letztes_backslash_loeschen(s_quell);
                        s_ziel = string.Empty;
                        // Example with source C:\a and target D:\z: the subfolder C:\a\b\c gives
                        // Substring(4) = \b\c, and the target folder is D:\z\b\c.
                        s_ziel = l_ziel_ordner + s_quell.Substring(l_quell_ordner.Length);
                        try
                        {
                            ////
                            i_try += 1;
                            f_di_ordner = null;
                            f_di_ordner = Directory.CreateDirectory(s_ziel);
                        }
                        catch (Exception f_ex)
                        {
                            // _="Catch"
                            cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                        }
                        ////
                        i_debugging += 1;
                        if (f_di_ordner == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }
                    i_debugging_schleife_ordner = 0;
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                    break;
                }
                // _="Next_3"
                loop_for_3 = 0;
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                as_datei = null;
                // Files are gathered after all folders exist, so each copy finds its target folder
                // already present.
                as_datei = Directory.GetFiles(l_quell_ordner, "*", System.IO.SearchOption.AllDirectories);
                i_debugging += 1;
                if (as_datei == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                ////
                byte exit_for_3_ = 1;
                byte loop_for_3_;
                // _="For_3_"
                for (
                  loop_for_3_ = 1;
                  loop_for_3_ == exit_for_3_;
                  loop_for_3_ += 1
                )
                {
                    i_debugging_schleife_datei_gesamt = 0;
                    i_debugging_schleife_datei_gesamt = as_datei.Length;
                    i_debugging_schleife_datei = 0;
                    for (
                       i_debugging_schleife_datei = 0;
                       i_debugging_schleife_datei < i_debugging_schleife_datei_gesamt;
                       i_debugging_schleife_datei += 1
                    )
                    {
                        s_datei_org = string.Empty;
                        s_datei_org = as_datei[i_debugging_schleife_datei];
                        s_datei_neu = string.Empty;
                        // The file path is mapped the same way: C:\a\b\x.txt becomes D:\z\b\x.txt.
                        s_datei_neu = l_ziel_ordner + s_datei_org.Substring(l_quell_ordner.Length);
                        ////
                        try
                        {
                            ////
                            i_try += 1;
                            b_ergebnis3 = false;
                            // The overwrite flag matters only if a matching file is already there.
                            // After the preparation above, the target was either deleted or held
                            // no files.
                            File.Copy(as_datei[i_debugging_schleife_datei], s_datei_neu, l_ueberschreiben);
                            b_ergebnis3 = true;
                        }
                        catch (Exception f_ex)
                        {
                            // _="Catch"
                            cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
                        }
                        ////
                        i_debugging += 1;
                        if (!b_ergebnis3)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
                        }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }
                    i_debugging_schleife_datei = 0;
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                    break;
                }
                // _="Next_3_"
                loop_for_3_ = 0;
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                // Reached only when every folder was created and every file copied.
                b_return = true;
                break;
            }
            // _="Next"
            loop_for = 0;
            f_di_ordner = null;
            as_ordner = null;
            as_datei = null;
            as_unterordner_namen = null;
            return b_return;
        }
#pragma warning restore IDE1006 // Naming Styles
//============================================================================

        //============================================================================
        internal static bool p_f_si_datei_loeschen(string l_datei)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Returns true when l_datei is gone. A missing file is accepted at once; otherwise
            // File.Delete must return without throwing. An exception is recorded, its result is
            // stored in the stop flag, and false is returned. The method name, not a counter, is
            // passed as the error detail.
            if (!p_f_datei_existiert(l_datei)) { return true; }
            try
            {
                File.Delete(l_datei);
                return true;
            }
            catch (Exception f_ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }
        //============================================================================
        internal static bool p_f_si_datei_loeschen_in_papierkorb(string l_datei)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Same shape as p_f_si_datei_loeschen, but the removal is handed to
            // NativeMethods.move_to_recycle_bin and its result is returned as is. A missing file
            // again counts as success.
            if (!p_f_datei_existiert(l_datei)) { return true; }
            try
            {
                return NativeMethods.move_to_recycle_bin(l_datei);
            }
            catch (Exception f_ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }
        //============================================================================
        internal static bool p_f_si_datei_kopieren(string l_datei_org, string l_datei_ziel, bool l_ueberschreiben)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Unlike the delete helpers, a missing source returns false here, with no dialog and
            // no change to the stop flag. File.Copy gets l_ueberschreiben directly, so without it
            // an existing target throws and ends in the catch with false.
            if (!p_f_datei_existiert(l_datei_org)) { return false; }
            try
            {
                File.Copy(l_datei_org, l_datei_ziel, l_ueberschreiben);
                return true;
            }
            catch (Exception f_ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }
        //============================================================================
        internal static bool p_f_si_datei_verschieben(string l_datei_org, string l_datei_ziel)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // A missing source returns false without a dialog or stop flag. File.Move is called
            // without an overwrite option, so an existing target throws and is recorded before
            // false is returned.
            if (!p_f_datei_existiert(l_datei_org)) { return false; }
            try
            {
                File.Move(l_datei_org, l_datei_ziel);
                return true;
            }
            catch (Exception f_ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }
        //============================================================================
        internal static bool p_f_si_ordner_loeschen(string l_ordner, bool l_rekursiv_wenn_keine_dateien)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Removes l_ordner only when it holds no files. A missing folder counts as success,
            // and a folder with files returns false without an error record.
            if (!p_f_ordner_existiert(l_ordner)) { return true; }
            if (l_rekursiv_wenn_keine_dateien)
            {
                // With l_rekursiv_wenn_keine_dateien set, a tree made only of empty subfolders is
                // deleted as a whole. For C:\a containing C:\a\b\c and no file anywhere, GetFiles
                // finds 0 entries and Directory.Delete(C:\a, true) removes all three folders.
                if (Directory.GetFiles(l_ordner, "*", System.IO.SearchOption.AllDirectories).Length != 0) return false;
                try
                {
                    Directory.Delete(l_ordner, true);
                    return true;
                }
                catch (Exception f_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return false;
                }
            }
            else
            {
                // Without the flag, a folder is deleted only when it has no subfolders and no
                // files directly inside. C:\a with an empty C:\a\b therefore returns false.
                if (Directory.GetDirectories(l_ordner).Length != 0) return false;
                if (Directory.GetFiles(l_ordner).Length != 0) return false;
                try
                {
                    Directory.Delete(l_ordner);
                    return true;
                }
                catch (Exception f_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                    return false;
                }
            }
        }
        //============================================================================
        internal static bool p_f_si_ordner_loeschen_in_papierkorb(string l_ordner)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Accepts only an empty folder. A missing one returns true, one with any subfolder or
            // file returns false, and an empty one is handed to NativeMethods.move_to_recycle_bin,
            // whose result is returned.
            if (!p_f_ordner_existiert(l_ordner)) { return true; }
            if (Directory.GetDirectories(l_ordner).Length != 0) return false;
            if (Directory.GetFiles(l_ordner).Length != 0) return false;
            try
            {
                return NativeMethods.move_to_recycle_bin(l_ordner);
            }
            catch (Exception f_ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }
        //============================================================================
        internal static DirectoryInfo p_f_si_ordner_erstellen(string l_ordner)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Returns a DirectoryInfo for l_ordner, creating the folder when it does not exist
            // yet. Null is returned only when the constructor or CreateDirectory threw; in that
            // case the stop flag holds the error result.
            DirectoryInfo f_di_ordner;
            f_di_ordner = null;
            // An existing folder is wrapped without calling CreateDirectory, so its content stays
            // untouched.
            if (p_f_ordner_existiert(l_ordner))
            {
                try
                {
                    f_di_ordner = new DirectoryInfo(l_ordner);
                }
                catch (Exception f_ex)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                return f_di_ordner;
            }
            try
            {
                f_di_ordner = Directory.CreateDirectory(l_ordner);
            }
            catch (Exception f_ex)
            {
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return f_di_ordner;
        }
        //**********************
        internal static void p_v_pruefung_meldung_datei_geloescht(string l_datei)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // After a delete attempt, reports through cls_meldungen.p_v_meldung when l_datei still
            // exists. A file that is gone produces nothing.
            if (p_f_datei_existiert(l_datei))
            {
                string s_meldung;
                s_meldung = string.Empty;
                s_meldung = s_meldung + "Diese Datei konnte nicht gelöscht werden : ";
                s_meldung = s_meldung + Environment.NewLine;
                s_meldung = s_meldung + l_datei;
                cls_meldungen.p_v_meldung(s_meldung);
            }
        }
        //============================================================================
        internal static void p_v_pruefung_meldung_ordner_geloescht(string l_ordner)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Folder counterpart: a folder still present after a delete attempt is reported with
            // the text that it could not be deleted.
            if (p_f_ordner_existiert(l_ordner))
            {
                string s_meldung;
                s_meldung = string.Empty;
                s_meldung = s_meldung + "Dieses Verzeichnis konnte nicht gelöscht werden : ";
                s_meldung = s_meldung + Environment.NewLine;
                s_meldung = s_meldung + l_ordner;
                cls_meldungen.p_v_meldung(s_meldung);
            }
        }
        //============================================================================
        internal static void p_v_pruefung_meldung_dateteien_identisch(string l_datei_org, string l_datei_ziel, string l_meldung_anzeigen)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // b_meldung ends true only when the target exists and matches the source in length and
            // last write time (UTC); true means the files match and no message is shown. Any
            // difference, or a missing target, leaves it false and triggers the report: the
            // caller's text followed by both paths. File.Copy keeps the source's last write time,
            // so a fresh copy passes this test.
            bool b_meldung = false;
            FileInfo f_fi_datei;
            FileInfo f_fi_datei2;
            //
            if (p_f_datei_existiert(l_datei_ziel))
            {
                b_meldung = true;
                f_fi_datei = null;
                f_fi_datei = p_f_datei_info(l_datei_ziel);
                // p_f_datei_info returns null when the stop flag is set, and this method then
                // leaves without any report. It reads the flag rather than testing for null.
                if (cls_statics.p_eigenschaften.p_stop) { return; }
                f_fi_datei2 = null;
                f_fi_datei2 = p_f_datei_info(l_datei_org);
                if (cls_statics.p_eigenschaften.p_stop) { return; }
                // Only size and last write time are compared, not content. Two files of equal
                // length with the same write time count as identical.
                if (f_fi_datei.Length != f_fi_datei2.Length) b_meldung = false;
                if (f_fi_datei.LastWriteTimeUtc != f_fi_datei2.LastWriteTimeUtc) b_meldung = false;
                f_fi_datei = null;
                f_fi_datei2 = null;
            }
            if (!b_meldung)
            {
                string s_meldung;
                s_meldung = string.Empty;
                s_meldung = s_meldung + l_meldung_anzeigen;
                s_meldung = s_meldung + Environment.NewLine;
                s_meldung = s_meldung + l_datei_org;
                s_meldung = s_meldung + Environment.NewLine;
                s_meldung = s_meldung + l_datei_ziel;
                cls_meldungen.p_v_meldung(s_meldung);
            }
        }
        //============================================================================
        internal static void p_v_pruefung_meldung_ordner_erstellt(string l_ordner)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Reports when l_ordner is still missing after a creation attempt. An existing folder
            // produces nothing.
            if (!p_f_ordner_existiert(l_ordner))
            {
                string s_meldung;
                s_meldung = string.Empty;
                s_meldung = s_meldung + "Dieses Verzeichnis konnte nicht angelegt werden : ";
                s_meldung = s_meldung + Environment.NewLine;
                s_meldung = s_meldung + l_ordner;
                cls_meldungen.p_v_meldung(s_meldung);
            }
        }
        //============================================================================
        internal static FileInfo p_f_datei_info(string l_datei)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Wraps l_datei in a FileInfo without requiring the file to exist. Only an exception
            // from the constructor, such as one for a null or malformed name, leaves it null and
            // raises the stop flag with number 1. Because the final test reads the shared flag,
            // null is also returned whenever that flag is already set at this point.
            FileInfo f_fi_datei = null;
            int i_debugging = 0;
            int i_try = 0;
            //
            f_fi_datei = null;
            try
            {
                ////
                i_try += 1;
                f_fi_datei = new FileInfo(l_datei);
            }
            catch (Exception f_ex)
            {
                // _="Catch"
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_try));
            }
            ////
            i_debugging += 1;
            if (f_fi_datei == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
            }
            if (cls_statics.p_eigenschaften.p_stop) { return null; }
            ////
            return f_fi_datei;
        }
        //============================================================================
        internal static DirectoryInfo p_f_ordner_info(string l_ordner)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Folder counterpart of p_f_datei_info, with one difference: the DirectoryInfo is
            // returned whatever the stop flag holds. Null comes only from an exception in the
            // constructor.
            DirectoryInfo f_di_ordner = null;
            int i_debugging = 0;
            int i_test = 0;
            //
            f_di_ordner = null;
            try
            {
                ////
                i_test += 1;
                f_di_ordner = new DirectoryInfo(l_ordner);
            }
            catch (Exception f_ex)
            {
                // _="Catch"
                cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(f_ex, false, true, false, string.Format("{0}", i_test));
            }
            ////
            i_debugging += 1;
            if (f_di_ordner == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", i_debugging));
            }
            return f_di_ordner;
        }
        //============================================================================
        internal static bool p_f_datei_existiert(string l_datei)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // File.Exists returns false rather than throwing for null, empty or malformed names
            // and for a folder path. This wrapper therefore sets no stop flag.
            return File.Exists(l_datei);
        }
        //============================================================================
        internal static bool p_f_datei_existiert(FileInfo l_datei_info)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // A FileInfo caches the file state from its first read, so Refresh is needed before
            // Exists to see changes made since then. A null argument throws.
            l_datei_info.Refresh();
            return l_datei_info.Exists;
        }
        //============================================================================
        internal static bool p_f_ordner_existiert(string l_ordner)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Directory.Exists likewise returns false for null, empty or malformed names and for a
            // file path.
            return Directory.Exists(l_ordner);
        }
        //============================================================================
        internal static bool p_f_ordner_existiert(DirectoryInfo l_ordner_info)
        {
            //CS:CS_Lockerung DLL_statics statt propertys
            cls_startwerte.p_v_default();
            // Refresh is needed here for the same reason as in the FileInfo overload: the cached
            // state would otherwise hide changes made since the DirectoryInfo was first read.
            l_ordner_info.Refresh();
            return l_ordner_info.Exists;
        }
        //============================================================================
    }
}
