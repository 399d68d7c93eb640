/*
 * Encodes PacketGetSvrBackupFileName for two device types and checks where the DevID lands in the
 * packet head, and that decoding restores it.
 */
using System.Collections.Generic;
using UPGRADE_ZWJ;
using Xunit;

namespace Upgrade.Tests
{
    public class UpgradeZwjPacketTests
    {
        [Fact]
        public void FromDeviceType27OnTheDeviceIdCarriesTheUnitInItsHighByte()
        {
            // For type 30, DevID 0x0205 is split: the low byte 5 goes to the 16-bit device field
            // in bytes 14 and 15, and the high byte 2 goes to the unit byte at 16.
            PacketGetSvrBackupFileName fixture = new PacketGetSvrBackupFileName(30) { DevID = 0x0205 };
            List<byte> data = new List<byte>();
            fixture.Encode(data);
            // Device 5 in the head's device field, unit 2 in its unit field.
            Assert.Equal(5, data[14] | (data[15] << 8));
            Assert.Equal(2, data[16]);
            PacketGetSvrBackupFileName decoded = new PacketGetSvrBackupFileName(0);
            // Decode must report a positive result, and it rejoins unit and device into the
            // original 0x0205.
            Assert.True(decoded.Decode(data.ToArray()) > 0);
            Assert.Equal(0x0205, decoded.DevID);

            // For type 5 the whole DevID stays in the device field (0x0205, that is 517) and the
            // unit byte is 0.
            PacketGetSvrBackupFileName cabinet = new PacketGetSvrBackupFileName(5) { DevID = 0x0205 };
            data.Clear();
            cabinet.Encode(data);
            Assert.Equal(0x0205, data[14] | (data[15] << 8));
            Assert.Equal(0, data[16]);
        }
    }
}
