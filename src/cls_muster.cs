/*
 * Runs one SQL statement that returns no rows against a Firebird database inside its own
 * transaction. It commits when execution succeeds, rolls back otherwise, and returns true only
 * after a successful commit. The method is split into consecutive one-pass for loops that act as
 * breakable blocks. Each later block is skipped once the shared flag
 * cls_statics.p_eigenschaften.p_stop is set or l_byte_ausbreche drops to 0. Command and
 * transaction are registered in the database object's lists and disposed at the end whatever the
 * outcome.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    internal class cls_muster
    {
        #region - standard -

        #region - datenbank schreiben -

        /// <summary>
        /// Order of work: check the arguments, make sure the connection is open, execute, commit or
        /// roll back, optionally close the database, then dispose. For example, a statement that
        /// throws during execution leads to a warning box, a rollback and a return of false.
        /// </summary>
        internal static bool p_f_fb_datenbank_schreiben(cls_fb_tabelle_basis l_fb_tabelle_basis, string l_sql_string, bool l_datenbank_verbindung_schliessen = false)
        {
            //----------------------------------------------------------------------
            //------------------------ variablen deklarieren -----------------------
            //----------------------------------------------------------------------
            cls_startwerte.p_v_default();

            int l_int_ausbreche = 0;
            // Step counter passed as text to the error reports so each check can be told apart; a
            // null database object, for example, is reported as step 2.
            int l_int_schritt = 0;
            int l_int = 0;

            byte l_byte_ausbreche = 0;
            byte l_byte = 0;

            bool l_bool_rueckgabewert = false;

            bool l_bool = false;
            // Despite the name, this holds true once ExecuteNonQuery returned without an
            // exception, then the commit result, then the rollback result.
            bool l_bool_sql_fehler = false;

            FirebirdSql.Data.FirebirdClient.FbCommand l_fb_command_start = null;
            FirebirdSql.Data.FirebirdClient.FbTransaction l_fb_transaction = null;

            //----------------------------------------------------------------------
            //----------------------------- ablauf ---------------------------------
            //----------------------------------------------------------------------
            l_bool_rueckgabewert = false;

            l_byte_ausbreche = 1;

            // Runs exactly once: l_byte starts at 1 and equals l_byte_ausbreche, then becomes 2
            // and the condition fails; break leaves the block early.
            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
                l_int_schritt = checked(l_int_schritt + 1);

                if (l_fb_tabelle_basis == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schritt)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_int_schritt = checked(l_int_schritt + 1);

                if (l_fb_tabelle_basis.p_fb_datenbank == null) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schritt)); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }
            }
            l_byte = 0;

            // Setting l_byte_ausbreche to 0 makes every later loop condition read 1 == 0, so a
            // stop skips all remaining blocks.
            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
                // A connection that is not open is reopened first; if that fails, the stop flag
                // ends the whole write.
                if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.State != System.Data.ConnectionState.Open)
                {
                    l_bool = false;

                    l_bool = cls_code_fb_verbindung.p_f_fb_connection_reopen(l_fb_tabelle_basis.p_fb_datenbank);

                    l_int_schritt = checked(l_int_schritt + 1);

                    if (l_bool == false) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", l_int_schritt)); }
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                }
            }
            l_byte = 0;

            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
            }
            l_byte = 0;

            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
                l_fb_command_start = null;
                l_fb_command_start = new FirebirdSql.Data.FirebirdClient.FbCommand();
                // The database object keeps references to the command and the transaction in its
                // lists, besides these local variables.
                l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_commands.Add(l_fb_command_start);
                l_fb_command_start.Connection = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection;

                // transaction bzw arbeiten anfangen
                l_fb_transaction = null;
                l_fb_transaction = l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection.BeginTransaction();
                l_fb_tabelle_basis.p_fb_datenbank.l_liste_fb_transactions.Add(l_fb_transaction);

                if (!(l_fb_transaction == null)) { l_fb_command_start.Transaction = l_fb_transaction; }

                // die datenbank-dialect auswerten
                if (l_fb_tabelle_basis.p_fb_datenbank.p_fb_connection_string_builder.Dialect == 1) { l_sql_string = cls_texte.p_f_sql_string_dialect_1(l_sql_string); }

                // sql-historie schreiben
                if (cls_statics.p_eigenschaften.p_ini_sql_historie_schreiben) { l_fb_tabelle_basis.p_fb_datenbank.p_liste_sql_strings.p_v_add(l_sql_string); }

                // sql_string anzeigen
                cls_code_sql.p_v_sql_string_anzeigen(l_fb_tabelle_basis.p_fb_datenbank, l_sql_string);

                l_fb_command_start.CommandText = l_sql_string;

                try
                {
                    l_int_ausbreche = checked(l_int_ausbreche + 1);
                    l_bool_sql_fehler = false;

                    l_int = 0;
                    l_int = l_fb_command_start.ExecuteNonQuery();

                    // Reached only if ExecuteNonQuery did not throw; the affected row count in
                    // l_int is not examined, so zero affected rows still count as success.
                    l_bool_sql_fehler = true;
                }
                catch (Exception l_loc_exception)
                {
                    // The exception is only reported here; the flag stays false, which the next
                    // blocks turn into a warning and a rollback.
                    cls_exception.p_f_exception(l_loc_exception, true, string.Format("{0}", l_int_schritt));
                }
            }
            l_byte = 0;

            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
                if (l_bool_sql_fehler == false)
                {
                    var l_loc_string = string.Empty;

                    l_loc_string += pc_txt.fehler_beim_ausfuehren_sql_string;

                    cls_msgbox.p_f_frm_msgbox_warnung_ok(l_loc_string, true, null);
                }

                // Breaking here keeps l_byte_ausbreche at 1, so the rollback block below still
                // runs.
                if (l_bool_sql_fehler == false) { break; }

                l_bool_sql_fehler = false;
                l_bool_sql_fehler = cls_fb_db_schreiben.p_f_transaction_commit(l_fb_transaction);
            }
            l_byte = 0;

            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
                if (l_bool_sql_fehler == false) { break; }
                l_bool_rueckgabewert = true;
                // After a successful commit l_byte_ausbreche is 0, so both rollback blocks are
                // skipped.
                l_byte_ausbreche = 0;
            }
            l_byte = 0;

            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
                if (l_bool_sql_fehler == true) { break; }

                l_bool_sql_fehler = false;
                // Reached when execution or commit failed; the flag now holds the rollback result.
                l_bool_sql_fehler = cls_fb_db_schreiben.p_f_transaction_rollback(l_fb_transaction);
            }
            l_byte = 0;

            if (cls_statics.p_eigenschaften.p_stop) { l_byte_ausbreche = 0; }

            for (l_byte = 1; l_byte == l_byte_ausbreche; l_byte = checked((byte)(l_byte + 1)))
            {
                if (l_bool_sql_fehler == true) { break; }
                // The return value stays false on every path through the rollback, whether the
                // rollback itself succeeded or not.
                l_bool_rueckgabewert = false;
            }
            l_byte = 0;

            // datenbankverbindung soll direkt geschlossen
            // werden falls zb nur ein Datensatz geschrieben wird
            if (l_datenbank_verbindung_schliessen)
            {
                // Closing is requested whether or not the write succeeded.
                cls_code.p_v_funktion_setzen(pc_enum.programm_funktion.none, pc_enum.sub_funktion.datenbank_schliessen, l_fb_tabelle_basis.p_fb_datenbank);
            }

            // dispose
            l_fb_transaction = cls_dispose.p_f_dispose_fb_transaction(l_fb_transaction);
            // Disposal sits outside the blocks, so it also runs after a stop.
            l_fb_command_start = cls_dispose.p_f_dispose_fb_command(l_fb_command_start);

            l_fb_command_start = null;
            l_fb_transaction = null;

            return l_bool_rueckgabewert;
        }

        #endregion
        #endregion
    } // class cls_muster
} // namespace ns_gartaria
