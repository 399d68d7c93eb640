using Infrastructure.Utils;
using WpfBTSDALib.Models;

namespace WpfBTS.ViewModel
{
    public partial class MainViewModel
    {
        /// <summary>
        /// The lower machines (Xwj) known to the main window, each with its number as text (XwjID,
        /// 1-based): the channel canvas shows the one under a channel's box.
        /// </summary>
        public ThreadSafeObservableCollection<XwjInfoModel> XwjSnList { get; set; } = new ThreadSafeObservableCollection<XwjInfoModel>();
    }
}
