/*
 * Turns live channel state into the XML inquiry response. For each listed channel it writes a
 * dash-joined identity, cycle and step, work status, barcode, and scaled display values for
 * current, voltage, capacity, energy and times. Aux temperature and voltage come from the matching
 * aux channel when a positive index finds one; otherwise they are written as 0. For entries with
 * aux index 0, EncodeDbc appends DBC signal and SMBUS bit values decoded from the channel's
 * virtual aux data, and may first reload the channel's DBC definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketInquireResp : PacketBase
    {
        /// <summary>
        /// Item1 is the live channel, Item2 the aux channel index (0 also turns on DBC output), and
        /// Item3 the barcode text, which is written unchanged.
        /// </summary>
        private List<Tuple<Common.Channel, int, string>> _listChl = new List<Tuple<Common.Channel, int, string>>();
        public List<Tuple<Common.Channel, int, string>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        public PacketInquireResp(PacketBase cmd) { _xmlDoc = cmd.XmlDoc; }
        public PacketInquireResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquire_resp";
        }

        public override string Encode()
        {
            XmlNode root = GetRootNode();
            if (root != null)
            {
                XmlNode node = GetChlNode(_xmlDoc, root, "list");
                if (node != null)
                {
                    SetAttribute(_xmlDoc, node, "count", _listChl.Count.ToString());
                    foreach (var it in _listChl)
                    {
                        XmlNode nodeInquire = GetChlNode(_xmlDoc, node, "inquire");
                        if (nodeInquire != null)
                        {
                            Common.Channel Chl = it.Item1;
                            //设备号-主设备ID-分设备ID-通道ID-辅助通道ID
                            SetAttribute(_xmlDoc, nodeInquire, "dev", string.Format("{0}-{1}-{2}-{3}-{4}", (int)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, it.Item2));
                            // The cycle is written one higher, so an internal Cycle of 0 appears
                            // as cycle_id 1.
                            SetAttribute(_xmlDoc, nodeInquire, "cycle_id", (Chl.Cycle + 1).ToString());
                            SetAttribute(_xmlDoc, nodeInquire, "step_id", Chl.StepID.ToString());
                            SetAttribute(_xmlDoc, nodeInquire, "step_type", GetStepType(Chl.StepType));
                            SetAttribute(_xmlDoc, nodeInquire, "workstatus", GetWorkType(Chl.WorkTypee));
                            SetAttribute(_xmlDoc, nodeInquire, "barcode", it.Item3);
                            // Current, capacity and energy are divided by the current scale of the
                            // step range before formatting; voltage and the two times are not. For
                            // example, with a scale of 1000 a Curr of 2500 is formatted from 2.5.
                            // The integer value of the step range is also used as the accuracy for
                            // every value formatted here.
                            double currScale = Common.Unit.GetCurrScale((int)Chl.CurrStepRange, Chl.DevType);
                            int accuracy = (int)Chl.CurrStepRange;
                            SetAttribute(_xmlDoc, nodeInquire, "current", Common.SystemUnit.ToDisplayValueStr(Chl.Curr / currScale, Common.Unit.UnitIndex.CURR, accuracy));
                            SetAttribute(_xmlDoc, nodeInquire, "voltage", Common.SystemUnit.ToDisplayValueStr(Chl.Volt, Common.Unit.UnitIndex.VOLT, accuracy));
                            SetAttribute(_xmlDoc, nodeInquire, "capacity", Common.SystemUnit.ToDisplayValueStr(Chl.Cap / currScale, Common.Unit.UnitIndex.CAP, accuracy));
                            SetAttribute(_xmlDoc, nodeInquire, "energy", Common.SystemUnit.ToDisplayValueStr(Chl.Eng / currScale, Common.Unit.UnitIndex.ENG, accuracy));
                            SetAttribute(_xmlDoc, nodeInquire, "totaltime", Common.SystemUnit.ToDisplayValueStr(Chl.TotalTime, Common.Unit.UnitIndex.TIME, accuracy));
                            SetAttribute(_xmlDoc, nodeInquire, "relativetime", Common.SystemUnit.ToDisplayValueStr(Chl.TestTime, Common.Unit.UnitIndex.TIME, accuracy));

                            // The lookup runs even for aux index 0, but its result is used only
                            // when the index is positive and a channel was found.
                            Common.AuxChl auxChl = Chl.LookForAuxChl(it.Item2);
                            if (it.Item2 > 0 && auxChl != null)
                            {
                                SetAttribute(_xmlDoc, nodeInquire, "auxtemp", Common.SystemUnit.ToDisplayValueStr(auxChl.Temp, Common.Unit.UnitIndex.TEMP, accuracy));
                                SetAttribute(_xmlDoc, nodeInquire, "auxvol", Common.SystemUnit.ToDisplayValueStr(auxChl.Volt, Common.Unit.UnitIndex.VOLT, accuracy));
                            }
                            else
                            {
                                SetAttribute(_xmlDoc, nodeInquire, "auxtemp", "0");
                                SetAttribute(_xmlDoc, nodeInquire, "auxvol", "0");
                            }
                            // Only bit 0 of IR decides this flag, so IR 5 gives "1" and IR 6 gives
                            // "0".
                            SetAttribute(_xmlDoc, nodeInquire, "open_or_close", (Chl.IR & 1) != 0 ? "1" : "0");
                            // DBC and SMBUS detail is attached only to entries for the main
                            // channel, that is, aux index 0.
                            if (it.Item2 == 0)
                            {
                                EncodeDbc(Chl, nodeInquire);
                            }
                        }
                    }
                }
            }
            return base.Encode();
        }
        /// <summary>
        /// Appends DBC and SMBUS child elements to nodeChl. The outer loop runs once for each
        /// virtual aux channel, and each pass writes the full set of signals and bits again,
        /// decoded from that aux channel's ListData. With no virtual aux channels nothing is
        /// written.
        /// </summary>
        void EncodeDbc(Common.Channel chl, XmlNode nodeChl)
        {
            if (chl.ListVirtualAuxChl.Count <= 0) return;

            foreach (var it in chl.ListVirtualAuxChl)
            {
                // When bRequery is set and either the DBC list or the SMBUS chip list is empty,
                // the DBC list is cleared and refilled by DBCDecode using the channel's address
                // and ids. This check runs again on every pass of the outer loop.
                if (chl.bRequery)
                {
                    if ((chl.ListDbc.Count == 0) || (chl.Smbus.listChip.Count == 0))
                    {
                        chl.ListDbc.Clear();
                        DBC.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.ListDbc, chl.Smbus, chl.CusVarGroup, chl.TestID);
                    }
                }
                foreach (Common.DBC dbc in chl.ListDbc)
                {
                    foreach (var message in dbc.messages)
                    {
                        foreach (var signal in message.vSignals)
                        {
                            XmlNode nodeSig = GetChlNode(_xmlDoc, nodeChl, "DBC");
                            SetAttribute(_xmlDoc, nodeSig, "message_name", message.Name);
                            SetAttribute(_xmlDoc, nodeSig, "signal_name", signal.strName);
                            SetAttribute(_xmlDoc, nodeSig, "signal_remark", signal.strComment);
                            // The raw and scaled values are stored back onto the shared signal
                            // object, so after this call each signal holds the value decoded from
                            // the last virtual aux channel processed.
                            signal.nRawValue = Common.DBC.GetRawValue(it.ListData, (int)(signal.DataPos), (int)(signal.iLength));
                            // The scaled value comes from the raw bits using the signal's factor,
                            // offset, sign flag and bit length.
                            signal.dValue = Common.DBC.GetValue(signal.nRawValue, signal.dFactor, signal.dOffset, signal.IsSigned, (int)signal.iLength);
                            SetAttribute(_xmlDoc, nodeSig, "value", signal.dValue.ToString());
                            SetAttribute(_xmlDoc, nodeSig, "unit", signal.Unit);
                        }
                    }
                }
                foreach (Common.Chip chip in chl.Smbus.listChip)
                {
                    foreach (Common.Register reg in chip.listReg)
                    {
                        foreach (Common.BitRegister bit in reg.listBit)
                        {
                            XmlNode bitreg = GetChlNode(_xmlDoc, nodeChl, "SMBUS");
                            SetAttribute(_xmlDoc, bitreg, "chip_name", chip.ChipName);
                            SetAttribute(_xmlDoc, bitreg, "register_name", reg.Name);
                            SetAttribute(_xmlDoc, bitreg, "bit_name", bit.Name);
                            SetAttribute(_xmlDoc, bitreg, "bit_remark", bit.Comment);
                            // Bit values are decoded with the bit's own format and length into a
                            // local variable and are not stored back on the bit, unlike signal
                            // values.
                            double v = Common.DBC.GetValue(Common.DBC.GetRawValue(it.ListData, (int)(bit.DataPos), (int)(bit.Length)), bit.nFormat, (int)bit.Length);
                            SetAttribute(_xmlDoc, bitreg, "value", v.ToString());
                            SetAttribute(_xmlDoc, bitreg, "unit", bit.Unit);
                        }
                    }
                }
            }
        }
    }
}
