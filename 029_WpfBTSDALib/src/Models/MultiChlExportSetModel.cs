/*
 * Holds one selectable multi-channel export entry: a checked flag, the curve DataType it refers
 * to, plus display and sheet names.
 */
using static Common.Nda.Curve;
using System.ComponentModel;

namespace WpfBTSDALib.Models
{
    public class MultiChlExportSetModel : INotifyPropertyChanged
    {
        public bool IsChecked { get; set; }
        public DataType DataType { get; set; }

        public string Name { get; set; }
        
        public string SheetName { get; set; }
        
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
