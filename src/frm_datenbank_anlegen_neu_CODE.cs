using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    class frm_datenbank_anlegen_neu_code
    {
        /// <summary>
        /// routine für das erstmalige erstellen und für den Reset
        /// </summary>
        /// <param name="l_frm_datenbank_anlegen_neu"></param>
        internal static void p_v_default_vorgaben(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu
            )
        {
            cls_startwerte.p_v_default();

            // Standard : FB_40, ODS 13.0, ...
            if (cls_statics.p_eigenschaften.p_lite_version == false)
            {
                p_v_server_typ_einstellen(
                    l_frm_datenbank_anlegen_neu,
                    FbServerType.Embedded,
                    (decimal)13.0,
                    fb_enum.fb_version.FB_40
                    );
            }
            else
            {
                p_v_server_typ_einstellen(
                    l_frm_datenbank_anlegen_neu,
                    FbServerType.Embedded,
                    (decimal)11.2,
                    fb_enum.fb_version.FB_25
                    );
            }

            l_frm_datenbank_anlegen_neu.p_tb_fb_datei.Text = string.Empty;
            l_frm_datenbank_anlegen_neu.p_tb_fb_user_id.Text = string.Empty;
            l_frm_datenbank_anlegen_neu.p_tb_fb_passwort.Text = string.Empty;

            l_frm_datenbank_anlegen_neu.p_tb_fb_rolle.Text = "ADMIN";
            l_frm_datenbank_anlegen_neu.p_tb_fb_dialect.Text = 3.ToString();
            l_frm_datenbank_anlegen_neu.p_tb_fb_charset.Text = System.Enum.GetName(typeof(FbCharset), (FbCharset)21).ToUpper();

            if (cls_statics.p_eigenschaften.p_lite_version == false)
            {
                l_frm_datenbank_anlegen_neu.p_fb_ods_version = 13.0M;
                l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
            }
            else
            {
                l_frm_datenbank_anlegen_neu.p_fb_ods_version = 11.2M;
                l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
            }
            l_frm_datenbank_anlegen_neu.p_tb_fb_packet_size.Text = 8192.ToString();

            l_frm_datenbank_anlegen_neu.p_tb_fb_min_pool_size.Text = 0.ToString();
            l_frm_datenbank_anlegen_neu.p_tb_fb_max_pool_size.Text = 100.ToString();
            l_frm_datenbank_anlegen_neu.p_cb_fb_pooling.Checked = true;
            l_frm_datenbank_anlegen_neu.p_tb_fb_lifetime.Text = 15.ToString();

            return;
        }

        /// <summary>
        /// routine für das erstmalige erstellen und für den Reset
        /// </summary>
        /// <param name="l_frm_datenbank_anlegen_neu"></param>
        /// <param name="l_fb_server_typ"></param>
        /// <param name="l_fb_ods_version"></param>
        /// <param name="l_fb_version"></param>
        internal static void p_v_server_typ_einstellen(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu,
            FbServerType? l_fb_server_typ,
            decimal? l_fb_ods_version,
            fb_enum.fb_version? l_fb_version
            )
        {
            cls_startwerte.p_v_default();

            l_frm_datenbank_anlegen_neu.p_fb_server_typ = null;

            l_frm_datenbank_anlegen_neu.p_fb_server_typ = l_fb_server_typ;
            p_v_ods_version_client_library_einstellen(
                l_frm_datenbank_anlegen_neu,
                l_fb_server_typ,
                l_fb_ods_version,
                l_fb_version
                );

            if (l_fb_server_typ == FbServerType.Embedded)
            {
                l_frm_datenbank_anlegen_neu.p_tb_fb_server_typ.Text =
                    System.Enum.GetName(typeof(FbServerType), FbServerType.Embedded);
                l_frm_datenbank_anlegen_neu.p_tb_fb_client_library.Text =
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library;
                l_frm_datenbank_anlegen_neu.p_tb_fb_data_source.Text = "localhost";
                l_frm_datenbank_anlegen_neu.p_tb_fb_port.Text = 3050.ToString();
            }
            else if (l_fb_server_typ == FbServerType.Default)
            {

                l_frm_datenbank_anlegen_neu.p_tb_fb_server_typ.Text =
                    System.Enum.GetName(typeof(FbServerType), FbServerType.Default);
                l_frm_datenbank_anlegen_neu.p_tb_fb_client_library.Text = string.Empty;
                l_frm_datenbank_anlegen_neu.p_tb_fb_data_source.Text = string.Empty;
                l_frm_datenbank_anlegen_neu.p_tb_fb_port.Text = 3050.ToString();
            }
            return;
        }

        /// <summary>
        /// routine für das erstmalige erstellen und für den Reset
        /// </summary>
        /// <param name="l_frm_datenbank_anlegen_neu"></param>
        /// <param name="l_fb_server_typ"></param>
        /// <param name="l_fb_ods_version"></param>
        /// <param name="l_fb_version"></param>
        internal static void p_v_ods_version_client_library_einstellen(
            frm_datenbank_anlegen_neu l_frm_datenbank_anlegen_neu,
            FbServerType? l_fb_server_typ,
            decimal? l_fb_ods_version,
            fb_enum.fb_version? l_fb_version
            )
        {
            cls_startwerte.p_v_default();

            string fehlermeldung = null;
            bool result = false;

            // zu Beginn alles löschen 
            l_frm_datenbank_anlegen_neu.p_fb_db_version = null;
            l_frm_datenbank_anlegen_neu.p_fb_db_client_library = string.Empty;

            if (l_fb_ods_version != null)
            {
                if (l_fb_ods_version == 11.2M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 11.2M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_25;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_25];
                }
                else if (l_fb_ods_version == 12.0M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 12.0M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_30;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_30];
                }
                else if (l_fb_ods_version == 13.0M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 13.0M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_40;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_40];
                }
                else if (l_fb_ods_version == 13.1M)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_ods_version = 13.1M;
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_50;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = (16384).ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_50];
                }
            }
            else if (l_fb_version != null)
            {
                if (l_fb_version == fb_enum.fb_version.FB_25)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_25;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_25];
                }
                else if (l_fb_version == fb_enum.fb_version.FB_30)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_30;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 8192.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_30];
                }
                else if (l_fb_version == fb_enum.fb_version.FB_40)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_40;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_40];
                }
                else if (l_fb_version == fb_enum.fb_version.FB_50)
                {
                    l_frm_datenbank_anlegen_neu.p_fb_db_version = fb_enum.fb_version.FB_50;
                    l_frm_datenbank_anlegen_neu.p_tb_fb_page_size.Text = 16384.ToString();
                    l_frm_datenbank_anlegen_neu.p_fb_db_client_library =
                        cls_statics.p_eigenschaften.p_programm_ordner + @"\" +
                        cls_statics.p_eigenschaften.p_dic_fb_client_libraries[fb_enum.fb_version.FB_50];
                }
            }
            else
            {
                cls_msgbox.p_f_frm_msgbox_warnung_ok(
                text: "Die ODS Version konnte nicht ermittelt werden.",
                s_true_moeglich: true
                );
            }
            if (l_fb_server_typ == FbServerType.Default)
            {
                l_frm_datenbank_anlegen_neu.p_fb_db_client_library = string.Empty;
            }
            // ist die Datei vorhanden?
            if (string.IsNullOrEmpty(l_frm_datenbank_anlegen_neu.p_fb_db_client_library) == false)
            {
                result = false;
                result = cls_dateisystem.p_f_datei_existiert(l_frm_datenbank_anlegen_neu.p_fb_db_client_library);
                if (result == false)
                {
                    fehlermeldung = string.Empty;
                    fehlermeldung += "Diese Datei existiert nicht : " + Environment.NewLine;
                    fehlermeldung += l_frm_datenbank_anlegen_neu.p_fb_db_client_library;

                    cls_meldungen.p_f_dateisystem_meldung(
                        fehlermeldung,
                        null
                        );
                }
            }


            // ODS Version
            try
            {
                l_frm_datenbank_anlegen_neu.p_tb_fb_ods_version.Text =
                    l_frm_datenbank_anlegen_neu.p_dic_fb_ods_versionen[l_frm_datenbank_anlegen_neu.p_fb_db_version];
            }
            catch
            {

            }
            if (l_fb_server_typ == FbServerType.Embedded)
            {
                l_frm_datenbank_anlegen_neu.p_tb_fb_client_library.Text = l_frm_datenbank_anlegen_neu.p_fb_db_client_library;
            }
            return;
        }


    }
}
