/*
 * Shows a grid of remark items, each a name, a value and an optional separator, filled from
 * AllRemarkValue in the way the configured start mode expects, and on OK packs the edited grid
 * back into AllRemarkValue in that mode's format. Callers pass the configuration through SysConfig
 * and set AllRemarkValue and the other string properties before the form loads, because Load reads
 * them. Load runs InitFixedRemark to parse the incoming text into properties, then
 * InitCustomRemark to turn those properties into rows, then InitControls to set editability and
 * extra controls. After the dialog closes, callers read AllRemarkValue directly or split it with
 * LoadStepRemark_MELVOFEN or LoadStepRemark_DORVEREL. RemarkItemNullable names the items that may
 * or may not be left blank.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Common.Resource;
using CommonCtrl;


namespace Steps
{
    /// <summary>
    /// Nearly every step branches on _sysConfig.sysSet.StartModee, so a new start mode has to be
    /// handled in InitFixedRemark, InitCustomRemark, InitControls and btOK_Click together.
    /// </summary>
    public class ViewRemark : Form
    {
        /// <summary>
        /// customRemark is stored and later read by InitControls, where it makes values editable
        /// and shows the OK button. The required-item table is reset to hold only the remark item,
        /// with value false, which btOK_Click treats as "must not be empty".
        /// </summary>
        public ViewRemark(bool customRemark)
        {
            InitializeComponent();
            // RefreshLanguage runs after InitializeComponent so the resource strings replace the
            // texts the designer assigned.
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();

            CustomRemark = customRemark;
            //默认显示备注项
            RemarkItemNullable.Clear();
            RemarkItemNullable.Add(Resource.remark, false);
        }

        /// <summary>
        /// Holds the editing TextBox last shown while the 东软锂电池 handler is active.
        /// </summary>
        TextBox tb;

        /// <summary>
        /// Wired only in 东软锂电池 mode. It gives the editing TextBox an empty context menu so there is
        /// no Copy or Paste entry, and hooks TextBox_KeyDown so the keyboard shortcuts are blocked
        /// as well.
        /// </summary>
        private void dataGridViewRemarkQuabeDor_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.ContextMenuStrip = new ContextMenuStrip();
                // Removing the handler before adding it means an editing control that is shown
                // again does not collect a second KeyDown subscription.
                tb.KeyDown -= new KeyEventHandler(TextBox_KeyDown);
                tb.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            }
        }

        /// <summary>
        /// Suppresses Ctrl+C and Ctrl+V only. Any other key, including other Ctrl combinations,
        /// passes through unchanged.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.V))
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Always opens in custom (editable) mode through this(true), then overlays the given items
        /// on the default remark entry. A true value marks an item as optional. A key equal to the
        /// remark item replaces its flag, and with duplicate keys the last one wins.
        /// </summary>
        public ViewRemark(ICollection<KeyValuePair<string, bool>> defRemarkInfo)
            : this(true)
        {
            foreach (var item in defRemarkInfo)
            {
                RemarkItemNullable[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// Reassigns every visible caption from the resource strings, so it can be called again
        /// after the UI language changes.
        /// </summary>
        public void RefreshLanguage()
        {
            btOK.Text = Resource.ok;
            lblCycEnd.Text = Resource.EndPoint;
            lblTypeEnd.Text = Resource.EndPoint;
            lblBatchEnd.Text = Resource.EndPoint;
            lblCycStart.Text = Resource.beginPoint;
            lblBatchStart.Text = Resource.beginPoint;
            lblTypeStart.Text = Resource.beginPoint;
            lblCyc.Text = Resource.weeksFarewell;
            lblBatch.Text = Resource.batchDefault;
            lblType.Text = Resource.Model1;
            lblData.Text = Resource.rollupIdentity;
            lblTemp.Text = Resource.temp;
            Text = Resource.remark;
            ColRemark.HeaderText = Resource.remarkStats;
            ColValue.HeaderText = Resource.value;
            ColSplit.HeaderText = Resource.SplitSymbol;
            ToolStripMenuItemDel.Text = Resource.delete;
        }

        #region 属性

        /// <summary>
        /// Set only by the constructor. It controls whether values, and in the 大方向 modes item names
        /// and separators, can be edited, and whether OK is shown.
        /// </summary>
        public bool CustomRemark { get; private set; }

        /// <summary>
        /// The value of the first grid row. It is filled by parsing before load and read back from
        /// row 0 when OK is clicked.
        /// </summary>
        public string RemarkItemValue { get; set; } = string.Empty;

        /// <summary>
        /// Both the input and the output of the dialog: parsed during Load, then rebuilt in a
        /// mode-specific format by btOK_Click.
        /// </summary>
        public string AllRemarkValue { get; set; } = string.Empty;

        public string ProjectName { get; set; } = string.Empty;

        public string Testname { get; set; } = string.Empty;

        public string TestID { get; set; } = string.Empty;

        /// <summary>
        /// Starts as a fresh default instance. Load and btOK_Click read the configuration, so
        /// SysConfig must be called before the form is shown.
        /// </summary>
        Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        public void SysConfig(Common.SysConfigParam value)
        {
            _sysConfig = value;
        }

        #endregion

        #region 私有变量

        /// <summary>
        /// 必填备注项
        /// </summary>
        private Dictionary<string, bool> RemarkItemNullable { get; } = new Dictionary<string, bool>();

        /// <summary>
        /// Replaced with a new instance in InitControls for 新威电池570 and gardavan, where it is added
        /// to the grid as an overlay. In other modes this instance is never added to any control.
        /// </summary>
        private ComboBox cbBatType = new ComboBox();

        #endregion

        #region 窗口事件

        /// <summary>
        /// The order matters. InitFixedRemark fills RemarkItemValue, ProjectName and Testname,
        /// which InitCustomRemark turns into rows, and InitControls then adjusts the columns and
        /// controls that hold those rows.
        /// </summary>
        private void ViewRemark_Load(object sender, EventArgs e)
        {
            InitFixedRemark();
            InitCustomRemark();
            InitControls();
            // The enum values are compared as int. In this mode the grid gets the
            // copy/paste-blocking editing handler; every other mode gets the select-all handler
            // instead.
            if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.东软锂电池)
            {
                dataGridViewRemark.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                dataGridViewRemark.EditingControlShowing += dataGridViewRemarkQuabeDor_EditingControlShowing;
            }
            else
            {
                dataGridViewRemark.EditingControlShowing += dataGridViewRemark_EditingControlShowing;
            }
        }

        /// <summary>
        /// 该方法使用默认数据初始化备注窗口。
        /// </summary>
        private void InitFixedRemark()
        {
            // galvivia: the barcode-source marker is first rewritten to readable text. The same
            // string is then parsed twice, once for the remark, project and test name, and once
            // for the eight configuration boxes.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.galvivia)
            {
                string barinfo = SplitInfoGetBarCodeSrc(AllRemarkValue);
                LoadStepRemark(barinfo);
                AnalyzeConfig(barinfo);
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.gardavan)   //gardavan
            {
                // gardavan expects "remark$item". For example, "R$Load" gives RemarkItemValue "R"
                // and Testname "Load". Blank input leaves both properties as the caller set them.
                // Split always returns at least one element, so the first check passes whenever
                // the text is not blank.
                if (!string.IsNullOrWhiteSpace(AllRemarkValue))
                {
                    string[] city = AllRemarkValue.Split('$');
                    if (city.Length >= 1)
                        RemarkItemValue = city[0];
                    if (city.Length > 1)
                        Testname = city[1];
                }
            }
        }

        /// <summary>
        /// 该方法从备注项默认值的字典中取出相应的备注项加入到 GridView 中。
        /// </summary>
        private void InitCustomRemark()
        {
            // Keys become the first cell of a row and the object array fills the remaining cells.
            // btOK_Click later reads values by row position: row 0 is the remark, and rows 1 and
            // up are the mode's items in the order they are added here. Reordering these Add calls
            // therefore changes what OK reads.
            var remarkItemDefVal = new Dictionary<string, object[]> {
                { Resource.remark, new object[] { RemarkItemValue } }
            };
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.galvivia)
            {
                remarkItemDefVal.Add(Resource.ProjectName, new object[] { ProjectName });
                remarkItemDefVal.Add(Resource.testName, new object[] { Testname });
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.新威电池)
            {
                remarkItemDefVal.Add(Resource.testID, new object[] { TestID });
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.obmetix)
            {
                // obmetix: the four segments after the remark fill the test item, fixture alias,
                // predicted end time and tester rows. For example, "R$A$B$C$D" gives A, B, C and
                // D.
                var zalririoInfo = GetZALRIRIORemark(AllRemarkValue);
                remarkItemDefVal.Add(Resource.TestItem, new object[] { zalririoInfo == null ? "" : zalririoInfo[0] });
                remarkItemDefVal.Add(Resource.FixtureAlias, new object[] { zalririoInfo == null ? "" : zalririoInfo[1] });
                remarkItemDefVal.Add(Resource.PredictEndTime, new object[] { zalririoInfo == null ? "" : zalririoInfo[2] });
                remarkItemDefVal.Add(Resource.TesterName, new object[] { zalririoInfo == null ? "" : zalririoInfo[3] });
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.新威电池570)
            {
                // In 新威电池570, row 1 holds TestID. When editing is allowed, the battery-type combo
                // box overlays that cell.
                remarkItemDefVal.Add(Resource.ConfigStayText23, new object[] { TestID });
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.大方向循环寿命
                || (int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.大方向功能)  //大方向
            {
                // In the 大方向 modes, DicRemarkInfo maps each item name to its separator, and
                // AllRemarkValue is read as value+separator for each item in turn. An empty or
                // missing table adds no rows beyond the remark and the required items.
                if (_sysConfig.sysSet.DicRemarkInfo != null && _sysConfig.sysSet.DicRemarkInfo.Count > 0)
                {
                    IEnumerable<KeyValuePair<string, string>> diclist = null;

                    if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.大方向循环寿命)
                    {
                        diclist = _sysConfig.sysSet.DicRemarkInfo;
                    }
                    else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.大方向功能)
                    {
                        // 大方向功能 keeps only the items that appear in RemarkItemNullable, meaning
                        // the remark item plus any items passed to the defaults constructor.
                        diclist = _sysConfig.sysSet.DicRemarkInfo.Where(item => RemarkItemNullable.ContainsKey(item.Key));
                    }

                    string remark = AllRemarkValue;
                    foreach (var item in diclist)
                    {
                        var key = item.Key;
                        var split = item.Value;

                        string value = string.Empty;
                        try
                        {
                            // Each separator is consumed from the front of the remaining text.
                            // With items x=";" and y="," and text "A;B,": x gets "A" and the rest
                            // becomes "B,"; y gets "B" and the rest becomes "". Blank remaining
                            // text gives an empty value.
                            var strs = remark.Split(new string[] { split }, StringSplitOptions.None);
                            if (!string.IsNullOrWhiteSpace(remark) && strs.Length >= 1)
                            {
                                value = strs[0];
                                // If the separator does not occur, strs[0] is the whole remainder
                                // and this Substring throws. In that case the item keeps the whole
                                // remainder as its value, the error is logged, and the next item
                                // parses the same unchanged text.
                                remark = remark.Substring(value.Length + split.Length);
                            }
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.LogErr($"{nameof(InitCustomRemark)}方法初始化备注值异常: {ex}");
                        }
                        // The indexer, rather than Add, lets an item named like the default remark
                        // replace that row instead of throwing. These rows carry two cells, the
                        // value and the separator, so ColSplit is filled.
                        remarkItemDefVal[key] = new object[] { value, split };
                    }
                }
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.东软锂电池)
            {
                remarkItemDefVal.Add(Resource.testName, new object[] { Testname });
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.gardavan)
            {
                remarkItemDefVal.Add(Resource.TestItem, new object[] { Testname });
            }

            // Clearing first means that rebuilding the grid replaces the existing rows instead of
            // appending to them.
            dataGridViewRemark.Rows.Clear();

            #region 必填参数 - 没有的默认填充空。

            // The filter enumerates RemarkItemNullable, not the dictionary being added to, so
            // adding inside the loop is allowed. Items passed through the constructor that no mode
            // branch produced appear here as empty rows after the mode's own rows.
            foreach (var remarkItem in RemarkItemNullable.Where(item => !remarkItemDefVal.ContainsKey(item.Key)))
            {
                remarkItemDefVal.Add(remarkItem.Key, new object[] { string.Empty });
            }

            #endregion

            foreach (var remarkItemVal in remarkItemDefVal)
            {
                // The row gets the label plus however many cells the item carries. For example, a
                // 大方向 item gives [name, value, separator]; every other item gives [name, value]
                // and leaves ColSplit empty.
                var rowVal = new object[remarkItemVal.Value.Length + 1];
                rowVal[0] = remarkItemVal.Key;
                for (int i = 0; i < remarkItemVal.Value.Length; i++)
                {
                    rowVal[i + 1] = remarkItemVal.Value[i];
                }
                dataGridViewRemark.Rows.Add(rowVal);
            }
        }

        /// <summary>
        /// Runs after the rows exist. It decides what the user can change and adds mode-specific
        /// controls.
        /// </summary>
        private void InitControls()
        {
            if (CustomRemark)
            {
                this.ColValue.ReadOnly = false;
                this.btOK.Visible = true;
            }
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.galvivia)
            {
                groupPRIRALORConfig.Visible = true;
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.obmetix)
            {
                // Taller grid so the five obmetix rows fit.
                dataGridViewRemark.Size = new Size(483, 150);
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.新威电池570
                || (int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.gardavan)
            {
                // The combo box is created hidden and placed inside the grid.
                // DataGridView1_CurrentCellChanged moves it over the row-1 value cell and shows
                // it. Choosing an entry writes the text back to that cell, and leaving the combo
                // box hides it again.
                var comList = GetComBoxText();
                cbBatType = new ComboBox();
                this.cbBatType.Visible = false;
                this.cbBatType.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cbBatType.Leave += ComboBox_Leave;
                this.cbBatType.SelectedIndexChanged += ComboBox_TextChanged;
                foreach (var item in comList)
                {
                    this.cbBatType.Items.Add(item);
                }
                this.dataGridViewRemark.Controls.Add(this.cbBatType);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.大方向循环寿命
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.大方向功能)
            {
                // With editing allowed, the user can rename items, change separators, add rows
                // through the new-row line and delete rows from the context menu. All of these
                // changes are saved back to DicRemarkInfo when OK is clicked.
                if (CustomRemark)
                {
                    this.ToolStripMenuItemDel.Visible = true;
                    this.ColRemark.ReadOnly = false;
                    this.ColSplit.ReadOnly = false;
                    this.dataGridViewRemark.AllowUserToAddRows = true;
                }
                this.ColSplit.Visible = true;
                dataGridViewRemark.Size = new Size(483, 200);
            }
        }

        /// <summary>
        /// 获取组合框的选项值
        /// </summary>
        private List<string> GetComBoxText()
        {
            // Other modes get an empty list. For 新威电池570 the entries come from the configured
            // battery types; gardavan uses three fixed test names.
            List<string> listItems = new List<string>();
            if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.新威电池570)
            {
                listItems.AddRange(_sysConfig.sysSet.listBatteryType);
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.gardavan)
            {
                listItems.Add("负载测试");
                listItems.Add("放电测试");
                listItems.Add("脉冲测试");
            }
            return listItems;
        }

        /// <summary>
        /// 【武汉储能落水界面】备注按 $ 分:检测点$工装ID$预计结束时间$实验员
        /// </summary>
        private List<string> GetZALRIRIORemark(string strRemark)
        {
            // Always produces four entries: entry i is the '$'-separated segment i+1, and segment
            // 0 (the remark) is skipped. For example, "R$A$B" gives ["A", "B", "", ""].
            List<string> listZALRIRIORemark = new List<string>();
            try
            {
                string[] arrZALRIRIORemark = strRemark.Split('$');
                for (int i = 0; i < 4; i++)
                {
                    if (arrZALRIRIORemark != null && arrZALRIRIORemark.Count() >= i + 2)
                    {
                        listZALRIRIORemark.Add(arrZALRIRIORemark[i + 1]);
                    }
                    else
                    {
                        listZALRIRIORemark.Add("");
                    }

                }
                return listZALRIRIORemark;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr("GetZALRIRIORemark()" + exp.ToString());
                return listZALRIRIORemark;
            }
        }

        /// <summary>
        /// 确定按钮：处理备注项。
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Collects every row with a non-blank name into a table from name to the cells after
            // the name column. The new-row placeholder has no name, so it is skipped. With
            // duplicate names, the later row wins.
            var userRemarkInfo = new Dictionary<string, object[]>();
            foreach (DataGridViewRow row in dataGridViewRemark.Rows)
            {
                var remarkItem = (row.Cells[ColRemark.Index].Value as string) ?? string.Empty;
                if (remarkItem != null && !string.IsNullOrWhiteSpace(remarkItem))
                {
                    var rowVals = new object[dataGridViewRemark.ColumnCount - 1];
                    for (int i = 1; i < dataGridViewRemark.ColumnCount; i++)
                    {
                        rowVals[i - 1] = row.Cells[i].Value;
                    }
                    userRemarkInfo[remarkItem] = rowVals;
                }
            }

            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.大方向循环寿命
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.大方向功能)
            {
                foreach (var item in userRemarkInfo)
                {
                    // Subtracting one is needed because the collected arrays leave out the name
                    // column. Any named row with a blank separator stops the OK.
                    int i = ColSplit.Index - 1;
                    if (string.IsNullOrWhiteSpace(item.Value[i] as string))
                    {
                        MessageBox.Show(string.Format(Resource.splitorCanNotEmpty, item.Key), Resource.error);
                        return;
                    }
                }
            }

            // 东软锂电池 skips the generic required-item check and validates its test name further down
            // instead.
            if ((int)_sysConfig.sysSet.StartModee != (int)Common.SystemSet.StartMode.东软锂电池)
            {
                foreach (var chkNullableItem in RemarkItemNullable)
                {
                    var key = chkNullableItem.Key;
                    var nullable = chkNullableItem.Value;

                    if (!nullable)
                    {
                        object[] itemVals;
                        // itemVals[0] is the ColValue cell. A required item that has no row at
                        // all, for example after being renamed or deleted, counts as empty.
                        var val = userRemarkInfo.TryGetValue(key, out itemVals) ? itemVals[0] : null;
                        if (val == null || string.IsNullOrWhiteSpace(val.ToString()))
                        {
                            MessageBox.Show(string.Format(Resource1.canNotEmpty, key), Resource.error);
                            return;
                        }
                    }
                }
            }

            // EditedFormattedValue includes text still being typed in the current cell, which
            // Value would not yet hold. Row 0 is the remark entry that InitCustomRemark adds
            // first.
            RemarkItemValue = dataGridViewRemark.Rows[0].Cells[ColValue.Index].EditedFormattedValue.ToString();
            AllRemarkValue = RemarkItemValue;

            //定制界面存储的备注修改
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.galvivia)
            {
                ProjectName = dataGridViewRemark.Rows[1].Cells[ColValue.Index].EditedFormattedValue.ToString();
                Testname = dataGridViewRemark.Rows[2].Cells[ColValue.Index].EditedFormattedValue.ToString();
                // Builds "remark project、test#PRIRALORConfig#f1_..._f8", the format LoadStepRemark
                // and AnalyzeConfig parse back.
                AllRemarkValue += " " + ProjectName + "、" + Testname;
                AllRemarkValue += "#PRIRALORConfig#" + ComBinConfig();//比亚迪配置项，仅比亚迪可用
                // The dialog closes without setting DialogResult, so a ShowDialog caller receives
                // Cancel in galvivia mode even after a successful OK.
                Close();
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.新威电池)
            {
                // Row 1 is the test ID row added for 新威电池. Its characters are limited to digits by
                // dataGridViewRemark_KeyPress.
                TestID = dataGridViewRemark.Rows[1].Cells[ColValue.Index].EditedFormattedValue.ToString();
                if (!string.IsNullOrWhiteSpace(TestID))
                {
                    // The result is "remark$id", which LoadStepRemark_MELVOFEN splits again. An
                    // empty id keeps the dialog open.
                    AllRemarkValue += "$" + TestID;
                    //立即测试
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(string.Format(Resource.remarkTestIdEmpty), Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.obmetix)
            {
                // Row 1 here is the test item, even though it is stored in TestID. It is the only
                // one of the four extra fields that must not be blank.
                TestID = dataGridViewRemark.Rows[1].Cells[ColValue.Index].EditedFormattedValue.ToString();
                if (!string.IsNullOrWhiteSpace(TestID))
                {
                    // The segment order, "remark$item$fixture$end$tester", matches the order
                    // GetZALRIRIORemark reads.
                    AllRemarkValue += "$" + TestID;
                    AllRemarkValue += "$" + dataGridViewRemark.Rows[2].Cells[ColValue.Index].EditedFormattedValue.ToString();
                    AllRemarkValue += "$" + dataGridViewRemark.Rows[3].Cells[ColValue.Index].EditedFormattedValue.ToString();
                    AllRemarkValue += "$" + dataGridViewRemark.Rows[4].Cells[ColValue.Index].EditedFormattedValue.ToString();
                    //立即测试
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(string.Format(Resource.remarkTestItemEmpty), Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.新威电池570)
            {
                // When BatteryTypeCheck is off, the dialog closes without an OK result and nothing
                // is appended. When it is on, the result is "remark_type", split again by
                // LoadStepRemark_DORVEREL.
                if (_sysConfig.sysSet.BatteryTypeCheck)
                {
                    TestID = dataGridViewRemark.Rows[1].Cells[ColValue.Index].EditedFormattedValue.ToString();
                    if (!string.IsNullOrWhiteSpace(TestID))
                    {
                        AllRemarkValue += "_" + TestID;
                        //立即测试
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show(string.Format(Resource.batTypeEmpty), Resource.error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    Close();
                }
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.大方向循环寿命
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.大方向功能)
            {
                var strRemarkInfo = new StringBuilder();
                // The persisted item/separator pairs are rebuilt from the grid, so added and
                // deleted rows are stored. The dictionary is changed in place, so anyone holding
                // it sees the new pairs. Items hidden by the 大方向功能 filter are kept first.
                var hiddenRemarkInfo = _sysConfig.sysSet.DicRemarkInfo
                    .Where(item => _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.大方向功能
                        && !RemarkItemNullable.ContainsKey(item.Key)).ToList();
                _sysConfig.sysSet.DicRemarkInfo.Clear();
                foreach (var item in hiddenRemarkInfo)
                {
                    _sysConfig.sysSet.DicRemarkInfo[item.Key] = item.Value;
                }

                // Stopping one row short of RowCount leaves out the new-row placeholder that is
                // present while row adding is enabled.
                for (int i = 0; i < dataGridViewRemark.RowCount - 1; i++)
                {
                    var key = dataGridViewRemark.Rows[i].Cells[ColRemark.Index].EditedFormattedValue.ToString();
                    var val = dataGridViewRemark.Rows[i].Cells[ColValue.Index].EditedFormattedValue.ToString();
                    var split = dataGridViewRemark.Rows[i].Cells[ColSplit.Index].EditedFormattedValue.ToString();

                    // For example, rows (a, "1", ";") and (b, "2", ",") store a→";" and b→"," and
                    // produce "1;2,". If two rows share a name, only the later separator is
                    // stored, but both values are still appended.
                    _sysConfig.sysSet.DicRemarkInfo[key] = split;    //持久化备注以及分隔符数据

                    strRemarkInfo.Append(val);
                    strRemarkInfo.Append(split);
                }

                AllRemarkValue = strRemarkInfo.ToString();

                DialogResult = DialogResult.OK;
                Close();
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.东软锂电池)
            {
                // Row 1 holds the test name. It must split on '_' into at least five parts:
                // "A_B_C_D_E" is accepted, "A_B_C_D" is rejected. The result is "remark#name".
                Testname = dataGridViewRemark.Rows[1].Cells[ColValue.Index].EditedFormattedValue.ToString();
                if (string.IsNullOrWhiteSpace(Testname))
                {
                    MessageBox.Show(string.Format(Resource.testName + Resource.cannotBeEmpty), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var testnameArr = Testname.Split('_');
                if (testnameArr == null || testnameArr.Count() <= 4)
                {
                    MessageBox.Show(string.Format("测试名称{0}的关键字少于5个", Testname), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AllRemarkValue += "#" + Testname;
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else if ((int)_sysConfig.sysSet.StartModee == (int)Common.SystemSet.StartMode.gardavan)
            {
                // Row 1 is the test item chosen from the combo box. The result, "remark$item", is
                // the same shape InitFixedRemark splits for gardavan.
                TestID = dataGridViewRemark.Rows[1].Cells[ColValue.Index].EditedFormattedValue.ToString();
                if (!string.IsNullOrWhiteSpace(TestID))
                {
                    AllRemarkValue += "$" + TestID;
                    //立即测试
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(string.Format(Resource.TestItem), Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The input already has the barcode marker replaced. "R1 P1、T1#PRIRALORConfig#..." gives
        /// remark R1, project P1, test name T1. Only the second space-separated token is split, and
        /// the test name keeps everything after its first '、'.
        /// </summary>
        private void LoadStepRemark(string strAllRemark)
        {
            //备注
            RemarkItemValue = GetTestName(strAllRemark);
            try
            {
                // Only the first space-separated token becomes the remark. For example, "R1 P1、T1"
                // keeps "R1", and any third token is ignored.
                string[] arrRemark = RemarkItemValue.Split(' ');
                if (arrRemark != null && arrRemark.Count() > 0)
                {
                    RemarkItemValue = arrRemark[0];
                }
                if (arrRemark != null && arrRemark.Count() > 1)
                {
                    string[] arrRemarkitem = arrRemark[1].Split('、');
                    // Project and test name are replaced only when the second token contains '、'.
                    // Otherwise they keep whatever the caller set.
                    if (arrRemarkitem != null && arrRemarkitem.Count() > 1)
                    {
                        ProjectName = arrRemarkitem[0];
                        Testname = GetTestName(arrRemark[1].Substring(arrRemark[1].IndexOf("、") + 1));
                    }
                }
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("LoadStepRemak {0}", exp.ToString()));
            }
        }

        /// <summary>
        /// Splits AllRemarkValue at '$' and returns the first segment. The second segment is
        /// written to strTestID only if it exists, otherwise the caller's value is left alone. For
        /// example, "R$42" returns "R" and sets "42". Any further segments are ignored.
        /// </summary>
        public string LoadStepRemark_MELVOFEN(ref string strTestID)
        {
            string remark = AllRemarkValue;
            try
            {
                string[] arrRemark = remark.Split('$');
                if (arrRemark != null && arrRemark.Count() > 0)
                {
                    remark = arrRemark[0];
                }
                if (arrRemark != null && arrRemark.Count() > 1)
                {
                    strTestID = arrRemark[1];
                }
                return remark;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("LoadStepRemark_MELVOFEN {0}", exp.ToString()));
                return remark;
            }
        }

        /// <summary>
        /// Same pattern as LoadStepRemark_MELVOFEN but splitting at '_'. Because the split takes
        /// the first underscore, a remark that itself contains '_' is cut there: "a_b_T" returns
        /// "a" and sets strTestID to "b".
        /// </summary>
        public string LoadStepRemark_DORVEREL(ref string strTestID)
        {
            string remark = AllRemarkValue;
            try
            {
                string[] arrRemark = remark.Split('_');
                if (arrRemark != null && arrRemark.Count() > 0)
                {
                    remark = arrRemark[0];
                }
                if (arrRemark != null && arrRemark.Count() > 1)
                {
                    strTestID = arrRemark[1];
                }
                return remark;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("LoadStepRemark_MELVOFEN {0}", exp.ToString()));
                return remark;
            }
        }
        #endregion

        #region 备注项填充

        /// <summary>
        /// 将备注中的条码来源标记替换为可读文本
        /// </summary>
        public static string SplitInfoGetBarCodeSrc(string strInfo)
        {
            // The marker "#BarCodeSrc<n>#" is rewritten as the BarSource caption followed by n.
            // For example, "#BarCodeSrc3#rest" becomes caption+"3rest". A non-numeric n becomes 0.
            // Text without the marker is returned unchanged.
            string strTemp = strInfo;
            try
            {
                int iIndex = strInfo.IndexOf("#BarCodeSrc");
                if (-1 != iIndex)
                {
                    int iBarCodeIndex = strInfo.IndexOf('#', iIndex + 1);
                    string strBarCode = strInfo.Substring("#BarCodeSrc".Length, iBarCodeIndex - "#BarCodeSrc".Length);
                    int iBarCodeSrc = 0;
                    int.TryParse(strBarCode, out iBarCodeSrc);
                    if (iIndex == 0)
                    {
                        strTemp = string.Format("{0}{1}{2}", Resource.BarSource, iBarCodeSrc, strInfo.Substring(iBarCodeIndex + 1));
                    }
                    else
                    {
                        // When the marker is not at the start, the character just before it is
                        // dropped, for example the space in "abc #BarCodeSrc…".
                        strTemp = string.Format("{0}{1}{2}{3}", strInfo.Substring(0, iIndex - 1), Resource.BarSource, iBarCodeSrc, strInfo.Substring(iBarCodeIndex + 1));
                    }
                }
                return strTemp;
            }
            catch (Exception exp)
            {
                // Errors such as a missing closing '#', which makes Substring throw, are logged,
                // and the input is returned unchanged. Null input also ends here and returns null.
                Common.LogFile.LogErr(string.Format("SplitInfoGetBarCodeSrc()异常{0}", exp.ToString()));
                return strTemp;
            }
        }

        #endregion


        /// <summary>
        /// 方法使GridView所编辑的Cell进入编辑状态时全部选中。
        /// </summary>
        private void dataGridViewRemark_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The cast holds because all three columns are text-box columns.
            DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
            tb.SelectAll();
            tb.KeyPress += new KeyPressEventHandler(dataGridViewRemark_KeyPress);
        }

        /// <summary>
        /// Limits typing to digits and backspace (character 8) only in the row-1 value cell, and
        /// only when that row's label is the test ID, meaning 新威电池 mode. A null label throws inside
        /// the try, which is logged.
        /// </summary>
        private void dataGridViewRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //判断是否是批号
                var irowIndex = dataGridViewRemark.CurrentCell.RowIndex;
                var iColIndex = dataGridViewRemark.CurrentCell.ColumnIndex;
                //index为批号行，columnIndex为值列数
                if (irowIndex == 1 && iColIndex == 1 && dataGridViewRemark.Rows[irowIndex].Cells[0].Value.ToString() == Resource.testID)
                {
                    if (e.KeyChar < '0' || e.KeyChar > '9')
                    {
                        e.Handled = true;
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("dataGridViewRemark_KeyPress()异常{0}", exp.ToString()));
            }
        }

        #region 其他操作

        /// <summary>
        /// Joins the eight boxes with '_' in the order AnalyzeConfig reads them back, for example
        /// "T1_T2_B1_B2_C1_C2_25_S". An underscore typed inside a box would shift every later field
        /// when the string is parsed again.
        /// </summary>
        private string ComBinConfig()
        {
            return txtTypeStart.Text + "_" + txtTypeEnd.Text + "_" + txtBatchStart.Text + "_" + txtBatchEnd.Text + "_" + txtCycStart.Text + "_" + txtCycEnd.Text + "_" + txtTemp.Text + "_" + txtData.Text;
        }
        /// <summary>
        /// 比亚迪配置项
        /// </summary>
        /// <param name="strInfo"></param>
        private void AnalyzeConfig(string strInfo)
        {
            string strTemp = strInfo;
            try
            {
                string strFind = "#PRIRALORConfig#";
                int iIndex = strInfo.IndexOf(strFind);

                if (-1 != iIndex)
                {
                    string[] sConfig = strTemp.Substring(iIndex + strFind.Length).Split('_');
                    if (sConfig != null && sConfig.Count() > 0)
                    {
                        txtTypeStart.Text = sConfig[0];
                        txtTypeEnd.Text = sConfig[1];
                        txtBatchStart.Text = sConfig[2];
                        txtBatchEnd.Text = sConfig[3];
                        txtCycStart.Text = sConfig[4];
                        txtCycEnd.Text = sConfig[5];
                        txtTemp.Text = sConfig[6];
                        txtData.Text = sConfig[7];
                    }
                }
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format("AnalyzeConfig()异常{0}", exp.ToString()));
            }

        }

        // 取测试名字
        private string GetTestName(string strRemark)
        {
            // Drops the configuration tail starting at "#PRIRALORConfig#". Text without it is
            // returned whole.
            string strTemp = strRemark;
            string strFind = "#PRIRALORConfig#";
            int iIndex = strRemark.IndexOf(strFind);
            if (-1 != iIndex)
            {
                strTemp = strRemark.Substring(0, iIndex);
            }
            return strTemp;
        }

        #endregion

        #region 控件

        /// <summary>
        /// The combo box is shown only over the row-1 value cell, so the current cell is that cell.
        /// The combo box hides itself once a choice is written.
        /// </summary>
        private void ComboBox_TextChanged(object sender, EventArgs e)
        {
            this.dataGridViewRemark.CurrentCell.Value = ((ComboBox)sender).Text;
            this.cbBatType.Visible = false;
        }
        private void ComboBox_Leave(object sender, EventArgs e)
        {
            this.cbBatType.Visible = false;
        }

        /// <summary>
        /// Positions the combo box over the row-1 value cell when that cell becomes current in an
        /// editable 新威电池570 or gardavan dialog, and hides it anywhere else.
        /// </summary>
        private void DataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if ((int)_sysConfig.sysSet.StartModee != (int)Common.SystemSet.StartMode.新威电池570
                    && (int)_sysConfig.sysSet.StartModee != (int)Common.SystemSet.StartMode.gardavan)
                {
                    return;
                }
                //判断是否是批号
                if (this.dataGridViewRemark.CurrentCell.ColumnIndex == this.ColValue.Index
                    && this.dataGridViewRemark.CurrentCell.RowIndex == 1 && this.CustomRemark)
                {
                    // 获得当前单元格的位置信息  
                    Rectangle rect = this.dataGridViewRemark.GetCellDisplayRectangle(
                        this.dataGridViewRemark.CurrentCell.ColumnIndex,
                        this.dataGridViewRemark.CurrentCell.RowIndex, false);
                    // 设置 comboBox 界面上的位置  
                    string str = this.dataGridViewRemark.CurrentCell.Value.ToString();
                    // The current cell text is copied into the combo box so the current selection
                    // is shown. A null cell value throws inside the try, which is logged.
                    cbBatType.Text = str;
                    cbBatType.Left = rect.Left;
                    cbBatType.Top = rect.Top;
                    cbBatType.Width = rect.Width;
                    cbBatType.Height = rect.Height;
                    // 绑定显示  
                    this.cbBatType.Visible = true;
                }
                else
                {
                    this.cbBatType.Visible = false;
                }
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr("DataGridView1_CurrentCellChanged()" + exp.ToString());
            }
        }

        /// <summary>
        /// Works out the grid from the menu's source control and asks for confirmation. Selected
        /// cells or rows are gathered into distinct rows first and removed afterwards, so the loop
        /// never removes rows while reading the selection. The new-row placeholder is never
        /// removed.
        /// </summary>
        private void ToolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            var dataGridView = GetMenuDataGridView(sender);
            if (dataGridView == null)
            {
                return;
            }

            var rows = new Dictionary<int, DataGridViewRow>();

            if (MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Cell and row-header selection are handled through SelectedCells. Full-row selection
            // uses SelectedRows. Any other selection mode deletes nothing.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect || dataGridView.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
            {
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (!rows.ContainsKey(cell.RowIndex))
                    {
                        var row = dataGridView.Rows[cell.RowIndex];
                        rows.Add(cell.RowIndex, row);
                    }
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    if (!rows.ContainsKey(row.Index))
                    {
                        rows.Add(row.Index, row);
                    }
                }
            }

            foreach (var row in rows)
            {
                if (!row.Value.IsNewRow)
                {
                    dataGridView.Rows.Remove(row.Value);
                }
            }
        }

        /// <summary>
        /// 获得ContextMenu父控件
        /// </summary>
        /// <param name="sender">菜单项</param>
        protected DataGridView GetMenuDataGridView(object sender)
        {
            // Each step can fail: the sender is not a menu item, the menu is not a
            // ContextMenuStrip, or the menu was not opened over a DataGridView. Any of these
            // returns null, and the caller then does nothing.
            var menuItem = sender as ToolStripMenuItem;
            if (menuItem == null)
                return null;
            var cms = menuItem.Owner as ContextMenuStrip;
            if (cms == null)
                return null;
            var grid = cms.SourceControl as DataGridView;
            if (grid == null)
                return null;
            return grid;
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, then the rest
        /// of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewRemark));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btOK = new System.Windows.Forms.Button();
            this.lblCycEnd = new System.Windows.Forms.Label();
            this.lblCycStart = new System.Windows.Forms.Label();
            this.lblBatchEnd = new System.Windows.Forms.Label();
            this.lblBatchStart = new System.Windows.Forms.Label();
            this.lblTypeEnd = new System.Windows.Forms.Label();
            this.lblTypeStart = new System.Windows.Forms.Label();
            this.lblCyc = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.lblTemp = new System.Windows.Forms.Label();
            this.groupPRIRALORConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBatchEnd = new CommonCtrl.LimitTextBox();
            this.txtTypeEnd = new CommonCtrl.LimitTextBox();
            this.txtData = new CommonCtrl.LimitTextBox();
            this.txtBatchStart = new CommonCtrl.LimitTextBox();
            this.txtTemp = new CommonCtrl.LimitTextBox();
            this.txtCycStart = new CommonCtrl.LimitTextBox();
            this.txtTypeStart = new CommonCtrl.LimitTextBox();
            this.txtCycEnd = new CommonCtrl.LimitTextBox();
            this.dataGridViewRemark = new CommonCtrl.DataGridViewNF();
            this.ColRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSplit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPRIRALORConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRemark)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(413, 231);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 27);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lblCycEnd
            // 
            this.lblCycEnd.AutoSize = true;
            this.lblCycEnd.Location = new System.Drawing.Point(193, 76);
            this.lblCycEnd.Name = "lblCycEnd";
            this.lblCycEnd.Size = new System.Drawing.Size(32, 17);
            this.lblCycEnd.TabIndex = 35;
            this.lblCycEnd.Text = "终点";
            // 
            // lblCycStart
            // 
            this.lblCycStart.AutoSize = true;
            this.lblCycStart.Location = new System.Drawing.Point(64, 76);
            this.lblCycStart.Name = "lblCycStart";
            this.lblCycStart.Size = new System.Drawing.Size(32, 17);
            this.lblCycStart.TabIndex = 33;
            this.lblCycStart.Text = "起点";
            // 
            // lblBatchEnd
            // 
            this.lblBatchEnd.AutoSize = true;
            this.lblBatchEnd.Location = new System.Drawing.Point(193, 47);
            this.lblBatchEnd.Name = "lblBatchEnd";
            this.lblBatchEnd.Size = new System.Drawing.Size(32, 17);
            this.lblBatchEnd.TabIndex = 31;
            this.lblBatchEnd.Text = "终点";
            // 
            // lblBatchStart
            // 
            this.lblBatchStart.AutoSize = true;
            this.lblBatchStart.Location = new System.Drawing.Point(64, 47);
            this.lblBatchStart.Name = "lblBatchStart";
            this.lblBatchStart.Size = new System.Drawing.Size(32, 17);
            this.lblBatchStart.TabIndex = 29;
            this.lblBatchStart.Text = "起点";
            // 
            // lblTypeEnd
            // 
            this.lblTypeEnd.AutoSize = true;
            this.lblTypeEnd.Location = new System.Drawing.Point(193, 18);
            this.lblTypeEnd.Name = "lblTypeEnd";
            this.lblTypeEnd.Size = new System.Drawing.Size(32, 17);
            this.lblTypeEnd.TabIndex = 27;
            this.lblTypeEnd.Text = "终点";
            // 
            // lblTypeStart
            // 
            this.lblTypeStart.AutoSize = true;
            this.lblTypeStart.Location = new System.Drawing.Point(64, 18);
            this.lblTypeStart.Name = "lblTypeStart";
            this.lblTypeStart.Size = new System.Drawing.Size(32, 17);
            this.lblTypeStart.TabIndex = 25;
            this.lblTypeStart.Text = "起点";
            // 
            // lblCyc
            // 
            this.lblCyc.AutoSize = true;
            this.lblCyc.Location = new System.Drawing.Point(6, 76);
            this.lblCyc.Name = "lblCyc";
            this.lblCyc.Size = new System.Drawing.Size(32, 17);
            this.lblCyc.TabIndex = 24;
            this.lblCyc.Text = "周别";
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Location = new System.Drawing.Point(6, 47);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(32, 17);
            this.lblBatch.TabIndex = 23;
            this.lblBatch.Text = "批号";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 18);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(32, 17);
            this.lblType.TabIndex = 22;
            this.lblType.Text = "型号";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(323, 47);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(56, 17);
            this.lblData.TabIndex = 37;
            this.lblData.Text = "汇总标识";
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Location = new System.Drawing.Point(323, 18);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(32, 17);
            this.lblTemp.TabIndex = 38;
            this.lblTemp.Text = "温度";
            // 
            // groupPRIRALORConfig
            // 
            this.groupPRIRALORConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPRIRALORConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPRIRALORConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPRIRALORConfig.Controls.Add(this.txtBatchEnd);
            this.groupPRIRALORConfig.Controls.Add(this.txtTypeEnd);
            this.groupPRIRALORConfig.Controls.Add(this.txtData);
            this.groupPRIRALORConfig.Controls.Add(this.lblBatchEnd);
            this.groupPRIRALORConfig.Controls.Add(this.lblType);
            this.groupPRIRALORConfig.Controls.Add(this.txtBatchStart);
            this.groupPRIRALORConfig.Controls.Add(this.txtTemp);
            this.groupPRIRALORConfig.Controls.Add(this.lblBatchStart);
            this.groupPRIRALORConfig.Controls.Add(this.lblBatch);
            this.groupPRIRALORConfig.Controls.Add(this.lblCycStart);
            this.groupPRIRALORConfig.Controls.Add(this.lblTemp);
            this.groupPRIRALORConfig.Controls.Add(this.txtCycStart);
            this.groupPRIRALORConfig.Controls.Add(this.lblCyc);
            this.groupPRIRALORConfig.Controls.Add(this.lblTypeEnd);
            this.groupPRIRALORConfig.Controls.Add(this.lblData);
            this.groupPRIRALORConfig.Controls.Add(this.lblCycEnd);
            this.groupPRIRALORConfig.Controls.Add(this.lblTypeStart);
            this.groupPRIRALORConfig.Controls.Add(this.txtTypeStart);
            this.groupPRIRALORConfig.Controls.Add(this.txtCycEnd);
            this.groupPRIRALORConfig.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPRIRALORConfig.DrawTitleBox = false;
            this.groupPRIRALORConfig.Location = new System.Drawing.Point(7, 103);
            this.groupPRIRALORConfig.Name = "groupPRIRALORConfig";
            this.groupPRIRALORConfig.Size = new System.Drawing.Size(483, 125);
            this.groupPRIRALORConfig.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPRIRALORConfig.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPRIRALORConfig.Style.BackColorGradientAngle = 90;
            this.groupPRIRALORConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPRIRALORConfig.Style.BorderBottomWidth = 1;
            this.groupPRIRALORConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPRIRALORConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPRIRALORConfig.Style.BorderLeftWidth = 1;
            this.groupPRIRALORConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPRIRALORConfig.Style.BorderRightWidth = 1;
            this.groupPRIRALORConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPRIRALORConfig.Style.BorderTopWidth = 1;
            this.groupPRIRALORConfig.Style.CornerDiameter = 4;
            this.groupPRIRALORConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPRIRALORConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPRIRALORConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPRIRALORConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPRIRALORConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPRIRALORConfig.TabIndex = 42;
            this.groupPRIRALORConfig.Visible = false;
            // 
            // txtBatchEnd
            // 
            this.txtBatchEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBatchEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatchEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBatchEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBatchEnd.Location = new System.Drawing.Point(228, 42);
            this.txtBatchEnd.Name = "txtBatchEnd";
            this.txtBatchEnd.Size = new System.Drawing.Size(71, 23);
            this.txtBatchEnd.TabIndex = 32;
            this.txtBatchEnd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBatchEnd.TextEncode")));
            // 
            // txtTypeEnd
            // 
            this.txtTypeEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTypeEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTypeEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTypeEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTypeEnd.Location = new System.Drawing.Point(228, 13);
            this.txtTypeEnd.Name = "txtTypeEnd";
            this.txtTypeEnd.Size = new System.Drawing.Size(71, 23);
            this.txtTypeEnd.TabIndex = 28;
            this.txtTypeEnd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTypeEnd.TextEncode")));
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtData.Location = new System.Drawing.Point(400, 42);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(71, 23);
            this.txtData.TabIndex = 40;
            this.txtData.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtData.TextEncode")));
            // 
            // txtBatchStart
            // 
            this.txtBatchStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBatchStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatchStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBatchStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBatchStart.Location = new System.Drawing.Point(110, 42);
            this.txtBatchStart.Name = "txtBatchStart";
            this.txtBatchStart.Size = new System.Drawing.Size(71, 23);
            this.txtBatchStart.TabIndex = 30;
            this.txtBatchStart.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBatchStart.TextEncode")));
            // 
            // txtTemp
            // 
            this.txtTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTemp.Location = new System.Drawing.Point(400, 13);
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Size = new System.Drawing.Size(71, 23);
            this.txtTemp.TabIndex = 39;
            this.txtTemp.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTemp.TextEncode")));
            // 
            // txtCycStart
            // 
            this.txtCycStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycStart.Location = new System.Drawing.Point(110, 71);
            this.txtCycStart.Name = "txtCycStart";
            this.txtCycStart.Size = new System.Drawing.Size(71, 23);
            this.txtCycStart.TabIndex = 34;
            this.txtCycStart.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycStart.TextEncode")));
            // 
            // txtTypeStart
            // 
            this.txtTypeStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTypeStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTypeStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTypeStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTypeStart.Location = new System.Drawing.Point(110, 13);
            this.txtTypeStart.Name = "txtTypeStart";
            this.txtTypeStart.Size = new System.Drawing.Size(71, 23);
            this.txtTypeStart.TabIndex = 26;
            this.txtTypeStart.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTypeStart.TextEncode")));
            // 
            // txtCycEnd
            // 
            this.txtCycEnd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycEnd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycEnd.Location = new System.Drawing.Point(228, 71);
            this.txtCycEnd.Name = "txtCycEnd";
            this.txtCycEnd.Size = new System.Drawing.Size(71, 23);
            this.txtCycEnd.TabIndex = 36;
            this.txtCycEnd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycEnd.TextEncode")));
            // 
            // dataGridViewRemark
            // 
            this.dataGridViewRemark.AllowUserToAddRows = false;
            this.dataGridViewRemark.AllowUserToDeleteRows = false;
            this.dataGridViewRemark.AllowUserToResizeRows = false;
            this.dataGridViewRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRemark.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewRemark.bIntervalColor = false;
            this.dataGridViewRemark.bNeedDisableGray = false;
            this.dataGridViewRemark.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewRemark.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRemark.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewRemark.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRemark.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRemark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColRemark,
            this.ColValue,
            this.ColSplit});
            this.dataGridViewRemark.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRemark.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRemark.EnableCellValueChanged = true;
            this.dataGridViewRemark.EnableHeadersVisualStyles = false;
            this.dataGridViewRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRemark.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRemark.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dataGridViewRemark.Location = new System.Drawing.Point(7, 0);
            this.dataGridViewRemark.Name = "dataGridViewRemark";
            this.dataGridViewRemark.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRemark.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRemark.RowHeadersVisible = false;
            this.dataGridViewRemark.RowTemplate.Height = 23;
            this.dataGridViewRemark.Size = new System.Drawing.Size(483, 97);
            this.dataGridViewRemark.TabIndex = 0;
            this.dataGridViewRemark.CurrentCellChanged += new System.EventHandler(this.DataGridView1_CurrentCellChanged);
            this.dataGridViewRemark.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewRemark_EditingControlShowing);
            this.dataGridViewRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridViewRemark_KeyPress);
            // 
            // ColRemark
            // 
            this.ColRemark.HeaderText = "备注属性";
            this.ColRemark.Name = "ColRemark";
            this.ColRemark.ReadOnly = true;
            this.ColRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue.HeaderText = "值";
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColSplit
            // 
            this.ColSplit.HeaderText = "分隔符号";
            this.ColSplit.Name = "ColSplit";
            this.ColSplit.ReadOnly = true;
            this.ColSplit.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItemDel
            // 
            this.ToolStripMenuItemDel.Name = "ToolStripMenuItemDel";
            this.ToolStripMenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemDel.Text = "删除";
            this.ToolStripMenuItemDel.Click += new System.EventHandler(this.ToolStripMenuItemDel_Click);
            // 
            // ViewRemark
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(499, 261);
            this.Controls.Add(this.groupPRIRALORConfig);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dataGridViewRemark);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ViewRemark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "备注";
            this.Load += new System.EventHandler(this.ViewRemark_Load);
            this.groupPRIRALORConfig.ResumeLayout(false);
            this.groupPRIRALORConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRemark)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Three columns: item name, value and separator. Rows are addressed by position throughout
        /// btOK_Click.
        /// </summary>
        private CommonCtrl.DataGridViewNF dataGridViewRemark;
        private IContainer components;
        /// <summary>
        /// Hidden by the designer and shown only when CustomRemark is true, so a read-only dialog
        /// can only be closed.
        /// </summary>
        private Button btOK;


        #endregion

        private LimitTextBox txtCycEnd;
        private Label lblCycEnd;
        private LimitTextBox txtCycStart;
        private Label lblCycStart;
        private LimitTextBox txtBatchEnd;
        private Label lblBatchEnd;
        private LimitTextBox txtBatchStart;
        private Label lblBatchStart;
        private LimitTextBox txtTypeEnd;
        private Label lblTypeEnd;
        private LimitTextBox txtTypeStart;
        private Label lblTypeStart;
        private Label lblCyc;
        private Label lblBatch;
        private Label lblType;
        private Label lblData;
        private Label lblTemp;
        private LimitTextBox txtTemp;
        private LimitTextBox txtData;
        /// <summary>
        /// Shown only in galvivia mode. Its eight boxes are written by AnalyzeConfig and read by
        /// ComBinConfig.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPRIRALORConfig;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Hidden unless a 大方向 mode allows editing, and handled by ToolStripMenuItemDel_Click.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItemDel;
        private DataGridViewTextBoxColumn ColRemark;
        private DataGridViewTextBoxColumn ColValue;
        /// <summary>
        /// Visible only in the 大方向 modes, where it holds each item's separator.
        /// </summary>
        private DataGridViewTextBoxColumn ColSplit;
    }
}
