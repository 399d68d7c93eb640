/*
 * Loads the device log entries of an IBTSFile into a popup window, resolves a readable message for
 * each one, and shows the entries allowed by four level switches kept in RuntimeData.SysConfig.
 * RefreshLog runs when the window loads. It rebuilds _listAllLog from the file and from each file
 * in an NdcFile's ListMoveNdcFile, deduplicating through FilterLog, then calls RefreshDisplayLog,
 * which copies the allowed entries into DisplayLogList and numbers them. Changing a switch
 * refilters the list at once. DevLogData wraps one LogData for binding, and double-clicking a row
 * raises OnDoubleClickLog with that row's SeqID.
 */
using Common;
using Common.Ndc;
using Common.Nda;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Common.DevLogItem;
using Common.Resource;
using WpfCommon;
using WpfControl.Global;
using BTSDALib;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinShowLog.xaml 的交互逻辑
    /// </summary>
    public partial class WinShowLog : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the shared runtime config object, so the level switches below read and write the
        /// same settings the rest of the program sees.
        /// </summary>
        private SysConfigParam _sysConfig = RuntimeData.SysConfig;
        /// <summary>
        /// Every resolved entry, before level filtering: RefreshLog fills it, and RefreshDisplayLog
        /// reads it each time a switch changes.
        /// </summary>
        private List<DevLogData> _listAllLog = new List<DevLogData>();

        /// <summary>
        /// Bound list of visible entries. RefreshDisplayLog clears and refills this same instance,
        /// so the view updates through collection notifications and not through the DisplayLogList
        /// setter.
        /// </summary>
        private ObservableCollection<DevLogData> _displayLogList = new ObservableCollection<DevLogData>();
        public ObservableCollection<DevLogData> DisplayLogList
        {
            get { return _displayLogList; }
            set
            {
                if (Object.Equals(DisplayLogList, value))
                {
                    return;
                }
                _displayLogList = value;
                this.OnPropertyChanged("DisplayLogList");
            }

        }

        /// <summary>
        /// Each of the four switches stores its value in _sysConfig.SysDA and has no field of its
        /// own. A real change refilters the list through OnShowOperationChanged before
        /// PropertyChanged is raised, and an equal value returns early so nothing is refiltered.
        /// </summary>
        public bool IsDisplayRecordLog
        {
            get { return _sysConfig.SysDA.IsDisplayRecordLog; }
            set
            {
                if (IsDisplayRecordLog == value)
                {
                    return;
                }
                _sysConfig.SysDA.IsDisplayRecordLog = value;

                OnShowOperationChanged();

                this.OnPropertyChanged("IsDisplayRecordLog");
            }
        }

        public bool IsDisplayTipLog
        {

            get { return _sysConfig.SysDA.IsDisplayTipLog; }
            set
            {
                if (IsDisplayTipLog == value)
                {
                    return;
                }
                _sysConfig.SysDA.IsDisplayTipLog = value;

                OnShowOperationChanged();

                this.OnPropertyChanged("IsDisplayTipLog");
            }

        }

        public bool IsDisplayWarningLog
        {
            get { return _sysConfig.SysDA.IsDisplayWarningLog; }
            set
            {
                if (IsDisplayWarningLog == value)
                {
                    return;
                }
                _sysConfig.SysDA.IsDisplayWarningLog = value;
                OnShowOperationChanged();

                this.OnPropertyChanged("IsDisplayWarningLog");
            }
        }

        public bool IsDisplayErrLog
        {
            get { return _sysConfig.SysDA.IsDisplayErrLog; }
            set
            {
                if (IsDisplayErrLog == value)
                {
                    return;
                }
                _sysConfig.SysDA.IsDisplayErrLog = value;
                OnShowOperationChanged();

                this.OnPropertyChanged("IsDisplayErrLog");
            }
        }
        /// <summary>
        /// 双击日志的时候，定位到配方的Step上
        /// </summary>
        public event LogDoubleClickEventHandler OnDoubleClickLog;
        /// <summary>
        /// The source file passed to the constructor. RefreshLog and RefreshDisplayLog treat it as
        /// an NdcFile where that cast succeeds.
        /// </summary>
        private IBTSFile _file;
        public delegate void LogDoubleClickEventHandler(object sender, EventLogDoubleClick e);

        /// <summary>
        /// The constructor only stores the file. Loading waits for the Loaded event, so
        /// OnDoubleClickLog can be attached before the list is filled.
        /// </summary>
        public WinShowLog(IBTSFile file)
        {
            InitializeComponent();
            _file = file;
            this.Loaded += WinShowLog_Loaded;
        }

        private void WinShowLog_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshLog();
            // DataContext is set only after RefreshLog has run, so bindings first see an already
            // filled DisplayLogList.
            this.DataContext = this;
        }

        /// <summary>
        /// Shared by the four switch setters: it rebuilds the visible list from _listAllLog without
        /// rereading the file, then tells the config layer that the display settings changed.
        /// </summary>
        private void OnShowOperationChanged()
        {
            RefreshDisplayLog();
            SysconfigInit.NoticeRefreshConfigDA();
        }

        /// <summary>
        /// Rebuilds _listAllLog from scratch and resolves each entry's Message. Any exception is
        /// caught and written to the error log, which can leave the list partly built.
        /// </summary>
        public void RefreshLog()
        {
            try
            {
                _listAllLog.Clear();
                //处理合并增量数据时，概要文件中有日志
                NdcFile ndcFile = _file as NdcFile;
                // RealID runs on as one counter across the main file and every moved file. For
                // example, a main file with 3 logs takes 1 to 3, and the first moved file starts
                // at 4, so each entry keeps a distinct id for the Smbus text lookup further down.
                UInt32 realID = 1;
                List<LogData> listLogs = NdcFile.GetLogData(_file);
                List<DevLogData> lisLogDs = new List<DevLogData>();
                for (int i = 0; i < listLogs.Count; i++)
                {
                    listLogs[i].RealID = realID++;
                    lisLogDs.Add(new DevLogData(listLogs[i]));
                }

                // Main file entries go in first, deduplicated according to ndcFile, which is null
                // when _file is not an NdcFile.
                _listAllLog.AddRange(FilterLog(ndcFile, lisLogDs));
                if (ndcFile != null)
                {
                    // Moved files are taken from last to first. Each one shifts everything
                    // gathered so far and then places its own entries in front, so the earliest
                    // moved file ends up at the head of the list.
                    for (int i = ndcFile.ListMoveNdcFile.Count - 1; i >= 0; i--)
                    {
                        List<LogData> listLogsTemp = NdcFile.GetLogData(ndcFile.ListMoveNdcFile[i].Item1);
                        List<DevLogData> lisLogDsTemp = new List<DevLogData>();
                        for (int j = 0; j < listLogsTemp.Count; j++)
                        {
                            listLogsTemp[j].RealID = realID++;

                            lisLogDsTemp.Add(new DevLogData(listLogsTemp[j]));
                        }
                        // Pushes every entry already gathered forward by the moved file's Item2
                        // offset. For example, with offset 10, SeqIDs 1 to 3 become 11 to 13,
                        // which leaves 1 to 10 free for the moved file's entries.
                        foreach (var item in _listAllLog)
                        {
                            item.SeqID += ndcFile.ListMoveNdcFile[i].Item2;
                        }

                        lisLogDsTemp = FilterLog(ndcFile.ListMoveNdcFile[i].Item1, lisLogDsTemp);
                        // Keeps only moved entries with SeqID up to the offset. Walking from the
                        // end and inserting at index 0 keeps their order, so entries 2, 5, 9 end
                        // up as 2, 5, 9 at the front, and an entry with SeqID 12 is dropped.
                        for (int j = lisLogDsTemp.Count - 1; j >= 0; j--)
                        {
                            if (lisLogDsTemp[j].SeqID <= ndcFile.ListMoveNdcFile[i].Item2)
                            {
                                _listAllLog.Insert(0, lisLogDsTemp[j]);
                            }
                        }
                    }
                }

                    // Messages are resolved for every file, by each entry's format.
                    foreach (DevLogData logInfo in _listAllLog)
                    {
                        // The message table is chosen per entry: the Plus table when the entry's
                        // own NdcVersion is a Plus version, otherwise the 9-series table when the
                        // file is 9s, otherwise the base table.
                        string message = string.Empty;
                        UInt32 key = logInfo.LogCode;
                        if (NdcDefine.IsPlus(logInfo.NdcVersion))
                        {
                            if (DevLog.GetInstance().DicLogsPlus.ContainsKey(key))
                            {
                                message = DevLog.GetInstance().DicLogsPlus[key].Text(key, _sysConfig.Language, logInfo.Value1,
                                    logInfo.Value2, logInfo.Value3, logInfo.Value4, logInfo.Value5);
                            }
                            else
                            {
                                // Unknown codes in the Plus and 9-series tables print the code in
                                // decimal. For example, key 26 prints as 26, while the base-table
                                // fallback below prints the same key as 0x1A.
                                message = string.Format("{0}：{1}", Resource.undefineLog, key);
                            }
                        }
                        else if (_file.Is9s())
                        {
                            if (DevLog.GetInstance().DicLogs9.ContainsKey(key))
                            {
                                message = DevLog.GetInstance().DicLogs9[key].Text(key, _sysConfig.Language, logInfo.Value1,
                                    logInfo.Value2, logInfo.Value3, logInfo.Value4, logInfo.Value5);
                            }
                            else
                            {
                                message = string.Format("{0}：{1}", Resource.undefineLog, key);
                            }
                        }
                        else
                        {
                            if (Common.DevLog.GetInstance().DicLogs.ContainsKey(key))
                            {
                                // Base-table messages are built from the energy, voltage and
                                // current fields, not from Value1 to Value5.
                                message = DevLog.GetInstance().DicLogs[key].Text(key, _sysConfig.Language,
                                    logInfo.CEng, logInfo.DEng, logInfo.Volt, logInfo.Curr, true);
                            }
                            else
                            {
                                // For codes missing from the base table, an NdcFile may still
                                // supply SMBus text, looked up by code and by this entry's RealID.
                                if (ndcFile != null)
                                {
                                    if (ndcFile.Smbus.Exists(logInfo.LogCode))
                                    {
                                        message = ndcFile.SmbusStingValue(logInfo.LogCode, logInfo.RealID);
                                    }
                                }
                                // This covers both a missing SMBus code and a lookup that returned
                                // blank text, so Message never stays empty.
                                if (string.IsNullOrWhiteSpace(message))
                                {
                                    message = string.Format("{0}：0x{1:X}", Resource.undefineLog, key);
                                }
                            }
                        }
                        logInfo.Message = message;
                    }
                // The visible list is rebuilt only after every Message is set.
                RefreshDisplayLog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ViewLog_Load {0}", ex.ToString()));
            }

        }

        /// <summary>
        /// Copies the entries of _listAllLog that pass the level switches into DisplayLogList,
        /// keeping their order, then renumbers Index from 1.
        /// </summary>
        private void RefreshDisplayLog()
        {
            DisplayLogList.Clear();
            NdcFile ndcFile = _file as NdcFile;
            foreach (DevLogData item in _listAllLog)
            {

                // -100 is the marker for "no level found". Entries that keep it are always shown,
                // whatever the switches say.
                LogLeaver leaver = (LogLeaver)(-100);
                // Unlike RefreshLog, this branch tests the file's RealNdcVersion, and only when
                // _file is an NdcFile, to decide on the Plus table.
                if (ndcFile != null && NdcDefine.IsPlus(ndcFile.RealNdcVersion))
                {
                    if (DevLog.GetInstance().DicLogsPlus.ContainsKey(item.LogCode))
                    {
                        leaver = DevLog.GetInstance().DicLogsPlus[item.LogCode].LogLeaverr;
                    }
                }
                else if (_file.Is9s())
                {
                    if (DevLog.GetInstance().DicLogs9.ContainsKey(item.LogCode))
                    {
                        leaver = DevLog.GetInstance().DicLogs9[item.LogCode].LogLeaverr;
                    }
                }
                else
                {
                    if (DevLog.GetInstance().DicLogs.ContainsKey(item.LogCode))
                    {
                        leaver = DevLog.GetInstance().DicLogs[item.LogCode].LogLeaverr;
                    }
                    else
                    {
                        // Codes that only have SMBus text are treated as tips, so the tip switch
                        // controls them.
                        if (ndcFile != null)
                        {
                            if (ndcFile.Smbus.Exists(item.LogCode))
                            {
                                leaver = LogLeaver.Tip;
                            }
                        }
                    }
                }

                if (leaver == LogLeaver.UnknowLog && _sysConfig.SysDA.IsDisplayRecordLog)
                {
                    DisplayLogList.Add(item);
                }
                else if (leaver == LogLeaver.Tip && _sysConfig.SysDA.IsDisplayTipLog)
                {
                    DisplayLogList.Add(item);
                }
                else if (leaver == LogLeaver.Warning && _sysConfig.SysDA.IsDisplayWarningLog)
                {
                    DisplayLogList.Add(item);
                }
                else if (leaver >= LogLeaver.Error && _sysConfig.SysDA.IsDisplayErrLog)
                {
                    DisplayLogList.Add(item);
                }
                else if (leaver == (LogLeaver)(-100))
                {
                    DisplayLogList.Add(item);
                }
            }

            // Index is the 1-based position in the visible list. It is reassigned after every
            // refilter, so the same entry can get a different Index when a switch changes.
            if (DisplayLogList.Count > 0)
            {
                for (int i = 0; i < DisplayLogList.Count; i++)
                {
                    DisplayLogList[i].Index = (UInt32)(i + 1);
                }
            }
        }

        /// <summary>
        /// Removes repeated entries unless ndc is a Plus, AB800 or AB900 file; those lists come
        /// back unchanged, as the same list object. A null ndc always goes through deduplication.
        /// </summary>
        private List<DevLogData> FilterLog(NdcFile ndc, List<DevLogData> listLog)
        {
            if (ndc != null)
            {
                if (NdcDefine.IsPlus(ndc.RealNdcVersion) ||
                    ndc.RealNdcVersion == NdcDefine.NdcVer.AB800 ||
                    ndc.RealNdcVersion == NdcDefine.NdcVer.AB900)
                {
                    return listLog;
                }
            }

            // Entries that share SeqID, Time and LogCode collapse to the first one found. For
            // example, two entries with SeqID 5, the same time and code 0x10 become one, while an
            // entry with SeqID 5 and code 0x11 stays.
            List<DevLogData> list = new List<DevLogData>();
            foreach (var group in listLog.GroupBy(table => table.SeqID).Select(newTable => newTable))
            {
                foreach (var group1 in group.ToList().GroupBy(table => table.Time).Select(newTable => newTable))
                {
                    foreach (var group2 in group1.ToList().GroupBy(table => table.LogCode).Select(newTable => newTable))
                    {
                        list.Add(group2.ToList()[0]);
                    }
                }
            }
            // Grouping scrambles the order, so the result is sorted again by SeqID and then Time.
            return list.OrderBy(table => table.SeqID).ThenBy(table => table.Time).ToList();
        }

        /// <summary>
        /// Does nothing when nobody has subscribed to OnDoubleClickLog or when no row is selected.
        /// </summary>
        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (OnDoubleClickLog != null)
                {
                    DataGrid dg = sender as DataGrid;
                    if (dg == null)
                    {
                        return;
                    }
                    int index = dg.SelectedIndex;

                    if (index == -1)
                    {
                        return;
                    }

                    // SelectedIndex is used directly as a position in DisplayLogList, so the grid
                    // rows must stay in the same order as that list. The handler receives the
                    // SeqID, not the Index.
                    OnDoubleClickLog(this, new EventLogDoubleClick(DisplayLogList[index].SeqID));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Bindable view of one LogData. Setters write into the wrapped LogData and raise
    /// PropertyChanged only when the value really changes.
    /// </summary>
    public class DevLogData : INotifyPropertyChanged
    {
        private LogData _logData = new LogData();
        /// <summary>
        /// RefreshLog sets RealID on the LogData before wrapping it, and later SeqID shifts go back
        /// into that same LogData through the setter.
        /// </summary>
        public DevLogData(LogData logData)
        {
            _logData = logData;
        }

        /// <summary>
        /// DevType and LogCode also raise LogCodeStr, because that text is derived from both of
        /// them.
        /// </summary>
        public Common.DevType.type DevType
        {
            get { return (Common.DevType.type)_logData.DevType; }
            set
            {
                if (DevType == value)
                {
                    return;
                }
                _logData.DevType = (byte)value;

                this.OnPropertyChanged("LogCodeStr");
                this.OnPropertyChanged("DevType");
            }
        }

        public DateTime Time
        {
            get { return _logData.Time; }
            set
            {
                if (DateTime.Equals(Time, value))
                {
                    return;
                }
                _logData.Time = value;

                this.OnPropertyChanged("Time");
            }
        }

        public UInt32 SeqID
        {
            get { return _logData.SeqID; }
            set
            {
                if (SeqID == value)
                {
                    return;
                }

                _logData.SeqID = value;

                this.OnPropertyChanged("SeqID");
            }
        }

        /// <summary>
        /// Index is the only display value kept outside LogData. It is set by RefreshDisplayLog.
        /// </summary>
        private UInt32 _index;
        public UInt32 Index
        {
            get { return _index; }
            set
            {
                if (_index == value)
                {
                    return;
                }

                _index = value;

                this.OnPropertyChanged("Index");
            }
        }

        public UInt32 LogCode
        {
            get { return _logData.LogCode; }
            set
            {
                if (LogCode == value)
                {
                    return;
                }
                _logData.LogCode = value;

                this.OnPropertyChanged("LogCodeStr");
                this.OnPropertyChanged("LogCode");
            }
        }

        /// <summary>
        /// SMBus codes show in decimal and all others as eight hex digits. For example, code 255
        /// shows as 255 for SMBus and as 0x000000FF otherwise.
        /// </summary>
        public string LogCodeStr
        {
            get
            {
                if (DevType == Common.DevType.type.SMBUS)
                {
                    return LogCode.ToString();
                }
                return string.Format("0x{0:X8}", LogCode);
            }
        }

        private LogLeaver logLevel;

        public LogLeaver LogLevel
        {
            get { return logLevel; }
            set
            {
                if (logLevel == value)
                {
                    return;
                }
                logLevel = value;
                this.OnPropertyChanged("LogLevel");
            }
        }

        /// <summary>
        /// Message is not read from LogData. RefreshLog fills it from the message tables.
        /// </summary>
        private string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                if (String.Equals(_message, value))
                {
                    return;
                }

                _message = value;
                this.OnPropertyChanged("Message");
            }
        }

        public NdcDefine.NdcVer NdcVersion
        {
            get { return (_logData.NdcVersion); }

            set
            {
                if (NdcVersion == value)
                {
                    return;
                }
                _logData.NdcVersion = value;
                this.OnPropertyChanged("NdcVersion");
            }
        }

        public UInt32 RealID
        {
            get { return _logData.RealID; }

            set
            {
                if (RealID == value)
                {
                    return;
                }
                _logData.RealID = value;
                this.OnPropertyChanged("RealID");
            }
        }

        public UInt32 WorkType
        {
            get { return (_logData.WorkType); }

            set
            {
                if (WorkType == value)
                {
                    return;
                }
                _logData.WorkType = value;
                this.OnPropertyChanged("WorkType");
            }
        }

        public UInt32 LogIndex
        {
            get { return (_logData.LogIndex); }

            set
            {
                if (LogIndex == value)
                {
                    return;
                }
                _logData.LogIndex = value;
                this.OnPropertyChanged("LogIndex");
            }
        }

        /// <summary>
        /// Value1 to Value5 are the arguments used to build Plus and 9-series messages.
        /// </summary>
        public float Value1
        {
            get { return (_logData.Value1); }

            set
            {
                if (Value1 == value)
                {
                    return;
                }
                _logData.Value1 = value;
                this.OnPropertyChanged("Value1");
            }
        }

        public float Value2
        {
            get { return (_logData.Value2); }

            set
            {
                if (Value2 == value)
                {
                    return;
                }
                _logData.Value2 = value;
                this.OnPropertyChanged("Value2");
            }
        }

        public float Value3
        {
            get { return (_logData.Value3); }

            set
            {
                if (Value3 == value)
                {
                    return;
                }
                _logData.Value3 = value;
                this.OnPropertyChanged("Value3");
            }
        }

        public float Value4
        {
            get { return (_logData.Value4); }

            set
            {
                if (Value4 == value)
                {
                    return;
                }
                _logData.Value4 = value;
                this.OnPropertyChanged("Value4");
            }
        }

        public float Value5
        {
            get { return (_logData.Value5); }

            set
            {
                if (Value5 == value)
                {
                    return;
                }
                _logData.Value5 = value;
                this.OnPropertyChanged("Value5");
            }
        }

        /// <summary>
        /// CEng, DEng, Volt and Curr are the arguments used to build base-table messages.
        /// </summary>
        public UInt64 CEng
        {
            get { return (_logData.CEng); }

            set
            {
                if (CEng == value)
                {
                    return;
                }
                _logData.CEng = value;
                this.OnPropertyChanged("CEng");
            }
        }
        public UInt64 DEng
        {
            get { return (_logData.DEng); }

            set
            {
                if (DEng == value)
                {
                    return;
                }
                _logData.DEng = value;
                this.OnPropertyChanged("DEng");
            }
        }
        public Int32 Volt
        {
            get { return (_logData.Volt); }

            set
            {
                if (Volt == value)
                {
                    return;
                }
                _logData.Volt = value;
                this.OnPropertyChanged("Volt");
            }
        }

        public Int32 Curr
        {
            get { return (_logData.Curr); }

            set
            {
                if (Curr == value)
                {
                    return;
                }
                _logData.Curr = value;
                this.OnPropertyChanged("Curr");
            }
        }
        public UInt64 CCap
        {
            get { return (_logData.CCap); }

            set
            {
                if (CCap == value)
                {
                    return;
                }
                _logData.CCap = value;
                this.OnPropertyChanged("CCap");
            }
        }
        public UInt64 DCap
        {
            get { return (_logData.DCap); }

            set
            {
                if (DCap == value)
                {
                    return;
                }
                _logData.DCap = value;
                this.OnPropertyChanged("DCap");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
