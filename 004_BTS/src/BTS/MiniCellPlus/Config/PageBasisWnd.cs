/*
 * Base class for configuration pages that are shown embedded inside another window rather than as
 * separate windows. The constructor turns off TopLevel, the border is removed, and a 10-pixel
 * blank panel is docked to each edge. Subclasses fill their controls from the protected
 * configuration fields in LoadPageWnd and write them back in SaveParame. A page therefore works on
 * whatever AutoLineConfigPlus and SysConfigParam objects were assigned through its properties. The
 * four page methods throw unless a subclass overrides them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using Network;

namespace BTS.MiniCellPlus.Config
{
    public class PageBasisWnd : Form
    {
        #region Variable Define
        /// <summary>
        /// Defaults to true and is read and written only through EnableEdit.
        /// </summary>
        protected bool _enableEdit = true;//是否允许屏幕值进行更改
        /// <summary>
        /// 是否允许编辑数据
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        /// <summary>
        /// 定义网络
        /// </summary>
        protected Client _client = null;
        /// <summary>
        /// 网络MODEL
        /// </summary>
        public Client ClientBts
        {
            get { return _client; }
            set { _client = value; }
        }
        /// <summary>
        /// 配置参数
        /// </summary>
        protected AutoLineConfigPlus _configPlus = new AutoLineConfigPlus();
        /// <summary>
        /// 配置参数属性
        /// </summary>
        public AutoLineConfigPlus ConfigPlus
        {
            get { return _configPlus; }
            // Setting replaces the whole object, so later Load and Save calls work on the assigned
            // instance instead of the default one created with the field.
            set { _configPlus = value; }
        }
        /// <summary>
        /// 系统配置参数
        /// </summary>
        protected SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// 系统配置参数属性
        /// </summary>
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        /// <summary>
        /// 是否允许外部编辑数据
        /// </summary>
        protected bool _isEnableEditExternallyControlled = true;
        /// <summary>
        /// 是否允许外部编辑数据属性
        /// </summary>
        public bool IsExternallyControlled
        {
            get { return _isEnableEditExternallyControlled; }
            // Defaults to true and is only stored here.
            set { _isEnableEditExternallyControlled = value; }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlLeftLeaveBlank;
        private System.Windows.Forms.Panel pnlUnderLeaveBlank;
        private System.Windows.Forms.Panel pnlTopLeaveBlank;
        private System.Windows.Forms.Panel pnlRightLeaveBlank;
        #endregion

        #region FormEvent
        public PageBasisWnd()
        {
            InitializeComponent();
            // A form that is still top-level cannot be added to another control's Controls
            // collection, so this must stay false for the page to be hosted inside a container.
            this.TopLevel = false;
        }
        #endregion
        #region 参数接口
        /// <summary>
        /// 参数值是否有效设置
        /// </summary>
        /// <returns></returns>
        public virtual bool VerifyParameIsLegal()
        {
            // The base versions throw an exception whose message is Resource.ConfigFormexp
            // followed by the method name, so calling a method a subclass did not override fails
            // and names that method.
            throw new Exception(Resource.ConfigFormexp + "VerifyParameIsLegal");
        }
        /// <summary>
        /// 配置窗口显示
        /// </summary>
        public virtual void ShowHide()
        {
            throw new Exception(Resource.ConfigFormexp + "ShowHide");
        }
        /// <summary>
        /// 配置窗口数据重载
        /// </summary>
        public virtual void LoadPageWnd()
        {
            throw new Exception(Resource.ConfigFormexp + "LoadPageWnd");
        }
        /// <summary>
        /// 保存页面所有参数值
        /// </summary>
        public virtual void SaveParame()
        {
            throw new Exception(Resource.ConfigFormexp + "SaveParame");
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

        /// <summary>
        /// With the 515x370 client size, the four 10-pixel docked panels leave a 495x350 inner area
        /// for a subclass's controls, and AutoScroll shows scroll bars when the content is larger.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLeftLeaveBlank = new System.Windows.Forms.Panel();
            this.pnlUnderLeaveBlank = new System.Windows.Forms.Panel();
            this.pnlTopLeaveBlank = new System.Windows.Forms.Panel();
            this.pnlRightLeaveBlank = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlLeftLeaveBlank
            // 
            this.pnlLeftLeaveBlank.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftLeaveBlank.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftLeaveBlank.Name = "pnlLeftLeaveBlank";
            this.pnlLeftLeaveBlank.Size = new System.Drawing.Size(10, 370);
            this.pnlLeftLeaveBlank.TabIndex = 1;
            // 
            // pnlUnderLeaveBlank
            // 
            this.pnlUnderLeaveBlank.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlUnderLeaveBlank.Location = new System.Drawing.Point(10, 360);
            this.pnlUnderLeaveBlank.Name = "pnlUnderLeaveBlank";
            this.pnlUnderLeaveBlank.Size = new System.Drawing.Size(505, 10);
            this.pnlUnderLeaveBlank.TabIndex = 2;
            // 
            // pnlTopLeaveBlank
            // 
            this.pnlTopLeaveBlank.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopLeaveBlank.Location = new System.Drawing.Point(10, 0);
            this.pnlTopLeaveBlank.Name = "pnlTopLeaveBlank";
            this.pnlTopLeaveBlank.Size = new System.Drawing.Size(505, 10);
            this.pnlTopLeaveBlank.TabIndex = 3;
            // 
            // pnlRightLeaveBlank
            // 
            this.pnlRightLeaveBlank.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRightLeaveBlank.Location = new System.Drawing.Point(505, 10);
            this.pnlRightLeaveBlank.Name = "pnlRightLeaveBlank";
            this.pnlRightLeaveBlank.Size = new System.Drawing.Size(10, 350);
            this.pnlRightLeaveBlank.TabIndex = 4;
            // 
            // PageBasisWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.pnlRightLeaveBlank);
            this.Controls.Add(this.pnlTopLeaveBlank);
            this.Controls.Add(this.pnlUnderLeaveBlank);
            this.Controls.Add(this.pnlLeftLeaveBlank);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PageBasisWnd";
            this.Text = "PageBasisWnd";
            this.ResumeLayout(false);
        }
    }
}
