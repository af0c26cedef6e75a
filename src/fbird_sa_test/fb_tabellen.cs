/*
 * Enumerates table metadata field names such as TABLE_NAME and TABLE_TYPE, with en_none as the
 * first value.
 */
namespace fbird_sa_test
{
    internal static class fb_tabellen
    {
        public enum parameter
        {
            en_none,
            TABLE_CATALOG,
            TABLE_SCHEMA,
            TABLE_NAME,
            TABLE_TYPE,
            IS_SYSTEM_TABLE,
            OWNER_NAME,
            DESCRIPTION
        }
    }
}
