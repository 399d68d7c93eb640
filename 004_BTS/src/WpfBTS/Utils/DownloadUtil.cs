/*
 * Runs a single background download manager: InitDownloadUnit creates the view model and starts a
 * thread that runs DoTaskManager, and AddSaveAsNdaxTask puts DownloadRecords at the top of the
 * shared DownloadList. Once a second the manager starts up to four waiting downloads and a limited
 * number of Excel exports, and at most once an hour it deletes temporary nda/ndax files that have
 * not been accessed recently. ShowDownloadView shows a window bound to the same view model on the
 * UI thread. AddSaveAsNdaxTask only logs while the thread is not alive, so InitDownloadUnit must
 * run first.
 */
using BTSAPI;
using BTSDALib;
using BTSDALib.Download;
using Common;
using Infrastructure.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WpfBTS.View;
using WpfBTS.ViewModel;
using WpfCommon;
using WpfCommon.Models;

namespace WpfBTS.Utils
{
	public class DownloadUtil
	{
		/// <summary>
		/// The private constructor leaves Instance as the only object of this class.
		/// </summary>
		private DownloadUtil()
		{
		}

		/// <summary>
		/// The loop ends only on ThreadAbortException; an interrupt just cuts the current pass or
		/// sleep short, and any other exception is logged before the next pass.
		/// </summary>
		private void DoTaskManager()
		{
			// The language is refreshed on this worker thread before the loop starts.
			BTS.RefreshLanguage(RuntimeData.SysConfig.Language, null, true);
			ThreadSafeObservableCollection<DownloadRecord> downloadList = this._viewModel.DownloadList;
			for (;;)
			{
				try
				{
					this._isRunningTaskManager = true;
					List<DownloadRecord> downingList = (from item in downloadList
					where item.DownloadStatus == DownloadStatusType.Downing
					select item).ToList<DownloadRecord>();
					// No more than four downloads run at once; for example, with one downloading
					// and five waiting, Min(3, 5) = 3 waiting records are started, taken in list
					// order.
					if (downingList.Count < 4)
					{
						List<DownloadRecord> waitingList = (from item in downloadList
						where item.DownloadStatus == DownloadStatusType.Waiting
						select item).ToList<DownloadRecord>();
						if (waitingList.Any<DownloadRecord>())
						{
							for (int i = 0; i < Math.Min(4 - downingList.Count, waitingList.Count); i++)
							{
								this.StartWaitTask(waitingList[i]);
							}
						}
					}
					// Excel exports are limited by ExcelThreadCount, and each pass starts at most
					// one record that has finished its NDA export, so a backlog drains one per
					// second.
					if ((from item in downloadList
					where item.DownloadStatus == DownloadStatusType.ExportingExcel
					select item).ToList<DownloadRecord>().Count < RuntimeData.SysConfig.SysDA.ExcelThreadCount)
					{
						List<DownloadRecord> exportReadyList = (from item in downloadList
						where item.DownloadStatus == DownloadStatusType.NdaExportFinish
						select item).ToList<DownloadRecord>();
						if (exportReadyList != null && exportReadyList.Count > 0)
						{
							this.StartWaitTask(exportReadyList[0]);
						}
					}
					this.DelUnUsedNdaFile();
					this._isRunningTaskManager = false;
					Thread.Sleep(1000);
				}
				catch (ThreadInterruptedException)
				{
					LogFile.LogDebug("响应添加下载任务");
				}
				catch (ThreadAbortException)
				{
					LogFile.LogHit("退出下载管理线程");
					break;
				}
				catch (Exception ee)
				{
					LogFile.LogErr(ee.ToString());
				}
			}
		}

