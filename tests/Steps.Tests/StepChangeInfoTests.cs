using System.Collections.Generic;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// What an ATL protection save records: each protection value that differs, by its section and
    /// name, with the value before and after.
    /// </summary>
    public class StepChangeInfoTests
    {
        [Fact]
        public void OnlyTheChangedProtectionValuesAreListedWithTheirSection()
        {
            StepAtlPrt before = new StepAtlPrt();
            before.Atl.CCChg.P2Press = "100";
            StepAtlPrt after = new StepAtlPrt();
            after.Atl.CCChg.P2Press = "120";

            List<ChangeInfoPrt> list = new List<ChangeInfoPrt>();
            before.FindDifference(after, ref list);

            ChangeInfoPrt change = Assert.Single(list);
            Assert.Equal(StepChangeInfo.StepChangeType.CCChg, change.stepType);
            Assert.Equal("P2Press", change.prtType);
            Assert.Equal("100", change.OriginalValue);
            Assert.Equal("120", change.ModifyValue);
        }
    }
}
