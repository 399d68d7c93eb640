using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The log of what users do (log in, start, stop, jump, map ...), apart from the program log:
    /// the local log the log window's local tab reads. A line holds the action, the user, the
    /// detail and whatever the caller adds (the channels it acted on ...).
    /// </summary>
    public class LogAction
    {
        /// <summary>
        /// The actions, by the names the parts log them under. The log window's local tab reads the number: from
        /// singleStart on, the actions it names (a part's other name for one of them has its number); below
        /// singleStart, those it shows by their logged detail.
        /// </summary>
        public enum LogType
        {
            ADD_COMB_MAP,
            ADD_SVR,
            APP_StartUp = start,
            AddVirMap = 303,
            BTSSETUNIT = unitSet,
            BTS_SETTING = resetAutoLineConfig,
            CLEANFLAG = ClearFlag,
            CLIENT_EXIT = 7,
            CYCLE,
            ChlCopy = 309,
            ClearDevAlarm = 10,
            ClearFlag = 311,
            CloseChlParallStatus = freeParal,
            Continue = 313,
            CycleStart,
            DELETE_CB_MAP = 15,
            DELOFFLINEDEV,
            DEL_ALL_OFFLINEDEV,
            DEL_ALL_OFFLINE_DEV = delAllOfflineDev,
            DEL_COMB_MAP = 19,
            DEL_OFFLINE_DEV,
            DEL_SVR,
            FreeAlarm = 322,
            FreeAlarmWithReason,
            FreeTempBox = 24,
            HIS_QUERY_DELETE = delHisData,
            HandReset = 26,
            JumpToNext = 327,
            LOG_LOGIN = UserLogin,
            LOG_START = allStart,
            LOG_UPGRADE_ZWJ = upgradeZwj,
            LocalTask = ChlCopy,
            Login = UserLogin,
            MENU_CLEAR_FLAG = 33,
            MENU_JUMP,
            MENU_JUMP_NEXT,
            MOD_COMB_MAP,
            Map,
            ModifyLineMode = 338,
            ModifyLineStatus,
            NegativePressureContinue,
            PARALL_FREE_CHANNEL = 41,
            PARALL_GROUP_CHANNEL,
            Prt = saveAtlPrt,
            REMOVE_SERVER = 44,
            RESET_ALARM = FreeAlarmWithReason,
            RESET_CHL_ALARM = FreeAlarm,
            RESTORE_ZWJ_STATUS = restoreZwj,
            ResetAlarm = FreeAlarm,
            ResetBarcode = 349,
            ResetSvrConfig,
            SENDMLSTART = allStart,
            STEPSTART_CHL = 52,
            SYS_CONFIG_CHANGED,
            SelectClearAlarm,
            SetChlParallStatus = setParal,
            SetMap = 356,
            Setup = SetMap,
            StartChannel = allStart,
            SvrConfig = ResetSvrConfig,
            SystemSetting = resetConfig,
            SystemStart = 61,
            TYPE_793 = deleteRange,
            TempBox = 63,
            UPDATA_STEP,
            UPGRADE_ZWJ = upgradeZwj,
            UserLogOut = 366,
            UserLogin,
            UserSaveStepFile,
            addSvr,
            allStart,
            allStop,
            beginHistoryLastTestStart = CycleStart,
            beginSingleWork = startFloor,
            closeClient = exit,
            continueSingle = 75,
            continues = Continue,
            copyChannelStep = 77,
            delAllOfflineDev = 378,
            delHisData,
            delOfflineDev,
            delSvr,
            delTempBox = freeTempBox,
            deleteRange = 383,
            exit,
            freeParal,
            freeTempBox,
            freeVirMap,
            jump = jumpStep,
            jumpStep = 389,
            jumpnext = JumpToNext,
            move = 391,
            moveChl = move,
            m内通道映射被修改日志 = 93,
            m副通道使能日志,
            m副通道计算日志,
            m设备主通道被修改日志,
            m设备辅通道被修改日志,
            negativePresssureContinue = NegativePressureContinue,
            oldCopy = 99,
            oldJump,
            oldMove,
            oldReset,
            oldSetMap,
            oldStart,
            oldStop,
            resetAutoLineConfig = 406,
            resetBarcode = 107,
            resetConfig = 408,
            resetSingle = 109,
            resetStep = 410,
            restoreZwj,
            saveAtlPrt,
            setChlMap = 113,
            setParal = 414,
            setTempBox,
            setVirMap,
            singleStart = 200,
            singleStop,
            start,
            startFloor,
            startWorkSingle = singleStart,
            stop = 122,
            stopChannelWork = singleStop,
            stopWholeCabinetWork = allStop,
            test = 125,
            unitSet = 426,
            upgradeXwj,
            upgradeZwj,
            修改超级映射 = setVirMap,
            删除历史数据 = delHisData,
            删除服务器 = delSvr,
            删除离线设备 = delOfflineDev,
            删除超级映射 = freeVirMap,
            新建超级映射 = AddVirMap,
            注销 = UserLogOut,
            添加服务器 = addSvr,
            用户注销 = 137,
        }

        private static readonly object _lock = new object();

        /// <summary>
        /// Writes one action as a line of the day's local log (LogData\Local&lt;yyyyMMdd&gt;.log beside the program,
        /// in the system code page): time&gt;&gt;&gt;type number&gt;&gt;&gt;user&gt;&gt;&gt;detail, then each further
        /// item after "&gt;&gt;&gt;" (a list item by item, a channel as type-device-unit-channel-test).
        /// </summary>
        public static void WriteLine(LogType type, string strUser, string strInfo, params object[] args)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append(">>>").Append((int)type).Append(">>>").Append(strUser).Append(">>>").Append(strInfo);
            foreach (object arg in args ?? new object[0])
            {
                sb.Append(">>>");
                IEnumerable list = arg as IEnumerable;
                if (list != null && !(arg is string))
                {
                    List<string> items = new List<string>();
                    foreach (object item in list)
                    {
                        Channel c = item as Channel;
                        items.Add(c != null ? string.Format("{0}-{1}-{2}-{3}-{4}", (int)c.DevType, c.DevID, c.UnitID, c.ChlID, c.TestID) : Convert.ToString(item));
                    }
                    sb.Append(string.Join(" ", items));
                }
                else
                {
                    sb.Append(Convert.ToString(arg));
                }
            }
            try
            {
                lock (_lock)
                {
                    string dir = Path.Combine(Application.StartupPath, "LogData");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, "Local" + DateTime.Now.ToString("yyyyMMdd") + ".log"), sb.ToString() + Environment.NewLine, Encoding.Default);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Writes one action with no detail: its type and the user (the main frame's log-off).
        /// </summary>
        public static void WriteLine(LogType type, string strUser)
        {
            WriteLine(type, strUser, string.Empty);
        }
    }
}
