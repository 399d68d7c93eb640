using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Common;
using Common.Nda;
using Common.Ndc;

namespace BTSDALib
{
    /// <summary>
    /// One opened test of the data analysis: the data file at FilePathName read on a thread
    /// (RunOpenFileThread) into its step runs (StepList), its cycles (AllCycleList, and CycleList
    /// that the analysis shows), its curve columns (ListCurveData: sequence, test time, voltage,
    /// current, capacity, energy, temperature of each record) and the curve split at each step
    /// (ListStepDataSplit). OnOpenFileFinish tells when a load is over and LoadResult how it went.
    /// The file stays open as File for the analysis windows (DCIR, GITT, filter, export) until
    /// the next load or Dispose.
    /// </summary>
    public partial class BTSData : ITestInfo, IDisposable
    {
        /// <summary>
        /// How a load runs: a reload of the opened file, from the refresh button, or a save into
        /// SaveAsPath.
        /// </summary>
        public class LoadCnd
        {
            public bool IsReload;

            public bool IsOnRefreshButton;

            public string SaveAsPath = string.Empty;
        }

        /// <summary>
        /// Where a save of the data file into another path stands.
        /// </summary>
        public enum SaveAsStatus
        {
            Wait,
            Running,
            Finish,
            Failed,
        }

        private readonly string _version;
        private string _filePathName = string.Empty;
        private DateTime _startTime = DateTime.MinValue;

        public BTSData(string version)
        {
            _version = version;
        }

        /// <summary>
        /// The client version that opened the test.
        /// </summary>
        public string Version
        {
            get { return _version; }
        }

        public string FilePathName
        {
            get { return _filePathName; }
            set { _filePathName = value ?? string.Empty; }
        }

        public bool LoadResult { get; private set; }

        public string ErrCode { get; private set; } = string.Empty;

        public SaveAsStatus SaveAsStatuss { get; private set; } = SaveAsStatus.Wait;

        public NdaFile.NdaTestInfo29? TestInfo { get; private set; }

        /// <summary>
        /// The data file of the last load that went well, open for reading; null before.
        /// </summary>
        public IBTSFile File { get; private set; }

        public List<Common.Nda.Curve.StepParam> StepList { get; private set; } = new List<Common.Nda.Curve.StepParam>();

        public List<Common.Nda.Curve.CycleParam> AllCycleList { get; private set; } = new List<Common.Nda.Curve.CycleParam>();

        public List<Common.Nda.Curve.CycleParam> CycleList { get; private set; } = new List<Common.Nda.Curve.CycleParam>();

        public List<Common.Nda.Curve.CurveDatas> ListCurveData { get; private set; } = new List<Common.Nda.Curve.CurveDatas>();

        public List<CurveSplit> ListStepDataSplit { get; private set; } = new List<CurveSplit>();

        /// <summary>
        /// How cycles are counted when the file is read; with SysConfig set, a load takes its
        /// cycle mode from the analysis settings (the file's own settings first).
        /// </summary>
        public NdcFile.CycleStatisticsCnd StatisticsCnd { get; set; } = new NdcFile.CycleStatisticsCnd();

        /// <summary>
        /// The settings the test is analysed with.
        /// </summary>
        public SysConfigParam SysConfig { get; set; }

        public event EventHandler OnOpenFileFinish;

        public event EventHandler SaveAsFinished;

        public string FileName()
        {
            return _filePathName;
        }

        public string NdaFilePath()
        {
            return _filePathName;
        }

