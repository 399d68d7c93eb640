extern alias btsplus;
using Common;
using Xunit;
using TStepType = btsplus::BTSPLUS.TStepType;

namespace Steps.Tests
{
    /// <summary>
    /// The step editor's row types are the numbers the protocol sends: a simulation, control,
    /// sub-step or follow row is the server's step of that kind, and every protocol step lies
    /// below STSetEx, above which the editor counts a row as a control step.
    /// </summary>
    public class StepTypeNumberTests
    {
        [Fact]
        public void EditorRowTypesCarryTheProtocolStepNumbers()
        {
            Assert.Equal((int)TStepType.stSim, (int)StepType.type.STSimulationStart);
            Assert.Equal((int)TStepType.stCtrl, (int)StepType.type.STIPCtrl);
            Assert.Equal((int)TStepType.stSubStep, (int)StepType.type.STCSubStart);
            Assert.Equal((int)TStepType.stFollow, (int)StepType.type.STFollow);
            Assert.True((int)TStepType.stCRCVC < (int)StepType.type.STSetEx);
            Assert.Equal(StepType.type.CtrlSlcdCap, StepType.type.STSetEx + 1);
        }

        [Fact]
        public void HiddenControlStepsTakeNoStepNumber()
        {
            using (StepChangeInfoWnd wnd = new StepChangeInfoWnd())
            {
                wnd.SysConfig.sysSet.HideCtrlStepID = true;
                System.Collections.Generic.List<StepItem> items = new System.Collections.Generic.List<StepItem>();
                foreach (StepType.type t in new[] { StepType.type.CC, StepType.type.STIPCtrl, StepType.type.Rest, StepType.type.CtrlSlcdCap, StepType.type.End })
                {
                    StepItem item = new StepItem();
                    item.StepTypee = t;
                    items.Add(item);
                }
                wnd.RefreshStepID(items);
                Assert.Equal(new[] { 1, 0, 2, 0, 3 }, items.ConvertAll(i => i.StepID).ToArray());
            }
        }
    }
}
