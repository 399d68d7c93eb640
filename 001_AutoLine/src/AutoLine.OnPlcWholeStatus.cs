using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The last whole-device PLC state OnPlcWholeStatus showed, by device ID.
        /// </summary>
        private Dictionary<int, string> _dicPlcWholeStatusLast = new Dictionary<int, string>();

        /// <summary>
        /// After each device's own PLC handler (OnPlcData, every online device whatever its PLC
        /// type): the state of the device's line PLC as a whole, its connection (online/offline,
        /// as OutPutPlcStatus words it) and the line's automatic/manual, is shown once when it
        /// changes, under the device's first fixture. The first report of a device is only
        /// recorded, so only changes show.
        /// </summary>
        private void OnPlcWholeStatus(Device dev)
        {
            Device.PlcStatus plc = dev.PlcStatuss;
            string text = plc.IsOnline() ? Common.Resource.Resource.NetWorkMsg0Send6 : Common.Resource.Resource.NetWorkMsg0Send5;
            text += " " + (plc.GetAuto() ? Common.Resource.Resource.Automatic : Common.Resource.Resource.Manual);
            string strLast;
            if (!_dicPlcWholeStatusLast.TryGetValue(dev.DevID, out strLast))
            {
                _dicPlcWholeStatusLast[dev.DevID] = text;
                return;
            }
            if (strLast == text)
            {
                return;
            }
            _dicPlcWholeStatusLast[dev.DevID] = text;
            int fixId = (dev.DevID - 1) * _config.FixCountEachDev + 1;
            SendTip(fixId, Common.Log.Leaver.plc, string.Format("设备{0} PLC: {1}", dev.DevID, text));
        }
    }
}
