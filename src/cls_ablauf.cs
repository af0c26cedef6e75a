using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ns_gartaria
{
    internal static class cls_ablauf
    {

        private static int pr_laufende_programm_instanz;

        internal static void p_v_lite()
        {
            cls_statics.p_eigenschaften.p_lite_version = true;
            cls_statics.p_eigenschaften.p_lizenz_pruefung =
                                                    !cls_statics.p_eigenschaften.p_lite_version;
        }

        internal static bool p_f_app_start(string[] l_uebergabe)
        {
            cls_fb_datenbank _fb_db = null;
            frm_msgbox_simple _msgbox = null;
            DialogResult _dialog_result = DialogResult.None;
            ToolStripItem _mi = null;
            List<cls_ini_fb_datenbank_definition> _liste = null;
            List<string> _liste_ini = null;
            string _fehler = null;
            string _meldung = null;
            string _wert = null;
            int _a = 0;
            int _b = 0;
            int _c = 0;
            int _d = 0;
            int _try_zaehler = 0;
            bool _erg_bool = false;
            bool _ok_hauptchluss = false;
            bool _ok_temp = false;
            bool _parameter_helpanzeige = false;
            bool _weiter = true;
            int _zaehler = 0;
            _ok_hauptchluss = false;
            if (cls_statics.p_eigenschaften == null)
            {
                cls_statics.p_eigenschaften = null;
                cls_statics.p_eigenschaften = new cls_eigenschaften();
            }
            cls_startwerte.p_v_minimal();
            if (cls_statics.p_eigenschaften.p_stop)
            {
                _weiter = false;
            }
            if (_weiter)
            {
                do
                {
                    _b = 0;
                    _b = DateTime.Now.DayOfYear;
                    _fehler = string.Empty;
                    cls_statics.p_eigenschaften.p_assembly = null;
                    cls_statics.p_eigenschaften.p_assembly = Assembly.GetExecutingAssembly();
                    cls_statics.p_eigenschaften.p_process = null;
                    cls_statics.p_eigenschaften.p_process = Process.GetCurrentProcess();
                    cls_statics.p_eigenschaften.p_v_default_einstellugen();
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    p_v_lite();
                    if (cls_statics.p_eigenschaften.p_ini_debug_mode)
                    {
                        cls_statics.p_eigenschaften.p_ini_admin_mode = false;
                        cls_statics.p_eigenschaften.p_ini_stop_meldung_anzeigen =
                                                                         pc_enum.try_stop_modus.individuell;
                        cls_statics.p_eigenschaften.p_ini_stop_meldung_schreiben =
                                                                         pc_enum.try_stop_modus.alle;
                        cls_statics.p_eigenschaften.p_ini_try_meldung_anzeigen =
                                                                         pc_enum.try_stop_modus.individuell;
                        cls_statics.p_eigenschaften.p_ini_try_meldung_schreiben =
                                                                         pc_enum.try_stop_modus.individuell;
                        cls_statics.p_eigenschaften.p_startwerte_log_schreiben = true;
                    }
                    _erg_bool = false;
                    _erg_bool = cls_info.p_f_programm_infos_erstellen_v2();
                    if (!_erg_bool)
                    {
                        _fehler += "Beim Erstellen der Programm Infos ist ein Fehler aufgetreten.";
                    }
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _erg_bool = false;
                    _erg_bool = cls_dateinamen.p_f_dateinamen_erstellen();
                    if (!_erg_bool)
                    {
                        _fehler += "Beim Initialisieren des Programms ist ein Fehler aufgetreten." +
                                   "\r\n- Dateinamen erstellen\r\n";
                    }
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_liste_erforderliche_programm_dateien = null;
                    _erg_bool = false;
                    _erg_bool = cls_listen.p_f_listen_erstellen_eigene();
                    if (!_erg_bool)
                    {
                        _fehler += "Beim Anlegen der Programm Listen ist ein Fehler aufgetreten.";
                    }
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    if (cls_statics.p_eigenschaften.p_liste_erforderliche_programm_dateien != null)
                    {
                        _meldung = string.Empty;
                        _meldung =
                                     cls_allgemeine.p_f_liste_dateien_checken(cls_statics.p_eigenschaften.p_programm_ordner,
                                                                cls_statics.p_eigenschaften.p_liste_erforderliche_programm_dateien);
                        if (!string.IsNullOrEmpty(_meldung))
                        {
                            _fehler += Environment.NewLine;
                            _fehler = _fehler + "Diese Datei(en) wurde(n) nicht gefunden : " + Environment.NewLine;
                            _fehler += _meldung;
                        }
                        _c = checked(_c + 1);
                        if (!string.IsNullOrEmpty(_meldung))
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                            cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    _meldung = string.Empty;
                    _meldung = cls_allgemeine.p_f_spezielle_dateien_pruefen(_fehler);
                    if (!string.IsNullOrEmpty(_meldung))
                    {
                        _fehler += _meldung;
                    }
                    _c = checked(_c + 1);
                    if (!string.IsNullOrEmpty(_meldung))
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    if (cls_statics.p_eigenschaften.p_ini_debug_mode)
                    {
                        var _thread_debug = default(cls_thread_debug_meldung);
                        _thread_debug = null;
                        _thread_debug = new cls_thread_debug_meldung();
                        _thread_debug.p_v_debug_mode_meldung_v2();
                    }
                    _erg_bool = false;
                    _erg_bool = cls_dll_check.p_f_reference_check();
                    if (!_erg_bool)
                    {
                        _fehler += "Beim Prüfen der benötigten Programm Referenzen ist ein Fehler aufgetreten.";
                    }
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _a = 0;
                    _a = l_uebergabe.Length;
                    if (_a > 0)
                    {
                        _parameter_helpanzeige = false;
                        _d = 0;
                        _d = _a;
                        _zaehler = 0;
                        while (_zaehler < _d)
                        {
                            _wert = null;
                            _wert = l_uebergabe[_zaehler];
                            _wert = _wert.Trim();
                            _wert = _wert.ToLower();
                            if (_wert == "-h")
                            {
                                _msgbox = null;
                                _msgbox = new frm_msgbox_simple();
                                _msgbox.p_buttons_anzeigen = true;
                                _msgbox.p_schrift_art = cls_statics.p_font_consolas_9;
                                _msgbox.p_meldung = pc_txt.hilfe;
                                _msgbox.p_frm_titel = cls_statics.p_eigenschaften.p_programm_titel;
                                _msgbox.ShowDialog();
                                _parameter_helpanzeige = true;
                            }
                            else if (_wert == "-p")
                            {
                                cls_msgbox.p_v_frm_msgbox_programm_info(false);
                                _parameter_helpanzeige = true;
                            }
                            else if (_wert.StartsWith("-i"))
                            {
                                _zaehler = checked(_zaehler + 1);
                                cls_statics.p_eigenschaften.p_ini_datei =
                                                                 _zaehler < _d ? l_uebergabe[_zaehler] : string.Empty;
                                cls_statics.p_eigenschaften.p_ini_datei = cls_statics.p_eigenschaften.p_ini_datei.Trim();
                                if (string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_ini_datei))
                                {
                                    _meldung = null;
                                    _meldung += "Es wurde keine 'ini' Datei angegeben";
                                    cls_msgbox.p_f_frm_msgbox_information_ok(_meldung, true, null, false);
                                    _parameter_helpanzeige = true;
                                }
                                else
                                {
                                    _ok_temp = false;
                                    _ok_temp =
                                        cls_dateisystem.p_f_datei_ordner_existiert(cls_statics.p_eigenschaften.p_ini_datei,
                                                              pc_enum.dateisystem_modus.datei, false);
                                    if (cls_statics.p_eigenschaften.p_stop)
                                    {
                                        break;
                                    }
                                    if (!_ok_temp)
                                    {
                                        _meldung = null;
                                        _meldung += "Die '*.ini' Datei wurde nicht gefunden.";
                                        cls_msgbox.p_f_frm_msgbox_information_ok(_meldung, true, null, false);
                                        _parameter_helpanzeige = true;
                                    }
                                    else
                                    {
                                        _parameter_helpanzeige = false;
                                    }
                                }
                            }
                            _zaehler = checked(_zaehler + 1);
                        }
                        _zaehler = 0;
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    if (_parameter_helpanzeige)
                    {
                        return _ok_hauptchluss;
                    }
                    cls_statics.p_eigenschaften.p_frm_datenbanken = null;
                    cls_statics.p_eigenschaften.p_frm_datenbanken = new frm_datenbanken();
                    _erg_bool = false;
                    _erg_bool = cls_statics.p_eigenschaften.p_frm_datenbanken.p_f_initialisieren();
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _c = checked(_c + 1);
                    if (cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_fb_datenbanken = null;
                    cls_statics.p_eigenschaften.p_fb_datenbanken = new cls_fb_datenbanken();
                } while (false);
            }
            if (cls_statics.p_eigenschaften.p_stop)
            {
                _weiter = false;
            }
            if (_weiter)
            {
                do
                {
                    _liste_ini = null;
                    if (!string.IsNullOrEmpty(cls_statics.p_eigenschaften.p_ini_datei))
                    {
                        _ok_temp = false;
                        _ok_temp =
                                            cls_dateisystem.p_f_datei_ordner_existiert(cls_statics.p_eigenschaften.p_ini_datei,
                                                                  pc_enum.dateisystem_modus.datei, false);
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        if (!_ok_temp)
                        {
                            _meldung = string.Empty;
                            _meldung = _meldung + "Die '*.ini' Datei wurde nicht gefunden." + Environment.NewLine;
                            _meldung = _meldung + "Um eine '*.ini' Datei mit Standardwerten anlegen zu können" +
                                       Environment.NewLine;
                            _meldung = _meldung + "ist es erforderlich in den Optinen ein Verzeichnis" + Environment.NewLine;
                            _meldung += "für das Erstellen der Datenbank Backups anzugeben.";
                            cls_msgbox.p_f_frm_msgbox_information_ok(_meldung, true, null, false);
                            cls_statics.p_eigenschaften.p_frm_optionen = null;
                            cls_statics.p_eigenschaften.p_frm_optionen = new frm_optionen();
                            cls_statics.p_eigenschaften.p_frm_optionen.p_frm_extras_optionen_modus =
                                                                                  pc_enum.frm_optionen_modus.datenbank;
                            try
                            {
                                _dialog_result = DialogResult.None;
                                _dialog_result = cls_statics.p_eigenschaften.p_frm_optionen.ShowDialog();
                            }
                            catch (Exception ex)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                        cls_try.p_f_err(ex, false, true, false, string.Format("{0}", 1));
                            }
                            if (_dialog_result != DialogResult.OK)
                            {
                                _meldung = string.Empty;
                                _meldung += "Der erforderliche Parameter wurde nicht angegeben.";
                                _meldung += Environment.NewLine;
                                _meldung += "Das Programm wird beendet.";
                                MessageBox.Show(_meldung, " Fehler : ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            if (_dialog_result != DialogResult.OK)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                            }
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            cls_statics.p_eigenschaften.p_dic_ini_parameter["BackupOrdner"] =
                                                                        cls_statics.p_eigenschaften.p_ini_backup_ordner;
                            _erg_bool = false;
                            _erg_bool =
                                                                  cls_ini.p_f_default_ini_schreiben_eigene(cls_statics.p_eigenschaften.p_ini_datei);
                            _c = checked(_c + 1);
                            if (!_erg_bool)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                            }
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            _ok_temp = false;
                            _ok_temp =
                                            cls_dateisystem.p_f_datei_ordner_existiert(cls_statics.p_eigenschaften.p_ini_datei,
                                                                  pc_enum.dateisystem_modus.datei, false);
                            _c = checked(_c + 1);
                            if (!_ok_temp)
                            {
                                cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                            }
                            if (cls_statics.p_eigenschaften.p_stop)
                            {
                                break;
                            }
                            _meldung = null;
                            _meldung = _meldung + "Es wurde eine '*.ini' Datei mit Standardwerten angelegt:" +
                                       Environment.NewLine;
                            _meldung += cls_statics.p_eigenschaften.p_ini_datei;
                            cls_msgbox.p_f_frm_msgbox_information_ok(_meldung, true, null, false);
                        }
                        _liste_ini = cls_ini.p_f_ini_einlesen_in_liste(cls_statics.p_eigenschaften.p_ini_datei);
                        if (_liste_ini == null)
                        {
                            _meldung = string.Empty;
                            _meldung += "Beim Einlesen der ini Datei ist ein Fehler aufgetreten.";
                            _meldung += Environment.NewLine;
                            _meldung += "Das Programm wird beendet.";
                            cls_msgbox.p_f_frm_msgbox_stop_ok(_meldung, true, null);
                        }
                        _c = checked(_c + 1);
                        if (_liste_ini == null)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    if (_liste_ini != null)
                    {
                        _liste = null;
                        _liste = new List<cls_ini_fb_datenbank_definition>();
                        _erg_bool = false;
                        _erg_bool =
                                                                  cls_ini.p_f_ini_auswerten_eigene_v2(cls_statics.p_eigenschaften.p_ini_datei, _liste,
                                                                          cls_statics.p_eigenschaften.p_dt_darstellung);
                        _c = checked(_c + 1);
                        if (!_erg_bool)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    cls_statics.p_eigenschaften.p_frm_datenbanken_position =
                                                        cls_allgemeine.p_f_darstellungsparameter_auslesen("Datenbanken", "Datenbanken", "Position");
                    cls_statics.p_eigenschaften.p_frm_datenbanken_groesse =
                                                        cls_allgemeine.p_f_darstellungsparameter_auslesen("Datenbanken", "Datenbanken", "Groesse");
                    _erg_bool = false;
                    _erg_bool = cls_code_fb.p_f_fb_db_aus_ini_anlegen_v2(_liste);
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    if (cls_statics.p_eigenschaften.p_lizenz_pruefung)
                    {
                        _ok_temp = false;
                        _ok_temp = cls_lizensierung.p_f_pruefung_auf_alte_lizenz_datei();
                        _c = checked(_c + 1);
                        if (!_ok_temp)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        _ok_temp = false;
                        _ok_temp = cls_lizensierung.p_f_lizenz_ist_gueltig();
                        _c = checked(_c + 1);
                        if (!_ok_temp)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    if (cls_statics.p_eigenschaften.p_en_lizenzversion == pc_enum.lizenz_version.v01)
                    {
                        _meldung = string.Empty;
                        _meldung += "wozu sollte das gut sein ???";
                    }
                    if (cls_statics.p_eigenschaften.p_lizenz_pruefung)
                    {
                        pr_laufende_programm_instanz = 0;
                        pr_laufende_programm_instanz = cls_programm_instanz.p_f_laufende_programm_instanz_pruefen();
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        if (pr_laufende_programm_instanz == 0)
                        {
                            _meldung = string.Empty;
                            _meldung += "Bei der Lizensierung ist ein Fehler aufgetreten.";
                            _fehler += _meldung;
                        }
                        _c = checked(_c + 1);
                        if (pr_laufende_programm_instanz == 0)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        if (pr_laufende_programm_instanz > cls_statics.p_eigenschaften.p_laufende_programm_instanz)
                        {
                            _meldung = string.Empty;
                            _meldung += "Es stehen nicht ausreichend Lizenzen zur Verfügung.";
                            _fehler += _meldung;
                        }
                        _c = checked(_c + 1);
                        if (pr_laufende_programm_instanz > cls_statics.p_eigenschaften.p_laufende_programm_instanz)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_tn_fb_datenbanken = null;
                    cls_statics.p_eigenschaften.p_tn_fb_datenbanken =
                                                            cls_code_treenode.p_f_tn_generieren(cls_statics.p_eigenschaften.p_fb_datenbanken,
                                                                             pc_enum.tn_typ.datenbanken, null);
                    _c = checked(_c + 1);
                    if (cls_statics.p_eigenschaften.p_tn_fb_datenbanken == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _a = 0;
                    _a = cls_statics.p_eigenschaften.p_fb_datenbanken.Count;
                    _d = 0;
                    while (_d < _a)
                    {
                        _fb_db = null;
                        _fb_db = cls_statics.p_eigenschaften.p_fb_datenbanken[_d];
                        _erg_bool = false;
                        _erg_bool =
                                                                  cls_code_treenode.p_f_tn_fb_datenbank_hinzufuegen(_fb_db,
                                                                           cls_statics.p_eigenschaften.p_tn_fb_datenbanken);
                        _c = checked(_c + 1);
                        if (!_erg_bool)
                        {
                            cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                        }
                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }
                        _d = checked(_d + 1);
                    }
                    _d = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.Nodes.Add(cls_statics.p_eigenschaften
                                                                                                                .p_tn_fb_datenbanken);
                    cls_statics.p_eigenschaften.p_frm_datenbanken.p_trv_datenbanken.Nodes[0].Expand();
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_frm_datenbanken.p_ml_fb_datenbanken = null;
                    cls_statics.p_eigenschaften.p_frm_datenbanken.p_ml_fb_datenbanken =
                                                                             cls_menue_leisten.p_f_ml_generieren(cls_statics.p_eigenschaften
                                                                                                                                    .p_frm_datenbanken,
                                                                                     pc_enum.cms_typ.datenbanken);
                    _c = checked(_c + 1);
                    if (cls_statics.p_eigenschaften.p_frm_datenbanken.p_ml_fb_datenbanken == null)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _a = 0;
                    _a = cls_statics.p_eigenschaften.p_frm_datenbanken.p_ml_fb_datenbanken.Items.Count;
                    _d = 0;
                    while (_d < _a)
                    {
                        _mi = null;
                        _mi = cls_statics.p_eigenschaften.p_frm_datenbanken.p_ml_fb_datenbanken.Items[_d];
                        if (_mi is ToolStripSeparator)
                        {
                        }
                        else
                        {
                            _mi.Enabled = true;
                        }
                        _d = checked(_d + 1);
                    }
                    _d = 0;
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    cls_statics.p_eigenschaften.p_frm_datenbanken.Controls.Add(cls_statics.p_eigenschaften
                                                                                                  .p_frm_datenbanken.p_ml_fb_datenbanken);
                    cls_statics.p_eigenschaften.p_frm_datenbanken.Controls.Remove(cls_statics.p_eigenschaften
                                                                                                         .p_frm_datenbanken.MainMenuStrip);
                    cls_statics.p_eigenschaften.p_frm_datenbanken.MainMenuStrip =
                                                        cls_statics.p_eigenschaften.p_frm_datenbanken.p_ml_fb_datenbanken;
                    bool _ok_dialog = false;
                    try
                    {
                        _try_zaehler = checked(_try_zaehler + 1);
                        _ok_dialog = false;
                        cls_statics.p_eigenschaften.p_frm_datenbanken.ShowDialog();
                        _ok_dialog = true;
                    }
                    catch (System.Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", (object)_try_zaehler));
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    _c = checked(_c + 1);
                    if (!_ok_dialog)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(false, false, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _erg_bool = false;
                    _erg_bool =
                                                                  cls_ini.p_f_ini_schreiben(cls_statics.p_eigenschaften.p_fb_datenbanken,
                                                                            cls_statics.p_eigenschaften.p_ini_datei);
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _erg_bool = false;
                    _erg_bool =
                                                                  cls_code_fb_verbindung.p_f_alle_datenbank_verbindungen_trennen_komplett(cls_statics.p_eigenschaften
                                                                                                                     .p_fb_datenbanken);
                    if (!_erg_bool || cls_statics.p_eigenschaften.p_stop)
                    {
                        cls_statics.p_v_unerwarteter_programmfehler_v2(_c);
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        cls_statics.p_eigenschaften.p_stop = false;
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(false, false, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _erg_bool = false;
                    _erg_bool =
                                                                  cls_datei.p_f_meldungen_in_log_datei_schreiben(cls_statics.p_eigenschaften.p_log_datei,
                                                                                         cls_statics.p_eigenschaften.p_liste_meldungen);
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(false, false, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _erg_bool = false;
                    _erg_bool =
                                                                  cls_datei.p_f_meldungen_in_log_datei_schreiben(cls_statics.p_eigenschaften.p_err_log_datei,
                                                                                         cls_statics.p_eigenschaften
                                                                                                    .p_liste_error_meldungen);
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    _c = checked(_c + 1);
                    if (!_erg_bool)
                    {
                        cls_statics.p_eigenschaften.p_stop =
                                                                cls_stop.p_f_err(false, false, false, string.Format("{0}", _c));
                    }
                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }
                    _ok_hauptchluss = true;
                } while (false);
            }
            if (!string.IsNullOrEmpty(_fehler))
            {
                _fehler = Environment.NewLine + _fehler;
                _fehler = "Beim Initialisieren des Programms ist ein Fehler aufgetreten." + _fehler;
                _fehler += Environment.NewLine;
                _fehler += "Die Programm Ausführung wird abgebrochen.";
                cls_meldungen.p_v_warn_meldung_anzeigen(_fehler, string.Empty);
                cls_loggen.p_v_meldung_loggen(_fehler);
            }
            if (cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode != null)
            {
                if (cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Visible)
                {
                    cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.Invoke(new MethodInvoker(() =>
                    {
                        cls_statics.p_eigenschaften.p_frm_msgbox_debug_mode.p_v_frm_close();
                    }));
                    Thread.Sleep(200);
                }
            }
            // a copy: every form removes itself from the list when it closes
            foreach (Form l_item in new List<Form>(cls_statics.p_eigenschaften.p_liste_aller_fenster))
            {
                if (l_item.IsDisposed)
                {
                }
                else if (l_item.Visible)
                {
                    try
                    {
                        _try_zaehler = checked(_try_zaehler + 1);
                        l_item.Invoke(new MethodInvoker(() => { l_item.Close(); }));
                    }
                    catch (System.Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", _try_zaehler));
                        continue;
                    }
                }
                else if (!l_item.IsAccessible)
                {
                    if (l_item.IsHandleCreated)
                    {
                        try
                        {
                            _try_zaehler = checked(_try_zaehler + 1);
                            l_item.Invoke(new MethodInvoker(() => { l_item.Dispose(); }));
                        }
                        catch (System.Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", _try_zaehler));
                        }
                    }
                    try
                    {
                        _try_zaehler = checked(_try_zaehler + 1);
                        l_item.Dispose();
                    }
                    catch (System.Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", _try_zaehler));
                        continue;
                    }
                }
                else
                {
                }
            }
            _msgbox = null;
            _fb_db = null;
            _mi = null;
            _liste = null;
            _liste_ini = null;
            return _ok_hauptchluss;
        }
    }
}
