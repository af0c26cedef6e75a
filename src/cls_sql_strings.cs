/*
 * Holds Firebird SQL text as constants: queries on the RDB$, MON$ and SEC$ system tables, DDL and
 * DML templates, object-name patterns and a connection-string pattern. Most are composite format
 * strings for string.Format, where {0}, {1} and so on are inserted as raw text, with identifiers
 * inside double quotes and literal values inside single quotes. Some entries end without a
 * semicolon or with an open clause, so callers must append further fragments. Several queries
 * chain together, with a name returned by one becoming the argument of the next.
 */
using System;

namespace ns_gartaria
{
    internal class cls_sql_strings
    {
        /// <summary>
        /// Returns the attachment id of this connection from the one-row RDB$DATABASE; that number
        /// belongs in {0} of alle_from_attachments_ungleich_current_connection, which then lists
        /// every other attachment.
        /// </summary>
        internal const string aktuelle_connection_id = "SELECT CURRENT_CONNECTION FROM \"RDB$DATABASE\";";

        /// <summary>
        /// {0} is the table name inside single quotes and {1} a position number inserted unquoted.
        /// System-table name columns are fixed-width CHAR, so names read back from RDB$FIELD_NAME
        /// carry trailing blanks.
        /// </summary>
        internal const string aktuelle_spalte_nach_position = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_POSITION\" = {1};";

        internal const string aktuelle_spalte_nach_name = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';";

