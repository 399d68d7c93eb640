using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;

namespace AutoLine
{
    /// <summary>
    /// Members the engine files (AutoLine.cs, AutoLine.1x-4x) call and no file declares, written
    /// from their callers: the timer loop's online/result checks, the record conversions, the
    /// fixture-ID and soft-start checks, and the persisted process NG codes.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Position kind of a data-file seek: the record itself (0) or its real-time/aux record (1).
        /// </summary>
        public enum EndPos
        {
            Data = 0,
            Realtime = 1,
        }

        /// <summary>
        /// Which value of an aux sample a step's start/end/average is taken from.
        /// </summary>
        public enum TestTempPress
        {
            Temp,
            Press,
            Volt,
        }

        /// <summary>
        /// One aux sample (temperature, pressure, voltage) of a record, keyed by cycle and step.
        /// </summary>
        public class TempPress
        {
            public int cycID { get; set; }

            public int StepID { get; set; }

            public double Temp { get; set; }

            public double Press { get; set; }

            public double volt { get; set; }
        }

        /// <summary>
        /// Seconds a device must have been online before its fixture is handled again.
        /// </summary>
        private const int JustOnlineSeconds = 10;

        /// <summary>
        /// True while the fixture's device came online less than 10 s ago: the timer skips the
        /// fixture for this pass so the device's state can settle first.
        /// </summary>
        public bool CheckJustOnline(FixtureStatus fix, bool bLog)
        {
            double seconds = (DateTime.Now - fix.DevStartOnlineTime).TotalSeconds;
            if (seconds < JustOnlineSeconds)
            {
                if (bLog)
                {
                    LogFile.LogHit(string.Format("夹具{0}，离设备刚上线间隔时间{1}秒，因不足{2}秒，暂不处理", fix.FixtureID, (int)seconds, JustOnlineSeconds));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Seconds between two result reads of the fixture: the BIS request interval after a
        /// refused read (Bis60s), the polling interval while results are being prepared (Bis15s).
        /// A missing or unreadable setting keeps 60 and 15 s.
        /// </summary>
        public int GetResultTimeInter(FixtureStatus fix)
        {
            int seconds;
            if (fix.BisTime == FixtureStatus.BisTimeInterval.Bis15s)
            {
                if (!int.TryParse(_config.BisResultTimeInterVal2, out seconds))
                {
                    seconds = 15;
                }
            }
            else
            {
                if (!int.TryParse(_config.BisResultTimeInterVal, out seconds))
                {
                    seconds = 60;
                }
            }
            return seconds;
        }

        /// <summary>
        /// Thread body of the GetResult stage: reads the fixture's result once.
        /// </summary>
        public void GetResultThread(object objFix)
        {
            try
            {
                FixtureStatus fix = objFix as FixtureStatus;
                if (fix != null)
                {
                    this.GetResult(fix);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("GetResultThread:" + e.ToString());
            }
        }

        /// <summary>
        /// A record's raw value (current, voltage, capacity, energy) in display units, scaled by
        /// the record's current range.
        /// </summary>
        public double OtheConversion(double value, Common.Unit.type t, int range)
        {
            return ToDisplayValueF(value, t, range);
        }

        public double OtheConversion(double value, Common.Unit.type t, Common.Unit.UnitIndex range)
        {
            return ToDisplayValueF(value, t, (int)range);
        }

        public double OtheConversion(double value, Common.Unit.type t, uint range)
        {
            return ToDisplayValueF(value, t, (int)range);
        }

        /// <summary>
        /// Whole seconds as "h:mm:ss"; the hours are not wrapped at a day.
        /// </summary>
        public string TimeConversion(int seconds)
        {
            if (seconds < 0)
            {
                seconds = 0;
            }
            return string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        /// <summary>
        /// Whether a 1-based fixture ID is a real position. TSC (1-3-2): the last
        /// LastZwjFixCountInPlc slots of each PLC hold no fixture. WLBIS/FTW4F (4-3-2): the last
        /// 4 of every 40 numbers hold none.
        /// </summary>
        public bool IsValidTscFixID(int nFixID)
        {
            if (nFixID < 1 || nFixID > _config.TotalFixCount)
            {
                return false;
            }
            if (StartModee == Common.SystemSet.StartMode.TSC)
            {
                if (_config.FixCountEachPlc <= 0 || _config.LastZwjFixCountInPlc <= 0)
                {
                    return true;
                }
                return GetTSC132FixIndexInUnit(nFixID) < _config.FixCountEachPlc - _config.LastZwjFixCountInPlc;
            }
            return (nFixID - 1) % 40 < 36;
        }

        /// <summary>
        /// Soft-start lines: the fixture runs the formation flow.
        /// </summary>
        public bool IsSoftFormFix(FixtureStatus fix)
        {
            return fix.FormOrCap == (int)ChannelType.Form;
        }

        /// <summary>
        /// Soft-start lines: the fixture runs the capacity (grading) flow.
        /// </summary>
        public bool IsSoftCapFix(FixtureStatus fix)
        {
            return fix.FormOrCap == (int)ChannelType.Cap;
        }

        /// <summary>
        /// Saves the fixture's process NG codes (stage and code) to the engine's ini, so they
        /// survive a restart; ReadProcessNg reads them back.
        /// </summary>
        public void WriteProcessNg(FixtureStatus fix)
        {
            string strValue = string.Join(",", fix.dicWxProcessNG.Select(kv => string.Format("{0}:{1}", (int)kv.Key, kv.Value)));
            WriteIni(string.Format("ProcessNg{0}", fix.FixtureID), strValue);
        }

        /// <summary>
        /// Reads back the process NG codes WriteProcessNg saved; unreadable entries are skipped.
        /// </summary>
        public void ReadProcessNg(FixtureStatus fix)
        {
            fix.dicWxProcessNG.Clear();
            string strValue = ReadIniStr(string.Format("ProcessNg{0}", fix.FixtureID), "");
            foreach (string item in strValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = item.Split(':');
                int nProgress;
                int nCode;
                if (parts.Length == 2 && int.TryParse(parts[0], out nProgress) && int.TryParse(parts[1], out nCode))
                {
                    fix.dicWxProcessNG[(FixtureStatus.Progress)nProgress] = nCode;
                }
            }
        }

        /// <summary>
        /// Binds a tray's barcodes to the fixture's channels and saves them as the channels'
        /// barcodes (the ones the channel views show). Barcode i goes to the fixture's channel i
        /// when it names no channel of its own; the device is the fixture's (line) device of that
        /// channel; each bound barcode goes into the fixture's per-device list the start sends
        /// (DicBarcode, keyed by that device; a caller's list made beforehand is kept). Done under
        /// the fixture's lock, before the list is published.
        /// </summary>
        public void SetFixBarcode(FixtureStatus fix, List<BarcodeDefine> listBarcode)
        {
            if (listBarcode == null || listBarcode.Count == 0)
            {
                return;
            }
            try
            {
                lock (fix.m_locker)
                {
                    List<FixtureConfig> listCfg = _config.GetChlConfig(fix.FixtureID - 1);
                    List<BarcodeDefine> listSave = new List<BarcodeDefine>();
                    for (int i = 0; i < listBarcode.Count && i < listCfg.Count; i++)
                    {
                        BarcodeDefine bar = listBarcode[i];
                        FixtureConfig chl = listCfg[i];
                        if (bar == null)
                        {
                            continue;
                        }
                        if (bar.UnitID == 0 && bar.ChlID == 0)
                        {
                            bar.UnitID = chl.UnitID;
                            bar.ChlID = chl.ChlID;
                        }
                        bar.DevType = (byte)DeviceType;
                        if (bar.DevID == 0)
                        {
                            bar.DevID = StartModee == SystemSet.StartMode.DevIDDirect ? chl.DevID : GetZwjDevID(fix.FixtureID, chl.DevID);
                        }
                        listSave.Add(bar);
                        if (!fix.DicBarcode.ContainsKey(bar.DevID))
                        {
                            fix.DicBarcode[bar.DevID] = new List<BarcodeDefine>();
                        }
                        fix.DicBarcode[bar.DevID].Add(bar);
                    }
                    if (listSave.Count > 0)
                    {
                        BarcodeFile.SaveTempBarcode(_client.SvrIP, listSave);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetFixBarcode:" + ex.ToString());
            }
        }

        /// <summary>
        /// The fixture's step file in the local step folder strDir (debug mode and simulated MES
        /// take the recipe from there): the first file, by name, matching the fixture's search
        /// pattern (GetStepSearchCnd). Empty when the folder or a matching file is missing; then
        /// strMsg names what was searched.
        /// </summary>
        public string GetLocalStepFilePath(FixtureStatus fix, string strDir, ref string strMsg)
        {
            strMsg = string.Empty;
            try
            {
                if (string.IsNullOrWhiteSpace(strDir) || !Directory.Exists(strDir))
                {
                    strMsg = strDir ?? string.Empty;
                    return string.Empty;
                }
                string strSearch = GetStepSearchCnd(fix, strDir);
                string[] files = Directory.GetFiles(strDir, strSearch);
                if (files.Length == 0)
                {
                    strMsg = Path.Combine(strDir, strSearch);
                    return string.Empty;
                }
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                return files[0];
            }
            catch (Exception ex)
            {
                strMsg = ex.Message;
                LogFile.LogErr("GetLocalStepFilePath:" + ex.ToString());
                return string.Empty;
            }
        }
    }
}
