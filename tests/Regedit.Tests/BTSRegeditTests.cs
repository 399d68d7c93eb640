using System;
using Regedit;
using Xunit;

namespace Regedit.Tests
{
    public class BTSRegeditTests
    {
        /// <summary>
        /// A registration code whose check part does not match the rest is refused, and a
        /// program holding it counts as unregistered and timed out, with no start modes.
        /// </summary>
        [Fact]
        public void WrongRegistrationCodeIsRefused()
        {
            // check part (11) + date 20260101 + 30 days + 12 months + user 0001 + modes FF
            string wrong = "G0000000000" + "20260101" + "30" + "12" + "0001" + "FF";
            Assert.False(BTSRegedit.IsRegeditCodeValid(wrong));
            Assert.False(BTSRegedit.IsRegeditCodeValid(wrong.Substring(0, 26)));

            BTSRegedit regedit = new BTSRegedit();
            regedit.RegeditCode = wrong;
            regedit.RegeditTime = DateTime.Now;
            Assert.False(regedit.IsRegedited);
            Assert.True(regedit.TimeOut);
            Assert.Equal(string.Empty, regedit.SerinalCode);
            Assert.Empty(regedit.StartMode);
        }
    }
}
