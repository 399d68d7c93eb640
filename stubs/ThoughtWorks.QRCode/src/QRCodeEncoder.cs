// Stands in for ThoughtWorks.QRCode.Codec.QRCodeEncoder (ThoughtWorks.QRCode library): the QR code of a text as a
// bitmap. The code itself is made by the served QRCoder package.
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        /// <summary>
        /// Pixels per module of the bitmap.
        /// </summary>
        public int QRCodeScale { get; set; } = 4;

        /// <summary>
        /// The QR code of content (its bytes in encoding, UTF-8 marked when the encoding is UTF-8).
        /// </summary>
        public Bitmap Encode(string content, Encoding encoding)
        {
            bool utf8 = encoding is UTF8Encoding;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M, utf8, utf8))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(QRCodeScale);
            }
        }
    }
}
