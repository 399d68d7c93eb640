/*
 * Builds the XML answer to a real-time channel status query. Each tuple holds a channel, a
 * selector and a barcode. Selector 0 writes the main channel's step, work status, measurements and
 * DBC, SMBUS and custom data, plus all its auxiliary channels. A non-zero selector writes only the
 * auxiliary channels whose AuxID equals it. Auxiliary values go through EncodeAuxPlus for Plus
 * device types and through EncodeAux otherwise; EncodeAux unpacks readings packed into the aux
 * channel's capacity and energy fields. All values become attributes or children of one inquire
 * element per tuple before base.Encode produces the string.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 实时读取通道状态响应
    /// </summary>
    public class PacketInquireResp : PacketBase
    {
        /// <summary>
        /// Item2 is the selector (0 for the main channel, otherwise one AuxID). Item3 is the
        /// barcode, written only for selector 0.
        /// </summary>
        public List<Tuple<Common.Channel, int, string>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        private List<Tuple<Common.Channel, int, string>> _listChl = new List<Tuple<Common.Channel, int, string>>();

        public PacketInquireResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketInquireResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquire_resp";
        }

        /// <summary>
        /// Fill ListChl before calling. Without a root node nothing is added and only base.Encode
        /// runs.
        /// </summary>
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (null != nodeRoot)
            {
                XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
                if (null != nodeList)
                {
                    SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());

                    foreach (Tuple<Common.Channel, int, string> item in _listChl)
                    {
                        XmlNode nodeChl = GetChlNode(_xmlDoc, nodeList, "inquire", false, true);
                        if (null != nodeChl)
                        {
                            Common.Channel chl = item.Item1;
                            // dev packs identity and selector with dashes; for example DevType 3,
                            // DevID 1, unit 2, channel 5 and selector 0 give 3-1-2-5-0.
                            SetAttribute(_xmlDoc, nodeChl, "dev", String.Format("{0}-{1}-{2}-{3}-{4}", (int)chl.DevType, chl.DevID, chl.UnitIDDisplay, chl.ChlIDDisplay, item.Item2));

                            // Cycle is written one higher than stored, so an internal 0 is
                            // reported as 1.
                            if (item.Item2 == 0)
                            {
                                // 主通道
                                SetAttribute(_xmlDoc, nodeChl, "cycle_id", (chl.Cycle + 1).ToString());
                                SetAttribute(_xmlDoc, nodeChl, "step_id", chl.StepIDStr);
                                SetAttribute(_xmlDoc, nodeChl, "step_type", GetStepType(chl.StepType));
                                // A lock from either Locked or mesLocked overrides the regular
                                // work status text.
                                if (chl.Locked || chl.mesLocked)
                                {
                                    SetAttribute(_xmlDoc, nodeChl, "workstatus", "lock");
                                }
                                else
                                {
                                    SetAttribute(_xmlDoc, nodeChl, "workstatus", GetWorkType(chl.WorkTypee));
                                }
                                SetAttribute(_xmlDoc, nodeChl, "barcode", item.Item3);
                                // Current, capacity and energy are divided by this range scale
                                // before unit conversion, while voltage and the two times are not.
                                // The truncated step range is also passed as the display range.
                                double currScale = Common.Unit.GetCurrScale((float)chl.CurrStepRange, chl.DevType);
                                int range = (int)chl.CurrStepRange;
                                SetAttribute(_xmlDoc, nodeChl, "current", Common.SystemUnit.ToDisplayValueStr(chl.Curr / currScale, Common.Unit.UnitIndex.UI_A, range));
                                SetAttribute(_xmlDoc, nodeChl, "voltage", Common.SystemUnit.ToDisplayValueStr(chl.Volt, Common.Unit.UnitIndex.UI_V, range));
                                SetAttribute(_xmlDoc, nodeChl, "capacity", Common.SystemUnit.ToDisplayValueStr(chl.Cap / currScale, Common.Unit.UnitIndex.UI_AH, range));
                                SetAttribute(_xmlDoc, nodeChl, "energy", Common.SystemUnit.ToDisplayValueStr(chl.Eng / currScale, Common.Unit.UnitIndex.UI_WH, range));
                                SetAttribute(_xmlDoc, nodeChl, "totaltime", Common.SystemUnit.ToDisplayValueStr((double)chl.TotalTime, Common.Unit.UnitIndex.UI_Time, range));
                                SetAttribute(_xmlDoc, nodeChl, "relativetime", Common.SystemUnit.ToDisplayValueStr((double)chl.TestTime, Common.Unit.UnitIndex.UI_Time, range));

                                // 寻找辅道
                                Common.AuxChl aux = chl.LookForAuxChl(1);
                                // Only the aux channel returned by LookForAuxChl(1) supplies
                                // auxtemp and auxvol. When it is null, both attributes are left
                                // out.
                                if (null != aux)
                                {
                                    SetAttribute(_xmlDoc, nodeChl, "auxtemp", Common.SystemUnit.ToDisplayValueStr(aux.Temp, Common.Unit.UnitIndex.UI_Deg_C, range));
                                    SetAttribute(_xmlDoc, nodeChl, "auxvol", Common.SystemUnit.ToDisplayValueStr(aux.VoltF, Common.Unit.UnitIndex.UI_V, range));
                                }
                                // Only the lowest bit of IR after conversion to long is reported,
                                // so 5 gives 1 and 4 gives 0.
                                SetAttribute(_xmlDoc, nodeChl, "open_or_close", (((long)chl.IR & 1) != 0) ? "1" : "0");
                                SetAttribute(_xmlDoc, nodeChl, "log_code", chl.PrtCode.ToString());
                                // DBC, SMBUS and custom group children are added only for selector
                                // 0.
                                EncodeDbc(chl, nodeChl);
                            }

                            // Selector 0 writes every aux channel. Otherwise only a matching AuxID
                            // is written, so a selector with no match leaves an element carrying
                            // just dev.
                            foreach (Common.AuxChl aux in chl.ListAuxChl)
                            {
                                if (0 == item.Item2 || item.Item2 == aux.AuxID)
                                {
                                    if (Common.DevType.IsPlus(chl.DevType))
                                    {
                                        EncodeAuxPlus(chl, aux, nodeChl);
                                    }
                                    else
                                    {
                                        EncodeAux(aux, nodeChl);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return base.Encode();
        }

        /// <summary>
        /// Writes attributes for one non-Plus aux channel according to its ChlType. The set checks
        /// in the first part are independent, so a type in several sets gets several attributes.
        /// The final if/else chain picks at most one packed layout, where several readings share
        /// the CCap, DCap, CEng and DEng fields.
        /// </summary>
        private void EncodeAux(Common.AuxChl aux, XmlNode nodeChl)
        {
            // Going through long and then ulong drops any fraction and keeps two's-complement
            // bits, so -1 becomes 0xFFFFFFFFFFFFFFFF and the shifts below can cut it into fields.
            ulong auxCCap = (ulong)(long)aux.CCap, auxDCap = (ulong)(long)aux.DCap, auxCEng = (ulong)(long)aux.CEng, auxDEng = (ulong)(long)aux.DEng;
            if (Common.ChlType.VoltAuxType.Contains(aux.ChlType))
            {
                // Attribute names carry the AuxID, so aux 3 gives V3 here and I3 or T3 below.
                SetAttribute(_xmlDoc, nodeChl, String.Format("V{0}", aux.AuxID), Common.SystemUnit.ToDisplayValue(aux.VoltF, Common.Unit.UnitIndex.UI_V).ToString());
            }

            if (Common.ChlType.CurrAuxType.Contains(aux.ChlType))
            {
                SetAttribute(_xmlDoc, nodeChl, String.Format("I{0}", aux.AuxID), Common.SystemUnit.ToDisplayValue(aux.CurrF, Common.Unit.UnitIndex.UI_A).ToString());
            }

            if (Common.ChlType.TempAuxType.Contains(aux.ChlType))
            {
                SetAttribute(_xmlDoc, nodeChl, String.Format("T{0}", aux.AuxID), Common.SystemUnit.ToDisplayValue((float)aux.Temp, Common.Unit.UnitIndex.UI_Deg_C).ToString());
            }

            if (Common.ChlType.FixTempAuxType.Contains(aux.ChlType))
            {
                // For fixed-temperature types, the two readings are the low 16 bits of CCap and of
                // DEng, read as signed values.
                SetAttribute(_xmlDoc, nodeChl, "FT1", Common.SystemUnit.ToDisplayValue((short)aux.CCap, Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "FT2", Common.SystemUnit.ToDisplayValue((short)aux.DEng, Common.Unit.UnitIndex.UI_Deg_C).ToString());
            }

            if (Common.ChlType.AirPressureAuxType.Contains(aux.ChlType))
            {
                double value = 0;
                // Only the two air-pressure types pick a field, and any other type in the set
                // reports 0. The stored integer is divided by 1000, so 101325 gives 101.325 before
                // unit conversion.
                if (Common.ChlType.type.T_AIR_PRESSURE == aux.ChlType)
                {
                    value = (int)(aux.CCap) / 1000.0;
                }
                else if (Common.ChlType.type.T_AIR_PRESSURE_2 == aux.ChlType)
                {
                    value = (int)(aux.DCap) / 1000.0;
                }
                SetAttribute(_xmlDoc, nodeChl, String.Format("P{0}", aux.AuxID), Common.SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.UI_P).ToString());
            }

            if (Common.ChlType.PressureAuxType.Contains(aux.ChlType))
            {
                // Defaults to the low 16 bits of CEng as a signed value. For T_AIR_PRESSURE it
                // uses CCap divided by 1000 instead.
                double value = (short)aux.CEng;
                if (Common.ChlType.type.T_AIR_PRESSURE == aux.ChlType)
                {
                    value = (int)(aux.CCap) / 1000.0;
                }
                SetAttribute(_xmlDoc, nodeChl, String.Format("FP{0}", aux.AuxID), Common.SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.UI_KG).ToString());
            }

            if (Common.ChlType.FireTemAuxType.Contains(aux.ChlType))
            {
                // FT1 is the low 32 bits of CEng and FT2 the high 32 bits, each signed. They
                // replace FT1 and FT2 if the fixed-temperature branch also ran for this type.
                SetAttribute(_xmlDoc, nodeChl, "FT1", Common.SystemUnit.ToDisplayValue((Int32)((ulong)aux.CEng), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "FT2", Common.SystemUnit.ToDisplayValue((Int32)(auxCEng >> 32), Common.Unit.UnitIndex.UI_Deg_C).ToString());
            }

            if (Common.ChlType.type.T_FIRE_PRESSURE == aux.ChlType)
            {
                // Each 64-bit field holds two signed 32-bit readings, low half first. For example,
                // CCap 0x0000001900000014 gives T11 = 20 and T12 = 25 before unit conversion.
                SetAttribute(_xmlDoc, nodeChl, "T11", Common.SystemUnit.ToDisplayValue((Int32)(auxCCap & 0xFFFFFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "T12", Common.SystemUnit.ToDisplayValue((Int32)(auxCCap >> 32), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "T21", Common.SystemUnit.ToDisplayValue((Int32)(auxDCap & 0xFFFFFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "T22", Common.SystemUnit.ToDisplayValue((Int32)(auxDCap >> 32), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TP1", Common.SystemUnit.ToDisplayValue((Int32)(auxCEng & 0xFFFFFFFF), Common.Unit.UnitIndex.UI_KG).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TP2", Common.SystemUnit.ToDisplayValue((Int32)(auxCEng >> 32), Common.Unit.UnitIndex.UI_KG).ToString());
            }
            else if (Common.ChlType.type.T_FIRE_PRESSURE_GROUP == aux.ChlType)
            {
                // CCap and DCap each hold four signed 16-bit temperatures at bits 0, 16, 32 and
                // 48, named L, R, U and D in that order. A slot holding 0xFFFF reads as -1.
                SetAttribute(_xmlDoc, nodeChl, "TL1", Common.SystemUnit.ToDisplayValue((Int16)(auxCCap & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TR1", Common.SystemUnit.ToDisplayValue((Int16)((auxCCap >> 16) & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TU1", Common.SystemUnit.ToDisplayValue((Int16)((auxCCap >> 32) & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TD1", Common.SystemUnit.ToDisplayValue((Int16)((auxCCap >> 48) & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());

                SetAttribute(_xmlDoc, nodeChl, "TL2", Common.SystemUnit.ToDisplayValue((Int16)(auxDCap & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TR2", Common.SystemUnit.ToDisplayValue((Int16)((auxDCap >> 16) & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TU2", Common.SystemUnit.ToDisplayValue((Int16)((auxDCap >> 32) & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                SetAttribute(_xmlDoc, nodeChl, "TD2", Common.SystemUnit.ToDisplayValue((Int16)((auxDCap >> 48) & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());

                // The two pressures come from the low and high 32-bit halves of CEng.
                SetAttribute(_xmlDoc, nodeChl, "P1", Common.SystemUnit.ToDisplayValue((Int32)(auxCEng & 0xFFFFFFFF), Common.Unit.UnitIndex.UI_KG).ToString());
                SetAttribute(_xmlDoc, nodeChl, "P2", Common.SystemUnit.ToDisplayValue((Int32)((auxCEng >> 32) & 0xFFFFFFFF), Common.Unit.UnitIndex.UI_KG).ToString());
            }
            else if (Common.ChlType.type.T_COMPLEX_DATA == aux.ChlType)
            {
                // Reads slots in order until the first type of 0, which ends the list.
                // ListCustomData must have at least as many entries as are read.
                for (int i = 0; i < aux.ListCustomDataType.Count; i++)
                {
                    if (0 == aux.ListCustomDataType[i])
                    {
                        break;
                    }

                    Common.DataFlag.Custom flag = (Common.DataFlag.Custom)aux.ListCustomDataType[i];
                    // The NDC data type passed for naming is the 1-based slot number, so slot 0
                    // maps to 1.
                    string strName = Common.DataFlag.Text(flag, aux.AuxID, (Common.Ndc.NdcDefine.NDC_DATA_TYPE)(i + 1));
                    
                    double value = aux.ListCustomData[i];

                    // 这只是默认的。  16位无符号负数+很难判断 脉冲编号带符号一般不用，所以固定为无符号。
                    if (flag == Common.DataFlag.Custom.U16 || flag == Common.DataFlag.Custom.P16)
                    {
                        // These two flags are narrowed to UInt16 before display, so the written
                        // number is never negative.
                        value = (UInt16)aux.ListCustomData[i];
                    }

                    Common.Unit.UnitIndex index = Common.Unit.GetPlusDefaultIndex(Common.DataFlag.GetUnitType(flag));//这里统一用默认用，免得搞花样
                    SetAttribute(_xmlDoc, nodeChl, strName, Common.SystemUnit.ToDisplayValue(value, index).ToString());


                }

                for (int i = 0; i < aux.ListCustomDDataType.Count; i++)
                {
                    if (0 == aux.ListCustomDDataType[i])
                    {
                        break;
                    }

                    Common.DataFlag.CustomDUnit flag = (Common.DataFlag.CustomDUnit)aux.ListCustomDDataType[i];
                    // The second list numbers its NDC types after the first twelve, so its slot 0
                    // maps to 13.
                    string strName = Common.DataFlag.Text(flag, aux.AuxID, (Common.Ndc.NdcDefine.NDC_DATA_TYPE)(i + 1 + 12));

                    // Stored values are multiplied by the scale of the flag's unit before the
                    // default display conversion.
                    double valueOrig = aux.ListCustomDData[i] * Common.Unit.GetScale(Common.DataFlag.GetUnit(flag));
                 
                    Common.Unit.UnitIndex index = Common.Unit.GetPlusDefaultIndex(Common.DataFlag.GetUnitType(flag));//这里统一用默认用，免得搞花样
                    SetAttribute(_xmlDoc, nodeChl, strName, Common.SystemUnit.ToDisplayValue(valueOrig, index).ToString());


                }
            }
            else if (Common.ChlType.type.T_TEMP_POINT12 == aux.ChlType)
            {
                #region 十二通道温度
                // T1 to T4 come from CCap, T5 to T8 from DCap and T9 to T12 from CEng, with four
                // signed 16-bit values per field.
                string[] strTmpName = new string[12];
                for (int i = 1; i <= 12; i++)
                {
                    ulong valueTmp = 0;
                    if (i <= 4)
                    {
                        valueTmp = auxCCap;
                    }else if(i > 4 && i<= 8){
                        valueTmp = auxDCap;
                    }else{
                        valueTmp = auxCEng;
                    }
                    strTmpName[i - 1] = string.Format("T{0}", i);
                    // The shift is ((i - 1) mod 4) * 16 because * binds tighter than >>. For
                    // example, i = 6 reads DCap bits 16 to 31.
                    SetAttribute(_xmlDoc, nodeChl, strTmpName[i - 1], Common.SystemUnit.ToDisplayValue((Int16)((valueTmp >> (((i - 1) % 4)) * 16) & 0xFFFF), Common.Unit.UnitIndex.UI_Deg_C).ToString());
                }

                // Here the two pressures come from the halves of DEng, not CEng as in the
                // fire-pressure layouts.
                SetAttribute(_xmlDoc, nodeChl, "P1", Common.SystemUnit.ToDisplayValue((Int32)(auxDEng & 0xFFFFFFFF), Common.Unit.UnitIndex.UI_KG).ToString());
                SetAttribute(_xmlDoc, nodeChl, "P2", Common.SystemUnit.ToDisplayValue((Int32)((auxDEng >> 32) & 0xFFFFFFFF), Common.Unit.UnitIndex.UI_KG).ToString());
                #endregion
            }
        }

        /// <summary>
        /// 编码辅通道（Plus机型）
        /// </summary>
        private void EncodeAuxPlus(Common.Channel chl, Common.AuxChl aux, XmlNode nodeChl)
        {
            if ((int)aux.ChlType >= (int)Common.ChlType.type.P_CURRENT)  // 正常数据1100 ~ 1400
            {// 基本数据有效期2秒（主要是温度）
                // Types from P_CURRENT upward are dropped when the aux sample is 2 s or more older
                // than the channel sample, such as channel at 5 s and aux at 3 s. An aux sample
                // newer than the channel gives a negative difference and is written, and types
                // below P_CURRENT are always written.
                if ((chl.DtRecTime - aux.DtRecTime).TotalSeconds >= 2)
                {
                    return;
                }
            }

            string name = String.Format("{0}{1}", Common.ChlType.Text(aux.ChlType), aux.PlusAuxMap);
            SetAttribute(_xmlDoc, nodeChl, name, aux.Value.ToString());
        }

        /// <summary>
        /// DBC扩展字段增加,
        /// 需保证相同属性的单位一致,否则显示会乱掉
        /// </summary>
        private void EncodeDbc(Common.Channel chl, XmlNode nodeChl)
        {
            // Adds DBC, SMBUS and DBCCustom children decoded from the channel's virtual aux data.
            // Any exception is logged and swallowed, so children added before the failure stay in
            // the element and Encode carries on.
            try
            {
                // Without virtual aux channels there is no raw data to decode, so no children are
                // added.
                if (chl.ListVirtualAuxChl.Count <= 0)
                {
                    return;
                }

                // 保证数据库返回数据后,有DBC查询需求时,会发起DBC报文数据、Smbus、自定义数据组数据
                if (chl.bRequery)
                {
                    // Definitions are loaded again when the test ID changed or QueryDecodeDbcSmbus
                    // returns true. bRequery stays set until that check returns false after a
                    // load, so the load repeats on later encodes until then.
                    if (chl.bTestIDChange || Common.Grouping.QueryDecodeDbcSmbus(chl.ListDbc, chl.Smbus))
                    {

                        DBC.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID,
                            chl.ChlID, chl.ListDbc, chl.Smbus, chl.CusVarGroup, chl.TestID);

                        if (!Common.Grouping.QueryDecodeDbcSmbus(chl.ListDbc, chl.Smbus))
                        {
                            chl.bRequery = false;
                        }
                    }
                }

                foreach (Common.DBC dbc in chl.ListDbc)
                {
                    foreach (Common.DBCMessage dbcmessage in dbc.messages)
                    {
                        foreach (Common.DBCSignal Sig in dbcmessage.vSignals)
                        {
                            // A signal is written only when a virtual aux channel with its AuxID
                            // exists; Find returns the first such channel.
                            Common.VirtualAuxChl virtualauxchl = chl.ListVirtualAuxChl.Find(p => p.AuxID == Sig.AuxID);

                            if (virtualauxchl != null)
                            {
                                XmlNode nodeSig = GetChlNode(_xmlDoc, nodeChl, "DBC", false, true);
                                SetAttribute(_xmlDoc, nodeSig, "message_name", dbcmessage.Name);
                                SetAttribute(_xmlDoc, nodeSig, "signal_name", Sig.strName);
                                SetAttribute(_xmlDoc, nodeSig, "signal_remark", Sig.strComment);

                                // The raw and scaled values are stored back on the signal object.
                                // The formatted text returned through strtmp is what gets written
                                // as value.
                                Sig.nRawValue = Common.DBC.GetRawValue(virtualauxchl.ListData, (int)Sig.DataPos, (int)Sig.GetLength());
                                Sig.dValue = Common.DBC.GetValue(Sig.nRawValue, Sig.dFactor, Sig.dOffset, Sig.IsSigned, (int)Sig.iLength, out string strtmp, Sig.DataType, Sig.DataFormat);

                                SetAttribute(_xmlDoc, nodeSig, "value", strtmp);
                                SetAttribute(_xmlDoc, nodeSig, "unit", Sig.Unit);
                            }
                        }
                    }
                }

                foreach (Common.Chip chip in chl.Smbus.listChip)
                {
                    foreach (Common.Register smbusReg in chip.listReg)
                    {
                        foreach (Common.BitRegister bit in smbusReg.listBit)
                        {
                            Common.VirtualAuxChl virtualauxchl = chl.ListVirtualAuxChl.Find(p => p.AuxID == bit.AuxID);

                            // Bits in STRING format are skipped. The others are written with
                            // dValue formatted by ToString.
                            if (virtualauxchl != null && bit.nFormat != (uint)DBC.Net.DBCDefine.DataFormat.STRING)
                            {
                                XmlNode nodeSig = GetChlNode(_xmlDoc, nodeChl, "SMBUS", false, true);
                                SetAttribute(_xmlDoc, nodeSig, "chip_name", chip.ChipName);
                                SetAttribute(_xmlDoc, nodeSig, "register_name", smbusReg.Name);
                                SetAttribute(_xmlDoc, nodeSig, "bit_name", bit.Name);

                                SetAttribute(_xmlDoc, nodeSig, "bit_remark", bit.Comment);

                                UInt64 nRawValue = Common.DBC.GetRawValue(virtualauxchl.ListData, (int)bit.DataPos, (int)bit.Length);
                                double dValue = Common.DBC.GetValue(nRawValue, bit.nFormat, (int)bit.Length, bit.dFactor, bit.dOffset);

                                SetAttribute(_xmlDoc, nodeSig, "value", dValue.ToString());
                                SetAttribute(_xmlDoc, nodeSig, "unit", bit.Unit);
                            }
                        }
                    }
                }

                // Each custom group yields one DBCCustom node carrying the string its GetValue
                // builds from the virtual aux channels.
                foreach (Common.CustomVar cusVar in chl.CusVarGroup.ListCusGroup)
                {
                    // 自定義數據組、SMBUS值不會需要換單位
                    string strValue = cusVar.GetValue(chl.ListVirtualAuxChl);

                    XmlNode nodeCus = GetChlNode(_xmlDoc, nodeChl, "DBCCustom", false, true);
                    SetAttribute(_xmlDoc, nodeCus, "custom_name", cusVar.Name);
                    SetAttribute(_xmlDoc, nodeCus, "value", strValue);
                    SetAttribute(_xmlDoc, nodeCus, "unit", cusVar.Unit);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("EncodeDbc()" + ex.ToString());
            }
        }
    }
}
