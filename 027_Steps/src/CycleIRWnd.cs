/*
 * Presents a modal dialog that edits one set of loop impedance settings, five text values plus a
 * table of up to five current ranges, each paired with an impedance. The constructor keeps the
 * unit system and the single-parameter flag, builds the controls, then applies localized text and
 * unit labels. Callers set EnableEdit and CurrSection before showing the form, because the Load
 * handler reads them to lock the inputs and fill the grid. On OK, the handler checks the required
 * boxes and turns the complete grid rows back into base units. It replaces CurrSection with them
 * and returns DialogResult.OK.
 */
namespace Steps
{
    using CommonCtrl;
    using Common;
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using Common.Resource;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 回路阻抗对话框
    /// </summary>
    public class CycleIRWnd : Form
    {
        /// <summary>
        /// 点击确认后设定编辑框的值
        /// </summary>
        public bool EnableEdit { get; set; }

        /// <summary>
        /// When true, OK requires only the impedance box; both voltage-difference boxes may be left
        /// blank.
        /// </summary>
        public bool _EnalbeCycleIRSingleParam;

        /// <summary>
        /// This and the next four properties pass raw text straight to and from their text boxes,
        /// with no unit conversion or parsing.
        /// </summary>
        public string IrValue
        {
            get { return this.txtCycleIR.Text; }
            set { this.txtCycleIR.Text = value; }
        }

        public string DiffVolt
        {
            get { return this.txtAuxDiffVolt.Text; }
            set { this.txtAuxDiffVolt.Text = value; }
        }

        public string MainAuxDiffVolt
        {
            get
            {
                return this.txtMainAuxDiffVolt.Text;
            }
            set
            {
                this.txtMainAuxDiffVolt.Text = value;
            }
        }

        public string DiffCurr
        {
            get { return this.txtDiffCurr.Text; }
            set { this.txtDiffCurr.Text = value; }
        }

        public string CycleIRDelay
        {
            get { return txtCycleIRDelay.Text; }
            set { txtCycleIRDelay.Text = value; }
        }

        private CycleIRCurrSection _CurrSection = null;
        /// <summary>
        /// Read by the Load handler to fill the grid. OK replaces it only when at least one row is
        /// complete, so otherwise the caller's value, even null, survives.
        /// </summary>
        public CycleIRCurrSection CurrSection { get { return _CurrSection; } set { _CurrSection = value; } }

        private SystemUnit _sysUnit = null;

        private IContainer components = null;

        /// <summary>
        /// RefreshUnit must run after RefreshLanguage because it overwrites the three column
        /// headers that RefreshLanguage sets.
        /// </summary>
        public CycleIRWnd(SystemUnit sysUnit,bool EnalbeCycleIRSingleParam)
        {
            this._EnalbeCycleIRSingleParam = EnalbeCycleIRSingleParam;
            this._sysUnit = sysUnit;
            this.InitializeComponent();
            Icon = ProgramImage.Icon;
            this.RefreshLanguage();
            this.RefreshUnit(sysUnit);
        }

