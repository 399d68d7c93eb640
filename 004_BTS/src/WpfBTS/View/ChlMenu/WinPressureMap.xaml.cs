/*
 * Dialog that assigns entries of a device list (pressure, height gauge or temperature mode, chosen
 * by OtherDevType) to channels. Available entries appear in the left grid, and each channel has
 * one PressureMapModel row in the right grid. The constructor only stores its inputs. When the
 * window loads, InitData builds both grid sources and restores any ListMapItem mapping,
 * RefreshLanguage picks the captions, and the window becomes its own DataContext. OtherDevType and
 * ListMapItem are read at load time, so they must be set before the window is shown. Menu handlers
 * edit the per-channel lists, and GetPressureMap flattens them into TempBoxMapItem records.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using BTSBusinessControls.Views;
using Common;
using Common.Resource;
using WpfControl.Controls;
using static WpfControl.Controls.LimitTextBox;
using WpfControl.Utils;

#endregion

namespace WpfBTS.View.ChlMenu
{
    /// <summary>
    /// 压力分布图设置
    /// </summary>
    public partial class WinPressureMap : WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// 固定模型压力最大数量
        /// </summary>
        private const int MAX_PRESSURECOUNT_EACH_CH = 6;

        /// <summary>
        /// Channels given by the caller; each one becomes a right-grid row on load.
        /// </summary>
        private List<Channel> ChannelList;

        /// <summary>
        /// Raw entry values given by the caller, turned into numbered left-grid rows on load.
        /// </summary>
        private List<int> ListPressure;

        private ObservableCollection<Tuple<int, int>> _pressureList;

        /// <summary>
        /// Left-grid rows: Item1 is the 1-based position and Item2 the value, e.g. input [10,20]
        /// gives (1,10) and (2,20).
        /// </summary>
        public ObservableCollection<Tuple<int, int>> PressureList
        {
            get { return _pressureList; }
            set
            {
                if (Equals(_pressureList, value)) return;
                _pressureList = value;
                OnPropertyChanged(nameof(PressureList));
            }
        }

        private ObservableCollection<PressureMapModel> _mapList;

        public ObservableCollection<PressureMapModel> MapList
        {
            get { return _mapList; }
            set
            {
                if (Equals(_mapList, value)) return;
                _mapList = value;
                OnPropertyChanged(nameof(MapList));
            }
        }

        private List<TempBoxMapItem> _listMapItem;

        /// <summary>
        /// Existing mapping to restore; it is read only in InitData, so it takes effect only if
        /// assigned before the window loads.
        /// </summary>
        public List<TempBoxMapItem> ListMapItem
        {
            get { return _listMapItem; }
            set
            {
                if (Equals(_listMapItem, value)) return;
                _listMapItem = value;
                OnPropertyChanged(nameof(ListMapItem));
            }
        }

        private OtherDev.type _otherDevType = OtherDev.type.Pressure;

        /// <summary>
        /// Drives the captions, the per-channel limit and the type written into output items;
        /// defaults to Pressure.
        /// </summary>
        public OtherDev.type OtherDevType
        {
            get { return _otherDevType; }
            set
            {
                if (_otherDevType == value) return;
                _otherDevType = value;
                OnPropertyChanged(nameof(OtherDevType));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public WinPressureMap(List<int> listPressure, List<Channel> chlList)
        {
            InitializeComponent();

            ListPressure = listPressure;
            ChannelList = chlList;

            Loaded += WinPressureMap_Loaded;
        }

        private void WinPressureMap_Loaded(object sender, RoutedEventArgs e)
        {
            InitData();
            RefreshLanguage();

            DataContext = this;
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            PressureList = new ObservableCollection<Tuple<int, int>>();
            if (ListPressure != null)
                for (var i = 0; i < ListPressure.Count; i++)
                    PressureList.Add(new Tuple<int, int>(i + 1, ListPressure[i]));

            MapList = new ObservableCollection<PressureMapModel>();
            if (ChannelList != null)
                for (var i = 0; i < ChannelList.Count; i++)
                    MapList.Add(new PressureMapModel {Index = i + 1, Chl = ChannelList[i]});

            // Items are grouped per channel under the key UnitID*1000+ChlID, e.g. unit 2 channel
            // 15 gives 2015. Each group is matched to a channel row by its "unit-channel" display
            // text and its FloorIDs are added there. Groups with no matching channel are dropped.
            if (ListMapItem != null)
            {
                /* 通道分组 */
                var listGroup = from table in ListMapItem
                                group table by table.UnitID*1000 + table.ChlID
                                into newTable
                                select newTable;
                foreach (var listTemp in listGroup)
                {
                    var list = listTemp.ToList();
                    var strKey = string.Format("{0}-{1}", list[0].UnitIDDisplay, list[0].ChlIDDisplay);
                    var pressureData = (from map in MapList
                                        where strKey == string.Format("{0}-{1}", map.Chl.UnitIDDisplay, map.Chl.ChlIDDisplay)
                                        select map).FirstOrDefault();
                    pressureData?.AddRange(list);
                }
            }
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Any type other than HeightGuage or TempMode falls through to the pressure captions.
            if (_otherDevType == OtherDev.type.HeightGuage)
            {
                Title = Resource.HeightGaugeMap;
                groupLeft.Header = Resource.HeightGuageList;
                colPressureRes.Header = Resource.HeightGuageIndex;
                colMapPressure.Header = Resource.HeightGuageIndex;
                menuMapLeftSelect.Header = Resource.mapLeftHeightGuage;
            }
            else if (_otherDevType == OtherDev.type.TempMode)
            {
                Title = Resource.tempModeMap;
                groupLeft.Header = Resource.tempModeList;
                colPressureRes.Header = Resource.tempModeIndex;
                colMapPressure.Header = Resource.tempModeIndex;
                menuMapLeftSelect.Header = Resource.mapLeftTemp;
            }
            else
            {
                Title = Resource.PressureMap;
                groupLeft.Header = Resource.pressureList;
                colPressureRes.Header = Resource.pressureIndex;
                colMapPressure.Header = Resource.pressureIndex;
                menuMapLeftSelect.Header = Resource.mapLeftPressure;
            }
        }

        /// <summary>
        /// Builds one item per mapped value per channel, copying the device, unit and channel IDs
        /// from that row's Chl. If an exception occurs, it is logged and the items built up to that
        /// point are returned.
        /// </summary>
        public List<TempBoxMapItem> GetPressureMap()
        {
            var listTemp = new List<TempBoxMapItem>();
            try
            {
                foreach (var pressureMapModel in MapList)
                    if (pressureMapModel != null)
                        foreach (var nPressure in pressureMapModel.ListPressure)
                        {
                            var item = new TempBoxMapItem();
                            item.DevType = pressureMapModel.Chl.DevType;
                            item.DevID = pressureMapModel.Chl.DevID;
                            item.UnitID = (int)pressureMapModel.Chl.UnitID;
                            item.ChlID = pressureMapModel.Chl.ChlID;
                            item.FloorID = nPressure;
                            item.OtherDevType = _otherDevType;
                            listTemp.Add(item);
                        }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listTemp;
        }

        #region Event

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// 默认映射
        /// </summary>
        private void menuDefaultMap_Click(object sender, RoutedEventArgs e)
        {
            // The entered count is capped at MAX_PRESSURECOUNT_EACH_CH for pressure and height
            // gauge, and at 9999 for temperature mode.
            var winTextEdit = new WinTextEdit(Resource.defaultMap, Resource.modeCountEachChl);
            var limitCountEachChl = MAX_PRESSURECOUNT_EACH_CH;
            if (_otherDevType == OtherDev.type.TempMode)
                limitCountEachChl = 9999;
            winTextEdit.SetLimit(InputType.Int, false, limitCountEachChl, double.MinValue, ushort.MaxValue);
            if (winTextEdit.ShowDialog() == true)
            {
                var nFloorCount = 0;
                if (!int.TryParse(winTextEdit.Value, out nFloorCount))
                    return;
                if (nFloorCount <= 0)
                    return;

                // All existing mappings are cleared first, so the result depends only on the order
                // of PressureList.
                foreach (var mapChl in MapList)
                    mapChl.Clear();

                // Entries are dealt out in left-grid order, the entered count per channel, until
                // they run out. For example, 8 entries, 3 channels and a count of 3 give channel 1
                // entries 1–3, channel 2 entries 4–6 and channel 3 entries 7–8; any further
                // channels get none.
                var nFloorCntChl = nFloorCount;
                var nPressureUsed = 0;
                foreach (var mapChl in MapList)
                {
                    if (nPressureUsed >= PressureList.Count)
                        break;

                    for (var i = 0; i < nFloorCntChl; i++)
                    {
                        if (nPressureUsed >= PressureList.Count)
                            break;

                        // The string overload of Add skips a zero value and ignores duplicates.
                        mapChl.Add(PressureList[nPressureUsed++].Item2.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 右选择映射压力
        /// </summary>
        private void menuMapRightSelect_Click(object sender, RoutedEventArgs e)
        {
            SetSelectMap();
        }

        /// <summary>
        /// 左选择映射压力
        /// </summary>
        private void menuMapLeftSelect_Click(object sender, RoutedEventArgs e)
        {
            SetSelectMap();
        }

        /// <summary>
        /// 映射压力设置
        /// </summary>
        private void SetSelectMap()
        {
            try
            {
                // Both grids need a selection; otherwise the call does nothing.
                if (dataGridRight.SelectedItems.Count <= 0)
                    return;

                if (dataGridLeft.SelectedItems.Count <= 0)
                    return;

                var list = new List<Tuple<int, int>>();
                foreach (var tempSelect in dataGridLeft.SelectedItems)
                    list.Add(tempSelect as Tuple<int, int>);
                // Selected left rows are sorted by position, so they are checked and added in list
                // order whatever order they were clicked in.
                var ieList = from table in list
                             orderby table.Item1
                             select table;
                var strSelectedList = new List<string>();
                // Only the first selected right-grid row is the target. The count starts at its
                // current size and rises for each selected value it does not already hold. E.g.
                // with 5 values held and two new ones selected, the second makes 7 > 6. The error
                // is then shown before anything changes, because additions happen only after this
                // loop.
                var mapCount = (dataGridRight.SelectedItems[0] as PressureMapModel).ListPressure.Count;
                foreach (var temp in ieList)
                {
                    var strPressure = temp.Item2.ToString();
                    if (!(dataGridRight.SelectedItems[0] as PressureMapModel).Exist(strPressure))
                        mapCount++;
                    // TempMode skips this per-channel limit.
                    if (_otherDevType != OtherDev.type.TempMode && mapCount > MAX_PRESSURECOUNT_EACH_CH)
                    {
                        MessageBoxEx.ShowError(string.Format(Resource1.pressureCountEachChl, MAX_PRESSURECOUNT_EACH_CH),
                            Resource.error);
                        return;
                    }
                    // Records each value already held by an unselected channel, so the user can
                    // confirm moving it.
                    foreach (PressureMapModel mapChl in dataGridRight.Items)
                        if (!dataGridRight.SelectedItems.Contains(mapChl) && mapChl.Exist(strPressure))
                        {
                            strSelectedList.Add(temp.Item2.ToString());
                            break;
                        }
                }
                // The question text depends on the device type; any answer other than Yes cancels
                // without changes.
                if (strSelectedList.Count > 0)
                {
                    var strTemp = string.Empty;
                    foreach (var strPressure in strSelectedList)
                        strTemp += strPressure + "、";
                    if (_otherDevType == OtherDev.type.HeightGuage)
                    {
                        if (MessageBoxEx.ShowQuestion(string.Format(Resource1.heightGuageMaped, strTemp.Trim(new[] {' '})), Resource.ask,
                            this, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                            return;
                    }
                    else if (_otherDevType == OtherDev.type.TempMode)
                    {
                        if (MessageBoxEx.ShowQuestion(string.Format(Resource1.TempModeMaped, strTemp.Trim(new[] {' '})), Resource.ask,
                            this, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                            return;
                    }
                    else if (MessageBoxEx.ShowQuestion(string.Format(Resource1.pressureMaped, strTemp.Trim(new[] {' '})), Resource.ask,
                        this, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                        return;
                }

                // Each value is added to the target and removed from every unselected row, so it
                // ends up on one channel among those. Selected rows other than the first get no
                // additions and no removals.
                foreach (var nPressure in ieList)
                {
                    (dataGridRight.SelectedItems[0] as PressureMapModel).Add(nPressure.Item2.ToString());
                    foreach (PressureMapModel pressureModel in dataGridRight.Items)
                        if (!dataGridRight.SelectedItems.Contains(pressureModel))
                            pressureModel.Remove(nPressure.Item2.ToString());
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除选中压力映射关系
        /// </summary>
        private void menuDelSelectMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the list of each selected channel; the left-grid entries stay available.
                foreach (var temp in dataGridRight.SelectedItems)
                    (temp as PressureMapModel).Clear();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除所有压力映射关系
        /// </summary>
        private void menuDelAllMap_Click(object sender, RoutedEventArgs e)
        {
            // Clears every channel's list without asking for confirmation.
            foreach (var mapChl in MapList)
                mapChl.Clear();
        }
        #endregion
    }
}
