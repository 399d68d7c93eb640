/*
 * Fills a grid with one row per fixture, where each row's combo cell holds either the formation or
 * the capacity text, and copies settings between these controls and _sysConfig. SetConfig loads
 * the three checkboxes, seeds DicFixFormOrCap with start-mode defaults when it is null or empty,
 * then calls LoadDataGridView. GetConfig writes the checkboxes back and calls SaveDataGridView,
 * which turns each row's text back into a FORM_TYPE. Grid cells hold display text, so every
 * mapping depends on FixFormOrCapText order: index 0 is formation, index 1 is capacity.
 * Right-clicking a cell opens a menu that sets every row at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AutoLine;
using Common;
using BTS.MiniCell352.Config;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 夹具停用配置
    /// </summary>
    public partial class AutoLineConfigFormOrCap : AutoLineConfigForm
    {
        public AutoLineConfigFormOrCap()
        {
            // InitializeComponent creates colFormOrCap, so it must run before the combo items are
            // filled.
            InitializeComponent();

            // 初始化
            InitFormOrCapCombBox();
        }

        /// <summary>
        /// 初始化化成容量下拉框
        /// </summary>
        public void InitFormOrCapCombBox()
        {
            try
            {
                // Clearing first means a second call does not duplicate the entries. Cell values
                // written later must equal one of these items, or the combo cell cannot show them.
                colFormOrCap.Items.Clear();
                // FixFormOrCapText builds a new list from the resources on each read, so the items
                // and the cell values written elsewhere use the same strings.
                foreach (string ss in FixFormOrCapText)
                {
                    colFormOrCap.Items.Add(ss);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("InitFormOrCapCombBox函数异常:{0}", ex.ToString()));
            }
        }

        #region IConfigModule 成员

        /// <summary>
        /// OnApply
        /// </summary>
        /// <returns></returns>
        override public bool OnApply()
        {
            // Accepts without any check.
            return true;
        }

        /// <summary>
        /// 界面赋值给系统参数
        /// </summary>
        override public void GetConfig()
        {
            try
            {
                // The checkbox states are copied straight across. SaveDataGridView then merges the
                // grid into the existing dictionary rather than replacing it.
                _sysConfig.IsFixFormOrCap = checkBoxIsFixFormOrCap.Checked;
                _sysConfig.IsRepeatUseBarcode = checkBoxIsRepeatUseBarcode.Checked;
                _sysConfig.IsExectueReq1 = checkBoxReq1.Checked;
                // 保存禁用夹具的表格
                SaveDataGridView();
            }
            catch (Exception ex)
            {
                // Only the message is logged. Any values assigned before the failure stay in
                // _sysConfig.
                Common.LogFile.LogErr(string.Format("GetConfig函数异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// 系统参数赋值给界面
        /// </summary>
        override public void SetConfig()
        {
            _loading = true;
            try
            {
                // Texts are refreshed before values are set, so the headers match the current
                // resources.
                RefreshLanguage();
                // Setting Checked fires CheckedChanged only when the value changes. The if below
                // sets Enabled again so the grid stays in step when no event fires.
                checkBoxIsFixFormOrCap.Checked = _sysConfig.IsFixFormOrCap;
                checkBoxIsRepeatUseBarcode.Checked = _sysConfig.IsRepeatUseBarcode;
                checkBoxReq1.Checked = _sysConfig.IsExectueReq1;
                // 是否禁用夹具勾选
                if (checkBoxIsFixFormOrCap.Checked)
                {
                    dataGridViewFixFormOrCap.Enabled = true;
                }
                else
                {
                    dataGridViewFixFormOrCap.Enabled = false;
                }
                // 第一次为空默认赋值
                if (_sysConfig.DicFixFormOrCap == null || _sysConfig.DicFixFormOrCap.Count == 0)
                {
                    // The defaults depend on the start mode. For example, with TotalFixCount 4 in
                    // AlveVel_CCD the result is {1:Form, 2:Form, 3:Capacity, 4:Capacity}. For
                    // modes outside both branches the result is empty, and LoadDataGridView then
                    // fills Form for every fixture.
                    _sysConfig.DicFixFormOrCap = FixFormOrCapDefaultValue;
                }

                // 表格更新
                LoadDataGridView();
                // 更换机型进行控制显示
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AlveVel_CCD || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Lamination_OCR || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PelreRia_EoL || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PelbeRia_FX)
                {
                    // Both branches hide the barcode panel, so it is hidden in every start mode.
                    // Its checkbox is still loaded and saved.
                    groupPanelBarcodeUse.Visible = false;
                }
                else
                {
                    groupPanelBarcodeUse.Visible = false;
                }
                
                // EQI配置
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PelreRia_EoL)
                {
                    // The EQI panel is shown only in PelreRia_EoL. Its checkbox value is saved in
                    // every mode.
                    groupPanelReqConfig.Visible = true;
                }
                else
                {
                    groupPanelReqConfig.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SetConfig函数异常:{0}", ex.Message));
            }
        }
        #endregion

        /// <summary>
        /// 保存禁用夹具的表格
        /// </summary>
        public void SaveDataGridView()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewFixFormOrCap.Rows)
                {
                    // Rows with a missing fixture id or a missing value are skipped.
                    if (row.Cells[colFixtrueID.Name].Value != null && row.Cells[colFormOrCap.Name].Value != null)
                    {
                        // A non-numeric id throws here. The catch below ends the loop, so rows
                        // before it are saved and rows after it are not.
                        int iKey = int.Parse(row.Cells[colFixtrueID.Name].Value.ToString());
                        AutoLine.AutoLine.FORM_TYPE formOrCap = AutoLine.AutoLine.FORM_TYPE.Form;
                        // Only an exact match with the capacity text gives Capacity. Any other
                        // text is stored as Form.
                        if (string.Equals(row.Cells[colFormOrCap.Name].Value.ToString(), FixFormOrCapText[1]))
                        {
                            formOrCap = AutoLine.AutoLine.FORM_TYPE.Capacity;
                        }
                        // Existing keys are overwritten and new keys are added. Keys with no grid
                        // row keep their old values.
                        if (_sysConfig.DicFixFormOrCap.ContainsKey(iKey))
                        {
                            _sysConfig.DicFixFormOrCap[iKey] = formOrCap;
                        }
                        else
                        {
                            _sysConfig.DicFixFormOrCap.Add(iKey, formOrCap);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SaveDataGridView函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 加载禁用夹具的表格
        /// </summary>
        public void LoadDataGridView()
        {
            try
            {
                dataGridViewFixFormOrCap.Rows.Clear();
                // Rows are numbered 1 to N. For example, TotalFixCount 6 with a four-entry
                // dictionary gives 6 rows. Keys above N get no row.
                for (int i = 1; i <= Math.Max(_sysConfig.TotalFixCount, _sysConfig.DicFixFormOrCap.Count); i++)
                {
                    dataGridViewFixFormOrCap.Rows.Add();
                    DataGridViewRow row = dataGridViewFixFormOrCap.Rows[dataGridViewFixFormOrCap.RowCount - 1];
                    row.Cells[colFixtrueID.Name].Value = i;

                    if (_sysConfig.DicFixFormOrCap.ContainsKey(i))
                    {
                        // The enum cast minus one is used as the list index, so FORM_TYPE's
                        // numbering must line up with FixFormOrCapText starting at 1. An
                        // out-of-range value throws, the catch logs it, and the grid stays partly
                        // filled.
                        row.Cells[colFormOrCap.Name].Value = FixFormOrCapText[(int)_sysConfig.DicFixFormOrCap[i] - 1];
                    }
                    else
                    {
                        row.Cells[colFormOrCap.Name].Value = FixFormOrCapText[0];
                        // Missing fixtures are added to _sysConfig as Form, so loading changes the
                        // dictionary even if GetConfig never runs.
                        _sysConfig.DicFixFormOrCap.Add(i, AutoLine.AutoLine.FORM_TYPE.Form);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("LoadDataGridView函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 是否执行夹具(化成/容量)配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxIsFixFormOrCap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same enable rule as in SetConfig. The grid stays editable only while the option
                // is checked.
                if (checkBoxIsFixFormOrCap.Checked)
                {
                    dataGridViewFixFormOrCap.Enabled = true;
                }
                else
                {
                    dataGridViewFixFormOrCap.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("checkBoxIsFixFormOrCap_CheckedChanged函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 夹具(化成/容量)默认值
        /// </summary>
        Dictionary<int, AutoLine.AutoLine.FORM_TYPE> FixFormOrCapDefaultValue
        {
            get
            {
                // A new dictionary is built on every read. SetDataGridViewFormOrCap reads it once
                // per row, so the whole table is rebuilt each time.
                Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dictFormOrCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
                // 轨道1,轨道2会记录化成。容量的关系,为方便勾选夹具的化成容量值
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AlveVel_CCD || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Lamination_OCR)
                {
                    for (int i = 0; i < _sysConfig.TotalFixCount; i++)
                    {
                        AutoLine.AutoLine.FORM_TYPE formOrCap = AutoLine.AutoLine.FORM_TYPE.Capacity;
                        // Keys 1 and 2 (i = 0 and 1) get Form. Every later fixture gets Capacity.
                        if (i < 2)
                        {
                            formOrCap = AutoLine.AutoLine.FORM_TYPE.Form;
                        }
                        if (!dictFormOrCap.ContainsKey(i + 1))
                        {
                            dictFormOrCap.Add(i + 1, formOrCap);
                        }
                    }
                }
                else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PelreRia_EoL || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PelbeRia_FX)
                {
                    for (int i = 0; i < _sysConfig.TotalFixCount; i++)
                    {
                        AutoLine.AutoLine.FORM_TYPE formOrCap = AutoLine.AutoLine.FORM_TYPE.Form;
                        if (!dictFormOrCap.ContainsKey(i + 1))
                        {
                            dictFormOrCap.Add(i + 1, formOrCap);
                        }
                    }
                }
                // Start modes outside both branches return an empty dictionary.
                return dictFormOrCap;
            }
        }

        /// <summary>
        /// 夹具化成容量文本
        /// </summary>
        List<string> FixFormOrCapText
        {
            get
            {
                // Resources are read on each access, so callers see the current language's
                // strings.
                return new List<string>
                {
                     Resource.formation,
                     Resource.cap,
                };
            }
        }

        private void dataGridViewFixFormOrCap_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only right-clicks on data cells open the menu; header cells have index -1. The
                // clicked row is not recorded, so the menu items change every row.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && e.Button == MouseButtons.Right)
                {
                    contextMenuStripFormOrCap.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("dataGridViewFixFormOrCap_CellMouseClick函数异常消息:{0},", ex.ToString()));
            }
        }

        private void contextMenuStripFormOrCap_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                ContextMenuStrip cMenu = sender as ContextMenuStrip;
                // The items are removed and re-added on each opening. The same item instances are
                // reused, so their Click handlers stay attached.
                cMenu.Items.Clear();
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AlveVel_CCD || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Lamination_OCR)
                {
                    // The separator and Default item appear only in the two modes where the
                    // defaults differ by fixture.
                    cMenu.Items.AddRange(new ToolStripItem[] { ToolStripMenuItemForm, ToolStripMenuItemCap, ToolStripMenuItemSeparator, ToolStripMenuItemDefault });
                }
                else
                {
                    cMenu.Items.AddRange(new ToolStripItem[] { ToolStripMenuItemForm, ToolStripMenuItemCap });
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("contextMenuStripFormOrCap_Opening()异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 全化成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemForm_Click(object sender, EventArgs e)
        {
            try
            {
                SetDataGridViewFormOrCap(FixFormOrCapText[0]);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ToolStripMenuItemForm_Click函数异常消息:{0},", ex.ToString()));
            }
        }

        /// <summary>
        /// 全容量测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemCap_Click(object sender, EventArgs e)
        {
            try
            {
                SetDataGridViewFormOrCap(FixFormOrCapText[1]);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ToolStripMenuItemCap_Click函数异常消息:{0},", ex.ToString()));
            }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // bDefault is true, so the capacity text passed here is ignored and each row gets
                // its own default.
                SetDataGridViewFormOrCap(FixFormOrCapText[1], true);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ToolStripMenuItemDefault_Click函数异常消息:{0},", ex.ToString()));
            }
        }

        /// <summary>
        /// 设置界面DataGridView化成容量切换
        /// </summary>
        /// <param name="strFormOrCap"></param>
        /// <param name="bDefault"></param>
        public void SetDataGridViewFormOrCap(string strFormOrCap, bool bDefault = false)
        {
            // Committing any open combo edit first stops it from overwriting the new values after
            // the loop.
            dataGridViewFixFormOrCap.EndEdit();
            foreach (DataGridViewRow row in dataGridViewFixFormOrCap.Rows)
            {
                if (row.Cells[colFixtrueID.Name].Value != null && row.Cells[colFormOrCap.Name].Value != null)
                {
                    int iKey = int.Parse(row.Cells[colFixtrueID.Name].Value.ToString());
                    if (bDefault)
                    {
                        // The indexer throws KeyNotFoundException for a fixture id missing from
                        // the defaults, such as ids above TotalFixCount. There is no catch here,
                        // so the calling handler logs it and later rows stay unchanged.
                        row.Cells[colFormOrCap.Name].Value = (FixFormOrCapDefaultValue[iKey] == AutoLine.AutoLine.FORM_TYPE.Form) ? FixFormOrCapText[0] : FixFormOrCapText[1];
                    }
                    else
                    {
                        // Only the grid changes here. _sysConfig is updated when GetConfig calls
                        // SaveDataGridView.
                        row.Cells[colFormOrCap.Name].Value = strFormOrCap;
                    }
                }
            }
            // Repaints the grid so the new values show at once.
            dataGridViewFixFormOrCap.Invalidate();
        }

        /// <summary>
        /// 翻译
        /// </summary>
        private void RefreshLanguage()
        {
            this.ToolStripMenuItemDefault.Text = Common.Resource.Resource.defaultSet;
            checkBoxIsFixFormOrCap.Text = Resource.IsFixFormOrCap;
            colFormOrCap.HeaderText = Resource.FormationOrCap;
            colFixtrueID.HeaderText = Resource.FixtureID;

            checkBoxIsRepeatUseBarcode.Text = Resource.IsRepeatUseBarcode;
            groupPanelBarcodeUse.Text = Resource.barcodeManager;
            // EQI配置
            groupPanelReqConfig.Text = "EQI" + Resource.Config;
            // "EQI" is joined onto the resource word because the resources hold only the generic
            // text.
            checkBoxReq1.Text = Resource.IsExecute + "EQI";
        }
    }
}
