/*
 * Builds one adapter whose PLC has an LED item writing multiple registers at 40001 with targets 1,
 * 2 and 3. It saves that adapter through StepXml and loads it back, then checks that the LED write
 * survives the round trip. It also shows the adapter in the LED grid window and changes the row's
 * function code there. That edit must write through to the LedSpecifyInfo the window was given,
 * without needing a save step.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Common;
using Steps;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The adapter model (a PLC with an LED item and its register writes): the configuration saved
    /// and read back, and the LED write grid's rule when a row's function code changes.
    /// </summary>
    public class AdapterLedTests
    {
        /// <summary>
        /// The three target values are what the single-register change later cuts down to one.
        /// </summary>
        private static AdapterInfo MakeAdapter()
        {
            LedSpecifyInfo info = new LedSpecifyInfo(AdapterEnum.ProtoTypes.Custom, false);
            info.FunType = AdapterEnum.FunTypes.WriteMultipleRegisters;
            info.RegAddr = "40001";
            info.ListLedTargetValue = new List<string> { "1", "2", "3" };
            AdapterLedItem item = new AdapterLedItem();
            item.ListLedSpecifyInfo.Add(info);
            AdapterPlc plc = new AdapterPlc();
            plc.Ip = "127.0.0.1";
            plc.Led.ListLedItem.Add(item);
            AdapterInfo adapter = new AdapterInfo();
            adapter.ListPlc.Add(plc);
            return adapter;
        }

        [Fact]
        public void AnAdapterConfigurationSavedAndLoadedBackKeepsItsLedWrites()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                StepXml.ToElement("AdapterInfo", MakeAdapter()).Save(path);
                AdapterInfo back = StepXml.FromElement<AdapterInfo>(XElement.Load(path));

                LedSpecifyInfo info = back.ListPlc[0].Led.ListLedItem[0].ListLedSpecifyInfo[0];
                Assert.Equal("127.0.0.1", back.ListPlc[0].Ip);
                Assert.Equal(AdapterEnum.FunTypes.WriteMultipleRegisters, info.FunType);
                Assert.Equal("40001", info.RegAddr);
                // The target values are joined with commas when read back as text.
                Assert.Equal("1,2,3", info.GetLedTargetValueStr());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ChangingALedWriteFromMultipleToSingleKeepsOnlyTheFirstValue()
        {
            AdapterInfo adapter = MakeAdapter();
            PlcNodeEx node = new PlcNodeEx();
            node.Plc = adapter.ListPlc[0];
            AdapterLedItem item = node.Plc.Led.ListLedItem[0];
            using (LedSpecifyInfoWnd wnd = new LedSpecifyInfoWnd())
            {
                wnd.Show();
                // SetCurrInfo binds the grid to this item's LED writes, so a cell edit changes the
                // item itself.
                wnd.SetCurrInfo(node, item);
                DataGridView grid = (DataGridView)wnd.Controls.Find("dataGridViewTCLSpecifyProtoInfo", true)[0];
                int col = grid.Columns["colFunType"].Index;
                // The cell takes the display text from TipText, not the enum value.
                grid.Rows[0].Cells[col].Value = AdapterEnum.TipText(AdapterEnum.FunTypes.WriteSingleRegister);

                LedSpecifyInfo info = item.ListLedSpecifyInfo[0];
                Assert.Equal(AdapterEnum.FunTypes.WriteSingleRegister, info.FunType);
                // A single-register write keeps only the first target value, "1", and drops the
                // rest.
                Assert.Equal(new List<string> { "1" }, info.ListLedTargetValue);
            }
        }
    }
}
