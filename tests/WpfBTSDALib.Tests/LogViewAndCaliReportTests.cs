/*
 * Writes two log records and one bus record into a temp data file. It then checks that GetLogData
 * returns only the log entries, in file order with their times and indices. SmbusStingValue builds
 * the SMBus text for a log code and entry number from a register defined on the file. A second
 * test follows the calibration report model's button status and file name as a report is assigned,
 * for a plain report and a certificate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BTSService.Services;
using Common;
using Common.Ndc;
using WpfBTSDALib.Models;
using WpfCommon.Service;
using Xunit;

namespace WpfBTSDALib.Tests
{
    /// <summary>
    /// The log view's reading of a data file's log (NdcFile.GetLogData, SmbusStingValue: what
    /// WinShowLog.RefreshLog shows) and the calibration report button's status (no WPF type is
    /// touched).
    /// </summary>
    public class LogViewAndCaliReportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder; Dispose
        /// deletes it recursively.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "d2log_" + Guid.NewGuid().ToString("N"));

        public LogViewAndCaliReportTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void LogView_ReadsEntriesInFileOrder_AndNamesAFileDefinedSmbusEntry()
        {
            string path = Path.Combine(_dir, "chl.ndc");
            DateTime t1 = new DateTime(2026, 3, 1, 8, 0, 5);
            // Two log entries: sequence 3 with code 0x10, then sequence 5 with code 0x30, sixty
            // seconds later.
            NdcFile.SaveLogRecord(path, 3, 0x10, t1);
            NdcFile.SaveLogRecord(path, 5, 0x30, t1.AddSeconds(60));
            // A bus record for aux 7 at record 5, holding the single byte 42 that the register's
            // bit field will read.
            NdcFile.SaveBusRecord(path, 7, 5, new byte[] { 42 });
            NdcFile ndc = new NdcFile { FilePathMain = path };
            // The register's address 0x30 matches the second entry's code; its 8-bit field at
            // position 0 is tied to aux 7.
            Register reg = new Register { Name = "TempReg", Address = 0x30, readWrite = SMBUS.RwType.Read };
            reg.listBit.Add(new BitRegister { Name = "Temp", AuxID = 7, DataPos = 0, Length = 8 });
            Chip chip = new Chip { ChipName = "BMS" };
            chip.listReg.Add(reg);
            ndc.Smbus.listChip.Add(chip);

            List<LogData> logs = NdcFile.GetLogData(ndc);

            // The bus record is not a log entry, so only two entries come back.
            Assert.Equal(2, logs.Count);
            Assert.Equal(new uint[] { 3, 5 }, new[] { logs[0].SeqID, logs[1].SeqID });
            Assert.Equal(new uint[] { 0x10, 0x30 }, new[] { logs[0].LogCode, logs[1].LogCode });
            Assert.Equal(t1, logs[0].Time);
            // The second entry has index 1, so indices count from zero.
            Assert.Equal(1u, logs[1].LogIndex);
            // The SMBus text is looked up by the entry's number: the 2nd entry read 42 at record 5;
            // the 1st is another code, so only the register's name is given.
            Assert.Equal("Temp: 42", ndc.SmbusStingValue(0x30, 2));
            Assert.Equal("Temp", ndc.SmbusStingValue(0x30, 1));
            // A code with no register gives an empty string.
            Assert.Equal(string.Empty, ndc.SmbusStingValue(0x99, 2));
        }

        [Fact]
        public void CaliReport_ReportDownloads_CertificateAsksForLoginFirst()
        {
            CaliReportDownloadModel report = new CaliReportDownloadModel();
            CaliReportDownloadModel cert = new CaliReportDownloadModel { IsCertificate = true };
            // With no report assigned, the button shows NoData.
            Assert.Equal(CaliBtnStatus.NoData, report.Status);

            report.Report = new CaliReport { no = "R1" };
            cert.Report = new CaliReport { no = "R1" };

            Assert.Equal(CaliBtnStatus.Download, report.Status);
            Assert.Equal("R1.pdf", report.ReportName);
            // A certificate needs a login before download, and its file name gets a "CNAS_"
            // prefix.
            Assert.Equal(CaliBtnStatus.LoginGet, cert.Status);
            Assert.Equal("CNAS_R1.pdf", cert.ReportName);
        }
    }
}
