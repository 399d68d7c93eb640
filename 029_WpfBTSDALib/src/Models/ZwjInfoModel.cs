/*
 * Holds a set of identifying strings (GUID, serial numbers, version, times) and can render some of
 * them as a QR code image. InitInfoQRCode reads four of the properties, so set them before calling
 * it.
 */
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Common.Resource;
using WpfCommon.Helpers;
using Bitmap = System.Drawing.Bitmap;

namespace WpfBTSDALib.Models
{
    public class ZwjInfoModel : INotifyPropertyChanged
    {
        public string ZwjGuid { get; set; }
        public string ZwjProductionSerialNum { get; set; }
        public string CnpLanguage { get; set; }
        public string CnpCompatibility { get; set; }
        public string ZwjVer { get; set; }
        public string GuidTime { get; set; }
        public string ProductSN { get; set; }
        public string ProductionTime { get; set; }
        public string CnpTime { get; set; }

        public ImageSource InfoQRcode
        {
            get;
            // Only InitInfoQRCode assigns this image, so it stays null until that method runs.
            private set;
        }

        public void InitInfoQRCode()
        {
            var sb = new StringBuilder();
            // Each line is a localized Resource label, a colon, then the value; the serial number,
            // CnpTime and ProductionTime are left out.
            sb.AppendLine($"{Resource.zwjGuid}:{ZwjGuid}"); 
            sb.AppendLine($"{Resource.guidBuildTime}:{GuidTime}");
            sb.AppendLine($"{Resource.zwjSn}:{ProductSN}");
            sb.AppendLine($"{Resource.ZwjVersion}:{ZwjVer}");

            // Invoke builds the image synchronously on the UI dispatcher thread and blocks until
            // it is done.
            Application.Current.Dispatcher.Invoke(() => { InfoQRcode = QRCodeHelper.GetQRCodeImg(sb.ToString(), -1, 4); });
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
