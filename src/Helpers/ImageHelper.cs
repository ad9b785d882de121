#region

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using id.go.torlator.siranboh.Properties;

#endregion

namespace id.go.torlator.siranboh.Helpers
{
    internal class ImageHelper
    {
        /// <summary>
        /// Large icons for file lists, in the order pdf, spreadsheet, document, image.
        /// </summary>
        public ImageList ListViewIcon()
        {
            var icons = new ImageList { ImageSize = new Size(48, 48), ColorDepth = ColorDepth.Depth32Bit };
            icons.Images.AddRange(new Image[]
                { Resources.ikon_pdf, Resources.ikon_spreadsheet, Resources.ikon_dokumen, Resources.ikon_gambar });
            return icons;
        }

        /// <summary>
        /// Null when the bytes are not an image.
        /// </summary>
        public Image BytesToImage(byte[] bytes)
        {
            try
            {
                return new Bitmap(new MemoryStream(bytes));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
