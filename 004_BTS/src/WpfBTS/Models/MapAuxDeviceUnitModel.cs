using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WpfBTS.Models
{
    /// <summary>
    /// One unit of the aux map window's grid with its channel boxes, and whether its main channel
    /// is mapped. Its properties raise PropertyChanged through Fody.
    /// </summary>
    public class MapAuxDeviceUnitModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool MainIsMaped { get; set; }

        public ObservableCollection<MapAuxChlModel> ChannelModels { get; set; } = new ObservableCollection<MapAuxChlModel>();
    }
}
