using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Steps;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The BMS message editors' models: a CAN signal's value typed into the CAN editor's grid goes
    /// into a frame by the signal's DBC layout and comes back; an SMBus write register edited in
    /// the write panel goes back into the bus.
    /// </summary>
    public class BmsEditorTests
    {
        [Fact]
        public void SignalValueTypedInTheCanGridIsEncodedIntoTheFrameAndDecodedBack()
        {
            Common.GARRAVEX garravex = new Common.GARRAVEX();
            GARRAVEXMessage msg = new GARRAVEXMessage { Name = "BMS_1", nMessage_Id = 0x18FF50E5 };
            // Motorola (Order 0), 12 bits, most significant bit at bit 7: bytes 0 and the high
            // nibble of byte 1.
            msg.vSignals.Add(new GARRAVEXSignal { strName = "PackCurr", iStartBit = 7, iLength = 12, Order = 0, IsSigned = true, dFactor = 0.5, dOffset = 0, dMininum = -1000, dMaxinum = 1000 });
            // Intel (Order 1), 8 bits from bit 16.
            msg.vSignals.Add(new GARRAVEXSignal { strName = "Soc", iStartBit = 16, iLength = 8, Order = 1, dFactor = 0.4, dOffset = 0, dMininum = 0, dMaxinum = 100 });
            garravex.messages.Add(msg);

            DBCview view = new DBCview();
            view.garravexData = garravex;
            view.listGARRAVEXViewInfo = view.GetAllGARRAVEXViewInfo(garravex);
            DBCview.Info curr = view.listGARRAVEXViewInfo[0];
            DBCview.Info soc = view.listGARRAVEXViewInfo[1];

            curr.strValue = "-12.5";
            Assert.True(garravex.ValueFromInfo(curr));
            soc.strValue = "80";
            Assert.True(garravex.ValueFromInfo(soc));
            Assert.Equal("FE7", curr.RawValue);

            // A value outside the signal's range is refused and the row shows the signal's value.
            soc.strValue = "120";
            Assert.False(garravex.ValueFromInfo(soc));
            Assert.Equal("80", soc.strValue);

            byte[] frame = new byte[8];
            foreach (GARRAVEXSignal sig in msg.vSignals)
            {
                sig.Encode(frame);
            }
            Assert.Equal(new byte[] { 0xFE, 0x70, 0xC8, 0, 0, 0, 0, 0 }, frame);

            GARRAVEXSignal back = msg.vSignals[0].Clone();
            GARRAVEXSignal backSoc = msg.vSignals[1].Clone();
            back.dValue = 0;
            backSoc.dValue = 0;
            Assert.Equal(-12.5, back.Decode(frame));
            Assert.Equal(80, backSoc.Decode(frame), 6);
        }

        [Fact]
        public void WritePanelEditsGoBackIntoTheSmbusWriteRegister()
        {
            RegisterView regView = new RegisterView(true, SMBUS.RwType.Write);
            regView.Name = "Mode";
            regView.Add = "03";
            regView.AddLen = "1";
            using (RegisterWriteWnd wnd = new RegisterWriteWnd())
            {
                wnd.RefreshData(regView);
                ((ComboBox)wnd.Controls.Find("comboBoxWriteType", true)[0]).SelectedIndex = 1;
                wnd.Controls.Find("txtInterval", true)[0].Text = "3";
                Control content = wnd.Controls.Find("txtContent", true)[0];
                content.Text = "1a0b";
                Assert.Equal("1A 0B", content.Text);
                wnd.GetData(regView);
            }

            Register reg = regView.ToRegister(false);
            Assert.Equal(SMBUS.RwType.Write, reg.readWrite);
            Assert.Equal(DataProcess.Mode.ByTimeValue, reg.WData.ProcessMode);
            Assert.Equal(3u, reg.WData.Interval);
            Assert.Equal(new List<byte> { 0x1A, 0x0B }, reg.WData.ListData);
        }
    }
}
