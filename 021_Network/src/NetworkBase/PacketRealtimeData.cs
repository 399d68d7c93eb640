/*
 * Encodes and parses the real-time data push. After the command come Ip, ChnlNums and a UInt16
 * count. Each StructRealTimeData then follows as twenty-one values in a fixed order plus two
 * texts, FlowGuid and ParaList. DecodeBody reads the same fields in the same order. Adding or
 * moving a field means changing both loops alike, or every later channel is read at the wrong
 * offset.
 */
using System.Collections.Generic;
using Network;

namespace NetworkBase
{
    /// <summary>
    /// Real-time data the API pushes (over UDP) for channels of the transfer board at Ip
    /// (command 0x0401).
    /// </summary>
    public class PacketRealtimeData : PacketFC
    {
        public const ushort CMD = 0x0401;

        /// <summary>
        /// An int here, unlike the uint Ip of the channel commands.
        /// </summary>
        public int Ip { get; set; }
        /// <summary>
        /// Sent as its own field. Encode does not derive it from ListRetMes, which gets its own
        /// count below.
        /// </summary>
        public short ChnlNums { get; set; }
        public List<StructRealTimeData> ListRetMes { get; set; } = new List<StructRealTimeData>();

        public PacketRealtimeData()
        {
            Cmd = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeCmd(data);
            Packet.EncodeValue(data, Ip, false);
            Packet.EncodeValue(data, ChnlNums, false);
            // This count, not ChnlNums, sets how many channel records DecodeBody reads.
            Packet.EncodeValue(data, (ushort)ListRetMes.Count, false);
            foreach (StructRealTimeData rt in ListRetMes)
            {
                Packet.EncodeValue(data, rt.ChnlIndex, false);
                Packet.EncodeValue(data, rt.Status, false);
                Packet.EncodeValue(data, rt.StartTime, false);
                Packet.EncodeValue(data, rt.TimeCost, false);
                Packet.EncodeValue(data, rt.TotalTime, false);
                Packet.EncodeValue(data, rt.CircleIndex, false);
                Packet.EncodeValue(data, rt.FlowIndex, false);
                Packet.EncodeValue(data, rt.StepIndex, false);
                Packet.EncodeValue(data, rt.StepName, false);
                Packet.EncodeValue(data, rt.FlowBatteriesVol, false);
                Packet.EncodeValue(data, rt.Current, false);
                Packet.EncodeValue(data, rt.FlowBatteriesTem, false);
                Packet.EncodeValue(data, rt.Capacity, false);
                Packet.EncodeValue(data, rt.Energy, false);
                Packet.EncodeValue(data, rt.InterResis, false);
                Packet.EncodeValue(data, rt.ACWaring, false);
                Packet.EncodeValue(data, rt.DCWaring, false);
                Packet.EncodeValue(data, rt.CircleChargeCap, false);
                Packet.EncodeValue(data, rt.CircleChargeEnergy, false);
                Packet.EncodeValue(data, rt.CircleDisChargeCap, false);
                Packet.EncodeValue(data, rt.CircleDisChargeEnergy, false);
                // The two texts close each record. EncodeText and DecodeText must agree on their
                // framing for the next record to start in the right place.
                EncodeText(data, rt.FlowGuid);
                EncodeText(data, rt.ParaList);
            }
        }

        protected override int DecodeBody(byte[] data, int iPos)
        {
            int ip = 0;
            short nums = 0;
            int iRead = Packet.DecodeValue(data, iPos, ref ip, false);
            // Only a missing Ip fails with -1. The rest of the body is read without a length
            // check.
            if (iRead == 0) return -1;
            iPos += iRead;
            iPos += Packet.DecodeValue(data, iPos, ref nums, false);
            Ip = ip;
            ChnlNums = nums;
            ushort count = 0;
            iPos += Packet.DecodeValue(data, iPos, ref count, false);
            // Cleared first, so a reused packet holds only the records just read.
            ListRetMes.Clear();
            for (int i = 0; i < count; i++)
            {
                // A new record is made for each channel, and its fields are filled through ref
                // before it is added to ListRetMes.
                StructRealTimeData rt = new StructRealTimeData();
                iPos += Packet.DecodeValue(data, iPos, ref rt.ChnlIndex, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.Status, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.StartTime, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.TimeCost, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.TotalTime, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.CircleIndex, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.FlowIndex, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.StepIndex, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.StepName, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.FlowBatteriesVol, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.Current, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.FlowBatteriesTem, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.Capacity, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.Energy, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.InterResis, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.ACWaring, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.DCWaring, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.CircleChargeCap, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.CircleChargeEnergy, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.CircleDisChargeCap, false);
                iPos += Packet.DecodeValue(data, iPos, ref rt.CircleDisChargeEnergy, false);
                iPos += DecodeText(data, iPos, ref rt.FlowGuid);
                iPos += DecodeText(data, iPos, ref rt.ParaList);
                ListRetMes.Add(rt);
            }
            return iPos;
        }
    }
}
