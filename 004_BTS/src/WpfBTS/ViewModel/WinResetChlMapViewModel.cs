/*
 * Backs the channel-remap window. InitListMap wraps the host's MapNodeChl records in
 * ResetChlMapNodeModel rows held in ListMap, ordered according to the device type, and ChlListSort
 * re-orders those rows on demand. Remap and add-map requests are forwarded through public
 * delegates that the owner assigns, and the add-map calls pass along the NodeMap of every row.
 * CheckAuxType groups mapped rows by their target unit and channel and asks the user to confirm
 * when one target mixes channel types. DevType must be set before InitListMap, because every row
 * copies it and the sort order depends on it.
 */
using Common;
using Common.Resource;
using Infrastructure.Core;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WpfBTS.Models;
using WpfControl.Global;
using WpfControl.Utils;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// WinResetChlMapView.xaml 的交互逻辑
    /// </summary>
    public class WinResetChlMapViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These delegates are assigned by the owner. Each wrapper method calls its delegate with
        /// ?.Invoke, so when a delegate is unassigned the call does nothing.
        /// </summary>
        public Action<uint, uint, uint, uint, List<int>> Action_InitMainMap;
        public Action<uint, uint, uint, uint> Action_InitAuxMap;
        public Action<List<MapNodeChl>, uint, uint, uint, uint, bool> Action_AddExitMap;
        public Action<List<MapNodeChl>, uint, uint, uint, uint, ChlType.type, uint, bool> ActionAddExitMap;

        public event PropertyChangedEventHandler PropertyChanged;

        #region 数据库存储变量
        /// <summary>
        /// 主机通道列表
        /// </summary>
        private ObservableCollection<ResetChlMapNodeModel> _listMap;
        /// <summary>
        /// Each re-sort assigns a new collection here. Notifying ChlListSort along with ListMap
        /// makes bindings fetch a fresh command instance.
        /// </summary>
        [AlsoNotifyFor(nameof(ChlListSort), nameof(ListMap))]
        public ObservableCollection<ResetChlMapNodeModel> ListMap
        {
            get { return _listMap; }
            set
            {
                if (Equals(ListMap, value))
                    return;
                _listMap = value;
            }
        }

        /// <summary>
        /// 用于保存主机或主轴当前选择的通道
        /// </summary>
        private ResetChlMapNodeModel _selectListChl;
        [AlsoNotifyFor(nameof(SelectListChl))]
        public ResetChlMapNodeModel SelectListChl
        {
            get { return _selectListChl; }
            set
            {
                if (Equals(_selectListChl, value))
                    return;
                _selectListChl = value;
            }
        }

        /// <summary>
        /// 服务器地址/编号
        /// </summary>
        private string _svrIP = string.Empty;
        [AlsoNotifyFor(nameof(SvrIP))]
        public string SvrIP
        {
            get { return _svrIP; }
            set
            {
                if (string.Equals(_svrIP, value))
                    return;
                _svrIP = value;
            }
        }

        /// <summary>
        /// 主机类型
        /// <para>类型变化通道列表需要重排</para>
        /// </summary>
        private DevType.type _devType;
        /// <summary>
        /// Rows copy DevType when InitListMap creates them, so changing it later does not update
        /// rows that already exist.
        /// </summary>
        [AlsoNotifyFor(nameof(ChlListSort), nameof(DevType))]
        public DevType.type DevType
        {
            get { return _devType; }
            set
            {
                if (_devType == value)
                    return;
                _devType = value;
            }
        }

        /// <summary>
        /// 主机编号
        /// </summary>
        private ushort _devID;
        [AlsoNotifyFor(nameof(DevID))]
        public ushort DevID
        {
            get { return _devID; }
            set
            {
                if (_devID == value)
                    return;
                _devID = value;
            }
        }

        /// <summary>
        /// 被修改标志
        /// </summary>
        private bool _edited;
        [AlsoNotifyFor(nameof(Edited))]
        public bool Edited
        {
            get { return _edited; }
            set
            {
                if (_edited == value)
                    return;
                _edited = value;
            }
        }

        /// <summary>
        /// 主机通道列表排列方式
        /// <para>false：降序</para>
        /// <para>true：升序</para>
        /// </summary>
        private bool _sortType;
        /// <summary>
        /// InitListMap sets this to true for device types other than Is9S. ChlListSort flips it
        /// before sorting, so the first click after loading sorts by channel type in descending
        /// order.
        /// </summary>
        [AlsoNotifyFor(nameof(ChlListSort), nameof(ChlSortType))]
        public bool ChlSortType
        {
            get { return _sortType; }
            set
            {
                if (_sortType == value)
                    return;
                _sortType = value;
            }
        }
        #endregion

        #region 构造函数
        public WinResetChlMapViewModel()
        {
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化主机通道列表
        /// </summary>
        public void InitListMap(List<MapNodeChl> listMap)
        {
            try
            {
                if (ListMap == null)
                {
                    ListMap = new ObservableCollection<ResetChlMapNodeModel>();
                }
                else
                {
                    // The old collection is emptied here. When listMap is null, this cleared
                    // collection is what remains; otherwise it is replaced below.
                    ListMap.Clear();
                }

                if (listMap != null)
                {

                    List<ResetChlMapNodeModel> list = new List<ResetChlMapNodeModel>();
                    foreach (var item in listMap)
                    {
                        list.Add(new ResetChlMapNodeModel(item) { DevType = this.DevType });
                    }

                    // Is9S devices are ordered by MapMainUnit, then RealChlID, and return early,
                    // so ChlSortType is not reset for them. Other device types keep the order of
                    // the incoming list.
                    if (Common.DevType.Is9S(DevType))
                    {
                        ListMap = new ObservableCollection<ResetChlMapNodeModel>(list.OrderBy(item => item.NodeMap.MapMainUnit).ThenBy(item => item.RealChlID));
                        return;
                    }
                    else
                    {
                        ListMap = new ObservableCollection<ResetChlMapNodeModel>(list);
                    }
                }
                // Reached for non-Is9S devices and for a null listMap. It marks the current order
                // as ascending so that the next ChlListSort click switches to type order.
                ChlSortType = true;
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
        }

        /// <summary>
        /// 主机重新映射
        /// </summary>
        /// <param name="nRowCount">机箱数</param>
        /// <param name="nColCount">板卡数</param>
        /// <param name="nAuxCountEachMain">一个ATU板卡上面的通道数</param>
        /// <param name="nAuxCountEachRow">一个ATU机箱上面的板卡数</param>
        public void InitMainMap(UInt32 nRowCount, UInt32 nColCount, UInt32 nAuxCountEachMain, UInt32 nAuxCountEachRow)
        {
            // This wrapper always passes null for the final list-of-int argument.
            Action_InitMainMap?.Invoke(nRowCount, nColCount, nAuxCountEachMain, nAuxCountEachRow, null);
        }

        /// <summary>
        /// 主轴重新映射
        /// </summary>
        public void InitAuxMap(uint nUnitID, uint nChlID, uint nAuxCount, uint nAuxCountEachRow)
        {
            Action_InitAuxMap?.Invoke(nUnitID, nChlID, nAuxCount, nAuxCountEachRow);
        }

        /// <summary>
        /// 添加映射
        /// </summary>
        public void AddExitMap(uint nUnitID, uint nChlID, uint nAuxID, uint nRealID, bool bAllowMap)
        {
            // Passes the NodeMap of every row as a new list. ListMap must already have been
            // created by InitListMap.
            var list = ListMap.AsParallel().Select(p => p.NodeMap).ToList();

            Action_AddExitMap?.Invoke(list, nUnitID, nChlID, nAuxID, nRealID, bAllowMap);
        }

        /// <summary>
        /// 添加映射
        /// </summary>
        public void AddExitMap(uint nUnitID, uint nChlID, uint nAuxChlID, uint nRealChlID, ChlType.type chlType, uint nTypeID, bool bAllowMap)
        {
            var list = ListMap.AsParallel().Select(p => p.NodeMap).ToList();

            ActionAddExitMap?.Invoke(list, nUnitID, nChlID, nAuxChlID, nRealChlID, chlType, nTypeID, bAllowMap);
        }

        /// <summary>
        /// 采厍机箱映射时检测通道类型
        /// </summary>
        public bool CheckAuxType()
        {
            // Device types at or beyond MaxEchart skip the check and are treated as accepted.
            if (DevType >= Common.DevType.type.MaxEchart)
            {
                return true;
            }

            bool result = false;
            // Unmapped rows and time-mark channels are ignored. The remaining rows are grouped by
            // one key per target, MapUnitID * 10000 + MapChlID, so unit 3 channel 12 gives the key
            // 30012.
            foreach (var item in ListMap.AsParallel().Select(p => p.NodeMap).ToList().Where(table => table.IsMaped && table.ChannelType != ChlType.type.time_mark)
                .GroupBy(table => table.MapChannel.MapUnitID * 10000u + table.MapChannel.MapChlID).Select(newTable => newTable))
            {
                var type = ChlType.type.none;
                foreach (var node in item.ToList())
                { 
                    // The first node's type becomes the reference. A single node of a different
                    // type marks a mix and stops both loops.
                    if (ChlType.type.none == type)
                    {
                        type = node.ChannelType;
                    }
                    else if (type != node.ChannelType)
                    {
                        result = true;
                        break;
                    }
                }
               if(result)
                {
                    break;
                }
            }

            // A mix is accepted only if the user answers Yes. When there is no mix the dialog is
            // not shown and true is returned.
            if (result && MessageBoxEx.Show(Resource.diffAuxType, Resource.ask, null, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
               return false;
            return true;
        }

        /// <summary>
        /// 主机通道列表根据不同类型进行排列
        /// <para>地震仪：主机单元、通道编号升序</para>
        /// <para>其他：通道编号升序与通道类型降序切换</para>
        /// </summary>
        public ICommand ChlListSort
        {
            get
            {
                return new RelayCommand(
                    () =>
                    {

                        // The flag is flipped before sorting, so its new value decides the order
                        // below.
                        ChlSortType = !ChlSortType;

                        //地震仪不实行切换
                        if (Common.DevType.Is9S(DevType))
                        {
                            // Is9S devices always get the same unit-then-channel order, so for
                            // them a click only toggles the flag.
                            ListMap = new ObservableCollection<ResetChlMapNodeModel>(
                                ListMap.OrderBy(item => item.NodeMap.MapMainUnit)
                                .ThenBy(item => item.RealChlID));
                        }
                        else
                        {
                            //采集机 及 分检仪升序、降序切换排列
                            if (ChlSortType)
                            {
                                // Sorts by ascending RealChlID. OrderBy is stable, so rows with
                                // equal keys keep their current relative order.
                                ListMap = new ObservableCollection<ResetChlMapNodeModel>(
                                ListMap.OrderBy(item => item.NodeMap.RealChlID));
                            }

                            //按通道类型降序排列
                            else
                            {
                                // Sorts by descending ChannelType, using the enum's underlying
                                // value.
                                ListMap = new ObservableCollection<ResetChlMapNodeModel>(
                                    ListMap.OrderByDescending(item => item.NodeMap.ChannelType));
                            }
                        }
                    });
            }
        }

        #endregion
    }
}
