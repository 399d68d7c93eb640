using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Common
{
    /// <summary>
    /// Pictures as the bytes a workbook or document takes them in.
    /// </summary>
    public static class BitmapToXXX
    {
        /// <summary>
        /// The bitmap as JPEG bytes.
        /// </summary>
        public static byte[] BitmapToBytes(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
