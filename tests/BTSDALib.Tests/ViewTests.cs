/*
 * Drives the WinForms views in process. It checks ChildFrame opening a written data file into its
 * record, step and cycle grids and its curve chart, and its axis scale setting. It also checks
 * MainFrame opening files handed to it by a second copy of the program or on its command line. The
 * message test builds the copy-data structure in unmanaged memory and pushes it straight into
 * WndProc through a subclass, so no second process or message loop is needed. Each frame is shown
 * first so it has a window handle.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BTSDALib.Tests
{
    public class ViewTests
    {
        [Fact]
        public void ChildFrameShowsRecordsStepsCyclesAndTheCurve()
        {
            using (ChildFrame frame = new ChildFrame())
            {
                Assert.True(frame.OpenFile(TestFiles.TwoCycles(".nda")));
                // Two cycles of three steps at five records give 30 records, 6 steps and 2 cycles.
                Assert.Equal(30, frame.GridRecord.RowCount);
                Assert.Equal(6, frame.GridStep.Rows.Count);
                Assert.Equal(2, frame.GridCycle.Rows.Count);
                Assert.Equal(2, frame.CurveChart.GraphPane.CurveList.Count);
                ValmeDex.LineItem volt = (ValmeDex.LineItem)frame.CurveChart.GraphPane.CurveList[0];
                // The step times lie end to end (in ms): record 18 is 3 min into the fourth step.
                Assert.Equal(30, volt.AllPointX.Count);
                // Record 18, at index 17, is three minutes into the fourth step: three whole steps
                // of 300 s plus 180 s, times 1000 for ms. Its voltage is that charge's third
                // value, 3.9 V.
                Assert.Equal((3 * 300 + 180) * 1000, volt.AllPointX[17], 6);
                Assert.Equal(3.9, volt.AllPointY[17], 6);
            }
        }

        [Fact]
        public void TheScaleSetGivesAnAxisItsRangeAndRefusesABadOne()
        {
            using (ChildFrame frame = new ChildFrame())
            {
                Assert.True(frame.OpenFile(TestFiles.TwoCycles(".nda")));
                ZedGraph.Scale volt = frame.CurveChart.GraphPane.YAxisList[0].Scale;
                // A valid min and max pair sets the range of the Y1 axis.
                Assert.True(frame.ApplyScale("Y1", "3.5", "4.2"));
                Assert.Equal(3.5, volt.Min);
                Assert.Equal(4.2, volt.Max);
                // A non-numeric min and a min above its max both return false, and Y1 keeps its
                // earlier range.
                Assert.False(frame.ApplyScale("Y1", "x", "4.2"));
                Assert.False(frame.ApplyScale("Y2", "2", "1"));
                Assert.Equal(3.5, volt.Min);
            }
        }

        private class TestMainFrame : MainFrame
        {
            public TestMainFrame() : base(new string[0])
            {
            }

            /// <summary>
            /// Exposes the protected WndProc so the test can deliver a message synchronously.
            /// </summary>
            public void Send(ref Message m)
            {
                WndProc(ref m);
            }
        }

        /// <summary>
        /// What a second copy sends: its arguments joined by "####", tagged 9000.
        /// </summary>
        [Fact]
        public void ASecondCopysFilesOpenInTheFirst()
        {
            using (TestMainFrame frame = new TestMainFrame())
            {
                frame.Show();
                WndDefine.COPYDATASTRUCT_NDA cd = new WndDefine.COPYDATASTRUCT_NDA();
                cd.dwData = (IntPtr)9000;
                cd.lpData = TestFiles.TwoCycles(".nda") + "####" + TestFiles.TwoCycles(".ndax");
                // The byte size of the string in two-byte characters, plus one.
                cd.cbData = cd.lpData.Length * 2 + 1;
                // The structure is marshaled into unmanaged memory, as it would arrive from
                // another process. fDeleteOld is false because the block is newly allocated.
                IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(cd));
                try
                {
                    Marshal.StructureToPtr(cd, p, false);
                    Message m = Message.Create(frame.Handle, WndDefine.WM_COPYDATA, IntPtr.Zero, p);
                    frame.Send(ref m);
                }
                finally
                {
                    // DestroyStructure frees the memory marshaled for the string field before the
                    // block itself is freed.
                    Marshal.DestroyStructure(p, typeof(WndDefine.COPYDATASTRUCT_NDA));
                    Marshal.FreeHGlobal(p);
                }
                // Both files in the message opened as child windows, each with 30 records.
                Assert.Equal(2, frame.MdiChildren.Length);
                Assert.All(frame.MdiChildren.Cast<ChildFrame>(), c => Assert.Equal(30, c.GridRecord.RowCount));
                frame.Close();
            }
        }

        /// <summary>
        /// The client's download window starts the program on a data file with its options joined to it ("file"####LANGUAGE=n).
        /// </summary>
        [Fact]
        public void TheFileTheClientStartsTheProgramOnOpens()
        {
            // The ####LANGUAGE=0 suffix is split off, and only the file part opens.
            using (MainFrame frame = new MainFrame(new[] { TestFiles.TwoCycles(".ndax") + "####LANGUAGE=0" }))
            {
                frame.Show();
                Assert.Equal(30, Assert.IsType<ChildFrame>(Assert.Single(frame.MdiChildren)).GridRecord.RowCount);
                frame.Close();
            }
        }
    }
}
