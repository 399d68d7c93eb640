using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An external PLC adapter: its connection and the elements it reads and writes.
    /// </summary>
    public class AdapterPlc
    {
        public string CommTimeout { get; set; } = "";

        public AdapterEnum.CommTypes CommType { get; set; }

        public string DevAddr { get; set; } = "";

        public CommErrJudgeLogic ErrJudgeLogic { get; set; } = new CommErrJudgeLogic();

        public string FrameCommInterval { get; set; } = "";

        public string Ip { get; set; } = "";

        public AdapterLed Led { get; set; } = new AdapterLed();

        public AdapterPlcPlcRead PlcRead { get; set; } = new AdapterPlcPlcRead();

        public AdapterPlcWrite PlcWrite { get; set; } = new AdapterPlcWrite();

        public string Port { get; set; } = "";

        public AdapterEnum.ProtoTypes ProtoType { get; set; }

        public string Remark { get; set; } = "";

        public string RepeatReadNum { get; set; } = "";

        public AdapterTempFollow TempFollow { get; set; } = new AdapterTempFollow();

        public AdapterEnum.Types Type { get; set; }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AdapterPlc Clone()
        {
            return StepXml.FromElement<AdapterPlc>(StepXml.ToElement("AdapterPlc", this));
        }

        /// <summary>
        /// How many read messages the PLC has under its protocol.
        /// </summary>
        public int GetPlcReadMsgCount()
        {
            return PlcRead == null ? 0 : PlcRead.GetMsgCount(ProtoType);
        }

        /// <summary>
        /// The PLC's name in the tree: "PLC1" for position 0.
        /// </summary>
        public string GetTextName(int index)
        {
            return string.Format("PLC{0}", index + 1);
        }

        /// <summary>
        /// The PLC's tooltip: its address (IP:port), device address and remark, one a line.
        /// </summary>
        public string GetToolTipText()
        {
            List<string> lines = new List<string>();
            lines.Add(string.Format("{0}:{1}", Ip, Port));
            if (!string.IsNullOrWhiteSpace(DevAddr))
            {
                lines.Add(DevAddr);
            }
            if (!string.IsNullOrWhiteSpace(Remark))
            {
                lines.Add(Remark);
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// The read values of the PLC (0-based index), one per signal of its read messages under
        /// its protocol, in message order.
        /// </summary>
        public List<AdapterReadElement> GetReadElements(int plcIndex)
        {
            List<AdapterReadElement> list = new List<AdapterReadElement>();
            if (PlcRead == null)
            {
                return list;
            }
            List<AdapterSignal> signals = new List<AdapterSignal>();
            if (ProtoType == AdapterEnum.ProtoTypes.Custom)
            {
                foreach (ReadCustomMsg msg in PlcRead.ListCustomMsg)
                {
                    signals.AddRange(msg.ListSignal);
                }
            }
            else
            {
                foreach (ReadSpecifyMsg msg in PlcRead.ListSpecifyMsg)
                {
                    signals.AddRange(msg.ListSignal);
                }
            }
            foreach (AdapterSignal signal in signals)
            {
                int level;
                int.TryParse(signal.LevelIndex, out level);
                list.Add(new AdapterReadElement { PlcIndex = plcIndex, LevelIndex = level, Name = signal.Name, Unit = signal.Unit });
            }
            return list;
        }

        /// <summary>
        /// Whether changing to the given protocol crosses between the custom (frame) protocol and
        /// the function-code protocols, whose messages are kept in different lists.
        /// </summary>
        public bool IsCustomChange(AdapterEnum.ProtoTypes protoType)
        {
            return (ProtoType == AdapterEnum.ProtoTypes.Custom) != (protoType == AdapterEnum.ProtoTypes.Custom);
        }

        /// <summary>
        /// After a change across custom and function-code protocols: the lists the new protocol
        /// does not use are cleared (read and write messages, LED and temperature-follow infos).
        /// </summary>
        public void CustomChange(AdapterEnum.ProtoTypes protoType)
        {
            bool bCustom = protoType == AdapterEnum.ProtoTypes.Custom;
            if (bCustom)
            {
                PlcRead.ListSpecifyMsg.Clear();
                PlcWrite.ListSpecifyMsg.Clear();
            }
            else
            {
                PlcRead.ListCustomMsg.Clear();
                PlcWrite.ListCustomMsg.Clear();
            }
            foreach (AdapterLedItem item in Led.ListLedItem)
            {
                if (bCustom)
                {
                    item.ListLedSpecifyInfo.Clear();
                }
                else
                {
                    item.ListLedCustomInfo.Clear();
                }
            }
            foreach (AdapterTempFollowItem item in TempFollow.ListTempFollowItem)
            {
                if (bCustom)
                {
                    item.ListTempFollowSpecifyInfo.Clear();
                }
                else
                {
                    item.ListTempFollowCustomInfo.Clear();
                }
            }
        }

        /// <summary>
        /// After a change between function-code protocols: a read or write message whose function
        /// code the new protocol does not offer takes the first code it offers.
        /// </summary>
        public void FunTypeChange(AdapterEnum.ProtoTypes protoType)
        {
            List<AdapterEnum.FunTypes> listRead = AdapterEnum.GetAllFunTypes(protoType, true);
            List<AdapterEnum.FunTypes> listWrite = AdapterEnum.GetAllFunTypes(protoType, false);
            foreach (ReadSpecifyMsg msg in PlcRead.ListSpecifyMsg)
            {
                if (!listRead.Contains(msg.FunType) && listRead.Count > 0)
                {
                    msg.FunType = listRead[0];
                }
            }
            foreach (WriteSpecifyMsg msg in PlcWrite.ListSpecifyMsg)
            {
                if (!listWrite.Contains(msg.FunType) && listWrite.Count > 0)
                {
                    msg.FunType = listWrite[0];
                }
            }
        }
    }
}
