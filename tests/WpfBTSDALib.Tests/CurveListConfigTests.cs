/*
 * Round-trips curve lists through an ini file. Two curves, each with one Y line, are saved under
 * the data-analysis section and read back. Order, axis type, visibility, colour and auxiliary ID
 * must all survive. Reading the compare section, which holds nothing, must give its default single
 * curve.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Common;
using Common.Nda;
using WpfCommon;
using Xunit;

namespace WpfBTSDALib.Tests
{
    /// <summary>
    /// The curve lists the data analysis starts with (App.AppRun -> CurveListConfig) and saves
    /// when its curves change; no WPF type is touched.
    /// </summary>
    public class CurveListConfigTests
    {
        /// <summary>
        /// Each call gives a new GUID-named ini path in a shared temp folder, so no two tests write
        /// the same file.
        /// </summary>
        private static string NewPath()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wpfbtsda-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Guid.NewGuid().ToString("N") + ".ini");
        }

        [Fact]
        public void SavedCurves_AreReadBackInTheirOrder_EachSectionOnItsOwn()
        {
            string path = NewPath();
            // The first curve carries a hidden green capacity line, so the read-back must restore
            // IsShow = false and the colour, not the defaults.
            CurveParam capacity = new CurveParam { LabelName = "cap", XType = Common.Nda.Curve.AxisType.TestTime, BackColor = Color.White };
            capacity.ListYLine.Add(new CurveLineParam { AxisType = Common.Nda.Curve.AxisType.Cap, Color = Color.Green, IsShow = false });
            CurveParam temp = new CurveParam { LabelName = "temp", XType = Common.Nda.Curve.AxisType.TotalTime };
            temp.ListYLine.Add(new CurveLineParam { AxisType = Common.Nda.Curve.AxisType.Temp, AuxID = 2 });

            // Both curves are written under SectionDA only; the compare section of the same file
            // is left empty.
            CurveListConfig.SaveCurveParamToIni(path, CurveListConfig.SectionDA, new List<CurveParam> { capacity, temp });
            List<CurveParam> read = CurveListConfig.GetCurveParamFromIni(path, CurveListConfig.SectionDA);

            // Read-back keeps the saved order: "cap" first, then "temp".
            Assert.Equal(new[] { "cap", "temp" }, read.ConvertAll(c => c.LabelName).ToArray());
            Assert.Equal(Common.Nda.Curve.AxisType.Cap, read[0].ListYLine[0].AxisType);
            Assert.False(read[0].ListYLine[0].IsShow);
            // Colours are compared as ARGB, because a Color read back from text need not be equal
            // to the named Color.Green.
            Assert.Equal(Color.Green.ToArgb(), read[0].ListYLine[0].Color.ToArgb());
            Assert.Equal(2, read[1].ListYLine[0].AuxID);
            // the compare's section holds nothing: it starts with voltage and current over time
            List<CurveParam> compare = CurveListConfig.GetCurveParamFromIni(path, CurveListConfig.SectionCompare);
            // An empty section still yields one curve rather than an empty list.
            Assert.Single(compare);
            Assert.Equal(Common.Nda.Curve.AxisType.TestTime, compare[0].XType);
            Assert.Equal(new[] { Common.Nda.Curve.AxisType.Volt, Common.Nda.Curve.AxisType.Curr },
                compare[0].ListYLine.ConvertAll(l => l.AxisType).ToArray());
        }
    }
}