        private void RefreshLanguage()
        {
            Text = Resource.cycleIR;
            this.lblCycleIRValue.Text = Resource.cycleIRValue;
            this.lblAuxDiffVolt.Text = Resource.auxDiffVolt;
            lblMainAuxDiffVolt.Text = Resource.mainAuxDiffVolt;
            this.lblDiffCurr.Text = Resource.diffCurr;
            // Plain headers, replaced moments later by RefreshUnit with unit-suffixed versions.
            colCurrH.HeaderText = Resource.currH;
            colCurrL.HeaderText = Resource.currL;
            colIR.HeaderText = Resource.cycleIRValue;
            this.lblCycleIRDelay.Text = Resource.JudgeDelay;
            
            this.btnOK.Text = Resource.ok;
            this.btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// 刷新单位
        /// </summary>
        /// <param name="sysUnit"></param>
        private void RefreshUnit(SystemUnit sysUnit)
        {
            this.labCycleIRUnit.Text = sysUnit.GetUnitStr(Common.Unit.type.ohm);
            this.labAuxDiffVoltUnit.Text = sysUnit.GetUnitStr(Common.Unit.type.volt);
            lblMainAuxDiffVoltUnit.Text = sysUnit.GetUnitStr(Common.Unit.type.volt);
            this.lblDiffCurrUnit.Text = sysUnit.GetUnitStr(Common.Unit.type.ampere);
            lblCycleIRDelayUnit.Text = sysUnit.GetUnitStr(Common.Unit.type.second);

            // Each header becomes the localized label followed by the unit text in parentheses,
            // using the unit string the unit system returns for amperes or ohms.
            colCurrL.HeaderText = Resource.currL + "(" + sysUnit.GetUnitStr(Common.Unit.type.ampere) + ")";
            colCurrH.HeaderText = Resource.currH + "(" + sysUnit.GetUnitStr(Common.Unit.type.ampere) + ")";
            colIR.HeaderText = Resource.cycleIRValue + "(" + sysUnit.GetUnitStr(Common.Unit.type.ohm) + ")";
        }

        private void CycleIRWnd_Load(object sender, EventArgs e)
        {
            // Read-only mode disables four of the five text boxes and the grid; the delay box is
            // not touched here.
            if (!EnableEdit)
            {
                txtAuxDiffVolt.Enabled = false;
                txtMainAuxDiffVolt.Enabled = false;
                txtCycleIR.Enabled = false;
                this.txtDiffCurr.Enabled = false;
                this.dataGridView1.ReadOnly = true;
            }

            // The grid always has exactly five rows, since the designer forbids adding or deleting
            // rows.
            this.dataGridView1.RowCount = 5;
            if (_CurrSection != null)
            {
                // Math.Min bounds the copy both ways: with 3 stored sections rows 0 to 2 are
                // filled and rows 3 and 4 stay blank, and with 7 sections only the first five are
                // shown. Values are converted from base units to display units.
                for (int i = 0; i < Math.Min(this.dataGridView1.RowCount, _CurrSection.ListSections.Count); i++)
                {
                    DataGridViewRow row = this.dataGridView1.Rows[i];
                    CycleIRCurrSectionItem secItem = _CurrSection.ListSections[i];
                    row.Cells[this.colCurrL.Index].Value = this._sysUnit.ToDisplayValue(secItem.CurrL, Unit.type.ampere);
                    row.Cells[this.colCurrH.Index].Value = this._sysUnit.ToDisplayValue(secItem.CurrH, Unit.type.ampere);
                    row.Cells[this.colIR.Index].Value = this._sysUnit.ToDisplayValue(secItem.IR, Unit.type.ohm);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // In read-only mode the button only closes the form, without setting DialogResult to
            // OK.
            if (EnableEdit)
            {
                if (string.IsNullOrWhiteSpace(this.txtCycleIR.Text))
                {
                    System.Windows.Forms.MessageBox.Show(Resource.cycleIrMustSet2);
                    return;
                }

                // Both voltage checks are skipped when the single-parameter flag is set.
                if (string.IsNullOrWhiteSpace(this.txtMainAuxDiffVolt.Text)  && !_EnalbeCycleIRSingleParam)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.cycleIrMustSet);
                    return;
                }

                if (string.IsNullOrWhiteSpace(this.txtAuxDiffVolt.Text) && !_EnalbeCycleIRSingleParam)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.cycleIrMustSet);
                    return;
                }

                CycleIRCurrSection currSec = new CycleIRCurrSection();
                // A row with any blank cell is skipped silently, not reported, so partly filled
                // rows are dropped.
                for (int i = 0; i < this.dataGridView1.RowCount; i++)
                {
                    DataGridViewRow row = this.dataGridView1.Rows[i];
                    if (IsEmpty(row.Cells[this.colCurrL.Index]) || IsEmpty(row.Cells[this.colCurrH.Index]) || IsEmpty(row.Cells[this.colIR.Index]))
                    {
                        continue;
                    }

                    CycleIRCurrSectionItem item = new CycleIRCurrSectionItem();
                    // Display text is converted to base units and narrowed to float.
                    item.CurrH = (float)this._sysUnit.ToBaseValue(row.Cells[this.colCurrH.Index].Value.ToString(), Unit.type.ampere);
                    item.CurrL = (float)this._sysUnit.ToBaseValue(row.Cells[this.colCurrL.Index].Value.ToString(), Unit.type.ampere);
                    item.IR = (float)this._sysUnit.ToBaseValue(row.Cells[this.colIR.Index].Value.ToString(), Unit.type.ohm);

                    // Equal bounds are rejected too: low 10 and high 10 fail. The message shows
                    // the 1-based row number, and returning here leaves the dialog open and
                    // CurrSection unchanged.
                    if (item.CurrH <= item.CurrL)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.upperLagerThenLower, i + 1));
                        return;
                    }

