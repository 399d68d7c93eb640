/*
 * Edits the protection limits of a rest step in a form whose controls all sit in one scrolling
 * panel that fills the form. The constructor builds the controls and replaces their designer text
 * with resource strings and tooltips. Init then disables the inputs when editing is off, hides the
 * first-rest groups when editing is off or in single-channel mode, and restacks the remaining
 * groups from the top. SetRest copies a Common.TelletiaPrtRest into the text boxes through
 * TelletiaPrtData.SetText, and GetRest writes the non-blank boxes back through
 * TelletiaPrtData.ToBaseValueStr, checking three upper/lower pairs on the way. The V5 delay is the
 * one value converted here, as a millisecond string split into hours, minutes and seconds.
 */
#region using
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using UnitIndex = Common.Unit.UnitIndex;
#endregion

namespace Steps.TelletiaProtect
{
    /// <summary>
    /// Settings form for the protection limits of a rest step. SetRest fills the controls from a
    /// Common.TelletiaPrtRest and GetRest writes them back, converting between display units and
    /// base values through TelletiaPrtData.
    /// </summary>
    public class TelletiaPrtRest : Form
    {
        /// <summary>
        /// Container that owns toolTip1, which InitializeComponent creates with it; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private PanelEx panelRest;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRestPrtR;
        private LabelX lblRestUnitVoltLRe;
        private CommonCtrl.LimitTextBox txtRestVoltLRe;
        private LabelX lblRestUnitVoltHRe;
        private CommonCtrl.LimitTextBox txtRestVoltHRe;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRestVoltPrt;
        private LabelX lblRestUnitVoltL;
        private CommonCtrl.LimitTextBox txtRestVoltL;
        private LabelX lblRestUnitVoltH;
        private CommonCtrl.LimitTextBox txtRestVoltH;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRestCurrPrt;
        private LabelX lblRestUnitCurrL;
        private CommonCtrl.LimitTextBox txtRestCurrL;
        private LabelX lblRestUnitCurrH;
        private CommonCtrl.LimitTextBox txtRestCurrH;
        private DevComponents.DotNetBar.Controls.GroupPanel groupRestVoltJump;
        /// <summary>
        /// The designer starts this box checked; SetRest overwrites the state from
        /// rest.fristRestUnEnable.
        /// </summary>
        private CheckBoxX checkBoxRestFirstStepUnEnable;
        private LabelX lblRestUnitVoltJump;
        private CommonCtrl.LimitTextBox txtRestVoltJump;
        private DevComponents.DotNetBar.Controls.GroupPanel groupVoltInspect;
        private LabelX lblUnitVoltInspect;
        private CommonCtrl.LimitTextBox txtVoltInspect;
        private LabelX lblVoltInspect;
        private LabelX lblRestVoltLRe;
        private LabelX lblRestVoltHRe;
        private LabelX lblRestVoltL;
        private LabelX lblRestVoltH;
        private LabelX lblRestCurrH;
        private LabelX lblRestCurrL;
        private LabelX lblRestVoltJump;
        private LabelX lblRestPrtR;
        private LabelX lblRestVoltPrt;
        private LabelX lblRestCurrPrt;
        private LabelX lblRestVoltInspect;
        private LabelX lblVoltJump;
        private System.Windows.Forms.ToolTip toolTip1;
        private LabelX lblVoltPrt;
        private DevComponents.DotNetBar.Controls.GroupPanel groupVoltPrt;
        private LabelX lblVoltPrtAbs;
        private LabelX lblUnitVolt;
        private CommonCtrl.LimitTextBox txtVoltPrt;
        private LabelX lblTempWorkRise;
        private LabelX lblPressWorkRise;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPressWorkRise;
        private LabelX lblPressRise;
        private LabelX lblPressRiseUnit;
        private CommonCtrl.LimitTextBox txtPressRise;
        private DevComponents.DotNetBar.Controls.GroupPanel groupTempWorkRise;
        private LabelX lblTempRise;
        private LabelX lblTempRiseUnit;
        private CommonCtrl.LimitTextBox txtTempRise;
        private LabelX lblVoltJumpChg;
        private LabelX lblVoltDrop;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelVoltJumpChg;
        private LabelX lblDelaySUnit;
        /// <summary>
        /// The seconds and minutes boxes carry Max 59 and MaxLength 2, and the hours box carries
        /// Max 99 and MaxLength 5; GetRest combines all three into one millisecond value.
        /// </summary>
        private CommonCtrl.LimitTextBox txtDelayS;
        private LabelX lblDelayMinUnit;
        private CommonCtrl.LimitTextBox txtDelayMin;
        private LabelX lblDealy;
        private LabelX lblDelayHUnit;
        private CommonCtrl.LimitTextBox txtDelayH;
        private LabelX lblVoltDropUnit;
        private CommonCtrl.LimitTextBox txtVoltDrop;
        private LabelX lblVoltRise;
        private LabelX lblVoltRiseUnit;
        private CommonCtrl.LimitTextBox txtVoltRise;
        private LabelX lblVoltInspectCnd;
        private LabelX lblUnitVoltInspectCnd;
        private CommonCtrl.LimitTextBox txtVoltInspectCnd;
        private LabelX lblDelayProtection;
        private DevComponents.DotNetBar.Controls.GroupPanel grpDelayProtection;
        private LabelX lbldelayMainAuxL;
        private CommonCtrl.LimitTextBox txtdelayMainAux;
        private LabelX lbldelayMainAux;
        /// <summary>
        /// This box has no Checked setting in the designer, so it starts unchecked until SetRest
        /// sets it from rest.fristRestEnable.
        /// </summary>
        private CheckBoxX checkBoxRestFirstStepEnable;
        private LabelX lbldelayStepL;
        private CommonCtrl.LimitTextBox txtdelayStep;
        private LabelX lbldelayStep;
        /// <summary>
        /// Set by Init; when false, Init disables every input box and both check boxes.
        /// </summary>
        private bool _enableEdit = true;

