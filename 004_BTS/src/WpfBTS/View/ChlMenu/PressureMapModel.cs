/*
 * Holds the sorted set of integer values mapped to one channel, for a grid row that updates
 * through property-change notifications. Each add or remove that passes its checks re-sorts the
 * values by building a new ascending collection, then rebuilds MapID as a space-separated text of
 * them. ListPressure is replaced rather than edited on each sort, so bindings see a ListPressure
 * change, and anyone holding the old collection instance stops seeing updates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Common;

namespace WpfBTS.View.ChlMenu
{
    public class PressureMapModel : INotifyPropertyChanged
    {
        private int _index;

        public int Index
        {
            get { return _index; }
            set
            {
                if (_index == value) return;
                _index = value;
                OnPropertyChanged(nameof(Index));
            }
        }

        private Channel _chl;

        public Channel Chl
        {
            get { return _chl; }
            set
            {
                // StrChl is computed from Chl, so its change is raised too, which lets a bound
                // display text update.
                if (Equals(_chl, value)) return;
                _chl = value;
                OnPropertyChanged(nameof(StrChl));
                OnPropertyChanged(nameof(Chl));
            }
        }

        public string StrChl
        {
            get
            {
                if (Chl == null)
                    return string.Empty;
                // For example, unit display "1" and channel display "2" give "1-2"; the window's
                // InitData matches channels on this same text form.
                return $"{Chl.UnitIDDisplay}-{Chl.ChlIDDisplay}";
            }
        }

        private ObservableCollection<int> _listPressure = new ObservableCollection<int>();

        public ObservableCollection<int> ListPressure
        {
            get { return _listPressure; }
            set
            {
                if (Equals(_listPressure, value)) return;
                _listPressure = value;
                OnPropertyChanged(nameof(ListPressure));
            }
        }

        private string _mapID;

        public string MapID
        {
            get { return _mapID; }
            // Only Refresh sets it, which keeps it in step with the contents of ListPressure.
            private set
            {
                if (string.Equals(_mapID, value, StringComparison.Ordinal)) return;
                _mapID = value;
                OnPropertyChanged(nameof(MapID));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Method

        /// <summary>
        /// Text that is not an integer, is zero, or is already in the list is ignored; otherwise
        /// the value is appended and the list re-sorted, e.g. [2,5] plus "3" gives [2,3,5] and
        /// MapID "2 3 5".
        /// </summary>
        public void Add(string strPressure)
        {
            int nPressure = 0;
            if (!int.TryParse(strPressure, out nPressure))
                return;
            if (nPressure == 0)
                return;
            if (ListPressure.Contains(nPressure))
                return;
            ListPressure.Add(nPressure);
            Order();
        }

        /// <summary>
        /// Unparsable or zero text returns early; a value that is not in the list still goes
        /// through the re-sort, which replaces the collection.
        /// </summary>
        public void Remove(string strPressure)
        {
            int nPressure = 0;
            if (!int.TryParse(strPressure, out nPressure))
                return;
            if (nPressure == 0)
                return;
            if (ListPressure.Contains(nPressure))
                ListPressure.Remove(nPressure);
            Order();
        }

        /// <summary>
        /// Zero or unparsable text counts as not present.
        /// </summary>
        public bool Exist(string strPressure)
        {
            int nPressure = 0;
            if (!int.TryParse(strPressure, out nPressure))
                return false;
            if (nPressure == 0)
                return false;
            if (ListPressure.Contains(nPressure))
                return true;
            return false;
        }

        public void Add(int nPressure)
        {
            if (nPressure == 0)
                return;
            if (ListPressure.Contains(nPressure))
                return;
            ListPressure.Add(nPressure);
            Order();
        }

        /// <summary>
        /// Unlike Add, each FloorID goes in as is, without the zero or duplicate checks, followed
        /// by a single sort at the end.
        /// </summary>
        public void AddRange(List<TempBoxMapItem> listPressure)
        {
            foreach (var temp in listPressure)
                ListPressure.Add(temp.FloorID);
            Order();
        }

        /// <summary>
        /// Building a fresh collection makes the setter raise a ListPressure change; Refresh
        /// follows so that MapID matches the new order.
        /// </summary>
        private void Order()
        {
            var ieList = from table in ListPressure
                         orderby table
                         select table;
            ListPressure = new ObservableCollection<int>(ieList.ToList());
            Refresh();
        }

        /// <summary>
        /// Clears in place, keeping the same collection instance, and sets MapID to the empty
        /// string.
        /// </summary>
        public void Clear()
        {
            ListPressure.Clear();
            Refresh();
        }

        /// <summary>
        /// Values are joined by single spaces and the trailing space is trimmed, so [1,4] gives "1
        /// 4" and an empty list gives "".
        /// </summary>
        public override string ToString()
        {
            var strPressure = string.Empty;
            foreach (var nPressure in ListPressure)
                strPressure += string.Format("{0} ", nPressure);
            return strPressure.Trim();
        }
        #endregion

        #region 私有函数

        /// <summary>
        /// 刷新映射字符串
        /// </summary>
        private void Refresh()
        {
            MapID = ToString();
        }
        #endregion
    }
}
