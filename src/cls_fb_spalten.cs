/*
 * Holds a list of cls_fb_spalte columns and finds one by column name, by position or by Firebird
 * data type, and can make a deep copy of the whole list. The name and type lookups scan from the
 * front and return the first match, or null. If a scan throws, the exception goes to
 * cls_try.p_f_err with the counter m, and null is returned. The copy sends the columns through a
 * BinaryFormatter round trip in a memory stream and fills a new list with the columns that are
 * read back. Lookups and the copy check cls_statics.p_eigenschaften.p_stop to leave early.
 */
using System;
using System.Collections.Generic;

namespace ns_gartaria
{
    internal class cls_fb_spalten_basis : List<cls_fb_spalte>
    {
        internal cls_fb_spalten_basis() { }
        internal cls_fb_spalte p_f_item_name(string l_name)
        {
            cls_fb_spalte ret_value = null;
            cls_fb_spalte fb_spalte = null;
            Int32 bis_v = 0;
            Int32 von_v = 0;
            Int32 m = 0;
#pragma warning disable CS0162 // Unerreichbarer Code wurde entdeckt.
            m = 0;
            // A null or empty name returns null before any scan.
            if (string.IsNullOrEmpty(l_name) == true) return ret_value;
            if (Count == 0) return ret_value;
            // This loop runs at most once, and its break statements serve as an early exit to the
            // shared cleanup and return.
            for (int i = 0; i == 0; i++)
            {
                try
                {
                    m++;
                    ret_value = null;
                    von_v = 0;
                    bis_v = Count;
                    for (Int32 y = von_v; y < bis_v; y++)
                    {
                        fb_spalte = null;
                        fb_spalte = this[y];
                        // String == compares ordinally and is case-sensitive. When two columns
                        // share a name, the one with the lower index is returned.
                        if (fb_spalte.p_ColumnName == l_name)
                        {
                            ret_value = fb_spalte;
                            break;
                        }
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) break;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", m));
                    ret_value = null;
                }
                break;
            }
            fb_spalte = null;
            return ret_value;
#pragma warning restore CS0162 // Unerreichbarer Code wurde entdeckt.
        }
        /// <summary>
        /// Bounds are checked before indexing, so this never throws for a bad index. For example,
        /// with Count 3, max is 2, and index 3 or -1 returns null. With an empty list max is -1, so
        /// every index returns null.
        /// </summary>
        internal cls_fb_spalte p_f_item_index(Int32 l_index)
        {
            Int32 max = 0;
            max = 0;
            max = Count - 1;
            if (l_index > max) return null;
            if (l_index < 0) return null;
            return this[l_index];
        }
        /// <summary>
        /// Returns the first column whose p_FbDbType equals the argument, or null if none does or
        /// the list is empty.
        /// </summary>
        internal cls_fb_spalte p_f_item_fb_datentyp(FirebirdSql.Data.FirebirdClient.FbDbType l_FbDbType)
        {
            cls_fb_spalte ret_value = null;
            cls_fb_spalte fb_spalte = null;
            Int32 bis_v = 0;
            Int32 von_v = 0;
            Int32 m = 0;
#pragma warning disable CS0162 // Unerreichbarer Code wurde entdeckt.
            if (Count == 0) return ret_value;
            for (int i = 0; i == 0; i++)
            {
                try
                {
                    m++;
                    von_v = 0;
                    bis_v = Count;
                    for (Int32 y = von_v; y < bis_v; y++)
                    {
                        fb_spalte = null;
                        fb_spalte = this[y];
                        if (fb_spalte.p_FbDbType == l_FbDbType)
                        {
                            ret_value = null;
                            ret_value = fb_spalte;
                            break;
                        }
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) break;
                }
                catch (Exception ex)
                {
                    cls_try.p_f_err(ex, true, true, false, string.Format("{0}", m));
                    ret_value = null;
                }
                break;
            }
            fb_spalte = null;
            return ret_value;
#pragma warning restore CS0162 // Unerreichbarer Code wurde entdeckt.
        }
    }
    internal class cls_fb_spalten : cls_fb_spalten_basis
    {
        internal cls_fb_spalten() { }
        /// <summary>
        /// Returns a new cls_fb_spalten that holds deserialized copies of the columns, or null when
        /// serialization, deserialization or the stop flag ends the pass.
        /// </summary>
        internal cls_fb_spalten p_f_fb_spalten_kopieren()
        {
            cls_startwerte.p_v_default();
            cls_fb_spalten_kopie kopie = null;
            cls_fb_spalten_kopie fb_spalten_kopie = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = null;
            bool ok = false;
            cls_fb_spalten fb_spalten = null;
            System.IO.MemoryStream mStream = null;
            Int32 m1 = 0;
            Int32 m2 = 0;
#pragma warning disable CS0162 // Unerreichbarer Code wurde entdeckt.
            fb_spalten = null;
            for (int i = 0; i == 0; i++)
            {
                kopie = null;
                kopie = new cls_fb_spalten_kopie();
                // The wrapper is marked "original" here, and the deserialized wrapper is
                // relabelled "kopie" further down.
                kopie.p_instanz = "original";
                // The wrapper holds this list's columns, so serialization walks every column, and
                // each must be serializable or Serialize throws.
                kopie.p_fb_spalten_kopie = new cls_liste_fb_spalten();
                kopie.p_fb_spalten_kopie.AddRange(this);
                fb_spalten_kopie = null;
                mStream = null;
                mStream = new System.IO.MemoryStream();
                // The using block disposes the stream even when a stop-flag break leaves from
                // inside it.
                using (mStream)
                {
                    bformatter = null;
                    bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    try
                    {
                        m1++;
                        ok = false;
                        // ok turns true only after Serialize returns, so a failed serialization
                        // skips deserialization.
                        bformatter.Serialize(mStream, kopie);
                        ok = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, this + " - " + m1);
                    }
                    if (cls_statics.p_eigenschaften.p_stop == true) break;
                    if (ok == true)
                    {
                        // The stream must be rewound after writing, or Deserialize would start
                        // reading at the end.
                        mStream.Position = 0;
                        try
                        {
                            fb_spalten_kopie = null;
                            // The "as" cast gives null if the stream yields some other type, and
                            // the null check below handles that case.
                            fb_spalten_kopie = bformatter.Deserialize(mStream) as cls_fb_spalten_kopie;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, this + " - " + m1);
                        }
                    }
                }
                if (cls_statics.p_eigenschaften.p_stop == true) break;
                // A missing copy sets p_stop from cls_stop.p_f_err, and the next line then breaks
                // out with a null result.
                if (fb_spalten_kopie == null) cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + m2);
                if (cls_statics.p_eigenschaften.p_stop == true) break;
                if (fb_spalten_kopie != null)
                {
                    fb_spalten_kopie.p_instanz = "kopie";
                    fb_spalten = new cls_fb_spalten();
                    // The new list receives the deserialized column objects, not the source list's
                    // instances.
                    fb_spalten.AddRange(fb_spalten_kopie.p_fb_spalten_kopie);
                }
                break;
            }
            kopie = null;
            fb_spalten_kopie = null;
            bformatter = null;
            mStream = null;
            return fb_spalten;
#pragma warning restore CS0162 // Unerreichbarer Code wurde entdeckt.
        }
    }
}
