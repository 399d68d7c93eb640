using System.Drawing.Imaging;
using System.IO;
using System.Windows.Input;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// Makes a mouse cursor from an image (the channel map's drag cursors): the image is held as
    /// a one-image cursor file (.cur with a PNG image) whose hot spot is the given point.
    /// </summary>
    public static class CursorHelper
    {
        public static Cursor CreateCursor(System.Drawing.Bitmap bmp, int xHotSpot, int yHotSpot)
        {
            byte[] png;
            using (MemoryStream pngStream = new MemoryStream())
            {
                bmp.Save(pngStream, ImageFormat.Png);
                png = pngStream.ToArray();
            }
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // header: reserved, type 2 (cursor), one image
            writer.Write((short)0);
            writer.Write((short)2);
            writer.Write((short)1);
            // the image's entry: width and height (0 for 256), no palette, the hot spot, its size
            // and where it begins (after this 6 + 16 byte head)
            writer.Write((byte)(bmp.Width >= 256 ? 0 : bmp.Width));
            writer.Write((byte)(bmp.Height >= 256 ? 0 : bmp.Height));
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write((short)xHotSpot);
            writer.Write((short)yHotSpot);
            writer.Write(png.Length);
            writer.Write(22);
            writer.Write(png);
            writer.Flush();
            stream.Position = 0;
            return new Cursor(stream);
        }
    }
}
