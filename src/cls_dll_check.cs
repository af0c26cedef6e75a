/*
 * Checks that the program's assemblies can be read. It asks reflection for the calling, entry and
 * executing assemblies, for the calling assembly's references, modules and manifest resources, and
 * for the references of every assembly loaded into the current AppDomain. Success means all of
 * these calls finished without an exception, and only the resulting flag is returned. A failure is
 * reported through cls_try and cls_stop, which set the shared p_stop flag.
 */
namespace ns_gartaria
{
    using System;
    using System.Reflection;
    using System.Resources;

    internal class cls_dll_check
    {
        internal static bool p_f_reference_check()
        {
            cls_startwerte.p_v_default();
            AssemblyName[] l_assemblyNames;
            AssemblyName[] l_assemblyNames_inner;
            Module[] l_assemblyModules;
            Assembly[] l_assemblies;
            ResourceManager l_rm;
            Assembly l_ca;
            Assembly l_appc;
            Assembly l_appe;
            Assembly l_a_inner;
            string[] l_res;
            bool l_boolean;
            int l_count_all;
            int l_count_inner;
            bool l_try;
            int l_err_try;
            int l_err;

            l_rm = default;
            l_ca = default;
            l_appc = default;
            l_appe = default;
            l_assemblyNames = default;
            l_assemblyModules = default;
            l_res = default;
            l_assemblies = default;
            l_count_all = default;
            l_assemblyNames_inner = default;
            l_a_inner = default;
            l_count_inner = default;
            l_boolean = default;
            l_try = default;
            l_err_try = default;
            l_err = default;
            int l_anfang = default;
            int l_durchlaeufe = default;

            l_boolean = false;
            for (l_anfang = 1; l_anfang <= 1; l_anfang++) {
            }
            l_anfang = 0;
            /// Abbrechen wenn ein Fehler vorliegt
            l_durchlaeufe = 1;
            if (cls_statics.p_eigenschaften.p_stop) { l_durchlaeufe = 0; }

            // The body runs once, or not at all when p_stop is set; break serves as an early exit,
            // so l_boolean becomes true only when the end of the body is reached.
            for (l_anfang = 1; l_anfang <= l_durchlaeufe; l_anfang++) {
                l_rm = null;
                l_ca = null;
                l_appc = null;
                l_appe = null;
                l_assemblyNames = null;
                l_assemblyModules = null;
                l_res = null;
                l_assemblies = null;
                l_assemblyNames_inner = null;

                /// l_try
                try {
                    // l_err_try numbers this try block and is passed as text to cls_try.p_f_err,
                    // so the log shows which step failed; here it is always 1.
                    l_err_try = l_err_try + 1;
                    l_try = false;
                    l_rm = ns_gartaria.Properties.Resources.ResourceManager;
                    l_ca = Assembly.GetCallingAssembly();
                    l_appc = Assembly.GetEntryAssembly();
                    l_appe = Assembly.GetExecutingAssembly();

                    l_assemblyNames = l_ca.GetReferencedAssemblies();
                    l_assemblyModules = l_ca.GetModules();
                    l_res = l_ca.GetManifestResourceNames();
                    l_assemblies = System.AppDomain.CurrentDomain.GetAssemblies();
                    l_count_inner = 0;
                    l_count_inner = l_assemblies.Length;
                    // Only GetReferencedAssemblies is called for each loaded assembly; an
                    // exception from any of them ends the try and is reported below.
                    for (l_count_all = 0; l_count_all < l_count_inner; l_count_all++) {
                        l_a_inner = null;
                        l_a_inner = l_assemblies[l_count_all];
                        l_assemblyNames_inner = null;
                        l_assemblyNames_inner = l_a_inner.GetReferencedAssemblies();
                    }
                    l_count_all = 0;
                    // A break inside the try leaves the for loop at once, skipping the checks and
                    // the assignment of true below, so the method returns false.
                    if (cls_statics.p_eigenschaften.p_stop) { break; }
                    l_try = true;
                } catch (Exception l_e) {
                    cls_statics.p_eigenschaften.p_stop = cls_try.p_f_err(l_e, false, true, false, l_err_try+"");
                }

                l_err = l_err + 1;
                // l_try is still false only when the catch ran, so a failure is reported a second
                // time through cls_stop with stop requested.
                if (!l_try) { cls_statics.p_eigenschaften.p_stop = cls_stop.p_f_err(true, true, false, l_err+""); }
                if (cls_statics.p_eigenschaften.p_stop) { break; }

                l_boolean = true;
            }
            l_anfang = 0;
            l_rm = null;
            l_ca = null;
            l_appc = null;
            l_appe = null;
            l_assemblyNames = null;
            l_assemblyModules = null;
            l_res = null;
            l_assemblies = null;
            l_a_inner = null;
            l_assemblyNames_inner = null;
            return l_boolean;
        }
    }
}
