/*
 * Holds a report cycle range as From, To and Interval, all kept as unparsed strings.
 */
using System.ComponentModel;

namespace WpfBTSDALib.Models
{
    public class ReportCycleRangeModel : INotifyPropertyChanged
    {
        public string From { get; set; }

        public string To { get; set; }

        public string Interval { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
