/*
 * Holds one cell's axis type, WPF visibility and text as settable properties for data binding.
 */
using static Common.Nda.Curve;
using PropertyChanged;
using System.ComponentModel;
using System.Windows;

namespace WpfBTSDALib.ViewModel
{
    public class TreeDataGridCell : INotifyPropertyChanged
    {
        public AxisType Type { get; set; }
        
        public Visibility CellVisibility { get; set; }
        
        public string CellData { get; set; }

        /// <summary>
        /// Declared for INotifyPropertyChanged; no setter shown here raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
