using System;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// The K/B sets of a box's channels and the fixed-point scale they are kept in: K is a gain
    /// with <see cref="GetBBitNum"/> fraction bits (the standard K is a gain of 1), B an offset in
    /// converter codes of the range.
    /// </summary>
    public static class BoxKBCalc
    {
        /// <summary>Fraction bits of K.</summary>
        private const int KFractionBits = 15;

        private static KBValue GetKB(CailBox box, string kind, int nChlID, int nRangeIndex, int nSegIndex)
        {
            string key = string.Format("{0}:{1}:{2}:{3}", kind, nChlID, nRangeIndex, nSegIndex);
            lock (box.DicKB)
            {
                KBValue kb;
                if (!box.DicKB.TryGetValue(key, out kb))
                {
                    kb = new KBValue();
                    box.DicKB[key] = kb;
                }
                return kb;
            }
        }

        private static void SetKB(CailBox box, string kind, int nChlID, int nRangeIndex, int nSegIndex, KBValue kb)
        {
            string key = string.Format("{0}:{1}:{2}:{3}", kind, nChlID, nRangeIndex, nSegIndex);
            lock (box.DicKB)
            {
                box.DicKB[key] = kb;
            }
        }

        public static KBValue GetChlCVKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex)
        {
            return GetKB(box, "CV", nChlID, nRangeIndex, nSegIndex);
        }

        public static KBValue GetChlCCKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex)
        {
            return GetKB(box, "CC", nChlID, nRangeIndex, nSegIndex);
        }

        public static KBValue GetChlDVKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex)
        {
            return GetKB(box, "DV", nChlID, nRangeIndex, nSegIndex);
        }

        public static KBValue GetChlDCKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex)
        {
            return GetKB(box, "DC", nChlID, nRangeIndex, nSegIndex);
        }

        public static void SetChlCVKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, KBValue kb)
        {
            SetKB(box, "CV", nChlID, nRangeIndex, nSegIndex, kb);
        }

        public static void SetChlCCKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, KBValue kb)
        {
            SetKB(box, "CC", nChlID, nRangeIndex, nSegIndex, kb);
        }

        public static void SetChlDVKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, KBValue kb)
        {
            SetKB(box, "DV", nChlID, nRangeIndex, nSegIndex, kb);
        }

        public static void SetChlDCKBVal(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, KBValue kb)
        {
            SetKB(box, "DC", nChlID, nRangeIndex, nSegIndex, kb);
        }

        /// <summary>
        /// The K of a gain of 1.
        /// </summary>
        public static int GetStandardKValue(CailBox box)
        {
            return 1 << KFractionBits;
        }

        /// <summary>
        /// Converter bits: 24 for the measurement of a 24-bit box, else 16.
        /// </summary>
        public static int GetBitNum(CailBox box, CailEnum.DA_ADType type)
        {
            return (type == CailEnum.DA_ADType.AD && box.HighPrecision_24) ? 24 : 16;
        }

        /// <summary>
        /// Fraction bits of K.
        /// </summary>
        public static int GetBBitNum(CailBox box, CailEnum.DA_ADType type)
        {
            return KFractionBits;
        }

        /// <summary>
        /// The largest offset B accepted: a tenth of the converter's full scale in codes.
        /// </summary>
        public static long GetMaxJudgeBValue(CailBox box, CailEnum.DA_ADType type)
        {
            return ((1L << GetBitNum(box, type)) - 1) / 10;
        }

        /// <summary>
        /// A value (in the range's units) as converter codes of the range.
        /// </summary>
        public static int CurrentFloatToLong(CailBox box, double value, double rangeVal, CailEnum.DA_ADType type)
        {
            if (rangeVal == 0)
            {
                return 0;
            }
            long fullScale = (1L << GetBitNum(box, type)) - 1;
            return (int)Math.Round(value / rangeVal * fullScale);
        }

        /// <summary>
        /// A voltage (in the range's units) as converter codes of the range.
        /// </summary>
        public static int VoltageFloatToLong(CailBox box, double value, double rangeVal, CailEnum.DA_ADType type)
        {
            return CurrentFloatToLong(box, value, rangeVal, type);
        }

        public static void SetCVKBDALowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CV", nChlID, nRangeIndex, nSegIndex).lDA_LowPoint = nCode;
        }

        public static void SetCVKBDAHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CV", nChlID, nRangeIndex, nSegIndex).lDA_HighPoint = nCode;
        }

        public static void SetCVKBADLowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CV", nChlID, nRangeIndex, nSegIndex).lAD_LowPoint = nCode;
        }

        public static void SetCVKBADHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CV", nChlID, nRangeIndex, nSegIndex).lAD_HighPoint = nCode;
        }

        public static void SetCCKBDALowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CC", nChlID, nRangeIndex, nSegIndex).lDA_LowPoint = nCode;
        }

        public static void SetCCKBDAHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CC", nChlID, nRangeIndex, nSegIndex).lDA_HighPoint = nCode;
        }

        public static void SetCCKBADLowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CC", nChlID, nRangeIndex, nSegIndex).lAD_LowPoint = nCode;
        }

        public static void SetCCKBADHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "CC", nChlID, nRangeIndex, nSegIndex).lAD_HighPoint = nCode;
        }

        public static void SetDVKBDALowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DV", nChlID, nRangeIndex, nSegIndex).lDA_LowPoint = nCode;
        }

        public static void SetDVKBDAHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DV", nChlID, nRangeIndex, nSegIndex).lDA_HighPoint = nCode;
        }

        public static void SetDVKBADLowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DV", nChlID, nRangeIndex, nSegIndex).lAD_LowPoint = nCode;
        }

        public static void SetDVKBADHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DV", nChlID, nRangeIndex, nSegIndex).lAD_HighPoint = nCode;
        }

        public static void SetDCKBDALowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DC", nChlID, nRangeIndex, nSegIndex).lDA_LowPoint = nCode;
        }

        public static void SetDCKBDAHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DC", nChlID, nRangeIndex, nSegIndex).lDA_HighPoint = nCode;
        }

        public static void SetDCKBADLowPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DC", nChlID, nRangeIndex, nSegIndex).lAD_LowPoint = nCode;
        }

        public static void SetDCKBADHighPoint(CailBox box, int nChlID, int nRangeIndex, int nSegIndex, int nCode)
        {
            GetKB(box, "DC", nChlID, nRangeIndex, nSegIndex).lAD_HighPoint = nCode;
        }

        /// <summary>
        /// The number of calibration segments the board reports for its voltage ranges (at least one).
        /// </summary>
        public static void SetChlVoltSeg(CailBox box, int nChlID, int nRangeIndex, int nSegCount)
        {
            box.VoltPeriodNumber = Math.Max(1, nSegCount);
        }

        /// <summary>
        /// The number of calibration segments the board reports for its current ranges (at least one).
        /// </summary>
        public static void SetChlCurrSeg(CailBox box, int nChlID, int nRangeIndex, int nSegCount)
        {
            box.CurrPeriodNumber = Math.Max(1, nSegCount);
        }

        /// <summary>
        /// Converter codes of the range back to a value in the range's units (the inverse of
        /// CurrentFloatToLong).
        /// </summary>
        public static double CurrentLongToFloat(CailBox box, double code, double rangeVal, CailEnum.DA_ADType type)
        {
            long fullScale = (1L << GetBitNum(box, type)) - 1;
            return code / fullScale * rangeVal;
        }

        /// <summary>
        /// Converter codes of a voltage range back to a voltage.
        /// </summary>
        public static double VoltageLongToFloat(CailBox box, double code, double rangeVal, CailEnum.DA_ADType type)
        {
            return CurrentLongToFloat(box, code, rangeVal, type);
        }

        /// <summary>
        /// Converter codes of the temperature range back to a temperature.
        /// </summary>
        public static double TempValueLongToDouble(CailBox box, int code, double rangeVal)
        {
            return CurrentLongToFloat(box, code, rangeVal, CailEnum.DA_ADType.AD);
        }
    }
}
