using System;
using Common;

namespace Network
{
    /// <summary>
    /// The extended commands Client sends as protobuf packets (PacketProto), each answered with
    /// 0x8000 | the command (OnRespEx), and the event forms its handlers raise.
    /// </summary>
    public partial class Client
    {
        private const ushort cmdSetDevInfo = 0xE0;
        private const ushort cmdGetDevInfo = 0xE1;
        private const ushort cmdFlushDf = 0xE2;
        private const ushort cmdLighten81 = 0xC7;
        private const ushort cmdSetTempMap = 0xD9;
        private const ushort cmdGetTempMap = 0xDA;
        private const ushort cmdStartTftp = 0xE5;
        private const ushort cmdGetLastDfTime = 0xEA;

        /// <summary>
        /// A queued event with one to three values; the unit may come as a wider number.
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, uint nUnitID,
            object obj1, object obj2 = null, object obj3 = null)
        {
            base.SendMsgToParent(client, t, btDevType, sDevID, (byte)nUnitID, obj1, obj2, obj3);
        }

        /// <summary>
        /// An event handed on at once with one value.
        /// </summary>
        protected void SendMsgToParent_Fastest(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, byte btUnitID, object obj1)
        {
            base.SendMsgToParent_Fastest(client, t, btDevType, sDevID, btUnitID, obj1, null, null);
        }
    }
}
