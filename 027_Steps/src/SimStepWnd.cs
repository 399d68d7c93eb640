/*
 * Backs a dialog that edits one simulation step's parameters, taking the data either from a txt or
 * Excel file or from a list stored in the step itself. On Load the combo boxes are filled and
 * SetSimParam copies SimParam into the controls. File reads go through LoadSimFile, which fills
 * the text rows shown in the virtual grid and the numeric rows drawn by UpdateCurve. On OK,
 * OnApplay validates the inputs and rereads the file over the chosen rows; only if that passes
 * does GetSimParam write the controls back into SimParam for the caller. However the window
 * closes, the current combo selections are stored in BTSStatus as defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Common;
using Resource = Common.Resource;
using DevComponents.DotNetBar;
using System.Windows.Forms.DataVisualization.Charting;

namespace Steps
{
    public partial class SimStepWnd : Form
    {
        public SystemUnit SystemUnit { get => systemUnit; set => systemUnit = value; }
        /// <summary>
        /// Set by the caller before the dialog is shown so Load can copy it into the controls;
        /// after OK it holds the edited values, and if it was null GetSimParam creates a new
        /// instance.
        /// </summary>
        public SimStepParam SimParam { get { return _simParam; } set { _simParam = value; } }
        SystemUnit systemUnit = new SystemUnit();
        SimStepParam _simParam = null;
        /// <summary>
        /// Starts as true and is replaced in the constructor; txtSimPath_TextChanged reads it to
        /// decide whether the Excel column boxes may be enabled.
        /// </summary>
        bool m_bReadOnly = true;

        /// <summary>
        /// Numeric rows used by the curve, by the empty-data check in OnApplay and as the list
        /// stored into SimParam; rows whose time or value text is blank are left out of it.
        /// </summary>
        List<SimDataItem> _listData = new List<SimDataItem>();
        /// <summary>
        /// Text rows as read from the file or copied from the stored list; the virtual grid and the
        /// export read these, so they can hold more rows than _listData.
        /// </summary>
        List<SimDataItemStr> _listDataStr = new List<SimDataItemStr>();

        public SimStepWnd(bool bReadOnly)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Runs before Load, so the controls are already enabled or disabled when SetSimParam
            // fills them.
            SetReadOnly(bReadOnly);
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新界面语言
        /// </summary>
        void RefreshLanguage()
        {
            // Replaces the Designer's fixed Chinese texts with resource strings; the value unit
            // and value column labels are set again by cmbSimMode_SelectedIndexChanged whenever
            // the mode changes.
            Text = Resource.Resource.SIM;
            lblSimPath.Text = Resource.Resource.simFilePath + ":";
            lblBeginRow.Text = Resource.Resource.StartRow + ":";
            lblEndRow.Text = Resource.Resource.endRow + ":";
            lblOverride.Text = Resource.Resource.ratio + ":";
            lblSimMode.Text = Resource.Resource.mode + ":";
            lblTimeUnit.Text = Resource.Resource.timeUnit + ":";
            lblValueUnit.Text = Resource.Resource.currUnit + ":";
            lblTimeCol.Text = Resource.Resource.TimeCol + ":";
            lblCurrCol.Text = Resource.Resource.CurrCol + ":";

            groupPanelParam.Text = Resource.Resource.paramSet;
            lblOldPath.Text = Resource.Resource.oldPath + ":";

            lblSimData.Text = Resource.Resource.SimData + ":";

            groupPanelList.Text = Resource.Resource.listDisplay;
            colIndex.HeaderText = Resource.Resource.index;
            colTime.HeaderText = Resource.Resource.time;
            colValue.HeaderText = Resource.Resource.param;

            groupPanelCurve.Text = Resource.Resource.curveDisplay;
            groupExeclSetting.Text = Resource.Resource.ExcelSet;

            MenuItemExport.Text = Resource.Resource.export;
            StripMenuItemRefresh.Text = Resource.Resource.refresh;

            btnOK.Text = Resource.Resource.ok;
            btnCancel.Text = Resource.Resource.cancel;
        }
        /// <summary>
        /// 设置是否只读
        /// </summary>
        /// <param name="bReadOnly"></param>
        void SetReadOnly(bool bReadOnly)
        {
            m_bReadOnly = bReadOnly;

            // txtTimeCol and txtCurrCol are not handled here; they keep the disabled state the
            // Designer gives them until txtSimPath_TextChanged enables them for an Excel path,
            // which it skips in read-only mode.
            btnSelSim.Enabled = !bReadOnly;
            txtBeginRow.Enabled = !bReadOnly;
            txtEndRow.Enabled = !bReadOnly;
            txtMult.Enabled = !bReadOnly;
            cmbSimMode.Enabled = !bReadOnly;
            cmbTimeUnit.Enabled = !bReadOnly;
            cmbValueUnit.Enabled = !bReadOnly;
            comboBoxResourceType.Enabled = !bReadOnly;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditSimStep_Load(object sender, EventArgs e)
        {
            try
            {
                // Time units are filled before the mode is selected, and setting
                // cmbSimMode.SelectedIndex raises cmbSimMode_SelectedIndexChanged, which fills the
                // value unit list; both lists must exist before SetSimParam assigns their text.
                InitTimeComb();
                cmbSimMode.Items.Add(Resource.Resource.curr);
                cmbSimMode.Items.Add(Resource.Resource.pow);
                // Item 0 is current and item 1 is power; GetSimParam maps index 0 to curr and any
                // other index to pow.
                cmbSimMode.SelectedIndex = BTSStatus.GetSimDefaultMode();
                comboBoxResourceType.Items.Add(Resource.Resource.LetIntoStep);
                comboBoxResourceType.Items.Add(Resource.Resource.LinkWhenLoad);
                // The two items are cast directly to and from SimStepParam.ResourceType in
                // SetSimParam and GetSimParam, so their order must follow that enum.
                comboBoxResourceType.SelectedIndex = BTSStatus.GetSimDefaultLinkMode();

                // 设置界面显示
                SetSimParam();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 窗口闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimStepWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs on OK and Cancel alike, so the last selections become the defaults the next
                // dialog starts from; a SelectedIndex of -1 is passed on unchanged.
                BTSStatus.SetSimDefaultTimeUnit(cmbTimeUnit.SelectedIndex);
                BTSStatus.SetSimDefaultValueUnit(cmbValueUnit.SelectedIndex);
                BTSStatus.SetSimDefaultMode(cmbSimMode.SelectedIndex);
                BTSStatus.SetSimDefaultLinkMode(comboBoxResourceType.SelectedIndex);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 设置工况参数
        /// </summary>
        private void SetSimParam()
        {
            // With no parameter the controls keep the Designer and default values, such as rows 1
            // to 1000 and multiplier 1.
            if (_simParam == null)
            {
                return;
            }
            txtBeginRow.Text = _simParam.StartRow.ToString();
            txtEndRow.Text = _simParam.EndRow.ToString();
            txtMult.Text = _simParam.SimMult.ToString();

            // Setting the mode text raises cmbSimMode_SelectedIndexChanged, which rebuilds the
            // value unit items, so this has to come before cmbValueUnit.Text is assigned.
            cmbSimMode.Text = _simParam.SimModeStr;
            cmbTimeUnit.Text = Unit.GetUnit(_simParam.TimeUnit);
            cmbValueUnit.Text = Unit.GetUnit(_simParam.ValueUnit);

            txtCurrCol.Text = SimFile.ExcelColToName(_simParam.ValueCol);
            txtTimeCol.Text = SimFile.ExcelColToName(_simParam.TimeCol);

            // The stored type's numeric value becomes the combo index directly.
            comboBoxResourceType.SelectedIndex = (int)_simParam.ResourceTypee;
            if (_simParam.ResourceTypee == SimStepParam.ResourceType.ListInsert)
            {
                // _listData becomes the same list object as ListSimData, and each item is turned
                // into text for the grid; _listDataStr is only appended to here and starts empty
                // on a new dialog.
                _listData = _simParam.ListSimData;
                foreach (var item in _listData)
                {
                    var itemStr = new SimDataItemStr();
                    itemStr.TimeData = item.TimeData.ToString();
                    itemStr.ValueData = item.ValueData.ToString();
                    _listDataStr.Add(itemStr);
                }
                // In virtual mode the grid only needs the row count; the cell text comes from
                // dataGridViewX1_CellValueNeeded.
                dataGridViewX1.RowCount = _listDataStr.Count();
                // 更新曲线显示
                UpdateCurve();
            }
            else
            {
                // Assigning the path raises txtSimPath_TextChanged, which enables the column boxes
                // for Excel files; LoadSimFile then reads the row range already written above.
                txtSimPath.Text = _simParam.SimPath;
                LoadSimFile();
            }
            txtOldPath.Text = _simParam.OldSimPath;
        }

        /// <summary>
        /// 获取工况参数
        /// </summary>
        private void GetSimParam()
        {
            // Copies the controls into SimParam; it runs only after OnApplay has passed.
            if (_simParam == null)
            {
                _simParam = new SimStepParam();
            }
            // The combo index is cast to the enum. A file-linked step stores the path and old path
            // as shown; otherwise a non-blank path is kept only as OldSimPath, and SimPath keeps
            // whatever value the parameter already had.
            _simParam.ResourceTypee = (SimStepParam.ResourceType)comboBoxResourceType.SelectedIndex;
            if (_simParam.ResourceTypee == SimStepParam.ResourceType.File)
            {
                _simParam.SimPath = (txtSimPath.Text);
                _simParam.OldSimPath = txtOldPath.Text;
            }
            else
            { if (!string.IsNullOrWhiteSpace(txtSimPath.Text))
                {
                    _simParam.OldSimPath = txtSimPath.Text;
                }
            }

            int startRow = 1;
            // OnApplay has already parsed both fields, so these parses succeed on the OK path; a
            // failed TryParse would store 0, because it overwrites the initial value.
            int.TryParse(txtBeginRow.Text, out startRow);
            _simParam.StartRow = startRow;

            int endRow = 1;
            int.TryParse(txtEndRow.Text, out endRow);
            _simParam.EndRow = endRow;

            uint uiMult = 1;
            // The multiplier box accepts decimals but only whole numbers parse as uint here: 2 is
            // stored as 2, while 1.5 or 0.5 fail and store 1.
            if (uint.TryParse(txtMult.Text, out uiMult))
            {
                _simParam.SimMult = uiMult;
            }
            else
            {
                _simParam.SimMult = 1;
            }

            // Index 0 is current and any other index is power, following the item order set in
            // Load.
            if (cmbSimMode.SelectedIndex == 0)
            {
                _simParam.SimMode = SimStepParam.type.curr;
            }
            else
            {
                _simParam.SimMode = SimStepParam.type.pow;
            }

            // Units are looked up from the displayed text, so the combo items must be the strings
            // Unit.GetUnit produced when the lists were filled.
            _simParam.TimeUnit = Unit.GetIndex(cmbTimeUnit.Text);
            _simParam.ValueUnit = Unit.GetIndex(cmbValueUnit.Text);
            // Column letters are upper-cased before conversion, so "b" and "B" give the same
            // index.
            _simParam.TimeCol = SimFile.ExcelColToIndex(txtTimeCol.Text.ToUpper());
            _simParam.ValueCol = SimFile.ExcelColToIndex(txtCurrCol.Text.ToUpper());

            // For a file path this is the list OnApplay has just read over the chosen rows;
            // otherwise it is the list already held by the form.
            _simParam.ListSimData = _listData;
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation also rereads the file into _listData, so GetSimParam must run after
                // it for the stored list to match the chosen rows. An exception thrown during
                // either step is logged and the dialog stays open without a result.
                if (!OnApplay())
                {
                    return;
                }
                GetSimParam();

                Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves SimParam unchanged; FormClosing still saves the combo selections as defaults.
            Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 切换模式刷新界面显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSimMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous index is reused after the list is rebuilt, so a mode switch maps mA to
            // mW and A to W by position. On the first call during Load the list is still empty,
            // the index is -1, and the saved default is used instead.
            var oldSelInex = cmbValueUnit.SelectedIndex;
            cmbValueUnit.Items.Clear();
            if (cmbSimMode.SelectedIndex == 0)
            {
                cmbValueUnit.Items.Add(Unit.GetUnit(Unit.UnitIndex.mA));
                cmbValueUnit.Items.Add(Unit.GetUnit(Unit.UnitIndex.A));
                lblValueUnit.Text = Resource.Resource.currUnit + ":";
                lblCurrCol.Text = Resource.Resource.CurrCol + ":";
            }
            else
            {
                cmbValueUnit.Items.Add(Unit.GetUnit(Unit.UnitIndex.mW));
                cmbValueUnit.Items.Add(Unit.GetUnit(Unit.UnitIndex.W));
                lblValueUnit.Text = Resource.Resource.powUnit + ":";
                lblCurrCol.Text = Resource.Resource.PowCol + ":";
            }
            if (oldSelInex < 0)
            {
                cmbValueUnit.SelectedIndex = BTSStatus.GetSimDefaultValueUnit();

            }
            else
            {
                cmbValueUnit.SelectedIndex = oldSelInex;
            }
        }
        /// <summary>
        /// 初始化 时间 单位列表
        /// </summary>
        void InitTimeComb()
        {
            // The item order, ms then S, must match the indexes that FormClosing saves and
            // BTSStatus hands back here.
            cmbTimeUnit.Items.Add(Unit.GetUnit(Unit.UnitIndex.ms));
            cmbTimeUnit.Items.Add(Unit.GetUnit(Unit.UnitIndex.S));
            cmbTimeUnit.SelectedIndex = BTSStatus.GetSimDefaultTimeUnit();
        }
        /// <summary>
        /// 检测确认
        /// </summary>
        /// <returns></returns>
        private bool OnApplay()
        {
            // Index 1 is the second resource item, the link made at load time, which needs a file
            // path; for index 0 a blank path falls through to the check that data is already held.
            if (comboBoxResourceType.SelectedIndex == 1)
            {
                if (string.IsNullOrWhiteSpace(txtSimPath.Text))
                {
                    MessageBox.Show(Resource.Resource.simFilePathCanNotEmpty);
                    return false;
                }
            }
            // Any non-blank path must exist, even when the data is to be copied into the step.
            if (!string.IsNullOrWhiteSpace(txtSimPath.Text))
            {
                if (!File.Exists(txtSimPath.Text))
                {
                    MessageBox.Show(Resource.Resource.simFileNotExist);
                    return false;
                }
            }

            if (string.IsNullOrWhiteSpace(txtBeginRow.Text))
            {
                MessageBox.Show(Resource.Resource.startRowCanNotEmpty);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtEndRow.Text))
            {
                MessageBox.Show(Resource.Resource.endRowCanNotEmpty);
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtMult.Text))
            {
                MessageBox.Show(Resource.Resource.ratioCanNotEmpty);
                return false;
            }
            // int.Parse throws on text it cannot read, and btnOK_Click catches and logs that.
            // Equal rows are rejected, so 5 and 5 fails while 5 and 6 passes.
            int startRow = int.Parse(txtBeginRow.Text);
            int endRow = int.Parse(txtEndRow.Text);
            if (startRow >= endRow)
            {
                MessageBox.Show(Resource.Resource.startRowLessThanEndRow);
                return false;
            }

            if (!string.IsNullOrWhiteSpace(txtSimPath.Text))
            {
                // 判断是哪种格式文件，载入数据 并检测
                string ext = Path.GetExtension(txtSimPath.Text).ToLower();
                // The extension is lower-cased, so .TXT and .Txt are both handled as text files.
                if (ext == ".txt")
                {
                    // A null list means the loader failed and ErrCode holds the reason; a
                    // non-blank ErrCode is treated as a failure even when data came back.
                    List<SimDataItem> listSimData = SimFile.LoadAndCheckTxtSimFile(txtSimPath.Text, startRow, endRow, false);
                    if (listSimData == null)
                    {
                        MessageBox.Show(SimFile.ErrCode);
                        return false;
                    }
                    if (listSimData.Count <= 0)
                    {
                        MessageBox.Show(Resource.Resource.simDataEmpty);
                        return false;
                    }
                    if (!string.IsNullOrWhiteSpace(SimFile.ErrCode))
                    {
                        MessageBox.Show(SimFile.ErrCode);
                        return false;
                    }
                    _listData = listSimData;
                }
                else if (ext == ".xls" || ext == ".xlsx")
                {
                    if (string.IsNullOrWhiteSpace(txtTimeCol.Text))
                    {
                        MessageBox.Show(Resource.Resource.timeColCanNotEmpty);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(txtCurrCol.Text))
                    {
                        MessageBox.Show(string.Format(Resource.Resource1.canNotEmpty, lblCurrCol.Text.Trim('：', ':')));
                        return false;
                    }
                    // Both columns must convert to indexes from 0 to 255 and must differ; messages
                    // use the value column label, so they read as current or power depending on
                    // the mode.
                    int timeCol = SimFile.ExcelColToIndex(txtTimeCol.Text.ToUpper());
                    if (timeCol < 0)
                    {
                        MessageBox.Show(Resource.Resource.TimeColErr);
                        return false;
                    }
                    else if (timeCol > 255)
                    {
                        MessageBox.Show(Resource.Resource.TimeColCanLargeThanIV);
                        return false;
                    }
                    int currCol = SimFile.ExcelColToIndex(txtCurrCol.Text.ToUpper());
                    if (currCol < 0)
                    {
                        MessageBox.Show(string.Format(Resource.Resource1.colErr, lblCurrCol.Text.Trim('：', ':')));
                        return false;
                    }
                    else if (currCol > 255)
                    {
                        MessageBox.Show(string.Format(Resource.Resource1.colCanNotLargeThanIV, lblCurrCol.Text.Trim('：', ':')));
                        return false;
                    }
                    if (timeCol == currCol)
                    {
                        MessageBox.Show(string.Format(Resource.Resource1.timeColSame, lblCurrCol.Text.Trim('：', ':')));
                        return false;
                    }

                    // 0xFF is only a marker passed in; any mode the loader reports through it is
                    // not used here. startRow is passed by reference, so a change made by the
                    // loader carries into the row numbers reported below.
                    SimStepParam.type simMode = (SimStepParam.type)0xFF;
                    List<SimDataItem> listSimData = SimFile.LoadAndCheckExcelSimFile(txtSimPath.Text, ref startRow, ref endRow,
                        ref timeCol, ref currCol, false, ref simMode);
                    if (listSimData == null)
                    {
                        MessageBox.Show(SimFile.ErrCode);
                        return false;
                    }
                    if (listSimData.Count <= 0)
                    {
                        MessageBox.Show(Resource.Resource.simDataEmpty);
                        return false;
                    }
                    if (!string.IsNullOrWhiteSpace(SimFile.ErrCode))
                    {
                        MessageBox.Show(SimFile.ErrCode);
                        return false;
                    }
                    _listData = listSimData;
                }
                else
                {
                    MessageBox.Show(Resource.Resource.invalidSimFilePath);
                    return false;
                }

                // Times must be non-negative and non-decreasing, and equal neighbours are allowed.
                // Reported rows are file rows: with startRow 3, a problem at i = 0 is row 3, and a
                // drop between i = 1 and 2 names rows 4 and 5.
                for (int i = 0; i < _listData.Count; i++)
                {
                    if (_listData[i].TimeData < 0)
                    {
                        MessageBox.Show(string.Format(Resource.Resource1.timeNegative, i + startRow));
                        return false;
                    }
                    if (i < _listData.Count - 1)
                    {
                        if (_listData[i].TimeData > _listData[i + 1].TimeData)
                        {
                            MessageBox.Show(string.Format(Resource.Resource2.timeLargeNextRow, i + startRow, i + startRow + 1));
                            return false;
                        }
                    }
                }
            }
            else
            {
                // Without a path the form must already hold data, such as the list taken from
                // SimParam in SetSimParam.
                if (_listData.Count == 0)
                {
                    MessageBox.Show(Resource.Resource.simDataEmpty);
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 选择工况文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelSim_Click(object sender, EventArgs e)
        {
            // Lets the user pick a simulation file and loads all of it at once.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.txt,*.xls,*.xlsx|*txt;*xls;*xlsx|*.txt|*txt|*.xls|*xls|*.xlsx|*xlsx";

            openFileDialog.Title = Resource.Resource.loadSim;

            // 默认目录
            string sFile = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "Sim", "", 1024);
            // The last directory is kept in BTS.ini under DefaultDir/Sim and used only if it still
            // exists.
            if (!string.IsNullOrWhiteSpace(sFile))
            {
                if (Directory.Exists(sFile))
                {
                    openFileDialog.InitialDirectory = sFile;
                }
            }
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen directory is saved before loading. Setting the path raises
                // txtSimPath_TextChanged first, so the column boxes are enabled for Excel files
                // before LoadSimFile reads them.
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "Sim", Path.GetDirectoryName(openFileDialog.FileName));
                txtSimPath.Text = openFileDialog.FileName;
                // 重新选择了文件后 原始路径置空
                txtOldPath.Text = string.Empty;
                // Passing true loads the whole file and then writes the row range returned by the
                // loader into the row boxes.
                LoadSimFile(true);
            }
        }
        /// <summary>
        /// 路径栏 改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSimPath_TextChanged(object sender, EventArgs e)
        {
            // In read-only mode the column boxes are left as they are; otherwise they are editable
            // only for .xls and .xlsx paths, compared without regard to case.
            if (!m_bReadOnly)
            {
                string ext = Path.GetExtension(txtSimPath.Text).ToLower();
                if (ext == ".xls" || ext == ".xlsx")
                {
                    txtTimeCol.Enabled = true;
                    txtCurrCol.Enabled = true;
                }
                else
                {
                    txtTimeCol.Enabled = false;
                    txtCurrCol.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 载入文件
        /// </summary>
        void LoadSimFile(bool bSelSim = false)
        {
            try
            {
                // 此时工况信息  不选路径时 进行加载
                int startRow = 1;//从1行
                // For a newly selected file the range is rows 1 to 100000000, which covers the
                // whole file; otherwise the row boxes decide, and a box that fails to parse gives
                // 0.
                int endRow = 100000000;
                if (!bSelSim)
                {
                    int.TryParse(txtBeginRow.Text, out startRow);
                    int.TryParse(txtEndRow.Text, out endRow);
                }
                string ext = Path.GetExtension(txtSimPath.Text).ToLower();
                if (ext == ".xls" || ext == ".xlsx")
                {
                    //载入显示
                    int timeCol = SimFile.ExcelColToIndex(txtTimeCol.Text.ToUpper());
                    // Out-of-range or unreadable columns fall back to indexes 0 and 1 for this
                    // load only; the boxes change only if the loader reports a mode.
                    if (timeCol < 0 || timeCol > 255)
                    {
                        timeCol = 0;
                    }
                    int currCol = SimFile.ExcelColToIndex(txtCurrCol.Text.ToUpper());
                    if (currCol < 0 || currCol > 255)
                    {
                        currCol = 1;
                    }
                    SimStepParam.type simMode = (SimStepParam.type)0xFF;
                    using (new FuncTime("LoadExcelSimFile", 10, false))
                    {
                        _listDataStr = SimFile.LoadExcelSimFile(txtSimPath.Text, ref startRow, ref endRow, ref timeCol, ref currCol, ref simMode);
                    }
                    // The loader changes simMode from the 0xFF marker when it detects the layout.
                    // The detected rows and columns then replace the form fields, the multiplier
                    // resets to 1, the time unit to seconds and the value unit to A or W; the mode
                    // text is set first so the value unit list matches.
                    if (simMode != (SimStepParam.type)0xFF)
                    {
                        txtBeginRow.Text = startRow.ToString();
                        txtEndRow.Text = endRow.ToString();
                        txtTimeCol.Text = SimFile.ExcelColToName(timeCol);
                        txtCurrCol.Text = SimFile.ExcelColToName(currCol);
                        txtMult.Text = "1";
                        //无法判断默认时间单位是什么  默认s
                        cmbTimeUnit.Text = Unit.GetUnit(Unit.UnitIndex.S);
                        if (simMode == SimStepParam.type.curr)
                        {
                            cmbSimMode.Text = Resource.Resource.curr;
                            cmbValueUnit.Text = Unit.GetUnit(Unit.UnitIndex.A);
                        }
                        else
                        {
                            cmbSimMode.Text = Resource.Resource.pow;
                            cmbValueUnit.Text = Unit.GetUnit(Unit.UnitIndex.W);
                        }
                    }
                }
                else
                {
                    // Any other extension, including none, goes to the text loader, which can
                    // update endRow through the reference.
                    using (new FuncTime("LoadTxtSimFile", 10, false))
                    {
                        _listDataStr = SimFile.LoadTxtSimFile(txtSimPath.Text, startRow, ref endRow);
                    }
                }
                // 更新字符串数据
                _listData.Clear();
                // Rows with a blank time or value stay in the grid but are skipped here, and text
                // that is not a number becomes 0 because TryParse sets its output to 0 on failure.
                // For example, the rows ("0","5"), ("","3") and ("2","x") give the numeric rows
                // (0,5) and (2,0).
                foreach (var item in _listDataStr)
                {
                    if (!string.IsNullOrWhiteSpace(item.TimeData) && !string.IsNullOrWhiteSpace(item.ValueData))
                    {
                        SimDataItem itemData = new SimDataItem();
                        double d = 0;
                        double.TryParse(item.TimeData, out d);
                        itemData.TimeData = d;
                        double.TryParse(item.ValueData, out d);
                        itemData.ValueData = d;
                        _listData.Add(itemData);
                    }
                }


                // 更新曲线显示
                using (new FuncTime("UpdateCurve", 10, false))
                {
                    UpdateCurve();
                }

                #region dataGridViewX1
                // Setting 0 first drops the existing virtual rows, so every visible cell is
                // requested again through CellValueNeeded even when the count is unchanged.
                dataGridViewX1.RowCount = 0;
                dataGridViewX1.RowCount = _listDataStr.Count();
                #endregion

                // Only after a new selection are the rows returned by the loader written back into
                // the row boxes.
                if (bSelSim)
                {
                    txtBeginRow.Text = startRow.ToString();
                    txtEndRow.Text = endRow.ToString();
                }
            }
            catch (Exception err)
            {
                // On an exception the grid, chart and lists keep whatever state they had reached
                // before it.
                LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 更新曲线显示
        /// </summary>
        private void UpdateCurve()
        {
            // Draws a step curve by hand, holding each value from its own time until the next
            // row's time. For rows (0,1), (2,3) and (5,0) the points are (0,1), (2,1), (2,3) and
            // (5,3), so the last row's value is never drawn, and fewer than two rows leave the
            // chart empty.
            chart1.Series["Series1"].Points.Clear();


            for (int i = 0; i < _listData.Count - 1; i++)
            {
                chart1.Series["Series1"].Points.AddXY(_listData[i].TimeData, _listData[i].ValueData);
                chart1.Series["Series1"].Points.AddXY(_listData[i + 1].TimeData, _listData[i].ValueData);
            }
        }
        /// <summary>
        /// 刷新-重载工况文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripMenuItemRefresh_Click(object sender, EventArgs e)
        {
            // Rereads the file over the current row boxes; the context menu disables this item
            // when the path is blank.
            LoadSimFile();
        }

        private void dataGridViewX1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The index column numbers rows from 1; the other two columns show the raw text,
                // so a value that did not parse appears as it was read.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.RowIndex > _listDataStr.Count)
                {
                    return;
                }
                if (e.ColumnIndex == colIndex.Index)
                {
                    e.Value = e.RowIndex + 1;
                }
                else if (e.ColumnIndex == colTime.Index)
                {
                    e.Value = _listDataStr[e.RowIndex].TimeData;
                }
                else if (e.ColumnIndex == colValue.Index)
                {
                    e.Value = _listDataStr[e.RowIndex].ValueData;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 菜单打开时 判断 路径是否选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The Designer attaches this menu to both the chart and the grid, so the check
                // covers both. The item is re-enabled each time before the path is tested, so a
                // path chosen later takes effect.
                StripMenuItemRefresh.Enabled = true;
                StripMenuItemRefresh.ToolTipText = "";
                if (string.IsNullOrWhiteSpace(txtSimPath.Text))
                {
                    StripMenuItemRefresh.Enabled = false;
                    StripMenuItemRefresh.ToolTipText = Resource.Resource.SimPathEmpty;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 菜单-导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                // 获取要保存的文件
                SaveFileDialog saveFileDialog = new SaveFileDialog();

                // 默认目录
                string sFile = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SimExport", "", 1024);
                // The export directory is kept separately in BTS.ini under DefaultDir/SimExport,
                // and it is saved as soon as a file is chosen, even if the write is then refused.
                if (!string.IsNullOrWhiteSpace(sFile))
                {
                    if (Directory.Exists(sFile))
                    {
                        saveFileDialog.InitialDirectory = sFile;
                    }
                }
                saveFileDialog.Filter = "xlsx|*.xlsx";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // 设置默认目录
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SimExport", Path.GetDirectoryName(saveFileDialog.FileName));

                // 判断文件是否被占用
                if (ValueValidate.IsFileUsed(saveFileDialog.FileName))
                {
                    MessageBox.Show(Resource.Resource.fileIsUsed);
                    return;
                }


                // A file that another process has open is refused with a message before anything
                // is written; the writer is disposed when the block ends, after Save.
                using (XlsxStreamWriter xlsx = new XlsxStreamWriter(saveFileDialog.FileName, false))
                {
                    XlsxStreamWriter.UseSheet sheet1 = xlsx.OpenSheet("sheet1");
                    sheet1.SetColumnWidth(1, 10);// 时间单位为ms带小数
                    sheet1.SetColumnWidth(2, 10);
                    // Rows and columns are 1-based here. Time goes to column 1 and value to column
                    // 2, with no header row. The text cells are parsed again, so the export
                    // follows the grid rather than _listData.
                    // A blank or unreadable cell stays empty in the file.
                    for (int i = 0; i < _listDataStr.Count; i++)
                    {
                        double dValue;
                        if (double.TryParse(_listDataStr[i].TimeData, out dValue))
                            sheet1[1 + i, 1].ValueNumeric = dValue;
                        if (double.TryParse(_listDataStr[i].ValueData, out dValue))
                            sheet1[1 + i, 2].ValueNumeric = dValue;
                    }
                    xlsx.Save();
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
    }
}
