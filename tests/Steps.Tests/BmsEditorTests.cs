using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Steps;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The BMS message editors and their models: a CAN signal's value typed into the CAN editor's
    /// grid goes into the signal with its raw value, within the signal's range; an SMBus write
    /// register edited in the write panel goes back into the bus; the CAN and RS485 editors give
    /// their packages back.
    /// </summary>
    public class BmsEditorTests
    {
        [Fact]
        public void SignalValueTypedInTheCanGridGoesIntoTheSignalAsRawValueWithinItsRange()
        {
            Common.DBC dbc = new Common.DBC();
            DBCMessage msg = new DBCMessage { Name = "BMS_1", nMessage_Id = 0x18FF50E5 };
            // Motorola (Order 0), 12 bits, most significant bit at bit 7: bytes 0 and the high
            // nibble of byte 1.
            msg.vSignals.Add(new DBCSignal { strName = "PackCurr", iStartBit = 7, iLength = 12, Order = 0, IsSigned = true, dFactor = 0.5, dOffset = 0, dMininum = -1000, dMaxinum = 1000 });
            // Intel (Order 1), 8 bits from bit 16.
            msg.vSignals.Add(new DBCSignal { strName = "Soc", iStartBit = 16, iLength = 8, Order = 1, dFactor = 0.4, dOffset = 0, dMininum = 0, dMaxinum = 100 });
            dbc.messages.Add(msg);

            DBCview view = new DBCview();
            view.dbcData = dbc;
            view.listDBCViewInfo = view.GetAllDBCViewInfo(dbc);
            DBCview.Info curr = view.listDBCViewInfo[0];
            DBCview.Info soc = view.listDBCViewInfo[1];

            curr.strValue = "-12.5";
            Assert.True(dbc.ValueFromInfo(curr));
            soc.strValue = "80";
            Assert.True(dbc.ValueFromInfo(soc));
            Assert.Equal("FE7", curr.RawValue);

            // A value outside the signal's range is refused and the row shows the signal's value.
            soc.strValue = "120";
            Assert.False(dbc.ValueFromInfo(soc));
            Assert.Equal("80", soc.strValue);

            // The layout grid draws the Motorola signal from its most significant bit down through
            // byte 0 and on into the top of byte 1; the Intel one from bit 16 up.
            Assert.Equal(new uint[] { 7, 6, 5, 4, 3, 2, 1, 0, 15, 14, 13, 12 }, msg.vSignals[0].GetBitIndex());
            Assert.Equal(new uint[] { 16, 17, 18, 19, 20, 21, 22, 23 }, msg.vSignals[1].GetBitIndex());
            Assert.Equal(-12.5, msg.vSignals[0].dValue);
            Assert.Equal(200ul, msg.vSignals[1].nRawValue);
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

        [Fact]
        public void ClearingTheChipsMarksTheSmbusFileChanged()
        {
            using (SmbusBinDataEdit edit = new SmbusBinDataEdit(new SMBUS(), BinDataWnd.ShowMode.RightSend))
            {
                edit.Show();
                Assert.False(edit.Text.EndsWith("*"));
                // Right-click on the chip grid, Clear: the title marks the file unsaved.
                DataGridView chips = (DataGridView)edit.Controls.Find("dataGridViewChip", true)[0];
                chips.ContextMenuStrip.Items["ChipMenuItemClear"].PerformClick();
                Assert.EndsWith("*", edit.Text);
            }
        }

        [Fact]
        public void CanEditorGivesBackThePackageWithTheTickedSignalsOnly()
        {
            Common.DBC dbc = new Common.DBC();
            dbc.CanID = 2;
            DBCMessage msg = new DBCMessage { Name = "BMS_1", nMessage_Id = 0x100 };
            msg.vSignals.Add(new DBCSignal { strName = "Volt", iStartBit = 0, iLength = 16, Order = 1, dFactor = 0.001, dMaxinum = 65 });
            msg.vSignals.Add(new DBCSignal { strName = "Temp", iStartBit = 16, iLength = 8, Order = 1, dOffset = -40, dMininum = -40, dMaxinum = 215 });
            msg.vSignals.Add(new DBCSignal { strName = "Soc", iStartBit = 24, iLength = 8, Order = 1, dFactor = 0.4, dMaxinum = 100 });
            dbc.messages.Add(msg);
            // The package is kept in a file; the step holds Volt and Soc of it.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bms_" + System.Guid.NewGuid().ToString("N") + ".dbc");
            dbc.DBCFilePath = path;
            Assert.True(XmlDBC.SaveFile(dbc, "test", 0));
            Common.DBC selected = dbc.Clone();
            selected.messages[0].vSignals.RemoveAt(1);
            selected.messages[0].vSignals[1].dValue = 80;

            using (CanDbcEdit edit = new CanDbcEdit(new SysConfigParam(), selected, CanDbcEdit.ShowMode.SendMode, new Grouping()))
            {
                Assert.True(edit.btnOk_Click());
                Common.DBC sent = edit.SendDBCinfo;
                Assert.Equal(2u, sent.CanID);
                Assert.Single(sent.messages);
                Assert.Equal(new[] { "Volt", "Soc" }, sent.messages[0].vSignals.ConvertAll(p => p.strName));
                // Signals 0 and 2 of the source message were chosen.
                Assert.Equal(5ul, sent.messages[0].DataSigIndex);
                Assert.Equal(80, sent.messages[0].vSignals[1].dValue);
            }
            System.IO.File.Delete(path);
        }

        [Fact]
        public void BusWindowGivesBackTheRs485PackageWithItsBusNumber()
        {
            Common.DBC rs485 = new Common.DBC();
            rs485.sendType = Common.DBC.Type.rs485;
            rs485.CanID = 3;
            DBCMessage msg = new DBCMessage { Name = "Query", ResLen = 7 };
            msg.ListBinData.AddRange(new byte[] { 0x01, 0x03, 0x00, 0x10 });
            rs485.messages.Add(msg);

            using (NetCommItem item = new NetCommItem(new SysConfigParam()))
            {
                item.DicCount = new Dictionary<NetCommItem.Type, int> { { NetCommItem.Type.RS485, 1 } };
                item.ListRs485 = new List<Common.DBC> { rs485 };
                item.ShowType = CanDbcEdit.ShowMode.EditMode;
                item.Show();
                Assert.True(item.btnOk_Click());
                Common.DBC back = item.ListRs485[0];
                // The RS485 editor of the tab worked on a copy and gave it back.
                Assert.NotSame(rs485, back);
                Assert.Equal(3u, back.CanID);
                Assert.Equal(Common.DBC.Type.rs485, back.sendType);
                Assert.Equal(new List<byte> { 0x01, 0x03, 0x00, 0x10 }, back.messages[0].ListBinData);
            }
        }
    }
}
