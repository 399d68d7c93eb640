using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WpfBTS.Models
{
    /// <summary>
    /// One device unit of the aux map window with its aux channel places.
    /// </summary>
    public class MapAuxDeviceUnitModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<MapAuxChlModel> ChannelModels { get; set; } = new ObservableCollection<MapAuxChlModel>();
    }
}
