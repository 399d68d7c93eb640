/*
 * Exercises AdapterInfo's write and read element lists and the functions built on them.
 * MakeAdapter gives an empty first PLC and a second PLC with a value message and a custom message,
 * so indexes and filtering can be seen. Functions keep elements that refer back to messages.
 * Saving and loading, or refreshing from the element lists, must keep those links or drop elements
 * that no longer match.
 */
using System.Collections.Generic;
using System.IO;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The adapter's write elements and functions: which messages may serve as extra actions, a
    /// function's value count, and functions with extra actions saved and read back.
    /// </summary>
    public class AdapterFunctionTests
    {
        /// <summary>
        /// PLC index 1 holds setTemp, a specify message at level 2, and start, a custom message at
        /// level 1; PLC index 0 is left empty on purpose.
        /// </summary>
        private static AdapterInfo MakeAdapter()
        {
            AdapterInfo info = new AdapterInfo();
            AdapterPlc plc = new AdapterPlc();
            WriteSpecifyMsg setValue = new WriteSpecifyMsg(AdapterEnum.ProtoTypes.Custom, false);
            setValue.Name = "setTemp";
            setValue.LevelIndex = "2";
            plc.PlcWrite.ListSpecifyMsg.Add(setValue);
            plc.PlcWrite.ListCustomMsg.Add(new WriteCustomMsg { Name = "start", LevelIndex = "1" });
            info.ListPlc.Add(new AdapterPlc());
            info.ListPlc.Add(plc);
            return info;
        }

        [Fact]
        public void OnlyMessagesWithoutValuesAreOfferedAsExtraActions()
        {
            AdapterInfo info = MakeAdapter();

            // Elements of PLC 1 come out as specify messages first, then custom ones, and their
            // text level index is parsed to an int.
            List<AdapterWriteElement> all = info.GetListWriteElement(1, false);
            Assert.Equal(new[] { "setTemp", "start" }, all.ConvertAll(p => p.Name));
            Assert.Equal(2, all[0].LevelIndex);
            // The PLC string counts from one, so index 1 shows as "PLC2".
            Assert.Equal("PLC2", all[0].GetPlcString());

            // Asking only for messages without values leaves start and drops setTemp.
            AdapterWriteElement action = Assert.Single(info.GetListWriteElement(1, true));
            Assert.Equal("start", action.Name);
            // An index past the PLC list gives an empty list rather than an error.
            Assert.Empty(info.GetListWriteElement(5, false));
            // The level indexes come back as 1 then 2, although the messages list level 2 first.
            Assert.Equal(new[] { "1", "2" }, info.LookLevelIndex(1));

            // The overload taking a PLC returns one entry per PLC and puts the PLC passed in, as
            // the same instance, at its own position.
            List<AdapterPlc> plcs = info.GetListWriteElement(info.ListPlc[1], true);
            Assert.Equal(2, plcs.Count);
            Assert.Same(info.ListPlc[1], plcs[1]);
            Assert.Empty(plcs[0].PlcWrite.ListSpecifyMsg);
        }

        [Fact]
        public void AWriteFunctionWithExtraActionsIsSavedAndLoadedBackAndFollowsItsElements()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                AdapterInfo info = MakeAdapter();
                List<AdapterWriteElement> elements = info.GetListWriteElement(1, false);
                // The action element wraps setTemp and runs start as its extra action.
                AdapterWriteActionElement set = new AdapterWriteActionElement(elements[0]);
                set.ListExtraAction.Add(elements[1]);
                WriteFunItems fun = new WriteFunItems { FunName = "temp", Unit = "C" };
                fun.ListWriteItem.Add(set);
                info.WriteFuns.ListWriteFunItem.Add(fun);
                // One element gives one write value; the extra action does not add a value.
                Assert.Equal(1, fun.GetWriteDataCount());

                XmlAdapter.SaveFile(info, path, "test", CommonCtrl.FormStyle.SkinMac);
                AdapterInfo back = XmlAdapter.LoadFile(path);
                WriteFunItems backFun = Assert.Single(back.WriteFuns.ListWriteFunItem);
                AdapterWriteActionElement backSet = Assert.Single(backFun.ListWriteItem);
                Assert.Equal("setTemp", backSet.Name);
                Assert.Equal(1, backSet.PlcIndex);
                // The extra action is named by its PLC string and message name, joined with a
                // dash.
                Assert.Equal("PLC2-start", backSet.GetExtraActionStr());
                Assert.Equal(1, backFun.GetWriteDataCount());

                // The message is renamed: the function no longer finds its element and drops it.
                back.ListPlc[1].PlcWrite.ListSpecifyMsg[0].Name = "setTemp2";
                // RefreshElementInfo matches each function item against the current element list
                // and drops the items it cannot find.
                back.WriteFuns.RefreshElementInfo(back.GetListWriteElement(1, false));
                Assert.Empty(backFun.ListWriteItem);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ReadValuesAreNumberedAcrossPlcsAndFunctionsFollowThem()
        {
            AdapterInfo info = new AdapterInfo();
            AdapterPlc custom = new AdapterPlc { ProtoType = AdapterEnum.ProtoTypes.Custom };
            ReadCustomMsg frame = new ReadCustomMsg();
            frame.ListSignal.Add(new AdapterSignal { Name = "volt", LevelIndex = "1", Unit = "V" });
            custom.PlcRead.ListCustomMsg.Add(frame);
            AdapterPlc registers = new AdapterPlc { ProtoType = AdapterEnum.ProtoTypes.AdapterProtocol };
            ReadSpecifyMsg read = new ReadSpecifyMsg(AdapterEnum.ProtoTypes.AdapterProtocol);
            read.ListSignal.Add(new AdapterSignal { Name = "temp", LevelIndex = "3", Unit = "C" });
            read.ListSignal.Add(new AdapterSignal { Name = "press", LevelIndex = "3", Unit = "kPa" });
            registers.PlcRead.ListSpecifyMsg.Add(read);
            info.ListPlc.Add(custom);
            info.ListPlc.Add(registers);

            // GetElement rebuilds ListReadElement from every PLC's read signals, custom and
            // register alike.
            info.GetElement();
            Assert.Equal(new[] { "volt", "temp", "press" }, info.ListReadElement.ConvertAll(p => p.Name));
            // GloIndex counts signals across all PLCs in order, while PlcIndex and LevelIndex keep
            // where each signal came from.
            Assert.Equal(new[] { 0, 1, 2 }, info.ListReadElement.ConvertAll(p => p.GloIndex));
            Assert.Equal(1, info.ListReadElement[2].PlcIndex);
            Assert.Equal(3, info.ListReadElement[2].LevelIndex);

            ReadFunItems fun = new ReadFunItems { FunName = "env" };
            // The function holds clones, so removing a signal does not remove them directly; the
            // refresh has to do it.
            fun.ListReadItem.Add(info.ListReadElement[1].Clone());
            fun.ListReadItem.Add(info.ListReadElement[2].Clone());
            info.ReadFuns.ListReadFunItem.Add(fun);
            read.ListSignal.RemoveAt(0);

            // The refresh renumbers the read elements, drops the function item whose signal is
            // gone, and gives press its new GloIndex of 1.
            info.GetAndRefreshElementInfo();
            AdapterReadElement left = Assert.Single(fun.ListReadItem);
            Assert.Equal("press", left.Name);
            Assert.Equal(1, left.GloIndex);
        }
    }
}
