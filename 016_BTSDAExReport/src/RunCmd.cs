/*
 * Runs one export command: checks the verb, report kind, input path and output path, then builds
 * the system configuration. It configures a BTSDALib.ChildFrame, subscribes handlers and starts
 * the export thread. Run then polls the frame's status every 100 ms until it sees an end state or
 * a handler sets _downloadFinish. The handlers share _btsda, _cmd and the progress fields with
 * Run, and the frame is disposed in Run's finally once polling stops.
 */
using System;

namespace BTSDAExReport
{
    public class RunCmd
    {
        /// <summary>
        /// Set to true by Btsda_ResetStatus when the frame reports a failure state; Run's polling
        /// loop exits once it is true.
        /// </summary>
        private bool _downloadFinish = false;
        /// <summary>
        /// Holds all arguments joined with spaces and is put in front of every progress log line;
        /// {"export","layer","a.ndax","b.xlsx"} gives "export layer a.ndax b.xlsx ".
        /// </summary>
        private string _cmd = string.Empty;
        /// <summary>
        /// Holds the last progress value written to the log; -1 means nothing has been logged yet,
        /// so the first progress event is logged.
        /// </summary>
        private int _progressLog = -1;

        /// <summary>
        /// Holds the export engine for the current run; the handlers check it for null before
        /// reading it.
        /// </summary>
        private BTSDALib.ChildFrame _btsda = null;

        /// <summary>
        /// 执行命令
        /// </summary>
        public void Run(string[] args)
        {
            try
            {
                // Rebuilt on each call, so a reused instance does not carry over earlier
                // arguments.
                _cmd = string.Empty;

                foreach (string cmdline in args)
                {
                    _cmd += cmdline + " ";
                }

                // The verb is compared after ToLower, so "EXPORT" is accepted; Run indexes args[0]
                // to args[3] directly, relying on Main's four-argument check.
                if (args[0].ToLower() != "export")
                {
                    Common.LogFile.LogErr("暂不支持的命令:" + args[0]);
                    return;
                }

                // The default branch below only logs, so an unrecognised report type continues
                // with this starting value, Layer.
                Common.SystemDA.ExportType exType = Common.SystemDA.ExportType.Layer;

                switch (args[1].ToLower())
                {
                    case "layer":
                        exType = Common.SystemDA.ExportType.Layer;
                        Common.LogFile.LogHit("导出分层报表");
                        break;
                    case "custom":
                        exType = Common.SystemDA.ExportType.Custom;
                        Common.LogFile.LogHit("导出自定义报表");
                        break;
                    case "general":
                        exType = Common.SystemDA.ExportType.General;
                        Common.LogFile.LogHit("导出常规报表");
                        break;
                    case "huacheng":
                        exType = Common.SystemDA.ExportType.HuaCheng;
                        Common.LogFile.LogHit("导出化成报表");
                        break;
                    case "sim":
                        exType = Common.SystemDA.ExportType.WorkSimulation;
                        Common.LogFile.LogHit("导出工况模拟报表");
                        break;
                    case "cyclereport":
                        exType = Common.SystemDA.ExportType.CycleReport;
                        Common.LogFile.LogHit("导出循环报表");
                        break;
                    default:
                        Common.LogFile.LogErr("暂不支持的报表类型:" + args[1]);
                        break;
                }

                string file = args[2];
                string extFile = System.IO.Path.GetExtension(file);

                // GetExtension keeps the leading dot, so "run.NDAX" passes here as ".ndax".
                if (extFile.ToLower() != ".ndax")
                {
                    Common.LogFile.LogErr("暂不支持的文件类型:" + extFile);
                    return;
                }

                if (!System.IO.File.Exists(file))
                {
                    Common.LogFile.LogErr("文件" + file + "不存在");
                    return;
                }

                string saveFile = args[3];
                string extSaveFile = System.IO.Path.GetExtension(saveFile);

                // A wrong output extension is replaced, keeping the directory and base name:
                // "out\r.csv" becomes "out\r.xlsx".
                if (extSaveFile.ToLower() != ".xlsx")
                {
                    Common.LogFile.LogErr("导出文件[" + saveFile + "]文件格式不对，自动转换为.xlsx");
                    saveFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(saveFile), System.IO.Path.GetFileNameWithoutExtension(saveFile) + ".xlsx");
                }

                Common.SysConfigParam sysConfigParam = new Common.SysConfigParam();

                // Settings are read from BTSDAConfig.iconf when that file exists; otherwise Init
                // supplies defaults and the language comes from Language.ini, with "0" as the
                // fallback.
                string configfile = Common.BTS.ConfigDir() + "\\BTSDAConfig.iconf";

                if (System.IO.File.Exists(configfile))
                {
                    Common.LogFile.LogHit("LoadConfigByIni BTSDAConfig");
                    sysConfigParam = Common.SysConfigParam.LoadConfigByIni(sysConfigParam, configfile);
                }
                else
                {
                    sysConfigParam.Init();

                    sysConfigParam.Language = (Common.SysConfigParam.Language_Tpye)Common.IniFile.ReadLocalInt("Language.ini",
                        "language", "language", "0");
                }

                // All properties and handlers are set before StartExportThread, so the export runs
                // with the final settings and the handlers receive its first events.
                _btsda = new BTSDALib.ChildFrame();
                _btsda.SysConfig = sysConfigParam;
                _btsda.SaveAsPath = saveFile;
                _btsda.ClientVersion = string.Format("BTSDAExReport8.0 {0}", AutoVersion.BUILD_DATA);
                _btsda.SaveAsExcel = true;
                _btsda.ExportType = exType;
                _btsda.FilePathName = file;
                _btsda.ResetStatus += new EventHandler(Btsda_ResetStatus);
                _btsda.ResetProgress += new EventHandler(Btsda_ResetProgress);
                _btsda.DownloadNdcSuccess += new EventHandler(Btsda_DownloadNdcSuccess);

                // Cleared before the thread starts, so a value left over from an earlier Run
                // cannot end the loop at once.
                _downloadFinish = false;
                _btsda.StartExportThread();

                // Blocks the calling thread until one of four end states appears
                // (DownloadDataFailed, DownloadDataTimeout, SaveAsFailed, SaveasComplete) or the
                // status handler sets _downloadFinish.
                while (true)
                {
                    if (_btsda.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.DownloadDataFailed
                        || _btsda.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.DownloadDataTimeout
                        || _btsda.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.SaveAsFailed
                        || _btsda.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.SaveasComplete
                        || _downloadFinish == true)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                // Errors from setup or polling are logged here and not rethrown, so Main's catch
                // does not see them.
                Common.LogFile.LogErr("BTSDAExReport.RunCmd 导出失败 " + ex.ToString());
            }
            finally
            {
                // Runs on every exit path; the early returns happen before _btsda is created, so
                // disposal is skipped there.
                if (_btsda != null)
                {
                    _btsda.Dispose();
                    _btsda = null;
                }
            }
        }