                    currSec.ListSections.Add(item);
                }

                // With every row blank, the previous section is kept rather than cleared.
                if (currSec.ListSections.Count > 0)
                {
                    this._CurrSection = currSec;
                }

                // Set before Close so a caller using ShowDialog receives OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            
            Close();
        }

        /// <summary>
        /// Treats a null value or text that is empty or only whitespace as blank.
        /// </summary>
        private bool IsEmpty(DataGridViewCell cell)
        {
            if(cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
            {
                return true;
            }

            return false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. Current columns accept integers, the impedance column
        /// accepts decimals, and the grid enters edit mode as soon as a cell is entered.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CycleIRWnd));
            this.lblDiffCurrUnit = new DevComponents.DotNetBar.LabelX();
            this.txtDiffCurr = new CommonCtrl.LimitTextBox();
            this.lblDiffCurr = new DevComponents.DotNetBar.LabelX();
            this.labAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.lblMainAuxDiffVoltUnit = new DevComponents.DotNetBar.LabelX();
            this.txtMainAuxDiffVolt = new CommonCtrl.LimitTextBox();
            this.lblMainAuxDiffVolt = new DevComponents.DotNetBar.LabelX();
            this.labCycleIRUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCycleIR = new CommonCtrl.LimitTextBox();
            this.lblCycleIRValue = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colCurrL = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colCurrH = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colIR = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.lblCycleIRDelayUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCycleIRDelay = new CommonCtrl.LimitTextBox();
            this.lblCycleIRDelay = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDiffCurrUnit
            // 
            this.lblDiffCurrUnit.AutoSize = true;
            this.lblDiffCurrUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDiffCurrUnit.Location = new System.Drawing.Point(303, 115);
            this.lblDiffCurrUnit.Name = "lblDiffCurrUnit";
            this.lblDiffCurrUnit.Size = new System.Drawing.Size(27, 20);
            this.lblDiffCurrUnit.TabIndex = 48;
            this.lblDiffCurrUnit.Text = "mA";
            // 
            // txtDiffCurr
            // 
            this.txtDiffCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDiffCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiffCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDiffCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDiffCurr.Location = new System.Drawing.Point(225, 114);
            this.txtDiffCurr.MaxLength = 7;
            this.txtDiffCurr.Name = "txtDiffCurr";
            this.txtDiffCurr.Size = new System.Drawing.Size(70, 23);
            this.txtDiffCurr.TabIndex = 47;
            this.txtDiffCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDiffCurr.TextEncode")));
            this.txtDiffCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.decimalNum;
            // 
            // lblDiffCurr
            // 
            this.lblDiffCurr.AutoSize = true;
            this.lblDiffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDiffCurr.Location = new System.Drawing.Point(76, 119);
            this.lblDiffCurr.Name = "lblDiffCurr";
            this.lblDiffCurr.Size = new System.Drawing.Size(44, 20);
            this.lblDiffCurr.TabIndex = 49;
            this.lblDiffCurr.Text = "电流差";
            // 
            // labAuxDiffVoltUnit
            // 
            this.labAuxDiffVoltUnit.AutoSize = true;
            this.labAuxDiffVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAuxDiffVoltUnit.Location = new System.Drawing.Point(303, 54);
            this.labAuxDiffVoltUnit.Name = "labAuxDiffVoltUnit";
            this.labAuxDiffVoltUnit.Size = new System.Drawing.Size(26, 20);
            this.labAuxDiffVoltUnit.TabIndex = 45;
            this.labAuxDiffVoltUnit.Text = "mV";
            // 
            // txtAuxDiffVolt
            // 
            this.txtAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAuxDiffVolt.Location = new System.Drawing.Point(225, 51);
            this.txtAuxDiffVolt.MaxLength = 7;
            this.txtAuxDiffVolt.Name = "txtAuxDiffVolt";
            this.txtAuxDiffVolt.Size = new System.Drawing.Size(70, 23);
            this.txtAuxDiffVolt.TabIndex = 44;
            this.txtAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAuxDiffVolt.TextEncode")));
            this.txtAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.decimalNum;
            // 
            // lblAuxDiffVolt
            // 
            this.lblAuxDiffVolt.AutoSize = true;
            this.lblAuxDiffVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuxDiffVolt.Location = new System.Drawing.Point(76, 54);
            this.lblAuxDiffVolt.Name = "lblAuxDiffVolt";
            this.lblAuxDiffVolt.Size = new System.Drawing.Size(68, 20);
            this.lblAuxDiffVolt.TabIndex = 46;
            this.lblAuxDiffVolt.Text = "辅助电压差";
            // 
            // lblMainAuxDiffVoltUnit
            // 
            this.lblMainAuxDiffVoltUnit.AutoSize = true;
            this.lblMainAuxDiffVoltUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMainAuxDiffVoltUnit.Location = new System.Drawing.Point(303, 82);
            this.lblMainAuxDiffVoltUnit.Name = "lblMainAuxDiffVoltUnit";
            this.lblMainAuxDiffVoltUnit.Size = new System.Drawing.Size(26, 20);
            this.lblMainAuxDiffVoltUnit.TabIndex = 42;
            this.lblMainAuxDiffVoltUnit.Text = "mV";
            // 
            // txtMainAuxDiffVolt
            // 
            this.txtMainAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMainAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMainAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMainAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMainAuxDiffVolt.Location = new System.Drawing.Point(225, 82);
            this.txtMainAuxDiffVolt.MaxLength = 7;
            this.txtMainAuxDiffVolt.Name = "txtMainAuxDiffVolt";
            this.txtMainAuxDiffVolt.Size = new System.Drawing.Size(70, 23);
            this.txtMainAuxDiffVolt.TabIndex = 41;
            this.txtMainAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMainAuxDiffVolt.TextEncode")));
            this.txtMainAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.decimalNum;
            // 
            // lblMainAuxDiffVolt
            // 
            this.lblMainAuxDiffVolt.AutoSize = true;
            this.lblMainAuxDiffVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMainAuxDiffVolt.Location = new System.Drawing.Point(76, 87);
            this.lblMainAuxDiffVolt.Name = "lblMainAuxDiffVolt";
            this.lblMainAuxDiffVolt.Size = new System.Drawing.Size(44, 20);
            this.lblMainAuxDiffVolt.TabIndex = 43;
            this.lblMainAuxDiffVolt.Text = "主辅差";
            // 
            // labCycleIRUnit
            // 
            this.labCycleIRUnit.AutoSize = true;
            this.labCycleIRUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCycleIRUnit.Location = new System.Drawing.Point(303, 24);
            this.labCycleIRUnit.Name = "labCycleIRUnit";
            this.labCycleIRUnit.Size = new System.Drawing.Size(28, 20);
            this.labCycleIRUnit.TabIndex = 39;
            this.labCycleIRUnit.Text = "mΩ";
            // 
            // txtCycleIR
            // 
            this.txtCycleIR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleIR.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleIR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleIR.Location = new System.Drawing.Point(225, 20);
            this.txtCycleIR.MaxLength = 7;
            this.txtCycleIR.Name = "txtCycleIR";
            this.txtCycleIR.Size = new System.Drawing.Size(70, 23);
            this.txtCycleIR.TabIndex = 38;
            this.txtCycleIR.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleIR.TextEncode")));
            this.txtCycleIR.TextInputType = CommonCtrl.LimitTextBox.InputType.decimalNum;
            // 
            // lblCycleIRValue
            // 
            this.lblCycleIRValue.AutoSize = true;
            this.lblCycleIRValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycleIRValue.Location = new System.Drawing.Point(76, 23);
            this.lblCycleIRValue.Name = "lblCycleIRValue";
            this.lblCycleIRValue.Size = new System.Drawing.Size(44, 20);
            this.lblCycleIRValue.TabIndex = 40;
            this.lblCycleIRValue.Text = "阻抗值";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(76, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 50;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(225, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 51;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCurrL,
            this.colCurrH,
            this.colIR});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(32, 183);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(331, 150);
            this.dataGridView1.TabIndex = 52;
            // 
            // colCurrL
            // 
            this.colCurrL.HeaderText = "电流下限";
            this.colCurrL.Name = "colCurrL";
            this.colCurrL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCurrL.TextInputType = CommonCtrl.LimitTextBox.InputType.integer;
            // 
            // colCurrH
            // 
            this.colCurrH.HeaderText = "电流上限";
            this.colCurrH.Name = "colCurrH";
            this.colCurrH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCurrH.TextInputType = CommonCtrl.LimitTextBox.InputType.integer;
            // 
            // colIR
            // 
            this.colIR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIR.HeaderText = "阻抗值";
            this.colIR.Name = "colIR";
            this.colIR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIR.TextInputType = CommonCtrl.LimitTextBox.InputType.decimalNum;
            // 
            // lblCycleIRDelayUnit
            // 
            this.lblCycleIRDelayUnit.AutoSize = true;
            this.lblCycleIRDelayUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycleIRDelayUnit.Location = new System.Drawing.Point(303, 149);
            this.lblCycleIRDelayUnit.Name = "lblCycleIRDelayUnit";
            this.lblCycleIRDelayUnit.Size = new System.Drawing.Size(24, 20);
            this.lblCycleIRDelayUnit.TabIndex = 54;
            this.lblCycleIRDelayUnit.Text = "ms";
            // 
            // txtCycleIRDelay
            // 
            this.txtCycleIRDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleIRDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleIRDelay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleIRDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleIRDelay.Location = new System.Drawing.Point(225, 148);
            this.txtCycleIRDelay.MaxLength = 7;
            this.txtCycleIRDelay.Name = "txtCycleIRDelay";
            this.txtCycleIRDelay.Size = new System.Drawing.Size(70, 23);
            this.txtCycleIRDelay.TabIndex = 53;
            this.txtCycleIRDelay.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleIRDelay.TextEncode")));
            this.txtCycleIRDelay.TextInputType = CommonCtrl.LimitTextBox.InputType.decimalNum;
            // 
            // lblCycleIRDelay
            // 
            this.lblCycleIRDelay.AutoSize = true;
            this.lblCycleIRDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycleIRDelay.Location = new System.Drawing.Point(76, 153);
            this.lblCycleIRDelay.Name = "lblCycleIRDelay";
            this.lblCycleIRDelay.Size = new System.Drawing.Size(56, 20);
            this.lblCycleIRDelay.TabIndex = 55;
            this.lblCycleIRDelay.Text = "判断延时";
            // 
            // CycleIRWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(395, 392);
            this.Controls.Add(this.lblCycleIRDelayUnit);
            this.Controls.Add(this.txtCycleIRDelay);
            this.Controls.Add(this.lblCycleIRDelay);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDiffCurrUnit);
            this.Controls.Add(this.txtDiffCurr);
            this.Controls.Add(this.lblDiffCurr);
            this.Controls.Add(this.labAuxDiffVoltUnit);
            this.Controls.Add(this.txtAuxDiffVolt);
            this.Controls.Add(this.lblAuxDiffVolt);
            this.Controls.Add(this.lblMainAuxDiffVoltUnit);
            this.Controls.Add(this.txtMainAuxDiffVolt);
            this.Controls.Add(this.lblMainAuxDiffVolt);
            this.Controls.Add(this.labCycleIRUnit);
            this.Controls.Add(this.txtCycleIR);
            this.Controls.Add(this.lblCycleIRValue);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CycleIRWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "回路阻抗";
            this.Load += new System.EventHandler(this.CycleIRWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls created in InitializeComponent and referenced by the handlers above.
        /// </summary>
        private LabelX lblDiffCurrUnit;
        private LimitTextBox txtDiffCurr;
        private LabelX lblDiffCurr;
        private LabelX labAuxDiffVoltUnit;
        private LimitTextBox txtAuxDiffVolt;
        private LabelX lblAuxDiffVolt;
        private LabelX lblMainAuxDiffVoltUnit;
        private LimitTextBox txtMainAuxDiffVolt;
        private LabelX lblMainAuxDiffVolt;
        private LabelX labCycleIRUnit;
        private LimitTextBox txtCycleIR;
        private LabelX lblCycleIRValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DataGridView dataGridView1;
        private DataGridViewLimitTextBoxColumn colCurrL;
        private DataGridViewLimitTextBoxColumn colCurrH;
        private DataGridViewLimitTextBoxColumn colIR;
        private LabelX lblCycleIRDelayUnit;
        private LimitTextBox txtCycleIRDelay;
        private LabelX lblCycleIRDelay;
    }
}
