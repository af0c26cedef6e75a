using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;

namespace ns_gartaria
{
    class cls_code_fb_ods_version
    {
        internal static decimal? p_f_ods_version_auslesen(cls_fb_datenbank l_fb_datenbank, string l_fb_datenbank_datei)
        {
            cls_startwerte.p_v_default();

            List<string> ls_fb_ordnernamen = null;
            string[] ls_zeilen = null;
            string ls_text = null;
            string ls_parameter = null;
            string ls_version_text = null;
            string ls_ergebnis = null;
            string ls_zeile = null;
            string ls_version_text_bereinigt = null;

            decimal ld_d_wert = 0;

            decimal? ld_ergebnis = null;

            bool lb_ergebnis = false;

            int li_nr = 0;
            int li_max_nr = 0;
            int li_i = 0;

            byte li_version = 0;
            byte li_versuch_nr = 0;
            byte li_z = 0;
            byte li_s = 0;


            ld_ergebnis = null;
            li_version = 1;
            li_versuch_nr = 1;

            while (true)
            {
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                li_i += 1;

                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", li_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                li_i += 1;

                if (string.IsNullOrEmpty(l_fb_datenbank_datei))
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", li_i));
                }

                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }

                break;
            }

            li_versuch_nr = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                li_version = 0;
            }


            li_z = 1;

            while (li_z == li_version)
            {
                ls_text = string.Empty;

                if (!string.IsNullOrEmpty(l_fb_datenbank_datei))
                {
                    ls_text = l_fb_datenbank_datei;
                }
                else
                {
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database))
                    {
                        ls_text = l_fb_datenbank.p_fb_connection_string_builder.Database;
                    }
                    else
                    {
                        cls_meldungen.p_v_todo();
                    }
                }

                ls_parameter = string.Empty;
                ls_parameter += " -h ";
                ls_parameter += "\"";
                ls_parameter += ls_text;
                ls_parameter += "\"";

                const byte c_version_1 = 0;
                const byte c_version_2 = 1;

                const byte cur_version = c_version_2;

                if (cur_version == c_version_1)
                {
                    ls_version_text = string.Empty;
                    ls_ergebnis = string.Empty;

                    ls_ergebnis += cls_statics.p_eigenschaften.p_programm_ordner;
                    ls_ergebnis += "\\";
                    ls_ergebnis += "fb25x64";
                    ls_ergebnis += "\\";
                    ls_ergebnis += "gstat.exe";

                    lb_ergebnis = false;
                    lb_ergebnis = cls_dateisystem.p_f_datei_existenz_pruefung(ls_ergebnis, null);

                    li_i += 1;

                    if (!lb_ergebnis)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", li_i));
                    }

                    if (!lb_ergebnis)
                    {
                        break;
                    }

                    ls_version_text = string.Empty;
                    ls_version_text = cls_allgemeine.p_f_konsole_kommando_rueckgabe(ls_ergebnis, ls_parameter);

                    if (!string.IsNullOrEmpty(ls_version_text))
                    {
                        break;
                    }

                    ls_ergebnis = string.Empty;
                    ls_ergebnis += cls_statics.p_eigenschaften.p_programm_ordner;
                    ls_ergebnis += "\\";
                    ls_ergebnis += "fb30x64";
                    ls_ergebnis += "\\";
                    ls_ergebnis += "gstat.exe";

                    lb_ergebnis = false;
                    lb_ergebnis = cls_dateisystem.p_f_datei_existenz_pruefung(ls_ergebnis, null);

                    li_i += 1;

                    if (!lb_ergebnis)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", li_i));
                    }

                    if (!lb_ergebnis)
                    {
                        break;
                    }

                    ls_version_text = string.Empty;
                    ls_version_text = cls_allgemeine.p_f_konsole_kommando_rueckgabe(ls_ergebnis, ls_parameter);

                    if (!string.IsNullOrEmpty(ls_version_text))
                    {
                        break;
                    }
                    ls_ergebnis = string.Empty;
                    ls_ergebnis += cls_statics.p_eigenschaften.p_programm_ordner;
                    ls_ergebnis += "\\";
                    ls_ergebnis += "fb40x64";
                    ls_ergebnis += "\\";
                    ls_ergebnis += "gstat.exe";

                    lb_ergebnis = false;
                    lb_ergebnis = cls_dateisystem.p_f_datei_existenz_pruefung(ls_ergebnis, null);

                    li_i += 1;

                    if (!lb_ergebnis)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", li_i));
                    }

                    if (!lb_ergebnis)
                    {
                        break;
                    }

                    ls_version_text = string.Empty;
                    ls_version_text = cls_allgemeine.p_f_konsole_kommando_rueckgabe(ls_ergebnis, ls_parameter);

                    if (!string.IsNullOrEmpty(ls_version_text))
                    {
                        break;
                    }
                    ls_ergebnis = string.Empty;
                    ls_ergebnis += cls_statics.p_eigenschaften.p_programm_ordner;
                    ls_ergebnis += "\\";
                    ls_ergebnis += "fb50x64";
                    ls_ergebnis += "\\";
                    ls_ergebnis += "gstat.exe";

                    lb_ergebnis = false;
                    lb_ergebnis = cls_dateisystem.p_f_datei_existenz_pruefung(ls_ergebnis, null);

                    li_i += 1;

                    if (!lb_ergebnis)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", li_i));
                    }

                    if (!lb_ergebnis)
                    {
                        break;
                    }

                    ls_version_text = string.Empty;
                    ls_version_text = cls_allgemeine.p_f_konsole_kommando_rueckgabe(ls_ergebnis, ls_parameter);
                }
                else if (cur_version == c_version_2)
                {
                    ls_fb_ordnernamen = null;
                    ls_fb_ordnernamen = new List<string>();
                    ls_fb_ordnernamen.Add("fb25x64");
                    ls_fb_ordnernamen.Add("fb30x64");
                    ls_fb_ordnernamen.Add("fb40x64");
                    ls_fb_ordnernamen.Add("fb50x64");

                    foreach (string lv_fb_ordner in ls_fb_ordnernamen)
                    {
                        ls_ergebnis = string.Empty;

                        ls_ergebnis += cls_statics.p_eigenschaften.p_programm_ordner;
                        ls_ergebnis += "\\";
                        ls_ergebnis += lv_fb_ordner;
                        ls_ergebnis += "\\";
                        ls_ergebnis += "gstat.exe";

                        lb_ergebnis = false;
                        lb_ergebnis = cls_dateisystem.p_f_datei_existenz_pruefung(ls_ergebnis, null);

                        li_i += 1;

                        if (!lb_ergebnis)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", li_i));
                        }

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        if (!lb_ergebnis)
                        {
                            continue;
                        }

                        ls_version_text = string.Empty;
                        ls_version_text = cls_allgemeine.p_f_konsole_kommando_rueckgabe(ls_ergebnis, ls_parameter);

                        if (cls_statics.p_eigenschaften.p_stop)
                        {
                            break;
                        }

                        if (!string.IsNullOrEmpty(ls_version_text))
                        {
                            break;
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop)
                    {
                        break;
                    }

                }

                break;
            }

            li_versuch_nr = 0;

            if (cls_statics.p_eigenschaften.p_stop)
            {
                li_version = 0;
            }

            li_s = 1;

            while (li_s == li_version)
            {
                if (string.IsNullOrEmpty(ls_version_text))
                {
                    break;
                }

                ls_zeilen = null;
                ls_zeilen = Regex.Split(ls_version_text, "\r?\n");

                ls_version_text_bereinigt = string.Empty;
                li_max_nr = 0;
                li_max_nr = ls_zeilen.Length;
                li_nr = 0;

                while (li_nr < li_max_nr)
                {
                    ls_zeile = null;
                    ls_zeile = ls_zeilen[li_nr];

                    ls_zeile = ls_zeile.Replace("\t", string.Empty);
                    ls_zeile = ls_zeile.Trim();
                    ls_zeile = ls_zeile.ToLower();

                    if (!ls_zeile.Contains("ods version"))
                    {
                        li_nr += 1;
                        continue;
                    }

                    ls_version_text_bereinigt = ls_zeile.Replace("ods version", string.Empty);
                    break;
                }

                li_nr = 0;


                if (cls_statics.p_eigenschaften.p_stop)
                {
                    break;
                }



                if (cls_statics.p_eigenschaften.p_lite_version)
                {
                    if (!string.IsNullOrEmpty(ls_version_text_bereinigt))
                    {
                        ld_d_wert = 0;
                        ls_version_text_bereinigt = ls_version_text_bereinigt.Replace(".", ",");

                        if (decimal.TryParse(ls_version_text_bereinigt, System.Globalization.NumberStyles.Number, new System.Globalization.CultureInfo("de-DE"), out ld_d_wert))
                        {
                            if (ld_d_wert >= 12)
                            {
                                cls_msgbox.p_f_frm_msgbox_information_ok("Zum Öffnen von Firebird Datenbanken vom Typ ODS 12 (Firebird 3.0)" + "\r\n" + "und höher verwenden sie bitte die Pro Version von GartaRia.");
                                return null;
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(ls_version_text_bereinigt))
                {
                    ls_version_text_bereinigt = ls_version_text_bereinigt.Replace(".", ",");
                    ld_ergebnis = Convert.ToDecimal(ls_version_text_bereinigt, new System.Globalization.CultureInfo("de-DE"));
                }

                break;
            }

            li_s = 0;

            ls_fb_ordnernamen = null;
            ls_zeilen = null;

            return ld_ergebnis;

        }

        internal static int p_f_max_anz_zeichen_aus_fb_ods_version(decimal? l_fb_ods_version)
        {
            cls_startwerte.p_v_default();

            if (l_fb_ods_version == null)
            {
                return 0;
            }

            if (l_fb_ods_version == 11.2M)
            {
                return 31;
            }

            if (l_fb_ods_version == 12.0M)
            {
                return 31;
            }

            if (l_fb_ods_version == 13.0M)
            {
                return 63;
            }

            if (l_fb_ods_version == 13.1M)
            {
                return 63;
            }

            cls_msgbox.p_f_frm_msgbox_warnung_ok("Die ODS Version konnte nicht ermittelt werden.");
            return 0;

        }

        internal static string p_f_client_library_zu_ods_version(decimal? l_fb_ods_version)
        {
            cls_startwerte.p_v_default();

            if (l_fb_ods_version == 11.2M)
            {
                return cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb25x64" + @"\fbembed.dll";
            }

            if (l_fb_ods_version == 12.0M)
            {
                return cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb30x64" + @"\fbclient.dll";
            }

            if (l_fb_ods_version == 13.0M)
            {
                return cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb40x64" + @"\fbclient.dll";
            }

            if (l_fb_ods_version == 13.1M)
            {
                return cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb50x64" + @"\fbclient.dll";
            }

            cls_msgbox.p_f_frm_msgbox_warnung_ok("Die ODS Version konnte nicht ermittelt werden.");
            return string.Empty;

        }

        internal static string p_f_ods_version_zu_fb_ods_version(decimal? l_fb_ods_version)
        {
            cls_startwerte.p_v_default();

            if (l_fb_ods_version == 11.2M)
            {
                return "Firebird 2.5 - ODS 11.2";
            }

            if (l_fb_ods_version == 12.0M)
            {
                return "Firebird 3.0 - ODS 12.0";
            }

            if (l_fb_ods_version == 13.0M)
            {
                return "Firebird 4.0 - ODS 13.0";
            }

            if (l_fb_ods_version == 13.1M)
            {
                return "Firebird 5.0 - ODS 13.1";
            }

            cls_msgbox.p_f_frm_msgbox_warnung_ok("Die ODS Version konnte nicht ermittelt werden.");
            return string.Empty;

        }

        internal static fb_enum.fb_version p_f_string_zu_fb_version(decimal? l_fb_ods_version)
        {
            cls_startwerte.p_v_default();


            if (l_fb_ods_version == 11.2M)
            {
                return fb_enum.fb_version.FB_25;
            }

            if (l_fb_ods_version == 12.0M)
            {
                return fb_enum.fb_version.FB_30;
            }

            if (l_fb_ods_version == 13.0M)
            {
                return fb_enum.fb_version.FB_40;
            }

            if (l_fb_ods_version == 13.1M)
            {
                return fb_enum.fb_version.FB_50;
            }

            cls_msgbox.p_f_frm_msgbox_warnung_ok("Die ODS Version konnte nicht ermittelt werden.");
            return fb_enum.fb_version.none;

        }

        internal static decimal? p_f_string_zu_ods_version_decimal(string l_text)
        {
            cls_startwerte.p_v_default();

            decimal? ld_ergebnis = null;

            byte li_version = 0;
            byte li_versuch_nr = 0;

            ld_ergebnis = null;

            li_version = 1;
            li_versuch_nr = 1;

            while (li_versuch_nr == li_version)
            {
                if (l_text == "Firebird 2.5 - ODS 11.2")
                {
                    ld_ergebnis = 11.2M;
                    break;
                }

                if (l_text == "Firebird 3.0 - ODS 12.0")
                {
                    ld_ergebnis = 12.0M;
                    break;
                }

                if (l_text == "Firebird 4.0 - ODS 13.0")
                {
                    ld_ergebnis = 13.0M;
                    break;
                }

                if (l_text == "Firebird 5.0 - ODS 13.1")
                {
                    ld_ergebnis = 13.1M;
                    break;
                }

                cls_msgbox.p_f_frm_msgbox_warnung_ok("Die ODS Version konnte nicht ermittelt werden.");
                break;
            }

            li_versuch_nr = 0;

            return ld_ergebnis;
        }

        internal static string p_f_decimal_zu_ods_version_string(decimal? l_decimal)
        {
            cls_startwerte.p_v_default();

            string ls_object = null;

            byte li_version = 0;
            byte li_versuch_nr = 0;

            ls_object = null;

            li_version = 1;
            li_versuch_nr = 1;

            while (li_versuch_nr == li_version)
            {
                ls_object = string.Format("{0:#.0}", l_decimal);
                ls_object = ls_object.Replace(",", ".");

                break;
            }

            li_versuch_nr = 0;

            return ls_object;
        }

        internal static string p_f_decimal_zu_ods_version_string(Dictionary<fb_enum.fb_version?, string> l_dic_fb_ods_versionen, decimal? l_double)
        {
            cls_startwerte.p_v_default();

            string ls_object = null;
            string ls_zahl = null;

            byte li_version = 0;
            byte li_versuch_nr = 0;

            ls_zahl = null;
            ls_object = null;

            li_version = 1;
            li_versuch_nr = 1;

            while (li_versuch_nr == li_version)
            {
                ls_object = null;
                ls_object = Convert.ToString(l_double);
                ls_object = ls_object.Replace(",", ".");

                foreach (KeyValuePair<fb_enum.fb_version?, string> lr_obj in l_dic_fb_ods_versionen)
                {
                    if (lr_obj.Value.Contains(ls_object))
                    {
                        ls_zahl = lr_obj.Value;
                        break;
                    }
                }

                break;
            }

            li_versuch_nr = 0;

            return ls_zahl;
        }

        internal static string p_v_fb_datenbank_nach_ods_version_einstellen(cls_fb_datenbank l_fb_datenbank, decimal? l_fb_ods_version)
        {
            cls_startwerte.p_v_default();

            if (l_fb_datenbank == null)
            {
                return string.Empty;
            }


            l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = string.Empty;
            l_fb_datenbank.p_fb_namen_max_laenge = 0;

            if (l_fb_ods_version == 11.2M)
            {
                if (l_fb_datenbank.p_fb_connection_string_builder.Port == 0)
                {
                    l_fb_datenbank.p_fb_connection_string_builder.Port = 3050;
                }
                l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb25x64" + @"\fbembed.dll";
                l_fb_datenbank.p_fb_namen_max_laenge = 31;
            }
            else if (l_fb_ods_version == 12.0M)
            {
                if (l_fb_datenbank.p_fb_connection_string_builder.Port == 0)
                {
                    l_fb_datenbank.p_fb_connection_string_builder.Port = 3050;
                }
                l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb30x64" + @"\fbclient.dll";
                l_fb_datenbank.p_fb_client_engine = cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb30x64" + @"\plugins\engine12.dll";
                l_fb_datenbank.p_fb_namen_max_laenge = 31;
            }
            else if (l_fb_ods_version == 13.0M)
            {
                if (l_fb_datenbank.p_fb_connection_string_builder.Port == 0)
                {
                    l_fb_datenbank.p_fb_connection_string_builder.Port = 3050;
                }
                l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb40x64" + @"\fbclient.dll";
                l_fb_datenbank.p_fb_client_engine = cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb40x64" + @"\plugins\engine13.dll";
                l_fb_datenbank.p_fb_namen_max_laenge = 63;
            }
            else if (l_fb_ods_version == 13.1M)
            {
                if (l_fb_datenbank.p_fb_connection_string_builder.Port == 0)
                {
                    l_fb_datenbank.p_fb_connection_string_builder.Port = 3050;
                }
                l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb50x64" + @"\fbclient.dll";
                l_fb_datenbank.p_fb_client_engine = cls_statics.p_eigenschaften.p_programm_ordner + @"\" + "fb50x64" + @"\plugins\engine13.dll";
                l_fb_datenbank.p_fb_namen_max_laenge = 63;
            }
            else
            {
                cls_msgbox.p_f_frm_msgbox_warnung_ok("Die ODS Version konnte nicht ermittelt werden.");
            }

            return l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary;
        }
    }
}