        private void Btsda_DownloadNdcSuccess(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Logs progress only when it has risen by at least 1 since the last logged value: with 5
        /// logged, a reading of 5 is skipped and 6 is logged.
        /// </summary>
        private void Btsda_ResetProgress(object sender, EventArgs e)
        {
            try
            {
                if(_btsda != null)
                {
                    _progress = _btsda.SaveAsProgress;

                    if(_progressLog < 0 || _progress - _progressLog >= 1)
                    {
                        _progressLog = _progress;
                        Common.LogFile.LogHit(_cmd + " 导出进度:" + _progress.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("Btsda_ResetProgress " + ex.ToString());
            }
        }

        /// <summary>
        /// Most recent progress reading, written and read only in Btsda_ResetProgress.
        /// </summary>
        private int _progress;

        /// <summary>
        /// Flags only the three failure states; success is noticed by Run's loop reading
        /// SaveasComplete directly.
        /// </summary>
        private void Btsda_ResetStatus(object sender, EventArgs e)
        {
            try
            {
                if(_btsda != null)
                {
                    if(_btsda.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.DownloadDataFailed
                        || _btsda.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.DownloadDataTimeout
                        || _btsda.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.SaveAsFailed)
                    {
                        _downloadFinish = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught so they do not propagate back into the code that raised
                // the event.
                Common.LogFile.LogErr("Btsda_ResetProgress " + ex.ToString());
            }
        }
    }
}
