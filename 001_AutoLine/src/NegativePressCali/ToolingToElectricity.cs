using Common;
using Common.Cail;
using System.Collections.Generic;

namespace AutoLine.NegativePressCali
{
    /// <summary>
    /// The packet that switches a tooling's power on or off, sent by UDP straight to the mid-level
    /// machine the tooling hangs on: a relay frame (CaliPacketZWJMsgTransmit) whose body is the
    /// board's power command (CaliXWJCtrlPower), as Client.SendSendCaliXWJCtrlPower sends it
    /// through the server. The mid-level machine answers with the result of the command.
    /// </summary>
    public class ToolingToElectricity
    {
        /// <summary>
        /// Builds the power command of one layer position.
        /// </summary>
        /// <param name="yesOrno">true: power on, false: power off</param>
        /// <param name="ip">the mid-level machine's IP (the packet goes there)</param>
        /// <param name="layer">the layer, 1-based</param>
        /// <param name="devID">the device (mid-level machine) number</param>
        /// <param name="strDesc">what the power is switched for, for the log</param>
        /// <param name="pos">the position on the layer</param>
        /// <param name="virMidNo">the board address of the tooling's power supply</param>
        public static byte[] PackageDataWorkSupply(bool yesOrno, string ip, int layer, int devID, string strDesc, byte pos = 0, byte virMidNo = 0x1F)
        {
            CaliXWJCtrlPower power = new CaliXWJCtrlPower();
            power.BoardAddr = virMidNo;
            power.ChannelAddr = 0;
            power.Floor = (byte)layer;
            // As in Client.SendSendCaliXWJCtrlPower: 0 powers on, 1 powers off.
            power.Status = yesOrno ? (byte)0x00 : (byte)0x01;
            power.PlantPlace = pos;

            CaliPacketZWJMsgTransmit frame = new CaliPacketZWJMsgTransmit();
            frame.SetXWJMsg(power);

            List<byte> data = new List<byte>();
            frame.Encode(data);
            byte[] buf = data.ToArray();

            LogFile.LogHit(string.Format("{0}:工装{1}电,中位机{2}({3}) 第{4}层 位置{5} 板地址{6}", strDesc, yesOrno ? "给" : "去", devID, ip, layer, pos, virMidNo));
            return buf;
        }
    }
}
