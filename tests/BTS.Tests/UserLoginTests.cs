using Xunit;

namespace BTS.Tests
{
    public class UserLoginTests
    {
        /// <summary>
        /// The rights code of the authority database (64 bytes as hex) read the way a MySQL login
        /// reads it (UserLogin.hexStringToByte, BackwardSolutionlPepodomCode): bit n of the stored
        /// code grants right n + 1, so each bit moves up one place, across byte bounds.
        /// </summary>
        [Fact]
        public void StoredRightBitNGrantsRightNPlusOne()
        {
            byte[] stored = new byte[64];
            stored[0] = UserLogin.hexStringToByte("81")[0];
            stored[2] = UserLogin.hexStringToByte("0F")[0];

            byte[] rights = UserLogin.BackwardSolutionlPepodomCode(stored);

            Assert.Equal(64, rights.Length);
            Assert.Equal(0x02, rights[0]);
            Assert.Equal(0x01, rights[1]);
            Assert.Equal(0x1E, rights[2]);
            Assert.Equal(0x00, rights[3]);
        }
    }
}
