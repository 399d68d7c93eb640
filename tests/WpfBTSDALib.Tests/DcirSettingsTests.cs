/*
 * Checks what the DCIR settings keep. Line type, template path and a parameter column are saved
 * through DcirConfig and then reloaded. A row list edited straight in the ini is parsed up to its
 * first non-number. The test also checks which step kinds a DCIR pair may use, and that a step
 * turns a limit current into a C rate of its capacity.
 */
using System;
using System.IO;
using BTSDALib.DCIR;
using Common;
using Xunit;

namespace WpfBTSDALib.Tests
{
    /// <summary>
    /// What the DCIR view (WinDCIR, WinDCIRStepSet) keeps and offers: its settings file, the step kinds a pair may
    /// name, a limit current shown as a C rate.
    /// </summary>
    public class DcirSettingsTests
    {
        [Fact]
        public void Settings_KeepLineTypeTemplateAndLayout_AndALayoutListEndsAtTheFirstNonNumber()
        {
            // A fresh GUID path means Load starts with no file; the finally block removes whatever
            // Save wrote.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                // Save takes no path, so the config keeps the path it was loaded from.
                DcirConfig cfg = DcirConfig.Load(path);
                cfg.LineTypee = LineType.type.Invariant_Step;
                cfg.DcirTemplatePath = "tpl.xlsx";
                cfg.DcirParamCol[(int)SystemDA.DcirParamType.DCIR] = 9;
                cfg.Save();

                DcirConfig back = DcirConfig.Load(path);
                Assert.Equal(LineType.type.Invariant_Step, back.LineTypee);
                Assert.Equal("tpl.xlsx", back.DcirTemplatePath);
                Assert.Equal(9, back.DcirParamCol[(int)SystemDA.DcirParamType.DCIR]);

                // Written straight into the ini, bypassing DcirConfig. Parsing stops at "x", so
                // the 5 after it is dropped too.
                IniFile.Write(path, "DCIR", "DcirParamRow", "2,3,x,5");
                Assert.Equal(new[] { 2, 3 }, DcirConfig.Load(path).DcirParamRow);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void PairSteps_AreRestChargeAndDischarge_NotControlSteps()
        {
            Assert.Contains(StepType.type.Rest, StepType.DcirSteps);
            Assert.Contains(StepType.type.CC_Chg, StepType.DcirSteps);
            Assert.Contains(StepType.type.CC_DChg, StepType.DcirSteps);
            Assert.DoesNotContain(StepType.type.Cycle, StepType.DcirSteps);
            Assert.DoesNotContain(StepType.type.End, StepType.DcirSteps);
        }

        [Fact]
        public void LimitCurrent_IsShownAsCRateOfTheMultipleCapacity_EmptyWithoutCapacity()
        {
            // Both values are converted to base units and passed as strings, the form GetRate and
            // MultCap use.
            string curr = SystemUnit.ToBaseValue(2.5, Unit.UnitIndex.A).ToString();
            Step step = new Step { MultCap = SystemUnit.ToBaseValue(5, Unit.UnitIndex.Ah).ToString() };

            // 2.5 A over a 5 Ah multiple capacity gives a 0.5 C rate; the base-unit scaling
            // cancels out.
            Assert.Equal("0.5", step.GetRate(curr));
            // A step with no MultCap yields an empty string, not zero.
            Assert.Equal(string.Empty, new Step().GetRate(curr));
        }
    }
}
