using System.Drawing;
using BTSDALib;
using Common;
using WpfBTSDALib.Models;
using Xunit;

namespace WpfBTSDALib.Tests
{
    /// <summary>
    /// The file list of the curve compare: each source (a channel or a data file) is one row with its load state,
    /// name, cycle and step counts and its four line colours (no WPF type is touched).
    /// </summary>
    public class CurveCompareRowTests
    {
        [Fact]
        public void ChannelNotYetRead_ShowsTheStateBeforeTheChannel()
        {
            var chl = new Channel { DevID = 2, UnitID = 1, ChlID = 5 };
            var item = new CurverComperItem(chl);

            var row = new CurveCompareFileModel(item);

            Assert.Equal("(" + Common.Resource.Resource.unLoaded + ")" + chl, row.FileName);
            Assert.Equal("0", row.CycleCount);
            Assert.Equal("0", row.StepCount);
        }

        [Fact]
        public void CsvFileRead_ShowsItsNameAndTheLineColours()
        {
            var item = new CurverComperItem("/data/cell 7.csv") { OpenStatuss = CurverComperItem.OpenStatus.LoadOK };
            item.Colors[0] = Color.Red;
            item.Colors[3] = Color.Blue;
            item.ListStep.Add(new Common.Nda.Curve.StepParam());

            var row = new CurveCompareFileModel(item);

            Assert.Equal("cell 7", row.FileName);
            Assert.Equal("1", row.StepCount);
            Assert.Equal(Color.Red, row.Color1);
            Assert.Equal(Color.Blue, row.Color4);
        }

        [Fact]
        public void FileThatFailedToLoad_IsMarked()
        {
            var item = new CurverComperItem("/data/cell.dat") { OpenStatuss = CurverComperItem.OpenStatus.Failed };

            var row = new CurveCompareFileModel(item);

            Assert.Equal("(" + Common.Resource.Resource.loadFailed + ")cell", row.FileName);
        }
    }
}
