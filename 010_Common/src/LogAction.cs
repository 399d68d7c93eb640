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
        /// The actions, by the names the parts log them under.
        /// </summary>
        public enum LogType
        {
            ADD_COMB_MAP,
            ADD_SVR,
            APP_StartUp,
            AddVirMap,
            BTSSETUNIT,
            BTS_SETTING,
            CLEANFLAG,
            CLIENT_EXIT,
            CYCLE,
            ChlCopy,
            ClearDevAlarm,
            ClearFlag,
            CloseChlParallStatus,
            Continue,
            CycleStart,
            DELETE_CB_MAP,
            DELOFFLINEDEV,
            DEL_ALL_OFFLINEDEV,
            DEL_ALL_OFFLINE_DEV,
            DEL_COMB_MAP,
            DEL_OFFLINE_DEV,
            DEL_SVR,
            FreeAlarm,
            FreeAlarmWithReason,
            FreeTempBox,
            HIS_QUERY_DELETE,
            HandReset,
            JumpToNext,
            LOG_LOGIN,
            LOG_START,
            LOG_UPGRADE_ZWJ,
            LocalTask,
            Login,
            MENU_CLEAR_FLAG,
            MENU_JUMP,
            MENU_JUMP_NEXT,
            MOD_COMB_MAP,
            Map,
            ModifyLineMode,
            ModifyLineStatus,
            NegativePressureContinue,
            PARALL_FREE_CHANNEL,
            PARALL_GROUP_CHANNEL,
            Prt,
            REMOVE_SERVER,
            RESET_ALARM,
            RESET_CHL_ALARM,
            RESTORE_ZWJ_STATUS,
            ResetAlarm,
            ResetBarcode,
            ResetSvrConfig,
            SENDMLSTART,
            STEPSTART_CHL,
            SYS_CONFIG_CHANGED,
            SelectClearAlarm,
            SetChlParallStatus,
            SetMap,
            Setup,
            StartChannel,
            SvrConfig,
            SystemSetting,
            SystemStart,
            TYPE_793,
            TempBox,
            UPDATA_STEP,
            UPGRADE_ZWJ,
            UserLogOut,
            UserLogin,
            UserSaveStepFile,
            addSvr,
            allStart,
            allStop,
            beginHistoryLastTestStart,
            beginSingleWork,
            closeClient,
            continueSingle,
            continues,
            copyChannelStep,
            delAllOfflineDev,
            delHisData,
            delOfflineDev,
            delSvr,
            delTempBox,
            deleteRange,
            exit,
            freeParal,
            freeTempBox,
            freeVirMap,
            jump,
            jumpStep,
            jumpnext,
            move,
            moveChl,
            m内通道映射被修改日志,
            m副通道使能日志,
            m副通道计算日志,
            m设备主通道被修改日志,
            m设备辅通道被修改日志,
            negativePresssureContinue,
            oldCopy,
            oldJump,
            oldMove,
            oldReset,
            oldSetMap,
            oldStart,
            oldStop,
            resetAutoLineConfig,
            resetBarcode,
            resetConfig,
            resetSingle,
            resetStep,
            restoreZwj,
            saveAtlPrt,
            setChlMap,
            setParal,
            setTempBox,
            setVirMap,
            singleStart,
            singleStop,
            start,
            startFloor,
            startWorkSingle,
            stop,
            stopChannelWork,
            stopWholeCabinetWork,
            test,
            unitSet,
            upgradeXwj,
            upgradeZwj,
            修改超级映射,
            删除历史数据,
            删除服务器,
            删除离线设备,
            删除超级映射,
            新建超级映射,
            注销,
            添加服务器,
            用户注销,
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
