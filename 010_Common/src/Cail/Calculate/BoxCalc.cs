using System.Linq;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// A box's ranges as the calibration uses them.
    /// </summary>
    public static class BoxCalc
    {
        /// <summary>
        /// The full-scale value of the range the type works in: a voltage range for voltage types,
        /// a discharge current range for discharge types, else a charge current range.
        /// </summary>
        public static double GetRangeVal(CailBox box, int nRangeIndex, byte byCaliType)
        {
            if (CaliType.IsVoltType(byCaliType))
            {
                return GetBoxVoltRangeVal(box, nRangeIndex);
            }
            if ((byCaliType == CaliType.CHG_BAT_CURR || byCaliType == CaliType.DCIR_DISCALI)
                && box.DCRangeHigh.ContainsKey(nRangeIndex))
            {
                return box.DCRangeHigh[nRangeIndex];
            }
            return GetBoxCurrRangeVal(box, nRangeIndex);
        }

        /// <summary>
        /// The voltage range's upper limit; the box's largest voltage range when the index has none.
        /// </summary>
        public static double GetBoxVoltRangeVal(CailBox box, int nRangeIndex)
        {
            double val;
            return box.CVRangeHigh.TryGetValue(nRangeIndex, out val) ? val : GetBoxMaxVoltRangeVal(box);
        }

        /// <summary>
        /// The charge current range's upper limit; the box's largest current range when the index has none.
        /// </summary>
        public static double GetBoxCurrRangeVal(CailBox box, int nRangeIndex)
        {
            double val;
            return box.CCRangeHigh.TryGetValue(nRangeIndex, out val) ? val : GetBoxMaxCurrRangeVal(box);
        }

        public static double GetBoxMaxVoltRangeVal(CailBox box)
        {
            return box.CVRangeHigh.Count > 0 ? box.CVRangeHigh.Values.Max() : 0;
        }

        public static double GetBoxMaxCurrRangeVal(CailBox box)
        {
            return box.CCRangeHigh.Count > 0 ? box.CCRangeHigh.Values.Max() : 0;
        }

        /// <summary>
        /// The box measures battery voltage (DV) itself.
        /// </summary>
        public static bool DVSupport(CailBox box)
        {
            return box.DVSupport;
        }

        /// <summary>
        /// The box is a temperature calibration tool.
        /// </summary>
        public static bool IsTemperatureTool(CailBox box)
        {
            return box.boxType == CailEnum.BoxType.TYPE_Temperature;
        }

        /// <summary>
        /// The tool has a shunt per range (its ranges are switched), not one shunt.
        /// </summary>
        public static bool IsMultRangeTool(CailBox box)
        {
            return box.RangeType == CailEnum.eToolRangeType.MultiRange;
        }

        /// <summary>
        /// The mode the box's fixture is switched to for a calibration type in a range: the type's
        /// own number, when the box has that range for the type (voltage types a voltage range,
        /// discharge types a discharge or charge current range, the others a charge current range);
        /// false when it has not.
        /// </summary>
        public static bool GetTypeFromMode(CailBox box, byte byCaliType, int nRangeIndex, ref byte genMode)
        {
            bool hasRange;
            if (CaliType.IsVoltType(byCaliType))
            {
                hasRange = box.CVRangeHigh.ContainsKey(nRangeIndex);
            }
            else if (byCaliType == CaliType.CHG_BAT_CURR || byCaliType == CaliType.DCIR_DISCALI)
            {
                hasRange = box.DCRangeHigh.ContainsKey(nRangeIndex) || box.CCRangeHigh.ContainsKey(nRangeIndex);
            }
            else
            {
                hasRange = box.CCRangeHigh.ContainsKey(nRangeIndex);
            }
            if (!hasRange)
            {
                return false;
            }
            genMode = byCaliType;
            return true;
        }

        /// <summary>
        /// The shunt of a multi-range tool's range; the tool's single shunt when the range has none.
        /// </summary>
        public static double GetSplitFlowMr(CailBox toolBox, int nToolRangeIndex)
        {
            if (nToolRangeIndex >= 0 && nToolRangeIndex < toolBox.SplitFlowList.Length && toolBox.SplitFlowList[nToolRangeIndex] != 0)
            {
                return toolBox.SplitFlowList[nToolRangeIndex];
            }
            return toolBox.SplitFlow;
        }

        /// <summary>
        /// The tool range a current is taken through: the first of a multi-range tool's current ranges
        /// (by index) large enough for it, else its largest; 0 for a single-range tool and for the
        /// voltage types.
        /// </summary>
        public static int GetUserRange(CailBox toolBox, byte byCaliType, double range)
        {
            if (!IsMultRangeTool(toolBox) || CaliType.IsVoltType(byCaliType) || toolBox.CCRangeHigh.Count == 0)
            {
                return 0;
            }
            foreach (var item in toolBox.CCRangeHigh.OrderBy(f => f.Key))
            {
                if (range <= item.Value)
                {
                    return item.Key;
                }
            }
            return toolBox.CCRangeHigh.OrderBy(f => f.Value).Last().Key;
        }

        /// <summary>
        /// Battery voltage (DV) can be taken on the box: the box measures it itself.
        /// </summary>
        public static bool JudgeDVSuport(CailBox box, CailBox toolBox, byte byCaliType)
        {
            return DVSupport(box);
        }

        /// <summary>
        /// The box's kind as text.
        /// </summary>
        public static string GetBoxTypeStr(CailBox box)
        {
            return box.boxType.ToString();
        }

        /// <summary>
        /// The box's voltage range (its first).
        /// </summary>
        public static double GetBoxVoltRangeVal(CailBox box)
        {
            return GetBoxVoltRangeVal(box, 0);
        }

        /// <summary>
        /// A date the box keeps as seconds since 1970-01-01 (first calibration, GUID, PSN dates), as
        /// text; "" when it is not set.
        /// </summary>
        public static string GetDateString(uint seconds)
        {
            if (seconds == 0)
            {
                return "";
            }
            return new System.DateTime(1970, 1, 1).AddSeconds(seconds).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// The last calibration's time (6 bytes: year-2000, month, day, hour, minute, second) as text;
        /// "" when it is not set or not a date.
        /// </summary>
        public static string GetDateString(byte[] caliTime)
        {
            if (caliTime == null || caliTime.Length < 6)
            {
                return "";
            }
            try
            {
                return new System.DateTime(2000 + caliTime[0], caliTime[1], caliTime[2], caliTime[3], caliTime[4], caliTime[5]).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// The tool range of a current, for a type given as a number (the wiring sequence check's call).
        /// </summary>
        public static int GetUserRange(CailBox toolBox, int byCaliType, double range)
        {
            return GetUserRange(toolBox, (byte)byCaliType, range);
        }

        /// <summary>
        /// A range's full scale as text with its unit ("5V", "10A"); index -1 (or one the box has not)
        /// gives the box's largest range; "" without a box.
        /// </summary>
        public static string GetRangeValstr(CailBox box, int nRangeIndex, byte byCaliType)
        {
            if (box == null)
            {
                return "";
            }
            return CaliType.byCaliTypeDisplayValue_Unit(byCaliType, GetRangeVal(box, nRangeIndex, byCaliType));
        }
    }
}
