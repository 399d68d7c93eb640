/*
 * Provides a borderless configuration page that reads protection, synchronous-wait and
 * pressure-deviation settings from the shared _sysConfig into its controls and writes them back.
 * SetConfig first chooses which group boxes are visible from the current start mode, then fills
 * the controls and the four-row parameter grid, and finally syncs which inputs are enabled.
 * OnApply checks the checkbox and text combinations before GetConfig copies the control values
 * back into _sysConfig. Checkbox handlers keep the enabled state of the dependent inputs in step
 * while the user edits, and grid button clicks open a modal dialog that edits _sysConfig directly.
 */
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar.Controls;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// Inherits _sysConfig, _sysConfigParam and the ToBaseValue/ToDisplayValue unit conversions
    /// from AutoLineConfigForm, and overrides its OnApply/GetConfig/SetConfig hooks.
    /// </summary>
    public class AutoLineConfigPrt : AutoLineConfigForm
    {
        private IContainer components;
        private GroupBoxExBorder groupBoxAdvancedProtect;
        private CheckBox checkBoxRetestUseRetestPrt;
        private GroupBoxExBorder groupBoxSynchronousWaitDelay;
        private CheckBox checkBoxIsSynchronousWaitDelay;
        private Label labelDelayTimeUnit;
        private LimitTextBox txtDelayTime;
        private Label labelDelayTime;
        private GroupBoxExBorder groupBoxPressureDeviationSet;
        private Label labPressPrtDelayTimeUnit;
        private Label labelPressPrtDelayTime;
        private LimitTextBox txtPressPrtDelayTime;
        private CheckBox checkBoxIsPressureDeviationSet;
        private Label labelDeviationUnit;
        private LimitTextBox txtDeviation;
        private Label labelDeviation;
        private GroupBoxExBorder groupBoxSyncWaitSet;
        private CheckBox checkBoxSyncWaitSet;
        private GroupBoxExBorder groupBoxExBorder1;
        private CheckBox checkBoxSetPrt;
        private Button button1;
        /// <summary>
        /// Row order in this grid matters, because the clicked row index is passed to
        /// SetPrtDefaultValue as the selector.
        /// </summary>
        private DataGridViewNF dGViewSelectParam;
        private DataGridViewTextBoxColumn colProcessCode;
        private DataGridViewButtonXColumn colSetParam;
        private DataGridViewTextBoxColumn colData;
        private Label label3;
        private Label lblEndPoint;
        private Label lblStartPoint;
        /// <summary>
        /// Together with TextMatchStartPos, holds the start and end positions stored as nMIStart
        /// and nMIEnd.
        /// </summary>
        private LimitTextBox TextMatchEndPos;
        private LimitTextBox TextMatchStartPos;
        private Label lblMI;

        public AutoLineConfigPrt()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized resource strings replace the
            // designer's fixed texts.
            this.RefreshLanguage();
        }

        /// <summary>
        /// Returns false at the first failing rule, after showing an error box, and true only when
        /// every rule passes. Rules: sync-wait delay needs a delay time; pressure deviation needs a
        /// deviation, a duration, and sync-wait delay enabled; the all-steps sync option also needs
        /// sync-wait delay. Example: deviation "2", duration "5", sync-wait unchecked gives the
        /// third message and false.
        /// </summary>
        public override bool OnApply()
        {
            if (this.checkBoxIsSynchronousWaitDelay.Checked && string.IsNullOrWhiteSpace(this.txtDelayTime.Text))
            {
                MessageBox.Show(Common.Resource.Resource.NoSetDelayTime, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (this.checkBoxIsSynchronousWaitDelay.Checked && string.IsNullOrWhiteSpace(this.txtDelayTime.Text))
            {
                MessageBox.Show(Common.Resource.Resource.NoSetDelayTime, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (this.checkBoxIsPressureDeviationSet.Checked)
            {
                if (string.IsNullOrWhiteSpace(this.txtDeviation.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.NoSetDeviation, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(this.txtPressPrtDelayTime.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.NoSetPressPrtDelayTime, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!this.checkBoxIsSynchronousWaitDelay.Checked)
                {
                    MessageBox.Show("已勾选压力偏差设置, 但未勾选同步等待延时", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            if (this.checkBoxSyncWaitSet.Checked)
            {
                if (!this.checkBoxIsSynchronousWaitDelay.Checked)
                {
                    MessageBox.Show("已勾选所有工步全部加载同步等待工步, 但未勾选同步等待延时", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts each text field to base units without checking which checkboxes are ticked, so
        /// disabled fields are still written.
        /// </summary>
        public override void GetConfig()
        {
            // Shared out-parameter for both TryParse calls; its value only matters when the parse
            // succeeds.
            int nTemp = 0;
            this._sysConfig.CtrlDelayTime = base.ToBaseValue(this.txtDelayTime.Text, Unit.UnitIndex.Time);
            this._sysConfig.CtrlDeviation = base.ToBaseValue(this.txtDeviation.Text, Unit.UnitIndex.kg);
            this._sysConfig.PressPrtDelayTime = base.ToBaseValue(this.txtPressPrtDelayTime.Text, Unit.UnitIndex.Time);
            this._sysConfig.IsSynchronousWaitDelay = this.checkBoxIsSynchronousWaitDelay.Checked;
            this._sysConfig.IsPreDeviationSet = this.checkBoxIsPressureDeviationSet.Checked;
            this._sysConfig.IsRetestUseRetestPrt = this.checkBoxRetestUseRetestPrt.Checked;
            this._sysConfig.IsSyncWaitSet = this.checkBoxSyncWaitSet.Checked;
            this._sysConfig.IsSetPrt = this.checkBoxSetPrt.Checked;
            // If the text is not an integer, nMIStart keeps its previous value. Parsed values
            // below 1 become 1, so "0" stores 1.
            if (Int32.TryParse(this.TextMatchStartPos.Text, out nTemp))
            {
                if (nTemp >= 1)
                {
                    this._sysConfig.nMIStart = nTemp;
                }
                else
                {
                    this._sysConfig.nMIStart = 1;
                }
            }
            // Same pattern as the start position, but a parsed value below 1 falls back to 3
            // rather than 1. For example, "0" stores 3, and "" leaves nMIEnd unchanged.
            if (Int32.TryParse(this.TextMatchEndPos.Text, out nTemp))
            {
                if (nTemp >= 1)
                {
                    this._sysConfig.nMIEnd = nTemp;
                }
                else
                {
                    this._sysConfig.nMIEnd = 3;
                }
            }
        }

        /// <summary>
        /// Visibility must be decided before the values are loaded. The enable helpers run last
        /// because they read the checkbox states set just above.
        /// </summary>
        public override void SetConfig()
        {
            this.ControlHidingSettings();
            this.txtDelayTime.Text = base.ToDisplayValue(this._sysConfig.CtrlDelayTime, Unit.UnitIndex.Time);
            this.txtDeviation.Text = base.ToDisplayValue(this._sysConfig.CtrlDeviation, Unit.UnitIndex.kg);
            this.txtPressPrtDelayTime.Text = base.ToDisplayValue(this._sysConfig.PressPrtDelayTime, Unit.UnitIndex.Time);
            this.checkBoxIsSynchronousWaitDelay.Checked = this._sysConfig.IsSynchronousWaitDelay;
            this.checkBoxIsPressureDeviationSet.Checked = this._sysConfig.IsPreDeviationSet;
            this.checkBoxRetestUseRetestPrt.Checked = this._sysConfig.IsRetestUseRetestPrt;
            this.checkBoxSyncWaitSet.Checked = this._sysConfig.IsSyncWaitSet;
            this.checkBoxSetPrt.Checked = this._sysConfig.IsSetPrt;
            this.TextMatchStartPos.Text = this._sysConfig.nMIStart.ToString();
            this.TextMatchEndPos.Text = this._sysConfig.nMIEnd.ToString();
            // Each call appends these four rows and nothing here clears the grid. Their order
            // fixes the row indices 0–3 seen by the cell-click handler. The empty second cell
            // still shows "Setting" because the button column uses its column text.
            this.dGViewSelectParam.Rows.Add(Common.Resource.Resource.formation, "", "Setting");
            this.dGViewSelectParam.Rows.Add(Common.Resource.Resource.cap, "", "Setting");
            this.dGViewSelectParam.Rows.Add(Common.Resource.Resource.formation + Common.Resource.Resource.InputTrayText1, "", "Setting");
            this.dGViewSelectParam.Rows.Add(Common.Resource.Resource.cap + Common.Resource.Resource.InputTrayText1, "", "Setting");
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // enabled state is applied explicitly here.
            this.SynchronousWaitDelayEnabled();
            this.PressureDeviationSetEnabled();
            this.dGViewSelectParamEnabled();
        }

        /// <summary>
        /// colSetParam's header is set to the paramSet resource here, and the cell-click handler
        /// relies on that same string to recognize the button column.
        /// </summary>
        private void RefreshLanguage()
        {
            this.labelPressPrtDelayTime.Text = Common.Resource.Resource.delayTime;
            this.checkBoxIsSynchronousWaitDelay.Text = Common.Resource.Resource.SynchronousWaitDelay;
            this.checkBoxIsSynchronousWaitDelay.Text = Common.Resource.Resource.SynchronousWaitDelay;
            this.checkBoxIsPressureDeviationSet.Text = Common.Resource.Resource.PressureDeviationSet;
            this.labelDelayTime.Text = Common.Resource.Resource.delayTime1;
            this.labelDeviation.Text = Common.Resource.Resource.Deviation;
            this.groupBoxAdvancedProtect.Text = Common.Resource.Resource.AdvancedProtectionParameters;
            this.checkBoxRetestUseRetestPrt.Text = Common.Resource.Resource.RetestUseRetestPrt;
            this.groupBoxSyncWaitSet.Text= Common.Resource.Resource.syncWait + Common.Resource.Resource.set;
            this.checkBoxSyncWaitSet.Text= Common.Resource.Resource.cap + Common.Resource.Resource.AllStepsLoadedSynchronouslyWait;
            this.colProcessCode.HeaderText= Common.Resource.Resource.TestType;
            this.colSetParam.HeaderText= Common.Resource.Resource.paramSet;
            this.lblMI.Text = Common.Resource.Resource.BarCodeMI;
            this.lblStartPoint.Text = Common.Resource.Resource.StartPoint;
            this.lblEndPoint.Text = Common.Resource.Resource.EndPoint;
        }

        /// <summary>
        /// In the four listed StartModee values, the sync-wait and pressure groups are shown.
        /// Advanced protection appears in three of them (every one except 单循环), the sync-wait-set
        /// group in two, and groupBoxExBorder1 only in 分容化成下料小循环. Outside those modes, four groups
        /// are hidden. groupBoxSyncWaitSet and groupBoxExBorder1 otherwise keep the Visible value
        /// already on them, which starts as false from the designer.
        /// </summary>
        private void ControlHidingSettings()
        {
            if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.单循环 ||
                this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.返修 ||
                this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.分容化成下料小循环 ||
            this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.纯容量下料)
            {
                this.groupBoxSynchronousWaitDelay.Visible = true;
                this.groupBoxPressureDeviationSet.Visible = true;
                if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.返修 ||
                    this._sysConfigParam.sysSet.StartModee== SystemSet.StartMode.分容化成下料小循环 ||
                    this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.纯容量下料)
                {
                    this.groupBoxAdvancedProtect.Visible = true;
                }
                else
                {
                    this.groupBoxAdvancedProtect.Visible = false;
                }
                if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.分容化成下料小循环 ||
                    this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.纯容量下料)
                {
                    this.groupBoxSyncWaitSet.Visible = true;
                }
                if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.分容化成下料小循环)
                {
                    this.groupBoxExBorder1.Visible = true;
                }
            }
            else
            {
                this.groupBoxSynchronousWaitDelay.Visible = false;
                this.groupBoxPressureDeviationSet.Visible = false;
                this.groupBoxAdvancedProtect.Visible = false;
                this.groupBoxSyncWaitSet.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the delay time editable only while sync-wait delay is ticked; called from
        /// SetConfig and the checkbox handler.
        /// </summary>
        private void SynchronousWaitDelayEnabled()
        {
            if (this.checkBoxIsSynchronousWaitDelay.Checked)
            {
                this.txtDelayTime.Enabled = true;
            }
            else
            {
                this.txtDelayTime.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables the deviation and duration fields together, following the
        /// pressure-deviation checkbox.
        /// </summary>
        private void PressureDeviationSetEnabled()
        {
            if (this.checkBoxIsPressureDeviationSet.Checked)
            {
                this.txtDeviation.Enabled = true;
                this.txtPressPrtDelayTime.Enabled = true;
            }
            else
            {
                this.txtDeviation.Enabled = false;
                this.txtPressPrtDelayTime.Enabled = false;
            }
        }

        /// <summary>
        /// Ties the parameter grid and both position fields to checkBoxSetPrt, so defaults can be
        /// edited only when that option is ticked.
        /// </summary>
        private void dGViewSelectParamEnabled()
        {
            if (this.checkBoxSetPrt.Checked)
            {
                this.dGViewSelectParam.Enabled = true;
                this.TextMatchStartPos.Enabled = true;
                this.TextMatchEndPos.Enabled = true;
            }
            else
            {
                this.dGViewSelectParam.Enabled = false;
                this.TextMatchStartPos.Enabled = false;
                this.TextMatchEndPos.Enabled = false;
            }
        }

        private void checkBoxIsSynchronousWaitDelay_CheckedChanged(object sender, EventArgs e)
        {
            this.SynchronousWaitDelayEnabled();
        }

        private void checkBoxIsPressureDeviationSet_CheckedChanged(object sender, EventArgs e)
        {
            this.PressureDeviationSetEnabled();
        }

        /// <summary>
        /// Wired to checkBoxSetPrt's CheckedChanged in InitializeComponent.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.dGViewSelectParamEnabled();
        }


        /// <summary>
        /// Reacts only to clicks in the column whose header equals the paramSet resource. The
        /// RowIndex &gt;= 0 check excludes the header row. The dialog gets the row index and the
        /// same _sysConfig instance, and ShowDialog blocks until it closes.
        /// </summary>
        private void dGViewSelectParam_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.dGViewSelectParam.Columns[e.ColumnIndex].HeaderText == Common.Resource.Resource.paramSet && e.RowIndex >= 0)
                {
                    SetPrtDefaultValue form = new SetPrtDefaultValue(e.RowIndex, _sysConfig);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or showing the dialog is shown to the user and also
                // logged with its full stack text.
                MessageBox.Show(ex.Message);
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigPrt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxAdvancedProtect = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxRetestUseRetestPrt = new System.Windows.Forms.CheckBox();
            this.groupBoxSynchronousWaitDelay = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxIsSynchronousWaitDelay = new System.Windows.Forms.CheckBox();
            this.labelDelayTimeUnit = new System.Windows.Forms.Label();
            this.txtDelayTime = new CommonCtrl.LimitTextBox();
            this.labelDelayTime = new System.Windows.Forms.Label();
            this.groupBoxPressureDeviationSet = new CommonCtrl.GroupBoxExBorder();
            this.labPressPrtDelayTimeUnit = new System.Windows.Forms.Label();
            this.labelPressPrtDelayTime = new System.Windows.Forms.Label();
            this.txtPressPrtDelayTime = new CommonCtrl.LimitTextBox();
            this.checkBoxIsPressureDeviationSet = new System.Windows.Forms.CheckBox();
            this.labelDeviationUnit = new System.Windows.Forms.Label();
            this.txtDeviation = new CommonCtrl.LimitTextBox();
            this.labelDeviation = new System.Windows.Forms.Label();
            this.groupBoxSyncWaitSet = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxSyncWaitSet = new System.Windows.Forms.CheckBox();
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.lblMI = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.lblStartPoint = new System.Windows.Forms.Label();
            this.TextMatchEndPos = new CommonCtrl.LimitTextBox();
            this.TextMatchStartPos = new CommonCtrl.LimitTextBox();
            this.dGViewSelectParam = new CommonCtrl.DataGridViewNF();
            this.colProcessCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetParam = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxSetPrt = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBoxAdvancedProtect.SuspendLayout();
            this.groupBoxSynchronousWaitDelay.SuspendLayout();
            this.groupBoxPressureDeviationSet.SuspendLayout();
            this.groupBoxSyncWaitSet.SuspendLayout();
            this.groupBoxExBorder1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAdvancedProtect
            // 
            this.groupBoxAdvancedProtect.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxAdvancedProtect.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxAdvancedProtect.Controls.Add(this.checkBoxRetestUseRetestPrt);
            this.groupBoxAdvancedProtect.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxAdvancedProtect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxAdvancedProtect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxAdvancedProtect.Location = new System.Drawing.Point(12, 94);
            this.groupBoxAdvancedProtect.Name = "groupBoxAdvancedProtect";
            this.groupBoxAdvancedProtect.Size = new System.Drawing.Size(421, 50);
            this.groupBoxAdvancedProtect.TabIndex = 71;
            this.groupBoxAdvancedProtect.TabStop = false;
            this.groupBoxAdvancedProtect.Text = "高级保护参数";
            // 
            // checkBoxRetestUseRetestPrt
            // 
            this.checkBoxRetestUseRetestPrt.AutoSize = true;
            this.checkBoxRetestUseRetestPrt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxRetestUseRetestPrt.Location = new System.Drawing.Point(15, 24);
            this.checkBoxRetestUseRetestPrt.Name = "checkBoxRetestUseRetestPrt";
            this.checkBoxRetestUseRetestPrt.Size = new System.Drawing.Size(195, 21);
            this.checkBoxRetestUseRetestPrt.TabIndex = 30;
            this.checkBoxRetestUseRetestPrt.Text = "复测流程使用复测高级保护参数";
            this.checkBoxRetestUseRetestPrt.UseVisualStyleBackColor = true;
            // 
            // groupBoxSynchronousWaitDelay
            // 
            this.groupBoxSynchronousWaitDelay.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxSynchronousWaitDelay.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.checkBoxIsSynchronousWaitDelay);
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.labelDelayTimeUnit);
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.txtDelayTime);
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.labelDelayTime);
            this.groupBoxSynchronousWaitDelay.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxSynchronousWaitDelay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxSynchronousWaitDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxSynchronousWaitDelay.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSynchronousWaitDelay.Name = "groupBoxSynchronousWaitDelay";
            this.groupBoxSynchronousWaitDelay.Size = new System.Drawing.Size(195, 76);
            this.groupBoxSynchronousWaitDelay.TabIndex = 69;
            this.groupBoxSynchronousWaitDelay.TabStop = false;
            // 
            // checkBoxIsSynchronousWaitDelay
            // 
            this.checkBoxIsSynchronousWaitDelay.AutoSize = true;
            this.checkBoxIsSynchronousWaitDelay.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsSynchronousWaitDelay.Location = new System.Drawing.Point(6, 0);
            this.checkBoxIsSynchronousWaitDelay.Name = "checkBoxIsSynchronousWaitDelay";
            this.checkBoxIsSynchronousWaitDelay.Size = new System.Drawing.Size(99, 21);
            this.checkBoxIsSynchronousWaitDelay.TabIndex = 29;
            this.checkBoxIsSynchronousWaitDelay.Text = "同步等待延时";
            this.checkBoxIsSynchronousWaitDelay.UseVisualStyleBackColor = true;
            this.checkBoxIsSynchronousWaitDelay.CheckedChanged += new System.EventHandler(this.checkBoxIsSynchronousWaitDelay_CheckedChanged);
            // 
            // labelDelayTimeUnit
            // 
            this.labelDelayTimeUnit.AutoSize = true;
            this.labelDelayTimeUnit.Location = new System.Drawing.Point(175, 30);
            this.labelDelayTimeUnit.Name = "labelDelayTimeUnit";
            this.labelDelayTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.labelDelayTimeUnit.TabIndex = 25;
            this.labelDelayTimeUnit.Text = "s";
            // 
            // txtDelayTime
            // 
            this.txtDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayTime.Location = new System.Drawing.Point(93, 25);
            this.txtDelayTime.MaxLength = 10;
            this.txtDelayTime.Min = 1D;
            this.txtDelayTime.Name = "txtDelayTime";
            this.txtDelayTime.Size = new System.Drawing.Size(76, 23);
            this.txtDelayTime.TabIndex = 24;
            this.txtDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayTime.TextEncode")));
            this.txtDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberLetterUnderline;
            // 
            // labelDelayTime
            // 
            this.labelDelayTime.AutoEllipsis = true;
            this.labelDelayTime.Location = new System.Drawing.Point(13, 30);
            this.labelDelayTime.Name = "labelDelayTime";
            this.labelDelayTime.Size = new System.Drawing.Size(74, 14);
            this.labelDelayTime.TabIndex = 23;
            this.labelDelayTime.Text = "延时时间";
            // 
            // groupBoxPressureDeviationSet
            // 
            this.groupBoxPressureDeviationSet.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxPressureDeviationSet.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxPressureDeviationSet.Controls.Add(this.labPressPrtDelayTimeUnit);
            this.groupBoxPressureDeviationSet.Controls.Add(this.labelPressPrtDelayTime);
            this.groupBoxPressureDeviationSet.Controls.Add(this.txtPressPrtDelayTime);
            this.groupBoxPressureDeviationSet.Controls.Add(this.checkBoxIsPressureDeviationSet);
            this.groupBoxPressureDeviationSet.Controls.Add(this.labelDeviationUnit);
            this.groupBoxPressureDeviationSet.Controls.Add(this.txtDeviation);
            this.groupBoxPressureDeviationSet.Controls.Add(this.labelDeviation);
            this.groupBoxPressureDeviationSet.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxPressureDeviationSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxPressureDeviationSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxPressureDeviationSet.Location = new System.Drawing.Point(223, 12);
            this.groupBoxPressureDeviationSet.Name = "groupBoxPressureDeviationSet";
            this.groupBoxPressureDeviationSet.Size = new System.Drawing.Size(210, 76);
            this.groupBoxPressureDeviationSet.TabIndex = 70;
            this.groupBoxPressureDeviationSet.TabStop = false;
            // 
            // labPressPrtDelayTimeUnit
            // 
            this.labPressPrtDelayTimeUnit.AutoSize = true;
            this.labPressPrtDelayTimeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labPressPrtDelayTimeUnit.Location = new System.Drawing.Point(185, 51);
            this.labPressPrtDelayTimeUnit.Name = "labPressPrtDelayTimeUnit";
            this.labPressPrtDelayTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.labPressPrtDelayTimeUnit.TabIndex = 66;
            this.labPressPrtDelayTimeUnit.Text = "s";
            // 
            // labelPressPrtDelayTime
            // 
            this.labelPressPrtDelayTime.AutoEllipsis = true;
            this.labelPressPrtDelayTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPressPrtDelayTime.Location = new System.Drawing.Point(13, 50);
            this.labelPressPrtDelayTime.Name = "labelPressPrtDelayTime";
            this.labelPressPrtDelayTime.Size = new System.Drawing.Size(87, 14);
            this.labelPressPrtDelayTime.TabIndex = 64;
            this.labelPressPrtDelayTime.Text = "持续时间";
            // 
            // txtPressPrtDelayTime
            // 
            this.txtPressPrtDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressPrtDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPrtDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPrtDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressPrtDelayTime.Location = new System.Drawing.Point(106, 46);
            this.txtPressPrtDelayTime.Max = 999999D;
            this.txtPressPrtDelayTime.Min = 1D;
            this.txtPressPrtDelayTime.Name = "txtPressPrtDelayTime";
            this.txtPressPrtDelayTime.Size = new System.Drawing.Size(72, 23);
            this.txtPressPrtDelayTime.TabIndex = 65;
            this.txtPressPrtDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPrtDelayTime.TextEncode")));
            this.txtPressPrtDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberLetterUnderline;
            // 
            // checkBoxIsPressureDeviationSet
            // 
            this.checkBoxIsPressureDeviationSet.AutoSize = true;
            this.checkBoxIsPressureDeviationSet.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsPressureDeviationSet.Location = new System.Drawing.Point(6, 0);
            this.checkBoxIsPressureDeviationSet.Name = "checkBoxIsPressureDeviationSet";
            this.checkBoxIsPressureDeviationSet.Size = new System.Drawing.Size(99, 21);
            this.checkBoxIsPressureDeviationSet.TabIndex = 30;
            this.checkBoxIsPressureDeviationSet.Text = "压力偏差设置";
            this.checkBoxIsPressureDeviationSet.UseVisualStyleBackColor = true;
            this.checkBoxIsPressureDeviationSet.CheckedChanged += new System.EventHandler(this.checkBoxIsPressureDeviationSet_CheckedChanged);
            // 
            // labelDeviationUnit
            // 
            this.labelDeviationUnit.AutoSize = true;
            this.labelDeviationUnit.Location = new System.Drawing.Point(184, 26);
            this.labelDeviationUnit.Name = "labelDeviationUnit";
            this.labelDeviationUnit.Size = new System.Drawing.Size(24, 17);
            this.labelDeviationUnit.TabIndex = 25;
            this.labelDeviationUnit.Text = "Kg";
            // 
            // txtDeviation
            // 
            this.txtDeviation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDeviation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDeviation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDeviation.Location = new System.Drawing.Point(106, 21);
            this.txtDeviation.MaxLength = 10;
            this.txtDeviation.Min = 1D;
            this.txtDeviation.Name = "txtDeviation";
            this.txtDeviation.Size = new System.Drawing.Size(72, 23);
            this.txtDeviation.TabIndex = 24;
            this.txtDeviation.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDeviation.TextEncode")));
            this.txtDeviation.TextInputType = CommonCtrl.LimitTextBox.InputType.DigitStandard;
            // 
            // labelDeviation
            // 
            this.labelDeviation.AutoEllipsis = true;
            this.labelDeviation.Location = new System.Drawing.Point(13, 26);
            this.labelDeviation.Name = "labelDeviation";
            this.labelDeviation.Size = new System.Drawing.Size(87, 14);
            this.labelDeviation.TabIndex = 23;
            this.labelDeviation.Text = "偏差值";
            // 
            // groupBoxSyncWaitSet
            // 
            this.groupBoxSyncWaitSet.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxSyncWaitSet.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxSyncWaitSet.Controls.Add(this.checkBoxSyncWaitSet);
            this.groupBoxSyncWaitSet.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxSyncWaitSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxSyncWaitSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxSyncWaitSet.Location = new System.Drawing.Point(12, 156);
            this.groupBoxSyncWaitSet.Name = "groupBoxSyncWaitSet";
            this.groupBoxSyncWaitSet.Size = new System.Drawing.Size(421, 50);
            this.groupBoxSyncWaitSet.TabIndex = 72;
            this.groupBoxSyncWaitSet.TabStop = false;
            this.groupBoxSyncWaitSet.Text = "同步等待设置";
            this.groupBoxSyncWaitSet.Visible = false;
            // 
            // checkBoxSyncWaitSet
            // 
            this.checkBoxSyncWaitSet.AutoSize = true;
            this.checkBoxSyncWaitSet.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSyncWaitSet.Location = new System.Drawing.Point(15, 24);
            this.checkBoxSyncWaitSet.Name = "checkBoxSyncWaitSet";
            this.checkBoxSyncWaitSet.Size = new System.Drawing.Size(195, 21);
            this.checkBoxSyncWaitSet.TabIndex = 30;
            this.checkBoxSyncWaitSet.Text = "所有工步全部加载同步等待工步";
            this.checkBoxSyncWaitSet.UseVisualStyleBackColor = true;
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder1.Controls.Add(this.lblMI);
            this.groupBoxExBorder1.Controls.Add(this.label3);
            this.groupBoxExBorder1.Controls.Add(this.lblEndPoint);
            this.groupBoxExBorder1.Controls.Add(this.lblStartPoint);
            this.groupBoxExBorder1.Controls.Add(this.TextMatchEndPos);
            this.groupBoxExBorder1.Controls.Add(this.TextMatchStartPos);
            this.groupBoxExBorder1.Controls.Add(this.dGViewSelectParam);
            this.groupBoxExBorder1.Controls.Add(this.checkBoxSetPrt);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder1.Location = new System.Drawing.Point(12, 217);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(419, 215);
            this.groupBoxExBorder1.TabIndex = 74;
            this.groupBoxExBorder1.TabStop = false;
            this.groupBoxExBorder1.Visible = false;
            // 
            // lblMI
            // 
            this.lblMI.AutoEllipsis = true;
            this.lblMI.Location = new System.Drawing.Point(7, 175);
            this.lblMI.Name = "lblMI";
            this.lblMI.Size = new System.Drawing.Size(136, 17);
            this.lblMI.TabIndex = 82;
            this.lblMI.Text = "转型电芯MI取值判断 （";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(304, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 17);
            this.label3.TabIndex = 81;
            this.label3.Text = ")";
            // 
            // lblEndPoint
            // 
            this.lblEndPoint.Location = new System.Drawing.Point(222, 176);
            this.lblEndPoint.Name = "lblEndPoint";
            this.lblEndPoint.Size = new System.Drawing.Size(42, 18);
            this.lblEndPoint.TabIndex = 80;
            this.lblEndPoint.Text = "终点";
            // 
            // lblStartPoint
            // 
            this.lblStartPoint.Location = new System.Drawing.Point(146, 176);
            this.lblStartPoint.Name = "lblStartPoint";
            this.lblStartPoint.Size = new System.Drawing.Size(45, 18);
            this.lblStartPoint.TabIndex = 79;
            this.lblStartPoint.Text = "起点";
            // 
            // TextMatchEndPos
            // 
            this.TextMatchEndPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMatchEndPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMatchEndPos.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMatchEndPos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMatchEndPos.Location = new System.Drawing.Point(270, 172);
            this.TextMatchEndPos.Max = 100D;
            this.TextMatchEndPos.Min = 0D;
            this.TextMatchEndPos.Name = "TextMatchEndPos";
            this.TextMatchEndPos.Size = new System.Drawing.Size(25, 23);
            this.TextMatchEndPos.TabIndex = 78;
            this.TextMatchEndPos.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMatchEndPos.TextEncode")));
            this.TextMatchEndPos.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberOnly;
            // 
            // TextMatchStartPos
            // 
            this.TextMatchStartPos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextMatchStartPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMatchStartPos.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMatchStartPos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextMatchStartPos.Location = new System.Drawing.Point(191, 173);
            this.TextMatchStartPos.Max = 100D;
            this.TextMatchStartPos.Min = 0D;
            this.TextMatchStartPos.Name = "TextMatchStartPos";
            this.TextMatchStartPos.Size = new System.Drawing.Size(25, 23);
            this.TextMatchStartPos.TabIndex = 77;
            this.TextMatchStartPos.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMatchStartPos.TextEncode")));
            this.TextMatchStartPos.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberOnly;
            // 
            // dGViewSelectParam
            // 
            this.dGViewSelectParam.AllowUserToAddRows = false;
            this.dGViewSelectParam.AllowUserToDeleteRows = false;
            this.dGViewSelectParam.AllowUserToResizeRows = false;
            this.dGViewSelectParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSelectParam.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dGViewSelectParam.bIntervalColor = false;
            this.dGViewSelectParam.bNeedDisableGray = false;
            this.dGViewSelectParam.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewSelectParam.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewSelectParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dGViewSelectParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSelectParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProcessCode,
            this.colSetParam,
            this.colData});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGViewSelectParam.DefaultCellStyle = dataGridViewCellStyle5;
            this.dGViewSelectParam.EnableHeadersVisualStyles = false;
            this.dGViewSelectParam.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dGViewSelectParam.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dGViewSelectParam.Location = new System.Drawing.Point(6, 27);
            this.dGViewSelectParam.Name = "dGViewSelectParam";
            this.dGViewSelectParam.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewSelectParam.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dGViewSelectParam.RowHeadersVisible = false;
            this.dGViewSelectParam.RowTemplate.Height = 23;
            this.dGViewSelectParam.Size = new System.Drawing.Size(407, 137);
            this.dGViewSelectParam.TabIndex = 75;
            this.dGViewSelectParam.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGViewSelectParam_CellContentClick);
            // 
            // colProcessCode
            // 
            this.colProcessCode.HeaderText = "测试类型";
            this.colProcessCode.Name = "colProcessCode";
            this.colProcessCode.ReadOnly = true;
            this.colProcessCode.Width = 150;
            // 
            // colSetParam
            // 
            this.colSetParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSetParam.HeaderText = "参数设置";
            this.colSetParam.Name = "colSetParam";
            this.colSetParam.Text = "Setting";
            this.colSetParam.UseColumnTextForButtonValue = true;
            // 
            // colData
            // 
            this.colData.HeaderText = "colData";
            this.colData.MinimumWidth = 2;
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colData.Width = 2;
            // 
            // checkBoxSetPrt
            // 
            this.checkBoxSetPrt.AutoSize = true;
            this.checkBoxSetPrt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSetPrt.Location = new System.Drawing.Point(6, 0);
            this.checkBoxSetPrt.Name = "checkBoxSetPrt";
            this.checkBoxSetPrt.Size = new System.Drawing.Size(111, 21);
            this.checkBoxSetPrt.TabIndex = 29;
            this.checkBoxSetPrt.Text = "保护参数缺省值";
            this.checkBoxSetPrt.UseVisualStyleBackColor = true;
            this.checkBoxSetPrt.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(147, 553);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 73;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // AutoLineConfigPrt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(454, 588);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBoxExBorder1);
            this.Controls.Add(this.groupBoxAdvancedProtect);
            this.Controls.Add(this.groupBoxSynchronousWaitDelay);
            this.Controls.Add(this.groupBoxPressureDeviationSet);
            this.Controls.Add(this.groupBoxSyncWaitSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigPrt";
            this.Text = "AutoLineConfigPrt";
            this.groupBoxAdvancedProtect.ResumeLayout(false);
            this.groupBoxAdvancedProtect.PerformLayout();
            this.groupBoxSynchronousWaitDelay.ResumeLayout(false);
            this.groupBoxSynchronousWaitDelay.PerformLayout();
            this.groupBoxPressureDeviationSet.ResumeLayout(false);
            this.groupBoxPressureDeviationSet.PerformLayout();
            this.groupBoxSyncWaitSet.ResumeLayout(false);
            this.groupBoxSyncWaitSet.PerformLayout();
            this.groupBoxExBorder1.ResumeLayout(false);
            this.groupBoxExBorder1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
