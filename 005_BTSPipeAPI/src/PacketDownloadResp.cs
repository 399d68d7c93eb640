/*
 * Builds the reply XML for a data-download request: a channel header plus a list of recorded data
 * points, each with optional auxiliary, DBC, custom-group and SMBUS readings. Callers fill Chl and
 * ListDf, then call Encode. Encode writes the download element from the Chl tuple, then a list
 * element whose count equals ListDf.Count, then one data child per DfData in list order, and
 * finally hands the document to the base Encode for the returned string. The auxid value carried
 * in Chl decides whether the main electrical readings are written at all. The constructor taking a
 * PacketBase works on that packet's XML document instead of a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;
using BTS.PipeAPI;

/*
<root>
  <download devtype="0" devid="0" subdevid="0" chlid="0" testid="2" />
  <list count="2">
    <data seqid="xxx" stepid="xx" steptime="xx" volt="xx" curr="xx" aux_volt_01="xx" aux_vt_02="" />
    <data seqid="xxx" stepid="xx" steptime="xx" volt="xx" curr="xx" aux_volt_01="xx" aux_vt_02="" />
  </list>
</root>
*/

namespace BTS.PipeAPI
{
    public class PacketDownloadResp:PacketBase
    {
        /// <summary>
        /// One DBC signal reading; Encode writes each instance as its own DBC child of the data
        /// element, copying all five strings as attributes.
        /// </summary>
        public class DBCData
        {
            public string MessageName { get; set; }
            public string SignalName { get; set; }
            public string SignalRemark { get; set; }
            public string Value { get; set; }
            public string Unit { get; set; }
        }

        /// <summary>
        /// One SMBUS register-bit reading, written by Encode as an SMBUS child element with six
        /// string attributes.
        /// </summary>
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
        /// A named custom value, written by Encode as a DBCCustom child with custom_name and value
        /// attributes.
        /// </summary>
        public class GroupData
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// One recorded data point; Encode turns each instance into a single data element under
        /// list. Its four lists start empty and Encode loops over them directly, so the setters
        /// should not be given null.
        /// </summary>
        public class DfData
        {
            /// <summary>
            /// Key is used as an attribute name on the data element and Value as that attribute's
            /// text, so Key must be a legal XML attribute name.
            /// </summary>
            public class AuxData
            {
                public AuxData(string key, string value)
                {
                    Key = key;
                    Value = value;
                }
                public string Key { get; set; }
                public string Value { get; set; }
            }

