/*
 * Writes a default ini and reads it back. It then writes one registered server database with its
 * connection settings and a window position, as Beenden does, resets the settings as a new start
 * would, and reads the file again. Each connection field read back must equal what was set, and
 * the backup folder, the SQL history flag and the position must survive. Works on the shared
 * cls_statics.p_eigenschaften directly, without starting the program.
 */
using System.Collections.Generic;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ns_gartaria.tests
{
    public class cls_ini_tests
    {
        [Fact]
        public void ini_wird_geschrieben_und_wieder_eingelesen()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "gartaria_tests");
            Directory.CreateDirectory(ordner);
            string ini = Path.Combine(ordner, "ini_round_trip.ini");
            if (File.Exists(ini)) File.Delete(ini);
            string backup_ordner = Path.Combine(ordner, "backup");

            // Start wie in cls_ablauf: Eigenschaften, Standardwerte, ini Parameter, Backup Ordner aus den Optionen
            cls_statics.p_eigenschaften = new cls_eigenschaften();
            cls_statics.p_eigenschaften.p_v_default_einstellugen();
            cls_statics.p_eigenschaften.p_dic_ini_parameter = cls_listen.p_f_dic_ini_parameter_erstellen_eigene();
            // The backup folder is set after the parameter dictionary is built, since building it
            // would replace the value.
            cls_statics.p_eigenschaften.p_dic_ini_parameter["BackupOrdner"] = backup_ordner;

            Assert.True(cls_ini.p_f_default_ini_schreiben_eigene(ini));
            Assert.NotNull(cls_ini.p_f_ini_einlesen_in_liste(ini));

            var liste = new List<cls_ini_fb_datenbank_definition>();
            Assert.True(cls_ini.p_f_ini_auswerten_eigene_v2(ini, liste, cls_statics.p_eigenschaften.p_dt_darstellung));
            // The default ini registers no databases, while its backup folder is the one set
            // above.
            Assert.Empty(liste);
            Assert.Equal(backup_ordner, cls_statics.p_eigenschaften.p_ini_backup_ordner);

            // eine registrierte Server Datenbank und eine Fensterposition, geschrieben wie beim Beenden
            var db = new cls_fb_datenbank();
            db.p_fb_connection_string_builder = new FbConnectionStringBuilder
            {
                ServerType = FbServerType.Default,
                DataSource = "localhost",
                Database = "localhost:/daten/kunden.fdb",
                UserID = "SYSDBA",
                Password = "master=key",
                Role = "LESER",
                Charset = "UTF8",
                Dialect = 3,
                Port = 3051,
                PacketSize = 16384,
                Pooling = true,
                MinPoolSize = 1,
                MaxPoolSize = 50,
                ConnectionLifeTime = 15,
                FetchSize = 400,
            };
            db.p_fb_host = "localhost";
            db.p_fb_ods_version = 13.1m;
            db.p_fb_page_size = 8192;
            db.p_fb_anwender_daten_speichern = true;
            db.p_info = "Kunden";
            cls_statics.p_eigenschaften.p_dt_darstellung.Rows.Add("Datenbanken", "Datenbanken", "Position", 120, 80);
            cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben = true;

            Assert.True(cls_ini.p_f_ini_schreiben(new cls_fb_datenbanken { db }, ini));

            // nächster Start
            cls_statics.p_eigenschaften.p_v_default_einstellugen();
            liste = new List<cls_ini_fb_datenbank_definition>();
            Assert.True(cls_ini.p_f_ini_auswerten_eigene_v2(ini, liste, cls_statics.p_eigenschaften.p_dt_darstellung));

            Assert.True(cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben);
            Assert.Equal(backup_ordner, cls_statics.p_eigenschaften.p_ini_backup_ordner);
            // The position row added to p_dt_darstellung before writing comes back as its two
            // numbers.
            Assert.Equal(new[] { 120, 80 }, cls_allgemeine.p_f_darstellungsparameter_auslesen("Datenbanken", "Datenbanken", "Position"));

            var d = Assert.Single(liste);
            // A database registered with FbServerType.Default is read back with connection type
            // "D".
            Assert.Equal("D", d.p_fb_connection_typ);
            Assert.Equal(FbServerType.Default, d.p_fb_server_typ);
            Assert.Equal("localhost", d.p_fb_host);
            Assert.Equal("/daten/kunden.fdb", d.p_db_datei_komplett);
            Assert.Equal("SYSDBA", d.p_fb_user_id);
            Assert.Equal("master=key", d.p_fb_password);
            Assert.Equal("LESER", d.p_fb_role);
            Assert.Equal("UTF8", d.p_fb_charset);
            Assert.Equal(3, d.p_fb_dialect);
            Assert.Equal(13.1m, d.p_fb_ods_version);
            Assert.Equal(3051, d.p_fb_port);
            Assert.Equal(16384, d.p_fb_packet_size);
            Assert.Equal(8192, d.p_fb_page_size);
            Assert.True(d.p_fb_pooling);
            Assert.Equal(1, d.p_fb_min_pool_size);
            Assert.Equal(50, d.p_fb_max_pool_size);
            Assert.Equal(15, d.p_fb_lifetime);
            Assert.Equal(400, d.p_fb_fetch_size);
            Assert.Equal("Kunden", d.p_info);
        }
    }
}
