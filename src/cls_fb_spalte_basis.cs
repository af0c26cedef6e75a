using System;
using FirebirdSql.Data.FirebirdClient;
using System.Reflection;


namespace ns_gartaria
{
    /// <summary>
    /// Informationen zu Firebirdspalten.<br/>
    /// Wird bei Datenbankinit mit Daten befüllt.    
    /// </summary>
    [Serializable]
    internal class cls_fb_spalte_basis
    {
        /// <summary>
        /// Liste der "Properties" (Eigenschaften). Für den DataGridView-Tooltip benötigt.
        /// </summary>
        public PropertyInfo[] p_properties { get; set; } = null;

        /// <summary>
        /// FirebirdDatentyp.
        /// </summary>
        public FbDbType p_FbDbType { get; set; } = FbDbType.VarChar;

        /// <summary>
        /// Typ der Spalte.
        /// </summary>
        public Type p_DataType { get; set; } = null;


        /// <summary>
        /// Datentypencode.
        /// </summary>
        public int p_FbDbTypeCode { get; set; } = 0;

        /// <summary>
        /// Subtypcode.
        /// </summary>
        public int p_FbDbSubTypeCode { get; set; } = 0;

        /// <summary>
        /// Info.
        /// </summary>
        public string p_info { get; set; } = null;

        /// <summary>
        /// Datentyp als string.
        /// </summary>
        public string p_FbDbType_s { get; set; } = null;

       
        /// <summary>
        /// Definiert die Provider.
        /// </summary>
        public int p_Provider { get; set; } = 0;
        
        /// <summary>
        /// Name der Spalte.
        /// </summary>
        public string p_ColumnName { get; set; } = null;

        /// <summary>
        /// Spaltenindex beginnend mit 1.
        /// </summary>
        public int p_ColumnOrdinal { get; set; } = 0;

        /// <summary>
        /// Max. Spaltengröße.
        /// </summary>
        public int p_ColumnSize { get; set; } = 0;

        /// <summary>
        /// Max. Stellen für numerische Datentypen.<br/>
        /// Ohne NumericScale.
        /// </summary>
        public int p_NumericPrecision { get; set; } = 0;

        /// <summary>
        /// Max. Stellen nach dem Komma,<br/>
        /// für numerische Datentypen, auf die NumericPrecision anzuwenden ist.
        /// </summary>
        public int p_NumericScale { get; set; } = 0;

        /// <summary>
        /// Gibt an, ob die Spalte eine lange Datenspalte ist.
        /// </summary>
        public bool p_IsLong { get; set; } = false;

        /// <summary>
        /// Gibt an, ob die Spalte NULL-Werte erlaubt.
        /// </summary>
        public bool p_AllowDBNull { get; set; } = false;

        /// <summary>
        /// Gibt an, ob die Spalte "Zeitstempelspalte" war.<br/>
        /// Immer false.
        /// </summary>
        public bool p_IsRowVersion { get; set; } = false;

        /// <summary>
        /// Gibt an, ob sich die Spalte mindestens eindeutig in der Menge der abfragbaren Spalten ist.
        /// </summary>
        public bool p_IsUnique { get; set; } = false;

        /// <summary>
        /// Gibt an, ob die Spalte ein Schlüssel in der Menge der Spalten ist, die die Zeile eindeutig identifizieren.
        /// </summary>
        public bool p_IsKey { get; set; } = false;

        /// <summary>
        /// Gibt an, ob die Spalte einen Wert enthält, der je nach Implementierung exklusiv ist.<br/>
        /// Immer false.
        /// </summary>
        public bool p_IsAutoIncrement { get; set; } = false;

        /// <summary>
        /// Gibt an, ob die Spalte im Ergebnis aliasiert ist.
        /// </summary>
        public bool p_IsAliased { get; set; } = false;

        /// <summary>
        /// Gibt an, ob die Spalte als Ergebnis eines Provider-spezifischen Ausdrucks erstellt wird..<br/>
        /// Immer false.
        /// </summary>
        public bool p_IsExpression { get; set; } = false;

        /// <summary>
        /// Name des Developschemas (Backup- und Syscatalogschemas).
        /// </summary>
        public string p_BaseSchemaName { get; set; } = null;

        /// <summary>
        /// Name des Zieldatenbankschemas.
        /// </summary>
        public string p_BaseCatalogName { get; set; } = null;

        /// <summary>
        /// Originaltabellenname im Dataset.
        /// </summary>
        public string p_BaseTableName { get; set; } = null;

        /// <summary>
        /// Originalspaltenname im Dataset.
        /// </summary>
        public string p_BaseColumnName { get; set; } = null;


        /// <summary>
        /// Inhalt des Blobdatentyps als Bytearray.
        /// </summary>
        public byte[] p_BlobSubtypeBinary { get; set; } = null;

        /// <summary>
        /// Inhalt des Blobdatentyps als string.
        /// </summary>
        public string p_BlobSubtypeText { get; set; } = null;


        /// <summary>
        /// Blobsegmentgröße in Bytes.
        /// </summary>
        public int p_BlobSegmentSize { get; set; } = 0;

        /// <summary>
        /// Blobcharset.
        /// </summary>
        public FbCharset p_BlobCharacterSet { get; set; } = 0;

        /// <summary>
        /// Blobcharset als String.
        /// </summary>
        public string p_BlobCharacterSet_string { get; set; } = null;


        /// <summary>
        /// Enthält für Doman-Spalten Wert, wenn ein Defaultwert definiert wurde.<br/>
        /// Da bei Domainspaltendateninformationen immer extra von Firebird abgefragt werden, werden diese hier gecached und immer geprüft, ob gleich.<br/>
        /// Bei Unggleichheit alle Grid-Spalten-/spatenpropertys aktualisieren.
        /// </summary>
        public object p_DefaultValue { get; set; } = null;

        /// <summary>
        /// Kennzeichen, ob Spalte "nur Lesen" ist.
        /// </summary>
        public bool p_IsReadOnly { get; set; } = false;


        /// <summary>
        /// Kennzeichen, ob Spalte "DataGridView Daten"-Sichtbarkeit vorliegt.
        /// </summary>
        public bool p_dgv_daten_sichtbarkeit { get; set; } = false;



        /// <summary>
        /// Informationen zu Firebirdspalten.
        /// </summary>
        internal cls_fb_spalte_basis()
        {
            cls_startwerte.p_v_default();

            p_properties = null;

            p_properties = this.GetType().GetProperties();
        }
    }
}
