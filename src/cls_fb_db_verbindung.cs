/*
 * Opens, checks, closes and tidies the Firebird connection held by each cls_fb_datenbank, and can
 * close every connection in a cls_fb_datenbanken collection at once.
 * p_f_fb_db_connection_open_first may ask for a login, fills the connection string builder from
 * the ini definition and hands over to p_f_fb_db_connection_reopen, which calls Open() and then
 * checks the role. Shutdown goes from p_f_alle_datenbank_verbindungen_trennen_komplett to
 * p_f_fb_db_connection_komplett_schliessen_v2, which runs attachment cleanup, close and cleanup in
 * that order. Most methods return a bool for success and report failures through the shared flag
 * cls_statics.p_eigenschaften.p_stop. The state flags on each database object (open, cleaned up,
 * was opened, authorized) are kept in line with the connection state.
 */
namespace ns_gartaria
{
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Klasse f. das Öffnen, Schliessen und Aufräumen der Datenbank-Verbindungen
    /// </summary>
    internal class cls_fb_db_verbindung
    {
        /// <summary>
        /// Returns true when the connection is already open or has been opened with its charset and
        /// dialect read. It returns false when the login dialog is cancelled, when the lite version
        /// has no ODS version, or when a step sets p_stop.
        /// </summary>
        internal static bool p_f_fb_db_connection_open_first(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            frm_datenbank_anmeldung l_frm_datenbank_anmeldung = null;
            DialogResult l_DialogResult = DialogResult.None;
            bool bo_return = false;
            bool bo_true = false;
            int int_error_count = 0;
            // l_tt is 1, so each for loop runs at most once and acts as a block that break can
            // leave early. Setting l_tt to 0 after the checks skips the working loop completely.
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                // int_error_count numbers the checks in order, so the text passed to
                // cls_stop.p_f_err tells which check failed: "1" for the database object, "2" for
                // the connection and "3" for the builder.
                int_error_count++;
                if (l_fb_datenbank == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection_string_builder == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                // A login is asked for when no user is stored in the builder, or when the current
                // program function is datenbank_anmelden_als. In that case the dialog is shown
                // even if a user is already set.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.UserID)
                || (cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion == pc_enum.programm_funktion.datenbank_anmelden_als))
                {
                    l_frm_datenbank_anmeldung = null;
                    l_frm_datenbank_anmeldung = new frm_datenbank_anmeldung();
                    bo_true = false;
                    bo_true = l_frm_datenbank_anmeldung.p_f_initialisieren(l_fb_datenbank, pc_enum.frm_datenbank_anmeldung_modus.anmelden_als);
                    l_frm_datenbank_anmeldung.p_frm_titel = "GartaRia - Anmeldung";

                    cls_statics.p_eigenschaften.p_abbruch = false;
                    l_DialogResult = DialogResult.None;
                    // The dialog is modal. Any result other than OK, such as Cancel or closing the
                    // window, counts as the user giving up.
                    l_DialogResult = l_frm_datenbank_anmeldung.ShowDialog();
                    // A cancel sets p_abbruch instead of p_stop, so callers can tell a user abort
                    // from an error. The dialog is still disposed below, because break jumps to
                    // the cleanup at the end.
                    if (l_DialogResult != DialogResult.OK)
                    {
                        // das ist KEINE Falschanmeldung
                        cls_statics.p_eigenschaften.p_abbruch = true;
                        // technisch kein Error
                        bo_return = false;
                        break;
                    }
                }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geöffnet"); }

                // An already open connection returns true at once. The builder is not refilled and
                // charset and dialect are not read again.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    bo_return = true;
                    break;
                }
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung öffnen ...");
                cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);

                // Leaves with bo_return still false and without setting p_stop. In the lite
                // version, a missing ODS version therefore gives false with no error report from
                // this method.
                if (cls_statics.p_eigenschaften.p_lite_version && l_fb_datenbank.p_fb_ods_version == null)
                { break; }

                // The builder is filled from the ini definition before reopen is called. Reopen
                // stops at its own check when the builder's connection string is empty.
                p_v_connection_string_builder_befuellen(l_fb_datenbank);
                l_fb_datenbank.p_f_connection_string_aktualisieren();
                l_fb_datenbank.p_fb_connection.ConnectionString = pr_f_connection_string_ohne_character_set(l_fb_connection: l_fb_datenbank.p_fb_connection);

