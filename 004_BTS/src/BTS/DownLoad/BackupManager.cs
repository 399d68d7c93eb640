/*
 * Keeps the backup task set in static memory and persists it as Backup.config under BackDir.
 * GetBackupSet loads the set once, on first use. If that file cannot be read, it recovers from the
 * rotating copies Backup0, Backup1 and Backup2.config. Tasks added with test ID 0 wait in a
 * separate in-memory temporary set until SetTestID moves them into the persisted set. A save to
 * the default location starts a background thread that writes the next rotating copy one minute
 * later. Lookups filter by server IP, device type and the device, unit and channel IDs, and return
 * the task with the latest CreateTime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace BTS.Download
{
    public static class BackupManager
    {
        /// <summary>
        /// The persisted task set, filled on first use by GetBackupSet and written by
        /// SaveBackupSet; once it is non-null it is reused for the life of the process.
        /// </summary>
        private static Common.BackupSetConfig _backupSet = null;
        /// <summary>
        /// In-memory set for tasks added with test ID 0; this class never writes it to disk, and
        /// SetTestID moves entries out of it into _backupSet.
        /// </summary>
        private static Common.BackupSetConfig _TempbackupSet = null;
        #region 备份任务使用到的锁对象
        /// <summary>
        /// Guards edits to ListBackup in AddTask, DelTask and SetTestID; saves take _lockBackupSet
        /// instead.
        /// </summary>
        private static readonly object _lock = new object();
        #endregion

        /// <summary>
        /// 内部方法，获取备份任务集合
        /// </summary>
        private static Common.BackupSetConfig GetBackupSet()
        {
            // Any exception during loading or recovery falls through to the catch, which installs
            // an empty set, so this method never returns null.
            try
            {
                //任务集合对象：正式的备份任务集
                if (_backupSet == null)
                {
                    //备份配置文件存放目录
                    string strBackPath = BackupManager.BackDir;
                    //判断备份配置文件是否存在
                    if (!System.IO.Directory.Exists(strBackPath))
                    {
                        //判断等效目录是否存在
                        string strEquBackPath_1 = Common.BTS.ConfigDir() + "\\Backup";
                        // When BackDir does not exist yet, a sibling directory named Backup1 is
                        // read instead, then one named Backup; this path is only read here, while
                        // saves always go to BackDir.
                        if (System.IO.Directory.Exists(strEquBackPath_1 + "1"))
                        {
                            strBackPath = strEquBackPath_1 + "1";
                            Common.LogFile.LogHit(string.Format("首次启动当前客户端版本，从{0}获取备份信息", strBackPath));
                        }
                        else if (System.IO.Directory.Exists(strEquBackPath_1))
                        {
                            strBackPath = strEquBackPath_1;
                            Common.LogFile.LogHit(string.Format("首次启动当前客户端版本，从{0}获取备份信息", strBackPath));
                        }
                    }

                    // If the chosen directory has no Backup.config, nothing is loaded and the code
                    // further down falls back to an empty set.
                    string strFile = strBackPath + "\\Backup.config";
                    if (System.IO.File.Exists(strFile))
                    {
                        try
                        {
                            // LoadBackupSet catches its own errors and returns null, so a failed
                            // load shows up as a null result rather than through this catch.
                            _backupSet = LoadBackupSet(strFile);
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.LogErr(ex.ToString());
                        }
                        if (_backupSet != null)
                        {
                            //加载成功后，将任务状态复位
                            foreach (var back in _backupSet.ListBackup)
                            {
                                // Every task loaded from the main file is reset to init so none
                                // comes back marked as running; tasks recovered from Backup0-2
                                // further down skip this reset.
                                back.TaskStatuss = Common.BackupParam.TaskStatus.init;
                            }
                        }
                        else
                        {
                            #region 当反序列化备份任务集合失败时做处理
                            //记录日志
                            Common.LogFile.LogHit(string.Format("备份任务加载失败，备份原备份任务文件"));
                            try
                            {
                                // Dropping the last 7 characters removes ".config", so the
                                // unreadable Backup.config is kept as Backup_ plus a 14-digit
                                // local timestamp plus .config.
                                string strBakBackFile = strFile.Substring(0, strFile.Length - 7) + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".config";
                                System.IO.File.Copy(strFile, strBakBackFile);
                            }
                            catch (Exception exCopy)
                            {
                                Common.LogFile.LogErr(exCopy.ToString());
                            }

                            //尝试加载最近的三个文件中任务
                            string strBackFile_0 = strBackPath + "\\Backup0.config";
                            if (System.IO.File.Exists(strBackFile_0))
                            {
                                try
                                {
                                    // Each rotating copy is also preserved under a timestamped
                                    // name before recovery reads it; a failed copy is only logged
                                    // and does not stop recovery.
                                    string strBakBackFile_0 = strBackFile_0.Substring(0, strBackFile_0.Length - 7) + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".config";
                                    System.IO.File.Copy(strBackFile_0, strBakBackFile_0);
                                }
                                catch (Exception exCopy_0)
                                {
                                    Common.LogFile.LogErr(exCopy_0.ToString());
                                }
                            }
                            string strBackFile_1 = strBackPath + "\\Backup1.config";
                            if (System.IO.File.Exists(strBackFile_1))
                            {
                                try
                                {
                                    string strBakBackFile_1 = strBackFile_1.Substring(0, strBackFile_1.Length - 7) + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".config";
                                    System.IO.File.Copy(strBackFile_1, strBakBackFile_1);
                                }
                                catch (Exception exCopy_1)
                                {
                                    Common.LogFile.LogErr(exCopy_1.ToString());
                                }
                            }
                            string strBackFile_2 = strBackPath + "\\Backup2.config";
                            if (System.IO.File.Exists(strBackFile_2))
                            {
                                try
                                {
                                    string strBakBackFile_2 = strBackFile_2.Substring(0, strBackFile_2.Length - 7) + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".config";
                                    System.IO.File.Copy(strBackFile_2, strBakBackFile_2);
                                }
                                catch (Exception exCopy_2)
                                {
                                    Common.LogFile.LogErr(exCopy_2.ToString());
                                }
                            }

                            // Recovery tries Backup0, then Backup1, then Backup2, and stops at the
                            // first that deserializes; the order follows the file names, not which
                            // copy RunBackupFile wrote most recently.
                            if (System.IO.File.Exists(strBackFile_0))
                            {
                                Common.LogFile.LogHit(string.Format("从文件{0}恢复备份任务", strBackFile_0));
                                _backupSet = LoadBackupSet(strBackFile_0);
                            }
                            if (_backupSet == null)
                            {
                                if (System.IO.File.Exists(strBackFile_1))
                                {
                                    Common.LogFile.LogHit(string.Format("从文件{0}恢复备份任务", strBackFile_1));
                                    _backupSet = LoadBackupSet(strBackFile_1);
                                }
                            }
                            if (_backupSet == null)
                            {
                                if (System.IO.File.Exists(strBackFile_2))
                                {
                                    Common.LogFile.LogHit(string.Format("从文件{0}恢复备份任务", strBackFile_2));
                                    _backupSet = LoadBackupSet(strBackFile_2);
                                }
                            }
                            #endregion

                            // If all three copies fail, the set stays null here and is replaced by
                            // an empty set below, which a later default save then writes to
                            // Backup.config.
                            if (_backupSet == null)
                            {
                                //记录日志：从备份文件恢复备份任务失败
                                Common.LogFile.LogHit(string.Format("从备份文件恢复备份任务失败"));
                            }
                        }
                    }
                }

                //确认备份任务集合对象是否存在
                if (_backupSet == null)
                {
                    // An empty set is also kept when no config file was found; because _backupSet
                    // is then non-null, later calls skip loading entirely.
                    _backupSet = new Common.BackupSetConfig();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                _backupSet = new Common.BackupSetConfig();
            }

            return _backupSet;
        }

        /// <summary>
        /// Returns the deserialized set, or null when the file is missing or deserialization
        /// throws; GetBackupSet relies on that null to enter its recovery path.
        /// </summary>
        public static Common.BackupSetConfig LoadBackupSet(string strPath)
        {
            try
            {
                if (System.IO.File.Exists(strPath))
                {
                    return Common.Serializer.DeserializeBinary<Common.BackupSetConfig>(strPath, Encoding.UTF8, "BackupManager.LoadBackupSet");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Lazily creates the temporary set on first use; it starts empty on every process start
        /// because nothing loads it from disk.
        /// </summary>
        private static Common.BackupSetConfig GetTempBackupSet()
        {
            try
            {
                if (_TempbackupSet == null)
                {
                    _TempbackupSet = new Common.BackupSetConfig();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("函数SaveTempBackupSet()异常消息:{0}", ex.ToString()));
                _TempbackupSet = new Common.BackupSetConfig();
            }
            return _TempbackupSet;
        }

        #region 保存备份任务集合
        /// <summary>
        /// 保存备份任务集合
        /// </summary>
        /// <param name="strPath">要保存的任务集合文件完整路径名称，如果为空表示保存到默认位置</param>
        public static void SaveBackupSet(string strPath = "")
        {
            // Exceptions from creating the directory or serializing are logged and swallowed, so a
            // caller cannot tell that a save failed.
            try
            {
                lock (_lockBackupSet)
                {
                    // Returns without writing anything when no getter has loaded the set yet.
                    if (_backupSet == null)
                        return;

                    // A non-empty path marks an explicit copy, such as the rotating copy from
                    // RunBackupFile; only saves to the default location schedule such a copy, so
                    // the copy thread's own save does not start another thread.
                    bool bSaveTask = !string.IsNullOrWhiteSpace(strPath);

                    //要保存的任务集合文件名称为空，则保存到默认位置
                    if (string.IsNullOrWhiteSpace(strPath))
                    {
                        strPath = BackDir;
                        DirectoryInfo dir = new DirectoryInfo(BackDir);
                        // Create does nothing when the directory already exists, so it only
                        // matters on the first save.
                        dir.Create();
                        strPath += "\\Backup.config";
                    }

                    //序列化保存集合
                    Common.Serializer.SerializeBinary<Common.BackupSetConfig>(_backupSet, strPath, Encoding.UTF8);

                    //保存完任务后，做一次备份
                    if (!bSaveTask)
                    {
                        // At most one copy thread is pending at a time; default saves made while
                        // it sleeps share that single delayed copy, which writes the set as it
                        // stands when the thread wakes.
                        if (_threadBack == null
                            || !_threadBack.IsAlive)
                        {
                            // A background thread, so a pending copy does not keep the process
                            // alive on exit.
                            _threadBack = new System.Threading.Thread(RunBackupFile);
                            _threadBack.IsBackground = true;
                            _threadBack.Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Held for a whole save, including the nested save that RunBackupFile makes from its own
        /// thread.
        /// </summary>
        private static object _lockBackupSet = new object();

        /// <summary>
        /// The pending copy thread; SaveBackupSet checks IsAlive to decide whether it needs to
        /// start a new one.
        /// </summary>
        private static System.Threading.Thread _threadBack = null;
        /// <summary>
        /// 备份文件的下标
        /// </summary>
        private static int _backupFileIndex = 0;

        /// <summary>
        /// Runs on the copy thread: it waits one minute, writes the current set to
        /// Backup{index}.config, then advances the index.
        /// </summary>
        private static void RunBackupFile()
        {
            try
            {
                System.Threading.Thread.Sleep(1 * 60 * 1000);
                // Example: the first copy after start goes to Backup0.config, the next to Backup1,
                // then Backup2, then Backup0 again; the index restarts at 0 on each process start.
                string strBakFile = BackupManager.BackDir + "\\Backup" + _backupFileIndex.ToString() + ".config";
                SaveBackupSet(strBakFile);
                // Taking the value modulo 3 keeps the index in 0..2, matching the three files
                // GetBackupSet tries during recovery.
                _backupFileIndex = (++_backupFileIndex) % 3;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("RunBackupFile {0}", ex.ToString()));
            }
        }
        #endregion

        /// <summary>
        /// 默认备份任务应用于所有在线通道 
        /// </summary>
        public static Common.BackupParam GetDefault()
        {
            // Any failure returns a new BackupParam with its default values instead of null.
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                if (backupSet != null)
                {
                    return backupSet.Default;
                }
                else
                {
                    Common.LogFile.LogErr("BackupParam GetDefault  backupSet == null");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return new Common.BackupParam();
        }

        public static List<Common.BackupParam> GetAllTask()
        {
            // On an exception an empty new list is returned.
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                if (backupSet != null)
                {
                    return backupSet.ListBackup;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return new List<Common.BackupParam>();
        }

        /// <summary>
        /// 备份目录
        /// </summary>
        public static string BackDir = Common.BTS.ConfigDir() + "\\Backup2";

        /// <summary>
        /// 根据chl信息获取备份参数，返回Null表示相应通道无有效的参数
        /// </summary>
        public static Common.BackupParam GetParam(string strSvrIP, Common.DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            // Matches on server IP, device type and the device, unit and channel IDs, with any
            // test ID; when several tasks match, the one with the latest CreateTime wins, and null
            // means no match or an error.
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                if (backupSet != null)
                {
                    //查询条件
                    var question = backupSet.ListBackup.Where(table => table.SvrIP == strSvrIP
                        && table.DeviceType == devType
                        && table.DevID == nDevID
                        && table.UnitID == nUnitID
                        && table.ChlID == nChlID
                    );

                    //使用OrderByDescending对List进行排序，获取每个任务创建时间最大的那个
                    var listTask = question.OrderByDescending(table => table.CreateTime).ToList();

                    // Example: matching tasks created at 10:00 and 11:00 on the same day sort with
                    // the 11:00 task first, and that task is returned.
                    if (listTask.Count() > 0)
                        return listTask[0];
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Like the overload above, but only among the jobs of the given test ID; the newest one
        /// is returned.
        /// </summary>
        public static Common.BackupParam GetParam(string strSvrIP, Common.DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // The same lookup with TestID added to the filter; only the persisted set is searched,
            // so tasks still waiting in the temporary set with test ID 0 are not found.
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                if (backupSet != null)
                {
                    //查询条件
                    var question = backupSet.ListBackup.Where(table => table.SvrIP == strSvrIP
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
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// 将指定一个参数设置为默认值 
        /// </summary>
        public static void SetDefault(Common.BackupParam param)
        {
            // The default is replaced in memory and then saved to the default file, which also
            // schedules the delayed rotating copy.
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                if (backupSet != null)
                {
                    backupSet.Default = param;
                }
                else
                {
                    Common.LogFile.LogErr("SetDefault backupSet == null");
                }

                SaveBackupSet("");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public static void SetIsSetBackup(bool bIsSetBackup)
        {
            // Saving straight after the change persists the flag and, as in SetDefault, schedules
            // a rotating copy.
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                if (backupSet != null)
                {
                    backupSet.IsSetBackup = bIsSetBackup;
                }
                else
                {
                    Common.LogFile.LogErr("SetIsSetBackup backupSet == null");
                }

                SaveBackupSet("");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public static bool GetIsSetBackup()
        {
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                if (backupSet != null)
                {
                    return backupSet.IsSetBackup;
                }
                else
                {
                    Common.LogFile.LogErr("GetIsSetBackup backupSet == null");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            // False is also the result when reading the set throws.
            return false;
        }

        /// <summary>
        /// 增加一项任务，任务不存在的情况下才添加备份任务项
        /// </summary>
        public static bool AddTask(Common.BackupParam param, Common.Channel chl, uint nTestID = 0)
        {
            // Returns false only when an exception is thrown, for example from a null chl; reusing
            // an existing task still returns true.
            try
            {
                Common.LogFile.LogHit(string.Format("添加自动备份任务{0}-{1}", chl.SvrIP, chl.ToString()));
                //获取任务集合对象
                Common.BackupSetConfig backupSet = null;
                // Test ID 0 routes the task to the temporary in-memory set, where it waits for
                // SetTestID; any other test ID adds it straight to the persisted set, and neither
                // path saves to disk here.
                if (nTestID == 0)
                {
                    backupSet = GetTempBackupSet();
                }
                else
                {
                    backupSet = GetBackupSet();
                }

                // The existence check and the add run under the same lock, so two callers cannot
                // both add a task for one channel and test ID.
                lock (_lock)
                {
                    if (backupSet != null)
                    {
                        var question = backupSet.ListBackup.Where(table => table.SvrIP == chl.SvrIP
                            && table.DeviceType == chl.DevType
                            && table.DevID == chl.DevID
                            && table.UnitID == chl.UnitID
                            && table.ChlID == chl.ChlID
                            && table.TestID == nTestID
                        );

                        Common.BackupParam param_new = null;

                        // A channel and test ID pair that is already present is reused rather than
                        // duplicated; param is then ignored, and only the progress fields below
                        // are reset.
                        if (question.Count() > 0)
                        {
                            Common.LogFile.LogHit(string.Format("自动备份任务{0}-{1}-0已存在", chl.SvrIP, chl.ToString()));

                            var updateList = question.ToList();
                            param_new = updateList[0];
                        }
                        else
                        {
                            // The stored task is a Clone of param with the channel identity
                            // written over it; device and unit IDs are cast to int to match the
                            // query fields.
                            param_new = param.Clone();
                            param_new.SvrIP = chl.SvrIP;
                            param_new.DeviceType = chl.DevType;
                            param_new.DevID = (int)chl.DevID;
                            param_new.UnitID = (int)chl.UnitID;
                            param_new.ChlID = chl.ChlID;
                            param_new.TestID = nTestID;

                            backupSet.ListBackup.Add(param_new);
                        }

                        //将上一个备份任务进展情况清空
                        param_new.LastSeqID = 0;
                        param_new.LastBackupResult = true;
                        param_new.LastBackupFilePath = string.Empty;
                        param_new.CreateTime = DateTime.Now;
                        param_new.LastBackupTime = DateTime.MinValue;
					    param_new.LastFreeTime = DateTime.MinValue;
					    param_new.FreeBackupAlready = false;
                        param_new.TaskStatuss = Common.BackupParam.TaskStatus.init;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the first element of the persisted list that equals param under its Equals; only
        /// an exception gives false, so removing a task that is absent still returns true, and the
        /// change is not saved here.
        /// </summary>
        public static bool DelTask(Common.BackupParam param)
        {
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                lock (_lock)
                {
                    backupSet.ListBackup.Remove(param);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据ChlID获取测试备份任务，将这个任务的testID重新设置为testId
        /// </summary>
        public static bool SetTestID(string strSvrIP, Common.DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // Moves a waiting task from the temporary set into the persisted set and tags it with
            // the new test ID.
            try
            {
                //获取任务集合对象
                var backupSet = GetBackupSet();

                //获取任务集合对象
                var tempBackupSet = GetTempBackupSet();

                lock (_lock)
                {

                    //查询条件
                    var question = tempBackupSet.ListBackup.Where(table => table.SvrIP == strSvrIP
                        && table.DeviceType == devType
                        && table.DevID == nDevID
                        && table.UnitID == nUnitID
                        && table.ChlID == nChlID
                        && table.TestID == 0
                    );

                    // Only the first matching temporary task is moved; AddTask does not add a
                    // second temporary task for the same channel.
                    if (question.Count() > 0)
                    {
                        var testlist = question.ToList();
                        Common.LogFile.LogHit(string.Format("自动备份任务{0}设置测试ID为:{1}", testlist[0], nTestID));

                        testlist[0].TestID = nTestID;

                        // The same object is added to the persisted set and then removed from the
                        // temporary one, so it keeps its progress fields and CreateTime; this move
                        // is not saved to disk here.
                        backupSet.ListBackup.Add(testlist[0]);
                        tempBackupSet.ListBackup.Remove(testlist[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
            // True is also returned when no waiting task matched.
            return true;
        }
    }
}
