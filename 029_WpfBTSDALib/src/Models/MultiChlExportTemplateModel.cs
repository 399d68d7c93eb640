/*
 * Holds one multi-channel export template row as nine string properties, A through I, with no
 * logic beyond them and the declared PropertyChanged event.
 */
using System.ComponentModel;

namespace WpfBTSDALib.Models
{
    public class MultiChlExportTemplateModel : INotifyPropertyChanged
    {
        public string A { get; set; }

        public string B { get; set; }

        public string C { get; set; }

        public string D { get; set; }

        public string E { get; set; }

        public string F { get; set; }

        public string G { get; set; }

        public string H { get; set; }

        public string I { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
