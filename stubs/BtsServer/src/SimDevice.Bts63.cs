// Stands in for the BtsServer service: the database rows and the data file log of the tests the device runs.
using System;
using System.Collections.Generic;
using BTSPLUS;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// Log codes the server writes in a test's data file log: the test started, the test ended.
        /// </summary>
        public const uint LogStart = 6;
        public const uint LogFinish = 1;

        /// <summary>
        /// The server's database (null: none kept).
        /// </summary>
        public Bts63Store Bts63;

        /// <summary>
        /// The remark information (test name, step name, creator, batch) of starts in progress, by GUID.
        /// </summary>
        public Dictionary<string, TPacketRemarkInfo> StartRemarks = new Dictionary<string, TPacketRemarkInfo>();

        /// <summary>
        /// Opens the server's database: its version row, the device's channels with the ranges its
        /// device information gives, and the device's test IDs going on after the ones it has kept.
        /// </summary>
        public void OpenBts63(ushort version)
        {
            Bts63.WriteVersion(version);
            foreach (SimChannel c in Channels)
            {
                Bts63.ChannelKept(Common.ValueValidate.MakeDevUid(DevType, DevID), DbUnitID(c), DbChlID(c), 5, 10, 10);
            }
            _nextTestID = Math.Max(_nextTestID, Bts63.LastTestID(Common.ValueValidate.MakeDevUid(DevType, DevID)) + 1);
        }

        /// <summary>
        /// Records a started test: its start in its data file's log and, with a database, its rows.
        /// </summary>
        public void RecordStart(SimChannel c, TPacketRemarkInfo remark, string barcode)
        {
            string log = Common.Ndc.NdcFile.LogFilePath(c.Data.Path);
            if (System.IO.File.Exists(log))
            {
                System.IO.File.Delete(log);
            }
            Common.Ndc.NdcFile.SaveLogRecord(c.Data.Path, (uint)c.Data.Count + 1, LogStart, DateTime.Now);
            c.Ended = RecordEnd;
            c.Protected = RecordProtect;
            if (Bts63 != null)
            {
                SimStep step = c.CurrentStep;
                Bts63.TestStarted(Common.ValueValidate.MakeDevUid(DevType, DevID), DbUnitID(c), DbChlID(c), c.TestID, step != null ? step.StepID : 0,
                    remark != null ? remark.TestName : "", remark != null ? remark.StepName : "", remark != null ? remark.Creator : "",
                    remark != null ? remark.Sn : "", barcode ?? "", c.Data.Path);
            }
        }

        /// <summary>
        /// Records the log of the protection a channel stopped on, with a database.
        /// </summary>
        private void RecordProtect(SimChannel c)
        {
            try
            {
                if (Bts63 != null)
                {
                    SimStep step = c.CurrentStep;
                    Bts63.LogRaised(Common.ValueValidate.MakeDevUid(DevType, DevID), c.ChlID, c.TestID, step != null ? step.StepID : 0,
                        c.LogCode, (ulong)Math.Round(Math.Abs(c.LogValue)));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("channel {0}: log {1} not recorded: {2}", c.ChlID, c.LogCode, ex.Message);
            }
        }

        private void RecordEnd(SimChannel c)
        {
            c.Ended = null;
            try
            {
                Common.Ndc.NdcFile.SaveLogRecord(c.Data.Path, (uint)c.Data.Count, LogFinish, DateTime.Now);
                if (Bts63 != null)
                {
                    Bts63.TestEnded(Common.ValueValidate.MakeDevUid(DevType, DevID), DbUnitID(c), DbChlID(c), c.TestID, (uint)c.Data.Count);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("channel {0}: end of test {1} not recorded: {2}", c.ChlID, c.TestID, ex.Message);
            }
        }
    }
}
