/*
 * Groups three enums that describe a Firebird database: the server version, the column type codes
 * and the character set ids. The type and character set enums carry explicit numbers, so an
 * integer read from the system tables can be cast straight to the matching member. The version
 * enum has no numbers but carries Description texts that can be read through reflection.
 */
using System.ComponentModel;

namespace ns_gartaria
{
    internal class fb_enum
    {
        // Firebird Versionen (ODS 11.2 = 2.5, 12.0 = 3.0, 13.0 = 4.0, 13.1 = 5.0)
        internal enum fb_version
        {
            /// <summary>
            /// These members have no explicit numbers, so none is 0 (and the default value) and
            /// each later member counts up by one; inserting or reordering members shifts the value
            /// of every member after it.
            /// </summary>
            [Description("None")]
            none,

            [Description("Firebird 2.5")]
            FB_25,

            [Description("Firebird 3.0")]
            FB_30,

            [Description("Firebird 4.0")]
            FB_40,

            [Description("Firebird 5.0")]
            FB_50,
        }

        // Werte von RDB$FIELDS.RDB$FIELD_TYPE
        internal enum fb_FbDbType_type_code
        {
            /// <summary>
            /// The numbers must match the stored codes exactly; casting an unlisted code does not
            /// fail but gives an unnamed value whose ToString is just the number.
            /// </summary>
            SMALLINT = 7,
            INTEGER = 8,
            QUAD = 9,
            FLOAT = 10,
            DATE = 12,
            TIME = 13,
            CHAR = 14,
            BIGINT = 16,
            BOOLEAN = 23,
            DECFLOAT16 = 24,
            DECFLOAT34 = 25,
            INT128 = 26,
            DOUBLE = 27,
            TIME_WITH_TIME_ZONE = 28,
            TIMESTAMP_WITH_TIME_ZONE = 29,
            TIMESTAMP = 35,
            VARCHAR = 37,
            CSTRING = 40,
            BLOB_ID = 45,
            BLOB = 261,
        }

        // Zeichensätze von Firebird (Werte = RDB$CHARACTER_SETS.RDB$CHARACTER_SET_ID)
        internal enum fb_FbDbCharSet
        {
            /// <summary>
            /// The ids have gaps (7, 8 and 20 are absent), so an unlisted id cast to this enum also
            /// yields an unnamed value rather than an error.
            /// </summary>
            NONE = 0,
            OCTETS = 1,
            ASCII = 2,
            UNICODE_FSS = 3,
            UTF8 = 4,
            SJIS_0208 = 5,
            EUCJ_0208 = 6,
            DOS737 = 9,
            DOS437 = 10,
            DOS850 = 11,
            DOS865 = 12,
            DOS860 = 13,
            DOS863 = 14,
            DOS775 = 15,
            DOS858 = 16,
            DOS862 = 17,
            DOS864 = 18,
            NEXT = 19,
            ISO8859_1 = 21,
            ISO8859_2 = 22,
            ISO8859_3 = 23,
            ISO8859_4 = 34,
            ISO8859_5 = 35,
            ISO8859_6 = 36,
            ISO8859_7 = 37,
            ISO8859_8 = 38,
            ISO8859_9 = 39,
            ISO8859_13 = 40,
            KSC_5601 = 44,
            DOS861 = 47,
            DOS866 = 48,
            DOS869 = 49,
            WIN1250 = 51,
            WIN1251 = 52,
            WIN1252 = 53,
            WIN1253 = 54,
            WIN1254 = 55,
            BIG_5 = 56,
            GB_2312 = 57,
            WIN1255 = 58,
            WIN1256 = 59,
            WIN1257 = 60,
            KOI8R = 63,
            KOI8U = 64,
            WIN1258 = 65,
            TIS620 = 66,
            GBK = 67,
            CP943C = 68,
            GB18030 = 69,
        }
    }
}
