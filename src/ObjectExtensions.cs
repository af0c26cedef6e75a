using System;

namespace ns_gartaria
{
    internal static class ObjectExtensions
    {
        // kopiert die Texte in ein neues object[] (z.B. für DataRow.ItemArray)
        internal static object[] Copy(this string[] l_array)
        {
            object[] l_kopie = new object[l_array.Length];
            Array.Copy(l_array, l_kopie, l_array.Length);
            return l_kopie;
        }
    }
}
