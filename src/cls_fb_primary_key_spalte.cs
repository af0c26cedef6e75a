/*
 * Holds the data for one primary key column: the column, a trigger, a generator, the key's name, a
 * highest value and an autoincrement flag, all null, zero or false until set.
 */
using System;

namespace ns_gartaria
{
    // eine Spalte eines Primary Keys (siehe cls_fb_primary_key.p_fb_spalte_liste)
    internal class cls_fb_primary_key_spalte
    {
        public cls_fb_spalte p_fb_spalte { get; set; } = null;

        public cls_fb_trigger p_fb_trigger { get; set; } = null;

        public cls_fb_generator p_fb_generator { get; set; } = null;

        public string p_primary_key_name { get; set; } = null;

        public Int64 p_hoechster_wert { get; set; } = 0;

        public bool p_is_autoincrement { get; set; } = false;
    }
}
