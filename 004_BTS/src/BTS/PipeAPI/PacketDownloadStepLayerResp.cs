/*
 * Builds the response to a step-layer download: the channel identity, then one data element per
 * step. Each step carries sequence ids, timing, start and end voltage and current, capacity,
 * energy and DCIR, and may add DBC, custom and SMBUS entries. Callers fill Chl and ListStepData
 * and then call Encode. Encode writes under the root and then defers to PacketBase.Encode. The
 * nested DBCData, GroupData and SmbusData mirror the ones inside PacketDownloadResp but are
 * separate types, so instances of one cannot go into the other's lists.
 */
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketDownloadStepLayerResp : PacketBase
    {
        private Common.Channel _channel = new Common.Channel();
        public Common.Channel Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// Steps are encoded in list order. The list Count is written as the list node's count.
        /// </summary>
        private List<StepData> _listStepData = new List<StepData>();
        public List<StepData> ListStepData
        {
            get { return _listStepData; }
            set { _listStepData = value; }
        }
        public class DBCData
        {
            public string MessageName { get; set; }
            public string SignalName { get; set; }
            public string SignalRemark { get; set; }
            public string Value { get; set; }
            public string Unit { get; set; }
        }
        public class GroupData
        {
            public string Name { get; set; }
            public string Value { get; set; }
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
        /// Per-step values that Encode writes as they are, with no unit scaling. The three child
        /// lists start empty, so Encode can test their Count unless a caller assigns null to them.
        /// </summary>
        public class StepData
        {
            public uint StartSeqID { get; set; }
            public uint EndSeqID { get; set; }
            public uint StepIndex { get; set; }
            public uint StepID { get; set; }
            public uint CycleID { get; set; }
            public Common.StepType.type StepType { get; set; }
            public double StepTime { get; set; }
            public string EndATime { get; set; }
            public double StartVolt { get; set; }
            public double EndVolt { get; set; }
            public double StartCurr { get; set; }
            public double EndCurr { get; set; }
            public double Cap { get; set; }
            public double Eng { get; set; }
            public double Dcir { get; set; }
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
        };

        /// <summary>
        /// Reuses the document of the given packet, so Encode adds nodes to it.
        /// </summary>
        public PacketDownloadStepLayerResp(PacketBase cmd) { _xmlDoc = cmd.XmlDoc; }
        /// <summary>
        /// Starts with a new document and sets the response command name.
        /// </summary>
        public PacketDownloadStepLayerResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "downloadStepLayer_resp";
        }
        public override string Encode()
        {
            // When there is no root, nothing is written and the base encoding of the unchanged
            // document is returned.
            XmlNode root = GetRootNode();
            if (root != null)
            {
                // The channel node uses the same element name as the request, downloadStepLayer,
                // not a _resp variant.
                XmlNode node = GetChlNode(_xmlDoc, root, "downloadStepLayer");
                if (node != null)
                {
                    // DevType is written as its integer value, and UnitID is written under
                    // subdevid.
                    SetAttribute(_xmlDoc, node, "devtype", ((int)_channel.DevType).ToString());
                    SetAttribute(_xmlDoc, node, "devid", _channel.DevID.ToString());
                    SetAttribute(_xmlDoc, node, "subdevid", _channel.UnitID.ToString());
                    SetAttribute(_xmlDoc, node, "chlid", _channel.ChlID.ToString());
                    SetAttribute(_xmlDoc, node, "testid", _channel.TestID.ToString());
                }
                node = GetChlNode(_xmlDoc, root, "list");
                if (node != null)
                {
                    // count is taken from the list before the loop, so a step whose data node
                    // comes back null is still counted but not written.
                    SetAttribute(_xmlDoc, node, "count", _listStepData.Count.ToString());
                    foreach (var item in _listStepData)
                    {
                        XmlNode nodeData = GetChlNode(_xmlDoc, node, "data");
                        // If the data node is null, the whole step is skipped, including its
                        // sub-lists.
                        if (nodeData != null)
                        {
                            SetAttribute(_xmlDoc, nodeData, "startseqid", item.StartSeqID.ToString());
                            SetAttribute(_xmlDoc, nodeData, "endseqid", item.EndSeqID.ToString());
                            SetAttribute(_xmlDoc, nodeData, "stepindex", item.StepIndex.ToString());
                            SetAttribute(_xmlDoc, nodeData, "stepid", item.StepID.ToString());
                            SetAttribute(_xmlDoc, nodeData, "cycleid", item.CycleID.ToString());
                            SetAttribute(_xmlDoc, nodeData, "steptype", GetStepType(item.StepType));
                            // StepTime and the other double fields are formatted with ToString()
                            // under the current culture, so the decimal separator depends on the
                            // machine's regional settings.
                            SetAttribute(_xmlDoc, nodeData, "steptime", item.StepTime.ToString());
                            // EndATime is already a string and is written unchanged.
                            SetAttribute(_xmlDoc, nodeData, "endatime", item.EndATime);
                            SetAttribute(_xmlDoc, nodeData, "startvolt", item.StartVolt.ToString());
                            SetAttribute(_xmlDoc, nodeData, "endvolt", item.EndVolt.ToString());
                            SetAttribute(_xmlDoc, nodeData, "startcurr", item.StartCurr.ToString());
                            SetAttribute(_xmlDoc, nodeData, "endcurr", item.EndCurr.ToString());
                            SetAttribute(_xmlDoc, nodeData, "cap", item.Cap.ToString());
                            SetAttribute(_xmlDoc, nodeData, "eng", item.Eng.ToString());
                            // Dcir is a double and is formatted the same way as the other
                            // measurements.
                            SetAttribute(_xmlDoc, nodeData, "dcir", item.Dcir.ToString());
                            // For each step the sub-elements go out in a fixed order: DBC, then
                            // DBCCustom, then SMBUS.
                            if (item.ListDbcData.Count > 0)
                            {
                                foreach (var subit in item.ListDbcData)
                                {
                                    XmlNode nodeSubData = GetChlNode(_xmlDoc, nodeData, "DBC");
                                    SetAttribute(_xmlDoc, nodeSubData, "message_name", subit.MessageName);
                                    SetAttribute(_xmlDoc, nodeSubData, "signal_name", subit.SignalName);
                                    SetAttribute(_xmlDoc, nodeSubData, "signal_remark", subit.SignalRemark);
                                    SetAttribute(_xmlDoc, nodeSubData, "value", subit.Value);
                                    SetAttribute(_xmlDoc, nodeSubData, "unit", subit.Unit);
                                }
                            }
                            if (item.ListGroupData.Count > 0)
                            {
                                foreach (var subit in item.ListGroupData)
                                {
                                    // Group entries are written as DBCCustom elements, with Name
                                    // mapped to custom_name.
                                    XmlNode nodeSubData = GetChlNode(_xmlDoc, nodeData, "DBCCustom");
                                    SetAttribute(_xmlDoc, nodeSubData, "custom_name", subit.Name);
                                    SetAttribute(_xmlDoc, nodeSubData, "value", subit.Value);
                                }
                            }
                            if (item.ListSmbusData.Count > 0)
                            {
                                foreach (var subit in item.ListSmbusData)
                                {
                                    // Each SMBUS element carries chip, register, bit, remark,
                                    // value and unit, taken straight from the SmbusData strings.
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
            }
            return base.Encode();
        }
    }
}
