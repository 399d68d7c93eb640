/*
 * Settings page for picking the ThrowUp type. LoadPageWnd fills a drop-down list with the display
 * text of each type in the inherited _configPlus.listThrowUpType and selects the text of
 * currThrowUpType. SaveParame maps the shown text back to a type through TextToThrowUpType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// 上抛数据配置界面
    /// </summary>
    public class ThrowUpDataWnd : PageBasisWnd
    {
        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.GroupBoxExSingleLine grpThrowUp;
        private Label lblThrowUp;
        private ComboBox cmbThrowUp;

        #region 初始化
        public ThrowUpDataWnd()
        {
            InitializeComponent();
        }
        #endregion

        #region 函数
        /// <summary>
        /// 参数合法性检查
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            // Nothing is checked, because a drop-down list can only show a listed entry or none,
            // so every state is accepted.
            try
            {
               
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

                return false;
            }
        }

        /// <summary>
        /// 显示隐藏变化
        /// </summary>
        public override void ShowHide()
        {
            
        }

        /// <summary>
        /// 加载
        /// </summary>
        public override void LoadPageWnd()
        {
            // Clearing first keeps repeated loads from adding duplicate entries.
            cmbThrowUp.Items.Clear();
            foreach (Common.AutoLinePlusConfig.MethodOfObta.ThrowUpType type in _configPlus.listThrowUpType)
            {
                cmbThrowUp.Items.Add(Common.AutoLinePlusConfig.MethodOfObta.ThrowUpTypeText(type));
            }
            // Selection works by text, so ThrowUpTypeText and TextToThrowUpType must give each
            // type one unique string for the load and save round trip to hold.
            cmbThrowUp.Text = Common.AutoLinePlusConfig.MethodOfObta.ThrowUpTypeText(_configPlus.currThrowUpType);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override void SaveParame()
        {
            // If no entry is selected, the empty text is passed on unchanged.
            _configPlus.currThrowUpType = Common.AutoLinePlusConfig.MethodOfObta.TextToThrowUpType(cmbThrowUp.Text);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpThrowUp = new CommonCtrl.GroupBoxExSingleLine();
            this.lblThrowUp = new Label();
            this.cmbThrowUp = new ComboBox();
            this.grpThrowUp.SuspendLayout();
            this.SuspendLayout();

            this.grpThrowUp.Controls.Add(this.lblThrowUp);
            this.grpThrowUp.Controls.Add(this.cmbThrowUp);
            this.grpThrowUp.Dock = DockStyle.Top;
            this.grpThrowUp.Location = new Point(10, 10);
            this.grpThrowUp.Name = "grpThrowUp";
            this.grpThrowUp.Size = new Size(522, 56);
            this.grpThrowUp.TabIndex = 6;
            this.grpThrowUp.TabStop = false;
            this.grpThrowUp.Text = "上抛方式";

            this.lblThrowUp.AutoSize = true;
            this.lblThrowUp.Location = new Point(27, 26);
            this.lblThrowUp.Name = "lblThrowUp";
            this.lblThrowUp.Size = new Size(53, 12);
            this.lblThrowUp.TabIndex = 1;
            this.lblThrowUp.Text = "上抛方式";

            this.cmbThrowUp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbThrowUp.FormattingEnabled = true;
            this.cmbThrowUp.Location = new Point(186, 23);
            this.cmbThrowUp.Name = "cmbThrowUp";
            this.cmbThrowUp.Size = new Size(121, 20);
            this.cmbThrowUp.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(542, 423);
            this.Controls.Add(this.grpThrowUp);
            this.Name = "ThrowUpDataWnd";
            this.Text = "ThrowUpDataWnd";
            this.Controls.SetChildIndex(this.grpThrowUp, 0);
            this.grpThrowUp.ResumeLayout(false);
            this.grpThrowUp.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
