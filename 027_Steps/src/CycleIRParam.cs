/*
 * Holds the cycle IR settings used during charge and discharge as five free-text values, an
 * optional current-section object and an optional unit system, and reports them as a one-line
 * summary. IsEmpty reports whether nothing has been filled in. ToString builds the summary and
 * appends unit text only when SysUnit has been assigned. The current-section count appears only
 * when SysUnit is set, so it should be assigned before calling ToString if units and the count are
 * wanted.
 */
using System;
using System.Linq;
using Common;

namespace Steps
{
    /// <summary>
    /// 充放電中取得Cycle IR參數
    /// </summary>
    public class CycleIRParam
    {
        public string CycleIRValue { get; set; }
        public string DiffVolt { get; set; }
        public string MainAuxDiffVolt { get; set; }
        public string DiffCurr { get; set; }
        public string CycleIRDelay { get; set; }

        /// <summary>
        /// Backing field that ToString reads directly instead of going through CurrSection.
        /// </summary>
        Common.CycleIRCurrSection _currSection;
        /// <summary>
        /// Cycle ir curr section
        /// </summary>
        public Common.CycleIRCurrSection CurrSection
        {
            get { return _currSection; }
            set { _currSection = value; }
        }

        Common.SystemUnit _sysUnt;
        /// <summary>
        /// System Unit
        /// </summary>
        public Common.SystemUnit SysUnit
        {
            get { return _sysUnt; }
            set { _sysUnt = value; }
        }

        /// <summary>
        /// 資料是否為空.
        /// </summary>
        public bool IsEmpty()
        {
            // Empty only when all five strings are null or whitespace and CurrSection is absent or
            // has no sections; one non-blank string or one section is enough to make it non-empty.
            if (string.IsNullOrWhiteSpace(this.CycleIRValue) && string.IsNullOrWhiteSpace(this.DiffVolt) && string.IsNullOrWhiteSpace(this.MainAuxDiffVolt) && string.IsNullOrWhiteSpace(this.DiffCurr) && string.IsNullOrWhiteSpace(this.CycleIRDelay))
            {
                if (this.CurrSection == null || this.CurrSection.ListSections.Count <= 0)
                    return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Without a unit system, values are joined bare and the current-section count is left
            // out.
            if (_sysUnt == null)
            {
                string retString = String.Empty;
                if (!String.IsNullOrWhiteSpace(CycleIRValue))
                    retString = retString + CycleIRValue;
                // The space is added whenever anything has built up so far, not only when the
                // field just checked was set, so CycleIRValue "5" with a blank DiffVolt gives "5
                // " before MainAuxDiffVolt.
                if (!String.IsNullOrWhiteSpace(retString))
                    retString = retString + " ";

                if (!String.IsNullOrWhiteSpace(DiffVolt))
                    retString = retString + DiffVolt;
                if (!String.IsNullOrWhiteSpace(retString))
                    retString = retString + " ";

                if (!String.IsNullOrWhiteSpace(MainAuxDiffVolt))
                    retString = retString + MainAuxDiffVolt;
                if (!String.IsNullOrWhiteSpace(retString))
                    retString = retString + " ";

                if (!String.IsNullOrWhiteSpace(DiffCurr))
                    retString = retString + DiffCurr;
                // No separator is placed between DiffCurr and CycleIRDelay, so "10" and "2" give
                // "102" here.
                if (!String.IsNullOrWhiteSpace(CycleIRDelay))
                    retString = retString + CycleIRDelay;
                return retString;
            }
            else
            {
                string retString = String.Empty;
                // Each unit suffix comes from the system unit for its type: milliohm for IR,
                // millivolt for both voltage differences, milliamp for current and seconds for the
                // delay.
                if (!String.IsNullOrWhiteSpace(CycleIRValue))
                    retString = retString + CycleIRValue + _sysUnt.GetUnitStr(Unit.type.mOhm);

                if (!String.IsNullOrWhiteSpace(retString))
                    retString = retString + " ";

                if (!String.IsNullOrWhiteSpace(DiffVolt))
                    retString = retString + DiffVolt + _sysUnt.GetUnitStr(Unit.type.mV);

                if (!String.IsNullOrWhiteSpace(retString))
                    retString = retString + " ";

                if (!String.IsNullOrWhiteSpace(MainAuxDiffVolt))
                    retString = retString + MainAuxDiffVolt + _sysUnt.GetUnitStr(Unit.type.mV);

                if (!String.IsNullOrWhiteSpace(retString))
                    retString = retString + " ";

                if (!String.IsNullOrWhiteSpace(DiffCurr))
                    retString = retString + DiffCurr + _sysUnt.GetUnitStr(Unit.type.mA);

                if (!String.IsNullOrWhiteSpace(CycleIRDelay))
                    retString = retString + CycleIRDelay + _sysUnt.GetUnitStr(Unit.type.S);

                // Only the number of sections is shown, after a resource label; three sections
                // give " <label>=3".
                if (_currSection != null && _currSection.ListSections.Count > 0)
                    retString = retString + " " + Common.Resource.Resource.currSection + "=" + _currSection.ListSections.Count.ToString();

                return retString;
            }

        }
    }
}
