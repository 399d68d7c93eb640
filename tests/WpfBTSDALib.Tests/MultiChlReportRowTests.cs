using System.Collections.Generic;
using System.IO;
using Common;
using WpfBTSDALib.Models;
using Xunit;

namespace WpfBTSDALib.Tests
{
    /// <summary>
    /// The rows of the multi-channel report's file list and sheet list (no WPF type is touched).
    /// </summary>
    public class MultiChlReportRowTests
    {
        [Fact]
        public void FileRow_ShowsFileNameAndFolder()
        {
            string path = Path.Combine("out", "cell1.ndax");

            var row = new MultiChlExportFileModel(path);

            Assert.Equal("cell1.ndax", row.Name);
            Assert.Equal("out", row.Dir);
        }

        [Fact]
        public void ChannelRow_WithoutPath_ShowsChannelInDir()
        {
            var chl = new Channel { DevID = 3, UnitID = 1, ChlID = 7 };

            var row = new MultiChlExportFileModel(null, chl);

            Assert.Null(row.Name);
            Assert.Equal(chl.ToString(), row.Dir);
        }

        [Fact]
        public void SheetRow_CheckingNotifiesTheList()
        {
            // The sheet rows rely on the woven notification (PropertyChanged.Fody) to update the list.
            var row = new MultiChlExportSetModel();
            var changed = new List<string>();
            row.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            row.IsChecked = true;

            Assert.Contains("IsChecked", changed);
        }
    }
}
