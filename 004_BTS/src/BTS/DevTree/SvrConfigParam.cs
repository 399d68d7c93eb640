/*
 * Holds the server settings, each with an initial value, and moves them to and from the SERVER
 * section of an INI file. Load reads every key, using a default string when a key is absent. It
 * splits one packed number into two fields and parses two comma-separated type lists. Save writes
 * the same keys back in the same encodings, always to the service's INI path from IniPath,
 * whatever path Load was given. LoadStr and SaveStr separately move a whole text file through a
 * one-line form in which line breaks become a marker.
 */
using Common;
using Common.Ndc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BTS.DevTree
{
    public class SvrConfigParam
    {
        private int _tcpPort = 8001;

        public int TcpPort
        {
            get { return _tcpPort; }
            set { _tcpPort = value; }
        }
        private string _DBSvrIP = "127.0.0.1";

        public string DBSvrIP
        {
            get { return _DBSvrIP; }
            set { _DBSvrIP = value; }
        }
        private int _DBPort = 3306;

        public int DBPort
        {
            get { return _DBPort; }
            set { _DBPort = value; }
        }
        private int _TftpPort = 69;

        public int TftpPort
        {
            get { return _TftpPort; }
            set { _TftpPort = value; }
        }
        /// <summary>
        /// The initial value is 40, but Load's default for IOCP_MEMPOOLSIZE is "4096", so a loaded
        /// instance whose file lacks that key holds 4096.
        /// </summary>
        private int _IocpMemPoolSize = 40;

        public int IocpMemPoolSize
        {
            get { return _IocpMemPoolSize; }
            set { _IocpMemPoolSize = value; }
        }
        private int _IocpConnectCount = 300;

        public int IocpConnectCount
        {
            get { return _IocpConnectCount; }
            set { _IocpConnectCount = value; }
        }
        private int _IocpWorkThread = 8;

        public int IocpWorkThread
        {
            get { return _IocpWorkThread; }
            set { _IocpWorkThread = value; }
        }
        private int _DaysCreateTable = 7;

        public int DaysCreateTable
        {
            get { return _DaysCreateTable; }
            set { _DaysCreateTable = value; }
        }

        /// <summary>
        /// This level and _DaysCreateHTestTable share one INI number, DAYS_CREATEHTEST: the
        /// hundreds hold this level and the remainder holds the days. See Load and Save.
        /// </summary>
        private int _LevelCreateHTestTable = 1;

        public int LevelCreateHTestTable
        {
            get { return _LevelCreateHTestTable; }
            set { _LevelCreateHTestTable = value; }
        }
        private int _DaysCreateHTestTable = 1;

        public int DaysCreateHTestTable
        {
            get { return _DaysCreateHTestTable; }
            set { _DaysCreateHTestTable = value; }
        }
        private int _MaxMemory = 90;

        public int MaxMemory
        {
            get { return _MaxMemory; }
            set { _MaxMemory = value; }
        }
        private int _MaxThreadMsgCount = 50000;

        public int MaxThreadMsgCount
        {
            get { return _MaxThreadMsgCount; }
            set { _MaxThreadMsgCount = value; }
        }
        private int _MaxDfMemory = 90;

        public int MaxDfMemory
        {
            get { return _MaxDfMemory; }
            set { _MaxDfMemory = value; }
        }
        private int _TimeOut = 30;

        public int TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }


        private int _RTInterval = 2;

        public int RtInterval
        {
            get { return _RTInterval; }
            set { _RTInterval = value; }
        }
        private int _DiskSpacePercentAlarm1 = 10;

        public int DiskSpacePercentAlarm1
        {
            get { return _DiskSpacePercentAlarm1; }
            set { _DiskSpacePercentAlarm1 = value; }
        }
        private int _DiskSpacePercentAlarm2 = 5;

        public int DiskSpacePercentAlarm2
        {
            get { return _DiskSpacePercentAlarm2; }
            set { _DiskSpacePercentAlarm2 = value; }
        }

        private int _DfTempFileTime = 1;

        public int DfTempFileTime
        {
            get { return _DfTempFileTime; }
            set { _DfTempFileTime = value; }
        }
        private int _SaveDfDataInterval = 300;

        public int SaveDfDataInterval
        {
            get { return _SaveDfDataInterval; }
            set { _SaveDfDataInterval = value; }
        }
        private int _SaveToMysql = 0;

        public int SaveToMySql
        {
            get { return _SaveToMysql; }
            set { _SaveToMysql = value; }
        }

        private string _ndcPath = string.Empty;

        public string NdcPath
        {
            get { return _ndcPath; }
            set { _ndcPath = value; }
        }

        private int _ThreadCount = 4;

        public int ThreadCount
        {
            get { return _ThreadCount; }
            set { _ThreadCount = value; }
        }

        private int _SaveCapStepToMysql = 0;

        public int SaveCapStepToMysql
        {
            get { return _SaveCapStepToMysql; }
            set { _SaveCapStepToMysql = value; }
        }

        private int _saveLogToMysql = 1;

        public int SaveLogToMysql
        {
            get { return _saveLogToMysql; }
            set { _saveLogToMysql = value; }
        }

        private int _DelMode = 0;

        public int DelMode
        {
            get { return _DelMode; }
            set { _DelMode = value; }
        }
        private int _delDay = 30;

        public int DelDay
        {
            get { return _delDay; }
            set { _delDay = value; }
        }
        private int _compressMode = 0;

        public int CompressMode
        {
            get { return _compressMode; }
            set { _compressMode = value; }
        }

        private int _compressDay = 30;

        public int CompressDay
        {
            get { return _compressDay; }
            set { _compressDay = value; }
        }
        private int _DeleteTime = 0;

        public int DelTime
        {
            get { return _DeleteTime; }
            set { _DeleteTime = value; }
        }
        private int _AutoDeleteInterval = 2000;

        public int AutoDelInterval
        {
            get { return _AutoDeleteInterval; }
            set { _AutoDeleteInterval = value; }
        }
        /// <summary>
        /// The INI key is AUTO_CUSTOM_DF: Load treats any nonzero integer as true, and Save writes
        /// "1" or "0".
        /// </summary>
        private bool _customDf = false;
        public bool CurstomDf
        {
            get { return _customDf; }
            set { _customDf = value; }
        }

        /// <summary>
        /// Load clears and refills this list in place and never leaves it empty: when the INI gives
        /// no usable entry, the list gets NdcDefine.All79DataType.
        /// </summary>
        private List<NdcDefine.DfDataValueType> _list79MainType = new List<NdcDefine.DfDataValueType>();

        public List<NdcDefine.DfDataValueType> List79MainType
        {
            get { return _list79MainType; }
            set { _list79MainType = value; }
        }

        private List<NdcDefine.DfDataValueType> _list79AuxType = new List<NdcDefine.DfDataValueType>();

        public List<NdcDefine.DfDataValueType> List79AuxType
        {
            get { return _list79AuxType; }
            set { _list79AuxType = value; }
        }

        /// <summary>
        /// Load casts the raw MergeCap integer to the enum without checking that it names a defined
        /// member, and uses 0 when the key is missing.
        /// </summary>
        private NdcDefine.DfDataValueType _mergeCap;

        public NdcDefine.DfDataValueType MergeCap
        {
            get { return _mergeCap; }
            set { _mergeCap = value; }
        }
        private NdcDefine.DfDataValueType _mergeEng;

        public NdcDefine.DfDataValueType MergeEng
        {
            get { return _mergeEng; }
            set { _mergeEng = value; }
        }
        /// <summary>
        /// Only Load sets this, to true when LOAD is exactly 1. Save writes LOAD as "0", so a Load
        /// after a Save sees false unless LOAD is changed to 1 in between.
        /// </summary>
        private bool _isSvrLoad = false;

        public bool IsSvrLoad
        {
            get { return _isSvrLoad; }
        }

        /// <summary>
        /// Joins the install folder of the Windows service named BtsServer and the file name with a
        /// backslash. Save always writes here.
        /// </summary>
        public string IniPath()
        {
            String path = Common.BTS.GetWindowsServiceInstallPath("BtsServer");
            return path + @"\BtsServer.ini";
        }

        /// <summary>
        /// Returns false only when no path is given and the service install folder does not exist.
        /// With an explicit path, no existence check is made, and it returns true after reading.
        /// </summary>
        public bool Load(string strIniPath = "")
        {
            // A blank or whitespace-only argument selects IniPath() and requires the install
            // folder to exist, logging an error otherwise.
            if (string.IsNullOrWhiteSpace(strIniPath))
            {
                strIniPath = IniPath();
                var installPath = Common.BTS.GetWindowsServiceInstallPath("BtsServer");
                if (!new DirectoryInfo(installPath).Exists)
                {
                    LogFile.LogErr(string.Format("路径{0}不存在，加载服务器配置失败", installPath)); 
                    return false;
                }
            }
            IniFile iniFile = new IniFile(strIniPath, "SERVER");
            _tcpPort = iniFile.ReadLineInt("TCPPORT", "8001");
            _DBSvrIP = iniFile.ReadLine("DBIP", "127.0.0.1");
            _DBPort = iniFile.ReadLineInt("DBPORT", "3306");
            _TftpPort = iniFile.ReadLineInt("TFTP_PORT", "69");
            _IocpMemPoolSize = iniFile.ReadLineInt("IOCP_MEMPOOLSIZE", "4096");
            _IocpConnectCount = iniFile.ReadLineInt("IOCP_CONNECTCOUNT", "300");
            _IocpWorkThread = iniFile.ReadLineInt("IOCP_WORKTHREAD", "8");
            _DaysCreateTable = iniFile.ReadLineInt("DAYS_CREATETABLE", "7");
            // The default 201 decodes to level 2 and 1 day.
            int nDaysCreateHTestTable = iniFile.ReadLineInt("DAYS_CREATEHTEST", "201");
            // Integer division takes the hundreds: 305 gives level 3. A value under 100, such as
            // 50, gives 0, which is replaced by 2.
            _LevelCreateHTestTable = nDaysCreateHTestTable / 100;
            if (_LevelCreateHTestTable <= 0)
            {
                _LevelCreateHTestTable = 2;
            }
            // The remainder gives the days: 305 gives 5, while 200 gives 0, which is replaced by
            // 1.
            _DaysCreateHTestTable = nDaysCreateHTestTable % 100;
            if (_DaysCreateHTestTable <= 0)
            {
                _DaysCreateHTestTable = 1;
            }
            _MaxMemory = iniFile.ReadLineInt("MAX_MEMORY", "90");
            _MaxThreadMsgCount = iniFile.ReadLineInt("MAX_THREAD_MSG_COUNT", "50000");
            _MaxDfMemory = iniFile.ReadLineInt("MAX_DF_MEMORY", "90");
            _TimeOut = iniFile.ReadLineInt("TIME_OUT", "30");
            _RTInterval = iniFile.ReadLineInt("RT_INTERVAL", "2");
            _DiskSpacePercentAlarm1 = iniFile.ReadLineInt("DISK_SPACE_PERCENT_ALARM1", "10");
            _DiskSpacePercentAlarm2 = iniFile.ReadLineInt("DISK_SPACE_PERCENT_ALARM2", "5");
            _DfTempFileTime = iniFile.ReadLineInt("DF_TEMP_FILE_TIME", "1");
            _SaveDfDataInterval = iniFile.ReadLineInt("SAVE_DFDATA_INTERVAL", "300");
            _SaveToMysql = iniFile.ReadLineInt("SAVE_TO_MYSQL", "0");
            _ndcPath = iniFile.ReadLine("NDC_PATH", "");
            _ThreadCount = iniFile.ReadLineInt("ThreadCount", "4");
            _SaveCapStepToMysql = iniFile.ReadLineInt("CAP_STEP_SAVE_TO_MYSQL", "0");
            _saveLogToMysql = iniFile.ReadLineInt("LOG_SAVE_TO_MYSQL", "1");
            _compressMode = iniFile.ReadLineInt("COMP_MODE", "0");
            _compressDay = iniFile.ReadLineInt("COMP_DAY", "30");
            _DelMode = iniFile.ReadLineInt("DEL_MODE", "0");
            _delDay = iniFile.ReadLineInt("DEL_DAY", "30");
            _DeleteTime = iniFile.ReadLineInt("AUTO_DELETEDATA_TIME", "0");
            _AutoDeleteInterval = iniFile.ReadLineInt("AUTO_DELETEDATA_INTERVAL", "2000");

            _customDf = iniFile.ReadLineInt("AUTO_CUSTOM_DF", "0") != 0;

            // An absent key yields "", which splits into one empty entry that fails to parse. The
            // list then ends up empty and the fallback below applies.
            var arrMainType = iniFile.ReadLine("DF_MAIN_TYPE_79", "").Split(',');
            // Clearing first keeps repeated Load calls from piling up entries in the same list
            // instance.
            this._list79MainType.Clear();
            foreach (var v in arrMainType)
            {
                int n = 0;
                // A failed parse leaves n at 0, so text and zero entries are both dropped:
                // "3,x,0,5" keeps 3 and 5. Duplicates are kept as given.
                int.TryParse(v, out n);
                if (n != 0)
                {
                    this._list79MainType.Add((NdcDefine.DfDataValueType)n);
                }
            }
            // An empty result stands for every known type, so the list is never left empty.
            if (this._list79MainType.Count <= 0)
            {
                this._list79MainType.AddRange(Common.Ndc.NdcDefine.All79DataType);
            }

            // The aux list uses the same parsing and fallback as the main list above.
            var arrAuxType = iniFile.ReadLine("DF_AUX_TYPE_79", "").Split(',');
            this._list79AuxType.Clear();
            foreach (var v in arrAuxType)
            {
                int n = 0;
                int.TryParse(v, out n);
                if (n != 0)
                {
                    this._list79AuxType.Add((NdcDefine.DfDataValueType)n);
                }
            }
            if (this._list79AuxType.Count <= 0)
            {
                this._list79AuxType.AddRange(Common.Ndc.NdcDefine.All79DataType);
            }
            // Both merge values are raw integers cast to the enum without a range check.
            _mergeCap = (NdcDefine.DfDataValueType)iniFile.ReadLineInt("MergeCap", "0");
            _mergeEng = (NdcDefine.DfDataValueType)iniFile.ReadLineInt("MergeEng", "0");
            // Only exactly 1 sets the flag; 2 or any other value leaves it false.
            _isSvrLoad = iniFile.ReadLineInt("LOAD", "0") == 1;
            return true;
        }

        /// <summary>
        /// Writes every field back under the keys Load reads, always to IniPath(), and writes LOAD
        /// as 0.
        /// </summary>
        public void Save()
        {
            IniFile iniFile = new IniFile(IniPath(), "SERVER");

            iniFile.WriteLine("TCPPORT", _tcpPort.ToString());
            iniFile.WriteLine("DBIP", _DBSvrIP);
            iniFile.WriteLine("DBPORT", _DBPort.ToString());
            iniFile.WriteLine("TFTP_PORT", _TftpPort.ToString());
            iniFile.WriteLine("IOCP_MEMPOOLSIZE", _IocpMemPoolSize.ToString());
            iniFile.WriteLine("IOCP_CONNECTCOUNT", _IocpConnectCount.ToString());
            iniFile.WriteLine("IOCP_WORKTHREAD", _IocpWorkThread.ToString());
            iniFile.WriteLine("DAYS_CREATETABLE", _DaysCreateTable.ToString());
            // Packs the two parts back into one number: level 2 and 1 day give 201. Load decodes
            // the same pair while the days stay between 1 and 99.
            int nDaysCreateHTestTable = _LevelCreateHTestTable * 100 + _DaysCreateHTestTable;
            iniFile.WriteLine("DAYS_CREATEHTEST", nDaysCreateHTestTable.ToString());
            iniFile.WriteLine("MAX_MEMORY", _MaxMemory.ToString());
            iniFile.WriteLine("MAX_THREAD_MSG_COUNT", _MaxThreadMsgCount.ToString());
            iniFile.WriteLine("MAX_DF_MEMORY", _MaxDfMemory.ToString());
            iniFile.WriteLine("TIME_OUT", _TimeOut.ToString());
            iniFile.WriteLine("RT_INTERVAL", _RTInterval.ToString());
            iniFile.WriteLine("DISK_SPACE_PERCENT_ALARM1", _DiskSpacePercentAlarm1.ToString());
            iniFile.WriteLine("DISK_SPACE_PERCENT_ALARM2", _DiskSpacePercentAlarm2.ToString());
            iniFile.WriteLine("DF_TEMP_FILE_TIME", _DfTempFileTime.ToString());
            iniFile.WriteLine("SAVE_DFDATA_INTERVAL", _SaveDfDataInterval.ToString());
            iniFile.WriteLine("SAVE_TO_MYSQL", _SaveToMysql.ToString());
            iniFile.WriteLine("NDC_PATH", _ndcPath);
            iniFile.WriteLine("ThreadCount", _ThreadCount.ToString());
            iniFile.WriteLine("CAP_STEP_SAVE_TO_MYSQL", _SaveCapStepToMysql.ToString());
            iniFile.WriteLine("LOG_SAVE_TO_MYSQL", _saveLogToMysql.ToString());
            iniFile.WriteLine("COMP_MODE", _compressMode.ToString());
            iniFile.WriteLine("COMP_DAY", _compressDay.ToString());
            iniFile.WriteLine("DEL_MODE", _DelMode.ToString());
            iniFile.WriteLine("DEL_DAY", _delDay.ToString());
            iniFile.WriteLine("AUTO_DELETEDATA_TIME", _DeleteTime.ToString());
            iniFile.WriteLine("AUTO_DELETEDATA_INTERVAL", _AutoDeleteInterval.ToString());
            iniFile.WriteLine("AUTO_CUSTOM_DF", _customDf ? "1" : "0");

            // Joins the enum values as integers with a trailing comma, which TrimEnd removes: [3,
            // 5] becomes "3,5". An empty list writes "", which Load reads back as every type.
            string strType = string.Empty;
            foreach (var v in this._list79MainType)
            {
                strType += ((int)v).ToString() + ",";
            }
            iniFile.WriteLine("DF_MAIN_TYPE_79", strType.TrimEnd(','));
            strType = string.Empty;
            foreach (var v in this._list79AuxType)
            {
                strType += ((int)v).ToString() + ",";
            }
            iniFile.WriteLine("DF_AUX_TYPE_79", strType.TrimEnd(','));
            iniFile.WriteLine("MergeCap", ((int)_mergeCap).ToString());
            iniFile.WriteLine("MergeEng", ((int)_mergeEng).ToString());
            // LOAD is always cleared on save, so IsSvrLoad reads false on the next Load unless
            // LOAD is rewritten to 1.
            iniFile.WriteLine("LOAD", "0");
        }

        /// <summary>
        /// Returns the whole file with each CRLF replaced by %%%%, so multi-line text can travel as
        /// one line. A missing file gives an empty string, and bare LF breaks are left unchanged.
        /// </summary>
        public string LoadStr(string strPath)
        {
            string text = string.Empty;
            if (File.Exists(strPath))
            {
                text = File.ReadAllText(strPath);
                text = text.Replace("\r\n", @"%%%%");
            }
            return text;
        }

        /// <summary>
        /// Reverses LoadStr: each %%%% becomes CRLF, then the text is written to the path.
        /// </summary>
        public void SaveStr(string strPath, string strSource)
        {
            strSource = strSource.Replace("%%%%", "\r\n");
            File.WriteAllText(strPath,strSource);
        }
    }
}
