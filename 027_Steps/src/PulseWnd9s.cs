/*
 * Edits one pulse step inside a dialog. The grid runs in virtual mode, so it keeps no data of its
 * own: it reads each cell from `_pulseStep.ListPulseItem` through `CellValueNeeded` and writes
 * edits back through `CellValuePushed`. A chart redraws the segments as a step line, and text
 * boxes edit the step's cycle count and time. The `_bLoading` flag stays set from construction
 * until `PulseWnd_Load` has run `Init`; while it is set, every change handler returns early, so
 * filling the controls in code never writes back into the step. The grid has 16 rows. Rows holding
 * segments are editable, plus one empty row after them for appending; all later rows are
 * read-only. The context menu, mode change and OK button keep that rule in force.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Common;
using Common.Resource;

using BTS9;
using BTS = BTS9.BTS;
using CommonCtrl;

namespace Steps
{
    public partial class PulseWnd9s : Form
    {
        // 不可编辑
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// Unit system used to convert every value between stored and displayed form, in `Init`, in
        /// the grid value events and in the column headers. Set it before the form loads.
        /// </summary>
        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }

        /// <summary>
        /// The form edits this object in place, not a copy, so it carries the user's changes
        /// however the form is closed. Only `DialogResult` tells an OK apart from the other ways of
        /// closing.
        /// </summary>
        public PulseStepValue9 PulseStep
        {
            get { return _pulseStep; }
            set { _pulseStep = value; }
        }

        /// <summary>
        /// Read in `PulseWnd_Load` to lock the controls, and in `btnOK_Click` to decide whether
        /// `DialogResult` becomes OK.
        /// </summary>
        bool _enableEdit = true;
        /// <summary>
        /// True from the constructor until the end of `PulseWnd_Load`. Handlers test it so that
        /// text, combo and cell values assigned during setup are not pushed back into `_pulseStep`.
        /// </summary>
        bool _bLoading = true;
        SystemUnit _sysUnit = new SystemUnit();
        PulseStepValue9 _pulseStep = new PulseStepValue9();
        /// <summary>
        /// Clipboard for the context menu. It holds clones made by Copy, and Insert clones them
        /// again, so pasting several times never makes two rows share one segment object.
        /// </summary>
        List<PulseSegment9> _listCopyObj = new List<PulseSegment9>();

        /// <summary>
        /// Passed to the variable picker opened by a double-click on a cell; the caller fills it
        /// in.
        /// </summary>
        public Dictionary<VarItem.Types, List<VarItem>> DicVarTypeItem = new Dictionary<VarItem.Types, List<VarItem>>();

        Dictionary<DataGridViewCell, ParamValueBase> DicDGVParam = new Dictionary<DataGridViewCell, ParamValueBase>();

        /// <summary>
        /// `_bLoading` is set before `InitializeComponent`, because the designer assigns values
        /// such as `txtCycleCount.Text`, which raise change events.
        /// </summary>
        public PulseWnd9s()
        {
            _bLoading = true;

            InitializeComponent();

            this.Icon = Common.ProgramImage.Icon;

            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized resources. Column headers are set
        /// later, in `RefreshColHead`, because they also need unit strings from `_sysUnit`.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Resource.pulse;

            // 脉冲模式
            lblMode.Text = Resource.PulseMode;

            // 周期
            rBtnCycleCount.Text = Resource.CycleCnd;

            // 脉冲时间
            rBtnPulseTime.Text = Resource.pulseTime;

            // 周期记录间隔
            lblPulseCycleRecGaps.Text = Resource.CylePerRcrd;

            // 预览
            lblPreview.Text = Resource.preview;

            // 确定
            btnOK.Text = Resource.ok;

            // 取消
            btnCancel.Text = Resource.cancel;

            // pulseNoteMsg
            pulseNoteMsg.Text = Resource.pulseNoteMsg;

            // 复制
            MenuItemCopy.Text = Resource.copy;

            // 插入
            MenuItemInsert.Text = Resource.insert;

            // 删除当前行
            MenuItemDelRow.Text = Resource.deleteSelectRow;

            // 删除所有行
            MenuItemDelAll.Text = Resource.deleteAllRow;
        }

        /// <summary>
        /// Fills the mode list, sizes the grid and sets each row's editable state from the segment
        /// count. For example, with 3 segments, rows 0 to 2 show values, row 3 is an empty editable
        /// slot, and rows 4 to 15 are read-only. It runs while `_bLoading` is still true.
        /// </summary>
        private void Init()
        {
            List<string> listModes = PulseStepValue9.GetAllPulseModesStr();

            comboBoxMode.Items.Clear();
            foreach (string strMode in listModes)
            {
                comboBoxMode.Items.Add(strMode);
            }

            // Selecting the current mode here does not reach the confirm dialog in
            // `comboBoxMode_SelectedIndexChanged`, because `_bLoading` is still set.
            comboBoxMode.Text = BTS.Text(_pulseStep.PulseMode);

            // 16 is the segment capacity. `MenuItemInsert_Click` checks against `RowCount` and
            // shows 16 in its overflow message.
            dataGridView1.RowCount = 16;
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                DataGridViewRow dgr = dataGridView1.Rows[i];
                if (i < _pulseStep.ListPulseItem.Count)
                {
                    dgr.ReadOnly = false;
                    PulseSegment9 pulseOne = _pulseStep.ListPulseItem[i];

                    // In virtual mode this assignment raises `CellValuePushed`, which returns at
                    // once while loading. What is shown afterwards comes from `CellValueNeeded`.
                    // Values go through `_sysUnit` with the mode's unit type at 0.0001 precision.
                    dgr.Cells[colMode.Index].Value = pulseOne.Mode.GetValue(_sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, false), 0.0001f);
                    dgr.Cells[colWidth.Index].Value = pulseOne.Width;
                    dgr.Cells[colVolteUpLimit.Index].Value = pulseOne.VoltH.GetValue(_sysUnit, Common.Unit.type.Float, 0.0001f);
                    dgr.Cells[colVolteLowLimit.Index].Value = pulseOne.VoltL.GetValue(_sysUnit, Common.Unit.type.Float, 0.0001f);
                    dgr.Cells[colUpLimit.Index].Value = pulseOne.Upper.GetValue(_sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, true), 0.0001f);
                    dgr.Cells[colLowLimit.Index].Value = pulseOne.Lower.GetValue(_sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, true), 0.0001f);
                    dgr.Cells[colCutoffVolt.Index].Value = pulseOne.CutoffVolt.GetValue(_sysUnit, Common.Unit.type.Float, 0.0001f);

                    RefreshRowCellBackColor(dgr);
                }
                else if (i == _pulseStep.ListPulseItem.Count)
                {
                    dgr.ReadOnly = false;
                    RefreshRowCellBackColor(dgr);
                }
                else
                {
                    dgr.ReadOnly = true;
                    RefreshRowCellBackColor(dgr);
                }
            }
            // Sets a current cell so that the context menu and Insert have a row index to work
            // from right away.
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];

            RefreshCycleAndTime();

            // 周期记录间隔
            txtPulseCycleRecGaps.Text = _pulseStep.CylePerRcrd;

            // Starts in cycle-count mode: its text box is enabled and the time box is disabled.
            rBtnCycleCount_Click(rBtnCycleCount, new EventArgs());

            RefreshCurver();
        }

        /// <summary>
        /// Copies the row's `ReadOnly` onto every cell between the index column and the last (fill)
        /// column, and colours them grey when locked or white when editable. Callers set
        /// `row.ReadOnly` first and then call this. A null row is ignored; exceptions are only
        /// logged.
        /// </summary>
        private void RefreshRowCellBackColor(DataGridViewRow row)
        {
            try
            {
                if (row == null)
                {
                    return;
                }

                int colCount = row.Cells.Count;

                Color BackColor = row.ReadOnly ? SystemColors.Control : SystemColors.Window;
                // The loop runs j from 1 to `colCount - 2`, which leaves out the first column
                // (`colIndex`) and the last (`colFill`).
                for (int j = 1; j < colCount - 1; j++)
                {
                    row.Cells[j].Style.BackColor = BackColor;
                    row.Cells[j].ReadOnly = row.ReadOnly;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 刷新周期和时长

        /// <summary>
        /// Reloads both boxes from `_pulseStep`. Once loading is over, setting `txtCycleCount.Text`
        /// raises `txtCycleCount_TextChanged`, which writes `CycleCount` back and recomputes the
        /// time text.
        /// </summary>
        private void RefreshCycleAndTime()
        {
            // 周期
            txtCycleCount.Text = _pulseStep.CycleCount;

            // 脉冲时间
            txtPulseTime.Text = _pulseStep.GetTime();
        }

        #endregion

        /// <summary>
        /// Order matters here. `Init` fills the data, headers come next, then the optional lock,
        /// and only then is `_bLoading` cleared. If anything throws before that, the exception is
        /// logged and `_bLoading` stays true, so the handlers remain inert.
        /// </summary>
        private void PulseWnd_Load(object sender, EventArgs e)
        {
            try
            {
                Init();

                RefreshColHead();

                // 当不可编辑状态,不允许编辑
                if (!_enableEdit)
                {
                    // Disables grid editing. Double-clicking a cell still opens the variable
                    // picker.
                    dataGridView1.ReadOnly = true;

                    rBtnCycleCount.Enabled = false;

                    rBtnPulseTime.Enabled = false;

                    comboBoxMode.Enabled = false;

                    Control[] ctrls = new Control[]
                    {
                        txtCycleCount,
                        txtPulseTime,
                        txtPulseCycleRecGaps
                    };
                    foreach (Control ctrl in ctrls)
                    {
                        ctrl.Enabled = false;
                    }
                }

                _bLoading = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Builds headers that carry the unit chosen in `_sysUnit`. The width column always shows
        /// its fixed ms.μs label.
        /// </summary>
        private void RefreshColHead()
        {
            try
            {
                colWidth.HeaderText = String.Format("{0}(ms.μs)", Resource.pulseWidth);

                colVolteUpLimit.HeaderText = String.Format("{0}({1})", Resource.VoltH, _sysUnit.GetUnitStr(Common.Unit.type.Float));

                colVolteLowLimit.HeaderText = String.Format("{0}({1})", Resource.VoltL, _sysUnit.GetUnitStr(Common.Unit.type.Float));

                colCutoffVolt.HeaderText = String.Format("{0}({1})", Resource.cutoffVolt, _sysUnit.GetUnitStr(Common.Unit.type.Float));

                RefreshModeColHead();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The value column is named after the current pulse mode, with that mode's unit. It is
        /// called again when the mode changes, and the chart title follows whatever this sets.
        /// </summary>
        private void RefreshModeColHead()
        {
            try
            {
                string unit = "";

                colMode.HeaderText = String.Format("{0}({1})", BTS.Text(_pulseStep.PulseMode),
                    _sysUnit.GetUnitStr(BTS.GetUnitType(_pulseStep.PulseMode, false)));

                // 因为充电上下限是绝对值，如果全部按照当前显示单位，会出现单位显示有误问题。故按照全局单位来。

                unit = _sysUnit.GetUnitStr(Common.Unit.type.Current);
                colUpLimit.HeaderText = String.Format("{0}({1})", Resource.currH, unit);
                colLowLimit.HeaderText = String.Format("{0}({1})", Resource.currL, unit);

                // The chart title reads as "value header/width header".
                chart1.Titles[0].Text = string.Format("{0}/{1}", colMode.HeaderText, colWidth.HeaderText);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the preview as a step line. Each segment adds one point at its end time: x is
        /// the running sum of widths, and y is the segment's value. The whole sequence repeats
        /// `numericUpDownPreview.Value` times. For example, widths 10 and 5 with values 100 and
        /// -50, repeated twice, give (10,100) (15,-50) (25,100) (30,-50).
        /// </summary>
        private void RefreshCurver()
        {
            try
            {
                chart1.Series["Series1"].Points.Clear();

                double x = 0;
                List<double> listMode = new List<double>();
                List<double> listWidth = new List<double>();
                foreach (PulseSegment9 pulseOne in _pulseStep.ListPulseItem)
                {
                    
                    // 脉宽
                    double dWidth;
                    // A width that fails to parse counts as 0, so that segment adds no length on
                    // the x axis.
                    double.TryParse(pulseOne.Width, out dWidth);

                    // 电流
                    double modde = 0;
                    // A value bound to a variable has no number to plot, so it is drawn as 0.
                    if (!pulseOne.Mode.IsVar)
                    {
                        double.TryParse(pulseOne.Mode.Text, out modde);
                    }

                    listWidth.Add(dWidth);
                    listMode.Add(modde);
                }

                // The preview count is limited to 1–1000 by the designer settings of
                // `numericUpDownPreview`.
                for (int i = 0; i < numericUpDownPreview.Value; i++)
                {
                    for (int j = 0; j < listMode.Count; j++)
                    {
                        chart1.Series["Series1"].Points.AddXY(x + listWidth[j], listMode[j]);
                        x = x + listWidth[j];
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #region DataGridView

        /// <summary>
        /// Called by the virtual-mode grid for every cell it paints. The index column shows the row
        /// number starting at 1. Rows at or beyond the segment count are blank. Other cells show
        /// the bound variable name when the cell's `Tag` holds a `ParamValueBase`; otherwise they
        /// show the segment value converted with `_sysUnit` to 0.0001 precision.
        /// </summary>
        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Nothing is supplied while loading, so cells display whatever `Init` assigned.
                if (_bLoading)
                {
                    return;
                }

                if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.ColumnIndex == colFill.Index)
                {
                    return;
                }

                ParamValueBase pVar = null;

                if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is ParamValueBase)
                {
                    pVar = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as ParamValueBase;
                }

                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else
                {
                    string sValue = string.Empty;

                    // Covers the empty append row and the read-only rows below it.
                    if (e.RowIndex >= _pulseStep.ListPulseItem.Count)
                    {
                        e.Value = sValue;
                        return;
                    }
                    PulseSegment9 pulseOne = _pulseStep.ListPulseItem[e.RowIndex];

                    if (e.ColumnIndex == colMode.Index)
                    {
                        if (pVar != null)
                        {
                            e.Value = pVar.VarName;
                        }
                        else
                        {
                            e.Value = pulseOne.Mode.GetValue(_sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, false), 0.0001f);
                        }
                    }
                    else if (e.ColumnIndex == colWidth.Index)
                    {
                        // Width is stored and shown as the raw string, without unit conversion or
                        // variable lookup. Double-clicking never binds a variable to this column.
                        e.Value = pulseOne.Width;
                    }
                    else if (e.ColumnIndex == colVolteUpLimit.Index)
                    {
                        if (pVar != null)
                        {
                            e.Value = pVar.VarName;
                        }
                        else
                        {
                            e.Value = pulseOne.VoltH.GetValue(_sysUnit, Common.Unit.type.Float, 0.0001f);
                        }
                    }
                    else if (e.ColumnIndex == colVolteLowLimit.Index)
                    {
                        if (pVar != null)
                        {
                            e.Value = pVar.VarName;
                        }
                        else
                        {
                            e.Value = pulseOne.VoltL.GetValue(_sysUnit, Common.Unit.type.Float, 0.0001f);
                        }
                    }
                    else if (e.ColumnIndex == colUpLimit.Index)
                    {
                        if (pVar != null)
                        {
                            e.Value = pVar.VarName;
                        }
                        else
                        {
                            // Upper and lower current limits use the mode's limit unit type
                            // (`true`), which is not the type used by the value column.
                            e.Value = pulseOne.Upper.GetValue(_sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, true), 0.0001f);
                        }
                    }
                    else if (e.ColumnIndex == colLowLimit.Index)
                    {
                        if (pVar != null)
                        {
                            e.Value = pVar.VarName;
                        }
                        else
                        {
                            e.Value = pulseOne.Lower.GetValue(_sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, true), 0.0001f);
                        }
                    }
                    else if (e.ColumnIndex == colCutoffVolt.Index)
                    {
                        if (pVar != null)
                        {
                            e.Value = pVar.VarName;
                        }
                        else
                        {
                            e.Value = pulseOne.CutoffVolt.GetValue(_sysUnit, Common.Unit.type.Float, 0.0001f);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes one edited cell into its segment. Text that parses as a number replaces any bound
        /// variable by clearing the cell `Tag`. Non-numeric text keeps the variable stored in
        /// `Tag`, if there is one. Editing the row just past the last segment creates and appends a
        /// new segment. The next row is then unlocked once the required values are present, and the
        /// chart is redrawn.
        /// </summary>
        private void dataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (_bLoading)
                {
                    return;
                }

                if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.ColumnIndex == colFill.Index || e.ColumnIndex == colIndex.Index)
                {
                    return;
                }

                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }

                double outVal;
                // The parse only decides between a literal number and a variable reference. The
                // value itself is stored as the original string.
                bool bDotIn = double.TryParse(strValue, out outVal);

                ParamValueBase pVar = null;

                if (!bDotIn)
                {
                    if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is ParamValueBase)
                    {
                        pVar = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as ParamValueBase;
                    }
                }
                else
                {
                    // A typed number wins over a variable chosen earlier, so the `Tag` is dropped
                    // and `CellValueNeeded` will show the number.
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = null;
                }

                // 刷新变量
                PulseSegment9 pulseSetp = null;
                // Only the empty slot at index Count is editable past the list, so `Add` places
                // the new segment at the edited row's index. For example, with 3 segments, editing
                // row 3 appends the segment at index 3.
                if (_pulseStep.ListPulseItem.Count > e.RowIndex)
                {
                    pulseSetp = _pulseStep.ListPulseItem[e.RowIndex];
                }
                else
                {
                    pulseSetp = new PulseSegment9();
                    _pulseStep.ListPulseItem.Add(pulseSetp);
                }

                // 电流
                if (e.ColumnIndex == colMode.Index)
                {
                    if (pVar != null)
                    {
                        pulseSetp.Mode = pVar;
                    }
                    else
                    {
                        pulseSetp.Mode.SetValue(strValue, _sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, false));
                    }

                    // 确保全部单元一致
                    bool bUNumber = _pulseStep.ListPulseItem[0].IsUNumber();

                    // The flag read from segment 0 is applied to the other segments. Editing row 0
                    // pushes it to every segment; editing any other row only makes that row follow
                    // segment 0. Rows reported as changed are invalidated so they repaint through
                    // `CellValueNeeded`.
                    if (e.RowIndex == 0)
                    {
                        for (int i = _pulseStep.ListPulseItem.Count, j = 0; j < i; j++)
                        {
                            bool bChange;
                            _pulseStep.ListPulseItem[j].SetUNumber(bUNumber, out bChange);

                            if (bChange)
                            {
                                dataGridView1.InvalidateRow(j);
                            }
                        }
                    }
                    else
                    {
                        bool bChange;
                        pulseSetp.SetUNumber(bUNumber, out bChange);

                        if (bChange)
                        {
                            dataGridView1.InvalidateRow(e.RowIndex);
                        }
                    }
                }
                // 脉冲宽度
                else if (e.ColumnIndex == colWidth.Index)
                {
                    // Width changes alter the step's time, so both the cycle and time boxes are
                    // reloaded.
                    pulseSetp.Width = strValue;
                    RefreshCycleAndTime();
                }
                // 电压上限
                else if (e.ColumnIndex == colVolteUpLimit.Index)
                {
                    if (pVar != null)
                    {
                        pulseSetp.VoltH = pVar;
                    }
                    else
                    {
                        pulseSetp.VoltH.SetValue(strValue, _sysUnit, Common.Unit.type.Float);
                    }
                }
                // 电压下限
                else if (e.ColumnIndex == colVolteLowLimit.Index)
                {
                    if (pVar != null)
                    {
                        pulseSetp.VoltL = pVar;
                    }
                    else
                    {
                        pulseSetp.VoltL.SetValue(strValue, _sysUnit, Common.Unit.type.Float);
                    }
                }
                // 电流上限
                else if (e.ColumnIndex == colUpLimit.Index)
                {
                    if (pVar != null)
                    {
                        pulseSetp.Upper = pVar;
                    }
                    else
                    {
                        pulseSetp.Upper.SetValue(strValue, _sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, true));
                    }
                }
                // 电流下限
                else if (e.ColumnIndex == colLowLimit.Index)
                {
                    if (pVar != null)
                    {
                        pulseSetp.Lower = pVar;
                    }
                    else
                    {
                        pulseSetp.Lower.SetValue(strValue, _sysUnit, BTS.GetUnitType(_pulseStep.PulseMode, true));
                    }
                }
                // 截止电压
                else if (e.ColumnIndex == colCutoffVolt.Index)
                {
                    if (pVar != null)
                    {
                        pulseSetp.CutoffVolt = pVar;
                    }
                    else
                    {
                        pulseSetp.CutoffVolt.SetValue(strValue, _sysUnit, Common.Unit.type.Float);
                    }
                }

                // 刷新可编辑
                if (e.RowIndex == _pulseStep.ListPulseItem.Count - 1 && //最后一个发生变化
                    pulseSetp.RequiredHaveValue() &&
                    dataGridView1.RowCount > _pulseStep.ListPulseItem.Count)
                {
                    // Unlocks the row right after the last segment. For example, with 3 segments
                    // now complete, row 3 becomes the editable append slot. The `RowCount` check
                    // stops this at the 16-row limit.
                    DataGridViewRow row = dataGridView1.Rows[_pulseStep.ListPulseItem.Count];
                    row.ReadOnly = false;
                    RefreshRowCellBackColor(row);
                }

                // The chart is redrawn only once the edited segment has its required values.
                if (pulseSetp.RequiredHaveValue())
                {
                    RefreshCurver();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Subscribing to `DataError` keeps the grid from showing its default error dialog. Errors
        /// are dropped here.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion

        #region 右键菜单

        /// <summary>
        /// Enables items from the state of the current row. A read-only row disables all three
        /// items. Insert also needs something on the clipboard and at most one selected row,
        /// because pasting happens at a single position. Delete-all is never disabled here.
        /// </summary>
        private void menuOnList_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentCell != null &&
                    !dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].ReadOnly)
                {
                    // 复制
                    MenuItemCopy.Enabled = true;

                    // 删除
                    MenuItemDelRow.Enabled = true;

                    // 插入
                    if (_listCopyObj.Count > 0 &&
                        dataGridView1.SelectedRows.Count <= 1)
                    {
                        MenuItemInsert.Enabled = true;
                    }
                    else
                    {
                        MenuItemInsert.Enabled = false;
                    }
                }
                else
                {
                    MenuItemDelRow.Enabled = false;
                    MenuItemInsert.Enabled = false;
                    MenuItemCopy.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("menuOnList_Opening " + ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the clipboard with clones of the selected segments that hold values. It stops
        /// at the first selected row that has no segment behind it.
        /// </summary>
        private void MenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentCell == null)
                {
                    return;
                }

                _listCopyObj.Clear();

                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridView1, true);
                foreach (KeyValuePair<int, DataGridViewRow> item in dicRow)
                {
                    if (_pulseStep.ListPulseItem.Count <= item.Key)
                    {
                        break;
                    }

                    if (_pulseStep.ListPulseItem[item.Key].HaveValue())
                    {
                        _listCopyObj.Add(_pulseStep.ListPulseItem[item.Key].Clone());
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pastes the clipboard at the current row in copied order, pushing later segments down.
        /// Before that, it checks capacity: an empty last segment is counted as reused. For
        /// example, 15 segments with an empty last one plus 2 copied gives 16, which fits; 15
        /// filled plus 2 gives 17, which is refused. The check is skipped when the list is empty.
        /// </summary>
        private void MenuItemInsert_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentCell == null ||
                    _listCopyObj.Count <= 0)
                {
                    return;
                }

                bool bOverFlow = false;
                int num = 0;
                if (_pulseStep.ListPulseItem.Count > 0)
                {
                    if (!_pulseStep.ListPulseItem.Last().HaveValue()) //最后一行是空的
                    {
                        num = _pulseStep.ListPulseItem.Count + _listCopyObj.Count - 1;
                    }
                    else
                    {
                        num = _pulseStep.ListPulseItem.Count + _listCopyObj.Count;
                    }

                    if (num > dataGridView1.RowCount)
                    {
                        bOverFlow = true;
                    }
                }

                if (bOverFlow)
                {
                    // 16 matches the row count set in `Init`.
                    System.Windows.Forms.MessageBox.Show(String.Format(Resource1.InsertErr, 16), Resource.warning,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    return;
                }

                int iCurrRowIdx = dataGridView1.CurrentCell.RowIndex;
                int iRow = iCurrRowIdx;

                // 插入新数据
                num = _listCopyObj.Count;
                for (int i = 0; i < num; i++)
                {
                    iRow = iCurrRowIdx + i;
                    // `Clone` is called again so that each paste gets its own segment objects.
                    _pulseStep.ListPulseItem.Insert(iRow, _listCopyObj[i].Clone());
                }

                // Drops any segments pushed past the last grid row.
                while (_pulseStep.ListPulseItem.Count > dataGridView1.RowCount)
                {
                    _pulseStep.ListPulseItem.RemoveAt(_pulseStep.ListPulseItem.Count - 1);
                }

                // 不正常的列表
                if (_pulseStep.ListPulseItem.Count < 0)
                {
                    return;
                }

                // 刷新显示
                num = dataGridView1.RowCount;
                // The list cannot be empty here, because the insert added at least one segment.
                // Whether the last segment is filled decides which row becomes the editable slot.
                bool bLastFill = _pulseStep.ListPulseItem[_pulseStep.ListPulseItem.Count - 1].HaveValue();

                // Works from the bottom up to the insert point and recomputes each row's state. A
                // row is editable if it holds a filled segment, if it is the slot after a filled
                // last segment, or if it is the unfilled last segment itself. Only rows whose
                // state changes are recoloured.
                for (int i = num - 1; i >= iCurrRowIdx; i--)
                {
                    DataGridViewRow dgr = dataGridView1.Rows[i];
                    bool bReadOnly = true;
                    if ((_pulseStep.ListPulseItem.Count > i && _pulseStep.ListPulseItem[i].HaveValue()) ||
                        (bLastFill && i == _pulseStep.ListPulseItem.Count) ||
                        (!bLastFill && i == _pulseStep.ListPulseItem.Count - 1))
                    {
                        bReadOnly = false;
                    }

                    if (dgr.ReadOnly != bReadOnly)
                    {
                        dgr.ReadOnly = bReadOnly;
                        RefreshRowCellBackColor(dgr);
                    }
                }

                RefreshCurver();
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Asks first, then removes the segments of the selected rows. It then resets the rows from
        /// the new segment count down: the first becomes the editable slot if the list is empty or
        /// its previous segment has values, and every later row is locked. For example, removing 2
        /// of 5 segments leaves row 3 editable and rows 4 to 15 read-only.
        /// </summary>
        private void MenuItemDelRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.MessageBox.Show(Resource.makeSureDelete, Resource.ask,
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                Dictionary<int, DataGridViewRow> dicRow = NetCommWnd.GetSelectRow(dataGridView1, false);
                if (dicRow.Count <= 0)
                {
                    return;
                }

                // 删除逗留列表数据
                foreach (KeyValuePair<int, DataGridViewRow> item in dicRow)
                {
                    if (_pulseStep.ListPulseItem.Count > item.Key)
                    {
                        _pulseStep.ListPulseItem.RemoveAt(item.Key);
                    }
                }

                // 刷新显示
                int num = dataGridView1.RowCount;

                // 依然保留最后一个可编辑的脉冲
                int idx = _pulseStep.ListPulseItem.Count;

                for (int i = idx; i < num; i++)
                {
                    DataGridViewRow dgr = dataGridView1.Rows[i];
                    // The `i == 0` test comes first, so an empty list never reads index -1.
                    if (i == idx && (i == 0 || _pulseStep.ListPulseItem[idx - 1].HaveValue()))
                    {
                        dgr.ReadOnly = false;
                    }
                    else
                    {
                        dgr.ReadOnly = true;
                    }

                    RefreshRowCellBackColor(dgr);
                }

                RefreshCurver();
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// After confirmation, clears every segment and returns the grid to its starting layout:
        /// only row 0 is editable.
        /// </summary>
        private void MenuItemDelAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.MessageBox.Show(Resource.makeSureDelete, Resource.ask,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                _pulseStep.ListPulseItem.Clear();

                // 刷新显示
                int num = dataGridView1.RowCount;

                for (int i = 0; i < num; i++)
                {
                    DataGridViewRow dgr = dataGridView1.Rows[i];
                    if (i == 0)
                    {
                        dgr.ReadOnly = false;
                    }
                    else
                    {
                        dgr.ReadOnly = true;
                    }

                    RefreshRowCellBackColor(dgr);
                }

                RefreshCurver();
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Each keystroke stores the cycle count and shows the step's recomputed time.
        /// </summary>
        private void txtCycleCount_TextChanged(object sender, EventArgs e)
        {
            if (_bLoading)
            {
                return;
            }

            // 周期
            _pulseStep.CycleCount = txtCycleCount.Text;

            // 脉冲时间
            txtPulseTime.Text = _pulseStep.GetTime();
        }

        /// <summary>
        /// The typed time is applied only when focus leaves the box, not on each keystroke.
        /// `_pulseStep.SetTime` updates the step, and both boxes are then reloaded from it. This is
        /// the path used when the pulse-time radio button is selected.
        /// </summary>
        private void txtPulseTime_Leave(object sender, EventArgs e)
        {
            if (_bLoading)
            {
                return;
            }

            _pulseStep.SetTime(txtPulseTime.Text);
            RefreshCycleAndTime();
        }

        /// <summary>
        /// Switching mode clears all segments, after the user confirms. If the user declines, the
        /// old text is put back; that raises this event again, which then stops at the equality
        /// check below. The headers are rebuilt for the new mode's unit.
        /// </summary>
        private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_bLoading)
                {
                    return;
                }

                // 清除之前的记录
                if (BTS.TextToPulseModes(comboBoxMode.Text) == _pulseStep.PulseMode)
                {
                    return;
                }

                if (System.Windows.Forms.MessageBox.Show(Resource.ChangeModeDelData, Resource.warning, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                    != System.Windows.Forms.DialogResult.Yes)
                {
                    // Restores the previous selection without changing `_pulseStep`.
                    comboBoxMode.Text = BTS.Text(_pulseStep.PulseMode);
                    return;
                }

                _pulseStep.PulseMode = BTS.TextToPulseModes(comboBoxMode.Text);
                RefreshModeColHead();

                _pulseStep.ListPulseItem.Clear();

                // 刷新显示
                int num = dataGridView1.RowCount;

                for (int i = 0; i < num; i++)
                {
                    DataGridViewRow dgr = dataGridView1.Rows[i];
                    if (i == 0)
                    {
                        dgr.ReadOnly = false;
                    }
                    else
                    {
                        dgr.ReadOnly = true;
                    }

                    RefreshRowCellBackColor(dgr);
                }

                RefreshCurver();
                dataGridView1.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Redraws the preview with the new repeat count.
        /// </summary>
        private void numericUpDownPreview_ValueChanged(object sender, EventArgs e)
        {
            if (_bLoading)
            {
                return;
            }

            RefreshCurver();
        }

        /// <summary>
        /// Only one of the cycle-count and time boxes is enabled at a time. The chosen button
        /// decides which value the user enters; the other value is derived from it.
        /// </summary>
        private void rBtnCycleCount_Click(object sender, EventArgs e)
        {
            rBtnCycleCount.Checked = true;
            txtCycleCount.Enabled = true;

            rBtnPulseTime.Checked = false;
            txtPulseTime.Enabled = false;
        }

        private void rBtnPulseTime_Click(object sender, EventArgs e)
        {
            rBtnCycleCount.Checked = false;
            txtCycleCount.Enabled = false;

            rBtnPulseTime.Checked = true;
            txtPulseTime.Enabled = true;
        }

        /// <summary>
        /// Checks the cycle count, the record interval and every segment before closing. An empty
        /// or unparsable number becomes 0 through `TryParse`. For example, a blank cycle count is
        /// 0, which passes the maximum check; a record interval of 200 with 100 cycles is rejected.
        /// Each segment needs non-blank value text and a width, and the message reports the row
        /// starting at 1.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // 周期
                ulong dCycle;
                ulong.TryParse(txtCycleCount.Text, out dCycle);

                if (dCycle > BTS.eCnst_MaxLoopCountInStepPulse)
                {
                    System.Windows.Forms.MessageBox.Show(String.Format(Resource1.CycleCntMustBeLessThan, BTS.eCnst_MaxLoopCountInStepPulse), Resource.error,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                // 周期记录间隔
                ulong dLine;
                ulong.TryParse(txtPulseCycleRecGaps.Text, out dLine);

                if (dLine > dCycle)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.CylePerRcrdErr, Resource.error,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                for (int i = _pulseStep.ListPulseItem.Count, j = 0; j < i; j++)
                {
                    PulseSegment9 pulse = _pulseStep.ListPulseItem[j];
                    if (String.IsNullOrWhiteSpace(pulse.Mode.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format(Resource2.LineIsEmpty, colMode.HeaderText, j + 1), Resource.error,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                    else if (String.IsNullOrWhiteSpace(pulse.Width))
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format(Resource2.LineIsEmpty, colWidth.HeaderText, j + 1), Resource.error,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }
                }

                // In read-only use the form closes without setting OK.
                if (_enableEdit)
                {
                    DialogResult = DialogResult.OK;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The form closes without setting `DialogResult`. Edits already made to `_pulseStep`
        /// remain in it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 双击某个单元格
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Every column except the index and width columns can be bound to a user variable.
            // Only variables of float type are accepted. The chosen variable is stored in the
            // cell's `Tag`, and its name is written as the cell value. In virtual mode that write
            // goes through `CellValuePushed`, where the non-numeric name makes the handler take
            // the variable from `Tag`.
            try
            {
                if (e.ColumnIndex != colIndex.Index && e.ColumnIndex != colWidth.Index)
                {
                    VarListWnd dlg = new VarListWnd(new Point())
                    {
                        VarType = ViewGlobalPrt.Step9VarType.VarMangerType,
                        DicVarTypeItem = DicVarTypeItem
                    };

                    dlg.ShowDialog();
                    VarItem item = dlg._CurrVarItem;
                    if (item != null &&
                        item.ValueType != Common.ValueType.Type.Float)
                    {
                        System.Windows.Forms.MessageBox.Show(String.Format(Resource1.CustomValueIsNotFloat, item.Name), Resource.error,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return;
                    }

                    VarParam param = new VarParam(item);
                    ParamValueBase pParam = new ParamValueBase();
                    pParam.SetValue(param);

                    // `Tag` is set before `Value` because `CellValuePushed` reads the `Tag` while
                    // handling the pushed name.
                    dataGridView1.CurrentCell.Tag = pParam;
                    dataGridView1.CurrentCell.Value = pParam.VarName;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtPulseOneCurr_MouseDoubleClick Exception:" + ex.ToString());
            }
        }
    }
}
