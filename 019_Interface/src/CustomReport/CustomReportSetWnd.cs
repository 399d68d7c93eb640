/*
 * Edits one CtReportConfig for a custom report: on Load it copies the config into the controls,
 * and on OK it checks the range inputs and writes every control back into the same object. Load
 * runs ReportFileTypeSetregionInit and then InitInterfaceConfig. Those two methods fill each tab
 * through the generic InitDataGridView, handing it per-section lambdas that wrap an enum value in
 * a cell object and look up its custom title. The ↑/↓ buttons use GetCurrTabdtgv to find the grid
 * on the selected tab, then swap row contents so the user can reorder it. OK runs PreTest, then
 * SaveReportFileTypeSetregion, then SaveInterfaceConfig, whose generic SaveDataGridView rebuilds
 * each list from the checked rows in display order. The only shared state is _ctReportConfig,
 * which the OK path mutates in place, so callers assign ctReportConfig before showing the form and
 * read it back after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.AutoLinePlusConfig.ExportData;

namespace Interface.CustomReport
{
    public partial class CustomReportSetWnd : Form
    {
        /// <summary>
        /// Starts with a fresh instance, so the dialog also works when the caller never assigns a
        /// config; Load additionally replaces a null assigned through the setter.
        /// </summary>
        private CtReportConfig _ctReportConfig = new CtReportConfig();
        /// <summary>
        /// Hands out the same object the form edits, so a caller holding the reference sees the
        /// changes made on OK without reading the property again.
        /// </summary>
        public CtReportConfig ctReportConfig
        {
            get { return _ctReportConfig; }
            set { _ctReportConfig = value; }
        }
        public CustomReportSetWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
        }
        /// <summary>
        /// Runs before the form is first shown, so a config assigned through ctReportConfig after
        /// construction but before ShowDialog is the one that gets displayed.
        /// </summary>
        private void CustomReportSetWnd_Load(object sender, EventArgs e)
        {
            if (this._ctReportConfig == null)
            {
                this._ctReportConfig = new CtReportConfig();
            }
            // Both calls only read the config, so opening and cancelling the dialog leaves it as
            // it was.
            ReportFileTypeSetregionInit();
            InitInterfaceConfig();
        }
        /// <summary>
        /// Excel mode shows check boxes, so several sections can be exported, each to its own named
        /// sheet. Every other file type takes the csv branch, which shows radio buttons so only one
        /// section is picked and hides the sheet-name panel.
        /// </summary>
        private void ReportFileTypeSetregionInit()
        {
            if (this._ctReportConfig.reportFileType == CustomReportEnum.ReportFileType.Excel)
            {
                pnlExcel.Visible = true;
                pnlSheet.Visible = true;
                pnlCsv.Visible = false;
                checkBoxChlInfo.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.chlinfoType);
                checkBoxCycle.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.cycleType);
                checkBoxStep.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.stepType);
                checkBoxRecord.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.recordType);
                checkBoxAux.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.auxType);
                checkBoxDCIR.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.dcirType);
                checkBoxCustomJudgmentResults.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CustomResults);


                groupBoxExcelSet.Text = "Excel设置";
            }
            else
            {
                // In the layout, pnlExcel sits at the left of the group box and pnlCsv at the far
                // right; moving the csv panel to the saved Excel position puts it in the left slot
                // that the hidden Excel panel leaves empty.
                var oldlocation = pnlExcel.Location;
                pnlExcel.Visible = false;
                pnlSheet.Visible = false;
                pnlCsv.Visible = true;
                pnlCsv.Location = oldlocation;
                // Setting Checked to true on a radio button unchecks the others in the same panel,
                // and setting false never checks anything. If the list holds several types, the
                // last one in this order wins; for example, cycleType plus auxType leaves
                // radioButtonAux selected. With an empty list no radio is selected.
                radioButtonChlInfo.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.chlinfoType);
                radioButtonCycle.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.cycleType);
                radioButtonStep.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.stepType);
                radioButtonRecord.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.recordType);
                radioButtonAux.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.auxType);
                radioButtonDCIR.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.dcirType);
                rbCustomJudgmentResults.Checked = this._ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CustomResults);


                groupBoxExcelSet.Text = "csv设置";
            }
        }
        /// <summary>
        /// Copies every tab from the config. Each block pairs one enum type with a cell wrapper for
        /// the parameter column and a title dictionary for the custom-header column, and then adds
        /// the tab's own range and type options.
        /// </summary>
        private void InitInterfaceConfig()
        {
            //sheet
            {
                // These overwrite the sheet-name defaults set in the layout, so the config is the
                // only source of the names shown.
                txtSheetNameChlInfo.Text = _ctReportConfig.ChlInfoTableName;
                txtSheetNameCycle.Text = _ctReportConfig.CycleTableName;
                txtSheetNameStep.Text = _ctReportConfig.StepTableName;
                txtSheetNameRecord.Text = _ctReportConfig.RecordTableName;
                txtSheetNameAux.Text = _ctReportConfig.AuxTableName;
                txtSheetNameDCIR.Text = _ctReportConfig.DCIRTableName;
                txtSheetNameResults.Text = _ctReportConfig.CustomResultsTableName;
            }
            //通道
            {
                // The parameter cell holds a ChlInfoCell object rather than the bare enum.
                // SaveInterfaceConfig casts the cell value back to ChlInfoCell to get the enum, so
                // the wrapper type here must match the one used there.
                Func<CustomReportEnum.ChlInfo, dynamic> fc = (CustomReportEnum.ChlInfo t) =>
                {
                    return new ChlInfoCell()
                    {
                        T = t
                    };
                };
                // Returns an empty string when no custom title is stored, so the custom-header
                // cell gets an empty string from this path rather than null.
                Func<CustomReportEnum.ChlInfo, string> fs = (CustomReportEnum.ChlInfo t) =>
                {
                    string column_title_name = "";
                    if (this._ctReportConfig.DicChlInfoDisplayTitle.ContainsKey(t))
                    {
                        column_title_name = this._ctReportConfig.DicChlInfoDisplayTitle[t];
                    }
                    return column_title_name;
                };
                // Channel info uses the grid named dataGridViewStepInfo; GetCurrTabdtgv and
                // SaveInterfaceConfig use that same grid for this tab.
                InitDataGridView(dataGridViewStepInfo,
                    this._ctReportConfig.ListChlInfo,
                    CustomReportEnum.AllChlInfo.ToList(),
                    fc, colChlInfoIndex.Index, colChlInfoCheck.Index, colChlInfoValue.Index, colChlInfoTitleCustom.Index, fs);
            }
            //循环层
            {
                Func<CustomReportEnum.CycleInfo, dynamic> fc = (CustomReportEnum.CycleInfo t) =>
                {
                    return new CycleInfoCell()
                    {
                        T = t
                    };
                };
                Func<CustomReportEnum.CycleInfo, string> fs = (CustomReportEnum.CycleInfo t) =>
                {
                    string column_title_name = "";
                    if (this._ctReportConfig.DicCycleDisplayTitle.ContainsKey(t))
                    {
                        column_title_name = this._ctReportConfig.DicCycleDisplayTitle[t];
                    }
                    return column_title_name;
                };
                InitDataGridView(dataGridViewCycle,
                    this._ctReportConfig.ListCycleDisplay,
                    CustomReportEnum.AllCycleInfo.ToList(),
                    fc, colCycleIndex.Index, colCycleTitleCheck.Index, colCycleTitleParam.Index, colCycleTitleCustom.Index, fs);

                // The two radios share groupBoxCycleRange, so checking one clears the other and
                // exactly one ends up selected.
                if (this._ctReportConfig.AllCycle)
                {
                    rbCycleRangeAll.Checked = true;
                }
                else
                {
                    this.rbCycleRangeFrom.Checked = true;
                }

                // The bounds are filled even when all cycles is chosen, so switching to the From
                // option shows the stored values. PreTest also requires these boxes to be
                // non-empty in either mode.
                this.txtCycleRangeFrom.Text = this._ctReportConfig.CycleFrom.ToString();
                this.txtCycleRangeTo.Text = this._ctReportConfig.CycleTo.ToString();

            }
            //工步层
            {
                Func<CustomReportEnum.StepInfo, dynamic> fc = (CustomReportEnum.StepInfo t) =>
                {
                    return new StepInfoCell()
                    {
                        T = t
                    };
                };
                Func<CustomReportEnum.StepInfo, string> fs = (CustomReportEnum.StepInfo t) =>
                {
                    string column_title_name = "";
                    if (this._ctReportConfig.DicStepDisplayTitle.ContainsKey(t))
                    {
                        column_title_name = this._ctReportConfig.DicStepDisplayTitle[t];
                    }
                    return column_title_name;
                };
                InitDataGridView(dataGridViewStep,
                    this._ctReportConfig.ListStepDisplay,
                    CustomReportEnum.AllStepInfo.ToList(),
                    fc, colStepIndex.Index, colStepTitleCheck.Index, colStepTitleParam.Index, colStepTitleCustom.Index, fs);

                // Same pattern as the cycle range: the All flag picks one of the two radios in
                // groupBoxStepRange.
                if (this._ctReportConfig.AllStep)
                {
                    rbAllStep.Checked = true;
                }
                else
                {
                    this.rbStepFrom.Checked = true;
                }

                this.txtStepFrom.Text = this._ctReportConfig.StepFrom.ToString();
                this.txtStepTo.Text = this._ctReportConfig.StepTo.ToString();

                // All step types or some step types. When the second is chosen, the charge and
                // discharge boxes below hold which kinds are meant; both are loaded in either
                // mode.
                if (this._ctReportConfig.AllStepType)
                {
                    rbAllStepType.Checked = true;
                }
                else
                {
                    this.rbSomeStepType.Checked = true;
                }

                this.cbChgStep.Checked = this._ctReportConfig.ChgStepType;
                this.cbDChgStep.Checked = this._ctReportConfig.DChgStepType;

                // All three radios sit in groupBoxCycTpye, so each true assignment clears the
                // others. If more than one flag is true, the later one wins (Normal over DC_CC
                // over CC_DC). If all three are false, none is selected and the save writes back
                // three false values.
                this.rbCC_DC.Checked = this._ctReportConfig.CycStyleCC_DC;
                this.rbDC_CC.Checked = this._ctReportConfig.CycStyleDC_CC;
                this.rbNormal.Checked = this._ctReportConfig.CycStyleNormal;
            }
            //记录层
            {
                // The record tab wraps RecordInfo values, but its list and title dictionary are
                // the ones named Detail.
                Func<CustomReportEnum.RecordInfo, dynamic> fc = (CustomReportEnum.RecordInfo t) =>
                {
                    return new RecordInfoCell()
                    {
                        T = t
                    };
                };
                Func<CustomReportEnum.RecordInfo, string> fs = (CustomReportEnum.RecordInfo t) =>
                {
                    string column_title_name = "";
                    if (this._ctReportConfig.DicDetailDisplayTitle.ContainsKey(t))
                    {
                        column_title_name = this._ctReportConfig.DicDetailDisplayTitle[t];
                    }
                    return column_title_name;
                };
                InitDataGridView(dataGridViewRecord,
                    this._ctReportConfig.ListDetailDisplay,
                    CustomReportEnum.AllRecordInfo.ToList(),
                    fc, colRecordIndex.Index, colRecordTitleCheck.Index, colRecordTitleParam.Index, colRecordTitleCustom.Index, fs);

                // The record tab keeps its own cycle range, step range and step-type settings,
                // separate from the cycle and step tabs. The InRecord fields are loaded with the
                // same pattern as above.
                if (this._ctReportConfig.AllCycleInRecord)
                {
                    rbAllCycleDetail.Checked = true;
                }
                else
                {
                    this.rbCycleFromDetail.Checked = true;
                }

                this.txtCycleFromDetail.Text = this._ctReportConfig.CycleFromInRecord.ToString();
                this.txtCycleToDetail.Text = this._ctReportConfig.CycleToInRecord.ToString();

                if (this._ctReportConfig.AllStepInRecord)
                {
                    rbAllStepDetail.Checked = true;
                }
                else
                {
                    this.rbStepFromDetail.Checked = true;
                }

                this.txtStepFromDetail.Text = this._ctReportConfig.StepFromInRecord.ToString();
                this.txtStepToDetail.Text = this._ctReportConfig.StepToInRecord.ToString();

                if (this._ctReportConfig.AllStepTypeInRecord)
                {
                    rbAllStepTypeDetail.Checked = true;
                }
                else
                {
                    this.rbSomeStepTypeDetail.Checked = true;
                }

                this.cbChgStepDetail.Checked = this._ctReportConfig.ChgStepTypeInRecord;
                this.cbDChgStepDetail.Checked = this._ctReportConfig.DChgStepTypeInRecord;

                // The main/aux merge flag belongs only to the record tab.
                this.checkBoxMainAuxMerge.Checked = this._ctReportConfig.MainAuxMerge;
            }
            //辅助
            {
                Func<CustomReportEnum.AuxInfo, dynamic> fc = (CustomReportEnum.AuxInfo t) =>
                {
                    return new AuxInfoCell()
                    {
                        T = t
                    };
                };
                Func<CustomReportEnum.AuxInfo, string> fs = (CustomReportEnum.AuxInfo t) =>
                {
                    string column_title_name = "";
                    // The aux tab reads DicAuxDataTypeTitle2 and ListAuxDataType2, and
                    // SaveInterfaceConfig writes the same pair.
                    if (this._ctReportConfig.DicAuxDataTypeTitle2.ContainsKey(t))
                    {
                        column_title_name = this._ctReportConfig.DicAuxDataTypeTitle2[t];
                    }
                    return column_title_name;
                };
                InitDataGridView(dataGridViewAux,
                    this._ctReportConfig.ListAuxDataType2,
                    CustomReportEnum.AllAuxInfo.ToList(),
                    fc, colAuxIndex.Index, colSelectAux.Index, colAuxParam.Index, colAuxTitleCustom.Index, fs);
            }

            //DCIR
            {
                Func<CustomReportEnum.DCIRInfo, dynamic> fc = (CustomReportEnum.DCIRInfo t) =>
                {
                    return new DCIRInfoCell()
                    {
                        T = t
                    };
                };
                Func<CustomReportEnum.DCIRInfo, string> fs = (CustomReportEnum.DCIRInfo t) =>
                {
                    string column_title_name = "";
                    if (this._ctReportConfig.DicDCIRDisplayTitle.ContainsKey(t))
                    {
                        column_title_name = this._ctReportConfig.DicDCIRDisplayTitle[t];
                    }
                    return column_title_name;
                };
                InitDataGridView(dataGridViewDCIR, this._ctReportConfig.ListDCIRDisplay,
                    CustomReportEnum.AllDCIRInfo.ToList(),
                    fc, colDCIRIndex.Index, colDCIRtitleCheck.Index, colDCIRtitleParam.Index, colDCIRtitleCustom.Index, fs);
                // The layout leaves this NumericUpDown's Minimum and Maximum at their defaults of
                // 0 and 100. NumericUpDown.Value throws ArgumentOutOfRangeException outside that
                // range, so the stored ID has to lie within it.
                ndDCIRExportID.Value = this._ctReportConfig.DCIRExportID;
            }


            //自定义判断结果
            {
                Func<CustomReportEnum.CustomResultsInfo, dynamic> fc = (CustomReportEnum.CustomResultsInfo t) =>
                {
                    return new CustomResultsInfoCell()
                    {
                        T = t
                    };
                };
                Func<CustomReportEnum.CustomResultsInfo, string> fs = (CustomReportEnum.CustomResultsInfo t) =>
                {
                    string column_title_name = "";
                    if (this._ctReportConfig.DicCustomResultsDisplayTitle.ContainsKey(t))
                    {
                        column_title_name = this._ctReportConfig.DicCustomResultsDisplayTitle[t];
                    }
                    return column_title_name;
                };
                InitDataGridView(dataGridViewCustomJudgmentResults, this._ctReportConfig.ListCustomResultsDisplay,
                    CustomReportEnum.AllCustomResultsInfo.ToList(),
                    fc, colResultsIndex.Index, colSelectResults.Index, colResultsParam.Index, colResultsTitleCustom.Index, fs);
                // These three controls also keep the default 0 to 100 range, so the same limit
                // applies to each stored ID.
                ndVoltageID_1.Value = this._ctReportConfig.VoltageExportID_1;
                ndCapacityID_1.Value = this._ctReportConfig.CapacityExportID_1;
                ndTotalstepsID.Value = this._ctReportConfig.TotalstepsExportID;
            }
        }
        /// <summary>
        /// Lists the configured items first, checked and in config order, then every other item
        /// from the full list, unchecked and in full-list order. Example: config [C, A] and all [A,
        /// B, C] gives rows 1 C checked, 2 A checked, 3 B unchecked. The membership test uses
        /// Contains, so a duplicate in the config produces a duplicate checked row, and an item
        /// found only in the config still gets a row.
        /// </summary>
        private void InitDataGridView<T>(DataGridView dataGridView,
            List<T> listT_config, List<T> listT_All, Func<T, dynamic> funcObj, int nIndex, int nCheck, int nValue, int nCustom, Func<T, string> funcStr)
        {
            // Clearing first means reloading the same grid replaces its rows instead of appending
            // to them.
            dataGridView.Rows.Clear();
            foreach (var t in listT_config)
            {
                dataGridView.Rows.Add();
                // AllowUserToAddRows is false, so there is no placeholder new row and the last row
                // is the one just added.
                var v = dataGridView.Rows[dataGridView.RowCount - 1];
                // The one-based number is written only here. Up and down swap the other columns
                // but not this one, so the numbers keep showing row positions after reordering.
                v.Cells[nIndex].Value = v.Index + 1;
                v.Cells[nCheck].Value = true;
                v.Cells[nValue].Value = funcObj(t);
                v.Cells[nCustom].Value = funcStr(t);
            }
            foreach (var t in listT_All)
            {
                if (!listT_config.Contains(t))
                {
                    dataGridView.Rows.Add();
                    var v = dataGridView.Rows[dataGridView.RowCount - 1];
                    v.Cells[nIndex].Value = v.Index + 1;
                    v.Cells[nCheck].Value = false;
                    v.Cells[nValue].Value = funcObj(t);
                    v.Cells[nCustom].Value = funcStr(t);
                }
            }
        }
        /// <summary>
        /// Moves the selected item up one row by swapping the check, parameter and custom-title
        /// values with the row above. The row objects stay in place, so the number column is
        /// unchanged.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = null;
                int colCheckIndex = 0;
                int colValueIndex = 0;
                int colCustomIndex = 0;
                if (!GetCurrTabdtgv(out dataGridView, out colCheckIndex, out colValueIndex, out colCustomIndex))
                {
                    return;
                }
                // The first row cannot move up, and with no current cell there is nothing to move.
                if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.RowIndex == 0)
                    return;
                var cur = dataGridView.Rows[dataGridView.CurrentCell.RowIndex];
                var bak = dataGridView.Rows[dataGridView.CurrentCell.RowIndex - 1];
                // The check cell holds a bool written by InitDataGridView or by the user's edit;
                // the value is saved before the row above is overwritten.
                var baktgbCheck = (bool)bak.Cells[colCheckIndex].Value;
                var baktgbValue = bak.Cells[colValueIndex].Value;
                var baktgbCustom = bak.Cells[colCustomIndex].Value;
                bak.Cells[colCheckIndex].Value = cur.Cells[colCheckIndex].Value;
                bak.Cells[colValueIndex].Value = cur.Cells[colValueIndex].Value;
                bak.Cells[colCustomIndex].Value = cur.Cells[colCustomIndex].Value;

                cur.Cells[colCheckIndex].Value = baktgbCheck;
                cur.Cells[colValueIndex].Value = baktgbValue;
                cur.Cells[colCustomIndex].Value = baktgbCustom;

                // The focus follows the moved item in the same column, so repeated clicks keep
                // moving it. An item on row 3 goes to row 2, then to row 1.
                dataGridView.CurrentCell = bak.Cells[dataGridView.CurrentCell.ColumnIndex];
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("CustomReportSetWnd.btnUp_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Mirror of btnUp_Click: swaps the selected row's three value cells with the row below and
        /// moves the focus down with it.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = null;
                int colCheckIndex = 0;
                int colValueIndex = 0;
                int colCustomIndex = 0;
                if (!GetCurrTabdtgv(out dataGridView, out colCheckIndex, out colValueIndex, out colCustomIndex))
                {
                    return;
                }
                // RowCount - 1 is the last row index because there is no placeholder row, so the
                // last row cannot move down.
                if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.RowIndex >= dataGridView.RowCount - 1)
                    return;
                var cur = dataGridView.Rows[dataGridView.CurrentCell.RowIndex];
                var next = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + 1];
                var nexttgbCheck = (bool)next.Cells[colCheckIndex].Value;
                var nexttgbValue = next.Cells[colValueIndex].Value;
                var nexttgbCustom = next.Cells[colCustomIndex].Value;
                next.Cells[colCheckIndex].Value = cur.Cells[colCheckIndex].Value;
                next.Cells[colValueIndex].Value = cur.Cells[colValueIndex].Value;
                next.Cells[colCustomIndex].Value = cur.Cells[colCustomIndex].Value;

                cur.Cells[colCheckIndex].Value = nexttgbCheck;
                cur.Cells[colValueIndex].Value = nexttgbValue;
                cur.Cells[colCustomIndex].Value = nexttgbCustom;

                // Keeps the same column so the next click moves the same item again.
                dataGridView.CurrentCell = next.Cells[dataGridView.CurrentCell.ColumnIndex];
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("CustomReportSetWnd.btnDown_Click {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Matches the selected tab by Name and returns its grid plus the check, parameter and
        /// custom-title column indices. The number column is not returned because swaps never touch
        /// it. The method returns false, leaving the out values at null and 0, when no tab matches.
        /// </summary>
        private bool GetCurrTabdtgv(out DataGridView dtgv, out int colCheckIndex, out int colValueIndex, out int colCustomIndex)
        {
            dtgv = null;
            colCheckIndex = 0;
            colValueIndex = 0;
            colCustomIndex = 0;
            if (tabControl.SelectedTab.Name == tabPageChlInfo.Name)
            {
                dtgv = dataGridViewStepInfo;
                colCheckIndex = colChlInfoCheck.Index;
                colValueIndex = colChlInfoValue.Index;
                colCustomIndex = colChlInfoTitleCustom.Index;
            }
            else if (tabControl.SelectedTab.Name == tabPageCycle.Name)
            {
                dtgv = dataGridViewCycle;
                colCheckIndex = colCycleTitleCheck.Index;
                colValueIndex = colCycleTitleParam.Index;
                colCustomIndex = colCycleTitleCustom.Index;
            }
            else if (tabControl.SelectedTab.Name == tabPageStep.Name)
            {

                dtgv = dataGridViewStep;
                colCheckIndex = colStepTitleCheck.Index;
                colValueIndex = colStepTitleParam.Index;
                colCustomIndex = colStepTitleCustom.Index;
            }
            else if (tabControl.SelectedTab.Name == tabPageRecord.Name)
            {

                dtgv = dataGridViewRecord;
                colCheckIndex = colRecordTitleCheck.Index;
                colValueIndex = colRecordTitleParam.Index;
                colCustomIndex = colRecordTitleCustom.Index;
            }
            else if (tabControl.SelectedTab.Name == tabPageAux.Name)
            {

                dtgv = dataGridViewAux;
                colCheckIndex = colSelectAux.Index;
                colValueIndex = colAuxParam.Index;
                colCustomIndex = colAuxTitleCustom.Index;
            }
            else if (tabControl.SelectedTab.Name == tabPageDCIR.Name)
            {
                dtgv = dataGridViewDCIR;
                colCheckIndex = colDCIRtitleCheck.Index;
                colValueIndex = colDCIRtitleParam.Index;
                colCustomIndex = colDCIRtitleCustom.Index;
            }
            else if (tabControl.SelectedTab.Name == tabPageCustomJudgmentResults.Name)
            {
                dtgv = dataGridViewCustomJudgmentResults;
                colCheckIndex = colSelectResults.Index;
                colValueIndex = colResultsParam.Index;
                colCustomIndex = colResultsTitleCustom.Index;
            }

            if (dtgv == null)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Closes without saving. The config has not been changed since Load, and the caller does
        /// not get DialogResult.OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validation must come first: SaveInterfaceConfig parses the range boxes with
        /// Convert.ToInt32, which would throw on empty or oversized text. DialogResult is set only
        /// after both saves finish.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //预检
            if (!this.PreTest())
                return;

            //修改报表内容格式设置
            this.SaveReportFileTypeSetregion();
            //修改界面配置信息
            this.SaveInterfaceConfig();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Runs two stages: the emptiness checks, then the From/To ordering checks. The range boxes
        /// allow 10 characters, so a value such as 9999999999 is above Int32.MaxValue (2147483647);
        /// Convert.ToInt32 then throws OverflowException, which is turned into the "value too
        /// large" message.
        /// </summary>
        private bool PreTest()
        {
            if (!this.PreTest_IsNullOrWhiteSpace())
                return false;
            try
            {
                if (!this.PreTest_Size())
                    return false;
            }
            catch (OverflowException)
            {
                MessageBox.Show("范围文本框数值过大");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks the boxes in tab order and stops at the first empty one, so the user sees one
        /// message at a time. The NumericUpDown Text is tested because a user can clear the box
        /// even though Value still holds a number.
        /// </summary>
        private bool PreTest_IsNullOrWhiteSpace()
        {
            if (string.IsNullOrWhiteSpace(this.txtCycleRangeFrom.Text)
                || string.IsNullOrWhiteSpace(this.txtCycleRangeTo.Text))
            {
                MessageBox.Show("循环层-循环范围文本框不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtStepFrom.Text)
               || string.IsNullOrWhiteSpace(this.txtStepTo.Text))
            {
                MessageBox.Show("工步层-工步范围文本框不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtCycleFromDetail.Text)
                || string.IsNullOrWhiteSpace(this.txtCycleToDetail.Text))
            {
                MessageBox.Show("记录层-循环范围文本框不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtStepFromDetail.Text)
               || string.IsNullOrWhiteSpace(this.txtStepToDetail.Text))
            {
                MessageBox.Show("记录层-工步范围文本框不能为空");
                return false;
            }

            //DCIR
            if (string.IsNullOrWhiteSpace(ndDCIRExportID.Text))
            {
                MessageBox.Show("DCIR-DCIR导出ID不能为空");
                return false;
            }

            //自定义判断结果
            if (string.IsNullOrWhiteSpace(ndVoltageID_1.Text))
            {
                MessageBox.Show("电压1导出ID不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(ndCapacityID_1.Text))
            {
                MessageBox.Show("容量1导出ID不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(ndTotalstepsID.Text))
            {
                MessageBox.Show("工步总数导出ID不能为空");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Rejects only From greater than To; equal bounds pass. For example, 5 to 3 is refused and
        /// 3 to 3 is accepted. The check runs even when the All option is selected, because the
        /// bounds are saved in both modes.
        /// </summary>
        private bool PreTest_Size()
        {
            if (Convert.ToInt32(this.txtCycleRangeFrom.Text) > Convert.ToInt32(this.txtCycleRangeTo.Text))
            {
                MessageBox.Show("循环层-循环范围 最小值大于最大值");
                return false;
            }
            if (Convert.ToInt32(this.txtStepFrom.Text) > Convert.ToInt32(this.txtStepTo.Text))
            {
                MessageBox.Show("工步层-工步范围 最小值大于最大值");
                return false;
            }
            if (Convert.ToInt32(this.txtCycleFromDetail.Text) > Convert.ToInt32(this.txtCycleToDetail.Text))
            {
                MessageBox.Show("记录层-循环范围 最小值大于最大值");
                return false;
            }
            if (Convert.ToInt32(this.txtStepFromDetail.Text) > Convert.ToInt32(this.txtStepToDetail.Text))
            {
                MessageBox.Show("记录层-工步范围 最小值大于最大值");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds the list of exported sections from the visible controls. Excel mode adds every
        /// checked box in a fixed order. Csv mode uses an else-if chain, so it adds at most one
        /// type, and none when no radio is selected.
        /// </summary>
        private void SaveReportFileTypeSetregion()
        {
            // Clearing first drops any section the user deselected; without it, old entries would
            // stay and new ones would be appended.
            this._ctReportConfig.listreportSetType.Clear();
            if (this._ctReportConfig.reportFileType == CustomReportEnum.ReportFileType.Excel)
            {
                if (checkBoxChlInfo.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.chlinfoType);
                }
                if (checkBoxCycle.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.cycleType);
                }
                if (checkBoxStep.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.stepType);
                }
                if (checkBoxRecord.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.recordType);
                }
                if (checkBoxAux.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.auxType);
                }
                if (checkBoxDCIR.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.dcirType);
                }
                if (checkBoxCustomJudgmentResults.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.CustomResults);
                }

            }
            else
            {
                // Only one radio can be selected, so the chain order matters only in deciding
                // which single type is recorded.
                if (radioButtonChlInfo.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.chlinfoType);
                }
                else if (radioButtonCycle.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.cycleType);
                }
                else if (radioButtonStep.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.stepType);
                }
                else if (radioButtonRecord.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.recordType);
                }
                else if (radioButtonAux.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.auxType);
                }
                else if (radioButtonDCIR.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.dcirType);
                }
                else if (rbCustomJudgmentResults.Checked)
                {
                    this._ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.CustomResults);
                }
            }
        }
        /// <summary>
        /// Writes every tab back whatever the file type, so sheet names and grid choices are saved
        /// even while hidden in csv mode.
        /// </summary>
        private void SaveInterfaceConfig()
        {
            //表单名称设置
            {
                _ctReportConfig.ChlInfoTableName = txtSheetNameChlInfo.Text;
                _ctReportConfig.CycleTableName = txtSheetNameCycle.Text;
                _ctReportConfig.StepTableName = txtSheetNameStep.Text;
                _ctReportConfig.RecordTableName = txtSheetNameRecord.Text;
                _ctReportConfig.AuxTableName = txtSheetNameAux.Text;
                _ctReportConfig.DCIRTableName = txtSheetNameDCIR.Text;
                _ctReportConfig.CustomResultsTableName = txtSheetNameResults.Text;
            }
            //通道设置
            {
                // Recovers the enum from the cell wrapper created in InitInterfaceConfig; the cast
                // type must match the wrapper type used there.
                Func<object, CustomReportEnum.ChlInfo> fb = (object value) =>
                {
                    ChlInfoCell cell = value as ChlInfoCell;
                    return cell.T;
                };
                // The dictionary indexer adds or overwrites the title. Titles are written only for
                // checked rows, so an unchecked item keeps whatever title it had stored before.
                Action<CustomReportEnum.ChlInfo, string> fa = (CustomReportEnum.ChlInfo t, string str) =>
                {
                    _ctReportConfig.DicChlInfoDisplayTitle[t] = str;
                };
                SaveDataGridView(dataGridViewStepInfo, _ctReportConfig.ListChlInfo, fb, colChlInfoCheck.Index, colChlInfoValue.Index, colChlInfoTitleCustom.Index, fa);
            }
            //循环层
            {
                Func<object, CustomReportEnum.CycleInfo> fb = (object value) =>
                {
                    CycleInfoCell cell = value as CycleInfoCell;
                    return cell.T;
                };
                Action<CustomReportEnum.CycleInfo, string> fa = (CustomReportEnum.CycleInfo t, string str) =>
                {
                    _ctReportConfig.DicCycleDisplayTitle[t] = str;
                };
                SaveDataGridView(dataGridViewCycle, _ctReportConfig.ListCycleDisplay, fb, colCycleTitleCheck.Index, colCycleTitleParam.Index, colCycleTitleCustom.Index, fa);
                // The From option has no field of its own; it is recorded as AllCycle being false.
                _ctReportConfig.AllCycle = this.rbCycleRangeAll.Checked;
                // PreTest has already confirmed this text is non-empty and within Int32, so the
                // parse does not throw here.
                _ctReportConfig.CycleFrom = Convert.ToInt32(this.txtCycleRangeFrom.Text);
                _ctReportConfig.CycleTo = Convert.ToInt32(this.txtCycleRangeTo.Text);
            }
            //工步层
            {
                Func<object, CustomReportEnum.StepInfo> fb = (object value) =>
                {
                    StepInfoCell cell = value as StepInfoCell;
                    return cell.T;
                };
                Action<CustomReportEnum.StepInfo, string> fa = (CustomReportEnum.StepInfo t, string str) =>
                {
                    _ctReportConfig.DicStepDisplayTitle[t] = str;
                };
                SaveDataGridView(dataGridViewStep, _ctReportConfig.ListStepDisplay, fb, colStepTitleCheck.Index, colStepTitleParam.Index, colStepTitleCustom.Index, fa);

                // Same pattern as the cycle tab: the All radio becomes the flag, and both bounds
                // are saved in every mode.
                _ctReportConfig.AllStep = this.rbAllStep.Checked;
                _ctReportConfig.StepFrom = Convert.ToInt32(this.txtStepFrom.Text);
                _ctReportConfig.StepTo = Convert.ToInt32(this.txtStepTo.Text);

                // The charge and discharge choices are saved even when all step types is selected,
                // so they return unchanged on the next load.
                _ctReportConfig.AllStepType = this.rbAllStepType.Checked;
                _ctReportConfig.ChgStepType = this.cbChgStep.Checked;
                _ctReportConfig.DChgStepType = this.cbDChgStep.Checked;

                // Each flag copies one radio. With none selected in the group, all three are
                // stored as false.
                this._ctReportConfig.CycStyleCC_DC = this.rbCC_DC.Checked;
                this._ctReportConfig.CycStyleDC_CC = this.rbDC_CC.Checked;
                this._ctReportConfig.CycStyleNormal = this.rbNormal.Checked;


            }
            //记录层
            {
                Func<object, CustomReportEnum.RecordInfo> fb = (object value) =>
                {
                    RecordInfoCell cell = value as RecordInfoCell;
                    return cell.T;
                };
                Action<CustomReportEnum.RecordInfo, string> fa = (CustomReportEnum.RecordInfo t, string str) =>
                {
                    _ctReportConfig.DicDetailDisplayTitle[t] = str;
                };
                SaveDataGridView(dataGridViewRecord, _ctReportConfig.ListDetailDisplay, fb, colRecordTitleCheck.Index, colRecordTitleParam.Index, colRecordTitleCustom.Index, fa);

                // The record tab's own ranges and step-type options go to the InRecord fields,
                // separate from the cycle and step tabs.
                _ctReportConfig.AllCycleInRecord = this.rbAllCycleDetail.Checked;
                _ctReportConfig.CycleFromInRecord = Convert.ToInt32(this.txtCycleFromDetail.Text);
                _ctReportConfig.CycleToInRecord = Convert.ToInt32(this.txtCycleToDetail.Text);

                _ctReportConfig.AllStepInRecord = this.rbAllStepDetail.Checked;
                _ctReportConfig.StepFromInRecord = Convert.ToInt32(this.txtStepFromDetail.Text);
                _ctReportConfig.StepToInRecord = Convert.ToInt32(this.txtStepToDetail.Text);

                _ctReportConfig.AllStepTypeInRecord = this.rbAllStepTypeDetail.Checked;
                _ctReportConfig.ChgStepTypeInRecord = this.cbChgStepDetail.Checked;
                _ctReportConfig.DChgStepTypeInRecord = this.cbDChgStepDetail.Checked;

                _ctReportConfig.MainAuxMerge = this.checkBoxMainAuxMerge.Checked;
            }
            //辅助
            {
                Func<object, CustomReportEnum.AuxInfo> fb = (object value) =>
                {
                    AuxInfoCell cell = value as AuxInfoCell;
                    return cell.T;
                };
                Action<CustomReportEnum.AuxInfo, string> fa = (CustomReportEnum.AuxInfo t, string str) =>
                {
                    _ctReportConfig.DicAuxDataTypeTitle2[t] = str;
                };
                SaveDataGridView(dataGridViewAux, _ctReportConfig.ListAuxDataType2, fb, colSelectAux.Index, colAuxParam.Index, colAuxTitleCustom.Index, fa);
            }
            //DCIR
            {
                Func<object, CustomReportEnum.DCIRInfo> fb = (object value) =>
                {
                    DCIRInfoCell cell = value as DCIRInfoCell;
                    return cell.T;
                };
                Action<CustomReportEnum.DCIRInfo, string> fa = (CustomReportEnum.DCIRInfo t, string str) =>
                {
                    _ctReportConfig.DicDCIRDisplayTitle[t] = str;
                };
                SaveDataGridView(dataGridViewDCIR, _ctReportConfig.ListDCIRDisplay, fb, colDCIRtitleCheck.Index, colDCIRtitleParam.Index, colDCIRtitleCustom.Index, fa);
                // Value is a decimal; the cast drops any fraction. The layout leaves DecimalPlaces
                // at its default of 0, so the control holds whole numbers.
                _ctReportConfig.DCIRExportID = (int)ndDCIRExportID.Value;
            }
            //自定义判断结果
            {
                Func<object, CustomReportEnum.CustomResultsInfo> fb = (object value) =>
                {
                    CustomResultsInfoCell cell = value as CustomResultsInfoCell;
                    return cell.T;
                };
                Action<CustomReportEnum.CustomResultsInfo, string> fa = (CustomReportEnum.CustomResultsInfo t, string str) =>
                {
                    _ctReportConfig.DicCustomResultsDisplayTitle[t] = str;
                };
                SaveDataGridView(dataGridViewCustomJudgmentResults, _ctReportConfig.ListCustomResultsDisplay, fb, colSelectResults.Index, colResultsParam.Index, colResultsTitleCustom.Index, fa);
                _ctReportConfig.VoltageExportID_1 = (int)ndVoltageID_1.Value;
                _ctReportConfig.CapacityExportID_1 = (int)ndCapacityID_1.Value;
                _ctReportConfig.TotalstepsExportID = (int)ndTotalstepsID.Value;
            }
        }
        /// <summary>
        /// Clears the list, then walks the rows top to bottom and appends each checked item, so the
        /// order set with the ↑/↓ buttons becomes the stored order. Example: rows C checked, A
        /// unchecked, B checked give [C, B]. Only checked rows have their custom titles written.
        /// </summary>
        private void SaveDataGridView<T>(DataGridView dataGridView, List<T> listT_config,
            Func<dynamic, T> funcT, int nCheck, int nValue, int nCustom, Action<T, string> actStr)
        {
            listT_config.Clear();
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                var row = dataGridView.Rows[i];
                // Convert.ToBoolean returns false for a null value, so a check cell that was never
                // set counts as unchecked.
                if (Convert.ToBoolean(row.Cells[nCheck].Value))
                {
                    var t = funcT(row.Cells[nValue].Value);
                    listT_config.Add(t);
                    // EditedFormattedValue includes text still being typed in a cell that is in
                    // edit mode, so a title edited just before pressing OK is still saved.
                    actStr(t, row.Cells[nCustom].EditedFormattedValue.ToString());
                }
            }
        }
    }
}