        public string GetStartTime()
        {
            return _startTime == DateTime.MinValue ? string.Empty : _startTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Where the file's own analysis settings are kept: beside the data file, its name and
        /// ".xml".
        /// </summary>
        public string NdaxConfigPath()
        {
            return _filePathName + ".xml";
        }

        /// <summary>
        /// The file's own analysis settings (cycle mode, battery mass ...), null when it has none
        /// or they cannot be read.
        /// </summary>
        public XmlNdaxConfig GetNdaxConfig()
        {
            string path = NdaxConfigPath();
            if (string.IsNullOrEmpty(_filePathName) || !System.IO.File.Exists(path))
            {
                return null;
            }
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return (XmlNdaxConfig)new XmlSerializer(typeof(XmlNdaxConfig)).Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("BTSData.GetNdaxConfig " + path + " " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Keeps config as the file's own analysis settings; null drops them, so the system's
        /// settings count again.
        /// </summary>
        public void SaveNdaxConfig(XmlNdaxConfig config)
        {
            string path = NdaxConfigPath();
            if (config == null)
            {
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                return;
            }
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(XmlNdaxConfig)).Serialize(fs, config);
            }
        }

        /// <summary>
        /// Opens and checks a data file: null when it cannot be opened or is not a data file.
        /// </summary>
        public static NdaFile OpenNdaFile(string strPath)
        {
            NdaFile file = new NdaFile();
            file.FilePath = strPath;
            if (!file.OpenFile(true))
            {
                return null;
            }
            if (!file.ReadHead() || file.RecordSize() <= 0)
            {
                LogFile.LogErr(string.Format("BTSData.OpenNdaFile {0} {1}", strPath, file.ErrCode));
                file.CloseFile();
                return null;
            }
            return file;
        }

        /// <summary>
        /// The thread body of a load (its parameter a LoadCnd): reads the file, then raises
        /// OnOpenFileFinish whatever came of it.
        /// </summary>
        public void RunOpenFileThread(object obj)
        {
            try
            {
                LoadResult = Load();
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LoadResult = false;
                LogFile.LogErr("BTSData.RunOpenFileThread " + ex.ToString());
            }
            finally
            {
                OnOpenFileFinish?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads the file into the steps, cycles, curve columns and step splits.
        /// </summary>
        public bool Load()
        {
            CloseFile();
            if (SysConfig != null)
            {
                StatisticsCnd.CycleMode = SysConfig.SysDA.GetCycleMode(null, GetNdaxConfig());
            }
            NdaFile file = OpenNdaFile(_filePathName);
            if (file == null)
            {
                ErrCode = "open file failed";
                return false;
            }
            try
            {
                List<NdaFile.NdaTestInfo29> tests = file.ReadTestInfo();
                if (tests.Count > 0)
                {
                    TestInfo = tests[0];
                    _startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(tests[0].nStartTime);
                }
                StepList = file.StepStatistics();
                AllCycleList = file.CycleStatisticsEx(StatisticsCnd);
                CycleList = new List<Common.Nda.Curve.CycleParam>(AllCycleList);
                ListCurveData = ReadCurveData(file);
                CurveSplit.SplitStepData(StepList, ListCurveData, ListStepDataSplit);
            }
            catch
            {
                file.CloseFile();
                throw;
            }
            File = file;
            return true;
        }

        private void CloseFile()
        {
            NdaFile file = File as NdaFile;
            File = null;
            if (file != null)
            {
                file.CloseFile();
            }
        }

        public void Dispose()
        {
            CloseFile();
        }

        /// <summary>
        /// The curve columns of the main records (records flagged as not data left out).
        /// </summary>
        private static List<Common.Nda.Curve.CurveDatas> ReadCurveData(NdaFile file)
        {
            Common.Nda.Curve.AxisType[] types = new Common.Nda.Curve.AxisType[]
            {
                Common.Nda.Curve.AxisType.SeqID, Common.Nda.Curve.AxisType.TestTime, Common.Nda.Curve.AxisType.Volt, Common.Nda.Curve.AxisType.Current,
                Common.Nda.Curve.AxisType.Cap, Common.Nda.Curve.AxisType.Eng, Common.Nda.Curve.AxisType.Temp,
            };
            List<Common.Nda.Curve.CurveDatas> list = new List<Common.Nda.Curve.CurveDatas>();
            foreach (Common.Nda.Curve.AxisType t in types)
            {
                list.Add(new Common.Nda.Curve.CurveDatas(new CurveLineParam { AxisType = t }));
            }
            uint count = file.DataCount(0, 0, 0, 0);
            HashSet<uint> stepSeqs = StepSeqs(file);
            for (uint i = 1; i <= count; i++)
            {
                file.Seek(0, i, 0, 0);
                if (!file.IsOK() || !stepSeqs.Contains(file.SeqID(true)))
                {
                    continue;
                }
                list[0].ListData.Add(file.SeqID(true));
                list[1].ListData.Add(file.TestTime(Unit.UnitIndex.Base));
                list[2].ListData.Add(file.Volt(Unit.UnitIndex.Base));
                list[3].ListData.Add(file.Curr(Unit.UnitIndex.Base));
                list[4].ListData.Add(file.CCap(Unit.UnitIndex.Base) + file.DCap(Unit.UnitIndex.Base));
                list[5].ListData.Add(file.CEng(Unit.UnitIndex.Base) + file.DEng(Unit.UnitIndex.Base));
                list[6].ListData.Add(file.Temp(Unit.UnitIndex.Base));
            }
            return list;
        }

        /// <summary>
        /// The sequence numbers the step runs cover (records flagged as not data are in none).
        /// </summary>
        private static HashSet<uint> StepSeqs(NdaFile file)
        {
            HashSet<uint> set = new HashSet<uint>();
            foreach (Common.Nda.Curve.StepParam s in file.StepStatistics())
            {
                for (uint q = s.FirstSeqID; q <= s.LastSeqID && q >= s.FirstSeqID; q++)
                {
                    set.Add(q);
                }
            }
            return set;
        }

        /// <summary>
        /// Copies the data file into cnd.SaveAsPath on a thread; SaveAsFinished tells when it is over.
        /// </summary>
        public void StartSaveAsThrad(LoadCnd cnd)
        {
            SaveAsStatuss = SaveAsStatus.Running;
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                try
                {
                    System.IO.File.Copy(_filePathName, cnd.SaveAsPath, true);
                    SaveAsStatuss = SaveAsStatus.Finish;
                }
                catch (Exception ex)
                {
                    ErrCode = ex.Message;
                    SaveAsStatuss = SaveAsStatus.Failed;
                    LogFile.LogErr("BTSData.StartSaveAsThrad " + ex.ToString());
                }
                finally
                {
                    SaveAsFinished?.Invoke(this, EventArgs.Empty);
                }
            });
            t.IsBackground = true;
            t.Start();
        }
    }
}
