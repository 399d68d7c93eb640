/*
 * Moves protection-section settings for a device between WinForms controls and section objects,
 * converting units on the way. The Set methods fill grid rows and text boxes from stored values
 * through the SystemUnit display conversions. The cell-validating handlers check each column's
 * format while the user types. The Check methods decide whether a grid row is blank (returns
 * false) or complete and consistent (returns true), and throw an exception carrying a resource
 * message otherwise. The Get methods then convert the row back into base units. A row should pass
 * its Check method before its Get method reads it, because Get calls ToString on cell values
 * without testing them for null.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Resource;
using static Common.Unit;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace Steps.TelletiaProtect
{
    /// <summary>
    /// Stateless helper class: every member is static and works only on the controls and section
    /// objects passed in.
    /// </summary>
    public class TelletiaPrtData
    {
        /// <summary>
        /// Per-column format check for the voltage-section grid. Blank text is accepted. Columns 1
        /// and 2 must pass ValueValidate.IsNumber, and columns 3 and 5 must pass IsUNumber. Any
        /// other column, including the comparison column 4, is accepted as it is.
        /// </summary>
        internal static bool OnVoltSectionDataGridViewCellValiding(DataGridViewCell cell, int nCol)
        {
            // EditedFormattedValue is the text currently being edited rather than the committed
            // Value. The "as string" cast turns a non-string into null, which then counts as blank
            // and is accepted.
            String str = cell.EditedFormattedValue as string;

            if (String.IsNullOrWhiteSpace(str))
                return true;

            bool bValid = true;

            if (nCol == 1 || nCol == 2)//低压值/高压值
            {
                if (!ValueValidate.IsNumber(str))
                    bValid = false;
            }
            else if (nCol == 3 || nCol == 5)//时间间隔/检测间隔
            {
                if (!ValueValidate.IsUNumber(str))
                    bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Per-column format check for the wave grid. Columns 1, 2 and 4 must pass IsUNumber, and
        /// columns 3 and 5 must pass IsUInt. The two column sets do not overlap, so at most one
        /// test runs. Blank text and all other columns are accepted.
        /// </summary>
        internal static bool OnWaveDataGridViewCellValiding(DataGridViewCell cell, int nCol)
        {
            String str = cell.EditedFormattedValue as string;

            if (String.IsNullOrWhiteSpace(str))
                return true;
            bool bValid = true;

            if (nCol == 1 || nCol == 2 || nCol == 4)
            {
                if (!ValueValidate.IsUNumber(str))
                    bValid = false;
            }

            if (nCol == 3 || nCol == 5)//时间间隔/误差计数
            {
                if (!ValueValidate.IsUInt(str))
                    bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Scales numeric text. Null or whitespace is returned unchanged, and text that does not
        /// parse becomes an empty string. For example, "2.5" with a scale of 10 returns "25".
        /// </summary>
        internal static String TextValue(String str, double dScale)
        {
            if (String.IsNullOrWhiteSpace(str))
                return str;
            double dValue = 0;

            if (!double.TryParse(str, out dValue))
                return "";

            dValue *= dScale;
            return dValue.ToString();
        }

        /// <summary>
        /// Whitespace-only input clears the box instead of being copied into it.
        /// </summary>
        internal static void SetText(String strValue, TextBox txt)
        {
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                txt.Text = strValue;
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Fills the text box with the display-converted value and sets the check box to checked
        /// exactly when btValue2 is non-zero. For example, an empty strValue1 with btValue2 = 1
        /// gives an empty box that is checked. When both inputs are empty, both controls are reset.
        /// </summary>
        internal static void SetTest(String strValue1, byte btValue2, TextBox txt,
            CheckBoxX check2, UnitIndex u1, int nCurrRange)
        {
            if (!String.IsNullOrWhiteSpace(strValue1) || btValue2 != 0)
            {
                if (!String.IsNullOrWhiteSpace(strValue1))
                {
                    txt.Text = ToDisplayValueStr(strValue1, u1, nCurrRange);
                }
                else
                {
                    txt.Text = "";
                }

                if (btValue2 != 0)
                {
                    check2.Checked = true;
                }
                else
                {
                    check2.Checked = false;
                }
            }
            else
            {
                check2.Checked = false;
                txt.Text = "";
            }
        }

        /// <summary>
        /// Fills txt1 with the display-converted value of strValue1 and txt2 with strValue2 shown
        /// as a percentage. Both boxes are cleared only when both strings are blank.
        /// </summary>
        internal static void SetText(String strValue1, TextBox txt1, String strValue2, TextBox txt2, UnitIndex u1, int nCurrRange)
        {
            if (!String.IsNullOrWhiteSpace(strValue1) || !String.IsNullOrWhiteSpace(strValue2))
            {
                if (!String.IsNullOrWhiteSpace(strValue1))
                {
                    txt1.Text = ToDisplayValueStr(strValue1, u1, nCurrRange);
                }
                else
                {
                    txt1.Text = "";
                }

                txt2.Text = ToDisplayPercent(strValue2);
            }
            else
            {
                txt1.Text = "";
                txt2.Text = "";
            }
        }

        /// <summary>
        /// Reverses ToBasePercentStr by dividing by 100 and formatting with two decimals ("N2",
        /// using current-culture separators). For example, "1234" gives "12.34" and "5" gives
        /// "0.05". Blank or unparsable input gives an empty string.
        /// </summary>
        internal static String ToDisplayPercent(String strValue)
        {
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                double dValue = 0;
                if (double.TryParse(strValue, out dValue))
                {
                    dValue /= 100;
                    return string.Format("{0:N2}", dValue);
                }
                else
                {
                    return String.Empty;
                }
            }
            else
            {
                return String.Empty;
            }
        }

        internal static void SetText(String strValue, TextBox txt, UnitIndex u, int nCurrRange)
        {
            if (!String.IsNullOrWhiteSpace(strValue))
            {
                txt.Text = ToDisplayValueStr(strValue, u, nCurrRange);
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Row i of the grid shows list entry i, so the grid needs at least listPrt.Count rows. A
        /// null entry clears columns 1 and above, and column 0 is never touched.
        /// </summary>
        internal static void SetWave(List<TelletiaWaveSectionPrt> listPrt, DataGridViewNF gridView, Common.Unit.type t)
        {
            for (int i = 0; i < listPrt.Count; i++)
            {
                if (null == listPrt[i])
                {
                    for (int j = 1; j < gridView.ColumnCount; j++)
                    {
                        gridView.Rows[i].Cells[j].Value = null;
                    }
                    continue;
                }
                SetWave(gridView.Rows[i], listPrt[i], t);
            }
        }

        /// <summary>
        /// Columns 1 and 2 are shown in mAh and column 3 is a day-based string conversion. Column 4
        /// is shown in mA for the ati type and in V for every other type.
        /// </summary>
        internal static void SetWave(DataGridViewRow row, TelletiaWaveSectionPrt section, Common.Unit.type t)
        {
            row.Cells[1].Value = ToDisplayValueDouble(section.Low, UnitIndex.mAh);
            row.Cells[2].Value = ToDisplayValueDouble(section.Upper, UnitIndex.mAh);
            row.Cells[3].Value = SystemUnit.ToDisplayValueStr(section.TimeInterval, UnitIndex.day, 1000, true);//时间间隔

            if (t == Common.Unit.type.ati)
                row.Cells[4].Value = ToDisplayValueDouble(section.Value, UnitIndex.mA);//dv
            else
                row.Cells[4].Value = ToDisplayValueDouble(section.Value, UnitIndex.V);//dv

            // A negative ErrCount leaves whatever column 5 already held.
            if (section.ErrCount >= 0)
                row.Cells[5].Value = (section.ErrCount).ToString();
        }
        /// <summary>
        /// Same row-per-entry filling as SetWave, for voltage sections. Null entries clear the row
        /// from column 1 onward.
        /// </summary>
        internal static void SetVoltSection(List<TelletiaVoltSectionPrt> listPrt, DataGridViewNF gridView)
        {
            for (int i = 0; i < listPrt.Count; i++)
            {
                if (null == listPrt[i])
                {
                    for (int j = 1; j < gridView.ColumnCount; j++)
                    {
                        gridView.Rows[i].Cells[j].Value = null;
                    }
                    continue;
                }
                SetVoltSection(gridView.Rows[i], listPrt[i]);
            }
        }

        /// <summary>
        /// Only ccEqualGreatThan is shown as "&gt;=". Every other comparison value is shown as
        /// "&lt;=", and GetVoltSection parses these two strings back.
        /// </summary>
        internal static void SetVoltSection(DataGridViewRow row, TelletiaVoltSectionPrt section)
        {
            row.Cells[1].Value = ToDisplayValueDouble(section.Low, UnitIndex.V);//低压值
            row.Cells[2].Value = ToDisplayValueDouble(section.Upper, UnitIndex.V);//高压值
            row.Cells[3].Value = ToDisplayValueDouble(section.Interval, UnitIndex.day);//时间间隔

            if (section.Compare == TelletiaVoltSectionPrt.CompareType.ccEqualGreatThan)
                row.Cells[4].Value = ">=";
            else
                row.Cells[4].Value = "<=";
            row.Cells[5].Value = ToDisplayValueDouble(section.Value, UnitIndex.V);//检测间隔
        }

        /// <summary>
        /// Always walks exactly three rows, so the grid needs at least three. List entries past
        /// index 2 are ignored. Missing or null entries clear their row from column 1 onward.
        /// </summary>
        internal static void SetCurrSection(List<TelletiaCurrSectionPrt> listPrt, DataGridViewNF gridView)
        {
            for (int i = 0; i < 3; i++)
            {
                if (i >= listPrt.Count || null == listPrt[i])
                {
                    for (int j = 1; j < gridView.ColumnCount; j++)
                    {
                        gridView.Rows[i].Cells[j].Value = null;
                    }
                    continue;
                }
                SetCurrSection(gridView.Rows[i], listPrt[i]);
            }
        }

        /// <summary>
        /// Same layout as SetVoltSection, with the limits and the detection value shown in mA
        /// instead of V.
        /// </summary>
        internal static void SetCurrSection(DataGridViewRow row, TelletiaCurrSectionPrt section)
        {
            row.Cells[1].Value = ToDisplayValueDouble(section.Low, UnitIndex.mA);//低压值
            row.Cells[2].Value = ToDisplayValueDouble(section.Upper, UnitIndex.mA);//高压值
            row.Cells[3].Value = ToDisplayValueDouble(section.Interval, UnitIndex.day);//时间间隔

            if (section.Compare == TelletiaCurrSectionPrt.CompareType.ccEqualGreatThan)
                row.Cells[4].Value = ">=";
            else
                row.Cells[4].Value = "<=";
            row.Cells[5].Value = ToDisplayValueDouble(section.Value, UnitIndex.mA);//检测间隔
        }

        
        /// <summary>
        /// Passes the current range on as a float factor and sets the flag argument to true.
        /// </summary>
        internal static String ToDisplayValueStr(String str, UnitIndex u, int nCurrRange)
        {
            return SystemUnit.ToDisplayValueStr(str, u, (float)nCurrRange, true);
        }

        /// <summary>
        /// "0.###" keeps up to three decimals and drops trailing zeros. For example, 1.5 gives
        /// "1.5", 2.0 gives "2" and 0.12345 gives "0.123".
        /// </summary>
        internal static String ToDisplayValueDouble(double dValue, UnitIndex u)
        {
            return SystemUnit.ToDisplayValue(dValue, u).ToString("0.###");
        }
        /// <summary>
        /// All five cells blank means the row is unused, so the method returns false. Otherwise the
        /// first blank cell, checked in column order, raises its message. After that, low must be
        /// strictly below upper, and interval and value must be above zero. For example, low "3"
        /// with upper "3" throws. The comparison text is checked only for presence here; its exact
        /// value is checked in GetVoltSection.
        /// </summary>
        internal  static bool CheckVotSection(DataGridViewRow row)
        {
            string strLow = row.Cells[1].Value as string;
            string strUpper = row.Cells[2].Value as string;
            string strInterval = row.Cells[3].Value as string;
            string strCompare = row.Cells[4].Value as string;
            string strValue = row.Cells[5].Value as string;

            if (String.IsNullOrWhiteSpace(strLow) && String.IsNullOrWhiteSpace(strUpper)
                  && String.IsNullOrWhiteSpace(strInterval) && String.IsNullOrWhiteSpace(strCompare)
                  && String.IsNullOrWhiteSpace(strValue))
                return false;

            if (String.IsNullOrWhiteSpace(strLow))
                throw new Exception(Resource.voltLEmpty);

            if (String.IsNullOrWhiteSpace(strUpper))
                throw new Exception(Resource.voltHEmpty);

            if (String.IsNullOrWhiteSpace(strInterval))
                throw new Exception(Resource.TimeIntervalEmpty);

            if (String.IsNullOrWhiteSpace(strCompare))
                throw new Exception(Resource.lessOrLargeEmpty);

            if (String.IsNullOrWhiteSpace(strValue))
                throw new Exception(Resource.DVEmpty);

            // double.Parse uses the current culture and throws on non-numeric text. During
            // editing, the cell-validating handler is what keeps these cells numeric.
            double dLow = double.Parse(strLow);
            double dUpper = double.Parse(strUpper);

            if (dLow >= dUpper)
                throw new Exception(Resource.lowCanNotLargeThanUpper);

            if (double.Parse(strInterval) <= 0)
                throw new Exception(Resource.timeIntervalCanNotLessThan0);

            if (double.Parse(strValue) <= 0)
                throw new Exception(Resource.DVCanNotLessThan0);

            return true;
        }

        /// <summary>
        /// Each numeric cell goes through ToBaseValueDouble and then a BTS integer conversion. The
        /// section is updated field by field, so an operatorErr exception at the comparison step
        /// leaves Low, Upper and Interval already overwritten.
        /// </summary>
        internal static void GetVoltSection(DataGridViewRow row, TelletiaVoltSectionPrt section)
        {
            section.Low = BTS.ToInt32(ToBaseValueDouble(row.Cells[1].Value.ToString(), UnitIndex.V));//低压值
            section.Upper = BTS.ToInt32(ToBaseValueDouble(row.Cells[2].Value.ToString(), UnitIndex.V));//高压值
            section.Interval = BTS.ToUInt32(ToBaseValueDouble(row.Cells[3].Value.ToString(), UnitIndex.day));//时间间隔

            string strCompare = row.Cells[4].Value.ToString();

            if (strCompare == ">=")
                section.Compare = TelletiaVoltSectionPrt.CompareType.ccEqualGreatThan;
            else if (strCompare == "<=")
                section.Compare = TelletiaVoltSectionPrt.CompareType.ccLessThanEqual;
            else
                throw new Exception(Resource.operatorErr);

            section.Value = BTS.ToUInt32(ToBaseValueDouble(row.Cells[5].Value.ToString(), UnitIndex.V));//检测间隔
        }

        /// <summary>
        /// Same rules and order as CheckVotSection, with current-specific messages for the
        /// empty-limit and empty-value cases.
        /// </summary>
        internal static bool CheckCurrSection(DataGridViewRow row)
        {
            string strLow = row.Cells[1].Value as string;
            string strUpper = row.Cells[2].Value as string;
            string strInterval = row.Cells[3].Value as string;
            string strCompare = row.Cells[4].Value as string;
            string strValue = row.Cells[5].Value as string;

            if (String.IsNullOrWhiteSpace(strLow) && String.IsNullOrWhiteSpace(strUpper)
                && String.IsNullOrWhiteSpace(strInterval) && String.IsNullOrWhiteSpace(strCompare)
                && String.IsNullOrWhiteSpace(strValue))
                return false;

            if (String.IsNullOrWhiteSpace(strLow))
                throw new Exception(Resource.currLEmpty);

            if (String.IsNullOrWhiteSpace(strUpper))
                throw new Exception(Resource.currHEmpty);

            if (String.IsNullOrWhiteSpace(strInterval))
                throw new Exception(Resource.TimeIntervalEmpty);

            if (String.IsNullOrWhiteSpace(strCompare))
                throw new Exception(Resource.lessOrLargeEmpty);

            if (String.IsNullOrWhiteSpace(strValue))
                throw new Exception(Resource.DIEmpty);

            double dLow = double.Parse(strLow);
            double dUpper = double.Parse(strUpper);

            if (dLow >= dUpper)
                throw new Exception(Resource.lowCanNotLargeThanUpper);

            if (double.Parse(strInterval) <= 0)
                throw new Exception(Resource.timeIntervalCanNotLessThan0);

            if (double.Parse(strValue) <= 0)
                throw new Exception(Resource.DICanNotLessThan0);
            return true;
        }
        /// <summary>
        /// Low, Upper and Value take the ToBaseValueDouble result directly, without the BTS integer
        /// conversion used for voltage. Interval is still converted to an unsigned integer.
        /// </summary>
        internal static void GetCurrSection(DataGridViewRow row, TelletiaCurrSectionPrt section)
        {
            section.Low = ToBaseValueDouble(row.Cells[1].Value.ToString(), UnitIndex.mA);//低压值
            section.Upper = ToBaseValueDouble(row.Cells[2].Value.ToString(), UnitIndex.mA);//高压值
            section.Interval = BTS.ToUInt32(ToBaseValueDouble(row.Cells[3].Value.ToString(), UnitIndex.day));//时间间隔

            string strCompare = row.Cells[4].Value.ToString();

            if (strCompare == ">=")
                section.Compare = TelletiaCurrSectionPrt.CompareType.ccEqualGreatThan;
            else if (strCompare == "<=")
                section.Compare = TelletiaCurrSectionPrt.CompareType.ccLessThanEqual;
            else
                throw new Exception(Resource.operatorErr);

            section.Value = ToBaseValueDouble(row.Cells[5].Value.ToString(), UnitIndex.mA);//检测间隔
        }

        /// <summary>
        /// Column 3, the time interval, is not read here, so its content affects neither the
        /// blank-row test nor the errors. The error count must be present but is not parsed, and
        /// only the value in column 4 must be above zero.
        /// </summary>
        internal static bool CheckWave(DataGridViewRow row)
        {
            string strLowVolt = row.Cells[1].Value as string;
            string strUpperVolt = row.Cells[2].Value as string;
            string strDVCAP = row.Cells[4].Value as string;
            string strErrcount = row.Cells[5].Value as string;

            if (String.IsNullOrWhiteSpace(strLowVolt) && String.IsNullOrWhiteSpace(strUpperVolt)
                && String.IsNullOrWhiteSpace(strDVCAP) && String.IsNullOrWhiteSpace(strErrcount))
            {
                return false;
            }

            if (String.IsNullOrWhiteSpace(strLowVolt))
                throw new Exception(Resource.capLEmpty);

            if (String.IsNullOrWhiteSpace(strUpperVolt))
                throw new Exception(Resource.capHEmpty);

            if (String.IsNullOrWhiteSpace(strDVCAP))
                throw new Exception(Resource.absEmpty);

            if (String.IsNullOrWhiteSpace(strErrcount))
                throw new Exception(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.errCount));

            double dLowVolt = double.Parse(strLowVolt);
            double dUpperVolt = double.Parse(strUpperVolt);

            if (dLowVolt >= dUpperVolt)
                throw new Exception(Resource.lowCanNotLargeThanUpper);

            if (double.Parse(strDVCAP) <= 0)
                throw new Exception(Resource.absCanNotLessThan0);
            return true;
        }
        /// <summary>
        /// Low and Upper are cast to ulong, which drops any fractional part. A null time-interval
        /// cell keeps the section's previous TimeInterval. A type other than ati or ato throws only
        /// after Low, Upper and TimeInterval have been written. The error count is parsed with
        /// int.Parse only when bHasErrCount is set, and it throws on non-integer text.
        /// </summary>
        internal static void GetWave(DataGridViewRow row, TelletiaWaveSectionPrt section, Common.Unit.type t, bool bHasErrCount = false)
        {
            section.Low = (ulong)ToBaseValueDouble(row.Cells[1].Value.ToString(), UnitIndex.mAh);
            section.Upper = (ulong)ToBaseValueDouble(row.Cells[2].Value.ToString(), UnitIndex.mAh);
            if(null != row.Cells[3].Value)
                section.TimeInterval = SystemUnit.ToBaseValueStr(row.Cells[3].Value.ToString(), UnitIndex.day);//时间间隔
            if (t == Common.Unit.type.ati)
                section.Value = (float)ToBaseValueDouble(row.Cells[4].Value.ToString(), UnitIndex.mA);//检测间隔
            else if(t == Common.Unit.type.ato)
                section.Value = (float)ToBaseValueDouble(row.Cells[4].Value.ToString(), UnitIndex.V);//检测间隔
            else
                throw new Exception(Common.Resource.Resource.paramTypeErr);

            if (bHasErrCount)
                section.ErrCount = int.Parse(row.Cells[5].Value.ToString());
        }

        /// <summary>
        /// Converts the text box content, unparsed, to a base-unit string through SystemUnit.
        /// </summary>
        internal static String ToBaseValueStr(TextBox txt, UnitIndex u)
        {
            return SystemUnit.ToBaseValueStr(txt.Text, u);
        }

        /// <summary>
        /// The TryParse result is ignored. On failure the out value is 0, so blank or non-numeric
        /// text converts as 0 instead of throwing.
        /// </summary>
        internal static double ToBaseValueDouble(String str, UnitIndex u)
        {
            double dValue = 0;
            double.TryParse(str, out dValue);
            return SystemUnit.ToBaseValue(dValue, u);
        }

        /// <summary>
        /// Inverse of ToDisplayPercent: the value is multiplied by 100 and converted through
        /// BTS.ToInt32. For example, "12.34" gives "1234". Text that does not parse gives an empty
        /// string.
        /// </summary>
        internal static String ToBasePercentStr(String strValue)
        {
            double dValue = 0;
            if (double.TryParse(strValue, out dValue))
            {
                dValue *= 100;
                return BTS.ToInt32(dValue).ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// If either string is blank, the result is ctNone. Otherwise both strings are parsed with
        /// double.Parse, which throws on non-numeric text, and then compared numerically.
        /// </summary>
        internal static Common.CompareBase.compareType CompareValue(string strValue1, string strValue2)
        {
            if (String.IsNullOrWhiteSpace(strValue1) || String.IsNullOrWhiteSpace(strValue2))
                return Common.CompareBase.compareType.ctNone;

            double dValue1 = double.Parse(strValue1);
            double dValue2 = double.Parse(strValue2);

            return CompareValue(dValue1, dValue2);
        }

        /// <summary>
        /// When either value is NaN, both comparisons are false and ctEqual is returned.
        /// </summary>
        internal static Common.CompareBase.compareType CompareValue(double dValue1, double dValue2)
        {
            if (dValue1 > dValue2)
                return Common.CompareBase.compareType.ctBigger;
            else if (dValue1 < dValue2)
                return Common.CompareBase.compareType.ctSmall;
            else
                return Common.CompareBase.compareType.ctEqual;
        }

        /// <summary>
        /// Writes the three counts into column 5 of rows 0 to 2. A zero count leaves its cell
        /// untouched instead of writing "0", and a null err changes nothing.
        /// </summary>
        internal static void SetErrCount(ErrorCount err, DataGridView dataGridView)
        {
            if (null != err)
            {
                if (err.Count[0] != 0)
                    dataGridView.Rows[0].Cells[5].Value = err.Count[0].ToString();
                if (err.Count[1] != 0)
                    dataGridView.Rows[1].Cells[5].Value = err.Count[1].ToString();
                if (err.Count[2] != 0)
                    dataGridView.Rows[2].Cells[5].Value = err.Count[2].ToString();
            }
        }
        /// <summary>
        /// Reads column 5 of the first three rows, so the grid needs at least three rows. Each
        /// result is cast to byte.
        /// </summary>
        internal static ErrorCount GetErrCount(DataGridView dataGridView)
        {
            ErrorCount err = new ErrorCount();

            err.Count[0] = (byte)GetErrCount(dataGridView.Rows[0].Cells[5]);
            err.Count[1] = (byte)GetErrCount(dataGridView.Rows[1].Cells[5]);
            err.Count[2] = (byte)GetErrCount(dataGridView.Rows[2].Cells[5]);

            return err;
        }

        /// <summary>
        /// A null Value gives 0. Otherwise the method parses the displayed or edited text rather
        /// than Value itself, and text that does not parse also gives 0.
        /// </summary>
        internal static int GetErrCount(DataGridViewCell cell)
        {
            int nValue = 0;

            if (cell.Value != null)
                int.TryParse(cell.EditedFormattedValue.ToString(), out nValue);

            return nValue;
        }

    }
}
