/*
 * Dialog for editing a simulated working-condition profile: a list of numeric points, stored as
 * strings, plus interval period, cycle count, factor, offset and mode, all held in one
 * SimStepValue9. The caller sets SimStep (and optionally EnableEdit and SysUnit) before showing
 * the form. On Load, Init copies the profile into the controls; RefreshMode and RefreshCurver then
 * keep the chart title and step-line curve in sync, and the virtual grid pulls each row from
 * ListValue on demand. Points come from .txt or Excel files through LoadSimFile. They can be
 * written back as a .txt file whose header lines LoadTxt reads again, and OK copies the control
 * values back into the shared profile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BTS9;
using BTS = BTS9.BTS;
using Common;
using Common.Resource;
using CommonCtrl;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Steps
{
    public partial class SimWnd9s : Form
    {
        private const int _maxStepBufLen = 8388608;
        /// <summary>
        /// Upper bound on how many points LoadExcel and LoadTxt will collect from one file.
        /// </summary>
        private const int _maxPointCnt = 1997287;
        #region 属性
        private bool _enableEdit = true;
        /// <summary>
        /// True from construction until Load has finished filling the controls. While it is set,
        /// the combo and period change handlers return early, so filling the controls does not
        /// trigger redraws on half-set data.
        /// </summary>
        private bool _bLoading = true;

        /// <summary>
        /// When false, Load disables every input control and OK closes the dialog without setting
        /// DialogResult.OK, so the caller sees the profile as not accepted.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }

        /// <summary>
        /// Supplies the unit text for the chart title through GetUnitStr; replace it before the
        /// form loads if another unit system is wanted.
        /// </summary>
        private SystemUnit _sysUnit = new SystemUnit();
        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }

        /// <summary>
        /// The profile being edited. Init reads it, the handlers and LoadSimFile write into it, and
        /// OK and Save As copy the text boxes back into it. The caller reads the result from this
        /// same object after the dialog closes.
        /// </summary>
        private Common.SimStepValue9 _simStep = new Common.SimStepValue9();
        public Common.SimStepValue9 SimStep
        {
            get { return _simStep; }
            set { _simStep = value; }
        }
        #endregion

        public SimWnd9s()
        {
            // Set before InitializeComponent so that events raised while the designer code runs
            // are ignored as well.
            _bLoading = true;
            InitializeComponent();

            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        void RefreshLanguage()
        {
            Text = Resource.SIM; // 模拟工况
            groupPanelParam.Text = Resource.paramSet; // 参数设置";

            lblSimPath.Text = Resource.simFilePath + ":"; // "工况文件路径";
            btnSaveAs.Text = Resource.saveAss; //"另存为";
            lblSimMode.Text = Resource.simMode + ":";  //"工况模式";
            lblPeriod.Text = Resource.IntervalPeriod + "(ms):";  // "间隔周期";
            lblCyc.Text = Resource.cycleCount + ":"; //"循环次数";
            lblFactor.Text = Resource.multiple + ":";  // "倍数";
            lblOffset.Text = Resource.offset + ":";  //"偏移";
            lblPoint.Text = Resource.pointCount + ":";  //"点数";

            groupWave.Text = Resource.curveDisplay; // 曲线显示";
            groupData.Text = Resource.listDisplay; // 列表显示";
            colMode.HeaderText = Resource.curr; 

            btnOK.Text = Resource.ok; // 确认";
            btnCancel.Text = Resource.cancel; // 取消";
        }

        //初始化
        private void Init()
        {
            var lstSimMode = Common.SimStepValue9.GetAllSimModesStr();

            combSimMode.Items.Clear();
            foreach (var str in lstSimMode)
            {
                combSimMode.Items.Add(str);
            }

            // Setting the combo text fires SelectedIndexChanged, but _bLoading is still true here,
            // so RefreshMode is called explicitly at the end instead.
            combSimMode.Text = BTS.Text(_simStep.Mode);
            txtSimPath.Text = _simStep.Path;
            txtPeriod.Text = _simStep.IntervalPeriod;
            txtCyc.Text = _simStep.CycleCount;
            txtFactor.Text = _simStep.Factor;
            txtOffset.Text = _simStep.Offset;

            // Resetting RowCount to 0 before setting the real count makes the virtual grid drop
            // every cached row and query CellValueNeeded again, even when the count is unchanged.
            dataGridViewData.RowCount = 0;
            dataGridViewData.RowCount = _simStep.ListValue.Count;
            txtPoint.Text = _simStep.ListValue.Count.ToString();

            // RefreshMode runs before RefreshCurver so the title and Mode match the combo before
            // the curve is drawn.
            RefreshMode();
            RefreshCurver();
        }

        #region 事件
        private void PulseWnd_Load(object sender, EventArgs e)
        {
            // Exceptions are only logged, so a failed Init leaves the form open with whatever
            // controls were filled so far, and _bLoading stays true.
            try
            {
                Init();
                if (!_enableEdit)
                {
                    btnSelSim.Enabled = false;
                    combSimMode.Enabled = false;
                    txtPeriod.Enabled = false;
                    txtCyc.Enabled = false;
                    txtFactor.Enabled = false;
                    txtOffset.Enabled = false;
                    dataGridViewData.ReadOnly = true;
                }
                // Cleared only after Init and the locking step, so user edits from now on trigger
                // redraws.
                _bLoading = false;
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Draws ListValue as a step line against elapsed seconds. The period is read from the text
        /// box, not from SimStep, so the curve follows unsaved edits. Each point is placed at the
        /// end of its own interval. For example, a period of 1000 ms with values 5 and 3 gives
        /// points (1, 5) and (2, 3). An unparsable period gives 0, so every point falls at X = 0,
        /// and an unparsable value is plotted as 0.
        /// </summary>
        void RefreshCurver()
        {
            chart1.Series["Series1"].Points.Clear();
            double ipSum = 0;
            var lstIsTime = new List<double>();
            var lstIs = new List<double>();

            // 点间隔 C
            double ip;
            double.TryParse(txtPeriod.Text, out ip);

            foreach (var str in _simStep.ListValue)
            {
                double tempValue;
                double.TryParse(str, out tempValue);

                // The period is in milliseconds; dividing by 1000 gives seconds to match the "(s)"
                // in the title.
                lstIsTime.Add(ip / 1000);
                lstIs.Add(tempValue);
            }

            for (int i = 0; i < lstIs.Count; i++)
            {
                chart1.Series["Series1"].Points.AddXY(ipSum + lstIsTime[i], lstIs[i]);
                ipSum += lstIsTime[i];
            }
        }

        /// <summary>
        /// 刷新标题部分
        /// </summary>
        private void RefreshMode()
        {
            // Parses the combo text back into Mode, so this method also commits the selected mode
            // to SimStep, not only the title. The title reads "mode(unit) / time(s)", with the
            // unit taken from the mode's unit type through SysUnit.
            try
            {
                _simStep.Mode = BTS.TextToSimModes(combSimMode.Text);
                chart1.Titles[0].Text = string.Format("{0}({1}) / {2}(s)", combSimMode.Text, SysUnit.GetUnitStr(BTS.GetUnitType(_simStep.Mode)), Resource.time);
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        #region Virtual

        /// <summary>
        /// Virtual-mode provider: the grid holds no data of its own and asks for each visible cell
        /// here.
        /// </summary>
        private void DataGridViewData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The fill column, header cells and any row past the end of ListValue are left
                // with no value. The last case can occur briefly when the list is replaced before
                // RowCount is reset.
                if(e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colFill.Index || e.RowIndex >= _simStep.ListValue.Count)
                {
                    return;
                }

                if (e.ColumnIndex == colIndex.Index)
                {
                    // The index column is one-based: row 0 shows "1".
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colMode.Index)
                {
                    // The current column shows the stored string as-is, without reformatting.
                    e.Value = _simStep.ListValue[e.RowIndex];
                }
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }


        /// <summary>
        /// Handling DataError, even with an empty body, stops DataGridView from showing its default
        /// error dialog.
        /// </summary>
        private void dataGridViewData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion
        private void comBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bLoading) return;
            RefreshMode();
        }

        /// <summary>
        /// Wired only to the period box, because the period is the one text field that changes the
        /// plotted curve.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (_bLoading) return;
            RefreshCurver();
        }

        private void btnSelSim_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog FileDialog = new OpenFileDialog();
                FileDialog.Filter = "SimFile|*.txt; *.xls; *.xlsx;";
                FileDialog.Title = Resource.loadSim;

                // The last folder used is remembered in BTS.ini under DefaultDir/Sim9 and reused
                // only if it still exists.
                string strDefaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "Sim9");
                if (!string.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
                {
                    FileDialog.InitialDirectory = strDefaultDir;
                }
                if (FileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The folder is stored before loading, so it is remembered even if the file
                    // then fails to load.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "Sim9", System.IO.Path.GetDirectoryName(FileDialog.FileName));
                    txtSimPath.Text = FileDialog.FileName; //文件全路径
                    LoadSimFile(txtSimPath.Text);
                }
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Writes the current profile to a .txt file in the format LoadTxt reads. It copies the
        /// text boxes into SimStep first, so saved values match what is on screen; Mode is not
        /// copied here because RefreshMode already keeps it current.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written for an empty point list.
                if (_simStep.ListValue.Count <= 0)
                {
                    MessageBox.Show(Resource.noDataa, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                _simStep.Path = txtSimPath.Text;
                _simStep.IntervalPeriod = txtPeriod.Text;
                _simStep.CycleCount = txtCyc.Text;
                _simStep.Factor = txtFactor.Text;
                _simStep.Offset = txtOffset.Text;

                ulong tempU64;
                // The period must be a multiple of 10 ms; for example, 1005 leaves remainder 5 and
                // is rejected. A period that does not parse as ulong skips this check.
                if (ulong.TryParse(_simStep.IntervalPeriod, out tempU64))
                {
                    if (tempU64 % 10 > 0)
                    {
                        MessageBox.Show(string.Format(Resource1.IntervalPeriod, "10ms"), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                SaveFileDialog FileDialog = new SaveFileDialog
                {
                    FileName = "SIM_File_"
                };
                // Export folders are remembered under a separate key (SimExport9) from import
                // folders.
                string strDefaultDir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SimExport9");
                if (!string.IsNullOrWhiteSpace(strDefaultDir) && Directory.Exists(strDefaultDir))
                {
                    FileDialog.InitialDirectory = strDefaultDir;
                }

                FileDialog.Title = Resource.saveAss; // "另存为";
                string strTemp = Resource.StepFile;
                strTemp += " SIM(*.txt)|*.txt" + "||";
                FileDialog.Filter = strTemp;

                if (FileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SimExport9", System.IO.Path.GetDirectoryName(FileDialog.FileName));
                // Checked before opening, because FileMode.Create would otherwise fail on a file
                // locked elsewhere.
                if (ValueValidate.IsFileUsed(FileDialog.FileName))
                {
                    MessageBox.Show(Resource.fileIsUsed);
                    return;
                }

                string strFilePath = FileDialog.FileName;

                // FileMode.Create truncates an existing file, so the export replaces it
                // completely.
                using (FileStream fs = new FileStream(strFilePath, FileMode.Create, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    string str = "";
                    string strM = "";

                    // 步次模式
                    str = "_DEF_Mode ";
                    // Mode is written as its enum value minus one, and LoadTxt adds one back, so a
                    // saved mode reads back unchanged.
                    strM = ((int)_simStep.Mode - 1).ToString();
                    str += strM;
                    str += "\r\n";
                    // Each string already ends in "\r\n" and WriteStreamString adds another line
                    // break, so a blank line follows each header. LoadTxt skips blank lines, so
                    // the round trip still works.
                    WriteStreamString(sw, str);

                    // 间隔周期
                    str = "_DEF_Period ";
                    strM = _simStep.IntervalPeriod;
                    str += strM;
                    str += "\r\n";
                    WriteStreamString(sw, str);

                    // 循环次数
                    str = "_DEF_CycCnt ";
                    strM = _simStep.CycleCount;
                    str += strM;
                    str += "\r\n";
                    WriteStreamString(sw, str);

                    // 倍数
                    str = "_DEF_Factor ";
                    strM = _simStep.Factor;
                    str += strM;
                    str += "\r\n";
                    WriteStreamString(sw, str);

                    // 偏移
                    str = "_DEF_Offset ";
                    strM = _simStep.Offset;
                    str += strM;
                    str += "\r\n";
                    WriteStreamString(sw, str);

                    str = "";
                    strM = "";
                    string strFormat = "0.0";
                    string stringType = "{0:" + strFormat + "}";

                    // Values are written ten per line, separated by spaces. For example, 25 points
                    // give lines of 10, 10 and 5 values. Each full group is flushed when the next
                    // group starts, and the last group is written after the loop.
                    int count = _simStep.ListValue.Count;
                    for (int row = 0; row < count; row++)
                    {
                        if (row > 0 && row % 10 == 0)
                        {
                            str += "\r\n";
                            WriteStreamString(sw, str);
                            str = "";
                        }

                        strM = _simStep.ListValue[row];
                        if (strM.Contains("E"))
                        {
                            strM = string.Format(stringType, _simStep.ListValue[row]);
                        }
                        str += strM + " ";
                    }

                    str += " \r\n";
                    WriteStreamString(sw, str);

                    // Closing the writer also closes the FileStream; the using block then disposes
                    // it again.
                    sw.Close();
                    LogFile.LogHit(string.Format("{0},保存成功", strFilePath));
                    MessageBox.Show(Resource.saveSuccess);
                }

            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Commits every control value into SimStep, then validates. A rejected period or an empty
        /// list leaves SimStep already updated but keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                _simStep.Mode = BTS.TextToSimModes(combSimMode.Text);
                _simStep.Path = txtSimPath.Text;
                _simStep.IntervalPeriod = txtPeriod.Text;
                _simStep.CycleCount = txtCyc.Text;
                _simStep.Factor = txtFactor.Text;
                _simStep.Offset = txtOffset.Text;

                ulong tempU64;
                if(ulong.TryParse(_simStep.IntervalPeriod, out tempU64))
                {
                    if(tempU64 % 10 > 0)
                    {
                        MessageBox.Show(string.Format(Resource1.IntervalPeriod, "10ms"), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (_simStep.ListValue.Count <= 0)
                {
                    MessageBox.Show(Resource.noDataa, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Close without DialogResult.OK reports a cancel to ShowDialog, which is what a
                // read-only dialog returns.
                if (_enableEdit) DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
                MessageBox.Show(err.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Replaces the point list from a file chosen by extension: .xls and .xlsx go to LoadExcel,
        /// and anything else is parsed as text. Only the text path can also update the header
        /// fields.
        /// </summary>
        void LoadSimFile(string strPath)
        {
            try
            {
                string strExt = Path.GetExtension(strPath).ToLower();
                List<string> lstIs = new List<string>();
                if (strExt.Equals(".xls") || strExt.Equals(".xlsx"))
                {
                    lstIs = LoadExcel(strPath);
                }
                else
                {
                    bool bRefresh;
                    BTS.SimModes simModes;
                    string Period, CyCnt, Factor, Offset;
                    lstIs = LoadTxt(strPath, out bRefresh, out simModes, out Period, out CyCnt, out Factor, out Offset);
                    if (bRefresh)
                    {
                        // Zero is the "no _DEF_Mode line" value from LoadTxt, so the current mode
                        // is kept in that case. Setting the combo text fires SelectedIndexChanged,
                        // which calls RefreshMode.
                        if (simModes != 0)
                        {
                            _simStep.Mode = simModes;
                            combSimMode.Text = BTS.Text(_simStep.Mode);
                        }
                        // Each header field overrides the profile only when the file supplied a
                        // parsable value; a null leaves the current value in place.
                        if (Period != null)
                        {
                            _simStep.IntervalPeriod = Period;
                        }
                        if (CyCnt != null)
                        {
                            _simStep.CycleCount = CyCnt;
                        }
                        if (Factor != null)
                        {
                            _simStep.Factor = Factor;
                        }
                        if (Offset != null)
                        {
                            _simStep.Offset = Offset;
                        }

                        LogFile.LogHit(string.Format("加载文件 {0},刷新界面", strPath));

                        // _bLoading is false by now, so setting the period box redraws the curve
                        // once with the old list; the final RefreshCurver below draws the new one.
                        txtPeriod.Text = _simStep.IntervalPeriod;
                        txtCyc.Text = _simStep.CycleCount;
                        txtFactor.Text = _simStep.Factor;
                        txtOffset.Text = _simStep.Offset;

                        txtPoint.Text = lstIs.Count.ToString();
                    }
                }

                // ListValue must be replaced before the grid reset and the redraw, because both
                // read from it.
                _simStep.ListValue = lstIs;
                dataGridViewData.RowCount = 0;
                dataGridViewData.RowCount = lstIs.Count;
                RefreshCurver();
            }
            catch (System.Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        /// <summary>
        /// 加载数据文件
        /// </summary>
        /// <param name="strFileName"></param>
        public static List<string> LoadExcel(string strFileName)
        {
            IWorkbook wb = null;
            var lstData = new List<string>();
            try
            {
                if (!File.Exists(strFileName))
                    return lstData;

                ISheet sheet = null;
                // 2003
                if (Path.GetExtension(strFileName).ToLower() == ".xls")
                {
                    // FileShare.ReadWrite lets the workbook be read while another program still
                    // has it open for writing.
                    using (FileStream fs = new FileStream(strFileName, FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
                    {
                        wb = new HSSFWorkbook(fs);
                    }
                    sheet = wb.GetSheetAt(0);
                }
                else
                {   //2007
                    using (FileStream fs = new FileStream(strFileName, FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
                    {
                        wb = new XSSFWorkbook(fs);
                    }
                    sheet = wb.GetSheetAt(0);
                }

                if (sheet == null)
                {
                    return lstData;
                }

                for (int i = 0; i < _maxPointCnt; i++)
                {
                    IRow row = sheet.GetRow(i);
                    if (row == null) break;

                    ICell cell = null;
                    // Rows with more than one cell are read as index/value pairs and column 1 is
                    // used; single-cell rows use column 0.
                    if (row.LastCellNum > 1) cell = row.GetCell(1);
                    else cell = row.GetCell(0);

                    string strTemp = string.Empty;
                    // Only string and numeric cells give a value. Other cell types leave strTemp
                    // empty and end the scan like a blank cell. A null cell throws into the catch,
                    // which returns the rows read so far.
                    if (cell.CellType == CellType.String)
                    {
                        strTemp = cell.StringCellValue;
                    }
                    else if (cell.CellType == CellType.Numeric)
                    {
                        strTemp = cell.NumericCellValue.ToString();
                    }
                    if (string.IsNullOrWhiteSpace(strTemp))
                    {
                        LogFile.LogHit("Rows " + (i + 1).ToString() + " is Empty!");
                        break;
                    }

                    lstData.Add(strTemp.Trim());
                }
                return lstData;
            }
            catch (Exception ec)
            {
                LogFile.LogErr(string.Format("LoadExcel 加载文件{0}失败:{1}", strFileName, ec.ToString()));
                return lstData;
            }
            finally
            {
                // Runs on every path, including the early returns and the catch, so the workbook
                // is always closed once created.
                if (wb != null) wb.Close();
            }
        }

        /// <summary>
        /// 加载步次文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <param name="bRefresh"></param>
        /// <param name="simModes"></param>
        /// <param name="IntervalPeriod"></param>
        /// <param name="CycleCount"></param>
        /// <param name="Factor"></param>
        /// <param name="Offset"></param>
        /// <returns></returns>
        public static List<string> LoadTxt(string strPath, out bool bRefresh, out BTS.SimModes simModes, out string IntervalPeriod, out string CycleCount, out string Factor, out string Offset)
        {
            bRefresh = false;
            simModes = 0;
            IntervalPeriod = null;
            CycleCount = null;
            Factor = null;
            Offset = null;

            var lstData = new List<string>();

            try
            {
                // Encoding.Default is the system ANSI code page on .NET Framework, so files in
                // other encodings may not parse.
                StreamReader file = new StreamReader(strPath, Encoding.Default);
                string line1;
                string str1 = string.Empty;
                while ((line1 = file.ReadLine()) != null)
                {
                    str1 = line1.Trim();
                    if (string.IsNullOrWhiteSpace(str1))
                    {
                        continue;
                    }

                    if (!str1.StartsWith("_DEF_"))
                    {
                        // Tokens are split on any of the listed separators, with empty entries
                        // removed; for example, "1,2.5" and "1\t2.5" both give two tokens.
                        string[] split = str1.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" }, StringSplitOptions.RemoveEmptyEntries);
                        // A line with exactly two tokens is taken as an index/value pair, and only
                        // the second token is kept. So "1 2.5" gives 2.5, and a data line "2.0
                        // 3.0" also keeps only 3.0.
                        if (split.Count() == 2)
                        {
                            string lineValue = split[1].Trim();
                            double i;
                            if (!double.TryParse(lineValue, out i))
                            {
                                // A pair whose value does not parse is dropped without a log
                                // entry.
                                continue;
                            }
                            lstData.Add(lineValue);
                            if (lstData.Count >= _maxPointCnt)
                            {
                                LogFile.LogErr("File too Large, load failed!");
                                break;
                            }
                        }
                        else
                        {
                            // Any other token count is treated as a row of values: "1.0 2.0 3.0"
                            // adds all three, and non-numeric tokens are skipped.
                            for (int i = 0; i < split.Count(); i++)
                            {
                                string lineValue = split[i].Trim();
                                double tempValue;
                                if (double.TryParse(lineValue, out tempValue))
                                {
                                    lstData.Add(lineValue);
                                    if (lstData.Count >= _maxPointCnt)
                                    {
                                        LogFile.LogErr("File too Large, load failed!");
                                        // This break only leaves the token loop; reading continues
                                        // with the next line.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bRefresh = true;
                        if (str1.StartsWith("_DEF_Mode"))
                        {
                            string[] split = str1.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" }, StringSplitOptions.RemoveEmptyEntries);
                            uint val;
                            if (split.Count() >= 2 && uint.TryParse(split[1].Trim(), out val))
                            {
                                // Adds one to undo the minus one written by btnSaveAs_Click, so a
                                // stored 0 maps to enum value 1. Zero is kept as the "absent"
                                // marker.
                                simModes = (BTS.SimModes)(val + 1);
                            }
                        }
                        else if (str1.StartsWith("_DEF_Period"))
                        {
                            string[] split = str1.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" }, StringSplitOptions.RemoveEmptyEntries);
                            if (split.Count() >= 2)
                            {
                                string tempStr = split[1].Trim();
                                double tempDouble;
                                if (double.TryParse(tempStr, out tempDouble))
                                {
                                    // The original text is kept rather than the parsed double, so
                                    // the box shows exactly what the file contained.
                                    IntervalPeriod = tempStr;
                                }
                            }
                        }
                        else if (str1.StartsWith("_DEF_CycCnt"))
                        {
                            string[] split = str1.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" }, StringSplitOptions.RemoveEmptyEntries);
                            if (split.Count() >= 2)
                            {
                                string tempStr = split[1].Trim();
                                double tempDouble;
                                if (double.TryParse(tempStr, out tempDouble))
                                {
                                    CycleCount = tempStr;
                                }
                            }
                        }
                        else if (str1.StartsWith("_DEF_Factor"))
                        {
                            string[] split = str1.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" }, StringSplitOptions.RemoveEmptyEntries);
                            if (split.Count() >= 2)
                            {
                                string tempStr = split[1].Trim();
                                double tempDouble;
                                if (double.TryParse(tempStr, out tempDouble))
                                {
                                    Factor = tempStr;
                                }
                            }
                        }
                        else if (str1.StartsWith("_DEF_Offset"))
                        {
                            string[] split = str1.Split(new string[] { "#", ",", " ", "\t", "&", "&&", "|", "||" }, StringSplitOptions.RemoveEmptyEntries);
                            if (split.Count() >= 2)
                            {
                                string tempStr = split[1].Trim();
                                double tempDouble;
                                if (double.TryParse(tempStr, out tempDouble))
                                {
                                    Offset = tempStr;
                                }
                            }
                        }
                    }
                }
                file.Close();
                return lstData;
            }
            catch (Exception ec)
            {
                LogFile.LogErr(string.Format("LoadTxt 加载文件{0}失败:{1}", strPath, ec.ToString()));
                return lstData;
            }
        }
        /// <summary>
        /// 加载台架工况文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static List<string> LoadCsv(string strPath)
        {
            var lstData = new List<string>();

            try
            {
                if (File.Exists(strPath))
                {
                    CsvStreamReader cm = new CsvStreamReader(strPath);
                    if (cm.ColCount >= 1)
                    {
                        for (int i = 1; i <= cm.RowCount; i++)
                        {
                            string strValue = cm[i, 1];
                            if (cm.ColCount > 1) strValue = cm[i, 2];
                            if (string.IsNullOrWhiteSpace(strValue))
                            {
                                break;
                            }
                            lstData.Add(strValue);
                        }
                    }
                }

                return lstData;
            }
            catch (Exception ec)
            {
                LogFile.LogErr(string.Format("LoadCsv 加载文件{0}失败:{1}", strPath, ec.ToString()));
                return lstData;
            }
        }
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="strData"></param>
        public static void WriteStreamString(StreamWriter sw, string strData)
        {
            // Seeking to the end before each write means every call appends, even if the stream
            // position was moved elsewhere; the flush pushes each piece to disk straight away.
            sw.BaseStream.Seek(0, SeekOrigin.End);
            sw.WriteLine(strData);
            sw.Flush();
        }
        #endregion

    }
}
