/*
 * Builds a cls_fb_tabellen_parameter instance, reads its reflection metadata into locals, collects
 * the names of the properties that GetProperties returns, and fetches the member names of the
 * fb_tabellen.parameter enum. Nothing is returned or stored, so every result is lost when the
 * method ends.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace fbird_sa_test
{
    internal class cls_code_test
    {
        #region public


        internal void p_v_test()
        {
            cls_fb_tabellen_parameter l_class = new cls_fb_tabellen_parameter();
            Type t = l_class.GetType();

            PropertyInfo[] pi = t.GetProperties();           
            Type[] ti = t.GetNestedTypes();
            MethodInfo[] mi = t.GetMethods();
            MemberInfo[] mi_2 = t.GetMembers();
            object[] oi = t.GetCustomAttributes(true);
            FieldInfo[] fi = t.GetFields();

            List<string> l_list=new List<string>();

            // Adds each returned property name in the order reflection supplies them.
            foreach (PropertyInfo l_info in pi)
            {
                l_list.Add(l_info.Name);
            }

            if (ns_gartaria.cls_statics.p_eigenschaften.p_stop)
            {

            }

            // Only the names of the enum members are read, not their values.
            String[] s = Enum.GetNames(typeof(fb_tabellen.parameter));
        }

        #endregion
    }

    #region cls_fb_tabellen_parameter

    /// <summary>
    /// Holds one string per property, each starting as null.
    /// </summary>
    internal class cls_fb_tabellen_parameter
    {
        #region public

        internal string NONE { get; set; } = null;
        internal string TABLE_CATALOG { get; set; } = null;
        internal string TABLE_SCHEMA { get; set; } = null;
        internal string TABLE_NAME { get; set; } = null;
        internal string TABLE_TYPE { get; set; } = null;
        internal string IS_SYSTEM_TABLE { get; set; } = null;
        internal string OWNER_NAME { get; set; } = null;
        internal string DESCRIPTION { get; set; } = null;

        #endregion
    }

    #endregion
}
