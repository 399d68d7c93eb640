using System.ComponentModel;

namespace WpfBTS.Models
{
    /// <summary>
    /// One aux channel place of a device unit in the aux map window: its real channel number,
    /// whether it is chosen and whether a channel is mapped onto it, and the main channel it
    /// belongs to (an aux place takes a channel only when its main channel is mapped).
    /// </summary>
    public class MapAuxChlModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public uint RealChl { get; set; }
        public bool IsSelected { get; set; }
        public bool IsMaped { get; set; }
        public MapAuxMainChlModel MainChl { get; set; }
    }
}
