/*
 * Edits the CC/DC interval voltage-deviation protection pair, a time interval in seconds and a
 * voltage deviation in mV, which are stored as strings on a TelletiaPrtSafe. Init must run first:
 * it records the start mode and the edit and single-step flags that SetSafe and GetSafe later
 * read, and it disables both boxes when editing is off or when listNoPerm holds this protection.
 * SetSafe copies stored values into the boxes and may prefill standard-test defaults. GetSafe
 * turns the box text back into base-unit strings, fills a missing half with a default, and throws
 * when a value is below its minimum.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Common.ComEnumerate;
using static Common.SystemSet;
using static Common.Unit;

namespace Steps.TelletiaProtect
{
    /// <summary>
    /// 绝对值
    /// </summary>
    public partial class TelletiaPrtSafe2 : Form
    {
        /// <summary>
        /// Set by Init; it decides where defaults are filled in and whether the upper limits are
        /// lifted.
        /// </summary>
        private StartMode StartModee;

        /// <summary>
        /// Read later by SetSafe; both stay true if Init is never called.
        /// </summary>
        private bool _enableEdit = true;
        private bool _singleStep = true;
        public TelletiaPrtSafe2()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            lblDvPrt.Text = Resource.ccdcdvprt + TestSimuIni.GetMap(9, 11);
            lblDvPrtTimeInterval.Text = Resource.timeInterval;
            lblDvPrtAbsValue.Text = Resource.voltOffset;
        }

        public void Init(bool bEnableEdit, bool bSingleStep, StartMode startMode, List<advProDisaPerm> listNoPerm = null)
        {
            StartModee = startMode;
            _enableEdit = bEnableEdit;
            _singleStep = bSingleStep;

            bool Permit = true;
            if (listNoPerm != null)
            {
                if (listNoPerm.Contains(advProDisaPerm.bNotPermitprtCCDCDVInterval))
                {
                    Permit = false;
                }
            }

            if (bEnableEdit)
            {
                if (Permit)
                {
                    // Only the two standard capacity tests get prefilled values; 300 s matches the
                    // 5 min that GetSafe uses as its default.
                    if (StartModee == StartMode.UPSTndrd || StartModee == StartMode.DischgTndrd)
                    {
                        //标准容量测试，有默认值
                        txtDvPrtTimeInterval.Text = "300";
                        txtDvPrtAbsValue.Text = "5";
                    }
                }
                else
                {
                    txtDvPrtAbsValue.Enabled = false;
                    txtDvPrtTimeInterval.Enabled = false;

                    // The reason is attached to the labels rather than to the disabled boxes.
                    toolTip1.SetToolTip(lblDvPrtAbsValue, Common.Resource.Resource.noPopedom);
                    toolTip1.SetToolTip(lblDvPrtTimeInterval, Common.Resource.Resource.noPopedom);
                }
            }
            else
            {
                txtDvPrtAbsValue.Enabled = false;
                txtDvPrtTimeInterval.Enabled = false;
            }
            // In the three maintain modes both upper limits become double.MaxValue, replacing the
            // designer limits of 1800 s and 300 mV; the lower limit of 1 stays.
            if (StartModee == StartMode.FloatMaintain || StartModee == StartMode.DisChargingMaintain | StartModee == StartMode.DisDischargingMaintain)//浮充维护，时间抽象值无最大值
            {
                txtDvPrtTimeInterval.Max = double.MaxValue;
                txtDvPrtAbsValue.Max = double.MaxValue;
            }
            this.toolTip1.SetToolTip(lblDvPrt, Resource.ccdcdvprtTip);
        }

        public void SetSafe(TelletiaPrtSafe safe, int nCurrRange)
        {
            TelletiaPrtData.SetText(safe.prtCCDCDVInterval, txtDvPrtTimeInterval, UnitIndex.Sec, nCurrRange);
            TelletiaPrtData.SetText(safe.prtCCDCDVValue, txtDvPrtAbsValue, UnitIndex.mV, nCurrRange);

            if (_enableEdit)
            {
                // Defaults go only into boxes that SetText left blank, and only when editing is
                // allowed and not single-step, so stored values always take precedence.
                if (!_singleStep)
                {
                    if (StartModee == StartMode.UPSTndrd || StartModee == StartMode.DischgTndrd)
                    {
                        if (string.IsNullOrWhiteSpace(txtDvPrtTimeInterval.Text))
                        {
                            txtDvPrtTimeInterval.Text = "300";
                        }

                        if (string.IsNullOrWhiteSpace(txtDvPrtAbsValue.Text))
                        {
                            txtDvPrtAbsValue.Text = "5";
                        }
                    }
                }
            }
        }

        public void GetSafe(TelletiaPrtSafe safe)
        {
            // A blank box leaves the matching field on safe as it was, so an earlier value
            // survives.
            if (!string.IsNullOrWhiteSpace(txtDvPrtTimeInterval.Text))
            {
                safe.prtCCDCDVInterval = TelletiaPrtData.ToBaseValueStr(txtDvPrtTimeInterval,
                    UnitIndex.Sec);
            }
            if (!string.IsNullOrWhiteSpace(txtDvPrtAbsValue.Text))
            {
                safe.prtCCDCDVValue = TelletiaPrtData.ToBaseValueStr(txtDvPrtAbsValue,
                    UnitIndex.mV);
            }

            // Standard tests always end with both values set: a missing interval becomes 5 min and
            // a missing deviation becomes 5 mV, both in base units.
            if (StartModee == StartMode.UPSTndrd || StartModee == StartMode.DischgTndrd)
            {
                if (string.IsNullOrWhiteSpace(safe.prtCCDCDVInterval))
                {
                    safe.prtCCDCDVInterval = SystemUnit.ToBaseValueStr("5", UnitIndex.min);
                }
                if (string.IsNullOrWhiteSpace(safe.prtCCDCDVValue))
                {
                    safe.prtCCDCDVValue = SystemUnit.ToBaseValueStr("5", UnitIndex.mV);
                }
            }
            // In other modes the pair is all-or-nothing: if one value is set, the other gets the
            // same default; if both are blank, nothing is written and neither check below runs.
            if (!string.IsNullOrWhiteSpace(safe.prtCCDCDVInterval) || !string.IsNullOrWhiteSpace(safe.prtCCDCDVValue))//其中一个不为空则默认
            {
                if (string.IsNullOrWhiteSpace(safe.prtCCDCDVInterval))
                {
                    safe.prtCCDCDVInterval = SystemUnit.ToBaseValueStr("5", UnitIndex.min);
                }
                if (string.IsNullOrWhiteSpace(safe.prtCCDCDVValue))
                {
                    safe.prtCCDCDVValue = SystemUnit.ToBaseValueStr("5", UnitIndex.mV);
                }
            }

            // The interval is read back in minutes, so a box value of 30 s gives 0.5 and throws,
            // while 60 s gives 1 and passes; the box itself accepts values down to 1 s.
            if (!string.IsNullOrWhiteSpace(safe.prtCCDCDVInterval))
            {
                if (SystemUnit.ToDisplayValue(safe.prtCCDCDVInterval, UnitIndex.min) < 1)
                {
                    throw new Exception(Resource.safePrt + "-" + Resource.ccdcdvprt + "-" +
                        string.Format(Resource2.lessThan, Resource.timeInterval, "1min"));
                }
            }
            if (!string.IsNullOrWhiteSpace(safe.prtCCDCDVValue))
            {
                // The box accepts values from 1 mV, but anything under 3 mV is rejected here.
                if (SystemUnit.ToDisplayValue(safe.prtCCDCDVValue, UnitIndex.mV) < 3)
                {
                    throw new Exception(Resource.safePrt + "-" + Resource.ccdcdvprt + "-" +
                        string.Format(Resource2.lessThan, Resource.voltOffset, "3mV"));
                }
            }
        }
    }
}
