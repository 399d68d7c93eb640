using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The last status word of each shorting-M PLC (by device ID) that OnplcShortingM showed.
        /// </summary>
        private Dictionary<int, ulong> _dicPlcShortingMLast = new Dictionary<int, ulong>();

        /// <summary>
        /// Shorting-M PLC data (OnPlcData): when the PLC's status word changed since the last
        /// report, each of the device's fixture positions whose bits changed (or all of them when
        /// a line-wide bit changed: automatic, safe door, smoke alarm) is shown as OnPlcTFE shows
        /// its beds: the line's automatic/manual, safe door and smoke alarm, then the position's
        /// press control, bed, fire, smoke, CO, line fire alarm and automatic-spray short input.
        /// The first report of a device is compared with an empty status, so all its positions
        /// show.
        /// </summary>
        private void OnplcShortingM(Device dev)
        {
            Device.PlcStatusshortingM plc = dev.PlcStatus_shortingM;
            if (!plc.IsOnline())
            {
                return;
            }
            ulong nLast;
            bool bFirst = !_dicPlcShortingMLast.TryGetValue(dev.DevID, out nLast);
            if (!bFirst && nLast == plc.Status)
            {
                return;
            }
            ulong nChanged = bFirst ? ulong.MaxValue : (nLast ^ plc.Status);
            ulong nLineBits = (1UL << (int)Device.PlcStatusshortingM.StatusType.Automatic)
                | (1UL << (int)Device.PlcStatusshortingM.StatusType.SafeDoor)
                | (1UL << (int)Device.PlcStatusshortingM.StatusType.SmokeAlarm);
            bool bLineChanged = (nChanged & nLineBits) != 0;
            for (int index = 0; index < 3; index++)
            {
                Device.PlcStatusshortingM.StatusType[] posTypes = new Device.PlcStatusshortingM.StatusType[]
                {
                    Device.PlcStatusshortingM.StatusType.PressControl1 + index,
                    Device.PlcStatusshortingM.StatusType.BedStatus1 + index,
                    Device.PlcStatusshortingM.StatusType.FireAlarm1 + index,
                    Device.PlcStatusshortingM.StatusType.Smoke1 + index,
                    Device.PlcStatusshortingM.StatusType.COAlarm1 + index,
                    Device.PlcStatusshortingM.StatusType.LineFireAlarm1 + index,
                    Device.PlcStatusshortingM.StatusType.自动喷淋模式短接信号输入 + index,
                };
                bool bPosChanged = bLineChanged;
                foreach (Device.PlcStatusshortingM.StatusType t in posTypes)
                {
                    if ((nChanged & (1UL << (int)t)) != 0)
                    {
                        bPosChanged = true;
                    }
                }
                if (!bPosChanged)
                {
                    continue;
                }
                string text = plc.GetStatus(Device.PlcStatusshortingM.StatusType.Automatic) ? Common.Resource.Resource.Automatic + " " : Common.Resource.Resource.Manual + " ";
                text += "安全门" + (plc.GetStatus(Device.PlcStatusshortingM.StatusType.SafeDoor) ? "1" : "0") + " ";
                text += "烟雾报警" + (plc.GetStatus(Device.PlcStatusshortingM.StatusType.SmokeAlarm) ? "1" : "0") + " ";
                text += "压力控制" + (plc.GetStatus(posTypes[0]) ? "1" : "0") + " ";
                text += Common.Resource.Resource.PressState + (plc.GetStatus(posTypes[1]) ? "1" : "0") + " ";
                text += "消防报警" + (plc.GetStatus(posTypes[2]) ? "1" : "0") + " ";
                text += "烟感" + (plc.GetStatus(posTypes[3]) ? "1" : "0") + " ";
                text += "CO报警" + (plc.GetStatus(posTypes[4]) ? "1" : "0") + " ";
                text += "线体消防报警" + (plc.GetStatus(posTypes[5]) ? "1" : "0") + " ";
                text += "自动喷淋短接" + (plc.GetStatus(posTypes[6]) ? "1" : "0");
                int fixId = (dev.DevID - 1) * _config.FixCountEachDev + 1 + index;
                SendTip(fixId, Common.Log.Leaver.plc, text);
            }
            _dicPlcShortingMLast[dev.DevID] = plc.Status;
        }
    }
}