        public TelletiaPrtRest()
        {
            // Must run first: RefreshLanguage writes to labels and to toolTip1, and all of them
            // are created inside InitializeComponent, so the reverse order would dereference null
            // fields.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// 界面语言
        /// </summary>
        private void RefreshLanguage()
        {
            lblRestVoltInspect.Text = Resource.voltInspect;   //电压回检
            // Each limit label is built as a resource caption, then the text returned by
            // TestSimuIni.GetMap for its pair of indices, then the comparison sign the field is
            // tested with.
            lblVoltInspect.Text = Resource.voltInspectBias + TestSimuIni.GetMap(3, 27) + " >=";    //电压回检偏差>=
            lblVoltInspectCnd.Text = Resource.voltInspectCnd + TestSimuIni.GetMap(9, 16) + " <=";    //偏差判断条件

            lblRestCurrPrt.Text = Resource.leakageCurr;    //漏电流保护
            lblRestCurrH.Text = Resource.currH + TestSimuIni.GetMap(1, 18) + " >=";    //电流上限
            lblRestCurrL.Text = Resource.currL + TestSimuIni.GetMap(1, 19) + " <=";    //电流下限

            lblVoltJump.Text = Resource.voltDropValue;    //电压跳动差值
            lblRestVoltJump.Text = Resource.voltDropValue + TestSimuIni.GetMap(3, 23) + " >=";     //电压跳动差值>=
            // The check box gets the same resource text as its tooltip set further down.
            checkBoxRestFirstStepUnEnable.Text = Resource.RestFirstStepUnEnableTip;          //起始工步为搁置时，参数无效

            lblRestVoltPrt.Text = Resource.firstRestVoltPrt;    //首次搁置电压保护
            lblRestVoltH.Text = Resource.VoltH + TestSimuIni.GetMap(1, 16) + " >=";    //电压上限
            lblRestVoltL.Text = Resource.VoltL + TestSimuIni.GetMap(1, 17) + " <=";    //电压下限

            lblRestPrtR.Text = Resource.firstRestVoltPrt_retest;    //首次搁置电压保护 - 复测
            lblRestVoltHRe.Text = Resource.VoltH + TestSimuIni.GetMap(1, 16) + " >=";    //电压上限
            lblRestVoltLRe.Text = Resource.VoltL + TestSimuIni.GetMap(1, 17) + " <=";    //电压下限

            // Only these two section captions and the two busy-time captions append a fixed tag in
            // parentheses instead of a GetMap text.
            lblVoltPrt.Text = Resource.voltageDrop + "(V6)";    //电压突降 V6
            lblVoltPrtAbs.Text = Resource.abs + TestSimuIni.GetMap(3, 31) + " >=";    //绝对值

            lblVoltJumpChg.Text = Resource.voltJumpV5 + "(V5)";    //电压跳变V5

            lblVoltRise.Text = Resource.voltageRise + TestSimuIni.GetMap(7, 12) + " >=";    //电压突升 17-12
            lblVoltDrop.Text = Resource.voltageDrop + TestSimuIni.GetMap(7, 13) + " >=";    //电压突降 17-13
            lblDealy.Text = Resource.delayPrt + TestSimuIni.GetMap(7, 14);    //延时保护 17-14

            lblTempWorkRise.Text = Resource.tempWorkRise + "(T4)"; ;    //温度忙时突升 T4
            lblTempRise.Text = Resource.tempRise + TestSimuIni.GetMap(8, 9) + " >=";    //温度突升 18-9

            lblPressWorkRise.Text = Resource.pressWorkRise + "(P2)";    //气压忙时突升 P2
            lblPressRise.Text = Resource.pressRise + TestSimuIni.GetMap(8, 11) + " >=";    //气压突升 18-11

            lblDelayProtection.Text = Resource.delayPrt;    //延时保护
            checkBoxRestFirstStepEnable.Text = Resource.validInFirstStep;    //起始工步为搁置时，参数有效
            lbldelayStep.Text = Resource.delayStep + TestSimuIni.GetMap(4, 26);    //工步延时
            lbldelayMainAux.Text = Resource.delayMainAux + TestSimuIni.GetMap(4, 25);    //主辅延时

            // Removes every tip the control holds before the calls below set them again.
            toolTip1.RemoveAll();    // Clear tips
            toolTip1.SetToolTip(lblVoltJump, Resource.VoltJumpTip);                                     //电压跳动差值
            toolTip1.SetToolTip(lblRestVoltJump, Resource.VoltJumpTip);
            toolTip1.SetToolTip(checkBoxRestFirstStepUnEnable, Resource.RestFirstStepUnEnableTip);      //起始工步为搁置时，参数无效

            toolTip1.SetToolTip(lblRestVoltInspect, Resource.RestVoltInspectTip);                           //电压回检
            toolTip1.SetToolTip(lblVoltInspect, Resource.RestVoltInspectTip);

            toolTip1.SetToolTip(lblRestCurrPrt, Resource.RestCurrPrtTip);                                   //电流保护
            toolTip1.SetToolTip(lblRestCurrH, Resource.RestCurrHTip);
            toolTip1.SetToolTip(lblRestCurrL, Resource.RestCurrLTip);

            toolTip1.SetToolTip(lblRestVoltPrt, Resource.RestVoltPrtTip);                                   //电压保护
            toolTip1.SetToolTip(lblRestVoltH, Resource.RestVoltHTip);
            toolTip1.SetToolTip(lblRestVoltL, Resource.RestVoltLTip);

            toolTip1.SetToolTip(lblRestPrtR, Resource.RestPrtRTip);                                          //首次搁置电压保护-复测

            toolTip1.SetToolTip(lblRestVoltHRe, Resource.RestVoltHReTip); 
            toolTip1.SetToolTip(lblRestVoltLRe, Resource.RestVoltLReTip);

            toolTip1.SetToolTip(lblVoltPrt, Resource.RestVoltDropPrtTip);                                   //电压突降绝对值

            // This tip shows the same resource text as the label's own caption.
            toolTip1.SetToolTip(lblVoltJumpChg, Resource.voltJumpV5);                                       //电压跳变V5

            toolTip1.SetToolTip(lblVoltRise, Resource.voltRiseTip);                                         //电压突升试验条件
            toolTip1.SetToolTip(lblVoltDrop, Resource.voltDropTip);                                         //电压突降试验条件

            toolTip1.SetToolTip(lblDealy, Resource.voltJumpDelayTip);                                       //延时试验条件

            toolTip1.SetToolTip(lblTempWorkRise, Resource.tempWorkRiseTip);                                 //温度忙时突升
            toolTip1.SetToolTip(lblPressWorkRise, Resource.pressWorkRiseTip);                               //气压忙时突升

            toolTip1.SetToolTip(lblVoltInspectCnd, Resource.voltInspectCndTip);                             //偏差判断条件
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="bEnableEdit">是否允许编辑</param>
        /// <param name="bSingleStep">是否为单通道模式</param>
        /// <param name="startMode">启动方式</param>
        public void Init(bool bEnableEdit, bool bSingleStep, SystemSet.StartMode startMode)
        {
            //是否允许编辑
            _enableEdit = bEnableEdit;
            // Only the editable inputs are disabled; the labels and group panels stay enabled, so
            // the values remain readable.
            if (!_enableEdit)
            {
                txtVoltInspect.Enabled = false;
                txtRestVoltJump.Enabled = false;
                checkBoxRestFirstStepUnEnable.Enabled = false;

                txtRestCurrH.Enabled = false;
                txtRestCurrL.Enabled = false;

                txtRestVoltH.Enabled = false;
                txtRestVoltL.Enabled = false;

                txtRestVoltHRe.Enabled = false;
                txtRestVoltLRe.Enabled = false;

                txtVoltPrt.Enabled = false;//电压突降绝对值

                txtTempRise.Enabled = false;//温度忙时突升
                txtPressRise.Enabled = false;//气压忙时突升

                txtVoltRise.Enabled = false;//电压突升
                txtVoltDrop.Enabled = false;//电压突降
                txtDelayH.Enabled = false;//延时
                txtDelayMin.Enabled = false;//延时
                txtDelayS.Enabled = false;//延时


                txtVoltInspectCnd.Enabled = false;//偏差判断条件

                //延时保护详情
                checkBoxRestFirstStepEnable.Enabled = false;            //起始工步为搁置时，参数有效
                txtdelayStep.Enabled = false;                           //工步延时
                txtdelayMainAux.Enabled = false;                        //主辅延时

            }
            //不可编辑或单通道时不显示首次搁置相关参数
            List<GroupPanel> listVisible = new List<GroupPanel>();
            // The single | evaluates both operands and gives the same result as ||; the test reads
            // the parameter, which at this point equals _enableEdit.
            if (!bEnableEdit | bSingleStep)//不可编辑、单通道时，隐藏下列参数
            {
                this.groupVoltInspect.Visible = false;
                this.checkBoxRestFirstStepUnEnable.Visible = false;//起始工步为搁置时，参数无效
                this.groupRestVoltJump.Visible = false;//电压跳动差值

                this.groupRestCurrPrt.Visible = false;//漏电流保护
                this.groupRestVoltPrt.Visible = false;//电压上下限保护
                this.groupRestPrtR.Visible = false;//电压上下限保护-复测
                this.grpDelayProtection.Visible = false;
                // Despite its name, this list collects the groups hidden here, and the layout loop
                // below skips every group it holds. A hidden group keeps its designer position.
                listVisible.Add(groupVoltInspect);
                listVisible.Add(groupRestCurrPrt);
                listVisible.Add(groupRestVoltPrt);
                listVisible.Add(groupRestPrtR);
                listVisible.Add(groupRestVoltJump);
                listVisible.Add(grpDelayProtection);

                //首次搁置电压回检
                this.lblRestVoltInspect.Visible = false;
                //首次搁置漏电流保护
                this.lblRestCurrPrt.Visible = false;
                //首次搁置电压保护值
                this.lblRestVoltPrt.Visible = false;
                //首次搁置电压保护值--复测
                this.lblRestPrtR.Visible = false;
                //电压跳动差值
                this.lblVoltJump.Visible = false;
                // After this, only the V5 jump, busy-time temperature and pressure, and V6
                // voltage-drop groups stay visible.
                lblDelayProtection.Visible = false;
            }

            //调整界面顺序
            List<LabelX> lblMove = new List<LabelX>();
            // lblMove and groupMove are parallel lists: lblMove[i] is the caption of groupMove[i],
            // and their order is the top-to-bottom stacking order. Any new group must be added to
            // both at the same index.
            List<GroupPanel> groupMove = new List<GroupPanel>();
            lblMove.Add(lblVoltJump);
            groupMove.Add(groupRestVoltJump);

            lblMove.Add(lblRestCurrPrt);
            groupMove.Add(groupRestCurrPrt);

            lblMove.Add(lblRestVoltInspect);
            groupMove.Add(groupVoltInspect);

            lblMove.Add(lblVoltJumpChg);
            groupMove.Add(groupPanelVoltJumpChg);

            lblMove.Add(lblPressWorkRise);
            groupMove.Add(groupPressWorkRise);

            lblMove.Add(lblTempWorkRise);
            groupMove.Add(groupTempWorkRise);

            lblMove.Add(lblVoltPrt);
            groupMove.Add(groupVoltPrt);

            lblMove.Add(lblRestVoltPrt);
            groupMove.Add(groupRestVoltPrt);

            lblMove.Add(lblRestPrtR);
            groupMove.Add(groupRestPrtR);

            lblMove.Add(lblDelayProtection);
            groupMove.Add(grpDelayProtection);
            
            // Running Y of the bottom edge of the last placed left-column group.
            int nTop = 5;
            for (int i = 0; i < groupMove.Count; ++i)
            {
                if (!listVisible.Contains(groupMove[i]))
                {
                    // Each shown group is placed 8 px below nTop, and its caption 16 px right of
                    // the group's left edge and 8 px above its top, so the caption overlaps the
                    // border.
                    groupMove[i].Location = new System.Drawing.Point(groupMove[i].Location.X, nTop + 8);
                    lblMove[i].Location = new System.Drawing.Point(groupMove[i].Location.X + 16, groupMove[i].Location.Y - 8);
                    // Only groups whose left edge is below X 200 advance nTop, so a right-column
                    // group shares the row of the left group that follows it. With every group
                    // shown: jump at 13 (bottom 58), leakage at 66, inspect at 119, V5 at 172
                    // (bottom 239), then pressure at X 319 and temperature at X 5 both at 247.
                    if (groupMove[i].Location.X < 200)
                    {
                        nTop = groupMove[i].Bottom;
                    }
                }
            }
        }


        /// <summary>
        /// 显示搁置参数
        /// </summary>
        /// <param name="rest"></param>
        /// <param name="nCurrRange"></param>
        public void SetRest(Common.TelletiaPrtRest rest, int nCurrRange)
        {
            // Every value goes through TelletiaPrtData.SetText with its UnitIndex and the channel's
            // current range. Leakage current uses a different UnitIndex from the voltage fields.
            TelletiaPrtData.SetText(rest.voltInspect, txtVoltInspect, UnitIndex.预字符集_1, nCurrRange);//电压回检
            TelletiaPrtData.SetText(rest.voltInspectCnd, txtVoltInspectCnd, UnitIndex.预字符集_1, nCurrRange);//偏差判断条件
            TelletiaPrtData.SetText(rest.voltJumpValue, txtRestVoltJump, UnitIndex.预字符集_1, nCurrRange);//电压跳动差值
            // Only the exact string "1" checks the box; null, empty or any other text unchecks it.
            // GetRest writes back "1" or an empty string.
            if (rest.fristRestUnEnable == "1")
            {
                checkBoxRestFirstStepUnEnable.Checked = true;
            }
            else
            {
                checkBoxRestFirstStepUnEnable.Checked = false;
            }
            // The leakage-current limits use UnitIndex.电流电量显示_4, while the voltage fields use
            // UnitIndex.预字符集_1.
            TelletiaPrtData.SetText(rest.restCurrH, txtRestCurrH, UnitIndex.电流电量显示_4, nCurrRange);//漏电流上限
            TelletiaPrtData.SetText(rest.restCurrL, txtRestCurrL, UnitIndex.电流电量显示_4, nCurrRange);//漏电流下限
            TelletiaPrtData.SetText(rest.firstRestVoltH, txtRestVoltH, UnitIndex.预字符集_1, nCurrRange);//首次搁置电压保护上限
            TelletiaPrtData.SetText(rest.firstRestVoltL, txtRestVoltL, UnitIndex.预字符集_1, nCurrRange);//首次搁置电压保护下限
            TelletiaPrtData.SetText(rest.firstRestVoltHRetest, txtRestVoltHRe, UnitIndex.预字符集_1, nCurrRange);//首次搁置电压保护上限-复测
            TelletiaPrtData.SetText(rest.firstRestVoltLRetest, txtRestVoltLRe, UnitIndex.预字符集_1, nCurrRange);//首次搁置电压保护下限-复测
            TelletiaPrtData.SetText(rest.prtVoltDrop, txtVoltPrt, UnitIndex.预字符集_1, nCurrRange);//电压突降绝对值
            // Temperature and pressure each use their own UnitIndex, 预字符集_2 and 预字符集_3.
            TelletiaPrtData.SetText(rest.T4Temp, txtTempRise, UnitIndex.预字符集_2, nCurrRange);//温度忙时突升
            TelletiaPrtData.SetText(rest.P2Press, txtPressRise, UnitIndex.预字符集_3, nCurrRange);//气压忙时突升
            TelletiaPrtData.SetText(rest.RestVoltRise, txtVoltRise, UnitIndex.预字符集_1, nCurrRange);//电压突升
            TelletiaPrtData.SetText(rest.RestVoltDrop, txtVoltDrop, UnitIndex.预字符集_1, nCurrRange);//电压突降

            // The stored delay is a millisecond count. It is cut into seconds, then minutes, then
            // whole hours; for example "3723000" becomes 3723 s, giving 3 s, then 62 min giving 2
            // min, then 1 h.
            if (!string.IsNullOrWhiteSpace(rest.RestVoltRiseDropTime))//延时
            {
                int delayMS = 0;
                // Text that does not parse leaves delayMS at 0, so all three boxes end up empty.
                int.TryParse(rest.RestVoltRiseDropTime, out delayMS);
                // Integer division drops any part below one second, so such a value does not come
                // back exactly through GetRest.
                delayMS /= 1000;
                int delayS = delayMS%60;
                delayMS /= 60;
                int delayMin = delayMS % 60;
                delayMS /= 60;
                // A zero part is shown as an empty box instead of "0"; the hours part is not
                // wrapped, so it can exceed 99.
                if (delayS != 0) { txtDelayS.Text = delayS.ToString(); } else { txtDelayS.Text = ""; }
                if (delayMin != 0) { txtDelayMin.Text = delayMin.ToString(); } else { txtDelayMin.Text = ""; }
                if (delayMS != 0) { txtDelayH.Text = delayMS.ToString(); } else { txtDelayH.Text = ""; }
            }
            else
            {
                txtDelayH.Text = "";
                txtDelayMin.Text = "";
                txtDelayS.Text = "";
            }

            //延时保护
            if (rest.fristRestEnable == "1")
            {
                checkBoxRestFirstStepEnable.Checked = true;            //起始工步为搁置时，参数有效
            }
            else
            {
                checkBoxRestFirstStepEnable.Checked = false;
            }
            // Both delay fields use UnitIndex.时间s_4, and the unit labels beside them read ms.
            TelletiaPrtData.SetText(rest.delayStep, txtdelayStep, UnitIndex.时间s_4, nCurrRange);               //工步延时
            TelletiaPrtData.SetText(rest.delayMainAux, txtdelayMainAux, UnitIndex.时间s_4, nCurrRange);         //主辅延时
        }

        /// <summary>
        /// 取出界面设置参数
        /// </summary>
        /// <param name="rest"></param>
        public void GetRest(Common.TelletiaPrtRest rest)
        {
            // A blank box leaves the matching field of rest unchanged, so clearing a box does not
            // clear a value already stored there.
            if (!string.IsNullOrWhiteSpace(txtVoltInspect.Text))
            {
                rest.voltInspect = TelletiaPrtData.ToBaseValueStr(txtVoltInspect, UnitIndex.预字符集_1);//电压回检
            }
            if (!string.IsNullOrWhiteSpace(txtVoltInspectCnd.Text))
            {
                rest.voltInspectCnd = TelletiaPrtData.ToBaseValueStr(txtVoltInspectCnd, UnitIndex.预字符集_1);//偏差判断条件
            }
            if (!string.IsNullOrWhiteSpace(txtRestVoltJump.Text))
            {
                rest.voltJumpValue = TelletiaPrtData.ToBaseValueStr(txtRestVoltJump, UnitIndex.预字符集_1);//电压跳动差值
            }
            // Written as "1" when checked and as an empty string otherwise, the form SetRest
            // reads.
            if (checkBoxRestFirstStepUnEnable.Checked)
            {
                rest.fristRestUnEnable = "1";
            }
            else
            {
                rest.fristRestUnEnable = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(txtRestCurrH.Text))
            {
                rest.restCurrH = TelletiaPrtData.ToBaseValueStr(txtRestCurrH, UnitIndex.电流电量显示_4);//漏电流上限
            }
            if (!string.IsNullOrWhiteSpace(txtRestCurrL.Text))
            {
                rest.restCurrL = TelletiaPrtData.ToBaseValueStr(txtRestCurrL, UnitIndex.电流电量显示_4);//漏电流下限
            }
            // The check compares the strings now held in rest, so a box left blank is checked
            // against its earlier stored value. If CompareValue reports the upper limit as Less or
            // LessEqual, the method throws.
            CompareBase.compareType ret = TelletiaPrtData.CompareValue(rest.restCurrH, rest.restCurrL);
            if (ret == CompareBase.compareType.Less || ret == CompareBase.compareType.LessEqual)
            {
                // The exception carries a localized message. Fields written before this point
                // remain written in rest, and everything after it is skipped, so the caller has to
                // catch it.
                throw new Exception(Resource.restCurrUpperMustLargeThanLower);
            }
            if (!string.IsNullOrWhiteSpace(txtRestVoltH.Text))
            {
                rest.firstRestVoltH = TelletiaPrtData.ToBaseValueStr(txtRestVoltH, UnitIndex.预字符集_1);//首次搁置电压保护上限
            }
            if (!string.IsNullOrWhiteSpace(txtRestVoltL.Text))
            {
                rest.firstRestVoltL = TelletiaPrtData.ToBaseValueStr(txtRestVoltL, UnitIndex.预字符集_1);//首次搁置电压保护下限
            }
            // Same upper/lower check as for leakage current, run on the first-rest voltage pair
            // after both of its boxes are read.
            ret = TelletiaPrtData.CompareValue(rest.firstRestVoltH, rest.firstRestVoltL);
            if (ret == CompareBase.compareType.Less || ret == CompareBase.compareType.LessEqual)
            {
                throw new Exception(Resource.restVoltUpperMustLargeThanLower);
            }
            if (!string.IsNullOrWhiteSpace(txtRestVoltHRe.Text))
            {
                rest.firstRestVoltHRetest = TelletiaPrtData.ToBaseValueStr(txtRestVoltHRe, UnitIndex.预字符集_1);//首次搁置电压保护上限-复测
            }
            if (!string.IsNullOrWhiteSpace(txtRestVoltLRe.Text))
            {
                rest.firstRestVoltLRetest = TelletiaPrtData.ToBaseValueStr(txtRestVoltLRe, UnitIndex.预字符集_1);//首次搁置电压保护下限-复测
            }
            // The retest pair is checked the same way, with its own message.
            ret = TelletiaPrtData.CompareValue(rest.firstRestVoltHRetest, rest.firstRestVoltLRetest);
            if (ret == CompareBase.compareType.Less || ret == CompareBase.compareType.LessEqual)
            {
                throw new Exception(Resource.restRetestVoltUpperMustLargeThanLower);
            }
            if (!string.IsNullOrWhiteSpace(txtVoltPrt.Text))
            {
                rest.prtVoltDrop = TelletiaPrtData.ToBaseValueStr(txtVoltPrt, UnitIndex.预字符集_1);//电压突降绝对值
            }
            if (!string.IsNullOrWhiteSpace(txtTempRise.Text))
            {
                rest.T4Temp = TelletiaPrtData.ToBaseValueStr(txtTempRise, UnitIndex.预字符集_2);//温度忙时突升
            }
            if (!string.IsNullOrWhiteSpace(txtPressRise.Text))
            {
                rest.P2Press = TelletiaPrtData.ToBaseValueStr(txtPressRise, UnitIndex.预字符集_3);//气压忙时突升
            }
            // The delay is written if any of the three boxes has text. Blank or non-numeric parts
            // parse to 0; for example 1 h, 2 min and 3 s give 3600000 + 120000 + 3000 = 3723000,
            // the value SetRest splits back.
            if (!string.IsNullOrWhiteSpace(txtDelayH.Text) || !string.IsNullOrWhiteSpace(txtDelayMin.Text) || !string.IsNullOrWhiteSpace(txtDelayS.Text))//延时
            {
                int hour = 0, min = 0, sec = 0;
                int.TryParse(txtDelayS.Text, out sec);
                int.TryParse(txtDelayMin.Text, out min);
                int.TryParse(txtDelayH.Text, out hour);
                // The product is computed in int; above 596 hours it exceeds int.MaxValue and, in
                // the default unchecked context, wraps around.
                int ms = sec * 1000 + min * 60 * 1000 + hour * 60 * 60 * 1000;
                rest.RestVoltRiseDropTime = ms.ToString();
            }
            if (!string.IsNullOrWhiteSpace(txtVoltRise.Text))
            {
                rest.RestVoltRise = TelletiaPrtData.ToBaseValueStr(txtVoltRise, UnitIndex.预字符集_1);//电压突升
            }
            if (!string.IsNullOrWhiteSpace(txtVoltDrop.Text))
            {
                rest.RestVoltDrop = TelletiaPrtData.ToBaseValueStr(txtVoltDrop, UnitIndex.预字符集_1);//电压突降
            }

            //延时保护
            if(checkBoxRestFirstStepEnable.Checked)
            {
                rest.fristRestEnable = "1";                 //起始工步为搁置时，参数有效
            }
            else
            {
                rest.fristRestEnable = string.Empty;
            }
            // The delay values go through UnitIndex.时间s_4, as they do in SetRest.
            if(!string.IsNullOrWhiteSpace(txtdelayStep.Text))
            {
                rest.delayStep = TelletiaPrtData.ToBaseValueStr(txtdelayStep, UnitIndex.时间s_4);              //工步延时
            }
            if(!string.IsNullOrWhiteSpace(txtdelayMainAux.Text))
            {
                rest.delayMainAux = TelletiaPrtData.ToBaseValueStr(txtdelayMainAux, UnitIndex.时间s_4);         //主辅延时
            }
        }

        /// <summary>
        /// Releases the components container, and with it toolTip1, only when called through
        /// Dispose(true); the base call then disposes the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtRest));
            this.panelRest = new PanelEx();
            this.lblDelayProtection = new LabelX();
            this.grpDelayProtection = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbldelayMainAuxL = new LabelX();
            this.txtdelayMainAux = new CommonCtrl.LimitTextBox();
            this.lbldelayMainAux = new LabelX();
            this.checkBoxRestFirstStepEnable = new CheckBoxX();
            this.lbldelayStepL = new LabelX();
            this.txtdelayStep = new CommonCtrl.LimitTextBox();
            this.lbldelayStep = new LabelX();
            this.lblVoltJumpChg = new LabelX();
            this.groupPanelVoltJumpChg = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDelaySUnit = new LabelX();
            this.txtDelayS = new CommonCtrl.LimitTextBox();
            this.lblDelayMinUnit = new LabelX();
            this.txtDelayMin = new CommonCtrl.LimitTextBox();
            this.lblDealy = new LabelX();
            this.lblDelayHUnit = new LabelX();
            this.txtDelayH = new CommonCtrl.LimitTextBox();
            this.lblVoltDrop = new LabelX();
            this.lblVoltDropUnit = new LabelX();
            this.txtVoltDrop = new CommonCtrl.LimitTextBox();
            this.lblVoltRise = new LabelX();
            this.lblVoltRiseUnit = new LabelX();
            this.txtVoltRise = new CommonCtrl.LimitTextBox();
            this.lblTempWorkRise = new LabelX();
            this.lblPressWorkRise = new LabelX();
            this.groupPressWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblPressRise = new LabelX();
            this.lblPressRiseUnit = new LabelX();
            this.txtPressRise = new CommonCtrl.LimitTextBox();
            this.groupTempWorkRise = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblTempRise = new LabelX();
            this.lblTempRiseUnit = new LabelX();
            this.txtTempRise = new CommonCtrl.LimitTextBox();
            this.lblVoltPrt = new LabelX();
            this.groupVoltPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblVoltPrtAbs = new LabelX();
            this.lblUnitVolt = new LabelX();
            this.txtVoltPrt = new CommonCtrl.LimitTextBox();
            this.lblRestPrtR = new LabelX();
            this.lblRestVoltPrt = new LabelX();
            this.lblRestCurrPrt = new LabelX();
            this.lblRestVoltInspect = new LabelX();
            this.lblVoltJump = new LabelX();
            this.groupVoltInspect = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblVoltInspectCnd = new LabelX();
            this.lblUnitVoltInspectCnd = new LabelX();
            this.txtVoltInspectCnd = new CommonCtrl.LimitTextBox();
            this.lblVoltInspect = new LabelX();
            this.lblUnitVoltInspect = new LabelX();
            this.txtVoltInspect = new CommonCtrl.LimitTextBox();
            this.groupRestPrtR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblRestVoltLRe = new LabelX();
            this.lblRestVoltHRe = new LabelX();
            this.lblRestUnitVoltLRe = new LabelX();
            this.txtRestVoltLRe = new CommonCtrl.LimitTextBox();
            this.lblRestUnitVoltHRe = new LabelX();
            this.txtRestVoltHRe = new CommonCtrl.LimitTextBox();
            this.groupRestVoltPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblRestVoltL = new LabelX();
            this.lblRestUnitVoltL = new LabelX();
            this.lblRestVoltH = new LabelX();
            this.txtRestVoltL = new CommonCtrl.LimitTextBox();
            this.lblRestUnitVoltH = new LabelX();
            this.txtRestVoltH = new CommonCtrl.LimitTextBox();
            this.groupRestCurrPrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblRestCurrH = new LabelX();
            this.lblRestUnitCurrL = new LabelX();
            this.txtRestCurrL = new CommonCtrl.LimitTextBox();
            this.lblRestCurrL = new LabelX();
            this.lblRestUnitCurrH = new LabelX();
            this.txtRestCurrH = new CommonCtrl.LimitTextBox();
            this.groupRestVoltJump = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxRestFirstStepUnEnable = new CheckBoxX();
            this.lblRestUnitVoltJump = new LabelX();
            this.txtRestVoltJump = new CommonCtrl.LimitTextBox();
            this.lblRestVoltJump = new LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelRest.SuspendLayout();
            this.grpDelayProtection.SuspendLayout();
            this.groupPanelVoltJumpChg.SuspendLayout();
            this.groupPressWorkRise.SuspendLayout();
            this.groupTempWorkRise.SuspendLayout();
            this.groupVoltPrt.SuspendLayout();
            this.groupVoltInspect.SuspendLayout();
            this.groupRestPrtR.SuspendLayout();
            this.groupRestVoltPrt.SuspendLayout();
            this.groupRestCurrPrt.SuspendLayout();
            this.groupRestVoltJump.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRest
            // 
            this.panelRest.AutoScroll = true;
            this.panelRest.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelRest.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelRest.Controls.Add(this.lblDelayProtection);
            this.panelRest.Controls.Add(this.grpDelayProtection);
            this.panelRest.Controls.Add(this.lblVoltJumpChg);
            this.panelRest.Controls.Add(this.groupPanelVoltJumpChg);
            this.panelRest.Controls.Add(this.lblTempWorkRise);
            this.panelRest.Controls.Add(this.lblPressWorkRise);
            this.panelRest.Controls.Add(this.groupPressWorkRise);
            this.panelRest.Controls.Add(this.groupTempWorkRise);
            this.panelRest.Controls.Add(this.lblVoltPrt);
            this.panelRest.Controls.Add(this.groupVoltPrt);
            this.panelRest.Controls.Add(this.lblRestPrtR);
            this.panelRest.Controls.Add(this.lblRestVoltPrt);
            this.panelRest.Controls.Add(this.lblRestCurrPrt);
            this.panelRest.Controls.Add(this.lblRestVoltInspect);
            this.panelRest.Controls.Add(this.lblVoltJump);
            this.panelRest.Controls.Add(this.groupVoltInspect);
            this.panelRest.Controls.Add(this.groupRestPrtR);
            this.panelRest.Controls.Add(this.groupRestVoltPrt);
            this.panelRest.Controls.Add(this.groupRestCurrPrt);
            this.panelRest.Controls.Add(this.groupRestVoltJump);
            this.panelRest.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelRest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRest.Location = new System.Drawing.Point(0, 0);
            this.panelRest.Name = "panelRest";
            this.panelRest.Size = new System.Drawing.Size(678, 606);
            this.panelRest.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelRest.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelRest.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelRest.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelRest.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelRest.Style.GradientAngle = 90;
            this.panelRest.TabIndex = 2;
            // 
            // lblDelayProtection
            // 
            this.lblDelayProtection.AutoSize = true;
            this.lblDelayProtection.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelayProtection.Location = new System.Drawing.Point(19, 478);
            this.lblDelayProtection.Name = "lblDelayProtection";
            this.lblDelayProtection.Size = new System.Drawing.Size(56, 18);
            this.lblDelayProtection.TabIndex = 50;
            this.lblDelayProtection.Text = "延时保护";
            // 
            // grpDelayProtection
            // 
            this.grpDelayProtection.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpDelayProtection.Controls.Add(this.lbldelayMainAuxL);
            this.grpDelayProtection.Controls.Add(this.txtdelayMainAux);
            this.grpDelayProtection.Controls.Add(this.lbldelayMainAux);
            this.grpDelayProtection.Controls.Add(this.checkBoxRestFirstStepEnable);
            this.grpDelayProtection.Controls.Add(this.lbldelayStepL);
            this.grpDelayProtection.Controls.Add(this.txtdelayStep);
            this.grpDelayProtection.Controls.Add(this.lbldelayStep);
            this.grpDelayProtection.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpDelayProtection.DrawTitleBox = false;
            this.grpDelayProtection.Location = new System.Drawing.Point(5, 485);
            this.grpDelayProtection.Name = "grpDelayProtection";
            this.grpDelayProtection.Size = new System.Drawing.Size(641, 64);
            this.grpDelayProtection.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpDelayProtection.Style.BackColorGradientAngle = 90;
            this.grpDelayProtection.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderBottomWidth = 1;
            this.grpDelayProtection.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpDelayProtection.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderLeftWidth = 1;
            this.grpDelayProtection.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderRightWidth = 1;
            this.grpDelayProtection.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpDelayProtection.Style.BorderTopWidth = 1;
            this.grpDelayProtection.Style.CornerDiameter = 4;
            this.grpDelayProtection.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpDelayProtection.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpDelayProtection.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpDelayProtection.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDelayProtection.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpDelayProtection.TabIndex = 49;
            // 
            // lbldelayMainAuxL
            // 
            this.lbldelayMainAuxL.AutoSize = true;
            this.lbldelayMainAuxL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayMainAuxL.Location = new System.Drawing.Point(546, 30);
            this.lbldelayMainAuxL.Name = "lbldelayMainAuxL";
            this.lbldelayMainAuxL.Size = new System.Drawing.Size(19, 16);
            this.lbldelayMainAuxL.TabIndex = 27;
            this.lbldelayMainAuxL.Text = "ms";
            // 
            // txtdelayMainAux
            // 
            this.txtdelayMainAux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtdelayMainAux.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdelayMainAux.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtdelayMainAux.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtdelayMainAux.Location = new System.Drawing.Point(465, 28);
            this.txtdelayMainAux.MaxLength = 7;
            this.txtdelayMainAux.Name = "txtdelayMainAux";
            this.txtdelayMainAux.Size = new System.Drawing.Size(70, 23);
            this.txtdelayMainAux.TabIndex = 26;
            this.txtdelayMainAux.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtdelayMainAux.TextEncode")));
            this.txtdelayMainAux.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lbldelayMainAux
            // 
            this.lbldelayMainAux.AutoSize = true;
            this.lbldelayMainAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayMainAux.Location = new System.Drawing.Point(332, 30);
            this.lbldelayMainAux.Name = "lbldelayMainAux";
            this.lbldelayMainAux.Size = new System.Drawing.Size(56, 18);
            this.lbldelayMainAux.TabIndex = 28;
            this.lbldelayMainAux.Text = "主辅延时";
            // 
            // checkBoxRestFirstStepEnable
            // 
            this.checkBoxRestFirstStepEnable.AutoSize = true;
            this.checkBoxRestFirstStepEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRestFirstStepEnable.Location = new System.Drawing.Point(18, 9);
            this.checkBoxRestFirstStepEnable.Name = "checkBoxRestFirstStepEnable";
            this.checkBoxRestFirstStepEnable.Size = new System.Drawing.Size(187, 18);
            this.checkBoxRestFirstStepEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRestFirstStepEnable.TabIndex = 18;
            this.checkBoxRestFirstStepEnable.Text = "起始工步为搁置时，参数有效";
            // 
            // lbldelayStepL
            // 
            this.lbldelayStepL.AutoSize = true;
            this.lbldelayStepL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayStepL.Location = new System.Drawing.Point(245, 33);
            this.lbldelayStepL.Name = "lbldelayStepL";
            this.lbldelayStepL.Size = new System.Drawing.Size(19, 16);
            this.lbldelayStepL.TabIndex = 17;
            this.lbldelayStepL.Text = "ms";
            // 
            // txtdelayStep
            // 
            this.txtdelayStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtdelayStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdelayStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtdelayStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtdelayStep.Location = new System.Drawing.Point(167, 30);
            this.txtdelayStep.MaxLength = 7;
            this.txtdelayStep.Name = "txtdelayStep";
            this.txtdelayStep.Size = new System.Drawing.Size(70, 23);
            this.txtdelayStep.TabIndex = 1;
            this.txtdelayStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtdelayStep.TextEncode")));
            this.txtdelayStep.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lbldelayStep
            // 
            this.lbldelayStep.AutoSize = true;
            this.lbldelayStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbldelayStep.Location = new System.Drawing.Point(18, 33);
            this.lbldelayStep.Name = "lbldelayStep";
            this.lbldelayStep.Size = new System.Drawing.Size(56, 18);
            this.lbldelayStep.TabIndex = 25;
            this.lbldelayStep.Text = "工步延时";
            // 
            // lblVoltJumpChg
            // 
            this.lblVoltJumpChg.AutoSize = true;
            this.lblVoltJumpChg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltJumpChg.Location = new System.Drawing.Point(18, 178);
            this.lblVoltJumpChg.Name = "lblVoltJumpChg";
            this.lblVoltJumpChg.Size = new System.Drawing.Size(81, 18);
            this.lblVoltJumpChg.TabIndex = 48;
            this.lblVoltJumpChg.Text = "电压跳变(V5)";
            // 
            // groupPanelVoltJumpChg
            // 
            this.groupPanelVoltJumpChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelVoltJumpChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelVoltJumpChg.Controls.Add(this.lblDelaySUnit);
            this.groupPanelVoltJumpChg.Controls.Add(this.txtDelayS);
            this.groupPanelVoltJumpChg.Controls.Add(this.lblDelayMinUnit);
            this.groupPanelVoltJumpChg.Controls.Add(this.txtDelayMin);
            this.groupPanelVoltJumpChg.Controls.Add(this.lblDealy);
            this.groupPanelVoltJumpChg.Controls.Add(this.lblDelayHUnit);
            this.groupPanelVoltJumpChg.Controls.Add(this.txtDelayH);
            this.groupPanelVoltJumpChg.Controls.Add(this.lblVoltDrop);
            this.groupPanelVoltJumpChg.Controls.Add(this.lblVoltDropUnit);
            this.groupPanelVoltJumpChg.Controls.Add(this.txtVoltDrop);
            this.groupPanelVoltJumpChg.Controls.Add(this.lblVoltRise);
            this.groupPanelVoltJumpChg.Controls.Add(this.lblVoltRiseUnit);
            this.groupPanelVoltJumpChg.Controls.Add(this.txtVoltRise);
            this.groupPanelVoltJumpChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelVoltJumpChg.DrawTitleBox = false;
            this.groupPanelVoltJumpChg.Location = new System.Drawing.Point(5, 185);
            this.groupPanelVoltJumpChg.Name = "groupPanelVoltJumpChg";
            this.groupPanelVoltJumpChg.Size = new System.Drawing.Size(641, 67);
            this.groupPanelVoltJumpChg.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelVoltJumpChg.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelVoltJumpChg.Style.BackColorGradientAngle = 90;
            this.groupPanelVoltJumpChg.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVoltJumpChg.Style.BorderBottomWidth = 1;
            this.groupPanelVoltJumpChg.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelVoltJumpChg.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVoltJumpChg.Style.BorderLeftWidth = 1;
            this.groupPanelVoltJumpChg.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVoltJumpChg.Style.BorderRightWidth = 1;
            this.groupPanelVoltJumpChg.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelVoltJumpChg.Style.BorderTopWidth = 1;
            this.groupPanelVoltJumpChg.Style.CornerDiameter = 4;
            this.groupPanelVoltJumpChg.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelVoltJumpChg.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelVoltJumpChg.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelVoltJumpChg.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelVoltJumpChg.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelVoltJumpChg.TabIndex = 47;
            // 
            // lblDelaySUnit
            // 
            this.lblDelaySUnit.AutoSize = true;
            this.lblDelaySUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelaySUnit.Location = new System.Drawing.Point(337, 38);
            this.lblDelaySUnit.Name = "lblDelaySUnit";
            this.lblDelaySUnit.Size = new System.Drawing.Size(13, 16);
            this.lblDelaySUnit.TabIndex = 33;
            this.lblDelaySUnit.Text = "s";
            // 
            // txtDelayS
            // 
            this.txtDelayS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayS.Location = new System.Drawing.Point(289, 33);
            this.txtDelayS.Max = 59D;
            this.txtDelayS.MaxLength = 2;
            this.txtDelayS.Name = "txtDelayS";
            this.txtDelayS.Size = new System.Drawing.Size(39, 23);
            this.txtDelayS.TabIndex = 32;
            this.txtDelayS.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayS.TextEncode")));
            this.txtDelayS.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblDelayMinUnit
            // 
            this.lblDelayMinUnit.AutoSize = true;
            this.lblDelayMinUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelayMinUnit.Location = new System.Drawing.Point(259, 38);
            this.lblDelayMinUnit.Name = "lblDelayMinUnit";
            this.lblDelayMinUnit.Size = new System.Drawing.Size(25, 16);
            this.lblDelayMinUnit.TabIndex = 31;
            this.lblDelayMinUnit.Text = "min";
            // 
            // txtDelayMin
            // 
            this.txtDelayMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayMin.Location = new System.Drawing.Point(211, 33);
            this.txtDelayMin.Max = 59D;
            this.txtDelayMin.MaxLength = 2;
            this.txtDelayMin.Name = "txtDelayMin";
            this.txtDelayMin.Size = new System.Drawing.Size(39, 23);
            this.txtDelayMin.TabIndex = 30;
            this.txtDelayMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayMin.TextEncode")));
            this.txtDelayMin.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblDealy
            // 
            this.lblDealy.AutoSize = true;
            this.lblDealy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDealy.Location = new System.Drawing.Point(18, 37);
            this.lblDealy.Name = "lblDealy";
            this.lblDealy.Size = new System.Drawing.Size(56, 18);
            this.lblDealy.TabIndex = 29;
            this.lblDealy.Text = "延时保护";
            // 
            // lblDelayHUnit
            // 
            this.lblDelayHUnit.AutoSize = true;
            this.lblDelayHUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDelayHUnit.Location = new System.Drawing.Point(191, 38);
            this.lblDelayHUnit.Name = "lblDelayHUnit";
            this.lblDelayHUnit.Size = new System.Drawing.Size(13, 16);
            this.lblDelayHUnit.TabIndex = 28;
            this.lblDelayHUnit.Text = "h";
            // 
            // txtDelayH
            // 
            this.txtDelayH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayH.Location = new System.Drawing.Point(148, 33);
            this.txtDelayH.Max = 99D;
            this.txtDelayH.MaxLength = 5;
            this.txtDelayH.Name = "txtDelayH";
            this.txtDelayH.Size = new System.Drawing.Size(39, 23);
            this.txtDelayH.TabIndex = 27;
            this.txtDelayH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayH.TextEncode")));
            this.txtDelayH.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblVoltDrop
            // 
            this.lblVoltDrop.AutoSize = true;
            this.lblVoltDrop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltDrop.Location = new System.Drawing.Point(332, 12);
            this.lblVoltDrop.Name = "lblVoltDrop";
            this.lblVoltDrop.Size = new System.Drawing.Size(87, 18);
            this.lblVoltDrop.TabIndex = 26;
            this.lblVoltDrop.Text = "电压突降 >= ";
            // 
            // lblVoltDropUnit
            // 
            this.lblVoltDropUnit.AutoSize = true;
            this.lblVoltDropUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltDropUnit.Location = new System.Drawing.Point(540, 12);
            this.lblVoltDropUnit.Name = "lblVoltDropUnit";
            this.lblVoltDropUnit.Size = new System.Drawing.Size(19, 16);
            this.lblVoltDropUnit.TabIndex = 25;
            this.lblVoltDropUnit.Text = "mV";
            // 
            // txtVoltDrop
            // 
            this.txtVoltDrop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltDrop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltDrop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltDrop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltDrop.Location = new System.Drawing.Point(465, 8);
            this.txtVoltDrop.MaxLength = 7;
            this.txtVoltDrop.Name = "txtVoltDrop";
            this.txtVoltDrop.Size = new System.Drawing.Size(70, 23);
            this.txtVoltDrop.TabIndex = 24;
            this.txtVoltDrop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltDrop.TextEncode")));
            this.txtVoltDrop.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblVoltRise
            // 
            this.lblVoltRise.AutoSize = true;
            this.lblVoltRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltRise.Location = new System.Drawing.Point(18, 12);
            this.lblVoltRise.Name = "lblVoltRise";
            this.lblVoltRise.Size = new System.Drawing.Size(87, 18);
            this.lblVoltRise.TabIndex = 23;
            this.lblVoltRise.Text = "电压突升 >= ";
            // 
            // lblVoltRiseUnit
            // 
            this.lblVoltRiseUnit.AutoSize = true;
            this.lblVoltRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltRiseUnit.Location = new System.Drawing.Point(245, 12);
            this.lblVoltRiseUnit.Name = "lblVoltRiseUnit";
            this.lblVoltRiseUnit.Size = new System.Drawing.Size(19, 16);
            this.lblVoltRiseUnit.TabIndex = 17;
            this.lblVoltRiseUnit.Text = "mV";
            // 
            // txtVoltRise
            // 
            this.txtVoltRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltRise.Location = new System.Drawing.Point(167, 8);
            this.txtVoltRise.MaxLength = 7;
            this.txtVoltRise.Name = "txtVoltRise";
            this.txtVoltRise.Size = new System.Drawing.Size(70, 23);
            this.txtVoltRise.TabIndex = 10;
            this.txtVoltRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltRise.TextEncode")));
            this.txtVoltRise.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblTempWorkRise
            // 
            this.lblTempWorkRise.AutoSize = true;
            this.lblTempWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempWorkRise.Location = new System.Drawing.Point(18, 254);
            this.lblTempWorkRise.Name = "lblTempWorkRise";
            this.lblTempWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblTempWorkRise.TabIndex = 46;
            this.lblTempWorkRise.Text = "温度忙时突升(T4)";
            // 
            // lblPressWorkRise
            // 
            this.lblPressWorkRise.AutoSize = true;
            this.lblPressWorkRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressWorkRise.Location = new System.Drawing.Point(340, 255);
            this.lblPressWorkRise.Name = "lblPressWorkRise";
            this.lblPressWorkRise.Size = new System.Drawing.Size(105, 18);
            this.lblPressWorkRise.TabIndex = 45;
            this.lblPressWorkRise.Text = "气压忙时突升(P2)";
            // 
            // groupPressWorkRise
            // 
            this.groupPressWorkRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPressWorkRise.Controls.Add(this.lblPressRise);
            this.groupPressWorkRise.Controls.Add(this.lblPressRiseUnit);
            this.groupPressWorkRise.Controls.Add(this.txtPressRise);
            this.groupPressWorkRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPressWorkRise.DrawTitleBox = false;
            this.groupPressWorkRise.Location = new System.Drawing.Point(319, 262);
            this.groupPressWorkRise.Name = "groupPressWorkRise";
            this.groupPressWorkRise.Size = new System.Drawing.Size(326, 45);
            this.groupPressWorkRise.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPressWorkRise.Style.BackColorGradientAngle = 90;
            this.groupPressWorkRise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderBottomWidth = 1;
            this.groupPressWorkRise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPressWorkRise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderLeftWidth = 1;
            this.groupPressWorkRise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderRightWidth = 1;
            this.groupPressWorkRise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPressWorkRise.Style.BorderTopWidth = 1;
            this.groupPressWorkRise.Style.CornerDiameter = 4;
            this.groupPressWorkRise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPressWorkRise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPressWorkRise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPressWorkRise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPressWorkRise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPressWorkRise.TabIndex = 44;
            // 
            // lblPressRise
            // 
            this.lblPressRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressRise.Location = new System.Drawing.Point(18, 6);
            this.lblPressRise.Name = "lblPressRise";
            this.lblPressRise.Size = new System.Drawing.Size(108, 30);
            this.lblPressRise.TabIndex = 24;
            this.lblPressRise.Text = "真空值突升 >= ";
            this.lblPressRise.WordWrap = true;
            // 
            // lblPressRiseUnit
            // 
            this.lblPressRiseUnit.AutoSize = true;
            this.lblPressRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressRiseUnit.Location = new System.Drawing.Point(226, 14);
            this.lblPressRiseUnit.Name = "lblPressRiseUnit";
            this.lblPressRiseUnit.Size = new System.Drawing.Size(25, 16);
            this.lblPressRiseUnit.TabIndex = 20;
            this.lblPressRiseUnit.Text = "kpa";
            // 
            // txtPressRise
            // 
            this.txtPressRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressRise.Location = new System.Drawing.Point(151, 9);
            this.txtPressRise.MaxLength = 7;
            this.txtPressRise.Name = "txtPressRise";
            this.txtPressRise.Size = new System.Drawing.Size(70, 23);
            this.txtPressRise.TabIndex = 11;
            this.txtPressRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressRise.TextEncode")));
            this.txtPressRise.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // groupTempWorkRise
            // 
            this.groupTempWorkRise.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupTempWorkRise.Controls.Add(this.lblTempRise);
            this.groupTempWorkRise.Controls.Add(this.lblTempRiseUnit);
            this.groupTempWorkRise.Controls.Add(this.txtTempRise);
            this.groupTempWorkRise.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupTempWorkRise.DrawTitleBox = false;
            this.groupTempWorkRise.Location = new System.Drawing.Point(5, 262);
            this.groupTempWorkRise.Name = "groupTempWorkRise";
            this.groupTempWorkRise.Size = new System.Drawing.Size(307, 45);
            this.groupTempWorkRise.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupTempWorkRise.Style.BackColorGradientAngle = 90;
            this.groupTempWorkRise.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderBottomWidth = 1;
            this.groupTempWorkRise.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupTempWorkRise.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderLeftWidth = 1;
            this.groupTempWorkRise.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderRightWidth = 1;
            this.groupTempWorkRise.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTempWorkRise.Style.BorderTopWidth = 1;
            this.groupTempWorkRise.Style.CornerDiameter = 4;
            this.groupTempWorkRise.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupTempWorkRise.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupTempWorkRise.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupTempWorkRise.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTempWorkRise.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTempWorkRise.TabIndex = 43;
            // 
            // lblTempRise
            // 
            this.lblTempRise.AutoSize = true;
            this.lblTempRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRise.Location = new System.Drawing.Point(18, 14);
            this.lblTempRise.Name = "lblTempRise";
            this.lblTempRise.Size = new System.Drawing.Size(87, 18);
            this.lblTempRise.TabIndex = 23;
            this.lblTempRise.Text = "温度突升 >= ";
            // 
            // lblTempRiseUnit
            // 
            this.lblTempRiseUnit.AutoSize = true;
            this.lblTempRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRiseUnit.Location = new System.Drawing.Point(245, 14);
            this.lblTempRiseUnit.Name = "lblTempRiseUnit";
            this.lblTempRiseUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTempRiseUnit.TabIndex = 17;
            this.lblTempRiseUnit.Text = "℃";
            // 
            // txtTempRise
            // 
            this.txtTempRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempRise.Location = new System.Drawing.Point(167, 9);
            this.txtTempRise.MaxLength = 7;
            this.txtTempRise.Name = "txtTempRise";
            this.txtTempRise.Size = new System.Drawing.Size(70, 23);
            this.txtTempRise.TabIndex = 10;
            this.txtTempRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempRise.TextEncode")));
            this.txtTempRise.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblVoltPrt
            // 
            this.lblVoltPrt.AutoSize = true;
            this.lblVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltPrt.Location = new System.Drawing.Point(18, 310);
            this.lblVoltPrt.Name = "lblVoltPrt";
            this.lblVoltPrt.Size = new System.Drawing.Size(56, 18);
            this.lblVoltPrt.TabIndex = 35;
            this.lblVoltPrt.Text = "电压突降";
            // 
            // groupVoltPrt
            // 
            this.groupVoltPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupVoltPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupVoltPrt.Controls.Add(this.lblVoltPrtAbs);
            this.groupVoltPrt.Controls.Add(this.lblUnitVolt);
            this.groupVoltPrt.Controls.Add(this.txtVoltPrt);
            this.groupVoltPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupVoltPrt.DrawTitleBox = false;
            this.groupVoltPrt.Location = new System.Drawing.Point(5, 317);
            this.groupVoltPrt.Name = "groupVoltPrt";
            this.groupVoltPrt.Size = new System.Drawing.Size(641, 45);
            this.groupVoltPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoltPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupVoltPrt.Style.BackColorGradientAngle = 90;
            this.groupVoltPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltPrt.Style.BorderBottomWidth = 1;
            this.groupVoltPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupVoltPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltPrt.Style.BorderLeftWidth = 1;
            this.groupVoltPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltPrt.Style.BorderRightWidth = 1;
            this.groupVoltPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltPrt.Style.BorderTopWidth = 1;
            this.groupVoltPrt.Style.CornerDiameter = 4;
            this.groupVoltPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupVoltPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupVoltPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupVoltPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupVoltPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupVoltPrt.TabIndex = 34;
            // 
            // lblVoltPrtAbs
            // 
            this.lblVoltPrtAbs.AutoSize = true;
            this.lblVoltPrtAbs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltPrtAbs.Location = new System.Drawing.Point(18, 14);
            this.lblVoltPrtAbs.Name = "lblVoltPrtAbs";
            this.lblVoltPrtAbs.Size = new System.Drawing.Size(74, 18);
            this.lblVoltPrtAbs.TabIndex = 23;
            this.lblVoltPrtAbs.Text = "绝对值 >= ";
            // 
            // lblUnitVolt
            // 
            this.lblUnitVolt.AutoSize = true;
            this.lblUnitVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitVolt.Location = new System.Drawing.Point(245, 14);
            this.lblUnitVolt.Name = "lblUnitVolt";
            this.lblUnitVolt.Size = new System.Drawing.Size(19, 16);
            this.lblUnitVolt.TabIndex = 17;
            this.lblUnitVolt.Text = "mV";
            // 
            // txtVoltPrt
            // 
            this.txtVoltPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltPrt.Location = new System.Drawing.Point(167, 8);
            this.txtVoltPrt.MaxLength = 7;
            this.txtVoltPrt.Name = "txtVoltPrt";
            this.txtVoltPrt.Size = new System.Drawing.Size(70, 23);
            this.txtVoltPrt.TabIndex = 10;
            this.txtVoltPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltPrt.TextEncode")));
            this.txtVoltPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblRestPrtR
            // 
            this.lblRestPrtR.AutoSize = true;
            this.lblRestPrtR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestPrtR.Location = new System.Drawing.Point(18, 423);
            this.lblRestPrtR.Name = "lblRestPrtR";
            this.lblRestPrtR.Size = new System.Drawing.Size(149, 18);
            this.lblRestPrtR.TabIndex = 33;
            this.lblRestPrtR.Text = "首次搁置电压保护 - 复测";
            // 
            // lblRestVoltPrt
            // 
            this.lblRestVoltPrt.AutoSize = true;
            this.lblRestVoltPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestVoltPrt.Location = new System.Drawing.Point(18, 366);
            this.lblRestVoltPrt.Name = "lblRestVoltPrt";
            this.lblRestVoltPrt.Size = new System.Drawing.Size(105, 18);
            this.lblRestVoltPrt.TabIndex = 32;
            this.lblRestVoltPrt.Text = "首次搁置电压保护";
            // 
            // lblRestCurrPrt
            // 
            this.lblRestCurrPrt.AutoSize = true;
            this.lblRestCurrPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestCurrPrt.Location = new System.Drawing.Point(18, 65);
            this.lblRestCurrPrt.Name = "lblRestCurrPrt";
            this.lblRestCurrPrt.Size = new System.Drawing.Size(44, 18);
            this.lblRestCurrPrt.TabIndex = 31;
            this.lblRestCurrPrt.Text = "漏电流";
            // 
            // lblRestVoltInspect
            // 
            this.lblRestVoltInspect.AutoSize = true;
            this.lblRestVoltInspect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestVoltInspect.Location = new System.Drawing.Point(18, 122);
            this.lblRestVoltInspect.Name = "lblRestVoltInspect";
            this.lblRestVoltInspect.Size = new System.Drawing.Size(56, 18);
            this.lblRestVoltInspect.TabIndex = 30;
            this.lblRestVoltInspect.Text = "电压回检";
            // 
            // lblVoltJump
            // 
            this.lblVoltJump.AutoSize = true;
            this.lblVoltJump.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltJump.Location = new System.Drawing.Point(18, 10);
            this.lblVoltJump.Name = "lblVoltJump";
            this.lblVoltJump.Size = new System.Drawing.Size(81, 18);
            this.lblVoltJump.TabIndex = 29;
            this.lblVoltJump.Text = "电压跳动差值";
            // 
            // groupVoltInspect
            // 
            this.groupVoltInspect.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupVoltInspect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupVoltInspect.Controls.Add(this.lblVoltInspectCnd);
            this.groupVoltInspect.Controls.Add(this.lblUnitVoltInspectCnd);
            this.groupVoltInspect.Controls.Add(this.txtVoltInspectCnd);
            this.groupVoltInspect.Controls.Add(this.lblVoltInspect);
            this.groupVoltInspect.Controls.Add(this.lblUnitVoltInspect);
            this.groupVoltInspect.Controls.Add(this.txtVoltInspect);
            this.groupVoltInspect.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupVoltInspect.DrawTitleBox = false;
            this.groupVoltInspect.Location = new System.Drawing.Point(5, 131);
            this.groupVoltInspect.Name = "groupVoltInspect";
            this.groupVoltInspect.Size = new System.Drawing.Size(641, 45);
            this.groupVoltInspect.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoltInspect.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupVoltInspect.Style.BackColorGradientAngle = 90;
            this.groupVoltInspect.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltInspect.Style.BorderBottomWidth = 1;
            this.groupVoltInspect.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupVoltInspect.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltInspect.Style.BorderLeftWidth = 1;
            this.groupVoltInspect.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltInspect.Style.BorderRightWidth = 1;
            this.groupVoltInspect.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupVoltInspect.Style.BorderTopWidth = 1;
            this.groupVoltInspect.Style.CornerDiameter = 4;
            this.groupVoltInspect.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupVoltInspect.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupVoltInspect.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupVoltInspect.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupVoltInspect.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupVoltInspect.TabIndex = 24;
            // 
            // lblVoltInspectCnd
            // 
            this.lblVoltInspectCnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltInspectCnd.Location = new System.Drawing.Point(332, -1);
            this.lblVoltInspectCnd.Name = "lblVoltInspectCnd";
            this.lblVoltInspectCnd.Size = new System.Drawing.Size(127, 45);
            this.lblVoltInspectCnd.TabIndex = 35;
            this.lblVoltInspectCnd.Text = "偏差判断条件 <=";
            this.lblVoltInspectCnd.WordWrap = true;
            // 
            // lblUnitVoltInspectCnd
            // 
            this.lblUnitVoltInspectCnd.AutoSize = true;
            this.lblUnitVoltInspectCnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitVoltInspectCnd.Location = new System.Drawing.Point(543, 14);
            this.lblUnitVoltInspectCnd.Name = "lblUnitVoltInspectCnd";
            this.lblUnitVoltInspectCnd.Size = new System.Drawing.Size(19, 16);
            this.lblUnitVoltInspectCnd.TabIndex = 34;
            this.lblUnitVoltInspectCnd.Text = "mV";
            // 
            // txtVoltInspectCnd
            // 
            this.txtVoltInspectCnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltInspectCnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltInspectCnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltInspectCnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltInspectCnd.Location = new System.Drawing.Point(465, 11);
            this.txtVoltInspectCnd.MaxLength = 7;
            this.txtVoltInspectCnd.Name = "txtVoltInspectCnd";
            this.txtVoltInspectCnd.Size = new System.Drawing.Size(70, 23);
            this.txtVoltInspectCnd.TabIndex = 33;
            this.txtVoltInspectCnd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltInspectCnd.TextEncode")));
            this.txtVoltInspectCnd.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblVoltInspect
            // 
            this.lblVoltInspect.AutoSize = true;
            this.lblVoltInspect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltInspect.Location = new System.Drawing.Point(18, 12);
            this.lblVoltInspect.Name = "lblVoltInspect";
            this.lblVoltInspect.Size = new System.Drawing.Size(93, 18);
            this.lblVoltInspect.TabIndex = 32;
            this.lblVoltInspect.Text = "电压回检偏差>=";
            // 
            // lblUnitVoltInspect
            // 
            this.lblUnitVoltInspect.AutoSize = true;
            this.lblUnitVoltInspect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitVoltInspect.Location = new System.Drawing.Point(245, 14);
            this.lblUnitVoltInspect.Name = "lblUnitVoltInspect";
            this.lblUnitVoltInspect.Size = new System.Drawing.Size(19, 16);
            this.lblUnitVoltInspect.TabIndex = 17;
            this.lblUnitVoltInspect.Text = "mV";
            // 
            // txtVoltInspect
            // 
            this.txtVoltInspect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltInspect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltInspect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltInspect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltInspect.Location = new System.Drawing.Point(167, 11);
            this.txtVoltInspect.MaxLength = 7;
            this.txtVoltInspect.Name = "txtVoltInspect";
            this.txtVoltInspect.Size = new System.Drawing.Size(70, 23);
            this.txtVoltInspect.TabIndex = 7;
            this.txtVoltInspect.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltInspect.TextEncode")));
            this.txtVoltInspect.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // groupRestPrtR
            // 
            this.groupRestPrtR.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRestPrtR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupRestPrtR.Controls.Add(this.lblRestVoltLRe);
            this.groupRestPrtR.Controls.Add(this.lblRestVoltHRe);
            this.groupRestPrtR.Controls.Add(this.lblRestUnitVoltLRe);
            this.groupRestPrtR.Controls.Add(this.txtRestVoltLRe);
            this.groupRestPrtR.Controls.Add(this.lblRestUnitVoltHRe);
            this.groupRestPrtR.Controls.Add(this.txtRestVoltHRe);
            this.groupRestPrtR.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupRestPrtR.DrawTitleBox = false;
            this.groupRestPrtR.Location = new System.Drawing.Point(5, 430);
            this.groupRestPrtR.Name = "groupRestPrtR";
            this.groupRestPrtR.Size = new System.Drawing.Size(641, 45);
            this.groupRestPrtR.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupRestPrtR.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupRestPrtR.Style.BackColorGradientAngle = 90;
            this.groupRestPrtR.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestPrtR.Style.BorderBottomWidth = 1;
            this.groupRestPrtR.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupRestPrtR.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestPrtR.Style.BorderLeftWidth = 1;
            this.groupRestPrtR.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestPrtR.Style.BorderRightWidth = 1;
            this.groupRestPrtR.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestPrtR.Style.BorderTopWidth = 1;
            this.groupRestPrtR.Style.CornerDiameter = 4;
            this.groupRestPrtR.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRestPrtR.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupRestPrtR.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupRestPrtR.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestPrtR.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestPrtR.TabIndex = 16;
            // 
            // lblRestVoltLRe
            // 
            this.lblRestVoltLRe.AutoSize = true;
            this.lblRestVoltLRe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestVoltLRe.Location = new System.Drawing.Point(332, 16);
            this.lblRestVoltLRe.Name = "lblRestVoltLRe";
            this.lblRestVoltLRe.Size = new System.Drawing.Size(68, 18);
            this.lblRestVoltLRe.TabIndex = 26;
            this.lblRestVoltLRe.Text = "电压下限<=";
            // 
            // lblRestVoltHRe
            // 
            this.lblRestVoltHRe.AutoSize = true;
            this.lblRestVoltHRe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestVoltHRe.Location = new System.Drawing.Point(18, 16);
            this.lblRestVoltHRe.Name = "lblRestVoltHRe";
            this.lblRestVoltHRe.Size = new System.Drawing.Size(68, 18);
            this.lblRestVoltHRe.TabIndex = 28;
            this.lblRestVoltHRe.Text = "电压上限>=";
            // 
            // lblRestUnitVoltLRe
            // 
            this.lblRestUnitVoltLRe.AutoSize = true;
            this.lblRestUnitVoltLRe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestUnitVoltLRe.Location = new System.Drawing.Point(540, 16);
            this.lblRestUnitVoltLRe.Name = "lblRestUnitVoltLRe";
            this.lblRestUnitVoltLRe.Size = new System.Drawing.Size(19, 16);
            this.lblRestUnitVoltLRe.TabIndex = 20;
            this.lblRestUnitVoltLRe.Text = "mV";
            // 
            // txtRestVoltLRe
            // 
            this.txtRestVoltLRe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRestVoltLRe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestVoltLRe.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestVoltLRe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRestVoltLRe.Location = new System.Drawing.Point(465, 11);
            this.txtRestVoltLRe.MaxLength = 7;
            this.txtRestVoltLRe.Name = "txtRestVoltLRe";
            this.txtRestVoltLRe.Size = new System.Drawing.Size(70, 23);
            this.txtRestVoltLRe.TabIndex = 7;
            this.txtRestVoltLRe.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRestVoltLRe.TextEncode")));
            this.txtRestVoltLRe.TextInputType = CommonCtrl.LimitTextBox.InputType.NumPos;
            // 
            // lblRestUnitVoltHRe
            // 
            this.lblRestUnitVoltHRe.AutoSize = true;
            this.lblRestUnitVoltHRe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestUnitVoltHRe.Location = new System.Drawing.Point(245, 16);
            this.lblRestUnitVoltHRe.Name = "lblRestUnitVoltHRe";
            this.lblRestUnitVoltHRe.Size = new System.Drawing.Size(19, 16);
            this.lblRestUnitVoltHRe.TabIndex = 17;
            this.lblRestUnitVoltHRe.Text = "mV";
            // 
            // txtRestVoltHRe
            // 
            this.txtRestVoltHRe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRestVoltHRe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestVoltHRe.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestVoltHRe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRestVoltHRe.Location = new System.Drawing.Point(167, 11);
            this.txtRestVoltHRe.MaxLength = 7;
            this.txtRestVoltHRe.Name = "txtRestVoltHRe";
            this.txtRestVoltHRe.Size = new System.Drawing.Size(70, 23);
            this.txtRestVoltHRe.TabIndex = 6;
            this.txtRestVoltHRe.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRestVoltHRe.TextEncode")));
            this.txtRestVoltHRe.TextInputType = CommonCtrl.LimitTextBox.InputType.NumPos;
            // 
            // groupRestVoltPrt
            // 
            this.groupRestVoltPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRestVoltPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupRestVoltPrt.Controls.Add(this.lblRestVoltL);
            this.groupRestVoltPrt.Controls.Add(this.lblRestUnitVoltL);
            this.groupRestVoltPrt.Controls.Add(this.lblRestVoltH);
            this.groupRestVoltPrt.Controls.Add(this.txtRestVoltL);
            this.groupRestVoltPrt.Controls.Add(this.lblRestUnitVoltH);
            this.groupRestVoltPrt.Controls.Add(this.txtRestVoltH);
            this.groupRestVoltPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupRestVoltPrt.DrawTitleBox = false;
            this.groupRestVoltPrt.Location = new System.Drawing.Point(5, 374);
            this.groupRestVoltPrt.Name = "groupRestVoltPrt";
            this.groupRestVoltPrt.Size = new System.Drawing.Size(641, 45);
            this.groupRestVoltPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupRestVoltPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupRestVoltPrt.Style.BackColorGradientAngle = 90;
            this.groupRestVoltPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltPrt.Style.BorderBottomWidth = 1;
            this.groupRestVoltPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupRestVoltPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltPrt.Style.BorderLeftWidth = 1;
            this.groupRestVoltPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltPrt.Style.BorderRightWidth = 1;
            this.groupRestVoltPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltPrt.Style.BorderTopWidth = 1;
            this.groupRestVoltPrt.Style.CornerDiameter = 4;
            this.groupRestVoltPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRestVoltPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupRestVoltPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupRestVoltPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestVoltPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestVoltPrt.TabIndex = 15;
            // 
            // lblRestVoltL
            // 
            this.lblRestVoltL.AutoSize = true;
            this.lblRestVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestVoltL.Location = new System.Drawing.Point(332, 15);
            this.lblRestVoltL.Name = "lblRestVoltL";
            this.lblRestVoltL.Size = new System.Drawing.Size(68, 18);
            this.lblRestVoltL.TabIndex = 30;
            this.lblRestVoltL.Text = "电压下限<=";
            // 
            // lblRestUnitVoltL
            // 
            this.lblRestUnitVoltL.AutoSize = true;
            this.lblRestUnitVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestUnitVoltL.Location = new System.Drawing.Point(540, 15);
            this.lblRestUnitVoltL.Name = "lblRestUnitVoltL";
            this.lblRestUnitVoltL.Size = new System.Drawing.Size(19, 16);
            this.lblRestUnitVoltL.TabIndex = 20;
            this.lblRestUnitVoltL.Text = "mV";
            // 
            // lblRestVoltH
            // 
            this.lblRestVoltH.AutoSize = true;
            this.lblRestVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestVoltH.Location = new System.Drawing.Point(18, 15);
            this.lblRestVoltH.Name = "lblRestVoltH";
            this.lblRestVoltH.Size = new System.Drawing.Size(68, 18);
            this.lblRestVoltH.TabIndex = 29;
            this.lblRestVoltH.Text = "电压上限>=";
            // 
            // txtRestVoltL
            // 
            this.txtRestVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRestVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRestVoltL.Location = new System.Drawing.Point(465, 9);
            this.txtRestVoltL.MaxLength = 7;
            this.txtRestVoltL.Name = "txtRestVoltL";
            this.txtRestVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtRestVoltL.TabIndex = 5;
            this.txtRestVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRestVoltL.TextEncode")));
            this.txtRestVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.NumPos;
            // 
            // lblRestUnitVoltH
            // 
            this.lblRestUnitVoltH.AutoSize = true;
            this.lblRestUnitVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestUnitVoltH.Location = new System.Drawing.Point(245, 15);
            this.lblRestUnitVoltH.Name = "lblRestUnitVoltH";
            this.lblRestUnitVoltH.Size = new System.Drawing.Size(19, 16);
            this.lblRestUnitVoltH.TabIndex = 17;
            this.lblRestUnitVoltH.Text = "mV";
            // 
            // txtRestVoltH
            // 
            this.txtRestVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRestVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRestVoltH.Location = new System.Drawing.Point(167, 9);
            this.txtRestVoltH.MaxLength = 7;
            this.txtRestVoltH.Name = "txtRestVoltH";
            this.txtRestVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtRestVoltH.TabIndex = 4;
            this.txtRestVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRestVoltH.TextEncode")));
            this.txtRestVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.NumPos;
            // 
            // groupRestCurrPrt
            // 
            this.groupRestCurrPrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRestCurrPrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupRestCurrPrt.Controls.Add(this.lblRestCurrH);
            this.groupRestCurrPrt.Controls.Add(this.lblRestUnitCurrL);
            this.groupRestCurrPrt.Controls.Add(this.txtRestCurrL);
            this.groupRestCurrPrt.Controls.Add(this.lblRestCurrL);
            this.groupRestCurrPrt.Controls.Add(this.lblRestUnitCurrH);
            this.groupRestCurrPrt.Controls.Add(this.txtRestCurrH);
            this.groupRestCurrPrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupRestCurrPrt.DrawTitleBox = false;
            this.groupRestCurrPrt.Location = new System.Drawing.Point(5, 74);
            this.groupRestCurrPrt.Name = "groupRestCurrPrt";
            this.groupRestCurrPrt.Size = new System.Drawing.Size(641, 45);
            this.groupRestCurrPrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupRestCurrPrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupRestCurrPrt.Style.BackColorGradientAngle = 90;
            this.groupRestCurrPrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestCurrPrt.Style.BorderBottomWidth = 1;
            this.groupRestCurrPrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupRestCurrPrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestCurrPrt.Style.BorderLeftWidth = 1;
            this.groupRestCurrPrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestCurrPrt.Style.BorderRightWidth = 1;
            this.groupRestCurrPrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestCurrPrt.Style.BorderTopWidth = 1;
            this.groupRestCurrPrt.Style.CornerDiameter = 4;
            this.groupRestCurrPrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRestCurrPrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupRestCurrPrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupRestCurrPrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestCurrPrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestCurrPrt.TabIndex = 14;
            // 
            // lblRestCurrH
            // 
            this.lblRestCurrH.AutoSize = true;
            this.lblRestCurrH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestCurrH.Location = new System.Drawing.Point(18, 13);
            this.lblRestCurrH.Name = "lblRestCurrH";
            this.lblRestCurrH.Size = new System.Drawing.Size(68, 18);
            this.lblRestCurrH.TabIndex = 31;
            this.lblRestCurrH.Text = "电流上限>=";
            // 
            // lblRestUnitCurrL
            // 
            this.lblRestUnitCurrL.AutoSize = true;
            this.lblRestUnitCurrL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestUnitCurrL.Location = new System.Drawing.Point(540, 13);
            this.lblRestUnitCurrL.Name = "lblRestUnitCurrL";
            this.lblRestUnitCurrL.Size = new System.Drawing.Size(19, 16);
            this.lblRestUnitCurrL.TabIndex = 20;
            this.lblRestUnitCurrL.Text = "mA";
            // 
            // txtRestCurrL
            // 
            this.txtRestCurrL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRestCurrL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestCurrL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestCurrL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRestCurrL.Location = new System.Drawing.Point(465, 10);
            this.txtRestCurrL.MaxLength = 7;
            this.txtRestCurrL.Name = "txtRestCurrL";
            this.txtRestCurrL.Size = new System.Drawing.Size(70, 23);
            this.txtRestCurrL.TabIndex = 3;
            this.txtRestCurrL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRestCurrL.TextEncode")));
            this.txtRestCurrL.TextInputType = CommonCtrl.LimitTextBox.InputType.NumPos;
            // 
            // lblRestCurrL
            // 
            this.lblRestCurrL.AutoSize = true;
            this.lblRestCurrL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestCurrL.Location = new System.Drawing.Point(332, 13);
            this.lblRestCurrL.Name = "lblRestCurrL";
            this.lblRestCurrL.Size = new System.Drawing.Size(68, 18);
            this.lblRestCurrL.TabIndex = 27;
            this.lblRestCurrL.Text = "电流下限<=";
            // 
            // lblRestUnitCurrH
            // 
            this.lblRestUnitCurrH.AutoSize = true;
            this.lblRestUnitCurrH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestUnitCurrH.Location = new System.Drawing.Point(245, 13);
            this.lblRestUnitCurrH.Name = "lblRestUnitCurrH";
            this.lblRestUnitCurrH.Size = new System.Drawing.Size(19, 16);
            this.lblRestUnitCurrH.TabIndex = 17;
            this.lblRestUnitCurrH.Text = "mA";
            // 
            // txtRestCurrH
            // 
            this.txtRestCurrH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRestCurrH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestCurrH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestCurrH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRestCurrH.Location = new System.Drawing.Point(167, 10);
            this.txtRestCurrH.MaxLength = 7;
            this.txtRestCurrH.Name = "txtRestCurrH";
            this.txtRestCurrH.Size = new System.Drawing.Size(70, 23);
            this.txtRestCurrH.TabIndex = 2;
            this.txtRestCurrH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRestCurrH.TextEncode")));
            this.txtRestCurrH.TextInputType = CommonCtrl.LimitTextBox.InputType.NumPos;
            // 
            // groupRestVoltJump
            // 
            this.groupRestVoltJump.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupRestVoltJump.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupRestVoltJump.Controls.Add(this.checkBoxRestFirstStepUnEnable);
            this.groupRestVoltJump.Controls.Add(this.lblRestUnitVoltJump);
            this.groupRestVoltJump.Controls.Add(this.txtRestVoltJump);
            this.groupRestVoltJump.Controls.Add(this.lblRestVoltJump);
            this.groupRestVoltJump.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupRestVoltJump.DrawTitleBox = false;
            this.groupRestVoltJump.Location = new System.Drawing.Point(5, 18);
            this.groupRestVoltJump.Name = "groupRestVoltJump";
            this.groupRestVoltJump.Size = new System.Drawing.Size(641, 45);
            this.groupRestVoltJump.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupRestVoltJump.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupRestVoltJump.Style.BackColorGradientAngle = 90;
            this.groupRestVoltJump.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltJump.Style.BorderBottomWidth = 1;
            this.groupRestVoltJump.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupRestVoltJump.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltJump.Style.BorderLeftWidth = 1;
            this.groupRestVoltJump.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltJump.Style.BorderRightWidth = 1;
            this.groupRestVoltJump.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupRestVoltJump.Style.BorderTopWidth = 1;
            this.groupRestVoltJump.Style.CornerDiameter = 4;
            this.groupRestVoltJump.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupRestVoltJump.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupRestVoltJump.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupRestVoltJump.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestVoltJump.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupRestVoltJump.TabIndex = 13;
            // 
            // checkBoxRestFirstStepUnEnable
            // 
            this.checkBoxRestFirstStepUnEnable.AutoSize = true;
            this.checkBoxRestFirstStepUnEnable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRestFirstStepUnEnable.Checked = true;
            this.checkBoxRestFirstStepUnEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRestFirstStepUnEnable.CheckValue = "Y";
            this.checkBoxRestFirstStepUnEnable.Location = new System.Drawing.Point(332, 11);
            this.checkBoxRestFirstStepUnEnable.Name = "checkBoxRestFirstStepUnEnable";
            this.checkBoxRestFirstStepUnEnable.Size = new System.Drawing.Size(187, 18);
            this.checkBoxRestFirstStepUnEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRestFirstStepUnEnable.TabIndex = 18;
            this.checkBoxRestFirstStepUnEnable.Text = "起始工步为搁置时，参数无效";
            // 
            // lblRestUnitVoltJump
            // 
            this.lblRestUnitVoltJump.AutoSize = true;
            this.lblRestUnitVoltJump.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestUnitVoltJump.Location = new System.Drawing.Point(245, 11);
            this.lblRestUnitVoltJump.Name = "lblRestUnitVoltJump";
            this.lblRestUnitVoltJump.Size = new System.Drawing.Size(19, 16);
            this.lblRestUnitVoltJump.TabIndex = 17;
            this.lblRestUnitVoltJump.Text = "mV";
            // 
            // txtRestVoltJump
            // 
            this.txtRestVoltJump.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRestVoltJump.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRestVoltJump.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRestVoltJump.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRestVoltJump.Location = new System.Drawing.Point(167, 8);
            this.txtRestVoltJump.MaxLength = 7;
            this.txtRestVoltJump.Name = "txtRestVoltJump";
            this.txtRestVoltJump.Size = new System.Drawing.Size(70, 23);
            this.txtRestVoltJump.TabIndex = 1;
            this.txtRestVoltJump.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRestVoltJump.TextEncode")));
            this.txtRestVoltJump.TextInputType = CommonCtrl.LimitTextBox.InputType.OnlyPositiveNumber;
            // 
            // lblRestVoltJump
            // 
            this.lblRestVoltJump.AutoSize = true;
            this.lblRestVoltJump.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRestVoltJump.Location = new System.Drawing.Point(18, 11);
            this.lblRestVoltJump.Name = "lblRestVoltJump";
            this.lblRestVoltJump.Size = new System.Drawing.Size(93, 18);
            this.lblRestVoltJump.TabIndex = 25;
            this.lblRestVoltJump.Text = "电压跳动差值>=";
            // 
            // TelletiaPrtRest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 606);
            this.Controls.Add(this.panelRest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtRest";
            this.Text = "TelletiaPrtRest";
            this.panelRest.ResumeLayout(false);
            this.panelRest.PerformLayout();
            this.grpDelayProtection.ResumeLayout(false);
            this.grpDelayProtection.PerformLayout();
            this.groupPanelVoltJumpChg.ResumeLayout(false);
            this.groupPanelVoltJumpChg.PerformLayout();
            this.groupPressWorkRise.ResumeLayout(false);
            this.groupPressWorkRise.PerformLayout();
            this.groupTempWorkRise.ResumeLayout(false);
            this.groupTempWorkRise.PerformLayout();
            this.groupVoltPrt.ResumeLayout(false);
            this.groupVoltPrt.PerformLayout();
            this.groupVoltInspect.ResumeLayout(false);
            this.groupVoltInspect.PerformLayout();
            this.groupRestPrtR.ResumeLayout(false);
            this.groupRestPrtR.PerformLayout();
            this.groupRestVoltPrt.ResumeLayout(false);
            this.groupRestVoltPrt.PerformLayout();
            this.groupRestCurrPrt.ResumeLayout(false);
            this.groupRestCurrPrt.PerformLayout();
            this.groupRestVoltJump.ResumeLayout(false);
            this.groupRestVoltJump.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
