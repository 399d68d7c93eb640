/*
 * Checks how the PLC status classes map bits to status names, and how a backup copy compares with
 * the live one slot by slot.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonDevicePlcTests
    {
        [Fact]
        public void N2StatusBitsAbove31AreTheParameterWords()
        {
            Device.PlcN2Status plc = new Device.PlcN2Status();
            plc.Status = 1u << 20;
            plc.Param = new uint[] { 1u << 31 };

            Assert.True(plc.GetStatus(Device.PlcStatus24Ch.StatusType.低真空A));
            Assert.False(plc.GetStatus(Device.PlcStatus24Ch.StatusType.高真空A));
            // Names past the 32 bits of Status are read from Param, here bit 31 of its first word.
            Assert.True(plc.GetStatus(Device.PlcStatus24Ch.StatusType.Status64));
        }

        [Fact]
        public void BackupSeesAChangeOnlyInItsOwnSlot()
        {
            Device.PlcMiniCell plc = new Device.PlcMiniCell();
            Device.PlcMiniCell backup = new Device.PlcMiniCell();
            backup.Clone(plc);
            plc.ListStatus[8] = 1;

            Assert.True(plc.GetPlcStatus(Device.PlcMiniCell.type.Cap_FLg_Cur, 1));
            // Index 8 of ListStatus belongs to slot 1, so only slot 1 differs from the copy taken
            // before the change.
            Assert.False(backup.Equal(plc, 1));
            Assert.True(backup.Equal(plc, 0));
        }
    }
}
