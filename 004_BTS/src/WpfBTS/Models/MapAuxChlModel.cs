using System.ComponentModel;

namespace WpfBTS.Models
{
    /// <summary>
    /// One channel box of the aux map window's unit grid: its real channel number, whether the
    /// user has chosen it and whether a channel of the map is placed on it. Its properties raise
    /// PropertyChanged through Fody.
    /// </summary>
    public class MapAuxChlModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public uint RealChl { get; set; }

        public bool IsSelected { get; set; }

        public bool IsMaped { get; set; }

        /// <summary>The unit (main channel) the box belongs to; an aux box may be mapped only when it is.</summary>
        public MapAuxDeviceUnitModel MainChl { get; set; }
    }
}
