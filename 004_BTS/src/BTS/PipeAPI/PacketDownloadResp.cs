/*
 * Builds the XML response to a download request: a channel identity with a start position, count
 * and aux id, followed by a list of recorded data rows. Each row can carry DBC signal, custom
 * group and SMBUS entries. Callers fill Chl and ListDf and then call Encode. Encode writes a
 * "download" node and a "list" node under the root and then hands off to PacketBase.Encode for the
 * final string. The nested classes only hold values, and Encode reads them without changing them.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketDownloadResp : PacketBase
    {
        /// <summary>
        /// Item1 is the channel identity, Item2 is written as startpos, Item3 as count and Item4 as
        /// auxid. The default is a new Channel with all three numbers zero.
        /// </summary>
        private Tuple<Common.Channel, uint, uint, int> _channel = new Tuple<Common.Channel, uint, uint, int>(new Common.Channel(), 0, 0, 0);
        public Tuple<Common.Channel, uint, uint, int> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// Rows are written into the list node in list order. An empty list still gives a list node
        /// with count 0.
        /// </summary>
        private List<DfData> _listDf = new List<DfData>();
        public List<DfData> ListDf
        {
            get { return _listDf; }
            set { _listDf = value; }
        }
        /// <summary>
        /// Holds one DBC signal reading. Every field is a string that Encode writes unchanged into
        /// the attribute of the same meaning.
        /// </summary>
        public class DBCData
        {
            public string MessageName { get; set; }
            public string SignalName { get; set; }
            public string SignalRemark { get; set; }
            public string Value { get; set; }
            public string Unit { get; set; }
        }
        public class SmbusData
        {
            public string ChipName { get; set; }
            public string RegisterName { get; set; }
            public string BitName { get; set; }
            public string BitRemark { get; set; }
            public string Value { get; set; }
            public string Unit { get; set; }
        }
        /// <summary>
        /// A named custom value. Encode writes it as a DBCCustom element, with Name going into
        /// custom_name.
        /// </summary>
        public class GroupData
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
        /// <summary>
        /// One recorded row. The three child lists start empty, so Encode can test their Count
        /// directly as long as no caller assigns null to them.
        /// </summary>
        public class DfData
        {
            public uint SeqID { get; set; }
            public uint StepID { get; set; }
            public uint CycleID { get; set; }
            public Common.StepType.type StepType { get; set; }
            public double TestTime { get; set; }
            public string ATime { get; set; }
            public double Volt { get; set; }
            public double Curr { get; set; }
            public double Cap { get; set; }
            public double Eng { get; set; }
            public double Temp { get; set; }
            private List<DBCData> _listDbcData = new List<DBCData>();
            public List<DBCData> ListDbcData
            {
                get { return _listDbcData; }
                set { _listDbcData = value; }
            }
            private List<SmbusData> _listSmbusData = new List<SmbusData>();
            public List<SmbusData> ListSmbusData
            {
                get { return _listSmbusData; }
                set { _listSmbusData = value; }
            }
            private List<GroupData> _listGroupData = new List<GroupData>();
            public List<GroupData> ListGroupData
            {
                get { return _listGroupData; }
                set { _listGroupData = value; }
            }
        }
        /// <summary>
        /// Wraps the XML document of an existing packet, so Encode adds nodes to that document
        /// instead of starting a new one.
        /// </summary>
        public PacketDownloadResp(PacketBase cmd) { _xmlDoc = cmd.XmlDoc; }
        /// <summary>
        /// Starts with a new document and sets the command name for this packet type.
        /// </summary>
        public PacketDownloadResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "donwload_resp";
        }
        public override string Encode()
        {
            // When there is no root, nothing is added and the base encoding of the unchanged
            // document is returned.
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode node = GetChlNode(_xmlDoc, root, "download");
                if (node != null)
                {
                    // DevType is written as its integer value, not its enum name. UnitID goes out
                    // under the subdevid attribute.
                    SetAttribute(_xmlDoc, node, "devtype", ((int)_channel.Item1.DevType).ToString());
                    SetAttribute(_xmlDoc, node, "devid", _channel.Item1.DevID.ToString());
                    SetAttribute(_xmlDoc, node, "subdevid", _channel.Item1.UnitID.ToString());
                    SetAttribute(_xmlDoc, node, "chlid", _channel.Item1.ChlID.ToString());
                    SetAttribute(_xmlDoc, node, "testid", _channel.Item1.TestID.ToString());
                    SetAttribute(_xmlDoc, node, "startpos", _channel.Item2.ToString());
                    SetAttribute(_xmlDoc, node, "count", _channel.Item3.ToString());
                    SetAttribute(_xmlDoc, node, "auxid", _channel.Item4.ToString());
                }
                node = GetChlNode(_xmlDoc, root, "list");
                if (node != null)
                {
                    // count is the number of entries in ListDf and is written before any data
                    // node, so 3 rows give count="3".
                    SetAttribute(_xmlDoc, node, "count", _listDf.Count.ToString());
                    foreach (var it in _listDf)
                    {
                        // Each row gets one data element. If that node comes back null, the row
                        // and its sub-lists are skipped, but count already includes the row.
                        XmlNode nodeData = GetChlNode(_xmlDoc, node, "data");
                        if (nodeData == null) continue;
                        SetAttribute(_xmlDoc, nodeData, "seqid", it.SeqID.ToString());
                        SetAttribute(_xmlDoc, nodeData, "stepid", it.StepID.ToString());
                        SetAttribute(_xmlDoc, nodeData, "cycleid", it.CycleID.ToString());
                        SetAttribute(_xmlDoc, nodeData, "steptype", GetStepType(it.StepType));
                        // The double fields are formatted with ToString() under the current
                        // culture, so the decimal separator follows the machine's regional
                        // settings.
                        SetAttribute(_xmlDoc, nodeData, "testtime", it.TestTime.ToString());
                        SetAttribute(_xmlDoc, nodeData, "atime", it.ATime);
                        SetAttribute(_xmlDoc, nodeData, "volt", it.Volt.ToString());
                        SetAttribute(_xmlDoc, nodeData, "curr", it.Curr.ToString());
                        SetAttribute(_xmlDoc, nodeData, "cap", it.Cap.ToString());
                        SetAttribute(_xmlDoc, nodeData, "eng", it.Eng.ToString());
                        SetAttribute(_xmlDoc, nodeData, "temp", it.Temp.ToString());
                        // Sub-elements go out per row in a fixed order: every DBC entry first,
                        // then DBCCustom from ListGroupData, then SMBUS. This order does not
                        // follow the order in which the list properties are declared.
                        if (it.ListDbcData.Count > 0)
                        {
                            foreach (var subit in it.ListDbcData)
                            {
                                XmlNode nodeSubData = GetChlNode(_xmlDoc, nodeData, "DBC");
                                SetAttribute(_xmlDoc, nodeSubData, "message_name", subit.MessageName);
                                SetAttribute(_xmlDoc, nodeSubData, "signal_name", subit.SignalName);
                                SetAttribute(_xmlDoc, nodeSubData, "signal_remark", subit.SignalRemark);
                                SetAttribute(_xmlDoc, nodeSubData, "value", subit.Value);
                                SetAttribute(_xmlDoc, nodeSubData, "unit", subit.Unit);
                            }
                        }
                        if (it.ListGroupData.Count > 0)
                        {
                            foreach (var subit in it.ListGroupData)
                            {
                                // ListGroupData entries are written under the element name
                                // DBCCustom, and GroupData.Name maps to custom_name.
                                XmlNode nodeSubData = GetChlNode(_xmlDoc, nodeData, "DBCCustom");
                                SetAttribute(_xmlDoc, nodeSubData, "custom_name", subit.Name);
                                SetAttribute(_xmlDoc, nodeSubData, "value", subit.Value);
                            }
                        }
                        if (it.ListSmbusData.Count > 0)
                        {
                            foreach (var subit in it.ListSmbusData)
                            {
                                // Each SMBUS element carries six attributes, which come from the
                                // SmbusData fields in their declared order.
                                XmlNode nodeSubData = GetChlNode(_xmlDoc, nodeData, "SMBUS");
                                SetAttribute(_xmlDoc, nodeSubData, "chip_name", subit.ChipName);
                                SetAttribute(_xmlDoc, nodeSubData, "register_name", subit.RegisterName);
                                SetAttribute(_xmlDoc, nodeSubData, "bit_name", subit.BitName);
                                SetAttribute(_xmlDoc, nodeSubData, "bit_remark", subit.BitRemark);
                                SetAttribute(_xmlDoc, nodeSubData, "value", subit.Value);
                                SetAttribute(_xmlDoc, nodeSubData, "unit", subit.Unit);
                            }
                        }
                    }
                }
            }
            return base.Encode();
        }
    }
}
