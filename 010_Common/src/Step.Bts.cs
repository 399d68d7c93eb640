using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The binary step records the 70- and 80-series start commands send (CmdStart76 ... CmdStart81
    /// pack them into their step packets). The layout is the one this code writes and
    /// StepItem.DecodeBts reads back: all numbers little-endian.
    ///
    /// A step record: ushort record length (the whole record), ushort StepID, byte step type,
    /// byte current range, uint mask of the values present (bit i for value i of StepValues),
    /// then one float per value of StepValues in that order (0 where the step leaves it blank).
    /// Currents are sent in the channel's current scale (base value / Unit.GetCurrScale).
    /// The 80 record goes on with: byte count of condition records, the 16-byte GUID of the step's
    /// condition file (zeros when it has none). Each condition is a record of CndRecordLen bytes in
    /// that file (StepItem.EncodeConditions).
    /// </summary>
    public partial class Step
    {
        /// <summary>
        /// The values of a step record, in their order.
        /// </summary>
        public enum StepValue
        {
            limitCurr = 0,
            limitVolt = 1,
            limitPow = 2,
            limitRate = 3,
            limitTime = 4,
            cutoffCurr = 5,
            cutoffVolt = 6,
            limitCap = 7,
            limitEng = 8,
            cutoffDV = 9,
            jumpStepID = 10,
            cycleCount = 11,
            startStepID = 12,
            recordTime = 13,
            recordVolt = 14,
            recordCurr = 15,
            prtVoltH = 16,
            prtVoltL = 17,
            prtCurrH = 18,
            prtCurrL = 19,
        }

        public const int StepValueCount = 20;

        /// <summary>
        /// Whether a step value is a current (sent in the channel's current scale).
        /// </summary>
        public static bool IsCurrValue(StepValue v)
        {
            return v == StepValue.limitCurr || v == StepValue.cutoffCurr || v == StepValue.prtCurrH
                || v == StepValue.prtCurrL || v == StepValue.recordCurr;
        }

        /// <summary>
        /// The current scale of a channel with current range currRange on dev (1 without a device).
        /// </summary>
        public static double CurrScale(int currRange, Device dev)
        {
            if (dev == null)
            {
                return 1;
            }
            double scale = Unit.GetCurrScale((float)currRange, dev.DevType);
            return scale > 0 ? scale : 1;
        }

        /// <summary>
        /// One record per step (70 series: steps without conditions), appended to listData.
        /// </summary>
        public void EncodeBts70(List<List<byte>> listData, int currRange, Device dev)
        {
            double curScale = CurrScale(currRange, dev);
            foreach (StepItem item in ListStep)
            {
                List<byte> record = item.EncodeBtsRecord(currRange, curScale);
                SetRecordLen(record);
                listData.Add(record);
            }
        }

        /// <summary>
        /// One record per step (80 series), appended to listData. Each step's conditions are
        /// encoded into its ListEncodeCndBuf and kept as its condition file in
        /// Limit.DicConditionBuf (key: the file's GUID), which CmdStart80 sends as a GUID file.
        /// </summary>
        public void EncodeBts80(List<List<byte>> listData, int currRange, Device dev)
        {
            double curScale = CurrScale(currRange, dev);
            foreach (StepItem item in ListStep)
            {
                List<byte> record = item.EncodeBtsRecord(currRange, curScale);
                int count = item.EncodeConditions(curScale);
                EncodeDecodeBase.EncodeValue(record, (byte)count);
                byte[] guid = new byte[16];
                item.Limit.DicConditionBuf.Clear();
                if (count > 0)
                {
                    Guid fileGuid = Guid.NewGuid();
                    guid = fileGuid.ToByteArray();
                    item.Limit.DicConditionBuf[fileGuid.ToString()] = item.ListEncodeCndBuf.ToArray();
                }
                EncodeDecodeBase.EncodeValue(record, guid, 0);
                SetRecordLen(record);
                listData.Add(record);
            }
        }

        static void SetRecordLen(List<byte> record)
        {
            byte[] len = BitConverter.GetBytes((ushort)record.Count);
            record[0] = len[0];
            record[1] = len[1];
        }
    }
}