            public UInt32 SeqID { get; set; }
            public string StepID { get; set; }
            public uint CycleID { get; set; }
            public StepType.type StepType { get; set; }
            public double TestTime { get; set; }
            public string ATime { get; set; }
            public double Volt { get; set; }
            public double Curr { get; set; }
            public double Cap { get; set; }
            public double Eng { get; set; }
            public double Temp { get; set; }
            private List<AuxData> _listAuxData = new List<AuxData>();
            public List<AuxData> ListAuxData
            {
                get { return _listAuxData; }
                set { _listAuxData = value; }
            }
            private List<DBCData> _listDbcData = new List<DBCData>();
            public List<DBCData> ListDbcData
            {
                get { return _listDbcData; }
                set { _listDbcData = value; }
            }
            private List<SmbusData> _listSmbusData= new List<SmbusData>();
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
        /// Item1 is the channel, Item2 is written as startpos, Item3 as count and Item4 as auxid. A
        /// zero Item4 makes Encode include volt, curr, cap and eng for every data point.
        /// </summary>
        private Tuple<Channel, UInt32, UInt32, int> _channel = new Tuple<Channel, UInt32, UInt32, int>(new Channel(),0,0,0);
        public Tuple<Channel, UInt32, UInt32, int> Chl
        { 
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>
        /// Data points in output order; the list element's count attribute is taken from this
        /// list's Count at the moment Encode runs.
        /// </summary>
        private List<DfData> _listDf = new List<DfData>();
        public List<DfData> ListDf
        {
            get { return _listDf; }
            set { _listDf = value; }
        }

        /// <summary>
        /// Wraps an already parsed packet by sharing its XmlDoc, so anything written by Encode goes
        /// into that same document.
        /// </summary>
        public PacketDownloadResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownloadResp()
        {
            _xmlDoc = NewXmlDoc();
            this.Cmd = "donwload_resp";
        }

        public override string Encode()
        {
            var root = GetRootNode();
            if (root != null)
            {
                // The channel header comes first; subdevid and chlid are taken from the channel's
                // display IDs, and startpos, count and auxid from the other tuple items.
                var chlNode = GetChlNode(_xmlDoc, root, "download", true, true);
                if (chlNode != null)
                {
                    SetAttribute(_xmlDoc, chlNode, "devtype", ((int)_channel.Item1.DevType).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "devid", (_channel.Item1.DevID).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "subdevid", (_channel.Item1.UnitIDDisplay).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "chlid", (_channel.Item1.ChlIDDisplay).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "testid", _channel.Item1.TestID.ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "startpos", _channel.Item2.ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "count", _channel.Item3.ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "auxid", _channel.Item4.ToString(), false);
                }

                chlNode = GetChlNode(_xmlDoc, root, "list", true, true);
                if (chlNode != null)
                {
                    // The count is written before the children and matches the number of items,
                    // e.g. two DfData entries give count="2" followed by two data elements.
                    SetAttribute(_xmlDoc, chlNode, "count", _listDf.Count.ToString(),false);
                    foreach (var data in _listDf)
                    {
                        var nodeData = GetChlNode(_xmlDoc, chlNode, "data",false);
                        if (nodeData != null)
                        {
                            SetAttribute(_xmlDoc, nodeData, "seqid", data.SeqID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeData, "stepid", data.StepID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeData, "cycleid", data.CycleID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeData, "steptype", GetStepType(data.StepType), false);
                            SetAttribute(_xmlDoc, nodeData, "testtime", data.TestTime.ToString(), false);
                            SetAttribute(_xmlDoc, nodeData, "atime", data.ATime, false);
                            // With auxid 0 the main readings are included. With any other auxid,
                            // e.g. 3, a data element carries only the identifier and time
                            // attributes plus the aux attributes and child elements below.
                            if (_channel.Item4 == 0)
                            {
                                SetAttribute(_xmlDoc, nodeData, "volt", data.Volt.ToString(), false);
                                SetAttribute(_xmlDoc, nodeData, "curr", data.Curr.ToString(), false);
                                SetAttribute(_xmlDoc, nodeData, "cap", data.Cap.ToString(), false);
                                SetAttribute(_xmlDoc, nodeData, "eng", data.Eng.ToString(), false);
                            }
                            //辅助通道数据
                            foreach (var aux in data.ListAuxData)
                            {
                                // Aux attributes are added after the fixed ones, one per entry,
                                // each named by its Key.
                                SetAttribute(_xmlDoc, nodeData, aux.Key, aux.Value, false);
                            }
                            //DBC数据
                            if (data.ListDbcData.Count > 0)
                            {
                                foreach (var item in data.ListDbcData)
                                {
                                    // A new DBC child is created for each item, so three signals
                                    // produce three sibling DBC elements inside the same data
                                    // element.
                                    XmlNode nodeDBC = GetChlNode(_xmlDoc,nodeData,"DBC",false);
                                    SetAttribute(_xmlDoc, nodeDBC, "message_name", item.MessageName, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "signal_name", item.SignalName, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "signal_remark", item.SignalRemark, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "value", item.Value, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "unit", item.Unit, false);
                                }
                            }
                            if (data.ListGroupData.Count > 0)
                            {
                                foreach (var item in data.ListGroupData)
                                {
                                    // Group values become DBCCustom children, placed after all DBC
                                    // children of the same data element.
                                    XmlNode nodeGroup = GetChlNode(_xmlDoc, nodeData, "DBCCustom", false);
                                    SetAttribute(_xmlDoc, nodeGroup, "custom_name", item.Name, false);
                                    SetAttribute(_xmlDoc, nodeGroup, "value", item.Value, false);
                                }
                            }

                            //SMBUS数据
                            if (data.ListSmbusData.Count > 0)
                            {
                                foreach (var item in data.ListSmbusData)
                                {
                                    // SMBUS children come last, one per item, after the DBC and
                                    // DBCCustom children.
                                    XmlNode nodeSmbus = GetChlNode(_xmlDoc, nodeData, "SMBUS", false);
                                    SetAttribute(_xmlDoc, nodeSmbus, "chip_name", item.ChipName, false);
                                    SetAttribute(_xmlDoc, nodeSmbus, "register_name", item.RegisterName, false);
                                    SetAttribute(_xmlDoc, nodeSmbus, "bit_name", item.BitName, false);
                                    SetAttribute(_xmlDoc, nodeSmbus, "bit_remark", item.BitRemark, false);
                                    SetAttribute(_xmlDoc, nodeSmbus, "value", item.Value, false);
                                    SetAttribute(_xmlDoc, nodeSmbus, "unit", item.Unit, false);
                                }
                            }
                        }
                    }
                }
            }
            // Returns the string produced by the base Encode once all nodes above are in place.
            return base.Encode();
        }
    }
}
