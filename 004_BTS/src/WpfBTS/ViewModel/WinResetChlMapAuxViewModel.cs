/*
 * Links channels held in ChlUnit to nodes in ListMap and AllListMap by copying a node's RealChlID
 * into a channel's RealChl and setting the channel's IsMaped flag. Context-menu commands find the
 * first selected channel across all units, enable undo only when that channel is mapped, clear one
 * mapping or all of them, fill free channels in order, and toggle how ListMap is sorted. Each
 * command that changes mappings sets Edited on ParentVM, so ParentVM has to be assigned before
 * those commands run. The setters also raise the names of the command properties, so bindings
 * fetch fresh commands after the data changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Common;
using Infrastructure.Core;
using WpfBTS.Models;
using WpfCommon.Models;

namespace WpfBTS.ViewModel
{
    public class WinResetChlMapAuxViewModel : INotifyPropertyChanged
    {
        private WinResetChlMapViewModel _parentVM;
        private ObservableCollection<ResetChlMapNodeModel> _allListMap;
        private ObservableCollection<ResetChlMapNodeModel> _listMap;
        private ResetChlMapNodeModel _selectListChl;
        private ObservableCollection<MapAuxDeviceUnitModel> _chlUnit;
        private bool _isDragMainChl;
        private bool _undoEnable;
        /// <summary>
        /// When true, ListMap is ordered by RealChlID ascending. When false, it is ordered by
        /// ChannelType descending.
        /// </summary>
        private bool _chlSortType;

        public WinResetChlMapViewModel ParentVM
        {
            get { return _parentVM; }
            set
            {
                if (Equals(_parentVM, value)) return;
                _parentVM = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DeleteCurMap"));
                OnPropertyChanged(new PropertyChangedEventArgs("ClearAll"));
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultMap"));
                OnPropertyChanged(new PropertyChangedEventArgs("ParentVM"));
            }
        }

        public ObservableCollection<ResetChlMapNodeModel> AllListMap
        {
            get { return _allListMap; }
            set
            {
                if (Equals(AllListMap, value)) return;
                _allListMap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DeleteCurMap"));
                OnPropertyChanged(new PropertyChangedEventArgs("ClearAll"));
                OnPropertyChanged(new PropertyChangedEventArgs("AllListMap"));
            }
        }

        public ObservableCollection<ResetChlMapNodeModel> ListMap
        {
            get { return _listMap; }
            set
            {
                if (Equals(ListMap, value)) return;
                _listMap = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultMap"));
                OnPropertyChanged(new PropertyChangedEventArgs("ChlListSort"));
                OnPropertyChanged(new PropertyChangedEventArgs("ListMap"));
            }
        }

        public ResetChlMapNodeModel SelectListChl
        {
            get { return _selectListChl; }
            set
            {
                if (Equals(_selectListChl, value)) return;
                _selectListChl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectListChl"));
            }
        }

        public ObservableCollection<MapAuxDeviceUnitModel> ChlUnit
        {
            get { return _chlUnit; }
            set
            {
                if (Equals(ChlUnit, value)) return;
                _chlUnit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RightMenuOpened"));
                OnPropertyChanged(new PropertyChangedEventArgs("DeleteCurMap"));
                OnPropertyChanged(new PropertyChangedEventArgs("ClearAll"));
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultMap"));
                OnPropertyChanged(new PropertyChangedEventArgs("ChlUnit"));
            }
        }

        public bool IsDragMainChl
        {
            get { return _isDragMainChl; }
            set
            {
                if (_isDragMainChl == value) return;
                _isDragMainChl = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDragMainChl"));
            }
        }

        public bool UndoEnable
        {
            get { return _undoEnable; }
            set
            {
                if (_undoEnable == value) return;
                _undoEnable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UndoEnable"));
            }
        }

        public bool ChlSortType
        {
            get { return _chlSortType; }
            set
            {
                if (_chlSortType == value) return;
                _chlSortType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChlListSort"));
                OnPropertyChanged(new PropertyChangedEventArgs("ChlSortType"));
            }
        }

        /// <summary>
        /// Walks the units and their ChannelModels in order, collects the selected channels and
        /// returns the first one. It returns null when ChlUnit is null or when no channel is
        /// selected.
        /// </summary>
        public MapAuxChlModel GetSelectChl()
        {
            if (ChlUnit == null)
                return null;
            var list = new List<MapAuxChlModel>();
            foreach (var unit in ChlUnit)
            {
                foreach (var chl in unit.ChannelModels)
                {
                    if (chl.IsSelected)
                        list.Add(chl);
                }
            }
            return list.FirstOrDefault();
        }

        /// <summary>
        /// Clears only IsMaped and leaves RealChl as it was. For example, a mapped channel with
        /// RealChl 5 is unmapped if AllListMap holds a non-AUX node with RealChlID 5. It stays
        /// mapped if the only node with that ID is an AUX node or if no node has that ID.
        /// </summary>
        public void UndoChlMap(MapAuxChlModel map)
        {
            if (!map.IsMaped)
                return;
            var oldmap = AllListMap.Where(item => item.NodeMap.ChannelType != ChlType.type.AUX && item.NodeMap.RealChlID == map.RealChl)
                .FirstOrDefault();
            if (oldmap == null)
                return;
            map.IsMaped = false;
        }

        public ICommand RightMenuOpened
        {
            get
            {
                // UndoEnable ends up true only when a selected channel exists and is mapped. It is
                // false in every other case.
                return new RelayCommand(() =>
                {
                    var map = GetSelectChl();
                    if (map == null)
                    {
                        UndoEnable = false;
                        return;
                    }
                    if (map.IsMaped)
                    {
                        UndoEnable = true;
                    }
                    else
                    {
                        UndoEnable = false;
                    }

                });
            }
        }

        public ICommand DeleteCurMap
        {
            get
            {
                return new RelayCommand(() =>
                {
                    var select = GetSelectChl();
                    // Edited is set whenever a channel is selected, even if UndoChlMap left that
                    // channel unchanged.
                    if (select != null)
                    {
                        UndoChlMap(select);
                        ParentVM.Edited = true;
                    }
                });
            }
        }

        public ICommand ClearAll
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Calls UndoChlMap on every channel of every unit, so unmapped channels are
                    // skipped inside it. Edited is set even when nothing changed.
                    foreach (var unit in ChlUnit)
                    {
                        foreach (var chl in unit.ChannelModels)
                        {
                            UndoChlMap(chl);
                        }
                    }
                    ParentVM.Edited = true;
                });
            }
        }

        public ICommand DefaultMap
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Takes the unmapped non-AUX nodes of ListMap in their current display order.
                    // Each node gets the first free channel found by scanning units in order. For
                    // example, nodes with RealChlID 1, 2 and 3 and two free channels give those
                    // channels 1 and 2, and node 3 stays unmapped. The early return skips setting
                    // Edited when there are no candidate nodes.
                    var map = ListMap.Where(item => item.NodeMap.ChannelType != ChlType.type.AUX && !item.IsMaped).ToList();
                    if (map.Count == 0)
                        return;
                    foreach (var item in map)
                    {
                        MapAuxChlModel chl = null;
                        foreach (var unit in ChlUnit)
                        {
                            chl = unit.ChannelModels.Where(it => !it.IsMaped).FirstOrDefault();
                            if (chl != null)
                                break;
                        }
                        // Stops as soon as no unit has a free channel left, so the remaining nodes
                        // stay unmapped.
                        if (chl == null)
                            break;
                        chl.RealChl = item.NodeMap.RealChlID;
                        chl.IsMaped = true;
                    }
                    ParentVM.Edited = true;
                    return;
                });
            }
        }
        public ICommand ChlListSort
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Flips the flag first and then sorts by its new value. Assigning a new
                    // collection to ListMap raises its change notices so the view rebinds. OrderBy
                    // and OrderByDescending are stable, so items with equal keys keep their
                    // previous order.
                    ChlSortType = !ChlSortType;
                    if (ChlSortType)
                    {
                        ListMap = new ObservableCollection<ResetChlMapNodeModel>(ListMap.OrderBy(item => item.NodeMap.RealChlID));
                    }
                    else
                    {
                        ListMap = new ObservableCollection<ResetChlMapNodeModel>(ListMap.OrderByDescending(item => item.NodeMap.ChannelType));
                    }
                });
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local for the same reason as in the download view model:
            // a subscriber removed after the check cannot leave it null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