                bo_true = false;
                // Reopen runs Open() and the role check, and it closes the connection itself if
                // either fails.
                bo_true = p_f_fb_db_connection_reopen(l_fb_datenbank);
                int_error_count++;
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    // The packet size the server uses is written back into the ini definition. A
                    // later p_v_connection_string_builder_befuellen therefore copies that value
                    // into the builder.
                    l_fb_datenbank.p_fb_server_version = l_fb_datenbank.p_fb_connection.ServerVersion;
                    l_fb_datenbank.p_ini_datenbank_definition.p_fb_packet_size = l_fb_datenbank.p_fb_connection.PacketSize;
                }

                cls_loggen.p_v_meldung_loggen("Charset auslesen ...");
                bo_true = false;
                // Charset is read first and dialect second. Each needs the open connection, and
                // each failure ends the method with p_stop set.
                bo_true = cls_code_fb_charset.p_f_charset_auslesen(l_fb_datenbank);
                int_error_count++;
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                cls_loggen.p_v_meldung_loggen("Dialect auslesen ...");
                bo_true = false;
                bo_true = cls_code_fb_dialekt.p_f_dialect_auslesen(l_fb_datenbank);
                int_error_count++;
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);

                // Both flags are reset and then set again from the actual state.
                // p_fb_db_war_geoeffnet is only ever set to true here and is never cleared.
                l_fb_datenbank.p_db_ist_geoeffnet = false;
                l_fb_datenbank.p_db_ist_aufgeraeumt = false;
                l_fb_datenbank.p_f_connection_string_aktualisieren();
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet"); }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geöffnet"); }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_fb_datenbank.p_fb_db_war_geoeffnet = true;
                    l_fb_datenbank.p_db_ist_geoeffnet = true;
                }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                { l_fb_datenbank.p_db_ist_geoeffnet = false; }

                bo_return = true;
            }

            // This runs on every path, including a cancel or a break, so the login form never
            // outlives the call.
            if (l_frm_datenbank_anmeldung != null)
            {
                if (!l_frm_datenbank_anmeldung.IsDisposed)
                {
                    l_frm_datenbank_anmeldung.Close();
                    l_frm_datenbank_anmeldung.Dispose();
                }
            }
            l_frm_datenbank_anmeldung = null;
            return bo_return;
        }

        /// <summary>
        /// Opens the connection from the builder and then verifies the role. Returns true only if
        /// the connection ends up Open and the role check passes; on any failure it closes the
        /// connection before returning.
        /// </summary>
        internal static bool p_f_fb_db_connection_reopen(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            ConnectionState l_ConnectionState = ConnectionState.Closed;
            Exception loc_exc = null;
            bool bo_return = false;
            bool bo_true = false;
            bool bo_role = false;
            int int_error_index = 0;
            int int_error_count = 0;
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_datenbank == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection_string_builder == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                cls_statics.p_eigenschaften.p_dummy = "hier nicht";
                int_error_count++;
                // This check differs from the others in that it passes false as its first argument. An empty
                // builder string stops the method before Open is tried.
                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.ConnectionString)) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                // An already open connection returns true without the role check or any flag
                // changes.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geöffnet"); }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    bo_return = true;
                    break;
                }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung öffnen ...");
                cls_code_fb_datenbank.p_f_client_library_definieren(l_fb_datenbank);

                // The builder is only changed when it has no Database or fewer than 3 keys; see
                // p_v_connection_string_builder_befuellen.
                p_v_connection_string_builder_befuellen(l_fb_datenbank: l_fb_datenbank);

                // If setting the connection string throws, the error is only logged through
                // cls_try.p_f_err and the method goes on. The null check that follows decides
                // whether to stop.
                try
                {
                    int_error_index++;
                    bo_true = false;
                    l_fb_datenbank.p_fb_connection.ConnectionString = l_fb_datenbank.p_fb_connection_string_builder.ConnectionString;
                    bo_true = true;
                }
                catch (Exception l_Exception)
                {
                    cls_try.p_f_err(l_Exception, true, true, false, "" + int_error_index);
                }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection.ConnectionString == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // The state before Open() is saved so that the second attempt further down is only
                // made when the connection started out Closed.
                l_ConnectionState = l_fb_datenbank.p_fb_connection.State;
                // The flags are cleared first so that every failure path leaves them false. They
                // are set to true only once the connection is Open.
                l_fb_datenbank.p_fb_anwender_ist_berechtigt = false;
                l_fb_datenbank.p_db_ist_geoeffnet = false;
                l_fb_datenbank.p_db_ist_aufgeraeumt = false;
                if (l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary != l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary)
                {
                    l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary;
                    l_fb_datenbank.p_f_connection_string_aktualisieren();
                }
                l_fb_datenbank.p_fb_connection.ConnectionString = pr_f_connection_string_ohne_character_set(l_fb_connection: l_fb_datenbank.p_fb_connection);

                loc_exc = null;
                try
                {
                    int_error_index++;
                    bo_true = false;

                    // An exception from Open() is not rethrown. It is passed to
                    // cls_exception.p_f_exception, and what that returns is kept in loc_exc for
                    // the message checks below.
                    l_fb_datenbank.p_fb_connection.Open();
                    bo_true = true;
                }
                catch (Exception l_Exception)
                {
                    loc_exc = cls_exception.p_f_exception(l_Exception, true, "" + int_error_index);
                }

                if (loc_exc != null)  // fail
                {
                    // The message is checked for three texts in order: plugin load failure,
                    // missing permission and undefined user or password. The first match stops the
                    // method. The plugin case also shows an information box to the user first.
                    // Other messages fall through to the retry.
                    if (loc_exc.Message.Contains("Error loading plugin"))
                    { cls_msgbox.p_f_frm_msgbox_information_ok(pc_txt.fehler_error_loading_engine_13, true); }

                    int_error_count++;
                    if (loc_exc.Message.Contains("Error loading plugin"))
                    { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    int_error_count++;
                    if (loc_exc.Message.Contains("no permission"))
                    { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }

                    int_error_count++;
                    if (loc_exc.Message.Contains("password are not defined"))
                    { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                // merkwürdigerweise kann via try Open() aufgerechend sein trotz ConnectionState = Open - die Ausnahmequalifikation geht vorher
                if (!bo_true)
                {
                    // A connection that reports Open after an exception counts as a success, so no
                    // second Open() is tried.
                    if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                    {
                        cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet");
                        bo_true = true;
                    }

                    // Open() is tried a second time only if the state before the first attempt was
                    // Closed. For example, a connection that was Broken before gets no retry and
                    // fails at the next check.
                    if (!bo_true && l_ConnectionState == ConnectionState.Closed)
                    {
                        l_fb_datenbank.p_db_ist_geoeffnet = false;
                        l_fb_datenbank.p_db_ist_aufgeraeumt = false;
                        try
                        {
                            int_error_index++;
                            bo_true = false;

                            l_fb_datenbank.p_fb_connection.Open();
                            bo_true = true;
                        }
                        catch (Exception l_Exception)
                        {
                            loc_exc = cls_exception.p_f_exception(l_Exception, true, "" + int_error_index);
                        }
                    }
                }
                int_error_count++;
                // Reached with bo_true false only if both attempts failed or the retry was not
                // allowed. Either case stops the method.
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                { l_fb_datenbank.p_db_ist_geoeffnet = false; }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geöffnet"); }

                int_error_count++;
                // Checks the state as well as bo_true, because a call that raises no exception
                // does not prove the connection is Open.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geöffnet"); }

                // Only here do the flags become true. If the role check that follows fails,
                // p_fb_anwender_ist_berechtigt is taken back.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    l_fb_datenbank.p_fb_anwender_ist_berechtigt = true;
                    l_fb_datenbank.p_fb_db_war_geoeffnet = true;
                    l_fb_datenbank.p_db_ist_geoeffnet = true;
                }

                bo_role = false;
                // The connection is Open at this point, so the reopen branch inside
                // p_f_role_checken is not taken and the two methods do not call each other in a
                // loop.
                bo_role = p_f_role_checken(l_fb_datenbank);
                if (!bo_role)
                { l_fb_datenbank.p_fb_anwender_ist_berechtigt = false; }
                int_error_count++;
                if (!bo_role)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                bo_return = true;
            }

            // This also runs after a failed entry check or a failed role check, so the connection
            // is never left open after a false return.
            if (cls_statics.p_eigenschaften.p_stop || !bo_return)
            { p_f_fb_db_connection_close(l_fb_datenbank); }

            loc_exc = null;
            return bo_return;
        }

        /// <summary>
        /// Closes one database completely: optional reopen, attachment cleanup, close, and then
        /// cleanup of the builder, pool and connection object. Returns true only if all of these
        /// pass.
        /// </summary>
        internal static bool p_f_fb_db_connection_komplett_schliessen_v2(cls_fb_datenbank l_fb_datenbank, bool l_fb_db_connection_open)
        {
            cls_startwerte.p_v_default();
            bool bo_return = false;
            bool bo_true = false;
            int int_error_count = 0;
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_datenbank == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                // The program function is set to programm_schliessen before any check, even when
                // the method then leaves early.
                cls_statics.p_eigenschaften.p_en_aktuelle_programm_funktion = pc_enum.programm_funktion.programm_schliessen;
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    // A connection that is not open, with no reopen asked for, leaves with false
                    // and no p_stop. There is nothing more to do, but callers see false.
                    if (!l_fb_db_connection_open)
                    { break; }

                    if (l_fb_db_connection_open)
                    {
                        bo_true = false;
                        bo_true = p_f_fb_db_connection_reopen(l_fb_datenbank);
                        int_error_count++;
                        if (!bo_true)
                        { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }
                }

                bo_true = false;
                // Attachment cleanup may reopen the connection but does not close it, because
                // closing is done by the two steps below.
                bo_true = p_f_fb_db_connection_attachments_bereinigen(l_fb_datenbank, l_fb_db_connection_open: true, l_fb_db_connection_close: false);
                // A failed attachment cleanup must not stop the shutdown, so p_stop is cleared and
                // close and cleanup still run.
                if (!bo_true || cls_statics.p_eigenschaften.p_stop)
                {
                    cls_loggen.p_v_meldung_loggen("Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll");
                    if (cls_statics.p_eigenschaften.p_stop) { cls_statics.p_eigenschaften.p_stop = false; }
                }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                int_error_count++;
                // This p_f_err call passes false for its first two arguments, unlike the other
                // checks. Only if it sets p_stop does the method leave before closing.
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                bo_true = false;
                // Closing comes before cleanup. The cleanup then finds the connection Closed and
                // goes straight to clearing the builder and the pool and disposing the connection.
                bo_true = p_f_fb_db_connection_close(l_fb_datenbank);
                int_error_count++;
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                bo_true = false;
                bo_true = p_f_fb_db_connection_aufraeumen(l_fb_datenbank, l_fb_db_connection_close: true);
                int_error_count++;
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                bo_return = true;
            }

            return bo_return;
        }

        /// <summary>
        /// Reads the caller's own attachment id, then lists all other attachments from
        /// MON$ATTACHMENTS. The connection is reopened or closed only when the two flags ask for
        /// it.
        /// </summary>
        internal static bool p_f_fb_db_connection_attachments_bereinigen(cls_fb_datenbank l_fb_datenbank, bool l_fb_db_connection_open, bool l_fb_db_connection_close)
        {
            cls_startwerte.p_v_default();
            DataTable l_DataTable = null;
            object l_obj = null;
            string l_string = "";
            int l_int = 0;
            bool bo_return = false;
            bool bo_true = false;
            int int_error_count = 0;
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_datenbank == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                // A closed connection with l_fb_db_connection_open false leaves this loop without
                // setting p_stop. The last loop still runs, so the method returns true. If closing
                // was asked for, p_f_fb_db_connection_close finds the connection Closed and also
                // returns true.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    if (!l_fb_db_connection_open)
                    { break; }

                    if (l_fb_db_connection_open)
                    {
                        bo_true = false;
                        bo_true = p_f_fb_db_connection_reopen(l_fb_datenbank);
                        int_error_count++;
                        if (!bo_true)
                        { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }
                }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung Attachments bereinigen ...");

                l_string = "";
                // CURRENT_CONNECTION gives the attachment id of this connection. RDB$DATABASE
                // always holds one row, so one value comes back.
                l_string = "SELECT CURRENT_CONNECTION FROM \"RDB$DATABASE\";";

                l_DataTable = null;
                l_DataTable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, l_string);
                // A null result is not counted as an error: p_stop is cleared before the break.
                // The check after this loop then finds p_stop false, the last loop still runs, and
                // the method returns true.
                if (l_DataTable == null)
                { if (cls_statics.p_eigenschaften.p_stop) { cls_statics.p_eigenschaften.p_stop = false; } } // nicht zwangsläufig Fehler z.B. ist Tabelle nicht vorhanden
                if (l_DataTable == null) { break; }

                // in der IBExpert Info-Form ist es je eine (Zeile / Spalte) - wird auch sein
                l_int = 0;
                // Exactly one row is expected. Any other count first calls
                // p_v_noch_nicht_integriert and then stops the method.
                l_int = l_DataTable.Rows.Count;
                if (l_int != 1)
                { cls_statics.p_v_noch_nicht_integriert(); }
                int_error_count++;
                if (l_int != 1)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_obj = null;
                l_obj = l_DataTable.Rows[0][0];

                int_error_count++;
                // A DBNull id would make the second query meaningless, so it stops the method.
                if (l_obj == System.DBNull.Value)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_string = "";
                // The id read above is the argument for {0}. With id 42, the query ends in "<>
                // 42;" and lists every attachment except this one. Its table is only checked for
                // null here and is disposed at the end.
                l_string = cls_texte.p_f_format("SELECT * FROM \"MON$ATTACHMENTS\" WHERE \"MON$ATTACHMENT_ID\" <> {0};", l_obj);
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_DataTable = null;
                l_DataTable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, l_string);
                int_error_count++;
                if (l_DataTable == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                // The connection is closed only when the caller asks for it.
                // p_f_fb_db_connection_komplett_schliessen_v2 passes false here and closes it
                // itself.
                if (l_fb_db_connection_close)
                {
                    bo_true = false;
                    bo_true = p_f_fb_db_connection_close(l_fb_datenbank);
                    int_error_count++;
                    if (!bo_true)
                    { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                bo_return = true;
            }

            // Only the table from the last query is still held here, and it is disposed on every
            // path.
            l_DataTable = cls_dispose.p_f_dispose_datatable(l_DataTable);
            l_DataTable = null;
            l_obj = null;
            return bo_return;
        }

        /// <summary>
        /// Closes the connection and clears its pool. Returns true when the connection ends up
        /// Closed and both calls succeeded, or when it was already Closed.
        /// </summary>
        internal static bool p_f_fb_db_connection_close(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            bool bo_return = false;
            bool bo_true = false;
            int int_error_index = 0;
            int int_error_count = 0;
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_datenbank == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung schliessen ...");
                // Only Closed counts as already done. Open, Broken and every other state go on to
                // Close().
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                {
                    cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist bereits geschlossen");
                    bo_return = true;
                    break;
                }

                try
                {
                    int_error_index++;
                    bo_true = false;
                    // A failing Close() is logged through cls_try.p_f_err. The p_stop it may set
                    // is only acted on after the state has been logged and mirrored into
                    // p_db_ist_geoeffnet.
                    l_fb_datenbank.p_fb_connection.Close();
                    bo_true = true;
                }
                catch (Exception l_Exception)
                { cls_try.p_f_err(l_Exception, true, true, false, "" + int_error_index); }

                int_error_count++;
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }

                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist geschlossen"); }

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geschlossen"); }

                // p_db_ist_geoeffnet follows the real state, so it stays true if Close() did not
                // take effect.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                { l_fb_datenbank.p_db_ist_geoeffnet = false; }
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                { l_fb_datenbank.p_db_ist_geoeffnet = true; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                try
                {
                    int_error_index++;
                    bo_true = false;
                    // ClearPool drops the pooled connections that use this connection's string.
                    // Closing then ends the attachment on the server instead of handing it back to
                    // the pool.
                    FbConnection.ClearPool(l_fb_datenbank.p_fb_connection);
                    bo_true = true;
                }
                catch (Exception l_Exception)
                { cls_try.p_f_err(l_Exception, true, true, false, "" + int_error_index); }

                int_error_count++;
                if (!bo_true)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                bo_return = true;
            }

            return bo_return;
        }

        /// <summary>
        /// Cleans up after a close: empties the builder, clears the pool, marks the database as
        /// cleaned up and disposes a closed connection. It closes first only when
        /// l_fb_db_connection_close is true; otherwise a connection that is not closed ends the
        /// method with false.
        /// </summary>
        internal static bool p_f_fb_db_connection_aufraeumen(cls_fb_datenbank l_fb_datenbank, bool l_fb_db_connection_close)
        {
            cls_startwerte.p_v_default();
            bool bo_return = false;
            bool bo_true = false;
            bool bo_catch = false;
            int int_error_index = 0;
            int int_error_count = 0;
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_datenbank == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                int_error_count++;
                if (l_fb_datenbank.p_fb_connection_string_builder == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung aufräumen ...");
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                { cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist noch nicht geschlossen"); }
                // A connection that is still not Closed, with no close asked for, leaves with
                // false and no p_stop.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                {
                    if (!l_fb_db_connection_close)
                    { break; }

                    if (l_fb_db_connection_close)
                    {
                        bo_true = false;
                        bo_true = p_f_fb_db_connection_close(l_fb_datenbank);
                        int_error_count++;
                        if (!bo_true)
                        { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                        if (cls_statics.p_eigenschaften.p_stop) { break; }
                    }
                }

                try
                {
                    int_error_index++;
                    bo_catch = false;
                    // After Clear() the builder holds no keys, so reopen stops at its empty-string
                    // check. p_f_fb_db_connection_open_first refills the builder from the ini
                    // definition before calling reopen, because an empty Database makes
                    // p_v_connection_string_builder_befuellen copy the values again.
                    l_fb_datenbank.p_fb_connection_string_builder.Clear();
                    bo_catch = true;
                }
                catch (Exception l_Exception)
                { cls_try.p_f_err(l_Exception, true, true, false, "" + int_error_index); }

                if (!bo_catch)
                { cls_loggen.p_v_meldung_loggen("Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll"); }
                cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                int_error_count++;
                // A failure to clear the builder only stops the method if this false-argument
                // p_f_err call sets p_stop. Otherwise the pool is still cleared.
                if (!bo_catch)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                try
                {
                    int_error_index++;
                    bo_catch = false;
                    FbConnection.ClearPool(l_fb_datenbank.p_fb_connection);
                    bo_catch = true;
                }
                catch (Exception l_Exception)
                { cls_try.p_f_err(l_Exception, true, true, false, "" + int_error_index); }

                int_error_count++;
                if (!bo_catch)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                // p_db_ist_aufgeraeumt is set once the builder and the pool are cleared, before
                // the connection object is disposed.
                l_fb_datenbank.p_db_ist_aufgeraeumt = true;

                // Only a Closed connection is disposed. A connection in any other state is kept,
                // and p_db_ist_geoeffnet is set to true below.
                if (l_fb_datenbank.p_fb_connection.State == ConnectionState.Closed)
                {
                    l_fb_datenbank.p_db_ist_geoeffnet = false;
                    try
                    {
                        int_error_index++;
                        bo_catch = false;
                        if (l_fb_datenbank.p_fb_connection != null)
                        { l_fb_datenbank.p_fb_connection.Dispose(); }
                        bo_catch = true;
                    }
                    catch (Exception l_Exception)
                    { cls_try.p_f_err(l_Exception, true, true, false, "" + int_error_index); }

                    int_error_count++;
                    if (!bo_catch)
                    { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Closed)
                { l_fb_datenbank.p_db_ist_geoeffnet = true; }

                cls_loggen.p_v_meldung_loggen("Datenbank Verbindung ist aufgeräumt");
                bo_return = true;
            }

            return bo_return;
        }

        /// <summary>
        /// Returns true as soon as one entry's connection is Open. An empty collection returns
        /// false, and so does a null collection after p_f_err.
        /// </summary>
        internal static bool p_f_datenbank_verbindungen_noch_geoeffnet(cls_fb_datenbanken l_fb_datenbanken)
        {
            cls_startwerte.p_v_default();
            cls_fb_datenbank l_cls_fb_datenbank = null;
            bool bo_return = false;
            int l_int = 0;
            int int_error_count = 0;

            bo_return = false;
            int_error_count++;
            if (l_fb_datenbanken == null)
            { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
            if (cls_statics.p_eigenschaften.p_stop) { return bo_return; }

            l_int = 0;
            l_int = l_fb_datenbanken.Count;
            for (int int_i = 0; int_i < l_int; int_i++)
            {
                l_cls_fb_datenbank = null;
                l_cls_fb_datenbank = l_fb_datenbanken[int_i];
                if (l_cls_fb_datenbank.p_fb_connection.State == ConnectionState.Open)
                {
                    bo_return = true;
                    break;
                }
            }

            return bo_return;
        }

        /// <summary>
        /// Closes every database in the collection that was opened with an authorized user. Returns
        /// true even when some of them fail, and reports those failures in one warning box.
        /// </summary>
        internal static bool p_f_alle_datenbank_verbindungen_trennen_komplett(cls_fb_datenbanken l_fb_datenbanken)
        {
            cls_startwerte.p_v_default();
            cls_fb_datenbank l_cls_fb_datenbank = null;
            string l_msg = "";
            bool bo_return = false;
            bool bo_true = false;
            int int_int = 0;
            int min_int = 0;
            int int_error_count = 0;
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_datenbanken == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_int = 0;
                min_int = 0;

                min_int = l_fb_datenbanken.Count;
                for (int i = 0; i < min_int; i++)
                {
                    l_cls_fb_datenbank = null;
                    l_cls_fb_datenbank = l_fb_datenbanken[i];
                    // A database is skipped if it was never authorized, never opened, or has no
                    // builder. Nothing would be attached to close, or the close steps could not
                    // run.
                    if (!l_cls_fb_datenbank.p_fb_anwender_ist_berechtigt)
                    { continue; }
                    if (!l_cls_fb_datenbank.p_fb_db_war_geoeffnet)
                    { continue; }
                    if (l_cls_fb_datenbank.p_fb_connection_string_builder == null)
                    { continue; }

                    bo_true = false;
                    // l_fb_db_connection_open is true, so a database whose connection has dropped
                    // is reopened to clean up its attachments before the final close.
                    bo_true = p_f_fb_db_connection_komplett_schliessen_v2(l_fb_datenbank: l_cls_fb_datenbank, l_fb_db_connection_open: true);
                    // int_int counts the failed databases. p_stop is cleared so the loop goes on
                    // to the next database.
                    if (!bo_true)
                    { int_int++; }
                    if (!bo_true || cls_statics.p_eigenschaften.p_stop)
                    {
                        cls_loggen.p_v_meldung_loggen("Trotz p_stop nicht aussteigen da das Programm den nächsten Schritt ausführen soll");
                        if (cls_statics.p_eigenschaften.p_stop) { cls_statics.p_eigenschaften.p_stop = false; }
                    }
                    cls_statics.p_eigenschaften.p_dummy = "hier nicht";

                    int_error_count++;
                    // Only if this false-argument p_f_err call sets p_stop does the loop end
                    // early, and the remaining databases are then left as they are.
                    if (!bo_true)
                    { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(false, false, false, "" + int_error_count); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }
                if (cls_statics.p_eigenschaften.p_stop)
                { cls_statics.p_eigenschaften.p_dummy = "hier nicht"; }

                // With two failed databases, for example, the warning reads "2 Datenbank(en)
                // konnten nicht sauber geöffnet bzw. geschlossen werden.".
                if (int_int > 0)
                {
                    l_msg = "";
                    l_msg = "" + int_int;
                    // Benutzer kontrollieren im einzelnen – welche meldet oben p_f_fb_db_connection_komplett_schliessen_v2
                    l_msg += " Datenbank(en) konnten nicht sauber geöffnet bzw. geschlossen werden.";
                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_msg, true);
                }
                // Set even after failures or an early loop end. Failures reach the user only
                // through the warning above.
                bo_return = true;
            }

            return bo_return;
        }

        /// <summary>
        /// Copies connection values from the ini definition into the builder. A null database
        /// object returns at once. The builder and the ini definition are not checked here, so
        /// callers must make sure they exist.
        /// </summary>
        internal static void p_v_connection_string_builder_befuellen(cls_fb_datenbank l_fb_datenbank)
        {
            if (l_fb_datenbank == null) { return; }

            // The builder is only filled when it has no Database or fewer than 3 keys. For
            // example, a builder that already holds Database, UserID and Password keeps its values
            // even if the ini definition has changed.
            if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Database) || l_fb_datenbank.p_fb_connection_string_builder.Keys.Count < 3)
            {
                // Datenbank-Datei
                if (l_fb_datenbank.p_fb_connection_string_builder.Database != l_fb_datenbank.p_ini_datenbank_definition.p_db_datei_komplett)
                {
                    // Each text value is copied only if it differs and the ini value is not empty.
                    // An empty ini value never overwrites what the builder already holds.
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_ini_datenbank_definition.p_db_datei_komplett))
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.Database = l_fb_datenbank.p_ini_datenbank_definition.p_db_datei_komplett;
                    }
                }
                if (l_fb_datenbank.p_fb_connection_string_builder.DataSource != l_fb_datenbank.p_ini_datenbank_definition.p_fb_host)
                {
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_ini_datenbank_definition.p_fb_host))
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.DataSource = l_fb_datenbank.p_ini_datenbank_definition.p_fb_host;
                    }
                }
                // Benutzerkennung
                if (l_fb_datenbank.p_fb_connection_string_builder.UserID != l_fb_datenbank.p_ini_datenbank_definition.p_fb_user_id)
                {
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_ini_datenbank_definition.p_fb_user_id))
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.UserID = l_fb_datenbank.p_ini_datenbank_definition.p_fb_user_id;
                    }
                }
                if (l_fb_datenbank.p_fb_connection_string_builder.Password != l_fb_datenbank.p_ini_datenbank_definition.p_fb_password)
                {
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_ini_datenbank_definition.p_fb_password))
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.Password = l_fb_datenbank.p_ini_datenbank_definition.p_fb_password;
                    }
                }
                // Charset (CharacterSet) UTF8 Default = NONE
                if (l_fb_datenbank.p_fb_connection_string_builder.Charset != l_fb_datenbank.p_ini_datenbank_definition.p_fb_charset)
                {
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_ini_datenbank_definition.p_fb_charset))
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.Charset = l_fb_datenbank.p_ini_datenbank_definition.p_fb_charset;
                    }
                }
                // Dialect
                if (l_fb_datenbank.p_fb_connection_string_builder.Dialect != l_fb_datenbank.p_ini_datenbank_definition.p_fb_dialect)
                {
                    // A dialect of 0 in the ini definition counts as unset and leaves the
                    // builder's dialect alone.
                    if (l_fb_datenbank.p_ini_datenbank_definition.p_fb_dialect != 0)
                    { l_fb_datenbank.p_fb_connection_string_builder.Dialect = l_fb_datenbank.p_ini_datenbank_definition.p_fb_dialect; }
                }
                // z.B. Port = 3050 Default
                if (l_fb_datenbank.p_fb_connection_string_builder.Port != l_fb_datenbank.p_ini_datenbank_definition.p_fb_port)
                {
                    // An ini port of 0 falls back to 3050. For example, a builder port of 3051
                    // with ini port 0 becomes 3050, while ini port 3052 is copied as it is.
                    if (l_fb_datenbank.p_ini_datenbank_definition.p_fb_port != 0)
                    { l_fb_datenbank.p_fb_connection_string_builder.Port = l_fb_datenbank.p_ini_datenbank_definition.p_fb_port; }
                    else
                    { l_fb_datenbank.p_fb_connection_string_builder.Port = 3050; }
                }

                // 'Role' optional, used to connect as non-administrator user (from Fb 2.1)
                if (l_fb_datenbank.p_fb_connection_string_builder.Role != l_fb_datenbank.p_ini_datenbank_definition.p_fb_role)
                {
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_ini_datenbank_definition.p_fb_role))
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.Role = l_fb_datenbank.p_ini_datenbank_definition.p_fb_role;
                    }
                }
                // Local, Server | (was = Remote)
                if (l_fb_datenbank.p_fb_connection_string_builder.ServerType != l_fb_datenbank.p_ini_datenbank_definition.p_fb_server_typ)
                {
                    // The server type is copied whenever it differs, with no empty check, because
                    // it is an enum value rather than text.
                    l_fb_datenbank.p_fb_connection_string_builder.ServerType = l_fb_datenbank.p_ini_datenbank_definition.p_fb_server_typ;
                }

                // 'PacketSize' optional, used to set size of network packages 8192 (klein) ... 32768 (groß)
                if (l_fb_datenbank.p_fb_connection_string_builder.PacketSize != l_fb_datenbank.p_ini_datenbank_definition.p_fb_packet_size)
                {
                    // A packet size of 0 is ignored. p_f_fb_db_connection_open_first writes the
                    // server's packet size back into the ini definition, so that value is used the
                    // next time the builder is filled.
                    if (l_fb_datenbank.p_ini_datenbank_definition.p_fb_packet_size != 0)
                    { l_fb_datenbank.p_fb_connection_string_builder.PacketSize = l_fb_datenbank.p_ini_datenbank_definition.p_fb_packet_size; }
                }

                // 'ClientLibrary' optional, Client-Bibliothek
                if (l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary != l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary)
                {
                    if (!string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary))
                    {
                        l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary = l_fb_datenbank.p_fb_connection_string_builder.ClientLibrary;
                    }
                }
            }
        }

        /// <summary>
        /// Passes if the database has a role with the stored name or with the RDB$ prefix in front
        /// of it. A null or empty role passes without a query. If nothing matches, a warning is
        /// shown and false is returned.
        /// </summary>
        internal static bool p_f_role_checken(cls_fb_datenbank l_fb_datenbank)
        {
            cls_startwerte.p_v_default();
            DataTable l_DataTable = null;
            string l_msg = "";
            string l_sql = "";
            int l_int = 0;
            bool bo_return = false;
            bool bo_true = false;
            int int_error_count = 0;
            byte l_tt = 1;

            bo_return = false;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_datenbank == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                // Reopens the connection if it is not open. When called from reopen, the
                // connection is already Open and this branch is skipped.
                if (l_fb_datenbank.p_fb_connection.State != ConnectionState.Open)
                {
                    bo_true = false;
                    bo_true = p_f_fb_db_connection_reopen(l_fb_datenbank);
                    int_error_count++;
                    if (!bo_true)
                    { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }

                if (string.IsNullOrEmpty(l_fb_datenbank.p_fb_connection_string_builder.Role))
                {
                    bo_return = true;
                    break;
                }

                l_sql = null;
                // Single quotes in the role name are doubled for the SQL literal. For example, the
                // role O'X is searched as 'O''X' and as 'RDB$O''X'.
                l_sql = string.Format("SELECT * FROM \"RDB$ROLES\" WHERE \"RDB$ROLE_NAME\" = '{0}' OR \"RDB$ROLE_NAME\" = 'RDB${0}';", (l_fb_datenbank.p_fb_connection_string_builder.Role ?? "").Replace("'", "''"));
                l_DataTable = null;
                l_DataTable = cls_fb_db_lesen.p_f_fb_db_daten_auslesen(l_fb_datenbank, l_sql);
                int_error_count++;
                if (l_DataTable == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_int = 0;
                l_int = l_DataTable.Rows.Count;
                // Any matching row passes, whether the match is the plain name or the
                // RDB$-prefixed one.
                if (l_int > 0)
                {
                    bo_return = true;
                    break;
                }
                // Meldung
                l_msg = "";
                // On a mismatch, p_stop is not set here and bo_return stays false. The calling
                // reopen then clears p_fb_anwender_ist_berechtigt and reports the error itself.
                l_msg += "Die angegebene Rolle ist nicht bekannt:";
                l_msg += Environment.NewLine;
                l_msg += Environment.NewLine;
                l_msg += l_fb_datenbank.p_fb_connection_string_builder.Role;
                cls_msgbox.p_f_frm_msgbox_warnung_ok(l_msg, true);
            }

            // The result table is disposed on every path, including the early return for an empty
            // role.
            l_DataTable = cls_dispose.p_f_dispose_datatable(l_DataTable);
            l_DataTable = null;
            return bo_return;
        }

        /// <summary>
        /// Returns the connection's ConnectionString as it stands. It returns an empty string only
        /// when the check fails and p_stop is set.
        /// </summary>
        private static string pr_f_connection_string_ohne_character_set(FbConnection l_fb_connection)
        {
            cls_startwerte.p_v_default();
            string l_con_string = null;
            string l_rueck_value = "";
            int int_error_count = 0;
            byte l_tt = 1;

            l_rueck_value = string.Empty;
            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                int_error_count++;
                if (l_fb_connection == null)
                { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, "" + int_error_count); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            if (cls_statics.p_eigenschaften.p_stop) { l_tt = 0; }

            for (byte rpt = 1; rpt <= l_tt; rpt++)
            {
                l_con_string = string.Empty;
                l_con_string = l_fb_connection.ConnectionString;
                l_rueck_value = l_con_string;
            }

            return l_rueck_value;
        }
    }
}
