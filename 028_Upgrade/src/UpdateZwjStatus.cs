/*
 * Names each step of an upgrade run and turns it into localized display text from the Resource
 * strings. A status object holds one step and an optional tooltip. ToString joins them as
 * "text(tooltip)".
 */
using Common;
using Common.Resource;

namespace Upgrade
{
    public class UpdateZwjStatus
    {
        /// <summary>
        /// Members take implicit values in order: Undefine is 0, Finish is 31 and Failed is 32. The
        /// alias lines reuse those two values, and Cancel and ErAlso continue after Faile as 33 and
        /// 34. Adding a member before Finish shifts every later value.
        /// </summary>
        public enum type
        {
            Undefine,                   // 未定义
            ChlRunning,                 // 关闭检测
            ChlWorking,                 // 停止所有通道
            Wait,                       // 等待设备重启
            RunMode,
            SetUpgradeMode,
            RestartZwj,
            OldZwjInfo,                 // 设备信息
            Remark,                     // 发送保存备注
            OldZwjPN,                   // 查询老设备SN
            GetZWJFileName,             // 请求需要下载的文件名
            GetZwjFile,                 // 请求下载主控文件
            SetTftp,                    // 设置tftp
            SendFile,                   // 发送升级文件
            SendUpdatePacket,
            WaitRestart,                // 等待重启
            WaitChangeZwj,              // 等待设备更换为三系列
            NewZwjInfo,                 // 请求设备信息
            NewZwjPN,                   // 查询新设备SN
            SetCurSvrFileVer,           // 设置服务器文件版本
            GetZwjFileNameFromSvr,      // 检查文件
            GetSvrFile,                 // 下载文件
            ChangeFile,                 // 修改文件内容
            ChlMove,                    // 移动数据文件
            SetZwjFile,                 // 发送文件
            WaitZwjSecondRestart,       // 等待重启
            SendMap,                    // 发送映射
            TempMap,                    // 设置温度箱
            Move,                       // 移动测试数据
            Ret,
            WaitExit,
            Finish,                     // 完成
            Failed,                     //失败
            // the names the WPF upgrade list colours a step by: done, or failed (connecting, restarting or upgrading)
            UpgradeSuccess = Finish,
            UpgradeFail = Failed,
            ConnectFail = Failed,
            RestartFail = Failed,
            // the WPF upgrade list's row ends: done, failed, cancelled, and ErAlso (coloured as a done row)
            Success = Finish,
            Faile = Failed,
            /// <summary>
            /// Not an alias: since Faile equals Failed (32), Cancel becomes 33. It therefore has no
            /// case in Text and shows as an empty string.
            /// </summary>
            Cancel,
            ErAlso
        }

        /// <summary>
        /// Defaults to Undefine (0), whose text is "", so a fresh status shows as empty.
        /// </summary>
        private type _value;
        /// <summary>
        /// Kept as an empty string rather than null, so ToString's whitespace check takes the
        /// plain-text path until a tooltip is set.
        /// </summary>
        private string _toolTip = string.Empty;
        public type Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }

        /// <summary>
        /// The switch matches values, not names, so the aliases reach the Finish and Failed cases.
        /// For example, Text(UpgradeFail) returns Resource.failed because UpgradeFail equals 32.
        /// RunMode, SetUpgradeMode, RestartZwj, SendUpdatePacket, Ret, WaitExit, Cancel and ErAlso
        /// have no case.
        /// </summary>
        public static string Text(type t)
        {
            switch (t)
            {
                case type.Undefine:
                    return "";
                case type.ChlRunning:
                    return Resource.chlRunning;
                case type.ChlWorking:
                    return Resource.chlWorking;
                case type.Wait:
                    return Resource.wait;
                case type.OldZwjInfo:
                    return Resource.sendDevInfo;
                case type.Remark:
                    return Resource.sendRemark;
                case type.OldZwjPN:
                    return Resource.GetZwjPN;
                case type.GetZWJFileName:
                    return Resource.GetZwjFileName;
                case type.GetZwjFile:
                    return Resource.backupZwjFile;
                case type.SetTftp:
                    return Resource.setTftp;
                case type.SendFile:
                    return Resource.sendUpgradeFile;
                case type.WaitRestart:
                    return Resource.waitRestartZwj;
                case type.WaitChangeZwj:
                    return Resource.change3XZwj;
                case type.NewZwjInfo:
                    return Resource.sendNewDevInfo;
                case type.NewZwjPN:
                    return Resource.getNewDevSn;
                case type.SetCurSvrFileVer:
                    return Resource.SetCurSvrFileVer;
                case type.GetZwjFileNameFromSvr:
                    return Resource.GetZwjFileNameFromSvr;
                case type.GetSvrFile:
                    return Resource.getZwjFile;
                case type.ChangeFile:
                    return Resource.changeZwjFile;
                case type.ChlMove:
                    return Resource.moveChlData;
                case type.SetZwjFile:
                    return Resource.sendZwjFile;
                case type.WaitZwjSecondRestart:
                    return Resource.waitRestartZwjSecond;
                case type.SendMap:
                    return Resource.sendMap;
                case type.TempMap:
                    return Resource.setTempBox;
                case type.Move:
                    return Resource.MoveTestData;
                case type.Finish:
                    return Resource.finish;
                case type.Failed:
                    return Resource.failed;
                // Every member without its own case, plus any out-of-range cast value, yields an
                // empty string instead of throwing.
                default:
                    return "";
            }
        }

        /// <summary>
        /// A null, empty or whitespace-only tooltip counts as absent. With Failed and tooltip
        /// "timeout" the result is Resource.failed followed by "(timeout)". With Undefine and that
        /// tooltip it is just "(timeout)".
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(_toolTip))
                return Text(_value);

            return string.Format("{0}({1})",
                Text(_value), _toolTip);
        }
    }
}
