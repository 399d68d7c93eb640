using System;
using System.IO;
using Common;

namespace AutoLine
{
    /// <summary>
    /// More members the engine files (AutoLine.1x-4x) call and no file declares, written from
    /// their callers: the step-count and file-lookup helpers, the channel's test times, and the
    /// wait-for-start checks of the dispatcher-started lines.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Step-file helpers of the exports.
        /// </summary>
        public static class StepOperation
        {
            /// <summary>
            /// Number of working steps in the step file strStepFile (the closing End step is not
            /// counted): the step number a channel that ran the whole recipe ends on. Throws when
            /// the file does not load.
            /// </summary>
            public static int GetStepNumbel(string strStepFile)
            {
                Step step = XmlStep.LoadStepFile(strStepFile, "");
                if (step == null)
                {
                    throw new Exception(string.Format("{0}: {1}", strStepFile, XmlStep.ErrCode));
                }
                int nCount = step.ListStep.Count;
                while (nCount > 0 && step.ListStep[nCount - 1].StepTypee == StepType.type.End)
                {
                    nCount--;
                }
                return nCount;
            }
        }

        /// <summary>
        /// File lookups in a folder.
        /// </summary>
        public static class FindFile
        {
            /// <summary>
            /// Name (without extension) of the first file, by name, in strFolder that matches the
            /// pattern strPattern; empty when the folder holds none.
            /// </summary>
            public static string FindOneFile(string strFolder, string strPattern)
            {
                if (string.IsNullOrWhiteSpace(strFolder) || !Directory.Exists(strFolder))
                {
                    return string.Empty;
                }
                string[] files = Directory.GetFiles(strFolder, strPattern);
                if (files.Length == 0)
                {
                    return string.Empty;
                }
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                return Path.GetFileNameWithoutExtension(files[0]);
            }
        }

        /// <summary>
        /// Start time of the channel's current test, as the server's test table keeps it; empty
        /// when the channel is not found.
        /// </summary>
        public string GetChlSartTime(FixtureStatus fix, FixtureConfig config)
        {
            Channel chl = LookForChl(fix.FixtureID, config);
            if (chl == null)
            {
                return string.Empty;
            }
            uint testID = GetTestID(fix, config);
            return Common.MySql.GetStartTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
        }

        /// <summary>
        /// End time of the channel's current test, as the server's test table keeps it; empty when
        /// the channel is not found.
        /// </summary>
        public string GetChlEndTime(FixtureStatus fix, FixtureConfig config)
        {
            Channel chl = LookForChl(fix.FixtureID, config);
            if (chl == null)
            {
                return string.Empty;
            }
            uint testID = GetTestID(fix, config);
            return Common.MySql.GetEndTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
        }

        /// <summary>
        /// JMYW line: the start orders come from the dispatcher into the same start-test store
        /// (JMYW_StartTestInfo.config) the BRANEMEX wait reads, so the wait is that one.
        /// </summary>
        public bool JMYW_fnWaitStart(FixtureStatus fix)
        {
            return BRANEMEX_fnWaitStart(fix);
        }

        /// <summary>
        /// HLNY line: the fixture may start once the dispatcher's start orders are in the HLNY
        /// start-test store (always in debug mode); the waiting tip is shown once.
        /// </summary>
        public bool HLNY_fnWaitStart(FixtureStatus fix)
        {
            try
            {
                if (Config.DebugMode)
                {
                    return true;
                }
                if (m_HLNYDicStartTestInfo != null && m_HLNYDicStartTestInfo.Count > 0)
                {
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Call, "通道启动信息接收成功！", 0);
                    return true;
                }
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Call, "等待接收通道启动信息！", 1);
                return false;
            }
            catch (Exception ex)
            {
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, "等待启动异常！", 1);
                printLog.LogFilePrintCount("HLNY_fnWaitStart:" + ex.ToString(), 1);
                return false;
            }
        }
    }
}
