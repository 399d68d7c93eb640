/*
 * Builds the reply XML for a step-layer download: a header naming the channel and test, then a
 * list with one data element per step summary. Callers fill Chl and ListStepData and then call
 * Encode. Encode writes the header, the list count, and each step's attributes in list order with
 * its DBC, DBCCustom and SMBUS children. The base Encode then produces the returned string. The
 * reply's command name is the request command with _resp appended.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    public class PacketDownloadStepLayerResp : PacketBase
    {
        /// <summary>
        /// These nested types are separate from PacketDownloadResp's classes of the same names, so
        /// items added to ListStepData must be created from this class's own types.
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

        public class GroupData
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// One step summary, written as one data element. Start and end values are paired
        /// attributes (startseqid/endseqid, startvolt/endvolt, startcurr/endcurr), while cap, eng
        /// and dcir are single values.
        /// </summary>
        public class StepData
        {
            public UInt32 StartSeqID { get; set; }
            public UInt32 EndSeqID { get; set; }
            public UInt32 StepIndex { get; set; }
            public string StepID { get; set; }
            public UInt32 CycleID { get; set; }
            public StepType.type StepType { get; set; }
            public double StepTime { get; set; }
            public string EndATime { get; set; }
            public double StartVolt { get; set; }
            public double EndVolt { get; set; }
            public double StartCurr { get; set; }
            public double EndCurr { get; set; }
            public double Cap { get; set; }
            public double Eng { get; set; }
            public double Dcir { get; set; }
            /// <summary>
            /// The lists start empty and Encode loops over them directly, so the setters should not
            /// be given null.
            /// </summary>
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
        /// Unlike PacketDownloadResp, the header holds only the channel, with no start position,
        /// count or aux id. Every step always carries its voltage, current, capacity and energy.
        /// </summary>
        private Channel _channel = new Channel();
        public Channel Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        private List<StepData> _listStepData = new List<StepData>();
        public List<StepData> ListStepData
        {
            get { return _listStepData; }
            set { _listStepData = value; }
        }

        /// <summary>
        /// Shares the given packet's XmlDoc, so Encode writes into that same document.
        /// </summary>
        public PacketDownloadStepLayerResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownloadStepLayerResp()
        {
            _xmlDoc = NewXmlDoc();
            // The reply command is the request's command name followed by _resp, while Encode
            // names the header element with the plain request name.
            this.Cmd = CmdDef.downloadStepLayer + "_resp";
        }

        public override string Encode()
        {
            var root = GetRootNode();
            if (root != null)
            {
                // The header element reuses the request command name; subdevid and chlid are taken
                // from the channel's display IDs.
                var chlNode = GetChlNode(_xmlDoc, root, CmdDef.downloadStepLayer, true, true);
                if (chlNode != null)
                {
                    SetAttribute(_xmlDoc, chlNode, "devtype", ((int)_channel.DevType).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "devid", (_channel.DevID).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "subdevid", (_channel.UnitIDDisplay).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "chlid", (_channel.ChlIDDisplay).ToString(), false);
                    SetAttribute(_xmlDoc, chlNode, "testid", _channel.TestID.ToString(), false);
                }

                chlNode = GetChlNode(_xmlDoc, root, "list", true, true);
                if (chlNode != null)
                {
                    // The count equals ListStepData.Count when Encode runs and is written before
                    // the data children, e.g. three steps give count="3" and three data elements.
                    SetAttribute(_xmlDoc, chlNode, "count", _listStepData.Count.ToString(), false);
                    foreach (var step in _listStepData)
                    {
                        var nodeStep = GetChlNode(_xmlDoc, chlNode, "data",false);
                        if (nodeStep != null)
                        {
                            SetAttribute(_xmlDoc, nodeStep, "startseqid", step.StartSeqID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "endseqid", step.EndSeqID.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "stepindex", step.StepIndex.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "stepid", step.StepID, false);
                            SetAttribute(_xmlDoc, nodeStep, "cycleid", step.CycleID.ToString(), false);
                            // steptype is written as the text returned by GetStepType, not as the
                            // enum's raw number.
                            SetAttribute(_xmlDoc, nodeStep, "steptype", GetStepType(step.StepType), false);
                            SetAttribute(_xmlDoc, nodeStep, "steptime", step.StepTime.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "endatime", step.EndATime, false);
                            SetAttribute(_xmlDoc, nodeStep, "startvolt", step.StartVolt.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "endvolt", step.EndVolt.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "startcurr", step.StartCurr.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "endcurr", step.EndCurr.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "cap", step.Cap.ToString(), false);
                            SetAttribute(_xmlDoc, nodeStep, "eng", step.Eng.ToString(), false);
                            // dcir is written for every step, so a step whose Dcir was never set
                            // shows 0.
                            SetAttribute(_xmlDoc, nodeStep, "dcir", step.Dcir.ToString(), false);

                            //DBC数据
                            if (step.ListDbcData.Count > 0)
                            {
                                foreach (var item in step.ListDbcData)
                                {
                                    // One DBC child per item, e.g. two signals give two DBC
                                    // siblings inside this step's data element.
                                    XmlNode nodeDBC = GetChlNode(_xmlDoc, nodeStep, "DBC",false);
                                    SetAttribute(_xmlDoc, nodeDBC, "message_name", item.MessageName, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "signal_name", item.SignalName, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "signal_remark", item.SignalRemark, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "value", item.Value, false);
                                    SetAttribute(_xmlDoc, nodeDBC, "unit", item.Unit, false);
                                }
                            }
                            if (step.ListGroupData.Count > 0)
                            {
                                foreach (var item in step.ListGroupData)
                                {
                                    // DBCCustom children follow all DBC children of the same step.
                                    XmlNode nodeGroup = GetChlNode(_xmlDoc, nodeStep, "DBCCustom",false);
                                    SetAttribute(_xmlDoc, nodeGroup, "custom_name", item.Name, false);
                                    SetAttribute(_xmlDoc, nodeGroup, "value", item.Value, false);
                                }
                            }

                            //SMBUS数据
                            if (step.ListSmbusData.Count > 0)
                            {
                                foreach (var item in step.ListSmbusData)
                                {
                                    // SMBUS children come last, after the DBCCustom children.
                                    XmlNode nodeSmbus = GetChlNode(_xmlDoc, nodeStep, "SMBUS",false);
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
            // Returns the string produced by the base Encode after all step nodes are added.
            return base.Encode();
        }
    }
}
