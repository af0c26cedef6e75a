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

            int _b = 0;
            int _a = 0;

            int _at = 0;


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
                _at = checked(_at + 1);

                _erg = null;

                _b = 0;

                _b = this.Count;

                _a = 0;

                // ReSharper disable once AssignNullToNotNullAttribute
                for (_a = 0; _a <= checked(_b - 1); _a = checked(_a + 1))
                {
                    _fb_spalte = null;

                    _fb_spalte = base[_a];

                    if (_fb_spalte.p_ColumnName == l_name)
                    {
                        _erg = null;

                        _erg = _fb_spalte;

                        break;
                    }
                }

                _a = 0;
                
                if (cls_statics.p_eigenschaften.p_stop)
                {
                }
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, string.Format("{0}", _at));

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

            int _x = 0;

            _x = 0;

            _x = checked(this.Count - 1);

            if (l_index > _x)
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

            int _c = 0;
            int _a = 0;

            int _at = 0;


            if (this.Count == 0)
            {
                return _erg;
            }


            try
            {
                _at = checked(_at + 1);

                _c = 0;

                _c = this.Count;

                _a = 0;

                // ReSharper disable once AssignNullToNotNullAttribute
                for (_a = 0; _a <= checked(_c - 1); _a = checked(_a + 1))
                {
                    _fb_spalte = null;

                    _fb_spalte = base[_a];

                    if (_fb_spalte.p_FbDbType == l_FbDbType)
                    {
                        _erg = null;

                        _erg = _fb_spalte;

                        break;
                    }
                }

                _a = 0;
                
                if (cls_statics.p_eigenschaften.p_stop)
                {
                }
            }
            catch (Exception _ex)
            {
                cls_try.p_f_err(_ex, true, true, false, string.Format("{0}", _at));

                _erg = null;
            }

            _fb_spalte = null;


            return _erg;
        }
    }
}
