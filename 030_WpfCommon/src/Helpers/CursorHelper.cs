using System.IO;
using System.Windows.Input;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// A mouse cursor made from a picture (the map windows' drag cursors).
    /// </summary>
    public static class CursorHelper
    {
        /// <summary>
        /// The picture as a cursor whose click point is (xHotSpot, yHotSpot) from its top left: a
        /// cursor file holding the picture as PNG.
        /// </summary>
        public static Cursor CreateCursor(System.Drawing.Bitmap bmp, int xHotSpot, int yHotSpot)
        {
            byte[] png;
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                png = ms.ToArray();
            }
            MemoryStream cur = new MemoryStream();
            BinaryWriter w = new BinaryWriter(cur);
            // header: reserved, type 2 (cursor), one image
            w.Write((short)0);
            w.Write((short)2);
            w.Write((short)1);
            // the image's entry: size (0 for 256), colours, reserved, hot spot, data length and offset
            w.Write((byte)(bmp.Width >= 256 ? 0 : bmp.Width));
            w.Write((byte)(bmp.Height >= 256 ? 0 : bmp.Height));
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write((short)xHotSpot);
            w.Write((short)yHotSpot);
            w.Write(png.Length);
            w.Write(6 + 16);
            w.Write(png);
            w.Flush();
            cur.Position = 0;
            return new Cursor(cur);
        }
    }
}
