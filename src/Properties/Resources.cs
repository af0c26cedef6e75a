// Die Bilder dieser Klasse sind LEERE PLATZHALTER (durchsichtige PNG 16x16/32x32 bzw. leere ICO 32x32 in
// src/Properties/Images/, als EmbeddedResource mit dem Namen "ns_gartaria.Properties.Images.<datei>" eingebettet):
// die Originalbilder liegen nicht vor.
namespace ns_gartaria.Properties
{
    using System.Drawing;
    using System.IO;
    using System.Resources;

    internal class Resources
    {
        /// <summary>
        /// Cached ResourceManager, shared by all reads of the ResourceManager property; it is null
        /// until the first read creates it.
        /// </summary>
        private static ResourceManager pr_resource_manager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (pr_resource_manager is null)
                {
                    pr_resource_manager = new ResourceManager("ns_gartaria.Properties.Resources", typeof(Resources).Assembly);
                }
                return pr_resource_manager;
            }
        }

        private static Stream pr_f_stream(string l_datei)
        {
            // Resource names are the file name with a namespace prefix, so "rechteck.png" is
            // looked up as "ns_gartaria.Properties.Images.rechteck.png".
            Stream l_stream = typeof(Resources).Assembly.GetManifestResourceStream("ns_gartaria.Properties.Images." + l_datei);
            // GetManifestResourceStream returns null for an unknown name, so a missing image fails
            // here with its full resource name instead of later inside the Bitmap or Icon
            // constructor.
            if (l_stream is null) { throw new MissingManifestResourceException("ns_gartaria.Properties.Images." + l_datei); }
            return l_stream;
        }

        private static Bitmap pr_f_bitmap(string l_datei)
        {
            // GDI+ braucht den Stream so lange wie das Bild: darum eine Kopie, die ohne Stream auskommt
            using (Stream l_stream = pr_f_stream(l_datei))
            using (Bitmap l_bitmap = new Bitmap(l_stream))
            {
                // The copy owns its own pixel data, so the stream and the temporary bitmap can
                // both be disposed when the using blocks end.
                return new Bitmap(l_bitmap);
            }
        }

        private static Icon pr_f_icon(string l_datei)
        {
            using (Stream l_stream = pr_f_stream(l_datei))
            {
                return new Icon(l_stream);
            }
        }

        /// <summary>
        /// Each property read loads a new object from the assembly and nothing is cached, so the
        /// caller owns the returned Icon or Bitmap and may dispose it.
        /// </summary>
        internal static Icon fBb_06_256x256_ico => pr_f_icon("fBb_06_256x256_ico.ico");
        internal static Icon telviNex_06_256x256_ico => pr_f_icon("telviNex_06_256x256_ico.ico");

        internal static Bitmap fragezeichen_05_transparent => pr_f_bitmap("fragezeichen_05_transparent.png");
        internal static Bitmap i_symbol_05_transparent => pr_f_bitmap("i_symbol_05_transparent.png");
        internal static Bitmap tastenkombinationen_06_transparent_png => pr_f_bitmap("tastenkombinationen_06_transparent_png.png");
        internal static Bitmap transparent => pr_f_bitmap("transparent.png");
        internal static Bitmap rechteck => pr_f_bitmap("rechteck.png");
        internal static Bitmap dialog_oeffnen_06 => pr_f_bitmap("dialog_oeffnen_06.png");
    }
}
