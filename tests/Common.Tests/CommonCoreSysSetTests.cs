/*
 * Checks that FindDifference, called on a deep copy made by Serializer.CloneObject, names each
 * changed SystemSet setting with its old and new text.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Common.Tests
{
    public class CommonCoreSysSetTests
    {
        [Fact]
        public void ChangedSettingsAreFoundAgainstACopy()
        {
            SystemSet current = new SystemSet();
            SystemSet old = Serializer.CloneObject(current);

            current.ShowDevType = true;
            current.ListStepType.Clear();

            List<SysSet.SysChangeInfo> changes = new List<SysSet.SysChangeInfo>();
            old.FindDifference(current, ref changes);

            // Names are sorted ordinally so the test does not depend on the order FindDifference
            // reports them in. Bool values come back as their ToString text.
            Assert.Equal(new[] { "ListStepType", "ShowDevType" }, changes.Select(c => c.setItem).OrderBy(n => n, System.StringComparer.Ordinal));
            SysSet.SysChangeInfo show = changes.Find(c => c.setItem == "ShowDevType");
            Assert.Equal("False", show.OriginalValue);
            Assert.Equal("True", show.ModifyValue);
        }
    }
}
