using System.Windows.Forms;

namespace BTS
{
    partial class ViewAlarmPrtCode
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		
		private CommonCtrl.DataGridViewNF gridViewFilterPrtCode;
        private RadioButton radioButtonNone;
        private RadioButton radioButtonLightAndSound;
        private RadioButton radioButtonLightOnly;
        private RadioButton radioButtonSoundOnly;
        private CommonCtrl.ButtonEx btnAudioPaths;
        private ImageList imageListBeep;
        private PictureBox pbBeep;
        private Panel pnlConsoln;
        private Label lblNoAccess;
        private DataGridViewCheckBoxColumn colIsSelect;
        private DataGridViewTextBoxColumn colPrtCode;
        private DataGridViewTextBoxColumn colDetail;
        private DataGridViewTextBoxColumn colFireRating;
        private DataGridViewTextBoxColumn colgrade;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewAlarmPrtCode));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.gridViewFilterPrtCode = new CommonCtrl.DataGridViewNF();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.radioButtonLightAndSound = new System.Windows.Forms.RadioButton();
            this.radioButtonLightOnly = new System.Windows.Forms.RadioButton();
            this.radioButtonSoundOnly = new System.Windows.Forms.RadioButton();
            this.btnAudioPaths = new CommonCtrl.ButtonEx();
            this.imageListBeep = new System.Windows.Forms.ImageList(this.components);
            this.pbBeep = new System.Windows.Forms.PictureBox();
            this.pnlConsoln = new System.Windows.Forms.Panel();
            this.lblNoAccess = new System.Windows.Forms.Label();
            this.colIsSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPrtCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFireRating = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colgrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFilterPrtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBeep)).BeginInit();
            this.pnlConsoln.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridViewFilterPrtCode
            // 
            this.gridViewFilterPrtCode.AllowUserToAddRows = false;
            this.gridViewFilterPrtCode.AllowUserToDeleteRows = false;
            this.gridViewFilterPrtCode.AllowUserToResizeRows = false;
            this.gridViewFilterPrtCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewFilterPrtCode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsSelect,
            this.colPrtCode,
            this.colDetail,
            this.colFireRating,
            this.colgrade});
            this.gridViewFilterPrtCode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.gridViewFilterPrtCode.Location = new System.Drawing.Point(1, 1);
            this.gridViewFilterPrtCode.Name = "gridViewFilterPrtCode";
            this.gridViewFilterPrtCode.ReDrawHead = false;
            this.gridViewFilterPrtCode.RowHeadersVisible = false;
            this.gridViewFilterPrtCode.RowTemplate.Height = 23;
            this.gridViewFilterPrtCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridViewFilterPrtCode.Size = new System.Drawing.Size(494, 418);
            this.gridViewFilterPrtCode.TabIndex = 0;
            this.gridViewFilterPrtCode.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewFilterPrtCode_CellValueChanged);
            this.gridViewFilterPrtCode.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridViewFilterPrtCode_CurrentCellDirtyStateChanged);
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.AutoSize = true;
            this.radioButtonNone.Location = new System.Drawing.Point(5, 81);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Size = new System.Drawing.Size(35, 16);
            this.radioButtonNone.TabIndex = 1;
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.Text = "无";
            this.radioButtonNone.UseVisualStyleBackColor = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // radioButtonLightAndSound
            // 
            this.radioButtonLightAndSound.AutoSize = true;
            this.radioButtonLightAndSound.Location = new System.Drawing.Point(5, 113);
            this.radioButtonLightAndSound.Name = "radioButtonLightAndSound";
            this.radioButtonLightAndSound.Size = new System.Drawing.Size(83, 16);
            this.radioButtonLightAndSound.TabIndex = 1;
            this.radioButtonLightAndSound.TabStop = true;
            this.radioButtonLightAndSound.Text = "声音和灯光";
            this.radioButtonLightAndSound.UseVisualStyleBackColor = true;
            this.radioButtonLightAndSound.CheckedChanged += new System.EventHandler(this.radioButtonLightAndSound_CheckedChanged);
            // 
            // radioButtonLightOnly
            // 
            this.radioButtonLightOnly.AutoSize = true;
            this.radioButtonLightOnly.Location = new System.Drawing.Point(5, 144);
            this.radioButtonLightOnly.Name = "radioButtonLightOnly";
            this.radioButtonLightOnly.Size = new System.Drawing.Size(59, 16);
            this.radioButtonLightOnly.TabIndex = 1;
            this.radioButtonLightOnly.TabStop = true;
            this.radioButtonLightOnly.Text = "仅灯光";
            this.radioButtonLightOnly.UseVisualStyleBackColor = true;
            this.radioButtonLightOnly.CheckedChanged += new System.EventHandler(this.radioButtonLightOnly_CheckedChanged);
            // 
            // radioButtonSoundOnly
            // 
            this.radioButtonSoundOnly.AutoSize = true;
            this.radioButtonSoundOnly.Location = new System.Drawing.Point(5, 178);
            this.radioButtonSoundOnly.Name = "radioButtonSoundOnly";
            this.radioButtonSoundOnly.Size = new System.Drawing.Size(59, 16);
            this.radioButtonSoundOnly.TabIndex = 1;
            this.radioButtonSoundOnly.TabStop = true;
            this.radioButtonSoundOnly.Text = "仅声音";
            this.radioButtonSoundOnly.UseVisualStyleBackColor = true;
            this.radioButtonSoundOnly.CheckedChanged += new System.EventHandler(this.radioButtonSoundOnly_CheckedChanged);
            // 
            // btnAudioPaths
            // 
            this.btnAudioPaths.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAudioPaths.Location = new System.Drawing.Point(502, 373);
            this.btnAudioPaths.Name = "btnAudioPaths";
            this.btnAudioPaths.Size = new System.Drawing.Size(75, 24);
            this.btnAudioPaths.TabIndex = 2;
            this.btnAudioPaths.Text = "音频路径";
            this.btnAudioPaths.UseVisualStyleBackColor = true;
            this.btnAudioPaths.Click += new System.EventHandler(this.btnAudioPaths_Click);
            // 
            // imageListBeep
            // 
            this.imageListBeep.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBeep.ImageStream")));
            this.imageListBeep.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListBeep.Images.SetKeyName(0, "Beep");
            this.imageListBeep.Images.SetKeyName(1, "UnBeep");
            // 
            // pbBeep
            // 
            this.pbBeep.Location = new System.Drawing.Point(5, 46);
            this.pbBeep.Name = "pbBeep";
            this.pbBeep.Size = new System.Drawing.Size(24, 16);
            this.pbBeep.TabIndex = 3;
            this.pbBeep.TabStop = false;
            this.pbBeep.Click += new System.EventHandler(this.pbBeep_Click);
            // 
            // pnlConsoln
            // 
            this.pnlConsoln.Controls.Add(this.pbBeep);
            this.pnlConsoln.Controls.Add(this.radioButtonNone);
            this.pnlConsoln.Controls.Add(this.radioButtonLightAndSound);
            this.pnlConsoln.Controls.Add(this.radioButtonSoundOnly);
            this.pnlConsoln.Controls.Add(this.radioButtonLightOnly);
            this.pnlConsoln.Location = new System.Drawing.Point(501, 50);
            this.pnlConsoln.Name = "pnlConsoln";
            this.pnlConsoln.Size = new System.Drawing.Size(93, 257);
            this.pnlConsoln.TabIndex = 4;
            // 
            // lblNoAccess
            // 
            this.lblNoAccess.AutoSize = true;
            this.lblNoAccess.BackColor = System.Drawing.Color.Transparent;
            this.lblNoAccess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNoAccess.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNoAccess.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblNoAccess.Location = new System.Drawing.Point(501, 24);
            this.lblNoAccess.Name = "lblNoAccess";
            this.lblNoAccess.Size = new System.Drawing.Size(75, 23);
            this.lblNoAccess.TabIndex = 5;
            this.lblNoAccess.Text = "无权限";
            // 
            // colIsSelect
            // 
            this.colIsSelect.HeaderText = "选择";
            this.colIsSelect.Name = "colIsSelect";
            this.colIsSelect.Width = 50;
            // 
            // colPrtCode
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPrtCode.DefaultCellStyle = dataGridViewCellStyle1;
            this.colPrtCode.HeaderText = "保护码0x";
            this.colPrtCode.Name = "colPrtCode";
            this.colPrtCode.ReadOnly = true;
            this.colPrtCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPrtCode.Width = 80;
            // 
            // colDetail
            // 
            this.colDetail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDetail.HeaderText = "描述";
            this.colDetail.Name = "colDetail";
            this.colDetail.ReadOnly = true;
            this.colDetail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFireRating
            // 
            this.colFireRating.HeaderText = "火警等级";
            this.colFireRating.Name = "colFireRating";
            this.colFireRating.ReadOnly = true;
            this.colFireRating.Width = 80;
            // 
            // colgrade
            // 
            this.colgrade.HeaderText = "音频等级设置";
            this.colgrade.Name = "colgrade";
            this.colgrade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colgrade.Width = 90;
            // 
            // ViewAlarmPrtCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridViewFilterPrtCode);
            this.Controls.Add(this.lblNoAccess);
            this.Controls.Add(this.pnlConsoln);
            this.Controls.Add(this.btnAudioPaths);
            this.Name = "ViewAlarmPrtCode";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(597, 442);
            this.VisibleChanged += new System.EventHandler(this.ViewAlarmPrtCode_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFilterPrtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBeep)).EndInit();
            this.pnlConsoln.ResumeLayout(false);
            this.pnlConsoln.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
