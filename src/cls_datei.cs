/*
 * Helpers that write, read and create files, pick a new file name through a save dialog, and make
 * time-stamped backup copies. Each method resets shared state through cls_startwerte.p_v_default
 * and runs its checks inside a do { } while (false) block. It breaks out after the first failed
 * check and returns a bool, a list or a string. A failed check is reported through
 * cls_stop.p_f_err, which sets the shared p_stop flag. Exceptions go to cls_try.p_f_err. A p_stop
 * flag that is already set also ends the block. p_f_datei_backup_anlegen_v2 wraps v3.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ns_gartaria
{
    /// <summary>
    /// Datei-Hilfen: Text schreiben und einlesen, Meldungslisten in die Log-Datei schreiben,
    /// Dateien anlegen und Sicherungskopien erstellen (über cls_dateisystem.p_f_datei_kopieren).
    /// </summary>
    internal class cls_datei
    {
        /// <summary>
        /// Zeigt eine Textdatei mit dem Programm des Systems. Linux (Mono) hat kein Shell-Programm für Dateien
        /// (xdg-open): dort zeigt die Textanzeige xmessage die Datei, mit "/" im Pfad.
        /// </summary>
        internal static void p_v_datei_anzeigen(string l_datei)
        {
            // On Unix, backslashes in the path become slashes and xmessage gets the file through
            // -file, plus an X resource passed with -xrm. Elsewhere Process.Start opens the file
            // with the program associated with it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xmessage", "-xrm \"*international: true\" -file \"" + l_datei.Replace('\\', '/') + "\"");
            else
                System.Diagnostics.Process.Start(l_datei);
        }

        /// <summary>
        /// Replaces any existing content with l_text. The result is true only when WriteAllText
        /// completed. A null or empty file name sets p_stop and returns false without writing.
        /// </summary>
        internal static bool p_f_datei_schreiben(string l_datei, Encoding l_encoding, string l_text)
        {
            cls_startwerte.p_v_default();

            bool l_return = false;
            int l_err = 0;
            int l_try = 0;

            // The do/while(false) runs once, and break jumps straight to the single return.
            do
            {
                // l_err counts the input checks and l_try the write attempts, and each count is
                // passed as the tag of the matching error report.
                l_err++;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                try
                {
                    l_try++;
                    File.WriteAllText(l_datei, l_text, l_encoding);
                    l_return = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                }
            } while (false);

            return l_return;
        }

        /// <summary>
        /// The same as the other overload with the parameter order swapped; it only forwards.
        /// </summary>
        internal static bool p_f_datei_schreiben(string l_datei, string l_text, Encoding l_encoding)
        {
            return p_f_datei_schreiben(l_datei, l_encoding, l_text);
        }

        /// <summary>Schreibt die Meldungsliste (vollständig) in die Log-Datei.</summary>
        internal static bool p_f_meldungen_in_log_datei_schreiben(string l_datei, cls_text_liste l_liste)
        {
            cls_startwerte.p_v_default();

            bool l_return = false;
            int l_err = 0;
            int l_try = 0;

            do
            {
                l_err++;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_err++;
                // A null list is refused before writing, so an existing log file is not
                // overwritten in that case.
                if (l_liste == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                try
                {
                    l_try++;
                    // Each entry of the list becomes one line, written in
                    // cls_statics.p_encoding_utf8; an existing file is replaced, not appended to.
                    File.WriteAllLines(l_datei, l_liste, cls_statics.p_encoding_utf8);
                    l_return = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                }
            } while (false);

            return l_return;
        }

        /// <summary>Liest die Zeilen einer Datei; null bei einem Fehler. Ohne Encoding wird es aus der Datei erkannt (sonst UTF-8).</summary>
        internal static List<string> p_f_datei_in_string_liste_einlesen(string l_datei, Encoding l_encoding = null)
        {
            cls_startwerte.p_v_default();

            List<string> l_return = null;
            int l_err = 0;
            int l_try = 0;

            do
            {
                l_err++;
                // A missing file sets p_stop and leaves the result null, the same as a read error,
                // so callers must test for null; an empty file gives an empty list.
                if (!cls_dateisystem.p_f_datei_existiert(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                try
                {
                    l_try++;
                    if (l_encoding == null)
                    {
                        l_return = new List<string>(File.ReadAllLines(l_datei));
                    }
                    else
                    {
                        l_return = new List<string>(File.ReadAllLines(l_datei, l_encoding));
                    }
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                }
            } while (false);

            return l_return;
        }

        /// <summary>Legt die Datei leer an, wenn sie noch nicht existiert.</summary>
        internal static bool p_f_datei_anlegen(string l_datei, Encoding l_encoding)
        {
            cls_startwerte.p_v_default();

            bool l_return = false;
            int l_err = 0;
            int l_try = 0;

            do
            {
                l_err++;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // An existing file is left untouched and counts as success, so repeated calls do
                // not clear its content.
                if (cls_dateisystem.p_f_datei_existiert(l_datei))
                {
                    l_return = true;
                    break;
                }

                try
                {
                    l_try++;
                    File.WriteAllText(l_datei, string.Empty, l_encoding);
                    l_return = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", l_try));
                }
            } while (false);

            return l_return;
        }

        /// <summary>
        /// Fragt mit einem Speichern-Dialog nach einer neuen Datei und gibt ihren Namen zurück (leer bei Abbruch).
        /// Wie cls_allgemeine.p_f_datei_waehlen: mit l_existenz_pruefung wird eine bereits vorhandene Datei abgelehnt.
        /// </summary>
        internal static string p_f_datei_anlegen(pc_enum.dateitypen l_dateitypen, bool l_existenz_pruefung)
        {
            cls_startwerte.p_v_default();

            SaveFileDialog l_savefiledialog = null;
            string l_return = string.Empty;
            string l_txt = null;
            int l_err = 0;

            do
            {
                // A new dialog is created on each call and disposed after the block, whatever the
                // outcome.
                l_savefiledialog = new SaveFileDialog();
                l_savefiledialog.Title = "Datei anlegen ...";
                l_savefiledialog.FileName = string.Empty;

                // The file type picks the filter; a type not listed here leaves the dialog's
                // default filter.
                if (l_dateitypen == pc_enum.dateitypen.fdb)
                {
                    l_savefiledialog.Filter = pc_txt.fdb_filter;
                }
                if (l_dateitypen == pc_enum.dateitypen.csv)
                {
                    l_savefiledialog.Filter = pc_txt.csv_filter;
                }
                if (l_dateitypen == pc_enum.dateitypen.csv_alle)
                {
                    l_savefiledialog.Filter = pc_txt.csv_alle_filter;
                }

                cls_statics.p_eigenschaften.p_abbruch = false;
                // Cancel sets p_abbruch and returns an empty string without touching p_stop, so
                // callers can tell a cancel from a refused name by the two flags.
                if (l_savefiledialog.ShowDialog() != DialogResult.OK)
                {
                    cls_statics.p_eigenschaften.p_abbruch = true;
                    break;
                }

                l_txt = l_savefiledialog.FileName;

                if (l_existenz_pruefung)
                {
                    l_err++;
                    // With the check on, an existing name is refused: p_stop is set and an empty
                    // string is returned.
                    if (cls_dateisystem.p_f_datei_existiert_bereits(l_txt, true))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                l_return = l_txt;
            } while (false);

            // This sits outside the do block, so the dialog is released on every path, including
            // cancel and refusal.
            if (l_savefiledialog != null) { l_savefiledialog.Dispose(); }

            return l_return;
        }

        internal static bool p_f_datei_backup_anlegen_v2(string l_datei, bool l_ordner_loeschung_archive, bool l_ist_info)
        {
            // v3 returns an empty string on any failure, so any non-empty file name counts as true
            // here.
            return !string.IsNullOrEmpty(p_f_datei_backup_anlegen_v3(l_datei, l_ordner_loeschung_archive, l_ist_info));
        }

        /// <summary>
        /// Kopiert l_datei nach &lt;name&gt;_backup_&lt;yyyyMMdd_HHmmss&gt;&lt;ext&gt; und gibt den Namen der Kopie zurück (leer bei einem Fehler).
        /// Die Kopie liegt neben der Datei, mit l_ordner_loeschung_archive im Backup Ordner aus der ini (p_ini_backup_ordner),
        /// wenn einer angegeben ist. l_ist_info: bei einem Fehler eine Meldung anzeigen.
        /// </summary>
        internal static string p_f_datei_backup_anlegen_v3(string l_datei, bool l_ordner_loeschung_archive, bool l_ist_info)
        {
            cls_startwerte.p_v_default();

            string l_return = string.Empty;
            string l_ordner = null;
            string l_backup_datei = null;
            string l_meldung = null;
            bool l_ok = false;
            int l_err = 0;

            do
            {
                l_err++;
                if (string.IsNullOrEmpty(l_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // By default the copy goes into the source file's own folder.
                l_ordner = Path.GetDirectoryName(l_datei);

                // The archive folder is used only when the flag is set and the ini value is
                // non-empty; otherwise the copy stays beside the file.
                if (l_ordner_loeschung_archive && !string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_ini_backup_ordner))
                {
                    l_ordner = cls_statics.p_eigenschaften.p_ini_backup_ordner;

                    l_meldung = null;
                    // The message text is built only when l_ist_info is set; otherwise null is
                    // passed.
                    if (l_ist_info)
                    {
                        l_meldung = "Der Backup Ordner konnte nicht angelegt werden:" + Environment.NewLine + l_ordner;
                    }

                    // The backup folder is created if needed, and a failure sets p_stop before any
                    // copy is tried.
                    l_ok = cls_dateisystem.p_f_ordner_anlegen(l_ordner, l_meldung);
                    l_err++;
                    if (!l_ok)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                    }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                // The time stamp is the local time to the second, inserted before the extension:
                // daten.fdb becomes daten_backup_yyyyMMdd_HHmmss.fdb.
                l_backup_datei = Path.Combine(l_ordner,
                                              Path.GetFileNameWithoutExtension(l_datei) + "_" + "backup" + "_" +
                                              string.Format("{0:yyyyMMdd_HHmmss}", DateTime.Now) + Path.GetExtension(l_datei));

                l_meldung = null;
                if (l_ist_info)
                {
                    l_meldung = "Die Sicherungskopie konnte nicht angelegt werden:" + Environment.NewLine + l_backup_datei;
                }

                // A failed copy sets p_stop and leaves l_return empty, and that is what the caller
                // sees as failure.
                l_ok = cls_dateisystem.p_f_datei_kopieren(l_datei, l_backup_datei, false, l_meldung);
                l_err++;
                if (!l_ok)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_err));
                }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // The name is set only after the copy succeeded, so a non-empty result names the
                // copy just made.
                l_return = l_backup_datei;
            } while (false);

            return l_return;
        }
    }
}
