using Common;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// ClosedPress stage: the fixture's press bed is told to close (SendBedOpenClose with
        /// open false), addressed as each line addresses its bed: the N2 lines by the tray
        /// index in the device (BatteryN2ContrarotlService) or by floor (AutoProject, QH, L52,
        /// C2, WuJiang, QhSy), the others by the fixture's one-based slot in its device (the LY3PT
        /// beds RunOpenPress releases). The stage moves on when the PLC reports the bed closed;
        /// the polling loop repeats the command every 60 s until then.
        /// </summary>
        private void ClosedPressStart(FixtureStatus fix)
        {
            int devID = (fix.FixtureID - 1) / _config.FixCountEachDev + 1;
            if (StartModee == StartMode.BatteryN2ContrarotlService || StartModee == StartMode.BatteryN2ContrarotlService_SW)
            {
                _client.SendBedOpenClose(DeviceType, (ushort)(byte)devID, (byte)Get3PTTrayIndexInDev(fix.FixtureID, devID), false);
            }
            else if (StartModee == StartMode.AutoProject || SystemSet.IsQHAutoProject(StartModee)
                || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee)
                || StartModee == StartMode.WuJiangWcap || StartModee == StartMode.QhSyProj || StartModee == StartMode.WuJiangWtemp)
            {
                _client.SendBedOpenClose(DeviceType, (ushort)(byte)devID, (byte)GetN2FloorID(fix), false);
            }
            else
            {
                _client.SendBedOpenClose(DeviceType, (ushort)(byte)devID, (byte)((fix.FixtureID - 1) % _config.FixCountEachDev + 1), false);
            }
            SendTip(fix.FixtureID, Common.Log.Leaver.BTS, Common.Resource.Resource.SendPressBedClose);
        }
    }
}
