/*
 * Popup dialog for editing a ReportCycleRange, either as from/to/interval rows (Format1) or as a
 * list of single numbers (Format2). The title switches between cycle and step wording through
 * IsCycleRange. The caller must set CycleRange and IsCycleRange before the window loads, because
 * the Loaded handler runs Init, which fills the matching grid list from CycleRange and then sets
 * DataContext. Each grid ends with a blank row, and editing that last row appends another.
 * btnOk_Click parses, sorts and checks the rows of the active format, writes the result back into
 * the same CycleRange object and closes with DialogResult true.
 */
using BTSDALib;
using Common;
using Common.Resource;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WpfBTSDALib.Models;
using WpfCommon;
using WpfCommon.Helpers;
using WpfCommon.Models;
using WpfControl.Utils;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinReportCycleRange.xaml 的交互逻辑
    /// </summary>
    public partial class WinReportCycleRange : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        #region DataContext
        private void NotifyPropertyChange(string propName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propName));
        }
        public ReportCycleRange CycleRange
        {
            get => _cycleRange;
            set
            {
                if (object.Equals(_cycleRange, value)) return;
                _cycleRange = value;
                NotifyPropertyChange(nameof(CycleRange));
            }
        }

        private ReportCycleRange _cycleRange = new ReportCycleRange();

        public WinStartType StartType
        {
            get => _startType;
            set
            {
                if (_startType == value) return;
                _startType = value;
                NotifyPropertyChange(nameof(StartType));
            }
        }

        public bool IsCycleRange
        {
            get => _isCycleRange;
            set
            {
                if (_isCycleRange == value) return;
                _isCycleRange = value;
                // TitleText is computed from IsCycleRange and has no setter, so its change is
                // raised here alongside IsCycleRange.
                NotifyPropertyChange(nameof(TitleText));
                NotifyPropertyChange(nameof(IsCycleRange));
            }
        }

        public string TitleText
        {
            get
            {
                return IsCycleRange ? Resource.cycleRange : Resource.stepRange;
            }
        }

        public string Format2Header
        {
            get => _format2Header;
            set
            {
                if (string.Equals(_format2Header, value, StringComparison.Ordinal)) return;
                _format2Header = value;
                NotifyPropertyChange(nameof(Format2Header));
            }
        }

        public bool IsFormat1
        {
            get => _isFormat1;
            set
            {
                if (_isFormat1 == value) return;
                _isFormat1 = value;
                NotifyPropertyChange(nameof(IsFormat1));
            }
        }

        public ObservableCollection<ReportCycleRangeModel> Format1List
        {
            get => _format1List;
            set
            {
                if (object.Equals(Format1List, value)) return;
                _format1List = value;
                NotifyPropertyChange(nameof(Format1List));
            }
        }

        public ObservableCollection<TextModel> Format2List
        {
            get => _format2List;
            set
            {
                if (object.Equals(Format2List, value)) return;
                _format2List = value;
                NotifyPropertyChange(nameof(Format2List));
            }
        }
        private ObservableCollection<ReportCycleRangeModel> _format1List = new ObservableCollection<ReportCycleRangeModel>();
        private ObservableCollection<TextModel> _format2List = new ObservableCollection<TextModel>();
        private WinStartType _startType;
        private bool _isCycleRange;
        private string _format2Header;
        private bool _isFormat1;
        #endregion

        public WinReportCycleRange()
        {
            InitializeComponent();
            this.Loaded += WinReportCycleRange_Loaded;
        }

        private void WinReportCycleRange_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
            this.DataContext = this;
        }

        private void Init()
        {
            // Format2Header is taken from IsCycleRange only once, at load, so later changes to
            // IsCycleRange update TitleText but not this header.
            Format2Header = IsCycleRange ? Resource.Cycle : Resource.step;
            // The format is fixed at load from CycleRange.T, and btnOk_Click uses IsFormat1 to
            // decide which list is read and which format is stored.
            IsFormat1 = CycleRange.T == ReportCycleRange.type.Format1;
            if (IsFormat1)
            {
                foreach (var table in CycleRange.ListTeamCycle)
                {
                    Format1List.Add(new ReportCycleRangeModel() { From = table.Item1.ToString(), To = table.Item2.ToString(), Interval = table.Item3.ToString() });
                }
            }
            else
            {
                foreach (var number in CycleRange.ListDiscreteCycle)
                {
                    Format2List.Add(new TextModel() { Text = number.ToString() });
                }
            }
            //增加最后一行空行
            Format1List.Add(new ReportCycleRangeModel());
            // Both lists get a trailing blank row whatever the format, giving the user an empty
            // line to type into; btnOk_Click skips blank rows when parsing.
            Format2List.Add(new TextModel());

        }

        private void MenuItem_Delete1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dataGrid1.SelectedItems.Count <= 0) return;
                // Indices are collected first and removal runs from the end of the list, so each
                // RemoveAt leaves the indices still to be removed in place; e.g. selected rows 1
                // and 3 are removed as 3, then 1.
                List<int> deleteIndexList = new List<int>();
                foreach (ReportCycleRangeModel item in dataGrid1.SelectedItems)
                {
                    deleteIndexList.Add(Format1List.IndexOf(item));
                }
                for (int i = Format1List.Count - 1; i >= 0; i--)
                {
                    if (deleteIndexList.Contains(i)) Format1List.RemoveAt(i);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItem_Delete2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same collect-then-reverse-remove scheme as MenuItem_Delete1_Click, applied to
                // Format2List.
                if (dataGrid2.SelectedItems.Count <= 0) return;
                List<int> deleteIndexList = new List<int>();
                foreach (TextModel item in dataGrid2.SelectedItems)
                {
                    deleteIndexList.Add(Format2List.IndexOf(item));
                }
                for (int i = Format2List.Count - 1; i >= 0; i--)
                {
                    if (deleteIndexList.Contains(i)) Format2List.RemoveAt(i);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsFormat1)
                {
                    //判断输入值
                    List<Tuple<uint, uint, uint>> T1ranges = new List<Tuple<uint, uint, uint>>();
                    foreach (ReportCycleRangeModel item in Format1List)
                    {
                        // Rows missing From or To, including the trailing blank row, are ignored,
                        // and rows whose From or To is not a valid uint are dropped without a
                        // warning.
                        if (string.IsNullOrWhiteSpace(item.From) || string.IsNullOrWhiteSpace(item.To)) continue;
                        uint From = 0, To = 0;
                        if (uint.TryParse(item.From, out From) && uint.TryParse(item.To, out To))
                        {
                            uint Interval = 1;

                            // Interval defaults to 1: a null Interval keeps its initial 1, and
                            // non-null text that fails to parse (which sets Interval to 0) is
                            // reset to 1; e.g. "abc" becomes 1 while "5" stays 5.
                            if(item.Interval!=null && !uint.TryParse(item.Interval, out Interval)) Interval = 1;

                            T1ranges.Add(new Tuple<uint, uint, uint>(From, To, Interval));
                        }
                    }
                    //排序
                    T1ranges = T1ranges.OrderBy(table => table.Item1).ToList();
                    //处理交叉值
                    for (int i = 1; i < T1ranges.Count; i++)
                    {
                        // After sorting by From, each range is compared only with its predecessor.
                        // A previous To greater than the next From counts as an overlap, while
                        // touching ends are allowed: 1-5 then 5-10 passes, but 1-6 then 5-10 shows
                        // the warning and returns with the dialog still open and CycleRange
                        // unchanged.
                        if (T1ranges[i - 1].Item2 > T1ranges[i].Item1)
                        {
                            MessageBoxEx.ShowWarning(string.Format(ResourceN.cyccleCross, T1ranges[i - 1].Item1, T1ranges[i - 1].Item2, T1ranges[i].Item1, T1ranges[i].Item2), Resource.warning);
                            return;
                        }
                    }
                    // CycleRange is updated only after every check has passed, and the object is
                    // changed in place, so the caller's reference sees the new format and list.
                    CycleRange.T = ReportCycleRange.type.Format1;
                    CycleRange.ListTeamCycle = T1ranges;
                }
                else
                {
                    //判断输入值
                    List<uint> T2ranges = new List<uint>();
                    foreach (TextModel item in Format2List)
                    {
                        if (string.IsNullOrWhiteSpace(item.Text)) continue;
                        uint value = 0;
                        // Duplicate numbers are kept once, so entries 7, 3, 7 give 3 and 7 after
                        // the ascending sort below; unparseable text is dropped silently.
                        if (uint.TryParse(item.Text, out value) && !T2ranges.Contains(value))
                        {
                            T2ranges.Add(value);
                        }
                    }
                    //排序
                    var ValueRes = T2ranges.OrderBy(table => table);
                    CycleRange.T = ReportCycleRange.type.Format2;
                    CycleRange.ListDiscreteCycle = ValueRes.ToList();
                }
                DialogResult = true;
                Close();
            }
            catch (Exception ex)
            {
                // An exception is only logged, which leaves the window open and DialogResult
                // unset.
                LogFile.LogErr(ex.ToString());
            }

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #region 自动添加空行
        private void dataGrid1_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var textBoxs = ControlsSearchHelper.GetChildObjects<TextBox>(e.EditingElement);
            if (textBoxs?.Count == 0) return;
            var boxGrid = textBoxs.First() as TextBox;
            // For a whitespace-only cell, the TextBox text is set to null and the method returns,
            // so an empty edit never adds a new row.
            if (string.IsNullOrWhiteSpace(boxGrid.Text))
            {
                boxGrid.Text = null;
                return;
            }
            // When the row being edited is the last one, a new blank row is appended, so the grid
            // keeps an empty line at its end.
            if (dataGrid1.SelectedIndex == dataGrid1.Items.Count - 1)
            {
                Format1List.Add(new ReportCycleRangeModel());
                dataGrid1.InvalidateVisual();
            }
        }

        private void dataGrid2_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var textBoxs = ControlsSearchHelper.GetChildObjects<TextBox>(e.EditingElement);
            if (textBoxs?.Count == 0) return;
            var boxGrid = textBoxs.First() as TextBox;
            if (string.IsNullOrWhiteSpace(boxGrid.Text))
            {
                boxGrid.Text = null;
                return;
            }
            // Same auto-append rule as dataGrid1_CellEditEnding, applied to the Format2 grid.
            if (dataGrid2.SelectedIndex == dataGrid2.Items.Count - 1)
            {
                Format2List.Add(new TextModel());
                dataGrid2.InvalidateVisual();
            }
        }
        #endregion

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
