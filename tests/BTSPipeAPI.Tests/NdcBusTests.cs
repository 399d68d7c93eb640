/*
 * Tests the side files an NdcFile reads next to a channel's main data file. The bus file's raw
 * bytes are decoded into DBC signal values at the record sought, and the log file decides
 * IsNdcUploadFinsh. Each test writes a fresh three-record data file in the temp folder and removes
 * it, with its side files, in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Common.Nda;
using Common.Ndc;
using Xunit;

namespace BTSPipeAPI.Tests
{
    /// <summary>
    /// What the download commands read from a channel's data file beside its records: the bus
    /// values of the test's signals at a record, and the log that tells whether the data are all in.
    /// </summary>
    public class NdcBusTests
    {
        /// <summary>
        /// Writes three main records numbered 1 to 3, all in cycle 1 and step 1, with no auxiliary
        /// info and an empty second record list; the unique name keeps parallel runs apart.
        /// </summary>
        static string DataFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "NdcBus" + Guid.NewGuid().ToString("N") + ".ndc");
            List<NdaFile.NdaData29> main = Enumerable.Range(1, 3).Select(i =>
            {
                NdaFile.NdaData29 d = new NdaFile.NdaData29();
                d.btFlag = 0x55;
                d.nSeq = (uint)i;
                d.nCycleID = 1;
                d.btStepID = 1;
                return d;
            }).ToList();
            NdaFile.WriteFile(path, new NdaFile.NdaTestInfo29(), new NdaFile.NdaDevInfo(), new NdaFile.NdaAuxInfo[0], 0,
                main, new List<NdaFile.NdaData29>());
            return path;
        }

        /// <summary>
        /// Side-file paths come from the same NdcFile helpers the writers use, so whatever the test
        /// saved is removed; File.Delete does nothing for a file that is not there.
        /// </summary>
        static void Delete(string path)
        {
            File.Delete(path);
            File.Delete(NdcFile.BusFilePath(path));
            File.Delete(NdcFile.LogFilePath(path));
        }

        [Fact]
        public void ASignalIsReadFromTheBusRecordOfTheRecordSoughtAndOnlySignalsWithRecordsAreOffered()
        {
            string path = DataFile();
            try
            {
                // Two bytes for auxiliary 7 at record 2 only; read low byte first they make 0x2710
                // = 10000, which the 0.1 factor of the 16-bit signal at position 0 turns into the
                // 1000 asserted below.
                NdcFile.SaveBusRecord(path, 7, 2, new byte[] { 0x10, 0x27 });
                DBCSignal volt = new DBCSignal { strName = "PackVolt", AuxID = 7, DataPos = 0, iLength = 16, dFactor = 0.1 };
                // This signal has no bus record, so GetAllDbc leaves it out and only one signal is
                // listed.
                DBCSignal none = new DBCSignal { strName = "Other", AuxID = 8, iLength = 8 };
                DBCMessage msg = new DBCMessage { Name = "BMS1" };
                msg.vSignals.Add(volt);
                msg.vSignals.Add(none);
                Common.DBC dbc = new Common.DBC();
                dbc.messages.Add(msg);

                using (NdcFile ndc = new NdcFile())
                {
                    ndc.FilePathMain = path;
                    Assert.True(ndc.OpenFile(true, false));
                    ndc.ListDbc.Add(dbc);
                    ndc.SetDBCSignal();

                    var list = ndc.GetAllDbc();
                    Assert.Single(list);
                    Assert.Equal("BMS1", list[0].Item2[1]);

                    string text;
                    ndc.Seek(AuxKey.GetDBCKey(7), 2);
                    Assert.Equal(1000, ndc.DbcValue(volt, out text), 6);
                    ndc.Seek(AuxKey.GetDBCKey(7), 3);
                    // Record 3 has no bus bytes for auxiliary 7, and the value read is 0.
                    Assert.Equal(0, ndc.DbcValue(volt, out text));
                }
            }
            finally
            {
                Delete(path);
            }
        }

        [Fact]
        public void DataAreAllInOnlyWhenTheLastFinishComesAfterTheLastResume()
        {
            string path = DataFile();
            try
            {
                NdcFile.SaveLogRecord(path, 1, 6, DateTime.Now);
                NdcFile.SaveLogRecord(path, 3, 1, DateTime.Now);
                // Each check opens a new NdcFile, so the log is read as it stands after the
                // records saved so far.
                using (NdcFile ndc = new NdcFile())
                {
                    ndc.FilePathMain = path;
                    Assert.True(ndc.OpenFile(true, false));
                    Assert.True(Common.MySql.IsNdcUploadFinsh(ndc, "chl", "127.0.0.1", DevType.type.BTSEIS8, "log_code"));
                }

                // Appending this record after the two above turns the same check to false.
                NdcFile.SaveLogRecord(path, 3, 123, DateTime.Now);
                using (NdcFile ndc = new NdcFile())
                {
                    ndc.FilePathMain = path;
                    Assert.True(ndc.OpenFile(true, false));
                    Assert.False(Common.MySql.IsNdcUploadFinsh(ndc, "chl", "127.0.0.1", DevType.type.BTSEIS8, "log_code"));
                }
            }
            finally
            {
                Delete(path);
            }
        }
    }
}
