// Stands in for the BtsServer service towards a client of an older (612-protocol) device: the start's barcode
// message (0xD6, in chunks, the last flagged end: test name, step name, batch and each channel's barcode), kept by
// the start's GUID until its start (0x6F), and the record of each channel that start runs (SimDevice.Bts63.cs).
using System.Collections.Generic;
using BTSCS;
using BTSPLUS;
using Google.ProtocolBuffers;

namespace BtsServer
{
    public partial class SvrSession
    {
        private readonly List<byte> _barcode612 = new List<byte>();
        private readonly Dictionary<string, ProtocBarcode> _startBarcodes612 = new Dictionary<string, ProtocBarcode>();
        private readonly Dictionary<string, List<KeyValuePair<int, int>>> _stepRows612 = new Dictionary<string, List<KeyValuePair<int, int>>>();

        /// <summary>
        /// A step of a start (by its GUID's text), as the server's step table keeps it: its number
        /// and type.
        /// </summary>
        private void KeepStepRow612(string key, Common.StepItem item)
        {
            _stepRows612[key].Add(new KeyValuePair<int, int>(item.StepID, (int)item.StepTypee));
        }

        private void KeepBarcode612(PacketSendBarcode760 req)
        {
            if (req.ProtoIndex == 0)
            {
                _barcode612.Clear();
            }
            _barcode612.AddRange(req.ListBuf);
            if (req.ProtoEndFlag == PacketSendBarcode760.SubPackageFlag.subFlagEnd)
            {
                ProtocBarcode pb = ProtocBarcode.ParseFrom(_barcode612.ToArray());
                _barcode612.Clear();
                _startBarcodes612[Hex(pb.Guid)] = pb;
            }
        }

        /// <summary>
        /// A channel the start (by its GUID) runs, recorded with the start's names and the
        /// channel's barcode.
        /// </summary>
        private void RecordStart612(SimChannel c, byte[] guid)
        {
            ProtocBarcode pb;
            if (!_startBarcodes612.TryGetValue(Hex(ByteString.CopyFrom(guid)), out pb))
            {
                return;
            }
            TPacketRemarkInfo remark = TPacketRemarkInfo.CreateBuilder()
                .SetGuid(pb.Guid)
                .SetTestName(pb.TestName.ToStringUtf8())
                .SetStepName(pb.StepName.ToStringUtf8())
                .SetSn(pb.BatchNo.ToStringUtf8())
                .SetCreator("")
                .Build();
            string barcode = "";
            foreach (global::Barcode b in pb.StartBarcodeList)
            {
                if (b.UnitID == UnitOf(c) && b.ChlID == ChlOf(c))
                {
                    barcode = b.Barcode_.ToStringUtf8();
                }
            }
            try
            {
                Dev.RecordStart(c, remark, barcode);
                List<KeyValuePair<int, int>> steps;
                if (Dev.Bts63 != null && _stepRows612.TryGetValue(System.BitConverter.ToString(guid), out steps))
                {
                    Dev.Bts63.StepsStarted(Common.ValueValidate.MakeDevUid(Dev.DevType, Dev.DevID), Dev.DbUnitID(c), Dev.DbChlID(c), c.TestID, steps);
                }
            }
            catch (System.Exception ex)
            {
                _server.Log("channel {0}: test {1} not recorded: {2}", c.ChlID, c.TestID, ex.Message);
            }
        }
    }
}
