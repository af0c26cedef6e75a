/*
 * Produces a deep copy of a column list. It wraps the list in a cls_fb_spalten_kopie, serializes
 * that wrapper with BinaryFormatter into a memory stream and deserializes it again. Failures are
 * reported through cls_try or cls_stop and end the method with null, signalled by the shared stop
 * flag cls_statics.p_eigenschaften.p_stop.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace ns_gartaria
{
    class cls_liste_fb_spalten : cls_liste_fb_spalten_basis
    {
        internal cls_liste_fb_spalten()
        {
        }

        /// <summary>
        /// erstellt über Serialisierung eine tiefe Kopie dieser Spaltenliste
        /// </summary>
        internal cls_liste_fb_spalten p_f_fb_spalten_kopieren()
        {
            cls_startwerte.p_v_default();

            cls_fb_spalten_kopie l_fb_spalten_kopie= null;
            cls_fb_spalten_kopie l_fb_spalten_kopie_kopie = null;
            BinaryFormatter l_BinaryFormatter = null;
            MemoryStream l_MemoryStream = null;
            bool l_serialized = false;
            cls_liste_fb_spalten l_returnwert = null;
            Int32 l_anzahl_serialization_try = 0;
            Int32 l_anzahl_serialization_null = 0;

            l_returnwert = null;

            // Runs once, and each break leaves the copy attempt early with a null result.
            for (byte i = 1; i == 1; ++i)
            {
                l_fb_spalten_kopie= null;
                l_fb_spalten_kopie= new cls_fb_spalten_kopie();
                l_fb_spalten_kopie.p_instanz= "original";
                // The wrapper holds this list, so every object reachable from it is written into
                // the stream and must be serializable for BinaryFormatter.
                l_fb_spalten_kopie.p_fb_spalten_kopie = this;

                l_fb_spalten_kopie_kopie = null;

                l_MemoryStream = null;
                l_MemoryStream = new MemoryStream();

                using (l_MemoryStream)
                {
                    l_BinaryFormatter = null;
                    l_BinaryFormatter = new BinaryFormatter();

                    try
                    {
                        l_anzahl_serialization_try = checked(l_anzahl_serialization_try + 1);
                        l_serialized = false;
                        // l_serialized is set only after Serialize returns, so a thrown exception
                        // keeps deserialization from reading an incomplete stream.
                        l_BinaryFormatter.Serialize(l_MemoryStream, l_fb_spalten_kopie);
                        l_serialized = true;
                    }
                    catch (Exception ex)
                    {
                        cls_try.p_f_err(ex, true, true, false, this + " - " + l_anzahl_serialization_try);
                    }

                    if (cls_statics.p_eigenschaften.p_stop == true)
                    {
                        break;
                    }

                    if (l_serialized == true)
                    {
                        // Serialize leaves the position at the end of the written data, so it is
                        // reset to 0 before Deserialize reads from the start.
                        l_MemoryStream.Position = 0;

                        try
                        {
                            l_fb_spalten_kopie_kopie = null;
                            // The as cast yields null instead of throwing if the stream gives back
                            // another type.
                            l_fb_spalten_kopie_kopie = l_BinaryFormatter.Deserialize(l_MemoryStream) as cls_fb_spalten_kopie;
                        }
                        catch (Exception ex)
                        {
                            cls_try.p_f_err(ex, true, true, false, this + " - " + l_anzahl_serialization_try);
                        }
                    }
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                // A missing copy is reported as a stop error, so the caller receives null rather
                // than a partial list.
                if (l_fb_spalten_kopie_kopie == null)
                {
                    cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, this + " - " + l_anzahl_serialization_null);
                }

                if (cls_statics.p_eigenschaften.p_stop == true)
                {
                    break;
                }

                if (l_fb_spalten_kopie_kopie != null)
                {
                    l_fb_spalten_kopie_kopie.p_instanz = "kopie";
                    // The list inside the deserialized wrapper is a new object graph, separate
                    // from this list, and it is what gets returned.
                    l_returnwert = l_fb_spalten_kopie_kopie.p_fb_spalten_kopie;
                }
            }

            l_fb_spalten_kopie= null;
            l_fb_spalten_kopie_kopie = null;
            l_BinaryFormatter = null;
            l_MemoryStream = null;

            return l_returnwert;
        }

    }
}
