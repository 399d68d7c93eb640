// Stands in for the BtsServer service: the BMS frames (CAN, RS485, SMBus) each unit of the device
// sends to its batteries, as the client's channel menu hands them over and stops them.
using System.Collections.Generic;
using BTSCS;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The frames a unit is sending, by kind.
        /// </summary>
        public class BmsSend
        {
            public int Can;
            public int Rs485;
            public int Smbus;

            public bool Any
            {
                get { return Can + Rs485 + Smbus > 0; }
            }
        }

        /// <summary>
        /// What each unit is sending, by unit.
        /// </summary>
        public Dictionary<int, BmsSend> BmsSends = new Dictionary<int, BmsSend>();

        /// <summary>
        /// A package of frames for a unit to send (adding to what it sends), or a stop: send type 8
        /// stops every kind, 9 the CAN, 10 the RS485 and 11 the SMBus frames.
        /// </summary>
        public void TakeBms(ProtocSendDBC frames)
        {
            BmsSend send;
            if (!BmsSends.TryGetValue(frames.UnitID, out send))
            {
                send = new BmsSend();
                BmsSends[frames.UnitID] = send;
            }
            switch (frames.SnedType)
            {
                case 8:
                    send.Can = send.Rs485 = send.Smbus = 0;
                    break;
                case 9:
                    send.Can = 0;
                    break;
                case 10:
                    send.Rs485 = 0;
                    break;
                case 11:
                    send.Smbus = 0;
                    break;
                default:
                    send.Can += frames.DBCDataCount;
                    send.Rs485 += frames.Rs485BinDataCount;
                    send.Smbus += frames.SmbusBinCount;
                    break;
            }
        }
    }
}
