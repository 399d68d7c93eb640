/*
 * Binds control-step settings on the inherited _configPlus object to this page's checkboxes and
 * text boxes. LoadPageWnd copies stored values into the controls, and SaveParame writes the
 * control contents back. Numeric fields go through SystemUnit in both directions, with seconds for
 * the two times and kilograms for pressure deviation. VerifyParameIsLegal rejects blank numeric
 * fields, and ShowHide replaces the designer captions with localized resource text. The
 * constructor builds every control through InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using System.Data.SqlClient;
using Common.Resource;

namespace BTS.MiniCellPlus.Config.Page
{
    public class ControlStepWnd : PageBasisWnd
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components = null;
        private LimitTextBox txtSynchronizationWaitTime;
        private CheckBox checkBoxIsSynchronousWaitDelay;
        private CheckBox checkBoxIsPressureDeviationSet;
        private GroupBoxExSingleLine grpPressureDeviation;
        private Label lblovertimeTime;
        private LimitTextBox txtovertimeTime;
        private Label lblPressureDeviation;
        private LimitTextBox txtPressureDeviation;
        private GroupBoxExSingleLine groupBoxExSingleLine2;
        private GroupBoxExSingleLine grpSynchronizationWaitTime;
        private Label lblSynchronizationWaitTime;
        private Panel pnlAutoControl;
        private CheckBox ckbAutoControl;

        public ControlStepWnd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stops at the first blank field, so one call shows at most one message, in the order
        /// synchronization wait time, delay time, pressure deviation. It only tests for empty or
        /// whitespace text and does not parse the numbers. Any exception is logged and reported as
        /// invalid rather than rethrown.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtSynchronizationWaitTime.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.SynchronizationWaitTimeCanNotBeEmpty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtovertimeTime.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.ControlProcessStepTimeoutCanNotBeEmpty);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtPressureDeviation.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.PressureDeviationCanNotBeEmpty);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// Overwrites the designer captions, so the localized text plus the unit suffix "(s)" or
        /// "(kg)" is what the user finally sees. For example, lblovertimeTime shows the delayTime
        /// resource instead of its designer text.
        /// </summary>
        public override void ShowHide()
        {
            this.lblSynchronizationWaitTime.Text = Common.Resource.Resource.SynchronizationLatency + "(s)";//同步等待时间
            this.lblovertimeTime.Text = Common.Resource.Resource.delayTime + "(s)";//延时时间
            this.lblPressureDeviation.Text = Common.Resource.Resource.PressureDeviation + "(kg)";//压力偏差

        }

        /// <summary>
        /// Checkbox states are copied directly. Each numeric value is cast to double and formatted
        /// by SystemUnit.ToDisplayValueStr with its unit and a factor of 1000f.
        /// </summary>
        public override void LoadPageWnd()
        {
            this.ckbAutoControl.Checked = this._configPlus.IsAutoControl;
            this.checkBoxIsSynchronousWaitDelay.Checked = this._configPlus.IsSynchronousWaitDelay;
            this.checkBoxIsPressureDeviationSet.Checked = this._configPlus.IsPressureDeviationSet;
            this.txtSynchronizationWaitTime.Text = SystemUnit.ToDisplayValueStr((double)this._configPlus.SynchronizationWaitTime, Unit.UnitIndex.U_s, 1000f, true);
            this.txtovertimeTime.Text = SystemUnit.ToDisplayValueStr((double)this._configPlus.PressPrtDelayTime, Unit.UnitIndex.U_s, 1000f, true);
            this.txtPressureDeviation.Text = SystemUnit.ToDisplayValueStr((double)this._configPlus.PressureDeviation, Unit.UnitIndex.U_kg, 1000f, true);


        }

        /// <summary>
        /// Writes back the same six settings that LoadPageWnd reads. Each text field is converted
        /// by SystemUnit.ToBaseValue using the same unit it was displayed in.
        /// </summary>
        public override void SaveParame()
        {
            this._configPlus.IsAutoControl = this.ckbAutoControl.Checked;
            this._configPlus.IsSynchronousWaitDelay = this.checkBoxIsSynchronousWaitDelay.Checked;
            this._configPlus.IsPressureDeviationSet = this.checkBoxIsPressureDeviationSet.Checked;
            this._configPlus.SynchronizationWaitTime = SystemUnit.ToBaseValue(this.txtSynchronizationWaitTime.Text, Unit.UnitIndex.U_s);
            this._configPlus.PressPrtDelayTime = SystemUnit.ToBaseValue(this.txtovertimeTime.Text, Unit.UnitIndex.U_s);
            this._configPlus.PressureDeviation = SystemUnit.ToBaseValue(this.txtPressureDeviation.Text, Unit.UnitIndex.U_kg);
        }

        /// <summary>
        /// Releases the component container before the base class disposes the window and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region VS 生成代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxIsSynchronousWaitDelay = new System.Windows.Forms.CheckBox();
            this.txtSynchronizationWaitTime = new CommonCtrl.LimitTextBox();
            this.checkBoxIsPressureDeviationSet = new System.Windows.Forms.CheckBox();
            this.grpPressureDeviation = new CommonCtrl.GroupBoxExSingleLine();
            this.groupBoxExSingleLine2 = new CommonCtrl.GroupBoxExSingleLine();
            this.lblovertimeTime = new System.Windows.Forms.Label();
            this.txtovertimeTime = new CommonCtrl.LimitTextBox();
            this.lblPressureDeviation = new System.Windows.Forms.Label();
            this.txtPressureDeviation = new CommonCtrl.LimitTextBox();
            this.grpSynchronizationWaitTime = new CommonCtrl.GroupBoxExSingleLine();
            this.lblSynchronizationWaitTime = new System.Windows.Forms.Label();
            this.pnlAutoControl = new System.Windows.Forms.Panel();
            this.ckbAutoControl = new System.Windows.Forms.CheckBox();
            this.grpPressureDeviation.SuspendLayout();
            this.grpSynchronizationWaitTime.SuspendLayout();
            this.pnlAutoControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxIsSynchronousWaitDelay
            // 
            this.checkBoxIsSynchronousWaitDelay.AutoSize = true;
            this.checkBoxIsSynchronousWaitDelay.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsSynchronousWaitDelay.Location = new System.Drawing.Point(0, 0);
            this.checkBoxIsSynchronousWaitDelay.Name = "checkBoxIsSynchronousWaitDelay";
            this.checkBoxIsSynchronousWaitDelay.Size = new System.Drawing.Size(96, 16);
            this.checkBoxIsSynchronousWaitDelay.TabIndex = 29;
            this.checkBoxIsSynchronousWaitDelay.Text = "同步等待时间";
            this.checkBoxIsSynchronousWaitDelay.UseVisualStyleBackColor = true;
            // 
            // txtSynchronizationWaitTime
            // 
            this.txtSynchronizationWaitTime.Location = new System.Drawing.Point(173, 15);
            this.txtSynchronizationWaitTime.Min = 0;
            this.txtSynchronizationWaitTime.Name = "txtSynchronizationWaitTime";
            this.txtSynchronizationWaitTime.Size = new System.Drawing.Size(100, 21);
            this.txtSynchronizationWaitTime.TabIndex = 2;
            this.txtSynchronizationWaitTime.TextInputType = CommonCtrl.LimitTextBox.InputType.REAL;
            // 
            // checkBoxIsPressureDeviationSet
            // 
            this.checkBoxIsPressureDeviationSet.AutoSize = true;
            this.checkBoxIsPressureDeviationSet.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsPressureDeviationSet.Location = new System.Drawing.Point(0, 0);
            this.checkBoxIsPressureDeviationSet.Name = "checkBoxIsPressureDeviationSet";
            this.checkBoxIsPressureDeviationSet.Size = new System.Drawing.Size(96, 16);
            this.checkBoxIsPressureDeviationSet.TabIndex = 30;
            this.checkBoxIsPressureDeviationSet.Text = "压力偏差设置";
            this.checkBoxIsPressureDeviationSet.UseVisualStyleBackColor = true;
            // 
            // grpPressureDeviation
            // 
            this.grpPressureDeviation.Controls.Add(this.groupBoxExSingleLine2);
            this.grpPressureDeviation.Controls.Add(this.lblovertimeTime);
            this.grpPressureDeviation.Controls.Add(this.txtovertimeTime);
            this.grpPressureDeviation.Controls.Add(this.lblPressureDeviation);
            this.grpPressureDeviation.Controls.Add(this.txtPressureDeviation);
            this.grpPressureDeviation.Controls.Add(this.checkBoxIsPressureDeviationSet);
            this.grpPressureDeviation.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPressureDeviation.Location = new System.Drawing.Point(10, 90);
            this.grpPressureDeviation.Name = "grpPressureDeviation";
            this.grpPressureDeviation.Size = new System.Drawing.Size(495, 73);
            this.grpPressureDeviation.TabIndex = 30;
            this.grpPressureDeviation.TabStop = false;
            // 
            // groupBoxExSingleLine2
            // 
            this.groupBoxExSingleLine2.Location = new System.Drawing.Point(2, 71);
            this.groupBoxExSingleLine2.Name = "groupBoxExSingleLine2";
            this.groupBoxExSingleLine2.Size = new System.Drawing.Size(487, 89);
            this.groupBoxExSingleLine2.TabIndex = 31;
            this.groupBoxExSingleLine2.TabStop = false;
            this.groupBoxExSingleLine2.Text = "groupBoxExSingleLine2";
            // 
            // lblovertimeTime
            // 
            this.lblovertimeTime.AutoSize = true;
            this.lblovertimeTime.Location = new System.Drawing.Point(13, 48);
            this.lblovertimeTime.Name = "lblovertimeTime";
            this.lblovertimeTime.Size = new System.Drawing.Size(71, 12);
            this.lblovertimeTime.TabIndex = 3;
            this.lblovertimeTime.Text = "持续时间(s)";
            // 
            // txtovertimeTime
            // 
            this.txtovertimeTime.Location = new System.Drawing.Point(173, 44);
            this.txtovertimeTime.Min = 1;
            this.txtovertimeTime.Name = "txtovertimeTime";
            this.txtovertimeTime.Size = new System.Drawing.Size(100, 21);
            this.txtovertimeTime.TabIndex = 2;
            this.txtovertimeTime.TextInputType = CommonCtrl.LimitTextBox.InputType.REAL;
            // 
            // lblPressureDeviation
            // 
            this.lblPressureDeviation.AutoSize = true;
            this.lblPressureDeviation.Location = new System.Drawing.Point(13, 22);
            this.lblPressureDeviation.Name = "lblPressureDeviation";
            this.lblPressureDeviation.Size = new System.Drawing.Size(77, 12);
            this.lblPressureDeviation.TabIndex = 32;
            this.lblPressureDeviation.Text = "压力偏差(kg)";
            // 
            // txtPressureDeviation
            // 
            this.txtPressureDeviation.Location = new System.Drawing.Point(173, 13);
            this.txtPressureDeviation.Name = "txtPressureDeviation";
            this.txtPressureDeviation.Size = new System.Drawing.Size(100, 21);
            this.txtPressureDeviation.TabIndex = 31;
            this.txtPressureDeviation.TextInputType = CommonCtrl.LimitTextBox.InputType.INT;
            // 
            // grpSynchronizationWaitTime
            // 
            this.grpSynchronizationWaitTime.Controls.Add(this.txtSynchronizationWaitTime);
            this.grpSynchronizationWaitTime.Controls.Add(this.checkBoxIsSynchronousWaitDelay);
            this.grpSynchronizationWaitTime.Controls.Add(this.lblSynchronizationWaitTime);
            this.grpSynchronizationWaitTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSynchronizationWaitTime.Location = new System.Drawing.Point(10, 43);
            this.grpSynchronizationWaitTime.Name = "grpSynchronizationWaitTime";
            this.grpSynchronizationWaitTime.Size = new System.Drawing.Size(495, 47);
            this.grpSynchronizationWaitTime.TabIndex = 32;
            this.grpSynchronizationWaitTime.TabStop = false;
            // 
            // lblSynchronizationWaitTime
            // 
            this.lblSynchronizationWaitTime.AutoSize = true;
            this.lblSynchronizationWaitTime.Location = new System.Drawing.Point(13, 24);
            this.lblSynchronizationWaitTime.Name = "lblSynchronizationWaitTime";
            this.lblSynchronizationWaitTime.Size = new System.Drawing.Size(95, 12);
            this.lblSynchronizationWaitTime.TabIndex = 3;
            this.lblSynchronizationWaitTime.Text = "同步等待时间(s)";
            // 
            // pnlAutoControl
            // 
            this.pnlAutoControl.Controls.Add(this.ckbAutoControl);
            this.pnlAutoControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAutoControl.Location = new System.Drawing.Point(10, 10);
            this.pnlAutoControl.Name = "pnlAutoControl";
            this.pnlAutoControl.Size = new System.Drawing.Size(495, 33);
            this.pnlAutoControl.TabIndex = 33;
            // 
            // ckbAutoControl
            // 
            this.ckbAutoControl.AutoSize = true;
            this.ckbAutoControl.ForeColor = System.Drawing.Color.Black;
            this.ckbAutoControl.Location = new System.Drawing.Point(14, 9);
            this.ckbAutoControl.Name = "ckbAutoControl";
            this.ckbAutoControl.Size = new System.Drawing.Size(144, 16);
            this.ckbAutoControl.TabIndex = 31;
            this.ckbAutoControl.Text = "开启自动加载控制工步";
            this.ckbAutoControl.UseVisualStyleBackColor = true;
            // 
            // ControlStepWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.grpPressureDeviation);
            this.Controls.Add(this.grpSynchronizationWaitTime);
            this.Controls.Add(this.pnlAutoControl);
            this.Name = "ControlStepWnd";
            this.Text = "ControlStepWnd";
            this.Controls.SetChildIndex(this.pnlAutoControl, 0);
            this.Controls.SetChildIndex(this.grpSynchronizationWaitTime, 0);
            this.Controls.SetChildIndex(this.grpPressureDeviation, 0);
            this.grpPressureDeviation.ResumeLayout(false);
            this.grpPressureDeviation.PerformLayout();
            this.grpSynchronizationWaitTime.ResumeLayout(false);
            this.grpSynchronizationWaitTime.PerformLayout();
            this.pnlAutoControl.ResumeLayout(false);
            this.pnlAutoControl.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
