/*
 * Checks that StepJump accepts a step of the loaded Step on OK. The private btnOK_Click is called
 * by reflection with a null sender and null args, and the dialog ends with OK and StepID still 3.
 */
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class StepJumpTests
    {
        [Fact]
        public void JumpDialogHandsBackAStepOfTheLoadedFile()
        {
            Step step = new Step();
            step.ListStep.Add(new StepItem { StepID = 1 });
            step.ListStep.Add(new StepItem { StepID = 2 });
            step.ListStep.Add(new StepItem { StepID = 3 });
            using (StepJump wnd = new StepJump())
            {
                wnd.SetStep(step);
                // 3 is one of the three loaded StepIDs, so OK takes it as a step of the file.
                wnd.StepID = 3;
                typeof(StepJump).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { null, null });

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal(3, wnd.StepID);
            }
        }
    }
}
