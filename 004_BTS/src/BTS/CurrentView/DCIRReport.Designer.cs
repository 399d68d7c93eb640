using System.Windows.Forms;
using Common;
using Common.Ndc;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.CurrentView;

partial class DCIRReport
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private class LoadDataProgress : NdcFile.LoadDataProgress
    {
        private DCIRReport _parent;

        private int _fileIndex;

        private int _fileCount;

        private int _totalProgress;

        private int _progress;

        public LoadDataProgress(DCIRReport parent, int nFileIndex, int nFileCount, int nTotalProgress)
        {
            _parent = parent;
            _fileIndex = nFileIndex;
            _fileCount = nFileCount;
            _totalProgress = nTotalProgress;
        }

        public void UpdateProgress(double dPos, double dTotal)
        {
            double num = dPos * 100.0 / dTotal;
            num = num / (double)_fileCount + (double)(_fileIndex * 100 / _fileCount);
            num = num * (double)_totalProgress / 100.0;
            if ((int)num != _progress)
            {
                _progress = (int)num;
                _parent.UpdateProgress(_progress);
            }
        }
    }

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
        btnExport = new System.Windows.Forms.Button();
        lblFileName = new System.Windows.Forms.Label();
        btnExportDir = new System.Windows.Forms.Button();
        lblDir = new System.Windows.Forms.Label();
        txtFileName = new CommonCtrl.LimitTextBox();
        txtExportDir = new CommonCtrl.LimitTextBox();
        tabPageGrade = new System.Windows.Forms.TabPage();
        dataGridViewGrade = new CommonCtrl.DataGridViewNF();
        colGradeIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colGradeL = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colGradeH = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colGradeColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
        contextMenuStripGrade = new System.Windows.Forms.ContextMenuStrip(components);
        MenuItemInsertGrade = new System.Windows.Forms.ToolStripMenuItem();
        MenuItemDelGrade = new System.Windows.Forms.ToolStripMenuItem();
        tabPageParam = new System.Windows.Forms.TabPage();
        groupDcrV1 = new System.Windows.Forms.GroupBox();
        lblDcrV1Cycle = new System.Windows.Forms.Label();
        TextBoxCycleV1 = new CommonCtrl.LimitTextBox();
        lblDcrV1CycleFrom = new System.Windows.Forms.Label();
        lblV1Time = new System.Windows.Forms.Label();
        txtV1Time = new CommonCtrl.LimitTextBox();
        radioV1Time = new System.Windows.Forms.RadioButton();
        lblV1Seq = new System.Windows.Forms.Label();
        txtV1Seq = new CommonCtrl.LimitTextBox();
        radioV1Seq = new System.Windows.Forms.RadioButton();
        radioV1LastRecord = new System.Windows.Forms.RadioButton();
        radioV1FirstRecord = new System.Windows.Forms.RadioButton();
        lblDcrV1Step = new System.Windows.Forms.Label();
        TextBoxStepV1 = new CommonCtrl.LimitTextBox();
        lblDcrV1StepFrom = new System.Windows.Forms.Label();
        groupDcrV2 = new System.Windows.Forms.GroupBox();
        lblDcrV2Cycle = new System.Windows.Forms.Label();
        TextBoxCycleV2 = new CommonCtrl.LimitTextBox();
        lblDcrV2CycleFrom = new System.Windows.Forms.Label();
        lblV2Time = new System.Windows.Forms.Label();
        txtV2Time = new CommonCtrl.LimitTextBox();
        radioV2Time = new System.Windows.Forms.RadioButton();
        lblV2Seq = new System.Windows.Forms.Label();
        txtV2Seq = new CommonCtrl.LimitTextBox();
        radioV2Seq = new System.Windows.Forms.RadioButton();
        radioV2LastRecord = new System.Windows.Forms.RadioButton();
        radioV2FirstRecord = new System.Windows.Forms.RadioButton();
        lblDcrV2Step = new System.Windows.Forms.Label();
        TextBoxStepV2 = new CommonCtrl.LimitTextBox();
        lblDcrV2StepFrom = new System.Windows.Forms.Label();
        tabControl = new System.Windows.Forms.TabControl();
        tabPageExportMode = new System.Windows.Forms.TabPage();
        panelExportMode = new System.Windows.Forms.Panel();
        btnDown = new System.Windows.Forms.Button();
        btnUp = new System.Windows.Forms.Button();
        dataGridViewExportMode = new CommonCtrl.DataGridViewNF();
        colExportIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
        colExportCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        colExportValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
        radioV1Curr = new System.Windows.Forms.RadioButton();
        txtV1Curr = new CommonCtrl.LimitTextBox();
        lblV1Curr = new System.Windows.Forms.Label();
        lblV2Curr = new System.Windows.Forms.Label();
        txtV2Curr = new CommonCtrl.LimitTextBox();
        radioV2Curr = new System.Windows.Forms.RadioButton();
        tabPageGrade.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dataGridViewGrade).BeginInit();
        contextMenuStripGrade.SuspendLayout();
        tabPageParam.SuspendLayout();
        groupDcrV1.SuspendLayout();
        groupDcrV2.SuspendLayout();
        tabControl.SuspendLayout();
        tabPageExportMode.SuspendLayout();
        panelExportMode.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dataGridViewExportMode).BeginInit();
        SuspendLayout();
        // 
        // circularProgress1
        // 
        circularProgress1.BackColor = System.Drawing.Color.White;
        // 
        // 
        // 
        circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        circularProgress1.Location = new System.Drawing.Point(186, 145);
        circularProgress1.Name = "circularProgress1";
        circularProgress1.PieBorderLight = System.Drawing.Color.White;
        circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Pie;
        circularProgress1.ProgressColor = System.Drawing.Color.SpringGreen;
        circularProgress1.ProgressTextVisible = true;
        circularProgress1.Size = new System.Drawing.Size(94, 94);
        circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
        circularProgress1.TabIndex = 21;
        circularProgress1.Visible = false;
        // 
        // btnExport
        // 
        btnExport.Location = new System.Drawing.Point(190, 445);
        btnExport.Name = "btnExport";
        btnExport.Size = new System.Drawing.Size(89, 23);
        btnExport.TabIndex = 20;
        btnExport.Text = "导出";
        btnExport.UseVisualStyleBackColor = true;
        btnExport.Click += new System.EventHandler(btnExport_Click);
        // 
        // lblFileName
        // 
        lblFileName.AutoSize = true;
        lblFileName.Location = new System.Drawing.Point(11, 418);
        lblFileName.Name = "lblFileName";
        lblFileName.Size = new System.Drawing.Size(41, 12);
        lblFileName.TabIndex = 19;
        lblFileName.Text = "文件名";
        lblFileName.Click += new System.EventHandler(DCIR_Click);
        // 
        // btnExportDir
        // 
        btnExportDir.Location = new System.Drawing.Point(416, 380);
        btnExportDir.Name = "btnExportDir";
        btnExportDir.Size = new System.Drawing.Size(32, 23);
        btnExportDir.TabIndex = 18;
        btnExportDir.Text = "...";
        btnExportDir.UseVisualStyleBackColor = true;
        btnExportDir.Click += new System.EventHandler(btnExportDir_Click);
        // 
        // lblDir
        // 
        lblDir.AutoSize = true;
        lblDir.Location = new System.Drawing.Point(11, 386);
        lblDir.Name = "lblDir";
        lblDir.Size = new System.Drawing.Size(53, 12);
        lblDir.TabIndex = 16;
        lblDir.Text = "导出路径";
        lblDir.Click += new System.EventHandler(DCIR_Click);
        // 
        // txtFileName
        // 
        txtFileName.Location = new System.Drawing.Point(94, 413);
        txtFileName.Name = "txtFileName";
        txtFileName.RegexValue = "^\\/:*?\"<>|";
        txtFileName.Size = new System.Drawing.Size(318, 21);
        txtFileName.TabIndex = 15;
        txtFileName.TextInputType = CommonCtrl.LimitTextBox.InputType.Path;
        // 
        // txtExportDir
        // 
        txtExportDir.Location = new System.Drawing.Point(94, 381);
        txtExportDir.Name = "txtExportDir";
        txtExportDir.RegexValue = "^/*?\"<>|";
        txtExportDir.Size = new System.Drawing.Size(320, 21);
        txtExportDir.TabIndex = 17;
        txtExportDir.TextInputType = CommonCtrl.LimitTextBox.InputType.Path;
        // 
        // tabPageGrade
        // 
        tabPageGrade.Controls.Add(dataGridViewGrade);
        tabPageGrade.Location = new System.Drawing.Point(4, 22);
        tabPageGrade.Name = "tabPageGrade";
        tabPageGrade.Padding = new System.Windows.Forms.Padding(3);
        tabPageGrade.Size = new System.Drawing.Size(434, 343);
        tabPageGrade.TabIndex = 2;
        tabPageGrade.Text = "分选条件";
        tabPageGrade.UseVisualStyleBackColor = true;
        // 
        // dataGridViewGrade
        // 
        dataGridViewGrade.AllowUserToResizeRows = false;
        dataGridViewGrade.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewGrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colGradeIndex, colGradeL, colGradeH, colGrade, colGradeColor });
        dataGridViewGrade.ContextMenuStrip = contextMenuStripGrade;
        dataGridViewGrade.Dock = System.Windows.Forms.DockStyle.Fill;
        dataGridViewGrade.Location = new System.Drawing.Point(3, 3);
        dataGridViewGrade.Name = "dataGridViewGrade";
        dataGridViewGrade.ReDrawHead = false;
        dataGridViewGrade.RowHeadersVisible = false;
        dataGridViewGrade.RowTemplate.Height = 23;
        dataGridViewGrade.Size = new System.Drawing.Size(428, 337);
        dataGridViewGrade.TabIndex = 0;
        dataGridViewGrade.CellDoubleClick += dataGridViewGrade_CellDoubleClick;
        dataGridViewGrade.CellValidating += dataGridViewGrade_CellValidating;
        dataGridViewGrade.RowsAdded += dataGridViewGrade_RowsAdded;
        dataGridViewGrade.MouseClick += dataGridViewGrade_MouseClick;
        // 
        // colGradeIndex
        // 
        dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        colGradeIndex.DefaultCellStyle = dataGridViewCellStyle;
        colGradeIndex.HeaderText = "序号";
        colGradeIndex.Name = "colGradeIndex";
        colGradeIndex.ReadOnly = true;
        colGradeIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        colGradeIndex.Width = 60;
        // 
        // colGradeL
        // 
        colGradeL.HeaderText = "DCIR下限";
        colGradeL.MaxInputLength = 10;
        colGradeL.Name = "colGradeL";
        colGradeL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // colGradeH
        // 
        colGradeH.HeaderText = "DCIR上限";
        colGradeH.MaxInputLength = 10;
        colGradeH.Name = "colGradeH";
        colGradeH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // colGrade
        // 
        colGrade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        colGrade.HeaderText = "等级";
        colGrade.MaxInputLength = 10;
        colGrade.Name = "colGrade";
        colGrade.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // colGradeColor
        // 
        colGradeColor.HeaderText = "颜色";
        colGradeColor.Name = "colGradeColor";
        colGradeColor.ReadOnly = true;
        colGradeColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        colGradeColor.Width = 50;
        // 
        // contextMenuStripGrade
        // 
        contextMenuStripGrade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuItemInsertGrade, MenuItemDelGrade });
        contextMenuStripGrade.Name = "contextMenuStripGrade";
        contextMenuStripGrade.Size = new System.Drawing.Size(101, 48);
        // 
        // MenuItemInsertGrade
        // 
        MenuItemInsertGrade.Name = "MenuItemInsertGrade";
        MenuItemInsertGrade.Size = new System.Drawing.Size(100, 22);
        MenuItemInsertGrade.Text = "插入";
        MenuItemInsertGrade.Click += MenuItemInsertGrade_Click;
        // 
        // MenuItemDelGrade
        // 
        MenuItemDelGrade.Name = "MenuItemDelGrade";
        MenuItemDelGrade.Size = new System.Drawing.Size(100, 22);
        MenuItemDelGrade.Text = "删除";
        MenuItemDelGrade.Click += MenuItemDelGrade_Click;
        // 
        // tabPageParam
        // 
        tabPageParam.Controls.Add(groupDcrV1);
        tabPageParam.Controls.Add(groupDcrV2);
        tabPageParam.Location = new System.Drawing.Point(4, 22);
        tabPageParam.Name = "tabPageParam";
        tabPageParam.Padding = new System.Windows.Forms.Padding(3);
        tabPageParam.Size = new System.Drawing.Size(434, 343);
        tabPageParam.TabIndex = 0;
        tabPageParam.Text = "参数设置";
        tabPageParam.UseVisualStyleBackColor = true;
        // 
        // groupDcrV1
        // 
        groupDcrV1.Controls.Add(lblV1Curr);
        groupDcrV1.Controls.Add(txtV1Curr);
        groupDcrV1.Controls.Add(radioV1Curr);
        groupDcrV1.Controls.Add(lblDcrV1Cycle);
        groupDcrV1.Controls.Add(TextBoxCycleV1);
        groupDcrV1.Controls.Add(lblDcrV1CycleFrom);
        groupDcrV1.Controls.Add(lblV1Time);
        groupDcrV1.Controls.Add(txtV1Time);
        groupDcrV1.Controls.Add(radioV1Time);
        groupDcrV1.Controls.Add(lblV1Seq);
        groupDcrV1.Controls.Add(txtV1Seq);
        groupDcrV1.Controls.Add(radioV1Seq);
        groupDcrV1.Controls.Add(radioV1LastRecord);
        groupDcrV1.Controls.Add(radioV1FirstRecord);
        groupDcrV1.Controls.Add(lblDcrV1Step);
        groupDcrV1.Controls.Add(TextBoxStepV1);
        groupDcrV1.Controls.Add(lblDcrV1StepFrom);
        groupDcrV1.Location = new System.Drawing.Point(9, 9);
        groupDcrV1.Name = "groupDcrV1";
        groupDcrV1.Size = new System.Drawing.Size(417, 158);
        groupDcrV1.TabIndex = 43;
        groupDcrV1.TabStop = false;
        groupDcrV1.Text = "电压V1&&I1取值";
        // 
        // lblDcrV1Cycle
        // 
        lblDcrV1Cycle.AutoSize = true;
        lblDcrV1Cycle.Location = new System.Drawing.Point(142, 50);
        lblDcrV1Cycle.Name = "lblDcrV1Cycle";
        lblDcrV1Cycle.Size = new System.Drawing.Size(29, 12);
        lblDcrV1Cycle.TabIndex = 19;
        lblDcrV1Cycle.Text = "循环";
        lblDcrV1Cycle.Visible = false;
        // 
        // TextBoxCycleV1
        // 
        TextBoxCycleV1.Location = new System.Drawing.Point(52, 47);
        TextBoxCycleV1.Name = "TextBoxCycleV1";
        TextBoxCycleV1.Size = new System.Drawing.Size(75, 21);
        TextBoxCycleV1.TabIndex = 18;
        TextBoxCycleV1.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
        TextBoxCycleV1.Visible = false;
        // 
        // lblDcrV1CycleFrom
        // 
        lblDcrV1CycleFrom.AutoSize = true;
        lblDcrV1CycleFrom.Location = new System.Drawing.Point(29, 50);
        lblDcrV1CycleFrom.Name = "lblDcrV1CycleFrom";
        lblDcrV1CycleFrom.Size = new System.Drawing.Size(17, 12);
        lblDcrV1CycleFrom.TabIndex = 17;
        lblDcrV1CycleFrom.Text = "第";
        lblDcrV1CycleFrom.Visible = false;
        // 
        // lblV1Time
        // 
        lblV1Time.AutoSize = true;
        lblV1Time.Location = new System.Drawing.Point(336, 106);
        lblV1Time.Name = "lblV1Time";
        lblV1Time.Size = new System.Drawing.Size(41, 12);
        lblV1Time.TabIndex = 16;
        lblV1Time.Text = "ms记录";
        // 
        // txtV1Time
        // 
        txtV1Time.Location = new System.Drawing.Point(250, 101);
        txtV1Time.Name = "txtV1Time";
        txtV1Time.ReadOnly = true;
        txtV1Time.Size = new System.Drawing.Size(75, 21);
        txtV1Time.TabIndex = 15;
        txtV1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
        // 
        // radioV1Time
        // 
        radioV1Time.AutoSize = true;
        radioV1Time.Location = new System.Drawing.Point(209, 105);
        radioV1Time.Name = "radioV1Time";
        radioV1Time.Size = new System.Drawing.Size(35, 16);
        radioV1Time.TabIndex = 14;
        radioV1Time.TabStop = true;
        radioV1Time.Text = "第";
        radioV1Time.UseVisualStyleBackColor = true;
        radioV1Time.CheckedChanged += radioV1Time_CheckedChanged;
        // 
        // lblV1Seq
        // 
        lblV1Seq.AutoSize = true;
        lblV1Seq.Location = new System.Drawing.Point(336, 79);
        lblV1Seq.Name = "lblV1Seq";
        lblV1Seq.Size = new System.Drawing.Size(41, 12);
        lblV1Seq.TabIndex = 13;
        lblV1Seq.Text = "条记录";
        // 
        // txtV1Seq
        // 
        txtV1Seq.Location = new System.Drawing.Point(250, 74);
        txtV1Seq.Name = "txtV1Seq";
        txtV1Seq.ReadOnly = true;
        txtV1Seq.Size = new System.Drawing.Size(75, 21);
        txtV1Seq.TabIndex = 12;
        txtV1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
        // 
        // radioV1Seq
        // 
        radioV1Seq.AutoSize = true;
        radioV1Seq.Location = new System.Drawing.Point(209, 78);
        radioV1Seq.Name = "radioV1Seq";
        radioV1Seq.Size = new System.Drawing.Size(35, 16);
        radioV1Seq.TabIndex = 11;
        radioV1Seq.TabStop = true;
        radioV1Seq.Text = "第";
        radioV1Seq.UseVisualStyleBackColor = true;
        radioV1Seq.CheckedChanged += radioV1Seq_CheckedChanged;
        // 
        // radioV1LastRecord
        // 
        radioV1LastRecord.AutoSize = true;
        radioV1LastRecord.Location = new System.Drawing.Point(209, 51);
        radioV1LastRecord.Name = "radioV1LastRecord";
        radioV1LastRecord.Size = new System.Drawing.Size(95, 16);
        radioV1LastRecord.TabIndex = 4;
        radioV1LastRecord.TabStop = true;
        radioV1LastRecord.Text = "最后一条记录";
        radioV1LastRecord.UseVisualStyleBackColor = true;
        // 
        // radioV1FirstRecord
        // 
        radioV1FirstRecord.AutoSize = true;
        radioV1FirstRecord.Location = new System.Drawing.Point(209, 24);
        radioV1FirstRecord.Name = "radioV1FirstRecord";
        radioV1FirstRecord.Size = new System.Drawing.Size(83, 16);
        radioV1FirstRecord.TabIndex = 3;
        radioV1FirstRecord.TabStop = true;
        radioV1FirstRecord.Text = "第一条记录";
        radioV1FirstRecord.UseVisualStyleBackColor = true;
        // 
        // lblDcrV1Step
        // 
        lblDcrV1Step.AutoSize = true;
        lblDcrV1Step.Location = new System.Drawing.Point(142, 26);
        lblDcrV1Step.Name = "lblDcrV1Step";
        lblDcrV1Step.Size = new System.Drawing.Size(29, 12);
        lblDcrV1Step.TabIndex = 2;
        lblDcrV1Step.Text = "工步";
        // 
        // TextBoxStepV1
        // 
        TextBoxStepV1.Location = new System.Drawing.Point(52, 23);
        TextBoxStepV1.Name = "TextBoxStepV1";
        TextBoxStepV1.Size = new System.Drawing.Size(75, 21);
        TextBoxStepV1.TabIndex = 1;
        TextBoxStepV1.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
        // 
        // lblDcrV1StepFrom
        // 
        lblDcrV1StepFrom.AutoSize = true;
        lblDcrV1StepFrom.Location = new System.Drawing.Point(29, 27);
        lblDcrV1StepFrom.Name = "lblDcrV1StepFrom";
        lblDcrV1StepFrom.Size = new System.Drawing.Size(17, 12);
        lblDcrV1StepFrom.TabIndex = 0;
        lblDcrV1StepFrom.Text = "第";
        // 
        // groupDcrV2
        // 
        groupDcrV2.Controls.Add(lblV2Curr);
        groupDcrV2.Controls.Add(txtV2Curr);
        groupDcrV2.Controls.Add(radioV2Curr);
        groupDcrV2.Controls.Add(lblDcrV2Cycle);
        groupDcrV2.Controls.Add(TextBoxCycleV2);
        groupDcrV2.Controls.Add(lblDcrV2CycleFrom);
        groupDcrV2.Controls.Add(lblV2Time);
        groupDcrV2.Controls.Add(txtV2Time);
        groupDcrV2.Controls.Add(radioV2Time);
        groupDcrV2.Controls.Add(lblV2Seq);
        groupDcrV2.Controls.Add(txtV2Seq);
        groupDcrV2.Controls.Add(radioV2Seq);
        groupDcrV2.Controls.Add(radioV2LastRecord);
        groupDcrV2.Controls.Add(radioV2FirstRecord);
        groupDcrV2.Controls.Add(lblDcrV2Step);
        groupDcrV2.Controls.Add(TextBoxStepV2);
        groupDcrV2.Controls.Add(lblDcrV2StepFrom);
        groupDcrV2.Location = new System.Drawing.Point(9, 173);
        groupDcrV2.Name = "groupDcrV2";
        groupDcrV2.Size = new System.Drawing.Size(417, 158);
        groupDcrV2.TabIndex = 44;
        groupDcrV2.TabStop = false;
        groupDcrV2.Text = "电压V2&&I2取值";
        // 
        // lblDcrV2Cycle
        // 
        lblDcrV2Cycle.AutoSize = true;
        lblDcrV2Cycle.Location = new System.Drawing.Point(142, 52);
        lblDcrV2Cycle.Name = "lblDcrV2Cycle";
        lblDcrV2Cycle.Size = new System.Drawing.Size(29, 12);
        lblDcrV2Cycle.TabIndex = 19;
        lblDcrV2Cycle.Text = "循环";
        lblDcrV2Cycle.Visible = false;
        // 
        // TextBoxCycleV2
        // 
        TextBoxCycleV2.Location = new System.Drawing.Point(52, 49);
        TextBoxCycleV2.Name = "TextBoxCycleV2";
        TextBoxCycleV2.Size = new System.Drawing.Size(75, 21);
        TextBoxCycleV2.TabIndex = 18;
        TextBoxCycleV2.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
        TextBoxCycleV2.Visible = false;
        // 
        // lblDcrV2CycleFrom
        // 
        lblDcrV2CycleFrom.AutoSize = true;
        lblDcrV2CycleFrom.Location = new System.Drawing.Point(29, 52);
        lblDcrV2CycleFrom.Name = "lblDcrV2CycleFrom";
        lblDcrV2CycleFrom.Size = new System.Drawing.Size(17, 12);
        lblDcrV2CycleFrom.TabIndex = 17;
        lblDcrV2CycleFrom.Text = "第";
        lblDcrV2CycleFrom.Visible = false;
        // 
        // lblV2Time
        // 
        lblV2Time.AutoSize = true;
        lblV2Time.Location = new System.Drawing.Point(336, 108);
        lblV2Time.Name = "lblV2Time";
        lblV2Time.Size = new System.Drawing.Size(41, 12);
        lblV2Time.TabIndex = 16;
        lblV2Time.Text = "ms记录";
        // 
        // txtV2Time
        // 
        txtV2Time.Location = new System.Drawing.Point(250, 102);
        txtV2Time.Name = "txtV2Time";
        txtV2Time.ReadOnly = true;
        txtV2Time.Size = new System.Drawing.Size(75, 21);
        txtV2Time.TabIndex = 15;
        txtV2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
        // 
        // radioV2Time
        // 
        radioV2Time.AutoSize = true;
        radioV2Time.Location = new System.Drawing.Point(209, 106);
        radioV2Time.Name = "radioV2Time";
        radioV2Time.Size = new System.Drawing.Size(35, 16);
        radioV2Time.TabIndex = 14;
        radioV2Time.TabStop = true;
        radioV2Time.Text = "第";
        radioV2Time.UseVisualStyleBackColor = true;
        radioV2Time.CheckedChanged += radioV2Time_CheckedChanged;
        // 
        // lblV2Seq
        // 
        lblV2Seq.AutoSize = true;
        lblV2Seq.Location = new System.Drawing.Point(336, 80);
        lblV2Seq.Name = "lblV2Seq";
        lblV2Seq.Size = new System.Drawing.Size(41, 12);
        lblV2Seq.TabIndex = 13;
        lblV2Seq.Text = "条记录";
        // 
        // txtV2Seq
        // 
        txtV2Seq.Location = new System.Drawing.Point(250, 74);
        txtV2Seq.Name = "txtV2Seq";
        txtV2Seq.ReadOnly = true;
        txtV2Seq.Size = new System.Drawing.Size(75, 21);
        txtV2Seq.TabIndex = 12;
        txtV2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
        // 
        // radioV2Seq
        // 
        radioV2Seq.AutoSize = true;
        radioV2Seq.Location = new System.Drawing.Point(209, 78);
        radioV2Seq.Name = "radioV2Seq";
        radioV2Seq.Size = new System.Drawing.Size(35, 16);
        radioV2Seq.TabIndex = 11;
        radioV2Seq.TabStop = true;
        radioV2Seq.Text = "第";
        radioV2Seq.UseVisualStyleBackColor = true;
        radioV2Seq.CheckedChanged += radioV2Seq_CheckedChanged;
        // 
        // radioV2LastRecord
        // 
        radioV2LastRecord.AutoSize = true;
        radioV2LastRecord.Location = new System.Drawing.Point(209, 50);
        radioV2LastRecord.Name = "radioV2LastRecord";
        radioV2LastRecord.Size = new System.Drawing.Size(95, 16);
        radioV2LastRecord.TabIndex = 4;
        radioV2LastRecord.TabStop = true;
        radioV2LastRecord.Text = "最后一条记录";
        radioV2LastRecord.UseVisualStyleBackColor = true;
        // 
        // radioV2FirstRecord
        // 
        radioV2FirstRecord.AutoSize = true;
        radioV2FirstRecord.Location = new System.Drawing.Point(209, 24);
        radioV2FirstRecord.Name = "radioV2FirstRecord";
        radioV2FirstRecord.Size = new System.Drawing.Size(83, 16);
        radioV2FirstRecord.TabIndex = 3;
        radioV2FirstRecord.TabStop = true;
        radioV2FirstRecord.Text = "第一条记录";
        radioV2FirstRecord.UseVisualStyleBackColor = true;
        // 
        // lblDcrV2Step
        // 
        lblDcrV2Step.AutoSize = true;
        lblDcrV2Step.Location = new System.Drawing.Point(142, 30);
        lblDcrV2Step.Name = "lblDcrV2Step";
        lblDcrV2Step.Size = new System.Drawing.Size(29, 12);
        lblDcrV2Step.TabIndex = 2;
        lblDcrV2Step.Text = "工步";
        // 
        // TextBoxStepV2
        // 
        TextBoxStepV2.Location = new System.Drawing.Point(52, 25);
        TextBoxStepV2.Name = "TextBoxStepV2";
        TextBoxStepV2.Size = new System.Drawing.Size(75, 21);
        TextBoxStepV2.TabIndex = 1;
        TextBoxStepV2.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
        // 
        // lblDcrV2StepFrom
        // 
        lblDcrV2StepFrom.AutoSize = true;
        lblDcrV2StepFrom.Location = new System.Drawing.Point(29, 29);
        lblDcrV2StepFrom.Name = "lblDcrV2StepFrom";
        lblDcrV2StepFrom.Size = new System.Drawing.Size(17, 12);
        lblDcrV2StepFrom.TabIndex = 0;
        lblDcrV2StepFrom.Text = "第";
        // 
        // tabControl
        // 
        tabControl.Controls.Add(tabPageParam);
        tabControl.Controls.Add(tabPageGrade);
        tabControl.Controls.Add(tabPageExportMode);
        tabControl.Location = new System.Drawing.Point(9, 5);
        tabControl.Name = "tabControl";
        tabControl.SelectedIndex = 0;
        tabControl.Size = new System.Drawing.Size(442, 369);
        tabControl.TabIndex = 43;
        // 
        // tabPageExportMode
        // 
        tabPageExportMode.Controls.Add(panelExportMode);
        tabPageExportMode.Location = new System.Drawing.Point(4, 22);
        tabPageExportMode.Name = "tabPageExportMode";
        tabPageExportMode.Padding = new System.Windows.Forms.Padding(3);
        tabPageExportMode.Size = new System.Drawing.Size(434, 343);
        tabPageExportMode.TabIndex = 3;
        tabPageExportMode.Text = "导出模板";
        tabPageExportMode.UseVisualStyleBackColor = true;
        // 
        // panelExportMode
        // 
        panelExportMode.Controls.Add(btnDown);
        panelExportMode.Controls.Add(btnUp);
        panelExportMode.Controls.Add(dataGridViewExportMode);
        panelExportMode.Dock = System.Windows.Forms.DockStyle.Fill;
        panelExportMode.Location = new System.Drawing.Point(3, 3);
        panelExportMode.Name = "panelExportMode";
        panelExportMode.Size = new System.Drawing.Size(428, 337);
        panelExportMode.TabIndex = 0;
        // 
        // btnDown
        // 
        btnDown.Location = new System.Drawing.Point(359, 174);
        btnDown.Name = "btnDown";
        btnDown.Size = new System.Drawing.Size(53, 23);
        btnDown.TabIndex = 22;
        btnDown.Text = "↓";
        btnDown.UseVisualStyleBackColor = true;
        btnDown.Click += new System.EventHandler(btnDown_Click);
        // 
        // btnUp
        // 
        btnUp.Location = new System.Drawing.Point(359, 134);
        btnUp.Name = "btnUp";
        btnUp.Size = new System.Drawing.Size(53, 23);
        btnUp.TabIndex = 21;
        btnUp.Text = "↑";
        btnUp.UseVisualStyleBackColor = true;
        btnUp.Click += new System.EventHandler(btnUp_Click);
        // 
        // dataGridViewExportMode
        // 
        dataGridViewExportMode.AllowUserToAddRows = false;
        dataGridViewExportMode.AllowUserToResizeRows = false;
        dataGridViewExportMode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewExportMode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colExportIndex, colExportCheck, colExportValue });
        dataGridViewExportMode.Dock = System.Windows.Forms.DockStyle.Left;
        dataGridViewExportMode.Location = new System.Drawing.Point(0, 0);
        dataGridViewExportMode.MultiSelect = false;
        dataGridViewExportMode.Name = "dataGridViewExportMode";
        dataGridViewExportMode.RowHeadersVisible = false;
        dataGridViewExportMode.RowTemplate.Height = 23;
        dataGridViewExportMode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        dataGridViewExportMode.Size = new System.Drawing.Size(342, 337);
        dataGridViewExportMode.TabIndex = 0;
        // 
        // colExportIndex
        // 
        colExportIndex.HeaderText = "序号";
        colExportIndex.Name = "colExportIndex";
        colExportIndex.ReadOnly = true;
        colExportIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        colExportIndex.Width = 60;
        // 
        // colExportCheck
        // 
        colExportCheck.HeaderText = "选择";
        colExportCheck.Name = "colExportCheck";
        colExportCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        colExportCheck.Width = 60;
        // 
        // colExportValue
        // 
        colExportValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        colExportValue.HeaderText = "参数";
        colExportValue.Name = "colExportValue";
        colExportValue.ReadOnly = true;
        colExportValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // radioV1Curr
        // 
        radioV1Curr.AutoSize = true;
        radioV1Curr.Location = new System.Drawing.Point(209, 134);
        radioV1Curr.Name = "radioV1Curr";
        radioV1Curr.Size = new System.Drawing.Size(83, 16);
        radioV1Curr.TabIndex = 20;
        radioV1Curr.TabStop = true;
        radioV1Curr.Text = "设定电流的";
        radioV1Curr.UseVisualStyleBackColor = true;
        radioV1Curr.CheckedChanged += radioV1Curr_CheckedChanged;
        // 
        // txtV1Curr
        // 
        txtV1Curr.Location = new System.Drawing.Point(313, 130);
        txtV1Curr.Max = 99.999999999D;
        txtV1Curr.MaxLength = 10;
        txtV1Curr.Name = "txtV1Curr";
        txtV1Curr.ReadOnly = true;
        txtV1Curr.Size = new System.Drawing.Size(75, 21);
        txtV1Curr.TabIndex = 21;
        txtV1Curr.Text = "99.9";
        txtV1Curr.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
        // 
        // lblV1Curr
        // 
        lblV1Curr.AutoSize = true;
        lblV1Curr.Location = new System.Drawing.Point(393, 135);
        lblV1Curr.Name = "lblV1Curr";
        lblV1Curr.Size = new System.Drawing.Size(11, 12);
        lblV1Curr.TabIndex = 28;
        lblV1Curr.Text = "%";
        // 
        // lblV2Curr
        // 
        lblV2Curr.AutoSize = true;
        lblV2Curr.Location = new System.Drawing.Point(393, 135);
        lblV2Curr.Name = "lblV2Curr";
        lblV2Curr.Size = new System.Drawing.Size(11, 12);
        lblV2Curr.TabIndex = 31;
        lblV2Curr.Text = "%";
        // 
        // txtV2Curr
        // 
        txtV2Curr.Location = new System.Drawing.Point(313, 130);
        txtV2Curr.Max = 99.999999999D;
        txtV2Curr.MaxLength = 10;
        txtV2Curr.Name = "txtV2Curr";
        txtV2Curr.ReadOnly = true;
        txtV2Curr.Size = new System.Drawing.Size(75, 21);
        txtV2Curr.TabIndex = 30;
        txtV2Curr.Text = "99.9";
        txtV2Curr.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
        // 
        // radioV2Curr
        // 
        radioV2Curr.AutoSize = true;
        radioV2Curr.Location = new System.Drawing.Point(209, 134);
        radioV2Curr.Name = "radioV2Curr";
        radioV2Curr.Size = new System.Drawing.Size(83, 16);
        radioV2Curr.TabIndex = 29;
        radioV2Curr.TabStop = true;
        radioV2Curr.Text = "设定电流的";
        radioV2Curr.UseVisualStyleBackColor = true;
        radioV2Curr.CheckedChanged += radioV2Curr_CheckedChanged;
        // 
        // DCIRReport
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(460, 480);
        Controls.Add(circularProgress1);
        Controls.Add(tabControl);
        Controls.Add(btnExport);
        Controls.Add(txtFileName);
        Controls.Add(lblFileName);
        Controls.Add(btnExportDir);
        Controls.Add(txtExportDir);
        Controls.Add(lblDir);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DCIRReport";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "DCIR报表";
        FormClosing += DCIRReport_FormClosing;
        Load += DCIRReport_Load;
        Click += DCIR_Click;
        tabPageGrade.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dataGridViewGrade).EndInit();
        contextMenuStripGrade.ResumeLayout(false);
        tabPageParam.ResumeLayout(false);
        groupDcrV1.ResumeLayout(false);
        groupDcrV1.PerformLayout();
        groupDcrV2.ResumeLayout(false);
        groupDcrV2.PerformLayout();
        tabControl.ResumeLayout(false);
        tabPageExportMode.ResumeLayout(false);
        panelExportMode.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dataGridViewExportMode).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
