/*
 * Checks that a device UID packs a device type and an ID and splits back into them, that Channel
 * keeps DevUid in step with DevType and DevID, and that the IP and subnet-mask validators work.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonSettingsDevUidTests
    {
        [Fact]
        public void DeviceUidIsMadeAndSplitBack()
        {
            uint uid = ValueValidate.MakeDevUid(0x53, 513);

            // 830513 is 0x53, which is 83, followed by 513 written as four decimal digits.
            Assert.Equal(830513u, uid);
            Assert.Equal((ushort)513, ValueValidate.GetDevIDFromDevUid(uid));
            Assert.Equal((byte)0x53, ValueValidate.GetDevTypeFromDevUid(uid));
            // The channel model files a device under the same key.
            Assert.Equal(Device.MakeDevUid((DevType.type)0x53, 513), uid);
        }

        [Fact]
        public void ChannelTakesTypeAndNumberFromAUid()
        {
            Channel chl = new Channel();
            // Setting DevUid alone fills both DevType and DevID.
            chl.DevUid = ValueValidate.MakeDevUid(7, 9999);

            Assert.Equal((DevType.type)7, chl.DevType);
            Assert.Equal((ushort)9999, chl.DevID);
            Assert.Equal(ValueValidate.MakeDevUid(7, 9999), chl.DevUid);
        }

        [Fact]
        public void AddressAndMaskChecks()
        {
            Assert.True(ValueValidate.IsIP("127.0.0.1"));
            // An octet above 255 fails, and so does an address with only three octets.
            Assert.False(ValueValidate.IsIP("127.0.0.256"));
            Assert.False(ValueValidate.IsIP("127.0.1"));
            Assert.True(ValueValidate.IsSubNetMask("255.255.255.0"));
            // A mask whose set bits do not run unbroken from the top fails.
            Assert.False(ValueValidate.IsSubNetMask("255.0.255.0"));
        }
    }
}
