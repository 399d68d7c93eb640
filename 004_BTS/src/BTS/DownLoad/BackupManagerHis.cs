/*
 * Records finished backup tasks in two places under BackupManager.BackDir. Each AddTaskRange call
 * appends the tasks to a per-day file named Backup plus the yyyyMMdd date, and rewrites the whole
 * file. The same call updates LastFinishTask.config, which holds the latest finished record for
 * each channel. GetTaskRange reads the day files back by parsing the date out of their names.
 * GetParam searches the last-finished list, which GetLastBackTask loads once and caches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace BTS.Download
{
    /// <summary>
    /// 备份历史管理
    /// </summary>
    public static class BackupManagerHis
    {
        /// <summary>
        /// 一段时间内处理完成的备份任务列表
        /// </summary>
        private static List<Common.BackupParam> _listTask = new List<Common.BackupParam>();
        /// <summary>
        /// 当前保存的文件对应的日期
        /// </summary>
        private static DateTime _dtCurrFile = DateTime.MinValue;


		/// <summary>
		/// Latest finished task for each channel; GetLastBackTask loads it lazily from
		/// LastFinishTask.config, and AddTaskRange edits it in place and rewrites the file.
		/// </summary>
		private static List<Common.BackupParam> _listLastTast = null;

		/// <summary>
		/// 增加过去一个时间段执行完成的备份任务列表
		/// </summary>
		/// <param name="listTask"></param>
		public static void AddTaskRange(List<Common.BackupParam> listTask)
        {
			// Any failure, including in either save, is logged and swallowed.
			try
			{
				string strBackPath = BackupManager.BackDir;
				DirectoryInfo dir = new DirectoryInfo(strBackPath);
				dir.Create();
				// The name is Backup plus the eight-digit yyyyMMdd of the call's local date plus
				// .config; the stem is 14 characters, the form GetTaskRange parses back.
				strBackPath += string.Format("\\Backup{0}.config", DateTime.Now.ToString("yyyyMMdd"));

				//当天的第一笔存储任务，需要从本地文件加载
				if (_dtCurrFile == DateTime.MinValue)
				{
					// Today's file is read only on the first call in the process, so tasks
					// recorded earlier that day are kept rather than overwritten; a null result
					// from deserialization becomes an empty list.
					if (System.IO.File.Exists(strBackPath))
					{
						_listTask = Common.Serializer.DeserializeBinary<List<Common.BackupParam>>(strBackPath, Encoding.UTF8, "BackupManager.AddTaskRange");
					}
					if (_listTask == null)
					{
						_listTask = new List<Common.BackupParam>();
					}
					_dtCurrFile = DateTime.Now;
				}
				else if (_dtCurrFile.Year != DateTime.Now.Year
					|| _dtCurrFile.Month != DateTime.Now.Month
					|| _dtCurrFile.Day != DateTime.Now.Day)
				{
					//跨天后根据日期重新生成存储文件
					_listTask = new List<Common.BackupParam>();
					// After the date changes, the new day's list starts empty without reading any
					// file; an existing file for that day is overwritten by the save below.
					_dtCurrFile = DateTime.Now;
				}

				// Frame 1 is the caller of AddTaskRange; its type and method name go into each log
				// line.
				StackFrame sfCall = (new StackTrace()).GetFrame(1);
				//打印备份任务
				foreach (var back in listTask)
				{
					Common.LogFile.LogHit(string.Format("{0}.{1} 自动备份任务{2}执行完成", sfCall.GetMethod().DeclaringType.FullName, sfCall.GetMethod().Name, back));
				}

				_listTask.AddRange(listTask);
				// The whole day's list is rewritten on each call, not appended to the file.
				Common.Serializer.SerializeBinary(_listTask, strBackPath, Encoding.UTF8);


				//获取先前保存的最后完成的任务列表
				GetLastBackTask();
				//需要从_listLastTast中移除和备份任务相同设备和通道的任务记录然后加入备份任务
				List<Common.BackupParam> listRemove = new List<Common.BackupParam>();
				// Old records are matched on server IP, device type and the device, unit and
				// channel IDs, without test ID, so each new finished task replaces the earlier
				// record of its channel.
				foreach (var backLast in _listLastTast)
				{
					foreach (var backRun in listTask)
					{
						if (backLast.SvrIP == backRun.SvrIP
							&& backLast.DeviceType == backRun.DeviceType
							&& backLast.DevID == backRun.DevID
							&& backLast.UnitID == backRun.UnitID
							&& backLast.ChlID == backRun.ChlID)
						{
							listRemove.Add(backLast);
							// The break ends the inner loop at the first match, so each old record
							// is queued for removal once.
							break;
						}
					}
				}
				//循环移除老的
				foreach (var back in listRemove)
				{
					_listLastTast.Remove(back);
				}
				//将运行完的任务添加到最后运行完成的列表中
				_listLastTast.AddRange(listTask);
				strBackPath = BackupManager.BackDir + "\\LastFinishTask.config";
				// The trimmed list is rewritten in full on every call.
				Common.Serializer.SerializeBinary(_listLastTast, strBackPath, Encoding.UTF8);

			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}

        }

        /// <summary>
        /// 获取选定日期范围内的备份任务列表（备份目录“BTS\Backup2”）
        /// </summary>
        public static List<Common.BackupParam> GetTaskRange(DateTime dtFrom, DateTime dtTo)
        {
            // Any exception, including one from an impossible date in a file name, discards the
            // partial result and returns an empty list.
            try
            {
                List<Common.BackupParam> listTask = new List<Common.BackupParam>();

                DirectoryInfo dir = new DirectoryInfo(BackupManager.BackDir);
                if (!dir.Exists)
                    return listTask;

                //查找符合要求的文件列表
                FileInfo[] files = dir.GetFiles("*.config");
                foreach (var file in files)
                {
                    string strName = Path.GetFileNameWithoutExtension(file.Name);
                    //文件名为Backup加8位长度的日期字符串
                    if (strName.Length == 14)
                    {
                        // LastFinishTask is also 14 characters long and must be excluded here;
                        // Backup.config and Backup0-2.config have shorter names and fail the
                        // length check.
                        if (strName != "LastFinishTask")
                        {
                            //获取文件中的数据
                            int nYear = 0;
                            int nMonth = 0;
                            int nDay = 0;
                            // Characters 6 to 13 after the "Backup" prefix are read as yyyyMMdd; a
                            // part that does not parse stays 0, and the file is skipped.
                            int.TryParse(strName.Substring(6, 4), out nYear);
                            int.TryParse(strName.Substring(10, 2), out nMonth);
                            int.TryParse(strName.Substring(12, 2), out nDay);
                            if (nYear != 0 && nMonth != 0 && nDay != 0)
                            {
                                // The file date is midnight, so a dtFrom later than midnight on a
                                // day excludes that day's file, while a dtTo of 00:00 on a day
                                // still includes it.
                                DateTime dtFile = new DateTime(nYear, nMonth, nDay);
                                if (dtFile >= dtFrom && dtFile <= dtTo)
                                {
                                    // A file that deserializes to null adds nothing.
                                    var tasksFile = Common.Serializer.DeserializeBinary<List<Common.BackupParam>>(file.FullName, Encoding.UTF8, "BackupManager.GetTaskRange");
                                    if (tasksFile != null)
                                        listTask.AddRange(tasksFile);
                                }
                            }
                        }
                    }
                }

                // Tasks come in the order GetFiles returned the files, not sorted by date.
                return listTask;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return new List<Common.BackupParam>();
            }
        }

		/// <summary>
		/// 获取最后运行完的任务列表
		/// </summary>
		/// <returns></returns>
		public static List<Common.BackupParam> GetLastBackTask()
		{
			// Loads once per process; later calls return the same cached list, which AddTaskRange
			// edits in place.
			if (_listLastTast == null)
			{
				string strBackPath = BackupManager.BackDir + "\\LastFinishTask.config";
				if (System.IO.File.Exists(strBackPath))
				{
					_listLastTast = Common.Serializer.DeserializeBinary<List<Common.BackupParam>>(strBackPath, Encoding.UTF8, "BackupManager.GetLastBackTask");
				}
				if (_listLastTast == null)
				{
					// A missing file, or one that deserializes to null, gives an empty list.
					_listLastTast = new List<Common.BackupParam>();
				}
			}
			return _listLastTast;
		}

		/// <summary>
		/// 根据chl信息获取备份参数，返回Null表示相应通道无有效的参数
		/// </summary>
		public static Common.BackupParam GetParam(string strSvrIP, Common.DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
		{
			// The same lookup as BackupManager.GetParam with a test ID, but over the last-finished
			// list; it returns the match with the latest CreateTime, or null when nothing matches
			// or an error occurs.
			try
			{
				//查询条件
				var question = GetLastBackTask().Where(table => table.SvrIP == strSvrIP
					&& table.DeviceType == devType
					&& table.DevID == nDevID
					&& table.UnitID == nUnitID
					&& table.ChlID == nChlID
					&& table.TestID == nTestID
				);

				//使用OrderByDescending对List进行排序，获取每个任务创建时间最大的那个
				var listTask = question.OrderByDescending(table => table.CreateTime).ToList();

				if (listTask.Count() > 0)
					return listTask[0];
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}

			return null;
		}

	}
}
