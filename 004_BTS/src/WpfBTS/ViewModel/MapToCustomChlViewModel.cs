/*
 * Builds a checkbox list for channel mapping. The caller fills ListAllChlPanel and
 * ListSelectChlPanel, then calls SetListItem, which wraps each panel whose MainPanel is non-null
 * and allows mapping in a PanelChlItem, pre-checked when that panel is already in the selected
 * list. SelectCmd and CancelCmd then check or uncheck every item whose Selected flag is set, and
 * they change only the items, not the two source lists. PanelChlItem pairs one PanelChl with its
 * Checked and Selected flags and a unit-channel label. Change notification comes from the
 * PropertyChanged library's weaving, with AlsoNotifyFor naming extra properties to refresh.
 */
using Common;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WpfBTS.ChlMap;
using Infrastructure.Core;
using System.Windows.Input;
using System.Windows;
using WpfControl.Global;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// MapToCustomChlView.xaml 的视图模型
    /// </summary>
    public class MapToCustomChlViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        ///构造函数
        #region
        public MapToCustomChlViewModel()
        {
        }
        #endregion

        /// <summary>
        /// 映射的通道列表
        /// </summary>
        private List<PanelChl> _listAllChlPanel = new List<PanelChl>();
        /// <summary>
        /// Assigning the same list instance is ignored. This list is only read by SetListItem, so
        /// replacing it does not rebuild ListItem by itself.
        /// </summary>
        [AlsoNotifyFor(nameof(ListAllChlPanel))]
        public List<PanelChl> ListAllChlPanel
        {
            get { return _listAllChlPanel; }
            set
            {
                if (Equals(ListAllChlPanel, value))
                    return;
                _listAllChlPanel = value;
            }
        }

        /// <summary>
        /// 映射的已选择通道列表
        /// </summary>
        private List<PanelChl> _listSelectChlPanel = new List<PanelChl>();
        /// <summary>
        /// Membership in this list decides which items start checked and is tested with
        /// List.Contains, so PanelChl's equality applies. The commands below never write back to
        /// this list.
        /// </summary>
        [AlsoNotifyFor(nameof(ListSelectChlPanel))]
        public List<PanelChl> ListSelectChlPanel
        {
            get { return _listSelectChlPanel; }
            set
            {
                if (Equals(ListSelectChlPanel, value))
                    return;
                _listSelectChlPanel = value;
            }
        }

        /// <summary>
        /// checkbox列表集合
        /// </summary>
        private ObservableCollection<PanelChlItem> _listItem;
        /// <summary>
        /// Announcing SelectCmd and CancelCmd together with ListItem makes bound controls read the
        /// commands again, and each getter creates a fresh RelayCommand.
        /// </summary>
        [AlsoNotifyFor(nameof(SelectCmd), nameof(CancelCmd), nameof(ListItem))]
        public ObservableCollection<PanelChlItem> ListItem
        {
            get { return _listItem; }
            set
            {
                if (Equals(ListItem, value))
                    return;
                _listItem = value;
            }
        }

        /// <summary>
        /// 设置checkbox列表集合
        /// </summary>
        public void SetListItem()
        {
            try
            {
                // A new collection is assigned before filling, so a view bound to ListItem
                // switches to it. If an exception is logged midway, the list keeps the items added
                // so far.
                ListItem = new ObservableCollection<PanelChlItem>();
                int count = _listAllChlPanel.Count;

                for (int i = 0; i < count; i++)
                {
                    // Panels without a MainPanel, or whose MainPanel does not allow mapping, are
                    // left out, so ListItem can be shorter than ListAllChlPanel.
                    if (_listAllChlPanel[i].MainPanel != null && _listAllChlPanel[i].MainPanel.AllowMap)
                    {
                        PanelChlItem item = new PanelChlItem(_listAllChlPanel[i]);
                        if (_listSelectChlPanel.Contains(_listAllChlPanel[i]))
                        {
                            item.Checked = true;
                        }

                        ListItem.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        ///选择参振点
        #region
        public ICommand SelectCmd
        {
            get
            {
                // Each read builds a new command. While ListItem is null, before SetListItem has
                // run, executing it does nothing.
                return new RelayCommand(
                    () =>
                    {
                        try
                        {
                            if (ListItem == null)
                                return;

                            foreach (var item in ListItem)
                            {
                                // Selected marks the rows highlighted in the list, so one click
                                // checks every highlighted row at once while the other rows keep
                                // their state.
                                if (item.Selected)
                                {
                                    item.Checked = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(ex.ToString());
                        }
                    });

            }
        }
        #endregion

        ///取消参振点
        #region
        public ICommand CancelCmd
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {
                        try
                        {
                            if (ListItem == null)
                                return;

                            foreach (var item in ListItem)
                            {
                                // Mirrors SelectCmd: highlighted rows are unchecked and all other
                                // rows are left untouched.
                                if (item.Selected)
                                {
                                    item.Checked = false;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(ex.ToString());
                        }
                    });
            }
        }
        #endregion
    }

    /// <summary>
    /// 控制checkbox的显示
    /// </summary>
    public class PanelChlItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private PanelChl _chl;
        public PanelChl Chl { get { return _chl; } }

        /// <summary>
        /// 控制checkbox是否选中
        /// </summary>
        private bool _bChecked;
        [AlsoNotifyFor(nameof(Checked))]
        public bool Checked
        {
            get { return _bChecked; }
            set
            {
                if (_bChecked == value)
                    return;
                _bChecked = value;
            }
        }

        /// <summary>
        /// 控制listview中的checkbox 是否可以同时选中
        /// </summary>
        private bool _selected;
        [AlsoNotifyFor(nameof(Selected))]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value)
                    return;
                _selected = value;
            }
        }

        /// <summary>
        /// 通道信息
        /// </summary>
        private string _chlStr;
        [AlsoNotifyFor(nameof(ChlStr))]
        public string ChlStr
        {
            get { return _chlStr; }
            set
            {
                if (value == _chlStr)
                    return;
                _chlStr = value;
            }
        }

        public PanelChlItem(PanelChl chl)
        {
            _chl = chl;
            // Checked starts false, and SetListItem sets it afterwards for panels that are already
            // selected.
            this.Checked = false;
            this.ChlStr = GetChlStr();
        }

        /// <summary>
        /// The label is read from MainPanel.Aux, so MapUnitID 2 and MapChlID 7 give "2-7". A null
        /// channel or a null MainPanel yields an empty string.
        /// </summary>
        public string GetChlStr()
        {
            if (_chl == null)
                return string.Empty;

            if (_chl.MainPanel == null)
                return string.Empty;

            return string.Format("{0}-{1}", _chl.MainPanel.Aux.MapUnitID, _chl.MainPanel.Aux.MapChlID);
        }
    }
}
