using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// Hands a WinForms bitmap (the charts the channel views draw with ZedGraph) to WPF.
    /// </summary>
    public static class BitmapImageHelper
    {
        /// <summary>
        /// The bitmap as a frozen WPF image (copied through PNG, so transparency is kept).
        /// </summary>
        public static BitmapSource BitmapToBitmapSource(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
