/*
 * Builds the protection settings form and fills a shared N2Group child form into its group panel.
 * Call Init to pick which panels show, where they sit and which boxes are editable for the start
 * mode; call SetSafe to load a Common.TelletiaPrtSafe into the text boxes in display units, and
 * GetSafe to check the boxes and write them back in base units. StartModee, _enableEdit and
 * HasSafeGroup are read by later calls, so set HasSafeGroup and call Init before SetSafe or
 * GetSafe. GetSafe writes into the passed object as it goes, so when it throws, earlier fields may
 * already be updated.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using static Common.Unit;

namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtSafe : Form
    {
        public TelletiaPrtSafe()
        {
            // Must run before RefreshLanguage, which writes into the labels and tool tip that
            // InitializeComponent creates.
            InitializeComponent();
            RefreshLanguage();

            // A Form can only be added to another control's Controls when TopLevel is false;
            // WinForms rejects a top-level form as a child.
            _n2Group.TopLevel = false;
            _n2Group.Dock = DockStyle.Fill;
            // The child form stays inside panelGroupPrt, so it shows only when Init or
            // InitNormalDisable makes that panel visible.
            panelGroupPrt.Controls.Add(_n2Group);
            _n2Group.Show();
        }

        /// <summary>
        /// Replaces the designer's fixed label and group texts with resource strings, often joined
        /// with a TestSimuIni.GetMap lookup and a comparison sign, then rebuilds the tool tips.
        /// </summary>
        private void RefreshLanguage()
        {
            lblTempErr.Text = Resource.tempErrTime + "(" + Resource.ManualSpray + ")";
            // The same GetMap(6, 21) lookup also appears in labelTxtAuxTempH, so both upper aux
            // temperature labels carry the same suffix.
            lblAuxTempH.Text = Resource.auxTempH + TestSimuIni.GetMap(6, 21) + " >=";
            lblErrChlCount.Text = Resource.errChlCount + TestSimuIni.GetMap(6, 13) + " >=";
            lblTimeIntarval.Text = Resource.timeInterval + TestSimuIni.GetMap(6, 13);

            lblSafeSecond.Text = Resource.secondPrt;
            lblVoltPrt.Text = Resource.voltPrtMainAux;
            lblVoltH.Text = Resource.VoltH + TestSimuIni.GetMap(6, 17);
            lblVoltL.Text = Resource.VoltL + TestSimuIni.GetMap(6, 18);

            lbl1230.Text = Resource.auto1230 + TestSimuIni.GetMap(7, 16);
            lbl1230TempH.Text = Resource.auxTempH + " >=";
            lbl1230TempHErrCount.Text = Resource.errCount;
            lbl1230SmokeCount.Text = Resource.smokeCount + " >=";

            lblFireTempH.Text = Resource.tempH + TestSimuIni.GetMap(9, 17) + "(TP1)>=";
            lblFireTempL.Text = Resource.tempL + TestSimuIni.GetMap(9, 18) + "(TP1)<=";
            lblFireTempH2.Text = Resource.tempH + TestSimuIni.GetMap(9, 19) + "(TP2)>=";
            lblFireTempL2.Text = Resource.tempL + TestSimuIni.GetMap(9, 20) + "(TP2)<=";

            // 电压下降值;
            groupPanelPrtVoltDrop.Text = Resource.voltDropValuee + TestSimuIni.GetMap(10, 1) + ">=";
            lblPrtVoltDropValue.Text = Resource.abs/* 绝对值 */;
            lblPrtVoltDropTime.Text = Resource.judgmentTime/* 判断时间 */;

            groupSafeAuxVolt.Text = Resource.AuxiliaryChlVoltPrt;
            labelTxtAuxVoltH.Text = Resource.VoltH + TestSimuIni.GetMap(6, 19) + " >=";
            labelTxtAuxVoltL.Text = Resource.VoltL + TestSimuIni.GetMap(6, 20) + " <=";
            groupSafeAuxTemp.Text = Resource.AuxiliaryChlTempPrt;
            labelTxtAuxTempH.Text = Resource.tempH + TestSimuIni.GetMap(6, 21) + " >=";
            labelTxtAuxTempL.Text = Resource.tempL + TestSimuIni.GetMap(6, 22) + " <=";
            groupPanelFireTemp.Text = Resource.FireAlaTemp;


            // Clears old tips first so that calling this again never leaves a stale tip on a
            // label.
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(lblTempErr, Resource.TempErrip);
            toolTip1.SetToolTip(lblSafeSecond, Resource.SafeSecondTip);
            toolTip1.SetToolTip(lbl1230, Resource.safe1230Tip);
            toolTip1.SetToolTip(lblVoltPrt, Resource.safeVoltPrt);


        }

        /// <summary>
        /// Created with the form and owned by it; Init, InitNormalDisable, SetSafe and GetSafe all
        /// pass their work on to it.
        /// </summary>
        private readonly N2Group.N2Group _n2Group = new N2Group.N2Group();

        /// <summary>
        /// Saved by Init and read later by InitNormalDisable and GetSafe to choose mode-specific
        /// layout and fields.
        /// </summary>
        public SystemSet.StartMode StartModee;
        /// <summary>
        /// Starts true; Init sets it from bEnableEdit, and the no-permission check can force it
        /// back to false.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// Sets visibility, layout and editability for the start mode. Branches run in order: SC,
        /// ALDETOR modes, Telletia modes, then WX, KC and CsKC. A mode that matches none of them
        /// keeps the designer layout, and only StartModee and txtAuxTempH change.
        /// </summary>
        public void Init(bool bEnableEdit, SystemSet.StartMode startMode, System.Collections.Generic.List<ComEnumerate.advProDisaPerm> listNoPerm = null)
        {
            try
            {
                _enableEdit = bEnableEdit;
                // DoubleProtect in the no-permission list overrides bEnableEdit, so the form is
                // read-only even when the caller asked for editing.
                if (listNoPerm != null && listNoPerm.Contains(ComEnumerate.advProDisaPerm.DoubleProtect))
                {
                    toolTip1.SetToolTip(lblSafeSecond, Resource.noPopedom);
                    toolTip1.SetToolTip(lblTempErr, Resource.noPopedom);
                    _enableEdit = false;
                }
                // Stored before the SC branch because InitNormalDisable passes StartModee on to
                // the child form.
                StartModee = startMode;
                txtAuxTempH.Enabled = _enableEdit;
                // SC mode takes its whole layout from InitNormalDisable, which depends on
                // HasSafeGroup being set beforehand.
                if (startMode == SystemSet.StartMode.SC)
                {
                    InitNormalDisable();
                    return;
                }
                if (SystemSet.IsALDETOR(startMode))
                {
                    switch (startMode)
                    {
                        case SystemSet.StartMode.Catl车规:
                        case SystemSet.StartMode.Catl储能:
                        case SystemSet.StartMode.AldetorBc:
                        case SystemSet.StartMode.AldetorStd:
                        case SystemSet.StartMode.LY3PT:
                        case SystemSet.StartMode.MeLY3PT:
                        case SystemSet.StartMode.Ly3PtBc:
                        case SystemSet.StartMode.Ly3PtStd:
                        {
                            // For these modes the group protection panel is shown only in BTS
                            // client debug. Every other ALDETOR mode always shows it.
                            if (TestSimuIni.IsBTSClientDebug())
                                panelGroupPrt.Visible = true;

                            break;
                        }
                        default:
                        {
                            panelGroupPrt.Visible = true;
                            break;
                        }
                    }
                    // The 1230 group is hidden in the designer and is shown only for the projects
                    // this check selects.
                    if (SystemSet.IsLY3PtProj(startMode))
                        groupPanel1230.Visible = true;
                    // Only boxes in the ALDETOR layout are locked here; in this branch the aux,
                    // voltage-drop and fire boxes stay hidden.
                    if (!_enableEdit)
                    {
                        txtAuxTempH.Enabled = false;
                        txtErrChlCount.Enabled = false;
                        txtTimeIntarval.Enabled = false;
                        txtVoltH.Enabled = false;
                        txtVoltL.Enabled = false;
                        txt1230TempH.Enabled = false;
                        txt1230TempHErrCount.Enabled = false;
                        txt1230SmokeCount.Enabled = false;
                    }

                    // Called even when editing is allowed, so the child form always gets the mode
                    // and edit flag.
                    _n2Group.Init(_enableEdit, startMode);
                }
                else if (SystemSet.IsTelletia(startMode))
                {
                    // Removes the temperature-error row, the 1230 row and the group protection
                    // area, then moves the aux voltage and aux temperature groups into the second
                    // protection panel in their place.
                    lblTempErr.Visible = groupPanelTempErr.Visible = lbl1230.Visible = groupPanel1230.Visible = panelGroupPrt.Visible = groupPanelGroupPrt.Visible = false;
                    lblSafeSecond.Location = lblTempErr.Location;
                    groupPanelSecondPrt.Controls.Remove(groupPanel1230);
                    groupPanelSecondPrt.Controls.Remove(panelGroupPrt);
                    groupPanelSecondPrt.Controls.Add(groupSafeAuxVolt);
                    groupPanelSecondPrt.Controls.Add(groupSafeAuxTemp);


                    // Stacks the groups under groupPanel4, which sits at (3, 15) and is 40 tall.
                    // Aux voltage goes to Y = 15 + 40 + 10 = 65, aux temperature to 65 + 50 + 10 =
                    // 125, and the panel height becomes 125 + 50 + 20 = 195.
                    groupSafeAuxVolt.Visible = groupSafeAuxTemp.Visible =true;
                    groupPanelSecondPrt.Location = groupPanelTempErr.Location;
                    var point = groupPanel4.Location;
                    point.Y += groupPanel4.Size.Height + 10;
                    groupSafeAuxVolt.Location = point;
                    point.Y += groupSafeAuxVolt.Size.Height + 10;
                    groupSafeAuxTemp.Location = point;
                    point.Y += groupSafeAuxTemp.Size.Height + 20;
                    groupPanelSecondPrt.Height = point.Y;
                    // The panel takes the temperature-error row's spot at (11, 23), so its Bottom
                    // is 23 + 195 = 218 and the voltage-drop group lands at (11, 223). Height must
                    // be set before Bottom is read.
                    groupPanelSecondPrt.Visible = true;
                    groupPanelPrtVoltDrop.Visible = true;
                    groupPanelPrtVoltDrop.Location = new System.Drawing.Point(groupPanelSecondPrt.Left,groupPanelSecondPrt.Bottom+5);
                    // This layout shows the aux and voltage-drop boxes, so they are locked as well
                    // as the ones shared with the other branches.
                    if (!_enableEdit)
                    {
                        txtAuxTempH.Enabled = false;
                        txtErrChlCount.Enabled = false;
                        txtTimeIntarval.Enabled = false;
                        txtVoltH.Enabled = false;
                        txtVoltL.Enabled = false;
                        txt1230TempH.Enabled = false;
                        txt1230TempHErrCount.Enabled = false;
                        txt1230SmokeCount.Enabled = false;

                        TextBoxAuxVoltH.Enabled = false;
                        TextBoxAuxVoltL.Enabled = false;
                        TextBoxAuxTempL.Enabled = false;
                        TextBoxAuxTempH.Enabled = false;
                        txtPrtVoltDropValue.Enabled = false;
                        txtPrtVoltDropTime.Enabled = false;
                    }
                }
                else if(SystemSet.IsWX(startMode)||startMode==SystemSet.StartMode.KC||startMode==SystemSet.StartMode.CsKC)
                {
                    // Hides the whole second protection panel and everything in the
                    // temperature-error row except the aux temperature upper limit, which becomes
                    // the only second-level field.
                    groupPanelSecondPrt.Visible = false;
                    lblErrChlCount.Visible = txtErrChlCount.Visible = lblTimeIntarval.Visible = txtTimeIntarval.Visible = lblErrChlCountUnit.Visible = lblSafeSecond.Visible = false;
                    // This is a fixed literal, not a resource string, so it does not follow
                    // RefreshLanguage.
                    lblTempErr.Text = "二次保护";
                    if (SystemSet.IsWX(startMode))
                    {
                        groupPanelFireTemp.Visible = true;
                        // Only WX modes show the fire temperature group. It is placed 10 px under
                        // the temperature-error row, at (11, 23 + 40 + 10 = 73), and matches its
                        // width of 656.
                        groupPanelFireTemp.Location = new System.Drawing.Point(groupPanelTempErr.Left, groupPanelTempErr.Bottom+10);
                        groupPanelFireTemp.Width = groupPanelTempErr.Width;
                    }
                    
                    if (!_enableEdit)
                    {
                        txtAuxTempH.Enabled = false;
                        txtFireTempH.Enabled = false;
                        txtFireTempL.Enabled = false;
                        txtFireTempH2.Enabled = false;
                        txtFireTempL2.Enabled = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception goes to the caller unchanged, with whatever layout changes were
                // made before it.
                throw;
            }
        }

        /// <summary>
        /// Read only by InitNormalDisable on the SC path, so it must be set before Init is called.
        /// </summary>
        public bool HasSafeGroup { get; set; }

        /// <summary>
        /// SC layout. Without a safe group, the group protection area is dropped and the groups
        /// below move up by its height. With the designer sizes that is 295, so groupPanelSecondPrt
        /// shrinks from 414 to 119, aux voltage moves from Y 492 to 197, aux temperature from 548
        /// to 253 and fire temperature from 666 to 371.
        /// </summary>
        private void InitNormalDisable()
        {
            if (!HasSafeGroup)
            {
                groupPanelGroupPrt.Visible = false;
                var groupHeight = groupPanelGroupPrt.Height;
                groupPanelSecondPrt.Height -= groupHeight;
                groupSafeAuxVolt.Location = new System.Drawing.Point(groupSafeAuxVolt.Location.X,
                    groupSafeAuxVolt.Location.Y - groupHeight);
                groupSafeAuxTemp.Location = new System.Drawing.Point(groupSafeAuxTemp.Location.X,
                    groupSafeAuxTemp.Location.Y - groupHeight);
                groupPanelFireTemp.Location = new System.Drawing.Point(groupPanelFireTemp.Location.X,
                    groupPanelFireTemp.Location.Y - groupHeight);
                groupPanelFireTemp.Visible = true;

                groupSafeAuxVolt.Visible = true;
                // The aux temperature group becomes visible here only when editing is disabled;
                // otherwise it keeps its hidden designer state.
                if (!_enableEdit)
                    groupSafeAuxTemp.Visible = true;
            }
            else
                panelGroupPrt.Visible = true;

            // Unlike the other branches, this sets every box to _enableEdit in both directions, so
            // it can also enable boxes.
            _n2Group.Init(_enableEdit, StartModee);
            txtAuxTempH.Enabled = _enableEdit;
            txtErrChlCount.Enabled = _enableEdit;
            txtTimeIntarval.Enabled = _enableEdit;
            txtVoltH.Enabled = _enableEdit;
            txtVoltL.Enabled = _enableEdit;
            txt1230TempH.Enabled = _enableEdit;
            txt1230TempHErrCount.Enabled = _enableEdit;
            txt1230SmokeCount.Enabled = _enableEdit;

            TextBoxAuxVoltH.Enabled = _enableEdit;
            TextBoxAuxVoltL.Enabled = _enableEdit;
            TextBoxAuxTempL.Enabled = _enableEdit;
            TextBoxAuxTempH.Enabled = _enableEdit;
            txtFireTempH.Enabled = _enableEdit;
            txtFireTempL.Enabled = _enableEdit;
            txtFireTempH2.Enabled = _enableEdit;
            txtFireTempL2.Enabled = _enableEdit;
        }

        /// <summary>
        /// Loads each setting into its box, converting from base units to the display unit for
        /// nCurrRange. The aux temperature upper limit fills both txtAuxTempH and TextBoxAuxTempH,
        /// so whichever layout is showing displays it.
        /// </summary>
        public void SetSafe(Common.TelletiaPrtSafe safe, int nCurrRange)
        {
            TelletiaPrtData.SetText(safe.prtVoltUpperFree, txtVoltH, UnitIndex.Volt, nCurrRange);
            TelletiaPrtData.SetText(safe.prtVoltLowerFree, txtVoltL, UnitIndex.Volt, nCurrRange);
            TelletiaPrtData.SetText(safe.auxPrtVoltUpperFree, TextBoxAuxVoltH, UnitIndex.Volt, nCurrRange);
            TelletiaPrtData.SetText(safe.auxPrtVoltLowerFree, TextBoxAuxVoltL, UnitIndex.Volt, nCurrRange);
            TelletiaPrtData.SetText(safe.auxPrtTempUpperFree, TextBoxAuxTempH, UnitIndex.Temperature, nCurrRange);
            TelletiaPrtData.SetText(safe.auxPrtTempLowerFree, TextBoxAuxTempL, UnitIndex.Temperature, nCurrRange);
            TelletiaPrtData.SetText(safe.prtVoltDropValue, txtPrtVoltDropValue, UnitIndex.Volt, nCurrRange);
            TelletiaPrtData.SetText(safe.PrtVoltDropTime, txtPrtVoltDropTime, UnitIndex.Time, nCurrRange);

            TelletiaPrtData.SetText(safe.auxPrtTempUpperFree, txtAuxTempH, UnitIndex.Temperature, nCurrRange);
            _n2Group.SetValue(safe, nCurrRange);
            TelletiaPrtData.SetText(safe.fireTempH, txtFireTempH, UnitIndex.Temperature, nCurrRange);
            TelletiaPrtData.SetText(safe.fireTempL, txtFireTempL, UnitIndex.Temperature, nCurrRange);
            TelletiaPrtData.SetText(safe.fireTempH2, txtFireTempH2, UnitIndex.Temperature, nCurrRange);
            TelletiaPrtData.SetText(safe.fireTempL2, txtFireTempL2, UnitIndex.Temperature, nCurrRange);
            // The error channel count and interval are shown together or not at all. A blank time
            // or a count of 0 clears both boxes.
            if (!string.IsNullOrWhiteSpace(safe.TempChangeTime) && safe.TempChangeChlCount > 0)
            {
                txtErrChlCount.Text = safe.TempChangeChlCount.ToString();
                txtTimeIntarval.Text = TelletiaPrtData.ToDisplayValueStr(safe.TempChangeTime, UnitIndex.Time, nCurrRange);
            }
            else
            {
                txtErrChlCount.Text = "";
                txtTimeIntarval.Text = "";
            }

            // A null 1230 record clears its three boxes, which is also what GetSafe reads back as
            // no record.
            if (safe.SecondPrtAuxTempH != null)
            {
                txt1230TempH.Text = SystemUnit.ToDisplayValueStr(safe.SecondPrtAuxTempH.TempH, UnitIndex.Temperature,
                    nCurrRange, true);
                txt1230TempHErrCount.Text = safe.SecondPrtAuxTempH.ErrorCount.ToString();
                txt1230SmokeCount.Text = safe.SecondPrtAuxTempH.SmokeCount.ToString();
            }
            else
            {
                txt1230TempH.Text = "";
                txt1230TempHErrCount.Text = "";
                txt1230SmokeCount.Text = "";
            }
        }

        /// <summary>
        /// Checks the boxes and writes base-unit values into safe. Checks throw an Exception with a
        /// localized message, and fields written before the throw stay changed. The child form's
        /// values are collected last, so a failed check skips them.
        /// </summary>
        public void GetSafe(Common.TelletiaPrtSafe safe)
        {
            // Blank voltage limit boxes leave the matching field in safe as it was, so the later
            // compare may use a value from before.
            if (!string.IsNullOrWhiteSpace(txtVoltH.Text))
            {
                safe.prtVoltUpperFree = TelletiaPrtData.ToBaseValueStr(txtVoltH, UnitIndex.Volt);
            }
            if (!string.IsNullOrWhiteSpace(txtVoltL.Text))
            {
                safe.prtVoltLowerFree = TelletiaPrtData.ToBaseValueStr(txtVoltL, UnitIndex.Volt);
            }
            if (!string.IsNullOrWhiteSpace(TextBoxAuxVoltH.Text))
            {
                safe.auxPrtVoltUpperFree = TelletiaPrtData.ToBaseValueStr(TextBoxAuxVoltH, UnitIndex.Volt);
            }
            if (!string.IsNullOrWhiteSpace(TextBoxAuxVoltL.Text))
            {
                safe.auxPrtVoltLowerFree = TelletiaPrtData.ToBaseValueStr(TextBoxAuxVoltL, UnitIndex.Volt);
            }
            // Drop value and drop time must both be filled or both be blank; the message names the
            // missing box by its label text.
            if (!string.IsNullOrWhiteSpace(txtPrtVoltDropValue.Text)&&string.IsNullOrWhiteSpace(txtPrtVoltDropTime.Text))
            {
                throw new Exception(string.Format(Resource1.empty, lblPrtVoltDropTime.Text));
            }
            if (string.IsNullOrWhiteSpace(txtPrtVoltDropValue.Text) && !string.IsNullOrWhiteSpace(txtPrtVoltDropTime.Text))
            {
                throw new Exception(string.Format(Resource1.empty, lblPrtVoltDropValue.Text));
            }
            // Written whether or not the boxes are blank, unlike the voltage limits above.
            safe.prtVoltDropValue=TelletiaPrtData.ToBaseValueStr(txtPrtVoltDropValue, UnitIndex.Volt);
            safe.PrtVoltDropTime = TelletiaPrtData.ToBaseValueStr(txtPrtVoltDropTime, UnitIndex.Time);

            safe.fireTempH = TelletiaPrtData.ToBaseValueStr(txtFireTempH, UnitIndex.Temperature);
            safe.fireTempL = TelletiaPrtData.ToBaseValueStr(txtFireTempL, UnitIndex.Temperature);
            // The lower limit must be strictly below the upper. With both at 60, CompareValue
            // returns LargerEqual and TP1 is rejected.
            var compareType = TelletiaPrtData.CompareValue(safe.fireTempL, safe.fireTempH);
            if (compareType == CompareBase.compareType.Larger || compareType == CompareBase.compareType.LargerEqual)
            {
                throw new Exception("TP1 " + Resource.tempUpperMustLargeThanLower);
            }
            safe.fireTempH2 = TelletiaPrtData.ToBaseValueStr(txtFireTempH2, UnitIndex.Temperature);
            safe.fireTempL2 = TelletiaPrtData.ToBaseValueStr(txtFireTempL2, UnitIndex.Temperature);
            compareType = TelletiaPrtData.CompareValue(safe.fireTempL2, safe.fireTempH2);
            if (compareType == CompareBase.compareType.Larger || compareType == CompareBase.compareType.LargerEqual)
            {
                throw new Exception("TP2 " + Resource.tempUpperMustLargeThanLower);
            }

            // The aux temperature source depends on the mode: Telletia always reads both aux
            // temperature boxes, WX and KC read only txtAuxTempH when it is filled, and the rest
            // need all three temperature-error boxes or none.
            if (SystemSet.IsTelletia(StartModee))
            {
                safe.auxPrtTempUpperFree = TelletiaPrtData.ToBaseValueStr(TextBoxAuxTempH, UnitIndex.Temperature);
                safe.auxPrtTempLowerFree = TelletiaPrtData.ToBaseValueStr(TextBoxAuxTempL, UnitIndex.Temperature);
            }
            else if (SystemSet.IsWX(StartModee)||StartModee==SystemSet.StartMode.KC||StartModee==SystemSet.StartMode.CsKC)
            {
                if (!string.IsNullOrWhiteSpace(txtAuxTempH.Text))
                {
                    safe.auxPrtTempUpperFree = TelletiaPrtData.ToBaseValueStr(txtAuxTempH, UnitIndex.Temperature);
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(txtAuxTempH.Text) || !string.IsNullOrWhiteSpace(txtErrChlCount.Text) || !string.IsNullOrWhiteSpace(txtTimeIntarval.Text))
                {
                    if (string.IsNullOrWhiteSpace(txtAuxTempH.Text) || string.IsNullOrWhiteSpace(txtErrChlCount.Text) || string.IsNullOrWhiteSpace(txtTimeIntarval.Text))
                    {
                        throw new Exception(Resource.secondTempEmptyErr);
                    }
                    safe.auxPrtTempUpperFree = TelletiaPrtData.ToBaseValueStr(txtAuxTempH, UnitIndex.Temperature);
                    // On a parse failure TryParse sets the out field to 0 rather than throwing.
                    // The designer caps the box at 99, so a valid value fits in a byte.
                    byte.TryParse(txtErrChlCount.Text, out safe.TempChangeChlCount);
                    safe.TempChangeTime = TelletiaPrtData.ToBaseValueStr(txtTimeIntarval, UnitIndex.Time);
                }
            }

            // Compares the main voltage limits as stored in safe after the writes above, so an
            // unfilled box is compared using the value safe already held.
            var ct = TelletiaPrtData.CompareValue(safe.prtVoltLowerFree, safe.prtVoltUpperFree);
            if (ct == CompareBase.compareType.Larger || ct == CompareBase.compareType.LargerEqual)
            {
                throw new Exception(Resource.safeMainVoltMustLargeThanLower);
            }

            // All three 1230 boxes must be filled or all blank. When filled, a new record replaces
            // any existing one; when blank, the existing record is left in place.
            if (!string.IsNullOrWhiteSpace(txt1230TempH.Text) || !string.IsNullOrWhiteSpace(txt1230TempHErrCount.Text) || !string.IsNullOrWhiteSpace(txt1230SmokeCount.Text))
            {
                if (string.IsNullOrWhiteSpace(txt1230TempH.Text) || string.IsNullOrWhiteSpace(txt1230TempHErrCount.Text) || string.IsNullOrWhiteSpace(txt1230SmokeCount.Text))
                {
                    throw new Exception(Resource.auto1230EmptyErr);
                }
                safe.SecondPrtAuxTempH = new SecondPrtAuxTempUpper();
                // double.Parse throws a FormatException on non-numeric text. The counts are parsed
                // as double and cast to byte, so "3" becomes 3, within the designer caps of 99 and
                // 9.
                safe.SecondPrtAuxTempH.TempH = SystemUnit.ToBaseValue(double.Parse(txt1230TempH.Text),UnitIndex.Temperature);
                safe.SecondPrtAuxTempH.ErrorCount = (byte)double.Parse(txt1230TempHErrCount.Text);
                safe.SecondPrtAuxTempH.SmokeCount = (byte)double.Parse(txt1230SmokeCount.Text);
            }
            // Lets the child form write its own fields into the same object. It runs only after
            // every check above has passed.
            _n2Group.GetValue(safe);
        }
    }
}
