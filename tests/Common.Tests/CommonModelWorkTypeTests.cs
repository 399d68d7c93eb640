/*
 * Checks which work states let a test move off a channel (paused, not running) and onto one (idle,
 * not protected), and that a running channel counts as in process and refuses updates.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonModelWorkTypeTests
    {
        [Fact]
        public void TestMovesOnlyFromAHeldChannelToAFreeOne()
        {
            Assert.True(WorkType.AllowMoveFrom(WorkType.type.Pause) && WorkType.AllowMoveTo(WorkType.type.Idle));
            Assert.False(WorkType.AllowMoveFrom(WorkType.type.Running));
            Assert.False(WorkType.AllowMoveTo(WorkType.type.Protect));
            Assert.True(WorkType.type.Running.IsProcess());
            Assert.False(WorkType.AllowUpdate(WorkType.type.Running));
        }
    }
}
