using System;
using System.IO;
using System.Threading;
using Common;

namespace BTSDALib
{
    /// <summary>
    /// The client's save-as of a channel's test (Chl with its TestID): the test's data file is the
    /// one the database names for it (ndc_path), saved as a workbook (SaveAsExcel, the report
    /// export) or as a data file (a copy through BTSData) into SaveAsPath. StopSaveAs pauses it
    /// (waitcompensate); a new StartSaveAsThrad starts it again.
    /// </summary>
    public partial class ChildFrame
    {
        private Channel _chl;
        private Thread _saveAsThread;
        private bool _saveAsStopped;
        private SaveAsStatus _saveAsFailure = SaveAsStatus.undefine;
        private string _saveAsErrCode = string.Empty;

        /// <summary>
        /// Raised when a save-as is over, well or not (SaveAsStatuss tells which).
        /// </summary>
        public event EventHandler SaveAsFinished;

        /// <summary>
        /// The channel and test whose data is saved.
        /// </summary>
        public Channel Chl
        {
            get { return _chl; }
            set { _chl = value; }
        }

        /// <summary>
        /// Whether the workbook gets the aux channels' records (the export's setting in SysConfig).
        /// </summary>
        public bool ExportAux
        {
            get { return _sysConfig != null && _sysConfig.SysDA.ExportAux; }
            set { _sysConfig.SysDA.ExportAux = value; }
        }

        /// <summary>
        /// Whether the aux channels' values stand beside the main records (the export's setting
        /// in SysConfig).
        /// </summary>
        public bool ExportMainAuxMerge
        {
            get { return _sysConfig != null && _sysConfig.SysDA.ExportMainAuxMerge; }
            set { _sysConfig.SysDA.ExportMainAuxMerge = value; }
        }

        /// <summary>
        /// Why the last save-as failed, in the current language; empty when it did not.
        /// </summary>
        public string SaveAsErrCode
        {
            get { return _saveAsErrCode; }
        }

        /// <summary>
        /// Saves the channel's test into saveAsPath on a thread of its own.
        /// </summary>
        public void StartSaveAsThrad(string saveAsPath)
        {
            if (_saveAsThread != null && _saveAsThread.IsAlive)
            {
                return;
            }
            _saveAsPath = saveAsPath;
            _saveAsStopped = false;
            _saveAsFailure = SaveAsStatus.undefine;
            _saveAsErrCode = string.Empty;
            SetStatus(SaveAsStatus.waitSave);
            _saveAsThread = new Thread(new ThreadStart(this.SaveAsThread));
            _saveAsThread.IsBackground = true;
            _saveAsThread.Start();
        }

        /// <summary>
        /// Stops a save-as that waits or runs; its unfinished file is deleted.
        /// </summary>
        public void StopSaveAs()
        {
            if (_saveAsStatus != SaveAsStatus.waitSave && _saveAsStatus != SaveAsStatus.savingAs)
            {
                return;
            }
            _saveAsStopped = true;
            Thread t = _saveAsThread;
            if (t != null && t.IsAlive)
            {
                t.Abort();
                t.Join(5000);
            }
            string saveFile = SaveAsTarget();
            if (!string.IsNullOrEmpty(saveFile) && File.Exists(saveFile))
            {
                try
                {
                    File.Delete(saveFile);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("ChildFrame.StopSaveAs " + ex.Message);
                }
            }
            SetStatus(SaveAsStatus.waitcompensate);
        }

        /// <summary>
        /// Tells the failure again in the language now set.
        /// </summary>
        public void RefreshLanguage()
        {
            _saveAsErrCode = FailureText(_saveAsFailure);
        }

        private string SaveAsTarget()
        {
            return _saveAsExcel ? SaveAsFileName() : _saveAsPath;
        }

        private void SaveAsThread()
        {
            try
            {
                SetStatus(SaveAsStatus.savingAs);
                if (_chl != null)
                {
                    _filePathName = Common.MySql.GetNdcPath(_chl, _chl.TestID);
                }
                if (string.IsNullOrWhiteSpace(_filePathName) || !File.Exists(_filePathName))
                {
                    LogFile.LogErr(string.Format("ChildFrame save-as {0}: data file '{1}' not found", _chl, _filePathName));
                    Fail(SaveAsStatus.DownloadDataFailed);
                    return;
                }
                string dir = Path.GetDirectoryName(Path.GetFullPath(SaveAsTarget()));
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (_saveAsExcel)
                {
                    ExportThread();
                    if (_saveAsStatus != SaveAsStatus.SaveasComplete)
                    {
                        Fail(_saveAsStatus);
                    }
                    return;
                }
                CopyDataFile();
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ChildFrame.SaveAsThread " + ex.ToString());
                Fail(SaveAsStatus.SaveAsFailed);
            }
            finally
            {
                if (!_saveAsStopped)
                {
                    SaveAsFinished?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The data file is saved as it is (a data file in its own layout, whatever its name).
        /// </summary>
        private void CopyDataFile()
        {
            using (BTSData data = new BTSData(_clientVersion))
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                data.FilePathName = _filePathName;
                data.SaveAsFinished += (s, e) => done.Set();
                data.StartSaveAsThrad(new BTSData.LoadCnd { SaveAsPath = _saveAsPath });
                done.WaitOne();
                if (data.SaveAsStatuss == BTSData.SaveAsStatus.Finish)
                {
                    _saveAsProgress = 100;
                    ResetProgress?.Invoke(this, EventArgs.Empty);
                    DownloadNdcSuccess?.Invoke(this, EventArgs.Empty);
                    SetStatus(SaveAsStatus.SaveasComplete);
                }
                else
                {
                    LogFile.LogErr("ChildFrame save-as " + _saveAsPath + ": " + data.ErrCode);
                    Fail(SaveAsStatus.SaveAsFailed);
                }
            }
        }

        private void Fail(SaveAsStatus failure)
        {
            _saveAsFailure = failure;
            _saveAsErrCode = FailureText(failure);
            SetStatus(SaveAsStatus.SaveAsFailed);
        }

        private static string FailureText(SaveAsStatus failure)
        {
            switch (failure)
            {
                case SaveAsStatus.undefine:
                    return string.Empty;
                case SaveAsStatus.DownloadDataFailed:
                case SaveAsStatus.DownloadDataTimeout:
                    return Common.Resource.Resource.OpenFileFailed;
                default:
                    return Common.Resource.Resource.saveFailed;
            }
        }
    }
}
