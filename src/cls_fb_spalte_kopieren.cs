/*
 * Copies column objects in two ways. p_f_werte_uebertragen overwrites an existing target by
 * reading each reflected property of the source and setting the property at the same index on the
 * target, then returns that target. p_f_fb_spalte_kopieren makes a separate deep copy by
 * serializing the column inside a cls_fb_spalte_kopie wrapper with BinaryFormatter and reading it
 * back. The table and tree-node references stay shared rather than copied. Both methods report
 * failures through cls_stop.p_f_err and the shared p_stop flag, and both return null on failure.
 */
namespace ns_gartaria
{
    #region using
    using System;
    #endregion
    internal class cls_fb_spalte_kopieren
    {
        #region private_Methode

        /// <summary>
        /// Relies on the p_properties arrays of both objects listing the same properties in the
        /// same order, because values are matched by index only.
        /// </summary>
        internal static cls_fb_spalte p_f_werte_uebertragen(cls_fb_spalte l_fb_spalte_von, cls_fb_spalte l_fb_spalte_nach)
        {
            // Startwerte zuweisen:
            cls_startwerte.p_v_default();

            System.Reflection.PropertyInfo v_info = null;
            Object v_eigenschaft_wert = null;
            cls_fb_spalte v_fb_spalte_nach = null;
            Boolean v_suche_ok = false;
            int v_schleife_dim = 0;
            int v_schleife = 0;
            int v_try = 0;
            int v_err = 0;

            // Variablen zurücksetzen:
            v_fb_spalte_nach = null;

            for (byte v_i = 1; v_i == 1; v_i++)
            {
                // A null source stops with number 1, a null target with number 2.
                v_err++;
                if (l_fb_spalte_von == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                v_err++;
                if (l_fb_spalte_nach == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }
            }

            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (byte v_i = 1; v_i == 1; v_i++)
                {
                    // Variablen rücksetzen:
                    try
                    {
                        v_try++;

                        v_suche_ok = false;
                        v_schleife = 0;
                        v_schleife_dim = 0;

                        // The source array's length drives the loop, so every source property is
                        // written to the target at the same position.
                        v_schleife_dim = l_fb_spalte_von.p_properties.Length;
                        for (v_schleife = 0; v_schleife < v_schleife_dim; v_schleife++)
                        {
                            v_info = null;
                            v_info = l_fb_spalte_von.p_properties[v_schleife];

                            v_eigenschaft_wert = null;
                            v_eigenschaft_wert = v_info.GetValue(l_fb_spalte_von);
                            // Any exception from reading or writing a property ends the copy, for
                            // example a read-only target property or a shorter target array.
                            // Properties already set stay changed; the method reports stop number
                            // 3 and returns null.
                            l_fb_spalte_nach.p_properties[v_schleife].SetValue(l_fb_spalte_nach, v_eigenschaft_wert);
                        }
                        v_schleife = 0;
                        v_suche_ok = true;
                    }
                    catch (Exception v_ex)
                    {
                        cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_try));
                    }

                    v_err++;
                    if (v_suche_ok == false)
                    {
                        cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_err));
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    // Returns the same target instance that was passed in, not a new object.
                    v_fb_spalte_nach = l_fb_spalte_nach;
                }
            }

            // Variablen rücksetzen:
            v_info = null;
            v_eigenschaft_wert = null;

            // Rückgabewert prüfen:
            return v_fb_spalte_nach;
        }

        /// <summary>
        /// Returns a new column produced by deserialization. It returns null when p_stop is already
        /// set at entry or when serialization or deserialization fails.
        /// </summary>
        internal static cls_fb_spalte p_f_fb_spalte_kopieren(cls_fb_spalte l_this)
        {
            // Startwerte zuweisen:
            cls_startwerte.p_v_default();

            cls_fb_spalte_kopie v_fb_spalte = null;
            cls_fb_spalte_kopie v_fb_spalte_kopie = null;
            cls_fb_tabelle_basis v_fb_tabelle_basis = null;
            System.Windows.Forms.TreeNode v_tn_fb_spalte = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter v_binary_formatter = null;
            System.IO.MemoryStream v_ms = null;
            bool v_try = false;
            cls_fb_spalte v_ergebnis = null;
            int v_z_try = 0;
            int v_z_err = 0;

            // Variablen zurücksetzen:
            v_ergebnis = null;

            if (cls_statics.p_eigenschaften.p_stop == false)
            {
                for (byte v_i = 1; v_i == 1; v_i++)
                {
                    // Variablen zurücksetzen:
                    v_fb_tabelle_basis = null;
                    v_fb_tabelle_basis = l_this.p_fb_tabelle_basis;
                    v_tn_fb_spalte = null;
                    v_tn_fb_spalte = l_this.p_tn_fb_spalte;
                    v_fb_spalte = null;
                    v_fb_spalte = new cls_fb_spalte_kopie();
                    v_fb_spalte.p_instanz = "original";

                    // The table reference is detached during serialization so the table object is
                    // not written into the stream. It is restored afterwards.
                    if (l_this.p_fb_tabelle_basis != null)
                    {
                        l_this.p_fb_tabelle_basis = null;
                    }
                    // The column is serialized inside a wrapper whose p_instanz is original. The
                    // deserialized wrapper is then relabelled kopie.
                    v_fb_spalte.p_fb_spalte_kopie = l_this;
                    v_fb_spalte_kopie = null;
                    v_ms = null;

                    v_ms = new System.IO.MemoryStream();
                    using (v_ms)
                    {
                        v_binary_formatter = null;
                        v_binary_formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                        try
                        {
                            v_z_try++;

                            v_try = false;
                            v_binary_formatter.Serialize(v_ms, v_fb_spalte);
                            v_try = true;
                        }
                        catch (Exception v_ex)
                        {
                            cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                        }

                        v_z_err++;
                        if (v_try == false)
                        {
                            cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_try));
                        }

                        if (cls_statics.p_eigenschaften.p_stop == true)
                        {
                            break;
                        }

                        if (v_try == true)
                        {
                            // Serialize leaves the stream at its end, so the position must be
                            // rewound for Deserialize to read the written data.
                            v_ms.Position = 0;
                            try
                            {
                                v_fb_spalte_kopie = null;
                                // A stream that does not deserialize to cls_fb_spalte_kopie gives
                                // null through as, and the copy stops.
                                v_fb_spalte_kopie = v_binary_formatter.Deserialize(v_ms) as cls_fb_spalte_kopie;
                            }
                            catch (Exception v_ex)
                            {
                                cls_try.p_f_err(v_ex, true, true, false, string.Format("{0}", v_z_try));
                            }

                            v_z_err++;
                            if (v_fb_spalte_kopie == null)
                            {
                                cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, string.Format("{0}", v_z_try));
                            }

                            if (cls_statics.p_eigenschaften.p_stop == true)
                            {
                                break;
                            }
                        }
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    if (v_fb_spalte_kopie != null)
                    {
                        v_fb_spalte_kopie.p_instanz = "kopie";
                        l_this.p_fb_tabelle_basis = v_fb_tabelle_basis;
                        l_this.p_tn_fb_spalte = v_tn_fb_spalte;
                        // The copy gets the original's table and tree node by reference, so both
                        // columns point to the same table and the same node.
                        v_fb_spalte_kopie.p_fb_spalte_kopie.p_fb_tabelle_basis = v_fb_tabelle_basis;
                        v_fb_spalte_kopie.p_fb_spalte_kopie.p_tn_fb_spalte = v_tn_fb_spalte;
                        v_ergebnis = v_fb_spalte_kopie.p_fb_spalte_kopie;
                    }
                }
                // Also runs after any break inside the loop, so the original always gets its table
                // reference back, even when the copy failed.
                l_this.p_fb_tabelle_basis = v_fb_tabelle_basis;
            }

            // Variablen rücksetzen:
            v_fb_spalte = null;
            v_fb_spalte_kopie = null;
            v_binary_formatter = null;
            v_ms = null;

            // Rückgabewert prüfen:
            return v_ergebnis;
        }
        #endregion private_Methode
    }
}
