using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The sound and light alarm of one channel: which alarms are raised (a bit each).
    /// </summary>
    public class AlarmChl
    {
        public byte UnitID { get; set; }
        public int ChlID { get; set; }
        public uint AlarmFlag { get; set; }

        /// <summary>
        /// Clears the channel's alarms; setting the channel with it switches sound and light off.
        /// </summary>
        public void FreeAlarm()
        {
            AlarmFlag = 0;
        }

        public void Encode(List<byte> data)
        {
            Packet.EncodeValue(data, UnitID);
            Packet.EncodeValue(data, ChlID, false);
            Packet.EncodeValue(data, AlarmFlag, false);
        }

        public int Decode(byte[] data, int iStart)
        {
            byte unitID = 0;
            int chlID = 0;
            uint flag = 0;
            int iPos = iStart;
            iPos += Packet.DecodeValue(data, iPos, ref unitID);
            iPos += Packet.DecodeValue(data, iPos, ref chlID, false);
            iPos += Packet.DecodeValue(data, iPos, ref flag, false);
            UnitID = unitID;
            ChlID = chlID;
            AlarmFlag = flag;
            return iPos - iStart;
        }
    }
}
