/*
 * Holds the fixed names and codes that the program's Firebird code works with. These cover
 * constraint and table labels, metadata collection names, numeric type codes, type names built
 * from the FbDbType enum, schema-table column names, system table and column names, and SQL
 * keywords. None of the types does anything beyond storing values. Four classes hold plain string
 * constants, and six expose shared static readonly instances, each wrapping one name in p_name or
 * one number in p_provider. The type initializer creates those instances once per class, and no
 * class overrides Equals, so == on two instances is true only when both are the same shared
 * object.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using System.Runtime.InteropServices.ComTypes;
using System.Transactions;
using FirebirdSql.Data.FirebirdClient;
using System.Numerics;
using System.Management;
using System.ServiceProcess;
using ServiceController = System.ServiceProcess.ServiceController;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Contexts;
using FirebirdSql.Data.Common;
using System.Data.SqlTypes;
using System.Net.Mail;

namespace ns_gartaria
   {
   /// <summary>
   /// Each instance wraps one constraint-related label, spelled with spaces where the field name
   /// has underscores. For example, CONSTRAINT_NAME carries "CONSTRAINT NAME" and PRIMARY_KEY
   /// carries "PRIMARY KEY", so text with underscores does not match p_name.
   /// </summary>
   class cls_fb_constraint_parameter
      {
      /// <summary>
      /// Stores the label unchanged, null included. Code in the same assembly can build more
      /// instances, but each is a new object that is never == to a shared field, even with the same
      /// label.
      /// </summary>
      internal cls_fb_constraint_parameter (string l_name) { p_name = l_name; }

      /// <summary>
      /// Callers read this field to get the label text. It is writable, so an assignment would
      /// change the label for every user of that shared instance; the shared fields must therefore
      /// be treated as read-only.
      /// </summary>
      internal string p_name = null;

      internal static readonly cls_fb_constraint_parameter CONSTRAINT_NAME = new cls_fb_constraint_parameter ("CONSTRAINT NAME");
      internal static readonly cls_fb_constraint_parameter CONSTRAINT_TYPE = new cls_fb_constraint_parameter ("CONSTRAINT TYPE");
      internal static readonly cls_fb_constraint_parameter RELATION_NAME = new cls_fb_constraint_parameter ("RELATION NAME");
      internal static readonly cls_fb_constraint_parameter DEFERRABLE = new cls_fb_constraint_parameter ("DEFERRABLE");
      internal static readonly cls_fb_constraint_parameter INITIALLY_DEFERRED = new cls_fb_constraint_parameter ("INITIALLY DEFERRED");
      internal static readonly cls_fb_constraint_parameter INDEX_NAME = new cls_fb_constraint_parameter ("INDEX NAME");
      internal static readonly cls_fb_constraint_parameter PRIMARY_KEY = new cls_fb_constraint_parameter ("PRIMARY KEY");
      }

   /// <summary>
   /// One shared instance per kind of database metadata, with p_name equal to the field name, e.g.
   /// Tables wraps "Tables". The set mixes standard ADO.NET schema collections such as
   /// MetaDataCollections, DataSourceInformation, DataTypes, Restrictions and ReservedWords with
   /// Firebird object kinds such as Domains, Generators and Triggers.
   /// </summary>
   class cls_fb_db_objekte
      {
      internal cls_fb_db_objekte (string l_name) { this.p_name = l_name; }

      internal string p_name = null;

      internal static readonly cls_fb_db_objekte CharacterSets = new cls_fb_db_objekte ("CharacterSets");
      internal static readonly cls_fb_db_objekte CheckConstraints = new cls_fb_db_objekte ("CheckConstraints");
      internal static readonly cls_fb_db_objekte CheckConstraintsByTable = new cls_fb_db_objekte ("CheckConstraintsByTable");
      internal static readonly cls_fb_db_objekte Collations = new cls_fb_db_objekte ("Collations");
      internal static readonly cls_fb_db_objekte ColumnPrivileges = new cls_fb_db_objekte ("ColumnPrivileges");
      internal static readonly cls_fb_db_objekte Columns = new cls_fb_db_objekte ("Columns");
      internal static readonly cls_fb_db_objekte DataSourceInformation = new cls_fb_db_objekte ("DataSourceInformation");
      internal static readonly cls_fb_db_objekte DataTypes = new cls_fb_db_objekte ("DataTypes");
      internal static readonly cls_fb_db_objekte Domains = new cls_fb_db_objekte ("Domains");
      internal static readonly cls_fb_db_objekte Exceptions = new cls_fb_db_objekte ("Exceptions");
      internal static readonly cls_fb_db_objekte ForeignKeyColumns = new cls_fb_db_objekte ("ForeignKeyColumns");
      internal static readonly cls_fb_db_objekte ForeignKeys = new cls_fb_db_objekte ("ForeignKeys");
      internal static readonly cls_fb_db_objekte Functions = new cls_fb_db_objekte ("Functions");
      /// <summary>
      /// Generator and Generators are separate instances with different strings, as are
      /// Trigger/Triggers and PrimaryKey/PrimaryKeys. A comparison against one spelling therefore
      /// never matches the other.
      /// </summary>
      internal static readonly cls_fb_db_objekte Generator = new cls_fb_db_objekte ("Generator");
      internal static readonly cls_fb_db_objekte Generators = new cls_fb_db_objekte ("Generators");
      internal static readonly cls_fb_db_objekte IndexColumns = new cls_fb_db_objekte ("IndexColumns");
      internal static readonly cls_fb_db_objekte Indexes = new cls_fb_db_objekte ("Indexes");
      /// <summary>
      /// In ADO.NET, MetaDataCollections is the collection that lists every collection a provider
      /// supports, so it shows which of these names a given connection accepts.
      /// </summary>
      internal static readonly cls_fb_db_objekte MetaDataCollections = new cls_fb_db_objekte ("MetaDataCollections");
      internal static readonly cls_fb_db_objekte PrimaryKey = new cls_fb_db_objekte ("PrimaryKey");
      internal static readonly cls_fb_db_objekte PrimaryKeys = new cls_fb_db_objekte ("PrimaryKeys");
      internal static readonly cls_fb_db_objekte ProcedureParameters = new cls_fb_db_objekte ("ProcedureParameters");
      internal static readonly cls_fb_db_objekte ProcedurePrivileges = new cls_fb_db_objekte ("ProcedurePrivileges");
      internal static readonly cls_fb_db_objekte Procedures = new cls_fb_db_objekte ("Procedures");
      internal static readonly cls_fb_db_objekte ReservedWords = new cls_fb_db_objekte ("ReservedWords");
      /// <summary>
      /// In ADO.NET, Restrictions is the collection describing which filter values each schema
      /// collection takes, and in what order.
      /// </summary>
      internal static readonly cls_fb_db_objekte Restrictions = new cls_fb_db_objekte ("Restrictions");
      internal static readonly cls_fb_db_objekte Roles = new cls_fb_db_objekte ("Roles");
      internal static readonly cls_fb_db_objekte Tables = new cls_fb_db_objekte ("Tables");
      internal static readonly cls_fb_db_objekte TableConstraints = new cls_fb_db_objekte ("TableConstraints");
      internal static readonly cls_fb_db_objekte TablePrivileges = new cls_fb_db_objekte ("TablePrivileges");
      internal static readonly cls_fb_db_objekte Trigger = new cls_fb_db_objekte ("Trigger");
      internal static readonly cls_fb_db_objekte Triggers = new cls_fb_db_objekte ("Triggers");
      internal static readonly cls_fb_db_objekte UniqueKeys = new cls_fb_db_objekte ("UniqueKeys");
      internal static readonly cls_fb_db_objekte ViewColumns = new cls_fb_db_objekte ("ViewColumns");
      internal static readonly cls_fb_db_objekte ViewPrivileges = new cls_fb_db_objekte ("ViewPrivileges");
      internal static readonly cls_fb_db_objekte Views = new cls_fb_db_objekte ("Views");
      }

   /// <summary>
   /// Wraps integer codes in shared instances, one per column type name. The codes run 1 to 8 and
   /// then 10 to 20, and no field carries 9. A code therefore cannot be found from list position:
   /// INTEGER is the ninth field but carries 10.
   /// </summary>
   class cls_fb_FbDbProvider
      {
      /// <summary>
      /// Stores the code as given, with no range check, so any int, negative ones included, can be
      /// wrapped.
      /// </summary>
      internal cls_fb_FbDbProvider (int l_provider) { this.p_provider = l_provider; }

      /// <summary>
      /// The field initializer sets 0 before the constructor body overwrites it. No shared instance
      /// carries 0, so 0 never names a type here.
      /// </summary>
      internal int p_provider = 0;

      internal static readonly cls_fb_FbDbProvider BIGINT = new cls_fb_FbDbProvider (1);
      internal static readonly cls_fb_FbDbProvider BINARY = new cls_fb_FbDbProvider (2);
      internal static readonly cls_fb_FbDbProvider BOOLEAN = new cls_fb_FbDbProvider (3);
      internal static readonly cls_fb_FbDbProvider CHAR = new cls_fb_FbDbProvider (4);
      internal static readonly cls_fb_FbDbProvider DATE = new cls_fb_FbDbProvider (5);
      internal static readonly cls_fb_FbDbProvider DECIMAL = new cls_fb_FbDbProvider (6);
      internal static readonly cls_fb_FbDbProvider DOUBLE_PRECISION = new cls_fb_FbDbProvider (7);
      internal static readonly cls_fb_FbDbProvider FLOAT = new cls_fb_FbDbProvider (8);
      internal static readonly cls_fb_FbDbProvider INTEGER = new cls_fb_FbDbProvider (10);
      internal static readonly cls_fb_FbDbProvider NUMERIC = new cls_fb_FbDbProvider (11);
      internal static readonly cls_fb_FbDbProvider SMALLINT = new cls_fb_FbDbProvider (12);
      internal static readonly cls_fb_FbDbProvider TEXT = new cls_fb_FbDbProvider (13);
      internal static readonly cls_fb_FbDbProvider TIME = new cls_fb_FbDbProvider (14);
      internal static readonly cls_fb_FbDbProvider TIMESTAMP = new cls_fb_FbDbProvider (15);
      internal static readonly cls_fb_FbDbProvider VARCHAR = new cls_fb_FbDbProvider (16);
      /// <summary>
      /// The four time-zone entries continue the sequence at 17 to 20, after VARCHAR's 16.
      /// </summary>
      internal static readonly cls_fb_FbDbProvider TimeStampTZ = new cls_fb_FbDbProvider (17);
      internal static readonly cls_fb_FbDbProvider TimeStampTZEx = new cls_fb_FbDbProvider (18);
      internal static readonly cls_fb_FbDbProvider TimeTZ = new cls_fb_FbDbProvider (19);
      internal static readonly cls_fb_FbDbProvider TimeTZEx = new cls_fb_FbDbProvider (20);
      }

   /// <summary>
   /// Builds each type name from the FirebirdClient FbDbType enum when the type initializer runs.
   /// Enum.GetName returns the member's identifier, and ToUpper turns it into the uppercase
   /// spelling; for example, FbDbType.BigInt gives "BigInt" and then "BIGINT", and FbDbType.VarChar
   /// gives "VARCHAR". Every field of cls_fb_FbDbProvider has a same-named field here.
   /// </summary>
   class cls_fb_FbDbType
      {
      /// <summary>
      /// Takes the text as already prepared; the constructor does no case conversion, so a name
      /// passed directly, as for BLOB, is stored exactly as written.
      /// </summary>
      internal cls_fb_FbDbType (string l_name) {p_name = l_name;}

      internal string p_name = null;

      internal static readonly cls_fb_FbDbType BIGINT = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.BigInt).ToUpper ());
      internal static readonly cls_fb_FbDbType BINARY = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Binary).ToUpper ());
      internal static readonly cls_fb_FbDbType BOOLEAN = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Boolean).ToUpper ());
      internal static readonly cls_fb_FbDbType CHAR = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Char).ToUpper ());
      internal static readonly cls_fb_FbDbType DATE = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Date).ToUpper ());
      internal static readonly cls_fb_FbDbType DECIMAL = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Decimal).ToUpper ());
      /// <summary>
      /// The enum member is named Double, so " PRECISION" is appended to form the two-word name
      /// "DOUBLE PRECISION". That makes it the only value here that contains a space.
      /// </summary>
      internal static readonly cls_fb_FbDbType DOUBLE_PRECISION = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Double).ToUpper () + " PRECISION");
      internal static readonly cls_fb_FbDbType FLOAT = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Float).ToUpper ());
      internal static readonly cls_fb_FbDbType INTEGER = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Integer).ToUpper ());
      internal static readonly cls_fb_FbDbType NUMERIC = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Numeric).ToUpper ());
      internal static readonly cls_fb_FbDbType SMALLINT = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.SmallInt).ToUpper ());
      internal static readonly cls_fb_FbDbType TEXT = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Text).ToUpper ());
      internal static readonly cls_fb_FbDbType TIME = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.Time).ToUpper ());
      internal static readonly cls_fb_FbDbType TIMESTAMP = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.TimeStamp).ToUpper ());
      internal static readonly cls_fb_FbDbType VARCHAR = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.VarChar).ToUpper ());
      /// <summary>
      /// A literal rather than an enum name, and the one field here with no counterpart in
      /// cls_fb_FbDbProvider, so no provider code pairs with BLOB.
      /// </summary>
      internal static readonly cls_fb_FbDbType BLOB = new cls_fb_FbDbType ("BLOB");
      /// <summary>
      /// Uppercasing runs the parts of the member name together, so TimeStampTZ yields
      /// "TIMESTAMPTZ" and TimeTZEx yields "TIMETZEX". Only the C# field names keep the mixed case.
      /// </summary>
      internal static readonly cls_fb_FbDbType TimeStampTZ = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.TimeStampTZ).ToUpper ());
      internal static readonly cls_fb_FbDbType TimeStampTZEx = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.TimeStampTZEx).ToUpper ());
      internal static readonly cls_fb_FbDbType TimeTZ = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.TimeTZ).ToUpper ());
      internal static readonly cls_fb_FbDbType TimeTZEx = new cls_fb_FbDbType (Enum.GetName (typeof (FbDbType), FbDbType.TimeTZEx).ToUpper ());
      }

   /// <summary>
   /// Column names for reading a schema table. ColumnName through BaseColumnName match the standard
   /// ADO.NET column names of the table returned by DbDataReader.GetSchemaTable, and every value
   /// equals its constant's identifier.
   /// </summary>
   class cls_fb_spalten_parameter
      {
      internal const string ColumnName = "ColumnName";
      internal const string ColumnOrdinal = "ColumnOrdinal";
      internal const string ColumnSize = "ColumnSize";
      internal const string NumericPrecision = "NumericPrecision";
      internal const string NumericScale = "NumericScale";
      internal const string DataType = "DataType";
      internal const string ProviderType = "ProviderType";
      internal const string IsLong = "IsLong";
      internal const string AllowDBNull = "AllowDBNull";
      internal const string IsRowVersion = "IsRowVersion";
      internal const string IsUnique = "IsUnique";
      internal const string IsKey = "IsKey";
      internal const string IsAutoIncrement = "IsAutoIncrement";
      internal const string IsAliased = "IsAliased";
      internal const string IsExpression = "IsExpression";
      internal const string BaseSchemaName = "BaseSchemaName";
      internal const string BaseCatalogName = "BaseCatalogName";
      internal const string BaseTableName = "BaseTableName";
      internal const string BaseColumnName = "BaseColumnName";

      /// <summary>
      /// These four blob names are not part of the standard ADO.NET schema-table columns. They only
      /// match a table whose columns are named exactly this way.
      /// </summary>
      internal const string BlobSubtypeBinary = "BlobSubtypeBinary";
      internal const string BlobSubtypeText = "BlobSubtypeText";
      internal const string BlobSegmentSize = "BlobSegmentSize";
      internal const string BlobCharacterSet = "BlobCharacterSet";

      /// <summary>
      /// DefaultValue and IsReadOnly match optional ADO.NET schema-table columns. Name, SystemTyp,
      /// SpaltenParameter and Wert are not standard column names; their values are spelled exactly
      /// as their identifiers.
      /// </summary>
      internal const string DefaultValue = "DefaultValue";
      internal const string IsReadOnly = "IsReadOnly";
      internal const string Name = "Name";
      internal const string SystemTyp = "SystemTyp";
      internal const string SpaltenParameter = "SpaltenParameter";
      internal const string Wert = "Wert";
      }

   /// <summary>
   /// Column names of Firebird's system tables, spelled as in SQL. Each value keeps the $
   /// separator, which a C# identifier cannot contain, so the identifier uses an underscore
   /// instead: RDB_FIELD_NAME holds "RDB$FIELD_NAME".
   /// </summary>
   class cls_fb_system_spalten_namen
      {
      /// <summary>
      /// The only MON$ column here. Firebird exposes it in MON$DATABASE, whose table name
      /// cls_fb_system_table holds as MON_DATABASE.
      /// </summary>
      internal const string MON_SQL_DIALECT = "MON$SQL_DIALECT";
      internal const string RDB_CHARACTER_SET_NAME = "RDB$CHARACTER_SET_NAME";
      internal const string RDB_CONSTRAINT_NAME = "RDB$CONSTRAINT_NAME";
      internal const string RDB_CONSTRAINT_TYPE = "RDB$CONSTRAINT_TYPE";
      internal const string RDB_DEFAULT_SOURCE = "RDB$DEFAULT_SOURCE";
      /// <summary>
      /// This and the next constant differ by only a few letters. In RDB$DEPENDENCIES,
      /// RDB$DEPENDENT_NAME names the object that depends and RDB$DEPENDED_ON_NAME names the object
      /// it depends on, so swapping them reverses a dependency lookup.
      /// </summary>
      internal const string RDB_DEPENDENT_NAME = "RDB$DEPENDENT_NAME";
      internal const string RDB_DEPENDED_ON_NAME = "RDB$DEPENDED_ON_NAME";
      internal const string RDB_ENTRYPOINT = "RDB$ENTRYPOINT";
      internal const string RDB_EXCEPTION_NAME = "RDB$EXCEPTION_NAME";
      internal const string RDB_FIELD_ID = "RDB$FIELD_ID";
      internal const string RDB_FIELD_NAME = "RDB$FIELD_NAME";
      internal const string RDB_FIELD_LENGTH = "RDB$FIELD_LENGTH";
      internal const string RDB_FIELD_TYPE = "RDB$FIELD_TYPE";
      internal const string RDB_FIELD_POSITION = "RDB$FIELD_POSITION";
      internal const string RDB_FIELD_SCALE = "RDB$FIELD_SCALE";
      internal const string RDB_FIELD_SOURCE = "RDB$FIELD_SOURCE";
      internal const string RDB_FUNCTION_NAME = "RDB$FUNCTION_NAME";
      internal const string RDB_GENERATOR_INCREMENT = "RDB$GENERATOR_INCREMENT";
      internal const string RDB_GENERATOR_NAME = "RDB$GENERATOR_NAME";
      internal const string RDB_INDEX_NAME = "RDB$INDEX_NAME";
      internal const string RDB_INITIAL_VALUE = "RDB$INITIAL_VALUE";
      internal const string RDB_MESSAGE = "RDB$MESSAGE";
      internal const string RDB_MODULE_NAME = "RDB$MODULE_NAME";
      internal const string RDB_OWNER_NAME = "RDB$OWNER_NAME";
      internal const string RDB_PARAMETER_NAME = "RDB$PARAMETER_NAME";
      internal const string RDB_PARAMETER_TYPE = "RDB$PARAMETER_TYPE";
      internal const string RDB_PROCEDURE_ID = "RDB$PROCEDURE_ID";
      internal const string RDB_PROCEDURE_INPUTS = "RDB$PROCEDURE_INPUTS";
      internal const string RDB_PROCEDURE_NAME = "RDB$PROCEDURE_NAME";
      internal const string RDB_PROCEDURE_OUTPUTS = "RDB$PROCEDURE_OUTPUTS";
      internal const string RDB_PROCEDURE_SOURCE = "RDB$PROCEDURE_SOURCE";
      internal const string RDB_RELATION_NAME = "RDB$RELATION_NAME";
      internal const string RDB_ROLE_NAME = "RDB$ROLE_NAME";
      internal const string RDB_SYSTEM_FLAG = "RDB$SYSTEM_FLAG";
      internal const string RDB_TRIGGER_NAME = "RDB$TRIGGER_NAME";
      internal const string RDB_TRIGGER_SOURCE = "RDB$TRIGGER_SOURCE";
      internal const string RDB_VIEW_BLR = "RDB$VIEW_BLR";
      internal const string RDB_VIEW_CONTEXT = "RDB$VIEW_CONTEXT";
      internal const string RDB_VIEW_NAME = "RDB$VIEW_NAME";
      }

   /// <summary>
   /// Firebird system table names with their $ kept. MON$ tables report runtime state such as
   /// attachments, statements and transactions, while RDB$ tables form the metadata catalog.
   /// </summary>
   class cls_fb_system_table
      {
      internal const string MON_ATTACHMENTS = "MON$ATTACHMENTS";
      internal const string MON_CALL_STACK = "MON$CALL_STACK";
      internal const string MON_CONTEXT_VARIABLES = "MON$CONTEXT_VARIABLES";
      internal const string MON_DATABASE = "MON$DATABASE";
      internal const string MON_IO_STATS = "MON$IO_STATS";
      internal const string MON_MEMORY_USAGE = "MON$MEMORY_USAGE";
      internal const string MON_RECORD_STATS = "MON$RECORD_STATS";
      internal const string MON_STATEMENTS = "MON$STATEMENTS";
      internal const string MON_TRANSACTIONS = "MON$TRANSACTIONS";
      internal const string RDB_BACKUP_HISTORY = "RDB$BACKUP_HISTORY";
      internal const string RDB_CHARACTER_SETS = "RDB$CHARACTER_SETS";
      internal const string RDB_CHECK_CONSTRAINTS = "RDB$CHECK_CONSTRAINTS";
      internal const string RDB_COLLATIONS = "RDB$COLLATIONS";
      internal const string RDB_DATABASE = "RDB$DATABASE";
      internal const string RDB_DEPENDENCIES = "RDB$DEPENDENCIES";
      internal const string RDB_EXCEPTIONS = "RDB$EXCEPTIONS";
      internal const string RDB_FIELDS = "RDB$FIELDS";
      internal const string RDB_FIELD_DIMENSIONS = "RDB$FIELD_DIMENSIONS";
      internal const string RDB_FILES = "RDB$FILES";
      internal const string RDB_FILTERS = "RDB$FILTERS";
      internal const string RDB_FORMATS = "RDB$FORMATS";
      internal const string RDB_FUNCTIONS = "RDB$FUNCTIONS";
      internal const string RDB_FUNCTION_ARGUMENTS = "RDB$FUNCTION_ARGUMENTS";
      internal const string RDB_GENERATORS = "RDB$GENERATORS";
      internal const string RDB_INDEX_SEGMENTS = "RDB$INDEX_SEGMENTS";
      internal const string RDB_INDICES = "RDB$INDICES";
      internal const string RDB_LOG_FILES = "RDB$LOG_FILES";
      internal const string RDB_PAGES = "RDB$PAGES";
      internal const string RDB_PROCEDURES = "RDB$PROCEDURES";
      internal const string RDB_PROCEDURE_PARAMETERS = "RDB$PROCEDURE_PARAMETERS";
      internal const string RDB_REF_CONSTRAINTS = "RDB$REF_CONSTRAINTS";
      /// <summary>
      /// In the catalog, RDB$RELATIONS lists tables and views, and RDB$RELATION_FIELDS lists their
      /// columns. Each of those columns refers through RDB$FIELD_SOURCE to a domain row in
      /// RDB$FIELDS, which holds the type details.
      /// </summary>
      internal const string RDB_RELATIONS = "RDB$RELATIONS";
      internal const string RDB_RELATION_CONSTRAINTS = "RDB$RELATION_CONSTRAINTS";
      internal const string RDB_RELATION_FIELDS = "RDB$RELATION_FIELDS";
      internal const string RDB_ROLES = "RDB$ROLES";
      internal const string RDB_SECURITY_CLASSES = "RDB$SECURITY_CLASSES";
      internal const string RDB_TRANSACTIONS= "RDB$TRANSACTIONS";
      internal const string RDB_TRIGGERS = "RDB$TRIGGERS";
      internal const string RDB_TRIGGER_MESSAGES = "RDB$TRIGGER_MESSAGES";
      internal const string RDB_TYPES= "RDB$TYPES";
      internal const string RDB_USER_PRIVILEGES = "RDB$USER_PRIVILEGES";
      internal const string RDB_VIEW_RELATIONS= "RDB$VIEW_RELATIONS";
      }

   /// <summary>
   /// Wraps table-description column names written with underscores; each value equals its field
   /// name, e.g. TABLE_NAME carries "TABLE_NAME". This differs from cls_fb_constraint_parameter,
   /// whose values use spaces.
   /// </summary>
   class cls_fb_tabellen_parameter
      {
      internal cls_fb_tabellen_parameter (string l_name) {p_name = l_name;}

      internal string p_name = null;

      internal static readonly cls_fb_tabellen_parameter TABLE_CATALOG = new cls_fb_tabellen_parameter ("TABLE_CATALOG");
      internal static readonly cls_fb_tabellen_parameter TABLE_SCHEMA = new cls_fb_tabellen_parameter ("TABLE_SCHEMA");
      internal static readonly cls_fb_tabellen_parameter TABLE_NAME = new cls_fb_tabellen_parameter ("TABLE_NAME");
      internal static readonly cls_fb_tabellen_parameter TABLE_TYPE = new cls_fb_tabellen_parameter ("TABLE_TYPE");
      internal static readonly cls_fb_tabellen_parameter IS_SYSTEM_TABLE = new cls_fb_tabellen_parameter ("IS_SYSTEM_TABLE");
      internal static readonly cls_fb_tabellen_parameter OWNER_NAME = new cls_fb_tabellen_parameter ("OWNER_NAME");
      internal static readonly cls_fb_tabellen_parameter DESCRIPTION = new cls_fb_tabellen_parameter ("DESCRIPTION");
      }

   /// <summary>
   /// Three table kinds as shared instances. SYSTEM_TABLE keeps its underscore in the value, so it
   /// matches only text spelled "SYSTEM_TABLE", not "SYSTEM TABLE".
   /// </summary>
   class cls_fb_tabellen_typ
      {
      internal cls_fb_tabellen_typ (string l_name) { this.p_name = l_name; }

      internal string p_name = null;

      internal static readonly cls_fb_tabellen_typ TABLE = new cls_fb_tabellen_typ ("TABLE");
      internal static readonly cls_fb_tabellen_typ SYSTEM_TABLE = new cls_fb_tabellen_typ ("SYSTEM_TABLE");
      internal static readonly cls_fb_tabellen_typ VIEW = new cls_fb_tabellen_typ ("VIEW");
      }

   /// <summary>
   /// SQL keywords, function names and context variables as constants, each value equal to its
   /// identifier except where the word contains a space or $. For example, NOT_NULL is "NOT NULL",
   /// ORDER_BY is "ORDER BY" and RDB_DB_KEY is "RDB$DB_KEY".
   /// </summary>
   class cls_fb_words
      {                              
      //   System-Variablen (RDB und MON beginnende)
      //   GDSCODE
      //   RDB$DB_KEY
      //   RECORD_VERSION
      //   RETURNING_VALUES
      //   ROW_COUNT
      //   SQLCODE
      //   SQLSTATE
      internal const string ACTIVE = "ACTIVE";
      internal const string ADD = "ADD";
      internal const string ADMIN = "ADMIN";
      internal const string ALL = "ALL";
      internal const string ALTER = "ALTER";
      internal const string AND = "AND";
      internal const string ANY = "ANY";
      internal const string AS = "AS";
      internal const string AT = "AT";
      internal const string AVG = "AVG";
      internal const string BEGIN = "BEGIN";
      internal const string BETWEEN = "BETWEEN";
      internal const string BIT_LENGTH = "BIT_LENGTH";
      internal const string BOTH = "BOTH";
      internal const string BY = "BY";
      internal const string CASE = "CASE";
      internal const string CAST = "CAST";
      internal const string CHAR_LENGTH = "CHAR_LENGTH";
      internal const string CHARACTER = "CHARACTER";
      internal const string CHARACTER_LENGTH = "CHARACTER_LENGTH";
      internal const string CHECK = "CHECK";
      internal const string CLOSE = "CLOSE";
      internal const string COLLATE = "COLLATE";
      internal const string COLUMN = "COLUMN";
      internal const string COMMIT = "COMMIT";
      internal const string CONNECT = "CONNECT";
      internal const string CONSTRAINT= "CONSTRAINT";
      internal const string COUNT = "COUNT";
      internal const string CREATE = "CREATE";
      internal const string CROSS = "CROSS";
      internal const string CURRENT = "CURRENT";
      internal const string CURRENT_CONNECTION = "CURRENT_CONNECTION";
      internal const string CURRENT_DATE = "CURRENT_DATE";
      internal const string CURRENT_ROLE = "CURRENT_ROLE";
      internal const string CURRENT_TIME = "CURRENT_TIME";
      internal const string CURRENT_TIMESTAMP = "CURRENT_TIMESTAMP";
      internal const string CURRENT_TRANSACTION = "CURRENT_TRANSACTION";
      internal const string CURRENT_USER = "CURRENT_USER";
      internal const string CURSOR = "CURSOR";
      internal const string DAY = "DAY";
      internal const string DEC = "DEC";
      internal const string DECLARE = "DECLARE";
      internal const string DEFAULT = "DEFAULT";
      internal const string DELETE = "DELETE";
      /// <summary>
      /// DELETING, INSERTING and UPDATING are trigger context variables that tell which operation
      /// fired a trigger. They are separate from the statement words DELETE, INSERT and UPDATE.
      /// </summary>
      internal const string DELETING = "DELETING";
      internal const string DISCONNECT = "DISCONNECT";
      internal const string DISTINCT = "DISTINCT";
      internal const string DOUBLE = "DOUBLE";
      internal const string DROP = "DROP";
      internal const string ELSE = "ELSE";
      internal const string END = "END";
      internal const string ESCAPE = "ESCAPE";
      internal const string EXECUTE = "EXECUTE";
      internal const string EXISTS = "EXISTS";
      internal const string EXTERNAL = "EXTERNAL";
      internal const string EXTRACT = "EXTRACT";
      internal const string FETCH = "FETCH";
      internal const string FILTER = "FILTER";
      internal const string FOR = "FOR";
      internal const string FOREIGN = "FOREIGN";
      internal const string FROM = "FROM";
      internal const string FULL = "FULL";
      internal const string FUNCTION = "FUNCTION";
      /// <summary>
      /// GEN_ID advances a generator by the given step and returns the new value, so GEN_ID(g, 1)
      /// yields the next number and GEN_ID(g, 0) reads the current one.
      /// </summary>
      internal const string GEN_ID = "GEN_ID";
      internal const string GDSCODE = "GDSCODE";
      internal const string GLOBAL = "GLOBAL";
      internal const string GRANT = "GRANT";
      internal const string GROUP = "GROUP";
      internal const string HAVING = "HAVING";
      internal const string HOUR = "HOUR";
      internal const string IN = "IN";
      internal const string INACTIVE = "INACTIVE";
      internal const string INDEX = "INDEX";
      internal const string INNER = "INNER";
      internal const string INSENSITIVE = "INSENSITIVE";
      internal const string INSERT = "INSERT";
      internal const string INSERTING = "INSERTING";
      internal const string INT = "INT";
      internal const string INTO = "INTO";
      internal const string IS = "IS";
      internal const string JOIN = "JOIN";
      internal const string LEADING = "LEADING";
      internal const string LEFT = "LEFT";
      internal const string LIKE = "LIKE";
      internal const string LONG = "LONG";
      internal const string LOWER = "LOWER";
      internal const string MAX = "MAX";
      internal const string MAXIMUM_SEGMENT = "MAXIMUM_SEGMENT";
      internal const string MERGE = "MERGE";
      internal const string MIN = "MIN";
      internal const string MINUTE = "MINUTE";
      internal const string MONTH = "MONTH";
      internal const string NATIONAL = "NATIONAL";
      internal const string NATURAL = "NATURAL";
      internal const string NCHAR = "NCHAR";
      internal const string NO = "NO";
      internal const string NOT = "NOT";
      /// <summary>
      /// Two words in one constant, with a single space between them. NOT and NULL also exist as
      /// separate constants, so text split on spaces matches those rather than this one.
      /// </summary>
      internal const string NOT_NULL = "NOT NULL";
      internal const string NULL = "NULL";
      internal const string OCTET_LENGTH = "OCTET_LENGTH";
      internal const string OF = "OF";
      internal const string ON = "ON";
      internal const string ONLY = "ONLY";
      internal const string OPEN = "OPEN";
      internal const string OR = "OR";
      internal const string ORDER = "ORDER";
      /// <summary>
      /// Joins ORDER and BY with one space; both words also exist separately, as ORDER and BY.
      /// </summary>
      internal const string ORDER_BY = "ORDER BY";
      internal const string OUTER = "OUTER";
      internal const string PARAMETER = "PARAMETER";
      internal const string PLAN = "PLAN";
      internal const string POSITION = "POSITION";
      internal const string POST_EVENT = "POST_EVENT";
      internal const string PRECISION = "PRECISION";
      internal const string PRIMARY = "PRIMARY";
      internal const string PROCEDURE = "PROCEDURE";
      /// <summary>
      /// The record-key pseudo-column; as with the system names, the identifier swaps $ for an
      /// underscore while the value keeps "RDB$DB_KEY".
      /// </summary>
      internal const string RDB_DB_KEY = "RDB$DB_KEY";
      internal const string REAL = "REAL";
      internal const string RECORD_VERSION = "RECORD_VERSION";
      internal const string RECREATE = "RECREATE";
      internal const string RECURSIVE = "RECURSIVE";
      internal const string REFERENCES = "REFERENCES";
      internal const string RELEASE = "RELEASE";
      internal const string RETURNING_VALUES = "RETURNING_VALUES";
      internal const string RETURNS = "RETURNS";
      internal const string REVOKE = "REVOKE";
      internal const string RIGHT = "RIGHT";
      internal const string ROLLBACK = "ROLLBACK";
      internal const string ROW_COUNT = "ROW_COUNT";
      internal const string ROWS = "ROWS";
      internal const string SAVEPOINT = "SAVEPOINT";
      internal const string SECOND = "SECOND";
      internal const string SELECT = "SELECT";
      internal const string SENSITIVE = "SENSITIVE";
      internal const string SET = "SET";
      internal const string SIMILAR = "SIMILAR";
      internal const string SOME = "SOME";
      internal const string SQLCODE = "SQLCODE";
      internal const string SQLSTATE = "SQLSTATE";
      internal const string START = "START";
      internal const string SUM = "SUM";
      internal const string THEN = "THEN";
      internal const string TO = "TO";
      internal const string TRAILING = "TRAILING";
      internal const string TRIM = "TRIM";
      internal const string UNION = "UNION";
      internal const string UNIQUE = "UNIQUE";
      internal const string UPDATE = "UPDATE";
      internal const string UPDATING = "UPDATING";
      internal const string UPPER = "UPPER";
      internal const string USER = "USER";
      internal const string USING = "USING";
      internal const string VALUE = "VALUE";
      internal const string VALUES = "VALUES";
      internal const string VARIABLE = "VARIABLE";
      internal const string VARYING = "VARYING";
      internal const string WHEN = "WHEN";
      internal const string WHERE = "WHERE";
      internal const string WHILE = "WHILE";
      internal const string WITH = "WITH";
      /// <summary>
      /// YEAR, like DAY, HOUR, MINUTE, MONTH and SECOND, is a date-time part name that EXTRACT
      /// accepts, e.g. EXTRACT(YEAR FROM CURRENT_DATE).
      /// </summary>
      internal const string YEAR = "YEAR";
      }  //   cls_fb_words
   }
