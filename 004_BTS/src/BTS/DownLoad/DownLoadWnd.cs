/*
 * Schedules the download window's work on one background thread that runs a pass about every
 * second over _listTask. Each pass starts waiting items within three limits: four slots shared by
 * nda downloads and non-Excel save-as jobs, the configured SysDA.ExcelThreadCount for Excel
 * exports, and a single decompress-and-convert job. It then calls OnTimer on each running and
 * exporting download and, at most once an hour, deletes stale temporary .nda files. The add-task
 * thread interrupts the sleep to start the next pass early, and reads _isRunningTaskManager to
 * tell whether a pass is under way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using BTS.Properties;
using Common;
using System.Globalization;

namespace BTS.DownLoad
{
    public partial class DownLoadWnd : Form
    {
        /// <summary>
        /// Created only by StartTaskManagerThread; DoAddTask calls Interrupt on it, so it has to
        /// exist before tasks are queued.
        /// </summary>
        Thread _threadTaskManager;
        /// <summary>
        /// True from the start of a pass until just before its sleep; DoAddTask interrupts only
        /// while this is false, so an early wake-up lands in the sleep rather than mid-pass.
        /// </summary>
        private bool _isRunningTaskManager;

        /// <summary>
        /// 下载管理线程
        /// </summary>
        private void StartTaskManagerThread()
        {
            _threadTaskManager = new Thread(RunTaskManagerThread);
            // Background, so the thread does not keep the process alive at exit.
            _threadTaskManager.IsBackground = true;
            // Sets the thread's UI culture from _language so text it produces matches the chosen
            // language; any other value leaves the thread's default culture.
            switch (_language)
            {
                case Common.SysConfigParam.Language_Tpye.Simplified:    //简体中文
                    _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
                    break;
                case Common.SysConfigParam.Language_Tpye.English:  //英文
                    _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("en");
                    break;
                case Common.SysConfigParam.Language_Tpye.Traditional:  //繁体
                    _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("zh-TW");
                    break;
                case Common.SysConfigParam.Language_Tpye.Korean:  //韩语
                    _threadTaskManager.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
                    break;
            }
            _threadTaskManager.Start();
        }

        private void RunTaskManagerThread()
        {
            // Only a ThreadAbortException ends this loop; any other exception is logged and the
            // next pass begins.
            while (true)
            {
                try
                {
                    _isRunningTaskManager = true;

                    var listRunning = GetRunningTask();
                    // The four-slot limit covers everything GetRunningTask returns, so non-Excel
                    // save-as jobs compete with nda downloads for the same slots.
                    if (listRunning.Count < 4)//启动线程下载Nda
                    {
                        var listWait = GetWaitTask();
                        if (listWait != null)
                        {
                            // Only the free slots are filled: with 1 running and 5 waiting,
                            // Math.Min(4 - 1, 5) = 3, so the first three in GetWaitTask order
                            // start; with 2 waiting, both start.
                            for (int i = 0; i < Math.Min(4 - listRunning.Count, listWait.Count); i++)
                            {
                                StartWaitTask(listWait[i]);
                            }
                        }
                    }

                    //启动线程导出Excel
                    if (GetExportExTask().Count < _sysConfig.SysDA.ExcelThreadCount)
                    {
                        // At most one Excel export starts per pass even when several slots are
                        // free, so reaching the configured count takes one pass per job.
                        var listExportWait = GetWaitExportExTask();
                        if (listExportWait != null && listExportWait.Count > 0)
                        {
                            StartWaitTask(listExportWait[0]);
                        }
                    }

                    //NDA文件解压和转换
                    var listExport = GetExportTask();
                    // Only one job decompresses and converts at a time; the first waitExport item
                    // in list order goes next.
                    if (listExport.Count == 0)//没有正在解压的任务时开启解压
                    {
                        var listWaitExport = GetWaitExportTask();
                        if (listWaitExport.Count > 0)
                        {
                            listWaitExport[0].Task.StartExport();
                        }
                    }

                    //检查下载中止的任务
                    foreach (var item in listRunning)
                    {
                        // listRunning and listExport were taken before this pass started anything,
                        // so a job started above gets its first OnTimer call on the next pass.
                        CheckRunnigTask(item);
                    }

                    //检查导出中止的任务
                    foreach (var item in listExport)
                    {
                        CheckRunnigTask(item);
                    }

                    //删除临时的NDA文件
                    DelUnUsedNdaFile();

                    // Cleared before the one-second sleep, which sets the polling period and is
                    // where an interrupt from DoAddTask normally arrives.
                    _isRunningTaskManager = false;
                    Thread.Sleep(1000);
                }
                catch (ThreadInterruptedException)
                {
                    // The interrupt is caught here and the loop starts a fresh pass at once
                    // instead of waiting out the sleep.
                    LogFile.LogDebug("响应添加下载任务");
                }
                catch (ThreadAbortException)
                {
                    LogFile.LogHit("退出下载管理线程");
                    break;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Starts one waiting row by what it carries: a download task starts fresh for wait or
        /// resumes for continueWait, while a row holding only a save-as job runs the Excel export
        /// or the ndax save-as thread, and only from waitSave. Any other state is logged and left
        /// as it is.
        /// </summary>
        private void StartWaitTask(object obj)
        {
            var item = obj as DownloadProgress;
            if (item == null)
            {
                return;
            }

            if (item.Task != null)
            {
                LogFile.LogHit(string.Format("启动下载任务{0}", item.Task.ToString()));
                if (item.Status == DownloadStatus.type.wait)
                {
                    item.Task.StartDownLoad();
                }
                else if (item.Status == DownloadStatus.type.continueWait)
                {
                    item.Task.ContinueOrOnTime();
                }
                else
                {
                    LogFile.LogErr(string.Format("错误的下载状态:{0}", item.Status));
                }
            }
            else
            {
                if (item.TaskBtsdaEx != null)
                {
                    if (item.TaskBtsdaEx.SaveAsStatuss == BTSDALib.ChildFrame.SaveAsStatus.waitSave)
                    {
                        if (item.TaskBtsdaEx.SaveAsExcel)
                        {
                            item.TaskBtsdaEx.StartExportThread();
                        }
                        else
                        {
                            item.TaskBtsdaEx.StartSaveAsThrad(item.TaskBtsdaEx.SaveAsPath);
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("错误的下载状态:{0}", item.TaskBtsdaEx.SaveAsStatuss));
                    }
                }
            }
        }

        /// <summary>
        /// Only rows with a download task are ticked; rows holding just a save-as job are skipped.
        /// </summary>
        private void CheckRunnigTask(DownloadProgress task)
        {
            if (task.Task != null)
            {
                task.Task.OnTimer();
            }
        }

        /// <summary>
        /// 获取正在下载的项目列表
        /// </summary>
        /// <returns></returns>
        private List<DownloadProgress> GetRunningTask()
        {
            // A non-Excel save-as job counts as running while savingAs, which is what makes it
            // share the four download slots.
            return _listTask.Where(table => table.Status == DownloadStatus.type.running ||
                                            (table.BtsdaExStatus == BTSDALib.ChildFrame.SaveAsStatus.savingAs && !table.TaskBtsdaEx.SaveAsExcel)).ToList();
        }

        /// <summary>
        /// 获取等待下载的项目,按状态降序排列
        /// </summary>
        /// <returns></returns>
        private List<DownloadProgress> GetWaitTask()
        {
            // Ordered by descending Status, so which of wait and continueWait starts first depends
            // on those enum values; Excel jobs are left to GetWaitExportExTask.
            return _listTask.Where(table => (table.Status == DownloadStatus.type.wait || table.Status == DownloadStatus.type.continueWait ||
                                            table.BtsdaExStatus == BTSDALib.ChildFrame.SaveAsStatus.waitSave) &&
                                            (table.TaskBtsdaEx == null || !table.TaskBtsdaEx.SaveAsExcel)).OrderByDescending(table => table.Status).ToList();
        }

        /// <summary>
        /// 获取正在执行Excel导出的任务
        /// </summary>
        /// <returns></returns>
        private List<DownloadProgress> GetExportExTask()
        {
            return _listTask.Where(table => table.BtsdaExStatus == BTSDALib.ChildFrame.SaveAsStatus.savingAs &&
                                            table.TaskBtsdaEx.SaveAsExcel).ToList();
        }

        /// <summary>
        /// 获取等待Excel导出的项目,按状态降序排列
        /// </summary>
        /// <returns></returns>
        private List<DownloadProgress> GetWaitExportExTask()
        {
            return _listTask.Where(table => (table.Status == DownloadStatus.type.wait || table.Status == DownloadStatus.type.continueWait ||
                                            table.BtsdaExStatus == BTSDALib.ChildFrame.SaveAsStatus.waitSave) &&
                                            table.TaskBtsdaEx != null && table.TaskBtsdaEx.SaveAsExcel)
                                    .OrderByDescending(table => table.Status).ToList();
        }

        /// <summary>
        /// 获取正在执行解压和转换的任务
        /// </summary>
        /// <returns></returns>
        private List<DownloadProgress> GetExportTask()
        {
            return _listTask.Where(table => table.Status == DownloadStatus.type.exporting).ToList();
        }
        /// <summary>
        /// 获取等待解压和转换的任务
        /// </summary>
        /// <returns></returns>
        private List<DownloadProgress> GetWaitExportTask()
        {
            return _listTask.Where(table => table.Status == DownloadStatus.type.waitExport).ToList();
        }

        /// <summary>
        /// MinValue makes the first DelUnUsedNdaFile call run the cleanup at once.
        /// </summary>
        DateTime _lastDelUnUsedNdaFileTime = DateTime.MinValue;

        /// <summary>
        /// 清理临时下载NDA文件
        /// </summary>
        private void DelUnUsedNdaFile()
        {
            try
            {
                // Limits the directory scan to once an hour even though the method is called on
                // every pass.
                if ((DateTime.Now - _lastDelUnUsedNdaFileTime).TotalHours < 1)
                {
                    return;
                }


                var downloadDir = new DirectoryInfo(Application.StartupPath + @"\NdaData");
                if (!downloadDir.Exists)
                {
                    // Returns before updating the timestamp, so a missing folder is checked again
                    // on every pass.
                    return;
                }

                foreach (var file in downloadDir.GetFiles("*.nda"))
                {
                    // Age is measured from last access: a file last read 72 hours ago gives
                    // TotalDays 3 and is deleted, while one read 71 hours ago stays.
                    if ((DateTime.Now - file.LastAccessTime).TotalDays >= 3)
                    {
                        Common.LogFile.LogHit(string.Format("删除长时间未访问的临时NDA文件:{0}", file.FullName));
                        File.Delete(file.FullName);
                    }
                }
                // Set only after the whole scan succeeds; if a deletion throws, the catch keeps
                // the old time and the next pass tries again.
                _lastDelUnUsedNdaFileTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogDebug(ex.ToString());
            }
        }
    }
}
