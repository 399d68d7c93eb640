using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using WpfCommon.Models;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// The user's channel tags, one set for the program (Instance): all tags (ListTags, DicTags by
    /// ID) and the tags chosen in the tag tree (SelectedTagList), by which the channel panel shows
    /// only the channels that carry all of them.
    /// </summary>
    public class UcChannelTagViewModel
    {
        private static readonly UcChannelTagViewModel _instance = new UcChannelTagViewModel();

        public static UcChannelTagViewModel Instance
        {
            get { return _instance; }
        }

        public ObservableCollection<ChannelTag> ListTags { get; } = new ObservableCollection<ChannelTag>();

        public Dictionary<long, ChannelTag> DicTags { get; } = new Dictionary<long, ChannelTag>();

        public ObservableCollection<ChannelTag> SelectedTagList { get; } = new ObservableCollection<ChannelTag>();

        /// <summary>The chosen tags changed: the channel views redraw.</summary>
        public event Action SelectedTagChanged;

        /// <summary>A tag or the channels' tags changed: the panel rebuilds its menus, the views redraw.</summary>
        public event Action ChannelTagChangedEvent;

        /// <summary>The tag tree clears its selection.</summary>
        public Action ClearMultiSelectionAction { get; set; }

        /// <summary>The tag tree selects these tags (and no others).</summary>
        public Action<List<ChannelTag>> SetSelectionAction { get; set; }

        /// <summary>
        /// The tag tree's selection changed.
        /// </summary>
        public void OnSelectedTagChanged()
        {
            SelectedTagChanged?.Invoke();
        }
    }
}