		/// <summary>
		/// Starts a record only while its task is in the Wait save-as state; Excel records launch
		/// the export thread, and the others launch the save-as thread with a LoadCnd that carries
		/// only the save path.
		/// </summary>
		private void StartWaitTask(DownloadRecord download)
		{
			if (download == null)
			{
				return;
			}
			if (download.TaskBtsdaEx == null)
			{
				return;
			}
			if (download.TaskBtsdaEx.SaveAsStatuss != BTSData.SaveAsStatus.Wait)
			{
				LogFile.LogErr(string.Format("错误的下载状态:{0}", download.TaskBtsdaEx.SaveAsStatuss));
				return;
			}
			if (download.TaskBtsdaEx.SaveAsExcel)
			{
				download.TaskBtsdaEx.StartExportThread();
				return;
			}
			BTSData.LoadCnd loadCnd = new BTSData.LoadCnd();
			loadCnd.SaveAsPath = download.TaskBtsdaEx.SaveAsPath;
			download.TaskBtsdaEx.StartSaveAsThrad(loadCnd);
		}

		/// <summary>
		/// Because the timestamp is updated only after a full scan, a missing NdaData directory or
		/// a failed delete (which is logged at debug level) leaves cleanup to be retried on the
		/// next pass.
		/// </summary>
		private void DelUnUsedNdaFile()
		{
			try
			{
				if ((DateTime.Now - this._lastDelUnUsedNdaFileTime).TotalHours >= 1.0)
				{
					string path = AppDomain.CurrentDomain.BaseDirectory + "\\NdaData";
					DirectoryInfo directoryInfo = new DirectoryInfo(path);
					if (directoryInfo.Exists)
					{
						foreach (FileInfo fileInfo in directoryInfo.GetFiles("*.nda"))
						{
							// Files are judged by last access time against the day count from
							// TestSimuIni.GetTempFileDays.
							if ((DateTime.Now - fileInfo.LastAccessTime).TotalDays >= TestSimuIni.GetTempFileDays())
							{
								LogFile.LogHit(string.Format("删除长时间未访问的临时NDA文件:{0}", fileInfo.FullName));
								File.Delete(fileInfo.FullName);
							}
						}
						foreach (FileInfo fileInfo2 in directoryInfo.GetFiles("*.ndax"))
						{
							if ((DateTime.Now - fileInfo2.LastAccessTime).TotalDays >= TestSimuIni.GetTempFileDays())
							{
								LogFile.LogHit(string.Format("删除长时间未访问的临时NDA文件:{0}", fileInfo2.FullName));
								File.Delete(fileInfo2.FullName);
							}
						}
						this._lastDelUnUsedNdaFileTime = DateTime.Now;
					}
				}
			}
			catch (Exception ee)
			{
				LogFile.LogDebug(ee.ToString());
			}
		}

		/// <summary>
		/// The thread is a background thread, so it does not keep the process alive on exit.
		/// </summary>
		public void InitDownloadUnit()
		{
			this._viewModel = new WinDownloadViewModel();
			this._threadTaskManager = new Thread(new ThreadStart(this.DoTaskManager));
			this._threadTaskManager.IsBackground = true;
			this._threadTaskManager.Start();
		}

		/// <summary>
		/// Builds directory + "\" + generated name + extension; an empty directory falls back to
		/// NdaData beside the executable and creates it. For example, directory D:\out and name X
		/// give D:\out\X.ndax, or D:\out\X.xlsx for Excel.
		/// </summary>
		public string GetSaveAsPath(Channel chl, bool bExcel, string strSaveAsPath, string strCustom, SysConfigParam sysConfig)
		{
			string saveAsPath = BTSDALib.Download.SaveAsPath.GetSaveAsPath(chl, strCustom, sysConfig);
			if (string.IsNullOrWhiteSpace(strSaveAsPath))
			{
				strSaveAsPath = BTS.ExePath() + "\\NdaData";
				DirectoryInfo directoryInfo = new DirectoryInfo(strSaveAsPath);
				directoryInfo.Create();
			}
			strSaveAsPath = strSaveAsPath + "\\" + saveAsPath;
			string strPathNoExt = strSaveAsPath;
			if (bExcel)
			{
				strSaveAsPath += ".xlsx";
			}
			else
			{
				strSaveAsPath += ".ndax";
			}
			// When the file already exists and RenameIfNdaExist is set, a timestamp is added,
			// giving X_yyyyMMddHHmmss with the same extension.
			if (File.Exists(strSaveAsPath) && sysConfig.sysSet.RenameIfNdaExist)
			{
				if (bExcel)
				{
					strSaveAsPath = strPathNoExt + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
				}
				else
				{
					strSaveAsPath = strPathNoExt + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".ndax";
				}
			}
			return strSaveAsPath;
		}

