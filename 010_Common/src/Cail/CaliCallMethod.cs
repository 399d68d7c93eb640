namespace Common.Cail
{
    /// <summary>
    /// Settings looked up by calibration type.
    /// </summary>
    public static class CaliCallMethod
    {
        /// <summary>
        /// Fixed part of the type's accuracy limit, per mille of the range.
        /// </summary>
        public static double GetCaliTypePrecisRange(CaliSystemConfig config, byte byCaliType)
        {
            return CaliType.IsVoltType(byCaliType) ? config.voltagePrecisRange : config.currentPrecisRange;
        }

        /// <summary>
        /// Proportional part of the type's accuracy limit, per mille of the reading.
        /// </summary>
        public static double GetCaliTypePrecisSegRange(CaliSystemConfig config, byte byCaliType)
        {
            return CaliType.IsVoltType(byCaliType) ? config.voltagePrecisSegRange : config.currentPrecisSegRange;
        }

        /// <summary>
        /// A channel's calibration of a type in a range, as the log names it.
        /// </summary>
        public static string EquiCaliPrint(CaliChannel caliChl, byte byCaliType, byte nRangeIndex)
        {
            return string.Format("{0} {1} R{2}", caliChl, CaliType.Text(CaliType.GetType(byCaliType)), nRangeIndex + 1);
        }

        /// <summary>
        /// A segment of a channel's calibration, as the log names it.
        /// </summary>
        public static string EquiAdjustPrint(CaliChannel caliChl, byte byCaliType, byte nRangeIndex, byte segIndex)
        {
            return string.Format("{0} S{1}", EquiCaliPrint(caliChl, byCaliType, nRangeIndex), segIndex + 1);
        }

        /// <summary>
        /// A check point of a channel's accuracy check, as the log names it.
        /// </summary>
        public static string CaliAccuPrint(CaliChannel caliChl, byte byCaliType, byte nRangeIndex, int precIndex)
        {
            return string.Format("{0} P{1}", EquiCaliPrint(caliChl, byCaliType, nRangeIndex), precIndex + 1);
        }

        /// <summary>
        /// A new row for a point: the channel, the boxes it is taken through, the type, range and
        /// point, and the value set (also the value the channel is set to).
        /// </summary>
        public static CaliGridDate GetInitCaliDate(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, int precIndex, byte byCaliType, double setValue)
        {
            CaliGridDate cgd = GetInitCaliDate(caliChl, toolBox, nRangeIndex, precIndex, byCaliType, setValue);
            cgd.multiBox = multiBox;
            return cgd;
        }

        public static CaliGridDate GetInitCaliDate(CaliChannel caliChl, CailBox toolBox, int nRangeIndex, int precIndex, byte byCaliType, double setValue)
        {
            CaliGridDate cgd = new CaliGridDate();
            cgd.caliChl = caliChl;
            cgd.toolBox = toolBox;
            cgd.nRangeIndex = nRangeIndex;
            cgd.segIndex = precIndex;
            cgd.precIndex = precIndex;
            cgd.byCaliType = byCaliType;
            cgd.SetValue = setValue;
            cgd.ActualReleaseValue = setValue;
            CaliWorkType.GetStepAndMeterMode(ref cgd);
            return cgd;
        }

        /// <summary>
        /// A worker thread shows its texts in the language the program runs in.
        /// </summary>
        public static void ThreadUpdateLanguage(System.Threading.Thread thread, CaliSystemConfig config)
        {
            if (thread == null)
            {
                return;
            }
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture;
            if (culture != null)
            {
                thread.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// A new row for a calibration segment's low or high point.
        /// </summary>
        public static CaliGridDate GetInitCaliDate(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, int segIndex, byte byCaliType, CailEnum.PointLoc loc, double setValue)
        {
            CaliGridDate cgd = GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, segIndex, byCaliType, setValue);
            cgd.loc = loc;
            return cgd;
        }

        /// <summary>
        /// The K/B set a calibration type writes for a channel's range and segment: CV for charge
        /// voltage, CC for charge current, DV for battery and aux voltage, DC for battery current;
        /// null for a type that has none.
        /// </summary>
        public static Calculate.KBValue GetKBValue(CaliChannel caliChl, byte byCaliType, int nRangeIndex, int segIndex)
        {
            switch (byCaliType)
            {
                case CaliType.CHG_VOLT:
                    return Calculate.BoxKBCalc.GetChlCVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
                case CaliType.CHG_CURR:
                    return Calculate.BoxKBCalc.GetChlCCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
                case CaliType.CHG_BAT_VOLT:
                case CaliType.AUX_BAT_CURR:
                    return Calculate.BoxKBCalc.GetChlDVKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
                case CaliType.CHG_BAT_CURR:
                    return Calculate.BoxKBCalc.GetChlDCKBVal(caliChl.Box, caliChl.ChlID, nRangeIndex, segIndex);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Replaces the variables of a user's export directory or file name with their values; text
        /// without variables comes back as it is. A variable is written "CV_" and its name, with
        /// the short names the export manager gives (CV_VA for BoxVA, CV_SN for SerialNumber,
        /// CV_DevType for DeviceType; CV_TaskID, CV_DateTime, CV_Date ...). Longer variables go
        /// first, so CV_DateTime is not taken for CV_Date.
        /// </summary>
        public static string CustomVariableReplace(System.Collections.Generic.Dictionary<CailEnum.CustomVariableItem, string> dicValue, string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return strText;
            }
            foreach (var item in System.Linq.Enumerable.OrderByDescending(dicValue, f => CustomVariableText(f.Key).Length))
            {
                strText = strText.Replace(CustomVariableText(item.Key), item.Value ?? "");
            }
            return strText;
        }

        private static string CustomVariableText(CailEnum.CustomVariableItem item)
        {
            switch (item)
            {
                case CailEnum.CustomVariableItem.BoxVA:
                    return "CV_VA";
                case CailEnum.CustomVariableItem.SerialNumber:
                    return "CV_SN";
                case CailEnum.CustomVariableItem.DeviceType:
                    return "CV_DevType";
                default:
                    return "CV_" + item.ToString();
            }
        }
    }
}
