/*
 * Holds the display state of one row in the log download step list: its position, the download
 * step it stands for, its labels, and its progress, error and finished flags, which the download
 * view model rewrites as events arrive.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PropertyChanged;

namespace WpfBTS.ViewModel
{
    public class DownloadLogStepItemModel : INotifyPropertyChanged
    {
        public bool IsLastItem { get; set; }
        public int Index { get; set; }
        public Network.DownloadLogManager.DownloadStep Step { get; set; }

        public string Title { get; set; }
        public string SubTitle { get; set; }
        public bool IsError { get; set; }

        public bool IsFinish { get; set; }
        public double Percent { get; set; }
        public bool IsProgressIndeterminate { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
