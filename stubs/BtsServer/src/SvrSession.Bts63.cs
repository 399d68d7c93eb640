// Stands in for the BtsServer service: the start's remark information, kept until the start is confirmed,
// and the record of each started channel's test (SimDevice.Bts63.cs).
using BTSPLUS;

namespace BtsServer
{
    public partial class SvrSession
    {
        private void KeepStartRemark(byte[] payload)
        {
            TPacketRemarkInfo remark = TPacketRemarkInfo.ParseFrom(payload);
            lock (Dev)
            {
                Dev.StartRemarks[Hex(remark.Guid)] = remark;
            }
        }

        private void RecordStart(SimChannel c, StartSession s, TStartChl chl)
        {
            TPacketRemarkInfo remark;
            string key = Hex(s.StartInfo.Guid);
            Dev.StartRemarks.TryGetValue(key, out remark);
            string barcode = chl.HasBarcode ? chl.Barcode.ToStringUtf8() : "";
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
