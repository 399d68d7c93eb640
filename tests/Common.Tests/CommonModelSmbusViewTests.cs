/*
 * Checks ViewSMBUS as an editing layer over an SMBUS. Rows built from a chip and its registers
 * show addresses and write data as hex text, and edits made on a row go back into the bus.
 * ChipViewSetSmbus copies either every register or only the ticked ones.
 */
using System.Collections.Generic;
using Xunit;

namespace Common.Tests
{
    public class CommonModelSmbusViewTests
    {
        [Fact]
        public void EditedRowsGoBackIntoTheBusAndOnlyTickedOnesWhenAsked()
        {
            SMBUS smbus = new SMBUS();
            Chip chip = new Chip { ChipName = "BQ40", ChipAddress = 0x16, AddressLength = 1 };
            Register volt = new Register { Name = "Voltage", Address = 0x09, AddressLength = 1, readWrite = SMBUS.RwType.Read };
            volt.listBit.Add(new BitRegister { Name = "V", StartBit = 0, Length = 16, Order = 1, dFactor = 0.001 });
            Register mode = new Register { Name = "Mode", Address = 0x03, AddressLength = 1, readWrite = SMBUS.RwType.Write };
            mode.WData.ListData = new List<byte> { 0x01, 0xA0 };
            chip.listReg.Add(volt);
            chip.listReg.Add(mode);
            smbus.listChip.Add(chip);

            ViewSMBUS view = new ViewSMBUS();
            view.ListChipView = view.GetListChipView(smbus);
            // 0x16 is shown as hex 16, and write bytes as hex pairs separated by spaces.
            Assert.Equal("16", ViewSMBUS.GetValue(ViewSMBUS.ColType.ChipAddress, view.ListChipView[0]));
            Assert.Equal("01 A0", ViewSMBUS.GetValue(ViewSMBUS.ColType.WriteContent, view.ListChipView[0].ListRegView[1]));
            // The register address is entered as hex, so 0A becomes 0x0A.
            view.ListChipView[0].ListRegView[0].SetValue(ViewSMBUS.ColType.RegAddress, "0A");
            view.ListChipView[0].ListRegView[0].Select = true;

            SMBUS all = new SMBUS();
            view.ChipViewSetSmbus(all, false);
            Assert.Equal(new uint[] { 0x0A, 0x03 }, all.listChip[0].listReg.ConvertAll(r => r.Address));
            Assert.Equal(1u, all.listChip[0].listReg[0].listBit[0].Order);
            Assert.Equal(new List<byte> { 0x01, 0xA0 }, all.listChip[0].listReg[1].WData.ListData);

            SMBUS ticked = new SMBUS();
            // With true, only the ticked Voltage row is copied, and none of its bits, which were
            // not ticked.
            view.ChipViewSetSmbus(ticked, true);
            Assert.Equal(new[] { "Voltage" }, ticked.listChip[0].listReg.ConvertAll(r => r.Name));
            Assert.Empty(ticked.listChip[0].listReg[0].listBit);
        }
    }
}