		[DllImport("gdi32.dll", SetLastError = true)]
		private static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Converts the shell icon of the file into a WPF ImageSource; a conversion error returns
		/// null.
		/// </summary>
		private System.Windows.Media.ImageSource GetIconSource(string filePath)
		{
			if (string.IsNullOrWhiteSpace(filePath))
			{
				LogFile.LogDebug("strFilePath is empty");
				return null;
			}
			System.Drawing.Icon fileIcon = SysIcon.GetFileIcon(filePath, false);
			IntPtr intPtr = IntPtr.Zero;
			ImageSource result;
			try
			{
				intPtr = fileIcon.ToBitmap().GetHbitmap();
				result = Imaging.CreateBitmapSourceFromHBitmap(intPtr, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
			}
			catch
			{
				result = null;
			}
			finally
			{
				// The GDI bitmap handle must be released through DeleteObject, and a failed
				// release throws Win32Exception, using the error code kept by SetLastError.
				if (intPtr != IntPtr.Zero && !DownloadUtil.DeleteObject(intPtr))
				{
					throw new Win32Exception();
				}
			}
			return result;
		}

		public void AddSaveAsNdaxTask(Channel chl, string strSaveAsPath, string strCustom, bool bExcel, bool bOpen, SystemDA.ExportType exportType = SystemDA.ExportType.NONE)
		{
			try
			{
				if (this._threadTaskManager == null || !this._threadTaskManager.IsAlive)
				{
					LogFile.LogDebug("下载服务未打开");
				}
				else
				{
					SysConfigParam sysConfig = RuntimeData.SysConfig;
					uint nTestID = chl.TestID;
					// A TestID of 0 is resolved from the database: 9S devices look it up by
					// Zwj.Nuid and RealChlID, and other devices by device type, device, unit and
					// channel IDs.
					if (nTestID == 0u)
					{
						if (DevType.Is9S(chl.DevType))
						{
							nTestID = MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, 0u);
						}
						else
						{
							nTestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, (int)chl.ChlID);
						}
					}
					BTSData taskBtsdaEx = new BTSData(RuntimeData.ClientVersion);
					// The export-aux flags are copied from sysSet into SysDA before the config is
					// attached to the task.
					sysConfig.SysDA.ExportAux = sysConfig.sysSet.IsExportAux;
					sysConfig.SysDA.ExportMainAuxMerge = sysConfig.sysSet.IsMergeMainAux;
					taskBtsdaEx.SysConfig = sysConfig;
					taskBtsdaEx.SaveAsPath = this.GetSaveAsPath(chl, bExcel, strSaveAsPath, strCustom, sysConfig);
					taskBtsdaEx.ClientVersion = RuntimeData.ClientVersion;
					taskBtsdaEx.SaveAsExcel = bExcel;
					taskBtsdaEx.ExportType = exportType;
					// Only the identifying fields and the resolved TestID are copied into a new
					// Channel, and Zwj is cloned for 9S devices.
					taskBtsdaEx.Chl = new Channel();
					taskBtsdaEx.Chl.SvrIP = chl.SvrIP;
					taskBtsdaEx.Chl.DevType = chl.DevType;
					taskBtsdaEx.Chl.DevID = chl.DevID;
					taskBtsdaEx.Chl.UnitID = chl.UnitID;
					taskBtsdaEx.Chl.ChlID = chl.ChlID;
					taskBtsdaEx.Chl.RealChlID = chl.RealChlID;
					taskBtsdaEx.Chl.TestID = nTestID;
					if (DevType.Is9S(chl.DevType) && chl.Zwj != null)
					{
						taskBtsdaEx.Chl.Zwj = chl.Zwj.Clone();
					}
					DownloadRecord downloadRecord = new DownloadRecord(taskBtsdaEx, bOpen);
					downloadRecord.Icon = this.GetIconSource(downloadRecord.SavePath);
					DownloadRecord downTask = downloadRecord;
					// A duplicate is a record with the same device type, device, unit and channel
					// IDs, test ID and resolved save path.
					List<DownloadRecord> duplicateList = (from table in this._viewModel.DownloadList
					where table.TaskBtsdaEx != null && table.TaskBtsdaEx.Chl.DevType == downTask.TaskBtsdaEx.Chl.DevType && table.TaskBtsdaEx.Chl.DevID == downTask.TaskBtsdaEx.Chl.DevID && table.TaskBtsdaEx.Chl.UnitID == downTask.TaskBtsdaEx.Chl.UnitID && table.TaskBtsdaEx.Chl.ChlID == downTask.TaskBtsdaEx.Chl.ChlID && table.TaskBtsdaEx.Chl.TestID == nTestID && table.TaskBtsdaEx.SaveAsPath == downTask.TaskBtsdaEx.SaveAsPath
					select table).ToList<DownloadRecord>();
					if (duplicateList.Count > 0)
					{
						string strTaskName = string.Format("{0}-{1}({2})", chl.ToString(), nTestID, downTask.TaskBtsdaEx.SaveAsPath);
						DownloadRecord item = duplicateList[0];
						// A duplicate that was canceled, failed or finished is replaced by the new
						// record at the top; a duplicate in any other state keeps running, and the
						// new request is only logged.
						if (item.DownloadStatus == DownloadStatusType.Canceled || item.DownloadStatus == DownloadStatusType.Error || item.DownloadStatus == DownloadStatusType.Downloaded)
						{
							LogFile.LogHit(string.Format("下载任务{0}重新添加", strTaskName));
							this._viewModel.DownloadList.Remove(item);
							this._viewModel.DownloadList.Insert(0, downTask);
						}
						else
						{
							LogFile.LogHit(string.Format("下载任务{0}正在执行中", strTaskName));
						}
					}
					else
					{
						// New records go to index 0 and are picked up on the manager's next pass.
						this._viewModel.DownloadList.Insert(0, downTask);
					}
				}
			}
			catch (Exception ee)
			{
				LogFile.LogErr(ee.ToString());
			}
		}

