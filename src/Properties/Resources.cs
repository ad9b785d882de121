/*
 * Exposes bitmaps from the assembly's embedded resources through one shared ResourceManager,
 * looking each image up by name on every read.
 */
#region

using System.Drawing;
using System.Resources;

#endregion

namespace id.go.torlator.siranboh.Properties
{
    /// <summary>
    /// The program's images, read from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's name, or each lookup throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager Manager =
            new ResourceManager("id.go.torlator.siranboh.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// The cast is to Bitmap. DataPercakapan copies this image into its own Bitmap and disposes
        /// the copy.
        /// </summary>
        internal static Bitmap user => (Bitmap)Manager.GetObject("user");
        internal static Bitmap user2 => (Bitmap)Manager.GetObject("user2");
        internal static Bitmap no_image => (Bitmap)Manager.GetObject("no_image");
        internal static Bitmap ikon_pdf => (Bitmap)Manager.GetObject("ikon_pdf");
        internal static Bitmap ikon_spreadsheet => (Bitmap)Manager.GetObject("ikon_spreadsheet");
        internal static Bitmap ikon_dokumen => (Bitmap)Manager.GetObject("ikon_dokumen");
        internal static Bitmap ikon_gambar => (Bitmap)Manager.GetObject("ikon_gambar");
    }
}
