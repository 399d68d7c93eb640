/*
 * Covers both ends of fetching a test's data. The first test fills a DownloadTaskItem for one
 * channel and starts it with NdaPath set to a temporary file. It then releases the task's client
 * and file and reopens the file with NdaFile, checking the test, device and aux headers written
 * and that no records are present. The second test writes a server-style .ndc file with
 * NdaFile.WriteFile and reads it through NdcReader.NdcToNda into a pinned buffer. It checks the
 * start record, the count limit, the sequence offset and the filtering of aux channels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using BTS.DownLoad;
using Common;
using Common.Nda;
using Common.Ndc;
using Xunit;

namespace BTS.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// A new GUID on every call keeps repeated or parallel runs from sharing a file.
        /// </summary>
        private static string TempPath(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>
        /// Header text fields are fixed-size byte arrays padded with NULs; they are decoded with
        /// the system's default code page and the padding is trimmed.
        /// </summary>
        private static string Text(byte[] field)
        {
            return Encoding.Default.GetString(field).TrimEnd('\0');
        }

        [Fact]
        public void StartingADownloadWritesTheChannelsTestIntoTheDataFile()
        {
            string path = TempPath(".nda");
            DownloadTaskItem task = new DownloadTaskItem();
            try
            {
                task.SvrIP = "127.0.0.1";
                task.DeviceType = DevType.type.CBTS24;
                task.DevID = 3;
                task.UnitID = 2;
                task.ChlID = 5;
                task.TestID = 42;
                task.StartTime = "2026-12-13 10:00:00";
                task.Barcode = "CELL-0001";
                task.ListAuxID.Add(new AuxType { AuxChlID = 0, AuxChlType = 0 });
                task.ListAuxID.Add(new AuxType { AuxChlID = 7, AuxChlType = 1 });
                task.ListTestNodeInfo.Add(new TestNodeInfo { Creator = "tester", BatchNo = "B1", TestName = "cycle" });
                task.NdaPath = path;

                // StartDownLoad writes the headers straight away; DisposeClient and CloseFile then
                // release the file so that it can be opened again for reading.
                task.StartDownLoad();
                task.DisposeClient();
                task.NdaFilee.CloseFile();

                using (NdaFile file = new NdaFile())
                {
                    file.FilePath = path;
                    Assert.True(file.OpenFile(true));
                    Assert.True(file.ReadHead());
                    NdaFile.NdaTestInfo29 test = file.ReadTestInfo().Single();
                    Assert.Equal(new byte[] { 3, 2, 5 }, new[] { test.btDevID, test.btSubDevID, test.btChlID });
                    Assert.Equal(42u, test.nTestID);
                    Assert.Equal("2026-12-13 10:00:00", Text(test.chStartTimes));
                    Assert.Equal("CELL-0001", Text(test.chBarcode));
                    Assert.Equal("tester", Text(test.chCreators));
                    // The channel itself stands in the parallel list when it runs alone.
                    Assert.Equal(new byte[] { 2, 5 }, test.btParalChl.Take(2).ToArray());

                    NdaFile.NdaDevInfo dev = file.ReadDevInfo().Value;
                    Assert.Equal((byte)DevType.type.CBTS24, dev.btDevType);
                    Assert.Equal(302, dev.wTankID);
                    // The main channel (aux ID 0) is no aux channel of the file.
                    Assert.Equal(new byte[] { 7 }, file.ReadAuxChlInfo().Select(a => a.btAuxChannelID).ToArray());
                    // Nothing was downloaded, so the file holds headers only.
                    Assert.Equal(0u, file.DataCount(0, 0, 0, 0));
                }
            }
            finally
            {
                // Runs again here so the client is released even when an assertion fails; on the
                // normal path it has already been called.
                task.DisposeClient();
                File.Delete(path);
            }
        }

        /// <summary>
        /// Builds one record carrying the fields the reader test checks (sequence, aux ID and
        /// voltage), with flag 0x55, cycle 1 and step 1 fixed.
        /// </summary>
        private static NdaFile.NdaData29 Record(uint seq, byte auxID, int vol)
        {
            NdaFile.NdaData29 d = new NdaFile.NdaData29();
            d.btFlag = 0x55;
            d.btAuxChlID = auxID;
            d.nSeq = seq;
            d.nCycleID = 1;
            d.btStepID = 1;
            d.iVol = vol;
            return d;
        }

        [Fact]
        public void TheServersDataFileIsReadFromASequenceOnNumberedPastEarlierFiles()
        {
            string path = TempPath(".ndc");
            // Five main records: sequences 1 to 5 with voltages 30001 to 30005.
            List<NdaFile.NdaData29> main = Enumerable.Range(1, 5).Select(i => Record((uint)i, 0, 30000 + i)).ToList();
            // Aux channel 3 has sequences 1 and 2 with voltages 100 and 101; aux channel 4 has a
            // single record with 200.
            List<NdaFile.NdaData29> aux = new List<NdaFile.NdaData29> { Record(1, 3, 100), Record(1, 4, 200), Record(2, 3, 101) };
            NdaFile.WriteFile(path, new NdaFile.NdaTestInfo29(), new NdaFile.NdaDevInfo(),
                new[] { new NdaFile.NdaAuxInfo { btAuxChannelID = 3 }, new NdaFile.NdaAuxInfo { btAuxChannelID = 4 } }, 0, main, aux);
            NdaFile.NdaData29[] buf = new NdaFile.NdaData29[10];
            // The buffer is pinned so its address can be passed to NdcToNda, which fills at most
            // the given number of records; the handle and the HGlobal path string are both freed
            // in finally.
            GCHandle h = GCHandle.Alloc(buf, GCHandleType.Pinned);
            IntPtr pPath = Marshal.StringToHGlobalUni(path);
            try
            {
                // Main records from the 2nd on, numbered on past an earlier file of 100 records.
                Assert.Equal(4, NdcReader.NdcToNda(pPath, 2, h.AddrOfPinnedObject(), 10, 100, 0));
                // Starting at record 2 with offset 100, record 2 becomes 2 + 100 = 102, and so on
                // up to record 5 as 105; the first voltage stays 30002.
                Assert.Equal(new uint[] { 102, 103, 104, 105 }, buf.Take(4).Select(d => d.nSeq).ToArray());
                Assert.Equal(30002, buf[0].iVol);

                // At most as many as asked for.
                Assert.Equal(2, NdcReader.NdcToNda(pPath, 1, h.AddrOfPinnedObject(), 2, 0, 0));

                // An aux channel's own records only, marked with its ID.
                Assert.Equal(2, NdcReader.NdcToNda(pPath, 1, h.AddrOfPinnedObject(), 10, 0, 3));
                // Only channel 3's voltages come back, in sequence order; channel 4's single
                // record is left out.
                Assert.Equal(new[] { 100, 101 }, buf.Take(2).Select(d => d.iVol).ToArray());
                Assert.All(buf.Take(2), d => Assert.Equal(3, d.btAuxChlID));

                // The log stream (-1 as a byte) has no records in this layout.
                Assert.Equal(0, NdcReader.NdcToNda(pPath, 1, h.AddrOfPinnedObject(), 10, 0, 255));
            }
            finally
            {
                Marshal.FreeHGlobal(pPath);
                h.Free();
                File.Delete(path);
            }
        }
    }
}
