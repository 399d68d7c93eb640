/*
 * Writes a three-record data file to the temp folder, adds two log entries beside it, then opens
 * it with NdcFile and reads both the log table and the main table. A Seek picks an entry by its
 * 1-based number in the given table, and IsOK, LogCode and SeqID then read that entry. The finally
 * block removes both the data file and its log file, even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Nda;
using Common.Ndc;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// The log stream of a data file (table -1): its entries are counted and read back from the
    /// ".log" kept beside the file, each giving the data record it belongs to.
    /// </summary>
    public class CommonNdcLogTests
    {
        [Fact]
        public void LogEntriesAreCountedAndReadBackWithTheRecordTheyBelongTo()
        {
            // A GUID in the name keeps runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "NdcLog" + Guid.NewGuid().ToString("N") + ".ndc");
            List<NdaFile.NdaData29> main = Enumerable.Range(1, 3).Select(i =>
            {
                NdaFile.NdaData29 d = new NdaFile.NdaData29();
                d.btFlag = 0x55;
                // Sequence numbers run from 1 to 3, so the record number that SeqID reports can be
                // matched to a position.
                d.nSeq = (uint)i;
                d.nCycleID = 1;
                d.btStepID = 1;
                return d;
            }).ToList();
            NdaFile.WriteFile(path, new NdaFile.NdaTestInfo29(), new NdaFile.NdaDevInfo(), new NdaFile.NdaAuxInfo[0], 0,
                main, new List<NdaFile.NdaData29>());
            try
            {
                // Each entry is tied to a data record: code 6 to record 1 and code 298 to record
                // 3.
                NdcFile.SaveLogRecord(path, 1, 6, DateTime.Now);
                NdcFile.SaveLogRecord(path, 3, 298, DateTime.Now);
                using (NdcFile ndc = new NdcFile())
                {
                    ndc.FilePathMain = path;
                    Assert.True(ndc.OpenFile());
                    Assert.Equal(3u, ndc.DataCount());
                    // Counting table -1 counts only log entries: two here, against three data
                    // records.
                    Assert.Equal(2u, ndc.DataCount(-1, 0, 0, 0));

                    ndc.Seek(-1, 2u, 0, 0);
                    Assert.True(ndc.IsOK());
                    Assert.Equal(298u, ndc.LogCode());
                    Assert.Equal(3u, ndc.SeqID(true));

                    ndc.Seek(-1, 3u, 0, 0);
                    // There is no third log entry, so the seek leaves the reader not OK.
                    Assert.False(ndc.IsOK());

                    ndc.Seek(0, 2u, 0, 0);
                    Assert.Equal(2u, ndc.SeqID());
                }
            }
            finally
            {
                File.Delete(path);
                File.Delete(NdcFile.LogFilePath(path));
            }
        }
    }
}
