using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QRCoder;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// Makes the QR code images the information panels show (device and unit information, the
    /// repair link), drawn by the served QRCoder package.
    /// </summary>
    public static class QRCodeHelper
    {
        /// <summary>
        /// The QR code of text as a frozen image: version -1 picks the smallest QR version the text
        /// fits in; each module is pixelsPerModule pixels wide. The text is encoded as UTF-8.
        /// </summary>
        public static ImageSource GetQRCodeImg(string text, int version = -1, int pixelsPerModule = 4)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text ?? string.Empty, QRCodeGenerator.ECCLevel.M, true, false, QRCodeGenerator.EciMode.Default, version))
            {
                byte[] png = new PngByteQRCode(data).GetGraphic(pixelsPerModule);
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(png);
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
