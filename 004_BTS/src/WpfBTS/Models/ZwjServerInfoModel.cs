using System.ComponentModel;

namespace WpfBTS.Models
{
    /// <summary>
    /// One row of the ZWJ list's settings grid: the setting's name, its value as text, whether
    /// the value may be edited, and whether the row is the DHCP choice (shown as a combo box).
    /// Its properties raise PropertyChanged through Fody.
    /// </summary>
    public class ZwjServerInfoModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Property { get; set; }

        public string Value { get; set; }

        public bool ReadOnly { get; set; }

        public bool IsDHCP { get; set; }
    }
}
