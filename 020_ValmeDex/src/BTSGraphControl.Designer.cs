namespace ValmeDex
{
    partial class BTSGraphControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pointToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // pointToolTip
            // 
            this.pointToolTip.AutoPopDelay = 5000;
            this.pointToolTip.InitialDelay = 100;
            this.pointToolTip.ReshowDelay = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // BTSGraphControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "BTSGraphControl";
            this.Resize += new System.EventHandler(this.BTSGraphControl_ReSize);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BTSGraphControl_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BTSGraphControl_KeyDown);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.BTSGraphControl_MouseWheel);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip pointToolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
