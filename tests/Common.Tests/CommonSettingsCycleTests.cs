using Xunit;

namespace Common.Tests
{
    public class CommonSettingsCycleTests
    {
        [Fact]
        public void LoopCellIsReadAfterItsLabel()
        {
            string start = string.Format("{0}:{1}", Common.Resource.Resource.startStep, 3);
            string count = string.Format("{0}:{1}", Common.Resource.Resource.cycleCount, 0);

            Assert.Equal("3", ValueValidate.GetCycleValue(start, 1));
            Assert.True(ValueValidate.IsCycle(start, 1));
            // The count cell's label is not the start step's, and a count of 0 is no count.
            Assert.False(ValueValidate.IsCycle(start, 2));
            Assert.False(ValueValidate.IsCycle(count, 2));
        }
    }
}
