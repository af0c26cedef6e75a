/*
 * Opens, checks, reopens, closes and tears down Firebird connections held by cls_fb_datenbank
 * objects. Failures are reported through the shared cls_statics.p_eigenschaften.p_stop flag rather
 * than through exceptions. Each method validates its input in a one-pass for loop, then does its
 * work in a second one-pass loop whose break statements act as early exits; a local counter z
 * numbers each checkpoint passed to cls_stop.p_f_err. Opening runs p_f_fb_connection_open_first,
 * or teil_01 and teil_02, into p_f_fb_connection_reopen, which calls p_f_fb_connection_open and
 * p_f_role_checken. Closing runs attachment cleanup, p_f_fb_connection_close and
 * p_f_fb_connection_aufraeumen, per database or across a whole collection.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace ns_gartaria
{
    class cls_code_fb_verbindung
    {
        /// <summary>
        /// Calls Open on the existing connection and returns true only when Open did not throw and
        /// State then reads Open. The byte loops run at most once: y is 1, so x == y holds for x =
        /// 1 and fails after x++ makes it 2. Setting y to 0 when p_stop is set skips the second
        /// loop entirely and leaves the result false.
        /// </summary>
        internal static bool p_f_fb_connection_open(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            Exception l_exception = null;
            string l_err1 = null;

            bool l_boo_result = false;
            bool l_du_open = false;
            bool l_ist_erreichbar = false;

            int z = 0;
            int i_err = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            y = 1;

            for (x = 1; x == y; x++)
            {
                // This validating loop does not break after its check, so a null database object
                // is only reported here; the guard on y below is what keeps the open attempt from
                // touching it.
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
            }
            x = 0;

            // p_stop is read from shared state, so a flag left set by this null check, or already
            // set when the method was entered, prevents any open attempt.
            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (w = 1; w == y; w++)
            {
                try
                {
                    i_err = i_err + 1;
                    l_exception = null;
                    // Both markers are reset at the start of the attempt. l_du_open turns true
                    // only after Open returns, so it records success without the exception
                    // propagating out of the method.
                    l_du_open = false;
                    l_fb_datenbank.p_fb_connection.Open();
                    l_du_open = true;
                }
                catch (Exception ex)
                {
                    // The exception is kept instead of rethrown, so the diagnosis below can run
                    // and the method still returns a plain bool.
                    l_exception = ex;
                }
                if (l_exception != null)
                {
                    // The caught exception and the database object go to
                    // cls_exception.p_f_exception_auswerten, and its return value replaces
                    // l_exception; the diagnosis below runs only when that result is not null.
                    l_exception = cls_exception.p_f_exception_auswerten(l_fb_datenbank, l_exception, true);
                }
                if (l_du_open == false && l_exception != null)
                {
                    // For the default server type the machine type is reset to none and the host
                    // in DataSource is probed through cls_netzwerk.p_f_rechner_ist_erreichbar. An
                    // unreachable host is reported through cls_stop.p_f_err, and if p_stop is then
                    // set the loop ends before any hint text is built.
                    if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Default)
                    {
                        // 0 == remote connection
                        l_fb_datenbank.p_en_rechner_typ = pc_enum.rechner_typ.none;

                        l_ist_erreichbar = false;
                        l_ist_erreichbar = cls_netzwerk.p_f_rechner_ist_erreichbar(l_fb_datenbank, l_fb_datenbank.p_fb_connection_string_builder.DataSource, true);

                        // Checkpoint numbers depend on the server type. With Default, z is 2 here,
                        // and the two checks after the diagnosis become 3 and 4. With Embedded
                        // this step is skipped, so they are 2 and 3.
                        z = z + 1;
                        if (l_ist_erreichbar == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                    else if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Embedded)
                    {
                        // 1 == local connection
                        l_fb_datenbank.p_en_rechner_typ = pc_enum.rechner_typ.lokal;
                    }
                    // The hint text depends on p_en_rechner_typ as it stands after the
                    // reachability probe. lokal lists the server service, the database or alias,
                    // the user and the ODS version. netzwerk adds that every needed machine must
                    // be running. none shows no text at all. Embedded connections get the local
                    // style of hint whenever this failure branch is reached.
                    if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Default)
                    {
                        // remote connection
                        if (l_fb_datenbank.p_en_rechner_typ == ns_gartaria.pc_enum.rechner_typ.lokal)
                        {
                            l_err1 = string.Empty;
                            l_err1 += "Es konnte keine Verbindung zur Datenbank hergestellt werden." + System.Environment.NewLine;
                            l_err1 += "Stellen Sie sicher dass" + System.Environment.NewLine;
                            l_err1 += "- der Server Dienst gestartet ist" + System.Environment.NewLine;
                            // When the database is addressed through an alias, the hint asks for
                            // the alias definition and its target database instead of only the
                            // database file.
                            if (l_fb_datenbank.p_ist_datenbank_alias == false)
                            {
                                l_err1 += "- die Datenbank existiert" + System.Environment.NewLine;
                            }
                            else
                            {
                                l_err1 += "- dass der angegebene \"Alias\" definiert ist" + System.Environment.NewLine;
                                l_err1 += "- die zugehörende Datenbank existiert" + System.Environment.NewLine;
                            }
                            l_err1 += "- der Anwender (User) angelegt ist" + System.Environment.NewLine;
                            l_err1 += "- die Datenbank ODS Version vom\r\n  Server Dienst unterstützt wird.";
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_err1);
                        }
                        else if (l_fb_datenbank.p_en_rechner_typ == ns_gartaria.pc_enum.rechner_typ.netzwerk)
                        {
                            l_err1 = string.Empty;
                            l_err1 += "Es konnte keine Verbindung zur Datenbank hergestellt werden." + System.Environment.NewLine;
                            l_err1 += "Stellen Sie sicher dass" + System.Environment.NewLine;
                            l_err1 += "- alle erforderlichen Rechner gestartet sind" + System.Environment.NewLine;
                            l_err1 += "- der Server Dienst gestartet ist" + System.Environment.NewLine;
                            l_err1 += "- die Datenbank existiert" + System.Environment.NewLine;
                            l_err1 += "- der Anwender (User) angelegt ist" + System.Environment.NewLine;
                            l_err1 += "- die Datenbank ODS Version vom\r\n  Server Dienst unterstützt wird.";
                            cls_msgbox.p_f_frm_msgbox_warnung_ok(l_err1);
                        }
                    }
                    else if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Embedded)
                    {
                        l_err1 = string.Empty;
                        l_err1 += "Es konnte keine Verbindung zur Datenbank hergestellt werden." + System.Environment.NewLine;
                        l_err1 += "Stellen Sie sicher dass" + System.Environment.NewLine;
                        if (l_fb_datenbank.p_ist_datenbank_alias == false)
                        {
                            l_err1 += "- die Datenbank existiert" + System.Environment.NewLine;
                        }
                        else
                        {
                            l_err1 += "- der angegebene \"Alias\" definiert ist" + System.Environment.NewLine;
                            l_err1 += "- die zugehörende Datenbank existiert" + System.Environment.NewLine;
                        }
                        l_err1 += "- der Anwender (User) angelegt ist" + System.Environment.NewLine;
                        l_err1 += "- die Datenbank ODS Version vom\r\n  Server Dienst unterstützt wird.";
                        cls_msgbox.p_f_frm_msgbox_warnung_ok(l_err1);
                    }
                }

                // A failed Open reaches this checkpoint even when the evaluated exception came
                // back null and no hint was shown. The value stored in p_stop comes from
                // cls_stop.p_f_err, so whether the loop ends here is decided there.
                z = z + 1;
                if (l_du_open == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                // Open returning without an exception is not taken as proof on its own. State must
                // also read Open before success is logged and the result is set.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung erfogreich hergestellt");
                l_boo_result = true;
            }
            x = 0;

            l_exception = null;

            return l_boo_result;
        }
        /// <summary>
        /// Opens a database on first use. It checks the object, its connection and its builder, and
        /// asks for credentials when needed. It then runs builder filling, connection string
        /// refresh, reopen, charset reading, dialect reading and client library definition in that
        /// order. A failing step goes through cls_stop.p_f_err and ends the pass. True is returned
        /// when every step passed or the connection was already open.
        /// </summary>
        internal static bool p_f_fb_connection_open_first(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            frm_datenbank_anmeldung l_frm_db_login = null;

            DialogResult l_result = DialogResult.None;

            bool l_boo_du_ende = false;
            bool l_boo_result = false;

            int z = 0;
            int i_err = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            y = 1;
            w = 1;

            // Unlike the validation in p_f_fb_connection_open, this loop breaks after each check
            // once p_stop is set. That way a null database object is never dereferenced by the
            // following member checks.
            for (; w == y; w++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection_string_builder == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            w = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (x = 1; x == y; x++)
            {
                // The login dialog appears when the builder has no user name, or when the current
                // program function is datenbank_anmelden_als. An explicit request to log in as
                // another user therefore asks again even if a user is already stored.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.UserID) == true
                    || cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datenbank_anmelden_als)
                {
                    l_frm_db_login = null;

                    if (1 == 1)
                    {
                        l_frm_db_login = new frm_datenbank_anmeldung();

                        l_boo_du_ende = false;
                        l_boo_du_ende = l_frm_db_login.p_f_initialisieren(l_fb_datenbank, pc_enum.frm_datenbank_anmeldung_modus.anmelden_als);

                        l_frm_db_login.p_frm_titel = "GartaRia - Anmeldung";

                        // p_abbruch is cleared right before the dialog, so afterwards it reflects
                        // only this dialog. Any result other than OK sets it, ends the loop and
                        // returns false without a p_stop checkpoint.
                        cls_statics.p_eigenschaften.p_abbruch = false;

                        l_result = DialogResult.None;
                        // ShowDialog blocks until the form closes; the form object is kept in
                        // l_frm_db_login so it can be closed and disposed after the loop.
                        l_result = l_frm_db_login.ShowDialog();
                        if (l_result != DialogResult.OK)
                        {
                            cls_statics.p_eigenschaften.p_abbruch = true;
                            x = 0;
                            break;
                        }
                    }

                }


                // An already open connection counts as success and skips every later step here,
                // including charset and dialect reading and the flag updates.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geöffnet");
                }
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_boo_result = true;
                    break;
                }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung öffnen ...");

                // For embedded connections a missing native client library is defined before the
                // builder is filled. Its failure ends the pass before any connection string is
                // generated.
                if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Embedded)
                {
                    // 1 == local connection
                    if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary) == true)
                    {
                        {
                            // Embedded mode und keine ClientLibrary 
                            l_boo_du_ende = false;
                            l_boo_du_ende = cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);
                            z = z + 1;
                            if (l_boo_du_ende == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                        }
                    }
                }

                // This exit sets no p_stop and shows no message, so the caller sees only a false
                // result.
                if (cls_statics.p_eigenschaften.p_lite_version == true && l_fb_datenbank.p_fb_ods_version == null)
                {
                    // die Datenbank darf nur mit einer Firebird Version geöffnet werden falls die ODS Version gefunden werden konnte
                    break; // x
                }

                l_boo_du_ende = false;
                // Order matters. The builder is filled first, the connection string is then
                // refreshed from it, and only then is the connection reopened, so the open uses
                // the values just set.
                l_boo_du_ende = p_f_connection_string_builder_befuellen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_boo_du_ende = false;
                l_boo_du_ende = l_fb_datenbank.p_f_connection_string_aktualisieren();
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                l_boo_du_ende = false;
                // p_f_fb_connection_reopen does the open itself and closes the connection again if
                // it fails, so a false result here leaves no half-open connection behind.
                l_boo_du_ende = p_f_fb_connection_reopen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    // ServerVersion and PacketSize are read from the live connection only when it
                    // is open. Writing PacketSize back into the builder makes later connection
                    // strings carry the value the open connection reports.
                    l_fb_datenbank.p_fb_server_version = l_fb_datenbank.p_fb_connection.ServerVersion;
                    l_fb_datenbank.p_fb_connection_string_builder.PacketSize = l_fb_datenbank.p_fb_connection.PacketSize;
                }

                cls_loggen.p_v_meldung_loggen("Charset auslesen ...");

                l_boo_du_ende = false;
                // Charset and dialect are read after the reopen, with the database object that now
                // holds the opened connection.
                l_boo_du_ende = cls_code_fb_charset.p_f_charset_auslesen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                cls_loggen.p_v_meldung_loggen("Dialect auslesen ...");

                l_boo_du_ende = false;
                l_boo_du_ende = cls_code_fb_dialekt.p_f_dialect_auslesen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_boo_du_ende = false;
                // The client library is defined again here, even when it was already defined above
                // for an embedded connection without one.
                l_boo_du_ende = cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Both flags are cleared before the refresh and set again below from the real
                // connection State. If the refresh fails, the database stays marked neither open
                // nor cleaned up.
                l_fb_datenbank.p_db_ist_geoeffnet = false;
                l_fb_datenbank.p_db_ist_aufgeraeumt = false;

                l_boo_du_ende = false;
                l_boo_du_ende = l_fb_datenbank.p_f_connection_string_aktualisieren();
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // These three State checks are independent ifs rather than an else chain. Each
                // reads State again, but together they log one line and set the flags to match the
                // current state.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet");
                }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geöffnet");
                }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    // p_fb_db_war_geoeffnet is set but never reset by these methods.
                    // p_f_alle_datenbank_verbindungen_trennen_komplett relies on it to skip
                    // databases that were never opened.
                    l_fb_datenbank.p_fb_db_war_geoeffnet = true;
                    l_fb_datenbank.p_db_ist_geoeffnet = true;
                }

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = false;
                }

                // The result is true even when State is not Open at this point, as long as no step
                // ended the pass through p_stop.
                l_boo_result = true;
            }
            y = 0;

            // After the loop, however it ended, the login form is closed and disposed, but only if
            // it was created and is not already disposed. Errors there go to cls_try.p_f_err with
            // i_err as the step number, which is 1 for this single try block.
            if (l_frm_db_login != null)
            {
                if (l_frm_db_login.IsDisposed == false)
                {
                    try
                    {
                        i_err = i_err + 1;
                        l_frm_db_login.Close();
                        l_frm_db_login.Dispose();
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_err));
                    }
                }
            }

            l_frm_db_login = null;

            return l_boo_result;
        }
        /// <summary>
        /// Threaded variant of the first open. When a login is needed, it starts
        /// cls_async_thread_frm_datenbank_anmeldung with the database object and returns true as
        /// soon as a Task comes back. That Task is not awaited, so true means the dialog was
        /// started, not that the database is open. When no login is needed and the connection is
        /// closed, it runs p_f_fb_connection_open_first_teil_02 directly.
        /// </summary>
        internal static bool p_f_fb_connection_open_first_teil_01(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            cls_async_thread_frm_datenbank_anmeldung l_frm_db_login = null; // thread version

            bool l_boo_du_ende = false;
            bool l_boo_result = false;

            int z = 0;

            byte i = 0;
            byte h = 0;


            l_boo_result = false;

            i = 1;

            for (h = 1; h == i; h++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }    
            
            }
            h = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { i = 0; }

            for (h = 1; h == i; h++)
            {
                // Uses the same login condition as p_f_fb_connection_open_first: an empty user
                // name, or the datenbank_anmelden_als program function.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.UserID) == true
                    || cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datenbank_anmelden_als)
                {
                    l_frm_db_login = null;

                    if (1 == 1)
                    {
                        l_frm_db_login = new cls_async_thread_frm_datenbank_anmeldung(); // thread version

                        // l_task exists only as a local variable, so nothing in this method
                        // observes when the started Task completes or whether it fails.
                        System.Threading.Tasks.Task l_task = l_frm_db_login.p_v_thread_start_async(l_fb_datenbank);
                        l_boo_result = true;
                        break; // x
                    }
                }

                // As in the synchronous variant, an open connection returns true at once without
                // running teil_02.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geöffnet");
                }
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_boo_result = true;
                    break; // x
                }

                // thread version

                l_boo_du_ende = false;
                // Without a login dialog, the remaining open steps run synchronously on the
                // calling thread, and their result decides this method's result.
                l_boo_du_ende = p_f_fb_connection_open_first_teil_02(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; } // x

                l_boo_result = true;
            }
            h = 0;

            return l_boo_result;
        }
        /// <summary>
        /// Performs the actual first open once credentials are known. It follows the steps of
        /// p_f_fb_connection_open_first, and also clears the client library for server connections,
        /// derives the maximum name length from the ODS version, and finally hands over to the
        /// database object's p_f_db_oeffnen_und_anzeigen_teil_02. Unlike
        /// p_f_fb_connection_open_first, it does not return early when the connection is already
        /// open.
        /// </summary>
        internal static bool p_f_fb_connection_open_first_teil_02(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            string l_txt_fehler1 = null;

            bool l_boo_du_ende = false;
            bool l_boo_result = false;

            int z = 0;

            byte i = 0;
            byte h = 0;


            l_boo_result = false;

            i = 1;

            for (h = 1; h == i; h++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            h = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { i = 0; }

            for (h = 1; h == i; h++)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung öffnen ...");

                // For the default server type any client library left in the builder is cleared
                // before the builder is filled. A server connection is then built without a
                // library path.
                if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Default)
                {
                    // 0 == remote connection
                    l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = string.Empty;
                }
                if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Embedded)
                {
                    // 1 == local connection
                    if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary) == true)
                    {
                        {
                            // Embedded mode und keine ClientLibrary 
                            l_boo_du_ende = false;
                            l_boo_du_ende = cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);
                            z = z + 1;
                            if (l_boo_du_ende == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                        }
                    }
                }

                // As in p_f_fb_connection_open_first, a lite version with an unknown ODS version
                // leaves the loop with false and no p_stop.
                if (cls_statics.p_eigenschaften.p_lite_version == true && l_fb_datenbank.p_fb_ods_version == null)
                {
                    // die Datenbank darf nur mit einer Firebird Version geöffnet werden falls die ODS Version gefunden werden konnte
                    break; // x
                }

                l_boo_du_ende = false;
                // Fill, refresh and reopen run in the same order as in
                // p_f_fb_connection_open_first, so the reopen uses a connection string generated
                // from the just-filled builder.
                l_boo_du_ende = p_f_connection_string_builder_befuellen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_boo_du_ende = false;
                l_boo_du_ende = l_fb_datenbank.p_f_connection_string_aktualisieren();
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }


                l_boo_du_ende = false;
                l_boo_du_ende = p_f_fb_connection_reopen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // Server version and packet size are copied only from an open connection; after a
                // successful reopen that is the normal case.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_fb_datenbank.p_fb_server_version = l_fb_datenbank.p_fb_connection.ServerVersion;
                    l_fb_datenbank.p_fb_connection_string_builder.PacketSize = l_fb_datenbank.p_fb_connection.PacketSize;
                }

                cls_loggen.p_v_meldung_loggen("Charset auslesen ...");

                l_boo_du_ende = false;
                l_boo_du_ende = cls_code_fb_charset.p_f_charset_auslesen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                cls_loggen.p_v_meldung_loggen("Dialect auslesen ...");

                l_boo_du_ende = false;
                l_boo_du_ende = cls_code_fb_dialekt.p_f_dialect_auslesen(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_boo_du_ende = false;
                l_boo_du_ende = cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // The maximum name length is derived only when the ODS version is known. If the
                // field is 0 afterwards, either because the version was null or because the lookup
                // gave 0, the user is warned and the checkpoint below ends the open.
                if (l_fb_datenbank.p_fb_ods_version != null) { l_fb_datenbank.p_fb_namen_max_laenge = cls_code_fb_ods_version.p_f_max_anz_zeichen_aus_fb_ods_version(l_fb_datenbank.p_fb_ods_version); }
                if (l_fb_datenbank.p_fb_namen_max_laenge == 0)
                {
                    l_txt_fehler1 = string.Empty;
                    l_txt_fehler1 = "Die Version der Datenbank konnte nicht eindeutig bestimmt werden.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_txt_fehler1);
                }
                z = z + 1;
                if (l_fb_datenbank.p_fb_namen_max_laenge == 0)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // The open and cleaned-up flags are cleared before the final refresh and set again
                // below from State, as in the synchronous variant.
                l_fb_datenbank.p_db_ist_geoeffnet = false;
                l_fb_datenbank.p_db_ist_aufgeraeumt = false;

                l_boo_du_ende = false;
                l_boo_du_ende = l_fb_datenbank.p_f_connection_string_aktualisieren();
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet");
                }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geöffnet");
                }

                // p_fb_db_war_geoeffnet is set here as well, so databases opened through the
                // threaded path are also included when all connections are closed later.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_fb_datenbank.p_fb_db_war_geoeffnet = true;
                    l_fb_datenbank.p_db_ist_geoeffnet = true;
                }

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = false;
                }

                l_boo_du_ende = false;
                // Only after the flags are set does the database object continue with
                // p_f_db_oeffnen_und_anzeigen_teil_02. Its failure is the last checkpoint and
                // makes the result false even though the connection may already be open.
                l_boo_du_ende = l_fb_datenbank.p_f_db_oeffnen_und_anzeigen_teil_02(l_fb_datenbank);
                z = z + 1;
                if (l_boo_du_ende == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; } // x

                l_boo_result = true;
            }
            h = 0;

            return l_boo_result;
        }
        /// <summary>
        /// Opens the connection through p_f_fb_connection_open and then checks the role through
        /// p_f_role_checken. Any failed run closes the connection again via
        /// p_f_fb_connection_close. A connection that is already open returns true at once, so
        /// repeated calls do not reopen it.
        /// </summary>
        internal static bool p_f_fb_connection_reopen(cls_fb_datenbank l_fb_datenbank)
        {
            // setzt p_connection_string_builder neu zusammen
            // schließt Datenbankverbindung wieder falls eine bestehende Verbindung nicht mehr gültig ist

            cls_startwerte.p_v_default();

            ConnectionState l_db_connection_state_alt = ConnectionState.Closed;

            bool l_du_open = false;
            bool l_boo_result = false;
            bool l_user_role_ist_gueltig = false;

            int z = 0;
            int i_err = 0;

            byte y = 0;
            byte l_byte_trans = 0;
            byte x = 0;


            l_boo_result = false;

            y = 1;
            x = 1;

            // The checks run in order and break on p_stop, so the null database object is caught
            // before its connection and builder are read.
            for (; x == y; x++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection_string_builder == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                z = z + 1;
                // The empty connection string check passes false for all three flags to
                // cls_stop.p_f_err, unlike the null checks above, so this case is reported with
                // different options.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.ConnectionString) == true)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (l_byte_trans = 1; l_byte_trans == y; l_byte_trans++)
            {
                // The already-open exit returns true before any builder or flag is touched, and
                // the cleanup after the loop is skipped because the result is true.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geöffnet");
                }
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_boo_result = true;
                    break; // x
                }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung öffnen ...");

                // Unlike the open_first methods, this check does not look at ServerType. An empty
                // client library is defined for any server type before the builder is filled.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary) == true)
                {
                    // Embedded mode und keine ClientLibrary 
                    l_du_open = false;
                    l_du_open = cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);
                    z = z + 1;
                    if (l_du_open == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }

                l_du_open = false;
                l_du_open = p_f_connection_string_builder_befuellen(l_fb_datenbank);
                z = z + 1;
                if (l_du_open == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                try
                {
                    i_err = i_err + 1;
                    l_du_open = false;
                    // With a DataSource, the builder's string is pushed into the connection.
                    // Without one, and only for a closed, cleaned-up connection that is not marked
                    // open, the connection's own string is copied back into the builder, so the
                    // builder matches the last used connection before the open.
                    if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.DataSource) == false)
                    {
                        l_fb_datenbank.p_fb_connection.ConnectionString = l_fb_datenbank.p_fb_connection_string_builder.ConnectionString;
                    }
                    else
                    {
                        if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                        {
                            if (l_fb_datenbank.p_db_ist_aufgeraeumt == true)
                            {
                                if (l_fb_datenbank.p_db_ist_geoeffnet == false)
                                {
                                    // beim 2ten aufruf wird die eigentlich aktive Datenbank geschlossen
                                    // deshalb muß vorher der ConnectionString wieder zurückgesetzt werden
                                    l_fb_datenbank.p_fb_connection_string_builder.ConnectionString = l_fb_datenbank.p_fb_connection.ConnectionString;
                                }
                            }
                        }
                    }
                    l_du_open = true;
                }
                catch (Exception ex)
                {
                    // An exception while assigning the connection string is reported with i_err 1
                    // but does not end the pass; the null checks that follow decide whether to
                    // continue.
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_err));
                }
                if (l_fb_datenbank.p_fb_connection == null) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection.ConnectionString == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // The authorisation flag is reset before the open. It becomes true again only when
                // the connection opens, and is cleared once more if the role check fails.
                l_db_connection_state_alt = l_fb_datenbank.p_fb_connection.State;
                l_fb_datenbank.p_fb_anwender_ist_berechtigt = false;

                l_fb_datenbank.p_db_ist_geoeffnet = false;
                l_fb_datenbank.p_db_ist_aufgeraeumt = false;

                l_du_open = false;
                // The connection string is refreshed after the flags are cleared and before Open,
                // so the open sees the string prepared above.
                l_du_open = l_fb_datenbank.p_f_connection_string_aktualisieren();
                z = z + 1;
                if (l_du_open == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_du_open = false;
                // p_f_fb_connection_open performs Open, shows the connection failure hints and
                // logs success. Its false result becomes one more checkpoint here.
                l_du_open = p_f_fb_connection_open(l_fb_datenbank);

                z = z + 1;
                if (l_du_open == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // One checkpoint number covers the three State tests below. With State not Open,
                // the open flag is cleared, a log line is written and cls_stop.p_f_err is called,
                // all with the same z.
                z = z + 1;
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = false;
                }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geöffnet");
                }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet");
                }
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_fb_datenbank.p_fb_anwender_ist_berechtigt = true;
                    l_fb_datenbank.p_fb_db_war_geoeffnet = true;
                    l_fb_datenbank.p_db_ist_geoeffnet = true;
                }

                // When the connection is Open here, p_f_role_checken does not call back into this
                // method. A rejected role clears p_fb_anwender_ist_berechtigt and ends the pass
                // through its checkpoint.
                l_user_role_ist_gueltig = false;
                l_user_role_ist_gueltig = p_f_role_checken(l_fb_datenbank);

                if (l_user_role_ist_gueltig == false)
                {
                    l_fb_datenbank.p_fb_anwender_ist_berechtigt = false;
                }

                z = z + 1;
                if (l_user_role_ist_gueltig == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_boo_result = true;
            }
            y = 0;

            // Any failed run closes the connection, including one ended in the validation loop. A
            // run left through the already-open exit has a true result and is not touched.
            if (cls_statics.p_eigenschaften.p_stop == true
                || l_boo_result == false)
            {
                p_f_fb_connection_close(l_fb_datenbank);
            }

            return l_boo_result;
        }
        /// <summary>
        /// Shuts one database down completely. It optionally reopens a closed connection so that
        /// attachments can be inspected, then cleans attachments, closes the connection and cleans
        /// up. With l_fb_db_connection_open false, a connection that is not open ends the method
        /// with false and nothing is closed or cleaned up.
        /// </summary>
        internal static bool p_f_fb_connection_komplett_schliessen_v2(cls_fb_datenbank l_fb_datenbank, bool l_fb_db_connection_open)
        {
            cls_startwerte.p_v_default();

            bool l_boo_result = false;
            bool l_du_connection = false;
            int z = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;

            l_boo_result = false;

            y = 1;

            for (x = 1; x == y; x++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (w = 1; w == y; w++)
            {
                // The program function is set before the state check, so it remains
                // programm_schliessen even when the method returns false early.
                cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion = pc_enum.programm_funktion.programm_schliessen;

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    if (l_fb_db_connection_open == false)
                    {
                        break; // x
                    }
                    if (l_fb_db_connection_open == true)
                    {
                        l_du_connection = false;
                        // With l_fb_db_connection_open true, a closed connection is reopened so
                        // that the attachment query can run. A failed reopen has already closed it
                        // again and ends the shutdown here.
                        l_du_connection = p_f_fb_connection_reopen(l_fb_datenbank);

                        z = z + 1;
                        if (l_du_connection == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }

                l_du_connection = false;
                // Attachment cleanup is told it may reopen but not close; closing follows as a
                // separate step. A failure is logged and p_stop is cleared so it does not abort
                // the shutdown. Whether the shutdown stops then depends on what cls_stop.p_f_err
                // returns for the all-false flags.
                l_du_connection = p_f_fb_connection_attachments_bereinigen(l_fb_datenbank, true, false);
                if (l_du_connection == false || cls_statics.p_eigenschaften.p_stop == true)
                {
                    cls_loggen.p_v_meldung_loggen("Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll");
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { cls_statics.p_eigenschaften.p_stop = false; }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                z = z + 1;
                if (l_du_connection == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_du_connection = false;
                // The close comes after the attachment query because that query needs the open
                // connection.
                l_du_connection = p_f_fb_connection_close(l_fb_datenbank);

                z = z + 1;
                if (l_du_connection == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_du_connection = false;
                // p_f_fb_connection_aufraeumen gets true, so it closes the connection itself only
                // if the previous step left it open.
                l_du_connection = p_f_fb_connection_aufraeumen(l_fb_datenbank, true);

                z = z + 1;
                if (l_du_connection == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_boo_result = true;
            }
            w = 0;

            return l_boo_result;
        }
        /// <summary>
        /// Reads the own attachment id with CURRENT_CONNECTION from RDB$DATABASE, then selects the
        /// rows of MON$ATTACHMENTS whose id differs, which are the other attachments to this
        /// database; their count ends up in i_erg. l_fb_db_connection_open controls whether a
        /// closed connection is reopened, and l_fb_db_connection_close controls whether it is
        /// closed afterwards.
        /// </summary>
        internal static bool p_f_fb_connection_attachments_bereinigen(cls_fb_datenbank l_fb_datenbank, bool l_fb_db_connection_open, bool l_fb_db_connection_close)
        {
            cls_startwerte.p_v_default();

            cls_datatable l_selected_table = null;
            object l_object = null;
            string l_sql_cmd = null;

            int i_erg = 0;

            bool l_du_connection = false;
            bool l_boo_result = false;


            int z = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            y = 1;

            for (x = 1; x == y; x++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (w = 1; w == y; w++)
            {
                // With a closed connection and l_fb_db_connection_open false, the loop ends
                // without p_stop. The closing loop below still runs, and the method returns true
                // without having read anything.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    if (l_fb_db_connection_open == false)
                    {
                        break; // x
                    }
                    if (l_fb_db_connection_open == true)
                    {
                        l_du_connection = false;
                        l_du_connection = p_f_fb_connection_reopen(l_fb_datenbank);

                        z = z + 1;
                        if (l_du_connection == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung Attachments bereinigen ...");

                l_sql_cmd = string.Empty;
                l_sql_cmd = "SELECT CURRENT_CONNECTION FROM \"RDB$DATABASE\";";

                l_selected_table = null;
                l_selected_table = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, l_sql_cmd);
                // A failed read of the own id clears p_stop and leaves the loop, so this case also
                // ends with true unless the optional close fails.
                if (l_selected_table == null)
                {
                    if (cls_statics.p_eigenschaften.p_stop == true) { cls_statics.p_eigenschaften.p_stop = false; }
                }
                if (l_selected_table == null) { break; }

                i_erg = 0;
                i_erg = l_selected_table.Rows.Count;

                // Exactly one row is expected from RDB$DATABASE. Any other count calls
                // cls_meldungen.p_v_todo and then goes through a checkpoint.
                if (i_erg != 1)
                {
                    cls_meldungen.p_v_todo();
                }

                z = z + 1;
                if (i_erg != 1)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_object = null;
                // The first column of the first row holds the own attachment id; a DBNull value is
                // treated as a failure.
                l_object = l_selected_table.Rows[0][0];

                z = z + 1;
                if (l_object == DBNull.Value)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_sql_cmd = string.Empty;
                // cls_texte.p_f_format inserts the id into the statement. For example, an id of 42
                // gives a WHERE clause of "MON$ATTACHMENT_ID" <> 42.
                l_sql_cmd = cls_texte.p_f_format("SELECT * FROM \"MON$ATTACHMENTS\" WHERE \"MON$ATTACHMENT_ID\" <> {0};", l_object);
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_selected_table = null;
                l_selected_table = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, l_sql_cmd);
                z = z + 1;
                if (l_selected_table == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                i_erg = 0;
                // The row count of the other attachments is the last value computed in this loop.
                // No further step reads it before the optional close.
                i_erg = l_selected_table.Rows.Count;
            }
            w = 0;

            // The y guard is reused here. A p_stop left set by the query loop skips the closing
            // step, and the result stays false.
            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (x = 1; x == y; x++)
            {
                if (l_fb_db_connection_close == true)
                {
                    l_du_connection = false;
                    l_du_connection = p_f_fb_connection_close(l_fb_datenbank);

                    z = z + 1;
                    if (l_du_connection == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }

                l_boo_result = true;
            }
            x = 0;

            // The table last assigned is disposed on every path; on the early exits it may still
            // be null.
            l_selected_table = cls_dispose.p_f_dispose_cls_datatable(l_selected_table);
            l_selected_table = null;

            l_object = null;

            return l_boo_result;
        }
        /// <summary>
        /// Closes the connection and clears its pool. A connection that is already Closed returns
        /// true at once, without ClearPool. Otherwise Close is attempted, p_db_ist_geoeffnet is set
        /// from the resulting State, and FbConnection.ClearPool runs only after State reads Closed.
        /// Exceptions from Close and ClearPool are caught and reported with i_err 1 and 2.
        /// </summary>
        internal static bool p_f_fb_connection_close(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_boo_result = false;
            bool l_boo_try_ok = false;

            int z = 0;
            int i_err = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            y = 1;

            for (x = 1; x == y; x++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (w = 1; w == y; w++)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung schliessen ...");

                // Closed is the only state accepted as already done; any other state, such as
                // Broken, goes through Close.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geschlossen");
                    l_boo_result = true;
                    break;
                }

                try
                {
                    i_err = i_err + 1;
                    l_boo_try_ok = false;
                    l_fb_datenbank.p_fb_connection.Close();
                    l_boo_try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_err));
                }

                z = z + 1;
                // There is no break after this checkpoint. The log lines and the open flag are
                // still updated from the real State, and the p_stop test after the next checkpoint
                // ends the loop for either failure.
                if (l_boo_try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }

                if (l_fb_datenbank.p_fb_connection.State == System.Data.ConnectionState.Closed)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geschlossen");
                }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geschlossen");
                }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = false;
                }
                // The open flag stays true for any state other than Closed, so callers keep
                // treating a connection that did not close as open.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = true;
                }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                try
                {
                    i_err = i_err + 1;
                    l_boo_try_ok = false;
                    // ClearPool removes the pooled connections for this connection's string, so a
                    // later Open cannot reuse one of them.
                    FbConnection.ClearPool(l_fb_datenbank.p_fb_connection);
                    l_boo_try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_err));
                }

                z = z + 1;
                if (l_boo_try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                l_boo_result = true;
            }
            w = 0;

            return l_boo_result;
        }
        /// <summary>
        /// Final cleanup of a connection. It optionally closes the connection, clears the builder
        /// when the program is ending, clears the pool and marks p_db_ist_aufgeraeumt. It disposes
        /// the connection only when the connection is closed and the program is ending. With
        /// l_fb_db_connection_close false, a connection that is not closed ends the method with
        /// false and nothing cleaned up.
        /// </summary>
        internal static bool p_f_fb_connection_aufraeumen(cls_fb_datenbank l_fb_datenbank, bool l_fb_db_connection_close)
        {
            cls_startwerte.p_v_default();

            bool l_boo_result = false;
            bool l_du_schliessen = false;
            bool l_boo_try_ok = false;
            bool l_boo_dispose_ok = false;

            int z = 0;
            int i_err = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            y = 1;

            for (x = 1; x == y; x++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                z = z + 1;
                if (l_fb_datenbank.p_fb_connection_string_builder == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (w = 1; w == y; w++)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung aufräumen ...");

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geschlossen");
                }

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                {
                    if (l_fb_db_connection_close == false) { break; } // x
                    if (l_fb_db_connection_close == true)
                    {
                        l_du_schliessen = false;
                        l_du_schliessen = p_f_fb_connection_close(l_fb_datenbank);

                        z = z + 1;
                        if (l_du_schliessen == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                        }
                        if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                    }
                }

                // The builder is cleared only while the program is ending, because a cleared
                // builder could not serve a later reopen. A failure is logged as not aborting and
                // reported with all-false flags; whether it stops the cleanup depends on what
                // cls_stop.p_f_err returns.
                if (cls_statics.p_eigenschaften.p_das_programm_wird_beendet == true)
                {
                    try
                    {
                        i_err = i_err + 1;
                        l_boo_try_ok = false;
                        l_fb_datenbank.p_fb_connection_string_builder.Clear();
                        l_boo_try_ok = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_err));
                    }

                    if (l_boo_try_ok == false)
                    {
                        cls_loggen.p_v_meldung_loggen("Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll");
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                    z = z + 1;
                    if (l_boo_try_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", z));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }

                try
                {
                    i_err = i_err + 1;
                    l_boo_try_ok = false;
                    // The pool is cleared here even when p_f_fb_connection_close already did so,
                    // because this method can also run on a connection that was closed elsewhere.
                    FbConnection.ClearPool(l_fb_datenbank.p_fb_connection);
                    l_boo_try_ok = true;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_err));
                }

                z = z + 1;
                if (l_boo_try_ok == false)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                // The cleaned-up flag is set before the dispose step. p_f_fb_connection_reopen
                // checks it, together with a closed connection not marked open, before copying the
                // connection string back into the builder.
                l_fb_datenbank.p_db_ist_aufgeraeumt = true;


                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = false;

                    if (l_fb_datenbank.p_fb_connection != null)
                    {
                        // Dispose happens only while the program is ending; otherwise the closed
                        // connection object stays available for a later reopen.
                        if (cls_statics.p_eigenschaften.p_das_programm_wird_beendet == true)
                        {
                            try
                            {
                                i_err = i_err + 1;
                                l_boo_dispose_ok = false;
                                l_fb_datenbank.p_fb_connection.Dispose();
                                l_boo_dispose_ok = true;
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_err));
                            }

                            z = z + 1;
                            if (l_boo_dispose_ok == false)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                            }
                            if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                        }
                    }
                }

                // Open is assumed for any state other than Closed, mirroring the rule in
                // p_f_fb_connection_close.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = true;
                }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist aufgeräumt");
                l_boo_result = true;
            }
            w = 0;

            return l_boo_result;
        }

        /// <summary>
        /// Returns true at the first database in the collection whose connection reports Open. An
        /// empty collection gives false. A null collection is reported through cls_stop.p_f_err and
        /// also returns false.
        /// </summary>
        internal static bool p_f_datenbank_verbindungen_noch_geoeffnet(cls_fb_datenbanken l_fb_datenbanken)
        {
            cls_startwerte.p_v_default();

            cls_fb_datenbank l_item_fb_datenbank = null;

            bool l_boo_result = false;

            int z = 0;

            int i_count = 0;
            int x = 0;


            l_boo_result = false;

            z = z + 1;
            if (l_fb_datenbanken == null)
            {
                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
            }
            if (cls_statics.p_eigenschaften.p_stop == true) { return l_boo_result; }

            i_count = 0;
            i_count = l_fb_datenbanken.Count;

            for (x = 0; x < i_count; x++)
            {
                l_item_fb_datenbank = null;

                l_item_fb_datenbank = l_fb_datenbanken[x];

                if (l_item_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_boo_result = true;
                    break; // for
                }
            }

            x = 0;

            return l_boo_result;
        }

        /// <summary>
        /// Closes every database in the collection that was authorised, has been opened at least
        /// once and still has a builder, then closes and disposes its form. Failures are counted
        /// instead of aborting: each failing database adds one to i_err and p_stop is reset. After
        /// the loop one warning shows the count, so two failures read "2 Datenbank(en) konnten
        /// nicht sauber geöffnet bzw. geschlossen werden." The result is true whenever the
        /// collection was not null and p_stop was clear at the start.
        /// </summary>
        internal static bool p_f_alle_datenbank_verbindungen_trennen_komplett(cls_fb_datenbanken l_fb_datenbanken)
        {
            cls_startwerte.p_v_default();

            cls_fb_datenbank l_item_fb_datenbank = null;

            string l_err_title = null;

            int z = 0;

            bool l_boo_result = false;

            int i_err = 0;
            int i_count = 0;
            int i_index_db = 0;
            int i_trans1 = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            y = 1;
            x = 1;

            for (; x == y; x++)
            {
                z = z + 1;
                if (l_fb_datenbanken == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (w = 1; w == y; w++)
            {
                i_err = 0;

                i_index_db = 0;
                i_count = 0;
                i_count = l_fb_datenbanken.Count;

                for (i_index_db = 0; i_index_db < i_count; i_index_db++)
                {
                    l_item_fb_datenbank = null;
                    l_item_fb_datenbank = l_fb_datenbanken[i_index_db];

                    // Because of these skips, a database that was never opened, or never passed
                    // the role check, is not closed and its form is left alone.
                    if (l_item_fb_datenbank.p_fb_anwender_ist_berechtigt == false) { continue; }
                    if (l_item_fb_datenbank.p_fb_db_war_geoeffnet == false) { continue; }
                    if (l_item_fb_datenbank.p_fb_connection_string_builder == null) { continue; }

                    l_boo_result = false;

                    // l_boo_result holds each database's outcome here, with true passed so closed
                    // connections are reopened for attachment cleanup; after the loop it is
                    // overwritten with true.
                    l_boo_result = p_f_fb_connection_komplett_schliessen_v2(l_item_fb_datenbank, true);
                    if (l_boo_result == false)
                    {
                        i_err = i_err + 1;
                    }

                    if (l_boo_result == false || cls_statics.p_eigenschaften.p_stop == true) { cls_loggen.p_v_meldung_loggen("Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll"); }
                    if (cls_statics.p_eigenschaften.p_stop == true) { cls_statics.p_eigenschaften.p_stop = false; }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    z = z + 1;
                    // p_stop was cleared just before this checkpoint. Whether the remaining
                    // databases are skipped depends on what cls_stop.p_f_err returns for the
                    // all-false flags; i_err already counts the failure either way.
                    if (l_boo_result == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, string.Format("{0}", z));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                    // Close runs through Invoke, which executes it on the thread that owns the
                    // form; only a visible form is closed this way.
                    if (l_item_fb_datenbank.p_frm_datenbank.Visible == true)
                    {
                        try
                        {
                            i_trans1 = i_trans1 + 1;
                            l_item_fb_datenbank.p_frm_datenbank.Invoke((MethodInvoker)delegate ()
                            {
                                l_item_fb_datenbank.p_frm_datenbank.Close();
                            });
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_trans1));
                        }
                    }
                    // Invoke needs a window handle, so a form with a handle is disposed through
                    // Invoke and a form without one is disposed directly on the current thread.
                    if (l_item_fb_datenbank.p_frm_datenbank.IsDisposed == false)
                    {
                        if (l_item_fb_datenbank.p_frm_datenbank.IsHandleCreated == true)
                        {
                            try
                            {
                                // i_trans1 numbers each form operation across all databases, so
                                // the value passed to cls_try.p_f_err identifies which attempt
                                // failed.
                                i_trans1 = i_trans1 + 1;
                                l_item_fb_datenbank.p_frm_datenbank.Invoke((MethodInvoker)delegate ()
                                {
                                    l_item_fb_datenbank.p_frm_datenbank.Dispose();
                                });
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_trans1));
                            }
                        }
                        else
                        {
                            try
                            {
                                i_trans1 = i_trans1 + 1;
                                l_item_fb_datenbank.p_frm_datenbank.Dispose();
                            }
                            catch (Exception ex)
                            {
                                cls_try.p_f_err(ex, true, true, false, string.Format("{0}", i_trans1));
                            }
                        }
                    }
                }
                i_index_db = 0;

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                }

                // Databases whose close failed still had their forms closed and disposed above;
                // the warning reports only how many closes failed.
                if (i_err > 0)
                {

                    l_err_title = string.Empty;
                    l_err_title = l_err_title + i_err;
                    l_err_title = l_err_title + " Datenbank(en) konnten nicht sauber geöffnet bzw. geschlossen werden.";

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_err_title);
                }
                l_boo_result = true;
            }
            w = 0;

            return l_boo_result;
        }

        /// <summary>
        /// Completes the builder before a connection string is generated. When no database is set,
        /// or the builder holds fewer than three keys, the alias (if any) becomes the Database and
        /// server connections lose their client library. Backslashes in ClientLibrary are then
        /// replaced with the platform separator: for example, lib\fbclient becomes lib/fbclient
        /// where the separator is '/', and stays unchanged on Windows.
        /// </summary>
        internal static bool p_f_connection_string_builder_befuellen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            bool l_boo_result = false;

            int z = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            x = 1;
            y = 1;

            for (; y == x; y++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            y = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { x = 0; }

            for (w = 1; w == x; w++)
            {
                if (l_fb_datenbank == null) { break; }

                // Keys counts the keys set in the builder. A builder holding only Database and
                // User ID has two keys and still qualifies, so its Database is replaced by the
                // alias whenever an alias is set.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database) == true
                    || l_fb_datenbank.p_fb_connection_string_builder.Keys.Count < 3)
                {
                    if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_alias) == false)
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.Database = l_fb_datenbank.p_fb_alias;
                    }

                    if (l_fb_datenbank.p_fb_connection_string_builder.ServerType == FbServerType.Default)
                    {
                        // Server connections get an empty client library here, matching the
                        // clearing done in p_f_fb_connection_open_first_teil_02.
                        l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = string.Empty;
                    }
                }

                // Mono/Linux loads a native client library only by a path with '/'
                l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary.Replace('\\', System.IO.Path.DirectorySeparatorChar);

                // True is returned whenever a database object was given; none of the steps above
                // can end the pass early.
                l_boo_result = true;
            }
            w = 0;

            return l_boo_result;
        }
        /// <summary>
        /// Checks that the role in the builder exists in RDB$ROLES; having no role counts as
        /// success. The name is matched as given or with an RDB$ prefix, and single quotes are
        /// doubled first, so A'B is matched as 'A''B' or 'RDB$A''B'. An unknown role shows a
        /// warning and returns false without setting p_stop; p_f_fb_connection_reopen turns that
        /// into its own checkpoint.
        /// </summary>
        internal static bool p_f_role_checken(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();

            cls_datatable l_selected_table = null;

            string l_txt_fehler1 = null;
            string l_sql_cmd = null;

            int i_erg = 0;

            bool l_boo_result = false;
            bool l_du_open = false;

            int z = 0;

            byte y = 0;
            byte x = 0;
            byte w = 0;


            l_boo_result = false;

            y = 1;
            x = 1;

            for (; x == y; x++)
            {
                z = z + 1;
                if (l_fb_datenbank == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }
            }
            x = 0;

            if (cls_statics.p_eigenschaften.p_stop == true) { y = 0; }

            for (w = 1; w == y; w++)
            {
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Role) == true)
                {
                    l_boo_result = true; // ohne Rolle gilt die Verbindung als erfolgreich geöffnet
                    break; // x
                }

                // The query needs an open connection. A closed one is reopened through
                // p_f_fb_connection_reopen, which itself runs this check on the open connection
                // before returning.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    l_du_open = false;
                    l_du_open = p_f_fb_connection_reopen(l_fb_datenbank);

                    z = z + 1;
                    if (l_du_open == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) { break; }
                }

                l_sql_cmd = null;
                // Doubling single quotes keeps the role name inside its SQL string literal in both
                // comparisons.
                l_sql_cmd = string.Format("SELECT * FROM \"RDB$ROLES\" WHERE \"RDB$ROLE_NAME\" = '{0}' OR \"RDB$ROLE_NAME\" = 'RDB${0}';", l_fb_datenbank.p_fb_connection_string_builder.Role.Replace("'", "''"));

                l_selected_table = null;
                l_selected_table = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, l_sql_cmd);

                z = z + 1;
                if (l_selected_table == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", z));
                }
                if (cls_statics.p_eigenschaften.p_stop == true) { break; }

                i_erg = 0;
                i_erg = l_selected_table.Rows.Count;
                // One matching row, under either spelling, is enough to accept the role.
                if (i_erg > 0)
                {
                    l_boo_result = true;
                    break;
                }

                // The warning shows the role name as typed, on its own line after a blank line.
                // The loop then ends with a false result.
                l_txt_fehler1 = string.Empty;
                l_txt_fehler1 += "Die angegebene Rolle ist nicht bekannt:";
                l_txt_fehler1 += System.Environment.NewLine;
                l_txt_fehler1 += System.Environment.NewLine;
                l_txt_fehler1 += l_fb_datenbank.p_fb_connection_string_builder.Role;

                cls_msgbox.p_f_frm_msgbox_warnung_ok(l_txt_fehler1);
            }
            w = 0;

            // The query table is disposed after the loop on every path; on the role-less exit it
            // is still null.
            cls_dispose.p_f_dispose_cls_datatable(l_selected_table);
            l_selected_table = null;

            return l_boo_result;
        }

    }
}
