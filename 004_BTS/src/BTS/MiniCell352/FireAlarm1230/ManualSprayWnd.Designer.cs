namespace BTS.MiniCell352.FireAlarm1230
{
    partial class ManualSprayWnd
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewFireAlarm = new CommonCtrl.DataGridViewNF();
            this.chlFireIncident = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDealWith = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFireAlarmSignal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpray = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colIgnore = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDevIDandUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeManualSpray = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFireAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewFireAlarm
            // 
            this.dataGridViewFireAlarm.AllowUserToAddRows = false;
            this.dataGridViewFireAlarm.AllowUserToDeleteRows = false;
            this.dataGridViewFireAlarm.AllowUserToResizeColumns = false;
            this.dataGridViewFireAlarm.AllowUserToResizeRows = false;
            this.dataGridViewFireAlarm.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewFireAlarm.ColumnHeadersHeight = 32;
            this.dataGridViewFireAlarm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chlFireIncident,
            this.colDealWith,
            this.colFireAlarmSignal,
            this.colSpray,
            this.colIgnore,
            this.colDevIDandUnit});
            this.dataGridViewFireAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFireAlarm.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewFireAlarm.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFireAlarm.Name = "dataGridViewFireAlarm";
            this.dataGridViewFireAlarm.ReadOnly = true;
            this.dataGridViewFireAlarm.ReDrawHead = false;
            this.dataGridViewFireAlarm.RowHeadersVisible = false;
            this.dataGridViewFireAlarm.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Crimson;
            this.dataGridViewFireAlarm.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewFireAlarm.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Yellow;
            this.dataGridViewFireAlarm.RowTemplate.Height = 100;
            this.dataGridViewFireAlarm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFireAlarm.Size = new System.Drawing.Size(1209, 714);
            this.dataGridViewFireAlarm.TabIndex = 12;
            this.dataGridViewFireAlarm.VirtualMode = true;
            this.dataGridViewFireAlarm.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFireAlarm_CellContentClick);
            this.dataGridViewFireAlarm.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFireAlarm_CellValueNeeded);
            // 
            // chlFireIncident
            // 
            this.chlFireIncident.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Crimson;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Yellow;
            this.chlFireIncident.DefaultCellStyle = dataGridViewCellStyle1;
            this.chlFireIncident.HeaderText = "手动喷淋 火警事件";
            this.chlFireIncident.Name = "chlFireIncident";
            this.chlFireIncident.ReadOnly = true;
            this.chlFireIncident.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDealWith
            // 
            this.colDealWith.HeaderText = "处理状态";
            this.colDealWith.Name = "colDealWith";
            this.colDealWith.ReadOnly = true;
            // 
            // colFireAlarmSignal
            // 
            this.colFireAlarmSignal.HeaderText = "火警信号";
            this.colFireAlarmSignal.Name = "colFireAlarmSignal";
            this.colFireAlarmSignal.ReadOnly = true;
            // 
            // colSpray
            // 
            this.colSpray.HeaderText = "下发喷淋";
            this.colSpray.Name = "colSpray";
            this.colSpray.ReadOnly = true;
            // 
            // colIgnore
            // 
            this.colIgnore.HeaderText = "忽略";
            this.colIgnore.Name = "colIgnore";
            this.colIgnore.ReadOnly = true;
            // 
            // colDevIDandUnit
            // 
            this.colDevIDandUnit.HeaderText = "设备_单元号";
            this.colDevIDandUnit.Name = "colDevIDandUnit";
            this.colDevIDandUnit.ReadOnly = true;
            this.colDevIDandUnit.Visible = false;
            // 
            // timeManualSpray
            // 
            this.timeManualSpray.Interval = 1000;
            this.timeManualSpray.Tick += new System.EventHandler(this.timeManualSpray_Tick);
            // 
            // ManualSprayWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(1209, 714);
            this.Controls.Add(this.dataGridViewFireAlarm);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualSprayWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手动喷淋";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManualSprayWnd_FormClosing);
            this.Load += new System.EventHandler(this.ManualSprayWnd_Load);
            this.Shown += new System.EventHandler(this.ManualSprayWnd_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFireAlarm)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonCtrl.DataGridViewNF dataGridViewFireAlarm;
        private System.Windows.Forms.DataGridViewTextBoxColumn chlFireIncident;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDealWith;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFireAlarmSignal;
        private System.Windows.Forms.DataGridViewButtonColumn colSpray;
        private System.Windows.Forms.DataGridViewButtonColumn colIgnore;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevIDandUnit;
        private System.Windows.Forms.Timer timeManualSpray;
    }
}
