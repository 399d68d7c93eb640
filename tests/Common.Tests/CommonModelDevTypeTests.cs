/*
 * Checks several lookups: which type numbers select which protocol family for DevType, and that
 * text names convert back to types. It also checks which step types are charge or discharge steps,
 * which work states allow a start, and how a channel key finds its StepDefine.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Common.Tests
{
    public class CommonModelDevTypeTests
    {
        [Fact]
        public void TypeNumberDecidesTheProtocol()
        {
            Assert.True(DevType.Is9S(DevType.type.DevType83));
            Assert.False(DevType.IsPlus(DevType.type.DevType83));
            Assert.True(DevType.IsPlus(DevType.type.DevTypeMin));
            Assert.False(DevType.Is9S(DevType.type.DevTypeMin));
            // 82 cast to the enum belongs to neither family.
            Assert.False(DevType.Is9S((byte)82));
            Assert.False(DevType.IsPlus((byte)82));
        }

        [Fact]
        public void TypeTextReadsBack()
        {
            Assert.Equal(DevType.type.DevType83, DevType.TextToType(DevType.Text(DevType.type.DevType83)));
            // Unknown text yields the zero value of the enum rather than an exception.
            Assert.Equal((DevType.type)0, DevType.TextToType("no such device"));
        }

        [Fact]
        public void ProtocolStepTypesRunOnTheLowerMachine()
        {
            Assert.True(StepType.IsCharge(StepType.type.CCCV_CHG));
            Assert.True(StepType.IsDisCharge(StepType.type.CC_DCHG));
            Assert.False(StepType.IsCharge(StepType.type.Rest));
            Assert.True(StepType.IsZwjStep(StepType.type.CCCV_CHG));
            Assert.False(StepType.IsZwjStep(StepType.type.start));
            Assert.Equal(StepType.type.CCCV_CHG, StepType.GetStepType(StepType.Text(StepType.type.CCCV_CHG)));
        }

        [Fact]
        public void ChannelStartsOnlyWhenIdleStoppedOrProtected()
        {
            Assert.True(WorkType.AllowStart(WorkType.ToType(0)));
            Assert.True(WorkType.AllowStart(WorkType.ToType(2)));
            Assert.False(WorkType.AllowStart(WorkType.ToType(1)));
            Assert.False(WorkType.AllowStart(WorkType.ToType(3)));
        }

        [Fact]
        public void StepDefineIsFoundByChannelKey()
        {
            StepDefine a = new StepDefine { DevID = 1, UnitID = 2, ChlID = 3 };
            StepDefine b = new StepDefine { DevID = 1, UnitID = 2, ChlID = 4 };
            // Each define gets SetChlInfo before it is searched.
            a.SetChlInfo();
            b.SetChlInfo();
            List<StepDefine> list = new List<StepDefine> { a, b };
            // The key is DevID, UnitID and ChlID joined with hyphens. 1-2-4 is b, the second
            // entry, so index 1 comes back; an absent key gives -1.
            Assert.Equal(1, StepDefine.CheckIfChlExist(list, "1-2-4"));
            Assert.Equal(-1, StepDefine.CheckIfChlExist(list, "1-2-5"));
        }
    }
}
