using Common.Cail;
using Common.Cail.Calculate;

namespace DorveMex.BLL
{
   /// <summary>
   /// Rewrites the low and high calibration points of one range segment on one channel, from
   /// engineering set values converted to raw device codes.
   /// </summary>
   public class ReSetSegKBHighLowPoint
    {
        /// <summary>
        /// Reset segment point
        /// </summary>
        /// <param name="caliChl">cali Channel</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="segIndex">Segment index</param>
        /// <param name="byCaliType">cali Type</param>
        /// <param name="lowSetValue">Low time set value</param>
        /// <param name="highSetValue">High time set value</param>
        public void ReSetKBPoint(CaliChannel caliChl, int nRangeIndex, int segIndex, byte byCaliType, double lowSetValue, double highSetValue)
        {
            // Only the charge and discharge step types below are handled. Any other type returns
            // without changing any point.
            CaliType.eStepType type = CaliType.GetType(byCaliType);
            if (type == CaliType.eStepType.ConstCurrentCharge)
            {
                ReSetCCHighLowPoint(caliChl, nRangeIndex, segIndex, lowSetValue, highSetValue);
            }
            else if (type == CaliType.eStepType.ConstCurrentDisCharge)
            {
                ReSetDCHighLowPoint(caliChl, nRangeIndex, segIndex, lowSetValue, highSetValue);
            }
            else if (type == CaliType.eStepType.ConstVoltageCharge || type == CaliType.eStepType.ACV)
            {
                // AC voltage shares the constant-voltage-charge tables, so both write the same CV
                // points.
                ReSetCVHighLowPoint(caliChl, nRangeIndex, segIndex, lowSetValue, highSetValue);
            }
            else if (type == CaliType.eStepType.ConstVoltageDisCharge || type == CaliType.eStepType.Werr || type == CaliType.eStepType.DCV)
            {
                // Werr and DC voltage share the constant-voltage-discharge tables, so they write
                // the DV points.
                ReSetDVHighLowPoint(caliChl, nRangeIndex, segIndex, lowSetValue, highSetValue);
            }
        }

        /// <summary>
        /// ReSetCC HighLow Point
        /// </summary>
        /// <param name="caliChl">cali Channel</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="segIndex">Segment index</param>
        /// <param name="lowSetValue">Low time set value</param>
        /// <param name="highSetValue">High time set value</param>
        private void ReSetCCHighLowPoint(CaliChannel caliChl, int nRangeIndex, int segIndex, double lowSetValue, double highSetValue)
        {
            // Current conversions scale against the full-scale value of the selected current
            // range. The same set value gives different codes in different ranges.
            double range = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
            // Each set value is converted twice, once with the DA type and once with the AD type,
            // because the device keeps separate DA and AD points per segment.
            int ad = BoxKBCalc.CurrentFloatToLong(caliChl.Box, lowSetValue, range, CailEnum.DA_ADType.DA);
            int da = BoxKBCalc.CurrentFloatToLong(caliChl.Box, lowSetValue, range, CailEnum.DA_ADType.AD);
            // The low point is written before the high point. Both use the same range and segment
            // index.
            BoxKBCalc.SetCCKBDALowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetCCKBADLowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, da);
            ad = BoxKBCalc.CurrentFloatToLong(caliChl.Box, highSetValue, range, CailEnum.DA_ADType.DA);
            da = BoxKBCalc.CurrentFloatToLong(caliChl.Box, highSetValue, range, CailEnum.DA_ADType.AD);
            BoxKBCalc.SetCCKBDAHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetCCKBADHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, da);
        }

        /// <summary>
        /// ReSetDC HighLow Point
        /// </summary>
        /// <param name="caliChl">cali Channel</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="segIndex">Segment index</param>
        /// <param name="lowSetValue">Low time set value</param>
        /// <param name="highSetValue">High time set value</param>
        private void ReSetDCHighLowPoint(CaliChannel caliChl, int nRangeIndex, int segIndex, double lowSetValue, double highSetValue)
        {
            // Same conversions as the CC path, written to the DC tables.
            double range = BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex);
            int ad = BoxKBCalc.CurrentFloatToLong(caliChl.Box, lowSetValue, range, CailEnum.DA_ADType.DA);
            int da = BoxKBCalc.CurrentFloatToLong(caliChl.Box, lowSetValue, range, CailEnum.DA_ADType.AD);
            BoxKBCalc.SetDCKBDALowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetDCKBADLowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, da);
            ad = BoxKBCalc.CurrentFloatToLong(caliChl.Box, highSetValue, range, CailEnum.DA_ADType.DA);
            da = BoxKBCalc.CurrentFloatToLong(caliChl.Box, highSetValue, range, CailEnum.DA_ADType.AD);
            BoxKBCalc.SetDCKBDAHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetDCKBADHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, da);
        }

        /// <summary>
        /// ReSetCV HighLow Point
        /// </summary>
        /// <param name="caliChl">cali Channel</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="segIndex">Segment index</param>
        /// <param name="lowSetValue">Low time set value</param>
        /// <param name="highSetValue">High time set value</param>
        private void ReSetCVHighLowPoint(CaliChannel caliChl, int nRangeIndex, int segIndex, double lowSetValue, double highSetValue)
        {
            // Voltage points use the voltage range full scale, not the current range.
            double range = BoxCalc.GetBoxVoltRangeVal(caliChl.Box, nRangeIndex);
            // Only the AD conversion is computed here. The same code is written to both the DA and
            // AD points of the segment.
            int ad = BoxKBCalc.VoltageFloatToLong(caliChl.Box, lowSetValue, range, CailEnum.DA_ADType.AD);
            BoxKBCalc.SetCVKBDALowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetCVKBADLowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            ad = BoxKBCalc.VoltageFloatToLong(caliChl.Box, highSetValue, range, CailEnum.DA_ADType.AD);
            BoxKBCalc.SetCVKBDAHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetCVKBADHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
        }

        /// <summary>
        /// ReSetDV HighLow Point
        /// </summary>
        /// <param name="caliChl">cali Channel</param>
        /// <param name="nRangeIndex">Range index</param>
        /// <param name="segIndex">Segment index</param>
        /// <param name="lowSetValue">Low time set value</param>
        /// <param name="highSetValue">High time set value</param>
        private void ReSetDVHighLowPoint(CaliChannel caliChl, int nRangeIndex, int segIndex, double lowSetValue, double highSetValue)
        {
            // Same scheme as the CV path, writing to the DV tables instead.
            double range = BoxCalc.GetBoxVoltRangeVal(caliChl.Box, nRangeIndex);
            int ad = BoxKBCalc.VoltageFloatToLong(caliChl.Box, lowSetValue, range, CailEnum.DA_ADType.AD);
            BoxKBCalc.SetDVKBDALowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetDVKBADLowPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            ad = BoxKBCalc.VoltageFloatToLong(caliChl.Box, highSetValue, range, CailEnum.DA_ADType.AD);
            BoxKBCalc.SetDVKBDAHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
            BoxKBCalc.SetDVKBADHighPoint(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex, ad);
        }
    }
}