        /// <summary>
        /// There are three forms of the nullable-columns query. RDB$NULL_FLAG is NULL or 0 for a
        /// nullable column: this first form matches only NULL, while the _v2 and _v3 forms also
        /// match 0 and return the same rows as each other.
        /// </summary>
        internal const string alle_allowdbnull_spalten_einer_tabelle = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$NULL_FLAG\" IS NULL;";
        internal const string alle_allowdbnull_spalten_einer_tabelle_v2 = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND COALESCE(\"RDB$NULL_FLAG\", 0) <> 1;";
        internal const string alle_allowdbnull_spalten_einer_tabelle_v3 = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND (\"RDB$NULL_FLAG\" IS NULL OR \"RDB$NULL_FLAG\" <> 1);";

        /// <summary>
        /// {0} is a constraint name and {1} is compared with RDB$TRIGGER_NAME. For NOT NULL
        /// constraints Firebird keeps the column name in that field, which is also the field
        /// alle_constraints_einer_spalte filters on.
        /// </summary>
        internal const string alle_check_constraints_einer_spalte_und_einem_name = "SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$CHECK_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_NAME\" = '{0}' AND \"RDB$TRIGGER_NAME\" = '{1}'";

        internal const string alle_constraints = "SELECT * FROM \"RDB$CHECK_CONSTRAINTS\";";

        internal const string alle_constraints_einer_spalte = "SELECT * FROM \"RDB$CHECK_CONSTRAINTS\" WHERE \"RDB$TRIGGER_NAME\" = '{0}';";

        internal const string alle_default_werte_einer_tabelle = "SELECT \"RDB$FIELD_NAME\", \"RDB$DEFAULT_SOURCE\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$DEFAULT_SOURCE\" IS NOT NULL;";

        /// <summary>
        /// RDB$DEPENDENT_TYPE 1 marks views. This query finds rows where table {0} is depended on
        /// by a view. The next one filters by the dependent view {0} and returns the objects it
        /// reads from, and the third returns the dependents of {0} of any type.
        /// </summary>
        internal const string alle_dependencies_einer_tabelle = "SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}' AND \"RDB$DEPENDENT_TYPE\" = 1;";
        internal const string alle_dependencies_einer_view = "SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '{0}' AND \"RDB$DEPENDENT_TYPE\" = 1;";
        internal const string alle_dependencies_eines_db_objektes = "SELECT \"RDB$DEPENDENT_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}';";

        /// <summary>
        /// Leaves out system domains and automatically created column domains, whose names both
        /// start with RDB$; in LIKE the $ is literal and only % is a wildcard.
        /// </summary>
        internal const string alle_domains = "SELECT * FROM \"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" NOT LIKE 'RDB$%';";

        internal const string alle_exceptions = "SELECT * FROM \"RDB$EXCEPTIONS\";";

        internal const string alle_functions = "SELECT * FROM \"RDB$FUNCTIONS\";";

        internal const string alle_generatoren = "SELECT * FROM \"RDB$GENERATORS\";";
        internal const string alle_generatoren_mit_diesem_name = "SELECT * FROM \"RDB$GENERATORS\" WHERE \"RDB$GENERATOR_NAME\" = '{0}';";

        /// <summary>
        /// Compares the numeric RDB$NULL_FLAG with the literal '1', which Firebird converts to a
        /// number, so the rows are exactly those that alle_allowdbnull_spalten_einer_tabelle_v3
        /// leaves out.
        /// </summary>
        internal const string alle_not_null_spalten_einer_tabelle = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$NULL_FLAG\" = '1';";
        /// <summary>
        /// NOT NULL constraints are rows of RDB$RELATION_CONSTRAINTS. The names returned by the
        /// second query can go into {1} of column_dbnull_erlauben_teil_02 to drop them.
        /// </summary>
        internal const string alle_not_null_constraints_einer_tabelle = "SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'NOT NULL' AND \"RDB$RELATION_NAME\" = '{0}';";
        internal const string alle_namen_der_not_null_constraints_einer_tabelle = "SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'NOT NULL' AND \"RDB$RELATION_NAME\" = '{0}';";

        internal const string alle_parameter_dieser_procedure = "SELECT * FROM \"RDB$PROCEDURE_PARAMETERS\" WHERE \"RDB$PROCEDURE_NAME\" = '{0}';";

        internal const string alle_primary_key = "SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY';";
        internal const string alle_primary_key_einer_tabelle = "SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';";
        internal const string alle_primary_key_einer_tabelle_02 = "SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';";
        /// <summary>
        /// Selects the NOT NULL constraint rows of table {0}, using the same filter as
        /// alle_not_null_constraints_einer_tabelle.
        /// </summary>
        internal const string alle_primary_key_einer_tabelle_03 = "SELECT * FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'NOT NULL' AND \"RDB$RELATION_NAME\" = '{0}';";
        internal const string alle_spalten_eines_primary_key = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';";

        internal const string alle_procedures = "SELECT * FROM \"RDB$PROCEDURES\";";

        internal const string alle_relations_einer_tabelle = "SELECT * FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}';";
        internal const string alle_relations_einer_tabelle_sortiert_lfd_nummer = "SELECT * FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' ORDER BY \"RDB$FIELD_POSITION\";";

        internal const string alle_roles = "SELECT * FROM \"RDB$ROLES\";";

        /// <summary>
        /// Ordering by RDB$FIELD_POSITION returns the columns in the order SELECT * shows them,
        /// with the position as a second result column.
        /// </summary>
        internal const string alle_spalten_einer_tabelle_in_reihenfolge = "SELECT \"RDB$FIELD_NAME\", \"RDB$FIELD_POSITION\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' ORDER BY \"RDB$FIELD_POSITION\";";

        internal const string alle_trigger = "SELECT * FROM \"RDB$TRIGGERS\";";
        internal const string alle_trigger_einer_tabelle = "SELECT * FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}';";
        internal const string alle_trigger_einer_tabelle_mit_diesem_namen = "SELECT * FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$TRIGGER_NAME\" = '{1}';";

        internal const string allow_dbnull_einer_spalte = "SELECT \"RDB$NULL_FLAG\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';";

        /// <summary>
        /// These are prefixes without a closing semicolon, so the caller appends the rest. For
        /// example, alter_table_alter_column with ("KUNDE", "NAME") followed by type_x with
        /// ("VARCHAR", "80") gives ALTER TABLE "KUNDE" ALTER COLUMN "NAME" TYPE VARCHAR (80);.
        /// </summary>
        internal const string alter_table = "ALTER TABLE \"{0}\"";
        internal const string alter_table_add_constraint_primary_key = "ALTER TABLE \"{0}\" ADD CONSTRAINT \"{1}\" PRIMARY KEY (\"{2}\");";
        internal const string alter_table_add_column_datentyp = "ALTER TABLE \"{0}\" ADD \"{1}\" {2}";
        internal const string alter_table_alter_column = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\"";
        internal const string alter_table_alter_column_ordinal = "ALTER TABLE \"{0}\" ALTER \"{1}\" POSITION {2};";

        internal const string alter_view = "ALTER VIEW \"{0}\" AS {1};";

        /// <summary>
        /// {0} is inserted unquoted and takes the number read with aktuelle_connection_id, so the
        /// result holds every attachment except the current one.
        /// </summary>
        internal const string alle_from_attachments_ungleich_current_connection = "SELECT * FROM \"MON$ATTACHMENTS\" WHERE \"MON$ATTACHMENT_ID\" <> {0};";

        /// <summary>
        /// These are clauses for building a BLOB column type and are appended after BLOB, e.g. BLOB
        /// SUB_TYPE 1 SEGMENT SIZE 80; sub type 1 holds text and sub type 0 binary data.
        /// </summary>
        internal const string blob_character_set = "CHARACTER SET {0}";
        internal const string blob_segment_size = "SEGMENT SIZE {0}";
        internal const string blob_sub_typ_binary = "SUB_TYPE 0";
        internal const string blob_sub_typ_text = "SUB_TYPE 1";

        /// <summary>
        /// Connection string for FbConnection: {0} user, {1} password, {2} database path, {3} host,
        /// {4} port, {5} SQL dialect, {6} character set, {7} server type (0 for a server, 1 for
        /// embedded). Only the first three values are wrapped in double quotes, so a path
        /// containing spaces or semicolons stays one value.
        /// </summary>
        internal const string connection_string = "User = \"{0}\";Password = \"{1}\";Database = \"{2}\";DataSource = {3};Port = {4};Dialect = {5};Charset = {6};ServerType = {7};";

        /// <summary>
        /// This is the first step of forbidding NULL: existing NULLs are overwritten with {2}. The
        /// _mit form wraps {2} in single quotes for text, and the _ohne form inserts it raw for
        /// numbers, e.g. UPDATE "T" SET "MENGE" = 0 WHERE "MENGE" IS NULL;. It must run before the
        /// not-null flag is set, or rows that break the rule would remain.
        /// </summary>
        internal const string column_dbnull_verbieten_teil_01_mit = "UPDATE \"{0}\" SET \"{1}\" = '{2}' WHERE \"{1}\" IS NULL;";
        internal const string column_dbnull_verbieten_teil_01_ohne = "UPDATE \"{0}\" SET \"{1}\" = {2} WHERE \"{1}\" IS NULL;";
        /// <summary>
        /// Sets the not-null flag directly in the system table. {1} is the column and {0} the
        /// table, the same argument order as teil_01, so one argument list serves both steps.
        /// </summary>
        internal const string column_dbnull_verbieten_teil_02 = "UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = 1 WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';";

        /// <summary>
        /// Clears the flag directly in RDB$RELATION_FIELDS; the two ALTER COLUMN statements below
        /// do the same work through DDL.
        /// </summary>
        internal const string column_dbnull_erlauben_teil_01 = "UPDATE \"RDB$RELATION_FIELDS\" SET \"RDB$NULL_FLAG\" = NULL WHERE \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$RELATION_NAME\" = '{0}';";
        internal const string column_dbnull_erlauben = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP NOT NULL;";
        internal const string column_dbnull_verbieten = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET NOT NULL;";
        internal const string column_dbnull_erlauben_teil_02 = "ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";";

        internal const string create_sequence = "CREATE SEQUENCE \"{0}\";";

        internal const string create_table = "CREATE TABLE \"{0}\";";
        internal const string create_table_mit_spalte_not_null = "CREATE TABLE \"{0}\" (\"{1}\" {2} NOT NULL);";
        internal const string create_table_mit_spalte = "CREATE TABLE \"{0}\" (\"{1}\" {2});";
        /// <summary>
        /// {1} names the column and is reused as the primary-key column, and {2} is its type; ("T",
        /// "ID", "BIGINT") gives CREATE TABLE "T" ("ID" BIGINT NOT NULL, PRIMARY KEY("ID"));.
        /// </summary>
        internal const string create_table_primary_key_id_02 = "CREATE TABLE \"{0}\" (\"{1}\" {2} NOT NULL, PRIMARY KEY(\"{1}\"));";

        /// <summary>
        /// Auto-increment trigger: a NULL key gets the next generator value, and an explicit key
        /// larger than the generator moves the generator up by the difference. Example: with the
        /// generator at 10, an insert with ID 15 sets TMP = 10, and GEN_ID(g, 5) moves the
        /// generator to 15, so the next NULL insert gets 16. Placeholders: {0} trigger, {1} table,
        /// {2} column, {3} generator.
        /// </summary>
        internal const string create_trigger_decimal = "CREATE TRIGGER \"{0}\" FOR \"{1}\" ACTIVE BEFORE INSERT POSITION 0 AS DECLARE VARIABLE TMP DECIMAL(18,0); BEGIN IF (NEW.\"{2}\" IS NULL) THEN NEW.\"{2}\" = GEN_ID(\"{3}\", 1); ELSE BEGIN TMP = GEN_ID(\"{3}\", 0); IF (TMP < NEW.\"{2}\") THEN TMP = GEN_ID(\"{3}\", NEW.\"{2}\"-TMP); END END";
        /// <summary>
        /// This simpler trigger only fills NULL keys and never moves the generator up to an
        /// explicit key. Its placeholder order differs: {0} table, {1} trigger, {2} generator, {3}
        /// column.
        /// </summary>
        internal const string create_trigger_v2 = "CREATE TRIGGER \"{1}\" FOR \"{0}\"\r\nACTIVE BEFORE INSERT POSITION 0\r\nAS\r\nBEGIN\r\nIF(NEW.\"{3}\" IS NULL) THEN NEW.\"{3}\" = GEN_ID(\"{2}\", 1);\r\nEND";
        /// <summary>
        /// Uses the same logic as create_trigger_decimal with a BIGINT work variable, but in the
        /// order {0} table, {1} column, {2} trigger, {3} generator.
        /// </summary>
        internal const string create_trigger_bigint = "CREATE TRIGGER \"{2}\" FOR \"{0}\" ACTIVE BEFORE INSERT POSITION 0 AS DECLARE VARIABLE TMP BIGINT; BEGIN IF (NEW.\"{1}\" IS NULL) THEN NEW.\"{1}\" = GEN_ID(\"{3}\", 1); ELSE BEGIN TMP = GEN_ID(\"{3}\", 0); IF (TMP < NEW.\"{1}\") THEN TMP = GEN_ID(\"{3}\", NEW.\"{1}\"-TMP); END END;";

        internal const string create_view = "CREATE VIEW ";
        internal const string create_view_01 = "CREATE VIEW A_xxx (ID, spalte_a , spalte_b) AS SELECT ID, spalte_a, SUM(spalte_a) AS spalte_b FROM tabelle WHERE x = y GROUP BY spalte_a WITH CHECK OPTION;";
        internal const string create_view_multi_tabelle = "CREATE VIEW A_xxx (ID, spalte_a , spalte_b) AS SELECT tabelle_a.ID, tabelle_a.spalte_a, tabelle_b.spalte_b FROM tabelle_a, tabelle_b INNER JOIN tabelle_a ON tabelle_a.spalte_a = tabelle_b.spalte_b WHERE x = y GROUP BY spalte_a;";
        /// <summary>
        /// In these slotted view templates the column text follows SELECT with no space, so the
        /// first column fragment must start with its own blank and separators. create_view_03 also
        /// takes the view name as {0}.
        /// </summary>
        internal const string create_view_02 = "CREATE VIEW A_xxx{0} AS SELECT{1}{2} FROM {3}{4}{5}{6}{7}{8};";
        internal const string create_view_03 = "CREATE VIEW {0}{1} AS SELECT{2}{3} FROM {4}{5}{6}{7}{8}{9};";

        internal const string default_wert_einer_spalte = "SELECT \"RDB$DEFAULT_SOURCE\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';";

        /// <summary>
        /// Deleting rows of MON$ATTACHMENTS disconnects those attachments. CURRENT_CONNECTION is
        /// evaluated on the server, so the statement needs no argument and keeps its own
        /// connection.
        /// </summary>
        internal const string delete_from_attachments_where_attachment_id_ungleich_current_connection = "DELETE FROM \"MON$ATTACHMENTS\" WHERE \"MON$ATTACHMENT_ID\" <> CURRENT_CONNECTION;";

        /// <summary>
        /// Ends with WHERE and a blank, so the caller must append a complete condition.
        /// </summary>
        internal const string delete_from_table_where = "DELETE FROM \"{0}\" WHERE ";

        internal const string dependencies_einer_spalte = "SELECT \"RDB$DEPENDENT_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$DEPENDENT_TYPE\" = 1;";

        internal const string drop_constraint_einer_tabelle = "ALTER TABLE \"{0}\" DROP CONSTRAINT \"{1}\";";

        internal const string drop_default_der_spalte_y = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP DEFAULT;";

        internal const string drop_generator = "DROP GENERATOR \"{0}\";";

        internal const string drop_sequence = "DROP SEQUENCE \"{0}\";";

        /// <summary>
        /// This prefix expects the table name to be appended, while drop_table_01 quotes {0}
        /// itself.
        /// </summary>
        internal const string drop_table = "DROP TABLE ";
        internal const string drop_table_01 = "DROP TABLE \"{0}\";";

        internal const string drop_trigger = "DROP TRIGGER \"{0}\";";

        internal const string drop_view = "DROP VIEW ";
        internal const string drop_view_01 = "DROP VIEW \"{0}\";";

        /// <summary>
        /// Name patterns for auto-increment objects join a prefix with {0}{1} and no separator; the
        /// _v2 form adds a fixed 0000 suffix.
        /// </summary>
        internal const string generator_name_fuer_autoinc = "GAI{0}{1}";
        internal const string generator_name_fuer_autoinc_v2 = "GAI{0}{1}0000";

        internal const string generator_anlegen = "CREATE GENERATOR \"{0}\";";

        /// <summary>
        /// Finds the generator used by trigger {0}: dependent type 2 is a trigger and depended-on
        /// type 14 a generator. The _v2 form also requires an empty RDB$FIELD_NAME.
        /// </summary>
        internal const string generator_zu_einem_trigger = "SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '{0}' AND \"RDB$DEPENDENT_TYPE\" = 2 AND \"RDB$DEPENDED_ON_TYPE\" = 14;";
        internal const string generator_zu_einem_trigger_v2 = "SELECT \"RDB$DEPENDED_ON_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDENT_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" IS NULL AND \"RDB$DEPENDENT_TYPE\" = 2 AND \"RDB$DEPENDED_ON_TYPE\" = 14;";

        /// <summary>
        /// Sets the current value, so after SET GENERATOR "G" TO 10 the next GEN_ID("G", 1) returns
        /// 11.
        /// </summary>
        internal const string generator_setzen_auf_y = "SET GENERATOR \"{0}\" TO {1};";

        internal const string generator_setzen_auf_0 = "SET GENERATOR \"{0}\" TO 0;";

        /// <summary>
        /// insert_into_table_values leaves the parenthesis open, so the caller appends the values
        /// and the closing ");". insert_into_table expects a column list or VALUES clause next.
        /// </summary>
        internal const string insert_into_table = "INSERT INTO \"{0}\"";
        internal const string insert_into_table_default_values = "INSERT INTO \"{0}\" DEFAULT VALUES;";
        internal const string insert_into_table_values = "INSERT INTO \"{0}\" VALUES (";

        /// <summary>
        /// {1} is the column and {0} the table, so ("T", "ID") gives SELECT MAX("ID") FROM "T";. On
        /// an empty table MAX returns NULL.
        /// </summary>
        internal const string max_wert_der_primary_key_spalte_einer_tabelle = "SELECT MAX(\"{1}\") FROM \"{0}\";";

        /// <summary>
        /// Unlike the other name patterns, the result already includes its double quotes.
        /// </summary>
        internal const string primary_key_name = "\"PK{0}{1}\"";
        internal const string primary_key_name_v2 = "\"PK{0}{1}0000\"";

        internal const string primary_key_einer_tabelle = "SELECT \"RDB$INDEX_NAME\" FROM \"RDB$INDICES\" WHERE \"RDB$RELATION_NAME\" = '{0}';";
        /// <summary>
        /// Looks up primary-key columns in two steps: teil_01 returns the index behind the PRIMARY
        /// KEY constraint of table {0}, and that index name goes into teil_02 as {0} to list its
        /// columns.
        /// </summary>
        internal const string primary_key_teil_01 = "SELECT \"RDB$INDEX_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_TYPE\" = 'PRIMARY KEY' AND \"RDB$RELATION_NAME\" = '{0}';";
        internal const string primary_key_teil_02 = "SELECT \"RDB$FIELD_NAME\" FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';";

        internal const string sql_quit = "QUIT;"; // bei isql

        internal const string sequence_anlegen = "CREATE SEQUENCE \"{0}\";";

        internal const string sequence_setzen_auf_y = "SET SEQUENCE \"{0}\" TO {1};"; // bis v2.5
        internal const string sequence_setzen_auf_0 = "SET SEQUENCE \"{0}\" TO 0;";                       // bis v2.5
        internal const string sequence_setzen_auf_x = "ALTER SEQUENCE \"{0}\" RESTART WITH {1};"; // ab v3.0

        /// <summary>
        /// FIRST 1 is Firebird's row limit; without ORDER BY, which row comes back is not fixed.
        /// </summary>
        internal const string select_first_dataset_from_x = "SELECT FIRST 1 * FROM \"{0}\";";

        internal const string select_max_x_from_y = "SELECT MAX(\"{1}\") FROM \"{0}\";";

        internal const string select_y_from_x = "SELECT * FROM \"{0}\";";
        /// <summary>
        /// {2} is inserted as raw SQL, so the caller supplies a complete condition.
        /// </summary>
        internal const string select_y_from_x_where_z = "SELECT \"{1}\" FROM \"{0}\" WHERE {2};";
        internal const string select_y_from_x_order_by_z = "SELECT \"{1}\" FROM \"{0}\" ORDER BY \"{2}\";";

        internal const string select_character_set_name_from_database = "SELECT \"RDB$CHARACTER_SET_NAME\" FROM \"RDB$DATABASE\";";
        internal const string select_character_set_name_from_character_sets = "SELECT \"RDB$CHARACTER_SET_NAME\" FROM \"RDB$CHARACTER_SETS\" WHERE \"RDB$CHARACTER_SET_ID\" = '{0}';";

        /// <summary>
        /// Finds a column's character set in three steps: select_field_source_from gives the domain
        /// behind column {1} of table {0}, this query gives that domain's character-set id, and
        /// select_character_set_name_from_character_sets turns the id into a name.
        /// </summary>
        internal const string select_character_set_id = "SELECT \"RDB$CHARACTER_SET_ID\" FROM \"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" = '{0}';";
        internal const string select_character_set_id_from_collations = "SELECT \"RDB$CHARACTER_SET_ID\" FROM \"RDB$COLLATIONS\" WHERE \"RDB$COLLATION_NAME\" = '{0}';";
        internal const string select_character_set_id_from_character_sets = "SELECT \"RDB$CHARACTER_SET_ID\" FROM \"RDB$CHARACTER_SETS\" WHERE \"RDB$CHARACTER_SET_NAME\" = '{0}';";

        internal const string select_dialect_from_database = "SELECT \"MON$SQL_DIALECT\" FROM \"MON$DATABASE\";";

        internal const string select_field_source_from = "SELECT \"RDB$FIELD_SOURCE\" FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}';";

        /// <summary>
        /// GEN_ID with step 0 reads the current value without changing it. Step 1 increments the
        /// value and returns it, so every run of the second query uses up a number. RDB$DATABASE
        /// has exactly one row, so each query returns a single value.
        /// </summary>
        internal const string select_generator_id_aktuelle = "SELECT GEN_ID(\"{0}\", 0) FROM \"RDB$DATABASE\"";
        internal const string select_generator_id_naechste = "SELECT GEN_ID(\"{0}\", 1) FROM \"RDB$DATABASE\"";

        internal const string select_segment_length_from = "SELECT \"RDB$SEGMENT_LENGTH\" FROM \"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" = '{0}';";

        internal const string select_from_index_segments_where_index_name = "SELECT * FROM \"RDB$INDEX_SEGMENTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';";

        internal const string select_pk_name_vom_pk_name = "SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$CONSTRAINT_NAME\" = '{0}';";
        internal const string select_pk_name_vom_index_name = "SELECT \"RDB$CONSTRAINT_NAME\" FROM \"RDB$RELATION_CONSTRAINTS\" WHERE \"RDB$INDEX_NAME\" = '{0}';";

        internal const string select_view_relations_name = "SELECT * FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$VIEW_NAME\" = '{0}';";
        internal const string select_view_relations_spalte = "SELECT * FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$RELATION_NAME\" = '{0}';";
        /// <summary>
        /// {0} is the RDB$VIEW_RELATIONS column to return and {1} the view, the reverse of most
        /// templates here.
        /// </summary>
        internal const string select_view_relations_spalte_x_name = "SELECT \"{0}\" FROM \"RDB$VIEW_RELATIONS\" WHERE \"RDB$VIEW_NAME\" = '{1}';";

        /// <summary>
        /// {1} is a numeric RDB$VIEW_CONTEXT, matched against the context number of a view's entry
        /// in RDB$VIEW_RELATIONS.
        /// </summary>
        internal const string select_relations_fields_name_context = "SELECT * FROM \"RDB$RELATION_FIELDS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$VIEW_CONTEXT\" = {1};";

        internal const string select_field_type = "SELECT \"RDB$FIELD_TYPE\" FROM \"RDB$FIELDS\" WHERE \"RDB$FIELD_NAME\" = '{0}';";

        /// <summary>
        /// Sets the default to 0. spalte_default_wert_z_setzen inserts {2} raw, so text defaults
        /// need their single quotes from the caller.
        /// </summary>
        internal const string spalte_default_wert_null_setzen = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET DEFAULT 0;";
        internal const string spalte_default_loeschen = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" DROP DEFAULT;";
        internal const string spalte_default_wert_z_setzen = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" SET DEFAULT {2};";

        internal const string spalte_loeschen = "ALTER TABLE \"{0}\" DROP \"{1}\";";
        internal const string spalte_umbenennen = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" TO \"{2}\";";
        internal const string spalte_position_aendern = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" POSITION {2};";
        /// <summary>
        /// {2} is the type and {3} any trailing text, such as a length in parentheses; no blank
        /// separates the two.
        /// </summary>
        internal const string spalte_datentyp_aendern = "ALTER TABLE \"{0}\" ALTER COLUMN \"{1}\" TYPE {2}{3};";

        internal const string trigger_name_fuer_autoinc = "TAI{0}{1}";
        internal const string trigger_name_fuer_autoinc_v2 = "TAI{0}{1}0000";

        internal const string trigger_aktivieren = "ALTER TRIGGER \"{0}\" ACTIVE;";
        internal const string trigger_deaktivieren = "ALTER TRIGGER \"{0}\" INACTIVE;";

        /// <summary>
        /// Finds triggers that reference column {1} of table {0}: dependent type 2 is a trigger,
        /// and depended-on type 0 is a table.
        /// </summary>
        internal const string trigger_einer_spalte = "SELECT \"RDB$DEPENDENT_NAME\" FROM \"RDB$DEPENDENCIES\" WHERE \"RDB$DEPENDED_ON_NAME\" = '{0}' AND \"RDB$FIELD_NAME\" = '{1}' AND \"RDB$DEPENDENT_TYPE\" = 2 AND \"RDB$DEPENDED_ON_TYPE\" = 0;";
        /// <summary>
        /// Returns source text only for an active BEFORE INSERT trigger {1} on table {0}: trigger
        /// type 1 is BEFORE INSERT, and RDB$TRIGGER_INACTIVE 0 means active.
        /// </summary>
        internal const string trigger_source_einer_spalte = "SELECT \"RDB$TRIGGER_SOURCE\" FROM \"RDB$TRIGGERS\" WHERE \"RDB$RELATION_NAME\" = '{0}' AND \"RDB$TRIGGER_NAME\" = '{1}' AND \"RDB$TRIGGER_TYPE\" = 1 AND \"RDB$TRIGGER_INACTIVE\" = 0;";

        internal const string type_x = " TYPE {0} ({1});";
        internal const string type_x_y = " TYPE {0} ({1}, {2});";

        internal const string user_name_01 = "SELECT * FROM \"RDB$USER_PRIVILEGES\" WHERE \"RDB$USER\" = '{0}';";
        internal const string user_name_02 = "SELECT * FROM \"SEC$USERS\" WHERE \"SEC$USER_NAME\" = '{0}';";

        /// <summary>
        /// {0} is used twice, so the query matches a role stored either as given or with the RDB$
        /// prefix used by system roles such as RDB$ADMIN.
        /// </summary>
        internal const string user_role = "SELECT * FROM \"RDB$ROLES\" WHERE \"RDB$ROLE_NAME\" = '{0}' OR \"RDB$ROLE_NAME\" = 'RDB${0}';";

        internal const string update_table_set = "UPDATE \"{0}\" SET ";

        internal const string view_sql_string = "SELECT \"RDB$VIEW_SOURCE\" FROM \"RDB$RELATIONS\" WHERE \"RDB$RELATION_NAME\" = '{0}';";

        /// <summary>
        /// Changes a domain directly in RDB$FIELDS. Here {0} is the new value and {1} the domain
        /// name as returned by select_field_source_from.
        /// </summary>
        internal const string update_blob_character_set = "UPDATE \"RDB$FIELDS\" SET \"RDB$CHARACTER_SET_ID\" = '{0}' WHERE \"RDB$FIELD_NAME\" = '{1}';";
        internal const string update_blob_segment_size = "UPDATE \"RDB$FIELDS\" SET \"RDB$SEGMENT_LENGTH\" = {0} WHERE \"RDB$FIELD_NAME\" = '{1}';";

        /// <summary>
        /// Copies column {1} into column {2} for every row, because no WHERE clause limits it.
        /// </summary>
        internal const string spalte_kopieren = "UPDATE \"{0}\" SET \"{2}\" = \"{1}\";";

        /// <summary>
        /// Builds its text around Environment.NewLine on each read, so the line ending follows the
        /// running platform; f_yyy does the same as a method.
        /// </summary>
        internal static string xxx
        {
            get
            {
                string s = "";
                s = s + "";
                s = s + System.Environment.NewLine;
                s = s + "";

                return s;

            }
        }

        internal static string f_yyy()
        {
            string s;
            s = string.Empty;
            s = s + "";
            s = s + System.Environment.NewLine;
            s = s + "";

            return s;
        }
    }
}