		/// <summary>
		/// Marshals to the UI thread and reuses the window while it is loaded, otherwise creates
		/// one bound to the shared view model; closeWhenDeactivated also hides it from the taskbar.
		/// </summary>
		public void ShowDownloadView(bool closeWhenDeactivated = false)
		{
			Application.Current.Dispatcher.Invoke(delegate
			{
				if (this._view != null && this._view.IsLoaded)
				{
					this._view.CloseWhenDeactivated = closeWhenDeactivated;
					((System.Windows.Window)this._view).ShowInTaskbar = !closeWhenDeactivated;
					((System.Windows.Window)this._view).Activate();
				}
				else
				{
					this._view = new WinDownloadView();
					this._view.CloseWhenDeactivated = closeWhenDeactivated;
					((System.Windows.Window)this._view).ShowInTaskbar = !closeWhenDeactivated;
					this._view.DataContext = this._viewModel;
					((System.Windows.Window)this._view).Show();
				}
			});
		}

		public static readonly DownloadUtil Instance = new DownloadUtil();

		/// <summary>
		/// Starting at MinValue makes the first manager pass run the cleanup right away.
		/// </summary>
		private DateTime _lastDelUnUsedNdaFileTime = DateTime.MinValue;

		private Thread _threadTaskManager;

		private bool _isRunningTaskManager;

		private WinDownloadViewModel _viewModel;

		private WinDownloadView _view;
	}
}
