/*
 * Settings page that moves BIS-related options between the form's controls and the shared
 * _sysConfig object. SetConfig runs first: it fills the drop-down lists, shows or hides groups by
 * the start mode in _sysConfigParam.sysSet.StartModee, and copies stored values into the controls.
 * GetConfig copies the controls back into _sysConfig. OnApply only validates: it chains five
 * checks that each show an error box and stop the apply on the first failure. The
 * protection-marking grid stores numeric IDs but shows resource text, converting through GetPrtID
 * and GetPrtStr, which must stay in step with the PrtCodeText list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Common;
using Common.Resource;
using AutoLine;

namespace BTS.MiniCell352.Config
{
	/// <summary>
	/// BIS参数设置类
	/// </summary>
	public class AutoLineConfigBISParam : AutoLineConfigForm
	{
		private System.Windows.Forms.Label lblBISMode;
		private System.Windows.Forms.ComboBox comboBoxBISMode;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSolutions;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTimeSet;
		private System.Windows.Forms.Label labeltxtGetResultMaxSecon;
		private System.Windows.Forms.Label labeltxtGetResultBISTimeMax;
		/// <summary>
		/// Its text is copied as a string into _sysConfig.GetResultTimeOut, with no numeric parsing
		/// in GetConfig.
		/// </summary>
		private CommonCtrl.LimitTextBox limitTextBoxGetResultBISTimeout;
		private CommonCtrl.LimitTextBox limitTextBoxBISMiPackageNO;
		private System.Windows.Forms.Label labeltxtBISMiPackageNO;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParameter;
		private System.Windows.Forms.CheckBox checkBoxIsCoerceRetest;
		private System.Windows.Forms.CheckBox checkBoxNoExportData;
		/// <summary>
		/// Holds the voltage for the no-export option; an empty box keeps the previously stored
		/// voltage.
		/// </summary>
		private CommonCtrl.LimitTextBox TextBoxNoExportDataVoltageH;
		private System.Windows.Forms.CheckBox checkBoxAddEng;
		private System.Windows.Forms.CheckBox checkBoxAddCap;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox ckbPrintThrowMsg;
		/// <summary>
		/// Parsed as an int and stored under key 0 of dicJudgeNumber; the designer limits it to
		/// 0..100.
		/// </summary>
		private CommonCtrl.LimitTextBox limitTextBoxJudgeNumber;
		/// <summary>
		/// Parsed as an int and stored under key 0 of dicBisReslut; the designer limits it to
		/// 0..100.
		/// </summary>
		private CommonCtrl.LimitTextBox limitTextBoxBisReslut;
		private System.Windows.Forms.CheckBox checkBoxGetReslutJudge;
		private System.Windows.Forms.CheckBox checkBoxJudgeFloorPrt;
		private System.Windows.Forms.Label labeltxtAlarm;
		private System.Windows.Forms.Label labeltxtReach;
		private System.Windows.Forms.Label labeltxtProtectChl;
		private System.Windows.Forms.CheckBox checkBoxMarkingJudge;
		private System.Windows.Forms.Label lblExportChlSelect;
		private System.Windows.Forms.ComboBox comboBoxExportChlSelect;
		private System.Windows.Forms.CheckBox checkBoxCellResultIsGroup;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelBisDeviceType;
		private System.Windows.Forms.ComboBox comboBoxBisDeviceType;
		private System.Windows.Forms.Label labBisDeviceType;
		private System.Windows.Forms.CheckBox checkBoxTestMaterial;
		private System.Windows.Forms.TextBox textBoxTestMaterialMI;
		private CommonCtrl.GroupBoxExBorder groupPanelFixDisable;
		/// <summary>
		/// Column 0 holds an integer index and column 1 a marking string; together they rebuild
		/// DicCapMarking on GetConfig.
		/// </summary>
		private CommonCtrl.DataGridViewNF dataGridViewJudgCap;
		private System.Windows.Forms.CheckBox checkBoxCapJudg;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFixtrueID;
		private System.Windows.Forms.DataGridViewTextBoxColumn Marking;
		private CommonCtrl.GroupBoxExBorder groupBoxExBorderMES;
		private System.Windows.Forms.RadioButton radioBtnGALRINIA;
		private System.Windows.Forms.RadioButton radioBtnAli;
		private System.Windows.Forms.CheckBox checkBoxMES;
		private CommonCtrl.GroupBoxExBorder groupBoxExBorderPrt;
		private System.Windows.Forms.CheckBox checkBoxPrt;
		/// <summary>
		/// Each row pairs a protection-type text (PrtCode column) with a marking; the text is
		/// turned into a numeric ID before it is stored in DicSendMarking.
		/// </summary>
		private CommonCtrl.DataGridViewNF dataGridViewPrt;
		private System.Windows.Forms.DataGridViewComboBoxColumn PrtCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn PrtMarking;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
		/// <summary>
		/// required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public AutoLineConfigBISParam()
		{
			// InitPrtCombBox must run after InitializeComponent because the PrtCode column only
			// exists once the designer code has created it.
			InitializeComponent();
            InitPrtCombBox();
        }

		/// <summary>
		/// The checks run in a fixed order and short-circuit, so the user sees only the first
		/// failing message. Values are not written to _sysConfig here; that happens in GetConfig.
		/// </summary>
		public override bool OnApply()
		{
			//选择禁止不导数据通道,通道截止电压不能为空
            if (!CheckNoExportDataVoltageH())
            {
                return false;
            }

            //选择了获取结果判断
            if (!CheckGetReslutJudge())
            {
                return false;
            }

            //选择了实验料条码合并判断，实验料条码为空
            if(!CheckTestMaterialMI())
            {
                return false;
            }
            //勾选了MES改造，没有勾选非数据库化成
            if(!CheckMESReform())
            {
                return false;
            }
            //勾选了保护通道写Marking，表格是空
            if(!CheckSendMarking())
            {
                return false;
            }
            // Reached only when all five checks pass.
            return true;
		}

        /// <summary>
        /// Builds a new list on every access. Its order is the order of the PrtCode drop-down, and
        /// SaveDataGridView relies on entry index 1. Every entry needs a matching branch in both
        /// GetPrtID and GetPrtStr, or it will not round-trip through DicSendMarking.
        /// </summary>
        private List<string> PrtCodeText { get
            {
                // The voltJump + protect entry is a concatenation; GetPrtID and GetPrtStr build
                // the same concatenation so that the string comparisons match.
                List<string> PrtCodeText = new List<string> { Common.Resource.Resource.CCChgOutOfVoltprt,
                                                              Common.Resource.Resource.CCChgVlotSuddenDrop,
                                                              Common.Resource.Resource.CCChgVlotAbnormalPoint,
                                                              Common.Resource.Resource.CCVhgCurrentSuddenDrop,
                                                              Common.Resource.Resource.ChlVlotUpperSecondPrt,
                                                              Common.Resource.Resource.AuxChlVlotUpperSecondPrt,
                                                              Common.Resource.Resource.voltJump+Common.Resource.Resource.protect ,
                                                              Common.Resource.Resource.PressPrtUpper ,
                                                              Common.Resource.Resource.PressPrtLower ,
                                                              Common.Resource.Resource.TempUpper ,
                                                              Common.Resource.Resource.TempLower ,
                                                              Common.Resource.Resource.ResetVLow };
                return PrtCodeText;
            } }

        /// <summary>
        /// Maps a protection-type display text to its numeric ID by comparing it with the same
        /// resource strings used in PrtCodeText. Example: the text of Resource.PressPrtUpper yields
        /// 336.
        /// </summary>
        private uint GetPrtID(string str)
        {
            // uPrt is never reassigned, so any text that matches no entry returns 0, and GetConfig
            // then stores that row under key 0.
            uint uPrt = 0;
            if (str == Common.Resource.Resource.CCChgOutOfVoltprt)
            {
                return 50;
            }
            else if (str == Common.Resource.Resource.CCChgVlotSuddenDrop)
            {
                return 97;
            }
            else if (str == Common.Resource.Resource.CCChgVlotAbnormalPoint)
            {
                return 55;
            }
            else if (str == Common.Resource.Resource.CCVhgCurrentSuddenDrop)
            {
                return 98;
            }
            else if (str == Common.Resource.Resource.ChlVlotUpperSecondPrt)
            {
                return 253;
            }
            else if (str == Common.Resource.Resource.AuxChlVlotUpperSecondPrt)
            {
                return 255;
            }
            else if (str == Common.Resource.Resource.voltJump + Common.Resource.Resource.protect)
            {
                return 66;
            }
            else if(str== Common.Resource.Resource.PressPrtUpper)
            {
                return 336;
            }
            else if (str == Common.Resource.Resource.PressPrtLower)
            {
                return 615;
            }
            else if (str == Common.Resource.Resource.TempUpper)
            {
                return 616;
            }
            else if (str == Common.Resource.Resource.TempLower)
            {
                return 617;
            }
            else if (str == Common.Resource.Resource.ResetVLow)
            {
                return 629;
            }
            return uPrt;
        }

        /// <summary>
        /// Inverse of GetPrtID over the same twelve IDs. An ID outside the switch, including the 0
        /// that unmatched text produces, returns string.Empty, so SetConfig shows that row with a
        /// blank protection type.
        /// </summary>
        private string GetPrtStr(uint uPrt)
        {
            string str = string.Empty;
            switch (uPrt)
            {
                case 50:
                    str = Common.Resource.Resource.CCChgOutOfVoltprt;
                    break;
                case 97:
                    str = Common.Resource.Resource.CCChgVlotSuddenDrop;
                    break;
                case 55:
                    str = Common.Resource.Resource.CCChgVlotAbnormalPoint;
                    break;
                case 98:
                    str = Common.Resource.Resource.CCVhgCurrentSuddenDrop;
                    break;
                case 253:
                    str = Common.Resource.Resource.ChlVlotUpperSecondPrt;
                    break;
                case 255:
                    str = Common.Resource.Resource.AuxChlVlotUpperSecondPrt;
                    break;
                case 66:
                    str = Common.Resource.Resource.voltJump + Common.Resource.Resource.protect;
                    break;
                case 336:
                    str = Common.Resource.Resource.PressPrtUpper;
                    break;
                case 615:
                    str = Common.Resource.Resource.PressPrtLower;
                    break;
                case 616:
                    str = Common.Resource.Resource.TempUpper;
                    break;
                case 617:
                    str = Common.Resource.Resource.TempLower;
                    break;
                case 629:
                    str = Common.Resource.Resource.ResetVLow;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Clearing first means repeated calls do not duplicate entries. Any exception is logged
        /// rather than thrown, so the constructor still completes.
        /// </summary>
        public void InitPrtCombBox()
        {
            try
            {
                PrtCode.Items.Clear();
                foreach (string s in PrtCodeText)
                {
                    PrtCode.Items.Add(s);
                }
                
            }
            catch(Exception err)
            {
                LogFile.LogErr(string.Format("InitPrtCombBox函数异常:{0}", err.ToString()));
            }
           
        }
       
		/// <summary>
		/// Copies every control back into _sysConfig. The whole body sits in one try, so an
		/// exception partway through logs the error and leaves the remaining fields with their old
		/// values.
		/// </summary>
		public override void GetConfig()
		{
			try
			{
				// Turns the displayed scheme text back into the enum through MiniCellConfig, the
				// counterpart of BISInterfaceTypeText used in SetConfig.
				_sysConfig.BISInterface = MiniCellConfig.TextBISInterfaceType(comboBoxBISMode.Text);
				_sysConfig.GetResultTimeOut = limitTextBoxGetResultBISTimeout.Text;
				_sysConfig.MiPackageNO = limitTextBoxBISMiPackageNO.Text;
				_sysConfig.IsCoerceRetest =	checkBoxIsCoerceRetest.Checked;
				_sysConfig.NoExportDataChannel = checkBoxNoExportData.Checked;
				// A blank box leaves the stored voltage unchanged. Non-blank text that fails to
				// parse stores 0, because TryParse sets its out value to 0 on failure; SetConfig
				// later shows such a 0 as 3.6.
				if (!string.IsNullOrWhiteSpace(TextBoxNoExportDataVoltageH.Text))
				{
					double endVoltage = 0;
					double.TryParse(TextBoxNoExportDataVoltageH.Text, out endVoltage);
					_sysConfig.NoExportDataVoltageH = endVoltage;
				}
                _sysConfig.IsAddCap = checkBoxAddCap.Checked;
                _sysConfig.IsAddEng = checkBoxAddEng.Checked;
                _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg.Checked;
                _sysConfig.IsCellMarkingJudge = checkBoxMarkingJudge.Checked;

                _sysConfig.IsTestmaterial = checkBoxTestMaterial.Checked;
			    _sysConfig.TestMaterialMI = textBoxTestMaterialMI.Text;
                _sysConfig.IsGroupCellResult = checkBoxCellResultIsGroup.Checked;
				_sysConfig.IsBisReslutJudge = checkBoxGetReslutJudge.Checked;
				// If the text does not parse as an int, dicBisReslut is left as it was. ReslutNum
				// is reused for the next field.
				int ReslutNum = 0;
				if(int.TryParse(limitTextBoxBisReslut.Text,out ReslutNum))
				{
                    if (_sysConfig.dicBisReslut.ContainsKey(0))
                    {
                        _sysConfig.dicBisReslut[0] = ReslutNum;
                    }
                    else
                    {
                        _sysConfig.dicBisReslut.Add(0, ReslutNum);
                    }
                }
                // The dictionary indexer both adds and replaces, so either branch stores the value
                // under key 0.
                if (int.TryParse(limitTextBoxJudgeNumber.Text, out ReslutNum))
                {
                    if (_sysConfig.dicJudgeNumber.ContainsKey(0))
                    {
                        _sysConfig.dicJudgeNumber[0] = ReslutNum;
                    }
                    else
                    {
                        _sysConfig.dicJudgeNumber[0] = ReslutNum;
                    }
                }
				_sysConfig.IsJudgeFloorPrt =  checkBoxJudgeFloorPrt.Checked;
				int ExportChlSelect =0;
				// 0 is turned into 16, the same default SetConfig applies. Non-numeric text leaves
				// the stored selection as it was.
				if(int.TryParse(comboBoxExportChlSelect.Text,out ExportChlSelect))
				{
					if(ExportChlSelect==0)
					{
						_sysConfig.ExportChlSelect = 16;
					}
					else
					{
						_sysConfig.ExportChlSelect = ExportChlSelect;
					}
				}
                // ExportChlSelect is reused here as a scratch int. A value of 0 becomes 512, the
                // first option offered by comboBoxBisDeviceTypeAdd.
                if (int.TryParse(comboBoxBisDeviceType.Text, out ExportChlSelect))
                {
                    if (ExportChlSelect == 0)
                    {
                        _sysConfig.BisDevType = 512;
                    }
                    else
                    {
                        _sysConfig.BisDevType = ExportChlSelect;
                    }
                }
                _sysConfig.IsCapMarking = checkBoxCapJudg.Checked;
                // The dictionary is cleared before the rebuild so that rows deleted from the grid
                // also disappear from the config.
                _sysConfig.DicCapMarking.Clear(); 
                foreach (DataGridViewRow row in dataGridViewJudgCap.Rows)
                {
                    // Rows with a null or blank cell are skipped, which also drops the grid's
                    // empty new-entry row.
                    if (row != null && row.Cells[0].Value != null && row.Cells[1].Value != null
                        && !string.IsNullOrWhiteSpace(row.Cells[0].Value.ToString()) && !string.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                    {
                        // A row with a non-numeric index is skipped. A duplicate index keeps the
                        // last row.
                        int iCapIndex;
                        if (int.TryParse(row.Cells[0].Value.ToString(), out iCapIndex))
                        {
                            _sysConfig.DicCapMarking[iCapIndex] = row.Cells[1].Value.ToString();
                        }
                    }
                }

                _sysConfig.IsSendpMarking = checkBoxPrt.Checked;
                // Cleared and rebuilt from the grid for the same reason as DicCapMarking.
                _sysConfig.DicSendMarking.Clear();
                foreach (DataGridViewRow row in dataGridViewPrt.Rows)
                {
                    if (row != null && row.Cells[0].Value != null && row.Cells[1].Value != null
                        && !string.IsNullOrWhiteSpace(row.Cells[0].Value.ToString()) && !string.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                    {
                        // Keyed by the numeric ID from GetPrtID, so two rows with the same type
                        // keep only the later marking.
                        _sysConfig.DicSendMarking[GetPrtID(row.Cells[0].Value.ToString())] = row.Cells[1].Value.ToString();
                    }
                }

                _sysConfig.IsMesReform = checkBoxMES.Checked;
                // Exactly one of the two flags ends up true. If neither radio button is checked,
                // the else branch sets IsMesGALRINIA.
                if(radioBtnAli.Checked)
                {
                    _sysConfig.IsMesAli = true;
                    _sysConfig.IsMesGALRINIA = false;
                }
                else
                {
                    _sysConfig.IsMesAli = false;
                    _sysConfig.IsMesGALRINIA = true;
                }

            }
            catch (Exception err)
			{
				LogFile.LogErr(err.ToString());
			}
		}

		/// <summary>
		/// Fills the controls from _sysConfig. The order matters: captions, visibility defaults,
		/// enable states and drop-down items come first, then values, then mode-specific overrides.
		/// Some overrides also write back into _sysConfig.
		/// </summary>
		public override void SetConfig()
		{
			// Raised for the whole load. Because the try swallows exceptions, it is cleared again
			// at the end even when loading fails.
			_loading = true;
			try
			{
				RefreshLanguage();
				ControlsHiddenInit();
				ControlsCheckInit();
				// Drop-down items are filled before the Text assignments below, so the stored
				// values have entries to select.
				ControlsValueInit();
				limitTextBoxGetResultBISTimeout.Text = _sysConfig.GetResultTimeOut;
				limitTextBoxBISMiPackageNO.Text = _sysConfig.MiPackageNO;
				checkBoxIsCoerceRetest.Checked = _sysConfig.IsCoerceRetest;
				checkBoxNoExportData.Checked = _sysConfig.NoExportDataChannel;
				checkBoxTestMaterial.Checked = _sysConfig.IsTestmaterial;
				textBoxTestMaterialMI.Text = _sysConfig.TestMaterialMI;
				checkBoxCellResultIsGroup.Checked = _sysConfig.IsGroupCellResult;

				// A stored voltage within ±0.000001 of zero counts as unset and is replaced by
				// 3.6, both in the config and in the text box.
				if(_sysConfig.NoExportDataVoltageH > -0.000001 && _sysConfig.NoExportDataVoltageH < 0.000001) { _sysConfig.NoExportDataVoltageH = 3.6; }
				TextBoxNoExportDataVoltageH.Text =  _sysConfig.NoExportDataVoltageH.ToString();
				comboBoxBISMode.Enabled = true;
				comboBoxBISMode.Text = MiniCellConfig.BISInterfaceTypeText(_sysConfig.BISInterface);
				// Hidden by default; only the mode branches below show it again.
				groupPanelParameter.Visible = false;
				// Same 0-to-16 default as GetConfig, written back into the config as well.
				if(_sysConfig.ExportChlSelect==0)
				{
					_sysConfig.ExportChlSelect = 16;
				}
				comboBoxExportChlSelect.Text = _sysConfig.ExportChlSelect.ToString();
                comboBoxBisDeviceType.Text = _sysConfig.BisDevType.ToString();
                // In FTW-type modes and the voltage-measure and polar modes, forced retest and the
                // no-export option are switched off in both the UI and the config, and the
                // export-channel choice and parameter group are shown.
                if (SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURE)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_POLAR)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURESMALL)
					)
				{
					checkBoxIsCoerceRetest.Visible = false;
					checkBoxIsCoerceRetest.Checked = false;
					_sysConfig.IsCoerceRetest = false;
					_sysConfig.NoExportDataChannel = false;
					NoExportDataChlVisible(false);
					ExportChlSelectVisible();
					groupPanelParameter.Visible = true;
					checkBoxJudgeFloorPrt.Visible = false;
					GetReslutJudgeVisible(false);
					// Of that set, only the three voltage-measure and polar modes also show the
					// marking-judge and group-result checkboxes.
					if((_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURE)
					   || (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_POLAR)
					   || (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURESMALL)
					  )
					{
						checkBoxMarkingJudge.Visible = true;
						checkBoxCellResultIsGroup.Visible = true;
					}
				}
				else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_EXPORTDATA)
				{
					groupPanelSolutions.Visible = false;
					groupPanelTimeSet.Visible = false;
					groupPanelParameter.Visible = true;
					checkBoxMarkingJudge.Visible = true;
				}
				else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_OCV
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CYCLINGSMALLNEW)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CYCLINGSMALLNEWINOUTBIN)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CYCLINGSMALLNEWINOUTBINANDOCV)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CVCC)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_WEIGHIN)
					|| (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_WEIGHLASER)
					)
				{
                    // These modes expose the export-channel and device-type choices and keep the
                    // capacity-marking group hidden.
                    ExportChlSelectVisible();
                    BisDeviceTypeVisible();
					groupPanelFixDisable.Visible = false;
				}

				// Weigh-in is tailored again after its earlier branch: the parameter group is
				// shown, but only the test-material controls stay visible in it.
				if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_WEIGHIN)
				{
					groupPanelParameter.Visible = true;
					labeltxtBISMiPackageNO.Visible = false;
					limitTextBoxBISMiPackageNO.Visible = false;
					checkBoxAddCap.Visible = false;
					checkBoxAddEng.Visible = false;
					checkBoxCellResultIsGroup.Visible = false;
					checkBoxTestMaterial.Visible = true;
					textBoxTestMaterialMI.Visible = true;
				}

				checkBoxAddCap.Checked = _sysConfig.IsAddCap;
				checkBoxAddEng.Checked = _sysConfig.IsAddEng;
                ckbPrintThrowMsg.Checked = _sysConfig.IsPrintThrowMsg;
				checkBoxMarkingJudge.Checked = _sysConfig.IsCellMarkingJudge;
				checkBoxGetReslutJudge.Checked = _sysConfig.IsBisReslutJudge;
				// When key 0 is missing, the box keeps whatever text it already had.
				if(_sysConfig.dicBisReslut.ContainsKey(0))
				{
					limitTextBoxBisReslut.Text = _sysConfig.dicBisReslut[0].ToString() ;
				}
                if (_sysConfig.dicJudgeNumber.ContainsKey(0))
                {
                    limitTextBoxJudgeNumber.Text = _sysConfig.dicJudgeNumber[0].ToString();
                }

                checkBoxJudgeFloorPrt.Checked = _sysConfig.IsJudgeFloorPrt;

                checkBoxCapJudg.Checked = _sysConfig.IsCapMarking;
                // Enabled explicitly because assigning Checked only raises CheckedChanged when the
                // value actually changes.
                if (checkBoxCapJudg.Checked)
                {
                    dataGridViewJudgCap.Enabled = true;
                }
                else
                {
                    dataGridViewJudgCap.Enabled = false;
                }
                // Rows.Add() appends above the grid's new-entry row, so num is the index of the
                // row just added. Example: two stored entries fill rows 0 and 1.
                dataGridViewJudgCap.Rows.Clear();
                int num = 0;
                foreach (int key in _sysConfig.DicCapMarking.Keys)
                {
                    dataGridViewJudgCap.Rows.Add();
                    dataGridViewJudgCap.Rows[num].Cells[0].Value = key;
                    dataGridViewJudgCap.Rows[num].Cells[1].Value = _sysConfig.DicCapMarking[key];
                    num++;
                }

                checkBoxPrt.Checked = _sysConfig.IsSendpMarking;
                dataGridViewPrt.Rows.Clear();
                foreach (KeyValuePair<uint, string> dicPrt in _sysConfig.DicSendMarking)
                {
                    // The returned index is used directly, and cells are addressed by column name
                    // rather than by position.
                    int index = dataGridViewPrt.Rows.Add();
                    dataGridViewPrt.Rows[index].Cells[PrtCode.Name].Value = GetPrtStr(dicPrt.Key);
                    dataGridViewPrt.Rows[index].Cells[PrtMarking.Name].Value = dicPrt.Value;
                }

                // Setting this checkbox raises MESEnable through its handler when the value
                // changes, which updates the radio buttons' enabled state.
                checkBoxMES.Checked = _sysConfig.IsMesReform;
                radioBtnAli.Checked = _sysConfig.IsMesAli;
                radioBtnGALRINIA.Checked = _sysConfig.IsMesGALRINIA;
               
            }
            catch (Exception err)
			{
				LogFile.LogErr(err.ToString());
			}
			// Runs after the catch, so the flag is reset even when an exception was logged.
			_loading = false;
		}

		/// <summary>
		/// Applies localized captions from the resource class. Both radio captions append a fixed
		/// suffix to the shared Resource.Docking text.
		/// </summary>
		private void RefreshLanguage()
		{
			lblBISMode.Text = Resource.M352Resource1;
			groupPanelParameter.Text = Resource.param;
			labeltxtBISMiPackageNO.Text = Resource.M352Resource7;
			groupPanelSolutions.Text = Resource.M352Resource10;
			groupPanelTimeSet.Text = Resource.M352Resource14;
			labeltxtGetResultMaxSecon.Text = Resource.Second;
			labeltxtGetResultBISTimeMax.Text = Resource.Thread0Send49;
			checkBoxNoExportData.Text = Resource.NoExportDataChannel;
			checkBoxIsCoerceRetest.Text = Resource.coerceRetest;
			checkBoxAddCap.Text = Resource.AddCap;
			checkBoxAddEng.Text = Resource.AddEng;
			labeltxtProtectChl.Text = Resource.ProtectChl;
			checkBoxGetReslutJudge.Text = Resource.GetReslutJudge;
			labeltxtReach.Text = Resource.Reach;
			labeltxtAlarm.Text = Resource.AlarmPrompt;
			checkBoxJudgeFloorPrt.Text = Resource.JudgeFloorPrt;
			ckbPrintThrowMsg.Text = Resource.PrintThrowMsg;
			checkBoxMarkingJudge.Text = Resource.MarkingJudge;
			lblExportChlSelect.Text = Resource.ExportChlSelect;
			checkBoxCellResultIsGroup.Text = Resource.CellResultIsGroup;
			groupPanelBisDeviceType.Text = Resource.devType;
			labBisDeviceType.Text = Resource.BisDevType;
			checkBoxTestMaterial.Text = Resource.TestMaterialBarcodePrefixJudgment;
            checkBoxMES.Text = Resource.MESTransform;
            radioBtnAli.Text = Resource.Docking+" AL";
            radioBtnGALRINIA.Text = Resource.Docking+" GALRINIA";
            checkBoxCapJudg.Text = Resource.CapProcessJudge;
            colFixtrueID.HeaderText = Resource.index;
            Marking.HeaderText = "Marking";
        }


        /// <summary>
        /// Keeps the voltage box enabled only while the checkbox is ticked.
        /// </summary>
        private void checkBoxNoExportData_CheckedChanged(object sender, EventArgs e)
		{
			NoExportDataChecked();
		}

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void checkBoxGetReslutJudge_CheckedChanged(object sender, EventArgs e)
        {
            GetReslutJudgeChecked();
        }
        /// <summary>
        /// The tooltip is attached only when ticked; unticking leaves the last tooltip in place.
        /// </summary>
        private void checkBoxTestMaterial_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTestMaterial.Checked)
            {
                toolTip1.SetToolTip(checkBoxTestMaterial, "输入条码前3位(支持不定长前缀)");
            }
        }

        /// <summary>
        /// The capacity-marking grid is editable only while its checkbox is ticked; SetConfig
        /// applies the same rule on load.
        /// </summary>
        private void checkBoxCapJudg_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCapJudg.Checked)
            {
                dataGridViewJudgCap.Enabled = true;
            }
            else
            {
                dataGridViewJudgCap.Enabled = false;
            }
        }

        private void checkBoxMES_CheckedChanged(object sender, EventArgs e)
        {
            MESEnable();
        }

        /// <summary>
        /// Shared by the checkbox handler and MesReform: the two radio buttons are usable only
        /// while MES is ticked.
        /// </summary>
        private void MESEnable()
        {
            if (checkBoxMES.Checked)
            {
                radioBtnAli.Enabled = true;
                radioBtnGALRINIA.Enabled = true;
            }
            else
            {
                radioBtnAli.Enabled = false;
                radioBtnGALRINIA.Enabled = false;
            }
        }

        /// <summary>
        /// Passes the context-menu click on to DeleteDataGridViewRow; the menu is attached to
        /// dataGridViewPrt in the designer code.
        /// </summary>
        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            DeleteDataGridViewRow(sender,e);
        }

        /// <summary>
        /// When a protection-type cell starts editing, removes from its drop-down every type
        /// already chosen in another row, so each type can be picked only once. Example: if row 0
        /// holds the PressPrtUpper text, editing row 1 does not offer it.
        /// </summary>
        private void dataGridViewPrt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The early returns limit the work to PrtCode combo cells; the cast of e.Control
                // to ComboBox relies on them.
                if (!(dataGridViewPrt.CurrentCell is DataGridViewComboBoxCell))
                {
                    return;
                }
                if (PrtCode.Index != dataGridViewPrt.CurrentCell.ColumnIndex)
                {
                    return;
                }
                var cb = (ComboBox)e.Control;
                foreach (DataGridViewRow row in dataGridViewPrt.Rows)
                {
                    // The row being edited is skipped, so its own current value stays in the list.
                    if (row.Cells[PrtCode.Name].Value != null && dataGridViewPrt.CurrentCell != null && row.Index != dataGridViewPrt.CurrentCell.RowIndex)
                    {
                        var strtest = row.Cells[PrtCode.Name].Value.ToString();
                        if (!string.IsNullOrWhiteSpace(strtest))
                        {
                            cb.Items.Remove(strtest);
                        }
                    }
                }
            }
            catch(Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
            
        }

        /// <summary>
        /// Besides enabling or disabling the grid, this switches its cell background between white
        /// and silver to show the state.
        /// </summary>
        private void checkBoxPrt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPrt.Checked)
            {
                dataGridViewPrt.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                dataGridViewPrt.Enabled = true;
            }
            else
            {
                dataGridViewPrt.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
                dataGridViewPrt.Enabled = false;
            }
        }

        /// <summary>
        /// Both number boxes follow the checkbox, matching the rule in CheckGetReslutJudge that
        /// they are required only when it is ticked.
        /// </summary>
        private void GetReslutJudgeChecked()
        {
            if (checkBoxGetReslutJudge.Checked)
            {
                limitTextBoxBisReslut.Enabled = true;
                limitTextBoxJudgeNumber.Enabled = true;
            }
            else
            {
                limitTextBoxBisReslut.Enabled = false;
                limitTextBoxJudgeNumber.Enabled = false;
            }
        }
        
        /// <summary>
        /// Enabled state follows the checkbox; visibility is handled separately by
        /// NoExportDataChlVisible.
        /// </summary>
        private void NoExportDataChecked()
		{
			if (checkBoxNoExportData.Checked)
			{
				TextBoxNoExportDataVoltageH.Enabled = true;
			}
			else
			{
				TextBoxNoExportDataVoltageH.Enabled = false;
			}
		}

        /// <summary>
        /// The default true shows the controls; ControlsHiddenInit passes false to hide them before
        /// the mode branches in SetConfig.
        /// </summary>
        private void ExportChlSelectVisible(bool bVisible=true)
        {
            lblExportChlSelect.Visible = bVisible;
            comboBoxExportChlSelect.Visible = bVisible;
        }

        private void BisDeviceTypeVisible(bool bVisible = true)
        {
            groupPanelBisDeviceType.Visible = bVisible;
        }

        /// <summary>
        /// Hides or shows the checkbox, the voltage box and the trailing label together, since they
        /// read as one sentence.
        /// </summary>
        private void NoExportDataChlVisible(bool bVisible = true)
		{
			TextBoxNoExportDataVoltageH.Visible = bVisible;
			checkBoxNoExportData.Visible = bVisible;
			labeltxtProtectChl.Visible = bVisible;
		}

		/// <summary>
		/// Toggles the whole result-judge line: checkbox, both number boxes and the two connecting
		/// labels.
		/// </summary>
		private void GetReslutJudgeVisible(bool bVisible = true)
		{
			checkBoxGetReslutJudge.Visible = bVisible;
			limitTextBoxBisReslut.Visible = bVisible;
            limitTextBoxJudgeNumber.Visible = bVisible;
            labeltxtReach.Visible = bVisible;
			labeltxtAlarm.Visible = bVisible;
		}

		private void MiPackageNOVisible(bool bVisible = true)
		{
			labeltxtBISMiPackageNO.Visible = bVisible;
			limitTextBoxBISMiPackageNO.Visible = bVisible;
		}

		private void BoxBISModeVisible(bool bVisible = true)
		{
			comboBoxBISMode.Visible = bVisible;
			lblBISMode.Visible = bVisible;
		}

        /// <summary>
        /// Only shows the capacity-marking group in the two voltage-measure modes; it never hides
        /// it, relying on the designer's hidden default.
        /// </summary>
        private void CapProcessJudg()
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURE
                  || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURESMALL)
            {
                groupPanelFixDisable.Visible = true;
                dataGridViewJudgCap.Visible = true;
            }
        }

        /// <summary>
        /// In polar mode the protection-marking group is moved to groupPanelFixDisable's position,
        /// a slot CapProcessJudg leaves empty because it shows that group only in voltage-measure
        /// modes.
        /// </summary>
        private void PrtCodeSet()
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_POLAR)
            {
                groupBoxExBorderPrt.Visible = true;
                groupBoxExBorderPrt.Location = groupPanelFixDisable.Location;
            }
        }

        /// <summary>
        /// Shows the MES group for the listed modes. In weigh-in mode it takes
        /// groupPanelFixDisable's slot; otherwise it is placed at groupPanelParameter's position.
        /// </summary>
        private void MesReform()
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CELL_QC
              || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CVCC
              || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURE
              || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_POLAR
            || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURESMALL
            || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_WEIGHIN
            || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_PolarSmall
            || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CYCLINGSMALLNEW
            || SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee) )
            {
                groupBoxExBorderMES.Visible = true;
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_WEIGHIN)
                {
                    groupBoxExBorderMES.Location = groupPanelFixDisable.Location;
                }
                else
                {
                    groupBoxExBorderMES.Location = groupPanelParameter.Location;
                }
                
                // Runs before SetConfig loads checkBoxMES, so it reflects the checkbox's current
                // state; the CheckedChanged handler corrects it if the loaded value differs.
                MESEnable();
            }
        }

		/// <summary>
		/// Shows the test-material prefix controls for the voltage-measure and polar modes;
		/// weigh-in mode shows them later in SetConfig.
		/// </summary>
		private void TestMaterialBarcodePrefixJudgment()
		{
			if(_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURE
				|| _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_VOLMEASURESMALL
				|| _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_POLAR)
			{
				checkBoxTestMaterial.Visible = true;
				textBoxTestMaterialMI.Visible = true;
			}
		}

        /// <summary>
        /// Sets baseline visibility before the mode branches in SetConfig, which may override any
        /// of it. The scheme combo is always shown, while the export, device-type and
        /// package-number controls start hidden.
        /// </summary>
        private void ControlsHiddenInit()
		{
			TestMaterialBarcodePrefixJudgment();
			ExportChlSelectVisible(false);
			BisDeviceTypeVisible(false);
			MiPackageNOVisible(false);
			BoxBISModeVisible();
            CapProcessJudg();
            MesReform();
            PrtCodeSet();
            checkBoxCellResultIsGroup.Visible = false;
		}

		/// <summary>
		/// Syncs the enabled state of dependent boxes with their checkboxes' current state.
		/// </summary>
		private void ControlsCheckInit()
		{
			NoExportDataChecked();
			GetReslutJudgeChecked();
		}

		private void ControlsValueInit()
		{
			comboBoxExportChlSelectAdd();
			comboBoxBISModeAdd();
            comboBoxBisDeviceTypeAdd();
        }

		/// <summary>
		/// OCV and CVCC offer 16, 10 and 20 channels; other modes offer 16 and 1. The items are
		/// ints, so their text is the number that GetConfig parses back.
		/// </summary>
		private void comboBoxExportChlSelectAdd()
		{
			comboBoxExportChlSelect.Items.Clear();
			if(_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_OCV
			   || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CVCC )
			{
				comboBoxExportChlSelect.Items.Add(16);
				comboBoxExportChlSelect.Items.Add(10);
				comboBoxExportChlSelect.Items.Add(20);
			}
			else
			{
				comboBoxExportChlSelect.Items.Add(16);
				comboBoxExportChlSelect.Items.Add(1);
			}
		}

		/// <summary>
		/// Lists the four interface types in a fixed order, using the same text conversion that
		/// GetConfig reverses.
		/// </summary>
		private void comboBoxBISModeAdd()
		{
			comboBoxBISMode.Items.Clear();
			comboBoxBISMode.Items.Add(MiniCellConfig.BISInterfaceTypeText(MiniCellConfig.BISInterfaceType.Mini));
			comboBoxBISMode.Items.Add(MiniCellConfig.BISInterfaceTypeText(MiniCellConfig.BISInterfaceType.NOTMini));
			comboBoxBISMode.Items.Add(MiniCellConfig.BISInterfaceTypeText(MiniCellConfig.BISInterfaceType.Other));
			comboBoxBISMode.Items.Add(MiniCellConfig.BISInterfaceTypeText(MiniCellConfig.BISInterfaceType.OTHER_BCT_DataBase));
		}

		/// <summary>
		/// Offers 512 and 768; 512 also serves as the default for a stored 0.
		/// </summary>
		private void comboBoxBisDeviceTypeAdd()
		{
			comboBoxBisDeviceType.Items.Clear();
			comboBoxBisDeviceType.Items.Add(512);
            comboBoxBisDeviceType.Items.Add(768);
        }
        
        #region  保存设置

        /// <summary>
        /// For each protection-grid row with both cells filled, parses an integer fixture ID from
        /// the colFixtrueID column and records a form type in DicFixFormOrCap. The type is
        /// C_FIXTURE_SINGLE_24 when the protection text equals PrtCodeText[1]; otherwise it is
        /// C_FIXTURE_SINGLE. Errors are logged.
        /// </summary>
        public void SaveDataGridView()
        {
            try
            {
                foreach(DataGridViewRow row in dataGridViewPrt.Rows)
                {
                    if(row.Cells[PrtCode.Name].Value!=null &&row.Cells[PrtMarking.Name].Value!=null)
                    {
                        int iFixId = int.Parse(row.Cells[colFixtrueID.Name].Value.ToString());
                        AutoLine.AutoLine.FORM_TYPE formType = AutoLine.AutoLine.FORM_TYPE.C_FIXTURE_SINGLE;
                        if (string.Equals(row.Cells[PrtCode.Name].Value.ToString(), PrtCodeText[1]))
                        {
                            formType = AutoLine.AutoLine.FORM_TYPE.C_FIXTURE_SINGLE_24;
                        }
                        if (_sysConfig.DicFixFormOrCap.ContainsKey(iFixId))
                        {
                            _sysConfig.DicFixFormOrCap[iFixId] = formType;
                        }
                        else
                        {
                            _sysConfig.DicFixFormOrCap.Add(iFixId, formType);
                        }
                    }
                }
            }
            catch(Exception err)
            {
                LogFile.LogErr(string.Format("SaveDataGridView函数异常:{0}", err.ToString()));
            }
        }
        #endregion

        #region 配置输入检查

        /// <summary>
        /// The voltage is required only when the no-export option is ticked.
        /// </summary>
        private bool CheckNoExportDataVoltageH()
        {
			if (checkBoxNoExportData.Checked && string.IsNullOrWhiteSpace(TextBoxNoExportDataVoltageH.Text))
			{
				MessageBox.Show(Resource.EndVoltageEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
            return true;
		}

        /// <summary>
        /// When result judging is ticked, both the result value and the count must be filled; the
        /// second message embeds the result value the user entered.
        /// </summary>
        private bool CheckGetReslutJudge()
        {
            if (checkBoxGetReslutJudge.Checked)
            {
                if (string.IsNullOrWhiteSpace(limitTextBoxBisReslut.Text))
                {
                    MessageBox.Show(Resource.GetResultEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(limitTextBoxJudgeNumber.Text))
                {
                    MessageBox.Show(string.Format(Resource1.GetResultNgCountEmpty, limitTextBoxBisReslut.Text), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires the interval multiplied by the maximum request count to stay within the timeout
        /// box. Example: interval 5 and count 10 give 50, so a timeout of 40 fails and 60 passes.
        /// </summary>
        private bool ChecktimeOut()
        {
            if ((int.Parse(_sysConfig.BisResultTimeInterVal) * int.Parse(_sysConfig.BisRequestMaxCnt)) > int.Parse(limitTextBoxGetResultBISTimeout.Text))
            {
                MessageBox.Show(Resource.OvertimeJudgment, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A prefix must be entered whenever prefix judging is ticked.
        /// </summary>
        private bool CheckTestMaterialMI()
        {
            if (checkBoxTestMaterial.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBoxTestMaterialMI.Text))
                {
                    MessageBox.Show(Resource.TestMaterialEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Outside the two exempt modes, the MES checkbox and the database scheme must agree.
        /// Example: MES ticked with a non-database scheme fails, the database scheme with MES
        /// unticked fails, and both on or both off passes.
        /// </summary>
        private bool CheckMESReform()
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_CYCLINGSMALLNEWINOUTBINANDOCV 
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SM_WEIGHLASER)
            {
                return true;
            }
            if(checkBoxMES.Checked && MiniCellConfig.BISInterfaceType.OTHER_BCT_DataBase != MiniCellConfig.TextBISInterfaceType(comboBoxBISMode.Text))
            {
                MessageBox.Show("化成/容量方案为非数据库方案", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if(MiniCellConfig.BISInterfaceType.OTHER_BCT_DataBase == MiniCellConfig.TextBISInterfaceType(comboBoxBISMode.Text) && !checkBoxMES.Checked)
            {
                MessageBox.Show("未选择MES改造对接方", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every row must have a type and a marking. When the grid has more than one row, the last
        /// row is skipped because it is taken to be the empty new-entry row; a lone row is still
        /// checked.
        /// </summary>
        private bool CheckSendMarking()
        {
            if (checkBoxPrt.Checked)
            {
                foreach (DataGridViewRow row in dataGridViewPrt.Rows)
                {
                    if(dataGridViewPrt.Rows.Count == 1 || row.Index!= dataGridViewPrt.Rows.Count-1)
                    {
                        if (row.Cells[PrtCode.Name].Value == null)
                        {
                            MessageBox.Show("保护类型为空", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        
                        if(row.Cells[PrtMarking.Name].Value == null)
                        {
                            // The message names the row by its column 0 value, which is the
                            // protection-type text.
                            MessageBox.Show(string.Format("{0}Marking为空", row.Cells[0].Value.ToString()), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// components holds the tooltip and the context menu, so they are disposed only on an
			// explicit Dispose, not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigBISParam));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblBISMode = new System.Windows.Forms.Label();
            this.comboBoxBISMode = new System.Windows.Forms.ComboBox();
            this.groupPanelSolutions = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblExportChlSelect = new System.Windows.Forms.Label();
            this.comboBoxExportChlSelect = new System.Windows.Forms.ComboBox();
            this.labeltxtProtectChl = new System.Windows.Forms.Label();
            this.labeltxtAlarm = new System.Windows.Forms.Label();
            this.labeltxtReach = new System.Windows.Forms.Label();
            this.checkBoxJudgeFloorPrt = new System.Windows.Forms.CheckBox();
            this.limitTextBoxJudgeNumber = new CommonCtrl.LimitTextBox();
            this.limitTextBoxBisReslut = new CommonCtrl.LimitTextBox();
            this.checkBoxGetReslutJudge = new System.Windows.Forms.CheckBox();
            this.ckbPrintThrowMsg = new System.Windows.Forms.CheckBox();
            this.TextBoxNoExportDataVoltageH = new CommonCtrl.LimitTextBox();
            this.checkBoxNoExportData = new System.Windows.Forms.CheckBox();
            this.checkBoxIsCoerceRetest = new System.Windows.Forms.CheckBox();
            this.groupPanelTimeSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labeltxtGetResultMaxSecon = new System.Windows.Forms.Label();
            this.labeltxtGetResultBISTimeMax = new System.Windows.Forms.Label();
            this.limitTextBoxGetResultBISTimeout = new CommonCtrl.LimitTextBox();
            this.limitTextBoxBISMiPackageNO = new CommonCtrl.LimitTextBox();
            this.labeltxtBISMiPackageNO = new System.Windows.Forms.Label();
            this.groupPanelParameter = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.checkBoxCellResultIsGroup = new System.Windows.Forms.CheckBox();
            this.checkBoxMarkingJudge = new System.Windows.Forms.CheckBox();
            this.checkBoxAddEng = new System.Windows.Forms.CheckBox();
            this.checkBoxAddCap = new System.Windows.Forms.CheckBox();
            this.textBoxTestMaterialMI = new System.Windows.Forms.TextBox();
            this.checkBoxTestMaterial = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupPanelBisDeviceType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comboBoxBisDeviceType = new System.Windows.Forms.ComboBox();
            this.labBisDeviceType = new System.Windows.Forms.Label();
            this.groupPanelFixDisable = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewJudgCap = new CommonCtrl.DataGridViewNF();
            this.colFixtrueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Marking = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxCapJudg = new System.Windows.Forms.CheckBox();
            this.groupBoxExBorderMES = new CommonCtrl.GroupBoxExBorder();
            this.radioBtnGALRINIA = new System.Windows.Forms.RadioButton();
            this.radioBtnAli = new System.Windows.Forms.RadioButton();
            this.checkBoxMES = new System.Windows.Forms.CheckBox();
            this.groupBoxExBorderPrt = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewPrt = new CommonCtrl.DataGridViewNF();
            this.PrtCode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PrtMarking = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxPrt = new System.Windows.Forms.CheckBox();
            this.groupPanelSolutions.SuspendLayout();
            this.groupPanelTimeSet.SuspendLayout();
            this.groupPanelParameter.SuspendLayout();
            this.groupPanelBisDeviceType.SuspendLayout();
            this.groupPanelFixDisable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgCap)).BeginInit();
            this.groupBoxExBorderMES.SuspendLayout();
            this.groupBoxExBorderPrt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrt)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBISMode
            // 
            this.lblBISMode.AutoEllipsis = true;
            this.lblBISMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBISMode.Location = new System.Drawing.Point(7, 11);
            this.lblBISMode.Name = "lblBISMode";
            this.lblBISMode.Size = new System.Drawing.Size(89, 12);
            this.lblBISMode.TabIndex = 65;
            this.lblBISMode.Text = "化成/容量方案:";
            this.lblBISMode.Visible = false;
            // 
            // comboBoxBISMode
            // 
            this.comboBoxBISMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBISMode.FormattingEnabled = true;
            this.comboBoxBISMode.ItemHeight = 12;
            this.comboBoxBISMode.Location = new System.Drawing.Point(103, 6);
            this.comboBoxBISMode.Name = "comboBoxBISMode";
            this.comboBoxBISMode.Size = new System.Drawing.Size(78, 20);
            this.comboBoxBISMode.TabIndex = 64;
            this.comboBoxBISMode.Visible = false;
            // 
            // groupPanelSolutions
            // 
            this.groupPanelSolutions.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSolutions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSolutions.Controls.Add(this.lblExportChlSelect);
            this.groupPanelSolutions.Controls.Add(this.comboBoxExportChlSelect);
            this.groupPanelSolutions.Controls.Add(this.labeltxtProtectChl);
            this.groupPanelSolutions.Controls.Add(this.labeltxtAlarm);
            this.groupPanelSolutions.Controls.Add(this.labeltxtReach);
            this.groupPanelSolutions.Controls.Add(this.checkBoxJudgeFloorPrt);
            this.groupPanelSolutions.Controls.Add(this.limitTextBoxJudgeNumber);
            this.groupPanelSolutions.Controls.Add(this.limitTextBoxBisReslut);
            this.groupPanelSolutions.Controls.Add(this.checkBoxGetReslutJudge);
            this.groupPanelSolutions.Controls.Add(this.ckbPrintThrowMsg);
            this.groupPanelSolutions.Controls.Add(this.TextBoxNoExportDataVoltageH);
            this.groupPanelSolutions.Controls.Add(this.checkBoxNoExportData);
            this.groupPanelSolutions.Controls.Add(this.checkBoxIsCoerceRetest);
            this.groupPanelSolutions.Controls.Add(this.lblBISMode);
            this.groupPanelSolutions.Controls.Add(this.comboBoxBISMode);
            this.groupPanelSolutions.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelSolutions.DrawTitleBox = false;
            this.groupPanelSolutions.Location = new System.Drawing.Point(15, 6);
            this.groupPanelSolutions.Name = "groupPanelSolutions";
            this.groupPanelSolutions.Size = new System.Drawing.Size(394, 188);
            // 
            // 
            // 
            this.groupPanelSolutions.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelSolutions.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelSolutions.Style.BackColorGradientAngle = 90;
            this.groupPanelSolutions.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderBottomWidth = 1;
            this.groupPanelSolutions.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelSolutions.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderLeftWidth = 1;
            this.groupPanelSolutions.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderRightWidth = 1;
            this.groupPanelSolutions.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSolutions.Style.BorderTopWidth = 1;
            this.groupPanelSolutions.Style.CornerDiameter = 4;
            this.groupPanelSolutions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSolutions.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelSolutions.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelSolutions.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelSolutions.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSolutions.TabIndex = 67;
            this.groupPanelSolutions.Text = "方案";
            // 
            // lblExportChlSelect
            // 
            this.lblExportChlSelect.AutoEllipsis = true;
            this.lblExportChlSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExportChlSelect.Location = new System.Drawing.Point(225, 11);
            this.lblExportChlSelect.Name = "lblExportChlSelect";
            this.lblExportChlSelect.Size = new System.Drawing.Size(89, 12);
            this.lblExportChlSelect.TabIndex = 78;
            this.lblExportChlSelect.Text = "导数据通道选择";
            this.lblExportChlSelect.Visible = false;
            // 
            // comboBoxExportChlSelect
            // 
            this.comboBoxExportChlSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExportChlSelect.FormattingEnabled = true;
            this.comboBoxExportChlSelect.ItemHeight = 12;
            this.comboBoxExportChlSelect.Location = new System.Drawing.Point(329, 6);
            this.comboBoxExportChlSelect.Name = "comboBoxExportChlSelect";
            this.comboBoxExportChlSelect.Size = new System.Drawing.Size(55, 20);
            this.comboBoxExportChlSelect.TabIndex = 77;
            this.comboBoxExportChlSelect.Visible = false;
            // 
            // labeltxtProtectChl
            // 
            this.labeltxtProtectChl.AutoEllipsis = true;
            this.labeltxtProtectChl.Location = new System.Drawing.Point(219, 61);
            this.labeltxtProtectChl.Name = "labeltxtProtectChl";
            this.labeltxtProtectChl.Size = new System.Drawing.Size(161, 12);
            this.labeltxtProtectChl.TabIndex = 76;
            this.labeltxtProtectChl.Text = "V及保护通道)";
            // 
            // labeltxtAlarm
            // 
            this.labeltxtAlarm.AutoEllipsis = true;
            this.labeltxtAlarm.Location = new System.Drawing.Point(226, 87);
            this.labeltxtAlarm.Name = "labeltxtAlarm";
            this.labeltxtAlarm.Size = new System.Drawing.Size(154, 12);
            this.labeltxtAlarm.TabIndex = 75;
            this.labeltxtAlarm.Text = "次后, 报警提示";
            // 
            // labeltxtReach
            // 
            this.labeltxtReach.AutoEllipsis = true;
            this.labeltxtReach.Location = new System.Drawing.Point(138, 87);
            this.labeltxtReach.Name = "labeltxtReach";
            this.labeltxtReach.Size = new System.Drawing.Size(41, 12);
            this.labeltxtReach.TabIndex = 69;
            this.labeltxtReach.Text = ", 达到";
            // 
            // checkBoxJudgeFloorPrt
            // 
            this.checkBoxJudgeFloorPrt.AutoEllipsis = true;
            this.checkBoxJudgeFloorPrt.Location = new System.Drawing.Point(9, 111);
            this.checkBoxJudgeFloorPrt.Name = "checkBoxJudgeFloorPrt";
            this.checkBoxJudgeFloorPrt.Size = new System.Drawing.Size(371, 16);
            this.checkBoxJudgeFloorPrt.TabIndex = 74;
            this.checkBoxJudgeFloorPrt.Text = "整层通道保护报警提示";
            this.checkBoxJudgeFloorPrt.UseVisualStyleBackColor = true;
            // 
            // limitTextBoxJudgeNumber
            // 
            this.limitTextBoxJudgeNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxJudgeNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxJudgeNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxJudgeNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxJudgeNumber.Location = new System.Drawing.Point(182, 82);
            this.limitTextBoxJudgeNumber.Max = 100;
            this.limitTextBoxJudgeNumber.Min = 0;
            this.limitTextBoxJudgeNumber.Name = "limitTextBoxJudgeNumber";
            this.limitTextBoxJudgeNumber.Size = new System.Drawing.Size(38, 23);
            this.limitTextBoxJudgeNumber.TabIndex = 73;
            this.limitTextBoxJudgeNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxJudgeNumber.TextEncode")));
            this.limitTextBoxJudgeNumber.TextInputType = CommonCtrl.LimitTextBox.InputType.Numric;
            // 
            // limitTextBoxBisReslut
            // 
            this.limitTextBoxBisReslut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxBisReslut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxBisReslut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxBisReslut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxBisReslut.Location = new System.Drawing.Point(97, 82);
            this.limitTextBoxBisReslut.Max = 100;
            this.limitTextBoxBisReslut.Min = 0;
            this.limitTextBoxBisReslut.Name = "limitTextBoxBisReslut";
            this.limitTextBoxBisReslut.Size = new System.Drawing.Size(38, 23);
            this.limitTextBoxBisReslut.TabIndex = 72;
            this.limitTextBoxBisReslut.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxBisReslut.TextEncode")));
            this.limitTextBoxBisReslut.TextInputType = CommonCtrl.LimitTextBox.InputType.Numric;
            // 
            // checkBoxGetReslutJudge
            // 
            this.checkBoxGetReslutJudge.AutoEllipsis = true;
            this.checkBoxGetReslutJudge.Location = new System.Drawing.Point(9, 85);
            this.checkBoxGetReslutJudge.Name = "checkBoxGetReslutJudge";
            this.checkBoxGetReslutJudge.Size = new System.Drawing.Size(84, 16);
            this.checkBoxGetReslutJudge.TabIndex = 70;
            this.checkBoxGetReslutJudge.Text = "获取结果为";
            this.checkBoxGetReslutJudge.UseVisualStyleBackColor = true;
            this.checkBoxGetReslutJudge.CheckedChanged += new System.EventHandler(this.checkBoxGetReslutJudge_CheckedChanged);
            // 
            // ckbPrintThrowMsg
            // 
            this.ckbPrintThrowMsg.AutoEllipsis = true;
            this.ckbPrintThrowMsg.Location = new System.Drawing.Point(9, 33);
            this.ckbPrintThrowMsg.Name = "ckbPrintThrowMsg";
            this.ckbPrintThrowMsg.Size = new System.Drawing.Size(371, 16);
            this.ckbPrintThrowMsg.TabIndex = 69;
            this.ckbPrintThrowMsg.Text = "打印上抛详细信息，导出对接BIS出问题时可勾选分析";
            this.ckbPrintThrowMsg.UseVisualStyleBackColor = true;
            // 
            // TextBoxNoExportDataVoltageH
            // 
            this.TextBoxNoExportDataVoltageH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextBoxNoExportDataVoltageH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxNoExportDataVoltageH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextBoxNoExportDataVoltageH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextBoxNoExportDataVoltageH.Location = new System.Drawing.Point(168, 56);
            this.TextBoxNoExportDataVoltageH.Max = 100;
            this.TextBoxNoExportDataVoltageH.Min = 0;
            this.TextBoxNoExportDataVoltageH.Name = "TextBoxNoExportDataVoltageH";
            this.TextBoxNoExportDataVoltageH.Size = new System.Drawing.Size(45, 23);
            this.TextBoxNoExportDataVoltageH.TabIndex = 68;
            this.TextBoxNoExportDataVoltageH.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxNoExportDataVoltageH.TextEncode")));
            this.TextBoxNoExportDataVoltageH.TextInputType = CommonCtrl.LimitTextBox.InputType.Numric;
            // 
            // checkBoxNoExportData
            // 
            this.checkBoxNoExportData.AutoEllipsis = true;
            this.checkBoxNoExportData.Location = new System.Drawing.Point(9, 59);
            this.checkBoxNoExportData.Name = "checkBoxNoExportData";
            this.checkBoxNoExportData.Size = new System.Drawing.Size(156, 16);
            this.checkBoxNoExportData.TabIndex = 67;
            this.checkBoxNoExportData.Text = "不导数据通道(结束电压<";
            this.checkBoxNoExportData.UseVisualStyleBackColor = true;
            this.checkBoxNoExportData.CheckedChanged += new System.EventHandler(this.checkBoxNoExportData_CheckedChanged);
            // 
            // checkBoxIsCoerceRetest
            // 
            this.checkBoxIsCoerceRetest.AutoEllipsis = true;
            this.checkBoxIsCoerceRetest.Location = new System.Drawing.Point(9, 137);
            this.checkBoxIsCoerceRetest.Name = "checkBoxIsCoerceRetest";
            this.checkBoxIsCoerceRetest.Size = new System.Drawing.Size(371, 16);
            this.checkBoxIsCoerceRetest.TabIndex = 66;
            this.checkBoxIsCoerceRetest.Text = "强制启动复测";
            this.checkBoxIsCoerceRetest.UseVisualStyleBackColor = true;
            // 
            // groupPanelTimeSet
            // 
            this.groupPanelTimeSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTimeSet.Controls.Add(this.labeltxtGetResultMaxSecon);
            this.groupPanelTimeSet.Controls.Add(this.labeltxtGetResultBISTimeMax);
            this.groupPanelTimeSet.Controls.Add(this.limitTextBoxGetResultBISTimeout);
            this.groupPanelTimeSet.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTimeSet.DrawTitleBox = false;
            this.groupPanelTimeSet.Location = new System.Drawing.Point(15, 209);
            this.groupPanelTimeSet.Name = "groupPanelTimeSet";
            this.groupPanelTimeSet.Size = new System.Drawing.Size(216, 59);
            // 
            // 
            // 
            this.groupPanelTimeSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.Style.BackColorGradientAngle = 90;
            this.groupPanelTimeSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderBottomWidth = 1;
            this.groupPanelTimeSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelTimeSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderLeftWidth = 1;
            this.groupPanelTimeSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderRightWidth = 1;
            this.groupPanelTimeSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderTopWidth = 1;
            this.groupPanelTimeSet.Style.CornerDiameter = 4;
            this.groupPanelTimeSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelTimeSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelTimeSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelTimeSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelTimeSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTimeSet.TabIndex = 67;
            this.groupPanelTimeSet.Text = "时间设置";
            // 
            // labeltxtGetResultMaxSecon
            // 
            this.labeltxtGetResultMaxSecon.AutoEllipsis = true;
            this.labeltxtGetResultMaxSecon.Location = new System.Drawing.Point(175, 11);
            this.labeltxtGetResultMaxSecon.Name = "labeltxtGetResultMaxSecon";
            this.labeltxtGetResultMaxSecon.Size = new System.Drawing.Size(32, 12);
            this.labeltxtGetResultMaxSecon.TabIndex = 48;
            this.labeltxtGetResultMaxSecon.Text = "秒";
            // 
            // labeltxtGetResultBISTimeMax
            // 
            this.labeltxtGetResultBISTimeMax.AutoEllipsis = true;
            this.labeltxtGetResultBISTimeMax.Location = new System.Drawing.Point(7, 10);
            this.labeltxtGetResultBISTimeMax.Name = "labeltxtGetResultBISTimeMax";
            this.labeltxtGetResultBISTimeMax.Size = new System.Drawing.Size(83, 12);
            this.labeltxtGetResultBISTimeMax.TabIndex = 46;
            this.labeltxtGetResultBISTimeMax.Text = "获取结果超时:";
            // 
            // limitTextBoxGetResultBISTimeout
            // 
            this.limitTextBoxGetResultBISTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxGetResultBISTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxGetResultBISTimeout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxGetResultBISTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxGetResultBISTimeout.Location = new System.Drawing.Point(95, 7);
            this.limitTextBoxGetResultBISTimeout.Name = "limitTextBoxGetResultBISTimeout";
            this.limitTextBoxGetResultBISTimeout.Size = new System.Drawing.Size(74, 23);
            this.limitTextBoxGetResultBISTimeout.TabIndex = 47;
            this.limitTextBoxGetResultBISTimeout.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxGetResultBISTimeout.TextEncode")));
            this.limitTextBoxGetResultBISTimeout.TextInputType = CommonCtrl.LimitTextBox.InputType.Numric;
            // 
            // limitTextBoxBISMiPackageNO
            // 
            this.limitTextBoxBISMiPackageNO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxBISMiPackageNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxBISMiPackageNO.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxBISMiPackageNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxBISMiPackageNO.Location = new System.Drawing.Point(268, 10);
            this.limitTextBoxBISMiPackageNO.Name = "limitTextBoxBISMiPackageNO";
            this.limitTextBoxBISMiPackageNO.Size = new System.Drawing.Size(96, 23);
            this.limitTextBoxBISMiPackageNO.TabIndex = 53;
            this.limitTextBoxBISMiPackageNO.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxBISMiPackageNO.TextEncode")));
            // 
            // labeltxtBISMiPackageNO
            // 
            this.labeltxtBISMiPackageNO.AutoEllipsis = true;
            this.labeltxtBISMiPackageNO.Location = new System.Drawing.Point(9, 14);
            this.labeltxtBISMiPackageNO.Name = "labeltxtBISMiPackageNO";
            this.labeltxtBISMiPackageNO.Size = new System.Drawing.Size(253, 12);
            this.labeltxtBISMiPackageNO.TabIndex = 52;
            this.labeltxtBISMiPackageNO.Text = "MiPackageNO(IC/AG MI编号):";
            // 
            // groupPanelParameter
            // 
            this.groupPanelParameter.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelParameter.Controls.Add(this.checkBoxCellResultIsGroup);
            this.groupPanelParameter.Controls.Add(this.checkBoxMarkingJudge);
            this.groupPanelParameter.Controls.Add(this.checkBoxAddEng);
            this.groupPanelParameter.Controls.Add(this.checkBoxAddCap);
            this.groupPanelParameter.Controls.Add(this.labeltxtBISMiPackageNO);
            this.groupPanelParameter.Controls.Add(this.limitTextBoxBISMiPackageNO);
            this.groupPanelParameter.Controls.Add(this.textBoxTestMaterialMI);
            this.groupPanelParameter.Controls.Add(this.checkBoxTestMaterial);
            this.groupPanelParameter.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelParameter.DrawTitleBox = false;
            this.groupPanelParameter.Location = new System.Drawing.Point(15, 282);
            this.groupPanelParameter.Name = "groupPanelParameter";
            this.groupPanelParameter.Size = new System.Drawing.Size(394, 180);
            // 
            // 
            // 
            this.groupPanelParameter.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColorGradientAngle = 90;
            this.groupPanelParameter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderBottomWidth = 1;
            this.groupPanelParameter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelParameter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderLeftWidth = 1;
            this.groupPanelParameter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderRightWidth = 1;
            this.groupPanelParameter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderTopWidth = 1;
            this.groupPanelParameter.Style.CornerDiameter = 4;
            this.groupPanelParameter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelParameter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelParameter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelParameter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelParameter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParameter.TabIndex = 68;
            this.groupPanelParameter.Text = "参数";
            // 
            // checkBoxCellResultIsGroup
            // 
            this.checkBoxCellResultIsGroup.AutoEllipsis = true;
            this.checkBoxCellResultIsGroup.Location = new System.Drawing.Point(10, 106);
            this.checkBoxCellResultIsGroup.Name = "checkBoxCellResultIsGroup";
            this.checkBoxCellResultIsGroup.Size = new System.Drawing.Size(354, 16);
            this.checkBoxCellResultIsGroup.TabIndex = 71;
            this.checkBoxCellResultIsGroup.Text = "电芯结果是否分组";
            this.checkBoxCellResultIsGroup.UseVisualStyleBackColor = true;
            // 
            // checkBoxMarkingJudge
            // 
            this.checkBoxMarkingJudge.AutoEllipsis = true;
            this.checkBoxMarkingJudge.Location = new System.Drawing.Point(10, 84);
            this.checkBoxMarkingJudge.Name = "checkBoxMarkingJudge";
            this.checkBoxMarkingJudge.Size = new System.Drawing.Size(354, 16);
            this.checkBoxMarkingJudge.TabIndex = 70;
            this.checkBoxMarkingJudge.Text = "电芯Marking判断(混料不发送流程)";
            this.checkBoxMarkingJudge.UseVisualStyleBackColor = true;
            this.checkBoxMarkingJudge.Visible = false;
            // 
            // checkBoxAddEng
            // 
            this.checkBoxAddEng.AutoEllipsis = true;
            this.checkBoxAddEng.Checked = true;
            this.checkBoxAddEng.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddEng.Location = new System.Drawing.Point(10, 61);
            this.checkBoxAddEng.Name = "checkBoxAddEng";
            this.checkBoxAddEng.Size = new System.Drawing.Size(354, 16);
            this.checkBoxAddEng.TabIndex = 68;
            this.checkBoxAddEng.Text = "是否累加能量";
            this.checkBoxAddEng.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddCap
            // 
            this.checkBoxAddCap.AutoEllipsis = true;
            this.checkBoxAddCap.Checked = true;
            this.checkBoxAddCap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddCap.Location = new System.Drawing.Point(10, 37);
            this.checkBoxAddCap.Name = "checkBoxAddCap";
            this.checkBoxAddCap.Size = new System.Drawing.Size(354, 16);
            this.checkBoxAddCap.TabIndex = 67;
            this.checkBoxAddCap.Text = "是否累加容量";
            this.checkBoxAddCap.UseVisualStyleBackColor = true;
            // 
            // textBoxTestMaterialMI
            // 
            this.textBoxTestMaterialMI.Location = new System.Drawing.Point(268, 127);
            this.textBoxTestMaterialMI.Name = "textBoxTestMaterialMI";
            this.textBoxTestMaterialMI.Size = new System.Drawing.Size(96, 21);
            this.textBoxTestMaterialMI.TabIndex = 87;
            this.textBoxTestMaterialMI.Visible = false;
            // 
            // checkBoxTestMaterial
            // 
            this.checkBoxTestMaterial.AutoEllipsis = true;
            this.checkBoxTestMaterial.Location = new System.Drawing.Point(10, 129);
            this.checkBoxTestMaterial.Name = "checkBoxTestMaterial";
            this.checkBoxTestMaterial.Size = new System.Drawing.Size(252, 16);
            this.checkBoxTestMaterial.TabIndex = 72;
            this.checkBoxTestMaterial.Text = "实验料条码前缀判断";
            this.checkBoxTestMaterial.UseVisualStyleBackColor = true;
            this.checkBoxTestMaterial.Visible = false;
            this.checkBoxTestMaterial.CheckedChanged += new System.EventHandler(this.checkBoxTestMaterial_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // groupPanelBisDeviceType
            // 
            this.groupPanelBisDeviceType.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelBisDeviceType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelBisDeviceType.Controls.Add(this.comboBoxBisDeviceType);
            this.groupPanelBisDeviceType.Controls.Add(this.labBisDeviceType);
            this.groupPanelBisDeviceType.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelBisDeviceType.DrawTitleBox = false;
            this.groupPanelBisDeviceType.Location = new System.Drawing.Point(237, 209);
            this.groupPanelBisDeviceType.Name = "groupPanelBisDeviceType";
            this.groupPanelBisDeviceType.Size = new System.Drawing.Size(172, 59);
            // 
            // 
            // 
            this.groupPanelBisDeviceType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelBisDeviceType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelBisDeviceType.Style.BackColorGradientAngle = 90;
            this.groupPanelBisDeviceType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBisDeviceType.Style.BorderBottomWidth = 1;
            this.groupPanelBisDeviceType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelBisDeviceType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBisDeviceType.Style.BorderLeftWidth = 1;
            this.groupPanelBisDeviceType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBisDeviceType.Style.BorderRightWidth = 1;
            this.groupPanelBisDeviceType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelBisDeviceType.Style.BorderTopWidth = 1;
            this.groupPanelBisDeviceType.Style.CornerDiameter = 4;
            this.groupPanelBisDeviceType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelBisDeviceType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelBisDeviceType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelBisDeviceType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelBisDeviceType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelBisDeviceType.TabIndex = 69;
            this.groupPanelBisDeviceType.Text = "设备类型";
            // 
            // comboBoxBisDeviceType
            // 
            this.comboBoxBisDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBisDeviceType.FormattingEnabled = true;
            this.comboBoxBisDeviceType.ItemHeight = 12;
            this.comboBoxBisDeviceType.Location = new System.Drawing.Point(97, 5);
            this.comboBoxBisDeviceType.Name = "comboBoxBisDeviceType";
            this.comboBoxBisDeviceType.Size = new System.Drawing.Size(52, 20);
            this.comboBoxBisDeviceType.TabIndex = 78;
            // 
            // labBisDeviceType
            // 
            this.labBisDeviceType.AutoEllipsis = true;
            this.labBisDeviceType.Location = new System.Drawing.Point(7, 10);
            this.labBisDeviceType.Name = "labBisDeviceType";
            this.labBisDeviceType.Size = new System.Drawing.Size(71, 12);
            this.labBisDeviceType.TabIndex = 46;
            this.labBisDeviceType.Text = "BIS设备类型";
            // 
            // groupPanelFixDisable
            // 
            this.groupPanelFixDisable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPanelFixDisable.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPanelFixDisable.Controls.Add(this.dataGridViewJudgCap);
            this.groupPanelFixDisable.Controls.Add(this.checkBoxCapJudg);
            this.groupPanelFixDisable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPanelFixDisable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupPanelFixDisable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupPanelFixDisable.Location = new System.Drawing.Point(15, 468);
            this.groupPanelFixDisable.Name = "groupPanelFixDisable";
            this.groupPanelFixDisable.Size = new System.Drawing.Size(394, 168);
            this.groupPanelFixDisable.TabIndex = 72;
            this.groupPanelFixDisable.TabStop = false;
            this.groupPanelFixDisable.Visible = false;
            // 
            // dataGridViewJudgCap
            // 
            this.dataGridViewJudgCap.AllowUserToResizeColumns = false;
            this.dataGridViewJudgCap.AllowUserToResizeRows = false;
            this.dataGridViewJudgCap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridViewJudgCap.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewJudgCap.bIntervalColor = false;
            this.dataGridViewJudgCap.bNeedDisableGray = false;
            this.dataGridViewJudgCap.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewJudgCap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewJudgCap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewJudgCap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewJudgCap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixtrueID,
            this.Marking});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgCap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewJudgCap.EnableHeadersVisualStyles = false;
            this.dataGridViewJudgCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewJudgCap.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewJudgCap.Location = new System.Drawing.Point(10, 22);
            this.dataGridViewJudgCap.Name = "dataGridViewJudgCap";
            this.dataGridViewJudgCap.ReDrawHead = false;
            this.dataGridViewJudgCap.RowHeadersVisible = false;
            this.dataGridViewJudgCap.RowTemplate.Height = 23;
            this.dataGridViewJudgCap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewJudgCap.Size = new System.Drawing.Size(373, 140);
            this.dataGridViewJudgCap.TabIndex = 70;
            this.dataGridViewJudgCap.Visible = false;
            // 
            // colFixtrueID
            // 
            this.colFixtrueID.FillWeight = 91.37056F;
            this.colFixtrueID.HeaderText = "序号";
            this.colFixtrueID.MinimumWidth = 10;
            this.colFixtrueID.Name = "colFixtrueID";
            this.colFixtrueID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFixtrueID.Width = 190;
            // 
            // Marking
            // 
            this.Marking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Marking.HeaderText = "Marking字符输入";
            this.Marking.Name = "Marking";
            // 
            // checkBoxCapJudg
            // 
            this.checkBoxCapJudg.AutoSize = true;
            this.checkBoxCapJudg.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCapJudg.Location = new System.Drawing.Point(6, 0);
            this.checkBoxCapJudg.Name = "checkBoxCapJudg";
            this.checkBoxCapJudg.Size = new System.Drawing.Size(99, 21);
            this.checkBoxCapJudg.TabIndex = 0;
            this.checkBoxCapJudg.Text = "容量流程判断";
            this.checkBoxCapJudg.UseVisualStyleBackColor = true;
            this.checkBoxCapJudg.CheckedChanged += new System.EventHandler(this.checkBoxCapJudg_CheckedChanged);
            // 
            // groupBoxExBorderMES
            // 
            this.groupBoxExBorderMES.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorderMES.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorderMES.Controls.Add(this.radioBtnGALRINIA);
            this.groupBoxExBorderMES.Controls.Add(this.radioBtnAli);
            this.groupBoxExBorderMES.Controls.Add(this.checkBoxMES);
            this.groupBoxExBorderMES.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorderMES.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorderMES.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorderMES.Location = new System.Drawing.Point(14, 642);
            this.groupBoxExBorderMES.Name = "groupBoxExBorderMES";
            this.groupBoxExBorderMES.Size = new System.Drawing.Size(395, 52);
            this.groupBoxExBorderMES.TabIndex = 73;
            this.groupBoxExBorderMES.TabStop = false;
            this.groupBoxExBorderMES.Visible = false;
            // 
            // radioBtnGALRINIA
            // 
            this.radioBtnGALRINIA.AutoEllipsis = true;
            this.radioBtnGALRINIA.Location = new System.Drawing.Point(180, 22);
            this.radioBtnGALRINIA.Name = "radioBtnGALRINIA";
            this.radioBtnGALRINIA.Size = new System.Drawing.Size(195, 24);
            this.radioBtnGALRINIA.TabIndex = 2;
            this.radioBtnGALRINIA.TabStop = true;
            this.radioBtnGALRINIA.Text = "对接LYH";
            this.radioBtnGALRINIA.UseVisualStyleBackColor = true;
            // 
            // radioBtnAli
            // 
            this.radioBtnAli.AutoEllipsis = true;
            this.radioBtnAli.Location = new System.Drawing.Point(8, 22);
            this.radioBtnAli.Name = "radioBtnAli";
            this.radioBtnAli.Size = new System.Drawing.Size(161, 24);
            this.radioBtnAli.TabIndex = 1;
            this.radioBtnAli.TabStop = true;
            this.radioBtnAli.Text = "对接AL";
            this.radioBtnAli.UseVisualStyleBackColor = true;
            // 
            // checkBoxMES
            // 
            this.checkBoxMES.AutoSize = true;
            this.checkBoxMES.ForeColor = System.Drawing.Color.Black;
            this.checkBoxMES.Location = new System.Drawing.Point(6, 0);
            this.checkBoxMES.Name = "checkBoxMES";
            this.checkBoxMES.Size = new System.Drawing.Size(77, 21);
            this.checkBoxMES.TabIndex = 0;
            this.checkBoxMES.Text = "MES改造";
            this.checkBoxMES.UseVisualStyleBackColor = true;
            this.checkBoxMES.CheckedChanged += new System.EventHandler(this.checkBoxMES_CheckedChanged);
            // 
            // groupBoxExBorderPrt
            // 
            this.groupBoxExBorderPrt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorderPrt.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorderPrt.Controls.Add(this.dataGridViewPrt);
            this.groupBoxExBorderPrt.Controls.Add(this.checkBoxPrt);
            this.groupBoxExBorderPrt.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorderPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorderPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorderPrt.Location = new System.Drawing.Point(15, 711);
            this.groupBoxExBorderPrt.Name = "groupBoxExBorderPrt";
            this.groupBoxExBorderPrt.Size = new System.Drawing.Size(394, 193);
            this.groupBoxExBorderPrt.TabIndex = 73;
            this.groupBoxExBorderPrt.TabStop = false;
            this.groupBoxExBorderPrt.Visible = false;
            // 
            // dataGridViewPrt
            // 
            this.dataGridViewPrt.AllowUserToResizeColumns = false;
            this.dataGridViewPrt.AllowUserToResizeRows = false;
            this.dataGridViewPrt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPrt.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewPrt.bIntervalColor = false;
            this.dataGridViewPrt.bNeedDisableGray = false;
            this.dataGridViewPrt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPrt.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPrt.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPrt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewPrt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPrt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrtCode,
            this.PrtMarking});
            this.dataGridViewPrt.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPrt.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewPrt.EnableHeadersVisualStyles = false;
            this.dataGridViewPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewPrt.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewPrt.Location = new System.Drawing.Point(14, 20);
            this.dataGridViewPrt.Name = "dataGridViewPrt";
            this.dataGridViewPrt.ReDrawHead = false;
            this.dataGridViewPrt.RowHeadersVisible = false;
            this.dataGridViewPrt.RowTemplate.Height = 23;
            this.dataGridViewPrt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewPrt.Size = new System.Drawing.Size(373, 150);
            this.dataGridViewPrt.TabIndex = 71;
            this.dataGridViewPrt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewPrt_EditingControlShowing);
            // 
            // PrtCode
            // 
            this.PrtCode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.PrtCode.FillWeight = 108.6294F;
            this.PrtCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PrtCode.HeaderText = "保护类型";
            this.PrtCode.MinimumWidth = 10;
            this.PrtCode.Name = "PrtCode";
            this.PrtCode.Width = 174;
            // 
            // PrtMarking
            // 
            this.PrtMarking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PrtMarking.FillWeight = 91.37056F;
            this.PrtMarking.HeaderText = "Marking";
            this.PrtMarking.MinimumWidth = 10;
            this.PrtMarking.Name = "PrtMarking";
            this.PrtMarking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemDelete.Text = "删除";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // checkBoxPrt
            // 
            this.checkBoxPrt.AutoSize = true;
            this.checkBoxPrt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxPrt.Location = new System.Drawing.Point(6, 0);
            this.checkBoxPrt.Name = "checkBoxPrt";
            this.checkBoxPrt.Size = new System.Drawing.Size(148, 21);
            this.checkBoxPrt.TabIndex = 0;
            this.checkBoxPrt.Text = "保护通道Marking设置";
            this.checkBoxPrt.UseVisualStyleBackColor = true;
            this.checkBoxPrt.CheckedChanged += new System.EventHandler(this.checkBoxPrt_CheckedChanged);
            // 
            // AutoLineConfigBISParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(450, 714);
            this.Controls.Add(this.groupBoxExBorderPrt);
            this.Controls.Add(this.groupBoxExBorderMES);
            this.Controls.Add(this.groupPanelFixDisable);
            this.Controls.Add(this.groupPanelBisDeviceType);
            this.Controls.Add(this.groupPanelTimeSet);
            this.Controls.Add(this.groupPanelParameter);
            this.Controls.Add(this.groupPanelSolutions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigBISParam";
            this.Text = "AutoLineConfigIFatoryParam";
            this.groupPanelSolutions.ResumeLayout(false);
            this.groupPanelSolutions.PerformLayout();
            this.groupPanelTimeSet.ResumeLayout(false);
            this.groupPanelTimeSet.PerformLayout();
            this.groupPanelParameter.ResumeLayout(false);
            this.groupPanelParameter.PerformLayout();
            this.groupPanelBisDeviceType.ResumeLayout(false);
            this.groupPanelFixDisable.ResumeLayout(false);
            this.groupPanelFixDisable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgCap)).EndInit();
            this.groupBoxExBorderMES.ResumeLayout(false);
            this.groupBoxExBorderMES.PerformLayout();
            this.groupBoxExBorderPrt.ResumeLayout(false);
            this.groupBoxExBorderPrt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrt)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
