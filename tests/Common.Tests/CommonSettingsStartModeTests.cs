using Xunit;
using static Common.SystemSet;

namespace Common.Tests
{
    public class CommonSettingsStartModeTests
    {
        [Fact]
        public void AutoLineModesAreThoseThatOpenTheAutoLineWindow()
        {
            // A mode the client opens the auto-line window for, a Plus mode, the mode a caller
            // excepts from the group, and the plain client.
            Assert.True(IsAutoLineStartMode(StartMode.MM352_10));
            Assert.True(IsAutoLineStartMode(StartMode.MiniCellPlus));
            Assert.True(IsAutoLineStartMode(StartMode.QR_Wechat));
            Assert.False(IsAutoLineStartMode(StartMode.Normal));
        }

        [Fact]
        public void CustomerGroupsFollowTheNamesAndTheCallersExceptions()
        {
            Assert.True(IsFTW(StartMode.FTW768));
            Assert.False(IsFTW(StartMode.SOFTWARE_CX));
            // The callers test the Style variants beside the group, so they are not in it.
            Assert.True(IsTJ_Space(StartMode.TJ_Space_DCR));
            Assert.False(IsTJ_Space(StartMode.TJ_SpaceStyle2));
            // A caller excepts TwoShelfAllCapTest from the ATL modes, so it is one.
            Assert.True(IsAtl(StartMode.TwoShelfAllCapTest));
            Assert.False(IsAtl(StartMode.CATLGroup));
            Assert.True(IsCATL(StartMode.CATLGroup));
        }
    }
}
