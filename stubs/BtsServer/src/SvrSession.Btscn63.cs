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
            }
            catch (System.Exception ex)
            {
                _server.Log("channel {0}: test {1} not recorded: {2}", c.ChlID, c.TestID, ex.Message);
            }
        }
    }
}
