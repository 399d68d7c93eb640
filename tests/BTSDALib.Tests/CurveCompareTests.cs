/*
 * Writes a two-step file through TestFiles and checks that CurverComper.ReadVoltCurve joins the
 * steps into one voltage curve on a running time axis. For a path that does not exist it returns
 * null.
 */
using System;
using System.IO;
using Xunit;

namespace BTSDALib.Tests
{
    public class CurveCompareTests
    {
        [Fact]
        public void TheCompareLaysEachStepsTimeAfterTheStepsBefore()
        {
            string path = TestFiles.Write(".nda", Tuple.Create(1u, (byte)1, (byte)1), Tuple.Create(1u, (byte)2, (byte)2));
            try
            {
                ZedGraph.PointPairList points = CurverComper.ReadVoltCurve(path);
                Assert.Equal(2 * TestFiles.RecordsPerStep, points.Count);
                // The discharge step's first record (60 s into it) comes after the charge's 300 s.
                Assert.Equal(360, points[TestFiles.RecordsPerStep].X, 3);
                Assert.Equal(4.0, points[TestFiles.RecordsPerStep].Y, 3);
                // A path that was never written gives null rather than throwing.
                Assert.Null(CurverComper.ReadVoltCurve(path + ".gone"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
