using System.ComponentModel;

namespace WpfBTS.Models
{
    /// <summary>
    /// The main channel an aux channel place of the aux map window belongs to: whether it is
    /// mapped.
    /// </summary>
    public class MapAuxMainChlModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool MainIsMaped { get; set; }
    }
}
