using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The step editor's job: a step list made in the editor is saved to a step file and opened
    /// again with the same steps.
    /// </summary>
    public class StepEditFileTests
    {
        private static StepItem Item(StepType.type t, Action<StepLimitItem> set)
        {
            StepItem item = new StepItem { StepTypee = t };
            set(item.Limit);
            return item;
        }

        [Fact]
        public void StepListMadeInTheEditorIsSavedAndOpenedAgain()
        {
            SysConfigParam config = new SysConfigParam();
            config.Init();
            Step made = new Step();
            made.ListStep.Add(Item(StepType.type.CCChg, l => { l.limitCurr = "1000"; l.limitVolt = "4200"; l.cutoffCurr = "50"; }));
            made.ListStep.Add(Item(StepType.type.Rest, l => { l.limitTime = "600"; }));
            made.ListStep.Add(Item(StepType.type.CCD, l => { l.limitCurr = "1000"; l.cutoffVolt = "3000"; }));
            made.ListStep.Add(Item(StepType.type.Cycle, l => { l.startStepID = "1"; l.cycleCount = "3"; }));
            made.ListStep.Add(Item(StepType.type.End, l => { }));

            string file = Path.Combine(Path.GetTempPath(), "stepedit_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (StepEdit editor = new StepEdit(config))
                {
                    editor.Show();
                    editor.SetStep(made, false);
                    ((TextBox)editor.Controls.Find("txtCreator", true)[0]).Text = "tester";
                    Assert.True(editor.SaveStepFile(file, editor.GetStep()));
                }

                using (StepEdit editor = new StepEdit(config))
                {
                    editor.Show();
                    Assert.True(editor.LoadStepFile(file));
                    Step back = editor.GetStep();

                    Assert.Equal("tester", back.Creator);
                    Assert.Equal(made.ListStep.Select(s => s.StepTypee), back.ListStep.Select(s => s.StepTypee));
                    Assert.Equal(1000, double.Parse(back.ListStep[0].Limit.limitCurr));
                    Assert.Equal(4200, double.Parse(back.ListStep[0].Limit.limitVolt));
                    Assert.Equal(600, double.Parse(back.ListStep[1].Limit.limitTime));
                    Assert.Equal(3000, double.Parse(back.ListStep[2].Limit.cutoffVolt));
                    Assert.Equal("1", back.ListStep[3].Limit.startStepID);
                    Assert.Equal("3", back.ListStep[3].Limit.cycleCount);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
