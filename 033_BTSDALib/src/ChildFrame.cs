using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BTSDALib.Export;
using Common;
using Common.Nda;
using Common.Ndc;
using Common.Resource;
using Curve;

namespace BTSDALib
{
    /// <summary>
    /// One data file: as a window it shows the file's records, steps, cycles and its voltage and
    /// current curve; without a window it exports the file (FilePathName) as a report
    /// (ExportType) to SaveAsPath on a thread of its own, telling its status and progress by
    /// ResetStatus and ResetProgress.
    /// </summary>
    public partial class ChildFrame : Form
    {
        /// <summary>
        /// Where an export stands. The failures end it: the file could not be read
        /// (DownloadDataFailed, DownloadDataTimeout) or the workbook not written (SaveAsFailed);
        /// SaveasComplete ends it well.
        /// </summary>
        public enum SaveAsStatus
        {
            Wait,
            waitSave,
            savingAs,
            SaveasComplete,
            SaveAsFailed,
            DownloadDataFailed,
            DownloadDataTimeout,
            undefine,
            waitcompensate,
            // the export went into the database (the JM report waits for it as for a save)
            DataBaseComplete,
            pending = waitSave,
            running = savingAs,
            finished = SaveasComplete,
            failed = SaveAsFailed,
            SaveAsError = SaveAsFailed,
        }

        private SysConfigParam _sysConfig;
        private string _saveAsPath = string.Empty;
        private string _clientVersion = string.Empty;
        private bool _saveAsExcel = true;
        private SystemDA.ExportType _exportType = SystemDA.ExportType.Layer;
        private string _filePathName = string.Empty;
        private SaveAsStatus _saveAsStatus = SaveAsStatus.waitSave;
        private int _saveAsProgress;
        private Thread _exportThread;

        /// <summary>
        /// The export's status changed (SaveAsStatuss); raised on the export thread.
        /// </summary>
        public event EventHandler ResetStatus;

        /// <summary>
        /// The export's progress changed (SaveAsProgress); raised on the export thread.
        /// </summary>
        public event EventHandler ResetProgress;

        /// <summary>
        /// The data file has been read and the workbook is being written, or the data file has been saved.
        /// </summary>
        public event EventHandler DownloadNdcSuccess;

        public ChildFrame()
        {
            this.Icon = ProgramImage.Icon;
        }

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// The workbook to write: a file ending in .xlsx, else a folder or name prefix the data
        /// file's name and ".xlsx" are appended to.
        /// </summary>
        public string SaveAsPath
        {
            get { return _saveAsPath; }
            set { _saveAsPath = value; }
        }

        /// <summary>
        /// The program and version written into the reports.
        /// </summary>
        public string ClientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }

        /// <summary>
        /// Export to an Excel workbook (the only form the export writes).
        /// </summary>
        public bool SaveAsExcel
        {
            get { return _saveAsExcel; }
            set { _saveAsExcel = value; }
        }

        public SystemDA.ExportType ExportType
        {
            get { return _exportType; }
            set { _exportType = value; }
        }

        /// <summary>
        /// The data file (.nda, .ndax) to export or show.
        /// </summary>
        public string FilePathName
        {
            get { return _filePathName; }
            set { _filePathName = value; }
        }

        public SaveAsStatus SaveAsStatuss
        {
            get { return _saveAsStatus; }
            set { _saveAsStatus = value; }
        }

        /// <summary>
        /// Export progress in percent.
        /// </summary>
        public int SaveAsProgress
        {
            get { return _saveAsProgress; }
        }

        /// <summary>
        /// Starts exporting FilePathName on a background thread; the status goes to waitSave at once.
        /// </summary>
        public void StartExportThread()
        {
            SetStatus(SaveAsStatus.waitSave);
            _exportThread = new Thread(new ThreadStart(this.ExportThread));
            _exportThread.IsBackground = true;
            _exportThread.Start();
        }

        /// <summary>
        /// The workbook path for SaveAsPath and FilePathName.
        /// </summary>
        public string SaveAsFileName()
        {
            if (string.Equals(Path.GetExtension(_saveAsPath), ".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                return _saveAsPath;
            }
            return _saveAsPath + Path.GetFileNameWithoutExtension(_filePathName) + ".xlsx";
        }

        private void ExportThread()
        {
            NdaFile file = null;
            try
            {
                SetStatus(SaveAsStatus.savingAs);
                // A task given only the channel (Chl, as the menu's save-as and the JM report give it) exports its test's data file.
                if (string.IsNullOrEmpty(_filePathName) && _chl != null) _filePathName = Common.MySql.GetNdcPath(_chl, _chl.TestID);
                file = OpenNda(_filePathName);
                if (file == null)
                {
                    SetStatus(SaveAsStatus.DownloadDataFailed);
                    return;
                }
                DownloadNdcSuccess?.Invoke(this, EventArgs.Empty);
                if (!_saveAsExcel)
                {
                    LogFile.LogErr("ChildFrame export: only Excel workbooks are written");
                    SetStatus(SaveAsStatus.SaveAsFailed);
                    return;
                }
                string saveFile = SaveAsFileName();
                LogFile.LogHit(string.Format("export {0} {1} -> {2}", _exportType, _filePathName, saveFile));
                NdaReport report = new NdaReport(file, _sysConfig, _clientVersion);
                report.MinSeqID = ExportMinSeqID;
                report.Progress += new Action<int>(this.OnExportProgress);
                report.Save(_exportType, saveFile);
                MaxSeqID = Math.Max(ExportMinSeqID, report.MaxSeqID);
                SetStatus(SaveAsStatus.SaveasComplete);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ChildFrame.ExportThread " + ex.ToString());
                SetStatus(SaveAsStatus.SaveAsFailed);
            }
            finally
            {
                if (file != null)
                {
                    file.Dispose();
                }
            }
        }

        private void OnExportProgress(int progress)
        {
            _saveAsProgress = progress;
            ResetProgress?.Invoke(this, EventArgs.Empty);
        }

        private void SetStatus(SaveAsStatus status)
        {
            _saveAsStatus = status;
            ResetStatus?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens a data file and reads its head; null (logged) when either fails.
        /// </summary>
        internal static NdaFile OpenNda(string strPath)
        {
            NdaFile file = new NdaFile();
            file.FilePath = strPath;
            if (!file.OpenFile(true))
            {
                LogFile.LogErr("open " + strPath + " failed: " + file.ErrCode);
                return null;
            }
            if (!file.ReadHead())
            {
                LogFile.LogErr("read head of " + strPath + " failed: " + file.ErrCode);
                file.Dispose();
                return null;
            }
            return file;
        }

        /// <summary>
        /// The custom report's columns (the export's setting in SysConfig).
        /// </summary>
        public CustomReportParam CustomReport
        {
            get { return _sysConfig.SysDA.CustomReport; }
            set { _sysConfig.SysDA.CustomReport = value; }
        }

        /// <summary>
        /// The workbook takes only the records after this sequence number (0: all).
        /// </summary>
        public uint ExportMinSeqID { get; set; }

        /// <summary>
        /// The largest sequence number the last workbook took: the next export of the same test
        /// starts after it.
        /// </summary>
        public uint MaxSeqID { get; private set; }
    }
}
