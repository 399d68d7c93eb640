/*
 * Supports editing of step parameters in a grid through double-clicks. Each OnDoubleClick handler
 * first checks whether the cell's back color equals _disableColor, except the voltage-interval
 * handler, which does not. It then seeds a modal editor window from the object already stored in
 * the row or cell, and writes the result back only when the dialog returns OK. Row-level editors
 * keep their parameter object in column 2 and call a matching Set...Display method, which puts
 * summary text and tooltips into columns 3 and 4. Cell-level editors replace only the clicked
 * cell's Value. The _enableEdit flag tells each window whether editing is allowed.
 * _sysConfig.SysUnit supplies unit strings and value conversions. A row post-paint handler draws a
 * marker beside the row matching _currStepID, and scrolling repaints the grid so the marker
 * follows its row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Common;
using Resource = Common.Resource;


namespace Steps
{
    public partial class StepListPanel : Panel
    {
        /// <summary>
        /// 设置脉冲数据显示
        /// </summary>
        /// <param name="pulseDisplay"></param>
        /// <param name="nRow"></param>
        private void SetPulseValueDisplay(PulseDisplay pulseDisplay, int nRow)
        {
            // Exceptions are logged and not rethrown. Any cell assignments made before the failure
            // keep their new values.
            try
            {
                // A null display clears both the object cell and the summary cell, including
                // tooltips. A later double-click then finds no PulseDisplay and starts from
                // defaults.
                if (pulseDisplay == null)
                {
                    this.dataGridView1.Rows[nRow].Cells[2].Value = null;
                    this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = null;
                    this.dataGridView1.Rows[nRow].Cells[3].Value = null;
                    this.dataGridView1.Rows[nRow].Cells[3].ToolTipText = null;
                }
                else
                {
                    // Column 2 holds the object itself, not text. The double-click handlers read
                    // it back with an `as` cast, so the stored type decides whether a window is
                    // seeded from it.
                    this.dataGridView1.Rows[nRow].Cells[2].Value = pulseDisplay;
                    this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = pulseDisplay.ToolTip();
                    // For a pulse count of 5, column 3 shows the localized pulse-count label, a
                    // colon, then 5.
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}:{1}", Resource.Resource.pulseCount, pulseDisplay._pulseCount);
                    this.dataGridView1.Rows[nRow].Cells[3].ToolTipText = pulseDisplay.ToolTip();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }        

        /// <summary>
        /// 斜波双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickSlope(DataGridViewCell cell)
        {
            // A cell whose back color equals _disableColor is treated as disabled, and no window
            // is opened for it.
            if (cell.Style.BackColor != _disableColor)
            {
                SlopeWnd wnd = new SlopeWnd();
                wnd.EnableEdit = _enableEdit;
                // The window gets the configured voltage and current unit strings so it can label
                // values in the user's units.
                wnd.VoltUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
                wnd.CurrUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Ampere);
                // If column 2 is empty or holds some other type, the cast gives null and the
                // window opens with its own defaults.
                SlopeDisplay display = this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value as SlopeDisplay;
                if (display != null)
                {
                    wnd.SlopeType = display._SlopeType;
                    wnd.SlopeCount = display._slopeCount;
                    wnd.SetSlopeItems(display._listSlope);
                }
                // On OK a fresh SlopeDisplay is built from the window's values. On cancel nothing
                // is written, and the row keeps its previous display object.
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    display = new SlopeDisplay();
                    display._SlopeType = wnd.SlopeType;
                    display._slopeCount = wnd.SlopeCount;
                    display._listSlope = wnd.GetSlopeItems();
                    // This volt default is always overwritten by the if/else below, which sets the
                    // unit from the chosen slope type.
                    display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
                    // The slope type is stored as display text, so the test compares against the
                    // text for the current type. A match selects the ampere unit, and anything
                    // else selects volt.
                    if (display._SlopeType==SlopeStep.Text(SlopeStep.type.current))
                    {
                        display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Ampere);
                    }
                    else
                    {
                        display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.volt);
                    }
                    // Writes the new object to column 2 and the slope-count summary to column 3 of
                    // the clicked row.
                    SetSlopeValueDisplay(display, cell.RowIndex);
                }
            }
        }

        /// <summary>
        /// 设置斜波数据显示
        /// </summary>
        /// <param name="slopeDisplay"></param>
        /// <param name="nRow"></param>
        private void SetSlopeValueDisplay(SlopeDisplay slopeDisplay, int nRow)
        {
            // Errors are handled as in the pulse version: they are logged, and the rows already
            // written stay written.
            try
            {
                // Null clears the slope object and its summary so the row no longer carries slope
                // data.
                if (slopeDisplay == null)
                {
                    this.dataGridView1.Rows[nRow].Cells[2].Value = null;
                    this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = null;
                    this.dataGridView1.Rows[nRow].Cells[3].Value = null;
                    this.dataGridView1.Rows[nRow].Cells[3].ToolTipText = null;
                }
                else
                {
                    this.dataGridView1.Rows[nRow].Cells[2].Value = slopeDisplay;
                    this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = slopeDisplay.ToolTip();
                    // For a slope count of 3, column 3 reads the localized slope-count label
                    // followed by ":3". Both cells share the tooltip produced by ToolTip().
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}:{1}", Resource.Resource.slopeCount, slopeDisplay._slopeCount);
                    this.dataGridView1.Rows[nRow].Cells[3].ToolTipText = slopeDisplay.ToolTip();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// 仿真单元双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickSim(DataGridViewCell cell)
        {
            if (cell.Style.BackColor != _disableColor)
            {
                // This window takes a read-only flag in its constructor, so the edit flag is
                // negated here. Other windows receive an EnableEdit property instead.
                SimStepWnd wnd = new SimStepWnd(!_enableEdit);
                SimStepParam simItem = this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value as SimStepParam;
                if (simItem != null)
                {
                    // The stored parameter is cloned through Serializer before it is handed over.
                    // The window therefore edits a copy, and the row's object stays as it was
                    // unless OK replaces it.
                    wnd.SimParam = Serializer.CloneObject<SimStepParam>(simItem);
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    // On OK the window's parameter object becomes the row's new value, with its
                    // summaries in columns 3 and 4.
                    SetSimValueDisplay(wnd.SimParam, cell.RowIndex);
                }
            }
        }

        /// <summary>
        /// 设置仿真数据显示
        /// </summary>
        /// <param name="simItem"></param>
        /// <param name="nRow"></param>
        private void SetSimValueDisplay(SimStepParam simItem, int nRow)
        {
            // Simulation rows use three columns, so null clears columns 2 to 4 together with their
            // tooltips. This method has no try/catch, so exceptions reach the caller.
            if (simItem == null)
            {
                this.dataGridView1.Rows[nRow].Cells[2].Value = null;
                this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = null;
                this.dataGridView1.Rows[nRow].Cells[3].Value = null;
                this.dataGridView1.Rows[nRow].Cells[3].ToolTipText = null;
                this.dataGridView1.Rows[nRow].Cells[4].Value = null;
                this.dataGridView1.Rows[nRow].Cells[4].ToolTipText = null;
            }
            else
            {
                this.dataGridView1.Rows[nRow].Cells[2].Value = simItem;
                // All three cells use SimData as their tooltip, so hovering anywhere on the row's
                // parameters shows the same detail.
                this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = simItem.SimData;
                this.dataGridView1.Rows[nRow].Cells[3].Value = Resource.Resource.mode + ":" + simItem.SimModeStr;
                this.dataGridView1.Rows[nRow].Cells[3].ToolTipText = simItem.SimData;
                // For a multiplier of 2, column 4 reads the localized ratio label followed by
                // ":2". Column 3 shows the mode label and SimModeStr.
                this.dataGridView1.Rows[nRow].Cells[4].Value = Resource.Resource.ratio + ":" + simItem.SimMult.ToString();
                this.dataGridView1.Rows[nRow].Cells[4].ToolTipText = simItem.SimData;
            }
        }
        /// <summary>
        /// 控制单元双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickCtrl(DataGridViewCell cell)
        {
            // A disabled cell ends the handler before any window is created.
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            CtrlStepWnd wnd = new CtrlStepWnd();
            wnd.EnableEdit = _enableEdit;
            wnd.SysConfig = _sysConfig;
            // If a ControlStep is stored in column 2, it is passed to the window as is, without
            // cloning it here.
            ControlStep ctrlStep = this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value as ControlStep;
            if (ctrlStep != null)
            {
                wnd.CtrlStep = ctrlStep;
            }
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // The summary columns are refilled by SetCtrlValueDisplay, which picks their text
                // from the step's ControlType.
                SetCtrlValueDisplay(wnd.CtrlStep, cell.RowIndex);
            }
        }

        /// <summary>
        /// BMS数据下发双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickBmsData(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            // The BMS data editor reads the same column-2 ControlStep, but splits its data into
            // the separate lists and settings that BinDataWnd expects.
            ControlStep ctrlStep = this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value as ControlStep;
            // These defaults are used when the row has no ControlStep: empty lists, a new SMBUS
            // and notJump. The window then opens blank.
            List<DBC> listCanDbc = new List<DBC>();
            List<DBC> listRs485Dbc = new List<DBC>();
            SMBUS binSmbus = new SMBUS();
            ControlStep.CtrlJumpType jumpType = ControlStep.CtrlJumpType.notJump;
            BinDataWnd.ShowMode showMode = BinDataWnd.ShowMode.CtrlBinData;
            // Without edit rights the window is switched to its redisplay mode instead of the
            // editing mode.
            if (_enableEdit==false)
            {
                showMode = BinDataWnd.ShowMode.CtrlRedisplay;
            }
            if (ctrlStep != null)
            {
                // ListBinDbc is split by sendType. Both CAN lines go to one list and both RS485
                // lines to the other. Entries of any other sendType are in neither list, so they
                // are not shown and are absent from the step rebuilt on OK.
                listCanDbc = ctrlStep.ListBinDbc.FindAll(p => p.sendType == DBC.Type.CANLine1OrCANLine3 || p.sendType == DBC.Type.CANLine2);
                listRs485Dbc = ctrlStep.ListBinDbc.FindAll(p => p.sendType == DBC.Type.RS485Line1 || p.sendType == DBC.Type.RS485Line2);
                jumpType = ctrlStep.CtrlJump;
                binSmbus = ctrlStep.BinSmbus;
            }

            BinDataWnd wnd = new BinDataWnd();
            wnd.BinEditType = BinDataWnd.EditType.All;
            wnd.ShowType = showMode;
            wnd.EnableEdit = _enableEdit;
            wnd.CtrlJump = jumpType;
            wnd.ListCanDbc = listCanDbc;
            wnd.ListRs485 = listRs485Dbc;
            wnd.BinSmbus = binSmbus;
            // Per-type limits come from the system settings and are cast to int: the CAN DBC count
            // for CAN and the RS485 count for RS485.
            wnd.DicCount = new Dictionary<NetCommItem.Type, int> { { NetCommItem.Type.CAN, (int)_sysConfig.sysSet.CanDbcCount }, { NetCommItem.Type.RS485, (int)_sysConfig.sysSet.Rs485Count } };
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // On OK a new ControlStep of type BMS is built. The list from wnd.ListCanDbc is
                // used directly and the RS485 entries are appended to it, so CAN entries come
                // first in ListBinDbc.
                ControlStep tmpBinItem = new ControlStep();
                tmpBinItem.CtrlJump = wnd.CtrlJump;
                tmpBinItem.ControlType = ControlStep.CtrlType.BMS;
                tmpBinItem.ListBinDbc = wnd.ListCanDbc;
                tmpBinItem.ListBinDbc.AddRange(wnd.ListRs485);
                tmpBinItem.BinSmbus = wnd.BinSmbus;
                SetCtrlValueDisplay(tmpBinItem, cell.RowIndex);
            }
        }

        /// <summary>
        /// 不显示的控制单元类型双击
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="t"></param>
        private void OnDoubleClickCtrlStepType(DataGridViewCell cell, StepType.type t)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            CtrlStepWnd wnd = new CtrlStepWnd();
            wnd.EnableEdit = _enableEdit;
            wnd.SysConfig = _sysConfig;
            // Marks the window as opened from a dedicated control-type step, not from the general
            // control cell.
            wnd.IsCtrlTypeStep = true;
            // An existing ControlStep in column 2 is reused. Otherwise a new one is created whose
            // control type is derived from the step type.
            if (this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value is ControlStep)
            {
                wnd.CtrlStep = this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value as ControlStep;
            }
            else
            {
                ControlStep ctrlSetp = new ControlStep();
                // Step types from Power onward map by offset to control types starting at 1. Power
                // gives 1, and a step type two places after Power gives (Power+2) − Power + 1 = 3.
                // This relies on both enums keeping the same order.
                ControlStep.CtrlType type = (ControlStep.CtrlType)((int)t - (int)StepType.type.Power + 1);
                ctrlSetp.ControlType = type;
                wnd.CtrlStep = ctrlSetp;
            }
           
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                SetCtrlValueDisplay(wnd.CtrlStep, cell.RowIndex);
            }
        }//OnDoubleClickCtrlStepType()

        /// <summary>
        /// 子步骤双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickSubStep(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            // subStep stays null when the row holds no SubStepParam, and the parent then starts a
            // new sub-step.
            Step subStep = null;
            SubStepParam subStepParam = this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value as SubStepParam;
            if (subStepParam!=null)
            {
                subStep = subStepParam.Step;
            }
            // Only a StepEdit parent returns a dialog result that is checked here. For any other
            // parent, OnSubStep is called and the row is not refreshed by this method.
            if (this._parent is StepEdit)
            {
                // subStep is passed by ref so the parent can hand back a new or changed Step.
                // GetStepID(row, true) identifies the step this row belongs to.
                if (((StepEdit)this._parent).OnSubStep(ref subStep, this.GetStepID(cell.RowIndex,true))==DialogResult.OK)
                {
                    SetSubStepDisplay(subStep, cell.RowIndex);
                }
            }
            else
            {
                _parent.OnSubStep(ref subStep, this.GetStepID(cell.RowIndex,true));
            }
        }//OnDoubleClickSubStep();

        /// <summary>
        /// 设置子步骤数据显示
        /// </summary>
        /// <param name="step"></param>
        /// <param name="nRow"></param>
        private void SetSubStepDisplay(Step step, int nRow)
        {
            // Only the cell values are cleared here. Tooltips are left as they are.
            if (step == null)
            {
                this.dataGridView1.Rows[nRow].Cells[2].Value = null;
                this.dataGridView1.Rows[nRow].Cells[3].Value = null;
                this.dataGridView1.Rows[nRow].Cells[4].Value = null;
            }
            else
            {
                // The Step is wrapped in a SubStepParam, so column 2 holds the wrapper and the
                // double-click handler unwraps it through its Step property.
                SubStepParam param = new SubStepParam();
                param.Step = step;
                this.dataGridView1.Rows[nRow].Cells[2].Value = param;
                // With HideCtrlStepID set, items of type Data are not counted. For 5 items, 2 of
                // them Data, the row shows 3. Otherwise it shows all 5.
                if (_sysConfig.sysSet.HideCtrlStepID)
                {
                    int stepCount = 0;
                    foreach (StepItem item in step.ListStep)
                    {
                        if (item.StepTypee != StepType.type.Data)
                            stepCount++;
                    }
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}:{1}", Resource.Resource.stepCount, stepCount);
                }
                else
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}:{1}", Resource.Resource.stepCount, step.ListStep.Count);
            }
        }//SetSubStepDisplay()
        #region * 事件 *
        
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Any exception while drawing the marker is caught and ignored, so painting of the
            // grid goes on.
            try
            {
                // _currStepID is 1-based and 0 means no current step. Row index 0 matches step ID
                // 1, row 4 matches ID 5.
                if (_currStepID!=0 && e.RowIndex + 1 == _currStepID)
                {
                    Image tmpImg = imageList1.Images["index"];
                    // The 14×20 marker is centred vertically: its top is 10 px above the row's
                    // midpoint and it sits 5 px from the row's left edge. For a row at Y=100 with
                    // height 24, the midpoint is 112 and the image top is 102.
                    int yPos = e.RowBounds.Y + (e.RowBounds.Height / 2);
                    Rectangle rect = new Rectangle()
                    {
                        X = e.RowBounds.X + 5,
                        Y = yPos - 10,
                        Width = 14,
                        Height = 20,
                    };
                    // The whole source image is scaled into the 14×20 rectangle, whatever its own
                    // size is.
                    e.Graphics.DrawImage(tmpImg, rect, 0, 0, tmpImg.Width, tmpImg.Height, GraphicsUnit.Pixel);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region * 跟随单元双击 *
        private void OnDoubleClickFollowStep(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            FollowStepWnd wnd = new FollowStepWnd();
            wnd.EnableEdit = _enableEdit;
            // The follow editor gets the panel's shared DBC list and SMBUS settings to choose the
            // signal to follow from.
            wnd.ListDbc = _listDbc;
            wnd.Smbus = _smbus;
            // An existing FollowStep in column 2 is reused to seed the window. Otherwise the
            // window keeps its own default.
            FollowStep folStep = this.dataGridView1.Rows[cell.RowIndex].Cells[2].Value as FollowStep;
            if (folStep != null)
            {
                wnd.FolStep = folStep;
            }
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                SetFollowValueDisplay(wnd.FolStep, cell.RowIndex);
            }
        }
               

        /// <summary>
        /// 设置跟随数据显示
        /// </summary>
        /// <param name="folStep"></param>
        /// <param name="nRow"></param>
        private void SetFollowValueDisplay(FollowStep folStep, int nRow)
        {
            // Null clears columns 2 to 4 but only the tooltip of column 2.
            if (folStep == null)
            {
                this.dataGridView1.Rows[nRow].Cells[2].Value = null;
                this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = null;
                this.dataGridView1.Rows[nRow].Cells[3].Value = null;
                this.dataGridView1.Rows[nRow].Cells[4].Value = null;

            }
            else
            {
                this.dataGridView1.Rows[nRow].Cells[2].Value = folStep;
                this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = folStep.FollowData();
                // Column 3 shows the followed signal's name. Column 4 is not written here and
                // keeps whatever it held before.
                this.dataGridView1.Rows[nRow].Cells[3].Value = folStep.SigName;
            }
        }
        #endregion


        #region * bms单元测试里面设置的限值条件双击 *
        /// <summary>
        /// 限值条件双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickBmsLimit(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            // This editor works on the clicked cell itself, not on column 2. A fresh BmsLimitParam
            // stands in when the cell holds none.
            BmsLimitParam tmpLimit = new BmsLimitParam();
            BmsLimitParam limit = cell.Value as BmsLimitParam;
            if (limit != null)
            {
                tmpLimit = limit;
            }
            BmsLimitWnd wnd = new BmsLimitWnd();
            wnd.EnableEdit = _enableEdit;
            wnd.ListDbc = _listDbc;
            wnd.CusVarGroup = _cusVarGroup;
            wnd.Smbus = _smbus;
            // The window receives a clone, so changes made in it reach the cell only through the
            // assignment on OK.
            wnd.BmsLimit = tmpLimit.Clone();
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // Only the clicked cell is updated. No summary columns are refilled for limit
                // conditions.
                cell.Value = wnd.BmsLimit;
            }
        }
        #endregion

        #region * BMS通讯测试双击 *      
        /// <summary>
        /// 保护参数设置双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickBmsPrtSet(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            // Protection settings follow the same pattern as limits: the existing value or a new
            // default is cloned into the window and written back only on OK.
            BmsPrtSetValue tmpPrtSet = new BmsPrtSetValue();
            BmsPrtSetValue prtSet = cell.Value as BmsPrtSetValue;
            if (prtSet != null)
            {
                tmpPrtSet = prtSet;
            }
            BmsPrtSetWnd wnd = new BmsPrtSetWnd();
            wnd.EnableEdit = _enableEdit;
            wnd.ListDbc = _listDbc;
            wnd.Smbus = _smbus;
            wnd.BmsPrtSet = tmpPrtSet.Clone();
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                cell.Value = wnd.BmsPrtSet;
            }
        }

        /// <summary>
        /// 通讯时间设置双击
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickBmsCommTimeSet(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            // The communication-time parameter uses the same clone-then-replace pattern. No DBC or
            // SMBUS data is passed, since this window takes only the edit flag and the value.
            BmsCommTimeParam tmpCommTime = new BmsCommTimeParam();
            BmsCommTimeParam commTime = cell.Value as BmsCommTimeParam;
            if (commTime != null)
            {
                tmpCommTime = commTime;
            }
            BmsCommTimeWnd wnd = new BmsCommTimeWnd();
            wnd.EnableEdit = _enableEdit;
            wnd.BmsCommTime = tmpCommTime.Clone();
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                cell.Value = wnd.BmsCommTime;
            }
        }

        /// <summary>
        /// 设置控制数据显示
        /// </summary>
        /// <param name="ctrlStep"></param>
        /// <param name="nRow"></param>
        private void SetCtrlValueDisplay(ControlStep ctrlStep, int nRow)
        {
            // Null clears columns 2 to 4 and the column-2 tooltip, leaving the row with no control
            // data.
            if (ctrlStep == null)
            {
                this.dataGridView1.Rows[nRow].Cells[2].Value = null;
                this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = null;
                this.dataGridView1.Rows[nRow].Cells[3].Value = null;
                this.dataGridView1.Rows[nRow].Cells[4].Value = null;

            }
            else
            {
                this.dataGridView1.Rows[nRow].Cells[2].Value = ctrlStep;
                // The tooltip text is built by the step itself, using the system units for
                // display.
                this.dataGridView1.Rows[nRow].Cells[2].ToolTipText = ctrlStep.CtrlData(_sysConfig.SysUnit);
                // Columns 3 and 4 are emptied first. Control types with no branch below, and
                // branches that write only column 3, therefore leave no stale text from an earlier
                // type.
                this.dataGridView1.Rows[nRow].Cells[3].Value = string.Empty;
                this.dataGridView1.Rows[nRow].Cells[4].Value = string.Empty;

                if (ctrlStep.ControlType == ControlStep.CtrlType.N_Relay)
                {
                    // Relay steps show the wait time converted to display time units, followed by
                    // the time unit string.
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayTime(ctrlStep.WaitTime), _sysConfig.SysUnit.GetUnitStr(Unit.type.time));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.VacuumValue)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.VacuumValue, Unit.type.vacuum), _sysConfig.SysUnit.GetUnitStr(Unit.type.vacuum));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.Vacuum)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.VacuumValue, Unit.type.vacuum), _sysConfig.SysUnit.GetUnitStr(Unit.type.vacuum));
                    // Only vacuum pump 1 in pulse mode shows the open and close times in column 4,
                    // formatted as open time and unit, a slash, then close time and unit.
                    if (ctrlStep.VacuumTypee == ControlStep.VacuumType.VacuumPump1 && ctrlStep.VacuumStylee == ControlStep.VacuumStyle.PulseMode)
                    {
                        this.dataGridView1.Rows[nRow].Cells[4].Value = string.Format("{0}{1}/{2}{3}",
                            _sysConfig.SysUnit.ToDisplayTime(ctrlStep.OpenTime), _sysConfig.SysUnit.GetUnitStr(Unit.type.time),
                            _sysConfig.SysUnit.ToDisplayTime(ctrlStep.CloseTime), _sysConfig.SysUnit.GetUnitStr(Unit.type.time));
                    }
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.PressChange || ctrlStep.ControlType == ControlStep.CtrlType.PressAdjust)
                {
                    // PressChange and PressAdjust both display the PressChange value in the
                    // configured pressure unit.
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.PressChange, Unit.type.StepPressParam), _sysConfig.SysUnit.GetUnitStr(Unit.type.StepPressParam));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.TemperatureControl)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.TempCtrl, Unit.type.temperature), _sysConfig.SysUnit.GetUnitStr(Unit.type.temperature));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.TempPre)
                {
                    // TempPre is the only type here that shows pressure in column 3 and
                    // temperature in column 4.
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.PressChange, Unit.type.StepPressParam), _sysConfig.SysUnit.GetUnitStr(Unit.type.StepPressParam));
                    this.dataGridView1.Rows[nRow].Cells[4].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.TempCtrl, Unit.type.temperature), _sysConfig.SysUnit.GetUnitStr(Unit.type.temperature));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.IRCT || ctrlStep.ControlType == ControlStep.CtrlType.CNR)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = ControlStep.Text(ctrlStep.ModeOpenClose);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.Polar)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = ControlStep.Text(ctrlStep.PolarStatusTypee);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.SetValue)
                {
                    // SetValue shows HumidityValue with a literal percent sign rather than a unit
                    // string from SysUnit.
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}%", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.HumidityValue, Unit.type.Percentage));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.ConditionDirect)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = ControlStep.Text(ctrlStep.ThickAction);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.BMS)
                {
                    string tmpMode = ControlStep.Text(ctrlStep.CtrlJump);
                    this.dataGridView1.Rows[nRow].Cells[3].Value = tmpMode;
                    // For BMS steps, column 4 shows the text from GetBmsCtrlStepText in italic
                    // underlined type, with the tooltip from GetBmsCtrlStepTip.
                    DataGridViewCell dataGridViewCell = this.dataGridView1.Rows[nRow].Cells[4];

                    // 创建新的字体，结合下划线样式
                    Font dgvFont;
                    // The base font is the grid's row default font when one is set, and the
                    // panel's own font otherwise.
                    if (dataGridView1.RowsDefaultCellStyle != null && dataGridView1.RowsDefaultCellStyle.Font != null)
                    {
                        dgvFont = dataGridView1.RowsDefaultCellStyle.Font;
                    }
                    else
                    {
                        dgvFont = this.Font;
                    }
                    ((DataGridViewCell)dataGridViewCell).Style.Font = new Font(dgvFont, FontStyle.Italic | FontStyle.Underline);
                    dataGridViewCell.Value = ctrlStep.GetBmsCtrlStepText();
                    dataGridViewCell.ToolTipText = ctrlStep.GetBmsCtrlStepTip();
                    // This only drops the local reference. The cell style keeps the font created
                    // above.
                    dgvFont = null;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.Water)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.Flow, Unit.type.flow), _sysConfig.SysUnit.GetUnitStr(Unit.type.flow));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.AIM)
                {
                    this.dataGridView1.Rows[nRow].Cells[3].Value = string.Format("{0}{1}", _sysConfig.SysUnit.ToDisplayValue(ctrlStep.Voc, Unit.type.VOC), _sysConfig.SysUnit.GetUnitStr(Unit.type.VOC));
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.OCVTest)
                {
                    string strOcvMode = "";
                    // OcvTestMode is tested as bit flags. With both bits set the text is "OCV1
                    // OCV2 ", with a trailing space. With neither set it is empty.
                    if ((ctrlStep.OcvTestMode & (byte)ControlStep.OcvModeType.OCV1) != 0)
                    {
                        strOcvMode += "OCV1 ";
                    }
                    if ((ctrlStep.OcvTestMode & (byte)ControlStep.OcvModeType.OCV2) != 0)
                    {
                        strOcvMode += "OCV2 ";
                    }
                    this.dataGridView1.Rows[nRow].Cells[3].Value = strOcvMode;
                    // Column 4 shows the maximum test count after its localized label, for example
                    // ":3" for a count of 3.
                    this.dataGridView1.Rows[nRow].Cells[4].Value = string.Format("{0}:{1}", Resource.Resource.maxTestCount, ctrlStep.OcvMaxTestCount);
                }
            }
        }
        #endregion

        #region * 冷却器数据双击 *
        /// <summary>
        /// 冷却器
        /// </summary>
        /// <param name="cell"></param>
        private void OnDoubleClickWaterCooler(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            WaterCoolerWnd wnd = new WaterCoolerWnd();
            wnd.EnableEdit = _enableEdit;
            // The window gets SysUnit so it can work with Temp and Flow as display strings in the
            // configured units.
            wnd.SysUnit = _sysConfig.SysUnit;
            WaterCoolerParam wc = cell.Value as WaterCoolerParam;
            if (wc != null)
            {
                // Stored base values are converted to display strings for the window. On OK they
                // are converted back with ToBaseValue, so the cell always holds base units.
                wnd.Temp = _sysConfig.SysUnit.ToDisplayValueStr(wc.Temp, Unit.type.temperature, 0, true, 0);
                wnd.Flow = _sysConfig.SysUnit.ToDisplayValueStr(wc.Flow, Unit.type.flow, 0, true, 0);
            }
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // A new WaterCoolerParam is built on OK and carries SysUnit, so it has the units
                // it needs to present its own values.
                wc = new WaterCoolerParam();
                wc.Temp = _sysConfig.SysUnit.ToBaseValue(wnd.Temp, Unit.type.temperature);
                wc.Flow = _sysConfig.SysUnit.ToBaseValue(wnd.Flow, Unit.type.flow);
                wc.SysUnit = _sysConfig.SysUnit;
                cell.Value = wc;
            }
        }
        #endregion

        #region * 数据记录单元 *

        private void OnDoubleClickSubRecord(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            SubRecordWnd wnd = new SubRecordWnd();
            wnd.EnableEdit = _enableEdit;
            wnd.SysConfig = _sysConfig;
            // An existing RecordStep in the cell is handed to the window as is. On OK the window's
            // Record replaces the cell value.
            RecordStep record = cell.Value as RecordStep;
            if (record != null)
            {
                wnd.Record = record;
            }
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                cell.Value = wnd.Record;
            }
        }

        #endregion

        #region * 条件限制双击 *
        private void OnDoubleClickExpressionLimit(DataGridViewCell cell)
        {
            if (cell.Style.BackColor == _disableColor)
            {
                return;
            }
            ExpressionWnd wnd = new ExpressionWnd();
            wnd.EnableEdit = this._enableEdit;
            // IsGrobleSet is false, so the window is used for a single step's expression rather
            // than a global setting.
            wnd.IsGrobleSet = false;
            ConditionStep conditionStep = cell.Value as ConditionStep;
            if (conditionStep!=null)
            {
                wnd.ExpressionName = conditionStep.ExpressionName;
                wnd.ExpressionValue = conditionStep.Expression;
            }
            // The result is written only when editing is enabled. In read-only mode OK leaves the
            // cell unchanged.
            if (wnd.ShowDialog()== DialogResult.OK && _enableEdit)
            {
                // A new ConditionStep of type Expression is built from the window's name and
                // expression text, replacing whatever the cell held.
                conditionStep = new ConditionStep();
                conditionStep.ConditionType = ConditionStep.type.Expression;
                conditionStep.ExpressionName = wnd.ExpressionName;
                conditionStep.Expression = wnd.ExpressionValue;
                cell.Value = conditionStep;
            }
        }

        #endregion

        #region *VOC&IR电压区间差单元*   
        private void OnDoubleClickVoltIntervalDiff(DataGridViewCell cell)
        {
            // This handler opens the window regardless of the cell's back color. Only the
            // _enableEdit check on OK limits what gets written.
            VoltIntervalDiffWnd wnd = new VoltIntervalDiffWnd();
            wnd.EnableEdit = this._enableEdit;
            VoltIntervalDiffParam conditionStep = cell.Value as VoltIntervalDiffParam;
            if (conditionStep != null)
            {
                wnd.SetValue(conditionStep);
            }
            // GetValue supplies the new parameter, which replaces the cell value only when the
            // dialog returns OK and editing is enabled.
            if (wnd.ShowDialog() == DialogResult.OK && _enableEdit)
            {
                cell.Value = wnd.GetValue();
            }
        }
        #endregion

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Invalidating the whole grid forces all rows to repaint, so RowPostPaint redraws
                // the current-step marker beside the correct row after scrolling.
                this.dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

    }//class StepListPanel
}//namespace Steps
