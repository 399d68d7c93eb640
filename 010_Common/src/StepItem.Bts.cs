/*
 * Converts a step between its text settings and the binary step and condition records.
 * EncodeBtsRecord turns the parseable values reached through GetStepValue into a presence mask and
 * a fixed run of floats, and DecodeBts writes them back as text through SetStepValue. Current
 * values are divided by the channel's current scale on the way out and multiplied by it on the way
 * in. EncodeConditions fills ListEncodeCndBuf and the bit map AllEncodeCndMap from the three
 * condition lists, and each Decode method reads one record back; every layout must match its
 * decoder byte for byte.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Common
{
    /// <summary>
    /// A step's binary record and its condition records (see Step.Bts.cs for the step record).
    ///
    /// A condition record is CndRecordLen (33) bytes, its first byte the condition type:
    /// - ordinary condition: byte type, 16-byte GUID, byte compare, ushort jump line, float value,
    ///   ushort aux ID, byte set type, byte function, byte array count, byte user variable,
    ///   byte set variable, ushort array type;
    /// - DBC (DBC) condition (type Dbc): byte type, byte compare, ushort jump line,
    ///   float value, byte set type, 12 bytes message name, 12 bytes signal name (UTF-8, zero padded);
    /// - SMBus condition (type SmbusRead): byte type, byte compare, ushort jump line, float value,
    ///   byte set type, 24 bytes register name.
    /// Values of current conditions are in the channel's current scale. Numbers little-endian.
    /// </summary>
    public partial class StepItem
    {
        /// <summary>
        /// Each of the three layouts adds up to this size: 1+16+1+2+4+2+1+1+1+1+1+2 for an ordinary
        /// condition, 1+1+2+4+1+12+12 for DBC, and 1+1+2+4+1+24 for SMBus. So all condition records
        /// have one length.
        /// </summary>
        public const int CndRecordLen = 33;

        /// <summary>
        /// Blank text counts as absent rather than zero. Otherwise the text must be an
        /// invariant-culture number: "1e-3" and " 2.5 " parse, while "1,5" fails because
        /// NumberStyles.Float allows no separators, and that value is left out of the step record.
        /// </summary>
        static bool TryValue(string text, out double value)
        {
            value = 0;
            return !string.IsNullOrWhiteSpace(text)
                && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// A value as the step keeps it: the shortest text that gives the float back.
        /// </summary>
        static string ValueText(float value)
        {
            // Used when decoding, so that a float such as 0.1f comes back as "0.1" rather than the
            // long expansion its double value would print.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text of one value of the step record, as the step holds it.
        /// </summary>
        public string GetStepValue(Step.StepValue v)
        {
            // Only the limit, record and protection values listed here take part in the step
            // record. Any other StepValue gives empty text, which TryValue treats as not set.
            switch (v)
            {
                case Step.StepValue.limitCurr: return Limit.limitCurr;
                case Step.StepValue.limitVolt: return Limit.limitVolt;
                case Step.StepValue.limitPow: return Limit.limitPow;
                case Step.StepValue.limitRate: return Limit.limitRate;
                case Step.StepValue.limitTime: return Limit.limitTime;
                case Step.StepValue.cutoffCurr: return Limit.cutoffCurr;
                case Step.StepValue.cutoffVolt: return Limit.cutoffVolt;
                case Step.StepValue.limitCap: return Limit.limitCap;
                case Step.StepValue.limitEng: return Limit.limitEng;
                case Step.StepValue.cutoffDV: return Limit.cutoffDV;
                case Step.StepValue.jumpStepID: return Limit.jumpStepID;
                case Step.StepValue.cycleCount: return Limit.cycleCount;
                case Step.StepValue.startStepID: return Limit.startStepID;
                case Step.StepValue.recordTime: return Prt.recordTime;
                case Step.StepValue.recordVolt: return Prt.recordVolt;
                case Step.StepValue.recordCurr: return Prt.recordCurr;
                case Step.StepValue.prtVoltH: return Prt.prtVoltH;
                case Step.StepValue.prtVoltL: return Prt.prtVoltL;
                case Step.StepValue.prtCurrH: return Prt.prtCurrH;
                case Step.StepValue.prtCurrL: return Prt.prtCurrL;
            }
            return "";
        }

        public void SetStepValue(Step.StepValue v, string text)
        {
            // Values not listed are ignored, matching GetStepValue.
            switch (v)
            {
                case Step.StepValue.limitCurr: Limit.limitCurr = text; break;
                case Step.StepValue.limitVolt: Limit.limitVolt = text; break;
                case Step.StepValue.limitPow: Limit.limitPow = text; break;
                case Step.StepValue.limitRate: Limit.limitRate = text; break;
                case Step.StepValue.limitTime: Limit.limitTime = text; break;
                case Step.StepValue.cutoffCurr: Limit.cutoffCurr = text; break;
                case Step.StepValue.cutoffVolt: Limit.cutoffVolt = text; break;
                case Step.StepValue.limitCap: Limit.limitCap = text; break;
                case Step.StepValue.limitEng: Limit.limitEng = text; break;
                case Step.StepValue.cutoffDV: Limit.cutoffDV = text; break;
                case Step.StepValue.jumpStepID: Limit.jumpStepID = text; break;
                case Step.StepValue.cycleCount: Limit.cycleCount = text; break;
                case Step.StepValue.startStepID: Limit.startStepID = text; break;
                case Step.StepValue.recordTime: Prt.recordTime = text; break;
                case Step.StepValue.recordVolt: Prt.recordVolt = text; break;
                case Step.StepValue.recordCurr: Prt.recordCurr = text; break;
                case Step.StepValue.prtVoltH: Prt.prtVoltH = text; break;
                case Step.StepValue.prtVoltL: Prt.prtVoltL = text; break;
                case Step.StepValue.prtCurrH: Prt.prtCurrH = text; break;
                case Step.StepValue.prtCurrL: Prt.prtCurrL = text; break;
            }
        }

        /// <summary>
        /// The step record up to its values (its first two bytes, the length, are left 0 for the
        /// caller to set when the record is complete).
        /// </summary>
        public List<byte> EncodeBtsRecord(int currRange, double curScale)
        {
            // Layout: ushort length (0 here), ushort StepID, byte step type, byte current range,
            // uint mask, then Step.StepValueCount floats.
            List<byte> record = new List<byte>();
            EncodeDecodeBase.EncodeValue(record, (ushort)0, false);
            EncodeDecodeBase.EncodeValue(record, (ushort)StepID, false);
            EncodeDecodeBase.EncodeValue(record, (byte)StepTypee);
            EncodeDecodeBase.EncodeValue(record, (byte)currRange);
            uint mask = 0;
            float[] values = new float[Step.StepValueCount];
            // Bit i of the mask marks value i as present. Every slot is still written, absent ones
            // as 0, so the record length depends only on StepValueCount. For example, a current
            // value "2.5" with curScale 0.001 sets its bit and is stored as 2500.
            for (int i = 0; i < Step.StepValueCount; i++)
            {
                Step.StepValue v = (Step.StepValue)i;
                double value;
                if (!TryValue(GetStepValue(v), out value))
                {
                    continue;
                }
                mask |= 1u << i;
                values[i] = (float)(Step.IsCurrValue(v) ? value / curScale : value);
            }
            EncodeDecodeBase.EncodeValue(record, mask, false);
            foreach (float f in values)
            {
                EncodeDecodeBase.EncodeValue(record, f, false);
            }
            return record;
        }

        /// <summary>
        /// Reads a step record written by Step.EncodeBts70/EncodeBts80 at index into this step
        /// (StepID, type, the values present; an 80 record also its condition count and file
        /// GUID, which are returned); index moves past the record.
        /// </summary>
        public int DecodeBts(List<byte> data, double curScale, bool bts80, ref int index, out Guid cndFile)
        {
            // The length field decides where the next record starts, not the bytes read: index is
            // set to start + len at the end, so any trailing bytes in a record are skipped.
            int start = index;
            ushort len = EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            StepID = EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            StepTypee = (StepType.type)EncodeDecodeBase.DecodeByte(data, ref index);
            byte range = EncodeDecodeBase.DecodeByte(data, ref index);
            // A range of 0 leaves Prt.CurrRange as it was. Any other range is stored as decimal
            // text, e.g. 2 becomes "2".
            if (range != 0)
            {
                Prt.CurrRange = range.ToString(CultureInfo.InvariantCulture);
            }
            uint mask = EncodeDecodeBase.DecodeUInt32(data, ref index, false);
            // All StepValueCount floats are read whatever the mask says, to stay aligned with the
            // encoder. Only those whose bit is set overwrite the step's text, so absent values
            // keep what the step already held.
            for (int i = 0; i < Step.StepValueCount; i++)
            {
                Step.StepValue v = (Step.StepValue)i;
                float f = EncodeDecodeBase.DecodeFloat(data, ref index, false);
                if ((mask & (1u << i)) != 0)
                {
                    SetStepValue(v, ValueText(Step.IsCurrValue(v) ? (float)(f * curScale) : f));
                }
            }
            int count = 0;
            cndFile = Guid.Empty;
            // Only an 80 record carries the condition count byte and the 16-byte condition file
            // GUID. For a 70 record the method returns 0 and Guid.Empty.
            if (bts80)
            {
                count = EncodeDecodeBase.DecodeByte(data, ref index);
                cndFile = new Guid(EncodeDecodeBase.DecodeBuf(data, ref index, 16));
            }
            index = start + len;
            return count;
        }

        /// <summary>
        /// A condition whose unit is Unit.type.電流 has its value scaled by the current scale; other
        /// kinds are stored unscaled.
        /// </summary>
        static bool IsCurrCondition(ConditionStep.type t)
        {
            return ConditionStep.UnitType(t) == Unit.type.电流;
        }

        /// <summary>
        /// Always writes exactly len bytes: the UTF-8 bytes of the name, cut at len or padded with
        /// zeros. A null name gives all zeros.
        /// </summary>
        static void EncodeName(List<byte> data, string name, int len)
        {
            byte[] buf = new byte[len];
            byte[] src = Encoding.UTF8.GetBytes(name ?? "");
            Array.Copy(src, buf, Math.Min(len, src.Length));
            EncodeDecodeBase.EncodeValue(data, buf, 0);
        }

        /// <summary>
        /// Takes the text before the first zero byte. A name that filled all len bytes has no zero
        /// and is taken whole, and the index always advances by len.
        /// </summary>
        static string DecodeName(List<byte> data, ref int index, int len)
        {
            byte[] buf = EncodeDecodeBase.DecodeBuf(data, ref index, len);
            int n = Array.IndexOf(buf, (byte)0);
            return Encoding.UTF8.GetString(buf, 0, n < 0 ? len : n);
        }

        /// <summary>
        /// A scale of zero or below leaves the value unchanged instead of dividing by it. For
        /// example, 5 with scale 1000 gives 0.005, and with scale 0 it stays 5.
        /// </summary>
        static double ScaleOut(double value, double curScale)
        {
            return curScale > 0 ? value / curScale : value;
        }

        /// <summary>
        /// Inverse of ScaleOut, with the same guard for a scale of zero or below.
        /// </summary>
        static double ScaleIn(double value, double curScale)
        {
            return curScale > 0 ? value * curScale : value;
        }

        /// <summary>
        /// Encodes the step's conditions (ListCondition, then ListDBC, then ListSmbusCnd) into
        /// ListEncodeCndBuf, one record each, and marks record i in bit i % 32 of AllEncodeCndMap[i / 32]
        /// (the first 160). Conditions without a GUID get one (their expression files are found by
        /// it). Returns the number of records.
        /// </summary>
        public int EncodeConditions(double curScale)
        {
            // The buffer and map are rebuilt on every call, so records from an earlier encoding
            // never remain.
            ListEncodeCndBuf.Clear();
            // A map of five or more words is kept and cleared. A null or shorter one is replaced
            // by five words, room for 160 marks.
            if (AllEncodeCndMap == null || AllEncodeCndMap.Length < 5)
            {
                AllEncodeCndMap = new uint[5];
            }
            Array.Clear(AllEncodeCndMap, 0, AllEncodeCndMap.Length);
            int count = 0;
            foreach (ConditionStep cnd in Limit.ListCondition)
            {
                // The GUID is stored on the condition object itself, so it stays with the step and
                // the same condition keeps it on later calls.
                if (cnd.GUID == Guid.Empty)
                {
                    cnd.GUID = Guid.NewGuid();
                }
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.ConditionType);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, cnd.GUID.ToByteArray(), 0);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.CompareType);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (ushort)cnd.JumpLine, false);
                double value = IsCurrCondition(cnd.ConditionType) ? ScaleOut(cnd.Value, curScale) : cnd.Value;
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (float)value, false);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (ushort)cnd.AuxID, false);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.GlobleType);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.Function);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, cnd.ArrayCount);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.GlobleVarUserID);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.ISGlobleVarID);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, cnd.ArrayType, false);
                Mark(count++);
            }
            // DBC values are written without current scaling, and the type byte is always the
            // constant Dbc, whatever the object's own ConditionType holds.
            foreach (DBCcndStep cnd in Limit.ListDBC)
            {
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)ConditionStep.type.Dbc);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.CompareType);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (ushort)cnd.JumpLine, false);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (float)cnd.Value, false);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.GlobleType);
                EncodeName(ListEncodeCndBuf, cnd.DBCmessage, 12);
                EncodeName(ListEncodeCndBuf, cnd.DBCsignal, 12);
                Mark(count++);
            }
            // SMBus records likewise take the constant SmbusRead type byte and an unscaled value.
            foreach (SmbusCnd cnd in Limit.ListSmbusCnd)
            {
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)ConditionStep.type.SmbusRead);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.CompareType);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (ushort)cnd.JumpLine, false);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (float)cnd.Value, false);
                EncodeDecodeBase.EncodeValue(ListEncodeCndBuf, (byte)cnd.GlobleType);
                EncodeName(ListEncodeCndBuf, cnd.Name, 24);
                Mark(count++);
            }
            // The count covers all records, including any beyond the map's capacity, which are
            // encoded but not marked.
            return count;
        }

        /// <summary>
        /// Record i goes to word i / 32, bit i % 32; e.g. record 37 sets bit 5 of
        /// AllEncodeCndMap[1]. Indexes past the map's capacity are dropped.
        /// </summary>
        void Mark(int i)
        {
            if (i < AllEncodeCndMap.Length * 32)
            {
                AllEncodeCndMap[i / 32] |= 1u << (i % 32);
            }
        }

        /// <summary>
        /// Reads an ordinary condition record at index (values of current conditions times curScale).
        /// </summary>
        public ConditionStep DecodeCondition(List<byte> data, double curScale, ref int index)
        {
            ConditionStep cnd = new ConditionStep();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.GUID = new Guid(EncodeDecodeBase.DecodeBuf(data, ref index, 16));
            cnd.CompareType = (CompareBase.compareType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.JumpLine = (ConditionStep.jumpType)EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            double value = EncodeDecodeBase.DecodeFloat(data, ref index, false);
            // ConditionType, read first, decides whether the value is multiplied by curScale,
            // mirroring ScaleOut in EncodeConditions.
            cnd.Value = IsCurrCondition(cnd.ConditionType) ? ScaleIn(value, curScale) : value;
            cnd.AuxID = EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            cnd.GlobleType = (ConditionStep.SetType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.Function = (ConditionStep.FuncType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.ArrayCount = EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.GlobleVarUserID = (Expression.ValueType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.ISGlobleVarID = (Expression.ValueType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.ArrayType = EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            return cnd;
        }

        /// <summary>
        /// Reads a DBC record as EncodeConditions wrote it. The value is taken as stored, without
        /// current scaling, and both names end at their first zero byte.
        /// </summary>
        public DBCcndStep DecodeDBCCondition(List<byte> data, double curScale, ref int index)
        {
            DBCcndStep cnd = new DBCcndStep();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.CompareType = (CompareBase.compareType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.JumpLine = (ConditionStep.jumpType)EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            cnd.Value = EncodeDecodeBase.DecodeFloat(data, ref index, false);
            cnd.GlobleType = (ConditionStep.SetType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.DBCmessage = DecodeName(data, ref index, 12);
            cnd.DBCsignal = DecodeName(data, ref index, 12);
            return cnd;
        }

        /// <summary>
        /// Reads an SMBus record. As with DBC, the value is not scaled and the 24-byte name ends at
        /// its first zero byte.
        /// </summary>
        public SmbusCnd DecodeSmbusCnd(List<byte> data, double curScale, ref int index)
        {
            SmbusCnd cnd = new SmbusCnd();
            cnd.ConditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.CompareType = (CompareBase.compareType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.JumpLine = (ConditionStep.jumpType)EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            cnd.Value = EncodeDecodeBase.DecodeFloat(data, ref index, false);
            cnd.GlobleType = (ConditionStep.SetType)EncodeDecodeBase.DecodeByte(data, ref index);
            cnd.Name = DecodeName(data, ref index, 24);
            return cnd;
        }
    }
}
