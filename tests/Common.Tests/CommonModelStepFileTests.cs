/*
 * Round-trips step programs through XmlStep and XmlStep9 in a per-test temp folder, created by the
 * constructor and removed with its contents by Dispose. The first test saves a Step with a charge
 * step and an end step, then checks that header fields, step types and text limits come back. The
 * second does the same for a Step9. The third checks that XmlStep returns null rather than
 * throwing for a file saved by XmlStep9 and for a missing file.
 */
using System;
using System.IO;
using Xunit;

namespace Common.Tests
{
    public class CommonModelStepFileTests : IDisposable
    {
        private readonly string _dir;

        public CommonModelStepFileTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "CommonModelStep_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void SavedStepFileLoadsBack()
        {
            Step step = new Step();
            step.TestName = "cell 1";
            step.StartStepID = 2;
            // A fresh GUID is stored, so equality after loading shows it was written rather than
            // made anew.
            step.GUID = Guid.NewGuid();
            StepItem charge = new StepItem();
            charge.StepID = 1;
            charge.StepTypee = StepType.type.CCCV_CHG;
            charge.Prt.prtVoltH = "4.25";
            charge.Limit.limitTime = "3600";
            step.ListStep.Add(charge);
            StepItem end = new StepItem();
            end.StepID = 2;
            end.StepTypee = StepType.type.End;
            step.ListStep.Add(end);

            string file = Path.Combine(_dir, "a.xml");
            // SaveStepFile reports success as a bool, and LoadStepFile returns a Step built from
            // the file.
            Assert.True(XmlStep.SaveStepFile(file, step, "8.0"));
            Step back = XmlStep.LoadStepFile(file, "");

            Assert.NotNull(back);
            Assert.Equal("cell 1", back.TestName);
            Assert.Equal(2, back.StartStepID);
            Assert.Equal(step.GUID, back.GUID);
            Assert.Equal(2, back.ListStep.Count);
            Assert.Equal(StepType.type.CCCV_CHG, back.ListStep[0].StepTypee);
            Assert.Equal("4.25", back.ListStep[0].Prt.prtVoltH);
            Assert.Equal("3600", back.ListStep[0].Limit.limitTime);
            Assert.Equal(StepType.type.End, back.ListStep[1].StepTypee);
        }

        [Fact]
        public void Saved9SStepFileLoadsBack()
        {
            Step9 step = new Step9();
            step.TestName = "9s";
            step.StartStepID = 3;
            step.ListStep.Add(new StepItem9());

            string file = Path.Combine(_dir, "b.xmlx");
            XmlStep9 xml = new XmlStep9();
            Assert.True(xml.SaveStep(file, step, "9.1"));
            Step9 back = new XmlStep9().LoadStep(file);

            Assert.NotNull(back);
            Assert.Equal("9s", back.TestName);
            Assert.Equal(3, back.StartStepID);
            Assert.Single(back.ListStep);
        }

        [Fact]
        public void FileOfAnotherKindIsRefused()
        {
            string file = Path.Combine(_dir, "c.xmlx");
            Assert.True(new XmlStep9().SaveStep(file, new Step9(), "9.1"));

            Assert.Null(XmlStep.LoadStepFile(file, ""));
            // On refusal, LoadStepFile leaves a non-empty error code in the static ErrCode.
            Assert.NotEqual("", XmlStep.ErrCode);
            Assert.Null(XmlStep.LoadStepFile(Path.Combine(_dir, "missing.xml"), ""));
        }
    }
}
