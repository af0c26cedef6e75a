/*
 * Holds cls_fb_spalte entries and offers three lookups that each return one column or null: by
 * exact column name, by zero-based position and by Firebird data type. The name and type lookups
 * scan the list from index 0 and stop at the first match. Any exception in them goes to
 * cls_try.p_f_err with the try counter as text, and the result becomes null. The position lookup
 * checks the bounds itself, so an out-of-range index gives null rather than an exception.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;


namespace ns_gartaria
{
    /// <summary>
    /// Liste mit Firebirdspalten.
    /// </summary>
    internal class cls_liste_fb_spalten_basis : List<cls_fb_spalte>
    {
        /// <summary>
        /// Erstellt eine Liste mit Firebirdspalten.
        /// </summary>
        internal cls_liste_fb_spalten_basis()
        {

        }



        /// <summary>
        /// Liefert eine Spalte anhand des Namens.
        /// </summary>
        /// <param name="l_name">
        /// Name der Spalte.
        /// </param>
        /// <returns>
        /// Spalte,
        /// sonst null.
        /// </returns>
        internal cls_fb_spalte p_f_item_name(string l_name)
        {
            cls_startwerte.p_v_default();

            cls_fb_spalte _erg = null;
            cls_fb_spalte _fb_spalte = null;

            int _anzahl = 0;
            int _index = 0;

            int _try_nr = 0;


            // A null or empty name returns null at once, so this method can never find a column
            // whose p_ColumnName is empty.
            if (string.IsNullOrEmpty(l_name))
            {
                return _erg;
            }

            if (this.Count == 0)
            {
                return _erg;
            }


            try
            {
                // _try_nr is 1 here and is passed to the error handler as text, so a report can
                // tell which try block failed.
                _try_nr = checked(_try_nr + 1);

                _erg = null;

                _anzahl = 0;

                _anzahl = this.Count;

                _index = 0;

                // ReSharper disable once AssignNullToNotNullAttribute
                for (_index = 0; _index <= checked(_anzahl - 1); _index = checked(_index + 1))
                {
                    _fb_spalte = null;

                    // The scan covers indexes 0 to Count-1 and keeps only the first hit, so if two
                    // columns share a name the earlier one is returned.
                    _fb_spalte = base[_index];

                    // String == compares ordinally and case-sensitively: with columns "ID" and
                    // "id", searching for "id" returns only the second one.
                    if (_fb_spalte.p_ColumnName == l_name)
                    {
                        _erg = null;

                        _erg = _fb_spalte;

                        break;
                    }
                }

                _index = 0;
                
                if (cls_statics.p_eigenschaften.p_stop)
                {
                }
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, string.Format("{0}", _try_nr));

                // A failure discards any match already found, so the caller never gets a partial
                // result.
                _erg = null;
            }

            _fb_spalte = null;


            return _erg;
        }



        /// <summary>
        /// Liefert eine Spalte anhand des Index.
        /// </summary>
        /// <param name="l_index">
        /// Index.
        /// </param>
        /// <returns>
        /// Spalte,
        /// sonst null.
        /// </returns>
        internal cls_fb_spalte p_f_item_index(int l_index)
        {
            cls_startwerte.p_v_default();

            int _letzter_index = 0;

            _letzter_index = 0;

            // For an empty list the last index is -1, so every l_index fails one of the two checks
            // below. With 3 columns the last index is 2: l_index 3 gives null, and 2 gives the
            // third column.
            _letzter_index = checked(this.Count - 1);

            if (l_index > _letzter_index)
            {
                return null;
            }

            if (l_index < 0)
            {
                return null;
            }

            return base[l_index];
        }



        /// <summary>
        /// Liefert eine Spalte anhand des FirebirdDatentyps.
        /// </summary>
        /// <param name="l_FbDbType"></param>
        /// <returns>
        /// Spalte,
        /// sonst null.
        /// </returns>
        internal cls_fb_spalte p_f_item_fb_datentyp(FbDbType l_FbDbType)
        {
            cls_startwerte.p_v_default();

            cls_fb_spalte _erg = null;
            cls_fb_spalte _fb_spalte = null;

            int _anzahl = 0;
            int _index = 0;

            int _try_nr = 0;


            if (this.Count == 0)
            {
                return _erg;
            }


            try
            {
                _try_nr = checked(_try_nr + 1);

                _anzahl = 0;

                _anzahl = this.Count;

                _index = 0;

                // ReSharper disable once AssignNullToNotNullAttribute
                for (_index = 0; _index <= checked(_anzahl - 1); _index = checked(_index + 1))
                {
                    _fb_spalte = null;

                    _fb_spalte = base[_index];

                    // Only the enum value is compared, so among several columns of the same type
                    // only the first in list order is returned.
                    if (_fb_spalte.p_FbDbType == l_FbDbType)
                    {
                        _erg = null;

                        _erg = _fb_spalte;

                        break;
                    }
                }

                _index = 0;
                
                if (cls_statics.p_eigenschaften.p_stop)
                {
                }
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, string.Format("{0}", _try_nr));

                _erg = null;
            }

            _fb_spalte = null;


            return _erg;
        }
    }
}
