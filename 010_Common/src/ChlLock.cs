using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// A channel locked against starting, with why, when and by whom. The locks are kept on disk
    /// per server and device (ChlLock/&lt;server&gt;_&lt;device type&gt;_&lt;device&gt;.txt, one tab-separated
    /// line a channel), so they survive the channel objects being rebuilt.
    /// </summary>
    public class ChlLock
    {
        public DevType.type DevType { get; set; }
        public ushort DevID { get; set; }
        public byte UnitID { get; set; }
        public int ChlID { get; set; }
        public bool Locked { get; set; }
        public string LockReason { get; set; } = "";
        public string LockTime { get; set; } = "";
        public string UserName { get; set; } = "";

        private static readonly object _lock = new object();

        public static string LockDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChlLock"); }
        }

        private static string GetFile(string strSvrIP, byte btDevType, ushort sDevID)
        {
            return Path.Combine(LockDir, string.Format("{0}_{1}_{2}.txt", strSvrIP, btDevType, sDevID));
        }

        /// <summary>
        /// The saved locks of a device by unit and channel (ValueValidate.MakeUint32(unit,
        /// channel)), each whole (005 sets it as Channel.LockInfo); callers that keep only
        /// locked and reason take it as Dictionary&lt;uint, Tuple&lt;bool, string&gt;&gt; or read
        /// Item1/Item2.
        /// </summary>
        public static ChlLockDic LoadLockedDic(string strSvrIP, byte btDevType, ushort sDevID)
        {
            ChlLockDic dic = new ChlLockDic();
            lock (_lock)
            {
                foreach (KeyValuePair<uint, ChlLock> item in Load(GetFile(strSvrIP, btDevType, sDevID)))
                {
                    dic[item.Key] = item.Value;
                }
            }
            return dic;
        }

        /// <summary>Locked (the first of the locked/reason pair some callers read).</summary>
        public bool Item1
        {
            get { return Locked; }
        }

        /// <summary>The lock reason (the second of the pair).</summary>
        public string Item2
        {
            get { return LockReason; }
        }

        /// <summary>
        /// Saves the locks given whole (flag, reason, time, user).
        /// </summary>
        public static void SaveLock(string strSvrIP, List<ChlLock> listLock)
        {
            Save(strSvrIP, listLock, false);
        }

        /// <summary>
        /// Saves only whether the channels given are locked; what was saved of their reason, time
        /// and user stays.
        /// </summary>
        public static void SaveLockFlag(string strSvrIP, List<ChlLock> listLock)
        {
            Save(strSvrIP, listLock, true);
        }

        private static void Save(string strSvrIP, List<ChlLock> listLock, bool bFlagOnly)
        {
            try
            {
                Dictionary<string, List<ChlLock>> byFile = new Dictionary<string, List<ChlLock>>();
                foreach (ChlLock item in listLock)
                {
                    string path = GetFile(strSvrIP, (byte)item.DevType, item.DevID);
                    if (!byFile.ContainsKey(path))
                    {
                        byFile[path] = new List<ChlLock>();
                    }
                    byFile[path].Add(item);
                }
                lock (_lock)
                {
                    Directory.CreateDirectory(LockDir);
                    foreach (KeyValuePair<string, List<ChlLock>> file in byFile)
                    {
                        Dictionary<uint, ChlLock> dic = Load(file.Key);
                        foreach (ChlLock item in file.Value)
                        {
                            uint key = ValueValidate.MakeUint32(item.UnitID, (ushort)item.ChlID);
                            ChlLock saved;
                            if (bFlagOnly && dic.TryGetValue(key, out saved))
                            {
                                saved.Locked = item.Locked;
                            }
                            else
                            {
                                dic[key] = item;
                            }
                        }
                        List<string> lines = new List<string>();
                        foreach (ChlLock item in dic.Values)
                        {
                            lines.Add(string.Join("\t", (byte)item.DevType, item.DevID, item.UnitID, item.ChlID,
                                item.Locked ? 1 : 0, Clean(item.LockReason), Clean(item.LockTime), Clean(item.UserName)));
                        }
                        File.WriteAllLines(file.Key, lines, Encoding.UTF8);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private static Dictionary<uint, ChlLock> Load(string path)
        {
            Dictionary<uint, ChlLock> dic = new Dictionary<uint, ChlLock>();
            try
            {
                if (!File.Exists(path))
                {
                    return dic;
                }
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string[] ay = line.Split('\t');
                    byte devType, unitID;
                    ushort devID;
                    int chlID;
                    if (ay.Length < 8 || !byte.TryParse(ay[0], out devType) || !ushort.TryParse(ay[1], out devID)
                        || !byte.TryParse(ay[2], out unitID) || !int.TryParse(ay[3], out chlID))
                    {
                        continue;
                    }
                    ChlLock item = new ChlLock();
                    item.DevType = (DevType.type)devType;
                    item.DevID = devID;
                    item.UnitID = unitID;
                    item.ChlID = chlID;
                    item.Locked = ay[4] == "1";
                    item.LockReason = ay[5];
                    item.LockTime = ay[6];
                    item.UserName = ay[7];
                    dic[ValueValidate.MakeUint32(unitID, (ushort)chlID)] = item;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return dic;
        }

        private static string Clean(string text)
        {
            return (text ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}
